/*
 * Configures one Modbus station over a shared channel. Construction chooses the serial or TCP
 * channel for the current index and opens a ModbusUpdateDriver on it. Load then sets the station
 * address and reads the address, baud-rate and latch settings into the controls. All register
 * access repeats one sequence: CreateAndRegisterVariables replaces mStatus and mStatusItem with a
 * single-register item, UpdateItem reads it, and GetInt64 yields the value and its quality in
 * attributes. SetMaskValue performs a masked read-modify-write with that sequence, which
 * writealltoeeprom applies to registers 2 and 3 while ReadingTimer is paused.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

namespace Caldelio
{
    public partial class FormR430_fw_0104 : Form
    {
        /// <summary>
        /// Replaced on each CreateAndRegisterVariables call, so it refers to the most recently
        /// registered register; read it only after that call and UpdateItem.
        /// </summary>
        Int64CommunicationVariable mStatus;
        UpdaterItem mStatusItem;
        FormTransferChannel frmTransfer;
        ModbusUpdateDriver mDriver;
        /// <summary>
        /// Set by each GetInt64; SetMaskValue tests its Bad flag and passes it unchanged to
        /// SetInt64Value.
        /// </summary>
        RuntimeValueAttributes attributes;
        /// <summary>
        /// Cleared by readsettings while the controls are filled from the module and set again once
        /// all reads are done.
        /// </summary>
        private bool allowwrite;
        /// <summary>
        /// Modbus station number, 0 until Load copies FormTransferChannel.adress; Convert.ToByte
        /// throws OverflowException for values above 255.
        /// </summary>
        private int realadresamodulu400;
        /// <summary>
        /// Index into FormMain.COMCHANNEL and the channel arrays of FormTransferChannel, set once
        /// in the constructor.
        /// </summary>
        private int channel;
        /// <summary>
        /// High byte of register 3 as last read by readbaudrate.
        /// </summary>
        private int br;
        private Int64 longvalue;
        private Int64 uptime;
        public string lastvalue;

        public FormR430_fw_0104(FormTransferChannel frmTransfer)
        {
            //Nastavi se kanál
            channel = FormTransferChannel.kanal;

            this.frmTransfer = frmTransfer;
            InitializeComponent();
            // The driver exists from here on, but the station address arrives only in Load, so
            // reads start there.
            CreateAndOpenChannelAndDriver();
        }

        #region VoidkySpecifickeProModul

        /// <summary>
        /// Clears the bits in mask and then ORs in setvalue, so setvalue bits outside mask also end
        /// up set. Example: read 0x1200, mask 0xFF00, setvalue 0x3400 writes 0x3400. A read with
        /// Bad quality skips the write and shows a message box.
        /// </summary>
        private void SetMaskValue(Int64 mask, Int64 setvalue, int adress)
        {
            CreateAndRegisterVariables(adress);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.ValueVariable, out attributes);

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
                // Writes to WriteStartingAddress with the WriteMultipleRegisters code set in
                // CreateAndRegisterVariables.
                mDriver.WriteItem(mStatusItem);
            }

        }

        /// <summary>
        /// The first column of FormMain.COMCHANNEL decides the channel: "Serial" takes
        /// mSerialChannel, while both "TCPGate" and "TCP" take mTCPChannel at the same index.
        /// FormTransferChannel.timeout, in milliseconds, then becomes the longest telegram time.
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
        /// Builds a new single-register variable, replaces mStatus and mStatusItem with it and
        /// registers it with the driver; reads and writes use the same register number at station
        /// realadresamodulu400.
        /// </summary>
        private void CreateAndRegisterVariables(int register)
        {
            mStatus = new Int64CommunicationVariable("M200 Stavy", "", ValueAccess.Read, 0);
            ModbusHWAddress tmpAddress = new ModbusHWAddress();
            tmpAddress.StationNumber = Convert.ToByte(realadresamodulu400);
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

        #endregion

        #region VoidkyCommonProVsechnyModuly

        private void readsettings()
        {
            allowwrite = false;
            readaddress();
            readbaudrate();
            readnastaveni();
            allowwrite = true;
        }

        private void readaddress()
        {
            // Example: a reading of 0x0E20 shows 32 here, and readbaudrate finds code 14.
            CreateAndRegisterVariables(3);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.ValueVariable, out attributes);

            // Register 3's low byte is the module address, and its high byte is the baud-rate
            // code.
            CbNewAddress.Text = Convert.ToString(longvalue & 0xFF);
        }

        private void readbaudrate()
        {
            CreateAndRegisterVariables(3);
            mDriver.UpdateItem(mStatusItem);

            // Reset first, so an earlier red mark clears when a known code is read.
            CbBaudrate.BackColor = System.Drawing.SystemColors.Window;
            longvalue = mStatus.GetInt64(ValueSelection.ValueVariable, out attributes);
            // Codes 10 through 17 map in order to 1200 through 115200; anything else keeps the
            // current text and paints the box red. Example: 0x0E20 gives 0x0E00 >> 8 = 14, shown
            // as 19200.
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
        /// Shows the latch setting of each input as the CbLDI handlers write it: the enable bit in
        /// register 10 (LDI1 to LDI16) or 11 (LDI17 to LDI32), the level bit in register 8 or 9.
        /// </summary>
        private void readnastaveni()
        {
            // Index half * 16 + i matches bit i of the registers read for that half.
            ComboBox[] latches = { CbLDI1, CbLDI2, CbLDI3, CbLDI4, CbLDI5, CbLDI6, CbLDI7, CbLDI8,
                CbLDI9, CbLDI10, CbLDI11, CbLDI12, CbLDI13, CbLDI14, CbLDI15, CbLDI16,
                CbLDI17, CbLDI18, CbLDI19, CbLDI20, CbLDI21, CbLDI22, CbLDI23, CbLDI24,
                CbLDI25, CbLDI26, CbLDI27, CbLDI28, CbLDI29, CbLDI30, CbLDI31, CbLDI32 };
            for (int half = 0; half < 2; half++)
            {
                // Half 0 uses registers 10 and 8, half 1 uses 11 and 9.
                CreateAndRegisterVariables(10 + half);
                mDriver.UpdateItem(mStatusItem);
                Int64 enable = mStatus.GetInt64(ValueSelection.ValueVariable, out attributes);
                CreateAndRegisterVariables(8 + half);
                mDriver.UpdateItem(mStatusItem);
                Int64 level = mStatus.GetInt64(ValueSelection.ValueVariable, out attributes);
                for (int i = 0; i < 16; i++)
                {
                    // A clear enable bit gives "Disabled" whatever the level bit is. Example: half
                    // 0, i 15 checks bit 15 of registers 10 and 8 and sets CbLDI16.
                    if ((enable & (1 << i)) == 0)
                        latches[half * 16 + i].Text = "Disabled";
                    else if ((level & (1 << i)) == 0)
                        latches[half * 16 + i].Text = "Log(0)";
                    else
                        latches[half * 16 + i].Text = "Log(1)";
                }
            }
        }

        private void writealltoeeprom()
        {
            // Kept off until the message box is closed, because MessageBox.Show pumps messages and
            // the Windows Forms timer would otherwise tick during it.
            ReadingTimer.Enabled = false;

            // Sets bit 0 of register 2 and leaves its other bits as read.
            SetMaskValue(0x1, 0x1, 2);
            // With mask and setvalue both zero, register 3 is written back with the value just
            // read.
            SetMaskValue(0x0, 0x0, 3);

            string message = ("Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.");
            string caption = ("Writing to EEPROM finished");
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result;
            result = MessageBox.Show(message, caption, buttons);

            ReadingTimer.Enabled = true;
        }

        private void FormR430_fw_0104_Load(object sender, EventArgs e)
        {
            // The address must be set before readsettings, because every variable is built with
            // it.
            realadresamodulu400 = FormTransferChannel.adress;
            readsettings();
            // Enabled only after readsettings, so ticks start once the controls hold the module's
            // values.
            ReadingTimer.Enabled = true;
        }

        private void FormR430_fw_0104_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stopped before the address is released, so no further tick runs for this form.
            ReadingTimer.Enabled = false;
            // Releases the polled block and the resume row for this address.
            frmTransfer.BlockRemove(realadresamodulu400);
            Popis tmpPopis = new Popis();
            tmpPopis.Remove(channel, realadresamodulu400);
        }

        #endregion
    }
}
