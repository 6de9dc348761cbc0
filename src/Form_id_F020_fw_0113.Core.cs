/*
 * Reads, shows and writes the settings and live values of one Modbus module in a Windows Forms
 * screen. The constructor builds a ModbusUpdateDriver for the selected channel. Each register
 * access then rebuilds mStatus, mStatusItem and m100Variables through CreateAndRegisterVariables
 * or CreateAndRegisterVariables100, and must read or write them before the next rebuild. Loading
 * reads identity, address, baud rate and modes, adds a label block to FormMain.FormResume and
 * starts ReadingTimer. Its ticks poll live registers through Register and forward values to Popis.
 * Keys trigger re-reading, an EEPROM write, a reset or help, and the timer is stopped during the
 * write and reset sequences.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

namespace Caldelio
{
    public partial class Form_id_F020_fw_0113
    {
        /// <summary>
        /// Firmware numbers that readfirmware accepts as supported. A value read from register 1
        /// that is not in this list (only 113 here) turns the firmware box red and shows a warning,
        /// but loading continues.
        /// </summary>
        List<int> fwlist = new List<int> { 113 };

        /// <summary>
        /// The channel index is copied from the static FormTransferChannel.kanal at construction
        /// time, so the form stays bound to whichever channel was current when it was created.
        /// </summary>
        public Form_id_F020_fw_0113(FormTransferChannel frmTransfer)
        {
            channel = FormTransferChannel.kanal;
            this.frmTransfer = frmTransfer;
            // Must run before CreateAndOpenChannelAndDriver, because that method sets
            // toolStripStatusUPTIME.Visible on a control created here.
            InitializeComponent();
            CreateAndOpenChannelAndDriver();

        }

        /// <summary>
        /// Create or connect channel, initialize driver and its parameters
        /// </summary>
        private void CreateAndOpenChannelAndDriver()
        {
            // The type string in column 0 of FormMain.COMCHANNEL picks which static channel array
            // feeds the driver. "Serial" uses mSerialChannel, while "TCPGate" and "TCP" both use
            // mTCPChannel and also show the uptime label. No driver is created here for any other
            // string.
            if (FormMain.COMCHANNEL[channel, 0] == "Serial")
            {

                // Each branch creates a new driver, attaches it to the channel object for this
                // index and initialises it with no extra parameters. The telegram timeout from
                // FormTransferChannel.timeout is then applied to whichever driver was created.
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mSerialChannel[channel];
                mDriver.InitDriver(null);
            }

            if (FormMain.COMCHANNEL[channel, 0] == "TCPGate")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];
                mDriver.InitDriver(null);
                // The uptime label becomes visible only on TCP-based channels, but
                // ReadingTimer_Tick writes its text on every tick either way.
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

        /// <summary>
        /// Create variablem only one and set parameters from FormTransfer variables
        /// </summary>
        /// <param name="register"></param>
        private void CreateAndRegisterVariables(int register)
        {
            // Builds a single read/write register variable and replaces mStatus and mStatusItem
            // with it. SetMaskValue and SetValue call this first, so their update and write calls
            // reach exactly this register. Every call registers another item with the driver.
            mStatus = new Int64CommunicationVariable("", "", ValueAccess.ReadWrite, 0);
            UpdaterItemsList mVariablesList = new UpdaterItemsList();
            ModbusHWAddress modbusHWAddress = new ModbusHWAddress();

            // Convert.ToByte throws OverflowException if the stored module address is above 255 or
            // negative.
            modbusHWAddress.StationNumber = Convert.ToByte(realadresamoduluFC010);
            modbusHWAddress.AnalogType = AnalogType.Unknown;
            modbusHWAddress.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;  // u kompakt modelu cteni
            modbusHWAddress.ReadStartingAddress = register;
            // One register is read with function code 3 and written back to the same address with
            // function code 16, so a read-modify-write touches only the register passed in.
            modbusHWAddress.ReadQuantityInputs = 1;
            modbusHWAddress.WriteStartingAddress = register;
            modbusHWAddress.WriteFunctionCode = FunctionCode.WriteMultipleHoldingRegisters; // maximalni rezimu, zapis
            mStatus.CommunicationParameters = modbusHWAddress;
            // mStatusItem is the handle that later UpdateItem and WriteItem calls receive, so it
            // must refer to this new variable before they run.
            mStatusItem = new UpdaterItem(mStatus);
            mVariablesList.Add(mStatusItem);
            mDriver.RegisterData(mVariablesList);
        }

        /// <summary>
        ///  Create MOD100 variables, only one is asociated with update item, other have refferance to it
        /// </summary>
        /// <param name="startadress"></param>
        /// <param name="length"></param>
        private void CreateAndRegisterVariables100(int startadress, int length)
        {
            // Builds a block of length consecutive holding registers starting at startadress.
            // Element i reads startadress+i with a quantity of length-i, so element 0 spans the
            // whole block. For startadress 147 and length 10, element 0 requests 147 with quantity
            // 10 and element 3 requests 150 with quantity 7.
            m100Variables = new Int64CommunicationVariable[length];
            UpdaterItemsList mVariablesListM100 = new UpdaterItemsList();

            for (int i = 0; i < length; i++)
            {
                // On the first pass mStatus is also rebuilt under the name "M200 Stavy". It later
                // receives the same ModbusHWAddress object as m100Variables[0]. With length 0 the
                // loop never runs, so mStatus and mStatusItem keep their previous values.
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
                mModbusHWAddress.ReadQuantityInputs = length - i;

                // Only the mStatus item is stored in mStatusItem. Callers update just that item
                // and then read every element of m100Variables.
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

            // The list holds length+1 items, the mStatus item plus one per element, and is
            // registered in one call. The previous m100Variables array is replaced, so values from
            // an earlier block must already have been read out.
            mDriver.RegisterData(mVariablesListM100);
        }

        /// <summary>
        ///  Read current value, insert mask and set new value
        /// </summary>
        /// <param name="mask"></param>
        /// <param name="setvalue"></param>
        /// <param name="adresa"></param>
        private void SetMaskValue(long mask, long setvalue, int adresa)
        {
            // Reads the current register value first so that bits outside mask keep their state.
            // Example: current 0x0105, mask 0x02 and setvalue 0x02. 0x0105 & ~0x02 stays 0x0105,
            // and ORing 0x02 gives 0x0107, which is written back.
            CreateAndRegisterVariables(adresa);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes e;
            value = mStatus.GetInt64(ValueSelection.Value, out e);
            // A set bit of value 2 in the quality flags counts as a failed read. In that case only
            // a message is shown and nothing is written.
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
                // setvalue is ORed in without being masked, so any of its bits outside mask are
                // set as well.
                value &= ~mask;
                value |= setvalue;
                // The new value goes into NewValue with the attributes from the read. WriteItem
                // then sends it to the same register.
                mStatus.SetInt64Value(ValueSelection.NewValue, value, e);
                mDriver.WriteItem(mStatusItem);
            }
        }

        private void fanmode()
        {
            // Register 46 holds the allowed fan modes as bits 0 to 4 (Auto, Off, Man1, Man2,
            // Man3). Each bit ticks its checkbox and enables the matching radio button and picture
            // boxes. A value of 0x0005 allows Auto and Man1 and disables Off, Man2 and Man3.
            CreateAndRegisterVariables100(46, 1);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes ret_attr;
            Int64 a;

            // The value is taken from m100Variables[0], not mStatus, after mStatusItem has been
            // updated.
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
            // Register 23 uses the same bit order for the selected mode. Each bit only sets or
            // clears the Checked state of its own radio button, in order from bit 0 to bit 4.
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

        private void outputs()
        {

            // Registers 9 and 10 are read as one block. Bits 0 to 5 of register 9 are the manual
            // override flags and its high byte is the manual fan value. Register 10 carries the
            // manual heat value in its low byte and the manual cool value in its high byte.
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
                Chb_Outputs_Manual_DO1.Checked = true;
            }
            else
            {
                Chb_Outputs_Manual_DO1.Checked = false;

            }
            if ((registerValue & 0x04) > 0)
            {
                Chb_Outputs_Manual_DO2.Checked = true;
            }
            else
            {
                Chb_Outputs_Manual_DO2.Checked = false;

            }
            if ((registerValue & 0x08) > 0)
            {
                Chb_Outputs_ManualHeatDigitalOutput.Checked = true;
            }
            else
            {
                Chb_Outputs_ManualHeatDigitalOutput.Checked = false;

            }
            if ((registerValue & 0x10) > 0)
            {
                Chb_Outputs_ManualCoolDigitalOutput.Checked = true;
            }
            else
            {
                Chb_Outputs_ManualCoolDigitalOutput.Checked = false;

            }
            if ((registerValue & 0x20) > 0)
            {
                ChbOutputsManualSWCO.Checked = true;
            }
            else
            {
                ChbOutputsManualSWCO.Checked = false;
            }
            // Masking with 0xFF00 and shifting right by 8 yields the high byte as 0 to 255. For
            // 0x6414 that gives 100 here, while the 0x00FF mask used elsewhere gives 20.
            Cb_Outputs_ManualOverFan_Value.Text = Convert.ToString((registerValue & 0xFF00) >> 8);

            registerValue = m100Variables[1].GetInt64(ValueSelection.Value, out Attribute);
            Cb_Outputs_ManualOverHeat_Value.Text = Convert.ToString(registerValue & 0x00FF);
            Cb_Outputs_ManualOverCool_Value.Text = Convert.ToString((registerValue & 0xFF00) >> 8);


            // Register 29 is fetched in its own block because it is not next to registers 9 and
            // 10. Its low and high bytes fill the digital heat and cool boxes.
            CreateAndRegisterVariables100(29, 1);
            mDriver.UpdateItem(mStatusItem);
            registerValue = m100Variables[0].GetInt64(ValueSelection.Value, out Attribute);
            Cb_Outputs_ManualDigitalHeat_Value.Text = Convert.ToString(registerValue & 0x00FF);
            Cb_Outputs_ManualDigitalCool_Value.Text = Convert.ToString((registerValue & 0xFF00) >> 8);


            // Registers 147 to 156 come in one block, where index i is register 147+i. Element 0
            // holds the split flags, elements 1 to 4 the split AO byte pairs, and elements 7 to 9
            // the AO min/max pairs from registers 154 to 156.
            CreateAndRegisterVariables100(147, 10);
            mDriver.UpdateItem(mStatusItem);

            registerValue = m100Variables[0].GetInt64(ValueSelection.Value, out Attribute);
            if ((registerValue & 0x01) > 0)
            {
                ChbOutputsSplitAO1.Checked = true;
            }
            else
            {
                ChbOutputsSplitAO1.Checked = false;

            }
            if ((registerValue & 0x02) > 0)
            {
                ChbOutputsSplitAO2.Checked = true;
            }
            else
            {
                ChbOutputsSplitAO2.Checked = false;

            }

            registerValue = m100Variables[1].GetInt64(ValueSelection.Value, out Attribute);
            // In each split register the low byte fills the _100 box and the high byte the _0 box.
            Cb_Outputs_SplitAO1_Heat_100_Value.Text = Convert.ToString(registerValue & 0x00FF);
            Cb_Outputs_SplitAO1_Heat_0_Value.Text = Convert.ToString((registerValue & 0xFF00) >> 8);
            registerValue = m100Variables[2].GetInt64(ValueSelection.Value, out Attribute);
            Cb_Outputs_SplitAO1_Cool_100_Value.Text = Convert.ToString(registerValue & 0x00FF);
            Cb_Outputs_SplitAO1_Cool_0_Value.Text = Convert.ToString((registerValue & 0xFF00) >> 8);

            registerValue = m100Variables[3].GetInt64(ValueSelection.Value, out Attribute);
            Cb_Outputs_SplitAO2_Heat_100_Value.Text = Convert.ToString(registerValue & 0x00FF);
            Cb_Outputs_SplitAO2_Heat_0_Value.Text = Convert.ToString((registerValue & 0xFF00) >> 8);
            registerValue = m100Variables[4].GetInt64(ValueSelection.Value, out Attribute);
            Cb_Outputs_SplitAO2_Cool_100_Value.Text = Convert.ToString(registerValue & 0x00FF);
            Cb_Outputs_SplitAO2_Cool_0_Value.Text = Convert.ToString((registerValue & 0xFF00) >> 8);


            registerValue = m100Variables[7].GetInt64(ValueSelection.Value, out Attribute);
            Cb_Outputs_AO1_Min_Value.Text = Convert.ToString(registerValue & 0x00FF);
            Cb_Outputs_AO1_Max_Value.Text = Convert.ToString((registerValue & 0xFF00) >> 8);

            registerValue = m100Variables[8].GetInt64(ValueSelection.Value, out Attribute);
            Cb_Outputs_AO2_Min_Value.Text = Convert.ToString(registerValue & 0x00FF);
            Cb_Outputs_AO2_Max_Value.Text = Convert.ToString((registerValue & 0xFF00) >> 8);

            registerValue = m100Variables[9].GetInt64(ValueSelection.Value, out Attribute);
            Cb_Outputs_AO3_Min_Value.Text = Convert.ToString(registerValue & 0x00FF);
            Cb_Outputs_AO3_Max_Value.Text = Convert.ToString((registerValue & 0xFF00) >> 8);
            return;
        }

        private void serialport()
        {

            // Register 4 holds the serial line flags. The baud rate box is copied from CbBaudrate,
            // so it shows what readbaudrate last displayed, not a value read here.
            CreateAndRegisterVariables100(4, 1);
            mDriver.UpdateItem(mStatusItem);
            Cb_SerialPortSettings_Baudrate.Text = CbBaudrate.Text;
            RuntimeValueAttributes Attribute;

            long registerValue = m100Variables[0].GetInt64(ValueSelection.Value, out Attribute);
            if ((registerValue & 0x01) > 0)
            {
                Cb_SerialPortSettings_Parity.Text = "Even";
            }


            // This test runs after the Even test, so a value with both bit 0 and bit 4 set shows
            // Mark.
            if ((registerValue & 0x10) > 0)
            {
                Cb_SerialPortSettings_Parity.Text = "Mark";
            }
            // None is shown when neither parity bit is set.
            if ((registerValue & 0x11) == 0)
            {
                Cb_SerialPortSettings_Parity.Text = "None";
            }

            // Bit 1 selects two stop bits. The two tests are exact opposites, so one of the texts
            // is always written.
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
            // Registers 11 to 21 are fetched as one block, where index i is register 11+i. The day
            // heating temperature at index 3 is register 14, and the external temperature at index
            // 10 is register 21.
            CreateAndRegisterVariables100(11, 11);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes ret_attr;


            // Casting to Int16 sign-extends the 16-bit register before dividing by 100. A raw
            // 0xFF38 becomes -200 and shows as -2.00, and a raw 2150 shows as 21.50.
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

            // Registers 32 to 38 follow as a second block, with index i being register 32+i.
            CreateAndRegisterVariables100(32, 7);
            mDriver.UpdateItem(mStatusItem);

            Int64 test9 = (Int16)m100Variables[0].GetInt64(0, out ret_attr);
            // This value is divided by -100, so its sign is flipped for display. A raw 150 shows
            // as -1.50, and a raw -150 as 1.50. The formatted text is kept in valueminreltempcorr,
            // and the maximum below is kept in valuemaxreltempcorr.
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

        private void ReadingTimer_Tick(object sender, EventArgs e)
        {
            // Register 3 (main) and register 2 (init) are read at the start of every tick. main is
            // then reused for each later register through Update, and every test reads LongValue
            // only after the Update for the register it concerns.
            Register main = new Register(channel, realadresamoduluFC010, 3);
            Register init = new Register(channel, realadresamoduluFC010, 2);
            Popis metoda = new Popis();
            
            // An ErrorValue of 1 on the register 3 read switches the status label to a red
            // "Disconnected!". The rest of the tick still runs.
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

            // In register 7, bits 8 and 9 are DI1 and DI2, and bits 0 and 1 are the heat and cool
            // outputs. Each state colours its buttons and is passed to Popis as "1" or "0". Slots
            // 0 to 3 match the DI1, DI2, OUTHEAT and OUTCOOL labels that createresumedata places
            // in row 1.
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



            // The latch register 32 is read only while the tab at index 3 is selected. Ticks on
            // other tabs make no request for it.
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
     

            // The clock registers are BCD, with each nibble being one decimal digit. Register 49
            // has seconds in its low byte and minutes in its high byte. For 0x4537, seconds are 7
            // + 3*10 = 37 and minutes are 5 + 4*10 = 45.
            main.Update(channel, realadresamoduluFC010, 49);

            double sec = ((main.LongValue & 0x000F)) + (((main.LongValue & 0x00F0) >> 4) * 10);

            // Seconds and minutes below 10 get a leading zero. The hour is shown without one.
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

            // Register 50 carries the hour in its low byte and the day of week in its high byte.
            // Register 51 holds the day of month and the month. Register 52 holds a two-digit year
            // in its low byte, to which 2000 is added.
            main.Update(channel, realadresamoduluFC010, 50);
            double hour = ((main.LongValue & 0x000F)) + (((main.LongValue & 0x00F0) >> 4) * 10);
            Tb_RTC_Time.Text = Convert.ToString(hour) + ":" + casmin + ":" + cassec;
            
            double day = ((main.LongValue & 0x0F00) >> 8) + (((main.LongValue & 0xF000) >> 12) * 10);
            main.Update(channel, realadresamoduluFC010, 51);
            double daynumber = ((main.LongValue & 0x000F)) + (((main.LongValue & 0x00F0) >> 4) * 10);
            double month = ((main.LongValue & 0x0F00) >> 8) + (((main.LongValue & 0xF000) >> 12) * 10);
            main.Update(channel, realadresamoduluFC010, 52);
            double year = ((main.LongValue & 0x000F)) + (((main.LongValue & 0x00F0) >> 4) * 10);


            // Day numbers 1 to 7 map to Monday through Sunday. Any other value leaves Tb_RTC_Day
            // with its previous text.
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

            // While the checkbox is ticked, the synchronise fields are refilled from the PC clock
            // on every tick. Hour, minute and second are zero-padded to two digits, and the
            // weekday uses the English DayOfWeek name, such as "Monday".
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


            // Register 8 holds the heating PID output in its low byte and the cooling output in
            // its high byte. The Int16 cast binds before the mask, and the SByte cast reads the
            // byte as signed in the default unchecked context. A low byte of 0x9C (156) shows as
            // -100%, while 0x32 shows as 50%.
            main.Update(channel, realadresamoduluFC010, 8);
            Int64 testpidh = (Int16)main.LongValue & 0x00FF;            
            SByte convertpidh = (SByte)testpidh;
            TbPIDHeat.Text = Convert.ToString(convertpidh)+"%";
            
            metoda.Update(channel, realadresamoduluFC010, Convert.ToString(convertpidh), 7);


            // Register 8 is read again before its high byte is taken. A raw 0x1E00 masks to
            // 0x1E00, shifts to 30 and shows as 30%.
            main.Update(channel, realadresamoduluFC010, 8);
            Int64 testpidc = (Int16)main.LongValue & 0xFF00;
            testpidc >>= 8;
            SByte convertpidc = (SByte)testpidc;
            TbPIDCool.Text = Convert.ToString(convertpidc) + "%";
           
            metoda.Update(channel, realadresamoduluFC010, Convert.ToString(convertpidc), 8);


            // Register 9 gives the fan speed in its low byte. Unlike the PID values, the text sent
            // to Popis slot 9 is the displayed text with its percent sign.
            main.Update(channel, realadresamoduluFC010, 9);
            Int64 testfan = (Int16)main.LongValue & 0x00FF;
            SByte convertfanspeed = (SByte)testfan;
            TbFanspeed.Text = Convert.ToString(convertfanspeed) + "%";
            
            metoda.Update(channel, realadresamoduluFC010, TbFanspeed.Text, 9);
                       

            // Sets "OK" and reports "0" to slot 10 first. The three tests below overwrite both
            // when the high byte of register 9 is 1, 2 or 3.
            if ((main.LongValue & 0x0000) >> 8 == 0)
            {
                TbUCcommstate.Text = "OK";
                metoda.Update(channel, realadresamoduluFC010, "0", 10);
            }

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
                
                    
            // Registers 21, 22 and 140 are signed 16-bit values in hundredths. ~x + 1 equals -x,
            // and dividing by -100 restores x/100. A raw 0xFF38 is -200 after the Int16 cast,
            // becomes 200, and shows as -2.00°C.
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
            
            main.Update(channel, realadresamoduluFC010, 140);
            Int64 ARH = (Int16)main.LongValue;
            double rhtemp = ((Convert.ToDouble(~ARH + 1)) / (-100));
            TbActRH.Text = String.Format("{0:F2}", (rhtemp))+"%";


            // Bit 0 of register 26 chooses the names for the mode bits of register 25. Clear gives
            // Comfort, Precomfort or Economy, and set gives Day, Night or Depress. The lowest set
            // bit among 0 to 2 wins, and if none is set the previous text stays.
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

            // Both branches above leave register 25 in main, so its high byte is appended to the
            // communication state. 0 adds ",OK", and any other value n adds ",ERRn".
            if ((main.LongValue & 0xFF00) >> 8 == 0)
            {
                TbUCcommstate.Text = TbUCcommstate.Text + ",OK";
            }
            else
            {
                TbUCcommstate.Text = TbUCcommstate.Text + ",ERR" + Convert.ToString(((main.LongValue & 0xFF00) >> 8));
            }

            // Registers 13, 14 and 12 fill the heating setpoint, cooling setpoint and set
            // temperature correction boxes. They are decoded the same way as the actual
            // temperature.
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
            

            // The raw value of register 6 is written as a decimal number into the text of
            // PictureEepromWrite.
            main.Update(channel, realadresamoduluFC010, 6);
            PictureEepromWrite.Text = (main.LongValue.ToString());

            // Uptime joins two registers, with register 1001 as the high word. With 1000 = 5 and
            // 1001 = 2, the result is 5 + 2*65536 = 131077.
            main.Update(channel, realadresamoduluFC010, 1000);
            Int64 uph = main.LongValue;

            main.Update(channel, realadresamoduluFC010, 1001);
            Int64 uplO = main.LongValue << 16;
           
            toolStripStatusUPTIME.Text = "Uptime: " + Convert.ToString(uph + uplO); 
            
              
            
            // Register 153 holds AO1 in its low byte and AO2 in its high byte, and register 154
            // holds AO3 in its low byte. Each is read as a signed byte and sent to Popis slots 13
            // to 15, which createresumedata labels AO1, A02 and A03.
            main.Update(channel, realadresamoduluFC010, 153);
            Int64 testao1 = (Int16)main.LongValue & 0x00FF;
            SByte convertao1 = (SByte)testao1;
            TbAO1.Text = Convert.ToString(convertao1) + "%";

            metoda.Update(channel, realadresamoduluFC010, Convert.ToString(convertao1), 13);


            Int64 testao2 = (Int16)main.LongValue & 0xFF00;
            testao2 >>= 8;
            SByte convertao2 = (SByte)testao2;
            TbAO2.Text = Convert.ToString(convertao2) + "%";

            metoda.Update(channel, realadresamoduluFC010, Convert.ToString(convertao2), 14);


            main.Update(channel, realadresamoduluFC010, 154);
            Int64 testao3 = (Int16)main.LongValue & 0x00FF;
            SByte convertao3 = (SByte)testao3;
            TbAO3.Text = Convert.ToString(convertao3) + "%";

            metoda.Update(channel, realadresamoduluFC010, Convert.ToString(convertao3), 15);
        }

        /// <summary>
        /// Method is for reading all needed variables and settings
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormFC010_Load(object sender, EventArgs e)
        {
            // The module address is set before any read, since every variable created afterwards
            // uses it as the Modbus station number.
            realadresamoduluFC010 = FormTransferChannel.adress;
            readusermode();   //check which user mode is allowed        
            readsettings();
            // Adds this form's label block to FormMain.FormResume. The slot numbers that
            // ReadingTimer_Tick passes to Popis follow its column order.
            createresumedata();    
            serialPort1 = FormMain.calibratorport;
            // Polling begins only once the initial reads and the label block are in place.
            ReadingTimer.Enabled = true;
        }

        /// <summary>
        /// Method is for removing form from displayed and removing values from static array
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormFC010_FormClosed(object sender, FormClosedEventArgs e)
        {
            // On close, the module address is passed to frmTransfer.BlockRemove, and the channel
            // and address are passed to Popis.Remove.
            frmTransfer.BlockRemove(realadresamoduluFC010);
            Popis p = new Popis();
            p.Remove(channel, realadresamoduluFC010);
        }

        /// <summary>
        /// Method is for reading all variables again on F5 key and writing to eeprom on F8
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormFC010_KeyDown(object sender, KeyEventArgs e)
        {
            // F5 re-reads all settings and then re-runs both tab change handlers so the tab pages
            // refresh as well. F8 writes to EEPROM, F9 resets the module, and F1 opens topic 400
            // of modcomtool.chm from the application start folder.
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

        /// <summary>
        /// Method is checking, to change visibility
        /// </summary>
        private void readusermode()
        {
            // Each user level fixes the form size and toggles the baud rate, initialization and
            // size controls. Only "service" shows GbInitialization, and any other value of
            // FormMain.programuser changes nothing.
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

        /// <summary>
        /// Main reading function, reads all settings of the module
        /// </summary>
        private void readsettings()
        {
            // allowwrite is cleared for the sequence and set again at the end. readnastaveni
            // clears and sets it itself, so the flag is already true again while readUCfw runs.
            allowwrite = false;
            readfirmware();
            readmodule();
            readaddress();
            readbaudrate();
            readusermode();
            readnastaveni();
            readUCfw(); //read uncompressed firmware version, index 146     
            // Initialization controls are disabled for any module address above 1, in addition to
            // whatever readusermode did to their visibility.
            if (realadresamoduluFC010 > 1)
            {
                GbInitialization.Enabled = false;
            }
            allowwrite = true;
        }

        /// <summary>
        /// at last one string has to be number this string is ment for combobox where ! is sign for automatic number setting
        /// </summary>
        private void createresumedata()
        {
            // Row 0 carries the channel, address, window title and the string "13". Row 1 holds 16
            // labels, and each column index is the slot number used with Popis.Update. Row 2 is
            // left unfilled.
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

        /// <summary>
        /// Method is for writing all to eeprom, sets address, baudrate and debug
        /// </summary>
        private void writealltoeeprom()
        {
            // The timer is stopped so that no tick runs during the writes or while the modal
            // confirmation box below keeps processing messages.
            ReadingTimer.Enabled = false;
            // Sets bit 0 of register 2 and leaves its other bits as read. Register 3 is then
            // rewritten with its own current value, because mask 0 and set value 0 change nothing.
            SetMaskValue(0x01, 0x01, 2);   //Send EEPROM INIT  
            SetMaskValue(0X00, 0X00, 3);      // Sent Init to eeprom

            string message = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
            string caption = "Writing to EEPROM finished";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result;
            result = MessageBox.Show(message, caption, buttons);
            ReadingTimer.Enabled = true;
        }

        private void reset()
        {
            this.ReadingTimer.Enabled = false;
            // Sets bit 1 of register 2. The module is then polled for bit 13 (0x2000) of register
            // 2, 100 ms apart.
            this.SetMaskValue(2L, 2L, 2);
            // attempt starts at 2 and the loop runs while it is at most 4, so polls happen with
            // attempt at 2, 3 and 4. Three failures leave it at 5, which triggers the error
            // message.
            int attempt = 2;
            do
            {
                this.CreateAndRegisterVariables100(2, 1);
                this.mDriver.UpdateItem(this.mStatusItem);
                // The register is read as Raw through the CommunicationVariable base type, and its
                // attributes are stored in the attributes field.
                long status = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)this.m100Variables[0]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Value, out this.attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
                if ((status & 0x2000L) <= 0L)
                {
                    Thread.Sleep(100);
                    attempt++;
                    continue;
                }
                // Once bit 13 is seen, value 1 is written to register 0x3e9 (1001) through
                // SetValue. Success is then reported, and the loop ends with attempt still below
                // 5.
                this.SetValue(1, 0x3e9);
                MessageBox.Show("Reset OK!", "Reset", MessageBoxButtons.OK);
                break;
            }
            while (attempt <= 4L);
            if ((attempt >= 5))
            {
                MessageBox.Show("Reset error!", "Reset error!", MessageBoxButtons.OK);
            }
            this.ReadingTimer.Enabled = true;
        }

        private void ChangeFormSize(int width, int height)
        {
            // Minimum, maximum and current size all get the same value, which fixes the window
            // size. Only the width gets FormMain.BorderWidth added.
            this.MinimumSize = new Size(width + FormMain.BorderWidth, height);
            this.MaximumSize = this.MinimumSize;
            this.Size = this.MinimumSize;
        }

        /// <summary>
        /// Method is for reading firmware version
        /// </summary>
        private void readfirmware()
        {
            // Read firmware number (1 in Caldelio Device MOD102)

            CreateAndRegisterVariables100(1, 1);
            mDriver.UpdateItem(mStatusItem);
            int fw = (int)m100Variables[0].GetInt64(ValueSelection.Value, out attributes);
            // A Bad quality on register 1 reports a read error and returns before the
            // supported-firmware check, leaving the box red.
            if ((attributes.Quality & ValueQuality.Bad) == ValueQuality.Bad)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                LbFirmware.Text = "Firmware: ";
                TbFirmwareHex.Text = "Read error!";
                TbFirmwareHex.BackColor = System.Drawing.Color.Red;
                return;
            }
            // Membership in fwlist decides only the colour, tooltip and warning. The number is
            // displayed in both cases.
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
            // Shows the firmware in decimal and hex, so firmware 113 appears as "113 (71)".
            TbFirmwareHex.Text = Convert.ToString(fw) + " (" + String.Format("{0:X}", fw) + ")";
        }

        /// <summary>
        /// Method is for reading module id
        /// </summary>
        private void readmodule()
        {
            // Read module number (0 in Caldelio Device MOD102)
            CreateAndRegisterVariables100(0, 1);
            mDriver.UpdateItem(mStatusItem);
            long module = m100Variables[0].GetInt64(ValueSelection.Value, out attributes);
            // Register 0 is compared with 1289. A match shows "1289(509)" on the normal control
            // colour, and any other value is shown the same way on red.
            if (module == 1289)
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

        /// <summary>
        ///  Method is for reading address
        /// </summary>
        private void readaddress()
        {
            // Registers 2 and 3 come as one block. Bit 8 (256) of register 2 is the INIT flag, and
            // the low byte of register 3 is the configured address. A register 3 value of 0x0D05
            // gives address 5.
            CreateAndRegisterVariables100(2, 2);

            mDriver.UpdateItem(mStatusItem);
            long init = m100Variables[0].GetInt64(ValueSelection.Value, out attributes); //read init checkbox
            long address = m100Variables[1].GetInt64(ValueSelection.Value, out attributes); // read address byte
            readadresamoduluFC010 = Convert.ToInt32(address & 255);
            // With INIT set the address is marked yellow. Otherwise it turns red when it differs
            // from the address this form communicates with.
            if ((init & 256) > 0)
            {
                TbAddress.Text = Convert.ToString(readadresamoduluFC010) + " (INIT)";
                TbAddress.BackColor = System.Drawing.Color.Yellow;
            }
            else
            {
                TbAddress.Text = Convert.ToString(readadresamoduluFC010);
                TbAddress.BackColor = System.Drawing.SystemColors.Control;
                if (readadresamoduluFC010 != realadresamoduluFC010)
                {
                    TbAddress.BackColor = System.Drawing.Color.Red;
                }
            }

            // The new-address box is prefilled with the address read from the module.
            CbNewAddress.Text = Convert.ToString(readadresamoduluFC010);
        }

        /// <summary>
        /// Method is for reading baudrate
        /// </summary>
        private void readbaudrate()
        {
            CreateAndRegisterVariables100(3, 1);

            mDriver.UpdateItem(mStatusItem);
            // The high byte of register 3 is a baud rate index, where 10 to 17 map to 1200 through
            // 115200. 0x0D05 gives index 13 and 9600. Other indices leave CbBaudrate unchanged,
            // and the raw value stays in the value field.
            value = m100Variables[0].GetInt64(ValueSelection.Value, out attributes); // read byte with baudrate index,byte with init selction
            br = Convert.ToInt16((value & 65280) >> 8);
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

        /// <summary>
        /// Read actual tab
        /// </summary>
        private void readnastaveni()
        {
            // allowwrite is false while presencemode and allowedmodes fill their controls and is
            // set to true afterwards.
            allowwrite = false;
            presencemode();
            allowedmodes();
            allowwrite = true;
        }

        /// <summary>
        /// Method is for reading uncompressed firmware version
        /// </summary>
        private void readUCfw()
        {
            // Register 146 is shown in the status strip as a decimal number.
            CreateAndRegisterVariables100(146, 1);
            mDriver.UpdateItem(mStatusItem);
            long UCfw = m100Variables[0].GetInt64(ValueSelection.Value, out attributes);

            toolStripStatusLabelUCFw.Text = "UC fw " + Convert.ToString(UCfw);
        }

        void SetValue(short setvalue, int adresa)
        {
            // Sets up the register the same way as SetMaskValue. Here the read uses
            // CurrentRealValue with the engineering transformation and fails only on the Invalid
            // quality flag.
            CreateAndRegisterVariables(adresa);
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
                // The whole register is replaced by setvalue, with no mask. It is stored in
                // FutureValue with the read attributes and sent by WriteItem.
                mStatus.SetInt64Value(ValueSelection.FutureValue, setvalue, attributes, (ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation)ValueTransformation.Engineering);
                mDriver.WriteItem(mStatusItem);
            }
        }

    }
}
