/*
 * Runs a settings window for one Modbus module on a chosen channel. It reads holding registers 0
 * to 5 into the controls and writes edits back: the id, firmware, address and flags, baud code,
 * and analog input range codes. Every access first builds fresh variables for one register or a
 * small block and registers them with the shared ModbusUpdateDriver; only then does it update or
 * write that item. So mStatus and mStatusItem describe the most recent request. Single-field edits
 * go through SetMaskValue, a read-modify-write that changes only the bits under a mask. The
 * allowwrite flag is cleared while register values are loaded into combo boxes, so the change
 * handlers those loads trigger do not write back. The constructor opens the driver, and Load then
 * sets the station address and reads everything.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Shared.Channels;
using System.IO.Ports;
using System.Threading;
using ModComTool;

namespace Caldelio
{
    public partial class Form_id_033A_fw_0101
    {
        /// <summary>
        /// Each CreateAndRegisterVariables or CreateAndRegisterVariables100 call replaces mStatus
        /// and mStatusItem. The methods that update, read or write them rely on that call coming
        /// just before.
        /// </summary>
        Int64CommunicationVariable mStatus;
        /// <summary>
        /// Holds one variable per word of the last block requested from
        /// CreateAndRegisterVariables100. Index 0 is the block's first register.
        /// </summary>
        Int64CommunicationVariable[] m100Variables;
        UpdaterItem mStatusItem;
        FormTransferChannel frmTransfer;
        ModbusUpdateDriver mDriver;
        /// <summary>
        /// Quality output of the latest GetInt64 call that writes to this field. SetMaskValue also
        /// passes it back in with the written value.
        /// </summary>
        RuntimeValueAttributes attributes;
        Calib kalibrator;
        double doublevalue;
        /// <summary>
        /// readadresamodulu is the address the module reports in the low byte of register 3.
        /// realadresamodulu is the station number this window talks to, set from
        /// FormTransferChannel.adress on load. readaddress colours the address box red when they
        /// differ.
        /// </summary>
        int readadresamodulu;
        int realadresamodulu;
        int bordersize;
        int channel;
        /// <summary>
        /// Baud code shared by readbaudrate and CbBaudrate_SelectedIndexChanged. It keeps the last
        /// code read or chosen.
        /// </summary>
        int br=0;
        long longvalue;
        long uptime;
        long value;
        /// <summary>
        /// While false, the range and baud combo handlers skip their register writes.
        /// </summary>
        bool allowwrite = false;
        /// <summary>
        /// Address text restored when an entry in CbNewAddress is rejected. It is set on Enter and
        /// after each accepted write.
        /// </summary>
        string lastvalue;
        string vysledek;
        double vyctena;
        /// <summary>
        /// Firmware numbers readfirmware marks as supported. Any other number gives a warning, but
        /// the value is still shown.
        /// </summary>
        List<int> fwlist = new List<int> { 101 };
        

        /// <summary>
        /// Port names are captured once, when the form object is created.
        /// </summary>
        private string[] ports = SerialPort.GetPortNames();
        public Form_id_033A_fw_0101(FormTransferChannel frmTransfer)
        {
            // channel must be set before CreateAndOpenChannelAndDriver, which indexes
            // FormMain.COMCHANNEL and the channel arrays by it. The station address is set only
            // later, in Form560_Load.
            this.channel = FormTransferChannel.kanal;
            this.frmTransfer = frmTransfer;
            InitializeComponent();
            CreateAndOpenChannelAndDriver();
        }
        /// <summary>
        /// Read-modify-write of one holding register: it registers the register, updates it, clears
        /// the mask bits, ORs in setvalue and writes the word back. Example: register 3 = 0x0D05
        /// and SetMaskValue(0x00FF, 7, 3) give 0x0D05 &amp; ~0x00FF = 0x0D00, then 0x0D07.
        /// </summary>
        private void SetMaskValue(long mask, long setvalue, int adress)
        {
            CreateAndRegisterVariables(adress);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Refresh, out attributes, ValueTransformation.AutoFormat);
            // On ACCESS_DENIED nothing is written, and only the message box reports it.
            if ((attributes.Quality & CommunicationQualities.ACCESS_DENIED) == CommunicationQualities.ACCESS_DENIED)
            {
                string message = "Set error!";
                string caption = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
            }
            else
            {
                longvalue &= ~mask;
                // setvalue is ORed as given, not masked, so every caller passes a value already
                // shifted into the mask's bits.
                longvalue |= (setvalue);
                mStatus.SetInt64Value(ValueSelection.Write, longvalue, attributes, ValueTransformation.AutoFormat);
                mDriver.WriteItem(mStatusItem);
            }
        }
        /// <summary>
        /// The first column of FormMain.COMCHANNEL picks the channel source. "Serial" uses
        /// mSerialChannel, and both "TCPGate" and "TCP" use mTCPChannel. Each case builds and
        /// initialises the driver the same way.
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
            (mDriver.DriverParameters as ModbusDriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds(FormTransferChannel.timeout);
        }
        /// <summary>
        /// Builds one single-word item that reads with the read-holding-registers function and
        /// writes with the write-multiple-registers function at the same address. It registers that
        /// item with the driver.
        /// </summary>
        private void CreateAndRegisterVariables(int register)
        {
            mStatus = new Int64CommunicationVariable("", "", ValueAccess.Read, (long)0, Guid.Empty);
            UpdaterItemsList registerList = new UpdaterItemsList();
            ModbusHWAddress mbAddr = new ModbusHWAddress();
            // Convert.ToByte throws OverflowException for a station number above 255.
            // realadresamodulu must be set, as Load does, before any register access.
            mbAddr.StationNumber = System.Convert.ToByte(realadresamodulu);
            mbAddr.AnalogType = AnalogType.Word;
            mbAddr.ReadFunctionCode = FunctionCode.ReadAOHoldingRegistersCode;
            // Register numbers count from 0, as this window's own poll and calibration count them.
            mbAddr.ReadStartingAddress = register;
            mbAddr.ReadQuantityInputs = 1;
            mbAddr.WriteStartingAddress = register;
            mbAddr.WriteFunctionCode = FunctionCode.WriteMultipleAOHoldingRegistersCode;
            mStatus.CommunicationParameters = mbAddr;
            mStatusItem = new UpdaterItem(mStatus);
            registerList.Add(mStatusItem);
            mDriver.RegisterData(registerList);
        }
        /// <summary>
        /// Builds read-only items for a block of length words starting at startadress. It sets no
        /// write address or write function code. mStatus is built for word 0 with the same address
        /// object as m100Variables[0], and callers pass its item to UpdateItem before reading
        /// m100Variables.
        /// </summary>
        private void CreateAndRegisterVariables100(int startadress, int length)
        {
            m100Variables = new Int64CommunicationVariable[length];
            UpdaterItemsList registerList = new UpdaterItemsList();
            for (int i = 0; i < length; i++)
            {
                if (i == 0)
                {
                    mStatus = new Int64CommunicationVariable("States", "", ValueAccess.Read, (long)0, Guid.Empty);
                }
                m100Variables[i] = new Int64CommunicationVariable(i.ToString(), "", ValueAccess.Read, (long)0, Guid.Empty);
                ModbusHWAddress mbAddr = new ModbusHWAddress();
                mbAddr.StationNumber = System.Convert.ToByte(realadresamodulu);
                mbAddr.AnalogType = AnalogType.Word;
                mbAddr.ReadFunctionCode = FunctionCode.ReadAOHoldingRegistersCode;
                // Variable i starts at word i of the block and covers the rest of it. For start
                // 4 and length 2: i = 0 reads from 4 with quantity 2, and i = 1 reads from 5 with
                // quantity 1.
                mbAddr.ReadStartingAddress = startadress + i;
                mbAddr.ReadQuantityInputs = length - i;
                if (i == 0)
                {
                    mStatus.CommunicationParameters = mbAddr;
                    mStatusItem = new UpdaterItem(mStatus);
                    registerList.Add(mStatusItem);
                }
                m100Variables[i].CommunicationParameters = mbAddr;
                UpdaterItem mM100Item = new UpdaterItem(m100Variables[i]);
                registerList.Add(mM100Item);
            }
            mDriver.RegisterData(registerList);
        }
        /// <summary>
        /// Loads every field in a fixed order while allowwrite is false, then sets it back to true.
        /// Firmware comes first, so a read failure shows its error before the other reads.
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
            // The initialization group stays enabled only when the window's station address is 0
            // or 1.
            if (realadresamodulu > 1)
            {
                GbInitialization.Enabled = false;
            }
            allowwrite = true;
        }
        /// <summary>
        /// Reads the firmware number from register 1 and colours the box green or red, depending on
        /// fwlist.
        /// </summary>
        private void readfirmware()
        {
            CreateAndRegisterVariables100(1, 1);
            mDriver.UpdateItem(mStatusItem);
            int firmware = (int)m100Variables[0].GetInt64(ValueSelection.Refresh, out attributes, ValueTransformation.AutoFormat);
            // With Bad quality it shows the error and returns before the version check, leaving
            // the box red.
            if ((attributes.Quality & ValueQuality.Bad) == ValueQuality.Bad)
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
                string message = "Unsupported version of firmware! Some functions may not be available.";
                string caption = "Unsupported version of firmware!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                TbFirmwareHex.BackColor = Color.Red;
                toolTip1.SetToolTip(TbFirmwareHex, "Unsupported version of firmware!");
            }
            LbFirmware.Text = "Firmware: ";
            // Shows decimal and hex side by side. For example, 101 becomes "101 (65)".
            TbFirmwareHex.Text = Convert.ToString(firmware) + " (" + (String.Format("{0:X}", firmware)) + ")";
        }
        /// <summary>
        /// Reads register 0 and compares it with 0x033A. A match shows "826 (33A)" on the normal
        /// background; any other value is shown in red.
        /// </summary>
        private void readmodule()
        {
            CreateAndRegisterVariables100(0, 1);
            mDriver.UpdateItem(mStatusItem);
            long module = m100Variables[0].GetInt64(ValueSelection.Refresh, out attributes, ValueTransformation.AutoFormat);
            if (module == 0x033A)
            {
                LbModul.Text = "Module id:";
                TbModulHexa.Text = Convert.ToString(module) + " (" + (String.Format("{0:X}", module)) + ")";
                toolTip1.SetToolTip(TbModulHexa, Convert.ToString(module) + " (" + (String.Format("{0:X}", module)) + ")");
                TbModulHexa.BackColor = SystemColors.Control;
            }
            else
            {
                TbModulHexa.Text = Convert.ToString(module) + " (" + (String.Format("{0:X}", module)) + ")";
                toolTip1.SetToolTip(TbModulHexa, Convert.ToString(module) + " (" + (String.Format("{0:X}", module)) + ")");
                TbModulHexa.BackColor = Color.Red;
            }
        }
        /// <summary>
        /// Reads registers 2 and 3 as one two-word block. The local attributes hides the field, so
        /// this method leaves the field's quality unchanged.
        /// </summary>
        private void readaddress()
        {
            System.Threading.Thread.Sleep(100);
            CreateAndRegisterVariables100(2, 2);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            long addr = m100Variables[0].GetInt64(ValueSelection.Refresh, out attributes, ValueTransformation.AutoFormat);
            long addressRegister = m100Variables[1].GetInt64(ValueSelection.Refresh, out attributes, ValueTransformation.AutoFormat);
            readadresamodulu = Convert.ToInt32(addressRegister & 0xff);
            // Bit 8 (value 256) of register 2 marks init mode. The low byte of the second word,
            // register 3, holds the address.
            if ((addr & 256) > 0)
            {
                TbAddress.Text = Convert.ToString(readadresamodulu) + " (INIT)";
                TbAddress.BackColor = Color.Yellow;
            }
            else
            {
                TbAddress.Text = Convert.ToString(readadresamodulu);
                TbAddress.BackColor = SystemColors.Control;
                // The reported address is compared with the window's station number only outside
                // init mode.
                if (readadresamodulu != realadresamodulu)
                {
                    TbAddress.BackColor = Color.Red;
                }
            }
            // The read address becomes the starting text of the new-address combo.
            CbNewAddress.Text = Convert.ToString(readadresamodulu);
        }
        private void readbaudrate()
        {
            CreateAndRegisterVariables100(3, 1);
            mDriver.UpdateItem(mStatusItem);
            // The colour is reset before each read, so red marks only the latest unknown code.
            CbBaudrate.BackColor = SystemColors.Window;
            longvalue = m100Variables[0].GetInt64(ValueSelection.Refresh, out attributes, ValueTransformation.AutoFormat);
            // The code is the high byte of register 3: 10..17 map to 1200..115200 baud in order.
            // CbBaudrate_SelectedIndexChanged uses the reverse mapping, so the two must change
            // together. Any other code leaves the text as it was and turns the box red.
            br = System.Convert.ToInt16((longvalue & 0xff00) >> 8);
            if (br == 10)
            {
                CbBaudrate.Text = ("1200");
            }
            else if (br == 11)
            {
                CbBaudrate.Text = ("2400");
            }
            else if (br == 12)
            {
                CbBaudrate.Text = ("4800");
            }
            else if (br == 13)
            {
                CbBaudrate.Text = ("9600");
            }
            else if (br == 14)
            {
                CbBaudrate.Text = ("19200");
            }
            else if (br == 15)
            {
                CbBaudrate.Text = ("38400");
            }
            else if (br == 16)
            {
                CbBaudrate.Text = ("57600");
            }
            else if (br == 17)
            {
                CbBaudrate.Text = ("115200");
            }
            else
                CbBaudrate.BackColor = Color.Red;
        }
        /// <summary>
        /// Sets the window size and which groups are shown for the "lite", "service" and "user"
        /// modes. Any other value of FormMain.programuser leaves the layout as designed.
        /// </summary>
        private void readusermode()
        {
            if (FormMain.programuser == "lite")
            {
                ChangeFormSize(310, 300);
                GbInitialization.Visible = false;
                PbMinSize.Visible = false;
                PbMaxSize.Visible = false;
                GbAnalogInputs.Enabled = false;
                GbSettings.Visible = false;
                CbAll.Visible = false;
                Lball.Visible = false;
            }
            if (FormMain.programuser == "service")
            {
                ChangeFormSize(640, 455);
                GbInitialization.Visible = true;
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
                GbAnalogInputs.Enabled = true;
                GbSettings.Visible = true;
                CbAll.Visible = true;
                Lball.Visible = true;

            }
            if (FormMain.programuser == "user")
            {
                ChangeFormSize(470, 300);
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
                GbInitialization.Visible = false;
                GbAnalogInputs.Enabled = true;
                GbSettings.Visible = true;
                CbAll.Visible = false;
                Lball.Visible = false;
            }
        }
        /// <summary>
        /// Delegates straight to ReadAIRange.
        /// </summary>
        private void readnastaveni()
        {
            ReadAIRange();
        }

        /// <summary>
        /// Reads registers 4 and 5 as one block into the eight range combos. It clears allowwrite
        /// itself, so the CbRangeAI handlers fired by setting SelectedIndex write nothing back.
        /// This also holds when refreshToolStripMenuItem_Click calls it outside readsettings. It
        /// always leaves allowwrite true.
        /// </summary>
        private void ReadAIRange()
        {
            allowwrite = false;
            CreateAndRegisterVariables100(4, 2);
            mDriver.UpdateItem(mStatusItem);
            long rangevalue = m100Variables[0].GetInt64(ValueSelection.Refresh, out attributes, ValueTransformation.AutoFormat);
            // Registers 4 and 5 each hold four 4-bit range codes, one per input, with the
            // lowest nibble for the first input. Code n (1..5) selects combo index n-1. For
            // example, 0x2143 gives AI1 = index 2 ("0-1600 Ohm"), AI2 = 3 ("0-20 mA"), AI3 = 0
            // ("Pt1000/3850") and AI4 = 1 ("0-10 V"). A nibble of 0 sets index -1, which clears
            // the selection. A nibble above 5 makes the SelectedIndex setter throw
            // ArgumentOutOfRangeException.
            CbRangeAI1.SelectedIndex = Convert.ToInt16((rangevalue & 0xf)) - 1;
            CbRangeAI2.SelectedIndex = Convert.ToInt16((rangevalue & 0xf0) >> 4) - 1;
            CbRangeAI3.SelectedIndex = Convert.ToInt16((rangevalue & 0xf00) >> 8) - 1;
            CbRangeAI4.SelectedIndex = Convert.ToInt16((rangevalue & 0xf000) >> 12) - 1;
            rangevalue = m100Variables[1].GetInt64(ValueSelection.Refresh, out attributes, ValueTransformation.AutoFormat);
            CbRangeAI5.SelectedIndex = Convert.ToInt16((rangevalue & 0xf)) - 1;
            CbRangeAI6.SelectedIndex = Convert.ToInt16((rangevalue & 0xf0) >> 4) - 1;
            CbRangeAI7.SelectedIndex = Convert.ToInt16((rangevalue & 0xf00) >> 8) - 1;
            CbRangeAI8.SelectedIndex = Convert.ToInt16((rangevalue & 0xf000) >> 12) - 1;
            allowwrite = true;
        }
        private void writealltoeeprom()
        {
            // The timer stays off during both writes and the modal message box. It is re-enabled
            // only after the user closes the box.
            ReadingTimer.Enabled = false;
            // Sets bit 0 of register 2 without changing its other bits.
            this.SetMaskValue(0x0001, 0X0001, 2);
            // A mask of 0 writes register 3 back with its value unchanged.
            this.SetMaskValue(0x0000, 0X0000, 3);
            string message = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
            string caption = "Writing to EEPROM finished";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result;
            result = MessageBox.Show(message, caption, buttons);
            ReadingTimer.Enabled = true;
        }
        /// <summary>
        /// realadresamodulu must be set before readsettings, because every register item uses it as
        /// the station number. createresumedata then needs the readadresamodulu that readaddress
        /// fills. The timer starts last, once the fields are loaded.
        /// </summary>
        private void Form560_Load(object sender, EventArgs e)
        {
            bordersize = SystemInformation.FrameBorderSize.Width;
            realadresamodulu = FormTransferChannel.adress;
            readsettings();
            createresumedata();
            ReadingTimer.Enabled = true;
        }
        /// <summary>
        /// Stops polling and then removes this window's entries: BlockRemove by the station number,
        /// and Popis.Remove by channel and read address.
        /// </summary>
        private void Form560_FormClosed(object sender, FormClosedEventArgs e)
        {
            ReadingTimer.Enabled = false;
            frmTransfer.BlockRemove(this.realadresamodulu);
            Popis p = new Popis();
            p.Remove(this.channel, this.readadresamodulu);
        }
        /// <summary>
        /// F5 reloads all settings, F8 runs the EEPROM write, and F1 opens help topic "400" from
        /// modcomtool.chm in the startup folder.
        /// </summary>
        private void Form560_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                readsettings();
            }
            if (e.KeyCode == Keys.F8)
            {
                writealltoeeprom();
            }
            if (e.KeyCode == Keys.F1)
            {
                Help.ShowHelp(this, Application.StartupPath.ToString() + "\\modcomtool.chm", HelpNavigator.TopicId, "400");
            }
        }
        /// <summary>
        /// Accepts addresses 1 to 255 and writes them into the low byte of register 3. Any rejected
        /// or unparsable text restores lastvalue.
        /// </summary>
        private void CbNewAddress_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The non-short-circuit | runs both conversions. "300" and "0" are rejected by the
                // test, and "abc" throws FormatException into the catch. "-5" passes the test, but
                // ToUInt16 throws OverflowException, which is also caught.
                if (Convert.ToInt16(CbNewAddress.Text) > 255 | Convert.ToInt16(CbNewAddress.Text) == 0)
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    UInt16 addr = System.Convert.ToUInt16(CbNewAddress.Text);
                    // The mask 0x00FF changes only the low byte of register 3 and keeps the
                    // high byte.
                    this.SetMaskValue(0x00ff, addr, 3);
                    this.lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception)
            {
                CbNewAddress.Text = lastvalue;
            }
        }
        private void CbNewAddress_Enter(object sender, EventArgs e)
        {
            // Saves the text on entry, so a rejected edit returns to what was shown before.
            lastvalue = CbNewAddress.Text;
        }
        /// <summary>
        /// Applies the same check and write as the selection handler when Enter is pressed.
        /// </summary>
        private void CbNewAddress_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                try
                {
                    if (Convert.ToInt16(CbNewAddress.Text) > 255 | Convert.ToInt16(CbNewAddress.Text) == 0)
                    {
                        CbNewAddress.Text = lastvalue;
                    }
                    else
                    {
                        UInt16 addr = System.Convert.ToUInt16(CbNewAddress.Text);
                        this.SetMaskValue(0x00ff, addr, 3);
                        this.lastvalue = CbNewAddress.Text;
                    }
                }
                catch (Exception)
                {
                    CbNewAddress.Text = lastvalue;
                }
            }
        }
        /// <summary>
        /// Applies the same check and write on leaving the box, so a valid address is written again
        /// even when it is unchanged.
        /// </summary>
        private void CbNewAddress_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToInt16(CbNewAddress.Text) > 255 | Convert.ToInt16(CbNewAddress.Text) == 0)
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    UInt16 addr = System.Convert.ToUInt16(CbNewAddress.Text);
                    this.SetMaskValue(0x00ff, addr, 3);
                    this.lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception)
            {
                CbNewAddress.Text = lastvalue;
            }
        }
        /// <summary>
        /// Builds a 3 by 16 table for FormMain.FormResume. Row 0 holds the channel, the read
        /// address, the window title and a count of "16". Row 1 holds the sixteen labels AI1 to AI8
        /// and AO1 to AO8. Row 2 is left null.
        /// </summary>
        private void createresumedata()
        {
            string[,] table = new string[3, 16];
            table[0, 0] = channel.ToString();
            table[0, 1] = readadresamodulu.ToString();
            table[0, 2] = Text;
            table[0, 3] = "16";
            table[1, 0] = "AI1";
            table[1, 1] = "AI2";
            table[1, 2] = "AI3";
            table[1, 3] = "AI4";
            table[1, 4] = "AI5";
            table[1, 5] = "AI6";
            table[1, 6] = "AI7";
            table[1, 7] = "AI8";
            table[1, 8] = "AO1";
            table[1, 9] = "AO2";
            table[1, 10] = "AO3";
            table[1, 11] = "AO4";
            table[1, 12] = "AO5";
            table[1, 13] = "AO6";
            table[1, 14] = "AO7";
            table[1, 15] = "AO8";
            FormMain.FormResume.Add(table);
        }
        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }
        /// <summary>
        /// Opens FormRegisterList for this module with false as the last argument. The
        /// open-setting-file item below passes true.
        /// </summary>
        private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
        {

            FormRegisterList registerlist = new FormRegisterList(frmTransfer,LbModul.Text, this.realadresamodulu,this.channel,false);
            registerlist.Show();
        }
        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {

            FormRegisterList registerlist = new FormRegisterList(frmTransfer,LbModul.Text, this.realadresamodulu,this.channel,true);
            registerlist.Show();
        }

        /// <summary>
        /// Re-reads the module id, firmware, baud rate and input ranges. It does not re-read the
        /// address or reapply the user mode. Of these reads, only ReadAIRange clears allowwrite.
        /// </summary>
        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            readmodule();
            readfirmware();
            readbaudrate();
            readnastaveni();
        }
        /// <summary>
        /// Collapses to 310 by 300 and hides the initialization group, swapping which size button
        /// is visible.
        /// </summary>
        private void PbMinSize_Click(object sender, EventArgs e)
        {
            ChangeFormSize(310, 300);
            PbMinSize.Visible = false;
            PbMaxSize.Visible = true;
            GbInitialization.Visible = false;
        }
        /// <summary>
        /// Expands to 470 by 300. Only in service mode does it grow further to 640 by 455 and show
        /// the initialization group.
        /// </summary>
        private void PbMaxSize_Click(object sender, EventArgs e)
        {
            ChangeFormSize(470, 300);
            PbMaxSize.Visible = false;
            PbMinSize.Visible = true;
            if (FormMain.programuser == "service")
            {
                ChangeFormSize(640, 455);
                GbInitialization.Visible = true;

            }

        }
        /// <summary>
        /// Stops polling and hides the button while the init sequence runs, then restores both at
        /// the end, whatever the result. The info box gets one line per outcome and then "Finish!".
        /// </summary>
        private void BtInitialization_Click(object sender, EventArgs e)
        {
            ReadingTimer.Enabled = false;
            BtInitialization.Visible = false;
            TbInfo.Text = "";
            (mDriver.DriverParameters as ModbusDriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds(200);
            iniceprom();
            readiniceprom();

            // Calibration runs only when register 2 reports bit 0x0400 after the init-EEPROM
            // command.
            if ((Convert.ToInt32(vysledek) & 0x0400) > 0)
            {
                this.readsettings();
                TbInfo.AppendText("Initialization eeprom: OK!" + "\r\n");
                this.autokalib();
            }
            else
            {
                TbInfo.AppendText("Must set init mode!" + "\r\n");
                TbInfo.AppendText("Calibration break!" + "\r\n");
            }
            TbInfo.AppendText("Finish!" + "\r\n");
            BtInitialization.Visible = true;
            (mDriver.DriverParameters as ModbusDriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds(100);
            ReadingTimer.Enabled = true;
        }
        private void BtWriteAllToEeprom_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }

        /// <summary>
        /// Writes the baud code for the selected rate to the high byte of register 3.
        /// The new rate applies only after the module reboots, as writealltoeeprom tells the user.
        /// </summary>
        private void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(allowwrite)
            {
                if (CbBaudrate.Text == "1200")
                {
                    br = 0x0A;
                }

                if (CbBaudrate.Text == "2400")
                {
                    br = 0x0B;
                }

                if (CbBaudrate.Text == "4800")
                {
                    br = 0x0C;
                }

                if (CbBaudrate.Text == "9600")
                {
                    br = 0x0D;
                }

                if (CbBaudrate.Text == "19200")
                {
                    br = 0x0E;
                }

                if (CbBaudrate.Text == "38400")
                {
                    br = 0x0F;
                }

                if (CbBaudrate.Text == "57600")
                {
                    br = 0x10;
                }

                if (CbBaudrate.Text == "115200")
                {
                    br = 0x11;
                }
                // Moves the code into the high byte, so the 0xFF00 mask keeps the address in the
                // low byte. Example: "9600" gives br = 0x0D and baudrate = 0x0D00. Text matching
                // none of the rates keeps br from the last read or selection.
                UInt16 baudrate = (UInt16)(br << 8);

                this.SetMaskValue(0xff00, baudrate, 3);

                CbBaudrate.BackColor = SystemColors.Window;
            }
        }
        /// <summary>
        /// Setting the minimum and maximum to the same size locks the window at it. Only the width
        /// adds FormMain.BorderWidth.
        /// </summary>
        private void ChangeFormSize(int width, int height)
        {
            this.MinimumSize = new Size(width + FormMain.BorderWidth, height);
            this.MaximumSize = MinimumSize;
            this.Size = MinimumSize;
        }
        private void CbRangeAI1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // The range code is the combo index plus one, placed in this input's nibble.
                // Inputs 1-4 use register 4 and inputs 5-8 use register 5.
                value = CbRangeAI1.SelectedIndex + 1;
                this.SetMaskValue(0xf, value, 4);
                // Index 3 is the current range ("0-20 mA"), so picking it also shows the plug
                // reminder.
                if (CbRangeAI1.SelectedIndex == 3)
                {
                    string message = "Plug current range!";
                    string caption = "Plug current range!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                }
            }
        }
        private void CbRangeAI2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Index 2 gives code 3, shifted to 0x30 under mask 0xF0. A cleared selection (-1)
                // gives code 0.
                value = (CbRangeAI2.SelectedIndex + 1) << 4;
                this.SetMaskValue(0xf0, value, 4);
                if (CbRangeAI2.SelectedIndex == 3)
                {
                    string message = "Plug current range!";
                    string caption = "Plug current range!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                }
            }
        }
        /// <summary>
        /// Copies CbAll's index into all eight range combos. Each combo whose index actually
        /// changes runs its own handler, so up to eight separate read-modify-writes follow.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            CbRangeAI1.SelectedIndex = CbAll.SelectedIndex;
            CbRangeAI2.SelectedIndex = CbAll.SelectedIndex;
            CbRangeAI3.SelectedIndex = CbAll.SelectedIndex;
            CbRangeAI4.SelectedIndex = CbAll.SelectedIndex;
            CbRangeAI5.SelectedIndex = CbAll.SelectedIndex;
            CbRangeAI6.SelectedIndex = CbAll.SelectedIndex;
            CbRangeAI7.SelectedIndex = CbAll.SelectedIndex;
            CbRangeAI8.SelectedIndex = CbAll.SelectedIndex;
        }
        /// <summary>
        /// Same as AI1, but in bits 8 to 11 of register 4.
        /// </summary>
        private void CbRangeAI3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                value = (CbRangeAI3.SelectedIndex + 1) << 8;
                this.SetMaskValue(0xf00, value, 4);
                if (CbRangeAI3.SelectedIndex == 3)
                {
                    string message = "Plug current range!";
                    string caption = "Plug current range!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                }
            }
        }
        /// <summary>
        /// Same as AI1, but in bits 12 to 15 of register 4.
        /// </summary>
        private void CbRangeAI4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                value = (CbRangeAI4.SelectedIndex + 1) << 12;
                this.SetMaskValue(0xf000, value, 4);
                if (CbRangeAI4.SelectedIndex == 3)
                {
                    string message = "Plug current range!";
                    string caption = "Plug current range!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                }
            }
        }
        /// <summary>
        /// Same as AI1, but in the lowest nibble of register 5.
        /// </summary>
        private void CbRangeAI5_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                value = CbRangeAI5.SelectedIndex + 1;
                this.SetMaskValue(0xf, value, 5);
                if (CbRangeAI5.SelectedIndex == 3)
                {
                    string message = "Plug current range!";
                    string caption = "Plug current range!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                }
            }
        }
        /// <summary>
        /// Same as AI2, but in bits 4 to 7 of register 5.
        /// </summary>
        private void CbRangeAI6_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                value = (CbRangeAI6.SelectedIndex + 1) << 4;
                this.SetMaskValue(0xf0, value, 5);
                if (CbRangeAI6.SelectedIndex == 3)
                {
                    string message = "Plug current range!";
                    string caption = "Plug current range!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                }
            }
        }
        /// <summary>
        /// Same as AI3, but in bits 8 to 11 of register 5.
        /// </summary>
        private void CbRangeAI7_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                value = (CbRangeAI7.SelectedIndex + 1) << 8;
                this.SetMaskValue(0xf00, value, 5);
                if (CbRangeAI7.SelectedIndex == 3)
                {
                    string message = "Plug current range!";
                    string caption = "Plug current range!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                }
            }
        }
        /// <summary>
        /// Same as AI4, but in bits 12 to 15 of register 5.
        /// </summary>
        private void CbRangeAI8_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                value = (CbRangeAI8.SelectedIndex + 1) << 12;
                this.SetMaskValue(0xf000, value, 5);
                if (CbRangeAI8.SelectedIndex == 3)
                {
                    string message = "Plug current range!";
                    string caption = "Plug current range!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                }
            }
        }

    }
}
