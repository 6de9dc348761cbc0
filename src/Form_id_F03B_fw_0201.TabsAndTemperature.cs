/*
 * Code for one partial piece of a WinForms form that talks to a device through a Modbus runtime
 * driver. Switching tabs loads each tab's controls from device values, and regulatorsett is shown
 * here as one such loader: it decodes bit flags and scaled integers into radio buttons, check
 * boxes and text boxes. The relay buttons pass one bit each to SetRelayValue. The correction and
 * setpoint text boxes share a small edit cycle: Enter saves the text in lastvalue, and Return or
 * Leave checks the value, scales it by 100 and writes it. Bad or out-of-range input shows a
 * message and puts lastvalue back.
 */
using System;
using System.Data;
using System.Windows.Forms;

using ESG.RcWare.SCADA.Runtime.Shared.Data;

using ESG.Graphs.Implementation.Base;
using ESG.Graphs.Implementation;




using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;


namespace Caldelio {
    /// <summary>
    /// Utility PM 3v0201
    /// </summary>
    public partial class Form_id_F03B_fw_0201 : Form {

        /// <summary>
        /// Fills the regulator tab from two batches of device values. Each batch is registered with
        /// CreateAndRegisterVariables100, refreshed through mDriver.UpdateItem, and then read from
        /// m100Variables by index. Radio buttons set to Checked = true clear the other buttons in
        /// their group, so each if/else pair leaves exactly one choice of that pair selected.
        /// </summary>
        private void regulatorsett() {
            #region regulator setting && // Setting of regulator charakteristic

            // The first batch is read below through m100Variables indexes 0 to 3, one for each of
            // the 4 values asked for here. The second call further down replaces what those
            // indexes refer to.
            CreateAndRegisterVariables100(25, 4);

            // Update item values
            mDriver.UpdateItem(mStatusItem);



            /* Controller settings­_32070 */
            RuntimeValueAttributes attributes;
            // Every read in this method uses FromMemory and happens after the UpdateItem call, so
            // it sees the values that call brought in.
            Int64 regmodecode = m100Variables[0].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.FromMemory);
            // Only this first read is checked for quality. A bad quality shows a message and
            // returns before any control is changed, so the tab keeps whatever it showed before.
            if ((attributes.Quality & ValueQuality.Bad) == ValueQuality.Bad) {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                return;
            }
            // Each flag tests one bit of the mode word. For example, 0x0093 (bits 0, 1, 4 and 7)
            // selects Residential, Absolute correction, valve exercise on and the bit-7 choice,
            // and it leaves polarity and reset-correction on their cleared options.
            if ((regmodecode & 0x0001) > 0) { //Bit0==1
                RbPmResidential.Checked = true;
            }
            else { //Bit0==0
                Rb_ControllerSettings_PresenceMode_Hotel.Checked = true;
            }

            if ((regmodecode & 0x0002) > 0) { //Bit1==1
                Rb_ControllerSettings_TempCorr_Absolute.Checked = true;
            }
            else { //Bit1==0
                RbTcRelative.Checked = true;
            }

            if ((regmodecode & 0x0010) > 0) { //Bit4==1
                Rb_ControllerSettings_ValveExcercise_ON.Checked = true;
            }
            else { //Bit4==0
                RbValveExcerciseOff.Checked = true;
            }

            // Polarity is one check box rather than a pair, so both branches set Checked
            // explicitly to mirror bit 5.
            if ((regmodecode & 0x0020) > 0) { //Bit5==1
                Chb_ControllerSettings_Valvepolarity_NO.Checked = true;
            }
            else { //Bit5==0
                Chb_ControllerSettings_Valvepolarity_NO.Checked = false;
            }

            // Bits 2 and 3 of the mode word are not looked at here.
            if ((regmodecode & 0x0040) > 0) { //Bit6==1
                Rb_ControllerSettings_ResetTempCorrection_Enable.Checked = true;
            }
            else { //Bit6==0
                ResetTempCorrectionDisable.Checked = true;
            }

