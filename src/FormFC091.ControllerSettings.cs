using System;
using System.Windows.Forms;
using ESG.Graphs.Implementation.Base;
using ESG.RcWare.SCADA.Runtime.Shared;

namespace Caldelio
{
	public partial class FormFC091 : System.Windows.Forms.Form
	{
		//Tb_..._Leave ma se zmaka vrednost, ko zapusti textbox

        #region SPLU PUSH
        private void Tb_ControllerSettings_SuperLongPushTime_Leave(object sender, System.EventArgs e)
        {
            // Any exception in this block lands in the catch below and gets the same message and
            // restore as an out-of-range number. That includes a parse failure and a failure
            // inside the register write.
            try
            {
                // The text is parsed once per bound with the current culture, so the decimal
                // separator follows the system setting. An empty box throws a FormatException and
                // goes to the catch.
                if (((Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text)) <= 25.5) && ((Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text)) >= 0))
                {
                    // The lock is held over the register write and the lastvalue update, so both
                    // change together.
                    System.Threading.Monitor.Enter(this);
                    // The try/finally releases the lock even when the write throws. The exception
                    // still reaches the outer catch after that.
                    try
                    {
                    // Tenths go into the high byte of register 43. For example, 25.5 * 10 = 255,
                    // and 255 << 8 = 0xFF00, which fills the 0xFF00 mask exactly.
                    UInt16 value = (UInt16)((Convert.ToInt64((Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text)) * 10)) << 8);
                    // Digits past the first decimal are rounded away before the shift, so 12.34
                    // becomes 123 and is sent as 123 << 8 = 0x7B00.
                    this.SetMaskValue(0xFF00, value, 43);
                    // lastvalue is updated only after a successful write, so a later bad entry
                    // falls back to the value last written.
                    lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
                    }
                    finally
                    {
                    System.Threading.Monitor.Exit(this);
                    }
                }
                else
                {
                    // No write has happened on this path, so only the text box is reset.
                    DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Only number (0 -> 25,5)", "Super long push time", MessageBoxButtons.OK);
                    // Both rejected input and unparsable input restore the text that was saved
                    // when the field was entered.
                    Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
                }

            }
            catch (Exception)
            {
                // Text that is not a number, such as letters or an empty box, ends here, and so
                // does any failure inside the locked write.
                DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Only number (0 -> 25,5)", "Super long push time", MessageBoxButtons.OK);
                Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
            }
        }
        #endregion

        #region PBand
        /// <summary>
        /// Saves the text on entry so that a rejected edit can restore it.
        /// </summary>
        private void Tb_ControllerSettings_PBand_Enter(object sender, System.EventArgs e)
        {
            // lastvalue is a single field for every box, so each Enter overwrites the restore
            // point saved by the box that had focus before.
            lastvalue = Tb_ControllerSettings_PBand.Text;      
        }

        /// <summary>
        /// Only the Return key commits the value. Other keys fall through without parsing, so
        /// partial typing raises no message.
        /// </summary>
        private void Tb_ControllerSettings_PBand_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Parsing happens only inside the Return check, so an unparsable entry raises the
            // message only when Enter is pressed or the box is left.
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)		// Ce je pritisnjen ENTER
                {
                    // The upper bound comes from the register width. 6553.5 * 10 = 65535, the
                    // largest value that fits the 0xFFFF mask.
                    if (((Convert.ToDouble(Tb_ControllerSettings_PBand.Text)) <= 6553.5) && ((Convert.ToDouble(Tb_ControllerSettings_PBand.Text)) >= 0))
                    {
                        // The lock is taken only after both bounds pass, so rejected input never
                        // enters it.
                        System.Threading.Monitor.Enter(this);
                        // Convert.ToInt64 rounds a midpoint to the even number. For example, 12.35
                        // * 10 lands near 123.5 and may become 124 or 123, depending on how the
                        // double rounding falls.
                        Int64 value = Convert.ToInt64((Convert.ToDouble(Tb_ControllerSettings_PBand.Text)) * 10);
                        // The full 16-bit mask gives register 26 the whole scaled value. 6553.5
                        // passes the check and is sent as 65535.
                        this.SetMaskValue(0xFFFF, value, 26);
                        // Storing the accepted text makes it the fallback for the next rejected
                        // entry in this box while focus stays here.
                        lastvalue = Tb_ControllerSettings_PBand.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // A negative number and any number above 6553.5 both end here, and nothing
                        // is written to register 26.
                        DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Only number (0 -> 6553,5)", "P band" , MessageBoxButtons.OK);
                        Tb_ControllerSettings_PBand.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // The catch uses the same message as the range failure, so the user cannot tell
                // bad text from an out-of-range number.
                DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Only number (0 -> 6553,5)", "P band", MessageBoxButtons.OK);
                Tb_ControllerSettings_PBand.Text = lastvalue;
            }

        }

        /// <summary>
        /// Leave repeats the KeyDown check and write. A value committed with Enter is written again
        /// when focus moves away.
        /// </summary>
        private void Tb_ControllerSettings_PBand_Leave(object sender, System.EventArgs e)
        {
            // After KeyDown rejects an entry, the box already holds lastvalue. Leaving then writes
            // that restored text to register 26 again if it is in range.
            try
            {
                // A parsed NaN fails both comparisons, so it is rejected like an out-of-range
                // number.
                if (((Convert.ToDouble(Tb_ControllerSettings_PBand.Text)) <= 6553.5) && ((Convert.ToDouble(Tb_ControllerSettings_PBand.Text)) >= 0))
                {
                    System.Threading.Monitor.Enter(this);
                    // This scales the same way as KeyDown. For example, 100.25 * 10 = 1002.5,
                    // which rounds to the even number 1002.
                    Int64 value = Convert.ToInt64((Convert.ToDouble(Tb_ControllerSettings_PBand.Text)) * 10);
                    this.SetMaskValue(0xFFFF, value, 26);
                    lastvalue = Tb_ControllerSettings_PBand.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Only number (0 -> 6553,5)", "P band", MessageBoxButtons.OK);
                    // The restored text is not checked again here. It is written only if it passes
                    // on a later commit.
                    Tb_ControllerSettings_PBand.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Only number (0 -> 6553,5)", "P band", MessageBoxButtons.OK);
                Tb_ControllerSettings_PBand.Text = lastvalue;
            }
        }
        #endregion

        #region IConst
        private void Tb_ControllerSettings_Iconst_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_Iconst.Text;
        }

        /// <summary>
        /// Commits register 27 on Return. Every other key returns without parsing.
        /// </summary>
        private void Tb_ControllerSettings_Iconst_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)		// Ce je pritisnjen ENTER
                {
                    // The register holds whole units with no scaling.
                    if (((Convert.ToDouble(Tb_ControllerSettings_Iconst.Text))<= 65535) && ((Convert.ToDouble(Tb_ControllerSettings_Iconst.Text)) >= 0))
                    {
                        System.Threading.Monitor.Enter(this);
                        // A fraction is rounded, not rejected. For example, 12.5 becomes 12 and
                        // 13.5 becomes 14, because of round-half-to-even.
                        Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text));
                        // Register 27 takes the whole integer under the full mask. 65535 is the
                        // highest value the check lets through.
                        this.SetMaskValue(0xFFFF, value, 27);
                        // lastvalue keeps the typed text, so 12.7 stays in the box even though 13
                        // was written.
                        lastvalue = Tb_ControllerSettings_Iconst.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // A value such as 70000 or -1 is rejected here without any write.
                        DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Only number (0 -> 65535)", "I const", MessageBoxButtons.OK);
                        Tb_ControllerSettings_Iconst.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Only number (0 -> 65535)", "I const", MessageBoxButtons.OK);
                Tb_ControllerSettings_Iconst.Text = lastvalue;
            }

        }

        /// <summary>
        /// Leave writes register 27 whenever focus moves out, so a value committed with Enter is
        /// sent a second time.
        /// </summary>
        private void Tb_ControllerSettings_Iconst_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (((Convert.ToDouble(Tb_ControllerSettings_Iconst.Text))<= 65535) && ((Convert.ToDouble(Tb_ControllerSettings_Iconst.Text)) >= 0))
                {
                    System.Threading.Monitor.Enter(this);
                    // A fraction is rounded to the nearest whole number. For example, 12.7 is
                    // written as 13.
                    Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text));
                    this.SetMaskValue(0xFFFF, value, 27);
                    lastvalue = Tb_ControllerSettings_Iconst.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Only number (0 -> 65535)", "I const", MessageBoxButtons.OK);
                    // The restore uses the text saved on Enter or after the last accepted write in
                    // this box.
                    Tb_ControllerSettings_Iconst.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Only number (0 -> 65535)", "I const", MessageBoxButtons.OK);
                Tb_ControllerSettings_Iconst.Text = lastvalue;
            }
        }
        #endregion

        #region TimeSchedStep
        /// <summary>
        /// Saves the restore point for the schedule step box, which shares register 38 with
        /// TemperatureStep.
        /// </summary>
        private void Tb_ControllerSettings_TimeSchedStep_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
        }

        /// <summary>
        /// Return writes only the high byte of register 38.
        /// </summary>
        private void Tb_ControllerSettings_TimeSchedStep_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)		// Ce je pritisnjen ENTER
                {
                    // This field is whole steps of 0 to 255 stored in the high byte of register
                    // 38. The low byte of the same register holds TemperatureStep.
                    if (((Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text)) <= 255) && ((Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text)) >= 0))
                    {
                        System.Threading.Monitor.Enter(this);
                        // Shifting left by 8 places the step in the high byte. For example, 10 <<
                        // 8 = 0x0A00 under the 0xFF00 mask.
                        UInt16 value = (UInt16)((Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text))) << 8);
                        // The mask 0xFF00 limits the write to the high byte, which leaves the
                        // TemperatureStep byte in register 38 as it is.
                        this.SetMaskValue(0xFF00, value, 38);
                        // lastvalue keeps the typed text, for example 10.4, not the 10 that was
                        // written.
                        lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // A value of 256 or -1 lands here, and neither byte of register 38 is
                        // touched.
                        DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Time sched. step", MessageBoxButtons.OK);
                        Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Time sched. step", MessageBoxButtons.OK);
                Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave uses the same check, shift and mask as KeyDown.
        /// </summary>
        private void Tb_ControllerSettings_TimeSchedStep_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (((Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text)) <= 255) && ((Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text)) >= 0))
                {
                    System.Threading.Monitor.Enter(this);
                    // The value is rounded before the shift. For example, 254.6 becomes 255, and
                    // 255 << 8 = 0xFF00 still fits the UInt16 cast.
                    UInt16 value = (UInt16)((Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text))) << 8);
                    // Under mask 0xFF00, the TemperatureStep byte in the low half of register 38
                    // is left as it is.
                    this.SetMaskValue(0xFF00, value, 38);
                    lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Time sched. step", MessageBoxButtons.OK);
                    // Rejected input leaves register 38 untouched and only resets the box.
                    Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Time sched. step", MessageBoxButtons.OK);
                Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
            }
        }
        #endregion

        #region Editreturntime
        /// <summary>
        /// Saves the restore point for the edit return time box, which writes the high byte of
        /// register 41.
        /// </summary>
        private void Tb_ControllerSettings_EditReturnTime_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
        }

        /// <summary>
        /// Return commits to register 41 through the same XOR range check that Leave uses.
        /// </summary>
        private void Tb_ControllerSettings_EditReturnTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)		// Ce je pritisnjen ENTER
                {
                    // The XOR is true only when the first test is true and the second is false.
                    // The accepted range is therefore above 0 up to 255. Zero and negative values
                    // fail here.
                    if (((Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text)) <= 255) ^ ((Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text)) <= 0))
                    {
                        System.Threading.Monitor.Enter(this);
                        // A fraction just above zero passes the check but rounds down. For
                        // example, 0.3 becomes 0, so 0 reaches the register even though a typed 0
                        // is rejected.
                        UInt16 value = (UInt16)((Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text))) << 8);
                        // Mask 0xFF00 leaves the low byte of register 41 as it is.
                        this.SetMaskValue(0xFF00, value, 41);
                        lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // Zero, negative numbers and anything above 255 reach this branch. A typed
                        // 0 is rejected here even though the message lists 0 as a limit.
                        DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Edit return time", MessageBoxButtons.OK);
                        Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Unparsable text gets the same message and restore as an out-of-range number.
                DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Edit return time", MessageBoxButtons.OK);
                Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
            }

        }

        /// <summary>
        /// Leave commits register 41 whenever focus moves out, so an Enter-committed value is sent
        /// again.
        /// </summary>
        private void Tb_ControllerSettings_EditReturnTime_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // This uses the same XOR range as KeyDown: above 0 up to 255.
                if (((Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text)) <= 255) ^ ((Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text)) <= 0))
                {
                    System.Threading.Monitor.Enter(this);
                    // The value goes into the high byte of register 41. For example, 30 << 8 =
                    // 0x1E00.
                    UInt16 value = (UInt16)((Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text))) << 8);
                    // This is the same masked write to the high byte of register 41 that KeyDown
                    // makes.
                    this.SetMaskValue(0xFF00, value, 41);
                    lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Edit return time", MessageBoxButtons.OK);
                    // Nothing is written. The box gets back the text saved on Enter or after the
                    // last accepted write.
                    Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Edit return time", MessageBoxButtons.OK);
                Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
            }
        }
        #endregion

        #region TemperatureStep
        /// <summary>
        /// Saves the restore point for the temperature step box, which writes the low byte of
        /// register 38.
        /// </summary>
        private void Tb_ControllerSettings_TemperatureStep_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
        }

        /// <summary>
        /// Return commits hundredths into the low byte of register 38.
        /// </summary>
        private void Tb_ControllerSettings_TemperatureStep_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)		// Ce je pritisnjen ENTER
                {
                    // Hundredths go into one byte. 2.55 * 100 = 255 is the largest value allowed.
                    if (((Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text)) <= 2.55) && ((Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text)) >= 0))
                    {
                        // The lock is entered only for input that already passed both bounds.
                        System.Threading.Monitor.Enter(this);
                        // For example, 1.25 * 100 = 125 = 0x7D. This value is written under mask
                        // 0xFF, the low byte of register 38, and shares the register with
                        // TimeSchedStep.
                        UInt16 value = (UInt16)(Convert.ToInt64(((Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text)) * 100)));
                        // The 0xFF mask leaves the high byte of register 38, the schedule step, as
                        // it is.
                        this.SetMaskValue(0xFF, value, 38);
                        // The accepted text, not the scaled byte, becomes the restore point.
                        lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // A value such as 3 or -0.01 ends here without a write, so both bytes of
                        // register 38 keep their values.
                        DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", MessageBoxButtons.OK);
                        Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", MessageBoxButtons.OK);
                Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave repeats the KeyDown check and write, so the low byte of register 38 is written on
        /// every exit with valid text.
        /// </summary>
        private void Tb_ControllerSettings_TemperatureStep_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (((Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text)) <= 2.55) && ((Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text)) >= 0))
                {
                    System.Threading.Monitor.Enter(this);
                    // Rounding, not truncation, matters here. A product that lands a hair below a
                    // whole number, as decimal hundredths can in double arithmetic, still becomes
                    // that whole number.
                    UInt16 value = (UInt16)(Convert.ToInt64((Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text)) * 100));
                    // After the check the value never exceeds 255, so it fits the 0xFF mask.
                    this.SetMaskValue(0xFF, value, 38);
                    lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", MessageBoxButtons.OK);
                    Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", MessageBoxButtons.OK);
                Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
            }
        }
        #endregion

        #region TempSensorCorr
        /// <summary>
        /// Saves the restore point for the sensor correction box, which writes register 36.
        /// </summary>
        private void Tb_ControllerSettings_TempSensorCorr_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
        }

        /// <summary>
        /// Return commits signed hundredths to register 36.
        /// </summary>
        private void Tb_ControllerSettings_TempSensorCorr_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {

                if (e.KeyCode == System.Windows.Forms.Keys.Return)		// Ce je pritisnjen ENTER
                {
                    // The XOR accepts values greater than -200 and up to 199.99. A value such as
                    // -199.995 is accepted, even though the message gives -199,99 as the limit.
                    if (((Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text)) <= 199.99) ^ ((Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text)) <= -200))
                    {
                        System.Threading.Monitor.Enter(this);
                        // A signed value in hundredths. For example, -1.5 becomes -150, and 199.99
                        // becomes 19999. A negative number is passed to the register write as a
                        // negative Int64.
                        Int64 value = Convert.ToInt64((Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text)) * 100);
                        // This is the full 16-bit register 36.
                        this.SetMaskValue(0xFFFF, value, 36);
                        // lastvalue keeps the typed text, so -1.5 stays in the box while -150 was
                        // sent.
                        lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // A value of 200 or -200 fails the check and causes no write.
                        DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave repeats the write to register 36 whenever focus moves out with valid text.
        /// </summary>
        private void Tb_ControllerSettings_TempSensorCorr_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // This uses the same range as KeyDown: above -200 and up to 199.99.
                if (((Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text)) <= 199.99) ^ ((Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text)) <= -200))
                {
                    System.Threading.Monitor.Enter(this);
                    // Corrections finer than 0.01 are lost. For example, 1.234 * 100 lands near
                    // 123.4 and is sent as 123.
                    Int64 value = Convert.ToInt64((Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text)) * 100);
                    // This is the same full-width signed write as KeyDown.
                    this.SetMaskValue(0xFFFF, value, 36);
                    lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    // The box returns to the text saved on Enter or after the last accepted write.
                    Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
            }
        }
        #endregion

        #region TempCorrection
        /// <summary>
        /// Saves the restore point for the temperature correction box, which writes register 11.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_SetTempCorrection.Text;
        }

        /// <summary>
        /// Return commits signed hundredths to register 11.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {

                if (e.KeyCode == System.Windows.Forms.Keys.Return)		// Ce je pritisnjen ENTER
                {
                    // The first test is <= 20 and the second is strict < -20, so both ends are
                    // included. The accepted range is -20 to 20, inclusive.
                    if (((Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text)) <= 20) ^ ((Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text)) < -20))
                    {
                        System.Threading.Monitor.Enter(this);
                        // For example, -20 * 100 = -2000 and 20 * 100 = 2000. The result is
                        // written to register 11 in hundredths.
                        Int64 value = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text)) * 100);
                        // This is a full-width write to register 11. The negative end of the
                        // range, -2000, is passed as a negative Int64.
                        this.SetMaskValue(0xFFFF, value, 11);
                        lastvalue = Tb_Temperature_SetTempCorrection.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // Values such as 20.01 and -20.01 are rejected here. The catch below shows
                        // the same title for unparsable text.
                        DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Only number ( -20.00  -> 20.00 )", "Value out of range", MessageBoxButtons.OK);
                        Tb_Temperature_SetTempCorrection.Text = lastvalue;
                    }
                }

            }
            catch (Exception)
            {
                DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Only number ( -20.00  -> 20.00 )", "Value out of range", MessageBoxButtons.OK);
                Tb_Temperature_SetTempCorrection.Text = lastvalue;
            }


        }

        /// <summary>
        /// Leave writes register 11 again whenever focus moves out with valid text.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // This uses the same inclusive range as KeyDown: -20 to 20.
                if (((Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text)) <= 20) ^ ((Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text)) < -20))
                {
                    System.Threading.Monitor.Enter(this);
                    // For example, 1.5 * 100 = 150 is sent to register 11.
                    Int64 value = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text)) * 100);
                    this.SetMaskValue(0xFFFF, value, 11);
                    lastvalue = Tb_Temperature_SetTempCorrection.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    // No write happens. Only the box is reset to lastvalue.
                    DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Only number ( -20.00  -> 20.00 )", "Value out of range", MessageBoxButtons.OK);
                    Tb_Temperature_SetTempCorrection.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Only number ( -20.00  -> 20.00 )", "Value out of range", MessageBoxButtons.OK);
                Tb_Temperature_SetTempCorrection.Text = lastvalue;
            }
        }
        #endregion

        #region DayHeatingTemp
        /// <summary>
        /// Saves the restore point for the day setpoint box, which writes register 14.
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
        }

        /// <summary>
        /// Return commits signed hundredths to register 14.
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)		// Ce je pritisnjen ENTER
                {
                    // This uses the same XOR range as the sensor correction: above -200 and up to
                    // 199.99.
                    if (((Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text)) <= 199.99) ^ ((Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text)) <= -200))
                    {
                        System.Threading.Monitor.Enter(this);
                        // The day setpoint is stored in hundredths in register 14. For example,
                        // 21.5 becomes 2150.
                        Int64 value = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text)) * 100);
                        // Register 14 takes the whole word. A negative setpoint such as -5 is sent
                        // as -500.
                        this.SetMaskValue(0xFFFF, value, 14);
                        // The accepted text becomes the fallback for the next rejected entry while
                        // focus stays in this box.
                        lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // A value of 200 or less than or equal to -200 is rejected here without a
                        // write.
                        DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave repeats the write to register 14 whenever focus moves out with valid text.
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // This uses the same range as KeyDown: above -200 and up to 199.99.
                if (((Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text)) <= 199.99) ^ ((Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text)) <= -200))
                {
                    System.Threading.Monitor.Enter(this);
                    // This scales the same way as KeyDown. For example, 21.25 * 100 = 2125.
                    Int64 value = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text)) * 100);
                    this.SetMaskValue(0xFFFF, value, 14);
                    lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
            }
        }
        #endregion

        #region NigthHeatingTemp

        /// <summary>
        /// Saves the restore point for the night setpoint box, which writes register 15.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
        }

        /// <summary>
        /// Return commits signed hundredths to register 15.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)		// Ce je pritisnjen ENTER
                {
                    // This uses the same XOR range as the day setpoint: above -200 and up to
                    // 199.99.
                    if (((Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text)) <= 199.99) ^ ((Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text)) <= -200))
                    {
                        System.Threading.Monitor.Enter(this);
                        // The night setpoint is stored in hundredths in register 15. For example,
                        // 18 becomes 1800.
                        Int64 value = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text)) * 100);
                        // This is a full-width write to register 15, separate from the day
                        // setpoint in register 14.
                        this.SetMaskValue(0xFFFF, value, 15);
                        lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // Out-of-range input leaves register 15 untouched and only resets the box.
                        DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
                    }

                }
            }
            catch (Exception)
            {
                DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave repeats the write to register 15 whenever focus moves out with valid text.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // This uses the same range as KeyDown: above -200 and up to 199.99.
                if (((Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text)) <= 199.99) ^ ((Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text)) <= -200))
                {
                    System.Threading.Monitor.Enter(this);
                    // For example, 17.5 * 100 = 1750 is sent to register 15.
                    Int64 value = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text)) * 100);
                    this.SetMaskValue(0xFFFF, value, 15);
                    lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                // Unparsable text, such as an empty box, restores lastvalue here with the same
                // message as a range failure.
                DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
            }
        }

        #endregion
    }
}
