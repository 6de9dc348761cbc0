/*
 * Reads a device's settings and states through a Modbus driver and shows them in this form's
 * controls, and handles key shortcuts and entry of a new device address. Each read follows the
 * same three steps: a CreateAndRegisterVariables or CreateAndRegisterVariables100 call for a
 * register, then mDriver.UpdateItem(mStatusItem), then reading the value from mStatus or from
 * m100Variables. The read methods hold a lock on the form object while they run. The address
 * handlers share the lastvalue field, which lets an invalid entry be put back to the last accepted
 * text.
 */
#pragma warning disable 1591

namespace Caldelio
{
    using System;
    using System.Threading;
    using System.Windows.Forms;

    using Microsoft.Win32;
    using ESG.RcWare.SCADA.Runtime.Shared.Data;

    using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
    using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;


	public partial class FormUIxxxBL_fw_0218 : System.Windows.Forms.Form 
	{
        /// <summary>
        /// F5 reloads the settings and then calls the tab-change handler directly, so the current
        /// tab is refreshed from the new data. F8 writes everything to EEPROM. F1 opens
        /// modcomtool.chm from the application's startup folder at a fixed topic id.
        /// </summary>
        private void FormUI09x_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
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
        /// Stores the text shown when the box gets focus, so the edit handlers below can put it
        /// back if the new entry is invalid.
        /// </summary>
        private void CbNewAddress_Enter(object sender, System.EventArgs e)
        {
            lastvalue = CbNewAddress.Text;
        }

