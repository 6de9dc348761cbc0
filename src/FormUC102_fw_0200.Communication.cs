/*
 * Reads and writes one module's Modbus holding registers and shows their values in this form's
 * controls. The constructor takes the channel index and station address from FormTransferChannel's
 * static fields and builds a ModbusUpdateDriver on the matching serial or TCP channel. Reader
 * methods such as temperature or setmodes each register a block with
 * CreateAndRegisterVariables100, call UpdateItem on mStatusItem, and then decode bits or scaled
 * numbers from m100Variables into controls. Writer methods register one register with
 * CreateAndRegisterVariables, read it, change it and write it back; on a transmission error they
 * skip the write and show a message. mStatus, mStatusItem and m100Variables are replaced by every
 * registration, so each read must follow its own registration and update before the next
 * registration.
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
    public partial class FormUC102_fw_0200
    {
        /// <summary>
        /// The variable that UpdateItem and WriteItem act on through mStatusItem. Both registration
        /// methods replace it, so a reference kept from an earlier call no longer points at the
        /// newest registration.
        /// </summary>
        private Int64CommunicationVariable mStatus;
        /// <summary>
        /// The only item passed to the driver's UpdateItem and WriteItem. It always wraps the
        /// current mStatus.
        /// </summary>
        private UpdaterItem mStatusItem;
        /// <summary>
        /// Holds one variable per register of the last block registered. Index k holds register
        /// startadress + k, so after registering block 32 with length 7, index 1 is register 33.
        /// </summary>
        private Int64CommunicationVariable[] m100Variables;
        /// <summary>
        /// The transfer form that opened this one. It is used when the form closes.
        /// </summary>
        private FormTransferChannel frmTransfer;
        /// <summary>
        /// Set in CreateAndOpenChannelAndDriver. Every read and write in this form goes through it.
        /// </summary>
        private ModbusUpdateDriver mDriver;
        /// <summary>
        /// Index into FormMain.COMCHANNEL and into the channel arrays on FormTransferChannel.
        /// </summary>
        private int channel;
        /// <summary>
        /// Modbus station number of the module, converted to a byte for each address.
        /// </summary>
        private int realadresamoduluUC200;
        /// <summary>
        /// Scratch value shared by SetMaskValue and SetValue for the register they read.
        /// </summary>
        private long longvalue;
        private short shortvalue;
        public int br;
        public string cassec;
        public string casmin;

        /// <summary>
        /// The static kanal and adress values are copied here, so the form keeps the channel and
        /// station that were current when it was created. The driver is built only after
        /// InitializeComponent.
        /// </summary>
        public FormUC102_fw_0200(FormTransferChannel frmTransfer)
        {
            this.channel = FormTransferChannel.kanal;
            this.realadresamoduluUC200 = FormTransferChannel.adress;
            this.frmTransfer = frmTransfer;
            this.InitializeComponent();
            this.CreateAndOpenChannelAndDriver();
        }

        private void FormUC102_fw_0200_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The module's blocks are no longer polled once its window is closed.
            frmTransfer.BlockRemove(realadresamoduluUC200);

            // A new Popis is created here only to call Remove with this form's channel and station
            // address.
            Popis popis = new Popis();
            popis.Remove(channel, realadresamoduluUC200);
        }

        /// <summary>
        /// Picks the channel object by the type string in column 0 of COMCHANNEL. The match is
        /// exact and case-sensitive, and "TCPGate" and "TCP" both take the same mTCPChannel entry.
        /// If no branch matches, mDriver is not assigned here, and the line after the branches
        /// dereferences it.
        /// </summary>
        private void CreateAndOpenChannelAndDriver()
        {
            if (FormMain.COMCHANNEL[this.channel, 0] == "Serial")
            {
                this.mDriver = new ModbusUpdateDriver();
                this.mDriver.AssociatedChannel = FormTransferChannel.mSerialChannel[this.channel];
                this.mDriver.InitDriver(null);
            }
            if (FormMain.COMCHANNEL[this.channel, 0] == "TCPGate")
            {
                this.mDriver = new ModbusUpdateDriver();
                this.mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[this.channel];
                this.mDriver.InitDriver(null);
            }
            if (FormMain.COMCHANNEL[this.channel, 0] == "TCP")
            {
                this.mDriver = new ModbusUpdateDriver();
                this.mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[this.channel];
                this.mDriver.InitDriver(null);
            }
            (this.mDriver.DriverParameters as ModbusDriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds((double) FormTransferChannel.timeout);
        }

        /// <summary>
        /// Registers a single holding register for a read-modify-write. Reads use ReadRegisters
        /// with a quantity of 1, and writes use WriteMultipleRegisters at the same address.
        /// </summary>
        private void CreateAndRegisterVariables(int register)
        {
            // The variable gets an empty name here, unlike the block variables.
            this.mStatus = new Int64CommunicationVariable("", "", ValueAccess.Read, 0L, Guid.Empty);
            UpdaterItemsList list = new UpdaterItemsList();
            ModbusHWAddress address = new ModbusHWAddress();
            // Convert.ToByte throws OverflowException unless the address is in 0–255.
            address.StationNumber = Convert.ToByte(this.realadresamoduluUC200);
            address.AnalogType = AnalogType.Holding;
            address.ReadFunctionCode = FunctionCode.ReadRegisters;
            address.ReadStartingAddress = register;
            address.ReadQuantityInputs = 1;
            address.WriteStartingAddress = register;
            address.WriteFunctionCode = FunctionCode.WriteMultipleRegisters;
            this.mStatus.CommunicationParameters = address;
            this.mStatusItem = new UpdaterItem(this.mStatus);
            list.Add(this.mStatusItem);
            this.mDriver.RegisterData(list);
        }

        /// <summary>
        /// Registers a block of length consecutive holding registers and builds length + 1 updater
        /// items. With length 0 the loop does not run, an empty list is registered, and mStatus and
        /// mStatusItem keep their previous values. A negative length throws when the array is
        /// created.
        /// </summary>
        private void CreateAndRegisterVariables100(int startadress, int length)
        {
            this.m100Variables = new Int64CommunicationVariable[length];
            UpdaterItemsList list = new UpdaterItemsList();
            for (int i = 0; i < length; i++)
            {
                // Index 0 gets two variables on the same address object: mStatus, which drives the
                // update, and m100Variables[0].
                if (i == 0)
                {
                    this.mStatus = new Int64CommunicationVariable("M200 Stavy", "", ValueAccess.Read, 0L, Guid.Empty);
                }
                this.m100Variables[i] = new Int64CommunicationVariable(i.ToString(), "", ValueAccess.Read, 0L, Guid.Empty);
                ModbusHWAddress address = new ModbusHWAddress();
                // Each index gets its own address object, so every item has a different starting
                // address.
                address.StationNumber = Convert.ToByte(this.realadresamoduluUC200);
                address.AnalogType = AnalogType.Holding;
                address.ReadFunctionCode = FunctionCode.ReadRegisters;
                address.ReadStartingAddress = startadress + i;
                // Each item's quantity runs to the end of the block, so the first item covers all
                // the registers. Example: startadress 2, length 2 gives item 0 reading registers
                // 2–3 and item 1 reading register 3.
                address.ReadQuantityInputs = length - i;
                if (i == 0)
                {
                    this.mStatus.CommunicationParameters = address;
                    this.mStatusItem = new UpdaterItem(this.mStatus);
                    list.Add(this.mStatusItem);
                }
                this.m100Variables[i].CommunicationParameters = address;
                UpdaterItem item = new UpdaterItem(this.m100Variables[i]);
                list.Add(item);
            }
            // The whole list is registered in a single call after the loop, so mStatusItem and all
            // of m100Variables arrive at the driver together.
            this.mDriver.RegisterData(list);
        }

        /// <summary>
        /// Read-modify-write of the register at adresa. Example: the device holds 0x00F3, mask is
        /// 0x000F and setvalue is 0x0005, so 0x00F3 &amp; ~0x000F gives 0x00F0, and OR with 0x0005
        /// writes 0x00F5. Bits of setvalue outside the mask are set as well, because only the mask
        /// is cleared.
        /// </summary>
        private void SetMaskValue(long mask, long setvalue, int adresa)
        {
            this.CreateAndRegisterVariables(adresa);
            this.mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes valueAttributes;
            // The value is kept in the shared longvalue field, not in a local, between the read
            // and the write.
            this.longvalue = this.mStatus.GetInt64(ValueSelection.Value, out valueAttributes, ValueTransformation.Vt01);
            if ((valueAttributes.Quality & ValueQuality.TransmissionError) == ValueQuality.TransmissionError)
            {
                string message = "Set error!";
                string caption = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
            }
            else
            {
                // The mask is cleared before the OR. Without it, mask bits already set on the
                // device would stay set.
                this.longvalue &= ~mask;
                this.longvalue |= setvalue;
                // The new value goes back through the same mStatus and attributes that the read
                // filled, so the write targets the same address as the read.
                this.mStatus.SetInt64Value(ValueSelection.RawValue, this.longvalue, valueAttributes, ValueTransformation.Vt01);
                this.mDriver.WriteItem(this.mStatusItem);
            }
        }

        /// <summary>
        /// Writes setvalue to the register at adresa. The read value goes into longvalue but plays
        /// no part in the write; the read only checks for a transmission error before anything is
        /// written.
        /// </summary>
        private void SetValue(short setvalue, int adresa)
        {
            this.CreateAndRegisterVariables(adresa);
            this.mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes valueAttributes;
            this.longvalue = this.mStatus.GetInt64(ValueSelection.Value, out valueAttributes, ValueTransformation.Vt01);
            if ((valueAttributes.Quality & ValueQuality.TransmissionError) == ValueQuality.TransmissionError)
            {
                string message = "Set error!";
                string caption = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
            }
            else
            {
                // The short is sign-extended to long, so -1 is written as -1L.
                this.mStatus.SetInt64Value(ValueSelection.RawValue, (long) setvalue, valueAttributes, ValueTransformation.Vt01);
                this.mDriver.WriteItem(this.mStatusItem);
            }
        }

        /// <summary>
        /// Toggles the relay bits given by mask in holding register 6, which is fixed here. If any
        /// mask bit is currently set, all mask bits are cleared; otherwise all are set. Example:
        /// relays 0x0005 with mask 0x0006 gives 0x0005 &amp; 0x0006 = 0x0004 &gt; 0, so 0x0005
        /// &amp; ~0x0006 = 0x0001 is written.
        /// </summary>
        private void SetRelayValue(long mask)
        {
            // The monitor on this form is held from the read until the write completes.
            Monitor.Enter(this);
            this.CreateAndRegisterVariables(6);
            this.mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes valueAttributes;
            long relays = this.mStatus.GetInt64(ValueSelection.Value, out valueAttributes, ValueTransformation.Vt01);
            // On a transmission error nothing is written and only the message box is shown.
            if ((valueAttributes.Quality & ValueQuality.TransmissionError) == ValueQuality.TransmissionError)
            {
                string message = "Set error!";
                string caption = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
            }
            else
            {
                // Because the test is "any bit set", a mask of several bits with only some set on
                // the device turns all of them off, not on.
                if ((relays & mask) > 0L)
                {
                    relays &= ~mask;
                }
                else
                {
                    relays |= mask;
                }
                this.mStatus.SetInt64Value(ValueSelection.RawValue, relays, valueAttributes, ValueTransformation.Vt01);
                this.mDriver.WriteItem(this.mStatusItem);
            }
            Monitor.Exit(this);
        }

        /// <summary>
        /// Sorts SCHEDULE in place, one block of twelve longs at a time, ascending by key. Each
        /// block has its own identical loop pair that differs only in the start index, so changing
        /// a block's bounds means editing that loop alone.
        /// </summary>
        private void sortprogram()
        {
            // i is also incremented inside the loop and j at the end of its body, so both step by
            // two. That gives five bubble passes over six (time, value) pairs for each block.
            for (int j = 1; j < 11; j++)
            {
                // One block is indices 54..65: a sort key at even offsets, each followed by its
                // companion value. The last compare reaches indices 62 and 64.
                for (int i = 54; i < 64; i++)
                {
                    // Ordering is by the key at i only. Pairs with equal keys are never swapped.
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        // Example swap: keys 900 at i and 300 at i+2 with companions a and b
                        // become 300, b, 900, a. After each pass the largest key left has moved to
                        // the end of the block.
                        long temp = SCHEDULE[i + 2];
                        // The companion at i+1 and i+3 moves with its key, so each pair stays
                        // together.
                        long temp2 = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = temp;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = temp2;
                    }
                    i++;
                }
                j++;
            }
            // The next block is 66..77. The seven blocks of twelve cover indices 54 to 137.
            for (int j = 1; j < 11; j++)
            {
                // Same passes as the block above, started twelve indices later.
                for (int i = 66; i < 76; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        long temp = SCHEDULE[i + 2];
                        long temp2 = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = temp;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = temp2;
                    }
                    i++;
                }
                j++;
            }
            for (int j = 1; j < 11; j++)
            {
                // Block 78..89, with its last compare at 86 and 88.
                for (int i = 78; i < 88; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        long temp = SCHEDULE[i + 2];
                        long temp2 = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = temp;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = temp2;
                    }
                    i++;
                }
                j++;
            }
            for (int j = 1; j < 11; j++)
            {
                // Block 90..101.
                for (int i = 90; i < 100; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        long temp = SCHEDULE[i + 2];
                        long temp2 = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = temp;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = temp2;
                    }
                    i++;
                }
                j++;
            }
            for (int j = 1; j < 11; j++)
            {
                // Block 102..113.
                for (int i = 102; i < 112; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        long temp = SCHEDULE[i + 2];
                        long temp2 = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = temp;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = temp2;
                    }
                    i++;
                }
                j++;
            }
            for (int j = 1; j < 11; j++)
            {
                // Block 114..125.
                for (int i = 114; i < 124; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        long temp = SCHEDULE[i + 2];
                        long temp2 = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = temp;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = temp2;
                    }
                    i++;
                }
                j++;
            }
            for (int j = 1; j < 11; j++)
            {
                // Block 126..137, the last block. Its final compare reads SCHEDULE[137], so the
                // array must hold at least 138 entries.
                for (int i = 126; i < 136; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        long temp = SCHEDULE[i + 2];
                        long temp2 = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = temp;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = temp2;
                    }
                    i++;
                }
                j++;
            }
        }

        /// <summary>
        /// Fills the temperature text boxes from two blocks, registers 11..19 and then 32..38. Each
        /// raw value is read without transformation, taken as a signed 16-bit number and divided by
        /// 100.
        /// </summary>
        private void temperature()
        {
        
            //SetTempCorrection
            CreateAndRegisterVariables100(11, 9);
            // After the registration above, m100Variables[k] is register 11 + k. Indices 0 and 3
            // to 8 are shown below, and registers 12 and 13 are registered but not shown.
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            // The Int16 cast keeps the low 16 bits and reads them as signed, so a raw 0xFFF6
            // becomes -10 and is shown as -0.10.
            Int64 tempCorrectionRaw = (Int16)((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.FromCommunication, out attributes, ValueTransformation.None);
            
            // Example: raw 2150 gives 21.50.
            double tempCorrection = Convert.ToDouble(tempCorrectionRaw) / 100;

            // The F2 format uses the current culture, so the decimal separator can be a comma.
            Tb_Temperature_SetTempCorrection.Text = String.Format("{0:F2}", tempCorrection);
            
            //SetDayHeatingTemp
            Int64 dayHeatingTempRaw = (Int16)((CommunicationVariable)m100Variables[3]).GetInt64(ValueSelection.FromCommunication, out attributes, ValueTransformation.None);

            double dayHeatingTemp = Convert.ToDouble(dayHeatingTempRaw) / 100;

            Tb_Temperature_SetDayHeatingTemp.Text = String.Format("{0:F2}", dayHeatingTemp);

            //SetNightHeatingTemp
            Int64 nightHeatingTempRaw = (Int16)((CommunicationVariable)m100Variables[4]).GetInt64(ValueSelection.FromCommunication, out attributes, ValueTransformation.None);

            double nightHeatingTemp = Convert.ToDouble(nightHeatingTempRaw) / 100;

            Tb_Temperature_SetNightHeatingTemp.Text = String.Format("{0:F2}", nightHeatingTemp);

            //SetDepressionHeatingTemp
            Int64 depressionHeatingTempRaw = (Int16)((CommunicationVariable)m100Variables[5]).GetInt64(ValueSelection.FromCommunication, out attributes, ValueTransformation.None);

            double depressionHeatingTemp = Convert.ToDouble(depressionHeatingTempRaw) / 100;

            Tb_Temperature_SetDepressionHeatingTemp.Text = String.Format("{0:F2}", depressionHeatingTemp);

            //Set Day Cooling Temp
            Int64 dayCoolingTempRaw = (Int16)((CommunicationVariable)m100Variables[6]).GetInt64(ValueSelection.FromCommunication, out attributes, ValueTransformation.None);

            double dayCoolingTemp = Convert.ToDouble(dayCoolingTempRaw) / 100;

            Tb_Temperature_SetDayCoolingTemp.Text = String.Format("{0:F2}", dayCoolingTemp);

            //SetNightCoolingTemp
            Int64 nightCoolingTempRaw = (Int16)((CommunicationVariable)m100Variables[7]).GetInt64(ValueSelection.FromCommunication, out attributes, ValueTransformation.None);

            double nightCoolingTemp = Convert.ToDouble(nightCoolingTempRaw) / 100;

            Tb_Temperature_SetNightCoolingTemp.Text = String.Format("{0:F2}", nightCoolingTemp);

            //SetDepressionCoolingTemp
            Int64 depressionCoolingTempRaw = (Int16)((CommunicationVariable)m100Variables[8]).GetInt64(ValueSelection.FromCommunication, out attributes, ValueTransformation.None);

            double depressionCoolingTemp = Convert.ToDouble(depressionCoolingTempRaw) / 100;

            Tb_Temperature_SetDepressionCoolingTemp.Text = String.Format("{0:F2}", depressionCoolingTemp);

            //MinRelativeTempCorrection
            CreateAndRegisterVariables100(32, 7);
            // The second registration replaces m100Variables, so from here index k is register 32
            // + k. Registers 36 to 38 are fetched but not used.
            mDriver.UpdateItem(mStatusItem);
            Int64 minRelativeTempCorrectionRaw = (Int16)((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.FromCommunication, out attributes, ValueTransformation.None);
            // This value is divided by -100, unlike its neighbours, so raw 150 shows as -1.50.
            double minRelativeTempCorrection = Convert.ToDouble(minRelativeTempCorrectionRaw) / (-100.0);

            Tb_Temperature_MinRelativeTempCorrection.Text = String.Format("{0:F2}", minRelativeTempCorrection);
            // The shown texts are kept so later edits can be compared against the limits read
            // here.
            valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;

            //MaxRelativeTempCorrection 
            Int64 maxRelativeTempCorrectionRaw = (Int16)((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.FromCommunication, out attributes, ValueTransformation.None);
            // Unlike the minimum, the maximum uses a positive divisor, so raw 150 shows as 1.50.
            double maxRelativeTempCorrection = Convert.ToDouble(maxRelativeTempCorrectionRaw) / 100;

            Tb_Temperature_MaxRelativeTempCorrection.Text = String.Format("{0:F2}", maxRelativeTempCorrection);
            valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;

            //GetMinUserSettingsTemp
            Int64 minUserSettingsTempRaw = (Int16)((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.FromCommunication, out attributes, ValueTransformation.None);
            // The user setting limits are only shown and are not stored in fields like the
            // correction limits above.
            double minUserSettingsTemp = Convert.ToDouble(minUserSettingsTempRaw) / 100;
            Tb_Temperature_MinUserSettingsTemp.Text = String.Format("{0:F2}", minUserSettingsTemp);

            //GetMaxUserSettingsTemp
            Int64 maxUserSettingsTempRaw = (Int16)((CommunicationVariable)m100Variables[3]).GetInt64(ValueSelection.FromCommunication, out attributes, ValueTransformation.None);
            double maxUserSettingsTemp = Convert.ToDouble(maxUserSettingsTempRaw) / 100;
            Tb_Temperature_MaxUserSettingsTemp.Text = String.Format("{0:F2}", maxUserSettingsTemp);


            
        }

        /// <summary>
        /// Reads registers 9 and 10, which land in m100Variables[0] and [1], and shows the manual
        /// override flags and their values.
        /// </summary>
        private void outputs()
        {
            //ManualOverride
            CreateAndRegisterVariables100(9, 2);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            // No Int16 cast is applied here, so the bit tests see the value as the driver returns
            // it.
            Int64 temp1 = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.FromCommunication, out attributes, ValueTransformation.None);


            // Bit 0x0002 is manual override for heating and 0x0004 for cooling; bit 0x0001 is not
            // read here.
            if ((temp1 & 0x0002) > 0)
            {
                ChbManualOverheat.Checked = true;
            }
            else
            {
                ChbManualOverheat.Checked = false;
            }
            if ((temp1 & 0x0004) > 0)
            {
                ChbManualOverCool.Checked = true;
            }
            else
            {
                ChbManualOverCool.Checked = false;
            }


            //ManualOverrideValue
            temp1 = ((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.FromCommunication, out attributes, ValueTransformation.None);
            // The override values are unsigned bytes, heating in the low byte and cooling in the
            // high byte, so 0x3214 gives 20 for heating and 50 for cooling.
            Tb_Outputs_ManualOverHeat_Value.Text = Convert.ToString(temp1 & 0x00FF);

            // Masking with 0xFF00 before the shift drops any bits above bit 15, so only the high
            // byte of the register is shown.
            Tb_Outputs_ManualOverCool_Value.Text = Convert.ToString((temp1 & 0xFF00) >> 8);

            
        }

        private void presencemode()
        {
            // Writes are blocked while the group states are set from the device, so change
            // handlers do not send values back. The flag is restored only at the end, so an
            // exception on the way leaves writes blocked.
            bool previousAllowWrite = allowwrite;
            allowwrite = false;

            // A single register, 25, which inputss also reads for its higher bits.
            CreateAndRegisterVariables100(25, 1);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes attributes;
            Int64 temp1 = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.FromCommunication, out attributes, ValueTransformation.None);

            // Bit 0 of register 25 picks which pair of groups is editable; the other pair is
            // always disabled.
            if ((temp1 & 0x0001) > 0)
            {
                // The bit set enables groupBox10 and groupBox13; the bit clear enables groupBox9
                // and groupBox12.
                groupBox10.Enabled = true;
                groupBox9.Enabled = false;
                groupBox13.Enabled = true;
                groupBox12.Enabled = false;
            }
            else
            {
                groupBox9.Enabled = true;
                groupBox10.Enabled = false;
                groupBox12.Enabled = true;
                groupBox13.Enabled = false;
            }
            allowwrite = previousAllowWrite;
        }

        /// <summary>
        /// Reads register 45 and ticks the allowed-mode checkboxes. Each of bits 0 to 2 drives a
        /// pair of boxes, bits 3 and 4 drive one box each, and higher bits are ignored.
        /// </summary>
        private void allowedmodes()
        {
            //Allowed
            CreateAndRegisterVariables100(45, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            Int64 temp1 = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.FromCommunication, out attributes, ValueTransformation.None);

            // Example: 0x0019 has bits 0, 3 and 4, so Comfort, Day, Auto and Party are ticked and
            // Night, Precomfort, Depression and Economy are cleared.
            if ((temp1 & 0x0001) > 0)
            {
                //Comfort
                Chb_PresenceMode_Allowed_Comfort.Checked = true;

                //Day
                Chb_PresenceMode_Allowed_Day.Checked = true;

            }
            else
            {
                //Comfort
                Chb_PresenceMode_Allowed_Comfort.Checked = false;

                //Day
                Chb_PresenceMode_Allowed_Day.Checked = false;

            }

            if ((temp1 & 0x0002) > 0)
            {
                //Night
                Chb_PresenceMode_Allowed_Night.Checked = true;

                //Precomfort
                Chb_PresenceMode_Allowed_Precomfort.Checked = true;

            }
            else
            {
                //Night
                Chb_PresenceMode_Allowed_Night.Checked = false;

                //Precomfort
                Chb_PresenceMode_Allowed_Precomfort.Checked = false;

            }


            if ((temp1 & 0x0004) > 0)
            {
                //Depression
                Chb_PresenceMode_Allowed_Depression.Checked = true;

                //Economy
                Chb_PresenceMode_Allowed_Economy.Checked = true;

            }
            else
            {
                //Depression
                Chb_PresenceMode_Allowed_Depression.Checked = false;

                //Economy
                Chb_PresenceMode_Allowed_Economy.Checked = false;

            }


            if ((temp1 & 0x0008) > 0)
            {
                //Auto
                Chb_PresenceMode_Allowed_Auto.Checked = true;
            }
            else
            {
                //Auto
                Chb_PresenceMode_Allowed_Auto.Checked = false;
            }



            if ((temp1 & 0x0010) > 0)
            {
                //Party
                Chb_PresenceMode_Allowed_Party.Checked = true;
            }
            else
            {
                //Party
                Chb_PresenceMode_Allowed_Party.Checked = false;
            }

        }

        /// <summary>
        /// Enables the mode radio buttons allowed by register 45, with the same bit layout as
        /// allowedmodes, and then checks the buttons for the current mode read from register 22.
        /// Every radio button's picture boxes are enabled or disabled together with it.
        /// </summary>
        private void setmodes()
        {
            //PresenceMode_Allowed
            CreateAndRegisterVariables100(45, 1);
            // m100Variables[0] is register 45 until the second registration below.
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            Int64 temp1 = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.FromCommunication, out attributes, ValueTransformation.None);

            if ((temp1 & 0x0001) > 0)
            {
                //Day
                Rb_PresenceMode_SET_Day.Enabled = true;
                // Day has three picture boxes and Comfort has two, and they all follow bit 0.
                pictureBox29.Enabled = true;
                pictureBox28.Enabled = true;
                pictureBox30.Enabled = true;
                //Comfort
                Rb_PresenceMode_SET_Comfort.Enabled = true;
                pictureBox4.Enabled = true;
                pictureBox1.Enabled = true;
            }
            else
            {
                //Day
                Rb_PresenceMode_SET_Day.Enabled = false;
                pictureBox29.Enabled = false;
                pictureBox28.Enabled = false;
                pictureBox30.Enabled = false;
                //Comfort
                Rb_PresenceMode_SET_Comfort.Enabled = false;
                pictureBox4.Enabled = false;
                pictureBox1.Enabled = false;
            }


            if ((temp1 & 0x0002) > 0)
            {
                //Night
                Rb_PresenceMode_SET_Night.Enabled = true;
                pictureBox27.Enabled = true;
                pictureBox26.Enabled = true;
                pictureBox20.Enabled = true;
                //Precomfort
                Rb_PresenceMode_SET_Precomfort.Enabled = true;
                pictureBox3.Enabled = true;

            }
            else
            {
                //Night
                Rb_PresenceMode_SET_Night.Enabled = false;
                pictureBox27.Enabled = false;
                pictureBox26.Enabled = false;
                pictureBox20.Enabled = false;
                
                //Precomfort
                Rb_PresenceMode_SET_Precomfort.Enabled = false;
                pictureBox3.Enabled = false;
            }


            if ((temp1 & 0x0004) > 0)
            {
                //Depression
                Rb_PresenceMode_SET_Depression.Enabled = true;
                pictureBox9.Enabled = true;

                //Economy
                Rb_PresenceMode_SET_Economy.Enabled = true;
                pictureBox2.Enabled = true;
            }
            else
            {
                //Depression
                Rb_PresenceMode_SET_Depression.Enabled = false;
                pictureBox9.Enabled = false;
                
                //Economy
                Rb_PresenceMode_SET_Economy.Enabled = false;
                pictureBox2.Enabled = false;
            }


            if ((temp1 & 0x0008) > 0)
            {
                //Auto
                Rb_PresenceMode_SET_Auto.Enabled = true;
                pictureBox8.Enabled = true;
            }
            else
            {
                //Auto
                Rb_PresenceMode_SET_Auto.Enabled = false;
                pictureBox8.Enabled = false;
            }


            if ((temp1 & 0x0010) > 0)
            {
                //Party
                Rb_PresenceMode_SET_Party.Enabled = true;
                pictureBox7.Enabled = true;
                pictureBox6.Enabled = true;
                pictureBox5.Enabled = true;
            }
            else
            {
                //Party
                Rb_PresenceMode_SET_Party.Enabled = false;
                pictureBox7.Enabled = false;
                pictureBox6.Enabled = false;
                pictureBox5.Enabled = false;
            }


            //Actual
            CreateAndRegisterVariables100(22, 1);
            // The registration above replaces the block, so m100Variables[0] is now register 22.
            // temp1 is reused for the current mode.
            mDriver.UpdateItem(mStatusItem);
            temp1 = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.FromCommunication, out attributes, ValueTransformation.None);
            // The Checked states are set in bit order, so when register 22 has several bits set,
            // later bits are applied after earlier ones.
            if ((temp1 & 0x0001) > 0)
            {
                //Comfort
                Rb_PresenceMode_SET_Comfort.Checked = true;

                //Day
                Rb_PresenceMode_SET_Day.Checked = true;

            }
            else
            {
                //Comfort
                Rb_PresenceMode_SET_Comfort.Checked = false;

                //Day
                Rb_PresenceMode_SET_Day.Checked = false;

            }

            if ((temp1 & 0x0002) > 0)
            {
                //Precomfort
                Rb_PresenceMode_SET_Precomfort.Checked = true;

                //Night
                Rb_PresenceMode_SET_Night.Checked = true;

            }
            else
            {
                //Precomfort
                Rb_PresenceMode_SET_Precomfort.Checked = false;

                //Night
                Rb_PresenceMode_SET_Night.Checked = false;

            }


            if ((temp1 & 0x0004) > 0)
            {
                //Economy
                Rb_PresenceMode_SET_Economy.Checked = true;

                //Depression
                Rb_PresenceMode_SET_Depression.Checked = true;

            }
            else
            {
                //Economy
                Rb_PresenceMode_SET_Economy.Checked = false;

                //Depression
                Rb_PresenceMode_SET_Depression.Checked = false;

            }


            if ((temp1 & 0x0008) > 0)
            {
                //Auto
                Rb_PresenceMode_SET_Auto.Checked = true;
            }
            else
            {
                //Auto
                Rb_PresenceMode_SET_Auto.Checked = false;
            }



            if ((temp1 & 0x0010) > 0)
            {
                //Party
                Rb_PresenceMode_SET_Party.Checked = true;
            }
            else
            {
                //Party
                Rb_PresenceMode_SET_Party.Checked = false;
            }
            
        }

        private void serialport()
        {
            // A single register, 4: bits 0x0001 and 0x0010 give the parity, and bit 0x0002 gives
            // the stop bits.
            CreateAndRegisterVariables100(4, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;

            //Parity

            Int64 temp1 = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.FromCommunication, out attributes, ValueTransformation.None);

            // The parity checks run in order, so if both 0x01 and 0x10 are set the result is Mark.
            // A value with neither parity bit always ends as None.
            if ((temp1 & 0x0001) > 0)
            {
                CbSerialPortSettingsParity.Text = "Even";
            }
            if ((temp1 & 0x0010) > 0)
            {
                CbSerialPortSettingsParity.Text = "Mark";
            }
            if ((temp1 & 0x0011) == 0)
            {
                CbSerialPortSettingsParity.Text = "None";
            }

            //StopBits
            if ((temp1 & 0x0002) > 0)
            {
                CbSerialPortSettingsStopBits.Text = "Two";
            }
            if ((temp1 & 0x0002) == 0)
            {
                CbSerialPortSettingsStopBits.Text = "One";
            }
        }

        /// <summary>
        /// Reads register 44 and ticks one checkbox per bit for bits 0 to 8 and bit 10. Bit 0x0200
        /// and higher bits are not read. Example: 0x0081 ticks TempCorrection and Time and clears
        /// the rest.
        /// </summary>
        private void allowedoperationsmodes()
        {
            //AllowedOperationsModes
            CreateAndRegisterVariables100(44, 1);
            // m100Variables[0] is register 44 after the registration above.
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes attributes;
            Int64 temp1 = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.FromCommunication, out attributes, ValueTransformation.None);

            if ((temp1 & 0x0001) > 0)
            {
                Chb_EditModes_TempCorrection.Checked = true;
            }
            else
            {
                Chb_EditModes_TempCorrection.Checked = false;
            }

            if ((temp1 & 0x0002) > 0)
            {
                Chb_EditModes_DayTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_DayTemp.Checked = false;
            }

            if ((temp1 & 0x0004) > 0)
            {
                Chb_EditModes_NightTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_NightTemp.Checked = false;
            }

            if ((temp1 & 0x0008) > 0)
            {
                Chb_EditModes_DepressTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_DepressTemp.Checked = false;
            }

            if ((temp1 & 0x0010) > 0)
            {
                Chb_EditModes_CoolingDayTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_CoolingDayTemp.Checked = false;
            }

            if ((temp1 & 0x0020) > 0)
            {
                Chb_EditModes_CoolingNightTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_CoolingNightTemp.Checked = false;
            }

            if ((temp1 & 0x0040) > 0)
            {
                Chb_EditModes_CoolingDepressTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_CoolingDepressTemp.Checked = false;
            }

            if ((temp1 & 0x0080) > 0)
            {
                Chb_EditModes_Time.Checked = true;
            }
            else
            {
                Chb_EditModes_Time.Checked = false;
            }

            if ((temp1 & 0x0100) > 0)
            {
                Chb_EditModes_PresenceMode.Checked = true;
            }
            else
            {
                Chb_EditModes_PresenceMode.Checked = false;
            }

            // The mask jumps from 0x0100 to 0x0400 here, so bit 0x0200 has no checkbox.
            if ((temp1 & 0x0400) > 0)
            {
                Chb_EditModes_TimeProgram.Checked = true;
            }
            else
            {
                Chb_EditModes_TimeProgram.Checked = false;
            }
            
        }

        /// <summary>
        /// Decodes bits 8 to 11 of register 25, the same register whose bit 0 presencemode reads.
        /// Example: 0x0500 shows DI1 with regulation enabled and normally open, and DI2 with
        /// regulation disabled and normally closed.
        /// </summary>
        private void inputss()
        {
            //Enable DI1 & DI2 regulation
            CreateAndRegisterVariables100(25, 1);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes attributes;
            Int64 temp1 = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.FromCommunication, out attributes, ValueTransformation.None);

            // Bit 0x0100 is regulation for DI1 and 0x0200 is regulation for DI2.
            // CbInputsDI1regulationDI2 is the DI2 box despite its prefix.
            if ((temp1 & 0x0100) > 0)
            {
                CbInputsDI1regulationDI1.Text = "Regulation enable";
            }
            else
            {
                CbInputsDI1regulationDI1.Text = "Regulation disable";
            }

            if ((temp1 & 0x0200) > 0)
            {
                CbInputsDI1regulationDI2.Text = "Regulation enable";
            }
            else
            {
                CbInputsDI1regulationDI2.Text = "Regulation disable";
            }

            //Digital inputs - normal state
            if ((temp1 & 0x0400) > 0)
            {
                CbInputsNormalStateDI1.Text = "Normally open";
            }
            else
            {
                CbInputsNormalStateDI1.Text = "Normally close";
            }

            if ((temp1 & 0x0800) > 0)
            {
                CbInputsNormalStateDI2.Text = "Normally open";
            }
            else
            {
                CbInputsNormalStateDI2.Text = "Normally close";
            }
        }
    }
}
