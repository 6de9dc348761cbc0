/*
 * Reads and writes the holding registers of one Modbus station, the station at realadresamoduluUI,
 * through a ModbusUpdateDriver that the constructor builds once for the channel chosen in
 * FormTransferChannel. readsettings reads the serial number, firmware, module id, address and baud
 * rate and shows them. The module id decides which panels, group boxes and tab pages stay visible.
 * Writes are read-modify-write cycles on one register at a time, usually by masking part of a
 * 16-bit word. Every register access replaces the shared mStatus, mStatusItem and m100Variables,
 * so each read or write must use its variable before the next registration call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

namespace Caldelio
{
    public partial class FormUIxxxBL_fw_0221 : Form
    {
        /// <summary>
        /// Register numbers on the device; several pairs share one number (statusLSB and statusMSB,
        /// setpresencemode and setdaynightmode, showtime and editreturntime, the rtc fields), so
        /// both names reach the same 16-bit register.
        /// </summary>
        private int statusLSB = 2;

        private int statusMSB = 2;

        private int serialportsettings = 4;

        /// <summary>
        /// Register that SetRelayValue toggles bits in; latchenable uses the same register.
        /// </summary>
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

        private int rtcsekundy = 76;

        private int rtchodiny = 77;

        private int rtcden = 77;

        private int rtcdatum = 78;

        private int rtcmesic = 78;

        private int rtcrok = 79;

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

        private int extcorrtemp = 217;

        private int showmode2 = 218;

        private int pirsensoractivestatus = 220;

        private int pirsensordelay = 221;

        private int usercorrtemp = 262;

        private int usercorrrh = 263;

        private int usercorrCO2 = 264;

        private int usercorrouttemp = 265;

        /// <summary>
        /// Firmware numbers that readfirmware marks as supported (green); any other readable value
        /// gets a warning box and a red field.
        /// </summary>
        private List<int> fwlist = new List<int> { 221 };

        /// <summary>
        /// Module ids that readmodule accepts; an id outside this list is still read and passed to
        /// showcontrol, but its field is painted red.
        /// </summary>
        private List<long> idlist = new List<long>
        {
            629L, 626L, 625L, 513L, 512L, 2304L, 2305L, 2306L, 2336L, 2385L,
            2304L, 2386L, 2389L, 2455L, 2456L, 2457L, 662L, 663L, 664L, 665L,
            666L, 2309L, 515L, 2307L, 516L, 518L, 517L, 514L, 544L, 593L,
            594L, 597L, 61483L, 61484L, 61485L, 61486L, 61487L, 61488L, 61490L, 61491L,
            61492L, 61493L, 61482L, 519L, 2311L, 520L, 521L, 2313L, 522L, 828L,
            829L, 830L
        };

        private IContainer components = null;

        /// <summary>
        /// The channel index is copied from the static FormTransferChannel.kanal before anything
        /// else, because CreateAndOpenChannelAndDriver looks up the channel type by that index.
        /// </summary>
        public FormUIxxxBL_fw_0221(FormTransferChannel frmTransfer)
        {
            channel = FormTransferChannel.kanal;
            this.frmTransfer = frmTransfer;
            InitializeComponent();
            // Must run after InitializeComponent, since the serial branch disables
            // webSettingsToolStripMenuItem, which only exists once the designer controls are
            // built.
            CreateAndOpenChannelAndDriver();
        }

        /// <summary>
        /// Read-modify-write of one register: reads it, clears the bits in mask, ORs in setvalue
        /// and writes the word back. Example: register 0x1234, mask 0xFF00, setvalue 0x0500 gives
        /// 0x0034 | 0x0500 = 0x0534. setvalue is ORed unmasked, so it should carry only bits inside
        /// mask. With mask 0 and setvalue 0 the register is rewritten unchanged.
        /// </summary>
        private void SetMaskValue(long mask, long setvalue, int adress)
        {
            CreateAndRegisterVariables(adress);
            mDriver.UpdateItem(mStatusItem);
            longvalue = 0L;
            longvalue = mStatus.GetInt64(ValueSelection.Raw, out attributes, ValueTransformation.ComDivBy1000);
            // A bad-quality read aborts the write, so stale or zero data is never written back
            // over the device register.
            if ((attributes.Quality & RuntimeValueQuality.Bad) == RuntimeValueQuality.Bad)
            {
                string text = "Set error!";
                string caption = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
            }
            else
            {
                longvalue &= ~mask;
                longvalue |= setvalue;
                mStatus.SetInt64Value(ValueSelection.Actual, longvalue, attributes, ValueTransformation.ComDivBy1000);
                mDriver.WriteItem(mStatusItem);
            }
        }

        /// <summary>
        /// Toggles the mask bits in the relay register under a lock on this form. If any bit of
        /// mask is set, all mask bits are cleared; otherwise all are set. Example: register 0x0001,
        /// mask 0x0003 gives 0x0001 &amp; 0x0003 &gt; 0, so the result is 0x0000.
        /// </summary>
        private void SetRelayValue(long mask)
        {
            Monitor.Enter(this);
            CreateAndRegisterVariables(relay);
            mDriver.UpdateItem(mStatusItem);
            long num = mStatus.GetInt64(ValueSelection.Raw, out var attributes, ValueTransformation.ComDivBy1000);
            if ((num & mask) > 0L)
            {
                num &= ~mask;
            }
            else
            {
                num |= mask;
            }
            // The toggled value is written only when the read had good quality; otherwise the
            // register is left as it was.
            if ((attributes.Quality & RuntimeValueQuality.Bad) != RuntimeValueQuality.Bad)
            {
                mStatus.SetInt64Value(ValueSelection.Actual, num, attributes, ValueTransformation.ComDivBy1000);
                mDriver.WriteItem(mStatusItem);
            }
            Monitor.Exit(this);
        }

        /// <summary>
        /// Replaces the whole register with hodnota. The preceding read is kept only for its
        /// attributes, which are passed to the write; its value is discarded, and the write happens
        /// even if that read had bad quality.
        /// </summary>
        private void SetValue(long hodnota, int registr)
        {
            Monitor.Enter(this);
            CreateAndRegisterVariables(registr);
            mDriver.UpdateItem(mStatusItem);
            long num = mStatus.GetInt64(ValueSelection.Raw, out var attributes, ValueTransformation.ComDivBy1000);
            num = hodnota;
            mStatus.SetInt64Value(ValueSelection.Actual, num, attributes, ValueTransformation.ComDivBy1000);
            mDriver.WriteItem(mStatusItem);
            Monitor.Exit(this);
        }

        /// <summary>
        /// First sets bit 0 of register 2 (the same step writealltoeeprom repeats), then reads
        /// registr and writes the same value back when the read is good. SetMaskValue replaces
        /// mStatus, so registr must be registered again afterwards.
        /// </summary>
        private void SetValuetoeeprom(int registr)
        {
            Monitor.Enter(this);
            shortvalue = 1;
            SetMaskValue(1L, 1L, 2);
            CreateAndRegisterVariables(registr);
            mDriver.UpdateItem(mStatusItem);
            long int64Value = mStatus.GetInt64(ValueSelection.Raw, out attributes, ValueTransformation.ComDivBy1000);
            if ((attributes.Quality & RuntimeValueQuality.Bad) != RuntimeValueQuality.Bad)
            {
                mStatus.SetInt64Value(ValueSelection.Actual, int64Value, attributes, ValueTransformation.ComDivBy1000);
                mDriver.WriteItem(mStatusItem);
            }
            Monitor.Exit(this);
        }

        /// <summary>
        /// Parses control.Text as a number and checks it against min and max inclusive. It then
        /// writes it to register reg - 1 as the high byte ("MSB"), the low byte ("LSB") or the full
        /// 16-bit word (any other pos). Example: text "5" with "MSB" becomes 5 &lt;&lt; 8 = 0x0500
        /// under mask 0xFF00. Convert.ToInt64 rounds halves to even, so "2.5" is written as 2.
        /// </summary>
        private void SetValueFromControl(TextBox control, int reg, string pos, int min, int max)
        {
            try
            {
                double num = Convert.ToDouble(control.Text);
                if (num >= (double)min && num <= (double)max)
                {
                    if (pos == "MSB")
                    {
                        shortvalue = (ushort)(Convert.ToInt64(num) << 8);
                        SetMaskValue(65280L, shortvalue, reg - 1);
                    }
                    else if (pos == "LSB")
                    {
                        shortvalue = (ushort)Convert.ToInt64(num);
                        SetMaskValue(255L, shortvalue, reg - 1);
                    }
                    else
                    {
                        shortvalue = (ushort)Convert.ToInt64(num);
                        SetMaskValue(65535L, shortvalue, reg - 1);
                    }
                    // lastvalue keeps the last accepted text, so a rejected entry can be put back
                    // into the box.
                    lastvalue = control.Text;
                }
                else
                {
                    string text = "Only number (" + min + " -> " + max + ")";
                    string caption = "Only number (" + min + " -> " + max + ")";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
                    control.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string text = "Only number (" + min + " -> " + max + ")";
                string caption = "Only number (" + min + " -> " + max + ")";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
                control.Text = lastvalue;
            }
        }

        /// <summary>
        /// Picks the channel object by the type string in FormMain.COMCHANNEL for this channel.
        /// "Serial" uses the serial channel list, while "TCP" and "TCPGate" both use the TCP
        /// channel list. If the string matches none of the three, no driver is created here.
        /// </summary>
        private void CreateAndOpenChannelAndDriver()
        {
            if (FormMain.COMCHANNEL[channel, 0] == "Serial")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mSerialChannel[channel];
                mDriver.InitDriver(null);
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
            (mDriver.DriverParameters as ModbusDriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds(FormTransferChannel.timeout);
        }

        /// <summary>
        /// Builds a fresh single-register variable for holding register registr and registers it
        /// with the driver. It reads one register with ReadHoldingRegisters and writes at the same
        /// address with WriteMultipleRegisters. Each call overwrites mStatus and mStatusItem, so
        /// callers follow it with UpdateItem(mStatusItem) before reading.
        /// </summary>
        private void CreateAndRegisterVariables(int registr)
        {
            mStatus = new Int64CommunicationVariable("", "", ValueAccess.ReadOnly, 0L, Guid.Empty);
            ModbusHWAddress modbusHWAddress = new ModbusHWAddress();
            // Convert.ToByte throws if the station address is outside 0..255.
            modbusHWAddress.StationNumber = Convert.ToByte(realadresamoduluUI);
            modbusHWAddress.AnalogType = AnalogType.HoldingRegisters;
            modbusHWAddress.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;
            modbusHWAddress.ReadStartingAddress = registr;
            modbusHWAddress.ReadQuantityInputs = 1;
            modbusHWAddress.WriteStartingAddress = registr;
            modbusHWAddress.WriteFunctionCode = FunctionCode.WriteMultipleRegisters;
            mStatus.CommunicationParameters = modbusHWAddress;
            mStatusItem = new UpdaterItem(mStatus);
            UpdaterItemsList updaterItemsList = new UpdaterItemsList();
            updaterItemsList.Add(mStatusItem);
            mDriver.RegisterData(updaterItemsList);
        }

        /// <summary>
        /// Registers length consecutive read-only registers starting at startregister, one
        /// m100Variables entry per register, plus a new mStatusItem for startregister that has no
        /// write address. Callers update mStatusItem and then read m100Variables[0..length-1]. A
        /// length of zero or less returns before anything is replaced, leaving the previous
        /// variables in place.
        /// </summary>
        private void CreateAndRegisterVariables100(int startregister, int length)
        {
            if (length <= 0)
            {
                return;
            }
            m100Variables = new Int64CommunicationVariable[length];
            UpdaterItemsList updaterItemsList = new UpdaterItemsList();
            byte stationNumber = Convert.ToByte(realadresamoduluUI);
            mStatus = new Int64CommunicationVariable("", "", ValueAccess.ReadOnly, 0L, Guid.Empty);
            ModbusHWAddress modbusHWAddress = new ModbusHWAddress();
            modbusHWAddress.StationNumber = stationNumber;
            modbusHWAddress.AnalogType = AnalogType.HoldingRegisters;
            modbusHWAddress.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;
            modbusHWAddress.ReadStartingAddress = startregister;
            modbusHWAddress.ReadQuantityInputs = 1;
            mStatus.CommunicationParameters = modbusHWAddress;
            mStatusItem = new UpdaterItem(mStatus);
            updaterItemsList.Add(mStatusItem);
            for (var num = 0; num < length; num++)
            {
                int startingAddress = startregister + num;
                Int64CommunicationVariable[] array = m100Variables;
                int num2 = num;
                Int64CommunicationVariable obj = array[num2] = new Int64CommunicationVariable(num.ToString(), "", ValueAccess.ReadOnly, 0L, Guid.Empty);
                ModbusHWAddress modbusHWAddress2 = new ModbusHWAddress();
                modbusHWAddress2.StationNumber = stationNumber;
                modbusHWAddress2.AnalogType = AnalogType.HoldingRegisters;
                modbusHWAddress2.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;
                modbusHWAddress2.ReadStartingAddress = startingAddress;
                modbusHWAddress2.ReadQuantityInputs = 1;
                obj.CommunicationParameters = modbusHWAddress2;
                updaterItemsList.Add(new UpdaterItem(m100Variables[num]));
            }
            mDriver.RegisterData(updaterItemsList);
        }

        /// <summary>
        /// allowwrite is false while values are loaded into the controls and set back to true at
        /// the end. readmodule runs before readaddress, so showcontrol has already hidden or
        /// removed the sections for this module id when the address and baud rate are shown.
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
            // Any station address above 1 disables the initialization group.
            if (realadresamoduluUI > 1)
            {
                GbInitialization.Enabled = false;
            }
            allowwrite = true;
        }

        /// <summary>
        /// The serial number spans registers 213 (low word) and 214 (high word). Example: 0x1234
        /// and 0x0001 give 0x1234 + (0x0001 &lt;&lt; 16) = 0x11234 = 74292. Read quality is not
        /// checked here.
        /// </summary>
        private void readserial()
        {
            CreateAndRegisterVariables100(213, 2);
            mDriver.UpdateItem(mStatusItem);
            long int64Value = m100Variables[0].GetInt64(ValueSelection.Raw, out attributes, ValueTransformation.ComDivBy1000);
            long int64Value2 = m100Variables[1].GetInt64(ValueSelection.Raw, out attributes, ValueTransformation.ComDivBy1000);
            PictureSerialNumber.Text = " " + Convert.ToString(int64Value + (int64Value2 << 16));
        }

        /// <summary>
        /// Register 1 holds the firmware number. It is shown in decimal and hex, for example 221 as
        /// "221 (DD)", and checked against fwlist.
        /// </summary>
        private void readfirmware()
        {
            CreateAndRegisterVariables100(1, 1);
            mDriver.UpdateItem(mStatusItem);
            int num = (int)m100Variables[0].GetInt64(ValueSelection.Raw, out attributes, ValueTransformation.ComDivBy1000);
            if ((attributes.Quality & RuntimeValueQuality.Bad) == RuntimeValueQuality.Bad)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                LbFirmware.Text = "Firmware: ";
                TbFirmwareHex.Text = "Read error!";
                TbFirmwareHex.BackColor = Color.Red;
                return;
            }
            if (fwlist.Contains(num))
            {
                TbFirmwareHex.BackColor = Color.LightGreen;
                toolTip1.SetToolTip(TbFirmwareHex, "Firmware supported");
            }
            else
            {
                string text = "Unsupported version of firmware! Some functions may not be available.";
                string caption = "Unsupported version of firmware!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
                TbFirmwareHex.BackColor = Color.Red;
                toolTip1.SetToolTip(TbFirmwareHex, "Unsupported version of firmware!");
            }
            LbFirmware.Text = "Firmware: ";
            TbFirmwareHex.Text = Convert.ToString(num) + " (" + $"{num:X}" + ")";
        }

        /// <summary>
        /// Register 0 holds the module id, which drives showcontrol before the id is checked
        /// against idlist.
        /// </summary>
        private void readmodule()
        {
            CreateAndRegisterVariables100(0, 1);
            mDriver.UpdateItem(mStatusItem);
            longvalue = m100Variables[0].GetInt64(ValueSelection.Raw, out attributes, ValueTransformation.ComDivBy1000);
            TbModulHexa.Text = Convert.ToString(longvalue) + " (" + $"{longvalue:X}" + ")";
            LbModul.Text = "Module id:";
            TbModulHexa.BackColor = SystemColors.Control;
            // The cast to ushort keeps the low 16 bits, matching the ushort tables inside
            // showcontrol.
            showcontrol((ushort)longvalue);
            if (!idlist.Contains(longvalue))
            {
                TbModulHexa.Text = Convert.ToString(longvalue) + " (" + $"{longvalue:X}" + ")";
                TbModulHexa.BackColor = Color.Red;
                toolTip1.SetToolTip(TbModulHexa, "Module unsupported");
            }
        }

        /// <summary>
        /// Each table lists the module ids that have one feature group: push button and knob, RTC,
        /// DO1, DO2, DI1/DI2, CO2, the TPBL page, analog inputs, PIR and the TPRN page. Tab pages
        /// are removed rather than hidden, and nothing here adds them back, so a later call cannot
        /// restore them on the same form.
        /// </summary>
        private void showcontrol(ushort id)
        {
            ushort[] array = new ushort[25]
            {
                2304, 2305, 2306, 2336, 2455, 2457, 2309, 515, 2307, 517,
                2309, 519, 2311, 521, 2313, 61483, 61484, 61487, 61488, 61490,
                61493, 61523, 61524, 61525, 61530
            };
            ushort[] array2 = new ushort[13]
            {
                514, 544, 594, 597, 2389, 2306, 2336, 2386, 2389, 61487,
                61488, 61493, 61482
            };
            ushort[] array3 = new ushort[29]
            {
                2306, 2311, 2336, 2386, 2389, 2455, 2456, 2309, 515, 2307,
                516, 518, 519, 520, 517, 666, 663, 664, 521, 2313,
                522, 544, 514, 594, 597, 61487, 61488, 61493, 61482
            };
            ushort[] array4 = new ushort[12]
            {
                2336, 2389, 2455, 2456, 666, 663, 664, 544, 597, 61488,
                61493, 61482
            };
            ushort[] array5 = new ushort[30]
            {
                2306, 2311, 2336, 2386, 2389, 2455, 2456, 663, 664, 666,
                2309, 515, 2307, 516, 518, 517, 519, 520, 666, 521,
                2313, 522, 544, 514, 594, 597, 61487, 61488, 61493, 61482
            };
            ushort[] array7 = new ushort[23]
            {
                662, 663, 664, 666, 665, 2455, 2456, 2457, 2309, 518,
                517, 521, 2313, 522, 61490, 61491, 61492, 61493, 61482, 829,
                830, 61525, 61530
            };
            ushort[] array8 = new ushort[14]
            {
                2304, 2305, 2306, 2336, 2385, 2386, 2389, 2455, 2456, 2457,
                2309, 2307, 2311, 2313
            };
            ushort[] array9 = new ushort[14]
            {
                2309, 2311, 515, 2307, 516, 518, 519, 517, 519, 520,
                521, 2311, 2313, 522
            };
            ushort[] array10 = new ushort[9] { 519, 520, 521, 2311, 2313, 522, 830, 61524, 61530 };
            ushort[] array11 = new ushort[7] { 828, 829, 830, 61523, 61524, 61525, 61530 };
            if (array.Contains(id))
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
            if (array2.Contains(id))
            {
                GboxRTC.Show();
            }
            else
            {
                GboxRTC.Hide();
                tabControl1.TabPages.Remove(TPTPG);
            }
            if (array3.Contains(id))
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
            if (array4.Contains(id))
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
            // This check runs after the DO2 one, and its else branch hides the DO2 panels and
            // Gbox_Digital again, so an id missing from array5 loses them even if an earlier table
            // showed them.
            if (array5.Contains(id))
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
                // GboxDI stays visible when the push-button table already showed it for this id.
                if (!array.Contains(id))
                    GboxDI.Hide();
                Gbox_Digital.Hide();
            }
            if (!array7.Contains(id))
            {
                GbCO2.Hide();
                tabControl1.TabPages.Remove(TPCO2);
            }
            if (!array8.Contains(id))
            {
                tabControl1.TabPages.Remove(TPBL);
            }
            // Modules without analog inputs still get the Pt1000 checkbox made visible, but forced
            // unchecked.
            if (!array9.Contains(id))
            {
                ChbPt1000.Visible = true;
                GbAI.Hide();
                tabControl1.TabPages.Remove(TPAI);
                ChbPt1000.Checked = false;
            }
            if (array10.Contains(id))
            {
                Panel_PIR.Show();
                GbPIR.Show();
            }
            else
            {
                Panel_PIR.Hide();
                GbPIR.Hide();
            }
            if (!array11.Contains(id))
            {
                tabControl1.TabPages.Remove(TPRN);
            }
        }

        /// <summary>
        /// Registers 2 and 3 are read together. The address is the low byte of register 3; example
        /// 0x0D07 gives 7, while its high byte 0x0D is the baud code 9600 that readbaudrate
        /// decodes. Bit 0x100 of register 2 marks INIT mode and is shown in yellow.
        /// </summary>
        private void readaddress()
        {
            CreateAndRegisterVariables100(2, 2);
            mDriver.UpdateItem(mStatusItem);
            long int64Value = m100Variables[0].GetInt64(ValueSelection.Raw, out attributes, ValueTransformation.ComDivBy1000);
            long int64Value2 = m100Variables[1].GetInt64(ValueSelection.Raw, out attributes, ValueTransformation.ComDivBy1000);
            readadresamoduluUI = Convert.ToInt32(int64Value2 & 0xFF);
            if ((int64Value & 0x100) > 0)
            {
                TbAddress.Text = Convert.ToString(readadresamoduluUI) + " (INIT)";
                TbAddress.BackColor = Color.Yellow;
            }
            else
            {
                TbAddress.Text = Convert.ToString(readadresamoduluUI);
                TbAddress.BackColor = SystemColors.Control;
                // Outside INIT mode, red means the address stored in the device differs from the
                // station address used to reach it.
                if (readadresamoduluUI != realadresamoduluUI)
                {
                    TbAddress.BackColor = Color.Red;
                }
            }
            CbNewAddress.Text = Convert.ToString(readadresamoduluUI);
        }

        /// <summary>
        /// The baud rate code is the high byte of register 3. Codes 10 to 17 map to 1200 through
        /// 115200, and any other code leaves the text unchanged and paints the box red.
        /// </summary>
        private void readbaudrate()
        {
            CreateAndRegisterVariables100(3, 1);
            mDriver.UpdateItem(mStatusItem);
            CbBaudrate.BackColor = SystemColors.Window;
            longvalue = m100Variables[0].GetInt64(ValueSelection.Raw, out attributes, ValueTransformation.ComDivBy1000);
            br = Convert.ToInt16((longvalue & 0xFF00) >> 8);
            switch (br)
            {
                case 10:
                    CbBaudrate.Text = "1200";
                    break;
                case 11:
                    CbBaudrate.Text = "2400";
                    break;
                case 12:
                    CbBaudrate.Text = "4800";
                    break;
                case 13:
                    CbBaudrate.Text = "9600";
                    break;
                case 14:
                    CbBaudrate.Text = "19200";
                    break;
                case 15:
                    CbBaudrate.Text = "38400";
                    break;
                case 16:
                    CbBaudrate.Text = "57600";
                    break;
                case 17:
                    CbBaudrate.Text = "115200";
                    break;
                default:
                    CbBaudrate.BackColor = Color.Red;
                    break;
            }
        }

        /// <summary>
        /// Sets form size and visible controls by the FormMain.programuser level. "lite" hides the
        /// tab control and baud rate, "user" shows them without initialization, and "service" shows
        /// everything. Any other value changes nothing.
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

        private void readnastaveni()
        {
            readTPTemperature();
        }

        /// <summary>
        /// Stops the reading timer so polling does not interleave with the write, then makes up to
        /// three attempts. Each attempt sets bit 0 of register 2, waits, reads register 2 back and
        /// waits again. Bit 0x200 set on the read-back counts as success. A failed attempt waits a
        /// third timeout, so three failures block the UI for about nine timeouts plus transfer
        /// time.
        /// </summary>
        private void writealltoeeprom()
        {
            ReadingTimer.Enabled = false;
            BtWriteAllToEeprom.Text = "Writing...";
            // DoEvents lets the button repaint with "Writing..." before the blocking loop starts.
            Application.DoEvents();
            for (var i = 0; i < 3; i++)
            {
                SetMaskValue(1L, 1L, 2);
                Thread.Sleep(FormTransferChannel.timeout);
                CreateAndRegisterVariables100(2, 1);
                mDriver.UpdateItem(mStatusItem);
                Thread.Sleep(FormTransferChannel.timeout);
                longvalue = m100Variables[0].GetInt64(ValueSelection.Raw, out attributes, ValueTransformation.ComDivBy1000);
                if ((longvalue & 0x200) > 0L)
                {
                    // With mask 0 and value 0 this reads register 3 and writes it back unchanged.
                    SetMaskValue(0L, 0L, 3);
                    Thread.Sleep(FormTransferChannel.timeout);
                    string text = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
                    string caption = "Writing to EEPROM finished";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
                    break;
                }
                Thread.Sleep(FormTransferChannel.timeout);
                // The failure box is shown only after the third attempt has also missed the 0x200
                // bit.
                if (i == 2)
                {
                    string text = "Cannot write to EEPROM!";
                    string caption = "Writing to EEPROM finished";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
                }
            }
            // Button text and the reading timer are restored whether the write succeeded or not.
            BtWriteAllToEeprom.Text = "Write all to eeprom";
            Application.DoEvents();
            ReadingTimer.Enabled = true;
        }
    }
}
