/*
 * Code-behind for a settings window that reads and edits one Modbus module over a driver, and
 * registers it with the application on load and removes it on close. Each read method first calls
 * CreateAndRegisterVariables100 to build and register holding-register variables for a small
 * address range, then asks the driver to update and fills the controls from the values it got.
 * realadresamoduluFC091 must be set before any read because it becomes the Modbus station number.
 * readsettings runs the reads in a fixed order and is rerun from F5 and the Refresh menu; writes
 * go through SetMaskValue.
 */
using graph_demo;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

namespace Caldelio
{
    public partial class FormFC091 : Form
    {
        /// <summary>
        /// Builds a new m100Variables array of `length` variables and registers them with mDriver
        /// in one batch. Each variable reads holding registers from startadress + i, with a
        /// quantity that shrinks toward the end of the range. For example, (2, 2) gives address 2
        /// with quantity 2 and address 3 with quantity 1. On each call, mStatus and mStatusItem are
        /// replaced by a variable that uses the same parameter object as m100Variables[0].
        /// </summary>
        private void CreateAndRegisterVariables100(int startadress, int length)
        {
            m100Variables = new Int64CommunicationVariable[length];
            UpdaterItemsList items = new UpdaterItemsList();

            for (int i = 0; i < length; i++)
            {
                if (i == 0)
                {
                    mStatus = new Int64CommunicationVariable("M200 Stavy", "", ValueAccess.ReadWrite, 0, Guid.Empty);
                }
                m100Variables[i] = new Int64CommunicationVariable(i.ToString(), "", ValueAccess.ReadWrite, 0, Guid.Empty);

                ModbusHWAddress comParams = new ModbusHWAddress();
                // Convert.ToByte throws if the module address is outside 0–255.
                comParams.StationNumber = Convert.ToByte((realadresamoduluFC091));
                comParams.AnalogType = AnalogType.IntegerModbusBigEndian;
                comParams.ReadFunctionCode = FunctionCode.ReadMultipleHoldingRegisters;
                comParams.ReadStartingAddress = startadress + i;
                comParams.ReadQuantityInputs = length - i;

                if (i == 0)
                {
                    mStatus.CommunicationParameters = comParams;
                    mStatusItem = new UpdaterItem(mStatus);
                    items.Add(mStatusItem);
                }
                m100Variables[i].CommunicationParameters = comParams;
                UpdaterItem item = new UpdaterItem(m100Variables[i]);
                items.Add(item);
            }
            mDriver.RegisterData(items);
        }

        private void readsettings()
        {
            // allowwrite is cleared for the whole read sequence and set again only after every
            // value has been loaded into the controls.
            allowwrite = false;

            readfirmware();
            readmodule();
            readaddress();
            readbaudrate();
            readusermode();
            readnastaveni();
            // Only a module at address 0 or 1 keeps the initialization group enabled.
            if (realadresamoduluFC091 > 1)
            {
                GbInitialization.Enabled = false;
            }

            allowwrite = true;
        }

        /// <summary>
        /// Reads register 1 and shows it in decimal and hex, for example 258 becomes "258 (102)".
        /// On bad quality it shows an error and returns before the fwlist check. A value missing
        /// from fwlist still shows, but in red, with a warning box first.
        /// </summary>
        private void readfirmware()
        {
            CreateAndRegisterVariables100(1, 1);
            mDriver.UpdateItem(mStatusItem);
            int fw = (int)m100Variables[0].GetInt64(ValueSelection.ByRead, out attributes, ValueTransformation.OriginalValue);
            // Tests the BadNonSpecific bits of the quality from the last GetInt64 call, which
            // writes to the shared attributes field.
            if ((attributes.Quality & ValueQuality.BadNonSpecific) == ValueQuality.BadNonSpecific)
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
                string msg = "Unsupported version of firmware! Some functions may not be available.";
                string header = "Unsupported version of firmware!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(msg, header, buttons);

                TbFirmwareHex.BackColor = Color.Red;
                toolTip1.SetToolTip(TbFirmwareHex, "Unsupported version of firmware!");
            }

            LbFirmware.Text = "Firmware: ";
            TbFirmwareHex.Text = Convert.ToString(fw) + " (" + string.Format("{0:X}", fw) + ")";
        }

        /// <summary>
        /// Reads register 0 as the module id. Any value other than 1282 is still shown, but with a
        /// red background.
        /// </summary>
        private void readmodule()
        {
            CreateAndRegisterVariables100(0, 1);
            mDriver.UpdateItem(mStatusItem);
            long md = m100Variables[0].GetInt64(ValueSelection.ByRead, out attributes, ValueTransformation.OriginalValue);

            if (md == 1282)
            {
                string[] pole = this.Text.Split('(');
                LbModul.Text = "Module id:";
                TbModulHexa.Text = Convert.ToString(md) + " (" + string.Format("{0:X}", md) + ")";
                TbModulHexa.BackColor = SystemColors.Control;
            }
            else
            {
                TbModulHexa.Text = Convert.ToString(md) + " (" + string.Format("{0:X}", md) + ")";
                TbModulHexa.BackColor = Color.Red;
            }
        }

