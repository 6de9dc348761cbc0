/*
 * Reads a Modbus module's identity and settings into this form's controls, and routes the form's
 * keys, menu items and address-box events. Each read helper rebuilds m100Variables for a run of
 * consecutive holding registers at the module's station number, registers them with mDriver,
 * updates mStatusItem and then takes its values from m100Variables. readsettings chains those
 * reads with allowwrite cleared, so filling the controls is kept apart from user edits.
 * FormFC010_Load sets the station address before any read, and ReadingTimer is switched on only
 * after the first read pass.
 */
#pragma warning disable 108
#pragma warning disable 114

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using System.Linq;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.Graphs.Implementation;



namespace Caldelio
{
    public partial class FormFC010_fw_0019 : Form
    {
        /// <summary>
        /// Replaces m100Variables with length variables. Element i reads register startadress + i,
        /// with a quantity of length - i. For example, (2, 2) gives register 2 with quantity 2 and
        /// register 3 with quantity 1. mStatus and mStatusItem are rebuilt on i == 0 and share
        /// element 0's address object, so its quantity spans the whole block. Every item, plus the
        /// status item, goes to mDriver in a single RegisterData call.
        /// </summary>
        private void CreateAndRegisterVariables100(int startadress, int length)
        {
            m100Variables = new Int64CommunicationVariable[length];

            UpdaterItemsList data = new UpdaterItemsList();

            for (int i = 0; i < length; i++)
            {

                if (i == 0)
                {
                    mStatus = new Int64CommunicationVariable("M200 Stavy", "", ValueAccess.ReadWrite);
                }

                m100Variables[i] = new Int64CommunicationVariable(i.ToString(), "", ValueAccess.ReadWrite);

                ModbusHWAddress adress = new ModbusHWAddress();

                // realadresamoduluFC010 must already hold the station number, and it must fit in a
                // byte, or Convert.ToByte throws.
                adress.StationNumber = Convert.ToByte(realadresamoduluFC010);
                adress.AnalogType = AnalogType.UnsignedInt;
                adress.ReadFunctionCode = FunctionCode.ReadOutputRegisters;
                adress.ReadStartingAddress = startadress + i;
                adress.ReadQuantityInputs = length - i;

                if (i == 0)
                {
                    mStatus.CommunicationParameters = adress;
                    mStatusItem = new UpdaterItem(mStatus);
                    data.Add(mStatusItem);
                }

                m100Variables[i].CommunicationParameters = adress;

                UpdaterItem b = new UpdaterItem(m100Variables[i]);
                data.Add(b);
            }

            mDriver.RegisterData(data);
        }

        private void readsettings()
        {
            // Keeps allowwrite false while the controls are filled from the device, and restores
            // it only after every read has run.
            allowwrite = false;

            readfirmware();
            readmodule();
            readaddress();
            readbaudrate();
            readusermode();
            readnastaveni();

            // Only modules at station address 1 keep the initialization group enabled.
            if (realadresamoduluFC010 > 1)
            {
                GbInitialization.Enabled = false;
            }

            allowwrite = true;
        }

        private void readfirmware()
        {
            CreateAndRegisterVariables100(1, 1);
            mDriver.UpdateItem(mStatusItem);

            // The quality flags are checked only after the value has been converted. On a driver
            // error the method shows the error and returns before the firmware list check.
            int fw = Convert.ToInt32(m100Variables[0].GetInt64(0, out attributes, ValueTransformation.Calibrated));
            if (((int)attributes.Quality & (int)(AttributesQuality.DriverError)) == (int)AttributesQuality.DriverError)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                LbFirmware.Text = "Firmware: ";
                TbFirmwareHex.Text = "Read error!";
                TbFirmwareHex.BackColor = Color.Red;
                return;
            }

            if (fwlist.Contains(fw))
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
            // Shows the value in decimal and in hex, for example 255 becomes "255 (FF)".
            TbFirmwareHex.Text = Convert.ToString(fw) + " (" + String.Format("{0:X}", fw) + ")";
        }

        private void readmodule()
        {
            CreateAndRegisterVariables100(0, 1);
            mDriver.UpdateItem(mStatusItem);

            long modul = m100Variables[0].GetInt64(0, out attributes, ValueTransformation.Calibrated);

            // Only the value 1280 is shown in the default control color. Any other value is still
            // displayed, but in red.
            if (modul == 1280)
            {
                string[] vcname = this.Text.Split('(');

                LbModul.Text = "Module id:";
                TbModulHexa.Text = Convert.ToString(modul) + " (" + String.Format("{0:X}", modul) + ")";
                TbModulHexa.BackColor = SystemColors.Control;
            }
            else
            {
                TbModulHexa.Text = Convert.ToString(modul) + " (" + String.Format("{0:X}", modul) + ")";
                TbModulHexa.BackColor = Color.Red;
            }
        }

