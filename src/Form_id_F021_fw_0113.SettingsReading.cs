/*
 * Reads device values through the Modbus driver and copies them into the form's controls, with
 * each method filling one group of check boxes, radio buttons, combo boxes or group boxes. Every
 * method keeps the same order: it calls CreateAndRegisterVariables100 (or
 * CreateAndRegisterVariables) with a start value and a count, then
 * mDriver.UpdateItem(mStatusItem), then reads 64-bit values from m100Variables (or mStatus). The
 * values read are decoded either as single flag bits or as two bytes packed into one 16-bit value.
 * The methods share the form fields mDriver, mStatusItem, m100Variables, mStatus and allowwrite.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;

using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
namespace Caldelio
{
    public partial class Form_id_F021_fw_0113 : Form
    {
        #region WinFormsDesigner

        /// <summary>
        /// Fills the outputs controls from three reads: flag bits become check states, and each
        /// packed value is split into its low and high byte for two combo boxes.
        /// </summary>
        private void outputs()
        {

            CreateAndRegisterVariables100(9, 2);
            // The GetInt64 reads below come after this refresh, the same create, update, read
            // order that every method here keeps.
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes Attribute;

            // Bits 0 through 5 of the first value drive six manual check boxes; a set bit checks
            // the box and a clear bit unchecks it, so every box is written on each call.
            long registerValue = m100Variables[0].GetInt64(ValueSelection.Value, out Attribute);
            if ((registerValue & 0x01) > 0)
            {
                Chb_Outputs_ManualOverFan.Checked = true;
            }
            else
            {
                Chb_Outputs_ManualOverFan.Checked = false;

            }
            if ((registerValue & 0x02) > 0)
            {
                Chb_Outputs_Manual_DO1.Checked = true;
            }
            else
            {
                Chb_Outputs_Manual_DO1.Checked = false;

            }
            if ((registerValue & 0x04) > 0)
            {
                Chb_Outputs_Manual_DO2.Checked = true;
            }
            else
            {
                Chb_Outputs_Manual_DO2.Checked = false;

            }
            if ((registerValue & 0x08) > 0)
            {
                Chb_Outputs_ManualHeatDigitalOutput.Checked = true;
            }
            else
            {
                Chb_Outputs_ManualHeatDigitalOutput.Checked = false;

            }
            if ((registerValue & 0x10) > 0)
            {
                Chb_Outputs_ManualCoolDigitalOutput.Checked = true;
            }
            else
            {
                Chb_Outputs_ManualCoolDigitalOutput.Checked = false;

            }
            if ((registerValue & 0x20) > 0)
            {
                ChbOutputsManualSWCO.Checked = true;
            }
            else
            {
                ChbOutputsManualSWCO.Checked = false;
            }
            // The high byte holds the fan value: for 0x3214, (0x3214 & 0xFF00) >> 8 is 0x32, shown
            // as "50".
            Cb_Outputs_ManualOverFan_Value.Text = Convert.ToString((registerValue & 0xFF00) >> 8);

            registerValue = m100Variables[1].GetInt64(ValueSelection.Value, out Attribute);
            // The low byte goes to the heat box and the high byte to the cool box; for 0x1E0A the
            // heat box shows "10" and the cool box "30".
            Cb_Outputs_ManualOverHeat_Value.Text = Convert.ToString(registerValue & 0x00FF);
            Cb_Outputs_ManualOverCool_Value.Text = Convert.ToString((registerValue & 0xFF00) >> 8);


            // This is a new read of one value, and index 0 is read anew below and taken as the
            // value of this read.
            CreateAndRegisterVariables100(29, 1);
            mDriver.UpdateItem(mStatusItem);
            registerValue = m100Variables[0].GetInt64(ValueSelection.Value, out Attribute);
            Cb_Outputs_ManualDigitalHeat_Value.Text = Convert.ToString(registerValue & 0x00FF);
            Cb_Outputs_ManualDigitalCool_Value.Text = Convert.ToString((registerValue & 0xFF00) >> 8);


            // This is a ten-value read; below, only indices 0 to 4 and 7 to 9 are read, and
            // indices 5 and 6 are not.
            CreateAndRegisterVariables100(147, 10);
            mDriver.UpdateItem(mStatusItem);

            // Only bits 0 and 1 are tested here, one for each split analog output check box.
            registerValue = m100Variables[0].GetInt64(ValueSelection.Value, out Attribute);
            if ((registerValue & 0x01) > 0)
            {
                ChbOutputsSplitAO1.Checked = true;
            }
            else
            {
                ChbOutputsSplitAO1.Checked = false;

            }
            if ((registerValue & 0x02) > 0)
            {
                ChbOutputsSplitAO2.Checked = true;
            }
            else
            {
                ChbOutputsSplitAO2.Checked = false;

            }

            registerValue = m100Variables[1].GetInt64(ValueSelection.Value, out Attribute);
            // Each split value packs the value for the _100 box in the low byte and the value for
            // the _0 box in the high byte, the same byte split used above.
            Cb_Outputs_SplitAO1_Heat_100_Value.Text = Convert.ToString(registerValue & 0x00FF);
            Cb_Outputs_SplitAO1_Heat_0_Value.Text = Convert.ToString((registerValue & 0xFF00) >> 8);
            registerValue = m100Variables[2].GetInt64(ValueSelection.Value, out Attribute);
            Cb_Outputs_SplitAO1_Cool_100_Value.Text = Convert.ToString(registerValue & 0x00FF);
            Cb_Outputs_SplitAO1_Cool_0_Value.Text = Convert.ToString((registerValue & 0xFF00) >> 8);

            registerValue = m100Variables[3].GetInt64(ValueSelection.Value, out Attribute);
            Cb_Outputs_SplitAO2_Heat_100_Value.Text = Convert.ToString(registerValue & 0x00FF);
            Cb_Outputs_SplitAO2_Heat_0_Value.Text = Convert.ToString((registerValue & 0xFF00) >> 8);
            registerValue = m100Variables[4].GetInt64(ValueSelection.Value, out Attribute);
            Cb_Outputs_SplitAO2_Cool_100_Value.Text = Convert.ToString(registerValue & 0x00FF);
            Cb_Outputs_SplitAO2_Cool_0_Value.Text = Convert.ToString((registerValue & 0xFF00) >> 8);


            // Indices 7 to 9 each pack a minimum in the low byte and a maximum in the high byte,
            // one value for each of AO1, AO2 and AO3.
            registerValue = m100Variables[7].GetInt64(ValueSelection.Value, out Attribute);
            Cb_Outputs_AO1_Min_Value.Text = Convert.ToString(registerValue & 0x00FF);
            Cb_Outputs_AO1_Max_Value.Text = Convert.ToString((registerValue & 0xFF00) >> 8);

            registerValue = m100Variables[8].GetInt64(ValueSelection.Value, out Attribute);
            Cb_Outputs_AO2_Min_Value.Text = Convert.ToString(registerValue & 0x00FF);
            Cb_Outputs_AO2_Max_Value.Text = Convert.ToString((registerValue & 0xFF00) >> 8);

            registerValue = m100Variables[9].GetInt64(ValueSelection.Value, out Attribute);
            Cb_Outputs_AO3_Min_Value.Text = Convert.ToString(registerValue & 0x00FF);
            Cb_Outputs_AO3_Max_Value.Text = Convert.ToString((registerValue & 0xFF00) >> 8);
            return;
        }
        /// <summary>
        /// Fills the serial port settings: the baud rate text is copied from CbBaudrate and is not
        /// read from the device, while parity and stop bits are decoded from one read value.
        /// </summary>
        private void serialport()
        {

            CreateAndRegisterVariables100(4, 1);
            mDriver.UpdateItem(mStatusItem);
            // This copies the text of another control; no register value feeds the baud rate shown
            // here.
            Cb_SerialPortSettings_Baudrate.Text = CbBaudrate.Text;
            RuntimeValueAttributes Attribute;

            long registerValue = m100Variables[0].GetInt64(ValueSelection.Value, out Attribute);
            // Bit 0 selects Even and bit 4 selects Mark; if both bits are set, the Mark test runs
            // later and its text wins.
            if ((registerValue & 0x01) > 0)
            {
                Cb_SerialPortSettings_Parity.Text = "Even";
            }


            if ((registerValue & 0x10) > 0)
            {
                Cb_SerialPortSettings_Parity.Text = "Mark";
            }
            // None is shown when neither parity bit is set.
            if ((registerValue & 0x11) == 0)
            {
                Cb_SerialPortSettings_Parity.Text = "None";
            }

            // Bit 1 picks the stop bits, and the two tests cover both of its states, so the stop
            // bits text is always set.
            if ((registerValue & 0x02) > 0)
            {
                Cb_SerialPortSettings_StopBits.Text = "Two";
            }
            if ((registerValue & 0x02) == 0)
            {
                Cb_SerialPortSettings_StopBits.Text = "One";
            }
            return;
        }
        /// <summary>
        /// Runs two reads with the same bit layout: the first value decides which presence mode
        /// controls are enabled and the second which radio buttons are checked. Bit 0 covers Day
        /// and Comfort, bit 1 Night and Precomfort, bit 2 Depression and Economy, bit 3 Auto, and
        /// bit 4 Party.
        /// </summary>
        private void setmodes()
        {

            CreateAndRegisterVariables100(45, 1);

            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes Attribute;

            long registerValue = m100Variables[0].GetInt64(ValueSelection.Value, out Attribute);
            // Each bit enables or disables its radio buttons together with their picture boxes, so
            // a clear bit greys out the whole set.
            if ((registerValue & 0x0001) > 0)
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

            if ((registerValue & 0x0002) > 0)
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

            if ((registerValue & 0x0004) > 0)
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

            if ((registerValue & 0x0008) > 0)
            {
                Rb_PresenceMode_SET_Auto.Enabled = true;
                pictureBox8.Enabled = true;
            }
            else
            {
                Rb_PresenceMode_SET_Auto.Enabled = false;
                pictureBox8.Enabled = false;
            }

            if ((registerValue & 0x0010) > 0)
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

            // Index 0 now holds the value from this second read, whose bits check the same
            // controls that the first read enabled.
            CreateAndRegisterVariables100(22, 1);

            mDriver.UpdateItem(mStatusItem);

            registerValue = m100Variables[0].GetInt64(ValueSelection.Value, out Attribute);
            // In WinForms, checking a RadioButton with AutoCheck on unchecks the other radio
            // buttons in its container, so if several bits are set, the later block wins for
            // buttons that share a container.
            if ((registerValue & 0x0001) > 0)
            {

                Rb_PresenceMode_SET_Comfort.Checked = true;
                Rb_PresenceMode_SET_Day.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Comfort.Checked = false;
                Rb_PresenceMode_SET_Day.Checked = false;
            }

            if ((registerValue & 0x0002) > 0)
            {
                Rb_PresenceMode_SET_Precomfort.Checked = true;
                Rb_PresenceMode_SET_Night.Checked = true;

            }
            else
            {
                Rb_PresenceMode_SET_Precomfort.Checked = false;
                Rb_PresenceMode_SET_Night.Checked = false;
            }

            if ((registerValue & 0x0004) > 0)
            {
                Rb_PresenceMode_SET_Economy.Checked = true;
                Rb_PresenceMode_SET_Depression.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Economy.Checked = false;
                Rb_PresenceMode_SET_Depression.Checked = false;
            }

            if ((registerValue & 0x0008) > 0)
            {

                Rb_PresenceMode_SET_Auto.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Auto.Checked = false;
            }

            if ((registerValue & 0x0010) > 0)
            {
                Rb_PresenceMode_SET_Party.Checked = true;

            }
            else
            {
                Rb_PresenceMode_SET_Party.Checked = false;
            }

        }
        /// <summary>
        /// Reads the same value as the first read of setmodes, but shows it as check states instead
        /// of enabled states, using the same bit-to-mode pairing.
        /// </summary>
        private void allowedmodes()
        {

            CreateAndRegisterVariables100(45, 1);

            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes Attribute;

            long registerValue = m100Variables[0].GetInt64(ValueSelection.Value, out Attribute);
            if ((registerValue & 0x0001) > 0)
            {
                Chb_PresenceMode_Allowed_Comfort.Checked = true;
                Chb_PresenceMode_Allowed_Day.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Comfort.Checked = false;
                Chb_PresenceMode_Allowed_Day.Checked = false;
            }

            if ((registerValue & 0x0002) > 0)
            {
                Chb_PresenceMode_Allowed_Night.Checked = true;
                Chb_PresenceMode_Allowed_Precomfort.Checked = true;

            }
            else
            {
                Chb_PresenceMode_Allowed_Night.Checked = false;
                Chb_PresenceMode_Allowed_Precomfort.Checked = false;
            }

            if ((registerValue & 0x0004) > 0)
            {
                Chb_PresenceMode_Allowed_Depression.Checked = true;
                Chb_PresenceMode_Allowed_Economy.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Depression.Checked = false;
                Chb_PresenceMode_Allowed_Economy.Checked = false;
            }

            if ((registerValue & 0x0008) > 0)
            {
                Chb_PresenceMode_Allowed_Auto.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Auto.Checked = false;
            }

            if ((registerValue & 0x0010) > 0)
            {
                Chb_PresenceMode_Allowed_Party.Checked = true;

            }
            else
            {
                Chb_PresenceMode_Allowed_Party.Checked = false;
            }
        }

        /// <summary>
        /// Decodes eleven flag bits, 0 through 10, each into one edit-mode check box; bits above 10
        /// are not tested.
        /// </summary>
        private void allowedoperationsmodes()
        {

            CreateAndRegisterVariables100(44, 1);

            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes Attribute;
            long registerValue = m100Variables[0].GetInt64(ValueSelection.Value, out Attribute);
            if ((registerValue & 0x0001) > 0)
            {
                Chb_EditModes_TempCorrection.Checked = true;
            }
            else
            {
                Chb_EditModes_TempCorrection.Checked = false;
            }

            if ((registerValue & 0x0002) > 0)
            {
                Chb_EditModes_DayTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_DayTemp.Checked = false;
            }

            if ((registerValue & 0x0004) > 0)
            {
                Chb_EditModes_NightTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_NightTemp.Checked = false;
            }

            if ((registerValue & 0x0008) > 0)
            {
                Chb_EditModes_DepressTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_DepressTemp.Checked = false;
            }

            if ((registerValue & 0x0010) > 0)
            {
                Chb_EditModes_CoolingDayTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_CoolingDayTemp.Checked = false;
            }

            if ((registerValue & 0x0020) > 0)
            {
                Chb_EditModes_CoolingNightTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_CoolingNightTemp.Checked = false;
            }

            if ((registerValue & 0x0040) > 0)
            {
                Chb_EditModes_CoolingDepressTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_CoolingDepressTemp.Checked = false;
            }

            if ((registerValue & 0x0080) > 0)
            {
                Chb_EditModes_Time.Checked = true;
            }
            else
            {
                Chb_EditModes_Time.Checked = false;
            }

            if ((registerValue & 0x0100) > 0)
            {
                Chb_EditModes_PresenceMode.Checked = true;
            }
            else
            {
                Chb_EditModes_PresenceMode.Checked = false;
            }

            if ((registerValue & 0x0200) > 0)
            {
                Chb_EditModes_FanMode.Checked = true;
            }
            else
            {
                Chb_EditModes_FanMode.Checked = false;
            }

            if ((registerValue & 0x0400) > 0)
            {
                Chb_EditModes_TimeProgram.Checked = true;
            }
            else
            {
                Chb_EditModes_TimeProgram.Checked = false;
            }
        }
        /// <summary>
        /// Bit 0 of one value picks which of two pairs of group boxes is enabled. A set bit enables
        /// groupBox10 and groupBox13 and disables groupBox9 and groupBox12, and a clear bit does
        /// the reverse, so exactly one box of each pair ends up enabled.
        /// </summary>
        private void presencemode()
        {
            // allowwrite is false while the group boxes change state and is restored at
            // the end of the method.
            bool previousAllowWrite = allowwrite;
            allowwrite = false;

            CreateAndRegisterVariables100(25, 1);

            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes Attribute;

            long registerValue = m100Variables[0].GetInt64(ValueSelection.Value, out Attribute);
            if ((registerValue & 0x0001) > 0)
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

            // The saved value is restored here instead of setting true, so a caller that already
            // had allowwrite false keeps it false.
            allowwrite = previousAllowWrite;

        }


        /// <summary>
        /// Reads the same value as presencemode but tests bits 8 to 11 for the DI1 and DI2
        /// regulation and normal-state texts. It then makes two further reads through
        /// CreateAndRegisterVariables and mStatus for the latch states.
        /// </summary>
        private void inputss()
        {
            CreateAndRegisterVariables100(25, 1);

            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes Attribute;

            long registerValue = m100Variables[0].GetInt64(ValueSelection.Value, out Attribute);
            // Bit 8 sets the DI1 text and bit 9 sets the DI2 text; a clear bit shows "Regulation
            // disable".
            if ((registerValue & 0x0100) > 0)
            {
                Cb_Inputs_DI1_regulation.Text = "Regulation enable";
            }
            else
            {
                Cb_Inputs_DI1_regulation.Text = "Regulation disable";
            }

            if ((registerValue & 0x0200) > 0)
            {
                Cb_Inputs_DI2_regulation.Text = "Regulation enable";
            }
            else
            {
                Cb_Inputs_DI2_regulation.Text = "Regulation disable";
            }
            if ((registerValue & 0x0400) > 0)
            {
                // A set bit shows "Normally open" and a clear bit shows "Normally close", using
                // bit 10 for DI1 and bit 11 for DI2.
                Cb_Inputs_DI1_NormalState.Text = "Normally open";
            }
            else
            {
                Cb_Inputs_DI1_NormalState.Text = "Normally close";
            }

            if ((registerValue & 0x0800) > 0)
            {
                Cb_Inputs_DI2_NormalState.Text = "Normally open";
            }
            else
            {
                Cb_Inputs_DI2_NormalState.Text = "Normally close";
            }


            // This read uses CreateAndRegisterVariables and mStatus instead of the 100 variant and
            // m100Variables; bits 0 and 1 give the latch state of DI1 and DI2.
            CreateAndRegisterVariables(37);
            mDriver.UpdateItem(mStatusItem);
            registerValue = mStatus.GetInt64(ValueSelection.Value, out Attribute);
            if ((registerValue & 0x0001) == 0)
            {
                Cb_Digital_LatchStateDI1Enabled.Text = "Log(0)";
            }
            if ((registerValue & 0x0001) > 0)
            {
                Cb_Digital_LatchStateDI1Enabled.Text = "Log(1)";
            }
            if ((registerValue & 0x0002) == 0)
            {
                Cb_Digital_LatchStateDI2Enabled.Text = "Log(0)";
            }
            if ((registerValue & 0x0002) > 0)
            {
                Cb_Digital_LatchStateDI2Enabled.Text = "Log(1)";
            }


            // This read must run after the latch-state read: a clear bit here overwrites the
            // Log(0) or Log(1) text with "Disabled" and disables the matching clear button, so
            // swapping the two reads would lose the "Disabled" text.
            CreateAndRegisterVariables(30);
            mDriver.UpdateItem(mStatusItem);
            registerValue = mStatus.GetInt64(ValueSelection.Value, out Attribute);
            if ((registerValue & 0x0001) == 0)
            {
                Cb_Digital_LatchStateDI1Enabled.Text = "Disabled";
                Bt_Digital_LatchDI1Clear.Enabled = false;
            }
            else
            {
                // When the bit is set, the latch text from the previous read stays in place and
                // only the clear button is enabled.
                Bt_Digital_LatchDI1Clear.Enabled = true;

            }
            if ((registerValue & 0x0002) == 0)
            {
                Cb_Digital_LatchStateDI2Enabled.Text = "Disabled";
                Bt_Digital_LatchDI2Clear.Enabled = false;
            }
            else
            {
                Bt_Digital_LatchDI2Clear.Enabled = true;
            }
        }

        #endregion
    }
}
