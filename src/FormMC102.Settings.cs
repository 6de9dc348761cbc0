/*
 * Turns edits on the settings form into calls to SetMaskValue or SetValue, each with a fixed index
 * number, and a mask for SetMaskValue. The numeric text boxes all follow one pattern: Enter copies
 * the current text into the shared lastvalue field, and then either Return in KeyDown or losing
 * focus in Leave parses the text, checks its range, scales it and writes it. Text that is out of
 * range or cannot be parsed shows a message box and puts lastvalue back into the box. Check boxes,
 * radio buttons and combo boxes instead map their state to fixed bit patterns. Most of these
 * handlers write only while allowwrite is true; when it is false they change nothing.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class FormMC102 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is null when the designer created no components that need disposal, so
            // the check avoids a null reference. Managed cleanup runs only when disposing is true,
            // while base.Dispose always runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        private void Tb_ControllerSettings_Iconst_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {

                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // Accepts 0 to 65535 inclusive. Parsing uses the current culture, so the
                    // decimal separator follows the system locale.
                    if ((Convert.ToDouble(this.Tb_ControllerSettings_Iconst.Text) <= 65535) & (Convert.ToDouble(this.Tb_ControllerSettings_Iconst.Text) >= 0))
                    {
                        Monitor.Enter(this);
                        // Convert.ToUInt16 rounds to the nearest integer with ties going to even,
                        // so 12.5 becomes 12 and 12.6 becomes 13. The result goes into the shared
                        // ushortvalue field while the lock on this form is held.
                        ushortvalue = Convert.ToUInt16((Convert.ToDouble(Tb_ControllerSettings_Iconst.Text)));

                        // The full 16-bit mask 65535 covers every bit of the value written at
                        // index 27.
                        SetMaskValue(65535, ushortvalue, 27);
                        // lastvalue changes only after a write, so a later rejected entry falls
                        // back to this accepted text.
                        lastvalue = Tb_ControllerSettings_Iconst.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // lastvalue holds the text of the last accepted write or of the last box
                        // that was entered, because all the boxes share that one field.
                        MessageBox.Show("Only number (0 -> 65535)", "I const", MessageBoxButtons.OK);
                        Tb_ControllerSettings_Iconst.Text = lastvalue;
                    }
                }

            }
            catch (Exception)
            {
                // Parse failures get the same message and the same restore as values that are out
                // of range.
                MessageBox.Show("Only number (0 -> 65535)", "I const", MessageBoxButtons.OK);
                Tb_ControllerSettings_Iconst.Text = lastvalue;
            }
        }

        /// <summary>
        /// Repeats the KeyDown path without the key test, so tabbing or clicking away commits the
        /// same value that Return would.
        /// </summary>
        private void Tb_ControllerSettings_Iconst_Leave(object sender, EventArgs e)
        {
            try
            {

                if ((Convert.ToDouble(this.Tb_ControllerSettings_Iconst.Text) <= 65535) & (Convert.ToDouble(this.Tb_ControllerSettings_Iconst.Text) >= 0))
                {
                    Monitor.Enter(this);
                    ushortvalue = Convert.ToUInt16((Convert.ToDouble(Tb_ControllerSettings_Iconst.Text)));

                    SetMaskValue(65535, ushortvalue, 27);
                    lastvalue = Tb_ControllerSettings_Iconst.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (0 -> 65535)", "I const", MessageBoxButtons.OK);
                    Tb_ControllerSettings_Iconst.Text = lastvalue;
                }


            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 65535)", "I const", MessageBoxButtons.OK);
                Tb_ControllerSettings_Iconst.Text = lastvalue;
            }

        }





        /// <summary>
        /// Copies the text the box shows as focus arrives, so a rejected entry in this box restores
        /// exactly that text.
        /// </summary>
        private void Tb_ControllerSettings_TempSensCorr_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_TempSensCorr.Text;
        }



        private void Tb_ControllerSettings_TempSensCorr_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {

                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // The XOR of the two comparisons is true only when the value is above -200 and
                    // at most 199.99. For 50 it is true ^ false, which is true. For -250 it is
                    // true ^ true, and for 250 it is false ^ false, and both of those are false.
                    if ((Convert.ToDouble(Tb_ControllerSettings_TempSensCorr.Text) <= 199.99) ^ (Convert.ToDouble(Tb_ControllerSettings_TempSensCorr.Text) <= -200))
                    {
                        Monitor.Enter(this);
                        // Multiplying by 100 keeps two decimals as an integer, so -199.99 becomes
                        // -19999, which fits in Int16. Convert.ToInt16 rounds, so 12.34 * 100,
                        // which is 1233.999... in binary, still gives 1234. SetValue then writes
                        // it at index 30 without a mask.
                        shortvalue = Convert.ToInt16((Convert.ToDouble(Tb_ControllerSettings_TempSensCorr.Text)) * 100);

                        SetValue(shortvalue, 30);
                        lastvalue = Tb_ControllerSettings_TempSensCorr.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // The message text shows a comma as the decimal separator.
                        MessageBox.Show("Only number (-199,99 -> +199,99)", "Temp sensor corr.", MessageBoxButtons.OK);
                        Tb_ControllerSettings_TempSensCorr.Text = lastvalue;
                    }
                }

            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Temp sensor corr.", MessageBoxButtons.OK);
                Tb_ControllerSettings_TempSensCorr.Text = lastvalue;
            }
        }

        /// <summary>
        /// Same as the KeyDown handler but triggered by losing focus; it writes the same value at
        /// index 30.
        /// </summary>
        private void Tb_ControllerSettings_TempSensCorr_Leave(object sender, EventArgs e)
        {
            try
            {

                if ((Convert.ToDouble(Tb_ControllerSettings_TempSensCorr.Text) <= 199.99) ^ (Convert.ToDouble(Tb_ControllerSettings_TempSensCorr.Text) <= -200))
                {
                    Monitor.Enter(this);
                    shortvalue = Convert.ToInt16((Convert.ToDouble(Tb_ControllerSettings_TempSensCorr.Text)) * 100);

                    SetValue(shortvalue, 30);
                    lastvalue = Tb_ControllerSettings_TempSensCorr.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (-199,99 -> +199,99)", "Temp sensor corr.", MessageBoxButtons.OK);
                    Tb_ControllerSettings_TempSensCorr.Text = lastvalue;
                }


            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Temp sensor corr.", MessageBoxButtons.OK);
                Tb_ControllerSettings_TempSensCorr.Text = lastvalue;
            }
        }




        /// <summary>
        /// Copies the day heating text for restore on a rejected entry.
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
        }


        /// <summary>
        /// Uses the same range test as the sensor correction. The scaled result goes through the
        /// shared ushortvalue field and is written under mask 65535 at index 14.
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {

                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200))
                    {
                        Monitor.Enter(this);
                        // 21.5 becomes 2150 here. The conversion is Convert.ToUInt16, unlike the
                        // signed conversion used for the sensor correction.
                        ushortvalue = Convert.ToUInt16((Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text)) * 100);

                        SetMaskValue(65535, ushortvalue, 14);
                        lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
                    }
                }

            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
            }
        }


        /// <summary>
        /// Same as the day KeyDown handler, but triggered by losing focus.
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_Leave(object sender, EventArgs e)
        {
            try
            {

                if ((Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200))
                {
                    Monitor.Enter(this);
                    ushortvalue = Convert.ToUInt16((Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text)) * 100);

                    SetMaskValue(65535, ushortvalue, 14);
                    lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
                }


            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
            }
        }




        /// <summary>
        /// Copies the night heating text for restore on a rejected entry.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
        }

        /// <summary>
        /// Same as the day handler apart from the index: the scaled value is written at index 15.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {

                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200))
                    {
                        Monitor.Enter(this);
                        ushortvalue = Convert.ToUInt16((Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text)) * 100);

                        SetMaskValue(65535, ushortvalue, 15);
                        lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
                    }
                }


            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// Same as the night KeyDown handler, but triggered by losing focus.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_Leave(object sender, EventArgs e)
        {
            try
            {

                if ((Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200))
                {
                    Monitor.Enter(this);
                    ushortvalue = Convert.ToUInt16((Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text)) * 100);

                    SetMaskValue(65535, ushortvalue, 15);
                    lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
                }


            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
            }
        }





        /// <summary>
        /// Copies the depression heating text for restore on a rejected entry.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
        }

        /// <summary>
        /// Same pattern again, this time written at index 16 under the full mask.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {

                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200))
                    {
                        Monitor.Enter(this);
                        ushortvalue = Convert.ToUInt16((Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text)) * 100);

                        SetMaskValue(65535, ushortvalue, 16);
                        lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Same as the depression KeyDown handler, but triggered by losing focus.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_Leave(object sender, EventArgs e)
        {
            try
            {

                if ((Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200))
                {
                    Monitor.Enter(this);
                    ushortvalue = Convert.ToUInt16((Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text)) * 100);

                    SetMaskValue(65535, ushortvalue, 16);
                    lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
                }


            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
            }
        }





        /// <summary>
        /// Does nothing while allowwrite is false. Checking the box writes 2 under mask 2 at index
        /// 9. It then forces the value box to "100" and writes that value at index 10, so the
        /// manual value always starts at 100. Unchecking writes 0 under mask 2 and leaves index 10
        /// as it was.
        /// </summary>
        private void Tb_Outputs_ManualOverheat_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {

                if (Tb_Outputs_ManualOverheat.Checked == true)
                {

                    this.SetMaskValue((ushort)2, (ushort)2, 9);
                    Tb_Outputs_ManualOverheat_Value.Text = "100";
                    Monitor.Enter(this);

                    // The text was just set to "100", so this parse yields 100. Convert.ToInt64
                    // rounds, and the ushort cast keeps the low 16 bits.
                    ushort manualValue = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_Outputs_ManualOverheat_Value.Text));

                    // Mask 255 covers the low eight bits, which are enough for 0 to 100.
                    SetMaskValue(255, manualValue, 10);
                    lastvalue = Tb_Outputs_ManualOverheat_Value.Text;
                    Monitor.Exit(this);


                }



                else
                {
                    this.SetMaskValue((ushort)2, (ushort)0, 9);
                }
            }
        }





        /// <summary>
        /// Copies the manual value text for restore on a rejected entry.
        /// </summary>
        private void Tb_Outputs_ManualOverheat_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Outputs_ManualOverheat_Value.Text;
        }
        private void Tb_Outputs_ManualOverheat_Value_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {

                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // Accepts values above -0.1 up to 100. Convert.ToInt64 rounds to the nearest
                    // integer with ties going to even, so -0.05 gives 0 and 99.5 gives 100.
                    if ((Convert.ToDouble(Tb_Outputs_ManualOverheat_Value.Text) <= 100) ^ (Convert.ToDouble(Tb_Outputs_ManualOverheat_Value.Text) <= -0.1))
                    {
                        Monitor.Enter(this);
                        ushort manualValue = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_Outputs_ManualOverheat_Value.Text));

                        SetMaskValue(255, manualValue, 10);
                        lastvalue = Tb_Outputs_ManualOverheat_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                        Tb_Outputs_ManualOverheat_Value.Text = lastvalue;
                    }
                }


            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                Tb_Outputs_ManualOverheat_Value.Text = lastvalue;
            }
        }
        /// <summary>
        /// Same as the KeyDown handler but triggered by losing focus; it writes the rounded value
        /// under mask 255 at index 10.
        /// </summary>
        private void Tb_Outputs_ManualOverheat_Value_Leave(object sender, EventArgs e)
        {
            try
            {

                if ((Convert.ToDouble(Tb_Outputs_ManualOverheat_Value.Text) <= 100) ^ (Convert.ToDouble(Tb_Outputs_ManualOverheat_Value.Text) <= -0.1))
                {
                    Monitor.Enter(this);
                    ushort manualValue = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_Outputs_ManualOverheat_Value.Text));

                    SetMaskValue(255, manualValue, 10);
                    lastvalue = Tb_Outputs_ManualOverheat_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                    Tb_Outputs_ManualOverheat_Value.Text = lastvalue;
                }


            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                Tb_Outputs_ManualOverheat_Value.Text = lastvalue;
            }

        }









        /// <summary>
        /// Each known text selects a two-bit code under mask 3 at index 4: None is 0, Even is 1 and
        /// Odd is 2. Any other text writes nothing.
        /// </summary>
        private void CbSerialPortSettingsParity_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbSerialPortSettingsParity.Text == "None") SetMaskValue(3, 0, 4);
                if (CbSerialPortSettingsParity.Text == "Even") SetMaskValue(3, 1, 4);
                if (CbSerialPortSettingsParity.Text == "Odd") SetMaskValue(3, 2, 4);
            }


        }
        /// <summary>
        /// Stop bits use mask 4, a single bit that does not overlap the parity mask 3, although
        /// both settings use index 4. One writes 0 and Two writes 4, which is that bit set.
        /// </summary>
        private void CbSerialPortSettingsStopBits_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbSerialPortSettingsStopBits.Text == "One") SetMaskValue(4, 0, 4);
                if (CbSerialPortSettingsStopBits.Text == "Two") SetMaskValue(4, 4, 4);
            }


        }



        /// <summary>
        /// Calls writealltoeeprom directly, with no allowwrite check.
        /// </summary>
        private void BtWriteAllToEeprom_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }
        /// <summary>
        /// Unlike most handlers here, these two are not gated by allowwrite. They run on every
        /// checked change, whether the button became checked or unchecked. Both use mask 15 at
        /// index 8, the same as the shutdown check box: radioButton1 writes 1 and radioButton2
        /// writes 0.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(15, 1, 8);
        }
        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(15, 0, 8);
        }




        /// <summary>
        /// Writes 1 or 0 under mask 15 at index 8, depending on the check state. These are the same
        /// bits the two radio buttons above set.
        /// </summary>
        private void Chb_ControllerSettings_Shutdownoutput_ON_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_ControllerSettings_Shutdownoutput_ON.Checked == true)
                {
                    SetMaskValue(15, 1, 8);

                }
                else
                {
                    SetMaskValue(15, 0, 8);
                }
            }
        }
        /// <summary>
        /// Calls reset directly, with no confirmation and no allowwrite check.
        /// </summary>
        private void sWResetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            reset();
        }
        /// <summary>
        /// The three valve power correction buttons share mask 3840 (0x0F00, bits 8 to 11) at index
        /// 8, which does not overlap mask 15. 256 is 1 shifted left by 8 and 512 is 2 shifted left
        /// by 8, so each code sits inside that mask.
        /// </summary>
        private void RbValvePowerCorr_1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                // The button being unchecked also raises CheckedChanged, but its Checked is false,
                // so switching buttons produces a single write from the newly checked one.
                if (RbValvePowerCorr_1.Checked == true)
                {
                    SetMaskValue(3840, 256, 8);

                }

            }
        }
        /// <summary>
        /// Writes code 2 (512) into bits 8 to 11 when this button becomes checked.
        /// </summary>
        private void RbValvePowerCorr_2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (RbValvePowerCorr_2.Checked == true)
                {
                    SetMaskValue(3840, 512, 8);

                }

            }
        }
        /// <summary>
        /// Writes 0 into bits 8 to 11 when this button becomes checked, clearing whichever code the
        /// other two buttons set.
        /// </summary>
        private void RbValvePowerCorr_Off_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (RbValvePowerCorr_Off.Checked == true)
                {
                    SetMaskValue(3840, 0, 8);

                }

            }
        }
    }
}
