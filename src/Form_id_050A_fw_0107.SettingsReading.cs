/*
 * Reads device settings into the form's controls. Each method registers one or more numbered
 * items, calls mDriver.UpdateItem(mStatusItem), then reads the current values as Int64 and turns
 * their bits or bytes into check states, enabled states and texts. Reads of several items go
 * through CreateAndRegisterVariables100 and the m100Variables array, whose indexes 0, 1 and 2
 * follow the count passed in. Single reads go through CreateAndRegisterVariables and mStatus.
 * Every method makes its own registration before reading, so none relies on one left by another,
 * but within a method the register, update, read order must stay as it is.
 */
using System;

namespace Caldelio
{
	public partial class Form_id_050A_fw_0107 : System.Windows.Forms.Form
	{
        /// <summary>
        /// Fills the outputs page from three reads. The read started at 9 gives the manual-override
        /// flags and values. The read at 153 gives the per-output mode flags for AO1 to AO3 and one
        /// setpoint. The read at 157 gives signed min and max limits. temp0 is reused for every
        /// word, so each block must take its value right after its own GetInt64 call.
        /// </summary>
        private void outputs()
        {
            // Indexes 0 and 1 below refer to this two-item registration, and the GetInt64 calls
            // must come after the UpdateItem call.
            CreateAndRegisterVariables100(9, 2);
            mDriver.UpdateItem(mStatusItem);
            ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes attributes;
            // Word 0 packs flags in its low byte and a value in its high byte. For example, 0x1A25
            // sets bits 0x01, 0x04 and 0x20, so VAV, Cool and SWCO are checked, Heat is cleared,
            // and the VAV value shows 26.
            Int64 temp0 = m100Variables[0].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Current, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.EnginneringUnit);

            if ((temp0 & 0x0001) > 0) {
                this.Chb_Outputs_ManualOverVAV.Checked = true;
            }
            else {
                this.Chb_Outputs_ManualOverVAV.Checked = false;
            }

            if ((temp0 & 0x0002) > 0) {
                this.Chb_Outputs_ManualOverHeat.Checked = true;
            }
            else {
                this.Chb_Outputs_ManualOverHeat.Checked = false;
            }
            if ((temp0 & 0x0004) > 0) {
                this.Chb_Outputs_ManualOverCool.Checked = true;
            }
            else {
                this.Chb_Outputs_ManualOverCool.Checked = false;
            }
            // Bits 0x08 and 0x10 of the low byte are not mapped to any control here.
            if ((temp0 & 0x0020) > 0) {
                this.ChbOutputsManualSWCO.Checked = true;
            }
            else {
                this.ChbOutputsManualSWCO.Checked = false;
            }
            // The 0xFF00 mask is applied before the shift, so bits above 15 never reach the text
            // and the shown value is always 0 to 255.
            Cb_Outputs_ManualOverVAV_Value.Text = System.Convert.ToString((temp0 & 0xFF00) >> 8);
            // Word 1 holds two unsigned byte values, heat in the low byte and cool in the high
            // byte; 0x3214 shows Heat 20 and Cool 50.
            temp0 = m100Variables[1].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Current, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.EnginneringUnit);
            Cb_Outputs_ManualOverHeat_Value.Text = System.Convert.ToString(temp0 & 0x00FF);
            Cb_Outputs_ManualOverCool_Value.Text = System.Convert.ToString((temp0 & 0xFF00) >> 8);
            
