/*
 * Drives one eight-input analog module over Modbus from a Windows Forms window. On load it reads
 * the module id, firmware, address, baud rate and per-input range codes from holding registers,
 * and a 250 ms timer then shows live input values taken from the shared FormMain.Blocks cache.
 * Settings go back to the device through SetMaskValue, which reads, masks and writes one register,
 * and an initialization path writes register 2 and runs a calibration sequence against an external
 * calibrator. All device access shares mDriver, which the constructor opens, and the
 * mStatus/mStatusItem pair, which every CreateAndRegisterVariables call replaces. The allowwrite
 * flag stops combo box events raised during reads from writing back, and Form560_Load must set
 * realadresamodulu560 before any register is read.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ModComTool;

namespace Caldelio
{
    /// <summary>
    /// One instance serves one module on one channel. Every Modbus exchange below runs on the UI
    /// thread and blocks it, including the calibration sleeps that last several seconds.
    /// </summary>
    public class FormR560_fw_0105 : Form
    {
        /// <summary>
        /// Firmware values that readfirmware accepts. Any other value shows a warning and a red
        /// field, but reading the remaining settings still goes on.
        /// </summary>
        List<int> fwlist = new List<int>{0x69};
        /// <summary>
        /// The variable used by SetMaskValue and by the single-register reads. It is replaced on
        /// every CreateAndRegisterVariables or CreateAndRegisterVariables100 call, so code must
        /// read it right after the UpdateItem that follows that call.
        /// </summary>
        Int64CommunicationVariable mStatus;
        /// <summary>
        /// One variable per register of the last block read. Index 0 is the start address passed to
        /// CreateAndRegisterVariables100 and index i is start + i.
        /// </summary>
        Int64CommunicationVariable[] m100Variables;
        /// <summary>
        /// The only item passed to UpdateItem and WriteItem. After a block registration it wraps
        /// mStatus, which shares its address object with m100Variables[0]. The block readers call
        /// UpdateItem on this item alone and then take their values from m100Variables.
        /// </summary>
        UpdaterItem mStatusItem;
        /// <summary>
        /// The transfer form that opened this window. It is used only on close, to release this
        /// module's block by its address.
        /// </summary>
        FormTransferChannel frmTransfer;
        ModbusUpdateDriver mDriver;
        /// <summary>
        /// Shared out-parameter that holds the quality of the last read. SetMaskValue, readfirmware
        /// and the retry loops test its TimedOutComError flag to detect a failed exchange.
        /// </summary>
        RuntimeValueAttributes attributes;
        /// <summary>
        /// Port names are captured once, when the form is created, so kalibrujnew scans only the
        /// ports present at that moment.
        /// </summary>
        string[] ports = System.IO.Ports.SerialPort.GetPortNames();

        /// <summary>
        /// A new Calib instance is created at the start of each calibration run and is not kept
        /// between runs.
        /// </summary>
        Calib kalibrator;
        double doublevalue;
        /// <summary>
        /// realadresamodulu560 is the station number used for every Modbus request and comes from
        /// FormTransferChannel.adress. readadresamodulu560 is the address the module reports about
        /// itself, and it keys the cache lookups and the resume table. br holds the baud code, 0xa
        /// to 0x11.
        /// </summary>
        int readadresamodulu560, realadresamodulu560, bordersize, channel, br;
        /// <summary>
        /// longvalue is scratch space for register reads. uptime and writes hold the low words read
        /// by the timer, and value holds the shifted range code built by WriteRange.
        /// </summary>
        long longvalue, uptime, writes, value;
        /// <summary>
        /// False while controls are being filled from the device, so their SelectedIndexChanged
        /// handlers do not write the same values back. ReadAIRange and readsettings set it to true
        /// again when they finish.
        /// </summary>
        bool allowwrite;
        /// <summary>
        /// lastvalue is the last accepted CbNewAddress text, restored when the user enters
        /// something invalid. vysledek is the decimal text of the last register read by
        /// readiniceprom or hodnotachannelu.
        /// </summary>
        string lastvalue, vysledek;
        double vyctena;

        /// <summary>
        /// Takes the channel index from the static FormTransferChannel.kanal rather than from the
        /// passed form, so that static must already point at this module's channel. The driver is
        /// opened here, before Load reads anything.
        /// </summary>
        public FormR560_fw_0105(FormTransferChannel frmTransfer)
        {
            this.channel = FormTransferChannel.kanal;
            this.frmTransfer = frmTransfer;
            InitializeComponent();
            // InitializeComponent runs first so the controls exist. The driver needs channel,
            // which is set above.
            CreateAndOpenChannelAndDriver();
        }

        /// <summary>
        /// Read-modify-write of one holding register. It registers a fresh variable for adress,
        /// reads the register, clears the bits in mask, ORs in setvalue and writes the whole
        /// register back. setvalue is not masked, so any bits it has outside mask are set too. If
        /// the read times out, an error box is shown and nothing is written. Example: register 3 =
        /// 0x0D05, mask 0xff, setvalue 7 gives 0x0D00 | 7 = 0x0D07.
        /// </summary>
        private void SetMaskValue(long mask, long setvalue, int adress)
        {
            // A new variable is built for every call, so each write is always preceded by its own
            // fresh read of the register.
            CreateAndRegisterVariables(adress);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.None);//precteni celeho registru (16 bitu)
            // Only the timeout flag blocks the write. A read carrying any other quality flag still
            // goes on to modify and write the register.
            if ((attributes.Quality & EsgValueQualities.TimedOutComError) == EsgValueQualities.TimedOutComError)
            {
                string message = "Set error!";
                string caption = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
            }
            else
            {
                // Clearing the masked bits first keeps bits outside the mask exactly as the device
                // reported them. For example, mask 0xff00 keeps the low byte.
                longvalue &= ~mask;//update registru procestem AND(mask= 0=0);
                longvalue |= setvalue;
                // The value is stored as the write value and sent by WriteItem. That call uses the
                // write address and function that CreateAndRegisterVariables set up.
                mStatus.SetInt64Value(ValueSelection.WriteValue, longvalue, attributes, ValueTransformation.None);//zapis celeho registru procestem OR(setvalue);
                mDriver.WriteItem(mStatusItem);
            }
        }

        /// <summary>
        /// Creates the Modbus driver on the channel object chosen by the type string in
        /// FormMain.COMCHANNEL. "TCPGate" and "TCP" both use the TCP channel array. It then sets
        /// the telegram timeout from FormTransferChannel.timeout. For any other type string mDriver
        /// stays null, and that timeout assignment throws.
        /// </summary>
        private void CreateAndOpenChannelAndDriver()//KANAL MODBUS
        {
            // The three string tests are exclusive, so at most one driver is created.
            if (FormMain.COMCHANNEL[this.channel, 0] == "Serial")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mSerialChannel[channel];
                mDriver.InitDriver(null);
            }
            if (FormMain.COMCHANNEL[this.channel, 0] == "TCPGate")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];
                mDriver.InitDriver(null);
            }
            if (FormMain.COMCHANNEL[this.channel, 0] == "TCP")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];
                mDriver.InitDriver(null);
            }

            (mDriver.DriverParameters as ModbusDriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds(FormTransferChannel.timeout);
        }

        /// <summary>
        /// Builds one 16-bit holding-register variable for register at the module address
        /// realadresamodulu560, with reads and writes on the same address, and registers it with
        /// the driver. It overwrites mStatus and mStatusItem, so any earlier item no longer refers
        /// to the current variable.
        /// </summary>
        private void CreateAndRegisterVariables(int register)
        {
            mStatus = new Int64CommunicationVariable("", "", ValueAccess.Read, 0, Guid.Empty);//datovy objekt (adresa, nazev, ReadWrite, typ (Int,Long...)
            UpdaterItemsList variablesToRegister = new UpdaterItemsList();//datovy union

            ModbusHWAddress statusAddress = new ModbusHWAddress();
            // Convert.ToByte throws OverflowException for an address outside 0 to 255, and that
            // aborts the caller.
            statusAddress.StationNumber = Convert.ToByte(realadresamodulu560);
            statusAddress.AnalogType = AnalogType.Int16;
            statusAddress.ReadFunctionCode = FunctionCode.Read_Holding_Registers;
            statusAddress.ReadStartingAddress = register;
            // Exactly one register is read, which is all SetMaskValue and the single-value reads
            // need.
            statusAddress.ReadQuantityInputs = 1;
            statusAddress.WriteStartingAddress = register;
            // The write function is set only here. Variables from CreateAndRegisterVariables100
            // have no write address, so all writes go through this method.
            statusAddress.WriteFunctionCode = FunctionCode.Preset_Multiple_Regs;
            
            mStatus.CommunicationParameters = statusAddress;
            mStatusItem = new UpdaterItem(mStatus);

            variablesToRegister.Add(mStatusItem);
            // Each call registers a new one-item list with the driver.
            mDriver.RegisterData(variablesToRegister);
        }

        /// <summary>
        /// Registers a contiguous block of length registers starting at startadress. Variable i
        /// reads from startadress + i with quantity length − i, so variable 0 spans the whole
        /// block. Example: start 2 and length 2 give variable 0 registers 2 to 3 (quantity 2) and
        /// variable 1 register 3 (quantity 1). mStatus is rebuilt on the same address object as
        /// variable 0 and becomes the item the callers update.
        /// </summary>
        private void CreateAndRegisterVariables100(int startadress, int length)
        {
            m100Variables = new Int64CommunicationVariable[length];
            UpdaterItemsList variablesToRegister = new UpdaterItemsList();//datovy union

            for (int i = 0; i < length; i++)
            {
                // mStatus is created only on the first pass, so it always mirrors the block's
                // start register.
                if (i == 0)
                {
                    mStatus = new Int64CommunicationVariable("M500 Stavy", "", ValueAccess.Read, 0, Guid.Empty);
                }

                m100Variables[i] = new Int64CommunicationVariable(i.ToString(), "", ValueAccess.Read, 0, Guid.Empty);

                ModbusHWAddress statusAddress = new ModbusHWAddress();
                statusAddress.StationNumber = Convert.ToByte(realadresamodulu560);
                statusAddress.AnalogType = AnalogType.Int16;
                statusAddress.ReadFunctionCode = FunctionCode.Read_Holding_Registers;
                statusAddress.ReadStartingAddress = startadress + i;
                // The quantity shrinks as i grows, so each variable's read ends at the last
                // register of the block.
                statusAddress.ReadQuantityInputs = length - i;

                if (i == 0)
                {
                    // mStatus and m100Variables[0] share this ModbusHWAddress object, so both
                    // describe the same full-block read.
                    mStatus.CommunicationParameters = statusAddress;
                    mStatusItem = new UpdaterItem(mStatus);
                    variablesToRegister.Add(mStatusItem);
                }

                m100Variables[i].CommunicationParameters = statusAddress;
                UpdaterItem item = new UpdaterItem(m100Variables[i]);
                variablesToRegister.Add(item);
            }
            // mStatusItem and the per-register items go to the driver in one list.
            mDriver.RegisterData(variablesToRegister);
        }

        /// <summary>
        /// Reads every setting shown on the form while writes are disabled, so that filling the
        /// combo boxes does not echo values to the device. readaddress must run before the timer
        /// starts, because it sets readadresamodulu560, which the live display and resume table
        /// use.
        /// </summary>
        private void readsettings()
        {
            allowwrite = false;//nepovoleni zapisu
            // Firmware is read first. A read error there returns early from readfirmware, but the
            // remaining reads still run.
            readfirmware();
            readmodule();
            readaddress();
            readbaudrate();
            readusermode();
            readnastaveni();
            // The initialization group stays enabled only when the station number used for
            // communication is 1 or lower.
            if (realadresamodulu560 > 1) { GbInitialization.Enabled = false; }
            allowwrite = true;//povoleni zapisu
        }

        /// <summary>
        /// Reads register 1 as the firmware value, checks it against fwlist, and shows it in
        /// decimal with hex in parentheses. Green means supported and red means unsupported or
        /// unread. Example: 300 is shown as "300 (12C)".
        /// </summary>
        private void readfirmware()
        {
            CreateAndRegisterVariables100(1, 1);
            mDriver.UpdateItem(mStatusItem);
            // The value is narrowed to Int32 because fwlist holds ints, and Contains compares by
            // value.
            Int32 vysl = (Int32)m100Variables[0].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.None);//precteni celeho registru (16 bitu)
            // On timeout the field shows the error text in red, and the method returns without
            // comparing against fwlist.
            if ((attributes.Quality & EsgValueQualities.TimedOutComError) == EsgValueQualities.TimedOutComError)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                LbFirmware.Text = "Firmware: ";
                TbFirmwareHex.Text = "Read error!";
                TbFirmwareHex.BackColor = Color.Red;
                return;
            }
            if (fwlist.Contains(vysl))
            {
                TbFirmwareHex.BackColor = Color.LightGreen;
                toolTip1.SetToolTip(TbFirmwareHex, "Firmware supported");
            }
            else
            {
                string message = "Unsupported version of firmware! Some functions may not be available.";
                string caption = "Unsupported version of firmware!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                TbFirmwareHex.BackColor = Color.Red;
                toolTip1.SetToolTip(TbFirmwareHex, "Unsupported version of firmware!");
            }
            LbFirmware.Text = "Firmware: ";
            // The {0:X} format gives uppercase hex without a prefix.
            TbFirmwareHex.Text = Convert.ToString(vysl) + " (" + String.Format("{0:X}", vysl) + ")";
        }

        /// <summary>
        /// Reads register 0 as the module id and compares it with the one fixed value this form
        /// accepts. A match gets the control colour and any other value red. The value is displayed
        /// in both cases.
        /// </summary>
        private void readmodule()
        {
            CreateAndRegisterVariables100(0, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attrs;
            long modul = m100Variables[0].GetInt64(ValueSelection.Value, out attrs, ValueTransformation.None);//precteni celeho registru (16 bitu)
            // The fixed id is compared as a decimal long.
            if (modul == 32854)
            {
                string[] s = this.Text.Split('(');
                LbModul.Text = "Module id:";
                // Same decimal-plus-hex format as the firmware field.
                TbModulHexa.Text = Convert.ToString(modul) + " (" + String.Format("{0:X}", modul) + ")"; ;
                TbModulHexa.BackColor = SystemColors.Control;
            }
            else
            {
                TbModulHexa.Text = Convert.ToString(modul) + " (" + String.Format("{0:X}", modul) + ")"; ;
                TbModulHexa.BackColor = Color.Red;
            }
        }

        /// <summary>
        /// Reads registers 2 and 3 in one block and register 1005 on its own, then decides which
        /// address to show and tag. Bit 0x100 of register 2 gives the "(INIT)" tag in yellow.
        /// Otherwise register 1005 chooses between the "(SW)" and "(HW)" tags, and the field turns
        /// red when the resulting address differs from the station number used for communication.
        /// </summary>
        private void readaddress()
        {
            // Variable 0 gets register 2 and variable 1 gets register 3.
            CreateAndRegisterVariables100(2, 2);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attrs;
            long misto_HW_adr = m100Variables[0].GetInt64(ValueSelection.Value, out attrs, ValueTransformation.None);//precteni celeho registru (16 bitu)
            long nastavena_adr = m100Variables[1].GetInt64(ValueSelection.Value, out attrs, ValueTransformation.None);//precteni celeho registru (16 bitu)
            // The low byte of register 3 is the configured address. Example: 0x0D05 & 0xff = 5.
            // The high byte holds the baud code that readbaudrate reads.
            readadresamodulu560 = Convert.ToInt32(nastavena_adr & 0xff);

            // A new registration replaces m100Variables, so the values of registers 2 and 3 must
            // already be copied out above.
            CreateAndRegisterVariables100(1005, 1);
            mDriver.UpdateItem(mStatusItem);
            long adr_SW_adr = m100Variables[0].GetInt64(ValueSelection.Value, out attrs, ValueTransformation.None);//precteni celeho registru (16 bitu)

            // With the INIT bit set, the address from register 3 is kept and the mismatch check
            // below is skipped.
            if ((misto_HW_adr & 0x100) > 0)
            {
                this.TbAddress.Text = Convert.ToString(readadresamodulu560) + " (INIT)";
                this.TbAddress.BackColor = Color.Yellow;
            }
            else
            {
                // When register 1005 is zero, the address stays the low byte of register 3.
                if (adr_SW_adr == 0x0)
                {
                    this.TbAddress.Text = Convert.ToString(readadresamodulu560) + " (SW)";
                    this.TbAddress.BackColor = SystemColors.Control;
                    readadresamodulu560 = Convert.ToInt32(nastavena_adr & 0xff);
                }
                else
                {
                    // The text is built before readadresamodulu560 is reassigned, so the number
                    // shown comes from register 3. The stored address becomes the low byte of
                    // register 1005.
                    this.TbAddress.Text = Convert.ToString(readadresamodulu560) + " (HW)";
                    this.TbAddress.BackColor = SystemColors.Control;
                    readadresamodulu560 = Convert.ToInt32(adr_SW_adr & 0xff);
                }
                // A red field flags that the module reports a different address from the one the
                // requests are sent to.
                if (readadresamodulu560 != realadresamodulu560) { TbAddress.BackColor = Color.Red; }
            }

            // The title always shows the station number in use, not the address the module
            // reports. createresumedata later copies this title.
            this.Text = "R560 (" + Convert.ToString(realadresamodulu560) + ")";
            // The new-address box starts at the address the module reports.
            CbNewAddress.Text = Convert.ToString(readadresamodulu560);
        }

        /// <summary>
        /// Reads the high byte of register 3 as a baud code and shows the matching rate. Example:
        /// 0x0D05 gives (0x0D05 &amp; 0xFF00) &gt;&gt; 8 = 0x0D, which shows "9600". An unknown
        /// code leaves the text unchanged and paints the box red. The table must stay in step with
        /// CbBaudrate_SelectedIndexChanged.
        /// </summary>
        private void readbaudrate()
        {
            CreateAndRegisterVariables100(3, 1);
            mDriver.UpdateItem(mStatusItem);
            CbBaudrate.BackColor = SystemColors.Window;
            longvalue = m100Variables[0].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.None);//precteni celeho registru (16 bitu)
            br = Convert.ToInt16((longvalue & 0xFF00) >> 8);
            // On a drop-down list, setting Text selects the matching item and can raise
            // SelectedIndexChanged. That handler writes only when allowwrite is true.
            if (br == 0xa) { CbBaudrate.Text = "1200"; }
            else if (br == 0xb) { CbBaudrate.Text = "2400"; }
            else if (br == 0xc) { CbBaudrate.Text = "4800"; }
            else if (br == 0xd) { CbBaudrate.Text = "9600"; }
            else if (br == 0xe) { CbBaudrate.Text = "19200"; }
            else if (br == 0xf) { CbBaudrate.Text = "38400"; }
            else if (br == 0x10) { CbBaudrate.Text = "57600"; }
            else if (br == 0x11) { CbBaudrate.Text = "115200"; }
            else { CbBaudrate.BackColor = Color.Red; }
        }

        /// <summary>
        /// Applies one of three layouts by the FormMain.programuser string. The profiles differ in
        /// window size and in which groups, resize buttons and the "All" selector are shown or
        /// enabled. Any other string leaves the layout as designed.
        /// </summary>
        private void readusermode()
        {
            if (FormMain.programuser == "lite")
            {
                // Compact layout: only the settings and analog groups fit. The analog values are
                // greyed by disabling the group.
                ChangeFormSize(310, 300);
                this.GbInitialization.Visible = false;
                this.PbMinSize.Visible = false;
                this.PbMaxSize.Visible = false;
                this.GbAnalogInputs.Enabled = false;
                this.GbSettings.Visible = false;
                this.CbAll.Visible = false;
                this.Lball.Visible = false;
            }
            if (FormMain.programuser == "service")
            {
                // Full layout, which includes the initialization group and the "All" range
                // selector.
                ChangeFormSize(640, 455);
                this.GbInitialization.Visible = true;
                this.PbMinSize.Visible = true;
                this.PbMaxSize.Visible = true;
                this.GbAnalogInputs.Enabled = true;
                this.GbSettings.Visible = true;
                this.CbAll.Visible = true;
                this.Lball.Visible = true;
            }
            if (FormMain.programuser == "user")
            {
                // Middle width: ranges are shown, but not the initialization controls.
                ChangeFormSize(470, 300);
                this.PbMinSize.Visible = true;
                this.PbMaxSize.Visible = true;
                this.GbInitialization.Visible = false;
                this.GbAnalogInputs.Enabled = true;
                this.GbSettings.Visible = true;
                this.CbAll.Visible = false;
                this.Lball.Visible = false;
            }
        }

        /// <summary>
        /// Only the input ranges are read here.
        /// </summary>
        private void readnastaveni()
        {
            ReadAIRange();
        }

        /// <summary>
        /// Registers 4 and 5 each pack four 4-bit range codes, with AI1 in the lowest nibble of
        /// register 4 and AI5 in the lowest nibble of register 5. Code n selects combo item n − 1.
        /// Example: 0x4321 sets AI1 to index 0 ("Pt1000/3850"), AI2 to 1, AI3 to 2 and AI4 to 3
        /// ("0-20 mA"), and 0x3333 sets all four to "0-1600 Ohm".
        /// </summary>
        private void ReadAIRange()
        {
            allowwrite = false;//nepovoleni zapisu
            // Both range registers are read in one block.
            CreateAndRegisterVariables100(4, 2);
            mDriver.UpdateItem(mStatusItem);
            Int64 vysledek;
            vysledek = m100Variables[0].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.None);//precteni celeho registru (16 bitu)
            // A code of 0 gives index −1, which clears the selection. Codes above 5 give an index
            // past the five items, which throws ArgumentOutOfRangeException and leaves allowwrite
            // false.
            CbRangeAI1.SelectedIndex = Convert.ToInt16(vysledek & 0xf) - 1;
            // Each nibble is masked first and then shifted down. Example: (0x4321 & 0xf0) >> 4 =
            // 2, which gives index 1, "0-10 V".
            CbRangeAI2.SelectedIndex = Convert.ToInt16((vysledek & 0xf0) >> 4) - 1;
            CbRangeAI3.SelectedIndex = Convert.ToInt16((vysledek & 0xf00) >> 8) - 1;
            CbRangeAI4.SelectedIndex = Convert.ToInt16((vysledek & 0xf000) >> 12) - 1;
            // The same nibble layout is repeated for AI5 to AI8 from register 5.
            vysledek = m100Variables[1].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.None);//precteni celeho registru (16 bitu)
            CbRangeAI5.SelectedIndex = Convert.ToInt16(vysledek & 0xf) - 1;
            CbRangeAI6.SelectedIndex = Convert.ToInt16((vysledek & 0xf0) >> 4) - 1;
            CbRangeAI7.SelectedIndex = Convert.ToInt16((vysledek & 0xf00) >> 8) - 1;
            CbRangeAI8.SelectedIndex = Convert.ToInt16((vysledek & 0xf000) >> 12) - 1;
            // Writes are enabled again only after all eight boxes are set, so none of these
            // assignments write back.
            allowwrite = true;//povoleni zapisu
        }

        /// <summary>
        /// Pauses polling and then sets bit 0x1 of register 2. The second call has mask 0 and value
        /// 0, so it reads register 3 and writes the same value back unchanged. Polling resumes only
        /// after the user closes the message box.
        /// </summary>
        private void writealltoeeprom()
        {
            this.ReadingTimer.Enabled = false;
            this.SetMaskValue(0x1, 0x1, 2);
            this.SetMaskValue(0x0, 0x0, 3);
            string message = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
            string caption = "Writing to EEPROM finished";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result = MessageBox.Show(message, caption, buttons);
            this.ReadingTimer.Enabled = true;
        }

        /// <summary>
        /// Fixes the window to one size by making minimum, maximum and current size equal.
        /// FormMain.BorderWidth is added to the width only. Example: 310 with a border width of 8
        /// gives 318 × 300.
        /// </summary>
        private void ChangeFormSize(int width, int height)
        {
            this.MinimumSize = new Size(width + FormMain.BorderWidth, height);
            this.MaximumSize = this.MinimumSize;
            this.Size = this.MinimumSize;
        }

        /// <summary>
        /// Writes one input's range code into its 4-bit field. The code is the selected index + 1,
        /// placed at shift inside register. Example: AI6 set to "0-20 mA" (index 3), shift 4,
        /// register 5 gives value 0x40 and mask 0xF0, so 0x3333 becomes 0x3343. An empty selection
        /// (index −1) writes code 0.
        /// </summary>
        private void WriteRange(ComboBox range, int shift, int register)
        {
            // Skipped while settings are being loaded from the device.
            if (allowwrite)
            {
                value = (range.SelectedIndex + 1) << shift;
                // The mask is built as a long, so it matches SetMaskValue's parameter without a
                // narrowing step.
                SetMaskValue(0xfL << shift, value, register);
                // Index 3 is "0-20 mA" in the combo item order, and that selection prompts the
                // user about the current range.
                if (range.SelectedIndex == 3)
                {
                    string message = "Plug current range!";
                    string caption = "Plug current range!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                }
            }
        }

        /// <summary>
        /// Reads one input register from the shared cache and shows it scaled by the selected
        /// range. Pt1000 values are signed hundredths of a degree. Volt and milliampere values are
        /// divided by 1000 and ohms by 10. Examples: 0xFF38 → −2.000 °C, 5000 → 5.000 V, 8000 →
        /// 800.000 Ohm. When no range matches, the labels keep their previous text, which is still
        /// copied to the resume table.
        /// </summary>
        private void ShowAnalogInput(Register reg, Popis pop, int register, int index, ComboBox range, Label valueLabel, Label hexLabel, Label unitLabel)
        {
            // The lookup uses the address the module reports, readadresamodulu560, not the station
            // number in use.
            reg.Update(channel, readadresamodulu560, register);
            vyctena = Convert.ToDouble(reg.LongValue);
            if (range.Text == "Pt1000/3850")
            {
                // Only this branch reinterprets the value as signed 16-bit. The other ranges show
                // values above 0x7FFF as large positive numbers.
                double teplota = (short)reg.LongValue / 100.0;
                valueLabel.Text = String.Format("{0:F3}", teplota);
                hexLabel.Text = String.Format("{0:X}", reg.LongValue);
                unitLabel.Text = "°C";
            }
            else if (range.Text == "0-10 V")
            {
                valueLabel.Text = String.Format("{0:F3}", vyctena / 1000);
                hexLabel.Text = String.Format("{0:X}", reg.LongValue);
                unitLabel.Text = "V";
            }
            else if (range.Text == "0-1600 Ohm")
            {
                valueLabel.Text = String.Format("{0:F3}", vyctena / 10);
                hexLabel.Text = String.Format("{0:X}", reg.LongValue);
                unitLabel.Text = "Ohm";
            }
            else if (range.Text == "0-20 mA")
            {
                valueLabel.Text = String.Format("{0:F3}", vyctena / 1000);
                hexLabel.Text = String.Format("{0:X}", reg.LongValue);
                unitLabel.Text = "mA";
            }
            else if (range.Text == "0-5000 Ohm")
            {
                valueLabel.Text = String.Format("{0:F3}", vyctena / 10);
                hexLabel.Text = String.Format("{0:X}", reg.LongValue);
                unitLabel.Text = "Ohm";
            }
            // Copies the shown text into row 2, column index, of this module's resume table entry.
            pop.Update(channel, readadresamodulu560, valueLabel.Text, index);
        }

        #region Events

        /// <summary>
        /// Reads the border width, takes the station number and reads all settings. Then it adds
        /// the resume entry and starts polling. realadresamodulu560 must be set before
        /// readsettings, because every Modbus variable uses it as its station number.
        /// </summary>
        private void Form560_Load(object sender, EventArgs e)
        {
            bordersize = SystemInformation.FrameBorderSize.Width;

            realadresamodulu560 = FormTransferChannel.adress;
            this.readsettings();
            // Runs after readsettings, because it copies the title and readadresamodulu560 that
            // readaddress sets.
            createresumedata();
            ReadingTimer.Enabled = true;
        }

        /// <summary>
        /// Stops the timer first so that no tick touches the cache after the block is released. The
        /// block is released by station number, and the resume entry is removed by reported
        /// address, which is the key createresumedata used.
        /// </summary>
        private void Form560_FormClosed(object sender, FormClosedEventArgs e)
        {
            ReadingTimer.Enabled = false;
            this.frmTransfer.BlockRemove(this.realadresamodulu560);

            Popis pop = new Popis();
            pop.Remove(channel, readadresamodulu560);
        }

        /// <summary>
        /// KeyPreview is on, so these keys reach the form even when a child control has focus. F5
        /// re-reads everything, F8 writes to EEPROM, and F1 opens help topic "400" in the help file
        /// beside the executable.
        /// </summary>
        private void Form560_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
                readsettings();
            if (e.KeyCode == Keys.F8)
                writealltoeeprom();
            if (e.KeyCode == Keys.F1)
                Help.ShowHelp(this, Application.StartupPath.ToString() + "\\modcomtool.chm", HelpNavigator.TopicId, "400");
        }

        /// <summary>
        /// Accepts 1 to 255 and writes it into the low byte of register 3. The mask 0xff keeps the
        /// baud code in the high byte. Example: "12" turns 0x0D05 into 0x0D0C. Out-of-range text,
        /// or text that Convert.ToInt16 cannot parse (FormatException or OverflowException),
        /// restores lastvalue. KeyDown and Leave repeat this same logic, so all three must change
        /// together.
        /// </summary>
        private void CbNewAddress_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The bounds are checked on the parsed Int16, so "0" and "300" are rejected here,
                // while "abc" or "40000" throw and fall to the catch.
                if ((Convert.ToInt16(CbNewAddress.Text) > 255) || (Convert.ToInt16(CbNewAddress.Text) <= 0))
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    // The check above guarantees a value of 1 to 255, so the cast cannot go
                    // negative.
                    UInt16 newadr = (UInt16)Convert.ToInt16(CbNewAddress.Text);
                    SetMaskValue(0xff, newadr, 3);
                    // The accepted text becomes the value restored on the next invalid entry.
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch
            {
                CbNewAddress.Text = lastvalue;
            }
        }

        /// <summary>
        /// Remembers the text on focus, so an invalid edit can be undone to it.
        /// </summary>
        private void CbNewAddress_Enter(object sender, EventArgs e)
        {
            this.lastvalue = CbNewAddress.Text;
        }

        /// <summary>
        /// Return commits the typed address with the same rules as a list selection.
        /// </summary>
        private void CbNewAddress_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    if ((Convert.ToInt16(CbNewAddress.Text) > 255) || (Convert.ToInt16(CbNewAddress.Text) <= 0))
                    {
                        CbNewAddress.Text = lastvalue;
                    }
                    else
                    {
                        UInt16 newadr = (UInt16)Convert.ToInt16(CbNewAddress.Text);
                        SetMaskValue(0xff, newadr, 3);
                        lastvalue = CbNewAddress.Text;
                    }
                }
                catch
                {
                    CbNewAddress.Text = lastvalue;
                }
            }
        }

        /// <summary>
        /// Leaving the box commits the text again. After a Return, this repeats the same write with
        /// the same value.
        /// </summary>
        private void CbNewAddress_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToInt16(CbNewAddress.Text) > 255) || (Convert.ToInt16(CbNewAddress.Text) <= 0))
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    UInt16 newadr = (UInt16)Convert.ToInt16(CbNewAddress.Text);
                    SetMaskValue(0xff, newadr, 3);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch
            {
                CbNewAddress.Text = lastvalue;
            }
        }


        /// <summary>
        /// Builds this module's resume table entry, a 3 × 8 string array. Row 0 holds the channel,
        /// reported address, window title and input count. Row 1 holds the input names, and row 2
        /// starts empty and is filled by Popis.Update on each tick. Popis finds the entry by the
        /// channel and address strings in row 0.
        /// </summary>
        private void createresumedata()
        {
            string[,] m = new string[3, 8];
            m[0, 0] = channel.ToString();
            m[0, 1] = readadresamodulu560.ToString();
            m[0, 2] = this.Text;
            // The count is stored as text, like every other cell.
            m[0, 3] = "8";

            m[1, 0] = "AI1";
            m[1, 1] = "AI2";
            m[1, 2] = "AI3";
            m[1, 3] = "AI4";
            m[1, 4] = "AI5";
            m[1, 5] = "AI6";
            m[1, 6] = "AI7";
            m[1, 7] = "AI8";
            FormMain.FormResume.Add(m);
        }

        /// <summary>
        /// Calibrates all eight inputs against a serial calibrator found by scanning ports, one
        /// pass for each checked range. Each pass sets every range code to the one being
        /// calibrated, sets the calibrator to zero and full scale while writing register 2 after
        /// each, then sets mid-scale and compares register 6 with the expected raw count. A passing
        /// deviation is under 10 counts. Results are appended to TbInfo. Finally, all ranges are
        /// reset to 0-10 V.
        /// </summary>
        private void kalibrujnew()
        {
            // The delays are in milliseconds for Thread.Sleep, which blocks the UI thread. delay5
            // is used as the serial read timeout instead.
            int delay = 2000;
            int delay2 = 3000;
            int delay3 = 2000;
            int delay4 = 5000;
            int delay5 = 2000;

            kalibrator = new Calib();
            try
            {
                double diference;
                double diferencereport;
                RuntimeValueAttributes attrs;
                // The connect prompt appears once, if any range is checked, before the first pass.
                if (ChBInitializationRange0_1600Ohm.Checked || ChBInitializationRange0_5000Ohm.Checked || ChBInitializationRange0_10V.Checked || ChBInitializationRange0_20mA.Checked)
                {
                    string messagek1 = "Connect calibrator on clips AI1 - AGND";
                    string captionk1 = "Connect calibrator";
                    MessageBoxButtons buttonsk1 = MessageBoxButtons.OK;
                    DialogResult resultk1 = MessageBox.Show(messagek1, captionk1, buttonsk1);
                    TbInfo.AppendText("Calibrating...\r\n");
                }
                if (ChBInitializationRange0_1600Ohm.Checked)
                {
                    bool found = false;
                    // Each port is tried in turn until one answers the identity query with a
                    // recognised reply. found stays false if none does.
                    foreach (string p in ports)
                    {
                        // An exception on any port, such as a failed open or a read timeout, is
                        // swallowed, and the loop moves on to the next port.
                        try
                        {
                            // PortName cannot be changed while the port is open, so a port left
                            // open by an earlier attempt is closed. The pause gives it time before
                            // the next open.
                            if (CalibratorSerialPort.IsOpen == true) { CalibratorSerialPort.Close(); System.Threading.Thread.Sleep(1000); }
                            CalibratorSerialPort.PortName = p;
                            CalibratorSerialPort.BaudRate = 9600;
                            CalibratorSerialPort.Open();
                            // The timeout is set after opening. A silent port makes ReadLine throw
                            // TimeoutException after 2 s, and the catch skips it.
                            CalibratorSerialPort.ReadTimeout = delay5;

                            CalibratorSerialPort.Write("*IDN?\n");
                            string identitycalibrator = CalibratorSerialPort.ReadLine();


                            // Each recognised identity string selects its own command set for the
                            // rest of this pass.
                            if (identitycalibrator.Contains("CALYS10"))
                            {
                                CalibratorSerialPort.Write("REM\n");//dalkovy
                                // 0x3333 puts code 3 in every nibble of registers 4 and 5, so all
                                // eight inputs use "0-1600 Ohm".
                                this.SetMaskValue(0xffff, 0x3333, 4);//rozsah na procesu 0x3333
                                this.SetMaskValue(0xffff, 0x3333, 5);//rozsah na procesu 0x3333

                                CalibratorSerialPort.Write("RANGE_OUT OHM5000\n");//rozsah Ohm 0-5000 Ohm
                                CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                                System.Threading.Thread.Sleep(delay2);

                                // After the zero point settles, bit 0x80 of register 2 is set.
                                // Then the 0xF0 field is set to 0x20, and after full scale to
                                // 0x40.
                                this.SetMaskValue(0x80, 0x80, 2);
                                System.Threading.Thread.Sleep(200);
                                this.SetMaskValue(0xf0, 0x20, 2);
                                System.Threading.Thread.Sleep(delay4);

                                CalibratorSerialPort.Write("OUT +1.6000e+0003\n");
                                System.Threading.Thread.Sleep(delay2);

                                this.SetMaskValue(0x80, 0x80, 2);
                                System.Threading.Thread.Sleep(200);
                                this.SetMaskValue(0xf0, 0x40, 2);
                                System.Threading.Thread.Sleep(delay4);

                                CalibratorSerialPort.Write("OUT +8.0000e+0002\n");
                                System.Threading.Thread.Sleep(delay2);

                                // The two sleeps together give the mid-scale value time to settle
                                // before the check read.
                                System.Threading.Thread.Sleep(delay4);

                                // Register 6 is read as signed 16-bit, and the check compares it
                                // with the mid-scale count.
                                CreateAndRegisterVariables(6);
                                mDriver.UpdateItem(mStatusItem);
                                longvalue = (short)mStatus.GetInt64(ValueSelection.Value, out attrs, ValueTransformation.None);

                                // At 0.1 Ω per count, 800 Ω is 8000 counts. Example: reading 8007
                                // gives a deviation of 7 (OK) and a report of 0.7 Ohm.
                                diference = Math.Abs(longvalue - 8000);
                                diferencereport = longvalue - 8000;
                                diferencereport /= 10;

                                string diferencxreport2 = String.Format("{0:F1}", diferencereport);

                                // The pass threshold is a deviation of fewer than 10 counts.
                                if (diference < 10)
                                {
                                    TbInfo.AppendText("AI1-AI8 (0-1600 Ohm)\tDev. pieces: " + diference.ToString() + "\tDevi. range: " + diferencxreport2 + " Ohm\t|OK|\r\n");
                                }
                                else
                                {
                                    TbInfo.AppendText("AI1-AI8 (0-1600 Ohm)\tDev. pieces: " + diference.ToString() + "\tDevi. range: " + diferencxreport2 + " Ohm\t|BAD|\r\n");
                                }
                                // Before leaving, the calibrator is put back on a 5 V range at 0
                                // and then in local mode.
                                CalibratorSerialPort.Write("RANGE_OUT V5\n");
                                CalibratorSerialPort.Write("OUT 0.0000e+0000\n");//nastavino hodnotu 0 V
                                CalibratorSerialPort.Write("LOC\n");
                                // Setting found and breaking ends the scan, so at most one
                                // calibrator is used per range.
                                found = true;
                                break;
                            }
                            // The second recognised identity uses a different command set but the
                            // same register steps and the same expected count.
                            if (identitycalibrator.Contains("MEATE"))
                            {
                                CalibratorSerialPort.Write("FO\n");//funkce rezistor        
                                this.SetMaskValue(0xffff, 0x3333, 4);//rozsah na procesu 0x3333
                                this.SetMaskValue(0xffff, 0x3333, 5);//rozsah na procesu 0x3333

                                CalibratorSerialPort.Write("FS\n");//funkce skupina
                                System.Threading.Thread.Sleep(delay);//zpozdeni

                                this.SetMaskValue(0x80, 0x80, 2);
                                this.SetMaskValue(0xf0, 0x20, 2);
                                System.Threading.Thread.Sleep(delay4);

                                CalibratorSerialPort.Write("F0\n");//funkce simple
                                CalibratorSerialPort.Write("A1600.0\n");//funkce na rozsah 1600 Ohm a hodnotu 1600 Ohm
                                System.Threading.Thread.Sleep(delay);
                                this.SetMaskValue(0x80, 0x80, 2);
                                this.SetMaskValue(0xf0, 0x40, 2);
                                System.Threading.Thread.Sleep(delay4);

                                // The mid-scale point of 800 Ω matches the 8000-count target
                                // below.
                                CalibratorSerialPort.Write("A800.0\n");//funkce na rozsah 1600 Ohm a hodnotu 800 Ohm
                                System.Threading.Thread.Sleep(delay);

                                System.Threading.Thread.Sleep(delay4);

                                CreateAndRegisterVariables(6);
                                mDriver.UpdateItem(mStatusItem);
                                longvalue = (short)mStatus.GetInt64(ValueSelection.Value, out attrs, ValueTransformation.None);
                                diference = Math.Abs(longvalue - 8000);
                                diferencereport = longvalue - 8000;
                                diferencereport /= 10;

                                string diferencxreport2 = String.Format("{0:F1}", diferencereport);

                                if (diference < 10)
                                {
                                    TbInfo.AppendText("AI1-AI8 (0-1600 Ohm)\tDev. pieces: " + diference.ToString() + "\tDevi. range: " + diferencxreport2 + " Ohm\t|OK|\r\n");
                                }
                                else
                                {
                                    TbInfo.AppendText("AI1-AI8 (0-1600 Ohm)\tDev. pieces: " + diference.ToString() + "\tDevi. range: " + diferencxreport2 + " Ohm\t|BAD|\r\n");
                                }
                                CalibratorSerialPort.Write("FO\n");
                                found = true;
                                break;
                            }
                        }
                        catch { }
                    }
                    // The message is shown only after every port has failed.
                    if (!found) TbInfo.AppendText("None connected calibrator!\r\n");
                }

                // 0-5000 Ω pass: code 5 in every nibble (0x5555). Mid-scale 2500 Ω at 0.1 Ω per
                // count gives 25000. That still fits the signed 16-bit read, whereas a full-scale
                // read of 50000 would not.
                if (ChBInitializationRange0_5000Ohm.Checked)
                {
                    bool found = false;
                    foreach (string p in ports)
                    {
                        try
                        {
                            if (CalibratorSerialPort.IsOpen == true) { CalibratorSerialPort.Close(); System.Threading.Thread.Sleep(1000); }
                            CalibratorSerialPort.PortName = p;
                            CalibratorSerialPort.BaudRate = 9600;
                            CalibratorSerialPort.Open();
                            CalibratorSerialPort.ReadTimeout = delay5;

                            CalibratorSerialPort.Write("*IDN?\n");
                            string identitycalibrator = CalibratorSerialPort.ReadLine();

                            if (identitycalibrator.Contains("CALYS10"))
                            {
                                CalibratorSerialPort.Write("REM\n");//dalkovy
                                System.Threading.Thread.Sleep(delay2);
                                // 0x5555 puts code 5 in every nibble, so all eight inputs use
                                // "0-5000 Ohm".
                                this.SetMaskValue(0xffff, 0x5555, 4);//rozsah na procesu 0x5555
                                this.SetMaskValue(0xffff, 0x5555, 5);//rozsah na procesu 0x5555

                                CalibratorSerialPort.Write("RANGE_OUT OHM5000\n");//rozsah Ohm 0-5000 Ohm
                                CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                                System.Threading.Thread.Sleep(delay2);

                                this.SetMaskValue(0x80, 0x80, 2);
                                this.SetMaskValue(0xf0, 0x20, 2);
                                System.Threading.Thread.Sleep(delay4);

                                CalibratorSerialPort.Write("OUT +5.0000e+0003\n");
                                System.Threading.Thread.Sleep(delay2);

                                this.SetMaskValue(0x80, 0x80, 2);
                                this.SetMaskValue(0xf0, 0x40, 2);
                                System.Threading.Thread.Sleep(delay4);

                                CalibratorSerialPort.Write("OUT +2.5000e+0003\n");
                                System.Threading.Thread.Sleep(delay2);

                                System.Threading.Thread.Sleep(delay4);

                                CreateAndRegisterVariables(6);
                                mDriver.UpdateItem(mStatusItem);
                                longvalue = (short)mStatus.GetInt64(ValueSelection.Value, out attrs, ValueTransformation.None);

                                // Example: reading 24990 gives a deviation of 10, which is not
                                // under 10, so it is reported BAD with −1.0 Ohm.
                                diference = Math.Abs(longvalue - 25000);
                                diferencereport = longvalue - 25000;
                                diferencereport /= 10;

                                string diferencxreport2 = String.Format("{0:F1}", diferencereport);

                                if (diference < 10)
                                {
                                    TbInfo.AppendText("AI1-AI8 (0-5000 Ohm)\tDev. pieces: " + diference.ToString() + "\tDevi. range: " + diferencxreport2 + " Ohm\t|OK|\r\n");
                                }
                                else
                                {
                                    TbInfo.AppendText("AI1-AI8 (0-5000 Ohm)\tDev. pieces: " + diference.ToString() + "\tDevi. range: " + diferencxreport2 + " Ohm\t|BAD|\r\n");
                                }
                                CalibratorSerialPort.Write("RANGE_OUT V5\n");
                                CalibratorSerialPort.Write("OUT 0.0000e+0000\n");//nastavino hodnotu 0 V
                                CalibratorSerialPort.Write("LOC\n");
                                found = true;
                                break;
                            }

                            // The same steps with the second command set, using 5000 Ω and 2500 Ω.
                            if (identitycalibrator.Contains("MEATE"))
                            {
                                CalibratorSerialPort.Write("FO\n");//funkce rezistor        
                                this.SetMaskValue(0xffff, 0x5555, 4);//rozsah na procesu 0x5555
                                this.SetMaskValue(0xffff, 0x5555, 5);//rozsah na procesu 0x5555

                                CalibratorSerialPort.Write("FS\n");//funkce skupina
                                System.Threading.Thread.Sleep(delay);//zpozdeni

                                this.SetMaskValue(0x80, 0x80, 2);
                                this.SetMaskValue(0xf0, 0x20, 2);
                                System.Threading.Thread.Sleep(delay4);

                                CalibratorSerialPort.Write("F0\n");//funkce simple
                                CalibratorSerialPort.Write("A5000.0\n");
                                System.Threading.Thread.Sleep(delay);
                                this.SetMaskValue(0x80, 0x80, 2);
                                this.SetMaskValue(0xf0, 0x40, 2);
                                System.Threading.Thread.Sleep(delay4);

                                CalibratorSerialPort.Write("A2500.0\n");
                                System.Threading.Thread.Sleep(delay);

                                System.Threading.Thread.Sleep(delay4);

                                CreateAndRegisterVariables(6);
                                mDriver.UpdateItem(mStatusItem);
                                longvalue = (short)mStatus.GetInt64(ValueSelection.Value, out attrs, ValueTransformation.None);

                                diference = Math.Abs(longvalue - 25000);
                                diferencereport = longvalue - 25000;
                                diferencereport /= 10;

                                string diferencxreport2 = String.Format("{0:F1}", diferencereport);

                                if (diference < 10)
                                {
                                    TbInfo.AppendText("AI1-AI8 (0-5000 Ohm)\tDev. pieces: " + diference.ToString() + "\tDevi. range: " + diferencxreport2 + " Ohm\t|OK|\r\n");
                                }
                                else
                                {
                                    TbInfo.AppendText("AI1-AI8 (0-5000 Ohm)\tDev. pieces: " + diference.ToString() + "\tDevi. range: " + diferencxreport2 + " Ohm\t|BAD|\r\n");
                                }
                                CalibratorSerialPort.Write("FO\n");
                                found = true;
                                break;
                            }
                        }
                        catch { }
                    }
                    if (!found) TbInfo.AppendText("None connected calibrator!\r\n");
                }

                // 0-10 V pass: code 2 in every nibble (0x2222). 5 V mid-scale at 1 mV per count
                // gives 5000. Example: 4995 gives a deviation of 5 (OK) and a report of −0.005 V.
                if (ChBInitializationRange0_10V.Checked)
                {
                    bool found = false;
                    foreach (string p in ports)
                    {
                        try
                        {
                            if (CalibratorSerialPort.IsOpen == true) { CalibratorSerialPort.Close(); System.Threading.Thread.Sleep(1000); }
                            CalibratorSerialPort.PortName = p;
                            CalibratorSerialPort.BaudRate = 9600;
                            CalibratorSerialPort.Open();
                            CalibratorSerialPort.ReadTimeout = delay5;

                            CalibratorSerialPort.Write("*IDN?\n");
                            string identitycalibrator = CalibratorSerialPort.ReadLine();

                            if (identitycalibrator.Contains("CALYS10"))
                            {
                                CalibratorSerialPort.Write("REM\n");//dalkovy
                                System.Threading.Thread.Sleep(delay2);
                                // 0x2222 puts code 2 in every nibble, so all eight inputs use
                                // "0-10 V".
                                this.SetMaskValue(0xffff, 0x2222, 4);//rozsah na procesu 0x2222
                                this.SetMaskValue(0xffff, 0x2222, 5);//rozsah na procesu 0x2222

                                CalibratorSerialPort.Write("RANGE_OUT V50\n");
                                CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                                System.Threading.Thread.Sleep(delay2);

                                this.SetMaskValue(0x80, 0x80, 2);
                                this.SetMaskValue(0xf0, 0x20, 2);
                                System.Threading.Thread.Sleep(delay4);

                                CalibratorSerialPort.Write("OUT +1.0000e+0001\n");
                                System.Threading.Thread.Sleep(delay2);

                                this.SetMaskValue(0x80, 0x80, 2);
                                this.SetMaskValue(0xf0, 0x40, 2);
                                System.Threading.Thread.Sleep(delay4);

                                CalibratorSerialPort.Write("OUT +5.0000e+0000\n");
                                System.Threading.Thread.Sleep(delay2);

                                System.Threading.Thread.Sleep(delay4);

                                CreateAndRegisterVariables(6);
                                mDriver.UpdateItem(mStatusItem);
                                longvalue = (short)mStatus.GetInt64(ValueSelection.Value, out attrs, ValueTransformation.None);

                                diference = Math.Abs(longvalue - 5000);
                                diferencereport = longvalue - 5000;
                                diferencereport /= 1000;

                                string diferencxreport2 = String.Format("{0:F3}", diferencereport);

                                if (diference < 10)
                                {
                                    TbInfo.AppendText("AI1-AI8 (0-10 V)   \tDev. pieces: " + diference.ToString() + "\tDevi. range: " + diferencxreport2 + " V\t|OK|\r\n");
                                }
                                else
                                {
                                    TbInfo.AppendText("AI1-AI8 (0-10 V)   \tDev. pieces: " + diference.ToString() + "\tDevi. range: " + diferencxreport2 + " V\t|BAD|\r\n");
                                }
                                CalibratorSerialPort.Write("RANGE_OUT V5\n");
                                CalibratorSerialPort.Write("OUT 0.0000e+0000\n");//nastavino hodnotu 0 V
                                CalibratorSerialPort.Write("LOC\n");
                                found = true;
                                break;
                            }
                        }
                        catch { }
                    }
                    // A second scan runs only when the first found nothing, and it looks for a
                    // third identity string with its own command set.
                    foreach (string p in ports)
                    {
                        // Skips the whole second scan at once if the first scan already
                        // calibrated.
                        if (found) break;
                        try
                        {
                            if (CalibratorSerialPort.IsOpen == true) { CalibratorSerialPort.Close(); System.Threading.Thread.Sleep(1000); }
                            CalibratorSerialPort.PortName = p;
                            CalibratorSerialPort.BaudRate = 9600;
                            CalibratorSerialPort.Open();
                            CalibratorSerialPort.ReadTimeout = delay5;
                            CalibratorSerialPort.Write("*IDN?\n");
                            string identitycalibrator = CalibratorSerialPort.ReadLine();

                            if (identitycalibrator.Contains("Calys 75"))
                            {
                                CalibratorSerialPort.Write("REM\n");
                                System.Threading.Thread.Sleep(delay2);
                                this.SetMaskValue(0xffff, 0x2222, 4);//rozsah na procesu 0x2222
                                this.SetMaskValue(0xffff, 0x2222, 5);//rozsah na procesu 0x2222

                                // This instrument is set by range and value commands. The register
                                // steps stay the same as in the first scan.
                                CalibratorSerialPort.Write("SOUR:VOLT:RANG 20V\n");
                                CalibratorSerialPort.Write("SOUR:VOLT 0.0V\n");
                                System.Threading.Thread.Sleep(delay3);

                                this.SetMaskValue(0x80, 0x80, 2);
                                this.SetMaskValue(0xf0, 0x20, 2);
                                System.Threading.Thread.Sleep(delay4);

                                CalibratorSerialPort.Write("SOUR:VOLT 10.0V\n");
                                System.Threading.Thread.Sleep(delay3);

                                this.SetMaskValue(0x80, 0x80, 2);
                                this.SetMaskValue(0xf0, 0x40, 2);
                                System.Threading.Thread.Sleep(delay4);

                                CalibratorSerialPort.Write("SOUR:VOLT 5.0V\n");
                                System.Threading.Thread.Sleep(delay3);

                                System.Threading.Thread.Sleep(delay4);

                                CreateAndRegisterVariables(6);
                                mDriver.UpdateItem(mStatusItem);
                                longvalue = (short)mStatus.GetInt64(ValueSelection.Value, out attrs, ValueTransformation.None);
                                diference = Math.Abs(longvalue - 5000);
                                diferencereport = longvalue - 5000;
                                diferencereport /= 1000;

                                string diferencxreport2 = String.Format("{0:F3}", diferencereport);

                                if (diference < 10)
                                {
                                    TbInfo.AppendText("AI1-AI8 (0-10 V)   \tDev. pieces: " + diference.ToString() + "\tDevi. range: " + diferencxreport2 + " V\t|OK|\r\n");
                                }
                                else
                                {
                                    TbInfo.AppendText("AI1-AI8 (0-10 V)   \tDev. pieces: " + diference.ToString() + "\tDevi. range: " + diferencxreport2 + " V\t|BAD|\r\n");
                                }
                                CalibratorSerialPort.Write("RANGE_OUT V5\n");
                                CalibratorSerialPort.Write("OUT 0.0000e+0000\n");//nastavino hodnotu 0 V
                                CalibratorSerialPort.Write("LOC\n");
                                found = true;
                                break;
                            }
                        }
                        catch { }
                    }
                    if (!found) TbInfo.AppendText("None connected calibrator!\r\n");
                }

                // 0-20 mA pass: code 4 in every nibble (0x4444). 10 mA mid-scale at 1 µA per count
                // gives 10000. The user is asked to plug in and later unplug the current range
                // around the measurement.
                if (ChBInitializationRange0_20mA.Checked)
                {
                    bool found = false;
                    foreach (string p in ports)
                    {
                        try
                        {
                            if (CalibratorSerialPort.IsOpen == true) { CalibratorSerialPort.Close(); System.Threading.Thread.Sleep(1000); }
                            CalibratorSerialPort.PortName = p;
                            CalibratorSerialPort.BaudRate = 9600;
                            CalibratorSerialPort.Open();
                            CalibratorSerialPort.ReadTimeout = delay5;

                            CalibratorSerialPort.Write("*IDN?\n");
                            string identitycalibrator = CalibratorSerialPort.ReadLine();

                            if (identitycalibrator.Contains("CALYS10"))
                            {
                                CalibratorSerialPort.Write("REM\n");

                                // The plug-in prompt comes after the calibrator is put in remote
                                // mode and before the range registers are written.
                                string messagek2 = "Plug current range!";
                                string captionk2 = "Plug current range!";
                                MessageBoxButtons buttonsk2 = MessageBoxButtons.OK;
                                DialogResult resultk2 = MessageBox.Show(messagek2, captionk2, buttonsk2);

                                this.SetMaskValue(0xffff, 0x4444, 4);//rozsah na procesu 0x4444
                                this.SetMaskValue(0xffff, 0x4444, 5);//rozsah na procesu 0x4444

                                CalibratorSerialPort.Write("RANGE_OUT MA24\n");
                                CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                                System.Threading.Thread.Sleep(delay2);

                                this.SetMaskValue(0x80, 0x80, 2);
                                this.SetMaskValue(0xf0, 0x20, 2);
                                System.Threading.Thread.Sleep(delay4);

                                CalibratorSerialPort.Write("OUT +2.0000e+0001\n");
                                System.Threading.Thread.Sleep(delay2);

                                this.SetMaskValue(0x80, 0x80, 2);
                                this.SetMaskValue(0xf0, 0x40, 2);
                                System.Threading.Thread.Sleep(delay4);

                                CalibratorSerialPort.Write("OUT +1.0000e+0001\n");
                                System.Threading.Thread.Sleep(delay2);

                                System.Threading.Thread.Sleep(delay4);

                                CreateAndRegisterVariables(6);
                                mDriver.UpdateItem(mStatusItem);
                                longvalue = (short)mStatus.GetInt64(ValueSelection.Value, out attrs, ValueTransformation.None);

                                // Example: 10012 gives a deviation of 12 (BAD) and a report of
                                // 0.012 mA.
                                diference = Math.Abs(longvalue - 10000);
                                diferencereport = longvalue - 10000;
                                diferencereport /= 1000;

                                string diferencxreport2 = String.Format("{0:F3}", diferencereport);

                                if (diference < 10)
                                {
                                    TbInfo.AppendText("AI1-AI8 (0-20 mA)   \tDev. pieces: " + diference.ToString() + "\tDevi. range: " + diferencxreport2 + " mA\t|OK|\r\n");
                                }
                                else
                                {
                                    TbInfo.AppendText("AI1-AI8 (0-20 mA)   \tDev. pieces: " + diference.ToString() + "\tDevi. range: " + diferencxreport2 + " mA\t|BAD|\r\n");
                                }
                                CalibratorSerialPort.Write("RANGE_OUT V5\n");
                                CalibratorSerialPort.Write("OUT 0.0000e+0000\n");//nastavino hodnotu 0 V
                                CalibratorSerialPort.Write("LOC\n");

                                // The unplug prompt is shown only on a completed pass, after the
                                // calibrator is reset.
                                messagek2 = "Unplug current range!";
                                captionk2 = "Unplug current range!";
                                resultk2 = MessageBox.Show(messagek2, captionk2, buttonsk2);
                                found = true;
                                break;
                            }
                        }
                        catch { }
                    }
                    // A second scan for the other identity string, as in the 10 V pass. Here the
                    // prompt comes before remote mode.
                    foreach (string p in ports)
                    {
                        if (found) break;
                        try
                        {
                            if (CalibratorSerialPort.IsOpen == true) { CalibratorSerialPort.Close(); System.Threading.Thread.Sleep(1000); }
                            CalibratorSerialPort.PortName = p;
                            CalibratorSerialPort.BaudRate = 9600;
                            CalibratorSerialPort.Open();
                            CalibratorSerialPort.ReadTimeout = delay5;
                            CalibratorSerialPort.Write("*IDN?\n");
                            string identitycalibrator = CalibratorSerialPort.ReadLine();

                            if (identitycalibrator.Contains("Calys 75"))
                            {
                                string messagek2 = "Plug current range!";
                                string captionk2 = "Plug current range!";
                                MessageBoxButtons buttonsk2 = MessageBoxButtons.OK;
                                DialogResult resultk2 = MessageBox.Show(messagek2, captionk2, buttonsk2);

                                CalibratorSerialPort.Write("REM\n");
                                this.SetMaskValue(0xffff, 0x4444, 4);//rozsah na procesu 0x4444
                                this.SetMaskValue(0xffff, 0x4444, 5);//rozsah na procesu 0x4444

                                CalibratorSerialPort.Write("SOUR:CURR:RANG 24mA\n");
                                CalibratorSerialPort.Write("SOUR:CURR 0.0 mA\n");
                                System.Threading.Thread.Sleep(delay3);

                                this.SetMaskValue(0x80, 0x80, 2);
                                this.SetMaskValue(0xf0, 0x20, 2);
                                System.Threading.Thread.Sleep(delay4);

                                CalibratorSerialPort.Write("SOUR:CURR 20.0 mA\n");
                                System.Threading.Thread.Sleep(delay3);

                                this.SetMaskValue(0x80, 0x80, 2);
                                this.SetMaskValue(0xf0, 0x40, 2);
                                System.Threading.Thread.Sleep(delay4);

                                CalibratorSerialPort.Write("SOUR:CURR 10.0 mA\n");
                                System.Threading.Thread.Sleep(delay3);

                                System.Threading.Thread.Sleep(delay4);

                                CreateAndRegisterVariables(6);
                                mDriver.UpdateItem(mStatusItem);
                                longvalue = (short)mStatus.GetInt64(ValueSelection.Value, out attrs, ValueTransformation.None);
                                diference = Math.Abs(longvalue - 10000);
                                diferencereport = longvalue - 10000;
                                diferencereport /= 1000;

                                string diferencxreport2 = String.Format("{0:F3}", diferencereport);

                                if (diference < 10)
                                {
                                    TbInfo.AppendText("AI1-AI8 (0-20 mA)   \tDev. pieces: " + diference.ToString() + "\tDevi. range: " + diferencxreport2 + " mA\t|OK|\r\n");
                                }
                                else
                                {
                                    TbInfo.AppendText("AI1-AI8 (0-20 mA)   \tDev. pieces: " + diference.ToString() + "\tDevi. range: " + diferencxreport2 + " mA\t|BAD|\r\n");
                                }
                                CalibratorSerialPort.Write("RANGE_OUT V5\n");
                                CalibratorSerialPort.Write("OUT 0.0000e+0000\n");//nastavino hodnotu 0 V
                                CalibratorSerialPort.Write("LOC\n");

                                messagek2 = "Unplug current range!";
                                captionk2 = "Unplug current range!";
                                resultk2 = MessageBox.Show(messagek2, captionk2, buttonsk2);
                                found = true;
                                break;
                            }
                        }
                        catch { }
                    }
                    if (!found) TbInfo.AppendText("None connected calibrator!\r\n");
                }


                // Cleanup after all passes: close the port and return every input to code 2 (0-10
                // V). The combo boxes are then re-read so they match the device.
                if (CalibratorSerialPort.IsOpen == true) { CalibratorSerialPort.Close(); System.Threading.Thread.Sleep(1000); }
                this.SetMaskValue(0xffff, 0x2222, 4);//rozsah na procesu 0x2222
                this.SetMaskValue(0xffff, 0x2222, 5);//rozsah na procesu 0x2222
                System.Threading.Thread.Sleep(1000);
                allowwrite = false;
                // finally restores allowwrite even if ReadAIRange throws on an unexpected code.
                try { ReadAIRange(); } finally { allowwrite = true; }
            }
            catch { }//pokud neni pripojena srack 232 tak nedat hlasku
            // The timer is enabled outside the try, so polling resumes even when a step threw.
            ReadingTimer.Enabled = true;
        }
        /// <summary>
        /// Calibration through Calib.SET instead of a serial scan. It follows the same pattern as
        /// kalibrujnew: range codes, zero point, register 2 steps, full scale, register 2 steps,
        /// then a mid-scale check of register 6. A BAD result in a resistance or voltage pass
        /// unchecks later range boxes, so those passes are skipped. Any exception ends the run
        /// silently.
        /// </summary>
        private void autokalib()
        {
            try
            {
                kalibrator = new Calib();
                double diference;
                double nadiference;
                double diferencereport;
                RuntimeValueAttributes attrs;
                // The connect prompt is shown once, if any range is checked.
                if (ChBInitializationRange0_1600Ohm.Checked || ChBInitializationRange0_5000Ohm.Checked || ChBInitializationRange0_10V.Checked || ChBInitializationRange0_20mA.Checked)
                {
                    string messagek1 = "Connect calibrator on clips AI1 - AGND";
                    string captionk1 = "Connect calibrator";
                    MessageBoxButtons buttonsk1 = MessageBoxButtons.OK;
                    DialogResult resultk1 = MessageBox.Show(messagek1, captionk1, buttonsk1);
                    TbInfo.AppendText("Calibrating...\r\n");
                }

                if (ChBInitializationRange0_1600Ohm.Checked)
                {
                    // All eight inputs are set to code 3, "0-1600 Ohm", before the calibrator is
                    // set.
                    this.SetMaskValue(0xffff, 0x3333, 4);//rozsah na procesu 0x3333
                    this.SetMaskValue(0xffff, 0x3333, 5);//rozsah na prcesu 0x3333
                    // Zero point: set, wait, set bit 0x80, then write 0x20 into the 0xF0 field of
                    // register 2.
                    kalibrator.SET("R", 0);
                    System.Threading.Thread.Sleep(3000);
                    this.SetMaskValue(0x80, 0x80, 2);
                    System.Threading.Thread.Sleep(500);
                    this.SetMaskValue(0xf0, 0x20, 2);
                    System.Threading.Thread.Sleep(4000);
                    // Full scale: the same register 2 steps, with 0x40 in the 0xF0 field.
                    kalibrator.SET("R", 1600);
                    System.Threading.Thread.Sleep(2000);
                    this.SetMaskValue(0x80, 0x80, 2);
                    System.Threading.Thread.Sleep(500);
                    this.SetMaskValue(0xf0, 0x40, 2);
                    System.Threading.Thread.Sleep(4000);
                    // The mid-scale value is set and allowed to settle before the check read.
                    kalibrator.SET("R", 800);
                    System.Threading.Thread.Sleep(3000);
                    CreateAndRegisterVariables(6);
                    mDriver.UpdateItem(mStatusItem);
                    // The check read is signed 16-bit, stored as a double.
                    doublevalue = (short)mStatus.GetInt64(ValueSelection.Value, out attrs, ValueTransformation.None);

                    // Expected 8000 counts for 800 Ω. Example: 8012 gives a deviation of 12, which
                    // is BAD.
                    diference = Math.Abs(doublevalue - 8000);
                    diferencereport = doublevalue - 8000;
                    diferencereport /= 10;

                    string diferencxreport2 = String.Format("{0:F1}", diferencereport);

                    if (diference < 10)
                    {
                        TbInfo.AppendText("AI1-AI4 (0-1600 Ohm)\tDev. pieces: " + diference.ToString() + "\tDevi. range: " + diferencxreport2 + " Ohm\t|OK|\r\n");
                    }
                    else
                    {
                        TbInfo.AppendText("AI1-AI4 (0-1600 Ohm)\tDev. pieces: " + diference.ToString() + "\tDevi. range: " + diferencxreport2 + " Ohm\t|BAD|\r\n");
                        // Unchecking the boxes skips the later passes below, but the closing
                        // prompts and the range reset still run.
                        ChBInitializationRange0_5000Ohm.Checked = false;
                        ChBInitializationRange0_10V.Checked = false;
                        ChBInitializationRange0_10V.Checked = false;
                        ChBInitializationRange0_20mA.Checked = false;
                    }
                    if (ChBInitializationRange0_5000Ohm.Checked == false) { kalibrator.SET("OPEN", 0); }
                    kalibrator.SET("OPEN", 0);
                }

                // 0-5000 Ω: the expected count is 25000 for 2500 Ω.
                if (ChBInitializationRange0_5000Ohm.Checked)
                {
                    this.SetMaskValue(0xffff, 0x5555, 4);//rozsah na procesu 0x5555
                    this.SetMaskValue(0xffff, 0x5555, 5);//rozsah na procesu 0x5555
                    kalibrator.SET("R", 0);//0 Ohm
                    System.Threading.Thread.Sleep(2000);
                    this.SetMaskValue(0x80, 0x80, 2);
                    System.Threading.Thread.Sleep(500);
                    this.SetMaskValue(0xf0, 0x20, 2);
                    System.Threading.Thread.Sleep(4000);
                    kalibrator.SET("R", 5000);
                    System.Threading.Thread.Sleep(3000);
                    this.SetMaskValue(0x80, 0x80, 2);
                    System.Threading.Thread.Sleep(500);
                    this.SetMaskValue(0xf0, 0x40, 2);
                    System.Threading.Thread.Sleep(4000);
                    kalibrator.SET("R", 2500);
                    System.Threading.Thread.Sleep(3000);
                    CreateAndRegisterVariables(6);
                    mDriver.UpdateItem(mStatusItem);
                    doublevalue = (short)mStatus.GetInt64(ValueSelection.Value, out attrs, ValueTransformation.None);

                    // Example: 25004 gives a deviation of 4 (OK) and a report of 0.4 Ohm.
                    diference = Math.Abs(doublevalue - 25000);
                    diferencereport = doublevalue - 25000;
                    diferencereport /= 10;

                    string diferencxreport2 = String.Format("{0:F1}", diferencereport);

                    if (diference < 10)
                    {
                        TbInfo.AppendText("AI1-AI4 (0-5000 Ohm)\tDev. pieces: " + diference.ToString() + "\tDevi. range: " + diferencxreport2 + " Ohm\t|OK|\r\n");
                    }
                    else
                    {
                        TbInfo.AppendText("AI1-AI4 (0-5000 Ohm)\tDev. pieces: " + diference.ToString() + "\tDevi. range: " + diferencxreport2 + " Ohm\t|BAD|\r\n");
                        // After a BAD result only the voltage and current passes are skipped.
                        ChBInitializationRange0_10V.Checked = false;
                        ChBInitializationRange0_10V.Checked = false;
                        ChBInitializationRange0_20mA.Checked = false;
                    }
                    kalibrator.SET("OPEN", 0);
                }
                // 0-10 V: the expected count is 5000 for a 5 V mid-scale value.
                if (ChBInitializationRange0_10V.Checked)
                {
                    this.SetMaskValue(0xffff, 0x2222, 4);//rozsah na procesu 0x2222
                    this.SetMaskValue(0xffff, 0x2222, 5);//rozsah na procesu 0x2222
                    kalibrator.SET("U", 0);
                    kalibrator.SET("R", 0);
                    System.Threading.Thread.Sleep(2000);
                    this.SetMaskValue(0x80, 0x80, 2);
                    System.Threading.Thread.Sleep(1000);
                    this.SetMaskValue(0xf0, 0x20, 2);
                    System.Threading.Thread.Sleep(4000);
                    // Full scale is set together with a resistance value before the second
                    // register 2 step.
                    kalibrator.SET("R", 100);
                    kalibrator.SET("U", 10);
                    System.Threading.Thread.Sleep(3000);
                    this.SetMaskValue(0x80, 0x80, 2);
                    System.Threading.Thread.Sleep(1000);
                    this.SetMaskValue(0xf0, 0x40, 2);
                    System.Threading.Thread.Sleep(4000);
                    kalibrator.SET("U", 5);
                    System.Threading.Thread.Sleep(3000);
                    CreateAndRegisterVariables(6);
                    mDriver.UpdateItem(mStatusItem);
                    doublevalue = (short)mStatus.GetInt64(ValueSelection.Value, out attrs, ValueTransformation.None);

                    // presnost is the tolerance in counts. nadiference is the same tolerance in
                    // volts (10/1000 = 0.01), shown as the maximum in the report.
                    double presnost = 10;
                    // Example: 5003 gives a deviation of 3 (OK) and a report of 0.003 V.
                    diference = Math.Abs(doublevalue - 5000);
                    diferencereport = doublevalue - 5000;
                    diferencereport /= 1000;
                    nadiference = presnost / 1000;
                    string diferencxreport2 = String.Format("{0:F3}", diferencereport);
                    string nadiferencexreport2 = String.Format("{0:F3}", nadiference);

                    if (diference < presnost)
                    {
                        TbInfo.AppendText("AI1-AI4 (0-10 V)   \tDev. pieces: " + diference.ToString() + "\tDevi. range: " + diferencxreport2 + " V\t(max " + nadiference.ToString() + "V)\t|OK|\r\n");
                    }
                    else
                    {
                        TbInfo.AppendText("AI1-AI4 (0-10 V)   \tDev. pieces: " + diference.ToString() + "\tDevi. range: " + diferencxreport2 + " V\t(max " + nadiference.ToString() + "V)\t|BAD|\r\n");
                        ChBInitializationRange0_10V.Checked = false;
                        ChBInitializationRange0_10V.Checked = false;
                        ChBInitializationRange0_20mA.Checked = false;
                    }
                    kalibrator.SET("OPEN", 0);
                    kalibrator.SET("R", 0);
                    kalibrator.SET("OPEN", 0);
                }
                // 0-20 mA: the user is prompted to plug in the current range first. The expected
                // count is 10000.
                if (ChBInitializationRange0_20mA.Checked)
                {
                    string messagek2 = "Plug current range!";
                    string captionk2 = "Plug current range!";
                    MessageBoxButtons buttonsk2 = MessageBoxButtons.OK;
                    DialogResult resultk2 = MessageBox.Show(messagek2, captionk2, buttonsk2);

                    this.SetMaskValue(0xffff, 0x4444, 4);//rozsah na procesu 0x4444
                    this.SetMaskValue(0xffff, 0x4444, 5);//rozsah na procesu 0x4444
                    kalibrator.SET("U", 0);
                    kalibrator.SET("R", 0);
                    System.Threading.Thread.Sleep(2000);
                    this.SetMaskValue(0x80, 0x80, 2);
                    System.Threading.Thread.Sleep(500);
                    this.SetMaskValue(0xf0, 0x20, 2);
                    System.Threading.Thread.Sleep(4000);
                    kalibrator.SET("R", 100);
                    kalibrator.SET("U", 2.5);
                    System.Threading.Thread.Sleep(4000);
                    this.SetMaskValue(0x80, 0x80, 2);
                    System.Threading.Thread.Sleep(500);
                    this.SetMaskValue(0xf0, 0x40, 2);
                    System.Threading.Thread.Sleep(4000);
                    kalibrator.SET("U", 1.25);
                    System.Threading.Thread.Sleep(4000);
                    CreateAndRegisterVariables(6);
                    mDriver.UpdateItem(mStatusItem);
                    doublevalue = (short)mStatus.GetInt64(ValueSelection.Value, out attrs, ValueTransformation.None);

                    // The same fewer-than-10-count rule applies. A BAD result here unchecks
                    // nothing, since this is the last pass.
                    diference = Math.Abs(doublevalue - 10000);
                    diferencereport = doublevalue - 10000;
                    diferencereport /= 1000;

                    string diferencxreport2 = String.Format("{0:F3}", diferencereport);

                    if (diference < 10)
                    {
                        TbInfo.AppendText("AI1-AI4 (0-20 mA)   \tDev. pieces: " + diference.ToString() + "\tDevi. range: " + diferencxreport2 + " mA\t|OK|\r\n");
                    }
                    else
                    {
                        TbInfo.AppendText("AI1-AI4 (0-20 mA)   \tDev. pieces: " + diference.ToString() + "\tDevi. range: " + diferencxreport2 + " mA\t|BAD|\r\n");
                    }
                    kalibrator.SET("OPEN", 0);
                    kalibrator.SET("R", 0);
                    kalibrator.SET("OPEN", 0);
                    string messagek4 = "Unplug current range!";
                    string captionk4 = "Unplug current range!";
                    DialogResult resultk4 = MessageBox.Show(messagek4, captionk4, buttonsk2);
                }
                // Final prompt, shown whether or not any pass ran. Refresh repaints before the
                // following sleeps block the UI.
                const string messagek3 = "Disconnect calibrator!";
                const string captionk3 = "Disconnect calibrator";
                MessageBoxButtons buttonsk3 = MessageBoxButtons.OK;
                DialogResult resultk3 = MessageBox.Show(messagek3, captionk3, buttonsk3);
                this.Refresh();
                TbInfo.AppendText("Calibrator disconnected!\r\n");
                TbInfo.AppendText("Protection calibrator ...set 0 V\r\n");
                System.Threading.Thread.Sleep(1000);
                // Every input is returned to code 2 (0-10 V), and the combo boxes are re-read with
                // writes disabled.
                this.SetMaskValue(0xffff, 0x2222, 4);//rozsah na procesu 0x2222
                this.SetMaskValue(0xffff, 0x2222, 5);//rozsah na procesu 0x2222
                System.Threading.Thread.Sleep(1000);
                allowwrite = false;
                try { ReadAIRange(); } finally { allowwrite = true; }
            }
            catch { }//pokud neni pripojena srack 232 tak nedat hlasku
        }
        /// <summary>
        /// Writes 0x10 to the whole of register 2, clearing every other bit, and checks the result
        /// of WriteItem. After the first write, each attempt calls WriteItem twice and judges
        /// success by the second call. Up to two retry rounds follow, and each failure is logged to
        /// TbInfo.
        /// </summary>
        private void iniceprom()
        {
            CreateAndRegisterVariables(2);
            // This value is replaced on the next line, so the register's earlier contents do not
            // affect what is written.
            long initvalue = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.None);
            initvalue = 0x10;
            mStatus.SetInt64Value(ValueSelection.WriteValue, initvalue, attributes, ValueTransformation.None);
            mDriver.WriteItem(mStatusItem);

            // WriteItem returns false on failure. The negation turns that into the error flag.
            bool comerr = !mDriver.WriteItem(mStatusItem);
            if (comerr == true)
            {
                TbInfo.AppendText("Com error 1... write once more!(write inic. eeprom)\r\n");
                mDriver.WriteItem(mStatusItem);
                comerr = !mDriver.WriteItem(mStatusItem);
            }
            if (comerr == true) { TbInfo.AppendText("Com error 2... write once more!(write inic. eeprom)\r\n"); mDriver.WriteItem(mStatusItem); comerr = !mDriver.WriteItem(mStatusItem); }
            if (comerr == true) { TbInfo.AppendText("Com error 3... write once more!(write inic. eeprom)\r\n"); }
        }
        /// <summary>
        /// Reads register 2 into vysledek as decimal text, with up to three attempts decided by the
        /// timeout flag. The variable is registered afresh before each retry.
        /// BtInitialization_Click parses vysledek and tests bit 0x400. After three failures
        /// vysledek keeps the last value read.
        /// </summary>
        private void readiniceprom()
        {
            CreateAndRegisterVariables(2);
            mDriver.UpdateItem(mStatusItem);
            vysledek = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.NoQualityAndBlockMarkers).ToString();

            // Only the timeout flag counts as a failed read.
            bool comerr = ((attributes.Quality & EsgValueQualities.TimedOutComError) == EsgValueQualities.TimedOutComError);

            if (comerr == true)
            {
                TbInfo.AppendText("Com error 1... read once more!(read inic. eeprom)\r\n");
                CreateAndRegisterVariables(2);
                mDriver.UpdateItem(mStatusItem);
                vysledek = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.NoQualityAndBlockMarkers).ToString();
                comerr = ((attributes.Quality & EsgValueQualities.TimedOutComError) == EsgValueQualities.TimedOutComError);
            }
            if (comerr == true)
            {
                TbInfo.AppendText("Com error 2... read once more!(read inic. eeprom)\r\n");
                CreateAndRegisterVariables(2);
                mDriver.UpdateItem(mStatusItem);
                vysledek = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.NoQualityAndBlockMarkers).ToString();
                mDriver.UpdateItem(mStatusItem);
                comerr = ((attributes.Quality & EsgValueQualities.TimedOutComError) == EsgValueQualities.TimedOutComError);
            }
            // The last message is logged, but vysledek is still used by the caller.
            if (comerr == true) { TbInfo.AppendText("Com error 3... write once more!(read inic. eeprom)\r\n"); }
        }
        /// <summary>
        /// Reads register 6 into vysledek as decimal text, with the same three-attempt timeout
        /// handling as readiniceprom. The retries here reuse the registered variable.
        /// </summary>
        private void hodnotachannelu()
        {
            CreateAndRegisterVariables(6);
            mDriver.UpdateItem(mStatusItem);
            vysledek = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.NoQualityAndBlockMarkers).ToString();

            bool comerr = ((attributes.Quality & EsgValueQualities.TimedOutComError) == EsgValueQualities.TimedOutComError);

            if (comerr == true)
            {
                TbInfo.AppendText("Com error 1... read once more!(read half value)\r\n");
                mDriver.UpdateItem(mStatusItem);
                vysledek = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.NoQualityAndBlockMarkers).ToString();
                comerr = ((attributes.Quality & EsgValueQualities.TimedOutComError) == EsgValueQualities.TimedOutComError);
            }
            if (comerr == true)
            {
                TbInfo.AppendText("Com error 2... read once more!(read half value)\r\n");
                mDriver.UpdateItem(mStatusItem);
                vysledek = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.NoQualityAndBlockMarkers).ToString();
                comerr = ((attributes.Quality & EsgValueQualities.TimedOutComError) == EsgValueQualities.TimedOutComError);
            }
            if (comerr == true) { TbInfo.AppendText("Com error 3... read once more!(read half value)\r\n"); }
        }

        /// <summary>
        /// Runs every 250 ms. Values come from the shared FormMain.Blocks cache through Register,
        /// not from new Modbus requests. Connection state uses the error flag of the block holding
        /// register 3. Inputs come from registers 7 to 14, uptime from 16 (low word) and 17 (high
        /// word), and EEPROM writes from 18 and 19.
        /// </summary>
        private void tm_Tick_Tick(object sender, EventArgs e)
        {
            // Both lookups use the reported address. The uptime and write counters below use the
            // station number.
            Register reg = new Register(channel, readadresamodulu560, 3);
            Register init = new Register(channel, readadresamodulu560, 2);
            Popis pop = new Popis();
            // Only an error value of 1 counts as disconnected. A cache with no matching block
            // leaves 0, which shows "Connected...".
            if (reg.ErrorValue == 1)
            {
                toolStripStatusSTATUS.BackColor = Color.Red;
                toolStripStatusSTATUS.Text = "Disconnected!";
            }
            else
            {
                toolStripStatusSTATUS.BackColor = Color.Transparent;
                toolStripStatusSTATUS.Text = "Connected...";
            }
            // Bit 0x100 of register 2 shows the Init indicator, the same flag that readaddress
            // reads in register 2.
            toolStripStatusINIT.Visible = (init.LongValue & 0x100) != 0;

            // All label updates for one tick run inside a single lock on the form instance.
            lock (this)
            {
                // Input n is register 6 + n and resume column n − 1, and each input is paired with
                // its own range box and labels.
                ShowAnalogInput(reg, pop, 7, 0, CbRangeAI1, LbValueAI1, LbHexValueAI1, LbUnitAI1);
                ShowAnalogInput(reg, pop, 8, 1, CbRangeAI2, LbValueAI2, LbHexValueAI2, LbUnitAI2);
                ShowAnalogInput(reg, pop, 9, 2, CbRangeAI3, LbValueAI3, LbHexValueAI3, LbUnitAI3);
                ShowAnalogInput(reg, pop, 10, 3, CbRangeAI4, LbValueAI4, LbHexValueAI4, LbUnitAI4);
                ShowAnalogInput(reg, pop, 11, 4, CbRangeAI5, LbValueAI5, LbHexValueAI5, LbUnitAI5);
                ShowAnalogInput(reg, pop, 12, 5, CbRangeAI6, LbValueAI6, LbHexValueAI6, LbUnitAI6);
                ShowAnalogInput(reg, pop, 13, 6, CbRangeAI7, LbValueAI7, LbHexValueAI7, LbUnitAI7);
                ShowAnalogInput(reg, pop, 14, 7, CbRangeAI8, LbValueAI8, LbHexValueAI8, LbUnitAI8);

                // reg is reused here. If register 16 or 17 has no cache block, the value from the
                // previous lookup is kept.
                reg.Update(channel, realadresamodulu560, 16);
                uptime = Convert.ToInt64(reg.LongValue);
                reg.Update(channel, realadresamodulu560, 17);
                // The high word is shifted up 16 bits. Example: register 16 = 0x0010 and register
                // 17 = 0x0002 give 16 + 131072 = 131088.
                toolStripStatusUPTIME.Text = Convert.ToString(uptime + (reg.LongValue << 16));
                reg.Update(channel, realadresamodulu560, 18);
                writes = Convert.ToInt64(reg.LongValue);
                reg.Update(channel, realadresamodulu560, 19);
                // Shown as register 18 "/" register 19.
                toolStripStatusEEPROMWRITE.Text = writes.ToString() + "/" + reg.LongValue.ToString();
            }
        }

        private void graphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each click opens a new, separate chart window.
            graph_demo.FormGraph graf = new graph_demo.FormGraph();
            graf.Show();
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }

        private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the register list for this module's station number and channel. The open-file
            // item differs only in the final flag.
            FormRegisterList list = new FormRegisterList(frmTransfer, LbModul.Text, realadresamodulu560, channel, false);
            list.Show();
        }

        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormRegisterList list = new FormRegisterList(frmTransfer, LbModul.Text, realadresamodulu560, channel, true);
            list.Show();
        }

        /// <summary>
        /// Re-reads the module id, firmware, baud rate and ranges. Unlike readsettings, it does not
        /// re-read the address or apply the user-mode layout.
        /// </summary>
        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            readmodule();
            readfirmware();
            readbaudrate();
            readnastaveni();
        }

        /// <summary>
        /// Shrinks to the compact width and swaps which resize button is visible.
        /// </summary>
        private void PbMinSize_Click(object sender, EventArgs e)
        {
            ChangeFormSize(310, 300);
            PbMinSize.Visible = false;
            PbMaxSize.Visible = true;
            GbInitialization.Visible = false;
        }

        /// <summary>
        /// Restores the middle width, or the full size with the initialization group for service
        /// users.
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
        /// Pauses polling and hides the button while the blocking run lasts, with the telegram
        /// timeout set to 200 ms. It writes 0x10 to register 2 and reads it back. If bit 0x400 is
        /// set, it re-reads the settings and runs autokalib, otherwise it reports that init mode is
        /// needed. At the end the timeout is set to a fixed 100 ms rather than to
        /// FormTransferChannel.timeout.
        /// </summary>
        private void BtInitialization_Click(object sender, EventArgs e)
        {
            ReadingTimer.Enabled = false;
            BtInitialization.Visible = false;
            TbInfo.Text = "";
            (mDriver.DriverParameters as ModbusDriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds(200);
            iniceprom();
            readiniceprom();
            // vysledek holds decimal text. Example: "1040" is 0x410, so bit 0x400 is set.
            // Non-numeric text would throw here.
            if ((Convert.ToInt32(vysledek) & 0x400) > 0)
            {
                // Settings are re-read before calibrating, so the address and ranges reflect the
                // device state after the init write.
                readsettings();
                TbInfo.AppendText("Initialization eeprom: OK!\r\n");
                autokalib();
            }
            else
            {
                TbInfo.AppendText("Must set init mode!\r\n");
                TbInfo.AppendText("Calibration break!\r\n");
            }
            TbInfo.AppendText("Finish!\r\n");
            BtInitialization.Visible = true;
            (mDriver.DriverParameters as ModbusDriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds(100);
            ReadingTimer.Enabled = true;
        }

        private void BtWriteAllToEeprom_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }

        /// <summary>
        /// Maps the chosen rate to its code and writes it into the high byte of register 3, keeping
        /// the address byte. Example: "19200" gives 0x0E &lt;&lt; 8 = 0x0E00, so 0x0D05 becomes
        /// 0x0E05. Text matching no entry leaves br at its last value, which is then written. The
        /// table mirrors readbaudrate.
        /// </summary>
        private void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbBaudrate.Text == "1200") { br = 0xa; }
                if (CbBaudrate.Text == "2400") { br = 0xb; }
                if (CbBaudrate.Text == "4800") { br = 0xc; }
                if (CbBaudrate.Text == "9600") { br = 0xd; }
                if (CbBaudrate.Text == "19200") { br = 0xe; }
                if (CbBaudrate.Text == "38400") { br = 0xf; }
                if (CbBaudrate.Text == "57600") { br = 0x10; }
                if (CbBaudrate.Text == "115200") { br = 0x11; }
                // The largest code, 0x11, shifted up is 0x1100, which fits in UInt16.
                UInt16 newbr = (UInt16)(br << 8);
                SetMaskValue(0xff00, newbr, 3);
                CbBaudrate.BackColor = SystemColors.Window;
            }
        }

        /// <summary>
        /// AI1 to AI4 sit in register 4 at shifts 0, 4, 8 and 12, in the same layout ReadAIRange
        /// decodes.
        /// </summary>
        private void CbRangeAI1_SelectedIndexChanged(object sender, EventArgs e)
        {
            WriteRange(CbRangeAI1, 0, 4);
        }

        private void CbRangeAI2_SelectedIndexChanged(object sender, EventArgs e)
        {
            WriteRange(CbRangeAI2, 4, 4);
        }

        private void CbRangeAI3_SelectedIndexChanged(object sender, EventArgs e)
        {
            WriteRange(CbRangeAI3, 8, 4);
        }

        private void CbRangeAI4_SelectedIndexChanged(object sender, EventArgs e)
        {
            WriteRange(CbRangeAI4, 12, 4);
        }

        /// <summary>
        /// AI5 to AI8 use the same shifts in register 5.
        /// </summary>
        private void CbRangeAI5_SelectedIndexChanged(object sender, EventArgs e)
        {
            WriteRange(CbRangeAI5, 0, 5);
        }

        private void CbRangeAI6_SelectedIndexChanged(object sender, EventArgs e)
        {
            WriteRange(CbRangeAI6, 4, 5);
        }

        private void CbRangeAI7_SelectedIndexChanged(object sender, EventArgs e)
        {
            WriteRange(CbRangeAI7, 8, 5);
        }

        private void CbRangeAI8_SelectedIndexChanged(object sender, EventArgs e)
        {
            WriteRange(CbRangeAI8, 12, 5);
        }

        /// <summary>
        /// Copies the "All" selection to every input box. Each box that changes raises its own
        /// handler, so one choice can cause up to eight read-modify-write cycles on registers 4 and
        /// 5.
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
        /// Read-only view of one register in FormMain.Blocks[channel]. Each block is an Int64[,]
        /// array. Row 0 holds the station address, first register, count and error flag. Row 1
        /// holds the values and row 2 the values as text. The first block with the same address
        /// whose range contains the register is used. Example: a block starting at 7 with count 8
        /// covers 7 to 14, so register 10 is column 3.
        /// </summary>
        private class Register
        {
            private int channel;
            private int adress;
            private int register;
            private Int64 longvalue;
            private string stringvalue;
            private int errorvalue;

            /// <summary>
            /// The lookup happens once, here. channel must be a valid index into FormMain.Blocks.
            /// </summary>
            public Register(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                this.channel = channel;
                // Several blocks may share one address. The range check picks the one that holds
                // the register.
                foreach (Int64[,] i in FormMain.Blocks[this.channel])
                {
                    if (i[0, 0] == Convert.ToInt64(adress))
                    {
                        // The upper bound start + length is excluded. When no block matches, the
                        // previous values are kept, or zero for a new instance.
                        if ((i[0, 1] <= register) & (register < i[0, 2] + i[0, 1]))
                        {
                            // The column is the offset from the block's first register.
                            this.longvalue = i[1, register - i[0, 1]];
                            this.stringvalue = Convert.ToString(i[2, register - i[0, 1]]);
                            // The error flag belongs to the whole block, so every register in it
                            // reports the same value.
                            this.errorvalue = Convert.ToInt32(i[0, 3]);
                            return;
                        }
                    }
                }
            }

            /// <summary>
            /// Repeats the constructor's lookup on this instance. In the timer, a register with no
            /// matching block keeps the value of whatever register was looked up before. The stored
            /// channel field is left unchanged.
            /// </summary>
            public void Update(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                foreach (Int64[,] i in FormMain.Blocks[channel])
                {
                    if (i[0, 0] == Convert.ToInt64(adress))
                    {
                        if ((i[0, 1] <= register) & (register < i[0, 2] + i[0, 1]))
                        {
                            this.longvalue = i[1, register - i[0, 1]];
                            this.stringvalue = Convert.ToString(i[2, register - i[0, 1]]);
                            this.errorvalue = Convert.ToInt32(i[0, 3]);
                            return;
                        }
                    }
                }
            }

            public Int64 LongValue { get { return this.longvalue; } }
            public string StringValue { get { return this.stringvalue; } }
            public int ErrorValue { get { return this.errorvalue; } }
        }

        /// <summary>
        /// Writes display text into, and removes, this module's entry in FormMain.FormResume.
        /// Entries are matched by the channel and address strings in row 0, and only the first
        /// match is touched.
        /// </summary>
        private class Popis
        {
            private int channel;
            private int adress;
            private string statusvalue;
            private int statusindex;

            public Popis() { }

            /// <summary>
            /// Stores statusvalue in row 2, column statusindex, of the matching entry. The arrays
            /// from createresumedata have 8 columns, so statusindex must be 0 to 7.
            /// </summary>
            public void Update(int channel, int adress, string statusvalue, int statusindex)
            {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                this.channel = channel;
                foreach (string[,] i in FormMain.FormResume)
                {
                    if (i[0, 0] == channel.ToString())
                    {
                        if (i[0, 1] == adress.ToString())
                        {
                            i[2, statusindex] = statusvalue;
                            break;
                        }
                    }
                }
            }

            /// <summary>
            /// Removes the first entry whose channel and address strings match. Nothing happens if
            /// none matches.
            /// </summary>
            public void Remove(int channel, int adress)
            {
                this.adress = adress;
                this.channel = channel;
                foreach (string[,] i in FormMain.FormResume)
                {
                    if (i[0, 0] == channel.ToString())
                    {
                        if (i[0, 1] == adress.ToString())
                        {
                            // The break right after Remove ends the loop before the collection is
                            // enumerated again after the change.
                            FormMain.FormResume.Remove(i);
                            break;
                        }
                    }
                }
            }

            public string StringValue { get { return this.statusvalue; } }
        }

        #endregion

        #region Designer

        /// <summary>
        /// Owns the timer, serial port and tooltip created with it, and Dispose releases them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Button BtInitialization;
        /// <summary>
        /// Its port name is reassigned for each port that kalibrujnew scans.
        /// </summary>
        private System.IO.Ports.SerialPort CalibratorSerialPort;
        private GroupBox GbAnalogInputs;
        private Label LbValueAI7;
        private Label LbValueAI6;
        private Label LbValueAI5;
        private Label LbValueAI4;
        private Label LbValueAI3;
        private Label LbValueAI2;
        private Label LbValueAI1;
        private Label LbValueAI8;
        /// <summary>
        /// Tick interval 250 ms, and enabled from construction. Load and the long operations turn
        /// it off and on again.
        /// </summary>
        private Timer ReadingTimer;
        private Label LbUnitAI8;
        private Label LbUnitAI7;
        private Label LbUnitAI6;
        private Label LbUnitAI5;
        private Label LbUnitAI4;
        private Label LbUnitAI3;
        private Label LbUnitAI2;
        private Label LbUnitAI1;
        private TextBox TbInfo;
        private GroupBox GbInitialization;
        private ToolTip toolTip1;
        private GroupBox GbSettings;
        private ComboBox CbRangeAI1;
        private ComboBox CbRangeAI8;
        private ComboBox CbRangeAI2;
        private ComboBox CbRangeAI3;
        private ComboBox CbRangeAI4;
        private ComboBox CbRangeAI5;
        private ComboBox CbRangeAI6;
        private ComboBox CbRangeAI7;
        private Label LbHexValueAI1;
        private Label LbHexValueAI2;
        private Label LbHexValueAI3;
        private Label LbHexValueAI4;
        private Label LbHexValueAI5;
        private Label LbHexValueAI6;
        private Label LbHexValueAI8;
        private Label LbHexValueAI7;
        /// <summary>
        /// All four range check boxes start checked, so a calibration run covers every range unless
        /// the user unchecks some.
        /// </summary>
        private CheckBox ChBInitializationRange0_1600Ohm;
        private GroupBox groupBox4;
        private Button BtWriteAllToEeprom;
        private Label LbModul;
        private Label LbAddress;
        private Label LbFirmware;
        private Label LbBaudrate;
        private Label LbNewAddress;
        private ComboBox CbBaudrate;
        private ComboBox CbNewAddress;
        private OpenFileDialog openFileDialog1;
        private SaveFileDialog saveFileDialog1;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem mainToolStripMenuItem;
        private ToolStripMenuItem writeAllToEepromToolStripMenuItem;
        private ToolStripMenuItem closeToolStripMenuItem;
        private ToolStripMenuItem toolsToolStripMenuItem;
        private ToolStripMenuItem graphToolStripMenuItem;
        private ToolStripMenuItem createRegisterFileToolStripMenuItem;
        private ToolStripMenuItem openSettingFileToolStripMenuItem;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusSTATUS;
        private ToolStripProgressBar toolStripProgressBar1;
        private ToolStripStatusLabel toolStripStatusINIT;
        private Label label6;
        private Label LbAnalogInput4;
        private Label label5;
        private Label LbAnalogInput3;
        private Label label2;
        private Label LbAnalogInput2;
        private Label label1;
        private Label LbAnalogInput1;
        private PictureBox PbMinSize;
        private PictureBox PbMaxSize;
        private ToolStripMenuItem refreshToolStripMenuItem;
        private ToolStripStatusLabel toolStripStatusEEPROMWRITE;
        private ToolStripStatusLabel toolStripStatusUPTIME;
        private CheckBox ChBInitializationRange0_10V;
        private CheckBox ChBInitializationRange0_20mA;
        private CheckBox ChBInitializationRange0_5000Ohm;
        private Label TbAddress;
        private Label TbFirmwareHex;
        private Label TbModulHexa;
        private Label Lball;
        private ComboBox CbAll;

        /// <summary>
        /// Disposes the component container when disposing, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls and wires the handlers. The five range items must stay
        /// in code order (index = code − 1), which ReadAIRange, WriteRange and ShowAnalogInput's
        /// text tests rely on. The baud items must match the rate strings in the code tables.
        /// KeyPreview is what routes keys to Form560_KeyDown.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.BtInitialization = new Button();
            this.CalibratorSerialPort = new System.IO.Ports.SerialPort(this.components);
            this.GbAnalogInputs = new GroupBox();
            this.PbMinSize = new PictureBox();
            this.PbMaxSize = new PictureBox();
            this.label6 = new Label();
            this.LbAnalogInput4 = new Label();
            this.label5 = new Label();
            this.LbAnalogInput3 = new Label();
            this.label2 = new Label();
            this.LbAnalogInput2 = new Label();
            this.label1 = new Label();
            this.LbAnalogInput1 = new Label();
            this.LbValueAI1 = new Label();
            this.LbUnitAI8 = new Label();
            this.LbUnitAI7 = new Label();
            this.LbValueAI8 = new Label();
            this.LbValueAI7 = new Label();
            this.LbValueAI6 = new Label();
            this.LbUnitAI6 = new Label();
            this.LbUnitAI5 = new Label();
            this.LbUnitAI4 = new Label();
            this.LbValueAI5 = new Label();
            this.LbUnitAI3 = new Label();
            this.LbUnitAI2 = new Label();
            this.LbValueAI4 = new Label();
            this.LbUnitAI1 = new Label();
            this.LbValueAI3 = new Label();
            this.LbValueAI2 = new Label();
            this.ReadingTimer = new Timer(this.components);
            this.TbInfo = new TextBox();
            this.GbInitialization = new GroupBox();
            this.ChBInitializationRange0_20mA = new CheckBox();
            this.ChBInitializationRange0_10V = new CheckBox();
            this.ChBInitializationRange0_5000Ohm = new CheckBox();
            this.ChBInitializationRange0_1600Ohm = new CheckBox();
            this.toolTip1 = new ToolTip(this.components);
            this.CbBaudrate = new ComboBox();
            this.CbNewAddress = new ComboBox();
            this.GbSettings = new GroupBox();
            this.CbRangeAI1 = new ComboBox();
            this.CbRangeAI8 = new ComboBox();
            this.CbRangeAI2 = new ComboBox();
            this.CbRangeAI3 = new ComboBox();
            this.CbRangeAI4 = new ComboBox();
            this.CbRangeAI5 = new ComboBox();
            this.CbRangeAI6 = new ComboBox();
            this.CbRangeAI7 = new ComboBox();
            this.LbHexValueAI1 = new Label();
            this.LbHexValueAI2 = new Label();
            this.LbHexValueAI3 = new Label();
            this.LbHexValueAI4 = new Label();
            this.LbHexValueAI5 = new Label();
            this.LbHexValueAI6 = new Label();
            this.LbHexValueAI8 = new Label();
            this.LbHexValueAI7 = new Label();
            this.groupBox4 = new GroupBox();
            this.TbAddress = new Label();
            this.TbFirmwareHex = new Label();
            this.TbModulHexa = new Label();
            this.BtWriteAllToEeprom = new Button();
            this.LbModul = new Label();
            this.LbAddress = new Label();
            this.LbFirmware = new Label();
            this.LbBaudrate = new Label();
            this.LbNewAddress = new Label();
            this.openFileDialog1 = new OpenFileDialog();
            this.saveFileDialog1 = new SaveFileDialog();
            this.menuStrip1 = new MenuStrip();
            this.mainToolStripMenuItem = new ToolStripMenuItem();
            this.refreshToolStripMenuItem = new ToolStripMenuItem();
            this.writeAllToEepromToolStripMenuItem = new ToolStripMenuItem();
            this.closeToolStripMenuItem = new ToolStripMenuItem();
            this.toolsToolStripMenuItem = new ToolStripMenuItem();
            this.graphToolStripMenuItem = new ToolStripMenuItem();
            this.createRegisterFileToolStripMenuItem = new ToolStripMenuItem();
            this.openSettingFileToolStripMenuItem = new ToolStripMenuItem();
            this.statusStrip1 = new StatusStrip();
            this.toolStripStatusSTATUS = new ToolStripStatusLabel();
            this.toolStripStatusEEPROMWRITE = new ToolStripStatusLabel();
            this.toolStripProgressBar1 = new ToolStripProgressBar();
            this.toolStripStatusINIT = new ToolStripStatusLabel();
            this.toolStripStatusUPTIME = new ToolStripStatusLabel();
            this.CbAll = new ComboBox();
            this.Lball = new Label();
            this.GbAnalogInputs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PbMinSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbMaxSize)).BeginInit();
            this.GbInitialization.SuspendLayout();
            this.GbSettings.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // BtInitialization
            // 
            this.BtInitialization.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.BtInitialization.Location = new Point(507, 121);
            this.BtInitialization.Name = "BtInitialization";
            this.BtInitialization.Size = new Size(115, 23);
            this.BtInitialization.TabIndex = 2;
            this.BtInitialization.Text = "Initialization";
            this.BtInitialization.UseVisualStyleBackColor = true;
            this.BtInitialization.Click += new EventHandler(this.BtInitialization_Click);
            // 
            // CalibratorSerialPort
            // 
            this.CalibratorSerialPort.PortName = "COM3";
            // 
            // GbAnalogInputs
            // 
            this.GbAnalogInputs.Controls.Add(this.PbMinSize);
            this.GbAnalogInputs.Controls.Add(this.PbMaxSize);
            this.GbAnalogInputs.Controls.Add(this.label6);
            this.GbAnalogInputs.Controls.Add(this.LbAnalogInput4);
            this.GbAnalogInputs.Controls.Add(this.label5);
            this.GbAnalogInputs.Controls.Add(this.LbAnalogInput3);
            this.GbAnalogInputs.Controls.Add(this.label2);
            this.GbAnalogInputs.Controls.Add(this.LbAnalogInput2);
            this.GbAnalogInputs.Controls.Add(this.label1);
            this.GbAnalogInputs.Controls.Add(this.LbAnalogInput1);
            this.GbAnalogInputs.Controls.Add(this.LbValueAI1);
            this.GbAnalogInputs.Controls.Add(this.LbUnitAI8);
            this.GbAnalogInputs.Controls.Add(this.LbUnitAI7);
            this.GbAnalogInputs.Controls.Add(this.LbValueAI8);
            this.GbAnalogInputs.Controls.Add(this.LbValueAI7);
            this.GbAnalogInputs.Controls.Add(this.LbValueAI6);
            this.GbAnalogInputs.Controls.Add(this.LbUnitAI6);
            this.GbAnalogInputs.Controls.Add(this.LbUnitAI5);
            this.GbAnalogInputs.Controls.Add(this.LbUnitAI4);
            this.GbAnalogInputs.Controls.Add(this.LbValueAI5);
            this.GbAnalogInputs.Controls.Add(this.LbUnitAI3);
            this.GbAnalogInputs.Controls.Add(this.LbUnitAI2);
            this.GbAnalogInputs.Controls.Add(this.LbValueAI4);
            this.GbAnalogInputs.Controls.Add(this.LbUnitAI1);
            this.GbAnalogInputs.Controls.Add(this.LbValueAI3);
            this.GbAnalogInputs.Controls.Add(this.LbValueAI2);
            this.GbAnalogInputs.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.GbAnalogInputs.Location = new Point(159, 27);
            this.GbAnalogInputs.Name = "GbAnalogInputs";
            this.GbAnalogInputs.Size = new Size(150, 210);
            this.GbAnalogInputs.TabIndex = 28;
            this.GbAnalogInputs.TabStop = false;
            this.GbAnalogInputs.Text = "Analog inputs";
            // 
            // PbMinSize
            // 
            this.PbMinSize.Location = new Point(127, 187);
            this.PbMinSize.Name = "PbMinSize";
            this.PbMinSize.Size = new Size(21, 21);
            this.PbMinSize.TabIndex = 45;
            this.PbMinSize.TabStop = false;
            this.toolTip1.SetToolTip(this.PbMinSize, "Resize window");
            this.PbMinSize.Click += new EventHandler(this.PbMinSize_Click);
            // 
            // PbMaxSize
            // 
            this.PbMaxSize.Location = new Point(127, 187);
            this.PbMaxSize.Name = "PbMaxSize";
            this.PbMaxSize.Size = new Size(21, 21);
            this.PbMaxSize.TabIndex = 44;
            this.PbMaxSize.TabStop = false;
            this.toolTip1.SetToolTip(this.PbMaxSize, "Resize window");
            this.PbMaxSize.Click += new EventHandler(this.PbMaxSize_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label6.Location = new Point(12, 165);
            this.label6.Name = "label6";
            this.label6.Size = new Size(26, 13);
            this.label6.TabIndex = 41;
            this.label6.Text = "AI8:";
            // 
            // LbAnalogInput4
            // 
            this.LbAnalogInput4.AutoSize = true;
            this.LbAnalogInput4.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.LbAnalogInput4.Location = new Point(12, 82);
            this.LbAnalogInput4.Name = "LbAnalogInput4";
            this.LbAnalogInput4.Size = new Size(26, 13);
            this.LbAnalogInput4.TabIndex = 40;
            this.LbAnalogInput4.Text = "AI4:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label5.Location = new Point(12, 144);
            this.label5.Name = "label5";
            this.label5.Size = new Size(26, 13);
            this.label5.TabIndex = 43;
            this.label5.Text = "AI7:";
            // 
            // LbAnalogInput3
            // 
            this.LbAnalogInput3.AutoSize = true;
            this.LbAnalogInput3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.LbAnalogInput3.Location = new Point(12, 61);
            this.LbAnalogInput3.Name = "LbAnalogInput3";
            this.LbAnalogInput3.Size = new Size(26, 13);
            this.LbAnalogInput3.TabIndex = 42;
            this.LbAnalogInput3.Text = "AI3:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label2.Location = new Point(12, 122);
            this.label2.Name = "label2";
            this.label2.Size = new Size(26, 13);
            this.label2.TabIndex = 37;
            this.label2.Text = "AI6:";
            // 
            // LbAnalogInput2
            // 
            this.LbAnalogInput2.AutoSize = true;
            this.LbAnalogInput2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.LbAnalogInput2.Location = new Point(12, 39);
            this.LbAnalogInput2.Name = "LbAnalogInput2";
            this.LbAnalogInput2.Size = new Size(26, 13);
            this.LbAnalogInput2.TabIndex = 36;
            this.LbAnalogInput2.Text = "AI2:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new Point(12, 101);
            this.label1.Name = "label1";
            this.label1.Size = new Size(26, 13);
            this.label1.TabIndex = 39;
            this.label1.Text = "AI5:";
            // 
            // LbAnalogInput1
            // 
            this.LbAnalogInput1.AutoSize = true;
            this.LbAnalogInput1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.LbAnalogInput1.Location = new Point(12, 18);
            this.LbAnalogInput1.Name = "LbAnalogInput1";
            this.LbAnalogInput1.Size = new Size(26, 13);
            this.LbAnalogInput1.TabIndex = 38;
            this.LbAnalogInput1.Text = "AI1:";
            // 
            // LbValueAI1
            // 
            this.LbValueAI1.AutoSize = true;
            this.LbValueAI1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.LbValueAI1.Location = new Point(66, 18);
            this.LbValueAI1.Name = "LbValueAI1";
            this.LbValueAI1.Size = new Size(34, 13);
            this.LbValueAI1.TabIndex = 8;
            this.LbValueAI1.Text = "0,000";
            // 
            // LbUnitAI8
            // 
            this.LbUnitAI8.AutoSize = true;
            this.LbUnitAI8.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.LbUnitAI8.Location = new Point(115, 165);
            this.LbUnitAI8.Name = "LbUnitAI8";
            this.LbUnitAI8.Size = new Size(29, 13);
            this.LbUnitAI8.TabIndex = 31;
            this.LbUnitAI8.Text = "Ohm";
            // 
            // LbUnitAI7
            // 
            this.LbUnitAI7.AutoSize = true;
            this.LbUnitAI7.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.LbUnitAI7.Location = new Point(115, 144);
            this.LbUnitAI7.Name = "LbUnitAI7";
            this.LbUnitAI7.Size = new Size(29, 13);
            this.LbUnitAI7.TabIndex = 30;
            this.LbUnitAI7.Text = "Ohm";
            // 
            // LbValueAI8
            // 
            this.LbValueAI8.AutoSize = true;
            this.LbValueAI8.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.LbValueAI8.Location = new Point(66, 165);
            this.LbValueAI8.Name = "LbValueAI8";
            this.LbValueAI8.Size = new Size(34, 13);
            this.LbValueAI8.TabIndex = 15;
            this.LbValueAI8.Text = "0,000";
            // 
            // LbValueAI7
            // 
            this.LbValueAI7.AutoSize = true;
            this.LbValueAI7.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.LbValueAI7.Location = new Point(66, 144);
            this.LbValueAI7.Name = "LbValueAI7";
            this.LbValueAI7.Size = new Size(34, 13);
            this.LbValueAI7.TabIndex = 14;
            this.LbValueAI7.Text = "0,000";
            // 
            // LbValueAI6
            // 
            this.LbValueAI6.AutoSize = true;
            this.LbValueAI6.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.LbValueAI6.Location = new Point(66, 123);
            this.LbValueAI6.Name = "LbValueAI6";
            this.LbValueAI6.Size = new Size(34, 13);
            this.LbValueAI6.TabIndex = 13;
            this.LbValueAI6.Text = "0,000";
            // 
            // LbUnitAI6
            // 
            this.LbUnitAI6.AutoSize = true;
            this.LbUnitAI6.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.LbUnitAI6.Location = new Point(115, 123);
            this.LbUnitAI6.Name = "LbUnitAI6";
            this.LbUnitAI6.Size = new Size(29, 13);
            this.LbUnitAI6.TabIndex = 29;
            this.LbUnitAI6.Text = "Ohm";
            // 
            // LbUnitAI5
            // 
            this.LbUnitAI5.AutoSize = true;
            this.LbUnitAI5.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.LbUnitAI5.Location = new Point(115, 102);
            this.LbUnitAI5.Name = "LbUnitAI5";
            this.LbUnitAI5.Size = new Size(29, 13);
            this.LbUnitAI5.TabIndex = 28;
            this.LbUnitAI5.Text = "Ohm";
            // 
            // LbUnitAI4
            // 
            this.LbUnitAI4.AutoSize = true;
            this.LbUnitAI4.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.LbUnitAI4.Location = new Point(115, 81);
            this.LbUnitAI4.Name = "LbUnitAI4";
            this.LbUnitAI4.Size = new Size(29, 13);
            this.LbUnitAI4.TabIndex = 27;
            this.LbUnitAI4.Text = "Ohm";
            // 
            // LbValueAI5
            // 
            this.LbValueAI5.AutoSize = true;
            this.LbValueAI5.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.LbValueAI5.Location = new Point(66, 102);
            this.LbValueAI5.Name = "LbValueAI5";
            this.LbValueAI5.Size = new Size(34, 13);
            this.LbValueAI5.TabIndex = 12;
            this.LbValueAI5.Text = "0,000";
            // 
            // LbUnitAI3
            // 
            this.LbUnitAI3.AutoSize = true;
            this.LbUnitAI3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.LbUnitAI3.Location = new Point(115, 60);
            this.LbUnitAI3.Name = "LbUnitAI3";
            this.LbUnitAI3.Size = new Size(29, 13);
            this.LbUnitAI3.TabIndex = 26;
            this.LbUnitAI3.Text = "Ohm";
            // 
            // LbUnitAI2
            // 
            this.LbUnitAI2.AutoSize = true;
            this.LbUnitAI2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.LbUnitAI2.Location = new Point(115, 39);
            this.LbUnitAI2.Name = "LbUnitAI2";
            this.LbUnitAI2.Size = new Size(29, 13);
            this.LbUnitAI2.TabIndex = 25;
            this.LbUnitAI2.Text = "Ohm";
            // 
            // LbValueAI4
            // 
            this.LbValueAI4.AutoSize = true;
            this.LbValueAI4.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.LbValueAI4.Location = new Point(66, 81);
            this.LbValueAI4.Name = "LbValueAI4";
            this.LbValueAI4.Size = new Size(34, 13);
            this.LbValueAI4.TabIndex = 11;
            this.LbValueAI4.Text = "0,000";
            // 
            // LbUnitAI1
            // 
            this.LbUnitAI1.AutoSize = true;
            this.LbUnitAI1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.LbUnitAI1.Location = new Point(115, 18);
            this.LbUnitAI1.Name = "LbUnitAI1";
            this.LbUnitAI1.Size = new Size(29, 13);
            this.LbUnitAI1.TabIndex = 24;
            this.LbUnitAI1.Text = "Ohm";
            // 
            // LbValueAI3
            // 
            this.LbValueAI3.AutoSize = true;
            this.LbValueAI3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.LbValueAI3.Location = new Point(66, 60);
            this.LbValueAI3.Name = "LbValueAI3";
            this.LbValueAI3.Size = new Size(34, 13);
            this.LbValueAI3.TabIndex = 10;
            this.LbValueAI3.Text = "0,000";
            // 
            // LbValueAI2
            // 
            this.LbValueAI2.AutoSize = true;
            this.LbValueAI2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.LbValueAI2.Location = new Point(66, 39);
            this.LbValueAI2.Name = "LbValueAI2";
            this.LbValueAI2.Size = new Size(34, 13);
            this.LbValueAI2.TabIndex = 9;
            this.LbValueAI2.Text = "0,000";
            // 
            // ReadingTimer
            // 
            this.ReadingTimer.Enabled = true;
            this.ReadingTimer.Interval = 250;
            this.ReadingTimer.Tick += new EventHandler(this.tm_Tick_Tick);
            // 
            // TbInfo
            // 
            this.TbInfo.BackColor = SystemColors.Window;
            this.TbInfo.Font = new Font("Courier New", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.TbInfo.Location = new Point(6, 19);
            this.TbInfo.Multiline = true;
            this.TbInfo.Name = "TbInfo";
            this.TbInfo.Size = new Size(491, 125);
            this.TbInfo.TabIndex = 31;
            // 
            // GbInitialization
            // 
            this.GbInitialization.Controls.Add(this.ChBInitializationRange0_20mA);
            this.GbInitialization.Controls.Add(this.ChBInitializationRange0_10V);
            this.GbInitialization.Controls.Add(this.ChBInitializationRange0_5000Ohm);
            this.GbInitialization.Controls.Add(this.ChBInitializationRange0_1600Ohm);
            this.GbInitialization.Controls.Add(this.TbInfo);
            this.GbInitialization.Controls.Add(this.BtInitialization);
            this.GbInitialization.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.GbInitialization.Location = new Point(3, 243);
            this.GbInitialization.Name = "GbInitialization";
            this.GbInitialization.Size = new Size(630, 150);
            this.GbInitialization.TabIndex = 32;
            this.GbInitialization.TabStop = false;
            this.GbInitialization.Text = "Initialization";
            this.GbInitialization.Visible = false;
            // 
            // ChBInitializationRange0_20mA
            // 
            this.ChBInitializationRange0_20mA.AutoSize = true;
            this.ChBInitializationRange0_20mA.Checked = true;
            this.ChBInitializationRange0_20mA.CheckState = CheckState.Checked;
            this.ChBInitializationRange0_20mA.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.ChBInitializationRange0_20mA.Location = new Point(507, 70);
            this.ChBInitializationRange0_20mA.Name = "ChBInitializationRange0_20mA";
            this.ChBInitializationRange0_20mA.Size = new Size(100, 17);
            this.ChBInitializationRange0_20mA.TabIndex = 32;
            this.ChBInitializationRange0_20mA.Text = "Range 0-20 mA";
            this.ChBInitializationRange0_20mA.UseVisualStyleBackColor = true;
            // 
            // ChBInitializationRange0_10V
            // 
            this.ChBInitializationRange0_10V.AutoSize = true;
            this.ChBInitializationRange0_10V.Checked = true;
            this.ChBInitializationRange0_10V.CheckState = CheckState.Checked;
            this.ChBInitializationRange0_10V.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.ChBInitializationRange0_10V.Location = new Point(507, 53);
            this.ChBInitializationRange0_10V.Name = "ChBInitializationRange0_10V";
            this.ChBInitializationRange0_10V.Size = new Size(92, 17);
            this.ChBInitializationRange0_10V.TabIndex = 32;
            this.ChBInitializationRange0_10V.Text = "Range 0-10 V";
            this.ChBInitializationRange0_10V.UseVisualStyleBackColor = true;
            // 
            // ChBInitializationRange0_5000Ohm
            // 
            this.ChBInitializationRange0_5000Ohm.AutoSize = true;
            this.ChBInitializationRange0_5000Ohm.Checked = true;
            this.ChBInitializationRange0_5000Ohm.CheckState = CheckState.Checked;
            this.ChBInitializationRange0_5000Ohm.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.ChBInitializationRange0_5000Ohm.Location = new Point(507, 36);
            this.ChBInitializationRange0_5000Ohm.Name = "ChBInitializationRange0_5000Ohm";
            this.ChBInitializationRange0_5000Ohm.Size = new Size(119, 17);
            this.ChBInitializationRange0_5000Ohm.TabIndex = 32;
            this.ChBInitializationRange0_5000Ohm.Text = "Range 0-5000 Ohm";
            this.ChBInitializationRange0_5000Ohm.UseVisualStyleBackColor = true;
            // 
            // ChBInitializationRange0_1600Ohm
            // 
            this.ChBInitializationRange0_1600Ohm.AutoSize = true;
            this.ChBInitializationRange0_1600Ohm.Checked = true;
            this.ChBInitializationRange0_1600Ohm.CheckState = CheckState.Checked;
            this.ChBInitializationRange0_1600Ohm.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.ChBInitializationRange0_1600Ohm.Location = new Point(507, 19);
            this.ChBInitializationRange0_1600Ohm.Name = "ChBInitializationRange0_1600Ohm";
            this.ChBInitializationRange0_1600Ohm.Size = new Size(119, 17);
            this.ChBInitializationRange0_1600Ohm.TabIndex = 32;
            this.ChBInitializationRange0_1600Ohm.Text = "Range 0-1600 Ohm";
            this.ChBInitializationRange0_1600Ohm.UseVisualStyleBackColor = true;
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 200;
            this.toolTip1.AutoPopDelay = 4000;
            this.toolTip1.InitialDelay = 200;
            this.toolTip1.ReshowDelay = 40;
            // 
            // CbBaudrate
            // 
            this.CbBaudrate.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CbBaudrate.FlatStyle = FlatStyle.Flat;
            this.CbBaudrate.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.CbBaudrate.FormattingEnabled = true;
            this.CbBaudrate.Items.AddRange(new object[] {
            "1200",
            "2400",
            "4800",
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.CbBaudrate.Location = new Point(75, 105);
            this.CbBaudrate.Name = "CbBaudrate";
            this.CbBaudrate.Size = new Size(69, 21);
            this.CbBaudrate.TabIndex = 45;
            this.toolTip1.SetToolTip(this.CbBaudrate, "Numbers (1200,2400,4800,9600,19200)");
            this.CbBaudrate.SelectedIndexChanged += new EventHandler(this.CbBaudrate_SelectedIndexChanged);
            // 
            // CbNewAddress
            // 
            this.CbNewAddress.FlatStyle = FlatStyle.Flat;
            this.CbNewAddress.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.CbNewAddress.FormattingEnabled = true;
            this.CbNewAddress.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9"});
            this.CbNewAddress.Location = new Point(75, 82);
            this.CbNewAddress.Name = "CbNewAddress";
            this.CbNewAddress.Size = new Size(69, 21);
            this.CbNewAddress.TabIndex = 46;
            this.CbNewAddress.Text = "1";
            this.toolTip1.SetToolTip(this.CbNewAddress, "Number (1-255)");
            this.CbNewAddress.SelectedIndexChanged += new EventHandler(this.CbNewAddress_SelectedIndexChanged);
            this.CbNewAddress.Enter += new EventHandler(this.CbNewAddress_Enter);
            this.CbNewAddress.KeyDown += new KeyEventHandler(this.CbNewAddress_KeyDown);
            this.CbNewAddress.Leave += new EventHandler(this.CbNewAddress_Leave);
            // 
            // GbSettings
            // 
            this.GbSettings.Controls.Add(this.Lball);
            this.GbSettings.Controls.Add(this.CbAll);
            this.GbSettings.Controls.Add(this.CbRangeAI1);
            this.GbSettings.Controls.Add(this.CbRangeAI8);
            this.GbSettings.Controls.Add(this.CbRangeAI2);
            this.GbSettings.Controls.Add(this.CbRangeAI3);
            this.GbSettings.Controls.Add(this.CbRangeAI4);
            this.GbSettings.Controls.Add(this.CbRangeAI5);
            this.GbSettings.Controls.Add(this.CbRangeAI6);
            this.GbSettings.Controls.Add(this.CbRangeAI7);
            this.GbSettings.Controls.Add(this.LbHexValueAI1);
            this.GbSettings.Controls.Add(this.LbHexValueAI2);
            this.GbSettings.Controls.Add(this.LbHexValueAI3);
            this.GbSettings.Controls.Add(this.LbHexValueAI4);
            this.GbSettings.Controls.Add(this.LbHexValueAI5);
            this.GbSettings.Controls.Add(this.LbHexValueAI6);
            this.GbSettings.Controls.Add(this.LbHexValueAI8);
            this.GbSettings.Controls.Add(this.LbHexValueAI7);
            this.GbSettings.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.GbSettings.Location = new Point(315, 27);
            this.GbSettings.Name = "GbSettings";
            this.GbSettings.Size = new Size(150, 210);
            this.GbSettings.TabIndex = 42;
            this.GbSettings.TabStop = false;
            this.GbSettings.Text = "Settings";
            // 
            // CbRangeAI1
            // 
            this.CbRangeAI1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CbRangeAI1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.CbRangeAI1.FormattingEnabled = true;
            this.CbRangeAI1.Items.AddRange(new object[] {
            "Pt1000/3850",
            "0-10 V",
            "0-1600 Ohm",
            "0-20 mA",
            "0-5000 Ohm"});
            this.CbRangeAI1.Location = new Point(43, 16);
            this.CbRangeAI1.Name = "CbRangeAI1";
            this.CbRangeAI1.Size = new Size(89, 21);
            this.CbRangeAI1.TabIndex = 51;
            this.CbRangeAI1.SelectedIndexChanged += new EventHandler(this.CbRangeAI1_SelectedIndexChanged);
            // 
            // CbRangeAI8
            // 
            this.CbRangeAI8.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CbRangeAI8.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.CbRangeAI8.FormattingEnabled = true;
            this.CbRangeAI8.Items.AddRange(new object[] {
            "Pt1000/3850",
            "0-10 V",
            "0-1600 Ohm",
            "0-20 mA",
            "0-5000 Ohm"});
            this.CbRangeAI8.Location = new Point(43, 163);
            this.CbRangeAI8.Name = "CbRangeAI8";
            this.CbRangeAI8.Size = new Size(89, 21);
            this.CbRangeAI8.TabIndex = 58;
            this.CbRangeAI8.SelectedIndexChanged += new EventHandler(this.CbRangeAI8_SelectedIndexChanged);
            // 
            // CbRangeAI2
            // 
            this.CbRangeAI2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CbRangeAI2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.CbRangeAI2.FormattingEnabled = true;
            this.CbRangeAI2.Items.AddRange(new object[] {
            "Pt1000/3850",
            "0-10 V",
            "0-1600 Ohm",
            "0-20 mA",
            "0-5000 Ohm"});
            this.CbRangeAI2.Location = new Point(43, 37);
            this.CbRangeAI2.Name = "CbRangeAI2";
            this.CbRangeAI2.Size = new Size(89, 21);
            this.CbRangeAI2.TabIndex = 52;
            this.CbRangeAI2.SelectedIndexChanged += new EventHandler(this.CbRangeAI2_SelectedIndexChanged);
            // 
            // CbRangeAI3
            // 
            this.CbRangeAI3.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CbRangeAI3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.CbRangeAI3.FormattingEnabled = true;
            this.CbRangeAI3.Items.AddRange(new object[] {
            "Pt1000/3850",
            "0-10 V",
            "0-1600 Ohm",
            "0-20 mA",
            "0-5000 Ohm"});
            this.CbRangeAI3.Location = new Point(43, 58);
            this.CbRangeAI3.Name = "CbRangeAI3";
            this.CbRangeAI3.Size = new Size(89, 21);
            this.CbRangeAI3.TabIndex = 53;
            this.CbRangeAI3.SelectedIndexChanged += new EventHandler(this.CbRangeAI3_SelectedIndexChanged);
            // 
            // CbRangeAI4
            // 
            this.CbRangeAI4.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CbRangeAI4.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.CbRangeAI4.FormattingEnabled = true;
            this.CbRangeAI4.Items.AddRange(new object[] {
            "Pt1000/3850",
            "0-10 V",
            "0-1600 Ohm",
            "0-20 mA",
            "0-5000 Ohm"});
            this.CbRangeAI4.Location = new Point(43, 79);
            this.CbRangeAI4.Name = "CbRangeAI4";
            this.CbRangeAI4.Size = new Size(89, 21);
            this.CbRangeAI4.TabIndex = 54;
            this.CbRangeAI4.SelectedIndexChanged += new EventHandler(this.CbRangeAI4_SelectedIndexChanged);
            // 
            // CbRangeAI5
            // 
            this.CbRangeAI5.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CbRangeAI5.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.CbRangeAI5.FormattingEnabled = true;
            this.CbRangeAI5.Items.AddRange(new object[] {
            "Pt1000/3850",
            "0-10 V",
            "0-1600 Ohm",
            "0-20 mA",
            "0-5000 Ohm"});
            this.CbRangeAI5.Location = new Point(43, 100);
            this.CbRangeAI5.Name = "CbRangeAI5";
            this.CbRangeAI5.Size = new Size(89, 21);
            this.CbRangeAI5.TabIndex = 55;
            this.CbRangeAI5.SelectedIndexChanged += new EventHandler(this.CbRangeAI5_SelectedIndexChanged);
            // 
            // CbRangeAI6
            // 
            this.CbRangeAI6.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CbRangeAI6.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.CbRangeAI6.FormattingEnabled = true;
            this.CbRangeAI6.Items.AddRange(new object[] {
            "Pt1000/3850",
            "0-10 V",
            "0-1600 Ohm",
            "0-20 mA",
            "0-5000 Ohm"});
            this.CbRangeAI6.Location = new Point(43, 121);
            this.CbRangeAI6.Name = "CbRangeAI6";
            this.CbRangeAI6.Size = new Size(89, 21);
            this.CbRangeAI6.TabIndex = 56;
            this.CbRangeAI6.SelectedIndexChanged += new EventHandler(this.CbRangeAI6_SelectedIndexChanged);
            // 
            // CbRangeAI7
            // 
            this.CbRangeAI7.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CbRangeAI7.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.CbRangeAI7.FormattingEnabled = true;
            this.CbRangeAI7.Items.AddRange(new object[] {
            "Pt1000/3850",
            "0-10 V",
            "0-1600 Ohm",
            "0-20 mA",
            "0-5000 Ohm"});
            this.CbRangeAI7.Location = new Point(43, 142);
            this.CbRangeAI7.Name = "CbRangeAI7";
            this.CbRangeAI7.Size = new Size(89, 21);
            this.CbRangeAI7.TabIndex = 57;
            this.CbRangeAI7.SelectedIndexChanged += new EventHandler(this.CbRangeAI7_SelectedIndexChanged);
            // 
            // LbHexValueAI1
            // 
            this.LbHexValueAI1.AutoSize = true;
            this.LbHexValueAI1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.LbHexValueAI1.Location = new Point(6, 18);
            this.LbHexValueAI1.Name = "LbHexValueAI1";
            this.LbHexValueAI1.Size = new Size(31, 13);
            this.LbHexValueAI1.TabIndex = 43;
            this.LbHexValueAI1.Text = "FFFF";
            // 
            // LbHexValueAI2
            // 
            this.LbHexValueAI2.AutoSize = true;
            this.LbHexValueAI2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.LbHexValueAI2.Location = new Point(6, 40);
            this.LbHexValueAI2.Name = "LbHexValueAI2";
            this.LbHexValueAI2.Size = new Size(31, 13);
            this.LbHexValueAI2.TabIndex = 44;
            this.LbHexValueAI2.Text = "FFFF";
            // 
            // LbHexValueAI3
            // 
            this.LbHexValueAI3.AutoSize = true;
            this.LbHexValueAI3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.LbHexValueAI3.Location = new Point(6, 61);
            this.LbHexValueAI3.Name = "LbHexValueAI3";
            this.LbHexValueAI3.Size = new Size(31, 13);
            this.LbHexValueAI3.TabIndex = 45;
            this.LbHexValueAI3.Text = "FFFF";
            // 
            // LbHexValueAI4
            // 
            this.LbHexValueAI4.AutoSize = true;
            this.LbHexValueAI4.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.LbHexValueAI4.Location = new Point(6, 82);
            this.LbHexValueAI4.Name = "LbHexValueAI4";
            this.LbHexValueAI4.Size = new Size(31, 13);
            this.LbHexValueAI4.TabIndex = 46;
            this.LbHexValueAI4.Text = "FFFF";
            // 
            // LbHexValueAI5
            // 
            this.LbHexValueAI5.AutoSize = true;
            this.LbHexValueAI5.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.LbHexValueAI5.Location = new Point(6, 103);
            this.LbHexValueAI5.Name = "LbHexValueAI5";
            this.LbHexValueAI5.Size = new Size(31, 13);
            this.LbHexValueAI5.TabIndex = 47;
            this.LbHexValueAI5.Text = "FFFF";
            // 
            // LbHexValueAI6
            // 
            this.LbHexValueAI6.AutoSize = true;
            this.LbHexValueAI6.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.LbHexValueAI6.Location = new Point(6, 124);
            this.LbHexValueAI6.Name = "LbHexValueAI6";
            this.LbHexValueAI6.Size = new Size(31, 13);
            this.LbHexValueAI6.TabIndex = 48;
            this.LbHexValueAI6.Text = "FFFF";
            // 
            // LbHexValueAI8
            // 
            this.LbHexValueAI8.AutoSize = true;
            this.LbHexValueAI8.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.LbHexValueAI8.Location = new Point(6, 166);
            this.LbHexValueAI8.Name = "LbHexValueAI8";
            this.LbHexValueAI8.Size = new Size(31, 13);
            this.LbHexValueAI8.TabIndex = 50;
            this.LbHexValueAI8.Text = "FFFF";
            // 
            // LbHexValueAI7
            // 
            this.LbHexValueAI7.AutoSize = true;
            this.LbHexValueAI7.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.LbHexValueAI7.Location = new Point(6, 145);
            this.LbHexValueAI7.Name = "LbHexValueAI7";
            this.LbHexValueAI7.Size = new Size(31, 13);
            this.LbHexValueAI7.TabIndex = 49;
            this.LbHexValueAI7.Text = "FFFF";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.TbAddress);
            this.groupBox4.Controls.Add(this.TbFirmwareHex);
            this.groupBox4.Controls.Add(this.TbModulHexa);
            this.groupBox4.Controls.Add(this.BtWriteAllToEeprom);
            this.groupBox4.Controls.Add(this.CbBaudrate);
            this.groupBox4.Controls.Add(this.CbNewAddress);
            this.groupBox4.Controls.Add(this.LbModul);
            this.groupBox4.Controls.Add(this.LbAddress);
            this.groupBox4.Controls.Add(this.LbFirmware);
            this.groupBox4.Controls.Add(this.LbBaudrate);
            this.groupBox4.Controls.Add(this.LbNewAddress);
            this.groupBox4.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.groupBox4.Location = new Point(3, 27);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new Size(150, 210);
            this.groupBox4.TabIndex = 45;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Settings";
            // 
            // TbAddress
            // 
            this.TbAddress.BorderStyle = BorderStyle.Fixed3D;
            this.TbAddress.Location = new Point(75, 59);
            this.TbAddress.Name = "TbAddress";
            this.TbAddress.Size = new Size(69, 21);
            this.TbAddress.TabIndex = 157;
            this.TbAddress.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // TbFirmwareHex
            // 
            this.TbFirmwareHex.BorderStyle = BorderStyle.Fixed3D;
            this.TbFirmwareHex.Location = new Point(75, 37);
            this.TbFirmwareHex.Name = "TbFirmwareHex";
            this.TbFirmwareHex.Size = new Size(69, 21);
            this.TbFirmwareHex.TabIndex = 156;
            this.TbFirmwareHex.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // TbModulHexa
            // 
            this.TbModulHexa.BorderStyle = BorderStyle.Fixed3D;
            this.TbModulHexa.Location = new Point(75, 15);
            this.TbModulHexa.Name = "TbModulHexa";
            this.TbModulHexa.Size = new Size(69, 21);
            this.TbModulHexa.TabIndex = 155;
            this.TbModulHexa.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // BtWriteAllToEeprom
            // 
            this.BtWriteAllToEeprom.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.BtWriteAllToEeprom.ImageAlign = ContentAlignment.MiddleLeft;
            this.BtWriteAllToEeprom.Location = new Point(9, 129);
            this.BtWriteAllToEeprom.Name = "BtWriteAllToEeprom";
            this.BtWriteAllToEeprom.Size = new Size(135, 25);
            this.BtWriteAllToEeprom.TabIndex = 48;
            this.BtWriteAllToEeprom.Text = "Write all to eeprom";
            this.BtWriteAllToEeprom.TextAlign = ContentAlignment.MiddleRight;
            this.BtWriteAllToEeprom.UseVisualStyleBackColor = true;
            this.BtWriteAllToEeprom.Click += new EventHandler(this.BtWriteAllToEeprom_Click);
            // 
            // LbModul
            // 
            this.LbModul.AutoSize = true;
            this.LbModul.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.LbModul.ForeColor = SystemColors.ControlText;
            this.LbModul.Location = new Point(6, 19);
            this.LbModul.Name = "LbModul";
            this.LbModul.Size = new Size(45, 13);
            this.LbModul.TabIndex = 47;
            this.LbModul.Text = "Module:";
            // 
            // LbAddress
            // 
            this.LbAddress.AutoSize = true;
            this.LbAddress.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.LbAddress.ForeColor = SystemColors.ControlText;
            this.LbAddress.Location = new Point(6, 63);
            this.LbAddress.Name = "LbAddress";
            this.LbAddress.Size = new Size(48, 13);
            this.LbAddress.TabIndex = 52;
            this.LbAddress.Text = "Address:";
            // 
            // LbFirmware
            // 
            this.LbFirmware.AutoSize = true;
            this.LbFirmware.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.LbFirmware.ForeColor = SystemColors.ControlText;
            this.LbFirmware.Location = new Point(6, 41);
            this.LbFirmware.Name = "LbFirmware";
            this.LbFirmware.Size = new Size(52, 13);
            this.LbFirmware.TabIndex = 49;
            this.LbFirmware.Text = "Firmware:";
            // 
            // LbBaudrate
            // 
            this.LbBaudrate.AutoSize = true;
            this.LbBaudrate.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.LbBaudrate.Location = new Point(6, 108);
            this.LbBaudrate.Name = "LbBaudrate";
            this.LbBaudrate.Size = new Size(53, 13);
            this.LbBaudrate.TabIndex = 43;
            this.LbBaudrate.Text = "Baudrate:";
            // 
            // LbNewAddress
            // 
            this.LbNewAddress.AutoSize = true;
            this.LbNewAddress.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.LbNewAddress.Location = new Point(6, 85);
            this.LbNewAddress.Name = "LbNewAddress";
            this.LbNewAddress.Size = new Size(72, 13);
            this.LbNewAddress.TabIndex = 44;
            this.LbNewAddress.Text = "New address:";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new ToolStripItem[] {
            this.mainToolStripMenuItem,
            this.toolsToolStripMenuItem});
            this.menuStrip1.Location = new Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new Size(644, 25);
            this.menuStrip1.TabIndex = 144;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // mainToolStripMenuItem
            // 
            this.mainToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.refreshToolStripMenuItem,
            this.writeAllToEepromToolStripMenuItem,
            this.closeToolStripMenuItem});
            this.mainToolStripMenuItem.Name = "mainToolStripMenuItem";
            this.mainToolStripMenuItem.Size = new Size(49, 21);
            this.mainToolStripMenuItem.Text = "Main";
            // 
            // refreshToolStripMenuItem
            // 
            this.refreshToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.Size = new Size(190, 22);
            this.refreshToolStripMenuItem.Text = "Refresh   (F5)";
            this.refreshToolStripMenuItem.Click += new EventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // writeAllToEepromToolStripMenuItem
            // 
            this.writeAllToEepromToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
            this.writeAllToEepromToolStripMenuItem.Name = "writeAllToEepromToolStripMenuItem";
            this.writeAllToEepromToolStripMenuItem.Size = new Size(190, 22);
            this.writeAllToEepromToolStripMenuItem.Text = "Write all to eeprom";
            this.writeAllToEepromToolStripMenuItem.Click += new EventHandler(this.writeAllToEepromToolStripMenuItem_Click);
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.Size = new Size(190, 22);
            this.closeToolStripMenuItem.Text = "Close";
            this.closeToolStripMenuItem.Click += new EventHandler(this.closeToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.graphToolStripMenuItem,
            this.createRegisterFileToolStripMenuItem,
            this.openSettingFileToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new Size(52, 21);
            this.toolsToolStripMenuItem.Text = "Tools";
            // 
            // graphToolStripMenuItem
            // 
            this.graphToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
            this.graphToolStripMenuItem.Name = "graphToolStripMenuItem";
            this.graphToolStripMenuItem.Size = new Size(183, 22);
            this.graphToolStripMenuItem.Text = "Chart";
            this.graphToolStripMenuItem.Click += new EventHandler(this.graphToolStripMenuItem_Click);
            // 
            // createRegisterFileToolStripMenuItem
            // 
            this.createRegisterFileToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
            this.createRegisterFileToolStripMenuItem.Name = "createRegisterFileToolStripMenuItem";
            this.createRegisterFileToolStripMenuItem.Size = new Size(183, 22);
            this.createRegisterFileToolStripMenuItem.Text = "Create register list";
            this.createRegisterFileToolStripMenuItem.Click += new EventHandler(this.createRegisterFileToolStripMenuItem_Click);
            // 
            // openSettingFileToolStripMenuItem
            // 
            this.openSettingFileToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
            this.openSettingFileToolStripMenuItem.Name = "openSettingFileToolStripMenuItem";
            this.openSettingFileToolStripMenuItem.Size = new Size(183, 22);
            this.openSettingFileToolStripMenuItem.Text = "Open register list";
            this.openSettingFileToolStripMenuItem.Click += new EventHandler(this.openSettingFileToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripStatusSTATUS,
            this.toolStripStatusEEPROMWRITE,
            this.toolStripProgressBar1,
            this.toolStripStatusINIT,
            this.toolStripStatusUPTIME});
            this.statusStrip1.Location = new Point(0, 406);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new Size(644, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 145;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusSTATUS
            // 
            this.toolStripStatusSTATUS.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.toolStripStatusSTATUS.ImageScaling = ToolStripItemImageScaling.None;
            this.toolStripStatusSTATUS.Name = "toolStripStatusSTATUS";
            this.toolStripStatusSTATUS.Size = new Size(38, 17);
            this.toolStripStatusSTATUS.Text = "Status";
            // 
            // toolStripStatusEEPROMWRITE
            // 
            this.toolStripStatusEEPROMWRITE.ImageScaling = ToolStripItemImageScaling.None;
            this.toolStripStatusEEPROMWRITE.Name = "toolStripStatusEEPROMWRITE";
            this.toolStripStatusEEPROMWRITE.Size = new Size(92, 17);
            this.toolStripStatusEEPROMWRITE.Text = "Eeprom writes";
            this.toolStripStatusEEPROMWRITE.ToolTipText = "Eeprom writes";
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Maximum = 20;
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new Size(100, 19);
            this.toolStripProgressBar1.Visible = false;
            // 
            // toolStripStatusINIT
            // 
            this.toolStripStatusINIT.ImageScaling = ToolStripItemImageScaling.None;
            this.toolStripStatusINIT.Name = "toolStripStatusINIT";
            this.toolStripStatusINIT.Size = new Size(25, 17);
            this.toolStripStatusINIT.Text = "Init";
            this.toolStripStatusINIT.Visible = false;
            // 
            // toolStripStatusUPTIME
            // 
            this.toolStripStatusUPTIME.ImageScaling = ToolStripItemImageScaling.None;
            this.toolStripStatusUPTIME.Name = "toolStripStatusUPTIME";
            this.toolStripStatusUPTIME.Size = new Size(50, 17);
            this.toolStripStatusUPTIME.Text = "Uptime";
            this.toolStripStatusUPTIME.ToolTipText = "Uptime";
            // 
            // CbAll
            // 
            this.CbAll.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CbAll.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.CbAll.FormattingEnabled = true;
            this.CbAll.Items.AddRange(new object[] {
            "Pt1000/3850",
            "0-10 V",
            "0-1600 Ohm",
            "0-20 mA",
            "0-5000 Ohm"});
            this.CbAll.Location = new Point(43, 184);
            this.CbAll.Name = "CbAll";
            this.CbAll.Size = new Size(89, 21);
            this.CbAll.TabIndex = 59;
            this.CbAll.Visible = false;
            this.CbAll.SelectedIndexChanged += new EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // Lball
            // 
            this.Lball.AutoSize = true;
            this.Lball.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.Lball.Location = new Point(6, 187);
            this.Lball.Name = "Lball";
            this.Lball.Size = new Size(18, 13);
            this.Lball.TabIndex = 60;
            this.Lball.Text = "All";
            this.Lball.Visible = false;
            // 
            // FormR560_fw_0105
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(644, 428);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.GbSettings);
            this.Controls.Add(this.GbInitialization);
            this.Controls.Add(this.GbAnalogInputs);
            this.KeyPreview = true;
            this.MinimumSize = new Size(320, 280);
            this.Name = "FormR560_fw_0105";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "R560 (?)";
            this.FormClosed += new FormClosedEventHandler(this.Form560_FormClosed);
            this.Load += new EventHandler(this.Form560_Load);
            this.KeyDown += new KeyEventHandler(this.Form560_KeyDown);
            this.GbAnalogInputs.ResumeLayout(false);
            this.GbAnalogInputs.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PbMinSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbMaxSize)).EndInit();
            this.GbInitialization.ResumeLayout(false);
            this.GbInitialization.PerformLayout();
            this.GbSettings.ResumeLayout(false);
            this.GbSettings.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
