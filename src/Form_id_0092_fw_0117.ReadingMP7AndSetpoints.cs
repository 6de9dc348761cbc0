/*
 * Refreshes the form's MP7 and MP8 panels from driver variables, and sends edited setpoints for
 * MP1 to MP8 back by number through SetValueFromControl. Each read method first lowers allowwrite,
 * registers one shared status word and tests its enable bit, then registers a block of 19
 * variables from the block's base number and fills a text box, combo box or error label from each
 * index, and finally raises allowwrite again. The base numbers step by 20 per block (1001, 1021, …
 * 1141), and the write handlers reuse them: the setpoint goes to the base, the minimum to base+13
 * and the maximum to base+14. The Enter handlers store the box's text in the shared lastvalue
 * field, while Leave, the Return key and selection changes all pass the control to
 * SetValueFromControl.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;

using System.IO.Ports;

namespace Caldelio
{
    public partial class Form_id_0092_fw_0117 : System.Windows.Forms.Form
    {
#region Function_of_class


        /// <summary>
        /// Fills the MP7 panel from the driver. Every value is read as a signed 64-bit integer with
        /// ValueTransformation.NONE and then scaled, masked or bit-tested here. The whole refresh
        /// runs with allowwrite false, and no try/finally wraps it, so an exception from a read, a
        /// conversion or a SelectedIndex assignment leaves the method with allowwrite still false.
        /// </summary>
        private void readMP7()
        {
            // Base number for MP7. The write handlers use 1121 for the setpoint and 1121+13 = 1134
            // for the minimum, and these match the indices read below.
            int variablenumber = 1121;
            // Cleared before any control is touched and set true again only after the last control
            // is filled.
            allowwrite = false;

            // Registers a single variable, so index 0 holds the shared status word. Index 0 is
            // read again after the second registration with a different meaning, so this bit must
            // be used before that call.
            CreateAndRegisterVariables100(19, 1);  // 20.Variable len jeden
            // The value is read after this update. The same order (register, update, read) is
            // repeated for the 19-variable block below.
            mDriver.UpdateItem(mStatusItem);

            longvalue = m100Variables[0].GetInt64(ValueSelection.Value,
                out attributes, ValueTransformation.NONE);
            // MP7 uses bit 6 (0x40) of the shared word and MP8 uses bit 7 (0x80). For example, a
            // word of 0xC0 checks both boxes, and 0x40 checks only the MP7 box.
            if ((longvalue & 0x40) == 0)
            {
                ChBMP7ActivedeviceMP7.Checked = false;
            }
            else
            {
                ChBMP7ActivedeviceMP7.Checked = true;
            }

            // Start is passed as variablenumber - 1 = 1120 with a count of 19. This lines up index
            // i with number 1121 + i as used by the write handlers: index 0 with 1121, index 13
            // with 1134 and index 14 with 1135.
            CreateAndRegisterVariables100(variablenumber - 1, 19);
            mDriver.UpdateItem(mStatusItem);

            longvalue = m100Variables[0].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.NONE);
            // The raw value is in hundredths: 2550 shows as 25.50, using the current culture's
            // decimal separator. The setpoint write handler for 1121 passes 0.01, the inverse of
            // this division.
            TbMP7Setpoint.Text = String.Format("{0:F2}", (Convert.ToDouble(longvalue) / 100)).ToString();

            longvalue = m100Variables[1].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.NONE);
            // Only the low byte becomes the list index, so a raw 0x0102 selects item 2. An index
            // at or past the combo box's item count makes the assignment throw, which ends the
            // refresh at this point.
            CbMP7OverrideControl.SelectedIndex = (int)(Convert.ToInt16(longvalue & 0xFF));

            longvalue = m100Variables[2].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.NONE);
            // The service command is decoded the same way, from the low byte of index 2.
            CbMP7ServiceCommand.SelectedIndex = (int)(Convert.ToInt16(longvalue & 0xFF));

            longvalue = m100Variables[3].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.NONE);
            // Shown in hundredths with a percent sign, so 7525 reads as 75.25%.
            TbMP7ActualPosition.Text = String.Format("{0:F2}", Convert.ToDouble(longvalue) / 100).ToString() + "%";

            longvalue = m100Variables[4].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.NONE);
            TbMP7RelativeFlow.Text = String.Format("{0:F2}", Convert.ToDouble(longvalue) / 100).ToString() + "%";

            longvalue = m100Variables[5].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.NONE);
            // Binary image of the error word, padded to at least 16 digits: 0x2040 becomes
            // 0010000001000000. A value wider than 16 bits is not cut, and a negative value prints
            // all 64 bits.
            LbMP7ErrorValue.Text = Convert.ToString(longvalue, 2).PadLeft(16, '0');

            // Each labelled bit is shown only while it is set. For 0x2040, bits 13 and 6 are
            // visible and bits 12, 11, 9, 8 and 7 are hidden. Bit 10 (0x0400) and bits 0 to 5, 14
            // and 15 drive no label, though they still appear in the binary string.
            if ((longvalue & 0x2000) == 0)
            {
                LbMP7ErrorBit13.Hide();
            }
            else
            {
                LbMP7ErrorBit13.Show();
            }

            if ((longvalue & 0x1000) == 0)
            {
                LbMP7ErrorBit12.Hide();
            }
            else
            {
                LbMP7ErrorBit12.Show();
            }


            if ((longvalue & 0x0800) == 0)
            {
                LbMP7ErrorBit11.Hide();
            }
            else
            {
                LbMP7ErrorBit11.Show();
            }
    
            if ((longvalue & 0x0200) == 0)
            {
                LbMP7ErrorBit9.Hide();
            }
            else
            {
                LbMP7ErrorBit9.Show();
            }


            if ((longvalue & 0x0100) == 0)
            {
                LbMP7ErrorBit8.Hide();
            }
            else
            {
                LbMP7ErrorBit8.Show();
            }

            if ((longvalue & 0x0080) == 0)
            {
                LbMP7ErrorBit7.Hide();
            }
            else
            {
                LbMP7ErrorBit7.Show();
            }

            if ((longvalue & 0x0040) == 0)
            {
                LbMP7ErrorBit6.Hide();
            }
            else
            {
                LbMP7ErrorBit6.Show();
            }


            longvalue = m100Variables[6].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.NONE);
            // Sensor type comes from the low byte of index 6, with the same out-of-range rule as
            // the other lists.
            CbMP7SensorType.SelectedIndex = (int)(Convert.ToInt16(longvalue & 0xFF));

            longvalue = m100Variables[7].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.NONE);
            // Unlike its neighbours, this value is shown unscaled, as the raw integer.
            TbMP7OActualValue.Text = longvalue.ToString();

            longvalue = m100Variables[11].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.NONE);
            // The mapping continues at index 11, which is number 1132, for the actuator type list.
            CbMP7ActuatorType.SelectedIndex = (int)(Convert.ToInt16(longvalue & 0xFF));

            longvalue = m100Variables[12].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.NONE);
            // Dividing by 1 and formatting with F0 gives whole units, so a raw 45 shows as 45 s.
            TbTimeMonitoringMP7.Text = String.Format("{0:F0}", (Convert.ToDouble(longvalue) / 1)).ToString() + " s";

            longvalue = m100Variables[13].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.NONE);
            // Minimum setpoint at index 13. The same box is written back to 1134 by its Leave,
            // Return and selection handlers: the reader divides by 100 and the writer passes 0.01.
            CbMP7SetpointMinVmin.Text = String.Format("{0:F2}", (Convert.ToDouble(longvalue) / 100)).ToString();

            longvalue = m100Variables[14].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.NONE);
            CbMP7SetpointMaxVmax.Text = String.Format("{0:F2}", (Convert.ToDouble(longvalue) / 100)).ToString();

            longvalue = m100Variables[15].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.NONE);
            // Absolute and nominal flow (indices 15 and 16) use the same hundredths scaling with
            // no unit suffix.
            TbAbsoluteflowMP7.Text = String.Format("{0:F2}", (Convert.ToDouble(longvalue) / 100)).ToString();

            longvalue = m100Variables[16].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.NONE);
            TbNominalflowMP7.Text = String.Format("{0:F2}", (Convert.ToDouble(longvalue) / 100)).ToString();

            // Reached only when every read and assignment above has succeeded.
            allowwrite = true;
        }



        /// <summary>
        /// Same sequence as readMP7 for the MP8 block: base 1141, status bit 0x80 and the same
        /// index-to-control layout. Index 13 therefore lines up with 1154, the number that MP8's
        /// minimum-setpoint handlers write. A change to the layout has to be made in both methods.
        /// </summary>
        private void readMP8()
        {
            int variablenumber = 1141;
            allowwrite = false;

            CreateAndRegisterVariables100(19, 1);  // 20.Variable len jeden
            mDriver.UpdateItem(mStatusItem);

            longvalue = m100Variables[0].GetInt64(ValueSelection.Value,
                out attributes, ValueTransformation.NONE);
            // MP8's enable flag is bit 7 of the same word that readMP7 tests at bit 6.
            if ((longvalue & 0x80) == 0)
            {
                ChBMP8ActivedeviceMP8.Checked = false;
            }
            else
            {
                ChBMP8ActivedeviceMP8.Checked = true;
            }

            // Start 1140 with 19 variables, so index i lines up with 1141 + i.
            CreateAndRegisterVariables100(variablenumber - 1, 19);
            mDriver.UpdateItem(mStatusItem);

            longvalue = m100Variables[0].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.NONE);
            TbMP8Setpoint.Text = String.Format("{0:F2}", (Convert.ToDouble(longvalue) / 100)).ToString();

            longvalue = m100Variables[1].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.NONE);
            CbMP8OverrideControl.SelectedIndex = (int)(Convert.ToInt16(longvalue & 0xFF));

            longvalue = m100Variables[2].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.NONE);
            CbMP8ServiceCommand.SelectedIndex = (int)(Convert.ToInt16(longvalue & 0xFF));

            longvalue = m100Variables[3].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.NONE);
            TbMP8ActualPosition.Text = String.Format("{0:F2}", Convert.ToDouble(longvalue) / 100).ToString() + "%";

            longvalue = m100Variables[4].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.NONE);
            TbMP8RelativeFlow.Text = String.Format("{0:F2}", Convert.ToDouble(longvalue) / 100).ToString() + "%";

             longvalue = m100Variables[5].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.NONE);
            // Same binary rendering as MP7: padded to 16 digits and never cut.
            LbMP8ErrorValue.Text = Convert.ToString(longvalue, 2).PadLeft(16, '0');

            if ((longvalue & 0x2000) == 0)
            {
                LbMP8ErrorBit13.Hide();
            }
            else
            {
                LbMP8ErrorBit13.Show();
            }

            if ((longvalue & 0x1000) == 0)
            {
                LbMP8ErrorBit12.Hide();
            }
            else
            {
                LbMP8ErrorBit12.Show();
            }


            if ((longvalue & 0x0800) == 0)
            {
                LbMP8ErrorBit11.Hide();
            }
            else
            {
                LbMP8ErrorBit11.Show();
            }

            // NEPOUZIVA SA ERROR BIT 10 
            if ((longvalue & 0x0200) == 0)
            {
                LbMP8ErrorBit9.Hide();
            }
            else
            {
                LbMP8ErrorBit9.Show();
            }


            if ((longvalue & 0x0100) == 0)
            {
                LbMP8ErrorBit8.Hide();
            }
            else
            {
                LbMP8ErrorBit8.Show();
            }

            if ((longvalue & 0x0080) == 0)
            {
                LbMP8ErrorBit7.Hide();
            }
            else
            {
                LbMP8ErrorBit7.Show();
            }

            if ((longvalue & 0x0040) == 0)
            {
                LbMP8ErrorBit6.Hide();
            }
            else
            {
                LbMP8ErrorBit6.Show();
            }


            longvalue = m100Variables[6].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.NONE);
            CbMP8SensorType.SelectedIndex = (int)(Convert.ToInt16(longvalue & 0xFF));

            longvalue = m100Variables[7].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.NONE);
            TbMP8OActualValue.Text = longvalue.ToString();

            longvalue = m100Variables[11].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.NONE);
            CbMP8ActuatorType.SelectedIndex = (int)(Convert.ToInt16(longvalue & 0xFF));

            longvalue = m100Variables[12].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.NONE);
            // Same whole-seconds formatting as MP7, so a raw 120 shows as 120 s.
            TbTimeMonitoringMP8.Text = String.Format("{0:F0}", (Convert.ToDouble(longvalue) / 1)).ToString() + " s";

            longvalue = m100Variables[13].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.NONE);
            CbMP8SetpointMinVmin.Text = String.Format("{0:F2}", (Convert.ToDouble(longvalue) / 100)).ToString();

            longvalue = m100Variables[14].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.NONE);
            CbMP8SetpointMaxVmax.Text = String.Format("{0:F2}", (Convert.ToDouble(longvalue) / 100)).ToString();

            longvalue = m100Variables[15].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.NONE);
            TbAbsoluteflowMP8.Text = String.Format("{0:F2}", (Convert.ToDouble(longvalue) / 100)).ToString();

            longvalue = m100Variables[16].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.NONE);
            TbNominalflowMP8.Text = String.Format("{0:F2}", (Convert.ToDouble(longvalue) / 100)).ToString();

            allowwrite = true;
        }

        #endregion Function_of_class


        /// <summary>
        /// The setpoint writers for MP1 to MP8 differ only in the control and the base number,
        /// which steps by 20: 1001, 1021, … 1141. For MP7 and MP8 the base equals the number that
        /// the read methods map to index 0. The 0.01 factor is the inverse of the division by 100
        /// applied when the setpoint is displayed.
        /// </summary>
        private void TbMP1Setpoint_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SetValueFromControl(TbMP1Setpoint, 1001, "WORD", 0, 100, 0.01);
        }

        private void TbMP2Setpoint_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SetValueFromControl(TbMP2Setpoint, 1021, "WORD", 0, 100, 0.01);
        }

        private void TbMP3Setpoint_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SetValueFromControl(TbMP3Setpoint, 1041, "WORD", 0, 100, 0.01);
        }

        private void TbMP4Setpoint_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SetValueFromControl(TbMP4Setpoint, 1061, "WORD", 0, 100, 0.01);
        }

        private void TbMP5Setpoint_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SetValueFromControl(TbMP5Setpoint, 1081, "WORD", 0, 100, 0.01);
        }

        private void TbMP6Setpoint_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SetValueFromControl(TbMP6Setpoint, 1101, "WORD", 0, 100, 0.01);
        }

        private void TbMP7Setpoint_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // MP7's setpoint goes to 1121, the same value readMP7 uses as variablenumber.
            SetValueFromControl(TbMP7Setpoint, 1121, "WORD", 0, 100, 0.01);
        }

        private void TbMP8Setpoint_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // MP8's setpoint goes to 1141, matching readMP8's variablenumber.
            SetValueFromControl(TbMP8Setpoint, 1141, "WORD", 0, 100, 0.01);
        }



        /// <summary>
        /// Stores the text on focus in the single lastvalue field shared by all these boxes. Only
        /// one box has focus at a time, so the field holds the text of the box entered most
        /// recently.
        /// </summary>
        private void CbMP1SetpointMinVmin_Enter(object sender, System.EventArgs e)
        {
            lastvalue = CbMP1SetpointMinVmin.Text;
        }
        /// <summary>
        /// Leaving the box writes its current text to 1014, which is base 1001 plus 13. That is the
        /// offset readMP7 and readMP8 use for the minimum in their blocks.
        /// </summary>
        private void CbMP1SetpointMinVmin_Leave(object sender, System.EventArgs e)
        {
            SetValueFromControl(CbMP1SetpointMinVmin, 1014, "WORD", 0, 100, 0.01);
        }
        /// <summary>
        /// Return writes at once, and the later Leave writes again, so one edit can reach
        /// SetValueFromControl twice. Other keys do nothing here.
        /// </summary>
        private void CbMP1SetpointMinVmin_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SetValueFromControl(CbMP1SetpointMinVmin, 1014, "WORD", 0, 100, 0.01);
            }
        }
        /// <summary>
        /// Picking a list item writes through the same call, so all three paths send the same
        /// arguments for this box.
        /// </summary>
        private void CbMP1SetpointMinVmin_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SetValueFromControl(CbMP1SetpointMinVmin, 1014, "WORD", 0, 100, 0.01);
        }




        /// <summary>
        /// Maximum for MP1 goes to 1015, which is 1001 + 14. These handler names use a lower-case
        /// "max" but act on CbMP1SetpointMaxVmax.
        /// </summary>
        private void CbMP1SetpointmaxVmax_Enter(object sender, System.EventArgs e)
        {
            lastvalue = CbMP1SetpointMaxVmax.Text;
        }
        private void CbMP1SetpointmaxVmax_Leave(object sender, System.EventArgs e)
        {
            SetValueFromControl(CbMP1SetpointMaxVmax, 1015, "WORD", 0, 100, 0.01);
        }
        private void CbMP1SetpointmaxVmax_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SetValueFromControl(CbMP1SetpointMaxVmax, 1015, "WORD", 0, 100, 0.01);
            }
        }
        private void CbMP1SetpointmaxVmax_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SetValueFromControl(CbMP1SetpointMaxVmax, 1015, "WORD", 0, 100, 0.01);
        }





        /// <summary>
        /// MP2 follows the same pattern with base 1021: the minimum goes to 1034 and the maximum to
        /// 1035.
        /// </summary>
        private void CbMP2SetpointMinVmin_Enter(object sender, System.EventArgs e)
        {
            lastvalue = CbMP2SetpointMinVmin.Text;
        }
        private void CbMP2SetpointMinVmin_Leave(object sender, System.EventArgs e)
        {
            SetValueFromControl(CbMP2SetpointMinVmin, 1034, "WORD", 0, 100, 0.01);
        }
        private void CbMP2SetpointMinVmin_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SetValueFromControl(CbMP2SetpointMinVmin, 1034, "WORD", 0, 100, 0.01);
            }
        }
        private void CbMP2SetpointMinVmin_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SetValueFromControl(CbMP2SetpointMinVmin, 1034, "WORD", 0, 100, 0.01);
        }


        private void CbMP2SetpointmaxVmax_Enter(object sender, System.EventArgs e)
        {
            lastvalue = CbMP2SetpointMaxVmax.Text;
        }
        private void CbMP2SetpointmaxVmax_Leave(object sender, System.EventArgs e)
        {
            SetValueFromControl(CbMP2SetpointMaxVmax, 1035, "WORD", 0, 100, 0.01);
        }
        private void CbMP2SetpointmaxVmax_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SetValueFromControl(CbMP2SetpointMaxVmax, 1035, "WORD", 0, 100, 0.01);
            }
        }
        private void CbMP2SetpointmaxVmax_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SetValueFromControl(CbMP2SetpointMaxVmax, 1035, "WORD", 0, 100, 0.01);
        }





        /// <summary>
        /// MP3 uses base 1041, so its minimum goes to 1054.
        /// </summary>
        private void CbMP3SetpointMinVmin_Enter(object sender, System.EventArgs e)
        {
            lastvalue = CbMP3SetpointMinVmin.Text;
        }
        private void CbMP3SetpointMinVmin_Leave(object sender, System.EventArgs e)
        {
            SetValueFromControl(CbMP3SetpointMinVmin, 1054, "WORD", 0, 100, 0.01);
        }
        private void CbMP3SetpointMinVmin_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SetValueFromControl(CbMP3SetpointMinVmin, 1054, "WORD", 0, 100, 0.01);
            }
        }
        private void CbMP3SetpointMinVmin_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SetValueFromControl(CbMP3SetpointMinVmin, 1054, "WORD", 0, 100, 0.01);
        }


        /// <summary>
        /// MP3 maximum goes to 1041 + 14 = 1055.
        /// </summary>
        private void CbMP3SetpointmaxVmax_Enter(object sender, System.EventArgs e)
        {
            lastvalue = CbMP3SetpointMaxVmax.Text;
        }
        private void CbMP3SetpointmaxVmax_Leave(object sender, System.EventArgs e)
        {
            SetValueFromControl(CbMP3SetpointMaxVmax, 1055, "WORD", 0, 100, 0.01);
        }
        private void CbMP3SetpointmaxVmax_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SetValueFromControl(CbMP3SetpointMaxVmax, 1055, "WORD", 0, 100, 0.01);
            }
        }
        private void CbMP3SetpointmaxVmax_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SetValueFromControl(CbMP3SetpointMaxVmax, 1055, "WORD", 0, 100, 0.01);
        }




        /// <summary>
        /// MP4 uses base 1061: the minimum goes to 1074 and the maximum to 1075.
        /// </summary>
        private void CbMP4SetpointMinVmin_Enter(object sender, System.EventArgs e)
        {
            lastvalue = CbMP4SetpointMinVmin.Text;
        }
        private void CbMP4SetpointMinVmin_Leave(object sender, System.EventArgs e)
        {
            SetValueFromControl(CbMP4SetpointMinVmin, 1074, "WORD", 0, 100, 0.01);
        }
        private void CbMP4SetpointMinVmin_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SetValueFromControl(CbMP4SetpointMinVmin, 1074, "WORD", 0, 100, 0.01);
            }
        }
        private void CbMP4SetpointMinVmin_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SetValueFromControl(CbMP4SetpointMinVmin, 1074, "WORD", 0, 100, 0.01);
        }




        private void CbMP4SetpointmaxVmax_Enter(object sender, System.EventArgs e)
        {
            lastvalue = CbMP4SetpointMaxVmax.Text;
        }
        private void CbMP4SetpointmaxVmax_Leave(object sender, System.EventArgs e)
        {
            SetValueFromControl(CbMP4SetpointMaxVmax, 1075, "WORD", 0, 100, 0.01);
        }
        private void CbMP4SetpointmaxVmax_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SetValueFromControl(CbMP4SetpointMaxVmax, 1075, "WORD", 0, 100, 0.01);
            }
        }
        private void CbMP4SetpointmaxVmax_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SetValueFromControl(CbMP4SetpointMaxVmax, 1075, "WORD", 0, 100, 0.01);
        }





        /// <summary>
        /// MP5 uses base 1081: the minimum goes to 1094 and the maximum to 1095.
        /// </summary>
        private void CbMP5SetpointMinVmin_Enter(object sender, System.EventArgs e)
        {
            lastvalue = CbMP5SetpointMinVmin.Text;
        }
        private void CbMP5SetpointMinVmin_Leave(object sender, System.EventArgs e)
        {
            SetValueFromControl(CbMP5SetpointMinVmin, 1094, "WORD", 0, 100, 0.01);
        }
        private void CbMP5SetpointMinVmin_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SetValueFromControl(CbMP5SetpointMinVmin, 1094, "WORD", 0, 100, 0.01);
            }
        }
        private void CbMP5SetpointMinVmin_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SetValueFromControl(CbMP5SetpointMinVmin, 1094, "WORD", 0, 100, 0.01);
        }


        private void CbMP5SetpointmaxVmax_Enter(object sender, System.EventArgs e)
        {
            lastvalue = CbMP5SetpointMaxVmax.Text;
        }
        private void CbMP5SetpointmaxVmax_Leave(object sender, System.EventArgs e)
        {
            SetValueFromControl(CbMP5SetpointMaxVmax, 1095, "WORD", 0, 100, 0.01);
        }
        private void CbMP5SetpointmaxVmax_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SetValueFromControl(CbMP5SetpointMaxVmax, 1095, "WORD", 0, 100, 0.01);
            }
        }
        private void CbMP5SetpointmaxVmax_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SetValueFromControl(CbMP5SetpointMaxVmax, 1095, "WORD", 0, 100, 0.01);
        }





        /// <summary>
        /// MP6 uses base 1101: the minimum goes to 1114 and the maximum to 1115.
        /// </summary>
        private void CbMP6SetpointMinVmin_Enter(object sender, System.EventArgs e)
        {
            lastvalue = CbMP6SetpointMinVmin.Text;
        }
        private void CbMP6SetpointMinVmin_Leave(object sender, System.EventArgs e)
        {
            SetValueFromControl(CbMP6SetpointMinVmin, 1114, "WORD", 0, 100, 0.01);
        }
        private void CbMP6SetpointMinVmin_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SetValueFromControl(CbMP6SetpointMinVmin, 1114, "WORD", 0, 100, 0.01);
            }
        }
        private void CbMP6SetpointMinVmin_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SetValueFromControl(CbMP6SetpointMinVmin, 1114, "WORD", 0, 100, 0.01);
        }




        private void CbMP6SetpointmaxVmax_Enter(object sender, System.EventArgs e)
        {
            lastvalue = CbMP6SetpointMaxVmax.Text;
        }
        private void CbMP6SetpointmaxVmax_Leave(object sender, System.EventArgs e)
        {
            SetValueFromControl(CbMP6SetpointMaxVmax, 1115, "WORD", 0, 100, 0.01);
        }
        private void CbMP6SetpointmaxVmax_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SetValueFromControl(CbMP6SetpointMaxVmax, 1115, "WORD", 0, 100, 0.01);
            }
        }
        private void CbMP6SetpointmaxVmax_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SetValueFromControl(CbMP6SetpointMaxVmax, 1115, "WORD", 0, 100, 0.01);
        }





        /// <summary>
        /// 1134 and 1135 are the numbers readMP7 maps to indices 13 and 14. These are the same
        /// numbers readMP7 later reads into this box and its maximum counterpart.
        /// </summary>
        private void CbMP7SetpointMinVmin_Enter(object sender, System.EventArgs e)
        {
            lastvalue = CbMP7SetpointMinVmin.Text;
        }
        private void CbMP7SetpointMinVmin_Leave(object sender, System.EventArgs e)
        {
            SetValueFromControl(CbMP7SetpointMinVmin, 1134, "WORD", 0, 100, 0.01);
        }
        private void CbMP7SetpointMinVmin_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SetValueFromControl(CbMP7SetpointMinVmin, 1134, "WORD", 0, 100, 0.01);
            }
        }
        private void CbMP7SetpointMinVmin_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SetValueFromControl(CbMP7SetpointMinVmin, 1134, "WORD", 0, 100, 0.01);
        }




        private void CbMP7SetpointmaxVmax_Enter(object sender, System.EventArgs e)
        {
            lastvalue = CbMP7SetpointMaxVmax.Text;
        }
        private void CbMP7SetpointmaxVmax_Leave(object sender, System.EventArgs e)
        {
            SetValueFromControl(CbMP7SetpointMaxVmax, 1135, "WORD", 0, 100, 0.01);
        }
        private void CbMP7SetpointmaxVmax_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SetValueFromControl(CbMP7SetpointMaxVmax, 1135, "WORD", 0, 100, 0.01);
            }
        }
        private void CbMP7SetpointmaxVmax_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SetValueFromControl(CbMP7SetpointMaxVmax, 1135, "WORD", 0, 100, 0.01);
        }





        /// <summary>
        /// MP8 minimum goes to 1154, which is 1141 + 13, the number readMP8 maps to index 13 for
        /// CbMP8SetpointMinVmin.
        /// </summary>
        private void CbMP8SetpointMinVmin_Enter(object sender, System.EventArgs e)
        {
            lastvalue = CbMP8SetpointMinVmin.Text;
        }
        private void CbMP8SetpointMinVmin_Leave(object sender, System.EventArgs e)
        {
            SetValueFromControl(CbMP8SetpointMinVmin, 1154, "WORD", 0, 100, 0.01);
        }
        /// <summary>
        /// As with the other boxes, Return and the later Leave can both write the same text to
        /// 1154.
        /// </summary>
        private void CbMP8SetpointMinVmin_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SetValueFromControl(CbMP8SetpointMinVmin, 1154, "WORD", 0, 100, 0.01);
            }
        }
        private void CbMP8SetpointMinVmin_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SetValueFromControl(CbMP8SetpointMinVmin, 1154, "WORD", 0, 100, 0.01);
        }
    }
}
