/*
 * Turns user edits on the form's digital-input and controller-settings controls into bit-masked
 * register writes through SetMaskValue, with most register numbers given relative to FA_MB_OFFSET.
 * Combo boxes and a radio button pass single-bit masks. The two delay text boxes pack a 0–255
 * entry into the high byte of a register, and lastvalue holds the text to restore when an entry is
 * rejected. The reset path pauses ReadingTimer, requests a reset, polls a status word through
 * mDriver and confirms through SetValue, which reads an item before writing it. The handlers share
 * the allowwrite flag, and the delay writes take a lock on the form itself.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.Graphs.Implementation.Base;


namespace Caldelio
{
    public partial class FormFA010_fw_0104 : Form
    {
        /// <summary>
        /// Reads the DI1 combo box's text and passes mask 0x0002 for registers 31 and 30 above the
        /// offset. Text matching none of the three options writes nothing.
        /// </summary>
        private void Cb_Digital_LatchStateDI2Enabled_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When allowwrite is false the handler does nothing at all.
            if (allowwrite)
            {
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Disabled")
                {
                    SetMaskValue(0x0002, 0x0000, 31 + FA_MB_OFFSET);
                }
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(1)")
                {
                    SetMaskValue(0x0002, 0x0002, 31 + FA_MB_OFFSET);
                    SetMaskValue(0x0002, 0x0002, 30 + FA_MB_OFFSET);
                }
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(0)")
                {
                    SetMaskValue(0x0002, 0x0002, 31 + FA_MB_OFFSET);
                    SetMaskValue(0x0002, 0x0000, 30 + FA_MB_OFFSET);
                }
            }
        }
        /// <summary>
        /// DI1 uses bit 0. Register 30 above the offset gets the enable bit and register 37 the
        /// level bit, so Log(1) sets both, Log(0) sets enable and clears level, and Disabled clears
        /// only enable, leaving the level bit unwritten.
        /// </summary>
        private void Cb_Digital_LatchStateDI1Enabled_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Disabled")
                {
                    SetMaskValue(0x0001, 0x0000, 30 + FA_MB_OFFSET);
                    // The clear button follows the latch state, but it is not updated when
                    // allowwrite is false.
                    Bt_Digital_LatchDI1Clear.Enabled = false;
                }
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(1)")
                {
                    // Enable is written before the level, as two separate writes.
                    SetMaskValue(0x0001, 0x0001, 30 + FA_MB_OFFSET);
                    SetMaskValue(0x0001, 0x0001, 37 + FA_MB_OFFSET);
                    Bt_Digital_LatchDI1Clear.Enabled = true;
                }
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(0)")
                {
                    SetMaskValue(0x0001, 0x0001, 30 + FA_MB_OFFSET);
                    SetMaskValue(0x0001, 0x0000, 37 + FA_MB_OFFSET);
                    Bt_Digital_LatchDI1Clear.Enabled = true;
                }
            }
        }
        /// <summary>
        /// Same scheme as DI1 but on bit 1 (mask 0x0002) of the same two registers. Each write
        /// passes only this input's bit in the mask.
        /// </summary>
        private void Cb_Digital_LatchStateDI2Enabled_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Disabled")
                {
                    SetMaskValue(0x0002, 0x0000, 30 + FA_MB_OFFSET);
                    Bt_Digital_LatchDI2Clear.Enabled = false;
                }
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(1)")
                {
                    SetMaskValue(0x0002, 0x0002, 30 + FA_MB_OFFSET);
                    SetMaskValue(0x0002, 0x0002, 37 + FA_MB_OFFSET);
                    Bt_Digital_LatchDI2Clear.Enabled = true;
                }
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(0)")
                {
                    SetMaskValue(0x0002, 0x0002, 30 + FA_MB_OFFSET);
                    SetMaskValue(0x0002, 0x0000, 37 + FA_MB_OFFSET);
                    Bt_Digital_LatchDI2Clear.Enabled = true;
                }
            }
        }
        /// <summary>
        /// Switches DI1's enable bit off and then back on in two successive writes. Reversing the
        /// order would leave latching disabled.
        /// </summary>
        private void Bt_Digital_LatchDI1Clear_Click_1(object sender, EventArgs e)
        {
            SetMaskValue(0x0001, 0x0000, 30 + FA_MB_OFFSET);
            SetMaskValue(0x0001, 0x0001, 30 + FA_MB_OFFSET);
        }

        /// <summary>
        /// Same off-then-on sequence for DI2, on bit 1 of the same register.
        /// </summary>
        private void Bt_Digital_DI2Clear_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x0002, 0x0000, 30 + FA_MB_OFFSET);
            SetMaskValue(0x0002, 0x0002, 30 + FA_MB_OFFSET);
        }

        private void sWResetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.reset();
        }
        /// <summary>
        /// Runs on the UI thread and checks the status word up to three times, 100 ms apart. The
        /// form can therefore block for about 300 ms plus driver time.
        /// </summary>
        private void reset()
        {

            // Stops timed reads so they don't reach the driver while the reset sequence reads and
            // writes.
            ReadingTimer.Enabled = false;
            // Register 2 is given without FA_MB_OFFSET, unlike the settings writes.
            SetMaskValue(0x0002, 0x0002, 2);

            for (int i = 0; i < 3; i++)
            {
                // Variables are registered again on every attempt before the status item is
                // refreshed and read.
                this.CreateAndRegisterVariables100(2, 1);
                mDriver.UpdateItem(mStatusItem);
                long status = m100Variables[0].GetInt64(ValueSelection.Current, out this.attributes, ValueTransformation.Scaled);

                // 8192 is 0x2000, bit 13. Any read with that bit set counts as success and ends
                // the loop.
                if ((status & 8192) > 0)
                {
                    // SetValue checks the read quality first and may show its own error box before
                    // the OK message appears.
                    this.SetValue(1, 1001);
                    DialogResult rezult = MessageBox.Show("Reset OK!", "Reset", MessageBoxButtons.OK);
                    break;
                }
                System.Threading.Thread.Sleep(100);
                // After the third failed check (i == 2) and its sleep, the error message is shown
                // and the loop ends.
                if (i == 2)
                {
                    DialogResult rezult = MessageBox.Show("Reset error!", "Reset error!", MessageBoxButtons.OK);
                }
            }

            // Reached on both outcomes, so polling resumes whether or not the reset was confirmed.
            ReadingTimer.Enabled = true;
        }
        /// <summary>
        /// Reads the item first so its quality and attributes are known. A read flagged
        /// QualityError blocks the write; otherwise the value goes into the Requested slot and is
        /// sent with WriteItem.
        /// </summary>
        private void SetValue(short setvalue, int adresa)
        {

            RuntimeValueAttributes attributes;

            this.CreateAndRegisterVariables(adresa); //spu ti registraci
            mDriver.UpdateItem(mStatusItem); //proved ti aktualizaci

            long status = mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled); //vraci hodnotu z PLC
            bool errorHelper = (attributes.Quality & ValueQuality.QualityError) == ValueQuality.QualityError;  //podívej se na to, jestli dojde k chybě
            if (errorHelper)
            {
                DialogResult rezult = MessageBox.Show("Set error!", "Set error!", MessageBoxButtons.OK);
            }
            else
            {
                // The attributes returned by the read are reused for the write.
                mStatus.SetInt64Value(ValueSelection.Requested, setvalue, attributes, ValueTransformation.Scaled);
                mDriver.WriteItem(mStatusItem);
            }
        }

        /// <summary>
        /// Only Enter commits the entry; other keys pass through untouched.
        /// </summary>
        private void Tb_ControllerSettings_FanStartDelay_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The range 0 to 255 inclusive is checked on the parsed double. Text that
                    // doesn't parse throws and lands in the catch, which restores lastvalue.
                    if ((Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) <= 255) & (Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) >= 0))
                    {
                        // If SetMaskValue throws between Enter and Exit, the finally releases the
                        // lock before the catch runs.
                        Monitor.Enter(this);
                        try
                        {
                        // The entry is divided by 10, rounded and shifted into the high byte. 255
                        // gives 25.5, which Convert.ToInt64 rounds to the even 26, so 26 << 8 =
                        // 0x1A00; 125 gives 12.5, which rounds to 12 (0x0C00).
                        short hodnota = (short)((Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) / 10)) << 8);
                        // Mask 0xFF00 restricts the write to the high byte of register 40 above
                        // the offset.
                        SetMaskValue(0xFF00,
                                             (ushort)hodnota, 40 + FA_MB_OFFSET);
                        // The accepted text becomes the restore point for later bad entries.
                        lastvalue = Tb_ControllerSettings_FanStartDelay.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        DialogResult rezult = MessageBox.Show("Only number (0 -> 255)", "Edit return time", MessageBoxButtons.OK);
                        Tb_ControllerSettings_FanStartDelay.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                DialogResult rezult = MessageBox.Show("Only number (0 -> 255)", "Fan start delay", MessageBoxButtons.OK);
                Tb_ControllerSettings_FanStartDelay.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the text on focus so a rejected edit can be reverted.
        /// </summary>
        private void Tb_ControllerSettings_FanStartDelay_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_FanStartDelay.Text;
        }

        /// <summary>
        /// Leaving the box commits the same way as Enter, so a value already confirmed with Enter
        /// is written again on leave.
        /// </summary>
        private void Tb_ControllerSettings_FanStartDelay_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) <= 255) & (Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) >= 0))
                {
                    Monitor.Enter(this);
                    try
                    {
                    short hodnota = (short)((Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) / 10)) << 8);
                    SetMaskValue(0xFF00,
                                         (ushort)hodnota, 40 + FA_MB_OFFSET);
                    lastvalue = Tb_ControllerSettings_FanStartDelay.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    DialogResult rezult = MessageBox.Show("Only number (0 -> 255)", "Edit return time", MessageBoxButtons.OK);
                    Tb_ControllerSettings_FanStartDelay.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult rezult = MessageBox.Show("Only number (0 -> 255)", "Fan start delay", MessageBoxButtons.OK);
                Tb_ControllerSettings_FanStartDelay.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_PresenceOffDelay_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text) <= 255) &
                        (Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text) >= 0))
                    {
                        Monitor.Enter(this);
                        try
                        {
                        // There is no division here; the value is shifted straight into the high
                        // byte. For 200, 200 << 8 = 51200 overflows short and wraps to -14336 in
                        // the default unchecked context, and the ushort cast turns it back into
                        // 0xC800.
                        short hodnota = (short)((Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text))) << 8);
                        // Register 37 above the offset is also written by the latch handlers with
                        // low-bit masks; this write passes mask 0xFF00.
                        SetMaskValue(0xFF00,
                                             (ushort)hodnota, 37 + FA_MB_OFFSET);
                        lastvalue = Tb_ControllerSettings_PresenceOffDelay.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        DialogResult rezult = MessageBox.Show("Only number (0 -> 255)", "Presence off delay", MessageBoxButtons.OK);
                        Tb_ControllerSettings_PresenceOffDelay.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                DialogResult rezult = MessageBox.Show("Only number (0 -> 255)", "Presence off delay", MessageBoxButtons.OK);
                Tb_ControllerSettings_PresenceOffDelay.Text = lastvalue;
            }

        }

        /// <summary>
        /// Same check and write as the Enter path, run when focus leaves the box.
        /// </summary>
        private void Tb_ControllerSettings_PresenceOffDelay_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text) <= 255) &
                        (Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text) >= 0))
                {
                    Monitor.Enter(this);
                    try
                    {
                    short hodnota = (short)((Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text))) << 8);
                    SetMaskValue(0xFF00,
                                         (ushort)hodnota, 37 + FA_MB_OFFSET);
                    lastvalue = Tb_ControllerSettings_PresenceOffDelay.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    DialogResult rezult = MessageBox.Show("Only number (0 -> 255)", "Presence off delay", MessageBoxButtons.OK);
                    Tb_ControllerSettings_PresenceOffDelay.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult rezult = MessageBox.Show("Only number (0 -> 255)", "Presence off delay", MessageBoxButtons.OK);
                Tb_ControllerSettings_PresenceOffDelay.Text = lastvalue;
            }
        }

        /// <summary>
        /// lastvalue is shared by both delay boxes, so it holds the text of whichever box was
        /// entered last.
        /// </summary>
        private void Tb_ControllerSettings_PresenceOffDelay_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_PresenceOffDelay.Text;
        }

        /// <summary>
        /// Checking Logical clears bit 6 (0x0040) of register 28 above the offset, and unchecking
        /// sets it. The event fires on both check and uncheck.
        /// </summary>
        private void Rb_SettingsStates_InputLevel_Logical_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_SettingsStates_InputLevel_Logical.Checked)
                {
                    SetMaskValue(0x0040, 0x0000, 28 + FA_MB_OFFSET);

                }
                else
                {
                    SetMaskValue(0x0040, 0x0040, 28 + FA_MB_OFFSET);
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created resources and is disposed only on an explicit
            // Dispose call, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
