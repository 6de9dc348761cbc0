using System;
using System.Windows.Forms;
namespace Caldelio
{
    public partial class FormUI09x_fw_0205 : System.Windows.Forms.Form
    {
        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void Tb_CO2_0percentCO2_Leave(object sender, EventArgs e)
        {
            try
            {
                if (((Convert.ToDouble(Tb_CO2_0percentCO2.Text) <= 65535)) != (Convert.ToDouble(Tb_CO2_0percentCO2.Text) < 0.0))
                {
                    System.Threading.Monitor.Enter(this);
                    UInt16 tempint = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_CO2_0percentCO2.Text)));
                    SetMaskValue(Convert.ToInt64(0xFFFF), tempint, 202);
                    lastvalue = Tb_CO2_0percentCO2.Text;
                    System.Threading.Monitor.Exit(this);

                }

                else
                {
                    string message = "Only number (0 -> 65535)";
                    string caption = "Only number (0 -> 65535)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_CO2_0percentCO2.Text = lastvalue;
                }
            }

            catch (Exception exs)
            {
                string message = "Only number (0 -> 65535)";
                string caption = "Only number (0 -> 65535)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_CO2_0percentCO2.Text = lastvalue;
            }
        }

        private void Tb_CO2_CO2corr_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_CO2_CO2corr.Text;
        }

        private void Tb_CO2_CO2corr_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    if (((Convert.ToDouble(Tb_CO2_CO2corr.Text) <= 32767) != (Convert.ToDouble(Tb_CO2_CO2corr.Text) <= -32766)))
                    {
                        System.Threading.Monitor.Enter(this);
                        Int64 tempint = Convert.ToInt64(Convert.ToDouble(Tb_CO2_CO2corr.Text));
                        SetMaskValue(Convert.ToInt64(0xFFFF), tempint, 203);
                        lastvalue = Tb_CO2_CO2corr.Text;
                        System.Threading.Monitor.Exit(this);
                    }

                    else
                    {
                        string message = "Only number (-32766 -> +32767)";
                        string caption = "Only number (-32766 -> +32767)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_CO2_CO2corr.Text = lastvalue;
                    }
                }
            }

            catch (Exception exs)
            {
                string message = "Only number (-32766 -> +32767)";
                string caption = "Only number (-32766 -> +32767)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_CO2_CO2corr.Text = lastvalue;
            }
        }

        private void Tb_CO2_CO2corr_Leave(object sender, EventArgs e)
        {
            try
            {
                if (((Convert.ToDouble(Tb_CO2_CO2corr.Text) <= 32767) != (Convert.ToDouble(Tb_CO2_CO2corr.Text) <= -32766)))
                {
                    System.Threading.Monitor.Enter(this);
                    Int64 tempint = Convert.ToInt64(Convert.ToDouble(Tb_CO2_CO2corr.Text));
                    SetMaskValue(Convert.ToInt64(0xFFFF), tempint, 203);
                    lastvalue = Tb_CO2_CO2corr.Text;
                    System.Threading.Monitor.Exit(this);
                }

                else
                {
                    string message = "Only number (-32766 -> +32767)";
                    string caption = "Only number (-32766 -> +32767)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_CO2_CO2corr.Text = lastvalue;
                }
            }

            catch (Exception exs)
            {
                string message = "Only number (-32766 -> +32767)";
                string caption = "Only number (-32766 -> +32767)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_CO2_CO2corr.Text = lastvalue;
            }
        }

        private void Tb_CO2_CO2set_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_CO2_CO2set.Text;
        }

        private void Tb_CO2_CO2set_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    if (((Convert.ToDouble(Tb_CO2_CO2set.Text) <= 65535)) != (Convert.ToDouble(Tb_CO2_CO2set.Text) < 0.0))
                    {
                        System.Threading.Monitor.Enter(this);
                        UInt16 tempint = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_CO2_CO2set.Text)));
                        SetMaskValue(Convert.ToInt64(0xFFFF), tempint, 69);
                        lastvalue = Tb_CO2_CO2set.Text;
                        System.Threading.Monitor.Exit(this);
                    }

                    else
                    {
                        string message = "Only number (0 -> 65535)";
                        string caption = "Only number (0 -> 65535)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_CO2_CO2set.Text = lastvalue;
                    }
                }
            }

            catch (Exception exs)
            {
                string message = "Only number (0 -> 65535)";
                string caption = "Only number (0 -> 65535)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_CO2_CO2set.Text = lastvalue;
            }
        }

        private void Tb_CO2_CO2set_Leave(object sender, EventArgs e)
        {
            try
            {
                if (((Convert.ToDouble(Tb_CO2_CO2set.Text) <= 65535)) != (Convert.ToDouble(Tb_CO2_CO2set.Text) < 0.0))
                {
                    System.Threading.Monitor.Enter(this);
                    UInt16 tempint = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_CO2_CO2set.Text)));
                    SetMaskValue(Convert.ToInt64(0xFFFF), tempint, 69);
                    lastvalue = Tb_CO2_CO2set.Text;
                    System.Threading.Monitor.Exit(this);

                }

                else
                {
                    string message = "Only number (0 -> 65535)";
                    string caption = "Only number (0 -> 65535)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_CO2_CO2set.Text = lastvalue;
                }
            }

            catch (Exception exs)
            {
                string message = "Only number (0 -> 65535)";
                string caption = "Only number (0 -> 65535)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_CO2_CO2set.Text = lastvalue;
            }
        }

        private void Cb_CO2_OperationMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_CO2_OperationMode.Text == "%")
                {
                    SetMaskValue(Convert.ToInt64(0x20), Convert.ToInt64(0x0), 22);
                }
                else
                {
                    SetMaskValue(Convert.ToInt64(0x20), Convert.ToInt64(0x20), 22);
                }
            }
        }

        private void Tb_CO2_CO2Hysteresis_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_CO2_CO2Hysteresis.Text;
        }

        private void Tb_CO2_CO2Hysteresis_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    if (((Convert.ToDouble(Tb_CO2_CO2Hysteresis.Text) <= 255) != (Convert.ToDouble(Tb_CO2_CO2Hysteresis.Text) < 0.0)))
                    {
                        System.Threading.Monitor.Enter(this);
                        Int64 tempint = Convert.ToInt64(Convert.ToDouble(Tb_CO2_CO2Hysteresis.Text));
                        SetMaskValue(Convert.ToInt64(0xFF), tempint, 5);
                        lastvalue = Tb_CO2_CO2Hysteresis.Text;
                        System.Threading.Monitor.Exit(this);
                    }

                    else
                    {
                        string message = "Only number (0 -> 255)";
                        string caption = "Only number (0 -> 255)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_CO2_CO2Hysteresis.Text = lastvalue;
                    }
                }
            }

            catch (Exception exs)
            {
                string message = "Only number (0 -> 255)";
                string caption = "Only number (0 -> 255)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_CO2_CO2Hysteresis.Text = lastvalue;
            }
        }

        private void Tb_CO2_CO2Hysteresis_Leave(object sender, EventArgs e)
        {
            try
            {
                if (((Convert.ToDouble(Tb_CO2_CO2Hysteresis.Text) <= 255) != (Convert.ToDouble(Tb_CO2_CO2Hysteresis.Text) < 0.0)))
                {
                    System.Threading.Monitor.Enter(this);
                    Int64 tempint = Convert.ToInt64(Convert.ToDouble(Tb_CO2_CO2Hysteresis.Text));
                    SetMaskValue(Convert.ToInt64(0xFF), tempint, 5);
                    lastvalue = Tb_CO2_CO2Hysteresis.Text;
                    System.Threading.Monitor.Exit(this);
                }

                else
                {
                    string message = "Only number (0 -> 255)";
                    string caption = "Only number (0 -> 255)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_CO2_CO2Hysteresis.Text = lastvalue;
                }
            }

            catch (Exception exs)
            {
                string message = "Only number (0 -> 255)";
                string caption = "Only number (0 -> 255)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_CO2_CO2Hysteresis.Text = lastvalue;
            }
        }

        private void Cb_CO2_DO1settings_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_CO2_DO1settings.Text == "Remote")
                {
                    SetMaskValue(Convert.ToInt64(0x0300), Convert.ToInt64(0x0000), 5);
                }

                if (Cb_CO2_DO1settings.Text == "CO2stat")
                {
                    SetMaskValue(Convert.ToInt64(0x0300), Convert.ToInt64(0x0100), 5);
                }
                if (Cb_CO2_DO1settings.Text == "Thermostat")
                {
                    SetMaskValue(Convert.ToInt64(0x0300), Convert.ToInt64(0x0200), 5);
                }
                if (Cb_CO2_DO1settings.Text == "Hygrostat")
                {
                    SetMaskValue(Convert.ToInt64(0x0300), Convert.ToInt64(0x0300), 5);
                }
            }
        }

        private void Cb_Backlight_Mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_Backlight_Mode.SelectedIndex == 0)
                {
                    SetMaskValue(Convert.ToInt64(0x0001), Convert.ToInt64(0x0000), 208);

                }
                if (Cb_Backlight_Mode.SelectedIndex == 1)
                {
                    SetMaskValue(Convert.ToInt64(0x0001), Convert.ToInt64(0x0001), 208);

                }
            }


        }

        private void Cb_Backlight_LCD_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_Backlight_LCD.SelectedIndex == 0)
                {
                    SetMaskValue(Convert.ToInt64(0x02), Convert.ToInt64(0x0000), 208);

                }
                else
                {
                    SetMaskValue(Convert.ToInt64(0x02), Convert.ToInt64(0x0002), 208);

                }
            }
        }

        private void Cb_Backlight_Knob_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_Backlight_Knob.SelectedIndex == 0)
                {
                    SetMaskValue(Convert.ToInt64(0x04), Convert.ToInt64(0x0000), 208);

                }
                else
                {
                    SetMaskValue(Convert.ToInt64(0x04), Convert.ToInt64(0x0004), 208);

                }
            }
        }

        private void Tb_Backlight_LCDIntensityHight_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Backlight_LCDIntensityHight.Text;
        }

        private void Tb_Backlight_LCDIntensityLow_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Backlight_LCDIntensityLow.Text;
        }

        private void Tb_Backlight_LCDAfterglow_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Backlight_LCDAfterglow.Text;
        }

        private void Tb_Backlight_KNOBIntensityHight_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Backlight_KNOBIntensityHight.Text;
        }

        private void Tb_Backlight_KNOBIntensityLow_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Backlight_KNOBIntensityLow.Text;
        }

        private void Tb_Backlight_KNOBAfterglow_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Backlight_KNOBAfterglow.Text;
        }

        private void Tb_Backlight_LCDIntensityHight_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                SetValueFromControl(Tb_Backlight_LCDIntensityHight, 210, "LSB", 0, 100);
            }
        }



        private void Bt_Digital_DI2Clear_Click(object sender, EventArgs e)
        {

        }
        private void Bt_Digital_DI2Clear_Click_1(object sender, EventArgs e)
        {
            SetMaskValue(0x200, 0x000, latchenable);
            SetMaskValue(0x200, 0x200, latchenable);
        }

        private void BTRelay1_Click_1(object sender, EventArgs e)
        {
            SetRelayValue(1);
        }

        private void BtRelay2_Click_1(object sender, EventArgs e)
        {
            SetRelayValue(2);
        }

        private void Cb_Digital_DO2_OfflineAction_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    longvalue3 = longvalue3 & (~0x0000FF00L);
                    longvalue3 = longvalue3 | (Convert.ToInt64(Cb_Digital_WaitTime.Text) << 8);

                    if (Cb_Digital_DO1_OfflineAction.Text == "None")
                    {
                        longvalue2 = longvalue2 & (~0x00000100L);
                        longvalue2 = longvalue2 | 0;
                    }
                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay On")
                    {
                        longvalue2 = longvalue2 & (~0x00000100L);
                        longvalue2 = longvalue2 | (0x00000100);

                        longvalue3 = longvalue3 & (~0x00000001L);
                        longvalue3 = longvalue3 | (0x00000001);
                    }
                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay Off")
                    {
                        longvalue2 = longvalue2 & (~0x00000100L);
                        longvalue2 = longvalue2 | (0x00000100);

                        longvalue3 = longvalue3 & (~0x00000001L);
                        longvalue3 = longvalue3 | (0x00000000);
                    }

                    if (Cb_Digital_DO2_OfflineAction.Text == "None")
                    {
                        longvalue2 = longvalue2 & (~0x00000200L);
                        longvalue2 = longvalue2 | 0;
                    }
                    if (Cb_Digital_DO2_OfflineAction.Text == "Relay On")
                    {
                        longvalue2 = longvalue2 & (~0x00000200L);
                        longvalue2 = longvalue2 | (0x00000200);

                        longvalue3 = longvalue3 & (~0x00000002L);
                        longvalue3 = longvalue3 | (0x00000002);
                    }
                    if (Cb_Digital_DO2_OfflineAction.Text == "Relay Off")
                    {
                        longvalue2 = longvalue2 & (~0x00000200L);
                        longvalue2 = longvalue2 | (0x00000200);

                        longvalue3 = longvalue3 & (~0x00000002L);
                        longvalue3 = longvalue3 | (0x00000000);
                    }

                    if (Cb_Digital_DO1_StartAction.Text == "None")
                    {
                        longvalue4 = longvalue4 & (~0x00000001L);
                        longvalue4 = longvalue4 | 0;
                    }
                    if (Cb_Digital_DO1_StartAction.Text == "Relay On")
                    {
                        longvalue4 = longvalue4 & (~0x00000001L);
                        longvalue4 = longvalue4 | (0x00000001);

                        longvalue4 = longvalue4 & (~0x00000100L);
                        longvalue4 = longvalue4 | (0x00000100);
                    }
                    if (Cb_Digital_DO1_StartAction.Text == "Relay Off")
                    {
                        longvalue4 = longvalue4 & (~0x00000001L);
                        longvalue4 = longvalue4 | (0x00000001);

                        longvalue4 = longvalue4 & (~0x00000100L);
                        longvalue4 = longvalue4 | (0x00000000);
                    }


                    if (Cb_Digital_DO2_StartAction.Text == "None")
                    {
                        longvalue4 = longvalue4 & (~0x00000002L);
                        longvalue4 = longvalue4 | 0;
                    }
                    if (Cb_Digital_DO2_StartAction.Text == "Relay On")
                    {
                        longvalue4 = longvalue4 & (~0x00000002L);
                        longvalue4 = longvalue4 | (0x00000002);

                        longvalue4 = longvalue4 & (~0x00000200L);
                        longvalue4 = longvalue4 | (0x00000200);
                    }
                    if (Cb_Digital_DO2_StartAction.Text == "Relay Off")
                    {
                        longvalue4 = longvalue4 & (~0x00000002L);
                        longvalue4 = longvalue4 | (0x00000002);

                        longvalue4 = longvalue4 & (~0x00000200L);
                        longvalue4 = longvalue4 | (0x00000000);
                    }

                    SetValue(longvalue3, relaystate);
                    SetValue(longvalue4, relaystart);
                    SetMaskValue(0x0300, longvalue2 & 0x0300, latchstate);
                }
                catch (Exception exs)
                {
                    string message = "Only numbers";
                    string caption = "Only numbers";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);

                }
                System.Threading.Monitor.Exit(this);
            }
        }

        private void Cb_Digital_DO2_StartAction_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    longvalue3 = longvalue3 & (~0x0000FF00L);
                    longvalue3 = longvalue3 | (Convert.ToInt64(Cb_Digital_WaitTime.Text) << 8);

                    if (Cb_Digital_DO1_OfflineAction.Text == "None")
                    {
                        longvalue2 = longvalue2 & (~0x00000100L);
                        longvalue2 = longvalue2 | 0;
                    }
                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay On")
                    {
                        longvalue2 = longvalue2 & (~0x00000100L);
                        longvalue2 = longvalue2 | (0x00000100);

                        longvalue3 = longvalue3 & (~0x00000001L);
                        longvalue3 = longvalue3 | (0x00000001);
                    }
                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay Off")
                    {
                        longvalue2 = longvalue2 & (~0x00000100L);
                        longvalue2 = longvalue2 | (0x00000100);

                        longvalue3 = longvalue3 & (~0x00000001L);
                        longvalue3 = longvalue3 | (0x00000000);
                    }

                    if (Cb_Digital_DO2_OfflineAction.Text == "None")
                    {
                        longvalue2 = longvalue2 & (~0x00000200L);
                        longvalue2 = longvalue2 | 0;
                    }
                    if (Cb_Digital_DO2_OfflineAction.Text == "Relay On")
                    {
                        longvalue2 = longvalue2 & (~0x00000200L);
                        longvalue2 = longvalue2 | (0x00000200);

                        longvalue3 = longvalue3 & (~0x00000002L);
                        longvalue3 = longvalue3 | (0x00000002);
                    }
                    if (Cb_Digital_DO2_OfflineAction.Text == "Relay Off")
                    {
                        longvalue2 = longvalue2 & (~0x00000200L);
                        longvalue2 = longvalue2 | (0x00000200);

                        longvalue3 = longvalue3 & (~0x00000002L);
                        longvalue3 = longvalue3 | (0x00000000);
                    }

                    if (Cb_Digital_DO1_StartAction.Text == "None")
                    {
                        longvalue4 = longvalue4 & (~0x00000001L);
                        longvalue4 = longvalue4 | 0;
                    }
                    if (Cb_Digital_DO1_StartAction.Text == "Relay On")
                    {
                        longvalue4 = longvalue4 & (~0x00000001L);
                        longvalue4 = longvalue4 | (0x00000001);

                        longvalue4 = longvalue4 & (~0x00000100L);
                        longvalue4 = longvalue4 | (0x00000100);
                    }
                    if (Cb_Digital_DO1_StartAction.Text == "Relay Off")
                    {
                        longvalue4 = longvalue4 & (~0x00000001L);
                        longvalue4 = longvalue4 | (0x00000001);

                        longvalue4 = longvalue4 & (~0x00000100L);
                        longvalue4 = longvalue4 | (0x00000000);
                    }


                    if (Cb_Digital_DO2_StartAction.Text == "None")
                    {
                        longvalue4 = longvalue4 & (~0x00000002L);
                        longvalue4 = longvalue4 | 0;
                    }
                    if (Cb_Digital_DO2_StartAction.Text == "Relay On")
                    {
                        longvalue4 = longvalue4 & (~0x00000002L);
                        longvalue4 = longvalue4 | (0x00000002);

                        longvalue4 = longvalue4 & (~0x00000200L);
                        longvalue4 = longvalue4 | (0x00000200);
                    }
                    if (Cb_Digital_DO2_StartAction.Text == "Relay Off")
                    {
                        longvalue4 = longvalue4 & (~0x00000002L);
                        longvalue4 = longvalue4 | (0x00000002);

                        longvalue4 = longvalue4 & (~0x00000200L);
                        longvalue4 = longvalue4 | (0x00000000);
                    }

                    SetValue(longvalue3, relaystate);
                    SetValue(longvalue4, relaystart);
                    SetMaskValue(0x0300, longvalue2 & 0x0300, latchstate);
                }
                catch (Exception exs)
                {
                    string message = "Only numbers";
                    string caption = "Only numbers";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);

                }
                System.Threading.Monitor.Exit(this);
            }
        }

        private void Cb_Backlight_Afterglow_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_Backlight_Afterglow.SelectedIndex == 0)
                {
                    SetMaskValue(Convert.ToInt64(0x08), Convert.ToInt64(0x0000), 208);

                }
                else
                {
                    SetMaskValue(Convert.ToInt64(0x08), Convert.ToInt64(0x0008), 208);

                }
            }
        }

        private void Tb_Backlight_LCDIntensityHight_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_LCDIntensityHight, 210, "LSB", 0, 100);
        }

        private void Tb_Backlight_LCDIntensityLow_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                SetValueFromControl(Tb_Backlight_LCDIntensityLow, 210, "MSB", 0, 100);
            }
        }

        private void Tb_Backlight_LCDIntensityLow_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_LCDIntensityLow, 210, "MSB", 0, 100);
        }

        private void Tb_Backlight_LCDAfterglow_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                SetValueFromControl(Tb_Backlight_LCDAfterglow, 212, "LSB", 0, 255);
            }
        }

        private void Tb_Backlight_LCDAfterglow_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_LCDAfterglow, 212, "LSB", 0, 255);
        }

        private void Tb_Backlight_KNOBIntensityHight_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                SetValueFromControl(Tb_Backlight_KNOBIntensityHight, 211, "LSB", 0, 100);
            }
        }

        private void Tb_Backlight_KNOBIntensityHight_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_KNOBIntensityHight, 211, "LSB", 0, 100);
        }

        private void Tb_Backlight_KNOBIntensityLow_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                SetValueFromControl(Tb_Backlight_KNOBIntensityLow, 211, "MSB", 0, 100);
            }
        }

        private void Tb_Backlight_KNOBIntensityLow_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_KNOBIntensityLow, 211, "MSB", 0, 100);
        }

        private void Tb_Backlight_KNOBAfterglow_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                SetValueFromControl(Tb_Backlight_KNOBAfterglow, 212, "MSB", 0, 255);
            }
        }

        private void Tb_Backlight_KNOBAfterglow_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_KNOBAfterglow, 212, "MSB", 0, 255);
        }



    }
}
