/*
 * Runs one Windows Forms window that reads and writes holding registers of a single Modbus station
 * through a driver bound to a channel chosen by FormTransferChannel. The constructor takes the
 * channel index and builds the driver. Each read or write registers new communication variables on
 * that driver, forces mStatusItem to update, and reads the value together with its quality.
 * Loading reads firmware, module id, address, baud rate and the user-mode layout in that order,
 * then adds a summary table to FormMain.FormResume and starts ReadingTimer. The allowwrite flag is
 * cleared while settings are loaded and set again afterwards.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using graph_demo;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

namespace Caldelio
{
    public partial class Form_id_0506_fw_0113 : Form
    {
        FormTransferChannel frmTransfer;
        private SerialPort serialPort1;

        public Form_id_0506_fw_0113(FormTransferChannel frmTransfer)
        {
            // The channel index must be set before CreateAndOpenChannelAndDriver runs. That call
            // comes after InitializeComponent because the TCP branches touch
            // toolStripStatusUPTIME, which must already exist.
            channel = FormTransferChannel.kanal;
            this.frmTransfer = frmTransfer;
            InitializeComponent();
            CreateAndOpenChannelAndDriver();
        }

        private bool allowwrite;

        /// <summary>
        /// Read-modify-write of one register. It registers a single read/write variable at adresa,
        /// forces a read, clears the bits in mask, ORs in setvalue and writes the result back. Bits
        /// of setvalue outside mask are set too.
        /// </summary>
        private void SetMaskValue(Int64 mask, Int64 setvalue, int adresa)
        {
            CreateAndRegisterVariables(adresa);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            value = mStatus.GetInt64(ValueSelection.Value, out attributes);

            // On bad quality the method shows a message box and returns without writing, so the
            // register keeps its old value.
            bool itemIsInBadQuality = ((attributes.Quality & QualityCodes.Bad) == QualityCodes.Bad);
            if (itemIsInBadQuality) { MessageBox.Show("Set error!", "Set error!", MessageBoxButtons.OK); return; }

            // Example: a read value of 0x00F3 with mask 0x000F and setvalue 0x0005 becomes 0x00F0
            // here and 0x00F5 after the OR.
            value &= ~mask;
            value |= setvalue;

            mStatus.SetInt64Value(ValueSelection.PrimaryValue, value, attributes);
            mDriver.WriteItem(mStatusItem);
        }

        private string lastvalue;

        string valueminreltempcorr;

        string valuemaxreltempcorr;

        /// <summary>
        /// Builds length variables over consecutive holding registers. Variable i starts at
        /// startadress + i and asks for length - i registers. For example, start 2 and length 2
        /// give register 2 with quantity 2 and register 3 with quantity 1. Callers force
        /// mStatusItem and then read from m100Variables.
        /// </summary>
        private void CreateAndRegisterVariables100(int startadress, int length)
        {
            m100Variables = new Int64CommunicationVariable[length];

            UpdaterItemsList mList = new UpdaterItemsList();

            //create variables
            
            for (int i = 0; i < length; i++)
            {
                if (i == 0)
                {
                    // mStatus is replaced only on the first pass and gets the same address object
                    // as element 0, so mStatusItem always targets startadress.
                    mStatus = new Int64CommunicationVariable("M200 Stavy", "", ValueAccess.ReadOnly,0, Guid.Empty);
                }
                
                m100Variables[i] = new Int64CommunicationVariable(i.ToString(), "", ValueAccess.ReadOnly, 0, Guid.Empty);

                ModbusHWAddress addr = new ModbusHWAddress();
                // Every request goes to the station in realadresamoduluFC010. Convert.ToByte
                // throws if that value is outside 0–255.
                addr.StationNumber = System.Convert.ToByte(realadresamoduluFC010);
                addr.AnalogType = AnalogType.Holding;
                addr.ReadFunctionCode = FunctionCode.ReadHoldingRegister;
                addr.ReadStartingAddress = startadress + i;
                addr.ReadQuantityInputs = (length - i);
                if (i == 0) { mStatus.CommunicationParameters = addr; mStatusItem = new UpdaterItem(mStatus); mList.Add(mStatusItem); }
                m100Variables[i].CommunicationParameters = addr;
                UpdaterItem mUpdaterItem = new UpdaterItem(m100Variables[i]);
                mList.Add(mUpdaterItem);
            }

            // The driver is given a new list on every call. Each read or write re-registers its
            // variables instead of reusing earlier ones.
            mDriver.RegisterData(mList);
        }

        ModbusUpdateDriver mDriver;

        UpdaterItem mStatusItem;

        Int64CommunicationVariable[] m100Variables;

        private RuntimeValueAttributes attributes;

        /// <summary>
        /// Registers a single variable for one register that can be both read and written (function
        /// WriteMultipleRegister). It replaces mStatus and mStatusItem, which SetMaskValue then
        /// updates and writes.
        /// </summary>
        private void CreateAndRegisterVariables(int register)
        {
            //create variables

            mStatus = new Int64CommunicationVariable("", "", ValueAccess.ReadOnly,0, Guid.Empty);
            UpdaterItemsList mList = new UpdaterItemsList();

            ModbusHWAddress addr = new ModbusHWAddress();
            addr.StationNumber = System.Convert.ToByte(realadresamoduluFC010);
            addr.AnalogType = AnalogType.Holding;
            addr.ReadFunctionCode = FunctionCode.ReadHoldingRegister;
            addr.ReadStartingAddress = register;
            addr.ReadQuantityInputs = 1;
            addr.WriteStartingAddress = register;
            addr.WriteFunctionCode = FunctionCode.WriteMultipleRegister;
            mStatus.CommunicationParameters = addr;

            mStatusItem = new UpdaterItem(mStatus);
            mList.Add(mStatusItem);

            mDriver.RegisterData(mList);
        }

        Int64CommunicationVariable mStatus;

      private int channel;

        /// <summary>
        /// The first cell of FormMain.COMCHANNEL for this channel selects the transport. "Serial"
        /// binds mSerialChannel; "TCPGate" and "TCP" both bind mTCPChannel and show the uptime
        /// label. The final MaxTelegramDuration assignment uses mDriver whichever branch ran.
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
                toolStripStatusUPTIME.Visible = true;
            }
            if (FormMain.COMCHANNEL[channel, 0] == "TCP")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];
                mDriver.InitDriver(null);
                toolStripStatusUPTIME.Visible = true;
            }
            ((ModbusDriverParameters)(mDriver.DriverParameters)).MaxTelegramDuration =
               System.TimeSpan.FromMilliseconds(FormTransferChannel.timeout);
        }

        /// <summary>
        /// Station address the window talks to, taken from FormTransferChannel.adress on load.
        /// </summary>
        int realadresamoduluFC010;

        string cassec;

        string casmin;

        /// <summary>
        /// Baud-rate code taken from the high byte of register 3 by readbaudrate.
        /// </summary>
        int br;

        /// <summary>
        /// ReadingTimer stays off across both writes and the modal message box, then restarts. The
        /// first call sets bit 0 of register 2. The second uses mask 0 and value 0, so register 3
        /// is read and written back unchanged: value &amp;= ~0 keeps every bit, and |= 0 adds none.
        /// </summary>
        private void writealltoeeprom()
        {
            ReadingTimer.Enabled = false;
            SetMaskValue(0x0001, 0x0001, 2);
            SetMaskValue(0x0000, 0x0000, 3);
            MessageBox.Show("Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.", "Writing to EEPROM finished", MessageBoxButtons.OK);
            ReadingTimer.Enabled = true;
        }

        /// <summary>
        /// Reads run in a fixed order under allowwrite = false. The initialization group is
        /// disabled whenever the configured station address is above 1.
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
            if (realadresamoduluFC010 > 1)
            {
                GbInitialization.Enabled = false;
            }
            allowwrite = true;
        }

        private int den;

        /// <summary>
        /// Register 1 holds the firmware value. A bad read paints the box red and returns before
        /// the support check. Otherwise the value is looked up in fwlist and shown in decimal and
        /// hex, e.g. 275 becomes "275 (113)".
        /// </summary>
        private void readfirmware()
        {
            CreateAndRegisterVariables100(1, 1);
            mDriver.UpdateItem(mStatusItem);
            int tmp =(int)( m100Variables[0].GetInt64(ValueSelection.Value, out attributes));
            if ((attributes.Quality & ValueQuality.Bad) == ValueQuality.Bad)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                LbFirmware.Text = "Firmware: ";
                TbFirmwareHex.Text = "Read error!";
                TbFirmwareHex.BackColor = Color.Red;
                return;
            }

            if (fwlist.Contains(tmp))
            {
                TbFirmwareHex.BackColor = Color.LightGreen;
                toolTip1.SetToolTip(TbFirmwareHex, "Firmware supported");
            }
            else
            {
                MessageBox.Show("Unsupported version of firmware! Some functions may not be available.", "Unsupported version of firmware!", MessageBoxButtons.OK);
                TbFirmwareHex.BackColor = Color.Red;
                toolTip1.SetToolTip(TbFirmwareHex, "Unsupported version of firmware!");
            }

            LbFirmware.Text = "Firmware: ";

            TbFirmwareHex.Text = Convert.ToString(tmp)+" ("+ string.Format("{0:X}", tmp) +")";
        }

        /// <summary>
        /// Reads register 0. The quality returned in attributes is not examined here.
        /// </summary>
        private void readmodule()
        {
            CreateAndRegisterVariables100(0, 1);
            mDriver.UpdateItem(mStatusItem);
            Int64 moduleId = m100Variables[0].GetInt64(ValueSelection.Value, out attributes);
            // 1286 is the only module id accepted as matching; any other value is shown in red and
            // LbModul keeps its previous text.
            if (moduleId == 1286)
            {
                LbModul.Text = "Module id:";
                // Decimal followed by hex with no space, e.g. 1286 is shown as "1286(506)".
                TbModulHexa.Text = Convert.ToString(moduleId) + "(" + string.Format("{0:X}", moduleId) + ")";
                toolTip1.SetToolTip(this.TbModulHexa, Convert.ToString(moduleId) + "(" + string.Format("{0:X}", moduleId) + ")");
                TbModulHexa.BackColor = SystemColors.Control;
            }
            else
            {
                TbModulHexa.Text = Convert.ToString(moduleId) + "(" + string.Format("{0:X}", moduleId) + ")";
                toolTip1.SetToolTip(this.TbModulHexa, Convert.ToString(moduleId) + "(" + string.Format("{0:X}", moduleId) + ")");
                TbModulHexa.BackColor = Color.Red;
            }

        }

        /// <summary>
        /// Register 2 carries a flag in bit 8 (value 256), and the low byte of register 3 holds the
        /// device's own address. Example: register 3 = 0x0A05 gives address 5. With the flag set,
        /// the address is marked "(INIT)" in yellow; otherwise it turns red when it differs from
        /// realadresamoduluFC010.
        /// </summary>
        private void readaddress()
        {
            CreateAndRegisterVariables100(2, 2);
            mDriver.UpdateItem(mStatusItem);
            Int64 zalozvaddr = m100Variables[0].GetInt64(ValueSelection.Value, out attributes);
            Int64 modadr = m100Variables[1].GetInt64(ValueSelection.Value, out attributes);

            readadresamoduluFC010 = Convert.ToInt32(modadr & 255);

            if ((zalozvaddr & 256) > 0)
            {
                TbAddress.Text = Convert.ToString(readadresamoduluFC010) + " (INIT)";
                TbAddress.BackColor = System.Drawing.Color.Yellow;
            }
            else
            {
                TbAddress.Text = Convert.ToString(readadresamoduluFC010);
                TbAddress.BackColor = SystemColors.Control;

                if (readadresamoduluFC010 != realadresamoduluFC010)
                {
                    TbAddress.BackColor = Color.Red;
                }
            }

            CbNewAddress.Text = Convert.ToString(readadresamoduluFC010);
        }

        /// <summary>
        /// The high byte of register 3 is a code from 10 to 17 mapped to 1200 through 115200.
        /// Example: 0x0D05 &amp; 0xFF00 = 0x0D00, shifted right by 8 gives 13, shown as "9600". Any
        /// other code leaves CbBaudrate unchanged.
        /// </summary>
        private void readbaudrate()
        {
            CreateAndRegisterVariables100(3, 1);
            mDriver.UpdateItem(mStatusItem);
            value = m100Variables[0].GetInt64(ValueSelection.Value, out attributes);
            br = Convert.ToInt16((value & 65280) >> 8);

            if (br == (10)){ CbBaudrate.Text = "1200"; }
            else if (br == (11)){CbBaudrate.Text = "2400";}
            else if (br == (12)){CbBaudrate.Text = "4800";}
            else if (br == (13)){CbBaudrate.Text = "9600";}
            else if (br == (14)){CbBaudrate.Text = "19200";}
            else if (br == (15)){CbBaudrate.Text = "38400";}
            else if (br == (16)){CbBaudrate.Text = "57600";}
            else if (br == (17)){CbBaudrate.Text = "115200";}
        }

        /// <summary>
        /// Only "lite", "service" and "user" change the layout. "lite" hides the baud-rate and size
        /// controls, "user" hides only the initialization group, and any other value leaves the
        /// form as it is. Load calls this both directly and through readsettings.
        /// </summary>
        private void readusermode()
        {
            if (FormMain.programuser == "lite")
            {
                ChangeFormSize(310, 365+150);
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
                ChangeFormSize(715, 365+150);
                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
                GbInitialization.Visible = false;
            }
        }

        /// <summary>
        /// Runs both reads with allowwrite cleared and sets it again before returning to
        /// readsettings.
        /// </summary>
        private void readnastaveni()
        {        
            allowwrite = false;       
            presencemode();
            allowedmodes();
            allowwrite = true;
        }

		/// <summary>
		/// Scratch value shared by SetMaskValue and readbaudrate; each overwrites it before use.
		/// </summary>
		Int64 value;

        /// <summary>
        /// Firmware values treated as supported by readfirmware; anything else gets a warning and a
        /// red box.
        /// </summary>
        List<int> fwlist = new List<int>(new int[] { 275 });

        /// <summary>
        /// Address reported by the device, compared with realadresamoduluFC010 in readaddress.
        /// </summary>
        int readadresamoduluFC010;

        /// <summary>
        /// realadresamoduluFC010 must be set before readsettings, because every variable uses it as
        /// the station number. Periodic reading starts only after the first full read.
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
        /// Releases this station from the transfer form and removes its labels for this channel and
        /// address.
        /// </summary>
        private void FormFC010_FormClosed(object sender, FormClosedEventArgs e)
        {
            frmTransfer.BlockRemove(realadresamoduluFC010);
            Popis popisky = new Popis();
            popisky.Remove(channel, realadresamoduluFC010);
        }

        private void FormFC010_Activated(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Minimized)
            {
                Application.DoEvents();
            }
        }

        /// <summary>
        /// KeyPreview is on, so these keys reach the form before any focused control. F5 rereads
        /// settings and re-runs both tab-change handlers, F8 writes to EEPROM, F9 resets, and F1
        /// opens help topic "400" from the application folder.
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
                Help.ShowHelp(this, Application.StartupPath.ToString() + "\\modcomtool.chm", HelpNavigator.TopicId, "400");
            }
        }

        /// <summary>
        /// Row 0 holds the channel, station address, window title and the fixed string "13". Row 1
        /// names 16 signals. Row 2 is left empty, and the whole table is appended to
        /// FormMain.FormResume.
        /// </summary>
        private void createresumedata()
        {
            string[,] resume = new string[3, 16];
            resume[0, 0] = channel.ToString();
            resume[0, 1] = realadresamoduluFC010.ToString();
            resume[0, 2] = this.Text.ToString();
            resume[0, 3] = "13";
            resume[1, 0] = "DI1";
            resume[1, 1] = "DI2";
            resume[1, 2] = "OUTHEAT";
            resume[1, 3] = "OUTCOOL";
            resume[1, 4] = "OUTFAN1";
            resume[1, 5] = "OUTFAN2";
            resume[1, 6] = "OUTFAN3";
            resume[1, 7] = "PIDOUTHEAT";
            resume[1, 8] = "PIDOUTCOOL";
            resume[1, 9] = "FANSPEED";
            resume[1, 10] = "UCCOMSTATE";
            resume[1, 11] = "ACTUALTEMP";
            resume[1, 12] = "ACTUALOUTTEMP";
            resume[1, 13] = "AO1";
            resume[1, 14] = "A02";
            resume[1, 15] = "A03";
            FormMain.FormResume.Add(resume);
        }
    }
}
