/*
 * Loads controller settings from device registers into the form's tab pages, sorts the weekly
 * schedule held in SCHEDULE, sends relay test commands, and runs an EEPROM initialization that can
 * be followed by a serial-port search for a calibrator. Every read uses the same order:
 * CreateAndRegisterVariables100(start, count), then mDriver.UpdateItem(mStatusItem), then GetInt64
 * on m100Variables by position within that block. tabControl1_SelectedIndexChanged picks the
 * loader for the selected tab, and most loaders run with allowwrite cleared. regulatorsett and
 * readpresencemode both store their reads in the shared value field, while fanmode and
 * BtInitialization_Click use a local.
 */
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using System;
using System.Linq;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using System.IO.Ports;
using System.Threading;
namespace Caldelio
{
    public partial class FormFC020: Form
    {
        /// <summary>
        /// Fills the controller-settings tab from five register blocks: 25 (four registers), 31
        /// (one), 36 (two), 37 (four) and 42 (one). The code treats m100Variables[i] as the i-th
        /// register of the block registered most recently, so index 0 means a different register
        /// after each CreateAndRegisterVariables100 call.
        /// </summary>
        private void regulatorsett()
        {
            CreateAndRegisterVariables100(25, 4);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            value = m100Variables[0].GetInt64(ValueSelection.Recent, out attributes);
            // Only the quality of this first value is tested. On a bad read a message box is shown
            // and the method returns before any control is changed.
            if ((attributes.Quality & ValueQuality.Bad) == ValueQuality.Bad)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                return;
            }
            // Bits 0 to 3 of register 25 each choose one of a pair of radio buttons: a set bit
            // checks the first button of the pair and a clear bit checks the second. For example,
            // 0x05 gives Residential, Relative, stop fan when heating Enable, and stop fan when
            // cooling Disable.
            if ((value & 0x01) > 0)
            {Rb_ControllerSettings_PresenceMode_Residential.Checked = true;}
            else { Rb_ControllerSettings_PresenceMode_Hotel.Checked = true; }
            if ((value & 0x02)>0)
            { Rb_ControllerSettings_TemperatureCorrection_Absolute.Checked = true; }
            else { Rb_ControllerSettings_TemperatureCorrection_Relative.Checked = true; }
            if ((value & 0x04) > 0)
            { Rb_ControllerSettings_StopFanWhenHeating_Enable.Checked = true; }
            else { Rb_ControllerSettings_StopFanWhenHeating_Disable.Checked = true; }
            if ((value & 0x08) > 0)
            { Rb_ControllerSettings_StopFanWhenCooling_Enable.Checked = true; }
            else { Rb_ControllerSettings_StopFanWhenCooling_Disable.Checked = true; }
            // Bits 4 and 5 hold the fan-stage count code: 0 means three stages, 1 means two, 2
            // means one. Any other code leaves all three buttons as they were.
            if (((value & 0x30)>>4) == 0)
            { Rb_ControllerSettings_NumberOfFanStage_3.Checked = true; }
            if (((value & 0x30) >> 4) == 1)
            { Rb_ControllerSettings_NumberOfFanStage_2.Checked = true; }
            if (((value & 0x30) >> 4) == 2)
            { Rb_ControllerSettings_NumberOfFanStage_1.Checked = true; }
            // Bits 6 and 7 select valve exercise On/Off and valve polarity NO/NC in the same way.
            if ((value & 0x40) > 0)
            { Rb_ControllerSettings_ValveExcercise_On.Checked = true; }
            else { Rb_ControllerSettings_ValveExcercise_Off.Checked = true; }
            if ((value & 0x80) > 0)
            { Rb_ControllerSettings_ValvePolarity_NO.Checked = true; }
            else { Rb_ControllerSettings_ValvePolarity_NC.Checked = true; }

            value = m100Variables[1].GetInt64(ValueSelection.Recent, out attributes); //Pásmo proporcionality
            // The register holds tenths, so a raw 25 is shown as "2.5".
            double pBand = (Convert.ToDouble(value) / 10);
            Tb_ControllerSettings_Pband.Text = String.Format("{0:F1}", pBand);

            value = m100Variables[2].GetInt64(ValueSelection.Recent, out attributes); //Integral constant
            // The integral constant is shown as a whole number with no scaling.
            Tb_ControllerSettings_Iconst.Text = String.Format("{0:F0}", value);

