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
    public partial class Form_id_8102_fw_0106
    {
        private double doublevalue;
        private Int64CommunicationVariable mStatus;
        private ModComTool.Calib kalibrator;
        private int firmware;
        private ModbusUpdateDriver mDriver;
        private UpdaterItem mStatusItem;
        private bool allowwrite = false;
        private int channel;
        private FormTransferChannel frmTransfer;
        private Int64CommunicationVariable[] m100Variables;
        RuntimeValueAttributes attributes;
        private long longvalue;
        private string lastvalue;
        private Int64 uptime;
        private List<int> fwlist = new List<int>() { 262 };
        private int realadresamodulu;
        private int readadresamoduluMiniIO;
        private int br;

        public Form_id_8102_fw_0106(FormTransferChannel frmTransfer)
        {
            //Nastavi se kanál
            channel = FormTransferChannel.kanal;
            this.frmTransfer = frmTransfer;
            InitializeComponent();
            CreateAndOpenChannelAndDriver();
        }

        private void SetMaskValue(long mask, ushort setvalue, int adress)
        {
            CreateAndRegisterVariables(adress);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes statusAttributes;
            longvalue = mStatus.GetInt64(ValueSelection.CurrentCommunicationValue, out statusAttributes);
            // On a bad-quality read nothing is written, because the new value would be built from
            // an unknown old one.
            if ((statusAttributes.Quality & ValueQuality.Bad) == ValueQuality.Bad)
            {
                string message = "Set error!";
                string caption = "Set error!";
                System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                // error reading value
            }
            else
            {
                //zjisti aktualni hodnotu M201 a je vynuluje na pozadovanych mistech
                longvalue &= ~mask;
                //zapis do aktualni hodnoty M201 hodnotu na bity ktere potrebujeme
                longvalue |= setvalue;
                // The write sends the whole register with the other bits unchanged, using the
                // attributes from the read.
                mStatus.SetInt64Value(ValueSelection.NewCommunicationValue, longvalue, statusAttributes);
                mDriver.WriteItem(mStatusItem);
            }
        }

        private void CreateAndRegisterVariables(int registr)
        {
            // Create variables
            mStatus = new Int64CommunicationVariable("M200 Stavy", "", ValueAccess.ReadOnly, 0);
            // Create HW addresses and assign them to variables
            ModbusHWAddress statusAddress = new ModbusHWAddress();
            // The station number is always taken from realadresamodulu, not from the address
            // just read back; Convert.ToByte throws OverflowException if it is outside 0 to 255.
            statusAddress.StationNumber = Convert.ToByte(realadresamodulu);
            statusAddress.AnalogType = AnalogType.AdvantechNative;
            statusAddress.ReadFunctionCode = FunctionCode.Read_Holding_Registers;
            statusAddress.ReadStartingAddress = registr;       // bity 0-8 16 clen pole zapisovaneho bitu stav relat
            statusAddress.ReadQuantityInputs = 1;
            statusAddress.WriteStartingAddress = registr;  // 16 clen pole zapisovaneho bitu stav relat
            statusAddress.WriteFunctionCode = FunctionCode.Write_Multiple_Registers;

            mStatus.CommunicationParameters = statusAddress;
            mStatusItem = new UpdaterItem(mStatus);
            UpdaterItemsList updateList = new UpdaterItemsList();
            updateList.Add(mStatusItem);
            mDriver.RegisterData(updateList);
        }

        private void readsettings()
        {
            // While allowwrite is false, the control events raised by filling the fields must not
            // write back to the module. It is set to true again only after all the reads finish.
            allowwrite = false;
            // The reads run in order, and each one re-registers mStatus, so only the latest item
            // is current.
            readfirmware();
            readmodule();
            readaddress();
            readbaudrate();
            readusermode();
            readnastaveni();
            // Initialization is offered only while the configured address is 0 or 1.
            if (realadresamodulu > 1)
            {
                GbInitialization.Enabled = false;
            }
            allowwrite = true;
        }

        private void SetNegativeValue(long mask, int register)
        {

            // The read, flip and write run under the lock on this, so two callers cannot both read
            // the same value and lose one toggle.
            Monitor.Enter(this); // must be
            CreateAndRegisterVariables(register);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes statusAttributes;
            longvalue = mStatus.GetInt64(ValueSelection.CurrentCommunicationValue, out statusAttributes);
            if ((statusAttributes.Quality & ValueQuality.Bad) == ValueQuality.Bad)
            {
                string message = "Set error!";
                string caption = "Set error!";
                System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                // error reading value
            }
            else
            {
                // Each call flips every bit of mask: if any masked bit is set, all of them are
                // cleared, otherwise all of them are set.
                if ((longvalue & mask) > 0)
                {
                    longvalue &= ~mask;
                }
                else
                {
                    longvalue |= mask;
                }
                mStatus.SetInt64Value(ValueSelection.NewCommunicationValue, longvalue, statusAttributes);
                mDriver.WriteItem(mStatusItem);
            }
            // Exit is not in a finally block, so an exception thrown between Enter and here leaves
            // the lock held.
            Monitor.Exit(this); // must be
        }

        private void CreateAndOpenChannelAndDriver()
        {
            // Create a serial channel

            if (FormMain.COMCHANNEL[channel, 0] == "Serial")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mSerialChannel[channel];
                mDriver.InitDriver(null);
            }
            // Create TCP gate 
            if (FormMain.COMCHANNEL[channel, 0] == "TCPGate")
            {
                mDriver = new ModbusUpdateDriver();
                // TCPGate and TCP both use the TCP channel array. Only the label tells them apart
                // here.
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];
                mDriver.InitDriver(null);
            }
            //Create TCP channel
            if (FormMain.COMCHANNEL[channel, 0] == "TCP")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];
                mDriver.InitDriver(null);
            }
            (mDriver.DriverParameters as ModbusDriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds(FormTransferChannel.timeout);
        }

        private void CreateAndRegisterVariables100(int startadress, int length)
        {
            // Create variables
            m100Variables = new Int64CommunicationVariable[length];
            //  variables list
            UpdaterItemsList updateList = new UpdaterItemsList();

            for (int i = 0; i < length; i++)
            {
                if (i == 0)
                {
                    // mStatus is replaced on each call, so any item created by an earlier
                    // CreateAndRegisterVariables is no longer the one the methods update or write.
                    mStatus = new Int64CommunicationVariable("M200 Stavy", "", ValueAccess.ReadOnly, 0);
                }
                m100Variables[i] = new Int64CommunicationVariable(i.ToString(), "", ValueAccess.ReadOnly, 0);

                ModbusHWAddress m100Address = new ModbusHWAddress();
                m100Address.StationNumber = Convert.ToByte(realadresamodulu);
                m100Address.AnalogType = AnalogType.AdvantechNative;
                m100Address.ReadFunctionCode = FunctionCode.Read_Holding_Registers;
                // driver vraci i registry za vybranym rozsahem - pokud se precte M1 vrati i M2-M10
                m100Address.ReadStartingAddress = startadress + i;
                // The quantity shrinks as i grows, so item i reads from startadress + i up to the
                // last register of the block. Example: startadress 2 and length 2 give register 2
                // with quantity 2 and register 3 with quantity 1.
                m100Address.ReadQuantityInputs = length - i;
                // status musis priradit datovy prvek aby se mohly dale komunikovat a update item aby bylo mozne cist/zapisovat
                if (i == 0)
                {
                    // mStatus and mStatusItem share the address of the first item, so one
                    // UpdateItem(mStatusItem) call refreshes the block. The readers then take
                    // every value from m100Variables.
                    mStatus.CommunicationParameters = m100Address;
                    mStatusItem = new UpdaterItem(mStatus);
                    updateList.Add(mStatusItem);
                }
                m100Variables[i].CommunicationParameters = m100Address;
                UpdaterItem mItem = new UpdaterItem(m100Variables[i]);
                updateList.Add(mItem);
            }
            // register items to update
            mDriver.RegisterData(updateList);
        }

        private void reset()
        {
            ReadingTimer.Enabled = false;

            // Bit 0x2 of register 2 requests a reset. Success is judged only by bit 0x2000
            // appearing in the same register within three reads, 100 ms apart.
            SetMaskValue(0x2, 0x2, 2);

            bool resetok = false;

            for (int i = 0; i < 3; i++)
            {

                // The status register is re-registered on each attempt so that mStatusItem points
                // at register 2 again.
                CreateAndRegisterVariables100(2, 1);
                mDriver.UpdateItem(mStatusItem);
                Int64 threads = m100Variables[0].GetInt64(ValueSelection.ValueVariable, out attributes);
                if ((threads & 0x2000) > 0)
                {
                    // After a confirmed reset, the low nibble of register 1001 is set to 1. This
                    // keeps the other bits of that register.
                    SetMaskValue(0x000f, 0x1, 1001);

                    string message = ("Reset OK!");
                    string caption = ("Reset");
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    resetok = true;
                    break;
                }
                else
                {
                    Thread.Sleep(100);
                }

            }

            if (!resetok)
            {
                string message = ("Reset error!");
                string caption = ("Reset error!");
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
            }


            ReadingTimer.Enabled = true;
        }

        private void readfirmware()
        {
            //Firmware
            CreateAndRegisterVariables100(1, 1);
            mDriver.UpdateItem(mStatusItem);
            // A bad-quality read is reported as a read error and no firmware value is shown.
            firmware = (int)m100Variables[0].GetInt64(0, out attributes);
            if ((attributes.Quality & ValueQuality.Bad) == ValueQuality.Bad)
            {
                System.Windows.Forms.MessageBox.Show("Read error!", "Read error!", System.Windows.Forms.MessageBoxButtons.OK);
                LbFirmware.Text = "Firmware: ";
                TbFirmwareHex.Text = "Read error!";
                TbFirmwareHex.BackColor = System.Drawing.Color.Red;
                return;
            }
            // An unsupported firmware only gives a warning. The form stays open with all controls
            // active.
            if (fwlist.Contains(firmware))
            {
                TbFirmwareHex.BackColor = System.Drawing.Color.LightGreen;
                toolTip1.SetToolTip(this.TbFirmwareHex, "Firmware supported");
            }
            else
            {
                string message = "Unsupported version of firmware! Some functions may not be available.";
                string caption = "Unsupported version of firmware!";
                System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                TbFirmwareHex.BackColor = System.Drawing.Color.Red;
                toolTip1.SetToolTip(this.TbFirmwareHex, "Unsupported version of firmware!");
            }
            LbFirmware.Text = "Firmware: ";
            TbFirmwareHex.Text = Convert.ToString(firmware)+" ("+string.Format("{0:X}", firmware)+")";
            
        }

        private void readmodule()
        {
            //Modul type
            CreateAndRegisterVariables100(0, 1);
            mDriver.UpdateItem(mStatusItem);
            long modul= m100Variables[0].GetInt64(0, out attributes);
            // 33026 is 0x8102, the type id of this window. Any other id is shown but marked red.
            if(modul == 33026)
            {
                string[] fwversion = this.Text.Split('(');
                LbModul.Text = "Module id:";
                TbModulHexa.Text = Convert.ToString(modul) + " (" + string.Format("{0:X}", modul) + ")";
                TbModulHexa.BackColor = System.Drawing.SystemColors.Control;
            }
            else
            {
                TbModulHexa.Text = Convert.ToString(modul) + " (" + string.Format("{0:X}", modul) + ")";
                TbModulHexa.BackColor = System.Drawing.Color.Red;
            }
        }

        private void readaddress()
        {
            
            CreateAndRegisterVariables100(2, 2);
            mDriver.UpdateItem(mStatusItem);
            long adress2 = m100Variables[0].GetInt64(0, out attributes);
            long adress3 = m100Variables[1].GetInt64(0, out attributes);
            // Only the low byte of register 3 is the address. Example: 0x0A05 gives address 5.
            readadresamoduluMiniIO = Convert.ToInt32(adress3 & 0xFF);
            // Bit 8 of register 2 set means the module is in INIT, so the address is marked yellow
            // and not compared with the configured one.
            if ((adress2 & 0x100) > 0)
            {
                TbAddress.Text = Convert.ToString(readadresamoduluMiniIO)+" (INIT)";
                TbAddress.BackColor = System.Drawing.Color.Yellow;
            }
            else
            {
                TbAddress.Text = Convert.ToString(readadresamoduluMiniIO);
                TbAddress.BackColor = System.Drawing.SystemColors.Control;
                // A red box means the module reports an address other than the one this form is
                // talking to.
                if (readadresamoduluMiniIO != realadresamodulu)
                {
                    TbAddress.BackColor = System.Drawing.Color.Red;
                }
            }
            CbNewAddress.Text = Convert.ToString(readadresamoduluMiniIO);
        }

        private void readbaudrate()
        {
           
            CreateAndRegisterVariables100(3, 1);
            mDriver.UpdateItem(mStatusItem);
            CbBaudrate.BackColor = System.Drawing.SystemColors.Window;
            longvalue = m100Variables[0].GetInt64(0, out attributes);
            // The baud code sits in the high byte of the register. Example: 0x0D05 masked with
            // 0xFF00 and shifted right by 8 gives 13, which is shown as 9600.
            br = Convert.ToInt16((longvalue & 0xFF00) >> 8);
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
            else 
                CbBaudrate.BackColor = System.Drawing.Color.Red;

        }

        private void readusermode()
        {
            Form_id_8102_fw_0106 mmf = this;
            // A user mode outside the four listed leaves the designer sizes and visibility
            // unchanged.
            if (FormMain.programuser == "lite")
            {
                // Lite mode shrinks the form and hides the baud rate, the initialization group and
                // both resize pictures.
                this.ChangeFormSize(310, 490);
                LbBaudrate.Visible = false;
                CbBaudrate.Visible = false;
                GbInitialization.Visible = false;
                PbMinSize.Visible = false;
                PbMaxSize.Visible = false;
            }
            else if (FormMain.programuser == "service")
            {
                this.ChangeFormSize(630, 620);
                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                GbInitialization.Visible = true;
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
            }
            else if (FormMain.programuser == "user")
            {
                this.ChangeFormSize(630, 490);
                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
                GbInitialization.Visible = false;

            }
            else if (FormMain.programuser == "extra")
            {
                // Extra mode does not touch the baud-rate controls, so they keep the visibility
                // set in the designer.
                this.ChangeFormSize(630, 490);
                PbMinSize.Visible = true;
                PbMaxSize.Visible = false;
                GbInitialization.Visible = false;
                GbSettings.Visible = true;
            }
        }
    }
}
