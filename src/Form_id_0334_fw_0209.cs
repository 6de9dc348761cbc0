/*
 * Reads a field device's registers through a communication driver and shows them in a WinForms
 * form. The values covered are firmware, module id, address, baud rate, controller and temperature
 * settings, outputs and serial-port options. Each read method follows the same order:
 * CreateAndRegisterVariables100 with two numbers, then mDriver.UpdateItem(mStatusItem), then
 * GetInt64 on m100Variables starting at index 0, then decoding bit flags, bytes or scaled integers
 * into control text and colours. The methods share the fields m100Variables, attributes,
 * longvalue, br and lastvalue, so each read overwrites what the previous one left there. The Load
 * handler prepares state and runs the first reads before it starts ReadingTimer. The EEPROM write
 * pauses that timer while it works.
 */
namespace Caldelio {
    using ESG.RcWare.SCADA.Runtime.Shared.Data;
    using System;
    using System.Drawing;
    using System.IO.Ports;
    using System.Reflection;
    using System.Windows.Forms;

    public partial class Form_id_0334_fw_0209 : Form {

        /// <summary>
        /// Reads one register and checks its quality before using the value. A value flagged Bad
        /// shows "Read error!" in red and returns early, so the later fwlist check and text never
        /// overwrite the error. Otherwise the box turns green or red depending on whether fwlist
        /// holds the version, and in both cases it shows decimal then hex.
        /// </summary>
        private void readfirmware() // Read firmware version
        {
            this.CreateAndRegisterVariables100(1, 1);
            this.mDriver.UpdateItem(this.mStatusItem);
            // The quality goes into the shared attributes field. The test below masks it with
            // ValueQuality.Bad, so any quality with that flag set counts as a failed read, even if
            // other flags are also set.
            int version = (int)((CommunicationVariable)this.m100Variables[0]).GetInt64(0, out this.attributes, (ValueTransformation)2);
            if ((this.attributes.Quality & ValueQuality.Bad) == ValueQuality.Bad)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                this.LbFirmware.Text = "Firmware: ";
                this.TbFirmwareHex.Text = "Read error!";
                this.TbFirmwareHex.BackColor = Color.Red;
                return;
            }
            // Membership in fwlist only picks the colour, tooltip and message box. An unsupported
            // version is still displayed and the method goes on normally.
            if (this.fwlist.Contains(version))
            {
                this.TbFirmwareHex.BackColor = Color.LightGreen;
                this.toolTip1.SetToolTip(this.TbFirmwareHex, "Firmware supported");
            }
            else
            {
                string text = "Unsupported version of firmware! Some functions may not be available.";
                string caption = "Unsupported version of firmware!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
                this.TbFirmwareHex.BackColor = Color.Red;
                this.toolTip1.SetToolTip(this.TbFirmwareHex, "Unsupported version of firmware!");
            }
            this.LbFirmware.Text = "Firmware: ";
            // The X format gives uppercase hex with no prefix, so a version of 300 is shown as
            // "300 (12C)".
            this.TbFirmwareHex.Text = Convert.ToString(version) + " (" + $"{version:X}" + ")";
        }


        /// <summary>
        /// Reads the module id without checking the read quality. Exactly 0x302 (770) gets the
        /// neutral control colour; any other value, including 0 from a failed read, turns the box
        /// red. Both branches show decimal and hex, for example "770 (302)".
        /// </summary>
        private void readmodule() // Read module ID
        {
            this.CreateAndRegisterVariables100(0, 1);
            this.mDriver.UpdateItem(this.mStatusItem);
            long hodnota = ((CommunicationVariable)this.m100Variables[0]).GetInt64(0, out this.attributes, (ValueTransformation)2);
            if (hodnota == 0x302L)
            {
                string[] strArray = base.Text.Split(new char[] { '(' });
                this.LbModul.Text = "Module id:";
                this.TbModulHexa.Text = Convert.ToString(hodnota) + " (" + $"{hodnota:X}" + ")";
                this.TbModulHexa.BackColor = SystemColors.Control;
            }
            else
            {
                this.TbModulHexa.Text = Convert.ToString(hodnota) + " (" + $"{hodnota:X}" + ")";
                this.TbModulHexa.BackColor = Color.Red;
            }
        }


