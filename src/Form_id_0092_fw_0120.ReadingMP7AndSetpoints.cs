/*
 * Reads the register blocks for the devices labelled MP7 and MP8 from the driver into the form's
 * controls, and writes operator edits of setpoints and setpoint limits back through
 * SetValueFromControl. Each read method first registers a one-value status block and then a
 * 19-value device block with CreateAndRegisterVariables100. It refreshes mStatusItem through
 * mDriver.UpdateItem and decodes m100Variables by index: some values are divided by 100 for
 * two-decimal text, low bytes become combo-box indexes, and single bits become checkbox state or
 * label visibility. The read methods share the fields allowwrite, longvalue and attributes with
 * the rest of the form, and keep allowwrite false until every control is filled. The event
 * handlers tie each control to a fixed register: setpoints sit at 1001, 1021 and so on in steps of
 * 20, with the lower and upper limits 13 and 14 above each setpoint, and Enter handlers store the
 * control's text in the shared lastvalue field.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.Graphs.Implementation.Base;
using ESG.Graphs.Implementation;
using System.Diagnostics.Eventing.Reader;
using System.Collections.Concurrent;



namespace Caldelio
{
    public partial class Form_id_0092_fw_0120 : Form
    {



        //*****************************************************************************
        private void readMP7()
        {


            // Register of the MP7 setpoint, the first value of its block.
            // TbMP7Setpoint_SelectedIndexChanged writes this same 1121, and the limit handlers
            // write 1121+13=1134 and 1121+14=1135, which line up with indexes 13 and 14 read
            // below.
            int BaseRegister = 1121;



            // allowwrite stays false through every control update in this method and turns true
            // only at its end. Those updates can raise change events on the same controls whose
            // handlers in this class call SetValueFromControl.
            allowwrite = false;

            // The first registration is a single value at offset 19. Its value is read from
            // m100Variables[0] after the refresh, so the active-device bit comes from this block
            // and not from the device block registered next.
            CreateAndRegisterVariables100(19, 1);
            // The refresh sits between the registration and the GetInt64 reads, so the reads come
            // after values are fetched for the block just registered. readMP8 keeps the same
            // register-then-refresh-then-read order.
            mDriver.UpdateItem(mStatusItem);


            // Every GetInt64 call in this file passes element 0 and the same transformation
            // argument. Each result goes into the shared longvalue field, which the next read
            // overwrites.
            longvalue = m100Variables[0].GetInt64(0, out attributes, (ValueTransformation)2);
            // Bit 6 (0x0040) of the status value drives the MP7 checkbox, and readMP8 tests bit 7
            // (0x0080) of the same register. A status of 0x00C0 checks both boxes, and 0x0040
            // checks only MP7.
            if ((longvalue & (long)0x0040) == 0)
            {
                ChBMP7ActivedeviceMP7.Checked = false;
            }
            else
            {
                ChBMP7ActivedeviceMP7.Checked = true;
            }

            // 1121 - 1 = 1120 is passed as the offset. Counting index 0 as register 1121, index 13
            // then matches register 1134 and index 14 matches register 1135, the registers the MP7
            // limit handlers write.
            int offset = BaseRegister - 1;
            // The reads below index this 19-value block. Indexes 0 to 7 and 11 to 16 are shown in
            // controls.
            CreateAndRegisterVariables100(offset, 19);
            mDriver.UpdateItem(mStatusItem);


            // Index 0 is the setpoint register 1121, stored in hundredths.
            longvalue = m100Variables[0].GetInt64(0, out attributes, (ValueTransformation)2);
            // A raw 4250 becomes 42.5 and shows as "42.50". The handler for register 1121 passes
            // 0, 100 and 0.01, which fits this hundredths scale. {0:F2} formats with the current
            // culture, so the decimal separator may be a comma.
            TbMP7Setpoint.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100.0);

            longvalue = m100Variables[1].GetInt64(0, out attributes, (ValueTransformation)2);
            // Only the low byte becomes the selected index, so a raw 0x0103 selects item 3. The
            // mask keeps the index between 0 and 255, so Convert.ToInt16 cannot overflow.
            // SelectedIndex throws ArgumentOutOfRangeException if the index is not below the combo
            // box's item count.
            CbMP7OverrideControl.SelectedIndex = Convert.ToInt16(longvalue & (long)0xFF);
            // The service command at index 2 follows the same low-byte rule as the override
            // control at index 1.
            longvalue = m100Variables[2].GetInt64(0, out attributes, (ValueTransformation)2);
            CbMP7ServiceCommand.SelectedIndex = Convert.ToInt16(longvalue & (long)0xFF);


            longvalue = m100Variables[3].GetInt64(0, out attributes, (ValueTransformation)2);
            // Position and relative flow use the hundredths scale with a percent sign appended, so
            // a raw 7500 shows as "75.00%".
            TbMP7ActualPosition.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100.0) + "%";

            longvalue = m100Variables[4].GetInt64(0, out attributes, (ValueTransformation)2);
            TbMP7RelativeFlow.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100.0) + "%";

            longvalue = m100Variables[5].GetInt64(0, out attributes, (ValueTransformation)2);
            // The error word is shown as binary, left-padded to 16 digits: 0x2040 becomes
            // "0010000001000000". PadLeft only adds zeros, so a value with bits above 15 keeps its
            // longer string, and a negative value gives 64 digits.
            LbMP7ErrorValue.Text = Convert.ToString(longvalue, 2).PadLeft(16, '0');




            // Each of the seven labels below is shown when its bit in the error word is set and
            // hidden when it is clear. Only bits 13, 12, 11, 9, 8, 7 and 6 have labels, so bit 10
            // and the remaining bits appear only in the binary text. For 0x2040, the bit 13 and
            // bit 6 labels show and the other five hide.
            if ((longvalue & (long)0x2000) == 0)
            {
                LbMP7ErrorBit13.Hide();
            }
            else
            {
                LbMP7ErrorBit13.Show();
            }

            if ((longvalue & (long)0x1000) == 0)
            {
                LbMP7ErrorBit12.Hide();
            }
            else
            {
                LbMP7ErrorBit12.Show();
            }

            if ((longvalue & (long)0x0800) == 0)
            {
                LbMP7ErrorBit11.Hide();
            }
            else
            {
                LbMP7ErrorBit11.Show();
            }

            // The tests step from 0x0800 to 0x0200, so bit 10 (0x0400) gets no label.
            if ((longvalue & (long)0x0200) == 0)
            {
                LbMP7ErrorBit9.Hide();
            }
            else
            {
                LbMP7ErrorBit9.Show();
            }

            if ((longvalue & (long)0x0100) == 0)
            {
                LbMP7ErrorBit8.Hide();
            }
            else
            {
                LbMP7ErrorBit8.Show();
            }

            if ((longvalue & (long)0x0080) == 0)
            {
                LbMP7ErrorBit7.Hide();
            }
            else
            {
                LbMP7ErrorBit7.Show();
            }

            if ((longvalue & (long)0x0040) == 0)
            {
                LbMP7ErrorBit6.Hide();
            }
            else
            {
                LbMP7ErrorBit6.Show();
            }



            // This read overwrites longvalue, so all the error-bit tests on index 5 must stay
            // above it.
            longvalue = m100Variables[6].GetInt64(0, out attributes, (ValueTransformation)2);
            // The sensor type uses the same low-byte index rule.
            CbMP7SensorType.SelectedIndex = Convert.ToInt16(longvalue & (long)0xFF);

            longvalue = m100Variables[7].GetInt64(0, out attributes, (ValueTransformation)2);
            // Index 7 is shown as a raw integer with no scaling, so 1234 shows as "1234".
            TbMP7OActualValue.Text = longvalue.ToString();


            longvalue = m100Variables[11].GetInt64(0, out attributes, (ValueTransformation)2);
            // Index 11, the actuator type, uses the low-byte index rule as well.
            CbMP7ActuatorType.SelectedIndex = Convert.ToInt16(longvalue & (long)0xFF);

            longvalue = m100Variables[12].GetInt64(0, out attributes, (ValueTransformation)2);
            // Dividing by 1.0 leaves the value as it is, and F0 prints no decimals, so a raw 30
            // shows as "30 s".
            TbTimeMonitoringMP7.Text = string.Format("{0:F0}", Convert.ToDouble(longvalue) / 1.0) + " s";

            longvalue = m100Variables[13].GetInt64(0, out attributes, (ValueTransformation)2);
            // Index 13 is register 1134, the register CbMP7SetpointMinVmin writes. It goes into
            // Text rather than SelectedIndex, formatted in hundredths.
            CbMP7SetpointMinVmin.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100.0);

            longvalue = m100Variables[14].GetInt64(0, out attributes, (ValueTransformation)2);
            // Index 14 is register 1135, the upper limit, formatted like the lower limit.
            CbMP7SetpointMaxVmax.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100.0);


            longvalue = m100Variables[15].GetInt64(0, out attributes, (ValueTransformation)2);
            // Absolute flow (index 15) and nominal flow (index 16) use the hundredths scale with
            // no unit suffix, so a raw 12000 shows as "120.00".
            TbAbsoluteflowMP7.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100.0);

            longvalue = m100Variables[16].GetInt64(0, out attributes, (ValueTransformation)2);
            TbNominalflowMP7.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100.0);



            // Set only after every control has its value, which closes the period in which change
            // events see allowwrite as false.
            allowwrite = true;
        }
        //*****************************************************************************
        //*****************************************************************************
        private void readMP8()
        {


            // Register 1141 is 20 above MP7's 1121. The MP8 setpoint and lower-limit handlers
            // write 1141 and 1154, the same offsets 0 and 13 used for MP7.
            int BaseRegister = 1141;



            // Cleared here and set again only after the last MP8 control is filled, the same
            // window as in readMP7.
            allowwrite = false;

            // The status block at 19 is registered and refreshed again here rather than taken from
            // readMP7, so this method's result does not depend on whether readMP7 ran first.
            CreateAndRegisterVariables100(19, 1);
            mDriver.UpdateItem(mStatusItem);


            longvalue = m100Variables[0].GetInt64(0, out attributes, (ValueTransformation)2);
            // MP8's active flag is bit 7 (0x0080), one above MP7's bit in the same status value. A
            // status of 0x0080 checks MP8 only.
            if ((longvalue & (long)0x0080) == 0)
            {
                ChBMP8ActivedeviceMP8.Checked = false;
            }
            else
            {
                ChBMP8ActivedeviceMP8.Checked = true;
            }

            // 1141 - 1 = 1140. Counting index 0 as register 1141, index 13 is register 1154, the
            // one CbMP8SetpointMinVmin_Leave writes.
            int offset = BaseRegister - 1;
            CreateAndRegisterVariables100(offset, 19);
            mDriver.UpdateItem(mStatusItem);

            longvalue = m100Variables[0].GetInt64(0, out attributes, (ValueTransformation)2);
            // Same hundredths scale as MP7, so a raw 1000 shows as "10.00".
            TbMP8Setpoint.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue)/100.0 );

            longvalue = m100Variables[1].GetInt64(0, out attributes, (ValueTransformation)2);
            // Override control and service command take the low byte as the index, and each must
            // be below its combo box's item count.
            CbMP8OverrideControl.SelectedIndex = Convert.ToInt16(longvalue & (long)0xFF);
            longvalue = m100Variables[2].GetInt64(0, out attributes, (ValueTransformation)2);
            CbMP8ServiceCommand.SelectedIndex = Convert.ToInt16(longvalue & (long)0xFF);


            longvalue = m100Variables[3].GetInt64(0, out attributes, (ValueTransformation)2);
            // The percent fields use the same scaling as MP7, so a raw 50 shows as "0.50%".
            TbMP8ActualPosition.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100.0) + "%";

            longvalue = m100Variables[4].GetInt64(0, out attributes, (ValueTransformation)2);
            TbMP8RelativeFlow.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100.0) + "%";

            longvalue = m100Variables[5].GetInt64(0, out attributes, (ValueTransformation)2);
            // MP8's error word gets the same 16-digit binary text and the same bit-to-label
            // mapping as MP7, using MP8's own labels.
            LbMP8ErrorValue.Text = Convert.ToString(longvalue, 2).PadLeft(16, '0');




            if ((longvalue & (long)0x2000) == 0)
            {
                LbMP8ErrorBit13.Hide();
            }
            else
            {
                LbMP8ErrorBit13.Show();
            }

            if ((longvalue & (long)0x1000) == 0)
            {
                LbMP8ErrorBit12.Hide();
            }
            else
            {
                LbMP8ErrorBit12.Show();
            }

            if ((longvalue & (long)0x0800) == 0)
            {
                LbMP8ErrorBit11.Hide();
            }
            else
            {
                LbMP8ErrorBit11.Show();
            }

            if ((longvalue & (long)0x0200) == 0)
            {
                LbMP8ErrorBit9.Hide();
            }
            else
            {
                LbMP8ErrorBit9.Show();
            }

            if ((longvalue & (long)0x0100) == 0)
            {
                LbMP8ErrorBit8.Hide();
            }
            else
            {
                LbMP8ErrorBit8.Show();
            }

            if ((longvalue & (long)0x0080) == 0)
            {
                LbMP8ErrorBit7.Hide();
            }
            else
            {
                LbMP8ErrorBit7.Show();
            }

            if ((longvalue & (long)0x0040) == 0)
            {
                LbMP8ErrorBit6.Hide();
            }
            else
            {
                LbMP8ErrorBit6.Show();
            }



            // This read overwrites longvalue, so the MP8 error-bit tests above must run before it.
            longvalue = m100Variables[6].GetInt64(0, out attributes, (ValueTransformation)2);
            CbMP8SensorType.SelectedIndex = Convert.ToInt16(longvalue & (long)0xFF);

            longvalue = m100Variables[7].GetInt64(0, out attributes, (ValueTransformation)2);
            // Index 7 is shown unscaled, as for MP7.
            TbMP8OActualValue.Text = longvalue.ToString();


            longvalue = m100Variables[11].GetInt64(0, out attributes, (ValueTransformation)2);
            // The actuator type at index 11 shows its low byte as the selected index.
            CbMP8ActuatorType.SelectedIndex = Convert.ToInt16(longvalue & (long)0xFF);

            longvalue = m100Variables[12].GetInt64(0, out attributes, (ValueTransformation)2);
            // Time monitoring is shown unscaled with an " s" suffix.
            TbTimeMonitoringMP8.Text = string.Format("{0:F0}", Convert.ToDouble(longvalue) / 1.0) + " s";

            longvalue = m100Variables[13].GetInt64(0, out attributes, (ValueTransformation)2);
            // The MP8 lower limit at index 13 is register 1154.
            CbMP8SetpointMinVmin.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100.0);

            longvalue = m100Variables[14].GetInt64(0, out attributes, (ValueTransformation)2);
            // The MP8 upper limit at index 14 is register 1155.
            CbMP8SetpointMaxVmax.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100.0);


            longvalue = m100Variables[15].GetInt64(0, out attributes, (ValueTransformation)2);
            // Flows use the hundredths scale, so a raw 99 shows as "0.99".
            TbAbsoluteflowMP8.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100.0);

            longvalue = m100Variables[16].GetInt64(0, out attributes, (ValueTransformation)2);
            TbNominalflowMP8.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100.0);



            // Writes are turned back on only after the last MP8 control update.
            allowwrite = true;
        }
        //*****************************************************************************

        //*****************************************************************************
        private void TbMP1Setpoint_SelectedIndexChanged(object sender, EventArgs e)
        {
            // MP1's setpoint is register 1001, the first of eight setpoints spaced 20 apart (1001,
            // 1021, ..., 1141). Every selection change sends the value with 0, 100 and 0.01, the
            // same arguments used for the limit boxes.
            SetValueFromControl(TbMP1Setpoint, 1001, "WORD", 0, 100, 0.01);
        }
        //*****************************************************************************
        //*****************************************************************************
        private void TbMP2Setpoint_SelectedIndexChanged(object sender, EventArgs e)
        {
            // MP2's setpoint register is 1001 + 20 = 1021.
            SetValueFromControl(TbMP2Setpoint, 1021, "WORD", 0, 100, 0.01);
        }
        //*****************************************************************************
        //*****************************************************************************
        private void TbMP3Setpoint_SelectedIndexChanged(object sender, EventArgs e)
        {
            // MP3's setpoint register is 1021 + 20 = 1041.
            SetValueFromControl(TbMP3Setpoint, 1041, "WORD", 0, 100, 0.01);
        }
        //*****************************************************************************
        //*****************************************************************************
        private void TbMP4Setpoint_SelectedIndexChanged(object sender, EventArgs e)
        {
            // MP4's setpoint register is 1041 + 20 = 1061.
            SetValueFromControl(TbMP4Setpoint, 1061, "WORD", 0, 100, 0.01);
        }
        //*****************************************************************************
        //*****************************************************************************
        private void TbMP5Setpoint_SelectedIndexChanged(object sender, EventArgs e)
        {
            // MP5's setpoint register is 1061 + 20 = 1081.
            SetValueFromControl(TbMP5Setpoint, 1081, "WORD", 0, 100, 0.01);
        }
        //*****************************************************************************
        //*****************************************************************************
        private void TbMP6Setpoint_SelectedIndexChanged(object sender, EventArgs e)
        {
            // MP6's setpoint register is 1081 + 20 = 1101.
            SetValueFromControl(TbMP6Setpoint, 1101, "WORD", 0, 100, 0.01);
        }
        //*****************************************************************************
        //*****************************************************************************
        private void TbMP7Setpoint_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 1121 is the register readMP7 shows at m100Variables[0], so this control reads and
            // writes the same register.
            SetValueFromControl(TbMP7Setpoint, 1121, "WORD", 0, 100, 0.01);
        }
        //*****************************************************************************
        //*****************************************************************************
        private void TbMP8Setpoint_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 1141 matches BaseRegister in readMP8.
            SetValueFromControl(TbMP8Setpoint, 1141, "WORD", 0, 100, 0.01);


        }
        //*****************************************************************************

        //*****************************************************************************
        private void CbMP1SetpointMinVmin_Enter(object sender, EventArgs e)
        {
            // Stores the text at entry in the shared lastvalue field. Every Enter handler here
            // overwrites it, so it holds only the text of the control that most recently received
            // focus.
            lastvalue = CbMP1SetpointMinVmin.Text;
        }
        //*****************************************************************************
        //*****************************************************************************
        private void CbMP1SetpointMinVmin_Leave(object sender, EventArgs e)
        {
            // MP1's lower limit is register 1014, which is 1001 + 13, the same offset the read
            // methods use for their lower-limit boxes.
            SetValueFromControl(CbMP1SetpointMinVmin, 1014, "WORD", 0, 100, 0.01);
        }
        //*****************************************************************************
        //*****************************************************************************
        private void CbMP1SetpointMinVmin_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the Enter key sends a value, and other keys do nothing here.
            if (e.KeyCode == Keys.Enter)
            {
                // Pressing Enter and then leaving the box reaches SetValueFromControl twice with
                // the same register, once here and once in the Leave handler.
                SetValueFromControl(CbMP1SetpointMinVmin, 1014, "WORD", 0, 100, 0.01);

            }
        }
        //*****************************************************************************
        //*****************************************************************************
        private void CbMP1SetpointMinVmin_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Picking a list item sends the value at once, without waiting for Leave or Enter.
            SetValueFromControl(CbMP1SetpointMinVmin, 1014, "WORD", 0, 100, 0.01);
        }
        //*****************************************************************************

        //*****************************************************************************
        private void CbMP1SetpointmaxVmax_Enter(object sender, EventArgs e)
        {
            // The handler name uses a lowercase "max", but it reads CbMP1SetpointMaxVmax, the
            // control that the Leave, KeyDown and selection handlers below also write.
            lastvalue = CbMP1SetpointMaxVmax.Text;
        }
        //*****************************************************************************
        //*****************************************************************************
        private void CbMP1SetpointmaxVmax_Leave(object sender, EventArgs e)
        {
            // MP1's upper limit is register 1015, which is 1001 + 14, one above the lower limit.
            SetValueFromControl(CbMP1SetpointMaxVmax, 1015, "WORD", 0, 100, 0.01);
        }
        //*****************************************************************************
        //*****************************************************************************
        private void CbMP1SetpointmaxVmax_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // The Enter-key path writes the same register 1015 as Leave.
                SetValueFromControl(CbMP1SetpointMaxVmax, 1015, "WORD", 0, 100, 0.01);

            }
        }
        //*****************************************************************************
        //*****************************************************************************
        private void CbMP1SetpointmaxVmax_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A list pick writes register 1015 right away.
            SetValueFromControl(CbMP1SetpointMaxVmax, 1015, "WORD", 0, 100, 0.01);
        }
        //*****************************************************************************

        //*****************************************************************************
        private void CbMP2SetpointMinVmin_Enter(object sender, EventArgs e)
        {
            // The MP2 lower-limit box also stores its entry text in lastvalue.
            lastvalue = CbMP2SetpointMinVmin.Text;
        }
        //*****************************************************************************
        //*****************************************************************************
        private void CbMP2SetpointMinVmin_Leave(object sender, EventArgs e)
        {
            // MP2's lower limit is register 1021 + 13 = 1034.
            SetValueFromControl(CbMP2SetpointMinVmin, 1034, "WORD", 0, 100, 0.01);
        }
        //*****************************************************************************
        //*****************************************************************************
        private void CbMP2SetpointMinVmin_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // The Enter key writes register 1034, the same as Leave and a list pick.
                SetValueFromControl(CbMP2SetpointMinVmin, 1034, "WORD", 0, 100, 0.01);

            }
        }
        //*****************************************************************************
        //*****************************************************************************
        private void CbMP2SetpointMinVmin_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetValueFromControl(CbMP2SetpointMinVmin, 1034, "WORD", 0, 100, 0.01);
        }
        //*****************************************************************************

        //*****************************************************************************
        private void CbMP2SetpointmaxVmax_Enter(object sender, EventArgs e)
        {
            lastvalue = CbMP2SetpointMaxVmax.Text;
        }
        //*****************************************************************************
        //*****************************************************************************
        private void CbMP2SetpointmaxVmax_Leave(object sender, EventArgs e)
        {
            // MP2's upper limit is register 1021 + 14 = 1035.
            SetValueFromControl(CbMP2SetpointMaxVmax, 1035, "WORD", 0, 100, 0.01);
        }
        //*****************************************************************************
        //*****************************************************************************
        private void CbMP2SetpointmaxVmax_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SetValueFromControl(CbMP2SetpointMaxVmax, 1035, "WORD", 0, 100, 0.01);

            }
        }
        //*****************************************************************************
        //*****************************************************************************
        private void CbMP2SetpointmaxVmax_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetValueFromControl(CbMP2SetpointMaxVmax, 1035, "WORD", 0, 100, 0.01);
        }
        //*****************************************************************************

        //*****************************************************************************
        private void CbMP3SetpointMinVmin_Enter(object sender, EventArgs e)
        {
            lastvalue = CbMP3SetpointMinVmin.Text;
        }
        //*****************************************************************************
        //*****************************************************************************
        private void CbMP3SetpointMinVmin_Leave(object sender, EventArgs e)
        {
            // MP3's lower limit is register 1041 + 13 = 1054.
            SetValueFromControl(CbMP3SetpointMinVmin, 1054, "WORD", 0, 100, 0.01);
        }
        //*****************************************************************************
        //*****************************************************************************
        private void CbMP3SetpointMinVmin_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SetValueFromControl(CbMP3SetpointMinVmin, 1054, "WORD", 0, 100, 0.01);

            }
        }
        //*****************************************************************************
        //*****************************************************************************
        private void CbMP3SetpointMinVmin_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetValueFromControl(CbMP3SetpointMinVmin, 1054, "WORD", 0, 100, 0.01);
        }
        //*****************************************************************************

        //*****************************************************************************
        private void CbMP3SetpointmaxVmax_Enter(object sender, EventArgs e)
        {
            lastvalue = CbMP3SetpointMaxVmax.Text;
        }
        //*****************************************************************************
        //*****************************************************************************
        private void CbMP3SetpointmaxVmax_Leave(object sender, EventArgs e)
        {
            // MP3's upper limit is register 1041 + 14 = 1055.
            SetValueFromControl(CbMP3SetpointMaxVmax, 1055, "WORD", 0, 100, 0.01);
        }
        //*****************************************************************************
        //*****************************************************************************
        private void CbMP3SetpointmaxVmax_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SetValueFromControl(CbMP3SetpointMaxVmax, 1055, "WORD", 0, 100, 0.01);

            }
        }
        //*****************************************************************************
        //*****************************************************************************
        private void CbMP3SetpointmaxVmax_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetValueFromControl(CbMP3SetpointMaxVmax, 1055, "WORD", 0, 100, 0.01);
        }
        //*****************************************************************************

        //*****************************************************************************
        private void CbMP4SetpointMinVmin_Enter(object sender, EventArgs e)
        {
            lastvalue = CbMP4SetpointMinVmin.Text;
        }
        //*****************************************************************************
        //*****************************************************************************
        private void CbMP4SetpointMinVmin_Leave(object sender, EventArgs e)
        {
            // MP4's lower limit is register 1061 + 13 = 1074.
            SetValueFromControl(CbMP4SetpointMinVmin, 1074, "WORD", 0, 100, 0.01);
        }
        //*****************************************************************************
        //*****************************************************************************
        private void CbMP4SetpointMinVmin_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SetValueFromControl(CbMP4SetpointMinVmin, 1074, "WORD", 0, 100, 0.01);

            }
        }
        //*****************************************************************************
        //*****************************************************************************
        private void CbMP4SetpointMinVmin_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetValueFromControl(CbMP4SetpointMinVmin, 1074, "WORD", 0, 100, 0.01);
        }
        //*****************************************************************************

        //*****************************************************************************
        private void CbMP4SetpointmaxVmax_Enter(object sender, EventArgs e)
        {
            lastvalue = CbMP4SetpointMaxVmax.Text;
        }
        //*****************************************************************************
        //*****************************************************************************
        private void CbMP4SetpointmaxVmax_Leave(object sender, EventArgs e)
        {
            // MP4's upper limit is register 1061 + 14 = 1075.
            SetValueFromControl(CbMP4SetpointMaxVmax, 1075, "WORD", 0, 100, 0.01);
        }
        //*****************************************************************************
        //*****************************************************************************
        private void CbMP4SetpointmaxVmax_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SetValueFromControl(CbMP4SetpointMaxVmax, 1075, "WORD", 0, 100, 0.01);

            }
        }
        //*****************************************************************************
        //*****************************************************************************
        private void CbMP4SetpointmaxVmax_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetValueFromControl(CbMP4SetpointMaxVmax, 1075, "WORD", 0, 100, 0.01);
        }
        //*****************************************************************************

        //*****************************************************************************
        private void CbMP5SetpointMinVmin_Enter(object sender, EventArgs e)
        {
            lastvalue = CbMP5SetpointMinVmin.Text;
        }
        //*****************************************************************************
        //*****************************************************************************
        private void CbMP5SetpointMinVmin_Leave(object sender, EventArgs e)
        {
            // MP5's lower limit is register 1081 + 13 = 1094.
            SetValueFromControl(CbMP5SetpointMinVmin, 1094, "WORD", 0, 100, 0.01);
        }
        //*****************************************************************************
        //*****************************************************************************
        private void CbMP5SetpointMinVmin_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SetValueFromControl(CbMP5SetpointMinVmin, 1094, "WORD", 0, 100, 0.01);

            }
        }
        //*****************************************************************************
        //*****************************************************************************
        private void CbMP5SetpointMinVmin_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetValueFromControl(CbMP5SetpointMinVmin, 1094, "WORD", 0, 100, 0.01);
        }
        //*****************************************************************************

        //*****************************************************************************
        private void CbMP5SetpointmaxVmax_Enter(object sender, EventArgs e)
        {
            lastvalue = CbMP5SetpointMaxVmax.Text;
        }
        //*****************************************************************************
        //*****************************************************************************
        private void CbMP5SetpointmaxVmax_Leave(object sender, EventArgs e)
        {
            // MP5's upper limit is register 1081 + 14 = 1095.
            SetValueFromControl(CbMP5SetpointMaxVmax, 1095, "WORD", 0, 100, 0.01);
        }
        //*****************************************************************************
        //*****************************************************************************
        private void CbMP5SetpointmaxVmax_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SetValueFromControl(CbMP5SetpointMaxVmax, 1095, "WORD", 0, 100, 0.01);

            }
        }
        //*****************************************************************************
        //*****************************************************************************
        private void CbMP5SetpointmaxVmax_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetValueFromControl(CbMP5SetpointMaxVmax, 1095, "WORD", 0, 100, 0.01);
        }
        //*****************************************************************************

        //*****************************************************************************
        private void CbMP6SetpointMinVmin_Enter(object sender, EventArgs e)
        {
            lastvalue = CbMP6SetpointMinVmin.Text;
        }
        //*****************************************************************************
        //*****************************************************************************
        private void CbMP6SetpointMinVmin_Leave(object sender, EventArgs e)
        {
            // MP6's lower limit is register 1101 + 13 = 1114.
            SetValueFromControl(CbMP6SetpointMinVmin, 1114, "WORD", 0, 100, 0.01);
        }
        //*****************************************************************************
        //*****************************************************************************
        private void CbMP6SetpointMinVmin_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SetValueFromControl(CbMP6SetpointMinVmin, 1114, "WORD", 0, 100, 0.01);

            }
        }
        //*****************************************************************************
        //*****************************************************************************
        private void CbMP6SetpointMinVmin_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetValueFromControl(CbMP6SetpointMinVmin, 1114, "WORD", 0, 100, 0.01);
        }
        //*****************************************************************************

        //*****************************************************************************
        private void CbMP6SetpointmaxVmax_Enter(object sender, EventArgs e)
        {
            lastvalue = CbMP6SetpointMaxVmax.Text;
        }
        //*****************************************************************************
        //*****************************************************************************
        private void CbMP6SetpointmaxVmax_Leave(object sender, EventArgs e)
        {
            // MP6's upper limit is register 1101 + 14 = 1115.
            SetValueFromControl(CbMP6SetpointMaxVmax, 1115, "WORD", 0, 100, 0.01);
        }
        //*****************************************************************************
        //*****************************************************************************
        private void CbMP6SetpointmaxVmax_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SetValueFromControl(CbMP6SetpointMaxVmax, 1115, "WORD", 0, 100, 0.01);

            }
        }
        //*****************************************************************************
        //*****************************************************************************
        private void CbMP6SetpointmaxVmax_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetValueFromControl(CbMP6SetpointMaxVmax, 1115, "WORD", 0, 100, 0.01);
        }
        //*****************************************************************************


        //*****************************************************************************
        private void CbMP7SetpointMinVmin_Enter(object sender, EventArgs e)
        {
            lastvalue = CbMP7SetpointMinVmin.Text;
        }
        //*****************************************************************************
        //*****************************************************************************
        private void CbMP7SetpointMinVmin_Leave(object sender, EventArgs e)
        {
            // MP7's lower limit is register 1121 + 13 = 1134, which readMP7 shows from
            // m100Variables[13].
            SetValueFromControl(CbMP7SetpointMinVmin, 1134, "WORD", 0, 100, 0.01);
        }
        //*****************************************************************************
        //*****************************************************************************
        private void CbMP7SetpointMinVmin_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SetValueFromControl(CbMP7SetpointMinVmin, 1134, "WORD", 0, 100, 0.01);

            }
        }
        //*****************************************************************************
        //*****************************************************************************
        private void CbMP7SetpointMinVmin_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetValueFromControl(CbMP7SetpointMinVmin, 1134, "WORD", 0, 100, 0.01);
        }
        //*****************************************************************************

        //*****************************************************************************
        private void CbMP7SetpointmaxVmax_Enter(object sender, EventArgs e)
        {
            lastvalue = CbMP7SetpointMaxVmax.Text;
        }
        //*****************************************************************************
        //*****************************************************************************
        private void CbMP7SetpointmaxVmax_Leave(object sender, EventArgs e)
        {
            // MP7's upper limit is register 1121 + 14 = 1135, which readMP7 shows from
            // m100Variables[14].
            SetValueFromControl(CbMP7SetpointMaxVmax, 1135, "WORD", 0, 100, 0.01);
        }
        //*****************************************************************************
        //*****************************************************************************
        private void CbMP7SetpointmaxVmax_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SetValueFromControl(CbMP7SetpointMaxVmax, 1135, "WORD", 0, 100, 0.01);

            }
        }
        //*****************************************************************************
        //*****************************************************************************
        private void CbMP7SetpointmaxVmax_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetValueFromControl(CbMP7SetpointMaxVmax, 1135, "WORD", 0, 100, 0.01);
        }
        //*****************************************************************************

        //*****************************************************************************
        private void CbMP8SetpointMinVmin_Enter(object sender, EventArgs e)
        {
            lastvalue = CbMP8SetpointMinVmin.Text;
        }
        //*****************************************************************************
        //*****************************************************************************
        private void CbMP8SetpointMinVmin_Leave(object sender, EventArgs e)
        {
            // MP8's lower limit is register 1141 + 13 = 1154, which matches index 13 in readMP8.
            SetValueFromControl(CbMP8SetpointMinVmin, 1154, "WORD", 0, 100, 0.01);
        }
        //*****************************************************************************


        //*****************************************************************************
        private void TbSettingsMPTOnormal_Enter(object sender, EventArgs e)
        {
            // Stores the entry text in the same lastvalue field that the limit boxes overwrite.
            lastvalue = TbSettingsMPTOnormal.Text;
        }
        //*****************************************************************************
        //*****************************************************************************
        private void TbSettingsMPTOnormal_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Register 23 lies outside the 1001-based setpoint blocks. It is passed 0, 65535
                // and 1 where the limit boxes pass 0, 100 and 0.01, and 0 to 65535 spans every
                // unsigned 16-bit value. This box sends a value only on the Enter key.
                SetValueFromControl(TbSettingsMPTOnormal, 23, "WORD", 0, 65535, 1);

            }
        }
        //*****************************************************************************

    }
}
