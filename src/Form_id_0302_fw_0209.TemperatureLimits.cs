/*
 * Windows Forms handlers for one part of a device settings form. Temperature text boxes check what
 * the user typed against a numeric range, scale it by 100 to a 16-bit integer, and pass it to
 * SetMaskValue with mask 65535 and a fixed index (30–35); a rejected value puts back the text
 * saved when the box was entered or last accepted. On a tab change the form re-reads that tab's
 * values from the device, with the shared allowwrite flag cleared so that the change handlers in
 * the Outputs region do not write back while the controls are being filled. The backlight and RH
 * readers follow a fixed sequence: CreateAndRegisterVariables (or CreateAndRegisterVariables100),
 * then mDriver.UpdateItem(mStatusItem), then read the value.
 */
using System;
using System.Data;
using ESG.Graphs.Implementation;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using System.Threading;
using System.Windows.Input;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
namespace Caldelio
{
    public partial class Form_id_0302_fw_0209 : Form
    {
        #region Vzorove vyluky
        private void Tb_Temperature_MinRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // The XOR is true only when exactly one side holds, which means x <= 0 and x >
                    // -200. For example, -12.5 passes, 0 passes, 3 fails both sides and -250
                    // passes both sides, so both are rejected.
                    if ((Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0) ^ (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= -200))
                    {
                        Monitor.Enter(this);
                        // The negative entry is flipped to a positive count of hundredths. For
                        // example, -12.5 gives 1250 and -199.99 gives 19999. Convert.ToUInt16
                        // rounds to the nearest integer instead of truncating.
                        ushortvalue = Convert.ToUInt16((Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text)*-1)*100);
                        // Index 32 receives the unsigned magnitude, so this register holds the
                        // correction without its minus sign.
                        SetMaskValue(65535, ushortvalue, 32);
                        // Storing the accepted text makes it the value to fall back to on the next
                        // rejected entry, because this box keeps its own fallback field rather
                        // than the shared lastvalue.
                        valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // The rejected text is replaced with the last accepted value, so the box
                        // never keeps showing a number that was not sent.
                        DialogResult result = MessageBox.Show("Only number (-199,99 -> 0)", "Only number (-199,99 -> 0)", MessageBoxButtons.OK);
                        Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
                    }
                }
            }
            catch (Exception )
            {
                // Covers text that does not parse and scaled values that do not fit in UInt16; the
                // recovery is the same as for an out-of-range number.
                DialogResult result = MessageBox.Show("Only number (-199,99 -> 0)", "Only number (-199,99 -> 0)", MessageBoxButtons.OK);
                Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
            }

        }

        /// <summary>
        /// Runs when focus leaves the box, so a value the user typed but never confirmed with Enter
        /// is still checked and written, with the same range and index 32.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0) ^ (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= -200))
                {
                    Monitor.Enter(this);
                    ushortvalue = Convert.ToUInt16((Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text)*-1)*100);
                    SetMaskValue(65535, ushortvalue, 32);
                    valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult result = MessageBox.Show("Only number (-199,99 -> 0)", "Only number (-199,99 -> 0)", MessageBoxButtons.OK);
                    Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (-199,99 -> 0)", "Only number (-199,99 -> 0)", MessageBoxButtons.OK);
                Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
            }

        }

        /// <summary>
        /// Takes a snapshot of the text on focus so that a rejected edit can be rolled back to what
        /// was shown before the user started typing.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_Enter(object sender, EventArgs e)
        {
            valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
        }

        private void Tb_Temperature_MaxRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // The XOR accepts 0 <= x <= 199.99.
                    if ((Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) < 0))
                    {
                        Monitor.Enter(this);
                        // For example, 50.25 becomes 5025 and 199.99 becomes 19999. No sign
                        // handling is needed because negative input is already rejected.
                        ushortvalue = Convert.ToUInt16((Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text))*100);
                        // Index 33 pairs with index 32 above: 33 takes the upper correction and 32
                        // the magnitude of the lower one.
                        SetMaskValue(65535, ushortvalue, 33);
                        valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult result = MessageBox.Show("Only number (0 -> 199,99)", "Only number (0 -> 199,99)", MessageBoxButtons.OK);
                        Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
                    }
                }

            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (0 -> 199,99)", "Only number (0 -> 199,99)", MessageBoxButtons.OK);
                Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
            }

        }

        /// <summary>
        /// Focus-loss counterpart of the Enter-key handler above. It writes to index 33 and uses
        /// valuemaxreltempcorr as its fallback.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {

                // This is the same rule as the Enter-key path: 0 <= x <= 199.99.
                if ((Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) < 0))
                {
                    Monitor.Enter(this);
                    ushortvalue = Convert.ToUInt16((Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text))*100);
                    SetMaskValue(65535, ushortvalue, 33);
                    valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult result = MessageBox.Show("Only number (0 -> 199,99)", "Only number (0 -> 199,99)", MessageBoxButtons.OK);
                    Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (0 -> 199,99)", "Only number (0 -> 199,99)", MessageBoxButtons.OK);
                Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
            }

        }

        /// <summary>
        /// lastvalue is one field shared by every box that uses it, so it only holds the right
        /// fallback for the box that most recently received focus or accepted a value.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
        }

        private void Tb_Temperature_MinUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Accepts -200 < x <= 199.99, so negative temperatures are allowed here,
                    // unlike the relative-correction boxes.
                    if ((Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= -200))
                    {
                        Monitor.Enter(this);
                        // Negative values are sent as 16-bit two's complement. For example, -5.5
                        // becomes -550 as Int16 and 64986 as ushort, while 21.3 becomes 2130. The
                        // unchecked cast keeps the bit pattern instead of throwing on negatives.
                        ushortvalue = unchecked((ushort)Convert.ToInt16((Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text))*100));
                        // Index 34 receives the signed value as raw bits, so whatever reads this
                        // register back must reinterpret it as Int16 to get the sign.
                        SetMaskValue(65535, ushortvalue, 34);
                        lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
            }

        }

        /// <summary>
        /// Focus-loss version of the Enter-key handler above. It uses the same range, the same
        /// signed encoding and index 34.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= -200))
                {
                    Monitor.Enter(this);
                    ushortvalue = unchecked((ushort)Convert.ToInt16((Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text))*100));
                    SetMaskValue(65535, ushortvalue, 34);
                    lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
            }



        }

        private void Tb_Temperature_MaxUserSettingsTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
        }

        /// <summary>
        /// Same range and signed hundredths encoding as the lower user setting, but written to
        /// index 35.
        /// </summary>
        private void Tb_Temperature_MaxUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // True for -200 < x <= 199.99. For example, 199.995 fails the first side and
                    // is rejected.
                    if ((Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= -200))
                    {
                        Monitor.Enter(this);
                        ushortvalue = unchecked((ushort)Convert.ToInt16((Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text))*100));
                        SetMaskValue(65535, ushortvalue, 35);
                        lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss version of the handler above, writing index 35.
        /// </summary>
        private void Tb_Temperature_MaxUserSettingsTemp_Leave(object sender, EventArgs e)
        {
            try
            {

                if ((Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= -200))
                {
                    Monitor.Enter(this);
                    ushortvalue = unchecked((ushort)Convert.ToInt16((Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text))*100));
                    SetMaskValue(65535, ushortvalue, 35);
                    lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
            }

        }

        /// <summary>
        /// Saves the shown value to the shared lastvalue before editing begins.
        /// </summary>
        private void Tb_Temperature_MaxExternalTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_MaxExternalTemp.Text;
        }

        /// <summary>
        /// Writes to index 30 with the same signed hundredths encoding as the user-setting boxes.
        /// </summary>
        private void Tb_Temperature_MaxExternalTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // The upper bound in this check is 199, not 199.99. The accepted range is
                    // therefore -200 < x <= 199, so 199.5 goes to the rejection branch even though
                    // the message text shows 199,99.
                    if ((Convert.ToDouble(Tb_Temperature_MaxExternalTemp.Text) <= 199) ^ (Convert.ToDouble(Tb_Temperature_MaxExternalTemp.Text) <= -200))
                    {
                        Monitor.Enter(this);
                        // For example, -40 becomes -4000, which is sent as 61536.
                        ushortvalue = unchecked((ushort)Convert.ToInt16((Convert.ToDouble(Tb_Temperature_MaxExternalTemp.Text))*100));
                        SetMaskValue(65535, ushortvalue, 30);
                        lastvalue = Tb_Temperature_MaxExternalTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        Tb_Temperature_MaxExternalTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_MaxExternalTemp.Text = lastvalue;
            }

        }

        /// <summary>
        /// Focus-loss version of the handler above, with the same 199 upper bound and index 30.
        /// </summary>
        private void Tb_Temperature_MaxExternalTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_MaxExternalTemp.Text) <= 199) ^ (Convert.ToDouble(Tb_Temperature_MaxExternalTemp.Text) <= -200))
                {
                    Monitor.Enter(this);
                    ushortvalue = unchecked((ushort)Convert.ToInt16((Convert.ToDouble(Tb_Temperature_MaxExternalTemp.Text))*100));
                    SetMaskValue(65535, ushortvalue, 30);
                    lastvalue = Tb_Temperature_MaxExternalTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    Tb_Temperature_MaxExternalTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_MaxExternalTemp.Text = lastvalue;
            }



        }

        /// <summary>
        /// Saves the shown value to lastvalue for rollback.
        /// </summary>
        private void Tb_Temperature_MaxTracingExternalTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_MaxTracingExternalTemp.Text;
        }

        /// <summary>
        /// Same range (-200 &lt; x &lt;= 199) and encoding as the external maximum above, but
        /// written to index 31.
        /// </summary>
        private void Tb_Temperature_MaxTracingExternalTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if ((Convert.ToDouble(Tb_Temperature_MaxTracingExternalTemp.Text) <= 199) ^ (Convert.ToDouble(Tb_Temperature_MaxTracingExternalTemp.Text) <= -200))
                    {
                        Monitor.Enter(this);
                        ushortvalue = unchecked((ushort)Convert.ToInt16((Convert.ToDouble(Tb_Temperature_MaxTracingExternalTemp.Text))*100));
                        SetMaskValue(65535, ushortvalue, 31);
                        lastvalue = Tb_Temperature_MaxTracingExternalTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        Tb_Temperature_MaxTracingExternalTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_MaxTracingExternalTemp.Text = lastvalue;
            }

        }

        /// <summary>
        /// Focus-loss version of the handler above, writing index 31.
        /// </summary>
        private void Tb_Temperature_MaxTracingExternalTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_MaxTracingExternalTemp.Text) <= 199) ^ (Convert.ToDouble(Tb_Temperature_MaxTracingExternalTemp.Text) <= -200))
                {
                    Monitor.Enter(this);
                    ushortvalue = unchecked((ushort)Convert.ToInt16((Convert.ToDouble(Tb_Temperature_MaxTracingExternalTemp.Text))*100));
                    SetMaskValue(65535, ushortvalue, 31);
                    lastvalue = Tb_Temperature_MaxTracingExternalTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    Tb_Temperature_MaxTracingExternalTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_MaxTracingExternalTemp.Text = lastvalue;
            }



        }
        #endregion Vzorove vyluky

        #region TabControl         
        /// <summary>
        /// Each tab index triggers the reader that refreshes that tab's controls from the device.
        /// The conditions are independent ifs, but only one can match a given SelectedIndex.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {

            // Tab 3 calls temperature() without clearing allowwrite first, unlike every other
            // branch here.
            if (tabControl1.SelectedIndex == 3)
            {
                temperature();

            }
            if (tabControl1.SelectedIndex == 5)
            {
                // Change handlers such as the checkbox and combo box handlers below only write
                // when allowwrite is true. Clearing it while outputs() sets control states stops
                // those programmatic changes from being written straight back to the device.
                allowwrite = false;
                outputs();
                allowwrite = true;
            }
            if (tabControl1.SelectedIndex == 0)
            {
                allowwrite = false;
                // presencemode() and allowedmodes() both run inside the same window where
                // allowwrite is false, and writing is only re-enabled after both have finished.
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
        #endregion 

        #region 7 backlight
        /// <summary>
        /// Reads four consecutive registers, 142 to 145, and spreads their bits and bytes across
        /// the backlight controls. For each register the variables are created first, the driver
        /// refreshes mStatusItem, and only then is mStatus read.
        /// </summary>
        private void readBacklight()
        {
            CreateAndRegisterVariables(142);
            mDriver.UpdateItem(mStatusItem);
            Int64 maskbacklight = (Int64)mStatus.GetInt64(ValueSelection.Factory, out attributes, ValueTransformation.UseValueTransformation);
            // Bits 1, 2, 4 and 8 of register 142 each select item 1 (set) or item 0 (clear) in one
            // combo box. For example, a mask of 5 sets Mode and Knob to index 1, and LCD and
            // Afterglow to index 0.
            if ((maskbacklight & 1) > 0)
            {
                Cb_Backlight_Mode.SelectedIndex = 1;
            }
            else
            {
                Cb_Backlight_Mode.SelectedIndex = 0;
            }
            if ((maskbacklight & 2) > 0)
            {
                Cb_Backlight_LCD.SelectedIndex = 1;
            }
            else
            {
                Cb_Backlight_LCD.SelectedIndex = 0;
            }
            if ((maskbacklight & 4) > 0)
            {
                Cb_Backlight_Knob.SelectedIndex = 1;
            }
            else
            {
                Cb_Backlight_Knob.SelectedIndex = 0;
            }
            if ((maskbacklight & 8) > 0)
            {
                Cb_Backlight_Afterglow.SelectedIndex = 1;
            }
            else
            {
                Cb_Backlight_Afterglow.SelectedIndex = 0;
            }
            CreateAndRegisterVariables(143);
            mDriver.UpdateItem(mStatusItem);
            Int64 backlightvalues = (Int64)mStatus.GetInt64(ValueSelection.Factory, out attributes, ValueTransformation.UseValueTransformation);
            // The low byte goes to the box named Hight and the high byte to the one named Low. For
            // example, a raw value of 0x3264 shows 100 in LCDIntensityHight and 50 in
            // LCDIntensityLow.
            double valuebacklightHight = (Convert.ToDouble(backlightvalues & 0x00FF));
            Tb_Backlight_LCDIntensityHight.Text = string.Format("{0:F0}", valuebacklightHight);
            double valuebacklightLow = (Convert.ToDouble((backlightvalues & 0xFF00) >> 8));
            Tb_Backlight_LCDIntensityLow.Text = string.Format("{0:F0}", valuebacklightLow);
            CreateAndRegisterVariables(144);
            mDriver.UpdateItem(mStatusItem);
            // backlightvalues is reused for each register, so every read must finish its
            // UpdateItem before the value is taken, or the previous register's bytes would be
            // shown.
            backlightvalues = (Int64)mStatus.GetInt64(ValueSelection.Factory, out attributes, ValueTransformation.UseValueTransformation);
            double valuebacklightHight2 = (Convert.ToDouble(backlightvalues & 0x00FF));
            Tb_Backlight_KNOBIntensityHight.Text = string.Format("{0:F0}", valuebacklightHight2);
            double valuebacklightLow2 = (Convert.ToDouble((backlightvalues & 0xFF00) >> 8));
            Tb_Backlight_KNOBIntensityLow.Text = string.Format("{0:F0}", valuebacklightLow2);
            CreateAndRegisterVariables(145);
            mDriver.UpdateItem(mStatusItem);
            backlightvalues = (Int64)mStatus.GetInt64(ValueSelection.Factory, out attributes, ValueTransformation.UseValueTransformation);
            // Register 145 splits differently from 143 and 144: its low byte is the LCD afterglow
            // and its high byte the knob afterglow.
            double valuebacklightHight4 = (Convert.ToDouble(backlightvalues & 0x00FF));
            Tb_Backlight_LCDAfterglow.Text = string.Format("{0:F0}", valuebacklightHight4);
            double valuebacklightLow3 = (Convert.ToDouble((backlightvalues & 0xFF00) >> 8));
            Tb_Backlight_KNOBAfterglow.Text = string.Format("{0:F0}", valuebacklightLow3);
            // Sets allowwrite itself, so writing is re-enabled here even before the tab handler
            // does the same.
            allowwrite = true;
        }



        #endregion 7 backlight

        #region Setting Comm

        /// <summary>
        /// Reads one value from register 141 through the m100Variables path and shows it as a
        /// correction with two decimals.
        /// </summary>
        private void RHsett()
        {
            CreateAndRegisterVariables100(141, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes rhattributes;
            // The Int16 cast reinterprets the low 16 bits as signed. For example, a raw 65486
            // becomes -50, and a raw 250 stays 250.
            Int64 masknastaveninoutputs = (Int16)m100Variables[0].GetInt64(ValueSelection.Factory, out rhattributes, ValueTransformation.UseValueTransformation);
            // Dividing by 100 undoes the hundredths scaling: -50 shows as -0.50 and 250 as 2.50.
            double Corrections = Convert.ToDouble(masknastaveninoutputs) / 100;
            TbRHCorr.Text = string.Format("{0:F2}", Corrections);
        }
        #endregion Setting Comm

        #region Outputs
        /// <summary>
        /// Ignored while allowwrite is false, so the check state set during a tab refresh is not
        /// written back.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_Humidity_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_ShowMode_Humidity.Checked)
                {
                    // Passes 32 as both mask and value when checked, and the same mask with 0 when
                    // unchecked, which targets the single 32 bit at index 40.
                    SetMaskValue(32, 32, 40);
                }
                else
                {
                    SetMaskValue(32, 0, 40);
                }
            }
        }

        /// <summary>
        /// Decides by the visible text, not by the selected index, so an item whose text matches
        /// neither string writes nothing.
        /// </summary>
        private void Cb_Inputs_DI1_regulation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {

                if (Cb_Inputs_DI1_regulation.Text == "Regulation enable")
                {
                    // Bit 256 at index 25 is passed as set for "Regulation enable" and as 0 for
                    // "Regulation disable".
                    SetMaskValue(256, 256, 25);
                }
                if (Cb_Inputs_DI1_regulation.Text == "Regulation disable")
                {
                    SetMaskValue(256, 0, 25);
                }
            }

        }

        /// <summary>
        /// Uses bit 1024 of the same index 25 as the regulation choice: "Normally open" passes 1024
        /// and "Normally close" passes 0.
        /// </summary>
        private void Cb_Inputs_DI1_NormalState_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Inputs_DI1_NormalState.Text == "Normally close")
                {
                    SetMaskValue(1024, 0, 25);
                }
                if (Cb_Inputs_DI1_NormalState.Text == "Normally open")
                {
                    SetMaskValue(1024, 1024, 25);
                }
            }
        }

        /// <summary>
        /// Checking the box both sets the bit and fills in a level of 100. Unchecking only clears
        /// the bit and leaves index 10 and the text box as they were.
        /// </summary>
        private void Chb_Outputs_ManualOverHeat_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Outputs_ManualOverHeat.Checked)
                {
                    // Bit 2 at index 9 carries the manual over-heat switch.
                    SetMaskValue(2, 2, 9);
                    // Setting Text from code does not raise KeyDown, so the level of 100 is
                    // written explicitly in the lines that follow.
                    Tb_Outputs_ManualOverHeat_Value.Text = "100";
                    Monitor.Enter(this);
                    // This local ushortvalue hides the class field of the same name, so the
                    // temperature handlers' shared value is not touched here.
                    UInt16 ushortvalue = (UInt16)Convert.ToInt64(Convert.ToDouble(Tb_Outputs_ManualOverHeat_Value.Text));
                    // Mask 255 limits the level to the low byte of index 10, which fits the
                    // accepted range of 0 to 100.
                    SetMaskValue(255, ushortvalue, 10);
                    lastvalue = Tb_Outputs_ManualOverHeat_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    SetMaskValue(2, 0, 9);
                }
            }
        }

        /// <summary>
        /// Saves the current level so that a rejected entry can be put back.
        /// </summary>
        private void Tb_Outputs_ManualOverHeat_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Outputs_ManualOverHeat_Value.Text;
        }

        /// <summary>
        /// Only the Enter key commits a new level. This box has no Leave handler in this region, so
        /// leaving it does not write anything.
        /// </summary>
        private void Tb_Outputs_ManualOverHeat_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Accepts -0.1 < x <= 100. For example, 100 passes, 100.5 fails, and -0.2
                    // passes both sides, so it is rejected.
                    if ((Convert.ToDouble(Tb_Outputs_ManualOverHeat_Value.Text) <= 100) ^ (Convert.ToDouble(Tb_Outputs_ManualOverHeat_Value.Text) <= -0.1))
                    {
                        Monitor.Enter(this);
                        // Convert.ToInt64 rounds to the nearest integer, so 42.6 is sent as 43 and
                        // -0.05 as 0. The values are not scaled by 100 here, unlike the
                        // temperatures.
                        UInt16 ushortvalue = (UInt16)Convert.ToInt64(Convert.ToDouble(Tb_Outputs_ManualOverHeat_Value.Text));
                        SetMaskValue(255, ushortvalue, 10);
                        lastvalue = Tb_Outputs_ManualOverHeat_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // An out-of-range level restores the text saved on entry, or the last
                        // accepted level.
                        DialogResult result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                        Tb_Outputs_ManualOverHeat_Value.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                Tb_Outputs_ManualOverHeat_Value.Text = lastvalue;
            }
        }
        #endregion Outputs
    }
}