        /// <summary>
        /// Reads registers 2 and 3 in one call. Register 3's low byte is the address the module
        /// reports, and bit 8 (value 256) of register 2 marks the INIT state.
        /// </summary>
        private void readaddress()
        {
            CreateAndRegisterVariables100(2, 2);
            mDriver.UpdateItem(mStatusItem);
            long flag = m100Variables[0].GetInt64(ValueSelection.ByRead, out attributes, ValueTransformation.OriginalValue);
            long micro_adress = m100Variables[1].GetInt64(ValueSelection.ByRead, out attributes, ValueTransformation.OriginalValue);
            // Masking with 255 keeps only the low byte, so 0x0311 gives 17.
            readadresamoduluFC091 = Convert.ToInt32(micro_adress & 255);

            if ((flag & 256) > 0)
            {
                TbAddress.Text = Convert.ToString(readadresamoduluFC091) + " (INIT)";
                TbAddress.BackColor = Color.Yellow;
            }
            else
            {
                TbAddress.Text = Convert.ToString(readadresamoduluFC091);
                TbAddress.BackColor = SystemColors.Control;
                // Red means the module reports an address other than the one this window talks to;
                // the INIT state takes priority and shows yellow instead.
                if (readadresamoduluFC091 != realadresamoduluFC091)
                {
                    TbAddress.BackColor = Color.Red;
                }
            }
            // Seeds the new-address box with the reported address, so the Enter/Leave handlers
            // start from a valid lastvalue.
            CbNewAddress.Text = Convert.ToString(readadresamoduluFC091);
        }

        /// <summary>
        /// Register 4's high byte holds the baud-rate code. For example, 0x0D00 masked with 65280
        /// and shifted right by 8 gives 0x0D, which maps to 9600. Codes outside 0x0A–0x11 leave the
        /// combo box text unchanged.
        /// </summary>
        private void readbaudrate()
        {
            CreateAndRegisterVariables100(3, 1);
            mDriver.UpdateItem(mStatusItem);
            value = m100Variables[0].GetInt64(ValueSelection.ByRead, out attributes, ValueTransformation.OriginalValue);
            br = Convert.ToInt16((value & 65280) >> 8);
            if (br == 0X0A)
            { CbBaudrate.Text = "1200"; }
            else if (br == 0X0B)
            { CbBaudrate.Text = "2400"; }
            else if (br == 0X0C)
            { CbBaudrate.Text = "4800"; }
            else if (br == 0X0D)
            { CbBaudrate.Text = "9600"; }
            else if (br == 0X0E)
            { CbBaudrate.Text = "19200"; }
            else if (br == 0X0F)
            { CbBaudrate.Text = "38400"; }
            else if (br == 0X10)
            { CbBaudrate.Text = "57600"; }
            else if (br == 0X11)
            { CbBaudrate.Text = "115200"; }
        }

        /// <summary>
        /// Sizes the form and shows or hides controls for the "lite", "service" and "user"
        /// profiles. Any other value of programuser leaves the layout as it is.
        /// </summary>
        private void readusermode()
        {
            if (FormMain.programuser == "lite")
            {
                ChangeFormSize(320, 515);
                LbBaudrate.Visible = false;
                CbBaudrate.Visible = false;
                GbInitialization.Visible = false;
                PbMinSize.Visible = false;
                PbMaxSize.Visible = false;
            }
            if (FormMain.programuser == "service")
            {
                ChangeFormSize(720, 640);
                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                GbInitialization.Visible = true;
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
            }
            if (FormMain.programuser == "user")
            {
                ChangeFormSize(720, 515);
                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
                GbInitialization.Visible = false;
            }
        }

        /// <summary>
        /// Clears allowwrite and then sets it back to true at the end, so when called from
        /// readsettings it sets allowwrite to true before readsettings does.
        /// </summary>
        private void readnastaveni()
        {
            allowwrite = false;

            presencemode();

            allowedmodes();

            allowwrite = true;
        }

        /// <summary>
        /// Pauses ReadingTimer so periodic reads do not run between the two SetMaskValue calls and
        /// the confirmation box, then restarts it once the box is closed.
        /// </summary>
        private void writealltoeeprom()
        {
            ReadingTimer.Enabled = false;
            SetMaskValue(1, 1, 2);
            SetMaskValue(0, 0, 3);

            string msg = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
            string header = "Writing to EEPROM finished";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result;
            result = MessageBox.Show(msg, header, buttons);
            ReadingTimer.Enabled = true;
        }

        private void FormFC010_Load(object sender, EventArgs e)
        {
            // Caches the frame border width before any layout code runs.
            bordersize = SystemInformation.FrameBorderSize.Width;

            // The station address has to be known before readsettings, because every register read
            // uses it as its station number.
            realadresamoduluFC091 = FormTransferChannel.adress;

            readusermode();
            readsettings();
            createresumedata();

            serialPort1 = FormMain.calibratorport;

            // Polling starts only after the initial read, the resume registration and the port
            // assignment are done.
            ReadingTimer.Enabled = true;
        }

