/*
 * Runs the window for a Modbus controller at one station address: it reads the controller's
 * holding registers into the controls, writes bit fields back when the user edits them, and polls
 * live values on a timer. Most writes go through SetMaskValue, which rebuilds the shared
 * mStatus/mStatusItem pair for one register, reads the whole word, replaces only the masked bits
 * and writes the word back. Reads go through CreateAndRegisterVariables100, which fills
 * m100Variables for a block of consecutive registers, after which callers update only mStatusItem
 * and then read the array. The allowwrite flag is cleared while settings are loaded into controls,
 * so change handlers do not echo loaded values back to the device. Initialization, reset and the
 * EEPROM write stop ReadingTimer first and restart it at the end.
 */
using System;
using System.Collections.Generic;
using graph_demo;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

namespace Caldelio
{
    public partial class Form_id_F020_fw_0110
    {
        /// <summary>
        /// Firmware numbers that readfirmware accepts. If register 1 holds any other value,
        /// readfirmware shows the unsupported-firmware warning and paints the box red.
        /// </summary>
        List<int> fwlist = new List<int>() { 110 };
        /// <summary>
        /// Module identifiers that readmodule accepts from register 0. Any other value is still
        /// shown, but on a red background.
        /// </summary>
        List<int> idlist = new List<int>() {0xF020};

        //konstruktor
        public Form_id_F020_fw_0110(FormTransferChannel frmTransfer)
        {
            // The channel index must be set before CreateAndOpenChannelAndDriver, which indexes
            // FormMain.COMCHANNEL and the channel lists by it.
            channel = FormTransferChannel.kanal;
            this.frmTransfer = frmTransfer;
            InitializeComponent();

            // The driver is created here, but the station address is filled in only in
            // FormFC010_Load. Register requests built before Load would use whatever
            // realadresamoduluFC010 held at that time.
            CreateAndOpenChannelAndDriver();
        }

        private void BtInitialization_Click(object sender, EventArgs e)
        {
            // Stops polling so that the timer's reads do not interleave with the initialization
            // request and the status read that follows it.
            ReadingTimer.Enabled = false;

            TbInitialization.AppendText("");
            TbInitialization.AppendText("Initializating eeprom...\r\n");
            // Sets bit 0x0010 of register 2 to start EEPROM initialization. The other bits of the
            // word are kept as read.
            SetMaskValue(0x0010, 0x0010, 2);
            // Gives the controller half a second to act before register 2 is read back. The UI
            // thread is blocked for that time.
            System.Threading.Thread.Sleep(500);
            // Registers register 2 on its own. mStatusItem then addresses the same register as
            // m100Variables[0].
            CreateAndRegisterVariables100(2, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes u_RuntimeValueAttributes;
            long u_Value = m100Variables[0].GetInt64((ValueSelection)0, out u_RuntimeValueAttributes, (ValueTransformation)2);
            // Bit 0x0400 of register 2 reports success, and only then are all settings reloaded so
            // the controls show the initialized values. A read of 0x0410 passes this test, while
            // 0x0010 fails it.
            if ((u_Value & 0x0400) > 0)
            {
                readsettings();
                TbInitialization.AppendText("Initialization eeprom: OK!\r\n");
            }
            else
            {
                TbInitialization.AppendText("Initialization eeprom: ERROR!\r\n");
            }
            // Polling resumes whether initialization succeeded or not.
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

        /////  INFO/Controller/Digital Inputs/Clear DI2 - button     /////
        private void Bt_Digital_DI2Clear_Click(object sender, System.EventArgs e)
        {

            // Clearing and then setting bit 0x0002 of register 30 makes the DI2 latch-enable bit
            // drop and come back. The order matters: reversed, the two writes would leave the
            // latch disabled.
            SetMaskValue(0x0002, 0x0000, 30);
            SetMaskValue(0x0002, 0x0002, 30);
		}

        /////  INFO/Controller/Digital Inputs/Clear DI1 - button  Bt_Digital_LatchDI1Clear /////
        private void Bt_Digital_LatchDI1Clear_Click_1(object sender, System.EventArgs e)
        {
            // The same drop-and-restore sequence for DI1, on bit 0x0001 of register 30. The second
            // write leaves the latch enabled.
            SetMaskValue(0x0001, 0x0000, 30);
            SetMaskValue(0x0001, 0x0001, 30);
		}

        private void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skipped while readsettings fills CbBaudrate from the device, so a loaded value is
            // not written straight back.
            if (allowwrite)
            {
                // Maps the chosen text to the controller's speed code, the reverse of
                // readbaudrate's table. Text that matches no entry leaves br at its previous
                // value, and that code is written again.
                if (CbBaudrate.Text == "1200")
                {
                    br = 10;
                }
                if (CbBaudrate.Text == "2400")
                {
                    br = 11;
                }
                if (CbBaudrate.Text == "4800")
                {
                    br = 12;
                }
                if (CbBaudrate.Text == "9600")
                {
                    br = 13;
                }
                if (CbBaudrate.Text == "19200")
                {
                    br = 14;
                }
                if (CbBaudrate.Text == "38400")
                {
                    br = 15;
                }
                if (CbBaudrate.Text == "57600")
                {
                    br = 16;
                }
                if (CbBaudrate.Text == "115200")
                {
                    br = 17;
                }
                // Moves the code into the high byte: 9600 gives br 13, which becomes 0x0D00.
                ushort u16Val_1 = (ushort)(br << 8);

                // Changes only the high byte of register 3 and keeps the station address in the
                // low byte. With register 3 at 0x0D05 and 19200 chosen, the word becomes 0x0E05.
                SetMaskValue(0xFF00, u16Val_1, 3);
                CbBaudrate.BackColor = SystemColors.Window;
            }
        }

        private void CbNewAdress_Enter(object sender, EventArgs e)
        {
            // Remembers the address text when the box gets focus, so invalid input can be rolled
            // back to it.
            lastvalue = CbNewAddress.Text;
        }

        private void CbNewAdress_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the Enter key commits the typed address; other keys just edit the text.
            if ((e.KeyCode == Keys.Enter))
            {
                try
                {
                    // Accepts 1 to 255, the range of the low byte of register 3. Text that is not
                    // a number, or is too large for Int16, throws and is restored from lastvalue
                    // in the catch.
                    if ((Convert.ToInt16(CbNewAddress.Text) > 0xFF) || (Convert.ToInt16(CbNewAddress.Text) <= 0))
                    {
                        CbNewAddress.Text = lastvalue;
                    }
                    else
                    {
                        ushort newvalue = (ushort)Convert.ToInt16(CbNewAddress.Text);
                        // Writes the new station address into the low byte of register 3 and keeps
                        // the baud code in the high byte. Typing 7 with register 3 at 0x0D05 gives
                        // 0x0D07.
                        SetMaskValue(0x00FF, newvalue, 3);
                        // The accepted text becomes the new rollback value.
                        lastvalue = CbNewAddress.Text;
                    }
                }
                catch (Exception) { CbNewAddress.Text = lastvalue; }
            }
        }

        private void CbNewAdress_Leave(object sender, EventArgs e)
        {
            // Leaving the box runs the same check and write as Enter, so an address confirmed with
            // Enter is written once more when focus moves away.
            try
            {
                if ((Convert.ToInt16(CbNewAddress.Text) > 0xFF) || (Convert.ToInt16(CbNewAddress.Text) <= 0))
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    ushort newvalue = (ushort)Convert.ToInt16(CbNewAddress.Text);
                    SetMaskValue(0x00FF, newvalue, 3);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception) { CbNewAddress.Text = lastvalue; }
        }

