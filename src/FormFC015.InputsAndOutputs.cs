/*
 * Lets the user edit controller settings and manual output overrides on a form, and writes each
 * accepted value through SetMaskValue as a mask, a value and a third argument. Text fields record
 * their text in the shared lastvalue field when they get focus. On Return or on losing focus, the
 * text is parsed, range-checked with an XOR of two comparisons, scaled and written. Rejected or
 * unparsable text shows a message box and restores lastvalue. Combo boxes, check boxes and radio
 * buttons turn one choice into a set or cleared bit, and write only while allowwrite is true. The
 * reset path pauses ReadingTimer, polls a status word up to three times, then confirms through
 * SetValue.
 */
namespace Caldelio
{
    using System;
    using System.Windows.Forms;
    using ESG.RcWare.SCADA.Runtime.Shared.Data;
    public partial class FormFC015 : Form
    {
        /// <summary>
        /// Stores the text this field held when it got focus, so KeyDown or Leave can put it back
        /// if the edit is rejected.
        /// </summary>
        private void Tb_Temperature_MaxUserSettingsTemp_Enter(object sender, EventArgs e)

        {
            lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
        }


        private void Tb_Temperature_MaxUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
        {



            try
            {
                if (e.KeyCode == Keys.Return)
                {

                    // The XOR is true only when the first comparison holds and the second does
                    // not, so -200 < x <= 199.99 is accepted: 25.5 gives true^false = true, 250
                    // gives false^false = false, and -250 gives true^true = false.
                    if ((((Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= -200))))

                    {
                        // Holds the form's monitor across the write and the lastvalue update, so
                        // the pair runs as one step with respect to other code that locks the
                        // form.
                        System.Threading.Monitor.Enter(this);

                        // Scales by 100 to a whole number. For example, 25.5 becomes 2550 and
                        // -12.34 becomes -1234. Convert.ToInt64 rounds to the nearest integer,
                        // with ties going to the even one.
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) * 100);

                        // The full 16-bit mask 0xffff passes the whole scaled number, with 0x23 as
                        // the third argument.
                        SetMaskValue(0xffff, value, 0x23);



                        // The accepted text becomes the new restore point, so a later bad entry
                        // reverts to this value and not to the text present at focus time.
                        lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // The value parsed but fell outside the accepted range; the user is told
                        // and the field reverts.
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;


                        // Displays the MessageBox.
                        result = MessageBox.Show(message, caption, buttons);
                        // Puts back the text saved on Enter or on the last accepted write.
                        Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;

                    }


                }
            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;


                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;

            }


        }



        /// <summary>
        /// Runs the same check and write as the Return path whenever focus leaves the field, with
        /// no key test. Tabbing away from bad text therefore also shows the message and reverts.
        /// </summary>
        private void Tb_Temperature_MaxUserSettingsTemp_Leave(object sender, EventArgs e)
        {


            try
            {



                // Same window, -200 < x <= 199.99, scaled by 100 before the write.
                if ((((Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= -200))))

                {
                    System.Threading.Monitor.Enter(this);
                    long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) * 100);
                    SetMaskValue(0xffff, value, 0x23);


                    lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;


                    // Displays the MessageBox.
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;

                }
            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;


                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;

            }





        }

        /// <summary>
        /// Turns the DI1 regulation choice into bit 0x100 with third argument 0x19: "Regulation
        /// enable" sets it and "Regulation disable" clears it. Any other text writes nothing.
        /// </summary>
        private void Cb_Inputs_DI1_regulation_SelectedIndexChanged(object sender, EventArgs e)

        {
            // While allowwrite is false, a change of selection, including one made from code,
            // sends nothing.
            if (allowwrite)
            {

                if (Cb_Inputs_DI1_regulation.Text == "Regulation enable")
                {
                    SetMaskValue(0x100, 0x100, 0x19);
                }
                if (Cb_Inputs_DI1_regulation.Text == "Regulation disable")
                {
                    SetMaskValue(0x100, 0, 0x19);
                }


            }

        }

        /// <summary>
        /// Same as the DI1 handler, but on bit 0x200 of the same 0x19 target.
        /// </summary>
        private void Cb_Inputs_DI2_regulation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {

                if (Cb_Inputs_DI2_regulation.Text == "Regulation enable")
                {
                    SetMaskValue(0x200, 0x200, 0x19);
                }
                if (Cb_Inputs_DI2_regulation.Text == "Regulation disable")
                {
                    SetMaskValue(0x200, 0, 0x19);
                }


            }
        }

        /// <summary>
        /// The DI1 normal state uses bit 0x400 with 0x19. "Normally close" clears the bit and
        /// "Normally open" sets it, the reverse polarity of the regulation combos.
        /// </summary>
        private void Cb_Inputs_DI1_NormalState_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {

                if (Cb_Inputs_DI1_NormalState.Text == "Normally close")
                {
                    SetMaskValue(0x400, 0, 0x19);
                }
                if (Cb_Inputs_DI1_NormalState.Text == "Normally open")
                {
                    SetMaskValue(0x400, 0x400, 0x19);
                }


            }
        }

        /// <summary>
        /// The DI2 normal state follows the DI1 rule on bit 0x800.
        /// </summary>
        private void Cb_Inputs_DI2_NormalState_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {

                if (Cb_Inputs_DI2_NormalState.Text == "Normally close")
                {
                    SetMaskValue(0x800, 0, 0x19);
                }
                if (Cb_Inputs_DI2_NormalState.Text == "Normally open")
                {
                    SetMaskValue(0x800, 0x800, 0x19);
                }


            }
        }

        /// <summary>
        /// When Chb_Outputs_ManualOverVAV is checked, this sets flag bit 0x1 with 0x9 and forces a
        /// level of 100 into the high byte of that same 0x9 target. Unchecking clears only the
        /// flag.
        /// </summary>
        private void Chb_Outputs_ManualOverFan_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Outputs_ManualOverVAV.Checked == true)
                {
                    SetMaskValue(0x1, 0x1, 0x9);
                    // The text is set before it is parsed, so the write below always sends 100,
                    // and lastvalue becomes "100".
                    Cb_Outputs_ManualOverVAV_Value.Text = "100";
                    System.Threading.Monitor.Enter(this);
                    // Moves the level into the high byte: 100 << 8 = 25600 (0x6400), matching mask
                    // 0xFF00.
                    ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverVAV_Value.Text)) << 8);
                    SetMaskValue(0xFF00, value, 0x9);
                    lastvalue = Cb_Outputs_ManualOverVAV_Value.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    // The level byte written earlier is left as it is; only bit 0x1 is cleared.
                    SetMaskValue(0x1, 0, 0x9);
                }
            }
        }

        /// <summary>
        /// Heat override: flag bit 0x2 goes to 0x9, while the forced level of 100 goes to the low
        /// byte (mask 0xff) of a different target, 0xa.
        /// </summary>
        private void Chb_Outputs_ManualOverHeat_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Outputs_ManualOverHeat.Checked == true)
                {
                    SetMaskValue(0x2, 0x2, 0x9);
                    Cb_Outputs_ManualOverHeat_Value.Text = "100";
                    System.Threading.Monitor.Enter(this);
                    // No shift here: the heat level sits in the low byte of 0xa, and the cool
                    // level uses the high byte.
                    ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text)));
                    SetMaskValue(0xff, value, 0xa);
                    lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    SetMaskValue(0x2, 0, 0x9);
                }
            }
        }

        /// <summary>
        /// Cool override: flag bit 0x4 with 0x9, and a forced level of 100 shifted into the high
        /// byte of 0xa. So 0xa carries heat in bits 0-7 and cool in bits 8-15.
        /// </summary>
        private void Chb_Outputs_ManualOverCool_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Outputs_ManualOverCool.Checked == true)
                {
                    SetMaskValue(0x4, 0x4, 0x9);
                    Cb_Outputs_ManualOverCool_Value.Text = "100";
                    System.Threading.Monitor.Enter(this);
                    // 100 << 8 = 25600, written under mask 0xff00 so only the upper byte of 0xa is
                    // targeted.
                    ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text)) << 8);
                    SetMaskValue(0xff00, value, 0xa);
                    lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    SetMaskValue(0x4, 0, 0x9);
                }
            }
        }

        /// <summary>
        /// Saves the heat level text at focus, as the restore point for KeyDown and Leave.
        /// </summary>
        private void Cb_Outputs_ManualOverHeat_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
        }

        /// <summary>
        /// Commits the heat override level on Return. This handler does not test allowwrite.
        /// </summary>
        private void Cb_Outputs_ManualOverHeat_Value_KeyDown(object sender, KeyEventArgs e)
        {


            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts -0.1 < x <= 100. For example, 50 gives true^false, while 101 gives
                    // false^false and -1 gives true^true, both rejected.
                    if ((((Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= 100) ^ (Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= -0.1))))
                    {

                        System.Threading.Monitor.Enter(this);
                        // Rounds to a whole percent: 42.6 becomes 43 and 42.5 becomes 42 (ties go
                        // to even). -0.05 rounds to 0, so the ushort cast never sees a negative
                        // number from an accepted entry.
                        ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text)));





                        // Mask 0xff places the level in the low byte of 0xa, apart from the cool
                        // level's 0xff00 byte.
                        SetMaskValue(0xff, value, 0xa);

                        lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;


                        // Displays the MessageBox.
                        result = MessageBox.Show(message, caption, buttons);
                        // Reverts to the last saved heat text after the range message.
                        Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;

                    }
                }
            }
            catch (Exception ex)
            {
                // A parse or conversion exception shows the same message and reverts, so empty
                // text never reaches SetMaskValue.
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;


                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;

            }



        }

        /// <summary>
        /// Focus-loss counterpart of the heat KeyDown handler, with the same -0.1 &lt; x &lt;= 100
        /// window and the same low-byte write to 0xa.
        /// </summary>
        private void Cb_Outputs_ManualOverHeat_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((((Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= 100) ^ (Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= -0.1))))
                {
                    System.Threading.Monitor.Enter(this);
                    ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text)));





                    SetMaskValue(0xff, value, 0xa);

                    lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;


                    // Displays the MessageBox.
                    result = MessageBox.Show(message, caption, buttons);

                    // Reverts after the message is closed.
                    Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;

                }
            }
            catch (Exception ex)
            {
                // Unparsable text on leave is handled like an out-of-range value.
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;


                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;

            }

        }



        /// <summary>
        /// Saves the cool level text at focus for later restore.
        /// </summary>
        private void Cb_Outputs_ManualOverCool_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
        }

        /// <summary>
        /// Commits the cool override level on Return. It is written to the high byte of 0xa.
        /// </summary>
        private void Cb_Outputs_ManualOverCool_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {

                if (e.KeyCode == Keys.Return)
                {
                    // Same -0.1 < x <= 100 window as the heat field.
                    if ((((Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= 100) ^ (Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= -0.1))))
                    {

                        System.Threading.Monitor.Enter(this);
                        // For example, 75 rounds to 75 and shifts to 75 << 8 = 19200 (0x4B00).
                        ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text)) << 8);
                        SetMaskValue(0xff00, value, 0xa);
                        lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;


                        // Displays the MessageBox.
                        result = MessageBox.Show(message, caption, buttons);
                        Cb_Outputs_ManualOverCool_Value.Text = lastvalue;

                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;


                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                Cb_Outputs_ManualOverCool_Value.Text = lastvalue;

            }
        }

        /// <summary>
        /// Focus-loss version of the cool handler; it validates and writes exactly as on Return.
        /// </summary>
        private void Cb_Outputs_ManualOverCool_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((((Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= 100) ^ (Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= -0.1))))

                {
                    System.Threading.Monitor.Enter(this);
                    // The level is shifted by 8 to fit mask 0xff00.
                    ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text)) << 8);
                    SetMaskValue(0xff00, value, 0xa);
                    lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;


                    // Displays the MessageBox.
                    result = MessageBox.Show(message, caption, buttons);
                    Cb_Outputs_ManualOverCool_Value.Text = lastvalue;

                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;


                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                Cb_Outputs_ManualOverCool_Value.Text = lastvalue;

            }
        }




        /// <summary>
        /// Bit 0x80 with 0x1c follows this radio button: it is cleared while 2-pipe is checked and
        /// set otherwise. CheckedChanged fires both when the button gains and when it loses its
        /// check, so both states get written.
        /// </summary>
        private void Rb_ControllerType_FancoilType_2pipe_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerType_FancoilType_2pipe.Checked)
                {
                    SetMaskValue(0x80, 0, 0x1c);
                }
                else
                {

                    SetMaskValue(0x80, 0x80, 0x1c);


                }
            }

        }



        /// <summary>
        /// Maps the check box directly to bit 0x20 with 0x9: checked sets it and unchecked clears
        /// it.
        /// </summary>
        private void ChbOutputsManualSWCO_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (ChbOutputsManualSWCO.Checked)
                {
                    SetMaskValue(0x20, 0x20, 0x9);
                }
                else
                {
                    SetMaskValue(0x20, 0, 0x9);
                }
            }
        }



        /// <summary>
        /// Writes bit 0x1 of 0x1f as 0 and then 1, so the target sees a falling edge followed by a
        /// rising one. Swapping the calls would leave the bit at 0.
        /// </summary>
        private void Bt_Digital_LatchDI1Clear_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x1, 0, 0x1f);
            SetMaskValue(0x1, 0x1, 0x1f);
        }

        /// <summary>
        /// Three latch choices for DI1: "Disabled" clears bit 0x1 in 0x1f. Both "Log" options set
        /// that bit, and 0x1e then takes 1 for "Log(1)" or 0 for "Log(0)".
        /// </summary>
        private void Cb_Digital_LatchStateDI1Enabled_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {

                if (Cb_Digital_LatchStateDI1Enabled.Text == "Disabled")
                {
                    SetMaskValue(0x1, 0, 0x1f);
                }
                // Enables the latch in 0x1f, then sets the matching bit in 0x1e.
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(1)")
                {
                    SetMaskValue(0x1, 0x1, 0x1f);
                    SetMaskValue(0x1, 0x1, 0x1e);
                }
                // Enables the latch in 0x1f, then clears the bit in 0x1e.
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(0)")
                {
                    SetMaskValue(0x1, 0x1, 0x1f);
                    SetMaskValue(0x1, 0, 0x1e);
                }
            }
        }

        /// <summary>
        /// DI2 version of the latch choice, using bit 0x2 in the same 0x1f and 0x1e targets.
        /// </summary>
        private void Cb_Digital_LatchStateDI2Enabled_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {

                if (Cb_Digital_LatchStateDI2Enabled.Text == "Disabled")
                {
                    SetMaskValue(0x2, 0, 0x1f);
                }
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(1)")
                {
                    SetMaskValue(0x2, 0x2, 0x1f);
                    SetMaskValue(0x2, 0x2, 0x1e);
                }
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(0)")
                {
                    SetMaskValue(0x2, 0x2, 0x1f);
                    SetMaskValue(0x2, 0, 0x1e);
                }

            }

        }

        /// <summary>
        /// Writes bit 0x40 with 0x1c according to Rb_ControllerSettings_Convector_Enable: set when
        /// it is checked, cleared otherwise.
        /// </summary>
        private void Rb_ControllerSettings_Autocalibration_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_Convector_Enable.Checked)
                {
                    SetMaskValue(0x40, 0x40, 0x1c);
                }
                else
                {
                    SetMaskValue(0x40, 0, 0x1c);
                }


            }
        }

        /// <summary>
        /// A second latch mapping for DI1. "Disabled" clears bit 0x1 in 0x1e. The Log choices set
        /// it in 0x1e and put 1 or 0 into bit 0x1 of 0x25. The clear button is enabled only while a
        /// Log mode is chosen.
        /// </summary>
        private void Cb_Digital_LatchStateDI1Enabled_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            if (allowwrite)
            {

                if (Cb_Digital_LatchStateDI1Enabled.Text == "Disabled")
                {
                    SetMaskValue(0x1, 0, 0x1e);
                    // Disabling the button stops clear pulses from being sent while latching is
                    // off.
                    Bt_Digital_LatchDI1Clear.Enabled = false;
                }
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(1)")
                {
                    SetMaskValue(0x1, 0x1, 0x1e);
                    SetMaskValue(0x1, 0x1, 0x25);
                    Bt_Digital_LatchDI1Clear.Enabled = true;
                }
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(0)")
                {
                    SetMaskValue(0x1, 0x1, 0x1e);
                    SetMaskValue(0x1, 0, 0x25);
                    Bt_Digital_LatchDI1Clear.Enabled = true;
                }
            }
        }

        /// <summary>
        /// DI2 counterpart: bit 0x2 in 0x1e and 0x25, and it toggles Bt_Digital_LatchDI2Clear.
        /// </summary>
        private void Cb_Digital_LatchStateDI2Enabled_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            if (allowwrite)
            {

                if (Cb_Digital_LatchStateDI2Enabled.Text == "Disabled")
                {
                    SetMaskValue(0x2, 0, 0x1e);
                    Bt_Digital_LatchDI2Clear.Enabled = false;
                }
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(1)")
                {
                    SetMaskValue(0x2, 0x2, 0x1e);
                    SetMaskValue(0x2, 0x2, 0x25);
                    Bt_Digital_LatchDI2Clear.Enabled = true;

                }
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(0)")
                {
                    SetMaskValue(0x2, 0x2, 0x1e);
                    SetMaskValue(0x2, 0, 0x25);
                    Bt_Digital_LatchDI2Clear.Enabled = true;
                }

            }

        }

        /// <summary>
        /// Pulses bit 0x1 of 0x1e, first 0 and then 1, leaving it set afterwards.
        /// </summary>
        private void Bt_Digital_LatchDI1Clear_Click_1(object sender, EventArgs e)
        {
            SetMaskValue(0x1, 0, 0x1e);
            SetMaskValue(0x1, 0x1, 0x1e);
        }

        /// <summary>
        /// Same pulse on bit 0x2 of 0x1e.
        /// </summary>
        private void Bt_Digital_DI2Clear_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x2, 0, 0x1e);
            SetMaskValue(0x2, 0x2, 0x1e);
        }

        /// <summary>
        /// The menu item runs the blocking reset sequence below.
        /// </summary>
        private void sWResetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            reset();

        }

        /// <summary>
        /// Sends the reset request, then polls a status word up to three times, 100 ms apart, for
        /// bit 0x2000. If it appears, 1 is written through SetValue to 1001 and "Reset OK!" is
        /// shown; otherwise "Reset error!" is shown. Everything runs on the calling UI thread, so
        /// the form does not respond while it waits.
        /// </summary>
        private void reset()
        {
            // ReadingTimer is stopped for the whole sequence and started again at the end on both
            // the success and the error path.
            this.ReadingTimer.Enabled = false;
            // Sets bit 0x2 with third argument 0x2 before any polling starts.
            SetMaskValue(0x2, 0x2, 0x2);
            bool resetok = false;
            // At most three reads: a status that never shows the bit costs about 3 x 100 ms before
            // the error message.
            for (int i = 0; i < 3; i++)
            {
                // Registers the variables again and refreshes mStatusItem on every attempt, so
                // each check reads a new value from m100Variables[0].
                CreateAndRegisterVariables100(2, 1);
                mDriver.UpdateItem(mStatusItem);
                long myvalue = this.m100Variables[0].GetInt64(0, out attributes, ValueTransformation.Convert2CODESys);
                // Only bit 0x2000 counts. For example, 0x2004 passes (0x2004 & 0x2000 = 0x2000)
                // and 0x0004 fails.
                if ((myvalue & 0x2000) > 0)
                {
                    // The confirmation write happens only after the bit is seen, and before the
                    // success message.
                    SetValue(1, 1001);
                    string message = "Reset OK!";
                    string caption = "Reset";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    resetok = true;
                    break;

                }

                // Waits only after a failed check; a success breaks out first.
                System.Threading.Thread.Sleep(100);
            }
            // resetok stays false only when none of the three reads showed bit 0x2000.
            if (!resetok)
            {
                string message = "Reset error!";
                string caption = "Reset error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
            }
            // Restarting the timer here lets normal reading resume whatever the outcome.
            this.ReadingTimer.Enabled = true;

        }


        /// <summary>
        /// Writes one short value to the item at adresa. It first reads the item to get its current
        /// attributes, and skips the write with a message box when bit 0x2 of the read Quality is
        /// set.
        /// </summary>
        private void SetValue(short setvalue, int adresa)
        {

            // Registers the address so that mStatus and mStatusItem refer to it before the read.
            CreateAndRegisterVariables(adresa);
            mDriver.UpdateItem(mStatusItem);
            ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes attributes;
            // The read value itself is not used; the call provides the attributes whose quality
            // decides the write and which are passed back with it.
            long myvalue = mStatus.GetInt64(0, out attributes, ValueTransformation.Convert2CODESys);
            // Tests only bit 0x2 of Quality; other quality bits do not block the write.
            bool commerror = ((int)attributes.Quality & 0x2) == 0x2;
            if (commerror == true)
            {
                // Communication error handling
                string message = "Set error!";
                string caption = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
            }
            else
            {

                // Sets the write value with the attributes just read and sends it with WriteItem.
                // Without the WriteItem call, nothing reaches the driver.
                mStatus.SetInt64Value(ValueSelection.WriteValue, setvalue, attributes, ValueTransformation.Convert2CODESys);
                mDriver.WriteItem(mStatusItem);
            }



        }

        /// <summary>
        /// Saves the VAV override level text at focus.
        /// </summary>
        private void Cb_Outputs_ManualOverVAV_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Outputs_ManualOverVAV_Value.Text;
        }

        /// <summary>
        /// Commits the VAV override level on Return into the high byte of 0x9, next to the flag
        /// bits written by the check box handlers.
        /// </summary>
        private void Cb_Outputs_ManualOverVAV_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts -0.1 < x <= 100, with the same XOR rule as the other level fields.
                    if ((((Convert.ToDouble(Cb_Outputs_ManualOverVAV_Value.Text) <= 100) ^ (Convert.ToDouble(Cb_Outputs_ManualOverVAV_Value.Text) <= -0.1))))
                    {

                        System.Threading.Monitor.Enter(this);
                        // For example, 30 becomes 30 << 8 = 7680 (0x1E00).
                        ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverVAV_Value.Text)) << 8);





                        // Mask 0xFF00 places the level in the upper byte of 0x9.
                        SetMaskValue(0xFF00, value, 0x9);

                        lastvalue = Cb_Outputs_ManualOverVAV_Value.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;


                        // Displays the MessageBox.
                        result = MessageBox.Show(message, caption, buttons);
                        Cb_Outputs_ManualOverVAV_Value.Text = lastvalue;

                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;


                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                Cb_Outputs_ManualOverVAV_Value.Text = lastvalue;

            }
        }



        /// <summary>
        /// Focus-loss version of the VAV level commit, with the same check and high-byte write.
        /// </summary>
        private void Cb_Outputs_ManualOverVAV_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((((Convert.ToDouble(Cb_Outputs_ManualOverVAV_Value.Text) <= 100) ^ (Convert.ToDouble(Cb_Outputs_ManualOverVAV_Value.Text) <= -0.1))))
                {

                    System.Threading.Monitor.Enter(this);
                    // Shifts the rounded level by 8 for mask 0xFF00.
                    ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverVAV_Value.Text)) << 8);





                    SetMaskValue(0xFF00, value, 0x9);

                    lastvalue = Cb_Outputs_ManualOverVAV_Value.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;


                    // Displays the MessageBox.
                    result = MessageBox.Show(message, caption, buttons);

                    Cb_Outputs_ManualOverVAV_Value.Text = lastvalue;

                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;


                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                Cb_Outputs_ManualOverVAV_Value.Text = lastvalue;

            }
        }



        /// <summary>
        /// Commits the VAV minimum on Return, but only while allowwrite is true. Unlike the
        /// temperature field, it accepts a comma or a dot as the decimal separator.
        /// </summary>
        private void TbVAVminimum_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {

                if (allowwrite)
                {
                    try
                    {

                        // A comma becomes a dot and the text is parsed with the invariant culture,
                        // so "2,5" and "2.5" both give 2.5. A grouping comma such as "1,000" would
                        // become "1.000", which parses as 1.
                        double x = Convert.ToDouble(TbVAVminimum.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
                        // Accepts -0.01 < x <= 10. For example, 10 passes, 10.5 gives false^false,
                        // and -1 gives true^true.
                        if ((((x <= 10) ^ (x <= -0.01))))
                        {

                            System.Threading.Monitor.Enter(this);
                            // Scales by 100: 2.5 becomes 250 and 10 becomes 1000, so the ushort
                            // always holds the accepted range.
                            ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(x) * 100));





                            // Writes the full 16 bits with 0x89.
                            SetMaskValue(0xFFFF, value, 0x89);

                            lastvalue = TbVAVminimum.Text;
                            System.Threading.Monitor.Exit(this);
                        }
                        else
                        {
                            string message = "Only number (0-10)";
                            string caption = "Only number (0-10)";
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            DialogResult result;


                            // Displays the MessageBox.
                            result = MessageBox.Show(message, caption, buttons);
                            TbVAVminimum.Text = lastvalue;

                        }
                    }
                    catch (Exception ex)
                    {
                        string message = "Only number (0-10)";
                        string caption = "Only number (0-10)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;


                        // Displays the MessageBox.
                        result = MessageBox.Show(message, caption, buttons);
                        TbVAVminimum.Text = lastvalue;

                    }
                }
            }
        }

        /// <summary>
        /// Focus-loss version of the VAV minimum commit; it also does nothing while allowwrite is
        /// false.
        /// </summary>
        private void TbVAVminimum_Leave(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                try
                {

                    // Same comma-to-dot, invariant-culture parse as on Return.
                    double x = Convert.ToDouble(TbVAVminimum.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
                    if ((((x <= 10) ^ (x <= -0.01))))
                    {

                        System.Threading.Monitor.Enter(this);
                        ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(x) * 100));





                        // Same scaled write to 0x89.
                        SetMaskValue(0xFFFF, value, 0x89);

                        lastvalue = TbVAVminimum.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0-10)";
                        string caption = "Only number (0-10)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;


                        // Displays the MessageBox.
                        result = MessageBox.Show(message, caption, buttons);

                        TbVAVminimum.Text = lastvalue;

                    }
                }
                catch (Exception ex)
                {
                    string message = "Only number (0-10)";
                    string caption = "Only number (0-10)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;


                    // Displays the MessageBox.
                    result = MessageBox.Show(message, caption, buttons);
                    TbVAVminimum.Text = lastvalue;

                }
            }
        }

        /// <summary>
        /// Saves the VAV minimum text at focus, as the restore point.
        /// </summary>
        private void TbVAVminimum_Enter(object sender, EventArgs e)
        {

            lastvalue = TbVAVminimum.Text;
        }

        /// <summary>
        /// Saves the AQ band text at focus, as the restore point.
        /// </summary>
        private void TbAQPband_Enter(object sender, EventArgs e)
        {
            lastvalue = TbAQPband.Text;
        }

        /// <summary>
        /// Commas are replaced with dots and the text is parsed invariantly. Accepts
        /// -0.01 &lt; a &lt;= 5000.
        /// </summary>
        private void TbAQPband_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Return triggers the commit, and only while allowwrite is true.
            if (e.KeyCode == Keys.Return)
            {
                if (allowwrite)
                {
                    try
                    {

                        double a = Convert.ToDouble(TbAQPband.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);

                        // For example, 1200 passes, while 6000 gives false^false and -5 gives
                        // true^true.
                        if ((((a <= 5000) ^ (a <= -0.01))))
                        {

                            System.Threading.Monitor.Enter(this);
                            // The band is rounded to a whole number with no scaling: 1200.4
                            // becomes 1200, and at most 5000 fits in a ushort.
                            ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(a)));





                            // Writes the full 16 bits with 0x8a.
                            SetMaskValue(0xFFFF, value, 0x8a);

                            lastvalue = TbAQPband.Text;
                            System.Threading.Monitor.Exit(this);
                        }
                        else
                        {
                            string message = "Only number (0-5000)";
                            string caption = "Only number (0-5000)";
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            DialogResult result;


                            // Displays the MessageBox.
                            result = MessageBox.Show(message, caption, buttons);
                            TbAQPband.Text = lastvalue;

                        }
                    }
                    catch (Exception ex)
                    {
                        string message = "Only number (0-5000)";
                        string caption = "Only number (0-5000)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;


                        // Displays the MessageBox.
                        result = MessageBox.Show(message, caption, buttons);
                        TbAQPband.Text = lastvalue;

                    }
                }
            }
        }

        /// <summary>
        /// Focus-loss version of the AQ band commit, with the same separator handling, window and
        /// write to 0x8a.
        /// </summary>
        private void TbAQPband_Leave(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                try
                {

                    double a = Convert.ToDouble(TbAQPband.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);

                    // Same -0.01 < a <= 5000 window as the Return path.
                    if ((((a <= 5000) ^ (a <= -0.01))))
                    {

                        System.Threading.Monitor.Enter(this);
                        // Rounds to the nearest integer before the 16-bit write.
                        ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(a)));





                        SetMaskValue(0xFFFF, value, 0x8a);

                        lastvalue = TbAQPband.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0-5000)";
                        string caption = "Only number (0-5000)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;


                        // Displays the MessageBox.
                        result = MessageBox.Show(message, caption, buttons);
                        TbAQPband.Text = lastvalue;

                    }
                }
                catch (Exception ex)
                {
                    string message = "Only number (0-5000)";
                    string caption = "Only number (0-5000)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;


                    // Displays the MessageBox.
                    result = MessageBox.Show(message, caption, buttons);
                    TbAQPband.Text = lastvalue;

                }
            }
        }

        /// <summary>
        /// Saves the AQ setpoint text at focus, for use as a restore value.
        /// </summary>
        private void TbAQsetpoint_Enter(object sender, EventArgs e)
        {
            lastvalue = TbAQsetpoint.Text;
        }


    }

}