        /// <summary>
        /// Undoes the registrations for this address, so the same module can be opened again.
        /// </summary>
        private void FormFC010_FormClosed(object sender, FormClosedEventArgs e)
        {
            frmTransfer.BlockRemove(realadresamoduluFC091);
            Popis popis = new Popis();
            popis.Remove(channel, realadresamoduluFC091);
        }

        private void FormFC010_KeyDown(object sender, KeyEventArgs e)
        {
            // F5 repeats the Refresh menu action: it rereads the settings and then reruns both
            // tab-change handlers so the visible tabs reload.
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
            if (e.KeyCode == Keys.F1)
            {
                // Opens topic 400 of the help file found in the application's startup folder.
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

        /// <summary>
        /// Remembers the text on entry, so an invalid edit can be rolled back to it.
        /// </summary>
        private void CbNewAdress_Enter(object sender, EventArgs e)
        {
            lastvalue = CbNewAddress.Text;
        }

        /// <summary>
        /// Accepts 1–255 and sends the value through SetMaskValue, then makes it the new rollback
        /// value. Text above 255 or at most 0 is replaced by lastvalue. Non-numeric text such as
        /// "abc", or numbers beyond Int16 such as "70000", throw and are also rolled back. The
        /// Enter-key and Leave handlers below apply the same rule.
        /// </summary>
        private void CbNewAdress_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToInt16(CbNewAddress.Text) > 255 || Convert.ToInt16(CbNewAddress.Text) <= 0)
                { CbNewAddress.Text = lastvalue; }
                else
                {
                    UInt16 mask = (ushort)Convert.ToInt16(CbNewAddress.Text);
                    SetMaskValue(255, mask, 3);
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
            // Only the Return key triggers the check and the write; other keys are ignored here.
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    if (Convert.ToInt16(CbNewAddress.Text) > 255 || Convert.ToInt16(CbNewAddress.Text) <= 0)
                    { CbNewAddress.Text = lastvalue; }
                    else
                    {
                        UInt16 mask = (ushort)Convert.ToInt16(CbNewAddress.Text);
                        SetMaskValue(255, mask, 3);
                        lastvalue = CbNewAddress.Text;
                    }
                }
                catch (Exception)
                {
                    CbNewAddress.Text = lastvalue;
                }
            }
        }

        /// <summary>
        /// Runs the same validation when focus leaves the box, so a typed value is committed even
        /// without Return.
        /// </summary>
        private void CbNewAdress_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToInt16(CbNewAddress.Text) > 255 || Convert.ToInt16(CbNewAddress.Text) <= 0)
                { CbNewAddress.Text = lastvalue; }
                else
                {
                    UInt16 mask = (ushort)Convert.ToInt16(CbNewAddress.Text);
                    SetMaskValue(255, mask, 3);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch
            {
                CbNewAddress.Text = lastvalue;
            }
        }

        /// <summary>
        /// Builds a 3×15 table for the resume window. Row 0 holds the channel, the address, the
        /// window title and the count "15", which matches the 15 signal names in row 1. Row 2 and
        /// the unused cells of row 0 stay null.
        /// </summary>
        private void createresumedata()
        {
            string[,] sensors = new string[3, 15];
            sensors[0, 0] = channel.ToString();
            sensors[0, 1] = realadresamoduluFC091.ToString();
            sensors[0, 2] = this.Text;
            sensors[0, 3] = "15";

            sensors[1, 0] = "DI1";
            sensors[1, 1] = "DI2";
            sensors[1, 2] = "OUTHEAT";
            sensors[1, 3] = "OUTCOOL";
            sensors[1, 4] = "OUTFAN1";
            sensors[1, 5] = "OUTFAN2";
            sensors[1, 6] = "OUTFAN3";
            sensors[1, 7] = "PIDOUTHEAT";
            sensors[1, 8] = "PIDOUTCOOL";
            sensors[1, 9] = "FANSPEED";
            sensors[1, 10] = "UCCOMSTATE";
            sensors[1, 11] = "ACTUALTEMP";
            sensors[1, 12] = "ACTUALOUTTEMP";
            sensors[1, 13] = "ACTUALCO2";
            sensors[1, 14] = "ACTUALCO2%";

            FormMain.FormResume.Add(sensors);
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
            FormGraph frmgraph = new FormGraph();
            frmgraph.Show();
        }

        /// <summary>
        /// Opens the register list with opensettingfile false. The next handler differs only by
        /// passing true.
        /// </summary>
        private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool opensettingfile = false;
            FormRegisterList frmlist = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluFC091, channel, opensettingfile);
            frmlist.Show();
        }

        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool opensettingfile = true;
            FormRegisterList frmlist = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluFC091, channel, opensettingfile);
            frmlist.Show();
        }

        /// <summary>
        /// Same sequence as the F5 key in FormFC010_KeyDown.
        /// </summary>
        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            readsettings();
            tabControl1_SelectedIndexChanged(sender, e);
            tabControl2_SelectedIndexChanged(sender, e);
        }
    }
}
