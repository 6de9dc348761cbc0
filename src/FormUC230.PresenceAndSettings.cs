/*
 * Turns edits on this form into masked writes through SetMaskValue, and runs a calibration
 * sequence for analog input AI1 over serialPort1. Each write passes a mask, a value that lies
 * inside that mask, and a target number (22, 25, 26, 27, 28, 38, 40, 41, 42, 43 or 45), so one
 * target can hold several independent settings in separate bits or bytes. The radio button, check
 * box and combo box handlers write only while the shared allowwrite flag is true. The text box
 * handlers pair up: Enter saves the current text in the shared lastvalue field, and Return or
 * Leave checks the range, scales the number and writes it, or shows a message and puts lastvalue
 * back.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using ESG.RcWare.SCADA.Runtime;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
namespace Caldelio
{
    public partial class FormUC230 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs a fixed, blocking calibrator sequence of about 15 seconds of Thread.Sleep in total
        /// (1 + 3 + 3 + 3 + 5), then reads the status value back and logs the deviation as OK or
        /// BAD in TbInitialization. It has no exception handling, so a failing Open or Write goes
        /// straight to the caller.
        /// </summary>
        private void kalibruj()
        {
            string kalibmessage = "Connect calibrator on AI1.";
            string kalibcaption = "Connect calibrator on AI1.";
            MessageBoxButtons kalibbuttons = MessageBoxButtons.OK;
            DialogResult kalibresult;
            // The dialog offers only OK and the result is never examined, so the sequence
            // continues as soon as it is closed.
            kalibresult = MessageBox.Show(kalibmessage, kalibcaption, kalibbuttons); //Message box created

                serialPort1.Open();
                // A one second pause between opening the port and sending the first command to the
                // instrument.
                Thread.Sleep(1000);
                // REM puts the instrument under remote control, and LOC at the end of the method
                // releases it, so the two must stay paired around every other command.
                serialPort1.Write("REM\n"); //Remote control
                TbInitialization.AppendText("Calibrator connected\r\n");
                TbInitialization.AppendText("Calibrating...\r\n");

                //calibration Ohm AI1
                serialPort1.Write("RANGE_OUT OHM5000\n");
                serialPort1.Write("OUT 0.0000e+0000\n"); //Set output 0ohm
                // The same pattern repeats at each output point: set the calibrator output, wait 3
                // s, then make two calls on target 2. The first passes 0x80 under mask 0x80; the
                // second puts a code in the upper nibble (mask 0xF0).
                Thread.Sleep(3000);
                SetMaskValue(0x80, 0x80, 2);                    // Zero correction
                SetMaskValue(0xF0, 0x20, 2); // AI1 0 PT  1000

                Thread.Sleep(3000);
                // Second point, 1600 ohm in the OUT command's exponent format; the upper-nibble
                // code after it is 0x40 instead of the 0x20 used at 0 ohm.
                serialPort1.Write("OUT +1.6000e+0003\n");
                Thread.Sleep(3000);
                SetMaskValue(0x80, 0x80, 2);
                SetMaskValue(0xF0, 0x40, 2);

                Thread.Sleep(3000);
                // Third point, 1000 ohm. No code is written here; after a 5 s wait the device's
                // reading at this output is checked.
                serialPort1.Write("OUT +1.0000e+0003\n");
                Thread.Sleep(5000);

                // The status reading is taken from mStatus only after these two calls, made in
                // this order.
                CreateAndRegisterVariables(0x15);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes lReadAttr = null;

                // The Int64 is narrowed to Int16 first, so in the default unchecked context only
                // its low 16 bits count, read as signed. For example, a raw 65486 becomes -50, and
                // after Math.Abs the deviation is 50.
                Int64 ai1diff = (Int16)((CommunicationVariable)mStatus).GetInt64(ValueSelection.WriteValueIfPossible, out lReadAttr, ValueTransformation.ApplyFactorAndOffset);
                double aiDiff = Math.Abs(ai1diff);
                // The limit is strict: a deviation of 249 logs OK and 250 logs BAD. The two texts
                // differ only in spacing and in the OK or BAD tag.
                if (aiDiff < 250) { TbInitialization.AppendText("AI1 Range: Pt1000   , Deviation: " + aiDiff.ToString() + "|OK|\r\n"); }
                else { TbInitialization.AppendText("AI1 Range: Pt1000    , Deviation: " + aiDiff.ToString() + "|BAD|\r\n"); }

                // Hands the instrument back to local control before the port is closed.
                serialPort1.Write("LOC\n");
                serialPort1.Close();
        }

        /// <summary>
        /// Button handler that only calls writealltoeeprom. It does not check allowwrite.
        /// </summary>
        private void BtWriteAllToEeprom_Click(object sender, System.EventArgs e)
        {
            writealltoeeprom();
        }
        /// <summary>
        /// Radio buttons raise CheckedChanged both when checked and when unchecked. Testing Checked
        /// means only the newly selected button writes, so each selection in this group gives
        /// exactly one write.
        /// </summary>
        private void Rb_PresenceMode_SET_Comfort_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Comfort.Checked)
                {
                    // The presence-mode values on target 22 all carry 0x8000 plus a single low
                    // bit: 0x8001, 0x8002, 0x8004, 0x8008 or 0x8010. Each write uses the full
                    // 16-bit mask.
                    SetMaskValue(0xFFFF, 0x8001, 22);
                }
            }
                
        }

        /// <summary>
        /// Writes 0x8002 to target 22, the same value the Night handler writes.
        /// </summary>
        private void Rb_PresenceMode_SET_Precomfort_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Precomfort.Checked)
                {

                    SetMaskValue(0xFFFF, 0x8002, 22);
                }
            }
        }

        /// <summary>
        /// Writes 0x8004, the same low bit that the Depression handler writes on target 22.
        /// </summary>
        private void Rb_PresenceMode_SET_Economy_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Economy.Checked)
                {
                    SetMaskValue(0xFFFFF, 0x8004, 22);
                }
            }
        }

        /// <summary>
        /// Writes exactly the same mask, value and target as the Comfort handler.
        /// </summary>
        private void Rb_PresenceMode_SET_Day_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Day.Checked)
                {
                    SetMaskValue(0xFFFF, 0x8001, 22);
                }
            }
        }

        /// <summary>
        /// Writes exactly the same mask, value and target as the Precomfort handler.
        /// </summary>
        private void Rb_PresenceMode_SET_Night_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Night.Checked)
                {
                    SetMaskValue(0xFFFF, 0x8002, 22);
                }
            }
        }

        /// <summary>
        /// Writes 0x8004 to target 22, the same value as the Economy handler.
        /// </summary>
        private void Rb_PresenceMode_SET_Depression_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Depression.Checked)
                {
                    SetMaskValue(0xFFFF, 0x8004, 22);
                }
            }
        }

        /// <summary>
        /// Writes 0x8008; no other handler on target 22 uses this bit.
        /// </summary>
        private void Rb_PresenceMode_SET_Auto_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Auto.Checked)
                {
                    SetMaskValue(0xFFFF, 0x8008, 22);
                }
            }
        }

        /// <summary>
        /// Writes 0x8010, the highest low bit used on target 22.
        /// </summary>
        private void Rb_PresenceMode_SET_Party_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Party.Checked)
                {
                    SetMaskValue(0xFFFF, 0x8010, 22);
                }
            }
        }

        /// <summary>
        /// Check boxes on target 45 each own one bit. Checking sets that bit and unchecking clears
        /// it with the same mask, so other bits are not touched. Comfort and Day share bit 0x1,
        /// Precomfort and Night share 0x2, and Economy and Depression share 0x4.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Comfort_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Comfort.Checked)
                {
                    SetMaskValue(0x1, 0x1, 45);
                }
                else
                {
                    SetMaskValue(0x1, 0x0, 45);
                }
            }
        }

        /// <summary>
        /// Owns bit 0x2 of target 45, shared with the Night check box.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Precomfort_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Precomfort.Checked)
                {
                    SetMaskValue(0x2, 0x2, 45);
                }
                else
                {
                    SetMaskValue(0x2, 0x0, 45);
                }
            }
        }

        /// <summary>
        /// Owns bit 0x4 of target 45, shared with the Depression check box.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Economy_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Economy.Checked)
                {
                    SetMaskValue(0x4, 0x4, 45);
                }
                else
                {
                    SetMaskValue(0x4, 0x0, 45);
                }
            }
        }

        /// <summary>
        /// Uses bit 0x1 of target 45, the same bit as the Comfort check box, so changing either one
        /// changes what the other represents.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Day_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Day.Checked)
                {
                    SetMaskValue(0x1, 0x1, 45);
                }
                else
                {
                    SetMaskValue(0x1, 0x0, 45);
                }
            }

        }

        /// <summary>
        /// Uses bit 0x2 of target 45, the same bit as the Precomfort check box.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Night_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Night.Checked)
                {
                    SetMaskValue(0x2, 0x2, 45);
                }
                else
                {
                    SetMaskValue(0x2, 0x0, 45);
                }
            }

        }

        /// <summary>
        /// Uses bit 0x4 of target 45, the same bit as the Economy check box.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Depression_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Depression.Checked)
                {
                    SetMaskValue(0x4, 0x4, 45);
                }
                else
                {
                    SetMaskValue(0x4, 0x0, 45);
                }
            }

        }

        /// <summary>
        /// Owns bit 0x8 of target 45; no other handler here writes it.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Auto_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Auto.Checked)
                {
                    SetMaskValue(0x8, 0x8, 45);
                }
                else
                {
                    SetMaskValue(0x8, 0x0, 45);
                }
            }

        }

        /// <summary>
        /// Owns bit 0x10 of target 45, the highest bit used on that target.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Party_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Party.Checked)
                {
                    SetMaskValue(0x10, 0x10, 45);
                }
                else
                {
                    SetMaskValue(0x10, 0x0, 45);
                }
            }

        }

        /// <summary>
        /// Unlike the presence radio buttons, this one acts on both transitions, so selecting
        /// either option in its group both writes and swaps the group boxes. The bit is inverted:
        /// Hotel checked clears bit 0x1 of target 25 and enables groupBox9; Hotel unchecked sets it
        /// and enables groupBox10. With allowwrite false, neither the write nor the enabling
        /// happens.
        /// </summary>
        private void Rb_ControllerSettings_PresenceMode_Hotel_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_PresenceMode_Hotel.Checked)
                {
                    SetMaskValue(0x1, 0x0, 25);
                    groupBox9.Enabled = true;
                    groupBox10.Enabled = false;
                }
                else
                {
                    SetMaskValue(0x1, 0x1, 25);
                    groupBox10.Enabled = true;
                    groupBox9.Enabled = false;
                }
            }
        
        }

        /// <summary>
        /// Bit 0x2 of target 25 follows the Checked state of this radio button. It is cleared when
        /// another button in its group is picked.
        /// </summary>
        private void Rb_ControllerSettings_TempCorr_Absolute_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_TempCorr_Absolute.Checked)
                {
                    SetMaskValue(0x2, 0x2, 25);
                }
                else
                {
                    SetMaskValue(0x2, 0x0, 25);
                }
            }
        
        }

        /// <summary>
        /// Bit 0x10 of target 25 follows this radio button. Bits 0x4 and 0x8 of target 25 are not
        /// written anywhere in this code.
        /// </summary>
        private void Rb_ControllerSettings_ValveExcercise_ON_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_ValveExcercise_ON.Checked)
                {
                    SetMaskValue(0x10, 0x10, 25);
                }
                else
                {
                    SetMaskValue(0x10, 0x0, 25);
                }
            }
        
        }

        /// <summary>
        /// Bit 0x20 of target 25 follows the check box.
        /// </summary>
        private void Chb_ControllerSettings_Valvepolarity_NO_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_Valvepolarity_NO.Checked)
                {
                    SetMaskValue(0x20, 0x20, 25);
                }
                else
                {
                    SetMaskValue(0x20, 0x0, 25);
                }
            }
        
        }

        /// <summary>
        /// Bit 0x40 of target 25 follows this radio button on both transitions.
        /// </summary>
        private void Rb_ControllerSettings_ResetTempCorrection_Enable_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_ResetTempCorrection_Enable.Checked)
                {
                    SetMaskValue(0x40, 0x40, 25);
                }
                else
                {
                    SetMaskValue(0x40, 0x0, 25);
                }
            }
        
        }

        /// <summary>
        /// Bit 0x80 of target 25 follows the check box. It is the highest bit of that target
        /// written here.
        /// </summary>
        private void Chb_ControllerSettings_RegulationType_PI_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_RegulationType_PI.Checked)
                {
                    SetMaskValue(0x80, 0x80, 25);
                }
                else
                {
                    SetMaskValue(0x80, 0x0, 25);
                }
            }
        
        }

        /// <summary>
        /// Bit 0x10 of target 28 follows the check box. It is independent of the CoolOnly bit 0x20,
        /// so both can be set at once.
        /// </summary>
        private void Chb_ControllerSettings_HeatOnly_Enable_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_HeatOnly_Enable.Checked)
                {
                    SetMaskValue(0x10, 0x10, 28);
                }
                else
                {
                    SetMaskValue(0x10, 0x0, 28);
                }
            }
        
        }

        /// <summary>
        /// Bit 0x20 of target 28 follows the check box.
        /// </summary>
        private void Chb_ControllerSettings_CoolOnly_Enable_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_CoolOnly_Enable.Checked)
                {
                    SetMaskValue(0x20, 0x20, 28);
                }
                else
                {
                    SetMaskValue(0x20, 0x0, 28);
                }
            }
        
        }

        /// <summary>
        /// Target 40 holds four independent display flags in bits 0x1 to 0x8, one per check box.
        /// Each is set or cleared with its own single-bit mask.
        /// </summary>
        private void Chb_ControllerSettings_Showmode_Temp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_Showmode_Temp.Checked)
                {
                    SetMaskValue(0x1, 0x1, 40);
                }
                else
                {
                    SetMaskValue(0x1, 0x0, 40);
                }
            }
        
        }

        /// <summary>
        /// Bit 0x2 of target 40.
        /// </summary>
        private void Chb_ControllerSettings_Showmode_OutTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_Showmode_OutTemp.Checked)
                {
                    SetMaskValue(0x2, 0x2, 40);
                }
                else
                {
                    SetMaskValue(0x2, 0x0, 40);
                }
            }
        
        }

        /// <summary>
        /// Bit 0x4 of target 40.
        /// </summary>
        private void Chb_ControllerSettings_Showmode_Time_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_Showmode_Time.Checked)
                {
                    SetMaskValue(0x4, 0x4, 40);
                }
                else
                {
                    SetMaskValue(0x4, 0x0, 40);
                }
            }
        
        }

        /// <summary>
        /// Bit 0x8 of target 40.
        /// </summary>
        private void Chb_ControllerSettings_Showmode_RegTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_Showmode_RegTemp.Checked)
                {
                    SetMaskValue(0x8, 0x8, 40);
                }
                else
                {
                    SetMaskValue(0x8, 0x0, 40);
                }
            }
        
        }

        /// <summary>
        /// The three regulation-config radio buttons share the two-bit field 0x3 of target 28 and
        /// write 0, 1 or 2 into it. Only the checked button writes, and the field value 3 is never
        /// produced.
        /// </summary>
        private void Rb_ControllerSettings_RegulationConfig_Internal_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_RegulationConfig_Internal.Checked)
                {
                    SetMaskValue(0x3, 0x0, 28);
                }
            }
        
        }

        /// <summary>
        /// Writes 1 into the 0x3 field of target 28.
        /// </summary>
        private void Rb_ControllerSettings_RegulationConfig_External_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_RegulationConfig_External.Checked)
                {
                    SetMaskValue(0x3, 0x1, 28);
                }
            }
        
        }

        /// <summary>
        /// Writes 2 into the 0x3 field of target 28.
        /// </summary>
        private void Rb_ControllerSettings_RegulationConfig_Average_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_RegulationConfig_Average.Checked)
                {
                    SetMaskValue(0x3, 0x2, 28);
                }
            }
        
        }

        /// <summary>
        /// Bit 0x4 of target 28 sits just above the 0x3 config field and is written separately, on
        /// both check and uncheck.
        /// </summary>
        private void Rb_ControllerSettings_RegulationConfig_IgnoreFunction_Enable_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_RegulationConfig_IgnoreFunction_Enable.Checked)
                {
                    SetMaskValue(0x4, 0x4, 28);
                }
                else
                {
                    SetMaskValue(0x4, 0x0, 28);
                }
            }
        
        }

        
        /// <summary>
        /// Maps the combo text to the low byte of target 42: None gives 0, Presence 1, Fan mode 2.
        /// The comparisons are exact and case-sensitive, so any other text writes nothing.
        /// </summary>
        private void CbQuickEditMode_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if(allowwrite)
            {
                if (Cb_ControllerSettings_QuickEditMode.Text == "None")
                {
                    SetMaskValue(0xFF, 0x0, 42);

                }
                if (Cb_ControllerSettings_QuickEditMode.Text == "Presence")
                {
                    SetMaskValue(0xFF, 0x1, 42);
                }
                 if (Cb_ControllerSettings_QuickEditMode.Text == "Fan mode")
                {
                    SetMaskValue(0xFF, 0x2, 42);
                }
            }
        
        }

        /// <summary>
        /// Saves the text on focus so a rejected entry can be put back. lastvalue is one field
        /// shared by all the text boxes, and each Enter handler overwrites it.
        /// </summary>
        private void TbShowTime_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_Showtime.Text;

        }

        private void Tb_ControllerSettings_Showtime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_ControllerSettings_Showtime.Text) <= 25.5) & (Convert.ToDouble(Tb_ControllerSettings_Showtime.Text) >=0))
                    {
                        // Holds the form's monitor around the write and the lastvalue update.
                        // lastvalue changes only after SetMaskValue returns.
                        Monitor.Enter(this);
                        // Scales tenths to an integer. For example, 2.5 gives 25 (0x19).
                        // Convert.ToInt64 rounds half to even, so 2.55 (25.5 after scaling)
                        // becomes 26.
                        UInt16 tempvalue = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Showtime.Text) * 10));
                        SetMaskValue(0xFF, tempvalue, 41);
                        lastvalue = Tb_ControllerSettings_Showtime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // On an out-of-range number, the message is shown and the text reverts to
                        // the value saved on Enter or after the last accepted write. Nothing is
                        // written.
                        string message = "Only number (0 -> 25,5)";
                        string caption = "Show time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons); //Message box created
                        Tb_ControllerSettings_Showtime.Text = lastvalue;
                    }

                }
            }
            catch (Exception)
            {
                // Same reaction as the out-of-range branch: no write, message shown, text restored
                // from lastvalue.
                string message = "Only number (0 -> 25,5)";
                string caption = "Show time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons); //Message box created
                Tb_ControllerSettings_Showtime.Text = lastvalue;
            }


        }

        /// <summary>
        /// Runs the same check, scaling and write on focus loss, so leaving the box without
        /// pressing Return still writes a valid value. Pressing Return and then leaving writes it
        /// twice.
        /// </summary>
        private void TbShowTime_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_ControllerSettings_Showtime.Text) <= 25.5) & (Convert.ToDouble(Tb_ControllerSettings_Showtime.Text) >= 0))
                {
                    Monitor.Enter(this);
                    // Same scaling as the Return path: tenths times 10 into the low byte of target
                    // 41.
                    UInt16 tempvalue = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Showtime.Text) * 10));
                    SetMaskValue(0xFF, tempvalue, 41);
                    lastvalue = Tb_ControllerSettings_Showtime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 25,5)";
                    string caption = "Show time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons); //Message box created
                    Tb_ControllerSettings_Showtime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 25,5)";
                string caption = "Show time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons); //Message box created
                Tb_ControllerSettings_Showtime.Text = lastvalue;
            }


        }

        /// <summary>
        /// Saves the long push time text for restoring after a rejected entry.
        /// </summary>
        private void TbLongPushTime_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_TbLongPushTime.Text;
        }

        /// <summary>
        /// Long push time goes into the low byte of target 43. The super long push time shares that
        /// target in the high byte, so each write uses its own byte mask.
        /// </summary>
        private void TbLongPushTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_ControllerSettings_TbLongPushTime.Text) <= 25.5) & (Convert.ToDouble(Tb_ControllerSettings_TbLongPushTime.Text) >= 0))
                    {
                        Monitor.Enter(this);
                        // For example, 1.2 becomes 12 (0x0C) under mask 0x00FF, leaving the high
                        // byte alone.
                        UInt16 tempvalue = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TbLongPushTime.Text) * 10));
                        SetMaskValue(0xFF, tempvalue, 43);
                        lastvalue = Tb_ControllerSettings_TbLongPushTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 25,5)";
                        string caption = "Long push time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons); //Message box created
                        Tb_ControllerSettings_TbLongPushTime.Text = lastvalue;
                    }

                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 25,5)";
                string caption = "Long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons); //Message box created
                Tb_ControllerSettings_TbLongPushTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss version of the long push write. It has the same bounds, the same scaling and
        /// restores the same lastvalue.
        /// </summary>
        private void TbLongPushTime_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_ControllerSettings_TbLongPushTime.Text) <= 25.5) & (Convert.ToDouble(Tb_ControllerSettings_TbLongPushTime.Text) >= 0))
                {
                    Monitor.Enter(this);
                    UInt16 tempvalue = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TbLongPushTime.Text) * 10));
                    SetMaskValue(0xFF, tempvalue, 43);
                    lastvalue = Tb_ControllerSettings_TbLongPushTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 25,5)";
                    string caption = "Long push time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons); //Message box created
                    Tb_ControllerSettings_TbLongPushTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 25,5)";
                string caption = "Long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons); //Message box created
                Tb_ControllerSettings_TbLongPushTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the super long push time text for restoring after a rejected entry.
        /// </summary>
        private void TbSuperLongPushTime_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
        }

        /// <summary>
        /// Super long push time is stored in the high byte of target 43, so the scaled value is
        /// shifted left by 8 before being written under mask 0xFF00.
        /// </summary>
        private void TbSuperLongPushTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.5) & (Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) >= 0))
                    {
                        Monitor.Enter(this);
                        // For example, 1.5 gives 15, and 15 << 8 is 3840 (0x0F00). The limit 25.5
                        // gives 255 << 8 = 0xFF00, which still fits the UInt16.
                        UInt16 tempvalue = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) * 10) << 8);
                        SetMaskValue(0xFF00, tempvalue, 43);
                        lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 25,5)";
                        string caption = "Super long push time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons); //Message box created
                        Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
                    }

                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 25,5)";
                string caption = "Super long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons); //Message box created
                Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
            }

        }

        /// <summary>
        /// Focus-loss version of the super long push write, with the same shift into the high byte.
        /// </summary>
        private void TbSuperLongPushTime_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.5) & (Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) >= 0))
                {
                    Monitor.Enter(this);
                    // Same as the Return path: tenths times 10, shifted into bits 8 to 15.
                    UInt16 tempvalue = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) * 10) << 8);
                    SetMaskValue(0xFF00, tempvalue, 43);
                    lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 25,5)";
                    string caption = "Super long push time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons); //Message box created
                    Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 25,5)";
                string caption = "Super long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons); //Message box created
                Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the P band text for restoring after a rejected entry.
        /// </summary>
        private void Tb_ControllerSettings_Pband_Enter(object sender, System.EventArgs e)
        { 
            lastvalue = Tb_ControllerSettings_Pband.Text;
        }

        /// <summary>
        /// P band fills all 16 bits of target 26 in tenths, so the limit is 6553.5 (65535 after
        /// scaling). The value stays Int64 here, with no UInt16 cast.
        /// </summary>
        private void TbPband_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // Inclusive range 0 to 6553.5. For example, 12.3 times 10 is 123 after
                    // Convert.ToInt64 rounds the double product.
                    if ((Convert.ToDouble(Tb_ControllerSettings_Pband.Text) <= 6553.5) & (Convert.ToDouble(Tb_ControllerSettings_Pband.Text) >= 0))
                    {
                        Monitor.Enter(this);
                        Int64 tempvalue = (Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Pband.Text) * 10));
                        SetMaskValue(0xFFFF, tempvalue, 26);
                        lastvalue = Tb_ControllerSettings_Pband.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 6553,5)";
                        string caption = "P band";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons); //Message box created
                        Tb_ControllerSettings_Pband.Text = lastvalue;
                    }

                }
            }
            catch (Exception)
            {
                    // Reached when the text does not parse; it shows a message, restores lastvalue
                    // and writes nothing.
                    string message = "Only number (0 -> 65535)";
                    string caption = "P band";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons); //Message box created
                    Tb_ControllerSettings_Pband.Text = lastvalue;
            }

        }

        /// <summary>
        /// Focus-loss version of the P band write, with the same range and scaling.
        /// </summary>
        private void TbPband_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_ControllerSettings_Pband.Text) <= 6553.5) & (Convert.ToDouble(Tb_ControllerSettings_Pband.Text) >= 0))
                {
                    Monitor.Enter(this);
                    Int64 tempvalue = (Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Pband.Text) * 10)); ;
                    SetMaskValue(0xFFFF, tempvalue, 26);
                    lastvalue = Tb_ControllerSettings_Pband.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 6553,5)";
                    string caption = "P band";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons); //Message box created
                    Tb_ControllerSettings_Pband.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 65535)";
                string caption = "P band";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons); //Message box created
                Tb_ControllerSettings_Pband.Text = lastvalue;
            }


        }

        private void TbIconst_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // Fractions pass the range check and are rounded by Convert.ToInt64, half to
                    // even: 12.7 becomes 13 and 0.5 becomes 0.
                    if ((Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535) & (Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) >= 0))
                    {
                        Monitor.Enter(this);
                        Int64 tempvalue = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text));
                        SetMaskValue(0xFFFF, tempvalue, 27);
                        lastvalue = Tb_ControllerSettings_Iconst.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 65535)";
                        string caption = "I const";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons); //Message box created
                        Tb_ControllerSettings_Iconst.Text = lastvalue;

                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 65535)";
                string caption = "I const";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons); //Message box created
                Tb_ControllerSettings_Iconst.Text = lastvalue;
            }

        }

        private void TbIconst_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535) & (Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) >= 0))
                {
                    Monitor.Enter(this);
                    Int64 tempvalue = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text));
                    SetMaskValue(0xFFFF, tempvalue, 27);
                    lastvalue = Tb_ControllerSettings_Iconst.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 65535)";
                    string caption = "I const";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons); //Message box created
                    Tb_ControllerSettings_Iconst.Text = lastvalue;

                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 65535)";
                string caption = "I const";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons); //Message box created
                Tb_ControllerSettings_Iconst.Text = lastvalue;
            }

        }
        private void TbIconst_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_Iconst.Text;
        }

        /// <summary>
        /// Time schedule step is a whole-number byte in the high half of target 38. The low byte is
        /// not written here.
        /// </summary>
        private void TbTimeSchedStep_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // Inclusive range 0 to 255, unscaled. A fraction such as 10.5 is rounded to
                    // even (10) before the shift.
                    if ((Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255) & (Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0))
                    {
                        Monitor.Enter(this);
                        // Shifts into bits 8 to 15. For example, 10 becomes 0x0A00 and 255 becomes
                        // 0xFF00, inside mask 0xFF00.
                        UInt16 tempvalue = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
                        SetMaskValue(0xFF00, tempvalue, 38);
                        lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 255)";
                        string caption = "Time sched. step";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons); //Message box created
                        // Restores lastvalue, which holds whatever text the most recent Enter
                        // handler or accepted write stored.
                        Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
                    }

                }

            }
            catch (Exception)
            {
                // A parse failure gets the same reaction as an out-of-range number: message,
                // restore, no write.
                string message = "Only number (0 -> 255)";
                string caption = "Time sched. step";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons); //Message box created
                Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
            }

        }
    }
}
