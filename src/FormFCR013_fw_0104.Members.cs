/*
 * Drives a Windows Forms panel that talks over Modbus to one controller, at a station address
 * handed over through FormTransferChannel. The constructor builds a ModbusUpdateDriver for the
 * chosen channel. Load then reads firmware, module id, address, baud rate and settings: each read
 * registers fresh variables for a register range, updates the shared mStatusItem and reads the
 * values back. Writes go through SetMaskValue, a read-modify-write of one holding register. Every
 * read and write rebuilds mStatus and mStatusItem, so these fields always refer to the most
 * recently registered item, and ReadingTimer is paused around EEPROM writes.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

namespace Caldelio
{
    public partial class FormFCR013_fw_0104
    {
        /// <summary>
        /// Firmware numbers that readfirmware accepts as supported; any other number is still
        /// shown, but marked red.
        /// </summary>
        private System.Collections.Generic.List<int> fwlist = new System.Collections.Generic.List<int>() { 104 };
        /// <summary>
        /// Cleared while readsettings and readnastaveni fill the controls, and set back to true
        /// when they finish.
        /// </summary>
        private bool allowwrite;
        private RuntimeValueAttributes attributes;
        private int br;
        private string casmin;
        private string cassec;
        private int channel;
        private int den;
        private FormTransferChannel frmTransfer;
        /// <summary>
        /// Filled by CreateAndRegisterVariables100 with one variable per register, index i holding
        /// register start + i.
        /// </summary>
        private Int64CommunicationVariable[] m100Variables;
        private ModbusUpdateDriver mDriver;
        /// <summary>
        /// Rebuilt by every register call; holds the variable whose item the read and write methods
        /// pass to the driver.
        /// </summary>
        private Int64CommunicationVariable mStatus;
        private UpdaterItem mStatusItem;
        /// <summary>
        /// Address the device reports itself (low byte of register 3); it is compared against
        /// realadresamoduluFC010, the station number actually used for every request.
        /// </summary>
        private int readadresamoduluFC010;
        private int realadresamoduluFC010;
        private System.IO.Ports.SerialPort serialPort1;
        private ushort ushortvalue;
        private long value;

        void CreateAndRegisterVariables(int register)
        {
            // Replaces any previous mStatus, so each SetMaskValue call works on a new variable.
            mStatus = new Int64CommunicationVariable(String.Empty, String.Empty,
                ValueAccess.ReadWrite, 0, Guid.Empty);
        
        
            UpdaterItemsList itemsBitsList = new UpdaterItemsList();
        
            ModbusHWAddress addressBitsHA = new ModbusHWAddress();
            addressBitsHA.StationNumber = System.Convert.ToByte(realadresamoduluFC010);
            addressBitsHA.AnalogType = AnalogType.HoldingRegister;
            // Reads one holding register and writes it back with WriteMultipleRegisters at the
            // same address, so read and write target one register.
            addressBitsHA.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;
            addressBitsHA.ReadStartingAddress = register;
            addressBitsHA.ReadQuantityInputs = 1;
            addressBitsHA.WriteStartingAddress = register;
            addressBitsHA.WriteFunctionCode = FunctionCode.WriteMultipleRegisters;
        
        
            mStatus.CommunicationParameters = addressBitsHA;
            mStatusItem = new UpdaterItem(mStatus);
            itemsBitsList.Add(mStatusItem);
            // A new list is registered with the driver on every call.
            mDriver.RegisterData(itemsBitsList);
        
        }

        /// <summary>
        /// Registers length consecutive registers from startadress, with variable i at startadress
        /// + i and a read quantity of length - i. For example, readaddress(2, 2) yields variable 0
        /// at register 2 reading 2 registers and variable 1 at register 3 reading 1.
        /// </summary>
        private void CreateAndRegisterVariables100(int startadress, int length)
        {
            m100Variables = new Int64CommunicationVariable[length];
        
            UpdaterItemsList data = new UpdaterItemsList();
        
            for (int i = 0; i < length; i++)
            {
        
                if (i == 0)
                {
                    // At i == 0, mStatus is rebuilt and given the same address object as the first
                    // entry, and its item goes into the list ahead of it. Callers refresh through
                    // mStatusItem and then read m100Variables.
                    mStatus = new Int64CommunicationVariable("M200 Stavy", "", ValueAccess.ReadWrite);
                }
        
                m100Variables[i] = new Int64CommunicationVariable(i.ToString(), "", ValueAccess.ReadWrite);
        
                ModbusHWAddress adress = new ModbusHWAddress();
        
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

        private void FormFC010_Activated(object sender, EventArgs e)
        {
            // Pumps pending window messages, but only when the form is activated while minimized.
            if (this.WindowState == FormWindowState.Minimized)
            {
                Application.DoEvents();
            }
        }

        private void FormFC010_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Removes the entries kept for this station on the transfer form and in Popis, keyed
            // by the channel and address the form connected with.
            frmTransfer.BlockRemove(realadresamoduluFC010);
        
            Popis popis = new Popis();
            popis.Remove(this.channel, this.realadresamoduluFC010);
        }

        private void FormFC010_KeyDown(object sender, KeyEventArgs e)
        {
            // F5 repeats the Refresh menu item: reread all settings, then rerun both tab handlers
            // so the visible tab pages reload.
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
                // F1 opens topic "400" of the help file in the application's startup folder.
                Help.ShowHelp(this, Application.StartupPath.ToString() + "\\modcomtool.chm", HelpNavigator.TopicId, "400");
            }
        }

        private void FormFC010_Load(object sender, EventArgs e)
        {
            // The address comes from a static on FormTransferChannel, so it must be set before the
            // form loads; every register request uses it as the Modbus station number.
            realadresamoduluFC010 = FormTransferChannel.adress;
        
            readusermode();
            readsettings();
            // createresumedata records the channel, this address and the form title, so it runs
            // after the address is known.
            createresumedata();
            serialPort1 = FormMain.calibratorport;
        
            // ReadingTimer is enabled only after the initial reads have finished.
            ReadingTimer.Enabled = true;
        }

        /// <summary>
        /// Read-modify-write that clears the bits in mask, then ORs in setvalue. For example,
        /// register 0x0010 with mask 0x0001 and setvalue 1 gives 0x0011. With mask 0 and setvalue
        /// 0, the register is written back unchanged.
        /// </summary>
        void SetMaskValue(long mask, long setvalue, int adresa)
        {
            CreateAndRegisterVariables(adresa);
            mDriver.UpdateItem(mStatusItem);
        
            RuntimeValueAttributes valueAttributes;
            value = mStatus.GetInt64(ValueSelection.Original, out valueAttributes);
        
            // Only the DriverError flag is tested; when it is set, nothing is written and the user
            // sees a message.
            bool qualityBad = ((int)valueAttributes.Quality & (int)(AttributesQuality.DriverError)) ==
                (int)AttributesQuality.DriverError;
            if (qualityBad)
            {
                string message = "Set error!";
                string caption = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
        
                result = MessageBox.Show(message, caption, buttons);
            }
            else
            {
                value &= ~mask;
                value |= setvalue;
        
                // The new value goes into the edit value together with the attributes just read,
                // and WriteItem then sends it.
                mStatus.SetInt64Value(ValueSelection.EditValue, value, valueAttributes);
                mDriver.WriteItem(mStatusItem);
            }// else
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the register list with the last argument false; the open-setting-file item
            // below passes true.
            FormRegisterList frmChild = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluFC010, channel, false);
            frmChild.Show();
        }

        private void graphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            graph_demo.FormGraph frmChild = new graph_demo.FormGraph();
            frmChild.Show();
        }

        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormRegisterList frmChild = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluFC010, channel, true);
            frmChild.Show();
        }

        private void readsettings()
        {
            // allowwrite stays false while every read runs; readnastaveni sets it true on its own
            // exit, and this method sets it true again at the end.
            allowwrite = false;
        
            readfirmware();
            readmodule();
            readaddress();
            readbaudrate();
            readusermode();
            readnastaveni();
        
            // Initialization controls are disabled for any station address above 1.
            if (realadresamoduluFC010 > 1)
            {
                GbInitialization.Enabled = false;
            }
        
            allowwrite = true;
        }

        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            readsettings();
            tabControl1_SelectedIndexChanged(sender, e);
            tabControl2_SelectedIndexChanged(sender, e);
        }

        private void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }

        private void writealltoeeprom()
        {
            // The timer is stopped so its ticks do not run between the two writes and the message
            // box.
            ReadingTimer.Enabled = false;
            // Sets bit 0 of register 2, then rewrites register 3 with its current value, since
            // mask and setvalue are both 0.
            SetMaskValue(0x0001, 1, 2);
            SetMaskValue(0x0000, 0, 3);
            string message = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
            string caption = "Writing to EEPROM finished";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result;
        
            result = MessageBox.Show(message, caption, buttons);
        
            ReadingTimer.Enabled = true;
        }

        private void createresumedata()
        {
            // Row 0 holds the channel, the address, the title and the count 13, which matches the
            // 13 signal names in row 1; row 2 is left unfilled here.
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
            FormMain.FormResume.Add(zaznam);
        }

        private void readaddress()
        {
            // Register 2 holds status bits, and register 3 carries the address in its low byte.
            CreateAndRegisterVariables100(2, 2);
            mDriver.UpdateItem(mStatusItem);
        
            long stavy = m100Variables[0].GetInt64(0, out attributes, ValueTransformation.Calibrated);
            long readadress = m100Variables[1].GetInt64(0, out attributes, ValueTransformation.Calibrated);
            // Example: register 3 = 0x0D05 gives address 5.
            readadresamoduluFC010 = Convert.ToInt32(readadress & 0xFF);
        
            // Bit 0x0100 of register 2 flags initialization; the address is then shown yellow with
            // an (INIT) suffix and is not compared.
            if ((stavy & 0x0100) > 0)
            {
                TbAddress.Text = Convert.ToString(readadresamoduluFC010) + " (INIT)";
                TbAddress.BackColor = Color.Yellow;
            }
        
            else {
        
                TbAddress.Text = Convert.ToString(readadresamoduluFC010);
                TbAddress.BackColor = SystemColors.Control;
        
                // Turns red when the device reports an address different from the one used to
                // reach it.
                if (readadresamoduluFC010 != realadresamoduluFC010)
                {
                    TbAddress.BackColor = Color.Red;
                }
        
            }
        
            // The new-address combo starts from the address read back.
            CbNewAddress.Text = Convert.ToString(readadresamoduluFC010);
        }

        private void readbaudrate()
        {
            CreateAndRegisterVariables100(3, 1);
            mDriver.UpdateItem(mStatusItem);
        
            value = m100Variables[0].GetInt64(0, out attributes, ValueTransformation.Calibrated);
            // The baud code sits in the high byte of register 3, the same register whose low byte
            // holds the address; 0x0D05 gives code 13, shown as 9600.
            br = Convert.ToInt16((value & 0xFF00) >> 8);
        
            // Codes 10 through 17 map to 1200 through 115200; any other code leaves the combo text
            // as it was.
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

        private void readfirmware()
        {
            CreateAndRegisterVariables100(1, 1);
            mDriver.UpdateItem(mStatusItem);
        
            // Register 1 holds the firmware number.
            int fw = Convert.ToInt32(m100Variables[0].GetInt64(0, out attributes, ValueTransformation.Calibrated));
            // On a driver error, the user is told, the field shows Read error! in red, and the
            // supported-version check is skipped.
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
            // Shown in decimal and hex, so 104 becomes "104 (68)".
            TbFirmwareHex.Text = Convert.ToString(fw) + " (" + String.Format("{0:X}", fw) + ")";
        }

        private void readmodule()
        {
            // Register 0 holds the module id; 1280 is shown as "1280 (500)" on the normal
            // background, and any other value in red.
            CreateAndRegisterVariables100(0, 1);
            mDriver.UpdateItem(mStatusItem);
        
            long modul = m100Variables[0].GetInt64(0, out attributes, ValueTransformation.Calibrated);
        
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

        private void readnastaveni()
        {
            allowwrite = false;
        
            presencemode();
            allowedmodes();
        
            allowwrite = true;
        }

        private void readusermode()
        {
            // Size and visibility depend on FormMain.programuser. "service" shows the
            // initialization group, "user" hides it, and "lite" also hides the baud rate and size
            // buttons. Any other value leaves the form as designed. This runs both at load and
            // inside readsettings.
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

        public FormFCR013_fw_0104(FormTransferChannel frmTransfer)
        {
            // channel must be set before CreateAndOpenChannelAndDriver indexes the channel tables
            // with it. InitializeComponent must run first because the TCP branches show
            // toolStripStatusUPTIME.
            channel = FormTransferChannel.kanal;
            this.frmTransfer = frmTransfer;
            InitializeComponent();
            CreateAndOpenChannelAndDriver();
        }

        void CreateAndOpenChannelAndDriver()
        {
            // Chooses the channel from the COMCHANNEL entry. Serial uses mSerialChannel, while
            // TCPGate and TCP both use mTCPChannel and show the uptime label. Afterwards, the
            // channel timeout, in milliseconds, becomes the driver's maximum telegram duration.
            if (FormMain.COMCHANNEL[channel, 0] == "Serial")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mSerialChannel[channel];
                mDriver.InitDriver(null);
            }//==Serial
        
            if (FormMain.COMCHANNEL[channel, 0] == "TCPGate")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];
                mDriver.InitDriver(null);
                toolStripStatusUPTIME.Visible = true;
            }//tcpgate
            if (FormMain.COMCHANNEL[channel, 0] == "TCP")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];
                mDriver.InitDriver(null);
                toolStripStatusUPTIME.Visible = true;
            }//tcp
        
            (mDriver.DriverParameters as ModbusDriverParameters).MaxTelegramDuration =
                 TimeSpan.FromMilliseconds(FormTransferChannel.timeout);
        }
    }
}
