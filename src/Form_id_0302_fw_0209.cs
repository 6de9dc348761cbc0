/*
 * Reads a module's settings through a communication driver and shows them in the form's controls,
 * and writes changes back. Each read method follows the same order: CreateAndRegisterVariables100
 * with two numbers, then mDriver.UpdateItem(mStatusItem), then GetInt64 on entries of
 * m100Variables by index. Each later call to CreateAndRegisterVariables100 replaces what
 * m100Variables holds, so every value must be read before the next such call. Writes go through
 * SetMaskValue. The fields attributes, longvalue and lastvalue are shared by several methods. Load
 * reads the target address and user mode, fills the first tab and then starts ReadingTimer, and
 * closing passes the channel and address to BlockRemove and Popis.Remove.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Threading;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using Modbus = ESG.RcWare.SCADA.Runtime.Shared;
using ESG.Graphs.Implementation.Base;
using System.Data;
using ESG.Graphs.Implementation;

namespace Caldelio
{
    public partial class Form_id_0302_fw_0209 : Form
    {
        private void readfirmware()
        {
            // Reads a single value and stops early on a bad read. The Bad-quality branch returns
            // before fwlist is consulted, so a failed read never turns the box green.
            CreateAndRegisterVariables100(1, 1);
            mDriver.UpdateItem(mStatusItem);
            // GetInt64 also fills the shared attributes field, and the next line checks it. The
            // cast to int is needed for the fwlist lookup.
            int version = (int)((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out attributes, (ValueTransformation)2);
            // Only the Bad flag is tested here, and other quality bits are ignored.
            if ((attributes.Quality & ValueQuality.Bad) == ValueQuality.Bad)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                LbFirmware.Text = "Firmware: ";
                TbFirmwareHex.Text = "Read error!";
                TbFirmwareHex.BackColor = Color.Red;
                return;
            }

            // Decides only the colour and tooltip. An unsupported version still reaches the
            // display lines below, after the message box.
            if (fwlist.Contains(version))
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
                // zobrazí zprávu o nekompatibilitě firmware - nemusí se ale nic stát
                result = MessageBox.Show(message, caption, buttons);
                TbFirmwareHex.BackColor = Color.Red;
                toolTip1.SetToolTip(TbFirmwareHex, "Unsupported version of firmware!");
            }
            LbFirmware.Text = "Firmware: ";
            // Shows the value in decimal and then in hex in brackets. For example, 521 is shown as
            // "521 (209)".
            TbFirmwareHex.Text = Convert.ToString(version) + " (" + string.Format("{0:X}", version) + ")";
        }

        private void readmodule()
        {
            // Reads one value and shows it whatever its quality. The result only picks the text
            // colour.
            CreateAndRegisterVariables100(0, 1);
            mDriver.UpdateItem(mStatusItem);
            Int64 module = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out attributes, (ValueTransformation)2);
            
            // 0x0302 is 770 decimal. A match shows the neutral control colour and also sets the
            // label, and any other value is shown red with the label left as it is.
            if (module == 0x0302)
            {
                string[] caption = this.Text.Split('(');
                LbModul.Text = "Module id:";
                // For example, 770 gives "770 (302)".
                TbModulHexa.Text = Convert.ToString(module) + " (" + string.Format("{0:X}", module) + ")";
                TbModulHexa.BackColor = SystemColors.Control; // informace o modulu se zobrazí bez serial number
            }
            else
            {
                TbModulHexa.Text = Convert.ToString(module) + " (" + string.Format("{0:X}", module) + ")";
                TbModulHexa.BackColor = Color.Red; // informace o modulu se zobrazí bez serial number
            }
        }

        private void readaddress() // přečte adresu modulu
        {
            // Reads two values in one batch. Index 0 holds the flag word and index 1 holds the
            // address word.
            CreateAndRegisterVariables100(2, 2);
            mDriver.UpdateItem(mStatusItem);
            Int64 init = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out attributes, (ValueTransformation)2);
            Int64 adresa = ((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.Value, out attributes, (ValueTransformation)2);
            // Only the low byte is kept. For example, a word of 0x1234 gives address 0x34, which
            // is 52.
            readadresamoduluUC300 = Convert.ToInt32(adresa & 0xFF); // vytáhne ze slova adresu

            // Bit 8 (0x100) marks the initial state. In that case the text gets an " (INIT)"
            // suffix, the box is yellow, and no comparison with the expected address is made.
            if ((init & 0x100) > 0) // jestli je nastaven počáteční stav adresace
            {
                TbAddress.Text = Convert.ToString(readadresamoduluUC300) + " (INIT)";
                TbAddress.BackColor = Color.Yellow;
            }
            else
            {
                TbAddress.Text = Convert.ToString(readadresamoduluUC300);
                TbAddress.BackColor = SystemColors.Control;
                // realadresamoduluUC300 is set in Load from FormTransferChannel.adress. A module
                // answering with a different address is shown red.
                if (readadresamoduluUC300 != realadresamoduluUC300)
                {
                    TbAddress.BackColor = Color.Red;
                }
            }
            // The new-address box starts from the address just read, so the edit handlers validate
            // against a current value.
            CbNewAddress.Text = Convert.ToString(readadresamoduluUC300);
        }

        private void readbaudrate()
        {
            // Reads one value. The baud code is in its high byte.
            CreateAndRegisterVariables100(3, 1);
            mDriver.UpdateItem(mStatusItem);
            // The colour is reset before decoding, so an earlier red mark clears once a valid code
            // is read.
            CbBaudrate.BackColor = SystemColors.Window;
            longvalue = (Int64)((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out attributes, (ValueTransformation)2);
            // Takes bits 8–15. For example, 0x0D05 gives 13, which is shown as "9600".
            br = Convert.ToInt16((longvalue & 0xFF00) >> 8);
            // nastavení baudrate
            if (br == 10)
            {
                // Codes 10 to 17 map to 1200, 2400, 4800, 9600, 19200, 38400, 57600 and 115200.
                // Any other code leaves the previous text and turns the box red.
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
            // Three exact strings are handled. Any other value of FormMain.programuser leaves the
            // size and visibility unchanged. "lite" gives the smallest form and hides the baud
            // rate, the initialization group and the size buttons.
            if (FormMain.programuser == "lite")
            {
                ChangeFormSize((310), (510));
                LbBaudrate.Visible = false;
                CbBaudrate.Visible = false;
                GbInitialization.Visible = false;
                PbMinSize.Visible = false;
                PbMaxSize.Visible = false;
            }
            if (FormMain.programuser == "service")
            {
                // "service" is the only mode that shows GbInitialization.
                ChangeFormSize((720), (630));
                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                GbInitialization.Visible = true;
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
            }
            if (FormMain.programuser == "user")
            {
                // "user" has the same width as service but a smaller second size. It shows the
                // baud rate and the size buttons but hides initialization.
                ChangeFormSize((720), (510));
                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
                GbInitialization.Visible = false;
            }
        }

        private void readnastaveni()
        {
            // ------------------------------------- option 1 -------------------------------------
            CreateAndRegisterVariables100(25, 4);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes receivedattributes;
            Int64 ControllerSettings_PresenceMode = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out receivedattributes, (ValueTransformation)2);
            // Bits 0, 1 and 2 each choose between two controls, so one of each pair is set
            // whichever way the bit is.
            if ((ControllerSettings_PresenceMode & 1) > 0)
                {RbPmResidential.Checked = true;}
            else
                {Rb_ControllerSettings_PresenceMode_Hotel.Checked = true;}

            if ((ControllerSettings_PresenceMode & 2) > 0)
                {Rb_ControllerSettings_TempCorr_Absolute.Checked = true;}
            else
                {RbTcRelative.Checked = true;}

            if ((ControllerSettings_PresenceMode & 4) > 0)
                {Chb_ControllerSettings_RegulationType_ONOFF.Checked = true;}
            else
                {Chb_ControllerSettings_RegulationType_PI.Checked = true;}

            // Bits 4, 5, 6, 7 and 12 only ever set a control. When a bit is clear nothing is
            // changed here, so the previous state of that group stays as it was.
            if ((ControllerSettings_PresenceMode & 16) > 0)
                {Rb_ControllerSettings_ValveExercise_On.Checked = true;}

            if ((ControllerSettings_PresenceMode & 32) > 0)
                {Rb_ControllerSettings_ValvePolarity_NO.Checked = true;}

            if ((ControllerSettings_PresenceMode & 64) > 0)
                {Rb_ControllerSettings_TracingRegulation_ON.Checked = true;}

            if ((ControllerSettings_PresenceMode & 128) > 0)
                {Rb_ControllerSettings_ResetTempCorrection_Enable.Checked = true;}

            if ((ControllerSettings_PresenceMode & 4096) > 0)
                { Rb_ControllerSettings_DIFunction_Window.Checked = true; }

            // ControllerSettings_PresenceMode is reused as the holder for every later value in
            // this method, not only the presence bits.
            ControllerSettings_PresenceMode = ((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.Value, out receivedattributes, (ValueTransformation)2);
            // The value is in tenths. For example, 35 is shown as "3.5".
            double pband = (Convert.ToDouble(ControllerSettings_PresenceMode) / 10);
            Tb_ControllerSettings_PBand.Text = string.Format("{0:F1}", pband);

            ControllerSettings_PresenceMode = ((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.Value, out receivedattributes, (ValueTransformation)2);
            Tb_ControllerSettings_Iconst.Text = string.Format("{0:F0}", ControllerSettings_PresenceMode);

            ControllerSettings_PresenceMode = ((CommunicationVariable)m100Variables[3]).GetInt64(ValueSelection.Value, out receivedattributes, (ValueTransformation)2);
            // Low byte 0, 1 or 2 selects the controller type. Other values leave the current
            // selection.
            if ((ControllerSettings_PresenceMode & 0xFF) == 0)
                { Rb_ControllerSettings_ControllerType_FloorController.Checked = true; }
            if ((ControllerSettings_PresenceMode & 0xFF) == 1)
                { Rb_ControllerSettings_ControllerType_IRCExternalTemp.Checked = true; }
            if ((ControllerSettings_PresenceMode & 0xFF) == 2)
                { Rb_ControllerSettings_ControllerType_IRCAverageTemp.Checked = true; }

            // ------------------------------------- option 2 -------------------------------------
            CreateAndRegisterVariables100(36, 8);
            // Second batch of eight values. Index 3 is never read below.
            mDriver.UpdateItem(mStatusItem);

            ControllerSettings_PresenceMode = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out receivedattributes, (ValueTransformation)2);
            // The cast to short treats the low 16 bits as signed, then the value is divided by
            // 100. For example, 65486 (0xFFCE) becomes -50, shown as "-0.50".
            long Tempsensorcorr = (short)ControllerSettings_PresenceMode;
            double tempsensorcorr = (Convert.ToDouble(Tempsensorcorr) / 100);
            Tb_ControllerSettings_TempSensorCorr.Text = string.Format("{0:F2}", tempsensorcorr);

            ControllerSettings_PresenceMode = ((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.Value, out receivedattributes, (ValueTransformation)2);
            long Outtempsensorcorr = (short)ControllerSettings_PresenceMode;
            double outtempsensorcorr = (Convert.ToDouble(Outtempsensorcorr) / 100);
            Tb_ControllerSettings_OutTempSensorCorr.Text = string.Format("{0:F2}", outtempsensorcorr);

            ControllerSettings_PresenceMode = ((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.Value, out receivedattributes, (ValueTransformation)2);
            // One word carries two fields. The low byte is in hundredths and the high byte is a
            // whole number. For example, 0x0A32 gives "0.50" and "10".
            double tempstep = (Convert.ToDouble(ControllerSettings_PresenceMode & 0xFF) / 100);
            Tb_ControllerSettings_TemperatureStep.Text = string.Format("{0:F2}", tempstep);
            double timesched = (Convert.ToDouble((ControllerSettings_PresenceMode & 0xFF00) >> 8));
            Tb_ControllerSettings_TimeSchedStep.Text = string.Format("{0:F0}", timesched);

            ControllerSettings_PresenceMode = ((CommunicationVariable)m100Variables[4]).GetInt64(ValueSelection.Value, out receivedattributes, (ValueTransformation)2);
            // All six boxes are cleared first, so a bit that is clear on the device shows as
            // unchecked, unlike the option 1 flags above.
            Chb_ControllerSettings_ShowMode_Temp.Checked = false;
            Chb_ControllerSettings_ShowMode_OutTemp.Checked = false;
            Chb_ControllerSettings_ShowMode_Time.Checked = false;
            Chb_ControllerSettings_ShowMode_RegulationTemp.Checked = false;
            Chb_ControllerSettings_ShowMode_Tempcorr.Checked = false;
            Chb_ControllerSettings_ShowMode_Humidity.Checked = false;
            
            if ((ControllerSettings_PresenceMode & 1) > 0)
            { Chb_ControllerSettings_ShowMode_Temp.Checked = true; }
            if ((ControllerSettings_PresenceMode & 2) > 0)
            { Chb_ControllerSettings_ShowMode_OutTemp.Checked = true; }
            if ((ControllerSettings_PresenceMode & 4) > 0)
            { Chb_ControllerSettings_ShowMode_Time.Checked = true; }
            if ((ControllerSettings_PresenceMode & 8) > 0)
            { Chb_ControllerSettings_ShowMode_RegulationTemp.Checked = true; }
            if ((ControllerSettings_PresenceMode & 16) > 0)
            { Chb_ControllerSettings_ShowMode_Tempcorr.Checked = true; }
            if ((ControllerSettings_PresenceMode & 32) > 0)
            { Chb_ControllerSettings_ShowMode_Humidity.Checked = true; }

            ControllerSettings_PresenceMode = ((CommunicationVariable)m100Variables[5]).GetInt64(ValueSelection.Value, out receivedattributes, (ValueTransformation)2);
            // The low byte is in tenths and is formatted with one decimal. For example, 25 gives
            // 2.5.
            double showtime = (Convert.ToDouble(ControllerSettings_PresenceMode & 0xFF) / 10);
            Tb_ControllerSettings_ShowTime.Text = string.Format("{0:F1}", showtime);
            // The high byte is shown as a whole number. For example, 0x1E19 gives a return time of
            // "30".
            double quickInteractionReturnTime = (Convert.ToDouble((ControllerSettings_PresenceMode & 0xFF00) >> 8));
            Tb_ControllerSettings_EditReturnTime.Text = string.Format("{0:F0}", quickInteractionReturnTime);

            ControllerSettings_PresenceMode = ((CommunicationVariable)m100Variables[6]).GetInt64(ValueSelection.Value, out receivedattributes, (ValueTransformation)2);
            // Low byte 0, 1 or 2 maps to None, Presence or Fan mode. Any other value leaves the
            // previous text.
            if ((ControllerSettings_PresenceMode & 0xFF) == 0)
            { Cb_ControllerSettings_QuickEditMode.Text = "None"; }
            if ((ControllerSettings_PresenceMode & 0xFF) == 1)
            { Cb_ControllerSettings_QuickEditMode.Text = "Presence"; }
            if ((ControllerSettings_PresenceMode & 0xFF) == 2)
            { Cb_ControllerSettings_QuickEditMode.Text = "Fan mode"; }

            ControllerSettings_PresenceMode = ((CommunicationVariable)m100Variables[7]).GetInt64(ValueSelection.Value, out receivedattributes, (ValueTransformation)2);
            // Both bytes are in tenths. For example, 0x1E0F gives a long push of "1.5" and a
            // super-long push of "3.0".
            double longpush = (Convert.ToDouble(ControllerSettings_PresenceMode & 0xFF) / 10);
            Tb_ControllerSettings_LongPushTime.Text = string.Format("{0:F1}", longpush);
            double superlongpush = (Convert.ToDouble((ControllerSettings_PresenceMode & 0xFF00) >> 8) / 10);
            Tb_ControllerSettings_SuperLongPushTime.Text = string.Format("{0:F1}", superlongpush);
        }

        private void writealltoeeprom()
        {
            // ReadingTimer stays off while the save is requested and polled, so its ticks do not
            // run during this loop. It is turned back on at the end on both the success and
            // failure paths.
            ReadingTimer.Enabled = false;
            // Writes the save request through SetMaskValue before polling starts.
            SetMaskValue(1, 1, 2);
            bool written = false;
            // pro jistotu požádá o uložení třikrát
            for (int i = 0; i < 3; i++)
            {
                // zjišťuje, jestli je už uloženo - position 500
                CreateAndRegisterVariables100(2, 1);
                mDriver.UpdateItem(mStatusItem);
                longvalue = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out attributes, (ValueTransformation)2);
                if ((longvalue & 0x200) > 0)
                {
                    SetMaskValue(0, 0, 3); // přestane žádat o uložení
                    string message = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
                    string caption = "Writing to EEPROM finished";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    // zobrazí zprávu o uložení
                    result = MessageBox.Show(message, caption, buttons);
                    written = true;
                    break;
                }
                else System.Threading.Thread.Sleep(100);
            }

            // Reached only when bit 9 was never seen in the three polls.
            if (!written)
            {
                string message = "Cannot write to EEPROM!";
                string caption = "Writing to EEPROM finished";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                // zobrazí zprávu o nepovedeném uložení
                result = MessageBox.Show(message, caption, buttons);
            }
            ReadingTimer.Enabled = true;
        }
            
        // formulář je natáhnut -> zjištění všeho
        private void FormFC010_Load(object sender, EventArgs e) 
        {
            // Stores the frame border width in bordersize.
            bordersize = SystemInformation.FrameBorderSize.Width;
            
            // Must run before any read that compares addresses, because readaddress checks against
            // this value.
            realadresamoduluUC300 = FormTransferChannel.adress; // přečte realadresu pro které je formular
            // Layout is applied by readusermode before readsettings runs.
            readusermode();
            readsettings();

            // Calls the tab handler directly to fill the initially selected tab.
            tabControl1_SelectedIndexChanged(sender, e);
            // Registers this form's summary rows with FormMain.FormResume.
            createresumedata(); // pro vytvoření formuláře resume

            serialPort1 = FormMain.calibratorport; // uloží sériový port z hlavní formy
            // The timer starts only after the initial reads, so periodic reads begin from a filled
            // form.
            ReadingTimer.Enabled = true;
        }

        private void FormFC010_Activated(object sender, EventArgs e)
        {
            // Only when the form is minimized does it call Application.DoEvents to process pending
            // messages.
            if (this.WindowState == FormWindowState.Minimized)
            {
                Application.DoEvents();
            }
        }

        // obsluha klávesnice
        private void FormUC300_KeyDown(object sender, KeyEventArgs e)
        {
            // F5 refreshes both tab pages and the settings. F8 starts the EEPROM save, which
            // blocks while polling.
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
                // F1 opens topic "400" of modcomtool.chm in the application's startup folder.
                Help.ShowHelp(this, Application.StartupPath.ToString() + "\\" + "modcomtool.chm", HelpNavigator.TopicId, "400");
            }

        }

        // ukončení formuláře - všechny konstrukce co nahoře pridelaly
        private void FormFC010_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Passes the same channel and address the form was opened for to
            // frmTransfer.BlockRemove and Popis.Remove.
            frmTransfer.BlockRemove(realadresamoduluUC300);
            Form_id_0302_fw_0209.Popis prr = new Popis();
            prr.Remove(channel, realadresamoduluUC300);
        }

        private void CbNewAddress_SelectedIndexChanged(object sender, EventArgs e)
        {
            // co se stane když se z combo boxu nastaví nová hodnota nastaví se parametry adresace
            try
            {
                // Accepts 1 to 255 only. The two conditions can never both be true, so the XOR
                // works as an OR here. Text that is not a number, or that lies outside the Int16
                // range (such as "40000"), throws and is caught below.
                if ((Convert.ToInt16(CbNewAddress.Text) > 255) ^ (Convert.ToInt16(CbNewAddress.Text) <= 0))
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    UInt16 writevalue = (UInt16)Convert.ToInt16(CbNewAddress.Text);
                    // Writes the address into the bits selected by mask 0x00FF. For example, "17"
                    // writes 17 to the low byte. lastvalue is updated only after the write, so a
                    // rejected entry returns to the last accepted one.
                    SetMaskValue((0x00FF), (UInt16)writevalue, 3);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception)
            {
                // Any conversion failure, including empty text, puts back the text saved in
                // lastvalue.
                CbNewAddress.Text = lastvalue;
            }
        }

        // uloží promennou
        private void CbNewAddress_Enter(object sender, EventArgs e)
        {
            // Saves the text on entry so that the Leave and Enter-key handlers can restore it
            // after invalid input.
            lastvalue = CbNewAddress.Text;
        }

        // když ztratí fokus 
        private void CbNewAddress_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same validation and write as the selection handler. A change to the accepted
                // range must be made in all three address handlers.
                if ((Convert.ToInt16(CbNewAddress.Text) > 255) ^ (Convert.ToInt16(CbNewAddress.Text) <= 0))
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    UInt16 writevalue = (UInt16)Convert.ToInt16(CbNewAddress.Text);
                    SetMaskValue((0x00FF), (UInt16)writevalue, 3);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception)
            {
                CbNewAddress.Text = lastvalue;
            }
        }

        // obsluha klavesnice
        private void CbNewAddress_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the Return key triggers validation and writing. Other keys are left to the
            // combo box.
            if (e.KeyCode == Keys.Return)
            {
                // pokud je klavesa ENTER
                try
                {
                    if ((Convert.ToInt16(CbNewAddress.Text) > 255) ^ (Convert.ToInt16(CbNewAddress.Text) <= 0))
                    {
                        CbNewAddress.Text = lastvalue;
                    }
                    else
                    {
                        UInt16 writevalue = (UInt16)Convert.ToInt16(CbNewAddress.Text);
                        SetMaskValue((0x00FF), (UInt16)writevalue, 3);
                        lastvalue = CbNewAddress.Text;
                    }
                }
                catch (Exception)
                {
                    CbNewAddress.Text = lastvalue;
                }
            }
        }

        private void createresumedata()
        {
            // Row 0 holds the channel, the address, the form title and the count "6". Row 1 holds
            // the six data names. Row 2 and the unused columns stay null.
            string[,] data = new string[3, 13];

            data[0, 0] = channel.ToString();
            data[0, 1] = realadresamoduluUC300.ToString();
            data[0, 2] = this.Text;
            data[0, 3] = "6"; // počet dat
            data[1, 0] = "DI1";
            data[1, 1] = "DO2";
            data[1, 2] = "OUTHEAT";
            data[1, 3] = "PIDOUTHEAT";
            data[1, 4] = "ACTUALTEMP";
            data[1, 5] = "ACTUALOUTTEMP";
            FormMain.FormResume.Add(data);
        }

        private void temperature()
        {
            //------------------------- option 1 -------------------------
            CreateAndRegisterVariables100(11, 9);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes receivedattributes;
            Int64 Temperature_TempCorrAbs = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out receivedattributes, (ValueTransformation)2);
            // For example, 2150 gives "21.50", and 0xFF38 gives -200, which is "-2.00".
            long settempcorrabs = (short)Temperature_TempCorrAbs;
            double absset = (Convert.ToDouble(settempcorrabs) / 100);
            Tb_Temperature_SetTempCorrection.Text = string.Format("{0:F2}", absset);
  
            Int64 Temperature_DayHeatingTemp = ((CommunicationVariable)m100Variables[3]).GetInt64(ValueSelection.Value, out receivedattributes, (ValueTransformation)2);
            long Daytempsp = (short)Temperature_DayHeatingTemp;
            double daytempsp = (Convert.ToDouble(Daytempsp) / 100);
            Tb_Temperature_SetDayHeatingTemp.Text = string.Format("{0:F2}", daytempsp);

            Int64 Temperature_NightHeatingTemp = ((CommunicationVariable)m100Variables[4]).GetInt64(ValueSelection.Value, out receivedattributes, (ValueTransformation)2);
            long Nighttempsp = (short)Temperature_NightHeatingTemp;
            double nighttempsp = (Convert.ToDouble(Nighttempsp) / 100);
            Tb_Temperature_SetNightHeatingTemp.Text = string.Format("{0:F2}", nighttempsp);

            Int64 Temperature_DepressionHeatingTemp = ((CommunicationVariable)m100Variables[5]).GetInt64(ValueSelection.Value, out receivedattributes, (ValueTransformation)2);
            long Dpsntempsp = (short)Temperature_DepressionHeatingTemp;
            double dpsntempsp = (Convert.ToDouble(Dpsntempsp) / 100);
            Tb_Temperature_SetDepressionHeatingTemp.Text = string.Format("{0:F2}", dpsntempsp);

            //------------------------- option 2 -------------------------
            CreateAndRegisterVariables100(30, 7);
            mDriver.UpdateItem(mStatusItem);
            Int64 Temperature_MaxExternalTemp = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out receivedattributes, (ValueTransformation)2);
            long maxexttemp = (short)Temperature_MaxExternalTemp;
            double extmaxtemp = (Convert.ToDouble(maxexttemp) / 100);
            Tb_Temperature_MaxExternalTemp.Text = string.Format("{0:F2}", extmaxtemp);

            // lastvalue is the same field the address combo box restores from, so these
            // assignments replace its saved text.
            lastvalue = Tb_Temperature_MinRelativeTempCorrection.Text;
            Int64 Temperature_MaxTracingExternalTemp = ((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.Value, out receivedattributes, (ValueTransformation)2);
            long maxtracexttemp = (short)Temperature_MaxTracingExternalTemp;
            double exttracmaxtemp = (Convert.ToDouble(maxtracexttemp) / 100);
            Tb_Temperature_MaxTracingExternalTemp.Text = string.Format("{0:F2}", exttracmaxtemp);
            lastvalue = Tb_Temperature_MaxTracingExternalTemp.Text;

            
            Int64 Temperature_MinRelativeTempCorrection = ((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.Value, out receivedattributes, (ValueTransformation)2);
            long minrelcorr = (short)Temperature_MinRelativeTempCorrection;
            // Divides by -100, so a stored positive value is shown as a negative correction. For
            // example, 300 is shown as "-3.00".
            double minreltempcorr = (Convert.ToDouble(minrelcorr) / (-100));
            Tb_Temperature_MinRelativeTempCorrection.Text = string.Format("{0:F2}", minreltempcorr);
            // valueminreltempcorr and valuemaxreltempcorr keep the formatted text, not the raw
            // numbers.
            valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;

            Int64 Temperature_MaxRelativeTempCorrection = ((CommunicationVariable)m100Variables[3]).GetInt64(ValueSelection.Value, out receivedattributes, (ValueTransformation)2);
            long maxrelcorr = (short)Temperature_MaxRelativeTempCorrection;
            double maxreltempcorr = (Convert.ToDouble(maxrelcorr) / 100);
            Tb_Temperature_MaxRelativeTempCorrection.Text = string.Format("{0:F2}", maxreltempcorr);
            valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;

            Int64 Temperature_MinSettingTemperature = ((CommunicationVariable)m100Variables[4]).GetInt64(ValueSelection.Value, out receivedattributes, (ValueTransformation)2);
            long minusrsetemp = (short)Temperature_MinSettingTemperature;
            double minsettemp = (Convert.ToDouble(minusrsetemp) / 100);
            Tb_Temperature_MinUserSettingsTemp.Text = string.Format("{0:F2}", minsettemp);

            Int64 Temperature_MaxSettingTemperature = ((CommunicationVariable)m100Variables[5]).GetInt64(ValueSelection.Value, out receivedattributes, (ValueTransformation)2);
            long maxusrsetemp = (short)Temperature_MaxSettingTemperature;
            double maxsettemp = (Convert.ToDouble(maxusrsetemp) / 100);
            Tb_Temperature_MaxUserSettingsTemp.Text = string.Format("{0:F2}", maxsettemp);

        }
        private void outputs()
        {
            //------------------------- option 3 -------------------------
            CreateAndRegisterVariables100(9, 2);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes receivedattributes;
            Int64 Output_ManualOverHeatMode = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out receivedattributes, (ValueTransformation)2);

            // Bit 1 (0x0002) sets the check box both ways, so it always matches the device.
            if ((Output_ManualOverHeatMode & 0x0002) > 0)
                { Chb_Outputs_ManualOverHeat.Checked = true; }
            else
                { Chb_Outputs_ManualOverHeat.Checked = false; }

            Int64 Output_ManualOverHeatVal = ((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.Value, out receivedattributes, (ValueTransformation)2);
            // Shows the low byte only. For example, 0x0132 is shown as "50".
            Tb_Outputs_ManualOverHeat_Value.Text = Convert.ToString(Output_ManualOverHeatVal & 0x00FF);
        }
        private void serialport()
        {
            //------------------------- option 3 -------------------------
            CreateAndRegisterVariables100(4, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes receivedattributes;
            Int64 SerialPortBits = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out receivedattributes, (ValueTransformation)2);

            // Codes 0, 1 and 2 give None, Even and Odd. Code 3 leaves the previous text.
            if ((SerialPortBits & 0x0003) == 0)
            { Cb_SerialPortSettings_Parity.Text = "None"; }
            if ((SerialPortBits & 0x0003) == 1)
            { Cb_SerialPortSettings_Parity.Text = "Even"; }
            if ((SerialPortBits & 0x0003) == 2)
            { Cb_SerialPortSettings_Parity.Text = "Odd"; }

            // Bit 2 set gives "Two" and clear gives "One", so the stop bits text is always set.
            if ((SerialPortBits & 0x0004) == 4)
            { Cb_SerialPortSettings_StopBits.Text = "Two"; }
            if ((SerialPortBits & 0x0004) == 0)
            { Cb_SerialPortSettings_StopBits.Text = "One"; }
        }
    }
}
