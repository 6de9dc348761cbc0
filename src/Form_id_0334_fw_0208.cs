/*
 * Reads a device's configuration through the SCADA driver, shows it in this form's controls, and
 * writes the address and the EEPROM save request back. Each reader follows the same order: it
 * calls CreateAndRegisterVariables100 with a start and a count, refreshes through
 * mDriver.UpdateItem(mStatusItem), and reads m100Variables from index 0 upwards. It then unpacks
 * bit flags, low and high bytes and signed hundredths into text, checks and colours. The readers
 * share the class fields longvalue, attributes and lastvalue, as well as realadresamoduluUC300,
 * which the load handler sets before any read compares against it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ESG.Graphs.Implementation.Base;
using ESG.Graphs.Implementation;
using System.IO.Ports;
using System.Threading;

    using ESG.RcWare.SCADA.Runtime.Drivers.Modbus; //modbus
    using ESG.RcWare.SCADA.Runtime.Shared.Data;
    using ESG.RcWare.SCADA.Runtime.Drivers;
    using ESG.RcWare.SCADA.Runtime.Shared;
    using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;

namespace Caldelio
{
    public partial class Form_id_0334_fw_0208 : Form
    {
        private void readfirmware()
        {
            // Registers a block of one value, refreshes it, and decodes it as the firmware number.
            // Only this reader checks the value's quality before using it.
            CreateAndRegisterVariables100(1, 1);
            mDriver.UpdateItem(mStatusItem);

            int readfw = (int)((CommunicationVariable)m100Variables[0]).GetInt64(0, out attributes);
            // The Bad flag is tested with a mask, so a quality that combines Bad with other flags
            // still counts as a failure. The early return skips the fwlist check and leaves the
            // red "Read error!" text in place.
            if ((attributes.Quality & ValueQuality.Bad) == ValueQuality.Bad)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                LbFirmware.Text = "Firmware: ";
                TbFirmwareHex.Text = "Read error!";
                TbFirmwareHex.BackColor = Color.Red;
                return;
            }

            // Membership in fwlist only changes the colour and tooltip. An unsupported version is
            // still shown and the form carries on.
            if (fwlist.Contains(readfw))
            {
                TbFirmwareHex.BackColor = Color.LightGreen;
                toolTip1.SetToolTip(TbFirmwareHex, "Firmware supported");
            }
            else
            {
                string message = "Unsupported version of firmware! Some functions may not be available.";
                string caption = "Unsupported version of firmware!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                TbFirmwareHex.BackColor = Color.Red;
                toolTip1.SetToolTip(TbFirmwareHex, "Unsupported version of firmware!");
            }

            LbFirmware.Text = "Firmware: ";
            // Shows the number in decimal with its hex form in brackets. For example, 300 becomes
            // "300 (12C)".
            TbFirmwareHex.Text = Convert.ToString(readfw) + " (" + String.Format("{0:X}",readfw) + ")";
    }
    private void readmodule()
        {
            // The module id is accepted only when it equals 770, which is shown as "770 (302)" on
            // the normal background. Any other id is shown the same way but on red.
            CreateAndRegisterVariables100(0, 1); // read module
            mDriver.UpdateItem(mStatusItem);

            long readmoduleid = ((CommunicationVariable)m100Variables[0]).GetInt64(0, out attributes);
            if (readmoduleid == 770)
            {

                string[] requestword = this.Text.Split('(');
                LbModul.Text = "Module id:";

                TbModulHexa.Text = Convert.ToString(readmoduleid) + " (" + String.Format("{0:X}", readmoduleid) + ")";
                TbModulHexa.BackColor = SystemColors.Control;
            }
            else
            {
                TbModulHexa.Text = Convert.ToString(readmoduleid) + " (" + String.Format("{0:X}", readmoduleid) + ")";
                TbModulHexa.BackColor = Color.Red;
            }
    }

        private void readaddress()
        {
            // Reads two values: index 0 carries the init flag and index 1 carries the address.
            CreateAndRegisterVariables100(2, 2);  // read addres
            mDriver.UpdateItem(mStatusItem);

            long readinit = ((CommunicationVariable)m100Variables[0]).GetInt64(0, out attributes);

            long readaddressvalue = ((CommunicationVariable)m100Variables[1]).GetInt64(0, out attributes);
            // Keeps only the low byte as the address. For example, a raw 0x0A15 gives 21.
            readadresamoduluUC300 = Convert.ToInt32(readaddressvalue & 255);

            // When bit 8 (value 256) of the first value is set, the address is marked "(INIT)" in
            // yellow. The comparison with the expected address is then skipped.
            if ((readinit & 256) > 0)
            {
                TbAddress.Text = Convert.ToString(readadresamoduluUC300) + " (INIT)";
                TbAddress.BackColor = Color.Yellow;
            }
            else
            {
                TbAddress.Text = Convert.ToString(readadresamoduluUC300);
                TbAddress.BackColor = SystemColors.Control;
                // realadresamoduluUC300 is the address the form was opened for, set from
                // FormTransferChannel.adress in the load handler. A mismatch turns the box red.
                if (readadresamoduluUC300 != realadresamoduluUC300)
                {
                    TbAddress.BackColor = Color.Red;
                }
            }

            // Seeds the new-address box with the address just read, so the address handlers start
            // from the device's current value.
            CbNewAddress.Text = Convert.ToString(readadresamoduluUC300);

    }
        private void readbaudrate()
        {
            CreateAndRegisterVariables100(3, 1); // read baudrate
            mDriver.UpdateItem(mStatusItem);
            CbBaudrate.BackColor = SystemColors.Window;

            longvalue = ((CommunicationVariable)m100Variables[0]).GetInt64(0, out attributes);
            // The baud-rate code sits in the high byte. For example, a raw 0x0D00 (3328) masks and
            // shifts to 13, which is shown as "9600".
            br = Convert.ToInt16((longvalue & 65280) >> 8);
            // Codes 10 to 17 map to 1200 through 115200. Any other code leaves the previous text
            // in place and turns the box red, after the background was reset to Window above.
            if (br == 10)
            {
                CbBaudrate.Text = "1200";
            }
            else if (br == 11)
            {
                CbBaudrate.Text = "2400";
            }
            else if (br == 12)
            {
                CbBaudrate.Text = "4800";
            }
            else if (br == 13)
            {
                CbBaudrate.Text = "9600";
            }
            else if (br == 14)
            {
                CbBaudrate.Text = "19200";
            }
            else if (br == 15)
            {
                CbBaudrate.Text = "38400";
            }
            else if (br == 16)
            {
                CbBaudrate.Text = "57600";
            }
            else if (br == 17)
            {
                CbBaudrate.Text = "115200";
            }
            else CbBaudrate.BackColor = Color.Red;
    }
        private void readusermode()
        {
           // Three user levels set the form size and which baud-rate, size and initialization
           // controls are visible. The "service" level shows everything. Any other string changes
           // nothing, so the designer's layout stays.
           if(FormMain.programuser=="lite")
             {
                 this.ChangeFormSize(310, 510);
          
                 LbBaudrate.Visible = false;
                 CbBaudrate.Visible = false;
                 GbInitialization.Visible = false;
                 PbMinSize.Visible = false;
                 PbMaxSize.Visible = false;
             }
           if(FormMain.programuser=="service")
            {
                this.ChangeFormSize(720, 630);

                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                GbInitialization.Visible = true;
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
            }
           if (FormMain.programuser == "user")
           {
               this.ChangeFormSize(720, 510);

               LbBaudrate.Visible = true;
               CbBaudrate.Visible = true;
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
                GbInitialization.Visible = false;
            }
        }
        private void readnastaveni()
        {
            // Reads four controller-settings values starting at 25, then a second block of eight
            // starting at 36. The declared locals hide the class fields of the same names inside
            // this method.
            CreateAndRegisterVariables100(25, 4);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes attributes;
            long longvalue;

            longvalue = ((CommunicationVariable)m100Variables[0]).GetInt64(0, out attributes);
            {
                // Bits 0 to 2 each choose one of two options, so every read sets one of the pair.
                if ((longvalue & 1) > 0) RbPmResidential.Checked = true;
                else Rb_ControllerSettings_PresenceMode_Hotel.Checked = true;
                if ((longvalue & 2) > 0) Rb_ControllerSettings_TempCorr_Absolute.Checked = true;
                else RbTcRelative.Checked = true;
                if ((longvalue & 4) > 0) Chb_ControllerSettings_RegulationType_ONOFF.Checked = true;
                else Chb_ControllerSettings_RegulationType_PI.Checked = true;
                // Bits 4, 5, 6, 7 and 12 only check their option when set. A cleared bit leaves
                // that control as it was.
                if ((longvalue & 16) > 0) Rb_ControllerSettings_ValveExercise_On.Checked = true;
                if ((longvalue & 32) > 0) Rb_ControllerSettings_ValvePolarity_NO.Checked = true;
                if ((longvalue & 64) > 0) Rb_ControllerSettings_TracingRegulation_ON.Checked = true;
                if ((longvalue & 128) > 0) Rb_ControllerSettings_ResetTempCorrection_Enable.Checked = true;
                if ((longvalue & 4096) > 0) Rb_ControllerSettings_DIFunction_Window.Checked = true;
            }

            longvalue = ((CommunicationVariable)m100Variables[1]).GetInt64(0, out attributes);

            // The proportional band is held in tenths. For example, a raw 35 is shown as "3.5".
            double pbreadival = Convert.ToDouble(longvalue) / 10.0;
            Tb_ControllerSettings_PBand.Text = pbreadival.ToString("F1");

            longvalue = ((CommunicationVariable)m100Variables[2]).GetInt64(0, out attributes);
            Tb_ControllerSettings_Iconst.Text = longvalue.ToString("F0");

            longvalue = ((CommunicationVariable)m100Variables[3]).GetInt64(0, out attributes);
            // Only the low byte counts, and only 0, 1 and 2 select a controller type. Any other
            // value leaves the radio buttons unchanged.
            if ((longvalue & 255) == 0) Rb_ControllerSettings_ControllerType_FloorController.Checked = true; 
            if ((longvalue & 255) == 1) Rb_ControllerSettings_ControllerType_IRCExternalTemp.Checked = true;
            if ((longvalue & 255) == 2) Rb_ControllerSettings_ControllerType_IRCAverageTemp.Checked = true;

            // After this call, m100Variables holds the new block, so the indexes below start again
            // at 0 and refer to values from 36 onwards.
            CreateAndRegisterVariables100(36, 8); // read program settings
            mDriver.UpdateItem(mStatusItem);

            longvalue = ((CommunicationVariable)m100Variables[0]).GetInt64(0, out attributes);
            // Casting to short makes the 16-bit value signed before it is scaled by 1/100. For
            // example, a raw 65486 becomes -50, which is shown as "-0.50".
            long temptempcorr_int = (short)longvalue;
            double temptempcorr_double = Convert.ToDouble(temptempcorr_int) / 100.0;
            Tb_ControllerSettings_TempSensorCorr.Text = temptempcorr_double.ToString("F2");

            longvalue = ((CommunicationVariable)m100Variables[1]).GetInt64(0, out attributes);
            long outtemptempcorr_int = (short)longvalue;
            double outtemptempcorr_double = Convert.ToDouble(outtemptempcorr_int) / 100.0;
            Tb_ControllerSettings_OutTempSensorCorr.Text = outtemptempcorr_double.ToString("F2");

            longvalue = ((CommunicationVariable)m100Variables[2]).GetInt64(0, out attributes);
            {
            // The low byte is the temperature step in hundredths, so a raw low byte of 50 is shown
            // as "0.50". The high byte is the time-schedule step, shown unscaled.
            double tempStep = Convert.ToDouble(longvalue & 255) / 100.0;
            Tb_ControllerSettings_TemperatureStep.Text = tempStep.ToString("F2"); // temperature step

            double timerProgramStep = Convert.ToDouble((longvalue & 65280)>>8);
            Tb_ControllerSettings_TimeSchedStep.Text = timerProgramStep.ToString("F0"); // time schedule step
            }

            // show mode
            longvalue = ((CommunicationVariable)m100Variables[4]).GetInt64(0, out attributes);
            
                // Index 4 is a bit mask with one bit for each display item, from bit 0
                // (temperature) to bit 5 (humidity).
                long showMode = longvalue;

                // All six boxes are cleared before the bits are applied.
                Chb_ControllerSettings_ShowMode_Temp.Checked = false;
                Chb_ControllerSettings_ShowMode_OutTemp.Checked = false;
                Chb_ControllerSettings_ShowMode_Time.Checked = false;
                Chb_ControllerSettings_ShowMode_RegulationTemp.Checked = false;
                Chb_ControllerSettings_ShowMode_Tempcorr.Checked = false;
                Chb_ControllerSettings_ShowMode_Humidity.Checked = false;

                // Each bit only sets its box, so the clearing above is what unchecks items whose
                // bit is zero.
                if ((showMode & 1) > 0) Chb_ControllerSettings_ShowMode_Temp.Checked = true;
                if ((showMode & 2) > 0) Chb_ControllerSettings_ShowMode_OutTemp.Checked = true;
                if ((showMode & 4) > 0) Chb_ControllerSettings_ShowMode_Time.Checked = true;
                if ((showMode & 8) > 0) Chb_ControllerSettings_ShowMode_RegulationTemp.Checked = true;
                if ((showMode & 16) > 0) Chb_ControllerSettings_ShowMode_Tempcorr.Checked = true;
                if ((showMode & 32) > 0) Chb_ControllerSettings_ShowMode_Humidity.Checked = true;

            // showing times
            longvalue = ((CommunicationVariable)m100Variables[5]).GetInt64(0, out attributes);
            {
                // The low byte is scaled by 1/10 and shown with F1, so a raw 25 (2.5) is displayed
                // as "2.5".
                double showTime = Convert.ToDouble(longvalue & 255) / 10.0;
                Tb_ControllerSettings_ShowTime.Text = showTime.ToString("F1");

                // The high byte is the edit return time, shown whole with no scaling.
                double editReturnTime = Convert.ToDouble((longvalue & 65280) >> 8);
                Tb_ControllerSettings_EditReturnTime.Text = editReturnTime.ToString("F0");
            }

            // quickedit
            longvalue = ((CommunicationVariable)m100Variables[6]).GetInt64(0, out attributes);
            
            // The low byte selects the quick-edit mode. Only 0, 1 and 2 are named, and any other
            // value keeps the previous text.
            if ((longvalue & 255) == 0) Cb_ControllerSettings_QuickEditMode.Text = "None";
            if ((longvalue & 255) == 1) Cb_ControllerSettings_QuickEditMode.Text = "Presence";
            if ((longvalue & 255) == 2) Cb_ControllerSettings_QuickEditMode.Text = "Fan mode";

            // push times
            longvalue = ((CommunicationVariable)m100Variables[7]).GetInt64(0, out attributes);
            {
                // Both bytes are in tenths. For example, a raw 0x0F14 gives a long push of 2.0
                // (low byte 20) and a super-long push of 1.5 (high byte 15).
                double longPushTime = Convert.ToDouble(longvalue & 255) / 10.0;
                Tb_ControllerSettings_LongPushTime.Text = longPushTime.ToString("F1");

                double superLongPushTime = Convert.ToDouble((longvalue & 65280) >> 8) / 10.0;
                Tb_ControllerSettings_SuperLongPushTime.Text = superLongPushTime.ToString("F1");
            }
    }
        private void writealltoeeprom()
        {
            // ReadingTimer is switched off for the whole save sequence and switched back on at the
            // end, on both the success and the failure path.
            ReadingTimer.Enabled = false;
			SetMaskValue(1, 1, 2);// save to EEPROM

            bool written = false;
            // Polls up to three times, 100 ms apart, for bit 9 (value 512) of the value at 2 to
            // report that the save completed.
            for (int i = 0; i <= 2; i++)
            {
                CreateAndRegisterVariables100(2, 1); //2 read from eeprom
                mDriver.UpdateItem(mStatusItem);

                longvalue = ((CommunicationVariable)m100Variables[0]).GetInt64(0, out attributes);
                if((longvalue & 512) > 0)
                {
                    // Once the completion bit is seen, the save request is reset with a different
                    // mask call before the user is told.
                    SetMaskValue(0, 0, 3); //save to eeprom false

                    string message = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
                    string caption = "Writing to EEPROM finished";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);

                    written = true;
                    break;
                }
                Thread.Sleep(100);
                 
            }
            // After three polls without the bit, only an error message is shown. The request reset
            // above is not sent on this path.
            if (!written)
            {
                string messagec = "Cannot write to EEPROM!";
                string captionc = "Writing to EEPROM finished";
                MessageBoxButtons buttonsc = MessageBoxButtons.OK;
                DialogResult resultc;
                resultc = MessageBox.Show(messagec, captionc, buttonsc);
            }

            ReadingTimer.Enabled = true;
        }
        private void FormFC010_Load(object sender, EventArgs e)
        {
            // The order matters. The expected address must be set before readsettings, because
            // readaddress compares against it. The user mode sets the layout first.
            bordersize = SystemInformation.FrameBorderSize.Width;
            realadresamoduluUC300 = FormTransferChannel.adress;
            readusermode();
                readsettings();
            
            // Calls the tab handler directly so the tab that is open at start is filled without a
            // user click.
            tabControl1_SelectedIndexChanged(sender, e);
            // Runs after the expected address is set, because the summary row stores channel and
            // address.
            createresumedata(); // data for resume

            serialPort1 = FormMain.calibratorport;
            // Enabling the timer is the last step, once the port and the first reads are in place.
            ReadingTimer.Enabled = true;

        }
        private void FormFC010_Activated(object sender, EventArgs e)
        {
            // Application.DoEvents is called only while the form is minimized. In any other window
            // state, this handler does nothing.
            if (this.WindowState == FormWindowState.Minimized) Application.DoEvents();

        }

        private void FormUC300_KeyDown(object sender, KeyEventArgs e)
        {
            // F5 re-reads both tab pages and the settings. F8 runs the EEPROM save, and F1 opens
            // help topic "400" from modcomtool.chm in the startup folder.
            if (e.KeyCode == Keys.F5)
            {
                tabControl1_SelectedIndexChanged(sender, e);
                tabControl2_SelectedIndexChanged(sender, e);
                readsettings();                 
            }
            if (e.KeyCode == Keys.F8)
            {
                writealltoeeprom();

            }
            if (e.KeyCode == Keys.F1)
            {
                Help.ShowHelp(this, Application.StartupPath.ToString() + @"\modcomtool.chm", HelpNavigator.TopicId, "400");
            }
        }

        private void FormFC010_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Both removals use the address the form was opened for, not any new address typed in
            // the address box.
            frmTransfer.BlockRemove(realadresamoduluUC300);
            Popis uvfc010 = new Popis();
            uvfc010.Remove(channel, realadresamoduluUC300);
        }

        /// <summary>
        /// Accepts only whole numbers from 1 to 255. For example, "300" fails the range check,
        /// while "abc" or "40000" make Convert.ToInt16 throw. Every rejected case restores
        /// lastvalue. An accepted address is sent with SetMaskValue(255, address, 3) and becomes
        /// the new lastvalue.
        /// </summary>
        private void CbNewAddress_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int new_address = Convert.ToInt16(CbNewAddress.Text);
                if (Convert.ToInt16(CbNewAddress.Text) > 255 | Convert.ToInt16(CbNewAddress.Text) <= 0)
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    ushort address = (ushort)new_address;
                    SetMaskValue(255, address, 3);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception ex)
            {
                CbNewAddress.Text = lastvalue;
            }
        }

        private void CbNewAddress_Enter(object sender, EventArgs e)
        {
            // Remembers the text on entry, so a rejected edit can fall back to it.
            lastvalue = CbNewAddress.Text;
        }

        /// <summary>
        /// Applies the same check and write as the selection handler when focus leaves the box, so
        /// a typed address is sent without pressing Enter.
        /// </summary>
        private void CbNewAddress_Leave(object sender, EventArgs e)
        {
             try
            {
                int new_address = Convert.ToInt16(CbNewAddress.Text);
                if (Convert.ToInt16(CbNewAddress.Text) > 255 | Convert.ToInt16(CbNewAddress.Text) <= 0)
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    ushort address = (ushort)new_address;
                    SetMaskValue(255, address, 3); // set address
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception ex)
            {
                CbNewAddress.Text = lastvalue;
            }
        }

        private void CbNewAddress_KeyDown(object sender, KeyEventArgs e)
        {
            // Applies the same check and write when Return is pressed, and ignores every other
            // key.
            if (e.KeyCode == Keys.Return)
            {
                 try
                {
                    int new_address = Convert.ToInt16(CbNewAddress.Text);
                    if (Convert.ToInt16(CbNewAddress.Text) > 255 | Convert.ToInt16(CbNewAddress.Text) <= 0)
                    {
                        CbNewAddress.Text = lastvalue;
                    }
                    else
                    {
                        ushort address = (ushort)new_address;
                        SetMaskValue(255, address, 3); // set address
                        lastvalue = CbNewAddress.Text;

                    }
                }
                catch (Exception ex)
                {
                    CbNewAddress.Text = lastvalue;
                }
            }
        }

        private void createresumedata()
        {// data for resume
            // Row 0 holds channel, address, form title and variable count. Row 1 holds the
            // variable names, and row 2 is left empty.
            string[,] datatoresume = new string[3, 13];
            datatoresume[0, 0] = channel.ToString();
            datatoresume[0, 1] = realadresamoduluUC300.ToString();
            datatoresume[0, 2] = this.Text;
            datatoresume[0, 3] = "6"; // number of variables, must be the same as number of []

            datatoresume[1, 0] = "DI1";
            datatoresume[1, 1] = "DO2";
            datatoresume[1, 2] = "OUTHEAT";
            datatoresume[1, 3] = "PIDOUTHEAT";
            datatoresume[1, 4] = "ACTUALTEMP";
            datatoresume[1, 5] = "ACTUALOUTTEMP";

            // The array is handed to FormMain.FormResume, and the count in row 0 must match the
            // names filled in row 1.
            FormMain.FormResume.Add(datatoresume);
        }

        private void temperature()
        {
            // Reads nine values from 11 but uses only indexes 0, 3, 4 and 5. Each is cast to short
            // and scaled by 1/100, so negative values keep their sign.
            CreateAndRegisterVariables100(11, 9); //read temperatures
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes attributes;
            long longvalue;

            longvalue = (short)((CommunicationVariable)m100Variables[0]).GetInt64(0, out attributes);
            double tempcorr = Convert.ToDouble(longvalue) / 100.0;
            Tb_Temperature_SetTempCorrection.Text = tempcorr.ToString("F2"); // inner temperature sensor corr

            longvalue = (short)((CommunicationVariable)m100Variables[3]).GetInt64(0, out attributes);
            double tempday = Convert.ToDouble(longvalue) / 100.0;
            Tb_Temperature_SetDayHeatingTemp.Text = tempday.ToString("F2"); // day temp

            longvalue = (short)((CommunicationVariable)m100Variables[4]).GetInt64(0, out attributes);
            double tempnight = Convert.ToDouble(longvalue) / 100.0;
            Tb_Temperature_SetNightHeatingTemp.Text = tempnight.ToString("F2"); // night temp

            longvalue = (short)((CommunicationVariable)m100Variables[5]).GetInt64(0, out attributes);
            double tempdepr = Convert.ToDouble(longvalue) / 100.0;
            Tb_Temperature_SetDepressionHeatingTemp.Text = tempdepr.ToString("F2"); // depres temp
            
            // Replaces the block with seven values from 30. Indexes 0 to 5 below are the limits.
            CreateAndRegisterVariables100(30, 7); //push boundary conditions
            mDriver.UpdateItem(mStatusItem);

            longvalue = (short)((CommunicationVariable)m100Variables[0]).GetInt64(0, out attributes);
            double maxexttemp = Convert.ToDouble(longvalue) / 100.0;
            Tb_Temperature_MaxExternalTemp.Text = maxexttemp.ToString("F2"); // max ext temp

            // lastvalue is the same field the address box uses to restore its text, so these
            // assignments change what a rejected address edit falls back to.
            lastvalue = Tb_Temperature_MinRelativeTempCorrection.Text;
            longvalue = (short)((CommunicationVariable)m100Variables[1]).GetInt64(0, out attributes);
            double maxexttract = Convert.ToDouble(longvalue) / 100.0;
            Tb_Temperature_MaxTracingExternalTemp.Text = maxexttract.ToString("F2"); // max ext trac temp
            lastvalue = Tb_Temperature_MaxTracingExternalTemp.Text;

            longvalue = (short)((CommunicationVariable)m100Variables[2]).GetInt64(0, out attributes);
            // This value is divided by -100, so it is shown with the opposite sign. For example, a
            // raw 150 is shown as "-1.50".
            double minrelcorr = Convert.ToDouble(longvalue) / -100.0;
            Tb_Temperature_MinRelativeTempCorrection.Text = minrelcorr.ToString("F2"); // min temp relative
            // Keeps a copy of the shown text in valueminreltempcorr, and the line after the next
            // does the same for the maximum.
            valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
            longvalue = (short)((CommunicationVariable)m100Variables[3]).GetInt64(0, out attributes);
            double maxrelcorr = Convert.ToDouble(longvalue) / 100.0;
            Tb_Temperature_MaxRelativeTempCorrection.Text = maxrelcorr.ToString("F2"); // max temp relative
            valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
            longvalue = (short)((CommunicationVariable)m100Variables[4]).GetInt64(0, out attributes);
            double mintempset = Convert.ToDouble(longvalue) / 100.0;
            Tb_Temperature_MinUserSettingsTemp.Text = mintempset.ToString("F2"); // min set temp

            longvalue = (short)((CommunicationVariable)m100Variables[5]).GetInt64(0, out attributes);
            double maxtempset = Convert.ToDouble(longvalue) / 100.0;
            Tb_Temperature_MaxUserSettingsTemp.Text = maxtempset.ToString("F2"); // max set tem
        }
        private void outputs()
        {
            // The block is registered before the locals are declared, and the refresh follows
            // afterwards.
            CreateAndRegisterVariables100(9, 2);

            RuntimeValueAttributes attributes;
            long longvalue;

            mDriver.UpdateItem(mStatusItem);
            longvalue = ((CommunicationVariable)m100Variables[0]).GetInt64(0, out attributes);
            // Bit 1 (value 2) sets or clears the manual-override box, so this box always matches
            // the device.
            if ((longvalue & 2) > 0) Chb_Outputs_ManualOverHeat.Checked = true;
            else Chb_Outputs_ManualOverHeat.Checked = false;

            longvalue = ((CommunicationVariable)m100Variables[1]).GetInt64(0, out attributes);
            // Only the low byte of the second value is shown, as a whole number.
            Tb_Outputs_ManualOverHeat_Value.Text = Convert.ToString(longvalue & 255);
        }
        private void serialport()
        {
            CreateAndRegisterVariables100(4, 1);

            RuntimeValueAttributes attributes;
            long longvalue;

            mDriver.UpdateItem(mStatusItem);

            longvalue = ((CommunicationVariable)m100Variables[0]).GetInt64(0, out attributes);
            // Bits 0 and 1 give parity 0, 1 or 2. The value 3 leaves the parity text unchanged.
            // Bit 2 chooses two stop bits over one.
            if ((longvalue & 3) == 0) Cb_SerialPortSettings_Parity.Text = "None";
            if ((longvalue & 3) == 1) Cb_SerialPortSettings_Parity.Text = "Even";
            if ((longvalue & 3) == 2) Cb_SerialPortSettings_Parity.Text = "Odd";
            if ((longvalue & 4) == 4) Cb_SerialPortSettings_StopBits.Text = "Two";
            if ((longvalue & 4) == 0) Cb_SerialPortSettings_StopBits.Text = "One";
        }



    }
}
