/*
 * Reads device settings as 16-bit words through the Modbus driver and mirrors them into this
 * form's controls: checkboxes, radio buttons, combo-box text, text boxes and the Enabled state of
 * related controls. Each method follows the same sequence. It calls CreateAndRegisterVariables100
 * with a block number and a word count, calls mDriver.UpdateItem(mStatusItem), reads words from
 * m100Variables by index, and decodes single bits, whole bytes or scaled numbers. The code treats
 * each index as counting from the start of the block just registered, so it is only valid until
 * the next registration call. inputss also reads single words through CreateAndRegisterVariables
 * and mStatus, and presencemode suspends the shared allowwrite flag while it changes controls.
 */
namespace Caldelio
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using ESG.RcWare.SCADA.Runtime.Shared.Data;
    using ESG.RcWare.SCADA.Runtime.Channels;
    using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

    // ComTool
    public partial class Form_id_0504_fw_0100: Form
    {
        private void outputs()
        {
            // analog outputs 
            CreateAndRegisterVariables100(9, 2);

            // UpdateItem sits between registering the variables and reading them, and every block
            // in this file keeps that order. A read placed before it would use whatever the
            // variables held before this call.
            mDriver.UpdateItem(mStatusItem);

            // Attributes receives the value attributes of each read, but this method never
            // examines them, so a failed read is still decoded as if it were data.
            RuntimeValueAttributes Attributes;

            // Word 0 packs override switches in its low bits and the VAV override value in its
            // high byte. Bits 0x8 and 0x10 are not mapped to any control here.
            Int64 Value = Convert.ToInt64(((CommunicationVariable) m100Variables[0]).GetInt64(ValueSelection.Input, out Attributes, ValueTransformation.TwosComplement));

            if ((Value & 0x1) > 0)
                Chb_Outputs_ManualOverVAV.Checked = true;
            else
                Chb_Outputs_ManualOverVAV.Checked = false;

            if ((Value & 0x2) > 0)
                Chb_Outputs_ManualOverHeat.Checked = true;
            else
                Chb_Outputs_ManualOverHeat.Checked = false;

            if ((Value & 0x4) > 0)
                Chb_Outputs_ManualOverCool.Checked = true;
            else
                Chb_Outputs_ManualOverCool.Checked = false;

            if ((Value & 0x20) > 0)
                ChbOutputsManualSWCO.Checked = true;
            else
                ChbOutputsManualSWCO.Checked = false;

            // High byte only: for example, a raw word 0x3201 sets the VAV checkbox (bit 0x1) and
            // shows "50", because 0x32 is 50.
            Cb_Outputs_ManualOverVAV_Value.Text = Convert.ToString((Value & 0xFF00) >> 8);

            // The second word of block 9 holds two independent bytes and carries no flags.
            Value = Convert.ToInt64(((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.Input, out Attributes, ValueTransformation.TwosComplement));

            // For example, raw 0x1E14 shows heat "20" (low byte 0x14) and cool "30" (high byte
            // 0x1E).
            Cb_Outputs_ManualOverHeat_Value.Text = Convert.ToString(Value & 0xFF);
            Cb_Outputs_ManualOverCool_Value.Text = Convert.ToString((Value & 0xFF00) >> 8);

            // analog output 1
            CreateAndRegisterVariables100(153, 2);
            // After this call, m100Variables[0] and [1] refer to block 153, not to block 9.
            mDriver.UpdateItem(mStatusItem);

            // Word 0 holds two outputs with the same layout: AO1 in the low byte and AO2 in the
            // high byte. Bits 0x1, 0x2, 0x4, 0x8, 0x10 and 0x80 of each byte map to heating,
            // cooling, DID heating, DID cooling, CO2 and manual, and bit 0x20 of each byte is not
            // read.
            Value = Convert.ToInt64(((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Input, out Attributes, ValueTransformation.TwosComplement));

            if ((Value & 0x1) > 0)
                CbAO1Heating.Checked = true;
            else
                CbAO1Heating.Checked = false;
            if ((Value & 0x2) > 0)
                CbAO1Cooling.Checked = true;
            else
                CbAO1Cooling.Checked = false;
            if ((Value & 0x4) > 0)
                CbAO1DIDHeating.Checked = true;
            else
                CbAO1DIDHeating.Checked = false;
            if ((Value & 0x8) > 0)
                CbAO1DIDCooling.Checked = true;
            else
                CbAO1DIDCooling.Checked = false;
            if ((Value & 0x10) > 0)
                CbAO1CO2.Checked = true;
            else
                CbAO1CO2.Checked = false;
            if ((Value & 0x80) > 0)
                CbAO1Manual.Checked = true;
            else
                CbAO1Manual.Checked = false;

            // These are the AO1 masks shifted left by 8. For example, 0x0102 checks AO1 cooling
            // and AO2 heating.
            if ((Value & 0x100) > 0)
                CbAO2Heating.Checked = true;
            else
                CbAO2Heating.Checked = false;
            if ((Value & 0x200) > 0)
                CbAO2Cooling.Checked = true;
            else
                CbAO2Cooling.Checked = false;
            if ((Value & 0x400) > 0)
                CbAO2DIDHeating.Checked = true;
            else
                CbAO2DIDHeating.Checked = false;
            if ((Value & 0x800) > 0)
                CbAO2DIDCooling.Checked = true;
            else
                CbAO2DIDCooling.Checked = false;
            if ((Value & 0x1000) > 0)
                CbAO2CO2.Checked = true;
            else
                CbAO2CO2.Checked = false;
            if ((Value & 0x8000) > 0)
                CbAO2Manual.Checked = true;
            else
                CbAO2Manual.Checked = false;

            // Word 1 uses the same low-byte flag layout for AO3. Its high byte is a number rather
            // than flags.
            Value = Convert.ToInt64(((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.Input, out Attributes, ValueTransformation.TwosComplement));

            if ((Value & 0x1) > 0)
                CbAO3Heating.Checked = true;
            else
                CbAO3Heating.Checked = false;
            if ((Value & 0x2) > 0)
                CbAO3Cooling.Checked = true;
            else
                CbAO3Cooling.Checked = false;
            if ((Value & 0x4) > 0)
                CbAO3DIDHeating.Checked = true;
            else
                CbAO3DIDHeating.Checked = false;
            if ((Value & 0x8) > 0)
                CbAO3DIDCooling.Checked = true;
            else
                CbAO3DIDCooling.Checked = false;
            if ((Value & 0x10) > 0)
                CbAO3CO2.Checked = true;
            else
                CbAO3CO2.Checked = false;
            if ((Value & 0x80) > 0)
                CbAO3Manual.Checked = true;
            else
                CbAO3Manual.Checked = false;
            // For example, raw 0x4B00 leaves all AO3 boxes cleared and shows a setpoint of "75".
            Cb_Outputs_DIDVolumeSetpoint.Text = Convert.ToString((Value & 0xFF00) >> 8);
        }

        /// <summary>
        /// Decodes one word of serial settings: parity from bits 0x1 and 0x10, and stop bits from
        /// bit 0x2.
        /// </summary>
        private void serialport()
        {
            // Serial port
            CreateAndRegisterVariables100(4, 1);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes Attributes;

            Int64 Value = Convert.ToInt64(((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Input, out Attributes, ValueTransformation.TwosComplement));

            // Mark (bit 4) is tested after Even (bit 0), so if both bits are set the text ends as
            // "Mark"; "None" wins when neither parity bit is set.
            if ((Value & 0x1) > 0)
                Cb_SerialPortSettings_Parity.Text = "Even";
            if ((Value & 0x10) > 0)
                Cb_SerialPortSettings_Parity.Text = "Mark";
            // Masking with 0x11 tests both parity bits at once, so "None" is shown only when
            // neither is set.
            if ((Value & 0x11) == 0)
                Cb_SerialPortSettings_Parity.Text = "None";

            // The two opposite tests together cover every value, so the stop-bits text is always
            // rewritten.
            if ((Value & 0x2) > 0)
                Cb_SerialPortSettings_StopBits.Text = "Two";
            if ((Value & 0x2) == 0)
                Cb_SerialPortSettings_StopBits.Text = "One";
        }

        /// <summary>
        /// Uses two words. Block (45, 1) decides which presence-mode radio buttons and their
        /// pictures are enabled, and block (22, 1) decides which are checked. The enable pass must
        /// finish first because the second registration replaces m100Variables[0].
        /// </summary>
        private void setmodes()
        {
            // Set modes
            CreateAndRegisterVariables100(45, 1);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes Attributes;

            Int64 Value = Convert.ToInt64(((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Input, out Attributes, ValueTransformation.TwosComplement));

            // Each bit of the first word enables or disables one group of controls. Bit 0x1 covers
            // Day, Comfort and four picture boxes; 0x2 covers Night and Precomfort; 0x4 covers
            // Depression and Economy; 0x8 covers Auto; and 0x10 covers Party.
            if ((Value & 0x1) > 0)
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

            if ((Value & 0x2) > 0)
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

            if ((Value & 0x4) > 0)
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

            if ((Value & 0x8) > 0)
            {
                Rb_PresenceMode_SET_Auto.Enabled = true;
                pictureBox8.Enabled = true;
            }
            else
            {
                Rb_PresenceMode_SET_Auto.Enabled = false;
                pictureBox8.Enabled = false;
            }

            if ((Value & 0x10) > 0)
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

            // This is the block read that sets which modes are checked. allowedmodes reads the
            // same block 45 that setmodes just used for enabling.
            CreateAndRegisterVariables100(22, 1);
            mDriver.UpdateItem(mStatusItem);

            Value = Convert.ToInt64(((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Input, out Attributes, ValueTransformation.TwosComplement));

            // One bit drives two radio buttons at once. For example, a raw value of 0x5 checks
            // Comfort, Day, Economy and Depression and unchecks the rest.
            if ((Value & 0x1) > 0)
            {
                Rb_PresenceMode_SET_Comfort.Checked = true;
                Rb_PresenceMode_SET_Day.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Comfort.Checked = false;
                Rb_PresenceMode_SET_Day.Checked = false;
            }
            if ((Value & 0x2) > 0)
            {
                Rb_PresenceMode_SET_Precomfort.Checked = true;
                Rb_PresenceMode_SET_Night.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Precomfort.Checked = false;
                Rb_PresenceMode_SET_Night.Checked = false;
            }
            if ((Value & 0x4) > 0)
            {
                Rb_PresenceMode_SET_Economy.Checked = true;
                Rb_PresenceMode_SET_Depression.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Economy.Checked = false;
                Rb_PresenceMode_SET_Depression.Checked = false;
            }
            if ((Value & 0x8) > 0)
            {
                Rb_PresenceMode_SET_Auto.Checked = true;
            }
            else
                Rb_PresenceMode_SET_Auto.Checked = false;
            if ((Value & 0x10) > 0)
                Rb_PresenceMode_SET_Party.Checked = true;
            else
                Rb_PresenceMode_SET_Party.Checked = false;
        }

        /// <summary>
        /// Reads block 45 again and shows the same five bits as checkboxes, using the same
        /// bit-to-pair mapping as the enable pass in setmodes.
        /// </summary>
        private void allowedmodes()
        {
            // Allowed modes
            CreateAndRegisterVariables100(45, 1);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes Attributes;

            Int64 Value = Convert.ToInt64(((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Input, out Attributes, ValueTransformation.TwosComplement));

            if ((Value & 0x1) > 0)
            {
                Chb_PresenceMode_Allowed_Comfort.Checked = true;
                Chb_PresenceMode_Allowed_Day.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Comfort.Checked = false;
                Chb_PresenceMode_Allowed_Day.Checked = false;
            }
            if ((Value & 0x2) > 0)
            {
                Chb_PresenceMode_Allowed_Night.Checked = true;
                Chb_PresenceMode_Allowed_Precomfort.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Night.Checked = false;
                Chb_PresenceMode_Allowed_Precomfort.Checked = false;
            }
            if ((Value & 0x4) > 0)
            {
                Chb_PresenceMode_Allowed_Depression.Checked = true;
                Chb_PresenceMode_Allowed_Economy.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Depression.Checked = false;
                Chb_PresenceMode_Allowed_Economy.Checked = false;
            }
            if ((Value & 0x8) > 0)
                Chb_PresenceMode_Allowed_Auto.Checked = true;
            else
                Chb_PresenceMode_Allowed_Auto.Checked = false;
            if ((Value & 0x10) > 0)
                Chb_PresenceMode_Allowed_Party.Checked = true;
            else
                Chb_PresenceMode_Allowed_Party.Checked = false;
        }

        /// <summary>
        /// Reads block 44 and maps bits 0x1 through 0x400 one-to-one onto eleven edit-mode
        /// checkboxes. Every checkbox is explicitly set true or false, so no earlier state
        /// survives.
        /// </summary>
        private void allowedoperationsmodes()
        {
            // Allowed operation modes
            CreateAndRegisterVariables100(44, 1);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes Attributes;

            Int64 Value = Convert.ToInt64(((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Input, out Attributes, ValueTransformation.TwosComplement));

            if ((Value & 0x1) > 0)
                Chb_EditModes_TempCorrection.Checked = true;
            else
                Chb_EditModes_TempCorrection.Checked = false;
            if ((Value & 0x2) > 0)
                Chb_EditModes_DayTemp.Checked = true;
            else
                Chb_EditModes_DayTemp.Checked = false;
            if ((Value & 0x4) > 0)
                Chb_EditModes_NightTemp.Checked = true;
            else
                Chb_EditModes_NightTemp.Checked = false;
            if ((Value & 0x8) > 0)
                Chb_EditModes_DepressTemp.Checked = true;
            else
                Chb_EditModes_DepressTemp.Checked = false;
            if ((Value & 0x10) > 0)
                Chb_EditModes_CoolingDayTemp.Checked = true;
            else
                Chb_EditModes_CoolingDayTemp.Checked = false;
            if ((Value & 0x20) > 0)
                Chb_EditModes_CoolingNightTemp.Checked = true;
            else
                Chb_EditModes_CoolingNightTemp.Checked = false;
            if ((Value & 0x40) > 0)
                Chb_EditModes_CoolingDepressTemp.Checked = true;
            else
                Chb_EditModes_CoolingDepressTemp.Checked = false;
            if ((Value & 0x80) > 0)
                Chb_EditModes_Time.Checked = true;
            else
                Chb_EditModes_Time.Checked = false;
            if ((Value & 0x100) > 0)
                Chb_EditModes_PresenceMode.Checked = true;
            else
                Chb_EditModes_PresenceMode.Checked = false;
            if ((Value & 0x200) > 0)
                Chb_EditModes_FanMode.Checked = true;
            else
                Chb_EditModes_FanMode.Checked = false;
            if ((Value & 0x400) > 0)
                Chb_EditModes_TimeProgram.Checked = true;
            else
                Chb_EditModes_TimeProgram.Checked = false;
        }

        /// <summary>
        /// Reads bit 0x1 of block 25, the same bit that regulatorsett shows as Residential or
        /// Hotel, and enables one pair of group boxes while disabling the other.
        /// </summary>
        private void presencemode()
        {
            // allowwrite is held false while the group boxes change so that handlers reacting to
            // these changes do not send writes back; it is restored only after all four
            // boxes are set, and an exception here would leave it false.
            bool previousAllowWrite = allowwrite;
            allowwrite = false;

            // Presence mode
            CreateAndRegisterVariables100(25, 1);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes Attributes;

            Int64 Value = Convert.ToInt64(((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Input, out Attributes, ValueTransformation.TwosComplement));

            // Bit set: groupBox10 and groupBox13 are enabled and groupBox9 and groupBox12 are
            // disabled. Bit clear reverses this, so exactly one box of each pair is enabled.
            if ((Value & 0x1) > 0)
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
        /// Reads the digital-input configuration from the high byte of block 25, then the latch
        /// state (37) and latch enable (30) through the single-word mStatus path.
        /// </summary>
        private void inputss()
        {
            // Inputs
            CreateAndRegisterVariables100(25, 1);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes Attributes;

            Int64 Value = Convert.ToInt64(((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Input, out Attributes, ValueTransformation.TwosComplement));

            // Only the high-byte bits 0x100 to 0x800 are used here. The low byte of the same word
            // is decoded by presencemode and regulatorsett.
            if ((Value & 0x100) > 0)
                Cb_Inputs_DI1_regulation.Text = "Regulation enable";
            else
                Cb_Inputs_DI1_regulation.Text = "Regulation disable";

            if ((Value & 0x200) > 0)
                Cb_Inputs_DI2_regulation.Text = "Regulation enable";
            else
                Cb_Inputs_DI2_regulation.Text = "Regulation disable";

            if ((Value & 0x400) > 0)
                Cb_Inputs_DI1_NormalState.Text = "Normally open";
            else
                Cb_Inputs_DI1_NormalState.Text = "Normally close";

            if ((Value & 0x800) > 0)
                Cb_Inputs_DI2_NormalState.Text = "Normally open";
            else
                Cb_Inputs_DI2_NormalState.Text = "Normally close";

            // This is a different registration call from CreateAndRegisterVariables100, and its
            // value is read from mStatus rather than m100Variables.
            CreateAndRegisterVariables(37);
            mDriver.UpdateItem(mStatusItem);

            Value = Convert.ToInt64(((CommunicationVariable)mStatus).GetInt64(ValueSelection.Input, out Attributes, ValueTransformation.TwosComplement));

            // The paired == 0 and > 0 tests cover every value, so each latch text always ends as
            // "Log(0)" or "Log(1)" before the next read.
            if ((Value & 0x1) == 0x00)
                Cb_Digital_LatchStateDI1Enabled.Text = "Log(0)";

            if ((Value & 0x1) > 0)
                Cb_Digital_LatchStateDI1Enabled.Text = "Log(1)";

            if ((Value & 0x2) == 0x00)
                Cb_Digital_LatchStateDI2Enabled.Text = "Log(0)";

            if ((Value & 0x2) > 0)
                Cb_Digital_LatchStateDI2Enabled.Text = "Log(1)";

            // This read has to follow the latch-state read. When the enable bit is clear,
            // "Disabled" overwrites the Log text, and when it is set the Log text is kept.
            // Swapping the two reads would lose that override.
            CreateAndRegisterVariables(30);
            mDriver.UpdateItem(mStatusItem);

            Value = Convert.ToInt64(((CommunicationVariable)mStatus).GetInt64(ValueSelection.Input, out Attributes, ValueTransformation.TwosComplement));

            // The clear button is enabled only while the latch for that input is enabled. For
            // example, a value of 0x2 disables the DI1 button and enables the DI2 button.
            if ((Value & 0x1) == 0x00)
            {
                Cb_Digital_LatchStateDI1Enabled.Text = "Disabled";
                Bt_Digital_LatchDI1Clear.Enabled = false;
            }
            else
            {
                Bt_Digital_LatchDI1Clear.Enabled = true;
            }
            if ((Value & 0x2) == 0x00)
            {
                Cb_Digital_LatchStateDI2Enabled.Text = "Disabled";
                Bt_Digital_LatchDI2Clear.Enabled = false;
            }
            else
            {
                Bt_Digital_LatchDI2Clear.Enabled = true;
            }
        }

        /// <summary>
        /// Fills the controller-settings tab from four blocks: (25, 4), (36, 8), (137, 3) and (146,
        /// 1). Any read that precedes a reuse of m100Variables indices must stay before the next
        /// registration call.
        /// </summary>
        private void regulatorsett()
        {
            // Regulator settings

            CreateAndRegisterVariables100(25, 4);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes Attributes;

            Int64 Value = Convert.ToInt64(((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Input, out Attributes, ValueTransformation.TwosComplement));
            // Only the first word's quality is tested. On a Bad flag, the message box appears and
            // the method returns before any control is changed, so none of the later blocks are
            // read.
            if ((Attributes.Quality & ValueQuality.Bad) == ValueQuality.Bad)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                return;
            }

            // Each flag selects one radio button of a pair by setting only that button's Checked
            // to true. No button is set to false here.
            if ((Value & 0x1) > 0)
            {
                Rb_ControllerSettings_PresenceMode_Residential.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_PresenceMode_Hotel.Checked = true;
            }

            if ((Value & 0x2) > 0)
            {
                Rb_ControllerSettings_TempCorr_Absolute.Checked = true;
            }
            else
                Rb_ControllerSettings_TempCorr_Relative.Checked = true;

            if ((Value & 0x40) > 0)
            {
                Rb_ControllerSettings_ValveExercise_On.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_ValveExercise_Off.Checked = true;
            }

            if ((Value & 0x80) > 0)
            {
                Rb_ControllerSettings_ValvePolarity_NO.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_ValvePolarity_NC.Checked = true;
            }

            Value = Convert.ToInt64(((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.Input, out Attributes, ValueTransformation.TwosComplement));
            // Tenths: for example, a raw value of 123 becomes 12.3 and is shown as "12.3".
            double dValue = Convert.ToDouble(Value) / 10;
            // string.Format uses the current culture, so the decimal separator follows the system
            // locale.
            Tb_ControllerSettings_PBand.Text = string.Format("{0:F1}", dValue);

            Value = Convert.ToInt64(((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.Input, out Attributes, ValueTransformation.TwosComplement));
            // Shown as a whole number with no scaling.
            Tb_ControllerSettings_Iconst.Text = string.Format("{0:F0}", Value);

            Value = Convert.ToInt64(((CommunicationVariable)m100Variables[3]).GetInt64(ValueSelection.Input, out Attributes, ValueTransformation.TwosComplement));

            if ((Value & 0x1) > 0)
                Rb_ControllerSettings_AutoResetFan_Enable.Checked = true;
            else
                Rb_ControllerSettings_AutoResetFan_Disable.Checked = true;

            // Bit 0x2 also controls whether the slave-count box can be edited: it is locked while
            // slave mode is enabled.
            if ((Value & 0x2) > 0)
            {
                Rb_ControllerSettings_Slave_Enable.Checked = true;
                Tb_ControllerSettings_NumberOfSlave.Enabled = false;
            }
            else
            {
                Rb_ControllerSettings_Slave_Disable.Checked = true;
                Tb_ControllerSettings_NumberOfSlave.Enabled = true;
            }

            if ((Value & 0x4) > 0)
                Rb_ControllerSettings_DI2AlarmFunction_Enable.Checked = true;
            else
                Rb_ControllerSettings_DI2AlarmFunction_Disable.Checked = true;

            if ((Value & 0x8) > 0)
                Rb_ControllerSettings_ResetTempCorrection_Enable.Checked = true;
            else
                Rb_ControllerSettings_ResetTempCorrection_Disable.Checked = true;

            if ((Value & 0x10) > 0)
                Rb_ControllerSettings_RegulationType_OnOff.Checked = true;
            else
                Rb_ControllerSettings_RegulationType_PI.Checked = true;

            if ((Value & 0x40) > 0)
                Rb_ControllerSettings_Convector_Enable.Checked = true;
            else
                Rb_ControllerSettings_Convector_Disable.Checked = true;

            if ((Value & 0x80) > 0)
                Rb_ControllerType_FancoilType_4pipe.Checked = true;
            else
                Rb_ControllerType_FancoilType_2pipe.Checked = true;

            // For example, raw 0x0302 checks Slave Enable, disables the box and shows "3" slaves.
            Tb_ControllerSettings_NumberOfSlave.Text = Convert.ToString((Value & 0xFF00) >> 8);

            // This call replaces the (25, 4) variables, so m100Variables[0] to [7] now come from
            // block 36.
            CreateAndRegisterVariables100(36, 8);
            mDriver.UpdateItem(mStatusItem);

            Value = Convert.ToInt64(((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Input, out Attributes, ValueTransformation.TwosComplement));

            // The cast keeps the low 16 bits as a signed value. For example, raw 0xFFCE becomes
            // -50 and displays as "-0.50", while a raw value already read as -50 stays -50.
            long Value2 = (short)Value;

            dValue = Convert.ToDouble(Value2) / 100;
            Tb_ControllerSettings_TempSensorCorr.Text = string.Format("{0:F2}", dValue);

            Value = Convert.ToInt64(((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.Input, out Attributes, ValueTransformation.TwosComplement));
            Value2 = (short)Value;

            // Value2 is sign-extended, but masking with 0xFF and 0xFF00 keeps each byte in the
            // range 0 to 255. For example, 0x0F32 shows a step of "0.50" and a schedule step of
            // "15".
            dValue = Convert.ToDouble(Value2 & 0xFF) / 100;
            Tb_ControllerSettings_TemperatureStep.Text = string.Format("{0:F2}", dValue);

            dValue = Convert.ToDouble((Value2 & 0xFF00) >> 8);
            Tb_ControllerSettings_TimeSchedStep.Text = string.Format("{0:F0}", dValue);

            Value = Convert.ToInt64(((CommunicationVariable)m100Variables[3]).GetInt64(ValueSelection.Input, out Attributes, ValueTransformation.TwosComplement));
            Value2 = (short)Value;

            // The CO2 correction is signed and unscaled, so a raw 0xFFF6 shows "-10".
            dValue = Convert.ToDouble(Value2);
            TbCO2sensorcorr.Text = string.Format("{0:F0}", dValue);

            Value = Convert.ToInt64(((CommunicationVariable)m100Variables[4]).GetInt64(ValueSelection.Input, out Attributes, ValueTransformation.TwosComplement));

            // All five boxes are cleared first, so each one is checked afterwards only if its bit
            // is set in word 4.
            Chb_ControllerSettings_ShowMode_Temp.Checked = false;
            Chb_ControllerSettings_ShowMode_OutTemp.Checked = false;
            Chb_ControllerSettings_ShowMode_Time.Checked = false;
            Chb_ControllerSettings_ShowMode_TempCorr.Checked = false;
            Chb_ControllerSettings_ShowMode_Humidity.Checked = false;

            if ((Value & 0x1) > 0)
                Chb_ControllerSettings_ShowMode_Temp.Checked = true;

            if ((Value & 0x2) > 0)
                Chb_ControllerSettings_ShowMode_OutTemp.Checked = true;

            if ((Value & 0x4) > 0)
                Chb_ControllerSettings_ShowMode_Time.Checked = true;

            if ((Value & 0x8) > 0)
                Chb_ControllerSettings_ShowMode_TempCorr.Checked = true;

            if ((Value & 0x10) > 0)
                Chb_ControllerSettings_ShowMode_Humidity.Checked = true;

            Value = Convert.ToInt64(((CommunicationVariable)m100Variables[5]).GetInt64(ValueSelection.Input, out Attributes, ValueTransformation.TwosComplement));

            // Low byte is in tenths and is shown with one decimal, so a raw 25 displays as "2.5";
            // the high byte is shown unscaled.
            dValue = Convert.ToDouble(Value & 0xFF) / 10;
            Tb_ControllerSettings_ShowTime.Text = string.Format("{0:F1}", dValue);
            dValue = Convert.ToDouble((Value & 0xFF00) >> 8);
            Tb_ControllerSettings_EditReturnTime.Text = string.Format("{0:F0}", dValue);

            Value = Convert.ToInt64(((CommunicationVariable)m100Variables[6]).GetInt64(ValueSelection.Input, out Attributes, ValueTransformation.TwosComplement));

            // Only low-byte values 0, 1 and 2 are mapped. Any other value leaves the previous
            // combo-box text unchanged.
            if ((Value & 0xFF) == 0)
                Cb_ControllerSettings_QuickEditMode.Text = "None";
            if ((Value & 0xFF) == 1)
                Cb_ControllerSettings_QuickEditMode.Text = "Presence";
            if ((Value & 0xFF) == 2)
                Cb_ControllerSettings_QuickEditMode.Text = "Fan mode";

            dValue = Convert.ToDouble((Value & 0xFF00) >> 8);
            TbTimedelayswitch.Text = string.Format("{0:F0}", dValue);

            Value = Convert.ToInt64(((CommunicationVariable)m100Variables[7]).GetInt64(ValueSelection.Input, out Attributes, ValueTransformation.TwosComplement));

            // Both bytes are in tenths. For example, raw 0x1E0A shows a long push of "1.0" and a
            // super-long push of "3.0".
            dValue = Convert.ToDouble(Value & 0xFF) / 10;
            Tb_ControllerSettings_LongPushTime.Text = string.Format("{0:F1}", dValue);
            dValue = Convert.ToDouble((Value & 0xFF00) >> 8) / 10;
            Tb_ControllerSettings_SuperLongPushTime.Text = string.Format("{0:F1}", dValue);

            // All three words are cast to short, so negative values are shown correctly. Only the
            // VAV minimum is scaled, by a factor of 100.
            CreateAndRegisterVariables100(137, 3);
            mDriver.UpdateItem(mStatusItem);

            Value = Convert.ToInt64(((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Input, out Attributes, ValueTransformation.TwosComplement));
            Value2 = (short)Value;

            dValue = Convert.ToDouble(Value2) / 100;
            TbVAVminimum.Text = string.Format("{0:F2}", dValue);

            Value = Convert.ToInt64(((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.Input, out Attributes, ValueTransformation.TwosComplement));
            Value2 = (short)Value;

            dValue = Convert.ToDouble(Value2);
            TbAQPband.Text = string.Format("{0:F0}", dValue);

            Value = Convert.ToInt64(((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.Input, out Attributes, ValueTransformation.TwosComplement));
            Value2 = (short)Value;

            dValue = Convert.ToDouble(Value2);
            TbAQsetpoint.Text = string.Format("{0:F0}", dValue);

            // A single signed word in hundredths. For example, raw 0xFF9C is -100 and shows
            // "-1.00".
            CreateAndRegisterVariables100(146, 1);
            mDriver.UpdateItem(mStatusItem);

            Value = Convert.ToInt64(((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Input, out Attributes, ValueTransformation.TwosComplement));
            Value2 = (short)Value;

            dValue = Convert.ToDouble(Value2) / 100;
            TbrHsensorcorr.Text = string.Format("{0:F2}", dValue);
        }
    }
}
