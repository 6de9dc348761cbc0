using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

namespace Caldelio
{
    public partial class Form_id_0334_fw_0208
    {

        private void Cb_Inputs_DI1_NormalState_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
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

        private void Cb_Inputs_DI1_regulation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_Inputs_DI1_regulation.Text == "Regulation enable")
                {
                    SetMaskValue(0x100, 0x100, 25);
                }
                if (Cb_Inputs_DI1_regulation.Text == "Regulation disable")
                {
                    SetMaskValue(0x100, 0x00, 25);
                }
            }
        }

        private void Chb_ControllerSettings_ShowMode_Humidity_CheckedChanged(object sender, EventArgs e)
        {
            // Nothing is written while a tab is being filled from the device.
            if (allowwrite == true)
            {
                if (Chb_ControllerSettings_ShowMode_Humidity.Checked == true)
                {
                    SetMaskValue(0x20, 0x20, 40);
                }
                else
                {
                    SetMaskValue(0x20, 0x00, 40);
                }
            }

        }

        private void Chb_Outputs_ManualOverHeat_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_Outputs_ManualOverHeat.Checked == true)
                {
                    SetMaskValue(2, 2, 9);
                    // The box is forced to 100 first, so the value written matches what is shown.
                    Tb_Outputs_ManualOverHeat_Value.Text = "100";
                    Monitor.Enter(this);
                    UInt16 hodnota = (UInt16)Convert.ToInt64(Convert.ToDouble(Tb_Outputs_ManualOverHeat_Value.Text));
                    SetMaskValue(0xFF, hodnota, (UInt16)10);
                    lastvalue = this.Tb_Outputs_ManualOverHeat_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    SetMaskValue(2, 0, 9);
                }
            }
        }

        private void Tb_Outputs_ManualOverHeat_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Outputs_ManualOverHeat_Value.Text;

        }

        private void Tb_Outputs_ManualOverHeat_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    if ((System.Convert.ToDouble(this.Tb_Outputs_ManualOverHeat_Value.Text) <= 100) ^ (System.Convert.ToDouble(this.Tb_Outputs_ManualOverHeat_Value.Text) <= -0.1))
                    {
                        Monitor.Enter(this);
                        UInt16 hodnota = (UInt16)Convert.ToInt64(Convert.ToDouble(Tb_Outputs_ManualOverHeat_Value.Text));
                        // Only the low byte of register 10 is replaced.
                        SetMaskValue(0xFF, hodnota, (UInt16)10);
                        lastvalue = this.Tb_Outputs_ManualOverHeat_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        // Displays the MessageBox.

                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Outputs_ManualOverHeat_Value.Text = lastvalue;
                    }
                }
            }
            catch (System.Exception)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.

                result = MessageBox.Show(message, caption, buttons);
                Tb_Outputs_ManualOverHeat_Value.Text = lastvalue;
            }
        }

        private void Tb_Temperature_MaxExternalTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_MaxExternalTemp.Text;

        }

        private void Tb_Temperature_MaxExternalTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // The upper bound here is 199, not 199.99, so 199.5 is rejected even though
                    // the message says 199,99.
                    if ((Convert.ToDouble (this.Tb_Temperature_MaxExternalTemp.Text) <= 199) ^ (System.Convert.ToDouble(this.Tb_Temperature_MaxExternalTemp.Text) <= -200))
                    {
                        Monitor.Enter(this);
                        // The value is stored in hundredths in register 30. For example, 45
                        // becomes 4500.
                        ushortvalue = unchecked((ushort)System.Convert.ToInt16(Convert.ToDouble(Tb_Temperature_MaxExternalTemp.Text) * 100));
                        SetMaskValue(0xFFFF, ushortvalue, (UInt16)30);
                        lastvalue = this.Tb_Temperature_MaxExternalTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        // Displays the MessageBox.

                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_MaxExternalTemp.Text = lastvalue;
                    }
                }
            }
            catch (System.Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.

                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_MaxExternalTemp.Text = lastvalue;
            }
        }

        private void Tb_Temperature_MaxExternalTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                // This applies the same 199 upper bound as the Enter-key path.
                if ((Convert.ToDouble(this.Tb_Temperature_MaxExternalTemp.Text) <= 199) ^ (System.Convert.ToDouble(this.Tb_Temperature_MaxExternalTemp.Text) <= -200))
                {
                    Monitor.Enter(this);
                    ushortvalue = unchecked((ushort)System.Convert.ToInt16(Convert.ToDouble(Tb_Temperature_MaxExternalTemp.Text) * 100));
                    SetMaskValue(0xFFFF, ushortvalue, (UInt16)30);
                    lastvalue = this.Tb_Temperature_MaxExternalTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    // Displays the MessageBox.

                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_MaxExternalTemp.Text = lastvalue;
                }
            }
            catch (System.Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.

                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_MaxExternalTemp.Text = lastvalue;
            }
        }

        private void Tb_Temperature_MaxRelativeTempCorrection_Enter(object sender, EventArgs e)
        {
            valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
        }

        private void Tb_Temperature_MaxRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // This accepts 0 <= x <= 199.99.
                    if ((System.Convert.ToDouble(this.Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99) ^ (System.Convert.ToDouble(this.Tb_Temperature_MaxRelativeTempCorrection.Text) < 0))
                    {
                        Monitor.Enter(this);
                        // The value is stored in hundredths. For example, 12.34 becomes 1234.
                        ushortvalue = System.Convert.ToUInt16(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * 100);
                        SetMaskValue(0xFFFF, ushortvalue, (UInt16)33);
                        valuemaxreltempcorr = this.Tb_Temperature_MaxRelativeTempCorrection.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 199,99)";
                        string caption = "Only number (0 -> 199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        // Displays the MessageBox.

                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
                    }
                }
            }
            catch (System.Exception)
            {
                string message = "Only number (0 -> 199,99)";
                string caption = "Only number (0 -> 199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.

                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
            }
        }

        private void Tb_Temperature_MaxRelativeTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                // This accepts 0 <= x <= 199.99, the same as the Enter-key path.
                if ((System.Convert.ToDouble(this.Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99) ^ (System.Convert.ToDouble(this.Tb_Temperature_MaxRelativeTempCorrection.Text) < 0))
                {
                    Monitor.Enter(this);
                    ushortvalue = System.Convert.ToUInt16(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * 100);
                    SetMaskValue(0xFFFF, ushortvalue, (UInt16)33);
                    valuemaxreltempcorr = this.Tb_Temperature_MaxRelativeTempCorrection.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 199,99)";
                    string caption = "Only number (0 -> 199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    // Displays the MessageBox.

                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
                }
            }
            catch (System.Exception)
            {
                string message = "Only number (0 -> 199,99)";
                string caption = "Only number (0 -> 199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.

                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
            }
        }

        private void Tb_Temperature_MaxTracingExternalTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_MaxTracingExternalTemp.Text;

        }

        private void Tb_Temperature_MaxTracingExternalTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // The upper bound is 199, so the accepted window is -200 < x <= 199.
                    if ((System.Convert.ToDouble(this.Tb_Temperature_MaxTracingExternalTemp.Text) <= 199) ^ (System.Convert.ToDouble(this.Tb_Temperature_MaxTracingExternalTemp.Text) <= -200))
                    {
                        Monitor.Enter(this);
                        // The value is stored in hundredths in register 31.
                        ushortvalue = unchecked((ushort)System.Convert.ToInt16(Convert.ToDouble(Tb_Temperature_MaxTracingExternalTemp.Text) * 100));
                        SetMaskValue(0xFFFF, ushortvalue, (UInt16)31);
                        lastvalue = this.Tb_Temperature_MaxTracingExternalTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        // Displays the MessageBox.

                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_MaxTracingExternalTemp.Text = lastvalue;
                    }
                }
            }
            catch (System.Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.

                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_MaxTracingExternalTemp.Text = lastvalue;
            }
        }

        private void Tb_Temperature_MaxTracingExternalTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                // This applies the same window and register 31 as the Enter-key path.
                if ((System.Convert.ToDouble(this.Tb_Temperature_MaxTracingExternalTemp.Text) <= 199) ^ (System.Convert.ToDouble(this.Tb_Temperature_MaxTracingExternalTemp.Text) <= -200))
                {
                    Monitor.Enter(this);
                    ushortvalue = unchecked((ushort)System.Convert.ToInt16(Convert.ToDouble(Tb_Temperature_MaxTracingExternalTemp.Text) * 100));
                    SetMaskValue(0xFFFF, ushortvalue, (UInt16)31);
                    lastvalue = this.Tb_Temperature_MaxTracingExternalTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    // Displays the MessageBox.

                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_MaxTracingExternalTemp.Text = lastvalue;
                }
            }
            catch (System.Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.

                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_MaxTracingExternalTemp.Text = lastvalue;
            }
        }

        private void Tb_Temperature_MaxUserSettingsTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;

        }

        private void Tb_Temperature_MaxUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // The window is -200 < x <= 199.99. Negative entries are stored in two's
                    // complement.
                    if ((System.Convert.ToDouble(this.Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99) ^ (System.Convert.ToDouble(this.Tb_Temperature_MaxUserSettingsTemp.Text) <= -200))
                    {
                        Monitor.Enter(this);
                        // The value is stored in hundredths in register 35.
                        ushortvalue = unchecked((ushort)System.Convert.ToInt16(Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) * 100));
                        SetMaskValue(0xFFFF, ushortvalue, (UInt16)35);
                        lastvalue = this.Tb_Temperature_MaxUserSettingsTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        // Displays the MessageBox.

                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
                    }
                }
            }
            catch (System.Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.

                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
            }
        }

        private void Tb_Temperature_MaxUserSettingsTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((System.Convert.ToDouble(this.Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99) ^ (System.Convert.ToDouble(this.Tb_Temperature_MaxUserSettingsTemp.Text) <= -200))
                {
                    Monitor.Enter(this);
                    ushortvalue = unchecked((ushort)System.Convert.ToInt16(Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) * 100));
                    SetMaskValue(0xFFFF, ushortvalue, (UInt16)35);
                    lastvalue = this.Tb_Temperature_MaxUserSettingsTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    // Displays the MessageBox.

                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
                }
            }
            catch (System.Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.

                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
            }
        }

        private void Tb_Temperature_MinRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // The XOR of two "<=" tests is true only when the value is above the lower
                    // bound and at or below the upper one. Here that means -200 < x <= 0, so -200
                    // itself is rejected and 0 is accepted.
                    if ((Convert.ToDouble(this.Tb_Temperature_MinRelativeTempCorrection.Text) <= 0) ^ (System.Convert.ToDouble(this.Tb_Temperature_MinRelativeTempCorrection.Text) <= -200))
                    {
                        Monitor.Enter(this);
                        // The value is stored negated in hundredths. For example, -1.5 becomes 150
                        // and -199.99 becomes 19999. Convert.ToUInt16 rounds to the nearest
                        // integer.
                        ushortvalue = System.Convert.ToUInt16(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * -100);
                        // The full 0xFFFF mask replaces all 16 bits of register 32.
                        SetMaskValue(0xFFFF, ushortvalue, 32);
                        // This remembers the last accepted text so a rejected entry can be put
                        // back.
                        valueminreltempcorr = this.Tb_Temperature_MinRelativeTempCorrection.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> 0)";
                        string caption = "Only number (-199,99 -> 0)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        // Displays the MessageBox.

                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
                    }
                }
            }
            catch (System.Exception)
            {
                string message = "Only number (-199,99 -> 0)";
                string caption = "Only number (-199,99 -> 0)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.

                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
            }
        }

        private void Tb_Temperature_MinRelativeTempCorrection_Leave(object sender, EventArgs e)
        {

            try
            {
                // The same window as on Enter applies: -200 < x <= 0.
                if ((Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0) ^ (System.Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= -200))
                {

                    Monitor.Enter(this);
                    ushortvalue = System.Convert.ToUInt16(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * -100);
                    SetMaskValue(0xFFFF, ushortvalue, 32);
                    valueminreltempcorr = this.Tb_Temperature_MinRelativeTempCorrection.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> 0)";
                    string caption = "Only number (-199,99 -> 0)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    // Displays the MessageBox.

                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
                }
            }
            catch (System.Exception)
            {
                string message = "Only number (-199,99 -> 0)";
                string caption = "Only number (-199,99 -> 0)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.

                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
            }
        }

        private void Tb_Temperature_MinUserSettingsTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;

        }

        private void Tb_Temperature_MinUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // The window is -200 < x <= 199.99. A negative entry times 100 is stored in
                    // two's complement.
                    if ((System.Convert.ToDouble(this.Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99) ^ (System.Convert.ToDouble(this.Tb_Temperature_MinUserSettingsTemp.Text) <= -200))
                    {
                        Monitor.Enter(this);
                        // The value is stored in hundredths in register 34. For example, 21.5
                        // becomes 2150.
                        ushortvalue = unchecked((ushort)System.Convert.ToInt16(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100));
                        SetMaskValue(0xFFFF, ushortvalue, (UInt16)34);
                        lastvalue = this.Tb_Temperature_MinUserSettingsTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        // Displays the MessageBox.

                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
                    }
                }
            }
            catch (System.Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.

                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
            }
        }

        private void Tb_Temperature_MinUserSettingsTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                // This applies the same window and conversion as the Enter-key path for register
                // 34.
                if ((System.Convert.ToDouble(this.Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99) ^ (System.Convert.ToDouble(this.Tb_Temperature_MinUserSettingsTemp.Text) <= -200))
                {
                    Monitor.Enter(this);
                    ushortvalue = unchecked((ushort)System.Convert.ToInt16(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100));
                    SetMaskValue(0xFFFF, ushortvalue, (UInt16)34);
                    lastvalue = this.Tb_Temperature_MinUserSettingsTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    // Displays the MessageBox.

                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
                }
            }
            catch (System.Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.

                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
            }
        }

        private string cashod;

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {


            // The temperature tab is read without clearing allowwrite.
            if (tabControl1.SelectedIndex == 3)
            {
                temperature();
            }
            if (tabControl1.SelectedIndex == 5)
            {
                // allowwrite is cleared while the controls are filled, so their change handlers do
                // not write the values just read back to the device. It is set again afterwards.
                allowwrite = false;
                outputs();
                allowwrite = true;
            }
            if (tabControl1.SelectedIndex == 0)
            {
                allowwrite = false;
                presencemode();
                allowedmodes();
                allowwrite = true;
            }
            if (tabControl1.SelectedIndex == 2)
            {
                allowwrite = false;
                readnastaveni();
                allowwrite = true;
            }
            if (tabControl1.SelectedIndex == 6)
            {
                allowwrite = false;
                serialport();
                allowwrite = true;
            }
            if (tabControl1.SelectedIndex == 4)
            {
                allowwrite = false;
                inputss();
                allowwrite = true;
            }
            if (tabControl1.SelectedIndex == 1)
            {
                allowwrite = false;
                allowedoperationsmodes();
                allowwrite = true;
            }
            if (tabControl1.SelectedIndex == 7)
            {
                allowwrite = false;
                readBacklight();
                allowwrite = true;
            }
            if (tabControl1.SelectedIndex == 8)
            {
                allowwrite = false;
                RHsett();
                allowwrite = true;
            }
        }

        private string cassec;
        private string casmin;
    }
}
