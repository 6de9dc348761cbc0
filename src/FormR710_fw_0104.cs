/*
 * A window for one Modbus counter module: it reads the module's identity and settings registers
 * through its own ModbusUpdateDriver, shows four 32-bit counters, a time value and uptime, and
 * writes address, baud rate and command bits back. The constructor binds the driver to the channel
 * picked in FormTransferChannel. Load then fixes the station address, reads the settings and adds
 * a summary row to FormMain.FormResume. After that, ReadingTimer refreshes the display from
 * register blocks cached in FormMain.Blocks, not from the driver, and copies each counter into the
 * summary row. Writes pause that timer where they run longer, and closing the window removes the
 * block and the summary row for this address.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.Graphs.Implementation;
using graph_demo;
using System.Threading;

namespace Caldelio
{
    public partial class FormR710_fw_0104 : Form
    {
        /// <summary>
        /// Firmware numbers that readfirmware accepts as supported; any other value read from
        /// register 1 gets a red field and a warning box.
        /// </summary>
        List<int> fwlist = new List<int>() { 104 };
        /// <summary>
        /// Compared with register 0 by readmodule; 0x8071 is shown there as "32881 (8071)" on a
        /// neutral background, and any other value turns the field red.
        /// </summary>
        int moduleid = 0x8071;

        /// <summary>
        /// Rebuilt by every CreateAndRegisterVariables and CreateAndRegisterVariables100 call, so
        /// it always stands for the register most recently registered; SetMaskValue, the read
        /// methods and BtInitialization_Click all go through it.
        /// </summary>
        Int64CommunicationVariable mStatus;
        /// <summary>
        /// Rebuilt by each CreateAndRegisterVariables100 call; element i is set up for register
        /// startadress + i.
        /// </summary>
        Int64CommunicationVariable[] m100Variables;
        /// <summary>
        /// The updater item wrapping mStatus; UpdateItem reads through it and WriteItem writes
        /// through it.
        /// </summary>
        UpdaterItem mStatusItem;
        FormTransferChannel frmTransfer;
        ModbusUpdateDriver mDriver;
        /// <summary>
        /// Quality output of the latest GetInt64; SetMaskValue and BtInitialization_Click pass it
        /// back in when writing.
        /// </summary>
        RuntimeValueAttributes attributes;

        /// <summary>
        /// Station number taken from FormTransferChannel.adress on Load; it addresses every Modbus
        /// variable and is the key for FormMain.Blocks and the FormResume row.
        /// </summary>
        private int realadresamodulu710;
        /// <summary>
        /// Address the module reports in the low byte of register 3; readaddress compares it with
        /// realadresamodulu710.
        /// </summary>
        private int readadresamodulu710;
        private int channel;
        /// <summary>
        /// Baud code held in the high byte of register 3: 10 to 17 stand for 1200 to 115200 in the
        /// order of the CbBaudrate items.
        /// </summary>
        private int br;
        /// <summary>
        /// Scratch register value shared by SetMaskValue and readbaudrate.
        /// </summary>
        private Int64 longvalue;
        private Int64 uptime;
        /// <summary>
        /// Last accepted text of CbNewAddress, put back whenever an entry fails validation.
        /// </summary>
        public string lastvalue;
        /// <summary>
        /// Zero-padded minute and second strings that ReadingTimer_Tick builds for the time
        /// display; cassec and casmin hold the same for register 19.
        /// </summary>
        public string ctvrtmin;
        public string ctvrtsec;
        public string cassec;
        public string casmin;

        /// <summary>
        /// Takes the channel index from the static FormTransferChannel.kanal before building the
        /// driver, because CreateAndOpenChannelAndDriver uses it to pick the channel object. No
        /// register is read until Load.
        /// </summary>
        public FormR710_fw_0104(FormTransferChannel frmTransfer)
        {
            //Nastavi se kanál
            channel = FormTransferChannel.kanal;

            this.frmTransfer = frmTransfer;
            InitializeComponent();
            CreateAndOpenChannelAndDriver();
        }

        #region VoidkySpecifickeProModul

        /// <summary>
        /// Read-modify-write of one holding register: only the bits in mask are replaced by
        /// setvalue. Example with register 3 = 0x0D05, mask 0xFF and setvalue 7: 0x0D05 &amp; ~0xFF
        /// = 0x0D00, then | 7 = 0x0D07, so the high-byte baud code survives. Mask 0xFFFF replaces
        /// all 16 bits, and mask 0 with value 0 writes the register back unchanged.
        /// </summary>
        private void SetMaskValue(Int64 mask, Int64 setvalue, int adress)
        {
            // Registers a fresh variable on each call, so the station and register always match
            // the current arguments.
            CreateAndRegisterVariables(adress);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.ValueVariable, out attributes);

            // A read of bad quality only shows a message; nothing is written, so no merge is built
            // on an unknown value.
            if ((attributes.Quality & RuntimeValueQualityEnum.Bad) == RuntimeValueQualityEnum.Bad)
            {
                string message = ("Set error!");
                string caption = ("Set error!");
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
            }
            else
            {
                longvalue &= ~mask;
                longvalue |= setvalue;
                mStatus.SetInt64Value(ValueSelection.WriteOnlyValueVariable, longvalue, attributes);
                mDriver.WriteItem(mStatusItem);
            }

        }

        /// <summary>
        /// The text in FormMain.COMCHANNEL[channel, 0] picks the channel object: "Serial" takes
        /// mSerialChannel, and both "TCPGate" and "TCP" take mTCPChannel at the same index.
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
            }
            if (FormMain.COMCHANNEL[channel, 0] == "TCP")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];
                mDriver.InitDriver(null);
            }
            ((ModbusDriverParameters)mDriver.DriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds(FormTransferChannel.timeout);
        }

        /// <summary>
        /// Builds a one-register variable: it reads with ReadHoldingRegisters, quantity 1, and
        /// writes with WriteMultipleRegisters at the same address. Convert.ToByte throws for a
        /// station number above 255.
        /// </summary>
        private void CreateAndRegisterVariables(int register)
        {
            mStatus = new Int64CommunicationVariable("M200 Stavy", "", ValueAccess.Read, 0);
            ModbusHWAddress tmpAddress = new ModbusHWAddress();
            tmpAddress.StationNumber = Convert.ToByte(realadresamodulu710);
            tmpAddress.AnalogType = AnalogType.AnalogInput;
            tmpAddress.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;
            tmpAddress.ReadStartingAddress = register;
            tmpAddress.ReadQuantityInputs = 1;
            tmpAddress.WriteStartingAddress = register;
            tmpAddress.WriteFunctionCode = FunctionCode.WriteMultipleRegisters;
            mStatus.CommunicationParameters = tmpAddress;
            mStatusItem = new UpdaterItem(mStatus);
            UpdaterItemsList tmpItems = new UpdaterItemsList();
            tmpItems.Add(mStatusItem);
            mDriver.RegisterData(tmpItems);
        }

        /// <summary>
        /// Element i reads from startadress + i with quantity length - i, while every element
        /// writes at startadress. Example (2, 2): element 0 reads registers 2 and 3, and element 1
        /// reads register 3 alone. mStatus and mStatusItem share element 0's address, and callers
        /// update only mStatusItem before they read the elements.
        /// </summary>
        private void CreateAndRegisterVariables100(int startadress, int length)
        {
            m100Variables = new Int64CommunicationVariable[length];
            UpdaterItemsList tmpItems = new UpdaterItemsList();

            for (int i = 0; i < length; i++)
            {
                // mStatus is created only on the first pass, so it gets element 0's address
                // object.
                if (i == 0)
                {
                    mStatus = new Int64CommunicationVariable("M200 Stavy", "", ValueAccess.Read, 0);
                }
                m100Variables[i] = new Int64CommunicationVariable(i.ToString(), "", ValueAccess.Read, 0);
                ModbusHWAddress tmpAddress = new ModbusHWAddress();
                tmpAddress.StationNumber = Convert.ToByte(realadresamodulu710);
                tmpAddress.AnalogType = AnalogType.AnalogInput;
                tmpAddress.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;
                tmpAddress.ReadStartingAddress = startadress + i;
                tmpAddress.ReadQuantityInputs = length - i;
                tmpAddress.WriteStartingAddress = startadress;
                tmpAddress.WriteFunctionCode = FunctionCode.WriteMultipleRegisters;
                if (i == 0)
                {
                    mStatus.CommunicationParameters = tmpAddress;
                    mStatusItem = new UpdaterItem(mStatus);
                    tmpItems.Add(mStatusItem);
                }

                m100Variables[i].CommunicationParameters = tmpAddress;
                UpdaterItem mVariableItem100 = new UpdaterItem(m100Variables[i]);
                tmpItems.Add(mVariableItem100);
            }
            mDriver.RegisterData(tmpItems);
        }

        #endregion

        #region VoidkyCommonProVsechnyModuly

        /// <summary>
        /// Reads firmware, module id, address and baud rate, then applies the user-mode layout.
        /// Afterwards the Initialization group is disabled for any station number above 1.
        /// </summary>
        private void readsettings()
        {
            readfirmware();
            readmodule();
            readaddress();
            readbaudrate();
            readusermode();
            readnastaveni();
            if (realadresamodulu710 > 1)
            {
                GbInitialization.Enabled = false;
            }
        }

        /// <summary>
        /// Reads register 1. When the read quality is bad it shows an error and returns before the
        /// supported-version check. Example: 104 is in fwlist, so the field turns green and shows
        /// "104 (68)".
        /// </summary>
        private void readfirmware()
        {
            CreateAndRegisterVariables100(1, 1);
            mDriver.UpdateItem(mStatusItem);
            int firmware = (int)m100Variables[0].GetInt64(ValueSelection.ValueVariable, out attributes);
            if ((attributes.Quality & RuntimeValueQualityEnum.Bad) == RuntimeValueQualityEnum.Bad)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                LbFirmware.Text = "Firmware: ";
                TbFirmwareHex.Text = "Read error!";
                TbFirmwareHex.BackColor = Color.Red;
                return;
            }
            if (fwlist.Contains(firmware))
            {
                TbFirmwareHex.BackColor = Color.LightGreen;
                toolTip1.SetToolTip(TbFirmwareHex, "Firmware supported");
            }
            else
            {
                string message = ("Unsupported version of firmware! Some functions may not be available.");
                string caption = ("Unsupported version of firmware!");
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);

                TbFirmwareHex.BackColor = Color.Red;
                toolTip1.SetToolTip(TbFirmwareHex, "Unsupported version of firmware!");
            }

            LbFirmware.Text = ("Firmware: ");
            TbFirmwareHex.Text = (Convert.ToString(firmware) + " (" + String.Format("{0:X}", firmware) + ")");
        }

        /// <summary>
        /// Reads register 0 without a quality check and shows it as decimal with hex in brackets.
        /// LbModul is set to "Module id:" only when the id matches; FormRegisterList later receives
        /// that label text.
        /// </summary>
        private void readmodule()
        {
            CreateAndRegisterVariables100(0, 1);
            mDriver.UpdateItem(mStatusItem);


            Int64 module = m100Variables[0].GetInt64(ValueSelection.ValueVariable, out attributes);


            if (module == moduleid)
            {
                string[] dasd = this.Text.Split('(');
                LbModul.Text = ("Module id:");
                TbModulHexa.Text = (Convert.ToString(module) + " (" + String.Format("{0:X}", module) + ")");
                TbModulHexa.BackColor = System.Drawing.SystemColors.Control;
            }
            else
            {
                TbModulHexa.Text = (Convert.ToString(module) + " (" + String.Format("{0:X}", module) + ")");
                TbModulHexa.BackColor = Color.Red;
            }

        }

        /// <summary>
        /// Reads registers 2 and 3 together. The address is the low byte of register 3: 0x0D05
        /// gives 5. When bit 0x100 of register 2 is set the field shows "5 (INIT)" in yellow;
        /// otherwise it turns red if 5 differs from realadresamodulu710.
        /// </summary>
        private void readaddress()
        {
            CreateAndRegisterVariables100(2, 2);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes tmpQualityAttr;

            Int64 status = m100Variables[0].GetInt64(ValueSelection.ValueVariable, out tmpQualityAttr);
            Int64 address = m100Variables[1].GetInt64(ValueSelection.ValueVariable, out tmpQualityAttr);


            readadresamodulu710 = System.Convert.ToInt32(address & 0xFF);
            if ((status & 0x100) > 0)
            {
                TbAddress.Text = Convert.ToString(readadresamodulu710) + " (INIT)";
                TbAddress.BackColor = Color.Yellow;
            }
            else
            {
                TbAddress.Text = Convert.ToString(readadresamodulu710);
                TbAddress.BackColor = SystemColors.Control;
                if (readadresamodulu710 != realadresamodulu710)
                {
                    TbAddress.BackColor = Color.Red;
                }
            }
            // Puts the read address into the combo, so the next edit starts from the module's own
            // value.
            CbNewAddress.Text = Convert.ToString(readadresamodulu710);

        }

        /// <summary>
        /// Reads the baud code from the high byte of register 3: 0x0D05 gives (0x0D00 &gt;&gt; 8) =
        /// 13, shown as "9600". A code outside 10 to 17 leaves the text as it was and turns the box
        /// red.
        /// </summary>
        private void readbaudrate()
        {
            CreateAndRegisterVariables100(3, 1);
            mDriver.UpdateItem(mStatusItem);

            CbBaudrate.BackColor = System.Drawing.SystemColors.Window;
            longvalue = m100Variables[0].GetInt64(ValueSelection.ValueVariable, out attributes);
            br = System.Convert.ToInt16((longvalue & 0xFF00) >> 8);
            if (br == 10)
            { CbBaudrate.Text = ("1200"); }
            else if (br == 11)
            { CbBaudrate.Text = ("2400"); }
            else if (br == 12)
            { CbBaudrate.Text = ("4800"); }
            else if (br == 13)
            { CbBaudrate.Text = ("9600"); }
            else if (br == 14)
            { CbBaudrate.Text = ("19200"); }
            else if (br == 15)
            { CbBaudrate.Text = ("38400"); }
            else if (br == 16)
            { CbBaudrate.Text = ("57600"); }
            else if (br == 17)
            { CbBaudrate.Text = ("115200"); }
            else
            { CbBaudrate.BackColor = System.Drawing.Color.Red; }
        }

        /// <summary>
        /// Sets size and visibility from FormMain.programuser: "lite" is compact with the counters
        /// disabled and the clear buttons hidden, "user" is medium, "service" is full with the
        /// Initialization group. Any other value keeps the designer layout.
        /// </summary>
        private void readusermode()
        {
            if (FormMain.programuser == "lite")
            {
                ChangeFormSize(310, 340);
                GbInitialization.Visible = false;
                PbMinSize.Visible = false;
                PbMaxSize.Visible = false;
                GbCounters.Enabled = false;
                GbCountersClear.Visible = false;
            }
            if (FormMain.programuser == "service")
            {
                ChangeFormSize(620, 460);
                GbInitialization.Visible = true;
                PbMinSize.Visible = true;
                PbMaxSize.Visible = false;
                GbCounters.Enabled = true;
                GbCountersClear.Visible = true;
            }
            if (FormMain.programuser == "user")
            {
                ChangeFormSize(475, 340);
                GbInitialization.Visible = false;
                PbMinSize.Visible = true;
                PbMaxSize.Visible = false;
                GbCounters.Enabled = true;
                GbCountersClear.Visible = true;
            }
        }

        private void readnastaveni()
        {

        }

        /// <summary>
        /// Pauses the timer, sets bit 0x1 of register 2 and rewrites register 3 unchanged (mask 0).
        /// The timer starts again only after the message box is closed.
        /// </summary>
        private void writealltoeeprom()
        {
            ReadingTimer.Enabled = false;

            SetMaskValue(0x1, 0x1, 2);
            SetMaskValue(0x0, 0x0, 3);

            string message = ("Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.");
            string caption = ("Writing to EEPROM finished");
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result;
            result = MessageBox.Show(message, caption, buttons);

            ReadingTimer.Enabled = true;
        }

        #endregion

        #region Komponenty
        private void Form710_Load(object sender, EventArgs e)
        {
            // The station number must be set before readsettings, because every registered
            // variable uses it as its Modbus station.
            realadresamodulu710 = FormTransferChannel.adress;
            readsettings();
            createresumedata();
            ReadingTimer.Enabled = true;

        }

        /// <summary>
        /// Stops the timer before the block and the summary row go away, so no tick reads data that
        /// has been removed.
        /// </summary>
        private void Form710_FormClosed(object sender, FormClosedEventArgs e)
        {
            ReadingTimer.Enabled = false;
            frmTransfer.BlockRemove(realadresamodulu710);
            Popis tmpPopis = new Popis();
            tmpPopis.Remove(channel, realadresamodulu710);
        }

        /// <summary>
        /// KeyPreview is true in the designer, so these keys reach the form even while a child
        /// control has focus. F5, F8 and F9 match the Main menu items; F1 opens help topic "400" in
        /// modcomtool.chm in the startup folder.
        /// </summary>
        private void Form710_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                readsettings();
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
                Help.ShowHelp(this, Application.StartupPath.ToString() + ("\\modcomtool.chm"), HelpNavigator.TopicId, "400");
            }
        }

        /// <summary>
        /// Example: "12" passes and writes 12 into the low byte of register 3, keeping the baud
        /// code. "300" fails the range test, and "abc" or "40000" make Convert.ToInt16 throw, which
        /// lands in the catch.
        /// </summary>
        private void CbNewAddress_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // An address is accepted only in the range 1 to 255. Zero, values above 255, and
                // unparsable text all restore lastvalue. Negative numbers do too.
                if ((Convert.ToInt16(CbNewAddress.Text) > 255) | (Convert.ToInt16(CbNewAddress.Text) <= 0))
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    UInt16 value = (UInt16)Convert.ToInt16(CbNewAddress.Text);
                    SetMaskValue(0xFF, value, 3);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception)
            {
                CbNewAddress.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the text when the box gains focus, as the fallback for an invalid entry.
        /// </summary>
        private void CbNewAddress_Enter(object sender, EventArgs e)
        {
            lastvalue = CbNewAddress.Text;
        }

        /// <summary>
        /// Runs the same check and write when Return is pressed. A valid value entered with Return
        /// and then left by focus change is written twice, both times with the same value.
        /// </summary>
        private void CbNewAddress_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    if ((Convert.ToInt16(CbNewAddress.Text) > 255) | (Convert.ToInt16(CbNewAddress.Text) <= 0))
                    {
                        CbNewAddress.Text = lastvalue;
                    }
                    else
                    {
                        UInt16 value = (UInt16)Convert.ToInt16(CbNewAddress.Text);
                        SetMaskValue(0xFF, value, 3);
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
        /// Same check and write when focus leaves the box, so a typed value is committed even
        /// without Return.
        /// </summary>
        private void CbNewAddress_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToInt16(CbNewAddress.Text) > 255) | (Convert.ToInt16(CbNewAddress.Text) <= 0))
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    UInt16 value = (UInt16)Convert.ToInt16(CbNewAddress.Text);
                    SetMaskValue(0xFF, value, 3);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception)
            {
                CbNewAddress.Text = lastvalue;
            }
        }

        private void createresumedata()
        {
            // Row 0 holds the channel, address, title and column count 7. Row 1 holds the column
            // names. Row 2 is filled each tick by Popis.Update with the indices of those names.
            string[,] tmp = new string[3, 7];

            tmp[0, 0] = channel.ToString();
            tmp[0, 1] = realadresamodulu710.ToString();
            tmp[0, 2] = this.Text;
            tmp[0, 3] = "7";

            tmp[1, 0] = "COUNT 1";
            tmp[1, 1] = "COUNT 2";
            tmp[1, 2] = "LAST";
            tmp[1, 3] = "LAST1/4";
            tmp[1, 4] = "ACTUAL";
            tmp[1, 5] = "COUNT 3";
            tmp[1, 6] = "COUNT 4";

            // Adds the row to the shared list; Popis.Update and Popis.Remove find it again by the
            // channel and address strings in row 0.
            FormMain.FormResume.Add(tmp);
        }

        private void graphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each click opens a new, separate chart window.
            graph_demo.FormGraph form33 = new FormGraph();
            form33.Show();
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The last argument is false here and true for the open-list item; both pass the
            // module label, the station number and the channel.
            FormRegisterList form91 = new FormRegisterList(frmTransfer, LbModul.Text, realadresamodulu710, channel, false);
            form91.Show();
        }

        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormRegisterList form91 = new FormRegisterList(frmTransfer, LbModul.Text, realadresamodulu710, channel, true);
            form91.Show();
        }

        private void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }

        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            readsettings();
        }

        /// <summary>
        /// Both resize pictures sit at the same spot, and the click swaps which one is visible; the
        /// compact size 310x340 also hides the Initialization group.
        /// </summary>
        private void PbMinSize_Click(object sender, EventArgs e)
        {
            ChangeFormSize(310, 340);
            PbMaxSize.Visible = true;
            PbMinSize.Visible = false;
            GbInitialization.Visible = false;
        }

        /// <summary>
        /// Returns to the 475x340 layout; for the "service" user it grows again to 620x460 and
        /// shows the Initialization group.
        /// </summary>
        private void PbMaxSize_Click(object sender, EventArgs e)
        {
            ChangeFormSize(475, 340);
            PbMaxSize.Visible = false;
            PbMinSize.Visible = true;
            if (FormMain.programuser == "service")
            {
                ChangeFormSize(620, 460);
                GbInitialization.Visible = true;
            }
        }
        #endregion



        private void ReadingTimer_Tick(object sender, EventArgs e)
        {
            // Values come from the FormMain.Blocks cache, not from mDriver. A register that no
            // cached block covers reads as 0 in a new Register.
            Register tmpRegister = new Register(channel, realadresamodulu710, 3);
            Register init = new Register(channel, realadresamodulu710, 2);
            Popis tmpPopis = new Popis();

            // ErrorValue is column 3 of row 0 in the matching block; 1 marks the station as
            // disconnected.
            if (tmpRegister.ErrorValue == 1)
            {
                toolStripStatusSTATUS.BackColor = Color.Red;
                toolStripStatusSTATUS.Text = ("Disconnected!");
            }
            else
            {
                toolStripStatusSTATUS.BackColor = Color.Transparent;
                toolStripStatusSTATUS.Text = ("Connected...");
            }

            // Bit 0x100 of register 2 drives the INIT indicator. readaddress tests the same bit on
            // register 2 for its "(INIT)" suffix.
            if ((init.LongValue & 0x100) == 0)
            {
                toolStripStatusINIT.Visible = false;
            }
            else
            {
                toolStripStatusINIT.Visible = true;
            }

            // Each counter is two 16-bit registers, low word first. Example: register 5 = 16 and
            // register 6 = 2 give 16 + (2 << 16) = 131088.
            Int64 temp;
            tmpRegister.Update(channel, realadresamodulu710, 5);
            temp = tmpRegister.LongValue;
            tmpRegister.Update(channel, realadresamodulu710, 6);
            temp += (tmpRegister.LongValue << 16);
            TbCNT1.Text = Convert.ToString(temp);
            // The last argument is the column in createresumedata row 1: 0 is COUNT 1, 1 is COUNT
            // 2, 4 ACTUAL, 2 LAST, 5 COUNT 3, 6 COUNT 4.
            tmpPopis.Update(channel, realadresamodulu710, TbCNT1.Text, 0);

            tmpRegister.Update(channel, realadresamodulu710, 7);
            temp = tmpRegister.LongValue;
            tmpRegister.Update(channel, realadresamodulu710, 8);
            temp += (tmpRegister.LongValue << 16);
            TbCNT2.Text = Convert.ToString(temp);
            tmpPopis.Update(channel, realadresamodulu710, TbCNT2.Text, 1);

            tmpRegister.Update(channel, realadresamodulu710, 9);
            temp = tmpRegister.LongValue;
            tmpRegister.Update(channel, realadresamodulu710, 10);
            temp += (tmpRegister.LongValue << 16);
            TbACTUAL.Text = Convert.ToString(temp);
            tmpPopis.Update(channel, realadresamodulu710, TbACTUAL.Text, 4);

            tmpRegister.Update(channel, realadresamodulu710, 11);
            temp = tmpRegister.LongValue;
            tmpRegister.Update(channel, realadresamodulu710, 12);
            temp += (tmpRegister.LongValue << 16);
            TbLAST.Text = Convert.ToString(temp);
            tmpPopis.Update(channel, realadresamodulu710, TbLAST.Text, 2);


            tmpRegister.Update(channel, realadresamodulu710, 15);
            temp = tmpRegister.LongValue;
            tmpRegister.Update(channel, realadresamodulu710, 16);
            temp += (tmpRegister.LongValue << 16);
            TbCNT3.Text = Convert.ToString(temp);
            tmpPopis.Update(channel, realadresamodulu710, TbCNT3.Text, 5);

            tmpRegister.Update(channel, realadresamodulu710, 17);
            temp = tmpRegister.LongValue;
            tmpRegister.Update(channel, realadresamodulu710, 18);
            temp += (tmpRegister.LongValue << 16);
            TbCNT4.Text = Convert.ToString(temp);
            tmpPopis.Update(channel, realadresamodulu710, TbCNT4.Text, 6);


            // Register 19 holds BCD digits, seconds in the low byte and minutes in the high byte.
            // Example 0x3725: seconds = 5 + 2*10 = 25, minutes = 7 + 3*10 = 37, giving cassec "25"
            // and casmin "37".
            tmpRegister.Update(channel, realadresamodulu710, 19);

            double sekundy, minuty, hodiny, dni, mesice, roky;
            sekundy = (tmpRegister.LongValue & 0x000F) + ((tmpRegister.LongValue & 0x00F0) >> 4) * 10;
            if (sekundy < 10) { cassec = "0" + Convert.ToString(sekundy); } else { cassec = Convert.ToString(sekundy); }

            minuty = ((tmpRegister.LongValue & 0x0F00) >> 8) + ((tmpRegister.LongValue & 0xF000) >> 12) * 10;
            if (minuty < 10) { casmin = "0" + Convert.ToString(minuty); } else { casmin = Convert.ToString(minuty); }




            // Registers 20 to 22 use the same BCD layout: hours and days, then months and years,
            // then seconds in the low byte.
            tmpRegister.Update(channel, realadresamodulu710, 20);
            hodiny = (tmpRegister.LongValue & 0x000F) + ((tmpRegister.LongValue & 0x00F0) >> 4) * 10;
            dni = ((tmpRegister.LongValue & 0x0F00) >> 8) + ((tmpRegister.LongValue & 0xF000) >> 12) * 10;

            tmpRegister.Update(channel, realadresamodulu710, 21);
            mesice = (tmpRegister.LongValue & 0x000F) + ((tmpRegister.LongValue & 0x00F0) >> 4) * 10;
            roky = ((tmpRegister.LongValue & 0x0F00) >> 8) + ((tmpRegister.LongValue & 0xF000) >> 12) * 10;

            tmpRegister.Update(channel, realadresamodulu710, 22);

            sekundy = (tmpRegister.LongValue & 0x000F) + ((tmpRegister.LongValue & 0x00F0) >> 4) * 10;

            // Registers 13 and 14 form a 32-bit second count split into h:mm:ss. Example 3725:
            // 3725 / 3600 = 1 hour, (3725 % 3600) / 60 = 2 minutes, 125 % 60 = 5 seconds, shown as
            // "1:02:05". Hours are not padded or wrapped.
            tmpRegister.Update(channel, realadresamodulu710, 13);
            temp = tmpRegister.LongValue;
            tmpRegister.Update(channel, realadresamodulu710, 14);
            temp += (tmpRegister.LongValue << 16);

            hodiny = (Int32)(temp / 3600);
            minuty = (Int32)(temp % 3600) / 60;
            sekundy = ((temp % 3600) % 60);
            if (minuty < 10) { ctvrtmin = "0" + minuty.ToString(); } else { ctvrtmin = Convert.ToString(minuty); }
            if (sekundy < 10) { ctvrtsec = "0" + sekundy.ToString(); } else { ctvrtsec = Convert.ToString(sekundy); }

            TbTimeQuarter.Text = hodiny.ToString() + ":" + ctvrtmin + ":" + ctvrtsec;

            // Uptime is registers 1000 (low) and 1001 (high): 100 and 1 give 100 + 65536 = 65636.
            tmpRegister.Update(channel, realadresamodulu710, 1000);
            uptime = (Convert.ToInt64(tmpRegister.LongValue));
            tmpRegister.Update(channel, realadresamodulu710, 1001);
            toolStripStatusUPTIME.Text = (Convert.ToString(uptime + (Convert.ToInt64(tmpRegister.LongValue) << 16)));

            // The raw value of register 9 becomes the text beside the EEPROM-write icon.
            tmpRegister.Update(channel, realadresamodulu710, 9);
            PictureEepromWrite.Text = tmpRegister.LongValue.ToString();
        }

        /// <summary>
        /// Puts the code into the high byte of register 3: "9600" gives 0x0D, so the value is
        /// 0x0D00, and mask 0xFF00 keeps the address in the low byte. Text that matches no item
        /// leaves br at its previous value.
        /// </summary>
        private void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CbBaudrate.Text == "1200") { br = 0x0A; }
            if (CbBaudrate.Text == "2400") { br = 0x0B; }
            if (CbBaudrate.Text == "4800") { br = 0x0C; }
            if (CbBaudrate.Text == "9600") { br = 0x0D; }
            if (CbBaudrate.Text == "19200") { br = 0x0E; }
            if (CbBaudrate.Text == "38400") { br = 0x0F; }
            if (CbBaudrate.Text == "57600") { br = 0x10; }
            if (CbBaudrate.Text == "115200") { br = 0x11; }

            UInt16 value = (UInt16)((br) << 8);
            SetMaskValue(0xFF00, value, 3);
            CbBaudrate.BackColor = System.Drawing.SystemColors.Window;
        }

        /// <summary>
        /// Minimum, maximum and current size are set to the same value, so the user cannot resize
        /// the window; FormMain.BorderWidth is added to the width only.
        /// </summary>
        private void ChangeFormSize(int width, int height)
        {
            MinimumSize = new Size(width + FormMain.BorderWidth, height);
            MaximumSize = MinimumSize;
            Size = MinimumSize;
        }

        private void BtWriteAllToEeprom_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }

        private void sWResetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            reset();
        }

        /// <summary>
        /// Writes 0x10 over all of register 2, with no merge, then reads register 2 once in raw
        /// form. Bit 0x0400 set counts as success and reloads the settings; otherwise a failure
        /// line is added to the info box.
        /// </summary>
        private void BtInitialization_Click(object sender, EventArgs e)
        {
            TbInfo.AppendText("");
            TbInfo.AppendText("Initializating eeprom...\r\n");
            //provede initializaci eepromu

            Int64 val = 0x10;
            CreateAndRegisterVariables(2);
            // The read only fills attributes for the write; tmp is replaced by 0x10 on the next
            // line.
            Int64 tmp = mStatus.GetInt64(ValueSelection.ValueVariable, out attributes);
            tmp = val;
            mStatus.SetInt64Value(ValueSelection.WriteOnlyValueVariable, tmp, attributes);
            mDriver.WriteItem(mStatusItem);

            CreateAndRegisterVariables(2);
            mDriver.UpdateItem(mStatusItem);
            string threads = (mStatus.GetInt64(ValueSelection.ValueVariable, out attributes, ValueTransformation.Raw)).ToString();


            if ((System.Convert.ToInt32(threads) & 0x0400) > 0)
            { readsettings(); TbInfo.AppendText("Initialization eeprom: OK!\r\n"); }
            else
            {
                TbInfo.AppendText("Initialization eeprom: Failed!\r\n");
            }
        }

        /// <summary>
        /// Pulses 0x10 and then 0 into register 4, then into register 5, 100 ms apart, each time
        /// replacing all 16 bits. The sleeps block the UI thread for about 400 ms. The other clear
        /// buttons use registers 6/7, 14/15 and 16/17.
        /// </summary>
        private void BtClearCNT1_Click(object sender, EventArgs e)
        {
            SetMaskValue(0xffff, 0x10, 4);
            Thread.Sleep(100);
            SetMaskValue(0xffff, 0x00, 4);
            Thread.Sleep(100);
            SetMaskValue(0xffff, 0x10, 5);
            Thread.Sleep(100);
            SetMaskValue(0xffff, 0x00, 5);
            Thread.Sleep(100);
        }

        private void BtClearCNT2_Click(object sender, EventArgs e)
        {
            SetMaskValue(0xffff, 0x10, 6);
            Thread.Sleep(100);
            SetMaskValue(0xffff, 0x00, 6);
            Thread.Sleep(100);
            SetMaskValue(0xffff, 0x10, 7);
            Thread.Sleep(100);
            SetMaskValue(0xffff, 0x00, 7);
        }

        private void BtClearCNT3_Click(object sender, EventArgs e)
        {
            SetMaskValue(0xffff, 0x10, 14);
            Thread.Sleep(100);
            SetMaskValue(0xffff, 0x00, 14);
            Thread.Sleep(100);
            SetMaskValue(0xffff, 0x10, 15);
            Thread.Sleep(100);
            SetMaskValue(0xffff, 0x00, 15);
            Thread.Sleep(100);
        }

        private void BtClearCNT4_Click(object sender, EventArgs e)
        {
            SetMaskValue(0xffff, 0x10, 16);
            Thread.Sleep(100);
            SetMaskValue(0xffff, 0x00, 16);
            Thread.Sleep(100);
            SetMaskValue(0xffff, 0x10, 17);
            Thread.Sleep(100);
            SetMaskValue(0xffff, 0x00, 17);
            Thread.Sleep(100);
        }

        /// <summary>
        /// Pauses the timer, sets bit 0x2 of register 2, then reads register 2 up to three times,
        /// 100 ms apart, looking for bit 0x2000. The timer starts again on both the success and the
        /// error path.
        /// </summary>
        private void reset()
        {
            ReadingTimer.Enabled = false;

            SetMaskValue(0x2, 0x2, 2);

            bool resetok = false;

            for (int i = 0; i < 3; i++)
            {

                CreateAndRegisterVariables100(2, 1);
                mDriver.UpdateItem(mStatusItem);
                Int64 threads = m100Variables[0].GetInt64(ValueSelection.ValueVariable, out attributes);
                if ((threads & 0x2000) > 0)
                {
                    // Mask 0x000F with 1 sets the low nibble of register 1001 to 1 and keeps its
                    // other bits.
                    SetMaskValue(0x000f, 0x1, 1001);

                    string message = ("Reset OK!");
                    string caption = ("Reset");
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    resetok = true;
                    break;
                }
                else
                {
                    Thread.Sleep(100);
                }

            }

            if (!resetok)
            {
                string message = ("Reset error!");
                string caption = ("Reset error!");
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
            }


            ReadingTimer.Enabled = true;
        }


        #region TridyHlavniFormulare

        /// <summary>
        /// Trida pro zpracovavani registru
        /// </summary>
        class Register
        {
            /// <summary>
            /// Holds the result of one lookup in FormMain.Blocks for a channel, station and
            /// register.
            /// </summary>
            private int channel;
            private int adress;
            private int register;
            private Int64 longvalue;
            private string stringvalue;
            private int errorvalue;

            /// <summary>
            /// Each block's row 1 holds the values and row 2 the matching entries that become
            /// StringValue; index register - start picks the column. Example: a block for start 0
            /// and length 23 covers registers 0 to 22. The first matching block wins, and when none
            /// matches the fields stay 0, null and 0.
            /// </summary>
            public Register(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                this.channel = channel;

                foreach (long[,] tmparray in FormMain.Blocks[this.channel])
                {
                    if (tmparray[0, 0] == Convert.ToInt64(adress))
                    {
                        // The upper bound start+length is excluded, so it admits no index
                        // past a block of that length. tmparray row 0 holds address, start, length
                        // and error flag.
                        if (tmparray[0, 1] <= register && register < (tmparray[0, 2] + tmparray[0, 1]))
                        {
                            longvalue = tmparray[1, register - tmparray[0, 1]];
                            stringvalue = Convert.ToString(tmparray[2, register - tmparray[0, 1]]);
                            errorvalue = Convert.ToInt32(tmparray[0, 3]);
                            break;
                        }
                    }
                }
            }

            /// <summary>
            /// Searches again with the given channel, but this.channel keeps its constructor value.
            /// When no block matches, the values from the previous lookup remain, so a reused
            /// Register can show an earlier register's value.
            /// </summary>
            public void Update(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;

                foreach (long[,] tmparray in FormMain.Blocks[channel])
                {
                    if (tmparray[0, 0] == Convert.ToInt64(adress))
                    {
                        if (tmparray[0, 1] <= register && register < (tmparray[0, 2] + tmparray[0, 1]))
                        {
                            longvalue = tmparray[1, register - tmparray[0, 1]];
                            stringvalue = Convert.ToString(tmparray[2, register - tmparray[0, 1]]);
                            errorvalue = Convert.ToInt32(tmparray[0, 3]);
                            break;
                        }
                    }
                }
            }

            public Int64 LongValue
            {
                get { return longvalue; }
            }

            public string StringValue
            {
                get { return stringvalue; }
            }

            public int ErrorValue
            {
                get { return errorvalue; }
            }

        }

        class Popis
        {
            private int channel;
            private int adress;
            private string statusvalue;
            private int statusindex;

            public Popis()
            {

            }

            /// <summary>
            /// Writes statusvalue into row 2, column statusindex, of the first FormResume row whose
            /// row 0 holds this channel and address as strings; with no matching row nothing
            /// happens.
            /// </summary>
            public void Update(int channel, int adress, string statusvalue, int statusindex)
            {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                this.channel = channel;

                foreach (string[,] value in FormMain.FormResume)
                {
                    if (value[0, 0] == channel.ToString())
                    {
                        if (value[0, 1] == adress.ToString())
                        {
                            value[2, statusindex] = statusvalue;
                            break;
                        }
                    }
                }
            }

            /// <summary>
            /// The loop stops right after Remove, so the enumeration does not go on over the
            /// changed collection; only the first matching row is removed.
            /// </summary>
            public void Remove(int channel, int adress)
            {
                this.adress = adress;
                this.channel = channel;

                foreach (string[,] value in FormMain.FormResume)
                {
                    if (value[0, 0] == channel.ToString())
                    {
                        if (value[0, 1] == adress.ToString())
                        {
                            FormMain.FormResume.Remove(value);
                            break;
                        }
                    }
                }
            }

            public string StringValue
            {
                get { return statusvalue; }
            }

        }
        #endregion

    }


}
