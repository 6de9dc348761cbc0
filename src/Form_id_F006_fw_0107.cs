/*
 * Drives a device window over Modbus: it reads and writes single holding registers of one station
 * and shows counter values that other code has already gathered into shared blocks. The
 * constructor builds a ModbusUpdateDriver for the current channel. Form_Load reads the settings
 * registers, adds a summary row to FormMain.FormResume and starts ReadingTimer. Each tick reads
 * cached values from FormMain.Blocks through Register, joins 16-bit halves into one number, shows
 * it, and copies it into the summary row through Popis. Writes go through SetMaskValue, which does
 * a read-modify-write on one register, and FormClosed releases the block and removes the summary
 * row.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Channels;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Shared.Data;

namespace Caldelio
{
    public partial class Form_id_F006_fw_0107 : Form
    {

        /// <summary>
        /// Scratch variable for the register most recently registered; it is replaced on every call
        /// to CreateAndRegisterVariable or CreateAndRegisterVariables, so it only holds the latest
        /// register.
        /// </summary>
        Int64CommunicationVariable mStatus;
        /// <summary>
        /// Variables from the last CreateAndRegisterVariables call, one per register, with element
        /// 0 at the start register.
        /// </summary>
        Int64CommunicationVariable[] m100Variables;
        UpdaterItem mStatusItem;
        FormTransferChannel frmTransfer;
        ModbusUpdateDriver mDriver;
        RuntimeValueAttributes attributes;

        /// <summary>
        /// Stays false while readsettings fills the controls, so that
        /// CbBaudrate_SelectedIndexChanged does not write values just read back to the device.
        /// </summary>
        bool allowwrite;
        /// <summary>
        /// Counter register numbers come in pairs: the L register holds the low 16 bits and the U
        /// register the high 16 bits. The pairs for the four counters, actual, last and quarter
        /// time cover registers 1 to 14.
        /// </summary>
        int channel, counter1L = 1, counter1U = 2, counter2L = 3, counter2U = 4;
        int counter3L = 5, counter3U = 6, counter4L = 7, counter4U = 8, actualL = 9, actualU = 10, lastL = 11, lastU = 12, TimeQuarterL = 13, TimeQuarterU = 14;
        /// <summary>
        /// Register numbers of the settings block, 1-based; CreateAndRegisterVariable subtracts one
        /// to get the protocol address. realadresamodulu is the station the window talks to, and
        /// readadresamodulu is the address the device reports.
        /// </summary>
        int br, firmwareversion = 1000, moduleid = 1001, status = 1002, address = 1003, baudrate = 1004, realadresamodulu, readadresamodulu;
        int uptimelsb = 1006, uptimemsb = 1007, eepromwrites = 1010, swreset = 1011;
        int bordersize;
        long longvalue, uptime;
        string lastvalue;
        /// <summary>
        /// Firmware values readfirmware accepts as supported; any other value still loads but is
        /// shown in red.
        /// </summary>
        List<int> fwlist = new List<int> { 107, 108 };

        public Form_id_F006_fw_0107(FormTransferChannel frmTransfer)
        {
            // The channel is taken from a static field before the driver is built, because
            // CreateAndOpenChannelAndDriver uses it to pick the channel object.
            channel = FormTransferChannel.kanal;
            this.frmTransfer = frmTransfer;

            InitializeComponent();
            CreateAndOpenChannelAndDriver();
        }

        /// <summary>
        /// Read-modify-write of one register. On a read failure it shows a message and writes
        /// nothing. Otherwise it clears the mask bits and ORs in setvalue, for example 0x1234 with
        /// mask 0x00FF and setvalue 0x05 gives 0x1205. setvalue is ORed as given, so callers pass
        /// values that stay inside the mask.
        /// </summary>
        private void SetMaskValue(long mask, ushort setvalue, int adress)
        {
            // Registers a fresh variable for this register on every call, so mStatusItem refers to
            // the requested register when it is read and later written.
            CreateAndRegisterVariable(adress);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Input, out attributes, ValueTransformation.No);

            if ((attributes.Quality & ValueQualities.CommunicationFailure) == ValueQualities.CommunicationFailure)
            {
                string message = "Set error!";
                string title = "Set error!";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, button);
            }
            else
            {
                // With mask 0 nothing is cleared, and with setvalue 0 nothing is set, so the
                // current value is written back unchanged.
                longvalue &= ~mask;
                longvalue |= setvalue;
                mStatus.SetInt64Value(ValueSelection.Output, longvalue, attributes, ValueTransformation.No);
                mDriver.WriteItem(mStatusItem);
            }
        }

        /// <summary>
        /// Row 0 identifies the window by channel, address and title and gives the count of values.
        /// Row 1 holds the value names, and row 2 is filled each tick by Popis.Update at indices 0
        /// to 6 in the same order.
        /// </summary>
        private void createresumedata()
        {
            string[,] resumedata = new string[3, 7];
            resumedata[0, (int)SresumeData.Channel] = channel.ToString();
            resumedata[0, (int)SresumeData.Address] = realadresamodulu.ToString();
            resumedata[0, (int)SresumeData.ModuleName] = this.Text;
            // Must match the seven columns of the array and the seven indices ReadingTimer_Tick
            // writes.
            resumedata[0, (int)SresumeData.StatusCount] = "7";

            resumedata[1, 0] = "DI1";
            resumedata[1, 1] = "DI2";
            resumedata[1, 2] = "DI3";
            resumedata[1, 3] = "DI4";
            resumedata[1, 4] = "ACTUAL"; resumedata[1, 5] = "LAST"; resumedata[1, 6] = "Time 1/4";

            FormMain.FormResume.Add(resumedata);
        }

        /// <summary>
        /// Picks the channel object by the kind string stored for this channel; TCPGate and TCP
        /// both use the TCP channel list. The telegram timeout is then set in milliseconds from
        /// FormTransferChannel.timeout.
        /// </summary>
        private void CreateAndOpenChannelAndDriver()
        {
            if (FormMain.COMCHANNEL[channel, 0] == "Serial")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = (IDataUpdateChannel)FormTransferChannel.mSerialChannel[channel];
                mDriver.InitDriver(null);
            }
            if (FormMain.COMCHANNEL[channel, 0] == "TCPGate")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = (IDataUpdateChannel)FormTransferChannel.mTCPChannel[channel];
                mDriver.InitDriver(null);
            }
            if (FormMain.COMCHANNEL[channel, 0] == "TCP")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = (IDataUpdateChannel)FormTransferChannel.mTCPChannel[channel];
                mDriver.InitDriver(null);
            }

            (mDriver.DriverParameters as ModbusDriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds(FormTransferChannel.timeout);
        }

        /// <summary>
        /// Builds a one-register variable for the station realadresamodulu and registers it with
        /// the driver. The register number is 1-based, so status 1002 is read and written at
        /// protocol address 1001. Reads use ReadHoldingRegisters, and writes use
        /// PresetMultipleRegisters at the same address.
        /// </summary>
        private void CreateAndRegisterVariable(int register)
        {
            mStatus = new Int64CommunicationVariable("", "", ValueAccess.ReadOnly, 0, Guid.Empty);
            UpdaterItemsList itemList = new UpdaterItemsList();

            ModbusHWAddress hwa = new ModbusHWAddress();
            // Convert.ToByte throws if the station address is outside 0 to 255, so
            // realadresamodulu must be set before any register is registered.
            hwa.StationNumber = Convert.ToByte(realadresamodulu);
            hwa.AnalogType = AnalogType.InputRegister;
            hwa.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;
            hwa.ReadStartingAddress = register - 1;
            hwa.ReadQuantityInputs = 1;
            hwa.WriteStartingAddress = register - 1;
            hwa.WriteFunctionCode = FunctionCode.PresetMultipleRegisters;

            mStatus.CommunicationParameters = hwa;
            mStatusItem = new UpdaterItem(mStatus);
            itemList.Add(mStatusItem);

            mDriver.RegisterData(itemList);
        }

        /// <summary>
        /// Registers one variable per register of a run starting at startadress. Element i starts
        /// at startadress + i - 1 with quantity length - i, so with status 1002 and length 2,
        /// element 0 reads 1001 for two registers and element 1 reads 1002 for one. mStatus gets
        /// the same address as element 0, and callers update only mStatusItem before reading
        /// m100Variables.
        /// </summary>
        private void CreateAndRegisterVariables(int startadress, int length)
        {
            m100Variables = new Int64CommunicationVariable[length];
            UpdaterItemsList itemList = new UpdaterItemsList();

            for (int i = 0; i < length; i++)
            {
                if (i == 0)
                {
                    mStatus = new Int64CommunicationVariable("States", "", ValueAccess.ReadOnly, 0, Guid.Empty);
                }
                m100Variables[i] = new Int64CommunicationVariable(i.ToString(), "", ValueAccess.ReadOnly, 0, Guid.Empty);

                ModbusHWAddress hwa = new ModbusHWAddress();
                hwa.StationNumber = Convert.ToByte(realadresamodulu);
                hwa.AnalogType = AnalogType.InputRegister;
                hwa.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;
                hwa.ReadStartingAddress = startadress + i - 1;
                hwa.ReadQuantityInputs = length - i;
                if (i == 0)
                {
                    mStatus.CommunicationParameters = hwa;
                    mStatusItem = new UpdaterItem(mStatus);
                    itemList.Add(mStatusItem);
                }

                m100Variables[i].CommunicationParameters = hwa;
                UpdaterItem item = new UpdaterItem(m100Variables[i]);
                itemList.Add(item);
            }
            mDriver.RegisterData(itemList);
        }

        /// <summary>
        /// Reads firmware, module id, address and baud rate in that order, then applies the layout
        /// for the user mode. For stations above 1 the initialization group is disabled.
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
            if (realadresamodulu > 1)
            {
                GbInitialization.Enabled = false;
            }
           
            allowwrite = true;
        }

        /// <summary>
        /// Shows the firmware value in decimal and hex, for example 107 becomes "107 (6B)". A read
        /// error shows in red and stops here, so the unsupported-firmware message is not shown on
        /// top of it.
        /// </summary>
        private void readfirmware()
        {
            CreateAndRegisterVariables(firmwareversion, 1);
            mDriver.UpdateItem(mStatusItem);
            int firmwarevalue = (int)m100Variables[0].GetInt64(ValueSelection.Input, out attributes, ValueTransformation.No);
            if ((attributes.Quality & ValueQuality.Bad) == ValueQuality.Bad)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                LbFirmware.Text = "Firmware: ";
                TbFirmwareHex.Text = "Read error!";
                TbFirmwareHex.BackColor = Color.Red;
                return;
            }

            if (fwlist.Contains(firmwarevalue))
            {
                TbFirmwareHex.BackColor = Color.LightGreen;
                toolTip1.SetToolTip(TbFirmwareHex, "Firmware supported");
            }
            else
            {
                string message = "Unsupported version of firmware! Some functions may not be available.";
                string title = "Unsupported version of firmware!";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, button);
                TbFirmwareHex.BackColor = Color.Red;
                toolTip1.SetToolTip(TbFirmwareHex, "Unsupported version of firmware!");
            }

            LbFirmware.Text = "Firmware: ";
            TbFirmwareHex.Text = Convert.ToString(firmwarevalue) + " (" + string.Format("{0:X}", firmwarevalue) + ")";
        }

        /// <summary>
        /// Compares the module id register with 0xF006. A match shows the value on the normal
        /// background, and any other value is shown in red, in the same decimal and hex form as the
        /// firmware.
        /// </summary>
        private void readmodule()
        {
            CreateAndRegisterVariables(moduleid, 1);
            mDriver.UpdateItem(mStatusItem);
            long modulevalue = m100Variables[0].GetInt64(ValueSelection.Input, out attributes, ValueTransformation.No);

            if (modulevalue == 0xF006)
            {
                string[] text;
                text = this.Text.Split('(');
                LbModul.Text = "Module id:";
                TbModulHexa.Text = Convert.ToString(modulevalue) + " (" + string.Format("{0:X}", modulevalue) + ")";
                toolTip1.SetToolTip(TbModulHexa, Convert.ToString(modulevalue) + " (" + string.Format("{0:X}", modulevalue) + ")");
                TbModulHexa.BackColor = System.Drawing.SystemColors.Control;
            }
            else
            {
                TbModulHexa.Text = Convert.ToString(modulevalue) + " (" + string.Format("{0:X}", modulevalue) + ")";
                toolTip1.SetToolTip(TbModulHexa, Convert.ToString(modulevalue) + " (" + string.Format("{0:X}", modulevalue) + ")");
                TbModulHexa.BackColor = System.Drawing.Color.Red;
            }
        }

        /// <summary>
        /// Reads status and address together as a two-register run, because status 1002 and address
        /// 1003 are adjacent.
        /// </summary>
        private void readaddress()
        {
            System.Threading.Thread.Sleep(100);

            CreateAndRegisterVariables(status, 2);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            long statevalue = m100Variables[0].GetInt64(ValueSelection.Input, out attributes, ValueTransformation.No);
            long addressvalue = m100Variables[1].GetInt64(ValueSelection.Input, out attributes, ValueTransformation.No);

            // Only the low byte holds the address; for example 0x0203 gives 3.
            readadresamodulu = Convert.ToInt32(addressvalue & 0x00FF);

            // Status bit 0x0100 marks the device as being in INIT; the same bit drives the Init
            // label in ReadingTimer_Tick.
            if ((statevalue & 0x0100) > 0)
            {
                TbAddress.Text = Convert.ToString(readadresamodulu) + " (INIT)";
                TbAddress.BackColor = Color.Yellow;
            }
            else
            {
                TbAddress.Text = Convert.ToString(readadresamodulu);
                TbAddress.BackColor = SystemColors.Control;
                if (readadresamodulu != realadresamodulu) TbAddress.BackColor = Color.Red;
            }
            // Seeds the new-address box with the address read from the device.
            CbNewAddress.Text = Convert.ToString(readadresamodulu);
        }

        /// <summary>
        /// The device stores a code from 10 to 17 that stands for 1200 to 115200 baud in the order
        /// listed. Any other code leaves the box text unchanged and turns it red.
        /// </summary>
        private void readbaudrate()
        {
            CreateAndRegisterVariables(baudrate, 1);
            mDriver.UpdateItem(mStatusItem);
            CbBaudrate.BackColor = System.Drawing.SystemColors.Window;

            longvalue = m100Variables[0].GetInt64(ValueSelection.Input, out attributes, ValueTransformation.No);
            // Setting CbBaudrate.Text can select an item and raise SelectedIndexChanged.
            // allowwrite is false during readsettings, so that handler does not write the value
            // back.
            br = Convert.ToInt16(longvalue & 0xFFFF);
            if (br == 10) CbBaudrate.Text = "1200";
            else if (br == 11) CbBaudrate.Text = "2400";
            else if (br == 12) CbBaudrate.Text = "4800";
            else if (br == 13) CbBaudrate.Text = "9600";
            else if (br == 14) CbBaudrate.Text = "19200";
            else if (br == 15) CbBaudrate.Text = "38400";
            else if (br == 16) CbBaudrate.Text = "57600";
            else if (br == 17) CbBaudrate.Text = "115200";
            else CbBaudrate.BackColor = System.Drawing.Color.Red;
        }

        /// <summary>
        /// Sets the size and which groups are shown for each user mode: lite is narrow and
        /// read-only, user is wide without initialization, service is wide and tall with
        /// initialization. Any other mode string leaves the layout unchanged.
        /// </summary>
        private void readusermode()
        {
            if (FormMain.programuser == "lite")
            {
                ChangeFormSize(310, 340);
                LbBaudrate.Visible = false;
                CbBaudrate.Visible = false;
                GbInitialization.Visible = false;
                PbMinSize.Visible = false;
                PbMaxSize.Visible = false;
                GbCounters.Enabled = false;

                GbCountersClear.Visible = false;
            }

            if (FormMain.programuser == "service")
            {
                ChangeFormSize(470, 460);
                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                GbInitialization.Visible = true;
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
                GbCounters.Enabled = true;

                GbCountersClear.Visible = true;
            }

            if (FormMain.programuser == "user")
            {
                ChangeFormSize(470, 340);
                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
                GbInitialization.Visible = false;
                GbCounters.Enabled = true;

                GbCountersClear.Visible = true;
            }
        }

        private void readnastaveni()
        {

        }

        /// <summary>
        /// Pauses the timer so that no tick runs while the modal message box is open and the writes
        /// are in progress. It sets bit 0x0001 in status, then rewrites the address register with
        /// its current value.
        /// </summary>
        private void writealltoeeprom()
        {
            ReadingTimer.Enabled = false;
          SetMaskValue(0x0001, 0x0001, status);
          SetMaskValue(0x0000, (ushort)0, address);
          string message = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
          string title = "Writing to EEPROM finished";
          MessageBoxButtons button = MessageBoxButtons.OK;
          DialogResult result = MessageBox.Show(message, title, button);
          ReadingTimer.Enabled = true;
        }

        /// <summary>
        /// Writes 0x0010 to the whole status register, not a masked bit. It then reads status again
        /// and takes bit 0x0400 as success, in which case all settings are reread.
        /// </summary>
        private void iniceeprom()
        {
            TbInfo.Text = "";
            TbInfo.AppendText("Initializating eeprom...\r\n");

            long iniceepromval = 0x0010;
            CreateAndRegisterVariable(status);
            long stateval = mStatus.GetInt64(ValueSelection.Input, out attributes, ValueTransformation.No);
            stateval = iniceepromval;
            mStatus.SetInt64Value(ValueSelection.Output, stateval, attributes, ValueTransformation.No);
            mDriver.WriteItem(mStatusItem);

            CreateAndRegisterVariable(status);
            mDriver.UpdateItem(mStatusItem);
            string statevalue = mStatus.GetInt64(ValueSelection.Input, out attributes, ValueTransformation.ReverseAdjusted).ToString();

            if ((Convert.ToInt32(statevalue) & 0x0400) > 0)
            {
                readsettings();
                TbInfo.AppendText("Initialization eeprom: OK!\r\n");
            }
            else
            {
                TbInfo.AppendText("Initialization eeprom: Failed!\r\n");
            }
        }

        /// <summary>
        /// Sets status bit 0x0002, then polls status up to three times, 100 ms apart, for bit
        /// 0x2000. When that bit appears it writes 1 into the low four bits of swreset and reports
        /// success; if it never appears it reports a reset error.
        /// </summary>
        private void reset()
        {
            ReadingTimer.Enabled = false;
            SetMaskValue(0x0002, 0x0002, status);

            bool resetdone = false;
            for (int x = 0; x < 3; x++)
            {
                CreateAndRegisterVariables(status, 1);
                mDriver.UpdateItem(mStatusItem);
                long statevalue = m100Variables[0].GetInt64(ValueSelection.Input, out attributes, ValueTransformation.No);
                if ((statevalue & 0x2000) > 0)
                {
                    SetMaskValue(0x000F, 1, swreset);
                    string message = "SW reset OK!";
                    string title = "SW reset";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, button, MessageBoxIcon.Asterisk);
                    resetdone = true;
                    break;
                }
                System.Threading.Thread.Sleep(100);
            }
            if (!resetdone)
            {
                string message = "Reset error!";
                string title = "Reset error!";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, button);
            }

            ReadingTimer.Enabled = true;
        }
        //formload
        private void Form_Load(object sender, EventArgs e)
        {
            // realadresamodulu is set before readsettings because every register variable uses it
            // as the station number. The summary row must exist before the timer starts, since
            // each tick writes into it.
            bordersize = SystemInformation.FrameBorderSize.Width;
            realadresamodulu = FormTransferChannel.adress;
            readsettings();
            createresumedata();
            ReadingTimer.Enabled = true;
        }

        private void Form_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stops the timer first so that no tick reads the block or the summary row after they
            // are removed.
            ReadingTimer.Enabled = false;
            frmTransfer.BlockRemove(realadresamodulu);
            Popis p = new Popis();
            p.Remove(channel, realadresamodulu);
        }

        private void Form_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set on the form, so these keys work whichever control has focus. F1
            // opens help topic 400 from the chm next to the executable.
            if (e.KeyCode == Keys.F5) readsettings();
            if (e.KeyCode == Keys.F8) writealltoeeprom();

            if (e.KeyCode == Keys.F1)
            {
                Help.ShowHelp(this, Application.StartupPath.ToString() + "\\modcomtool.chm", HelpNavigator.TopicId, "400");
            }
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }

        private void graphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            graph_demo.FormGraph newFormGraph = new graph_demo.FormGraph();
            newFormGraph.Show();
        }

        private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The last argument selects the mode: false here for creating a list, true in
            // openSettingFileToolStripMenuItem_Click for opening one.
            FormRegisterList newFormRegisterList = new FormRegisterList(frmTransfer, LbModul.Text, realadresamodulu, channel, false);
            newFormRegisterList.Show();
        }

        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormRegisterList newFormRegisterList = new FormRegisterList(frmTransfer, LbModul.Text, realadresamodulu, channel, true);
            newFormRegisterList.Show();
        }

        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            readsettings();
        }

        /// <summary>
        /// Switches to the narrow layout and swaps which resize picture is visible. Both pictures
        /// sit at the same spot, so only one shows at a time.
        /// </summary>
        private void PbMinSize_Click(object sender, EventArgs e)
        {
            ChangeFormSize(310, 340);
            PbMaxSize.Visible = true;
            PbMinSize.Visible = false;
            GbInitialization.Visible = false;
            GbCountersClear.Visible = false;
        }

        /// <summary>
        /// Goes back to the wide layout; only service mode also grows taller and shows
        /// initialization.
        /// </summary>
        private void PbMaxSize_Click(object sender, EventArgs e)
        {
            ChangeFormSize(470, 340);
            GbCountersClear.Visible = true;
            PbMaxSize.Visible = false;
            PbMinSize.Visible = true;
            if (FormMain.programuser == "service")
            {
                ChangeFormSize(470, 460);
                GbInitialization.Visible = true;
            }
        }

        /// <summary>
        /// Reads only cached values from FormMain.Blocks, not from the device. Register 1 is used
        /// first to get the block's error flag for the connection label.
        /// </summary>
        private void ReadingTimer_Tick(object sender, EventArgs e)
        {
            Register r = new Register(channel, realadresamodulu, 1);
            Popis p = new Popis();
            if (r.ErrorValue == 1)
            {
                toolStripStatusSTATUS.BackColor = Color.Red;
                toolStripStatusSTATUS.Text = "Disconnected!";
            }
            else
            {
                toolStripStatusSTATUS.BackColor = Color.Transparent;
                toolStripStatusSTATUS.Text = "Connected...";
            }

            //count1
            r.Update(channel, realadresamodulu, counter1L);
            long datal = r.LongValue;
            r.Update(channel, realadresamodulu, counter1U);
            long datah = r.LongValue;
            // Joins the two 16-bit halves, for example low 5 and high 2 give 5 + 131072 = 131077.
            longvalue = datal + (datah << 16);
            TbCNT1.Text = Convert.ToString(longvalue);
            // Index 0 here, and 1 to 6 below, are the summary columns set up in createresumedata.
            p.Update(channel, realadresamodulu, TbCNT1.Text, 0);

            //count2
            r.Update(channel, realadresamodulu, counter2L);
            datal = r.LongValue;
            r.Update(channel, realadresamodulu, counter2U);
            datah = r.LongValue;
            longvalue = datal + (datah << 16);
            TbCNT2.Text = Convert.ToString(longvalue);
            p.Update(channel, realadresamodulu, TbCNT2.Text, 1);

            //count3
            r.Update(channel, realadresamodulu, counter3L);
            datal = r.LongValue;
            r.Update(channel, realadresamodulu, counter3U);
            datah = r.LongValue;
            longvalue = datal + (datah << 16);
            TbCNT3.Text = Convert.ToString(longvalue);
            p.Update(channel, realadresamodulu, TbCNT3.Text, 2);

            //count4
            r.Update(channel, realadresamodulu, counter4L);
            datal = r.LongValue;
            r.Update(channel, realadresamodulu, counter4U);
            datah = r.LongValue;
            longvalue = datal + (datah << 16);
            TbCNT4.Text = Convert.ToString(longvalue);
            p.Update(channel, realadresamodulu, TbCNT4.Text, 3);

            //actual
            r.Update(channel, realadresamodulu, actualL);
            datal = r.LongValue;
            r.Update(channel, realadresamodulu, actualU);
            datah = r.LongValue;
            longvalue = datal + (datah << 16);
            TbACTUAL.Text = Convert.ToString(longvalue);
            p.Update(channel, realadresamodulu, TbACTUAL.Text, 4);

            //last
            r.Update(channel, realadresamodulu, lastL);
            datal = r.LongValue;
            r.Update(channel, realadresamodulu, lastU);
            datah = r.LongValue;
            longvalue = datal + (datah << 16);
            TbLAST.Text = Convert.ToString(longvalue);
            p.Update(channel, realadresamodulu, TbLAST.Text, 5);

            //TimeQuarter
            r.Update(channel, realadresamodulu, TimeQuarterL);
            datal = r.LongValue;
            r.Update(channel, realadresamodulu, TimeQuarterU);
            datah = r.LongValue;
            longvalue = datal + (datah << 16);
            TbTimeQuarter.Text = Convert.ToString(longvalue);
            p.Update(channel, realadresamodulu, TbTimeQuarter.Text, 6);

            r.Update(channel, realadresamodulu, status);
            // Shows the Init label while status bit 0x0100 is set.
            if ((r.LongValue & 0x0100) == 0x0000) toolStripStatusINIT.Visible = false;
            else toolStripStatusINIT.Visible = true;

            r.Update(channel, realadresamodulu, uptimelsb);
            uptime = Convert.ToInt64(r.LongValue);
            r.Update(channel, realadresamodulu, uptimemsb);
            // Uptime is joined the same way as the counters: the low register plus the high
            // register shifted left by 16.
            toolStripStatusUPTIME.Text = Convert.ToString((uptime) + Convert.ToInt64((r.LongValue << 16)));

            r.Update(channel, realadresamodulu, eepromwrites);
            toolStripStatusEEPROMWRITE.Text = Convert.ToString(r.LongValue);
        }

        /// <summary>
        /// Maps the chosen text back to the device code from 10 to 17 and replaces the whole
        /// register, using mask 0xFFFF.
        /// </summary>
        private void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbBaudrate.Text == "1200") br = 10;
                if (CbBaudrate.Text == "2400") br = 11;
                if (CbBaudrate.Text == "4800") br = 12;
                if (CbBaudrate.Text == "9600") br = 13;
                if (CbBaudrate.Text == "19200") br = 14;
                if (CbBaudrate.Text == "38400") br = 15;
                if (CbBaudrate.Text == "57600") br = 16;
                if (CbBaudrate.Text == "115200") br = 17;
                ushort value = (ushort)(br);
                SetMaskValue(0xFFFF, value, baudrate);
                CbBaudrate.BackColor = System.Drawing.SystemColors.Window;
            }
        }

        /// <summary>
        /// Setting equal minimum and maximum sizes locks the window at that size. The width adds
        /// FormMain.BorderWidth to the requested width.
        /// </summary>
        private void ChangeFormSize(int width, int height)
        {
            this.MinimumSize = new Size(width + FormMain.BorderWidth, height);
            this.MaximumSize = this.MinimumSize;
            this.Size = this.MinimumSize;
        }

        private void BtInitialization_Click(object sender, EventArgs e)
        {
            iniceeprom();
        }

        private void BtWriteAllToEeprom_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }

        /// <summary>
        /// Accepts addresses from 1 to 255 and writes only the low byte, so the upper byte of the
        /// address register is kept. Any other number, for example 300, is reverted to lastvalue.
        /// Non-numeric text such as "abc" makes Convert.ToInt16 throw, and the catch reverts it
        /// too.
        /// </summary>
        private void CbNewAddress_SelectedIndexChanged(object sender, EventArgs e)
        {

            try
            {
                if (Convert.ToInt16(CbNewAddress.Text) > 255 || Convert.ToInt16(CbNewAddress.Text) <= 0)
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    ushort value = (ushort)(Convert.ToInt16(CbNewAddress.Text));
                    SetMaskValue(0x00FF, value, address);
                    lastvalue = CbNewAddress.Text;
                }

            }
            catch (Exception)
            {
                CbNewAddress.Text = lastvalue;
            }
        }

        private void sWResetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            reset();
        }

        /// <summary>
        /// Each clear writes zero to both halves as two separate read-modify-writes.
        /// </summary>
        private void BtClearCNT1_Click(object sender, EventArgs e)
        {
            SetMaskValue(0xFFFF, 0, counter1L);
            SetMaskValue(0xFFFF, 0, counter1U);
        }

        private void BtClearCNT2_Click(object sender, EventArgs e)
        {
            SetMaskValue(0xFFFF, 0, counter2L);
            SetMaskValue(0xFFFF, 0, counter2U);
        }

        private void BtClearCNT3_Click(object sender, EventArgs e)
        {
            SetMaskValue(0xFFFF, 0, counter3L);
            SetMaskValue(0xFFFF, 0, counter3U);
        }

        private void BtClearCNT4_Click(object sender, EventArgs e)
        {
            SetMaskValue(0xFFFF, 0, counter4L);
            SetMaskValue(0xFFFF, 0, counter4U);
        }

        private void BtClearActual_Click(object sender, EventArgs e)
        {
            SetMaskValue(0xFFFF, 0, actualL);
            SetMaskValue(0xFFFF, 0, actualU);
        }

        private void BtClearLast_Click(object sender, EventArgs e)
        {
            SetMaskValue(0xFFFF, 0, lastL);
            SetMaskValue(0xFFFF, 0, lastU);
        }

        private void BtClearTime14_Click(object sender, EventArgs e)
        {
            SetMaskValue(0xFFFF, 0, TimeQuarterL);
            SetMaskValue(0xFFFF, 0, TimeQuarterU);
        }

        /// <summary>
        /// Remembers the text on entry so that invalid input can be reverted to it.
        /// </summary>
        private void CbNewAddress_Enter(object sender, EventArgs e)
        {
            lastvalue = CbNewAddress.Text;
        }

        /// <summary>
        /// Same validation and write as on selection, run when Enter is pressed.
        /// </summary>
        private void CbNewAddress_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {

                try
                {
                    if (Convert.ToInt16(CbNewAddress.Text) > 255 || Convert.ToInt16(CbNewAddress.Text) <= 0)
                    {
                        CbNewAddress.Text = lastvalue;
                    }
                    else
                    {
                        ushort value = (ushort)(Convert.ToInt16(CbNewAddress.Text));
                        SetMaskValue(0x00FF, value, address);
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
        /// Same validation and write again when focus leaves, so a typed address is written even
        /// without Enter.
        /// </summary>
        private void CbNewAddress_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToInt16(CbNewAddress.Text) > 255 || Convert.ToInt16(CbNewAddress.Text) <= 0)
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    ushort value = (ushort)(Convert.ToInt16(CbNewAddress.Text));
                    SetMaskValue(0x00FF, value, address);
                    lastvalue = CbNewAddress.Text;
                }

            }
            catch (Exception)
            {
                CbNewAddress.Text = lastvalue;
            }
        }

        /// <summary>
        /// Looks up one register in the cached blocks of a channel. Each block is a long[,] whose
        /// row 0 holds station, first register, length and error flag, row 1 holds the values, and
        /// row 2 holds values converted to text. The first block for the station that covers the
        /// register is used.
        /// </summary>
        private class Register
        {
            int channel;
            int adress;
            int register;
            long longvalue;
            string stringvalue;
            int errorvalue;

            public Register(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                this.channel = channel;

                // If no block matches, the fields keep their defaults, which are 0 for the value
                // and error flag and null for the text.
                foreach (long[,] doplneksem in FormMain.Blocks[this.channel])
                {
                    if (doplneksem[0, 0] == Convert.ToInt64(adress))
                    {
                        // The upper bound first + length is excluded, so a block starting at 1
                        // with length 14 accepts registers 1 to 14.
                        if (doplneksem[0, 1] <= register & register < doplneksem[0, 2] + doplneksem[0, 1])
                        {
                            // The value's column is the offset from the block's first register, so
                            // register 3 in a block starting at 1 is column 2.
                            longvalue = doplneksem[1, (register - doplneksem[0, 1])];
                            stringvalue = Convert.ToString(doplneksem[2, register - doplneksem[0, 1]]);
                            errorvalue = Convert.ToInt32((doplneksem[0, 3]));
                            return;
                        }
                    }
                }
            }

            /// <summary>
            /// Repeats the constructor's lookup for another register on the same object. If nothing
            /// matches, the values from the previous lookup stay, so a later read can return a
            /// stale number. this.channel is not updated here.
            /// </summary>
            public void Update(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;

                foreach (long[,] doplneksem in FormMain.Blocks[channel])
                {
                    if (doplneksem[0, 0] == Convert.ToInt64(adress))
                    {
                        if (doplneksem[0, 1] <= register & register < doplneksem[0, 2] + doplneksem[0, 1])
                        {
                            longvalue = doplneksem[1, (register - doplneksem[0, 1])];
                            stringvalue = Convert.ToString(doplneksem[2, register - doplneksem[0, 1]]);
                            errorvalue = Convert.ToInt32((doplneksem[0, 3]));
                            return;
                        }
                    }
                }
            }

            public long LongValue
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

        /// <summary>
        /// Finds the summary row in FormMain.FormResume by comparing channel and address as
        /// strings. Only the first matching row is changed.
        /// </summary>
        private class Popis
        {
            int channel;
            int adress;
            string statusvalue;
            int statusindex;

            public Popis()
            {
            }

            public void Update(int channel, int adress, string statusvalue, int statusindex)
            {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                this.channel = channel;
                foreach (string[,] doplneksem in FormMain.FormResume)
                {
                    if (doplneksem[0, (int)SresumeData.Channel] == channel.ToString())
                    {
                        if (doplneksem[0, (int)SresumeData.Address] == adress.ToString())
                        {
                            // Writes into row 2 of the shared array, which is the row
                            // createresumedata left for live values.
                            doplneksem[2, statusindex] = statusvalue;
                            return;
                        }
                    }
                }
            }

            public void Remove(int channel, int adress)
            {
                this.adress = adress;
                this.channel = channel;

                foreach (string[,] doplneksem in FormMain.FormResume)
                {
                    if (doplneksem[0, (int)SresumeData.Channel] == channel.ToString())
                    {
                        if (doplneksem[0, (int)SresumeData.Address] == adress.ToString())
                        {
                            // Returns right after removing, so the loop does not go on over the
                            // changed collection, and only the first matching row is removed.
                            FormMain.FormResume.Remove(doplneksem);
                            return;
                        }
                    }
                }
            }

            public string StringValue
            {
                get { return statusvalue; }
            }
        }
    }
}
