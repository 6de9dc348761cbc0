using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO.Ports;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using System.Collections.Generic;

namespace Caldelio
{
    // The constructor, channel setup, reads and control fields of this window.
    public partial class FormM500_fw_0005
    {
        FormTransferChannel frmTransfer;
        ModbusUpdateDriver mDriver;
        RuntimeValueAttributes attributes;
        ModComTool.Calib kalibrator;
        bool allowwrite;
        int br;
        int realadresamodulu500;
        int readadresamodulu500;
        int bordersize;
        string lastvalue;
        long uptime;
        List<int> fwlist = new List<int> { 5 };

        public FormM500_fw_0005(FormTransferChannel frmTransfer)
        {
            //nastaveni, v ktrerem kanalu je modul na kterej se pripojuju a podle toho s ktereho portu cist.
            channel = FormTransferChannel.kanal;
            this.frmTransfer = frmTransfer;
            InitializeComponent();
            CreateAndOpenChannelAndDriver();
        }

        private void CreateAndOpenChannelAndDriver()
        {
            //TRANSFER TOOL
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
            }
            if (FormMain.COMCHANNEL[channel, 0] == "TCP")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];
                mDriver.InitDriver(null);
            }

            (mDriver.DriverParameters as ModbusDriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds(FormTransferChannel.timeout);
        }

        private Label AnalogInputsUnit1;
        private Label AnalogInputsUnit2;
        private Label AnalogInputsUnit3;
        private Label AnalogInputsUnit4;
        private Label AnalogInputsUnit5;
        private Label AnalogInputsUnit6;
        private Label AnalogInputsUnit7;
        private Label AnalogInputsUnit8;
        private Label AnalogInputsValue1;
        private Label AnalogInputsValue2;
        private Label AnalogInputsValue3;
        private Label AnalogInputsValue4;
        private Label AnalogInputsValue5;
        private Label AnalogInputsValue6;
        private Label AnalogInputsValue7;
        private Label AnalogInputsValue8;
        private Button BtInitialization;
        private Button BtWriteAllToEeprom;
        private System.IO.Ports.SerialPort CalibratorSerialPort;
        private ComboBox CbBaudrate;
        private ComboBox CbNewAddress;
        private ComboBox CbRangeAI1;
        private ComboBox CbRangeAI2;
        private ComboBox CbRangeAI3;
        private ComboBox CbRangeAI4;
        private ComboBox CbRangeAI5;
        private ComboBox CbRangeAI6;
        private ComboBox CbRangeAI7;
        private ComboBox CbRangeAI8;
        private CheckBox ChBRange015_015V;
        private CheckBox ChBRange05_05V;
        private CheckBox ChBRange10_10V;
        private CheckBox ChBRange1_1V;
        private CheckBox ChBRange20_20mA;
        private CheckBox ChBRange5_5V;

        private void CreateAndRegisterVariables(int register)
        {
            //VARIABLE SETUP
            mStatus = new Int64CommunicationVariable("", "",ValueAccess.ReadWrite, 0, Guid.Empty);
            UpdaterItemsList toRegister = new UpdaterItemsList();
            ModbusHWAddress modbusItem = new ModbusHWAddress();
            // Station number comes from realadresamodulu500, which must be set and within 0 to 255
            // before any variable is created, or Convert.ToByte throws.
            modbusItem.StationNumber = Convert.ToByte(realadresamodulu500);
            modbusItem.AnalogType = AnalogType.UnsignedInput;
            modbusItem.ReadFunctionCode = FunctionCode.ReadMultipleHoldingRegisters;
            modbusItem.ReadStartingAddress = register;
            modbusItem.ReadQuantityInputs = 1;
            modbusItem.WriteStartingAddress = register;
            modbusItem.WriteFunctionCode = FunctionCode.WriteMultipleHoldingRegisters;
            mStatus.CommunicationParameters = modbusItem;
            mStatusItem = new UpdaterItem(mStatus);
            toRegister.Add(mStatusItem);
            mDriver.RegisterData(toRegister);
            //END VARIABLE SETUP
        }

        private void CreateAndRegisterVariables100(int startadress, int length)
        {
            //VARIABLE SETUP
            m100Variables = new Int64CommunicationVariable[length];
            UpdaterItemsList toRegister = new UpdaterItemsList();
            for (int i = 0; i < length; i++)
            {
                if (i == 0)
                {
                    mStatus = new Int64CommunicationVariable("M500 Stavy", "", ValueAccess.ReadWrite, 0, Guid.Empty);
                }
                m100Variables[i] = new Int64CommunicationVariable(i.ToString(), "", ValueAccess.ReadWrite, 0, Guid.Empty);
                ModbusHWAddress modbusItem = new ModbusHWAddress();
                modbusItem.StationNumber = Convert.ToByte(realadresamodulu500);
                modbusItem.AnalogType = AnalogType.UnsignedInput;
                modbusItem.ReadFunctionCode = FunctionCode.ReadMultipleHoldingRegisters;
                modbusItem.ReadStartingAddress = startadress + i;
                // Quantity shrinks with i, so the first item reads the whole block from
                // startadress and later items cover the remaining tail. Example: startadress 2,
                // length 2 gives item 0 reading registers 2 and 3, item 1 reading register 3.
                modbusItem.ReadQuantityInputs = (length) - i;

                // Only item 0 gets the mStatus wrapper, and callers update only mStatusItem; it
                // shares the same hardware address object as m100Variables[0], so one update
                // covers the block.
                if (i == 0)
                {
                    mStatus.CommunicationParameters = modbusItem;
                    mStatusItem = new UpdaterItem(mStatus);
                    toRegister.Add(mStatusItem);
                }
                m100Variables[i].CommunicationParameters = modbusItem;
                UpdaterItem _100item = new UpdaterItem(m100Variables[i]);
                toRegister.Add(_100item);
            }
            mDriver.RegisterData(toRegister);
            //END VARIABLE SETUP
        }

        private GroupBox GbAnalogInputs;
        private GroupBox GbAnalogInputsHex;
        private GroupBox GbInitialization;
        private GroupBox GbRange;
        private Label LbAddress;
        private Label LbAnalogInput1;
        private Label LbAnalogInput2;
        private Label LbAnalogInput3;
        private Label LbAnalogInput4;
        private Label LbAnalogInputsAI1;
        private Label LbAnalogInputsAI2;
        private Label LbAnalogInputsAI3;
        private Label LbAnalogInputsAI4;
        private Label LbAnalogInputsAI5;
        private Label LbAnalogInputsAI6;
        private Label LbAnalogInputsAI7;
        private Label LbAnalogInputsAI8;
        private Label LbAnalogInputsHexAI1;
        private Label LbAnalogInputsHexAI2;
        private Label LbAnalogInputsHexAI3;
        private Label LbAnalogInputsHexAI4;
        private Label LbAnalogInputsHexAI5;
        private Label LbAnalogInputsHexAI6;
        private Label LbAnalogInputsHexAI7;
        private Label LbAnalogInputsHexAI8;
        private Label LbBaudrate;
        private Label LbFirmware;
        private Label LbModul;
        private Label LbNewAddress;
        private Label LbRangeAI1;
        private Label LbRangeAI2;
        private Label LbRangeAI3;
        private Label LbRangeAI4;
        private Label LbRangeAI5;
        private Label LbRangeAI6;
        private Label LbRangeAI7;
        private Label LbRangeAI8;
        private PictureBox PbMaxSize;
        private PictureBox PbMinSize;
        private Timer ReadingTimer;

        private void SetMaskValue(long mask, ushort setvalue, int adress)
        {
            // Each call builds a new one-register variable for adress and registers it, so the
            // value read and written back is always from that address. The write is a
            // read-modify-write of the whole register.
            CreateAndRegisterVariables(adress);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Value, out attributes);
            // If the read came back with bad quality, nothing is written, because writing would
            // merge the mask into a stale or zero value and overwrite the other bits.
            if ((attributes.Quality & ValueQuality.Bad) == ValueQuality.Bad)
            {
                string message = "Set error!";
                string caption = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
            }
            else
            {
                // Clears every bit selected by mask before OR-ing in setvalue, so only the masked
                // field changes. setvalue is not masked again, so it must already sit inside the
                // mask; bits outside it would also be set. Example: register 0x1234, mask 0xFF00,
                // setvalue 0x0D00 gives 0x0D34.
                longvalue &= ~mask;
                longvalue |= setvalue;
                // The new value goes into the editing value; WriteItem sends that to the module
                // through the write address set up with the variable.
                mStatus.SetInt64Value(ValueSelection.EditingValue, longvalue, attributes);
                mDriver.WriteItem(mStatusItem);

            }
        }

        private Label TbAddress;
        private Label TbFirmwareHex;
        private TextBox TbInfo;
        private Label TbModulHexa;
            private int channel;
        private ToolStripMenuItem closeToolStripMenuItem;
        private IContainer components = null;
        private ToolStripMenuItem createRegisterFileToolStripMenuItem;
        private double d1, d2, d3, d4, d5, d6, d7, d8;
        private ToolStripMenuItem graphToolStripMenuItem;
        private GroupBox groupBox4;
        private Label label1;
        private Label label2;
        private Label label5;
        private Label label6;
            private long longvalue;
        private Int64CommunicationVariable[] m100Variables;
        private Int64CommunicationVariable mStatus;
        private UpdaterItem mStatusItem;
        private ToolStripMenuItem mainToolStripMenuItem;
        private MenuStrip menuStrip1;
        private OpenFileDialog openFileDialog1;
        private ToolStripMenuItem openSettingFileToolStripMenuItem;
        private double q1, q2, q3, q4, q5, q6, q7, q8;
        private double r1, r2, r3, r4, r5, r6, r7, r8;

        private void readsettings()
        {
            // allowwrite stays false while the reads fill the controls, so their change handlers
            // can tell a load from a user edit; it is set true only after every read has run.
            allowwrite = false;
            readfirmware();
            readmodule();
            readaddress();
            readbaudrate();
            readusermode();
            readnastaveni();
            //editace je povolena pouze u modulu se standartini adresou 
            if (realadresamodulu500 > 1)
            {
                GbInitialization.Enabled = false;
            }
            allowwrite = true;
        }

        private ToolStripMenuItem refreshToolStripMenuItem;
        private SaveFileDialog saveFileDialog1;
        private StatusStrip statusStrip1;
        private ToolStripProgressBar toolStripProgressBar1;
        private ToolStripStatusLabel toolStripStatusEEPROMWRITE;
        private ToolStripStatusLabel toolStripStatusINIT;
        private ToolStripStatusLabel toolStripStatusSTATUS;
        private ToolStripStatusLabel toolStripStatusUPTIME;
        private ToolTip toolTip1;
        private ToolStripMenuItem toolsToolStripMenuItem;
        private string vysledek;
        private ToolStripMenuItem writeAllToEepromToolStripMenuItem;

        private void readaddress()
        {
            //cteni aktualni adresy
            CreateAndRegisterVariables100(2, 2);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes attributes;
            long addrhex = m100Variables[0].GetInt64(ValueSelection.Value, out attributes);
            //adresa je v dolnim bajtu druheho registru
            long inithex = m100Variables[1].GetInt64(ValueSelection.Value, out attributes);
            // The address is the low byte of the second register. Example: 0x0105 gives address 5.
            readadresamodulu500 = Convert.ToInt32(inithex & 255);
            //pokud je modul v rezimu init
            if ((addrhex & 256) > 0)
            {
                TbAddress.Text = Convert.ToString(readadresamodulu500) + " (INIT)";
                TbAddress.BackColor = Color.Yellow;
            }
            else
            {
                //zobrazeni aktualni extraktovane adresy
                TbAddress.Text = Convert.ToString(readadresamodulu500);
                TbAddress.BackColor = SystemColors.Control;
                // Red marks a module that answers on one address but reports a different stored
                // one.
                if (readadresamodulu500 != realadresamodulu500)
                {
                    TbAddress.BackColor = Color.Red;
                }
            }
            CbNewAddress.Text = Convert.ToString(readadresamodulu500);
        }

        private void readbaudrate()
        {
            //cteni baudrate
            CreateAndRegisterVariables100(3, 1);
            mDriver.UpdateItem(mStatusItem);
            CbBaudrate.BackColor = SystemColors.Window;
            longvalue = m100Variables[0].GetInt64(ValueSelection.Value, out attributes);
            // The baud rate code is the high byte of the register. Example: 0x0D00 gives 13, shown
            // as 9600. Codes outside 10 to 17 leave the text unchanged and colour the box red.
            br = Convert.ToInt16((longvalue & 0xFF00) >> 8);
            if (br == 10)
                CbBaudrate.Text = "1200";
            else if (br == 11)
                CbBaudrate.Text = "2400";
            else if (br == 12)
                CbBaudrate.Text = "4800";
            else if (br == 13)
                CbBaudrate.Text = "9600";
            else if (br == 14)
                CbBaudrate.Text = "19200";
            else if (br == 15)
                CbBaudrate.Text = "38400";
            else if (br == 16)
                CbBaudrate.Text = "57600";
            else if (br == 17)
                CbBaudrate.Text = "115200";
            else
                CbBaudrate.BackColor = Color.Red;
        }

        private void readfirmware()
        {
            //cteni verze firmware
            CreateAndRegisterVariables100(1,1);
            mDriver.UpdateItem(mStatusItem);
            // The firmware id is register 1; only values in fwlist count as supported, and other
            // values still load but with a warning and a red box.
            int firmwarehex = (int)m100Variables[0].GetInt64(ValueSelection.Value, out attributes);
            if ((attributes.Quality & ValueQuality.Bad) == ValueQuality.Bad)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                LbFirmware.Text = "Firmware: ";
                TbFirmwareHex.Text = "Read error!";
                TbFirmwareHex.BackColor = Color.Red;
                return;
            }
            if (fwlist.Contains(firmwarehex))
            {
                TbFirmwareHex.BackColor = SystemColors.Control;
                toolTip1.SetToolTip(this.TbFirmwareHex, "Firmware supported");
            }
            else
            {
                string message = "Unsupported version of firmware! Some functions may not be available.";
                string caption = "Unsupported version of firmware!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                TbFirmwareHex.BackColor = Color.Red;
                toolTip1.SetToolTip(this.TbFirmwareHex, "Unsupported version of firmware!");
            }
            LbFirmware.Text = "Firmware: ";
            TbFirmwareHex.Text = Convert.ToString(firmwarehex) + " (" + String.Format("{0:X}", firmwarehex) + ")";

        }

        private void readmodule()
        {
            //cteni modulu
            CreateAndRegisterVariables100(0,1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            long modul = m100Variables[0].GetInt64(ValueSelection.Value, out attributes);
            // Module id 80 is the expected one here; any other id is still shown, but in salmon.
            if (modul == 80)
            {
                string[] title = this.Text.Split('(');
                this.LbModul.Text = "Module id:";
                this.TbModulHexa.Text = Convert.ToString(modul) + " (" + String.Format("{0:X}", modul) + ")";
                TbModulHexa.BackColor = SystemColors.Control;
            }
            else
            {
                this.TbModulHexa.Text = Convert.ToString(modul) + " (" + String.Format("{0:X}", modul) + ")";
                TbModulHexa.BackColor = Color.Salmon;
            }
        }

        private void readusermode()
        {
            //rozhodnuti co se bude zobrazovat podle uzivatele
            if (FormMain.programuser == "lite")
            {
                ChangeFormSize(310, 300);
                LbBaudrate.Visible = false;
                CbBaudrate.Visible = false;
                GbInitialization.Visible = false;
                PbMinSize.Visible = false;
                PbMaxSize.Visible = false;
                GbAnalogInputs.Enabled = false;
                GbAnalogInputsHex.Visible = false;
                GbRange.Visible = false;
            }
            if (FormMain.programuser == "service")
            {
                ChangeFormSize(625, 455);
                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                GbInitialization.Visible = true;
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
                GbAnalogInputs.Enabled = true;
                GbAnalogInputsHex.Visible = true;
                GbRange.Visible = true;
            }
            if (FormMain.programuser == "user")
            {
                ChangeFormSize(625, 300);
                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
                GbInitialization.Visible = false;
                GbAnalogInputs.Enabled = true;
                GbAnalogInputsHex.Visible = true;
                GbRange.Visible = true;
            }
        }
    }
}
