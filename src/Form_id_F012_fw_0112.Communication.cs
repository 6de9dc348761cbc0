using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO.Ports;
using System.Threading;
using graph_demo;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

namespace Caldelio
{
    // The constructor, channel setup, reads and handlers this window lacks, as the sibling
    // Form_id_F021_fw_0113 has them (a few handlers from FormFCR015_fw_0101 and Form_id_0506_fw_0113);
    // the sibling's lines that show values in controls this window has not are left out.
    public partial class Form_id_F012_fw_0112
    {
        FormTransferChannel frmTransfer;
        RuntimeValueAttributes attributes;
        int channel;
        int br;
        string casmin, cassec;
        long value;
        int readadresamoduluFC010;
        List<int> fwlist = new List<int> { 274 };
        bool allowwrite;
        int den;
        private Int64CommunicationVariable mStatus;
        private System.ComponentModel.IContainer components = null;

        public Form_id_F012_fw_0112(FormTransferChannel frmTransfer)
        {
            // The channel comes from a static field of FormTransferChannel, not from the instance
            // that is passed in; it must be set before CreateAndOpenChannelAndDriver, which
            // indexes by it.
            channel = FormTransferChannel.kanal;
            this.frmTransfer = frmTransfer;
            InitializeComponent();
            CreateAndOpenChannelAndDriver();

        }

        private void CreateAndOpenChannelAndDriver()
        {
            // "Serial" uses the serial channel array, while both "TCPGate" and "TCP" use the TCP
            // channel array and also show the uptime status label.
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
                toolStripStatusUPTIME.Visible = true;
            }

