/*
 * Validates and commits controller and temperature settings typed into the form's text boxes,
 * turning each accepted number into a scaled integer that is passed to SetMaskValue with a bit
 * mask and an index. Most fields follow the same path: an Enter handler copies the box's text into
 * the shared lastvalue field, then pressing Return or leaving the box parses the text as a double,
 * checks its range, scales it, and calls SetMaskValue while holding the form's monitor before
 * recording the text as the new lastvalue. Text that is out of range or cannot be parsed shows a
 * message box and puts lastvalue back into the box. Index 38 is written by two fields through
 * complementary byte masks, so each mask decides which half of that value a field owns.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Threading;

namespace Caldelio
{
    public partial class FormFC010_fw_0101 : Form
    {
        /// <summary>
        /// Super long push time FC010_MOD_FW_0101
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Tb_ControllerSettings_SuperLongPushTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only the Return key commits, so the half-typed text seen by every other
                // keystroke is never parsed or checked.
                if (e.KeyCode == Keys.Return)
                {
                    // The range 0 to 25.5 is what fits one byte after scaling by ten, since 25.5
                    // becomes 255. The single & evaluates both sides, so the text is parsed twice
                    // and either parse can throw into the catch.
                    if ((System.Convert.ToDouble(this.Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.5)
                            & (System.Convert.ToDouble(this.Tb_ControllerSettings_SuperLongPushTime.Text) >= 0.0))
                    {
                        // The form's own monitor is held around the masked write and the lastvalue
                        // update, so both happen inside one locked section.
                        Monitor.Enter(this);
                        // The value is stored in tenths in the high byte: 2.5 scales to 25, and 25
                        // << 8 = 6400 (0x1900). Convert.ToInt64 rounds to the nearest whole number
                        // instead of truncating, so 2.46 also gives 25.
                        ushort writevalue = (ushort)(System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_ControllerSettings_SuperLongPushTime.Text) * 10.0d) << 8);

                        // The 0xff00 mask selects the high byte, matching the << 8 shift above;
                        // index 43 identifies which setting SetMaskValue receives.
                        SetMaskValue(0xff00, writevalue, 43);
                        // nastavi novou hodnotu pro lastvalue 
                        this.lastvalue = this.Tb_ControllerSettings_SuperLongPushTime.Text;
                        // The monitor is released on the success path; the rejection branch below
                        // never takes it.
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // Rejected text is replaced by lastvalue, which holds the text last
                        // committed or seen when the box gained focus, so the box shows a value
                        // the code accepted or started from.
                        System.Windows.Forms.MessageBox.Show("Only number (0 -> 25,5)", "Super long push time", System.Windows.Forms.MessageBoxButtons.OK);
                        this.Tb_ControllerSettings_SuperLongPushTime.Text = this.lastvalue;

                    }
                }
            }
            catch (System.Exception)
            {
                // Any exception, whether from parsing or from the write, ends here and shows the
                // same range message as an out-of-range number.
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 25,5)", "Super long push time", System.Windows.Forms.MessageBoxButtons.OK);
                this.Tb_ControllerSettings_SuperLongPushTime.Text = this.lastvalue;
            }
        }
        /// <summary>
        /// Super long push time FC010_MOD_FW_0101
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Tb_ControllerSettings_SuperLongPushTime_Leave(object sender, EventArgs e)
        {
            // This handler runs every time focus leaves the box and checks no key, so a value
            // already committed with Return is parsed and written a second time when the user
            // moves on.
            try
            {
                // The bounds are the same as on the Return path: 0 to 25.5, one byte once scaled
                // by ten.
                if ((System.Convert.ToDouble(this.Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.5)
                            & (System.Convert.ToDouble(this.Tb_ControllerSettings_SuperLongPushTime.Text) >= 0.0))
                {
                    Monitor.Enter(this);
                    // The scaling matches the Return path: 12.7 becomes 127, and 127 << 8 = 32512
                    // (0x7F00).
                    UInt16 writevalue = (UInt16)(System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_ControllerSettings_SuperLongPushTime.Text) * 10.0d) << 8);
                    // The same high-byte mask and index 43 are used as on the Return path, so both
                    // routes produce the same write for the same text.
                    SetMaskValue(0xff00, writevalue, 43);
                    // Recording the committed text means a later rejected edit falls back to this
                    // value rather than to the text seen on focus.
                    this.lastvalue = this.Tb_ControllerSettings_SuperLongPushTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Only number (0 -> 25,5)", "Super long push time", System.Windows.Forms.MessageBoxButtons.OK);
                    this.Tb_ControllerSettings_SuperLongPushTime.Text = this.lastvalue;
                }
            }
            catch (System.Exception)
            {
                // A parse failure on leaving restores the previous text, so focus moves on with
                // the box holding lastvalue.
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 25,5)", "Super long push time", System.Windows.Forms.MessageBoxButtons.OK);
                this.Tb_ControllerSettings_SuperLongPushTime.Text = this.lastvalue;
            }
        }
        /// <summary>
        /// P band FC010_MOD_FW_0101
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Tb_ControllerSettings_PBand_Enter(object sender, EventArgs e)
        {
            // This is the snapshot taken when the P band box gains focus; the Return and Leave
            // handlers put it back when new text is rejected.
            this.lastvalue = this.Tb_ControllerSettings_PBand.Text;
        }
        /// <summary>
        /// P band FC010_MOD_FW_0101
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Tb_ControllerSettings_PBand_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // 6553.5 × 10 = 65535, the largest 16-bit value, so the band is stored in
                    // tenths across the whole value for index 26.
                    if ((System.Convert.ToDouble(this.Tb_ControllerSettings_PBand.Text) <= 6553.5)
                            & (System.Convert.ToDouble(this.Tb_ControllerSettings_PBand.Text) >= 0.0))
                    {

                        // The monitor covers the conversion, the write and the lastvalue update
                        // together.
                        Monitor.Enter(this);
                        // Tenths of a unit: 12.3 becomes 123. Convert.ToInt64 rounds halves to
                        // even, so 0.05 scales to 0.5 and becomes 0.
                        long writevalue = System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_ControllerSettings_PBand.Text) * 10.0d);
                        // Mask 0xffff lets the value use the full 16 bits; the long is passed to
                        // SetMaskValue without a cast.
                        SetMaskValue(0xffff, writevalue, 26);
                        // nastavi novou hodnotu pro lastvalue 
                        this.lastvalue = this.Tb_ControllerSettings_PBand.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // Out-of-range input such as 7000 or -1 is reported here and the previous
                        // text is restored.
                        System.Windows.Forms.MessageBox.Show("Only number (0 -> 6553,5)", "P band", System.Windows.Forms.MessageBoxButtons.OK);
                        this.Tb_ControllerSettings_PBand.Text = this.lastvalue;
                    }
                }
            }
            catch (System.Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 65535)", "P band", System.Windows.Forms.MessageBoxButtons.OK);
                this.Tb_ControllerSettings_PBand.Text = this.lastvalue;
            }
        }
        /// <summary>
        /// P band FC010_MOD_FW_0101
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Tb_ControllerSettings_PBand_Leave(object sender, EventArgs e)
        {
            try
            {
                // This repeats the Return path's range check on focus loss, with no key test.
                if ((System.Convert.ToDouble(this.Tb_ControllerSettings_PBand.Text) <= 6553.5)
                            & (System.Convert.ToDouble(this.Tb_ControllerSettings_PBand.Text) >= 0.0))
                {
                    Monitor.Enter(this);
                    // For example, 100 becomes 1000 tenths.
                    long writevalue = System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_ControllerSettings_PBand.Text) * 10.0d);
                    // The write goes to the same full-word mask and index 26 as the Return path.
                    SetMaskValue(0xffff, writevalue, 26);
                    this.lastvalue = this.Tb_ControllerSettings_PBand.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Only number (0 -> 6553,5)", "P band", System.Windows.Forms.MessageBoxButtons.OK);
                    this.Tb_ControllerSettings_PBand.Text = this.lastvalue;
                }
            }
            catch (System.Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 65535)", "P band", System.Windows.Forms.MessageBoxButtons.OK);
                this.Tb_ControllerSettings_PBand.Text = this.lastvalue;
            }
        }
        /// <summary>
        /// I const FC010_MOD_FW_0101
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Tb_ControllerSettings_Iconst_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_ControllerSettings_Iconst.Text;
        }
        /// <summary>
        /// I const FC010_MOD_FW_0101
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Tb_ControllerSettings_Iconst_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((System.Convert.ToDouble(this.Tb_ControllerSettings_Iconst.Text) <= 65535.0d)
                            & (System.Convert.ToDouble(this.Tb_ControllerSettings_Iconst.Text) >= 0.0d))
                    {
                        Monitor.Enter(this);
                        // Fractions round to the nearest whole number, with halves going to even:
                        // 12.6 becomes 13 and 12.5 becomes 12.
                        long writevalue = System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_ControllerSettings_Iconst.Text));
                        // The full-word mask is used with index 27.
                        SetMaskValue(0xffff, writevalue, 27);
                        // nastavi novou hodnotu pro lastvalue 
                        this.lastvalue = this.Tb_ControllerSettings_Iconst.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Only number (0 -> 65535)", "I const", System.Windows.Forms.MessageBoxButtons.OK);
                        this.Tb_ControllerSettings_Iconst.Text = this.lastvalue;
                    }
                }
            }
            catch (System.Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 65535)", "I const", System.Windows.Forms.MessageBoxButtons.OK);
                this.Tb_ControllerSettings_Iconst.Text = this.lastvalue;
            }
        }
        /// <summary>
        /// I const FC010_MOD_FW_0101
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Tb_ControllerSettings_Iconst_Leave(object sender, EventArgs e)
        {
            try
            {
                // The same 0 to 65535 check runs when focus leaves.
                if ((System.Convert.ToDouble(this.Tb_ControllerSettings_Iconst.Text) <= 65535.0d)
                        & (System.Convert.ToDouble(this.Tb_ControllerSettings_Iconst.Text) >= 0.0d))
                {
                    Monitor.Enter(this);
                    // The value is unscaled, so 300 is written as 300.
                    long writevalue = System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_ControllerSettings_Iconst.Text));
                    SetMaskValue(0xffff, writevalue, 27);
                    this.lastvalue = this.Tb_ControllerSettings_Iconst.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Only number (0 -> 65535)", "I const", System.Windows.Forms.MessageBoxButtons.OK);
                    this.Tb_ControllerSettings_Iconst.Text = this.lastvalue;
                }
            }
            catch (System.Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 65535)", "I const", System.Windows.Forms.MessageBoxButtons.OK);
                this.Tb_ControllerSettings_Iconst.Text = this.lastvalue;
            }
        }
        /// <summary>
        /// Time sched. step FC010_MOD_FW_0101
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Tb_ControllerSettings_TimeSchedStep_Enter(object sender, EventArgs e)
        {
            // This captures the time sched. step text on focus for later restore.
            this.lastvalue = this.Tb_ControllerSettings_TimeSchedStep.Text;
        }
        /// <summary>
        /// Time sched. step FC010_MOD_FW_0101
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Tb_ControllerSettings_TimeSchedStep_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Whole steps from 0 to 255 fill one byte. The lower bound is the integer
                    // literal 0, which is compared as 0.0.
                    if ((System.Convert.ToDouble(this.Tb_ControllerSettings_TimeSchedStep.Text) <= 255d)
                            & (System.Convert.ToDouble(this.Tb_ControllerSettings_TimeSchedStep.Text) >= 0))
                    {
                        Monitor.Enter(this);
                        // The value is not scaled: 10 becomes 10 << 8 = 2560 (0x0A00). A fraction
                        // such as 2.5 passes the range check and rounds to 2.
                        ushort writevalue = (ushort)(System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
                        // Index 38 is shared: this field writes its high byte through 0xff00,
                        // while the temperature step handlers write the low byte of the same index
                        // through 0xff.
                        SetMaskValue(0xff00, writevalue, 38);
                        // nastavi novou hodnotu pro lastvalue 
                        this.lastvalue = this.Tb_ControllerSettings_TimeSchedStep.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Time sched. step", System.Windows.Forms.MessageBoxButtons.OK);
                        this.Tb_ControllerSettings_TimeSchedStep.Text = this.lastvalue;
                    }
                }
            }
            catch (System.Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Time sched. step", System.Windows.Forms.MessageBoxButtons.OK);
                this.Tb_ControllerSettings_TimeSchedStep.Text = this.lastvalue;
            }
        }
        /// <summary>
        /// Time sched. step FC010_MOD_FW_0101
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Tb_ControllerSettings_TimeSchedStep_Leave(object sender, EventArgs e)
        {
            try
            {
                // The 0 to 255 bounds are checked again when focus leaves.
                if ((System.Convert.ToDouble(this.Tb_ControllerSettings_TimeSchedStep.Text) <= 255d)
                            & (System.Convert.ToDouble(this.Tb_ControllerSettings_TimeSchedStep.Text) >= 0))
                {
                    Monitor.Enter(this);
                    // The value is shifted into the high byte just as on the Return path; 255
                    // gives 0xFF00.
                    UInt16 writevalue = (UInt16)(System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
                    // This writes the high half of index 38, leaving the low half to the
                    // temperature step handlers' mask.
                    SetMaskValue(0xff00, writevalue, 38);
                    this.lastvalue = this.Tb_ControllerSettings_TimeSchedStep.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Time sched. step", System.Windows.Forms.MessageBoxButtons.OK);
                    this.Tb_ControllerSettings_TimeSchedStep.Text = this.lastvalue;
                }
            }
            catch (System.Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Time sched. step", System.Windows.Forms.MessageBoxButtons.OK);
                this.Tb_ControllerSettings_TimeSchedStep.Text = this.lastvalue;
            }
        }
        /// <summary>
        /// Edit return time FC010_MOD_FW_0101
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Tb_ControllerSettings_EditReturnTime_Enter(object sender, EventArgs e)
        {
            // This captures the edit return time text on focus for later restore.
            this.lastvalue = this.Tb_ControllerSettings_EditReturnTime.Text;
        }
        /// <summary>
        /// Edit return time FC010_MOD_FW_0101
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Tb_ControllerSettings_EditReturnTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR is true only when exactly one test holds. 100 gives true ^ false and
                    // is accepted; 0 and -3 give true ^ true, and 300 gives false ^ false, so all
                    // three are rejected. Accepted values are above 0 and at most 255.
                    if ((System.Convert.ToDouble(this.Tb_ControllerSettings_EditReturnTime.Text) <= 255d)
                            ^ (System.Convert.ToDouble(this.Tb_ControllerSettings_EditReturnTime.Text) <= 0.0d))
                    {
                        Monitor.Enter(this);
                        // The whole value goes into the high byte: 60 becomes 60 << 8 = 15360
                        // (0x3C00).
                        UInt16 writevalue = (UInt16)(System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_ControllerSettings_EditReturnTime.Text)) << 8);

                        // The high-byte mask is used with index 41.
                        SetMaskValue(0xff00, writevalue, 41);
                        // nastavi novou hodnotu pro lastvalue 
                        this.lastvalue = this.Tb_ControllerSettings_EditReturnTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Edit return time", System.Windows.Forms.MessageBoxButtons.OK);
                        this.Tb_ControllerSettings_EditReturnTime.Text = this.lastvalue;
                    }
                }
            }
            catch (System.Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Edit return time", System.Windows.Forms.MessageBoxButtons.OK);
                this.Tb_ControllerSettings_EditReturnTime.Text = this.lastvalue;
            }
        }
        /// <summary>
        /// Edit return time FC010_MOD_FW_0101
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Tb_ControllerSettings_EditReturnTime_Leave(object sender, EventArgs e)
        {
            try
            {
                // This is the same XOR test as the Return path, so only values above 0 and at most
                // 255 pass.
                if ((System.Convert.ToDouble(this.Tb_ControllerSettings_EditReturnTime.Text) <= 255d)
                            ^ (System.Convert.ToDouble(this.Tb_ControllerSettings_EditReturnTime.Text) <= 0.0d))
                {
                    Monitor.Enter(this);
                    // For example, 1 becomes 256 (0x0100).
                    UInt16 writevalue = (UInt16)(System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_ControllerSettings_EditReturnTime.Text)) << 8);
                    SetMaskValue(0xff00, writevalue, 41);
                    this.lastvalue = this.Tb_ControllerSettings_EditReturnTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Edit return time", System.Windows.Forms.MessageBoxButtons.OK);
                    this.Tb_ControllerSettings_EditReturnTime.Text = this.lastvalue;
                }
            }
            catch (System.Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Edit return time", System.Windows.Forms.MessageBoxButtons.OK);
                this.Tb_ControllerSettings_EditReturnTime.Text = this.lastvalue;
            }
        }
        /// <summary>
        /// Temperature step FC010_MOD_FW_0101
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Tb_ControllerSettings_TemperatureStep_Enter(object sender, EventArgs e)
        {
            // This captures the temperature step text on focus for later restore.
            this.lastvalue = this.Tb_ControllerSettings_TemperatureStep.Text;
        }
        /// <summary>
        /// Temperature step FC010_MOD_FW_0101
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Tb_ControllerSettings_TemperatureStep_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // 2.55 × 100 = 255, so a step in hundredths fills one byte.
                    if ((System.Convert.ToDouble(this.Tb_ControllerSettings_TemperatureStep.Text) <= 2.55)
                            & (System.Convert.ToDouble(this.Tb_ControllerSettings_TemperatureStep.Text) >= 0.0d))
                    {
                        Monitor.Enter(this);
                        // The value is scaled by 100 and not shifted, so it lands in the low byte:
                        // 0.5 becomes 50 (0x32). Rounding matters here, because 2.55 × 100 in
                        // double arithmetic can come out a hair under 255 and still converts to
                        // 255.
                        ushort writevalue = (ushort)System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_ControllerSettings_TemperatureStep.Text) * 100.0d);
                        // The low-byte mask 0xff is used on index 38, the index whose high byte
                        // the time sched. step handlers write with 0xff00.
                        SetMaskValue(0xff, writevalue, 38);
                        // nastavi novou hodnotu pro lastvalue 
                        this.lastvalue = this.Tb_ControllerSettings_TemperatureStep.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", System.Windows.Forms.MessageBoxButtons.OK);
                        this.Tb_ControllerSettings_TemperatureStep.Text = this.lastvalue;
                    }
                }
            }
            catch (System.Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", System.Windows.Forms.MessageBoxButtons.OK);
                this.Tb_ControllerSettings_TemperatureStep.Text = this.lastvalue;
            }
        }
        /// <summary>
        /// Temperature step FC010_MOD_FW_0101
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Tb_ControllerSettings_TemperatureStep_Leave(object sender, EventArgs e)
        {
            try
            {
                // The same 0 to 2.55 check runs when focus leaves.
                if ((System.Convert.ToDouble(this.Tb_ControllerSettings_TemperatureStep.Text) <= 2.55)
                            & (System.Convert.ToDouble(this.Tb_ControllerSettings_TemperatureStep.Text) >= 0.0d))
                {
                    Monitor.Enter(this);
                    // For example, 1.2 becomes 120 (0x78) in the low byte.
                    ushort writevalue = (ushort)System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_ControllerSettings_TemperatureStep.Text) * 100.0d);
                    // This writes only the low half of index 38.
                    SetMaskValue(0xff, writevalue, 38);
                    this.lastvalue = this.Tb_ControllerSettings_TemperatureStep.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", System.Windows.Forms.MessageBoxButtons.OK);
                    this.Tb_ControllerSettings_TemperatureStep.Text = this.lastvalue;
                }
            }
            catch (System.Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", System.Windows.Forms.MessageBoxButtons.OK);
                this.Tb_ControllerSettings_TemperatureStep.Text = this.lastvalue;
            }
        }
        /// <summary>
        /// Temp sensor corr FC010_MOD_FW_0101
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Tb_ControllerSettings_TempSensorCorr_Enter(object sender, EventArgs e)
        {
            // This captures the temp sensor corr text on focus for later restore.
            this.lastvalue = this.Tb_ControllerSettings_TempSensorCorr.Text;
        }
        /// <summary>
        /// Temp sensor corr FC010_MOD_FW_0101
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Tb_ControllerSettings_TempSensorCorr_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // This is an XOR of two upper-bound tests. -150 gives true ^ false and is
                    // accepted; -200 gives true ^ true and 250 gives false ^ false, and both are
                    // rejected. Accepted values are above -200 and at most 199.99.
                    if ((System.Convert.ToDouble(this.Tb_ControllerSettings_TempSensorCorr.Text) <= 199.99d)
                            ^ (System.Convert.ToDouble(this.Tb_ControllerSettings_TempSensorCorr.Text) <= -200.0d))
                    {
                        Monitor.Enter(this);
                        // The correction is signed and stored in hundredths: -1.5 becomes -150 and
                        // 199.99 becomes 19999. The long, negative or not, goes to SetMaskValue
                        // with the full-word mask for index 36.
                        long writevalue = System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_ControllerSettings_TempSensorCorr.Text) * 100.0d);
                        SetMaskValue(0xffff, writevalue, 36);
                        // nastavi novou hodnotu pro lastvalue 
                        this.lastvalue = this.Tb_ControllerSettings_TempSensorCorr.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                        this.Tb_ControllerSettings_TempSensorCorr.Text = this.lastvalue;
                    }
                }
            }
            catch (System.Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                this.Tb_ControllerSettings_TempSensorCorr.Text = this.lastvalue;
            }
        }
        /// <summary>
        /// Temp sensor corr FC010_MOD_FW_0101
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Tb_ControllerSettings_TempSensorCorr_Leave(object sender, EventArgs e)
        {
            try
            {
                // The same XOR window, above -200 up to 199.99, is applied when focus leaves.
                if ((System.Convert.ToDouble(this.Tb_ControllerSettings_TempSensorCorr.Text) <= 199.99d)
                            ^ (System.Convert.ToDouble(this.Tb_ControllerSettings_TempSensorCorr.Text) <= -200.0d))
                {
                    Monitor.Enter(this);
                    // For example, 0.25 becomes 25.
                    long writevalue = System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_ControllerSettings_TempSensorCorr.Text) * 100.0d);
                    SetMaskValue(0xffff, writevalue, 36);
                    this.lastvalue = this.Tb_ControllerSettings_TempSensorCorr.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                    this.Tb_ControllerSettings_TempSensorCorr.Text = this.lastvalue;
                }
            }
            catch (System.Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                this.Tb_ControllerSettings_TempSensorCorr.Text = this.lastvalue;
            }
        }
        /// <summary>
        /// Number of slaves FC010_MOD_FW_0101
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Tb_ControllerSettings_NumberOfSlave_Enter(object sender, EventArgs e)
        {
            // This captures the number of slaves text on focus for later restore.
            this.lastvalue = this.Tb_ControllerSettings_NumberOfSlave.Text;
        }
        /// <summary>
        /// Number of slaves FC010_MOD_FW_0101
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Tb_ControllerSettings_NumberOfSlave_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The range is checked through a double parse, so text like 2.5 passes this
                    // test.
                    if ((System.Convert.ToDouble(this.Tb_ControllerSettings_NumberOfSlave.Text) <= 255d)
                            & (System.Convert.ToDouble(this.Tb_ControllerSettings_NumberOfSlave.Text) >= 0))
                    {
                        Monitor.Enter(this);
                        // This try/finally releases the monitor if the conversion or the write
                        // below throws; the exception then still reaches the outer catch.
                        try
                        {
                        // The text is parsed directly as an integer, not through double, so 2.5
                        // passes the range check above but throws here, and the outer catch
                        // restores lastvalue. For example, 3 becomes 3 << 8 = 768 (0x0300).
                        ushort writevalue = (ushort)(System.Convert.ToInt64(this.Tb_ControllerSettings_NumberOfSlave.Text) << 8);
                        // The slave count goes into the high byte of index 28 through 0xff00.
                        SetMaskValue(0xff00, writevalue, 28);
                        // nastavi novou hodnotu pro lastvalue 
                        this.lastvalue = this.Tb_ControllerSettings_NumberOfSlave.Text;
                        }
                        finally
                        {
                        // The finally block runs on both success and failure, so the monitor is
                        // released before any message box appears.
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Number of slave", System.Windows.Forms.MessageBoxButtons.OK);
                        this.Tb_ControllerSettings_NumberOfSlave.Text = this.lastvalue;
                    }
                }
            }
            catch (System.Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Number of slave", System.Windows.Forms.MessageBoxButtons.OK);
                this.Tb_ControllerSettings_NumberOfSlave.Text = this.lastvalue;
            }
        }
        /// <summary>
        /// Number of slaves FC010_MOD_FW_0101
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Tb_ControllerSettings_NumberOfSlave_Leave(object sender, EventArgs e)
        {
            try
            {
                // The double-based range check runs again when focus leaves.
                if ((System.Convert.ToDouble(this.Tb_ControllerSettings_NumberOfSlave.Text) <= 255d)
                            & (System.Convert.ToDouble(this.Tb_ControllerSettings_NumberOfSlave.Text) >= 0))
                {
                    Monitor.Enter(this);
                    try
                    {
                    // Integer-only parsing again, so fractional text throws into the outer catch.
                    UInt16 writevalue = (UInt16)(System.Convert.ToInt64(this.Tb_ControllerSettings_NumberOfSlave.Text) << 8);
                    SetMaskValue(0xff00, writevalue, 28);
                    this.lastvalue = this.Tb_ControllerSettings_NumberOfSlave.Text;
                    }
                    finally
                    {
                    // The monitor is released whether or not the write succeeded.
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Number of slave", System.Windows.Forms.MessageBoxButtons.OK);
                    this.Tb_ControllerSettings_NumberOfSlave.Text = this.lastvalue;
                }
            }
            catch (System.Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Number of slave", System.Windows.Forms.MessageBoxButtons.OK);
                this.Tb_ControllerSettings_NumberOfSlave.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Set temperature correction
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Tb_Temperature_SetTempCorrection_Enter(object sender, EventArgs e)
        {
            // This captures the temperature correction text on focus for later restore.
            this.lastvalue = this.Tb_Temperature_SetTempCorrection.Text;
        }
        /// <summary>
        /// Set temperature correction
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Tb_Temperature_SetTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The limits come from valuemaxreltempcorr and valueminreltempcorr, converted
                    // on every call. With min not above max, a value below min makes both tests
                    // true and a value above max makes both false, so only min through max
                    // inclusive passes the XOR.
                    if ((System.Convert.ToDouble(this.Tb_Temperature_SetTempCorrection.Text) <= System.Convert.ToDouble(valuemaxreltempcorr))
                            ^ (System.Convert.ToDouble(this.Tb_Temperature_SetTempCorrection.Text) < System.Convert.ToDouble(valueminreltempcorr)))
                    {
                        Monitor.Enter(this);
                        // The correction is stored in hundredths: 1.25 becomes 125, written as a
                        // full word to index 11.
                        long writevalue = System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_Temperature_SetTempCorrection.Text) * 100.0d);
                        SetMaskValue(0xffff, writevalue, 11);
                        // nastavi novou hodnotu pro lastvalue 
                        this.lastvalue = this.Tb_Temperature_SetTempCorrection.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // The message is built from the same two limit fields used in the check,
                        // so it shows whatever limits are in force at the time.
                        System.Windows.Forms.MessageBox.Show("Only number (" + valueminreltempcorr
                                + " ->" + valuemaxreltempcorr + ")", "Value out of range", System.Windows.Forms.MessageBoxButtons.OK);
                        this.Tb_Temperature_SetTempCorrection.Text = this.lastvalue;

                    }
                }
            }
            catch (System.Exception)
            {
                // The catch repeats the range message, so a parse failure reads the same as an
                // out-of-range value.
                System.Windows.Forms.MessageBox.Show("Only number (" + valueminreltempcorr
                        + " ->" + valuemaxreltempcorr + ")", "Value out of range", System.Windows.Forms.MessageBoxButtons.OK);
                this.Tb_Temperature_SetTempCorrection.Text = this.lastvalue;

            }
        }
        /// <summary>
        /// Set temperature correction
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Tb_Temperature_SetTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                // The same min-to-max XOR window is applied when focus leaves.
                if ((System.Convert.ToDouble(this.Tb_Temperature_SetTempCorrection.Text) <= System.Convert.ToDouble(valuemaxreltempcorr))
                            ^ (System.Convert.ToDouble(this.Tb_Temperature_SetTempCorrection.Text) < System.Convert.ToDouble(valueminreltempcorr)))
                {
                    Monitor.Enter(this);
                    // Negative corrections stay negative: -0.5 becomes -50.
                    long writevalue = System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_Temperature_SetTempCorrection.Text) * 100.0d);
                    SetMaskValue(0xffff, writevalue, 11);
                    this.lastvalue = this.Tb_Temperature_SetTempCorrection.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Only number (" + valueminreltempcorr
                            + " ->" + valuemaxreltempcorr + ")", "Value out of range", System.Windows.Forms.MessageBoxButtons.OK);
                    this.Tb_Temperature_SetTempCorrection.Text = this.lastvalue;

                }
            }
            catch (System.Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (" + valueminreltempcorr
                        + " ->" + valuemaxreltempcorr + ")", "Value out of range", System.Windows.Forms.MessageBoxButtons.OK);
                this.Tb_Temperature_SetTempCorrection.Text = this.lastvalue;

            }
        }
        /// <summary>
        /// Set day heating temperature
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Tb_Temperature_SetDayHeatingTemp_Enter(object sender, EventArgs e)
        {
            // This records the day heating temperature text on focus so that a rejected edit can
            // restore it.
            this.lastvalue = this.Tb_Temperature_SetDayHeatingTemp.Text;
        }
    }
}
