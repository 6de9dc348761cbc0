/*
 * Takes numbers typed into temperature and manual-overheat text boxes, checks their range, scales
 * them to 16-bit integers and passes them to SetMaskValue with a target number (30 to 35, 10),
 * while tab switching, readBacklight and RHsett read device values back into the controls. Each
 * edit box follows the same cycle: an Enter handler, or an earlier accepted write, saves the text.
 * Return or Leave then parses the text, tests it with an XOR of two comparisons and writes while
 * holding a Monitor lock on the form. On rejection or any exception it shows a message and puts
 * the saved text back. The allowwrite flag is shared state: the tab handler clears it while
 * controls are filled, and the checkbox and combo handlers write only while it is true, so loading
 * values does not send them back. The fields ushortvalue and lastvalue are shared by several
 * handlers.
 */
using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
namespace Caldelio
{
    public partial class Form_id_0337_fw_0209 : Form
    {

        /// <summary>
        /// Return confirms the minimum relative correction; any other key does nothing. The value
        /// goes to 32 with the full 0xFFFF mask, stored as a positive magnitude in hundredths.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR is true only when the value is at most 0 but not at most -200, so
                    // the accepted range is -200 < x <= 0. For example -5 passes (true ^ false),
                    // while -250 fails (true ^ true) and 3 fails (false ^ false).
                    if (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0 ^ Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= -200)
                    {
                        // Locking on the form instance keeps the shared ushortvalue field and the
                        // write from interleaving with other code that locks on this form.
                        System.Threading.Monitor.Enter(this);
                        // Multiplying by -100 turns the negative entry into positive hundredths:
                        // -12.5 becomes 1250 and -199.999 rounds to 20000. Convert.ToUInt16 rounds
                        // to the nearest integer with ties to even.
                        ushortvalue = Convert.ToUInt16(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * (-100));
                        SetMaskValue(0xFFFF, (long)ushortvalue, 32);
                        // valueminreltempcorr changes only after a successful write here, so a
                        // later rejected entry falls back to the last accepted text.
                        valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> 0)", "Only number (-199,99 -> 0)", MessageBoxButtons.OK);
                        // Restoring the previous text keeps the box showing the value that was
                        // last written.
                        Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
                    }

                }
            }
            catch (Exception ep)
            {
                System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> 0)", "Only number (-199,99 -> 0)", MessageBoxButtons.OK);
                Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
            }
        }

        /// <summary>
        /// Leave repeats the Return check and write. A value already confirmed with Return is
        /// therefore validated and written a second time when focus moves away, and invalid text is
        /// reverted instead of staying in the box.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0 ^ Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= -200)
                {
                    System.Threading.Monitor.Enter(this);
                    ushortvalue = Convert.ToUInt16(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * (-100));
                    SetMaskValue(0xFFFF, (long)ushortvalue, 32);
                    valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> 0)", "Only number (-199,99 -> 0)", MessageBoxButtons.OK);
                    Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
                }
            }
            catch (Exception ep)
            {
                System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> 0)", "Only number (-199,99 -> 0)", MessageBoxButtons.OK);
                Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
            }
        }

        /// <summary>
        /// Saves the text on focus so a rejected edit can be restored; valuemaxreltempcorr is also
        /// refreshed after each accepted write.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_Enter(object sender, EventArgs e)
        {
            valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
        }

        /// <summary>
        /// Return path for the maximum relative correction, written to 33 with the full 0xFFFF
        /// mask.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR makes the accepted range 0 <= x <= 199.99.
                    // The value is stored in hundredths, so 150.25 becomes 15025.
                    if (Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) < 0)
                    {
                        System.Threading.Monitor.Enter(this);
                        // Convert.ToUInt16 rounds ties to even, so 0.125 gives 12.5 and is written
                        // as 12, while 0.135 gives about 13.5 and is written as 14.
                        ushortvalue = Convert.ToUInt16(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * (100));
                        SetMaskValue(0xFFFF, (long)ushortvalue, 33);
                        valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Only number (0 -> 199,99)", "Only number (0 -> 199,99)", MessageBoxButtons.OK);
                        Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
                    }

                }
            }
            catch (Exception ep)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 199,99)", "Only number (0 -> 199,99)", MessageBoxButtons.OK);
                Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
            }
        }

        /// <summary>
        /// Same check, scaling and target 33 as the Return path, run whenever focus leaves the box.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) < 0)
                {
                    System.Threading.Monitor.Enter(this);
                    ushortvalue = Convert.ToUInt16(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * (100));
                    SetMaskValue(0xFFFF, (long)ushortvalue, 33);
                    valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Only number (0 -> 199,99)", "Only number (0 -> 199,99)", MessageBoxButtons.OK);
                    Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
                }
            }
            catch (Exception ep)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 199,99)", "Only number (0 -> 199,99)", MessageBoxButtons.OK);
                Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
            }
        }

        /// <summary>
        /// lastvalue is a single field shared by several text boxes and by the overheat checkbox.
        /// Each Enter handler overwrites it with the focused box's text, so it is a valid restore
        /// value only for the box being edited.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
        }

        /// <summary>
        /// Return confirms the minimum user temperature, written to 34 as a signed value in
        /// hundredths packed into 16 bits.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR makes the accepted range -200 < x <= 199.99. A negative value scaled
                    // by 100 is stored in two's complement.
                    if (Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= -200)
                    {
                        System.Threading.Monitor.Enter(this);
                        // Convert.ToInt16 rounds to the nearest integer, and the unchecked cast
                        // keeps the same 16 bits as ushort. For example -12.5 gives -1250, which
                        // is stored as 64286 (0xFB1E), while 25 gives 2500 unchanged.
                        ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * (100)));
                        // The full 0xFFFF mask sends the whole two's-complement pattern, so the
                        // sign survives the trip through the unsigned field.
                        SetMaskValue(0xFFFF, (long)ushortvalue, 34);
                        lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception ep)
            {
                System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss twin of the Return handler, with the same range, encoding and target 34.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= -200)
                {
                    System.Threading.Monitor.Enter(this);
                    ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * (100)));
                    SetMaskValue(0xFFFF, (long)ushortvalue, 34);
                    lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
                }
            }
            catch (Exception ep)
            {
                System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Stores the starting text in the shared lastvalue so a rejected entry in this box reverts
        /// to it.
        /// </summary>
        private void Tb_Temperature_MaxUserSettingsTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
        }

        /// <summary>
        /// Same range and signed hundredths encoding as the minimum user temperature, but the write
        /// goes to 35.
        /// </summary>
        private void Tb_Temperature_MaxUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= -200)
                    {
                        System.Threading.Monitor.Enter(this);
                        ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) * (100)));
                        SetMaskValue(0xFFFF, (long)ushortvalue, 35);
                        lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception ep)
            {
                System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss twin of the Return handler for 35.
        /// </summary>
        private void Tb_Temperature_MaxUserSettingsTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= -200)
                {
                    System.Threading.Monitor.Enter(this);
                    ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) * (100)));
                    SetMaskValue(0xFFFF, (long)ushortvalue, 35);
                    lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
                }
            }
            catch (Exception ep)
            {
                System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the starting text for restoration on rejection.
        /// </summary>
        private void Tb_Temperature_MaxExternalTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_MaxExternalTemp.Text;
        }

        /// <summary>
        /// Return confirms the maximum external temperature, written to 30.
        /// </summary>
        private void Tb_Temperature_MaxExternalTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Here the upper comparison is against 199, so the accepted range is -200 < x
                    // <= 199. For example 199.5 fails both comparisons, the XOR is false and the
                    // entry is rejected.
                    if (Convert.ToDouble(Tb_Temperature_MaxExternalTemp.Text) <= 199 ^ Convert.ToDouble(Tb_Temperature_MaxExternalTemp.Text) <= -200)
                    {
                        System.Threading.Monitor.Enter(this);
                        // Encoded as signed hundredths in 16 bits: 25.3 becomes 2530, and -40
                        // becomes -4000, stored as 61536.
                        ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_MaxExternalTemp.Text) * (100)));
                        SetMaskValue(0xFFFF, (long)ushortvalue, 30);
                        lastvalue = Tb_Temperature_MaxExternalTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        Tb_Temperature_MaxExternalTemp.Text = lastvalue;
                    }

                }
            }
            catch (Exception ep)
            {
                System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_MaxExternalTemp.Text = lastvalue;
            }

        }

        /// <summary>
        /// Focus-loss twin for 30 with the same range and encoding.
        /// </summary>
        private void Tb_Temperature_MaxExternalTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_MaxExternalTemp.Text) <= 199 ^ Convert.ToDouble(Tb_Temperature_MaxExternalTemp.Text) <= -200)
                {
                    System.Threading.Monitor.Enter(this);
                    ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_MaxExternalTemp.Text) * (100)));
                    SetMaskValue(0xFFFF, (long)ushortvalue, 30);
                    lastvalue = Tb_Temperature_MaxExternalTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    Tb_Temperature_MaxExternalTemp.Text = lastvalue;
                }
            }
            catch (Exception ep)
            {
                System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_MaxExternalTemp.Text = lastvalue;
            }

        }

        /// <summary>
        /// Saves the starting text for restoration on rejection.
        /// </summary>
        private void Tb_Temperature_MaxTracingExternalTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_MaxTracingExternalTemp.Text;
        }

        /// <summary>
        /// Same check and encoding as the external maximum, but the write goes to 31.
        /// </summary>
        private void Tb_Temperature_MaxTracingExternalTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_Temperature_MaxTracingExternalTemp.Text) <= 199 ^ Convert.ToDouble(Tb_Temperature_MaxTracingExternalTemp.Text) <= -200)
                    {
                        System.Threading.Monitor.Enter(this);
                        ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_MaxTracingExternalTemp.Text) * (100)));
                        SetMaskValue(0xFFFF, (long)ushortvalue, 31);
                        lastvalue = Tb_Temperature_MaxTracingExternalTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        Tb_Temperature_MaxTracingExternalTemp.Text = lastvalue;
                    }

                }
            }
            catch (Exception ep)
            {
                System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_MaxTracingExternalTemp.Text = lastvalue;
            }

        }

        /// <summary>
        /// Focus-loss twin for 31.
        /// </summary>
        private void Tb_Temperature_MaxTracingExternalTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_MaxTracingExternalTemp.Text) <= 199 ^ Convert.ToDouble(Tb_Temperature_MaxTracingExternalTemp.Text) <= -200)
                {
                    System.Threading.Monitor.Enter(this);
                    ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_MaxTracingExternalTemp.Text) * (100)));
                    SetMaskValue(0xFFFF, (long)ushortvalue, 31);
                    lastvalue = Tb_Temperature_MaxTracingExternalTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    Tb_Temperature_MaxTracingExternalTemp.Text = lastvalue;
                }
            }
            catch (Exception ep)
            {
                System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_MaxTracingExternalTemp.Text = lastvalue;
            }

        }

        /// <summary>
        /// Reloads the controls of the newly selected tab by calling the method for that index.
        /// Setting Checked, SelectedIndex or Text from code raises the controls' change events. The
        /// handlers in this class write only while allowwrite is true, so most loads are bracketed
        /// by allowwrite = false and true.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 3 calls temperature() without changing allowwrite, so the flag keeps whatever
            // value it already had.
            if (tabControl1.SelectedIndex == 3)
            {
                temperature();
            }
            if (tabControl1.SelectedIndex == 5)
            {
                allowwrite = false;
                outputs();
                allowwrite = true;
            }
            if (tabControl1.SelectedIndex == 0)
            {
                // Index 0 loads two groups under one guard, and allowwrite is set back only after
                // both calls return.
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
            // readBacklight already sets allowwrite to true as its last step; the assignment after
            // it gives the same result.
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

        /// <summary>
        /// Reads four words, 142 to 145, and shows them in the backlight controls: one word of flag
        /// bits and three words that each pack two byte-sized values. The tab handler calls it
        /// while allowwrite is false, so the combo changes it causes do not write back.
        /// </summary>
        private void readBacklight()
        {
            // Each value is fetched in the same three steps: register the variable for the given
            // number, refresh mStatusItem through mDriver, then read mStatus as a raw 64-bit
            // integer with no transformation.
            CreateAndRegisterVariables(142);
            mDriver.UpdateItem(mStatusItem);
            var val = mStatus.GetInt64(ValueSelection.VariableValue, out attributes, ValueTransformation.None);
            // Bits 0 to 3 each drive one combo: a set bit selects index 1 and a clear bit selects
            // index 0. For example 0x0005 selects 1 for Mode and Knob and 0 for LCD and Afterglow.
            if ((val & 0x0001) > 0)
            {
                Cb_Backlight_Mode.SelectedIndex = 1;
            }
            else
            {
                Cb_Backlight_Mode.SelectedIndex = 0;
            }
            if ((val & 0x0002) > 0)
            {
                Cb_Backlight_LCD.SelectedIndex = 1;
            }
            else
            {
                Cb_Backlight_LCD.SelectedIndex = 0;
            }
            if ((val & 0x0004) > 0)
            {
                Cb_Backlight_Knob.SelectedIndex = 1;
            }
            else
            {
                Cb_Backlight_Knob.SelectedIndex = 0;
            }
            if ((val & 0x0008) > 0)
            {
                Cb_Backlight_Afterglow.SelectedIndex = 1;
            }
            else
            {
                Cb_Backlight_Afterglow.SelectedIndex = 0;
            }
            CreateAndRegisterVariables(143);
            mDriver.UpdateItem(mStatusItem);
            val = mStatus.GetInt64(ValueSelection.VariableValue, out attributes, ValueTransformation.None);
            // The low byte goes to the box named Hight and the high byte to the box named Low, so
            // a raw 0x3264 shows 100 and 50. F0 prints them without decimals.
            double lcdIntensityHigh = Convert.ToDouble(val & 0xFF);
            Tb_Backlight_LCDIntensityHight.Text = string.Format("{0:F0}", (object)lcdIntensityHigh);
            double lcdIntensityLow = Convert.ToDouble((val & 0xFF00) >> 8);
            Tb_Backlight_LCDIntensityLow.Text = string.Format("{0:F0}", (object)lcdIntensityLow);
            CreateAndRegisterVariables(144);
            mDriver.UpdateItem(mStatusItem);
            val = mStatus.GetInt64(ValueSelection.VariableValue, out attributes, ValueTransformation.None);
            // 144 uses the same two-byte layout for the knob intensities.
            double knobIntensityHigh = Convert.ToDouble(val & 0xFF);
            Tb_Backlight_KNOBIntensityHight.Text = string.Format("{0:F0}", (object)knobIntensityHigh);
            double knobIntensityLow = Convert.ToDouble((val & 0xFF00) >> 8);
            Tb_Backlight_KNOBIntensityLow.Text = string.Format("{0:F0}", (object)knobIntensityLow);
            CreateAndRegisterVariables(145);
            mDriver.UpdateItem(mStatusItem);
            val = mStatus.GetInt64(ValueSelection.VariableValue, out attributes, ValueTransformation.None);
            // 145 packs both afterglow values, with LCD in the low byte and knob in the high byte.
            double lcdAfterglow = Convert.ToDouble(val & 0xFF);
            Tb_Backlight_LCDAfterglow.Text = string.Format("{0:F0}", (object)lcdAfterglow);
            double knobAfterglow = Convert.ToDouble((val & 0xFF00) >> 8);
            Tb_Backlight_KNOBAfterglow.Text = string.Format("{0:F0}", (object)knobAfterglow);
            // The tab handler sets allowwrite to true again after this method returns.
            allowwrite = true;
        }

        /// <summary>
        /// Reads one value from 141 through m100Variables and shows it as a signed number with two
        /// decimals.
        /// </summary>
        private void RHsett()
        {
            CreateAndRegisterVariables100(141, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            // The Int16 cast keeps the low 16 bits as a signed value, so a raw 65336 (0xFF38)
            // becomes -200.
            var RHCorr = (Int16)m100Variables[0].GetInt64(ValueSelection.VariableValue, out attributes, ValueTransformation.None);
            // Dividing by 100.0 undoes the hundredths scaling, so -200 is shown as -2.00 and 1234
            // as 12.34.
            double correction = Convert.ToDouble(RHCorr) / 100.0;
            TbRHCorr.Text = string.Format("{0:F2}", (object)correction);
        }

        /// <summary>
        /// While allowwrite is true, checking sets and unchecking clears the 0x0020 bit on 40
        /// through SetMaskValue. During tab loading the flag is false, so the new state is only
        /// displayed.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_Humidity_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_ControllerSettings_ShowMode_Humidity.Checked == true)
                { SetMaskValue(0x0020, 0x0020, 40); }
                else
                {
                    SetMaskValue(0x0020, 0x0000, 40);
                }
            }
        }

        /// <summary>
        /// Compares the combo text exactly: "Regulation enable" sets 0x0100 on 25, "Regulation
        /// disable" clears it, and any other text writes nothing.
        /// </summary>
        private void Cb_Inputs_DI1_regulation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_Inputs_DI1_regulation.Text == "Regulation enable")
                {
                    SetMaskValue(0x0100, 0x0100, 25);
                }
                if (Cb_Inputs_DI1_regulation.Text == "Regulation disable")
                {
                    SetMaskValue(0x0100, 0x0000, 25);
                }
            }
        }

        /// <summary>
        /// Uses the mask 0x0400 on the same 25 as the regulation combo. "Normally open" sets that
        /// bit, "Normally close" clears it, and any other text writes nothing.
        /// </summary>
        private void Cb_Inputs_DI1_NormalState_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_Inputs_DI1_NormalState.Text == "Normally close")
                {
                    SetMaskValue(0x0400, 0x0000, 25);
                }
                if (Cb_Inputs_DI1_NormalState.Text == "Normally open")
                {
                    SetMaskValue(0x0400, 0x0400, 25);
                }
            }
        }

        /// <summary>
        /// Checking sets bit 0x0002 on 9, forces the value box to 100 and writes 100 under mask
        /// 0xFF to 10. Unchecking only clears the bit and leaves 10 as it was.
        /// </summary>
        private void Chb_Outputs_ManualOverHeat_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_Outputs_ManualOverHeat.Checked == true)
                {
                    SetMaskValue(0x0002, 0x0002, 9);

                    // Setting Text from code raises neither KeyDown nor Leave, so the write of the
                    // forced value is done directly below.
                    Tb_Outputs_ManualOverHeat_Value.Text = "100";
                    System.Threading.Monitor.Enter(this);
                    ushort overheatValue = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_Outputs_ManualOverHeat_Value.Text));
                    SetMaskValue(0xFF, overheatValue, 10);
                    // Updating lastvalue means a later rejected entry in the value box reverts to
                    // 100.
                    lastvalue = Tb_Outputs_ManualOverHeat_Value.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    SetMaskValue(0x0002, 0x0000, 9);
                }
            }
        }

        /// <summary>
        /// Saves the starting text so a rejected entry reverts to it.
        /// </summary>
        private void Tb_Outputs_ManualOverHeat_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Outputs_ManualOverHeat_Value.Text;
        }

        /// <summary>
        /// Return confirms the manual overheat value. Convert.ToInt64 rounds to the nearest integer
        /// with ties to even, so 42.5 writes 42, 43.5 writes 44 and -0.05 writes 0.
        /// </summary>
        private void Tb_Outputs_ManualOverHeat_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR accepts -0.1 < x <= 100. For example 100 passes (true ^ false), 101
                    // fails (false ^ false) and -1 fails (true ^ true).
                    if (Convert.ToDouble(Tb_Outputs_ManualOverHeat_Value.Text) <= 100 ^ Convert.ToDouble(Tb_Outputs_ManualOverHeat_Value.Text) <= -0.1)
                    {
                        System.Threading.Monitor.Enter(this);
                        ushort overheatValue = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_Outputs_ManualOverHeat_Value.Text));
                        // Only the low byte (mask 0xFF) of 10 is targeted, and accepted values 0
                        // to 100 fit in it.
                        SetMaskValue(0xFF, overheatValue, 10);
                        lastvalue = Tb_Outputs_ManualOverHeat_Value.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                        Tb_Outputs_ManualOverHeat_Value.Text = lastvalue;
                    }
                }
            }
            catch (Exception ep)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                Tb_Outputs_ManualOverHeat_Value.Text = lastvalue;
            }
        }

    }
}
