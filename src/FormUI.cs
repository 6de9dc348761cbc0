/*
 * Provides a Windows Forms window that reads and writes single 16-bit holding registers of one
 * Modbus station over a channel chosen from shared static tables. The constructor picks the
 * channel and builds the Modbus driver, which must exist before any other method runs. Each
 * register access builds a fresh communication variable through CreateAndRegisterVariables (or a
 * block through CreateAndRegisterVariables100), registers it, and calls UpdateItem to read. Writes
 * then go through SetInt64Value followed by WriteItem. Every access overwrites the shared mStatus,
 * mStatusItem, longvalue and attributes fields, so accesses must run one after another. The
 * setters lock on the form, and readsettings runs its reads in a fixed sequence.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Shared.Channels;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;


namespace Caldelio
{
    public partial class FormUI : Form
    {
        /// <summary>
        /// Replaced on every register access by CreateAndRegisterVariables or
        /// CreateAndRegisterVariables100, so it only holds the register touched most recently.
        /// </summary>
        private Int64CommunicationVariable mStatus            /*pracovní proměnná*/;
        /// <summary>
        /// Filled by CreateAndRegisterVariables100 with one variable per register of a block; index
        /// i corresponds to register startadress + i.
        /// </summary>
        private Int64CommunicationVariable[] m100Variables    /*pracovní proměnná*/;
        /// <summary>
        /// Driver item wrapping the current mStatus; UpdateItem and WriteItem are always called
        /// with this item, so it must be rebuilt together with mStatus.
        /// </summary>
        private UpdaterItem mStatusItem                       /*zapisovaná/čtěná položka*/;
	    private FormTransferChannel frmTransfer;
	    /// <summary>
	    /// Created in CreateAndOpenChannelAndDriver; every register method registers data with it,
	    /// so it must be set before any read or write.
	    /// </summary>
	    private ModbusUpdateDriver mDriver;
	    /// <summary>
	    /// Shared out-parameter target: each read that uses it overwrites it, and SetMaskValue and
	    /// SetValuetoeeprom pass it back unchanged when writing.
	    /// </summary>
	    private RuntimeValueAttributes attributes             /*dummy var nedůležité atributy*/;

	    /// <summary>
	    /// Cleared at the start of readsettings and set again only after every read in it has
	    /// returned; if a read throws, it stays false.
	    /// </summary>
	    private bool allowwrite;
	    /// <summary>
	    /// Index into FormMain.COMCHANNEL and into the FormTransferChannel channel arrays; it is
	    /// copied from the static FormTransferChannel.kanal when the form is constructed.
	    /// </summary>
	    private int channel;
	    /// <summary>
	    /// Becomes the Modbus station number; Convert.ToByte throws OverflowException for values
	    /// outside 0 to 255.
	    /// </summary>
	    private int realadresamoduluUI;

	    /// <summary>
	    /// Scratch value shared by the read methods and SetMaskValue; it holds whatever register
	    /// was read last.
	    /// </summary>
	    private long longvalue;
	    private ushort shortvalue;

	    /// <summary>
	    /// Register numbers of the station, passed to SetValue, SetMaskValue and the read methods
	    /// as the Modbus address. Several names share one number, for example statusLSB and
	    /// statusMSB are both 2, and relay and latchenable are both 6. Any read or write through
	    /// either name touches the whole 16-bit register.
	    /// </summary>
	    private int statusLSB = 2;
	    private int statusMSB = 2;
	    private int serialportsettings = 4;
	    private int relay = 6;
	    private int latchenable = 6;
	    private int settemp = 10;
	    private int setdaytemp = 11;
	    private int setnighttemp = 12;
	    private int setoutsidetemp = 13;
	    private int setdhwtemp = 14;
	    private int setheatingcurve = 15;
	    private int setrh = 17;
	    private int setpresencemode = 19;
	    private int setdaynightmode = 19;
	    private int setfanmode = 20;
	    private int settings = 22;
	    private int latchstate = 23;
	    private int relaystate = 24;
	    private int relaystartenable = 25;
	    private int relaystart = 25;
	    private int mintemp = 26;
	    private int maxtemp = 27;
	    private int minoutsidetemp = 28;
	    private int maxoutsidetemp = 29;
	    private int mindhwtemp = 30;
	    private int maxdhwtemp = 31;
	    private int corrtemp = 32;
	    private int minrh = 33;
	    private int maxrh = 34;
	    private int corrh = 35;
	    /// <summary>
	    /// Paired bounds for the five remotes, occupying consecutive registers 36 to 45, with the
	    /// minimum first.
	    /// </summary>
	    private int minremote0 = 36;
	    private int maxremote0 = 37;
	    private int minremote1 = 38;
	    private int maxremote1 = 39;
	    private int minremote2 = 40;
	    private int maxremote2 = 41;
	    private int minremote3 = 42;
	    private int maxremote3 = 43;
	    private int minremote4 = 44;
	    private int maxremote4 = 45;
	    /// <summary>
	    /// Seven consecutive registers 48 to 54, followed by four step registers from 56.
	    /// </summary>
	    private int decplaces1 = 48;
	    private int decplaces2 = 49;
	    private int decplaces3 = 50;
	    private int decplaces4 = 51;
	    private int decplaces5 = 52;
	    private int decplaces6 = 53;
	    private int decplaces7 = 54;
	    private int step1 = 56;
	    private int step2 = 57;
	    private int step3 = 58;
	    private int step4 = 59;
	    private int mbtimeout = 60;
	    private int showmode = 61;
	    private int showtime = 62;
	    private int editreturntime = 62;
	    private int instantedit = 63;
	    private int quckeditmodenumber = 63;
	    private int longpushtime = 64;
	    private int allowedoperationmodes = 65;
	    private int presencemodeeditmask = 66;
	    private int daynightmodeeditmask = 66;
	    private int fanmodeeditmask = 67;
	    private int remotelocalsymbols0 = 70;
	    private int remotelocalsymbols1 = 71;
	    private int remotelocalsymbols2 = 72;
	    private int displaysymbols0 = 73;
	    private int displaysymbols1 = 74;
	    private int displaysymbols2 = 75;
	    /// <summary>
	    /// Clock registers; rtchodiny and rtcden share 77, and rtcdatum and rtcmesic share 78.
	    /// </summary>
	    private int rtcsekundy = 76;
	    private int rtchodiny = 77;
	    private int rtcden = 77;
	    private int rtcdatum = 78;
	    private int rtcmesic = 78;
	    private int rtcrok = 79;
	    /// <summary>
	    /// Each remote uses a block of four registers starting at 80 + 4 * N: the value register,
	    /// then its three symbol registers. For example, remote2 is 88, and its symbols are 89, 90
	    /// and 91.
	    /// </summary>
	    private int remote0 = 80;
	    private int remote0symbols0 = 81;
	    private int remote0symbols1 = 82;
	    private int remote0symbols2 = 83;
	    private int remote1 = 84;
	    private int remote1symbols0 = 85;
	    private int remote1symbols1 = 86;
	    private int remote1symbols2 = 87;
	    private int remote2 = 88;
	    private int remote2symbols0 = 89;
	    private int remote2symbols1 = 90;
	    private int remote2symbols2 = 91;
	    private int remote3 = 92;
	    private int remote3symbols0 = 93;
	    private int remote3symbols1 = 94;
	    private int remote3symbols2 = 95;
	    private int remote4 = 96;
	    private int remote4symbols0 = 97;
	    private int remote4symbols1 = 98;
	    private int remote4symbols2 = 99;

	    private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Reads the channel index before InitializeComponent, then opens the driver only after the
        /// designer controls exist, because CreateAndOpenChannelAndDriver disables
        /// webSettingsToolStripMenuItem for serial channels.
        /// </summary>
        public FormUI(FormTransferChannel frmTransfer)
        {
            channel = FormTransferChannel.kanal;
            this.frmTransfer = frmTransfer;
            InitializeComponent();
            CreateAndOpenChannelAndDriver();
        }


	    /// <summary>
	    /// Read-modify-write of a register: clears the bits in mask, ORs in setvalue, and writes
	    /// the result back. For example, if the register holds 0x00F0, mask is 0x0001 and setvalue
	    /// is 0x01, the result is 0x00F0 &amp; ~0x0001 = 0x00F0, then 0x00F0 | 0x01 = 0x00F1. Bits
	    /// of setvalue outside mask are ORed in as well. This method takes no lock of its own.
	    /// </summary>
	    private void SetMaskValue(long mask, long setvalue, int adress)
        {
            CreateAndRegisterVariables(adress);
            this.mDriver.UpdateItem(this.mStatusItem);

            this.longvalue = this.mStatus.GetInt64(ValueSelection.NewValue, out this.attributes, ValueTransformation.User);
            // On bad read quality the user is shown a message box and nothing is written, so a
            // stale or default value is never combined with the mask.
            if ((this.attributes.Quality & ValueQuality.Bad) == ValueQuality.Bad)
            {
                string LabelText = "Set error!";
                string CaptionText = "Set error!";
                MessageBoxButtons Buttons = MessageBoxButtons.OK;
                DialogResult Result = MessageBox.Show(LabelText, CaptionText, Buttons);
            }
            else
            {

                this.longvalue &= ~(mask);
                this.longvalue |= setvalue;
                // The new value goes into the modified slot of the variable, and WriteItem then
                // sends it using the WriteMultipleRegisters function set up in
                // CreateAndRegisterVariables.
                this.mStatus.SetInt64Value(ValueSelection.ModifiedValue, this.longvalue, this.attributes, ValueTransformation.User);
                this.mDriver.WriteItem(this.mStatusItem);
            }
            
        }

        /// <summary>
        /// Toggles the bits in mask within the relay register (6). For example, a register value of
        /// 0x05 with mask 0x04 has the bit set, so the bit is cleared and 0x01 is written. With
        /// mask 0x02 the bit is clear, so 0x07 is written.
        /// </summary>
        private void SetRelayValue(long mask)
        {
            // Locks on the form so that the shared mStatus and mStatusItem are not replaced by
            // another setter between the read and the write.
            Monitor.Enter(this);
            CreateAndRegisterVariables(relay);
            this.mDriver.UpdateItem(this.mStatusItem);

            RuntimeValueAttributes valueAttributes;
            long value = this.mStatus.GetInt64(ValueSelection.NewValue, out valueAttributes, ValueTransformation.User);

            // If any bit of mask is set, all bits of mask are cleared; otherwise all of them are
            // set. A multi-bit mask with only some bits set therefore ends up cleared.
            if ((value & mask) > 0)
            {
                value &= ~(mask);
            }
            else
            {
                value |= mask;
            }

            // The toggled value is always computed, but it is written only when the read quality
            // is not bad; otherwise the call does nothing and gives no message.
            if ((valueAttributes.Quality & ValueQuality.Bad) != ValueQuality.Bad)
            {
                this.mStatus.SetInt64Value(ValueSelection.ModifiedValue, value, valueAttributes, ValueTransformation.User);
                this.mDriver.WriteItem(this.mStatusItem);
            }
            Monitor.Exit(this);
        }

        /// <summary>
        /// Writes hodnota as the whole value of register registr. The preceding read only supplies
        /// the attributes passed to SetInt64Value; its value is discarded. The write is made
        /// whatever the read quality was.
        /// </summary>
        private void SetValue(long hodnota, int registr)
        {
            Monitor.Enter(this);
            CreateAndRegisterVariables(registr);
            this.mDriver.UpdateItem(this.mStatusItem);

            RuntimeValueAttributes valueAttributes;
            long value = this.mStatus.GetInt64(ValueSelection.NewValue, out valueAttributes, ValueTransformation.User);

            value = hodnota;

            this.mStatus.SetInt64Value(ValueSelection.ModifiedValue, value, valueAttributes, ValueTransformation.User);
            this.mDriver.WriteItem(this.mStatusItem);
            Monitor.Exit(this);
        }

        /// <summary>
        /// First sets bit 0 of register 2 through SetMaskValue. It then reads register registr and
        /// writes the same value straight back with the attributes of that read. If the register 2
        /// read has bad quality, the user sees a message box, but the second step still runs.
        /// </summary>
        private void SetValuetoeeprom(int registr)
        {
            Monitor.Enter(this);
            this.shortvalue = 0x01;
            // SetMaskValue is called while this method already holds the lock; Monitor is
            // re-entrant, so the same thread does not block itself.
            SetMaskValue(0x0001, 0x01, 2);

            CreateAndRegisterVariables(registr);
            this.mDriver.UpdateItem(this.mStatusItem);

            long value = this.mStatus.GetInt64(ValueSelection.NewValue, out this.attributes, ValueTransformation.User);

            this.mStatus.SetInt64Value(ValueSelection.ModifiedValue, value, this.attributes, ValueTransformation.User);
            this.mDriver.WriteItem(this.mStatusItem);
            Monitor.Exit(this);
        }

        /// <summary>
        /// Chooses the channel by the string in column 0 of FormMain.COMCHANNEL for this channel
        /// index. Serial uses mSerialChannel, while both "TCP" and "TCP Gate" use mTCPChannel. The
        /// timeout assignment at the end depends on one of the three branches having created
        /// mDriver.
        /// </summary>
        private void CreateAndOpenChannelAndDriver()
        {
            if (FormMain.COMCHANNEL[channel, 0] == "Serial")
            {
                this.mDriver = new ModbusUpdateDriver();
                this.mDriver.AssociatedChannel = FormTransferChannel.mSerialChannel[channel];
                this.mDriver.InitDriver(null);
                // For a serial channel the web settings menu item is disabled; the TCP branches
                // leave it as the designer set it.
                webSettingsToolStripMenuItem.Enabled = false;
            }
            if (FormMain.COMCHANNEL[channel, 0] == "TCP")
            {
                this.mDriver = new ModbusUpdateDriver();
                this.mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];
                this.mDriver.InitDriver(null);
            }
            if (FormMain.COMCHANNEL[channel, 0] == "TCP Gate")
            {
                this.mDriver = new ModbusUpdateDriver();
                this.mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];
                this.mDriver.InitDriver(null);
            }
            (this.mDriver.DriverParameters as ModbusDriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds(FormTransferChannel.timeout);
        }

        /// <summary>
        /// Builds a one-register variable for address registr on station realadresamoduluUI,
        /// reading with ReadHoldingRegister and writing with WriteMultipleRegisters at the same
        /// address. It replaces mStatus and mStatusItem and registers the new item with the driver.
        /// Each caller then uses UpdateItem or WriteItem on mStatusItem.
        /// </summary>
        private void CreateAndRegisterVariables(int registr)
        {
            this.mStatus = new Int64CommunicationVariable(String.Empty, String.Empty, ValueAccess.ReadWrite, 0L, Guid.Empty);
            ModbusHWAddress comParams = new ModbusHWAddress();
            comParams.StationNumber = Convert.ToByte(realadresamoduluUI);
            comParams.AnalogType = AnalogType.None;
            comParams.ReadFunctionCode = FunctionCode.ReadHoldingRegister;
            comParams.ReadStartingAddress = registr;
            // A quantity of one keeps each read to a single 16-bit register.
            comParams.ReadQuantityInputs = 1;

            comParams.WriteStartingAddress = registr;
            comParams.WriteFunctionCode = FunctionCode.WriteMultipleRegisters;
            this.mStatus.CommunicationParameters = comParams;
            this.mStatusItem = new UpdaterItem(this.mStatus);
            UpdaterItemsList DataToRegister = new UpdaterItemsList();
            DataToRegister.Add(mStatusItem);
            mDriver.RegisterData(DataToRegister);
        }

        /// <summary>
        /// Registers a block of length registers starting at startadress. For each index i, the
        /// read starts at startadress + i and spans length - i registers, so every window ends at
        /// the last register of the block. For example, startadress 0x10 and length 3 give (0x10,
        /// 3), (0x11, 2) and (0x12, 1).
        /// </summary>
        private void CreateAndRegisterVariables100(int startadress, int length)
        {
            this.m100Variables = new Int64CommunicationVariable[length];
            UpdaterItemsList DataToRegister = new UpdaterItemsList();
            for (int i = 0; i < length; i++)
            {
                if (i == 0)
                {
                    // At index 0, mStatus is recreated alongside the first block variable, so
                    // mStatusItem refers to the block start after this call.
                    this.mStatus = new Int64CommunicationVariable("M200 Stavy", String.Empty, ValueAccess.ReadWrite, 0L, Guid.Empty);
                }
                this.m100Variables[i] = new Int64CommunicationVariable(Convert.ToString(i), String.Empty, ValueAccess.ReadWrite, 0L, Guid.Empty);

                ModbusHWAddress comParams = new ModbusHWAddress();
                comParams.StationNumber = Convert.ToByte(realadresamoduluUI);
                comParams.AnalogType = AnalogType.None;
                comParams.ReadFunctionCode = FunctionCode.ReadHoldingRegister;
                comParams.ReadStartingAddress = startadress + i;
	            comParams.ReadQuantityInputs = length - i;
                if (i == 0)
                {
                    // mStatus and m100Variables[0] share this same ModbusHWAddress instance, so
                    // both describe the block start with the full length. No write address or
                    // write function is set for the block variables.
                    this.mStatus.CommunicationParameters = comParams;
                    this.mStatusItem = new UpdaterItem(this.mStatus);
                    DataToRegister.Add(mStatusItem);
                }

                this.m100Variables[i].CommunicationParameters = comParams;
                UpdaterItem m100VarItem = new UpdaterItem(this.m100Variables[i]);
                DataToRegister.Add(m100VarItem);
            }
	        // Everything is registered in one list: mStatusItem first, then each block item in
	        // index order.
	        mDriver.RegisterData(DataToRegister);

        }

        /// <summary>
        /// Reads the station's identity and configuration in a fixed order: firmware, user mode,
        /// module type, address, baud rate, then settings.
        /// </summary>
        private void readsettings()
        {
            allowwrite = false;
            readfirmware();
            readusermode();
            readmodule();
            readaddress();
            readbaudrate();
            readnastaveni();
            // For any station address above 1, the initialization group box is disabled.
            if (realadresamoduluUI > 1)
            {
                GbInitialization.Enabled = false;
            }

            allowwrite = true;
        }

        /// <summary>
        /// Shows register 1 as the firmware value and register 2 in Tb_CFFirmware, each formatted
        /// as decimal followed by hex in parentheses. For example, 135 is shown as "135 (87)". Read
        /// quality is not checked here, so whatever value comes back is displayed.
        /// </summary>
        private void readfirmware()
        {
            CreateAndRegisterVariables(1);
            this.mDriver.UpdateItem(this.mStatusItem);

            this.longvalue = this.mStatus.GetInt64(ValueSelection.NewValue, out this.attributes, ValueTransformation.User);

	        // Values below 0x86 (134 decimal) trigger a warning box and a red background on the
	        // firmware field; the field is still filled in afterwards.
	        if(longvalue < 0x86)
	        {
		        string LabelText = "Old version of firmware! Some functions may not be available.";
		        string CaptionText = "Old version of firmware!";
		        MessageBoxButtons Buttons = MessageBoxButtons.OK;
		        DialogResult Result = MessageBox.Show(LabelText, CaptionText, Buttons);
	            TbFirmwareHex.BackColor = Color.Red;
	        }

            LbFirmware.Text = "Firmware: ";
            TbFirmwareHex.Text = Convert.ToString(longvalue) + " (" + String.Format("{0:X}", longvalue) + ")";

            CreateAndRegisterVariables(2);
            this.mDriver.UpdateItem(this.mStatusItem);

            this.longvalue = this.mStatus.GetInt64(ValueSelection.NewValue, out this.attributes, ValueTransformation.User);

            Tb_CFFirmware.Text = Convert.ToString(longvalue) + " (" + String.Format("{0:X}", longvalue) + ")";
        }

        /// <summary>
        /// Reads register 0 through a one-register block and maps the value to a module name. The
        /// name goes into the form title (with the station address in parentheses) and into
        /// LbModul, and showcontrol is called with the value cast to ushort. For example, 0x0241
        /// read from station 5 gives the title "UI041 (5)".
        /// </summary>
        private void readmodule()
        {
            CreateAndRegisterVariables100(0x0000, 1);

            this.mDriver.UpdateItem(this.mStatusItem);

            // The value is taken from m100Variables[0] after updating mStatusItem; both were
            // registered with the same address parameters in CreateAndRegisterVariables100.
            this.longvalue = this.m100Variables[0x0000].GetInt64(ValueSelection.NewValue, out this.attributes, ValueTransformation.User);

            TbModulHexa.Text = Convert.ToString(longvalue) + " (" + String.Format("{0:X}", longvalue) + ")";
            // Label is simply another reference to this form, so setting Label.Text changes the
            // window title.
            FormUI Label = this;
            // The background is reset before matching, so a red highlight left by an earlier
            // unknown value is cleared when a known code is read.
            TbModulHexa.BackColor = SystemColors.Control;
            // Each branch compares the full value, so only these exact codes are recognised; any
            // other value, including 0 from a failed read, falls through to the final else.
            if (this.longvalue == 0x1201)
            {
                Label.Text = "UX011 (" + Convert.ToString(realadresamoduluUI) + ")";
                LbModul.Text = "UX011";
                showcontrol((ushort)longvalue);
            }
            else if (this.longvalue == 0x1220)
            {
                Label.Text = "UX015 (" + Convert.ToString(realadresamoduluUI) + ")";
                LbModul.Text = "UX015";
                showcontrol((ushort)longvalue);
            }
            else if (this.longvalue == 0x1241)
            {
                Label.Text = "UX041 (" + Convert.ToString(realadresamoduluUI) + ")";
                LbModul.Text = "UX041";
                showcontrol((ushort)longvalue);
            }
            else if (this.longvalue == 0x1245)
            {
                Label.Text = "UX045 (" + Convert.ToString(realadresamoduluUI) + ")";
                LbModul.Text = "UX045";
                showcontrol((ushort)longvalue);
            }
            else if (this.longvalue == 0x0200)
            {
                Label.Text = "UI010 (" + Convert.ToString(realadresamoduluUI) + ")";
                LbModul.Text = "UI010";
                showcontrol((ushort)longvalue);
            }
            else if (this.longvalue == 0x0201)
            {
                Label.Text = "UI011 (" + Convert.ToString(realadresamoduluUI) + ")";
                LbModul.Text = "UI011";
                showcontrol((ushort)longvalue);
            }
            else if (this.longvalue == 0x0202)
            {
                Label.Text = "UI012 (" + Convert.ToString(realadresamoduluUI) + ")";
                LbModul.Text = "UI012";
                showcontrol((ushort)longvalue);
            }
            else if (this.longvalue == 0x0220)
            {
                Label.Text = "UI020 (" + Convert.ToString(realadresamoduluUI) + ")";
                LbModul.Text = "UI020";
                showcontrol((ushort)longvalue);
            }
            else if (this.longvalue == 0x0241)
            {
                Label.Text = "UI041 (" + Convert.ToString(realadresamoduluUI) + ")";
                LbModul.Text = "UI041";
                showcontrol((ushort)longvalue);
            }
            else if (this.longvalue == 0x0242)
            {
                Label.Text = "UI042 (" + Convert.ToString(realadresamoduluUI) + ")";
                LbModul.Text = "UI042";
                showcontrol((ushort)longvalue);
            }
            else if (this.longvalue == 0x0245)
            {
                Label.Text = "UI045 (" + Convert.ToString(realadresamoduluUI) + ")";
                LbModul.Text = "UI045";
                showcontrol((ushort)longvalue);
            }
            else if (this.longvalue == 0x0251)
            {
                Label.Text = "UI051 (" + Convert.ToString(realadresamoduluUI) + ")";
                LbModul.Text = "UI051";
                showcontrol((ushort)longvalue);
            }
            else if (this.longvalue == 0x0252)
            {
                Label.Text = "UI052 (" + Convert.ToString(realadresamoduluUI) + ")";
                LbModul.Text = "UI052";
                showcontrol((ushort)longvalue);
            }
            else if (this.longvalue == 0x0255)
            {
                Label.Text = "UI055 (" + Convert.ToString(realadresamoduluUI) + ")";
                LbModul.Text = "UI055";
                showcontrol((ushort)longvalue);
            }
            else if (this.longvalue == 0x0261)
            {
                Label.Text = "UI061 (" + Convert.ToString(realadresamoduluUI) + ")";
                LbModul.Text = "UI061";
                showcontrol((ushort)longvalue);
            }
            else if (this.longvalue == 0x0262)
            {
                Label.Text = "UI062 (" + Convert.ToString(realadresamoduluUI) + ")";
                LbModul.Text = "UI062";
                showcontrol((ushort)longvalue);
            }
            else if (this.longvalue == 0x0265)
            {
                Label.Text = "UI065 (" + Convert.ToString(realadresamoduluUI) + ")";
                LbModul.Text = "UI065";
                showcontrol((ushort)longvalue);
            }
            else if (this.longvalue == 0x0271)
            {
                Label.Text = "UI071 (" + Convert.ToString(realadresamoduluUI) + ")";
                LbModul.Text = "UI071";
                showcontrol((ushort)longvalue);
            }
            else if (this.longvalue == 0x0272)
            {
                Label.Text = "UI072 (" + Convert.ToString(realadresamoduluUI) + ")";
                LbModul.Text = "UI072";
                showcontrol((ushort)longvalue);
            }
            else if (this.longvalue == 0x0275)
            {
                Label.Text = "UI075 (" + Convert.ToString(realadresamoduluUI) + ")";
                LbModul.Text = "UI075";
                showcontrol((ushort)longvalue);
            }
            else if (this.longvalue == 0x0281)
            {
                Label.Text = "UI081 (" + Convert.ToString(realadresamoduluUI) + ")";
                LbModul.Text = "UI081";
                showcontrol((ushort)longvalue);
            }
            else if (this.longvalue == 0x0282)
            {
                Label.Text = "UI082 (" + Convert.ToString(realadresamoduluUI) + ")";
                LbModul.Text = "UI082";
                showcontrol((ushort)longvalue);
            }
            else if (this.longvalue == 0x0285)
            {
                Label.Text = "UI085 (" + Convert.ToString(realadresamoduluUI) + ")";
                LbModul.Text = "UI085";
                showcontrol((ushort)longvalue);
            }
            else if (this.longvalue == 0x0601)
            {
                Label.Text = "UI511 (" + Convert.ToString(realadresamoduluUI) + ")";
                LbModul.Text = "UI511";
                showcontrol((ushort)longvalue);
            }
            else if (this.longvalue == 0x0602)
            {
                Label.Text = "UI512 (" + Convert.ToString(realadresamoduluUI) + ")";
                LbModul.Text = "UI512";
                showcontrol((ushort)longvalue);
            }
            else if (this.longvalue == 0x0620)
            {
                Label.Text = "UI520 (" + Convert.ToString(realadresamoduluUI) + ")";
                LbModul.Text = "UI520";
                showcontrol((ushort)longvalue);
            }
            else if (this.longvalue == 0x0641)
            {
                Label.Text = "UI541 (" + Convert.ToString(realadresamoduluUI) + ")";
                LbModul.Text = "UI541";
                showcontrol((ushort)longvalue);
            }
            else if (this.longvalue == 0x0642)
            {
                Label.Text = "UI542 (" + Convert.ToString(realadresamoduluUI) + ")";
                LbModul.Text = "UI542";
                showcontrol((ushort)longvalue);
            }
            else if (this.longvalue == 0x0645)
            {
                Label.Text = "UI545 (" + Convert.ToString(realadresamoduluUI) + ")";
                LbModul.Text = "UI545";
                showcontrol((ushort)longvalue);
            }
            else if (this.longvalue == 0x0651)
            {
                Label.Text = "UI551 (" + Convert.ToString(realadresamoduluUI) + ")";
                LbModul.Text = "UI551";
                showcontrol((ushort)longvalue);
            }
            else if (this.longvalue == 0x0652)
            {
                Label.Text = "UI552 (" + Convert.ToString(realadresamoduluUI) + ")";
                LbModul.Text = "UI552";
                showcontrol((ushort)longvalue);
            }
            else if (this.longvalue == 0x0655)
            {
                Label.Text = "UI555 (" + Convert.ToString(realadresamoduluUI) + ")";
                LbModul.Text = "UI555";
                showcontrol((ushort)longvalue);
            }
            else if (this.longvalue == 0x0661)
            {
                Label.Text = "UI561 (" + Convert.ToString(realadresamoduluUI) + ")";
                LbModul.Text = "UI561";
                showcontrol((ushort)longvalue);
            }
            else if (this.longvalue == 0x0662)
            {
                Label.Text = "UI562 (" + Convert.ToString(realadresamoduluUI) + ")";
                LbModul.Text = "UI562";
                showcontrol((ushort)longvalue);
            }
            else if (this.longvalue == 0x0665)
            {
                Label.Text = "UI565 (" + Convert.ToString(realadresamoduluUI) + ")";
                LbModul.Text = "UI565";
                showcontrol((ushort)longvalue);
            }
            else if (this.longvalue == 0x0671)
            {
                Label.Text = "UI571 (" + Convert.ToString(realadresamoduluUI) + ")";
                LbModul.Text = "UI571";
                showcontrol((ushort)longvalue);
            }
            else if (this.longvalue == 0x0672)
            {
                Label.Text = "UI572 (" + Convert.ToString(realadresamoduluUI) + ")";
                LbModul.Text = "UI572";
                showcontrol((ushort)longvalue);
            }
            else if (this.longvalue == 0x0675)
            {
                Label.Text = "UI575 (" + Convert.ToString(realadresamoduluUI) + ")";
                LbModul.Text = "UI575";
                showcontrol((ushort)longvalue);
            }
            else if (this.longvalue == 0x0681)
            {
                Label.Text = "UI581 (" + Convert.ToString(realadresamoduluUI) + ")";
                LbModul.Text = "UI581";
                showcontrol((ushort)longvalue);
            }
            else if (this.longvalue == 0x0682)
            {
                Label.Text = "UI582 (" + Convert.ToString(realadresamoduluUI) + ")";
                LbModul.Text = "UI582";
                showcontrol((ushort)longvalue);
            }
            else if (this.longvalue == 0x0685)
            {
                Label.Text = "UI585 (" + Convert.ToString(realadresamoduluUI) + ")";
                LbModul.Text = "UI585";
                showcontrol((ushort)longvalue);
            }
            else if (this.longvalue == 0x0701)
            {
                Label.Text = "UI611 (" + Convert.ToString(realadresamoduluUI) + ")";
                LbModul.Text = "UI611";
                showcontrol((ushort)longvalue);
            }
            else if (this.longvalue == 0x0702)
            {
                Label.Text = "UI612 (" + Convert.ToString(realadresamoduluUI) + ")";
                LbModul.Text = "UI612";
                showcontrol((ushort)longvalue);
            }
            else if (this.longvalue == 0x0720)
            {
                Label.Text = "UI620 (" + Convert.ToString(realadresamoduluUI) + ")";
                LbModul.Text = "UI620";
                showcontrol((ushort)longvalue);
            }
            else if (this.longvalue == 0x0741)
            {
                Label.Text = "UI641 (" + Convert.ToString(realadresamoduluUI) + ")";
                LbModul.Text = "UI641";
                showcontrol((ushort)longvalue);
            }
            else if (this.longvalue == 0x0742)
            {
                Label.Text = "UI642 (" + Convert.ToString(realadresamoduluUI) + ")";
                LbModul.Text = "UI642";
                showcontrol((ushort)longvalue);
            }
            else if (this.longvalue == 0x0745)
            {
                Label.Text = "UI645 (" + Convert.ToString(realadresamoduluUI) + ")";
                LbModul.Text = "UI645";
                showcontrol((ushort)longvalue);
            }
            else if (this.longvalue == 0x0751)
            {
                Label.Text = "UI651 (" + Convert.ToString(realadresamoduluUI) + ")";
                LbModul.Text = "UI651";
                showcontrol((ushort)longvalue);
            }
            else if (this.longvalue == 0x0752)
            {
                Label.Text = "UI652 (" + Convert.ToString(realadresamoduluUI) + ")";
                LbModul.Text = "UI652";
                showcontrol((ushort)longvalue);
            }
            else if (this.longvalue == 0x0755)
            {
                Label.Text = "UI655 (" + Convert.ToString(realadresamoduluUI) + ")";
                LbModul.Text = "UI655";
                showcontrol((ushort)longvalue);
            }
            else if (this.longvalue == 0x0761)
            {
                Label.Text = "UI661 (" + Convert.ToString(realadresamoduluUI) + ")";
                LbModul.Text = "UI661";
                showcontrol((ushort)longvalue);
            }
            else if (this.longvalue == 0x0762)
            {
                Label.Text = "UI662 (" + Convert.ToString(realadresamoduluUI) + ")";
                LbModul.Text = "UI662";
                showcontrol((ushort)longvalue);
            }
            else if (this.longvalue == 0x0765)
            {
                Label.Text = "UI665 (" + Convert.ToString(realadresamoduluUI) + ")";
                LbModul.Text = "UI665";
                showcontrol((ushort)longvalue);
            }
            else if (this.longvalue == 0x0771)
            {
                Label.Text = "UI671 (" + Convert.ToString(realadresamoduluUI) + ")";
                LbModul.Text = "UI671";
                showcontrol((ushort)longvalue);
            }
            else if (this.longvalue == 0x0772)
            {
                Label.Text = "UI672 (" + Convert.ToString(realadresamoduluUI) + ")";
                LbModul.Text = "UI672";
                showcontrol((ushort)longvalue);
            }
            else if (this.longvalue == 0x0775)
            {
                Label.Text = "UI675 (" + Convert.ToString(realadresamoduluUI) + ")";
                LbModul.Text = "UI675";
                showcontrol((ushort)longvalue);
            }
            else if (this.longvalue == 0x0781)
            {
                Label.Text = "UI681 (" + Convert.ToString(realadresamoduluUI) + ")";
                LbModul.Text = "UI681";
                showcontrol((ushort)longvalue);
            }
            else if (this.longvalue == 0x0782)
            {
                Label.Text = "UI682 (" + Convert.ToString(realadresamoduluUI) + ")";
                LbModul.Text = "UI682";
                showcontrol((ushort)longvalue);
            }
            else if (this.longvalue == 0x0785)
            {
                Label.Text = "UI685 (" + Convert.ToString(realadresamoduluUI) + ")";
                LbModul.Text = "UI685";
                showcontrol((ushort)longvalue);
            }
            else
            {
                Label.Text = "??? (" + Convert.ToString(realadresamoduluUI) + ")";
                TbModulHexa.Text = Convert.ToString(longvalue) + " (" + String.Format("{0:X}", longvalue) + ")";
                TbModulHexa.BackColor = Color.Red;
            }

        }
    }
}
