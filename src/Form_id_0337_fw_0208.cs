/*
 * Reads and edits one controller module over Modbus from a Windows Forms window. Every read uses
 * the same sequence: CreateAndRegisterVariables100 with a block start and a count, then
 * mDriver.UpdateItem(mStatusItem), then raw GetInt64 reads from m100Variables starting at index 0.
 * Because each new block replaces what index 0 refers to, values from one block must be read
 * before the next block is registered. Load applies the user mode layout and shows the current tab
 * before starting ReadingTimer. Writes go through SetMaskValue, and the EEPROM commit turns
 * ReadingTimer off while it polls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using ESG.Graphs.Implementation;
using ESG.Graphs.Implementation.Base;
using Caldelio;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;

namespace Caldelio
{
    public partial class Form_id_0337_fw_0208 : Form
    {
        private void readfirmware()
        {
            // Registers one value at offset 1, refreshes it, then reads it raw. The read quality
            // is checked before the value is used.
            CreateAndRegisterVariables100(1, 1);
            mDriver.UpdateItem(mStatusItem);
            Int32 firmware = (Int32)(m100Variables[0].GetInt64(0, out attributes, ValueTransformation.Raw));
            // A Bad quality flag means the value is not usable. The routine shows an error, paints
            // the box red and returns before the firmware list is consulted or the number is
            // formatted.
            if ((attributes.Quality & ValueQuality.Bad) == ValueQuality.Bad)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                LbFirmware.Text = "Firmware: ";
                TbFirmwareHex.Text = "Read error!";
                TbFirmwareHex.BackColor = System.Drawing.Color.Red;
                return;
            }
            // Whether the firmware is supported depends only on membership in fwlist. A missing
            // entry still shows the number, in red and with a warning dialog.
            if (fwlist.Contains(firmware))
                {TbFirmwareHex.BackColor = System.Drawing.Color.LightGreen;
                toolTip1.SetToolTip(TbFirmwareHex, "Firmware supported");}
            else
            {
                string message   = "Unsupported version of firmware! Some functions may not be available.";
                string caption   = "Unsupported version of firmware!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                TbFirmwareHex.BackColor = System.Drawing.Color.Red;
                toolTip1.SetToolTip(TbFirmwareHex, "Unsupported version of firmware!");
            }
            LbFirmware.Text = "Firmware: ";
            // Shows the value in decimal followed by uppercase hex. For example, 520 becomes "520
            // (208)".
            TbFirmwareHex.Text = Convert.ToString(firmware) + " (" + string.Format("{0:X}",firmware) + ")";
        }
        private void readmodule()
        {
            // Offset 0 holds the value compared against 770. No quality check is made here, so a
            // failed read is formatted like any other value.
            CreateAndRegisterVariables100(0, 1);
            mDriver.UpdateItem(mStatusItem);
            Int64 y = m100Variables[0].GetInt64(0, out attributes, ValueTransformation.Raw);
            // Both branches show the same decimal-and-hex text. Only the background colour
            // differs: the neutral control colour for 770, red for anything else.
            if (y == 770)
            {
                string[] name = this.Text.Split(new char[] { '(' });
                LbModul.Text = "Module id:";
                TbModulHexa.Text = Convert.ToString(y) + " (" + string.Format("{0:X}", y) + ")";
                TbModulHexa.BackColor = System.Drawing.SystemColors.Control;
            }
            else
            {
                TbModulHexa.Text = Convert.ToString(y) + " (" + string.Format("{0:X}", y) + ")";
                TbModulHexa.BackColor = System.Drawing.Color.Red;
            }



        }
        private void readaddress()
        {
            // Reads two consecutive values. Index 0 is a status word and index 1 carries the
            // module address in its low byte.
            CreateAndRegisterVariables100(2, 2);
            mDriver.UpdateItem(mStatusItem);
            Int64 status = m100Variables[0].GetInt64(0, out attributes, ValueTransformation.Raw);
            Int64 addressRegister = m100Variables[1].GetInt64(0, out attributes, ValueTransformation.Raw);
            // Only the low byte is kept, so an address register of 0x1205 yields 5.
            readadresamoduluUC300 = Convert.ToInt32(((addressRegister & 0x00ff)));

            // Status bit 0x0100 marks the module as initializing. In that state the address is
            // tagged "(INIT)" and shown in yellow without checking it against the expected
            // address.
            if ((status & 0x0100) > 0)
            {
                TbAddress.Text = Convert.ToString(readadresamoduluUC300) + " (INIT)";
                TbAddress.BackColor = System.Drawing.Color.Yellow;
            }
            else
            {
                TbAddress.Text = Convert.ToString(readadresamoduluUC300);
                TbAddress.BackColor = System.Drawing.SystemColors.Control;
                // realadresamoduluUC300 is the address taken from FormTransferChannel in Load. A
                // different address read back from the module is highlighted in red.
                if (readadresamoduluUC300 != realadresamoduluUC300) { TbAddress.BackColor = System.Drawing.Color.Red; }
            }
            // The read address is copied into the new-address box so that editing starts from the
            // current value.
            CbNewAddress.Text = System.Convert.ToString(readadresamoduluUC300);
        }
        private void readbaudrate()
        {
            CreateAndRegisterVariables100(3, 1);
            mDriver.UpdateItem(mStatusItem);
            // The colour is reset first so that a red mark from an earlier unknown code is cleared
            // once a known code is read.
            CbBaudrate.BackColor = System.Drawing.SystemColors.Window;
            longvalue = m100Variables[0].GetInt64(0, out attributes, ValueTransformation.Raw);
            // The code sits in the high byte. For example, a register value of 0x0D00 gives 13,
            // which the chain below maps to "9600".
            br = Convert.ToInt16((longvalue & 0xff00) >> 8);
            // Codes 10 to 17 map to the eight rates in ascending order. Any other code leaves the
            // previous text and turns the box red.
            if (br == 10) { CbBaudrate.Text = "1200"; }
            else
            {
                    if (br == 11) { CbBaudrate.Text = "2400"; }
                    else
                    {
                    if (br == 12) { CbBaudrate.Text = "4800"; }
                    else
                    {
                        if (br == 13) { CbBaudrate.Text = "9600"; }
                        else
                        {
                            if (br == 14) { CbBaudrate.Text = "19200"; }
                            else
                            {
                                if (br == 15) { CbBaudrate.Text = "38400"; }
                                else
                                {
                                    if (br == 16) { CbBaudrate.Text = "57600"; }
                                    else { if (br == 17) { CbBaudrate.Text = "115200"; } else CbBaudrate.BackColor = System.Drawing.Color.Red; }
                                }
                            }
                        }
                    }
                    }
            }

        }
        private void readusermode()
        {
            // Each recognised mode sets the window size and the visibility of the baud rate,
            // initialization and resize controls. A value other than these three leaves the layout
            // as it was.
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
            RuntimeValueAttributes rv;

            // The first block holds four values: the flag word, the P band, the integration
            // constant and the regulation mode.
            CreateAndRegisterVariables100(25, 4);
            mDriver.UpdateItem(mStatusItem);
           
            /////////////INBOARD PRESENCE REGISTER (20099)///////////
            Int64 presenceFlags = m100Variables[0].GetInt64(0, out rv, ValueTransformation.Raw);
            // Bits 0 to 2 each choose between a pair of options, so both states are written. The
            // later bits only check their option when set, and a clear bit leaves that control
            // unchanged.
            if ((presenceFlags & 0x0001) > 0x0000) { this.RbPmResidential.Checked = true;} else {this.Rb_ControllerSettings_PresenceMode_Hotel.Checked = true;}
            if ((presenceFlags & 0x0002) > 0x0000) { this.Rb_ControllerSettings_TempCorr_Absolute.Checked = true;} else {this.RbTcRelative.Checked = true;}
            if ((presenceFlags & 0x0004) > 0x0000) { this.Chb_ControllerSettings_RegulationType_ONOFF.Checked = true;} else {this.Chb_ControllerSettings_RegulationType_PI.Checked = true;}
            if ((presenceFlags & 0x0010) > 0x0000) { this.Rb_ControllerSettings_ValveExercise_On.Checked = true;}
            if ((presenceFlags & 0x0020) > 0x0000) { this.Rb_ControllerSettings_ValvePolarity_NO.Checked = true;}
            if ((presenceFlags & 0x0040) > 0x0000) { this.Rb_ControllerSettings_TracingRegulation_ON.Checked = true;}
            if ((presenceFlags & 0x0080) > 0x0000) { this.Rb_ControllerSettings_ResetTempCorrection_Enable.Checked = true;}
            if ((presenceFlags & 0x1000) > 0x0000) { this.Rb_ControllerSettings_DIFunction_Window.Checked = true;}
            /////////////CONFIGURATION REGISTER (20100)///////////
            Int64 rawPBand = m100Variables[1].GetInt64(0, out rv, ValueTransformation.Raw);
            // Stored in tenths. For example, a raw 25 is shown as "2.5".
            double pBand = Convert.ToDouble(rawPBand) / 10;
            Tb_ControllerSettings_PBand.Text = String.Format("{0:F1}", pBand);
            /////////////INTEGRACNI KONSTANTA REGISTER (20101)Ti = 0.5 - 200.0 MIN///////////
            Int64 iconst = m100Variables[2].GetInt64(0, out rv, ValueTransformation.Raw);
            // The integration constant is shown as the raw integer, with no scaling.
            Tb_ControllerSettings_Iconst.Text = String.Format("{0:F0}", iconst);
            /////////////REGULATION MODE REGISTER (20102)///////////
            Int64 regulationMode = m100Variables[3].GetInt64(0, out rv, ValueTransformation.Raw);
            // Only low-byte values 0, 1 and 2 select a controller type. Any other value changes
            // nothing.
            if ((regulationMode & 0x00ff) == 0) { Rb_ControllerSettings_ControllerType_FloorController.Checked = true;}
            if ((regulationMode & 0x00ff) == 1) { Rb_ControllerSettings_ControllerType_IRCExternalTemp.Checked = true;}
            if ((regulationMode & 0x00ff) == 2) { Rb_ControllerSettings_ControllerType_IRCAverageTemp.Checked = true;}
            // Registers the second block of eight values. From here on, indices 0 to 7 refer to
            // this block and no longer to the one read above.
            CreateAndRegisterVariables100(36, 8);
            mDriver.UpdateItem(mStatusItem);
            /////////////TEPLOTNÍ KORELACE VSTUPNÍHO SENZORU (teplotní regulace)///////////
            long rawSensorCorrection = m100Variables[0].GetInt64(0, out rv, ValueTransformation.Raw);
            // The cast to short reinterprets the low 16 bits as signed, so negative corrections
            // come out correctly. For example, a raw 65436 becomes -100 and is shown as "-1.00".
            long signedSensorCorrection = (short)rawSensorCorrection;
            double Temper = Convert.ToDouble(signedSensorCorrection) / 100;
            Tb_ControllerSettings_TempSensorCorr.Text = String.Format("{0:F2}", Temper);
            /////////////TEPLOTNÍ KORELACE VSTUP.VENKOVNÍHO SENZORU (prostorový pokojový regulátor)///////////
            long rawOutdoorCorrection = m100Variables[1].GetInt64(0, out rv, ValueTransformation.Raw);
            long signedOutdoorCorrection = (short)rawOutdoorCorrection; 
            double Outtemper = Convert.ToDouble(signedOutdoorCorrection) / 100;
            Tb_ControllerSettings_OutTempSensorCorr.Text = String.Format("{0:F2}", Outtemper);
            /////////////PARAMETRY///////////
            Int64 stepRegister = m100Variables[2].GetInt64(0, out rv, ValueTransformation.Raw);
            // One register packs two parameters. For 0x0A05, the low byte 5 gives a step of "0.05"
            // and the high byte 10 gives "10".
            double tempStep = Convert.ToDouble((stepRegister & 0xff)) / 100;
            Tb_ControllerSettings_TemperatureStep.Text = String.Format("{0:F2}", tempStep);
            double timerProgramStep = Convert.ToDouble((stepRegister & 0xff00) >> 8);
            Tb_ControllerSettings_TimeSchedStep.Text = String.Format("{0:F0}", timerProgramStep);
            /////////////ZOBRAZENÍ NA HLAVNÍM DISPLEJI///////////
            Int64 showMode = m100Variables[4].GetInt64(0, out rv, ValueTransformation.Raw);
            // All six boxes are cleared before the bits are applied, so the checked set exactly
            // matches bits 0 to 5 of the register.
            Chb_ControllerSettings_ShowMode_Temp.Checked = false;
            Chb_ControllerSettings_ShowMode_OutTemp.Checked = false;
            Chb_ControllerSettings_ShowMode_Time.Checked = false;
            Chb_ControllerSettings_ShowMode_RegulationTemp.Checked = false;
            Chb_ControllerSettings_ShowMode_Tempcorr.Checked = false;
            Chb_ControllerSettings_ShowMode_Humidity.Checked = false;
            if ((showMode & 0x01) > 0){ Chb_ControllerSettings_ShowMode_Temp.Checked = true;}
            if ((showMode & 0x02) > 0){ Chb_ControllerSettings_ShowMode_OutTemp.Checked = true;}
            if ((showMode & 0x04) > 0){ Chb_ControllerSettings_ShowMode_Time.Checked = true;}
            if ((showMode & 0x08) > 0){ Chb_ControllerSettings_ShowMode_RegulationTemp.Checked = true;}
            if ((showMode & 0x10) > 0){ Chb_ControllerSettings_ShowMode_Tempcorr.Checked = true;}
            if ((showMode & 0x20) > 0){ Chb_ControllerSettings_ShowMode_Humidity.Checked = true;}
            /////////////DOBA ZOBRAZENÍ HLAVNÍHO DISPLEJE A NAVRAT NA HLAVNÍ DISPLEJ///////////
            Int64 showTimeRegister = m100Variables[5].GetInt64(0, out rv, ValueTransformation.Raw);
            // Low byte is in tenths, so 35 becomes 3.5, printed with F1; the high byte is shown
            // without scaling.
            double showTime = Convert.ToDouble((showTimeRegister & 0xff)) / 10;
            Tb_ControllerSettings_ShowTime.Text = String.Format("{0:F1}", showTime); ;
            // The high byte holds the edit return time in whole units. For 0x0A23 that is 10,
            // shown beside a show time of 3.5.
            double editReturnTime = Convert.ToDouble((showTimeRegister & 0xff00) >> 8);
            Tb_ControllerSettings_EditReturnTime.Text = String.Format("{0:F0}", editReturnTime);
            /////////////RYCHLÁ EDITACE///////////
            Int64 quickEditMode = m100Variables[6].GetInt64(0, out rv, ValueTransformation.Raw);
            // Only low-byte values 0 to 2 have a text. Any other value leaves the combo box text
            // unchanged.
            if ((quickEditMode & 0xff) == 0){ Cb_ControllerSettings_QuickEditMode.Text = "None";}
            if ((quickEditMode & 0xff) == 1){ Cb_ControllerSettings_QuickEditMode.Text = "Presence";}
            if ((quickEditMode & 0xff) == 2){ Cb_ControllerSettings_QuickEditMode.Text = "Fan mode";}
            /////////////DOBA DLOUHÉHO STISKNUTÍ A SUPER DLOUHÉHO STISKNUTÍ///////////
            Int64 pushTimeRegister = m100Variables[7].GetInt64(0, out rv, ValueTransformation.Raw);
            // Both bytes are in tenths. For example, 0x3214 gives a long press of 2.0 and a
            // super-long press of 5.0.
            double longPushTime = Convert.ToDouble((pushTimeRegister & 0xff)) / 10;
            Tb_ControllerSettings_LongPushTime.Text = String.Format("{0:F1}", longPushTime);
            double superLongPushTime = Convert.ToDouble((pushTimeRegister & 0xff00) >> 8) / 10;
            Tb_ControllerSettings_SuperLongPushTime.Text = String.Format("{0:F1}", superLongPushTime);
        }
        private void writealltoeeprom()
        {
            // The timer is stopped for the whole commit and re-enabled at the end on both the
            // success and the failure path.
            ReadingTimer.Enabled = false;
            // Starts the commit by setting bit 0x0001 through SetMaskValue, using mask 0x0001 with
            // index 2.
            SetMaskValue(0x0001, 0x0001, 2); //ukládám nastavní do EEPROM
            bool written = false;
            // Polls up to three times for bit 0x0200 in the value at offset 2. Each miss is
            // followed by a 100 ms sleep on the UI thread, so a failure blocks for at least 300 ms
            // plus the driver time.
            for (int i = 0; i < 3; i++)
            {
                CreateAndRegisterVariables100(2, 1);
                mDriver.UpdateItem(mStatusItem);
                longvalue = m100Variables[0].GetInt64(0, out attributes, ValueTransformation.Raw);
                if ((longvalue & 0x0200) > 0)
                {
                    // Once completion is seen, the value written through index 3 is reset with a
                    // zero mask and value before the user is told.
                    SetMaskValue(0x0000, 0x0000, 3); //Mazání stavového registru
                    string message = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
                    string caption = "Writing to EEPROM finished";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    written = true;
                    break;
                }
                System.Threading.Thread.Sleep(100);
            }
            // Reached only if no poll saw the completion bit.
            if (!written)
            {
                string message = "Cannot write to EEPROM!";
                string caption = "Writing to EEPROM finished";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
            }
            ReadingTimer.Enabled = true;
        }
        private void FormFC010_Load(object sender, EventArgs e)
        {
            // Saved before anything else; ChangeFormSize may use it when readusermode sizes the
            // window.
            bordersize = System.Windows.Forms.SystemInformation.FrameBorderSize.Width;
            // Fixes the expected module address for this window. readaddress compares against it,
            // and FormClosed uses it to remove this window's entries.
            realadresamoduluUC300 = FormTransferChannel.adress;
            // The layout for the user mode is applied before any data is read or shown.
            readusermode();
            readsettings();
            // Calls the tab handler directly so that the tab selected on open is filled without
            // waiting for a user click.
            tabControl1_SelectedIndexChanged(sender, e);
            createresumedata();
            serialPort1 = FormMain.calibratorport;
            // Enabled last, so periodic reads start only after the setup above has run.
            ReadingTimer.Enabled = true;
        }
        private void FormFC010_Activated(object sender, EventArgs e)
        {
            if (WindowState.Equals(FormWindowState.Minimized))
            {
                // When the form is activated while minimized, pending window messages are
                // processed at once.
                Application.DoEvents();
            }
        }
        private void FormUC300_KeyDown(object sender, KeyEventArgs e)
        {
            // F5 refreshes both tab pages and the settings. F8 runs the EEPROM commit, and F1
            // opens help topic 400 from the .chm file in the startup folder.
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
            if (e.KeyCode == Keys.F1) // F1 help
            {
                Help.ShowHelp(this, Application.StartupPath.ToString() + "\\modcomtool.chm", HelpNavigator.TopicId, "400");
            }
        }
        private void FormFC010_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Removes both registrations for the address and channel, using the address captured
            // in Load rather than the one read from the module.
            frmTransfer.BlockRemove(realadresamoduluUC300);
            Form_id_0337_fw_0208.Popis Pop = new Form_id_0337_fw_0208.Popis();
            Pop.Remove(channel, realadresamoduluUC300);
        }
        private void CbNewAddress_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Only 1 to 255 is accepted. Text that is not numeric or does not fit Int16 throws
                // and is caught. For example, "-5" passes this test, but Convert.ToUInt16 below
                // throws and the text is restored.
                if ((Convert.ToInt16(CbNewAddress.Text) > 255) || (Convert.ToInt16(CbNewAddress.Text)) == 0)
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    UInt16 Adress1 = Convert.ToUInt16(CbNewAddress.Text);
                    // Writes the new address into the low byte through index 3. The 0x00ff mask is
                    // the same low byte that readaddress reads the address from.
                    SetMaskValue(0x00ff, Adress1, 3);
                    // lastvalue is updated only after a successful write, so later rejected input
                    // falls back to the last address that was accepted.
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception) { CbNewAddress.Text = lastvalue; }
        }
        private void CbNewAddress_Enter(object sender, EventArgs e)
        {
            // Captures the text on entry so the validation in the Leave, KeyDown and
            // SelectedIndexChanged handlers can restore it. temperature() also assigns lastvalue.
            lastvalue = CbNewAddress.Text;
        }
        private void CbNewAddress_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same check and write as in SelectedIndexChanged, run again when focus leaves the
                // box.
                if ((Convert.ToInt16(CbNewAddress.Text) > 255) || (Convert.ToInt16(CbNewAddress.Text)) == 0)
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    UInt16 Adress1 = Convert.ToUInt16(CbNewAddress.Text);
                    SetMaskValue(0x00ff, Adress1, 3);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception) { CbNewAddress.Text = lastvalue; }
        }
        private void CbNewAddress_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter triggers the check; all other keys pass through untouched.
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    if ((Convert.ToInt16(CbNewAddress.Text) > 255) || (Convert.ToInt16(CbNewAddress.Text)) == 0)
                    {
                        CbNewAddress.Text = lastvalue;
                    }
                    else
                    {
                        UInt16 Adress1 = Convert.ToUInt16(CbNewAddress.Text);
                        SetMaskValue(0x00ff, Adress1, 3);
                        lastvalue = CbNewAddress.Text;
                    }
                }
                catch (Exception) { CbNewAddress.Text = lastvalue; }
            }
        }
        private void createresumedata()
        {

            // The grid is 3 by 13, but only row 0 columns 0 to 3 and row 1 columns 0 to 5 are
            // filled; the other cells stay null.
            string[,] resumedata = new string[3, 13]; 
            resumedata[0, 0] = channel.ToString();
            resumedata[0, 1] = realadresamoduluUC300.ToString();
            resumedata[0, 2] = this.Text; // nazev
            // "6" equals the number of names placed in row 1 below.
            resumedata[0, 3] = "6";
            resumedata[1, 0] = "DI1";
            resumedata[1, 1] = "DO2";
            resumedata[1, 2] = "OUTHEAT";
            resumedata[1, 3] = "PIDOUTHEAT"; 
            resumedata[1, 4] = "ACTUALTEMP"; 
            resumedata[1, 5] = "ACTUALOUTTEMP"; 
            FormMain.FormResume.Add(resumedata);
        }
        private void temperature()
        {
            RuntimeValueAttributes rv;
            // Nine values are registered, but only indices 0, 3, 4 and 5 are read. The rest of the
            // block is skipped.
            CreateAndRegisterVariables100(11, 9);
            mDriver.UpdateItem(mStatusItem);
            /////////////TEPLOTNÍ KORELACE VSTUPNÍHO SENZORU REGISTER (20139)///////////
            Int64 decvalue = (short)m100Variables[0].GetInt64(0, out rv, ValueTransformation.Raw);
            double decvaluedouble = Convert.ToDouble(decvalue) /100 ;
            Tb_Temperature_SetTempCorrection.Text = String.Format("{0:F2}", decvaluedouble); 
            Int64 rawDayHeating = (short)m100Variables[3].GetInt64(0, out rv, ValueTransformation.Raw);
            double dayHeating = Convert.ToDouble(rawDayHeating) / 100;
            Tb_Temperature_SetDayHeatingTemp.Text = String.Format("{0:F2}", dayHeating);
            Int64 rawNightHeating = (short)m100Variables[4].GetInt64(0, out rv, ValueTransformation.Raw);
            double nightHeating = Convert.ToDouble(rawNightHeating) / 100;
            Tb_Temperature_SetNightHeatingTemp.Text = String.Format("{0:F2}", nightHeating);
            Int64 rawDepressionHeating = (short)m100Variables[5].GetInt64(0, out rv, ValueTransformation.Raw);
            double depressionHeating = Convert.ToDouble(rawDepressionHeating) / 100;
            Tb_Temperature_SetDepressionHeatingTemp.Text = String.Format("{0:F2}", depressionHeating);
            // The second block replaces the first, so indices 0 to 5 below refer to values
            // starting at offset 30.
            CreateAndRegisterVariables100(30, 7);
            mDriver.UpdateItem(mStatusItem);
            /////////////MAX TEPLOTA VENKOVNÍHO SENZORU///////////
            Int64 rawMaxExternal = (short)m100Variables[0].GetInt64(0, out rv, ValueTransformation.Raw);
            double maxExternal = Convert.ToDouble(rawMaxExternal) /100 ;
            Tb_Temperature_MaxExternalTemp.Text = String.Format("{0:F2}", maxExternal);
            // lastvalue receives the text of the minimum correction box before that box is
            // refreshed below, and is overwritten again after the tracing value is shown.
            lastvalue = this.Tb_Temperature_MinRelativeTempCorrection.Text;
            /////////////MAX EXTERNÍ TEPLOTA - PODLAHA///////////
            Int64 rawMaxTracingExternal = (short)m100Variables[1].GetInt64(0, out rv, ValueTransformation.Raw);
            double maxTracingExternal = Convert.ToDouble(rawMaxTracingExternal)/100;
            Tb_Temperature_MaxTracingExternalTemp.Text = String.Format("{0:F2}", maxTracingExternal);
            lastvalue = this.Tb_Temperature_MaxTracingExternalTemp.Text ;
            /////////////MIN TEPLOTNÍ KORELACE VENKOVNÍHO SENZORU///////////
            Int64 rawMinRelativeCorrection = (short)m100Variables[2].GetInt64(0, out rv, ValueTransformation.Raw);
            // Divided by -100, so the displayed sign is inverted. For example, a raw 150 is shown
            // as "-1.50".
            double minRelativeCorrection = Convert.ToDouble(rawMinRelativeCorrection) / -100;
            Tb_Temperature_MinRelativeTempCorrection.Text = String.Format("{0:F2}", minRelativeCorrection);
            // The displayed minimum and maximum correction texts are kept in fields alongside the
            // text boxes.
            valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text; 
            /////////////MAX TEPL. KORELACE VENKOVNÍHO SENZORU///////////
            Int64 rawMaxRelativeCorrection = (short)m100Variables[3].GetInt64(0, out rv, ValueTransformation.Raw);
            double maxRelativeCorrection = Convert.ToDouble(rawMaxRelativeCorrection)/100;
            Tb_Temperature_MaxRelativeTempCorrection.Text = String.Format("{0:F2}", maxRelativeCorrection);
            valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
            Int64 rawMinUserSetting = (short)m100Variables[4].GetInt64(0, out rv, ValueTransformation.Raw);
            double minUserSetting = Convert.ToDouble(rawMinUserSetting) / 100;
            Tb_Temperature_MinUserSettingsTemp.Text = String.Format("{0:F2}", minUserSetting);
            Int64 rawMaxUserSetting = (short)m100Variables[5].GetInt64(0, out rv, ValueTransformation.Raw);
            double maxUserSetting = Convert.ToDouble(rawMaxUserSetting) / 100;
            Tb_Temperature_MaxUserSettingsTemp.Text = String.Format("{0:F2}", maxUserSetting);
        }
        private void outputs()
        {
            RuntimeValueAttributes rv;
            CreateAndRegisterVariables100(9, 2);
            mDriver.UpdateItem(mStatusItem);
            Int64 decvalue = m100Variables[0].GetInt64(0, out rv, ValueTransformation.Raw);

            // Bit 0x0002 of the first value sets or clears the manual overheat box, so it always
            // follows the register.
            if ((decvalue & 0x0002) > 0) { this.Chb_Outputs_ManualOverHeat.Checked = true; }
            else { this.Chb_Outputs_ManualOverHeat.Checked = false; }

            Int64 overheatRegister = m100Variables[1].GetInt64(0, out rv, ValueTransformation.Raw);
            // Only the low byte of the second value is shown, as a plain decimal.
            Tb_Outputs_ManualOverHeat_Value.Text = Convert.ToString(overheatRegister & 0x00ff);
        }
        private void serialport()
        {
            RuntimeValueAttributes rv;
            CreateAndRegisterVariables100(4, 1);
            mDriver.UpdateItem(mStatusItem);
            Int64 decvalue = m100Variables[0].GetInt64(0, out rv, ValueTransformation.Raw);
            // Bits 0 and 1 select the parity. The value 3 matches no case and leaves the previous
            // text.
            if ((decvalue & 0x03) == 0){ this.Cb_SerialPortSettings_Parity.Text = "None";}
            if ((decvalue & 0x03) == 1){ this.Cb_SerialPortSettings_Parity.Text = "Even";}
            if ((decvalue & 0x03) == 2){ this.Cb_SerialPortSettings_Parity.Text = "Odd";}
            // Bit 2 selects two stop bits when set and one when clear. One of the two cases always
            // applies.
            if ((decvalue & 0x04) == 4){ this.Cb_SerialPortSettings_StopBits.Text = "Two";}
            if ((decvalue & 0x04) == 0){ this.Cb_SerialPortSettings_StopBits.Text = "One";}

        }
    }

}