            value = m100Variables[3].GetInt64(ValueSelection.Recent, out attributes);
            // Bits 4 and 5 of the fourth register in this block use the same two-bit code as the
            // fan stages: 0 checks Limitation, 1 checks AI1 and 2 checks Average. Code 3 leaves
            // all three buttons unchanged.
            if (((value & 0x30) >> 4) == 0)
            { Rb_ControllerSettings_Limitation_Limitation.Checked = true; }
            if (((value & 0x30) >> 4) == 1)
            { Rb_ControllerSettings_Limitation_AI1.Checked = true; }
            if (((value & 0x30) >> 4) == 2)
            { Rb_ControllerSettings_Limitation_Average.Checked = true; }
            // Bit 6 chooses the room unit over the analog unit, and bit 7 chooses a 4-pipe over a
            // 2-pipe fancoil.
            if ((value & 0x40)>0)
            { Rb_ControllerSettings_RoomUnit_UC010.Checked = true; }
            else
            { Rb_ControllerSettings_AnalogUnit.Checked = true; };
            if ((value & 0x80)>0)
            { Rb_ControllerType_FancoilType_4pipe.Checked = true; }
            else
            { Rb_ControllerType_FancoilType_2pipe.Checked = true; };

            // Register 31 is scaled by hundredths as returned, without the short cast used for the
            // offsets below: a raw 150 shows as "1.50".
            CreateAndRegisterVariables100(31, 1);
            mDriver.UpdateItem(mStatusItem);

            value = m100Variables[0].GetInt64(ValueSelection.Recent, out attributes); //Ovl. off nast pot.korekce
            double potCorrection = Convert.ToDouble(value) / 100;
            Tb_ControllerSettings_PotCorrrection.Text = String.Format("{0:F2}", potCorrection);

            CreateAndRegisterVariables100(36, 2);
            mDriver.UpdateItem(mStatusItem);
            value = m100Variables[0].GetInt64(ValueSelection.Recent, out attributes); //Ovl. Offset C
            // The short cast keeps the low 16 bits as a signed number. A raw 65486 becomes -50 and
            // shows as "-0.50"; without the cast it would show as "654.86".
            long tempSensorCorrRaw = (short)value;
            double tempSensorCorr = Convert.ToDouble(tempSensorCorrRaw) / 100;
            Tb_ControllerSettings_TempSensorCorr.Text = String.Format("{0:F2}", tempSensorCorr);

            value = m100Variables[1].GetInt64(ValueSelection.Recent, out attributes); //Ext. offset C
            // The external sensor offset uses the same signed 16-bit hundredths encoding as the
            // value above.
            long outTempSensorCorrRaw = (short)value;
            double outTempSensorCorr = Convert.ToDouble(outTempSensorCorrRaw) / 100;
            Tb_ControllerSettings_OutTempSensorCorr.Text = String.Format("{0:F2}", outTempSensorCorr);

            CreateAndRegisterVariables100(37, 4);
            mDriver.UpdateItem(mStatusItem);

            value = m100Variables[0].GetInt64(ValueSelection.Recent, out attributes); //Min. pot. update K
            // Signed tenths: a raw 65516 casts to -20 and shows as "-2.0".
            long minPotCorrRaw = (short)value;
            double minPotCorr = Convert.ToDouble(minPotCorrRaw) / 10;
            Tb_ControllerSettings_MinPotCorr.Text = String.Format("{0:F1}", minPotCorr);

            value = m100Variables[1].GetInt64(ValueSelection.Recent, out attributes); //Jednotka krok programu a teploty
            // This register packs two fields. The low byte is the temperature step in hundredths
            // and the high byte is the schedule time step as a whole number. For example, 0x0F32
            // gives "0.50" and "15".
            long ht = value & 0xFF; //Teplota program krok
            double dt = Convert.ToDouble(ht) / 100;
            Tb_ControllerSettings_TemperatureStep.Text = String.Format("{0:F2}", dt);
            long hp = (value & 0xFF00) >> 8; //Cas Program krok
            double dp = Convert.ToDouble(hp);
            Tb_ControllerSettings_TimeSchedStep.Text = String.Format("{0:F0}", dp);

            value = m100Variables[2].GetInt64(ValueSelection.Recent, out attributes); //Ovl. off max pot.korekce
            // No signed cast here, so the raw value is scaled in tenths as returned: 35 shows as
            // "3.5".
            double maxPotCorr = Convert.ToDouble(value) / 10;
            Tb_ControllerSettings_MaxPotCorr.Text = String.Format("{0:F1}", maxPotCorr);