        /// <summary>
        /// Reads two consecutive registers. The first carries a status flag in bit 0x100, and the
        /// low byte of the second is the address. For example, a second register of 0x1234 gives
        /// address 0x34 = 52.
        /// </summary>
        private void readaddress() // Read device address
        {
            this.CreateAndRegisterVariables100(2, 2);
            this.mDriver.UpdateItem(this.mStatusItem);
            long hodnota = ((CommunicationVariable)this.m100Variables[0]).GetInt64(0, out this.attributes, (ValueTransformation)2);
            long addressRegister = ((CommunicationVariable)this.m100Variables[1]).GetInt64(0, out this.attributes, (ValueTransformation)2);
            // Masking with 0xFF keeps the address in 0..255, so the Convert.ToInt32 call cannot
            // overflow.
            this.readadresamoduluUC300 = Convert.ToInt32(addressRegister & 0xFFL);
            // When the 0x100 bit is set the address is marked "(INIT)" in yellow and is not
            // compared with the expected address.
            if ((hodnota & 0x100L) > 0L)
            {
                this.TbAddress.Text = Convert.ToString(this.readadresamoduluUC300) + " (INIT)";
                this.TbAddress.BackColor = Color.Yellow;
            }
            else
            {
                this.TbAddress.Text = Convert.ToString(this.readadresamoduluUC300);
                this.TbAddress.BackColor = SystemColors.Control;
                // realadresamoduluUC300 is set in the Load handler from
                // FormTransferChannel.adress. A device that answers with a different address is
                // shown in red.
                if (this.readadresamoduluUC300 != this.realadresamoduluUC300)
                {
                    this.TbAddress.BackColor = Color.Red;
                }
            }
            // The address field is filled from the read value in both branches, so it becomes the
            // starting value that the CbNewAddress handlers validate and restore.
            this.CbNewAddress.Text = Convert.ToString(this.readadresamoduluUC300);
        }


        /// <summary>
        /// Maps the high byte of one register to a baud rate, with codes 10 to 0x11 standing for
        /// 1200 to 115200. For example, a raw 0x0D05 gives br = 13, which shows "9600".
        /// </summary>
        private void readbaudrate() // Read device baudrate
        {
            this.CreateAndRegisterVariables100(3, 1);
            this.mDriver.UpdateItem(this.mStatusItem);
            // The colour is reset before decoding so that a red mark from an earlier unknown code
            // clears once a known code is read.
            this.CbBaudrate.BackColor = SystemColors.Window;
            this.longvalue = ((CommunicationVariable)this.m100Variables[0]).GetInt64(0, out this.attributes, (ValueTransformation)2);
            // Shifting the masked high byte right by 8 gives 0..255, so the result always fits
            // Convert.ToInt16.
            this.br = Convert.ToInt16((this.longvalue & 0xFF00L) >> 8);
            if (this.br == 10) {
                this.CbBaudrate.Text = "1200";
            } else {
                if (this.br == 11) {
                    this.CbBaudrate.Text = "2400";
                } else {
                    if (this.br == 12) {
                        this.CbBaudrate.Text = "4800";
                    } else {
                        if (this.br == 13) {
                            this.CbBaudrate.Text = "9600";
                        } else {
                            if (this.br == 14) {
                                this.CbBaudrate.Text = "19200";
                            } else {
                                if (this.br == 15) {
                                    this.CbBaudrate.Text = "38400";
                                } else {
                                    if (this.br == 0x10) {
                                        this.CbBaudrate.Text = "57600";
                                    } else {
                                        if (this.br == 0x11) {
                                            this.CbBaudrate.Text = "115200";
                                        } else {
                                            // An unknown code only turns the box red and leaves
                                            // the text from the last successful read in place.
                                            this.CbBaudrate.BackColor = Color.Red;
                                        } 
                                    } 
                                } 
                            } 
                        } 
                    } 
                } 
            }
        }


