/*
 * Turns the user's choices on this form into masked writes through SetMaskValue, which takes a bit
 * mask, a value and a numeric target such as 3, 1105 or 1107. Most combo-box handlers check the
 * allowwrite flag first, so they write nothing while it is false. The wait-time box, the AO boxes
 * and the zero buttons do not check it. The wait-time box shares the lastvalue field with the AO1
 * and AO2 boxes, and restores that value when input is rejected. A software reset pauses
 * ReadingTimer, requests the reset, polls the status word at 1002 up to three times, reports the
 * result in a message box and then restarts the timer.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

//Drivers.Modbus
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared;

namespace Caldelio
{
    public partial class Form_id_F001_fw_0105 : Form
    {
        /// <summary>
        /// Maps the chosen baud-rate text to a code from 10 to 17 and writes it into the upper byte
        /// of target 3.
        /// </summary>
        void CbBaudrate_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                // If the text matches none of the eight entries, br is not assigned here, so the
                // code already held in that field is written again.
                if (CbBaudrate.Text == "1200") { br = 10; }

                if (CbBaudrate.Text == "2400") { br = 11; }

                if (CbBaudrate.Text == "4800") { br = 12; }

                if (CbBaudrate.Text == "9600") { br = 13; }

                if (CbBaudrate.Text == "19200") { br = 14; }

                if (CbBaudrate.Text == "38400") { br = 15; }

                if (CbBaudrate.Text == "57600") { br = 16; }

                if (CbBaudrate.Text == "115200") { br = 17; }
                // The code goes in the high byte. For example, 9600 gives br = 13, and 13 << 8 =
                // 0x0D00 (3328).
                ushort datal = (ushort)(br << 8);
                // Mask 0xFF00 limits the write to the high byte, so the low byte of target 3 is
                // left alone.
                SetMaskValue(0xFF00, datal, 3);
                CbBaudrate.BackColor = SystemColors.Window;
            }
        }

        /// <summary>
        /// Offline action for DO1, which owns bit 0x1. Target 1105 holds whether an action is set,
        /// and target 1106 holds which relay state to apply. DO2 to DO7 repeat this pattern with
        /// bits 0x2, 0x4, 0x8, 0x10, 0x20 and 0x40.
        /// </summary>
        void CbOffllineActDO1_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                // "None" clears only the bit at 1105 and leaves the bit at 1106 as it was.
                if (CbOffllineActDO1.Text == "None")
                {
                    SetMaskValue(0x1, 0, 1105);
                }

                // "Relay On" sets the bit at both 1105 and 1106. Any text other than the three
                // choices writes nothing.
                if (CbOffllineActDO1.Text == "Relay On")
                {
                    SetMaskValue(0x1, 0x1, 1105);
                    SetMaskValue(0x1, 0x1, 1106);
                }

                // "Relay Off" sets the bit at 1105 and clears it at 1106.
                if (CbOffllineActDO1.Text == "Relay Off")
                {
                    SetMaskValue(0x1, 0x1, 1105);
                    SetMaskValue(0x1, 0, 1106);
                }
            }
        }

        /// <summary>
        /// Same as DO1 but uses bit 0x2 at 1105 and 1106.
        /// </summary>
        void CbOffllineActDO2_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbOffllineActDO2.Text == "None")
                {
                    SetMaskValue(0x2, 0, 1105);
                }

                if (CbOffllineActDO2.Text == "Relay On")
                {
                    SetMaskValue(0x2, 0x2, 1105);
                    SetMaskValue(0x2, 0x2, 1106);
                }

                if (CbOffllineActDO2.Text == "Relay Off")
                {
                    SetMaskValue(0x2, 0x2, 1105);
                    SetMaskValue(0x2, 0x0, 1106);
                }
            }
        }

        void CbOffllineActDO3_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbOffllineActDO3.Text == "None")
                {
                    SetMaskValue(0x4, 0, 1105);
                }

                if (CbOffllineActDO3.Text == "Relay On")
                {
                    SetMaskValue(0x4, 0x4, 1105);
                    SetMaskValue(0x4, 0x4, 1106);
                }

                if (CbOffllineActDO3.Text == "Relay Off")
                {
                    SetMaskValue(0x4, 0x4, 1105);
                    SetMaskValue(0x4, 0x0, 1106);
                }
            }
        }

        void CbOffllineActDO4_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbOffllineActDO4.Text == "None")
                {
                    SetMaskValue(0x8, 0, 1105);
                }

                if (CbOffllineActDO4.Text == "Relay On")
                {
                    SetMaskValue(0x8, 0x8, 1105);
                    SetMaskValue(0x8, 0x8, 1106);
                }

                if (CbOffllineActDO4.Text == "Relay Off")
                {
                    SetMaskValue(0x8, 0x8, 1105);
                    SetMaskValue(0x8, 0x0, 1106);
                }
            }
        }

        void CbOffllineActDO5_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbOffllineActDO5.Text == "None")
                {
                    SetMaskValue(0x10, 0, 1105);
                }

                if (CbOffllineActDO5.Text == "Relay On")
                {
                    SetMaskValue(0x10, 0x10, 1105);
                    SetMaskValue(0x10, 0x10, 1106);
                }

                if (CbOffllineActDO5.Text == "Relay Off")
                {
                    SetMaskValue(0x10, 0x10, 1105);
                    SetMaskValue(0x10, 0x0, 1106);
                }
            }
        }

        void CbOffllineActDO6_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbOffllineActDO6.Text == "None")
                {
                    SetMaskValue(0x20, 0, 1105);
                }

                if (CbOffllineActDO6.Text == "Relay On")
                {
                    SetMaskValue(0x20, 0x20, 1105);
                    SetMaskValue(0x20, 0x20, 1106);
                }

                if (CbOffllineActDO6.Text == "Relay Off")
                {
                    SetMaskValue(0x20, 0x20, 1105);
                    SetMaskValue(0x20, 0x0, 1106);
                }
            }
        }

        void CbOffllineActDO7_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbOffllineActDO7.Text == "None")
                {
                    SetMaskValue(0x40, 0, 1105);
                }

                if (CbOffllineActDO7.Text == "Relay On")
                {
                    SetMaskValue(0x40, 0x40, 1105);
                    SetMaskValue(0x40, 0x40, 1106);
                }

                if (CbOffllineActDO7.Text == "Relay Off")
                {
                    SetMaskValue(0x40, 0x40, 1105);
                    SetMaskValue(0x40, 0x0, 1106);
                }
            }
        }

        /// <summary>
        /// Start-up action for DO1, which uses the same three-way scheme as the offline handlers
        /// but with targets 1108 and 1109. DO2 to DO7 use the same bits as their offline
        /// counterparts.
        /// </summary>
        void CbStartActDO1_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbStartActDO1.Text == "None")
                {
                    SetMaskValue(0x1, 0, 1108);
                }

                if (CbStartActDO1.Text == "Relay On")
                {
                    SetMaskValue(0x1, 0x1, 1108);
                    SetMaskValue(0x1, 0x1, 1109);
                }

                if (CbStartActDO1.Text == "Relay Off")
                {
                    SetMaskValue(0x1, 0x1, 1108);
                    SetMaskValue(0x1, 0x0, 1109);
                }
            }
        }

        /// <summary>
        /// Same as the DO1 start-up action but uses bit 0x2 at 1108 and 1109.
        /// </summary>
        void CbStartActDO2_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbStartActDO2.Text == "None")
                {
                    SetMaskValue(0x2, 0, 1108);
                }

                if (CbStartActDO2.Text == "Relay On")
                {
                    SetMaskValue(0x2, 0x2, 1108);
                    SetMaskValue(0x2, 0x2, 1109);
                }

                if (CbStartActDO2.Text == "Relay Off")
                {
                    SetMaskValue(0x2, 0x2, 1108);
                    SetMaskValue(0x2, 0x0, 1109);
                }
            }
        }

        void CbStartActDO3_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbStartActDO3.Text == "None")
                {
                    SetMaskValue(0x4, 0, 1108);
                }

                if (CbStartActDO3.Text == "Relay On")
                {
                    SetMaskValue(0x4, 0x4, 1108);
                    SetMaskValue(0x4, 0x4, 1109);
                }

                if (CbStartActDO3.Text == "Relay Off")
                {
                    SetMaskValue(0x4, 0x4, 1108);
                    SetMaskValue(0x4, 0x0, 1109);
                }
            }
        }

        void CbStartActDO4_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbStartActDO4.Text == "None")
                {
                    SetMaskValue(0x8, 0, 1108);
                }

                if (CbStartActDO4.Text == "Relay On")
                {
                    SetMaskValue(0x8, 0x8, 1108);
                    SetMaskValue(0x8, 0x8, 1109);
                }

                if (CbStartActDO4.Text == "Relay Off")
                {
                    SetMaskValue(0x8, 0x8, 1108);
                    SetMaskValue(0x8, 0x0, 1109);
                }
            }
        }

        void CbStartActDO5_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbStartActDO5.Text == "None")
                {
                    SetMaskValue(0x10, 0, 1108);
                }

                if (CbStartActDO5.Text == "Relay On")
                {
                    SetMaskValue(0x10, 0x10, 1108);
                    SetMaskValue(0x10, 0x10, 1109);
                }

                if (CbStartActDO5.Text == "Relay Off")
                {
                    SetMaskValue(0x10, 0x10, 1108);
                    SetMaskValue(0x10, 0x0, 1109);
                }
            }
        }

        void CbStartActDO6_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbStartActDO6.Text == "None")
                {
                    SetMaskValue(0x20, 0, 1108);
                }

                if (CbStartActDO6.Text == "Relay On")
                {
                    SetMaskValue(0x20, 0x20, 1108);
                    SetMaskValue(0x20, 0x20, 1109);
                }

                if (CbStartActDO6.Text == "Relay Off")
                {
                    SetMaskValue(0x20, 0x20, 1108);
                    SetMaskValue(0x20, 0x0, 1109);
                }
            }
        }

        void CbStartActDO7_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbStartActDO7.Text == "None")
                {
                    SetMaskValue(0x40, 0, 1108);
                }

                if (CbStartActDO7.Text == "Relay On")
                {
                    SetMaskValue(0x40, 0x40, 1108);
                    SetMaskValue(0x40, 0x40, 1109);
                }

                if (CbStartActDO7.Text == "Relay Off")
                {
                    SetMaskValue(0x40, 0x40, 1108);
                    SetMaskValue(0x40, 0, 1109);
                }
            }
        }

        /// <summary>
        /// Saves the text shown on entry so that a rejected value can be put back.
        /// </summary>
        void CbWaitTime_Enter(System.Object sender, System.EventArgs e)
        {
            lastvalue = CbWaitTime.Text;
        }

        /// <summary>
        /// Only the Return key commits the typed wait time. Other keys leave it to the Leave and
        /// SelectedIndexChanged handlers.
        /// </summary>
        void CbWaitTime_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    if (Convert.ToDouble(CbWaitTime.Text) <= 255)
                    {
                        // Convert.ToInt64 on a string accepts only whole numbers, so "12.5" passes
                        // the range check but throws here and is reverted.
                        Int64 ddasas = Convert.ToInt64(CbWaitTime.Text);
                        // A negative entry such as "-1" passes the <= 255 check but throws an
                        // OverflowException here and is reverted.
                        ushort asa = Convert.ToUInt16(ddasas);
                        // Mask 0xFFFF replaces the whole word at 1107.
                        SetMaskValue(0xFFFF, asa, 1107);
                    }
                    else
                    {
                        // Values above 255, for example 300, are not written, and the box shows
                        // the saved text again.
                        CbWaitTime.Text = lastvalue;
                    }
                }
                catch (Exception)
                {
                    CbWaitTime.Text = lastvalue;

                }
            }
        }

        /// <summary>
        /// Writes to the same lastvalue field as the wait-time box, so each entry handler
        /// overwrites what the last focused box saved.
        /// </summary>
        void CbAO1_Enter(System.Object sender, System.EventArgs e)
        {
            lastvalue = CbAO1.Text;
        }

        /// <summary>
        /// Applies the same checks and write as the Return-key path when focus leaves the box.
        /// Pressing Return and then leaving can therefore send the same value twice.
        /// </summary>
        void CbWaitTime_Leave(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(CbWaitTime.Text) <= 255)
                {
                    Int64 ddasas = Convert.ToInt64(CbWaitTime.Text);
                    ushort asa = Convert.ToUInt16(ddasas);
                    SetMaskValue(0xFFFF, asa, 1107);
                }
                else
                {
                    CbWaitTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                CbWaitTime.Text = lastvalue;

            }
        }

        /// <summary>
        /// Picking a list entry runs the same parse, range check and write. This handler does not
        /// check allowwrite.
        /// </summary>
        void CbWaitTime_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(CbWaitTime.Text) <= 255)
                {
                    Int64 ddasas = Convert.ToInt64(CbWaitTime.Text);
                    ushort asa = Convert.ToUInt16(ddasas);
                    SetMaskValue(0xFFFF, asa, 1107);
                }
                else
                {
                    CbWaitTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                CbWaitTime.Text = lastvalue;

            }
        }
        /// <summary>
        /// Clears bit 0x10 at target 3 and then sets it, which sends a 0-to-1 transition. Swapping
        /// the two calls would leave the bit cleared.
        /// </summary>
        void BtZeroLDI5_Click(System.Object sender, System.EventArgs e)
        {
            SetMaskValue(0x0010, 0, 3);
            SetMaskValue(0x0010, 0x10, 3);
        }

        /// <summary>
        /// Same clear-then-set sequence on bit 0x20 at target 3.
        /// </summary>
        void BtZeroLDI6_Click(System.Object sender, System.EventArgs e)
        {
            SetMaskValue(0x0020, 0, 3);
            SetMaskValue(0x0020, 0x20, 3);
        }

        /// <summary>
        /// Configures input 5 through bit 0x10. Target 3 holds whether the input is on, and target
        /// 1102 holds which level it uses. The zero button is only enabled while the input is on.
        /// </summary>
        void CbLDIState5_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                // Disabling clears only the bit at target 3 and leaves the level bit at 1102
                // unchanged.
                if (CbLDIState5.Text == "Disable")
                {
                    SetMaskValue(0x0010, 0, 3);
                    BtZeroLDI5.Enabled = false;
                }

                // The level bit is written before the bit at target 3 is set.
                if (CbLDIState5.Text == "Log(0)")
                {
                    SetMaskValue(0x0010, 0, 1102);
                    SetMaskValue(0x0010, 0x10, 3);
                    BtZeroLDI5.Enabled = true;
                }

                if (CbLDIState5.Text == "Log(1)")
                {
                    SetMaskValue(0x0010, 0x10, 1102);
                    SetMaskValue(0x0010, 0x10, 3);
                    BtZeroLDI5.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Same scheme as input 5, using bit 0x20 and the BtZeroLDI6 button.
        /// </summary>
        void CbLDIState6_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbLDIState6.Text == "Disable")
                {
                    SetMaskValue(0x0020, 0, 3);
                    BtZeroLDI6.Enabled = false;
                }

                if (CbLDIState6.Text == "Log(0)")
                {
                    SetMaskValue(0x0020, 0, 1102);
                    SetMaskValue(0x0020, 0x20, 3);
                    BtZeroLDI6.Enabled = true;
                }

                if (CbLDIState6.Text == "Log(1)")
                {
                    SetMaskValue(0x0020, 0x20, 1102);
                    SetMaskValue(0x0020, 0x20, 3);
                    BtZeroLDI6.Enabled = true;
                }
            }
        }

        void sWResetToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            // Runs the software-reset sequence, which blocks the form while it waits.
            reset();
        }

        private void reset()
        {
            // Stops periodic reads during the reset, so reads by the timer do not run alongside
            // the polling below.
            ReadingTimer.Enabled = false;
            // Requests the reset by setting bit 0x2 in target 1002.
            SetMaskValue(0x0002, 0x2, 1002);
            bool resetOk = false;
            // Tries up to three times (test = 0, 1 and 2). With the 100 ms pause after each failed
            // check, the wait is about 300 ms at most.
            for (int test = 0; test <= 2; test++)
            {
                // Sets up a read of one value at 1002 on each try, then refreshes it through the
                // driver before reading.
                CreateAndRegisterVariables100(1002, 1);
                mDriver.UpdateItem(mStatusItem);
                Int64 d = m100Variables[0].GetInt64(0, out attributes, ValueTransformation.EngineeringUnits);

                // The reset counts as confirmed once bit 0x2000 appears in the status word. For
                // example, 0x2002 passes and 0x0002 does not.
                if ((d & 0x2000) > 0)
                {
                    // After confirmation, writes 1 into the low four bits (mask 15) of target
                    // 1011.
                    SetMaskValue(15, 1, 1011);
                    string message = "SW reset OK!";
                    string caption = "SW reset";
                    System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult result;
                    result = System.Windows.Forms.MessageBox.Show(message, caption, buttons, System.Windows.Forms.MessageBoxIcon.Information);
                    resetOk = true;
                    // Stops polling after the first confirmation, so the error message below is
                    // skipped.
                    break;

                }
                // Thread.Sleep runs on the calling thread, so when reset is started from the menu
                // the window does not respond during these pauses.
                System.Threading.Thread.Sleep(100);
            }
            // The error message appears only when none of the three checks saw bit 0x2000.
            if (!resetOk)
            {
                string message = "Reset error!";
                string caption = "Reset error!";
                System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
            }
            // The timer is restarted whichever way the reset ended.
            ReadingTimer.Enabled = true;

        }

        /// <summary>
        /// Unchecks all four range check boxes. Each box that was checked raises its CheckedChanged
        /// event as it changes.
        /// </summary>
        void BtAbortInitialzitation_Click(System.Object sender, System.EventArgs e)
        {
            Chb1600Ohm.Checked = false;
            Chb5000Ohm.Checked = false;
            Chb10V.Checked = false;
            Chb20mA.Checked = false;
        }

        void CbAO2_Enter(System.Object sender, System.EventArgs e)
        {
            lastvalue = CbAO2.Text;
        }

        void kalibrujnove()
        {
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is null when the designer created no container, so this check avoids
            // calling Dispose on a null reference.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base form must release its own resources whether or not disposing is true.
            base.Dispose(disposing);
        }
    }
}
