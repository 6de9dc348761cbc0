/*
 * Validates and commits controller-setting text boxes on the form. When Return is pressed in a
 * box, or focus leaves it, the text is parsed as a double and range-checked, then scaled to an
 * integer and passed to SetMaskValue with a bit mask and an index. An out-of-range or unparsable
 * entry shows a message box and puts back the text held in the shared lastvalue field. Each Enter
 * handler stores the box's text in lastvalue, so a rejected edit falls back to what the box held
 * when it got focus. Byte-sized settings are either shifted into the high byte with mask 65280 or
 * kept in the low byte with mask 255; word-sized settings use mask 65535.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class FormFC010_fw_0019 : Form
    {
        /// <summary>
        /// Commits the super long push time on Return. The entry is in tenths and is written as one
        /// byte in the upper half of a 16-bit value at index 43.
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only Return commits. Every other key falls through, and the text stays as typed
                // until Return or Leave.
                if (e.KeyCode.Equals(Keys.Return))
                {
                    if ((Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.5) & Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) >= 0.0)
                    {
                        // Holds the form's monitor so that this write and the lastvalue update are
                        // serialized with any other code that locks on the form instance.
                        Monitor.Enter(this);
                        // Tenths become one byte shifted into the upper eight bits. For example,
                        // 12.3 gives 123 and then 31488 (0x7B00), and 25.5 gives 255 and then
                        // 65280. Convert.ToInt64 rounds to the nearest integer, so 12.34 also
                        // gives 123.
                        ushort num = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) * 10.0) << 8);
                        // Mask 65280 (0xFF00) covers exactly the byte that the value was shifted
                        // into. The Leave handler uses the same mask and index.
                        SetMaskValue(65280L, num, 43);
                        // lastvalue is updated only after the write, so a later rejected edit
                        // restores this committed text.
                        lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // This branch handles numbers that parse but fall outside the range. After
                        // the dialog closes, the box goes back to lastvalue and nothing is
                        // written.
                        string Text = "Only number (0 -> 25,5)";
                        string Caption = "Super long push time";
                        MessageBoxButtons Buttons = MessageBoxButtons.OK;
                        DialogResult dialogResult = MessageBox.Show(Text, Caption, Buttons);
                        Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                // This handler catches anything thrown in the try, such as empty or non-numeric
                // text. The user sees the same range message and the box is reset to lastvalue.
                string Text = "Only number (0 -> 25,5)";
                string Caption = "Super long push time";
                MessageBoxButtons Buttons = MessageBoxButtons.OK;
                DialogResult dialogResult = MessageBox.Show(Text, Caption, Buttons);
                Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs the same check and write as the KeyDown handler when focus moves away, so an edit
        /// is committed even without Return. After a Return commit, the same value is simply
        /// written again.
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.5) & Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) >= 0.0)
                {
                    Monitor.Enter(this);
                    ushort num = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) * 10.0) << 8);
                    SetMaskValue(65280L, num, 43);
                    lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string Text = "Only number (0 -> 25,5)";
                    string Caption = "Super long push time";
                    MessageBoxButtons Buttons = MessageBoxButtons.OK;
                    DialogResult dialogResult = MessageBox.Show(Text, Caption, Buttons);
                    Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string Text = "Only number (0 -> 25,5)";
                string Caption = "Super long push time";
                MessageBoxButtons Buttons = MessageBoxButtons.OK;
                DialogResult dialogResult = MessageBox.Show(Text, Caption, Buttons);
                Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the P band text on focus so that a rejected edit can be rolled back to it.
        /// </summary>
        private void Tb_ControllerSettings_PBand_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_PBand.Text;
        }

        /// <summary>
        /// Commits the P band on Return as tenths in a full 16-bit word at index 26.
        /// </summary>
        private void Tb_ControllerSettings_PBand_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode.Equals(Keys.Return))
                {
                    // Accepts 0 to 6553.5 inclusive, which is the largest entry whose tenths still
                    // fit in 16 bits (65535).
                    if ((Convert.ToDouble(Tb_ControllerSettings_PBand.Text) <= 6553.5) & Convert.ToDouble(Tb_ControllerSettings_PBand.Text) >= 0.0)
                    {
                        Monitor.Enter(this);
                        // Tenths with no shift. For example, 6553.5 gives 65535 and 12.3 gives
                        // 123. At an exact midpoint Convert.ToInt64 rounds to the even integer, so
                        // 100.25 gives 1002.5, which becomes 1002.
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_PBand.Text) * 10.0);
                        // Mask 65535 covers the whole word, so no byte-level split is involved for
                        // this setting.
                        SetMaskValue(65535L, value, 26);
                        lastvalue = Tb_ControllerSettings_PBand.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // Out-of-range input is rejected and the box returns to the text saved by
                        // the Enter handler.
                        string Text = "Only number (0 -> 6553,5)";
                        string Caption = "P band";
                        MessageBoxButtons Buttons = MessageBoxButtons.OK;
                        DialogResult dialogResult = MessageBox.Show(Text, Caption, Buttons);
                        Tb_ControllerSettings_PBand.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string Text = "Only number (0 -> 6553,5)";
                string Caption = "P band";
                MessageBoxButtons Buttons = MessageBoxButtons.OK;
                DialogResult dialogResult = MessageBox.Show(Text, Caption, Buttons);
                Tb_ControllerSettings_PBand.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss path for the P band, with the same range, scaling and index 26 as the KeyDown
        /// handler.
        /// </summary>
        private void Tb_ControllerSettings_PBand_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_ControllerSettings_PBand.Text) <= 6553.5) & Convert.ToDouble(Tb_ControllerSettings_PBand.Text) >= 0.0)
                {
                    Monitor.Enter(this);
                    long value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_PBand.Text) * 10.0);
                    SetMaskValue(65535L, value, 26);
                    lastvalue = Tb_ControllerSettings_PBand.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string Text = "Only number (0 -> 6553,5)";
                    string Caption = "P band";
                    MessageBoxButtons Buttons = MessageBoxButtons.OK;
                    DialogResult dialogResult = MessageBox.Show(Text, Caption, Buttons);
                    Tb_ControllerSettings_PBand.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string Text = "Only number (0 -> 6553,5)";
                string Caption = "P band";
                MessageBoxButtons Buttons = MessageBoxButtons.OK;
                DialogResult dialogResult = MessageBox.Show(Text, Caption, Buttons);
                Tb_ControllerSettings_PBand.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_Iconst_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_Iconst.Text;
        }

        private void Tb_ControllerSettings_Iconst_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode.Equals(Keys.Return))
                {
                    // Accepts 0 to 65535. The value is sent unscaled, so this range is exactly the
                    // 16-bit span.
                    if ((Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535.0) & Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) >= 0.0)
                    {
                        Monitor.Enter(this);
                        // There is no scaling, but a fractional entry is rounded: 10.6 gives 11
                        // and 2.5 gives 2, because midpoints go to the even integer. 65535 passes
                        // through unchanged.
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text));
                        // Index 27 with mask 65535 takes the whole word.
                        SetMaskValue(65535L, value, 27);
                        lastvalue = Tb_ControllerSettings_Iconst.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string Text = "Only number (0 -> 65535)";
                        string Caption = "I const";
                        MessageBoxButtons Buttons = MessageBoxButtons.OK;
                        DialogResult dialogResult = MessageBox.Show(Text, Caption, Buttons);
                        Tb_ControllerSettings_Iconst.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                // Parse failures end here, and the previous text is put back.
                string Text = "Only number (0 -> 65535)";
                string Caption = "I const";
                MessageBoxButtons Buttons = MessageBoxButtons.OK;
                DialogResult dialogResult = MessageBox.Show(Text, Caption, Buttons);
                Tb_ControllerSettings_Iconst.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_Iconst_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535.0) & Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) >= 0.0)
                {
                    Monitor.Enter(this);
                    long value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text));
                    SetMaskValue(65535L, value, 27);
                    lastvalue = Tb_ControllerSettings_Iconst.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string Text = "Only number (0 -> 65535)";
                    string Caption = "I const";
                    MessageBoxButtons Buttons = MessageBoxButtons.OK;
                    DialogResult dialogResult = MessageBox.Show(Text, Caption, Buttons);
                    Tb_ControllerSettings_Iconst.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string Text = "Only number (0 -> 65535)";
                string Caption = "I const";
                MessageBoxButtons Buttons = MessageBoxButtons.OK;
                DialogResult dialogResult = MessageBox.Show(Text, Caption, Buttons);
                Tb_ControllerSettings_Iconst.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the time schedule step text on focus for rollback.
        /// </summary>
        private void Tb_ControllerSettings_TimeSchedStep_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
        }

        /// <summary>
        /// Commits the time schedule step on Return as one whole-unit byte in the upper half of
        /// index 38.
        /// </summary>
        private void Tb_ControllerSettings_TimeSchedStep_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode.Equals(Keys.Return))
                {
                    // Accepts 0 to 255, which is one byte in whole units.
                    if ((Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255.0) & Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0.0)
                    {
                        Monitor.Enter(this);
                        // Whole units shifted into the upper byte: 7 gives 1792 (0x0700) and 255
                        // gives 65280 (0xFF00). A fraction is rounded first, so 3.5 gives 4.
                        ushort num = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
                        // Index 38 is also written by the temperature step handlers, which use
                        // mask 255 on the low byte. This handler uses 65280 on the high byte, so
                        // the two settings use separate halves of the same index.
                        SetMaskValue(65280L, num, 38);
                        lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // Rejected values leave index 38 untouched and restore the previous text.
                        string Text = "Only number (0 -> 255)";
                        string Caption = "Time sched. step";
                        MessageBoxButtons Buttons = MessageBoxButtons.OK;
                        DialogResult dialogResult = MessageBox.Show(Text, Caption, Buttons);
                        Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string Text = "Only number (0 -> 255)";
                string Caption = "Time sched. step";
                MessageBoxButtons Buttons = MessageBoxButtons.OK;
                DialogResult dialogResult = MessageBox.Show(Text, Caption, Buttons);
                Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss path for the time schedule step, writing the same upper byte of index 38.
        /// </summary>
        private void Tb_ControllerSettings_TimeSchedStep_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255.0) & Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0.0)
                {
                    Monitor.Enter(this);
                    ushort num = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
                    SetMaskValue(65280L, num, 38);
                    lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string Text = "Only number (0 -> 255)";
                    string Caption = "Time sched. step";
                    MessageBoxButtons Buttons = MessageBoxButtons.OK;
                    DialogResult dialogResult = MessageBox.Show(Text, Caption, Buttons);
                    Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string Text = "Only number (0 -> 255)";
                string Caption = "Time sched. step";
                MessageBoxButtons Buttons = MessageBoxButtons.OK;
                DialogResult dialogResult = MessageBox.Show(Text, Caption, Buttons);
                Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the edit return time text on focus for rollback.
        /// </summary>
        private void Tb_ControllerSettings_EditReturnTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
        }

        /// <summary>
        /// Commits the edit return time on Return as one whole-unit byte in the upper half of index
        /// 41.
        /// </summary>
        private void Tb_ControllerSettings_EditReturnTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode.Equals(Keys.Return))
                {
                    // The XOR of two upper-bound tests accepts only values above 0 up to 255. For
                    // 0, true ^ true is false, so it is rejected. For 10, true ^ false is true, so
                    // it is accepted. For 300, false ^ false is false, so it is rejected. For -3,
                    // true ^ true is false.
                    if ((Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255.0) ^ (Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 0.0))
                    {
                        Monitor.Enter(this);
                        // Whole units in the upper byte: 10 gives 2560 (0x0A00) and 255 gives
                        // 65280.
                        ushort num = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text)) << 8);
                        // Index 41 with mask 65280 leaves the low byte to whatever else writes
                        // that index.
                        SetMaskValue(65280L, num, 41);
                        lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // This branch is also taken for an entry of 0, because the XOR above
                        // rejects it.
                        string Text = "Only number (0 -> 255)";
                        string Caption = "Edit return time";
                        MessageBoxButtons Buttons = MessageBoxButtons.OK;
                        DialogResult dialogResult = MessageBox.Show(Text, Caption, Buttons);
                        Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string Text = "Only number (0 -> 255)";
                string Caption = "Edit return time";
                MessageBoxButtons Buttons = MessageBoxButtons.OK;
                DialogResult dialogResult = MessageBox.Show(Text, Caption, Buttons);
                Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss path for the edit return time, using the same XOR bounds and the same
        /// upper-byte write.
        /// </summary>
        private void Tb_ControllerSettings_EditReturnTime_Leave(object sender, EventArgs e)
        {
            try
            {
                // This accepts the same range as on Return: 0 and negatives are rejected, 255 is
                // accepted, and 255.5 is rejected.
                if ((Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255.0) ^ (Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 0.0))
                {
                    Monitor.Enter(this);
                    ushort num = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text)) << 8);
                    SetMaskValue(65280L, num, 41);
                    lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string Text = "Only number (0 -> 255)";
                    string Caption = "Edit return time";
                    MessageBoxButtons Buttons = MessageBoxButtons.OK;
                    DialogResult dialogResult = MessageBox.Show(Text, Caption, Buttons);
                    Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string Text = "Only number (0 -> 255)";
                string Caption = "Edit return time";
                MessageBoxButtons Buttons = MessageBoxButtons.OK;
                DialogResult dialogResult = MessageBox.Show(Text, Caption, Buttons);
                Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the temperature step text on focus for rollback.
        /// </summary>
        private void Tb_ControllerSettings_TemperatureStep_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
        }

        /// <summary>
        /// Commits the temperature step on Return as hundredths in the low byte of index 38.
        /// </summary>
        private void Tb_ControllerSettings_TemperatureStep_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode.Equals(Keys.Return))
                {
                    // Accepts 0 to 2.55, which is the range whose hundredths fit in one byte.
                    if ((Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) <= 2.55) & Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) >= 0.0)
                    {
                        Monitor.Enter(this);
                        // Hundredths with no shift. In double arithmetic, 2.55 × 100 is
                        // 254.99999999999997, and Convert.ToInt64 rounds that to 255, where a
                        // plain cast would give 254. Likewise 0.5 gives 50.
                        ushort num = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) * 100.0);
                        // Mask 255 keeps this in the low byte of index 38, leaving the high byte
                        // that the time schedule step writes with mask 65280.
                        SetMaskValue(255L, num, 38);
                        lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // Here the caption repeats the range text instead of naming the setting.
                        string Text = "Only number (0 -> 2,55)";
                        string Caption = "Only number (0 -> 2,55)";
                        MessageBoxButtons Buttons = MessageBoxButtons.OK;
                        DialogResult dialogResult = MessageBox.Show(Text, Caption, Buttons);
                        Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string Text = "Only number (0 -> 2,55)";
                string Caption = "Only number (0 -> 2,55)";
                MessageBoxButtons Buttons = MessageBoxButtons.OK;
                DialogResult dialogResult = MessageBox.Show(Text, Caption, Buttons);
                Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss path for the temperature step, writing the same low byte of index 38.
        /// </summary>
        private void Tb_ControllerSettings_TemperatureStep_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) <= 2.55) & Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) >= 0.0)
                {
                    Monitor.Enter(this);
                    ushort num = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) * 100.0);
                    SetMaskValue(255L, num, 38);
                    lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string Text = "Only number (0 -> 2,55)";
                    string Caption = "Only number (0 -> 2,55)";
                    MessageBoxButtons Buttons = MessageBoxButtons.OK;
                    DialogResult dialogResult = MessageBox.Show(Text, Caption, Buttons);
                    Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string Text = "Only number (0 -> 2,55)";
                string Caption = "Only number (0 -> 2,55)";
                MessageBoxButtons Buttons = MessageBoxButtons.OK;
                DialogResult dialogResult = MessageBox.Show(Text, Caption, Buttons);
                Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the temperature sensor correction text on focus for rollback.
        /// </summary>
        private void Tb_ControllerSettings_TempSensorCorr_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
        }

        /// <summary>
        /// Commits the temperature sensor correction on Return as signed hundredths at index 36.
        /// </summary>
        private void Tb_ControllerSettings_TempSensorCorr_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode.Equals(Keys.Return))
                {
                    // The XOR accepts values above -200 up to 199.99. For -200, true ^ true is
                    // false, so it is rejected. For -150, true ^ false is true, so it is accepted.
                    // For 199.99, true ^ false is true. For 200, false ^ false is false, so it is
                    // rejected.
                    if ((Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= 199.99) ^ (Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= -200.0))
                    {
                        Monitor.Enter(this);
                        // Signed hundredths: -1.5 gives -150, and 199.99 (19998.999999999996 after
                        // multiplying) rounds to 19999. The result stays a long and may be
                        // negative when it is passed with mask 65535.
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) * 100.0);
                        // Index 36 takes the whole word, so any sign handling beyond these 16 mask
                        // bits is left to SetMaskValue.
                        SetMaskValue(65535L, value, 36);
                        lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // The message states the range as -199,99 to +199,99, and the caption
                        // repeats it.
                        string Text = "Only number (-199,99 -> +199,99)";
                        string Caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons Buttons = MessageBoxButtons.OK;
                        DialogResult dialogResult = MessageBox.Show(Text, Caption, Buttons);
                        Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string Text = "Only number (-199,99 -> +199,99)";
                string Caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons Buttons = MessageBoxButtons.OK;
                DialogResult dialogResult = MessageBox.Show(Text, Caption, Buttons);
                Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss path for the sensor correction, with the same XOR bounds and the same scaling
        /// by 100.
        /// </summary>
        private void Tb_ControllerSettings_TempSensorCorr_Leave(object sender, EventArgs e)
        {
            try
            {
                // This accepts the same open lower bound as on Return: -200 itself is rejected and
                // -199.995 is accepted.
                if ((Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= 199.99) ^ (Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= -200.0))
                {
                    Monitor.Enter(this);
                    long value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) * 100.0);
                    SetMaskValue(65535L, value, 36);
                    lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string Text = "Only number (-199,99 -> +199,99)";
                    string Caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons Buttons = MessageBoxButtons.OK;
                    DialogResult dialogResult = MessageBox.Show(Text, Caption, Buttons);
                    Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string Text = "Only number (-199,99 -> +199,99)";
                string Caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons Buttons = MessageBoxButtons.OK;
                DialogResult dialogResult = MessageBox.Show(Text, Caption, Buttons);
                Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the number-of-slave text on focus for rollback.
        /// </summary>
        private void Tb_ControllerSettings_NumberOfSlave_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
        }

        /// <summary>
        /// Commits the number of slaves on Return as one byte in the upper half of index 28.
        /// </summary>
        private void Tb_ControllerSettings_NumberOfSlave_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode.Equals(Keys.Return))
                {
                    // The range is checked on the double value, but the write below parses the
                    // text again as an integer.
                    if ((Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) <= 255.0) & Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) >= 0.0)
                    {
                        Monitor.Enter(this);
                        // The try/finally releases the form's monitor even if the integer parse or
                        // SetMaskValue throws. The exception then reaches the outer catch, which
                        // shows the message.
                        try
                        {
                        // Convert.ToInt64 on the string accepts only integer text. An entry such
                        // as 2.5 passes the double range check but throws FormatException here, so
                        // the outer catch rejects it. An entry of 3 gives 768 (0x0300).
                        ushort num = (ushort)(Convert.ToInt64(Tb_ControllerSettings_NumberOfSlave.Text) << 8);
                        // Index 28 with mask 65280 holds the slave count in the high byte.
                        SetMaskValue(65280L, num, 28);
                        lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // Numbers outside 0 to 255 are rejected here, and the text is restored.
                        string Text = "Only number (0 -> 255)";
                        string Caption = "Number of slave";
                        MessageBoxButtons Buttons = MessageBoxButtons.OK;
                        DialogResult dialogResult = MessageBox.Show(Text, Caption, Buttons);
                        Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string Text = "Only number (0 -> 255)";
                string Caption = "Number of slave";
                MessageBoxButtons Buttons = MessageBoxButtons.OK;
                DialogResult dialogResult = MessageBox.Show(Text, Caption, Buttons);
                Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss path for the slave count, with the same integer-only parse and monitor
        /// release in finally.
        /// </summary>
        private void Tb_ControllerSettings_NumberOfSlave_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) <= 255.0) & Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) >= 0.0)
                {
                    Monitor.Enter(this);
                    try
                    {
                    // Integer text only: 255 gives 65280. A fractional or empty entry throws and
                    // is handled after the monitor is released.
                    ushort num = (ushort)(Convert.ToInt64(Tb_ControllerSettings_NumberOfSlave.Text) << 8);
                    SetMaskValue(65280L, num, 28);
                    lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    string Text = "Only number (0 -> 255)";
                    string Caption = "Number of slave";
                    MessageBoxButtons Buttons = MessageBoxButtons.OK;
                    DialogResult dialogResult = MessageBox.Show(Text, Caption, Buttons);
                    Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string Text = "Only number (0 -> 255)";
                string Caption = "Number of slave";
                MessageBoxButtons Buttons = MessageBoxButtons.OK;
                DialogResult dialogResult = MessageBox.Show(Text, Caption, Buttons);
                Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the temperature correction text on focus for rollback.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetTempCorrection.Text;
        }

        /// <summary>
        /// Commits the set temperature correction on Return, with limits taken from the fields
        /// valueminreltempcorr and valuemaxreltempcorr instead of fixed numbers.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode.Equals(Keys.Return))
                {
                    if ((Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr)) ^ (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) < Convert.ToDouble(valueminreltempcorr)))
                    {
                        Monitor.Enter(this);
                        // Signed hundredths: -2.5 gives -250 and 1.25 gives 125.
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) * 100.0);
                        // Index 11 with mask 65535 takes the whole word.
                        SetMaskValue(65535L, value, 11);
                        lastvalue = Tb_Temperature_SetTempCorrection.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // The message is built from the current limit fields, so it shows whatever
                        // range the check above used.
                        string Text = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                        string Caption = "Value out of range";
                        MessageBoxButtons Buttons = MessageBoxButtons.OK;
                        DialogResult dialogResult = MessageBox.Show(Text, Caption, Buttons);
                        Tb_Temperature_SetTempCorrection.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                // The catch shows the same limit-based message. If a limit itself cannot be
                // converted, the message still prints its raw value.
                string Text = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                string Caption = "Value out of range";
                MessageBoxButtons Buttons = MessageBoxButtons.OK;
                DialogResult dialogResult = MessageBox.Show(Text, Caption, Buttons);
                Tb_Temperature_SetTempCorrection.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss path for the temperature correction, with the same field-based limits,
        /// scaling by 100 and index 11.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                // This applies the same inclusive min-to-max test as on Return, re-reading both
                // limit fields at the time focus leaves.
                if ((Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr)) ^ (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) < Convert.ToDouble(valueminreltempcorr)))
                {
                    Monitor.Enter(this);
                    long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) * 100.0);
                    SetMaskValue(65535L, value, 11);
                    lastvalue = Tb_Temperature_SetTempCorrection.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string Text = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                    string Caption = "Value out of range";
                    MessageBoxButtons Buttons = MessageBoxButtons.OK;
                    DialogResult dialogResult = MessageBox.Show(Text, Caption, Buttons);
                    Tb_Temperature_SetTempCorrection.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string Text = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                string Caption = "Value out of range";
                MessageBoxButtons Buttons = MessageBoxButtons.OK;
                DialogResult dialogResult = MessageBox.Show(Text, Caption, Buttons);
                Tb_Temperature_SetTempCorrection.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the day heating temperature text on focus into the shared lastvalue, for a later
        /// rollback of that box.
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
        }
    }
}
