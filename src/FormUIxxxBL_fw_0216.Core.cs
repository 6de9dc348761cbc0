/*
 * Configures one Modbus module from a Windows form. Every read or write builds a fresh
 * communication variable for a holding-register address on station realadresamoduluUI, registers
 * it with the shared driver, and then updates or writes that single item. The constructor opens
 * the driver for the channel type, and readsettings reads the serial number, firmware, module id,
 * address and baud rate, then shows only the panels that fit the module id. Writes go through the
 * read-modify-write in SetMaskValue, so the other bits of a register survive. Each call overwrites
 * the mStatus, mStatusItem, longvalue and attributes fields, so calls must not interleave. Several
 * setters hold the form's monitor for this, and the EEPROM sequence stops ReadingTimer.
 */
using Caldelio;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class FormUIxxxBL_fw_0216 : Form

    {
        /// <summary>
        /// Holding-register numbers used as Modbus addresses. Several names hold the same number
        /// (statusLSB and statusMSB are both 2, relay and latchenable are both 6), so writing
        /// through either name reaches the same register.
        /// </summary>
        int statusLSB = 2;
        int statusMSB = 2;
        int serialportsettings = 4;
        int relay = 6;
        int latchenable = 6;
        int settemp = 10;
        int setdaytemp = 11;
        int setnighttemp = 12;
        int setoutsidetemp = 13;
        int setdhwtemp = 14;
        int setheatingcurve = 15;
        int setrh = 17;
        int setpresencemode = 19;
        int setdaynightmode = 19;
        int setfanmode = 20;
        int settings = 22;
        int latchstate = 23;
        int relaystate = 24;
        int relaystartenable = 25;
        int mintemp = 26;
        int maxtemp = 27;
        int minoutsidetemp = 28;
        int maxoutsidetemp = 29;
        int mindhwtemp = 30;
        int maxdhwtemp = 31;
        int corrtemp = 32;
        int minrh = 33;
        int maxrh = 34;
        int corrh = 35;
        int minremote0 = 36;
        int maxremote0 = 37;
        int minremote1 = 38;
        int maxremote1 = 39;
        int minremote2 = 40;
        int maxremote2 = 41;
        int minremote3 = 42;
        int maxremote3 = 43;
        int minremote4 = 44;
        int maxremote4 = 45;
        int decplaces1 = 48;
        int decplaces2 = 49;
        int decplaces3 = 50;
        int decplaces4 = 51;
        int decplaces5 = 52;
        int decplaces6 = 53;
        int decplaces7 = 54;
        int step1 = 56;
        int step2 = 57;
        int step3 = 58;
        int step4 = 59;
        int mbtimeout = 60;
        int showmode = 61;
        int showtime = 62;
        int editreturntime = 62;
        int instantedit = 63;
        int quckeditmodenumber = 63;
        int longpushtime = 64;
        int allowedoperationmodes = 65;
        int presencemodeeditmask = 66;
        int daynightmodeeditmask = 66;
        int fanmodeeditmask = 67;
        int remotelocalsymbols0 = 70;
        int remotelocalsymbols1 = 71;
        int remotelocalsymbols2 = 72;
        int displaysymbols0 = 73;
        int displaysymbols1 = 74;
        int displaysymbols2 = 75;
        int rtcsekundy = 76;
        /// <summary>
        /// Each of these two declarations puts two names on one register, 77 here and 78 on the
        /// next line.
        /// </summary>
        int rtchodiny = 77, rtcden = 77;
        int rtcdatum = 78, rtcmesic = 78;
        int rtcrok = 79;
        int remote0 = 80;
        int remote0symbols0 = 81;
        int remote0symbols1 = 82;
        int remote0symbols2 = 83;
        int remote1 = 84;
        int remote1symbols0 = 85;
        int remote1symbols1 = 86;
        int remote1symbols2 = 87;
        int remote2 = 88;
        int remote2symbols0 = 89;
        int remote2symbols1 = 90;
        int remote2symbols2 = 91;
        int remote3 = 92;
        int remote3symbols0 = 93;
        int remote3symbols1 = 94;
        int remote3symbols2 = 95;
        int remote4 = 96;
        int remote4symbols0 = 97;
        int remote4symbols1 = 98;
        int remote4symbols2 = 99;
        /// <summary>
        /// The numbering jumps from 99 to 217, so these four sit in a separate register range.
        /// </summary>
        int extcorrtemp = 217;
        int showmode2 = 218;
        int pirsensoractivestatus = 220;
        int pirsensordelay = 221;

                  /// <summary>
                  /// Firmware numbers that readfirmware accepts as supported. Any other value read
                  /// from register 1 turns TbFirmwareHex red and shows a warning, but it does not
                  /// stop the form.
                  /// </summary>
                  List<int> fwlist = new List<int>()
                {
                    216
                };

        /// <summary>
        /// Module ids that readmodule accepts. An unlisted id marks TbModulHexa red, yet
        /// showcontrol still runs for it. Only Contains is used, so the order of the entries has no
        /// effect.
        /// </summary>
        List<long> idlist = new List<long>()
                {
                    0x275,
                    0x272,
                    0x271,
                    0x201,
                    0x200,
                    0x900,
                    0x901,
                    0x902,
                    0x920,
                    0x951,
                    0x900,
                    0x952,
                    0x955,
                    0x997,
                    0x998,
                    0x999,
                    0x296,
                    0x297,
                    0x298,
                    0x299,
                    0x29A,
                    0x905,
                    0x203,
                    0x903,
                    0x204,
                    0x206,
                    0x205,
                    0x202,
                    0x220,
                    0x251,
                    0x252,
                    0x255,
                    0xF02B,
                    0xF02C,
                    0xF02D,
                    0xF02E,
                    0xF02F,
                    0xF030,
                    0xF032,
                    0xF033,
                    0xF034,
                    0xF035,
                    0xF02A,
                    0x207,
                    0x907,
                    0x208,
                    0x209,
                    0x909,
                    0x20A,
                };
                  private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Takes the channel index from the static FormTransferChannel.kanal, not from frmTransfer.
        /// InitializeComponent must run first, because CreateAndOpenChannelAndDriver disables
        /// webSettingsToolStripMenuItem for serial channels.
        /// </summary>
        public FormUIxxxBL_fw_0216(FormTransferChannel frmTransfer)
        {
            channel = FormTransferChannel.kanal;
            this.frmTransfer = frmTransfer;
            // managed initialize
            InitializeComponent();
            //ok try to create a driver
            CreateAndOpenChannelAndDriver();
        }
        /// <summary>
        /// Read-modify-write of one register at adress: reads it, clears the bits in mask, ORs in
        /// setvalue and writes the result back. setvalue is ORed unmasked, so callers pass it
        /// already shifted into the mask's bits. Example: register 0x12AB, mask 0x00FF and setvalue
        /// 0x0019 give 0x1219. Returns the written value, or the read value when the read is bad.
        /// </summary>
        private long SetMaskValue(Int64 mask, Int64 setvalue,int adress) // set bit mask
        {
            // Replaces mStatus and mStatusItem with a new item for adress, so the update and write
            // below both act on this register.
            CreateAndRegisterVariables(adress);
            // Fetches the current register contents so the bits outside mask can be kept.
            mDriver.UpdateItem(mStatusItem);
            longvalue = 0;
            longvalue = mStatus.GetInt64(0, out attributes);
            // On a bad-quality read nothing is written, because the kept bits would come from an
            // invalid value. The caller only gets the message box and the read value.
            if ((attributes.Quality & (ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueQualityFlags.BadQuality)) == (ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueQualityFlags.BadQuality))
            {
                MessageBox.Show("Set error!", "Set error!", MessageBoxButtons.OK);
                return longvalue;
            }
            longvalue &= ~mask;
            longvalue |= setvalue;
            // Passes ValueSelection 1 and the read attributes through. WriteItem then sends the
            // variable with the WriteMultipleHoldingRegisters code set in
            // CreateAndRegisterVariables.
            mStatus.SetInt64Value((ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection)1, longvalue, attributes);
            mDriver.WriteItem(mStatusItem);
            return longvalue;
        }
        /// <summary>
        /// Toggles the bits in mask on register relay (6). If any bit of mask is set, all mask bits
        /// are cleared; otherwise all are set. Example: register 0b0101 with mask 0b0100 gives
        /// 0b0001, and mask 0b0100 on 0b0001 gives 0b0101.
        /// </summary>
        private void SetRelayValue(Int64 mask) // set bit mask
        {
            // Holds the form's monitor, so no other locked setter can replace mStatus and
            // mStatusItem between this read and write.
            System.Threading.Monitor.Enter(this);
            CreateAndRegisterVariables(relay);
            mDriver.UpdateItem(mStatusItem);
            ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes attributesw;
            Int64 tempvalue = mStatus.GetInt64(0, out attributesw);
            if ((tempvalue & mask) > 0)
                tempvalue &= ~mask;
                else
                tempvalue |= mask;
            // The toggled value is written only after a good read, so bits are never flipped from
            // an invalid base.
            if ((attributesw.Quality & (ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueQualityFlags.BadQuality)) != (ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueQualityFlags.BadQuality))
            {
                mStatus.SetInt64Value((ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection)1, tempvalue, attributesw);
                mDriver.WriteItem(mStatusItem);
            }
            System.Threading.Monitor.Exit(this);
        }
        /// <summary>
        /// Overwrites the whole register registr with hodnota. The read before the write only
        /// supplies attributes for SetInt64Value: its value is discarded at once and its quality is
        /// not checked, so the write goes out even after a bad read.
        /// </summary>
        private void SetValue(Int64 hodnota, int registr)
        {
            System.Threading.Monitor.Enter(this);
            CreateAndRegisterVariables(registr);
            mDriver.UpdateItem(mStatusItem);
            ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes attributesw;
            Int64 tempvalue = mStatus.GetInt64(0, out attributesw);
            tempvalue = hodnota;
            mStatus.SetInt64Value((ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection)1, tempvalue, attributesw);
            mDriver.WriteItem(mStatusItem);
            System.Threading.Monitor.Exit(this);
        }
        /// <summary>
        /// Sets bit 0 of register 2, the same trigger writealltoeeprom uses. It then reads register
        /// registr and, if the read was good, writes the same value back, so the register is resent
        /// unchanged.
        /// </summary>
        private void SetValuetoeeprom(int registr)
        {
            System.Threading.Monitor.Enter(this);
            shortvalue = 1;
            // SetMaskValue takes no lock itself, so here it runs under the monitor held above.
            SetMaskValue(0x00000001, 1, 2);
            CreateAndRegisterVariables(registr);
            mDriver.UpdateItem(mStatusItem);
            Int64 tempvalue = mStatus.GetInt64(0, out attributes);
            if ((attributes.Quality & (ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueQualityFlags.BadQuality)) != (ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueQualityFlags.BadQuality))
            {
                mStatus.SetInt64Value((ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection)1, tempvalue, attributes);
                mDriver.WriteItem(mStatusItem);
            }
            System.Threading.Monitor.Exit(this);
        }
        /// <summary>
        /// Parses a number from control, checks it against min..max and writes it into register reg
        /// - 1. pos "MSB" writes the high byte, "LSB" the low byte and any other pos the whole
        /// word, while SetMaskValue keeps the untouched byte. lastvalue holds the last accepted
        /// text and goes back into the control when input is rejected.
        /// </summary>
        private void SetValueFromControl(TextBox control, Int32 reg, String pos, Int32 min, Int32 max)
        {
            {
                try
                {
                    double preklad = Convert.ToDouble(control.Text);

                    // Both bounds are inclusive, and the test runs on the unrounded double: with
                    // max 30, an input of 30.4 passes and is rounded to 30.
                    if (preklad >= min && (preklad <= max))
                    {
                        if (pos == "MSB")
                        {
                            // Convert.ToInt64 rounds to nearest (half to even), then the shift
                            // moves the value into the high byte. Example: "25" gives 25 << 8 =
                            // 0x1900, so a register holding 0x12AB becomes 0x19AB.
                            shortvalue = (ushort)(Convert.ToInt64(preklad) << 8);
                            SetMaskValue(0xff00, shortvalue, reg - 1);
                        }
                        else if (pos == "LSB")
                        {
                            // Low byte: the value is written unshifted with mask 0x00FF, leaving
                            // the high byte as read.
                            shortvalue = (ushort)Convert.ToInt64(preklad);
                            SetMaskValue(0x00ff, shortvalue, reg - 1);
                        }
                        else
                        {
                            // Whole 16-bit word, replacing both bytes.
                            shortvalue = (ushort)Convert.ToInt64(preklad);
                            SetMaskValue(0xffff, shortvalue, reg - 1);
                        }
                        // Records the accepted text as the value to restore after a later rejected
                        // entry.
                        lastvalue = control.Text;
                    }
                    else
                    {
                        // Out-of-range input is not written, and the control is reset to the last
                        // accepted text.
                        MessageBox.Show("Only number (" + min + " -> " + max + ")", "Only number (" + min + " -> " + max + ")", MessageBoxButtons.OK);
                        control.Text = lastvalue;
                    }


                }
                catch (Exception)
                {
                    // Any exception in the try, including one from the register write, ends up
                    // here with the same range message and restores the previous text.
                    MessageBox.Show("Only number (" + min + " -> " + max + ")", "Only number (" + min + " -> " + max + ")", MessageBoxButtons.OK);
                    control.Text = lastvalue;
                }
            }
        }

        /// <summary>
        /// Creates a ModbusUpdateDriver on the channel chosen by the string in
        /// FormMain.COMCHANNEL[channel, 0]. "Serial" uses FormTransferChannel.mSerialChannel and
        /// disables web settings, while "TCP" and "TCPGate" both use mTCPChannel. AssociatedChannel
        /// is always set before InitDriver.
        /// </summary>
        private void CreateAndOpenChannelAndDriver()
        {
            if (FormMain.COMCHANNEL[channel, 0] == "Serial")
            {
                mDriver = new ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mSerialChannel[channel];
                mDriver.InitDriver(null);
                webSettingsToolStripMenuItem.Enabled = false;
            }
            if (FormMain.COMCHANNEL[channel, 0] == "TCP")
            {
                mDriver = new ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];
                mDriver.InitDriver(null);
            }
            if (FormMain.COMCHANNEL[channel, 0] == "TCPGate")
            {
                mDriver = new ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];
                mDriver.InitDriver(null);
            }
            (mDriver.DriverParameters as ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusDriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds(FormTransferChannel.timeout);
        }

        /// <summary>
        /// Builds one Int64 variable for holding register registr on station realadresamoduluUI,
        /// reads one register and writes with WriteMultipleHoldingRegisters at the same address,
        /// then registers it with mDriver. mStatus and mStatusItem are replaced on each call, so
        /// the next UpdateItem or WriteItem acts on this register.
        /// </summary>
        private void CreateAndRegisterVariables(int registr)
        {
            mStatus = new ESG.RcWare.SCADA.Runtime.Shared.Data.Int64CommunicationVariable("", "",
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueAccess.ReadWrite,
              (Int64)0,
              Guid.Empty);
            ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusHWAddress address = new ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusHWAddress();
            // Convert.ToByte throws OverflowException for an address above 255 or below 0.
            address.StationNumber = Convert.ToByte(realadresamoduluUI);
            address.AnalogType = ESG.RcWare.SCADA.Runtime.Drivers.Modbus.AnalogType.HoldingRegisters;
            address.ReadFunctionCode = ESG.RcWare.SCADA.Runtime.Drivers.Modbus.FunctionCode.ReadHoldingRegistersByte;
            address.ReadStartingAddress = registr;
            address.ReadQuantityInputs = 1;

            address.WriteStartingAddress = registr;
            address.WriteFunctionCode = ESG.RcWare.SCADA.Runtime.Drivers.Modbus.FunctionCode.WriteMultipleHoldingRegisters;

            mStatus.CommunicationParameters = address;

            mStatusItem = new ESG.RcWare.SCADA.Runtime.Shared.DataUpdating.UpdaterItem(mStatus);
            ESG.RcWare.SCADA.Runtime.Shared.DataUpdating.UpdaterItemsList items = new ESG.RcWare.SCADA.Runtime.Shared.DataUpdating.UpdaterItemsList();
            items.Add(mStatusItem);
            mDriver.RegisterData(items);

        }

        /// <summary>
        /// Registers length consecutive registers from startadress as m100Variables, and points
        /// mStatus and mStatusItem at a variable on the block's first address; callers pass
        /// mStatusItem to UpdateItem before reading the array. Example: startadress 213 with length
        /// 2 gives element 0 at 213 with quantity 2 and element 1 at 214 with quantity 1. With
        /// length 0 nothing is registered, and mStatus and mStatusItem keep their previous values.
        /// </summary>
        private void CreateAndRegisterVariables100(int startadress, int length)
        {
            m100Variables = new ESG.RcWare.SCADA.Runtime.Shared.Data.Int64CommunicationVariable[length];
            ESG.RcWare.SCADA.Runtime.Shared.DataUpdating.UpdaterItemsList items = new ESG.RcWare.SCADA.Runtime.Shared.DataUpdating.UpdaterItemsList();
            for (Int32 i = 0; i < length; i++)
            {
                // mStatus is created only for the first slot, and it shares the address object
                // built below with m100Variables[0].
                if (i == 0)
                {
                    mStatus = new ESG.RcWare.SCADA.Runtime.Shared.Data.Int64CommunicationVariable("M200 Stavy", "",
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueAccess.ReadWrite,
              (Int64)0,
              Guid.Empty);
                }
                m100Variables[i] = new ESG.RcWare.SCADA.Runtime.Shared.Data.Int64CommunicationVariable(i.ToString(), "",
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueAccess.ReadWrite,
              (Int64)0,
              Guid.Empty);

                ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusHWAddress address = new ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusHWAddress();
                address.StationNumber = Convert.ToByte(realadresamoduluUI);
                address.AnalogType = ESG.RcWare.SCADA.Runtime.Drivers.Modbus.AnalogType.HoldingRegisters;
                address.ReadFunctionCode = ESG.RcWare.SCADA.Runtime.Drivers.Modbus.FunctionCode.ReadHoldingRegistersByte;
                address.ReadStartingAddress = startadress + i;
                // The quantity counts down, so every element's read ends at the block's last
                // register.
                address.ReadQuantityInputs = (Int32)(length - i);

                if (i == 0)
                {
                    mStatus.CommunicationParameters = address;
                    mStatusItem = new ESG.RcWare.SCADA.Runtime.Shared.DataUpdating.UpdaterItem(mStatus);
                    items.Add(mStatusItem);
                }
                // No write address or write function code is set here, unlike in
                // CreateAndRegisterVariables.
                m100Variables[i].CommunicationParameters = address;
                ESG.RcWare.SCADA.Runtime.Shared.DataUpdating.UpdaterItem mStatusItem2 = new ESG.RcWare.SCADA.Runtime.Shared.DataUpdating.UpdaterItem(m100Variables[i]);
                items.Add(mStatusItem2);
            }
           
            // All items go to the driver in one RegisterData call.
            mDriver.RegisterData(items);

        }

        /// <summary>
        /// Runs the reads in a fixed order with allowwrite false, and sets allowwrite back to true
        /// only after all of them have completed.
        /// </summary>
        private void readsettings()
        {
            allowwrite = false;
            readserial();
            readfirmware();
            readmodule();
            readaddress();
            readbaudrate();
            readusermode();
            readnastaveni();
            // For any station above 1 the initialization group is disabled. This sets Enabled,
            // while readusermode sets the group's Visible.
            if (realadresamoduluUI > 1)
            {
                GbInitialization.Enabled = false;
            }
            allowwrite = true;
        }
        private void readserial()
        {
            // Registers 213 and 214 hold the serial number as low word, then high word.
            CreateAndRegisterVariables100(213, 2);
            mDriver.UpdateItem(mStatusItem);
            Int64 serial1 = m100Variables[0].GetInt64(0, out attributes);
            Int64 serial2 = m100Variables[1].GetInt64(0, out attributes);
            // The high word is shifted by 16 and added to the low word. Example: serial1 0x1234
            // and serial2 0x0001 give 0x11234 = 70196.
            PictureSerialNumber.Text = " " + Convert.ToString(serial1 + (serial2 << 16));
        }
        private void readfirmware()
        {
            // The firmware number is register 1.
            CreateAndRegisterVariables100(1, 1);
            mDriver.UpdateItem(mStatusItem);
            int firmware = (int)m100Variables[0].GetInt64(0, out attributes);
            // On a bad read the box shows the error in red, and the fwlist check is skipped.
            if ((attributes.Quality & (ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueQualityFlags.BadQuality)) == (ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueQualityFlags.BadQuality))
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
                MessageBox.Show("Unsupported version of firmware! Some functions may not be available.", "Unsupported version of firmware!", MessageBoxButtons.OK);
                TbFirmwareHex.BackColor = Color.Red;
                toolTip1.SetToolTip(TbFirmwareHex, "Unsupported version of firmware!");
            }
            LbFirmware.Text = "Firmware: ";
            // Shown as decimal and hex; for example, 216 gives "216 (D8)".
            TbFirmwareHex.Text = System.Convert.ToString(firmware) + " (" + ((int)firmware).ToString("X") + ")";
        }
        private void readmodule()
        {
            // The module id is register 0.
            CreateAndRegisterVariables100(0, 1);
            mDriver.UpdateItem(mStatusItem);
            longvalue = m100Variables[0].GetInt64(0, out attributes);
            TbModulHexa.Text = System.Convert.ToString(longvalue) + " (" + ((int)longvalue).ToString("X") + ")";

            string[] moduleproname = this.Text.Split('(');
            LbModul.Text = "Module id:";
            TbModulHexa.BackColor = SystemColors.Control;
            // Panels are arranged for the id before the support check, so an unlisted id still
            // gets whatever showcontrol selects for its low 16 bits.
            showcontrol((UInt16)longvalue);
            if (!idlist.Contains(longvalue))
            {
                TbModulHexa.Text = System.Convert.ToString(longvalue) + " (" + ((int)longvalue).ToString("X") + ")";
                TbModulHexa.BackColor = Color.Red;
                toolTip1.SetToolTip(TbModulHexa, "Module unsupported");
            }

        }

        /// <summary>
        /// Shows or hides panels, group boxes and tab pages depending on whether id appears in each
        /// feature table. The checks run in order, and a later one can undo an earlier one: the DO1
        /// branch also hides Panel_DO2 and PanelDO2, and it hides GboxDI only when the pushbutton
        /// table did not show it. Tab pages are only removed here, never added back.
        /// </summary>
        private void showcontrol(UInt16 id)
        {
            UInt16[] pushbutton = { 0x900, 0x901, 0x902, 0x920, 0x997, 0x999, 0x905, 0x203, 0x903, 0x205, 0x905, 0x207, 0x907, 0x209, 0x909, 0xF02B, 0xF02C, 0xF02F, 0xF030, 0xF032, 0xF035 };
            UInt16[] RTC = { 0x202, 0x220, 0x252, 0x255, 0x955, 0x902, 0x920, 0x952, 0x955, 0xF02F, 0xF030, 0xF035, 0xF02A };
            UInt16[] DO = { 0x902, 0x907, 0x920, 0x952, 0x955, 0x997, 0x998, 0x905, 0x203, 0x903, 0x204, 0x206, 0x207, 0x208, 0x205, 0x29A, 0x297, 0x298, 0x209, 0x909, 0x20A, 0x220, 0x202, 0x252, 0x255, 0xF02F, 0xF030, 0xF035, 0xF02A };
            UInt16[] DO2 = { 0x920, 0x955, 0x997, 0x998, 0x29A, 0x297, 0x298, 0x220, 0x255, 0xF030, 0xF035, 0xF02A };
            UInt16[] DO1 = { 0x902, 0x907, 0x920, 0x952, 0x955, 0x997, 0x998, 0x297, 0x298, 0x29A, 0x905, 0x203, 0x903, 0x204, 0x206, 0x205, 0x207, 0x208, 0x29A, 0x209, 0x909, 0x20A, 0x220, 0x202, 0x252, 0x255, 0xF02F, 0xF030, 0xF035, 0xF02A };
            UInt16[] CO2 = { 0x296, 0x297, 0x298, 0x29A, 0x299, 0x997, 0x998, 0x999, 0x905, 0x206, 0x205, 0x209, 0x909, 0x20A, 0xF032, 0xF033, 0xF034, 0xF035, 0xF02A };
            UInt16[] BL = { 0x900, 0x901, 0x902, 0x920, 0x951, 0x952, 0x955, 0x997, 0x998, 0x999, 0x905, 0x903, 0x907, 0x909 };
            UInt16[] AI = { 0x905, 0x907, 0x203, 0x903, 0x204, 0x206, 0x207, 0x205, 0x207, 0x208, 0x209, 0x907, 0x909, 0x20A };
            UInt16[] FAN = { 0x207, 0x208, 0x209, 0x907, 0x909, 0x20A };
            if (pushbutton.Contains(id))
            {
                Panel_PushButton.Show();
                PanelLatchPUSH.Show();
                GbKnobSettings.Show();
                GboxDI.Show();
            }
            else
            {
                Panel_PushButton.Hide();
                PanelLatchPUSH.Hide();
                GbKnobSettings.Hide();
                GboxDI.Hide();
            }
            if (RTC.Contains(id))
            {
                GboxRTC.Show();
            }
            else
            {
                GboxRTC.Hide();
                // The RTC tab is removed only when the id is missing from the RTC table.
                tabControl1.TabPages.Remove(TPTPG); 
            }
            if (DO.Contains(id))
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
            }
            if (DO2.Contains(id))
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
            }
            if (DO1.Contains(id))
            {
                PanelLatchDI1.Show();
                PanelLatchDI2.Show();
                Panel_DI1.Show();
                Panel_DI2.Show();
                GboxDI.Show();
                Gbox_Digital.Show();
            }
            else
            {
                PanelLatchDI1.Hide();
                PanelLatchDI2.Hide();
                Panel_DI1.Hide();
                Panel_DI2.Hide();
                Panel_DO2.Hide();
                PanelDO2.Hide();
                if (!pushbutton.Contains(id))
                    GboxDI.Hide();
                Gbox_Digital.Hide();
            }
            if (!CO2.Contains(id))
            {
                GbCO2.Hide();
                tabControl1.TabPages.Remove(TPCO2);
                
            }
            if (!BL.Contains(id))
            {
                tabControl1.TabPages.Remove(TPBL);
            }

            // When the id has no analog inputs, ChbPt1000 is made visible and unchecked, while the
            // analog group and tab are removed.
            if (!(AI.Contains(id)))
            {
                ChbPt1000.Visible = true;
                GbAI.Hide();
                tabControl1.TabPages.Remove(TPAI);
                ChbPt1000.Checked = false;
            }
            // FAN ids show the PIR panel and group; all other ids hide both.
            if (FAN.Contains(id))
            {
                Panel_PIR.Show();
                GbPIR.Show();
            }
            else
            {
                Panel_PIR.Hide();
                GbPIR.Hide();
            }

        }
        /// <summary>
        /// Reads registers 2 and 3. Bit 0x100 of register 2 marks the module as in initialization,
        /// and the low byte of register 3 is its address. Example: register 3 = 0x0D05 gives
        /// address 5, and its high byte 0x0D is the code readbaudrate reads.
        /// </summary>
        private void readaddress()
        {
            CreateAndRegisterVariables100(2, 2);
            mDriver.UpdateItem(mStatusItem);
            Int64 init = m100Variables[0].GetInt64(0, out attributes);
            Int64 tempadress = m100Variables[1].GetInt64(0, out attributes);
            readadresamoduluUI = Convert.ToInt32(tempadress & 0x0ff);
            // In the INIT state the address is shown in yellow and the mismatch check is skipped.
            if ((init & 0x100) > 0)
            {
                TbAddress.Text = Convert.ToString(readadresamoduluUI) + " (INIT)";
                TbAddress.BackColor = Color.Yellow;
            }
            else
            {
                TbAddress.Text = Convert.ToString(readadresamoduluUI);
                TbAddress.BackColor = SystemColors.Control;
                // Red marks a stored address that differs from the station the form is addressing.
                if (readadresamoduluUI != realadresamoduluUI)
                {
                    TbAddress.BackColor = Color.Red;
                }
            }
            // Pre-fills the new-address box with the address that was read.
            CbNewAddress.Text = Convert.ToString(readadresamoduluUI);
        }
        /// <summary>
        /// The baud rate code is the high byte of register 3, mapped 10..17 to 1200..115200. Any
        /// other code leaves CbBaudrate.Text unchanged and turns it red. Example: 0x0D05 gives code
        /// 13, shown as 9600.
        /// </summary>
        private void readbaudrate()
        {
            CreateAndRegisterVariables100(3, 1);
            mDriver.UpdateItem(mStatusItem);
            CbBaudrate.BackColor = SystemColors.Window;
            longvalue = m100Variables[0].GetInt64(0, out attributes);
            br = Convert.ToInt16((longvalue & 0xFF00) >> 8);
            if (br == 10) CbBaudrate.Text = "1200";
            else if (br == 11) CbBaudrate.Text = "2400";
            else if (br == 12) CbBaudrate.Text = "4800";
            else if (br == 13) CbBaudrate.Text = "9600";
            else if (br == 14) CbBaudrate.Text = "19200";
            else if (br == 15) CbBaudrate.Text = "38400";
            else if (br == 16) CbBaudrate.Text = "57600";
            else if (br == 17) CbBaudrate.Text = "115200";
            else CbBaudrate.BackColor = Color.Red;
        }
        /// <summary>
        /// Sizes the form and shows controls according to FormMain.programuser. "lite" gives a
        /// compact form without baud rate, initialization, size buttons or tabs; "service" shows
        /// everything; "user" shows everything but initialization. Any other string leaves size and
        /// visibility as they are.
        /// </summary>
        private void readusermode()
        {
            if (FormMain.programuser == "lite")
            {
                ChangeFormSize(310, 465);
                LbBaudrate.Visible = false;
                CbBaudrate.Visible = false;
                GbInitialization.Visible = false;
                PbMinSize.Visible = false;
                PbMaxSize.Visible = false;
                tabControl1.Visible = false;
            }
            if (FormMain.programuser == "service")
            {
                ChangeFormSize(760, 590);
                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                GbInitialization.Visible = true;
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
                tabControl1.Visible = true;
            }
            if (FormMain.programuser == "user")
            {
                ChangeFormSize(760, 465);
                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
                GbInitialization.Visible = false;
                tabControl1.Visible = true;
            }
        }
        /// <summary>
        /// Settings reading is delegated to readTPTemperature.
        /// </summary>
        private void readnastaveni()
        {
            readTPTemperature();
        }
        /// <summary>
        /// Triggers the module's EEPROM write up to three times: set bit 0 of register 2, wait,
        /// read register 2, and stop once bit 0x200 is set. Each step sleeps
        /// FormTransferChannel.timeout ms on the calling thread, so with a timeout of 100, three
        /// failed attempts block for about 900 ms plus bus time.
        /// </summary>
        private void writealltoeeprom()
        {
            bool written = false;

            // ReadingTimer is stopped for the whole sequence and re-enabled at the end after
            // success and failure alike.
            ReadingTimer.Enabled = false;

            BtWriteAllToEeprom.Text = "Writing...";
            // DoEvents lets the new button text paint before the blocking loop.
            Application.DoEvents();
        for (int i = 0;i < 3;i++)
        {
           
             SetMaskValue(0x00000001, 1, 2);
             System.Threading.Thread.Sleep(FormTransferChannel.timeout); 
             // Reads back only register 2 to see whether the module has set the completion bit.
             CreateAndRegisterVariables100(2, 1);
             mDriver.UpdateItem(mStatusItem);
             System.Threading.Thread.Sleep(FormTransferChannel.timeout);
             longvalue = m100Variables[0].GetInt64(0, out attributes);
             if ((longvalue & 0x200) > 0)
             {
                 // Mask 0 and value 0 reread register 3 and write it back unchanged before the
                 // success message.
                 SetMaskValue(0x00000000, 0, 3);
                 System.Threading.Thread.Sleep(FormTransferChannel.timeout); 
                 MessageBox.Show("Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.", "Writing to EEPROM finished", MessageBoxButtons.OK);
                 written = true;
                 break;
            }
        System.Threading.Thread.Sleep(FormTransferChannel.timeout); 
        }
        // The failure message shows only after three attempts without bit 0x200.
        if (!written)
            MessageBox.Show("Cannot write to EEPROM!", "Writing to EEPROM finished", MessageBoxButtons.OK);
        BtWriteAllToEeprom.Text = "Write all to eeprom";
        Application.DoEvents();
       
       ReadingTimer.Enabled = true;
    }
    }
}
