/*
 * Handles keyboard shortcuts and the address box of a form, builds a summary label table, and
 * reads temperature, humidity and digital settings into the form's controls. Each read method
 * repeats one cycle: register a variable set with CreateAndRegisterVariables or
 * CreateAndRegisterVariables100, call mDriver.UpdateItem(mStatusItem), then decode mStatus or
 * m100Variables into text. These shared fields are reused by every cycle, so each read method
 * holds a Monitor lock on the form from its first registration to its last decode. The address box
 * checks for 1..255 when Enter is pressed, on leave and on selection change, writes through
 * SetMaskValue, and falls back to lastvalue, which is recorded when the box gains focus.
 */
using System;
using System.Data;
using System.IO.Ports;
using System.Windows.Forms;
using System.Xml.Serialization;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using System.Threading;
using System.Net.NetworkInformation;
using System.Net.Sockets;
namespace Caldelio
{
    public partial class FormUIxxxBL_fw_0216 : Form
    {
        /// <summary>
        /// F5 calls readsettings and then reruns the tab-change handler, passing the key event's
        /// own sender and arguments. F8 calls writealltoeeprom. F1 opens help topic "400" in
        /// modcomtool.chm from the application's startup folder.
        /// </summary>
        private void FormUI09x_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                readsettings();
                tabControl1_SelectedIndexChanged(sender, e);
            }
            if (e.KeyCode == Keys.F8)
            {
                writealltoeeprom();
            }
            if (e.KeyCode == Keys.F1)
            {
                Help.ShowHelp(this, Application.StartupPath.ToString() + "\\modcomtool.chm", HelpNavigator.TopicId, "400");
            }
        }
        /// <summary>
        /// Records the text on entry so that any of the three address handlers can restore it after
        /// invalid input.
        /// </summary>
        private void CbNewAddress_Enter(object sender, EventArgs e)
        {
            lastvalue = CbNewAddress.Text;
        }

        private void CbNewAddress_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                try
                {
                    // XOR of the two tests is true when the value is above 255 or 0 or less, since
                    // both cannot hold at once. Values 1..255 are written, and negative numbers
                    // fail this check too. Text that does not parse, or that falls outside Int16,
                    // throws, and the catch restores the last accepted value.
                    if ((Convert.ToInt16(CbNewAddress.Text) > 255) ^ (Convert.ToInt16(CbNewAddress.Text) <= 0))
                    {
                        CbNewAddress.Text = lastvalue;
                    }
                    else
                    {
                        // The check above has already limited the value to 1..255, so this cast to
                        // UInt16 keeps the number unchanged. For example, typing 17 passes 17.
                        UInt16 SetValue = (UInt16)(Convert.ToInt16(CbNewAddress.Text));
                        // Passes the mask 0xFF, the new value and 3. If this call throws, the
                        // catch below restores lastvalue.
                        SetMaskValue(0xFF, (UInt16)(SetValue), 3);
                        // lastvalue is updated only after the write call returns, so a failed
                        // write leaves the previous accepted text as the fallback.
                        lastvalue = CbNewAddress.Text;
                    }
                }
                catch (Exception ex)
                {
                    CbNewAddress.Text = lastvalue;
                }
            }
        }

        /// <summary>
        /// Runs the same check and write as the Enter-key handler. Pressing Enter and then leaving
        /// the box therefore writes the same value a second time.
        /// </summary>
        private void CbNewAddress_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToInt16(CbNewAddress.Text) > 255) ^ (Convert.ToInt16(CbNewAddress.Text) <= 0))
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    UInt16 SetValue = (UInt16)(Convert.ToInt16(CbNewAddress.Text));
                    SetMaskValue(0xFF, (UInt16)(SetValue), 3);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception ex)
            {
                CbNewAddress.Text = lastvalue;
            }

        }

        /// <summary>
        /// Runs the same check and write when a list entry is picked. Text outside 1..255, or text
        /// that cannot be parsed, reverts to lastvalue.
        /// </summary>
        private void CbNewAddress_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToInt16(CbNewAddress.Text) > 255) ^ (Convert.ToInt16(CbNewAddress.Text) <= 0))
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    UInt16 SetValue = (UInt16)(Convert.ToInt16(CbNewAddress.Text));
                    SetMaskValue(0xFF, (UInt16)(SetValue), 3);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception ex)
            {
                CbNewAddress.Text = lastvalue;
            }
        }

        /// <summary>
        /// Row 0 holds the channel, the module address, the form title and the literal "13". Row 1
        /// holds the fourteen column labels. Row 2 is left null here. The finished array is
        /// appended to FormMain.FormResume.
        /// </summary>
        private void createresumedata()
        {
            string[,] resume = new string[3, 14];
            resume[0, 0] = channel.ToString();
            resume[0, 1] = realadresamoduluUI.ToString();
            resume[0, 2] = this.Text;
            resume[0, 3] = "13";
            resume[1, 0] = "RELAY1";
            resume[1, 1] = "RELAY2";
            resume[1, 2] = "RELAY3";
            resume[1, 3] = "DI1";
            resume[1, 4] = "DI2";
            resume[1, 5] = "PUSH";
            resume[1, 6] = "SET TEMP";
            resume[1, 7] = "ACTUAL TEMP";
            resume[1, 8] = "SET RH";
            resume[1, 9] = "ACTUAL RH";
            resume[1, 10] = "ACTUAL CO2 ppm";
            resume[1, 11] = "ACTUAL CO2 %";
            resume[1, 12] = "ACTUAL EXTERNAL TEMP";
            resume[1, 13] = "PIR";


            FormMain.FormResume.Add(resume);
        }

        /// <summary>
        /// Six values are registered from settemp and polled. They are read back from
        /// m100Variables[0..5] in that order, then a second set of six from mintemp, then single
        /// values through mStatus.
        /// </summary>
        private void readTPTemperature()
        {
            System.Threading.Monitor.Enter(this);
            CreateAndRegisterVariables100(settemp, 6);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes va;
            // The cast to Int16 sign-extends the 16-bit value. For example, 0xFF38 becomes -200.
            long _temp = (Int16)(m100Variables[0].GetInt64(0, out va, ValueTransformation.Absolute));
            // ~x + 1 is -x, and dividing by -100 gives x / 100. So -200 becomes -2.00, and 2150
            // becomes 21.50.
            double setTemp = Convert.ToDouble((~(Convert.ToInt64(_temp)) + 1)) / -100.0;
            Tb_Temperature_SetTemp.Text = String.Format("{0:F2}", setTemp);

            long _daytemp = (Int16)(m100Variables[1].GetInt64(0, out va, ValueTransformation.Absolute));
            double setDayTemp = Convert.ToDouble((~(Convert.ToInt64(_daytemp)) + 1)) / -100.0;
            Tb_Temperature_SetDayTemp.Text = String.Format("{0:F2}", setDayTemp);

            long _nighttemp = (Int16)(m100Variables[2].GetInt64(0, out va, ValueTransformation.Absolute));
            double setNightTemp = Convert.ToDouble((~(Convert.ToInt64(_nighttemp)) + 1)) / -100.0;
            Tb_Temperature_SetNightTemp.Text = String.Format("{0:F2}", setNightTemp);

            long _outtemp = (Int16)(m100Variables[3].GetInt64(0, out va, ValueTransformation.Absolute));
            double setOutsideTemp = Convert.ToDouble((~(Convert.ToInt64(_outtemp)) + 1)) / -100.0;
            Tb_Temperature_SetOutsideTemp.Text = String.Format("{0:F2}", setOutsideTemp);

            long _dhwtemp = (Int16)(m100Variables[4].GetInt64(0, out va, ValueTransformation.Absolute));
            double setDHWTemp = Convert.ToDouble((~(Convert.ToInt64(_dhwtemp)) + 1)) / -100.0;
            Tb_Temperature_SetDHWTemp.Text = String.Format("{0:F2}", setDHWTemp);

            // This value has no Int16 cast and no scaling. It is shown as a whole number.
            long _htemp = m100Variables[5].GetInt64(0, out va, ValueTransformation.Absolute);
            Tb_Temperature_SetHeatingCurve.Text = String.Format("{0:F0}", _htemp);

            // Registering mintemp replaces the previous contents of m100Variables. The six
            // setpoints above must therefore be read before this call.
            CreateAndRegisterVariables100(mintemp, 6);
            mDriver.UpdateItem(mStatusItem);
            long _tempin = (Int16)(m100Variables[0].GetInt64(0, out va, ValueTransformation.Absolute));
            double setTempMin = Convert.ToDouble((~(Convert.ToInt64(_tempin)) + 1)) / -100.0;
            Tb_Temperature_SetTemp_Min.Text = String.Format("{0:F2}", setTempMin);

            long _tempax = (Int16)(m100Variables[1].GetInt64(0, out va, ValueTransformation.Absolute));
            double setTempMax = Convert.ToDouble((~(Convert.ToInt64(_tempax)) + 1)) / -100.0;
            Tb_Temperature_SetTemp_Max.Text = String.Format("{0:F2}", setTempMax);

            long _tempouti = (Int16)(m100Variables[2].GetInt64(0, out va, ValueTransformation.Absolute));
            double setOutsideTempMin = Convert.ToDouble((~(Convert.ToInt64(_tempouti)) + 1)) / -100.0;
            Tb_Temperature_SetOutsideTemp_Min.Text = String.Format("{0:F2}", setOutsideTempMin);

            long _tempouta = (Int16)(m100Variables[3].GetInt64(0, out va, ValueTransformation.Absolute));
            double setOutsideTempMax = Convert.ToDouble((~(Convert.ToInt64(_tempouta)) + 1)) / -100.0;
            Tb_Temperature_SetOutsideTemp_Max.Text = String.Format("{0:F2}", setOutsideTempMax);

            long _tempdhwi = (Int16)(m100Variables[4].GetInt64(0, out va, ValueTransformation.Absolute));
            double setDHWTempMin = Convert.ToDouble((~(Convert.ToInt64(_tempdhwi)) + 1)) / -100.0;
            Tb_Temperature_SetDHWTemp_Min.Text = String.Format("{0:F2}", setDHWTempMin);

            long _tempdhwa = (Int16)(m100Variables[5].GetInt64(0, out va, ValueTransformation.Absolute));
            double setDHWTempMax = Convert.ToDouble((~(Convert.ToInt64(_tempdhwa)) + 1)) / -100.0;
            Tb_Temperature_SetDHWTemp_Max.Text = String.Format("{0:F2}", setDHWTempMax);

            CreateAndRegisterVariables(settings);
            mDriver.UpdateItem(mStatusItem);
            long fTemp1 = mStatus.GetInt64(0, out va, ValueTransformation.Absolute);
            // Only bit 0 is used: clear shows °C and set shows °F.
            if ((fTemp1 & 1) == 0)
                Cb_Temperature_OperationMode.Text = "°C";
            else
                Cb_Temperature_OperationMode.Text = "°F";


            CreateAndRegisterVariables(decplaces1);
            mDriver.UpdateItem(mStatusItem);
            fTemp1 = mStatus.GetInt64(0, out va, ValueTransformation.Absolute);
            // Bits 0..3 give the shown decimal places. Values other than 0, 1 or 2 leave the text
            // as it was. For example, 0x0201 shows 1 here.
            if ((fTemp1 & 0x0F) == 0)
                Tb_Temperature_DecShowPlace.Text = "0";
            if ((fTemp1 & 0x0F) == 1)
                Tb_Temperature_DecShowPlace.Text = "1";
            if ((fTemp1 & 0x0F) == 2)
                Tb_Temperature_DecShowPlace.Text = "2";

            // Bits 8..11 give the set decimal places, compared as 0x000, 0x100 and 0x200. With
            // 0x0201 this shows 2.
            if ((fTemp1 & 0x0F00) == 0)
                Tb_Temperature_DecSetPlace.Text = "0";
            if ((fTemp1 & 0x0F00) == 0x100)
                Tb_Temperature_DecSetPlace.Text = "1";
            if ((fTemp1 & 0x0F00) == 0x200)
                Tb_Temperature_DecSetPlace.Text = "2";

            CreateAndRegisterVariables(corrtemp);
            mDriver.UpdateItem(mStatusItem);
            // Same sign-extend and negate-and-divide steps as the setpoints. For example, a raw
            // value of 0xFFCE is -50 and shows -0.50.
            long tempv = (Int16)mStatus.GetInt64(0, out va, ValueTransformation.Absolute);
            double corr = Convert.ToDouble((~(Convert.ToInt64(tempv)) + 1)) / -100.0;
            Tb_Temperature_Corr.Text = String.Format("{0:F2}", corr);

            CreateAndRegisterVariables(step1);
            mDriver.UpdateItem(mStatusItem);
            long tempsa = mStatus.GetInt64(0, out va, ValueTransformation.Absolute);
            // The temperature step is the low byte in hundredths. A raw value of 0x3219 keeps 0x19
            // = 25 and shows 0.25.
            tempsa = tempsa & 0xFF;
            double step = Convert.ToDouble(tempsa) / 100.0;
            Tb_Temperature_Step.Text = String.Format("{0:F2}", step);
            System.Threading.Monitor.Exit(this);
        }

        private void readTPHumidity()
        {
            System.Threading.Monitor.Enter(this);
            CreateAndRegisterVariables(setrh);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes va;
            // The RH setpoint has no Int16 cast. It is a plain division by 100, so 4550 shows
            // 45.50.
            long _temp = mStatus.GetInt64(0, out va, ValueTransformation.Absolute);
            double setRH = Convert.ToDouble(_temp) / 100.0;
            Tb_Humidity_SetRH.Text = String.Format("{0:F2}", setRH);

            // Three values: minimum RH, maximum RH and RH correction, read from
            // m100Variables[0..2].
            CreateAndRegisterVariables100(minrh, 3);
            mDriver.UpdateItem(mStatusItem);
            long _daytemp = (Int16)m100Variables[0].GetInt64(0, out va, ValueTransformation.Absolute);
            double minRH = Convert.ToDouble(_daytemp) / 100.0;
            Tb_Humidity_MinRH.Text = String.Format("{0:F2}", minRH);

            long _nighttemp = (Int16)m100Variables[1].GetInt64(0, out va, ValueTransformation.Absolute);
            double maxRH = Convert.ToDouble(_nighttemp) / 100.0;
            Tb_Humidity_MaxRH.Text = String.Format("{0:F2}", maxRH);

            long _outtemp = (Int16)m100Variables[2].GetInt64(0, out va, ValueTransformation.Absolute);
            // Only the correction uses the negate-and-divide form, so a negative raw value such as
            // 0xFF9C (-100) shows -1.00.
            double corrRH = Convert.ToDouble((~(Convert.ToInt64(_outtemp)) + 1)) / -100.0;
            Tb_Humidity_CorrRH.Text = String.Format("{0:F2}", corrRH);


            // Bit layout is the same as decplaces1: low nibble for shown places, bits 8..11 for
            // set places.
            CreateAndRegisterVariables(decplaces2);
            mDriver.UpdateItem(mStatusItem);
            long fTemp1 = mStatus.GetInt64(0, out va, ValueTransformation.Absolute);

            if ((fTemp1 & 0x0F) == 0)
                Tb_Humidity_DecShowPlace.Text = "0";
            if ((fTemp1 & 0x0F) == 1)
                Tb_Humidity_DecShowPlace.Text = "1";
            if ((fTemp1 & 0x0F) == 2)
                Tb_Humidity_DecShowPlace.Text = "2";

            if ((fTemp1 & 0x0F00) == 0)
                Tb_Humidity_DecSetPlaces.Text = "0";
            if ((fTemp1 & 0x0F00) == 0x100)
                Tb_Humidity_DecSetPlaces.Text = "1";
            if ((fTemp1 & 0x0F00) == 0x200)
                Tb_Humidity_DecSetPlaces.Text = "2";

            CreateAndRegisterVariables(step1);
            mDriver.UpdateItem(mStatusItem);
            long tempsa = mStatus.GetInt64(0, out va, ValueTransformation.Absolute);
            // The humidity step is the high byte of the same step1 value. With 0x3219 it takes
            // 0x32 = 50 and shows 0.50.
            tempsa = (tempsa & 0xFF00) >> 8;
            double temp44 = Convert.ToDouble(tempsa) / 100.0;
            Tb_Humidity_Step1.Text = String.Format("{0:F2}", temp44);
            System.Threading.Monitor.Exit(this);

        }

        /// <summary>
        /// The clear buttons are enabled first, so that only latches found disabled below end up
        /// turned off. allowwrite is false while the controls are filled and true again after the
        /// lock is released.
        /// </summary>
        private void readTPDigital()
        {

            Bt_Digital_LatchDI1Clear.Enabled = true;
            Bt_Digital_LatchDI2Clear.Enabled = true;
            Bt_Digital_PUSHClear.Enabled = true;
            allowwrite = false;

            System.Threading.Monitor.Enter(this);
            CreateAndRegisterVariables(latchstate);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes va;
            long _temp = mStatus.GetInt64(0, out va, ValueTransformation.Absolute);
            // Bits 0 to 2 are the latch levels for DI1, DI2 and PUSH.
            if ((_temp & 0x1) == 0)
                Cb_Digital_LatchStateDI1Enabled.Text = "Log(0)";
            if ((_temp & 0x1) > 0)
                Cb_Digital_LatchStateDI1Enabled.Text = "Log(1)";
            if ((_temp & 0x2) == 0)
                Cb_Digital_LatchStateDI2Enabled.Text = "Log(0)";
            if ((_temp & 0x2) > 0)
                Cb_Digital_LatchStateDI2Enabled.Text = "Log(1)";
            if ((_temp & 0x4) == 0)
                Cb_Digital_LatchStatePUSHEnabled.Text = "Log(0)";
            if ((_temp & 0x4) > 0)
                Cb_Digital_LatchStatePUSHEnabled.Text = "Log(1)";


            // Bits 8, 9 and 10 enable the latches for DI1, DI2 and PUSH. A clear bit overwrites
            // the level text shown above with "Disabled" and turns off the matching clear button.
            // This is why the level must be read first.
            CreateAndRegisterVariables(latchenable);
            mDriver.UpdateItem(mStatusItem);
            _temp = mStatus.GetInt64(0, out va, ValueTransformation.Absolute);
            if ((_temp & 0x100) == 0)
            {
                Cb_Digital_LatchStateDI1Enabled.Text = "Disabled";
                Bt_Digital_LatchDI1Clear.Enabled = false;
            }
            if ((_temp & 0x200) == 0)
            {
                Cb_Digital_LatchStateDI2Enabled.Text = "Disabled";
                Bt_Digital_LatchDI2Clear.Enabled = false;
            }
            if ((_temp & 0x400) == 0)
            {
                Cb_Digital_LatchStatePUSHEnabled.Text = "Disabled";
                Bt_Digital_PUSHClear.Enabled = false;
            }


            CreateAndRegisterVariables(relaystartenable);
            mDriver.UpdateItem(mStatusItem);
            _temp = mStatus.GetInt64(0, out va, ValueTransformation.Absolute);
            // Bits 8 and 9 choose on or off at start for DO1 and DO2. Bits 0 and 1 enable that
            // action, and a clear enable bit overrides the text with "None". For example, 0x0101
            // gives DO1 "Relay On", while 0x0100 gives "None".
            if ((_temp & 0x100) > 0)
                Cb_Digital_DO1_StartAction.Text = "Relay On";
            if ((_temp & 0x100) == 0)
                Cb_Digital_DO1_StartAction.Text = "Relay Off";
            if ((_temp & 0x1) == 0)
                Cb_Digital_DO1_StartAction.Text = "None";


            if ((_temp & 0x200) > 0)
                Cb_Digital_DO2_StartAction.Text = "Relay On";
            if ((_temp & 0x200) == 0)
                Cb_Digital_DO2_StartAction.Text = "Relay Off";
            if ((_temp & 0x2) == 0)
                Cb_Digital_DO2_StartAction.Text = "None";



            CreateAndRegisterVariables(relaystate);
            mDriver.UpdateItem(mStatusItem);
            _temp = mStatus.GetInt64(0, out va, ValueTransformation.Absolute);
            // Bits 0 and 1 give the offline state of DO1 and DO2.
            if ((_temp & 0x1) > 0)
                Cb_Digital_DO1_OfflineAction.Text = "Relay On";
            if ((_temp & 0x1) == 0)
                Cb_Digital_DO1_OfflineAction.Text = "Relay Off";
            if ((_temp & 0x2) > 0)
                Cb_Digital_DO2_OfflineAction.Text = "Relay On";
            if ((_temp & 0x2) == 0)
                Cb_Digital_DO2_OfflineAction.Text = "Relay Off";


            // The wait time is everything above bit 7. For example, 0x0A03 shows 10 with both
            // offline relays on.
            Cb_Digital_WaitTime.Text = Convert.ToString(_temp >> 8);

            // latchstate is read again, and its bits 8 and 9 are checked. When either is clear,
            // the offline action just set from relaystate is replaced with "None".
            CreateAndRegisterVariables(latchstate);
            mDriver.UpdateItem(mStatusItem);
            _temp = mStatus.GetInt64(0, out va, ValueTransformation.Absolute);
            if ((_temp & 0x100) == 0)
                Cb_Digital_DO1_OfflineAction.Text = "None";
           if ((_temp & 0x200) == 0)
                Cb_Digital_DO2_OfflineAction.Text = "None";




            CreateAndRegisterVariables(pirsensoractivestatus);
            mDriver.UpdateItem(mStatusItem);
            _temp = mStatus.GetInt64(0, out va, ValueTransformation.Absolute);
            // Only bit 0 sets the PIR active checkbox.
            ChBPIRActive.Checked = (_temp & 0x1) > 0;

           
            CreateAndRegisterVariables(pirsensordelay);
            mDriver.UpdateItem(mStatusItem);
            _temp = mStatus.GetInt64(0, out va, ValueTransformation.Absolute);
            // The PIR delay is shown raw, with no masking or scaling.
            CbPIRSensorDelay.Text = Convert.ToString(_temp);

            // The lock is released before allowwrite is set back to true.
            System.Threading.Monitor.Exit(this);
            allowwrite = true;
        }
    }

}
