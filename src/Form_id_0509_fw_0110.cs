/*
 * Serves as the configuration window for one Modbus device, reached over a serial, TCP or
 * TCP-gateway channel picked by the shared channel table. The constructor builds a
 * ModbusUpdateDriver for that channel. On load, readsettings reads several holding registers:
 * firmware, module id, address, baud rate, settings and UC firmware. Each read rebuilds the
 * registered variables, so only one register group is live at a time. Writes go through
 * SetMaskValue, which re-registers a single register, reads it and writes back only the masked
 * bits. The shared fields mDriver, mStatus, mStatusItem and m100Variables carry state between
 * these steps.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Runtime.InteropServices;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using Display_V2;
using System.IO.Ports;

namespace Caldelio
{
	public partial class Form_id_0509_fw_0110 : Form
	{
        /// <summary>
        /// Firmware versions that readfirmware accepts as supported; any other value still loads
        /// but shows a warning.
        /// </summary>
        private List<int> fwlist = new List<int>() { 110 };
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The channel index comes from the static FormTransferChannel.kanal, not from the
        /// argument, and must be set before CreateAndOpenChannelAndDriver uses it to index the
        /// channel tables.
        /// </summary>
        public Form_id_0509_fw_0110(FormTransferChannel frmTransfer)
		{
			channel = FormTransferChannel.kanal;
			this.frmTransfer = frmTransfer;
			InitializeComponent();
			CreateAndOpenChannelAndDriver();

		}
        /// <summary>
        /// Read-modify-write of one holding register: bits set in mask are cleared, then setvalue
        /// is ORed in. For example, register 0x0D05 with mask 0xff and setvalue 7 becomes 0x0D00 |
        /// 7 = 0x0D07. A mask of 0 with setvalue 0 writes the register back unchanged.
        /// </summary>
        private void SetMaskValue(long mask, long setvalue, int adresa)
        {
            // Replaces mStatus and mStatusItem with a fresh single-register item, so whatever was
            // registered before is no longer what mStatusItem refers to.
            CreateAndRegisterVariables(adresa);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes valueAttributes;
            value = mStatus.GetInt64(ValueSelection.ActualValue, out valueAttributes, ValueTransformation.Raw);
            bool stat = (valueAttributes.Quality & RuntimeValueAttributes.ValueQuality.VALUE_BAD) == RuntimeValueAttributes.ValueQuality.VALUE_BAD;

            // On a bad-quality read nothing is written, so a failed read can never push a stale or
            // zero value back to the device.
            if (stat)
            {

                string message = "Set error!";
                string caption = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
            }
            else
            {
                value = ~mask & value;
                value |= setvalue;
                // The new value goes into the SetValue slot, reusing the attributes from the read,
                // and WriteItem then sends it with the multiple-write function code.
                mStatus.SetInt64Value(ValueSelection.SetValue, value, valueAttributes, ValueTransformation.Raw);
                mDriver.WriteItem(mStatusItem);
            }
        }
        /// <summary>
        /// Only the strings "Serial", "TCPGate" and "TCP" create a driver. For any other value
        /// mDriver stays unassigned, and the cast of its parameters at the end would then fail.
        /// </summary>
        private void CreateAndOpenChannelAndDriver()
        {
            if (FormMain.COMCHANNEL[channel, 0] == "Serial")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mSerialChannel[channel];
                mDriver.InitDriver(null);
            }
            if (FormMain.COMCHANNEL[channel, 0] == "TCPGate")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];
                mDriver.InitDriver(null);
                // The uptime label is made visible only for the two TCP channel kinds.
                toolStripStatusUPTIME.Visible = true;
                
            }
            if (FormMain.COMCHANNEL[channel, 0] == "TCP")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];
                mDriver.InitDriver(null);
                toolStripStatusUPTIME.Visible = true;
               
            }
            ((ModbusDriverParameters)mDriver.DriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds(FormTransferChannel.timeout);

        }
        /// <summary>
        /// Builds one variable bound to a single holding register, used for both reading and
        /// writing at the same address. Convert.ToByte throws if the current module address is
        /// outside 0 to 255.
        /// </summary>
        private void CreateAndRegisterVariables(int register)
        {
            mStatus = new Int64CommunicationVariable("", "", ValueAccess.Read, 0, Guid.Empty);

            UpdaterItemsList updaterItemsList = new UpdaterItemsList();

            ModbusHWAddress address = new ModbusHWAddress();
            address.StationNumber = System.Convert.ToByte(realadresamoduluFC010);
            address.AnalogType = AnalogType.AnalogInput;
            address.ReadFunctionCode = FunctionCode.READ_HOLDING_REGISTER;
            address.ReadStartingAddress = register;
            address.ReadQuantityInputs = 1;
            address.WriteStartingAddress = register;
            address.WriteFunctionCode = FunctionCode.MULTIPLE_WRITE_HOLDING_REGISTER;

            mStatus.CommunicationParameters = address;

            mStatusItem = new UpdaterItem(mStatus);
            updaterItemsList.Add(mStatusItem);

            mDriver.RegisterData(updaterItemsList);
        }
        /// <summary>
        /// Creates length variables for consecutive registers from startadress. Entry i reads from
        /// startadress + i with quantity length - i, so entry 0 spans the whole block. Example: (2,
        /// 2) gives a read of registers 2 to 3 for entry 0 and of register 3 for entry 1.
        /// </summary>
        private void CreateAndRegisterVariables100(int startadress, int length)
        {

			m100Variables = new Int64CommunicationVariable[length];
			UpdaterItemsList updaterItemsList = new UpdaterItemsList();

            for (int i = 0; i < length; i++)
            {
                // mStatus and mStatusItem reuse entry 0's address, which is the full block. The
                // read methods update only mStatusItem and then take their values from
                // m100Variables.
                if (i == 0)
                {
                    mStatus = new Int64CommunicationVariable("M200 Stavy", "", ValueAccess.Read, 0, Guid.Empty);
                }
                m100Variables[i] = new Int64CommunicationVariable(i.ToString(), "", ValueAccess.Read, 0, Guid.Empty);

                ModbusHWAddress address = new ModbusHWAddress();
                address.StationNumber = System.Convert.ToByte(realadresamoduluFC010);
                address.AnalogType = AnalogType.AnalogInput;
                address.ReadFunctionCode = FunctionCode.READ_HOLDING_REGISTER;
                address.ReadStartingAddress = startadress + i;
                address.ReadQuantityInputs = length - i;

                if (i == 0)
                {
                    mStatus.CommunicationParameters = address;
                    mStatusItem = new UpdaterItem(mStatus);
                    updaterItemsList.Add(mStatusItem);
                }

                m100Variables[i].CommunicationParameters = address;
				UpdaterItem item = new UpdaterItem(m100Variables[i]);
                updaterItemsList.Add(item);

            }

            mDriver.RegisterData(updaterItemsList);
        }
        /// <summary>
        /// allowwrite is cleared while controls are filled, so that handlers checking it do not
        /// write back values that were just read. readnastaveni already sets it back to true before
        /// readUCfw runs.
        /// </summary>
        private void readsettings()
        {
            allowwrite = false;
            readfirmware();
            readmodule();
            readaddress();
            readbaudrate();
            readusermode(); 
            readnastaveni();
            readUCfw();
            // Initialization settings are disabled for any module whose connection address is
            // above 1.
            if(realadresamoduluFC010 > 1)
            {
                GbInitialization.Enabled = false;
            }
            allowwrite = true;
                    }
        /// <summary>
        /// Register 1 holds the firmware number. Example: 110 is in fwlist, turns the box green and
        /// shows "110 (6E)".
        /// </summary>
        private void readfirmware()
        {
            CreateAndRegisterVariables100(1, 1);
            mDriver.UpdateItem(mStatusItem);
			int a = (int)m100Variables[0].GetInt64(ValueSelection.ActualValue, out attributes, ValueTransformation.Raw);
            // On a bad read the box shows an error and the method returns before the
            // supported-version check.
            if ((attributes.Quality & ValueQuality.Bad) == ValueQuality.Bad)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                LbFirmware.Text = "Firmware: ";
                TbFirmwareHex.Text = "Read error!";
                TbFirmwareHex.BackColor = Color.Red;
                return;
            }
            if (fwlist.Contains(a))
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
            TbFirmwareHex.Text = System.Convert.ToString(a) + " (" + String.Format("{0:X}", a) + ")";
        }
        /// <summary>
        /// Register 0 holds the module id, and only 1289 ("1289(509)") counts as matching this
        /// form. Any other id is shown on a red background. No quality check is done here.
        /// </summary>
        private void readmodule()
        {
            CreateAndRegisterVariables100(0, 1);
            mDriver.UpdateItem(mStatusItem);
            long a = m100Variables[0].GetInt64(ValueSelection.ActualValue, out attributes, ValueTransformation.Raw);
            if (a == 1289)
            {

                String[] caption = this.Text.Split('(');
                LbModul.Text = "Module id:";
                TbModulHexa.Text = System.Convert.ToString(a) + "(" + String.Format("{0:X}", a) + ")";
                toolTip1.SetToolTip(TbModulHexa, System.Convert.ToString(a) + "(" + String.Format("{0:X}", a) + ")");
                TbModulHexa.BackColor = System.Drawing.SystemColors.Control;
            }
            else
            {
                TbModulHexa.Text = System.Convert.ToString(a) + "(" + String.Format("{0:X}", a) + ")";
                toolTip1.SetToolTip(TbModulHexa, System.Convert.ToString(a) + "(" + String.Format("{0:X}", a) + ")");
                TbModulHexa.BackColor = System.Drawing.Color.Red;
            }
        }
        /// <summary>
        /// Register 146 holds the UC firmware number, which is written to the status bar without a
        /// quality check.
        /// </summary>
        private void readUCfw()
        {
            CreateAndRegisterVariables100(146, 1);
            mDriver.UpdateItem(mStatusItem);
            long a = m100Variables[0].GetInt64(ValueSelection.ActualValue, out attributes, ValueTransformation.Raw);
            toolStripStatusLabelUCFw.Text = "UC fw " + System.Convert.ToString(a);


        }
        /// <summary>
        /// Reads registers 2 and 3 as one block. The low byte of register 3 is the address stored
        /// in the module. Example: register 3 = 0x0D05 gives address 5.
        /// </summary>
        private void readaddress()
        {
            CreateAndRegisterVariables100(2, 2);
            mDriver.UpdateItem(mStatusItem);
            long a = m100Variables[0].GetInt64(ValueSelection.ActualValue, out attributes, ValueTransformation.Raw);
            long b = m100Variables[1].GetInt64(ValueSelection.ActualValue, out attributes, ValueTransformation.Raw);
            readadresamoduluFC010 = System.Convert.ToInt32(b & 0xff);
            // Bit 8 (0x100) of register 2 marks init mode and is shown as "(INIT)" in yellow. In
            // this case no comparison with the connection address is made.
            if ((a & 0x100) > 0)
            {
                TbAddress.Text = System.Convert.ToString(readadresamoduluFC010) + " (INIT)";
                TbAddress.BackColor = System.Drawing.Color.Yellow;
            }
            else
            {
                TbAddress.Text = System.Convert.ToString(readadresamoduluFC010);
                TbAddress.BackColor = System.Drawing.SystemColors.Control;
                // Red means the stored address differs from the address this window is talking to,
                // which can happen before a changed address has been applied by a reboot.
                if (readadresamoduluFC010 != realadresamoduluFC010)
                {
                    TbAddress.BackColor = System.Drawing.Color.Red;
                }
            }

            // Seeds the new-address combo box with the address read from the module.
            CbNewAddress.Text = System.Convert.ToString(readadresamoduluFC010);

        }
        /// <summary>
        /// The high byte of register 3 is a baud-rate code, codes 10 to 17 map to 1200 to 115200.
        /// Example: 0x0D05 gives (0x0D00 &gt;&gt; 8) = 13, which is 9600. Codes outside 10 to 17
        /// leave the combo box text as it was.
        /// </summary>
        private void readbaudrate()
        {

            CreateAndRegisterVariables100(3, 1);
            mDriver.UpdateItem(mStatusItem);
            value = m100Variables[0].GetInt64(ValueSelection.ActualValue, out attributes, ValueTransformation.Raw);
            br = System.Convert.ToInt16((value & 0xff00) >> 8);
        
            if (br == 10)
            {
                    CbBaudrate.Text = "1200";
            }
            else if(br == 11)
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
        /// <summary>
        /// Sizes the window and shows or hides controls by the program user string. Values other
        /// than "lite", "service" and "user" leave the layout unchanged.
        /// </summary>
        private void readusermode()

        {
            if (FormMain.programuser == "lite")
            {
                ChangeFormSize(310, 515);
                LbBaudrate.Visible = false;
                CbBaudrate.Visible = false;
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
            allowwrite = false;
            presencemode();
            allowedmodes();
            allowwrite = true;
        }
        /// <summary>
        /// The reading timer is stopped during the writes. Register 2 gets bit 0 set, and register
        /// 3 is written back with a zero mask, which leaves its value the same.
        /// </summary>
        private void writealltoeeprom()
        {
            ReadingTimer.Enabled = false;
            SetMaskValue(1, 1,2);
            SetMaskValue(0, 0,3);
            
            string message = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
            string caption = "Writing to EEPROM finished";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result;
            result = MessageBox.Show(message, caption, buttons);
            ReadingTimer.Enabled = true;
        }
        /// <summary>
        /// The connection address must be set before readsettings, because every variable builds
        /// its station number from it.
        /// </summary>
        private void FormFC010_Load(object sender, EventArgs e)
        {
            realadresamoduluFC010 = FormTransferChannel.adress;
            readusermode();
            readsettings();
            createresumedata();
            serialPort1 = FormMain.calibratorport;
            ReadingTimer.Enabled = true;
        }
        /// <summary>
        /// Removes this module's entries for this channel and address when the window closes.
        /// </summary>
        private void FormFC010_FormClosed(object sender, FormClosedEventArgs e)
        {
            frmTransfer.BlockRemove(realadresamoduluFC010);
            var p = new Popis();
            p.Remove(channel, realadresamoduluFC010);
        }
        /// <summary>
        /// F5 rereads settings and refreshes both tab controls, F8 writes to EEPROM, F9 calls
        /// reset, F1 opens help topic 400.
        /// </summary>
        private void FormFC010_KeyDown(object sender, KeyEventArgs e)
        {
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


                Help.ShowHelp(this, Application.StartupPath.ToString() + @"\modcomtool.chm", HelpNavigator.TopicId,"400");

            }

        }
        private void FormFC010_Activated(object sender, EventArgs e)
        {
            // Pumps pending messages when the window is activated while minimized.
            if (WindowState == FormWindowState.Minimized){
                Application.DoEvents();
            }
           
        }
        private void CbNewAdress_Enter(object sender, EventArgs e)
        {

            // Stores the text on entry so that invalid input can be rolled back to it.
            lastvalue = CbNewAddress.Text;


        }
        /// <summary>
        /// Accepts addresses 1 to 255 and writes them into the low byte of register 3, keeping the
        /// baud-rate high byte. Non-numeric text, or a number outside the Int16 range, throws in
        /// Convert and is rolled back in the catch block.
        /// </summary>
        private void CbNewAdress_SelectedIndexChanged(object sender, EventArgs e)//výběr
        {
            try
            {
                if (System.Convert.ToInt16(CbNewAddress.Text) > 255 || System.Convert.ToInt16(CbNewAddress.Text) <= 0)
                {
                    CbNewAddress.Text = lastvalue;

                }
                else
                {
                    ushort konverze = (ushort)System.Convert.ToInt16(CbNewAddress.Text);
                    SetMaskValue(0xff, konverze, 3);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception)
            {
                CbNewAddress.Text = lastvalue;
            }
        }
        /// <summary>
        /// Applies the same validation and write as the selection handler, triggered by the Enter
        /// key.
        /// </summary>
        private void CbNewAdress_KeyDown(object sender, KeyEventArgs e)//zmackeni enter
        {
            if (e.KeyCode == Keys.Enter)
            {
                try
                {
                    if (System.Convert.ToInt16(CbNewAddress.Text) > 255 || System.Convert.ToInt16(CbNewAddress.Text) <= 0)
                    {
                        CbNewAddress.Text = lastvalue;

                    }
                    else
                    {
                        ushort konverze = (ushort)System.Convert.ToInt16(CbNewAddress.Text);
                        SetMaskValue(0xff, konverze, 3);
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
        /// Validates and writes again on every focus loss, even when the text matches lastvalue.
        /// </summary>
        private void CbNewAdress_Leave(object sender, EventArgs e)//odchod z okna
        {
            try
            {

                if (System.Convert.ToInt16(CbNewAddress.Text) > 255 || System.Convert.ToInt16(CbNewAddress.Text) <= 0)
                {
                    CbNewAddress.Text = lastvalue;

                }
                else
                {
                    ushort konverze = (ushort)System.Convert.ToInt16(CbNewAddress.Text);
                    SetMaskValue(0xff, konverze, 3);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception)
            {
                CbNewAddress.Text = lastvalue;
            }
        }
        /// <summary>
        /// Row 0 holds the channel, address, window title and "13". Row 1 holds 16 signal names.
        /// Row 2 is left empty. The array is handed to FormMain.FormResume.
        /// </summary>
        private void createresumedata()
        {

            string[,] p = new string[3, 16];
            p[0, 0] = channel.ToString();
            p[0, 1] = realadresamoduluFC010.ToString();
            p[0, 2] = this.Text;
            p[0, 3] = "13";

            p[1, 0] = "DI1";
            p[1, 1] = "DI2";
            p[1, 2] = "OUTHEAT";
            p[1, 3] = "OUTCOOL";
            p[1, 4] = "OUTFAN1";
            p[1, 5] = "OUTFAN2";
            p[1, 6] = "OUTFAN3";
            p[1, 7] = "PIDOUTHEAT";
            p[1, 8] = "PIDOUTCOOL";
            p[1, 9] = "FANSPEED";
            p[1, 10] = "UCCOMSTATE";
            p[1, 11] = "ACTUALTEMP";
            p[1, 12] = "ACTUALOUTTEMP";
            p[1, 13] = "AO1";
            p[1, 14] = "A02";
            p[1, 15] = "A03";


            FormMain.FormResume.Add(p);

        }

        private void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e)
        {
            writealltoeeprom();

        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
            
        }

        /// <summary>
        /// Opens a new, independent graph window each time the item is clicked.
        /// </summary>
        private void graphToolStripMenuItem_Click(object sender, EventArgs e)
        {

            graph_demo.FormGraph p = new graph_demo.FormGraph();
            p.Show();

        }

        /// <summary>
        /// The last argument selects the mode: false here creates a register file, and the
        /// open-setting-file handler passes true.
        /// </summary>
        private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormRegisterList frl = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluFC010, channel, false);
            frl.Show();
            
        }

        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormRegisterList frl = new FormRegisterList(frmTransfer,LbModul.Text ,realadresamoduluFC010, channel, true);
            frl.Show();
        }

        /// <summary>
        /// Does the same as F5: rereads all settings, then refreshes both tab pages.
        /// </summary>
        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            readsettings();
            tabControl1_SelectedIndexChanged(sender, e);
            tabControl2_SelectedIndexChanged(sender, e);
        }
    }
}
