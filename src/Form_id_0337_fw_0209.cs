/*
 * Reads a controller's registers through a communication driver and shows them as text, colours
 * and checked controls on a form, and passes user edits to SetMaskValue. Every read method uses
 * the same sequence: CreateAndRegisterVariables100, then mDriver.UpdateItem(mStatusItem), then
 * GetInt64 on entries of m100Variables counted from 0, with each index kept below the call's
 * second argument. Raw words are split by masks and shifts, signed values are recovered with an
 * Int16 cast, and fixed-point values are divided by 10 or 100. Form load sets
 * realadresamoduluUC300 before anything compares or records it, and the key handlers drive refresh
 * and the EEPROM save. Fields such as attributes, longvalue, br and lastvalue are shared between
 * the methods.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;

namespace Caldelio
{
    public partial class Form_id_0337_fw_0209 : Form
    {
        /// <summary>
        /// Reads one value and shows it in decimal and hex. A bad quality returns before the
        /// supported-version check, so the box keeps the error text and the red colour.
        /// </summary>
        private void readfirmware()
        {
            CreateAndRegisterVariables100(1, 1);
            mDriver.UpdateItem(mStatusItem);
            // The out parameter fills the shared attributes field, whose Quality is tested next.
            // The int cast keeps only the low 32 bits of the Int64.
            int fwVer = (int)((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[0]).GetInt64(0, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.None);
            // Bad is tested as a flag. The masked result must equal Bad, so a quality that carries
            // other flags as well as Bad still counts as bad.
            if ((attributes.Quality & ESG.RcWare.SCADA.Runtime.Shared.Data.ValueQuality.Bad) == ESG.RcWare.SCADA.Runtime.Shared.Data.ValueQuality.Bad)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                LbFirmware.Text = "Firmware: ";
                TbFirmwareHex.Text = "Read error!";
                TbFirmwareHex.BackColor = System.Drawing.Color.Red;
                return;
            }
            #region firmware check
            // Membership in fwlist alone decides the outcome. A listed version gets green and a
            // supported tooltip. Any other version gets a warning box, red and an unsupported
            // tooltip.
            if (fwlist.Contains(fwVer))
            {
                TbFirmwareHex.BackColor = System.Drawing.Color.LightGreen;
                toolTip1.SetToolTip(TbFirmwareHex, "Firmware supported");
            }
            else
            {
                string message = "Unsupported version of firmware! Some functions may not be available.";
                string caption = "Unsupported version of firmware!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                TbFirmwareHex.BackColor = System.Drawing.Color.Red;
                toolTip1.SetToolTip(TbFirmwareHex, "Unsupported version of firmware!");
            }
            #endregion
            LbFirmware.Text = "Firmware: ";
            // Example: fwVer 258 shows as "258 (102)". The {0:X} format gives uppercase hex with
            // no prefix.
            TbFirmwareHex.Text = Convert.ToString(fwVer) + " (" + string.Format("{0:X}", fwVer) + ")";
        }
        /// <summary>
        /// Reads the module identifier and compares it with one fixed value. Both outcomes show the
        /// value in decimal and hex; only the background differs.
        /// </summary>
        private void readmodule()
        {
            CreateAndRegisterVariables100(0, 1);
            mDriver.UpdateItem(mStatusItem);
            long _mod = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[0]).GetInt64(0, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.None);
            // 0x0302 is 770 decimal, so a matching module shows "770 (302)" on the normal control
            // colour. Any other value is shown in red.
            if (_mod == 0x0302)
            {
                string[] titlesplit = this.Text.Split('(');
                LbModul.Text = "Module id:";
                TbModulHexa.Text = Convert.ToString(_mod) + " (" + string.Format("{0:X}", _mod) + ")";
                TbModulHexa.BackColor = SystemColors.Control;
            }
            else
            {
                TbModulHexa.Text = Convert.ToString(_mod) + " (" + string.Format("{0:X}", _mod) + ")";
                TbModulHexa.BackColor = System.Drawing.Color.Red;
            }
        }
        /// <summary>
        /// Reads two words. The first carries a flag in bit 0x0100, and the second carries the
        /// address in its low byte.
        /// </summary>
        private void readaddress()
        {
            CreateAndRegisterVariables100(2, 2);
            mDriver.UpdateItem(mStatusItem);
            long _temp = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[0]).GetInt64(0, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.None); 
            long _temp1 = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[1]).GetInt64(0, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.None); 
            // Example: _temp1 = 0x0105 gives 5, because the high byte is dropped. The result is
            // kept in readadresamoduluUC300.
            readadresamoduluUC300 = Convert.ToInt32(_temp1 & 0x00FF);
            // With bit 0x0100 set, the address is marked INIT in yellow and is not compared with
            // the expected address.
            if ((_temp & 0x0100) > 0)
            {
                TbAddress.Text = Convert.ToString(readadresamoduluUC300) + " (INIT)";
                TbAddress.BackColor = System.Drawing.Color.Yellow;
            }
            else
            {
                TbAddress.Text = Convert.ToString(readadresamoduluUC300);
                TbAddress.BackColor = SystemColors.Control;

                // realadresamoduluUC300 is taken from FormTransferChannel.adress at form load. An
                // address that differs from it turns the box red.
                if (readadresamoduluUC300 != realadresamoduluUC300)
                {
                    TbAddress.BackColor = System.Drawing.Color.Red;
                }
            }
            // Seeds the new-address box with the address just read. CbNewAddress_Enter then
            // captures it as the fallback for a rejected entry.
            CbNewAddress.Text = Convert.ToString(readadresamoduluUC300);
           
        }
        /// <summary>
        /// Takes the high byte of the word as a code and maps codes 10 to 17 onto the combo box
        /// text. Any other code leaves the text as it was and colours the box red.
        /// </summary>
        private void readbaudrate()
        {
            CreateAndRegisterVariables100(3, 1);
            mDriver.UpdateItem(mStatusItem);
            // The colour is reset first. This clears a red left by an earlier unknown code once a
            // known code arrives.
            CbBaudrate.BackColor = SystemColors.Window;
            
            longvalue = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[0]).GetInt64(0, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.None);
            // Example: longvalue 0x0D05 gives 0x0D00 >> 8 = 13, which selects "9600"; the low byte
            // is ignored. Convert.ToInt16 cannot overflow here because the shifted value is at
            // most 255.
            br = Convert.ToInt16((longvalue & 0xFF00)>>8);       // read actiual baudrate
            if (br == 10)
            {
                CbBaudrate.Text = "1200";
            }
            else
            if (br == 11)
            {
                CbBaudrate.Text = "2400";
            }
            else
            if (br == 12)
            {
                CbBaudrate.Text = "4800";
            }
            else
            if (br == 13)
            {
                CbBaudrate.Text = "9600";
            }
            else
            if (br == 14)
            {
                CbBaudrate.Text = "19200";
            }
            else
            if (br == 15)
            {
                CbBaudrate.Text = "38400";
            }
            else
            if (br == 16)
            {
                CbBaudrate.Text = "57600";
            }
            else
            if (br == 17)
            {
                CbBaudrate.Text = "115200";
            }
            else CbBaudrate.BackColor = System.Drawing.Color.Red;
        }
        /// <summary>
        /// Sizes the form and shows or hides the baud rate controls, the initialization group and
        /// the size buttons according to FormMain.programuser. Only "lite", "service" and "user"
        /// are handled, and the comparisons are case-sensitive. Any other value leaves the layout
        /// untouched.
        /// </summary>
        private void readusermode() //conceal service function
        {
            if (FormMain.programuser == "lite")
            {
                // lite is the narrowest layout, 310 wide, with all five controls hidden.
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

            // user matches service except that the initialization group stays hidden and the
            // height is 510 instead of 630.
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
		/// <summary>
		/// Fills the controller settings tab from two blocks: four words from 25 and eight from 36.
		/// After the second registration call the code reads from position 0 again, treating each
		/// position as relative to the latest block.
		/// </summary>
		private void readnastaveni()
        {
            /////////// read Controller settings table ///////////////////
            CreateAndRegisterVariables100(25, 4);
            mDriver.UpdateItem(mStatusItem);
            ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes tempAttr;
            // Quality goes into the local tempAttr here rather than into the shared attributes
            // field.
            long _temp = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[0]).GetInt64(0, out tempAttr, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.None);
            // Bits 0x0001, 0x0002 and 0x0004 each choose between two controls, and only the chosen
            // one is set to true.
            if ((_temp & 0x0001) > 0) RbPmResidential.Checked = true;
            else Rb_ControllerSettings_PresenceMode_Hotel.Checked = true;
            if ((_temp & 0x0002) > 0) Rb_ControllerSettings_TempCorr_Absolute.Checked = true;
            else RbTcRelative.Checked = true;
            if ((_temp & 0x0004) > 0) Chb_ControllerSettings_RegulationType_ONOFF.Checked = true;
            else Chb_ControllerSettings_RegulationType_PI.Checked = true;
            // These bits set a control only when the bit is 1. A 0 bit leaves the control as it
            // was, and this method does not set the opposite choice.
            if ((_temp & 0x0010) > 0) Rb_ControllerSettings_ValveExercise_On.Checked = true;
            if ((_temp & 0x0020) > 0) Rb_ControllerSettings_ValvePolarity_NO.Checked = true;
            if ((_temp & 0x0040) > 0) Rb_ControllerSettings_TracingRegulation_ON.Checked = true;
            if ((_temp & 0x0080) > 0) Rb_ControllerSettings_ResetTempCorrection_Enable.Checked = true;
            if ((_temp & 0x1000) > 0) Rb_ControllerSettings_DIFunction_Window.Checked = true;

            _temp = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[1]).GetInt64(0, out tempAttr, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.None);
            // The proportional band is stored in tenths. Example: raw 25 shows as "2.5".
            double k_val = Convert.ToDouble(_temp) / 10;
            Tb_ControllerSettings_PBand.Text = string.Format("{0:F1}", k_val);

            _temp = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[2]).GetInt64(0, out tempAttr, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.None);
            // The integral constant is shown as a whole number: F0 applied to the long.
            Tb_ControllerSettings_Iconst.Text = string.Format("{0:F0}", _temp);

            _temp = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[3]).GetInt64(0, out tempAttr, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.None);
            // Only the low byte picks the controller type, using 0, 1 or 2. Any other value checks
            // none of the three.
            if ((_temp & 0x00FF) == 0x00) Rb_ControllerSettings_ControllerType_FloorController.Checked = true;
            if ((_temp & 0x00FF) == 0x01) Rb_ControllerSettings_ControllerType_IRCExternalTemp.Checked = true;
            if ((_temp & 0x00FF) == 0x02) Rb_ControllerSettings_ControllerType_IRCAverageTemp.Checked = true;

		    //////// read Controller Power settings table //////////////
            CreateAndRegisterVariables100(36, 8);
            mDriver.UpdateItem(mStatusItem);
            _temp = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[0]).GetInt64(0, out tempAttr, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.None);
            // The Int16 cast reads the low 16 bits as signed. Example: raw 0xFFCE (65486) becomes
            // -50 and shows as "-0.50" after dividing by 100.
            long res = (Int16)_temp;
            double temp = Convert.ToDouble(res) / 100;
            Tb_ControllerSettings_TempSensorCorr.Text = string.Format("{0:F2}", temp);

            _temp = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[1]).GetInt64(0, out tempAttr, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.None);
            long rawOutdoorCorrection = (Int16)_temp;
            double outdoorSensorCorrection = Convert.ToDouble(rawOutdoorCorrection) / 100;
            Tb_ControllerSettings_OutTempSensorCorr.Text = string.Format("{0:F2}", outdoorSensorCorrection);

            _temp = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[2]).GetInt64(0, out tempAttr, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.None);
            long res2 = _temp;
            // One word holds two settings. Example: for 0x0A32, the low byte 0x32 = 50 gives a
            // temperature step of "0.50", and the high byte 0x0A gives a time schedule step of
            // "10".
            double tempStep = Convert.ToDouble(res2 & 0x00FF) / 100;
            Tb_ControllerSettings_TemperatureStep.Text = string.Format("{0:F2}", tempStep);
            double timerProgramStep = Convert.ToDouble((res2 & 0xFF00) >> 8);
            Tb_ControllerSettings_TimeSchedStep.Text = string.Format("{0:F0}", timerProgramStep);
         
            // Index 3 of this block is not read here. All six display checkboxes are cleared
            // before the bits are applied.
            _temp = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[4]).GetInt64(0, out tempAttr, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.None);
            Chb_ControllerSettings_ShowMode_Temp.Checked = false;
            Chb_ControllerSettings_ShowMode_OutTemp.Checked = false;
            Chb_ControllerSettings_ShowMode_Time.Checked = false;
            Chb_ControllerSettings_ShowMode_RegulationTemp.Checked = false;
            Chb_ControllerSettings_ShowMode_Tempcorr.Checked = false;
            Chb_ControllerSettings_ShowMode_Humidity.Checked = false;
            if ((_temp & 0x0001) > 0) Chb_ControllerSettings_ShowMode_Temp.Checked = true;
            if ((_temp & 0x0002) > 0) Chb_ControllerSettings_ShowMode_OutTemp.Checked = true;
            if ((_temp & 0x0004) > 0) Chb_ControllerSettings_ShowMode_Time.Checked = true;
            if ((_temp & 0x0008) > 0) Chb_ControllerSettings_ShowMode_RegulationTemp.Checked = true;
            if ((_temp & 0x0010) > 0) Chb_ControllerSettings_ShowMode_Tempcorr.Checked = true;
            if ((_temp & 0x0020) > 0) Chb_ControllerSettings_ShowMode_Humidity.Checked = true;

            _temp = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[5]).GetInt64(0, out tempAttr, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.None);
            long res5 = _temp;
            // This uses the same byte split with different scales. Example: for 0x1E14, the low
            // byte 20 shows as "2.0" and the high byte 30 shows as "30".
            double showTime = Convert.ToDouble(res5 & 0x00FF) / 10;
            Tb_ControllerSettings_ShowTime.Text = string.Format("{0:F1}", showTime);
            double editReturnTime = Convert.ToDouble((res5 & 0xFF00) >> 8);
            Tb_ControllerSettings_EditReturnTime.Text = string.Format("{0:F0}", editReturnTime);

            _temp = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[6]).GetInt64(0, out tempAttr, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.None);

            // A low byte of 0, 1 or 2 selects the quick edit text. Any other value leaves the
            // previous text.
            if ((_temp & 0x00FF) == 0x00) Cb_ControllerSettings_QuickEditMode.Text = "None";
            if ((_temp & 0x00FF) == 0x01) Cb_ControllerSettings_QuickEditMode.Text = "Presence";
            if ((_temp & 0x00FF) == 0x02) Cb_ControllerSettings_QuickEditMode.Text = "Fan mode";

            _temp = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[7]).GetInt64(0, out tempAttr, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.None);
            long res7 = _temp;
            // Both bytes are in tenths here. Example: 0x320F shows a long push of "1.5" and a
            // super long push of "5.0".
            double longPushTime = Convert.ToDouble(res7 & 0x00FF) / 10;
            Tb_ControllerSettings_LongPushTime.Text = string.Format("{0:F1}", longPushTime);
            double superLongPushTime = Convert.ToDouble((res7 & 0xFF00) >> 8) / 10;
            Tb_ControllerSettings_SuperLongPushTime.Text = string.Format("{0:F1}", superLongPushTime);
        }
     
        /// <summary>
        /// Starts an EEPROM save through SetMaskValue, then polls bit 0x0200 up to three times, 100
        /// ms apart, and reports success or failure. The reading timer is off for the whole
        /// sequence and is turned back on at the end on either path.
        /// </summary>
        private void writealltoeeprom()
        {
            ReadingTimer.Enabled = false;
            // The third argument, 0x02, is the same number that is registered below for polling
            // completion.
            SetMaskValue((long)0x0001, 0x0001, 0x02);
            int _i;
            for (_i = 0; _i < 3; _i++)
            {
                CreateAndRegisterVariables100(2, 1);
                mDriver.UpdateItem(mStatusItem);
                longvalue = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[0]).GetInt64(0, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.None);
                // Bit 0x0200 set counts as done. SetMaskValue(0, 0, 0x03) is sent, a message is
                // shown, and the loop breaks with _i below 3.
                if ((longvalue & 0x0200) > 0)
                {
                    SetMaskValue((long)0x0000, 0x0000, 0x03);
                    string message = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
                    string caption = "Writing to EEPROM finished";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    // Displays the MessageBox.
                    result = MessageBox.Show(message, caption, buttons);
                     break;
                }
                else
                {
                    // Sleep runs on the UI thread, so the form does not repaint or respond during
                    // each wait.
                    System.Threading.Thread.Sleep(100);
                }
            }
            // _i reaches 3 only when all three polls missed the bit, because a break leaves it at
            // 0, 1 or 2.
            if (_i == 3)
            {
                string message = "Cannot write to EEPROM!";
                string caption = "Writing to EEPROM finished";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
            }
            ReadingTimer.Enabled = true;

        }

        /// <summary>
        /// The frame border width and the expected address are set before readusermode,
        /// readsettings and createresumedata run, and createresumedata writes that address into the
        /// resume table. The tab handler then refreshes the visible page, and the reading timer
        /// starts last, after serialPort1 is assigned.
        /// </summary>
        private void FormFC010_Load(object sender, EventArgs e)
        {
            bordersize = SystemInformation.FrameBorderSize.Width;
            realadresamoduluUC300 = FormTransferChannel.adress; 
            readusermode();
            readsettings();
            tabControl1_SelectedIndexChanged(sender, e);
            #region write instance to form resume
            createresumedata();
            #endregion
            serialPort1 = FormMain.calibratorport;
            ReadingTimer.Enabled = true;
        }
        private void FormFC010_Activated(object sender, EventArgs e)
        {
            // The form is activated while minimized, so Application.DoEvents processes pending
            // messages. Otherwise nothing happens.
            if (this.WindowState == FormWindowState.Minimized) Application.DoEvents();
        }
        private void FormUC300_KeyDown(object sender, KeyEventArgs e)
        {
            // F5 rereads both tab pages and the settings. F8 runs the EEPROM save. F1 opens topic
            // 400 of modcomtool.chm in the startup folder. The checks are separate ifs, but a
            // single KeyCode can match only one of them.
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
                Help.ShowHelp(this, Application.StartupPath.ToString() + "\\modcomtool.chm", HelpNavigator.TopicId, "400");
            }
        }
        private void FormFC010_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Entries are removed using realadresamoduluUC300: from frmTransfer, and from a new
            // Popis instance together with channel.
            frmTransfer.BlockRemove(realadresamoduluUC300);
            Popis CCFGwin = new Popis();
            CCFGwin.Remove(channel, realadresamoduluUC300);
        }
        /// <summary>
        /// Validates the typed address and passes it to SetMaskValue with mask 0xFF and 0x03.
        /// CbNewAddress_Leave, and CbNewAddress_KeyDown on Return, repeat exactly these steps.
        /// </summary>
        private void CbNewAddress_SelectedIndexChanged(object sender, EventArgs e)
        {
          // Text such as "abc", "" or "70000" makes Convert.ToInt16 throw. The catch then restores
          // lastvalue as well.
          try
            {
            // For Int16 values the two conditions cannot both hold, so the XOR acts as an OR.
            // Example: "300" and "0" are rejected and lastvalue is restored, while "17" is
            // accepted.
            if (Convert.ToInt16(CbNewAddress.Text) > 255 ^ Convert.ToInt16(CbNewAddress.Text) <= 0)
            {
                CbNewAddress.Text = lastvalue;
            }
            else
            {
                // After the check the value lies between 1 and 255, so the ushort cast keeps it
                // unchanged and it fits the 0xFF mask.
                ushort value = (ushort)Convert.ToInt16(CbNewAddress.Text);
                SetMaskValue((long)0xFF, value, 0x03);
                lastvalue = CbNewAddress.Text; 
            }
          }
          catch (Exception) { CbNewAddress.Text = lastvalue; }
        }
        private void CbNewAddress_Enter(object sender, EventArgs e)
        {
            // Saves the text when focus arrives, so a rejected entry can be rolled back to it.
            lastvalue = CbNewAddress.Text;
        }
        private void CbNewAddress_Leave(object sender, EventArgs e)
        {
            // The same check runs on leaving the box, so a typed value is sent even when no
            // selection change fired.
            try
            {
                if (Convert.ToInt16(CbNewAddress.Text) > 255 ^ Convert.ToInt16(CbNewAddress.Text) <= 0)     
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    ushort value = (ushort)Convert.ToInt16(CbNewAddress.Text);
                    SetMaskValue((long)0xFF, value, 0x03);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception) { CbNewAddress.Text = lastvalue; }
        }
        private void CbNewAddress_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Return triggers the check. Other keys leave typed text unapplied until the box
            // loses focus.
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    if (Convert.ToInt16(CbNewAddress.Text) > 255 ^ Convert.ToInt16(CbNewAddress.Text) <= 0)     
                    {
                        CbNewAddress.Text = lastvalue;
                    }
                    else
                    {
                        ushort value = (ushort)Convert.ToInt16(CbNewAddress.Text);
                        SetMaskValue((long)0xFF, value, 0x03);
                        lastvalue = CbNewAddress.Text;
                    }
                }
                catch (Exception) { CbNewAddress.Text = lastvalue; }
            }
        }
        //#########################  FORM RESUME
        private void createresumedata()
        {
            // create resume items ---------
            string[,] resumetableau = new string[3, 13];
            // Only the first four cells of row 0 and the first six of row 1 are filled in the 3 by
            // 13 array. All other cells stay null when the table is added to FormMain.FormResume.
            resumetableau[0, 0] = channel.ToString();    //prototyp, ID, instance, Source
            resumetableau[0, 1] = realadresamoduluUC300.ToString(); 
            resumetableau[0, 2] = this.Text;   
            resumetableau[0, 3] = "6"; //source
            resumetableau[1, 0] = "DI1";
            resumetableau[1, 1] = "DO2";
            resumetableau[1, 2] = "OUTHEAT";
            resumetableau[1, 3] = "PIDOUTHEAT";
            resumetableau[1, 4] = "ACTUALTEMP";
            resumetableau[1, 5] = "ACTUALOUTTEMP";
            FormMain.FormResume.Add(resumetableau);
        }

        // -------------------------  SERVICE TAB PAGE1
		 private void temperature()
        {          
            // Reads four signed values from block 11, at positions 0, 3, 4 and 5 of nine, and six
            // from block 30. Each value is cast to Int16 and divided by 100.
            CreateAndRegisterVariables100(11, 9);
            mDriver.UpdateItem(mStatusItem);
            ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes tempAttr;
            // Casting before storing keeps the sign. Example: raw 0xFF9C becomes -100 and shows as
            // "-1.00".
            long _temp = (Int16)((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[0]).GetInt64(0, out tempAttr, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.None);
            double tempCorrection = Convert.ToDouble(_temp) / 100;
            Tb_Temperature_SetTempCorrection.Text = string.Format("{0:F2}", tempCorrection);

            long _temp3 = (Int16)((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[3]).GetInt64(0, out tempAttr, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.None);
            double dayHeating = Convert.ToDouble(_temp3) / 100;
            Tb_Temperature_SetDayHeatingTemp.Text = string.Format("{0:F2}", dayHeating);
           
            long _temp4 = (Int16)((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[4]).GetInt64(0, out tempAttr, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.None);
            double nightHeating = Convert.ToDouble(_temp4) / 100;
            Tb_Temperature_SetNightHeatingTemp.Text = string.Format("{0:F2}", nightHeating);
           
            long _temp5 = (Int16)((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[5]).GetInt64(0, out tempAttr, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.None);
            double depressionHeating = Convert.ToDouble(_temp5) / 100;
            Tb_Temperature_SetDepressionHeatingTemp.Text = string.Format("{0:F2}", depressionHeating);
			
            // After this registration, positions restart at 0 for block 30.
            CreateAndRegisterVariables100(30, 7);
            mDriver.UpdateItem(mStatusItem);
            long _temp2 = (Int16)((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[0]).GetInt64(0, out tempAttr, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.None);
            double maxExternal = Convert.ToDouble(_temp2) / 100;
            Tb_Temperature_MaxExternalTemp.Text = string.Format("{0:F2}", maxExternal);

            lastvalue = Tb_Temperature_MinRelativeTempCorrection.Text;
            long _temp6 = (Int16)((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[1]).GetInt64(0, out tempAttr, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.None);
            double maxTracingExternal = Convert.ToDouble(_temp6) / 100;
            Tb_Temperature_MaxTracingExternalTemp.Text = string.Format("{0:F2}", maxTracingExternal);
            lastvalue = Tb_Temperature_MaxTracingExternalTemp.Text;

            _temp6 = (Int16)((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[2]).GetInt64(0, out tempAttr, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.None);
            // The divisor -100 flips the sign, so a positive raw value is shown as negative.
            // Example: raw 150 shows as "-1.50".
            double minRelativeCorrection = Convert.ToDouble(_temp6) / -100;
            Tb_Temperature_MinRelativeTempCorrection.Text = string.Format("{0:F2}", minRelativeCorrection);
            // The texts are copied after formatting, so valueminreltempcorr and
            // valuemaxreltempcorr match the boxes exactly.
            valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
            _temp6 = (Int16)((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[3]).GetInt64(0, out tempAttr, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.None);
            double maxRelativeCorrection = Convert.ToDouble(_temp6) / 100;
            Tb_Temperature_MaxRelativeTempCorrection.Text = string.Format("{0:F2}", maxRelativeCorrection);
            valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
            //////////////////// USER
            _temp6 = (Int16)((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[4]).GetInt64(0, out tempAttr, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.None);
            double minUserSetting = Convert.ToDouble(_temp6) / 100;
            Tb_Temperature_MinUserSettingsTemp.Text = string.Format("{0:F2}", minUserSetting);
            _temp6 = (Int16)((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[5]).GetInt64(0, out tempAttr, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.None);
            double maxUserSetting = Convert.ToDouble(_temp6) / 100;
            Tb_Temperature_MaxUserSettingsTemp.Text = string.Format("{0:F2}", maxUserSetting);
        }
        private void outputs()
        {
            CreateAndRegisterVariables100(9, 2);
            mDriver.UpdateItem(mStatusItem);
            ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes tempAttr;
            long _temp = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[0]).GetInt64(0, out tempAttr, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.None);
            // Bit 0x0002 of the first word both sets and clears the manual override checkbox, so
            // the checkbox always follows the bit.
            if ((_temp & 0x0002) > 0)
            {
                Chb_Outputs_ManualOverHeat.Checked = true;
            }
            else
                Chb_Outputs_ManualOverHeat.Checked = false;
            _temp = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[1]).GetInt64(0, out tempAttr, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.None);
            // Only the low byte of the second word is shown. Example: 0x1232 shows "50".
            Tb_Outputs_ManualOverHeat_Value.Text = Convert.ToString(_temp & 0x00FF);

        }

		#region function serialport

        private void serialport()
        {
            CreateAndRegisterVariables100(4, 1);
            mDriver.UpdateItem(mStatusItem);
            ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes tempAttr;
            long _temp = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[0]).GetInt64(0, out tempAttr, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.None);
            // Bits 0 and 1 give the parity, and bit 2 gives the stop bits. Parity code 3 matches
            // none of the tests and leaves the parity text unchanged.
            if ((_temp & 0x0003) == 0x00) Cb_SerialPortSettings_Parity.Text = "None";
            if ((_temp & 0x0003) == 0x01) Cb_SerialPortSettings_Parity.Text = "Even";
            if ((_temp & 0x0003) == 0x02) Cb_SerialPortSettings_Parity.Text = "Odd";
            if ((_temp & 0x0004) == 0x04) Cb_SerialPortSettings_StopBits.Text = "Two";
            if ((_temp & 0x0004) == 0x00) Cb_SerialPortSettings_StopBits.Text = "One";
        }

        #endregion
    }
}