        /// <summary>
        /// Shows or hides controls and resizes the form according to the static
        /// FormMain.programuser. The three string checks are separate, exact and case-sensitive.
        /// Any other value changes nothing and keeps the designer layout. Lite is the smallest
        /// (0x136 = 310 wide) and hides baud rate, initialization and the size buttons. Service
        /// shows everything at 720x630. User shows everything except the initialization group at
        /// 720x510.
        /// </summary>
        private void readusermode() // Read user mode
        {
            if (FormMain.programuser == "lite") { // Lite mode settings
                this.ChangeFormSize(0x136, 510);
                this.LbBaudrate.Visible = false;
                this.CbBaudrate.Visible = false;
                this.GbInitialization.Visible = false;
                this.PbMinSize.Visible = false;
                this.PbMaxSize.Visible = false;
            }

            if (FormMain.programuser == "service") { // Service mode settings
                this.ChangeFormSize(720, 630);
                this.LbBaudrate.Visible = true;
                this.CbBaudrate.Visible = true;
                this.GbInitialization.Visible = true;
                this.PbMinSize.Visible = true;
                this.PbMaxSize.Visible = true;
            }

            if (FormMain.programuser == "user") { // User mode settings
                this.ChangeFormSize(720, 510);
                this.LbBaudrate.Visible = true;
                this.CbBaudrate.Visible = true;
                this.PbMinSize.Visible = true;
                this.PbMaxSize.Visible = true;
                this.GbInitialization.Visible = false;
            }
        }


