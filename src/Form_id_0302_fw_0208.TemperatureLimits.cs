/*
 * Handles the temperature, backlight, relative-humidity, input and output controls of a Windows
 * Forms device settings form. Each temperature text box follows the same cycle: Enter saves the
 * current text as a rollback value, then Return or Leave parses the text, checks its range, scales
 * it by 100 into a 16-bit word and writes it through SetMaskValue with the full 0xFFFF mask.
 * Invalid text brings up a message box and restores the saved text. Switching tabs reloads that
 * tab, mostly with allowwrite cleared, so change handlers fired by the reload do not write back.
 * The handlers share the ushortvalue and lastvalue fields and lock on the form while they update
 * them.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.IO.Ports;
using System.Threading;

using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
namespace Caldelio
{
    //CREATE FORM
    public partial class Form_id_0302_fw_0208 : Form
    {
        #region temperature

        /// <summary>
        /// Commits the minimum relative correction when Return is pressed. It takes values above
        /// -200 and up to 0, stores their magnitude in hundredths, and keeps valueminreltempcorr as
        /// the rollback text.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0 ^ Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= -200)
                    {
                        // The lock covers the shared ushortvalue field, the device write and the
                        // rollback text, so these three change together.
                        Monitor.Enter(this);
                        // Multiplying by -100 turns the non-positive input into a positive count
                        // of hundredths. For example, -12.5 gives 1250 and -199.99 gives 19999.
                        // Convert.ToUInt16 rounds to the nearest integer, and halves go to the
                        // even number.
                        ushortvalue = Convert.ToUInt16(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * (-100));
                        SetMaskValue(0xFFFF, ushortvalue, 0x0020);
                        // The rollback text changes only after a successful write, so a later bad
                        // entry falls back to the last value that was sent.
                        valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string m = "Only number (-199,99 -> 0)";
                        string c = "Only number (-199,99 -> 0)";
                        MessageBoxButtons b = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(m, c, b);
                        // A value outside the range is discarded, and the box shows the last
                        // accepted value again.
                        Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
                    }
                }
            }
            catch (Exception E)
            {
                // This path also catches text that is not a number (FormatException) and results
                // that do not fit a UInt16 (OverflowException). Both give the same message and the
                // same rollback.
                string m = "Only number (-199,99 -> 0)";
                string c = "Only number (-199,99 -> 0)";
                MessageBoxButtons b = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(m, c, b);
                Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;

            }
        }

        /// <summary>
        /// This runs the same check and write as the Return path whenever focus leaves the box.
        /// Pressing Return and then tabbing away sends the value twice.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0 ^ Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= -200)
                {
                    Monitor.Enter(this);
                    ushortvalue = Convert.ToUInt16(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * (-100));
                    SetMaskValue(0xFFFF, ushortvalue, 0x0020);
                    valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string m = "Only number (-199,99 -> 0)";
                    string c = "Only number (-199,99 -> 0)";
                    MessageBoxButtons b = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(m, c, b);
                    Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
                }
            }
            catch (Exception E)
            {
                string m = "Only number (-199,99 -> 0)";
                string c = "Only number (-199,99 -> 0)";
                MessageBoxButtons b = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(m, c, b);
                Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;

            }
        }

        /// <summary>
        /// Saves the text on entry so a rejected entry can restore it.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_Enter(object sender, EventArgs e)
        {
            valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
        }

        private void Tb_Temperature_MaxRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The accepted range is 0 to 199.99, as the message names it.
                    if (Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) < 0)
                    {
                        Monitor.Enter(this);
                        // Positive hundredths: 12.34 becomes 1234 and 199.99 becomes 19999. The
                        // result goes to 0x0021 alongside the minimum correction at 0x0020.
                        ushortvalue = Convert.ToUInt16(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * (100));
                        SetMaskValue(0xFFFF, ushortvalue, 0x0021);
                        valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string m = "Only number (0 -> 199,99)";
                        string c = "Only number (0 -> 199,99)";
                        MessageBoxButtons b = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(m, c, b);
                        Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
                    }
                }
            }
            catch (Exception E)
            {
                string m = "Only number (0 -> 199,99)";
                string c = "Only number (0 -> 199,99)";
                MessageBoxButtons b = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(m, c, b);
                Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
            }
        }

        /// <summary>
        /// The same validation and write as the Return handler, triggered when focus leaves the
        /// box.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) < 0)
                {
                    Monitor.Enter(this);
                    ushortvalue = Convert.ToUInt16(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * (100));
                    SetMaskValue(0xFFFF, ushortvalue, 0x0021);
                    valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string m = "Only number (0 -> 199,99)";
                    string c = "Only number (0 -> 199,99)";
                    MessageBoxButtons b = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(m, c, b);
                    Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
                }
            }
            catch (Exception E)
            {
                string m = "Only number (0 -> 199,99)";
                string c = "Only number (0 -> 199,99)";
                MessageBoxButtons b = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(m, c, b);
                Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
            }
        }

        /// <summary>
        /// lastvalue is shared by every box that has an Enter handler here. Each Enter overwrites
        /// it, so it only holds the text of the box that currently has focus.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
        }

        private void Tb_Temperature_MinUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR accepts -200 < x <= 199.99. -250 makes both comparisons true and is
                    // rejected, and 250 makes both false and is rejected.
                    if (Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        // The signed hundredths are stored as a two's-complement word. -12.5 gives
                        // Int16 -1250, and the unchecked cast turns that into 64286 (65536 -
                        // 1250). Positive values such as 25.5 stay at 2550.
                        ushortvalue = unchecked((UInt16)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * (100)));
                        SetMaskValue(0xFFFF, ushortvalue, 0x0022);
                        lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string m = "Only number (-199,99 -> +199,99)";
                        string c = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons b = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(m, c, b);
                        Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception E)
            {
                string m = "Only number (-199,99 -> +199,99)";
                string c = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons b = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(m, c, b);
                Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// The same validation and signed write as the Return handler, run when focus leaves the
        /// box.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= -200)
                {
                    Monitor.Enter(this);
                    ushortvalue = unchecked((UInt16)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * (100)));
                    SetMaskValue(0xFFFF, ushortvalue, 0x0022);
                    lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string m = "Only number (-199,99 -> +199,99)";
                    string c = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons b = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(m, c, b);
                    Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
                }
            }
            catch (Exception E)
            {
                string m = "Only number (-199,99 -> +199,99)";
                string c = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons b = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(m, c, b);
                Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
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
                if (e.KeyCode == Keys.Return)
                {
                    // The same signed range and encoding as the minimum user temperature, but
                    // written to 0x0023.
                    if (Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        ushortvalue = unchecked((UInt16)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) * (100)));
                        SetMaskValue(0xFFFF, ushortvalue, 0x0023);
                        lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string m = "Only number (-199,99 -> +199,99)";
                        string c = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons b = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(m, c, b);
                        Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception E)
            {
                string m = "Only number (-199,99 -> +199,99)";
                string c = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons b = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(m, c, b);
                Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
            }
        }

        private void Tb_Temperature_MaxUserSettingsTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= -200)
                {
                    Monitor.Enter(this);
                    ushortvalue = unchecked((UInt16)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) * (100)));
                    SetMaskValue(0xFFFF, ushortvalue, 0x0023);
                    lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string m = "Only number (-199,99 -> +199,99)";
                    string c = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons b = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(m, c, b);
                    Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
                }
            }
            catch (Exception E)
            {
                string m = "Only number (-199,99 -> +199,99)";
                string c = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons b = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(m, c, b);
                Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Captures the rollback text for the maximum external temperature box.
        /// </summary>
        private void Tb_Temperature_MaxExternalTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_MaxExternalTemp.Text;
        }

        private void Tb_Temperature_MaxExternalTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The upper bound here is 199, not 199.99, so the band is -200 < x <= 199. For
                    // example, 199.5 is rejected even though it is inside the range the message
                    // gives.
                    if (Convert.ToDouble(Tb_Temperature_MaxExternalTemp.Text) <= 199 ^ Convert.ToDouble(Tb_Temperature_MaxExternalTemp.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        ushortvalue = unchecked((UInt16)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_MaxExternalTemp.Text) * (100)));
                        // The signed hundredths go to 0x001E, with the same two's-complement
                        // encoding as the user temperatures.
                        SetMaskValue(0xFFFF, ushortvalue, 0x001E);
                        lastvalue = Tb_Temperature_MaxExternalTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string m = "Only number (-199,99 -> +199,99)";
                        string c = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons b = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(m, c, b);
                        Tb_Temperature_MaxExternalTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception E)
            {
                string m = "Only number (-199,99 -> +199,99)";
                string c = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons b = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(m, c, b);
                Tb_Temperature_MaxExternalTemp.Text = lastvalue;
            }
        }

        private void Tb_Temperature_MaxExternalTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_MaxExternalTemp.Text) <= 199 ^ Convert.ToDouble(Tb_Temperature_MaxExternalTemp.Text) <= -200)
                {
                    Monitor.Enter(this);
                    ushortvalue = unchecked((UInt16)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_MaxExternalTemp.Text) * (100)));
                    SetMaskValue(0xFFFF, ushortvalue, 0x001E);
                    lastvalue = Tb_Temperature_MaxExternalTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string m = "Only number (-199,99 -> +199,99)";
                    string c = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons b = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(m, c, b);
                    Tb_Temperature_MaxExternalTemp.Text = lastvalue;
                }
            }
            catch (Exception E)
            {
                string m = "Only number (-199,99 -> +199,99)";
                string c = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons b = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(m, c, b);
                Tb_Temperature_MaxExternalTemp.Text = lastvalue;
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
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_Temperature_MaxTracingExternalTemp.Text) <= 199 ^ Convert.ToDouble(Tb_Temperature_MaxTracingExternalTemp.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        ushortvalue = unchecked((UInt16)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_MaxTracingExternalTemp.Text) * (100)));
                        // The same range and encoding as the maximum external temperature, written
                        // to 0x001F.
                        SetMaskValue(0xFFFF, ushortvalue, 0x001F);
                        lastvalue = Tb_Temperature_MaxTracingExternalTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string m = "Only number (-199,99 -> +199,99)";
                        string c = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons b = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(m, c, b);
                        Tb_Temperature_MaxTracingExternalTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception E)
            {
                string m = "Only number (-199,99 -> +199,99)";
                string c = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons b = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(m, c, b);
                Tb_Temperature_MaxTracingExternalTemp.Text = lastvalue;
            }
        }

        private void Tb_Temperature_MaxTracingExternalTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_MaxTracingExternalTemp.Text) <= 199 ^ Convert.ToDouble(Tb_Temperature_MaxTracingExternalTemp.Text) <= -200)
                {
                    Monitor.Enter(this);
                    ushortvalue = unchecked((UInt16)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_MaxTracingExternalTemp.Text) * (100)));
                    SetMaskValue(0xFFFF, ushortvalue, 0x001F);
                    lastvalue = Tb_Temperature_MaxTracingExternalTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string m = "Only number (-199,99 -> +199,99)";
                    string c = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons b = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(m, c, b);
                    Tb_Temperature_MaxTracingExternalTemp.Text = lastvalue;
                }
            }
            catch (Exception E)
            {
                string m = "Only number (-199,99 -> +199,99)";
                string c = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons b = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(m, c, b);
                Tb_Temperature_MaxTracingExternalTemp.Text = lastvalue;
            }
        }
        #endregion

        #region All tab change event

        /// <summary>
        /// Each tab index refreshes only its own controls from the device. Several indexes are
        /// tested in turn, but only the one matching SelectedIndex runs.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Tab 3 calls temperature() without changing allowwrite, so allowwrite stays as it was
            // while that reload runs.
            if (tabControl1.SelectedIndex == 3)
            {
                temperature();
            }

            if (tabControl1.SelectedIndex == 5)
            {
                // Clearing allowwrite stops the CheckedChanged and SelectedIndexChanged handlers
                // from writing back the values the reload puts into the controls. It is set again
                // once the reload ends.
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

        #endregion

        #region Backlight

        /// <summary>
        /// Reads the four backlight items 142 to 145 in turn. For each one, the driver is pointed
        /// at the item, the item is refreshed, and the value is read from mStatus.
        /// </summary>
        void readBacklight()
        {
            //Backlight mode
            CreateAndRegisterVariables(142);
            // The refresh must come after the item is registered and before the read, otherwise
            // the read returns the previously loaded value.
            mDriver.UpdateItem(mStatusItem);
            Int64 value = mStatus.GetInt64(ValueSelection.NormalValue, out attributes);

            // The low four bits of item 142 each select on (index 1) or off (index 0) in a combo
            // box. For example, 0b0101 turns on the mode and the knob and turns off the LCD and
            // the afterglow.
            if ((value & 1) > 0)
            { Cb_Backlight_Mode.SelectedIndex = 1; }
            else { Cb_Backlight_Mode.SelectedIndex = 0; }

            if ((value & 2) > 0)
            { Cb_Backlight_LCD.SelectedIndex = 1; }
            else { Cb_Backlight_LCD.SelectedIndex = 0; }

            if ((value & 4) > 0)
            { Cb_Backlight_Knob.SelectedIndex = 1; }
            else { Cb_Backlight_Knob.SelectedIndex = 0; }

            if ((value & 8) > 0)
            { Cb_Backlight_Afterglow.SelectedIndex = 1; }
            else { Cb_Backlight_Afterglow.SelectedIndex = 0; }

            //LCD BL LIMITS
            CreateAndRegisterVariables(143);
            mDriver.UpdateItem(mStatusItem);
            value = mStatus.GetInt64(ValueSelection.NormalValue, out attributes);

            // The low byte fills the "Hight" box and the high byte fills the "Low" box. For
            // example, 0x3264 shows 100 and 50.
            double dvalue = Convert.ToDouble(value & 0xFF);
            Tb_Backlight_LCDIntensityHight.Text = String.Format("{0:F0}", dvalue);

            dvalue = Convert.ToDouble((value & 0xFF00) >> 8);
            Tb_Backlight_LCDIntensityLow.Text = String.Format("{0:F0}", dvalue);

            //KNOB BL LIMITS
            CreateAndRegisterVariables(144);
            mDriver.UpdateItem(mStatusItem);
            value = mStatus.GetInt64(ValueSelection.NormalValue, out attributes);

            // Item 144 uses the same byte split for the knob limits.
            dvalue = Convert.ToDouble(value & 0xFF);
            Tb_Backlight_KNOBIntensityHight.Text = String.Format("{0:F0}", dvalue);

            dvalue = Convert.ToDouble((value & 0xFF00) >> 8);
            Tb_Backlight_KNOBIntensityLow.Text = String.Format("{0:F0}", dvalue);

            //LCD AND KNOB AFTERGLOW
            CreateAndRegisterVariables(145);
            mDriver.UpdateItem(mStatusItem);
            value = mStatus.GetInt64(ValueSelection.NormalValue, out attributes);

            // Item 145 puts the LCD afterglow in the low byte and the knob afterglow in the high
            // byte.
            dvalue = Convert.ToDouble(value & 0xFF);
            Tb_Backlight_LCDAfterglow.Text = String.Format("{0:F0}", dvalue);

            dvalue = Convert.ToDouble((value & 0xFF00) >> 8);
            Tb_Backlight_KNOBAfterglow.Text = String.Format("{0:F0}", dvalue);

            // Sets allowwrite itself, in addition to the caller setting it after this returns.
            allowwrite = true;
        }

        #endregion

        #region RH sett

        /// <summary>
        /// Loads one value from item 141 and shows it as a signed correction with two decimals.
        /// </summary>
        void RHsett()
        {
            CreateAndRegisterVariables100(141, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;

            Int64 value = m100Variables[0].GetInt64(ValueSelection.NormalValue, out attributes);

            // The unchecked cast keeps the low 16 bits as a signed number. A raw 65486 becomes
            // -50, which is shown as -0.50, and 250 is shown as 2.50.
            Int16 svalue = unchecked((Int16)value);

            double dvalue = Convert.ToDouble(svalue) / 100;

            // F2 formats with the current culture's decimal separator, matching how the box's text
            // is parsed elsewhere.
            TbRHCorr.Text = String.Format("{0:F2}", dvalue);
        }

        #endregion

        #region checkbox

        /// <summary>
        /// Writes only while allowwrite is set, so reloading the tab does not echo the state back.
        /// Checked and unchecked differ only in the value passed under mask 0x0020 for item 40.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_Humidity_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_ShowMode_Humidity.Checked)
                { SetMaskValue(0x0020, 0x0020, 40); }
                else
                { SetMaskValue(0x0020, 0x0000, 40); }

            }
        }

        #endregion

        #region combobox

        /// <summary>
        /// Matches the exact item text. Any other text writes nothing. Enable passes 0x0100 and
        /// disable passes 0 under the 0x0100 mask for item 25.
        /// </summary>
        private void Cb_Inputs_DI1_regulation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Inputs_DI1_regulation.Text == "Regulation enable")
                { SetMaskValue(0x0100, 0x0100, 25); }

                if (Cb_Inputs_DI1_regulation.Text == "Regulation disable")
                { SetMaskValue(0x0100, 0x0000, 25); }
            }
        }

        /// <summary>
        /// Uses mask 0x0400 of item 25: "Normally open" passes the bit and "Normally close" passes
        /// 0. Any other text writes nothing.
        /// </summary>
        private void Cb_Inputs_DI1_NormalState_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Inputs_DI1_NormalState.Text == "Normally close")
                { SetMaskValue(0x0400, 0x0000, 25); }

                if (Cb_Inputs_DI1_NormalState.Text == "Normally open")
                { SetMaskValue(0x0400, 0x0400, 25); }
            }
        }
        #endregion
        #region Outputs tab control
        /// <summary>
        /// Checking the box passes bit 0x0002 for item 9. It then forces the value box to 100 and
        /// writes 100 into the low-byte mask of item 10. Unchecking only clears the bit and leaves
        /// item 10 as it was.
        /// </summary>
        private void Chb_Outputs_ManualOverHeat_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Outputs_ManualOverHeat.Checked)
                {
                    SetMaskValue(0x0002, 0x0002, 9);
                    Tb_Outputs_ManualOverHeat_Value.Text = "100";
                    Monitor.Enter(this);
                    // The forced "100" is parsed back the same way as typed input, so item 10 gets
                    // 100.
                    ushort intvalue = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_Outputs_ManualOverHeat_Value.Text)));
                    SetMaskValue(0x00ff, intvalue, 10);
                    lastvalue = Tb_Outputs_ManualOverHeat_Value.Text;
                    Monitor.Exit(this);
                }
                else
                { SetMaskValue(0x0002, 0x0000, 9); }
            }
        }

        /// <summary>
        /// Saves the text so a rejected entry can be undone.
        /// </summary>
        private void Tb_Outputs_ManualOverHeat_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Outputs_ManualOverHeat_Value.Text;
        }

        /// <summary>
        /// Commits a manual overheat value from 0 to 100 into the low byte (mask 0x00ff) of item 10
        /// when Return is pressed.
        /// </summary>
        private void Tb_Outputs_ManualOverHeat_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR accepts -0.1 < x <= 100. -0.05 passes, and Convert.ToInt64 then
                    // rounds it to 0.
                    if (Convert.ToDouble(Tb_Outputs_ManualOverHeat_Value.Text) <= 100 ^ Convert.ToDouble(Tb_Outputs_ManualOverHeat_Value.Text) <= -0.1)
                    {
                        Monitor.Enter(this);
                        // Convert.ToInt64 rounds halves to even, so 50.5 sends 50 and 51.5 sends
                        // 52. The result always fits the byte mask.
                        ushort intvalue = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_Outputs_ManualOverHeat_Value.Text)));
                        SetMaskValue(0x00ff, intvalue, 10);
                        lastvalue = Tb_Outputs_ManualOverHeat_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string m = "Only number (0 -> 100)";
                        string c = "Only number (0 -> 100)";
                        MessageBoxButtons b = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(m, c, b);
                        Tb_Outputs_ManualOverHeat_Value.Text = lastvalue;
                    }
                }
            }
            catch (Exception E)
            {
                string m = "Only number (0 -> 100)";
                string c = "Only number (0 -> 100)";
                MessageBoxButtons b = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(m, c, b);
                Tb_Outputs_ManualOverHeat_Value.Text = lastvalue;
            }
        }
        #endregion
    }
}
