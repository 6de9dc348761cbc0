using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using graph_demo;
using ModComTool;

namespace Caldelio
{
    public partial class Form_id_8050_fw_0102
    {
        private bool allowwrite;
        private int channel;
        private int br;
        private int realadresamodulu500;
        private int readadresamodulu500;
        private int bordersize;
        private long longvalue;
        private long uptime;
        private string lastvalue;
        private Int64CommunicationVariable mStatus;
        private Int64CommunicationVariable[] m100Variables;
        private UpdaterItem mStatusItem;
        private FormTransferChannel frmTransfer;
        private ModbusUpdateDriver mDriver;
        private RuntimeValueAttributes attributes;
        private string vysledek;
        private double r1;
        private double r2;
        private double r3;
        private double r4;
        private double r5;
        private double r6;
        private double r7;
        private double r8;
        private double d1;
        private double d2;
        private double d3;
        private double d4;
        private double d5;
        private double d6;
        private double d7;
        private double d8;
        private double q1;
        private double q2;
        private double q3;
        private double q4;
        private double q5;
        private double q6;
        private double q7;
        private double q8;
        ModComTool.Calib kalibrator;
        List<int> fwlist = new List<int> { 258 };

        public Form_id_8050_fw_0102(FormTransferChannel frmTransfer)
        {
            //Nastavi se kanál
            channel = FormTransferChannel.kanal;
            this.frmTransfer = frmTransfer;
            InitializeComponent();
            CreateAndOpenChannelAndDriver();
        }

        private void SetMaskValue(long mask, ushort setvalue, int adress)
        {
            // Each call builds a new one-register variable for adress and registers it, so the
            // value read and written back is always from that address. The write is a
            // read-modify-write of the whole register.
            CreateAndRegisterVariables(adress);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Value, out attributes);
            // If the read came back with bad quality, nothing is written, because writing would
            // merge the mask into a stale or zero value and overwrite the other bits.
            if ((attributes.Quality & ValueQuality.Bad) == ValueQuality.Bad)
            {
                string message = "Set error!";
                string caption = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
            }
            else
            {
                // Clears every bit selected by mask before OR-ing in setvalue, so only the masked
                // field changes. setvalue is not masked again, so it must already sit inside the
                // mask; bits outside it would also be set. Example: register 0x1234, mask 0xFF00,
                // setvalue 0x0D00 gives 0x0D34.
                longvalue &= ~mask;
                longvalue |= setvalue;
                // The new value goes into the editing value; WriteItem sends that to the module
                // through the write address set up with the variable.
                mStatus.SetInt64Value(ValueSelection.EditingValue, longvalue, attributes);
                mDriver.WriteItem(mStatusItem);

            }
        }

        private void CreateAndOpenChannelAndDriver()
        {
            //TRANSFER TOOL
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

        private void CreateAndRegisterVariables(int register)
        {
            //VARIABLE SETUP
            mStatus = new Int64CommunicationVariable("", "",ValueAccess.ReadWrite, 0, Guid.Empty);
            UpdaterItemsList toRegister = new UpdaterItemsList();
            ModbusHWAddress modbusItem = new ModbusHWAddress();
            // Station number comes from realadresamodulu500, which must be set and within 0 to 255
            // before any variable is created, or Convert.ToByte throws.
            modbusItem.StationNumber = Convert.ToByte(realadresamodulu500);
            modbusItem.AnalogType = AnalogType.UnsignedInput;
            modbusItem.ReadFunctionCode = FunctionCode.ReadMultipleHoldingRegisters;
            modbusItem.ReadStartingAddress = register;
            modbusItem.ReadQuantityInputs = 1;
            modbusItem.WriteStartingAddress = register;
            modbusItem.WriteFunctionCode = FunctionCode.WriteMultipleHoldingRegisters;
            mStatus.CommunicationParameters = modbusItem;
            mStatusItem = new UpdaterItem(mStatus);
            toRegister.Add(mStatusItem);
            mDriver.RegisterData(toRegister);
            //END VARIABLE SETUP
        }

        private void CreateAndRegisterVariables100(int startadress, int length)
        {
            //VARIABLE SETUP
            m100Variables = new Int64CommunicationVariable[length];
            UpdaterItemsList toRegister = new UpdaterItemsList();
            for (int i = 0; i < length; i++)
            {
                if (i == 0)
                {
                    mStatus = new Int64CommunicationVariable("M500 Stavy", "", ValueAccess.ReadWrite, 0, Guid.Empty);
                }
                m100Variables[i] = new Int64CommunicationVariable(i.ToString(), "", ValueAccess.ReadWrite, 0, Guid.Empty);
                ModbusHWAddress modbusItem = new ModbusHWAddress();
                modbusItem.StationNumber = Convert.ToByte(realadresamodulu500);
                modbusItem.AnalogType = AnalogType.UnsignedInput;
                modbusItem.ReadFunctionCode = FunctionCode.ReadMultipleHoldingRegisters;
                modbusItem.ReadStartingAddress = startadress + i;
                // Quantity shrinks with i, so the first item reads the whole block from
                // startadress and later items cover the remaining tail. Example: startadress 2,
                // length 2 gives item 0 reading registers 2 and 3, item 1 reading register 3.
                modbusItem.ReadQuantityInputs = (length) - i;

                // Only item 0 gets the mStatus wrapper, and callers update only mStatusItem; it
                // shares the same hardware address object as m100Variables[0], so one update
                // covers the block.
                if (i == 0)
                {
                    mStatus.CommunicationParameters = modbusItem;
                    mStatusItem = new UpdaterItem(mStatus);
                    toRegister.Add(mStatusItem);
                }
                m100Variables[i].CommunicationParameters = modbusItem;
                UpdaterItem _100item = new UpdaterItem(m100Variables[i]);
                toRegister.Add(_100item);
            }
            mDriver.RegisterData(toRegister);
            //END VARIABLE SETUP
        }

        private void readsettings()
        {
            // allowwrite stays false while the reads fill the controls, so their change handlers
            // can tell a load from a user edit; it is set true only after every read has run.
            allowwrite = false;
            readfirmware();
            readmodule();
            readaddress();
            readbaudrate();
            readusermode();
            readnastaveni();
            //editace je povolena pouze u modulu se standartini adresou 
            if (realadresamodulu500 > 1)
            {
                GbInitialization.Enabled = false;
            }
            allowwrite = true;
        }

        private void readfirmware()
        {
            //cteni verze firmware
            CreateAndRegisterVariables100(1,1);
            mDriver.UpdateItem(mStatusItem);
            // The firmware id is register 1; only values in fwlist count as supported, and other
            // values still load but with a warning and a red box.
            int firmwarehex = (int)m100Variables[0].GetInt64(ValueSelection.Value, out attributes);
            if ((attributes.Quality & ValueQuality.Bad) == ValueQuality.Bad)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                LbFirmware.Text = "Firmware: ";
                TbFirmwareHex.Text = "Read error!";
                TbFirmwareHex.BackColor = Color.Red;
                return;
            }
            if (fwlist.Contains(firmwarehex))
            {
                TbFirmwareHex.BackColor = SystemColors.Control;
                toolTip1.SetToolTip(this.TbFirmwareHex, "Firmware supported");
            }
            else
            {
                string message = "Unsupported version of firmware! Some functions may not be available.";
                string caption = "Unsupported version of firmware!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                TbFirmwareHex.BackColor = Color.Red;
                toolTip1.SetToolTip(this.TbFirmwareHex, "Unsupported version of firmware!");
            }
            LbFirmware.Text = "Firmware: ";
            TbFirmwareHex.Text = Convert.ToString(firmwarehex) + " (" + String.Format("{0:X}", firmwarehex) + ")";

        }