            // From here on, indexes 0 and 1 refer to the read started at 153, not to the earlier
            // one.
            CreateAndRegisterVariables100(153, 2);
            mDriver.UpdateItem(mStatusItem);
            // Word 0 carries the AO1 flags in its low byte and the AO2 flags in its high byte. The
            // masks are 0x01 heating, 0x02 cooling, 0x04 and 0x08 DID heating and cooling, 0x10
            // CO2 and 0x80 manual. Bits 0x20 and 0x40 of each byte are not read.
            temp0 = m100Variables[0].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Current, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.EnginneringUnit);

            if ((temp0 & 0x0001) > 0) {
                this.CbAO1Heating.Checked = true;
            }
            else {
                this.CbAO1Heating.Checked = false;
            }

            if ((temp0 & 0x0002) > 0 ) {
                this.CbAO1Cooling.Checked = true;
            }
            else {
                this.CbAO1Cooling.Checked = false;
            }
            if ((temp0 & 0x0004) > 0) {
                this.CbAO1DIDHeating.Checked = true;
            }
            else {
                this.CbAO1DIDHeating.Checked = false;
            }
            if ((temp0 & 0x0008) > 0) {
                this.CbAO1DIDCooling.Checked = true;
            }
            else {
                this.CbAO1DIDCooling.Checked = false;
            }
            if ((temp0 & 0x0010) > 0) {
                this.CbAO1CO2.Checked = true;
            }
            else {
                this.CbAO1CO2.Checked = false;
            }
            if ((temp0 & 0x0080) > 0) {
                this.CbAO1Manual.Checked = true;
            }
            else {
                this.CbAO1Manual.Checked = false;
            }
            
            
            // AO2 uses the AO1 layout shifted by eight, so each mask is the matching AO1 mask
            // times 0x100; AO1 heating at 0x0001 becomes AO2 heating at 0x0100.
            if ((temp0 & 0x0100) > 0) {
                this.CbAO2Heating.Checked = true;
            }
            else {
                this.CbAO2Heating.Checked = false;
            }

            if ((temp0 & 0x0200 ) > 0) {
                this.CbAO2Cooling.Checked = true;
            }
            else {
                this.CbAO2Cooling.Checked = false;
            }
            if ((temp0 & 0x0400) > 0) {
                this.CbAO2DIDHeating.Checked = true;
            }
            else {
                this.CbAO2DIDHeating.Checked = false;
            }
            if ((temp0 & 0x0800) > 0) {
                this.CbAO2DIDCooling.Checked = true;
            }
            else {
                this.CbAO2DIDCooling.Checked = false;
            }
            if ((temp0 & 0x1000) > 0) {
                this.CbAO2CO2.Checked = true;
            }
            else {
                this.CbAO2CO2.Checked = false;
            }
            if ((temp0 & 0x8000) > 0) {
                this.CbAO2Manual.Checked = true;
            }
            else {
                this.CbAO2Manual.Checked = false;
            }
            // Word 1 repeats the AO1 byte layout for AO3 in its low byte, while its high byte
            // holds a number rather than flags.
            temp0 = m100Variables[1].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Current, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.EnginneringUnit);
            if ((temp0 & 0x0001) > 0) {
                this.CbAO3Heating.Checked = true;
            }
            else {
                this.CbAO3Heating.Checked = false;
            }

            if ((temp0 & 0x0002 ) > 0) {
                this.CbAO3Cooling.Checked = true;
            }
            else {
                this.CbAO3Cooling.Checked = false;
            }
            if ((temp0 & 0x0004) > 0) {
                this.CbAO3DIDHeating.Checked = true;
            }
            else {
                this.CbAO3DIDHeating.Checked = false;
            }
            if ((temp0 & 0x0008) > 0) {
                this.CbAO3DIDCooling.Checked = true;
            }
            else {
                this.CbAO3DIDCooling.Checked = false;
            }
            if ((temp0 & 0x0010) > 0) {
                this.CbAO3CO2.Checked = true;
            }
            else {
                this.CbAO3CO2.Checked = false;
            }
            if ((temp0 & 0x0080) > 0) {
                this.CbAO3Manual.Checked = true;
            }
            else {
                this.CbAO3Manual.Checked = false;
            }
            
            // The high byte becomes the DID volume setpoint as an unsigned value from 0 to 255.
            // With 0x4B91 the text shows 75, and the low byte 0x91 checks AO3 heating, CO2 and
            // manual.
            Cb_Outputs_DIDVolumeSetpoint.Text = System.Convert.ToString((temp0 & 0xFF00) >> 8);

            // This three-item read has one word per analog output. Each word packs a min limit in
            // its low byte and a max limit in its high byte, both as signed tenths.
            CreateAndRegisterVariables100(157, 3);
            mDriver.UpdateItem(mStatusItem);
            
            temp0 = m100Variables[0].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Current, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.EnginneringUnit);
            // The Int16 cast binds before the mask, and the mask then keeps only the low byte, so
            // the sign of the 16-bit value never reaches the result. Casting that byte to SByte
            // makes 128 to 255 negative: 0xF6 is 246, becomes -10, and shows as -1.0 after the
            // division by 10.
            long temp1 = (Int16)temp0 & 0x00FF;
            SByte temp2 = (SByte)temp1;
            Double temp3 = ((double) temp2)/10;
            // F1 always shows one decimal, using the current culture's decimal separator.
            this.TbAO1OutputsMin.Text =  string.Format("{0:F1}", temp3);
            // The high byte is masked before the shift, so a negative Int16 such as 0xFF00 (-256)
            // still yields 255. SByte turns that into -1 and the box shows -0.1, which keeps every
            // limit within -12.8 to 12.7.
            long temp4 = ((Int16)temp0 & 0xFF00) >> 8;
            SByte temp5 = (SByte)temp4;
            Double temp6 = ((double) temp5)/10;
            this.TbAO1OutputsMax.Text =  string.Format("{0:F1}", temp6);
            
            // AO2 and AO3 use the same byte split, sign handling and scaling, so any change to the
            // decoding has to be made in all three blocks.
            temp0 = m100Variables[1].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Current, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.EnginneringUnit);
            temp1 = (Int16)temp0 & 0x00FF;
            temp2 = (SByte)temp1;
            temp3 = ((double) temp2)/10;
            this.TbAO2OutputsMin.Text =  string.Format("{0:F1}", temp3);
            temp4 = ((Int16)temp0 & 0xFF00) >> 8;
            temp5 = (SByte)temp4;
            temp6 = ((double) temp5)/10;
            this.TbAO2OutputsMax.Text =  string.Format("{0:F1}", temp6);
            
            temp0 = m100Variables[2].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Current, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.EnginneringUnit);
            temp1 = (Int16)temp0 & 0x00FF;
            temp2 = (SByte)temp1;
            temp3 = ((double) temp2)/10;
            this.TbAO3OutputsMin.Text =  string.Format("{0:F1}", temp3);
            temp4 = ((Int16)temp0 & 0xFF00) >> 8;
            temp5 = (SByte)temp4;
            temp6 = ((double) temp5)/10;
            this.TbAO3OutputsMax.Text =  string.Format("{0:F1}", temp6); 
        }
        
        
        /// <summary>
        /// Sets the parity and stop-bit combo texts from the single item read at 4; only bits 0x01,
        /// 0x02 and 0x10 are examined.
        /// </summary>
        private void serialport()
        {
            CreateAndRegisterVariables100(4, 1);
            mDriver.UpdateItem(mStatusItem);
            ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes attributes;
            Int64 temp = m100Variables[0].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Current, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.EnginneringUnit);
            
            
            // The parity tests run in order and do not exclude each other. If both 0x01 and 0x10
            // are set, Even is written first and then replaced by Mark, so Mark wins. None is
            // written only when both bits are clear. For example, 0x0013 ends as Mark with Two
            // stop bits, and 0x0000 ends as None with One.
            if ((temp & 0x0001) > 0)
            {
                Cb_SerialPortSettings_Parity.Text = "Even";
            }
            if ((temp & 0x0010) > 0)
            {
                Cb_SerialPortSettings_Parity.Text = "Mark";
            }
            if ((temp & 0x0011) == 0)
            {
                Cb_SerialPortSettings_Parity.Text = "None";
            }
            
            // The two stop-bit tests are complementary, so exactly one of Two or One is always
            // written.
            if ((temp & 0x0002) > 0)
            {
                Cb_SerialPortSettings_StopBits.Text = "Two";
            }
            if ((temp & 0x0002) == 0)
            {
                Cb_SerialPortSettings_StopBits.Text = "One";
            }
        }
        
        /// <summary>
        /// Uses two reads with the same bit order from 0x01 to 0x10. Item 45 decides which
        /// presence-mode radio buttons and picture boxes are enabled, and item 22 decides which
        /// buttons are checked. A mode can therefore end up checked while disabled when the two
        /// words disagree.
        /// </summary>
        private void setmodes()
        {
            //Dispozicni rezimy
            CreateAndRegisterVariables100(45, 1);
            mDriver.UpdateItem(mStatusItem);
            ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes attributes;
            Int64 temp = m100Variables[0].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Current, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.EnginneringUnit);
            
            // Each bit switches a pair of radio buttons, Day with Comfort, Night with Precomfort
            // and Depression with Economy, together with the picture boxes listed in its block.
            // All of them always share one enabled state.
            if ((temp & 0x01) > 0)
            {
                Rb_PresenceMode_SET_Day.Enabled = true;
                pictureBox29.Enabled = true;
                pictureBox28.Enabled = true;
                pictureBox30.Enabled = true;
                Rb_PresenceMode_SET_Comfort.Enabled = true;
                pictureBox4.Enabled = true;
                pictureBox1.Enabled = true;
            }
            else
            {
                Rb_PresenceMode_SET_Day.Enabled = false;
                pictureBox29.Enabled = false;
                pictureBox28.Enabled = false;
                pictureBox30.Enabled = false;
                Rb_PresenceMode_SET_Comfort.Enabled = false;
                pictureBox4.Enabled = false;
                pictureBox1.Enabled = false;
            }
            if ((temp & 0x02) > 0)
            {
                Rb_PresenceMode_SET_Night.Enabled = true;
                pictureBox27.Enabled = true;
                pictureBox26.Enabled = true;
                pictureBox20.Enabled = true;
                Rb_PresenceMode_SET_Precomfort.Enabled = true;
                pictureBox3.Enabled = true;
            }
            else
            {
                Rb_PresenceMode_SET_Night.Enabled = false;
                pictureBox27.Enabled = false;
                pictureBox26.Enabled = false;
                pictureBox20.Enabled = false;
                Rb_PresenceMode_SET_Precomfort.Enabled = false;
                pictureBox3.Enabled = false;
            }
            if ((temp & 0x04) > 0)
            {
                Rb_PresenceMode_SET_Depression.Enabled = true;
                pictureBox9.Enabled = true;
                Rb_PresenceMode_SET_Economy.Enabled = true;
                pictureBox2.Enabled = true;
            }
            else
            {
                Rb_PresenceMode_SET_Depression.Enabled = false;
                pictureBox9.Enabled = false;
                Rb_PresenceMode_SET_Economy.Enabled = false;
                pictureBox2.Enabled = false;
            }
            if ((temp & 0x08) > 0)
            {
                Rb_PresenceMode_SET_Auto.Enabled = true;
                pictureBox8.Enabled = true;
            }
            else
            {
                Rb_PresenceMode_SET_Auto.Enabled = false;
                pictureBox8.Enabled = false;
            }
            if ((temp & 0x10) > 0)
            {
                Rb_PresenceMode_SET_Party.Enabled = true;
                pictureBox7.Enabled = true;
                pictureBox6.Enabled = true;
                pictureBox5.Enabled = true;
            }
            else
            {
                Rb_PresenceMode_SET_Party.Enabled = false;
                pictureBox7.Enabled = false;
                pictureBox6.Enabled = false;
                pictureBox5.Enabled = false;
            }
            // Index 0 now refers to item 22, and temp is overwritten, so the enable mask from item
            // 45 is no longer available below.
            CreateAndRegisterVariables100(22, 1);
            mDriver.UpdateItem(mStatusItem);
            temp = m100Variables[0].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Current, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.EnginneringUnit);
            // Setting Checked to true on a WinForms radio button with AutoCheck on clears the
            // other radio buttons in its container. If several bits are set and the buttons share
            // a container, a later block may uncheck what an earlier one checked, so the block
            // order can decide the result.
            if ((temp & 0x01) > 0)
            {
                Rb_PresenceMode_SET_Comfort.Checked = true;
                Rb_PresenceMode_SET_Day.Checked = true; 
            }
            else
            {
                Rb_PresenceMode_SET_Comfort.Checked = false;
                Rb_PresenceMode_SET_Day.Checked = false; 
            }
            if ((temp & 0x02) > 0)
            {
                Rb_PresenceMode_SET_Precomfort.Checked = true;
                Rb_PresenceMode_SET_Night.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Precomfort.Checked = false;
                Rb_PresenceMode_SET_Night.Checked = false;
            }
            if ((temp & 0x04) > 0)
            {
                Rb_PresenceMode_SET_Economy.Checked = true;
                Rb_PresenceMode_SET_Depression.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Economy.Checked = false;
                Rb_PresenceMode_SET_Depression.Checked = false;
            }
            if ((temp & 0x08) > 0)
            {
                Rb_PresenceMode_SET_Auto.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Auto.Checked = false;
            }
            if ((temp & 0x10) > 0)
            {
                Rb_PresenceMode_SET_Party.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Party.Checked = false;
            }
        }
        
        /// <summary>
        /// Reads item 45, the same word setmodes uses as its enable mask, and shows it as
        /// checkboxes with the same pairs. These checkboxes therefore match the radio buttons that
        /// setmodes enables.
        /// </summary>
        private void allowedmodes()
        {
            //Dispozicni rezimy
            CreateAndRegisterVariables100(45, 1);
            mDriver.UpdateItem(mStatusItem);
            ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes attributes;
            Int64 temp = m100Variables[0].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Current, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.EnginneringUnit);
            if ((temp & 0x01) > 0)
            {
                Chb_PresenceMode_Allowed_Comfort.Checked = true;
                Chb_PresenceMode_Allowed_Day.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Comfort.Checked = false;
                Chb_PresenceMode_Allowed_Day.Checked = false;
            }
            if ((temp & 0x02) > 0)
            {
                Chb_PresenceMode_Allowed_Night.Checked = true;
                Chb_PresenceMode_Allowed_Precomfort.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Night.Checked = false;
                Chb_PresenceMode_Allowed_Precomfort.Checked = false;
            }
            if ((temp & 0x04) > 0)
            {
                Chb_PresenceMode_Allowed_Depression.Checked = true;
                Chb_PresenceMode_Allowed_Economy.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Depression.Checked = false;
                Chb_PresenceMode_Allowed_Economy.Checked = false;
            }
            if ((temp & 0x08) > 0)
            {
                Chb_PresenceMode_Allowed_Auto.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Auto.Checked = false;
            }
            if ((temp & 0x10) > 0)
            {
                Chb_PresenceMode_Allowed_Party.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Party.Checked = false;
            }
        }
        
        /// <summary>
        /// Maps the fourteen low bits of item 44 to one checkbox each, from 0x0001 for temperature
        /// correction up to 0x2000 for slat; bits 0x4000 and 0x8000 are not read. For example,
        /// 0x0006 checks only DayTemp and NightTemp.
        /// </summary>
        private void allowedoperationsmodes()
        {
           // povolene provozni rezimy
            CreateAndRegisterVariables100(44, 1);
            mDriver.UpdateItem(mStatusItem);
            ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes attributes;
            Int64 temp = m100Variables[0].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Current, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.EnginneringUnit);   
            if ((temp & 0x0001 ) > 0)
            {
                this.Chb_EditModes_TempCorrection.Checked =  true;
            }
            else
            {
                this.Chb_EditModes_TempCorrection.Checked = false;
            }
            if ((temp & 0x0002) > 0)
            {
                this.Chb_EditModes_DayTemp.Checked = true;
            }
            else
            {
                this.Chb_EditModes_DayTemp.Checked = false;
            }
            if ((temp & 0x0004) > 0)
            {
                this.Chb_EditModes_NightTemp.Checked = true;
            }
            else
            {
                this.Chb_EditModes_NightTemp.Checked = false;
            }
            if ((temp & 0x0008) > 0 )
            {
                this.Chb_EditModes_DepressTemp.Checked = true;
            }
            else
            {
                this.Chb_EditModes_DepressTemp.Checked = false;
            }
            // The heating temperatures use 0x0002 to 0x0008 and the cooling ones use 0x0010 to
            // 0x0040, so each cooling mask is the matching heating mask shifted left by three.
            if ((temp & 0x0010) > 0)
            {
                this.Chb_EditModes_CoolingDayTemp.Checked = true;
            }
            else
            {
                this.Chb_EditModes_CoolingDayTemp.Checked = false;
            }
            if ((temp & 0x0020) > 0)
            {
                this.Chb_EditModes_CoolingNightTemp.Checked = true;
            }
            else
            {
                this.Chb_EditModes_CoolingNightTemp.Checked = false;
            }
            if ((temp & 0x0040 ) > 0)
            {
                this.Chb_EditModes_CoolingDepressTemp.Checked = true;
            }
            else
            {
                this.Chb_EditModes_CoolingDepressTemp.Checked = false;
            }
            // The upper bits from 0x0080 to 0x2000 cover time, presence mode, fan mode, time
            // program and the three SB settings, in that order.
            if ((temp & 0x0080) > 0)
            {
                this.Chb_EditModes_Time.Checked = true;
            }
            else
            {
                this.Chb_EditModes_Time.Checked = false;
            }
            if ((temp & 0x0100 ) > 0)
            {
                this.Chb_EditModes_PresenceMode.Checked = true;
            }
            else
            {
                this.Chb_EditModes_PresenceMode.Checked = false;
            }
            if ((temp & 0x0200) > 0)
            {
                this.Chb_EditModes_FanMode.Checked = true;
            }
            else
            {
                this.Chb_EditModes_FanMode.Checked = false;
            }
            if ((temp & 0x0400) > 0)
            {
                this.Chb_EditModes_TimeProgram.Checked = true;
            }
            else
            {
                this.Chb_EditModes_TimeProgram.Checked = false;
            }
            if ((temp & 0x0800 ) > 0)
            {
                this.Chb_EditModes_SBpredefinedPosition.Checked = true;
            }
            else
            {
                this.Chb_EditModes_SBpredefinedPosition.Checked = false;
            }
            if ((temp & 0x1000) > 0)
            {
                this.Chb_EditModes_SBPosition.Checked = true;
            }
            else
            {
                this.Chb_EditModes_SBPosition.Checked = false;
            }
            if ((temp & 0x2000 ) > 0)
            {
                this.Chb_EditModes_SBslat.Checked = true;
            }
            else
            {
                this.Chb_EditModes_SBslat.Checked = false;
            }
        }
        
        /// <summary>
        /// Enables one group box of each pair from bit 0x0001 of item 25. When the bit is set,
        /// boxes 10 and 13 are enabled and 9 and 12 are disabled; when it is clear, the reverse
        /// applies, so exactly one box per pair is ever enabled.
        /// </summary>
        private void presencemode()
        {
            // allowwrite is saved and held false while the enabled states change. It is then
            // restored to its earlier value rather than set to true, so a caller that had it false
            // keeps it false.
            bool previousAllowWrite = allowwrite;
            allowwrite = false;
            CreateAndRegisterVariables100(25, 1);
            mDriver.UpdateItem(mStatusItem);
            ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes attributes;
            Int64 temp = m100Variables[0].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Current, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.EnginneringUnit);
            if ((temp & 0x0001) > 0)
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
        
        /// <summary>
        /// Reads item 25, the same word presencemode uses, but only its high-byte bits 0x0100 to
        /// 0x0800 for the two digital inputs. Items 37 and 30 are then read one at a time through
        /// CreateAndRegisterVariables and mStatus.
        /// </summary>
        private void inputss()
        {
            CreateAndRegisterVariables100(25, 1);
            mDriver.UpdateItem(mStatusItem);
            ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes attributes;
            Int64 temp = m100Variables[0].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Current, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.EnginneringUnit);
            // Bits 0x0100 and 0x0200 give the regulation setting of DI1 and DI2, and 0x0400 and
            // 0x0800 give their normal state. For example, 0x0500 shows DI1 as regulation enable
            // and normally open, and DI2 as regulation disable and normally close.
            if ((temp & 0x0100) > 0)
            {
                this.Cb_Inputs_DI1_regulation.Text = "Regulation enable";
            }
            else
            {
                this.Cb_Inputs_DI1_regulation.Text = "Regulation disable";
            }
            if ((temp & 0x0200) > 0)
            {
                this.Cb_Inputs_DI2_regulation.Text = "Regulation enable";
            }
            else
            {
                this.Cb_Inputs_DI2_regulation.Text = "Regulation disable";
            }
            if ((temp & 0x0400) > 0)
            {
                this.Cb_Inputs_DI1_NormalState.Text = "Normally open";
            }
            else
            {
                this.Cb_Inputs_DI1_NormalState.Text = "Normally close";
            }
            if ((temp & 0x0800) > 0)
            {
                this.Cb_Inputs_DI2_NormalState.Text = "Normally open";
            }
            else
            {
                this.Cb_Inputs_DI2_NormalState.Text = "Normally close";
            }
            // The single-item path reads through mStatus instead of m100Variables. Bit 0x0001
            // drives the DI1 latch text and bit 0x0002 the DI2 one.
            CreateAndRegisterVariables(37);
            mDriver.UpdateItem(mStatusItem);
            temp = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Current, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.EnginneringUnit);
            // The two tests for each bit are complementary, so each latch text always gets exactly
            // one of Log(0) or Log(1).
            if ((temp & 0x0001) == 0)
            {
                this.Cb_Digital_LatchStateDI1Enabled.Text = "Log(0)";
            }
            if ((temp & 0x0001) > 0)
            {
                this.Cb_Digital_LatchStateDI1Enabled.Text = "Log(1)";
            }
            if ((temp & 0x0002) == 0)
            {
                this.Cb_Digital_LatchStateDI2Enabled.Text = "Log(0)";
            }
            if ((temp & 0x0002) > 0)
            {
                this.Cb_Digital_LatchStateDI2Enabled.Text = "Log(1)";
            }
            //modbus adresa 30
            CreateAndRegisterVariables(30);
            // Item 30 must be read after item 37. When its bit for an input is clear, the latch
            // text written above is replaced with Disabled and the clear button is turned off.
            // When the bit is set, the Log text stays and the button is turned on.
            mDriver.UpdateItem(mStatusItem);
            temp = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Current, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.EnginneringUnit);
            // For example, if item 37 is 0x0001 and item 30 is 0x0002, DI1 shows Disabled with its
            // clear button off, and DI2 shows Log(0) with its clear button on.
            if ((temp & 0x0001) == 0)
            {
                this.Cb_Digital_LatchStateDI1Enabled.Text = "Disabled";
                this.Bt_Digital_LatchDI1Clear.Enabled = false;
            }
            else
            {
                this.Bt_Digital_LatchDI1Clear.Enabled = true;
            }
            if ((temp & 0x0002) == 0)
            {
                this.Cb_Digital_LatchStateDI2Enabled.Text = "Disabled";
                this.Bt_Digital_LatchDI2Clear.Enabled = false;
            }
            else
            {
                this.Bt_Digital_LatchDI2Clear.Enabled = true;
            }
        }
	}
}
