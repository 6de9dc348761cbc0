/*
 * Event handlers that turn edits on a device settings form into writes made through SetMaskValue.
 * Each call passes a bit pattern, a value and an item number, and different handlers pass separate
 * patterns for the same item; for example, item 10 gets 0x00FF from the heat box and 0xFF00 from
 * the cool box. Numeric boxes are checked on Return and again on focus loss, then scaled and
 * written while the form's monitor is held. The accepted text is kept in the shared lastvalue
 * field, which Enter handlers also fill and which is put back when input is rejected. Selection
 * and check handlers write only while allowwrite is true. reset asks for a reset, polls a status
 * item up to three times and confirms through SetValue, which checks the quality it reads back
 * before writing.
 */
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using System.Threading;
using System;
using System.Xml.Serialization;


namespace Caldelio
{
    public partial class FormFCR013_fw_0104 : Form
    {
        /// <summary>
        /// Only Return does anything. The text is parsed as a double in the current culture and
        /// accepted when it is greater than -200.0 and at most 199.99. The XOR is true only when
        /// the first test holds and the second fails: 150 gives true^false and passes, -250 gives
        /// true^true and 250 gives false^false, so both are rejected.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= -200.0))
                    {
                        // Holding the form's monitor keeps the write and the lastvalue update from
                        // interleaving with any other code that locks on this form instance.
                        Monitor.Enter(this);
                        // Hundredths are stored: 21.5 becomes 2150 and -12.34 becomes -1234.
                        // Convert.ToInt64 rounds to nearest with halves to even, so 0.125 gives
                        // 12.5 and then 12.
                        Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100);
                        // Item 34 is used here. The Max box writes item 35 with the same 65535
                        // pattern and the same scaling.
                        SetMaskValue(65535, value, 34);
                        // Remembered so that a later rejected entry can be put back to this
                        // accepted text.
                        this.lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // Out-of-range input writes nothing; the message is shown and the box
                        // reverts to lastvalue.
                        DialogResult dr = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        Tb_Temperature_MinUserSettingsTemp.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                DialogResult dr = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_MinUserSettingsTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Same check, scaling and write as the Return path, run each time the box loses focus. A
        /// value already accepted with Return is therefore written a second time on leaving.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= -200.0))
                {
                    Monitor.Enter(this);
                    Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100);
                    SetMaskValue(65535, value, 34);
                    this.lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult dr = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    Tb_Temperature_MinUserSettingsTemp.Text = this.lastvalue;
                }
            }
            catch (Exception ex)
            {
                DialogResult dr = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_MinUserSettingsTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Saves the text on focus so that a rejected edit can be undone to what the box showed
        /// when it was entered.
        /// </summary>
        private void Tb_Temperature_MaxUserSettingsTemp_Enter(object sender, EventArgs e)
        {
            this.lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
        }

        /// <summary>
        /// Mirrors the Min handler but writes item 35. The accepted range and the hundredths
        /// scaling are the same, so -5.25 is written as -525.
        /// </summary>
        private void Tb_Temperature_MaxUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= -200.0))
                    {
                        Monitor.Enter(this);
                        Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) * 100);
                        SetMaskValue(65535, value, 35);
                        this.lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult dr = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        Tb_Temperature_MaxUserSettingsTemp.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                DialogResult dr = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_MaxUserSettingsTemp.Text = this.lastvalue;
            }

        }

        /// <summary>
        /// Focus-loss counterpart of the Return handler above, also writing item 35.
        /// </summary>
        private void Tb_Temperature_MaxUserSettingsTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= -200.0))
                {
                    Monitor.Enter(this);
                    Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) * 100);
                    SetMaskValue(65535, value, 35);
                    this.lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult dr = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    Tb_Temperature_MaxUserSettingsTemp.Text = this.lastvalue;
                }
            }
            catch (Exception ex)
            {
                DialogResult dr = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_MaxUserSettingsTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Maps the two selectable texts to bit 0x100 of item 25: the bit is set for enable and
        /// cleared for disable. Any other text writes nothing, and no write happens while
        /// allowwrite is false.
        /// </summary>
        private void Cb_Inputs_DI1_regulation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Inputs_DI1_regulation.Text == "Regulation enable")
                {
                    SetMaskValue(0x100, 0x100, 25);
                }
                if (Cb_Inputs_DI1_regulation.Text == "Regulation disable")
                {
                    SetMaskValue(0x100, 0x000, 25);
                }
            }
        }

        /// <summary>
        /// Same mapping as DI1, but on bit 0x200 of item 25.
        /// </summary>
        private void Cb_Inputs_DI2_regulation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Inputs_DI2_regulation.Text == "Regulation enable")
                {
                    SetMaskValue(0x200, 0x200, 25);
                }
                if (Cb_Inputs_DI2_regulation.Text == "Regulation disable")
                {
                    SetMaskValue(0x200, 0x000, 25);
                }
            }
        }

        /// <summary>
        /// The DI1 normal state is kept in bit 0x400 of item 25: cleared for normally close, set
        /// for normally open.
        /// </summary>
        private void Cb_Inputs_DI1_NormalState_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Inputs_DI1_NormalState.Text == "Normally close")
                {
                    SetMaskValue(0x400, 0x00, 25);
                }
                if (Cb_Inputs_DI1_NormalState.Text == "Normally open")
                {
                    SetMaskValue(0x400, 0x400, 25);
                }
            }
        }

        /// <summary>
        /// DI2 uses bit 0x800 of item 25 with the same mapping. Each of the bits 0x100, 0x200,
        /// 0x400 and 0x800 of item 25 is written by exactly one of these four handlers.
        /// </summary>
        private void Cb_Inputs_DI2_NormalState_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Inputs_DI2_NormalState.Text == "Normally close")
                {
                    SetMaskValue(0x800, 0x00, 25);
                }
                if (Cb_Inputs_DI2_NormalState.Text == "Normally open")
                {
                    SetMaskValue(0x800, 0x800, 25);
                }
            }
        }

        /// <summary>
        /// CheckedChanged on a radio button fires both when it gains its check and when it loses
        /// it, so every switch writes bit 0x80 of item 28. The bit is cleared when 2pipe is checked
        /// and set otherwise.
        /// </summary>
        private void Rb_ControllerType_FancoilType_2pipe_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerType_FancoilType_2pipe.Checked == true)
                {
                    SetMaskValue(0x80, 0x00, 28);
                }
                else
                {
                    SetMaskValue(0x80, 0x80, 28);
                }
            }
        }

        /// <summary>
        /// The check box drives bit 0x20 of item 9, set when checked. Bits 0x02 and 0x04 of the
        /// same item are written by the DO1 and DO2 handlers.
        /// </summary>
        private void ChbOutputsManualSWCO_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (ChbOutputsManualSWCO.Checked == true)
                {
                    SetMaskValue(0x020, 0x020, 9);
                }
                else
                {
                    SetMaskValue(0x20, 0x00, 9);
                }
            }
        }

        /// <summary>
        /// Writes 0 and then 1 to bit 0x1 of item 31, so the bit passes through 0 and ends set.
        /// Swapping the two calls would leave it cleared.
        /// </summary>
        private void Bt_Digital_LatchDI1Clear_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x1, 0x000, 31);
            SetMaskValue(0x1, 0x001, 31);
        }

        /// <summary>
        /// Disabled clears bit 0x01 of item 31. Log(1) and Log(0) both set that bit and differ only
        /// in bit 0x01 of item 30, which is set for Log(1) and cleared for Log(0).
        /// </summary>
        private void Cb_Digital_LatchStateDI1Enabled_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Disabled")
                {
                    SetMaskValue(0x01, 0x00, 31);
                }
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(1)")
                {
                    SetMaskValue(0x01, 0x01, 31);
                    SetMaskValue(0x01, 0x01, 30); //log(1)
                }
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(0)")
                {
                    SetMaskValue(0x01, 0x01, 31);
                    SetMaskValue(0x01, 0x00, 30); //Log(0)
                }
            }
        }

        /// <summary>
        /// DI2 version of the handler above, using bit 0x02 in items 31 and 30.
        /// </summary>
        private void Cb_Digital_LatchStateDI2Enabled_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Disabled")
                {
                    SetMaskValue(0x02, 0x00, 31);
                }
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(1)")
                {
                    SetMaskValue(0x02, 0x02, 31);
                    SetMaskValue(0x02, 0x02, 30); //log(1)
                }
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(0)")
                {
                    SetMaskValue(0x02, 0x02, 31);
                    SetMaskValue(0x02, 0x00, 30); //Log(0)
                }
            }
        }

        /// <summary>
        /// Same three choices on other items: bit 0x01 of item 30 is set for either Log choice, and
        /// bit 0x01 of item 37 carries the Log(1) or Log(0) level. The high byte of item 37 is
        /// written by the presence off delay box through 0xFF00. The clear button is enabled only
        /// for the two Log choices.
        /// </summary>
        private void Cb_Digital_LatchStateDI1Enabled_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Disabled")
                {
                    SetMaskValue(0x01, 0x00, 30);
                    Bt_Digital_LatchDI1Clear.Enabled = false;
                }
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(1)")
                {
                    SetMaskValue(0x01, 0x01, 30); //enable Latch
                    SetMaskValue(0x01, 0x01, 37); //log(1)
                    Bt_Digital_LatchDI1Clear.Enabled = true;
                }
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(0)")
                {
                    SetMaskValue(0x01, 0x01, 30); //enable Latch
                    SetMaskValue(0x01, 0x00, 37); //Log(0)
                    Bt_Digital_LatchDI1Clear.Enabled = true;
                }
            }
        }

        /// <summary>
        /// DI2 version: bit 0x02 of items 30 and 37, and the DI2 clear button.
        /// </summary>
        private void Cb_Digital_LatchStateDI2Enabled_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Disabled")
                {
                    SetMaskValue(0x02, 0x00, 30);
                    Bt_Digital_LatchDI2Clear.Enabled = false;
                }
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(1)")
                {
                    SetMaskValue(0x02, 0x02, 30); //enable Latch
                    SetMaskValue(0x02, 0x02, 37); //log(1)
                    Bt_Digital_LatchDI2Clear.Enabled = true;
                }
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(0)")
                {
                    SetMaskValue(0x02, 0x02, 30); //enable Latch
                    SetMaskValue(0x02, 0x00, 37); //Log(0)
                    Bt_Digital_LatchDI2Clear.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Same 0-then-1 sequence as the other clear handler, but on item 30. Bit 0x1 ends set,
        /// matching the state a Log choice leaves.
        /// </summary>
        private void Bt_Digital_LatchDI1Clear_Click_1(object sender, EventArgs e)
        {
            SetMaskValue(0x1, 0x000, 30);
            SetMaskValue(0x1, 0x001, 30);
        }

        /// <summary>
        /// Same 0-then-1 sequence on bit 0x02 of item 30 for DI2.
        /// </summary>
        private void Bt_Digital_DI2Clear_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x02, 0x000, 30);
            SetMaskValue(0x02, 0x002, 30);
        }

        private void sWResetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            reset();
        }
        /// <summary>
        /// Stops ReadingTimer, sets bit 0x0002 of item 2, then polls up to three times for bit
        /// 0x2000 in the status value. When it sees the bit, it writes 1 to address 1001 through
        /// SetValue and reports success. The timer is turned back on after the loop whether or not
        /// the reset was confirmed.
        /// </summary>
        private void reset()
        {
            // Keeps the timer from ticking while the request is made and the status is polled.
            ReadingTimer.Enabled = false;
            SetMaskValue(0x0002, 0x0002, 2);
            for (int i = 0; i < 3; i++)
            {
                // Registration and UpdateItem on mStatusItem are repeated on every attempt, before
                // m100Variables[0] is read.
                CreateAndRegisterVariables100(2, 1);
                this.mDriver.UpdateItem(mStatusItem);
                Int64 mpStatus = ((CommunicationVariable)m100Variables[0]).GetInt64(0, out attributes);
                // A status of 0x2001 has bit 0x2000 set and ends the loop at once. A status of
                // 0x0001 does not, and leads to a 100 ms pause before the next attempt.
                if ((mpStatus & 0x2000) > 0)
                {
                    // SetValue can still refuse this write when the quality it reads is flagged,
                    // and then shows its own error box.
                    SetValue(1, 1001);
                    DialogResult result = MessageBox.Show("Reset OK!", "Reset", MessageBoxButtons.OK);
                    break;
                }
                else
                {
                    Thread.Sleep(100);
                }
                // Reached with a failure only on the third attempt, because success on any attempt
                // breaks out before this test. A full failure costs three 100 ms sleeps.
                if (i == 2)
                {
                    DialogResult result = MessageBox.Show("Reset error!", "Reset error!", MessageBoxButtons.OK);
                }

            }



            ReadingTimer.Enabled = true;
        }

        /// <summary>
        /// Records the heat override text on focus for a later restore.
        /// </summary>
        private void Cb_Outputs_ManualOverHeat_Value_Enter(object sender, EventArgs e)
        {
            this.lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
        }

        /// <summary>
        /// Accepts values greater than -0.1 and at most 100 through the same XOR test: 100.0
        /// passes, while 100.5 and -1 fail. The number is rounded to a whole value and written to
        /// the low byte (0x00FF) of item 10.
        /// </summary>
        private void Cb_Outputs_ManualOverHeat_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= 100.0) ^ (Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= -0.1))
                    {
                        Monitor.Enter(this);
                        // Convert.ToInt64 rounds, so 55.6 becomes 56 and -0.05 becomes 0. The
                        // range keeps the result within 0..100, which fits the low byte.
                        UInt16 value= (UInt16)Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text));
                        SetMaskValue(0x00FF, value, 10);
                        this.lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult dr = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                        Cb_Outputs_ManualOverHeat_Value.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                DialogResult dr = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                Cb_Outputs_ManualOverHeat_Value.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss path with the same range and the same low-byte write to item 10.
        /// </summary>
        private void Cb_Outputs_ManualOverHeat_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= 100.0) ^ (Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= -0.1))
                {
                    Monitor.Enter(this);
                    UInt16 value = (UInt16)Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text));
                    SetMaskValue(0x00FF, value, 10);
                    this.lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult dr = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                    Cb_Outputs_ManualOverHeat_Value.Text = this.lastvalue;
                }
            }
            catch (Exception ex)
            {
                DialogResult dr = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                Cb_Outputs_ManualOverHeat_Value.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Records the cool override text on focus for a later restore.
        /// </summary>
        private void Cb_Outputs_ManualOverCool_Value_Enter(object sender, EventArgs e)
        {
            this.lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
        }

        /// <summary>
        /// The cool override uses the high byte of item 10. The rounded value is shifted left by 8,
        /// so 75 becomes 0x4B00 (19200) under 0xFF00, and the heat byte is not touched.
        /// </summary>
        private void Cb_Outputs_ManualOverCool_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= 100.0) ^ (Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= -0.1))
                    {
                        Monitor.Enter(this);
                        UInt16 value = (UInt16)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text))<<8);
                        SetMaskValue(0xFF00, value, 10);
                        this.lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult dr = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                        Cb_Outputs_ManualOverCool_Value.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                DialogResult dr = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                Cb_Outputs_ManualOverCool_Value.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss path with the same range and the same high-byte write.
        /// </summary>
        private void Cb_Outputs_ManualOverCool_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= 100.0) ^ (Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= -0.1))
                {
                    Monitor.Enter(this);
                    UInt16 value = (UInt16)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text)) << 8);
                    SetMaskValue(0xFF00, value, 10);
                    this.lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult dr = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                    Cb_Outputs_ManualOverCool_Value.Text = this.lastvalue;
                }
            }
            catch (Exception ex)
            {
                DialogResult dr = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                Cb_Outputs_ManualOverCool_Value.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Toggling this check box writes nothing.
        /// </summary>
        private void Chb_Outputs_ManualOverHeat_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Toggling this check box writes nothing either.
        /// </summary>
        private void Chb_Outputs_ManualOverCool_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// When checked, sets bit 0x0002 of item 9 and forces the heat override to 100, writing it
        /// to the low byte of item 10 and to lastvalue. Unchecking clears only the bit and leaves
        /// the heat byte as it was. Nothing is written while allowwrite is false.
        /// </summary>
        private void Chb_Outputs_Manual_DO1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_Outputs_Manual_DO1.Checked == true)
                {

                    SetMaskValue(0x0002, 0x0002, 9);
                    // The text is set first because the next lines parse it back, so the write
                    // always sends 100 (0x64).
                    Cb_Outputs_ManualOverHeat_Value.Text = "100";
                    //Heat action
                    Monitor.Enter(this);
                    UInt16 value = (UInt16)Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text));
                    SetMaskValue(0x00FF, value, 10);
                    this.lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
                    Monitor.Exit(this);

                }
                else
                {
                    SetMaskValue(0x0002, 0x0000, 9);
                }
            }
        }


        /// <summary>
        /// DO2 counterpart using bit 0x0004 of item 9. When checked, the cool override is forced to
        /// 100 and written as 100 &lt;&lt; 8 = 0x6400 under 0xFF00 of item 10.
        /// </summary>
        private void Chb_Outputs_Manual_DO2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_Outputs_Manual_DO2.Checked == true)
                {
                    SetMaskValue(0x0004, 0x0004, 9);
                    Cb_Outputs_ManualOverCool_Value.Text = "100";
                    //Cool action
                    Monitor.Enter(this);
                    UInt16 value = (UInt16)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text)) << 8);
                    SetMaskValue(0xFF00, value, 10);
                    this.lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    SetMaskValue(0x0004, 0x0000, 9);
                }
            }
        }

        /// <summary>
        /// Registers the variable for adresa, refreshes mStatusItem and reads mStatus to get its
        /// attributes, which are then passed back on the write. If the quality has the 2 bit set,
        /// an error box is shown and nothing is written. Otherwise setvalue is set as the write
        /// value and WriteItem is called.
        /// </summary>
        private void SetValue(Int16 setvalue, Int32 adresa)
        {
            CreateAndRegisterVariables(adresa);
            this.mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes attrSelectGrid;
            Int64 mValue = ((CommunicationVariable)mStatus).GetInt64(0, out attrSelectGrid);


            // A quality of 6 has the 2 bit set and blocks the write; a quality of 4 does not.
            if (((int)attrSelectGrid.Quality & 2) == 2)
            {
                DialogResult dr = MessageBox.Show("Set error!", "Set error!", MessageBoxButtons.OK);
            }
            else
            {
                ((CommunicationVariable)mStatus).SetInt64Value(ValueSelection.WriteValue, setvalue, attrSelectGrid);
                this.mDriver.WriteItem(mStatusItem);
            }
        }

        /// <summary>
        /// Accepts values greater than -0.1 and at most 2550 through the XOR test. Other keys do
        /// nothing.
        /// </summary>
        private void Tb_ControllerSettings_FanStartDelay_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) <= 2550) ^ (Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) <= -0.1))
                    {
                        Monitor.Enter(this);
                        // Divides by 10, rounds and shifts into the high byte of item 40. For
                        // example, 2550 becomes 255 << 8 = 0xFF00. 125 becomes 12.5, which rounds
                        // to even 12 and gives 0x0C00, while 135 gives 14 and 0x0E00. Input is
                        // therefore kept in steps of 10, and 0..2550 fits one byte.
                        UInt16 value = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) / 10) << 8);
                        SetMaskValue(0xFF00, value, 40);
                        this.lastvalue = Tb_ControllerSettings_FanStartDelay.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult dr = MessageBox.Show("Only number (0 -> 2550)", "Edit return time", MessageBoxButtons.OK);
                        Tb_ControllerSettings_FanStartDelay.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                DialogResult dr = MessageBox.Show("Only number (0 -> 2550)", "Fan start delay", MessageBoxButtons.OK);
                Tb_ControllerSettings_FanStartDelay.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Saves the fan delay text on focus.
        /// </summary>
        private void Tb_ControllerSettings_FanStartDelay_Enter(object sender, EventArgs e)
        {
            this.lastvalue = Tb_ControllerSettings_FanStartDelay.Text;
        }

        /// <summary>
        /// Focus-loss path with the same range and the same high-byte write to item 40.
        /// </summary>
        private void Tb_ControllerSettings_FanStartDelay_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) <= 2550) ^ (Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) <= -0.1))
                {
                    Monitor.Enter(this);
                    UInt16 value = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) / 10) << 8);
                    SetMaskValue(0xFF00, value, 40);
                    this.lastvalue = Tb_ControllerSettings_FanStartDelay.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult dr = MessageBox.Show("Only number (0 -> 2550)", "Edit return time", MessageBoxButtons.OK);
                    Tb_ControllerSettings_FanStartDelay.Text = this.lastvalue;
                }
            }
            catch (Exception ex)
            {
                DialogResult dr = MessageBox.Show("Only number (0 -> 2550)", "Fan start delay", MessageBoxButtons.OK);
                Tb_ControllerSettings_FanStartDelay.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Unlike the other boxes, the range test uses &amp; with two plain bounds: 0 to 255
        /// inclusive. Both sides are parsed because &amp; does not short-circuit.
        /// </summary>
        private void Tb_ControllerSettings_PresenceOffDelay_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text) <= 255) & (Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text) >= 0))
                    {
                        Monitor.Enter(this);
                        // The rounded value goes into the high byte of item 37: 30 becomes 0x1E00,
                        // 254.5 rounds to even 254, and 255 gives 0xFF00, the largest value the
                        // byte holds.
                        UInt16 value = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text)) << 8);
                        SetMaskValue(0xFF00, value, 37);
                        this.lastvalue = Tb_ControllerSettings_PresenceOffDelay.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult dr = MessageBox.Show("Only number (0 -> 255)", "Presence off delay", MessageBoxButtons.OK);
                        Tb_ControllerSettings_PresenceOffDelay.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                DialogResult dr = MessageBox.Show("Only number (0 -> 255)", "Presence off delay", MessageBoxButtons.OK);
                Tb_ControllerSettings_PresenceOffDelay.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss path with the same 0 to 255 check and the same high-byte write to item 37.
        /// </summary>
        private void Tb_ControllerSettings_PresenceOffDelay_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text) <= 255) & (Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text) >= 0))
                {
                    Monitor.Enter(this);
                    UInt16 value = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text)) << 8);
                    SetMaskValue(0xFF00, value, 37);
                    this.lastvalue = Tb_ControllerSettings_PresenceOffDelay.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult dr = MessageBox.Show("Only number (0 -> 255)", "Presence off delay", MessageBoxButtons.OK);
                    Tb_ControllerSettings_PresenceOffDelay.Text = this.lastvalue;
                }
            }
            catch (Exception ex)
            {
                DialogResult dr = MessageBox.Show("Only number (0 -> 255)", "Presence off delay", MessageBoxButtons.OK);
                Tb_ControllerSettings_PresenceOffDelay.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Saves the presence delay text on focus.
        /// </summary>
        private void Tb_ControllerSettings_PresenceOffDelay_Enter(object sender, EventArgs e)
        {
            this.lastvalue = Tb_ControllerSettings_PresenceOffDelay.Text;
        }

        /// <summary>
        /// Bit 0x0040 of item 28 is cleared when Logical is checked and set otherwise. Bit 0x80 of
        /// the same item is written by the fancoil type radio.
        /// </summary>
        private void Rb_SettingsStates_InputLevel_Logical_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_SettingsStates_InputLevel_Logical.Checked == true)
                {
                    SetMaskValue(0x0040, 0x0000, 28);
                }
                else
                {
                    SetMaskValue(0x0040, 0x0040, 28);
                }
            }
        }

        /// <summary>
        /// Copies the text of Cb_Outputs_ManualOverHeat_Value, not of a DO1 control, into the
        /// shared lastvalue.
        /// </summary>
        private void Cb_Outputs_Manual_DO1_Value_Enter(object sender, EventArgs e)
        {
            this.lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
        }
    }
}
