/*
 * Handles the form's output and controller-settings inputs. Each numeric box is range-checked when
 * Return is pressed or focus leaves, rounded (and, for some boxes, scaled) into one byte or a
 * 16-bit word, and passed to SetMaskValue with a mask and a target number. The checkbox and radio
 * handlers that have a body set or clear one bit through the same call, but only while allowwrite
 * is true. Heat and cool percentages share a target: heat sits in the low byte under mask 255, and
 * cool is shifted into the high byte under mask 65280. One lastvalue field is shared by every box:
 * Enter handlers store the text when focus arrives, accepted writes update it, and rejected or
 * unparsable input restores it after a message box. Writes and lastvalue updates run while the
 * form instance is locked with Monitor, and SetValue writes a whole value through the driver item
 * after checking its read quality.
 */
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using System;
using System.Data;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class Form_id_F021_fw_0113 : Form
    {
        /// <summary>
        /// Sends the ManualOverHeat percentage when Return is pressed in the box; any other key
        /// leaves the box alone, so typing itself never triggers validation or a write.
        /// </summary>
        private void Cb_Outputs_ManualOverHeat_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= 100 ^ Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= -0.1))
                    {
                        // The masked write and the lastvalue update are done while holding the
                        // lock on the form instance, the same object every write in these handlers
                        // locks.
                        System.Threading.Monitor.Enter(this);
                        // Convert.ToInt64 rounds to the nearest integer with ties to even, so 42.5
                        // becomes 42 and 43.5 becomes 44. The result, at most 100, stays within
                        // the low byte that mask 255 selects at target 10; the high byte of that
                        // target carries the cool percentage.
                        UInt16 sendpayload = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text)));
                        SetMaskValue(255, sendpayload, 10);
                        // Recording the accepted text makes a later rejected entry revert to this
                        // value rather than to whatever was in the box when focus arrived.
                        lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // Out-of-range input is reported and the box reverts to lastvalue; nothing
                        // is sent in this branch.
                        string message = "Only number (0 -> 100)";
                        string title = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);
                        Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;

                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception raised inside the try, whether from parsing or from the write
                // itself, gets the same range message and the same revert.
                string message = "Only number (0 -> 100)";
                string title = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;

            }
                
        }

        /// <summary>
        /// Repeats the Return-key check and write whenever focus leaves the box, so an entry is
        /// sent without pressing Return. After Return, the same value is validated and sent a
        /// second time when the box is left.
        /// </summary>
        private void Cb_Outputs_ManualOverHeat_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= 100 ^ Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= -0.1))
                {
                    System.Threading.Monitor.Enter(this);
                    UInt16 sendpayload = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text)));
                    SetMaskValue(255, sendpayload, 10);
                    lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 100)";
                    string title = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);
                    Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 100)";
                string title = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
            }

           
        }
        /// <summary>
        /// Stores the cool box text as focus arrives. Because lastvalue is one field for every box,
        /// it only ever holds the text of the box most recently entered or accepted.
        /// </summary>
        private void Cb_Outputs_ManualOverCool_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
        }
        /// <summary>
        /// Sends the ManualOverCool percentage on Return, using the same range as the heat box but
        /// packing the value into the high byte of target 10.
        /// </summary>
        private void Cb_Outputs_ManualOverCool_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= 100 ^ Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= -0.1))
                    {
                        System.Threading.Monitor.Enter(this);
                        // The rounded percentage is shifted into the high byte, so 75 becomes 75
                        // << 8 = 19200 (0x4B00). That matches mask 65280 (0xFF00) and keeps the
                        // heat percentage in the low byte outside this mask.
                        UInt16 sendpayload = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text)) << 8);
                        SetMaskValue(65280, sendpayload, 10);
                        lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 100)";
                        string title = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);
                        Cb_Outputs_ManualOverCool_Value.Text = lastvalue;

                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 100)";
                string title = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Cb_Outputs_ManualOverCool_Value.Text = lastvalue;

            }
        }

        /// <summary>
        /// Same check and high-byte write as the Return path for the cool box, triggered when focus
        /// leaves it.
        /// </summary>
        private void Cb_Outputs_ManualOverCool_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= 100 ^ Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= -0.1))
                {
                    System.Threading.Monitor.Enter(this);
                    // An accepted input of 100 is sent as 100 << 8 = 25600.
                    UInt16 sendpayload = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text)) << 8);
                    SetMaskValue(65280, sendpayload, 10);
                    lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 100)";
                    string title = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);
                    Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 100)";
                string title = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
            }

           
        }
        private void Chb_Outputs_ManualOverHeat_CheckedChanged(object sender, EventArgs e)
        {
            
        }
        private void Chb_Outputs_ManualOverCool_CheckedChanged(object sender, EventArgs e)
        {
           
        }
        /// <summary>
        /// Drives the bit of value 2 at target 9 and, when checked, also forces the heat percentage
        /// to full.
        /// </summary>
        private void Chb_Outputs_Manual_DO1_CheckedChanged(object sender, EventArgs e)
        {
            // Writes happen only while allowwrite is true; when it is false, toggling the box
            // sends nothing at all.
            if (allowwrite)
            {
                if (Chb_Outputs_Manual_DO1.Checked)
                {
                    // Value 2 under mask 2 sets bit 1 at target 9 without touching the other bits
                    // selected by the other checkboxes' masks.
                    ushort valorFinal = 2;
                    SetMaskValue(2, valorFinal, 9);
                    // The text is set before it is parsed, so the percentage sent below and the
                    // one displayed are both 100, and lastvalue becomes "100".
                    Cb_Outputs_ManualOverHeat_Value.Text = "100";
                    System.Threading.Monitor.Enter(this);
                    UInt16 sendpayload = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text)));
                    SetMaskValue(255, sendpayload, 10);
                    lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    // Unchecking clears only bit 1; the percentage already sent to target 10 is
                    // left as it was.
                    ushort valorFinal = 0;
                    SetMaskValue(2, valorFinal, 9);
                }
            }
        }
        /// <summary>
        /// Drives bit 2 (mask 4) at target 9 and, when checked, forces the cool percentage box to
        /// 100 and sends it as 100 &lt;&lt; 8 = 25600 into the high byte of target 10.
        /// </summary>
        private void Chb_Outputs_Manual_DO2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Outputs_Manual_DO2.Checked)
                {
                    ushort valorFinal = 4;
                    SetMaskValue(4, valorFinal, 9);
                    Cb_Outputs_ManualOverCool_Value.Text = "100";
                    System.Threading.Monitor.Enter(this);
                    UInt16 sendpayload = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text)) << 8);
                    SetMaskValue(65280, sendpayload, 10);
                    lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    // Unchecking clears bit 2 only, leaving the cool percentage at target 10
                    // unchanged.
                    ushort valorFinal = 0;
                    SetMaskValue(4, valorFinal, 9);
                }
            }
        }

        /// <summary>
        /// Writes a whole value rather than a masked part. It calls CreateAndRegisterVariables for
        /// adresa, updates mStatusItem through mDriver, reads the current value together with its
        /// attributes, and then either reports an error or writes setvalue as the future value.
        /// </summary>
        void SetValue(short setvalue, int adresa)
        {
            CreateAndRegisterVariables(adresa);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            Int64 checkvalue = mStatus.GetInt64(ValueSelection.CurrentRealValue, out attributes, (ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation)ValueTransformation.Engineering);
            // Quality is tested with a bitwise mask, so the Invalid flag is detected even when
            // other quality flags are set alongside it.
            bool IsInvalid = (attributes.Quality & Quality.Invalid) == Quality.Invalid;
            if (IsInvalid == true)
            {
                // With invalid quality the user sees "Set error!" and no write is issued.
                string message = "Set error!";
                string title = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
            }
            else
            {
                // The attributes returned by the read are passed back with the new value, and
                // WriteItem then sends mStatusItem through the driver.
                mStatus.SetInt64Value(ValueSelection.FutureValue, setvalue, attributes, (ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation)ValueTransformation.Engineering);
                mDriver.WriteItem(mStatusItem);
            }
        }
        /// <summary>
        /// Sends the fan start delay on Return, accepting values above -0.1 up to 2550.
        /// </summary>
        private void Tb_ControllerSettings_FanStartDelay_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) <= 2550 ^ Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) <= -0.1))
                    {

                        System.Threading.Monitor.Enter(this);
                        // The delay is divided by 10 and rounded before being shifted into the
                        // high byte. For example, 1234 gives 123.4, which rounds to 123, and 123
                        // << 8 = 31488. The maximum 2550 gives 255 << 8 = 65280, exactly the mask,
                        // so every accepted value fits one byte at target 40.
                        UInt16 sendpayload = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) / 10) << 8);
                        SetMaskValue(65280, sendpayload, 40);
                        lastvalue = Tb_ControllerSettings_FanStartDelay.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // The rejection path reports the 0 to 2550 range and restores lastvalue
                        // without writing.
                        string message = "Only number (0 -> 2550)";
                        string title = "Edit return time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);
                        Tb_ControllerSettings_FanStartDelay.Text = lastvalue;

                    }
                }
            }
            catch (Exception ex)
            {
                // Parse failures and any other exception in the handler restore the previous text
                // the same way.
                string message = "Only number (0 -> 2550)";
                string title = "Fan start delay";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_FanStartDelay.Text = lastvalue;
            }
        }

        /// <summary>
        /// Captures the fan start delay text so a rejected entry can be undone.
        /// </summary>
        private void Tb_ControllerSettings_FanStartDelay_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_FanStartDelay.Text;
        }

        /// <summary>
        /// Same check, scaling and high-byte write at target 40 as the Return path, run when focus
        /// leaves the box.
        /// </summary>
        private void Tb_ControllerSettings_FanStartDelay_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) <= 2550 ^ Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) <= -0.1))
                {
                    System.Threading.Monitor.Enter(this);
                    // Example: 500 is sent as 50 << 8 = 12800.
                    UInt16 sendpayload = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) / 10) << 8);
                    SetMaskValue(65280, sendpayload, 40);
                    lastvalue = Tb_ControllerSettings_FanStartDelay.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 2550)";
                    string title = "Edit return time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);
                    Tb_ControllerSettings_FanStartDelay.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 2550)";
                string title = "Fan start delay";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_FanStartDelay.Text = lastvalue;
            }

           
        }

        /// <summary>
        /// Sends the presence off delay on Return, without scaling, into the high byte of target
        /// 37.
        /// </summary>
        private void Tb_ControllerSettings_PresenceOffDelay_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Unlike the other boxes, this check is a plain AND for 0 through 255
                    // inclusive, so a value such as -0.05 is rejected here. The & operator
                    // evaluates both sides, so the text is parsed twice on every call.
                    if ((Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text) <= 255 & Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text) >= 0))
                    {

                        System.Threading.Monitor.Enter(this);
                        // The rounded value moves to the high byte, so 200 becomes 51200. 254.6
                        // rounds to 255 and still fits, while 255.4 already fails the check above.
                        UInt16 sendpayload = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text)) << 8);
                        SetMaskValue(65280, sendpayload, 37);
                        lastvalue = Tb_ControllerSettings_PresenceOffDelay.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 255)";
                        string title = "Presence off delay";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);
                        Tb_ControllerSettings_PresenceOffDelay.Text = lastvalue;

                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 255)";
                string title = "Presence off delay";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_PresenceOffDelay.Text = lastvalue;
            }
        }

        /// <summary>
        /// Same inclusive 0 to 255 check and write at target 37, run when focus leaves the box.
        /// </summary>
        private void Tb_ControllerSettings_PresenceOffDelay_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text) <= 255 & Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text) >= 0))
                {
                    System.Threading.Monitor.Enter(this);
                    UInt16 sendpayload = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text)) << 8);
                    SetMaskValue(65280, sendpayload, 37);
                    lastvalue = Tb_ControllerSettings_PresenceOffDelay.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                        string message = "Only number (0 -> 255)";
                        string title = "Presence off delay";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);
                        Tb_ControllerSettings_PresenceOffDelay.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 255)";
                string title = "Presence off delay";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_PresenceOffDelay.Text = lastvalue;
            }
        }

        /// <summary>
        /// Captures the presence off delay text for the revert used by both handlers above.
        /// </summary>
        private void Tb_ControllerSettings_PresenceOffDelay_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_PresenceOffDelay.Text;
        }

        /// <summary>
        /// Bit 6 (mask 64) at target 28 is cleared while this radio button is checked and set
        /// otherwise. When another auto-checking radio button in the same group is selected, this
        /// one becomes unchecked and raises this event, so selecting the other option also sets the
        /// bit.
        /// </summary>
        private void Rb_SettingsStates_InputLevel_Logical_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_SettingsStates_InputLevel_Logical.Checked)
                {
                    ushort valorFinal = 0;
                    SetMaskValue(64, valorFinal, 28);
                }
                else
                {
                    ushort valorFinal = 64;
                    SetMaskValue(64, valorFinal, 28);
                }
            }
        }

        /// <summary>
        /// The DO1 value handlers act on the ManualOverHeat box: they store and restore its text
        /// and write its value to the low byte of target 10, exactly as that box's own handlers do.
        /// </summary>
        private void Cb_Outputs_Manual_DO1_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
        }

        /// <summary>
        /// Return-key write of the ManualOverHeat percentage, with the same range above -0.1 up to
        /// 100 and the same rounding to an integer.
        /// </summary>
        private void Cb_Outputs_Manual_DO1_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= 100 ^ Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= -0.1))
                    {

                        System.Threading.Monitor.Enter(this);
                        // At most 100, the rounded value fits the low byte selected by mask 255.
                        UInt16 sendpayload = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text)));
                        SetMaskValue(255, sendpayload, 10);
                        lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 100)";
                        string title = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);
                        Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
                        
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 100)";
                string title = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;

            }

        }

        /// <summary>
        /// Focus-leave counterpart of the DO1 value Return handler, writing the ManualOverHeat
        /// percentage to the low byte of target 10.
        /// </summary>
        private void Cb_Outputs_Manual_DO1_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= 100 ^ Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= -0.1))
                {
                    System.Threading.Monitor.Enter(this);
                    UInt16 sendpayload = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text)));
                    SetMaskValue(255, sendpayload, 10);
                    lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 100)";
                    string title = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);
                    Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 100)";
                string title = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
            }


        }

        /// <summary>
        /// The DO2 value handlers act on the ManualOverCool box, storing its text here for the
        /// revert used below.
        /// </summary>
        private void Cb_Outputs_Manual_DO2_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
        }

        /// <summary>
        /// Return-key write of the ManualOverCool percentage into the high byte of target 10; for
        /// example, 30 becomes 7680.
        /// </summary>
        private void Cb_Outputs_Manual_DO2_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= 100 ^ Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= -0.1))
                    {

                        System.Threading.Monitor.Enter(this);
                        UInt16 sendpayload = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text)) << 8);
                        SetMaskValue(65280, sendpayload, 10);
                        lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 100)";
                        string title = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);
                        Cb_Outputs_ManualOverCool_Value.Text = lastvalue;

                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 100)";
                string title = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Cb_Outputs_ManualOverCool_Value.Text = lastvalue;

            }
        }

        /// <summary>
        /// Focus-leave counterpart of the DO2 value Return handler, with the same range check and
        /// high-byte packing.
        /// </summary>
        private void Cb_Outputs_Manual_DO2_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= 100 ^ Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= -0.1))
                {
                    System.Threading.Monitor.Enter(this);
                    UInt16 sendpayload = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text)) << 8);
                    SetMaskValue(65280, sendpayload, 10);
                    lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 100)";
                    string title = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);
                    Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 100)";
                string title = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
            }


        }

        /// <summary>
        /// The FanMinimum handlers read and restore TbFanMinimum.
        /// </summary>
        private void Tb_ControllerSettings_FanMinimum_Enter(object sender, EventArgs e)
        {
            lastvalue = TbFanMinimum.Text;
        }

        /// <summary>
        /// Sends the fan minimum on Return as a full 16-bit word at target 39.
        /// </summary>
        private void Tb_ControllerSettings_FanMinimum_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Comparing against 0 rather than -0.1 makes the accepted range above 0 up to
                    // 10. Zero makes both comparisons true and is rejected, and so is any negative
                    // value.
                    if ((Convert.ToDouble(TbFanMinimum.Text) <= 10 ^ Convert.ToDouble(TbFanMinimum.Text) <= 0))
                    {

                        System.Threading.Monitor.Enter(this);
                        // Scaling by 100 keeps two decimals as an integer: 2.5 becomes 250, 10
                        // becomes 1000, and 2.125 gives 212.5, which rounds to the even 212. The
                        // payload stays a long and goes out under mask 65535, the whole word.
                        long sendpayload = Convert.ToInt64(Convert.ToDouble(TbFanMinimum.Text) * 100);
                        SetMaskValue(65535, sendpayload, 39);
                        lastvalue = TbFanMinimum.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // Rejected input, including exactly 0, shows the 0 to 10 message and
                        // restores the stored text.
                        string message = "Only number (0 -> 10)";
                        string title = "Only number (0 -> 10)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);
                        TbFanMinimum.Text = lastvalue;

                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 10)";
                string title = "Only number (0 -> 10)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                TbFanMinimum.Text = lastvalue;

            }
        }

        /// <summary>
        /// Same check, scaling by 100 and full-word write at target 39, run when focus leaves the
        /// box.
        /// </summary>
        private void Tb_ControllerSettings_FanMinimum_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(TbFanMinimum.Text) <= 10 ^ Convert.ToDouble(TbFanMinimum.Text) <= 0))
                {
                    System.Threading.Monitor.Enter(this);
                    // The maximum accepted value, 10, gives 1000, well inside the 65535 mask.
                    long sendpayload = Convert.ToInt64(Convert.ToDouble(TbFanMinimum.Text) * 100);
                    SetMaskValue(65535, sendpayload, 39);
                    lastvalue = TbFanMinimum.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 10)";
                    string title = "Only number (0 -> 10)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);
                    TbFanMinimum.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 10)";
                string title = "Only number (0 -> 10)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                TbFanMinimum.Text = lastvalue;
            }
        }
        /// <summary>
        /// Sends the digital-heat percentage when focus leaves the box, into the low byte of target
        /// 29 under mask 255, with the same range above -0.1 up to 100.
        /// </summary>
        private void Cb_Outputs_ManualDigitalHeat_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Cb_Outputs_ManualDigitalHeat_Value.Text) <= 100 ^ Convert.ToDouble(Cb_Outputs_ManualDigitalHeat_Value.Text) <= -0.1))
                {
                    System.Threading.Monitor.Enter(this);
                    UInt16 sendpayload = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualDigitalHeat_Value.Text)));
                    SetMaskValue(255, sendpayload, 29);
                    lastvalue = Cb_Outputs_ManualDigitalHeat_Value.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 100)";
                    string title = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);
                    Cb_Outputs_ManualDigitalHeat_Value.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 100)";
                string title = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Cb_Outputs_ManualDigitalHeat_Value.Text = lastvalue;
            }
        }
        /// <summary>
        /// Captures the digital-heat text for the revert in its Leave and KeyDown handlers.
        /// </summary>
        private void Cb_Outputs_ManualDigitalHeat_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Outputs_ManualDigitalHeat_Value.Text;
        }
        /// <summary>
        /// Drives bit 3 (mask 8) at target 9 and, when checked, forces the digital-heat percentage
        /// box to 100 and sends it to the low byte of target 29.
        /// </summary>
        private void Chb_Outputs_ManualHeatDigitalOutput_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Outputs_ManualHeatDigitalOutput.Checked)
                {
                    ushort valorFinal = 8;
                    SetMaskValue(8, valorFinal, 9);
                    Cb_Outputs_ManualDigitalHeat_Value.Text = "100";
                    System.Threading.Monitor.Enter(this);
                    // The text was just set to "100", so Convert.ToInt64 parses the string
                    // directly to an integer instead of going through a double as the other
                    // handlers do.
                    UInt16 sendpayload = Convert.ToUInt16(Convert.ToInt64(Cb_Outputs_ManualDigitalHeat_Value.Text));
                    SetMaskValue(255, sendpayload, 29);
                    lastvalue = Cb_Outputs_ManualDigitalHeat_Value.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    // Unchecking clears bit 3 only; target 29 keeps its last percentage.
                    ushort valorFinal = 0;
                    SetMaskValue(8, valorFinal, 9);
                }
            }
        }
        /// <summary>
        /// Drives bit 4 (mask 16) at target 9 and, when checked, forces the digital-cool box to 100
        /// and sends 100 &lt;&lt; 8 = 25600 into the high byte of target 29.
        /// </summary>
        private void Chb_Outputs_ManualCoolDigitalOutput_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Outputs_ManualCoolDigitalOutput.Checked)
                {
                    ushort valorFinal = 16;
                    SetMaskValue(16, valorFinal, 9);
                    Cb_Outputs_ManualDigitalCool_Value.Text = "100";
                    System.Threading.Monitor.Enter(this);
                    UInt16 sendpayload = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualDigitalCool_Value.Text)) << 8);
                    SetMaskValue(65280, sendpayload, 29);
                    lastvalue = Cb_Outputs_ManualDigitalCool_Value.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    // Unchecking clears bit 4 only; the high byte of target 29 keeps its last
                    // value.
                    ushort valorFinal = 0;
                    SetMaskValue(16, valorFinal, 9);
                }
            }
        }
        /// <summary>
        /// Return-key counterpart of the digital-heat Leave handler, writing the rounded percentage
        /// to the low byte of target 29.
        /// </summary>
        private void Cb_Outputs_ManualDigitalHeat_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Cb_Outputs_ManualDigitalHeat_Value.Text) <= 100 ^ Convert.ToDouble(Cb_Outputs_ManualDigitalHeat_Value.Text) <= -0.1))
                    {
                        System.Threading.Monitor.Enter(this);
                        // As in the other percentage boxes, a value such as 99.5 rounds to the
                        // even 100, which still fits the low byte.
                        UInt16 sendpayload = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualDigitalHeat_Value.Text)));
                        SetMaskValue(255, sendpayload, 29);
                        lastvalue = Cb_Outputs_ManualDigitalHeat_Value.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 100)";
                        string title = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);
                        Cb_Outputs_ManualDigitalHeat_Value.Text = lastvalue;

                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 100)";
                string title = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Cb_Outputs_ManualDigitalHeat_Value.Text = lastvalue;

            }
        }
    }
}
