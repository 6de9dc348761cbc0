/*
 * Reads and shows the settings of one Modbus module in this form, and handles its keys, menu items
 * and new-address box. Each read method rebuilds m100Variables through
 * CreateAndRegisterVariables100 for a small block of holding registers. It then asks the driver to
 * update mStatusItem and decodes the values into text boxes and colours. readsettings runs the
 * readers in a fixed order with allowwrite cleared. Load takes the module address first, because
 * every register address is built from it; only after that does it start ReadingTimer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using ESG.RcWare.SCADA.Runtime.Drivers;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using System.Windows.Forms;
using System.IO.Ports;

namespace Caldelio
{
    public partial class FormFC015 : Form
    {
        /// <summary>
        /// Replaces m100Variables with length new variables and gives each its own ModbusHWAddress
        /// on station realadresamoduluFC015. All items are registered with mDriver in one list. For
        /// example, startadress 2 and length 2 give element 0 register 2 with quantity 2, and
        /// element 1 register 3 with quantity 1. Convert.ToByte throws OverflowException if the
        /// station address is above 255.
        /// </summary>
        private void CreateAndRegisterVariables100(int startadress, int length)
        {
            this.m100Variables = new Int64CommunicationVariable[length];

            UpdaterItemsList qUpdaterItemsList = new UpdaterItemsList();

            for (int i = 0; i < length; i++)
            {
                if (i == 0)
                {
                    // mStatus is rebuilt only on the first pass, so a length of 0 leaves the
                    // previous mStatus and mStatusItem in place.
                    this.mStatus = new Int64CommunicationVariable("M200 Stavy", "", ValueAccess.ReadWrite, 0, Guid.Empty);
                }

                m100Variables[i] = new Int64CommunicationVariable(i.ToString(), "", ValueAccess.ReadWrite, 0, Guid.Empty);

                ModbusHWAddress qHWAddress = new ModbusHWAddress();
                qHWAddress.StationNumber = Convert.ToByte(realadresamoduluFC015);
                qHWAddress.AnalogType = AnalogType.InternalFloat;
                qHWAddress.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;
                qHWAddress.ReadStartingAddress = startadress + i;
                // The quantity counts down, so each variable asks for the registers from its own
                // start to the end of the block.
                qHWAddress.ReadQuantityInputs = length - i;

                if (i == 0)
                {
                    // mStatus shares the same address object as element 0, and the read methods
                    // update the driver through mStatusItem.
                    mStatus.CommunicationParameters = qHWAddress;
                    this.mStatusItem = new UpdaterItem(mStatus);
                    qUpdaterItemsList.Add(mStatusItem);
                }

                m100Variables[i].CommunicationParameters = qHWAddress;
                UpdaterItem qUpdaterItem = new UpdaterItem(m100Variables[i]);
                qUpdaterItemsList.Add(qUpdaterItem);
            }

            // Each call registers a new list with the driver, and nothing here removes the lists
            // from earlier calls.
            this.mDriver.RegisterData(qUpdaterItemsList);
        }

        private void readsettings()
        {
            allowwrite = false;

            readfirmware();
            readmodule();
            readaddress();
            readbaudrate();
            readusermode();
            readnastaveni();

            // The initialization group is disabled for any station address above 1.
            if (realadresamoduluFC015 > 1)
            {
                this.GbInitialization.Enabled = false;
            }

            // allowwrite is set again only after every reader has returned; an exception in one of
            // them leaves it false.
            allowwrite = true;
        }
        private void readfirmware()
        {
            this.CreateAndRegisterVariables100(1, 1);
            this.mDriver.UpdateItem(mStatusItem);
            // The value is converted before the quality check, so a value outside the Int32 range
            // throws here rather than reaching the error branch.
            int firmware = Convert.ToInt32(m100Variables[0].GetInt64(ValueSelection.Effective, out attributes, ValueTransformation.None));
            // Bit 0x2 of the quality marks a failed read. The method then returns before the
            // firmware list check, but readsettings still goes on with the other readers.
            if (((int)attributes.Quality & 0x2) == 0x2)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                LbFirmware.Text = "Firmware: ";
                TbFirmwareHex.Text = "Read error!";
                TbFirmwareHex.BackColor = Color.Red;
                return;
            }

            // An unsupported version is still shown, only in red. For example, firmware 258 is
            // shown as "258 (102)".
            if (fwlist.Contains(firmware))
            {
                //Jedna se o podporovany
                TbFirmwareHex.BackColor = System.Drawing.Color.LightGreen;
                toolTip1.SetToolTip(TbFirmwareHex, "Firmware supported");
            }
            else
            {
                //Nepodporovany
                string message = "Unsupported version of firmware! Some functions may not be available.";
                string caption = "Unsupported version of firmware!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);

                TbFirmwareHex.BackColor = Color.Red;
                toolTip1.SetToolTip(TbFirmwareHex, "Unsupported version of firmware!");
            }



            LbFirmware.Text = "Firmware: ";
            TbFirmwareHex.Text = (Convert.ToString(firmware) + " (" + string.Format("{0:X}", firmware) + ")");
        }

        private void readmodule()
        {
            this.CreateAndRegisterVariables100(0, 1);
            this.mDriver.UpdateItem(mStatusItem);
            long moduleid = m100Variables[0].GetInt64(ValueSelection.Effective, out attributes, ValueTransformation.None);
            String[] text = new String[100];

            // Only module id 1284 gets the normal control colour and sets the label; any other id
            // is shown in red.
            if (moduleid == 1284)
            {
                text = Text.Split('(');
                LbModul.Text = ("Module id:");
                TbModulHexa.Text = Convert.ToString(moduleid) + " (" + String.Format("{0:X}", moduleid) + ")";
                TbModulHexa.BackColor = SystemColors.Control;
            }
            else
            {
                TbModulHexa.Text = Convert.ToString(moduleid) + " (" + String.Format("{0:X}", moduleid) + ")";
                TbModulHexa.BackColor = System.Drawing.Color.Red;
            }
        }

        private void readaddress()
        {
            this.CreateAndRegisterVariables100(2, 2);
            this.mDriver.UpdateItem(mStatusItem);
            long sett = m100Variables[0].GetInt64(ValueSelection.Effective, out attributes, ValueTransformation.None);
            long adres = m100Variables[1].GetInt64(ValueSelection.Effective, out attributes, ValueTransformation.None);
            // The address is the low byte of the second register. For example, 0x1205 gives 5.
            readadresamoduluFC015 = Convert.ToInt32(adres & 0xFF);

            // When bit 0x100 of the first register is set, the address is marked INIT in yellow
            // and is not compared with the form's address.
            if ((sett & 0x100) > 0)
            {
                TbAddress.Text = (Convert.ToString(readadresamoduluFC015) + " (INIT)");
                TbAddress.BackColor = System.Drawing.Color.Yellow;
            }
            else
            {
                TbAddress.Text = Convert.ToString(readadresamoduluFC015);
                TbAddress.BackColor = SystemColors.Control;
                // A mismatch between the address read and the address the form was opened for is
                // shown in red.
                if (readadresamoduluFC015 != realadresamoduluFC015)
                {
                    TbAddress.BackColor = System.Drawing.Color.Red;
                }
            }
            // The new-address box starts from the address that was read, and that value is saved
            // as lastvalue when the box is entered.
            CbNewAddress.Text = Convert.ToString(readadresamoduluFC015);
        }

        private void readbaudrate()
        {
            this.CreateAndRegisterVariables100(3, 1);
            this.mDriver.UpdateItem(mStatusItem);
            this.value = m100Variables[0].GetInt64(ValueSelection.Effective, out attributes, ValueTransformation.None);
            // The baud code is the high byte. For example, 0x0D00 gives 13 and shows "9600". Codes
            // outside 10 to 17 leave CbBaudrate unchanged.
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
            // The three mode strings are checked one by one. Any other value leaves the size and
            // visibility as they were.
            if (FormMain.programuser == "lite")
            {
                this.ChangeFormSize(310, 515);
                this.LbBaudrate.Visible = false;
                this.CbBaudrate.Visible = false;
                this.GbInitialization.Visible = false;
                this.PbMinSize.Visible = false;
                this.PbMaxSize.Visible = false;
            }
            if (FormMain.programuser == "service")
            {
                this.ChangeFormSize(720, 640);
                this.LbBaudrate.Visible = true;
                this.CbBaudrate.Visible = true;
                this.GbInitialization.Visible = true;
                this.PbMinSize.Visible = true;
                this.PbMaxSize.Visible = true;
            }
            if (FormMain.programuser == "user")
            {
                this.ChangeFormSize(720, 515);
                this.LbBaudrate.Visible = true;
                this.CbBaudrate.Visible = true;
                this.PbMinSize.Visible = true;
                this.PbMaxSize.Visible = true;
                this.GbInitialization.Visible = false;
            }
        }

        private void readnastaveni()
        {
            // allowwrite is set back to true here, so any caller that is still running sees true
            // afterwards.
            allowwrite = false;

            presencemode();
            allowedmodes();
            allowwrite = true;
        }

        private void writealltoeeprom()
        {
            // The timer is stopped for the two SetMaskValue writes and for the dialog. It starts
            // again only after the user closes the message.
            ReadingTimer.Enabled = false;
            SetMaskValue(1, 1, 2);
            SetMaskValue(0, 0, 3);

            string message = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
            string caption = "Writing to EEPROM finished";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result;

            // Displays the MessageBox.
            result = MessageBox.Show(message, caption, buttons);
            ReadingTimer.Enabled = true;
        }

        private void FormFC010_Load(object sender, EventArgs e)
        {
            // The address has to be set before readsettings, because CreateAndRegisterVariables100
            // uses it as the station number.
            realadresamoduluFC015 = FormTransferChannel.adress;
            readusermode();
            readsettings();
            createresumedata();
            // The serial port is assigned and the timer started only after all initial reads are
            // done.
            serialPort1 = FormMain.calibratorport;
            ReadingTimer.Enabled = true;
        }

        private void FormFC010_FormClosed(object sender, FormClosedEventArgs e)
        {
            // On close, this module's address is released in frmTransfer and its channel and
            // address are removed through Popis.
            frmTransfer.BlockRemove(realadresamoduluFC015);

            Popis instance = new Popis();
            instance.Remove(channel, realadresamoduluFC015);
        }
        private void FormFC010_KeyDown(object sender, KeyEventArgs e)
        {
            // F5 reads everything again and calls both tab handlers so the visible pages refresh
            // too. F8 writes to EEPROM, F9 resets, and F1 opens help topic 400 from modcomtool.chm
            // in the startup folder.
            if (e.KeyCode == Keys.F5)
            {
                readsettings();
                this.tabControl1_SelectedIndexChanged(sender, e);
                this.tabControl2_SelectedIndexChanged(sender, e);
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
                Help.ShowHelp(this, Application.StartupPath.ToString() + @"\modcomtool.chm", HelpNavigator.TopicId, "400");
            }
        }

        private void FormFC010_Activated(object sender, EventArgs e)
        {
            // Pending messages are processed when the form is activated while minimized.
            if (this.WindowState == FormWindowState.Minimized)
                Application.DoEvents();
        }

        #region Newaddress

        private void CbNewAdress_Enter(object sender, EventArgs e)
        {
            // The text on entry is kept so that an invalid entry can be put back.
            lastvalue = this.CbNewAddress.Text;
        }

        private void CbNewAdress_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Text that is not a number, or is outside the Int16 range, throws and is put back
                // in the catch. The values 0 and anything above 255 are put back as well. A
                // negative value passes this test, but Convert.ToUInt16 then throws, so "-3" is
                // put back too. A value such as "17" calls SetMaskValue(255, 17, 3).
                if ((Convert.ToInt16(CbNewAddress.Text) > 255) | (Convert.ToInt16(CbNewAddress.Text) == 0))
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    UInt16 val = Convert.ToUInt16(CbNewAddress.Text);
                    SetMaskValue(255, val, 3);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception)
            {
                CbNewAddress.Text = lastvalue;
            }
        }
        private void CbNewAdress_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    // This applies the same check and write as selection change, but only when
                    // Return is pressed.
                    if ((Convert.ToInt16(CbNewAddress.Text) > 255) | (Convert.ToInt16(CbNewAddress.Text) == 0))
                    {
                        CbNewAddress.Text = lastvalue;
                    }
                    else
                    {
                        UInt16 val = Convert.ToUInt16(CbNewAddress.Text);
                        SetMaskValue(255, val, 3);
                        lastvalue = CbNewAddress.Text;
                    }
                }
                catch (Exception)
                {
                    CbNewAddress.Text = lastvalue;
                }
            }
        }
        private void CbNewAdress_Leave(object sender, EventArgs e)
        {
            try
            {
                // Leaving the box runs the same check and writes again even if the text is
                // unchanged.
                if ((Convert.ToInt16(CbNewAddress.Text) > 255) | (Convert.ToInt16(CbNewAddress.Text) == 0))
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    UInt16 val = Convert.ToUInt16(CbNewAddress.Text);
                    SetMaskValue(255, val, 3);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception)
            {
                CbNewAddress.Text = lastvalue;
            }
        }

        #endregion

        private void createresumedata()
        {
            // Row 0 holds channel, address, form title and the count 13. Row 1 holds the 13
            // variable names. Row 2 stays null here.
            string[,] variables = new String[3, 13];
            variables[0, 0] = channel.ToString();
            variables[0, 1] = realadresamoduluFC015.ToString();
            variables[0, 2] = this.Text;
            variables[0, 3] = (13).ToString();
            variables[1, 0] = "DI1";
            variables[1, 1] = "DI2";
            variables[1, 2] = "OUTHEAT";
            variables[1, 3] = "OUTCOOL";
            variables[1, 4] = "OUTFAN1";
            variables[1, 5] = "OUTFAN2";
            variables[1, 6] = "OUTFAN3";
            variables[1, 7] = "PIDOUTHEAT";
            variables[1, 8] = "PIDOUTCOOL";
            variables[1, 9] = "FANSPEED";
            variables[1, 10] = "UCCOMSTATE";
            variables[1, 11] = "ACTUALTEMP";
            variables[1, 12] = "ACTUALOUTTEMP";

            FormMain.FormResume.Add(variables);
        }

        private void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void graphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each click opens a new, separate graph window.
            graph_demo.FormGraph graphform = new graph_demo.FormGraph();
            graphform.Show();
        }

        private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Passing false here and true in the open-file handler is the only difference between
            // creating and opening a register list.
            FormRegisterList FormRegisterList = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluFC015, channel, false);
            FormRegisterList.Show();
        }

        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormRegisterList FormRegisterList = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluFC015, channel, true);
            FormRegisterList.Show();
        }

        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This does the same as the F5 key: it reads everything again and refreshes both tab
            // controls.
            readsettings();
            this.tabControl1_SelectedIndexChanged(sender, e);
            this.tabControl2_SelectedIndexChanged(sender, e);
        }
    }
}
