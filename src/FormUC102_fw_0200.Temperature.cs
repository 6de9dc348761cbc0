/*
 * Reads controller settings from Modbus variables into the form's controls, sends tab changes to
 * the loader for each page, passes relay test bits, and checks temperature values typed into text
 * boxes before handing them on as scaled integers. A loader first registers a block with
 * CreateAndRegisterVariables100 and refreshes it with mDriver.UpdateItem, and only then reads
 * m100Variables by index. Tab handlers clear allowwrite while a page reloads and set it again
 * afterwards. The edit boxes share one lastvalue field: Enter saves the text, and KeyDown on
 * Return or Leave either passes the scaled value on while holding a lock on the form, or shows a
 * message and restores lastvalue.
 */
#define DEBUG
#define RO
using System;

using System.Threading;


using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

using System.Windows.Forms;

namespace Caldelio
{
    public partial class FormUC102_fw_0200 : Form
    {
        // Nastavení - parametry regulace
        private void regulatorsett()
        {
            // attributes receives the quality of a read, but only the first read of the first
            // block is checked against it.
            RuntimeValueAttributes attributes;
            long lreg;
            double dreg;
            // The reads below use indexes 0 to 3 of m100Variables. This call and the UpdateItem
            // after it must run before any GetInt64, or the reads would see a different block.
            CreateAndRegisterVariables100(25,4);
            mDriver.UpdateItem(mStatusItem);
            // The first register is a bit field. Bits 1, 2, 16, 64 and 128 each pick one of two
            // radio buttons, so one side is always checked. Bit 32 ticks or clears its box.
            lreg = m100Variables[0].GetInt64(ValueSelection.Direct, out attributes);
            // On a transmission error the method returns right after the message, so no control on
            // the page changes and the second block is never loaded.
            if ((attributes.Quality & ValueQuality.TransmissionError) == ValueQuality.TransmissionError)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                return;
            }
            // Masking a nonnegative mask result and testing > 0 is a nonzero test. Any set bit
            // counts, whatever else the register holds.
            if ((lreg & 1) > 0)
            {
                RbPmResidential.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_PresenceMode_Hotel.Checked = true;
            }
            if ((lreg & 2) > 0)
            {
                Rb_ControllerSettings_TempCorr_Absolute.Checked = true;
            }
            else
            {
                RbTcRelative.Checked = true;
            }
            if ((lreg & 16) > 0)
            {
                Rb_ControllerSettings_ValveExcercise_ON.Checked = true;
            }
            else
            {
                RbValveExcerciseOff.Checked = true;
            }
            // Unlike the other bits, bit 32 sets Checked on a single control both ways rather than
            // picking a partner.
            if ((lreg & 32) > 0)
            {
                Chb_ControllerSettings_Valvepolarity_NO.Checked = true;
            }
            else
            {
                Chb_ControllerSettings_Valvepolarity_NO.Checked = false;
            }
            if ((lreg & 64) > 0)
            {
                Rb_ControllerSettings_ResetTempCorrection_Enable.Checked = true;
            }
            else
            {
                ResetTempCorrectionDisable.Checked = true;
            }
            // Bit 128 set ticks Chb_ControllerSettings_RegulationType_PI. When it is clear,
            // RegulationTypePI is the control checked instead.
            if ((lreg & 128) > 0)
            {
                Chb_ControllerSettings_RegulationType_PI.Checked = true;
            }
            else
            {
                RegulationTypePI.Checked = true;
            }
            lreg = m100Variables[1].GetInt64(ValueSelection.Direct, out attributes);
            // The raw value is in tenths and is shown with one decimal, so a raw 35 shows as 3.5.
            dreg = Convert.ToDouble(lreg) / 10;
            Tb_ControllerSettings_Pband.Text = string.Format("{0:F1}", dreg);
            lreg = m100Variables[2].GetInt64(ValueSelection.Direct, out attributes);
            // This register is shown unscaled as a whole number.
            Tb_ControllerSettings_Iconst.Text = string.Format("{0:F0}", lreg);
            // Only bits 16, 32 and 128 of the fourth register are read. Each one chooses one
            // control of a pair, so one side is always checked.
            lreg = m100Variables[3].GetInt64(ValueSelection.Direct, out attributes);
            {
                if ((lreg & 16) > 0)
                {
                    Chb_ControllerSettings_HeatOnly_Enable.Checked = true;
                }
                else
                {
                    Chb_ControllerSettings_HeatOnly_Disable.Checked = true;
                }
                if ((lreg & 32) > 0)
                {
                    Chb_ControllerSettings_CoolOnly_Enable.Checked = true;
                }
                else
                {
                    Chb_ControllerSettings_CoolOnly_Disable.Checked = true;
                }
                if ((lreg & 128) > 0)
                {
                    Chb_ControllerSettings_regulationtemp_External.Checked = true;
                }
                else
                {
                    Chb_ControllerSettings_regulationtemp_Internal.Checked = true;
                }
            }

