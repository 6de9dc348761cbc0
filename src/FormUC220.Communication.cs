/*
 * Handles Modbus communication for the module window. The constructor picks a serial or TCP
 * channel and builds a ModbusUpdateDriver. Each read or write then creates fresh communication
 * variables for one holding register or a run of consecutive ones, registers them with the driver,
 * updates the status item and reads its value. readsettings calls the read methods in a fixed
 * order and fills the controls from register values, colouring unexpected values red. SetValue and
 * SetMaskValue read a register first and write only when that read reports no transmission error.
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
    public partial class FormUC220
    {
        /// <summary>
        /// Recreated by every CreateAndRegisterVariables call, so it always refers to the register
        /// most recently set up; SetValue, SetMaskValue and the read methods all share it.
        /// </summary>
        private Int64CommunicationVariable mStatus;
        /// <summary>
        /// The item passed to UpdateItem and WriteItem; it wraps whichever mStatus was created
        /// last.
        /// </summary>
        private UpdaterItem mStatusItem;
        /// <summary>
        /// Holds the block from the latest CreateAndRegisterVariables100 call; element i maps to
        /// register startadress + i.
        /// </summary>
        private Int64CommunicationVariable[] m100Variables;
        private FormTransferChannel frmTransfer;
        private ModbusUpdateDriver mDriver;
        private RuntimeValueAttributes attributes;
        private int channel;
        private int realadresamoduluUC220;
        private int readadresamoduluUC220;
        /// <summary>
        /// Scratch value shared by several methods, so its content is only meaningful right after
        /// the read that set it.
        /// </summary>
        private long longvalue;
        private short shortvalue;
        private ushort ushortvalue;
        private string translate;
        /// <summary>
        /// Baud code taken from the high byte of register 3 by readbaudrate.
        /// </summary>
        public int br;
        public int den;
        public string lastvalue;
        public string valueminreltempcorr;
        public string valuemaxreltempcorr;
        public static long[] SCHEDULE = new long[138];
        /// <summary>
        /// Static, so the flag is shared by every FormUC220 instance rather than kept per window.
        /// </summary>
        private static bool allowwrite;

        public FormUC220(FormTransferChannel frmTransfer)
        {
            // Channel and station address come from static fields of FormTransferChannel, not from
            // the instance passed in. They must be set before CreateAndOpenChannelAndDriver, which
            // indexes the channel tables with them.
            this.channel = FormTransferChannel.kanal;
            this.realadresamoduluUC220 = FormTransferChannel.adress;
            this.frmTransfer = frmTransfer;
            this.InitializeComponent();
            this.CreateAndOpenChannelAndDriver();
        }

        private void FormUC220_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The module's blocks are no longer polled once its window is closed.
            frmTransfer.BlockRemove(realadresamoduluUC220);
        }

        private void CreateAndOpenChannelAndDriver()
        {
            // The channel type string selects the channel table: "Serial" uses mSerialChannel,
            // while "TCPGate" and "TCP" both use mTCPChannel at the same index.
            if (FormMain.COMCHANNEL[this.channel, 0] == "Serial")
            {
                this.mDriver = new ModbusUpdateDriver();
                this.mDriver.AssociatedChannel = FormTransferChannel.mSerialChannel[this.channel];
                this.mDriver.InitDriver(null);
            }
            if (FormMain.COMCHANNEL[this.channel, 0] == "TCPGate")
            {
                this.mDriver = new ModbusUpdateDriver();
                this.mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[this.channel];
                this.mDriver.InitDriver(null);
            }
            if (FormMain.COMCHANNEL[this.channel, 0] == "TCP")
            {
                this.mDriver = new ModbusUpdateDriver();
                this.mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[this.channel];
                this.mDriver.InitDriver(null);
            }
            (this.mDriver.DriverParameters as ModbusDriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds((double) FormTransferChannel.timeout);
        }

        /// <summary>
        /// Sets up a single holding register at the given address, read with ReadRegisters and
        /// written with WriteMultipleRegisters, and registers it with the driver as a new one-item
        /// list on each call.
        /// </summary>
        private void CreateAndRegisterVariables(int register)
        {
            this.mStatus = new Int64CommunicationVariable("", "", ValueAccess.Read, 0L, Guid.Empty);
            UpdaterItemsList list = new UpdaterItemsList();
            ModbusHWAddress address = new ModbusHWAddress();
            // Convert.ToByte throws OverflowException if the station address is outside 0 to 255.
            address.StationNumber = Convert.ToByte(this.realadresamoduluUC220);
            address.AnalogType = AnalogType.Holding;
            address.ReadFunctionCode = FunctionCode.ReadRegisters;
            address.ReadStartingAddress = register;
            address.ReadQuantityInputs = 1;
            address.WriteStartingAddress = register;
            address.WriteFunctionCode = FunctionCode.WriteMultipleRegisters;
            this.mStatus.CommunicationParameters = address;
            this.mStatusItem = new UpdaterItem(this.mStatus);
            list.Add(this.mStatusItem);
            this.mDriver.RegisterData(list);
        }

        /// <summary>
        /// Builds one variable per register and gives variable i a read quantity of length - i. For
        /// startadress 2 and length 2, variable 0 reads address 2 with quantity 2 and variable 1
        /// reads address 3 with quantity 1.
        /// </summary>
        private void CreateAndRegisterVariables100(int startadress, int length)
        {
            this.m100Variables = new Int64CommunicationVariable[length];
            UpdaterItemsList list = new UpdaterItemsList();
            for (int i = 0; i < length; i++)
            {
                if (i == 0)
                {
                    this.mStatus = new Int64CommunicationVariable("M200 Stavy", "", ValueAccess.Read, 0L, Guid.Empty);
                }
                this.m100Variables[i] = new Int64CommunicationVariable(i.ToString(), "", ValueAccess.Read, 0L, Guid.Empty);
                ModbusHWAddress address = new ModbusHWAddress();
                address.StationNumber = Convert.ToByte(this.realadresamoduluUC220);
                address.AnalogType = AnalogType.Holding;
                address.ReadFunctionCode = FunctionCode.ReadRegisters;
                address.ReadStartingAddress = startadress + i;
                address.ReadQuantityInputs = length - i;
                // mStatus gets the same address object as element 0, so updating mStatusItem
                // covers the start of the block.
                if (i == 0)
                {
                    this.mStatus.CommunicationParameters = address;
                    this.mStatusItem = new UpdaterItem(this.mStatus);
                    list.Add(this.mStatusItem);
                }
                this.m100Variables[i].CommunicationParameters = address;
                UpdaterItem item = new UpdaterItem(this.m100Variables[i]);
                list.Add(item);
            }
            this.mDriver.RegisterData(list);
        }

        /// <summary>
        /// Read-modify-write: the bits in mask are cleared, then setvalue is ORed in. With a read
        /// value of 0x0C, mask 1 and setvalue 1, the result is (0x0C &amp; ~1) | 1 = 0x0D. With
        /// mask 0 and setvalue 0 the read value is written back unchanged.
        /// </summary>
        private void SetMaskValue(long mask, ulong setvalue, int adresa)
        {
            this.CreateAndRegisterVariables(adresa);
            this.mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes valueAttributes;
            this.longvalue = this.mStatus.GetInt64(ValueSelection.Value, out valueAttributes, ValueTransformation.Vt01);
            // On a transmission error nothing is written; the user only sees a message box.
            if ((valueAttributes.Quality & ValueQuality.TransmissionError) == ValueQuality.TransmissionError)
            {
                string message = "Set error!";
                string caption = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
            }
            else
            {
                this.longvalue &= ~mask;
                this.longvalue |= (long) setvalue;
                // The modified value is stored as the raw value before WriteItem sends it.
                this.mStatus.SetInt64Value(ValueSelection.RawValue, this.longvalue, valueAttributes, ValueTransformation.Vt01);
                this.mDriver.WriteItem(this.mStatusItem);
            }
        }

        /// <summary>
        /// Replaces the whole register with setvalue, but only after a read without a transmission
        /// error. The short is sign-extended to long, so -1 becomes -1L.
        /// </summary>
        private void SetValue(short setvalue, int adresa)
        {
            this.CreateAndRegisterVariables(adresa);
            this.mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes valueAttributes;
            this.longvalue = this.mStatus.GetInt64(ValueSelection.Value, out valueAttributes, ValueTransformation.Vt01);
            if ((valueAttributes.Quality & ValueQuality.TransmissionError) == ValueQuality.TransmissionError)
            {
                string message = "Set error!";
                string caption = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
            }
            else
            {
                this.mStatus.SetInt64Value(ValueSelection.RawValue, (long) setvalue, valueAttributes, ValueTransformation.Vt01);
                this.mDriver.WriteItem(this.mStatusItem);
            }
        }

        private void ChangeFormSize(int width, int height)//Set fixed form size
        {
            // Minimum and maximum are set to the same size, so the user cannot resize the form.
            // The width is widened by FormMain.BorderWidth.
            this.MinimumSize = new Size(width + FormMain.BorderWidth, height);
            this.MaximumSize = this.MinimumSize;
            this.Size = this.MinimumSize;
        }

        private void writealltoeeprom()
        {
            // The reading timer is stopped so that periodic reads do not run during this sequence.
            ReadingTimer.Enabled = false;
            // Sets bit 0 of register 2 to start the write, keeping the register's other bits.
            SetMaskValue(0x00000001, 0x00000001, 2);
            
            // Polls register 2 up to three times, 100 ms apart, waiting for bit 0x200 to be set.
            for(int i=0; i<3; i++)
            {
                CreateAndRegisterVariables100(2, 1);
                mDriver.UpdateItem(mStatusItem);
                longvalue = m100Variables[0].GetInt64(ValueSelection.VendorValue, out attributes, ValueTransformation.Normal);


                if((longvalue&0x00000200) > 0)
                {
                    // Mask and value 0 write register 3 back with the value just read.
                    SetMaskValue(0x0000, 0x0000, 3);
                    string message = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
                    string caption = "Writing to EEPROM finished";
                    
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);
                
                    // The success path returns with ReadingTimer still disabled; only the failure
                    // path below re-enables it.
                    return;
                }
                Thread.Sleep(100);
            }            

            string errorMessage = "Cannot write to EEPROM!";
            string errorCaption = "Writing to EEPROM finished";
                    
            MessageBoxButtons errorButtons = MessageBoxButtons.OK;
            DialogResult errorResult;

            errorResult = MessageBox.Show(errorMessage, errorCaption, errorButtons);

            ReadingTimer.Enabled = true;

            
        }

        /// <summary>
        /// Runs the reads in a fixed order with allowwrite false, and sets it true again at the
        /// end. readnastaveni already sets it true on its own, before GbInitialization is checked.
        /// </summary>
        private void readsettings()
        {
            allowwrite = false;
            this.readfirmware();
            this.readmodule();
            this.readaddress();
            this.readbaudrate();
            this.readusermode();
            this.readnastaveni();
            // GbInitialization stays enabled only for station addresses 0 and 1.
            if (this.realadresamoduluUC220 > 1)
            {
                this.GbInitialization.Enabled = false;
            }
            allowwrite = true;
        }

        /// <summary>
        /// Reads register 1. The text shows the value in decimal and hex, for example 1000 gives
        /// "1000 (3E8)". Values below 0x3e9 raise a warning box and turn the box red.
        /// </summary>
        private void readfirmware()
        {
            this.CreateAndRegisterVariables(1);
            this.mDriver.UpdateItem(this.mStatusItem);
            this.longvalue = this.mStatus.GetInt64(ValueSelection.Value, out this.attributes, ValueTransformation.Vt01);
            if (this.longvalue < 0x3e9L)
            {
                string message = "Old version of firmware! Some functions may not be available.";
                string caption = "Old version of firmware!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                this.TbFirmwareHex.BackColor = Color.Red;
            }
            this.LbFirmware.Text = "Firmware: ";
            this.TbFirmwareHex.Text = Convert.ToString(this.longvalue) + " (" + $"{this.longvalue:X}" + ")";
        }

        /// <summary>
        /// Reads register 0 and compares it with 0x324. A match shows as "804 (324)" on the normal
        /// background, and any other id is shown in red.
        /// </summary>
        private void readmodule()
        {
            this.CreateAndRegisterVariables100(0, 1);
            this.mDriver.UpdateItem(this.mStatusItem);
            long moduleId = this.m100Variables[0].GetInt64(ValueSelection.Value, out this.attributes, ValueTransformation.Vt01);
            if (moduleId == 0x324L)
            {
                this.Text.Split(new char[] { '(' });
                this.LbModul.Text = "Module id:";
                this.TbModulHexa.Text = Convert.ToString(moduleId) + " (" + $"{moduleId:X}" + ")";
                this.TbModulHexa.BackColor = SystemColors.Control;
            }
            else
            {
                this.TbModulHexa.Text = Convert.ToString(moduleId) + " (" + $"{moduleId:X}" + ")";
                this.TbModulHexa.BackColor = Color.Red;
            }
        }

        private void readaddress()
        {
            // Reads registers 2 and 3: register 2 holds status bits and the low byte of register 3
            // is the station address. For 0x0D07 the address is 7.
            this.CreateAndRegisterVariables100(2, 2);
            this.mDriver.UpdateItem(this.mStatusItem);
            long status = this.m100Variables[0].GetInt64(ValueSelection.Value, out this.attributes, ValueTransformation.Vt01);
            long addressRegister = this.m100Variables[1].GetInt64(ValueSelection.Value, out this.attributes, ValueTransformation.Vt01);
            this.readadresamoduluUC220 = Convert.ToInt32((addressRegister & 0xffL));
            // Bit 0x100 of the status register switches the display to "(INIT)" in yellow. Only
            // without it is the read address compared with the configured one and shown red on a
            // mismatch.
            if ((status & 0x100L) > 0L)
            {
                this.TbAddress.Text = Convert.ToString(this.readadresamoduluUC220) + " (INIT)";
                this.TbAddress.BackColor = Color.Yellow;
            }
            else
            {
                this.TbAddress.Text = Convert.ToString(this.readadresamoduluUC220);
                this.TbAddress.BackColor = SystemColors.Control;
                if (this.readadresamoduluUC220 != this.realadresamoduluUC220)
                {
                    this.TbAddress.BackColor = Color.Red;
                }
            }
            // The new-address combo box starts from the address read from the module.
            this.CbNewAddress.Text = Convert.ToString(this.readadresamoduluUC220);
        }

        private void readbaudrate()
        {
            this.CreateAndRegisterVariables100(3, 1);
            this.mDriver.UpdateItem(this.mStatusItem);
            this.CbBaudrate.BackColor = SystemColors.Window;
            this.longvalue = this.m100Variables[0].GetInt64(ValueSelection.Value, out this.attributes, ValueTransformation.Vt01);
            // The baud code is the high byte of register 3, the same register whose low byte holds
            // the address. For 0x0D07, (0x0D07 & 0xFF00) >> 8 = 13, which selects "9600".
            this.br = Convert.ToInt16(((this.longvalue & 0xff00L) >> 8));
            if (this.br == 10)
            {
                this.CbBaudrate.Text = "1200";
            }
            else if (this.br == 11)
            {
                this.CbBaudrate.Text = "2400";
            }
            else if (this.br == 12)
            {
                this.CbBaudrate.Text = "4800";
            }
            else if (this.br == 13)
            {
                this.CbBaudrate.Text = "9600";
            }
            else if (this.br == 14)
            {
                this.CbBaudrate.Text = "19200";
            }
            else if (this.br == 15)
            {
                this.CbBaudrate.Text = "38400";
            }
            else if (this.br == 0x10)
            {
                this.CbBaudrate.Text = "57600";
            }
            else if (this.br == 0x11)
            {
                this.CbBaudrate.Text = "115200";
            }
            else
            {
                // Codes outside 10 to 0x11 leave the text as it was and only turn the background
                // red.
                this.CbBaudrate.BackColor = Color.Red;
            }
        }

        /// <summary>
        /// Size and visibility depend on FormMain.programuser. Only "service" shows
        /// GbInitialization, and any other value leaves the layout as it is.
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
                ChangeFormSize(720, 630);
                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                GbInitialization.Visible = true;
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
            }

            if (FormMain.programuser == "user")
            {
                ChangeFormSize(720, 515);
                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
                GbInitialization.Visible = false;
            }

        }

        /// <summary>
        /// Wraps the two settings reads so that allowwrite is false while they change the controls.
        /// The flag is left true afterwards, whatever it was before.
        /// </summary>
        private void readnastaveni()
        {
            allowwrite = false;
            presencemode();
            allowedmodes();
            allowwrite = true;
        }

        private void presencemode()//Read/Write presence mode setting
        {
            // Writes are blocked while the group boxes are switched from code, and restored
            // at the end; if UpdateItem throws, allowwrite stays false.
            bool previousAllowWrite = allowwrite;
            allowwrite = false;
            CreateAndRegisterVariables100(25, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes date;
            // Unlike most reads here, this uses ValueSelection.Current with the Raw
            // transformation.
            Int64 value19 = m100Variables[0].GetInt64(ValueSelection.Current, out date, ValueTransformation.Raw);
            // Bit 0 of register 25 picks which pair of group boxes is enabled. For example, 0x0003
            // enables groupBox10 and groupBox13 and disables groupBox9 and groupBox12.
            if ((value19 & (0x0001)) > 0)//Comfort/Day active
            {
                groupBox10.Enabled = true;
                groupBox9.Enabled = false;
                groupBox13.Enabled = true;
                groupBox12.Enabled = false;
            }
            else
            {
                groupBox9.Enabled = true;
                groupBox10.Enabled = false;
                groupBox12.Enabled = true;
                groupBox13.Enabled = false;
            }
            allowwrite = previousAllowWrite;
        }

        /// <summary>
        /// Each of the first three bits of register 45 sets two check boxes together, and bits 3
        /// and 4 set one each. For 0x0015, bits 0, 2 and 4 are set, so Comfort/Day,
        /// Economy/Depression and Party are checked, while Precomfort/Night and Auto are cleared.
        /// </summary>
        private void allowedmodes()//Read/Write if day/night/depresion modes are allowed and which is active
        {
            CreateAndRegisterVariables100(45, 1);//READ

            mDriver.UpdateItem(mStatusItem);

            //Write allowed modes
            RuntimeValueAttributes date;
            // Read with ValueSelection.Current and the Raw transformation, as in presencemode.
            Int64 value45 = m100Variables[0].GetInt64(ValueSelection.Current, out date, ValueTransformation.Raw);
            if ((value45 & (0x0001)) > 0)//comfort allowed
            {
                Chb_PresenceMode_Allowed_Comfort.Checked = true;
                Chb_PresenceMode_Allowed_Day.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Comfort.Checked = false;
                Chb_PresenceMode_Allowed_Day.Checked = false;
            }
            if ((value45 & (0x0002)) > 0)//precomfort allowed
            {
                Chb_PresenceMode_Allowed_Night.Checked = true;
                Chb_PresenceMode_Allowed_Precomfort.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Night.Checked = false;
                Chb_PresenceMode_Allowed_Precomfort.Checked = false;
            }
            if ((value45 & (0x0004)) > 0)//economy allowed
            {
                Chb_PresenceMode_Allowed_Depression.Checked = true;
                Chb_PresenceMode_Allowed_Economy.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Depression.Checked = false;
                Chb_PresenceMode_Allowed_Economy.Checked = false;
            }
            if ((value45 & (0x0008)) > 0)//auto allowed
            {
                Chb_PresenceMode_Allowed_Auto.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Auto.Checked = false;
            }
            if ((value45 & (0x0010)) > 0)//party allowed
            {
                Chb_PresenceMode_Allowed_Party.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Party.Checked = false;
            }
            //READ END
        }
    }
}
