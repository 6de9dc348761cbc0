/*
 * Reads the thermostat's settings over Modbus and copies them into this form's check boxes, radio
 * buttons, combo boxes and text boxes. Each reading method calls CreateAndRegisterVariables100 or
 * CreateAndRegisterVariables with a register number, calls mDriver.UpdateItem(mStatusItem), and
 * then reads the refreshed values from m100Variables or mStatus. Most values are bit fields tested
 * with single-bit masks, or two 8-bit numbers packed into one word. The variables are
 * re-registered before every read, so m100Variables and mStatus only hold the block from the most
 * recent call, and the register, update and read steps must stay in that order.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;


namespace Caldelio
{
    public partial class Form_id_0509_fw_0113 : Form
    {

        /// <summary>
        /// Receives the single register value for CreateAndRegisterVariables(n); inputss reads it
        /// after registers 37 and 30.
        /// </summary>
        Int64CommunicationVariable mStatus;

        /// <summary>
        /// Holds the block of register values for CreateAndRegisterVariables100(start, count);
        /// every method here reads indices below the count it just passed.
        /// </summary>
        Int64CommunicationVariable[] m100Variables;

        /// <summary>
        /// Passed to mDriver.UpdateItem after each registration, so the variables hold fresh device
        /// values before GetInt64 is called.
        /// </summary>
        UpdaterItem mStatusItem;
        ModbusUpdateDriver mDriver;
        /// <summary>
        /// presencemode clears this while it changes group box enablement and then puts back the
        /// previous value.
        /// </summary>
        private bool allowwrite;

        /// <summary>
        /// The controls below are filled from device values by the reading methods in this part of
        /// the class.
        /// </summary>
        private System.Windows.Forms.ComboBox CbBaudrate;
        private System.Windows.Forms.ComboBox Cb_SerialPortSettings_StopBits;
        private System.Windows.Forms.ComboBox Cb_SerialPortSettings_Parity;
        private System.Windows.Forms.ComboBox Cb_SerialPortSettings_Baudrate;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Day;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Comfort;
        private System.Windows.Forms.PictureBox pictureBox10;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Night;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Precomfort;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Party;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Auto;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Depression;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Economy;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.GroupBox groupBox13;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.PictureBox pictureBox7;
        private System.Windows.Forms.PictureBox pictureBox8;
        private System.Windows.Forms.PictureBox pictureBox9;
        private System.Windows.Forms.PictureBox pictureBox20;
        private System.Windows.Forms.PictureBox pictureBox26;
        private System.Windows.Forms.PictureBox pictureBox27;
        private System.Windows.Forms.PictureBox pictureBox28;
        private System.Windows.Forms.PictureBox pictureBox30;
        private System.Windows.Forms.CheckBox Chb_EditModes_TimeProgram;
        private System.Windows.Forms.CheckBox Chb_EditModes_FanMode;
        private System.Windows.Forms.CheckBox Chb_EditModes_TempCorrection;
        private System.Windows.Forms.CheckBox Chb_EditModes_PresenceMode;
        private System.Windows.Forms.CheckBox Chb_EditModes_DayTemp;
        private System.Windows.Forms.CheckBox Chb_EditModes_Time;
        private System.Windows.Forms.CheckBox Chb_EditModes_NightTemp;
        private System.Windows.Forms.CheckBox Chb_EditModes_CoolingDepressTemp;
        private System.Windows.Forms.CheckBox Chb_EditModes_DepressTemp;
        private System.Windows.Forms.CheckBox Chb_EditModes_CoolingNightTemp;
        private System.Windows.Forms.CheckBox Chb_EditModes_CoolingDayTemp;
        private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Economy;
        private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Precomfort;
        private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Comfort;
        private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Party;
        private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Auto;
        private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Depression;
        private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Night;
        private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Day;
        private System.Windows.Forms.CheckBox ChbOutputsManualSWCO;
        private System.Windows.Forms.ComboBox Cb_Digital_LatchStateDI2Enabled;
        private System.Windows.Forms.Button Bt_Digital_LatchDI2Clear;
        private System.Windows.Forms.ComboBox Cb_Digital_LatchStateDI1Enabled;
        private System.Windows.Forms.Button Bt_Digital_LatchDI1Clear;
        private System.Windows.Forms.ComboBox Cb_Inputs_DI2_NormalState;
        private System.Windows.Forms.ComboBox Cb_Inputs_DI2_regulation;
        private System.Windows.Forms.ComboBox Cb_Inputs_DI1_NormalState;
        private System.Windows.Forms.ComboBox Cb_Inputs_DI1_regulation;
        private System.Windows.Forms.TextBox Cb_Outputs_ManualOverCool_Value;
        private System.Windows.Forms.TextBox Cb_Outputs_ManualOverHeat_Value;
        private System.Windows.Forms.CheckBox Chb_Outputs_Manual_DO1;
        private System.Windows.Forms.CheckBox Chb_Outputs_Manual_DO2;
        private System.Windows.Forms.TextBox Cb_Outputs_ManualDigitalCool_Value;
        private System.Windows.Forms.TextBox Cb_Outputs_ManualDigitalHeat_Value;
        private System.Windows.Forms.CheckBox Chb_Outputs_ManualHeatDigitalOutput;
        private System.Windows.Forms.CheckBox Chb_Outputs_ManualCoolDigitalOutput;
        private System.Windows.Forms.TextBox Cb_Outputs_ManualOverFan_Value;
        private System.Windows.Forms.CheckBox Chb_Outputs_ManualOverFan;
        private System.Windows.Forms.CheckBox ChbOutputsSplitAO2;
        private System.Windows.Forms.CheckBox ChbOutputsSplitAO1;
        private System.Windows.Forms.TextBox Cb_Outputs_SplitAO2_Cool_0_Value;
        private System.Windows.Forms.TextBox Cb_Outputs_SplitAO2_Cool_100_Value;
        private System.Windows.Forms.TextBox Cb_Outputs_SplitAO2_Heat_0_Value;
        private System.Windows.Forms.TextBox Cb_Outputs_SplitAO2_Heat_100_Value;
        private System.Windows.Forms.TextBox Cb_Outputs_SplitAO1_Cool_0_Value;
        private System.Windows.Forms.TextBox Cb_Outputs_SplitAO1_Cool_100_Value;
        private System.Windows.Forms.TextBox Cb_Outputs_SplitAO1_Heat_0_Value;
        private System.Windows.Forms.TextBox Cb_Outputs_SplitAO1_Heat_100_Value;
        private System.Windows.Forms.TextBox Cb_Outputs_AO3_Max_Value;
        private System.Windows.Forms.TextBox Cb_Outputs_AO3_Min_Value;
        private System.Windows.Forms.TextBox Cb_Outputs_AO2_Max_Value;
        private System.Windows.Forms.TextBox Cb_Outputs_AO2_Min_Value;
        private System.Windows.Forms.TextBox Cb_Outputs_AO1_Max_Value;
        private System.Windows.Forms.TextBox Cb_Outputs_AO1_Min_Value;

        /// <summary>
        /// Fills the manual-output, split-output and analogue-output min/max controls from three
        /// register blocks: 9 (two words), 29 (one word) and 147 (ten words).
        /// </summary>
        void outputs()
        {
            // Two words, so m100Variables[0] carries the manual override flags and the fan value,
            // and m100Variables[1] carries the heat and cool override values.
            CreateAndRegisterVariables100(9, 2);
            mDriver.UpdateItem(mStatusItem);
            // Each GetInt64 call fills this, but the method never examines it.
            RuntimeValueAttributes lRuntimeValueAttributes;
            Int64 Modevalue = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out lRuntimeValueAttributes, ValueTransformation.M300Source);

            // Bits 0x1 to 0x20 of the first word each drive one check box. For example, 0x0005
            // checks the fan override and DO2 and clears the other four.
            if ((Modevalue & 0x1) > 0)
            {
                Chb_Outputs_ManualOverFan.Checked = true;
            }
            else
            {
                Chb_Outputs_ManualOverFan.Checked = false;
            }

            if ((Modevalue & 0x2) > 0)
            {
                Chb_Outputs_Manual_DO1.Checked = true;
            }
            else
            {
                Chb_Outputs_Manual_DO1.Checked = false;
            }

            if ((Modevalue & 0x4) > 0)
            {
                Chb_Outputs_Manual_DO2.Checked = true;
            }
            else
            {
                Chb_Outputs_Manual_DO2.Checked = false;
            }

            if ((Modevalue & 0x8) > 0)
            {
                Chb_Outputs_ManualHeatDigitalOutput.Checked = true;
            }
            else
            {
                Chb_Outputs_ManualHeatDigitalOutput.Checked = false;
            }

            if ((Modevalue & 0x10) > 0)
            {
                Chb_Outputs_ManualCoolDigitalOutput.Checked = true;
            }
            else
            {
                Chb_Outputs_ManualCoolDigitalOutput.Checked = false;
            }

            if ((Modevalue & 0x20) > 0)
            {
                ChbOutputsManualSWCO.Checked = true;
            }
            else
            {
                ChbOutputsManualSWCO.Checked = false;
            }

            // The high byte holds the fan override value, which is always in the range 0 to 255.
            // For example, 0x3201 gives (0x3200 >> 8) = 50, while its low bit 0x1 checks the fan
            // override box above.
            Cb_Outputs_ManualOverFan_Value.Text = Convert.ToString((Modevalue & 0xFF00) >> 8);

            // The second word of block 9 holds two bytes: the low byte is the heat override and
            // the high byte is the cool override. For example, 0x1E0A shows heat 10 and cool 30.
            Modevalue = ((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.Value, out lRuntimeValueAttributes, ValueTransformation.M300Source);

            // Masking with 0x00FF and 0xFF00 drops every bit above 15, so each text box shows one
            // unsigned byte.
            Cb_Outputs_ManualOverHeat_Value.Text = Convert.ToString((Modevalue & 0x00FF));
            Cb_Outputs_ManualOverCool_Value.Text = Convert.ToString((Modevalue & 0xFF00) >> 8);

            // Registering the next block replaces the block-9 values, so all reads from block 9
            // must be finished by this point.
            CreateAndRegisterVariables100(29, 1);
            mDriver.UpdateItem(mStatusItem);
            Modevalue = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out lRuntimeValueAttributes, ValueTransformation.M300Source);

            // Same byte split as the override word: the low byte is the digital heat value and the
            // high byte is the digital cool value.
            Cb_Outputs_ManualDigitalHeat_Value.Text = Convert.ToString((Modevalue & 0x00FF));
            Cb_Outputs_ManualDigitalCool_Value.Text = Convert.ToString((Modevalue & 0xFF00) >> 8);

            // Ten words from 147: [0] holds the split flags, [1] to [4] hold the split 100%/0%
            // pairs, and [7] to [9] hold the AO min/max pairs. Indices 5 and 6 are not read here.
            CreateAndRegisterVariables100(147, 10);
            mDriver.UpdateItem(mStatusItem);
            Modevalue = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out lRuntimeValueAttributes, ValueTransformation.M300Source);

            // Bit 0x1 enables the AO1 split and bit 0x2 enables the AO2 split; any other bits in
            // this word are ignored.
            if ((Modevalue & 0x1) > 0)
            {
                ChbOutputsSplitAO1.Checked = true;
            }
            else
            {
                ChbOutputsSplitAO1.Checked = false;
            }

            if ((Modevalue & 0x2) > 0)
            {
                ChbOutputsSplitAO2.Checked = true;
            }
            else
            {
                ChbOutputsSplitAO2.Checked = false;
            }

            // For split words the low byte goes to the "100" box and the high byte to the "0" box.
            // For example, 0x0A5A shows 90 in Heat_100 and 10 in Heat_0.
            Modevalue = ((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.Value, out lRuntimeValueAttributes, ValueTransformation.M300Source);

            Cb_Outputs_SplitAO1_Heat_100_Value.Text = Convert.ToString((Modevalue & 0x00FF));
            Cb_Outputs_SplitAO1_Heat_0_Value.Text = Convert.ToString((Modevalue & 0xFF00) >> 8);

            Modevalue = ((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.Value, out lRuntimeValueAttributes, ValueTransformation.M300Source);

            Cb_Outputs_SplitAO1_Cool_100_Value.Text = Convert.ToString((Modevalue & 0x00FF));
            Cb_Outputs_SplitAO1_Cool_0_Value.Text = Convert.ToString((Modevalue & 0xFF00) >> 8);

            Modevalue = ((CommunicationVariable)m100Variables[3]).GetInt64(ValueSelection.Value, out lRuntimeValueAttributes, ValueTransformation.M300Source);

            Cb_Outputs_SplitAO2_Heat_100_Value.Text = Convert.ToString((Modevalue & 0x00FF));
            Cb_Outputs_SplitAO2_Heat_0_Value.Text = Convert.ToString((Modevalue & 0xFF00) >> 8);

            Modevalue = ((CommunicationVariable)m100Variables[4]).GetInt64(ValueSelection.Value, out lRuntimeValueAttributes, ValueTransformation.M300Source);

            Cb_Outputs_SplitAO2_Cool_100_Value.Text = Convert.ToString((Modevalue & 0x00FF));
            Cb_Outputs_SplitAO2_Cool_0_Value.Text = Convert.ToString((Modevalue & 0xFF00) >> 8);

            // Min/max words put the minimum in the low byte and the maximum in the high byte. For
            // example, 0x6414 shows min 20 and max 100.
            Modevalue = ((CommunicationVariable)m100Variables[7]).GetInt64(ValueSelection.Value, out lRuntimeValueAttributes, ValueTransformation.M300Source);

            Cb_Outputs_AO1_Min_Value.Text = Convert.ToString((Modevalue & 0x00FF));
            Cb_Outputs_AO1_Max_Value.Text = Convert.ToString((Modevalue & 0xFF00) >> 8);

            Modevalue = ((CommunicationVariable)m100Variables[8]).GetInt64(ValueSelection.Value, out lRuntimeValueAttributes, ValueTransformation.M300Source);

            Cb_Outputs_AO2_Min_Value.Text = Convert.ToString((Modevalue & 0x00FF));
            Cb_Outputs_AO2_Max_Value.Text = Convert.ToString((Modevalue & 0xFF00) >> 8);

            Modevalue = ((CommunicationVariable)m100Variables[9]).GetInt64(ValueSelection.Value, out lRuntimeValueAttributes, ValueTransformation.M300Source);

            Cb_Outputs_AO3_Min_Value.Text = Convert.ToString((Modevalue & 0x00FF));
            Cb_Outputs_AO3_Max_Value.Text = Convert.ToString((Modevalue & 0xFF00) >> 8);
        }

        /// <summary>
        /// Fills the serial parity and stop-bit combo boxes from register 4, and copies the baud
        /// rate text across from CbBaudrate.
        /// </summary>
        void serialport()
        {
            CreateAndRegisterVariables100(4, 1);
            mDriver.UpdateItem(mStatusItem);
            // The baud rate shown is copied from the CbBaudrate control, not taken from the
            // register word read below.
            Cb_SerialPortSettings_Baudrate.Text = CbBaudrate.Text;
            RuntimeValueAttributes lRuntimeValueAttributes;
            Int64 Modevalue = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out lRuntimeValueAttributes, ValueTransformation.M300Source);
            // The parity checks run in order, so a later match overwrites an earlier one. If both
            // 0x1 and 0x10 are set (0x11), "Mark" is the text left at the end.
            if ((Modevalue & 0x1) > 0)
            {
                Cb_SerialPortSettings_Parity.Text = "Even";
            }

            if ((Modevalue & 0x10) > 0)
            {
                Cb_SerialPortSettings_Parity.Text = "Mark";
            }

            // "None" requires both parity bits to be clear.
            if ((Modevalue & 0x11) == 0)
            {
                Cb_SerialPortSettings_Parity.Text = "None";
            }

            // Bit 0x2 alone decides the stop bits, and the two tests are exact complements, so
            // exactly one of "Two" or "One" is always written.
            if ((Modevalue & 0x2) > 0)
            {
                Cb_SerialPortSettings_StopBits.Text = "Two";
            }

            if ((Modevalue & 0x2) == 0)
            {
                Cb_SerialPortSettings_StopBits.Text = "One";
            }
        }

        /// <summary>
        /// Reads register 45 to enable or disable each presence-mode radio button and its icons,
        /// then reads register 22 to set which radio buttons are checked.
        /// </summary>
        void setmodes()
        {
            // Register 45 is the same word that allowedmodes reads, so the buttons enabled here
            // match the check boxes ticked there.
            CreateAndRegisterVariables100(45, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes lRuntimeValueAttributes;
            Int64 Modevalue = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out lRuntimeValueAttributes, ValueTransformation.M300Source);
            // Each mode bit enables or disables a whole set of controls together. Bit 0x1 covers
            // Day, Comfort and five picture boxes; bit 0x2 covers Night, Precomfort and four
            // picture boxes.
            if ((Modevalue & 0x1) > 0)
            {
                Rb_PresenceMode_SET_Day.Enabled = true;
                pictureBox10.Enabled = true;
                pictureBox28.Enabled = true;
                pictureBox30.Enabled = true;
                Rb_PresenceMode_SET_Comfort.Enabled = true;
                pictureBox4.Enabled = true;
                pictureBox1.Enabled = true;
            }
            else
            {
                Rb_PresenceMode_SET_Day.Enabled = false;
                pictureBox10.Enabled = false;
                pictureBox28.Enabled = false;
                pictureBox30.Enabled = false;
                Rb_PresenceMode_SET_Comfort.Enabled = false;
                pictureBox4.Enabled = false;
                pictureBox1.Enabled = false;
            }

            if ((Modevalue & 0x2) > 0)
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

            // Bits 0x4, 0x8 and 0x10 work the same way for Depression/Economy, Auto and Party.
            // Bits above 0x10 do not affect any control.
            if ((Modevalue & 0x4) > 0)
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

            if ((Modevalue & 0x8) > 0)
            {
                Rb_PresenceMode_SET_Auto.Enabled = true;
                pictureBox8.Enabled = true;
            }
            else
            {
                Rb_PresenceMode_SET_Auto.Enabled = false;
                pictureBox8.Enabled = false;
            }

            if ((Modevalue & 0x10) > 0)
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
            // Re-registering replaces the register-45 value, so the enable pass above must finish
            // before this point.
            CreateAndRegisterVariables100(22, 1);
            mDriver.UpdateItem(mStatusItem);
            Modevalue = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out lRuntimeValueAttributes, ValueTransformation.M300Source);

            // Bits 0x1, 0x2 and 0x4 each set a pair of radio buttons to the same state, while 0x8
            // and 0x10 each set one. For example, 0x0003 checks Comfort, Day, Precomfort and
            // Night, and clears the rest.
            if ((Modevalue & 0x1) > 0)
            {
                Rb_PresenceMode_SET_Comfort.Checked = true;
                Rb_PresenceMode_SET_Day.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Comfort.Checked = false;
                Rb_PresenceMode_SET_Day.Checked = false;
            }

            if ((Modevalue & 0x2) > 0)
            {
                Rb_PresenceMode_SET_Precomfort.Checked = true;
                Rb_PresenceMode_SET_Night.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Precomfort.Checked = false;
                Rb_PresenceMode_SET_Night.Checked = false;
            }

            if ((Modevalue & 0x4) > 0)
            {
                Rb_PresenceMode_SET_Economy.Checked = true;
                Rb_PresenceMode_SET_Depression.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Economy.Checked = false;
                Rb_PresenceMode_SET_Depression.Checked = false;
            }

            if ((Modevalue & 0x8) > 0)
            {
                Rb_PresenceMode_SET_Auto.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Auto.Checked = false;
            }

            if ((Modevalue & 0x10) > 0)
            {
                Rb_PresenceMode_SET_Party.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Party.Checked = false;
            }
        }

        /// <summary>
        /// Copies the allowed presence modes from register 45 into check boxes, using the same
        /// bit-to-mode pairing that setmodes uses to enable its radio buttons.
        /// </summary>
        void allowedmodes()
        {
            CreateAndRegisterVariables100(45, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes lRuntimeValueAttributes;
            Int64 Modevalue = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out lRuntimeValueAttributes, ValueTransformation.M300Source);

            // Bit 0x1 ticks Comfort and Day, 0x2 ticks Night and Precomfort, 0x4 ticks Depression
            // and Economy, 0x8 ticks Auto and 0x10 ticks Party. For example, 0x0019 ticks Comfort,
            // Day, Auto and Party.
            if ((Modevalue & 0x1) > 0)
            {
                Chb_PresenceMode_Allowed_Comfort.Checked = true;
                Chb_PresenceMode_Allowed_Day.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Comfort.Checked = false;
                Chb_PresenceMode_Allowed_Day.Checked = false;
            }

            if ((Modevalue & 0x2) > 0)
            {
                Chb_PresenceMode_Allowed_Night.Checked = true;
                Chb_PresenceMode_Allowed_Precomfort.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Night.Checked = false;
                Chb_PresenceMode_Allowed_Precomfort.Checked = false;
            }

            if ((Modevalue & 0x4) > 0)
            {
                Chb_PresenceMode_Allowed_Depression.Checked = true;
                Chb_PresenceMode_Allowed_Economy.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Depression.Checked = false;
                Chb_PresenceMode_Allowed_Economy.Checked = false;
            }

            if ((Modevalue & 0x8) > 0)
            {
                Chb_PresenceMode_Allowed_Auto.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Auto.Checked = false;
            }

            if ((Modevalue & 0x10) > 0)
            {
                Chb_PresenceMode_Allowed_Party.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Party.Checked = false;
            }
        }

        /// <summary>
        /// Reads register 44, where eleven single bits (0x1 to 0x400) each set one "edit mode"
        /// check box.
        /// </summary>
        void allowedoperationsmodes()
        {
            CreateAndRegisterVariables100(44, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes lRuntimeValueAttributes;
            Int64 Modevalue = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out lRuntimeValueAttributes, ValueTransformation.M300Source);

            // The bits run from 0x1 (temperature correction) up to 0x400 (time program), in the
            // order tested below. For example, 0x0182 ticks DayTemp, Time and PresenceMode.
            if ((Modevalue & 0x1) > 0)
            {
                Chb_EditModes_TempCorrection.Checked = true;
            }
            else
            {
                Chb_EditModes_TempCorrection.Checked = false;
            }

            if ((Modevalue & 0x2) > 0)
            {
                Chb_EditModes_DayTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_DayTemp.Checked = false;
            }

            if ((Modevalue & 0x4) > 0)
            {
                Chb_EditModes_NightTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_NightTemp.Checked = false;
            }

            if ((Modevalue & 0x8) > 0)
            {
                Chb_EditModes_DepressTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_DepressTemp.Checked = false;
            }

            if ((Modevalue & 0x10) > 0)
            {
                Chb_EditModes_CoolingDayTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_CoolingDayTemp.Checked = false;
            }

            if ((Modevalue & 0x20) > 0)
            {
                Chb_EditModes_CoolingNightTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_CoolingNightTemp.Checked = false;
            }

            if ((Modevalue & 0x40) > 0)
            {
                Chb_EditModes_CoolingDepressTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_CoolingDepressTemp.Checked = false;
            }

            if ((Modevalue & 0x80) > 0)
            {
                Chb_EditModes_Time.Checked = true;
            }
            else
            {
                Chb_EditModes_Time.Checked = false;
            }

            if ((Modevalue & 0x100) > 0)
            {
                Chb_EditModes_PresenceMode.Checked = true;
            }
            else
            {
                Chb_EditModes_PresenceMode.Checked = false;
            }

            if ((Modevalue & 0x200) > 0)
            {
                Chb_EditModes_FanMode.Checked = true;
            }
            else
            {
                Chb_EditModes_FanMode.Checked = false;
            }

            if ((Modevalue & 0x400) > 0)
            {
                Chb_EditModes_TimeProgram.Checked = true;
            }
            else
            {
                Chb_EditModes_TimeProgram.Checked = false;
            }
        }

        /// <summary>
        /// Reads bit 0x1 of register 25 to decide which pair of group boxes is enabled, with
        /// allowwrite switched off while the controls change.
        /// </summary>
        void presencemode()
        {
            // The old value is saved and restored at the end, rather than set to true, so a caller
            // that already had writing off still has it off afterwards.
            bool previousAllowWrite = allowwrite;
            allowwrite = false;

            CreateAndRegisterVariables100(25, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes lRuntimeValueAttributes;
            Int64 Modevalue = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out lRuntimeValueAttributes, ValueTransformation.M300Source);
            // Exactly one group box of each pair ends up enabled. If the bit is set, 10 and 13 are
            // enabled and 9 and 12 are disabled; if it is clear, the reverse applies.
            if ((Modevalue & 0x1) > 0)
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
        /// Fills the digital-input settings from register 25, the latch state from register 37, and
        /// the latch enable from register 30, in that order.
        /// </summary>
        void inputss()
        {
            // Register 25 is the same word presencemode reads. Here only bits 0x100 to 0x800 are
            // used, for the DI1 and DI2 options.
            CreateAndRegisterVariables100(25, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes lRuntimeValueAttributes;
            Int64 Modevalue = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out lRuntimeValueAttributes, ValueTransformation.M300Source);
            if ((Modevalue & 0x100) > 0)
            {
                Cb_Inputs_DI1_regulation.Text = "Regulation enable";
            }
            else
            {
                Cb_Inputs_DI1_regulation.Text = "Regulation disable";
            }
            if ((Modevalue & 0x200) > 0)
            {
                Cb_Inputs_DI2_regulation.Text = "Regulation enable";
            }
            else
            {
                Cb_Inputs_DI2_regulation.Text = "Regulation disable";
            }
            // A set bit means "Normally open" and a clear bit means "Normally close": 0x400
            // applies to DI1 and 0x800 to DI2.
            if ((Modevalue & 0x400) > 0)
            {
                Cb_Inputs_DI1_NormalState.Text = "Normally open";
            }
            else
            {
                Cb_Inputs_DI1_NormalState.Text = "Normally close";
            }
            if ((Modevalue & 0x800) > 0)
            {
                Cb_Inputs_DI2_NormalState.Text = "Normally open";
            }
            else
            {
                Cb_Inputs_DI2_NormalState.Text = "Normally close";
            }

            // Uses the single-variable registration, so the value is read from mStatus instead of
            // m100Variables.
            CreateAndRegisterVariables(37);
            mDriver.UpdateItem(mStatusItem);
            Modevalue = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Value, out lRuntimeValueAttributes, ValueTransformation.M300Source);

            // Bit 0x1 gives the DI1 latch state and bit 0x2 gives the DI2 latch state, shown as
            // "Log(0)" or "Log(1)". These texts may be replaced by the register-30 step below.
            if ((Modevalue & 0x1) == 0)
            {
                Cb_Digital_LatchStateDI1Enabled.Text = "Log(0)";
            }

            if ((Modevalue & 0x1) > 0)
            {
                Cb_Digital_LatchStateDI1Enabled.Text = "Log(1)";
            }

            if ((Modevalue & 0x2) == 0)
            {
                Cb_Digital_LatchStateDI2Enabled.Text = "Log(0)";
            }

            if ((Modevalue & 0x2) > 0)
            {
                Cb_Digital_LatchStateDI2Enabled.Text = "Log(1)";
            }

            // Register 30 must be read after 37 so that "Disabled" overwrites the latch-state
            // text. For example, with 37 = 0x1 and 30 = 0x2, DI1 shows "Disabled" and its clear
            // button is off, while DI2 keeps "Log(0)" and its clear button is on.
            CreateAndRegisterVariables(30);
            mDriver.UpdateItem(mStatusItem);
            Modevalue = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Value, out lRuntimeValueAttributes, ValueTransformation.M300Source);

            // A clear enable bit overwrites the text and disables the clear button. A set bit
            // leaves the latch text from register 37 in place and enables the button.
            if ((Modevalue & 0x1) == 0)
            {
                Cb_Digital_LatchStateDI1Enabled.Text = "Disabled";
                Bt_Digital_LatchDI1Clear.Enabled = false;
            }
            else
            {
                Bt_Digital_LatchDI1Clear.Enabled = true;
            }

            if ((Modevalue & 0x2) == 0)
            {
                Cb_Digital_LatchStateDI2Enabled.Text = "Disabled";
                Bt_Digital_LatchDI2Clear.Enabled = false;
            }
            else
            {
                Bt_Digital_LatchDI2Clear.Enabled = true;
            }
        }
    }
}