        private void readmodule()
        {
            //cteni modulu
            CreateAndRegisterVariables100(0,1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            long modul = m100Variables[0].GetInt64(ValueSelection.Value, out attributes);
            // Module id 0x8050 is the expected one here; any other id is still shown, but in salmon.
            if (modul == 0x8050)
            {
                string[] title = this.Text.Split('(');
                this.LbModul.Text = "Module id:";
                this.TbModulHexa.Text = Convert.ToString(modul) + " (" + String.Format("{0:X}", modul) + ")";
                TbModulHexa.BackColor = SystemColors.Control;
            }
            else
            {
                this.TbModulHexa.Text = Convert.ToString(modul) + " (" + String.Format("{0:X}", modul) + ")";
                TbModulHexa.BackColor = Color.Salmon;
            }
        }

        private void readaddress()
        {
            //cteni aktualni adresy
            CreateAndRegisterVariables100(2, 2);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes attributes;
            long addrhex = m100Variables[0].GetInt64(ValueSelection.Value, out attributes);
            //adresa je v dolnim bajtu druheho registru
            long inithex = m100Variables[1].GetInt64(ValueSelection.Value, out attributes);
            // The address is the low byte of the second register. Example: 0x0105 gives address 5.
            readadresamodulu500 = Convert.ToInt32(inithex & 255);
            //pokud je modul v rezimu init
            if ((addrhex & 256) > 0)
            {
                TbAddress.Text = Convert.ToString(readadresamodulu500) + " (INIT)";
                TbAddress.BackColor = Color.Yellow;
            }
            else
            {
                //zobrazeni aktualni extraktovane adresy
                TbAddress.Text = Convert.ToString(readadresamodulu500);
                TbAddress.BackColor = SystemColors.Control;
                // Red marks a module that answers on one address but reports a different stored
                // one.
                if (readadresamodulu500 != realadresamodulu500)
                {
                    TbAddress.BackColor = Color.Red;
                }
            }
            CbNewAddress.Text = Convert.ToString(readadresamodulu500);
        }

        private void readbaudrate()
        {
            //cteni baudrate
            CreateAndRegisterVariables100(3, 1);
            mDriver.UpdateItem(mStatusItem);
            CbBaudrate.BackColor = SystemColors.Window;
            longvalue = m100Variables[0].GetInt64(ValueSelection.Value, out attributes);
            // The baud rate code is the high byte of the register. Example: 0x0D00 gives 13, shown
            // as 9600. Codes outside 10 to 17 leave the text unchanged and colour the box red.
            br = Convert.ToInt16((longvalue & 0xFF00) >> 8);
            if (br == 10)
                CbBaudrate.Text = "1200";
            else if (br == 11)
                CbBaudrate.Text = "2400";
            else if (br == 12)
                CbBaudrate.Text = "4800";
            else if (br == 13)
                CbBaudrate.Text = "9600";
            else if (br == 14)
                CbBaudrate.Text = "19200";
            else if (br == 15)
                CbBaudrate.Text = "38400";
            else if (br == 16)
                CbBaudrate.Text = "57600";
            else if (br == 17)
                CbBaudrate.Text = "115200";
            else
                CbBaudrate.BackColor = Color.Red;
        }

        private void readusermode()
        {
            //rozhodnuti co se bude zobrazovat podle uzivatele
            if (FormMain.programuser == "lite")
            {
                ChangeFormSize(310, 300);
                LbBaudrate.Visible = false;
                CbBaudrate.Visible = false;
                GbInitialization.Visible = false;
                PbMinSize.Visible = false;
                PbMaxSize.Visible = false;
                GbAnalogInputs.Enabled = false;
                GbAnalogInputsHex.Visible = false;
                GbRange.Visible = false;
            }
            if (FormMain.programuser == "service")
            {
                ChangeFormSize(625, 455);
                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                GbInitialization.Visible = true;
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
                GbAnalogInputs.Enabled = true;
                GbAnalogInputsHex.Visible = true;
                GbRange.Visible = true;
            }
            if (FormMain.programuser == "user")
            {
                ChangeFormSize(625, 300);
                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
                GbInitialization.Visible = false;
                GbAnalogInputs.Enabled = true;
                GbAnalogInputsHex.Visible = true;
                GbRange.Visible = true;
            }
        }

        private void readnastaveni()
        {
        
            CreateAndRegisterVariables100(4, 2);
            mDriver.UpdateItem(mStatusItem);

            // The first range register packs AI1..AI4 as one nibble each, AI1 in the lowest. Codes
            // 0xA..0xF select -10+10V, -5+5V, -1+1V, -0.5+0.5V, -0.15+0.15V and -20+20mA. For each
            // channel, r holds the full span and d holds the half-span used to center readings on
            // zero.
            long i = m100Variables[0].GetInt64(0, out attributes, ValueTransformation.UserFormat);

            //AI1
            if ((i & 0x0000000f) == 0x0000000a)
            {
                r1 = 20;
                d1 = 10;
                this.CbRangeAI1.Text = "-10+10V";
                AnalogInputsUnit1.Text = "V";

            }
            if ((i & 0x0000000f) == 0x0000000b)
            {
                r1 = 10;
                d1 = 5;
                this.CbRangeAI1.Text = "-5+5V";
                AnalogInputsUnit1.Text = "V";
            }
            if ((i & 0x0000000f) == 0x0000000c)
            {
                r1 = 2;
                d1 = 1;
                this.CbRangeAI1.Text = "-1+1V";
                AnalogInputsUnit1.Text = "V";
            }
            if ((i & 0x0000000f) == 0x0000000d)
            {
                r1 = 1;
                d1 = 0.5;
                this.CbRangeAI1.Text = "-0.5+0.5V";
                AnalogInputsUnit1.Text = "V";
            }
            if ((i & 0x0000000f) == 0x0000000e)
            {
                r1 = 0.3;
                d1 = 0.15;
                this.CbRangeAI1.Text = "-0.15+0.15V";
                AnalogInputsUnit1.Text = "V";
            }
            if ((i & 0x0000000f) == 0x0000000f)
            {
                r1 = 40;
                d1 = 20;
                this.CbRangeAI1.Text = "-20+20mA";
                AnalogInputsUnit1.Text = "mA";
            }

            //AI2
            if ((i & 0x000000f0) == 0x000000a0)
            {
                r2 = 20;
                d2 = 10;
                this.CbRangeAI2.Text = "-10+10V";
                AnalogInputsUnit2.Text = "V";
            }
            if ((i & 0x000000f0) == 0x000000b0)
            {
                r2 = 10;
                d2 = 5;
                this.CbRangeAI2.Text = "-5+5V";
                AnalogInputsUnit2.Text = "V";
            }
            if ((i & 0x000000f0) == 0x000000c0)
            {
                r2 = 2;
                d2 = 1;
                this.CbRangeAI2.Text = "-1+1V";
                AnalogInputsUnit2.Text = "V";
            }
            if ((i & 0x000000f0) == 0x000000d0)
            {
                r2 = 1;
                d2 = 0.5;
                this.CbRangeAI2.Text = "-0.5+0.5V";
                AnalogInputsUnit2.Text = "V";
            }
            if ((i & 0x000000f0) == 0x000000e0)
            {
                r2 = 0.3;
                d2 = 0.15;
                this.CbRangeAI2.Text = "-0.15+0.15V";
                AnalogInputsUnit2.Text = "V";
            }
            if ((i & 0x000000f0) == 0x000000f0)
            {
                r2 = 40;
                d2 = 20;
                this.CbRangeAI2.Text = "-20+20mA";
                AnalogInputsUnit2.Text = "mA";
            }

            //AI3
            if ((i & 0x00000F00) == 0x00000A00)
            {
                r3 = 20;
                d3 = 10;
                this.CbRangeAI3.Text = "-10+10V";
                AnalogInputsUnit3.Text = "V";
            }
            if ((i & 0x00000F00) == 0x00000B00)
            {
                r3 = 10;
                d3 = 5;
                this.CbRangeAI3.Text = "-5+5V";
                AnalogInputsUnit3.Text = "V";
            }
            if ((i & 0x00000F00) == 0x00000C00)
            {
                r3 = 2;
                d3 = 1; ;
                this.CbRangeAI3.Text = "-1+1V";
                AnalogInputsUnit3.Text = "V";
            }
            if ((i & 0x00000F00) == 0x00000D00)
            {
                r3 = 1;
                d3 = 0.5;
                this.CbRangeAI3.Text = "-0.5+0.5V";
                AnalogInputsUnit3.Text = "V";
            }
            if ((i & 0x00000F00) == 0x00000E00)
            {
                r3 = 0.3;
                d3 = 0.15;
                this.CbRangeAI3.Text = "-0.15+0.15V";
                AnalogInputsUnit3.Text = "V";
            }
            if ((i & 0x00000F00) == 0x00000F00)
            {
                r3 = 40;
                d3 = 20;
                this.CbRangeAI3.Text = "-20+20mA";
                AnalogInputsUnit3.Text = "mA";
            }

            //AI4
            if ((i & 0x0000F000) == 0x0000a000)
            {
                r4 = 20;
                d4 = 10;
                this.CbRangeAI4.Text = "-10+10V";
                AnalogInputsUnit4.Text = "V";
            }
            if ((i & 0x0000F000) == 0x0000b000)
            {
                r4 = 10;
                d4 = 5;
                this.CbRangeAI4.Text = "-5+5V";
                AnalogInputsUnit4.Text = "V";
            }
            if ((i & 0x0000F000) == 0x0000c000)
            {
                r4 = 2;
                d4 = 1;
                this.CbRangeAI4.Text = "-1+1V";
                AnalogInputsUnit4.Text = "V";
            }
            if ((i & 0x0000F000) == 0x0000d000)
            {
                r4 = 1;
                d4 = 0.5;
                this.CbRangeAI4.Text = "-0.5+0.5V";
                AnalogInputsUnit4.Text = "V";
            }
            if ((i & 0x0000F000) == 0x0000e000)
            {
                r4 = 0.3;
                d4 = 0.15;
                this.CbRangeAI4.Text = "-0.15+0.15V";
                AnalogInputsUnit4.Text = "V";
            }
            if ((i & 0x0000F000) == 0x0000f000)
            {
                r4 = 40;
                d4 = 20;
                this.CbRangeAI4.Text = "-20+20mA";
                AnalogInputsUnit4.Text = "mA";
            }


            // The second range register holds AI5..AI8 in the same nibble order. Only the five
            // voltage codes 0xA..0xE are handled, so a 0xF nibble leaves that channel's values
            // unchanged.
            i = m100Variables[1].GetInt64(0, out attributes, ValueTransformation.UserFormat);

            //AI5
            if ((i & 0x0000000f) == 0x0000000a)
            {
                // The AI5..AI8 branches set no unit label, so those units keep whatever text they
                // already had.
                r5 = 20;
                d5 = 10;
                this.CbRangeAI5.Text = "-10+10V";
            }
            if ((i & 0x0000000f) == 0x0000000b)
            {
                r5 = 10;
                d5 = 5;
                this.CbRangeAI5.Text = "-5+5V";
            }
            if ((i & 0x0000000f) == 0x0000000c)
            {
                r5 = 2;
                d5 = 1;
                this.CbRangeAI5.Text = "-1+1V";
            }
            if ((i & 0x0000000f) == 0x0000000d)
            {
                r5 = 1;
                d5 = 0.5;
                this.CbRangeAI5.Text = "-0.5+0.5V";
            }
            if ((i & 0x0000000f) == 0x0000000e)
            {
                r5 = 0.3;
                d5 = 0.15;
                this.CbRangeAI5.Text = "-0.15+0.15V";
            }
          
            //AI6
            if ((i & 0x000000f0) == 0x000000a0)
            {
                r6 = 20;
                d6 = 10;
                this.CbRangeAI6.Text = "-10+10V";
            }
            if ((i & 0x000000f0) == 0x000000b0)
            {
                r6 = 10;
                d6 = 5;
                this.CbRangeAI6.Text = "-5+5V";
            }
            if ((i & 0x000000f0) == 0x000000c0)
            {
                r6 = 2;
                d6 = 1;
                this.CbRangeAI6.Text = "-1+1V";
            }
            if ((i & 0x000000f0) == 0x000000d0)
            {
                r6 = 1;
                d6 = 0.5;
                this.CbRangeAI6.Text = "-0.5+0.5V";
            }
            if ((i & 0x000000f0) == 0x000000e0)
            {
                r6 = 0.3;
                d6 = 0.15;
                this.CbRangeAI6.Text = "-0.15+0.15V";
            }
            //AI7
            if ((i & 0x00000F00) == 0x00000A00)
            {
                r7 = 20;
                d7 = 10;
                this.CbRangeAI7.Text = "-10+10V";
            }
            if ((i & 0x00000F00) == 0x00000B00)
            {
                r7 = 10;
                d7 = 5;
                this.CbRangeAI7.Text = "-5+5V";
            }
            if ((i & 0x00000F00) == 0x00000C00)
            {
                r7 = 2;
                d7 = 1;
                this.CbRangeAI7.Text = "-1+1V";
            }
            if ((i & 0x00000F00) == 0x00000D00)
            {
                r7 = 1;
                d7 = 0.5;
                this.CbRangeAI7.Text = "-0.5+0.5V";
            }
            if ((i & 0x00000F00) == 0x00000E00)
            {
                r7 = 0.3;
                d7 = 0.15;
                this.CbRangeAI7.Text = "-0.15+0.15V";
            }

            //AI8
            if ((i & 0x0000F000) == 0x0000a000)
            {
                r8 = 20;
                d8 = 10;
                this.CbRangeAI8.Text = "-10+10V";
            }
            if ((i & 0x0000F000) == 0x0000b000)
            {
                r8 = 10;
                d8 = 5;
                this.CbRangeAI8.Text = "-5+5V";
            }
            if ((i & 0x0000F000) == 0x0000c000)
            {
                r8 = 2;
                d8 = 1;
                this.CbRangeAI8.Text = "-1+1V";
            }
            if ((i & 0x0000F000) == 0x0000d000)
            {
                r8 = 1;
                d8 = 0.5;
                this.CbRangeAI8.Text = "-0.5+0.5V";
            }
            if ((i & 0x0000F000) == 0x0000e000)
            {
                r8 = 0.3; d8 = 0.15;
                this.CbRangeAI8.Text = "-0.15+0.15V";
            }

            CreateAndRegisterVariables(14);
            mDriver.UpdateItem(mStatusItem);

            // The status register keeps one enable bit per channel, bit 0 for AI1 through bit 7
            // for AI8. This block runs after the range decoding, so a clear bit overrides whatever
            // range was shown with the disabled entry and "x" labels.
            i = mStatus.GetInt64(0, out attributes, ValueTransformation.UserFormat);

            if ((i & 0x0000000001) == 0x0000000000)
            {
                this.CbRangeAI1.SelectedIndex = 6;
                AnalogInputsUnit1.Text = "x";
                AnalogInputsValue1.Text = "x";
            }
             if ((i & 0x0000000002) == 0x0000000000)
            {
                this.CbRangeAI2.SelectedIndex = 6;
                AnalogInputsUnit2.Text = "x";
                AnalogInputsValue2.Text = "x";
            }
             if ((i & 0x0000000004) == 0x0000000000)
            {
                this.CbRangeAI3.SelectedIndex = 6;
                AnalogInputsUnit3.Text = "x";
                AnalogInputsValue3.Text = "x";
            }
             if ((i & 0x0000000008) == 0x0000000000)
            {
                this.CbRangeAI4.SelectedIndex = 6;
                AnalogInputsUnit4.Text = "x";
                AnalogInputsValue4.Text = "x";
            }
             if ((i & 0x0000000010) == 0x0000000000)
            {
                this.CbRangeAI5.SelectedIndex = 5;
                AnalogInputsUnit5.Text = "x";
                AnalogInputsValue5.Text = "x";
            }
            if ((i & 0x0000000020) == 0x0000000000)
            {
                this.CbRangeAI6.SelectedIndex = 5;
                AnalogInputsUnit6.Text = "x";
                AnalogInputsValue6.Text = "x";
            }
            if ((i & 0x0000000040) == 0x0000000000)
            {
                this.CbRangeAI7.SelectedIndex = 5;
                AnalogInputsUnit7.Text = "x";
                AnalogInputsValue7.Text = "x";
            }
            if ((i & 0x0000000080) == 0x0000000000)
            {
                this.CbRangeAI8.SelectedIndex = 5;
                AnalogInputsUnit8.Text = "x";
                AnalogInputsValue8.Text = "x";
            }        
        }

        private void writealltoeeprom()
        {
            ReadingTimer.Enabled = false;
            SetMaskValue(0x00000001, 1, 2);
            SetMaskValue(0x00000000, 0, 3);
            string message = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
            string title = "Writing to EEPROM finished";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result = MessageBox.Show(message, title, buttons);
            ReadingTimer.Enabled = true;
        }

        private void Form500_Load(object sender, System.EventArgs e)
        {
            bordersize = SystemInformation.FrameBorderSize.Width;
            realadresamodulu500 = FormTransferChannel.adress;
            readsettings();
            createresumedata();
            ReadingTimer.Enabled = true;
           
        }

        private void Form500_FormClosed(object sender, FormClosedEventArgs e)
        {
            ReadingTimer.Enabled = false;
            frmTransfer.BlockRemove(realadresamodulu500);
            Popis popis = new Popis();
            popis.Remove(channel, realadresamodulu500);
        }

        private void Form500_KeyDown(object sender, KeyEventArgs e)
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
                // Help topic 400 is opened from the .chm file in the application's startup folder.
                Help.ShowHelp(this, Application.StartupPath.ToString() + "\\modcomtool.chm", HelpNavigator.TopicId, "400");
            }
        }

        private void CbNewAddress_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Address 0 and anything above 255 are rejected. Text that does not parse, or that
                // overflows Int16, throws and is caught, and in every rejected case the last
                // accepted text is put back. Only the low byte, mask 0xFF at index 3, is written.
                if (Convert.ToInt16(CbNewAddress.Text) > 255 || Convert.ToInt16(CbNewAddress.Text) <= 0)
                {
                    this.CbNewAddress.Text = lastvalue;
                }
                else
                {
                    ushort i = (ushort)Convert.ToInt16(CbNewAddress.Text);
                    SetMaskValue(0x000000FF, i, 3);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception)
            {
                this.CbNewAddress.Text = lastvalue;
            }    
        }

        private void CbNewAddress_Enter(object sender, System.EventArgs e)
        {           
            // This records the text on entry so a rejected edit can return to it.
            lastvalue = CbNewAddress.Text;
        }

        private void CbNewAddress_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            //enter press
            if (e.KeyCode == Keys.Return)
            {         
                try
                {
                    if (Convert.ToInt16(CbNewAddress.Text) > 255 || Convert.ToInt16(CbNewAddress.Text) <= 0)
                    {
                        this.CbNewAddress.Text = lastvalue;
                    }
                    else
                    {
                        ushort adresa = (ushort)Convert.ToInt16(CbNewAddress.Text);
                        SetMaskValue(0x000000FF, adresa, 3);
                        lastvalue = CbNewAddress.Text;
                    }
                }
                catch (Exception)
                {
                    this.CbNewAddress.Text = lastvalue;
                }
            }
        }

        private void CbNewAddress_Leave(object sender, System.EventArgs e)
        {           
             try
                {
                    if (Convert.ToInt16(CbNewAddress.Text) > 255 || Convert.ToInt16(CbNewAddress.Text) <= 0)
                    {
                        this.CbNewAddress.Text = lastvalue;
                    }
                    else
                    {
                        ushort i = (ushort)Convert.ToInt16(CbNewAddress.Text);
                        SetMaskValue(0x000000FF, i, 3);
                        lastvalue = CbNewAddress.Text;
                    }
                }
                catch (Exception)
                {
                    this.CbNewAddress.Text = lastvalue;
                }
            }

        private void createresumedata()
        {
            // The table is 3 by 8. Row 0 holds the channel, module address, form title and the
            // channel count of 8. Row 1 holds the eight input names. Row 2 is left null.
            String[,] GeneratedTable = new String[3, 8];
            GeneratedTable[0, 0] = channel.ToString();
            GeneratedTable[0, 1] = realadresamodulu500.ToString();
            GeneratedTable[0, 2] = this.Text;
            GeneratedTable[0, 3] = "8";

            GeneratedTable[1, 0] = "AI1";
            GeneratedTable[1, 1] = "AI2";
            GeneratedTable[1, 2] = "AI3";
            GeneratedTable[1, 3] = "AI4";
            GeneratedTable[1, 4] = "AI5";
            GeneratedTable[1, 5] = "AI6";
            GeneratedTable[1, 6] = "AI7";
            GeneratedTable[1, 7] = "AI8";

            FormMain.FormResume.Add(GeneratedTable);
        }

        private void graphToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            graph_demo.FormGraph FormGraph = new graph_demo.FormGraph();
            FormGraph.Show();
        }

        private void writeAllToEepromToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            writealltoeeprom();
        }

        private void closeToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void createRegisterFileToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            FormRegisterList formregisterlist = new FormRegisterList(frmTransfer, LbModul.Text, realadresamodulu500, channel, false);
            formregisterlist.Show();
        }

        private void openSettingFileToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            FormRegisterList formregisterlist = new FormRegisterList(frmTransfer, LbModul.Text, realadresamodulu500, channel, true);
            formregisterlist.Show();
        }

        private void refreshToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            readsettings();
        }

        private void PbMinSize_Click(object sender, EventArgs e)
        {
            ChangeFormSize(310, 300);
            PbMinSize.Visible = false;
            PbMaxSize.Visible = true;
            GbInitialization.Visible = false;
        }

        private void PbMaxSize_Click(object sender, EventArgs e)
        {
            ChangeFormSize(625, 300);
            PbMaxSize.Visible = false;
            PbMinSize.Visible = true;

            // The initialization group is shown, and the extra height added, only when the user is
            // "service".
            if (FormMain.programuser == "service")
            {
                ChangeFormSize(625, 455);
                GbInitialization.Visible = true;
            }

        }

        private void ReadingTimer_Tick(object sender, System.EventArgs e)
        {
            // The tick starts by reading register 3 for link state and register 2 for the INIT
            // flag. Its ErrorValue of 1 is the only signal shown for a disconnected module.
            Register register  = new Register(channel, realadresamodulu500,3);
            Register init = new Register(channel, realadresamodulu500,2);
            Popis popis = new Popis();

            if (register.ErrorValue ==1)
            {
                toolStripStatusSTATUS.BackColor = System.Drawing.Color.Red;
                toolStripStatusSTATUS.Text = "Disconnected!";
            }
            else 
            {
                toolStripStatusSTATUS.BackColor = System.Drawing.Color.Transparent;
                toolStripStatusSTATUS.Text = "Connected...";
            }
         
            // Bit 0x100 of register 2 decides whether the INIT indicator is shown.
            if ((init.LongValue & 0x00000100) == 0x00000000)
            {
                toolStripStatusINIT.Visible = false;
            }
            else
            {
                toolStripStatusINIT.Visible = true;
            }

            // The monitor on the form stays held for the whole run of register reads and label
            // updates. If any read or conversion throws, Exit is never reached and the lock stays
            // held.
            System.Threading.Monitor.Enter(this);

            register.Update(channel, realadresamodulu500, 7);
            // Raw counts 0..65535 map linearly onto the selected span and are shifted by the
            // half-span, so the value is (r/65535)*raw - d. On the -10+10V range (r=20, d=10), raw
            // 0 gives -10.000, raw 65535 gives +10.000 and raw 32768 gives about +0.0002.
            q1 = ((r1 / 65535) * (register.LongValue) - d1);
            this.AnalogInputsValue1.Text = String.Format("{0:F3}", q1);
            this.LbAnalogInputsHexAI1.Text = String.Format("{0:X}", register.LongValue);
            popis.Update(channel, realadresamodulu500, this.AnalogInputsValue1.Text, 0);

            // On the two smallest voltage ranges the value sent to popis is divided by 1000 and
            // printed with six decimals, so 0.123 on screen goes out as 0.000123. The plain value
            // sent just above is overwritten in those two cases.
            if (this.CbRangeAI1.Text == "-0.5+0.5V")
            {
                popis.Update(channel, realadresamodulu500, String.Format("{0:F6}", (q1 / 1000)), 0);
            }
            else if (this.CbRangeAI1.Text == "-0.15+0.15V")
            {
                popis.Update(channel, realadresamodulu500, String.Format("{0:F6}", (q1 / 1000)), 0);
            }
            else if (this.CbRangeAI1.SelectedIndex == 6)
            {
                AnalogInputsValue1.Text = "x";
                LbAnalogInputsHexAI1.Text = "x";
                popis.Update(channel, realadresamodulu500, String.Format("{0:F6}", (0)), 0);
            }

            register.Update(channel, realadresamodulu500, 8);
            q2 = ((r2 / 65535) * (register.LongValue) - d2);
            this.AnalogInputsValue2.Text = String.Format("{0:F3}", q2);
            this.LbAnalogInputsHexAI2.Text = String.Format("{0:X}", register.LongValue);
            popis.Update(channel, realadresamodulu500, this.AnalogInputsValue2.Text, 1);

            if (this.CbRangeAI2.Text == "-0.5+0.5V")
            {
                popis.Update(channel, realadresamodulu500, String.Format("{0:F6}", (q2 / 1000)), 1);
            }
            else if (this.CbRangeAI2.Text == "-0.15+0.15V")
            {
                popis.Update(channel, realadresamodulu500, String.Format("{0:F6}", (q2 / 1000)), 1);
            }
            else if (this.CbRangeAI2.SelectedIndex == 6)
            {
                AnalogInputsValue2.Text = "x";
                LbAnalogInputsHexAI2.Text = "x";
                popis.Update(channel, realadresamodulu500, String.Format("{0:F6}", (0)), 1);
            }

            register.Update(channel, realadresamodulu500, 9);
            q3 = ((r3 / 65535) * (register.LongValue) - d3);
            this.AnalogInputsValue3.Text = String.Format("{0:F3}", q3);
            this.LbAnalogInputsHexAI3.Text = String.Format("{0:X}", register.LongValue);
            popis.Update(channel, realadresamodulu500, this.AnalogInputsValue3.Text, 2);

            if (this.CbRangeAI3.Text == "-0.5+0.5V")
            {
                popis.Update(channel, realadresamodulu500, String.Format("{0:F6}", (q3 / 1000)), 2);
            }
            else if (this.CbRangeAI3.Text == "-0.15+0.15V")
            {
                popis.Update(channel, realadresamodulu500, String.Format("{0:F6}", (q3 / 1000)), 2);
            }
            else if (this.CbRangeAI3.SelectedIndex == 6)
            {
                this.AnalogInputsValue3.Text = "x";
                this.LbAnalogInputsHexAI3.Text = "x";
                popis.Update(channel, realadresamodulu500, String.Format("{0:F6}", (0)), 2);
            }

            register.Update(channel, realadresamodulu500, 10);
            q4 = ((r4 / 65535) * (register.LongValue) - d4);
            this.AnalogInputsValue4.Text = String.Format("{0:F3}", q4);
            this.LbAnalogInputsHexAI4.Text = String.Format("{0:X}", register.LongValue);
            popis.Update(channel, realadresamodulu500, this.AnalogInputsValue4.Text, 3);

            if (this.CbRangeAI4.Text == "-0.5+0.5V")
            {
                popis.Update(channel, realadresamodulu500, String.Format("{0:F6}", (q4 / 1000)), 3);
            }
            else if (this.CbRangeAI4.Text == "-0.15+0.15V")
            {
                popis.Update(channel, realadresamodulu500, String.Format("{0:F6}", (q4 / 1000)), 3);
            }
            else if (this.CbRangeAI4.SelectedIndex == 6)
            {
                this.AnalogInputsValue4.Text = "x";
                this.LbAnalogInputsHexAI4.Text = "x";
                popis.Update(channel, realadresamodulu500, String.Format("{0:F6}", (0)), 3);
            }

            register.Update(channel, realadresamodulu500, 11);
            q5 = ((r5 / 65535) * (register.LongValue) - d5);
            this.AnalogInputsValue5.Text = String.Format("{0:F3}", q5);
            this.LbAnalogInputsHexAI5.Text = String.Format("{0:X}", register.LongValue);
            popis.Update(channel, realadresamodulu500, this.AnalogInputsValue5.Text, 4);

            if (this.CbRangeAI5.Text == "-0.5+0.5V")
            {
                popis.Update(channel, realadresamodulu500, String.Format("{0:F6}", (q5 / 1000)), 4);
            }
            else if (this.CbRangeAI5.Text == "-0.15+0.15V")
            {
                popis.Update(channel, realadresamodulu500, String.Format("{0:F6}", (q5 / 1000)), 4);
            }
            else if (this.CbRangeAI5.SelectedIndex == 5)
            {
                this.AnalogInputsValue5.Text = "x";
                this.LbAnalogInputsHexAI5.Text = "x";
                popis.Update(channel, realadresamodulu500, String.Format("{0:F6}", (0)), 4);
            }

            register.Update(channel, realadresamodulu500, 12);
            q6 = ((r6 / 65535) * (register.LongValue) - d6);
            this.AnalogInputsValue6.Text = String.Format("{0:F3}", q6);
            this.LbAnalogInputsHexAI6.Text = String.Format("{0:X}", register.LongValue);
            popis.Update(channel, realadresamodulu500, this.AnalogInputsValue6.Text, 5);

            if (this.CbRangeAI6.Text == "-0.5+0.5V")
            {
                popis.Update(channel, realadresamodulu500, String.Format("{0:F6}", (q6 / 1000)), 5);
            }
            else if (this.CbRangeAI6.Text == "-0.15+0.15V")
            {
                popis.Update(channel, realadresamodulu500, String.Format("{0:F6}", (q6 / 1000)), 5);
            }
            else if (this.CbRangeAI6.SelectedIndex == 5)
            {
                this.AnalogInputsValue6.Text = "x";
                this.LbAnalogInputsHexAI6.Text = "x";
                popis.Update(channel, realadresamodulu500, String.Format("{0:F6}", (0)), 5);
            }


            register.Update(channel, realadresamodulu500, 13);
            q7 = ((r7 / 65535) * (register.LongValue) - d7);
            this.AnalogInputsValue7.Text = String.Format("{0:F3}", q7);
            this.LbAnalogInputsHexAI7.Text = String.Format("{0:X}", register.LongValue);
            popis.Update(channel, realadresamodulu500, this.AnalogInputsValue7.Text, 6);

            if (this.CbRangeAI7.Text == "-0.5+0.5V")
            {
                popis.Update(channel, realadresamodulu500, String.Format("{0:F6}", (q7 / 1000)), 6);
            }
            else if (this.CbRangeAI7.Text == "-0.15+0.15V")
            {
                popis.Update(channel, realadresamodulu500, String.Format("{0:F6}", (q7 / 1000)), 6);
            }
            else if (this.CbRangeAI7.SelectedIndex == 5)
            {
                this.AnalogInputsValue7.Text = "x";
                this.LbAnalogInputsHexAI7.Text = "x";
                popis.Update(channel, realadresamodulu500, String.Format("{0:F6}", (0)), 6);
            }

            register.Update(channel, realadresamodulu500, 14);
            q8 = ((r8 / 65535) * (register.LongValue) - d8);
            this.AnalogInputsValue8.Text = String.Format("{0:F3}", q8);
            this.LbAnalogInputsHexAI8.Text = String.Format("{0:X}", register.LongValue);
            popis.Update(channel, realadresamodulu500, this.AnalogInputsValue8.Text, 7);

            if (this.CbRangeAI8.Text == "-0.5+0.5V")
            {
                popis.Update(channel, realadresamodulu500, String.Format("{0:F6}", (q8 / 1000)), 7);
            }
            else if (this.CbRangeAI8.Text == "-0.15+0.15V")
            {
                popis.Update(channel, realadresamodulu500, String.Format("{0:F6}", (q8 / 1000)), 7);
            }
            else if (this.CbRangeAI8.SelectedIndex == 5)
            {
                this.AnalogInputsValue8.Text = "x";
                this.LbAnalogInputsHexAI8.Text = "x";
                popis.Update(channel, realadresamodulu500, String.Format("{0:F6}", (0)), 7);
            }

            register.Update(channel, realadresamodulu500, 16);
            uptime = Convert.ToInt64(register.LongValue);
            register.Update(channel, realadresamodulu500, 17);
            // Uptime is spread over two 16-bit registers, low word 16 and high word 17. For
            // example, low 0x0010 and high 0x0002 give 2*65536 + 16 = 131088.
            toolStripStatusUPTIME.Text = Convert.ToString(uptime + Convert.ToInt64(register.LongValue << 16));
            
            register.Update(channel, realadresamodulu500, 18);
            uptime = Convert.ToInt64(register.LongValue);
            register.Update(channel, realadresamodulu500, 19);
            // Register 18 is shown before the slash and register 19 after it. The uptime variable
            // is reused here only as a temporary holder.
            toolStripStatusEEPROMWRITE.Text = Convert.ToString(uptime)+ "/" + Convert.ToString(register.LongValue);

            System.Threading.Monitor.Exit(this);
         }

        private void CbBaudrate_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // While allowwrite is false, selection changes are not sent to the module.
            if (allowwrite)
            {
                if (this.CbBaudrate.Text == "1200")
                {
                    br = 0x0a;
                }

                if (this.CbBaudrate.Text == "2400")
                {
                    br = 0x0b;
                }

                if (this.CbBaudrate.Text == "4800")
                {
                    br = 0x0c;
                }

                if (this.CbBaudrate.Text == "9600")
                {
                    br = 0x0d;
                }

                if (this.CbBaudrate.Text == "19200")
                {
                    br = 0x0e;
                }

                if (this.CbBaudrate.Text == "38400")
                {
                    br = 0x0f;
                }

                if (this.CbBaudrate.Text == "57600")
                {
                    br = 0x10;
                }

                if (this.CbBaudrate.Text == "115200")
                {
                    br = 0x11;
                }

                // The baud code goes into the high byte of index 3 through mask 0xFF00, next to
                // the address in the low byte. For 9600, code 0x0D becomes 0x0D00. Any text not in
                // the list reuses the previous br.
                ushort i = Convert.ToUInt16(br << 8);
                SetMaskValue(0x0000FF00, i, 3);
                CbBaudrate.BackColor = SystemColors.Window;
            }
        }

        private void ChangeFormSize(int width, int height)
        {
            // Both minimum and maximum size are pinned to one value, so the user cannot resize the
            // form. The border width is added only to the width.
            this.MinimumSize = new Size(width + FormMain.BorderWidth, height);
            this.MaximumSize = MinimumSize;
            Size = MinimumSize;
        }

        private void BtInitialization_Click(object sender, System.EventArgs e)
        {
            this.TbInfo.Text = "";
            // Polling is paused before the EEPROM initialization, and this handler never turns it
            // back on. Bit 0x400 of vysledek marks a successful initialization. Recalibration runs
            // only after that success, and only when at least one range box is checked.
            ReadingTimer.Enabled = false;
            iniceprom();
            readiniceprom();
            
            if ((Convert.ToInt32(vysledek) & 0x0400) > 0)
            {
                readsettings();
                this.Refresh();
                this.TbInfo.AppendText("Initialization eeprom: OK!\r\n");

                if (ChBRange10_10V.Checked || ChBRange5_5V.Checked || ChBRange1_1V.Checked || ChBRange05_05V.Checked || ChBRange015_015V.Checked || ChBRange20_20mA.Checked)
                {
                   
                    kalibrujnove();
                }
            }
            else
            {
                this.Refresh();
                this.TbInfo.AppendText("Initialization eeprom: ERROR!\r\n");
            }          
        }

        private void BtWriteAllToEeprom_Click(object sender, System.EventArgs e)
        {
            writealltoeeprom();
        }

        private void iniceprom()//inic eep
        {
            CreateAndRegisterVariables(2);

            long hodnota = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Scaled);
            hodnota = 16;
            mStatus.SetInt64Value(ValueSelection.WriteValue, hodnota, attributes, ValueTransformation.Scaled);
            // The item is written once more inside each check. A successful check therefore still
            // sends the command twice, and each retry sends it two more times.
            mDriver.WriteItem(mStatusItem);

            Boolean kontrolace = !mDriver.WriteItem(mStatusItem);
            if (kontrolace)
            {
                TbInfo.AppendText("Com error 1... write once more!(write inic. eeprom)\r\n");
                mDriver.WriteItem(mStatusItem);
                kontrolace = !mDriver.WriteItem(mStatusItem);
            }
            if (kontrolace)
            {
                TbInfo.AppendText("Com error 2... write once more!(write inic. eeprom)\r\n");
                mDriver.WriteItem(mStatusItem);
                kontrolace = !mDriver.WriteItem(mStatusItem);

            }
            if (kontrolace)
            {
                TbInfo.AppendText("Com error 3... write once more!(write inic. eeprom)\r\n");
            }

        }

        private void readiniceprom()//cten inic eep
        {
            CreateAndRegisterVariables(2);

            mDriver.UpdateItem(mStatusItem);
                // The raw, unscaled value is used so that the 0x400 bit test is done on the actual
                // register contents.
                vysledek = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Raw).ToString();
                // A read counts as failed only when ChannelLogicError is set in the quality. After
                // the third attempt, vysledek holds whatever the last read returned.
                Boolean kontrolace = (attributes.Quality & RuntimeValueQualities.ChannelLogicError) == RuntimeValueQualities.ChannelLogicError;
                if (kontrolace)
                {
                    TbInfo.AppendText("Com error 1... read once more!(read inic. eeprom)\r\n");
                    CreateAndRegisterVariables(2);
                    mDriver.UpdateItem(mStatusItem);
                    vysledek = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Raw).ToString();
                    kontrolace = (attributes.Quality & RuntimeValueQualities.ChannelLogicError) == RuntimeValueQualities.ChannelLogicError;
                }
                if (kontrolace)
                {
                    TbInfo.AppendText("Com error 2... read once more!(read inic. eeprom)\r\n");
                    CreateAndRegisterVariables(2);
                    mDriver.UpdateItem(mStatusItem);
                    vysledek = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Raw).ToString();
                    mDriver.UpdateItem(mStatusItem);
                    kontrolace = (attributes.Quality & RuntimeValueQualities.ChannelLogicError) == RuntimeValueQualities.ChannelLogicError;
                }
                if (kontrolace)
                {
                    TbInfo.AppendText("Com error 3... write once more!(read inic. eeprom)\r\n");
                }

        }

        private void kalibrujnove()
        {
            Boolean kalibratorpripojen = false;
            // Without the -10+10 V range the first run makes the calibrator object here.
            if (kalibrator == null && !ChBRange10_10V.Checked)
            {
                kalibrator = new Calib();
            }
            do
            {
                // -10+10

                if (ChBRange10_10V.Checked)
                {
                    this.Refresh();
                    SetMaskValue(0xFFFF, 43690, 4);
                    SetMaskValue(0xFFFF, 43690, 5);
                    // A new Calib instance is created on each run inside the -10+10 V branch.
                    // Later ranges use the field as it stands, so if that branch is unchecked they
                    // use the one of an earlier run, or the one made at the start of the first.
                    kalibrator = new Calib();
                    if (!kalibrator.SET("U", 0))
                    {
                        break;
                    }
                    povolenikal();
                    offsetkalib();       
                    if(!kalibrator.SET("U", 10))
                    {
                        break;
                    }
                    povolenikal();
                    spankalib();
                    if (!kalibrator.SET("U", 5))
                    {
                        break;
                    }
                    hodnotachannelu(6);
                    Double cislo2 = Convert.ToDouble(vysledek);
                    //-10 10     -15 15

                    Double rozsah2 = 20;
                    Double rozsah3 = 15;
                    Double vysledek2 = rozsah3 - (rozsah2 / 65535) * cislo2;

                    String casova = String.Format("{0:F6}", vysledek2);

                    Double absdev = cislo2 - 49150;
                    absdev = Math.Abs(absdev);

                    if (absdev < 10)
                    {
                        TbInfo.AppendText("Range: -10+10 V, Deviation: " + absdev.ToString() + ", Abs.mistake: " + casova + " V |OK|\r\n");
                    }
                    else
                    {
                        TbInfo.AppendText("Range: -10+10 V, Deviation: " + absdev.ToString() + ", Abs.mistake: " + casova + " V |BAD|\r\n");
                    }
                }
                //-5+5
                if (ChBRange5_5V.Checked)
                {
                    this.Refresh();
                    SetMaskValue(0xFFFF, 48059, 4);
                    SetMaskValue(0xFFFF, 48059, 5);
                    if (!kalibrator.SET("U", 0))
                    {
                        break;
                    }
                    povolenikal();
                    offsetkalib();
                    if (!kalibrator.SET("U", 5))
                    {
                        break;
                    }
                    povolenikal();
                    spankalib();
                    if (!kalibrator.SET("U", 2.5))
                    {
                        break;
                    }
                    hodnotachannelu(6);
                    Double cislo2 = Convert.ToDouble(vysledek);

                    Double rozsah2 = 10;
                    Double rozsah3 = 7.5;
                    Double vysledek2 = rozsah3 - (rozsah2 / 65535) * cislo2;

                    String casova = String.Format("{0:F6}", vysledek2);

                    Double absdev = cislo2 - 49150;
                    absdev = Math.Abs(absdev);

                    // These limits (30, 60) are wider than the 10 counts the serial-port version
                    // uses for the same ranges.
                    if (absdev < 30)
                    {
                        TbInfo.AppendText("Range: -5+5 V, Deviation: " + absdev.ToString() + ", Abs.mistake: " + casova + " V |OK|\r\n");
                    }
                    else
                    {
                        TbInfo.AppendText("Range: -5+5 V, Deviation: " + absdev.ToString() + ", Abs.mistake: " + casova + " V |BAD|\r\n");
                    }
                }
                this.Refresh();
                //-1+1

                if (ChBRange1_1V.Checked)
                {
                    this.Refresh();
                    SetMaskValue(0xFFFF, 52428, 4);
                    SetMaskValue(0xFFFF, 52428, 5);
                    if (!kalibrator.SET("U", 0))
                    {
                        break;
                    }
                    povolenikal();
                    offsetkalib();
                    if (!kalibrator.SET("U", 1))
                    {
                        break;
                    }
                    povolenikal();
                    spankalib();
                    if (!kalibrator.SET("U", 0.5))
                    {
                        break;
                    }
                    hodnotachannelu(6);
                    Double cislo2 = Convert.ToDouble(vysledek);

                    Double rozsah2 = 2;
                    Double rozsah3 = 1.5;
                    Double vysledek2 = rozsah3 - (rozsah2 / 65535) * cislo2;

                    String casova = String.Format("{0:F6}", vysledek2);

                    Double absdev = cislo2 - 49150;
                    absdev = Math.Abs(absdev);

                    if (absdev < 60)
                    {
                        TbInfo.AppendText("Range: -1+1 V, Deviation: " + absdev.ToString() + ", Abs.mistake: " + casova + " V |OK|\r\n");
                    }
                    else
                    {
                        TbInfo.AppendText("Range: -1+1 V, Deviation: " + absdev.ToString() + ", Abs.mistake: " + casova + " V |BAD|\r\n");
                    }
                }
                this.Refresh();
                //-0.5+0.5
                if (ChBRange05_05V.Checked)
                {
                    this.Refresh();
                    SetMaskValue(0xFFFF, 56797, 4);
                    SetMaskValue(0xFFFF, 56797, 5);
                    if (!kalibrator.SET("U", 0))
                    {
                        break;
                    }
                    povolenikal();
                    offsetkalib();
                    if (!kalibrator.SET("U", 0.5))
                    {
                        break;
                    }
                    povolenikal();
                    spankalib();
                    if (!kalibrator.SET("U", 0.25))
                    {
                        break;
                    }
                    hodnotachannelu(6);
                    Double cislo2 = Convert.ToDouble(vysledek);

                    Double rozsah2 = 1;
                    Double rozsah3 = 0.75;
                    Double vysledek2 = rozsah3 - (rozsah2 / 65535) * cislo2;

                    String casova = String.Format("{0:F6}", vysledek2);

                    Double absdev = cislo2 - 49150;
                    absdev = Math.Abs(absdev);

                    if (absdev < 60)
                    {
                        TbInfo.AppendText("Range: -0.5+0.5 V, Deviation: " + absdev.ToString() + ", Abs.mistake: " + casova + " V |OK|\r\n");
                    }
                    else
                    {
                        TbInfo.AppendText("Range: -0.5+0.5 V, Deviation: " + absdev.ToString() + ", Abs.mistake: " + casova + " V |BAD|\r\n");
                    }
                }
                //-0.15+0.15
                if (ChBRange015_015V.Checked)
                {

                    SetMaskValue(0xFFFF, 61166, 4);
                    SetMaskValue(0xFFFF, 61166, 5);
                    if (!kalibrator.SET("U", 0))
                    {
                        break;
                    }
                    povolenikal();
                    offsetkalib();
                    if (!kalibrator.SET("U", 0.15))
                    {
                        break;
                    }
                    povolenikal();
                    spankalib();
                    if (!kalibrator.SET("U", 0.075))
                    {
                        break;
                    }
                    hodnotachannelu(6);
                    Double cislo2 = Convert.ToDouble(vysledek);

                    Double rozsah2 = 0.3;
                    Double rozsah3 = 0.225;
                    Double vysledek2 = rozsah3 - (rozsah2 / 65535) * cislo2;

                    String casova = String.Format("{0:F6}", vysledek2);

                    Double absdev = cislo2 - 49150;
                    absdev = Math.Abs(absdev);

                    if (absdev < 150)
                    {
                        TbInfo.AppendText("Range: -0.15+0.15 V, Deviation: " + absdev.ToString() + ", Abs.mistake: " + casova + " V |OK|\r\n");
                    }
                    else
                    {
                        TbInfo.AppendText("Range: -0.15+0.15 V, Deviation: " + absdev.ToString() + ", Abs.mistake: " + casova + " V |BAD|\r\n");
                    }
                }
                // -20+20mA
                if (ChBRange20_20mA.Checked)
                {
                    CreateAndRegisterVariables(2);
                    mDriver.UpdateItem(mStatusItem);
                    longvalue = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Scaled);
                    String message = "Switch current range!";
                    String caption = "Switch current range!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);


                    SetMaskValue(0xFFFF, 65535, 4);
                    SetMaskValue(0xFFFF, 65535, 5);
                    if (!kalibrator.SET("U", 0))
                    {
                        break;
                    }
                    povolenikal();
                    offsetkalib();
                    if (!kalibrator.SET("U", 2.5))
                    {
                        break;
                    }
                    povolenikal();
                    spankalib();
                    if (!kalibrator.SET("U", 1.25))
                    {
                        break;
                    }
                    hodnotachannelu(6);
                    Double cislo2 = Convert.ToDouble(vysledek);

                    Double rozsah2 = 40;
                    Double rozsah3 = 30;
                    Double vysledek2 = rozsah3 - (rozsah2 / 65535) * cislo2;

                    String casova = String.Format("{0:F6}", vysledek2);

                    Double absdev = cislo2 - 49150;
                    absdev = Math.Abs(absdev);

                    if (absdev < 60)
                    {
                        TbInfo.AppendText("Range: -20+20 mA, Deviation: " + absdev.ToString() + ", Abs.mistake: " + casova + " mA |OK|\r\n");
                    }
                    else
                    {
                        TbInfo.AppendText("Range: -20+20 mA V, Deviation: " + absdev.ToString() + ", Abs.mistake: " + casova + " mA |BAD|\r\n");
                    }


                    // OPEN is sent before the operator is asked to switch back to voltage, so that
                    // the calibrator output is not driving the current path while it is rewired.
                    if (!kalibrator.SET("OPEN", 0))
                    {
                        break;
                    }
                    message = "Switch voltage range!";
                    caption = "Switch voltage range!";
                    buttons = MessageBoxButtons.OK;
                    result = MessageBox.Show(message, caption, buttons);
                }
                // This is reached only when every SET for every checked range succeeded, so a
                // false value means a SET call failed, not only that nothing was connected.
                kalibratorpripojen = true;
            } while (false);

            if (!kalibratorpripojen)
            {
                String zpravakal = "Calibrator not connected!";
                String captionkal = "Calibrator not connected!";
                MessageBoxButtons buttonskal = MessageBoxButtons.OK;
                DialogResult resultkal = MessageBox.Show(zpravakal, captionkal, buttonskal);
            }

            SetMaskValue(0xFFFF, 43690, 4);
            SetMaskValue(0xFFFF, 43690, 5);
            // Register 14 is written with 0xFF just before writealltoeeprom(), after the default
            // -10+10 V range has been restored on registers 4 and 5.
            SetMaskValue(0xFF, 0xFF, 14);
            writealltoeeprom();

        }

        private void povolenikal()//provest kalibraci
        {

            CreateAndRegisterVariables(2);
                longvalue = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Scaled);
                longvalue = 0xA580;
                mStatus.SetInt64Value(ValueSelection.WriteValue, longvalue, attributes, ValueTransformation.Scaled);
                mDriver.WriteItem(mStatusItem);
            System.Threading.Thread.Sleep(200);
        }

        private void offsetkalib() //kalibrace zero
        {
            System.Threading.Thread.Sleep(2000);
            CreateAndRegisterVariables(2);


            longvalue = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Scaled);
                longvalue = 0xA520;
                mStatus.SetInt64Value(ValueSelection.WriteValue, longvalue, attributes, ValueTransformation.Scaled);
                mDriver.WriteItem(mStatusItem);
                System.Threading.Thread.Sleep(4000);
        }
    }
}