            // Both branches use the names exactly as they stand. Bit 7 set checks
            // Chb_ControllerSettings_RegulationType_PI, and bit 7 clear checks RegulationTypePI.
            if ((regmodecode & 0x0080) > 0) { //Bit7==1
                Chb_ControllerSettings_RegulationType_PI.Checked = true;
            }
            else { //Bit7==0
                RegulationTypePI.Checked = true;
            }
            /* Controller gain */
            regmodecode = m100Variables[1].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.FromMemory);
            // The gain is stored in tenths. A raw 25 becomes 2.5 and is shown as "2.5"; a raw 7 is
            // shown as "0.7".
            Double gain = Convert.ToDouble(regmodecode) / 10;
            Tb_ControllerSettings_Pband.Text = string.Format("{0:F1}", gain);

            /* Controller integration time */
            regmodecode = m100Variables[2].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.FromMemory);
            // The integration time is shown as the raw integer with no scaling.
            Tb_ControllerSettings_Iconst.Text = string.Format("{0:F0}", regmodecode);

            /* Functions */
            regmodecode = m100Variables[3].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.FromMemory);
            // The functions word holds independent bits 4, 5 and 7. Each bit drives its own
            // Enable/Disable or External/Internal pair, so heat-only and cool-only can both show
            // as enabled.
            if ((regmodecode & 0x0010) > 0) { //Bit4==1
                Chb_ControllerSettings_HeatOnly_Enable.Checked = true;
            }
            else { //Bit4==0
                Chb_ControllerSettings_HeatOnly_Disable.Checked = true;
            }

            if ((regmodecode & 0x0020) > 0) { //Bit5==1
                Chb_ControllerSettings_CoolOnly_Enable.Checked = true;
            }
            else { //Bit5==0
                Chb_ControllerSettings_CoolOnly_Disable.Checked = true;
            }

            if ((regmodecode & 0x0080) > 0) { //Bit7==1
                Chb_ControllerSettings_regulationtemp_External.Checked = true;
            }
            else { //Bit7==0
                Chb_ControllerSettings_regulationtemp_Internal.Checked = true;
            }

            /* Temperature adjustment, Value for signal 0-10V, Additional settings,
             * Longpush time*/
            CreateAndRegisterVariables100(36, 8);
            // Update item values
            mDriver.UpdateItem(mStatusItem);
            /* Temperature adjustment */
            regmodecode = m100Variables[0].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.FromMemory);
            // The raw value is cast to Int16 so the low 16 bits are read as signed. A raw 65486
            // (0xFFCE) becomes -50 and is shown as "-0.50"; a raw 150 is shown as "1.50".
            Int64 tempoffset = (Int16)regmodecode; //Signed !
            Double tempvalue = Convert.ToDouble(tempoffset) / 100;
            Tb_ControllerSettings_TempSensCorr.Text = string.Format("{0:F2}", tempvalue);

            /* Additional settings */
            regmodecode = m100Variables[2].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.FromMemory);
            // The word packs two bytes. The low byte is in hundredths: 50 is shown as "0.50".
            // Masking first keeps the value between 0 and 255, so it never turns negative.
            Int64 tempstepv = (Int16)(regmodecode & 0x00FF);

            Double tempstep = Convert.ToDouble(tempstepv) / 100;
            Tb_ControllerSettings_TempStep.Text = string.Format("{0:F2}", tempstep);

            // The high byte is shifted down and shown unscaled. For a word of 0x0F32, the low byte
            // gives "0.50" and the high byte gives "15".
            Int64 tempstepss = (Int16)((regmodecode & 0xFF00) >> 8);

            Double tempstepsv = Convert.ToDouble(tempstepss);
            Tb_ControllerSettings_TimeSchedStep.Text = string.Format("{0:F0}", tempstepsv);
            /* Period of shown temperature, External temperature sensor  misc. values*,
                 * Longpush time, SuperLongpush time, Quick edit mode */

            regmodecode = m100Variables[4].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.FromMemory);
            // All four show-mode boxes are cleared first, and then only the set bits check theirs
            // back. A bit that is clear in the device word therefore unchecks a box left over from
            // an earlier load.
            Chb_ControllerSettings_Showmode_Temp.Checked = false;
            Chb_ControllerSettings_Showmode_OutTemp.Checked = false;
            Chb_ControllerSettings_Showmode_Time.Checked = false;
            Chb_ControllerSettings_Showmode_Rh.Checked = false;
            // Bits 0 to 3 are independent, so any mix can be shown. For example, 0x0005 checks
            // Temp and Time only.
            if ((regmodecode & 0x0001) > 0) { //Bit0==1
                Chb_ControllerSettings_Showmode_Temp.Checked = true;
            }
            if ((regmodecode & 0x0002) > 0) { //Bit1==1
                Chb_ControllerSettings_Showmode_OutTemp.Checked = true;
            }
            if ((regmodecode & 0x0004) > 0) { //Bit2==1
                Chb_ControllerSettings_Showmode_Time.Checked = true;
            }
            if ((regmodecode & 0x0008) > 0) { //Bit3==1
                Chb_ControllerSettings_Showmode_Rh.Checked = true;
            }

            regmodecode = m100Variables[5].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.FromMemory);
            // The low byte is in tenths: 50 gives 5.0 and 25 gives 2.5, shown with one decimal.
            Int64 worktimevalue = (Int16)(regmodecode & 0x00FF);
            Double worktime = Convert.ToDouble(worktimevalue) / 10;
            Tb_ControllerSettings_Showtime.Text = string.Format("{0:F1}", worktime);
            // The high byte of the same word is shown as a whole number without scaling. A word of
            // 0x1E32 shows "5.0" from the low byte and "30" from the high byte.
            Int64 confirmtimevalue = (Int16)((regmodecode & 0xFF00) >> 8);
            Double confirmtime = Convert.ToDouble(confirmtimevalue);
            Tb_ControllerSettings_EditReturnTime.Text = string.Format("{0:F0}", confirmtime);

            regmodecode = m100Variables[6].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.FromMemory); //Regmodecode .....Quick edit mode.....
            // Only the low byte decides the mode. 0 shows "None" and 1 shows "Presence"; any other
            // value leaves the combo box text as it was.
            if ((regmodecode & 0x00FF) == 0) { //Bit7..0=0
                Cb_ControllerSettings_QuickEditMode.Text = "None";
            }
            if ((regmodecode & 0x00FF) == 1) { //Bit7..0=1
                Cb_ControllerSettings_QuickEditMode.Text = "Presence";
            }

            // Both bytes of this word are in tenths, unlike the word at index 5 where only the low
            // byte is scaled. 0x280F shows "1.5" for the long push and "4.0" for the super long
            // push.
            regmodecode = m100Variables[7].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.FromMemory); //Regmodecode.....Longpush a Superpush
            Int64 worktimevalue1 = (Int16)(regmodecode & 0x00FF);
            Double worktime1 = Convert.ToDouble(worktimevalue1) / 10;
            Tb_ControllerSettings_TbLongPushTime.Text = string.Format("{0:F1}", worktime1);
            Int64 confirmtimevalue1 = (Int16)((regmodecode & 0xFF00) >> 8);
            Double confirmtime1 = Convert.ToDouble(confirmtimevalue1) / 10;
            Tb_ControllerSettings_SuperLongPushTime.Text = string.Format("{0:F1}", confirmtime1);

            #endregion
        }  // of regulatorsett()      // Set Setting's of regulator charakteristic



        /// <summary>
        /// Loads only the tab that was just selected. Indexes 0 to 6 each have their own loader;
        /// any other index loads nothing.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e) {
            // allowwrite stays false the whole time a loader fills controls, and it is set back to
            // true afterwards whichever tab was chosen. If a loader throws, that reset does not
            // run.
            allowwrite = false;
            if (tabControl1.SelectedIndex == 3) /* Temperature */ {
                temperature();
            }
            if (tabControl1.SelectedIndex == 5) {
                outputs();
            }
            // The first tab needs three loaders, called in this order: presencemode, then
            // allowedmodes, then setmodes.
            if (tabControl1.SelectedIndex == 0) {
                presencemode();
                allowedmodes();
                setmodes();
            }
            if (tabControl1.SelectedIndex == 2) {
                regulatorsett();
            }
            if (tabControl1.SelectedIndex == 6) {
                serialport();
            }
            if (tabControl1.SelectedIndex == 4) {
                inputss();
            }
            if (tabControl1.SelectedIndex == 1) {
                allowedoperationsmodes();
            }
            allowwrite = true;
        }

        /// <summary>
        /// The inner tab control reloads just one of the two pages that the outer tab 0 loads
        /// together. It lowers allowwrite around that single loader in the same way. Other indexes
        /// change nothing.
        /// </summary>
        private void tabControl2_SelectedIndexChanged(object sender, System.EventArgs e) {
            if (tabControl2.SelectedIndex == 0) /* Allowed modes */ {
                allowwrite = false;
                allowedmodes();
                allowwrite = true;
            }
            if (tabControl2.SelectedIndex == 1) /* Set modes */ {
                allowwrite = false;
                setmodes();
                allowwrite = true;
            }
        }

        /// <summary>
        /// The five relay buttons pass single-bit values 1, 2, 4, 8 and 16, so each button stands
        /// for its own bit.
        /// </summary>
        private void btoutheat_Click(object sender, System.EventArgs e) {
            SetRelayValue(1);
        }

        private void btoutcool_Click(object sender, System.EventArgs e) {
            SetRelayValue(2);
        }

        private void btoutfan1_Click(object sender, System.EventArgs e) {
            SetRelayValue(4);
        }

        private void btoutfan2_Click(object sender, System.EventArgs e) {
            SetRelayValue(8);
        }

        private void btoutfan3_Click(object sender, System.EventArgs e) {
            SetRelayValue(16);
        }

        /// <summary>
        /// Saves the text on entry so a rejected edit can be undone. lastvalue is one field shared
        /// by every edit box here, so it holds the text of whichever box was entered last.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_Enter(object sender, System.EventArgs e) {
            lastvalue = Tb_Temperature_SetTempCorrection.Text;
        }

        /// <summary>
        /// Only the Return key commits the edit; other keys pass through untouched. A parse error,
        /// an out-of-range value or an overflow ends in the same message, and the box goes back to
        /// lastvalue.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
            try {
                if (e.KeyCode == System.Windows.Forms.Keys.Return) {
                    if (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr) & Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) >= Convert.ToDouble(valueminreltempcorr)) {
                        // The lock on the form is released in the finally block even if the
                        // conversion or SetValue throws.
                        System.Threading.Monitor.Enter(this);
                        try {
                        // The correction is sent in hundredths as a 16-bit value: 1.25 becomes 125
                        // and -0.5 becomes -50. Convert.ToInt16 rounds to the nearest integer. A
                        // scaled value beyond about ±32767 throws and is caught below.
                        shortvalue = Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) * 100);
                        SetValue(shortvalue, 11);
                        // The accepted text becomes the new fallback, so a later bad entry goes
                        // back to this value and not to the text first seen on entry.
                        lastvalue = Tb_Temperature_SetTempCorrection.Text;
                        }
                        finally {
                        System.Threading.Monitor.Exit(this);
                        }
                    }
                    else {
                        System.String messageBoxText = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                        System.String caption = "Value out of range";
                        System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult dialogResult;
                        dialogResult = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                        Tb_Temperature_SetTempCorrection.Text = lastvalue;
                    }
                }
            }
            catch (Exception) {
                // A parse failure also ends here, for example empty text or letters. It shows the
                // same range message as an out-of-range value and restores the saved text.
                System.String messageBoxText = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                System.String caption = "Value out of range";
                System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult dialogResult;
                dialogResult = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                Tb_Temperature_SetTempCorrection.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs on every loss of focus, even if the text did not change. Valid text is therefore
        /// written again each time the box is left, including right after a Return has already
        /// written it.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_Leave(object sender, System.EventArgs e) {
            try {
                // The same inclusive range check as on Return, so pressing Return and leaving the
                // box accept exactly the same values.
                if (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr) & Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) >= Convert.ToDouble(valueminreltempcorr)) {
                    System.Threading.Monitor.Enter(this);
                    // The same scaling and rounding as on Return: 2.345 × 100 is about 234.5,
                    // which rounds to an Int16 and is written to target 11.
                    shortvalue = Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) * 100);
                    SetValue(shortvalue, 11);
                    lastvalue = Tb_Temperature_SetTempCorrection.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else {
                    System.String messageBoxText = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                    System.String caption = "Value out of range";
                    System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult dialogResult;
                    dialogResult = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                    Tb_Temperature_SetTempCorrection.Text = lastvalue;
                }
            }
            catch (Exception) {
                System.String messageBoxText = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                System.String caption = "Value out of range";
                System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult dialogResult;
                dialogResult = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                Tb_Temperature_SetTempCorrection.Text = lastvalue;
            }
        }

        /// <summary>
        /// Commits the day heating setpoint on Return, with the same save-and-restore cycle as the
        /// correction box. The difference is a fixed range and a masked write.
        /// </summary>
        private void TbSetDayHeatingTemp_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e) {
            try {
                if (e.KeyCode == System.Windows.Forms.Keys.Return) {
                    // The XOR is true only when exactly one comparison holds. That means the value
                    // is accepted when it is above -200 and at most 199.99. For example, 21.5
                    // passes (true ^ false), 250 fails (false ^ false), and -200 fails (true ^
                    // true).
                    if (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200)
                    {
                        System.Threading.Monitor.Enter(this);
                        // This local shortvalue is an Int64 and hides the shortvalue field. The
                        // text is scaled to hundredths, with Convert.ToInt64 rounding to nearest:
                        // 21.57 × 100 may come out as 2156.9999 and still becomes 2157.
                        Int64 shortvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) * 100);
                        // The day heating value goes to target 14 with the mask 0xffff. The other
                        // setpoints use 15 to 18 with the same mask.
                        SetMaskValue(0xffff, shortvalue, 14);
                        lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else {
                        System.String messageBoxText = "Only number (-199,99 -> +199,99)";
                        System.String caption = "Only number (-199,99 -> +199,99)";
                        System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult dialogResult;
                        dialogResult = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                        Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception) {
                // The text shows the range with comma decimals, but the parse follows the current
                // culture, so which separator works depends on the system.
                System.String messageBoxText = "Only number (-199,99 -> +199,99)";
                System.String caption = "Only number (-199,99 -> +199,99)";
                System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult dialogResult;
                dialogResult = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Like the correction box, this writes the day heating value on every valid loss of focus.
        /// Leaving the box after Return sends target 14 again.
        /// </summary>
        private void TbSetDayHeatingTemp_Leave(System.Object sender, System.EventArgs e) {
            try {
                if (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200)
                {
                    System.Threading.Monitor.Enter(this);
                    // For example, -5.25 becomes -525 and 199.99 becomes 19999 before the masked
                    // write.
                    Int64 shortvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) * 100);
                    SetMaskValue(0xffff, shortvalue, 14);
                    lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else {
                    System.String messageBoxText = "Only number (-199,99 -> +199,99)";
                    System.String caption = "Only number (-199,99 -> +199,99)";
                    System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult dialogResult;
                    dialogResult = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                    Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
                }
            }
            catch (Exception) {
                System.String messageBoxText = "Only number (-199,99 -> +199,99)";
                System.String caption = "Only number (-199,99 -> +199,99)";
                System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult dialogResult;
                dialogResult = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the day heating text so that the Return and Leave handlers can put it back after a
        /// rejected entry.
        /// </summary>
        private void TbSetDayHeatingTemp_Enter(System.Object sender, System.EventArgs e) {
            lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
        }

        /// <summary>
        /// Night heating follows the day heating pattern step for step: the same range, the same
        /// scaling to hundredths and the same restore. Only the box and the target, 15, differ.
        /// </summary>
        private void TbSetNightHeatingTemp_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e) {
            try {
                if (e.KeyCode == System.Windows.Forms.Keys.Return) {
                    if (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200)
                    {
                        System.Threading.Monitor.Enter(this);
                        Int64 shortvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) * 100);
                        // Target 15 holds the night heating setpoint. An entry of 18 is sent as
                        // 1800.
                        SetMaskValue(0xffff, shortvalue, 15);
                        lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else {
                        System.String messageBoxText = "Only number (-199,99 -> +199,99)";
                        System.String caption = "Only number (-199,99 -> +199,99)";
                        System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult dialogResult;
                        dialogResult = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                        Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception) {
                System.String messageBoxText = "Only number (-199,99 -> +199,99)";
                System.String caption = "Only number (-199,99 -> +199,99)";
                System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult dialogResult;
                dialogResult = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Writes night heating to target 15 each time focus leaves with valid text, whether or not
        /// it changed.
        /// </summary>
        private void TbSetNightHeatingTemp_Leave(System.Object sender, System.EventArgs e) {
            try {
                if (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200)
                {
                    System.Threading.Monitor.Enter(this);
                    Int64 shortvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) * 100);
                    SetMaskValue(0xffff, shortvalue, 15);
                    lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else {
                    System.String messageBoxText = "Only number (-199,99 -> +199,99)";
                    System.String caption = "Only number (-199,99 -> +199,99)";
                    System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult dialogResult;
                    dialogResult = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                    Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
                }
            }
            catch (Exception) {
                System.String messageBoxText = "Only number (-199,99 -> +199,99)";
                System.String caption = "Only number (-199,99 -> +199,99)";
                System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult dialogResult;
                dialogResult = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the night heating text for the restore in the two handlers above.
        /// </summary>
        private void TbSetNightHeatingTemp_Enter(System.Object sender, System.EventArgs e) {
            lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
        }

        /// <summary>
        /// The depression heating setpoint uses the same accepted range, above -200 and at most
        /// 199.99, and target 16.
        /// </summary>
        private void TbSetDepressionHeatingTemp_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e) {
            try {
                if (e.KeyCode == System.Windows.Forms.Keys.Return) {
                    if (Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200)
                    {
                        System.Threading.Monitor.Enter(this);
                        Int64 shortvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) * 100);
                        // An entry of 16.5 is sent to target 16 as 1650.
                        SetMaskValue(0xffff, shortvalue, 16);
                        lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else {
                        System.String messageBoxText = "Only number (-199,99 -> +199,99)";
                        System.String caption = "Only number (-199,99 -> +199,99)";
                        System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult dialogResult;
                        dialogResult = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                        Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
                    }
                }
            }
            catch (System.Exception) {
                System.String messageBoxText = "Only number (-199,99 -> +199,99)";
                System.String caption = "Only number (-199,99 -> +199,99)";
                System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult dialogResult;
                dialogResult = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Writes the depression value again on every valid loss of focus. Invalid text or a parse
        /// error restores the text saved on Enter.
        /// </summary>
        private void TbSetDepressionHeatingTemp_Leave(System.Object sender, System.EventArgs e) {
            try {
                if (Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200)
                {
                    System.Threading.Monitor.Enter(this);
                    Int64 shortvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) * 100);
                    SetMaskValue(0xffff, shortvalue, 16);
                    lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else {
                    System.String messageBoxText = "Only number (-199,99 -> +199,99)";
                    System.String caption = "Only number (-199,99 -> +199,99)";
                    System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult dialogResult;
                    dialogResult = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                    Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
                }
            }
            catch (System.Exception) {
                System.String messageBoxText = "Only number (-199,99 -> +199,99)";
                System.String caption = "Only number (-199,99 -> +199,99)";
                System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult dialogResult;
                dialogResult = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the depression heating text before editing starts.
        /// </summary>
        private void TbSetDepressionHeatingTemp_Enter(System.Object sender, System.EventArgs e) {
            lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
        }

        /// <summary>
        /// The day cooling setpoint follows the same cycle and range as the heating boxes and
        /// writes to target 17.
        /// </summary>
        private void SetDayCoolingTemp_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e) {
            try {
                if (e.KeyCode == System.Windows.Forms.Keys.Return) {
                    if (Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= -200)
                    {
                        System.Threading.Monitor.Enter(this);
                        Int64 shortvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) * 100);
                        // An entry of 24 is sent to target 17 as 2400.
                        SetMaskValue(0xffff, shortvalue, 17);
                        lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else {
                        System.String messageBoxText = "Only number (-199,99 -> +199,99)";
                        System.String caption = "Only number (-199,99 -> +199,99)";
                        System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult dialogResult;
                        dialogResult = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                        Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception) {
                System.String messageBoxText = "Only number (-199,99 -> +199,99)";
                System.String caption = "Only number (-199,99 -> +199,99)";
                System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult dialogResult;
                dialogResult = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leaving the day cooling box with valid text writes target 17 each time, even without an
        /// edit.
        /// </summary>
        private void SetDayCoolingTemp_Leave(System.Object sender, System.EventArgs e) {
            try {
                if (Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= -200)
                {
                    System.Threading.Monitor.Enter(this);
                    Int64 shortvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) * 100);
                    SetMaskValue(0xffff, shortvalue, 17);
                    lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else {
                    System.String messageBoxText = "Only number (-199,99 -> +199,99)";
                    System.String caption = "Only number (-199,99 -> +199,99)";
                    System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult dialogResult;
                    dialogResult = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                    Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
                }
            }
            catch (Exception) {
                System.String messageBoxText = "Only number (-199,99 -> +199,99)";
                System.String caption = "Only number (-199,99 -> +199,99)";
                System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult dialogResult;
                dialogResult = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the day cooling text for restoring a rejected entry.
        /// </summary>
        private void SetDayCoolingTemp_Enter(System.Object sender, System.EventArgs e) {
            lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
        }

        /// <summary>
        /// The night cooling setpoint is handled the same way as the others and writes to target
        /// 18.
        /// </summary>
        private void TbSetNightCoolingTemp_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e) {
            try {
                if (e.KeyCode == System.Windows.Forms.Keys.Return) {
                    if (Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= -200)
                    {
                        System.Threading.Monitor.Enter(this);
                        Int64 shortvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) * 100);
                        // An entry of 26.75 is sent to target 18 as 2675.
                        SetMaskValue(0xffff, shortvalue, 18);
                        lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else {
                        System.String messageBoxText = "Only number (-199,99 -> +199,99)";
                        System.String caption = "Only number (-199,99 -> +199,99)";
                        System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult dialogResult;
                        dialogResult = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                        Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
                    }
                }
            }
            catch (System.Exception) {
                System.String messageBoxText = "Only number (-199,99 -> +199,99)";
                System.String caption = "Only number (-199,99 -> +199,99)";
                System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult dialogResult;
                dialogResult = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leaving the night cooling box with valid text writes target 18. A rejected value or a
        /// parse error shows the range message and restores lastvalue.
        /// </summary>
        private void TbSetNightCoolingTemp_Leave(System.Object sender, System.EventArgs e) {
            try {
                if (Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= -200)
                {
                    System.Threading.Monitor.Enter(this);
                    Int64 shortvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) * 100);
                    SetMaskValue(0xffff, shortvalue, 18);
                    lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else {
                    System.String messageBoxText = "Only number (-199,99 -> +199,99)";
                    System.String caption = "Only number (-199,99 -> +199,99)";
                    System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult dialogResult;
                    dialogResult = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                    Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
                }
            }
            catch (System.Exception) {
                System.String messageBoxText = "Only number (-199,99 -> +199,99)";
                System.String caption = "Only number (-199,99 -> +199,99)";
                System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult dialogResult;
                dialogResult = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the night cooling text, overwriting whatever lastvalue held from the box entered
        /// before.
        /// </summary>
        private void TbSetNightCoolingTemp_Enter(System.Object sender, System.EventArgs e) {
            lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
        }



    }

}
