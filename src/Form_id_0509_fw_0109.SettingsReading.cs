/*
 * Reads device settings through the Modbus driver and shows them on the form by testing single
 * bits or splitting values into bytes. Each reader registers one or more values by a start number,
 * calls mDriver.UpdateItem(mStatusItem), then takes the current unscaled value as a 64-bit integer
 * from m100Variables or mStatus. The tab-change handlers call the reader for the newly selected
 * page and clear allowwrite around it, so the flag is false while read values are put into
 * controls. The field attributes is overwritten by every read, and each index is read only after
 * its own registration and update.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;

namespace Caldelio
{
    public partial class Form_id_0509_fw_0109 : Form
    {
        #region 4.0 Modbus Functions
        #region 4.0.2 Serial Port
        /// <summary>
        /// Fills the serial page from one value registered at 4; bit 0 and bit 4 give parity and
        /// bit 1 gives stop bits. Example: x = 3 gives Even and Two, x = 0 gives None and One, and
        /// x = 16 gives Mark and One.
        /// </summary>
        private void serialport()
        {
            CreateAndRegisterVariables100 (4 , 1);
            mDriver.UpdateItem(mStatusItem);
            // The baud rate text is copied from CbBaudrate, not decoded from the read value.
            Cb_SerialPortSettings_Baudrate.Text = CbBaudrate.Text;   
            long x;
            x = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Unscaled);
            // The order of these checks matters. The "None" test runs last, so it overrides either
            // parity text when no parity bit is set. If bit 0 and bit 4 are both set, "Mark" wins
            // because it is assigned after "Even".
            if ((x &  1) > 0)
            { Cb_SerialPortSettings_Parity.Text = "Even";}            
            if ((x & 16) > 0)
            { Cb_SerialPortSettings_Parity.Text = "Mark";}
            if ((x &17) == 0)
            { Cb_SerialPortSettings_Parity.Text = "None";}
            // The tests on bit 1 are exact complements, so exactly one stop-bit text is set on
            // every call.
            if ((x &  2) > 0)
            { Cb_SerialPortSettings_StopBits.Text = "Two";}
            if ((x &  2) == 0)
            { Cb_SerialPortSettings_StopBits.Text = "One";}
        }
        #endregion
        #region 4.0.5 Presence mode definition settings
        /// <summary>
        /// Makes two reads. The value at 45 enables or disables mode radio buttons and their
        /// pictures, and the value at 22 then sets which buttons are checked. Each bit drives a
        /// pair of buttons together; for example, bit 0 drives both Day and Comfort. Example: x = 5
        /// from 45 enables the groups for bits 0 and 2 and disables the Night/Precomfort, Auto and
        /// Party groups.
        /// </summary>
        private void setmodes()
        {   
            CreateAndRegisterVariables100 (45, 1);
            mDriver.UpdateItem(mStatusItem);
            long x;
            x = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Unscaled);
            // Every bit has both an enable branch and a disable branch, so a control is never left
            // in its state from an earlier call.
            if ((x &  1) > 0 )
            { Rb_PresenceMode_SET_Day.Enabled = true;
              pictureBox10.Enabled = true;
              pictureBox28.Enabled = true;
              pictureBox30.Enabled = true;
              Rb_PresenceMode_SET_Comfort.Enabled = true;
              pictureBox4.Enabled = true;
              pictureBox1.Enabled = true;}
            else
            { Rb_PresenceMode_SET_Day.Enabled = false;
              pictureBox10.Enabled = false;
              pictureBox28.Enabled = false;
              pictureBox30.Enabled = false;
              Rb_PresenceMode_SET_Comfort.Enabled = false;
              pictureBox4.Enabled = false;
              pictureBox1.Enabled = false;}
            if ((x &  2) > 0 )
            { Rb_PresenceMode_SET_Night.Enabled = true;
              pictureBox27.Enabled = true;
              pictureBox26.Enabled = true;
              pictureBox20.Enabled = true;
              Rb_PresenceMode_SET_Precomfort.Enabled = true;
              pictureBox3.Enabled = true;}
            else
            { Rb_PresenceMode_SET_Night.Enabled = false;
              pictureBox27.Enabled = false;
              pictureBox26.Enabled = false;
              pictureBox20.Enabled = false;
              Rb_PresenceMode_SET_Precomfort.Enabled = false;
              pictureBox3.Enabled = false;}
            if ((x &  4) > 0 )
            { Rb_PresenceMode_SET_Depression.Enabled = true;
              pictureBox9.Enabled = true;
              Rb_PresenceMode_SET_Economy.Enabled = true;
              pictureBox2.Enabled = true;}
            else
            { Rb_PresenceMode_SET_Depression.Enabled = false;
              pictureBox9.Enabled = false;
              Rb_PresenceMode_SET_Economy.Enabled = false;
              pictureBox2.Enabled = false;}
            if ((x &  8) > 0 ) {Rb_PresenceMode_SET_Auto.Enabled = true; pictureBox8.Enabled = true;}
            else {Rb_PresenceMode_SET_Auto.Enabled = false; pictureBox8.Enabled = false;}
            if ((x & 16) > 0 ){Rb_PresenceMode_SET_Party.Enabled = true; pictureBox7.Enabled = true; pictureBox6.Enabled = true; pictureBox5.Enabled = true;}
            else{Rb_PresenceMode_SET_Party.Enabled = false; pictureBox7.Enabled = false; pictureBox6.Enabled = false; pictureBox5.Enabled = false;}
            // A new registration reuses index 0, so from here x holds the value at 22 and the
            // value at 45 is no longer used.
            CreateAndRegisterVariables100 (22, 1);
            mDriver.UpdateItem(mStatusItem);
            x = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Unscaled);
            // Both branches assign Checked, so each pair's state follows its bit, in order from
            // bit 0 to bit 4.
            if ((x &  1) > 0 ) {Rb_PresenceMode_SET_Comfort.Checked = true; Rb_PresenceMode_SET_Day.Checked = true;}
            else {Rb_PresenceMode_SET_Comfort.Checked = false; Rb_PresenceMode_SET_Day.Checked = false;}
            if ((x &  2) > 0 ) {Rb_PresenceMode_SET_Precomfort.Checked = true; Rb_PresenceMode_SET_Night.Checked = true;}
            else {Rb_PresenceMode_SET_Precomfort.Checked = false; Rb_PresenceMode_SET_Night.Checked = false;}
            if ((x &  4) > 0 ) {Rb_PresenceMode_SET_Economy.Checked = true; Rb_PresenceMode_SET_Depression.Checked = true;}
            else {Rb_PresenceMode_SET_Economy.Checked = false; Rb_PresenceMode_SET_Depression.Checked = false;}
            if ((x &  8) > 0 ) {Rb_PresenceMode_SET_Auto.Checked = true;}
            else {Rb_PresenceMode_SET_Auto.Checked = false;}
            if ((x & 16) > 0 ) {Rb_PresenceMode_SET_Party.Checked = true;}
            else {Rb_PresenceMode_SET_Party.Checked = false;}

        }
        #endregion 
        #region 4.0.5 Allowed modes
        /// <summary>
        /// Reads the same value at 45 as the first read in setmodes, but shows it as check boxes
        /// with the same bit-to-pair mapping. Example: x = 24 checks Auto and Party and clears the
        /// other six boxes.
        /// </summary>
        private void allowedmodes()
        {         
            CreateAndRegisterVariables100(45 , 1);
            mDriver.UpdateItem(mStatusItem);
            long x;
            x = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Unscaled);
            if ((x &  1) > 0 ) {Chb_PresenceMode_Allowed_Comfort.Checked = true; Chb_PresenceMode_Allowed_Day.Checked = true;}
            else {Chb_PresenceMode_Allowed_Comfort.Checked = false; Chb_PresenceMode_Allowed_Day.Checked = false;}
            if ((x &  2) > 0 ) {Chb_PresenceMode_Allowed_Night.Checked = true; Chb_PresenceMode_Allowed_Precomfort.Checked = true;}
            else {Chb_PresenceMode_Allowed_Night.Checked = false; Chb_PresenceMode_Allowed_Precomfort.Checked = false;}
            if ((x &  4) > 0 ) {Chb_PresenceMode_Allowed_Depression.Checked = true; Chb_PresenceMode_Allowed_Economy.Checked = true;}
            else {Chb_PresenceMode_Allowed_Economy.Checked = false; Chb_PresenceMode_Allowed_Depression.Checked = false;}
            if ((x &  8) > 0 ) {Chb_PresenceMode_Allowed_Auto.Checked = true;}
            else {Chb_PresenceMode_Allowed_Auto.Checked = false;}
            if ((x & 16) > 0 ) {Chb_PresenceMode_Allowed_Party.Checked = true;}
            else {Chb_PresenceMode_Allowed_Party.Checked = false;}
        }
        #endregion
        #region 4.0.7 Allowed operations in modes 
        /// <summary>
        /// Maps bits 0 to 10 of the value at 44 to one check box each; higher bits are ignored.
        /// Example: x = 259 (256 + 2 + 1) checks TempCorrection, DayTemp and PresenceMode and
        /// clears the other eight.
        /// </summary>
        private void allowedoperationsmodes() 
        { 
            CreateAndRegisterVariables100(44 , 1);
            mDriver.UpdateItem(mStatusItem);
            long x;
            x = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Unscaled);
            if ((x &  1) > 0) {Chb_EditModes_TempCorrection.Checked = true;} else {Chb_EditModes_TempCorrection.Checked = false;}
            if ((x &  2) > 0) {Chb_EditModes_DayTemp.Checked = true;} else {Chb_EditModes_DayTemp.Checked = false;}
            if ((x &  4) > 0) {Chb_EditModes_NightTemp.Checked = true;} else {Chb_EditModes_NightTemp.Checked = false;}
            if ((x &  8) > 0) {Chb_EditModes_DepressTemp.Checked = true;} else {Chb_EditModes_DepressTemp.Checked = false;}
            if ((x & 16) > 0) {Chb_EditModes_CoolingDayTemp.Checked = true;} else {Chb_EditModes_CoolingDayTemp.Checked = false;}
            if ((x & 32) > 0) {Chb_EditModes_CoolingNightTemp.Checked = true;} else {Chb_EditModes_CoolingNightTemp.Checked = false;}
            if ((x & 64) > 0) {Chb_EditModes_CoolingDepressTemp.Checked = true;} else {Chb_EditModes_CoolingDepressTemp.Checked = false;}
            if ((x &128) > 0) {Chb_EditModes_Time.Checked = true;} else {Chb_EditModes_Time.Checked = false;}
            if ((x &256) > 0) {Chb_EditModes_PresenceMode.Checked = true;} else {Chb_EditModes_PresenceMode.Checked = false;}
            if ((x &512) > 0) {Chb_EditModes_FanMode.Checked = true;} else {Chb_EditModes_FanMode.Checked = false;}
            if ((x &1024) > 0) {Chb_EditModes_TimeProgram.Checked = true;} else {Chb_EditModes_TimeProgram.Checked = false;}
        }
        #endregion
        #region 4.0.6 Allowed presence

        /// <summary>
        /// Saves allowwrite and restores it at the end, so the caller gets back the value it had,
        /// not a forced true.
        /// </summary>
        private void presencemode()
        {
            bool previousAllowWrite = allowwrite;
            allowwrite =false;
            CreateAndRegisterVariables100(25 , 1);
            mDriver.UpdateItem(mStatusItem);
            long x;
            x = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Unscaled);
            // Bit 0 of the value at 25 swaps which box of each pair is enabled: 10 and 13 when
            // set, 9 and 12 when clear. Exactly one box of each pair is enabled.
            if ((x &  1) > 0)
            {
                groupBox10.Enabled = true;
                groupBox9.Enabled = false;
                groupBox13.Enabled = true;
                groupBox12.Enabled = false;
            }
            else
            {
                groupBox9.Enabled = true;
                groupBox10.Enabled = false;
                groupBox12.Enabled = true;
                groupBox13.Enabled = false;
            }
            allowwrite = previousAllowWrite;
        }
        #endregion
        #region 4.0.3 Inputs

        /// <summary>
        /// Reads bits 8 to 11 of the value at 25, the same number presencemode tests at bit 0. It
        /// then reads single values at 37 and 30 through mStatus.
        /// </summary>
        private void inputss()
        {
            CreateAndRegisterVariables100(25, 1);
            mDriver.UpdateItem(mStatusItem);
            long x;
            x = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Unscaled);
            // Example: x = 1280 (1024 + 256) gives DI1 "Regulation enable" and "Normally open",
            // and DI2 "Regulation disable" and "Normally close".
            if ((x & 256) > 0) { Cb_Inputs_DI1_regulation.Text = "Regulation enable"; }     
            else { Cb_Inputs_DI1_regulation.Text = "Regulation disable";} 
            if ((x & 512) > 0) { Cb_Inputs_DI2_regulation.Text = "Regulation enable"; }
            else { Cb_Inputs_DI2_regulation.Text = "Regulation disable"; }
            if ((x & 1024) > 0) { Cb_Inputs_DI1_NormalState.Text = "Normally open"; } 
            else { Cb_Inputs_DI1_NormalState.Text = "Normally close"; }
            if ((x & 2048) > 0) { Cb_Inputs_DI2_NormalState.Text = "Normally open"; }
            else { Cb_Inputs_DI2_NormalState.Text = "Normally close"; }
            // From here the single-value registration is used, and values come from mStatus
            // instead of m100Variables.
            CreateAndRegisterVariables(37);
            mDriver.UpdateItem(mStatusItem);
            x = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Unscaled);
            // Bits 0 and 1 of the value at 37 set the latch text of DI1 and DI2 to Log(0) or
            // Log(1).
            if ((x & 1) == 0) { Cb_Digital_LatchStateDI1Enabled.Text = "Log(0)"; }     
              if ((x & 1) > 0)  { Cb_Digital_LatchStateDI1Enabled.Text = "Log(1)"; }
            if ((x & 2) == 0) { Cb_Digital_LatchStateDI2Enabled.Text = "Log(0)"; }
            if ((x & 2) > 0) { Cb_Digital_LatchStateDI2Enabled.Text = "Log(1)"; }
            // The value at 30 is applied after the value at 37, so a clear bit replaces the Log
            // text with "Disabled". Example: 1 at 37 and 0 at 30 shows DI1 as "Disabled", not
            // "Log(1)". Swapping the two reads would change what is shown.
            CreateAndRegisterVariables(30);
            mDriver.UpdateItem(mStatusItem);
            x = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Unscaled);
            // The clear button for each input is enabled only when its bit at 30 is set.
            if ((x & 1) == 0) { Cb_Digital_LatchStateDI1Enabled.Text = "Disabled";
                Bt_Digital_LatchDI1Clear.Enabled = false; }
            else { Bt_Digital_LatchDI1Clear.Enabled = true;} 
            if ((x & 2) == 0) { Cb_Digital_LatchStateDI2Enabled.Text = "Disabled";
                Bt_Digital_LatchDI2Clear.Enabled = false; }
            else { Bt_Digital_LatchDI2Clear.Enabled = true;}
        }
        #endregion
        #region 4.0.8 Regulator settings and states
        /// <summary>
        /// Registers four values at 25 and later eight at 36. It shows bits as radio-button choices
        /// and bytes as scaled numbers in text boxes.
        /// </summary>
        private void regulatorsett()
        {
            CreateAndRegisterVariables100(25, 4);
            mDriver.UpdateItem(mStatusItem);
            long x;
            x = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Unscaled);
            // Only the attributes from the first read are tested. On bad quality, a message is
            // shown and the method returns before any control is changed; the tab handler still
            // sets allowwrite back to true afterwards.
            if ((attributes.Quality & ValueQuality.Bad) == ValueQuality.Bad)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                return;
            }
            // For each bit, only the button that matches the bit's state is assigned Checked =
            // true. Bits 4 and 5 are not read.
            if ((x &   1) > 0) { Rb_ControllerSettings_PresenceMode_Residential.Checked = true; } else { Rb_ControllerSettings_PresenceMode_Hotel.Checked = true; }
            if ((x &   2) > 0) { Rb_ControllerSettings_TempCorr_Absolute.Checked = true; } else { Rb_ControllerSettings_TempCorr_Relative.Checked = true; }
            if ((x &   4) > 0) { Rb_ControllerSettings_StopFanWhenHeating_Enable.Checked = true; } else { Rb_ControllerSettings_StopFanWhenHeating_Disable.Checked = true; }
            if ((x &   8) > 0) { Rb_ControllerSettings_StopFanWhenCooling_Enable.Checked = true; } else { Rb_ControllerSettings_StopFanWhenCooling_Disable.Checked = true; }
            if ((x &  64) > 0) { Rb_ControllerSettings_ValveExercise_On.Checked = true; } else { Rb_ControllerSettings_ValveExercise_Off.Checked = true; }
            if ((x & 128) > 0) { Rb_ControllerSettings_ValvePolarity_NO.Checked = true; } else { Rb_ControllerSettings_ValvePolarity_NC.Checked = true; }
            // Index 1 is divided by ten and shown with one decimal, so 25 shows as 2.5.
            x = ((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Unscaled);
            double dx = Convert.ToDouble(x);
            dx /= 10;
            Tb_ControllerSettings_PBand.Text = string.Format("{0:F1}", dx);
            x = ((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Unscaled);
            // Index 2 is shown unscaled as a whole number.
            Tb_ControllerSettings_Iconst.Text = string.Format("{0:F0}", x);
            x = ((CommunicationVariable)m100Variables[3]).GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Unscaled);
            if ((x &   1) > 0) { Rb_ControllerSettings_AutoResetFan_Enable.Checked = true; } else { Rb_ControllerSettings_AutoResetFan_Disable.Checked = true; }
            // When the slave bit is set, the slave-count box is disabled; when it is clear, the
            // box is enabled.
            if ((x &   2) > 0) { Rb_ControllerSettings_Slave_Enable.Checked = true;  Tb_ControllerSettings_NumberOfSlave.Enabled = false; } else { Rb_ControllerSettings_Slave_Disable.Checked = true; Tb_ControllerSettings_NumberOfSlave.Enabled = true; }
            if ((x &   4) > 0) { Rb_ControllerSettings_DI2AlarmFunction_Enable.Checked = true; } else { Rb_ControllerSettings_DI2AlarmFunction_Disable.Checked = true; }
            if ((x &   8) > 0) { Rb_ControllerSettings_ResetTempCorrection_Enable.Checked = true; } else { Rb_ControllerSettings_ResetTempCorrection_Disable.Checked = true; }
            if ((x &  64) > 0) { Rb_SettingsStates_InputLevel_Physical.Checked = true; } else { Rb_SettingsStates_InputLevel_Logical.Checked = true; }
            if ((x & 128) > 0) { Rb_ControllerType_FancoilType_4pipe.Checked = true; } else { Rb_ControllerType_FancoilType_2pipe.Checked = true; }
            // The high byte of the same index-3 value is the slave count. Example: 0x0302 sets the
            // slave bit and shows 3.
            Tb_ControllerSettings_NumberOfSlave.Text =Convert.ToString((x & 0xFF00) >> 8);
            CreateAndRegisterVariables100(36, 8);
            mDriver.UpdateItem(mStatusItem);
            x = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Unscaled);
            // The cast to Int16 sign-extends the low 16 bits, so negative corrections come out
            // right. Example: 65486 becomes -50 and shows as -0.50, while 150 shows as 1.50.
            Int64 x1 = (Int16)x;
            dx = Convert.ToDouble(x1);
            dx /= 100;
            Tb_ControllerSettings_TempSensorCorr.Text = string.Format("{0:F2}", dx);
            x = ((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Unscaled);
            // Only the high byte of index 1 is used here; the low byte is ignored.
            Tb_ControllerSettings_PresenceOffDelay.Text = Convert.ToString((x & 65280) >> 8);
            x = ((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Unscaled);
            Int64 x2 = x;
            // The low byte of index 2 is divided by 100, so 50 shows as 0.50.
            dx = Convert.ToDouble(x2 & 0xFF);
            dx /= 100;
            Tb_ControllerSettings_TemperatureStep.Text = string.Format("{0:F2}", dx);
            x = ((CommunicationVariable)m100Variables[3]).GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Unscaled);
            // Index 3 is read two ways: as a signed 16-bit value divided by 100 for the fan
            // minimum, and by its high byte for the time-schedule step. Example: 2610 (0x0A32)
            // shows 26.10 and 10.
            Int64 x3 = (Int16)x;
            dx = Convert.ToDouble(x3); 
            dx /= 100; 
            TbFanMinimum.Text = string.Format("{0:F2}", dx);
            Int64 x4 = x;
            dx = Convert.ToDouble((x4 & 0xFF00) >> 8);
            Tb_ControllerSettings_TimeSchedStep.Text = string.Format("{0:F0}", dx);
            x = ((CommunicationVariable)m100Variables[4]).GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Unscaled);
            // All five show-mode boxes are cleared first, then only those whose bit is set are
            // checked. The end state matches an if/else for each bit.
            Chb_ControllerSettings_ShowMode_Temp.Checked = false;
            Chb_ControllerSettings_ShowMode_OutTemp.Checked = false;
            Chb_ControllerSettings_ShowMode_Time.Checked = false;
            Chb_ControllerSettings_ShowMode_TempCorr.Checked = false;
            Chb_ControllerSettings_ShowMode_RH.Checked = false;
            if ((x & 1) > 0)   { Chb_ControllerSettings_ShowMode_Temp.Checked = true;}
            if ((x & 2) > 0)   { Chb_ControllerSettings_ShowMode_OutTemp.Checked = true;}
            if ((x & 4) > 0)   { Chb_ControllerSettings_ShowMode_Time.Checked = true;}
            if ((x & 8) > 0)   { Chb_ControllerSettings_ShowMode_TempCorr.Checked = true;}
            if ((x & 16) > 0)  { Chb_ControllerSettings_ShowMode_RH.Checked = true;}
            // The high byte of index 4 is multiplied by ten, so 3 shows as 30.
            Int64 x5 = x;
            dx = Convert.ToDouble((x5 & 0xFF00) >> 8);
            dx = dx * 10;
            Tb_ControllerSettings_FanStartDelay.Text = string.Format("{0:F0}", dx);
            x = ((CommunicationVariable)m100Variables[5]).GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Unscaled);
            Int64 x6 = x;
            // The show time is the low byte of register 41 divided by ten and shown with one
            // decimal, so 25 shows as 2.5.
            dx = Convert.ToDouble(x6 & 0xFF);
            dx /= 10;
            Tb_ControllerSettings_ShowTime.Text = string.Format("{0:F1}", dx);
            // The high byte of index 5 is shown unscaled as the edit return time.
            Int64 x7 = x;
            dx = Convert.ToDouble((x7 & 65280) >> 8);
            Tb_ControllerSettings_EditReturnTime.Text = string.Format("{0:F0}", dx);
            x = ((CommunicationVariable)m100Variables[6]).GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Unscaled);
            // The low byte of index 6 is matched exactly against 0, 1 and 2. Any other value
            // leaves the quick-edit radio buttons as they were.
            if ((x &   255) == 0) { Rb_ControllerSettings_QuickEditMode_None.Checked = true;}
            if ((x &   255) == 1) { Rb_ControllerSettings_QuickEditMode_Presence.Checked = true;}
            if ((x &   255) == 2) { Rb_ControllerSettings_QuickEditMode_Fan.Checked = true;}
            // Index 6 is read again, and its high byte gives the change-over period.
            x = ((CommunicationVariable)m100Variables[6]).GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Unscaled);
            Int64 x8 = x;
            dx = Convert.ToDouble((x8 & 65280) >> 8);
            Tb_ControllerSettings_ChangeOverPeriod.Text = string.Format("{0:F0}", dx);
            // Both bytes of index 7 are divided by ten. Example: 0x0F05 shows a long push of 0.5
            // and a super long push of 1.5.
            x = ((CommunicationVariable)m100Variables[7]).GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Unscaled);
            Int64 x9 = x;
            dx = Convert.ToDouble(x9 & 255);
            dx /= 10;
            Tb_ControllerSettings_LongPushTime.Text = string.Format("{0:F1}", dx);
            Int64 x10 = x;
            dx = Convert.ToDouble((x10 & 65280) >> 8);
            dx /= 10;
            Tb_ControllerSettings_SuperLongPushTime.Text = string.Format("{0:F1}", dx);
        }
        #endregion
        #region 4.0.9 RH settings
        /// <summary>
        /// Shows the value at 141 as a signed 16-bit number divided by 100, in the same way as the
        /// temperature sensor correction. Example: 65436 becomes -100 and shows as -1.00.
        /// </summary>
        private void RHsett()
        {
            CreateAndRegisterVariables100(141, 1);
            mDriver.UpdateItem(mStatusItem);
            Int64 x;
            x = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Unscaled);
            Int64 x1 = (Int16)x;
            double dx = Convert.ToDouble(x1);
            dx /= 100;
            TbRHCorr.Text = string.Format("{0:F2}", dx);
        }
        #endregion
        #region 4.0.10 Backlight
        /// <summary>
        /// Reads four single values, at 142 to 145, through mStatus. Bits 0 to 3 of the first value
        /// choose item 0 or item 1 in four combo boxes, so each box needs at least two items or
        /// setting SelectedIndex to 1 throws.
        /// </summary>
        private void readBacklight()
        {
            CreateAndRegisterVariables(142);
            mDriver.UpdateItem(mStatusItem);
            long x;
            x = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Unscaled);
            if ((x &  1) > 0) { Cb_Backlight_Mode.SelectedIndex = 1; } else { Cb_Backlight_Mode.SelectedIndex = 0; }
            if ((x &  2) > 0) { Cb_Backlight_LCD.SelectedIndex = 1; } else { Cb_Backlight_LCD.SelectedIndex = 0; }
            if ((x &  4) > 0) { Cb_Backlight_Knob.SelectedIndex = 1; } else { Cb_Backlight_Knob.SelectedIndex = 0; }
            if ((x &  8) > 0) { Cb_Backlight_Afterglow.SelectedIndex = 1; } else { Cb_Backlight_Afterglow.SelectedIndex = 0; }
            CreateAndRegisterVariables(143);
            mDriver.UpdateItem(mStatusItem);
            x = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Unscaled);
            // The low byte goes to the box named Hight and the high byte to the box named Low.
            // Example: 7780 (0x1E64) shows 100 and 30.
            double dx = Convert.ToDouble(x & 255); 
            Tb_Backlight_LCDIntensityHight.Text = string.Format("{0:F0}",dx);
            dx = Convert.ToDouble((x& 65280) >> 8); 
            Tb_Backlight_LCDIntensityLow.Text = string.Format("{0:F0}", dx);
            CreateAndRegisterVariables(144);
            mDriver.UpdateItem(mStatusItem);
            x = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Unscaled);
            dx = Convert.ToDouble(x & 255); 
            Tb_Backlight_KNOBIntensityHight.Text = string.Format("{0:F0}", dx);
            dx = Convert.ToDouble((x& 65280) >> 8);
            Tb_Backlight_KNOBIntensityLow.Text = string.Format("{0:F0}", dx);
            CreateAndRegisterVariables(145);
            mDriver.UpdateItem(mStatusItem);
            x = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Unscaled);
            // The value at 145 holds both afterglow numbers: the low byte for the LCD and the high
            // byte for the knob.
            dx = Convert.ToDouble(x & 255); 
            Tb_Backlight_LCDAfterglow.Text = string.Format("{0:F0}", dx);
            dx = Convert.ToDouble((x & 65280) >> 8);
            Tb_Backlight_KNOBAfterglow.Text =string.Format("{0:F0}", dx);
            // This method turns writing back on but never turns it off; its tab case turns it off
            // before the call.
            allowwrite = true;
        }
        #endregion
        #endregion

        #region 2.0 TABs Functions
        #region 2.1 F1 TAB - Desktop 0
        /// <summary>
        /// Uses a separate if for each page index rather than else-if, so only the test that
        /// matches acts. An index above 10 reads nothing.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Page 0 runs presencemode, allowedmodes and setmodes in that order. Because
            // allowwrite is already false here, presencemode restores it to false.
            if (tabControl1.SelectedIndex == 0)
            {
                allowwrite = false;
                presencemode();
                allowedmodes();
                setmodes();
                allowwrite = true;
            }
            if (tabControl1.SelectedIndex == 1)
            { 
                allowwrite = false;
                allowedoperationsmodes(); 
                allowwrite = true;
            }

            // Page 2 calls temperature without changing allowwrite.
            if (tabControl1.SelectedIndex == 2)
            { 
                temperature(); 
            }

            if (tabControl1.SelectedIndex == 3)
            { 
                allowwrite = false; 
                inputss(); 
                allowwrite = true;
            }
            if (tabControl1.SelectedIndex == 4)
            { 
                allowwrite = false; 
                outputs(); 
                allowwrite = true;
            }
            if (tabControl1.SelectedIndex == 5) 
            {
                allowwrite = false; 
                serialport(); 
                allowwrite = true;
            }
            if (tabControl1.SelectedIndex == 6) 
            {
                allowwrite = false; 
                fanmode(); 
                allowwrite = true;
            }
            if (tabControl1.SelectedIndex == 7)
            {
                allowwrite = false; 
                regulatorsett(); 
                allowwrite = true;
            }
            // Pages 7 and 8 both run regulatorsett.
            if (tabControl1.SelectedIndex == 8)
            {
                allowwrite = false; 
                regulatorsett();
                allowwrite = true;
            }
            if (tabControl1.SelectedIndex == 9) 
            {
                allowwrite = false; 
                RHsett(); 
                allowwrite = true;
            }
            // allowwrite is cleared here but not set again in this handler; readBacklight sets it
            // at its end.
            if (tabControl1.SelectedIndex == 10) 
            {
                allowwrite = false;
                readBacklight();
            }
        }
        #endregion
        #region 2.2 F2 TAB - Desktop 1
        /// <summary>
        /// The first page shows allowed modes and the second shows set modes. Both readers read the
        /// value at 45, and allowwrite is cleared around each call.
        /// </summary>
        private void tabControl2_SelectedIndexChanged(object sender, EventArgs e)
        {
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
        #endregion
        #region 2.3 F3 TAB - Desktop 2
        /// <summary>
        /// Both pages run fanmode, with allowwrite cleared during the call and set again
        /// afterwards.
        /// </summary>
        private void tabControl3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl3.SelectedIndex == 0) 
            { 
                allowwrite = false; 
                fanmode(); 
                allowwrite = true;
            }
            if (tabControl3.SelectedIndex == 1)
            { 
                allowwrite = false; 
                fanmode(); 
                allowwrite = true;
            }

        }
        #endregion
        #endregion
    }
}
