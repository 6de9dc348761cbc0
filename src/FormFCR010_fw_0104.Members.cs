/*
 * Event handlers and helpers of a Windows Forms window that reads and edits the Modbus holding
 * registers of one controller, at station realadresamoduluFC010 on the channel picked in the
 * constructor. Block reads go through CreateAndRegisterVariables100: the caller updates
 * mStatusItem and then reads m100Variables, where index i is register start + i. Single-register
 * edits go through SetMaskValue, which reads the register, replaces the masked bits and writes the
 * whole word back. ReadingTimer_Tick polls status, I/O, clock, temperatures and uptime, and sends
 * thirteen values to the summary columns that createresumedata declares. Edit boxes share
 * lastvalue: Enter saves the text, Return or Leave checks it and writes it, and a refused entry
 * restores the saved text; allowwrite stays false while readsettings fills controls, so their
 * change handlers do not write the values they are shown back to the device.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

namespace Caldelio
{
    public partial class FormFCR010_fw_0104
    {
        /// <summary>
        /// Firmware numbers that readfirmware accepts as supported. Any other value read from
        /// register 1 paints the firmware box red and shows a warning box; the form stays usable
        /// either way.
        /// </summary>
        private System.Collections.Generic.List<int> fwlist = new System.Collections.Generic.List<int>() { 104 };
        /// <summary>
        /// Gate for the combo, check and radio handlers. It is false while readsettings and
        /// readnastaveni copy device values into controls, so the change events those assignments
        /// raise do not write the same values straight back to the device.
        /// </summary>
        private bool allowwrite;
        /// <summary>
        /// Shared out target for value attributes in reset, readaddress, readbaudrate and
        /// readfirmware; each of those calls overwrites it, so it only describes the read just
        /// made.
        /// </summary>
        private RuntimeValueAttributes attributes;
        /// <summary>
        /// Baud-rate code kept in the high byte of register 3, where 10 to 17 stand for 1200 to
        /// 115200. readbaudrate fills it from the device and CbBaudrate_SelectedIndexChanged writes
        /// it back.
        /// </summary>
        private int br;
        /// <summary>
        /// Two-digit minute and second texts that ReadingTimer_Tick builds from the BCD clock
        /// registers before joining them with the hour.
        /// </summary>
        private string casmin;
        private string cassec;
        private int channel;
        private int den;
        /// <summary>
        /// Owning transfer window; FormClosed calls its BlockRemove with this form's station
        /// number, and the register-list windows opened from the menu receive it too.
        /// </summary>
        private FormTransferChannel frmTransfer;
        /// <summary>
        /// Text of the edit box entered most recently. One field serves every edit box, so the
        /// restore after a refused entry puts back the text saved by whichever Enter handler ran
        /// last.
        /// </summary>
        private string lastvalue;
        /// <summary>
        /// Items of the block last registered by CreateAndRegisterVariables100; element i holds
        /// register start + i, and each call replaces the whole array with a new one of the
        /// requested length.
        /// </summary>
        private Int64CommunicationVariable[] m100Variables;
        /// <summary>
        /// Modbus driver bound to the serial or TCP channel in CreateAndOpenChannelAndDriver; every
        /// register read and write of this form goes through it.
        /// </summary>
        private ModbusUpdateDriver mDriver;
        /// <summary>
        /// Variable for the register being read or written. Each CreateAndRegisterVariables or
        /// CreateAndRegisterVariables100 call replaces it, so it has to be used right after the
        /// call that created it.
        /// </summary>
        private Int64CommunicationVariable mStatus;
        /// <summary>
        /// Updater item wrapping mStatus and replaced together with it; UpdateItem and WriteItem on
        /// it act on the register registered last.
        /// </summary>
        private UpdaterItem mStatusItem;
        /// <summary>
        /// Station address as the device reports it in the low byte of register 3; readaddress
        /// compares it with realadresamoduluFC010 and paints a mismatch red.
        /// </summary>
        private int readadresamoduluFC010;
        /// <summary>
        /// Station number this form talks to, taken from FormTransferChannel.adress on load and put
        /// into every ModbusHWAddress; Convert.ToByte there needs it within 0 to 255.
        /// </summary>
        private int realadresamoduluFC010;
        /// <summary>
        /// Scratch register word shared by SetMaskValue and readbaudrate; neither keeps it past its
        /// own call.
        /// </summary>
        private long value;
        private string valuemaxreltempcorr;
        private string valueminreltempcorr;

        private void BtInitialization_Click(object sender, EventArgs e)
        {
            // Polling is paused for the whole initialization sequence and switched back on at the
            // end, whether the check passes or fails.
            ReadingTimer.Enabled = false;
            TbInitialization.AppendText("");
            TbInitialization.AppendText("Initializating eeprom...\r\n");
            // Sets bit 4 (0x0010) of register 2 and keeps its other bits as read, which asks the
            // device to initialize its EEPROM.
            SetMaskValue(0x0010, 0x0010, 2);
        
            // Half a second passes on the UI thread before the result is read, so the window does
            // not process messages during the wait.
            Thread.Sleep(500);
        
            // Re-reads register 2 alone; bit 10 (0x0400) reports success, so a word of 0x0410
            // passes and 0x0010 fails.
            CreateAndRegisterVariables100(2, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes Attrsdouble;
            var hodnotaVO8 = m100Variables[0].GetInt64(ValueSelection.Online, out Attrsdouble);
            if ((hodnotaVO8 & 0x0400) > 0)
            {
                // On success every setting is reloaded from the device before OK is printed, so
                // the window shows the initialized values.
                readsettings();
                TbInitialization.AppendText("Initialization eeprom: OK!\r\n");
            }
            else
            {
                TbInitialization.AppendText("Initialization eeprom: ERROR!\r\n");
            }
        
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

        private void CbBaudrate_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            // Writes only once readsettings has finished, so filling the box from the device does
            // not send the same code back.
            if (allowwrite)
            {
                // Maps the selected rate to the device code; a text that matches none of the eight
                // leaves br at its previous value, which is then written again.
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
                // The code goes to the high byte, and mask 0xff00 keeps the station address in the
                // low byte of register 3. Example: 9600 gives 13, written as 0x0D00.
                ushort hodnota = (ushort)(br << 8);
                this.SetMaskValue(0xff00, hodnota, 3);
                CbBaudrate.BackColor = System.Drawing.SystemColors.Window;
            }
        }

        private void CbNewAdress_Enter(object sender, EventArgs e)
        {
            // Saved so that a refused address can be put back by the KeyDown, Leave and
            // SelectedIndexChanged handlers.
            lastvalue = CbNewAddress.Text;
        }

        private void CbNewAdress_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Return commits the typed address; other keys pass through untouched.
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    // Accepts 1 to 255. Convert.ToInt16 throws on non-numbers and on values beyond
                    // the Int16 range, and the catch below restores lastvalue.
                    if (Convert.ToInt16(CbNewAddress.Text) > 255 || Convert.ToInt16(CbNewAddress.Text) == 0)
                    {
                        CbNewAddress.Text = lastvalue;
                    }
                    else
                    {
                        // A negative entry passes the check above, but Convert.ToUInt16 throws on
                        // it, so it is restored by the catch as well.
                        UInt16 adresamoduluFC010 = Convert.ToUInt16(CbNewAddress.Text);
                        // The address goes to the low byte of register 3; mask 0xFF keeps the baud
                        // code in the high byte.
                        SetMaskValue(0xFF, adresamoduluFC010, 3);
                        // Recorded so a later refused entry restores this accepted address instead
                        // of an older one.
                        lastvalue = CbNewAddress.Text;
                    }
                }
                catch (Exception)
                {
                    {
                        CbNewAddress.Text = lastvalue;
                    }
                }
            }
        }

        private void CbNewAdress_Leave(object sender, EventArgs e)
        {
            try
            {
                // Leaving the box commits the address with the same 1 to 255 rule as Return, so a
                // value typed without Return is still written.
                if (Convert.ToInt16(CbNewAddress.Text) > 255 || Convert.ToInt16(CbNewAddress.Text) == 0)
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    UInt16 adresamoduluFC010 = Convert.ToUInt16(CbNewAddress.Text);
                    SetMaskValue(0xFF, adresamoduluFC010, 3);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception)
            {
                {
                    CbNewAddress.Text = lastvalue;
                }
            }
        }

        private void CbNewAdress_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Picking an entry from the list commits it at once with the same 1 to 255 rule
                // and restore on failure.
                if (Convert.ToInt16(CbNewAddress.Text) > 255 || Convert.ToInt16(CbNewAddress.Text) == 0)
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    UInt16 adresamoduluFC010 = Convert.ToUInt16(CbNewAddress.Text);
                    SetMaskValue(0xFF, adresamoduluFC010, 3);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception)
            {
                {
                    CbNewAddress.Text = lastvalue;
                }
            }
        }

        private void Cb_Inputs_DI1_NormalState_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                // Bit 10 (1024) of register 25 holds the normal state of DI1: clear for normally
                // closed, set for normally open. Any other text writes nothing.
                if (Cb_Inputs_DI1_NormalState.Text == "Normally close")
                {
                    SetMaskValue(1024, 0, 25);
                }
        
                if (Cb_Inputs_DI1_NormalState.Text == "Normally open")
                {
                    SetMaskValue(1024, 1024, 25);
                }
            }
        }

        private void Cb_Inputs_DI1_regulation_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                // Bit 8 (256) of register 25 enables regulation by DI1; the enable text sets it
                // and the disable text clears it.
                if (Cb_Inputs_DI1_regulation.Text == "Regulation enable")
                {
                    SetMaskValue(256, 256, 25);
                }
        
                if (Cb_Inputs_DI1_regulation.Text == "Regulation disable")
                {
                    SetMaskValue(256, 0, 25);
                }
            }
        }

        private void Cb_Inputs_DI2_NormalState_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                // DI2 keeps its normal state in bit 11 (2048) of register 25, used the same way as
                // bit 10 for DI1.
                if (Cb_Inputs_DI2_NormalState.Text == "Normally close")
                {
                    SetMaskValue(2048, 0, 25);
                }
        
                if (Cb_Inputs_DI2_NormalState.Text == "Normally open")
                {
                    SetMaskValue(2048, 2048, 25);
                }
            }
        }

        private void Cb_Inputs_DI2_regulation_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                // Bit 9 (512) of register 25 enables regulation by DI2.
                if (Cb_Inputs_DI2_regulation.Text == "Regulation enable")
                {
                    SetMaskValue(512, 512, 25);
                }
        
                if (Cb_Inputs_DI2_regulation.Text == "Regulation disable")
                {
                    SetMaskValue(512, 0, 25);
                }
            }
        }

        private void Cb_Outputs_ManualOverCool_Value_Enter(object sender, EventArgs e)
        {
            // Saved so that a refused cooling percentage can be put back by the KeyDown and Leave
            // handlers.
            lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
        }

        private void Cb_Outputs_ManualOverCool_Value_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // Only Return commits; other keys do nothing here, and the try covers only the
                // Return path.
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // The XOR is true just when the value is above -0.1 and at most 100: 50 gives
                    // true^false and passes, -5 gives true^true and 150 gives false^false, both
                    // refused.
                    if ((Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= 100) ^ (Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= -0.1))
                    {
                        System.Threading.Monitor.Enter(this);
                        // Convert.ToInt64 rounds to the nearest whole percent and the shift moves
                        // it into the high byte, so 75 becomes 0x4B00.
                        ushort param = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text)) << 8);
                        // Mask 65280 (0xFF00) replaces only the cooling percentage and keeps the
                        // heating percentage in the low byte of register 10.
                        SetMaskValue(65280, param, 10);
                        lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult dr = System.Windows.Forms.MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", System.Windows.Forms.MessageBoxButtons.OK);
                        Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                DialogResult dr = System.Windows.Forms.MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", System.Windows.Forms.MessageBoxButtons.OK);
                Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
            }
        }

        private void Cb_Outputs_ManualOverCool_Value_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // Leaving the box checks and writes exactly as Return does, so an edit is
                // committed even without Return.
                if ((Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= 100) ^ (Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= -0.1))
                {
                    System.Threading.Monitor.Enter(this);
                    ushort param = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text)) << 8);
                    SetMaskValue(65280, param, 10);
                    lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    DialogResult dr = System.Windows.Forms.MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", System.Windows.Forms.MessageBoxButtons.OK);
                    Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                DialogResult dr = System.Windows.Forms.MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", System.Windows.Forms.MessageBoxButtons.OK);
                Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
            }
        }

        private void Cb_Outputs_ManualOverFan_Stage_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                // The high byte of register 9 holds the manual fan stage 0 to 3, written as 0,
                // 256, 512 or 768; mask 65280 keeps the override flags in the low byte.
                if (Cb_Outputs_ManualOverFan_Stage.Text == "Off")
                {
                    SetMaskValue(65280, 0, 9);
                }
        
                if (Cb_Outputs_ManualOverFan_Stage.Text == "Stage 1")
                {
                    SetMaskValue(65280, 256, 9);
                }
        
                if (Cb_Outputs_ManualOverFan_Stage.Text == "Stage 2")
                {
                    SetMaskValue(65280, 512, 9);
                }
        
                if (Cb_Outputs_ManualOverFan_Stage.Text == "Stage 3")
                {
                    SetMaskValue(65280, 768, 9);
                }
            }
        }

        private void Cb_Outputs_ManualOverHeat_Value_Enter(object sender, EventArgs e)
        {
            // Saved so that a refused heating percentage can be put back.
            lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
        }

        private void Cb_Outputs_ManualOverHeat_Value_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // Same range as cooling: above -0.1 and at most 100.
                    if ((Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= 100) ^ (Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= -0.1))
                    {
                        System.Threading.Monitor.Enter(this);
                        // The heating percentage stays in the low byte with no shift, so 60
                        // becomes 0x003C.
                        ushort param = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text)));
                        // Mask 255 replaces only the low byte and keeps the cooling percentage in
                        // the high byte of register 10.
                        SetMaskValue(255, param, 10);
                        lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult dr = System.Windows.Forms.MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", System.Windows.Forms.MessageBoxButtons.OK);
                        Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                DialogResult dr = System.Windows.Forms.MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", System.Windows.Forms.MessageBoxButtons.OK);
                Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
            }
        }

        private void Cb_Outputs_ManualOverHeat_Value_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // Leaving the box checks and writes the heating percentage exactly as Return does.
                if ((Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= 100) ^ (Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= -0.1))
                {
                    System.Threading.Monitor.Enter(this);
                    ushort param = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text)));
                    SetMaskValue(255, param, 10);
                    lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    DialogResult dr = System.Windows.Forms.MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", System.Windows.Forms.MessageBoxButtons.OK);
                    Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                DialogResult dr = System.Windows.Forms.MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", System.Windows.Forms.MessageBoxButtons.OK);
                Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
            }
        }

        private void ChbOutputsManualSWCO_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                // Bit 5 (32) of register 9 is the manual SWCO flag, set when the box is ticked and
                // cleared when it is not.
                if (ChbOutputsManualSWCO.Checked == true)
                {
                    SetMaskValue(32, 32, 9);
                }
                else
                {
                    SetMaskValue(32, 0, 9);
                }
            }
        }

        private void Chb_Outputs_ManualOverCool_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                // Ticking the cooling override sets bit 2 of register 9 and then starts it at 100
                // percent; unticking clears only the flag and leaves register 10 as it was.
                if (Chb_Outputs_ManualOverCool.Checked == true)
                {
                    SetMaskValue(4, 4, 9);
                    // The text is set before the conversion below, which reads it back as 100 and
                    // writes 0x6400 into the high byte of register 10.
                    Cb_Outputs_ManualOverCool_Value.Text = "100";
                    
        
                    System.Threading.Monitor.Enter(this);
                    ushort param = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text))<<8);
                    SetMaskValue(65280, param, 10);
                    lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    SetMaskValue(4, 0, 9);
                }
            }
        }

        private void Chb_Outputs_ManualOverFan_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                // Bit 0 of register 9 is the fan override flag; enabling it also shows Stage 1 in
                // the stage box, while disabling it clears only the flag.
                if (Chb_Outputs_ManualOverFan.Checked == true)
                {
                    SetMaskValue(1, 1, 9);
        
                    Cb_Outputs_ManualOverFan_Stage.Text = "Stage 1";
        
                }
                else
                {
                    SetMaskValue(1, 0, 9);
                }
            }
        }

        private void Chb_Outputs_ManualOverHeat_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                // Heating override is bit 1 of register 9; when it is set, the low byte of
                // register 10 is set to 100 (0x64) and the box shows 100.
                if (Chb_Outputs_ManualOverHeat.Checked == true)
                {
                    SetMaskValue(2, 2, 9);
                    Cb_Outputs_ManualOverHeat_Value.Text = "100";
        
                    System.Threading.Monitor.Enter(this);
                    ushort param = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text)));
                    SetMaskValue(255, param, 10);
                    lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    SetMaskValue(2, 0, 9);
                }
            }
        }

        void CreateAndRegisterVariables(int register)
        {
            // Builds a fresh one-register item and registers it with the driver; SetMaskValue and
            // SetValue then update and write through mStatusItem right after this call.
            mStatus = new Int64CommunicationVariable(String.Empty, String.Empty,
                ValueAccess.ReadWrite, 0, Guid.Empty);
        
        
            UpdaterItemsList itemsBitsList = new UpdaterItemsList();
        
            // Read with ReadHoldingRegisters and written with WriteMultipleRegisters at the same
            // register number, one register long, at this form's station.
            ModbusHWAddress addressBitsHA = new ModbusHWAddress();
            // Convert.ToByte throws OverflowException if the station number is outside 0 to 255,
            // before anything is registered.
            addressBitsHA.StationNumber = System.Convert.ToByte(realadresamoduluFC010);
            addressBitsHA.AnalogType = AnalogType.HoldingRegister;
            addressBitsHA.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;
            addressBitsHA.ReadStartingAddress = register;
            addressBitsHA.ReadQuantityInputs = 1;
            addressBitsHA.WriteStartingAddress = register;
            addressBitsHA.WriteFunctionCode = FunctionCode.WriteMultipleRegisters;
        
        
            mStatus.CommunicationParameters = addressBitsHA;
            mStatusItem = new UpdaterItem(mStatus);
            itemsBitsList.Add(mStatusItem);
            // The list holds only this item, so the driver gets one new item per call.
            mDriver.RegisterData(itemsBitsList);
        
        }

        private void CreateAndRegisterVariables100(int startadress, int length)
        {
            // One variable per register; the caller reads m100Variables[i] for register
            // startadress + i after updating mStatusItem.
            m100Variables = new Int64CommunicationVariable[length];
        
            UpdaterItemsList data = new UpdaterItemsList();
        
            for (int i = 0; i < length; i++)
            {
        
                // mStatus is made only for the first register and shares its address object, so
                // mStatusItem is the item callers hand to UpdateItem.
                if (i == 0)
                {
                    mStatus = new Int64CommunicationVariable("M200 Stavy", "", ValueAccess.ReadWrite);
                }
        
                m100Variables[i] = new Int64CommunicationVariable(i.ToString(), "", ValueAccess.ReadWrite);
        
                ModbusHWAddress adress = new ModbusHWAddress();
        
                adress.StationNumber = Convert.ToByte(realadresamoduluFC010);
                // Values are read as unsigned, so callers cast signed quantities back to Int16:
                // 0xFF38 read as 65336 becomes -200.
                adress.AnalogType = AnalogType.UnsignedInt;
                // Only a read function and read address are set here, so these items are used for
                // reading only.
                adress.ReadFunctionCode = FunctionCode.ReadOutputRegisters;
                adress.ReadStartingAddress = startadress + i;
                // Each item asks for the registers from its own start to the end of the block: for
                // (11, 9) item 0 spans registers 11 to 19 and item 8 only register 19.
                adress.ReadQuantityInputs = length - i;
        
                if (i == 0)
                {
                    mStatus.CommunicationParameters = adress;
                    mStatusItem = new UpdaterItem(mStatus);
                    // mStatusItem is added before the array items, so the registered list holds
                    // length + 1 entries.
                    data.Add(mStatusItem);
                }
        
                m100Variables[i].CommunicationParameters = adress;
        
                UpdaterItem b = new UpdaterItem(m100Variables[i]);
                data.Add(b);
            }
        
            // The whole block is registered with one RegisterData call.
            mDriver.RegisterData(data);
        }

        private void FormFC010_Activated(object sender, EventArgs e)
        {
            // Activation while minimized lets pending window messages run at once through
            // Application.DoEvents.
            if (this.WindowState == FormWindowState.Minimized)
            {
                Application.DoEvents();
            }
        }

        private void FormFC010_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Releases this station in the transfer window and calls Popis.Remove with the same
            // channel and station that ReadingTimer_Tick passes to Popis.Update.
            frmTransfer.BlockRemove(realadresamoduluFC010);
        
            Popis popis = new Popis();
            popis.Remove(this.channel, this.realadresamoduluFC010);
        }

        private void FormFC010_KeyDown(object sender, KeyEventArgs e)
        {
            // F5 re-reads all settings and refreshes both tab pages, the same as the Refresh menu
            // item.
            if (e.KeyCode == Keys.F5)
            {
                readsettings();
                tabControl1_SelectedIndexChanged(sender, e);
                tabControl2_SelectedIndexChanged(sender, e);
            }
        
            // F8 stores to EEPROM and F9 requests a software reset, the same as their menu items.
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
                // F1 opens the compiled help file found next to the executable at a fixed topic
                // id.
                Help.ShowHelp(this, Application.StartupPath.ToString() + "\\modcomtool.chm", HelpNavigator.TopicId, "400");
            }
        }

        private void FormFC010_Load(object sender, EventArgs e)
        {
            // The station number is set first, because every register access below builds its
            // Modbus address from it.
            realadresamoduluFC010 = FormTransferChannel.adress;
        
            // The layout for the user level is applied before the reads; readsettings applies it
            // once more.
            readusermode();
            readsettings();
            // The summary entry uses channel and station number, both set by this point.
            createresumedata();
            serialPort1 = FormMain.calibratorport;
        
            // Polling starts only after the first full read has filled the controls.
            ReadingTimer.Enabled = true;
        }

        private void PbMaxSize_Click(object sender, EventArgs e)
        {
            // Widens the form to the full layout; service users get the taller form with the
            // initialization box shown.
            ChangeFormSize(715, 515);
            this.PbMaxSize.Visible = false;
            this.PbMinSize.Visible = true;
        
            if (FormMain.programuser == "service")
            {
                ChangeFormSize(715, 640);
                GbInitialization.Visible = true;
            }
        }

        private void PbMinSize_Click(object sender, EventArgs e)
        {
            // Back to the narrow layout, which also hides the initialization box.
            ChangeFormSize(310, 515);
            this.PbMinSize.Visible = false;
            this.PbMaxSize.Visible = true;
            GbInitialization.Visible = false;
        }

        private void Rb_ControllerType_FancoilType_2pipe_CheckedChanged(object sender, System.EventArgs e)
        {
            // Bit 7 (128) of register 28 stores the fancoil type: clear while the 2-pipe button is
            // checked, set otherwise. The handler runs when the button is unchecked too, writing
            // the set bit.
            if (allowwrite == true)
            {
                if (Rb_ControllerType_FancoilType_2pipe.Checked == true)
                {
                    SetMaskValue(128, 0, 28);
                }
                else
                {
                    SetMaskValue(128, 128, 28);
                }
            }
        }

        private void Rb_SettingsStates_InputLevel_Logical_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                // Bit 6 (64) of register 28 stores the input level: clear for the logical setting,
                // set otherwise.
                if (Rb_SettingsStates_InputLevel_Logical.Checked == true)
                {
                    SetMaskValue(64, 0, 28);
                }
                else
                {
                    SetMaskValue(64, 64, 28);
                }
            }
        }

        private void ReadingTimer_Tick(System.Object sender, System.EventArgs e)
        {
        
            // Rd16 starts on register 3 and init on register 2; each later Update call moves Rd16
            // to the register given as its last argument, and LongValue is read right after.
            Register Rd16 = new Register(channel, realadresamoduluFC010, 3);
            Register init = new Register(channel, realadresamoduluFC010, 2);
            // Each newPopis.Update call passes a text and a column index; indices 0 to 12 follow
            // the names createresumedata declares, DI1 through ACTUALOUTTEMP.
            Popis newPopis = new Popis();
        
            // ErrorValue 1 on the register 3 read marks the station as disconnected; the rest of
            // the tick still runs and shows whatever values come back.
            if (Rd16.ErrorValue == 1)
            {
                toolStripStatusSTATUS.BackColor = System.Drawing.Color.Red;
                toolStripStatusSTATUS.Text = "Disconnected!";
            }
            else
            {
                toolStripStatusSTATUS.BackColor = System.Drawing.Color.Transparent;
                toolStripStatusSTATUS.Text = "Connected...";
            }
        
            // Bit 8 (256) of register 2 shows the INIT label, the same bit readaddress marks with
            // (INIT).
            if ((init.LongValue & 256) == 0)
            {
                toolStripStatusINIT.Visible = false;
            }
            else
            {
                toolStripStatusINIT.Visible = true;
            }
        
            // Bit 15 (0x8000) of register 3 shows the commissioning label.
            if ((Rd16.LongValue & 0x8000) > 0)
            {
                toolStripStatusCOMMISSIONING.Visible = true;
            }
            else
            {
                toolStripStatusCOMMISSIONING.Visible = false;
            }
        
        
            // Register 7: bits 8 and 9 are DI1 and DI2, bits 0 to 4 are heat, cool and fan stages
            // 1 to 3; each set bit paints its indicators green and sends "1", a clear bit sends
            // "0".
            Rd16.Update(channel, realadresamoduluFC010, 7);
            if ((Rd16.LongValue & 256) > 0)
            {
                btdi1.BackColor = Color.LightGreen;
                BtInputsDI1.BackColor = Color.LightGreen;
                newPopis.Update(channel, realadresamoduluFC010, "1", 0);
            }
            else
            {
                btdi1.BackColor = Color.Empty;
                BtInputsDI1.BackColor = Color.Empty;
                newPopis.Update(channel, realadresamoduluFC010, "0", 0);
            }
            if ((Rd16.LongValue & 512) > 0)
            {
                btdi2.BackColor = Color.LightGreen;
                BtInputsDI2.BackColor = Color.LightGreen;
                newPopis.Update(channel, realadresamoduluFC010, "1", 1);
            }
            else
            {
                btdi2.BackColor = Color.Empty;
                BtInputsDI2.BackColor = Color.Empty;
                newPopis.Update(channel, realadresamoduluFC010, "0", 1);
            }
        
        
            if ((Rd16.LongValue & 1) > 0)
            {
                btoutheat.BackColor = Color.LightGreen;
                newPopis.Update(channel, realadresamoduluFC010, "1", 2);
            }
            else
            {
                btoutheat.BackColor = Color.Empty;
                newPopis.Update(channel, realadresamoduluFC010, "0", 2);
            }
            if ((Rd16.LongValue & 2) > 0)
            {
                btoutcool.BackColor = Color.LightGreen;
                newPopis.Update(channel, realadresamoduluFC010, "1", 3);
            }
            else
            {
                btoutcool.BackColor = Color.Empty;
                newPopis.Update(channel, realadresamoduluFC010, "0", 3);
            }
            if ((Rd16.LongValue & 4) > 0)
            {
                btoutfan1.BackColor = Color.LightGreen;
                newPopis.Update(channel, realadresamoduluFC010, "1", 4);
            }
            else
            {
                btoutfan1.BackColor = Color.Empty;
                newPopis.Update(channel, realadresamoduluFC010, "0", 4);
            }
            if ((Rd16.LongValue & 8) > 0)
            {
                btoutfan2.BackColor = Color.LightGreen;
                newPopis.Update(channel, realadresamoduluFC010, "1", 5);
            }
            else
            {
                btoutfan2.BackColor = Color.Empty;
                newPopis.Update(channel, realadresamoduluFC010, "0", 5);
            }
            if ((Rd16.LongValue & 16) > 0)
            {
                btoutfan3.BackColor = Color.LightGreen;
                newPopis.Update(channel, realadresamoduluFC010, "1", 6);
            }
            else
            {
                btoutfan3.BackColor = Color.Empty;
                newPopis.Update(channel, realadresamoduluFC010, "0", 6);
            }
        
            // Latch states come from register 32 and are read only while the tab at index 4 is
            // open; other tabs skip this request.
            if (tabControl1.SelectedIndex == 4)
            {
                Rd16.Update(channel, realadresamoduluFC010, 32);
                if ((Rd16.LongValue & 1) > 0)
                {
                    this.BtLatchDI1.BackColor = System.Drawing.Color.LightGreen;
                }
                else
                {
                    this.BtLatchDI1.BackColor = System.Drawing.Color.Empty;
                }
                if ((Rd16.LongValue & 2) > 0)
                {
                    this.BtLatchDI2.BackColor = System.Drawing.Color.LightGreen;
                }
                else
                {
                    this.BtLatchDI2.BackColor = System.Drawing.Color.Empty;
                }
            }
        
        
            // Register 49 holds seconds in its low byte and minutes in its high byte, each as two
            // BCD digits: 0x3045 gives 45 seconds and 30 minutes.
            Rd16.Update(channel, realadresamoduluFC010, 49);
            double ssecond = (Rd16.LongValue & 0x0f) + ((Rd16.LongValue & 0xf0) >> 4) * 10;
            // Values below 10 get a leading zero, so 5 seconds shows as 05.
            if (ssecond < 10)
            {
                cassec = "0" + Convert.ToString(ssecond);
            }
            else
            {
                cassec = Convert.ToString(ssecond);
            }
        
            double sminute = ((Rd16.LongValue & 0x0f00) >> 8) + ((Rd16.LongValue & 0xf000) >> 12) * 10;
            if (sminute < 10)
            {
                casmin = "0" + Convert.ToString(sminute);
            }
            else
            {
                casmin = Convert.ToString(sminute);
            }
        
            // Register 50 holds the hour in its low byte and the weekday number in its high byte;
            // the hour is shown without padding, as in 9:05:07.
            Rd16.Update(channel, realadresamoduluFC010, 50);
            double shour = (Rd16.LongValue & 0x0f) + ((Rd16.LongValue & 0xf0) >> 4) * 10;
            Tb_RTC_Time.Text = Convert.ToString(shour) + ":" + casmin + ":" + cassec;
        
            double sday = ((Rd16.LongValue & 0x0f00) >> 8) + ((Rd16.LongValue & 0xf000) >> 12) * 10;
        
            // Register 51 holds day of month in the low byte and month in the high byte, both BCD.
            Rd16.Update(channel, realadresamoduluFC010, 51);
            double sdaynumber = (Rd16.LongValue & 0x0f) + ((Rd16.LongValue & 0xf0) >> 4) * 10;
            double month = ((Rd16.LongValue & 0x0f00) >> 8) + ((Rd16.LongValue & 0xf000) >> 12) * 10;
        
            // Register 52's low byte is the two-digit BCD year.
            Rd16.Update(channel, realadresamoduluFC010, 52);
            double year = (Rd16.LongValue & 0x0f) + ((Rd16.LongValue & 0xf0) >> 4) * 10;
        
            // Weekday 1 is Monday through 7 Sunday; any other value leaves the previous day text
            // in place.
            if (sday == 1)
            {
                Tb_RTC_Day.Text = "Monday";
            }
            else if (sday == 2)
            {
                Tb_RTC_Day.Text = "Tuesday";
            }
            else if (sday == 3)
            {
                Tb_RTC_Day.Text = "Wednesday";
            }
            else if (sday == 4)
            {
                Tb_RTC_Day.Text = "Thursday";
            }
            else if (sday == 5)
            {
                Tb_RTC_Day.Text = "Friday";
            }
            else if (sday == 6)
            {
                Tb_RTC_Day.Text = "Saturday";
            }
            else if (sday == 7)
            {
                Tb_RTC_Day.Text = "Sunday";
            }
            // The date reads day.month.year, with the year shown as 2000 plus the decoded byte.
            Tb_RTC_Date.Text = Convert.ToString(sdaynumber.ToString() + "." + month.ToString() + ".") + Convert.ToString(2000 + year);
        
            // While the PC-time option is ticked, the synchronize boxes follow the local clock on
            // every tick, with seconds, minutes and hours padded to two digits.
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
        
        
            // The low byte of register 8 is the heating PID output; the sbyte cast turns bytes
            // from 128 up into negatives, so 0x64 shows 100% and 0x9C shows -100%.
            Rd16.Update(channel, realadresamoduluFC010, 8);
            long heatRaw = (Int16)Rd16.LongValue & 0x00ff;
            sbyte heatOutput = (sbyte)heatRaw;
            TbPIDHeat.Text = Convert.ToString(heatOutput) + "%";
            newPopis.Update(channel, realadresamoduluFC010, Convert.ToString(heatOutput), 7);
        
            // The high byte of the same register is the cooling output, so 0x3264 shows 50%
            // cooling next to 100% heating.
            Rd16.Update(channel, realadresamoduluFC010, 8);
            long coolRaw = (Int16)Rd16.LongValue & 0xff00;
            coolRaw >>= 8;
            sbyte coolOutput = (sbyte)coolRaw;
            TbPIDCool.Text = Convert.ToString(coolOutput) + "%";
            newPopis.Update(channel, realadresamoduluFC010, Convert.ToString(coolOutput), 8);
        
            // Register 9's low byte is the fan speed, shown as a signed byte; its high byte
            // carries the communication state handled below.
            Rd16.Update(channel, realadresamoduluFC010, 9);
            long ci = (Int16)Rd16.LongValue & 0x00ff;
            sbyte cis = (sbyte)ci;
            TbFanspeed.Text = Convert.ToString(cis);
            newPopis.Update(channel, realadresamoduluFC010, TbFanspeed.Text, 9);
        
        
            if ((Rd16.LongValue & 0) >> 8 == 0)
            {
                TbUCcommstate.Text = "OK";
                newPopis.Update(channel, realadresamoduluFC010, "0", 10);
            }
        
            // High-byte values 1, 2 and 3 replace the text with Timeout, MB exception and MB error
            // and send that number as column 10.
            if (((Rd16.LongValue & 0xff00) >> 8) == 1)
            {
                TbUCcommstate.Text = "Timeout";
                newPopis.Update(channel, realadresamoduluFC010, "1", 10);
            }
        
            if (((Rd16.LongValue & 0xff00) >> 8) == 2)
            {
                TbUCcommstate.Text = "MB exception";
                newPopis.Update(channel, realadresamoduluFC010, "2", 10);
            }
        
            if (((Rd16.LongValue & 0xff00) >> 8) == 3)
            {
                TbUCcommstate.Text = "MB error";
                newPopis.Update(channel, realadresamoduluFC010, "3", 10);
            }
        
        
            // Register 21 holds the room temperature in hundredths of a degree, signed. Since ~x +
            // 1 equals -x, dividing by -100 gives x / 100: 2150 shows 21.50°C and 0xFF38 (-200)
            // shows -2.00°C.
            Rd16.Update(channel, realadresamoduluFC010, 21);
            var actualTempRaw = (Int16)Rd16.LongValue;
            double actualTemp = Convert.ToDouble(~(actualTempRaw) + 1) / -100;
            TbActTemp.Text = string.Format("{0:F2}", actualTemp) + "°C";
            newPopis.Update(channel, realadresamoduluFC010, string.Format("{0:F2}", actualTemp), 11);
        
            // Register 22 holds the outside temperature with the same signed hundredths scaling.
            Rd16.Update(channel, realadresamoduluFC010, 22);
            var isl16outside = (Int16)Rd16.LongValue;
            double isll16outside = Convert.ToDouble(~(isl16outside) + 1) / -100;
            TbOutsideTemp.Text = string.Format("{0:F2}", isll16outside) + "°C";
            newPopis.Update(channel, realadresamoduluFC010, string.Format("{0:F2}", isll16outside), 12);
        
            // Bit 0 of register 26 picks the mode names: clear gives Comfort, Precomfort or
            // Economy, set gives Day, Night or Depress, from bits 0 to 2 of register 25; no set
            // bit leaves the old text.
            Rd16.Update(channel, realadresamoduluFC010, 26);
            if ((Rd16.LongValue & 1) == 0)
            {
                Rd16.Update(channel, realadresamoduluFC010, 25);
                if ((Rd16.LongValue & 1) > 0)
                {
                    TbActMode.Text = "Comfort";
                }
                else if ((Rd16.LongValue & 2) > 0)
                {
                    TbActMode.Text = "Precomfort";
                }
                else if ((Rd16.LongValue & 4) > 0)
                {
                    TbActMode.Text = "Economy";
                }
            }
            else if ((Rd16.LongValue & 1) > 0)
            {
                Rd16.Update(channel, realadresamoduluFC010, 25);
                if ((Rd16.LongValue & 1) > 0)
                {
                    TbActMode.Text = "Day";
                }
                else if ((Rd16.LongValue & 2) > 0)
                {
                    TbActMode.Text = "Night";
                }
                else if ((Rd16.LongValue & 4) > 0)
                {
                    TbActMode.Text = "Depress";
                }
            }
        
        
            // Both branches above leave Rd16 on register 25, so its high byte is the second state
            // appended: 0x0201 shows Comfort and adds ",ERR2".
            if ((Rd16.LongValue & 0xff00) >> 8 == 0)
            {
                TbUCcommstate.Text = TbUCcommstate.Text + ",OK";
            }
            else
            {
                TbUCcommstate.Text = TbUCcommstate.Text + ",ERR" + Convert.ToString((Rd16.LongValue & 0xff00) >> 8);
            }
        
            // Registers 13 and 14 are the heating and cooling set points and register 12 the
            // temperature correction, all in signed hundredths.
            Rd16.Update(channel, realadresamoduluFC010, 13);
            var heatSetpointRaw = (Int16)Rd16.LongValue;
            double heatSetpoint = Convert.ToDouble(~(heatSetpointRaw) + 1) / -100;
            TbSetptHeat.Text = string.Format("{0:F2}", heatSetpoint) + "°C";
        
            Rd16.Update(channel, realadresamoduluFC010, 14);
            var coolSetpointRaw = (Int16)Rd16.LongValue;
            double coolSetpoint = Convert.ToDouble(~(coolSetpointRaw) + 1) / -100;
            TbSetptCool.Text = string.Format("{0:F2}", coolSetpoint) + "°C";
        
            Rd16.Update(channel, realadresamoduluFC010, 12);
            var tempCorrectionRaw = (Int16)Rd16.LongValue;
            double tempCorrection = Convert.ToDouble(~(tempCorrectionRaw) + 1) / -100;
            TbSetTempCorr.Text = string.Format("{0:F2}", tempCorrection) + "°C";
        
        
            // Register 6 is shown as its raw number, without scaling.
            Rd16.Update(channel, realadresamoduluFC010, 6);
        
            PictureEepromWrite.Text = Rd16.LongValue.ToString();
        
        
            // Uptime joins two registers, 1001 as the high word and 1000 as the low word: 2 and 16
            // give 2 × 65536 + 16 = 131088.
            Rd16.Update(channel, realadresamoduluFC010, 1000);
            var lowWord = Rd16.LongValue;
            Rd16.Update(channel, realadresamoduluFC010, 1001);
            var highWord = Rd16.LongValue << 16;
        
            toolStripStatusUPTIME.Text = "Uptime: " + Convert.ToString(lowWord + highWord);
        
        }

        void SetMaskValue(long mask, long setvalue, int adresa)
        {
            // Read-modify-write of one holding register: register it, read it, replace the masked
            // bits, write the whole word back.
            CreateAndRegisterVariables(adresa);
            // UpdateItem brings the device's current word into mStatus before it is changed, so
            // bits outside the mask keep their live values.
            mDriver.UpdateItem(mStatusItem);
        
            RuntimeValueAttributes valueAttributes;
            value = mStatus.GetInt64(ValueSelection.Original, out valueAttributes);
        
            // A DriverError quality flag ends the call with a message box and no write, so a word
            // from a failed read is not sent back.
            bool qualityBad = ((int)valueAttributes.Quality & (int)(AttributesQuality.DriverError)) ==
                (int)AttributesQuality.DriverError;
            if (qualityBad)
            {
                string message = "Set error!";
                string caption = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
        
                result = MessageBox.Show(message, caption, buttons);
            }
            else
            {
                // Example: word 0x0305, mask 1024 and setvalue 1024 give 0x0705. setvalue is ORed
                // in as given, so callers keep it inside the mask.
                value &= ~mask;
                value |= setvalue;
        
                // The new word goes into the edit value and WriteItem sends it to the same
                // register.
                mStatus.SetInt64Value(ValueSelection.EditValue, value, valueAttributes);
                mDriver.WriteItem(mStatusItem);
            }// else
        }

        private void TbOutsideTemp_Enter(object sender, EventArgs e)
        {
            // The tick rewrites this box on every cycle, so polling stops while it is edited; the
            // unit is stripped so the text parses as a number.
            this.ReadingTimer.Enabled = false;
            TbOutsideTemp.Text = TbOutsideTemp.Text.Replace("°", "");
            TbOutsideTemp.Text = TbOutsideTemp.Text.Replace("C", "");
            lastvalue = TbOutsideTemp.Text;
        }

        private void TbOutsideTemp_KeyDown(object sender, KeyEventArgs e)
        {
            // Every key stops polling; it is restarted after Return or an error, and otherwise by
            // the Leave handler.
            this.ReadingTimer.Enabled = false;
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR passes values above -200 and up to 199.99; -200 gives true^true and
                    // is refused.
                    if (((Convert.ToDouble(TbOutsideTemp.Text) <= 199.99) ^ (Convert.ToDouble(TbOutsideTemp.Text) <= -200)))
                    {
                        Monitor.Enter(this);
                        // Hundredths of a degree: 12.5 becomes 1250, and mask 0xffff replaces all
                        // 16 bits of register 21.
                        long longvalue = (Convert.ToInt64(Convert.ToDouble(TbOutsideTemp.Text) * 100));
                        SetMaskValue(0xffff, longvalue, 21);
                        lastvalue = TbOutsideTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        TbOutsideTemp.Text = lastvalue;
                    }
                    // Polling resumes once Return has been handled, accepted or not.
                    this.ReadingTimer.Enabled = true;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                TbOutsideTemp.Text = lastvalue;
                // Polling also resumes after an unparsable entry.
                this.ReadingTimer.Enabled = true;
            }
        }

        private void TbOutsideTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                // Leaving the box checks and writes with the same range and scaling as Return.
                if (((Convert.ToDouble(TbOutsideTemp.Text) <= 199.99) ^ (Convert.ToDouble(TbOutsideTemp.Text) <= -200)))
                {
                    Monitor.Enter(this);
                    long longvalue = (Convert.ToInt64(Convert.ToDouble(TbOutsideTemp.Text) * 100));
                    SetMaskValue(0xffff, longvalue, 21);
                    lastvalue = TbOutsideTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    TbOutsideTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                TbOutsideTemp.Text = lastvalue;
            }
            // Leave restarts polling whatever the input was.
            this.ReadingTimer.Enabled = true;
        }

        private void Tb_ControllerSettings_EditReturnTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
        }

        private void Tb_ControllerSettings_EditReturnTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode.Equals(Keys.Return))
                {
                    // Accepts values above 0 and up to 255; 0 gives true^true and is refused.
                    if ((Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255.0) ^ (Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 0.0))
                    {
                        Monitor.Enter(this);
                        // Whole units go to the high byte of register 41, so 30 becomes 0x1E00 and
                        // the low byte is kept.
                        ushort num = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text)) << 8);
                        SetMaskValue(65280L, num, 41);
                        lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string Text = "Only number (0 -> 255)";
                        string Caption = "Edit return time";
                        MessageBoxButtons Buttons = MessageBoxButtons.OK;
                        DialogResult dialogResult = MessageBox.Show(Text, Caption, Buttons);
                        Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string Text = "Only number (0 -> 255)";
                string Caption = "Edit return time";
                MessageBoxButtons Buttons = MessageBoxButtons.OK;
                DialogResult dialogResult = MessageBox.Show(Text, Caption, Buttons);
                Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_EditReturnTime_Leave(object sender, EventArgs e)
        {
            try
            {
                // Leaving the box checks and writes the edit return time the same way as Return.
                if ((Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255.0) ^ (Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 0.0))
                {
                    Monitor.Enter(this);
                    ushort num = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text)) << 8);
                    SetMaskValue(65280L, num, 41);
                    lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string Text = "Only number (0 -> 255)";
                    string Caption = "Edit return time";
                    MessageBoxButtons Buttons = MessageBoxButtons.OK;
                    DialogResult dialogResult = MessageBox.Show(Text, Caption, Buttons);
                    Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string Text = "Only number (0 -> 255)";
                string Caption = "Edit return time";
                MessageBoxButtons Buttons = MessageBoxButtons.OK;
                DialogResult dialogResult = MessageBox.Show(Text, Caption, Buttons);
                Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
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
                    // Accepts values above 0 and up to 255.
                    if ((Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) <= 255) ^ (Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) <= 0.0))
                    {
                        System.Threading.Monitor.Enter(this);
                        // The entry is divided by 10 before it goes to the high byte of register
                        // 40: 120 becomes 12, written as 0x0C00. Convert.ToInt64 rounds half to
                        // even, so 125 also gives 12.
                        ushort param = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) / 10) << 8);
                        SetMaskValue(65280, param, 40);
                        lastvalue = Tb_ControllerSettings_FanStartDelay.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult dr = System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Edit return time", System.Windows.Forms.MessageBoxButtons.OK);
                        Tb_ControllerSettings_FanStartDelay.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                DialogResult dr = System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Fan start delay", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_ControllerSettings_FanStartDelay.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_FanStartDelay_Leave(object sender, EventArgs e)
        {
            try
            {
                // Leaving the box checks and writes the fan start delay the same way as Return.
                if ((Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) <= 255) ^ (Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) <= 0.0))
                {
                    System.Threading.Monitor.Enter(this);
                    ushort param = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) / 10) << 8);
                    SetMaskValue(65280, param, 40);
                    lastvalue = Tb_ControllerSettings_FanStartDelay.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    DialogResult dr = System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Edit return time", System.Windows.Forms.MessageBoxButtons.OK);
                    Tb_ControllerSettings_FanStartDelay.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                DialogResult dr = System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Fan start delay", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_ControllerSettings_FanStartDelay.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_Iconst_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_Iconst.Text;
        }

        private void Tb_ControllerSettings_Iconst_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode.Equals(Keys.Return))
                {
                    // The non-short-circuit & evaluates both sides; the accepted range is 0 to
                    // 65535, ends included.
                    if ((Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535.0) & Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) >= 0.0)
                    {
                        Monitor.Enter(this);
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text));
                        // The rounded value replaces all 16 bits of register 27.
                        SetMaskValue(65535L, value, 27);
                        lastvalue = Tb_ControllerSettings_Iconst.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string Text = "Only number (0 -> 65535)";
                        string Caption = "I const";
                        MessageBoxButtons Buttons = MessageBoxButtons.OK;
                        DialogResult dialogResult = MessageBox.Show(Text, Caption, Buttons);
                        Tb_ControllerSettings_Iconst.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string Text = "Only number (0 -> 65535)";
                string Caption = "I const";
                MessageBoxButtons Buttons = MessageBoxButtons.OK;
                DialogResult dialogResult = MessageBox.Show(Text, Caption, Buttons);
                Tb_ControllerSettings_Iconst.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_Iconst_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535.0) & Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) >= 0.0)
                {
                    Monitor.Enter(this);
                    long value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text));
                    SetMaskValue(65535L, value, 27);
                    lastvalue = Tb_ControllerSettings_Iconst.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string Text = "Only number (0 -> 65535)";
                    string Caption = "I const";
                    MessageBoxButtons Buttons = MessageBoxButtons.OK;
                    DialogResult dialogResult = MessageBox.Show(Text, Caption, Buttons);
                    Tb_ControllerSettings_Iconst.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string Text = "Only number (0 -> 65535)";
                string Caption = "I const";
                MessageBoxButtons Buttons = MessageBoxButtons.OK;
                DialogResult dialogResult = MessageBox.Show(Text, Caption, Buttons);
                Tb_ControllerSettings_Iconst.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_NumberOfSlave_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
        }

        private void Tb_ControllerSettings_NumberOfSlave_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode.Equals(Keys.Return))
                {
                    // Accepts 0 to 255, ends included.
                    if ((Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) <= 255.0) & Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) >= 0.0)
                    {
                        Monitor.Enter(this);
                        // The finally releases the monitor even if the write below throws.
                        try
                        {
                        // The text itself goes to Convert.ToInt64, so a decimal such as 2.5 throws
                        // FormatException and reaches the outer catch; 3 becomes 0x0300 in the
                        // high byte of register 28.
                        ushort num = (ushort)(Convert.ToInt64(Tb_ControllerSettings_NumberOfSlave.Text) << 8);
                        SetMaskValue(65280L, num, 28);
                        lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string Text = "Only number (0 -> 255)";
                        string Caption = "Number of slave";
                        MessageBoxButtons Buttons = MessageBoxButtons.OK;
                        DialogResult dialogResult = MessageBox.Show(Text, Caption, Buttons);
                        Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string Text = "Only number (0 -> 255)";
                string Caption = "Number of slave";
                MessageBoxButtons Buttons = MessageBoxButtons.OK;
                DialogResult dialogResult = MessageBox.Show(Text, Caption, Buttons);
                Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_NumberOfSlave_Leave(object sender, EventArgs e)
        {
            try
            {
                // Leaving the box checks and writes the slave count the same way as Return.
                if ((Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) <= 255.0) & Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) >= 0.0)
                {
                    Monitor.Enter(this);
                    try
                    {
                    ushort num = (ushort)(Convert.ToInt64(Tb_ControllerSettings_NumberOfSlave.Text) << 8);
                    SetMaskValue(65280L, num, 28);
                    lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    string Text = "Only number (0 -> 255)";
                    string Caption = "Number of slave";
                    MessageBoxButtons Buttons = MessageBoxButtons.OK;
                    DialogResult dialogResult = MessageBox.Show(Text, Caption, Buttons);
                    Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string Text = "Only number (0 -> 255)";
                string Caption = "Number of slave";
                MessageBoxButtons Buttons = MessageBoxButtons.OK;
                DialogResult dialogResult = MessageBox.Show(Text, Caption, Buttons);
                Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_PBand_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_PBand.Text;
        }

        private void Tb_ControllerSettings_PBand_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode.Equals(Keys.Return))
                {
                    // Accepts 0 to 6553.5, so tenths still fit 16 bits: 12.5 becomes 125 in
                    // register 26.
                    if ((Convert.ToDouble(Tb_ControllerSettings_PBand.Text) <= 6553.5) & Convert.ToDouble(Tb_ControllerSettings_PBand.Text) >= 0.0)
                    {
                        Monitor.Enter(this);
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_PBand.Text) * 10.0);
                        SetMaskValue(65535L, value, 26);
                        lastvalue = Tb_ControllerSettings_PBand.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string Text = "Only number (0 -> 6553,5)";
                        string Caption = "P band";
                        MessageBoxButtons Buttons = MessageBoxButtons.OK;
                        DialogResult dialogResult = MessageBox.Show(Text, Caption, Buttons);
                        Tb_ControllerSettings_PBand.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string Text = "Only number (0 -> 6553,5)";
                string Caption = "P band";
                MessageBoxButtons Buttons = MessageBoxButtons.OK;
                DialogResult dialogResult = MessageBox.Show(Text, Caption, Buttons);
                Tb_ControllerSettings_PBand.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_PBand_Leave(object sender, EventArgs e)
        {
            try
            {
                // Leaving the box checks and writes the P band the same way as Return.
                if ((Convert.ToDouble(Tb_ControllerSettings_PBand.Text) <= 6553.5) & Convert.ToDouble(Tb_ControllerSettings_PBand.Text) >= 0.0)
                {
                    Monitor.Enter(this);
                    long value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_PBand.Text) * 10.0);
                    SetMaskValue(65535L, value, 26);
                    lastvalue = Tb_ControllerSettings_PBand.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string Text = "Only number (0 -> 6553,5)";
                    string Caption = "P band";
                    MessageBoxButtons Buttons = MessageBoxButtons.OK;
                    DialogResult dialogResult = MessageBox.Show(Text, Caption, Buttons);
                    Tb_ControllerSettings_PBand.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string Text = "Only number (0 -> 6553,5)";
                string Caption = "P band";
                MessageBoxButtons Buttons = MessageBoxButtons.OK;
                DialogResult dialogResult = MessageBox.Show(Text, Caption, Buttons);
                Tb_ControllerSettings_PBand.Text = lastvalue;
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
                    // Accepts 0 to 255; the whole value goes to the high byte of register 37,
                    // whose bits 0 and 1 hold the latch levels and are kept.
                    if ((Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text) <= 255) & (Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text) >= 0.0))
                    {
                        System.Threading.Monitor.Enter(this);
                        ushort param = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text)) << 8);
                        SetMaskValue(65280, param, 37);
                        lastvalue = Tb_ControllerSettings_PresenceOffDelay.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult dr = System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Presence off delay", System.Windows.Forms.MessageBoxButtons.OK);
                        Tb_ControllerSettings_PresenceOffDelay.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                DialogResult dr = System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Presence off delay", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_ControllerSettings_PresenceOffDelay.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_PresenceOffDelay_Leave(object sender, EventArgs e)
        {
            try
            {
                // Leaving the box checks and writes the presence off delay the same way as Return.
                if ((Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text) <= 255) & (Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text) >= 0.0))
                {
                    System.Threading.Monitor.Enter(this);
                    ushort param = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text)) << 8);
                    SetMaskValue(65280, param, 37);
                    lastvalue = Tb_ControllerSettings_PresenceOffDelay.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    DialogResult dr = System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Presence off delay", System.Windows.Forms.MessageBoxButtons.OK);
                    Tb_ControllerSettings_PresenceOffDelay.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                DialogResult dr = System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Presence off delay", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_ControllerSettings_PresenceOffDelay.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_SuperLongPushTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode.Equals(Keys.Return))
                {
                    // Tenths of a second: 2.5 becomes 25, written as 0x1900 in the high byte of
                    // register 43; 25.5 is the largest, giving 255.
                    if ((Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.5) & Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) >= 0.0)
                    {
                        Monitor.Enter(this);
                        ushort num = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) * 10.0) << 8);
                        SetMaskValue(65280L, num, 43);
                        lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string Text = "Only number (0 -> 25,5)";
                        string Caption = "Super long push time";
                        MessageBoxButtons Buttons = MessageBoxButtons.OK;
                        DialogResult dialogResult = MessageBox.Show(Text, Caption, Buttons);
                        Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string Text = "Only number (0 -> 25,5)";
                string Caption = "Super long push time";
                MessageBoxButtons Buttons = MessageBoxButtons.OK;
                DialogResult dialogResult = MessageBox.Show(Text, Caption, Buttons);
                Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_SuperLongPushTime_Leave(object sender, EventArgs e)
        {
            try
            {
                // Leaving the box checks and writes the push time the same way as Return.
                if ((Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.5) & Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) >= 0.0)
                {
                    Monitor.Enter(this);
                    ushort num = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) * 10.0) << 8);
                    SetMaskValue(65280L, num, 43);
                    lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string Text = "Only number (0 -> 25,5)";
                    string Caption = "Super long push time";
                    MessageBoxButtons Buttons = MessageBoxButtons.OK;
                    DialogResult dialogResult = MessageBox.Show(Text, Caption, Buttons);
                    Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string Text = "Only number (0 -> 25,5)";
                string Caption = "Super long push time";
                MessageBoxButtons Buttons = MessageBoxButtons.OK;
                DialogResult dialogResult = MessageBox.Show(Text, Caption, Buttons);
                Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_TempSensorCorr_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
        }

        private void Tb_ControllerSettings_TempSensorCorr_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode.Equals(Keys.Return))
                {
                    // Accepts values above -200 and up to 199.99, stored in hundredths in register
                    // 36: 1.5 becomes 150.
                    if ((Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= 199.99) ^ (Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= -200.0))
                    {
                        Monitor.Enter(this);
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) * 100.0);
                        SetMaskValue(65535L, value, 36);
                        lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string Text = "Only number (-199,99 -> +199,99)";
                        string Caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons Buttons = MessageBoxButtons.OK;
                        DialogResult dialogResult = MessageBox.Show(Text, Caption, Buttons);
                        Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string Text = "Only number (-199,99 -> +199,99)";
                string Caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons Buttons = MessageBoxButtons.OK;
                DialogResult dialogResult = MessageBox.Show(Text, Caption, Buttons);
                Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_TempSensorCorr_Leave(object sender, EventArgs e)
        {
            try
            {
                // Leaving the box checks and writes the sensor correction the same way as Return.
                if ((Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= 199.99) ^ (Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= -200.0))
                {
                    Monitor.Enter(this);
                    long value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) * 100.0);
                    SetMaskValue(65535L, value, 36);
                    lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string Text = "Only number (-199,99 -> +199,99)";
                    string Caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons Buttons = MessageBoxButtons.OK;
                    DialogResult dialogResult = MessageBox.Show(Text, Caption, Buttons);
                    Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string Text = "Only number (-199,99 -> +199,99)";
                string Caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons Buttons = MessageBoxButtons.OK;
                DialogResult dialogResult = MessageBox.Show(Text, Caption, Buttons);
                Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_TemperatureStep_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
        }

        private void Tb_ControllerSettings_TemperatureStep_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode.Equals(Keys.Return))
                {
                    // Accepts 0 to 2.55, stored in hundredths in the low byte of register 38: 0.5
                    // becomes 50, and the high byte with the time schedule step is kept.
                    if ((Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) <= 2.55) & Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) >= 0.0)
                    {
                        Monitor.Enter(this);
                        ushort num = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) * 100.0);
                        SetMaskValue(255L, num, 38);
                        lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string Text = "Only number (0 -> 2,55)";
                        string Caption = "Only number (0 -> 2,55)";
                        MessageBoxButtons Buttons = MessageBoxButtons.OK;
                        DialogResult dialogResult = MessageBox.Show(Text, Caption, Buttons);
                        Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string Text = "Only number (0 -> 2,55)";
                string Caption = "Only number (0 -> 2,55)";
                MessageBoxButtons Buttons = MessageBoxButtons.OK;
                DialogResult dialogResult = MessageBox.Show(Text, Caption, Buttons);
                Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_TemperatureStep_Leave(object sender, EventArgs e)
        {
            try
            {
                // Leaving the box checks and writes the temperature step the same way as Return.
                if ((Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) <= 2.55) & Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) >= 0.0)
                {
                    Monitor.Enter(this);
                    ushort num = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) * 100.0);
                    SetMaskValue(255L, num, 38);
                    lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string Text = "Only number (0 -> 2,55)";
                    string Caption = "Only number (0 -> 2,55)";
                    MessageBoxButtons Buttons = MessageBoxButtons.OK;
                    DialogResult dialogResult = MessageBox.Show(Text, Caption, Buttons);
                    Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string Text = "Only number (0 -> 2,55)";
                string Caption = "Only number (0 -> 2,55)";
                MessageBoxButtons Buttons = MessageBoxButtons.OK;
                DialogResult dialogResult = MessageBox.Show(Text, Caption, Buttons);
                Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_TimeSchedStep_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
        }

        private void Tb_ControllerSettings_TimeSchedStep_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode.Equals(Keys.Return))
                {
                    // Whole steps go to the high byte of register 38, so 15 becomes 0x0F00 and the
                    // temperature step in the low byte is kept.
                    if ((Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255.0) & Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0.0)
                    {
                        Monitor.Enter(this);
                        ushort num = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
                        SetMaskValue(65280L, num, 38);
                        lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string Text = "Only number (0 -> 255)";
                        string Caption = "Time sched. step";
                        MessageBoxButtons Buttons = MessageBoxButtons.OK;
                        DialogResult dialogResult = MessageBox.Show(Text, Caption, Buttons);
                        Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string Text = "Only number (0 -> 255)";
                string Caption = "Time sched. step";
                MessageBoxButtons Buttons = MessageBoxButtons.OK;
                DialogResult dialogResult = MessageBox.Show(Text, Caption, Buttons);
                Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_TimeSchedStep_Leave(object sender, EventArgs e)
        {
            try
            {
                // Leaving the box checks and writes the schedule step the same way as Return.
                if ((Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255.0) & Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0.0)
                {
                    Monitor.Enter(this);
                    ushort num = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
                    SetMaskValue(65280L, num, 38);
                    lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string Text = "Only number (0 -> 255)";
                    string Caption = "Time sched. step";
                    MessageBoxButtons Buttons = MessageBoxButtons.OK;
                    DialogResult dialogResult = MessageBox.Show(Text, Caption, Buttons);
                    Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string Text = "Only number (0 -> 255)";
                string Caption = "Time sched. step";
                MessageBoxButtons Buttons = MessageBoxButtons.OK;
                DialogResult dialogResult = MessageBox.Show(Text, Caption, Buttons);
                Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
            }
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the register-list window for this station with false as the last argument; the
            // open-setting-file item passes true.
            FormRegisterList frmChild = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluFC010, channel, false);
            frmChild.Show();
        }

        private void fanmode()
        {
            // Register 46 bits 0 to 4 mark the fan modes Auto, Off, Man1, Man2 and Man3 as
            // allowed; each bit ticks its checkbox and enables its radio button and pictures.
            CreateAndRegisterVariables100(46, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes Attrsdouble;
            var hodnotax = m100Variables[0].GetInt64(ValueSelection.Online, out Attrsdouble);
            if ((hodnotax & 0x0001) > 0)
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
            if ((hodnotax & 0x0002) > 0)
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
            if ((hodnotax & 0x0004) > 0)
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
            if ((hodnotax & 0x0008) > 0)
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
            if ((hodnotax & 0x0010) > 0)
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
            // Register 23 uses the same bit order for the mode in force and checks the matching
            // radio button.
            CreateAndRegisterVariables100(23, 1);
            mDriver.UpdateItem(mStatusItem);
            hodnotax = m100Variables[0].GetInt64(ValueSelection.Online, out Attrsdouble);
            if ((hodnotax & 0x0001) > 0)
            {
                Rb_FanMode_Set_Auto.Checked = true;
            }
            else
            {
                Rb_FanMode_Set_Auto.Checked = false;
            }
            if ((hodnotax & 0x0002) > 0)
            {
                Rb_FanMode_Set_Off.Checked = true;
            }
            else
            {
                Rb_FanMode_Set_Off.Checked = false;
            }
            if ((hodnotax & 0x0004) > 0)
            {
                Rb_FanMode_Set_Man1.Checked = true;
            }
            else
            {
                Rb_FanMode_Set_Man1.Checked = false;
            }
            if ((hodnotax & 0x0008) > 0)
            {
                Rb_FanMode_Set_Man2.Checked = true;
            }
            else
            {
                Rb_FanMode_Set_Man2.Checked = false;
            }
            if ((hodnotax & 0x0010) > 0)
            {
                Rb_FanMode_Set_Man3.Checked = true;
            }
            else
            {
                Rb_FanMode_Set_Man3.Checked = false;
            }
        }

        private void graphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            graph_demo.FormGraph frmChild = new graph_demo.FormGraph();
            frmChild.Show();
        }

        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormRegisterList frmChild = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluFC010, channel, true);
            frmChild.Show();
        }

        private void outputs()
        {
            // Registers 9 and 10 in one block: override flags and fan stage from 9, heating and
            // cooling percentages from 10, the layout the override handlers write.
            CreateAndRegisterVariables100(9, 2);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes Attrsdouble;
            var hodnotaO8 = m100Variables[0].GetInt64(ValueSelection.Online, out Attrsdouble);
            // Setting Checked raises the CheckedChanged handlers, which write back only while
            // allowwrite is true.
            if ((hodnotaO8 & 0x0001) > 0)
            {
                Chb_Outputs_ManualOverFan.Checked = true;
            }
            else
            {
                Chb_Outputs_ManualOverFan.Checked = false;
            }
            if ((hodnotaO8 & 0x0002) > 0)
            {
                Chb_Outputs_ManualOverHeat.Checked = true;
            }
            else
            {
                Chb_Outputs_ManualOverHeat.Checked = false;
            }
            if ((hodnotaO8 & 0x0004) > 0)
            {
                Chb_Outputs_ManualOverCool.Checked = true;
            }
            else
            {
                Chb_Outputs_ManualOverCool.Checked = false;
            }
            if ((hodnotaO8 & 0x0020) > 0)
            {
                ChbOutputsManualSWCO.Checked = true;
            }
            else
            {
                ChbOutputsManualSWCO.Checked = false;
            }
            // Only stages 0 to 3 in the high byte set the stage text; any other value leaves it.
            if ((hodnotaO8 & 0xff00) == 0)
            {
                Cb_Outputs_ManualOverFan_Stage.Text = "Off";
            }
            if ((hodnotaO8 & 0xff00) == 0x0100)
            {
                Cb_Outputs_ManualOverFan_Stage.Text = "Stage 1";
            }
            if ((hodnotaO8 & 0xff00) == 0x0200)
            {
                Cb_Outputs_ManualOverFan_Stage.Text = "Stage 2";
            }
            if ((hodnotaO8 & 0xff00) == 0x0300)
            {
                Cb_Outputs_ManualOverFan_Stage.Text = "Stage 3";
            }
            // The low byte of register 10 is the heating percentage and the high byte the cooling
            // one: 0x3264 shows 100 and 50.
            hodnotaO8 = m100Variables[1].GetInt64(ValueSelection.Online, out Attrsdouble);
            Cb_Outputs_ManualOverHeat_Value.Text = Convert.ToString(hodnotaO8 & 0x00ff);
            Cb_Outputs_ManualOverCool_Value.Text = Convert.ToString((hodnotaO8 & 0xff00) >> 8);
        }

        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same sequence as F5: re-read settings, then refresh both tab pages.
            readsettings();
            tabControl1_SelectedIndexChanged(sender, e);
            tabControl2_SelectedIndexChanged(sender, e);
        }

        private void sWResetToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            reset();
        }

        private void temperature()
        {
            // Registers 11 to 19 in one block; element i is register 11 + i, and registers 12 and
            // 13 (elements 1 and 2) are not shown here.
            CreateAndRegisterVariables100(11, 9);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes Attrsdouble;
            // The Int16 cast restores the sign of the unsigned read before hundredths become
            // degrees: 0xFF9C gives -1.00.
            var tempCorrectionRaw = (Int16)m100Variables[0].GetInt64(ValueSelection.Online, out Attrsdouble);
            double tempCorrection = Convert.ToDouble(tempCorrectionRaw) / 100;
            Tb_Temperature_SetTempCorrection.Text = string.Format("{0:F2}", tempCorrection);
            var dayHeatingRaw = (Int16)m100Variables[3].GetInt64(ValueSelection.Online, out Attrsdouble);
            double dayHeating = Convert.ToDouble(dayHeatingRaw) / 100;
            Tb_Temperature_SetDayHeatingTemp.Text = string.Format("{0:F2}", dayHeating);
            var nightHeatingRaw = (Int16)m100Variables[4].GetInt64(ValueSelection.Online, out Attrsdouble);
            double nightHeating = Convert.ToDouble(nightHeatingRaw) / 100;
            Tb_Temperature_SetNightHeatingTemp.Text = string.Format("{0:F2}", nightHeating);
            var depressionHeatingRaw = (Int16)m100Variables[5].GetInt64(ValueSelection.Online, out Attrsdouble);
            double depressionHeating = Convert.ToDouble(depressionHeatingRaw) / 100;
            Tb_Temperature_SetDepressionHeatingTemp.Text = string.Format("{0:F2}", depressionHeating);
            var dayCoolingRaw = (Int16)m100Variables[6].GetInt64(ValueSelection.Online, out Attrsdouble);
            double dayCooling = Convert.ToDouble(dayCoolingRaw) / 100;
            Tb_Temperature_SetDayCoolingTemp.Text = string.Format("{0:F2}", dayCooling);
            var nightCoolingRaw = (Int16)m100Variables[7].GetInt64(ValueSelection.Online, out Attrsdouble);
            double nightCooling = Convert.ToDouble(nightCoolingRaw) / 100;
            Tb_Temperature_SetNightCoolingTemp.Text = string.Format("{0:F2}", nightCooling);
            var depressionCoolingRaw = (Int16)m100Variables[8].GetInt64(ValueSelection.Online, out Attrsdouble);
            double depressionCooling = Convert.ToDouble(depressionCoolingRaw) / 100;
            Tb_Temperature_SetDepressionCoolingTemp.Text = string.Format("{0:F2}", depressionCooling);
            // Second block, registers 32 to 38; only 32 to 35 are shown.
            CreateAndRegisterVariables100(32, 7);
            mDriver.UpdateItem(mStatusItem);
            var minRelativeCorrectionRaw = (Int16)m100Variables[0].GetInt64(ValueSelection.Online, out Attrsdouble);
            // The minimum relative correction is divided by -100, so its stored value is shown
            // negated: 300 shows -3.00.
            double minRelativeCorrection = Convert.ToDouble(minRelativeCorrectionRaw) / -100;
            Tb_Temperature_MinRelativeTempCorrection.Text = string.Format("{0:F2}", minRelativeCorrection);
            valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
            var maxRelativeCorrectionRaw = (Int16)m100Variables[1].GetInt64(ValueSelection.Online, out Attrsdouble);
            double maxRelativeCorrection = Convert.ToDouble(maxRelativeCorrectionRaw) / 100;
            Tb_Temperature_MaxRelativeTempCorrection.Text = string.Format("{0:F2}", maxRelativeCorrection);
            // Upper bound for the set temperature correction, from register 33.
            valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
            var minUserTempRaw = (Int16)m100Variables[2].GetInt64(ValueSelection.Online, out Attrsdouble);
            double minUserTemp = Convert.ToDouble(minUserTempRaw) / 100;
            Tb_Temperature_MinUserSettingsTemp.Text = string.Format("{0:F2}", minUserTemp);
            var maxUserTempRaw = (Int16)m100Variables[3].GetInt64(ValueSelection.Online, out Attrsdouble);
            double maxUserTemp = Convert.ToDouble(maxUserTempRaw) / 100;
            Tb_Temperature_MaxUserSettingsTemp.Text = string.Format("{0:F2}", maxUserTemp);
        }

        private void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }

        private void ChangeFormSize(int width, int height)
        {
            // Equal minimum and maximum lock the size; FormMain.BorderWidth is added to the width
            // only.
            this.MinimumSize = new Size((width + FormMain.BorderWidth), height);
            this.MaximumSize = this.MinimumSize;
            this.Size = this.MinimumSize;
        }

        private void createresumedata()
        {
            // Three rows of thirteen cells: row 0 holds channel, station, title and count, row 1
            // the column names the tick fills by index, row 2 is not set here.
            string[,] zaznam = new string[3, 13];
            zaznam[0, 0] = channel.ToString();
            zaznam[0, 1] = realadresamoduluFC010.ToString();
            zaznam[0, 2] = this.Text;
            // The count 13 matches the thirteen names in row 1 and indices 0 to 12 used by
            // ReadingTimer_Tick.
            zaznam[0, 3] = "13";
            zaznam[1, 0] = "DI1";
            zaznam[1, 1] = "DI2";
            zaznam[1, 2] = "OUTHEAT";
            zaznam[1, 3] = "OUTCOOL";
            zaznam[1, 4] = "OUTFAN1";
            zaznam[1, 5] = "OUTFAN2";
            zaznam[1, 6] = "OUTFAN3";
            zaznam[1, 7] = "PIDOUTHEAT";
            zaznam[1, 8] = "PIDOUTCOOL";
            zaznam[1, 9] = "FANSPEED";
            zaznam[1, 10] = "UCCOMSTATE";
            zaznam[1, 11] = "ACTUALTEMP";
            zaznam[1, 12] = "ACTUALOUTTEMP";
            FormMain.FormResume.Add(zaznam);
        }

        private void readsettings()
        {
            // Writes stay off while device values are copied into controls and are switched on at
            // the end.
            allowwrite = false;
        
            // Reads firmware, module id, address and baud rate, applies the user layout, then
            // reads the remaining settings.
            readfirmware();
            readmodule();
            readaddress();
            readbaudrate();
            readusermode();
            readnastaveni();
        
            // The initialization box is disabled for any station above 1 and is not re-enabled
            // here.
            if (realadresamoduluFC010 > 1)
            {
                GbInitialization.Enabled = false;
            }
        
            allowwrite = true;
        }

        private void readusermode()
        {
            // Three user levels: lite gets the narrow form without baud rate or initialization,
            // service the tall form with both, user the wide form without initialization; other
            // values change nothing.
            if (FormMain.programuser == "lite")
            {
                ChangeFormSize(310, 515);
        
                LbBaudrate.Visible = false;
                CbBaudrate.Visible = false;
                GbInitialization.Visible = false;
                PbMinSize.Visible = false;
                PbMaxSize.Visible = false;
            }
            if (FormMain.programuser == "service")
            {
                ChangeFormSize(715, 640);
        
                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                GbInitialization.Visible = true;
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
            }
            if (FormMain.programuser == "user")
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
            // Polling stops for the reset and resumes after the result is shown.
            ReadingTimer.Enabled = false;
            // Bit 1 of register 2 requests the reset.
            SetMaskValue(2, 2, 2);
            bool resetOk = false;
            // Up to three reads of register 2, 100 ms apart on the UI thread, wait for bit 13
            // (8192) as confirmation.
            for (int i = 0; i < 3; i++)
            {
                CreateAndRegisterVariables100(2, 1);
                mDriver.UpdateItem(mStatusItem);
        
                long pom100 = m100Variables[0].GetInt64(ValueSelection.Value, out attributes);
        
                if ((pom100 & 8192) > 0)
                {
                    // On confirmation 1 is written to register 1001 through SetValue, which
                    // replaces the whole register.
                    SetValue(1, 1001);
                    DialogResult dr = System.Windows.Forms.MessageBox.Show("Reset OK!", "Reset", System.Windows.Forms.MessageBoxButtons.OK);
                    resetOk = true;
                    break;
                }
                else
                {
                    System.Threading.Thread.Sleep(100);
                }
            }
        
            // After three misses an error box is shown; polling restarts in both cases.
            if (resetOk == false)
            {
                string text = "Reset error!";
                string caption = "Reset error!";
                MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                DialogResult result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
            }
            
            ReadingTimer.Enabled = true;
        }

        private void writealltoeeprom()
        {
            ReadingTimer.Enabled = false;
            // Bit 0 of register 2 requests storing the settings in EEPROM.
            SetMaskValue(0x0001, 1, 2);
            // A zero mask with a zero value writes register 3 back with the word just read from
            // it.
            SetMaskValue(0x0000, 0, 3);
            string message = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
            string caption = "Writing to EEPROM finished";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result;
        
            result = MessageBox.Show(message, caption, buttons);
        
            ReadingTimer.Enabled = true;
        }

        private void SetValue(short setvalue, int adresa)
        {            
            // Unlike SetMaskValue, the whole register is replaced by setvalue and none of the read
            // bits are kept.
            CreateAndRegisterVariables(adresa);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            long pom = mStatus.GetInt64(ValueSelection.Value, out attributes);
            // connected is true when the ValueNotReceived flag is set; then an error box is shown
            // and nothing is written.
            bool connected = ((attributes.Quality & VarQuality.ValueNotReceived) == VarQuality.ValueNotReceived);
           if (connected == true)
            {
                string text = "Set error!";
                string caption = "Set error!";
                MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                DialogResult result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                return;
            }
           else
           {
               mStatus.SetInt64Value(ValueSelection.New, (long)setvalue, attributes);
               mDriver.WriteItem(mStatusItem);
               return;
           }
        
        }

        private void readaddress()
        {
            // Registers 2 and 3 in one block: state bits from 2, the station address in the low
            // byte of 3.
            CreateAndRegisterVariables100(2, 2);
            mDriver.UpdateItem(mStatusItem);
        
            long stavy = m100Variables[0].GetInt64(0, out attributes, ValueTransformation.Calibrated);
            long readadress = m100Variables[1].GetInt64(0, out attributes, ValueTransformation.Calibrated);
            readadresamoduluFC010 = Convert.ToInt32(readadress & 0xFF);
        
            // Bit 8 of register 2 marks INIT state, shown yellow with the suffix; otherwise the
            // box turns red if the reported address differs from the station number in use.
            if ((stavy & 0x0100) > 0)
            {
                TbAddress.Text = Convert.ToString(readadresamoduluFC010) + " (INIT)";
                TbAddress.BackColor = Color.Yellow;
            }
        
            else {
        
                TbAddress.Text = Convert.ToString(readadresamoduluFC010);
                TbAddress.BackColor = SystemColors.Control;
        
                if (readadresamoduluFC010 != realadresamoduluFC010)
                {
                    TbAddress.BackColor = Color.Red;
                }
        
            }
        
            // The new-address box starts at the address the device reports.
            CbNewAddress.Text = Convert.ToString(readadresamoduluFC010);
        }

        private void readbaudrate()
        {
            CreateAndRegisterVariables100(3, 1);
            mDriver.UpdateItem(mStatusItem);
        
            value = m100Variables[0].GetInt64(0, out attributes, ValueTransformation.Calibrated);
            // Takes the high byte of register 3: 0x0D01 gives 13, shown as 9600; codes outside 10
            // to 17 leave the box text unchanged.
            br = Convert.ToInt16((value & 0xFF00) >> 8);
        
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
            CreateAndRegisterVariables100(1, 1);
            mDriver.UpdateItem(mStatusItem);
        
            int fw = Convert.ToInt32(m100Variables[0].GetInt64(0, out attributes, ValueTransformation.Calibrated));
            // A driver error shows a read error and returns before the supported-version check.
            if (((int)attributes.Quality & (int)(AttributesQuality.DriverError)) == (int)AttributesQuality.DriverError)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                LbFirmware.Text = "Firmware: ";
                TbFirmwareHex.Text = "Read error!";
                TbFirmwareHex.BackColor = Color.Red;
                return;
            }
        
            // 104 is the only version in the list.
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
                DialogResult result;
                
                result = MessageBox.Show(message, caption, buttons);
        
                TbFirmwareHex.BackColor = Color.Red;
                toolTip1.SetToolTip(TbFirmwareHex, "Unsupported version of firmware!");
            }
        
            LbFirmware.Text = "Firmware: ";
            // Shown in decimal and hexadecimal, so 104 appears as 104 (68).
            TbFirmwareHex.Text = Convert.ToString(fw) + " (" + String.Format("{0:X}", fw) + ")";
        }

        private void readmodule()
        {
            CreateAndRegisterVariables100(0, 1);
            mDriver.UpdateItem(mStatusItem);
        
            long modul = m100Variables[0].GetInt64(0, out attributes, ValueTransformation.Calibrated);
        
            // The module id in register 0 must equal 1280 for the normal colour, shown as 1280
            // (500); any other id is shown red.
            if (modul == 1280)
            {
                string[] vcname = this.Text.Split('(');
        
                LbModul.Text = "Module id:";
                TbModulHexa.Text = Convert.ToString(modul) + " (" + String.Format("{0:X}", modul) + ")";
                TbModulHexa.BackColor = SystemColors.Control;
            }
            else
            {
                TbModulHexa.Text = Convert.ToString(modul) + " (" + String.Format("{0:X}", modul) + ")";
                TbModulHexa.BackColor = Color.Red;
            }
        }

        private void readnastaveni()
        {
            // Clears allowwrite itself, so the settings reads below do not write back even when
            // called outside readsettings; it is set true again on return.
            allowwrite = false;
        
            presencemode();
            allowedmodes();
        
            allowwrite = true;
        }

        /// <summary>
        /// Holding registers of the temperature settings, as the FC010 windows write them.
        /// </summary>
        private enum parameters_address
        {
            /// <summary>
            /// MinReltempcor and MaxReltempcor equal registers 32 and 33, which temperature() reads
            /// as the correction bounds.
            /// </summary>
            Settemp = 14,
            SetTempN = 15,
            SetTempNH = 16,
            Settemp_C = 17,
            SetTempN_C = 18,
            SetTempNH_C = 19,
            MinReltempcor = 32,
            MaxReltempcor = 33,
            TminInUSER = 34
        }

        public FormFCR010_fw_0104(FormTransferChannel frmTransfer)
        {
            // channel is set before InitializeComponent and before the driver is made, which
            // indexes COMCHANNEL and the channel arrays with it.
            channel = FormTransferChannel.kanal;
            this.frmTransfer = frmTransfer;
            InitializeComponent();
            CreateAndOpenChannelAndDriver();
        }

        void CreateAndOpenChannelAndDriver()
        {
            // The first column of COMCHANNEL for this channel picks the transport; it must be
            // Serial, TCPGate or TCP, because the timeout line after these checks uses mDriver.
            if (FormMain.COMCHANNEL[channel, 0] == "Serial")
            {
                mDriver = new ModbusUpdateDriver();
                // Serial uses the shared serial channel object for this channel.
                mDriver.AssociatedChannel = FormTransferChannel.mSerialChannel[channel];
                mDriver.InitDriver(null);
            }//==Serial
        
            if (FormMain.COMCHANNEL[channel, 0] == "TCPGate")
            {
                mDriver = new ModbusUpdateDriver();
                // Both TCP kinds use the shared TCP channel object and also show the uptime label.
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];
                mDriver.InitDriver(null);
                toolStripStatusUPTIME.Visible = true;
            }//tcpgate
            if (FormMain.COMCHANNEL[channel, 0] == "TCP")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];
                mDriver.InitDriver(null);
                toolStripStatusUPTIME.Visible = true;
            }//tcp
        
            (mDriver.DriverParameters as ModbusDriverParameters).MaxTelegramDuration =
                 TimeSpan.FromMilliseconds(FormTransferChannel.timeout);
        }

        private void Bt_Digital_DI2Clear_Click(object sender, System.EventArgs e)
        {
            // Bit 1 of register 30 is cleared and then set in two separate read-modify-write
            // cycles, so the DI2 latch enable goes off and back on.
            SetMaskValue(2, 0, 30);
            SetMaskValue(2, 2, 30);
        }

        private void Bt_Digital_LatchDI1Clear_Click_1(object sender, System.EventArgs e)
        {
            // Same off-then-on sequence on bit 0 of register 30 for the DI1 latch.
            SetMaskValue(1, 0, 30);
            SetMaskValue(1, 1, 30);
        }

        private void Cb_Digital_LatchStateDI1Enabled_SelectedIndexChanged_1(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                // Bit 0 of register 30 enables the DI1 latch and bit 0 of register 37 picks its
                // level: Log(1) sets it, Log(0) clears it; Disabled only clears the enable bit and
                // greys the clear button.
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Disabled")
                {
                    SetMaskValue(1, 0, 30);
                    Bt_Digital_LatchDI1Clear.Enabled = false;
                }
        
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(1)")
                {
                    SetMaskValue(1, 1, 30);
                    SetMaskValue(1, 1, 37);
                    Bt_Digital_LatchDI1Clear.Enabled = true;
                }
        
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(0)")
                {
                    SetMaskValue(1, 1, 30);
                    SetMaskValue(1, 0, 37);
                    Bt_Digital_LatchDI1Clear.Enabled = true;
                }
            }
        }

        private void Cb_Digital_LatchStateDI2Enabled_SelectedIndexChanged_1(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                // DI2 uses bit 1 of registers 30 and 37 the same way DI1 uses bit 0.
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Disabled")
                {
                    SetMaskValue(2, 0, 30);
                    Bt_Digital_LatchDI2Clear.Enabled = false;
                }
        
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(1)")
                {
                    SetMaskValue(2, 2, 30);                                        
                    SetMaskValue(2, 2, 37);
                    Bt_Digital_LatchDI2Clear.Enabled = true;
                }
        
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(0)")
                {
                    SetMaskValue(2, 2, 30);                    
                    SetMaskValue(2, 0, 37);
                    Bt_Digital_LatchDI2Clear.Enabled = true;
                }
            }
        }

        private void Tb_Temperature_MaxUserSettingsTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
        }

        private void Tb_Temperature_MaxUserSettingsTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // Accepts values above -200 and up to 199.99, stored in hundredths in register
                    // 35, which temperature() reads back as element 3 of its second block.
                    if ((Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= -200.0))
                    {
                        System.Threading.Monitor.Enter(this);
                        Int64 param = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) * 100.0);                                
                        SetMaskValue(65535, param, 35);
                        lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult dr = System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                        Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                DialogResult dr = System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
            }
        }

        private void Tb_Temperature_MaxUserSettingsTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // Leaving the box checks and writes the maximum user temperature the same way as
                // Return.
                if ((Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= -200.0))
                {
                    System.Threading.Monitor.Enter(this);
                    Int64 param = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) * 100.0);                   
                    SetMaskValue(65535, param, 35);
                    lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    DialogResult dr = System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                    Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                DialogResult dr = System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
            }
        }

        private void Tb_Temperature_SetDayHeatingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
        }

        private void Tb_Temperature_SetTempCorrection_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetTempCorrection.Text;
        }

        private void Tb_Temperature_SetTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode.Equals(Keys.Return))
                {
                    // With min ≤ max the XOR passes values from min to max inclusive: with bounds
                    // -3.00 and 3.00, 1 gives true^false, 4 gives false^false and -4 gives
                    // true^true.
                    if ((Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr)) ^ (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) < Convert.ToDouble(valueminreltempcorr)))
                    {
                        Monitor.Enter(this);
                        // Hundredths into register 11, which temperature() reads back as element 0
                        // of its first block.
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) * 100.0);
                        SetMaskValue(65535L, value, 11);
                        lastvalue = Tb_Temperature_SetTempCorrection.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // The message quotes the bounds as temperature() formatted them.
                        string Text = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                        string Caption = "Value out of range";
                        MessageBoxButtons Buttons = MessageBoxButtons.OK;
                        DialogResult dialogResult = MessageBox.Show(Text, Caption, Buttons);
                        Tb_Temperature_SetTempCorrection.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string Text = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                string Caption = "Value out of range";
                MessageBoxButtons Buttons = MessageBoxButtons.OK;
                DialogResult dialogResult = MessageBox.Show(Text, Caption, Buttons);
                Tb_Temperature_SetTempCorrection.Text = lastvalue;
            }
        }

        private void Tb_Temperature_SetTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                // Leaving the box checks and writes the correction against the same bounds as
                // Return.
                if ((Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr)) ^ (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) < Convert.ToDouble(valueminreltempcorr)))
                {
                    Monitor.Enter(this);
                    long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) * 100.0);
                    SetMaskValue(65535L, value, 11);
                    lastvalue = Tb_Temperature_SetTempCorrection.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string Text = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                    string Caption = "Value out of range";
                    MessageBoxButtons Buttons = MessageBoxButtons.OK;
                    DialogResult dialogResult = MessageBox.Show(Text, Caption, Buttons);
                    Tb_Temperature_SetTempCorrection.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string Text = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                string Caption = "Value out of range";
                MessageBoxButtons Buttons = MessageBoxButtons.OK;
                DialogResult dialogResult = MessageBox.Show(Text, Caption, Buttons);
                Tb_Temperature_SetTempCorrection.Text = lastvalue;
            }
        }
    }
}