            if (FormMain.COMCHANNEL[channel, 0] == "TCP")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];
                mDriver.InitDriver(null);
                toolStripStatusUPTIME.Visible = true;
            }
            ((mDriver.DriverParameters as ModbusDriverParameters)).MaxTelegramDuration = TimeSpan.FromMilliseconds(FormTransferChannel.timeout);
        }

        private void BtInitialization_Click(object sender, EventArgs e)
        {
            ReadingTimer.Enabled = false;
            TbInitialization.AppendText("");
            TbInitialization.AppendText("Initializating eeprom...\r\n");
            
            // This sets bit 4 of register 2 to request initialization. The 500 ms sleep blocks the
            // UI thread to give the controller time before the status is read back.
            SetMaskValue(0x0010, 0x0010, 2);
            Thread.Sleep(500);

            CreateAndRegisterVariables100(2, 1);
            mDriver.UpdateItem(mStatusItem);
            
            RuntimeValueAttributes ret_attr;
            
            // Bit 10 (0x400) of register 2 reports success. Only on success are the settings
            // reloaded into the form.
            Int64 kontrolabitu = m100Variables[0].GetInt64(0, out ret_attr);
            if ((kontrolabitu & 0x400) > 0)
            {
                readsettings();
                TbInitialization.AppendText("Initialization eeprom: OK!\r\n");
            }
            else
            {
                TbInitialization.AppendText("Initialization eeprom: ERROR!\r\n");
            }

            // Polling resumes on both the success and the error path.
            ReadingTimer.Enabled = true;
        }

        private void BtSynchronize_Click(object sender, EventArgs e)
        {
            TimeSynchronize();
        }

        private void BtWriteAllToEeprom_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }

        private void Bt_Digital_DI2Clear_Click(object sender, EventArgs e)
        {
            this.SetMaskValue(2L, 0L, 30);
            this.SetMaskValue(2L, 2L, 30);
        }

        private void Bt_Digital_LatchDI1Clear_Click_1(object sender, EventArgs e)
        {
            // This pulse clears index 30, the enable in this variant, by writing 0 and then 1.
            this.SetMaskValue(1L, 0L, 30);
            this.SetMaskValue(1L, 1L, 30);
        }

        private void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (this.CbBaudrate.Text == "1200")
                {
                    br = 10;
                }

                if (this.CbBaudrate.Text == "2400")
                {
                    br = 11;
                }

                if (this.CbBaudrate.Text == "4800")
                {
                    br = 12;
                }

                if (this.CbBaudrate.Text == "9600")
                {
                    br = 13;
                }

                if (this.CbBaudrate.Text == "19200")
                {
                    br = 14;
                }

                if (this.CbBaudrate.Text == "38400")
                {
                    br = 15;
                }

                if (this.CbBaudrate.Text == "57600")
                {
                    br = 16;
                }

                if (this.CbBaudrate.Text == "115200")
                {
                    br = 17;
                }
                // The code goes into the high byte of register 3 under mask 0xFF00, leaving the
                // low byte untouched. For example, 9600 gives 13 << 8 = 0x0D00.
                UInt16 select = (UInt16)(br <<8);
                this.SetMaskValue(0xFF00, select, 3);

                this.CbBaudrate.BackColor = SystemColors.Window;
            }
        }

        private void CbNewAdress_Enter(object sender, EventArgs e)
        {
            // Stored so that invalid input can be put back to the value the box had when the user
            // entered it.
            lastvalue = CbNewAddress.Text;
        }

        private void CbNewAdress_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    if ((Convert.ToInt16(CbNewAddress.Text) > 255) ^ (Convert.ToInt16(CbNewAddress.Text) == 0x00))
                    {
                        CbNewAddress.Text = lastvalue;
                    }
                    else
                    {
                        ushort NewAdress = Convert.ToUInt16(CbNewAddress.Text);
                        SetMaskValue(0xFF, NewAdress, 3);
                        lastvalue = CbNewAddress.Text;
                    }
                }
                catch (Exception)
                {
                    CbNewAddress.Text = lastvalue;
                }
            }
        }

        private void CbNewAdress_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToInt16(CbNewAddress.Text) > 255) ^ (Convert.ToInt16(CbNewAddress.Text) == 0x00))
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    ushort NewAdress = Convert.ToUInt16(CbNewAddress.Text);
                    SetMaskValue(0xFF, NewAdress, 3);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception)
            {
                CbNewAddress.Text = lastvalue;
            }
        }

        private void CbNewAdress_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // XOR is used here, which is only correct because the two conditions can never
                // both be true. It rejects 0 and anything above 255, so the accepted range is 1 to
                // 255. Text that is not a number, or that is outside the Int16 range, throws and
                // is caught below, which puts the last accepted value back.
                if ((Convert.ToInt16(CbNewAddress.Text) > 255) ^ (Convert.ToInt16(CbNewAddress.Text) == 0x00))
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    // Enter, Leave and selection change each run this same check and write, so
                    // confirming one value can write it more than once.
                    ushort NewAdress = Convert.ToUInt16(CbNewAddress.Text);
                    // Only the low byte (the address) of register 3 is replaced; the baud-rate
                    // byte is kept from the module's current value.
                    SetMaskValue(0xFF, NewAdress, 3);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception)
            {
                CbNewAddress.Text = lastvalue;
            }
        }

        private void Cb_Digital_LatchStateDI1Enabled_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Disabled")
                {
                    this.SetMaskValue(1L, 0L, 30);
                    // The clear button is enabled only while latching is on.
                    Bt_Digital_LatchDI1Clear.Enabled = false;
                }
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(1)")
                {
                    this.SetMaskValue(1L, 1L, 30);
                    this.SetMaskValue(1L, 1L, 0x25);
                    Bt_Digital_LatchDI1Clear.Enabled = true;
                }
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(0)")
                {
                    this.SetMaskValue(1L, 1L, 30);
                    this.SetMaskValue(1L, 0L, 0x25);
                    Bt_Digital_LatchDI1Clear.Enabled = true;
                }
            }
        }

        private void Cb_Digital_LatchStateDI2Enabled_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Disabled")
                {
                    this.SetMaskValue(2L, 0L, 30);
                    Bt_Digital_LatchDI2Clear.Enabled = false;
                }
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(1)")
                {
                    this.SetMaskValue(2L, 2L, 30);
                    this.SetMaskValue(2L, 2L, 0x25);
                    Bt_Digital_LatchDI2Clear.Enabled = true;
                }
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(0)")
                {
                    this.SetMaskValue(2L, 2L, 30);
                    this.SetMaskValue(2L, 0L, 0x25);
                    Bt_Digital_LatchDI2Clear.Enabled = true;
                }
            }
        }

        private void Cb_Inputs_DI1_NormalState_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                // The normal-state bits use the opposite sense to the regulation bits: "Normally
                // close" clears 0x400 and "Normally open" sets it.
                if (Cb_Inputs_DI1_NormalState.Text == "Normally close")
                {
                    this.SetMaskValue(0x400L, 0L, 0x19);
                }
                if (Cb_Inputs_DI1_NormalState.Text == "Normally open")
                {
                    this.SetMaskValue(0x400L, 0x400L, 0x19);
                }
            }
        }

        private void Cb_Inputs_DI1_regulation_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Writes happen only while allowwrite is set, so changing the control's value while it
            // is false sends nothing to the device.
            if (this.allowwrite)
            {
                // Matching is on the exact item text. Any other text, or an empty one, writes
                // nothing, so renaming an item silently stops the write.
                if (Cb_Inputs_DI1_regulation.Text == "Regulation enable")
                {
                    // Bit 0x100 at index 0x19 carries the regulation flag for DI1, and bit 0x200
                    // at the same index carries it for DI2.
                    this.SetMaskValue(0x100L, 0x100L, 0x19);
                }
                if (Cb_Inputs_DI1_regulation.Text == "Regulation disable")
                {
                    this.SetMaskValue(0x100L, 0L, 0x19);
                }
            }
        }

        private void Cb_Inputs_DI2_NormalState_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (Cb_Inputs_DI2_NormalState.Text == "Normally close")
                {
                    this.SetMaskValue(0x800L, 0L, 0x19);
                }
                if (Cb_Inputs_DI2_NormalState.Text == "Normally open")
                {
                    this.SetMaskValue(0x800L, 0x800L, 0x19);
                }
            }
        }

        private void Cb_Inputs_DI2_regulation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (Cb_Inputs_DI2_regulation.Text == "Regulation enable")
                {
                    this.SetMaskValue(0x200L, 0x200L, 0x19);
                }
                if (Cb_Inputs_DI2_regulation.Text == "Regulation disable")
                {
                    this.SetMaskValue(0x200L, 0L, 0x19);
                }
            }
        }

        private void Cb_Outputs_ManualOverCool_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
        }

        private void Cb_Outputs_ManualOverCool_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= 100 ^ Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= -0.1))
                    {
                        System.Threading.Monitor.Enter(this);
                        // The level is shifted into the high byte. For example, 60 becomes 60 << 8
                        // = 15360 (0x3C00). The cap of 100 keeps the shifted value below 65536, so
                        // Convert.ToUInt16 cannot overflow.
                        UInt16 sendpayload = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text)) << 8);
                        // Mask 65280 (0xFF00) limits the write to the high byte, so the heat level
                        // in the low byte survives.
                        SetMaskValue(65280, sendpayload, 10);
                        lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 100)";
                        string title = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);
                        Cb_Outputs_ManualOverCool_Value.Text = lastvalue;

                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 100)";
                string title = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Cb_Outputs_ManualOverCool_Value.Text = lastvalue;

            }
        }

        private void Cb_Outputs_ManualOverCool_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= 100 ^ Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= -0.1))
                {
                    System.Threading.Monitor.Enter(this);
                    UInt16 sendpayload = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text)) << 8);
                    SetMaskValue(65280, sendpayload, 10);
                    lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 100)";
                    string title = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);
                    Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 100)";
                string title = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
            }

           
        }

        private void Cb_Outputs_ManualOverHeat_Value_Enter(object sender, EventArgs e)
        {
            // Entering the manual overheat box saves its text in the shared lastvalue, replacing
            // any fallback that a setpoint box saved earlier.
            this.lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
        }

        private void Cb_Outputs_ManualOverHeat_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR accepts exactly the values above -0.1 and up to 100. For 150 both
                    // sides are false, so it is rejected. For -5 both sides are true, so it is
                    // rejected. For 50 only the left side is true, so it is accepted. A value such
                    // as -0.05 also passes and later rounds to 0.
                    if ((Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= 100 ^ Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= -0.1))
                    {
                        System.Threading.Monitor.Enter(this);
                        // Convert.ToInt64(double) rounds to the nearest integer, with halves going
                        // to the even neighbour. So 42.6 sends 43 and 42.5 sends 42. The result
                        // always fits in the low byte because the range check caps it at 100.
                        UInt16 sendpayload = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text)));
                        // Mask 255 limits the write to the low byte of register 10, which holds
                        // the manual heat level. The high byte, which holds the manual cool level,
                        // is left as it was.
                        SetMaskValue(255, sendpayload, 10);
                        // lastvalue is only updated after a successful write, so the error paths
                        // can put back the last value that was actually sent.
                        lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 100)";
                        string title = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);
                        Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;

                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 100)";
                string title = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;

            }
                
        }

        private void Cb_Outputs_ManualOverHeat_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= 100 ^ Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= -0.1))
                {
                    System.Threading.Monitor.Enter(this);
                    UInt16 sendpayload = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text)));
                    SetMaskValue(255, sendpayload, 10);
                    lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 100)";
                    string title = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);
                    Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 100)";
                string title = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
            }

           
        }

        private void ChbOutputsManualSWCO_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (ChbOutputsManualSWCO.Checked)
                {
                    // Bit 0x20 at index 9 follows the checkbox directly: set when checked, cleared
                    // when unchecked.
                    this.SetMaskValue(0x20L, 0x20L, 9);
                }
                else
                {
                    this.SetMaskValue(0x20L, 0L, 9);
                }
            }
        }

        private void Chb_ControllerSettings_Regulation_ExternalTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_Regulation_ExternalTemp.Checked)
                {
                    SetMaskValue(0x4, 0x4, 147);
                }
                else
                {
                    SetMaskValue(0x4, 0x0, 147);
                }
            }
        }

        private void Chb_ControllerSettings_Regulation_SplitAO1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_Regulation_SplitAO1.Checked)
                {
                    SetMaskValue(0x1, 0x1, 147);
                }
                else
                {
                    SetMaskValue(0x1, 0x0, 147);
                }
            }
        }

        private void Chb_ControllerSettings_Regulation_SplitAO2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_Regulation_SplitAO2.Checked)
                {
                    SetMaskValue(0x2, 0x2, 147);
                }
                else
                {
                    SetMaskValue(0x2, 0x0, 147);
                }
            }
        }

        private void Chb_ControllerSettings_ShowMode_TempCorr_CheckedChanged(object sender, EventArgs e)
        {
            // Device writes happen only while allowwrite is set. While it is clear, changing the
            // check box alters the form and leaves the register untouched.
            if (allowwrite)
            {
                // Bit 3 (value 8) of register 40 follows this check box, and the other bits of the
                // register are kept.
                if (Chb_ControllerSettings_ShowMode_TempCorr.Checked) SetMaskValue(8, 8, 40);
                else SetMaskValue(8, 0, 40);
            }
        }

        private void Chb_Outputs_ManualOverCool_CheckedChanged(object sender, EventArgs e)
        {
           
        }

        private void Chb_Outputs_ManualOverHeat_CheckedChanged(object sender, EventArgs e)
        {
            
        }

        private void CreateAndRegisterVariables(int register)
        {
            mStatus = new Int64CommunicationVariable("", "", ValueAccess.ReadWrite, 0);
            UpdaterItemsList mVariablesList = new UpdaterItemsList();
            ModbusHWAddress modbusHWAddress = new ModbusHWAddress();

            modbusHWAddress.StationNumber = Convert.ToByte(realadresamoduluFC010);
            modbusHWAddress.AnalogType = AnalogType.Unknown;
            modbusHWAddress.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;  // u kompakt modelu cteni
            modbusHWAddress.ReadStartingAddress = register;
            modbusHWAddress.ReadQuantityInputs = 1;
            modbusHWAddress.WriteStartingAddress = register;
            modbusHWAddress.WriteFunctionCode = FunctionCode.WriteMultipleHoldingRegisters; // maximalni rezimu, zapis
            mStatus.CommunicationParameters = modbusHWAddress;
            mStatusItem = new UpdaterItem(mStatus);
            mVariablesList.Add(mStatusItem);
            mDriver.RegisterData(mVariablesList);
        }

        private void CreateAndRegisterVariables100(int startadress, int length)
        {
            m100Variables = new Int64CommunicationVariable[length];
            UpdaterItemsList mVariablesListM100 = new UpdaterItemsList();

            for (int i = 0; i < length; i++)
            {
                // For the first register, mStatus is also built on the same hardware address and
                // becomes the item passed to UpdateItem by the read methods; these must call
                // UpdateItem(mStatusItem) right after this method, because mStatusItem is replaced
                // here.
                if (i == 0)
                {
                    mStatus = new Int64CommunicationVariable("M200 Stavy", "", ValueAccess.ReadWrite, 0);
                }

                m100Variables[i] = new Int64CommunicationVariable(i.ToString(), "", ValueAccess.ReadWrite, 0);
                ModbusHWAddress mModbusHWAddress = new ModbusHWAddress();
                mModbusHWAddress.StationNumber = Convert.ToByte(realadresamoduluFC010);
                mModbusHWAddress.AnalogType = AnalogType.Unknown;
                mModbusHWAddress.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;  // FC 3 u kompakt modelu cteni
                mModbusHWAddress.ReadStartingAddress = startadress + i;
                // Item i asks for length - i registers starting at startadress + i, so the first
                // item covers the whole block in one telegram.
                mModbusHWAddress.ReadQuantityInputs = length - i;

                if (i == 0)
                {
                    mStatus.CommunicationParameters = mModbusHWAddress;
                    mStatusItem = new UpdaterItem(mStatus);
                    mVariablesListM100.Add(mStatusItem);
                }

                m100Variables[i].CommunicationParameters = mModbusHWAddress;
                UpdaterItem mStatusItemM100 = new UpdaterItem(m100Variables[i]);
                mVariablesListM100.Add(mStatusItemM100);
            }

            mDriver.RegisterData(mVariablesListM100);
        }

        private void FormFC010_Activated(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Minimized)
            {
                // Processes pending messages while the window is minimized so that queued updates
                // are not held back.
                Application.DoEvents();
            }
        }

        private void FormFC010_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Releases this module's address on the transfer form and in the description list, so
            // that a window for it can be opened again.
            frmTransfer.BlockRemove(realadresamoduluFC010);
            Popis p = new Popis();
            p.Remove(channel, realadresamoduluFC010);
        }

        private void FormFC010_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                readsettings();
                tabControl1_SelectedIndexChanged(sender, e);
                tabControl2_SelectedIndexChanged(sender, e);
            }
            if (e.KeyCode == Keys.F8)
            {
                writealltoeeprom();
            }
            if (e.KeyCode == Keys.F9)
            {
                reset();
            }
            if (e.KeyCode == Keys.F1)
            {
                Help.ShowHelp(this, Application.StartupPath.ToString() + "\\modcomtool.chm", HelpNavigator.TopicId, "400");
            }
        }

        private void FormFC010_Load(object sender, EventArgs e)
        {
            // The station number must be set before readsettings, because every register address
            // is built from it.
            realadresamoduluFC010 = FormTransferChannel.adress;
            readusermode();   //check which user mode is allowed        
            readsettings();
            createresumedata();    
            serialPort1 = FormMain.calibratorport;
            ReadingTimer.Enabled = true;
        }

        private void PbMaxSize_Click(object sender, EventArgs e)
        {
            ChangeFormSize(715, 515);
            this.PbMaxSize.Visible = false;
            this.PbMinSize.Visible = true;

            // This check runs after the first resize, so a service user gets a second resize to
            // 640 high instead of 515.
            if (FormMain.programuser == "service")
            {
                ChangeFormSize(715, 640);
                this.GbInitialization.Visible = true;
            }
        }

        private void PbMinSize_Click(object sender, EventArgs e)
        {
            ChangeFormSize(310, 515);
            this.PbMinSize.Visible = false;
            this.PbMaxSize.Visible = true;
            this.GbInitialization.Visible = false;
        }

        private void Rb_ControllerType_FancoilType_2pipe_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (Rb_ControllerType_FancoilType_2pipe.Checked)
                {
                    this.SetMaskValue(0x80L, 0L, 0x1c);
                }
                else
                {
                    this.SetMaskValue(0x80L, 0x80L, 0x1c);
                }
            }
        }

        private void Rb_SettingsStates_InputLevel_Logical_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_SettingsStates_InputLevel_Logical.Checked)
                {
                    ushort valorFinal = 0;
                    SetMaskValue(64, valorFinal, 28);
                }
                else
                {
                    ushort valorFinal = 64;
                    SetMaskValue(64, valorFinal, 28);
                }
            }
        }

        private void ReadingTimer_Tick(object sender, EventArgs e)
        {
            Register main = new Register(channel, realadresamoduluFC010, 3);
            Register init = new Register(channel, realadresamoduluFC010, 2);
            Popis metoda = new Popis();
            
            // An ErrorValue of 1 on the first read marks the controller as unreachable for the
            // status bar. The rest of the pass still runs against whatever values the reads
            // return.
            if (main.ErrorValue == 1)
            {
                this.toolStripStatusSTATUS.BackColor = Color.Red;   
                this.toolStripStatusSTATUS.Text = "Disconnected!";
            }
            else
            {
                this.toolStripStatusSTATUS.BackColor = Color.Transparent;
                this.toolStripStatusSTATUS.Text = "Connected...";
            }
           

            // Register 2 bit 8 (0x0100) drives the INIT indicator and register 3 bit 15 (0x8000)
            // the COMMISSIONING indicator.
            if ((init.LongValue & 0x0100) == 0)
            {
                this.toolStripStatusINIT.Visible = false;
            }
            else
            {
                this.toolStripStatusINIT.Visible = true;
            }

            if ((main.LongValue & 0x8000) > 0)
            {
                this.toolStripStatusCOMMISSIONING.Visible = true;
            }
            else
            {
                this.toolStripStatusCOMMISSIONING.Visible = false;
            }

            // In register 7, the high byte carries digital inputs DI1 (0x0100) and DI2 (0x0200),
            // and the low byte carries the heat (0x0001) and cool (0x0002) outputs. Each state is
            // also pushed to metoda at a fixed slot index (0 to 3) as "1" or "0".
            main.Update(channel, realadresamoduluFC010, 7);
            if ((main.LongValue & 0x0100) > 0)
            {
                btdi1.BackColor = Color.LightGreen;
                BtInputsDI1.BackColor = Color.LightGreen;

                metoda.Update(channel, realadresamoduluFC010, "1", 0);
            }
            else
            {
                btdi1.BackColor = Color.Empty;
                BtInputsDI1.BackColor = Color.Empty;

                metoda.Update(channel, realadresamoduluFC010, "0", 0);
            }

            if ((main.LongValue & 0x200) > 0)
            {
                btdi2.BackColor = Color.LightGreen;
                BtInputsDI2.BackColor = Color.LightGreen;

                metoda.Update(channel, realadresamoduluFC010, "1", 1);
            }
            else
            {
                btdi2.BackColor = Color.Empty;
                BtInputsDI2.BackColor = Color.Empty;

                metoda.Update(channel, realadresamoduluFC010, "0", 1);
            }

            if ((main.LongValue & 0x0001) > 0)
            {
                btoutheat.BackColor = Color.LightGreen;

                metoda.Update(channel, realadresamoduluFC010, "1", 2);
            }
            else
            {
                btoutheat.BackColor = Color.Empty;

                metoda.Update(channel, realadresamoduluFC010, "0", 2);
            }

            if ((main.LongValue & 0x0002) > 0)
            {
                btoutcool.BackColor = Color.LightGreen;

                metoda.Update(channel, realadresamoduluFC010, "1", 3);
            }
            else
            {
                btoutcool.BackColor = Color.Empty;

                metoda.Update(channel, realadresamoduluFC010, "0", 3);
            }



            // The latch register 32 is only read while the fourth tab is shown, which keeps it out
            // of every other pass.
            if (tabControl1.SelectedIndex == 3)
            {
                main.Update(channel, realadresamoduluFC010, 32);
                if ((main.LongValue & 0x0001) > 0)
                {
                    BtLatchDI1.BackColor = Color.LightGreen;
                }
                else
                {
                    BtLatchDI1.BackColor = Color.Empty;
                }

                if ((main.LongValue & 0x0002) > 0)
                {
                    BtLatchDI2.BackColor = Color.LightGreen;
                }
                else
                {
                    BtLatchDI2.BackColor = Color.Empty;
                }
            }
     

            // Clock registers hold packed BCD, one decimal digit per nibble. Register 49 has
            // seconds in the low byte and minutes in the high byte; for example, 0x4537 gives sec
            // = 7 + 3*10 = 37 and min = 5 + 4*10 = 45.
            main.Update(channel, realadresamoduluFC010, 49);

            double sec = ((main.LongValue & 0x000F)) + (((main.LongValue & 0x00F0) >> 4) * 10);

            // Minutes and seconds are zero-padded to two digits for display, but the hour is not.
            if (sec < 10)
            {
                cassec = "0" + Convert.ToString(sec);
            }
            else
            {
                cassec = Convert.ToString(sec);
            }

            double min = ((main.LongValue & 0x0F00) >> 8) + (((main.LongValue & 0xF000) >> 12) * 10);
            
            if (min < 10)
            {
                casmin = "0" +Convert.ToString(min);
            }
            else
            {
                casmin = Convert.ToString(min);
            }

            // Register 50 holds hours in the low byte. Register 51 holds the day number in the low
            // byte and the month in the high byte. Register 52 holds the year within the century
            // in the low byte, which is shown as 2000 + year.
            main.Update(channel, realadresamoduluFC010, 50);
            double hour = ((main.LongValue & 0x000F)) + (((main.LongValue & 0x00F0) >> 4) * 10);
            Tb_RTC_Time.Text = Convert.ToString(hour) + ":" + casmin + ":" + cassec;
            
            // This reads the high byte of register 50, because the read of 51 only comes on the
            // next line.
            double day = ((main.LongValue & 0x0F00) >> 8) + (((main.LongValue & 0xF000) >> 12) * 10);
            main.Update(channel, realadresamoduluFC010, 51);
            double daynumber = ((main.LongValue & 0x000F)) + (((main.LongValue & 0x00F0) >> 4) * 10);
            double month = ((main.LongValue & 0x0F00) >> 8) + (((main.LongValue & 0xF000) >> 12) * 10);
            main.Update(channel, realadresamoduluFC010, 52);
            double year = ((main.LongValue & 0x000F)) + (((main.LongValue & 0x00F0) >> 4) * 10);


            // Values 1 to 7 map to Monday through Sunday. Any other value leaves the previous text
            // unchanged.
            if (day == 1)
            {
                Tb_RTC_Day.Text = "Monday";
            }
            else if (day == 2)
            {
                Tb_RTC_Day.Text = "Tuesday";
            }
            else if (day == 3)
            {
                Tb_RTC_Day.Text = "Wednesday";
            }
            else if (day == 4)
            {
                Tb_RTC_Day.Text = "Thursday";
            }
            else if (day == 5)
            {
                Tb_RTC_Day.Text = "Friday";
            }
            else if (day == 6)
            {
                Tb_RTC_Day.Text = "Saturday";
            }
            else if (day == 7)
            {
                Tb_RTC_Day.Text = "Sunday";
            }

            Tb_RTC_Date.Text = Convert.ToString(Convert.ToString(daynumber.ToString() + "." + month.ToString() + ".") + Convert.ToString(2000 + year));

            // While the checkbox is ticked, each tick refreshes the synchronize fields from the PC
            // clock, so TimeSynchronize picks up the current time. The day of the week is written
            // as the English DayOfWeek enum name.
            if (this.ChbSynchronizePCTime.Checked)
            {
                this.TbSynchronizeSeconds.Text = DateTime.Now.Second.ToString().PadLeft(2, '0');
                this.TbSynchronizeMinute.Text = DateTime.Now.Minute.ToString().PadLeft(2, '0');
                this.TbSynchronizeHour.Text = DateTime.Now.Hour.ToString().PadLeft(2, '0');
                this.TbSynchronizeDaynumber.Text = DateTime.Now.Day.ToString();
                this.TbSynchronizeMonth.Text = DateTime.Now.Month.ToString();
                this.TbSynchronizeYear.Text = DateTime.Now.Year.ToString();
                this.CbSynchronizeDay.Text = DateTime.Now.DayOfWeek.ToString();
            }


            // In register 8, the low byte is the heating PID output and the high byte is the
            // cooling PID output, each a signed 8-bit percent. For example, a low byte of 0xFF
            // gives (SByte)0xFF = -1, shown as "-1%".
            main.Update(channel, realadresamoduluFC010, 8);
            Int64 testpidh = (Int16)main.LongValue & 0x00FF;            
            SByte convertpidh = (SByte)testpidh;
            TbPIDHeat.Text = Convert.ToString(convertpidh)+"%";
            
            metoda.Update(channel, realadresamoduluFC010, Convert.ToString(convertpidh), 7);


            main.Update(channel, realadresamoduluFC010, 8);
            // The high byte is masked and then shifted down by 8 before the signed cast, so 0x3200
            // becomes 0x32 = 50.
            Int64 testpidc = (Int16)main.LongValue & 0xFF00;
            testpidc >>= 8;
            SByte convertpidc = (SByte)testpidc;
            TbPIDCool.Text = Convert.ToString(convertpidc) + "%";
           
            metoda.Update(channel, realadresamoduluFC010, Convert.ToString(convertpidc), 8);


            // In register 9, the low byte is the fan speed percent. The text pushed to slot 9
            // keeps the "%" suffix, unlike the other slots.
            main.Update(channel, realadresamoduluFC010, 9);
            Int64 testfan = (Int16)main.LongValue & 0x00FF;
            SByte convertfanspeed = (SByte)testfan;
            TbFanspeed.Text = Convert.ToString(convertfanspeed) + "%";
            
            metoda.Update(channel, realadresamoduluFC010, TbFanspeed.Text, 9);
                       

            if ((main.LongValue & 0x0000) >> 8 == 0)
            {
                TbUCcommstate.Text = "OK";
                metoda.Update(channel, realadresamoduluFC010, "0", 10);
            }

            // The high byte of register 9 is a communication state code: 1 is Timeout, 2 is MB
            // exception and 3 is MB error. The code is also pushed to slot 10.
            if ((main.LongValue & 0xFF00) >> 8 == 1)
            {
                TbUCcommstate.Text = "Timeout";
                metoda.Update(channel, realadresamoduluFC010, "1", 10);
            }

            if ((main.LongValue & 0xFF00) >> 8 == 2)
            {
                TbUCcommstate.Text = "MB exception";
                metoda.Update(channel, realadresamoduluFC010, "2", 10);
            }

            if ((main.LongValue & 0xFF00) >> 8 == 3)
            {
                TbUCcommstate.Text = "MB error";
                metoda.Update(channel, realadresamoduluFC010, "3", 10);
            }
                
                    
            // The cast to Int16 sign-extends the 16-bit register. ~x + 1 is -x in two's
            // complement, so dividing by -100 gives x / 100. For example, raw 0xF830 = -2000 gives
            // -20.00 °C.
            main.Update(channel, realadresamoduluFC010, 21);
            Int64 AT = (Int16)main.LongValue;
            double curtemp = ((Convert.ToDouble(~AT + 1))/(-100));
            TbActTemp.Text=String.Format("{0:F2}",(curtemp)) + "°C";
            
            metoda.Update(channel, realadresamoduluFC010, String.Format("{0:F2}", (curtemp)), 11);

            main.Update(channel, realadresamoduluFC010, 22);
            Int64 AOT = (Int16)main.LongValue;
            double extempc = ((Convert.ToDouble(~AOT + 1))/(-100));
            TbOutsideTemp.Text=String.Format("{0:F2}",(extempc)) + "°C";
            
            metoda.Update(channel, realadresamoduluFC010, String.Format("{0:F2}", (extempc)), 12);
            
            // Humidity in register 140 uses the same hundredths scaling, so 4550 is shown as
            // 45.50%.
            main.Update(channel, realadresamoduluFC010, 140);
            Int64 ARH = (Int16)main.LongValue;
            double rhtemp = ((Convert.ToDouble(~ARH + 1)) / (-100));


            // Register 26 bit 0 selects which naming applies to the mode bits in register 25. When
            // it is clear, the names are Comfort, Precomfort and Economy; when it is set, they are
            // Day, Night and Depress. The lowest set bit wins.
            main.Update(channel, realadresamoduluFC010, 26);
            if ((main.LongValue & 0x0001) == 0)
            {
                main.Update(channel, realadresamoduluFC010, 25);
                if ((main.LongValue & 0x0001) > 0)
                {
                    TbActMode.Text = "Comfort";
                }
                else if ((main.LongValue & 0x0002) > 0)
                {
                    TbActMode.Text = "Precomfort";
                }
                else if ((main.LongValue & 0x0004) > 0)
                {
                    TbActMode.Text = "Economy";
                }
            }
            else if ((main.LongValue & 0x0001) > 0)
            {
                main.Update(channel, realadresamoduluFC010, 25);
                if ((main.LongValue & 0x0001) > 0)
                {
                    TbActMode.Text = "Day";
                }
                else if ((main.LongValue & 0x0002) > 0)
                {
                    TbActMode.Text = "Night";
                }
                else if ((main.LongValue & 0x0004) > 0)
                {
                    TbActMode.Text = "Depress";
                }
            }

            // This reads the high byte of register 25, the last register read above, and appends
            // it to the communication state as ",OK" or ",ERRn".
            if ((main.LongValue & 0xFF00) >> 8 == 0)
            {
                TbUCcommstate.Text = TbUCcommstate.Text + ",OK";
            }
            else
            {
                TbUCcommstate.Text = TbUCcommstate.Text + ",ERR" + Convert.ToString(((main.LongValue & 0xFF00) >> 8));
            }

            // Setpoints in registers 13 and 14 and the temperature correction in register 12 are
            // signed hundredths of a degree, like the measured temperatures.
            main.Update(channel, realadresamoduluFC010, 13);
            Int64 SPH = (Int16)main.LongValue;
            double setpoint1 = ((Convert.ToDouble(~SPH + 1))/(-100));
            TbSetptHeat.Text=String.Format("{0:F2}",(setpoint1)) + "°C";
            

            main.Update(channel, realadresamoduluFC010, 14);
            Int64 SPC = (Int16)main.LongValue;
            double setpoint2= ((Convert.ToDouble(~SPC + 1))/(-100));
            TbSetptCool.Text=String.Format("{0:F2}",(setpoint2)) + "°C";
            

            main.Update(channel, realadresamoduluFC010, 12);
            Int64 STC = (Int16)main.LongValue;
            double settempc=((Convert.ToDouble(~STC + 1))/(-100));
            TbSetTempCorr.Text= String.Format("{0:F2}",(settempc)) + "°C";
            

            main.Update(channel, realadresamoduluFC010, 6);
            PictureEepromWrite.Text = (main.LongValue.ToString());

            // Uptime is a 32-bit value split over two registers, with 1000 as the low word and
            // 1001 as the high word. For example, 1001 = 2 and 1000 = 5 gives 2*65536 + 5 =
            // 131077.
            main.Update(channel, realadresamoduluFC010, 1000);
            Int64 uph = main.LongValue;

            main.Update(channel, realadresamoduluFC010, 1001);
            Int64 uplO = main.LongValue << 16;
           
            toolStripStatusUPTIME.Text = "Uptime: " + Convert.ToString(uph + uplO); 
            
              
            
            // Register 153 carries AO1 in the low byte and AO2 in the high byte. Register 154
            // carries AO3 in the low byte. Each is a signed 8-bit percent, pushed to slots 13 to
            // 15.
            main.Update(channel, realadresamoduluFC010, 153);
            Int64 testao1 = (Int16)main.LongValue & 0x00FF;
            SByte convertao1 = (SByte)testao1;

            metoda.Update(channel, realadresamoduluFC010, Convert.ToString(convertao1), 13);


            // This reuses the value of register 153 read above, so no new read is needed for AO2.
            Int64 testao2 = (Int16)main.LongValue & 0xFF00;
            testao2 >>= 8;
            SByte convertao2 = (SByte)testao2;

            metoda.Update(channel, realadresamoduluFC010, Convert.ToString(convertao2), 14);


            main.Update(channel, realadresamoduluFC010, 154);
            Int64 testao3 = (Int16)main.LongValue & 0x00FF;
            SByte convertao3 = (SByte)testao3;

            metoda.Update(channel, realadresamoduluFC010, Convert.ToString(convertao3), 15);
        }

        private void SetMaskValue(long mask, long setvalue, int adresa)
        {
            // A fresh single-register variable is registered on every call, so mStatus and
            // mStatusItem always point at the given register before the update and write below.
            CreateAndRegisterVariables(adresa);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes e;
            value = mStatus.GetInt64(ValueSelection.Value, out e);
            // Bit 1 of the quality value is treated as a communication error; in that case nothing
            // is written, because the read value would be stale and the mask merge would write
            // wrong bits back.
            var err = (int)e.Quality & 2; //test if comunication is fine

            if (err == 2)
            {
                string message = "Set error!";
                string caption = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
            }
            else
            {
                // Read-modify-write: clear only the bits in the mask, then OR in the new bits, so
                // the other bits of the register keep the values just read. For example, a value
                // of 0x0D05 with mask 0xFF and new value 0x07 gives 0x0D07. The new value is not
                // masked, so bits set outside the mask are also written.
                value &= ~mask;
                value |= setvalue;
                mStatus.SetInt64Value(ValueSelection.NewValue, value, e);
                mDriver.WriteItem(mStatusItem);
            }
        }

        private void Tb_ControllerSettings_ChangeOverPeriod_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_ChangeOverPeriod.Text;
        }

        private void Tb_ControllerSettings_ChangeOverPeriod_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The single & evaluates both sides, and any value from 1 to 255 inclusive is
                    // accepted. After rounding, 255 << 8 = 65280 fills the high byte exactly, and
                    // anything below 1 is rejected before it can round to 0.
                    if (Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text) <= 255 &
                        Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text) >= 1)
                    {
                        Monitor.Enter(this);
                        var intvalue =
                            (ushort) (Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text)) <<
                                      8);
                        // The change-over period goes into the high byte of register 42 through
                        // the 0xFF00 mask. The low byte is kept.
                        SetMaskValue(65280, intvalue, 42);
                        lastvalue = Tb_ControllerSettings_ChangeOverPeriod.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        var message = "Only number (1 -> 255)";
                        var caption = "Change over period";
                        var buttons = MessageBoxButtons.OK;
                        var result = MessageBox.Show(message, caption, buttons);
                        Tb_ControllerSettings_ChangeOverPeriod.Text = lastvalue;
                    }
                }
            }
            catch (Exception exc)
            {
                var message = "Only number (1 -> 255)";
                var caption = "Change over period";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_ChangeOverPeriod.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_FanStartDelay_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_FanStartDelay.Text;
        }

        private void Tb_ControllerSettings_FanStartDelay_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // This accepts values above -0.1 and up to 2550. 2550 is the largest entry
                    // whose tenth still fits in one byte (255).
                    if ((Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) <= 2550 ^ Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) <= -0.1))
                    {

                        System.Threading.Monitor.Enter(this);
                        // The entry is divided by 10, rounded, and then shifted into the high
                        // byte. For example, 2550 becomes 255 << 8 = 65280, and 125 becomes 12.5,
                        // which rounds to 12 and is sent as 3072. The UI therefore keeps the typed
                        // text even though the device holds a multiple of 10.
                        UInt16 sendpayload = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) / 10) << 8);
                        // Mask 65280 keeps the low byte of register 40 unchanged.
                        SetMaskValue(65280, sendpayload, 40);
                        lastvalue = Tb_ControllerSettings_FanStartDelay.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 2550)";
                        string title = "Edit return time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);
                        Tb_ControllerSettings_FanStartDelay.Text = lastvalue;

                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 2550)";
                string title = "Fan start delay";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_FanStartDelay.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_FanStartDelay_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) <= 2550 ^ Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) <= -0.1))
                {
                    System.Threading.Monitor.Enter(this);
                    UInt16 sendpayload = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) / 10) << 8);
                    SetMaskValue(65280, sendpayload, 40);
                    lastvalue = Tb_ControllerSettings_FanStartDelay.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 2550)";
                    string title = "Edit return time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);
                    Tb_ControllerSettings_FanStartDelay.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 2550)";
                string title = "Fan start delay";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_FanStartDelay.Text = lastvalue;
            }

           
        }

        private void Tb_ControllerSettings_PresenceOffDelay_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_PresenceOffDelay.Text;
        }

        private void Tb_ControllerSettings_PresenceOffDelay_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Unlike the other fields, this check is a plain inclusive range of 0..255.
                    // The single & still evaluates both comparisons, but both are side-effect
                    // free.
                    if ((Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text) <= 255 & Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text) >= 0))
                    {

                        System.Threading.Monitor.Enter(this);
                        // 255 << 8 = 65280 is the largest value the high byte can take.
                        UInt16 sendpayload = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text)) << 8);
                        SetMaskValue(65280, sendpayload, 37);
                        lastvalue = Tb_ControllerSettings_PresenceOffDelay.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 255)";
                        string title = "Presence off delay";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);
                        Tb_ControllerSettings_PresenceOffDelay.Text = lastvalue;

                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 255)";
                string title = "Presence off delay";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_PresenceOffDelay.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_PresenceOffDelay_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text) <= 255 & Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text) >= 0))
                {
                    System.Threading.Monitor.Enter(this);
                    UInt16 sendpayload = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text)) << 8);
                    SetMaskValue(65280, sendpayload, 37);
                    lastvalue = Tb_ControllerSettings_PresenceOffDelay.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                        string message = "Only number (0 -> 255)";
                        string title = "Presence off delay";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);
                        Tb_ControllerSettings_PresenceOffDelay.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 255)";
                string title = "Presence off delay";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_PresenceOffDelay.Text = lastvalue;
            }
        }

        private void Tb_Temperature_MaxUserSettingsTemp_Enter(object sender, EventArgs e)
        {
            this.lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
        }

        private void Tb_Temperature_MaxUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= -200.0))
                    {
                        Monitor.Enter(this);
                        long num = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) * 100.0);
                        this.SetMaskValue(0xffffL, num, 0x23);
                        this.lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        Tb_Temperature_MaxUserSettingsTemp.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_MaxUserSettingsTemp.Text = this.lastvalue;
            }
        }

        private void Tb_Temperature_MaxUserSettingsTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= -200.0))
                {
                    Monitor.Enter(this);
                    long num = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) * 100.0);
                    this.SetMaskValue(0xffffL, num, 0x23);
                    this.lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    Tb_Temperature_MaxUserSettingsTemp.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_MaxUserSettingsTemp.Text = this.lastvalue;
            }
        }

        private void Tb_Temperature_SetExternalTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetExternalTemp.Text;
        }

        private void Tb_Temperature_SetExternalTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR accepts values above -200 and up to 199.99. -200 itself falls
                    // outside the accepted range.
                    if ((Convert.ToDouble(Tb_Temperature_SetExternalTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetExternalTemp.Text) <= -200))
                    {
                        Monitor.Enter(this);
                        // The temperature goes to register 21 in hundredths, so 21.5 is sent as
                        // 2150 and -12.34 as -1234.
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetExternalTemp.Text) * 100);
                        SetMaskValue(0xFFFF, value, 21);

                        lastvalue = Tb_Temperature_SetExternalTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string msgboxstr = "Only number (-200.00 -> 199.99)";
                        string title = "Value out of range";
                        MessageBoxButtons btn = MessageBoxButtons.OK;
                        DialogResult dlgresu = MessageBox.Show(msgboxstr, title, btn);

                        Tb_Temperature_SetExternalTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string msgboxstr = "Only number (-200.00 -> 199.99)";
                string title = "Value out of range";
                MessageBoxButtons btn = MessageBoxButtons.OK;
                DialogResult dlgresu = MessageBox.Show(msgboxstr, title, btn);

                Tb_Temperature_SetExternalTemp.Text = lastvalue;
            }
        }

        private void Tb_Temperature_SetExternalTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_SetExternalTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetExternalTemp.Text) <= -200))
                {
                    Monitor.Enter(this);
                    long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetExternalTemp.Text) * 100);
                    SetMaskValue(0xFFFF, value, 21);

                    lastvalue = Tb_Temperature_SetExternalTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string msgboxstr = "Only number (-200.00 -> 199.99)";
                    string title = "Value out of range";
                    MessageBoxButtons btn = MessageBoxButtons.OK;
                    DialogResult dlgresu = MessageBox.Show(msgboxstr, title, btn);

                    Tb_Temperature_SetExternalTemp.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string msgboxstr = "Only number (-200.00 -> 199.99)";
                string title = "Value out of range";
                MessageBoxButtons btn = MessageBoxButtons.OK;
                DialogResult dlgresu = MessageBox.Show(msgboxstr, title, btn);

                Tb_Temperature_SetExternalTemp.Text = lastvalue;
            }
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormRegisterList RegList = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluFC010, channel, false);
            RegList.Show();
        }

        private void fanmode()
        {
            CreateAndRegisterVariables100(46, 1);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes ret_attr;
            Int64 a;

            a = m100Variables[0].GetInt64(0, out ret_attr);
            if ((a & 0x0001) > 0)
            {
                this.Chb_FanMode_Allowed_Auto.Checked = true;
                this.Rb_FanMode_Set_Auto.Enabled = true;
                this.pictureBox40.Enabled = true;
                this.pictureBox41.Enabled = true;
            }
            else
            {
                this.Chb_FanMode_Allowed_Auto.Checked = false;
                this.Rb_FanMode_Set_Auto.Enabled = false;
                this.pictureBox40.Enabled = false;
                this.pictureBox41.Enabled = false;
            }
            if ((a & 0x0002) > 0)
            {
                this.Chb_FanMode_Allowed_Off.Checked = true;
                this.Rb_FanMode_Set_Off.Enabled = true;
                this.pictureBox38.Enabled = true;
                this.pictureBox36.Enabled = true;
            }
            else
            {
                this.Chb_FanMode_Allowed_Off.Checked = false;
                this.Rb_FanMode_Set_Off.Enabled = false;
                this.pictureBox38.Enabled = false;
                this.pictureBox36.Enabled = false;
            }
            if ((a & 0x0004) > 0)
            {
                this.Chb_FanMode_Allowed_Man1.Checked = true;
                this.Rb_FanMode_Set_Man1.Enabled = true;
                this.pictureBox34.Enabled = true;
                this.pictureBox35.Enabled = true;
                this.pictureBox37.Enabled = true;
            }
            else
            {
                this.Chb_FanMode_Allowed_Man1.Checked = false;
                this.Rb_FanMode_Set_Man1.Enabled = false;
                this.pictureBox34.Enabled = false;
                this.pictureBox35.Enabled = false;
                this.pictureBox37.Enabled = false;
            }
            if ((a & 0x0008) > 0)
            {
                this.Chb_FanMode_Allowed_Man2.Checked = true;
                this.Rb_FanMode_Set_Man2.Enabled = true;
                this.pictureBox31.Enabled = true;
                this.pictureBox32.Enabled = true;
                this.pictureBox33.Enabled = true;
                this.pictureBox39.Enabled = true;
            }
            else
            {
                this.Chb_FanMode_Allowed_Man2.Checked = false;
                this.Rb_FanMode_Set_Man2.Enabled = false;
                this.pictureBox31.Enabled = false;
                this.pictureBox32.Enabled = false;
                this.pictureBox33.Enabled = false;
                this.pictureBox39.Enabled = false;
            }
            if ((a & 0x0010) > 0)
            {
                this.Chb_FanMode_Allowed_Man3.Checked = true;
                this.Rb_FanMode_Set_Man3.Enabled = true;
                this.pictureBox43.Enabled = true;
                this.pictureBox44.Enabled = true;
                this.pictureBox45.Enabled = true;
                this.pictureBox46.Enabled = true;
                this.pictureBox47.Enabled = true;
            }
            else
            {
                this.Chb_FanMode_Allowed_Man3.Checked = false;
                this.Rb_FanMode_Set_Man3.Enabled = false;
                this.pictureBox43.Enabled = false;
                this.pictureBox44.Enabled = false;
                this.pictureBox45.Enabled = false;
                this.pictureBox46.Enabled = false;
                this.pictureBox47.Enabled = false;
            }
            // In register 23, the same bit order selects the active fan mode. Each radio button is
            // set from its own bit, so several set bits are applied in turn to grouped radio
            // buttons.
            CreateAndRegisterVariables100(23, 1);
            mDriver.UpdateItem(mStatusItem);

            a = m100Variables[0].GetInt64(0, out ret_attr);
            if ((a & 0x0001) > 0)
            {
                this.Rb_FanMode_Set_Auto.Checked = true;
            }
            else
            {
                this.Rb_FanMode_Set_Auto.Checked = false;
            }

            if ((a & 0x0002) > 0)
            {
                this.Rb_FanMode_Set_Off.Checked = true;
            }
            else
            {
                this.Rb_FanMode_Set_Off.Checked = false;
            }

            if ((a & 0x0004) > 0)
            {
                this.Rb_FanMode_Set_Man1.Checked = true;
            }
            else
            {
                this.Rb_FanMode_Set_Man1.Checked = false;
            }

            if ((a & 0x0008) > 0)
            {
                this.Rb_FanMode_Set_Man2.Checked = true;
            }
            else
            {
                this.Rb_FanMode_Set_Man2.Checked = false;
            }

            if ((a & 0x0010) > 0)
            {
                this.Rb_FanMode_Set_Man3.Checked = true;
            }
            else
            {
                this.Rb_FanMode_Set_Man3.Checked = false;
            }
        }

        private void graphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormGraph frmgraph = new FormGraph();
            frmgraph.Show();
        }

        private Int64CommunicationVariable[] m100Variables;
        private ModbusUpdateDriver mDriver;
        private UpdaterItem mStatusItem;

        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormRegisterList RegList = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluFC010, channel, true);
            RegList.Show();
        }

        private void outputs()
        {

            // In register 9, the low byte holds manual override flags, bits 0 to 5. The high byte
            // holds the manual fan value.
            CreateAndRegisterVariables100(9, 2);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes Attribute;

            long registerValue = m100Variables[0].GetInt64(ValueSelection.Value, out Attribute);
            if ((registerValue & 0x01) > 0)
            {
                Chb_Outputs_ManualOverFan.Checked = true;
            }
            else
            {
                Chb_Outputs_ManualOverFan.Checked = false;

            }
            if ((registerValue & 0x02) > 0)
            {
            }
            else
            {

            }
            if ((registerValue & 0x04) > 0)
            {
            }
            else
            {

            }
            if ((registerValue & 0x08) > 0)
            {
            }
            else
            {

            }
            if ((registerValue & 0x10) > 0)
            {
            }
            else
            {

            }
            if ((registerValue & 0x20) > 0)
            {
                ChbOutputsManualSWCO.Checked = true;
            }
            else
            {
                ChbOutputsManualSWCO.Checked = false;
            }
            // The high byte is shifted down to give 0 to 255. For example, 0x3201 shows 50 here
            // and sets only the ManualOverFan box.

            registerValue = m100Variables[1].GetInt64(ValueSelection.Value, out Attribute);
            // In the second register of the block, the low byte is the heat value and the high
            // byte is the cool value. For example, 0x1E64 gives heat 100 and cool 30.
            Cb_Outputs_ManualOverHeat_Value.Text = Convert.ToString(registerValue & 0x00FF);
            Cb_Outputs_ManualOverCool_Value.Text = Convert.ToString((registerValue & 0xFF00) >> 8);


            // Register 29 is read alone because it is not next to 9 and 10. Its low and high bytes
            // are the digital heat and cool values.
            CreateAndRegisterVariables100(29, 1);
            mDriver.UpdateItem(mStatusItem);
            registerValue = m100Variables[0].GetInt64(ValueSelection.Value, out Attribute);


            // Only indexes 0 to 4 and 7 to 9 of this ten-register block are shown. Indexes 5 and 6
            // are read but not used here.
            CreateAndRegisterVariables100(147, 10);
            mDriver.UpdateItem(mStatusItem);

            // Bit 0 enables split mode for AO1 and bit 1 for AO2. The other bits are ignored.
            registerValue = m100Variables[0].GetInt64(ValueSelection.Value, out Attribute);
            if ((registerValue & 0x01) > 0)
            {
            }
            else
            {

            }
            if ((registerValue & 0x02) > 0)
            {
            }
            else
            {

            }

            registerValue = m100Variables[1].GetInt64(ValueSelection.Value, out Attribute);
            // Each split register packs two bytes. The low byte is the value at 100 and the high
            // byte is the value at 0, for heat or cool of one output.
            registerValue = m100Variables[2].GetInt64(ValueSelection.Value, out Attribute);

            registerValue = m100Variables[3].GetInt64(ValueSelection.Value, out Attribute);
            registerValue = m100Variables[4].GetInt64(ValueSelection.Value, out Attribute);


            // These three registers hold the min and max for AO1 to AO3, min in the low byte and
            // max in the high byte.
            registerValue = m100Variables[7].GetInt64(ValueSelection.Value, out Attribute);

            registerValue = m100Variables[8].GetInt64(ValueSelection.Value, out Attribute);

            registerValue = m100Variables[9].GetInt64(ValueSelection.Value, out Attribute);
            return;
        }

        private int realadresamoduluFC010;

        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            readsettings();
            tabControl1_SelectedIndexChanged(sender, e);
            tabControl2_SelectedIndexChanged(sender, e);
        }

        private void sWResetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.reset();
        }

        private void serialport()
        {

            CreateAndRegisterVariables100(4, 1);
            mDriver.UpdateItem(mStatusItem);
            Cb_SerialPortSettings_Baudrate.Text = CbBaudrate.Text;
            RuntimeValueAttributes Attribute;

            // The parity checks run in order. If both bit 0 and bit 4 are set, Mark is shown over
            // Even.
            long registerValue = m100Variables[0].GetInt64(ValueSelection.Value, out Attribute);
            if ((registerValue & 0x01) > 0)
            {
                Cb_SerialPortSettings_Parity.Text = "Even";
            }


            if ((registerValue & 0x10) > 0)
            {
                Cb_SerialPortSettings_Parity.Text = "Mark";
            }
            // None is shown when neither parity bit is set.
            if ((registerValue & 0x11) == 0)
            {
                Cb_SerialPortSettings_Parity.Text = "None";
            }

            // Bit 1 alone decides the stop bits. The two checks cover both of its states, so the
            // text is always set.
            if ((registerValue & 0x02) > 0)
            {
                Cb_SerialPortSettings_StopBits.Text = "Two";
            }
            if ((registerValue & 0x02) == 0)
            {
                Cb_SerialPortSettings_StopBits.Text = "One";
            }
            return;
        }

        private void temperature()
        {
            CreateAndRegisterVariables100(11, 11);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes ret_attr;


            Int64 test1 = (Int16)m100Variables[0].GetInt64(0, out ret_attr);
            double valuetemp1 = Convert.ToDouble(test1) / 100;
            Tb_Temperature_SetTempCorrection.Text = String.Format("{0:F2}", (valuetemp1));

            Int64 test2 = (Int16)m100Variables[3].GetInt64(0, out ret_attr);
            double valuetemp2 = Convert.ToDouble(test2) / 100;
            Tb_Temperature_SetDayHeatingTemp.Text = String.Format("{0:F2}", (valuetemp2));

            Int64 test3 = (Int16)m100Variables[4].GetInt64(0, out ret_attr);
            double valuetemp3 = Convert.ToDouble(test3) / 100;
            Tb_Temperature_SetNightHeatingTemp.Text = String.Format("{0:F2}", (valuetemp3));

            Int64 test4 = (Int16)m100Variables[5].GetInt64(0, out ret_attr);
            double valuetemp4 = Convert.ToDouble(test4) / 100;
            Tb_Temperature_SetDepressionHeatingTemp.Text = String.Format("{0:F2}", (valuetemp4));

            Int64 test5 = (Int16)m100Variables[6].GetInt64(0, out ret_attr);
            double valuetemp5 = Convert.ToDouble(test5) / 100;
            Tb_Temperature_SetDayCoolingTemp.Text = String.Format("{0:F2}", (valuetemp5));

            Int64 test6 = (Int16)m100Variables[7].GetInt64(0, out ret_attr);
            double valuetemp6 = Convert.ToDouble(test6) / 100;
            Tb_Temperature_SetNightCoolingTemp.Text = String.Format("{0:F2}", (valuetemp6));

            Int64 test7 = (Int16)m100Variables[8].GetInt64(0, out ret_attr);
            double valuetemp7 = Convert.ToDouble(test7) / 100;
            Tb_Temperature_SetDepressionCoolingTemp.Text = String.Format("{0:F2}", (valuetemp7));

            Int64 test8 = (Int16)m100Variables[10].GetInt64(0, out ret_attr);
            double valuetemp8 = Convert.ToDouble(test8) / 100;
            Tb_Temperature_SetExternalTemp.Text = String.Format("{0:F2}", (valuetemp8));

            // This reads registers 32 to 38, indexes 0 to 3 of which are used. The minimum
            // correction is divided by -100, so a stored 150 is shown as -1.50. Both correction
            // strings are kept for later comparison.
            CreateAndRegisterVariables100(32, 7);
            mDriver.UpdateItem(mStatusItem);

            Int64 test9 = (Int16)m100Variables[0].GetInt64(0, out ret_attr);
            double valuetemp9 = Convert.ToDouble(test9) / (-100);
            Tb_Temperature_MinRelativeTempCorrection.Text = String.Format("{0:F2}", (valuetemp9));
            valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;

            Int64 test10 = (Int16)m100Variables[1].GetInt64(0, out ret_attr);
            double valuetemp10 = Convert.ToDouble(test10) / 100;
            Tb_Temperature_MaxRelativeTempCorrection.Text = String.Format("{0:F2}", (valuetemp10));
            valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;

            Int64 test11 = (Int16)m100Variables[2].GetInt64(0, out ret_attr);
            double valuetemp11 = Convert.ToDouble(test11) / 100;
            Tb_Temperature_MinUserSettingsTemp.Text = String.Format("{0:F2}", (valuetemp11));

            Int64 test12 = (Int16)m100Variables[3].GetInt64(0, out ret_attr);
            double valuetemp12 = Convert.ToDouble(test12) / 100;
            Tb_Temperature_MaxUserSettingsTemp.Text = String.Format("{0:F2}", (valuetemp12));
        }

        private void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }

        private void ChangeFormSize(int width, int height)
        {
            this.MinimumSize = new Size(width + FormMain.BorderWidth, height);
            this.MaximumSize = this.MinimumSize;
            this.Size = this.MinimumSize;
        }

        private void createresumedata()
        {
            // Row 0 holds channel, address, window title and source number; row 1 holds the signal
            // names used by the visualizer.
            string[,] bufferDataResume = new string[3, 16];
            bufferDataResume[0, 0] = channel.ToString();
            bufferDataResume[0, 1] = realadresamoduluFC010.ToString();
            bufferDataResume[0, 2] = this.Text;//soupiska source
            bufferDataResume[0, 3] = "13";  // cislo zdroje
            bufferDataResume[1, 0] = "DI1"; //  popis
            bufferDataResume[1, 1] = "DI2"; //  popis
            bufferDataResume[1, 2] = "OUTHEAT"; //  popis
            bufferDataResume[1, 3] = "OUTCOOL"; //  popis
            bufferDataResume[1, 4] = "OUTFAN1"; //  popis
            bufferDataResume[1, 5] = "OUTFAN2"; //  popis
            bufferDataResume[1, 6] = "OUTFAN3"; //  popis
            bufferDataResume[1, 7] = "PIDOUTHEAT"; //  popis
            bufferDataResume[1, 8] = "PIDOUTCOOL"; //  popis
            bufferDataResume[1, 9] = "FANSPEED"; //  popis
            bufferDataResume[1, 10] = "UCCOMSTATE"; //  popis
            bufferDataResume[1, 11] = "ACTUALTEMP"; //  popis
            bufferDataResume[1, 12] = "ACTUALOUTTEMP"; //  popis
            bufferDataResume[1, 13] = "AO1"; //  popis
            bufferDataResume[1, 14] = "A02"; //  popis 
            bufferDataResume[1, 15] = "A03"; //  popis 
            FormMain.FormResume.Add(bufferDataResume);
        }

        private void readsettings()
        {
            // allowwrite is cleared while the controls are being filled from the module, so that
            // change handlers which test it do not write those values straight back.
            allowwrite = false;
            readfirmware();
            readmodule();
            readaddress();
            readbaudrate();
            readusermode();
            readnastaveni();
            readUCfw(); //read uncompressed firmware version, index 146     
            // Modules at a station number above 1 cannot use the initialization group; this check
            // runs after readaddress, and the group is never enabled again by this code.
            if (realadresamoduluFC010 > 1)
            {
                GbInitialization.Enabled = false;
            }
            allowwrite = true;
        }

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
            else if (FormMain.programuser == "service")
            {
                ChangeFormSize(715, 640);
                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                GbInitialization.Visible = true;
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
            }
            else if (FormMain.programuser == "user")
            {
                ChangeFormSize(715, 515);
                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
                GbInitialization.Visible = false;
            }
        }

        private void reset()
        {
            // Periodic reading is stopped so that the timer's reads do not run between the reset
            // write and the status polls. It is re-enabled on both outcomes.
            this.ReadingTimer.Enabled = false;
            // Setting bit 2 at index 2 starts the reset.
            this.SetMaskValue(2L, 2L, 2);
            // The counter starts at 2 and the loop runs while it is at most 4, giving three
            // attempts (2, 3, 4).
            int attempt = 2;
            do
            {
                // Registering the variables and updating the status item again on each pass makes
                // every check use a fresh device value.
                this.CreateAndRegisterVariables100(2, 1);
                this.mDriver.UpdateItem(this.mStatusItem);
                long status = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)this.m100Variables[0]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Value, out this.attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
                // Bit 0x2000 is the confirmation. While it is clear, the loop waits 100 ms and
                // counts one attempt. The value is read raw, so no scaling hides the bit.
                if ((status & 0x2000L) <= 0L)
                {
                    Thread.Sleep(100);
                    attempt++;
                    continue;
                }
                // On confirmation, 0x3e9 is written to index 1 before the success message appears.
                // The break leaves the counter at 4 or below, so the error message that follows
                // does not appear.
                this.SetValue(1, 0x3e9);
                MessageBox.Show("Reset OK!", "Reset", MessageBoxButtons.OK);
                break;
            }
            while (attempt <= 4L);
            // The counter reaches 5 only when all three reads saw the confirmation bit clear.
            if ((attempt >= 5))
            {
                MessageBox.Show("Reset error!", "Reset error!", MessageBoxButtons.OK);
            }
            this.ReadingTimer.Enabled = true;
        }

        private void writealltoeeprom()
        {
            // The reading timer is stopped during the write and the dialog, so periodic reads do
            // not run between these two writes, and it is started again afterwards.
            ReadingTimer.Enabled = false;
            // Sets bit 0 of register 2 to request the EEPROM save. The second call, with mask and
            // value both zero, only reads register 3 and writes it back unchanged; the shown code
            // never changes it.
            SetMaskValue(0x01, 0x01, 2);   //Send EEPROM INIT  
            SetMaskValue(0X00, 0X00, 3);      // Sent Init to eeprom

            string message = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
            string caption = "Writing to EEPROM finished";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result;
            result = MessageBox.Show(message, caption, buttons);
            ReadingTimer.Enabled = true;
        }

        void SetValue(short setvalue, int adresa)
        {
            CreateAndRegisterVariables(adresa);
            // The item is refreshed first so that the quality check reflects the current state of
            // the device rather than a stale reading.
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            Int64 checkvalue = mStatus.GetInt64(ValueSelection.CurrentRealValue, out attributes, (ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation)ValueTransformation.Engineering);
            bool IsInvalid = (attributes.Quality & Quality.Invalid) == Quality.Invalid;
            if (IsInvalid == true)
            {
                string message = "Set error!";
                string title = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
            }
            else
            {
                // The attributes from the read are passed back unchanged with the new value.
                mStatus.SetInt64Value(ValueSelection.FutureValue, setvalue, attributes, (ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation)ValueTransformation.Engineering);
                mDriver.WriteItem(mStatusItem);
            }
        }

        private void readUCfw()
        {
            CreateAndRegisterVariables100(146, 1);
            mDriver.UpdateItem(mStatusItem);
            long UCfw = m100Variables[0].GetInt64(ValueSelection.Value, out attributes);

        }

        private void readaddress()
        {
            CreateAndRegisterVariables100(2, 2);

            mDriver.UpdateItem(mStatusItem);
            long init = m100Variables[0].GetInt64(ValueSelection.Value, out attributes); //read init checkbox
            long address = m100Variables[1].GetInt64(ValueSelection.Value, out attributes); // read address byte
            // Only the low byte of register 3 is the address; for example 0x0D05 & 255 = 5.
            readadresamoduluFC010 = Convert.ToInt32(address & 255);
            // Bit 8 of register 2 marks the module as being in init mode; the address is then
            // shown as "(INIT)" in yellow and is not compared with the address used for
            // communication.
            if ((init & 256) > 0)
            {
                TbAddress.Text = Convert.ToString(readadresamoduluFC010) + " (INIT)";
                TbAddress.BackColor = System.Drawing.Color.Yellow;
            }
            else
            {
                TbAddress.Text = Convert.ToString(readadresamoduluFC010);
                TbAddress.BackColor = System.Drawing.SystemColors.Control;
                // A red field means the address stored in the module differs from the station
                // number this window talks to, so the stored address takes effect only after the
                // controller restarts.
                if (readadresamoduluFC010 != realadresamoduluFC010)
                {
                    TbAddress.BackColor = System.Drawing.Color.Red;
                }
            }

            CbNewAddress.Text = Convert.ToString(readadresamoduluFC010);
        }

        private void readbaudrate()
        {
            CreateAndRegisterVariables100(3, 1);

            mDriver.UpdateItem(mStatusItem);
            value = m100Variables[0].GetInt64(ValueSelection.Value, out attributes); // read byte with baudrate index,byte with init selction
            // The baud-rate index sits in the high byte of register 3, so mask 0xFF00 and shift by
            // 8; for example a register value of 0x0D05 gives (0x0D00 >> 8) = 13, shown as 9600.
            // The low byte of the same register holds the address, which the address box writes
            // through mask 0xFF.
            br = Convert.ToInt16((value & 65280) >> 8);
            // Only index values 10 to 17 are mapped; any other index leaves the baud-rate box
            // showing whatever text it had before.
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
        }

        private void readfirmware()
        {
            // Read firmware number (1 in Caldelio Device MOD102)

            CreateAndRegisterVariables100(1, 1);
            mDriver.UpdateItem(mStatusItem);
            int fw = (int)m100Variables[0].GetInt64(ValueSelection.Value, out attributes);
            if ((attributes.Quality & ValueQuality.Bad) == ValueQuality.Bad)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                LbFirmware.Text = "Firmware: ";
                TbFirmwareHex.Text = "Read error!";
                TbFirmwareHex.BackColor = System.Drawing.Color.Red;
                return;
            }
            if (fwlist.Contains(fw))
            {
                TbFirmwareHex.BackColor = System.Drawing.Color.LightGreen;
                toolTip1.SetToolTip(TbFirmwareHex, "Firmware supported");
            }
            else
            {
                string message = "Unsupported version of firmware! Some functions may not be available.";
                string caption = "Unsupported version of firmware!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                TbFirmwareHex.BackColor = System.Drawing.Color.Red;
                toolTip1.SetToolTip(TbFirmwareHex, "Unsupported version of firmware!");
            }
            LbFirmware.Text = "Firmware: ";
            TbFirmwareHex.Text = Convert.ToString(fw) + " (" + String.Format("{0:X}", fw) + ")";
        }

        private void readmodule()
        {
            // Read module number (0 in Caldelio Device MOD102)
            CreateAndRegisterVariables100(0, 1);
            mDriver.UpdateItem(mStatusItem);
            long module = m100Variables[0].GetInt64(ValueSelection.Value, out attributes);
            // 0xF012 is the module id this window expects; any other id is shown in red without
            // further action.
            if (module == 0xF012)
            {
                string[] findvendorname = this.Text.Split('(');

                LbModul.Text = "Module id:";
                TbModulHexa.Text = Convert.ToString(module) + "(" + String.Format("{0:X}", module) + ")";
                toolTip1.SetToolTip(TbModulHexa, Convert.ToString(module) + "(" + String.Format("{0:X}", module) + ")");
                TbModulHexa.BackColor = System.Drawing.SystemColors.Control;
            }
            else
            {
                TbModulHexa.Text = Convert.ToString(module) + "(" + String.Format("{0:X}", module) + ")";
                toolTip1.SetToolTip(TbModulHexa, Convert.ToString(module) + "(" + String.Format("{0:X}", module) + ")");
                TbModulHexa.BackColor = System.Drawing.Color.Red;                
            }
        }

        private void readnastaveni()
        {
            allowwrite = false;
            presencemode();
            allowedmodes();
            allowwrite = true;
        }

        private void Cb_Outputs_ManualOverFan_Stage_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                // The fan stage is the high byte of register 9: stage n is written as n << 8, so
                // stage 2 is 0x0200. The override flags in the low byte are kept by the 0xff00
                // mask.
                if (Cb_Outputs_ManualOverFan_Stage.Text == "Off") { SetMaskValue(0xff00, 0x0000, 9); }
                if (Cb_Outputs_ManualOverFan_Stage.Text == "Stage 1")
                {
                    SetMaskValue(0xff00, 0x0100, 9);//Stage 1
                }
                if (Cb_Outputs_ManualOverFan_Stage.Text == "Stage 2")
                {
                    SetMaskValue(0xff00, 0x0200, 9);//Stage 2
                }
                if (Cb_Outputs_ManualOverFan_Stage.Text == "Stage 3")
                {
                    SetMaskValue(0xff00, 0x0300, 9); //Stage 3 
                }
            }
        }

        private void Chb_Outputs_ManualOverFan_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_Outputs_ManualOverFan.Checked == true)
                {
                    // Setting the Text can raise SelectedIndexChanged on the stage combo when it
                    // matches an item. The stage handler then writes stage 1 into the high byte of
                    // register 9, so turning the override on also sends a starting stage.
                    SetMaskValue(0x0001, 0x0001, 9); Cb_Outputs_ManualOverFan_Stage.Text = "Stage 1";
                }
                else { SetMaskValue(0x0001, 0x0000, 9); }
            }
        }

        private void Chb_ControllerSettings_ShowMode_Humidity_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Only bit 4 of register 40 follows the checkbox.
                if (Chb_ControllerSettings_ShowMode_Humidity.Checked)
                {
                    SetMaskValue(16, 16, 40);
                }
                else
                {
                    SetMaskValue(16, 0, 40);
                }
            }
        }

        private void Tb_Temperature_SetDayHeatingTemp_TextChanged(object sender, EventArgs e)
        {
            
        }
    }
}