            // Nastavení - systém
            CreateAndRegisterVariables100(36, 8);
            // The second block holds eight variables. Only indexes 0, 2, 4, 5, 6 and 7 are read
            // here.
            mDriver.UpdateItem(mStatusItem);
            lreg = m100Variables[0].GetInt64(ValueSelection.Direct, out attributes);
            // The cast to short reinterprets the low 16 bits as signed before scaling to
            // hundredths. A raw 65436 becomes -100 and shows as -1.00, while 150 shows as 1.50.
            long nlreg = (short)lreg;
            dreg = Convert.ToDouble(nlreg) / 100;
            Tb_ControllerSettings_TempSensCorr.Text = string.Format("{0:F2}", dreg);
            lreg = m100Variables[2].GetInt64(ValueSelection.Direct, out attributes);
            nlreg = lreg;
            // Only the low byte is scaled to hundredths. For a raw 0x0A32 the low byte is 0x32,
            // which is 50 and shows as 0.50.
            dreg = Convert.ToDouble(nlreg & 0xff) / 100;
            Tb_ControllerSettings_TempStep.Text = string.Format("{0:F2}", dreg);
            nlreg = lreg;
            // The high byte is shifted down and shown unscaled. For the same raw 0x0A32 this gives
            // 10.
            dreg = Convert.ToDouble((nlreg & 0xff00) >> 8);
            Tb_ControllerSettings_TimeSchedStep.Text = string.Format("{0:F0}", dreg);
            lreg = m100Variables[4].GetInt64(ValueSelection.Direct, out attributes);
            // All four boxes are cleared first, so a bit that is now clear cannot leave a tick
            // from an earlier load.
            Chb_ControllerSettings_Showmode_Temp.Checked = false;
            Chb_ControllerSettings_Showmode_OutTemp.Checked = false;
            Chb_ControllerSettings_Showmode_Time.Checked = false;
            Chb_ControllerSettings_Showmode_Rh.Checked = false;
            if ((lreg & 1) > 0)
            {
                Chb_ControllerSettings_Showmode_Temp.Checked = true;
            }
            if ((lreg & 2) > 0)
            {
                Chb_ControllerSettings_Showmode_OutTemp.Checked = true;
            }
            if ((lreg & 4) > 0)
            {
                Chb_ControllerSettings_Showmode_Time.Checked = true;
            }
            if ((lreg & 8) > 0)
            {
                Chb_ControllerSettings_Showmode_Rh.Checked = true;
            }
            // The low byte is divided by 10 and shown with one decimal. For example, 25 becomes
            // 2.5. The high byte is shown raw.
            lreg = m100Variables[5].GetInt64(ValueSelection.Direct, out attributes);
            nlreg = lreg;
            dreg = Convert.ToDouble(nlreg & 0xff) / 10;
            Tb_ControllerSettings_Showtime.Text = string.Format("{0:F1}", dreg);
            nlreg = lreg;
            dreg = Convert.ToDouble((nlreg & 0xff00) >> 8);
            Tb_ControllerSettings_EditReturnTime.Text = string.Format("{0:F0}", dreg);
            lreg = m100Variables[6].GetInt64(ValueSelection.Direct, out attributes);
            // Only the low byte picks the text: 0 gives None and 1 gives Presence. Any other value
            // leaves the combo box text as it was, and the high byte is ignored.
            if ((lreg & 0xff) == 0)
            {
                Cb_ControllerSettings_QuickEditMode.Text = "None";
            }
            if ((lreg & 0xff) == 1)
            {
                Cb_ControllerSettings_QuickEditMode.Text = "Presence";
            }
            lreg = m100Variables[7].GetInt64(ValueSelection.Direct, out attributes);
            nlreg = lreg;
            // Both bytes of this register are in tenths. A raw 0x1E0F gives a low byte of 15,
            // shown as 1.5, and a high byte of 30, shown as 3.0.
            dreg = Convert.ToDouble(nlreg & 0xff) / 10;
            Tb_ControllerSettings_TbLongPushTime.Text = string.Format("{0:F1}", dreg);
            nlreg = lreg;
            dreg = Convert.ToDouble((nlreg & 0xff00) >> 8) / 10;
            Tb_ControllerSettings_SuperLongPushTime.Text = string.Format("{0:F1}", dreg);
        }
        //##############################################################################################
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // allowwrite stays false while a page's controls are refilled. Handlers that check it
            // can then tell these changes come from the reload, not from the user.
            allowwrite = false;
            // Each tab index picks its own loader, and only one branch matches per event. Tab 0
            // runs three loaders in the order presencemode, allowedmodes, setmodes.
            if (tabControl1.SelectedIndex == 3)
            {
                temperature();
            }
            if (tabControl1.SelectedIndex == 5)
            {
                outputs();
            }
            if (tabControl1.SelectedIndex == 0)
            {
                presencemode();
                allowedmodes();
                setmodes();
            }
            if (tabControl1.SelectedIndex == 2)
            {
                regulatorsett();
            }
            if (tabControl1.SelectedIndex == 6)
            {
                serialport();
            }
            if (tabControl1.SelectedIndex == 4)
            {
                inputss();
            }
            if (tabControl1.SelectedIndex == 1)
            {
                allowedoperationsmodes();
            }
            allowwrite = true;
        }
        //##############################################################################################
        private void tabControl2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The nested tab control reloads only its own page. It clears and sets allowwrite
            // inside each branch, so an index other than 0 or 1 leaves the flag untouched.
            if (tabControl2.SelectedIndex == 0)
            {
                allowwrite = false;
                allowedmodes();
                allowwrite = true;
            }
            if (tabControl2.SelectedIndex == 1)
            {
                allowwrite = false;
                setmodes();
                allowwrite = true;
            }
        }
        //##############################################################################################
        private void btoutheat_Click(object sender, EventArgs e)
        {
            // Each relay button passes one distinct bit to SetRelayValue: 1 for heat, 2 for cool,
            // and 4, 8 and 16 for the three fan buttons.
            SetRelayValue(1);
        }
        //##############################################################################################
        private void btoutcool_Click(object sender, EventArgs e)
        {
            SetRelayValue(2);
        }
        //##############################################################################################
        private void btoutfan1_Click(object sender, EventArgs e)
        {
            SetRelayValue(4);
        }
        //##############################################################################################
        private void btoutfan2_Click(object sender, EventArgs e)
        {
            SetRelayValue(8);
        }
        //##############################################################################################
        private void btoutfan3_Click(object sender, EventArgs e)
        {
            SetRelayValue(16);
        }
        //##############################################################################################
        private void Tb_Temperature_SetTempCorrection_Enter(object sender, EventArgs e)
        {
            // lastvalue is one field shared by every edit box. The restore in KeyDown and Leave
            // gives back the text of whichever box was entered most recently, so Enter must run
            // before the user edits.
            lastvalue = Tb_Temperature_SetTempCorrection.Text;
        }
        //##############################################################################################
        private void Tb_Temperature_SetTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only the Return key triggers the check and the hand-off. Other keys pass through
                // with no effect here.
                if (e.KeyCode == Keys.Return)
                {
                    // The bounds come from valueminreltempcorr and valuemaxreltempcorr, converted
                    // again on each check. & evaluates both comparisons. Parsing uses the current
                    // culture, and text that does not parse throws into the catch below.
                    if (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr)
                        & Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) >= Convert.ToDouble(valueminreltempcorr))
                    {
                        // The form's lock is held across the SetValue call and the lastvalue
                        // update, so other code that locks on this form cannot interleave with
                        // them.
                        Monitor.Enter(this);
                        try
                        {
                        // The value is scaled to hundredths, so -1.5 becomes -150. Convert.ToInt16
                        // rounds to the nearest integer with ties to even, and a product outside
                        // the Int16 range throws OverflowException, which the catch handles.
                        shortvalue = Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) * 100);
                        // The scaled short is passed to SetValue with 11 as its second argument.
                        SetValue(shortvalue, 11);
                        lastvalue = Tb_Temperature_SetTempCorrection.Text;
                        }
                        finally
                        {
                            Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // The message repeats the current bounds, and the box is reset to the text
                        // saved on Enter.
                        string message = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                        string title = "Value out of range";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);
                        Tb_Temperature_SetTempCorrection.Text = lastvalue;
                    }
                }
            }

            catch (Exception)
            {
                // pro tyhle vstupy jsou limity daný regulerem
                string message = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                // Parse and overflow errors end here. They show the same message as an
                // out-of-range value and also restore lastvalue.
                string title = "Value out of range";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_Temperature_SetTempCorrection.Text = lastvalue;
            }
        }
        //##############################################################################################
        private void Tb_Temperature_SetTempCorrection_Leave(object sender, EventArgs e)
        {
            // Leave repeats the same check and SetValue call as Return. A value already committed
            // with Return is passed on again when focus moves away.
            try
            {
                if (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr)
                    & Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) >= Convert.ToDouble(valueminreltempcorr))
                {
                    Monitor.Enter(this);
                    try
                    {
                    shortvalue = Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) * 100);
                    SetValue(shortvalue, 11);
                    lastvalue = Tb_Temperature_SetTempCorrection.Text;
                    }
                    finally
                    {
                        Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                    string title = "Value out of range";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);
                    Tb_Temperature_SetTempCorrection.Text = lastvalue;
                }
            }

            catch (Exception)
            {
                // pro tyhle vstupy jsou limity daný regulerem
                string message = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                string title = "Value out of range";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_Temperature_SetTempCorrection.Text = lastvalue;
            }
        }
        //***********************************************
        private void TbSetDayHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR is true only when the value is at most 199.99 and above -200.00. 25
                    // gives true^false, which is accepted. -250 gives true^true and 250 gives
                    // false^false, and both are rejected.
                    if (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text)
                        <= -200.00)
                    {
                        Monitor.Enter(this);
                        try
                        {
                        long llvalue;
                        // Convert.ToInt64 turns the hundredths into a long, so 21.5 becomes 2150
                        // and -5.25 becomes -525. A very large parsed value throws
                        // OverflowException into the catch.
                        llvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) * 100);
                        // SetMaskValue receives 0xffff as its mask argument, the scaled value, and
                        // 14 for the day heating setpoint.
                        SetMaskValue(0xffff, llvalue, 14);
                        lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
                        }
                        finally
                        {
                            Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // The message and title carry the same text. The box then goes back to
                        // lastvalue.
                        string message = "Only number (-199,99 -> +199,99)";
                        string title = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);
                        Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
                    }
                }
            }

            catch (Exception)
            {
                // A parse failure or an overflow is reported with the same text as a rejected
                // range, and the box is restored.
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
            }
        }
        //***********************************************
        private void TbSetDayHeatingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                // On Leave the same XOR range check runs without needing a key press, so clicking
                // away also commits or restores the value.
                if (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text)
                    <= -200.00)
                {
                    Monitor.Enter(this);
                    try
                    {
                    long llvalue;
                    llvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) * 100);
                    // Leave passes the same mask and index 14 as the Return path, so both routes
                    // produce the same call.
                    SetMaskValue(0xffff, llvalue, 14);
                    lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
                    }
                    finally
                    {
                        Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string title = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);
                    Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
                }
            }

            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
            }
        }
        //***********************************************
        private void TbSetDayHeatingTemp_Enter(object sender, EventArgs e)
        {
            // The day heating text is saved for the restore on a rejected or unparsable entry.
            lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
        }
        //##############################################################################################
        private void TbSetNightHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The night heating setpoint uses the same range rule and scaling as day
                    // heating, but with index 15.
                    if (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99 ^
                        Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200.00)
                    {
                        Monitor.Enter(this);
                        try
                        {
                        long llvalue;
                        llvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) * 100);
                        // Mask 0xffff and index 15 go to SetMaskValue with the value in
                        // hundredths.
                        SetMaskValue(0xffff, llvalue, 15);
                        lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
                        }
                        finally
                        {
                            Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string title = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);
                        Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
                    }
                }
            }

            catch (Exception)
            {
                // This catch restores the night heating box from lastvalue after a parse or
                // overflow error.
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
            }
        }
        //##############################################################################################
        private void TbSetNightHeatingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                // Leave repeats the night heating check, so an entry left without Return is still
                // validated.
                if (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99 ^
                    Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200.00)
                {
                    Monitor.Enter(this);
                    try
                    {
                    long llvalue;
                    llvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) * 100);
                    // The same index 15 call is made as on Return.
                    SetMaskValue(0xffff, llvalue, 15);
                    lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
                    }
                    finally
                    {
                        Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string title = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);
                    Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
                }
            }

            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
            }
        }
        //##############################################################################################
        private void TbSetNightHeatingTemp_Enter(object sender, EventArgs e)
        {
            // The night heating text is saved so a rejected entry can be put back.
            lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
        }
        //##############################################################################################
        private void TbSetDepressionHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The depression heating setpoint follows the same pattern, with index 16.
                    if (Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99 ^
                        Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200.00)
                    {
                        Monitor.Enter(this);
                        try
                        {
                        long llvalue;
                        llvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) * 100);
                        // The value -3.5 is scaled to -350 and passed with mask 0xffff and index
                        // 16.
                        SetMaskValue(0xffff, llvalue, 16);
                        lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
                        }
                        finally
                        {
                            Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string title = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);
                        Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
                    }
                }
            }

            catch (Exception)
            {
                // A parse or overflow error restores the depression heating box from lastvalue.
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
            }
        }
        //##############################################################################################
        private void TbSetDepressionHeatingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                // Leave repeats the depression heating range check for edits finished by moving
                // focus.
                if (Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99 ^
                    Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200.00)
                {
                    Monitor.Enter(this);
                    try
                    {
                    long llvalue;
                    llvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) * 100);
                    // The same index 16 call is made as on Return.
                    SetMaskValue(0xffff, llvalue, 16);
                    lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
                    }
                    finally
                    {
                        Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string title = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);
                    Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
                }
            }

            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
            }
        }
        //##############################################################################################
        private void TbSetDepressionHeatingTemp_Enter(object sender, EventArgs e)
        {
            // The depression heating text is saved for restores.
            lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
        }
        //##############################################################################################
        private void SetDayCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The day cooling setpoint uses the same XOR range and scaling, with index 17.
                    if (Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99 ^
                        Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= -200.00)
                    {
                        Monitor.Enter(this);
                        try
                        {
                        long llvalue;
                        llvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) * 100);
                        // 24.25 becomes 2425 and is passed with mask 0xffff and index 17.
                        SetMaskValue(0xffff, llvalue, 17);
                        lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
                        }
                        finally
                        {
                            Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string title = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);
                        Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
                    }
                }
            }

            catch (Exception)
            {
                // A parse or overflow error restores the day cooling box.
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
            }
        }
        //##############################################################################################
        private void SetDayCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                // Leave repeats the day cooling check, so a value committed with Return is passed
                // on again here.
                if (Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99 ^
                    Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= -200.00)
                {
                    Monitor.Enter(this);
                    try
                    {
                    long llvalue;
                    llvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) * 100);
                    // The same index 17 call is made as on Return.
                    SetMaskValue(0xffff, llvalue, 17);
                    lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
                    }
                    finally
                    {
                        Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string title = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);
                    Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
                }
            }

            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
            }
        }
        //##############################################################################################
        private void SetDayCoolingTemp_Enter(object sender, EventArgs e)
        {
            // The day cooling text is saved so the restore paths can put it back.
            lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
        }
        //##############################################################################################
        private void TbSetNightCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The night cooling setpoint follows the same rule, with index 18.
                    if (Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99 ^
                        Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= -200.00)
                    {
                        Monitor.Enter(this);
                        try
                        {
                        long llvalue;
                        llvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) * 100);
                        // The value is scaled to hundredths and passed with mask 0xffff and index
                        // 18.
                        SetMaskValue(0xffff, llvalue, 18);
                        lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
                        }
                        finally
                        {
                            Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string title = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);
                        Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
                    }
                }
            }

            catch (Exception)
            {
                // A parse or overflow error restores the night cooling box from lastvalue.
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
            }
        }
        //##############################################################################################
        private void TbSetNightCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                // Leave repeats the night cooling check for edits finished by moving focus.
                if (Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99 ^
                    Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= -200.00)
                {
                    Monitor.Enter(this);
                    try
                    {
                    long llvalue;
                    llvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) * 100);
                    // The same index 18 call is made as on Return.
                    SetMaskValue(0xffff, llvalue, 18);
                    lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
                    }
                    finally
                    {
                        Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string title = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);
                    Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
                }
            }

            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
            }
        }
        //##############################################################################################
        private void TbSetNightCoolingTemp_Enter(object sender, EventArgs e)
        {
            // The night cooling text is saved before editing so rejected input can be undone.
            lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
        }
    }
}