        private void readaddress()
        {
            CreateAndRegisterVariables100(2, 2);
            mDriver.UpdateItem(mStatusItem);

            long stavy = m100Variables[0].GetInt64(0, out attributes, ValueTransformation.Calibrated);
            long readadress = m100Variables[1].GetInt64(0, out attributes, ValueTransformation.Calibrated);
            // Only the low byte of register 3 counts as the address. For example, 0x0A05 gives 5.
            readadresamoduluFC010 = Convert.ToInt32(readadress & 0xFF);

            // Bit 0x0100 of register 2 marks the address as "(INIT)" in yellow. The red mismatch
            // check against the station address the form talks to runs only when that bit is
            // clear.
            if ((stavy & 0x0100) > 0)
            {
                TbAddress.Text = Convert.ToString(readadresamoduluFC010) + " (INIT)";
                TbAddress.BackColor = Color.Yellow;
            }

            else {

                TbAddress.Text = Convert.ToString(readadresamoduluFC010);
                TbAddress.BackColor = SystemColors.Control;

                if (readadresamoduluFC010 != realadresamoduluFC010)
                {
                    TbAddress.BackColor = Color.Red;
                }

            }

            // The new-address box is primed with the address read from the device.
            CbNewAddress.Text = Convert.ToString(readadresamoduluFC010);
        }

        private void readbaudrate()
        {
            CreateAndRegisterVariables100(3, 1);
            mDriver.UpdateItem(mStatusItem);

            value = m100Variables[0].GetInt64(0, out attributes, ValueTransformation.Calibrated);
            // The baud-rate code is the high byte of register 3. For example, 0x0D01 gives 13,
            // which shows "9600". Codes outside 10–17 leave CbBaudrate's text unchanged.
            br = Convert.ToInt16((value & 0xFF00) >> 8);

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
        }

        private void readusermode()
        {
            // Only the three strings "lite", "service" and "user" change the layout. Any other
            // value leaves the size and visibility as they were.
            if (FormMain.programuser == "lite")
            {
                ChangeFormSize(310, 515);

                LbBaudrate.Visible = false;
                CbBaudrate.Visible = false;
                // Lite mode shrinks the form and hides the baud rate, the initialization group and
                // the resize buttons.
                GbInitialization.Visible = false;
                PbMinSize.Visible = false;
                PbMaxSize.Visible = false;
            }
            if (FormMain.programuser == "service")
            {
                ChangeFormSize(715, 640);

                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                GbInitialization.Visible = true;
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
            }
            if (FormMain.programuser == "user")
            {
                ChangeFormSize(715, 515);

                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
                GbInitialization.Visible = false;
            }
        }

        private void readnastaveni()
        {
            // allowwrite is set back to true on return, including when readsettings calls this
            // method.
            allowwrite = false;

            presencemode();
            allowedmodes();

            allowwrite = true;
        }

        private void writealltoeeprom()
        {
            // The timer is paused so that its ticks don't run between the two SetMaskValue calls
            // or while the modal message box is open. It restarts only after the user dismisses
            // the box.
            ReadingTimer.Enabled = false;
            SetMaskValue(0x0001, 1, 2);
            SetMaskValue(0x0000, 0, 3);
            string message = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
            string caption = "Writing to EEPROM finished";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result;

            result = MessageBox.Show(message, caption, buttons);

            ReadingTimer.Enabled = true;
        }

        #region Eventy

        private void FormFC010_Load(object sender, EventArgs e)
        {
            // The station address has to be set first, because every read builds its Modbus
            // address from it.
            realadresamoduluFC010 = FormTransferChannel.adress;

            // readusermode runs here and again inside readsettings, so the layout is already in
            // place before the device reads and their message boxes.
            readusermode();
            readsettings();
            createresumedata();
            serialPort1 = FormMain.calibratorport;

            // Periodic reading starts only after all initial reads and the resume record are done.
            ReadingTimer.Enabled = true;
        }

        private void FormFC010_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Releases this module's address in the transfer form and in Popis when the window
            // closes.
            frmTransfer.BlockRemove(realadresamoduluFC010);