        private void CbNewAdress_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Picking an entry from the list runs the same 1 to 255 check and low-byte write.
                // This handler has no allowwrite test, so any change of the selected index writes
                // to the device.
                if ((Convert.ToInt16(CbNewAddress.Text) > 0xFF) || (Convert.ToInt16(CbNewAddress.Text) <= 0))
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    ushort newvalue = (ushort)Convert.ToInt16(CbNewAddress.Text);
                    SetMaskValue(0x00FF, newvalue, 3);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception) { CbNewAddress.Text = lastvalue; }
        }

        ///// INFO/Configuration/Digital inputs/DI 1 - state   Cb_Digital_LatchStateDI1Enabled  /////
        private void Cb_Digital_LatchStateDI1Enabled_SelectedIndexChanged_1(object sender, System.EventArgs e)
        {
            // Skipped during readsettings, so the loaded latch state is not echoed to the device.
            if (allowwrite)
            {
                // Disabled clears only the DI1 latch-enable bit in register 30 and leaves the
                // polarity bit in register 37 as it was. The clear button is turned off because
                // there is no latch to reset.
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Disabled")
                {

                   
                    SetMaskValue(0x0001, 0x0000, 30);
                    Bt_Digital_LatchDI1Clear.Enabled = false;

                }
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(1)")
                {
                    // Log(1) enables the latch in register 30 and then sets DI1's polarity bit
                    // 0x0001 in register 37. Register 37 also holds the presence-off delay in its
                    // high byte, which the masked write keeps.
                    SetMaskValue(0x0001, 0x0001, 30);/// enable latch
                    SetMaskValue(0x0001, 0x0001, 37);///nastavenie polarity
                    Bt_Digital_LatchDI1Clear.Enabled = true;

                }
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(0)")
                {

           
                    // Log(0) enables the latch but clears the polarity bit; that is its only
                    // difference from Log(1).
                    SetMaskValue(0x0001, 0x0001, 30);
                    SetMaskValue(0x0001, 0x0000, 37);
                    Bt_Digital_LatchDI1Clear.Enabled = true;
                }
            }
		}

        ///// INFO/Configuration/Digital inputs/DI 2 - stat   Cb_Digital_LatchStateDI2Enabled   /////
        private void Cb_Digital_LatchStateDI2Enabled_SelectedIndexChanged_1(object sender, System.EventArgs e)
        {
	        // DI2 uses bit 0x0002 in both register 30 and register 37. Otherwise the three states
	        // behave as they do for DI1.
	        if (allowwrite)
            {
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Disabled")
                {
                    SetMaskValue(0x0002, 0x0000, 30);
                    Bt_Digital_LatchDI2Clear.Enabled = false;

                }
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(1)")
                {
                    SetMaskValue(0x0002, 0x0002, 30);/// enable latch
                    SetMaskValue(0x0002, 0x0002, 37);///nastavenie polarity
                    Bt_Digital_LatchDI2Clear.Enabled = true;

                }
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(0)")
                {

                   
                    SetMaskValue(0x0002, 0x0002, 30);
                    SetMaskValue(0x0002, 0x0000, 37);
                    Bt_Digital_LatchDI2Clear.Enabled = true;
                }
            }
		}

        ///// DI 1 Normal State   /////
        private void Cb_Inputs_DI1_NormalState_SelectedIndexChanged(object sender, System.EventArgs e)
        {

            if (allowwrite)
            {
                // Normally close clears bit 0x0400 of register 25 and Normally open sets it. Any
                // other text writes nothing.
                if (Cb_Inputs_DI1_NormalState.Text == "Normally close")
                {

                    this.SetMaskValue(0x0400, 0x0000, 25);

                }

                if (Cb_Inputs_DI1_NormalState.Text == "Normally open")
                {

                    this.SetMaskValue(0x0400, 0x0400, 25);

                }
            }
		}

        private void Cb_Inputs_DI1_regulation_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                // Bit 0x0100 of register 25 enables regulation from DI1. The masked write keeps
                // the neighbouring bits for DI1's normal state and for DI2.
                if (Cb_Inputs_DI1_regulation.Text == "Regulation enable")
                {

                    this.SetMaskValue(0x0100, 0x0100, 25);

                }
                if (Cb_Inputs_DI1_regulation.Text == "Regulation disable")
                {
                    this.SetMaskValue(0x0100, 0x0000, 25);
                }
            } 

		}

        ///// DI 2 Normal State   /////
        private void Cb_Inputs_DI2_NormalState_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                // DI2's normal state is bit 0x0800 of register 25, next to DI1's 0x0400.
                if (Cb_Inputs_DI2_NormalState.Text == "Normally close")
                {
                    this.SetMaskValue(0x0800, 0x0000, 25);

                }

                if (Cb_Inputs_DI2_NormalState.Text == "Normally open")
                {
                    this.SetMaskValue(0x0800, 0x0800, 25);
                }
            }
		}

        ///// Input D2 regulation Cb_Inputs_DI2_regulation  /////
        private void Cb_Inputs_DI2_regulation_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                // DI2 regulation uses bit 0x0200 of register 25; enable sets the bit and disable
                // clears it.
                if (Cb_Inputs_DI2_regulation.Text == "Regulation enable")
                {

                    this.SetMaskValue(0x0200, 0x0200, 25);

                }
                if (Cb_Inputs_DI2_regulation.Text == "Regulation disable")
                {
                    this.SetMaskValue(0x0200, 0x0000, 25);
                }
            }
		}

        private void Cb_Outputs_ManualOverCool_Value_Enter(object sender, EventArgs e)
        {
            // Stores the text on focus; KeyDown and Leave restore it when an entry is rejected.
            lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
        }

        private void Cb_Outputs_ManualOverCool_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR is true only when the value is at most 100 and above -0.1. For
                    // example, 50 gives true^false, -5 gives true^true and 150 gives false^false.
                    // A value such as -0.05 passes and rounds to 0.
                    if (Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= 100 ^ Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= (-0.1))
                    {
                        // Holds a lock on the form instance while the register is written and
                        // lastvalue is updated.
                        Monitor.Enter(this);
                        // Convert.ToInt16 rounds the number, and the shift puts it in the high
                        // byte of register 10 (mask 65280 is 0xFF00), so 40 becomes 0x2800. The
                        // low byte holds the over-heat value and is kept.
                        SetMaskValue(65280, (UInt16)(Convert.ToInt16(Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text)) << 8), 10);
                        lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // Out-of-range input shows a hint and restores the last accepted text;
                        // nothing is written.
                        var result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                        Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
                    }
                }

            }
            catch (Exception f)
            {
                var result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                Cb_Outputs_ManualOverCool_Value.Text = lastvalue;

            }
        }

        private void Cb_Outputs_ManualOverCool_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                // Leaving the box repeats the Enter logic, so a value confirmed with Enter is
                // written again when focus moves on.
                if (Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= 100 ^ Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= (-0.1))
                {
                    Monitor.Enter(this);
                    SetMaskValue(65280, (UInt16)(Convert.ToInt16(Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text)) << 8), 10);
                    lastvalue = Cb_Outputs_ManualOverCool_Value.Text; 
                    Monitor.Exit(this);
                }
                else
                {
                    var result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                    Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
                }
            }
            catch (Exception f)
            {
                var result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                Cb_Outputs_ManualOverCool_Value.Text = lastvalue;

            }
        }

        // Manual over heat control value (normal - 100)//
        private void Cb_Outputs_ManualOverHeat_Value_Enter(object sender, System.EventArgs e)
        {
            // Saves the over-heat text so a rejected entry can be rolled back.
            this.lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
        }

        private void Cb_Outputs_ManualOverHeat_Value_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Uses the same -0.1 < x <= 100 window as the over-cool box.
                    if ((Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= 100 ^ Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= -0.1))
                    {
                        Monitor.Enter(this);
                        UInt16 value;
                        // Rounds through Convert.ToInt64 and narrows to UInt16. The range check
                        // keeps the result between 0 and 100.
                        value =(UInt16)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text)));  // /* Conversion formula */
                        // Over-heat fills the low byte of register 10 and leaves the over-cool
                        // value in the high byte. Writing 75 with register 10 at 0x2800 gives
                        // 0x284B.
                        this.SetMaskValue(0x00FF, value, 10);
                        this.lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons btns = MessageBoxButtons.OK;
                        DialogResult rs = MessageBox.Show(message, caption, btns);
                        // Rejected input puts the previous text back without touching register 10.
                        Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
                    }
                }
            }//koniec try
            catch (Exception ex)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons btns = MessageBoxButtons.OK;
                DialogResult rs = MessageBox.Show(message, caption, btns);
                Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
            }
        } //koniec funkcie        

        private void Cb_Outputs_ManualOverHeat_Value_Leave(object sender, EventArgs e)
        {
            try {
                // Leave applies the same window and writes the same byte as KeyDown.
                if (Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= 100 ^ Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= (-0.1))
                {
                    Monitor.Enter(this);
                    // Mask 255 is 0x00FF, the same low byte that the KeyDown path writes.
                    SetMaskValue(255, (UInt16)Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text)), 10);
                    lastvalue = Cb_Outputs_ManualOverHeat_Value.Text; 
                    Monitor.Exit(this);
                }
                else
                {
                    var result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                    Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
                }
            }
            catch (Exception f) {
                var result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
 
            }
        }

        ///// Control : SW O/C checkbox (in menu Control)      /////
        private void ChbOutputsManualSWCO_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                // Bit 0x0020 of register 9 follows the checkbox, and outputs() reads the same bit
                // back into it.
                if (ChbOutputsManualSWCO.Checked)
                {

                    this.SetMaskValue(0x0020, 0x0020, 9);
                }
                else
                {

                    this.SetMaskValue(0x0020, 0x0000, 9);
                }
            }
		}

        private void Chb_Outputs_ManualOverCool_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void Chb_Outputs_ManualOverHeat_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Builds a one-register read/write item for SetMaskValue and SetValue. A new mStatus is
        /// bound to holding register `register` at this form's station, with a single-word read and
        /// a write back to the same register. The new mStatus and mStatusItem replace the previous
        /// ones, so these fields always point at the latest register. A fresh item list is
        /// registered with the driver on every call.
        /// </summary>
        private void CreateAndRegisterVariables(int register)
        {
            //create item
            mStatus = new Int64CommunicationVariable("", "", ValueAccess.Read, 0);

            // vytvoreni a pripojeni parametru
            UpdaterItemsList updaterItems = new UpdaterItemsList();
            ModbusHWAddress address = new ModbusHWAddress();
            {
                // The station number comes from realadresamoduluFC010 and must fit in a byte;
                // Convert.ToByte throws for values outside 0 to 255.
                address.StationNumber = Convert.ToByte(realadresamoduluFC010);
                address.AnalogType = AnalogType.HoldingRegisters;
                address.ReadFunctionCode = FunctionCode.ReadMultipleHoldingRegisters;
                address.ReadStartingAddress = register;
                // Reads exactly one word, so the masking in SetMaskValue works on a single
                // register.
                address.ReadQuantityInputs = 1;

                // The write goes to the register that was read, which makes SetMaskValue a
                // read-modify-write of one word.
                address.WriteStartingAddress = register;
                address.WriteFunctionCode = FunctionCode.WriteMultipleHoldingRegisters;
            }

            mStatus.CommunicationParameters = address;
            mStatusItem = new UpdaterItem(mStatus);
            updaterItems.Add(mStatusItem);
            
            mDriver.RegisterData(updaterItems);


        }

        /// <summary>
        /// Registers `length` consecutive holding registers from startadress as m100Variables[0] to
        /// [length-1]. Entry i reads register startadress+i with quantity length-i, so entry 0
        /// covers the whole block. For (11, 9) that means registers 11 to 19 with quantities 9 down
        /// to 1. On the first pass mStatus is rebuilt with the same address object as entry 0.
        /// </summary>
        private void CreateAndRegisterVariables100(int startadress, int length)
        {
            // Replaces the array on each call, so the indexes callers use are relative to the
            // latest startadress.
            m100Variables = new Int64CommunicationVariable[length];
            UpdaterItemsList updaterItems = new UpdaterItemsList();
            for (int i = 0; i < length; i++)
            {
                //create item
                if (i == 0) mStatus = new Int64CommunicationVariable("M200 Stavy", "", ValueAccess.Read, 0);
                m100Variables[i] = new Int64CommunicationVariable(i.ToString(), "", ValueAccess.Read, 0);

                // vytvoreni a pripojeni parametru
                ModbusHWAddress address = new ModbusHWAddress();
                {
                    address.StationNumber = Convert.ToByte(realadresamoduluFC010);
                    address.AnalogType = AnalogType.HoldingRegisters;
                    address.ReadFunctionCode = FunctionCode.ReadMultipleHoldingRegisters;
                    address.ReadStartingAddress = startadress + i;
                    // The quantity shrinks as i grows, so each request ends at the last register
                    // of the block. With start 32 and length 7, entry 3 reads register 35 with
                    // quantity 4.
                    address.ReadQuantityInputs = length-i;
                }
                // Only the first register gets the mStatusItem handle. It shares entry 0's address
                // and is added to the list ahead of entry 0.
                if (i == 0)
                {
                    mStatus.CommunicationParameters = address;
                    mStatusItem = new UpdaterItem(mStatus);
                    updaterItems.Add(mStatusItem);
                }

                m100Variables[i].CommunicationParameters = address;
                UpdaterItem item = new UpdaterItem(m100Variables[i]);
                updaterItems.Add(item);
            }
            
            mDriver.RegisterData(updaterItems);


        }

        private void FormFC010_Activated(object sender, EventArgs e)
        {
            // While the window is minimized, activation processes pending window messages once.
            if (this.WindowState == FormWindowState.Minimized)
            {
                Application.DoEvents();
            }
        }

        private void FormFC010_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Unregisters this station from the transfer channel and from Popis, the same kind of
            // object the timer uses to publish values.
            frmTransfer.BlockRemove(realadresamoduluFC010);

            Popis popis = new Popis();
            popis.Remove(channel, realadresamoduluFC010);
        }

        private void FormFC010_KeyDown(object sender, KeyEventArgs e)
        {
            // F5 reloads the settings and then re-runs both tab handlers, so the page on screen is
            // refreshed as well. F8 and F9 match the menu items for the EEPROM write and the
            // reset.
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
                string helppath;
                // The help file is looked up next to the executable and opened at topic id 400.
                helppath = Application.StartupPath.ToString() + "\\modcomtool.chm";
                Help.ShowHelp(this, helppath, HelpNavigator.TopicId, "400");
            }
        }

        private void FormFC010_Load(object sender, EventArgs e)
        {
            // The station address must be known before readsettings, because every register
            // request built afterwards uses it as the Modbus station number.
            realadresamoduluFC010 = FormTransferChannel.adress;

            // User mode is applied before reading, so the form is already sized and the right
            // groups are hidden when values arrive.
            readusermode();

            readsettings();

            // Adds this module's slot table to FormMain.FormResume once the settings are loaded.
            createresumedata();

            serialPort1 = FormMain.calibratorport;

            // Polling starts only after all settings have been read.
            ReadingTimer.Enabled = true;
        }

        private void PbMaxSize_Click(object sender, EventArgs e)
        {
            // Every user gets the wide layout; service users then get the taller size and the
            // initialization group on top of it.
            ChangeFormSize(715, 515);
            PbMaxSize.Visible = false;
            PbMinSize.Visible = true;

            if (FormMain.programuser == "service")
            {
                ChangeFormSize(715, 640);
                GbInitialization.Visible = true;
            }
        }

        private void PbMinSize_Click(object sender, EventArgs e)
        {
            // Collapsing always hides the initialization group, including for service users.
            ChangeFormSize(310, 515);
            PbMinSize.Visible = false;
            PbMaxSize.Visible = true;
            GbInitialization.Visible = false;
        }

        ///// Controller type /////
        private void Rb_ControllerType_FancoilType_2pipe_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                // A checked 2-pipe button clears bit 0x0080 of register 28, and an unchecked one
                // sets it. The handler also fires when the button loses its check because another
                // option was picked, and that is what sets the bit.
                if (Rb_ControllerType_FancoilType_2pipe.Checked)
                {

                    this.SetMaskValue(0x0080, 0x0000, 28);
                }
                else
                {

                    this.SetMaskValue(0x0080, 0x0080, 28);
                }
            }
		}

        private void Rb_SettingsStates_InputLevel_Logical_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // The logical input level clears bit 64 (0x0040) of register 28, and the other
                // choice sets it. The fancoil-type bit 0x0080 in the same register is kept.
                if (Rb_SettingsStates_InputLevel_Logical.Checked)
                {
                    SetMaskValue(64, 0, 28);
                }
                else
                {
                    SetMaskValue(64, 64, 28);
                }
            }
        }

        /// <summary>
        /// Polls live values on every tick: connection and indicator flags, inputs and outputs, the
        /// clock, PID outputs, temperatures, mode, uptime and analog outputs. One Register object,
        /// fc04, is moved to another register with Update before each group, so each LongValue test
        /// reads the register most recently updated; moving a block changes which word it reads.
        /// Values also go to Popis.Update with a slot index that matches the column order built in
        /// createresumedata.
        /// </summary>
        private void ReadingTimer_Tick(object sender, EventArgs e)
        {
            // Created for register 3. Its ErrorValue decides the connection label, and its bit
            // 0x8000 the commissioning marker.
            Register fc04 = new Register(channel, realadresamoduluFC010, 3);
            Register initRegister = new Register(channel, realadresamoduluFC010, 2);
            Popis update = new Popis();

            if (fc04.ErrorValue == 1)
            {
                toolStripStatusSTATUS.BackColor = Color.Red;
                toolStripStatusSTATUS.Text = "Disconnected!";
            }
            else
            {
                toolStripStatusSTATUS.BackColor = Color.Transparent;
                toolStripStatusSTATUS.Text = "Connected...";
            }

            // 0x0100 of register 2 shows the init indicator and 0x8000 of register 3 the
            // commissioning indicator.
            if ((initRegister.LongValue & 0x0100) == 0)
            {
                toolStripStatusINIT.Visible = false;
            }
            else
            {
                toolStripStatusINIT.Visible = true;
            }
            if ((fc04.LongValue & 0x8000) > 0)
            {
                toolStripStatusCOMMISSIONING.Visible = true;
            }
            else
            {
                toolStripStatusCOMMISSIONING.Visible = false;
            }

            // Register 7 holds the live I/O bits: 0x0100 is DI1, 0x0200 DI2, 0x0001 the heating
            // output and 0x0002 the cooling output. A word of 0x0101 lights DI1 and the heating
            // output.
            fc04.Update(channel, realadresamoduluFC010, 7);
            if ((fc04.LongValue & 0x100) > 0)
            {
                btdi1.BackColor = Color.LightGreen;
                BtInputsDI1.BackColor = Color.LightGreen;
                // Slot 0 is DI1 in the summary layout; slots 1 to 3 follow for DI2, heating and
                // cooling.
                update.Update(channel, realadresamoduluFC010, "1", 0);
            }
            else
            {
                btdi1.BackColor = Color.Empty;
                BtInputsDI1.BackColor = Color.Empty;
                update.Update(channel, realadresamoduluFC010, "0", 0);
            }

            if ((fc04.LongValue & 0x200) > 0)
            {
                btdi2.BackColor = Color.LightGreen;
                BtInputsDI2.BackColor = Color.LightGreen;
                update.Update(channel, realadresamoduluFC010, "1", 1);
            }
            else
            {
                btdi2.BackColor = Color.Empty;
                BtInputsDI2.BackColor = Color.Empty;
                update.Update(channel, realadresamoduluFC010, "0", 1);
            }

            if ((fc04.LongValue & 0x01) > 0)
            {
                btoutheat.BackColor = Color.LightGreen;
                update.Update(channel, realadresamoduluFC010, "1", 2);
            }
            else
            {
                btoutheat.BackColor = Color.Empty;
                update.Update(channel, realadresamoduluFC010, "0", 2);
            }

            if ((fc04.LongValue & 0x02) > 0)
            {
                btoutcool.BackColor = Color.LightGreen;
                update.Update(channel, realadresamoduluFC010, "1", 3);
            }
            else
            {
                btoutcool.BackColor = Color.Empty;
                update.Update(channel, realadresamoduluFC010, "0", 3);
            }

            // Latch bits are read only while the fourth tab (index 3) is shown, from bits 0x01 and
            // 0x02 of register 32.
            if (tabControl1.SelectedIndex == 3)
            {
                fc04.Update(channel, realadresamoduluFC010, 32);
                if ((fc04.LongValue & 0x01) > 0)
                {
                    BtLatchDI1.BackColor = Color.LightGreen;
                }
                else
                {
                    BtLatchDI1.BackColor = Color.Empty;
                }
                if ((fc04.LongValue & 0x02) > 0)
                {
                    BtLatchDI2.BackColor = Color.LightGreen;
                }
                else
                {
                    BtLatchDI2.BackColor = Color.Empty;
                }
            }

            #region Time&Date OUTPUT

            // Register 49 is BCD, with seconds in the low byte and minutes in the high byte. For
            // 0x4537 the seconds are 7 + 3*10 = 37 and the minutes 5 + 4*10 = 45.
            fc04.Update(channel, realadresamoduluFC010, 49);
            double seconds = ((fc04.LongValue & 0x000f) + ((fc04.LongValue & 0x00f0) >> 4) * 10);
            // Seconds and minutes are padded to two digits and the hour is not, so nine o'clock
            // shows as 9:05:07.
            if (seconds < 10)
            {
                cassec = "0" + Convert.ToString(seconds);
            }
            else
            {
                cassec = Convert.ToString(seconds);
            }
            double minut = ((fc04.LongValue & 0x0f00) >> 8) + ((fc04.LongValue & 0xf000) >> 12) * 10;
            if (minut < 10)
            {
                casmin = "0" + Convert.ToString(minut);
            }
            else
            {
                casmin = Convert.ToString(minut);
            }

            fc04.Update(channel, realadresamoduluFC010, 50);
            // Register 50 holds the hour in BCD in its low byte and the day of the week in its
            // high byte, where 1 is shown as Monday and 7 as Sunday.
            double hour = (fc04.LongValue & 0x000f) + ((fc04.LongValue & 0x00f0) >> 4) * 10;
            Tb_RTC_Time.Text = Convert.ToString(hour) + ":" + casmin + ":" + cassec;

            double day = ((fc04.LongValue & 0x0f00) >> 8) + ((fc04.LongValue & 0xf000) >> 12) * 10;

            fc04.Update(channel, realadresamoduluFC010, 51);
            // Register 51 holds the day of the month in its low byte and the month in its high
            // byte, both in BCD. For example, 0x0312 gives day 12 and month 3.
            double dayofmonth = (fc04.LongValue & 0x000f) + ((fc04.LongValue & 0x00f0) >> 4) * 10;
            double month = ((fc04.LongValue & 0x0f00) >> 8) + ((fc04.LongValue & 0xf000) >> 12) * 10;

            fc04.Update(channel, realadresamoduluFC010, 52);
            // The low byte of register 52 holds the last two digits of the year in BCD; 2000 is
            // added for display.
            double year = (fc04.LongValue & 0x000f) + ((fc04.LongValue & 0x00f0) >> 4) * 10;

            // A weekday outside 1 to 7 leaves the previous day text in place.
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
            // The date is shown as day.month.year without padding, e.g. 12.3. followed by the
            // four-digit year.
            Tb_RTC_Date.Text = Convert.ToString(dayofmonth.ToString() + "." + month.ToString() + ".") + Convert.ToString(2000 + year);

            #endregion

            // While the sync checkbox is set, the manual sync fields are overwritten with the PC
            // clock on every tick instead of being typed in.
            if (ChbSynchronizePCTime.Checked)
            {
                TbSynchronizeSeconds.Text = DateTime.Now.Second.ToString().PadLeft(2, '0');
                TbSynchronizeMinute.Text = DateTime.Now.Minute.ToString().PadLeft(2, '0');
                TbSynchronizeHour.Text = DateTime.Now.Hour.ToString().PadLeft(2, '0');
                TbSynchronizeDaynumber.Text = DateTime.Now.Day.ToString();
                TbSynchronizeMonth.Text = DateTime.Now.Month.ToString();
                TbSynchronizeYear.Text = DateTime.Now.Year.ToString();
                CbSynchronizeDay.Text = DateTime.Now.DayOfWeek.ToString();
            }

            // Register 8 holds the heating PID output in its low byte and the cooling PID output
            // in its high byte, each read as a signed byte. A byte of 0x14 shows 20% and 0xFF
            // shows -1%.
            fc04.Update(channel, realadresamoduluFC010, 8);
            // The mask keeps the low byte, and the sbyte cast turns values above 127 into
            // negatives.
            long nlongvalue1_1 = ((short)fc04.LongValue & ((short)0x00FF));
            sbyte addnlongvalue1_1 = (sbyte)(nlongvalue1_1);
            TbPIDHeat.Text = Convert.ToString(addnlongvalue1_1) + "%";
            update.Update(channel, realadresamoduluFC010, Convert.ToString(addnlongvalue1_1), 7);

            fc04.Update(channel, realadresamoduluFC010, 8);
            // After the short cast, masking with 0xFF00 keeps only bits 8 to 15, so the shift
            // yields 0 to 255 before the sbyte cast.
            long nlongvalue1_1_2 = ((short)fc04.LongValue & 0xFF00);
            nlongvalue1_1_2 = nlongvalue1_1_2 >> 8;
            sbyte addnlongvalue1_1_2 = (sbyte)(nlongvalue1_1_2);
            TbPIDCool.Text = Convert.ToString(addnlongvalue1_1_2) + "%";
            update.Update(channel, realadresamoduluFC010, Convert.ToString(addnlongvalue1_1_2), 8);

            // Register 9 holds the fan speed in its low byte and the UC communication state in its
            // high byte.
            fc04.Update(channel, realadresamoduluFC010, 9);
            long nlongvalue1_1_1 = ((short)fc04.LongValue & ((short)0x00FF));
            sbyte addnlongvalue1_1_1 = (sbyte)(nlongvalue1_1_1);
            TbFanspeed.Text = Convert.ToString(addnlongvalue1_1_1) + "%";
            // Slot 9 receives the text with the % sign, unlike the other numeric slots.
            update.Update(channel, realadresamoduluFC010, TbFanspeed.Text, 9);

            // State codes 0 to 3 map to OK, Timeout, MB exception and MB error. Any other code
            // leaves the text from the previous tick.
            if (((fc04.LongValue & 0xFF00) >> 8) == 0x00)
            {
                TbUCcommstate.Text = "OK";
                update.Update(channel, realadresamoduluFC010, "0", 10);
            }
            if (((fc04.LongValue & 0xFF00) >> 8) == 0x01)
            {
                TbUCcommstate.Text = "Timeout";
                update.Update(channel, realadresamoduluFC010, "1", 10);
            }
            if (((fc04.LongValue & 0xFF00) >> 8) == 0x02)
            {
                TbUCcommstate.Text = "MB exception";
                update.Update(channel, realadresamoduluFC010, "2", 10);
            }
            if (((fc04.LongValue & 0xFF00) >> 8) == 0x03)
            {
                TbUCcommstate.Text = "MB error";
                update.Update(channel, realadresamoduluFC010, "3", 10);
            }

            // Register 21 is a signed temperature in hundredths. The short cast sign-extends, ~n +
            // 1 negates the value, and dividing by -100 turns it back. So 2305 gives 23.05 and
            // 0xFF9C (-100) gives -1.00.
            fc04.Update(channel, realadresamoduluFC010, 21);
            long nlongvalue1 = (short)fc04.LongValue;
            double actualvalue = Convert.ToDouble(~nlongvalue1 + 1) / -100;
            TbActTemp.Text = String.Format("{0:F2}", actualvalue) + "°C";
            update.Update(channel, realadresamoduluFC010, (String.Format("{0:F2}", actualvalue)), 11);

            // Register 22 uses the same signed-hundredths encoding for the outside temperature.
            fc04.Update(channel, realadresamoduluFC010, 22);
            long nlongvalue2 = (short)fc04.LongValue;
            double outsidetemp = Convert.ToDouble(~nlongvalue2 + 1) / -100;
            TbOutsideTemp.Text = String.Format("{0:F2}", outsidetemp) + "°C";
            update.Update(channel, realadresamoduluFC010, (String.Format("{0:F2}", outsidetemp)), 12);

            // Register 140 is decoded the same way and shown in TbActRH with a % sign.
            fc04.Update(channel, realadresamoduluFC010, 140);
            long nlongvalue142 = (short)fc04.LongValue;
            double actualre = Convert.ToDouble(~nlongvalue142 + 1) / -100;
            TbActRH.Text = String.Format("{0:F2}", actualre) + "%";

            // Bit 0 of register 26 chooses the mode names: clear gives Comfort/Precomfort/Economy,
            // set gives Day/Night/Depress. Both branches read register 25 and test bits 0x01, 0x02
            // and 0x04 in that order, so the first set bit wins. If none of them is set, the text
            // is kept.
            fc04.Update(channel, realadresamoduluFC010, 26);
            if ((fc04.LongValue & 0x0001) == 0)
            {
                fc04.Update(channel, realadresamoduluFC010, 25);
                if ((fc04.LongValue & 0x01) > 0)
                {
                    TbActMode.Text = "Comfort";
                }
                else
                    if ((fc04.LongValue & 0x02) > 0)
                    {
                        TbActMode.Text = "Precomfort";
                    }
                    else
                        if ((fc04.LongValue & 0x04) > 0)
                        {
                            TbActMode.Text = "Economy";
                        }
            }
            else
                if ((fc04.LongValue & 0x0001) > 0)
                {
                    fc04.Update(channel, realadresamoduluFC010, 25);
                    if ((fc04.LongValue & 0x01) > 0)
                    {
                        TbActMode.Text = "Day";
                    }
                    else
                        if ((fc04.LongValue & 0x02) > 0)
                        {
                            TbActMode.Text = "Night";
                        }
                        else
                            if ((fc04.LongValue & 0x04) > 0)
                            {
                                TbActMode.Text = "Depress";
                            }
                }

            // Either branch above has just read register 25 into fc04, so its high byte is what
            // gets appended to the communication state. For example, 0x0201 adds ",ERR2".
            if (((fc04.LongValue & 0xFF00) >> 8) == 0x00)
            {
                TbUCcommstate.Text = TbUCcommstate.Text + ",OK";
            }
            else
            {
                TbUCcommstate.Text = TbUCcommstate.Text + ",ERR" + Convert.ToString((fc04.LongValue & 0xFF00) >> 8);
            }
            // Registers 13, 14 and 12 are shown as the heating setpoint, cooling setpoint and
            // temperature correction, all in signed hundredths like register 21.
            fc04.Update(channel, realadresamoduluFC010, 13);
            long nlongvalue2_1 = (short)fc04.LongValue;
            double settingheating = Convert.ToDouble(~nlongvalue2_1 + 1) / -100;
            TbSetptHeat.Text = String.Format("{0:F2}", settingheating) + "°C";

            fc04.Update(channel, realadresamoduluFC010, 14);
            long nlongvalue2_2 = (short)fc04.LongValue;
            double settingcooling = Convert.ToDouble(~nlongvalue2_2 + 1) / -100;
            TbSetptCool.Text = String.Format("{0:F2}", settingcooling) + "°C";

            fc04.Update(channel, realadresamoduluFC010, 12);
            long nlongvalue2_3 = (short)fc04.LongValue;
            double settingtemcor = Convert.ToDouble(~nlongvalue2_3 + 1) / -100;
            TbSetTempCorr.Text = String.Format("{0:F2}", (settingtemcor)) + "°C";

            // Register 6 is shown as a raw number.
            fc04.Update(channel, realadresamoduluFC010, 6);
            PictureEepromWrite.Text = (fc04.LongValue).ToString();

            // Uptime is a 32-bit count split over two words: register 1000 is the low word and
            // register 1001 the high word. Values of 5 and 2 give 5 + 2*65536 = 131077.
            fc04.Update(channel, realadresamoduluFC010, 1000);
            long uno = fc04.LongValue;

            fc04.Update(channel, realadresamoduluFC010, 1001);
            long duo = (fc04.LongValue) << 16;

            toolStripStatusUPTIME.Text = "Uptime: " + Convert.ToString(uno + duo);
            // Register 153 carries AO1 in its low byte and AO2 in its high byte, each as a
            // signed-byte percentage. The low byte of register 154 is AO3.
            fc04.Update(channel, realadresamoduluFC010, 153);
            long nlongvalue153 = ((short)fc04.LongValue & ((short)0x00FF));
            sbyte addnlongvalue153 = (sbyte)(nlongvalue153);
            TbAO1.Text = Convert.ToString(addnlongvalue153) + "%";
            update.Update(channel, realadresamoduluFC010, Convert.ToString(addnlongvalue153), 13);
            long nlongvalue154 = ((short)fc04.LongValue & 0xFF00);
            nlongvalue154 = nlongvalue154 >> 8;
            sbyte addnlongvalue154 = (sbyte)(nlongvalue154);
            TbAO2.Text = Convert.ToString(addnlongvalue154) + "%";
            update.Update(channel, realadresamoduluFC010, Convert.ToString(addnlongvalue154), 14);
            fc04.Update(channel, realadresamoduluFC010, 154);
            long nlongvalue154_1 = ((short)fc04.LongValue & ((short)0x00FF));
            sbyte addnlongvalue154_1 = (sbyte)(nlongvalue154_1);
            TbAO3.Text = Convert.ToString(addnlongvalue154_1) + "%";
            update.Update(channel, realadresamoduluFC010, Convert.ToString(addnlongvalue154_1), 15);
        }

        /// <summary>
        /// Changes only the `mask` bits of holding register adresa. It rebuilds mStatus for that
        /// register, reads the whole word, clears the mask bits, ORs in setvalue and writes the
        /// word back. setvalue is not masked here, so callers keep it inside mask. With register 25
        /// at 0x0101, mask 0x0400 and setvalue 0x0400, the result is 0x0501. With mask 0 the word
        /// is written back exactly as read.
        /// </summary>
        private void SetMaskValue(long mask, long setvalue, int adresa)
        {
            CreateAndRegisterVariables(adresa);
            mDriver.UpdateItem(mStatusItem);//read

            RuntimeValueAttributes valueAttributes;
            // The result lands in the value field, which readbaudrate also uses, not in a local.
            value = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Raw, out valueAttributes);  //cteni celeho slova
            // If the read quality carries the Communication flag, the error box is shown and
            // nothing is written; otherwise the write goes ahead.
            bool online = (valueAttributes.Quality & ExtendedValueQuality.Communication) == ExtendedValueQuality.Communication;
            if (online)
            {
                string caption = "Set error!";
                string message = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
            }
            else
            {
                // The masked bits are cleared first and the new ones set afterwards; in the
                // reverse order, the clear would erase setvalue.
                value &= ~mask;
                value |= setvalue;
                // Stores the modified word with the attributes from the read, then sends it.
                mStatus.SetInt64Value(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Scaled, value, valueAttributes);
                mDriver.WriteItem(mStatusItem);//write
            }
        }

        private void Tb_ControllerSettings_FanStartDelay_Enter(object sender, EventArgs e)
        {
            // Rollback text for the fan start delay box.
            lastvalue = Tb_ControllerSettings_FanStartDelay.Text;
        }

        private void Tb_ControllerSettings_FanStartDelay_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts -0.1 < x <= 2550. The upper bound is 255 tens, the largest value
                    // that fits in the byte after the division by 10.
                    if (Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) <= 2550 ^ Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) <= (-0.1))
                    {
                        Monitor.Enter(this);
                        // Divides by 10, rounds with Convert.ToInt16 and writes the result into
                        // the high byte of register 40, so 250 becomes 25, i.e. 0x1900.
                        SetMaskValue(65280, (UInt16)(Convert.ToInt16(Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) / 10) << 8), 40);
                        lastvalue = Tb_ControllerSettings_FanStartDelay.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        var result = MessageBox.Show("Only number (0 -> 2550)", "Edit return time", MessageBoxButtons.OK);
                        // Rejected input restores the previous text and writes nothing.
                        Tb_ControllerSettings_FanStartDelay.Text = lastvalue;
                    }
                }

            }
            catch (Exception f)
            {
                var result = MessageBox.Show("Only number (0 -> 2550)", "Fan start delay", MessageBoxButtons.OK);
                Tb_ControllerSettings_FanStartDelay.Text = lastvalue;

            }
        }

        private void Tb_ControllerSettings_FanStartDelay_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same check and write as on Enter; leaving the box after Enter writes the value
                // again.
                if (Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) <= 2550 ^ Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) <= (-0.1))
                {
                    Monitor.Enter(this);
                    SetMaskValue(65280, (UInt16)(Convert.ToInt16(Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) / 10) << 8), 40);
                    lastvalue = Tb_ControllerSettings_FanStartDelay.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    var result = MessageBox.Show("Only number (0 -> 2550)", "Edit return time", MessageBoxButtons.OK);
                    Tb_ControllerSettings_FanStartDelay.Text = lastvalue;
                }
            }
            catch (Exception f)
            {
                var result = MessageBox.Show("Only number (0 -> 2550)", "Fan start delay", MessageBoxButtons.OK);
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
                    // Here the range is an explicit 0 <= x <= 255 built with the non-short-circuit
                    // &, so both conversions always run.
                    if (Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text) <= 255 & Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        // Stored unscaled in the high byte of register 37, whose low bits hold the
                        // DI latch polarity. A value of 30 becomes 0x1E00 in the high byte.
                        SetMaskValue(65280, (UInt16)(Convert.ToInt16(Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text)) << 8), 37);
                        lastvalue = Tb_ControllerSettings_PresenceOffDelay.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        var result = MessageBox.Show("Only number (0 -> 255)", "Presence off delay", MessageBoxButtons.OK);
                        Tb_ControllerSettings_PresenceOffDelay.Text = lastvalue;
                    }
                }

            }
            catch (Exception f)
            {
                var result = MessageBox.Show("Only number (0 -> 255)", "Presence off delay", MessageBoxButtons.OK);
                Tb_ControllerSettings_PresenceOffDelay.Text = lastvalue;

            }
        }

        private void Tb_ControllerSettings_PresenceOffDelay_Leave(object sender, EventArgs e)
        {
            try
            {
                // Leave applies the same 0 to 255 test and the same high-byte write to register
                // 37.
                if (Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text) <= 255 & Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text) >= 0)
                {
                    Monitor.Enter(this);
                    SetMaskValue(65280, (UInt16)(Convert.ToInt16(Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text)) << 8), 37);
                    lastvalue = Tb_ControllerSettings_PresenceOffDelay.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    var result = MessageBox.Show("Only number (0 -> 255)", "Presence off delay", MessageBoxButtons.OK);
                    Tb_ControllerSettings_PresenceOffDelay.Text = lastvalue;
                }
            }
            catch (Exception f)
            {
                var result = MessageBox.Show("Only number (0 -> 255)", "Presence off delay", MessageBoxButtons.OK);
                Tb_ControllerSettings_PresenceOffDelay.Text = lastvalue;

            }
        }

        private void Tb_Temperature_MaxRelativeTempCorrection_Enter(object sender, System.EventArgs e)
        {
            // This box keeps its own rollback text, valuemaxreltempcorr, which temperature() also
            // refreshes after reading.
            this.valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
        }

        private void Tb_Temperature_MaxRelativeTempCorrection_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // The XOR gives 0 <= x <= 199.99. Zero is accepted, as in the
                    // minimum box.
                    if ((Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) < 0))
                    {
                        Monitor.Enter(this);
                        long value;
                        // Scaled by 100 into hundredths for register 33, so 1.5 becomes 150.
                        value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * 100);  // /* Conversion formula */
                        // Mask 0xFFFF replaces the whole word rather than a byte.
                        this.SetMaskValue(0xFFFF, value, 33);
                        this.valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 199,99)";
                        string caption = "Only number (0 -> 199,99)";
                        MessageBoxButtons btns = MessageBoxButtons.OK;
                        DialogResult rs = MessageBox.Show(message, caption, btns);
                        // A rejected value falls back to valuemaxreltempcorr, not to the shared
                        // lastvalue.
                        Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
                    }
                }
            }//koniec try
            catch (Exception ex)
            {
                string message = "Only number (0 -> 199,99)";
                string caption = "Only number (0 -> 199,99)";
                MessageBoxButtons btns = MessageBoxButtons.OK;
                DialogResult rs = MessageBox.Show(message, caption, btns);
                Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
            }
        } //koniec funkcie

        private void Tb_Temperature_MaxRelativeTempCorrection_Leave(object sender, System.EventArgs e)
        {

            try
            {
                // Same rule as on Enter: 0 <= x <= 199.99, stored as x * 100 in register 33.
                if ((Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) < 0))
                {
                    Monitor.Enter(this);
                    long value;
                    value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * 100);  // /* Conversion formula */
                    this.SetMaskValue(0xFFFF, value, 33);
                    this.valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 199,99)";
                    string caption = "Only number (0 -> 199,99)";
                    MessageBoxButtons btns = MessageBoxButtons.OK;
                    DialogResult rs = MessageBox.Show(message, caption, btns);
                    Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
                }
            }//koniec try
            catch (Exception ex)
            {
                string message = "Only number (0 -> 199,99)";
                string caption = "Only number (0 -> 199,99)";
                MessageBoxButtons btns = MessageBoxButtons.OK;
                DialogResult rs = MessageBox.Show(message, caption, btns);
                Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
            }
        } // end function

        private void Tb_Temperature_MaxUserSettingsTemp_Enter(object sender, System.EventArgs e)
        {
            // lastvalue is a single field shared by many boxes, and it holds the text of whichever
            // box was entered last.
            this.lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
        }

        private void Tb_Temperature_MaxUserSettingsTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Accepts -200 < x <= 199.99: x <= 199.99 XOR x <= -200 is true only between
                    // the two bounds. -200 itself fails because both sides are true.
                    if ((Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= -200))
                    {
                        Monitor.Enter(this);
                        long value;
                        // Negative input stays negative (-5.25 becomes -525) and is passed as such
                        // to SetMaskValue. temperature() reads the register back through a short
                        // cast and divides by 100.
                        value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) * 100);  // /* Conversion formula */
                        // The maximum user setpoint goes to register 35, which temperature() reads
                        // back as entry 3 of the block at 32.
                        this.SetMaskValue(0xFFFF, value, 35);
                        this.lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons btns = MessageBoxButtons.OK;
                        DialogResult rs = MessageBox.Show(message, caption, btns);
                        Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
                    }
                }
            }//koniec try
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons btns = MessageBoxButtons.OK;
                DialogResult rs = MessageBox.Show(message, caption, btns);
                Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
            }

        } //koniec funkcie

        private void Tb_Temperature_MaxUserSettingsTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // Leave uses the same -200 < x <= 199.99 window and the same full-word write to
                // register 35.
                if ((Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= -200))
                {
                    Monitor.Enter(this);
                    long value;
                    value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) * 100);  // /* Conversion formula */
                    this.SetMaskValue(0xFFFF, value, 35);
                    this.lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons btns = MessageBoxButtons.OK;
                    DialogResult rs = MessageBox.Show(message, caption, btns);
                    Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
                }
            }//koniec try
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons btns = MessageBoxButtons.OK;
                DialogResult rs = MessageBox.Show(message, caption, btns);
                Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
            }
        } // end function

        private void Tb_Temperature_MinRelativeTempCorrection_Enter(object sender, System.EventArgs e)
        {
            // A separate rollback field for the minimum correction; temperature() sets it after
            // loading.
            this.valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
        }

        private void Tb_Temperature_MinRelativeTempCorrection_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Accepts -200 < x <= 0, so only zero or negative corrections pass. -1.5
                    // passes; 0.5 gives false^false and -250 gives true^true, so both fail.
                    if ((Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0 ^ Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= -200))
                    {
                        Monitor.Enter(this);
                        long value;
                        // Multiplying by -100 stores the magnitude, so -1.5 becomes 150 in
                        // register 32. temperature() divides by -100 to show -1.50 again.
                        value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * (-100));  // /* Conversion formula */
                        this.SetMaskValue(0xFFFF, value, 32);
                        this.valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
                         Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> 0)";
                        string caption = "Only number (-199,99 -> 0)";
                        MessageBoxButtons btns = MessageBoxButtons.OK;
                        DialogResult rs = MessageBox.Show(message, caption, btns);
                        Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
                    }
                }
            }//koniec try
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> 0)";
                string caption = "Only number (-199,99 -> 0)";
                MessageBoxButtons btns = MessageBoxButtons.OK;
                DialogResult rs = MessageBox.Show(message, caption, btns);
                Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
            }
        } //koniec funkcie

        private void Tb_Temperature_MinRelativeTempCorrection_Leave(object sender, System.EventArgs e)
        {

            try
            {
                // Leave keeps the -200 < x <= 0 window and the same sign flip before writing
                // register 32.
                if ((Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0 ^ Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= -200))
                {
                    Monitor.Enter(this);
                    long value;
                    value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * (-100));  // /* Conversion formula */
                    this.SetMaskValue(0xFFFF, value, 32);
                    this.valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> 0)";
                    string caption = "Only number (-199,99 -> 0)";
                    MessageBoxButtons btns = MessageBoxButtons.OK;
                    DialogResult rs = MessageBox.Show(message, caption, btns);
                    Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
                }
            }//koniec try
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> 0)";
                string caption = "Only number (-199,99 -> 0)";
                MessageBoxButtons btns = MessageBoxButtons.OK;
                DialogResult rs = MessageBox.Show(message, caption, btns);
                Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
            }
        } // end function

        private void Tb_Temperature_MinUserSettingsTemp_Enter(object sender, System.EventArgs e)
        {
            this.lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
        }

        private void Tb_Temperature_MinUserSettingsTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // The minimum user setpoint uses the same -200 < x <= 199.99 window and goes
                    // to register 34, entry 2 of the block at 32.
                    if ((Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= -200))
                    {
                        Monitor.Enter(this);
                        long value;
                        value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100);  // /* Conversion formula */
                        this.SetMaskValue(0xFFFF, value, 34);
                        this.lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons btns = MessageBoxButtons.OK;
                        DialogResult rs = MessageBox.Show(message, caption, btns);
                        Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
                    }
                }
            }//koniec try
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons btns = MessageBoxButtons.OK;
                DialogResult rs = MessageBox.Show(message, caption, btns);
                Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
            }
        } //koniec funkcie

        private void Tb_Temperature_MinUserSettingsTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // Leave repeats the write to register 34 with the same scaling by 100.
                if ((Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= -200))
                {
                    Monitor.Enter(this);
                    long value;
                    value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100);  // /* Conversion formula */
                    this.SetMaskValue(0xFFFF, value, 34);
                    this.lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons btns = MessageBoxButtons.OK;
                    DialogResult rs = MessageBox.Show(message, caption, btns);
                    Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
                }
            }//koniec try
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons btns = MessageBoxButtons.OK;
                DialogResult rs = MessageBox.Show(message, caption, btns);
                Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
            }
        } // end function

        private void Tb_Temperature_SetDayCoolingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
        }

        private void Tb_Temperature_SetDayCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The negated XOR puts the reject branch first; the accepted window is still
                    // -200 < x <= 199.99.
                    if (!(Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= -200.0))
                    {
                        DialogResult dialogResult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
                    }
                    else
                    {
                        Monitor.Enter(this);
                        // Hundredths again: 21.5 becomes 2150 for the whole of register 17, which
                        // temperature() reads as entry 6 of the block at 11.
                        long paramrawvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) * 100.0);
                        SetMaskValue(65535L, paramrawvalue, 17);
                        lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
                        Monitor.Exit(this);
                    }
                }
            }
            catch (Exception)
            {
                DialogResult dialogResult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
            }
        }

        private void Tb_Temperature_SetDayCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                // Leave checks the same window and writes register 17 the same way.
                if (!(Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= -200.0))
                {
                    DialogResult dialogResult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
                }
                else
                {
                    Monitor.Enter(this);
                    long paramrawvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) * 100.0);
                    SetMaskValue(65535L, paramrawvalue, 17);
                    lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
                    Monitor.Exit(this);
                }
            }
            catch (Exception)
            {
                DialogResult dialogResult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
            }
        }

		private void Tb_Temperature_SetDayHeatingTemp_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// Same negated window as the cooling box; a rejected entry restores lastvalue.
					if ( ! (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200.0))
					{
						DialogResult dialogResult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
						Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
					}
					else
					{
						Monitor.Enter(this);
						long paramrawvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) * 100.0);
						// The day heating setpoint goes to register 14, entry 3 of the block that
						// temperature() reads from 11.
						SetMaskValue(65535L, paramrawvalue, 14);
                        lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
						Monitor.Exit(this);
					}
				}
			}
			catch (Exception)
			{
				DialogResult dialogResult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
				Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
			}
		}

		private void Tb_Temperature_SetDayHeatingTemp_Leave(object sender, EventArgs e)
		{
			try
			{
				// Leave repeats the check and the full-word write to register 14.
				if ( ! (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200.0))
				{
					DialogResult dialogResult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
					Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
				}
				else
				{
					Monitor.Enter(this);
					long paramrawvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) * 100.0);
					SetMaskValue(65535L, paramrawvalue, 14);
                    lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
					Monitor.Exit(this);
				}
			}
			catch (Exception)
			{
				DialogResult dialogResult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
				Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
			}
		}

        private void Tb_Temperature_SetDepressionCoolingTemp_Enter(object sender, System.EventArgs e)
        {
            this.lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
        }

        private void Tb_Temperature_SetDepressionCoolingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // The depression cooling setpoint goes to register 19, entry 8 of the block at
                    // 11.
                    if ((Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= -200))
                    {
                        Monitor.Enter(this);
                        long value;
                        value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) * 100);  // /* Conversion formula */
                        this.SetMaskValue(0xFFFF, value, 19);
                        this.lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons btns = MessageBoxButtons.OK;
                        DialogResult rs = MessageBox.Show(message, caption, btns);
                        Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
                    }
                }
            }//koniec try
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons btns = MessageBoxButtons.OK;
                DialogResult rs = MessageBox.Show(message, caption, btns);
                Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
            }
        } //koniec funkcie

        private void Tb_Temperature_SetDepressionCoolingTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // Leave writes the same scaled value to register 19.
                if ((Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= -200))
                {
                    Monitor.Enter(this);
                    long value;
                    value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) * 100);  // /* Conversion formula */
                    this.SetMaskValue(0xFFFF, value, 19);
                    this.lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons btns = MessageBoxButtons.OK;
                    DialogResult rs = MessageBox.Show(message, caption, btns);
                    Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
                }
            }//koniec try
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons btns = MessageBoxButtons.OK;
                DialogResult rs = MessageBox.Show(message, caption, btns);
                Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
            }
        } // end function

        private void Tb_Temperature_SetDepressionHeatingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
        }

        private void Tb_Temperature_SetDepressionHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The depression heating setpoint is accepted in the same -200 < x <= 199.99
                    // window.
                    if (!(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200.0))
                    {
                        DialogResult dialogResult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
                    }
                    else
                    {
                        Monitor.Enter(this);
                        long paramrawvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) * 100.0);
                        // It goes to register 16, entry 5 of the block at 11, in hundredths.
                        SetMaskValue(65535L, paramrawvalue, 16);
                        lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
                        Monitor.Exit(this);
                    }
                }
            }
            catch (Exception)
            {
                DialogResult dialogResult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
            }
        }

        private void Tb_Temperature_SetDepressionHeatingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                // Leave repeats the check and the write to register 16.
                if (!(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200.0))
                {
                    DialogResult dialogResult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
                }
                else
                {
                    Monitor.Enter(this);
                    long paramrawvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) * 100.0);
                    SetMaskValue(65535L, paramrawvalue, 16);
                    lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
                    Monitor.Exit(this);
                }
            }
            catch (Exception)
            {
                DialogResult dialogResult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
            }
        }

        private void Tb_Temperature_SetNightCoolingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
        }

        //Set night cooling temperature
        private void Tb_Temperature_SetNightCoolingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // The night cooling setpoint is accepted in the -200 < x <= 199.99 window.
                    if ((Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= -200))
                    {
                        Monitor.Enter(this);
                        long value;
                        value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) * 100);  // /* Conversion formula */
                        // Night cooling goes to register 18, entry 7 of the block at 11.
                        this.SetMaskValue(0xFFFF, value, 18);
                        this.lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons btns = MessageBoxButtons.OK;
                        DialogResult rs = MessageBox.Show(message, caption, btns);
                        Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
                    }
                }
            }//koniec try
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons btns = MessageBoxButtons.OK;
                DialogResult rs = MessageBox.Show(message, caption, btns);
                Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
            }

        } //koniec funkcie

        private void Tb_Temperature_SetNightCoolingTemp_Leave(object sender, System.EventArgs e)
        {

            try
            {
                // Leave writes register 18 with the same scaling.
                if ((Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= -200))
                {
                    Monitor.Enter(this);
                    long value;
                    value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) * 100);  // /* Conversion formula */
                    this.SetMaskValue(0xFFFF, value, 18);
                    this.lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons btns = MessageBoxButtons.OK;
                    DialogResult rs = MessageBox.Show(message, caption, btns);
                    Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
                }
            }//koniec try
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons btns = MessageBoxButtons.OK;
                DialogResult rs = MessageBox.Show(message, caption, btns);
                Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
            }
        } // end function

		private void Tb_Temperature_SetNightHeatingTemp_Enter(object sender, EventArgs e)
		{
            lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
		}

		private void Tb_Temperature_SetNightHeatingTemp_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// The night heating setpoint uses the negated form of the same window.
					if ( ! (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200.0))
					{
						DialogResult dialogResult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
					}
					else
					{
						Monitor.Enter(this);
						long paramrawvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) * 100.0);
						// Night heating goes to register 15, entry 4 of the block at 11.
						SetMaskValue(65535L, paramrawvalue, 15);
                        lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
						Monitor.Exit(this);
					}
				}
			}
			catch (Exception)
			{
				DialogResult dialogResult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
			}
		}

		private void Tb_Temperature_SetNightHeatingTemp_Leave(object sender, EventArgs e)
		{
			try
			{
				// Leave repeats the check and the write to register 15.
				if ( ! (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200.0))
				{
					DialogResult dialogResult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
				}
				else
				{
					Monitor.Enter(this);
					long paramrawvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) * 100.0);
					SetMaskValue(65535L, paramrawvalue, 15);
                    lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
					Monitor.Exit(this);
				}
			}
			catch (Exception)
			{
				DialogResult dialogResult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
			}
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The last argument is false here and true in openSettingFileToolStripMenuItem_Click;
            // the module label, station and channel are the same.
            FormRegisterList a = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluFC010, channel, false);
            a.Show();
        }

        /// <summary>
        /// Reads the fan settings. In register 46 the bits 0x01, 0x02, 0x04, 0x08 and 0x10 mark
        /// Auto, Off, Man1, Man2 and Man3 as allowed. Each bit ticks its checkbox and enables the
        /// matching radio button and pictures. Register 23 uses the same bit order for the mode in
        /// effect and sets the radio buttons' checked state. A word of 0x0005 in register 46 allows
        /// only Auto and Man1.
        /// </summary>
        private void fanmode()
        {
            #region Read Fences

            #region FC022

            CreateAndRegisterVariables100(46, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes u_RuntimeValueAttributes;
            long u_Value = m100Variables[0].GetInt64((ValueSelection)0, out u_RuntimeValueAttributes, (ValueTransformation)2);
            if ((u_Value & 0x0001) > 0)
            {
                Chb_FanMode_Allowed_Auto.Checked = true;
                Rb_FanMode_Set_Auto.Enabled = true;
                pictureBox40.Enabled = true;
                pictureBox41.Enabled = true;
            }
            else
            {
                Chb_FanMode_Allowed_Auto.Checked = false;
                Rb_FanMode_Set_Auto.Enabled = false;
                pictureBox40.Enabled = false;
                pictureBox41.Enabled = false;
            }
            if ((u_Value & 0x0002) > 0)
            {
                Chb_FanMode_Allowed_Off.Checked = true;
                Rb_FanMode_Set_Off.Enabled = true;
                pictureBox38.Enabled = true;
                pictureBox36.Enabled = true;
            }
            else
            {
                Chb_FanMode_Allowed_Off.Checked = false;
                Rb_FanMode_Set_Off.Enabled = false;
                pictureBox38.Enabled = false;
                pictureBox36.Enabled = false;
            }
            if ((u_Value & 0x0004) > 0)
            {
                Chb_FanMode_Allowed_Man1.Checked = true;
                Rb_FanMode_Set_Man1.Enabled = true;
                pictureBox34.Enabled = true;
                pictureBox35.Enabled = true;
                pictureBox37.Enabled = true;
            }
            else
            {
                Chb_FanMode_Allowed_Man1.Checked = false;
                Rb_FanMode_Set_Man1.Enabled = false;
                pictureBox34.Enabled = false;
                pictureBox35.Enabled = false;
                pictureBox37.Enabled = false;
            }
            if ((u_Value & 0x0008) > 0)
            {
                Chb_FanMode_Allowed_Man2.Checked = true;
                Rb_FanMode_Set_Man2.Enabled = true;
                pictureBox31.Enabled = true;
                pictureBox32.Enabled = true;
                pictureBox33.Enabled = true;
                pictureBox39.Enabled = true;
            }
            else
            {
                Chb_FanMode_Allowed_Man2.Checked = false;
                Rb_FanMode_Set_Man2.Enabled = false;
                pictureBox31.Enabled = false;
                pictureBox32.Enabled = false;
                pictureBox33.Enabled = false;
                pictureBox39.Enabled = false;
            }
            if ((u_Value & 0x0010) > 0)
            {
                Chb_FanMode_Allowed_Man3.Checked = true;
                Rb_FanMode_Set_Man3.Enabled = true;
                pictureBox43.Enabled = true;
                pictureBox44.Enabled = true;
                pictureBox45.Enabled = true;
                pictureBox46.Enabled = true;
                pictureBox47.Enabled = true;
            }
            else
            {
                Chb_FanMode_Allowed_Man3.Checked = false;
                Rb_FanMode_Set_Man3.Enabled = false;
                pictureBox43.Enabled = false;
                pictureBox44.Enabled = false;
                pictureBox45.Enabled = false;
                pictureBox46.Enabled = false;
                pictureBox47.Enabled = false;
            }

            #endregion

            #region FC017

            // Reuses the block helper for register 23 alone and overwrites u_Value with its word.
            CreateAndRegisterVariables100(23, 1);
            mDriver.UpdateItem(mStatusItem);
            u_Value = m100Variables[0].GetInt64((ValueSelection)0, out u_RuntimeValueAttributes, (ValueTransformation)2);
            if ((u_Value & 0x0001) > 0)
            {
                Rb_FanMode_Set_Auto.Checked = true;
            }
            else
            {
                Rb_FanMode_Set_Auto.Checked = false;
            }
            if ((u_Value & 0x0002) > 0)
            {
                Rb_FanMode_Set_Off.Checked = true;
            }
            else
            {
                Rb_FanMode_Set_Off.Checked = false;
            }
            if ((u_Value & 0x0004) > 0)
            {
                Rb_FanMode_Set_Man1.Checked = true;
            }
            else
            {
                Rb_FanMode_Set_Man1.Checked = false;
            }
            if ((u_Value & 0x0008) > 0)
            {
                Rb_FanMode_Set_Man2.Checked = true;
            }
            else
            {
                Rb_FanMode_Set_Man2.Checked = false;
            }
            if ((u_Value & 0x0010) > 0)
            {
                Rb_FanMode_Set_Man3.Checked = true;
            }
            else
            {
                Rb_FanMode_Set_Man3.Checked = false;
            }

            #endregion

            #endregion
        }

        private void graphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormGraph a = new FormGraph();
            a.Show();
        }

        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormRegisterList a = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluFC010, channel, true);
            a.Show();
        }

		/// <summary>
		/// Loads the output page from three blocks: registers 9 and 10, register 29, and registers
		/// 147 to 156. The low bits of register 9 are the manual override flags (0x01 fan, 0x02
		/// DO1, 0x04 DO2, 0x08 heat DO, 0x10 cool DO, 0x20 SW O/C), and its high byte is the fan
		/// value. Register 10 holds over-heat in its low byte and over-cool in its high byte, the
		/// same bytes the edit boxes write.
		/// </summary>
		private void outputs()
		{
			CreateAndRegisterVariables100(9, 2);

			mDriver.UpdateItem(mStatusItem);

			var value1 = m100Variables[0].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Was, out var attributes1, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.None);

			if ((value1 & 0x0001) > 0)
			{
				Chb_Outputs_ManualOverFan.Checked = true;
			}
			else
			{
				Chb_Outputs_ManualOverFan.Checked = false;
			}

			if ((value1 & 0x0002) > 0)
			{
				Chb_Outputs_Manual_DO1.Checked = true;
			}
			else
			{
				Chb_Outputs_Manual_DO1.Checked = false;
			}

			if ((value1 & 0x0004) > 0)
			{
				Chb_Outputs_Manual_DO2.Checked = true;
			}
			else
			{
				Chb_Outputs_Manual_DO2.Checked = false;
			}

			if ((value1 & 0x0008) > 0)
			{
				Chb_Outputs_ManualHeatDigitalOutput.Checked = true;
			}
			else
			{
				Chb_Outputs_ManualHeatDigitalOutput.Checked = false;
			}

			if ((value1 & 0x0010) > 0)
			{
				Chb_Outputs_ManualCoolDigitalOutput.Checked = true;
			}
			else
			{
				Chb_Outputs_ManualCoolDigitalOutput.Checked = false;
			}

			if ((value1 & 0x0020) > 0)
			{
				ChbOutputsManualSWCO.Checked = true;
			}
			else
			{
				ChbOutputsManualSWCO.Checked = false;
			}						

			// The high byte of register 9, so 0x0301 shows 3.
			Cb_Outputs_ManualOverFan_Value.Text = System.Convert.ToString((value1 & 0xFF00)>>8);

			var value2 = m100Variables[1].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Was, out var attributes2, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.None);

			// Register 10's low byte is over-heat and its high byte over-cool; 0x284B shows 75 and
			// 40.
			Cb_Outputs_ManualOverHeat_Value.Text = System.Convert.ToString(value2 & 0x00FF);

			Cb_Outputs_ManualOverCool_Value.Text = System.Convert.ToString((value2 & 0xFF00) >> 8);

			// Register 29 holds the digital heat value in its low byte and the digital cool value
			// in its high byte.
			CreateAndRegisterVariables100(29, 1);

			mDriver.UpdateItem(mStatusItem);

			var value = m100Variables[0].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Was, out var attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.None);

			Cb_Outputs_ManualDigitalHeat_Value.Text = System.Convert.ToString(value & 0x00FF);

			Cb_Outputs_ManualDigitalCool_Value.Text = System.Convert.ToString((value & 0xFF00) >> 8);

			// In this block, entry i maps to register 147+i. 147 holds the split flags, 148 to 151
			// the split values for AO1/AO2 heat and cool, and 154 to 156 the min (low byte) and
			// max (high byte) for AO1 to AO3.
			CreateAndRegisterVariables100(147, 10);

			mDriver.UpdateItem(mStatusItem);

			var r0 = m100Variables[0].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Was, out var p0, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.None);

			// Bits 0x01 and 0x02 of register 147 tick the split options for AO1 and AO2.
			if ((r0 & 0x0001) > 0)
			{
				ChbOutputsSplitAO1.Checked = true;
			}
			else
			{
				ChbOutputsSplitAO1.Checked = false;
			}

			if ((r0 & 0x0002) > 0)
			{
				ChbOutputsSplitAO2.Checked = true;
			}
			else
			{
				ChbOutputsSplitAO2.Checked = false;
			}

			var r1 = m100Variables[1].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Was, out var p1, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.None);

			// In each split register the low byte goes to the _100 box and the high byte to the _0
			// box.
			Cb_Outputs_SplitAO1_Heat_100_Value.Text = System.Convert.ToString(r1 & 0x00FF);

			Cb_Outputs_SplitAO1_Heat_0_Value.Text =  System.Convert.ToString((r1 & 0xFF00)>>8);

			var r2 = m100Variables[2].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Was, out var p2, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.None);

			Cb_Outputs_SplitAO1_Cool_100_Value.Text = System.Convert.ToString(r2 & 0x00FF);

			Cb_Outputs_SplitAO1_Cool_0_Value.Text = System.Convert.ToString((r2 & 0xFF00) >> 8);

			var r3 = m100Variables[3].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Was, out var p3, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.None);

			Cb_Outputs_SplitAO2_Heat_100_Value.Text = System.Convert.ToString(r3 & 0x00FF);

			Cb_Outputs_SplitAO2_Heat_0_Value.Text = System.Convert.ToString((r3 & 0xFF00) >> 8);

			var r4 = m100Variables[4].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Was, out var p4, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.None);

			Cb_Outputs_SplitAO2_Cool_100_Value.Text = System.Convert.ToString(r4 & 0x00FF);

			Cb_Outputs_SplitAO2_Cool_0_Value.Text = System.Convert.ToString((r4 & 0xFF00) >> 8);

			var r7 = m100Variables[7].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Was, out var p7, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.None);

			Cb_Outputs_AO1_Min_Value.Text = System.Convert.ToString(r7 & 0x00FF);

			Cb_Outputs_AO1_Max_Value.Text = System.Convert.ToString((r7 & 0xFF00) >> 8);

			var r8 = m100Variables[8].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Was, out var p8, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.None);

			Cb_Outputs_AO2_Min_Value.Text = System.Convert.ToString(r8 & 0x00FF);

			Cb_Outputs_AO2_Max_Value.Text = System.Convert.ToString((r8 & 0xFF00) >> 8);

			var r9 = m100Variables[9].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Was, out var p9, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.None);

			Cb_Outputs_AO3_Min_Value.Text = System.Convert.ToString(r9 & 0x00FF);

			Cb_Outputs_AO3_Max_Value.Text = System.Convert.ToString((r9 & 0xFF00) >> 8);
		}

        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The same refresh as F5: settings first, then both tab handlers.
            readsettings();
            tabControl1_SelectedIndexChanged(sender, e);
            tabControl2_SelectedIndexChanged(sender, e);
        }

        private void sWResetToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            reset();
		}

		/// <summary>
		/// Fills the serial page. The baud text is copied from CbBaudrate, which readbaudrate has
		/// set, and register 4 supplies parity and stop bits.
		/// </summary>
		private void serialport()
		{
			CreateAndRegisterVariables100(4, 1);
			mDriver.UpdateItem(mStatusItem);
			Cb_SerialPortSettings_Baudrate.Text = CbBaudrate.Text;
			var value = m100Variables[0].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Was, out var attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.None);

			// Bit 0x0001 means Even and bit 0x0010 means Mark. Mark is tested later, so a word
			// with both bits shows Mark; with neither bit the parity is None.
			if ((value & 0x0001) > 0)
			{
				Cb_SerialPortSettings_Parity.Text = "Even";
			}

			if ((value & 0x0010) > 0)
			{
				Cb_SerialPortSettings_Parity.Text = "Mark";
			}

			if ((value & 0x0011) == 0)
			{
				Cb_SerialPortSettings_Parity.Text = "None";
			}

			// Bit 0x0002 selects two stop bits; without it, one stop bit is shown.
			if ((value & 0x0002) > 0)
			{
				Cb_SerialPortSettings_StopBits.Text = "Two";
			}

			if ((value & 0x0002) == 0)
			{
				Cb_SerialPortSettings_StopBits.Text = "One";
			}
		}

        /// <summary>
        /// Loads the temperature page from two blocks. From registers 11 to 19 it shows the
        /// correction (11) and the day, night and depression setpoints for heating (14 to 16) and
        /// cooling (17 to 19). From the block at 32 it shows the min/max relative correction (32,
        /// 33) and the min/max user setpoint (34, 35).
        /// </summary>
        private void temperature()
        {
            #region Read Fences
            CreateAndRegisterVariables100(11, 9);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes u_RuntimeValueAttributes;
            // The short cast restores the sign of the 16-bit word before scaling, so 0x0898 (2200)
            // shows 22.00 and 0xFF38 shows -2.00.
            long u_Value = (short)m100Variables[0].GetInt64((ValueSelection)0, out u_RuntimeValueAttributes, (ValueTransformation)2);
            double valuesettempcorr = Convert.ToDouble(u_Value) / 100;
            Tb_Temperature_SetTempCorrection.Text = String.Format("{0:F2}", (valuesettempcorr));
            u_Value = (short)m100Variables[3].GetInt64((ValueSelection)0, out u_RuntimeValueAttributes, (ValueTransformation)2);
            double valueDayHeating = Convert.ToDouble(u_Value) / 100;
            Tb_Temperature_SetDayHeatingTemp.Text = String.Format("{0:F2}", (valueDayHeating));
            u_Value = (short)m100Variables[4].GetInt64((ValueSelection)0, out u_RuntimeValueAttributes, (ValueTransformation)2);
            double valueNightHeating = Convert.ToDouble(u_Value) / 100;
            Tb_Temperature_SetNightHeatingTemp.Text = String.Format("{0:F2}", (valueNightHeating));
            u_Value = (short)m100Variables[5].GetInt64((ValueSelection)0, out u_RuntimeValueAttributes, (ValueTransformation)2);
            double valueDepreHeating = Convert.ToDouble(u_Value) / 100;
            Tb_Temperature_SetDepressionHeatingTemp.Text = String.Format("{0:F2}", (valueDepreHeating));
            u_Value = (short)m100Variables[6].GetInt64((ValueSelection)0, out u_RuntimeValueAttributes, (ValueTransformation)2);
            double valueDayCooling = Convert.ToDouble(u_Value) / 100;
            Tb_Temperature_SetDayCoolingTemp.Text = String.Format("{0:F2}", (valueDayCooling));
            u_Value = (short)m100Variables[7].GetInt64((ValueSelection)0, out u_RuntimeValueAttributes, (ValueTransformation)2);
            double valueNightCooling = Convert.ToDouble(u_Value) / 100;
            Tb_Temperature_SetNightCoolingTemp.Text = String.Format("{0:F2}", (valueNightCooling));
            u_Value = (short)m100Variables[8].GetInt64((ValueSelection)0, out u_RuntimeValueAttributes, (ValueTransformation)2);
            double valueDepreCooling = Convert.ToDouble(u_Value) / 100;
            Tb_Temperature_SetDepressionCoolingTemp.Text = String.Format("{0:F2}", (valueDepreCooling));

            CreateAndRegisterVariables100(32, 7);
            mDriver.UpdateItem(mStatusItem);
            u_Value = (short)m100Variables[0].GetInt64((ValueSelection)0, out u_RuntimeValueAttributes, (ValueTransformation)2);
            // Register 32 stores the minimum correction as a positive magnitude, so it is divided
            // by -100: 150 shows -1.50.
            double valueminrelativetempcorr = Convert.ToDouble(u_Value) / -100;
            Tb_Temperature_MinRelativeTempCorrection.Text = String.Format("{0:F2}", (valueminrelativetempcorr));
            // The rollback text for the min and max correction boxes is refreshed from the values
            // just loaded.
            valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
            u_Value = (short)m100Variables[1].GetInt64((ValueSelection)0, out u_RuntimeValueAttributes, (ValueTransformation)2);
            double valuemaxrelativetempcorr = Convert.ToDouble(u_Value) / 100;
            Tb_Temperature_MaxRelativeTempCorrection.Text = String.Format("{0:F2}", (valuemaxrelativetempcorr));
            valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
            u_Value = (short)m100Variables[2].GetInt64((ValueSelection)0, out u_RuntimeValueAttributes, (ValueTransformation)2);
            double valueminusersettemp = Convert.ToDouble(u_Value) / 100;
            Tb_Temperature_MinUserSettingsTemp.Text = String.Format("{0:F2}", (valueminusersettemp));
            u_Value = (short)m100Variables[3].GetInt64((ValueSelection)0, out u_RuntimeValueAttributes, (ValueTransformation)2);
            double valuemaxusersettemp = Convert.ToDouble(u_Value) / 100;
            Tb_Temperature_MaxUserSettingsTemp.Text = String.Format("{0:F2}", (valuemaxusersettemp));
            #endregion
        }

        private void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }

        /// <summary>
        /// Builds the Modbus driver for the channel type recorded in FormMain.COMCHANNEL. Serial
        /// uses the serial channel list; TCPGate and TCP both use the TCP list and also show the
        /// uptime label. The last line relies on one of the three branches having assigned mDriver,
        /// and sets the per-telegram timeout from FormTransferChannel.timeout in milliseconds.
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
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];//TCP 
                mDriver.InitDriver(null);

                toolStripStatusUPTIME.Visible = true;
            }
            if (FormMain.COMCHANNEL[channel, 0] == "TCP")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];//TCP 
                mDriver.InitDriver(null);

                toolStripStatusUPTIME.Visible = true;
            }
            (mDriver.DriverParameters as ModbusDriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds(FormTransferChannel.timeout);
        }

        private void readsettings()
        {
            // Blocks the change handlers while controls are filled from the device.
            allowwrite = false;

            readfirmware();
            readmodule();
            readaddress();
            readbaudrate();
            readusermode();
            // readnastaveni sets allowwrite back to true when it finishes, so readUCfw already
            // runs with writes allowed.
            readnastaveni();
            readUCfw();

            // For station addresses above 1 the initialization group is disabled; this method
            // never re-enables it.
            if (realadresamoduluFC010 > 1) GbInitialization.Enabled = false;

             allowwrite = true;
        }       

		private void reset()
		{
			// Stops polling so the reset request and the confirmation reads have the bus to
			// themselves.
			ReadingTimer.Enabled = false;
            // Bit 0x0002 of register 2 requests the reset.
            SetMaskValue(0x0002, 0x0002, 2);
            bool resetdone = false;
            // Polls register 2 up to three times, 100 ms apart, for the confirmation bit 0x2000.
            // On success, 1 is written to register 1001 through SetValue and the loop ends.
            for (int alma = 0; alma < 3; alma++)
            {
                CreateAndRegisterVariables100(2, 1);
                mDriver.UpdateItem(mStatusItem);
                // The attributes field receives the read quality, but only the value is tested.
                long vv = m100Variables[0].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Raw);
                if ((vv & 0x02000) > 0)
                {
                    SetValue(0x1, 1001);

                    string msgText = "Reset OK!";
                    string caption = "Reset";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(msgText, caption, buttons);
                    resetdone = true;
                    break;
                }
                Thread.Sleep(100);


            }
            // After three reads without bit 0x2000 the reset is reported as failed; the timer
            // restarts either way.
            if (!resetdone)
            {
                string message = "Reset error!";
                string caption = "Reset error!";
                MessageBoxButtons btns = MessageBoxButtons.OK;
                DialogResult rs = MessageBox.Show(message, caption, btns);
            }
			ReadingTimer.Enabled = true;
		}

        //uloz vse do eepromu
        private void writealltoeeprom()
        {
            // Polling is paused across both writes and the message box.
            this.ReadingTimer.Enabled = false;  //vypni ktere zabrani vypadkum komunikace!!!

            // Bit 0x0001 of register 2 starts the EEPROM store.
            SetMaskValue(0x1, 0x1, 2); //INIT
            // With mask 0 and value 0, the current word of register 3 (station address and baud
            // code) is read and written back unchanged.
            SetMaskValue(0, 0, 3);  //nastaveni adresy                        

            string caption = "Writing to EEPROM finished";
            string message = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result = MessageBox.Show(message, caption, buttons);

            this.ReadingTimer.Enabled = true;
        }

        //*** REZIM UZIVATELE ***
        // lite
        // service
        // user
        private void readusermode()
        {
            // lite is the narrow 310x515 view without the baud rate, the initialization group or
            // the resize buttons.
            if (FormMain.programuser == "lite")
            {
                ChangeFormSize(310, 515);

                LbBaudrate.Visible = false;
                CbBaudrate.Visible = false;
                GbInitialization.Visible = false;

                PbMinSize.Visible = false;
                PbMaxSize.Visible = false;
            }

            // service is the large 715x640 view with all of these visible.
            if (FormMain.programuser == "service")
            {
                ChangeFormSize(715, 640);

                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;

                GbInitialization.Visible = true;

                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
            }

            // user gets the 715x515 view without the initialization group. Any other programuser
            // value leaves size and visibility as they were.
            if (FormMain.programuser == "user")
            {
                ChangeFormSize(715, 515);

                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;

                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;

                //pro odstraneni moznosti spatne konfigurace
                GbInitialization.Visible = false;
            }
        }

        private void createresumedata()
        {
            // Row 0 holds the channel, station address, window title and "13". Row 1 holds the
            // sixteen slot names whose indexes the timer passes to Popis.Update. Row 2 stays
            // empty.
            string[,] temp = new string[3, 16];
            temp[0, 0] = channel.ToString();
            temp[0, 1] = realadresamoduluFC010.ToString();
            temp[0, 2] = this.Text;
            temp[0, 3] = "13";

            temp[1, 0] = "DI1";
            temp[1, 1] = "DI2";
            temp[1, 2] = "OUTHEAT";
            temp[1, 3] = "OUTCOOL";
            temp[1, 4] = "OUTFAN1";
            temp[1, 5] = "OUTFAN2";
            temp[1, 6] = "OUTFAN3";
            temp[1, 7] = "PIDOUTHEAT";
            temp[1, 8] = "PIDOUTCOOL";
            temp[1, 9] = "FANSPEED";
            temp[1, 10] = "UCCOMSTATE";
            temp[1, 11] = "ACTUALTEMP";
            temp[1, 12] = "ACTUALOUTTEMP";
            temp[1, 13] = "AO1";
            temp[1, 14] = "A02";
            temp[1, 15] = "A03";

            FormMain.FormResume.Add(temp);
        }

        private void ChangeFormSize(int width, int height)
        {
            // Minimum and maximum are set to the same size, which fixes the window size.
            // FormMain.BorderWidth is added to the width only.
            this.MinimumSize = new Size(width + FormMain.BorderWidth, (height));
            this.MaximumSize = this.MinimumSize;
            this.Size = this.MinimumSize;
        }

        private void readfirmware()
        {
            // Register 1 holds the firmware number.
            CreateAndRegisterVariables100(1, 1);
            mDriver.UpdateItem(mStatusItem);//read

            int raw = Convert.ToInt32(m100Variables[0].GetInt64(ValueSelection.Raw, out attributes));
            // A read of bad quality shows an error, marks the box red and returns before the
            // supported-version check.
            if ((attributes.Quality & ValueQuality.Bad) == ValueQuality.Bad)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                LbFirmware.Text = "Firmware: ";
                TbFirmwareHex.Text = "Read error!";
                TbFirmwareHex.BackColor = Color.Red;
                return;
            }

            if (fwlist.Contains(raw))
            {
                TbFirmwareHex.BackColor = Color.LightGreen;
                toolTip1.SetToolTip(this.TbFirmwareHex, "Firmware supported");
            }
            else
            {
                string caption = "Unsupported version of firmware!";
                string message = "Unsupported version of firmware! Some functions may not be available.";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);

                TbFirmwareHex.BackColor = Color.Red;
                toolTip1.SetToolTip(this.TbFirmwareHex, "Unsupported version of firmware!");
            }

            LbFirmware.Text = "Firmware: ";
            // Shows the number in decimal and hex, e.g. 110 appears as "110 (6E)".
            this.TbFirmwareHex.Text = Convert.ToString(raw) + " (" + string.Format("{0:X}", raw) + ")";
        }

        private void readmodule()
        {
            // Register 0 holds the module identifier that is checked against idlist.
            CreateAndRegisterVariables100(0, 1);
            mDriver.UpdateItem(mStatusItem);//read

            int raw = Convert.ToInt32(m100Variables[0].GetInt64(ValueSelection.Raw, out attributes));

            if (idlist.Contains(raw))
            {
                string[] sup = this.Text.Split('(');
                LbModul.Text = "Module id:";
                // The text and tooltip are the same in both branches; only the background colour
                // tells a known module (Control) from an unknown one (red).
                this.TbModulHexa.Text = Convert.ToString(raw) + "(" + string.Format("{0:X}", raw) + ")";
                toolTip1.SetToolTip(this.TbModulHexa, Convert.ToString(raw) + "(" + string.Format("{0:X}", raw) + ")");
                TbModulHexa.BackColor = SystemColors.Control;
            }
            else
            {
                this.TbModulHexa.Text = Convert.ToString(raw) + "(" + string.Format("{0:X}", raw) + ")";
                toolTip1.SetToolTip(this.TbModulHexa, Convert.ToString(raw) + "(" + string.Format("{0:X}", raw) + ")");
                TbModulHexa.BackColor = Color.Red;
            }

        }

        private void readaddress()
        {
            // Two registers from 2: entry 0 is the status word of register 2, and entry 1 is
            // register 3, whose low byte is the station address.
            CreateAndRegisterVariables100(2, 2);
            mDriver.UpdateItem(mStatusItem);//read

            Int64 inputreg = m100Variables[0].GetInt64(ValueSelection.Raw, out attributes);
            Int64 holdreg = m100Variables[1].GetInt64(ValueSelection.Raw, out attributes);
            // With register 3 at 0x0D05, the stored address is 5.
            readadresamoduluFC010 = Convert.ToInt32(holdreg & 0xFF);

            // Bit 0x0100 of register 2 marks INIT mode. The address is tagged and painted yellow,
            // and the comparison with the form's own station is skipped.
            if ((inputreg & 0x100) > 0)
            {
                this.TbAddress.Text = Convert.ToString(readadresamoduluFC010) + " (INIT)";
                TbAddress.BackColor = Color.Yellow;
            }
            else
            {
                this.TbAddress.Text = Convert.ToString(readadresamoduluFC010);
                TbAddress.BackColor = SystemColors.Control;
                // Red when the stored address differs from realadresamoduluFC010, the station this
                // form sends to.
                if (readadresamoduluFC010 != realadresamoduluFC010)
                {
                    TbAddress.BackColor = Color.Red;
                }
            }

            // The new-address box starts from the stored value.
            CbNewAddress.Text = Convert.ToString(readadresamoduluFC010);
        }

        //cteni baudrate
        private void readbaudrate()
        {
            CreateAndRegisterVariables100(3, 1);
            mDriver.UpdateItem(mStatusItem);//read

            // The result goes to the shared value field, and the baud code is its high byte.
            value = m100Variables[0].GetInt64(ValueSelection.Raw, out attributes);  //cteni celeho slova
            // br keeps the code for CbBaudrate_SelectedIndexChanged; 0x0E05 gives 14, shown as
            // 19200. A code outside 10 to 17 leaves CbBaudrate's text unchanged.
            br = Convert.ToInt16((value & 0xFF00) >> 8);

            //        v registru 3 je prenosova rychlost
            //0x0A 1200
            //0x0B 2400
            //0x0C 4800
            //0x0D 9600
            //0x0E 19200
            //0x0F 38400
            //0x10 57600
            //0x11 115200
            if (br == 10)
            {
                CbBaudrate.Text = "1200";
            }
            else
            {
                if (br == 11)
                {
                    CbBaudrate.Text = "2400";
                }
                else
                {
                    if (br == 12)
                    {
                        CbBaudrate.Text = "4800";
                    }
                    else
                    {
                        if (br == 13)
                        {
                            CbBaudrate.Text = "9600";
                        }
                        else
                        {
                            if (br == 14)
                            {
                                CbBaudrate.Text = "19200";
                            }
                            else
                            {
                                if (br == 15)
                                {
                                    CbBaudrate.Text = "38400";
                                }
                                else
                                {
                                    if (br == 16)
                                    {
                                        CbBaudrate.Text = "57600";
                                    }
                                    else if (br == 17)
                                    {
                                        CbBaudrate.Text = "115200";
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        private void readnastaveni()
        {
            // Blocks writes while the presence and allowed-mode settings are loaded, and turns
            // them back on at the end whatever the caller had set.
            allowwrite = false;

            presencemode();
            allowedmodes();

            allowwrite = true;
        }

        private void readUCfw()
        {
            // Register 146 is shown raw in the status bar as the UC firmware number.
            CreateAndRegisterVariables100(146, 1);
            mDriver.UpdateItem(mStatusItem);//read

            Int64 raw = m100Variables[0].GetInt64(ValueSelection.Raw, out attributes);

            toolStripStatusLabelUCFw.Text = "UC fw " + Convert.ToString(raw);

        }

        /// <summary>
        /// Writes setvalue as the whole word of register adresa. It rebuilds mStatus for that
        /// register, reads it to get the attributes, and writes only if the read quality is not
        /// Bad. Unlike SetMaskValue, it keeps none of the old word's bits.
        /// </summary>
        private void SetValue(short setvalue, int adresa)
        {
            
            CreateAndRegisterVariables(adresa);


            this.mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes att;
            Int64 value = mStatus.GetInt64(ValueSelection.Raw, out att, ValueTransformation.User);
            bool broken = (att.Quality & ESG.RcWare.SCADA.Runtime.Shared.Data.Quality.Bad) == ESG.RcWare.SCADA.Runtime.Shared.Data.Quality.Bad;
            //object broken is calculated from quality. if quality is bad, broken=true. 

            if (broken)

            {
                var result = MessageBox.Show("Set error!", "Set error!",  MessageBoxButtons.OK);
            }

            else
            {

                //you put new value to propriate variable by function SetInt64Value in like this: version takes exactly param, new value, and atribute. you can take atribute from params of 
                mStatus.SetInt64Value(ValueSelection.New, (int)setvalue, att, ValueTransformation.User);
                mDriver.WriteItem(mStatusItem);




            }



        }

        private void Chb_Outputs_ManualOverFan_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Bit 0x0001 of register 9 switches the manual fan override on or off. Switching
                // it on also sets the stage box text to Stage 1.
                if (Chb_Outputs_ManualOverFan.Checked)
                {
                    SetMaskValue(0x0001, 0x0001, 9);
                    Cb_Outputs_ManualOverFan_Stage.Text = "Stage 1";
                }
                else
                {
                    SetMaskValue(0x0001, 0x0000, 9);
                }
            }
        }

        private void Cb_Outputs_ManualOverFan_Stage_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // The stage is the high byte of register 9: Off gives 0x00 and Stage 1 to 3 give
                // 0x01 to 0x03. The override flags in the low byte are left alone, and any other
                // text writes nothing.
                if (Cb_Outputs_ManualOverFan_Stage.Text == "Off") { SetMaskValue(0xFF00, 0x0000, 9); }
                if (Cb_Outputs_ManualOverFan_Stage.Text == "Stage 1") { SetMaskValue(0xFF00, 0x0100, 9); }
                if (Cb_Outputs_ManualOverFan_Stage.Text == "Stage 2") { SetMaskValue(0xFF00, 0x0200, 9); }
                if (Cb_Outputs_ManualOverFan_Stage.Text == "Stage 3") { SetMaskValue(0xFF00, 0x0300, 9); }
            }
        }

    }
}
