/*
 * Drives one Modbus module with eight analog inputs. It reads the module's identity, address, baud
 * rate and per-input range codes into the form, writes user changes back as masked
 * read-modify-write register updates, and runs calibration sequences against an external
 * calibrator. Every device request goes through the single mDriver created in the constructor and
 * through the shared mStatus/mStatusItem pair, which each CreateAndRegisterVariables call
 * replaces, so the helpers must run one after another. Live values are not polled through mDriver:
 * a 250 ms timer reads cached register blocks from FormMain.Blocks through the nested Register
 * class and copies the formatted text into FormMain.FormResume through Popis. The allowwrite flag
 * stops the combo-box handlers from writing back values that the read routines set, and Load must
 * set realadresamodulu before the first read because every request takes its station number from
 * it.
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
    public partial class Form_id_F056_fw_0110 : Form
    {
        /// <summary>
        /// The variable most recently built by CreateAndRegisterVariables or
        /// CreateAndRegisterVariables100; each call replaces it, so a read or write must use it
        /// before the next helper rebuilds it.
        /// </summary>
        Int64CommunicationVariable mStatus;
        /// <summary>
        /// Variables built by the last CreateAndRegisterVariables100 call, one per consecutive
        /// register starting at the requested address; index 0 shares its address parameters with
        /// mStatus.
        /// </summary>
        Int64CommunicationVariable[] m100Variables;
        /// <summary>
        /// Updater item wrapping the current mStatus; UpdateItem and WriteItem are always called
        /// with this item, never with the per-element items in m100Variables.
        /// </summary>
        UpdaterItem mStatusItem;
        /// <summary>
        /// Channel form passed in by the creator; the close handler uses it to drop this module's
        /// cached block and the register-list forms receive it.
        /// </summary>
        FormTransferChannel frmTransfer;
        /// <summary>
        /// The single Modbus driver for this form, bound to the channel object chosen in
        /// CreateAndOpenChannelAndDriver; every register read and write in this class goes through
        /// it.
        /// </summary>
        ModbusUpdateDriver mDriver;
        /// <summary>
        /// Quality attributes of the last GetInt64 call; SetMaskValue hands the same instance back
        /// to SetInt64Value when it writes.
        /// </summary>
        RuntimeValueAttributes attributes;
        /// <summary>
        /// A new Calib instance is created at the start of each calibration run; autokalib drives
        /// the calibrator output through its SET calls.
        /// </summary>
        Calib kalibrator;
        /// <summary>
        /// Signed reading taken by autokalib; the (short) cast before the assignment makes 16-bit
        /// raw values above 0x7FFF negative.
        /// </summary>
        double doublevalue;
        /// <summary>
        /// Address the module reports in register 1003; it is shown in TbAddress and keys the
        /// summary entry that createresumedata adds and the close handler removes.
        /// </summary>
        int readadresamodulu;
        /// <summary>
        /// Address used as the Modbus station number for every request; Load copies it from
        /// FormTransferChannel.adress, and a value above 255 makes Convert.ToByte throw in the
        /// variable builders.
        /// </summary>
        int realadresamodulu;
        /// <summary>
        /// Frame border width, captured in Load from SystemInformation.
        /// </summary>
        int bordersize;
        /// <summary>
        /// Index into FormMain.COMCHANNEL, FormMain.Blocks and the channel arrays of
        /// FormTransferChannel, fixed at construction.
        /// </summary>
        int channel;
        /// <summary>
        /// Baud-rate code exchanged with register 1004: codes 10 to 17 stand for 1200 to 115200
        /// baud, in the order of the CbBaudrate items.
        /// </summary>
        int br=0;
        /// <summary>
        /// Scratch value shared by SetMaskValue, readbaudrate and kalibrujnew; each overwrites it,
        /// so it carries nothing between calls.
        /// </summary>
        long longvalue;
        /// <summary>
        /// Low word of the uptime counter; the timer adds the high word shifted left by 16 before
        /// it shows the total.
        /// </summary>
        long uptime;
        /// <summary>
        /// Range code shifted into its nibble by the CbRange handlers before being passed to
        /// SetMaskValue.
        /// </summary>
        long value;
        /// <summary>
        /// While false, the range and baud-rate handlers skip their register writes; the read
        /// routines clear it while they set the combo boxes in code and set it again afterwards.
        /// </summary>
        bool allowwrite = false;
        /// <summary>
        /// Last accepted CbNewAddress text, restored whenever an entry fails validation or parsing.
        /// </summary>
        string lastvalue;
        /// <summary>
        /// Decimal text of the last value read by readiniceprom or hodnotachannelu;
        /// BtInitialization_Click parses it as an Int32 to test a status bit.
        /// </summary>
        string vysledek;
        /// <summary>
        /// Unsigned raw value of the current input as a double, used by the timer for every range
        /// except Pt1000, which casts to short instead.
        /// </summary>
        double vyctena;
        /// <summary>
        /// Firmware versions readfirmware accepts as supported; any other value read from register
        /// 1000 gets a warning and a red field.
        /// </summary>
        List<int> fwlist = new List<int> { 110 };
        

        /// <summary>
        /// The port list is taken once, when the form object is created; ports attached later are
        /// not probed by the calibration search.
        /// </summary>
        private string[] ports = SerialPort.GetPortNames();
        /// <summary>
        /// The channel form supplies the transport; the station address is read later in Load, so
        /// no device request is made before the form loads.
        /// </summary>
        public Form_id_F056_fw_0110(FormTransferChannel frmTransfer)
        {
            // Static value read at construction, so the form stays bound to whichever channel was
            // current when it was created.
            this.channel = FormTransferChannel.kanal;
            this.frmTransfer = frmTransfer;
            // The designer code must run first because it creates the components the rest of the
            // class uses.
            InitializeComponent();
            CreateAndOpenChannelAndDriver();
        }
        /// <summary>
        /// Read-modify-write of one holding register: it reads the register, clears the bits in
        /// mask, ORs in setvalue and writes the result back. For example, a register holding 0x1234
        /// with mask 0x00F0 and setvalue 0x0050 becomes 0x1204 and then 0x1254. setvalue is not
        /// masked, so bits it has outside mask are also set. With mask 0 and setvalue 0 the current
        /// value is written back unchanged.
        /// </summary>
        private void SetMaskValue(long mask, long setvalue, int adress)
        {
            // Builds and registers a fresh single-register variable for each call, so mStatus and
            // mStatusItem refer to this register afterwards.
            CreateAndRegisterVariables(adress);
            mDriver.UpdateItem(mStatusItem);
            // The register must be read before the write, because the bits outside mask come from
            // this value.
            longvalue = mStatus.GetInt64(ValueSelection.Refresh, out attributes, ValueTransformation.AutoFormat);
            // On an access-denied read the user is told and no write is sent, so the register is
            // left as it was.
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
                // Clearing before ORing makes the new bits replace the old field; ORing alone
                // could only add bits.
                longvalue &= ~mask;
                longvalue |= (setvalue);
                // The value is stored on the variable first and then sent by WriteItem; the write
                // result is not checked here.
                mStatus.SetInt64Value(ValueSelection.Write, longvalue, attributes, ValueTransformation.AutoFormat);
                mDriver.WriteItem(mStatusItem);
            }
        }
        /// <summary>
        /// Picks the channel object by the type text in FormMain.COMCHANNEL and binds a new driver
        /// to it; the two TCP variants both use the TCP channel array.
        /// </summary>
        private void CreateAndOpenChannelAndDriver()
        {
            // If none of the three type strings matches, mDriver stays null and the
            // MaxTelegramDuration assignment below throws a NullReferenceException.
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
        /// Registers one holding register, read and written as one word at the given register
        /// number, and makes it the current mStatus/mStatusItem.
        /// </summary>
        private void CreateAndRegisterVariables(int register)
        {
            mStatus = new Int64CommunicationVariable("", "", ValueAccess.Read, (long)0, Guid.Empty);
            UpdaterItemsList registerList = new UpdaterItemsList();
            ModbusHWAddress mbAddr = new ModbusHWAddress();
            // Every request goes to the station in realadresamodulu, so this must run after Load
            // has set it.
            mbAddr.StationNumber = System.Convert.ToByte(realadresamodulu);
            mbAddr.AnalogType = AnalogType.Word;
            mbAddr.ReadFunctionCode = FunctionCode.ReadAOHoldingRegistersCode;
            // Addresses sent on the wire are one below the register numbers used in this class;
            // for example, register 1002 is requested at starting address 1001.
            mbAddr.ReadStartingAddress = register - 1;
            mbAddr.ReadQuantityInputs = 1;
            mbAddr.WriteStartingAddress = register - 1;
            // Writes use the write-multiple-registers function code, so SetMaskValue sends a
            // one-register block.
            mbAddr.WriteFunctionCode = FunctionCode.WriteMultipleAOHoldingRegistersCode;
            mStatus.CommunicationParameters = mbAddr;
            mStatusItem = new UpdaterItem(mStatus);
            registerList.Add(mStatusItem);
            mDriver.RegisterData(registerList);
        }
        /// <summary>
        /// Registers length consecutive holding registers starting at startadress and replaces
        /// m100Variables with them; callers pass only mStatusItem to UpdateItem and then read the
        /// elements of m100Variables.
        /// </summary>
        private void CreateAndRegisterVariables100(int startadress, int length)
        {
            m100Variables = new Int64CommunicationVariable[length];
            UpdaterItemsList registerList = new UpdaterItemsList();
            for (int i = 0; i < length; i++)
            {
                if (i == 0)
                {
                    // mStatus is rebuilt only for the first register, so after this method it
                    // points at startadress.
                    mStatus = new Int64CommunicationVariable("States", "", ValueAccess.Read, (long)0, Guid.Empty);
                }
                m100Variables[i] = new Int64CommunicationVariable(i.ToString(), "", ValueAccess.Read, (long)0, Guid.Empty);
                ModbusHWAddress mbAddr = new ModbusHWAddress();
                mbAddr.StationNumber = System.Convert.ToByte(realadresamodulu);
                mbAddr.AnalogType = AnalogType.Word;
                mbAddr.ReadFunctionCode = FunctionCode.ReadAOHoldingRegistersCode;
                mbAddr.ReadStartingAddress = startadress + i - 1;
                // Element i asks for the remaining length - i registers from its own address; for
                // example, with 1102 and length 2, element 0 reads two registers from starting
                // address 1101 and element 1 reads one from 1102.
                mbAddr.ReadQuantityInputs = length - i;
                if (i == 0)
                {
                    // mStatus and element 0 share the same address object, so they describe the
                    // same request.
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
        /// Reads the module state into the form in a fixed order with allowwrite cleared, so the
        /// combo boxes set during the reads do not fire register writes.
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
            // The initialization group is disabled for any station address above 1, so calibration
            // can only be started on address 1.
            if (realadresamodulu > 1)
            {
                GbInitialization.Enabled = false;
            }
            // Re-enabled only after every read has set its controls; if a read throws, allowwrite
            // stays false and the range and baud-rate handlers stop writing.
            allowwrite = true;
        }
        /// <summary>
        /// Reads the firmware number from register 1000 and shows it in decimal and hex, marking it
        /// green if fwlist contains it and red otherwise.
        /// </summary>
        private void readfirmware()
        {
            CreateAndRegisterVariables100(1000, 1);
            mDriver.UpdateItem(mStatusItem);
            int firmware = (int)m100Variables[0].GetInt64(ValueSelection.Refresh, out attributes, ValueTransformation.AutoFormat);
            // A bad-quality read shows an error and returns before the version check, so
            // TbFirmwareHex shows the error text instead of a number.
            if ((attributes.Quality & ValueQuality.Bad) == ValueQuality.Bad)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                LbFirmware.Text = "Firmware: ";
                TbFirmwareHex.Text = "Read error!";
                TbFirmwareHex.BackColor = Color.Red;
                return;
            }
            // The number is shown either way; an unsupported version only adds a warning dialog
            // and a red background.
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
            // Example: firmware 110 is shown as "110 (6E)".
            TbFirmwareHex.Text = Convert.ToString(firmware) + " (" + (String.Format("{0:X}", firmware)) + ")";
        }
        /// <summary>
        /// Reads register 1001 and compares it with the one module identifier this form accepts; a
        /// mismatch only turns the field red, nothing is blocked.
        /// </summary>
        private void readmodule()
        {
            CreateAndRegisterVariables100(1001, 1);
            mDriver.UpdateItem(mStatusItem);
            long module = m100Variables[0].GetInt64(ValueSelection.Refresh, out attributes, ValueTransformation.AutoFormat);
            // Example of the display text: 61526 is shown as "61526 (F056)". Only the matching
            // branch sets the "Module id:" label text.
            if (module == 61526)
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
        /// Reads registers 1002 and 1003 together: 1003 is the address stored in the module and bit
        /// 0x100 of 1002 marks the INIT state shown in yellow.
        /// </summary>
        private void readaddress()
        {
            System.Threading.Thread.Sleep(100);
            CreateAndRegisterVariables100(1002, 2);
            mDriver.UpdateItem(mStatusItem);
            // This local hides the attributes field, so the quality of these two reads is not seen
            // by SetMaskValue or other methods.
            RuntimeValueAttributes attributes;
            long addr = m100Variables[0].GetInt64(ValueSelection.Refresh, out attributes, ValueTransformation.AutoFormat);
            long addr2 = m100Variables[1].GetInt64(ValueSelection.Refresh, out attributes, ValueTransformation.AutoFormat);
            // Convert.ToInt32 throws OverflowException if the value is above Int32.MaxValue, which
            // ends readsettings before the remaining reads.
            readadresamodulu = Convert.ToInt32(addr2);
            // Example: 1002 reading 0x0101 has bit 0x100 set, so the address is shown as, say, "5
            // (INIT)" in yellow and the mismatch check is skipped.
            if ((addr & 256) > 0)
            {
                TbAddress.Text = Convert.ToString(readadresamodulu) + " (INIT)";
                TbAddress.BackColor = Color.Yellow;
            }
            else
            {
                TbAddress.Text = Convert.ToString(readadresamodulu);
                TbAddress.BackColor = SystemColors.Control;
                // Red marks a stored address that differs from the station address this form is
                // talking to.
                if (readadresamodulu != realadresamodulu)
                {
                    TbAddress.BackColor = Color.Red;
                }
            }
            // Seeds the new-address box with the stored address; the box is not a drop-down list,
            // so any text is accepted here.
            CbNewAddress.Text = Convert.ToString(readadresamodulu);
        }
        /// <summary>
        /// Reads register 1004 and selects the matching baud rate; an unknown code leaves the
        /// previous selection and paints the box red.
        /// </summary>
        private void readbaudrate()
        {
            CreateAndRegisterVariables100(1004, 1);
            mDriver.UpdateItem(mStatusItem);
            CbBaudrate.BackColor = SystemColors.Window;
            longvalue = m100Variables[0].GetInt64(ValueSelection.Refresh, out attributes, ValueTransformation.AutoFormat);
            // Only the low word is used; a masked value above 32767 makes Convert.ToInt16 throw
            // OverflowException.
            br = System.Convert.ToInt16(longvalue & 0xffff);
            // Codes run from 10 for 1200 baud up to 17 for 115200 baud; for example, 13 selects
            // "9600".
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
        /// Applies the layout for the user level in FormMain.programuser: "lite" shows only the
        /// read-only inputs, "user" adds the range settings, "service" also shows initialization
        /// and the set-all box. Any other value leaves the designer layout unchanged.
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
        /// Kept as the settings step of readsettings and the refresh menu; it currently reads only
        /// the input ranges.
        /// </summary>
        private void readnastaveni()
        {
            ReadAIRange();
        }

        /// <summary>
        /// Reads registers 1102 and 1103, each holding four 4-bit range codes, and selects code - 1
        /// in the matching combo box. For example, 0x4321 in 1102 gives AI1 index 0 "Pt1000/3850",
        /// AI2 index 1 "0-10 V", AI3 index 2 "0-1600 Ohm" and AI4 index 3 "0-20 mA". allowwrite is
        /// cleared so these selections are not written back.
        /// </summary>
        private void ReadAIRange()
        {
            allowwrite = false;
            CreateAndRegisterVariables100(1102, 2);
            mDriver.UpdateItem(mStatusItem);
            long rangevalue = m100Variables[0].GetInt64(ValueSelection.Refresh, out attributes, ValueTransformation.AutoFormat);
            // A nibble of 0 gives index -1, which clears the selection; a nibble above 5 gives an
            // index past the five items and throws ArgumentOutOfRangeException, leaving allowwrite
            // false.
            CbRangeAI1.SelectedIndex = Convert.ToInt16((rangevalue & 0xf)) - 1;
            CbRangeAI2.SelectedIndex = Convert.ToInt16((rangevalue & 0xf0) >> 4) - 1;
            CbRangeAI3.SelectedIndex = Convert.ToInt16((rangevalue & 0xf00) >> 8) - 1;
            CbRangeAI4.SelectedIndex = Convert.ToInt16((rangevalue & 0xf000) >> 12) - 1;
            // The lowest nibble of the second register belongs to AI5 and the highest to AI8.
            rangevalue = m100Variables[1].GetInt64(ValueSelection.Refresh, out attributes, ValueTransformation.AutoFormat);
            CbRangeAI5.SelectedIndex = Convert.ToInt16((rangevalue & 0xf)) - 1;
            CbRangeAI6.SelectedIndex = Convert.ToInt16((rangevalue & 0xf0) >> 4) - 1;
            CbRangeAI7.SelectedIndex = Convert.ToInt16((rangevalue & 0xf00) >> 8) - 1;
            CbRangeAI8.SelectedIndex = Convert.ToInt16((rangevalue & 0xf000) >> 12) - 1;
            allowwrite = true;
        }
        /// <summary>
        /// Asks the module to store its settings by setting bit 0 of register 1002; the mask-0 call
        /// on 1003 reads the register and writes it back unchanged.
        /// </summary>
        private void writealltoeeprom()
        {
            // The timer is stopped first because the modal message box below keeps processing
            // messages and would otherwise keep firing ticks.
            ReadingTimer.Enabled = false;
            // Mask and value are both 0x0001, so only bit 0 is set and the other bits of 1002 are
            // kept.
            this.SetMaskValue(0x0001, 0X0001, 1002);
            this.SetMaskValue(0x0000, 0X0000, 1003);
            string message = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
            string caption = "Writing to EEPROM finished";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result;
            result = MessageBox.Show(message, caption, buttons);
            // Restarted only after the dialog is closed; an exception from SetMaskValue leaves the
            // timer stopped.
            ReadingTimer.Enabled = true;
        }
        /// <summary>
        /// Load order matters: the station address must be set before readsettings sends requests,
        /// and the summary entry is created after readaddress has filled readadresamodulu.
        /// </summary>
        private void Form560_Load(object sender, EventArgs e)
        {
            bordersize = SystemInformation.FrameBorderSize.Width;
            // Taken from a static at load time, so the form talks to whichever address was current
            // when it loaded.
            realadresamodulu = FormTransferChannel.adress;
            readsettings();
            // Adds this module's row to FormMain.FormResume, which the timer then fills through
            // Popis.Update.
            createresumedata();
            ReadingTimer.Enabled = true;
        }
        /// <summary>
        /// Stops the timer before removing the cached block and the summary entry that each tick
        /// reads and writes.
        /// </summary>
        private void Form560_FormClosed(object sender, FormClosedEventArgs e)
        {
            ReadingTimer.Enabled = false;
            // The cached block is removed by the station address used for requests, while the
            // summary entry below is removed by the address read from the module.
            frmTransfer.BlockRemove(this.realadresamodulu);
            Popis p = new Popis();
            p.Remove(this.channel, this.readadresamodulu);
        }
        /// <summary>
        /// KeyPreview is on in the designer, so these shortcuts work whichever control has focus.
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
                // Opens the compiled help file next to the executable at topic id "400".
                Help.ShowHelp(this, Application.StartupPath.ToString() + "\\modcomtool.chm", HelpNavigator.TopicId, "400");
            }
        }
        /// <summary>
        /// Validates the typed or selected address and, if it is 1 to 255, writes it into the low
        /// byte of register 1003. For example, 1003 holding 0x0105 with new address 7 becomes
        /// 0x0107. Non-numeric text or values too large for Int16 throw and restore lastvalue.
        /// </summary>
        private void CbNewAddress_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The non-short-circuit | converts the text twice, so both comparisons run; a
                // negative number passes this test but makes ToUInt16 below throw, which also
                // restores lastvalue.
                if (Convert.ToInt16(CbNewAddress.Text) > 255 | Convert.ToInt16(CbNewAddress.Text) == 0)
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    UInt16 addr = System.Convert.ToUInt16(CbNewAddress.Text);
                    // The 0x00FF mask keeps the high byte, which includes the 0x100 bit the timer
                    // reads to show the INIT label.
                    this.SetMaskValue(0x00ff, addr, 1003);
                    this.lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception)
            {
                // Any parse or overflow error falls back to the last accepted text and writes
                // nothing.
                CbNewAddress.Text = lastvalue;
            }
        }
        /// <summary>
        /// Stores the text on entry so that a failed edit can be undone to it.
        /// </summary>
        private void CbNewAddress_Enter(object sender, EventArgs e)
        {
            lastvalue = CbNewAddress.Text;
        }
        /// <summary>
        /// Same validation and write as the selection handler, run when Enter is pressed in the
        /// box.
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
                        this.SetMaskValue(0x00ff, addr, 1003);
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
        /// Same validation and write again when focus leaves the box, so an edited address is
        /// written even without Enter.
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
                    this.SetMaskValue(0x00ff, addr, 1003);
                    this.lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception)
            {
                CbNewAddress.Text = lastvalue;
            }
        }
        /// <summary>
        /// Builds the summary table for this module: row 0 holds channel, address, window title and
        /// input count, row 1 the input names and row 2 the values the timer writes.
        /// </summary>
        private void createresumedata()
        {
            // Three rows by eight columns; the input count "8" matches the eight value columns,
            // and the row-0 cells past the fourth stay null.
            string[,] table = new string[3, 8];
            table[0, 0] = channel.ToString();
            table[0, 1] = readadresamodulu.ToString();
            table[0, 2] = Text;
            table[0, 3] = "8";
            table[1, 0] = "AI1";
            table[1, 1] = "AI2";
            table[1, 2] = "AI3";
            table[1, 3] = "AI4";
            table[1, 4] = "AI5";
            table[1, 5] = "AI6";
            table[1, 6] = "AI7";
            table[1, 7] = "AI8";
            // The entry is matched later by the channel and address strings in row 0, so
            // Popis.Update and Popis.Remove find it by those two values.
            FormMain.FormResume.Add(table);
        }
        /// <summary>
        /// Calibration with a calibrator on a serial port: for each checked range it probes every
        /// port with an identification query and runs the sequence for the first device whose reply
        /// it recognizes. It writes the range registers 4 and 5 and the control register 2, then
        /// reads register 6 and logs the deviation from the expected raw value.
        /// </summary>
        private void kalibrujnew()
        {
            // Settling delays in milliseconds; timeserial is the serial read timeout, so a silent
            // port costs about two seconds before the next one is tried.
            int timepriklciovac=2000;
            int timeslyseni=3000;
            int timestab25mA=2000;
            int timefullrange=5000;
            int timeserial = 2000;
            kalibrator = new Calib();
            try
            {
                // The prompt appears once if any range is checked; with none checked the method
                // goes straight to the reset at the end.
                if ((ChBInitializationRange0_1600Ohm.Checked | ChBInitializationRange0_5000Ohm.Checked | ChBInitializationRange0_10V.Checked | ChBInitializationRange0_20mA.Checked) == true)
                {
                    string message = "Connect calibrator on clips AI1 - AGND";
                    string caption = "Connect calibrator";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    TbInfo.AppendText("Calibrating...\r\n");
                }
                //1600 ohm
                if (ChBInitializationRange0_1600Ohm.Checked == true)
                {
                    bool calibratorfound = false;
                    // Ports are tried in the order the system listed them; an empty list leaves
                    // calibratorfound false and only logs that none was found.
                    foreach (var portName in ports)
                    {
                        try
                        {
                            // The port is closed and given a second before it is reused with a new
                            // name, because PortName cannot be changed while the port is open.
                            if (CalibratorSerialPort.IsOpen)
                            {
                                CalibratorSerialPort.Close();
                                System.Threading.Thread.Sleep(1000);
                            }
                            this.CalibratorSerialPort.PortName = portName;
                            this.CalibratorSerialPort.BaudRate = 9600;
                            this.CalibratorSerialPort.Open();
                            this.CalibratorSerialPort.ReadTimeout = timeserial;
                            // If the device does not answer with a line within ReadTimeout,
                            // ReadLine throws and the empty catch moves on to the next port.
                            this.CalibratorSerialPort.Write("*IDN?\n");
                            string device = this.CalibratorSerialPort.ReadLine();
                            // Recognized devices are told which output to produce by text
                            // commands; a reply matching neither string leaves the port open and
                            // the loop tries the next one.
                            if (device.Contains("CALYS10"))
                            {
                                CalibratorSerialPort.Write("REM\n");
                                // 0x3333 writes code 3 into all four nibbles of both range
                                // registers, which is "0-1600 Ohm" in the combo-box order.
                                SetMaskValue(0xffff, 0x3333,4);
                                SetMaskValue(0xffff, 0x3333,5);
                                this.CalibratorSerialPort.Write("RANGE_OUT OHM5000\n");
                                this.CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                                System.Threading.Thread.Sleep(timeslyseni);
                                // Each calibration point sets bit 0x80 and then writes 0x20 into
                                // the 0xF0 field of register 2 while the calibrator holds the low
                                // output; the full-scale point uses 0x40 instead.
                                SetMaskValue(0x80, 0x80,2);
                                System.Threading.Thread.Sleep(200);
                                SetMaskValue(0xf0, 0x20, 2);
                                System.Threading.Thread.Sleep(timefullrange);
                                this.CalibratorSerialPort.Write("OUT +1.6000e+0003\n");
                                System.Threading.Thread.Sleep(timeslyseni);
                                SetMaskValue(0x80, 0x80, 2);
                                System.Threading.Thread.Sleep(200);
                                SetMaskValue(0xf0, 0x40, 2);
                                System.Threading.Thread.Sleep(timefullrange);
                                this.CalibratorSerialPort.Write("OUT +8.0000e+0002\n");
                                System.Threading.Thread.Sleep(timeslyseni);
                                System.Threading.Thread.Sleep(timefullrange);
                                // After the two points the calibrator is set to mid-scale and one
                                // input is read back to check the result.
                                this.CreateAndRegisterVariables(6);
                                this.mDriver.UpdateItem(mStatusItem);
                                // The (short) cast treats the register as signed, so a raw 0xFFF6
                                // becomes -10 and the deviation is computed from -10.
                                longvalue =(short) this.mStatus.GetInt64(ValueSelection.Refresh, out attributes, ValueTransformation.AutoFormat);
                                // Expected raw value for 800 Ohm at the 0.1 Ohm per count the
                                // timer uses for this range. Example: raw 8007 gives 7 counts,
                                // shown as 0.7 Ohm, and passes because it is under 10.
                                double stav = Math.Abs(longvalue-8000);
                                double sumace = longvalue - 8000;
                                sumace = sumace / 10;
                                string strsumace = String.Format("{0:F1}", sumace);
                                if (stav < 10)
                                {
                                    TbInfo.AppendText("AI1-AI8 (0-1600 Ohm)" + "\tDev. pieces: " + stav.ToString() + "\tDevi. range: " + strsumace + " Ohm\t" + "|OK|" + "\r\n");
                                }
                                else
                                {
                                    TbInfo.AppendText("AI1-AI8 (0-1600 Ohm)" + "\tDev. pieces: " + stav.ToString() + "\tDevi. range: " + strsumace + " Ohm\t" +"|BAD|"+ "\r\n");
                                }
                                // The output is set back to a low voltage range at zero before
                                // local control is returned.
                                CalibratorSerialPort.Write("RANGE_OUT V5\n");
                                CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                                CalibratorSerialPort.Write("LOC\n");
                                calibratorfound = true;
                                break;
                            }
                            // Second supported device: the same two-point sequence, driven with
                            // that device's command set.
                            if (device.Contains("MEATE"))
                            {
                                CalibratorSerialPort.Write("FO\n");
                                SetMaskValue(0xffff, 0x3333, 4);
                                SetMaskValue(0xffff, 0x3333, 5);
                                CalibratorSerialPort.Write("FS\n");
                                System.Threading.Thread.Sleep(timepriklciovac);
                                SetMaskValue(0x80, 0x80,2);
                                SetMaskValue(0xf0, 0x20,2);
                                System.Threading.Thread.Sleep(timefullrange);
                                CalibratorSerialPort.Write("F0\n");
                                CalibratorSerialPort.Write("A1600.0\n");
                                System.Threading.Thread.Sleep(timepriklciovac);
                                SetMaskValue(0x80, 0x80, 2);
                                SetMaskValue(0xf0, 0x40, 2);
                                System.Threading.Thread.Sleep(timefullrange);
                                CalibratorSerialPort.Write("A800.0\n");
                                System.Threading.Thread.Sleep(timepriklciovac);
                                System.Threading.Thread.Sleep(timefullrange);
                                this.CreateAndRegisterVariables(6);
                                this.mDriver.UpdateItem(mStatusItem);
                                longvalue = (short)mStatus.GetInt64(ValueSelection.Refresh, out attributes, ValueTransformation.AutoFormat);
                                double stav = Math.Abs(longvalue - 8000);
                                double sumace = longvalue - 8000;
                                sumace = sumace / 10;
                                string strsumace = String.Format("{0:F1}", sumace);
                                if (stav < 10)
                                {
                                    TbInfo.AppendText("AI1-AI8 (0-1600 Ohm)" + "\tDev. pieces: " + stav.ToString() + "\tDevi. range: " + strsumace + " Ohm\t" + "|OK|" + "\r\n");
                                }
                                else
                                {
                                    TbInfo.AppendText("AI1-AI8 (0-1600 Ohm)" + "\tDev. pieces: " + stav.ToString() + "\tDevi. range: " + strsumace + " Ohm\t" +"|BAD|"+ "\r\n");
                                }
                                CalibratorSerialPort.Write("FO\n");
                                calibratorfound = true;
                                break;
                            }
                        }
                        catch { }
                    }
                    // Logged once per range when no port produced a recognized reply.
                    if (!calibratorfound)
                    {
                        TbInfo.AppendText("None connected calibrator!\r\n");
                    }
                }
                //5000 ohm
                if (ChBInitializationRange0_5000Ohm.Checked == true)
                {
                    // Same port search and two-point sequence as above, with code 5 in every
                    // nibble, which is "0-5000 Ohm" in the combo-box order.
                    bool calibratorfound = false;
                    foreach (var portName in ports)
                    {
                        try
                        {
                            if (CalibratorSerialPort.IsOpen)
                            {
                                CalibratorSerialPort.Close();
                                System.Threading.Thread.Sleep(1000);
                            }
                            this.CalibratorSerialPort.PortName = portName;
                            this.CalibratorSerialPort.BaudRate = 9600;
                            this.CalibratorSerialPort.Open();
                            this.CalibratorSerialPort.ReadTimeout = timeserial;
                            this.CalibratorSerialPort.Write("*IDN?\n");
                            string device = this.CalibratorSerialPort.ReadLine();
                            if (device.Contains("CALYS10"))
                            {
                                CalibratorSerialPort.Write("REM\n");
                                System.Threading.Thread.Sleep(timeslyseni);
                                SetMaskValue(0xffff, 0x5555,4);
                                SetMaskValue(0xffff, 0x5555,5);
                                this.CalibratorSerialPort.Write("RANGE_OUT OHM5000\n");
                                this.CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                                System.Threading.Thread.Sleep(timeslyseni);
                                SetMaskValue(0x80, 0x80, 2);
                                SetMaskValue(0xf0, 0x20, 2);
                                System.Threading.Thread.Sleep(timefullrange);
                                this.CalibratorSerialPort.Write("OUT +5.0000e+0003\n");
                                System.Threading.Thread.Sleep(timeslyseni);
                                SetMaskValue(0x80, 0x80, 2);
                                SetMaskValue(0xf0, 0x40, 2);
                                System.Threading.Thread.Sleep(timefullrange);
                                this.CalibratorSerialPort.Write("OUT +2.5000e+0003\n");
                                System.Threading.Thread.Sleep(timeslyseni);
                                System.Threading.Thread.Sleep(timefullrange);
                                this.CreateAndRegisterVariables(6);
                                this.mDriver.UpdateItem(mStatusItem);
                                longvalue = (short)this.mStatus.GetInt64(ValueSelection.Refresh, out attributes, ValueTransformation.AutoFormat);
                                // Expected raw value for 2500 Ohm at 0.1 Ohm per count; for
                                // example, raw 24990 gives 10 counts, shown as -1.0 Ohm, and is
                                // marked BAD because the test is strictly under 10.
                                double stav = Math.Abs(longvalue-25000);
                                double sumace = longvalue - 25000;
                                sumace = sumace / 10;
                                string strsumace = String.Format("{0:F1}", sumace);
                                if (stav < 10)
                                {
                                    TbInfo.AppendText("AI1-AI8 (0-5000 Ohm)" + "\tDev. pieces: " + stav.ToString() + "\tDevi. range: " + strsumace + " Ohm\t" + "|OK|" + "\r\n");
                                }
                                else
                                {
                                    TbInfo.AppendText("AI1-AI8 (0-5000 Ohm)" + "\tDev. pieces: " + stav.ToString() + "\tDevi. range: " + strsumace + " Ohm\t" +"|BAD|"+"\r\n");
                                }
                                CalibratorSerialPort.Write("RANGE_OUT V5\n");
                                CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                                CalibratorSerialPort.Write("LOC\n");
                                calibratorfound = true;
                                break;
                            }
                            if (device.Contains("MEATE"))
                            {
                                CalibratorSerialPort.Write("FO\n");
                                SetMaskValue(0xffff, 0x5555,4);
                                SetMaskValue(0xffff, 0x5555,5);
                                CalibratorSerialPort.Write("FS\n");
                                System.Threading.Thread.Sleep(timepriklciovac);
                                SetMaskValue(0x80, 0x80, 2);
                                SetMaskValue(0xf0, 0x20, 2);
                                System.Threading.Thread.Sleep(timefullrange);
                                CalibratorSerialPort.Write("F0\n");
                                CalibratorSerialPort.Write("A5000.0\n");
                                System.Threading.Thread.Sleep(timepriklciovac);
                                SetMaskValue(0x80, 0x80, 2);
                                SetMaskValue(0xf0, 0x40, 2);
                                System.Threading.Thread.Sleep(timefullrange);
                                CalibratorSerialPort.Write("A2500.0\n");
                                System.Threading.Thread.Sleep(timepriklciovac);
                                System.Threading.Thread.Sleep(timefullrange);
                                this.CreateAndRegisterVariables(6);
                                this.mDriver.UpdateItem(mStatusItem);
                                longvalue = (short)mStatus.GetInt64(ValueSelection.Refresh, out attributes, ValueTransformation.AutoFormat);
                                double stav = Math.Abs(longvalue - 25000);
                                double sumace = longvalue - 25000;
                                sumace = sumace / 10;
                                string strsumace = String.Format("{0:F1}", sumace);
                                if (stav < 10)
                                {
                                    TbInfo.AppendText("AI1-AI8 (0-5000 Ohm)" + "\tDev. pieces: " + stav.ToString() + "\tDevi. range: " + strsumace + " Ohm\t" + "|OK|" + "\r\n");
                                }
                                else
                                {
                                    TbInfo.AppendText("AI1-AI8 (0-5000 Ohm)" + "\tDev. pieces: " + stav.ToString() + "\tDevi. range: " + strsumace + " Ohm\t" + "|BAD|" + "\r\n");
                                }
                                CalibratorSerialPort.Write("FO\n");
                                calibratorfound = true;
                                break;
                            }
                        }
                        catch { }
                    }
                    if (!calibratorfound)
                    {
                        TbInfo.AppendText("None connected calibrator!\r\n");
                    }
                }
                //10V
                if (ChBInitializationRange0_10V.Checked == true)
                {
                    // Code 2 in every nibble selects "0-10 V"; the check compares against 5000
                    // counts, which is 5.000 V at the /1000 scaling the timer uses for this range.
                    bool calibratorfound = false;
                    foreach (var portName in ports)
                    {
                        try
                        {
                            if (CalibratorSerialPort.IsOpen)
                            {
                                CalibratorSerialPort.Close();
                                System.Threading.Thread.Sleep(1000);
                            }
                            this.CalibratorSerialPort.PortName = portName;
                            this.CalibratorSerialPort.BaudRate = 9600;
                            this.CalibratorSerialPort.Open();
                            this.CalibratorSerialPort.ReadTimeout = timeserial;
                            this.CalibratorSerialPort.Write("*IDN?\n");
                            string device = this.CalibratorSerialPort.ReadLine();
                            if (device.Contains("CALYS10"))
                            {
                                CalibratorSerialPort.Write("REM\n");
                                System.Threading.Thread.Sleep(timeslyseni);
                                SetMaskValue(0xffff, 0x2222,4);
                                SetMaskValue(0xffff, 0x2222,5);
                                this.CalibratorSerialPort.Write("RANGE_OUT V50\n");
                                this.CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                                System.Threading.Thread.Sleep(timeslyseni);
                                SetMaskValue(0x80, 0x80, 2);
                                SetMaskValue(0xf0, 0x20, 2);
                                System.Threading.Thread.Sleep(timefullrange);
                                this.CalibratorSerialPort.Write("OUT +1.0000e+0001\n");
                                System.Threading.Thread.Sleep(timeslyseni);
                                SetMaskValue(0x80, 0x80, 2);
                                SetMaskValue(0xf0, 0x40, 2);
                                System.Threading.Thread.Sleep(timefullrange);
                                this.CalibratorSerialPort.Write("OUT +5.0000e+0000\n");
                                System.Threading.Thread.Sleep(timeslyseni);
                                System.Threading.Thread.Sleep(timefullrange);
                                this.CreateAndRegisterVariables(6);
                                this.mDriver.UpdateItem(mStatusItem);
                                longvalue = (short)this.mStatus.GetInt64(ValueSelection.Refresh, out attributes, ValueTransformation.AutoFormat);
                                double stav = Math.Abs(longvalue-5000);
                                double sumace = longvalue - 5000;
                                sumace = sumace / 1000;
                                string strsumace = String.Format("{0:F3}", sumace);
                                if (stav < 10)
                                {
                                    TbInfo.AppendText("AI1-AI8 (0-10 V)   " + "\tDev. pieces: " + stav.ToString() + "\tDevi. range: " + strsumace + " V\t" + "|OK|" + "\r\n");
                                }
                                else
                                {
                                    TbInfo.AppendText("AI1-AI8 (0-10 V)   " + "\tDev. pieces: " + stav.ToString() + "\tDevi. range: " + strsumace + " V\t"+"|BAD|"+ "\r\n");
                                }
                                CalibratorSerialPort.Write("RANGE_OUT V5\n");
                                CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                                CalibratorSerialPort.Write("LOC\n");
                                calibratorfound = true;
                                break;
                            }
                        }
                        catch { }
                    }
                    // Second pass over the ports for a device answering with another
                    // identification string; it is skipped at once when the first pass already
                    // found a calibrator.
                    foreach (var portName in ports)
                    {
                        if (calibratorfound) break;
                        try
                        {
                            if (CalibratorSerialPort.IsOpen)
                            {
                                CalibratorSerialPort.Close();
                                System.Threading.Thread.Sleep(1000);
                            }
                            this.CalibratorSerialPort.PortName = portName;
                            this.CalibratorSerialPort.BaudRate = 9600;
                            this.CalibratorSerialPort.Open();
                            this.CalibratorSerialPort.ReadTimeout = timeserial;
                            this.CalibratorSerialPort.Write("*IDN?\n");
                            string device = this.CalibratorSerialPort.ReadLine();
                            if (device.Contains("Calys 75"))
                            {
                                CalibratorSerialPort.Write("REM\n");
                                System.Threading.Thread.Sleep(timeslyseni);
                                SetMaskValue(0xffff, 0x2222,4);
                                SetMaskValue(0xffff, 0x2222,5);
                                this.CalibratorSerialPort.Write("SOUR:VOLT:RANG 20V\n");
                                this.CalibratorSerialPort.Write("SOUR:VOLT 0.0V\n");
                                System.Threading.Thread.Sleep(timestab25mA);
                                SetMaskValue(0x80, 0x80, 2);
                                SetMaskValue(0xf0, 0x20, 2);
                                System.Threading.Thread.Sleep(timefullrange);
                                this.CalibratorSerialPort.Write("SOUR:VOLT 10.0V\n");
                                System.Threading.Thread.Sleep(timestab25mA);
                                SetMaskValue(0x80, 0x80, 2);
                                SetMaskValue(0xf0, 0x40, 2);
                                System.Threading.Thread.Sleep(timefullrange);
                                this.CalibratorSerialPort.Write("SOUR:VOLT 5.0V\n");
                                System.Threading.Thread.Sleep(timestab25mA);
                                System.Threading.Thread.Sleep(timefullrange);
                                this.CreateAndRegisterVariables(6);
                                this.mDriver.UpdateItem(mStatusItem);
                                longvalue = (short)this.mStatus.GetInt64(ValueSelection.Refresh, out attributes, ValueTransformation.AutoFormat);
                                double stav = Math.Abs(longvalue - 5000);
                                double sumace = longvalue - 5000;
                                sumace = sumace / 1000;
                                string strsumace = String.Format("{0:F3}", sumace);
                                if (stav < 10)
                                {
                                    TbInfo.AppendText("AI1-AI8 (0-10 V)   " + "\tDev. pieces: " + stav.ToString() + "\tDevi. range: " + strsumace + " V\t" + "|OK|" + "\r\n");
                                }
                                else
                                {
                                    TbInfo.AppendText("AI1-AI8 (0-10 V)   " + "\tDev. pieces: " + stav.ToString() + "\tDevi. range: " + strsumace + " V\t" + "|BAD|" + "\r\n");
                                }
                                CalibratorSerialPort.Write("RANGE_OUT V5\n");
                                CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                                CalibratorSerialPort.Write("LOC\n");
                                calibratorfound = true;
                                break;
                            }
                        }
                        catch { }
                    }
                    if (!calibratorfound)
                    {
                        TbInfo.AppendText("None connected calibrator!\r\n");
                    }
                }
                //20mA
                if (ChBInitializationRange0_20mA.Checked == true)
                {
                    // Code 4 in every nibble selects "0-20 mA"; the user is asked to plug in the
                    // current range before the sequence and to unplug it afterwards.
                    bool calibratorfound = false;
                    foreach (var portName in ports)
                    {
                        try
                        {
                            if (CalibratorSerialPort.IsOpen)
                            {
                                CalibratorSerialPort.Close();
                                System.Threading.Thread.Sleep(1000);
                            }
                            this.CalibratorSerialPort.PortName = portName;
                            this.CalibratorSerialPort.BaudRate = 9600;
                            this.CalibratorSerialPort.Open();
                            this.CalibratorSerialPort.ReadTimeout = timeserial;
                            this.CalibratorSerialPort.Write("*IDN?\n");
                            string device = this.CalibratorSerialPort.ReadLine();
                            if (device.Contains("CALYS10"))
                            {
                                CalibratorSerialPort.Write("REM\n");
                                string message = "Plug current range!";
                                string caption = "Plug current range!";
                                MessageBoxButtons buttons = MessageBoxButtons.OK;
                                DialogResult result;
                                result = MessageBox.Show(message, caption, buttons);
                                SetMaskValue(0xffff, 0x4444,4);
                                SetMaskValue(0xffff, 0x4444,5);
                                this.CalibratorSerialPort.Write("RANGE_OUT MA24\n");
                                this.CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                                System.Threading.Thread.Sleep(timeslyseni);
                                SetMaskValue(0x80, 0x80, 2);
                                SetMaskValue(0xf0, 0x20, 2);
                                System.Threading.Thread.Sleep(timefullrange);
                                this.CalibratorSerialPort.Write("OUT +2.0000e+0001\n");
                                System.Threading.Thread.Sleep(timeslyseni);
                                SetMaskValue(0x80, 0x80, 2);
                                SetMaskValue(0xf0, 0x40, 2);
                                System.Threading.Thread.Sleep(timefullrange);
                                this.CalibratorSerialPort.Write("OUT +1.0000e+0001\n");
                                System.Threading.Thread.Sleep(timeslyseni);
                                System.Threading.Thread.Sleep(timefullrange);
                                this.CreateAndRegisterVariables(6);
                                this.mDriver.UpdateItem(mStatusItem);
                                longvalue = (short)this.mStatus.GetInt64(ValueSelection.Refresh, out attributes, ValueTransformation.AutoFormat);
                                // Expected raw value for 10 mA at the /1000 scaling the timer uses
                                // for this range; for example, raw 10004 gives 4 counts, shown as
                                // 0.004 mA.
                                double stav = Math.Abs(longvalue-10000);
                                double sumace = longvalue - 10000;
                                sumace = sumace / 1000;
                                string strsumace = String.Format("{0:F3}", sumace);
                                if (stav < 10)
                                {
                                    TbInfo.AppendText("AI1-AI8 (0-20 mA)   " + "\tDev. pieces: " + stav.ToString() + "\tDevi. range: " + strsumace + " mA\t" + "|OK|" + "\r\n");
                                }
                                else
                                {
                                    TbInfo.AppendText("AI1-AI8 (0-20 mA)   " + "\tDev. pieces: " + stav.ToString() + "\tDevi. range: " + strsumace + " mA\t"+"|BAD|"+ "\r\n");
                                }
                                CalibratorSerialPort.Write("RANGE_OUT V5\n");
                                CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                                CalibratorSerialPort.Write("LOC\n");
                                message = "Unplug current range!";
                                caption = "Unplug current range!";
                                result = MessageBox.Show(message, caption, buttons);
                                calibratorfound = true;
                                break;
                            }
                        }
                        catch { }
                    }
                    // Second-device pass for the current range; it also runs only if the first
                    // pass found nothing.
                    foreach (var portName in ports)
                    {
                        if (calibratorfound) break;
                        try
                        {
                            if (CalibratorSerialPort.IsOpen)
                            {
                                CalibratorSerialPort.Close();
                                System.Threading.Thread.Sleep(1000);
                            }
                            this.CalibratorSerialPort.PortName = portName;
                            this.CalibratorSerialPort.BaudRate = 9600;
                            this.CalibratorSerialPort.Open();
                            this.CalibratorSerialPort.ReadTimeout = timeserial;
                            this.CalibratorSerialPort.Write("*IDN?\n");
                            string device = this.CalibratorSerialPort.ReadLine();
                            if (device.Contains("Calys 75"))
                            {
                                string message = "Plug current range!";
                                string caption = "Plug current range!";
                                MessageBoxButtons buttons = MessageBoxButtons.OK;
                                DialogResult result;
                                result = MessageBox.Show(message, caption, buttons);
                                CalibratorSerialPort.Write("REM\n");
                                SetMaskValue(0xffff, 0x4444,4);
                                SetMaskValue(0xffff, 0x4444,5);
                                this.CalibratorSerialPort.Write("SOUR:CURR:RANG 24mA\n");
                                this.CalibratorSerialPort.Write("SOUR:CURR 0.0 mA\n");
                                System.Threading.Thread.Sleep(timestab25mA);
                                SetMaskValue(0x80, 0x80, 2);
                                SetMaskValue(0xf0, 0x20, 2);
                                System.Threading.Thread.Sleep(timefullrange);
                                this.CalibratorSerialPort.Write("SOUR:CURR 20.0 mA\n");
                                System.Threading.Thread.Sleep(timestab25mA);
                                SetMaskValue(0x80, 0x80, 2);
                                SetMaskValue(0xf0, 0x40, 2);
                                System.Threading.Thread.Sleep(timefullrange);
                                this.CalibratorSerialPort.Write("SOUR:CURR 10.0 mA\n");
                                System.Threading.Thread.Sleep(timestab25mA);
                                System.Threading.Thread.Sleep(timefullrange);
                                this.CreateAndRegisterVariables(6);
                                this.mDriver.UpdateItem(mStatusItem);
                                longvalue = (short)this.mStatus.GetInt64(ValueSelection.Refresh, out attributes, ValueTransformation.AutoFormat);
                                double stav = Math.Abs(longvalue - 10000);
                                double sumace = longvalue - 10000;
                                sumace = sumace / 1000;
                                string strsumace = String.Format("{0:F3}", sumace);
                                if (stav < 10)
                                {
                                    TbInfo.AppendText("AI1-AI8 (0-20 mA)   " + "\tDev. pieces: " + stav.ToString() + "\tDevi. range: " + strsumace + " mA\t" + "|OK|" + "\r\n");
                                }
                                else
                                {
                                    TbInfo.AppendText("AI1-AI8 (0-20 mA)   " + "\tDev. pieces: " + stav.ToString() + "\tDevi. range: " + strsumace + " mA\t" + "|BAD|" + "\r\n");
                                }
                                CalibratorSerialPort.Write("RANGE_OUT V5\n");
                                CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                                CalibratorSerialPort.Write("LOC\n");
                                message = "Unplug current range!";
                                caption = "Unplug current range!";
                                result = MessageBox.Show(message, caption, buttons);
                                calibratorfound = true;
                                break;
                            }
                        }
                        catch { }
                    }
                    if (!calibratorfound)
                    {
                        TbInfo.AppendText("None connected calibrator!\r\n");
                    }
                }
                // Releases the serial port before the module is put back into a default range.
                if (CalibratorSerialPort.IsOpen)
                {
                    CalibratorSerialPort.Close();
                    System.Threading.Thread.Sleep(1000);
                }
                // Every input is set back to code 2 ("0-10 V") after calibration, whichever ranges
                // were checked.
                SetMaskValue(0xffff, 0x2222,4);
                SetMaskValue(0xffff, 0x2222,5);
                System.Threading.Thread.Sleep(1000);
                allowwrite = false;
                // The finally block turns writes back on even if re-reading the ranges throws.
                try { ReadAIRange(); } finally { allowwrite = true; }
            }
            catch { }
            // Runs even after an exception, because the empty catch above swallows every error
            // from the sequence.
            ReadingTimer.Enabled = true;
        }
        /// <summary>
        /// Calibration used by the initialization button: for each checked range it puts every
        /// input into that range via registers 1102 and 1103, drives the calibrator through
        /// Calib.SET, sets two points through register 1002, then reads register 1 (AI1) at
        /// mid-scale. A BAD result unchecks later range boxes so those ranges are skipped. Any
        /// exception is logged and the inputs are reset to code 2.
        /// </summary>
        private void autokalib()
        {
            try
            {
                kalibrator = new Calib();
                // The connection prompt is shown once when at least one range is checked.
                if ((ChBInitializationRange0_1600Ohm.Checked | ChBInitializationRange0_5000Ohm.Checked | ChBInitializationRange0_10V.Checked | ChBInitializationRange0_20mA.Checked) == true)
                {
                    string message0 = "Connect calibrator on clips AI1 - AGND";
                    string caption0 = "Connect calibrator";
                    MessageBoxButtons buttons0 = MessageBoxButtons.OK;
                    DialogResult result0;
                    result0 = MessageBox.Show(message0, caption0, buttons0);
                    TbInfo.AppendText("Calibrating...\r\n");
                }
                //1600 ohm
                if (ChBInitializationRange0_1600Ohm.Checked == true)
                {
                    // 0x3333 puts code 3 ("0-1600 Ohm") into all eight inputs at once.
                    SetMaskValue(0xffff, 0x3333, 1102);
                    SetMaskValue(0xffff, 0x3333, 1103);
                    kalibrator.SET("R", 0);
                    System.Threading.Thread.Sleep(3000);
                    // The low point sets bit 0x80 of 1002 and then writes 0x20 into its 0xF0
                    // field; the full-scale point repeats this with 0x40, each followed by a wait
                    // before the calibrator output changes.
                    SetMaskValue(0x80, 0x80, 1002);
                    System.Threading.Thread.Sleep(500);
                    SetMaskValue(0xf0, 0x20, 1002);
                    System.Threading.Thread.Sleep(4000);
                    // Full-scale value for the 0-1600 Ohm range; the check point below is half of
                    // it.
                    kalibrator.SET("R", 1600);
                    System.Threading.Thread.Sleep(2000);
                    SetMaskValue(0x80, 0x80, 1002);
                    System.Threading.Thread.Sleep(500);
                    SetMaskValue(0xf0, 0x40, 1002);
                    System.Threading.Thread.Sleep(4000);
                    kalibrator.SET("R", 800);
                    System.Threading.Thread.Sleep(3000);
                    // Only AI1 is read back, although the configuration registers were written for
                    // all eight inputs.
                    this.CreateAndRegisterVariables(1);
                    this.mDriver.UpdateItem(mStatusItem);
                    // Signed 16-bit interpretation of the raw value, as in the Pt1000 display.
                    doublevalue = (short)this.mStatus.GetInt64(ValueSelection.Refresh, out attributes, ValueTransformation.AutoFormat);
                    // 8000 counts is 800 Ohm at 0.1 Ohm per count. Example: raw 7985 gives 15
                    // counts and -1.5 Ohm, which fails and unchecks the later ranges.
                    double stav = Math.Abs(doublevalue - 8000);
                    double sumace = doublevalue - 8000;
                    sumace = sumace / 10;
                    string strsumace = String.Format("{0:F1}", sumace);
                    if (stav < 10)
                    {
                        TbInfo.AppendText("AI1-AI4 (0-1600 Ohm)" + "\tDev. pieces: " + stav.ToString() + "\tDevi. range: " + strsumace + " Ohm\t" + "|OK|" + "\r\n");
                    }
                    else
                    {
                        TbInfo.AppendText("AI1-AI4 (0-1600 Ohm)" + "\tDev. pieces: " + stav.ToString() + "\tDevi. range: " + strsumace + " Ohm\t" + "|BAD|" + "\r\n");
                        // Unchecking the remaining boxes makes the later if blocks skip their
                        // ranges after a failed check.
                        ChBInitializationRange0_5000Ohm.Checked = false;
                        ChBInitializationRange0_10V.Checked = false;
                        ChBInitializationRange0_10V.Checked = false;
                        ChBInitializationRange0_20mA.Checked = false;
                    }
                    if (ChBInitializationRange0_5000Ohm.Checked == false)
                    {
                        kalibrator.SET("OPEN", 0);
                    }
                    // The calibrator output is opened whether or not the check passed.
                    kalibrator.SET("OPEN", 0);
                }
                //5000 ohm
                if (ChBInitializationRange0_5000Ohm.Checked == true)
                {
                    // Code 5 ("0-5000 Ohm") for all inputs; the check value 25000 is 2500 Ohm at
                    // 0.1 Ohm per count.
                    SetMaskValue(0xffff, 0x5555, 1102);
                    SetMaskValue(0xffff, 0x5555, 1103);
                    kalibrator.SET("R", 0);
                    System.Threading.Thread.Sleep(2000);
                    SetMaskValue(0x80, 0x80, 1002);
                    System.Threading.Thread.Sleep(500);
                    SetMaskValue(0xf0, 0x20, 1002);
                    System.Threading.Thread.Sleep(4000);
                    kalibrator.SET("R", 5000);
                    System.Threading.Thread.Sleep(3000);
                    SetMaskValue(0x80, 0x80, 1002);
                    System.Threading.Thread.Sleep(500);
                    SetMaskValue(0xf0, 0x40, 1002);
                    System.Threading.Thread.Sleep(4000);
                    kalibrator.SET("R", 2500);
                    System.Threading.Thread.Sleep(3000);
                    this.CreateAndRegisterVariables(1);
                    this.mDriver.UpdateItem(mStatusItem);
                    doublevalue = (short)this.mStatus.GetInt64(ValueSelection.Refresh, out attributes, ValueTransformation.AutoFormat);
                    // Counts above 32767 would turn negative after the short cast, but the
                    // expected 25000 stays below that.
                    double stav = Math.Abs(doublevalue - 25000);
                    double sumace = doublevalue - 25000;
                    sumace = sumace / 10;
                    string strsumace = String.Format("{0:F1}", sumace);
                    if (stav < 10)
                    {
                        TbInfo.AppendText("AI1-AI4 (0-5000 Ohm)" + "\tDev. pieces: " + stav.ToString() + "\tDevi. range: " + strsumace + " Ohm\t" + "|OK|" + "\r\n");
                    }
                    else
                    {
                        TbInfo.AppendText("AI1-AI4 (0-5000 Ohm)" + "\tDev. pieces: " + stav.ToString() + "\tDevi. range: " + strsumace + " Ohm\t" + "|BAD|" + "\r\n");
                        ChBInitializationRange0_10V.Checked = false;
                        ChBInitializationRange0_10V.Checked = false;
                        ChBInitializationRange0_20mA.Checked = false;
                    }
                    kalibrator.SET("OPEN", 0);
                }
                //10V
                if (ChBInitializationRange0_10V.Checked == true)
                {
                    // Code 2 ("0-10 V") for all inputs; 10 V and 0 V are the two points and 5 V is
                    // checked against 5000 counts.
                    SetMaskValue(0xffff, 0x2222, 1102);
                    SetMaskValue(0xffff, 0x2222, 1103);
                    kalibrator.SET("U", 0);
                    kalibrator.SET("R", 0);
                    System.Threading.Thread.Sleep(2000);
                    SetMaskValue(0x80, 0x80, 1002);
                    System.Threading.Thread.Sleep(1000);
                    SetMaskValue(0xf0, 0x20, 1002);
                    System.Threading.Thread.Sleep(4000);
                    kalibrator.SET("R", 100);
                    kalibrator.SET("U", 10);
                    System.Threading.Thread.Sleep(3000);
                    SetMaskValue(0x80, 0x80, 1002);
                    System.Threading.Thread.Sleep(1000);
                    SetMaskValue(0xf0, 0x40, 1002);
                    System.Threading.Thread.Sleep(4000);
                    kalibrator.SET("U", 5);
                    System.Threading.Thread.Sleep(3000);
                    this.CreateAndRegisterVariables(1);
                    this.mDriver.UpdateItem(mStatusItem);
                    doublevalue = (short)this.mStatus.GetInt64(ValueSelection.Refresh, out attributes, ValueTransformation.AutoFormat);
                    // The pass limit is 10 counts; proud converts it to volts for the log, 10 /
                    // 1000 = 0.01 V.
                    double pocetstaveni = 10;
                    double stav = Math.Abs(doublevalue - 5000);
                    double sumace = doublevalue - 5000;
                    sumace = sumace / 1000;
                    double proud = (pocetstaveni / 1000);
                    string strsumace = String.Format("{0:F3}", sumace);
                    if (stav < pocetstaveni)
                    {
                        TbInfo.AppendText("AI1-AI4 (0-10 V)   " + "\tDev. pieces: " + stav.ToString() + "\tDevi. range: " + strsumace + " V\t(max " + proud.ToString() + "V)\t" + "|OK|" + "\r\n");
                    }
                    else
                    {
                        TbInfo.AppendText("AI1-AI4 (0-10 V)   " + "\tDev. pieces: " + stav.ToString() + "\tDevi. range: " + strsumace + " V\t(max " + proud.ToString() + "V)\t" + "|BAD|" + "\r\n");
                        ChBInitializationRange0_10V.Checked = false;
                        ChBInitializationRange0_10V.Checked = false;
                        ChBInitializationRange0_20mA.Checked = false;
                    }
                    kalibrator.SET("OPEN", 0);
                    kalibrator.SET("R", 0);
                    kalibrator.SET("OPEN", 0);
                }
                //20mA
                if (ChBInitializationRange0_20mA.Checked == true)
                {
                    // The current range needs a hardware change, so the user must confirm before
                    // code 4 ("0-20 mA") is written.
                    string message1 = "Plug current range!";
                    string caption1 = "Plug current range!";
                    MessageBoxButtons buttons1 = MessageBoxButtons.OK;
                    DialogResult result1;
                    result1 = MessageBox.Show(message1, caption1, buttons1);
                    SetMaskValue(0xffff, 0x4444, 1102);
                    SetMaskValue(0xffff, 0x4444, 1103);
                    kalibrator.SET("U", 0);
                    kalibrator.SET("R", 0);
                    System.Threading.Thread.Sleep(2000);
                    SetMaskValue(0x80, 0x80, 1002);
                    System.Threading.Thread.Sleep(500);
                    SetMaskValue(0xf0, 0x20, 1002);
                    System.Threading.Thread.Sleep(4000);
                    kalibrator.SET("R", 100);
                    // The output is set with U and R calls, 2.5 then 1.25; the check compares AI1
                    // against 10000 counts, which is 10.000 mA at the /1000 scaling. A failure
                    // here unchecks nothing, since no range follows.
                    kalibrator.SET("U", 2.5);
                    System.Threading.Thread.Sleep(4000);
                    SetMaskValue(0x80, 0x80, 1002);
                    System.Threading.Thread.Sleep(500);
                    SetMaskValue(0xf0, 0x40, 1002);
                    System.Threading.Thread.Sleep(4000);
                    kalibrator.SET("U", 1.25);
                    System.Threading.Thread.Sleep(4000);
                    this.CreateAndRegisterVariables(1);
                    this.mDriver.UpdateItem(mStatusItem);
                    doublevalue = (short)this.mStatus.GetInt64(ValueSelection.Refresh, out attributes, ValueTransformation.AutoFormat);
                    double stav = Math.Abs(doublevalue - 10000);
                    double sumace = doublevalue - 10000;
                    sumace = sumace / 1000;
                    string strsumace = String.Format("{0:F3}", sumace);
                    if (stav < 10)
                    {
                        TbInfo.AppendText("AI1-AI4 (0-20 mA)   " + "\tDev. pieces: " + stav.ToString() + "\tDevi. range: " + strsumace + " mA\t" + "|OK|" + "\r\n");
                    }
                    else
                    {
                        TbInfo.AppendText("AI1-AI4 (0-20 mA)   " + "\tDev. pieces: " + stav.ToString() + "\tDevi. range: " + strsumace + " mA\t" + "|BAD|" + "\r\n");
                    }
                    kalibrator.SET("OPEN", 0);
                    kalibrator.SET("R", 0);
                    kalibrator.SET("OPEN", 0);
                    message1 = "Unplug current range!";
                    caption1 = "Unplug current range!";
                    result1 = MessageBox.Show(message1, caption1, buttons1);
                }

                // After all ranges the user must disconnect the calibrator before the inputs are
                // switched back to the voltage range.
                string message = "Disconnect calibrator!";
                string caption = "Disconnect calibrator";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                this.Refresh();
                TbInfo.AppendText("Calibrator disconnected!\r\n");
                TbInfo.AppendText("Protection calibrator ...set 0 V\r\n");
                System.Threading.Thread.Sleep(1000);
                // Code 2 in every nibble returns all inputs to "0-10 V".
                SetMaskValue(0xffff, 0x2222, 1102);
                SetMaskValue(0xffff, 0x2222, 1103);
                System.Threading.Thread.Sleep(1000);
                allowwrite = false;
                // ReadAIRange sets allowwrite to true itself; the finally block keeps that true
                // even if it throws.
                try { ReadAIRange(); } finally { allowwrite = true; }
            }
            catch (Exception ex)
            {
                // On any failure the inputs are reset and re-read; a second failure is logged and
                // the combo boxes keep their last values.
                TbInfo.AppendText("Calibration error: " + ex.Message + "\r\n");
                try
                {
                    SetMaskValue(0xffff, 0x2222, 1102);
                    SetMaskValue(0xffff, 0x2222, 1103);
                    ReadAIRange();
                }
                catch (Exception ex2)
                {
                    TbInfo.AppendText("Inputs not reset: " + ex2.Message + "\r\n");
                }
                // Ensures writes are allowed again even if ReadAIRange threw before it could set
                // the flag.
                allowwrite = true;
            }
        }
        /// <summary>
        /// Writes 0x0010 over the whole register 1002, with no mask, and retries in up to three
        /// stages. Each stage calls WriteItem twice and judges success by the second call's return
        /// value; after three failed stages it only logs.
        /// </summary>
        private void iniceprom()
        {
            CreateAndRegisterVariables(1002);
            // The read result is replaced on the next line, so only the attributes from this read
            // reach SetInt64Value.
            long value1 = mStatus.GetInt64(ValueSelection.Refresh, out attributes, ValueTransformation.AutoFormat);
            value1 = 0x0010;
            mStatus.SetInt64Value(ValueSelection.Write, value1, attributes, ValueTransformation.AutoFormat);
            mDriver.WriteItem(mStatusItem);
            // WriteItem returns false on failure, which is turned into the error flag.
            bool error = !mDriver.WriteItem(mStatusItem);
            if (error)
            {
                TbInfo.AppendText("Com error 1... write once more!(write inic. eeprom)\r\n");
                mDriver.WriteItem(mStatusItem);
                error = !mDriver.WriteItem(mStatusItem); ;
            }
            if (error)
            {
                TbInfo.AppendText("Com error 2... write once more!(write inic. eeprom)\r\n");
                mDriver.WriteItem(mStatusItem);
                error = !mDriver.WriteItem(mStatusItem); ;
            }
            if (error)
            {
                TbInfo.AppendText("Com error 3... write once more!(write inic. eeprom)\r\n");
            }
        }
        /// <summary>
        /// Reads register 1002 into vysledek as decimal text and re-reads up to twice while the
        /// quality reports access denied.
        /// </summary>
        private void readiniceprom()
        {
            CreateAndRegisterVariables(1002);
            mDriver.UpdateItem(mStatusItem);
            vysledek = (mStatus.GetInt64(ValueSelection.Refresh, out attributes, ValueTransformation.Format).ToString());
            // Only the access-denied quality bit counts as failure here; other quality states are
            // accepted.
            bool error = ((attributes.Quality & CommunicationQualities.ACCESS_DENIED) == CommunicationQualities.ACCESS_DENIED);
            if (error)
            {
                TbInfo.AppendText("Com error 1... read once more!(read inic. eeprom)\r\n");
                CreateAndRegisterVariables(1002);
                mDriver.UpdateItem(mStatusItem);
                vysledek = (mStatus.GetInt64(ValueSelection.Refresh, out attributes, ValueTransformation.Format).ToString());
                error = ((attributes.Quality & CommunicationQualities.ACCESS_DENIED) == CommunicationQualities.ACCESS_DENIED);
            }
            if (error)
            {
                TbInfo.AppendText("Com error 2... read once more!(read inic. eeprom)\r\n");
                CreateAndRegisterVariables(1002);
                mDriver.UpdateItem(mStatusItem);
                vysledek = (mStatus.GetInt64(ValueSelection.Refresh, out attributes, ValueTransformation.Format).ToString());
                mDriver.UpdateItem(mStatusItem);
                error = ((attributes.Quality & CommunicationQualities.ACCESS_DENIED) == CommunicationQualities.ACCESS_DENIED);
            }
            if (error)
            {
                TbInfo.AppendText("Com error 3... write once more!(read inic. eeprom)\r\n");
            }
        }
        /// <summary>
        /// Reads register 6 into vysledek with the same three-stage retry as readiniceprom, reusing
        /// the registered variable instead of rebuilding it.
        /// </summary>
        private void hodnotachannelu()
        {
            CreateAndRegisterVariables(6);
            mDriver.UpdateItem(mStatusItem);
            vysledek = (mStatus.GetInt64(ValueSelection.Refresh, out attributes, ValueTransformation.Format).ToString());
            bool error = ((attributes.Quality & CommunicationQualities.ACCESS_DENIED) == CommunicationQualities.ACCESS_DENIED);
            if (error)
            {
                TbInfo.AppendText("Com error 1... read once more!(read half value)\r\n");
                mDriver.UpdateItem(mStatusItem);
                vysledek = (mStatus.GetInt64(ValueSelection.Refresh, out attributes, ValueTransformation.Format).ToString());
                error = ((attributes.Quality & CommunicationQualities.ACCESS_DENIED) == CommunicationQualities.ACCESS_DENIED);
            }
            if (error)
            {
                TbInfo.AppendText("Com error 2... read once more!(read half value)\r\n");
                mDriver.UpdateItem(mStatusItem);
                vysledek = (mStatus.GetInt64(ValueSelection.Refresh, out attributes, ValueTransformation.Format).ToString());
                error = ((attributes.Quality & CommunicationQualities.ACCESS_DENIED) == CommunicationQualities.ACCESS_DENIED);
            }
            if (error)
            {
                TbInfo.AppendText("Com error 3... read once more!(read half value)\r\n");
            }
        }
        /// <summary>
        /// Runs every 250 ms: shows connection and INIT state from the cached register 1003, then
        /// reads inputs 1 to 8 from the cache in FormMain.Blocks, formats each by its range combo,
        /// and also shows uptime and EEPROM write count. No driver request is made here.
        /// </summary>
        private void tm_Tick_Tick(object sender, EventArgs e)
        {
            // The constructor both locates register 1003 and supplies the error flag; if no cached
            // block covers the address, every value stays 0 and the status shows "Connected...".
            Register reg = new Register(this.channel, this.realadresamodulu, 1003);
            Popis popistab = new Popis();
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
            // Bit 0x100 of register 1003 shows or hides the INIT label.
            if ((reg.LongValue & 256) == 0)
            {
                toolStripStatusINIT.Visible = false;
            }
            else
            {
                toolStripStatusINIT.Visible = true;
            }
            // Taken on the UI thread around all reads of the shared cache; an exception before
            // Monitor.Exit leaves the lock held.
            Monitor.Enter(this);
            // Update keeps the previous value when no cached block covers the register, so the
            // label then shows the last value read.
            reg.Update(this.channel, this.realadresamodulu,1);
            vyctena = Convert.ToDouble(reg.LongValue);
            if (CbRangeAI1.Text == "Pt1000/3850")
            {
                // Pt1000 values are signed hundredths of a degree; for example, raw 0xFF38 becomes
                // -200 and is shown as "-2.000" °C.
                double hodnota = (short)reg.LongValue/100.0;
                LbValueAI1.Text = String.Format("{0:F3}", hodnota);
                LbHexValueAI1.Text = String.Format("{0:X}", reg.LongValue);
                LbUnitAI1.Text = "°C";
            }
            else if (CbRangeAI1.Text == "0-10 V")
            {
                // Voltage is in millivolts per count; raw 5000 is shown as "5.000" V.
                double hodnota = vyctena/1000.0;
                LbValueAI1.Text = String.Format("{0:F3}", hodnota);
                LbHexValueAI1.Text = String.Format("{0:X}", reg.LongValue);
                LbUnitAI1.Text = "V";
            }
            else if (CbRangeAI1.Text == "0-1600 Ohm")
            {
                // Both resistance ranges use 0.1 Ohm per count; raw 8000 is shown as "800.000"
                // Ohm.
                double hodnota = vyctena/10.0;
                LbValueAI1.Text = String.Format("{0:F3}", hodnota);
                LbHexValueAI1.Text = String.Format("{0:X}", reg.LongValue);
                LbUnitAI1.Text = "Ohm";
            }
            else if (CbRangeAI1.Text == "0-20 mA")
            {
                double hodnota = vyctena/1000.0;
                LbValueAI1.Text = String.Format("{0:F3}", hodnota);
                LbHexValueAI1.Text = String.Format("{0:X}", reg.LongValue);
                LbUnitAI1.Text = "mA";
            }
            else if (CbRangeAI1.Text == "0-5000 Ohm")
            {
                double hodnota = vyctena / 10.0;
                LbValueAI1.Text = String.Format("{0:F3}", hodnota);
                LbHexValueAI1.Text = String.Format("{0:X}", reg.LongValue);
                LbUnitAI1.Text = "Ohm";
            }
            // Copies the shown text into value column 0 of this module's summary row; the column
            // index is the input number minus one.
            popistab.Update(this.channel, this.realadresamodulu, LbValueAI1.Text, 0);
            // Inputs 1 to 8 are read from registers 1 to 8 in turn; an input whose combo box has
            // no selection keeps its old text and that text is copied again.
            reg.Update(this.channel, this.realadresamodulu, 2);
            vyctena = Convert.ToDouble(reg.LongValue);
            if (CbRangeAI2.Text == "Pt1000/3850")
            {
                double hodnota = (short)reg.LongValue/100.0;
                LbValueAI2.Text = String.Format("{0:F3}", hodnota);
                LbHexValueAI2.Text = String.Format("{0:X}", reg.LongValue);
                LbUnitAI2.Text = "°C";
            }
            else if (CbRangeAI2.Text == "0-10 V")
            {
                double hodnota = vyctena/1000.0;
                LbValueAI2.Text = String.Format("{0:F3}", hodnota);
                LbHexValueAI2.Text = String.Format("{0:X}", reg.LongValue);
                LbUnitAI2.Text = "V";
            }
            else if (CbRangeAI2.Text == "0-1600 Ohm")
            {
                double hodnota = vyctena/10.0;
                LbValueAI2.Text = String.Format("{0:F3}", hodnota);
                LbHexValueAI2.Text = String.Format("{0:X}", reg.LongValue);
                LbUnitAI2.Text = "Ohm";
            }
            else if (CbRangeAI2.Text == "0-20 mA")
            {
                double hodnota = vyctena/1000.0;
                LbValueAI2.Text = String.Format("{0:F3}", hodnota);
                LbHexValueAI2.Text = String.Format("{0:X}", reg.LongValue);
                LbUnitAI2.Text = "mA";
            }
            else if (CbRangeAI2.Text == "0-5000 Ohm")
            {
                double hodnota = vyctena / 10.0;
                LbValueAI2.Text = String.Format("{0:F3}", hodnota);
                LbHexValueAI2.Text = String.Format("{0:X}", reg.LongValue);
                LbUnitAI2.Text = "Ohm";
            }
            popistab.Update(this.channel, this.realadresamodulu, LbValueAI2.Text, 1);
            reg.Update(this.channel, this.realadresamodulu, 3);
            vyctena = Convert.ToDouble(reg.LongValue);
            if (CbRangeAI3.Text == "Pt1000/3850")
            {
                double hodnota = (short)reg.LongValue/100.0;
                LbValueAI3.Text = String.Format("{0:F3}", hodnota);
                LbHexValueAI3.Text = String.Format("{0:X}", reg.LongValue);
                LbUnitAI3.Text = "°C";
            }
            else if (CbRangeAI3.Text == "0-10 V")
            {
                double hodnota = vyctena/1000.0;
                LbValueAI3.Text = String.Format("{0:F3}", hodnota);
                LbHexValueAI3.Text = String.Format("{0:X}", reg.LongValue);
                LbUnitAI3.Text = "V";
            }
            else if (CbRangeAI3.Text == "0-1600 Ohm")
            {
                double hodnota = vyctena/10.0;
                LbValueAI3.Text = String.Format("{0:F3}", hodnota);
                LbHexValueAI3.Text = String.Format("{0:X}", reg.LongValue);
                LbUnitAI3.Text = "Ohm";
            }
            else if (CbRangeAI3.Text == "0-20 mA")
            {
                double hodnota = vyctena/1000.0;
                LbValueAI3.Text = String.Format("{0:F3}", hodnota);
                LbHexValueAI3.Text = String.Format("{0:X}", reg.LongValue);
                LbUnitAI3.Text = "mA";
            }
            else if (CbRangeAI3.Text == "0-5000 Ohm")
            {
                double hodnota = vyctena / 10.0;
                LbValueAI3.Text = String.Format("{0:F3}", hodnota);
                LbHexValueAI3.Text = String.Format("{0:X}", reg.LongValue);
                LbUnitAI3.Text = "Ohm";
            }
            popistab.Update(this.channel, this.realadresamodulu, LbValueAI3.Text, 2);
            reg.Update(this.channel, this.realadresamodulu, 4);
            vyctena = Convert.ToDouble(reg.LongValue);
            if (CbRangeAI4.Text == "Pt1000/3850")
            {
                double hodnota = (short)reg.LongValue/100.0;
                LbValueAI4.Text = String.Format("{0:F3}", hodnota);
                LbHexValueAI4.Text = String.Format("{0:X}", reg.LongValue);
                LbUnitAI4.Text = "°C";
            }
            else if (CbRangeAI4.Text == "0-10 V")
            {
                double hodnota = vyctena/1000.0;
                LbValueAI4.Text = String.Format("{0:F3}", hodnota);
                LbHexValueAI4.Text = String.Format("{0:X}", reg.LongValue);
                LbUnitAI4.Text = "V";
            }
            else if (CbRangeAI4.Text == "0-1600 Ohm")
            {
                double hodnota = vyctena/10.0;
                LbValueAI4.Text = String.Format("{0:F3}", hodnota);
                LbHexValueAI4.Text = String.Format("{0:X}", reg.LongValue);
                LbUnitAI4.Text = "Ohm";
            }
            else if (CbRangeAI4.Text == "0-20 mA")
            {
                double hodnota = vyctena/1000.0;
                LbValueAI4.Text = String.Format("{0:F3}", hodnota);
                LbHexValueAI4.Text = String.Format("{0:X}", reg.LongValue);
                LbUnitAI4.Text = "mA";
            }
            else if (CbRangeAI4.Text == "0-5000 Ohm")
            {
                double hodnota = vyctena / 10.0;
                LbValueAI4.Text = String.Format("{0:F3}", hodnota);
                LbHexValueAI4.Text = String.Format("{0:X}", reg.LongValue);
                LbUnitAI4.Text = "Ohm";
            }
            popistab.Update(this.channel, this.realadresamodulu, LbValueAI4.Text, 3);
            reg.Update(this.channel, this.realadresamodulu, 5);
            vyctena = Convert.ToDouble(reg.LongValue);
            if (CbRangeAI5.Text == "Pt1000/3850")
            {
                double hodnota = (short)reg.LongValue/100.0;
                LbValueAI5.Text = String.Format("{0:F3}", hodnota);
                LbHexValueAI5.Text = String.Format("{0:X}", reg.LongValue);
                LbUnitAI5.Text = "°C";
            }
            else if (CbRangeAI5.Text == "0-10 V")
            {
                double hodnota = vyctena/1000.0;
                LbValueAI5.Text = String.Format("{0:F3}", hodnota);
                LbHexValueAI5.Text = String.Format("{0:X}", reg.LongValue);
                LbUnitAI5.Text = "V";
            }
            else if (CbRangeAI5.Text == "0-1600 Ohm")
            {
                double hodnota = vyctena/10.0;
                LbValueAI5.Text = String.Format("{0:F3}", hodnota);
                LbHexValueAI5.Text = String.Format("{0:X}", reg.LongValue);
                LbUnitAI5.Text = "Ohm";
            }
            else if (CbRangeAI5.Text == "0-20 mA")
            {
                double hodnota = vyctena/1000.0;
                LbValueAI5.Text = String.Format("{0:F3}", hodnota);
                LbHexValueAI5.Text = String.Format("{0:X}", reg.LongValue);
                LbUnitAI5.Text = "mA";
            }
            else if (CbRangeAI5.Text == "0-5000 Ohm")
            {
                double hodnota = vyctena / 10.0;
                LbValueAI5.Text = String.Format("{0:F3}", hodnota);
                LbHexValueAI5.Text = String.Format("{0:X}", reg.LongValue);
                LbUnitAI5.Text = "Ohm";
            }
            popistab.Update(this.channel, this.realadresamodulu, LbValueAI5.Text, 4);
            reg.Update(this.channel, this.realadresamodulu, 6);
            vyctena = Convert.ToDouble(reg.LongValue);
            if (CbRangeAI6.Text == "Pt1000/3850")
            {
                double hodnota = (short)reg.LongValue/100.0;
                LbValueAI6.Text = String.Format("{0:F3}", hodnota);
                LbHexValueAI6.Text = String.Format("{0:X}", reg.LongValue);
                LbUnitAI6.Text = "°C";
            }
            else if (CbRangeAI6.Text == "0-10 V")
            {
                double hodnota = vyctena/1000.0;
                LbValueAI6.Text = String.Format("{0:F3}", hodnota);
                LbHexValueAI6.Text = String.Format("{0:X}", reg.LongValue);
                LbUnitAI6.Text = "V";
            }
            else if (CbRangeAI6.Text == "0-1600 Ohm")
            {
                double hodnota = vyctena/10.0;
                LbValueAI6.Text = String.Format("{0:F3}", hodnota);
                LbHexValueAI6.Text = String.Format("{0:X}", reg.LongValue);
                LbUnitAI6.Text = "Ohm";
            }
            else if (CbRangeAI6.Text == "0-20 mA")
            {
                double hodnota = vyctena/1000.0;
                LbValueAI6.Text = String.Format("{0:F3}", hodnota);
                LbHexValueAI6.Text = String.Format("{0:X}", reg.LongValue);
                LbUnitAI6.Text = "mA";
            }
            else if (CbRangeAI6.Text == "0-5000 Ohm")
            {
                double hodnota = vyctena / 10.0;
                LbValueAI6.Text = String.Format("{0:F3}", hodnota);
                LbHexValueAI6.Text = String.Format("{0:X}", reg.LongValue);
                LbUnitAI6.Text = "Ohm";
            }
            popistab.Update(this.channel, this.realadresamodulu, LbValueAI6.Text, 5);
            reg.Update(this.channel, this.realadresamodulu, 7);
            vyctena = Convert.ToDouble(reg.LongValue);
            if (CbRangeAI7.Text == "Pt1000/3850")
            {
                double hodnota = (short)reg.LongValue/100.0;
                LbValueAI7.Text = String.Format("{0:F3}", hodnota);
                LbHexValueAI7.Text = String.Format("{0:X}", reg.LongValue);
                LbUnitAI7.Text = "°C";
            }
            else if (CbRangeAI7.Text == "0-10 V")
            {
                double hodnota = vyctena/1000.0;
                LbValueAI7.Text = String.Format("{0:F3}", hodnota);
                LbHexValueAI7.Text = String.Format("{0:X}", reg.LongValue);
                LbUnitAI7.Text = "V";
            }
            else if (CbRangeAI7.Text == "0-1600 Ohm")
            {
                double hodnota = vyctena/10.0;
                LbValueAI7.Text = String.Format("{0:F3}", hodnota);
                LbHexValueAI7.Text = String.Format("{0:X}", reg.LongValue);
                LbUnitAI7.Text = "Ohm";
            }
            else if (CbRangeAI7.Text == "0-20 mA")
            {
                double hodnota = vyctena/1000.0;
                LbValueAI7.Text = String.Format("{0:F3}", hodnota);
                LbHexValueAI7.Text = String.Format("{0:X}", reg.LongValue);
                LbUnitAI7.Text = "mA";
            }
            else if (CbRangeAI7.Text == "0-5000 Ohm")
            {
                double hodnota = vyctena / 10.0;
                LbValueAI7.Text = String.Format("{0:F3}", hodnota);
                LbHexValueAI7.Text = String.Format("{0:X}", reg.LongValue);
                LbUnitAI7.Text = "Ohm";
            }
            popistab.Update(this.channel, this.realadresamodulu, LbValueAI7.Text, 6);
            reg.Update(this.channel, this.realadresamodulu, 8);
            vyctena = Convert.ToDouble(reg.LongValue);
            if (CbRangeAI8.Text == "Pt1000/3850")
            {
                double hodnota = (short)reg.LongValue/100.0;
                LbValueAI8.Text = String.Format("{0:F3}", hodnota);
                LbHexValueAI8.Text = String.Format("{0:X}", reg.LongValue);
                LbUnitAI8.Text = "°C";
            }
            else if (CbRangeAI8.Text == "0-10 V")
            {
                double hodnota = vyctena/1000.0;
                LbValueAI8.Text = String.Format("{0:F3}", hodnota);
                LbHexValueAI8.Text = String.Format("{0:X}", reg.LongValue);
                LbUnitAI8.Text = "V";
            }
            else if (CbRangeAI8.Text == "0-1600 Ohm")
            {
                double hodnota = vyctena/10.0;
                LbValueAI8.Text = String.Format("{0:F3}", hodnota);
                LbHexValueAI8.Text = String.Format("{0:X}", reg.LongValue);
                LbUnitAI8.Text = "Ohm";
            }
            else if (CbRangeAI8.Text == "0-20 mA")
            {
                double hodnota = vyctena/1000.0;
                LbValueAI8.Text = String.Format("{0:F3}", hodnota);
                LbHexValueAI8.Text = String.Format("{0:X}", reg.LongValue);
                LbUnitAI8.Text = "mA";
            }
            else if (CbRangeAI8.Text == "0-5000 Ohm")
            {
                double hodnota = vyctena / 10.0;
                LbValueAI8.Text = String.Format("{0:F3}", hodnota);
                LbHexValueAI8.Text = String.Format("{0:X}", reg.LongValue);
                LbUnitAI8.Text = "Ohm";
            }
            popistab.Update(this.channel, this.realadresamodulu, LbValueAI8.Text, 7);
            // Uptime is split over two words, with the low word in 1006 and the high word in 1007.
            reg.Update(this.channel, this.realadresamodulu,1006);
            uptime = Convert.ToInt64(reg.LongValue);
            reg.Update(this.channel, this.realadresamodulu,1007);
            // Example: 1007 = 2 and 1006 = 16 give 2 * 65536 + 16 = 131088.
            toolStripStatusUPTIME.Text = Convert.ToString(uptime + Convert.ToInt64(reg.LongValue << 16));
            reg.Update(this.channel,this.realadresamodulu,1010);
            // Register 1010 is shown as the EEPROM write counter.
            toolStripStatusEEPROMWRITE.Text = Convert.ToString(reg.LongValue);
            Monitor.Exit(this);
        }
        /// <summary>
        /// Opens a separate chart window each time; nothing from this form is passed to it.
        /// </summary>
        private void graphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            graph_demo.FormGraph graf = new graph_demo.FormGraph();
            graf.Show();
        }
        /// <summary>
        /// Closing the form raises Form560_FormClosed, which stops the timer and removes the cached
        /// data.
        /// </summary>
        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }
        private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // Opens the register-list window in create mode for this module's address and channel;
            // the last argument selects create (false) or open (true).
            FormRegisterList registerlist = new FormRegisterList(frmTransfer,LbModul.Text, this.realadresamodulu,this.channel,false);
            registerlist.Show();
        }
        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // Same window opened with true, which selects the mode that opens a saved register
            // list.
            FormRegisterList registerlist = new FormRegisterList(frmTransfer,LbModul.Text, this.realadresamodulu,this.channel,true);
            registerlist.Show();
        }

        /// <summary>
        /// Re-reads module, firmware, baud rate and ranges without clearing allowwrite first,
        /// unlike readsettings.
        /// </summary>
        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            readmodule();
            readfirmware();
            // Because allowwrite is still true, a baud rate read that changes the selection raises
            // CbBaudrate_SelectedIndexChanged, which writes that code back to 1004.
            readbaudrate();
            readnastaveni();
        }
        /// <summary>
        /// Shrinks to the input-only layout; the two picture boxes sit in the same place, so
        /// swapping their visibility turns one resize button into the other.
        /// </summary>
        private void PbMinSize_Click(object sender, EventArgs e)
        {
            ChangeFormSize(310, 300);
            PbMinSize.Visible = false;
            PbMaxSize.Visible = true;
            GbInitialization.Visible = false;
        }
        /// <summary>
        /// Expands to the inputs plus settings layout, and further to the full layout with
        /// initialization for the service level.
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
        private void BtInitialization_Click(object sender, EventArgs e)
        {
            // Stops the timer and hides the button for the whole run so it cannot be clicked again
            // while the blocking calibration runs on the UI thread.
            ReadingTimer.Enabled = false;
            BtInitialization.Visible = false;
            TbInfo.Text = "";
            (mDriver.DriverParameters as ModbusDriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds(200);
            // The telegram limit is cut to 200 ms just before this, for all driver requests during
            // initialization.
            iniceprom();
            // Reads back register 1002 into vysledek, which the test below parses.
            readiniceprom();

            // Bit 0x0400 of register 1002 decides whether the module accepted the initialization;
            // for example, a read of 1040 (0x0410) passes and 16 (0x0010) stops the run.
            if ((Convert.ToInt32(vysledek) & 0x0400) > 0)
            {
                this.readsettings();
                TbInfo.AppendText("Initialization eeprom: OK!" + "\r\n");
                // Settings are re-read first so the combo boxes and address reflect the module
                // before calibration writes new ranges.
                this.autokalib();
            }
            else
            {
                TbInfo.AppendText("Must set init mode!" + "\r\n");
                TbInfo.AppendText("Calibration break!" + "\r\n");
            }
            TbInfo.AppendText("Finish!" + "\r\n");
            // The telegram limit set after this point is 100 ms, not the
            // FormTransferChannel.timeout value the constructor applied.
            BtInitialization.Visible = true;
            (mDriver.DriverParameters as ModbusDriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds(100);
            ReadingTimer.Enabled = true;
        }
        private void BtWriteAllToEeprom_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }

        /// <summary>
        /// Translates the selected baud rate into its code and writes it over the whole register
        /// 1004; nothing is written while allowwrite is false. Example: "19200" writes 0x0E.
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
                // If no text matched, br keeps its previous value, which is then written again;
                // with the drop-down list style the text is always one of the eight items.
                UInt16 baudrate = (UInt16)br;

                // The 0xFFFF mask replaces the whole register, so no other bits of 1004 survive.
                this.SetMaskValue(0xffff, baudrate, 1004);

                CbBaudrate.BackColor = SystemColors.Window;
            }
        }
        /// <summary>
        /// Fixes the window size by setting minimum, maximum and size to the same value, with
        /// FormMain.BorderWidth added to the width.
        /// </summary>
        private void ChangeFormSize(int width, int height)
        {
            this.MinimumSize = new Size(width + FormMain.BorderWidth, height);
            this.MaximumSize = MinimumSize;
            this.Size = MinimumSize;
        }
        /// <summary>
        /// Writes AI1's range code, combo index + 1, into the low nibble of register 1102. Choosing
        /// index 3 ("0-20 mA") also tells the user to plug in the current range.
        /// </summary>
        private void CbRangeAI1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Example: "0-5000 Ohm" is index 4, so code 5 replaces the 0x000F field of 1102.
                value = CbRangeAI1.SelectedIndex + 1;
                this.SetMaskValue(0xf, value, 1102);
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
        /// <summary>
        /// AI2 uses bits 4 to 7 of 1102; for example, "0-10 V" (index 1) writes 2 &lt;&lt; 4 = 0x20
        /// under mask 0xF0.
        /// </summary>
        private void CbRangeAI2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                value = (CbRangeAI2.SelectedIndex + 1) << 4;
                this.SetMaskValue(0xf0, value, 1102);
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
        /// Copies the set-all selection into all eight range boxes; each assignment raises that
        /// box's handler, so with allowwrite true this does eight read-modify-write cycles and
        /// shows eight plug prompts for "0-20 mA".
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
        /// AI3 uses bits 8 to 11 of 1102; for example, index 4 writes 5 &lt;&lt; 8 = 0x500 under
        /// mask 0xF00.
        /// </summary>
        private void CbRangeAI3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                value = (CbRangeAI3.SelectedIndex + 1) << 8;
                this.SetMaskValue(0xf00, value, 1102);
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
        /// AI4 uses the top nibble of 1102, bits 12 to 15.
        /// </summary>
        private void CbRangeAI4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                value = (CbRangeAI4.SelectedIndex + 1) << 12;
                this.SetMaskValue(0xf000, value, 1102);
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
        /// AI5 to AI8 repeat the same nibble layout in register 1103, starting with AI5 in the low
        /// nibble.
        /// </summary>
        private void CbRangeAI5_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                value = CbRangeAI5.SelectedIndex + 1;
                this.SetMaskValue(0xf, value, 1103);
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
        /// AI6 uses bits 4 to 7 of 1103.
        /// </summary>
        private void CbRangeAI6_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                value = (CbRangeAI6.SelectedIndex + 1) << 4;
                this.SetMaskValue(0xf0, value, 1103);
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
        /// AI7 uses bits 8 to 11 of 1103.
        /// </summary>
        private void CbRangeAI7_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                value = (CbRangeAI7.SelectedIndex + 1) << 8;
                this.SetMaskValue(0xf00, value, 1103);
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
        /// AI8 uses the top nibble of 1103.
        /// </summary>
        private void CbRangeAI8_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                value = (CbRangeAI8.SelectedIndex + 1) << 12;
                this.SetMaskValue(0xf000, value, 1103);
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

        /// <summary>
        /// Looks up one register value in the cached blocks of FormMain.Blocks for a channel. Each
        /// block is a long[,] whose row 0 holds station address, first register, register count and
        /// error flag, and whose rows 1 and 2 hold the values by column offset.
        /// </summary>
        private class Register
        {
            private int channel;
            private int adress;
            private int register;
            private long longvalue;
            private string stringvalue;
            private int errorvalue;
            /// <summary>
            /// Searches the channel's blocks for the first one with this station address that
            /// covers the register; if none does, all values stay at their defaults of 0 or null.
            /// </summary>
            public Register(int channel, int adress,int register)
            {
                this.adress = adress;
                this.register = register;
                this.channel = channel;
                // Blocks are matched by address first, so a station with several blocks is
                // searched until one covers the register.
                foreach (long[,] table in FormMain.Blocks[this.channel])
                {
                    if (table[0, 0] == System.Convert.ToInt64(adress))
                    {
                        // The upper bound first register + count is excluded. The column used
                        // is the register minus the first register.
                        if (table[0, 1] <= register & register < (table[0, 2] + table[0, 1]))
                        {
                            // The column is the register minus the block's first register; for
                            // example, with first register 1 and count 8, register 3 is column 2.
                            this.longvalue = (long)table[1, (register - table[0, 1])];
                            this.stringvalue = System.Convert.ToString(table[2, (register - table[0, 1])]);
                            // Error flag of the whole block; the timer treats 1 as disconnected.
                            this.errorvalue = System.Convert.ToInt32(table[0, 3]);
                            break;
                        }
                    }
                   
                }
            }
            /// <summary>
            /// Repoints this instance at another register; on a miss the values from the previous
            /// lookup are kept, and the channel field is not updated.
            /// </summary>
            public void Update(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                // The channel passed in is used for this search even though the stored channel is
                // left unchanged.
                foreach (long[,] table in FormMain.Blocks[channel])
                {
                    if (table[0, 0] == System.Convert.ToInt64(adress))
                    {
                        if (table[0, 1] <= register & register < (table[0, 2] + table[0, 1]))
                        {
                            this.longvalue = (long)table[1, (register - table[0, 1])];
                            this.stringvalue = System.Convert.ToString(table[2, (register - table[0, 1])]);
                            this.errorvalue = System.Convert.ToInt32(table[0, 3]);
                            break;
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
        /// Writes display text into, and removes, this module's summary table in
        /// FormMain.FormResume, matching entries by the channel and address strings in row 0.
        /// </summary>
        private class Popis
        {
            private int channel;
            private int adress;
            private string statusvalue;
            private int statusindex;
            public Popis() { }
            /// <summary>
            /// Stores statusvalue in row 2 at column statusindex of the first table whose row 0
            /// matches channel and address; if none matches, nothing changes. statusindex must be 0
            /// to 7 for the eight-column table.
            /// </summary>
            public void Update(int channel, int adress, string statusvalue, int statusindex)
            {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                this.channel = channel;
                foreach (string[,] table in FormMain.FormResume)
                {
                    if (table[0, 0] == channel.ToString())
                    {
                        if (table[0, 1] == adress.ToString())
                        {
                            // Only the first matching table is changed, so duplicate entries for
                            // the same module keep stale values.
                            table[2, statusindex] = statusvalue;
                            break;
                        }
                    }
                }
            }
            /// <summary>
            /// Removes the first summary table matching channel and address; the break is needed
            /// because changing the list during foreach would throw on the next step.
            /// </summary>
            public void Remove(int channel, int adress)
            {
                this.adress = adress;
                this.channel = channel;
                foreach (string[,] table in FormMain.FormResume)
                {
                    if (table[0, 0] == channel.ToString())
                    {
                        if (table[0, 1] == adress.ToString())
                        {
                            FormMain.FormResume.Remove(table);
                            break;
                        }
                    }
                }
            }
            /// <summary>
            /// Returns the text passed to the last Update call, or null if Update was never called.
            /// </summary>
            public string StringValue
            {
                get { return statusvalue; }
            }
        }
    }
}
