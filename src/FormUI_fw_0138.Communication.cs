/*
 * Runs a configuration form for one device over Modbus. It reads the device's holding registers
 * and fills the form's controls, and it writes single registers back. The constructor picks the
 * channel and builds the driver. The load handler sets the layout for the user mode, runs the
 * readsettings chain, adds a summary table to FormMain.FormResume and starts ReadingTimer. Every
 * read or write first rebuilds the registered variables, which replaces the shared fields mStatus,
 * mStatusItem and m100Variables. Each register step is therefore register, then UpdateItem, then
 * read, with nothing else registered in between. Closing the form removes its block and stops the
 * timer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

namespace Caldelio
{
    public partial class FormUI_fw_0138
    {
        /// <summary>
        /// Holding-register numbers, passed as Modbus starting addresses to the register helpers
        /// below. Some names share a number: statusMSB and statusLSB are both 2, relaystart and
        /// relaystartenable are both 25, and rtchodiny and rtcden are both 77.
        /// </summary>
        int showmode = 61;
        int den;
        /// <summary>
        /// Baud code taken from the high byte of register 3 by readbaudrate; codes 10 to 17 map to
        /// a rate shown in CbBaudrate.
        /// </summary>
        private int br;
        /// <summary>
        /// Set once at load from the width of the system frame border.
        /// </summary>
        int bordersize;
        /// <summary>
        /// Firmware values that readfirmware marks as supported; any other value read from register
        /// 1 gets the red warning.
        /// </summary>
        List<int> fwlist = new List<int> {138};
        int quckeditmodenumber = 63;
        int relaystate = 24;
        int relaystart = 25;
        int decplaces7 = 54;
        int decplaces6 = 53;
        int decplaces5 = 52;
        int decplaces2 = 49;
        int minremote4 = 44;
        int maxremote2 = 41;
        int step4 = 59;
        int showtime = 62;
        int setrh = 17;
        int remote4 = 96;
        int remote3 = 92;
        int remote1symbols0 = 85;
        int minrh = 33;
        int minremote3 = 42;
        int maxrh = 34;
        int maxremote4 = 45;
        int maxremote3 = 43;
        int corrh = 35;
        int statusMSB = 2;
        int settings = 22;
        int setheatingcurve = 15;
        int statusLSB = 2;
        int setfanmode = 20;
        int setdaynightmode = 19;
        int rtcsekundy = 76;
        int rtcrok = 79;
        int rtcmesic = 78;
        int rtchodiny = 77;
        int rtcden = 77;
        int rtcdatum = 78;
        int remote4symbols2 = 99;
        int remote4symbols1 = 98;
        int remote4symbols0 = 97;
        int remote3symbols2 = 95;
        int remote3symbols1 = 94;
        int remote3symbols0 = 93;
        int remote2symbols2 = 91;
        int remote2symbols1 = 90;
        int remote2symbols0 = 89;
        int remote1symbols2 = 87;
        int remote1symbols1 = 86;
        int remote0symbols2 = 83;
        int remote0symbols1 = 82;
        int remote0symbols0 = 81;
        int remote0 = 80;
        int relaystartenable = 25;
        int presencemodeeditmask = 66;
        int minremote0 = 36;
        int mbtimeout = 60;
        int maxremote0 = 37;
        int longpushtime = 64;
        int latchstate = 23;
        int latchenable = 6;
        int instantedit = 63;
        int fanmodeeditmask = 67;
        int editreturntime = 62;
        int allowedoperationmodes = 65;
        int settemp = 10;
        int serialportsettings = 4;
        int decplaces1 = 48;

        /// <summary>
        /// Takes the channel index from the static FormTransferChannel.kanal, not from the passed
        /// form. The index must be set before CreateAndOpenChannelAndDriver runs, because that
        /// method indexes FormMain.COMCHANNEL and the channel arrays with it. InitializeComponent
        /// comes first because driver setup changes a menu item's Enabled flag.
        /// </summary>
        public FormUI_fw_0138(FormTransferChannel frmTransfer)
        {
            channel = FormTransferChannel.kanal;
            this.frmTransfer = frmTransfer;

            InitializeComponent();
            CreateAndOpenChannelAndDriver();

        }

        /// <summary>
        /// Single driver for this form. Every register helper calls RegisterData on it again before
        /// each read or write.
        /// </summary>
        private ModbusUpdateDriver mDriver;
        /// <summary>
        /// The item passed to UpdateItem and WriteItem. Each call to either register helper
        /// replaces it, so it always refers to the register or block registered last.
        /// </summary>
        private UpdaterItem mStatusItem;
        private Int64CommunicationVariable mStatus;
        private long longvalue;
        private long longvalue2;
        private long longvalue3;
        private long longvalue4;
        /// <summary>
        /// One variable per register of the last block registered by CreateAndRegisterVariables100;
        /// index k holds register startadress+k.
        /// </summary>
        private Int64CommunicationVariable[] m100Variables;
        /// <summary>
        /// Cleared while readsettings fills the controls and set again once all reads have
        /// finished.
        /// </summary>
        private bool allowwrite;
        /// <summary>
        /// Station number sent with every request, copied from FormTransferChannel.adress at load.
        /// Convert.ToByte throws OverflowException if it lies outside 0 to 255.
        /// </summary>
        private int realadresamoduluUI;
        /// <summary>
        /// Address the device reports in the low byte of register 3. It is compared with the
        /// station number in readaddress.
        /// </summary>
        private int readadresamoduluUI;
        private int channel;
        private ushort shortvalue;
        public string cassec;
        public string casmin;
        private FormTransferChannel frmTransfer;
        /// <summary>
        /// Shared quality attributes written by the last read that used this field.
        /// </summary>
        private RuntimeValueAttributes attributes;

        /// <summary>
        /// Changes only the bits in mask by reading the register, changing it and writing it back.
        /// For example, a current value 0x00A5 with mask 0x000F and setvalue 0x0003 gives (0x00A5
        /// &amp; ~0x000F) | 0x0003 = 0x00A3. setvalue is ORed in without masking, so any bit it
        /// carries outside mask is also set.
        /// </summary>
        private void SetMaskValue(long mask, long setvalue, Int32 adress)
        {
            CreateAndRegisterVariables(adress);
            // Fetches the live register contents, so the bits outside mask are written back as the
            // device holds them.
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.ApplyNumericalRescale);
            // On a bad-quality read the method shows a message and returns before writing
            // anything, so the register is not overwritten with a stale value.
            if ((attributes.Quality & ValueQuality.Bad) == ValueQuality.Bad)
            {
                string message = ("Set error!");
                string caption = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                return;
            }
            longvalue = longvalue & ~mask;
            longvalue = longvalue | setvalue;
            // The new value goes into the WriteValue slot with the attributes from the read.
            // WriteItem then sends it with function 16 to the same address.
            mStatus.SetInt64Value(ValueSelection.WriteValue, longvalue, attributes, ValueTransformation.ApplyNumericalRescale);
            mDriver.WriteItem(mStatusItem);
        }

        /// <summary>
        /// Writes hodnota as the full register value. The lock on the form keeps two callers from
        /// interleaving on the shared mStatus and mStatusItem between register, read and write.
        /// </summary>
        private void SetValue(long hodnota, Int32 registr)
        {
            Monitor.Enter(this);
            try
            {
            CreateAndRegisterVariables(registr);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            // The read here only supplies the attributes handed to SetInt64Value. Unlike
            // SetMaskValue, the quality is not checked, and the value read is replaced on the next
            // line.
            long ldat = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.ApplyNumericalRescale);
            
            ldat = hodnota;
           
            mStatus.SetInt64Value(ValueSelection.WriteValue, ldat, attributes, ValueTransformation.ApplyNumericalRescale);
            mDriver.WriteItem(mStatusItem);
            }
            finally
            {
            // Runs in finally, so the lock is released even when the driver throws.
            Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Builds a ModbusUpdateDriver on the channel named in FormMain.COMCHANNEL[channel, 0].
        /// "Serial" uses the serial channel array; "TCP" and "TCPGate" both use the TCP channel
        /// array. If none of the three strings matches, mDriver stays null, and setting
        /// MaxTelegramDuration from FormTransferChannel.timeout at the end throws
        /// NullReferenceException.
        /// </summary>
        private void CreateAndOpenChannelAndDriver()
        {
             //Create driver
            if (FormMain.COMCHANNEL[channel, 0] == "Serial")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mSerialChannel[channel];
                mDriver.InitDriver(null);     
                // The web settings menu is disabled only on the serial path. On the TCP paths it
                // keeps the state the designer gave it.
                webSettingsToolStripMenuItem.Enabled = false;
            }

            if (FormMain.COMCHANNEL[channel, 0] == "TCP")
            {
                    mDriver = new ModbusUpdateDriver();
                    mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];
                    mDriver.InitDriver(null);
            }

            if (FormMain.COMCHANNEL[channel, 0] == "TCPGate")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];
                mDriver.InitDriver(null);
            }
            ((ModbusDriverParameters)mDriver.DriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds(FormTransferChannel.timeout);
        }

        /// <summary>
        /// Registers a fresh one-register variable at registr. Reads use function 3 with quantity
        /// 1, and writes use function 16 at the same address. It replaces mStatus and mStatusItem
        /// and registers a new list that holds only this item.
        /// </summary>
        private void CreateAndRegisterVariables(Int32 registr)
        {
            //Create variables
            mStatus = new Int64CommunicationVariable("", "", ValueAccess.Read, 0, Guid.Empty);

            ModbusHWAddress hwAddress = new ModbusHWAddress();
            // The station number is converted on every call, so a change to realadresamoduluUI
            // applies to the next request.
            hwAddress.StationNumber = Convert.ToByte(realadresamoduluUI);
            hwAddress.AnalogType = AnalogType.Holding;
            hwAddress.ReadFunctionCode = FunctionCode._3ReadHoldingRegister;
            hwAddress.ReadStartingAddress = registr;
            hwAddress.ReadQuantityInputs = 1;
            hwAddress.WriteStartingAddress = registr;
            hwAddress.WriteFunctionCode = FunctionCode._16WriteMultipleRegisters;
            mStatus.CommunicationParameters = hwAddress;
            mStatusItem = new UpdaterItem(mStatus);
            UpdaterItemsList updateItems = new UpdaterItemsList();
            updateItems.Add(mStatusItem);
            mDriver.RegisterData(updateItems);
        }

        /// <summary>
        /// Registers a block of length consecutive holding registers, read only. Variable i starts
        /// at startadress+i with quantity length-i, so element 0 spans the whole block. For
        /// example, startadress 10 and length 6 give element 0 at 10 with quantity 6 and element 5
        /// at 15 with quantity 1. Callers update only mStatusItem and then read the values from
        /// m100Variables.
        /// </summary>
        private void CreateAndRegisterVariables100(Int32 startadress, Int32 length)
        {
            m100Variables = new Int64CommunicationVariable[length];
            UpdaterItemsList updateItems = new UpdaterItemsList();
            for (int i = 0; i < length; i++)
            {
                // mStatus is created only on the first pass. It becomes the item that callers pass
                // to UpdateItem for the block.
                if (i == 0) { mStatus = new Int64CommunicationVariable("M200 Stavy", "", ValueAccess.Read, 0, Guid.Empty); }
                m100Variables[i] = new Int64CommunicationVariable(i.ToString(), "", ValueAccess.Read, 0, Guid.Empty);
                ModbusHWAddress hwAddress = new ModbusHWAddress();
                hwAddress.StationNumber = Convert.ToByte(realadresamoduluUI);
                hwAddress.AnalogType = AnalogType.Holding;
                hwAddress.ReadFunctionCode = FunctionCode._3ReadHoldingRegister;
                hwAddress.ReadStartingAddress = startadress+i;
                // Quantity shrinks as the start address grows, so every element's span ends at the
                // last register of the block.
                hwAddress.ReadQuantityInputs = length-i;
                if (i == 0)
                {
                    // mStatus and m100Variables[0] share this same address object, so both
                    // describe the whole block from startadress.
                    mStatus.CommunicationParameters = hwAddress;
                    mStatusItem = new UpdaterItem(mStatus);
                    updateItems.Add(mStatusItem);
                }
                m100Variables[i].CommunicationParameters = hwAddress;
                UpdaterItem newitem = new UpdaterItem(m100Variables[i]);
                updateItems.Add(newitem);  
            }
            mDriver.RegisterData(updateItems);
        }

        /// <summary>
        /// Fills the form in a fixed order: firmware, layout, module id and visible groups,
        /// address, baud rate, then temperatures. readaddress and readbaudrate run after
        /// readmodule, which has already chosen which panels are visible.
        /// </summary>
        void readsettings()
        {
            allowwrite = false;
            readfirmware();
            readusermode();
            readmodule();
            readaddress();
            readbaudrate();
            readnastaveni();
            // Any station address above 1 disables the initialization group.
            if (realadresamoduluUI > 1)
            {
                GbInitialization.Enabled = false;
            }

            allowwrite = true;
        }

        /// <summary>
        /// Reads register 1 as the firmware value. For 138 it shows "138 (8A)" on a green
        /// background. On a bad-quality read it reports an error and returns before the support
        /// check.
        /// </summary>
        void readfirmware()
        {

            CreateAndRegisterVariables100(1, 1);
            mDriver.UpdateItem(mStatusItem);
            Int32 fw = (Int32)m100Variables[0].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.ApplyNumericalRescale);
            if ((attributes.Quality & ValueQuality.Bad) == ValueQuality.Bad)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                LbFirmware.Text = "Firmware: ";
                TbFirmwareHex.Text = "Read error!";
                TbFirmwareHex.BackColor = Color.Red;
                return;
            }
            // List membership is the only test, so any value not in fwlist shows the warning
            // dialog and the red background.
            if (fwlist.Contains(fw))
            {
                TbFirmwareHex.BackColor = System.Drawing.Color.LightGreen;
                toolTip1.SetToolTip(this.TbFirmwareHex, "Firmware supported");
            }
            else
            {
                string message = ("Unsupported version of firmware! Some functions may not be available.");
                string caption = "Unsupported version of firmware!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                TbFirmwareHex.BackColor = Color.Red;
                toolTip1.SetToolTip(this.TbFirmwareHex, "Unsupported version of firmware!");
            }
            LbFirmware.Text = "Firmware: ";
            TbFirmwareHex.Text = Convert.ToString(fw) + " (" + string.Format("{0:X}", fw) + ")";
        }

        /// <summary>
        /// Sets the window size and the visibility of the service controls from
        /// FormMain.programuser. Only "lite", "service" and "user" are handled; any other value
        /// leaves the layout as it was. The load handler calls this method and readsettings calls
        /// it again.
        /// </summary>
        void readusermode()
        {
            if (FormMain.programuser == "lite")
            {
                ChangeFormSize(310, 470);
                LbBaudrate.Visible = false;
                CbBaudrate.Visible = false;
                GbInitialization.Visible = false;
                PbMinSize.Visible = false;
                PbMaxSize.Visible = false;
                tabControl1.Visible = false;
            }
            if (FormMain.programuser == "service")
            {
                ChangeFormSize(765, 590);
                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                GbInitialization.Visible = true;
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
                tabControl1.Visible = true;
            }
            if (FormMain.programuser == "user")
            {
                ChangeFormSize(765, 470);
                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
                GbInitialization.Visible = false;
                tabControl1.Visible = true;
            } 
        }

        /// <summary>
        /// Reads register 0 as the module id and shows it in decimal and hex. The value is used
        /// without a quality check.
        /// </summary>
        void readmodule()
        {
            CreateAndRegisterVariables100(0, 1);
            mDriver.UpdateItem(mStatusItem);
            longvalue = m100Variables[0].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.ApplyNumericalRescale);
            TbModulHexa.Text = Convert.ToString(longvalue) + " (" + string.Format("{0:X}", longvalue) + ")";
            string[] lt = this.Text.Split('(');
            LbModul.Text = "Module id:";
            TbModulHexa.BackColor = SystemColors.Control;

            // The cast keeps only the low 16 bits of the value, which are then compared against
            // the id tables in showcontrol.
            showcontrol((UInt16)longvalue);
        }

        /// <summary>
        /// Shows or hides groups of controls according to which id tables contain id. The blocks
        /// run in sequence, and several controls appear in more than one block, so a later block
        /// can undo an earlier one. For id 0x202, simpledo1 shows Gb_Digital_DigitalOutputs, but
        /// 0x202 is not in simpledo2, so that block hides it again along with both DO2 panels.
        /// </summary>
        void showcontrol(UInt16 id)
        {
            UInt16[] simplestat = { 0x200, 0x201, 0x202, 0x220, 0x241, 0x242, 0x245, 0x601, 0x602, 0x620, 0x641, 0x642, 0x645, 0x701, 0x702, 0x720, 0x741, 0x742, 0x745 };
            UInt16[] simplerko = { 0x202, 0x220, 0x242, 0x245, 0x252, 0x255, 0x262, 0x265, 0x272, 0x275, 0x282, 0x285, 0x602, 0x620, 0x642, 0x645, 0x652, 0x655, 0x662, 0x665, 0x672, 0x675, 0x682, 0x685, 0x702, 0x720, 0x742, 0x745, 0x752, 0x755, 0x762, 0x765, 0x772, 0x775, 0x782, 0x785, 0x1220, 0x1245 };
            UInt16[] simplehum = { 0x241, 0x242, 0x245, 0x261, 0x262, 0x265, 0x281, 0x282, 0x285, 0x641, 0x642, 0x645, 0x661, 0x662, 0x665, 0x681, 0x682, 0x685, 0x741, 0x742, 0x745, 0x761, 0x762, 0x765, 0x781, 0x782, 0x785 };
            UInt16[] simpledo1 = { 0x202, 0x220, 0x242, 0x245, 0x252, 0x255, 0x262, 0x265, 0x272, 0x275, 0x282, 0x285, 0x602, 0x620, 0x642, 0x645, 0x652, 0x655, 0x662, 0x665, 0x672, 0x675, 0x682, 0x685, 0x702, 0x720, 0x742, 0x745, 0x752, 0x755, 0x762, 0x765, 0x772, 0x775, 0x782, 0x785, 0x1201, 0x1220, 0x1241, 0x1245 };
            UInt16[] simpledo2 = { 0x220, 0x245, 0x255, 0x265, 0x275, 0x285, 0x620, 0x645, 0x655, 0x665, 0x675, 0x685, 0x720, 0x745, 0x755, 0x765, 0x775, 0x785, 0x1201, 0x1220, 0x1241, 0x1245 };
            UInt16[] simpledi1 = { 0x202, 0x220, 0x245, 0x255, 0x265, 0x272, 0x275, 0x285, 0x620, 0x645, 0x655, 0x665, 0x675, 0x685, 0x720, 0x745, 0x755, 0x765, 0x775, 0x785, 0x1201, 0x1220, 0x1241, 0x1245 };
            UInt16[] simpledo3 = { 0x1201, 0x1220, 0x1241, 0x1245 };
            UInt16[] CF = { 0x601, 0x602, 0x620, 0x641, 0x642, 0x645, 0x651, 0x652, 0x655, 0x661, 0x662, 0x665, 0x671, 0x672, 0x675, 0x681, 0x682, 0x685, 0x701, 0x702, 0x720, 0x741, 0x742, 0x745, 0x751, 0x752, 0x755, 0x761, 0x762, 0x765, 0x771, 0x772, 0x775, 0x781, 0x782, 0x785 };
            UInt16[] InputCount = { 0x202, 0x220, 0x242, 0x245, 0x252, 0x255, 0x262, 0x265, 0x272, 0x275, 0x282, 0x285, 0x1201, 0x1220, 0x1241, 0x1245 };
            // Ids in simplestat show the push-button, knob and digital-input groups. Other ids
            // hide them and also hide Gbox_Digital, which a later block may show again.
            if (simplestat.Contains(id))
            {
                Panel_PushButton.Show();
                PanelLatchPUSH.Show();
                GbKnobSettings.Show();
                Gb_Digital_Digitalinputs.Show();    

            }

            else
            {
                Panel_PushButton.Hide();
                PanelLatchPUSH.Hide();
                GbKnobSettings.Hide();
                Gb_Digital_Digitalinputs.Hide();
                Gbox_Digital.Hide();
            }
            // The RTC and TPO groups and the time-schedule menu item follow the same id table.
            if (simplerko.Contains(id))
            {
                GboxRTC.Show();
                Gbox_TPO.Show();
                timeScheduleToolStripMenuItem.Visible = true;
            }
            else
            {
                GboxRTC.Hide();
                Gbox_TPO.Hide();
                timeScheduleToolStripMenuItem.Visible = false;
            }
            if (simplehum.Contains(id))
            {
                GbHumidity.Show();
                GboxRH.Show();
            }
            else
            {
                GbHumidity.Hide();
                GboxRH.Hide();
            }
            if (simpledo1.Contains(id))
            {
                Panel_DO1.Show();
                PanelDO1.Show();
                Gb_Digital_DigitalOutputs.Show();
                Gbox_Digital.Show();
            }
            else
            {
                Panel_DO1.Hide();
                PanelDO1.Hide();
                Gb_Digital_DigitalOutputs.Hide();
            }
            if (simpledo2.Contains(id))
            {
                Panel_DO2.Show();
                PanelDO2.Show();
                Gb_Digital_DigitalOutputs.Show();
                Gbox_Digital.Show();
            }
            else
            {
                Panel_DO2.Hide();
                PanelDO2.Hide();
                Gb_Digital_DigitalOutputs.Hide();
            }
            if (simpledi1.Contains(id))
            {
                PanelLatchDI1.Show();
                PanelLatchDI2.Show();
                Panel_DI1.Show();
                Panel_DI2.Show();
                Gb_Digital_Digitalinputs.Show();
                Gbox_Digital.Show();
            }
            else
            {
                PanelLatchDI1.Hide();
                PanelLatchDI2.Hide();
                Panel_DI1.Hide();
                Panel_DI2.Hide();
                // An id outside simpledi1 also hides both DO2 panels, even when simpledo2 showed
                // them a moment earlier.
                Panel_DO2.Hide();
                PanelDO2.Hide();
            }
            // For ids in simpledo3 the third output is shown, and the DI2 panels that simpledi1
            // may have shown are hidden again.
            if (simpledo3.Contains(id))
            {
                Panel_DO3.Show();
                Gbox_Digital.Show();
                Panel_DI2.Hide();
                PanelLatchDI2.Hide();
            }
            else
            {
                // Removes whichever tab page sits at index 13 at that moment. The empty catch
                // swallows the ArgumentOutOfRangeException raised when fewer than 14 pages remain.
                try
                    {tabControl1.TabPages.RemoveAt(13);}
                catch { }

                Panel_DO3.Hide();
            }
            // Ids in CF show the firmware panel and hide the address and baud-rate panels. Every
            // other id shows those panels and hides the firmware panel.
            if (CF.Contains(id))
            {
                Panel_CFFirmware.Show();
                Panel_Address.Hide();
                Panel_NewAddress.Hide();
                Panel_Address.Hide();
                Panel_Baudrate.Hide();
            }
            else
            {
                Panel_CFFirmware.Hide();
                Panel_Address.Show();
                Panel_NewAddress.Show();
                Panel_Address.Show();
                Panel_Baudrate.Show();
            }

            // The input-count labels follow a separate table, so a group of inputs can be visible
            // while its counters stay hidden.
            if (InputCount.Contains(id))
            {
                LbDI1Count.Show();
                LbDI2Count.Show();
                LbPushCount.Show();
            }
            else
            {
                LbDI1Count.Hide();
                LbDI2Count.Hide();
                LbPushCount.Hide();
            }

        }

        /// <summary>
        /// Reads registers 2 and 3 as one block. Element 0 is register 2 and element 1 is register
        /// 3.
        /// </summary>
        void readaddress()
        {
            CreateAndRegisterVariables100(2, 2);
            mDriver.UpdateItem(mStatusItem);
            long ldat_init = m100Variables[0].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.ApplyNumericalRescale);

            long ldat_Address = m100Variables[1].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.ApplyNumericalRescale);
            // Only the low byte of register 3 is the address. For 0x0D05 this gives 5, and
            // readbaudrate takes the high byte 0x0D from the same register.
            readadresamoduluUI = Convert.ToInt32(ldat_Address & 255);
            // Bit 8 (value 256) of register 2 marks the INIT state, shown in yellow. The address
            // mismatch check below runs only when that bit is clear.
            if ((ldat_init & 256) > 0)
            {
                TbAddress.Text = Convert.ToString(readadresamoduluUI) + " (INIT)";
                TbAddress.BackColor = Color.Yellow;
            }
            else
            {
                TbAddress.Text = Convert.ToString(readadresamoduluUI);
                TbAddress.BackColor = SystemColors.Control;
                // A red background means the device reports an address different from the station
                // number this form sends requests to.
                if (readadresamoduluUI != realadresamoduluUI)
                {
                    TbAddress.BackColor = Color.Red;
                }
            }
            // The new-address box starts at the address the device reports.
            CbNewAddress.Text = Convert.ToString(readadresamoduluUI);
        }

        /// <summary>
        /// Reads register 3 alone and decodes its high byte as a baud code.
        /// </summary>
        void readbaudrate()
        {
            CreateAndRegisterVariables100(3, 1);
            mDriver.UpdateItem(mStatusItem);
            // Resets the background first, so a red shown by an earlier read does not persist once
            // a valid code is read.
            CbBaudrate.BackColor = SystemColors.Window;
            longvalue = m100Variables[0].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.ApplyNumericalRescale);

            // 65280 is 0xFF00. For 0x0D05 the masked value 0x0D00 shifted right by 8 gives code
            // 13, which selects 9600.
            br = Convert.ToInt16((longvalue & 65280) >> 8);
            if (br == 10) //1200
            {
                CbBaudrate.Text = "1200";
            }
            else if (br == 11)//2400
            {
                CbBaudrate.Text = "2400";
            }
            else if (br == 12)//4800
            {
                CbBaudrate.Text = "4800";
            }
            else if (br == 13)//9600
            {
                CbBaudrate.Text = "9600";
            }
            else if (br == 14)//19200
            {
                CbBaudrate.Text = "19200";
            }
            else if (br == 15)//38400
            {
                CbBaudrate.Text = "38400";
            }
            else if (br == 16)//57600
            {
                CbBaudrate.Text = "57600";
            }
            else if (br == 17)//115200
            {
                CbBaudrate.Text = "115200";

            }
            else CbBaudrate.BackColor = Color.Red;
        }

        /// <summary>
        /// Delegates to readtemperature, which does all the reading for this step.
        /// </summary>
        void readnastaveni()
        {
            
            readtemperature();
            

        }

        /// <summary>
        /// Reads the temperature settings while holding the lock on the form: two six-register
        /// blocks starting at settemp and at mintemp, then the single registers settings,
        /// decplaces1, corrtemp and step1. The lock is released on the last line of the method.
        /// </summary>
        private void readtemperature() {
            System.Threading.Monitor.Enter(this);
            long value;
            long longValue;
            double finalValue;
            RuntimeValueAttributes longValueAttributes;
            /* set point*/
            CreateAndRegisterVariables100(settemp, 6);
            mDriver.UpdateItem(mStatusItem);
            // The Int16 cast sign-extends the 16-bit register. ~x+1 equals -x, and dividing by
            // -100 gives x/100. For example, 2150 gives -2150 / -100 = 21.50, and 0xFF9C gives
            // -100, then 100, then -1.00.
            longValue = (Int16)m100Variables[0].GetInt64(ValueSelection.EngineeringValues, out longValueAttributes, ValueTransformation.None);
            finalValue = Convert.ToDouble(~longValue + 1) / -100;
            Tb_Temperature_SetTemp.Text = String.Format("{0:F2}", finalValue);
            /* set day temperature*/
            longValue = (Int16)m100Variables[1].GetInt64(ValueSelection.EngineeringValues, out longValueAttributes, ValueTransformation.None);
            finalValue = Convert.ToDouble(~longValue + 1) / -100;
            Tb_Temperature_SetDayTemp.Text = String.Format("{0:F2}", finalValue);
            /* set night temperature*/
            longValue = (Int16)m100Variables[2].GetInt64(ValueSelection.EngineeringValues, out longValueAttributes, ValueTransformation.None);
            finalValue = Convert.ToDouble(~longValue + 1) / -100;
            Tb_Temperature_SetNightTemp.Text = String.Format("{0:F2}", finalValue);
            /* set outside temperature*/
            longValue = (Int16)m100Variables[3].GetInt64(ValueSelection.EngineeringValues, out longValueAttributes, ValueTransformation.None);
            finalValue = Convert.ToDouble(~longValue + 1) / -100;
            Tb_Temperature_SetOutsideTemp.Text = String.Format("{0:F2}", finalValue);
            /* set DHW temperature*/
            longValue = (Int16)m100Variables[4].GetInt64(ValueSelection.EngineeringValues, out longValueAttributes, ValueTransformation.None);
            finalValue = Convert.ToDouble(~longValue + 1) / -100;
            Tb_Temperature_SetDHWTemp.Text = String.Format("{0:F2}", finalValue);
            /* heating curve*/
            value = m100Variables[5].GetInt64(ValueSelection.EngineeringValues, out longValueAttributes, ValueTransformation.None);
            Tb_Temperature_SetHeatingCurve.Text = String.Format("{0:F0}", value);
            /*  MIN ------------------------------------------------------------*/
            /* set point min*/
            CreateAndRegisterVariables100(mintemp, 6);
            // The second block reuses indices 0 to 5, now for the min and max pairs, and replaces
            // the set-point block registered above.
            mDriver.UpdateItem(mStatusItem);
            longValue = (Int16)m100Variables[0].GetInt64(ValueSelection.EngineeringValues, out longValueAttributes, ValueTransformation.None);
            finalValue = Convert.ToDouble(~longValue + 1) / -100;
            Tb_Temperature_SetTemp_Min.Text = String.Format("{0:F2}", finalValue);
            /* set point max*/
            longValue = (Int16)m100Variables[1].GetInt64(ValueSelection.EngineeringValues, out longValueAttributes, ValueTransformation.None);
            finalValue = Convert.ToDouble(~longValue + 1) / -100;
            Tb_Temperature_SetTemp_Max.Text = String.Format("{0:F2}", finalValue);

            /* set outside temperature min*/
            longValue = (Int16)m100Variables[2].GetInt64(ValueSelection.EngineeringValues, out longValueAttributes, ValueTransformation.None);
            finalValue = Convert.ToDouble(~longValue + 1) / -100;
            Tb_Temperature_SetOutsideTemp_Min.Text = String.Format("{0:F2}", finalValue);
            /* set outside temperature max*/
            longValue = (Int16)m100Variables[3].GetInt64(ValueSelection.EngineeringValues, out longValueAttributes, ValueTransformation.None);
            finalValue = Convert.ToDouble(~longValue + 1) / -100;
            Tb_Temperature_SetOutsideTemp_Max.Text = String.Format("{0:F2}", finalValue);

            /* set DHW temperature min*/
            longValue = (Int16)m100Variables[4].GetInt64(ValueSelection.EngineeringValues, out longValueAttributes, ValueTransformation.None);
            finalValue = Convert.ToDouble(~longValue + 1) / -100;
            Tb_Temperature_SetDHWTemp_Min.Text = String.Format("{0:F2}", finalValue);
            /* set DHW temperature max*/
            longValue = (Int16)m100Variables[5].GetInt64(ValueSelection.EngineeringValues, out longValueAttributes, ValueTransformation.None);
            finalValue = Convert.ToDouble(~longValue + 1) / -100;
            Tb_Temperature_SetDHWTemp_Max.Text = String.Format("{0:F2}", finalValue);

            /* temperature scale */
            CreateAndRegisterVariables(settings);
            // Only bit 0 of the settings register is used: clear shows °C and set shows °F.
            mDriver.UpdateItem(mStatusItem);
            longValue = mStatus.GetInt64(ValueSelection.EngineeringValues, out longValueAttributes, ValueTransformation.None);
            if ((longValue & 0x0001) == 0) {
                Cb_Temperature_OperationMode.Text = "°C";
            } else {
                Cb_Temperature_OperationMode.Text = "°F";
            }
            /* decimal places in Display */
            CreateAndRegisterVariables(decplaces1);
            // This register holds two fields: bits 0 to 3 give the display decimal places and bits
            // 8 to 11 the set-point decimal places. For 0x0102 the display shows 2 and the set
            // point 1. Field values other than 0 to 2 leave the text boxes unchanged.
            mDriver.UpdateItem(mStatusItem);
            longValue = mStatus.GetInt64(ValueSelection.EngineeringValues, out longValueAttributes, ValueTransformation.None);
            if ((longValue & 0x000F) == 0x0000) {
                Tb_Temperature_DecShowPlace.Text = "0";
            }
            if ((longValue & 0x000F) == 0x0001) {
                Tb_Temperature_DecShowPlace.Text = "1";
            }
            if ((longValue & 0x000F) == 0x0002) {
                Tb_Temperature_DecShowPlace.Text = "2";
            }
            /* decimal places in SetPoint */
            if ((longValue & 0x0F00) == 0x0000) {
                Tb_Temperature_DecSetPlace.Text = "0";
            }
            if ((longValue & 0x0F00) == 0x0100) {
                Tb_Temperature_DecSetPlace.Text = "1";
            }
            if ((longValue & 0x0F00) == 0x0200) {
                Tb_Temperature_DecSetPlace.Text = "2";
            }
            /*  Correction  */
            CreateAndRegisterVariables(corrtemp);
            mDriver.UpdateItem(mStatusItem);
            // The correction uses the same signed scaling by 1/100 as the set points.
            longValue = (Int16)mStatus.GetInt64(ValueSelection.EngineeringValues, out longValueAttributes, ValueTransformation.None);
            finalValue = Convert.ToDouble(~longValue + 1) / -100;
            Tb_Temperature_Corr.Text = String.Format("{0:F2}", finalValue);
            /*  Step*/
            CreateAndRegisterVariables(step1);
            mDriver.UpdateItem(mStatusItem);
            longValue = mStatus.GetInt64(ValueSelection.EngineeringValues, out longValueAttributes, ValueTransformation.None);
            // Only the low byte counts as the step, in hundredths, with no sign extension. For
            // example, 0x0032 (50) shows as 0.50.
            longValue = longValue & 0x00FF;
            finalValue = Convert.ToDouble(longValue) / 100;
            Tb_Temperature_Step.Text = String.Format("{0:F2}", finalValue);
            System.Threading.Monitor.Exit(this);
        }

        /// <summary>
        /// Decodes register serialportsettings. Bits 0 and 1 select the parity, and bit 2 selects
        /// the stop bits.
        /// </summary>
        private void serialport() {
            CreateAndRegisterVariables(serialportsettings);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes longValueAttributes;
            Int64 longValue;
            // The parity checks run in order. With both bits set, "Odd" is written last and stays;
            // with neither bit set, "None" is shown.
            longValue = mStatus.GetInt64(ValueSelection.EngineeringValues, out longValueAttributes, ValueTransformation.None);
            /* BITU 0,1 PARITA*/
            if ((longValue & 0x0001) > 0) {
                Cb_Settings_SerialPort_Parity.Text = "Even";
            }
            if ((longValue & 0x0002) > 0) {
                Cb_Settings_SerialPort_Parity.Text = "Odd";
            }
            if ((longValue & 0x0003) == 0) {
                Cb_Settings_SerialPort_Parity.Text = "None";
            }
            /* BIT 2 STOP BIT */
            if ((longValue & 0x0004) > 0) {
                Cb_Settings_SerialPort__StopBits.Text = "Two";
            }
            if ((longValue & 0x0004) == 0) {
                Cb_Settings_SerialPort__StopBits.Text = "One";
            }
        }

        /// <summary>
        /// Sorts seven groups of SCHEDULE entries, starting at 54, 66, 78, 90, 102, 114 and 126.
        /// Each group holds six (key, value) pairs, and each is sorted ascending by key with a
        /// bubble sort. The pair moves as a unit, so each value stays with its key.
        /// </summary>
        private void sortprogram() {
            // The extra b++ makes b run 1, 3, 5, 7, 9, which gives five passes. That is enough to
            // bubble six pairs fully into order.
            for (int b = 1; b < 11; b++) {
                for (int j = 54; j < 64; j++) {
                    // The comparison is a strict greater-than, so pairs with equal keys keep their
                    // relative order.
                    if (SCHEDULE[j] > SCHEDULE[j + 2]) {
                        var temporary = SCHEDULE[j + 2];
                        var temporary1 = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = temporary;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = temporary1;
                    }
                    // With this extra increment j steps by 2 over 54 to 62, comparing key j with
                    // the next pair's key at j+2. The last pair compared ends at index 65.
                    j++;
                }
                b++;
            }
            // Same pass over the second group, indices 66 to 77.
            for (int b = 1; b < 11; b++) {
                for (int j = 66; j < 76; j++) {
                    if (SCHEDULE[j] > SCHEDULE[j + 2]) {
                        var temporary = SCHEDULE[j + 2];
                        var temporary1 = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = temporary;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = temporary1;
                    }
                    j++;
                }
                b++;
            }
            for (int b = 1; b < 11; b++) {
                for (int j = 78; j < 88; j++) {
                    if (SCHEDULE[j] > SCHEDULE[j + 2]) {
                        var temporary = SCHEDULE[j + 2];
                        var temporary1 = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = temporary;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = temporary1;
                    }
                    j++;
                }
                b++;
            }
            for (int b = 1; b < 11; b++) {
                for (int j = 90; j < 100; j++) {
                    if (SCHEDULE[j] > SCHEDULE[j + 2]) {
                        var temporary = SCHEDULE[j + 2];
                        var temporary1 = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = temporary;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = temporary1;
                    }
                    j++;
                }
                b++;
            }
            for (int b = 1; b < 11; b++) {
                for (int j = 102; j < 112; j++) {
                    if (SCHEDULE[j] > SCHEDULE[j + 2]) {
                        var temporary = SCHEDULE[j + 2];
                        var temporary1 = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = temporary;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = temporary1;
                    }
                    j++;
                }
                b++;
            }
            for (int b = 1; b < 11; b++) {
                for (int j = 114; j < 124; j++) {
                    if (SCHEDULE[j] > SCHEDULE[j + 2]) {
                        var temporary = SCHEDULE[j + 2];
                        var temporary1 = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = temporary;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = temporary1;
                    }
                    j++;
                }
                b++;
            }
            for (int b = 1; b < 11; b++) {
                // The last group reaches index 137, so SCHEDULE needs at least 138 elements.
                for (int j = 126; j < 136; j++) {
                    if (SCHEDULE[j] > SCHEDULE[j + 2]) {
                        var temporary = SCHEDULE[j + 2];
                        var temporary1 = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = temporary;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = temporary1;
                    }
                    j++;
                }
                b++;
            }
        }

        /// <summary>
        /// Builds a 3 by 10 string table. Row 0 holds the channel, the station number and the form
        /// title. Row 1 holds ten column labels, and row 2 is left null. The table is appended to
        /// the shared FormMain.FormResume list on every load.
        /// </summary>
        private void createresumedata() {
            string[,] resumetempTable = new string[3, 10];
            resumetempTable[0, 0] = channel.ToString();
            resumetempTable[0, 1] = realadresamoduluUI.ToString();
            resumetempTable[0, 2] = this.Text;
            resumetempTable[0, 3] = "10";
            resumetempTable[1, 0] = "RELAY1";
            resumetempTable[1, 1] = "RELAY2";
            resumetempTable[1, 2] = "RELAY3";
            resumetempTable[1, 3] = "DI1";
            resumetempTable[1, 4] = "DI2";
            resumetempTable[1, 5] = "PUSH";
            resumetempTable[1, 6] = "SET TEMP";
            resumetempTable[1, 7] = "ACTUAL TEMP";
            resumetempTable[1, 8] = "SET RH";
            resumetempTable[1, 9] = "ACTUAL RH";
            FormMain.FormResume.Add(resumetempTable);
        }

        /// <summary>
        /// Copies the station number before any read, because each register helper sends it with
        /// the request. ReadingTimer is enabled only after the initial reads and the summary table
        /// are done, so no tick fires during them.
        /// </summary>
        private void FormUI_Load(object sender, EventArgs e)
        {
         
            bordersize = SystemInformation.FrameBorderSize.Width;
            realadresamoduluUI = FormTransferChannel.adress;

            readusermode();
            readsettings();
            createresumedata();
            ReadingTimer.Enabled = true;
        }

        /// <summary>
        /// Removes this station's block from the transfer form and from a new Popis instance, keyed
        /// by channel and station number, then stops the timer.
        /// </summary>
        private void FormUI_FormClosed(object sender, FormClosedEventArgs e)
        {
            frmTransfer.BlockRemove(realadresamoduluUI);
            Popis block = new Popis();
            block.Remove(channel, realadresamoduluUI);
            ReadingTimer.Enabled = false;
        }
    }
}