            value = m100Variables[3].GetInt64(ValueSelection.Recent, out attributes);
            // Bits 0 to 2 drive the three show-mode checkboxes. Each box is set or cleared
            // explicitly, so every box always matches its bit after a successful read.
            if ((value & 0x01) > 0)
            { Chb_ControllerSettings_ShowMode_Temp.Checked = true; }
            else
            { Chb_ControllerSettings_ShowMode_Temp.Checked = false; };
            if ((value & 0x02)>0)
            { Chb_ControllerSettings_ShowMode_OutTemp.Checked = true; }
            else
            { Chb_ControllerSettings_ShowMode_OutTemp.Checked = false; };
            if ((value & 0x04) > 0)
            { Chb_ControllerSettings_ShowMode_Time.Checked = true; }
            else
            { Chb_ControllerSettings_ShowMode_Time.Checked = false; };

            CreateAndRegisterVariables100(42, 1);
            mDriver.UpdateItem(mStatusItem);
            value = m100Variables[0].GetInt64(ValueSelection.Recent, out attributes);
            // Only the high byte of register 42 is used and the low byte is masked off. For
            // example, 0x1E05 shows as "30".
            long changeOverRaw = value & 0xFF00;
            double changeOverPeriod = Convert.ToDouble((changeOverRaw) >> 8);
            Tb_ControllerSettings_ChangeOverPeriod.Text = String.Format("{0:F0}", changeOverPeriod);

        }

