/*
 * Checks the controller settings typed into this form's text boxes and writes the accepted values.
 * Each field follows one pattern. Its Enter handler stores the current text in the shared
 * lastvalue field. Its KeyDown handler acts only on the Enter key, and its Leave handler acts
 * whenever focus leaves. Acting means parsing the text, checking a range, scaling to an integer,
 * shifting it into the high byte where needed, and passing it with a bit mask and a number to
 * SetMaskValue while holding the form's Monitor lock. A rejected or unparsable entry shows a
 * message box and puts lastvalue back into the box.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

namespace Caldelio
{
	/// <summary>
	/// Summary description for Form_id_050A_fw_0102.
	/// </summary>
	public partial class Form_id_050A_fw_0102 : System.Windows.Forms.Form
	{
        /// <summary>
        /// Runs when focus leaves the long push time box and has no key test, so an entry is
        /// checked and written as soon as the user moves on. The text is kept in tenths. For
        /// example, 12,5 is read as 12.5, multiplied by 10 to 125 and passed under mask 0xFF with
        /// the number 43. The super long push time handlers use the same 43 with mask 0xFF00.
        /// </summary>
        private void Tb_ControllerSettings_LongPushTime_Leave(object sender, System.EventArgs e)
        {
            // Any exception from parsing, from converting or from the write itself lands in the
            // catch below, which handles it like an out-of-range entry.
            try
            {
                // The accepted range is 0 to 25.5. A comma or a period is accepted as the decimal
                // separator; text that does not parse throws and the catch below restores the old
                // text.
                if ((Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) <= 25.5) & (Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) >= 0))
                {
                    // Takes the lock on the form object so the scale-and-write step runs under the
                    // same lock as any other code that locks this form.
                    Monitor.Enter(this);
                    // Convert.ToUInt16 of a double rounds to the nearest integer, with ties to
                    // even, so digits past the first decimal are rounded away. For example, 1.26
                    // gives about 12.6 and is written as 13. The upper limit 25.5 gives 255, which
                    // still fits the 0xFF mask.
                    ushort value = Convert.ToUInt16((Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) * 10));
                    // Mask 0xFF with number 43 covers only the low byte, and the super long push
                    // time handlers fill the high byte of 43 with 0xFF00.
                    SetMaskValue(0xFF, value, 43);
                    // lastvalue moves to the new text only after the write returns, so a later
                    // rejected entry reverts to this accepted value.
                    lastvalue = Tb_ControllerSettings_LongPushTime.Text;
                    // Releases the lock taken above so the next handler can take it.
                    Monitor.Exit(this);
                }
                else
                {
                    // Reached for numbers that parse but lie outside 0 to 25.5, such as 30 or -1.
                    string message = "Only number (0 -> 25,5)";
                    string caption = "Long push time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    MessageBox.Show(message, caption, buttons);

                    // Puts back the text held in lastvalue, so the box does not keep a rejected
                    // entry on screen.
                    Tb_ControllerSettings_LongPushTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                // Reached for text that does not parse, such as an empty box or letters, and also
                // for any exception thrown while converting or writing.
                string message = "Only number (0 -> 25,5)";
                string caption = "Long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBox.Show(message, caption, buttons);

                // Same restore as the range-error branch, so both failure kinds leave the box
                // showing the same text.
                Tb_ControllerSettings_LongPushTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Captures the text as focus arrives so the KeyDown and Leave handlers can revert to it.
        /// lastvalue is one field shared by every box, so it holds the text of whichever box was
        /// entered or accepted most recently.
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_Enter(object sender, System.EventArgs e)
        {
            // Must run before any edit in this box, or a rejected entry would revert to another
            // box's text.
            lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
        }

        /// <summary>
        /// Only the Enter key triggers validation, and other keys pass through with nothing parsed.
        /// A value confirmed with Enter is checked and written a second time by the Leave handler
        /// when focus later moves away.
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // Filtering on the key code keeps ordinary typing from raising parse errors on
                // half-typed text such as "2,".
                if (e.KeyCode == Keys.Enter)
                {
                    // The & operator does not short-circuit, so both parses always run, and if the
                    // text is unparsable the first one throws straight into the catch.
                    if ((Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) <= 25.5) & (Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) >= 0))
                    {
                        // Same locking as in the long push time handler.
                        Monitor.Enter(this);
                        // Rounds to tenths and moves the result into the high byte. For example,
                        // 2,5 becomes 25, and 25 shifted left by 8 is 6400 (0x1900). The limit
                        // 25.5 gives 255 << 8 = 65280 (0xFF00), which still fits the ushort cast.
                        ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) * 10) << 8);
                        // Mask 0xFF00 on number 43 does not overlap the 0xFF mask the long push
                        // time handler uses on the same number.
                        SetMaskValue(0xFF00, value, 43);
                        // Records the accepted text so a later rejection restores this value.
                        lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 25,5)";
                        string caption = "Super long push time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        MessageBox.Show(message, caption, buttons);

                        // Reverts to the text captured on Enter or the last accepted value.
                        Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 25,5)";
                string caption = "Super long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBox.Show(message, caption, buttons);

                // Reached when parsing fails after Enter was pressed; other keys never get this
                // far because nothing is parsed for them.
                Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Same check, scaling and write as the KeyDown handler, run every time focus leaves the
        /// box, with no key test.
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) <= 25.5) & (Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) >= 0))
                {
                    Monitor.Enter(this);
                    // Same high-byte encoding as on Enter. For example, 0,1 gives 1 << 8 = 256.
                    ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) * 10) << 8);
                    // Passes the same mask 0xFF00 and number 43 as the KeyDown path, so both paths
                    // write the same bits.
                    SetMaskValue(0xFF00, value, 43);
                    lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 25,5)";
                    string caption = "Super long push time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    MessageBox.Show(message, caption, buttons);

                    // A rejected entry is reverted here, so the box never keeps an out-of-range
                    // value after focus moves on.
                    Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 25,5)";
                string caption = "Super long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBox.Show(message, caption, buttons);

                Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Captures the P band text for the revert paths below.
        /// </summary>
        private void Tb_ControllerSettings_PBand_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_PBand.Text;
        }

        /// <summary>
        /// P band is kept in tenths as a full 16-bit value. The upper limit 6553,5 times 10 is
        /// 65535, the largest number Convert.ToUInt16 accepts, which is why the range check stops
        /// there.
        /// </summary>
        private void Tb_ControllerSettings_PBand_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Comma or period works as the decimal separator because the comma is replaced
                    // before parsing with the invariant culture.
                    if ((Convert.ToDouble(Tb_ControllerSettings_PBand.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) <= 6553.5) & (Convert.ToDouble(Tb_ControllerSettings_PBand.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) >= 0))
                    {
                        Monitor.Enter(this);
                        // The ushort result is widened to UInt32 on assignment and is not shifted,
                        // since mask 0xFFFF and number 26 cover the whole value. For example, 12,3
                        // becomes 123.
                        UInt32 value = Convert.ToUInt16(Convert.ToDouble(Tb_ControllerSettings_PBand.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) * 10);
                        SetMaskValue(0xFFFF, value, 26);
                        lastvalue = Tb_ControllerSettings_PBand.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 6553,5)";
                        string caption = "P band";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        MessageBox.Show(message, caption, buttons);

                        // Out-of-range numbers such as 7000 or -0,1 are reverted to the captured
                        // text.
                        Tb_ControllerSettings_PBand.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Parse or write failures end here and restore the captured text.
                string message = "Only number (0 -> 65535)";
                string caption = "P band";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBox.Show(message, caption, buttons);

                Tb_ControllerSettings_PBand.Text = lastvalue;
            }
        }

        /// <summary>
        /// Loss of focus runs the same check and write as the Enter key path.
        /// </summary>
        private void Tb_ControllerSettings_PBand_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_ControllerSettings_PBand.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) <= 6553.5) & (Convert.ToDouble(Tb_ControllerSettings_PBand.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) >= 0))
                {
                    Monitor.Enter(this);
                    UInt32 value = Convert.ToUInt16(Convert.ToDouble(Tb_ControllerSettings_PBand.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) * 10);
                    // Same mask 0xFFFF and number 26 as the KeyDown path.
                    SetMaskValue(0xFFFF, value, 26);
                    lastvalue = Tb_ControllerSettings_PBand.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 6553,5)";
                    string caption = "P band";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    MessageBox.Show(message, caption, buttons);

                    // Restores the captured text for out-of-range numbers.
                    Tb_ControllerSettings_PBand.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 65535)";
                string caption = "P band";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBox.Show(message, caption, buttons);

                Tb_ControllerSettings_PBand.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_Iconst_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_Iconst.Text;
        }

        private void Tb_ControllerSettings_Iconst_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Accepts 0 to 65535, the full unsigned 16-bit range.
                    if ((Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535) & (Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) >= 0))
                    {
                        Monitor.Enter(this);
                        // Rounds to a whole number, with ties to even. For example, 10.5, where
                        // the culture accepts it, gives 10. The result is written whole under mask
                        // 0xFFFF with number 27.
                        UInt32 value = Convert.ToUInt16(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text));
                        SetMaskValue(0xFFFF, value, 27);
                        lastvalue = Tb_ControllerSettings_Iconst.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 65535)";
                        string caption = "I const";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        MessageBox.Show(message, caption, buttons);

                        // Reverts out-of-range numbers such as 70000 or -1.
                        Tb_ControllerSettings_Iconst.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 65535)";
                string caption = "I const";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBox.Show(message, caption, buttons);

                Tb_ControllerSettings_Iconst.Text = lastvalue;
            }
        }

        /// <summary>
        /// Same culture-dependent parsing and 0 to 65535 check as the KeyDown handler, run whenever
        /// focus leaves.
        /// </summary>
        private void Tb_ControllerSettings_Iconst_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535) & (Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) >= 0))
                {
                    Monitor.Enter(this);
                    UInt32 value = Convert.ToUInt16(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text));
                    // Same mask and number as the Enter key path.
                    SetMaskValue(0xFFFF, value, 27);
                    lastvalue = Tb_ControllerSettings_Iconst.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 65535)";
                    string caption = "I const";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    MessageBox.Show(message, caption, buttons);

                    Tb_ControllerSettings_Iconst.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 65535)";
                string caption = "I const";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBox.Show(message, caption, buttons);

                // Unparsable text, including an empty box, reverts to the captured value.
                Tb_ControllerSettings_Iconst.Text = lastvalue;
            }
        }

        /// <summary>
        /// Captures the time schedule step text for the revert paths below.
        /// </summary>
        private void Tb_ControllerSettings_TimeSchedStep_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
        }

        /// <summary>
        /// Whole numbers from 0 to 255, parsed with the current culture, are rounded by the inner
        /// Convert.ToUInt16 and then shifted into the high byte. For example, 10 becomes 10
        /// &lt;&lt; 8 = 2560 (0x0A00).
        /// </summary>
        private void Tb_ControllerSettings_TimeSchedStep_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if ((Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255) & (Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0))
                    {
                        Monitor.Enter(this);
                        // The shift yields an int, and the outer Convert.ToUInt16 narrows it. This
                        // cannot overflow because the largest case is 255 << 8 = 65280.
                        ushort value = Convert.ToUInt16(Convert.ToUInt16(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
                        // Mask 0xFF00 on number 38 leaves the low byte of 38 to the temperature
                        // step handlers, which use mask 0xFF.
                        SetMaskValue(0xFF00, value, 38);
                        lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 255)";
                        string caption = "Time sched. step";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        MessageBox.Show(message, caption, buttons);

                        // Reverts out-of-range numbers such as 256.
                        Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 255)";
                string caption = "Time sched. step";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBox.Show(message, caption, buttons);

                Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_TimeSchedStep_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // Same 0 to 255 check as the KeyDown handler, run on every loss of focus.
                if ((Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255) & (Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0))
                {
                    Monitor.Enter(this);
                    ushort value = Convert.ToUInt16(Convert.ToUInt16(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
                    // Same high-byte mask on number 38 as the Enter key path.
                    SetMaskValue(0xFF00, value, 38);
                    lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 255)";
                    string caption = "Time sched. step";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    MessageBox.Show(message, caption, buttons);

                    Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 255)";
                string caption = "Time sched. step";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBox.Show(message, caption, buttons);

                Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
            }
        }

        /// <summary>
        /// Captures the edit return time text for the revert paths below.
        /// </summary>
        private void Tb_ControllerSettings_EditReturnTime_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
        }

        /// <summary>
        /// Acts on Enter only, then applies the exclusive-or range test below.
        /// </summary>
        private void Tb_ControllerSettings_EditReturnTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // The exclusive-or (v <= 255) ^ (v <= 0) is true only when v is above 0 and at
                    // most 255. For 0 or below both sides are true, and for values over 255 both
                    // are false. Either way the entry is rejected and reverted.
                    if ((Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255) ^ (Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 0))
                    {
                        Monitor.Enter(this);
                        // Accepted values are rounded to a whole number and shifted into the high
                        // byte. For example, 30 becomes 7680 (0x1E00).
                        ushort value = Convert.ToUInt16(Convert.ToUInt16(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text)) << 8);
                        // Written under mask 0xFF00 with number 41, so only the upper byte of 41
                        // is passed.
                        SetMaskValue(0xFF00, value, 41);
                        lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 255)";
                        string caption = "Edit return time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        MessageBox.Show(message, caption, buttons);

                        // Reached for 0, negatives and values above 255, all of which revert to
                        // the captured text.
                        Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 255)";
                string caption = "Edit return time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBox.Show(message, caption, buttons);

                Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Same exclusive-or test on loss of focus, so a typed 0 is rejected here as well.
        /// </summary>
        private void Tb_ControllerSettings_EditReturnTime_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255) ^ (Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 0))
                {
                    Monitor.Enter(this);
                    ushort value = Convert.ToUInt16(Convert.ToUInt16(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text)) << 8);
                    // Same mask and number as the Enter key path.
                    SetMaskValue(0xFF00, value, 41);
                    lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 255)";
                    string caption = "Edit return time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    MessageBox.Show(message, caption, buttons);

                    Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 255)";
                string caption = "Edit return time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBox.Show(message, caption, buttons);

                // Unparsable text reverts to the captured value.
                Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Captures the temperature step text for the revert paths below.
        /// </summary>
        private void Tb_ControllerSettings_TemperatureStep_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
        }

        /// <summary>
        /// Temperature step is kept in hundredths in the low byte. For example, 1,25 becomes 125,
        /// and the upper limit 2,55 becomes 255.
        /// </summary>
        private void Tb_ControllerSettings_TemperatureStep_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if ((Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) <= 2.55) & (Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) >= 0))
                    {
                        Monitor.Enter(this);
                        // Rounding to nearest in Convert.ToUInt16 matters here, because products
                        // such as 2.55 * 100 can land a tiny fraction away from the whole number
                        // in floating point.
                        UInt32 value = Convert.ToUInt16(Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) * 100);
                        // Mask 0xFF with number 38 shares that number with the time schedule step,
                        // which writes the high byte.
                        SetMaskValue(0xFF, value, 38);
                        lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 2,55)";
                        string caption = "Only number (0 -> 2,55)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        MessageBox.Show(message, caption, buttons);

                        // Out-of-range numbers such as 3 or -0,01 revert to the captured text.
                        Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBox.Show(message, caption, buttons);

                Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
            }
        }

        /// <summary>
        /// Same hundredths scaling and low-byte write, run whenever focus leaves.
        /// </summary>
        private void Tb_ControllerSettings_TemperatureStep_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) <= 2.55) & (Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) >= 0))
                {
                    Monitor.Enter(this);
                    UInt32 value = Convert.ToUInt16(Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) * 100);
                    // Same mask 0xFF and number 38 as the Enter key path.
                    SetMaskValue(0xFF, value, 38);
                    lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 2,55)";
                    string caption = "Only number (0 -> 2,55)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    MessageBox.Show(message, caption, buttons);

                    Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBox.Show(message, caption, buttons);

                Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
            }
        }

        /// <summary>
        /// Captures the sensor correction text for the revert paths below.
        /// </summary>
        private void Tb_ControllerSettings_TempSensorCorr_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
        }

        /// <summary>
        /// Sensor correction is signed and kept in hundredths.
        /// </summary>
        private void Tb_ControllerSettings_TempSensorCorr_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // The exclusive-or test accepts v in the range -200 < v <= 199.99. At -200 or
                    // below both comparisons are true, and above 199.99 both are false, so those
                    // entries are rejected.
                    if ((Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) <= 199.99) ^ (Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) <= -200))
                    {
                        Monitor.Enter(this);
                        // Convert.ToInt64 rounds to nearest, so -1,5 becomes -150. That negative
                        // long is passed as it is with mask 0xFFFF and number 36.
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) * 100);
                        SetMaskValue(0xFFFF, value, 36);
                        lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        MessageBox.Show(message, caption, buttons);

                        // Reverts entries outside the accepted band, such as 250 or -200.
                        Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBox.Show(message, caption, buttons);

                Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_TempSensorCorr_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // Same exclusive-or band check as the Enter key path, run on every loss of focus.
                if ((Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) <= 199.99) ^ (Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) <= -200))
                {
                    Monitor.Enter(this);
                    long value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) * 100);
                    // Same mask 0xFFFF and number 36 as the KeyDown handler.
                    SetMaskValue(0xFFFF, value, 36);
                    lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    MessageBox.Show(message, caption, buttons);

                    Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBox.Show(message, caption, buttons);

                Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
            }
        }

        /// <summary>
        /// Captures the slave count text for the revert paths below.
        /// </summary>
        private void Tb_ControllerSettings_NumberOfSlave_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
        }

        /// <summary>
        /// These two slave-count handlers wrap the write in try/finally, so the Monitor lock is
        /// released even when the conversion or SetMaskValue throws. The outer catch then shows the
        /// message and reverts the text.
        /// </summary>
        private void Tb_ControllerSettings_NumberOfSlave_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // This check parses as a double, so a fractional entry such as 2.5 passes it.
                    if ((Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) <= 255) & (Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) >= 0))
                    {
                        Monitor.Enter(this);
                        try
                        {
                        // The text is parsed again with Convert.ToInt16, which throws
                        // FormatException for fractional text such as 2.5, so that entry still
                        // ends in the catch and reverts. An entry of 3 becomes 3 << 8 = 768
                        // (0x0300).
                        ushort value = Convert.ToUInt16(Convert.ToInt16(Tb_ControllerSettings_NumberOfSlave.Text) << 8);
                        // Mask 0xFF00 with number 28 passes only the upper byte.
                        SetMaskValue(0xFF00, value, 28);
                        lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
                        }
                        finally
                        {
                            // Runs whether or not the block above threw, so the lock is not left
                            // held.
                            Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (0 -> 255)";
                        string caption = "Number of slave";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        MessageBox.Show(message, caption, buttons);

                        Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 255)";
                string caption = "Number of slave";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBox.Show(message, caption, buttons);

                Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_NumberOfSlave_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // Same double-based range check as the KeyDown path.
                if ((Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) <= 255) & (Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) >= 0))
                {
                    Monitor.Enter(this);
                    try
                    {
                    // Same Int16 parse and high-byte shift as on Enter, so fractional text throws
                    // here too.
                    ushort value = Convert.ToUInt16(Convert.ToInt16(Tb_ControllerSettings_NumberOfSlave.Text) << 8);
                    SetMaskValue(0xFF00, value, 28);
                    lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
                    }
                    finally
                    {
                    // Releases the lock on both normal and exceptional exit.
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (0 -> 255)";
                    string caption = "Number of slave";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    MessageBox.Show(message, caption, buttons);

                    Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 255)";
                string caption = "Number of slave";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBox.Show(message, caption, buttons);

                // Conversion or write failures revert to the captured text.
                Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
            }
        }

        /// <summary>
        /// Records the temperature correction box's text in the shared lastvalue field as focus
        /// arrives, the same first step the other Enter handlers take.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetTempCorrection.Text;
        }
    }
}
