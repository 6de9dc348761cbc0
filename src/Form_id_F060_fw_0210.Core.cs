/*
 * Reads a controller module's configuration and status registers and shows them on this form, and
 * at the end saves the settings to the module's EEPROM. Most readers follow one pattern: call
 * CreateAndRegisterVariables100, refresh with mDriver.UpdateItem(mStatusItem), then decode
 * m100Variables by index into text boxes, radio buttons and check boxes. They all share the
 * m100Variables and attributes fields, so each method reads its values before the next
 * registration replaces them. Load sets the address, user mode and settings before the reading
 * timer is switched on. Close removes that same address again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.Data;

namespace Caldelio
{
    public partial class Form_id_F060_fw_0210
    {
        /// <summary>
        /// Order matters here. The address from FormTransferChannel must be set before any register
        /// is read or the resume data is built, because both use realadresamoduluUC300. The reading
        /// timer is enabled last, so its ticks begin only after the form and serial port are set
        /// up.
        /// </summary>
        private void FormFC010_Load(object sender, System.EventArgs e)
        {
            bordersize = System.Windows.Forms.SystemInformation.FrameBorderSize.Width;
            realadresamoduluUC300 = FormTransferChannel.adress;
            readusermode();
            readsettings();
            // The tab-change handler is called directly so the tab that is open at load is filled
            // in without waiting for the user to switch tabs.
            tabControl1_SelectedIndexChanged(sender, e);
            createresumedata();
            serialPort1 = FormMain.calibratorport;
            ReadingTimer.Enabled = true;
        }

        /// <summary>
        /// Both removals use realadresamoduluUC300, which Load set, so they match the entries made
        /// for this form.
        /// </summary>
        private void FormFC010_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            frmTransfer.BlockRemove(realadresamoduluUC300);
            Popis popis = new Popis();
            popis.Remove(channel, realadresamoduluUC300);
        }

        /// <summary>
        /// Row 0 holds the channel, the module address, the window title and a count. The count "6"
        /// matches the six names placed in row 1. The remaining cells of the 3 by 13 array stay
        /// null.
        /// </summary>
        private void createresumedata()
        {
            string[,] MyResumeStr = new string[3, 13];
            MyResumeStr[0, 0] = channel.ToString();
            MyResumeStr[0, 1] = realadresamoduluUC300.ToString();
            MyResumeStr[0, 2] = this.Text;
            MyResumeStr[0, 3] = "6";
            MyResumeStr[1, 0] = "DI1";
            MyResumeStr[1, 1] = "DO2";
            MyResumeStr[1, 2] = "OUTHEAT";
            MyResumeStr[1, 3] = "PIDOUTHEAT";
            MyResumeStr[1, 4] = "ACTUALTEMP";
            MyResumeStr[1, 5] = "ACTUALOUTTEMP";
            FormMain.FormResume.Add(MyResumeStr);
        }

        private void readfirmware()
        {
            CreateAndRegisterVariables100(1, 1);
            mDriver.UpdateItem(mStatusItem);
            long longfirmware = m100Variables[0].GetInt64(0, out attributes);
            // If the quality is bad, the method returns before the support check, and the hex box
            // stays red with "Read error!".
            if ((attributes.Quality & ValueQuality.Bad) == ValueQuality.Bad)
            {
                System.Windows.Forms.MessageBox.Show("Read error!", "Read error!", System.Windows.Forms.MessageBoxButtons.OK);
                LbFirmware.Text = "Firmware: ";
                TbFirmwareHex.Text = "Read error!";
                TbFirmwareHex.BackColor = System.Drawing.Color.Red;
                return;
            }

            // The value is cast to int before the lookup. Any value not in fwlist gets a warning
            // dialog and a red box, but the number is still shown below.
            if (fwlist.Contains((int) longfirmware))
            {
                TbFirmwareHex.BackColor = System.Drawing.Color.LightGreen;
                toolTip1.SetToolTip(TbFirmwareHex, "Firmware supported");
            }
            else
            {
                string message = "Unsupported version of firmware! Some functions may not be available.";
                string caption = "Unsupported version of firmware!";
                System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                TbFirmwareHex.BackColor = System.Drawing.Color.Red;
                toolTip1.SetToolTip(TbFirmwareHex, "Unsupported version of firmware!");
            }
            LbFirmware.Text = "Firmware: ";
            // The value is shown in decimal with hex in parentheses, so 255 is shown as "255
            // (FF)".
            TbFirmwareHex.Text = System.Convert.ToString(longfirmware) + " (" + string.Format("{0:X}", longfirmware) + ")";
        }

        private void readmodule()
        {
            CreateAndRegisterVariables100(0, 1);
            mDriver.UpdateItem(mStatusItem);
            long longmodule = m100Variables[0].GetInt64(ValueSelection.ValueStorage, out attributes);
            // Only this one module id gets the normal background. Any other value is still shown
            // in decimal and hex, but on red.
            if (longmodule == 770)
            {
                string[] str = Text.Split('(');
                LbModul.Text = "Module id:";
                TbModulHexa.Text = System.Convert.ToString(longmodule) + " (" + string.Format("{0:X}", longmodule) + ")";
                TbModulHexa.BackColor = System.Drawing.SystemColors.Control;
            }
            else
            {
                TbModulHexa.Text = System.Convert.ToString(longmodule) + " (" + string.Format("{0:X}", longmodule) + ")";
                TbModulHexa.BackColor = System.Drawing.Color.Red;
            }
        }

        private void readaddress()
        {
            CreateAndRegisterVariables100(2, 2);
            mDriver.UpdateItem(mStatusItem);
            // Two consecutive registers are read. The first holds a flag bit and the second holds
            // the address in its low byte, so 0x0105 gives address 5.
            long tmpadress = m100Variables[0].GetInt64(ValueSelection.ValueStorage, out attributes);
            long longadress = m100Variables[1].GetInt64(ValueSelection.ValueStorage, out attributes);
            readadresamoduluUC300 = System.Convert.ToInt32((longadress & 255));
            // Bit 8 (value 256) of the first register marks the module as being in INIT. In that
            // case the address is shown in yellow and is not compared with the expected address.
            if ((tmpadress & 256) > 0)
            {
                TbAddress.Text = System.Convert.ToString(readadresamoduluUC300) + " (INIT)";
                TbAddress.BackColor = System.Drawing.Color.Yellow;
            }
            else
            {
                TbAddress.Text = System.Convert.ToString(readadresamoduluUC300);
                TbAddress.BackColor = System.Drawing.SystemColors.Control;

                // A mismatch between the address reported by the module and the address this form
                // was opened for is shown in red.
                if (readadresamoduluUC300 != realadresamoduluUC300) TbAddress.BackColor = System.Drawing.Color.Red;
                else TbAddress.BackColor = System.Drawing.SystemColors.Control;
            }
            // The new-address box is pre-filled with the current address, so an unchanged write
            // keeps it.
            CbNewAddress.Text = System.Convert.ToString(readadresamoduluUC300);
        }

        private void readbaudrate()
        {
            CreateAndRegisterVariables100(3, 1);
            mDriver.UpdateItem(mStatusItem);
            CbBaudrate.BackColor = System.Drawing.SystemColors.Window;
            longvalue = m100Variables[0].GetInt64(ValueSelection.ValueStorage, out attributes);
            // The baud rate code sits in the high byte. For example, 0x0D00 gives br = 13, which
            // is shown as "9600". A code outside 10 to 17 leaves the text as it was and turns the
            // box red.
            br = System.Convert.ToInt16((longvalue & 0xFF00) >> 8);
            if (br == 10) CbBaudrate.Text = "1200";
            else if (br == 11) CbBaudrate.Text = "2400";
            else if (br == 12) CbBaudrate.Text = "4800";
            else if (br == 13) CbBaudrate.Text = "9600";
            else if (br == 14) CbBaudrate.Text = "19200";
            else if (br == 15) CbBaudrate.Text = "38400";
            else if (br == 16) CbBaudrate.Text = "57600";
            else if (br == 17) CbBaudrate.Text = "115200";
            else CbBaudrate.BackColor = System.Drawing.Color.Red;
        }

        private void readusermode()
        {
            // Each mode sets a window size and which controls are visible. A programuser value
            // other than "lite", "service" or "user" leaves the form as designed.
            if (FormMain.programuser == "lite")
            {
                ChangeFormSize(310, 510);
                LbBaudrate.Visible = false;
                CbBaudrate.Visible = false;
                GbInitialization.Visible = false;
                PbMinSize.Visible = false;
                PbMaxSize.Visible = false;
            }
            if (FormMain.programuser == "service")
            {
                ChangeFormSize(720, 630);
                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                GbInitialization.Visible = true;
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
            }
            if (FormMain.programuser == "user")
            {
                ChangeFormSize(720, 510);
                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
                GbInitialization.Visible = false;
            }
        }

        private void readnastaveni()
        {
            CreateAndRegisterVariables100(25, 4);
            mDriver.UpdateItem(mStatusItem);
            ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes attrib;
            long longnastaveni = m100Variables[0].GetInt64(ValueSelection.ValueStorage, out attrib);
            // Bits 0 to 2 each choose one of two options, so one option is always checked. Bits
            // 0x10 to 0x80 and 0x1000 only check their option when set. When clear, they leave the
            // controls unchanged rather than checking the opposite option.
            if ((longnastaveni & 0x01) > 0) RbPmResidential.Checked = true; else Rb_ControllerSettings_PresenceMode_Hotel.Checked = true;
            if ((longnastaveni & 0x02) > 0) Rb_ControllerSettings_TempCorr_Absolute.Checked = true; else RbTcRelative.Checked = true;
            if ((longnastaveni & 0x04) > 0) Chb_ControllerSettings_RegulationType_ONOFF.Checked = true; else Chb_ControllerSettings_RegulationType_PI.Checked = true;
            if ((longnastaveni & 0x10) > 0) Rb_ControllerSettings_ValveExercise_On.Checked = true;
            if ((longnastaveni & 0x20) > 0) Rb_ControllerSettings_ValvePolarity_NO.Checked = true;
            if ((longnastaveni & 0x40) > 0) Rb_ControllerSettings_TracingRegulation_ON.Checked = true;
            if ((longnastaveni & 0x80) > 0) Rb_ControllerSettings_ResetTempCorrection_Enable.Checked = true;
            if ((longnastaveni & 0x1000) > 0) Rb_ControllerSettings_DIFunction_Window.Checked = true;

            longnastaveni = m100Variables[1].GetInt64(ValueSelection.ValueStorage, out attrib);
            // P band is stored in tenths, so 25 is shown as "2.5".
            double var_double = System.Convert.ToDouble(longnastaveni) / 10;
            Tb_ControllerSettings_PBand.Text = string.Format("{0:F1}", var_double);
            longnastaveni = m100Variables[2].GetInt64(ValueSelection.ValueStorage, out attrib);
            Tb_ControllerSettings_Iconst.Text = string.Format("{0:F0}", longnastaveni);

            longnastaveni = m100Variables[3].GetInt64(ValueSelection.ValueStorage, out attrib);
            // Only the low byte selects the controller type. A value other than 0, 1 or 2 leaves
            // all three type options unchanged.
            if ((longnastaveni & 0xFF) == 0) Rb_ControllerSettings_ControllerType_FloorController.Checked = true;
            if ((longnastaveni & 0xFF) == 1) Rb_ControllerSettings_ControllerType_IRCExternalTemp.Checked = true;
            if ((longnastaveni & 0xFF) == 2) Rb_ControllerSettings_ControllerType_IRCAverageTemp.Checked = true;

            CreateAndRegisterVariables100(36, 8);
            mDriver.UpdateItem(mStatusItem);

            longnastaveni = m100Variables[0].GetInt64(ValueSelection.ValueStorage, out attrib);
            // Casting to short takes the low 16 bits as a signed number. This lets negative
            // corrections appear: 0xFF9C becomes -100, which is shown as "-1.00".
            long tmpdouble = (short)longnastaveni;
            var_double = System.Convert.ToDouble(tmpdouble) / 100;
            Tb_ControllerSettings_TempSensorCorr.Text = string.Format("{0:F2}", var_double);
            longnastaveni = m100Variables[1].GetInt64(ValueSelection.ValueStorage, out attrib);
            tmpdouble = (short)longnastaveni;
            var_double = System.Convert.ToDouble(tmpdouble) / 100;
            Tb_ControllerSettings_OutTempSensorCorr.Text = string.Format("{0:F2}", var_double);

            longnastaveni = m100Variables[2].GetInt64(ValueSelection.ValueStorage, out attrib);
            // One register packs two values. The low byte is the temperature step in hundredths
            // and the high byte is the schedule step as a whole number. For example, 0x0F32 gives
            // "0.50" and "15".
            var_double = System.Convert.ToDouble(longnastaveni & 0xFF) / 100;
            Tb_ControllerSettings_TemperatureStep.Text = string.Format("{0:F2}", var_double);
            var_double = System.Convert.ToDouble((longnastaveni & 0xFF00) >> 8);
            Tb_ControllerSettings_TimeSchedStep.Text = string.Format("{0:F0}", var_double);

            // Index 3 of this block is skipped.
            longnastaveni = m100Variables[4].GetInt64(ValueSelection.ValueStorage, out attrib);
            // All display check boxes are cleared first, so a bit that is now zero does not leave
            // an old tick showing.
            Chb_ControllerSettings_ShowMode_Temp.Checked = false;
            Chb_ControllerSettings_ShowMode_OutTemp.Checked = false;
            Chb_ControllerSettings_ShowMode_Time.Checked = false;
            Chb_ControllerSettings_ShowMode_RegulationTemp.Checked = false;
            Chb_ControllerSettings_ShowMode_Tempcorr.Checked = false;
            Chb_ControllerSettings_ShowMode_Humidity.Checked = false;
            if ((longnastaveni & 0x01) > 0) Chb_ControllerSettings_ShowMode_Temp.Checked = true;
            if ((longnastaveni & 0x02) > 0) Chb_ControllerSettings_ShowMode_OutTemp.Checked = true;
            if ((longnastaveni & 0x04) > 0) Chb_ControllerSettings_ShowMode_Time.Checked = true;
            if ((longnastaveni & 0x08) > 0) Chb_ControllerSettings_ShowMode_RegulationTemp.Checked = true;
            if ((longnastaveni & 0x10) > 0) Chb_ControllerSettings_ShowMode_Tempcorr.Checked = true;
            if ((longnastaveni & 0x20) > 0) Chb_ControllerSettings_ShowMode_Humidity.Checked = true;

            longnastaveni = m100Variables[5].GetInt64(ValueSelection.ValueStorage, out attrib);
            // Show time is held in tenths and shown with one decimal, so 25 is shown as "2.5".
            var_double = System.Convert.ToDouble(longnastaveni & 0xFF) / 10;
            Tb_ControllerSettings_ShowTime.Text = string.Format("{0:F1}", var_double);
            var_double = System.Convert.ToDouble((longnastaveni & 0xFF00) >> 8);
            Tb_ControllerSettings_EditReturnTime.Text = string.Format("{0:F0}", var_double);

            longnastaveni = m100Variables[6].GetInt64(ValueSelection.ValueStorage, out attrib);
            // A low byte other than 0, 1 or 2 leaves the combo box text as it was.
            if ((longnastaveni & 0xFF) == 0) Cb_ControllerSettings_QuickEditMode.Text = "None";
            if ((longnastaveni & 0xFF) == 1) Cb_ControllerSettings_QuickEditMode.Text = "Presence";
            if ((longnastaveni & 0xFF) == 2) Cb_ControllerSettings_QuickEditMode.Text = "Fan mode";

            longnastaveni = m100Variables[7].GetInt64(ValueSelection.ValueStorage, out attrib);
            // Both bytes are in tenths. For example, 0x0F05 gives a long push of "0.5" and a super
            // long push of "1.5".
            var_double = System.Convert.ToDouble(longnastaveni & 0xFF) / 10;
            Tb_ControllerSettings_LongPushTime.Text = string.Format("{0:F1}", var_double);
            var_double = System.Convert.ToDouble((longnastaveni & 0xFF00) >> 8) / 10;
            Tb_ControllerSettings_SuperLongPushTime.Text = string.Format("{0:F1}", var_double);
        }

        private void outputs()
        {
            CreateAndRegisterVariables100(9, 2);
            mDriver.UpdateItem(mStatusItem);
            ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes attrib;
            long templong = m100Variables[0].GetInt64(ValueSelection.ValueStorage, out attrib);

            // Only bit 1 (0x02) of this register is used. The next register gives the manual value
            // from its low byte, so 0x0132 is shown as "50".
            if ((templong & 0x02) > 0) Chb_Outputs_ManualOverHeat.Checked = true;
            else Chb_Outputs_ManualOverHeat.Checked = false;

            templong = m100Variables[1].GetInt64(ValueSelection.ValueStorage, out attrib);
            Tb_Outputs_ManualOverHeat_Value.Text = System.Convert.ToString(templong & 0xFF);
        }

        private void serialport()
        {
            //registrace
            CreateAndRegisterVariables100(4, 1);
            mDriver.UpdateItem(mStatusItem);
            ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes attrib;
            long templong = m100Variables[0].GetInt64(ValueSelection.ValueStorage, out attrib);
            // Bits 0 to 1 hold the parity. The code 3 matches no branch and leaves the text
            // unchanged. Bit 2 selects one or two stop bits.
            if ((templong & 0x03) == 0) Cb_SerialPortSettings_Parity.Text = "None";
            if ((templong & 0x03) == 1) Cb_SerialPortSettings_Parity.Text = "Even";
            if ((templong & 0x03) == 2) Cb_SerialPortSettings_Parity.Text = "Odd";

            if ((templong & 0x04) == 4) Cb_SerialPortSettings_StopBits.Text = "Two";
            if ((templong & 0x04) == 0) Cb_SerialPortSettings_StopBits.Text = "One";
        }

        private void temperature()
        {
            // Nine registers are registered, but only indices 0, 3, 4 and 5 are shown. Each is a
            // signed hundredth, decoded through the short cast as in readnastaveni.
            CreateAndRegisterVariables100(11, 9);
            mDriver.UpdateItem(mStatusItem);
            ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes attrib;
            long templong = m100Variables[0].GetInt64(ValueSelection.ValueStorage, out attrib);
            long tmpdouble = (short)templong;
            double var_double = System.Convert.ToDouble(tmpdouble) / 100;
            Tb_Temperature_SetTempCorrection.Text = string.Format("{0:F2}", var_double);

            templong = m100Variables[3].GetInt64(ValueSelection.ValueStorage, out attrib);
            tmpdouble = (short)templong;
            var_double = System.Convert.ToDouble(tmpdouble) / 100;
            Tb_Temperature_SetDayHeatingTemp.Text = string.Format("{0:F2}", var_double);

            templong = m100Variables[4].GetInt64(ValueSelection.ValueStorage, out attrib);
            tmpdouble = (short)templong;
            var_double = System.Convert.ToDouble(tmpdouble) / 100;
            Tb_Temperature_SetNightHeatingTemp.Text = string.Format("{0:F2}", var_double);

            templong = m100Variables[5].GetInt64(ValueSelection.ValueStorage, out attrib);
            tmpdouble = (short)templong;
            var_double = System.Convert.ToDouble(tmpdouble) / 100;
            Tb_Temperature_SetDepressionHeatingTemp.Text = string.Format("{0:F2}", var_double);

            //temperature ranges
            CreateAndRegisterVariables100(30, 7);
            mDriver.UpdateItem(mStatusItem);

            templong = m100Variables[0].GetInt64(ValueSelection.ValueStorage, out attrib);
            tmpdouble = (short)templong;
            var_double = System.Convert.ToDouble(tmpdouble) / 100;

            Tb_Temperature_MaxExternalTemp.Text = string.Format("{0:F2}", var_double);

            lastvalue = Tb_Temperature_MinRelativeTempCorrection.Text;

            templong = m100Variables[1].GetInt64(ValueSelection.ValueStorage, out attrib);
            tmpdouble = (short)templong;
            var_double = System.Convert.ToDouble(tmpdouble) / 100;

            Tb_Temperature_MaxTracingExternalTemp.Text = string.Format("{0:F2}", var_double);

            lastvalue = Tb_Temperature_MaxTracingExternalTemp.Text;

            templong = m100Variables[2].GetInt64(ValueSelection.ValueStorage, out attrib);
            tmpdouble = (short)templong;
            // This value is divided by -100, so the stored magnitude is shown as negative. For
            // example, 150 is shown as "-1.50".
            var_double = System.Convert.ToDouble(tmpdouble) / -100;
            Tb_Temperature_MinRelativeTempCorrection.Text = string.Format("{0:F2}", var_double);

            // The shown texts of the minimum and maximum relative corrections are kept in fields.
            // They hold the values as they were when last read from the module.
            valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;

            templong = m100Variables[3].GetInt64(ValueSelection.ValueStorage, out attrib);
            tmpdouble = (short)templong;
            var_double = System.Convert.ToDouble(tmpdouble) / 100;

            Tb_Temperature_MaxRelativeTempCorrection.Text = string.Format("{0:F2}", var_double);

            valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;

            templong = m100Variables[4].GetInt64(ValueSelection.ValueStorage, out attrib);
            tmpdouble = (short)templong;
            var_double = System.Convert.ToDouble(tmpdouble) / 100;

            Tb_Temperature_MinUserSettingsTemp.Text = string.Format("{0:F2}", var_double);

            templong = m100Variables[5].GetInt64(ValueSelection.ValueStorage, out attrib);
            tmpdouble = (short)templong;
            var_double = System.Convert.ToDouble(tmpdouble) / 100;

            Tb_Temperature_MaxUserSettingsTemp.Text = string.Format("{0:F2}", var_double);

        }

        /// <summary>
        /// The reading timer is switched off for the whole save, so timer ticks do not run while
        /// the save is being started and polled. It is switched back on at the end on both the
        /// success and the failure path.
        /// </summary>
        private void writealltoeeprom()
        {
            ReadingTimer.Enabled = false;
            SetMaskValue(1, 0x01, 2);
            // Register 2 is polled up to three times, with 100 ms between tries, for bit 0x200.
            // While this runs, Sleep blocks the calling thread for up to about 300 ms.
            for (int i = 0; i < 3; i++)
            {
                CreateAndRegisterVariables100(2, 1);
                mDriver.UpdateItem(mStatusItem);
                longvalue = m100Variables[0].GetInt64(ValueSelection.ValueStorage, out attributes);
                if ((longvalue & 0x200) > 0)
                {
                    // Once the done bit is seen, this second mask write is sent before the user is
                    // told to reboot. The loop then exits without the failure message.
                    SetMaskValue(0, 0, 3);

                    string message = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
                    string caption = "Writing to EEPROM finished";
                    System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                    break;
                }
                else System.Threading.Thread.Sleep(100);

                // This is reached only when the third poll also finds bit 0x200 clear, after its
                // sleep. The caption still reads "finished", but the message reports the failure.
                if (i == 2)
                {
                    string message = "Cannot write to EEPROM!";
                    string caption = "Writing to EEPROM finished";
                    System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                }
            }
            ReadingTimer.Enabled = true;
        }

    }
}