        /// <summary>
        /// Return sends the entry at once. Leave and SelectedIndexChanged run the same check and
        /// the same send.
        /// </summary>
        private void CbNewAddress_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    // Both parts of the XOR cannot be true together, so this acts as "above 255 or
                    // zero or less". Convert.ToInt16 throws on non-numeric text or values outside
                    // the short range, and the catch restores the previous address.
                    if ((Convert.ToInt16(CbNewAddress.Text) > 255) ^ Convert.ToInt16(CbNewAddress.Text) <= 0)
                    {
                        CbNewAddress.Text = lastvalue;
                    }
                    else
                    {
                        // The check above has already limited the value to 1 to 255, so this cast
                        // cannot wrap. For example, "17" becomes 17 and is passed to SetMaskValue
                        // with 255 and 3.
                        UInt16 ateset = (UInt16)Convert.ToInt16(CbNewAddress.Text);
                        SetMaskValue(255, ateset, 3);
                        // The accepted text is stored only after SetMaskValue returns. If that
                        // call throws, the catch below shows the previous address again.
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
        /// Runs the same check and send as the Return handler. An address confirmed with Return is
        /// therefore sent again when focus leaves the box.
        /// </summary>
        private void CbNewAddress_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToInt16(CbNewAddress.Text) > 255) ^ Convert.ToInt16(CbNewAddress.Text) <= 0)
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    UInt16 ateset = (UInt16)Convert.ToInt16(CbNewAddress.Text);
                    SetMaskValue(255, ateset, 3);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception)
            {
                CbNewAddress.Text = lastvalue;
            }
        }

        /// <summary>
        /// Choosing an item from the list goes through the same 1 to 255 check. Text that is out of
        /// range or not a number is replaced with lastvalue.
        /// </summary>
        private void CbNewAddress_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToInt16(CbNewAddress.Text) > 255 ) ^ Convert.ToInt16(CbNewAddress.Text)<=0)
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    UInt16 ateset = (UInt16)Convert.ToInt16(CbNewAddress.Text);
                    SetMaskValue(255, ateset, 3);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception)
            {
                CbNewAddress.Text = lastvalue;
            }
        }

        /// <summary>
        /// Builds a 3 by 14 string table and adds it to FormMain.FormResume. Row 0 holds the
        /// channel, the module address, the form caption and "13". Row 1 holds fourteen signal
        /// labels. Row 2 is left unset here.
        /// </summary>
        private void createresumedata()
        {
            string[,] arrayResume = new string[3, 14];

            arrayResume[0, 0] = channel.ToString();
            arrayResume[0, 1] = realadresamoduluUI.ToString();
            arrayResume[0, 2] = this.Text;
            arrayResume[0, 3] = "13";
            arrayResume[1, 0] = "RELAY1";
            arrayResume[1, 1] = "RELAY2";
            arrayResume[1, 2] = "RELAY3";
            arrayResume[1, 3] = "DI1";
            arrayResume[1, 4] = "DI2";
            arrayResume[1, 5] = "PUSH";
            arrayResume[1, 6] = "SET TEMP";
            arrayResume[1, 7] = "ACTUAL TEMP";
            arrayResume[1, 8] = "SET RH";
            arrayResume[1, 9] = "ACTUAL RH";
            arrayResume[1, 10] = "ACTUAL CO2 ppm";
            arrayResume[1, 11] = "ACTUAL CO2 %";
            arrayResume[1, 12] = "ACTUAL EXTERNAL TEMP";
            arrayResume[1, 13] = "PIR";

            FormMain.FormResume.Add(arrayResume);
        }

        /// <summary>
        /// Fills the temperature tab. It reads six registers from settemp, then six from mintemp,
        /// then single registers for units, decimal places, correction and step. Monitor.Enter and
        /// Monitor.Exit are not in a try/finally here.
        /// </summary>
        private void readTPTemperature()
        {
            Monitor.Enter(this);

            ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes rpv;
            CreateAndRegisterVariables100(settemp, 6);
            mDriver.UpdateItem(mStatusItem);
            // The short cast sign-extends the 16-bit register. ~x+1 is the two's-complement
            // negation of x, so dividing by -100 gives x/100. For example, 2150 gives -2150/-100 =
            // 21.50, and raw 0xFF38 (-200) gives -2.00.
            long temp1 = (short)((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out rpv, ValueTransformation.None);
            double settemp2 = Convert.ToDouble(~temp1 + 1) / -100;
            Tb_Temperature_SetTemp.Text = string.Format("{0:F2}", settemp2);

            long temp2 = (short)((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.Value, out rpv, ValueTransformation.None);
            double settempday = Convert.ToDouble(~temp2 + 1) / -100;
            Tb_Temperature_SetDayTemp.Text = string.Format("{0:F2}", settempday);

            long temp3 = (short)((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.Value, out rpv, ValueTransformation.None);
            double settempnight = Convert.ToDouble(~temp3 + 1) / -100;
            Tb_Temperature_SetNightTemp.Text = string.Format("{0:F2}", settempnight);

            long temp4 = (short)((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[3]).GetInt64(ValueSelection.Value, out rpv, ValueTransformation.None);
            double setoutsidetemp = Convert.ToDouble(~temp4 + 1) / -100;
            Tb_Temperature_SetOutsideTemp.Text = string.Format("{0:F2}", setoutsidetemp);

            long temp5 = (short)((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[4]).GetInt64(ValueSelection.Value, out rpv, ValueTransformation.None);
            double setdhwtemp = Convert.ToDouble(~temp5 + 1) / -100;
            Tb_Temperature_SetDHWTemp.Text = string.Format("{0:F2}", setdhwtemp);

            // This value is not cast to short. It is shown as a whole number with no scaling.
            long setHeatingCurve = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[5]).GetInt64(ValueSelection.Value, out rpv, ValueTransformation.None);
            Tb_Temperature_SetHeatingCurve.Text = string.Format("{0:F0}", setHeatingCurve);

            // Indexes 0 to 5 are read again after this call, so from here on they hold the block
            // that starts at mintemp. The setpoints above must be read before this line.
            CreateAndRegisterVariables100(mintemp, 6);
            mDriver.UpdateItem(mStatusItem);
            long temp11 = (short)((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out rpv, ValueTransformation.None);
            double minsettemp1 = Convert.ToDouble(~temp11 + 1) / -100;
            Tb_Temperature_SetTemp_Min.Text = string.Format("{0:F2}", minsettemp1);

            long temp12 = (short)((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.Value, out rpv, ValueTransformation.None);
            double maxsettemp1 = Convert.ToDouble(~temp12 + 1) / -100;
            Tb_Temperature_SetTemp_Max.Text = string.Format("{0:F2}", maxsettemp1);

            long temp13 = (short)((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.Value, out rpv, ValueTransformation.None);
            double minsetoutsidetemp = Convert.ToDouble(~temp13 + 1) / -100;
            Tb_Temperature_SetOutsideTemp_Min.Text = string.Format("{0:F2}", minsetoutsidetemp);

            long temp14 = (short)((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[3]).GetInt64(ValueSelection.Value, out rpv, ValueTransformation.None);
            double maxsetoutsidetemp = Convert.ToDouble(~temp14 + 1) / -100;
            Tb_Temperature_SetOutsideTemp_Max.Text = string.Format("{0:F2}", maxsetoutsidetemp);

            long temp15 = (short)((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[4]).GetInt64(ValueSelection.Value, out rpv, ValueTransformation.None);
            double minsetdhwtemp = Convert.ToDouble(~temp15 + 1) / -100;
            Tb_Temperature_SetDHWTemp_Min.Text = string.Format("{0:F2}", minsetdhwtemp);

            long temp16 = (short)((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[5]).GetInt64(ValueSelection.Value, out rpv, ValueTransformation.None);
            double maxsetdhwtemp = Convert.ToDouble(~temp16 + 1) / -100;
            Tb_Temperature_SetDHWTemp_Max.Text = string.Format("{0:F2}", maxsetdhwtemp);

            CreateAndRegisterVariables(settings);
            mDriver.UpdateItem(mStatusItem);
            long unity = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)mStatus).GetInt64(ValueSelection.Value, out rpv, ValueTransformation.None);
            // Bit 0 of the settings register selects the unit: clear means °C, set means °F.
            if ((unity & 1) == 0)
            {
                Cb_Temperature_OperationMode.Text = "°C";
            }
            else
            {
                Cb_Temperature_OperationMode.Text = "°F";
            }

            CreateAndRegisterVariables(decplaces1);
            mDriver.UpdateItem(mStatusItem);
            unity = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)mStatus).GetInt64(ValueSelection.Value, out rpv, ValueTransformation.None);
            // The low nibble gives the decimal places shown, and bits 8 to 11 give the decimal
            // places used for setpoints. For example, 0x0201 shows 1 and sets 2. Values other than
            // 0, 1 or 2 leave the text box as it was.
            if ((unity & 15) == 0)
            {
                Tb_Temperature_DecShowPlace.Text = "0";
            }
            if ((unity & 15) == 1)
            {
                Tb_Temperature_DecShowPlace.Text = "1";
            }
            if ((unity & 15) == 2)
            {
                Tb_Temperature_DecShowPlace.Text = "2";
            }
            if ((unity & 0xF00) == 0)
            {
                Tb_Temperature_DecSetPlace.Text = "0";
            }
            if ((unity & 0xF00) == 0x100)
            {
                Tb_Temperature_DecSetPlace.Text = "1";
            }
            if ((unity & 0xF00) == 0x200)
            {
                Tb_Temperature_DecSetPlace.Text = "2";
            }

            CreateAndRegisterVariables(corrtemp);
            mDriver.UpdateItem(mStatusItem);
            // The correction is a signed value in hundredths and uses the same negation form as
            // the setpoints, so raw -50 shows as -0.50.
            unity = (short)((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)mStatus).GetInt64(ValueSelection.Value, out rpv, ValueTransformation.None);
            double settemp22 = Convert.ToDouble(~unity + 1) / -100;
            Tb_Temperature_Corr.Text = string.Format("{0:F2}", settemp22);

            CreateAndRegisterVariables(step1);
            mDriver.UpdateItem(mStatusItem);
            unity = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)mStatus).GetInt64(ValueSelection.Value, out rpv, ValueTransformation.None);
            // The temperature step is the low byte of step1, in hundredths. The humidity method
            // reads the high byte of the same register. For example, 0x3205 gives 0.05 here.
            unity &= 0xFF;
            double unity2 = Convert.ToDouble(unity);
            unity2 /= 100;
            Tb_Temperature_Step.Text = string.Format("{0:F2}", unity2);

            Monitor.Exit(this);
        }

        /// <summary>
        /// Fills the humidity tab in the same way as the temperature method: one setpoint, a
        /// three-register block from minrh, a decimal-places register and the step1 high byte.
        /// </summary>
        private void readTPHumidity()
        {
            Monitor.Enter(this);

            ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes rpv;
            CreateAndRegisterVariables(setrh);
            mDriver.UpdateItem(mStatusItem);
            // The RH setpoint has no short cast, so it is treated as unsigned. For example, 4500
            // shows as 45.00.
            long unity = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)mStatus).GetInt64(ValueSelection.Value, out rpv, ValueTransformation.None);
            double unity2 = Convert.ToDouble(unity);
            unity2 /= 100;
            Tb_Humidity_SetRH.Text = string.Format("{0:F2}", unity2);

            CreateAndRegisterVariables100(minrh, 3);
            mDriver.UpdateItem(mStatusItem);
            // Minimum and maximum RH are sign-extended and then divided by 100 directly. The
            // correction at index 2 uses the negation form instead, which gives the same result.
            unity = (short)((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out rpv, ValueTransformation.None);
            unity2 = Convert.ToDouble(unity);
            unity2 /= 100;
            Tb_Humidity_MinRH.Text = string.Format("{0:F2}", unity2);

            unity = (short)((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.Value, out rpv, ValueTransformation.None);
            unity2 = Convert.ToDouble(unity);
            unity2 /= 100;
            Tb_Humidity_MaxRH.Text = string.Format("{0:F2}", unity2);

            unity = (short)((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.Value, out rpv, ValueTransformation.None);
            double unity1 = Convert.ToDouble(~unity + 1) / -100;
            Tb_Humidity_CorrRH.Text = string.Format("{0:F2}", unity1);

            CreateAndRegisterVariables(decplaces2);
            mDriver.UpdateItem(mStatusItem);
            unity = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)mStatus).GetInt64(ValueSelection.Value, out rpv, ValueTransformation.None);
            if ((unity & 15) == 0)
            {
                Tb_Humidity_DecShowPlace.Text = "0";
            }
            if ((unity & 15) == 1)
            {
                Tb_Humidity_DecShowPlace.Text = "1";
            }
            if ((unity & 15) == 2)
            {
                Tb_Humidity_DecShowPlace.Text = "2";
            }
            if ((unity & 0xF00) == 0)
            {
                Tb_Humidity_DecSetPlaces.Text = "0";
            }
            if ((unity & 0xF00) == 0x100)
            {
                Tb_Humidity_DecSetPlaces.Text = "1";
            }
            if ((unity & 0xF00) == 0x200)
            {
                Tb_Humidity_DecSetPlaces.Text = "2";
            }

            CreateAndRegisterVariables(step1);
            mDriver.UpdateItem(mStatusItem);
            unity = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)mStatus).GetInt64(ValueSelection.Value, out rpv, ValueTransformation.None);
            // Masking and shifting keep only the high byte. For example, 0x3205 gives 0x32 = 50,
            // which shows as 0.50.
            unity &= 0xFF00;
            unity2 = Convert.ToDouble(unity >> 8);
            unity2 /= 100;
            Tb_Humidity_Step1.Text = string.Format("{0:F2}", unity2);

            Monitor.Exit(this);
        }

        private void readTPDigital()
        {
            // The clear buttons are enabled first, and the latch-enable check below disables those
            // whose latch is off.
            Bt_Digital_LatchDI1Clear.Enabled = true;
            Bt_Digital_LatchDI2Clear.Enabled = true;
            Bt_Digital_PUSHClear.Enabled = true;
            // allowwrite stays false for the whole read and is set back to true at the end, also
            // when a read throws. Filling the controls here therefore runs with writes turned off.
            allowwrite = false;

            Monitor.Enter(this);
            try
            {

            ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes rpv;

            CreateAndRegisterVariables(latchstate);
            mDriver.UpdateItem(mStatusItem);
            // Bits 0, 1 and 2 give the latched levels of DI1, DI2 and PUSH, shown as Log(0) or
            // Log(1).
            long unity = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)mStatus).GetInt64(ValueSelection.Value, out rpv, ValueTransformation.None);
            if ((unity & 1) == 0)
            {
                Cb_Digital_LatchStateDI1Enabled.Text = "Log(0)";
            }
            if ((unity & 1) > 0)
            {
                Cb_Digital_LatchStateDI1Enabled.Text = "Log(1)";
            }
            if ((unity & 2) == 0)
            {
                Cb_Digital_LatchStateDI2Enabled.Text = "Log(0)";
            }
            if ((unity & 2) > 0)
            {
                Cb_Digital_LatchStateDI2Enabled.Text = "Log(1)";
            }
            if ((unity & 4) == 0)
            {
                Cb_Digital_LatchStatePUSHEnabled.Text = "Log(0)";
            }
            if ((unity & 4) > 0)
            {
                Cb_Digital_LatchStatePUSHEnabled.Text = "Log(1)";
            }


            CreateAndRegisterVariables(latchenable);
            mDriver.UpdateItem(mStatusItem);
            // This must run after the latch-state read. When bit 8, 9 or 10 is clear, the matching
            // box shows "Disabled" instead of its level and its clear button is turned off.
            unity = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)mStatus).GetInt64(ValueSelection.Value, out rpv, ValueTransformation.None);
            if ((unity & 0x100) == 0)
            {
                Cb_Digital_LatchStateDI1Enabled.Text = "Disabled";
                Bt_Digital_LatchDI1Clear.Enabled = false;
            }
            if ((unity & 0x200) == 0)
            {
                Cb_Digital_LatchStateDI2Enabled.Text = "Disabled";
                Bt_Digital_LatchDI2Clear.Enabled = false;
            }
            if ((unity & 0x400) == 0)
            {
                Cb_Digital_LatchStatePUSHEnabled.Text = "Disabled";
                Bt_Digital_PUSHClear.Enabled = false;
            }

            CreateAndRegisterVariables(relaystartenable);
            mDriver.UpdateItem(mStatusItem);
            // Bits 8 and 9 give the start state of DO1 and DO2. When bit 0 or 1 is clear, "None"
            // replaces that state. For example, 0x0101 shows DO1 "Relay On", and 0x0100 shows
            // "None".
            unity = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)mStatus).GetInt64(ValueSelection.Value, out rpv, ValueTransformation.None);
            if ((unity & 0x100) > 0)
            {
                Cb_Digital_DO1_StartAction.Text = "Relay On";
            }
            if ((unity & 0x100) == 0)
            {
                Cb_Digital_DO1_StartAction.Text = "Relay Off";
            }
            if ((unity & 1) == 0)
            {
                Cb_Digital_DO1_StartAction.Text = "None";
            }
            if ((unity & 0x200) > 0)
            {
                Cb_Digital_DO2_StartAction.Text = "Relay On";
            }
            if ((unity & 0x200) == 0)
            {
                Cb_Digital_DO2_StartAction.Text = "Relay Off";
            }
            if ((unity & 2) == 0)
            {
                Cb_Digital_DO2_StartAction.Text = "None";
            }


            CreateAndRegisterVariables(relaystate);
            mDriver.UpdateItem(mStatusItem);
            // Bits 0 and 1 give the offline relay state. The value shifted right by 8 is shown as
            // the wait time. For example, 0x0A01 gives DO1 "Relay On", DO2 "Relay Off" and a wait
            // of 10.
            unity = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)mStatus).GetInt64(ValueSelection.Value, out rpv, ValueTransformation.None);
            if ((unity & 1) > 0)
            {
                Cb_Digital_DO1_OfflineAction.Text = "Relay On";
            }
            if ((unity & 1) == 0)
            {
                Cb_Digital_DO1_OfflineAction.Text = "Relay Off";
            }
            if ((unity & 2) > 0)
            {
                Cb_Digital_DO2_OfflineAction.Text = "Relay On";
            }
            if ((unity & 2) == 0)
            {
                Cb_Digital_DO2_OfflineAction.Text = "Relay Off";
            }

            Cb_Digital_WaitTime.Text = Convert.ToString(unity >> 8);

            CreateAndRegisterVariables(latchstate);
            mDriver.UpdateItem(mStatusItem);
            // Reads latchstate again. Clear bits 8 or 9 set the offline action to "None", which
            // replaces the state written just above, so this read must come after it.
            unity = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)mStatus).GetInt64(ValueSelection.Value, out rpv, ValueTransformation.None);
            if ((unity & 0x100) == 0)
            {
                Cb_Digital_DO1_OfflineAction.Text = "None";
            }
            if ((unity & 0x200) == 0)
            {
                Cb_Digital_DO2_OfflineAction.Text = "None";
            }

            CreateAndRegisterVariables(pirsensoractivestatus);
            mDriver.UpdateItem(mStatusItem);
            unity = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)mStatus).GetInt64(ValueSelection.Value, out rpv, ValueTransformation.None);
            // Only bit 0 of this register sets the PIR active check box.
            ChBPIRActive.Checked = (unity & 1) > 0;

            CreateAndRegisterVariables(pirsensordelay);
            mDriver.UpdateItem(mStatusItem);
            unity = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)mStatus).GetInt64(ValueSelection.Value, out rpv, ValueTransformation.None);
            // The PIR delay is shown as the raw register value, with no scaling or mask.
            CbPIRSensorDelay.Text = Convert.ToString(unity);
            }
            finally
            {
                // The lock is released and writes are turned back on even when one of the reads
                // above throws.
                Monitor.Exit(this);

                allowwrite = true;
            }
        }
    }
}