        /// <summary>
        /// Shows the presence mode from register 22. allowwrite is false while the buttons are
        /// changed and is set to true at the end, whatever its value was before the call.
        /// </summary>
        private void readpresencemode()
        {
            allowwrite = false;
            CreateAndRegisterVariables100(22, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            value = m100Variables[0].GetInt64(ValueSelection.Recent, out attributes);
            // Each of bits 0 to 4 checks one button, and no button is unchecked here. A register
            // value of 0 therefore leaves the previous selection, and if several bits are set,
            // each matching button is checked in turn from bit 0 upward.
            if ((value & 0x01) > 0)
            {RbPresenceModeComfortDay.Checked = true;}
            if ((value & 0x02) > 0)
            {RbPresenceModeDepressNight.Checked = true;}
            if ((value & 0x04) > 0)
            {RbPresenceModeEconomyDepression.Checked = true;}
            if ((value & 0x08) > 0)
            {RbPresenceModeAuto.Checked = true;}
            if ((value & 0x10) > 0)
            {RbPresenceModeParty.Checked = true;}
            allowwrite = true;
        }

        /// <summary>
        /// Reads register 46 as the set of allowed fan modes and register 23 as the current fan
        /// mode, using a local value rather than the shared field.
        /// </summary>
        private void fanmode()
        {
            CreateAndRegisterVariables100(46, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            long value = m100Variables[0].GetInt64(ValueSelection.Recent, out attributes);
            // A clear allowed bit both unchecks the box and disables the matching set button, so a
            // mode that is not allowed cannot be clicked. A set bit does the opposite.
            if ((value & 0x01) > 0)
            { Chb_FanMode_Allowed_Auto.Checked = true; Rb_FanMode_Set_Auto.Enabled = true; }
            else { Chb_FanMode_Allowed_Auto.Checked = false; Rb_FanMode_Set_Auto.Enabled = false; }
            if ((value & 0x02) > 0)
            { Chb_FanMode_Allowed_Off.Checked = true; Rb_FanMode_Set_Off.Enabled = true; }
            else { Chb_FanMode_Allowed_Off.Checked = false; Rb_FanMode_Set_Off.Enabled = false; }
            if ((value & 0x04) > 0)
            { Chb_FanMode_Allowed_Man1.Checked = true; Rb_FanMode_Set_Man1.Enabled = true; }
            else { Chb_FanMode_Allowed_Man1.Checked = false; Rb_FanMode_Set_Man1.Enabled = false; }
            if ((value & 0x08) > 0)
            { Chb_FanMode_Allowed_Man2.Checked = true; Rb_FanMode_Set_Man2.Enabled = true; }
            else { Chb_FanMode_Allowed_Man2.Checked = false; Rb_FanMode_Set_Man2.Enabled = false; }
            if ((value & 0x10) > 0)
            { Chb_FanMode_Allowed_Man3.Checked = true; Rb_FanMode_Set_Man3.Enabled = true; }
            else { Chb_FanMode_Allowed_Man3.Checked = false; Rb_FanMode_Set_Man3.Enabled = false; }
            CreateAndRegisterVariables100(23, 1);
            mDriver.UpdateItem(mStatusItem);
            value = m100Variables[0].GetInt64(ValueSelection.Recent, out attributes);
            // Each current-mode bit checks or unchecks its button. If register 23 names a mode
            // that register 46 does not allow, that button can end up checked while disabled.
            if ((value & 0x01) > 0)
            { Rb_FanMode_Set_Auto.Checked = true; }
            else
            { Rb_FanMode_Set_Auto.Checked = false; };
            if ((value & 0x02) > 0)
            { Rb_FanMode_Set_Off.Checked = true; }
            else
            { Rb_FanMode_Set_Off.Checked = false; };
            if ((value & 0x04) > 0)
            { Rb_FanMode_Set_Man1.Checked = true; }
            else
            { Rb_FanMode_Set_Man1.Checked = false; };
            if ((value & 0x08) > 0)
            { Rb_FanMode_Set_Man2.Checked = true; }
            else
            { Rb_FanMode_Set_Man2.Checked = false; };
            if ((value & 0x10) > 0)
            { Rb_FanMode_Set_Man3.Checked = true; }
            else
            { Rb_FanMode_Set_Man3.Checked = false; };



        }

        /// <summary>
        /// Loads the page for the selected tab index, 0 to 6; any other index does nothing. Index 2
        /// calls temperature() without clearing allowwrite, unlike the other pages.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex == 0)
            {
                allowwrite = false;
                readpresencemode();
                allowwrite = true;
            }
            if (tabControl1.SelectedIndex == 1)
            {
                allowwrite = false;
                regulatorsett();
                allowwrite = true;
            }
            if (tabControl1.SelectedIndex == 2)
            { temperature(); }
            if (tabControl1.SelectedIndex == 3)
            {
                allowwrite = false;
                inputss();
                allowwrite = true;
            }
            if (tabControl1.SelectedIndex == 4)
            {
                allowwrite = false;
                outputs();
                allowwrite = true;
            }
            if (tabControl1.SelectedIndex == 5)
            {
                allowwrite = false;
                serialport();
                allowwrite = true;
            }
            if (tabControl1.SelectedIndex == 6)
            {
                allowwrite = false;
                fanmode();
                allowwrite = true;
            }
        }

        /// <summary>
        /// Each relay button passes a single bit to SetRelayValue: heat 0x01, cool 0x02, and fan
        /// stages 1 to 3 0x04, 0x08 and 0x10.
        /// </summary>
        private void btoutheat_Click(object sender, EventArgs e)
        {
            SetRelayValue(0x01);
        }

        private void btoutcool_Click(object sender, EventArgs e)
        {
            SetRelayValue(0x02);
        }

        private void btoutfan1_Click(object sender, EventArgs e)
        {
            SetRelayValue(0x04);
        }

        private void btoutfan2_Click(object sender, EventArgs e)
        {
            SetRelayValue(0x08);
        }

        private void btoutfan3_Click(object sender, EventArgs e)
        {
            SetRelayValue(0x10);
        }

        /// <summary>
        /// Sorts each day's part of SCHEDULE by time, ascending, in place. A day is six (time,
        /// value) pairs in twelve consecutive entries, starting at 54 for Monday. The outer loop
        /// runs five passes (i = 1, 3, 5, 7, 9), and a bubble sort of six items needs at most five
        /// passes.
        /// </summary>
        private void sortprogram()
        {
            //sorting monday program
            for (int i = 1; i < 11; i+=2)
            {
                // j runs over 54, 56, 58, 60, 62 and compares each time with the next pair's time,
                // so entries 54 to 65 are covered. For example, if times 600 and 480 sit at 54 and
                // 56, they are swapped.
                for (int j = 54; j < 64; j+=2)
                {
                    // Strict greater-than leaves pairs with equal times in their current order.
                    if (SCHEDULE[j] > SCHEDULE[j+2])
                    {
                        // The value at j+1 moves with its time at j, so each setting stays
                        // attached to its start time.
                        long nextTime = SCHEDULE[j + 2];
                        long nextValue = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = nextTime;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = nextValue;
                    }
                }
            }
            //sorting tuesday program
            for (int i = 1; i < 11; i+=2)
            {
                // Each later day repeats the Monday pass on the next twelve entries: Tuesday
                // 66–77, Wednesday 78–89, Thursday 90–101, Friday 102–113, Saturday 114–125.
                for (int j = 66; j < 76; j+=2)
                {
                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {
                        long nextTime = SCHEDULE[j + 2];
                        long nextValue = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = nextTime;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = nextValue;
                    }
                }
            }
            //sorting wednesday program
            for (int i = 1; i < 11; i+=2)
            {
                for (int j = 78; j < 88; j+=2)
                {
                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {
                        long nextTime = SCHEDULE[j + 2];
                        long nextValue = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = nextTime;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = nextValue;
                    }
                }
            }
            //sorting thurday program
            for (int i = 1; i < 11; i+=2)
            {
                for (int j = 90; j < 100; j+=2)
                {
                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {
                        long nextTime = SCHEDULE[j + 2];
                        long nextValue = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = nextTime;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = nextValue;
                    }
                }
            }
            //sorting friday program
            for (int i = 1; i < 11; i+=2)
            {
                for (int j = 102; j < 112; j+=2)
                {
                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {
                        long nextTime = SCHEDULE[j + 2];
                        long nextValue = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = nextTime;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = nextValue;
                    }
                }
            }
            // sorting sarurday program
            for (int i = 1; i < 11; i+=2)
            {
                for (int j = 114; j < 124; j+=2)
                {
                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {
                        long nextTime = SCHEDULE[j + 2];
                        long nextValue = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = nextTime;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = nextValue;
                    }
                }
            }
            //sorting sunday program
            for (int i = 1; i < 11; i+=2)
            {
                // Sunday covers 126–137, so SCHEDULE[137] is the highest index this method reads
                // or writes.
                for (int j = 126; j < 136; j+=2)
                {
                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {
                        long nextTime = SCHEDULE[j + 2];
                        long nextValue = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = nextTime;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = nextValue;
                    }
                }
            }

        }

        private void BtInitialization_Click(object sender, EventArgs e)
        {
            // The reading timer is stopped for the whole sequence and restarted at the end on both
            // the success and the error path.
            ReadingTimer.Enabled = false;
            TbInitialization.AppendText("");
            TbInitialization.AppendText("Initializating eeprom...\r\n");
            // Sets bit 0x10 through SetMaskValue, then sleeps for half a second on the UI thread
            // before reading status register 2.
            SetMaskValue(0x10, 0x10, 2); // initialization EEPROM from FC020
            Thread.Sleep(500);
            CreateAndRegisterVariables100(2, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            long value = m100Variables[0].GetInt64(ValueSelection.Recent, out attributes);
            // Bit 0x400 of register 2 is taken as the sign that initialization succeeded; only
            // then are the settings re-read and the calibrator search started.
            if ((value & 0x400) > 0)
            { //EEPROM value read
                readsettings(); //read all settings present values
                TbInitialization.AppendText("Initialization eeprom: OK!\r\n");
                TbInitialization.Text = "";
                // The port search runs only when at least one of the four range checkboxes is
                // ticked.
                if (Chb1600Ohm.Checked | Chb5000Ohm.Checked | Chb10V.Checked | Chb20mA.Checked)
                {
                    // Tries every name in ports. After a match the loop still goes on to the
                    // remaining ports.
                    foreach (string port in ports) //prechadza vsetky portz vyhladava
                    {
                        try
                        {
                            CalibratorSerialPort.PortName = port;
                            // The read timeout is set to 250 ms, so a port that never answers
                            // makes ReadLine throw TimeoutException, which ends up in the catch.
                            CalibratorSerialPort.BaudRate = 9600;
                            CalibratorSerialPort.Open();
                            CalibratorSerialPort.ReadTimeout = 250;
                            // Sends the standard SCPI identification query. The port counts as the
                            // calibrator only if the reply line contains the expected identifier.
                            CalibratorSerialPort.Write("*IDN?\n"); //citaj meno pristroje
                            string response = CalibratorSerialPort.ReadLine();
                            if (response.Contains("CALYS10"))
                            {
                                // On a match the port is sent LOC and closed before
                                // kalibrujCalys10 runs.
                                CalibratorSerialPort.Write("LOC\n");
                                CalibratorSerialPort.Close();
                                TbInitialization.AppendText("Calys 10 connected! (" + port + ")\r\n");
                                kalibrujCalys10();
                                TbInitialization.AppendText("Initialization finished! \r\n");
                            }
                            else
                            {
                                CalibratorSerialPort.Close();
                            }
                        }
                        catch
                        {
                            // Any exception from opening, writing or reading closes the port and
                            // moves on to the next name.
                            CalibratorSerialPort.Close();
                        }
                    }
                }
            }
            else
            {TbInitialization.AppendText("Initialization eeprom: ERROR!\r\n");}
            ReadingTimer.Enabled = true;
        }
    }
}
