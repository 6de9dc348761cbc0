/*
 * Reads configuration and status registers from a connected controller through the runtime driver,
 * shows them in the form's controls, and handles startup, closing, keyboard shortcuts and address
 * entry. Every read method follows the same sequence: CreateAndRegisterVariables100 with a start
 * register and a count, then mDriver.UpdateItem(mStatusItem), then GetInt64 on m100Variables by
 * index. The raw values are then turned into text, colours and checked controls by bit masks, byte
 * shifts and fixed-point scaling. Load sets the module address, applies the user-mode layout,
 * reads settings and the current tab, and registers summary data before it enables ReadingTimer.
 * Fields such as attributes, longvalue, lastvalue and m100Variables are shared and overwritten by
 * each call, so each method reads its values right after its own refresh.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.Data;

namespace Caldelio
{
    /*uprava pro frm.calibrator*/


    public partial class Form_id_0302_fw_0208 : Form
    {
        /// <summary>
        /// Reads the firmware number from register 1 and shows it in decimal with its hex form in
        /// brackets, so 520 becomes "520 (208)". A Bad quality flag stops the method after an error
        /// box and a red field. Otherwise the colour and tooltip depend on whether fwlist contains
        /// the number, and an unsupported number is still displayed after its warning box.
        /// </summary>
        void readfirmware()
        {
            CreateAndRegisterVariables100(1, 1/*RW*/);
            mDriver.UpdateItem(mStatusItem);
            Int32 Firmware = (Int32)(m100Variables[0].GetInt64(0, out attributes, ValueTransformation.Standard));
            // The quality is tested with a mask, so Bad is caught even when other quality bits are
            // set alongside it.
            if ((attributes.Quality & ValueQuality.Bad) == ValueQuality.Bad)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                LbFirmware.Text = "Firmware: ";
                TbFirmwareHex.Text = "Read error!";
                TbFirmwareHex.BackColor = Color.Red;
                return;
            }
            if (fwlist.Contains(Firmware))
            {
                TbFirmwareHex.BackColor = Color.LightGreen;
                toolTip1.SetToolTip(this.TbFirmwareHex, "Firmware supported");
            }
            else
            {
                string message = "Unsupported version of firmware! Some functions may not be available.";
                string title = "Unsupported version of firmware!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                TbFirmwareHex.BackColor = Color.Red;
                toolTip1.SetToolTip(this.TbFirmwareHex, "Unsupported version of firmware!");
            }
            LbFirmware.Text = "Firmware: ";
            // Both the supported and the unsupported paths reach this line; only the read-error
            // path returns early.
            TbFirmwareHex.Text = (Convert.ToString(Firmware) + " (" + String.Format("{0:X}", Firmware) + ")");
        }

        /// <summary>
        /// Reads register 0 and compares it with 770. A match shows "770 (302)" on the normal
        /// control colour. Any other value is formatted the same way but shown in red.
        /// </summary>
        void readmodule()
        {
            CreateAndRegisterVariables100(0, 1/*RW*/);
            mDriver.UpdateItem(mStatusItem);
            long Module = m100Variables[0].GetInt64(0, out attributes, ValueTransformation.Standard);
            if (Module == 770)
            {
                LbModul.Text = "Module id:";
                TbModulHexa.Text = (Convert.ToString(Module) + " (" + String.Format("{0:X}", Module) + ")");
                TbModulHexa.BackColor = System.Drawing.SystemColors.Control;
            }
            else { //nedetekován modul
                TbModulHexa.Text = (Convert.ToString(Module) + " (" + String.Format("{0:X}", Module) + ")");
                TbModulHexa.BackColor = Color.Red;
            }
        }
        /// <summary>
        /// Reads two values starting at register 2. The first is tested as a bit field, and the low
        /// byte of the second gives the module address. That address is stored in
        /// readadresamoduluUC300 and copied into CbNewAddress, which makes it the starting text for
        /// address edits.
        /// </summary>
        void readaddress()
        {
            CreateAndRegisterVariables100(2, 2/*RW*/);
            mDriver.UpdateItem(mStatusItem);
            long Filtervariable = m100Variables[0].GetInt64(0, out attributes, ValueTransformation.Standard); //filtervariable
            // attributes is overwritten by this second read, so afterwards it describes only the
            // address register.
            long Buff1 = m100Variables[1].GetInt64(0, out attributes, ValueTransformation.Standard); //registers

            // Only the low byte counts, so a raw 0x0A05 gives address 5.
            readadresamoduluUC300 = Convert.ToInt32((long)(Buff1 & 0xFF)); //nastavení adresy v průběhu
            // Bit 0x100 selects the yellow "(INIT)" display. The mismatch check runs only in the
            // else branch, so an uninitialized module is never shown red.
            if ((Filtervariable & 0x100) > 0)
            {
                TbAddress.Text = (Convert.ToString(readadresamoduluUC300) + " (INIT)");//Zpráva o neinicializovaném modulu
                TbAddress.BackColor = Color.Yellow;
            }
            else
            {
                TbAddress.Text = Convert.ToString(readadresamoduluUC300);
                TbAddress.BackColor = SystemColors.Control;
                // A read address that differs from realadresamoduluUC300, the address the form was
                // opened for, turns the field red.
                if (readadresamoduluUC300 != realadresamoduluUC300) { TbAddress.BackColor = Color.Red; }
            }

            CbNewAddress.Text = Convert.ToString(readadresamoduluUC300);
        }

        /// <summary>
        /// Decodes the baud-rate code from the high byte of the value at register 3 into the combo
        /// box text.
        /// </summary>
        void readbaudrate()
        {
            CreateAndRegisterVariables100(3, 1/*RW*/);
            mDriver.UpdateItem(mStatusItem);
            // The background is reset first, so a red mark left by an earlier unknown code is
            // cleared on every read.
            CbBaudrate.BackColor = SystemColors.Window;
            longvalue = m100Variables[0].GetInt64(0, out attributes, ValueTransformation.Standard);
            // The high byte holds the code, so 0x0D00 gives br 13, which maps to "9600" below.
            br = (Int16)(0xFF & (longvalue >> 8)); //hodnota registru
            // Codes 10 to 17 map to 1200 through 115200. Any other code leaves the previous text
            // in place and only turns the box red.
            if (br == 10) { CbBaudrate.Text = "1200"; }
            else if (br == 11) { CbBaudrate.Text = "2400"; }
            else if (br == 12) { CbBaudrate.Text = "4800"; }
            else if (br == 13) { CbBaudrate.Text = "9600"; }
            else if (br == 14) { CbBaudrate.Text = "19200"; }
            else if (br == 15) { CbBaudrate.Text = "38400"; }
            else if (br == 16) { CbBaudrate.Text = "57600"; }
            else if (br == 17) { CbBaudrate.Text = "115200"; }
            else CbBaudrate.BackColor = Color.Red;
        }

        /// <summary>
        /// Sets the window size and the visibility of the baud-rate, initialization and size-button
        /// controls from FormMain.programuser. Any value other than the three tested strings leaves
        /// the layout as designed.
        /// </summary>
        void readusermode()
        {
            if (FormMain.programuser == "lite")  //změna velokosti okna fix sezení
            {//nastaveni velikosti okna pro login
                // "lite" gives the smallest window, 310 by 510, with the baud rate, the
                // initialization group and both size buttons hidden.
                ChangeFormSize(310, 510);
                LbBaudrate.Visible = false;
                CbBaudrate.Visible = false;
                GbInitialization.Visible = false;
                PbMinSize.Visible = false;  //skrytí maximalizace
                PbMaxSize.Visible = false;
            }
            if (FormMain.programuser == "service")  //změna velokosti okna fix sezení
            {//nastaveni velikosti okna pro login
                // "service" is the only mode that shows everything, including the initialization
                // group, at 720 by 630.
                ChangeFormSize(720, 630);
                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                GbInitialization.Visible = true;
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
            }
            if (FormMain.programuser == "user")  //změna velokosti okna fix sezení
            {//nastaveni velikosti okna pro login
                // "user" shows the same controls as service except the initialization group, in a
                // shorter 720 by 510 window.
                ChangeFormSize(720, 510);
                LbBaudrate.Visible = true; //skrytí modulu pro specifické skrytí nastavení
                CbBaudrate.Visible = true;
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
                GbInitialization.Visible = false;
            }
        }
        /// <summary>
        /// Fills the controller-settings page from two register blocks: 4 values from register 25
        /// on and 8 values from register 36 on. It decodes single bits, packed bytes, and values
        /// scaled by 10 or 100.
        /// </summary>
        void readnastaveni()
        {
            #region 1 stránka načtení hodnot z tabu                
            #region registr 25 (0x19),...
            CreateAndRegisterVariables100(25, 4/*RW*/);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attr;
            // Bits 0x01, 0x02 and 0x04 each choose between two controls, so every read sets one
            // control of each pair, whichever way the bit is.
            Int64 Buff = m100Variables[0].GetInt64(0, out attr, ValueTransformation.Standard);              //registry 25 a 26
            if ((Buff & 0x01) > 0)
            {
                this.RbPmResidential.Checked = true; //registr25
            }
            else
            {
                Rb_ControllerSettings_PresenceMode_Hotel.Checked = true;
            }
            if ((Buff & 0x02) > 0)
            {
                this.Rb_ControllerSettings_TempCorr_Absolute.Checked = true;
            }
            else
            {
                this.RbTcRelative.Checked = true;
            }
            if ((Buff & 0x04) > 0)
            {
                this.Chb_ControllerSettings_RegulationType_ONOFF.Checked = true;
            }
            else
            {
                this.Chb_ControllerSettings_RegulationType_PI.Checked = true;
            }
            // Bits 0x10, 0x20, 0x40, 0x80 and 0x1000 only ever set their "on" control. When a bit
            // is clear, nothing is changed here and that group keeps its earlier state.
            if ((Buff & 0x10) > 0)
            {
                this.Rb_ControllerSettings_ValveExercise_On.Checked = true;
            }
            if ((Buff & 0x20) > 0)
            {
                this.Rb_ControllerSettings_ValvePolarity_NO.Checked = true;
            }
            if ((Buff & 0x40) > 0)
            {
                this.Rb_ControllerSettings_TracingRegulation_ON.Checked = true;
            }
            if ((Buff & 0x80) > 0)
            {
                this.Rb_ControllerSettings_ResetTempCorrection_Enable.Checked = true;
            }
            if ((Buff & 0x1000) > 0)
            {
                this.Rb_ControllerSettings_DIFunction_Window.Checked = true;
            }
            Buff = m100Variables[1].GetInt64(0, out attr, ValueTransformation.Standard);
            // The P-band is stored in tenths, so raw 25 is shown as "2.5".
            Double pBand = Convert.ToDouble(Buff);
            pBand = pBand / 10;
            this.Tb_ControllerSettings_PBand.Text = String.Format("{0:F1}", pBand); //registr26

            Buff = m100Variables[2].GetInt64(0, out attr, ValueTransformation.Standard);
            this.Tb_ControllerSettings_Iconst.Text = String.Format("{0:F0}", Buff); //registr27

            Buff = m100Variables[3].GetInt64(0, out attr, ValueTransformation.Standard);  //registr28
            // The controller type is the low byte. The values 0, 1 and 2 select one of three
            // buttons; any other value leaves the current selection.
            if ((Buff & 0xff) == 0)
            {
                Rb_ControllerSettings_ControllerType_FloorController.Checked = true;
            }
            if ((Buff & 0xff) == 1)
            {
                Rb_ControllerSettings_ControllerType_IRCExternalTemp.Checked = true;
            }
            if ((Buff & 0xff) == 2)
            {
                Rb_ControllerSettings_ControllerType_IRCAverageTemp.Checked = true;
            }
            #endregion
            #region registr 36 (0x24),...
            CreateAndRegisterVariables100(36, 8/*RW*/);
            mDriver.UpdateItem(mStatusItem);

            Buff = m100Variables[0].GetInt64(0, out attr, ValueTransformation.Standard); // Korekce vnitřního čidla
            // The low 16 bits are cast to Int16, so the correction is signed. Raw 0xFFCE becomes
            // -50 and is shown as "-0.50".
            Int64 rawSensorCorrection = (Int16)(m100Variables[0].GetInt64(0, out attr, ValueTransformation.Standard) & 0xffff);
            Double value = Convert.ToDouble(rawSensorCorrection);
            value = value / 100;
            this.Tb_ControllerSettings_TempSensorCorr.Text = String.Format("{0:F2}", value);

            Buff = m100Variables[1].GetInt64(0, out attr, ValueTransformation.Standard); // Korekce venkovního čidla
            // The outdoor correction uses the same signed 16-bit decoding in hundredths.
            Int64 rawOutdoorCorrection = (Int16)(m100Variables[1].GetInt64(0, out attr, ValueTransformation.Standard) & 0xffff);
            Double outdoorSensorCorrection = Convert.ToDouble(rawOutdoorCorrection);
            outdoorSensorCorrection = outdoorSensorCorrection / 100;
            this.Tb_ControllerSettings_OutTempSensorCorr.Text = String.Format("{0:F2}", outdoorSensorCorrection);

            Buff = m100Variables[2].GetInt64(0, out attr, ValueTransformation.Standard); // textbox temperature changeing 
            // The third value packs two fields. Its low byte is the temperature step in hundredths
            // (raw 50 gives "0.50"), and its high byte is the time-schedule step.
            Int64 rawTempStep = (m100Variables[2].GetInt64(0, out attr, ValueTransformation.Standard) & 0xff);
            Double tempStep = Convert.ToDouble(rawTempStep);
            tempStep = tempStep / 100;
            this.Tb_ControllerSettings_TemperatureStep.Text = String.Format("{0:F2}", tempStep);

            Buff = m100Variables[2].GetInt64(0, out attr, ValueTransformation.Standard); // textbox time changeing 
            // The time-schedule step is a whole number from the high byte, so a raw 0x0F32 gives
            // 15.
            Int64 rawTimerProgramStep = (Buff & 0xff00) >> 8;
            Double timerProgramStep = Convert.ToDouble(rawTimerProgramStep);
            this.Tb_ControllerSettings_TimeSchedStep.Text = String.Format("{0:F0}", timerProgramStep);

            Buff = m100Variables[4].GetInt64(0, out attr, ValueTransformation.Standard);

            // All six display flags are cleared before the bits are applied.
            this.Chb_ControllerSettings_ShowMode_Temp.Checked = false;
            this.Chb_ControllerSettings_ShowMode_OutTemp.Checked = false;
            this.Chb_ControllerSettings_ShowMode_Time.Checked = false;
            this.Chb_ControllerSettings_ShowMode_RegulationTemp.Checked = false;
            this.Chb_ControllerSettings_ShowMode_Tempcorr.Checked = false;
            this.Chb_ControllerSettings_ShowMode_Humidity.Checked = false;
            // Bits 0x01 to 0x20 each check one display option. Because all six were cleared above,
            // a value of 0x05 leaves exactly Temp and Time checked.
            if ((Buff & 1) > 0)
            {
                this.Chb_ControllerSettings_ShowMode_Temp.Checked = true;
            }
            if ((Buff & 2) > 0)
            {
                this.Chb_ControllerSettings_ShowMode_OutTemp.Checked = true;
            }
            if ((Buff & 4) > 0)
            {
                this.Chb_ControllerSettings_ShowMode_Time.Checked = true;
            }
            if ((Buff & 8) > 0)
            {
                this.Chb_ControllerSettings_ShowMode_RegulationTemp.Checked = true;
            }

            if ((Buff & 0x10) > 0)
            {
                this.Chb_ControllerSettings_ShowMode_Tempcorr.Checked = true;
            }

            if ((Buff & 0x20) > 0)
            {
                this.Chb_ControllerSettings_ShowMode_Humidity.Checked = true;
            }

            Buff = m100Variables[5].GetInt64(0, out attr, ValueTransformation.Standard);
            Int64 rawShowTime = (0xff & Buff);
            Double showTime = Convert.ToDouble(rawShowTime);
            // The show time is stored in tenths and printed with one decimal, so a raw 15 gives
            // 1.5.
            showTime = showTime / 10;
            this.Tb_ControllerSettings_ShowTime.Text = String.Format("{0:F1}", showTime);
            // The edit return time comes unscaled from the high byte of the same value. A raw
            // 0x1E0F therefore gives 30 here and a show time of 1.5 above.
            Int64 rawEditReturnTime = (0xff00 & Buff) >> 8;
            Double editReturnTime = Convert.ToDouble(rawEditReturnTime);
            this.Tb_ControllerSettings_EditReturnTime.Text = String.Format("{0:F0}", editReturnTime);

            Buff = m100Variables[6].GetInt64(0, out attr, ValueTransformation.Standard); //registr44

            // The quick-edit mode is the low byte: 0 is None, 1 is Presence and 2 is Fan mode.
            // Other values leave the combo box text unchanged.
            if ((Buff & 0xff) == 0)
            {
                this.Cb_ControllerSettings_QuickEditMode.Text = "None";
            }
            if ((Buff & 0xff) == 1)
            {
                this.Cb_ControllerSettings_QuickEditMode.Text = "Presence";
            }
            if ((Buff & 0xff) == 2)
            {
                this.Cb_ControllerSettings_QuickEditMode.Text = "Fan mode";
            }
            Buff = m100Variables[7].GetInt64(0, out attr, ValueTransformation.Standard); //registr45
            // Both push times are stored in tenths, long push in the low byte and super-long push
            // in the high byte. A raw 0x3214 gives "2.0" and "5.0".
            Int64 rawLongPushTime = (0xff & Buff);
            Double longPushTime = Convert.ToDouble(rawLongPushTime);
            longPushTime = longPushTime / 10;
            this.Tb_ControllerSettings_LongPushTime.Text = String.Format("{0:F1}", longPushTime);
            Int64 rawSuperLongPushTime = (0xff00 & Buff) >> 8;
            Double superLongPushTime = Convert.ToDouble(rawSuperLongPushTime);
            superLongPushTime = superLongPushTime / 10;
            this.Tb_ControllerSettings_SuperLongPushTime.Text = String.Format("{0:F1}", superLongPushTime);
            #endregion
            #endregion
        }

        /// <summary>
        /// Writes the settings to EEPROM. ReadingTimer is disabled first so periodic reads do not
        /// run in between. It then calls SetMaskValue(1, 1, 2) and polls the value at register 2
        /// for bit 0x200.
        /// </summary>
        void writealltoeeprom()  //procedura  zápisu
        {
            ReadingTimer.Enabled = false;
            SetMaskValue(1, 1, 2);
            bool written = false;
            // There are at most three reads, each failed one followed by a 100 ms sleep, so a
            // failure holds the form's thread for about 300 ms.
            for (int i = 0; i < 3; i++)
            {
                CreateAndRegisterVariables100(2, 1/*RW*/);
                mDriver.UpdateItem(mStatusItem);
                longvalue = m100Variables[0].GetInt64(0, out attributes, ValueTransformation.Standard);
                if ((longvalue & 0x200) > 0)
                {//kontrola provedeni zápisu
                    // On confirmation, SetMaskValue(0, 0, 3) runs before the message box, and
                    // break ends the polling.
                    SetMaskValue(0, 0, 3);
                    string message = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
                    string title = "Writing to EEPROM finished";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);
                    written = true;
                    break;
                }
                System.Threading.Thread.Sleep(100);
            }
            // written stays false only when none of the three reads showed bit 0x200.
            if (!written)
            {
                string message = "Cannot write to EEPROM!";
                string title = "Writing to EEPROM finished";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
            }
            // The timer is turned back on after both outcomes.
            ReadingTimer.Enabled = true;
        }

        /// <summary>
        /// realadresamoduluUC300 is set first because the address check and the close handler
        /// compare against it. The layout is applied before the settings are read. The tab handler
        /// is called directly to fill the page already shown, and the timer is enabled last so
        /// periodic reads start only after this first pass.
        /// </summary>
        void FormFC010_Load(object sender, EventArgs e)
        {
            bordersize = System.Windows.Forms.SystemInformation.FrameBorderSize.Width;
            realadresamoduluUC300 = FormTransferChannel.adress;
            readusermode();
            readsettings();
            tabControl1_SelectedIndexChanged(sender, e);

            createresumedata();
            serialPort1 = FormMain.calibratorport;
            ReadingTimer.Enabled = true;
        }
        /// <summary>
        /// When the form is activated while minimized, pending window messages are processed at
        /// once with DoEvents.
        /// </summary>
        void FormFC010_Activated(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Minimized)
            {
                Application.DoEvents();
            }
        }

        /// <summary>
        /// F5 re-runs both tab handlers and readsettings to refresh every visible value. F8 starts
        /// the EEPROM write. F1 opens modcomtool.chm from the startup folder at topic id "400".
        /// </summary>
        void FormUC300_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5) //klávesa refresh                       
            {
                tabControl1_SelectedIndexChanged(sender, e);
                tabControl2_SelectedIndexChanged(sender, e);
                readsettings();
            }
            if (e.KeyCode == Keys.F8) //klávesa F8 zápis do EEPROM
            {
                writealltoeeprom();
            }
            if (e.KeyCode == Keys.F1) //klávesa F1 - otevření helpu
            {
                string adresolovanýfile = System.Windows.Forms.Application.StartupPath.ToString() + "\\modcomtool.chm";
                System.Windows.Forms.Help.ShowHelp(this, adresolovanýfile, HelpNavigator.TopicId, "400");
            }
        }

        /// <summary>
        /// On close, realadresamoduluUC300 is passed to frmTransfer.BlockRemove and, together with
        /// channel, to Popis.Remove. This is the same channel and address pair stored in the
        /// summary data.
        /// </summary>
        void FormFC010_FormClosed(object sender, FormClosedEventArgs e)
        {
            frmTransfer.BlockRemove(realadresamoduluUC300);
            Popis n = new Popis();
            n.Remove(channel, realadresamoduluUC300);
        }

        /// <summary>
        /// The three CbNewAddress handlers share this check. The XOR works as an OR here, since a
        /// value cannot be above 255 and 0 at once, so "300" and "0" both restore lastvalue. Text
        /// that is not a number or is above 32767 throws in Convert.ToInt16. A negative number
        /// passes the test but throws in Convert.ToUInt16, and the catch restores lastvalue. Only 1
        /// to 255 reaches SetMaskValue(0xff, adress, 3), after which lastvalue holds the accepted
        /// text.
        /// </summary>
        void CbNewAddress_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToInt16(CbNewAddress.Text) > 255) ^ (Convert.ToInt16(CbNewAddress.Text) == 0))
                {
                    CbNewAddress.Text = lastvalue;
                    return;
                }
                UInt16 adress = Convert.ToUInt16(CbNewAddress.Text);
                SetMaskValue(0xff, adress, 3);
                lastvalue = CbNewAddress.Text;
            }
            catch (Exception)
            {
                CbNewAddress.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the text shown on entry, so a rejected edit falls back to it.
        /// </summary>
        void CbNewAddress_Enter(object sender, EventArgs e)
        {
            lastvalue = CbNewAddress.Text;
        }

        /// <summary>
        /// Leave repeats the same check, so an address typed without pressing Enter is still sent
        /// or reverted when focus moves away.
        /// </summary>
        void CbNewAddress_Leave(object sender, EventArgs e) //v případě prvkut neposlán enter ukazuje napravému modulu
        {
            try
            {
                if ((Convert.ToInt16(CbNewAddress.Text) > 255) ^ (Convert.ToInt16(CbNewAddress.Text) == 0))
                {
                    CbNewAddress.Text = lastvalue;
                    return;
                }
                UInt16 adress = Convert.ToUInt16(CbNewAddress.Text);
                SetMaskValue(0xff, adress, 3);
                lastvalue = CbNewAddress.Text;
            }
            catch (Exception)
            {
                CbNewAddress.Text = lastvalue;
            }
        }

        void CbNewAddress_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the Return key triggers the check; other keys are ignored here.
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    if ((Convert.ToInt16(CbNewAddress.Text) > 255) ^ (Convert.ToInt16(CbNewAddress.Text) == 0))
                    {
                        CbNewAddress.Text = lastvalue;
                        return;
                    }
                    UInt16 adress = Convert.ToUInt16(CbNewAddress.Text);
                    SetMaskValue(0xff, adress, 3);
                    lastvalue = CbNewAddress.Text;
                }
                catch (Exception)
                {
                    CbNewAddress.Text = lastvalue;
                }
            }
        }

        /// <summary>
        /// Builds a 3 by 13 string table and passes it to FormMain.FormResume.Add. Row 0 holds the
        /// channel, the module address, the window title and "6", and row 1 holds six signal names.
        /// Row 2 and the remaining cells stay null.
        /// </summary>
        void createresumedata()
        {
            string[,] resumedata;
            resumedata = new string[3, 13];
            resumedata[0, 0] = channel.ToString();    //používání virtuálních kanálů
            resumedata[0, 1] = realadresamoduluUC300.ToString();
            resumedata[0, 2] = this.Text;
            resumedata[0, 3] = "6";                         //prozatimni verze resume

            resumedata[1, 0] = "DI1";            //nastavení jmen
            resumedata[1, 1] = "DO2";
            resumedata[1, 2] = "OUTHEAT";
            resumedata[1, 3] = "PIDOUTHEAT";
            resumedata[1, 4] = "ACTUALTEMP";
            resumedata[1, 5] = "ACTUALOUTTEMP";
            FormMain.FormResume.Add(resumedata);
        }
        /// <summary>
        /// Reads the temperature page from two blocks: 9 values from register 11 on (indices 0, 3,
        /// 4 and 5 are used) and 7 values from register 30 on (indices 0 to 5). Each value is cast
        /// to Int16, divided by 100 and shown with two decimals, so raw 2150 gives "21.50" and raw
        /// 0xFE0C (-500) gives "-5.00".
        /// </summary>
        void temperature()
        {
            #region registr 11 (0x0b), 9x
            CreateAndRegisterVariables100(11, 9/*RW*/);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes attr;
            Int64 Buff = (Int16)(m100Variables[0].GetInt64(0, out attr, ValueTransformation.Standard));
            Double value = Convert.ToDouble(Buff);
            value = value / 100;
            this.Tb_Temperature_SetTempCorrection.Text = String.Format("{0:F2}", value);

            Int64 rawDayHeating = (Int16)(m100Variables[3].GetInt64(0, out attr, ValueTransformation.Standard));
            Double dayHeating = Convert.ToDouble(rawDayHeating);
            dayHeating = dayHeating / 100;
            this.Tb_Temperature_SetDayHeatingTemp.Text = String.Format("{0:F2}", dayHeating);

            Int64 rawNightHeating = (Int16)(m100Variables[4].GetInt64(0, out attr, ValueTransformation.Standard));
            Double nightHeating = Convert.ToDouble(rawNightHeating);
            nightHeating = nightHeating / 100;
            this.Tb_Temperature_SetNightHeatingTemp.Text = String.Format("{0:F2}", nightHeating);

            Int64 rawDepressionHeating = (Int16)(m100Variables[5].GetInt64(0, out attr, ValueTransformation.Standard));
            Double depressionHeating = Convert.ToDouble(rawDepressionHeating);
            depressionHeating = depressionHeating / 100;
            this.Tb_Temperature_SetDepressionHeatingTemp.Text = String.Format("{0:F2}", depressionHeating);
            #endregion
            #region registr 30 (0x1e), 7x
            CreateAndRegisterVariables100(30, 7/*RW*/);
            mDriver.UpdateItem(mStatusItem);

            Int64 rawMaxExternal = (Int16)(m100Variables[0].GetInt64(0, out attr, ValueTransformation.Standard));
            Double maxExternal = Convert.ToDouble(rawMaxExternal);
            maxExternal = maxExternal / 100;
            this.Tb_Temperature_MaxExternalTemp.Text = String.Format("{0:F2}", maxExternal);

            // lastvalue is the same field the CbNewAddress handlers restore from. After the second
            // assignment below, it holds the maximum tracing temperature text.
            lastvalue = Tb_Temperature_MinRelativeTempCorrection.Text; //získání poslední nastavené hodnoty v textboxu
            Int64 rawMaxTracingExternal = (Int16)(m100Variables[1].GetInt64(0, out attr, ValueTransformation.Standard));
            Double maxTracingExternal = Convert.ToDouble(rawMaxTracingExternal);
            maxTracingExternal = maxTracingExternal / 100;
            this.Tb_Temperature_MaxTracingExternalTemp.Text = String.Format("{0:F2}", maxTracingExternal);
            lastvalue = Tb_Temperature_MaxTracingExternalTemp.Text; //získání poslední nastavené hodnoty v textboxu

            Int64 rawMinRelativeCorrection = (Int16)(m100Variables[2].GetInt64(0, out attr, ValueTransformation.Standard));
            Double minRelativeCorrection = Convert.ToDouble(rawMinRelativeCorrection);
            // This value is divided by -100, so a positive raw value is shown negative: raw 150
            // gives "-1.50".
            minRelativeCorrection = minRelativeCorrection / (-100);
            this.Tb_Temperature_MinRelativeTempCorrection.Text = String.Format("{0:F2}", minRelativeCorrection);
            // The displayed texts of both relative corrections are also kept in
            // valueminreltempcorr and valuemaxreltempcorr.
            valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;

            Int64 rawMaxRelativeCorrection = (Int16)(m100Variables[3].GetInt64(0, out attr, ValueTransformation.Standard));
            Double maxRelativeCorrection = Convert.ToDouble(rawMaxRelativeCorrection);
            maxRelativeCorrection = maxRelativeCorrection / 100;
            this.Tb_Temperature_MaxRelativeTempCorrection.Text = String.Format("{0:F2}", maxRelativeCorrection);
            valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;

            Int64 rawMinUserSetting = (Int16)(m100Variables[4].GetInt64(0, out attr, ValueTransformation.Standard));
            Double minUserSetting = Convert.ToDouble(rawMinUserSetting);
            minUserSetting = minUserSetting / 100;
            this.Tb_Temperature_MinUserSettingsTemp.Text = String.Format("{0:F2}", minUserSetting);

            Int64 rawMaxUserSetting = (Int16)(m100Variables[5].GetInt64(0, out attr, ValueTransformation.Standard));
            Double maxUserSetting = Convert.ToDouble(rawMaxUserSetting);
            maxUserSetting = maxUserSetting / 100;
            this.Tb_Temperature_MaxUserSettingsTemp.Text = String.Format("{0:F2}", maxUserSetting);
            #endregion
        }
        /// <summary>
        /// Reads 2 values from register 9 on. Bit 0x02 of the first sets the manual overheat
        /// checkbox either way. The second value's low byte is shown as an integer, so raw 0x0132
        /// gives "50".
        /// </summary>
        void outputs()
        {
            #region registr 9, 0x09, 2x
            CreateAndRegisterVariables100(9, 2/*RW*/);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes attr;
            Int64 Buff = (m100Variables[0].GetInt64(0, out attr, ValueTransformation.Standard));

            // checkbox pro enable
            if ((Buff & 0x02) > 0)
            {
                this.Chb_Outputs_ManualOverHeat.Checked = true;
            }
            else
            {
                this.Chb_Outputs_ManualOverHeat.Checked = false;
            }

            // textbox pro hodnotu
            Buff = m100Variables[1].GetInt64(0, out attr, ValueTransformation.Standard);
            this.Tb_Outputs_ManualOverHeat_Value.Text = Convert.ToString(Buff & 255);
            #endregion
        }
        /// <summary>
        /// Reads register 4. Bits 0 and 1 give the parity: 0 is None, 1 is Even and 2 is Odd, while
        /// 3 matches no case and leaves the text unchanged. Bit 2 picks Two or One stop bits; those
        /// two tests cover both cases, so the stop-bit text is set on every read.
        /// </summary>
        void serialport()
        {
            #region protocolsupport (registr 4, 0x04)
            CreateAndRegisterVariables100(4, 1/*RW*/);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attr;
            Int64 Buff = (m100Variables[0].GetInt64(0, out attr, ValueTransformation.Standard));
            //cb pro zvolení parity
            if ((Buff & 3) == 0)
            {
                Cb_SerialPortSettings_Parity.Text = "None";
            }
            if ((Buff & 3) == 1)
            {
                Cb_SerialPortSettings_Parity.Text = "Even";
            }
            if ((Buff & 3) == 2)
            {
                Cb_SerialPortSettings_Parity.Text = "Odd";
            }
            //cb pro zvolení stopbits
            if ((Buff & 4) == 4)
            {
                Cb_SerialPortSettings_StopBits.Text = "Two";
            }
            if ((Buff & 4) == 0)
            {
                Cb_SerialPortSettings_StopBits.Text = "One";
            }
            #endregion
        }
    }
}