        /// <summary>
        /// Fills the controller settings page from two register blocks: four registers from 25,
        /// then eight from 0x24. Only the second block's indices 0, 1, 2, 4, 5, 6 and 7 are read.
        /// Read quality goes into a local variable and is not checked, so a failed read is decoded
        /// like any other value.
        /// </summary>
        private void readnastaveni() // Read controller settings
        {
            // Read settings
            this.CreateAndRegisterVariables100(25, 4);
            this.mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes attributes;
            long hodnota = ((CommunicationVariable)this.m100Variables[0]).GetInt64(0, out attributes, (ValueTransformation)2);

            // Bits 0, 1 and 2 each choose one of two options, so one control of every pair is
            // always set. Bits 0x10, 0x20, 0x40, 0x80 and 0x1000 below only check their control
            // when the bit is set. When the bit is clear, those controls keep whatever state they
            // already had.
            if ((hodnota & 1L) > 0L)
            {
                this.RbPmResidential.Checked = true;
            }
            else
            {
                this.Rb_ControllerSettings_PresenceMode_Hotel.Checked = true;
            }

            if ((hodnota & 2L) > 0L)
            {
                this.Rb_ControllerSettings_TempCorr_Absolute.Checked = true;
            }
            else
            {
                this.RbTcRelative.Checked = true;
            }

            if ((hodnota & 4L) > 0L)
            {
                this.Chb_ControllerSettings_RegulationType_ONOFF.Checked = true;
            }
            else
            {
                this.Chb_ControllerSettings_RegulationType_PI.Checked = true;
            }

            if ((hodnota & 0x10L) > 0L)
            {
                this.Rb_ControllerSettings_ValveExercise_On.Checked = true;
            }

            if ((hodnota & 0x20L) > 0L)
            {
                this.Rb_ControllerSettings_ValvePolarity_NO.Checked = true;
            }

            if ((hodnota & 0x40L) > 0L)
            {
                this.Rb_ControllerSettings_TracingRegulation_ON.Checked = true;
            }

            if ((hodnota & 0x80L) > 0L)
            {
                this.Rb_ControllerSettings_ResetTempCorrection_Enable.Checked = true;
            }

            if ((hodnota & 0x1000L) > 0L)
            {
                this.Rb_ControllerSettings_DIFunction_Window.Checked = true;
            }
            
            // Int - float all PID parameters
            hodnota = ((CommunicationVariable)this.m100Variables[1]).GetInt64(0, out attributes, (ValueTransformation)2);
            // The proportional band is stored in tenths: a raw 35 shows as "3.5". The integral
            // constant on the next register is shown as a whole number with no scaling.
            double proportionalBand = Convert.ToDouble(hodnota) / 10.0;
            this.Tb_ControllerSettings_PBand.Text = string.Format("{0:F1}", proportionalBand);
            hodnota = ((CommunicationVariable)this.m100Variables[2]).GetInt64(0, out attributes, (ValueTransformation)2);
            this.Tb_ControllerSettings_Iconst.Text = string.Format("{0:F0}", hodnota);

            // Read Controller types
            hodnota = ((CommunicationVariable)this.m100Variables[3]).GetInt64(0, out attributes, (ValueTransformation)2);

            // Only the low byte decides the controller type, and only values 0, 1 and 2 are
            // recognised. Any other value leaves the current selection unchanged.
            if ((hodnota & 0xFFL) == 0L)
            {
                this.Rb_ControllerSettings_ControllerType_FloorController.Checked = true;
            }

            if ((hodnota & 0xFFL) == 1L)
            {
                this.Rb_ControllerSettings_ControllerType_IRCExternalTemp.Checked = true;
            }

            if ((hodnota & 0xFFL) == 2L)
            {
                this.Rb_ControllerSettings_ControllerType_IRCAverageTemp.Checked = true;
            }


            // Controller settings page settings
            this.CreateAndRegisterVariables100(0x24, 8);

            // Int - float Temperature sensor correction
            this.mDriver.UpdateItem(this.mStatusItem);
            hodnota = ((CommunicationVariable)this.m100Variables[0]).GetInt64(0, out attributes, (ValueTransformation)2);
            // The cast to short reads the low 16 bits as a signed value, so corrections can be
            // negative. A raw 65486 becomes -50, which shows as "-0.50" in hundredths.
            long rawSensorCorrection = (short)hodnota;
            double temperatureSensorCorrection = Convert.ToDouble(rawSensorCorrection) / 100.0;
            this.Tb_ControllerSettings_TempSensorCorr.Text = string.Format("{0:F2}", temperatureSensorCorrection);

            // Int - float Outdoor Temperature sensor correction
            hodnota = ((CommunicationVariable)this.m100Variables[1]).GetInt64(0, out attributes, (ValueTransformation)2);
            long rawOutdoorCorrection = (short)hodnota;
            double outdoorSensorCorrection = Convert.ToDouble(rawOutdoorCorrection) / 100.0;
            this.Tb_ControllerSettings_OutTempSensorCorr.Text = string.Format("{0:F2}", outdoorSensorCorrection);

            // Int - float Temperature step
            hodnota = ((CommunicationVariable)this.m100Variables[2]).GetInt64(0, out attributes, (ValueTransformation)2);
            // One register packs two settings. The low byte is the temperature step in hundredths
            // and the high byte is the schedule step in whole units. For example, 0x0A32 shows
            // "0.50" and "10".
            long tempStepValue1 = hodnota;
            double tempStep = Convert.ToDouble(tempStepValue1 & 0xFFL) / 100.0;
            this.Tb_ControllerSettings_TemperatureStep.Text = string.Format("{0:F2}", tempStep);

            // Back - Timer progr step
            long tempStepValue2 = hodnota;
            double timerProgramStep = Convert.ToDouble((tempStepValue2 & 0xFF00L) >> 8);
            this.Tb_ControllerSettings_TimeSchedStep.Text = string.Format("{0:F0}", timerProgramStep);

            // Available settings throttle - time
            hodnota = ((CommunicationVariable)this.m100Variables[4]).GetInt64(0, out attributes, (ValueTransformation)2);
            // All six flags are cleared first so that a refresh reflects cleared bits.
            this.Chb_ControllerSettings_ShowMode_Temp.Checked = false;
            this.Chb_ControllerSettings_ShowMode_OutTemp.Checked = false;
            this.Chb_ControllerSettings_ShowMode_Time.Checked = false;
            this.Chb_ControllerSettings_ShowMode_RegulationTemp.Checked = false;
            this.Chb_ControllerSettings_ShowMode_Tempcorr.Checked = false;
            this.Chb_ControllerSettings_ShowMode_Humidity.Checked = false;

            // Bits 0 to 5 (1, 2, 4, 8, 0x10, 0x20) each turn on one display item. Because all six
            // were cleared just above, a clear bit leaves its box unchecked.
            if ((hodnota & 1L) > 0L)
            {
                this.Chb_ControllerSettings_ShowMode_Temp.Checked = true;
            }

            if ((hodnota & 2L) > 0L)
            {
                this.Chb_ControllerSettings_ShowMode_OutTemp.Checked = true;
            }

            if ((hodnota & 4L) > 0L)
            {
                this.Chb_ControllerSettings_ShowMode_Time.Checked = true;
            }

            if ((hodnota & 8L) > 0L)
            {
                this.Chb_ControllerSettings_ShowMode_RegulationTemp.Checked = true;
            }

            if ((hodnota & 0x10L) > 0L)
            {
                this.Chb_ControllerSettings_ShowMode_Tempcorr.Checked = true;
            }

            if ((hodnota & 0x20L) > 0L)
            {
                this.Chb_ControllerSettings_ShowMode_Humidity.Checked = true;
            }

            // View return time - time edit
            hodnota = ((CommunicationVariable)this.m100Variables[5]).GetInt64(0, out attributes, (ValueTransformation)2);
            // The low byte is in tenths and is printed with one decimal, so a raw 25 shows as
            // "2.5".
            double showTime = Convert.ToDouble(hodnota & 0xFFL) / 10.0;
            this.Tb_ControllerSettings_ShowTime.Text = string.Format("{0:F1}", showTime);
            // The high byte of the same register is the edit return time in whole units, for
            // example 0x0A19 gives "10" here and "2.5" above.
            double editReturnTime = Convert.ToDouble((hodnota & 0xFF00L) >> 8);
            this.Tb_ControllerSettings_EditReturnTime.Text = string.Format("{0:F0}", editReturnTime);

            // Quick edit mode
            hodnota = ((CommunicationVariable)this.m100Variables[6]).GetInt64(0, out attributes, (ValueTransformation)2);
            // Only low-byte values 0, 1 and 2 have a text. Any other value leaves the combo box
            // showing its previous text.
            if ((hodnota & 0xFFL) == 0L)
            {
                this.Cb_ControllerSettings_QuickEditMode.Text = "None";
            }
            if ((hodnota & 0xFFL) == 1L)
            {
                this.Cb_ControllerSettings_QuickEditMode.Text = "Presence";
            }
            if ((hodnota & 0xFFL) == 2L)
            {
                this.Cb_ControllerSettings_QuickEditMode.Text = "Fan mode";
            }

            // Temporary inputs setting
            hodnota = ((CommunicationVariable)this.m100Variables[7]).GetInt64(0, out attributes, (ValueTransformation)2);
            // Both bytes of this register are in tenths. For example, 0x1E0A gives a long push of
            // "1.0" and a super-long push of "3.0".
            double longPushTime = Convert.ToDouble(hodnota & 0xFFL) / 10.0;
            this.Tb_ControllerSettings_LongPushTime.Text = string.Format("{0:F1}", longPushTime);
            double superLongPushTime = Convert.ToDouble((hodnota & 0xFF00L) >> 8) / 10.0;
            this.Tb_ControllerSettings_SuperLongPushTime.Text = string.Format("{0:F1}", superLongPushTime);
        }