            Popis popis = new Popis();
            popis.Remove(this.channel, this.realadresamoduluFC010);
        }

        private void FormFC010_KeyDown(object sender, KeyEventArgs e)
        {
            // F5 rereads all settings and refreshes both tab controls, the same as the Refresh
            // menu item.
            if (e.KeyCode == Keys.F5)
            {
                readsettings();
                tabControl1_SelectedIndexChanged(sender, e);
                tabControl2_SelectedIndexChanged(sender, e);
            }

            if (e.KeyCode == Keys.F8)
            {
                writealltoeeprom();
            }

            if (e.KeyCode == Keys.F9)
            {
                reset();
            }

            if (e.KeyCode == Keys.F1)
            {
                // Opens help topic 400 from modcomtool.chm in the application's startup folder.
                Help.ShowHelp(this, Application.StartupPath.ToString() + "\\modcomtool.chm", HelpNavigator.TopicId, "400");
            }
        }

        private void FormFC010_Activated(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Minimized)
            {
                Application.DoEvents();
            }
        }

        private void CbNewAdress_Enter(object sender, EventArgs e)
        {
            // Saves the box text on entry, so that an invalid edit can be rolled back to it.
            lastvalue = CbNewAddress.Text;
        }

        private void CbNewAdress_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Accepts only 1–255. Non-numeric text makes Convert.ToInt16 throw. A negative
                // value such as -5 passes this test, but then makes Convert.ToUInt16 throw. Both
                // cases land in the catch and restore lastvalue.
                if (Convert.ToInt16(CbNewAddress.Text) > 255 || Convert.ToInt16(CbNewAddress.Text) == 0)
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    UInt16 adresamoduluFC010 = Convert.ToUInt16(CbNewAddress.Text);
                    // SetMaskValue is given mask 0xFF, the new address and 3, and lastvalue moves
                    // forward only after that call.
                    SetMaskValue(0xFF, adresamoduluFC010, 3);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception)
            {
                {
                    CbNewAddress.Text = lastvalue;
                }
            }
        }

        private void CbNewAdress_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    // Runs the same validation as on selection change, but only when Enter is
                    // pressed.
                    if (Convert.ToInt16(CbNewAddress.Text) > 255 || Convert.ToInt16(CbNewAddress.Text) == 0)
                    {
                        CbNewAddress.Text = lastvalue;
                    }
                    else
                    {
                        UInt16 adresamoduluFC010 = Convert.ToUInt16(CbNewAddress.Text);
                        SetMaskValue(0xFF, adresamoduluFC010, 3);
                        lastvalue = CbNewAddress.Text;
                    }
                }
                catch (Exception)
                {
                    {
                        CbNewAddress.Text = lastvalue;
                    }
                }
            }
        }

        private void CbNewAdress_Leave(object sender, EventArgs e)
        {
            try
            {
                // Leaving the box runs the same check and write again, so an edit is applied even
                // without Enter or a list selection.
                if (Convert.ToInt16(CbNewAddress.Text) > 255 || Convert.ToInt16(CbNewAddress.Text) == 0)
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    UInt16 adresamoduluFC010 = Convert.ToUInt16(CbNewAddress.Text);
                    SetMaskValue(0xFF, adresamoduluFC010, 3);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception)
            {
                {
                    CbNewAddress.Text = lastvalue;
                }
            }
        }

        private void createresumedata()
        {
            // Row 0 holds the channel, the address, the window title and the name count. Row 1
            // holds the 13 signal names, matching the "13" in row 0. Row 2 is left unset.
            string[,] zaznam = new string[3, 13];
            zaznam[0, 0] = channel.ToString();
            zaznam[0, 1] = realadresamoduluFC010.ToString();
            zaznam[0, 2] = this.Text;
            zaznam[0, 3] = "13";
            zaznam[1, 0] = "DI1";
            zaznam[1, 1] = "DI2";
            zaznam[1, 2] = "OUTHEAT";
            zaznam[1, 3] = "OUTCOOL";
            zaznam[1, 4] = "OUTFAN1";
            zaznam[1, 5] = "OUTFAN2";
            zaznam[1, 6] = "OUTFAN3";
            zaznam[1, 7] = "PIDOUTHEAT";
            zaznam[1, 8] = "PIDOUTCOOL";
            zaznam[1, 9] = "FANSPEED";
            zaznam[1, 10] = "UCCOMSTATE";
            zaznam[1, 11] = "ACTUALTEMP";
            zaznam[1, 12] = "ACTUALOUTTEMP";
            // The record is handed to FormMain's resume list once per form load.
            FormMain.FormResume.Add(zaznam);
        }

        private void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void graphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            graph_demo.FormGraph frmChild = new graph_demo.FormGraph();
            frmChild.Show();
        }

        private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the register list for this module's station address and channel. It differs
            // from the next handler only in the final false/true argument.
            FormRegisterList frmChild = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluFC010, channel, false);
            frmChild.Show();
        }

        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormRegisterList frmChild = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluFC010, channel, true);
            frmChild.Show();
        }

        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Does the same as F5 in the key handler: it rereads the settings and refreshes both
            // tab controls.
            readsettings();
            tabControl1_SelectedIndexChanged(sender, e);
            tabControl2_SelectedIndexChanged(sender, e);
        }

        #endregion
    }
}
