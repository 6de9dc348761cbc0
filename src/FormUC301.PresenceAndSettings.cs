/*
 * Turns edits in this part of the form into masked register writes through SetMaskValue. Each
 * checkbox, radio button and combo box handler sets or clears specific bits of a numbered
 * register, and does so only while allowwrite is true. Numeric text boxes work as a cycle: Enter
 * saves the text into the shared lastvalue field. Return, or losing focus where a Leave handler
 * exists, parses, range-checks and scales the value before writing it, and bad input restores the
 * saved text. sortprogram orders seven blocks of paired SCHEDULE entries in place. The
 * initialization button pauses ReadingTimer, starts the EEPROM step, checks a status bit and
 * reloads settings, then optionally runs kalibruj, which steps an external calibrator on
 * serialPort1 through timed resistance outputs.
 */
using System;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Threading;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using System.IO.Ports;

namespace Caldelio
{
	public partial class FormUC301 : System.Windows.Forms.Form
	{
        /// <summary>
        /// Commits the minimum user temperature to register 34 when Return is pressed; other keys
        /// are ignored. The text is parsed, multiplied by 100 and rounded, so "21.5" goes out as
        /// 2150 and "-5.25" as -525 under the full 0xFFFF mask.
        /// </summary>
        private void TbMinUserSettingsTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR is true only when exactly one side holds, so a value is accepted
                    // when it is at most 199.99 and above -200. For 150 it gives true^false, which
                    // is accepted. For 250 it gives false^false and for -250 it gives true^true,
                    // and both are rejected.
                    if (Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= -200)
                    {
                        // The form is locked across the write and the lastvalue update so they
                        // happen together.
                        Monitor.Enter(this);
                        // Convert.ToInt64 rounds the scaled double to the nearest integer, with
                        // exact halves going to the even neighbour, so floating noise such as
                        // 2149.9999 still becomes 2150.
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100);
                        SetMaskValue(0xFFFF, value, 34);
                        // The accepted text becomes the new rollback point for later invalid
                        // entries in this box.
                        lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        String message = "Only number (-199,99 -> +199,99)";
                        String caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        // Displays the MessageBox.
                        result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                        // An out-of-range number is discarded and the box reverts to the text
                        // saved on Enter or after the last accepted write.
                        Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
                    }
                }
            }

            catch (System.Exception)
            {
                // Reached when the text is not a number, empty text included, or when anything in
                // the write path throws. The user sees the same range hint and the box is restored
                // to lastvalue.
                String message = "Only number (-199,99 -> +199,99)";
                String caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs the same check, scaling and register 34 write when focus leaves the box, so a value
        /// typed without Return is still sent. A value already committed with Return is written a
        /// second time.
        /// </summary>
        private void TbMinUserSettingsTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= -200)
                {
                    Monitor.Enter(this);
                    long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100);
                    SetMaskValue(0xFFFF, value, 34);
                    lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    String message = "Only number (-199,99 -> +199,99)";
                    String caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    // Displays the MessageBox.
                    result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
                }
            }

            catch (System.Exception)
            {
                String message = "Only number (-199,99 -> +199,99)";
                String caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the text on entry so KeyDown and Leave can roll back to it. lastvalue is a single
        /// field shared by every validated text box, so it only holds the right value for the box
        /// that currently has focus.
        /// </summary>
        private void TbMinUserSettingsTemp_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
        }

        /// <summary>
        /// Counterpart of the minimum handler for register 35. Return validates the text, scales it
        /// by 100 and writes it, or shows the range hint and restores lastvalue.
        /// </summary>
        private void TbMaxUserSettingsTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Same XOR window as the minimum field: above -200 and at most 199.99.
                    if (Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) * 100);
                        SetMaskValue(0xFFFF, value, 35);
                        lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        String message = "Only number (-199,99 -> +199,99)";
                        String caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        // Displays the MessageBox.
                        result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
                    }
                }
            }

            catch (System.Exception)
            {
                String message = "Only number (-199,99 -> +199,99)";
                String caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart for register 35, sending whatever valid value is in the box when focus
        /// moves away.
        /// </summary>
        private void TbMaxUserSettingsTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= -200)
                {
                    Monitor.Enter(this);
                    long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) * 100);
                    SetMaskValue(0xFFFF, value, 35);
                    lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    String message = "Only number (-199,99 -> +199,99)";
                    String caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    // Displays the MessageBox.
                    result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
                }
            }

            catch (System.Exception)
            {
                String message = "Only number (-199,99 -> +199,99)";
                String caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Rollback snapshot for the maximum temperature box.
        /// </summary>
        private void TbMaxUserSettingsTemp_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
        }

        /// <summary>
        /// Register 44 holds one flag per editable item, and this checkbox owns bit 0x0001. It
        /// sends the mask itself as the value when checked and zero when cleared. Nothing is
        /// written while allowwrite is false, so setting Checked from code at that time does not
        /// reach the device.
        /// </summary>
        private void ChbEditModesTempCorrection_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_TempCorrection.Checked == true)
                    SetMaskValue(0x0001, 0x0001, 44);
                else
                    SetMaskValue(0x0001, 0x0000, 44);
            }
        }

        /// <summary>
        /// Bit 0x0002 of register 44, using the same on/off pattern.
        /// </summary>
        private void ChbEditModesDayTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_DayTemp.Checked == true)
                    SetMaskValue(0x0002, 0x0002, 44);
                else
                    SetMaskValue(0x0002, 0x0000, 44);
            }
        }

        /// <summary>
        /// Bit 0x0004 of register 44.
        /// </summary>
        private void ChbEditModesNightTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_NightTemp.Checked == true)
                    SetMaskValue(0x0004, 0x0004, 44);
                else
                    SetMaskValue(0x0004, 0x0000, 44);
            }
        }

        /// <summary>
        /// Bit 0x0008 of register 44.
        /// </summary>
        private void ChbEditModesDepressTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_DepressTemp.Checked == true)
                    SetMaskValue(0x0008, 0x0008, 44);
                else
                    SetMaskValue(0x0008, 0x0000, 44);
            }
        }

        /// <summary>
        /// Bit 0x0080 of register 44.
        /// </summary>
        private void ChbEditModesTime_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_Time.Checked == true)
                    SetMaskValue(0x0080, 0x0080, 44);
                else
                    SetMaskValue(0x0080, 0x0000, 44);
            }
        }

        /// <summary>
        /// Bit 0x0100 of register 44.
        /// </summary>
        private void ChbEditModesPresenceMode_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_PresenceMode.Checked == true)
                    SetMaskValue(0x0100, 0x0100, 44);
                else
                    SetMaskValue(0x0100, 0x0000, 44);
            }
        }

        /// <summary>
        /// Bit 0x0400 of register 44.
        /// </summary>
        private void ChbEditModesTimeProgram_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_TimeProgram.Checked == true)
                    SetMaskValue(0x0400, 0x0400, 44);
                else
                    SetMaskValue(0x0400, 0x0000, 44);
            }
        }


        /// <summary>
        /// Sorts SCHEDULE in seven blocks of six (key, companion) pairs, starting at 54, 66, 78,
        /// 90, 102, 114 and 126. Each block is ordered ascending by key, and each companion moves
        /// with its key. SCHEDULE must hold at least 138 entries, because the last block reads up
        /// to index 137.
        /// </summary>
        private void sortprogram()
        {
            // j advances twice per iteration because of the extra increment in the body, so it
            // takes 1, 3, 5, 7 and 9. That gives five bubble passes, which is enough to fully
            // order six pairs.
            for (int j = 1; j < 11; j++)
            {
                // i takes 54, 56, 58, 60 and 62, comparing the key at i with the key of the next
                // pair at i+2; the highest index touched is 65.
                for (int i = 54; i < 64; i++)
                {
                    // Strict greater-than leaves equal keys in place, so pairs with the same key
                    // keep their order. For example, a key of 600 at 54 and 300 at 56 swap, and
                    // their companions at 55 and 57 swap with them.
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        // Both halves of the later pair are saved before anything is overwritten,
                        // so the two pairs exchange as whole units.
                        long first_time = SCHEDULE[i + 2];
                        long second_time = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = first_time;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = second_time;
                    }
                    // This extra step makes the loop move by whole pairs instead of single slots.
                    i++;
                }
                // This second increment halves the pass count to five.
                j++;
            }
            // Second block, indices 66 to 77, sorted with the same five-pass pattern.
            for (int j1 = 1; j1 < 11; j1++)
            {
                for (int x = 66; x < 76; x++)
                {
                    if (SCHEDULE[x] > SCHEDULE[x + 2])
                    {
                        long first_time = SCHEDULE[x + 2];
                        long second_time = SCHEDULE[x + 3];
                        SCHEDULE[x + 2] = SCHEDULE[x];
                        SCHEDULE[x] = first_time;
                        SCHEDULE[x + 3] = SCHEDULE[x + 1];
                        SCHEDULE[x + 1] = second_time;
                    }
                    x++;
                }
                j1++;
            }
            // Third block, indices 78 to 89.
            for (int j2 = 1; j2 < 11; j2++)
            {
                for (int x = 78; x < 88; x++)
                {
                    if (SCHEDULE[x] > SCHEDULE[x + 2])
                    {
                        long first_time = SCHEDULE[x + 2];
                        long second_time = SCHEDULE[x + 3];
                        SCHEDULE[x + 2] = SCHEDULE[x];
                        SCHEDULE[x] = first_time;
                        SCHEDULE[x + 3] = SCHEDULE[x + 1];
                        SCHEDULE[x + 1] = second_time;
                    }
                    x++;
                }
                j2++;
            }

            // Fourth block, indices 90 to 101.
            for (int j3 = 1; j3 < 11; j3++)
            {
                for (int x = 90; x < 100; x++)
                {
                    if (SCHEDULE[x] > SCHEDULE[x + 2])
                    {
                        long first_time = SCHEDULE[x + 2];
                        long second_time = SCHEDULE[x + 3];
                        SCHEDULE[x + 2] = SCHEDULE[x];
                        SCHEDULE[x] = first_time;
                        SCHEDULE[x + 3] = SCHEDULE[x + 1];
                        SCHEDULE[x + 1] = second_time;
                    }
                    x++;
                }
                j3++;
            }
            // Fifth block, indices 102 to 113.
            for (int j4 = 1; j4 < 11; j4++)
            {
                for (int x = 102; x < 112; x++)
                {
                    if (SCHEDULE[x] > SCHEDULE[x + 2])
                    {
                        long first_time = SCHEDULE[x + 2];
                        long second_time = SCHEDULE[x + 3];
                        SCHEDULE[x + 2] = SCHEDULE[x];
                        SCHEDULE[x] = first_time;
                        SCHEDULE[x + 3] = SCHEDULE[x + 1];
                        SCHEDULE[x + 1] = second_time;
                    }
                    x++;
                }
                j4++;
            }
            // Sixth block, indices 114 to 125.
            for (int j5 = 1; j5 < 11; j5++)
            {
                for (int x = 114; x < 124; x++)
                {
                    if (SCHEDULE[x] > SCHEDULE[x + 2])
                    {
                        long first_time = SCHEDULE[x + 2];
                        long second_time = SCHEDULE[x + 3];
                        SCHEDULE[x + 2] = SCHEDULE[x];
                        SCHEDULE[x] = first_time;
                        SCHEDULE[x + 3] = SCHEDULE[x + 1];
                        SCHEDULE[x + 1] = second_time;
                    }
                    x++;
                }
                j5++;
            }
            // Seventh block, indices 126 to 137; its last comparison, at x = 134, reaches indices
            // 136 and 137.
            for (int j6 = 1; j6 < 11; j6++)
            {
                for (int x = 126; x < 136; x++)
                {
                    if (SCHEDULE[x] > SCHEDULE[x + 2])
                    {
                        long first_time = SCHEDULE[x + 2];
                        long second_time = SCHEDULE[x + 3];
                        SCHEDULE[x + 2] = SCHEDULE[x];
                        SCHEDULE[x] = first_time;
                        SCHEDULE[x + 3] = SCHEDULE[x + 1];
                        SCHEDULE[x + 1] = second_time;
                    }
                    x++;
                }
                j6++;
            }
        }

        /// <summary>
        /// Maps the parity choice onto the two bits under mask 0x11 of register 4. None clears both
        /// bits, Even sets 0x01 and Odd sets 0x10. Any other text writes nothing.
        /// </summary>
        private void comboBox4_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbSerialPortSettingsParity.Text == "None")
                    SetMaskValue(0x11, 0x00, 4);
                if (CbSerialPortSettingsParity.Text == "Even")
                    SetMaskValue(0x11, 0x01, 4);
                if (CbSerialPortSettingsParity.Text == "Odd")
                    SetMaskValue(0x11, 0x10, 4);
            }
        }

        /// <summary>
        /// Stop bits use bit 0x02 of register 4, which lies outside the parity mask 0x11, so the
        /// two combo boxes change different bits of the same register. "One" writes 0 and "Two"
        /// writes 0x02.
        /// </summary>
        private void comboBox5_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbSerialPortSettingsStopBits.Text == "One")
                    SetMaskValue(0x02, 0x0000, 4);
                if (CbSerialPortSettingsStopBits.Text == "Two")
                    SetMaskValue(0x02, 0x0002, 4);
            }
        }
        /// <summary>
        /// Runs the EEPROM initialization on the UI thread, so the form does not respond during the
        /// sleeps here or in kalibruj.
        /// </summary>
        private void BtInitialization_Click(object sender, System.EventArgs e)
        {
            // ReadingTimer stays off for the whole sequence so its ticks cannot fall between the
            // command, the status read and the settings reload. It is switched back on at the end
            // on both the OK and the ERROR path.
            ReadingTimer.Enabled = false;
            TbInitialization.AppendText("");
            TbInitialization.AppendText("Initializating eeprom...\r\n");
            // Sets bit 0x0010 of register 2, the step logged as initializing the eeprom, then
            // waits 500 ms before the status is fetched.
            SetMaskValue(0x0010, 0x0010, 2);
            System.Threading.Thread.Sleep(500);
            CreateAndRegisterVariables100(2, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes valueAttribs;
            // Reads the first entry of m100Variables, taking the freshest value or else the cached
            // one. Only bit 0x0400 of the result decides the outcome.
            long result = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.FreshestOrCached, out valueAttribs, ValueTransformation.InEffect);

            // For example, a status of 0x0410 has bit 0x0400 set and counts as OK, while 0x0010
            // does not.
            if ((result & 0x0400) > 0)
            {
                // After a successful initialization the controls are reloaded from the device,
                // before the optional calibration runs.
                readsettings();
                TbInitialization.AppendText("Initialization eeprom: OK!\r\n");

                // Calibration runs only when the Pt1000 box is ticked and only after an OK result.
                if (ChbPt1000.Checked == true)
                {
                    kalibruj();
                }
            }
            else
            {
                TbInitialization.AppendText("Initialization eeprom: ERROR!\r\n");
            }

            ReadingTimer.Enabled = true;
        }

        /// <summary>
        /// Drives the calibrator over serialPort1 through fixed resistance outputs. At two of them
        /// the device is told to capture a reference point, and at a third the reading is checked.
        /// The sleeps let the calibrator output and the device settle; shortening them changes what
        /// the device measures when each command arrives.
        /// </summary>
        private void kalibruj()
        {
            string message = "Connect calibrator on AI1.";
            string caption = "Connect calibrator on AI1.";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result;

            // Displays the MessageBox.
            result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);

            // The message box is modal, so the port opens only after the user confirms. The port
            // stays open until the end of this method.
            serialPort1.Open();
            System.Threading.Thread.Sleep(1000);
            serialPort1.Write("REM\n");   //connected
            TbInitialization.AppendText("Calibrator connected\r\n");
            TbInitialization.AppendText("Calibrating...\r\n");
            // The resistance range is selected before any output value is set, and then 0 ohm is
            // sent as the first reference point.
            serialPort1.Write("RANGE_OUT OHM5000\n");   // Ohm
            serialPort1.Write("OUT 0.0000e+0000\n");     // 0R

            System.Threading.Thread.Sleep(3000);
            // For each reference point, bit 0x0080 of register 2 is written first, then a point
            // code goes under mask 0x00F0. The code is 0x0020 after the 0 ohm output and 0x0040
            // after the 1600 ohm output.
            SetMaskValue(0x0080, 0x0080, 2);
            SetMaskValue(0x00F0, 0x0020, 2);
            System.Threading.Thread.Sleep(3000);

            serialPort1.Write("OUT +1.6000e+0003\n"); //1600R
            System.Threading.Thread.Sleep(3000);
            SetMaskValue(0x0080, 0x0080, 2);
            SetMaskValue(0x00F0, 0x0040, 2);
            System.Threading.Thread.Sleep(3000);

            // The 1000 ohm output is not captured; it only serves to check the calibration result.
            serialPort1.Write("OUT +1.0000e+0003\n"); //1000R = 0C calibrator
            System.Threading.Thread.Sleep(5000);

            CreateAndRegisterVariables(21);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes pt1000attribs;

            // The short cast keeps the low 16 bits as a signed value, so a raw 0xFFF6 becomes -10
            // rather than 65526.
            long ptlong = (short)((CommunicationVariable)mStatus).GetInt64(ValueSelection.FreshestOrCached, out pt1000attribs, ValueTransformation.InEffect);
            // Dropping the sign judges low and high readings alike: -10 and 10 both give 10.
            double ptdeviation = Math.Abs(ptlong);

            // Deviations 0 to 249 pass, while 250 and above are reported BAD. For example, 10 is
            // OK and 300 is BAD.
            if (ptdeviation < 250)
                TbInitialization.AppendText("AI1 Range: Pt1000   , Deviation: " + ptdeviation.ToString() + "|OK|\r\n");
                else
                TbInitialization.AppendText("AI1 Range: Pt1000    , Deviation: " + ptdeviation.ToString() + "|BAD|\r\n");

            // LOC is sent while the port is still open, and only then is the port closed.
            serialPort1.Write("LOC\n");     // Return to local
            serialPort1.Close();

        }
        private void BtWriteAllToEeprom_Click(object sender, System.EventArgs e)
        {
            writealltoeeprom();
        }
        /// <summary>
        /// Register 22 receives a code with bit 15 set plus one mode bit; Comfort sends 0x8001.
        /// CheckedChanged fires both for the button being cleared and for the one being set, and
        /// only the newly checked button writes.
        /// </summary>
        private void Rb_PresenceMode_SET_Comfort_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_PresenceMode_SET_Comfort.Checked == true)
                    SetMaskValue(0xFFFF, 0x8001, 22);
            }
        }

        /// <summary>
        /// Precomfort sends 0x8002.
        /// </summary>
        private void Rb_PresenceMode_SET_Precomfort_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_PresenceMode_SET_Precomfort.Checked == true)
                    SetMaskValue(0xFFFF, 0x8002, 22);
            }
        }

        /// <summary>
        /// Economy sends 0x8004.
        /// </summary>
        private void Rb_PresenceMode_SET_Economy_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_PresenceMode_SET_Economy.Checked == true)
                    SetMaskValue(0xFFFFF, 0x8004, 22);
            }
        }

        /// <summary>
        /// Day sends 0x8001, the same code as Comfort.
        /// </summary>
        private void Rb_PresenceMode_SET_Day_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_PresenceMode_SET_Day.Checked == true)
                    SetMaskValue(0xFFFF, 0x8001, 22);
            }
        }

        /// <summary>
        /// Night sends 0x8002, the same code as Precomfort.
        /// </summary>
        private void Rb_PresenceMode_SET_Night_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_PresenceMode_SET_Night.Checked == true)
                    SetMaskValue(0xFFFF, 0x8002, 22);
            }
        }

        /// <summary>
        /// Depression sends 0x8004, the same code as Economy.
        /// </summary>
        private void Rb_PresenceMode_SET_Depression_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_PresenceMode_SET_Depression.Checked == true)
                    SetMaskValue(0xFFFF, 0x8004, 22);
            }
        }

        /// <summary>
        /// Auto sends 0x8008.
        /// </summary>
        private void Rb_PresenceMode_SET_Auto_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_PresenceMode_SET_Auto.Checked == true)
                    SetMaskValue(0xFFFF, 0x8008, 22);
            }
        }

        /// <summary>
        /// Party sends 0x8010.
        /// </summary>
        private void Rb_PresenceMode_SET_Party_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_PresenceMode_SET_Party.Checked == true)
                    SetMaskValue(0xFFFF, 0x8010, 22);
            }
        }

        /// <summary>
        /// Register 45 has one bit per allowed presence mode. Comfort uses bit 0x0001, written as
        /// the mask when checked and as zero when cleared.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Comfort_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_PresenceMode_Allowed_Comfort.Checked == true)
                    SetMaskValue(0x0001, 0x0001, 45);
                else
                    SetMaskValue(0x0001, 0x0000, 45);
            }
        }

        /// <summary>
        /// Precomfort uses bit 0x0002 of register 45.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Precomfort_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_PresenceMode_Allowed_Precomfort.Checked == true)
                    SetMaskValue(0x0002, 0x0002, 45);
                else
                    SetMaskValue(0x0002, 0x0000, 45);
            }
        }

        /// <summary>
        /// Economy uses bit 0x0004 of register 45.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Economy_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_PresenceMode_Allowed_Economy.Checked == true)
                    SetMaskValue(0x0004, 0x0004, 45);
                else
                    SetMaskValue(0x0004, 0x0000, 45);
            }
        }
        /// <summary>
        /// Day uses bit 0x0001, the same bit as Comfort, so whichever of those two checkboxes
        /// changed last decides the bit.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Day_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_PresenceMode_Allowed_Day.Checked == true)
                    SetMaskValue(0x0001, 0x0001, 45);
                else
                    SetMaskValue(0x0001, 0x0000, 45);
            }
        }

        /// <summary>
        /// Night shares bit 0x0002 with Precomfort.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Night_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_PresenceMode_Allowed_Night.Checked == true)
                    SetMaskValue(0x0002, 0x0002, 45);
                else
                    SetMaskValue(0x0002, 0x0000, 45);
            }
        }

        /// <summary>
        /// Depression shares bit 0x0004 with Economy.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Depression_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_PresenceMode_Allowed_Depression.Checked == true)
                    SetMaskValue(0x0004, 0x0004, 45);
                else
                    SetMaskValue(0x0004, 0x0000, 45);
            }
        }

        /// <summary>
        /// Auto uses bit 0x0008 of register 45.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Auto_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_PresenceMode_Allowed_Auto.Checked == true)
                    SetMaskValue(0x0008, 0x0008, 45);
                else
                    SetMaskValue(0x0008, 0x0000, 45);
            }
        }

        /// <summary>
        /// Party uses bit 0x0010 of register 45.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Party_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_PresenceMode_Allowed_Party.Checked == true)
                    SetMaskValue(0x0010, 0x0010, 45);
                else
                    SetMaskValue(0x0010, 0x0000, 45);
            }
        }

        /// <summary>
        /// Bit 0x0020 of register 25 follows this checkbox, set when checked and zero when cleared.
        /// </summary>
        private void Chb_ControllerSettings_Valvepolarity_NO_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_ControllerSettings_Valvepolarity_NO.Checked == true)
                    SetMaskValue(0x0020, 0x0020, 25);
                else
                    SetMaskValue(0x0020, 0x0000, 25);
            }
        }

        /// <summary>
        /// Drives bit 0x0040 of register 25. Unlike the other radio-button handlers here, this one
        /// also writes when the button is cleared, sending zero for the bit.
        /// </summary>
        private void Rb_ControllerSettings_ResetTempCorrection_Enable_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_ControllerSettings_ResetTempCorrection_Enable.Checked == true)
                    SetMaskValue(0x0040, 0x0040, 25);
                else
                    SetMaskValue(0x0040, 0x0000, 25);
            }
        }

        /// <summary>
        /// Register 40 holds show-mode flags, and this checkbox drives bit 0x0001.
        /// </summary>
        private void Chb_ControllerSettings_Showmode_Temp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_ControllerSettings_Showmode_Temp.Checked == true)
                    SetMaskValue(0x0001, 0x0001, 40);
                else
                    SetMaskValue(0x0001, 0x0000, 40);
            }
        }

        /// <summary>
        /// Bit 0x0002 of register 40.
        /// </summary>
        private void Chb_ControllerSettings_Showmode_OutTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_ControllerSettings_Showmode_OutTemp.Checked == true)
                    SetMaskValue(0x0002, 0x0002, 40);
                else
                    SetMaskValue(0x0002, 0x0000, 40);
            }
        }

        /// <summary>
        /// Bit 0x0004 of register 40.
        /// </summary>
        private void Chb_ControllerSettings_Showmode_Time_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_ControllerSettings_Showmode_Time.Checked == true)
                    SetMaskValue(0x0004, 0x0004, 40);
                else
                    SetMaskValue(0x0004, 0x0000, 40);
            }
        }

        /// <summary>
        /// Bit 0x0008 of register 40.
        /// </summary>
        private void Chb_ControllerSettings_Showmode_RegTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_ControllerSettings_Showmode_RegTemp.Checked == true)
                    SetMaskValue(0x0008, 0x0008, 40);
                else
                    SetMaskValue(0x0008, 0x0000, 40);
            }
        }

        /// <summary>
        /// The field under mask 0x0003 of register 28 holds the regulation choice. Internal writes
        /// 0 into it, and only the checked button writes.
        /// </summary>
        private void Rb_ControllerSettings_RegulationConfig_Internal_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_ControllerSettings_RegulationConfig_Internal.Checked == true)
                    SetMaskValue(0x0003, 0x0000, 28);
            }
        }

        /// <summary>
        /// External writes 1 under the same 0x0003 mask.
        /// </summary>
        private void Rb_ControllerSettings_RegulationConfig_External_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_ControllerSettings_RegulationConfig_External.Checked == true)
                    SetMaskValue(0x0003, 0x0001, 28);
            }
        }

        /// <summary>
        /// Sets the low byte of register 42 from the combo text: None gives 0, Presence gives 1 and
        /// Fan mode gives 2. Any other text writes nothing.
        /// </summary>
        private void CbQuickEditMode_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_ControllerSettings_QuickEditMode.Text == "None")
                    SetMaskValue(0x00FF, 0x0000, 42);
                if (Cb_ControllerSettings_QuickEditMode.Text == "Presence")
                    SetMaskValue(0x00FF, 0x0001, 42);
                if (Cb_ControllerSettings_QuickEditMode.Text == "Fan mode")
                    SetMaskValue(0x00FF, 0x0002, 42);
            }

        }

        /// <summary>
        /// Rollback snapshot for the show time box.
        /// </summary>
        private void TbShowTime_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_Showtime.Text;
        }

        /// <summary>
        /// Show time is accepted from 0 to 25.5, scaled by 10 and written to the low byte of
        /// register 41. The same rollback rules apply as for the temperature fields.
        /// </summary>
        private void Tb_ControllerSettings_Showtime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // The upper limit of 25.5 scales to 255, exactly the largest value the 0x00FF byte can
            // hold; 2.5 goes out as 25.
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Both bounds are inclusive. The non-short-circuit & evaluates both parses,
                    // and either parse can throw into the catch.
                    if (Convert.ToDouble(Tb_ControllerSettings_Showtime.Text) <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_Showtime.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        // After the range check the scaled value lies between 0 and 255, so the
                        // ushort cast keeps it unchanged.
                        ushort value = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Showtime.Text) * 10);
                        SetMaskValue(0x00FF, value, 41);
                        lastvalue = Tb_ControllerSettings_Showtime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        String message = "Only number (0 -> 25,5)";
                        String caption = "Show time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        // Displays the MessageBox.
                        result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                        Tb_ControllerSettings_Showtime.Text = lastvalue;
                    }
                }
            }

            catch (System.Exception)
            {
                String message = "Only number (0 -> 25,5)";
                String caption = "Show time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_Showtime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart that writes register 41, so an edit is sent even when Return was not
        /// pressed.
        /// </summary>
        private void TbShowTime_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_Showtime.Text) <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_Showtime.Text) >= 0)
                {
                    Monitor.Enter(this);
                    ushort value = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Showtime.Text) * 10);
                    SetMaskValue(0x00FF, value, 41);
                    lastvalue = Tb_ControllerSettings_Showtime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    String message = "Only number (0 -> 25,5)";
                    String caption = "Show time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    // Displays the MessageBox.
                    result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                    Tb_ControllerSettings_Showtime.Text = lastvalue;
                }
            }

            catch (System.Exception)
            {
                String message = "Only number (0 -> 25,5)";
                String caption = "Show time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_Showtime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Rollback snapshot for the long push time box.
        /// </summary>
        private void TbLongPushTime_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_TbLongPushTime.Text;
        }

        /// <summary>
        /// Uses the same inclusive 0 to 25.5 check and tenfold scaling as show time, but writes the
        /// low byte of register 43. For example, 1.2 goes out as 12.
        /// </summary>
        private void TbLongPushTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_ControllerSettings_TbLongPushTime.Text) <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_TbLongPushTime.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        ushort value = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TbLongPushTime.Text) * 10);
                        SetMaskValue(0x00FF, value, 43);
                        lastvalue = Tb_ControllerSettings_TbLongPushTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        String message = "Only number (0 -> 25,5)";
                        String caption = "Long push time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        // Displays the MessageBox.
                        result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                        Tb_ControllerSettings_TbLongPushTime.Text = lastvalue;
                    }
                }
            }

            catch (System.Exception)
            {
                // Non-numeric or empty text lands here, showing the hint and restoring the box to
                // lastvalue.
                String message = "Only number (0 -> 25,5)";
                String caption = "Long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_TbLongPushTime.Text = lastvalue;
            }
        }
    }
}