        /// <summary>
        /// Asks the device to save its settings and polls for completion. ReadingTimer is switched
        /// off first so that timed reads do not reuse m100Variables and the driver while the write
        /// is running. The method then calls SetMaskValue(1, 1, 2) and checks bit 0x200 of the
        /// register at 2 up to three times, 100 ms apart, so the whole check takes at most about
        /// 300 ms.
        /// </summary>
        private void writealltoeeprom() // Save all settings to EEPROM
        {
            this.ReadingTimer.Enabled = false;
            this.SetMaskValue(1L, 1L, 2);
            bool written = false;
            for (int i = 0; i < 3; i++)
            {
                this.CreateAndRegisterVariables100(2, 1);
                this.mDriver.UpdateItem(this.mStatusItem);
                this.longvalue = ((CommunicationVariable)this.m100Variables[0]).GetInt64(0, out this.attributes, (ValueTransformation)2);
                // When bit 0x200 is seen, SetMaskValue(0, 0, 3) is called and the loop stops, so
                // the failure message below is never shown after a success.
                if ((this.longvalue & 0x200L) > 0L)
                {
                    this.SetMaskValue(0L, 0L, 3);
                    string message = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
                    string caption = "Writing to EEPROM finished";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    written = true;
                    break;
                }
                // Thread.Sleep blocks the calling thread. When the method runs from the F8 key
                // handler, the form does not respond during each 100 ms wait.
                System.Threading.Thread.Sleep(100);
            }
            if (!written)
            {
                string message = "Cannot write to EEPROM!";
                string caption = "Writing to EEPROM finished";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
            }
            // The timer is switched back on after both success and failure.
            this.ReadingTimer.Enabled = true;
        }


        /// <summary>
        /// Sets up the form before periodic reading begins. The expected address is stored before
        /// createresumedata, which copies it, and before any later read compares against it.
        /// ReadingTimer is enabled last, after the first reads and after serialPort1 is taken from
        /// FormMain.calibratorport.
        /// </summary>
        private void FormFC010_Load(object sender, EventArgs e) {
            this.bordersize = SystemInformation.FrameBorderSize.Width;
            this.realadresamoduluUC300 = FormTransferChannel.adress;
            this.readusermode();
            this.readsettings();
            this.tabControl1_SelectedIndexChanged(sender, e);
            this.createresumedata();
            this.serialPort1 = FormMain.calibratorport;
            this.ReadingTimer.Enabled = true;
        }


