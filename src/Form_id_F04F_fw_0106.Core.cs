/*
 * Runs a configuration and monitoring form for one Modbus module, reached through the channel and
 * station address held in FormTransferChannel. The constructor builds a ModbusUpdateDriver for the
 * channel's transport. The load handler reads identity, address, baud rate and mode settings, then
 * starts ReadingTimer, whose ticks poll live registers and push them into the summary table that
 * createresumedata describes. Block reads go through CreateAndRegisterVariables100, which replaces
 * m100Variables, mStatus and mStatusItem on every call, so each read must register its block and
 * update mStatusItem before reading the array. Writes go through SetMaskValue, a read-modify-write
 * on one register. channel and realadresamodulu are shared by every read and write, so they must
 * be set before any register access.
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
    public partial class Form_id_F04F_fw_0106
    {
        /// <summary>
        /// Firmware numbers that readfirmware accepts; a value outside this list is still
        /// displayed, but the field turns red and a warning box is shown, while 106 passes and
        /// turns it light green.
        /// </summary>
        List<int> fwlist = new List<int>() { 106 };
        /// <summary>
        /// Module ids that readmodule accepts; 0xF04F is 61519 in decimal, so a matching module is
        /// shown as "61519(F04F)" on a control-coloured background.
        /// </summary>
        List<int> idlist = new List<int>() {0xF04F};

        //konstruktor
        public Form_id_F04F_fw_0106(FormTransferChannel frmTransfer)
        {
            // channel is read from the static FormTransferChannel.kanal before the driver is
            // built, because CreateAndOpenChannelAndDriver uses it to index FormMain.COMCHANNEL
            // and the channel arrays.
            channel = FormTransferChannel.kanal;
            this.frmTransfer = frmTransfer;
            InitializeComponent();

            // Only the driver is opened here; no registers are registered with it until the load
            // handler's reads call CreateAndRegisterVariables100.
            CreateAndOpenChannelAndDriver();
        }

        /// <summary>
        /// Chooses the transport from the string in column 0 of FormMain.COMCHANNEL for this
        /// channel, then sets the maximum telegram duration to FormTransferChannel.timeout
        /// milliseconds; that last step dereferences mDriver, so it relies on the string being one
        /// of the three values tested.
        /// </summary>
        private void CreateAndOpenChannelAndDriver()
        {
            if (FormMain.COMCHANNEL[channel, 0] == "Serial")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mSerialChannel[channel];
                mDriver.InitDriver(null);
            }
            // "TCPGate" and "TCP" take the same setup from mTCPChannel, and both show the uptime
            // label, which the serial branch leaves as designed.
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

        /// <summary>
        /// Registers a single holding register as mStatus for both reading and writing, with read
        /// quantity 1 and the write start equal to the read start; SetMaskValue relies on this
        /// pairing so its write lands on the register it just read. Each call replaces mStatus and
        /// mStatusItem.
        /// </summary>
        private void CreateAndRegisterVariables(int register)
        {
            //create item
            mStatus = new Int64CommunicationVariable("", "", ValueAccess.Read, 0);

            // vytvoreni a pripojeni parametru
            UpdaterItemsList updaterItems = new UpdaterItemsList();
            ModbusHWAddress address = new ModbusHWAddress();
            {
                // The station number must fit in a byte, because Convert.ToByte throws when the
                // address is outside 0..255.
                address.StationNumber = Convert.ToByte(realadresamodulu);
                address.AnalogType = AnalogType.HoldingRegisters;
                address.ReadFunctionCode = FunctionCode.ReadMultipleHoldingRegisters;
                address.ReadStartingAddress = register;
                address.ReadQuantityInputs = 1;

                address.WriteStartingAddress = register;
                address.WriteFunctionCode = FunctionCode.WriteMultipleHoldingRegisters;
            }

            mStatus.CommunicationParameters = address;
            mStatusItem = new UpdaterItem(mStatus);
            updaterItems.Add(mStatusItem);
            
            // After registration the driver serves reads and writes for this register through
            // mStatusItem, which SetMaskValue passes to UpdateItem and WriteItem.
            mDriver.RegisterData(updaterItems);


        }

        /// <summary>
        /// Builds one variable per register in the block startadress..startadress+length-1, stored
        /// in m100Variables by offset; callers then update only mStatusItem and read m100Variables.
        /// For example, (11, 9) maps index 0 to register 11 and index 3 to register 14.
        /// </summary>
        private void CreateAndRegisterVariables100(int startadress, int length)
        {
            m100Variables = new Int64CommunicationVariable[length];
            UpdaterItemsList updaterItems = new UpdaterItemsList();
            for (int i = 0; i < length; i++)
            {
                //create item
                if (i == 0) mStatus = new Int64CommunicationVariable("M200 Stavy", "", ValueAccess.Read, 0);
                // mStatus is created only on the first pass and given index 0's address, so
                // updating mStatusItem asks for the whole block starting at startadress.
                m100Variables[i] = new Int64CommunicationVariable(i.ToString(), "", ValueAccess.Read, 0);

                // vytvoreni a pripojeni parametru
                ModbusHWAddress address = new ModbusHWAddress();
                {
                    address.StationNumber = Convert.ToByte(realadresamodulu);
                    address.AnalogType = AnalogType.HoldingRegisters;
                    address.ReadFunctionCode = FunctionCode.ReadMultipleHoldingRegisters;
                    address.ReadStartingAddress = startadress + i;
                    // The quantity shrinks as i grows, so every item's request ends at the block's
                    // last register: for (11, 9), index 0 reads 9 registers from 11 and index 8
                    // reads 1 register from 19.
                    address.ReadQuantityInputs = length-i;
                }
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
            
            // All items, including mStatusItem, are registered in one list.
            mDriver.RegisterData(updaterItems);


        }

        /// <summary>
        /// Reads register adresa, clears the bits in mask, ORs in setvalue and writes the whole
        /// word back. setvalue is not limited by mask, so any of its bits outside mask are set as
        /// well.
        /// </summary>
        private void SetMaskValue(long mask, long setvalue, int adresa)
        {
            CreateAndRegisterVariables(adresa);
            mDriver.UpdateItem(mStatusItem);//read

            RuntimeValueAttributes valueAttributes;
            value = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Raw, out valueAttributes);  //cteni celeho slova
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
                // Worked example: word 0x0D02 with mask 0x1 and setvalue 0x1 stays 0x0D02 after
                // clearing and becomes 0x0D03 after the OR; with mask 0 and setvalue 0 the word is
                // written back exactly as it was read.
                value &= ~mask;
                value |= setvalue;
                mStatus.SetInt64Value(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Scaled, value, valueAttributes);
                mDriver.WriteItem(mStatusItem);//write
            }
        }

        /// <summary>
        /// Reads register 46 as a set of allowed fan modes and register 23 as the selected mode,
        /// using the same bit order for both: 0x01 Auto, 0x02 Off, 0x04 Man1, 0x08 Man2, 0x10 Man3.
        /// </summary>
        private void fanmode()
        {
            #region Read Fences

            #region FC022

            CreateAndRegisterVariables100(46, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes u_RuntimeValueAttributes;
            long u_Value = m100Variables[0].GetInt64((ValueSelection)0, out u_RuntimeValueAttributes, (ValueTransformation)2);
            // Each allowed bit checks its box and enables the matching radio button and pictures;
            // for example, 0x0005 allows Auto and Man1 and disables Off, Man2 and Man3.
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

            // Each radio button follows its own bit of register 23; for example, 0x0008 checks
            // only Man2.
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

        /// <summary>
        /// Reads two blocks of signed hundredths and shows each value with two decimals: registers
        /// 11 to 19, where only offsets 0 and 3 to 8 are shown, and registers 32 to 38, where only
        /// offsets 0 to 3 are shown.
        /// </summary>
        private void temperature()
        {
            #region Read Fences
            CreateAndRegisterVariables100(11, 9);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes u_RuntimeValueAttributes;
            // The cast to short makes words at or above 0x8000 negative before scaling; for
            // example, 0xFF38 becomes -200 and is shown as "-2.00".
            long u_Value = (short)m100Variables[0].GetInt64((ValueSelection)0, out u_RuntimeValueAttributes, (ValueTransformation)2);
            double valuesettempcorr = Convert.ToDouble(u_Value) / 100;
            Tb_Temperature_SetTempCorrection.Text = String.Format("{0:F2}", (valuesettempcorr));
            // Offsets 3 to 5 hold the day, night and depression heating setpoints (registers 14 to
            // 16), and offsets 6 to 8 hold the cooling ones (registers 17 to 19).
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

            // Offsets 0 and 1 hold the minimum and maximum relative correction (registers 32 and
            // 33); offsets 2 and 3 hold the user setting limits (registers 34 and 35).
            CreateAndRegisterVariables100(32, 7);
            mDriver.UpdateItem(mStatusItem);
            u_Value = (short)m100Variables[0].GetInt64((ValueSelection)0, out u_RuntimeValueAttributes, (ValueTransformation)2);
            // The divisor is -100, so the minimum is shown with its sign flipped: a raw 150 is
            // displayed as "-1.50".
            double valueminrelativetempcorr = Convert.ToDouble(u_Value) / -100;
            Tb_Temperature_MinRelativeTempCorrection.Text = String.Format("{0:F2}", (valueminrelativetempcorr));
            // The minimum and maximum are also stored in these fields as the exact text shown on
            // screen.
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

        /// <summary>
        /// On every tick, reads status, I/O, clock, PID, temperature and uptime registers through
        /// Register objects, colours the matching controls and forwards values through
        /// Popis.Update. The last argument of each Update call is the column of the matching label
        /// in createresumedata's second row.
        /// </summary>
        private void ReadingTimer_Tick(object sender, EventArgs e)
        {
            // fc04 starts on register 3 and is reused throughout; each Update(channel, address, n)
            // replaces LongValue with register n, so every test below uses whichever register was
            // updated last. initRegister holds register 2.
            Register fc04 = new Register(channel, realadresamodulu, 3);
            Register initRegister = new Register(channel, realadresamodulu, 2);
            Popis update = new Popis();

            // An ErrorValue of 1 on the register-3 read is what marks the form as disconnected.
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

            // In register 7, 0x100 and 0x200 are DI1 and DI2, and 0x01 and 0x02 are the heat and
            // cool outputs; for example, 0x0301 lights both inputs and heat and clears cool.
            // Summary columns 4 to 6 (the fan outputs) are not updated here.
            fc04.Update(channel, realadresamodulu, 7);
            if ((fc04.LongValue & 0x100) > 0)
            {
                btdi1.BackColor = Color.LightGreen;
                BtInputsDI1.BackColor = Color.LightGreen;
                update.Update(channel, realadresamodulu, "1", 0);
            }
            else
            {
                btdi1.BackColor = Color.Empty;
                BtInputsDI1.BackColor = Color.Empty;
                update.Update(channel, realadresamodulu, "0", 0);
            }

            if ((fc04.LongValue & 0x200) > 0)
            {
                btdi2.BackColor = Color.LightGreen;
                BtInputsDI2.BackColor = Color.LightGreen;
                update.Update(channel, realadresamodulu, "1", 1);
            }
            else
            {
                btdi2.BackColor = Color.Empty;
                BtInputsDI2.BackColor = Color.Empty;
                update.Update(channel, realadresamodulu, "0", 1);
            }

            if ((fc04.LongValue & 0x01) > 0)
            {
                btoutheat.BackColor = Color.LightGreen;
                update.Update(channel, realadresamodulu, "1", 2);
            }
            else
            {
                btoutheat.BackColor = Color.Empty;
                update.Update(channel, realadresamodulu, "0", 2);
            }

            if ((fc04.LongValue & 0x02) > 0)
            {
                btoutcool.BackColor = Color.LightGreen;
                update.Update(channel, realadresamodulu, "1", 3);
            }
            else
            {
                btoutcool.BackColor = Color.Empty;
                update.Update(channel, realadresamodulu, "0", 3);
            }

            // The latch register 32 is polled only while the fourth tab is selected; on other tabs
            // the latch buttons keep their last colours.
            if (tabControl1.SelectedIndex == 3)
            {
                fc04.Update(channel, realadresamodulu, 32);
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

            // The clock registers are BCD, one two-digit value per byte: register 49 holds seconds
            // in the low byte and minutes in the high byte, so 0x5937 gives 37 seconds and 59
            // minutes.
            fc04.Update(channel, realadresamodulu, 49);
            double seconds = ((fc04.LongValue & 0x000f) + ((fc04.LongValue & 0x00f0) >> 4) * 10);
            if (seconds < 10)
            {
                // Seconds and minutes are zero-padded to two digits, while the hour is not, so 9
                // hours, 5 minutes and 7 seconds shows as "9:05:07".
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

            fc04.Update(channel, realadresamodulu, 50);
            // Register 50 holds the hour in the low byte and the day of the week in the high byte;
            // 0x0309 gives hour 9 and day 3, shown as Wednesday.
            double hour = (fc04.LongValue & 0x000f) + ((fc04.LongValue & 0x00f0) >> 4) * 10;
            Tb_RTC_Time.Text = Convert.ToString(hour) + ":" + casmin + ":" + cassec;

            double day = ((fc04.LongValue & 0x0f00) >> 8) + ((fc04.LongValue & 0xf000) >> 12) * 10;

            fc04.Update(channel, realadresamodulu, 51);
            double dayofmonth = (fc04.LongValue & 0x000f) + ((fc04.LongValue & 0x00f0) >> 4) * 10;
            double month = ((fc04.LongValue & 0x0f00) >> 8) + ((fc04.LongValue & 0xf000) >> 12) * 10;

            fc04.Update(channel, realadresamodulu, 52);
            double year = (fc04.LongValue & 0x000f) + ((fc04.LongValue & 0x00f0) >> 4) * 10;

            // Day values outside 1 to 7 match no branch and leave the previous day text in place.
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
            // Register 51 gives day of month and month, and register 52's low byte gives years
            // after 2000; month and day are not padded, so 0x0915 in register 51 shows as "15.9."
            // followed by the year.
            Tb_RTC_Date.Text = Convert.ToString(dayofmonth.ToString() + "." + month.ToString() + ".") + Convert.ToString(2000 + year);

            #endregion

            // While the box is checked, the PC clock is copied into the sync fields every tick;
            // seconds, minutes and hour are padded to two digits, and the day name is the English
            // DayOfWeek name.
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

            fc04.Update(channel, realadresamodulu, 8);
            // Register 8's low byte is a signed percentage; the sbyte cast turns 0x32 into 50 and
            // 0x9C into -100.
            long nlongvalue1_1 = ((short)fc04.LongValue & ((short)0x00FF));
            sbyte addnlongvalue1_1 = (sbyte)(nlongvalue1_1);
            TbPIDHeat.Text = Convert.ToString(addnlongvalue1_1) + "%";
            update.Update(channel, realadresamodulu, Convert.ToString(addnlongvalue1_1), 7);

            fc04.Update(channel, realadresamodulu, 8);
            // The high byte is the cooling percentage: with 0x9C32, the short is negative, but
            // masking with 0xFF00 leaves 0x9C00, shifting gives 0x9C, and the sbyte cast gives
            // -100.
            long nlongvalue1_1_2 = ((short)fc04.LongValue & 0xFF00);
            nlongvalue1_1_2 = nlongvalue1_1_2 >> 8;
            sbyte addnlongvalue1_1_2 = (sbyte)(nlongvalue1_1_2);
            TbPIDCool.Text = Convert.ToString(addnlongvalue1_1_2) + "%";
            update.Update(channel, realadresamodulu, Convert.ToString(addnlongvalue1_1_2), 8);

            fc04.Update(channel, realadresamodulu, 9);
            long nlongvalue1_1_1 = ((short)fc04.LongValue & ((short)0x00FF));
            sbyte addnlongvalue1_1_1 = (sbyte)(nlongvalue1_1_1);
            TbFanspeed.Text = Convert.ToString(addnlongvalue1_1_1) + "%";
            update.Update(channel, realadresamodulu, TbFanspeed.Text, 9);

            // Register 9's high byte codes the UC communication state, with 0 to 3 mapped to text
            // and forwarded to column 10.
            if (((fc04.LongValue & 0xFF00) >> 8) == 0x00)
            {
                TbUCcommstate.Text = "OK";
                update.Update(channel, realadresamodulu, "0", 10);
            }
            if (((fc04.LongValue & 0xFF00) >> 8) == 0x01)
            {
                TbUCcommstate.Text = "Timeout";
                update.Update(channel, realadresamodulu, "1", 10);
            }
            if (((fc04.LongValue & 0xFF00) >> 8) == 0x02)
            {
                TbUCcommstate.Text = "MB exception";
                update.Update(channel, realadresamodulu, "2", 10);
            }
            if (((fc04.LongValue & 0xFF00) >> 8) == 0x03)
            {
                TbUCcommstate.Text = "MB error";
                update.Update(channel, realadresamodulu, "3", 10);
            }

            fc04.Update(channel, realadresamodulu, 21);
            long nlongvalue1 = (short)fc04.LongValue;
            // ~n + 1 equals -n in two's complement, so dividing by -100 yields n/100: raw 0xFF38
            // is -200 as a short and is shown as "-2.00°C", while 0x0929 (2345) is shown as
            // "23.45°C".
            double actualvalue = Convert.ToDouble(~nlongvalue1 + 1) / -100;
            TbActTemp.Text = String.Format("{0:F2}", actualvalue) + "°C";
            update.Update(channel, realadresamodulu, (String.Format("{0:F2}", actualvalue)), 11);

            fc04.Update(channel, realadresamodulu, 22);
            long nlongvalue2 = (short)fc04.LongValue;
            double outsidetemp = Convert.ToDouble(~nlongvalue2 + 1) / -100;
            TbOutsideTemp.Text = String.Format("{0:F2}", outsidetemp) + "°C";
            update.Update(channel, realadresamodulu, (String.Format("{0:F2}", outsidetemp)), 12);

            fc04.Update(channel, realadresamodulu, 140);
            long nlongvalue142 = (short)fc04.LongValue;
            double actualre = Convert.ToDouble(~nlongvalue142 + 1) / -100;
            // Register 140 uses the same hundredths scaling but is not forwarded to the summary
            // table.
            TbActRH.Text = String.Format("{0:F2}", actualre) + "%";

            // Bit 0 of register 26 picks the naming (clear gives Comfort, Precomfort and Economy;
            // set gives Day, Night and Depress), and the first set bit of register 25's low three
            // bits picks the name. For example, 0x06 gives Precomfort or Night, and no set bit
            // leaves the old text.
            fc04.Update(channel, realadresamodulu, 26);
            if ((fc04.LongValue & 0x0001) == 0)
            {
                fc04.Update(channel, realadresamodulu, 25);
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
                    fc04.Update(channel, realadresamodulu, 25);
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

            // Both branches above re-read register 25, so its high byte is what gets appended to
            // the communication state: 0 gives ",OK" and 5 gives ",ERR5".
            if (((fc04.LongValue & 0xFF00) >> 8) == 0x00)
            {
                TbUCcommstate.Text = TbUCcommstate.Text + ",OK";
            }
            else
            {
                TbUCcommstate.Text = TbUCcommstate.Text + ",ERR" + Convert.ToString((fc04.LongValue & 0xFF00) >> 8);
            }
            // Registers 13, 14 and 12 hold the heating setpoint, the cooling setpoint and the
            // temperature correction, all in signed hundredths like the actual temperature.
            fc04.Update(channel, realadresamodulu, 13);
            long nlongvalue2_1 = (short)fc04.LongValue;
            double settingheating = Convert.ToDouble(~nlongvalue2_1 + 1) / -100;
            TbSetptHeat.Text = String.Format("{0:F2}", settingheating) + "°C";

            fc04.Update(channel, realadresamodulu, 14);
            long nlongvalue2_2 = (short)fc04.LongValue;
            double settingcooling = Convert.ToDouble(~nlongvalue2_2 + 1) / -100;
            TbSetptCool.Text = String.Format("{0:F2}", settingcooling) + "°C";

            fc04.Update(channel, realadresamodulu, 12);
            long nlongvalue2_3 = (short)fc04.LongValue;
            double settingtemcor = Convert.ToDouble(~nlongvalue2_3 + 1) / -100;
            TbSetTempCorr.Text = String.Format("{0:F2}", (settingtemcor)) + "°C";

            fc04.Update(channel, realadresamodulu, 6);
            // Register 6 is shown as a raw decimal number.
            PictureEepromWrite.Text = (fc04.LongValue).ToString();

            // Uptime is a 32-bit count split over two registers, with 1000 as the low word and
            // 1001 as the high word: 0x0010 and 0x0002 give 0x20010, shown as 131088.
            fc04.Update(channel, realadresamodulu, 1000);
            long uno = fc04.LongValue;

            fc04.Update(channel, realadresamodulu, 1001);
            long duo = (fc04.LongValue) << 16;

            toolStripStatusUPTIME.Text = "Uptime: " + Convert.ToString(uno + duo);
            // Register 153 holds AO1 in the low byte and AO2 in the high byte, and register 154's
            // low byte holds AO3; each is a signed byte percentage sent to columns 13 to 15.
            fc04.Update(channel, realadresamodulu, 153);
            long nlongvalue153 = ((short)fc04.LongValue & ((short)0x00FF));
            sbyte addnlongvalue153 = (sbyte)(nlongvalue153);
            TbAO1.Text = Convert.ToString(addnlongvalue153) + "%";
            update.Update(channel, realadresamodulu, Convert.ToString(addnlongvalue153), 13);
            long nlongvalue154 = ((short)fc04.LongValue & 0xFF00);
            nlongvalue154 = nlongvalue154 >> 8;
            sbyte addnlongvalue154 = (sbyte)(nlongvalue154);
            TbAO2.Text = Convert.ToString(addnlongvalue154) + "%";
            update.Update(channel, realadresamodulu, Convert.ToString(addnlongvalue154), 14);
            fc04.Update(channel, realadresamodulu, 154);
            long nlongvalue154_1 = ((short)fc04.LongValue & ((short)0x00FF));
            sbyte addnlongvalue154_1 = (sbyte)(nlongvalue154_1);
            TbAO3.Text = Convert.ToString(addnlongvalue154_1) + "%";
            update.Update(channel, realadresamodulu, Convert.ToString(addnlongvalue154_1), 15);
        }

        /// <summary>
        /// realadresamodulu is set first because every register access uses it as the station
        /// number. The timer is enabled last, so polling starts only after the settings have been
        /// read and the summary row has been added.
        /// </summary>
        private void FormFC010_Load(object sender, EventArgs e)
        {
            realadresamodulu = FormTransferChannel.adress;

            readusermode();

            readsettings();

            createresumedata();

            serialPort1 = FormMain.calibratorport;

            ReadingTimer.Enabled = true;
        }

        /// <summary>
        /// Closing releases this address from frmTransfer and removes the Popis entry for this
        /// channel and address.
        /// </summary>
        private void FormFC010_FormClosed(object sender, FormClosedEventArgs e)
        {
            frmTransfer.BlockRemove(realadresamodulu);

            Popis popis = new Popis();
            popis.Remove(channel, realadresamodulu);
        }

        /// <summary>
        /// F5 re-reads the settings and refreshes both tab controls, F8 writes to EEPROM, F9 calls
        /// reset, and F1 opens topic id "400" of modcomtool.chm in the application's startup
        /// folder.
        /// </summary>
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
                string helppath;
                helppath = Application.StartupPath.ToString() + "\\modcomtool.chm";
                Help.ShowHelp(this, helppath, HelpNavigator.TopicId, "400");
            }
        }

        //*** REZIM UZIVATELE ***
        // lite
        // service
        // user
        private void readusermode()
        {
            // "lite" gives a 310x515 form without baud rate, the initialization group or the size
            // buttons; "service" gives 715x640 with everything shown; "user" gives 715x515 with
            // the initialization group hidden. Any other value leaves the layout unchanged.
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

                //pro odstraneni moznosti spatne konfigurace
                GbInitialization.Visible = false;
            }
        }

        private void readsettings()
        {
            // allowwrite is cleared while the module is read and set again at the end.
            allowwrite = false;

            readfirmware();
            readmodule();
            readaddress();
            readbaudrate();
            readusermode();
            readnastaveni();
            readUCfw();

            // Addresses above 1 disable the initialization group; at 0 or 1 its Enabled state is
            // left as it was.
            if (realadresamodulu > 1) GbInitialization.Enabled = false;

             allowwrite = true;
        }       

        /// <summary>
        /// Builds a 3x16 table for FormMain.FormResume: row 0 holds channel, address, window title
        /// and "13", and row 1 holds sixteen labels whose columns match the indexes that
        /// ReadingTimer_Tick passes to Popis.Update. Row 2 is not filled here.
        /// </summary>
        private void createresumedata()
        {
            string[,] temp = new string[3, 16];
            temp[0, 0] = channel.ToString();
            temp[0, 1] = realadresamodulu.ToString();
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

        //uloz vse do eepromu
        private void writealltoeeprom()
        {
            this.ReadingTimer.Enabled = false;  //vypni ktere zabrani vypadkum komunikace!!!

            // Sets bit 0 of register 2 by read-modify-write; register 3 is then written back
            // unchanged, because a zero mask and a zero value keep every bit.
            SetMaskValue(0x1, 0x1, 2); //INIT
            SetMaskValue(0, 0, 3);  //nastaveni adresy                        

            string caption = "Writing to EEPROM finished";
            string message = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result = MessageBox.Show(message, caption, buttons);

            // MessageBox.Show blocks until the box is closed, so polling resumes only after the
            // user confirms.
            this.ReadingTimer.Enabled = true;
        }

        /// <summary>
        /// Setting minimum and maximum to the same size fixes the window size; only the width gets
        /// FormMain.BorderWidth added, so lite mode becomes 310 plus BorderWidth wide and exactly
        /// 515 high.
        /// </summary>
        private void ChangeFormSize(int width, int height)
        {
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
            // With Bad quality the method reports a read error and returns before the fwlist
            // check, leaving TbFirmwareHex red.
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
            // Shown in decimal and hex, so 106 appears as "106 (6A)".
            this.TbFirmwareHex.Text = Convert.ToString(raw) + " (" + string.Format("{0:X}", raw) + ")";
        }

        private void readmodule()
        {
            // Register 0 holds the module id; unlike readfirmware, this read has no quality check.
            CreateAndRegisterVariables100(0, 1);
            mDriver.UpdateItem(mStatusItem);//read

            int raw = Convert.ToInt32(m100Variables[0].GetInt64(ValueSelection.Raw, out attributes));

            if (idlist.Contains(raw))
            {
                string[] sup = this.Text.Split('(');
                LbModul.Text = "Module id:";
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
            // Reads registers 2 and 3 in one block: index 0 is register 2, whose bit 0x100 means
            // INIT, and index 1 is register 3, whose low byte is the module address.
            CreateAndRegisterVariables100(2, 2);
            mDriver.UpdateItem(mStatusItem);//read

            Int64 inputreg = m100Variables[0].GetInt64(ValueSelection.Raw, out attributes);
            Int64 holdreg = m100Variables[1].GetInt64(ValueSelection.Raw, out attributes);
            readadresamodulu = Convert.ToInt32(holdreg & 0xFF);

            if ((inputreg & 0x100) > 0)
            {
                // In INIT state the address is shown in yellow with "(INIT)" and is not compared
                // with realadresamodulu.
                this.TbAddress.Text = Convert.ToString(readadresamodulu) + " (INIT)";
                TbAddress.BackColor = Color.Yellow;
            }
            else
            {
                this.TbAddress.Text = Convert.ToString(readadresamodulu);
                TbAddress.BackColor = SystemColors.Control;
                // Outside INIT, an address that differs from the one the form opened with turns
                // the field red.
                if (readadresamodulu != realadresamodulu)
                {
                    TbAddress.BackColor = Color.Red;
                }
            }

            // The new-address box starts from the address read from the module.
            CbNewAddress.Text = Convert.ToString(readadresamodulu);
        }

        //cteni baudrate
        private void readbaudrate()
        {
            // Register 3's high byte is a baud-rate code from 10 to 17; 0x0D01 gives code 13,
            // shown as "9600", and its low byte 1 is the address that readaddress reads. Codes
            // outside that range leave CbBaudrate's text unchanged.
            CreateAndRegisterVariables100(3, 1);
            mDriver.UpdateItem(mStatusItem);//read

            value = m100Variables[0].GetInt64(ValueSelection.Raw, out attributes);  //cteni celeho slova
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

        /// <summary>
        /// allowwrite is kept false while presencemode and allowedmodes run.
        /// </summary>
        private void readnastaveni()
        {
            allowwrite = false;

            presencemode();
            allowedmodes();

            allowwrite = true;
        }

        private void readUCfw()
        {
            // Register 146 holds the UC firmware number, shown in decimal in the status strip.
            CreateAndRegisterVariables100(146, 1);
            mDriver.UpdateItem(mStatusItem);//read

            Int64 raw = m100Variables[0].GetInt64(ValueSelection.Raw, out attributes);

            toolStripStatusLabelUCFw.Text = "UC fw " + Convert.ToString(raw);

        }

    }
}
