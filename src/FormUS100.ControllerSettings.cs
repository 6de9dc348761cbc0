/*
 * Validates controller parameters typed into the form's text boxes and writes them out. Each box
 * has a KeyDown handler that acts on the Enter key, and most boxes also have a Leave handler that
 * runs the same logic when focus moves away. Most boxes have an Enter handler that copies the
 * current text into the shared lastvalue field. Text is parsed as a double, range-checked, scaled
 * to an integer and written while the form object is locked. Whole values go through SetValue with
 * a numeric index, and one-byte values go through SetMaskValue, shifted into the high or low byte
 * with a matching mask. Bad input shows a modal message and restores the text from lastvalue.
 */
using Display_V2;
using System;
using System.Threading;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class FormUS100 : Form
    {
        #region set parameters
        /*
         * SetDayHeatingTemp
         * SetTempCorrection
         * SetNightHeatingTemp
         * SuperLongPushTime
         * Iconst
         * Pband
         * TimeSchedStep
         * EditReturnTime
         * TempStep
         * TempSensCorr
         * OutTempSensCorr
         * ChangeOverPeriod
         */
        private void TbPband_KeyDown(object sender, KeyEventArgs e)
        {
            // The whole parse, check and write sits inside one try, so a parse failure and any
            // exception thrown by SetValue both end in the catch branch below, which shows a
            // message and rolls the text back.
            try
            {
                // Only the Enter key commits. Any other key falls through the if untouched, so the
                // keystroke still reaches the text box normally.
                if (e.KeyCode == Keys.Enter)
                {
                    if ((Convert.ToDouble(TbPband.Text) <= 6553.5) && (Convert.ToDouble(TbPband.Text) >=0))
                    {
                        // The form object is locked while the value is written and lastvalue is
                        // updated, so these two steps happen together with respect to any other
                        // code that locks the same object.
                        Monitor.Enter(this);
                        // The band is sent in tenths. Convert.ToInt64 rounds to the nearest
                        // integer, with ties going to the even neighbour, so 21.5 gives 215 and
                        // 6553.5 gives 65535. A tie such as 0.25, which scales to 2.5, becomes 2.
                        Int64 newval = Convert.ToInt64(Convert.ToDouble(TbPband.Text)*10);
                        // The scaled band is written to index 26 through SetValue.
                        SetValue(newval, 26);
                        // lastvalue is refreshed only after a successful write, so a later
                        // rejected entry restores this accepted text rather than an older one.
                        lastvalue = TbPband.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // This branch is reached for text that parses but falls outside 0 to
                        // 6553.5, for example -1 or 7000.
                        string sMessageBoxText = "Only number (0 -> 6553,5)";
                        string sCaption = "P band";
                        MessageBoxButtons btnMessageBox = MessageBoxButtons.OK;
                        DialogResult dr = MessageBox.Show(sMessageBoxText, sCaption, btnMessageBox);
                        // Restoring the text from lastvalue after the modal box closes puts the
                        // field back to the last accepted or last focused value. Nothing is
                        // written in this case.
                        TbPband.Text = lastvalue;
                    }
                }

            }
            catch (Exception)
            {
                string sMessageBoxText = "Only number (0 -> 65535)";
                string sCaption = "P band";
                MessageBoxButtons btnMessageBox = MessageBoxButtons.OK;
                DialogResult dr = MessageBox.Show(sMessageBoxText, sCaption, btnMessageBox);
                TbPband.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave repeats the KeyDown logic without the key test, so moving focus away also commits.
        /// A value already committed with Enter is therefore parsed and written a second time when
        /// the box loses focus.
        /// </summary>
        private void TbPband_Leave(object sender, EventArgs e)
        {
            try
            {
                // The same range as in KeyDown applies: 0 to 6553.5 inclusive, before scaling by
                // ten.
                if ((Convert.ToDouble(TbPband.Text) <= 6553.5) && (Convert.ToDouble(TbPband.Text) >= 0))
                {
                    Monitor.Enter(this);
                    Int64 newval = Convert.ToInt64(Convert.ToDouble(TbPband.Text) * 10);
                    SetValue(newval, 26);
                    lastvalue = TbPband.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string sMessageBoxText = "Only number (0 -> 6553,5)";
                    string sCaption = "P band";
                    MessageBoxButtons btnMessageBox = MessageBoxButtons.OK;
                    DialogResult dr = MessageBox.Show(sMessageBoxText, sCaption, btnMessageBox);
                    TbPband.Text = lastvalue;
                }

            }
            catch (Exception)
            {
                string sMessageBoxText = "Only number (0 -> 65535)";
                string sCaption = "P band";
                MessageBoxButtons btnMessageBox = MessageBoxButtons.OK;
                DialogResult dr = MessageBox.Show(sMessageBoxText, sCaption, btnMessageBox);
                TbPband.Text = lastvalue;
            }
        }
        /// <summary>
        /// The text is copied when the box gains focus, so a rejected edit made before Enter or
        /// Leave rolls back to what the box showed on entry.
        /// </summary>
        private void TbIconst_Enter(object sender, EventArgs e)
        {
            lastvalue = TbIconst.Text;
        }
        private void TbIconst_KeyDown(object sender, KeyEventArgs e)
        {
            // The integer constant is handled like the band, but without scaling.
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // The accepted range is 0 to 65535 inclusive. The value is not multiplied, so
                    // the bound applies to the stored number directly.
                    if ((Convert.ToDouble(TbIconst.Text) <= 65535) && (Convert.ToDouble(TbIconst.Text) >= 0))
                    {
                        Monitor.Enter(this);
                        // A fractional entry is still rounded by Convert.ToInt64, ties to even:
                        // 12.5 becomes 12 and 13.5 becomes 14.
                        Int64 newval = Convert.ToInt64(Convert.ToDouble(TbIconst.Text));
                        // The constant is written to index 27.
                        SetValue(newval, 27);
                        lastvalue = TbIconst.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // This message is shown for numbers outside 0 to 65535. It is the same
                        // text as the catch branch below.
                        string sMessageBoxText = "Only number (0 -> 65535)";
                        string sCaption = "I const";
                        MessageBoxButtons btnMessageBox = MessageBoxButtons.OK;
                        DialogResult dr = MessageBox.Show(sMessageBoxText, sCaption, btnMessageBox);
                        TbIconst.Text = lastvalue;
                    }
                }

            }
            catch (Exception)
            {
                string sMessageBoxText = "Only number (0 -> 65535)";
                string sCaption = "I const";
                MessageBoxButtons btnMessageBox = MessageBoxButtons.OK;
                DialogResult dr = MessageBox.Show(sMessageBoxText, sCaption, btnMessageBox);
                TbIconst.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus loss commits the constant with the same check and write as the Enter key.
        /// </summary>
        private void TbIconst_Leave(object sender, EventArgs e)
        {
            try
            {
                // The check matches KeyDown: 0 to 65535, unscaled.
                if ((Convert.ToDouble(TbIconst.Text) <= 65535) && (Convert.ToDouble(TbIconst.Text) >= 0))
                {
                    Monitor.Enter(this);
                    Int64 newval = Convert.ToInt64(Convert.ToDouble(TbIconst.Text));
                    SetValue(newval, 27);
                    lastvalue = TbIconst.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string sMessageBoxText = "Only number (0 -> 65535)";
                    string sCaption = "I const";
                    MessageBoxButtons btnMessageBox = MessageBoxButtons.OK;
                    DialogResult dr = MessageBox.Show(sMessageBoxText, sCaption, btnMessageBox);
                    TbIconst.Text = lastvalue;
                }

            }
            catch (Exception)
            {
                string sMessageBoxText = "Only number (0 -> 65535)";
                string sCaption = "I const";
                MessageBoxButtons btnMessageBox = MessageBoxButtons.OK;
                DialogResult dr = MessageBox.Show(sMessageBoxText, sCaption, btnMessageBox);
                TbIconst.Text = lastvalue;
            }
        }

        private void TbTimeSchedStep_Enter(object sender, EventArgs e)
        {
            // This snapshot is the rollback value for the schedule-step box.
            lastvalue = TbTimeSchedStep.Text;
        }
        private void TbTimeSchedStep_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // The bound of 255 keeps the step within one byte, because it is stored in the
                    // upper eight bits of a 16-bit word.
                    if ((Convert.ToDouble(TbTimeSchedStep.Text) <= 255) && (Convert.ToDouble(TbTimeSchedStep.Text) >= 0))
                    {
                        Monitor.Enter(this);
                        // The step is shifted left by eight bits into the high byte. For example,
                        // 5 becomes 5 << 8 = 0x0500 = 1280, and 255 becomes 0xFF00, which still
                        // fits UInt16. Rounding happens before the shift, so 4.5 becomes 4 and
                        // then 0x0400.
                        UInt16 newval = (UInt16)(Convert.ToInt64(Convert.ToDouble(TbTimeSchedStep.Text)) << 8);
                        // Mask 0xFF00 selects the high byte of index 38. The temperature-step
                        // handlers write the low byte of the same index with mask 0x00FF, so the
                        // two settings share index 38 without overlapping bits.
                        SetMaskValue(0xFF00,newval,38);
                        lastvalue = TbTimeSchedStep.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // This message is shown for parsed numbers outside 0 to 255.
                        string sMessageBoxText = "Only number (0 -> 255)";
                        string sCaption = "Time sched. step";
                        MessageBoxButtons btnMessageBox = MessageBoxButtons.OK;
                        DialogResult dr = MessageBox.Show(sMessageBoxText, sCaption, btnMessageBox);
                        TbTimeSchedStep.Text = lastvalue;
                    }
                }

            }
            catch (Exception)
            {
                string sMessageBoxText = "Only number (0 -> 255)";
                string sCaption = "Time sched. step";
                MessageBoxButtons btnMessageBox = MessageBoxButtons.OK;
                DialogResult dr = MessageBox.Show(sMessageBoxText, sCaption, btnMessageBox);
                TbTimeSchedStep.Text = lastvalue;
            }
        }

        private void TbTimeSchedStep_Leave(object sender, EventArgs e)
        {
            try
            {
                // The same one-byte range check as KeyDown is applied on focus loss.
                if ((Convert.ToDouble(TbTimeSchedStep.Text) <= 255) && (Convert.ToDouble(TbTimeSchedStep.Text) >= 0))
                {
                    Monitor.Enter(this);
                    // The shift matches KeyDown, for example 10 becomes 0x0A00.
                    UInt16 newval = (UInt16)(Convert.ToInt64(Convert.ToDouble(TbTimeSchedStep.Text)) << 8);
                    SetMaskValue(0xFF00, newval, 38);
                    lastvalue = TbTimeSchedStep.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string sMessageBoxText = "Only number (0 -> 255)";
                    string sCaption = "Time sched. step";
                    MessageBoxButtons btnMessageBox = MessageBoxButtons.OK;
                    DialogResult dr = MessageBox.Show(sMessageBoxText, sCaption, btnMessageBox);
                    TbTimeSchedStep.Text = lastvalue;
                }

            }
            catch (Exception)
            {
                string sMessageBoxText = "Only number (0 -> 255)";
                string sCaption = "Time sched. step";
                MessageBoxButtons btnMessageBox = MessageBoxButtons.OK;
                DialogResult dr = MessageBox.Show(sMessageBoxText, sCaption, btnMessageBox);
                TbTimeSchedStep.Text = lastvalue;
            }
        }

        private void TbEditReturnTime_Enter(object sender, EventArgs e)
        {
            // This snapshot is the rollback value for the edit-return-time box.
            lastvalue = TbEditReturnTime.Text;
        }
        private void TbEditReturnTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // This check combines two comparisons with XOR. For x ≤ 0 both sides are true
                    // and XOR gives false. For 0 < x ≤ 255 only the left side is true and the
                    // value is accepted. For x > 255 both are false and XOR gives false. The
                    // accepted range is therefore greater than 0 and at most 255, so 0 itself is
                    // rejected.
                    if ((Convert.ToDouble(TbEditReturnTime.Text) <= 255) ^ (Convert.ToDouble(TbEditReturnTime.Text) <=0))
                    {
                        Monitor.Enter(this);
                        // The time is placed in the high byte, for example 30 becomes 0x1E00 =
                        // 7680.
                        UInt16 newval = (UInt16)(Convert.ToInt64(Convert.ToDouble(TbEditReturnTime.Text)) << 8);
                        // This writes the high byte of index 41 only, selected by mask 0xFF00.
                        SetMaskValue(0xFF00, newval, 41);
                        lastvalue = TbEditReturnTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // This message is shown when the XOR test fails, which includes 0 and any
                        // negative value as well as anything above 255.
                        string sMessageBoxText = "Only number (0 -> 255)";
                        string sCaption = "Edit return time";
                        MessageBoxButtons btnMessageBox = MessageBoxButtons.OK;
                        DialogResult dr = MessageBox.Show(sMessageBoxText, sCaption, btnMessageBox);
                        TbEditReturnTime.Text = lastvalue;
                    }
                }

            }
            catch (Exception)
            {
                string sMessageBoxText = "Only number (0 -> 255)";
                string sCaption = "Edit return time";
                MessageBoxButtons btnMessageBox = MessageBoxButtons.OK;
                DialogResult dr = MessageBox.Show(sMessageBoxText, sCaption, btnMessageBox);
                TbEditReturnTime.Text = lastvalue;
            }
        }

        private void TbEditReturnTime_Leave(object sender, EventArgs e)
        {
            try
            {
                // The XOR test here matches KeyDown: values above 0 up to 255 are accepted on
                // focus loss.
                if ((Convert.ToDouble(TbEditReturnTime.Text) <= 255) ^ (Convert.ToDouble(TbEditReturnTime.Text) <= 0))
                {
                    Monitor.Enter(this);
                    // The shift-and-mask write is the same as in KeyDown, to index 41.
                    UInt16 newval = (UInt16)(Convert.ToInt64(Convert.ToDouble(TbEditReturnTime.Text)) << 8);
                    SetMaskValue(0xFF00, newval, 41);
                    lastvalue = TbEditReturnTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string sMessageBoxText = "Only number (0 -> 255)";
                    string sCaption = "Edit return time";
                    MessageBoxButtons btnMessageBox = MessageBoxButtons.OK;
                    DialogResult dr = MessageBox.Show(sMessageBoxText, sCaption, btnMessageBox);
                    TbEditReturnTime.Text = lastvalue;
                }

            }
            catch (Exception)
            {
                string sMessageBoxText = "Only number (0 -> 255)";
                string sCaption = "Edit return time";
                MessageBoxButtons btnMessageBox = MessageBoxButtons.OK;
                DialogResult dr = MessageBox.Show(sMessageBoxText, sCaption, btnMessageBox);
                TbEditReturnTime.Text = lastvalue;
            }
        }

        private void TbTempStep_Enter(object sender, EventArgs e)
        {
            // This snapshot is the rollback value for the temperature-step box.
            lastvalue = TbTempStep.Text;
        }
        private void TbTempStep_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // The upper bound of 2.55 keeps the value in one byte once it is scaled by
                    // 100.
                    if ((Convert.ToDouble(TbTempStep.Text) <= 2.55) && (Convert.ToDouble(TbTempStep.Text) >= 0))
                    {
                        Monitor.Enter(this);
                        // The step is sent in hundredths, and Convert.ToInt64 rounds to the
                        // nearest integer. So 0.5 gives 50 (0x32), and 2.55 gives 255 even if the
                        // floating product lands slightly off the exact value. No shift is applied
                        // because the value goes in the low byte.
                        UInt16 newval = (UInt16)(Convert.ToInt64(Convert.ToDouble(TbTempStep.Text) * 100));
                        // Mask 0x00FF writes the low byte of index 38, leaving the high byte that
                        // holds the schedule step to the other handler.
                        SetMaskValue(0x00FF, newval, 38);
                        lastvalue = TbTempStep.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // This message is shown for numbers outside 0 to 2.55, for example 3 or
                        // -0.1.
                        string sMessageBoxText = "Only number (0 -> 2,55)";
                        string sCaption = "Temperature step";
                        MessageBoxButtons btnMessageBox = MessageBoxButtons.OK;
                        DialogResult dr = MessageBox.Show(sMessageBoxText, sCaption, btnMessageBox);
                        TbTempStep.Text = lastvalue;
                    }
                }

            }
            catch (Exception)
            {
                string sMessageBoxText = "Only number (0 -> 2,55)";
                string sCaption = "Temperature step";
                MessageBoxButtons btnMessageBox = MessageBoxButtons.OK;
                DialogResult dr = MessageBox.Show(sMessageBoxText, sCaption, btnMessageBox);
                TbTempStep.Text = lastvalue;
            }
        }
        private void TbTempStep_Leave(object sender, EventArgs e)
        {
            try
            {
                // Focus loss uses the same 0 to 2.55 check and the same low-byte write as KeyDown.
                if ((Convert.ToDouble(TbTempStep.Text) <= 2.55) && (Convert.ToDouble(TbTempStep.Text) >= 0))
                {
                    Monitor.Enter(this);
                    UInt16 newval = (UInt16)(Convert.ToInt64(Convert.ToDouble(TbTempStep.Text) * 100));
                    SetMaskValue(0x00FF, newval, 38);
                    lastvalue = TbTempStep.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string sMessageBoxText = "Only number (0 -> 2,55)";
                    string sCaption = "Temperature step";
                    MessageBoxButtons btnMessageBox = MessageBoxButtons.OK;
                    DialogResult dr = MessageBox.Show(sMessageBoxText, sCaption, btnMessageBox);
                    TbTempStep.Text = lastvalue;
                }

            }
            catch (Exception)
            {
                string sMessageBoxText = "Only number (0 -> 2,55)";
                string sCaption = "Temperature step";
                MessageBoxButtons btnMessageBox = MessageBoxButtons.OK;
                DialogResult dr = MessageBox.Show(sMessageBoxText, sCaption, btnMessageBox);
                TbTempStep.Text = lastvalue;
            }
        }
        private void TbTempSensCorr_Enter(object sender, EventArgs e)
        {
            // This snapshot is the rollback value for the sensor correction box.
            lastvalue = TbTempSensCorr.Text;
        }
        private void TbTempSensCorr_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // This XOR range test accepts -200 < x ≤ 199.99. At x = -200 both comparisons
                    // are true and the value is rejected. At -199.995 only the left side is true
                    // and it is accepted. Above 199.99 both sides are false and it is rejected.
                    if ((Convert.ToDouble(TbTempSensCorr.Text) <= 199.99) ^ (Convert.ToDouble(TbTempSensCorr.Text) <= -200))
                    {
                        Monitor.Enter(this);
                        // The correction is sent in hundredths and may be negative: -12.34 becomes
                        // -1234, and 1.5 becomes 150.
                        Int64 newval = Convert.ToInt64(Convert.ToDouble(TbTempSensCorr.Text) * 100);
                        // The signed value is written to index 36.
                        SetValue(newval, 36);
                        lastvalue = TbTempSensCorr.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // This message is shown when the XOR range test fails, for example for
                        // -250 or 200.
                        string sMessageBoxText = "Only number (-199,99 -> +199,99)";
                        string sCaption = "Temp sensor corr.";
                        MessageBoxButtons btnMessageBox = MessageBoxButtons.OK;
                        DialogResult dr = MessageBox.Show(sMessageBoxText, sCaption, btnMessageBox);
                        TbTempSensCorr.Text = lastvalue;
                    }
                }

            }
            catch (Exception)
            {
                string sMessageBoxText = "Only number (-199,99 -> +199,99)";
                string sCaption = "Temp sensor corr.";
                MessageBoxButtons btnMessageBox = MessageBoxButtons.OK;
                DialogResult dr = MessageBox.Show(sMessageBoxText, sCaption, btnMessageBox);
                TbTempSensCorr.Text = lastvalue;
            }
        }

        private void TbTempSensCorr_Leave(object sender, EventArgs e)
        {
            try
            {
                // The range test here matches KeyDown: above -200 and up to 199.99.
                if ((Convert.ToDouble(TbTempSensCorr.Text) <= 199.99) ^ (Convert.ToDouble(TbTempSensCorr.Text) <= -200))
                {
                    Monitor.Enter(this);
                    // Scaling is the same as in KeyDown, for example -0.5 becomes -50, and the
                    // result goes to index 36.
                    Int64 newval = Convert.ToInt64(Convert.ToDouble(TbTempSensCorr.Text) * 100);
                    SetValue(newval, 36);
                    lastvalue = TbTempSensCorr.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string sMessageBoxText = "Only number (-199,99 -> +199,99)";
                    string sCaption = "Temp sensor corr.";
                    MessageBoxButtons btnMessageBox = MessageBoxButtons.OK;
                    DialogResult dr = MessageBox.Show(sMessageBoxText, sCaption, btnMessageBox);
                    TbTempSensCorr.Text = lastvalue;
                }

            }
            catch (Exception)
            {
                string sMessageBoxText = "Only number (-199,99 -> +199,99)";
                string sCaption = "Temp sensor corr.";
                MessageBoxButtons btnMessageBox = MessageBoxButtons.OK;
                DialogResult dr = MessageBox.Show(sMessageBoxText, sCaption, btnMessageBox);
                TbTempSensCorr.Text = lastvalue;
            }
        }
        private void TbChangeOverPeriod_Enter(object sender, EventArgs e)
        {
            // This snapshot is the rollback value for the change-over period box.
            lastvalue = TbChangeOverPeriod.Text;
        }
        private void TbChangeOverPeriod_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Unlike the other one-byte fields, the lower bound here is 1, so 0 and
                    // fractions below 1 such as 0.5 are rejected.
                    if ((Convert.ToDouble(TbChangeOverPeriod.Text) <= 255) && (Convert.ToDouble(TbChangeOverPeriod.Text) >= 1))
                    {
                        Monitor.Enter(this);
                        // The period goes into the high byte, for example 24 becomes 0x1800 =
                        // 6144.
                        UInt16 newval = (UInt16)(Convert.ToInt64(Convert.ToDouble(TbChangeOverPeriod.Text)) << 8);
                        // This writes the high byte of index 42 through mask 0xFF00.
                        SetMaskValue(0xFF00, newval, 42);
                        lastvalue = TbChangeOverPeriod.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // This message is shown for parsed numbers outside 1 to 255.
                        string sMessageBoxText = "Only number (1 -> 255)";
                        string sCaption = "Change over period";
                        MessageBoxButtons btnMessageBox = MessageBoxButtons.OK;
                        DialogResult dr = MessageBox.Show(sMessageBoxText, sCaption, btnMessageBox);
                        TbChangeOverPeriod.Text = lastvalue;
                    }
                }

            }
            catch (Exception)
            {
                string sMessageBoxText = "Only number (1 -> 255)";
                string sCaption = "Change over period";
                MessageBoxButtons btnMessageBox = MessageBoxButtons.OK;
                DialogResult dr = MessageBox.Show(sMessageBoxText, sCaption, btnMessageBox);
                TbChangeOverPeriod.Text = lastvalue;
            }
        }

        private void TbChangeOverPeriod_Leave(object sender, EventArgs e)
        {
            try
            {
                // The check matches KeyDown: 1 to 255 inclusive.
                if ((Convert.ToDouble(TbChangeOverPeriod.Text) <= 255) && (Convert.ToDouble(TbChangeOverPeriod.Text) >= 1))
                {
                    Monitor.Enter(this);
                    // The high-byte write is the same as KeyDown, to index 42.
                    UInt16 newval = (UInt16)(Convert.ToInt64(Convert.ToDouble(TbChangeOverPeriod.Text)) << 8);
                    SetMaskValue(0xFF00, newval, 42);
                    lastvalue = TbChangeOverPeriod.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string sMessageBoxText = "Only number (1 -> 255)";
                    string sCaption = "Change over period";
                    MessageBoxButtons btnMessageBox = MessageBoxButtons.OK;
                    DialogResult dr = MessageBox.Show(sMessageBoxText, sCaption, btnMessageBox);
                    TbChangeOverPeriod.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string sMessageBoxText = "Only number (1 -> 255)";
                string sCaption = "Change over period";
                MessageBoxButtons btnMessageBox = MessageBoxButtons.OK;
                DialogResult dr = MessageBox.Show(sMessageBoxText, sCaption, btnMessageBox);
                TbChangeOverPeriod.Text = lastvalue;
            }
        }
        private void TbOutTempSensCorr_Enter(object sender, EventArgs e)
        {
            // This snapshot is the rollback value for the outdoor sensor correction box.
            lastvalue = TbOutTempSensCorr.Text;
        }
        private void TbOutTempSensCorr_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // The XOR range test is the same as for the other temperature values: values
                    // above -200 and up to 199.99 pass.
                    if ((Convert.ToDouble(TbOutTempSensCorr.Text) <= 199.99) ^ (Convert.ToDouble(TbOutTempSensCorr.Text) <= -200))
                    {
                        Monitor.Enter(this);
                        // The value is scaled by 100 with its sign kept, so 2.25 gives 225 and -3
                        // gives -300.
                        Int64 newval = Convert.ToInt64(Convert.ToDouble(TbOutTempSensCorr.Text) * 100);
                        // The outdoor correction is written to index 37, next to the indoor
                        // correction at index 36.
                        SetValue(newval, 37);
                        lastvalue = TbOutTempSensCorr.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string sMessageBoxText = "Only number (-199,99 -> +199,99)";
                        string sCaption = "Out temp sensor corr";
                        MessageBoxButtons btnMessageBox = MessageBoxButtons.OK;
                        DialogResult dr = MessageBox.Show(sMessageBoxText, sCaption, btnMessageBox);
                        TbOutTempSensCorr.Text = lastvalue;
                    }
                }

            }
            catch (Exception)
            {
                string sMessageBoxText = "Only number (-199,99 -> +199,99)";
                string sCaption = "Out temp sensor corr";
                MessageBoxButtons btnMessageBox = MessageBoxButtons.OK;
                DialogResult dr = MessageBox.Show(sMessageBoxText, sCaption, btnMessageBox);
                TbOutTempSensCorr.Text = lastvalue;
            }
        }
        private void TbOutTempSensCorr_Leave(object sender, EventArgs e)
        {
            try
            {
                // This repeats the KeyDown range test on focus loss.
                if ((Convert.ToDouble(TbOutTempSensCorr.Text) <= 199.99) ^ (Convert.ToDouble(TbOutTempSensCorr.Text) <= -200))
                {
                    Monitor.Enter(this);
                    // The same scaling and index-37 write as KeyDown is used.
                    Int64 newval = Convert.ToInt64(Convert.ToDouble(TbOutTempSensCorr.Text) * 100);
                    SetValue(newval, 37);
                    lastvalue = TbOutTempSensCorr.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string sMessageBoxText = "Only number (-199,99 -> +199,99)";
                    string sCaption = "Out temp sensor corr";
                    MessageBoxButtons btnMessageBox = MessageBoxButtons.OK;
                    DialogResult dr = MessageBox.Show(sMessageBoxText, sCaption, btnMessageBox);
                    TbOutTempSensCorr.Text = lastvalue;
                }

            }
            catch (Exception)
            {
                string sMessageBoxText = "Only number (-199,99 -> +199,99)";
                string sCaption = "Out temp sensor corr";
                MessageBoxButtons btnMessageBox = MessageBoxButtons.OK;
                DialogResult dr = MessageBox.Show(sMessageBoxText, sCaption, btnMessageBox);
                TbOutTempSensCorr.Text = lastvalue;
            }
        }
        /// <summary>
        /// The setpoint correction's rollback value is captured on focus.
        /// </summary>
        private void TbSetTempCorrection_Enter(object sender, EventArgs e)
        {
            lastvalue = TbSetTempCorrection.Text;
        }
        private void TbSetTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // The XOR test accepts values above -200 and up to 199.99, as in the sensor
                    // correction handlers.
                    if ((Convert.ToDouble(TbSetTempCorrection.Text) <= 199.99) ^ (Convert.ToDouble(TbSetTempCorrection.Text) <= -200))
                    {
                        Monitor.Enter(this);
                        // The correction is stored in hundredths: 0.75 becomes 75.
                        Int64 newval = Convert.ToInt64(Convert.ToDouble(TbSetTempCorrection.Text) * 100);
                        // The correction goes to index 11.
                        SetValue(newval, 11);
                        lastvalue = TbSetTempCorrection.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // The range shown in this message matches the check above.
                        string sMessageBoxText = "Only number (-199,99 -> +199,99)";
                        // The caption here is a generic title rather than the field name used by
                        // the other boxes.
                        string sCaption = "Value out of range";
                        MessageBoxButtons btnMessageBox = MessageBoxButtons.OK;
                        DialogResult dr = MessageBox.Show(sMessageBoxText, sCaption, btnMessageBox);
                        TbSetTempCorrection.Text = lastvalue;
                    }
                }

            }
            catch (Exception)
            {
                // Parse failures, for example an empty box, land here and restore the captured
                // text.
                string sMessageBoxText = "Only number (-199,99 -> +199,99)";
                string sCaption = "Value out of range";
                MessageBoxButtons btnMessageBox = MessageBoxButtons.OK;
                DialogResult dr = MessageBox.Show(sMessageBoxText, sCaption, btnMessageBox);
                TbSetTempCorrection.Text = lastvalue;
            }
        }

        private void TbSetTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                // The same XOR range test and index-11 write as KeyDown runs when focus leaves.
                if ((Convert.ToDouble(TbSetTempCorrection.Text) <= 199.99) ^ (Convert.ToDouble(TbSetTempCorrection.Text) <= -200))
                {
                    Monitor.Enter(this);
                    Int64 newval = Convert.ToInt64(Convert.ToDouble(TbSetTempCorrection.Text) * 100);
                    SetValue(newval, 11);
                    lastvalue = TbSetTempCorrection.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string sMessageBoxText = "Only number (-199,99 -> +199,99)";
                    string sCaption = "Value out of range";
                    MessageBoxButtons btnMessageBox = MessageBoxButtons.OK;
                    DialogResult dr = MessageBox.Show(sMessageBoxText, sCaption, btnMessageBox);
                    TbSetTempCorrection.Text = lastvalue;
                }

            }
            catch (Exception)
            {
                string sMessageBoxText = "Only number (-199,99 -> +199,99)";
                string sCaption = "Value out of range";
                MessageBoxButtons btnMessageBox = MessageBoxButtons.OK;
                DialogResult dr = MessageBox.Show(sMessageBoxText, sCaption, btnMessageBox);
                TbSetTempCorrection.Text = lastvalue;
            }
        }
        private void TbSetDayHeatingTemp_Enter(object sender, EventArgs e)
        {
            // This snapshot is the rollback value for the day setpoint box.
            lastvalue = TbSetDayHeatingTemp.Text;
        }
        private void TbSetDayHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // The day setpoint uses the same XOR range test: values above -200 and up to
                    // 199.99.
                    if ((Convert.ToDouble(TbSetDayHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(TbSetDayHeatingTemp.Text) <= -200))
                    {
                        Monitor.Enter(this);
                        // The setpoint is scaled to hundredths, so 21.5 becomes 2150.
                        Int64 newval = Convert.ToInt64(Convert.ToDouble(TbSetDayHeatingTemp.Text) * 100);
                        // The day setpoint is written to index 14.
                        SetValue(newval, 14);
                        lastvalue = TbSetDayHeatingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string sMessageBoxText = "Only number (-199,99 -> +199,99)";
                        // The caption repeats the message text instead of naming the field.
                        string sCaption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons btnMessageBox = MessageBoxButtons.OK;
                        DialogResult dr = MessageBox.Show(sMessageBoxText, sCaption, btnMessageBox);
                        TbSetDayHeatingTemp.Text = lastvalue;
                    }
                }

            }
            catch (Exception)
            {
                string sMessageBoxText = "Only number (-199,99 -> +199,99)";
                string sCaption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons btnMessageBox = MessageBoxButtons.OK;
                DialogResult dr = MessageBox.Show(sMessageBoxText, sCaption, btnMessageBox);
                TbSetDayHeatingTemp.Text = lastvalue;
            }
        }

        private void TbSetDayHeatingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                // Focus loss applies the same check and the index-14 write.
                if ((Convert.ToDouble(TbSetDayHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(TbSetDayHeatingTemp.Text) <= -200))
                {
                    Monitor.Enter(this);
                    Int64 newval = Convert.ToInt64(Convert.ToDouble(TbSetDayHeatingTemp.Text) * 100);
                    SetValue(newval, 14);
                    lastvalue = TbSetDayHeatingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string sMessageBoxText = "Only number (-199,99 -> +199,99)";
                    string sCaption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons btnMessageBox = MessageBoxButtons.OK;
                    DialogResult dr = MessageBox.Show(sMessageBoxText, sCaption, btnMessageBox);
                    TbSetDayHeatingTemp.Text = lastvalue;
                }

            }
            catch (Exception)
            {
                string sMessageBoxText = "Only number (-199,99 -> +199,99)";
                string sCaption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons btnMessageBox = MessageBoxButtons.OK;
                DialogResult dr = MessageBox.Show(sMessageBoxText, sCaption, btnMessageBox);
                TbSetDayHeatingTemp.Text = lastvalue;
            }
        }
        private void TbSetNightHeatingTemp_Enter(object sender, EventArgs e)
        {
            // This snapshot is the rollback value for the night setpoint box.
            lastvalue = TbSetNightHeatingTemp.Text;
        }
        private void TbSetNightHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // The night setpoint uses the same XOR range test as the day setpoint.
                    if ((Convert.ToDouble(TbSetNightHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(TbSetNightHeatingTemp.Text) <= -200))
                    {
                        Monitor.Enter(this);
                        // The setpoint is scaled to hundredths, so 17 becomes 1700.
                        Int64 newval = Convert.ToInt64(Convert.ToDouble(TbSetNightHeatingTemp.Text) * 100);
                        // The night setpoint is written to index 15, following the day setpoint at
                        // index 14.
                        SetValue(newval, 15);
                        lastvalue = TbSetNightHeatingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string sMessageBoxText = "Only number (-199,99 -> +199,99)";
                        string sCaption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons btnMessageBox = MessageBoxButtons.OK;
                        DialogResult dr = MessageBox.Show(sMessageBoxText, sCaption, btnMessageBox);
                        TbSetNightHeatingTemp.Text = lastvalue;
                    }
                }

            }
            catch (Exception)
            {
                // Unparsable input restores the snapshot taken when the box gained focus.
                string sMessageBoxText = "Only number (-199,99 -> +199,99)";
                string sCaption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons btnMessageBox = MessageBoxButtons.OK;
                DialogResult dr = MessageBox.Show(sMessageBoxText, sCaption, btnMessageBox);
                TbSetNightHeatingTemp.Text = lastvalue;
            }
        }
        #endregion
    }
}
