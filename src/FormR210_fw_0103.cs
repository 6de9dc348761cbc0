/*
 * Shows and edits the settings of one Modbus module, chosen by a channel index and a station
 * address taken from FormTransferChannel. Setup reads go straight to the device: each read
 * registers a fresh Int64CommunicationVariable with mDriver and calls UpdateItem. Each write is a
 * read-modify-write of one register through SetMaskValue or SetNegativeValue, and both replace the
 * shared mStatus and mStatusItem. The periodic status display never touches mDriver; it reads the
 * register cache in FormMain.Blocks through the nested Register class and copies relay states into
 * this form's FormMain.FormResume entry through Popis. The station address is only set in the Load
 * handler, so no device access may run before Load. While readsettings fills the controls,
 * allowwrite stays false so their change handlers do not write back what was just read.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Threading;

using System.Reflection;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

using graph_demo;

namespace Caldelio
{
    public class FormR210_fw_0103 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Firmware numbers that readfirmware accepts as supported. Any other number still loads,
        /// but it is marked red and a warning is shown.
        /// </summary>
        private List<int> fwlist = new List<int>(new int[] { 103 });
        #region Variables
        /// <summary>
        /// The single-register variable used by SetMaskValue, SetNegativeValue and
        /// BtInitialization. Every CreateAndRegisterVariables or CreateAndRegisterVariables100 call
        /// replaces it, so it is only valid until the next such call.
        /// </summary>
        private Int64CommunicationVariable mStatus;
        /// <summary>
        /// Filled by CreateAndRegisterVariables100 with one element per consecutive register;
        /// element i holds register startadress + i.
        /// </summary>
        private Int64CommunicationVariable[] m100Variables;
        /// <summary>
        /// Updater wrapper of mStatus that UpdateItem and WriteItem act on. It must wrap the
        /// current mStatus, so the two are always recreated together.
        /// </summary>
        private UpdaterItem mStatusItem;
        private FormTransferChannel frmTransfer;
        /// <summary>
        /// Created in CreateAndOpenChannelAndDriver from the channel type; every device read and
        /// write in this form goes through it.
        /// </summary>
        private ModbusUpdateDriver mDriver;
        /// <summary>
        /// Receives the quality of the last GetInt64 call. SetMaskValue passes it back into
        /// SetInt64Value, so the read that fills it must come right before the write.
        /// </summary>
        private RuntimeValueAttributes attributes;

        /// <summary>
        /// Set false by readsettings while it fills the controls, then set true again. The
        /// SelectedIndexChanged handlers write to the device only when it is true.
        /// </summary>
        public bool allowwrite; //Dovoleni zapisu
        /// <summary>
        /// br holds the baud code from the high byte of register 3 (10 to 17). channel is the index
        /// into FormMain.COMCHANNEL, FormMain.Blocks and the channel arrays of FormTransferChannel.
        /// </summary>
        private int br, channel;
        /// <summary>
        /// realadresamodulu is the station address used on the bus and as the key into
        /// FormMain.Blocks and FormResume. readadresamodulu is the address the module reports in
        /// the low byte of register 3; readaddress compares the two.
        /// </summary>
        private int realadresamodulu, readadresamodulu;
        /// <summary>
        /// Scratch value shared by SetMaskValue and readbaudrate; it carries nothing from one call
        /// to the next.
        /// </summary>
        private long longvalue;
        /// <summary>
        /// Low word of the uptime, taken from cached register 9 on each timer tick.
        /// </summary>
        private long uptime;
        /// <summary>
        /// Text to restore when an edit of CbNewAddress or TbOfflineActionRelayTime is rejected.
        /// The Enter handlers of both controls overwrite it, so it holds the value of whichever of
        /// them was entered last.
        /// </summary>
        public string lastvalue;
        #endregion
        #region Initialization
        /// <summary>
        /// Builds the controls and the driver but reads nothing from the device, because the
        /// station address is only set later in Form210_Load.
        /// </summary>
        public FormR210_fw_0103(FormTransferChannel frmTransfer)
        {
            // The channel index is copied from a static field here; later changes to that field do
            // not reach this form.
            channel = FormTransferChannel.kanal;
            this.frmTransfer = frmTransfer;
            InitializeComponent();
            // Needs channel, set above, to pick the channel type and the channel object.
            CreateAndOpenChannelAndDriver();
        }
        #endregion
        #region ExternalCode
        #region Read/Write DigitalInput/DigitalOutput functions
        /// <summary>
        /// Read-modify-write of one register. It registers a fresh variable for adress, reads it,
        /// clears the bits in mask, ORs in setvalue and writes the whole register with FC16. Baud
        /// rate example: register 0x1105, mask 0xFF00 and setvalue 0x0D00 give 0x0005 after the
        /// clear and 0x0D05 after the OR. setvalue is not masked, so any of its bits outside mask
        /// are set as well.
        /// </summary>
        private void SetMaskValue(long mask, UInt16 setvalue, int adress)
        {
            CreateAndRegisterVariables(adress);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(0, out attributes); //tady nacte aktualni registr
            // On a failed read nothing is written; the user only gets a message box and the caller
            // is not told.
            if ((attributes.Quality & RuntimeValueQuality.Error) == RuntimeValueQuality.Error) //testuje na chybu
            {
                string message = "Set error!";
                string caption = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
            }
            else
            {
                // With mask 0 both steps leave the value unchanged, so the register is written
                // back as read; writealltoeeprom relies on this for register 3.
                longvalue &= ~mask; //smaze vsechny bity v masce
                longvalue |= setvalue; //provede or s nastavovanou hodnotou
                mStatus.SetInt64Value(ValueSelection.Write, longvalue, attributes); //nastavi do registru pozadovanou hodnotu
                mDriver.WriteItem(mStatusItem); //prekopiruje registr do dat
            }
        }

        /// <summary>
        /// Toggles bits of register 4 through the same read-then-write path as SetMaskValue. If any
        /// bit of mask is already set, all mask bits are cleared; otherwise all are set. With the
        /// one-bit masks the relay buttons pass, this is a plain toggle: register 0x05 with mask
        /// 0x04 becomes 0x01.
        /// </summary>
        private void SetNegativeValue(long mask)
        {
            Monitor.Enter(this);
            CreateAndRegisterVariables(4);
            mDriver.UpdateItem(mStatusItem);
            long statussum = mStatus.GetInt64(0, out attributes);
            if ((statussum & mask) > 0)
            {
                statussum &= ~mask;
            }
            else
            {
                statussum |= mask;
            }
            // Unlike SetMaskValue, a failed read here stays silent: the toggled value is computed
            // but not written.
            if ((attributes.Quality & RuntimeValueQuality.Error) != RuntimeValueQuality.Error)
            {
                mStatus.SetInt64Value(ValueSelection.Write, statussum, attributes);
                mDriver.WriteItem(mStatusItem);
            }
            Monitor.Exit(this);
        }
        #endregion

        #region CreateAndRegister...
        /// <summary>
        /// Picks the channel object by the type string in FormMain.COMCHANNEL[channel, 0].
        /// "TCPGate" and "TCP" both take it from mTCPChannel and "Serial" takes it from
        /// mSerialChannel. Each branch creates and initialises its own driver.
        /// </summary>
        private void CreateAndOpenChannelAndDriver()
        {
            // Set driver initialization data
            if (FormMain.COMCHANNEL[channel, 0] == "Serial")
            {
                this.mDriver = new ModbusUpdateDriver();
                this.mDriver.AssociatedChannel = FormTransferChannel.mSerialChannel[channel];
                mDriver.InitDriver(null);
            }

            if (FormMain.COMCHANNEL[channel, 0] == "TCPGate")
            {
                this.mDriver = new ModbusUpdateDriver();
                this.mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];
                mDriver.InitDriver(null);
            }

            if (FormMain.COMCHANNEL[channel, 0] == "TCP")
            {
                this.mDriver = new ModbusUpdateDriver();
                this.mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];
                mDriver.InitDriver(null);
            }
            (mDriver.DriverParameters as ModbusDriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds(FormTransferChannel.timeout); //TimeOut
        }

        /// <summary>
        /// Builds one variable for a single register at the station address and registers it with
        /// mDriver in a new item list. Reads use ReadInputRegistersFC03 with quantity 1, and writes
        /// use WriteMultipleRegistersFC16 at the same address. mStatus and mStatusItem are replaced
        /// on every call.
        /// </summary>
        private void CreateAndRegisterVariables(int register)
        {
            mStatus = new Int64CommunicationVariable("", "", ValueAccess.ReadWrite, 0, System.Guid.Empty);
            UpdaterItemsList itemsList = new UpdaterItemsList();
            ModbusHWAddress addrRead = new ModbusHWAddress
            {
                StationNumber = Convert.ToByte(realadresamodulu),
                AnalogType = AnalogType.Input,
                ReadFunctionCode = FunctionCode.ReadInputRegistersFC03,
                ReadStartingAddress = register,
                ReadQuantityInputs = 1,

                WriteStartingAddress = register,
                WriteFunctionCode = FunctionCode.WriteMultipleRegistersFC16
            };

            mStatus.CommunicationParameters = addrRead;
            mStatusItem = new UpdaterItem(mStatus);
            itemsList.Add(mStatusItem);

            mDriver.RegisterData(itemsList);
        }

        /// <summary>
        /// Registers length variables for consecutive registers from startadress. Variable i starts
        /// at startadress + i with quantity length - i, so for (6, 4) the reads are register 6 with
        /// 4 registers, 7 with 3, 8 with 2 and 9 with 1. mStatus gets its own variable at
        /// startadress, and that item is what the read methods pass to UpdateItem. No write address
        /// or write function is set on these variables.
        /// </summary>
        private void CreateAndRegisterVariables100(int startadress, int length)
        {
            m100Variables = new Int64CommunicationVariable[length];
            UpdaterItemsList itemsList = new UpdaterItemsList();
            for (int i = 0; i < length; i++)
            {
                if (i == 0)
                {
                    mStatus = new Int64CommunicationVariable("M200 Stavy", "", ValueAccess.ReadWrite, 0, System.Guid.Empty);
                }
                m100Variables[i] = new Int64CommunicationVariable(i.ToString(), "", ValueAccess.ReadWrite, 0, System.Guid.Empty);
                ModbusHWAddress addrRead = new ModbusHWAddress
                {
                    StationNumber = Convert.ToByte(realadresamodulu),
                    AnalogType = AnalogType.Input,
                    ReadFunctionCode = FunctionCode.ReadInputRegistersFC03,
                    ReadStartingAddress = startadress + i,
                    ReadQuantityInputs = length - i,
                };

                if (i == 0)
                {
                    mStatus.CommunicationParameters = addrRead;
                    mStatusItem = new UpdaterItem(mStatus);
                    itemsList.Add(mStatusItem);
                }
                m100Variables[i].CommunicationParameters = addrRead;
                UpdaterItem mUpdaterItem = new UpdaterItem(m100Variables[i]);
                itemsList.Add(mUpdaterItem);
            }
            mDriver.RegisterData(itemsList);
        }
        #endregion

        #region Read settings
        /// <summary>
        /// Reloads every displayed setting from the device in a fixed order. It keeps allowwrite
        /// false meanwhile, because setting Text on these combo boxes changes their selection and
        /// raises SelectedIndexChanged, which would otherwise write the value straight back.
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
            // Initialization stays enabled only for a module at station address 0 or 1.
            if (realadresamodulu > 1)
            {
                GbInitialization.Enabled = false;
            }
            allowwrite = true;
        }

        /// <summary>
        /// Reads register 1 as the firmware number and looks it up in fwlist. Example: 103 is in
        /// the list and is shown as "103 (67)", decimal then hex, on a green background.
        /// </summary>
        private void readfirmware()
        {
            CreateAndRegisterVariables100(1, 1);
            mDriver.UpdateItem(mStatusItem);
            int fw = Convert.ToInt32(m100Variables[0].GetInt64(0, out attributes));
            // A failed read shows "Read error!" and returns before the supported check.
            if ((attributes.Quality & RuntimeValueQuality.Error) == RuntimeValueQuality.Error)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                LbFirmware.Text = "Firmware: ";
                TbFirmwareHex.Text = "Read error!";
                TbFirmwareHex.BackColor = Color.Red;
                return;
            }
            if (fwlist.Contains(fw))
            {
                TbFirmwareHex.BackColor = Color.LightGreen;
                toolTip1.SetToolTip(TbFirmwareHex, "Firmware supported");
            }
            else
            {
                string message = "Unsupported version of firmware! Some functions may not be available.";
                string caption = "Unsupported version of firmware!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                TbFirmwareHex.BackColor = Color.Red;
                toolTip1.SetToolTip(TbFirmwareHex, "Unsupported version of firmware!");
            }
            LbFirmware.Text = "Firmware: ";
            TbFirmwareHex.Text = Convert.ToString(fw) + " (" + string.Format("{0:X}", fw) + ")";
        }

        /// <summary>
        /// Reads register 0 and shows it in decimal and hex. Only 33029 keeps the normal
        /// background; any other value turns the box red.
        /// </summary>
        private void readmodule()
        {
            CreateAndRegisterVariables100(0, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes moduleattributes;
            long module = m100Variables[0].GetInt64(0, out moduleattributes);
            if (module == 33029)
            {
                string[] text = this.Text.Split('(');
                LbModul.Text = "Module id:";
                TbModulHexa.Text = Convert.ToString(module) + " (" + string.Format("{0:X}", module) + ")";
                TbModulHexa.BackColor = SystemColors.Control;
            }
            else
            {
                TbModulHexa.Text = Convert.ToString(module) + " (" + string.Format("{0:X}", module) + ")";
                TbModulHexa.BackColor = Color.Red;
            }
        }

        /// <summary>
        /// Reads registers 2 and 3 together. Bit 0x100 of register 2 marks INIT state, and the low
        /// byte of register 3 is the address the module reports; for example, register 3 = 0x0D05
        /// gives address 5.
        /// </summary>
        private void readaddress()
        {
            CreateAndRegisterVariables100(2, 2);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes addressattributes;
            long status = m100Variables[0].GetInt64(0, out addressattributes);
            long address = m100Variables[1].GetInt64(0, out addressattributes);
            readadresamodulu = Convert.ToInt32(address & 0xFF);
            // In INIT state the address is shown yellow and not compared. Otherwise the box turns
            // red when the address differs from the one this form talks to.
            if ((status & 0x100) > 0)
            {
                TbAddress.Text = Convert.ToString(readadresamodulu) + " (INIT)";
                TbAddress.BackColor = Color.Yellow;
            }
            else
            {
                TbAddress.Text = Convert.ToString(readadresamodulu);
                TbAddress.BackColor = SystemColors.Control;

                if (readadresamodulu != realadresamodulu)
                {
                    TbAddress.BackColor = Color.Red;
                }
            }
            // Prefills the new-address box; allowwrite is false during readsettings, so this does
            // not write back.
            CbNewAddress.Text = Convert.ToString(readadresamodulu);
        }

        /// <summary>
        /// The baud code is the high byte of register 3, and codes 10 to 17 map to 1200 through
        /// 115200. Unknown codes keep the previous text and colour the box red. Example: 0x0D05
        /// gives 13, shown as "9600".
        /// </summary>
        private void readbaudrate()
        {
            CreateAndRegisterVariables100(3, 1);
            mDriver.UpdateItem(mStatusItem);
            CbBaudrate.BackColor = SystemColors.Window;
            longvalue = m100Variables[0].GetInt64(0, out attributes);
            br = Convert.ToInt16((longvalue & 0xff00) >> 8);
            if (br == 10)
            {
                CbBaudrate.Text = "1200";
            }
            else if (br == 11)
            {
                CbBaudrate.Text = "2400";
            }
            else if (br == 12)
            {
                CbBaudrate.Text = "4800";
            }
            else if (br == 13)
            {
                CbBaudrate.Text = "9600";
            }
            else if (br == 14)
            {
                CbBaudrate.Text = "19200";
            }
            else if (br == 15)
            {
                CbBaudrate.Text = "38400";
            }
            else if (br == 16)
            {
                CbBaudrate.Text = "57600";
            }
            else if (br == 17)
            {
                CbBaudrate.Text = "115200";
            }
            else CbBaudrate.BackColor = Color.Red;
        }

        /// <summary>
        /// Shows or hides group boxes and sizes the form according to FormMain.programuser. "lite"
        /// gets the narrow 310 by 320 layout without offline and start actions, "user" gets 625 by
        /// 300, and "service" gets 625 by 440 with the initialization box. Any other value leaves
        /// the designer layout.
        /// </summary>
        private void readusermode()
        {
            if (FormMain.programuser == "lite")
            {
                GbInitialization.Visible = false;
                PbMinSize.Visible = false;
                PbMaxSize.Visible = false;
                GbDigitalOutputs.Enabled = false;
                GbOfflineAction.Visible = false;
                GbStartAction.Visible = false;
                ChangeFormSize(310, 320);
            }
            if (FormMain.programuser == "service")
            {
                PbMinSize.Visible = true;
                GbInitialization.Visible = true;
                GbOfflineAction.Visible = true;
                GbStartAction.Visible = true;
                GbInitialization.Visible = true;
                GbDigitalOutputs.Enabled = true;
                ChangeFormSize(625, 440);
            }
            if (FormMain.programuser == "user")
            {
                PbMinSize.Visible = true;
                GbInitialization.Visible = false;
                GbDigitalOutputs.Enabled = true;
                GbOfflineAction.Visible = true;
                GbStartAction.Visible = true;
                ChangeFormSize(625, 300);
            }
        }

        /// <summary>
        /// Reads registers 6 to 9 and fills the sixteen action boxes; relay n uses bit 1 &lt;&lt;
        /// (n-1). For the offline box, register 6 picks "Relay On" or "Relay Off", then register 7
        /// overrides it with "None" where its bit is clear. For the start box, register 7 picks On
        /// or Off, then register 9 overrides it with "None" where its bit is clear. The low byte of
        /// register 8 is the offline time.
        /// </summary>
        private void readnastaveni()
        {
            Monitor.Enter(this);
            CreateAndRegisterVariables100(6, 4);
            mDriver.UpdateItem(mStatusItem);
            long status = m100Variables[0].GetInt64(0, out attributes);
            if ((status & 1) > 0) { TbOfflineActionRelay1.Text = "Relay On"; }
            if ((status & 2) > 0) { TbOfflineActionRelay2.Text = "Relay On"; }
            if ((status & 4) > 0) { TbOfflineActionRelay3.Text = "Relay On"; }
            if ((status & 8) > 0) { TbOfflineActionRelay4.Text = "Relay On"; }
            if ((status & 16) > 0) { TbOfflineActionRelay5.Text = "Relay On"; }
            if ((status & 32) > 0) { TbOfflineActionRelay6.Text = "Relay On"; }
            if ((status & 64) > 0) { TbOfflineActionRelay7.Text = "Relay On"; }
            if ((status & 128) > 0) { TbOfflineActionRelay8.Text = "Relay On"; }

            if ((status & 1) == 0) { TbOfflineActionRelay1.Text = "Relay Off"; }
            if ((status & 2) == 0) { TbOfflineActionRelay2.Text = "Relay Off"; }
            if ((status & 4) == 0) { TbOfflineActionRelay3.Text = "Relay Off"; }
            if ((status & 8) == 0) { TbOfflineActionRelay4.Text = "Relay Off"; }
            if ((status & 16) == 0) { TbOfflineActionRelay5.Text = "Relay Off"; }
            if ((status & 32) == 0) { TbOfflineActionRelay6.Text = "Relay Off"; }
            if ((status & 64) == 0) { TbOfflineActionRelay7.Text = "Relay Off"; }
            if ((status & 128) == 0) { TbOfflineActionRelay8.Text = "Relay Off"; }

            // The "None" pass must run after the On/Off pass for the same box. Example: with
            // register 6 = 0x01 and register 7 = 0x03, relay 1 shows "Relay On", relay 2 shows
            // "Relay Off" and relay 3 shows "None".
            status = m100Variables[1].GetInt64(0, out attributes);
            if ((status & 1) == 0) { TbOfflineActionRelay1.Text = "None";}
            if ((status & 2) == 0) { TbOfflineActionRelay2.Text = "None"; }
            if ((status & 4) == 0) { TbOfflineActionRelay3.Text = "None"; }
            if ((status & 8) == 0) { TbOfflineActionRelay4.Text = "None"; }
            if ((status & 16) == 0) { TbOfflineActionRelay5.Text = "None"; }
            if ((status & 32) == 0) { TbOfflineActionRelay6.Text = "None"; }
            if ((status & 64) == 0) { TbOfflineActionRelay7.Text = "None"; }
            if ((status & 128) == 0) { TbOfflineActionRelay8.Text = "None"; }

            if ((status & 1) > 0) { TbStartActionRelay1.Text = "Relay On"; }
            if ((status & 2) > 0) { TbStartActionRelay2.Text = "Relay On"; }
            if ((status & 4) > 0) { TbStartActionRelay3.Text = "Relay On"; }
            if ((status & 8) > 0) { TbStartActionRelay4.Text = "Relay On"; }
            if ((status & 16) > 0) { TbStartActionRelay5.Text = "Relay On"; }
            if ((status & 32) > 0) { TbStartActionRelay6.Text = "Relay On"; }
            if ((status & 64) > 0) { TbStartActionRelay7.Text = "Relay On"; }
            if ((status & 128) > 0) { TbStartActionRelay8.Text = "Relay On"; }

            if ((status & 1) == 0) { TbStartActionRelay1.Text = "Relay Off"; }
            if ((status & 2) == 0) { TbStartActionRelay2.Text = "Relay Off"; }
            if ((status & 4) == 0) { TbStartActionRelay3.Text = "Relay Off"; }
            if ((status & 8) == 0) { TbStartActionRelay4.Text = "Relay Off"; }
            if ((status & 16) == 0) { TbStartActionRelay5.Text = "Relay Off"; }
            if ((status & 32) == 0) { TbStartActionRelay6.Text = "Relay Off"; }
            if ((status & 64) == 0) { TbStartActionRelay7.Text = "Relay Off"; }
            if ((status & 128) == 0) { TbStartActionRelay8.Text = "Relay Off"; }

            // Only the low byte is shown, the same 0 to 255 range the time handlers write.
            status = m100Variables[2].GetInt64(0, out attributes);
            TbOfflineActionRelayTime.Text = Convert.ToString(status & 0xFF);
            status = m100Variables[3].GetInt64(0, out attributes);
            if ((status & 1) == 0) { TbStartActionRelay1.Text = "None"; }
            if ((status & 2) == 0) { TbStartActionRelay2.Text = "None"; }
            if ((status & 4) == 0) { TbStartActionRelay3.Text = "None"; }
            if ((status & 8) == 0) { TbStartActionRelay4.Text = "None"; }
            if ((status & 16) == 0) { TbStartActionRelay5.Text = "None"; }
            if ((status & 32) == 0) { TbStartActionRelay6.Text = "None"; }
            if ((status & 64) == 0) { TbStartActionRelay7.Text = "None"; }
            if ((status & 128) == 0) { TbStartActionRelay8.Text = "None"; }
        }

        /// <summary>
        /// Sets bit 0 of register 2, then writes register 3 back unchanged (mask 0), with the timer
        /// stopped meanwhile. The closing message says new address and baud rate need a controller
        /// reboot.
        /// </summary>
        private void writealltoeeprom()
        {
            ReadingTimer.Enabled = false;
            SetMaskValue(1, 1, 2); //Zapis do eeprom
            SetMaskValue(0, 0, 3);
            string message = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
            string caption = "Writing to EEPROM finished";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            System.Windows.Forms.DialogResult result;
            result = MessageBox.Show(message, caption, buttons);
            ReadingTimer.Enabled = true;
        }
        #endregion
        #region Events
        /// <summary>
        /// The order matters. The station address must be set before readsettings touches the bus,
        /// and the FormResume entry must exist before the first tick, because Popis.Update does
        /// nothing when no entry matches.
        /// </summary>
        private void Form210_Load(object sender, EventArgs e)
        {
            realadresamodulu = FormTransferChannel.adress;
            readsettings();
            createresumedata();
            ReadingTimer.Enabled = true;
        }
        /// <summary>
        /// Stops polling before the FormResume entry for this channel and address is removed;
        /// BlockRemove gets the same station address.
        /// </summary>
        private void Form210_FormClosed(object sender, FormClosedEventArgs e)
        {
            ReadingTimer.Enabled = false;
            frmTransfer.BlockRemove(realadresamodulu);
            Popis popis = new Popis();
            popis.Remove(channel, realadresamodulu);
        }
        private void Form210_KeyDown(object sender, KeyEventArgs e) //Klavesove zkratky
        {
            // KeyPreview is true, so these keys reach the form even when a child control has
            // focus.
            if (e.KeyCode == Keys.F5) //Nacitani nastaveni
            {
                readsettings();
            }
            else if (e.KeyCode == Keys.F8) //Zapis nastaveni do EEPROM
            {
                writealltoeeprom();
            }
            // F1 is checked on its own and opens topic "400" of modcomtool.chm in the application
            // folder.
            if (e.KeyCode == Keys.F1)
                Help.ShowHelp(this, Application.StartupPath.ToString() + "\\modcomtool.chm", HelpNavigator.TopicId, "400");
        }
        /// <summary>
        /// Adds this form's entry to FormMain.FormResume. Row 0 holds channel, station address,
        /// window title and "8", and row 1 holds twelve relay names. Row 2 is the state row that
        /// ReadingTimer_Tick fills with "1" or "0" at indices 0 to 7 through Popis.Update. Popis
        /// finds the entry later by comparing the channel and address strings.
        /// </summary>
        private void createresumedata()
        {
            string[,] data3 = new string[3, 12];
            data3[0, 0] = channel.ToString();
            data3[0, 1] = realadresamodulu.ToString();
            data3[0, 2] = this.Text;
            data3[0, 3] = "8";
            data3[1, 0] = "Relay1";
            data3[1, 1] = "Relay2";
            data3[1, 2] = "Relay3";
            data3[1, 3] = "Relay4";
            data3[1, 4] = "Relay5";
            data3[1, 5] = "Relay6";
            data3[1, 6] = "Relay7";
            data3[1, 7] = "Relay8";
            data3[1, 8] = "Relay9";
            data3[1, 9] = "Relay10";
            data3[1, 10] = "Relay11";
            data3[1, 11] = "Relay12";
            FormMain.FormResume.Add(data3);
        }
        #region Buttons
        private void BtWriteAllToEeprom_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }

        /// <summary>
        /// Writes 0x10 to register 2 and reads it back. If bit 0x400 is set it reports success and
        /// reloads all settings; otherwise it reports failure. The first GetInt64 result is
        /// overwritten before use, and only its attributes go into the write.
        /// </summary>
        private void BtInitialization_Click(object sender, EventArgs e)
        {
            TbInitialization.AppendText("");
            TbInitialization.AppendText("Initializating eeprom...\r\n");
            long value = 0x10;
            CreateAndRegisterVariables(2);
            long initvalue = mStatus.GetInt64(0, out attributes);
            initvalue = (Int64)value;
            // The write is not masked, so every other bit of register 2 becomes 0 with this value.
            mStatus.SetInt64Value(ValueSelection.Write, initvalue, attributes);
            mDriver.WriteItem(mStatusItem);
            CreateAndRegisterVariables(2);
            mDriver.UpdateItem(mStatusItem);
            // The value passes through ToString and Convert.ToInt32 only to test bit 0x400.
            string checktext = mStatus.GetInt64(0, out attributes, ValueTransformation.None).ToString();
            if ((Convert.ToInt32(checktext) & 0x400) > 0)
            {
                readsettings();
                TbInitialization.AppendText("Initialization eeprom: OK!\r\n");
            }
            else
            {
                TbInitialization.AppendText("Initialization eeprom: Failed!\r\n");
            }

        }
        #endregion
        #region Timer
        /// <summary>
        /// Runs on the UI thread on each ReadingTimer tick and reads only the FormMain.Blocks cache
        /// through Register; it sends nothing on the bus. The block flag of register 3 drives the
        /// connection label, register 2 the INIT label, register 5 the relay buttons, registers 9
        /// and 10 the uptime, and register 11 the EEPROM write count.
        /// </summary>
        private void ReadingTimer_Tick(object sender, EventArgs e)
        {
            Register register = new Register(channel, realadresamodulu, 3);
            Register init = new Register(channel, realadresamodulu, 2);
            Popis popis = new Popis();

            // An ErrorValue of 1 on the block that holds register 3 counts as disconnected; any
            // other value counts as connected.
            if (register.ErrorValue == 1)
            {
                toolStripStatusSTATUS.BackColor = Color.Red;
                toolStripStatusSTATUS.Text = "Disconnected!";
            }
            else
            {
                toolStripStatusSTATUS.BackColor = Color.Transparent;
                toolStripStatusSTATUS.Text = "Connected...";
            }

            // Bit 0x100 of register 2 in the cache shows the INIT label.
            if ((init.LongValue & 0x100) == 0)
            {
                toolStripStatusINIT.Visible = false;
            }
            else
            {
                toolStripStatusINIT.Visible = true;
            }

            // Each of the low eight bits of register 5 colours one relay button and stores "1" or
            // "0" at the same index in row 2 of the FormResume entry. Update keeps the previous
            // values when no cached block covers the register.
            register.Update(channel, realadresamodulu, 5); //bity
            if ((register.LongValue & 0x01) > 0) { BtRelay1.BackColor = Color.LightGreen; popis.Update(channel, realadresamodulu, "1", 0); } else { BtRelay1.BackColor = Color.Empty; popis.Update(channel, realadresamodulu, "0", 0); }
            if ((register.LongValue & 0x02) > 0) { BtRelay2.BackColor = Color.LightGreen; popis.Update(channel, realadresamodulu, "1", 1); } else { BtRelay2.BackColor = Color.Empty; popis.Update(channel, realadresamodulu, "0", 1); }
            if ((register.LongValue & 0x04) > 0) { BtRelay3.BackColor = Color.LightGreen; popis.Update(channel, realadresamodulu, "1", 2); } else { popis.Update(channel, realadresamodulu, "0", 2); BtRelay3.BackColor = Color.Empty; }
            if ((register.LongValue & 0x08) > 0) { BtRelay4.BackColor = Color.LightGreen; popis.Update(channel, realadresamodulu, "1", 3); } else { BtRelay4.BackColor = Color.Empty; popis.Update(channel, realadresamodulu, "0", 3); }
            if ((register.LongValue & 0x10) > 0) { BtRelay5.BackColor = Color.LightGreen; popis.Update(channel, realadresamodulu, "1", 4); } else { BtRelay5.BackColor = Color.Empty; popis.Update(channel, realadresamodulu, "0", 4); }
            if ((register.LongValue & 0x20) > 0) { BtRelay6.BackColor = Color.LightGreen; popis.Update(channel, realadresamodulu, "1", 5); } else { BtRelay6.BackColor = Color.Empty; popis.Update(channel, realadresamodulu, "0", 5); }
            if ((register.LongValue & 0x40) > 0) { BtRelay7.BackColor = Color.LightGreen; popis.Update(channel, realadresamodulu, "1", 6); } else { BtRelay7.BackColor = Color.Empty; popis.Update(channel, realadresamodulu, "0", 6); }
            if ((register.LongValue & 0x80) > 0) { BtRelay8.BackColor = Color.LightGreen; popis.Update(channel, realadresamodulu, "1", 7); } else { BtRelay8.BackColor = Color.Empty; popis.Update(channel, realadresamodulu, "0", 7); }

            register.Update(channel, realadresamodulu, 9);
            uptime = Convert.ToInt64(register.LongValue);
            register.Update(channel, realadresamodulu, 10);
            // Register 10 is the high word, so uptime = register 9 + (register 10 << 16). Example:
            // 5 and 2 give 5 + 131072 = 131077.
            toolStripStatusUPTIME.Text = Convert.ToString(uptime + Convert.ToInt64(register.LongValue << 16));
            register.Update(channel, realadresamodulu, 11); //nacitani poctu programovani
            toolStripStatusEEPROMWRITE.Text = Convert.ToString(register.LongValue);
        }
        #endregion
        #region ToolStripStatus
        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }

        /// <summary>
        /// Opens a separate chart window; nothing from this form is passed to it.
        /// </summary>
        private void graphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormGraph graph = new FormGraph();
            graph.Show();
        }

        /// <summary>
        /// Both register-list items pass the module label, station address and channel, and differ
        /// only in the final flag: false here, true for the open item.
        /// </summary>
        private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormRegisterList frmRegList = new FormRegisterList(frmTransfer, LbModul.Text, realadresamodulu, channel, false);
            frmRegList.Show();
        }

        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormRegisterList frmRegList = new FormRegisterList(frmTransfer, LbModul.Text, realadresamodulu, channel, true);
            frmRegList.Show();
        }

        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            readsettings();
        }
        #endregion
        #region PictureBoxSize
        /// <summary>
        /// Restores the wide layout; service users also get the initialization box and the taller
        /// form.
        /// </summary>
        private void PbMaxSize_Click(object sender, EventArgs e)
        {
            PbMaxSize.Visible = false;
            PbMinSize.Visible = true;
            ChangeFormSize(625, 320);
            
            if (FormMain.programuser == "service")
            {
                GbInitialization.Visible = true;
                ChangeFormSize(625, 440);
            }
        }
        /// <summary>
        /// Sets the narrow layout directly instead of through ChangeFormSize, with the same effect:
        /// the size is fixed at 310 plus FormMain.BorderWidth by 320.
        /// </summary>
        private void PbMinSize_Click(object sender, EventArgs e)
        {
            this.MinimumSize = new System.Drawing.Size(310 + FormMain.BorderWidth, 320);
            this.MaximumSize = new System.Drawing.Size(310 + FormMain.BorderWidth, 320);
            this.Size = new System.Drawing.Size(310 + FormMain.BorderWidth, 320);
            
            PbMaxSize.Visible = true;
            PbMinSize.Visible = false;
            if (FormMain.programuser == "service")
            {
                GbInitialization.Visible = false;
            }
        }
        #endregion
        #region Office out actions
        /// <summary>
        /// Each relay button toggles one bit of register 4, from 0x01 for relay 1 up to 0x80 for
        /// relay 8. The button colour is not set here; it follows cached register 5 on a later
        /// tick.
        /// </summary>
        private void BtRelay1_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x01);
        }
        private void BtRelay2_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x02);
        }
        private void BtRelay3_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x04);
        }
        private void BtRelay4_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x08);
        }
        private void BtRelay5_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x10);
        }
        private void BtRelay6_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x20);
        }
        private void BtRelay7_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x40);
        }
        private void BtRelay8_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x80);
        }
        #endregion
        #region IoPower function
        /// <summary>
        /// Offline-action boxes write two registers for each relay bit. "None" clears the bit in
        /// registers 5 and 6, "Relay On" sets it in both, and "Relay Off" sets it in 5 and clears
        /// it in 6. Each SetMaskValue does its own read and write, so one change costs four bus
        /// transactions.
        /// </summary>
        private void TbOfflineActionRelay1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (TbOfflineActionRelay1.Text == "None") { SetMaskValue(1, 0, 5); SetMaskValue(1, 0, 6); }
                if (TbOfflineActionRelay1.Text == "Relay On") { SetMaskValue(1, 1, 5); SetMaskValue(1, 1, 6); }
                if (TbOfflineActionRelay1.Text == "Relay Off") { SetMaskValue(1, 1, 5); SetMaskValue(1, 0, 6); }
            }
        }

        private void TbOfflineActionRelay2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (TbOfflineActionRelay2.Text == "None") { SetMaskValue(2, 0, 5); SetMaskValue(2, 0, 6); }
                if (TbOfflineActionRelay2.Text == "Relay On") { SetMaskValue(2, 2, 5); SetMaskValue(2, 2, 6); }
                if (TbOfflineActionRelay2.Text == "Relay Off") { SetMaskValue(2, 2, 5); SetMaskValue(2, 0, 6); }
            }
        }

        private void TbOfflineActionRelay3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                // Example for relay 3 (bit 4): "Relay Off" gives SetMaskValue(4, 4, 5) and then
                // SetMaskValue(4, 0, 6).
                if (TbOfflineActionRelay3.Text == "None") { SetMaskValue(4, 0, 5); SetMaskValue(4, 0, 6); }
                if (TbOfflineActionRelay3.Text == "Relay On") { SetMaskValue(4, 4, 5); SetMaskValue(4, 4, 6); }
                if (TbOfflineActionRelay3.Text == "Relay Off") { SetMaskValue(4, 4, 5); SetMaskValue(4, 0, 6); }
            }
        }

        private void TbOfflineActionRelay4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (TbOfflineActionRelay4.Text == "None") { SetMaskValue(8, 0, 5); SetMaskValue(8, 0, 6); }
                if (TbOfflineActionRelay4.Text == "Relay On") { SetMaskValue(8, 8, 5); SetMaskValue(8, 8, 6); }
                if (TbOfflineActionRelay4.Text == "Relay Off") { SetMaskValue(8, 8, 5); SetMaskValue(8, 0, 6); }
            }
        }

        private void TbOfflineActionRelay5_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (TbOfflineActionRelay5.Text == "None") { SetMaskValue(16, 0, 5); SetMaskValue(16, 0, 6); }
                if (TbOfflineActionRelay5.Text == "Relay On") { SetMaskValue(16, 16, 5); SetMaskValue(16, 16, 6); }
                if (TbOfflineActionRelay5.Text == "Relay Off") { SetMaskValue(16, 16, 5); SetMaskValue(16, 0, 6); }
            }
        }

        private void TbOfflineActionRelay6_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (TbOfflineActionRelay6.Text == "None") { SetMaskValue(32, 0, 5); SetMaskValue(32, 0, 6); }
                if (TbOfflineActionRelay6.Text == "Relay On") { SetMaskValue(32, 32, 5); SetMaskValue(32, 32, 6); }
                if (TbOfflineActionRelay6.Text == "Relay Off") { SetMaskValue(32, 32, 5); SetMaskValue(32, 0, 6); }
            }
        }

        private void TbOfflineActionRelay7_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (TbOfflineActionRelay7.Text == "None") { SetMaskValue(64, 0, 5); SetMaskValue(64, 0, 6); }
                if (TbOfflineActionRelay7.Text == "Relay On") { SetMaskValue(64, 64, 5); SetMaskValue(64, 64, 6); }
                if (TbOfflineActionRelay7.Text == "Relay Off") { SetMaskValue(64, 64, 5); SetMaskValue(64, 0, 6); }
            }
        }

        /// <summary>
        /// Relay 8 uses bit 128, the top bit of the low byte of registers 5 and 6.
        /// </summary>
        private void TbOfflineActionRelay8_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (TbOfflineActionRelay8.Text == "None") { SetMaskValue(128, 0, 5); SetMaskValue(128, 0, 6); }
                if (TbOfflineActionRelay8.Text == "Relay On") { SetMaskValue(128, 128, 5); SetMaskValue(128, 128, 6); }
                if (TbOfflineActionRelay8.Text == "Relay Off") { SetMaskValue(128, 128, 5); SetMaskValue(128, 0, 6); }
            }
        }
        #endregion
        #region Start action function
        /// <summary>
        /// Start-action boxes use an enable bit in the high byte of register 6 (0x100 for relay 1
        /// up to 0x8000 for relay 8) and a state bit in register 7 (1 up to 128). "None" clears
        /// only the enable bit and leaves register 7 unchanged. "Relay On" and "Relay Off" set the
        /// enable bit and then set or clear the state bit.
        /// </summary>
        private void TbStartActionRelay1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (TbStartActionRelay1.Text == "None") { SetMaskValue(0x100, 0, 6); }
                if (TbStartActionRelay1.Text == "Relay On") { SetMaskValue(0x100, 0x100, 6); SetMaskValue(1, 1, 7); }
                if (TbStartActionRelay1.Text == "Relay Off") { SetMaskValue(0x100, 0x100, 6); SetMaskValue(1, 0, 7); }
            }
        }

        private void TbStartActionRelay2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (TbStartActionRelay2.Text == "None") { SetMaskValue(0x200, 0, 6); }
                if (TbStartActionRelay2.Text == "Relay On") { SetMaskValue(0x200, 0x200, 6); SetMaskValue(2, 2, 7); }
                if (TbStartActionRelay2.Text == "Relay Off") { SetMaskValue(0x200, 0x200, 6); SetMaskValue(2, 0, 7); }
            }
        }

        private void TbStartActionRelay3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (TbStartActionRelay3.Text == "None") { SetMaskValue(0x400, 0, 6); }
                if (TbStartActionRelay3.Text == "Relay On") { SetMaskValue(0x400, 0x400, 6); SetMaskValue(4, 4, 7); }
                if (TbStartActionRelay3.Text == "Relay Off") { SetMaskValue(0x400, 0x400, 6); SetMaskValue(4, 0, 7); }
            }

        }

        private void TbStartActionRelay4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (TbStartActionRelay4.Text == "None") { SetMaskValue(0x800, 0, 6); }
                if (TbStartActionRelay4.Text == "Relay On") { SetMaskValue(0x800, 0x800, 6); SetMaskValue(8, 8, 7); }
                if (TbStartActionRelay4.Text == "Relay Off") { SetMaskValue(0x800, 0x800, 6); SetMaskValue(8, 0, 7); }
            }
        }

        private void TbStartActionRelay5_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (TbStartActionRelay5.Text == "None") { SetMaskValue(0x1000, 0, 6); }
                if (TbStartActionRelay5.Text == "Relay On") { SetMaskValue(0x1000, 0x1000, 6); SetMaskValue(16, 16, 7); }
                if (TbStartActionRelay5.Text == "Relay Off") { SetMaskValue(0x1000, 0x1000, 6); SetMaskValue(16, 0, 7); }
            }
        }

        private void TbStartActionRelay6_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (TbStartActionRelay6.Text == "None") { SetMaskValue(0x2000, 0, 6); }
                if (TbStartActionRelay6.Text == "Relay On") { SetMaskValue(0x2000, 0x2000, 6); SetMaskValue(32, 32, 7); }
                if (TbStartActionRelay6.Text == "Relay Off") { SetMaskValue(0x2000, 0x2000, 6); SetMaskValue(32, 0, 7); }
            }
        }

        private void TbStartActionRelay7_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (TbStartActionRelay7.Text == "None") { SetMaskValue(0x4000, 0, 6); }
                if (TbStartActionRelay7.Text == "Relay On") { SetMaskValue(0x4000, 0x4000, 6); SetMaskValue(64, 64, 7); }
                if (TbStartActionRelay7.Text == "Relay Off") { SetMaskValue(0x4000, 0x4000, 6); SetMaskValue(64, 0, 7); }
            }
        }

        /// <summary>
        /// Relay 8 uses enable bit 0x8000, the top bit of the 16-bit register, and state bit 128.
        /// </summary>
        private void TbStartActionRelay8_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (TbStartActionRelay8.Text == "None") { SetMaskValue(0x8000, 0, 6); }
                if (TbStartActionRelay8.Text == "Relay On") { SetMaskValue(0x8000, 0x8000, 6); SetMaskValue(128, 128, 7); }
                if (TbStartActionRelay8.Text == "Relay Off") { SetMaskValue(0x8000, 0x8000, 6); SetMaskValue(128, 0, 7); }
            }
        }
        #endregion
        #region Others functions
        /// <summary>
        /// Accepts 1 to 255 and writes it into the low byte of register 3 with mask 0xFF, keeping
        /// the baud code in the high byte. Out-of-range text restores lastvalue. Text that is not a
        /// number, or is beyond the Int16 range, makes Convert.ToInt16 throw, and the catch
        /// restores lastvalue too.
        /// </summary>
        private void CbNewAddress_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                try
                {
                    if (Convert.ToInt16(CbNewAddress.Text) > 255 || Convert.ToInt16(CbNewAddress.Text) <= 0)
                    {
                        CbNewAddress.Text = lastvalue;
                    }
                    else
                    {
                        // After the range check the value is 1 to 255, so the cast to UInt16
                        // leaves it unchanged.
                        UInt16 adr = (UInt16)Convert.ToInt16(CbNewAddress.Text);
                        SetMaskValue(0xff, adr, 3);
                        lastvalue = CbNewAddress.Text;
                    }
                }
                catch (Exception ex)
                {
                    CbNewAddress.Text = lastvalue;
                }
            }
        }

        /// <summary>
        /// Saves the text before editing so that a rejected entry can be reverted.
        /// </summary>
        private void CbNewAddress_Enter(object sender, EventArgs e)
        {
            lastvalue = CbNewAddress.Text;
        }

        /// <summary>
        /// Enter commits a typed address the same way as a list selection, but it does not check
        /// allowwrite.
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
                        UInt16 adr = (UInt16)Convert.ToInt16(CbNewAddress.Text);
                        SetMaskValue(0xff, adr, 3);
                        lastvalue = CbNewAddress.Text;
                    }
                }
                catch (Exception ex)
                {
                    CbNewAddress.Text = lastvalue;
                }
            }
        }

        /// <summary>
        /// Leaving the box also writes the address without checking allowwrite, so a focus change
        /// writes register 3 even when the value was not edited.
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
                    UInt16 adr = (UInt16)Convert.ToInt16(CbNewAddress.Text);
                    SetMaskValue(0xff, adr, 3);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception ex)
            {
                CbNewAddress.Text = lastvalue;
            }
        }

        /// <summary>
        /// Maps the selected rate back to its code and writes it into the high byte of register 3
        /// with mask 0xFF00, keeping the address byte. Example: "9600" gives br = 13 and baud =
        /// 0x0D00. The DropDownList style limits the text to these eight values, so br is always
        /// set here.
        /// </summary>
        private void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbBaudrate.Text == "1200") { br = 10; };
                if (CbBaudrate.Text == "2400") { br = 11; };
                if (CbBaudrate.Text == "4800") { br = 12; };
                if (CbBaudrate.Text == "9600") { br = 13; };
                if (CbBaudrate.Text == "19200") { br = 14; };
                if (CbBaudrate.Text == "38400") { br = 15; };
                if (CbBaudrate.Text == "57600") { br = 16; };
                if (CbBaudrate.Text == "115200") { br = 17; };

                UInt16 baud = (UInt16)(br << 8);
                SetMaskValue(0xff00, baud, 3); //nastaveni baudrate na module
                // Clears the red marker that readbaudrate sets for unknown codes.
                CbBaudrate.BackColor = SystemColors.Window;
            }
        }
        #endregion
        #region Another function
        /// <summary>
        /// Sets minimum, maximum and current size to one value so the user cannot resize the form;
        /// FormMain.BorderWidth is added to the width only.
        /// </summary>
        void ChangeFormSize(int width, int height)
        {
            this.MinimumSize = new System.Drawing.Size(width + FormMain.BorderWidth, height);
            this.MaximumSize = this.MinimumSize;
            this.Size = this.MinimumSize;
        }

        /// <summary>
        /// Shares lastvalue with CbNewAddress.
        /// </summary>
        private void TbOfflineActionRelayTime_Enter(object sender, EventArgs e)
        {
            lastvalue = TbOfflineActionRelayTime.Text;
        }

        /// <summary>
        /// The time must be below 256 to fit in the low byte of register 8. A negative number
        /// passes the check, but Convert.ToUInt16 then throws and the catch restores lastvalue.
        /// </summary>
        private void TbOfflineActionRelayTime_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                try
                {
                    if (Convert.ToInt64(TbOfflineActionRelayTime.Text) < 256)
                    {
                        SetMaskValue(0xFF, Convert.ToUInt16(TbOfflineActionRelayTime.Text), 8);
                        lastvalue = TbOfflineActionRelayTime.Text;
                    }
                    else
                    {
                        TbOfflineActionRelayTime.Text = lastvalue;
                    }
                }
                catch (Exception ex)
                {
                    TbOfflineActionRelayTime.Text = lastvalue;
                }
            }
        }

        /// <summary>
        /// Uses the same toggle path as buttons 1 to 8; these four handlers cover bits 0x100 to
        /// 0x800 of register 4.
        /// </summary>
        private void BtRelay9_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x100);
        }

        private void BtRelay10_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x200);
        }

        private void BtRelay11_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x400);
        }

        private void BtRelay12_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x800);
        }

        /// <summary>
        /// Leaving the box writes the time into the low byte of register 8 without checking
        /// allowwrite; 256 or more restores lastvalue.
        /// </summary>
        private void TbOfflineActionRelayTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToInt64(TbOfflineActionRelayTime.Text) < 256)
                {
                    SetMaskValue(0xFF, Convert.ToUInt16(TbOfflineActionRelayTime.Text), 8);
                    lastvalue = TbOfflineActionRelayTime.Text;
                }
                else
                {
                    TbOfflineActionRelayTime.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                TbOfflineActionRelayTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Does the same check and write as the Leave and KeyDown handlers, but only while
        /// allowwrite is true, so readnastaveni filling the box does not write back.
        /// </summary>
        private void TbOfflineActionRelayTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                try
                {
                    if (Convert.ToInt64(TbOfflineActionRelayTime.Text) < 256)
                    {
                        SetMaskValue(0xFF, Convert.ToUInt16(TbOfflineActionRelayTime.Text), 8);
                        lastvalue = TbOfflineActionRelayTime.Text;
                    }
                    else
                    {
                        TbOfflineActionRelayTime.Text = lastvalue;
                    }
                }
                catch (Exception ex)
                {
                    TbOfflineActionRelayTime.Text = lastvalue;
                }
            }
        }
        #endregion
        #endregion
        #endregion


        #region ComponentCode
        /// <summary>
        /// Disposes the designer container, which holds ReadingTimer and toolTip1.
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
        /// Builds the designer layout and wires every event handler above. The relay, action and
        /// baud combo boxes use DropDownList, so their text is always one of their items.
        /// CbNewAddress and TbOfflineActionRelayTime are editable, hence the validation in their
        /// handlers. ReadingTimer gets no Interval, so once enabled it ticks at the Timer default
        /// of 100 ms.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormR210_fw_0103));
            this.GbStartAction = new System.Windows.Forms.GroupBox();
            this.TbStartActionRelay8 = new System.Windows.Forms.ComboBox();
            this.TbStartActionRelay4 = new System.Windows.Forms.ComboBox();
            this.TbStartActionRelay7 = new System.Windows.Forms.ComboBox();
            this.TbStartActionRelay3 = new System.Windows.Forms.ComboBox();
            this.TbStartActionRelay5 = new System.Windows.Forms.ComboBox();
            this.TbStartActionRelay1 = new System.Windows.Forms.ComboBox();
            this.TbStartActionRelay6 = new System.Windows.Forms.ComboBox();
            this.TbStartActionRelay2 = new System.Windows.Forms.ComboBox();
            this.LbStartActionRelay8 = new System.Windows.Forms.Label();
            this.LbStartActionRelay4 = new System.Windows.Forms.Label();
            this.LbStartActionRelay5 = new System.Windows.Forms.Label();
            this.LbStartActionRelay7 = new System.Windows.Forms.Label();
            this.LbStartActionRelay1 = new System.Windows.Forms.Label();
            this.LbStartActionRelay6 = new System.Windows.Forms.Label();
            this.LbStartActionRelay3 = new System.Windows.Forms.Label();
            this.LbStartActionRelay2 = new System.Windows.Forms.Label();
            this.GbSettings = new System.Windows.Forms.GroupBox();
            this.TbAddress = new System.Windows.Forms.Label();
            this.TbFirmwareHex = new System.Windows.Forms.Label();
            this.TbModulHexa = new System.Windows.Forms.Label();
            this.BtWriteAllToEeprom = new System.Windows.Forms.Button();
            this.LbModul = new System.Windows.Forms.Label();
            this.CbBaudrate = new System.Windows.Forms.ComboBox();
            this.LbAddress = new System.Windows.Forms.Label();
            this.LbBaudrate = new System.Windows.Forms.Label();
            this.LbFirmware = new System.Windows.Forms.Label();
            this.CbNewAddress = new System.Windows.Forms.ComboBox();
            this.LbNewAddress = new System.Windows.Forms.Label();
            this.GbInitialization = new System.Windows.Forms.GroupBox();
            this.BtInitialization = new System.Windows.Forms.Button();
            this.TbInitialization = new System.Windows.Forms.TextBox();
            this.GbOfflineAction = new System.Windows.Forms.GroupBox();
            this.LbOfflineActionRelayTime = new System.Windows.Forms.Label();
            this.TbOfflineActionRelayTime = new System.Windows.Forms.ComboBox();
            this.TbOfflineActionRelay8 = new System.Windows.Forms.ComboBox();
            this.TbOfflineActionRelay4 = new System.Windows.Forms.ComboBox();
            this.TbOfflineActionRelay7 = new System.Windows.Forms.ComboBox();
            this.TbOfflineActionRelay3 = new System.Windows.Forms.ComboBox();
            this.TbOfflineActionRelay5 = new System.Windows.Forms.ComboBox();
            this.TbOfflineActionRelay1 = new System.Windows.Forms.ComboBox();
            this.LbOfflineActionRelay8 = new System.Windows.Forms.Label();
            this.LbOfflineActionRelay4 = new System.Windows.Forms.Label();
            this.LbOfflineActionRelay7 = new System.Windows.Forms.Label();
            this.LbOfflineActionRelay3 = new System.Windows.Forms.Label();
            this.LbOfflineActionRelay6 = new System.Windows.Forms.Label();
            this.LbOfflineActionRelay2 = new System.Windows.Forms.Label();
            this.LbOfflineActionRelay5 = new System.Windows.Forms.Label();
            this.TbOfflineActionRelay6 = new System.Windows.Forms.ComboBox();
            this.LbOfflineActionRealay1 = new System.Windows.Forms.Label();
            this.TbOfflineActionRelay2 = new System.Windows.Forms.ComboBox();
            this.GbDigitalOutputs = new System.Windows.Forms.GroupBox();
            this.PbMinSize = new System.Windows.Forms.PictureBox();
            this.PbMaxSize = new System.Windows.Forms.PictureBox();
            this.LbRelay8 = new System.Windows.Forms.Label();
            this.LbRelay4 = new System.Windows.Forms.Label();
            this.LbRelay7 = new System.Windows.Forms.Label();
            this.LbRelay3 = new System.Windows.Forms.Label();
            this.LbRelay6 = new System.Windows.Forms.Label();
            this.LbRelay2 = new System.Windows.Forms.Label();
            this.LbRelay5 = new System.Windows.Forms.Label();
            this.LbRelay1 = new System.Windows.Forms.Label();
            this.BtRelay6 = new System.Windows.Forms.Button();
            this.BtRelay2 = new System.Windows.Forms.Button();
            this.BtRelay5 = new System.Windows.Forms.Button();
            this.BtRelay1 = new System.Windows.Forms.Button();
            this.BtRelay7 = new System.Windows.Forms.Button();
            this.BtRelay8 = new System.Windows.Forms.Button();
            this.BtRelay3 = new System.Windows.Forms.Button();
            this.BtRelay4 = new System.Windows.Forms.Button();
            this.ReadingTimer = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.mainToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.writeAllToEepromToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.graphToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createRegisterFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openSettingFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusSTATUS = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusINIT = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusEEPROMWRITE = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusUPTIME = new System.Windows.Forms.ToolStripStatusLabel();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.GbStartAction.SuspendLayout();
            this.GbSettings.SuspendLayout();
            this.GbInitialization.SuspendLayout();
            this.GbOfflineAction.SuspendLayout();
            this.GbDigitalOutputs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PbMinSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbMaxSize)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // GbStartAction
            // 
            this.GbStartAction.Controls.Add(this.TbStartActionRelay8);
            this.GbStartAction.Controls.Add(this.TbStartActionRelay4);
            this.GbStartAction.Controls.Add(this.TbStartActionRelay7);
            this.GbStartAction.Controls.Add(this.TbStartActionRelay3);
            this.GbStartAction.Controls.Add(this.TbStartActionRelay5);
            this.GbStartAction.Controls.Add(this.TbStartActionRelay1);
            this.GbStartAction.Controls.Add(this.TbStartActionRelay6);
            this.GbStartAction.Controls.Add(this.TbStartActionRelay2);
            this.GbStartAction.Controls.Add(this.LbStartActionRelay8);
            this.GbStartAction.Controls.Add(this.LbStartActionRelay4);
            this.GbStartAction.Controls.Add(this.LbStartActionRelay5);
            this.GbStartAction.Controls.Add(this.LbStartActionRelay7);
            this.GbStartAction.Controls.Add(this.LbStartActionRelay1);
            this.GbStartAction.Controls.Add(this.LbStartActionRelay6);
            this.GbStartAction.Controls.Add(this.LbStartActionRelay3);
            this.GbStartAction.Controls.Add(this.LbStartActionRelay2);
            this.GbStartAction.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.GbStartAction.Location = new System.Drawing.Point(471, 27);
            this.GbStartAction.Name = "GbStartAction";
            this.GbStartAction.Size = new System.Drawing.Size(150, 222);
            this.GbStartAction.TabIndex = 4;
            this.GbStartAction.TabStop = false;
            this.GbStartAction.Text = "Start action";
            this.GbStartAction.Visible = false;
            // 
            // TbStartActionRelay8
            // 
            this.TbStartActionRelay8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TbStartActionRelay8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbStartActionRelay8.FormattingEnabled = true;
            this.TbStartActionRelay8.Items.AddRange(new object[] {
            "None",
            "Relay On",
            "Relay Off"});
            this.TbStartActionRelay8.Location = new System.Drawing.Point(74, 163);
            this.TbStartActionRelay8.Name = "TbStartActionRelay8";
            this.TbStartActionRelay8.Size = new System.Drawing.Size(70, 21);
            this.TbStartActionRelay8.TabIndex = 46;
            this.TbStartActionRelay8.SelectedIndexChanged += new System.EventHandler(this.TbStartActionRelay8_SelectedIndexChanged);
            // 
            // TbStartActionRelay4
            // 
            this.TbStartActionRelay4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TbStartActionRelay4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbStartActionRelay4.FormattingEnabled = true;
            this.TbStartActionRelay4.Items.AddRange(new object[] {
            "None",
            "Relay On",
            "Relay Off"});
            this.TbStartActionRelay4.Location = new System.Drawing.Point(74, 79);
            this.TbStartActionRelay4.Name = "TbStartActionRelay4";
            this.TbStartActionRelay4.Size = new System.Drawing.Size(70, 21);
            this.TbStartActionRelay4.TabIndex = 42;
            this.TbStartActionRelay4.SelectedIndexChanged += new System.EventHandler(this.TbStartActionRelay4_SelectedIndexChanged);
            // 
            // TbStartActionRelay7
            // 
            this.TbStartActionRelay7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TbStartActionRelay7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbStartActionRelay7.FormattingEnabled = true;
            this.TbStartActionRelay7.Items.AddRange(new object[] {
            "None",
            "Relay On",
            "Relay Off"});
            this.TbStartActionRelay7.Location = new System.Drawing.Point(74, 142);
            this.TbStartActionRelay7.Name = "TbStartActionRelay7";
            this.TbStartActionRelay7.Size = new System.Drawing.Size(70, 21);
            this.TbStartActionRelay7.TabIndex = 45;
            this.TbStartActionRelay7.SelectedIndexChanged += new System.EventHandler(this.TbStartActionRelay7_SelectedIndexChanged);
            // 
            // TbStartActionRelay3
            // 
            this.TbStartActionRelay3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TbStartActionRelay3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbStartActionRelay3.FormattingEnabled = true;
            this.TbStartActionRelay3.Items.AddRange(new object[] {
            "None",
            "Relay On",
            "Relay Off"});
            this.TbStartActionRelay3.Location = new System.Drawing.Point(74, 58);
            this.TbStartActionRelay3.Name = "TbStartActionRelay3";
            this.TbStartActionRelay3.Size = new System.Drawing.Size(70, 21);
            this.TbStartActionRelay3.TabIndex = 41;
            this.TbStartActionRelay3.SelectedIndexChanged += new System.EventHandler(this.TbStartActionRelay3_SelectedIndexChanged);
            // 
            // TbStartActionRelay5
            // 
            this.TbStartActionRelay5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TbStartActionRelay5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbStartActionRelay5.FormattingEnabled = true;
            this.TbStartActionRelay5.Items.AddRange(new object[] {
            "None",
            "Relay On",
            "Relay Off"});
            this.TbStartActionRelay5.Location = new System.Drawing.Point(74, 100);
            this.TbStartActionRelay5.Name = "TbStartActionRelay5";
            this.TbStartActionRelay5.Size = new System.Drawing.Size(70, 21);
            this.TbStartActionRelay5.TabIndex = 43;
            this.TbStartActionRelay5.SelectedIndexChanged += new System.EventHandler(this.TbStartActionRelay5_SelectedIndexChanged);
            // 
            // TbStartActionRelay1
            // 
            this.TbStartActionRelay1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TbStartActionRelay1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbStartActionRelay1.FormattingEnabled = true;
            this.TbStartActionRelay1.Items.AddRange(new object[] {
            "None",
            "Relay On",
            "Relay Off"});
            this.TbStartActionRelay1.Location = new System.Drawing.Point(74, 16);
            this.TbStartActionRelay1.Name = "TbStartActionRelay1";
            this.TbStartActionRelay1.Size = new System.Drawing.Size(70, 21);
            this.TbStartActionRelay1.TabIndex = 39;
            this.TbStartActionRelay1.SelectedIndexChanged += new System.EventHandler(this.TbStartActionRelay1_SelectedIndexChanged);
            // 
            // TbStartActionRelay6
            // 
            this.TbStartActionRelay6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TbStartActionRelay6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbStartActionRelay6.FormattingEnabled = true;
            this.TbStartActionRelay6.Items.AddRange(new object[] {
            "None",
            "Relay On",
            "Relay Off"});
            this.TbStartActionRelay6.Location = new System.Drawing.Point(74, 121);
            this.TbStartActionRelay6.Name = "TbStartActionRelay6";
            this.TbStartActionRelay6.Size = new System.Drawing.Size(70, 21);
            this.TbStartActionRelay6.TabIndex = 44;
            this.TbStartActionRelay6.SelectedIndexChanged += new System.EventHandler(this.TbStartActionRelay6_SelectedIndexChanged);
            // 
            // TbStartActionRelay2
            // 
            this.TbStartActionRelay2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TbStartActionRelay2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbStartActionRelay2.FormattingEnabled = true;
            this.TbStartActionRelay2.Items.AddRange(new object[] {
            "None",
            "Relay On",
            "Relay Off"});
            this.TbStartActionRelay2.Location = new System.Drawing.Point(74, 37);
            this.TbStartActionRelay2.Name = "TbStartActionRelay2";
            this.TbStartActionRelay2.Size = new System.Drawing.Size(70, 21);
            this.TbStartActionRelay2.TabIndex = 40;
            this.TbStartActionRelay2.SelectedIndexChanged += new System.EventHandler(this.TbStartActionRelay2_SelectedIndexChanged);
            // 
            // LbStartActionRelay8
            // 
            this.LbStartActionRelay8.AutoSize = true;
            this.LbStartActionRelay8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbStartActionRelay8.Location = new System.Drawing.Point(6, 166);
            this.LbStartActionRelay8.Name = "LbStartActionRelay8";
            this.LbStartActionRelay8.Size = new System.Drawing.Size(43, 13);
            this.LbStartActionRelay8.TabIndex = 0;
            this.LbStartActionRelay8.Text = "Relay 8";
            // 
            // LbStartActionRelay4
            // 
            this.LbStartActionRelay4.AutoSize = true;
            this.LbStartActionRelay4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbStartActionRelay4.Location = new System.Drawing.Point(6, 82);
            this.LbStartActionRelay4.Name = "LbStartActionRelay4";
            this.LbStartActionRelay4.Size = new System.Drawing.Size(43, 13);
            this.LbStartActionRelay4.TabIndex = 0;
            this.LbStartActionRelay4.Text = "Relay 4";
            // 
            // LbStartActionRelay5
            // 
            this.LbStartActionRelay5.AutoSize = true;
            this.LbStartActionRelay5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbStartActionRelay5.Location = new System.Drawing.Point(6, 103);
            this.LbStartActionRelay5.Name = "LbStartActionRelay5";
            this.LbStartActionRelay5.Size = new System.Drawing.Size(43, 13);
            this.LbStartActionRelay5.TabIndex = 0;
            this.LbStartActionRelay5.Text = "Relay 5";
            // 
            // LbStartActionRelay7
            // 
            this.LbStartActionRelay7.AutoSize = true;
            this.LbStartActionRelay7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbStartActionRelay7.Location = new System.Drawing.Point(6, 145);
            this.LbStartActionRelay7.Name = "LbStartActionRelay7";
            this.LbStartActionRelay7.Size = new System.Drawing.Size(43, 13);
            this.LbStartActionRelay7.TabIndex = 0;
            this.LbStartActionRelay7.Text = "Relay 7";
            // 
            // LbStartActionRelay1
            // 
            this.LbStartActionRelay1.AutoSize = true;
            this.LbStartActionRelay1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbStartActionRelay1.Location = new System.Drawing.Point(6, 19);
            this.LbStartActionRelay1.Name = "LbStartActionRelay1";
            this.LbStartActionRelay1.Size = new System.Drawing.Size(43, 13);
            this.LbStartActionRelay1.TabIndex = 0;
            this.LbStartActionRelay1.Text = "Relay 1";
            // 
            // LbStartActionRelay6
            // 
            this.LbStartActionRelay6.AutoSize = true;
            this.LbStartActionRelay6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbStartActionRelay6.Location = new System.Drawing.Point(6, 124);
            this.LbStartActionRelay6.Name = "LbStartActionRelay6";
            this.LbStartActionRelay6.Size = new System.Drawing.Size(43, 13);
            this.LbStartActionRelay6.TabIndex = 0;
            this.LbStartActionRelay6.Text = "Relay 6";
            // 
            // LbStartActionRelay3
            // 
            this.LbStartActionRelay3.AutoSize = true;
            this.LbStartActionRelay3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbStartActionRelay3.Location = new System.Drawing.Point(6, 61);
            this.LbStartActionRelay3.Name = "LbStartActionRelay3";
            this.LbStartActionRelay3.Size = new System.Drawing.Size(43, 13);
            this.LbStartActionRelay3.TabIndex = 0;
            this.LbStartActionRelay3.Text = "Relay 3";
            // 
            // LbStartActionRelay2
            // 
            this.LbStartActionRelay2.AutoSize = true;
            this.LbStartActionRelay2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbStartActionRelay2.Location = new System.Drawing.Point(6, 40);
            this.LbStartActionRelay2.Name = "LbStartActionRelay2";
            this.LbStartActionRelay2.Size = new System.Drawing.Size(43, 13);
            this.LbStartActionRelay2.TabIndex = 0;
            this.LbStartActionRelay2.Text = "Relay 2";
            // 
            // GbSettings
            // 
            this.GbSettings.Controls.Add(this.TbAddress);
            this.GbSettings.Controls.Add(this.TbFirmwareHex);
            this.GbSettings.Controls.Add(this.TbModulHexa);
            this.GbSettings.Controls.Add(this.BtWriteAllToEeprom);
            this.GbSettings.Controls.Add(this.LbModul);
            this.GbSettings.Controls.Add(this.CbBaudrate);
            this.GbSettings.Controls.Add(this.LbAddress);
            this.GbSettings.Controls.Add(this.LbBaudrate);
            this.GbSettings.Controls.Add(this.LbFirmware);
            this.GbSettings.Controls.Add(this.CbNewAddress);
            this.GbSettings.Controls.Add(this.LbNewAddress);
            this.GbSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.GbSettings.Location = new System.Drawing.Point(3, 27);
            this.GbSettings.Name = "GbSettings";
            this.GbSettings.Size = new System.Drawing.Size(150, 222);
            this.GbSettings.TabIndex = 2;
            this.GbSettings.TabStop = false;
            this.GbSettings.Text = "Settings";
            // 
            // TbAddress
            // 
            this.TbAddress.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.TbAddress.Location = new System.Drawing.Point(75, 59);
            this.TbAddress.Name = "TbAddress";
            this.TbAddress.Size = new System.Drawing.Size(69, 21);
            this.TbAddress.TabIndex = 151;
            this.TbAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TbFirmwareHex
            // 
            this.TbFirmwareHex.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.TbFirmwareHex.Location = new System.Drawing.Point(75, 37);
            this.TbFirmwareHex.Name = "TbFirmwareHex";
            this.TbFirmwareHex.Size = new System.Drawing.Size(69, 21);
            this.TbFirmwareHex.TabIndex = 150;
            this.TbFirmwareHex.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TbModulHexa
            // 
            this.TbModulHexa.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.TbModulHexa.Location = new System.Drawing.Point(75, 15);
            this.TbModulHexa.Name = "TbModulHexa";
            this.TbModulHexa.Size = new System.Drawing.Size(69, 21);
            this.TbModulHexa.TabIndex = 149;
            this.TbModulHexa.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // BtWriteAllToEeprom
            // 
            this.BtWriteAllToEeprom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.BtWriteAllToEeprom.Image = ((System.Drawing.Image)(resources.GetObject("BtWriteAllToEeprom.Image")));
            this.BtWriteAllToEeprom.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtWriteAllToEeprom.Location = new System.Drawing.Point(9, 129);
            this.BtWriteAllToEeprom.Name = "BtWriteAllToEeprom";
            this.BtWriteAllToEeprom.Size = new System.Drawing.Size(135, 25);
            this.BtWriteAllToEeprom.TabIndex = 28;
            this.BtWriteAllToEeprom.Text = "Write all to eeprom";
            this.BtWriteAllToEeprom.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtWriteAllToEeprom.UseVisualStyleBackColor = true;
            this.BtWriteAllToEeprom.Click += new System.EventHandler(this.BtWriteAllToEeprom_Click);
            // 
            // LbModul
            // 
            this.LbModul.AutoSize = true;
            this.LbModul.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbModul.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LbModul.Location = new System.Drawing.Point(6, 19);
            this.LbModul.Name = "LbModul";
            this.LbModul.Size = new System.Drawing.Size(45, 13);
            this.LbModul.TabIndex = 0;
            this.LbModul.Text = "Module:";
            // 
            // CbBaudrate
            // 
            this.CbBaudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbBaudrate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CbBaudrate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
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
            this.CbBaudrate.Location = new System.Drawing.Point(75, 105);
            this.CbBaudrate.Name = "CbBaudrate";
            this.CbBaudrate.Size = new System.Drawing.Size(69, 21);
            this.CbBaudrate.TabIndex = 27;
            this.CbBaudrate.SelectedIndexChanged += new System.EventHandler(this.CbBaudrate_SelectedIndexChanged);
            // 
            // LbAddress
            // 
            this.LbAddress.AutoSize = true;
            this.LbAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbAddress.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LbAddress.Location = new System.Drawing.Point(6, 63);
            this.LbAddress.Name = "LbAddress";
            this.LbAddress.Size = new System.Drawing.Size(48, 13);
            this.LbAddress.TabIndex = 0;
            this.LbAddress.Text = "Address:";
            // 
            // LbBaudrate
            // 
            this.LbBaudrate.AutoSize = true;
            this.LbBaudrate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbBaudrate.Location = new System.Drawing.Point(6, 108);
            this.LbBaudrate.Name = "LbBaudrate";
            this.LbBaudrate.Size = new System.Drawing.Size(53, 13);
            this.LbBaudrate.TabIndex = 0;
            this.LbBaudrate.Text = "Baudrate:";
            // 
            // LbFirmware
            // 
            this.LbFirmware.AutoSize = true;
            this.LbFirmware.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbFirmware.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LbFirmware.Location = new System.Drawing.Point(6, 41);
            this.LbFirmware.Name = "LbFirmware";
            this.LbFirmware.Size = new System.Drawing.Size(49, 13);
            this.LbFirmware.TabIndex = 0;
            this.LbFirmware.Text = "Firmware";
            // 
            // CbNewAddress
            // 
            this.CbNewAddress.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CbNewAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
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
            this.CbNewAddress.Location = new System.Drawing.Point(75, 82);
            this.CbNewAddress.Name = "CbNewAddress";
            this.CbNewAddress.Size = new System.Drawing.Size(69, 21);
            this.CbNewAddress.TabIndex = 26;
            this.CbNewAddress.Text = "1";
            this.CbNewAddress.SelectedIndexChanged += new System.EventHandler(this.CbNewAddress_SelectedIndexChanged);
            this.CbNewAddress.Enter += new System.EventHandler(this.CbNewAddress_Enter);
            this.CbNewAddress.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbNewAddress_KeyDown);
            this.CbNewAddress.Leave += new System.EventHandler(this.CbNewAddress_Leave);
            // 
            // LbNewAddress
            // 
            this.LbNewAddress.AutoSize = true;
            this.LbNewAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbNewAddress.Location = new System.Drawing.Point(6, 85);
            this.LbNewAddress.Name = "LbNewAddress";
            this.LbNewAddress.Size = new System.Drawing.Size(72, 13);
            this.LbNewAddress.TabIndex = 0;
            this.LbNewAddress.Text = "New address:";
            // 
            // GbInitialization
            // 
            this.GbInitialization.Controls.Add(this.BtInitialization);
            this.GbInitialization.Controls.Add(this.TbInitialization);
            this.GbInitialization.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.GbInitialization.Location = new System.Drawing.Point(3, 255);
            this.GbInitialization.Name = "GbInitialization";
            this.GbInitialization.Size = new System.Drawing.Size(618, 115);
            this.GbInitialization.TabIndex = 5;
            this.GbInitialization.TabStop = false;
            this.GbInitialization.Text = "Initialization";
            this.GbInitialization.Visible = false;
            // 
            // BtInitialization
            // 
            this.BtInitialization.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.BtInitialization.Location = new System.Drawing.Point(468, 86);
            this.BtInitialization.Name = "BtInitialization";
            this.BtInitialization.Size = new System.Drawing.Size(144, 23);
            this.BtInitialization.TabIndex = 53;
            this.BtInitialization.Text = "Initialization";
            this.BtInitialization.UseVisualStyleBackColor = true;
            this.BtInitialization.Click += new System.EventHandler(this.BtInitialization_Click);
            // 
            // TbInitialization
            // 
            this.TbInitialization.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbInitialization.Location = new System.Drawing.Point(6, 19);
            this.TbInitialization.Multiline = true;
            this.TbInitialization.Name = "TbInitialization";
            this.TbInitialization.Size = new System.Drawing.Size(456, 90);
            this.TbInitialization.TabIndex = 0;
            // 
            // GbOfflineAction
            // 
            this.GbOfflineAction.Controls.Add(this.LbOfflineActionRelayTime);
            this.GbOfflineAction.Controls.Add(this.TbOfflineActionRelayTime);
            this.GbOfflineAction.Controls.Add(this.TbOfflineActionRelay8);
            this.GbOfflineAction.Controls.Add(this.TbOfflineActionRelay4);
            this.GbOfflineAction.Controls.Add(this.TbOfflineActionRelay7);
            this.GbOfflineAction.Controls.Add(this.TbOfflineActionRelay3);
            this.GbOfflineAction.Controls.Add(this.TbOfflineActionRelay5);
            this.GbOfflineAction.Controls.Add(this.TbOfflineActionRelay1);
            this.GbOfflineAction.Controls.Add(this.LbOfflineActionRelay8);
            this.GbOfflineAction.Controls.Add(this.LbOfflineActionRelay4);
            this.GbOfflineAction.Controls.Add(this.LbOfflineActionRelay7);
            this.GbOfflineAction.Controls.Add(this.LbOfflineActionRelay3);
            this.GbOfflineAction.Controls.Add(this.LbOfflineActionRelay6);
            this.GbOfflineAction.Controls.Add(this.LbOfflineActionRelay2);
            this.GbOfflineAction.Controls.Add(this.LbOfflineActionRelay5);
            this.GbOfflineAction.Controls.Add(this.TbOfflineActionRelay6);
            this.GbOfflineAction.Controls.Add(this.LbOfflineActionRealay1);
            this.GbOfflineAction.Controls.Add(this.TbOfflineActionRelay2);
            this.GbOfflineAction.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.GbOfflineAction.Location = new System.Drawing.Point(315, 27);
            this.GbOfflineAction.Name = "GbOfflineAction";
            this.GbOfflineAction.Size = new System.Drawing.Size(150, 222);
            this.GbOfflineAction.TabIndex = 3;
            this.GbOfflineAction.TabStop = false;
            this.GbOfflineAction.Text = "Offline action";
            this.GbOfflineAction.Visible = false;
            // 
            // LbOfflineActionRelayTime
            // 
            this.LbOfflineActionRelayTime.AutoSize = true;
            this.LbOfflineActionRelayTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbOfflineActionRelayTime.Location = new System.Drawing.Point(6, 192);
            this.LbOfflineActionRelayTime.Name = "LbOfflineActionRelayTime";
            this.LbOfflineActionRelayTime.Size = new System.Drawing.Size(30, 13);
            this.LbOfflineActionRelayTime.TabIndex = 0;
            this.LbOfflineActionRelayTime.Text = "Time";
            // 
            // TbOfflineActionRelayTime
            // 
            this.TbOfflineActionRelayTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbOfflineActionRelayTime.FormattingEnabled = true;
            this.TbOfflineActionRelayTime.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10"});
            this.TbOfflineActionRelayTime.Location = new System.Drawing.Point(74, 189);
            this.TbOfflineActionRelayTime.Name = "TbOfflineActionRelayTime";
            this.TbOfflineActionRelayTime.Size = new System.Drawing.Size(70, 21);
            this.TbOfflineActionRelayTime.TabIndex = 38;
            this.TbOfflineActionRelayTime.SelectedIndexChanged += new System.EventHandler(this.TbOfflineActionRelayTime_SelectedIndexChanged);
            this.TbOfflineActionRelayTime.Enter += new System.EventHandler(this.TbOfflineActionRelayTime_Enter);
            this.TbOfflineActionRelayTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbOfflineActionRelayTime_KeyDown);
            this.TbOfflineActionRelayTime.Leave += new System.EventHandler(this.TbOfflineActionRelayTime_Leave);
            // 
            // TbOfflineActionRelay8
            // 
            this.TbOfflineActionRelay8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TbOfflineActionRelay8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbOfflineActionRelay8.FormattingEnabled = true;
            this.TbOfflineActionRelay8.Items.AddRange(new object[] {
            "None",
            "Relay On",
            "Relay Off"});
            this.TbOfflineActionRelay8.Location = new System.Drawing.Point(74, 163);
            this.TbOfflineActionRelay8.Name = "TbOfflineActionRelay8";
            this.TbOfflineActionRelay8.Size = new System.Drawing.Size(70, 21);
            this.TbOfflineActionRelay8.TabIndex = 37;
            this.TbOfflineActionRelay8.SelectedIndexChanged += new System.EventHandler(this.TbOfflineActionRelay8_SelectedIndexChanged);
            // 
            // TbOfflineActionRelay4
            // 
            this.TbOfflineActionRelay4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TbOfflineActionRelay4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbOfflineActionRelay4.FormattingEnabled = true;
            this.TbOfflineActionRelay4.Items.AddRange(new object[] {
            "None",
            "Relay On",
            "Relay Off"});
            this.TbOfflineActionRelay4.Location = new System.Drawing.Point(74, 79);
            this.TbOfflineActionRelay4.Name = "TbOfflineActionRelay4";
            this.TbOfflineActionRelay4.Size = new System.Drawing.Size(70, 21);
            this.TbOfflineActionRelay4.TabIndex = 33;
            this.TbOfflineActionRelay4.SelectedIndexChanged += new System.EventHandler(this.TbOfflineActionRelay4_SelectedIndexChanged);
            // 
            // TbOfflineActionRelay7
            // 
            this.TbOfflineActionRelay7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TbOfflineActionRelay7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbOfflineActionRelay7.FormattingEnabled = true;
            this.TbOfflineActionRelay7.Items.AddRange(new object[] {
            "None",
            "Relay On",
            "Relay Off"});
            this.TbOfflineActionRelay7.Location = new System.Drawing.Point(74, 142);
            this.TbOfflineActionRelay7.Name = "TbOfflineActionRelay7";
            this.TbOfflineActionRelay7.Size = new System.Drawing.Size(70, 21);
            this.TbOfflineActionRelay7.TabIndex = 36;
            this.TbOfflineActionRelay7.SelectedIndexChanged += new System.EventHandler(this.TbOfflineActionRelay7_SelectedIndexChanged);
            // 
            // TbOfflineActionRelay3
            // 
            this.TbOfflineActionRelay3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TbOfflineActionRelay3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbOfflineActionRelay3.FormattingEnabled = true;
            this.TbOfflineActionRelay3.Items.AddRange(new object[] {
            "None",
            "Relay On",
            "Relay Off"});
            this.TbOfflineActionRelay3.Location = new System.Drawing.Point(74, 58);
            this.TbOfflineActionRelay3.Name = "TbOfflineActionRelay3";
            this.TbOfflineActionRelay3.Size = new System.Drawing.Size(70, 21);
            this.TbOfflineActionRelay3.TabIndex = 32;
            this.TbOfflineActionRelay3.SelectedIndexChanged += new System.EventHandler(this.TbOfflineActionRelay3_SelectedIndexChanged);
            // 
            // TbOfflineActionRelay5
            // 
            this.TbOfflineActionRelay5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TbOfflineActionRelay5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbOfflineActionRelay5.FormattingEnabled = true;
            this.TbOfflineActionRelay5.Items.AddRange(new object[] {
            "None",
            "Relay On",
            "Relay Off"});
            this.TbOfflineActionRelay5.Location = new System.Drawing.Point(74, 100);
            this.TbOfflineActionRelay5.Name = "TbOfflineActionRelay5";
            this.TbOfflineActionRelay5.Size = new System.Drawing.Size(70, 21);
            this.TbOfflineActionRelay5.TabIndex = 34;
            this.TbOfflineActionRelay5.SelectedIndexChanged += new System.EventHandler(this.TbOfflineActionRelay5_SelectedIndexChanged);
            // 
            // TbOfflineActionRelay1
            // 
            this.TbOfflineActionRelay1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TbOfflineActionRelay1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbOfflineActionRelay1.FormattingEnabled = true;
            this.TbOfflineActionRelay1.Items.AddRange(new object[] {
            "None",
            "Relay On",
            "Relay Off"});
            this.TbOfflineActionRelay1.Location = new System.Drawing.Point(74, 16);
            this.TbOfflineActionRelay1.Name = "TbOfflineActionRelay1";
            this.TbOfflineActionRelay1.Size = new System.Drawing.Size(70, 21);
            this.TbOfflineActionRelay1.TabIndex = 30;
            this.TbOfflineActionRelay1.SelectedIndexChanged += new System.EventHandler(this.TbOfflineActionRelay1_SelectedIndexChanged);
            // 
            // LbOfflineActionRelay8
            // 
            this.LbOfflineActionRelay8.AutoSize = true;
            this.LbOfflineActionRelay8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbOfflineActionRelay8.Location = new System.Drawing.Point(6, 166);
            this.LbOfflineActionRelay8.Name = "LbOfflineActionRelay8";
            this.LbOfflineActionRelay8.Size = new System.Drawing.Size(43, 13);
            this.LbOfflineActionRelay8.TabIndex = 0;
            this.LbOfflineActionRelay8.Text = "Relay 8";
            // 
            // LbOfflineActionRelay4
            // 
            this.LbOfflineActionRelay4.AutoSize = true;
            this.LbOfflineActionRelay4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbOfflineActionRelay4.Location = new System.Drawing.Point(6, 82);
            this.LbOfflineActionRelay4.Name = "LbOfflineActionRelay4";
            this.LbOfflineActionRelay4.Size = new System.Drawing.Size(43, 13);
            this.LbOfflineActionRelay4.TabIndex = 0;
            this.LbOfflineActionRelay4.Text = "Relay 4";
            // 
            // LbOfflineActionRelay7
            // 
            this.LbOfflineActionRelay7.AutoSize = true;
            this.LbOfflineActionRelay7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbOfflineActionRelay7.Location = new System.Drawing.Point(6, 145);
            this.LbOfflineActionRelay7.Name = "LbOfflineActionRelay7";
            this.LbOfflineActionRelay7.Size = new System.Drawing.Size(43, 13);
            this.LbOfflineActionRelay7.TabIndex = 0;
            this.LbOfflineActionRelay7.Text = "Relay 7";
            // 
            // LbOfflineActionRelay3
            // 
            this.LbOfflineActionRelay3.AutoSize = true;
            this.LbOfflineActionRelay3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbOfflineActionRelay3.Location = new System.Drawing.Point(6, 61);
            this.LbOfflineActionRelay3.Name = "LbOfflineActionRelay3";
            this.LbOfflineActionRelay3.Size = new System.Drawing.Size(43, 13);
            this.LbOfflineActionRelay3.TabIndex = 0;
            this.LbOfflineActionRelay3.Text = "Relay 3";
            // 
            // LbOfflineActionRelay6
            // 
            this.LbOfflineActionRelay6.AutoSize = true;
            this.LbOfflineActionRelay6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbOfflineActionRelay6.Location = new System.Drawing.Point(6, 124);
            this.LbOfflineActionRelay6.Name = "LbOfflineActionRelay6";
            this.LbOfflineActionRelay6.Size = new System.Drawing.Size(43, 13);
            this.LbOfflineActionRelay6.TabIndex = 0;
            this.LbOfflineActionRelay6.Text = "Relay 6";
            // 
            // LbOfflineActionRelay2
            // 
            this.LbOfflineActionRelay2.AutoSize = true;
            this.LbOfflineActionRelay2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbOfflineActionRelay2.Location = new System.Drawing.Point(6, 40);
            this.LbOfflineActionRelay2.Name = "LbOfflineActionRelay2";
            this.LbOfflineActionRelay2.Size = new System.Drawing.Size(43, 13);
            this.LbOfflineActionRelay2.TabIndex = 0;
            this.LbOfflineActionRelay2.Text = "Relay 2";
            // 
            // LbOfflineActionRelay5
            // 
            this.LbOfflineActionRelay5.AutoSize = true;
            this.LbOfflineActionRelay5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbOfflineActionRelay5.Location = new System.Drawing.Point(6, 103);
            this.LbOfflineActionRelay5.Name = "LbOfflineActionRelay5";
            this.LbOfflineActionRelay5.Size = new System.Drawing.Size(43, 13);
            this.LbOfflineActionRelay5.TabIndex = 0;
            this.LbOfflineActionRelay5.Text = "Relay 5";
            // 
            // TbOfflineActionRelay6
            // 
            this.TbOfflineActionRelay6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TbOfflineActionRelay6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbOfflineActionRelay6.FormattingEnabled = true;
            this.TbOfflineActionRelay6.Items.AddRange(new object[] {
            "None",
            "Relay On",
            "Relay Off"});
            this.TbOfflineActionRelay6.Location = new System.Drawing.Point(74, 121);
            this.TbOfflineActionRelay6.Name = "TbOfflineActionRelay6";
            this.TbOfflineActionRelay6.Size = new System.Drawing.Size(70, 21);
            this.TbOfflineActionRelay6.TabIndex = 35;
            this.TbOfflineActionRelay6.SelectedIndexChanged += new System.EventHandler(this.TbOfflineActionRelay6_SelectedIndexChanged);
            // 
            // LbOfflineActionRealay1
            // 
            this.LbOfflineActionRealay1.AutoSize = true;
            this.LbOfflineActionRealay1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbOfflineActionRealay1.Location = new System.Drawing.Point(6, 19);
            this.LbOfflineActionRealay1.Name = "LbOfflineActionRealay1";
            this.LbOfflineActionRealay1.Size = new System.Drawing.Size(43, 13);
            this.LbOfflineActionRealay1.TabIndex = 0;
            this.LbOfflineActionRealay1.Text = "Relay 1";
            // 
            // TbOfflineActionRelay2
            // 
            this.TbOfflineActionRelay2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TbOfflineActionRelay2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbOfflineActionRelay2.FormattingEnabled = true;
            this.TbOfflineActionRelay2.Items.AddRange(new object[] {
            "None",
            "Relay On",
            "Relay Off"});
            this.TbOfflineActionRelay2.Location = new System.Drawing.Point(74, 37);
            this.TbOfflineActionRelay2.Name = "TbOfflineActionRelay2";
            this.TbOfflineActionRelay2.Size = new System.Drawing.Size(70, 21);
            this.TbOfflineActionRelay2.TabIndex = 31;
            this.TbOfflineActionRelay2.SelectedIndexChanged += new System.EventHandler(this.TbOfflineActionRelay2_SelectedIndexChanged);
            // 
            // GbDigitalOutputs
            // 
            this.GbDigitalOutputs.BackColor = System.Drawing.Color.Transparent;
            this.GbDigitalOutputs.Controls.Add(this.PbMinSize);
            this.GbDigitalOutputs.Controls.Add(this.PbMaxSize);
            this.GbDigitalOutputs.Controls.Add(this.LbRelay8);
            this.GbDigitalOutputs.Controls.Add(this.LbRelay4);
            this.GbDigitalOutputs.Controls.Add(this.LbRelay7);
            this.GbDigitalOutputs.Controls.Add(this.LbRelay3);
            this.GbDigitalOutputs.Controls.Add(this.LbRelay6);
            this.GbDigitalOutputs.Controls.Add(this.LbRelay2);
            this.GbDigitalOutputs.Controls.Add(this.LbRelay5);
            this.GbDigitalOutputs.Controls.Add(this.LbRelay1);
            this.GbDigitalOutputs.Controls.Add(this.BtRelay6);
            this.GbDigitalOutputs.Controls.Add(this.BtRelay2);
            this.GbDigitalOutputs.Controls.Add(this.BtRelay5);
            this.GbDigitalOutputs.Controls.Add(this.BtRelay1);
            this.GbDigitalOutputs.Controls.Add(this.BtRelay7);
            this.GbDigitalOutputs.Controls.Add(this.BtRelay8);
            this.GbDigitalOutputs.Controls.Add(this.BtRelay3);
            this.GbDigitalOutputs.Controls.Add(this.BtRelay4);
            this.GbDigitalOutputs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.GbDigitalOutputs.ForeColor = System.Drawing.SystemColors.ControlText;
            this.GbDigitalOutputs.Location = new System.Drawing.Point(159, 27);
            this.GbDigitalOutputs.Name = "GbDigitalOutputs";
            this.GbDigitalOutputs.Size = new System.Drawing.Size(150, 222);
            this.GbDigitalOutputs.TabIndex = 1;
            this.GbDigitalOutputs.TabStop = false;
            this.GbDigitalOutputs.Text = "Digital outputs";
            // 
            // PbMinSize
            // 
            this.PbMinSize.Image = ((System.Drawing.Image)(resources.GetObject("PbMinSize.Image")));
            this.PbMinSize.Location = new System.Drawing.Point(123, 189);
            this.PbMinSize.Name = "PbMinSize";
            this.PbMinSize.Size = new System.Drawing.Size(21, 21);
            this.PbMinSize.TabIndex = 39;
            this.PbMinSize.TabStop = false;
            this.PbMinSize.Click += new System.EventHandler(this.PbMinSize_Click);
            // 
            // PbMaxSize
            // 
            this.PbMaxSize.Image = ((System.Drawing.Image)(resources.GetObject("PbMaxSize.Image")));
            this.PbMaxSize.Location = new System.Drawing.Point(123, 189);
            this.PbMaxSize.Name = "PbMaxSize";
            this.PbMaxSize.Size = new System.Drawing.Size(21, 21);
            this.PbMaxSize.TabIndex = 38;
            this.PbMaxSize.TabStop = false;
            this.PbMaxSize.Click += new System.EventHandler(this.PbMaxSize_Click);
            // 
            // LbRelay8
            // 
            this.LbRelay8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbRelay8.Location = new System.Drawing.Point(6, 166);
            this.LbRelay8.Name = "LbRelay8";
            this.LbRelay8.Size = new System.Drawing.Size(41, 13);
            this.LbRelay8.TabIndex = 20;
            this.LbRelay8.Text = "Relay8";
            // 
            // LbRelay4
            // 
            this.LbRelay4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbRelay4.Location = new System.Drawing.Point(6, 82);
            this.LbRelay4.Name = "LbRelay4";
            this.LbRelay4.Size = new System.Drawing.Size(41, 13);
            this.LbRelay4.TabIndex = 20;
            this.LbRelay4.Text = "Relay4";
            // 
            // LbRelay7
            // 
            this.LbRelay7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbRelay7.Location = new System.Drawing.Point(6, 145);
            this.LbRelay7.Name = "LbRelay7";
            this.LbRelay7.Size = new System.Drawing.Size(41, 13);
            this.LbRelay7.TabIndex = 21;
            this.LbRelay7.Text = "Relay7";
            // 
            // LbRelay3
            // 
            this.LbRelay3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbRelay3.Location = new System.Drawing.Point(6, 61);
            this.LbRelay3.Name = "LbRelay3";
            this.LbRelay3.Size = new System.Drawing.Size(41, 13);
            this.LbRelay3.TabIndex = 21;
            this.LbRelay3.Text = "Relay3";
            // 
            // LbRelay6
            // 
            this.LbRelay6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbRelay6.Location = new System.Drawing.Point(6, 124);
            this.LbRelay6.Name = "LbRelay6";
            this.LbRelay6.Size = new System.Drawing.Size(41, 13);
            this.LbRelay6.TabIndex = 18;
            this.LbRelay6.Text = "Relay6";
            // 
            // LbRelay2
            // 
            this.LbRelay2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbRelay2.Location = new System.Drawing.Point(6, 40);
            this.LbRelay2.Name = "LbRelay2";
            this.LbRelay2.Size = new System.Drawing.Size(41, 13);
            this.LbRelay2.TabIndex = 18;
            this.LbRelay2.Text = "Relay2";
            // 
            // LbRelay5
            // 
            this.LbRelay5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbRelay5.Location = new System.Drawing.Point(6, 103);
            this.LbRelay5.Name = "LbRelay5";
            this.LbRelay5.Size = new System.Drawing.Size(41, 13);
            this.LbRelay5.TabIndex = 19;
            this.LbRelay5.Text = "Relay5";
            // 
            // LbRelay1
            // 
            this.LbRelay1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbRelay1.Location = new System.Drawing.Point(6, 19);
            this.LbRelay1.Name = "LbRelay1";
            this.LbRelay1.Size = new System.Drawing.Size(41, 13);
            this.LbRelay1.TabIndex = 19;
            this.LbRelay1.Text = "Relay1";
            // 
            // BtRelay6
            // 
            this.BtRelay6.BackColor = System.Drawing.SystemColors.Control;
            this.BtRelay6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.BtRelay6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.BtRelay6.Location = new System.Drawing.Point(74, 120);
            this.BtRelay6.Name = "BtRelay6";
            this.BtRelay6.Size = new System.Drawing.Size(70, 21);
            this.BtRelay6.TabIndex = 15;
            this.BtRelay6.Text = "Relay 6";
            this.BtRelay6.UseVisualStyleBackColor = true;
            this.BtRelay6.Click += new System.EventHandler(this.BtRelay6_Click);
            // 
            // BtRelay2
            // 
            this.BtRelay2.BackColor = System.Drawing.SystemColors.Control;
            this.BtRelay2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.BtRelay2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.BtRelay2.Location = new System.Drawing.Point(74, 36);
            this.BtRelay2.Name = "BtRelay2";
            this.BtRelay2.Size = new System.Drawing.Size(70, 21);
            this.BtRelay2.TabIndex = 11;
            this.BtRelay2.Text = "Relay 2";
            this.BtRelay2.UseVisualStyleBackColor = true;
            this.BtRelay2.Click += new System.EventHandler(this.BtRelay2_Click);
            // 
            // BtRelay5
            // 
            this.BtRelay5.BackColor = System.Drawing.SystemColors.Control;
            this.BtRelay5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.BtRelay5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.BtRelay5.Location = new System.Drawing.Point(74, 99);
            this.BtRelay5.Name = "BtRelay5";
            this.BtRelay5.Size = new System.Drawing.Size(70, 21);
            this.BtRelay5.TabIndex = 14;
            this.BtRelay5.Text = "Relay 5";
            this.BtRelay5.UseVisualStyleBackColor = true;
            this.BtRelay5.Click += new System.EventHandler(this.BtRelay5_Click);
            // 
            // BtRelay1
            // 
            this.BtRelay1.BackColor = System.Drawing.SystemColors.Control;
            this.BtRelay1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.BtRelay1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.BtRelay1.Location = new System.Drawing.Point(74, 15);
            this.BtRelay1.Name = "BtRelay1";
            this.BtRelay1.Size = new System.Drawing.Size(70, 21);
            this.BtRelay1.TabIndex = 10;
            this.BtRelay1.Text = "Relay 1";
            this.BtRelay1.UseVisualStyleBackColor = true;
            this.BtRelay1.Click += new System.EventHandler(this.BtRelay1_Click);
            // 
            // BtRelay7
            // 
            this.BtRelay7.BackColor = System.Drawing.SystemColors.Control;
            this.BtRelay7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.BtRelay7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.BtRelay7.Location = new System.Drawing.Point(74, 141);
            this.BtRelay7.Name = "BtRelay7";
            this.BtRelay7.Size = new System.Drawing.Size(70, 21);
            this.BtRelay7.TabIndex = 16;
            this.BtRelay7.Text = "Relay 7";
            this.BtRelay7.UseVisualStyleBackColor = true;
            this.BtRelay7.Click += new System.EventHandler(this.BtRelay7_Click);
            // 
            // BtRelay8
            // 
            this.BtRelay8.BackColor = System.Drawing.SystemColors.Control;
            this.BtRelay8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.BtRelay8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.BtRelay8.Location = new System.Drawing.Point(74, 162);
            this.BtRelay8.Name = "BtRelay8";
            this.BtRelay8.Size = new System.Drawing.Size(70, 21);
            this.BtRelay8.TabIndex = 17;
            this.BtRelay8.Text = "Relay 8";
            this.BtRelay8.UseVisualStyleBackColor = true;
            this.BtRelay8.Click += new System.EventHandler(this.BtRelay8_Click);
            // 
            // BtRelay3
            // 
            this.BtRelay3.BackColor = System.Drawing.SystemColors.Control;
            this.BtRelay3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.BtRelay3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.BtRelay3.Location = new System.Drawing.Point(74, 57);
            this.BtRelay3.Name = "BtRelay3";
            this.BtRelay3.Size = new System.Drawing.Size(70, 21);
            this.BtRelay3.TabIndex = 12;
            this.BtRelay3.Text = "Relay 3";
            this.BtRelay3.UseVisualStyleBackColor = true;
            this.BtRelay3.Click += new System.EventHandler(this.BtRelay3_Click);
            // 
            // BtRelay4
            // 
            this.BtRelay4.BackColor = System.Drawing.SystemColors.Control;
            this.BtRelay4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.BtRelay4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.BtRelay4.Location = new System.Drawing.Point(74, 78);
            this.BtRelay4.Name = "BtRelay4";
            this.BtRelay4.Size = new System.Drawing.Size(70, 21);
            this.BtRelay4.TabIndex = 13;
            this.BtRelay4.Text = "Relay 4";
            this.BtRelay4.UseVisualStyleBackColor = true;
            this.BtRelay4.Click += new System.EventHandler(this.BtRelay4_Click);
            // 
            // ReadingTimer
            // 
            this.ReadingTimer.Tick += new System.EventHandler(this.ReadingTimer_Tick);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mainToolStripMenuItem,
            this.toolsToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(624, 25);
            this.menuStrip1.TabIndex = 124;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // mainToolStripMenuItem
            // 
            this.mainToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.refreshToolStripMenuItem,
            this.writeAllToEepromToolStripMenuItem,
            this.closeToolStripMenuItem});
            this.mainToolStripMenuItem.Name = "mainToolStripMenuItem";
            this.mainToolStripMenuItem.Size = new System.Drawing.Size(49, 21);
            this.mainToolStripMenuItem.Text = "Main";
            // 
            // refreshToolStripMenuItem
            // 
            this.refreshToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("refreshToolStripMenuItem.Image")));
            this.refreshToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.Size = new System.Drawing.Size(194, 26);
            this.refreshToolStripMenuItem.Text = "Refresh   (F5)";
            this.refreshToolStripMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // writeAllToEepromToolStripMenuItem
            // 
            this.writeAllToEepromToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("writeAllToEepromToolStripMenuItem.Image")));
            this.writeAllToEepromToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.writeAllToEepromToolStripMenuItem.Name = "writeAllToEepromToolStripMenuItem";
            this.writeAllToEepromToolStripMenuItem.Size = new System.Drawing.Size(194, 26);
            this.writeAllToEepromToolStripMenuItem.Text = "Write all to eeprom";
            this.writeAllToEepromToolStripMenuItem.Click += new System.EventHandler(this.writeAllToEepromToolStripMenuItem_Click);
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("closeToolStripMenuItem.Image")));
            this.closeToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.Size = new System.Drawing.Size(194, 26);
            this.closeToolStripMenuItem.Text = "Close";
            this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.graphToolStripMenuItem,
            this.createRegisterFileToolStripMenuItem,
            this.openSettingFileToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(52, 21);
            this.toolsToolStripMenuItem.Text = "Tools";
            // 
            // graphToolStripMenuItem
            // 
            this.graphToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("graphToolStripMenuItem.Image")));
            this.graphToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.graphToolStripMenuItem.Name = "graphToolStripMenuItem";
            this.graphToolStripMenuItem.Size = new System.Drawing.Size(187, 26);
            this.graphToolStripMenuItem.Text = "Chart";
            this.graphToolStripMenuItem.Click += new System.EventHandler(this.graphToolStripMenuItem_Click);
            // 
            // createRegisterFileToolStripMenuItem
            // 
            this.createRegisterFileToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("createRegisterFileToolStripMenuItem.Image")));
            this.createRegisterFileToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.createRegisterFileToolStripMenuItem.Name = "createRegisterFileToolStripMenuItem";
            this.createRegisterFileToolStripMenuItem.Size = new System.Drawing.Size(187, 26);
            this.createRegisterFileToolStripMenuItem.Text = "Create register list";
            this.createRegisterFileToolStripMenuItem.Click += new System.EventHandler(this.createRegisterFileToolStripMenuItem_Click);
            // 
            // openSettingFileToolStripMenuItem
            // 
            this.openSettingFileToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("openSettingFileToolStripMenuItem.Image")));
            this.openSettingFileToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.openSettingFileToolStripMenuItem.Name = "openSettingFileToolStripMenuItem";
            this.openSettingFileToolStripMenuItem.Size = new System.Drawing.Size(187, 26);
            this.openSettingFileToolStripMenuItem.Text = "Open register list";
            this.openSettingFileToolStripMenuItem.Click += new System.EventHandler(this.openSettingFileToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusSTATUS,
            this.toolStripStatusINIT,
            this.toolStripProgressBar1,
            this.toolStripStatusEEPROMWRITE,
            this.toolStripStatusUPTIME});
            this.statusStrip1.Location = new System.Drawing.Point(0, 379);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(624, 25);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 125;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusSTATUS
            // 
            this.toolStripStatusSTATUS.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.toolStripStatusSTATUS.Image = ((System.Drawing.Image)(resources.GetObject("toolStripStatusSTATUS.Image")));
            this.toolStripStatusSTATUS.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripStatusSTATUS.Name = "toolStripStatusSTATUS";
            this.toolStripStatusSTATUS.Size = new System.Drawing.Size(58, 20);
            this.toolStripStatusSTATUS.Text = "Status";
            // 
            // toolStripStatusINIT
            // 
            this.toolStripStatusINIT.Image = ((System.Drawing.Image)(resources.GetObject("toolStripStatusINIT.Image")));
            this.toolStripStatusINIT.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripStatusINIT.Name = "toolStripStatusINIT";
            this.toolStripStatusINIT.Size = new System.Drawing.Size(45, 20);
            this.toolStripStatusINIT.Text = "Init";
            this.toolStripStatusINIT.Visible = false;
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Maximum = 8;
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(100, 19);
            this.toolStripProgressBar1.Visible = false;
            // 
            // toolStripStatusEEPROMWRITE
            // 
            this.toolStripStatusEEPROMWRITE.Image = ((System.Drawing.Image)(resources.GetObject("toolStripStatusEEPROMWRITE.Image")));
            this.toolStripStatusEEPROMWRITE.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripStatusEEPROMWRITE.Name = "toolStripStatusEEPROMWRITE";
            this.toolStripStatusEEPROMWRITE.Size = new System.Drawing.Size(112, 20);
            this.toolStripStatusEEPROMWRITE.Text = "Eeprom writes";
            this.toolStripStatusEEPROMWRITE.ToolTipText = "Eeprom writes";
            // 
            // toolStripStatusUPTIME
            // 
            this.toolStripStatusUPTIME.Image = ((System.Drawing.Image)(resources.GetObject("toolStripStatusUPTIME.Image")));
            this.toolStripStatusUPTIME.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripStatusUPTIME.Name = "toolStripStatusUPTIME";
            this.toolStripStatusUPTIME.Size = new System.Drawing.Size(70, 20);
            this.toolStripStatusUPTIME.Text = "Uptime";
            this.toolStripStatusUPTIME.ToolTipText = "Uptime";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 5000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.ReshowDelay = 100;
            // 
            // FormR210_fw_0103
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(624, 404);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.GbStartAction);
            this.Controls.Add(this.GbSettings);
            this.Controls.Add(this.GbInitialization);
            this.Controls.Add(this.GbOfflineAction);
            this.Controls.Add(this.GbDigitalOutputs);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximumSize = new System.Drawing.Size(640, 440);
            this.MinimumSize = new System.Drawing.Size(320, 290);
            this.Name = "FormR210_fw_0103";
            this.Text = "R210 (?)";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form210_FormClosed);
            this.Load += new System.EventHandler(this.Form210_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form210_KeyDown);
            this.GbStartAction.ResumeLayout(false);
            this.GbStartAction.PerformLayout();
            this.GbSettings.ResumeLayout(false);
            this.GbSettings.PerformLayout();
            this.GbInitialization.ResumeLayout(false);
            this.GbInitialization.PerformLayout();
            this.GbOfflineAction.ResumeLayout(false);
            this.GbOfflineAction.PerformLayout();
            this.GbDigitalOutputs.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PbMinSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbMaxSize)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion
        #region OtherClasses
        /// <summary>
        /// Looks up one register in the cache FormMain.Blocks[channel]. Each block is a long[,]
        /// whose row 0 holds station address, first register, register count and an error flag. Row
        /// 1 holds the values, and row 2 holds values that StringValue returns as text. The first
        /// block with a matching address whose range contains the register is used.
        /// </summary>
        class Register
        {
            private int channel; //Kanal
            private int adress; //Adresa prevodniku
            private int register; //Cislo registru
            private long longvalue; //Hodnota registru, ktery je cislem
            private string stringvalue; //Hodnota registru, ktery je retezcem
            /// <summary>
            /// Copied from row 0, column 3 of the matched block; ReadingTimer_Tick treats 1 as
            /// disconnected.
            /// </summary>
            private int errorvalue;

            public Register(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                this.channel = channel;


                // If no block matches, the fields keep their defaults: value 0, null string, error
                // 0.
                foreach (long[,] data in FormMain.Blocks[this.channel])
                {
                    if (data[0, 0] == Convert.ToInt64(adress))
                    {
                        // The upper bound is exclusive, so start + length does not match. Example: a
                        // block with start 0 and length 12 accepts registers 0 to 11.
                        if (data[0, 1] <= register && register < (data[0, 2] + data[0, 1]))
                        {
                            // The column is the offset from the block's first register; for
                            // example, register 5 in a block starting at 2 is column 3.
                            longvalue = data[1, register - data[0, 1]];
                            stringvalue = Convert.ToString(data[2, register - data[0, 1]]);
                            errorvalue = Convert.ToInt32(data[0, 3]);
                            return;
                        }
                    }
                }
            }

            /// <summary>
            /// Uses the same lookup as the constructor and reuses the object for another register.
            /// When nothing matches, the previous register's values remain, so a missing register
            /// reads as the last one found.
            /// </summary>
            public void Update(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;


                foreach (long[,] data in FormMain.Blocks[channel])
                {
                    if (data[0, 0] == Convert.ToInt64(adress))
                    {
                        if (data[0, 1] <= register && register < (data[0, 2] + data[0, 1]))
                        {
                            longvalue = data[1, register - data[0, 1]];
                            stringvalue = Convert.ToString(data[2, register - data[0, 1]]);
                            errorvalue = Convert.ToInt32(data[0, 3]);
                            return;
                        }
                    }
                }
            }
            public long LongValue
            {
                get
                {
                    return longvalue;
                }
            }

            public string StringValue
            {
                get
                {
                    return stringvalue;
                }
            }

            public int ErrorValue
            {
                get
                {
                    return errorvalue;
                }
            }
        }
        /// <summary>
        /// Edits this form's entry in FormMain.FormResume, found by comparing channel and address
        /// as strings with row 0, columns 0 and 1.
        /// </summary>
        class Popis
        {
            private int channel; //Kanal
            private int adress; //Adresa prevodniku
            private string statusvalue;
            private int statusindex;

            public Popis()
            {
            }

            /// <summary>
            /// Writes statusvalue into row 2 at statusindex of the first matching entry; with no
            /// match nothing changes. statusindex must be below 12, the row length that
            /// createresumedata uses.
            /// </summary>
            public void Update(int channel, int adress, string statusvalue, int statusindex)
            {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                this.channel = channel;


                foreach (string[,] data in FormMain.FormResume)
                {
                    if (data[0, 0] == channel.ToString())
                    {
                        if (data[0, 1] == adress.ToString())
                        {
                            data[2, statusindex] = statusvalue;
                            return;
                        }
                    }
                }
            }

            /// <summary>
            /// Removes the first matching entry and returns at once, so the loop never continues
            /// over the collection it has just changed.
            /// </summary>
            public void Remove(int channel, int adress)
            {
                this.adress = adress;
                this.channel = channel;

                foreach (string[,] data in FormMain.FormResume)
                {
                    if (data[0, 0] == channel.ToString())
                    {
                        if (data[0, 1] == adress.ToString())
                        {
                            FormMain.FormResume.Remove(data);
                            return;
                        }
                    }
                }
            }
            /// <summary>
            /// Returns the last value given to Update; Remove does not set it.
            /// </summary>
            public string StringValue
            {
                get
                {
                    return statusvalue;
                }
            }
        }
        #endregion
        #region ControlVariables
        /// <summary>
        /// Control fields created in InitializeComponent. The four group boxes are shown, hidden or
        /// disabled by readusermode, readsettings and the size buttons.
        /// </summary>
        private System.Windows.Forms.GroupBox GbStartAction;
        private System.Windows.Forms.ComboBox TbStartActionRelay4;
        private System.Windows.Forms.ComboBox TbStartActionRelay3;
        private System.Windows.Forms.ComboBox TbStartActionRelay1;
        private System.Windows.Forms.ComboBox TbStartActionRelay2;
        private System.Windows.Forms.Label LbStartActionRelay4;
        private System.Windows.Forms.Label LbStartActionRelay1;
        private System.Windows.Forms.Label LbStartActionRelay3;
        private System.Windows.Forms.Label LbStartActionRelay2;
        private System.Windows.Forms.GroupBox GbSettings;
        private System.Windows.Forms.Button BtWriteAllToEeprom;
        private System.Windows.Forms.Label LbModul;
        private System.Windows.Forms.ComboBox CbBaudrate;
        private System.Windows.Forms.Label LbAddress;
        private System.Windows.Forms.Label LbBaudrate;
        private System.Windows.Forms.Label LbFirmware;
        private System.Windows.Forms.Label LbNewAddress;
        private System.Windows.Forms.ComboBox CbNewAddress;
        private System.Windows.Forms.GroupBox GbInitialization;
        private System.Windows.Forms.Button BtInitialization;
        private System.Windows.Forms.TextBox TbInitialization;
        private System.Windows.Forms.GroupBox GbOfflineAction;
        private System.Windows.Forms.ComboBox TbOfflineActionRelay4;
        private System.Windows.Forms.ComboBox TbOfflineActionRelay3;
        private System.Windows.Forms.ComboBox TbOfflineActionRelay1;
        private System.Windows.Forms.Label LbOfflineActionRelay4;
        private System.Windows.Forms.Label LbOfflineActionRelay3;
        private System.Windows.Forms.Label LbOfflineActionRelay2;
        private System.Windows.Forms.Label LbOfflineActionRealay1;
        private System.Windows.Forms.ComboBox TbOfflineActionRelay2;
        private System.Windows.Forms.GroupBox GbDigitalOutputs;
        private System.Windows.Forms.Button BtRelay2;
        private System.Windows.Forms.Button BtRelay1;
        private System.Windows.Forms.Button BtRelay3;
        private System.Windows.Forms.Button BtRelay4;
        private System.Windows.Forms.Button BtRelay6;
        private System.Windows.Forms.Button BtRelay5;
        private System.Windows.Forms.Button BtRelay7;
        private System.Windows.Forms.Button BtRelay8;
        private System.Windows.Forms.ComboBox TbStartActionRelay8;
        private System.Windows.Forms.ComboBox TbStartActionRelay7;
        private System.Windows.Forms.ComboBox TbStartActionRelay5;
        private System.Windows.Forms.ComboBox TbStartActionRelay6;
        private System.Windows.Forms.Label LbStartActionRelay8;
        private System.Windows.Forms.Label LbStartActionRelay5;
        private System.Windows.Forms.Label LbStartActionRelay7;
        private System.Windows.Forms.Label LbStartActionRelay6;
        private System.Windows.Forms.ComboBox TbOfflineActionRelay8;
        private System.Windows.Forms.ComboBox TbOfflineActionRelay7;
        private System.Windows.Forms.ComboBox TbOfflineActionRelay5;
        private System.Windows.Forms.Label LbOfflineActionRelay8;
        private System.Windows.Forms.Label LbOfflineActionRelay7;
        private System.Windows.Forms.Label LbOfflineActionRelay6;
        private System.Windows.Forms.Label LbOfflineActionRelay5;
        private System.Windows.Forms.ComboBox TbOfflineActionRelay6;
        /// <summary>
        /// Enabled in Form210_Load, and disabled on close and for the duration of writealltoeeprom.
        /// </summary>
        private System.Windows.Forms.Timer ReadingTimer;
        private System.Windows.Forms.Label LbOfflineActionRelayTime;
        private System.Windows.Forms.ComboBox TbOfflineActionRelayTime;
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
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusINIT;
        private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem;
        private System.Windows.Forms.Label LbRelay4;
        private System.Windows.Forms.Label LbRelay3;
        private System.Windows.Forms.Label LbRelay2;
        private System.Windows.Forms.Label LbRelay1;
        private System.Windows.Forms.Label LbRelay8;
        private System.Windows.Forms.Label LbRelay7;
        private System.Windows.Forms.Label LbRelay6;
        private System.Windows.Forms.Label LbRelay5;
        private System.Windows.Forms.PictureBox PbMinSize;
        private System.Windows.Forms.PictureBox PbMaxSize;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusEEPROMWRITE;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusUPTIME;
        private ToolTip toolTip1;
        /// <summary>
        /// Read-only Label displays whose text and background colour are set by readaddress,
        /// readfirmware and readmodule.
        /// </summary>
        private System.Windows.Forms.Label TbAddress;
        private System.Windows.Forms.Label TbFirmwareHex;
        private System.Windows.Forms.Label TbModulHexa;
        /// <summary>
        /// Container for the timer and tooltip, disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion
    }
}
