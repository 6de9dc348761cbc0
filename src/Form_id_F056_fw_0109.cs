/*
 * Runs a Windows Forms window for one Modbus station with eight analog inputs. It reads the
 * station's identity, address, baud-rate and input-range holding registers through one shared
 * driver. It changes the address, baud rate and per-input ranges by read-modify-write of single
 * registers, and runs a calibration sequence against an external calibrator. Live values never
 * touch the bus here: a 250 ms timer reads cached register blocks from FormMain.Blocks, scales
 * each input by its selected range and copies the text into a FormMain.FormResume entry. All bus
 * access goes through the shared mStatus, mStatusItem and m100Variables, which each create call
 * replaces, and allowwrite stays false while loaded values are put into the combo boxes so their
 * handlers do not write them back.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.IO.Ports;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using System.Collections.Generic;


namespace Caldelio
{
    /// <summary>
    /// Form lifetime: Load reads the settings, adds a resume entry and starts the timer; FormClosed
    /// stops the timer and removes both this station's block and the resume entry.
    /// </summary>
    public class Form_id_F056_fw_0109 : Form
    {
        //MODBUS
        Int64CommunicationVariable mStatus;
        /// <summary>
        /// Filled by CreateAndRegisterVariables100, where element i stands for register startadress
        /// + i. It is replaced on every call, so values must be read before the next create call.
        /// </summary>
        Int64CommunicationVariable[] m100Variables;
        //DataUpdate
        UpdaterItem mStatusItem;
        /// <summary>
        /// Kept from the constructor. It is used on close to remove this station's block and is
        /// passed on to the register list windows.
        /// </summary>
        FormTransferChannel frmTransfer;
        /// <summary>
        /// One driver serves the whole form. Every create method registers new items with it, and
        /// its MaxTelegramDuration is changed around initialization.
        /// </summary>
        ModbusUpdateDriver mDriver;
        /// <summary>
        /// Shared out parameter for quality checks. SetMaskValue passes the attributes from its
        /// read straight into its write.
        /// </summary>
        RuntimeValueAttributes attributes;

        /// <summary>
        /// Created afresh at the start of each calibration run.
        /// </summary>
        private ModComTool.Calib kalibrator;
        double doublevalue;
        /// <summary>
        /// readadresamodulu is the address stored in the module's register 1003. realadresamodulu
        /// is the station number used on the bus, taken from FormTransferChannel.adress on Load.
        /// </summary>
        int readadresamodulu, realadresamodulu, bordersize;
        /// <summary>
        /// br holds the baud code, 10 to 17, that was last read or chosen.
        /// </summary>
        int channel, br;
        long longvalue, uptime, value;
        /// <summary>
        /// While this is false, the baud-rate and range combo handlers skip their writes, so values
        /// loaded from the device are not written back.
        /// </summary>
        bool allowwrite;
        /// <summary>
        /// lastvalue is the new-address text that is restored when an entry is rejected. vysledek
        /// holds the last register value read by the initialization helpers, as decimal text.
        /// </summary>
        string lastvalue, vysledek;
        double vyctena;

        private System.Windows.Forms.Button BtInitialization;
        private System.IO.Ports.SerialPort CalibratorSerialPort;
        private System.Windows.Forms.GroupBox GbAnalogInputs;
        private System.Windows.Forms.Label LbValueAI7;
        private System.Windows.Forms.Label LbValueAI6;
        private System.Windows.Forms.Label LbValueAI5;
        private System.Windows.Forms.Label LbValueAI4;
        private System.Windows.Forms.Label LbValueAI3;
        private System.Windows.Forms.Label LbValueAI2;
        private System.Windows.Forms.Label LbValueAI1;
        private System.Windows.Forms.Label LbValueAI8;
        private System.Windows.Forms.Timer ReadingTimer;
        private System.Windows.Forms.Label LbUnitAI8;
        private System.Windows.Forms.Label LbUnitAI7;
        private System.Windows.Forms.Label LbUnitAI6;
        private System.Windows.Forms.Label LbUnitAI5;
        private System.Windows.Forms.Label LbUnitAI4;
        private System.Windows.Forms.Label LbUnitAI3;
        private System.Windows.Forms.Label LbUnitAI2;
        private System.Windows.Forms.Label LbUnitAI1;
        private System.Windows.Forms.TextBox TbInfo;
        private System.Windows.Forms.GroupBox GbInitialization;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.GroupBox GbSettings;
        private System.Windows.Forms.ComboBox CbRangeAI1;
        private System.Windows.Forms.ComboBox CbRangeAI8;
        private System.Windows.Forms.ComboBox CbRangeAI2;
        private System.Windows.Forms.ComboBox CbRangeAI3;
        private System.Windows.Forms.ComboBox CbRangeAI4;
        private System.Windows.Forms.ComboBox CbRangeAI5;
        private System.Windows.Forms.ComboBox CbRangeAI6;
        private System.Windows.Forms.ComboBox CbRangeAI7;
        private System.Windows.Forms.Label LbHexValueAI1;
        private System.Windows.Forms.Label LbHexValueAI2;
        private System.Windows.Forms.Label LbHexValueAI3;
        private System.Windows.Forms.Label LbHexValueAI4;
        private System.Windows.Forms.Label LbHexValueAI5;
        private System.Windows.Forms.Label LbHexValueAI6;
        private System.Windows.Forms.Label LbHexValueAI8;
        private System.Windows.Forms.Label LbHexValueAI7;
        private System.Windows.Forms.CheckBox ChBInitializationRange0_1600Ohm;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button BtWriteAllToEeprom;
        private System.Windows.Forms.Label LbModul;
        private System.Windows.Forms.Label LbAddress;
        private System.Windows.Forms.Label LbFirmware;
        private System.Windows.Forms.Label LbBaudrate;
        private System.Windows.Forms.Label LbNewAddress;
        private System.Windows.Forms.ComboBox CbBaudrate;
        private System.Windows.Forms.ComboBox CbNewAddress;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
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
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusINIT;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label LbAnalogInput4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label LbAnalogInput3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label LbAnalogInput2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label LbAnalogInput1;
        private System.Windows.Forms.PictureBox PbMinSize;
        private System.Windows.Forms.PictureBox PbMaxSize;
        private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusEEPROMWRITE;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusUPTIME;
        private System.Windows.Forms.CheckBox ChBInitializationRange0_10V;
        private System.Windows.Forms.CheckBox ChBInitializationRange0_20mA;
        private System.Windows.Forms.CheckBox ChBInitializationRange0_5000Ohm;
        private System.Windows.Forms.Label TbAddress;
        private System.Windows.Forms.Label TbFirmwareHex;
        private System.Windows.Forms.Label TbModulHexa;
        private System.Windows.Forms.Label Lball;
        private System.Windows.Forms.ComboBox CbAll;

        /// <summary>
        /// Firmware versions accepted by readfirmware. Any other value from register 1000 turns the
        /// firmware label red, but the form keeps working.
        /// </summary>
        List<int> fwlist = new List<int>() { 109 };
        /// <summary>
        /// Read once when the form is constructed. The calibration scan tries only these names, so
        /// a port added later is not seen until the form is opened again.
        /// </summary>
        string[] ports = SerialPort.GetPortNames();
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Read-only view of one register as cached in FormMain.Blocks; it does no bus traffic. In
        /// each long[,] block, row 0 holds the station address, first register, register count and
        /// an error flag, row 1 holds the values, and row 2 holds the values that StringValue
        /// exposes as text.
        /// </summary>
        private class Register
        {
            int channel, adress, register;
            long longvalue;
            string stringvalue;
            int errorvalue;
            /// <summary>
            /// Takes the first block whose station matches and whose range covers the register. If
            /// none does, the fields keep their defaults, so LongValue and ErrorValue read 0 and
            /// StringValue reads null.
            /// </summary>
            public Register(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                this.channel = channel;
                foreach (long[,] dbl in FormMain.Blocks[this.channel])
                {
                    if (dbl[0, 0] == Convert.ToInt64(adress))
                        if (dbl[0, 1] <= register & register < dbl[0, 2] + dbl[0, 1])
                        {
                            // The column is the offset from the block's first register. Example: a
                            // block that starts at register 1 with count 8 covers registers 1 to
                            // 8, and register 3 maps to column 3 - 1 = 2.
                            longvalue = dbl[1, register - dbl[0, 1]];
                            stringvalue = Convert.ToString(dbl[2, register - dbl[0, 1]]);
                            // The error flag belongs to the whole block, not to the single
                            // register.
                            errorvalue = Convert.ToInt32(dbl[0, 3]);
                            break;
                        }
                }
            }
            /// <summary>
            /// Runs the same search as the constructor, so one instance can be reused for several
            /// registers. When nothing matches, the values from the previous lookup are kept.
            /// </summary>
            public void Update(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                foreach (long[,] dbl in FormMain.Blocks[channel])
                {
                    if (dbl[0, 0] == Convert.ToInt64(adress))
                        if (dbl[0, 1] <= register & register < dbl[0, 2] + dbl[0, 1])
                        {
                            longvalue = dbl[1, register - dbl[0, 1]];
                            stringvalue = Convert.ToString(dbl[2, register - dbl[0, 1]]);
                            errorvalue = Convert.ToInt32(dbl[0, 3]);
                            break;
                        }
                }
            }
            public Int64 LongValue
            {
                get { return longvalue; }
            }
            public String StringValue
            {
                get { return stringvalue; }
            }
            public int ErrorValue
            {
                get { return errorvalue; }
            }

        }
        /// <summary>
        /// Writes into FormMain.FormResume, a collection of string[,] summaries keyed by channel
        /// and address text in row 0, as built by createresumedata.
        /// </summary>
        private class Popis
        {
            int channel, adress;
            string statusvalue;
            int statusindex;
            public Popis()
            { }
            /// <summary>
            /// Stores the text in row 2 at statusindex of the first entry whose row 0 holds this
            /// channel and address as strings. With no match, nothing is written. statusindex must
            /// be below the entry's column count, which is 8 for entries from createresumedata.
            /// </summary>
            public void Update(int channel, int adress, string statusvalue, int statusindex)
            {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                this.channel = channel;
                foreach (string[,] str in FormMain.FormResume)
                {
                    if (str[0, 0] == (channel).ToString())
                    {
                        if (str[0, 1] == adress.ToString())
                        {
                            str[2, statusindex] = statusvalue;
                            break;
                        }
                    }
                }
            }
            /// <summary>
            /// Removes the first matching entry. The break right after Remove leaves the foreach
            /// before the enumerator moves over the changed collection.
            /// </summary>
            public void Remove(int channel, int adress)
            {
                this.adress = adress;
                this.channel = channel;
                foreach (string[,] str in FormMain.FormResume)
                {
                    if (str[0, 0] == (channel).ToString())
                    {
                        if (str[0, 1] == adress.ToString())
                        {
                            FormMain.FormResume.Remove(str);
                            break;
                        }
                    }
                }
            }
            public String StringValue
            {
                get { return statusvalue; }
            }
        }

        /// <summary>
        /// Read-modify-write of one holding register. A fresh variable for adress is registered and
        /// read once; if the read has no DeviceError flag, the bits in mask are cleared, setvalue
        /// is ORed in, and the whole 16-bit value is written back. A device error shows a message
        /// and writes nothing. Example: the register holds 0x2222, mask is 0x00F0 and setvalue is
        /// 0x0030, giving (0x2222 &amp; ~0x00F0) | 0x0030 = 0x2232.
        /// </summary>
        private void SetMaskValue(long mask, long setvalue, int adress)
        {
            // adress is the one-based register number; CreateAndRegisterVariables turns it into
            // the protocol address.
            CreateAndRegisterVariables(adress);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.PrimaryRead, out attributes);
            bool mErr = (attributes.Quality & ESG.RcWare.SCADA.Runtime.Shared.Data.ValueQuality.DeviceError) == ESG.RcWare.SCADA.Runtime.Shared.Data.ValueQuality.DeviceError;
            if (mErr)
            {
                MessageBox.Show("Set error!", "Set error!", MessageBoxButtons.OK);
            }
            else
            {
                longvalue &= ~mask;
                // setvalue is not masked, so any bit it has outside mask is set as well; callers
                // pass values already shifted into the mask. With mask 0 and setvalue 0, as
                // writealltoeeprom uses, the register is written back unchanged.
                longvalue |= setvalue;
                // The attributes from the read go back with the new value.
                mStatus.SetInt64Value(ValueSelection.SimulationWrite, longvalue, attributes);
                mDriver.WriteItem(mStatusItem);
            }
        }
        /// <summary>
        /// Picks the prebuilt channel object for this form's channel index from the type text in
        /// FormMain.COMCHANNEL; "TCPGate" and "TCP" both use the TCP channel array. If the text
        /// matches none of the three, mDriver stays null, and setting MaxTelegramDuration after the
        /// ifs throws NullReferenceException.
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
        /// Replaces the shared mStatus and mStatusItem with one unsigned 16-bit holding register on
        /// station realadresamodulu and registers it with the driver. Read and write addresses are
        /// register - 1, so register 1002 is sent as address 1001 and register 1 as address 0.
        /// Callers must call UpdateItem or WriteItem on the new mStatusItem before another create
        /// call replaces it.
        /// </summary>
        private void CreateAndRegisterVariables(int register)
        {
            mStatus = new Int64CommunicationVariable(string.Empty, string.Empty, ValueAccess.ReadOnly,
                0, Guid.Empty);
            UpdaterItemsList mUpdaterItemsList = new UpdaterItemsList();
            //Stationumber
            ModbusHWAddress mModbusStationAddress = new ModbusHWAddress();
            // Convert.ToByte throws OverflowException when the station number is outside 0 to 255.
            mModbusStationAddress.StationNumber = Convert.ToByte(realadresamodulu);
            mModbusStationAddress.AnalogType = AnalogType.Unsigned16;

            mModbusStationAddress.ReadFunctionCode = FunctionCode.ReadHoldingRegister;
            mModbusStationAddress.ReadStartingAddress = register-1;
            mModbusStationAddress.ReadQuantityInputs = 1;

            mModbusStationAddress.WriteStartingAddress = register-1;
            // Writes use the write-multiple-registers function even for this single register.
            mModbusStationAddress.WriteFunctionCode = FunctionCode.WriteMultipleRegisters;

            mStatus.CommunicationParameters = mModbusStationAddress;
            mStatusItem = new UpdaterItem(mStatus);

            mUpdaterItemsList.Add(mStatusItem);

            mDriver.RegisterData(mUpdaterItemsList);
        }
        /// <summary>
        /// Builds length variables over the consecutive registers startadress to startadress +
        /// length - 1. It also builds mStatus as a second variable for the first register, sharing
        /// that register's address object. Callers update mStatusItem and then read m100Variables.
        /// Example (1002, 2): item 0 reads from address 1001 with quantity 2, and item 1 reads from
        /// address 1002 with quantity 1.
        /// </summary>
        private void CreateAndRegisterVariables100(int startadress, int length)
        {
            m100Variables = new Int64CommunicationVariable[length];
            UpdaterItemsList mUpdaterItemsList = new UpdaterItemsList();
            //Stationumber
            for (int i = 0; i < length; i++)
            {
                if (i == 0)
                {
                    mStatus = new Int64CommunicationVariable("States", string.Empty, ValueAccess.ReadOnly,
                    0, Guid.Empty);
                }
                m100Variables[i] = new Int64CommunicationVariable(i.ToString(), string.Empty, ValueAccess.ReadOnly,
                    0, Guid.Empty);
                ModbusHWAddress mModbusStationAddress = new ModbusHWAddress();
                mModbusStationAddress.StationNumber = Convert.ToByte(realadresamodulu);
                mModbusStationAddress.AnalogType = AnalogType.Unsigned16;

                mModbusStationAddress.ReadFunctionCode = FunctionCode.ReadHoldingRegister;
                mModbusStationAddress.ReadStartingAddress = startadress + i - 1;
                // The quantity shrinks as i grows, so each item's request ends at the last
                // register of the run.
                mModbusStationAddress.ReadQuantityInputs = length - i;

                // Only this first item is kept in a field, so it is the one callers pass to
                // UpdateItem.
                if (i == 0)
                {
                    mStatus.CommunicationParameters = mModbusStationAddress;
                    mStatusItem = new UpdaterItem(mStatus);
                    mUpdaterItemsList.Add(mStatusItem);
                }

                m100Variables[i].CommunicationParameters = mModbusStationAddress;
                UpdaterItem mUpdaterItem = new UpdaterItem(m100Variables[i]);

                mUpdaterItemsList.Add(mUpdaterItem);
            }
            mDriver.RegisterData(mUpdaterItemsList);
        }
        /// <summary>
        /// Reads identity and settings in a fixed order, then applies the user mode and loads the
        /// input ranges. readaddress fills readadresamodulu, which createresumedata and the close
        /// handler use later.
        /// </summary>
        private void readsettings()
        {
            // Stops the combo handlers from writing while CbNewAddress, CbBaudrate and the range
            // boxes are filled.
            allowwrite = false;
            readfirmware();         // чтение версии прошивки
            readmodule();           // чтение идентификатора модуля
            readaddress();
            readbaudrate();
            readusermode();
            readnastaveni();
            // Station numbers 0 and 1 keep the initialization group usable. Any higher station
            // disables it, even when readusermode makes it visible.
            if (realadresamodulu > 1)
            {
                GbInitialization.Enabled = false;
            }
            // ReadAIRange already ends with allowwrite set to true; this sets it again once the
            // whole sequence is done.
            allowwrite = true;
        }
        /// <summary>
        /// Reads register 1000 and shows it in decimal with hex in brackets, so 109 becomes "109
        /// (6D)". A Bad quality bit stops here with a message and a red label, before the version
        /// check.
        /// </summary>
        private void readfirmware()
        {
            this.CreateAndRegisterVariables100(1000, 1);
            mDriver.UpdateItem(mStatusItem);
            int battery = (int)m100Variables[0].GetInt64(ValueSelection.PrimaryRead, out attributes);
            if ((attributes.Quality & ValueQuality.Bad) == ValueQuality.Bad)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                LbFirmware.Text = "Firmware: ";
                TbFirmwareHex.Text = "Read error!";
                TbFirmwareHex.BackColor = System.Drawing.Color.Red;
                return;
            }
            // Only versions listed in fwlist turn the label green. Any other version still carries
            // on after the warning.
            if (fwlist.Contains(battery))
            {
                TbFirmwareHex.BackColor = System.Drawing.Color.LightGreen;
                toolTip1.SetToolTip(TbFirmwareHex, "Firmware supported");
            }
            else
            {
                MessageBox.Show("Unsupported version of firmware! Some functions may not be available.", "Unsupported version of firmware!", MessageBoxButtons.OK);
                TbFirmwareHex.BackColor = System.Drawing.Color.Red;
                toolTip1.SetToolTip(TbFirmwareHex, "Unsupported version of firmware!");
            }
            LbFirmware.Text = "Firmware: ";
            TbFirmwareHex.Text = Convert.ToString(battery) + " (" + String.Format("{0:X}", battery) + ")";
        }
        /// <summary>
        /// Compares register 1001 with 0xF056. Any other value turns the label red, but loading
        /// continues; both cases show the value in decimal and hex.
        /// </summary>
        private void readmodule()
        {
            this.CreateAndRegisterVariables100(1001, 1);
            mDriver.UpdateItem(mStatusItem);
            long battery = m100Variables[0].GetInt64(ValueSelection.PrimaryRead, out attributes);
            if (battery == 0xF056)
            {
                string[] vstr = this.Text.Split('(');
                LbModul.Text = "Module id:";
                TbModulHexa.Text = Convert.ToString(battery) + " (" + String.Format("{0:X}", battery) + ")";
                toolTip1.SetToolTip(TbModulHexa, Convert.ToString(battery) + " (" + String.Format("{0:X}", battery) + ")");
                TbModulHexa.BackColor = System.Drawing.SystemColors.Control;
            }
            else
            {
                TbModulHexa.Text = Convert.ToString(battery) + " (" + String.Format("{0:X}", battery) + ")";
                toolTip1.SetToolTip(TbModulHexa, Convert.ToString(battery) + " (" + String.Format("{0:X}", battery) + ")");
                TbModulHexa.BackColor = System.Drawing.Color.Red;
            }
        }
        /// <summary>
        /// Reads registers 1002 and 1003 in one run: 1003 gives the module's stored address, and
        /// bit 0x100 of 1002 marks it as INIT.
        /// </summary>
        private void readaddress()
        {
            Thread.Sleep(100);
            this.CreateAndRegisterVariables100(1002, 2);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes dummyAttributes;

            // The read quality is not checked here, so the labels show whatever values the
            // variables hold.
            long dummy = m100Variables[0].GetInt64(ValueSelection.PrimaryRead, out dummyAttributes);
            long startvalue = m100Variables[1].GetInt64(ValueSelection.PrimaryRead, out dummyAttributes);
            readadresamodulu = Convert.ToInt32(startvalue);

            // Example: 1002 reads 0x0110, and 0x0110 & 0x100 = 0x100 gives yellow "(INIT)" text.
            // With 0x0010 the stored address is compared with the bus station instead.
            if ((dummy & 0x100) > 0)
            {
                TbAddress.Text = Convert.ToString(readadresamodulu) + " (INIT)";
                TbAddress.BackColor = System.Drawing.Color.Yellow;
            }
            else
            {
                TbAddress.Text = Convert.ToString(readadresamodulu);
                TbAddress.BackColor = System.Drawing.SystemColors.Control;
                // Red means the address stored in the module differs from the station number used
                // on the bus.
                if (readadresamodulu != realadresamodulu)
                {
                    TbAddress.BackColor = System.Drawing.Color.Red;
                }
            }
            // Preloads the new-address box with the stored address.
            CbNewAddress.Text = Convert.ToString(readadresamodulu);
        }
        /// <summary>
        /// Register 1004 holds a baud code. Codes 10 to 17 select 1200 to 115200, in the same order
        /// as the CbBaudrate items. Any other code turns the box red and leaves its text unchanged.
        /// </summary>
        private void readbaudrate()
        {
            this.CreateAndRegisterVariables100(1004, 1);
            mDriver.UpdateItem(mStatusItem);
            CbBaudrate.BackColor = System.Drawing.SystemColors.Window;
            longvalue = m100Variables[0].GetInt64(ValueSelection.PrimaryRead, out attributes);
            // Convert.ToInt16 throws OverflowException when the masked value is above 32767, for
            // example 0x8000.
            br = Convert.ToInt16(longvalue & 0xFFFF);

            if (br == 10) CbBaudrate.Text = "1200";
            else if (br == 11) CbBaudrate.Text = "2400";
            else if (br == 12) CbBaudrate.Text = "4800";
            else if (br == 13) CbBaudrate.Text = "9600";
            else if (br == 14) CbBaudrate.Text = "19200";
            else if (br == 15) CbBaudrate.Text = "38400";
            else if (br == 16) CbBaudrate.Text = "57600";
            else if (br == 17) CbBaudrate.Text = "115200";
            else CbBaudrate.BackColor = System.Drawing.Color.Red;
        }
        /// <summary>
        /// Sets window size and visibility from FormMain.programuser. A value other than "lite",
        /// "service" or "user" leaves the designer layout as it is.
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
        /// Only the analog-input ranges make up the module settings read here.
        /// </summary>
        private void readnastaveni()
        {
            ReadAIRange();
        }
        /// <summary>
        /// Registers 1102 and 1103 each pack four 4-bit range codes, lowest nibble for the lowest
        /// input. Each code minus one is the combo index, in the item order Pt1000/3850, 0-10 V,
        /// 0-1600 Ohm, 0-20 mA, 0-5000 Ohm. Example: 1102 = 0x2132 gives AI1 index 1 (0-10 V), AI2
        /// index 2 (0-1600 Ohm), AI3 index 0 (Pt1000/3850) and AI4 index 1.
        /// </summary>
        private void ReadAIRange()
        {
            // Setting SelectedIndex fires the range handlers; with allowwrite false they write
            // nothing.
            allowwrite = false;
            this.CreateAndRegisterVariables100(1102, 2);
            mDriver.UpdateItem(mStatusItem);
            long rozsahyAI = m100Variables[0].GetInt64(ValueSelection.PrimaryRead, out attributes);
            // A nibble of 0 gives index -1, which clears the selection. A nibble above 5 gives an
            // index past the five items, and SelectedIndex throws ArgumentOutOfRangeException.
            CbRangeAI1.SelectedIndex = Convert.ToInt16(rozsahyAI & 0x000F) - 1;
            CbRangeAI2.SelectedIndex = Convert.ToInt16((rozsahyAI & 0x00F0) >> 4) - 1;
            CbRangeAI3.SelectedIndex = Convert.ToInt16((rozsahyAI & 0x0F00) >> 8) - 1;
            CbRangeAI4.SelectedIndex = Convert.ToInt16((rozsahyAI & 0xF000) >> 12) - 1;
            // The second register fills AI5 to AI8 with the same nibble layout; the read quality
            // is not checked.
            rozsahyAI = m100Variables[1].GetInt64(ValueSelection.PrimaryRead, out attributes);
            CbRangeAI5.SelectedIndex = Convert.ToInt16(rozsahyAI & 0x000F) - 1;
            CbRangeAI6.SelectedIndex = Convert.ToInt16((rozsahyAI & 0x00F0) >> 4) - 1;
            CbRangeAI7.SelectedIndex = Convert.ToInt16((rozsahyAI & 0x0F00) >> 8) - 1;
            CbRangeAI8.SelectedIndex = Convert.ToInt16((rozsahyAI & 0xF000) >> 12) - 1;
            // Sets the flag to true even if the caller had it false before the call.
            allowwrite = true;
        }
        /// <summary>
        /// Stops the timer during the two writes and the message box. The message box runs its own
        /// message loop, which would otherwise let ticks run.
        /// </summary>
        private void writealltoeeprom()
        {
            ReadingTimer.Enabled = false;
            // Sets bit 0 of register 1002 and leaves its other bits as they are.
            this.SetMaskValue(0x0001, 0x0001, 1002);
            // Mask and value 0 write register 1003 back with the value just read.
            this.SetMaskValue(0x0000, 0x0000, 1003);
            MessageBox.Show("Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.", "Writing to EEPROM finished", MessageBoxButtons.OK);
            ReadingTimer.Enabled = true;
        }

        /// <summary>
        /// channel must be taken from FormTransferChannel.kanal before
        /// CreateAndOpenChannelAndDriver, which indexes the channel arrays with it.
        /// InitializeComponent runs first so the controls exist.
        /// </summary>
        public Form_id_F056_fw_0109(FormTransferChannel frmTransfer)
        {
            channel = FormTransferChannel.kanal;
            this.frmTransfer = frmTransfer;
            InitializeComponent();
            CreateAndOpenChannelAndDriver();
        }
        private void Form560_Load(object sender, EventArgs e)
        {
            bordersize = SystemInformation.FrameBorderSize.Width;
            // Must be set before readsettings, because every register variable takes its station
            // number from it.
            realadresamodulu = FormTransferChannel.adress;
            readsettings();         // чтение идентификатора
            // Runs after readsettings so the entry records the address read from register 1003.
            createresumedata();
            ReadingTimer.Enabled = true;
        }
        /// <summary>
        /// Stops the timer first so no tick reads Blocks or FormResume while entries are removed.
        /// </summary>
        private void Form560_FormClosed(object sender, FormClosedEventArgs e)
        {
            ReadingTimer.Enabled = false;
            // BlockRemove gets the bus station number, while the resume entry is matched by the
            // stored address that createresumedata used.
            this.frmTransfer.BlockRemove(this.realadresamodulu);
            Popis popis = new Popis();
            popis.Remove(this.channel, this.readadresamodulu);
        }
        /// <summary>
        /// KeyPreview is set, so these keys reach the form even when a child control has focus. F5
        /// reruns readsettings, F8 writes to EEPROM, and F1 opens the help file beside the
        /// executable at a fixed topic.
        /// </summary>
        private void Form560_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                this.readsettings();         // чтение идентификатора
            }
            if (e.KeyCode == Keys.F8)
            {
                this.writealltoeeprom();
            }
            if (e.KeyCode == Keys.F1)
            {
                Help.ShowHelp(this, Application.StartupPath.ToString() + "\\modcomtool.chm", HelpNavigator.TopicId, "400");
            }
        }
        /// <summary>
        /// Checks the new address and writes it when a list item is picked. The test a &gt; 255 ^ a
        /// &lt;= 0 rejects 0 and negatives (false ^ true) and values above 255 (true ^ false); both
        /// sides cannot be true at once, so XOR works as OR here. Text that is not a number or does
        /// not fit Int16 throws inside the try and is also reverted.
        /// </summary>
        private void CbNewAddress_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToInt16(CbNewAddress.Text) > 255 ^ Convert.ToInt16(CbNewAddress.Text) <= 0)
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    ushort value = (ushort)Convert.ToInt16(CbNewAddress.Text);
                    // Only the low byte of register 1003 changes. Example: 17 (0x11) written over
                    // 0x1205 gives 0x1200 | 0x11 = 0x1211.
                    this.SetMaskValue(0x00ff, value, 1003);
                    // lastvalue follows the last accepted entry, so a later bad entry reverts to
                    // it.
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception)
            {
                CbNewAddress.Text = lastvalue;
            }
        }
        /// <summary>
        /// Saves the text on entry, to be restored if the edit is rejected.
        /// </summary>
        private void CbNewAddress_Enter(object sender, EventArgs e)
        {
            lastvalue = CbNewAddress.Text;
        }
        /// <summary>
        /// Runs the same check and write as the selection handler when Enter is pressed in the box.
        /// </summary>
        private void CbNewAddress_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                try
                {
                    if (Convert.ToInt16(CbNewAddress.Text) > 255 ^ Convert.ToInt16(CbNewAddress.Text) <= 0)
                    {
                        CbNewAddress.Text = lastvalue;
                    }
                    else
                    {
                        ushort value = (ushort)Convert.ToInt16(CbNewAddress.Text);
                        this.SetMaskValue(0x00ff, value, 1003);
                        lastvalue = CbNewAddress.Text;
                    }
                }
                catch (Exception)
                {
                    CbNewAddress.Text = lastvalue;
                }
            }
        }
        /// <summary>
        /// Runs the same check and write when focus leaves the box, so leaving writes the address
        /// again even if the text did not change.
        /// </summary>
        private void CbNewAddress_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToInt16(CbNewAddress.Text) > 255 ^ Convert.ToInt16(CbNewAddress.Text) <= 0)
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    ushort value = (ushort)Convert.ToInt16(CbNewAddress.Text);
                    this.SetMaskValue(0x00ff, value, 1003);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception)
            {
                CbNewAddress.Text = lastvalue;
            }
        }

        /// <summary>
        /// Builds the summary entry that Popis fills in. Row 0 holds channel, stored address,
        /// window title and the input count "8", and row 1 holds the input names. Row 2 starts as
        /// nulls and receives each displayed value on every tick.
        /// </summary>
        private void createresumedata()
        {
            string[,] matice = new string[3, 8];
            matice[0, 0] = channel.ToString();
            matice[0, 1] = readadresamodulu.ToString();
            matice[0, 2] = this.Text;
            matice[0, 3] = "8";
            matice[1, 0] = "AI1";
            matice[1, 1] = "AI2";
            matice[1, 2] = "AI3";
            matice[1, 3] = "AI4";
            matice[1, 4] = "AI5";
            matice[1, 5] = "AI6";
            matice[1, 6] = "AI7";
            matice[1, 7] = "AI8";
            FormMain.FormResume.Add(matice);
        }
        /// <summary>
        /// Calibrates through a calibrator found by scanning serial ports. For each selected range
        /// it tries every port, identifies the device from its reply to the standard *IDN? query,
        /// and on a match runs zero, full-scale and half-scale steps against registers 4, 5, 2 and
        /// 6. An exception on one port moves on to the next; one outside the port loops ends the
        /// run in the outer empty catch.
        /// </summary>
        private void kalibrujnew()
        {
            // Pauses in milliseconds between calibrator commands and register writes;
            // calibrator_send_wait is also the first range's read timeout.
            int wait=2000;
            int wait2 = 3000;
            int delay=2000;
            int delay2=5000;
            int calibrator_send_wait=2000;

            kalibrator = new ModComTool.Calib();
            try
            {
                // The connection prompt appears once if at least one range is selected.
                if (ChBInitializationRange0_1600Ohm.Checked | ChBInitializationRange0_5000Ohm.Checked | ChBInitializationRange0_10V.Checked | ChBInitializationRange0_20mA.Checked)
                {
                    MessageBox.Show("Connect calibrator on clips AI1 - AGND", "Connect calibrator", MessageBoxButtons.OK);
                    TbInfo.AppendText("Calibrating...\r\n");
                }
                if (ChBInitializationRange0_1600Ohm.Checked)
                {
                    bool found = false;
                    foreach (string port_num in ports)
                    {
                        try
                        {
                            // Closes the port opened for the previous name and waits 1 s before
                            // reusing the same SerialPort object under a new name.
                            if (CalibratorSerialPort.IsOpen) { CalibratorSerialPort.Close(); Thread.Sleep(1000); }
                            CalibratorSerialPort.PortName = port_num;
                            CalibratorSerialPort.BaudRate = 9600; 
                            
                            CalibratorSerialPort.Open();
                            CalibratorSerialPort.ReadTimeout = calibrator_send_wait;
                            // The reply line must arrive within ReadTimeout. Otherwise
                            // TimeoutException is thrown and the catch moves on to the next port.
                            CalibratorSerialPort.Write("*IDN?\n");
                            string se = CalibratorSerialPort.ReadLine();

                            // Replies are told apart by a substring: one model uses the RANGE_OUT
                            // and OUT command set, the other uses single-letter commands.
                            if (se.Contains("CALYS10"))
                            {
                                CalibratorSerialPort.Write("REM\n");
                                // 0x3333 puts range code 3 in all four nibbles of both registers,
                                // which the combo items map to 0-1600 Ohm.
                                this.SetMaskValue(0xffff, 0x3333, 0x0004);
                                this.SetMaskValue(0xffff, 0x3333, 0x0005);
                                CalibratorSerialPort.Write("RANGE_OUT OHM5000\n");
                                CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                                // Each latch step first sets bit 0x80 of register 2 and then
                                // writes the 0x00F0 field, which clears that bit again. Example:
                                // 0x0000 becomes 0x0080, then (0x0080 & ~0x00F0) | 0x0020 =
                                // 0x0020. The zero point uses 0x20 and the full-scale point uses
                                // 0x40.
                                Thread.Sleep(wait2); SetMaskValue(0x0080, 0x0080, 2); Thread.Sleep(200); SetMaskValue(0x00F0, 0x0020, 2); Thread.Sleep(delay2);
                                CalibratorSerialPort.Write("OUT +1.6000e+0003\n");
                                Thread.Sleep(wait2); SetMaskValue(0x0080, 0x0080, 2); Thread.Sleep(200); SetMaskValue(0x00F0, 0x0040, 2); Thread.Sleep(delay2);
                                CalibratorSerialPort.Write("OUT +8.0000e+0002\n");
                                Thread.Sleep(wait2); Thread.Sleep(delay2);
                                this.CreateAndRegisterVariables(6);
                                mDriver.UpdateItem(mStatusItem);
                                // Register 6 is read as a signed 16-bit value after the half-scale
                                // source has settled.
                                longvalue = (short)mStatus.GetInt64(ValueSelection.PrimaryRead, out attributes);
                                // At half scale, 800 Ohm is expected as 8000 counts, which is 10
                                // counts per ohm, and a deviation below 10 counts passes. Example:
                                // 8012 counts is 12 counts off, so BAD, shown as 1.2 Ohm.
                                double dev = Math.Abs(longvalue - 8000);
                                double dev2 = longvalue - 8000;
                                dev2 = dev2 / 10.0;
                                string str = String.Format("{0:F1}", dev2);
                                if (dev < 10) TbInfo.AppendText("AI1-AI8 (0-1600 Ohm)\tDev. pieces: " + dev.ToString() + "\tDevi. range: " + str + " Ohm\t|OK|\r\n"); else TbInfo.AppendText("AI1-AI8 (0-1600 Ohm)\tDev. pieces: " + dev.ToString() + "\tDevi. range: " + str + " Ohm\t|BAD|\r\n");
                                // Sets the calibrator to a 0 V output before handing it back to
                                // local control.
                                CalibratorSerialPort.Write("RANGE_OUT V5\n");
                                CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                                CalibratorSerialPort.Write("LOC\n");
                                found = true;
                                break;
                            }
                            // The second model gets the same latch steps, with shorter settling
                            // before each latch and no range reset at the end.
                            if (se.Contains("MEATE"))
                            {
                                CalibratorSerialPort.Write("FO\n");
                                this.SetMaskValue(0xffff, 0x3333, 0x0004);
                                this.SetMaskValue(0xffff, 0x3333, 0x0005);
                                CalibratorSerialPort.Write("FS\n");
                                Thread.Sleep(wait); SetMaskValue(0x0080, 0x0080, 2); SetMaskValue(0x00F0, 0x0020, 2); Thread.Sleep(delay2);
                                CalibratorSerialPort.Write("F0\n");
                                CalibratorSerialPort.Write("A1600.0\n");
                                Thread.Sleep(wait); SetMaskValue(0x0080, 0x0080, 2); SetMaskValue(0x00F0, 0x0040, 2); Thread.Sleep(delay2);
                                CalibratorSerialPort.Write("A800.0\n");
                                Thread.Sleep(wait); Thread.Sleep(delay2);
                                this.CreateAndRegisterVariables(6);
                                mDriver.UpdateItem(mStatusItem);
                                longvalue = (short)mStatus.GetInt64(ValueSelection.PrimaryRead, out attributes);
                                double dev = Math.Abs(longvalue - 8000);
                                double dev2 = longvalue - 8000;
                                dev2 = dev2 / 10.0;
                                string str = String.Format("{0:F1}", dev2);
                                if (dev < 10) TbInfo.AppendText("AI1-AI8 (0-1600 Ohm)\tDev. pieces: " + dev.ToString() + "\tDevi. range: " + str + " Ohm\t|OK|\r\n"); else TbInfo.AppendText("AI1-AI8 (0-1600 Ohm)\tDev. pieces: " + dev.ToString() + "\tDevi. range: " + str + " Ohm\t|BAD|\r\n");
                                CalibratorSerialPort.Write("FO\n");
                                found = true;
                                break;
                            }
                        }
                        catch { }
                    }
                    // Printed only when no port gave a matching reply.
                    if (!found) TbInfo.AppendText("None connected calibrator!\r\n");
                }
                // 0x5555 is range code 5 (0-5000 Ohm). 2500 Ohm is expected as 25000 counts, still
                // 10 counts per ohm, and 25000 fits in a short, so the cast keeps it.
                if (ChBInitializationRange0_5000Ohm.Checked)
                {
                    bool found = false;
                    foreach (string port_num in ports)
                    {
                        try
                        {
                            if (CalibratorSerialPort.IsOpen) { CalibratorSerialPort.Close(); Thread.Sleep(1000); }
                            CalibratorSerialPort.PortName = port_num;
                            CalibratorSerialPort.BaudRate = 9600; 
                            
                            CalibratorSerialPort.Open();
                            CalibratorSerialPort.ReadTimeout = 2000;
                            CalibratorSerialPort.Write("*IDN?\n");
                            string se = CalibratorSerialPort.ReadLine();
                            if (se.Contains("CALYS10"))
                            {
                                CalibratorSerialPort.Write("REM\n");
                                Thread.Sleep(wait2);
                                this.SetMaskValue(0xffff, 0x5555, 0x0004);
                                this.SetMaskValue(0xffff, 0x5555, 0x0005);
                                CalibratorSerialPort.Write("RANGE_OUT OHM5000\n");
                                CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                                Thread.Sleep(wait2); SetMaskValue(0x0080, 0x0080, 2); SetMaskValue(0x00F0, 0x0020, 2); Thread.Sleep(delay2);
                                CalibratorSerialPort.Write("OUT +5.0000e+0003\n");
                                Thread.Sleep(wait2); SetMaskValue(0x0080, 0x0080, 2); SetMaskValue(0x00F0, 0x0040, 2); Thread.Sleep(delay2);
                                CalibratorSerialPort.Write("OUT +2.5000e+0003\n");
                                Thread.Sleep(wait2); Thread.Sleep(delay2);
                                this.CreateAndRegisterVariables(6);
                                mDriver.UpdateItem(mStatusItem);
                                longvalue = (short)mStatus.GetInt64(ValueSelection.PrimaryRead, out attributes);
                                double dev = Math.Abs(longvalue - 25000.0);
                                double dev2 = longvalue - 25000.0;
                                dev2 = dev2 / 10.0;
                                string str = String.Format("{0:F1}", dev2);
                                if (dev < 10) TbInfo.AppendText("AI1-AI8 (0-5000 Ohm)\tDev. pieces: " + dev.ToString() + "\tDevi. range: " + str + " Ohm\t|OK|\r\n"); else TbInfo.AppendText("AI1-AI8 (0-5000 Ohm)\tDev. pieces: " + dev.ToString() + "\tDevi. range: " + str + " Ohm\t|BAD|\r\n");
                                CalibratorSerialPort.Write("RANGE_OUT V5\n");
                                CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                                CalibratorSerialPort.Write("LOC\n");
                                found = true;
                                break;
                            }
                            if (se.Contains("MEATE"))
                            {
                                CalibratorSerialPort.Write("FO\n");
                                this.SetMaskValue(0xffff, 0x5555, 0x0004);
                                this.SetMaskValue(0xffff, 0x5555, 0x0005);
                                CalibratorSerialPort.Write("FS\n");
                                Thread.Sleep(wait); SetMaskValue(0x0080, 0x0080, 2); SetMaskValue(0x00F0, 0x0020, 2); Thread.Sleep(delay2);
                                CalibratorSerialPort.Write("F0\n");
                                CalibratorSerialPort.Write("A5000.0\n");
                                Thread.Sleep(wait); SetMaskValue(0x0080, 0x0080, 2); SetMaskValue(0x00F0, 0x0040, 2); Thread.Sleep(delay2);
                                CalibratorSerialPort.Write("A2500.0\n");
                                Thread.Sleep(wait); Thread.Sleep(delay2);
                                this.CreateAndRegisterVariables(6);
                                mDriver.UpdateItem(mStatusItem);
                                longvalue = (short)mStatus.GetInt64(ValueSelection.PrimaryRead, out attributes);
                                double dev = Math.Abs(longvalue - 25000.0);
                                double dev2 = longvalue - 25000.0;
                                dev2 = dev2 / 10.0;
                                string str = String.Format("{0:F1}", dev2);
                                if (dev < 10) TbInfo.AppendText("AI1-AI8 (0-5000 Ohm)\tDev. pieces: " + dev.ToString() + "\tDevi. range: " + str + " Ohm\t|OK|\r\n"); else TbInfo.AppendText("AI1-AI8 (0-5000 Ohm)\tDev. pieces: " + dev.ToString() + "\tDevi. range: " + str + " Ohm\t|BAD|\r\n");
                                CalibratorSerialPort.Write("FO\n");
                                found = true;
                                break;
                            }
                        }
                        catch { }
                    }
                    if (!found) TbInfo.AppendText("None connected calibrator!\r\n");
                }
                // 0x2222 is range code 2 (0-10 V). 5 V is expected as 5000 counts, which is 1000
                // counts per volt, so the deviation is shown in volts with three decimals.
                if (ChBInitializationRange0_10V.Checked)
                {
                    bool found = false;
                    foreach (string port_num in ports)
                    {
                        try
                        {
                            if (CalibratorSerialPort.IsOpen) { CalibratorSerialPort.Close(); Thread.Sleep(1000); }
                            CalibratorSerialPort.PortName = port_num;
                            CalibratorSerialPort.BaudRate = 9600; 
                            
                            CalibratorSerialPort.Open();
                            CalibratorSerialPort.ReadTimeout = 2000;
                            CalibratorSerialPort.Write("*IDN?\n");
                            string se = CalibratorSerialPort.ReadLine();
                            if (se.Contains("CALYS10"))
                            {
                                CalibratorSerialPort.Write("REM\n");
                                Thread.Sleep(wait2);
                                this.SetMaskValue(0xffff, 0x2222, 4);
                                this.SetMaskValue(0xffff, 0x2222, 5);
                                CalibratorSerialPort.Write("RANGE_OUT V50\n");
                                CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                                Thread.Sleep(wait2); SetMaskValue(0x0080, 0x0080, 2); SetMaskValue(0x00F0, 0x0020, 2); Thread.Sleep(delay2);
                                CalibratorSerialPort.Write("OUT +1.0000e+0001\n");
                                Thread.Sleep(wait2); SetMaskValue(0x0080, 0x0080, 2); SetMaskValue(0x00F0, 0x0040, 2); Thread.Sleep(delay2);
                                CalibratorSerialPort.Write("OUT +5.0000e+0000\n");
                                Thread.Sleep(wait2); Thread.Sleep(delay2);
                                this.CreateAndRegisterVariables(6);
                                mDriver.UpdateItem(mStatusItem);
                                longvalue = (short)mStatus.GetInt64(ValueSelection.PrimaryRead, out attributes);
                                double dev = Math.Abs(longvalue - 5000.0);
                                double dev2 = longvalue - 5000.0;
                                dev2 = dev2 / 1000.0;
                                string str = String.Format("{0:F3}", dev2);
                                if (dev < 10) TbInfo.AppendText("AI1-AI8 (0-10 V)   \tDev. pieces: " + dev.ToString() + "\tDevi. range: " + str + " V\t|OK|\r\n");
                                else TbInfo.AppendText("AI1-AI8 (0-10 V)   \tDev. pieces: " + dev.ToString() + "\tDevi. range: " + str + " V\t|BAD|\r\n");
                                CalibratorSerialPort.Write("RANGE_OUT V5\n");
                                CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                                CalibratorSerialPort.Write("LOC\n");
                                found = true;
                                break;
                            }
                        }
                        catch { }
                    }
                    // The foreach is the body of this if, so the second scan runs only when the
                    // first found nothing.
                    if (!found)
                    foreach (string port_num in ports)
                    {
                        try
                        {
                            if (CalibratorSerialPort.IsOpen) { CalibratorSerialPort.Close(); Thread.Sleep(1000); }
                            CalibratorSerialPort.PortName = port_num;
                            CalibratorSerialPort.BaudRate = 9600; 
                            
                            CalibratorSerialPort.Open();
                            CalibratorSerialPort.ReadTimeout = 2000;
                            CalibratorSerialPort.Write("*IDN?\n");
                            string se = CalibratorSerialPort.ReadLine();
                            // This model takes source commands with explicit units and a 20 V
                            // range; the latch steps and the pass check match the first model.
                            if (se.Contains("Calys 75"))
                            {
                                CalibratorSerialPort.Write("REM\n");
                                Thread.Sleep(wait2);
                                this.SetMaskValue(0xffff, 0x2222, 4);
                                this.SetMaskValue(0xffff, 0x2222, 5);
                                CalibratorSerialPort.Write("SOUR:VOLT:RANG 20V\n");
                                CalibratorSerialPort.Write("SOUR:VOLT 0.0V\n");
                                Thread.Sleep(delay); SetMaskValue(0x0080, 0x0080, 2); SetMaskValue(0x00F0, 0x0020, 2); Thread.Sleep(delay2);
                                CalibratorSerialPort.Write("SOUR:VOLT 10.0V\n");
                                Thread.Sleep(delay); SetMaskValue(0x0080, 0x0080, 2); SetMaskValue(0x00F0, 0x0040, 2); Thread.Sleep(delay2);
                                CalibratorSerialPort.Write("SOUR:VOLT 5.0V\n");
                                Thread.Sleep(delay); Thread.Sleep(delay2);
                                this.CreateAndRegisterVariables(6);
                                mDriver.UpdateItem(mStatusItem);
                                longvalue = (short)mStatus.GetInt64(ValueSelection.PrimaryRead, out attributes);
                                double dev = Math.Abs(longvalue - 5000.0);
                                double dev2 = longvalue - 5000.0;
                                dev2 = dev2 / 1000.0;
                                string str = String.Format("{0:F3}", dev2);
                                if (dev < 10) TbInfo.AppendText("AI1-AI8 (0-10 V)   \tDev. pieces: " + dev.ToString() + "\tDevi. range: " + str + " V\t|OK|\r\n"); else TbInfo.AppendText("AI1-AI8 (0-10 V)   \tDev. pieces: " + dev.ToString() + "\tDevi. range: " + str + " V\t|BAD|\r\n");
                                CalibratorSerialPort.Write("RANGE_OUT V5\n");
                                CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                                CalibratorSerialPort.Write("LOC\n");
                                found = true;
                                break;
                            }
                        }
                        catch { }
                    }
                    if (!found) TbInfo.AppendText("None connected calibrator!\r\n");
                }
                // 0x4444 is range code 4 (0-20 mA). 10 mA is expected as 10000 counts, 1000 per
                // mA. The operator is asked to plug the current range before the steps and to
                // unplug it after them.
                if (ChBInitializationRange0_20mA.Checked)
                {
                    bool found = false;
                    foreach (string port_num in ports)
                    {
                        try
                        {
                            if (CalibratorSerialPort.IsOpen) { CalibratorSerialPort.Close(); Thread.Sleep(1000); }
                            CalibratorSerialPort.PortName = port_num;
                            CalibratorSerialPort.BaudRate = 9600; 
                            
                            CalibratorSerialPort.Open();
                            CalibratorSerialPort.ReadTimeout = 2000;
                            CalibratorSerialPort.Write("*IDN?\n");
                            string se = CalibratorSerialPort.ReadLine();
                            if (se.Contains("CALYS10"))
                            {
                                CalibratorSerialPort.Write("REM\n");
                                MessageBox.Show("Plug current range!", "Plug current range!", MessageBoxButtons.OK);
                                this.SetMaskValue(0xffff, 0x4444, 0x0004);
                                this.SetMaskValue(0xffff, 0x4444, 0x0005);
                                CalibratorSerialPort.Write("RANGE_OUT MA24\n");
                                CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                                Thread.Sleep(wait2); SetMaskValue(0x0080, 0x0080, 2); SetMaskValue(0x00F0, 0x0020, 2); Thread.Sleep(delay2);
                                CalibratorSerialPort.Write("OUT +2.0000e+0001\n");
                                Thread.Sleep(wait2); SetMaskValue(0x0080, 0x0080, 2); SetMaskValue(0x00F0, 0x0040, 2); Thread.Sleep(delay2);
                                CalibratorSerialPort.Write("OUT +1.0000e+0001\n");
                                Thread.Sleep(wait2); Thread.Sleep(delay2);
                                this.CreateAndRegisterVariables(6);
                                mDriver.UpdateItem(mStatusItem);
                                longvalue = (short)mStatus.GetInt64(ValueSelection.PrimaryRead, out attributes);
                                double dev = Math.Abs(longvalue - 10000.0);
                                double dev2 = longvalue - 10000.0;
                                dev2 = dev2 / 1000.0;
                                string str = String.Format("{0:F3}", dev2);
                                if (dev < 10) TbInfo.AppendText("AI1-AI8 (0-20 mA)   \tDev. pieces: " + dev.ToString() + "\tDevi. range: " + str + " mA\t|OK|\r\n"); else TbInfo.AppendText("AI1-AI8 (0-20 mA)   \tDev. pieces: " + dev.ToString() + "\tDevi. range: " + str + " mA\t|BAD|\r\n");
                                CalibratorSerialPort.Write("RANGE_OUT V5\n");
                                CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                                CalibratorSerialPort.Write("LOC\n");
                                MessageBox.Show("Unplug current range!", "Unplug current range!", MessageBoxButtons.OK);
                                found = true;
                                break;
                            }
                        }
                        catch { }
                    }

                    // Same fallback scan as for 0-10 V, run only when no device matched the first
                    // reply text.
                    if (!found)
                    foreach (string port_num in ports)
                    {
                        try
                        {
                            if (CalibratorSerialPort.IsOpen) { CalibratorSerialPort.Close(); Thread.Sleep(1000); }
                            CalibratorSerialPort.PortName = port_num;
                            CalibratorSerialPort.BaudRate = 9600; 
                            
                            CalibratorSerialPort.Open();
                            CalibratorSerialPort.ReadTimeout = 2000;
                            CalibratorSerialPort.Write("*IDN?\n");
                            string se = CalibratorSerialPort.ReadLine();
                            if (se.Contains("Calys 75"))
                            {
                                MessageBox.Show("Plug current range!", "Plug current range!", MessageBoxButtons.OK);
                                CalibratorSerialPort.Write("REM\n");
                                this.SetMaskValue(0xffff, 0x4444, 0x0004);
                                this.SetMaskValue(0xffff, 0x4444, 0x0005);
                                CalibratorSerialPort.Write("SOUR:CURR:RANG 24mA\n");
                                CalibratorSerialPort.Write("SOUR:CURR 0.0 mA\n");
                                Thread.Sleep(delay); SetMaskValue(0x0080, 0x0080, 2); SetMaskValue(0x00F0, 0x0020, 2); Thread.Sleep(delay2);
                                CalibratorSerialPort.Write("SOUR:CURR 20.0 mA\n");
                                Thread.Sleep(delay); SetMaskValue(0x0080, 0x0080, 2); SetMaskValue(0x00F0, 0x0040, 2); Thread.Sleep(delay2);
                                CalibratorSerialPort.Write("SOUR:CURR 10.0 mA\n");
                                Thread.Sleep(delay); Thread.Sleep(delay2);
                                this.CreateAndRegisterVariables(6);
                                mDriver.UpdateItem(mStatusItem);
                                longvalue = (short)mStatus.GetInt64(ValueSelection.PrimaryRead, out attributes);
                                double dev = Math.Abs(longvalue - 10000.0);
                                double dev2 = longvalue - 10000.0;
                                dev2 = dev2 / 1000.0;
                                string str = String.Format("{0:F3}", dev2);
                                if (dev < 10) TbInfo.AppendText("AI1-AI8 (0-20 mA)   \tDev. pieces: " + dev.ToString() + "\tDevi. range: " + str + " mA\t|OK|\r\n"); else TbInfo.AppendText("AI1-AI8 (0-20 mA)   \tDev. pieces: " + dev.ToString() + "\tDevi. range: " + str + " mA\t|BAD|\r\n");
                                CalibratorSerialPort.Write("RANGE_OUT V5\n");
                                CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                                CalibratorSerialPort.Write("LOC\n");
                                MessageBox.Show("Unplug current range!", "Unplug current range!", MessageBoxButtons.OK);
                                found = true;
                                break;
                            }
                        }
                        catch { }
                    }
                    if (!found) TbInfo.AppendText("None connected calibrator!\r\n");
                }
                // Releases the port after the last range, with the same 1 s pause as inside the
                // loops.
                if (CalibratorSerialPort.IsOpen)
                {
                    CalibratorSerialPort.Close();
                    Thread.Sleep(1000);
                }
                // Puts range code 2 (0-10 V) back in registers 4 and 5, then reloads the boxes
                // from 1102 and 1103 with writes suppressed.
                this.SetMaskValue(0xffff, 0x2222, 4);
                this.SetMaskValue(0xffff, 0x2222, 5);
                Thread.Sleep(1000);
                allowwrite = false; try { ReadAIRange(); } finally { allowwrite = true; }
            }
            catch { }
            ReadingTimer.Enabled = true;
        }
        /// <summary>
        /// Calibrates through ModComTool.Calib, writing the range registers 1102/1103 and the latch
        /// bits in register 1002. The check at half scale reads register 1, which is AI1 only,
        /// against the same expected counts as kalibrujnew. When one range fails, the unchecking of
        /// the later range boxes skips those steps. In the current step, 2.5 and 1.25 are requested
        /// as voltage ("U") with "R" set to 100. A failure at any step ends the whole run, logs
        /// the error and sets all inputs back to 0-10 V.
        /// </summary>
        private void autokalib()
        {
            // Everything below runs inside one try, so the catch at the end handles a failure at
            // any step.
            try
            {
                kalibrator = new ModComTool.Calib();
                // The prompt is shown once if at least one range is selected; with none selected,
                // the run goes straight to the final disconnect prompt and reset.
                if (ChBInitializationRange0_1600Ohm.Checked | ChBInitializationRange0_5000Ohm.Checked | ChBInitializationRange0_10V.Checked | ChBInitializationRange0_20mA.Checked)
                {
                    MessageBox.Show("Connect calibrator on clips AI1 - AGND", "Connect calibrator", MessageBoxButtons.OK);
                    TbInfo.AppendText("Calibrating...\r\n");
                }
                if (ChBInitializationRange0_1600Ohm.Checked)
                {
                    // Range code 3 in every nibble of 1102 and 1103 selects 0-1600 Ohm on all
                    // eight inputs.
                    SetMaskValue(0xffff, 0x3333, 1102);
                    SetMaskValue(0xffff, 0x3333, 1103);
                    kalibrator.SET("R", 0);
                    // Zero point: after 3 s of settling, bit 0x80 of 1002 is set, then the 0x00F0
                    // field gets 0x20, which clears 0x80 again. Four seconds pass before the next
                    // source value. The full-scale step below does the same with 0x40.
                    Thread.Sleep(3000); SetMaskValue(0x0080, 0x0080, 1002); Thread.Sleep(500); SetMaskValue(0x00F0, 0x0020, 1002); Thread.Sleep(4000);
                    kalibrator.SET("R", 1600);
                    Thread.Sleep(2000); SetMaskValue(0x0080, 0x0080, 1002); Thread.Sleep(500); SetMaskValue(0x00F0, 0x0040, 1002); Thread.Sleep(4000);
                    kalibrator.SET("R", 800);
                    Thread.Sleep(3000);
                    // Register 1 goes out as address 0.
                    this.CreateAndRegisterVariables(1);
                    mDriver.UpdateItem(mStatusItem);
                    // Read as signed 16-bit; 8000 counts are expected at 800 Ohm. Example: 7995 is
                    // 5 counts off, so OK, shown as -0.5 Ohm.
                    doublevalue = (short)mStatus.GetInt64(ValueSelection.PrimaryRead, out attributes);
                    double dev = Math.Abs(doublevalue - 8000);
                    double dev2 = doublevalue - 8000;
                    dev2 = dev2 / 10.0;
                    string str = String.Format("{0:F1}", dev2);
                    if (dev < 10) TbInfo.AppendText("AI1-AI4 (0-1600 Ohm)\tDev. pieces: " + dev.ToString() + "\tDevi. range: " + str + " Ohm\t|OK|\r\n");
                    else {
                        TbInfo.AppendText("AI1-AI4 (0-1600 Ohm)\tDev. pieces: " + dev.ToString() + "\tDevi. range: " + str + " Ohm\t|BAD|\r\n");
                        ChBInitializationRange0_5000Ohm.Checked = false;
                        ChBInitializationRange0_10V.Checked = false;
                        ChBInitializationRange0_10V.Checked = false;
                        ChBInitializationRange0_20mA.Checked = false;
                    }
                    // OPEN is sent once when the 5000 Ohm box is checked and twice otherwise,
                    // because the next line sends it in every case.
                    if (ChBInitializationRange0_5000Ohm.Checked == false) kalibrator.SET("OPEN", 0);
                    kalibrator.SET("OPEN", 0);
                }
                if (ChBInitializationRange0_5000Ohm.Checked)
                {
                    // 0x5555 selects 0-5000 Ohm on all inputs. 2500 Ohm is expected as 25000
                    // counts at 10 counts per ohm.
                    SetMaskValue(0xffff, 0x5555, 1102);
                    SetMaskValue(0xffff, 0x5555, 1103);
                    kalibrator.SET("R", 0);
                    Thread.Sleep(2000); SetMaskValue(0x0080, 0x0080, 1002); Thread.Sleep(500); SetMaskValue(0x00F0, 0x0020, 1002); Thread.Sleep(4000);
                    kalibrator.SET("R", 5000);
                    Thread.Sleep(3000); SetMaskValue(0x0080, 0x0080, 1002); Thread.Sleep(500); SetMaskValue(0x00F0, 0x0040, 1002); Thread.Sleep(4000);
                    kalibrator.SET("R", 2500);
                    Thread.Sleep(3000);
                    this.CreateAndRegisterVariables(1);
                    mDriver.UpdateItem(mStatusItem);
                    doublevalue = (short)mStatus.GetInt64(ValueSelection.PrimaryRead, out attributes);
                    double dev = Math.Abs(doublevalue - 25000);
                    double dev2 = doublevalue - 25000;
                    dev2 = dev2 / 10.0;
                    string str = String.Format("{0:F1}", dev2);
                    if (dev < 10) TbInfo.AppendText("AI1-AI4 (0-5000 Ohm)\tDev. pieces: " + dev.ToString() + "\tDevi. range: " + str + " Ohm\t|OK|\r\n"); else {
                        TbInfo.AppendText("AI1-AI4 (0-5000 Ohm)\tDev. pieces: " + dev.ToString() + "\tDevi. range: " + str + " Ohm\t|BAD|\r\n");
                        ChBInitializationRange0_10V.Checked = false;
                        ChBInitializationRange0_10V.Checked = false;
                        ChBInitializationRange0_20mA.Checked = false;
                    }
                    kalibrator.SET("OPEN", 0);
                }
                if (ChBInitializationRange0_10V.Checked)
                {
                    // 0x2222 selects 0-10 V. U and R both go to 0 before the zero point, and here
                    // each latch pair is 1 s apart instead of 0.5 s.
                    SetMaskValue(0xffff, 0x2222, 1102);
                    SetMaskValue(0xffff, 0x2222, 1103);
                    kalibrator.SET("U", 0);
                    kalibrator.SET("R", 0);
                    Thread.Sleep(2000); SetMaskValue(0x0080, 0x0080, 1002); Thread.Sleep(1000); SetMaskValue(0x00F0, 0x0020, 1002); Thread.Sleep(4000);
                    kalibrator.SET("R", 100);
                    kalibrator.SET("U", 10);
                    Thread.Sleep(3000); SetMaskValue(0x0080, 0x0080, 1002); Thread.Sleep(1000); SetMaskValue(0x00F0, 0x0040, 1002); Thread.Sleep(4000);
                    kalibrator.SET("U", 5);
                    Thread.Sleep(3000);
                    this.CreateAndRegisterVariables(1);
                    mDriver.UpdateItem(mStatusItem);
                    doublevalue = (short)mStatus.GetInt64(ValueSelection.PrimaryRead, out attributes);
                    double dev = Math.Abs(doublevalue - 5000);
                    double dev2 = doublevalue - 5000;
                    dev2 = dev2 / 1000.0;
                    // devmax is the pass limit in counts; divided by 1000 it is the limit in
                    // volts, printed as 0.01 with the current culture's decimal sign.
                    double devmax = 10;
                    double dev2max = devmax / 1000.0;
                    string str = String.Format("{0:F3}", dev2);
                    string str2 = String.Format("{0:F3}", dev2max);
                    if (dev < devmax) TbInfo.AppendText("AI1-AI4 (0-10 V)   \tDev. pieces: " + dev.ToString() + "\tDevi. range: " + str + " V\t(max " + dev2max.ToString() + "V)\t|OK|\r\n");
                    else {
                        TbInfo.AppendText("AI1-AI4 (0-10 V)   \tDev. pieces: " + dev.ToString() + "\tDevi. range: " + str + " V\t(max " + dev2max.ToString() + "V)\t|BAD|\r\n");
                        ChBInitializationRange0_10V.Checked = false;
                        ChBInitializationRange0_10V.Checked = false;
                        ChBInitializationRange0_20mA.Checked = false;
                    }
                    // After the check, OPEN, R 0 and OPEN are sent in that order.
                    kalibrator.SET("OPEN", 0);
                    kalibrator.SET("R", 0);
                    kalibrator.SET("OPEN", 0);
                }
                if (ChBInitializationRange0_20mA.Checked)
                {
                    // The operator is asked to plug the current range before code 4 (0-20 mA) is
                    // written. The check expects 10000 counts, 1000 per mA, and this range uses 4
                    // s settling pauses.
                    MessageBox.Show("Plug current range!", "Plug current range!", MessageBoxButtons.OK);
                    SetMaskValue(0xffff, 0x4444, 1102);
                    SetMaskValue(0xffff, 0x4444, 1103);
                    kalibrator.SET("U", 0);
                    kalibrator.SET("R", 0);
                    Thread.Sleep(2000); SetMaskValue(0x0080, 0x0080, 1002); Thread.Sleep(500); SetMaskValue(0x00F0, 0x0020, 1002); Thread.Sleep(4000);
                    kalibrator.SET("R", 100);
                    kalibrator.SET("U", 2.5);
                    Thread.Sleep(4000); SetMaskValue(0x0080, 0x0080, 1002); Thread.Sleep(500); SetMaskValue(0x00F0, 0x0040, 1002); Thread.Sleep(4000);
                    kalibrator.SET("U", 1.25);
                    Thread.Sleep(4000);
                    this.CreateAndRegisterVariables(1);
                    mDriver.UpdateItem(mStatusItem);
                    doublevalue = (short)mStatus.GetInt64(ValueSelection.PrimaryRead, out attributes);
                    double dev = Math.Abs(doublevalue - 10000);
                    double dev2 = doublevalue - 10000;
                    dev2 = dev2 / 1000.0;
                    string str = String.Format("{0:F3}", dev2);
                    if (dev < 10) TbInfo.AppendText("AI1-AI4 (0-20 mA)   \tDev. pieces: " + dev.ToString() + "\tDevi. range: " + str + " mA\t|OK|\r\n"); else TbInfo.AppendText("AI1-AI4 (0-20 mA)   \tDev. pieces: " + dev.ToString() + "\tDevi. range: " + str + " mA\t|BAD|\r\n");
                    kalibrator.SET("OPEN", 0);
                    kalibrator.SET("R", 0);
                    kalibrator.SET("OPEN", 0);
                    MessageBox.Show("Unplug current range!", "Unplug current range!", MessageBoxButtons.OK);
                }
                // Refresh repaints the window before the thread sleeps, since the UI thread paints
                // nothing during Thread.Sleep.
                MessageBox.Show("Disconnect calibrator!", "Disconnect calibrator", MessageBoxButtons.OK);
                this.Refresh();
                TbInfo.AppendText("Calibrator disconnected!\r\n");
                TbInfo.AppendText("Protection calibrator ...set 0 V\r\n");
                Thread.Sleep(1000);
                // Every input is left on range code 2 (0-10 V) after calibration.
                SetMaskValue(0xffff, 0x2222, 1102);
                SetMaskValue(0xffff, 0x2222, 1103);
                Thread.Sleep(1000);
                // The finally restores allowwrite even if ReadAIRange throws partway through,
                // after it has cleared the flag.
                allowwrite = false; try { ReadAIRange(); } finally { allowwrite = true; }
            }
            catch (Exception ex)
            {
                // Logs the message of the exception that stopped the run.
                TbInfo.AppendText("Calibration error: " + ex.Message + "\r\n");
                try
                {
                    // The reset writes can fail again, for example when the bus is down; that
                    // second failure is logged instead of thrown.
                    SetMaskValue(0xffff, 0x2222, 1102);
                    SetMaskValue(0xffff, 0x2222, 1103);
                    ReadAIRange();
                }
                catch (Exception ex2)
                {
                    TbInfo.AppendText("Inputs not reset: " + ex2.Message + "\r\n");
                }
                // Set here because ReadAIRange may have thrown after clearing the flag.
                allowwrite = true;
            }
        }
        /// <summary>
        /// Writes 0x0010 over the whole of register 1002. Each attempt calls WriteItem twice and
        /// judges success by the second call only. After a failure it tries up to two more times
        /// and logs each failure, so at most six writes are sent.
        /// </summary>
        private void iniceprom()
        {
            this.CreateAndRegisterVariables(1002);
            // This read only fills attributes for the write; its value is replaced on the next
            // line.
            long preindex = mStatus.GetInt64(ValueSelection.PrimaryRead, out attributes);
            preindex = 0x0010;
            this.mStatus.SetInt64Value(ValueSelection.SimulationWrite, preindex, attributes);
            mDriver.WriteItem(mStatusItem);
            bool mErrors = !mDriver.WriteItem(mStatusItem);
            if (mErrors)
            {
                TbInfo.AppendText("Com error 1... write once more!(write inic. eeprom)\r\n");
                mDriver.WriteItem(mStatusItem);
                mErrors = !mDriver.WriteItem(mStatusItem);
            }
            if (mErrors)
            {
                TbInfo.AppendText("Com error 2... write once more!(write inic. eeprom)\r\n");
                mDriver.WriteItem(mStatusItem);
                mErrors = !mDriver.WriteItem(mStatusItem);
            }
            if (mErrors)
            {
                TbInfo.AppendText("Com error 3... write once more!(write inic. eeprom)\r\n");
            }
        }
        /// <summary>
        /// Reads register 1002 into vysledek as decimal text and retries up to twice on
        /// DeviceError, building a new variable for each retry. The caller tests bit 0x0400 of the
        /// result.
        /// </summary>
        private void readiniceprom()
        {
            this.CreateAndRegisterVariables(1002);
            mDriver.UpdateItem(mStatusItem);
            vysledek = mStatus.GetInt64(ValueSelection.PrimaryRead, out attributes, ValueTransformation.FallbackToAvailable).ToString();
            bool mErrors = (attributes.Quality & ESG.RcWare.SCADA.Runtime.Shared.Data.ValueQuality.DeviceError) == ESG.RcWare.SCADA.Runtime.Shared.Data.ValueQuality.DeviceError;
            if (mErrors)
            {
                TbInfo.AppendText("Com error 1... read once more!(read inic. eeprom)\r\n");
                this.CreateAndRegisterVariables(1002);
                mDriver.UpdateItem(mStatusItem);
                vysledek = mStatus.GetInt64(ValueSelection.PrimaryRead, out attributes, ValueTransformation.FallbackToAvailable).ToString();
                mErrors = (attributes.Quality & ESG.RcWare.SCADA.Runtime.Shared.Data.ValueQuality.DeviceError) == ESG.RcWare.SCADA.Runtime.Shared.Data.ValueQuality.DeviceError;
            }
            if (mErrors)
            {
                TbInfo.AppendText("Com error 2... read once more!(read inic. eeprom)\r\n");
                this.CreateAndRegisterVariables(1002);
                mDriver.UpdateItem(mStatusItem);
                vysledek = mStatus.GetInt64(ValueSelection.PrimaryRead, out attributes, ValueTransformation.FallbackToAvailable).ToString();
                mDriver.UpdateItem(mStatusItem);
                mErrors = (attributes.Quality & ESG.RcWare.SCADA.Runtime.Shared.Data.ValueQuality.DeviceError) == ESG.RcWare.SCADA.Runtime.Shared.Data.ValueQuality.DeviceError;
            }
            if (mErrors)
            {
                TbInfo.AppendText("Com error 3... write once more!(read inic. eeprom)\r\n");
            }
        }
        /// <summary>
        /// Reads register 6 into vysledek with the same retry pattern, but the retries reuse the
        /// existing item instead of building a new one.
        /// </summary>
        private void hodnotachannelu()
        {
            this.CreateAndRegisterVariables(0x0006);
            mDriver.UpdateItem(mStatusItem);
            vysledek = mStatus.GetInt64(ValueSelection.PrimaryRead, out attributes, ValueTransformation.FallbackToAvailable).ToString();
            bool mErrors = (attributes.Quality & ESG.RcWare.SCADA.Runtime.Shared.Data.ValueQuality.DeviceError) == ESG.RcWare.SCADA.Runtime.Shared.Data.ValueQuality.DeviceError;
            if (mErrors)
            {
                TbInfo.AppendText("Com error 1... read once more!(read half value)\r\n");
                mDriver.UpdateItem(mStatusItem);
                vysledek = mStatus.GetInt64(ValueSelection.PrimaryRead, out attributes, ValueTransformation.FallbackToAvailable).ToString();
                mErrors = (attributes.Quality & ESG.RcWare.SCADA.Runtime.Shared.Data.ValueQuality.DeviceError) == ESG.RcWare.SCADA.Runtime.Shared.Data.ValueQuality.DeviceError;
            }
            if (mErrors)
            {
                TbInfo.AppendText("Com error 2... read once more!(read half value)\r\n");
                mDriver.UpdateItem(mStatusItem);
                vysledek = mStatus.GetInt64(ValueSelection.PrimaryRead, out attributes, ValueTransformation.FallbackToAvailable).ToString();
                mErrors = (attributes.Quality & ESG.RcWare.SCADA.Runtime.Shared.Data.ValueQuality.DeviceError) == ESG.RcWare.SCADA.Runtime.Shared.Data.ValueQuality.DeviceError;
            }
            if (mErrors)
            {
                TbInfo.AppendText("Com error 3... read once more!(read half value)\r\n");
            }
        }
        /// <summary>
        /// Runs every 250 ms on the UI thread. It reads only the cached FormMain.Blocks through
        /// Register, never the bus. It then formats each input by its range box, stores the text in
        /// the resume entry, and shows the uptime and EEPROM write count.
        /// </summary>
        private void tm_Tick_Tick(object sender, EventArgs e)
        {
            // Register 1003 of this station gives the link state and the INIT bit.
            Register statusreg = new Register(channel, realadresamodulu, 1003);
            Popis popis = new Popis();
            // ErrorValue 1 marks the block as failed. With no cached block at all, ErrorValue
            // stays 0 and the status reads "Connected...".
            if (statusreg.ErrorValue == 1)
            { toolStripStatusSTATUS.BackColor = System.Drawing.Color.Red;
        toolStripStatusSTATUS.Text = "Disconnected!"; }
            else { toolStripStatusSTATUS.BackColor = System.Drawing.Color.Transparent;
            toolStripStatusSTATUS.Text = "Connected..."; }
            // Bit 0x100 of register 1003 controls the Init label: 0x0111 shows it and 0x0011 hides
            // it.
            if ((statusreg.LongValue & 0x0100) == 0x0000) toolStripStatusINIT.Visible = false; else toolStripStatusINIT.Visible = true;

            // Holds the form's monitor while the inputs and status fields are refreshed;
            // Monitor.Exit at the end of the method releases it.
            Monitor.Enter(this);
            // Registers 1 to 8 hold AI1 to AI8.
            statusreg.Update(channel, realadresamodulu, 1);
            vyctena = Convert.ToDouble(statusreg.LongValue);
            // The range box text picks the scaling. With no item selected, no branch matches and
            // the labels keep their previous text.
            if (CbRangeAI1.Text == "Pt1000/3850")
            {
                // Temperature is a signed 16-bit value in hundredths of a degree: 0xFF9C casts to
                // -100 and shows as -1.000, and 2150 shows as 21.500.
                double hodnota = Convert.ToDouble((Int16)statusreg.LongValue) / 100;
                LbValueAI1.Text = String.Format("{0:F3}", hodnota);
                LbHexValueAI1.Text = String.Format("{0:X}", statusreg.LongValue);
                LbUnitAI1.Text = "°C";
            }
                
            else if (CbRangeAI1.Text == "0-10 V")
            {
                // 1000 counts per volt, so 5000 shows as 5.000 V. The raw value is not cast to
                // signed here, so 0xFFFF would show as 65.535.
                LbValueAI1.Text = String.Format("{0:F3}", vyctena / 1000);
                LbHexValueAI1.Text = String.Format("{0:X}", statusreg.LongValue);
                LbUnitAI1.Text = "V";
            }
            else if (CbRangeAI1.Text == "0-1600 Ohm")
            {
                // 10 counts per ohm, so 8000 shows as 800.000 Ohm.
                LbValueAI1.Text = String.Format("{0:F3}", vyctena / 10);
                LbHexValueAI1.Text = String.Format("{0:X}", statusreg.LongValue);
                LbUnitAI1.Text = "Ohm";
            }
            else if (CbRangeAI1.Text == "0-20 mA")
            {
                // 1000 counts per mA, so 10000 shows as 10.000 mA.
                LbValueAI1.Text = String.Format("{0:F3}", vyctena / 1000);
                LbHexValueAI1.Text = String.Format("{0:X}", statusreg.LongValue);
                LbUnitAI1.Text = "mA";
            }
            else if (CbRangeAI1.Text == "0-5000 Ohm")
            {
                LbValueAI1.Text = String.Format("{0:F3}", vyctena / 10);
                LbHexValueAI1.Text = String.Format("{0:X}", statusreg.LongValue);
                LbUnitAI1.Text = "Ohm";
            }
            // AI1's text goes to column 0 of row 2 in the resume entry; AI2 to AI8 follow in
            // columns 1 to 7.
            popis.Update(channel, realadresamodulu, LbValueAI1.Text, 0);
            statusreg.Update(channel, realadresamodulu, 2);
            vyctena = Convert.ToDouble(statusreg.LongValue);
            if (CbRangeAI2.Text == "Pt1000/3850")
            {
                double hodnota2 = Convert.ToDouble((Int16)statusreg.LongValue) / 100;
                LbValueAI2.Text = String.Format("{0:F3}", hodnota2);
                LbHexValueAI2.Text = String.Format("{0:X}", statusreg.LongValue);
                LbUnitAI2.Text = "°C";
            }
            else if (CbRangeAI2.Text == "0-10 V")
            {
                LbValueAI2.Text = String.Format("{0:F3}", vyctena / 1000);
                LbHexValueAI2.Text = String.Format("{0:X}", statusreg.LongValue);
                LbUnitAI2.Text = "V";
            }
            else if (CbRangeAI2.Text == "0-1600 Ohm")
            {
                LbValueAI2.Text = String.Format("{0:F3}", vyctena / 10);
                LbHexValueAI2.Text = String.Format("{0:X}", statusreg.LongValue);
                LbUnitAI2.Text = "Ohm";
            }
            else if (CbRangeAI2.Text == "0-20 mA")
            {
                LbValueAI2.Text = String.Format("{0:F3}", vyctena / 1000);
                LbHexValueAI2.Text = String.Format("{0:X}", statusreg.LongValue);
                LbUnitAI2.Text = "mA";
            }
            else if (CbRangeAI2.Text == "0-5000 Ohm")
            {
                LbValueAI2.Text = String.Format("{0:F3}", vyctena / 10);
                LbHexValueAI2.Text = String.Format("{0:X}", statusreg.LongValue);
                LbUnitAI2.Text = "Ohm";
            }
            popis.Update(channel, realadresamodulu, LbValueAI2.Text, 1);
            statusreg.Update(channel, realadresamodulu, 3);
            vyctena = Convert.ToDouble(statusreg.LongValue);
            if (CbRangeAI3.Text == "Pt1000/3850")
            {
                double hodnota3 = Convert.ToDouble((Int16)statusreg.LongValue) / 100;
                LbValueAI3.Text = String.Format("{0:F3}", hodnota3);
                LbHexValueAI3.Text = String.Format("{0:X}", statusreg.LongValue);
                LbUnitAI3.Text = "°C";
            }
            else if (CbRangeAI3.Text == "0-10 V")
            {
                LbValueAI3.Text = String.Format("{0:F3}", vyctena / 1000);
                LbHexValueAI3.Text = String.Format("{0:X}", statusreg.LongValue);
                LbUnitAI3.Text = "V";
            }
            else if (CbRangeAI3.Text == "0-1600 Ohm")
            {
                LbValueAI3.Text = String.Format("{0:F3}", vyctena / 10);
                LbHexValueAI3.Text = String.Format("{0:X}", statusreg.LongValue);
                LbUnitAI3.Text = "Ohm";
            }
            else if (CbRangeAI3.Text == "0-20 mA")
            {
                LbValueAI3.Text = String.Format("{0:F3}", vyctena / 1000);
                LbHexValueAI3.Text = String.Format("{0:X}", statusreg.LongValue);
                LbUnitAI3.Text = "mA";
            }
            else if (CbRangeAI3.Text == "0-5000 Ohm")
            {
                LbValueAI3.Text = String.Format("{0:F3}", vyctena / 10);
                LbHexValueAI3.Text = String.Format("{0:X}", statusreg.LongValue);
                LbUnitAI3.Text = "Ohm";
            }
            popis.Update(channel, realadresamodulu, LbValueAI3.Text, 2);
            statusreg.Update(channel, realadresamodulu, 4);
            vyctena = Convert.ToDouble(statusreg.LongValue);
            if (CbRangeAI4.Text == "Pt1000/3850")
            {
                double hodnota4 = Convert.ToDouble((Int16)statusreg.LongValue) / 100;
                LbValueAI4.Text = String.Format("{0:F3}", hodnota4);
                LbHexValueAI4.Text = String.Format("{0:X}", statusreg.LongValue);
                LbUnitAI4.Text = "°C";
            }
            else if (CbRangeAI4.Text == "0-10 V")
            {
                LbValueAI4.Text = String.Format("{0:F3}", vyctena / 1000);
                LbHexValueAI4.Text = String.Format("{0:X}", statusreg.LongValue);
                LbUnitAI4.Text = "V";
            }
            else if (CbRangeAI4.Text == "0-1600 Ohm")
            {
                LbValueAI4.Text = String.Format("{0:F3}", vyctena / 10);
                LbHexValueAI4.Text = String.Format("{0:X}", statusreg.LongValue);
                LbUnitAI4.Text = "Ohm";
            }
            else if (CbRangeAI4.Text == "0-20 mA")
            {
                LbValueAI4.Text = String.Format("{0:F3}", vyctena / 1000);
                LbHexValueAI4.Text = String.Format("{0:X}", statusreg.LongValue);
                LbUnitAI4.Text = "mA";
            }
            else if (CbRangeAI4.Text == "0-5000 Ohm")
            {
                LbValueAI4.Text = String.Format("{0:F3}", vyctena / 10);
                LbHexValueAI4.Text = String.Format("{0:X}", statusreg.LongValue);
                LbUnitAI4.Text = "Ohm";
            }
            popis.Update(channel, realadresamodulu, LbValueAI4.Text, 3);
            statusreg.Update(channel, realadresamodulu, 5);
            vyctena = Convert.ToDouble(statusreg.LongValue);
            if (CbRangeAI5.Text == "Pt1000/3850")
            {
                double hodnota5 = Convert.ToDouble((Int16)statusreg.LongValue) / 100;
                LbValueAI5.Text = String.Format("{0:F3}", hodnota5);
                LbHexValueAI5.Text = String.Format("{0:X}", statusreg.LongValue);
                LbUnitAI5.Text = "°C";
            }
            else if (CbRangeAI5.Text == "0-10 V")
            {
                LbValueAI5.Text = String.Format("{0:F3}", vyctena / 1000);
                LbHexValueAI5.Text = String.Format("{0:X}", statusreg.LongValue);
                LbUnitAI5.Text = "V";
            }
            else if (CbRangeAI5.Text == "0-1600 Ohm")
            {
                LbValueAI5.Text = String.Format("{0:F3}", vyctena / 10);
                LbHexValueAI5.Text = String.Format("{0:X}", statusreg.LongValue);
                LbUnitAI5.Text = "Ohm";
            }
            else if (CbRangeAI5.Text == "0-20 mA")
            {
                LbValueAI5.Text = String.Format("{0:F3}", vyctena / 1000);
                LbHexValueAI5.Text = String.Format("{0:X}", statusreg.LongValue);
                LbUnitAI5.Text = "mA";
            }
            else if (CbRangeAI5.Text == "0-5000 Ohm")
            {
                LbValueAI5.Text = String.Format("{0:F3}", vyctena / 10);
                LbHexValueAI5.Text = String.Format("{0:X}", statusreg.LongValue);
                LbUnitAI5.Text = "Ohm";
            }
            popis.Update(channel, realadresamodulu, LbValueAI5.Text, 4);
            statusreg.Update(channel, realadresamodulu, 6);
            vyctena = Convert.ToDouble(statusreg.LongValue);
            if (CbRangeAI6.Text == "Pt1000/3850")
            {
                double hodnota6 = Convert.ToDouble((Int16)statusreg.LongValue) / 100;
                LbValueAI6.Text = String.Format("{0:F3}", hodnota6);
                LbHexValueAI6.Text = String.Format("{0:X}", statusreg.LongValue);
                LbUnitAI6.Text = "°C";
            }
            else if (CbRangeAI6.Text == "0-10 V")
            {
                LbValueAI6.Text = String.Format("{0:F3}", vyctena / 1000);
                LbHexValueAI6.Text = String.Format("{0:X}", statusreg.LongValue);
                LbUnitAI6.Text = "V";
            }
            else if (CbRangeAI6.Text == "0-1600 Ohm")
            {
                LbValueAI6.Text = String.Format("{0:F3}", vyctena / 10);
                LbHexValueAI6.Text = String.Format("{0:X}", statusreg.LongValue);
                LbUnitAI6.Text = "Ohm";
            }
            else if (CbRangeAI6.Text == "0-20 mA")
            {
                LbValueAI6.Text = String.Format("{0:F3}", vyctena / 1000);
                LbHexValueAI6.Text = String.Format("{0:X}", statusreg.LongValue);
                LbUnitAI6.Text = "mA";
            }
            else if (CbRangeAI6.Text == "0-5000 Ohm")
            {
                LbValueAI6.Text = String.Format("{0:F3}", vyctena / 10);
                LbHexValueAI6.Text = String.Format("{0:X}", statusreg.LongValue);
                LbUnitAI6.Text = "Ohm";
            }
            popis.Update(channel, realadresamodulu, LbValueAI6.Text, 5);
            statusreg.Update(channel, realadresamodulu, 7);
            vyctena = Convert.ToDouble(statusreg.LongValue);
            if (CbRangeAI7.Text == "Pt1000/3850")
            {
                double hodnota7 = Convert.ToDouble((Int16)statusreg.LongValue) / 100;
                LbValueAI7.Text = String.Format("{0:F3}", hodnota7);
                LbHexValueAI7.Text = String.Format("{0:X}", statusreg.LongValue);
                LbUnitAI7.Text = "°C";
            }
            else if (CbRangeAI7.Text == "0-10 V")
            {
                LbValueAI7.Text = String.Format("{0:F3}", vyctena / 1000);
                LbHexValueAI7.Text = String.Format("{0:X}", statusreg.LongValue);
                LbUnitAI7.Text = "V";
            }
            else if (CbRangeAI7.Text == "0-1600 Ohm")
            {
                LbValueAI7.Text = String.Format("{0:F3}", vyctena / 10);
                LbHexValueAI7.Text = String.Format("{0:X}", statusreg.LongValue);
                LbUnitAI7.Text = "Ohm";
            }
            else if (CbRangeAI7.Text == "0-20 mA")
            {
                LbValueAI7.Text = String.Format("{0:F3}", vyctena / 1000);
                LbHexValueAI7.Text = String.Format("{0:X}", statusreg.LongValue);
                LbUnitAI7.Text = "mA";
            }
            else if (CbRangeAI7.Text == "0-5000 Ohm")
            {
                LbValueAI7.Text = String.Format("{0:F3}", vyctena / 10);
                LbHexValueAI7.Text = String.Format("{0:X}", statusreg.LongValue);
                LbUnitAI7.Text = "Ohm";
            }
            popis.Update(channel, realadresamodulu, LbValueAI7.Text, 6);
            statusreg.Update(channel, realadresamodulu, 8);
            vyctena = Convert.ToDouble(statusreg.LongValue);
            if (CbRangeAI8.Text == "Pt1000/3850")
            {
                double hodnota8 = Convert.ToDouble((Int16)statusreg.LongValue) / 100;
                LbValueAI8.Text = String.Format("{0:F3}", hodnota8);
                LbHexValueAI8.Text = String.Format("{0:X}", statusreg.LongValue);
                LbUnitAI8.Text = "°C";
            }
            else if (CbRangeAI8.Text == "0-10 V")
            {
                LbValueAI8.Text = String.Format("{0:F3}", vyctena / 1000);
                LbHexValueAI8.Text = String.Format("{0:X}", statusreg.LongValue);
                LbUnitAI8.Text = "V";
            }
            else if (CbRangeAI8.Text == "0-1600 Ohm")
            {
                LbValueAI8.Text = String.Format("{0:F3}", vyctena / 10);
                LbHexValueAI8.Text = String.Format("{0:X}", statusreg.LongValue);
                LbUnitAI8.Text = "Ohm";
            }
            else if (CbRangeAI8.Text == "0-20 mA")
            {
                LbValueAI8.Text = String.Format("{0:F3}", vyctena / 1000);
                LbHexValueAI8.Text = String.Format("{0:X}", statusreg.LongValue);
                LbUnitAI8.Text = "mA";
            }
            else if (CbRangeAI8.Text == "0-5000 Ohm")
            {
                LbValueAI8.Text = String.Format("{0:F3}", vyctena / 10);
                LbHexValueAI8.Text = String.Format("{0:X}", statusreg.LongValue);
                LbUnitAI8.Text = "Ohm";
            }
            popis.Update(channel, realadresamodulu, LbValueAI8.Text, 7);
            // Uptime is split across register 1006 (low word) and register 1007 (high word).
            statusreg.Update(channel, realadresamodulu, 1006);
            uptime = Convert.ToInt64(statusreg.LongValue);
            statusreg.Update(channel, realadresamodulu, 1007);
            // Example: low 0x0010 and high 0x0002 give 16 + (2 << 16) = 131088.
            toolStripStatusUPTIME.Text = Convert.ToString(uptime + Convert.ToInt64(statusreg.LongValue << 16));
            statusreg.Update(channel, realadresamodulu, 1010);
            // Register 1010 is shown as the EEPROM write count.
            toolStripStatusEEPROMWRITE.Text = Convert.ToString(statusreg.LongValue);
            Monitor.Exit(this);
        }

        /// <summary>
        /// Opens a separate chart window; nothing from this form is passed to it.
        /// </summary>
        private void graphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            graph_demo.FormGraph graf = new graph_demo.FormGraph();
            graf.Show();
        }
        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.writealltoeeprom();
        }

        private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Both register-list items open FormRegisterList for this station and channel. They
            // differ only in the last argument: false here, true for the open item.
            FormRegisterList frlist = new FormRegisterList(frmTransfer, LbModul.Text, realadresamodulu, channel, false);
            frlist.Show();
        }
        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormRegisterList frlist = new FormRegisterList(frmTransfer, LbModul.Text, realadresamodulu, channel, true);
            frlist.Show();
        }

        /// <summary>
        /// Rereads module, firmware, baud rate and ranges, but not the address or the user mode.
        /// Unlike readsettings, it does not clear allowwrite before the baud box is set.
        /// </summary>
        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            readmodule();
            readfirmware();
            readbaudrate();
            readnastaveni();
        }

        /// <summary>
        /// Compact 310-pixel layout, which also hides the initialization group.
        /// </summary>
        private void PbMinSize_Click(object sender, EventArgs e)
        {
            ChangeFormSize(310, 300);
            PbMinSize.Visible = false; PbMaxSize.Visible = true; GbInitialization.Visible = false;
        }
        /// <summary>
        /// Widens the window to 470 pixels, or to 640 by 455 with the initialization group for the
        /// "service" user.
        /// </summary>
        private void PbMaxSize_Click(object sender, EventArgs e)
        {
            ChangeFormSize(470, 300);
            PbMaxSize.Visible = false; PbMinSize.Visible = true;
            if (FormMain.programuser == "service")
            { ChangeFormSize(640, 455); GbInitialization.Visible = true; }
        }
        /// <summary>
        /// Runs the whole initialization on the UI thread with the timer stopped and the button
        /// hidden, so it cannot be started twice. It writes the init value and reads register 1002
        /// back, and goes on to settings and calibration only if bit 0x0400 is set.
        /// </summary>
        private void BtInitialization_Click(object sender, EventArgs e)
        {
            ReadingTimer.Enabled = false;
            BtInitialization.Visible = false;
            TbInfo.Text = "";



            ((ModbusDriverParameters)mDriver.DriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds(200.0);
            // iniceprom must come first; readiniceprom then reads the result back into vysledek.
            // Both run under the 200 ms telegram limit set above, which is changed to 100 ms at
            // the end.
            this.iniceprom();
            this.readiniceprom();
            // Example: 1002 reads 1040 (0x0410), bit 0x0400 is set, so the run continues; 16
            // (0x0010) stops with "Must set init mode!". vysledek holds decimal text, which
            // Convert.ToInt32 parses back.
            if ((Convert.ToInt32(vysledek) & 0x0400) > 0)
            {
                this.readsettings();
                TbInfo.AppendText("Initialization eeprom: OK!\r\n");

                // Runs after readsettings, so the range boxes match the device before calibration
                // rewrites them.
                this.autokalib();
            }
            else
            {
                TbInfo.AppendText("Must set init mode!\r\n");
                TbInfo.AppendText("Calibration break!\r\n");
            }
            TbInfo.AppendText("Finish!\r\n");
            // The button and the timer come back on both the success path and the stop path.
            BtInitialization.Visible = true;
            ((ModbusDriverParameters)mDriver.DriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds(100.0);
            ReadingTimer.Enabled = true;
        }

        private void BtWriteAllToEeprom_Click(object sender, EventArgs e)
        {
            this.writealltoeeprom();
        }

        /// <summary>
        /// Maps the chosen text back to codes 10 to 17 and writes the whole of register 1004;
        /// "19200" writes 14. If the text matches no rate, br keeps its previous value and that
        /// value is written.
        /// </summary>
        private void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbBaudrate.Text == "1200") br = 10;
                if (CbBaudrate.Text == "2400") br = 11;
                if (CbBaudrate.Text == "4800") br = 12;
                if (CbBaudrate.Text == "9600") br = 13;
                if (CbBaudrate.Text == "19200") br = 14;
                if (CbBaudrate.Text == "38400") br = 15;
                if (CbBaudrate.Text == "57600") br = 16;
                if (CbBaudrate.Text == "115200") br = 17;
                ushort but = (ushort)br;
                this.SetMaskValue(0xffff, but, 1004);
                CbBaudrate.BackColor = System.Drawing.SystemColors.Window;
            }
        }

        /// <summary>
        /// Fixes the window at one size by making minimum, maximum and current size equal. The
        /// width gets FormMain.BorderWidth added; the height is used as given.
        /// </summary>
        private void ChangeFormSize(int width, int height)
        {
            MinimumSize = new System.Drawing.Size(width + FormMain.BorderWidth, height);
            MaximumSize = MinimumSize;
            Size = MinimumSize;
        }
        /// <summary>
        /// Writes AI1's range code into the low nibble of 1102 as index + 1, so "0-10 V" (index 1)
        /// writes 2. Index 3 is "0-20 mA" and brings up the prompt to plug the current range.
        /// </summary>
        private void CbRangeAI1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                value = CbRangeAI1.SelectedIndex + 1;
                SetMaskValue(0x000F, value, 1102);
                if (CbRangeAI1.SelectedIndex == 3) MessageBox.Show("Plug current range!", "Plug current range!", MessageBoxButtons.OK);
            }
        }
        /// <summary>
        /// AI2 uses bits 4 to 7: "0-20 mA" (index 3) writes 4 &lt;&lt; 4 = 0x0040 under mask
        /// 0x00F0.
        /// </summary>
        private void CbRangeAI2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                value = (CbRangeAI2.SelectedIndex + 1) << 4;
                SetMaskValue(0x00F0, value, 1102);
                if (CbRangeAI2.SelectedIndex == 3) MessageBox.Show("Plug current range!", "Plug current range!", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Copies CbAll's index to all eight boxes, and each change fires that box's handler. With
        /// allowwrite true, up to eight separate read-modify-write cycles reach 1102 and 1103; a
        /// box already at that index raises no event and writes nothing.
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
        /// AI3 uses bits 8 to 11 of 1102; index 4 writes 5 &lt;&lt; 8 = 0x0500.
        /// </summary>
        private void CbRangeAI3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                value = ((CbRangeAI3.SelectedIndex + 1) << 8);
                SetMaskValue(0x0F00, value, 1102);
                if (CbRangeAI3.SelectedIndex == 3) MessageBox.Show("Plug current range!", "Plug current range!", MessageBoxButtons.OK);
            }
        }
        /// <summary>
        /// AI4 uses bits 12 to 15 of 1102.
        /// </summary>
        private void CbRangeAI4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                value = ((CbRangeAI4.SelectedIndex + 1) << 12);
                SetMaskValue(0xF000, value, 1102);
                if (CbRangeAI4.SelectedIndex == 3) MessageBox.Show("Plug current range!", "Plug current range!", MessageBoxButtons.OK);
            }
        }
        /// <summary>
        /// AI5 to AI8 use register 1103 with the same nibble layout that AI1 to AI4 use in 1102.
        /// </summary>
        private void CbRangeAI5_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                value = CbRangeAI5.SelectedIndex + 1;
                SetMaskValue(0x000F, value, 1103);
                if (CbRangeAI5.SelectedIndex == 3) MessageBox.Show("Plug current range!", "Plug current range!", MessageBoxButtons.OK);
            }
        }
        private void CbRangeAI6_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                value = (CbRangeAI6.SelectedIndex + 1) << 4;
                SetMaskValue(0x00F0, value, 1103);
                if (CbRangeAI6.SelectedIndex == 3) MessageBox.Show("Plug current range!", "Plug current range!", MessageBoxButtons.OK);
            }
        }
        private void CbRangeAI7_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                value = (CbRangeAI7.SelectedIndex + 1) << 8;
                SetMaskValue(0x0F00, value, 1103);
                if (CbRangeAI7.SelectedIndex == 3) MessageBox.Show("Plug current range!", "Plug current range!", MessageBoxButtons.OK);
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
                SetMaskValue(0xF000, value, 1103);
                if (CbRangeAI8.SelectedIndex == 3) MessageBox.Show("Plug current range!", "Plug current range!", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Disposes the designer container, which holds the serial port, timer and tooltip created
        /// with it.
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
        /// Designer layout that the code depends on: the timer starts enabled at 250 ms, KeyPreview
        /// lets the form see F1, F5 and F8, all four calibration ranges start checked, and the
        /// initialization group starts hidden. The range items are in the order whose index plus
        /// one is the code stored in 1102 and 1103.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_id_F056_fw_0109));
            this.BtInitialization = new System.Windows.Forms.Button();
            this.CalibratorSerialPort = new System.IO.Ports.SerialPort(this.components);
            this.GbAnalogInputs = new System.Windows.Forms.GroupBox();
            this.PbMinSize = new System.Windows.Forms.PictureBox();
            this.PbMaxSize = new System.Windows.Forms.PictureBox();
            this.label6 = new System.Windows.Forms.Label();
            this.LbAnalogInput4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.LbAnalogInput3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.LbAnalogInput2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.LbAnalogInput1 = new System.Windows.Forms.Label();
            this.LbValueAI1 = new System.Windows.Forms.Label();
            this.LbUnitAI8 = new System.Windows.Forms.Label();
            this.LbUnitAI7 = new System.Windows.Forms.Label();
            this.LbValueAI8 = new System.Windows.Forms.Label();
            this.LbValueAI7 = new System.Windows.Forms.Label();
            this.LbValueAI6 = new System.Windows.Forms.Label();
            this.LbUnitAI6 = new System.Windows.Forms.Label();
            this.LbUnitAI5 = new System.Windows.Forms.Label();
            this.LbUnitAI4 = new System.Windows.Forms.Label();
            this.LbValueAI5 = new System.Windows.Forms.Label();
            this.LbUnitAI3 = new System.Windows.Forms.Label();
            this.LbUnitAI2 = new System.Windows.Forms.Label();
            this.LbValueAI4 = new System.Windows.Forms.Label();
            this.LbUnitAI1 = new System.Windows.Forms.Label();
            this.LbValueAI3 = new System.Windows.Forms.Label();
            this.LbValueAI2 = new System.Windows.Forms.Label();
            this.ReadingTimer = new System.Windows.Forms.Timer(this.components);
            this.TbInfo = new System.Windows.Forms.TextBox();
            this.GbInitialization = new System.Windows.Forms.GroupBox();
            this.ChBInitializationRange0_20mA = new System.Windows.Forms.CheckBox();
            this.ChBInitializationRange0_10V = new System.Windows.Forms.CheckBox();
            this.ChBInitializationRange0_5000Ohm = new System.Windows.Forms.CheckBox();
            this.ChBInitializationRange0_1600Ohm = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.CbBaudrate = new System.Windows.Forms.ComboBox();
            this.CbNewAddress = new System.Windows.Forms.ComboBox();
            this.GbSettings = new System.Windows.Forms.GroupBox();
            this.Lball = new System.Windows.Forms.Label();
            this.CbAll = new System.Windows.Forms.ComboBox();
            this.CbRangeAI1 = new System.Windows.Forms.ComboBox();
            this.CbRangeAI8 = new System.Windows.Forms.ComboBox();
            this.CbRangeAI2 = new System.Windows.Forms.ComboBox();
            this.CbRangeAI3 = new System.Windows.Forms.ComboBox();
            this.CbRangeAI4 = new System.Windows.Forms.ComboBox();
            this.CbRangeAI5 = new System.Windows.Forms.ComboBox();
            this.CbRangeAI6 = new System.Windows.Forms.ComboBox();
            this.CbRangeAI7 = new System.Windows.Forms.ComboBox();
            this.LbHexValueAI1 = new System.Windows.Forms.Label();
            this.LbHexValueAI2 = new System.Windows.Forms.Label();
            this.LbHexValueAI3 = new System.Windows.Forms.Label();
            this.LbHexValueAI4 = new System.Windows.Forms.Label();
            this.LbHexValueAI5 = new System.Windows.Forms.Label();
            this.LbHexValueAI6 = new System.Windows.Forms.Label();
            this.LbHexValueAI8 = new System.Windows.Forms.Label();
            this.LbHexValueAI7 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.TbAddress = new System.Windows.Forms.Label();
            this.TbFirmwareHex = new System.Windows.Forms.Label();
            this.TbModulHexa = new System.Windows.Forms.Label();
            this.BtWriteAllToEeprom = new System.Windows.Forms.Button();
            this.LbModul = new System.Windows.Forms.Label();
            this.LbAddress = new System.Windows.Forms.Label();
            this.LbFirmware = new System.Windows.Forms.Label();
            this.LbBaudrate = new System.Windows.Forms.Label();
            this.LbNewAddress = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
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
            this.toolStripStatusEEPROMWRITE = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusINIT = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusUPTIME = new System.Windows.Forms.ToolStripStatusLabel();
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
            this.BtInitialization.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.BtInitialization.Location = new System.Drawing.Point(507, 121);
            this.BtInitialization.Name = "BtInitialization";
            this.BtInitialization.Size = new System.Drawing.Size(115, 23);
            this.BtInitialization.TabIndex = 2;
            this.BtInitialization.Text = "Initialization";
            this.BtInitialization.UseVisualStyleBackColor = true;
            this.BtInitialization.Click += new System.EventHandler(this.BtInitialization_Click);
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
            this.GbAnalogInputs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.GbAnalogInputs.Location = new System.Drawing.Point(159, 27);
            this.GbAnalogInputs.Name = "GbAnalogInputs";
            this.GbAnalogInputs.Size = new System.Drawing.Size(150, 210);
            this.GbAnalogInputs.TabIndex = 28;
            this.GbAnalogInputs.TabStop = false;
            this.GbAnalogInputs.Text = "Analog inputs";
            // 
            // PbMinSize
            // 
            this.PbMinSize.Location = new System.Drawing.Point(127, 187);
            this.PbMinSize.Name = "PbMinSize";
            this.PbMinSize.Size = new System.Drawing.Size(21, 21);
            this.PbMinSize.TabIndex = 45;
            this.PbMinSize.TabStop = false;
            this.toolTip1.SetToolTip(this.PbMinSize, "Resize window");
            this.PbMinSize.Click += new System.EventHandler(this.PbMinSize_Click);
            // 
            // PbMaxSize
            // 
            this.PbMaxSize.Location = new System.Drawing.Point(127, 187);
            this.PbMaxSize.Name = "PbMaxSize";
            this.PbMaxSize.Size = new System.Drawing.Size(21, 21);
            this.PbMaxSize.TabIndex = 44;
            this.PbMaxSize.TabStop = false;
            this.toolTip1.SetToolTip(this.PbMaxSize, "Resize window");
            this.PbMaxSize.Click += new System.EventHandler(this.PbMaxSize_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label6.Location = new System.Drawing.Point(12, 165);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(26, 13);
            this.label6.TabIndex = 41;
            this.label6.Text = "AI8:";
            // 
            // LbAnalogInput4
            // 
            this.LbAnalogInput4.AutoSize = true;
            this.LbAnalogInput4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbAnalogInput4.Location = new System.Drawing.Point(12, 82);
            this.LbAnalogInput4.Name = "LbAnalogInput4";
            this.LbAnalogInput4.Size = new System.Drawing.Size(26, 13);
            this.LbAnalogInput4.TabIndex = 40;
            this.LbAnalogInput4.Text = "AI4:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label5.Location = new System.Drawing.Point(12, 144);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(26, 13);
            this.label5.TabIndex = 43;
            this.label5.Text = "AI7:";
            // 
            // LbAnalogInput3
            // 
            this.LbAnalogInput3.AutoSize = true;
            this.LbAnalogInput3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbAnalogInput3.Location = new System.Drawing.Point(12, 61);
            this.LbAnalogInput3.Name = "LbAnalogInput3";
            this.LbAnalogInput3.Size = new System.Drawing.Size(26, 13);
            this.LbAnalogInput3.TabIndex = 42;
            this.LbAnalogInput3.Text = "AI3:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label2.Location = new System.Drawing.Point(12, 122);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(26, 13);
            this.label2.TabIndex = 37;
            this.label2.Text = "AI6:";
            // 
            // LbAnalogInput2
            // 
            this.LbAnalogInput2.AutoSize = true;
            this.LbAnalogInput2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbAnalogInput2.Location = new System.Drawing.Point(12, 39);
            this.LbAnalogInput2.Name = "LbAnalogInput2";
            this.LbAnalogInput2.Size = new System.Drawing.Size(26, 13);
            this.LbAnalogInput2.TabIndex = 36;
            this.LbAnalogInput2.Text = "AI2:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(12, 101);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(26, 13);
            this.label1.TabIndex = 39;
            this.label1.Text = "AI5:";
            // 
            // LbAnalogInput1
            // 
            this.LbAnalogInput1.AutoSize = true;
            this.LbAnalogInput1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbAnalogInput1.Location = new System.Drawing.Point(12, 18);
            this.LbAnalogInput1.Name = "LbAnalogInput1";
            this.LbAnalogInput1.Size = new System.Drawing.Size(26, 13);
            this.LbAnalogInput1.TabIndex = 38;
            this.LbAnalogInput1.Text = "AI1:";
            // 
            // LbValueAI1
            // 
            this.LbValueAI1.AutoSize = true;
            this.LbValueAI1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbValueAI1.Location = new System.Drawing.Point(66, 18);
            this.LbValueAI1.Name = "LbValueAI1";
            this.LbValueAI1.Size = new System.Drawing.Size(34, 13);
            this.LbValueAI1.TabIndex = 8;
            this.LbValueAI1.Text = "0,000";
            // 
            // LbUnitAI8
            // 
            this.LbUnitAI8.AutoSize = true;
            this.LbUnitAI8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbUnitAI8.Location = new System.Drawing.Point(115, 165);
            this.LbUnitAI8.Name = "LbUnitAI8";
            this.LbUnitAI8.Size = new System.Drawing.Size(29, 13);
            this.LbUnitAI8.TabIndex = 31;
            this.LbUnitAI8.Text = "Ohm";
            // 
            // LbUnitAI7
            // 
            this.LbUnitAI7.AutoSize = true;
            this.LbUnitAI7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbUnitAI7.Location = new System.Drawing.Point(115, 144);
            this.LbUnitAI7.Name = "LbUnitAI7";
            this.LbUnitAI7.Size = new System.Drawing.Size(29, 13);
            this.LbUnitAI7.TabIndex = 30;
            this.LbUnitAI7.Text = "Ohm";
            // 
            // LbValueAI8
            // 
            this.LbValueAI8.AutoSize = true;
            this.LbValueAI8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbValueAI8.Location = new System.Drawing.Point(66, 165);
            this.LbValueAI8.Name = "LbValueAI8";
            this.LbValueAI8.Size = new System.Drawing.Size(34, 13);
            this.LbValueAI8.TabIndex = 15;
            this.LbValueAI8.Text = "0,000";
            // 
            // LbValueAI7
            // 
            this.LbValueAI7.AutoSize = true;
            this.LbValueAI7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbValueAI7.Location = new System.Drawing.Point(66, 144);
            this.LbValueAI7.Name = "LbValueAI7";
            this.LbValueAI7.Size = new System.Drawing.Size(34, 13);
            this.LbValueAI7.TabIndex = 14;
            this.LbValueAI7.Text = "0,000";
            // 
            // LbValueAI6
            // 
            this.LbValueAI6.AutoSize = true;
            this.LbValueAI6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbValueAI6.Location = new System.Drawing.Point(66, 123);
            this.LbValueAI6.Name = "LbValueAI6";
            this.LbValueAI6.Size = new System.Drawing.Size(34, 13);
            this.LbValueAI6.TabIndex = 13;
            this.LbValueAI6.Text = "0,000";
            // 
            // LbUnitAI6
            // 
            this.LbUnitAI6.AutoSize = true;
            this.LbUnitAI6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbUnitAI6.Location = new System.Drawing.Point(115, 123);
            this.LbUnitAI6.Name = "LbUnitAI6";
            this.LbUnitAI6.Size = new System.Drawing.Size(29, 13);
            this.LbUnitAI6.TabIndex = 29;
            this.LbUnitAI6.Text = "Ohm";
            // 
            // LbUnitAI5
            // 
            this.LbUnitAI5.AutoSize = true;
            this.LbUnitAI5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbUnitAI5.Location = new System.Drawing.Point(115, 102);
            this.LbUnitAI5.Name = "LbUnitAI5";
            this.LbUnitAI5.Size = new System.Drawing.Size(29, 13);
            this.LbUnitAI5.TabIndex = 28;
            this.LbUnitAI5.Text = "Ohm";
            // 
            // LbUnitAI4
            // 
            this.LbUnitAI4.AutoSize = true;
            this.LbUnitAI4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbUnitAI4.Location = new System.Drawing.Point(115, 81);
            this.LbUnitAI4.Name = "LbUnitAI4";
            this.LbUnitAI4.Size = new System.Drawing.Size(29, 13);
            this.LbUnitAI4.TabIndex = 27;
            this.LbUnitAI4.Text = "Ohm";
            // 
            // LbValueAI5
            // 
            this.LbValueAI5.AutoSize = true;
            this.LbValueAI5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbValueAI5.Location = new System.Drawing.Point(66, 102);
            this.LbValueAI5.Name = "LbValueAI5";
            this.LbValueAI5.Size = new System.Drawing.Size(34, 13);
            this.LbValueAI5.TabIndex = 12;
            this.LbValueAI5.Text = "0,000";
            // 
            // LbUnitAI3
            // 
            this.LbUnitAI3.AutoSize = true;
            this.LbUnitAI3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbUnitAI3.Location = new System.Drawing.Point(115, 60);
            this.LbUnitAI3.Name = "LbUnitAI3";
            this.LbUnitAI3.Size = new System.Drawing.Size(29, 13);
            this.LbUnitAI3.TabIndex = 26;
            this.LbUnitAI3.Text = "Ohm";
            // 
            // LbUnitAI2
            // 
            this.LbUnitAI2.AutoSize = true;
            this.LbUnitAI2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbUnitAI2.Location = new System.Drawing.Point(115, 39);
            this.LbUnitAI2.Name = "LbUnitAI2";
            this.LbUnitAI2.Size = new System.Drawing.Size(29, 13);
            this.LbUnitAI2.TabIndex = 25;
            this.LbUnitAI2.Text = "Ohm";
            // 
            // LbValueAI4
            // 
            this.LbValueAI4.AutoSize = true;
            this.LbValueAI4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbValueAI4.Location = new System.Drawing.Point(66, 81);
            this.LbValueAI4.Name = "LbValueAI4";
            this.LbValueAI4.Size = new System.Drawing.Size(34, 13);
            this.LbValueAI4.TabIndex = 11;
            this.LbValueAI4.Text = "0,000";
            // 
            // LbUnitAI1
            // 
            this.LbUnitAI1.AutoSize = true;
            this.LbUnitAI1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbUnitAI1.Location = new System.Drawing.Point(115, 18);
            this.LbUnitAI1.Name = "LbUnitAI1";
            this.LbUnitAI1.Size = new System.Drawing.Size(29, 13);
            this.LbUnitAI1.TabIndex = 24;
            this.LbUnitAI1.Text = "Ohm";
            // 
            // LbValueAI3
            // 
            this.LbValueAI3.AutoSize = true;
            this.LbValueAI3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbValueAI3.Location = new System.Drawing.Point(66, 60);
            this.LbValueAI3.Name = "LbValueAI3";
            this.LbValueAI3.Size = new System.Drawing.Size(34, 13);
            this.LbValueAI3.TabIndex = 10;
            this.LbValueAI3.Text = "0,000";
            // 
            // LbValueAI2
            // 
            this.LbValueAI2.AutoSize = true;
            this.LbValueAI2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbValueAI2.Location = new System.Drawing.Point(66, 39);
            this.LbValueAI2.Name = "LbValueAI2";
            this.LbValueAI2.Size = new System.Drawing.Size(34, 13);
            this.LbValueAI2.TabIndex = 9;
            this.LbValueAI2.Text = "0,000";
            // 
            // ReadingTimer
            // 
            this.ReadingTimer.Enabled = true;
            this.ReadingTimer.Interval = 250;
            this.ReadingTimer.Tick += new System.EventHandler(this.tm_Tick_Tick);
            // 
            // TbInfo
            // 
            this.TbInfo.BackColor = System.Drawing.SystemColors.Window;
            this.TbInfo.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbInfo.Location = new System.Drawing.Point(6, 19);
            this.TbInfo.Multiline = true;
            this.TbInfo.Name = "TbInfo";
            this.TbInfo.Size = new System.Drawing.Size(491, 125);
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
            this.GbInitialization.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.GbInitialization.Location = new System.Drawing.Point(3, 243);
            this.GbInitialization.Name = "GbInitialization";
            this.GbInitialization.Size = new System.Drawing.Size(630, 150);
            this.GbInitialization.TabIndex = 32;
            this.GbInitialization.TabStop = false;
            this.GbInitialization.Text = "Initialization";
            this.GbInitialization.Visible = false;
            // 
            // ChBInitializationRange0_20mA
            // 
            this.ChBInitializationRange0_20mA.AutoSize = true;
            this.ChBInitializationRange0_20mA.Checked = true;
            this.ChBInitializationRange0_20mA.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ChBInitializationRange0_20mA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ChBInitializationRange0_20mA.Location = new System.Drawing.Point(507, 70);
            this.ChBInitializationRange0_20mA.Name = "ChBInitializationRange0_20mA";
            this.ChBInitializationRange0_20mA.Size = new System.Drawing.Size(100, 17);
            this.ChBInitializationRange0_20mA.TabIndex = 32;
            this.ChBInitializationRange0_20mA.Text = "Range 0-20 mA";
            this.ChBInitializationRange0_20mA.UseVisualStyleBackColor = true;
            // 
            // ChBInitializationRange0_10V
            // 
            this.ChBInitializationRange0_10V.AutoSize = true;
            this.ChBInitializationRange0_10V.Checked = true;
            this.ChBInitializationRange0_10V.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ChBInitializationRange0_10V.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ChBInitializationRange0_10V.Location = new System.Drawing.Point(507, 53);
            this.ChBInitializationRange0_10V.Name = "ChBInitializationRange0_10V";
            this.ChBInitializationRange0_10V.Size = new System.Drawing.Size(92, 17);
            this.ChBInitializationRange0_10V.TabIndex = 32;
            this.ChBInitializationRange0_10V.Text = "Range 0-10 V";
            this.ChBInitializationRange0_10V.UseVisualStyleBackColor = true;
            // 
            // ChBInitializationRange0_5000Ohm
            // 
            this.ChBInitializationRange0_5000Ohm.AutoSize = true;
            this.ChBInitializationRange0_5000Ohm.Checked = true;
            this.ChBInitializationRange0_5000Ohm.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ChBInitializationRange0_5000Ohm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ChBInitializationRange0_5000Ohm.Location = new System.Drawing.Point(507, 36);
            this.ChBInitializationRange0_5000Ohm.Name = "ChBInitializationRange0_5000Ohm";
            this.ChBInitializationRange0_5000Ohm.Size = new System.Drawing.Size(119, 17);
            this.ChBInitializationRange0_5000Ohm.TabIndex = 32;
            this.ChBInitializationRange0_5000Ohm.Text = "Range 0-5000 Ohm";
            this.ChBInitializationRange0_5000Ohm.UseVisualStyleBackColor = true;
            // 
            // ChBInitializationRange0_1600Ohm
            // 
            this.ChBInitializationRange0_1600Ohm.AutoSize = true;
            this.ChBInitializationRange0_1600Ohm.Checked = true;
            this.ChBInitializationRange0_1600Ohm.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ChBInitializationRange0_1600Ohm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ChBInitializationRange0_1600Ohm.Location = new System.Drawing.Point(507, 19);
            this.ChBInitializationRange0_1600Ohm.Name = "ChBInitializationRange0_1600Ohm";
            this.ChBInitializationRange0_1600Ohm.Size = new System.Drawing.Size(119, 17);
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
            this.CbBaudrate.TabIndex = 45;
            this.toolTip1.SetToolTip(this.CbBaudrate, "Numbers (1200,2400,4800,9600,19200)");
            this.CbBaudrate.SelectedIndexChanged += new System.EventHandler(this.CbBaudrate_SelectedIndexChanged);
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
            this.CbNewAddress.TabIndex = 46;
            this.CbNewAddress.Text = "1";
            this.toolTip1.SetToolTip(this.CbNewAddress, "Number (1-255)");
            this.CbNewAddress.SelectedIndexChanged += new System.EventHandler(this.CbNewAddress_SelectedIndexChanged);
            this.CbNewAddress.Enter += new System.EventHandler(this.CbNewAddress_Enter);
            this.CbNewAddress.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbNewAddress_KeyDown);
            this.CbNewAddress.Leave += new System.EventHandler(this.CbNewAddress_Leave);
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
            this.GbSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.GbSettings.Location = new System.Drawing.Point(315, 27);
            this.GbSettings.Name = "GbSettings";
            this.GbSettings.Size = new System.Drawing.Size(150, 210);
            this.GbSettings.TabIndex = 42;
            this.GbSettings.TabStop = false;
            this.GbSettings.Text = "Settings";
            // 
            // Lball
            // 
            this.Lball.AutoSize = true;
            this.Lball.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Lball.Location = new System.Drawing.Point(6, 187);
            this.Lball.Name = "Lball";
            this.Lball.Size = new System.Drawing.Size(18, 13);
            this.Lball.TabIndex = 60;
            this.Lball.Text = "All";
            this.Lball.Visible = false;
            // 
            // CbAll
            // 
            this.CbAll.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.CbAll.FormattingEnabled = true;
            this.CbAll.Items.AddRange(new object[] {
            "Pt1000/3850",
            "0-10 V",
            "0-1600 Ohm",
            "0-20 mA",
            "0-5000 Ohm"});
            this.CbAll.Location = new System.Drawing.Point(43, 184);
            this.CbAll.Name = "CbAll";
            this.CbAll.Size = new System.Drawing.Size(89, 21);
            this.CbAll.TabIndex = 59;
            this.CbAll.Visible = false;
            this.CbAll.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // CbRangeAI1
            // 
            this.CbRangeAI1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbRangeAI1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.CbRangeAI1.FormattingEnabled = true;
            this.CbRangeAI1.Items.AddRange(new object[] {
            "Pt1000/3850",
            "0-10 V",
            "0-1600 Ohm",
            "0-20 mA",
            "0-5000 Ohm"});
            this.CbRangeAI1.Location = new System.Drawing.Point(43, 16);
            this.CbRangeAI1.Name = "CbRangeAI1";
            this.CbRangeAI1.Size = new System.Drawing.Size(89, 21);
            this.CbRangeAI1.TabIndex = 51;
            this.CbRangeAI1.SelectedIndexChanged += new System.EventHandler(this.CbRangeAI1_SelectedIndexChanged);
            // 
            // CbRangeAI8
            // 
            this.CbRangeAI8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbRangeAI8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.CbRangeAI8.FormattingEnabled = true;
            this.CbRangeAI8.Items.AddRange(new object[] {
            "Pt1000/3850",
            "0-10 V",
            "0-1600 Ohm",
            "0-20 mA",
            "0-5000 Ohm"});
            this.CbRangeAI8.Location = new System.Drawing.Point(43, 163);
            this.CbRangeAI8.Name = "CbRangeAI8";
            this.CbRangeAI8.Size = new System.Drawing.Size(89, 21);
            this.CbRangeAI8.TabIndex = 58;
            this.CbRangeAI8.SelectedIndexChanged += new System.EventHandler(this.CbRangeAI8_SelectedIndexChanged);
            // 
            // CbRangeAI2
            // 
            this.CbRangeAI2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbRangeAI2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.CbRangeAI2.FormattingEnabled = true;
            this.CbRangeAI2.Items.AddRange(new object[] {
            "Pt1000/3850",
            "0-10 V",
            "0-1600 Ohm",
            "0-20 mA",
            "0-5000 Ohm"});
            this.CbRangeAI2.Location = new System.Drawing.Point(43, 37);
            this.CbRangeAI2.Name = "CbRangeAI2";
            this.CbRangeAI2.Size = new System.Drawing.Size(89, 21);
            this.CbRangeAI2.TabIndex = 52;
            this.CbRangeAI2.SelectedIndexChanged += new System.EventHandler(this.CbRangeAI2_SelectedIndexChanged);
            // 
            // CbRangeAI3
            // 
            this.CbRangeAI3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbRangeAI3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.CbRangeAI3.FormattingEnabled = true;
            this.CbRangeAI3.Items.AddRange(new object[] {
            "Pt1000/3850",
            "0-10 V",
            "0-1600 Ohm",
            "0-20 mA",
            "0-5000 Ohm"});
            this.CbRangeAI3.Location = new System.Drawing.Point(43, 58);
            this.CbRangeAI3.Name = "CbRangeAI3";
            this.CbRangeAI3.Size = new System.Drawing.Size(89, 21);
            this.CbRangeAI3.TabIndex = 53;
            this.CbRangeAI3.SelectedIndexChanged += new System.EventHandler(this.CbRangeAI3_SelectedIndexChanged);
            // 
            // CbRangeAI4
            // 
            this.CbRangeAI4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbRangeAI4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.CbRangeAI4.FormattingEnabled = true;
            this.CbRangeAI4.Items.AddRange(new object[] {
            "Pt1000/3850",
            "0-10 V",
            "0-1600 Ohm",
            "0-20 mA",
            "0-5000 Ohm"});
            this.CbRangeAI4.Location = new System.Drawing.Point(43, 79);
            this.CbRangeAI4.Name = "CbRangeAI4";
            this.CbRangeAI4.Size = new System.Drawing.Size(89, 21);
            this.CbRangeAI4.TabIndex = 54;
            this.CbRangeAI4.SelectedIndexChanged += new System.EventHandler(this.CbRangeAI4_SelectedIndexChanged);
            // 
            // CbRangeAI5
            // 
            this.CbRangeAI5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbRangeAI5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.CbRangeAI5.FormattingEnabled = true;
            this.CbRangeAI5.Items.AddRange(new object[] {
            "Pt1000/3850",
            "0-10 V",
            "0-1600 Ohm",
            "0-20 mA",
            "0-5000 Ohm"});
            this.CbRangeAI5.Location = new System.Drawing.Point(43, 100);
            this.CbRangeAI5.Name = "CbRangeAI5";
            this.CbRangeAI5.Size = new System.Drawing.Size(89, 21);
            this.CbRangeAI5.TabIndex = 55;
            this.CbRangeAI5.SelectedIndexChanged += new System.EventHandler(this.CbRangeAI5_SelectedIndexChanged);
            // 
            // CbRangeAI6
            // 
            this.CbRangeAI6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbRangeAI6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.CbRangeAI6.FormattingEnabled = true;
            this.CbRangeAI6.Items.AddRange(new object[] {
            "Pt1000/3850",
            "0-10 V",
            "0-1600 Ohm",
            "0-20 mA",
            "0-5000 Ohm"});
            this.CbRangeAI6.Location = new System.Drawing.Point(43, 121);
            this.CbRangeAI6.Name = "CbRangeAI6";
            this.CbRangeAI6.Size = new System.Drawing.Size(89, 21);
            this.CbRangeAI6.TabIndex = 56;
            this.CbRangeAI6.SelectedIndexChanged += new System.EventHandler(this.CbRangeAI6_SelectedIndexChanged);
            // 
            // CbRangeAI7
            // 
            this.CbRangeAI7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbRangeAI7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.CbRangeAI7.FormattingEnabled = true;
            this.CbRangeAI7.Items.AddRange(new object[] {
            "Pt1000/3850",
            "0-10 V",
            "0-1600 Ohm",
            "0-20 mA",
            "0-5000 Ohm"});
            this.CbRangeAI7.Location = new System.Drawing.Point(43, 142);
            this.CbRangeAI7.Name = "CbRangeAI7";
            this.CbRangeAI7.Size = new System.Drawing.Size(89, 21);
            this.CbRangeAI7.TabIndex = 57;
            this.CbRangeAI7.SelectedIndexChanged += new System.EventHandler(this.CbRangeAI7_SelectedIndexChanged);
            // 
            // LbHexValueAI1
            // 
            this.LbHexValueAI1.AutoSize = true;
            this.LbHexValueAI1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbHexValueAI1.Location = new System.Drawing.Point(6, 18);
            this.LbHexValueAI1.Name = "LbHexValueAI1";
            this.LbHexValueAI1.Size = new System.Drawing.Size(31, 13);
            this.LbHexValueAI1.TabIndex = 43;
            this.LbHexValueAI1.Text = "FFFF";
            // 
            // LbHexValueAI2
            // 
            this.LbHexValueAI2.AutoSize = true;
            this.LbHexValueAI2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbHexValueAI2.Location = new System.Drawing.Point(6, 40);
            this.LbHexValueAI2.Name = "LbHexValueAI2";
            this.LbHexValueAI2.Size = new System.Drawing.Size(31, 13);
            this.LbHexValueAI2.TabIndex = 44;
            this.LbHexValueAI2.Text = "FFFF";
            // 
            // LbHexValueAI3
            // 
            this.LbHexValueAI3.AutoSize = true;
            this.LbHexValueAI3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbHexValueAI3.Location = new System.Drawing.Point(6, 61);
            this.LbHexValueAI3.Name = "LbHexValueAI3";
            this.LbHexValueAI3.Size = new System.Drawing.Size(31, 13);
            this.LbHexValueAI3.TabIndex = 45;
            this.LbHexValueAI3.Text = "FFFF";
            // 
            // LbHexValueAI4
            // 
            this.LbHexValueAI4.AutoSize = true;
            this.LbHexValueAI4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbHexValueAI4.Location = new System.Drawing.Point(6, 82);
            this.LbHexValueAI4.Name = "LbHexValueAI4";
            this.LbHexValueAI4.Size = new System.Drawing.Size(31, 13);
            this.LbHexValueAI4.TabIndex = 46;
            this.LbHexValueAI4.Text = "FFFF";
            // 
            // LbHexValueAI5
            // 
            this.LbHexValueAI5.AutoSize = true;
            this.LbHexValueAI5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbHexValueAI5.Location = new System.Drawing.Point(6, 103);
            this.LbHexValueAI5.Name = "LbHexValueAI5";
            this.LbHexValueAI5.Size = new System.Drawing.Size(31, 13);
            this.LbHexValueAI5.TabIndex = 47;
            this.LbHexValueAI5.Text = "FFFF";
            // 
            // LbHexValueAI6
            // 
            this.LbHexValueAI6.AutoSize = true;
            this.LbHexValueAI6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbHexValueAI6.Location = new System.Drawing.Point(6, 124);
            this.LbHexValueAI6.Name = "LbHexValueAI6";
            this.LbHexValueAI6.Size = new System.Drawing.Size(31, 13);
            this.LbHexValueAI6.TabIndex = 48;
            this.LbHexValueAI6.Text = "FFFF";
            // 
            // LbHexValueAI8
            // 
            this.LbHexValueAI8.AutoSize = true;
            this.LbHexValueAI8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbHexValueAI8.Location = new System.Drawing.Point(6, 166);
            this.LbHexValueAI8.Name = "LbHexValueAI8";
            this.LbHexValueAI8.Size = new System.Drawing.Size(31, 13);
            this.LbHexValueAI8.TabIndex = 50;
            this.LbHexValueAI8.Text = "FFFF";
            // 
            // LbHexValueAI7
            // 
            this.LbHexValueAI7.AutoSize = true;
            this.LbHexValueAI7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbHexValueAI7.Location = new System.Drawing.Point(6, 145);
            this.LbHexValueAI7.Name = "LbHexValueAI7";
            this.LbHexValueAI7.Size = new System.Drawing.Size(31, 13);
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
            this.groupBox4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBox4.Location = new System.Drawing.Point(3, 27);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(150, 210);
            this.groupBox4.TabIndex = 45;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Settings";
            // 
            // TbAddress
            // 
            this.TbAddress.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.TbAddress.Location = new System.Drawing.Point(75, 59);
            this.TbAddress.Name = "TbAddress";
            this.TbAddress.Size = new System.Drawing.Size(69, 21);
            this.TbAddress.TabIndex = 157;
            this.TbAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TbFirmwareHex
            // 
            this.TbFirmwareHex.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.TbFirmwareHex.Location = new System.Drawing.Point(75, 37);
            this.TbFirmwareHex.Name = "TbFirmwareHex";
            this.TbFirmwareHex.Size = new System.Drawing.Size(69, 21);
            this.TbFirmwareHex.TabIndex = 156;
            this.TbFirmwareHex.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TbModulHexa
            // 
            this.TbModulHexa.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.TbModulHexa.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbModulHexa.Location = new System.Drawing.Point(75, 15);
            this.TbModulHexa.Name = "TbModulHexa";
            this.TbModulHexa.Size = new System.Drawing.Size(69, 21);
            this.TbModulHexa.TabIndex = 155;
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
            this.BtWriteAllToEeprom.TabIndex = 48;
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
            this.LbModul.TabIndex = 47;
            this.LbModul.Text = "Module:";
            // 
            // LbAddress
            // 
            this.LbAddress.AutoSize = true;
            this.LbAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbAddress.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LbAddress.Location = new System.Drawing.Point(6, 63);
            this.LbAddress.Name = "LbAddress";
            this.LbAddress.Size = new System.Drawing.Size(48, 13);
            this.LbAddress.TabIndex = 52;
            this.LbAddress.Text = "Address:";
            // 
            // LbFirmware
            // 
            this.LbFirmware.AutoSize = true;
            this.LbFirmware.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbFirmware.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LbFirmware.Location = new System.Drawing.Point(6, 41);
            this.LbFirmware.Name = "LbFirmware";
            this.LbFirmware.Size = new System.Drawing.Size(52, 13);
            this.LbFirmware.TabIndex = 49;
            this.LbFirmware.Text = "Firmware:";
            // 
            // LbBaudrate
            // 
            this.LbBaudrate.AutoSize = true;
            this.LbBaudrate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbBaudrate.Location = new System.Drawing.Point(6, 108);
            this.LbBaudrate.Name = "LbBaudrate";
            this.LbBaudrate.Size = new System.Drawing.Size(53, 13);
            this.LbBaudrate.TabIndex = 43;
            this.LbBaudrate.Text = "Baudrate:";
            // 
            // LbNewAddress
            // 
            this.LbNewAddress.AutoSize = true;
            this.LbNewAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbNewAddress.Location = new System.Drawing.Point(6, 85);
            this.LbNewAddress.Name = "LbNewAddress";
            this.LbNewAddress.Size = new System.Drawing.Size(72, 13);
            this.LbNewAddress.TabIndex = 44;
            this.LbNewAddress.Text = "New address:";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mainToolStripMenuItem,
            this.toolsToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(644, 24);
            this.menuStrip1.TabIndex = 144;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // mainToolStripMenuItem
            // 
            this.mainToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.refreshToolStripMenuItem,
            this.writeAllToEepromToolStripMenuItem,
            this.closeToolStripMenuItem});
            this.mainToolStripMenuItem.Name = "mainToolStripMenuItem";
            this.mainToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
            this.mainToolStripMenuItem.Text = "Main";
            // 
            // refreshToolStripMenuItem
            // 
            this.refreshToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("refreshToolStripMenuItem.Image")));
            this.refreshToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.Size = new System.Drawing.Size(179, 26);
            this.refreshToolStripMenuItem.Text = "Refresh   (F5)";
            this.refreshToolStripMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // writeAllToEepromToolStripMenuItem
            // 
            this.writeAllToEepromToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("writeAllToEepromToolStripMenuItem.Image")));
            this.writeAllToEepromToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.writeAllToEepromToolStripMenuItem.Name = "writeAllToEepromToolStripMenuItem";
            this.writeAllToEepromToolStripMenuItem.Size = new System.Drawing.Size(179, 26);
            this.writeAllToEepromToolStripMenuItem.Text = "Write all to eeprom";
            this.writeAllToEepromToolStripMenuItem.Click += new System.EventHandler(this.writeAllToEepromToolStripMenuItem_Click);
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("closeToolStripMenuItem.Image")));
            this.closeToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.Size = new System.Drawing.Size(179, 26);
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
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
            this.toolsToolStripMenuItem.Text = "Tools";
            // 
            // graphToolStripMenuItem
            // 
            this.graphToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("graphToolStripMenuItem.Image")));
            this.graphToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.graphToolStripMenuItem.Name = "graphToolStripMenuItem";
            this.graphToolStripMenuItem.Size = new System.Drawing.Size(172, 26);
            this.graphToolStripMenuItem.Text = "Chart";
            this.graphToolStripMenuItem.Click += new System.EventHandler(this.graphToolStripMenuItem_Click);
            // 
            // createRegisterFileToolStripMenuItem
            // 
            this.createRegisterFileToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("createRegisterFileToolStripMenuItem.Image")));
            this.createRegisterFileToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.createRegisterFileToolStripMenuItem.Name = "createRegisterFileToolStripMenuItem";
            this.createRegisterFileToolStripMenuItem.Size = new System.Drawing.Size(172, 26);
            this.createRegisterFileToolStripMenuItem.Text = "Create register list";
            this.createRegisterFileToolStripMenuItem.Click += new System.EventHandler(this.createRegisterFileToolStripMenuItem_Click);
            // 
            // openSettingFileToolStripMenuItem
            // 
            this.openSettingFileToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("openSettingFileToolStripMenuItem.Image")));
            this.openSettingFileToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.openSettingFileToolStripMenuItem.Name = "openSettingFileToolStripMenuItem";
            this.openSettingFileToolStripMenuItem.Size = new System.Drawing.Size(172, 26);
            this.openSettingFileToolStripMenuItem.Text = "Open register list";
            this.openSettingFileToolStripMenuItem.Click += new System.EventHandler(this.openSettingFileToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusSTATUS,
            this.toolStripStatusEEPROMWRITE,
            this.toolStripProgressBar1,
            this.toolStripStatusINIT,
            this.toolStripStatusUPTIME});
            this.statusStrip1.Location = new System.Drawing.Point(0, 403);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(644, 25);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 145;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusSTATUS
            // 
            this.toolStripStatusSTATUS.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.toolStripStatusSTATUS.Image = ((System.Drawing.Image)(resources.GetObject("toolStripStatusSTATUS.Image")));
            this.toolStripStatusSTATUS.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripStatusSTATUS.Name = "toolStripStatusSTATUS";
            this.toolStripStatusSTATUS.Size = new System.Drawing.Size(62, 20);
            this.toolStripStatusSTATUS.Text = "Status";
            // 
            // toolStripStatusEEPROMWRITE
            // 
            this.toolStripStatusEEPROMWRITE.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.toolStripStatusEEPROMWRITE.Image = ((System.Drawing.Image)(resources.GetObject("toolStripStatusEEPROMWRITE.Image")));
            this.toolStripStatusEEPROMWRITE.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripStatusEEPROMWRITE.Name = "toolStripStatusEEPROMWRITE";
            this.toolStripStatusEEPROMWRITE.Size = new System.Drawing.Size(106, 20);
            this.toolStripStatusEEPROMWRITE.Text = "Eeprom writes";
            this.toolStripStatusEEPROMWRITE.ToolTipText = "Eeprom writes";
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Maximum = 20;
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(100, 19);
            this.toolStripProgressBar1.Visible = false;
            // 
            // toolStripStatusINIT
            // 
            this.toolStripStatusINIT.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.toolStripStatusINIT.Image = ((System.Drawing.Image)(resources.GetObject("toolStripStatusINIT.Image")));
            this.toolStripStatusINIT.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripStatusINIT.Name = "toolStripStatusINIT";
            this.toolStripStatusINIT.Size = new System.Drawing.Size(45, 20);
            this.toolStripStatusINIT.Text = "Init";
            this.toolStripStatusINIT.Visible = false;
            // 
            // toolStripStatusUPTIME
            // 
            this.toolStripStatusUPTIME.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.toolStripStatusUPTIME.Image = ((System.Drawing.Image)(resources.GetObject("toolStripStatusUPTIME.Image")));
            this.toolStripStatusUPTIME.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripStatusUPTIME.Name = "toolStripStatusUPTIME";
            this.toolStripStatusUPTIME.Size = new System.Drawing.Size(66, 20);
            this.toolStripStatusUPTIME.Text = "Uptime";
            this.toolStripStatusUPTIME.ToolTipText = "Uptime";
            // 
            // Form_id_F056_fw_0109
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(644, 428);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.GbSettings);
            this.Controls.Add(this.GbInitialization);
            this.Controls.Add(this.GbAnalogInputs);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(320, 280);
            this.Name = "Form_id_F056_fw_0109";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "B-AI8-01";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form560_FormClosed);
            this.Load += new System.EventHandler(this.Form560_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form560_KeyDown);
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
    }
}
