/*
 * Implements a Windows Forms window for one Modbus device on the channel index taken from
 * FormTransferChannel. The constructor builds a ModbusUpdateDriver on that channel's serial or TCP
 * object, and the reader methods then fetch holding registers and fill the controls. Every
 * register access follows the same order: a CreateAndRegisterVariables method builds fresh
 * communication variables and registers them with mDriver, UpdateItem is called on mStatusItem,
 * then values are taken from the attributes cache and their quality is checked against
 * ValueQuality.Bad. The Set methods write one register back by toggling bits, replacing masked
 * bits or replacing the whole value. mStatus, mStatusItem, m100Variables and longvalue are scratch
 * state that each registration or read overwrites, so one access must finish using them before the
 * next one starts.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Channels;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using Caldelio;

namespace Caldelio
{
    public partial class FormMC102 : Form
    {
        /// <summary>
        /// Firmware numbers that readfirmware accepts; any other value read from register 1 turns
        /// the firmware label red and shows a warning box.
        /// </summary>
        List < Int32 > fwlist = new List<int>() { 4, 5, 6 };
        /// <summary>
        /// Replaced on every call to either CreateAndRegisterVariables method, so it always refers
        /// to the most recently registered register.
        /// </summary>
        Int64CommunicationVariable mStatus = null;
        /// <summary>
        /// Holds one variable per register of the last block read by CreateAndRegisterVariables100;
        /// index 0 is the block's start address.
        /// </summary>
        Int64CommunicationVariable[] m100Variables = null;
        /// <summary>
        /// The item passed to UpdateItem and WriteItem; each registration rebuilds it together with
        /// mStatus.
        /// </summary>
        UpdaterItem mStatusItem = null;

        FormTransferChannel frmTransfer = null;
        /// <summary>
        /// Created in CreateAndOpenChannelAndDriver and used by every register read and write in
        /// this form.
        /// </summary>
        ModbusUpdateDriver mDriver = null;

        /// <summary>
        /// Receives the quality of the reader methods' GetInt64 calls; each call overwrites it, so
        /// it only reflects the latest read.
        /// </summary>
        private RuntimeValueAttributes attributes;

        /// <summary>
        /// Static, so one value is shared by every open instance of this form; readsettings holds
        /// it false while the controls are being filled.
        /// </summary>
        static Boolean allowwrite = false;

        /// <summary>
        /// Index into FormMain.COMCHANNEL and into the FormTransferChannel channel arrays.
        /// </summary>
        int channel = 0;
        /// <summary>
        /// Used as the Modbus station number for every registered variable and compared with the
        /// address the module reports.
        /// </summary>
        int realadresamoduluUC101 = 0;
        /// <summary>
        /// The address the module reports in the low byte of register 3, filled in by readaddress.
        /// </summary>
        int readadresamoduluUC101 = 0;
        int br = 0;
        int den = 0;
        /// <summary>
        /// Scratch value shared by SetMaskValue, SetValue and readbaudrate, so each overwrites what
        /// the others left.
        /// </summary>
        long longvalue;
        ushort ushortvalue;
        short shortvalue;
        string cassec, casmin;
        String lastvalue = null;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox GbSettings;
        private System.Windows.Forms.ComboBox CbBaudrate;
        private System.Windows.Forms.ComboBox CbNewAddress;
        private System.Windows.Forms.Label LbBaudrate;
        private System.Windows.Forms.Label LbNewAddress;
        private System.Windows.Forms.Label LbAddress;
        private System.Windows.Forms.Label LbFirmware;
        private System.Windows.Forms.Label LbModul;
        private System.Windows.Forms.Button BtDOHeat;
        private System.Windows.Forms.TextBox TbPIDHeat;
        private System.Windows.Forms.TextBox TbSetptHeat;
        private System.Windows.Forms.TextBox TbActTemp;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageTemperature;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox Tb_Temperature_SetDayHeatingTemp;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox Tb_Temperature_SetDepressionHeatingTemp;
        private System.Windows.Forms.TextBox Tb_Temperature_SetNightHeatingTemp;
        private System.Windows.Forms.Label LbTemperatureSetDepressionHeatingTemp;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label LbTemperatureSetDayHeatingTemp;
        private System.Windows.Forms.Label LbTemperatureSetNightHeatingTemp;
        private System.Windows.Forms.TabPage tabPageOutputs;
        private System.Windows.Forms.TabPage tabPagePresenceMode;
        private System.Windows.Forms.TabPage tabPageControllerSettings;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_Iconst;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_Pband;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label LbIConst;
        private System.Windows.Forms.Label LbPBand;
        private System.Windows.Forms.TabPage tabPageSerialPortSettings;
        private System.Windows.Forms.Label LbSerialPortSettingsStopBits;
        private System.Windows.Forms.ComboBox CbSerialPortSettingsStopBits;
        private System.Windows.Forms.Label LbSerialPortSettingsParity;
        private System.Windows.Forms.ComboBox CbSerialPortSettingsParity;
        private System.Windows.Forms.Label LbSerialPortSettingsBaudrate;
        private System.Windows.Forms.ComboBox CbSerialPortSettingsBaudrate;
        private System.Windows.Forms.CheckBox Tb_Outputs_ManualOverheat;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox Tb_Outputs_ManualOverheat_Value;
        private System.Windows.Forms.TextBox TbActMode;
        private System.Windows.Forms.Timer ReadingTimer;
        private System.Windows.Forms.GroupBox GbRTC;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.TextBox TbSynchronizeSeconds;
        private System.Windows.Forms.TextBox TbSynchronizeMinute;
        private System.Windows.Forms.TextBox TbSynchronizeHour;
        private System.Windows.Forms.CheckBox Chb_RTC_SynchronizePCTime;
        private System.Windows.Forms.Label LbTime;
        private System.Windows.Forms.TextBox Tb_RTC_Time;
        private System.Windows.Forms.Button BtSynchronize;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_TempSensCorr;
        private System.Windows.Forms.Label LbTempSensorCorr;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button BtWriteAllToEeprom;
        private System.Windows.Forms.GroupBox GbDigitalOutputs;
        private System.Windows.Forms.GroupBox GbControllerSettingsValvePolarityUC;
        private System.Windows.Forms.RadioButton Chb_ControllerSettings_NC;
        private System.Windows.Forms.RadioButton Chb_ControllerSettings_Valvepolarity_NO;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem mainToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem writeAllToEepromToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem graphToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createRegisterFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openSettingFileToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusSTATUS;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.GroupBox GbControllerSettingsRegulationType;
        private System.Windows.Forms.RadioButton Chb_ControllerSettings_RegulationType_ONOFF;
        private System.Windows.Forms.RadioButton Chb_ControllerSettings_RegulationType_PI;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusUPTIME;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusINIT;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusCOMMISSIONING;
        private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem;
        private System.Windows.Forms.GroupBox GbInitialization;
        private System.Windows.Forms.Button BtInitialization;
        private System.Windows.Forms.TextBox TbInitialization;
        private System.Windows.Forms.GroupBox GbControllerSettingsValveExerciseUC;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_ValveExcercise_ON;
        private System.Windows.Forms.RadioButton ValveExcerciseOFFproUC;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label LbSetpointHeat;
        private System.Windows.Forms.Label LbPIDHeat;
        private System.Windows.Forms.Label LbActualTemp;
        private System.Windows.Forms.Label LbActualMode;
        private System.Windows.Forms.Label LbDOHeat;
        private System.Windows.Forms.PictureBox PbMinSize;
        private System.Windows.Forms.PictureBox PbMaxSize;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusEEPROMWRITE;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Button btdi2;
        private System.Windows.Forms.Label LbDIWindow;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox TbValve;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.RadioButton Chb_ControllerSettings_Shutdownoutput_OFF;
        private System.Windows.Forms.RadioButton Chb_ControllerSettings_Shutdownoutput_ON;
        private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Economy;
        private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Precomfort;
        private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Comfort;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.TextBox TbValveall;
        private System.Windows.Forms.TextBox TbValveday;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox TbValvepref;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ToolStripMenuItem sWResetToolStripMenuItem;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton RbValvePowerCorr_Off;
        private System.Windows.Forms.RadioButton RbValvePowerCorr_2;
        private System.Windows.Forms.RadioButton RbValvePowerCorr_1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox TbPIDIntegrated;
        private System.Windows.Forms.TextBox TbLoadCurrent;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox TbSensorStatus;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label TbAddress;
        private System.Windows.Forms.Label TbFirmwareHex;
        private System.Windows.Forms.Label TbModulHexa;

        /// <summary>
        /// Takes the channel index from the static FormTransferChannel.kanal before building
        /// controls, then creates the driver for that channel.
        /// </summary>
        public FormMC102(FormTransferChannel frmTransfer)
        {
            channel = FormTransferChannel.kanal;
            this.frmTransfer = frmTransfer;

            InitializeComponent();
            // Has to run after InitializeComponent and after channel is set, because it indexes
            // COMCHANNEL with channel.
            CreateAndOpenChannelAndDriver();
        }

        #region Akce
        /// <summary>
        /// Toggles the bits of mask in register 6 of the module: reads the register, flips, and
        /// writes it back. If any bit of mask is already set, all of them are cleared; otherwise
        /// all are set. Example: value 0x05, mask 0x04 gives 0x01; value 0x01, mask 0x06 gives
        /// 0x07.
        /// </summary>
        private void SetRelayValue(long mask)
        {
            // Locks on the form instance for the read-modify-write; Exit is reached only when no
            // exception is thrown in between.
            Monitor.Enter(this);
            CreateAndRegisterVariables(6);

            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes attr_temp1;
            // The read is needed even though the bits are flipped locally, because the write sends
            // the whole register and must keep the bits outside mask.
            long value = mStatus.GetInt64(ValueSelection.AttributesCacheSelection, out attr_temp1, ValueTransformation.HardwareToEngineering);
            // On bad quality nothing is written and only a message box is shown.
            Boolean error = ((attr_temp1.Quality & ValueQuality.Bad) == ValueQuality.Bad);

            if (error)
            {
                string message = "Set error!";
                string caption = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
            }
            else
            {
                // Checks whether any bit of mask is set, not all of them, so a multi-bit mask with
                // mixed bits ends up fully cleared.
                if ((value & mask) > 0) { value &= ~mask; } else { value |= mask; }

                this.mStatus.SetInt64Value(ValueSelection.Value, value, attr_temp1, ValueTransformation.HardwareToEngineering);

                // Sends the modified value through the variable's WriteMultipleRegisters function
                // code at the same register address it was read from.
                this.mDriver.WriteItem(this.mStatusItem);
            }
            Monitor.Exit(this);
        }
        /// <summary>
        /// Replaces the bits selected by mask in register adresa with setvalue, keeping the other
        /// bits as read. Example: read 0x0312, mask 0x0F00, setvalue 0x0100 gives 0x0012 | 0x0100 =
        /// 0x0112. Unlike SetRelayValue it takes no lock.
        /// </summary>
        private void SetMaskValue(long mask, ushort setvalue, int adresa)
        {
            CreateAndRegisterVariables(adresa);

            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes attr_temp1;
            longvalue = mStatus.GetInt64(ValueSelection.AttributesCacheSelection, out attr_temp1, ValueTransformation.HardwareToEngineering);
            Boolean error = ((attr_temp1.Quality & ValueQuality.Bad) == ValueQuality.Bad);

            if (error)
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
                // setvalue is ORed in without masking, so any of its bits outside mask are also
                // set in the written value.
                longvalue |= setvalue;

                this.mStatus.SetInt64Value(ValueSelection.Value, longvalue, attr_temp1, ValueTransformation.HardwareToEngineering);

                mDriver.WriteItem(this.mStatusItem);
            }
        }

        /// <summary>
        /// Writes setvalue to register adresa as a whole. The register is read first only to check
        /// quality and to reuse its attributes for the write.
        /// </summary>
        private void SetValue(short setvalue, int adresa)
        {
            CreateAndRegisterVariables(adresa);

            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes attr_temp1;
            // The value read into longvalue is not used for the write; only attr_temp1 matters
            // here.
            longvalue = mStatus.GetInt64(ValueSelection.AttributesCacheSelection, out attr_temp1, ValueTransformation.HardwareToEngineering);
            Boolean error = ((attr_temp1.Quality & ValueQuality.Bad) == ValueQuality.Bad);

            if (error)
            {
                string message = "Set error!";
                string caption = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
            }
            else
            {
                // The short is widened to long, so a negative setvalue is passed as a negative
                // Int64.
                this.mStatus.SetInt64Value(ValueSelection.Value, setvalue, attr_temp1, ValueTransformation.HardwareToEngineering);

                mDriver.WriteItem(this.mStatusItem);
            }
        }
        #endregion

        #region Nastaveni komunikace//////////////////////////////////////////////////////////////
        /// <summary>
        /// Builds mDriver for the channel's transport type from FormMain.COMCHANNEL[channel, 0].
        /// "Serial" binds it to the serial channel object, while "TCPGate" and "TCP" both bind it
        /// to the TCP channel object. The entry must be one of these three strings, because mDriver
        /// is null otherwise when the telegram timeout, FormTransferChannel.timeout in
        /// milliseconds, is set at the end.
        /// </summary>
        private void CreateAndOpenChannelAndDriver()
        {
            if (FormMain.COMCHANNEL[channel, 0] == "Serial")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mSerialChannel[channel] as IDataUpdateChannel;
                mDriver.InitDriver(null);
            }

            // Same setup as the TCP case; both transport names use mTCPChannel.
            if (FormMain.COMCHANNEL[channel, 0] == "TCPGate")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel] as IDataUpdateChannel;
                mDriver.InitDriver(null);
            }

            if (FormMain.COMCHANNEL[channel, 0] == "TCP")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel] as IDataUpdateChannel;
                mDriver.InitDriver(null);
            }
            // Set time out
            ((mDriver.DriverParameters) as ModbusDriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds(FormTransferChannel.timeout);
        }
        #endregion

        #region registra
        /// <summary>
        /// Registers one holding register at address register of station realadresamoduluUC101 and
        /// stores it in mStatus and mStatusItem. Each call makes new objects and registers them
        /// again with the driver. Convert.ToByte throws OverflowException if the station number is
        /// outside 0–255.
        /// </summary>
        private void CreateAndRegisterVariables(int register)
        {
            // Create & prepare
            this.mStatus = new Int64CommunicationVariable(Constants.statusname, Constants.statusname, ValueAccess.Read);

            UpdaterItemsList upl = new UpdaterItemsList();

            ModbusHWAddress aMBAddress = new ModbusHWAddress();
            // Which station the variable communicates with
            aMBAddress.StationNumber = Convert.ToByte(realadresamoduluUC101);
            // What is the read function code for data of the variable.
            aMBAddress.AnalogType = AnalogType.Input;
            // Reads use function code 3, ReadHoldingRegisters, with a quantity of one register.
            aMBAddress.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;

            // From where the variable reads
            aMBAddress.ReadStartingAddress = register;
            aMBAddress.ReadQuantityInputs = 1;
            // Where the variable writes = read, if it shouldn't write, don't use Write driver command!!!
            aMBAddress.WriteStartingAddress = register;

            // What is the function code for write operation.
            aMBAddress.WriteFunctionCode = FunctionCode.WriteMultipleRegisters;

            // The address object must be attached before the UpdaterItem is built and registered.
            this.mStatus.CommunicationParameters = aMBAddress;

            this.mStatusItem = new UpdaterItem(this.mStatus);
            upl.Add(this.mStatusItem);

            // Only after RegisterData do UpdateItem and WriteItem on mStatusItem address this
            // register.
            this.mDriver.RegisterData(upl);
        }

        /// <summary>
        /// Registers a block of length consecutive holding registers starting at startadress, one
        /// variable each in m100Variables. Variable i reads from startadress + i with quantity
        /// length − i. Example: (25, 4) gives 25×4, 26×3, 27×2 and 28×1. No write address is set,
        /// so these variables are only used for reading.
        /// </summary>
        private void CreateAndRegisterVariables100(int startadress, int length)
        {
            m100Variables = new Int64CommunicationVariable[length];
            // Create & prepare

            UpdaterItemsList upl = new UpdaterItemsList();

            // With length 0 the loop does not run, so m100Variables is empty and mStatus and
            // mStatusItem keep their previous objects.
            for (int i = 0; i < length; i++)
            {
                // mStatus is created once per block, for the first register, and shares its
                // address object with m100Variables[0].
                if (i == 0)
                {
                    this.mStatus = new Int64CommunicationVariable("M200 Stavy", Constants.statusname, ValueAccess.Read);
                }
                this.m100Variables[i] = new Int64CommunicationVariable(i.ToString(), Constants.statusname, ValueAccess.Read);

                ModbusHWAddress aMBAddress = new ModbusHWAddress();
                // Which station the variable communicates with
                aMBAddress.StationNumber = Convert.ToByte(realadresamoduluUC101);
                // What is the read function code for data of the variable.
                aMBAddress.AnalogType = AnalogType.Input;
                aMBAddress.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;

                // From where the variable reads
                aMBAddress.ReadStartingAddress = startadress + i;
                // The first entry asks for the whole block, so one request starting at startadress
                // spans every register in it.
                aMBAddress.ReadQuantityInputs = length - i;

                // for M very first register!
                if (i == 0)
                {
                    // mStatusItem is the handle that the readers pass to UpdateItem before reading
                    // the m100Variables values from the cache.
                    this.mStatus.CommunicationParameters = aMBAddress;
                    this.mStatusItem = new UpdaterItem(this.mStatus);
                    upl.Add(this.mStatusItem);
                }

                this.m100Variables[i].CommunicationParameters = aMBAddress;

                UpdaterItem aParamItem = new UpdaterItem(this.m100Variables[i]);
                upl.Add(aParamItem);
            }
            // The first element of upl is mStatusItem, followed by one item per register, all
            // registered in a single call.
            this.mDriver.RegisterData(upl);
        }

        #endregion


        #region readers
        /// <summary>
        /// Fills the form from the module in a fixed order: firmware, module id, address, baud
        /// rate, user mode and controller settings. readfirmware and readnastaveni return early on
        /// bad quality, but the remaining reads still run.
        /// </summary>
        private void readsettings()
        {
            // allowwrite stays false until every reader has run; an exception in a reader leaves
            // it false.
            allowwrite = false;

            readfirmware();
            readmodule();
            readaddress();
            readbaudrate();
            readusermode();
            readnastaveni();

            // The initialization group is disabled for station numbers above 1, so it stays usable
            // only at station 0 or 1.
            if (realadresamoduluUC101 > 1)
            {
                GbInitialization.Enabled = false;
            }

            allowwrite = true;
        }

        /// <summary>
        /// Reads register 1 as the firmware number and shows it in decimal and hex. Example: 5
        /// shows "5 (5)" in green because it is in fwlist; 26 shows "26 (1A)" in red with a
        /// warning.
        /// </summary>
        private void readfirmware() {
            CreateAndRegisterVariables100(1, 1);

            mDriver.UpdateItem(mStatusItem);

            int firmware = (int)m100Variables[0].GetInt64(ValueSelection.AttributesCacheSelection, out this.attributes, ValueTransformation.HardwareToEngineering);
            // On bad quality the label shows "Read error!" in red and the fwlist check is skipped.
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
            TbFirmwareHex.Text = Convert.ToString(firmware) + " (" + string.Format("{0:X}", firmware) + ")";
        }

        /// <summary>
        /// Reads register 0 as the module id. 802 shows "802 (322)" on the normal control color,
        /// and any other value shows in red. Quality is not checked here.
        /// </summary>
        private void readmodule() {
            CreateAndRegisterVariables100(0, 1);

            mDriver.UpdateItem(mStatusItem);

            long module = m100Variables[0].GetInt64(ValueSelection.AttributesCacheSelection, out this.attributes, ValueTransformation.HardwareToEngineering);

            if (module == 802)
            {
                String[] text = this.Text.Split('(');
                LbModul.Text = "Module id:";
                TbModulHexa.Text = Convert.ToString(module) + " (" + string.Format("{0:X}", module) + ")";
                TbModulHexa.BackColor = System.Drawing.SystemColors.Control;
            }
            else
            {
                TbModulHexa.Text = Convert.ToString(module) + " (" + string.Format("{0:X}", module) + ")";
                TbModulHexa.BackColor = System.Drawing.Color.Red;
            }
        }
        
        /// <summary>
        /// Reads registers 2 and 3 in one block. Bit 8 (0x100) of register 2 marks the module as in
        /// INIT, and the low byte of register 3 is its address. Example: register 3 = 0x0D05 gives
        /// address 5.
        /// </summary>
        private void readaddress() {
            CreateAndRegisterVariables100(2, 2); //read multiple registers 2,3

            mDriver.UpdateItem(mStatusItem);

            long value_res = m100Variables[0].GetInt64(ValueSelection.AttributesCacheSelection, out this.attributes, ValueTransformation.HardwareToEngineering);
            long value_add = m100Variables[1].GetInt64(ValueSelection.AttributesCacheSelection, out this.attributes, ValueTransformation.HardwareToEngineering);
            // Only the low byte is kept; the high byte of the same register is the baud-rate code
            // that readbaudrate reads.
            readadresamoduluUC101 = Convert.ToInt32(value_add & 0xff);

            // In INIT the label is yellow and the address is not compared with
            // realadresamoduluUC101.
            if ((value_res & 0x100) > 0) {
                TbAddress.Text = Convert.ToString(readadresamoduluUC101) + " (INIT)";
                TbAddress.BackColor = System.Drawing.Color.Yellow;
            }
            else
            {
                TbAddress.Text = Convert.ToString(readadresamoduluUC101);
                TbAddress.BackColor = System.Drawing.SystemColors.Control;

                // Red means the module reports a different address from the station number this
                // form uses for communication.
                if (readadresamoduluUC101 != realadresamoduluUC101) { 
                    TbAddress.BackColor = System.Drawing.Color.Red; 
                }
            }
            // The address offered for change starts at the address the module reports.
            CbNewAddress.Text = Convert.ToString(readadresamoduluUC101);
        }

        /// <summary>
        /// Reads register 3 and decodes its high byte as a baud-rate code: 10 to 17 map to 1200,
        /// 2400, 4800, 9600, 19200, 38400, 57600 and 115200. Example: 0x0D05 gives code 13, so
        /// 9600. Any other code turns CbBaudrate red and leaves both combo texts unchanged.
        /// </summary>
        private void readbaudrate() {
            CreateAndRegisterVariables100(3, 1);

            mDriver.UpdateItem(mStatusItem);
            CbBaudrate.BackColor = SystemColors.Window;

            longvalue = m100Variables[0].GetInt64(ValueSelection.AttributesCacheSelection, out this.attributes, ValueTransformation.HardwareToEngineering);
            // (longvalue & 0xff00) >> 8 isolates the high byte, so the result always fits 0–255.
            br = Convert.ToInt16((longvalue & 0xff00) >> 8);
            if (br == 10) { 
                CbBaudrate.Text = "1200"; 
                CbSerialPortSettingsBaudrate.Text = "1200"; 
            }
            else if (br == 11) {
                CbBaudrate.Text = "2400";
                CbSerialPortSettingsBaudrate.Text = "2400";
            }
            else if (br == 12) {
                CbBaudrate.Text = "4800";
                CbSerialPortSettingsBaudrate.Text = "4800";
            }
            else if (br == 13)
            {
                CbBaudrate.Text = "9600";
                CbSerialPortSettingsBaudrate.Text = "9600";
            }
            else if (br == 14)
            {
                CbBaudrate.Text = "19200";
                CbSerialPortSettingsBaudrate.Text = "19200";
            }
            else if (br == 15)
            {
                CbBaudrate.Text = "38400";
                CbSerialPortSettingsBaudrate.Text = "38400";
            }
            else if (br == 16)
            {
                CbBaudrate.Text = "57600";
                CbSerialPortSettingsBaudrate.Text = "57600";
            }
            else if (br == 17)
            {
                CbBaudrate.Text = "115200";
                CbSerialPortSettingsBaudrate.Text = "115200";
            }
            else CbBaudrate.BackColor = Color.Red;
        }

        /// <summary>
        /// Adjusts form size and visible controls by FormMain.programuser. "lite" hides the
        /// baud-rate, initialization and size pictures, "service" shows them all, and "user" shows
        /// all but initialization. Any other value leaves the form as it is.
        /// </summary>
        private void readusermode() {
            if (FormMain.programuser == "lite") {
                this.ChangeFormSize(310, 510);
                LbBaudrate.Visible = false;
                CbBaudrate.Visible = false;
                GbInitialization.Visible = false;
                PbMinSize.Visible = false;
                PbMaxSize.Visible = false;
            }
            if (FormMain.programuser == "service") {
                this.ChangeFormSize(720, 630);
                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                GbInitialization.Visible = true;
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
            }
            if (FormMain.programuser == "user") {
                this.ChangeFormSize(720, 510);
                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
                GbInitialization.Visible = false;
            }
        }

        /// <summary>
        /// Reads controller settings from three places: block 25–28, register 8 and register 30.
        /// Only the first read of block 25–28 is checked for quality, and on bad quality the whole
        /// method returns before registers 8 and 30 are read.
        /// </summary>
        private void readnastaveni()
        {
            //number of registers to read
            int numberofregisters = 4;
            //1. 
            CreateAndRegisterVariables100(25, numberofregisters);
            mDriver.UpdateItem(mStatusItem);

            //prvni registr
            RuntimeValueAttributes attr_temp1;
            long value = m100Variables[0].GetInt64(ValueSelection.AttributesCacheSelection, out attr_temp1, ValueTransformation.HardwareToEngineering);
            // The radio buttons set below for bits 4 and 5 are only ever set to checked, so a
            // cleared bit leaves those buttons as they were.
            if ((attr_temp1.Quality & ValueQuality.Bad) == ValueQuality.Bad)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                return;
            }
            // (Valve excercise ON - bit 4)
            if ((value & 0x0010) > 0) { Rb_ControllerSettings_ValveExcercise_ON.Checked = true; }
            // (Valve polarity NO - bit 5)
            if ((value & 0x0020) > 0) { Chb_ControllerSettings_Valvepolarity_NO.Checked = true; }
            // (Change Regulation Mode - bit 7)
            if ((value & 0x0080) > 0) { Chb_ControllerSettings_RegulationType_ONOFF.Checked = true; } else { Chb_ControllerSettings_RegulationType_PI.Checked = true; }

            //druhy registr
            value = m100Variables[1].GetInt64(ValueSelection.AttributesCacheSelection, out attr_temp1, ValueTransformation.HardwareToEngineering);
            // This local den hides the int field den. The register holds tenths, so 215 shows as
            // "21.5".
            double den = Convert.ToDouble(value) / 10.0;
            Tb_ControllerSettings_Pband.Text = String.Format("{0:F1}", den);

            //treti registr
            value = m100Variables[2].GetInt64(ValueSelection.AttributesCacheSelection, out attr_temp1, ValueTransformation.HardwareToEngineering);
            // The integral constant is shown as a whole number without scaling.
            Tb_ControllerSettings_Iconst.Text = String.Format("{0:F0}", value);

            //ctvrty registr
            value = m100Variables[3].GetInt64(ValueSelection.AttributesCacheSelection, out attr_temp1, ValueTransformation.HardwareToEngineering);

            //2. 
            CreateAndRegisterVariables100(8, 1);
            // Register 8 is read alone with its own registration; its quality is not checked.
            mDriver.UpdateItem(mStatusItem);
            //prvni registr
            value = m100Variables[0].GetInt64(ValueSelection.AttributesCacheSelection, out attr_temp1, ValueTransformation.HardwareToEngineering);
            // NO (Shutdown ON - bit 0 )
            if ((value & 0x000F) == 1) { Chb_ControllerSettings_Shutdownoutput_ON.Checked = true; } else { Chb_ControllerSettings_Shutdownoutput_OFF.Checked = true; }
            // Supply voltage correction - off/ 5% / 10% (bit 8,9)
            if ((value & 0x0F00) == 0) { RbValvePowerCorr_Off.Checked = true; }
            // The comparisons test the whole nibble 0x0F00, so only 0x000, 0x100 and 0x200 select
            // a button; other nibble values leave all three unchanged. Example: 0x0201 gives
            // shutdown ON and RbValvePowerCorr_2.
            if ((value & 0x0F00) == 256) { RbValvePowerCorr_1.Checked = true; }
            if ((value & 0x0F00) == 512) { RbValvePowerCorr_2.Checked = true; }

            //3.
            CreateAndRegisterVariables100(30, 1);
            mDriver.UpdateItem(mStatusItem);

            value = m100Variables[0].GetInt64(ValueSelection.AttributesCacheSelection, out attr_temp1, ValueTransformation.HardwareToEngineering);
            // The cast to short reads the register as signed 16-bit, so 0xFFCE (65486) becomes
            // −50.
            long value2 = (short)value;
            
            // The register holds hundredths: −50 shows as "-0.50", formatted with the current
            // culture's decimal separator.
            double den2 = Convert.ToDouble(value2) / 100.0;
            Tb_ControllerSettings_TempSensCorr.Text = String.Format("{0:F2}", den2);
        }
        #endregion
    }
}