        /// <summary>
        /// When the window is minimized at activation, Application.DoEvents processes the pending
        /// messages right away.
        /// </summary>
        private void FormFC010_Activated(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Minimized)
            {
                Application.DoEvents();
            }
        }


        /// <summary>
        /// F5 rereads the form: both tab handlers run, then readsettings. F8 saves to EEPROM. F1
        /// opens modcomtool.chm from the application's startup folder at topic id "400".
        /// </summary>
        private void FormUC300_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.F5) {
                this.tabControl1_SelectedIndexChanged(sender, e);
                this.tabControl2_SelectedIndexChanged(sender, e);
                this.readsettings();
            }

            if (e.KeyCode == Keys.F8) {
                this.writealltoeeprom();
            }

            if (e.KeyCode == Keys.F1) {
                Help.ShowHelp(this, Application.StartupPath.ToString() + "\\modcomtool.chm", HelpNavigator.TopicId, "400");
            }
        }


        /// <summary>
        /// Releases this device when the form closes, using the expected address
        /// (realadresamoduluUC300) for both frmTransfer.BlockRemove and Popis.Remove, not the
        /// address read from the device.
        /// </summary>
        private void FormFC010_FormClosed(object sender, FormClosedEventArgs e) {
            this.frmTransfer.BlockRemove(this.realadresamoduluUC300);
            Popis popis = new Popis();
            popis.Remove(this.channel, this.realadresamoduluUC300);
        }



        /// <summary>
        /// Accepts only addresses 1 to 255. "0" and "300" fail the range test, and text that is not
        /// a number or that is outside the Int16 range (for example "40000") throws in
        /// Convert.ToInt16 and is caught. In both cases the text goes back to lastvalue. A valid
        /// entry such as "12" is sent through SetMaskValue(0xFF, 12, 3) and becomes the new
        /// lastvalue. Because the value is checked to be at most 255, the ushort cast is exact.
        /// </summary>
        private void CbNewAddress_SelectedIndexChanged(object sender, EventArgs e) {
            try {
                if (((Convert.ToInt16(this.CbNewAddress.Text) > 0xFF) || (Convert.ToInt16(this.CbNewAddress.Text) == 0)) || (Convert.ToInt16(this.CbNewAddress.Text) < 0)) {
                    this.CbNewAddress.Text = this.lastvalue;
                } else {
                    ushort unsenint = (ushort)Convert.ToInt16(this.CbNewAddress.Text);
                    this.SetMaskValue(0xFFL, unsenint, 3);
                    this.lastvalue = this.CbNewAddress.Text;
                }
            } catch (Exception) {
                this.CbNewAddress.Text = this.lastvalue;
            }
        }


        /// <summary>
        /// Saves the text present when the field gets focus, so an invalid entry can be rolled back
        /// to it.
        /// </summary>
        private void CbNewAddress_Enter(object sender, EventArgs e) {
            this.lastvalue = this.CbNewAddress.Text;
        }


        /// <summary>
        /// Runs the same check and send as the selection handler when focus leaves the field, so a
        /// typed value is applied without pressing Return.
        /// </summary>
        private void CbNewAddress_Leave(object sender, EventArgs e) {
            try {
                if (((Convert.ToInt16(this.CbNewAddress.Text) > 0xFF) || (Convert.ToInt16(this.CbNewAddress.Text) == 0)) || (Convert.ToInt16(this.CbNewAddress.Text) < 0)) {
                    this.CbNewAddress.Text = this.lastvalue;
                } else {
                    ushort unsenint = (ushort)Convert.ToInt16(this.CbNewAddress.Text);
                    this.SetMaskValue(0xFFL, unsenint, 3);
                    this.lastvalue = this.CbNewAddress.Text;
                }
            } catch (Exception) {
                this.CbNewAddress.Text = this.lastvalue;
            }
        }


        /// <summary>
        /// Return triggers the same range check, rollback and SetMaskValue call as the Leave and
        /// selection handlers. Other keys are ignored.
        /// </summary>
        private void CbNewAddress_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) {
                try {
                    if (((Convert.ToInt16(this.CbNewAddress.Text) > 0xFF) || (Convert.ToInt16(this.CbNewAddress.Text) == 0)) || (Convert.ToInt16(this.CbNewAddress.Text) < 0)) {
                        this.CbNewAddress.Text = this.lastvalue;
                    } else {
                        ushort unsenint = (ushort)Convert.ToInt16(this.CbNewAddress.Text);
                        this.SetMaskValue(0xFFL, unsenint, 3);
                        this.lastvalue = this.CbNewAddress.Text;
                    }
                } catch (Exception) {
                    this.CbNewAddress.Text = this.lastvalue;
                }
            }
        }


        /// <summary>
        /// Builds a 3x13 string table and passes it to FormMain.FormResume.Add. Row 0 holds the
        /// channel, the expected address, the current window title and "6". Row 1 holds six signal
        /// names. All other cells stay null.
        /// </summary>
        private void createresumedata() {
            string[,] textArray1 = new string[3, 13];
            textArray1[0, 0] = this.channel.ToString();
            textArray1[0, 1] = this.realadresamoduluUC300.ToString();
            textArray1[0, 2] = this.Text;
            textArray1[0, 3] = "6";
            textArray1[1, 0] = "DI1";
            textArray1[1, 1] = "DO2";
            textArray1[1, 2] = "OUTHEAT";
            textArray1[1, 3] = "PIDOUTHEAT";
            textArray1[1, 4] = "ACTUALTEMP";
            textArray1[1, 5] = "ACTUALOUTTEMP";
            FormMain.FormResume.Add(textArray1);
        }


        /// <summary>
        /// Fills the temperature page from two blocks: nine registers from 11, then seven from 30.
        /// Every value used is cast to short and divided by 100, so 2150 shows "21.50" and 65436
        /// shows "-1.00". Read quality is not checked.
        /// </summary>
        private void temperature() // Temperature config
        {
            this.CreateAndRegisterVariables100(11, 9);

            this.mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes attributes;
            long temperatureCorrectionValue = (short)((CommunicationVariable)this.m100Variables[0]).GetInt64(0, out attributes, (ValueTransformation)2);
            double temperatureCorrection = Convert.ToDouble(temperatureCorrectionValue) / 100.0;
            this.Tb_Temperature_SetTempCorrection.Text = string.Format("{0:F2}", temperatureCorrection);

            long daytimeHeatingValue = (short)((CommunicationVariable)this.m100Variables[3]).GetInt64(0, out attributes, (ValueTransformation)2);
            double daytimeHeatingTemperature = Convert.ToDouble(daytimeHeatingValue) / 100.0;
            this.Tb_Temperature_SetDayHeatingTemp.Text = string.Format("{0:F2}", daytimeHeatingTemperature);

            long nighttimeHeatingValue = (short)((CommunicationVariable)this.m100Variables[4]).GetInt64(0, out attributes, (ValueTransformation)2);
            double nighttimeHeatingTemperature = Convert.ToDouble(nighttimeHeatingValue) / 100.0;
            this.Tb_Temperature_SetNightHeatingTemp.Text = string.Format("{0:F2}", nighttimeHeatingTemperature);

            long depressionHeatingValue = (short)((CommunicationVariable)this.m100Variables[5]).GetInt64(0, out attributes, (ValueTransformation)2);
            double depressionHeatingTemperature = Convert.ToDouble(depressionHeatingValue) / 100.0;
            this.Tb_Temperature_SetDepressionHeatingTemp.Text = string.Format("{0:F2}", depressionHeatingTemperature);

            this.CreateAndRegisterVariables100(30, 7);

            this.mDriver.UpdateItem(this.mStatusItem);
            long maxExternalTempValue = (short)((CommunicationVariable)this.m100Variables[0]).GetInt64(0, out attributes, (ValueTransformation)2);
            double maxExternalTemp = Convert.ToDouble(maxExternalTempValue) / 100.0;
            this.Tb_Temperature_MaxExternalTemp.Text = string.Format("{0:F2}", maxExternalTemp);

            this.lastvalue = this.Tb_Temperature_MinRelativeTempCorrection.Text;

            long maxTracingExternalTempValue = (short)((CommunicationVariable)this.m100Variables[1]).GetInt64(0, out attributes, (ValueTransformation)2);
            double maxTracingExternalTemp = Convert.ToDouble(maxTracingExternalTempValue) / 100.0;
            this.Tb_Temperature_MaxTracingExternalTemp.Text = string.Format("{0:F2}", maxTracingExternalTemp);

            this.lastvalue = this.Tb_Temperature_MaxTracingExternalTemp.Text;

            long minRelativeTempCorrectionValue = (short)((CommunicationVariable)this.m100Variables[2]).GetInt64(0, out attributes, (ValueTransformation)2);
            // This value is divided by -100, so its sign is flipped for display: a raw 150 shows
            // as "-1.50", and a raw -150 shows as "1.50".
            double minRelativeTempCorrection = Convert.ToDouble(minRelativeTempCorrectionValue) / -100.0;
            this.Tb_Temperature_MinRelativeTempCorrection.Text = string.Format("{0:F2}", minRelativeTempCorrection);

            // valueminreltempcorr and valuemaxreltempcorr store the formatted text just shown, not
            // the raw register values.
            this.valueminreltempcorr = this.Tb_Temperature_MinRelativeTempCorrection.Text;

            long maxRelativeTempCorrectionValue = (short)((CommunicationVariable)this.m100Variables[3]).GetInt64(0, out attributes, (ValueTransformation)2);
            double maxRelativeTempCorrection = Convert.ToDouble(maxRelativeTempCorrectionValue) / 100.0;
            this.Tb_Temperature_MaxRelativeTempCorrection.Text = string.Format("{0:F2}", maxRelativeTempCorrection);

            this.valuemaxreltempcorr = this.Tb_Temperature_MaxRelativeTempCorrection.Text;

            long minUserSettingsTempValue = (short)((CommunicationVariable)this.m100Variables[4]).GetInt64(0, out attributes, (ValueTransformation)2);
            double minUserSettingsTemp = Convert.ToDouble(minUserSettingsTempValue) / 100.0;
            this.Tb_Temperature_MinUserSettingsTemp.Text = string.Format("{0:F2}", minUserSettingsTemp);

            long maxUserSettingsTempValue = (short)((CommunicationVariable)this.m100Variables[5]).GetInt64(0, out attributes, (ValueTransformation)2);
            double maxUserSettingsTemp = Convert.ToDouble(maxUserSettingsTempValue) / 100.0;
            this.Tb_Temperature_MaxUserSettingsTemp.Text = string.Format("{0:F2}", maxUserSettingsTemp);
        }


        /// <summary>
        /// Reads two registers for the outputs page. Unlike the one-way flags in readnastaveni, the
        /// override checkbox is set to checked or unchecked from bit 0x02 every time. The second
        /// register's low byte is shown as a plain integer: 0x0132 shows "50".
        /// </summary>
        private void outputs() // Output config
        {
            this.CreateAndRegisterVariables100(9, 2);

            this.mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes attributes;
            long manualOverHeatStateValue = ((CommunicationVariable)this.m100Variables[0]).GetInt64(0, out attributes, (ValueTransformation)2);

            if ((manualOverHeatStateValue & 0x02L) > 0L) {
                this.Chb_Outputs_ManualOverHeat.Checked = true;
            }
            else {
                this.Chb_Outputs_ManualOverHeat.Checked = false;
            }

            long manualOverHeatValue = ((CommunicationVariable)this.m100Variables[1]).GetInt64(0, out attributes, (ValueTransformation)2);
            this.Tb_Outputs_ManualOverHeat_Value.Text = Convert.ToString(manualOverHeatValue & 0xFFL);
        }


        /// <summary>
        /// Decodes one register into serial-port options. Bits 0 and 1 give the parity: 0 None, 1
        /// Even, 2 Odd. A value of 3 matches none of them and leaves the parity text unchanged. Bit
        /// 2 picks Two or One stop bits, so one of the two always applies. For example, a raw 5
        /// gives Even parity with Two stop bits.
        /// </summary>
        private void serialport() // COM settings
        {
            this.CreateAndRegisterVariables100(4, 1);
            this.mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes attributes;
            long num = ((CommunicationVariable)this.m100Variables[0]).GetInt64(0, out attributes, (ValueTransformation)2);
            if ((num & 3L) == 0L) {
                this.Cb_SerialPortSettings_Parity.Text = "None";
            }
            if ((num & 3L) == 1L) {
                this.Cb_SerialPortSettings_Parity.Text = "Even";
            }
            if ((num & 3L) == 2L) {
                this.Cb_SerialPortSettings_Parity.Text = "Odd";
            }
            if ((num & 4L) == 4L) {
                this.Cb_SerialPortSettings_StopBits.Text = "Two";
            }
            if ((num & 4L) == 0L) {
                this.Cb_SerialPortSettings_StopBits.Text = "One";
            }
        }
    }
}
