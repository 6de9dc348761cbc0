/*
 * Reads device registers through the driver and shows them on the form's temperature, humidity,
 * digital I/O and settings tabs, one method per tab. Each method holds the form's monitor and
 * repeats one pattern: register one address with CreateAndRegisterVariables or a block with
 * CreateAndRegisterVariables100, call mDriver.UpdateItem(mStatusItem), then read mStatus or
 * m100Variables. The value read is decoded as a scaled integer or a set of bit fields and written
 * to the controls. Several registers (settings, step1, latchstate) are read by more than one
 * method, each taking different bits. readTPDigital and readTPSettings also keep allowwrite false
 * while they fill their controls.
 */
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using System;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class FormUI09x_fw_0204 : System.Windows.Forms.Form
    {
        //Temperature
        private void readTPTemperature()
        {
            // Every reader locks the same form instance, so one call's register, update and read
            // steps cannot interleave with another call's steps on the shared mStatus and
            // m100Variables fields. Enter comes before the try, so Exit in the finally runs only
            // once the lock is held.
            System.Threading.Monitor.Enter(this);
            try
            {
            // Six registers starting at settemp are read as m100Variables indexes 0 to 5, matching
            // the count of 6 passed here. Each block below keeps the same order: register, then
            // UpdateItem, then read.
            CreateAndRegisterVariables100(settemp, 6);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes ss;
            // The (short) cast keeps the low 16 bits as a signed value, and ~x + 1 is -x, so
            // dividing by -100 gives the signed value divided by 100. For example, 2150 shows as
            // 21.50, and 65526 becomes -10 after the cast, then 10, then -0.10.
            Int64 tempval = (short)m100Variables[0].GetInt64(ValueSelection.Current, out ss);
            Int64 tempval1 = ~tempval + 1;
            Double num = Convert.ToDouble(tempval1) / (-100.00);
            Tb_Temperature_SetTemp.Text = String.Format("{0:F2}", num);

            // Indexes 1 to 4 use the same signed, divide-by-100 decoding for the day, night,
            // outside and DHW temperatures.
            Int64 Dtempval = (short)m100Variables[1].GetInt64(ValueSelection.Current, out ss);
            Int64 Dtempval1 = ~Dtempval + 1;
            Double Dnum = Convert.ToDouble(Dtempval1) / (-100.00);
            Tb_Temperature_SetDayTemp.Text = String.Format("{0:F2}", Dnum);

            Int64 Ntempval = (short)m100Variables[2].GetInt64(ValueSelection.Current, out ss);
            Int64 Ntempval1 = ~Ntempval + 1;
            Double Nnum = Convert.ToDouble(Ntempval1) / (-100.00);
            Tb_Temperature_SetNightTemp.Text = String.Format("{0:F2}", Nnum);

            Int64 Otempval = (short)m100Variables[3].GetInt64(ValueSelection.Current, out ss);
            Int64 Otempval1 = ~Otempval + 1;
            Double Onum = Convert.ToDouble(Otempval1) / (-100.00);
            Tb_Temperature_SetOutsideTemp.Text = String.Format("{0:F2}", Onum);

            Int64 DWtempval = (short)m100Variables[4].GetInt64(ValueSelection.Current, out ss);
            Int64 DWtempval1 = ~DWtempval + 1;
            Double DWnum = Convert.ToDouble(DWtempval1) / (-100.00);
            Tb_Temperature_SetDHWTemp.Text = String.Format("{0:F2}", DWnum);

            // Index 5 has no 16-bit cast and no scaling, and F0 prints it as a whole number, so a
            // raw 12 shows as "12".
            Int64 Htempval = m100Variables[5].GetInt64(ValueSelection.Current, out ss);
            Tb_Temperature_SetHeatingCurve.Text = String.Format("{0:F0}", Htempval);

            // A second block of six, starting at mintemp, reuses m100Variables. Its pairs are min
            // and max for the set, outside and DHW temperatures, decoded like the block above.
            CreateAndRegisterVariables100(mintemp, 6);
            mDriver.UpdateItem(mStatusItem);
            Int64 Mtempval = (Int16)m100Variables[0].GetInt64(ValueSelection.Current, out ss);
            Int64 Mtempval1 = ~Mtempval + 1;
            Double Mnum = Convert.ToDouble(Mtempval1) / (-100.00);
            Tb_Temperature_SetTemp_Min.Text = String.Format("{0:F2}", Mnum);

            Int64 MAtempval = (Int16)m100Variables[1].GetInt64(ValueSelection.Current, out ss);
            Int64 MAtempval1 = ~MAtempval + 1;
            Double MAnum = Convert.ToDouble(MAtempval1) / (-100.00);
            Tb_Temperature_SetTemp_Max.Text = String.Format("{0:F2}", MAnum);

            Int64 MOtempval = (Int16)m100Variables[2].GetInt64(ValueSelection.Current, out ss);
            Int64 MOtempval1 = ~MOtempval + 1;
            Double MOnum = Convert.ToDouble(MOtempval1) / (-100.00);
            Tb_Temperature_SetOutsideTemp_Min.Text = String.Format("{0:F2}", MOnum);

            Int64 MAOtempval = (Int16)m100Variables[3].GetInt64(ValueSelection.Current, out ss);
            Int64 MAOtempval1 = ~MAOtempval + 1;
            Double MAOnum = Convert.ToDouble(MAOtempval1) / (-100.00);
            Tb_Temperature_SetOutsideTemp_Max.Text = String.Format("{0:F2}", MAOnum);

            Int64 MDWtempval = (Int16)m100Variables[4].GetInt64(ValueSelection.Current, out ss);
            Int64 MDWtempval1 = ~MDWtempval + 1;
            Double MDWnum = Convert.ToDouble(MDWtempval1) / (-100.00);
            Tb_Temperature_SetDHWTemp_Min.Text = String.Format("{0:F2}", MDWnum);

            Int64 MADWtempval = (Int16)m100Variables[5].GetInt64(ValueSelection.Current, out ss);
            Int64 MADWtempval1 = ~MADWtempval + 1;
            Double MADWnum = Convert.ToDouble(MADWtempval1) / (-100.00);
            Tb_Temperature_SetDHWTemp_Max.Text = String.Format("{0:F2}", MADWnum);

            // Only bit 0 of the settings register is used here: clear selects °C and set selects
            // °F. readTPSettings reads other bits of the same register.
            CreateAndRegisterVariables(settings);
            mDriver.UpdateItem(mStatusItem);
            Int64 tmpval = mStatus.GetInt64(ValueSelection.Current, out ss);
            if ((tmpval & 1) == 0)
            {
                Cb_Temperature_OperationMode.Text = "°C";

            }
            else
            {
                Cb_Temperature_OperationMode.Text = "°F";
            }

            // decplaces1 packs two fields: the low nibble (mask 15) gives the shown decimal places
            // and bits 8 to 11 (mask 3840) give the set places. Only 0, 1 and 2 change the text.
            // For example, 0x0201 shows "1" and sets "2".
            CreateAndRegisterVariables(decplaces1);
            mDriver.UpdateItem(mStatusItem);
            tmpval = mStatus.GetInt64(ValueSelection.Current, out ss);
            if ((tmpval & 15) == 0)
            {
                Tb_Temperature_DecShowPlace.Text = "0";
            }
            if ((tmpval & 15) == 1)
            {
                Tb_Temperature_DecShowPlace.Text = "1";
            }
            if ((tmpval & 15) == 2)
            {
                Tb_Temperature_DecShowPlace.Text = "2";
            }
            if ((tmpval & 3840) == 0)
            {
                Tb_Temperature_DecSetPlace.Text = "0";
            }
            if ((tmpval & 3840) == 256)
            {
                Tb_Temperature_DecSetPlace.Text = "1";
            }
            if ((tmpval & 3840) == 512)
            {
                Tb_Temperature_DecSetPlace.Text = "2";
            }

            // The single correction register uses the same 16-bit signed decoding divided by 100,
            // so a raw 16-bit -50 shows as -0.50.
            CreateAndRegisterVariables(corrtemp);
            mDriver.UpdateItem(mStatusItem);
            Int64 tmpCorr = (short)mStatus.GetInt64(ValueSelection.Current, out ss);
            Int64 tmpCorr1 = ~tmpCorr + 1;
            double numCorr = Convert.ToDouble(tmpCorr1) / (-100.00);
            Tb_Temperature_Corr.Text = String.Format("{0:F2}", numCorr);


            // The temperature step is the low byte of step1 divided by 100, so 50 shows as 0.50.
            // The high byte of the same register is the humidity step read in readTPHumidity.
            CreateAndRegisterVariables(step1);
            mDriver.UpdateItem(mStatusItem);
            tmpval = mStatus.GetInt64(ValueSelection.Current, out ss);
            tmpval = tmpval & 255;
            double step = Convert.ToDouble(tmpval) / (100.00);
            Tb_Temperature_Step.Text = String.Format("{0:F2}", step);
            }
            finally
            {
                // Releasing the lock in finally means a failing driver call or control update does
                // not leave the other readers blocked.
                System.Threading.Monitor.Exit(this);
            }
        }

        //Humidity
        private void readTPHumidity()
        {
            System.Threading.Monitor.Enter(this);
            try
            {
            // setrh is read without the 16-bit cast, so the raw value is divided by 100 with no
            // sign taken from bit 15. For example, 4500 shows as 45.00.
            CreateAndRegisterVariables(setrh);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes ss;
            Int64 tempval = mStatus.GetInt64(ValueSelection.Current, out ss);
            double num = Convert.ToDouble(tempval) / (100.00);
            Tb_Humidity_SetRH.Text = String.Format("{0:F2}", num);

            // Three registers starting at minrh give the min RH, max RH and RH correction. Min and
            // max are cast to 16-bit signed and divided by 100 directly.
            CreateAndRegisterVariables100(minrh, 3);
            mDriver.UpdateItem(mStatusItem);
            Int64 tempval1 = (Int16)m100Variables[0].GetInt64(ValueSelection.Current, out ss);
            double minRH = Convert.ToDouble(tempval1) / 100.0;
            Tb_Humidity_MinRH.Text = String.Format("{0:F2}", minRH);

            Int64 tempval2 = (Int16)m100Variables[1].GetInt64(ValueSelection.Current, out ss);
            double maxRH = Convert.ToDouble(tempval2) / (100.00);
            Tb_Humidity_MaxRH.Text = String.Format("{0:F2}", maxRH);

            Int64 tempval3 = (Int16)m100Variables[2].GetInt64(ValueSelection.Current, out ss);
            // The correction uses the negate-then-divide-by-−100 form, which equals dividing by
            // 100. For example, -150 shows as -1.50.
            Int64 tempval4 = ~tempval3 + 1;
            double corrRH = Convert.ToDouble(tempval4) / (-100.00);
            Tb_Humidity_CorrRH.Text = String.Format("{0:F2}", corrRH);

            // decplaces2 has the same layout as decplaces1: low nibble for the shown places, bits
            // 8 to 11 for the set places, and only 0, 1 and 2 are handled.
            CreateAndRegisterVariables(decplaces2);
            mDriver.UpdateItem(mStatusItem);
            tempval = mStatus.GetInt64(ValueSelection.Current, out ss);
            if ((tempval & 15) == 0)
            {
                Tb_Humidity_DecShowPlace.Text = "0";
            }
            if ((tempval & 15) == 1)
            {
                Tb_Humidity_DecShowPlace.Text = "1";
            }
            if ((tempval & 15) == 2)
            {
                Tb_Humidity_DecShowPlace.Text = "2";
            }
            if ((tempval & 3840) == 0)
            {
                Tb_Humidity_DecSetPlaces.Text = "0";
            }
            if ((tempval & 3840) == 256)
            {
                Tb_Humidity_DecSetPlaces.Text = "1";
            }
            if ((tempval & 3840) == 512)
            {
                Tb_Humidity_DecSetPlaces.Text = "2";
            }

            // The humidity step is the high byte of step1 (mask 65280, shifted by 8) divided by
            // 100. For example, 0x1932 gives 0x19 = 25, which shows as 0.25.
            CreateAndRegisterVariables(step1);
            mDriver.UpdateItem(mStatusItem);
            tempval = mStatus.GetInt64(ValueSelection.Current, out ss);
            double step = Convert.ToDouble((tempval & 65280) >> 8) / 100.0;
            Tb_Humidity_Step1.Text = String.Format("{0:F2}", step);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        //Digital
        private void readTPDigital()
        {
            // allowwrite is cleared before the lock is taken and set again in the finally after
            // the lock is released, so it returns to true even when a read throws.
            allowwrite = false;
            System.Threading.Monitor.Enter(this);
            try
            {
            CreateAndRegisterVariables(latchstate);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes ss;
            Int64 tempval = mStatus.GetInt64(ValueSelection.Current, out ss);
            // The raw latch-state value is kept in longvalue2, and the latch-enable value below is
            // kept in longvalue1.
            longvalue2 = tempval;
            // Bits 0, 1 and 2 give the latch levels of DI1, DI2 and PUSH. Each pair of tests is
            // complementary, so exactly one text is set per input.
            if ((tempval & 1) == 0)
            {
                Cb_Digital_LatchStateDI1Enabled.Text = "Log(0)";
            }
            if ((tempval & 1) > 0)
            {
                Cb_Digital_LatchStateDI1Enabled.Text = "Log(1)";
            }
            if ((tempval & 2) == 0)
            {
                Cb_Digital_LatchStateDI2Enabled.Text = "Log(0)";
            }
            if ((tempval & 2) > 0)
            {
                Cb_Digital_LatchStateDI2Enabled.Text = "Log(1)";
            }
            if ((tempval & 4) == 0)
            {
                Cb_Digital_LatchStatePUSHEnabled.Text = "Log(0)";
            }
            if ((tempval & 4) > 0)
            {
                Cb_Digital_LatchStatePUSHEnabled.Text = "Log(1)";
            }

            // Latch-enable bits 8, 9 and 10 map to DI1, DI2 and PUSH. A clear bit replaces the
            // Log(0)/Log(1) text with "Disabled", so this block must run after the latch-state
            // block; a set bit leaves the level text.
            CreateAndRegisterVariables(latchenable);
            mDriver.UpdateItem(mStatusItem);
            tempval = mStatus.GetInt64(ValueSelection.Current, out ss);
            longvalue1 = tempval;
            if ((tempval & 256) == 0)
            {
                Cb_Digital_LatchStateDI1Enabled.Text = "Disabled";
            }
            if ((tempval & 512) == 0)
            {
                Cb_Digital_LatchStateDI2Enabled.Text = "Disabled";
            }
            if ((tempval & 1024) == 0)
            {
                Cb_Digital_LatchStatePUSHEnabled.Text = "Disabled";
            }

            // For each relay output, bit 8 (DO1) or bit 9 (DO2) picks On or Off, then a clear bit
            // 0 or bit 1 overrides that with "None" because it is tested last. For example, 0x0101
            // gives DO1 "Relay On", and 0x0100 gives "None".
            CreateAndRegisterVariables(relaystart);
            mDriver.UpdateItem(mStatusItem);
            tempval = mStatus.GetInt64(ValueSelection.Current, out ss);
            if ((tempval & 256) > 0)
            {
                Cb_Digital_DO1_StartAction.Text = "Relay On";
            }
            if ((tempval & 256) == 0)
            {
                Cb_Digital_DO1_StartAction.Text = "Relay Off";
            }
            if ((tempval & 1) == 0)
            {
                Cb_Digital_DO1_StartAction.Text = "None";
            }
            if ((tempval & 512) > 0)
            {
                Cb_Digital_DO2_StartAction.Text = "Relay On";
            }
            if ((tempval & 512) == 0)
            {
                Cb_Digital_DO2_StartAction.Text = "Relay Off";
            }
            if ((tempval & 2) == 0)
            {
                Cb_Digital_DO2_StartAction.Text = "None";
            }

            // Bits 0 and 1 give the offline relay state of DO1 and DO2.
            CreateAndRegisterVariables(relaystate);
            mDriver.UpdateItem(mStatusItem);
            tempval = mStatus.GetInt64(ValueSelection.Current, out ss);
            if ((tempval & 1) > 0)
            {
                Cb_Digital_DO1_OfflineAction.Text = "Relay On";
            }
            if ((tempval & 1) == 0)
            {
                Cb_Digital_DO1_OfflineAction.Text = "Relay Off";
            }
            if ((tempval & 2) > 0)
            {
                Cb_Digital_DO2_OfflineAction.Text = "Relay On";
            }
            if ((tempval & 2) == 0)
            {
                Cb_Digital_DO2_OfflineAction.Text = "Relay Off";
            }
            // Shifting right by 8 keeps every bit above bit 7, not just one byte. For example,
            // 0x0A01 gives a wait time of 10 and DO1 offline "Relay On".
            Int64 timeval = (tempval >> 8);
            Cb_Digital_WaitTime.Text = Convert.ToString(timeval);

            // latchstate is read a second time, here for bits 8 and 9. A clear bit overrides the
            // offline action just set from relaystate with "None". A separate attribute variable,
            // ss1, takes the output.
            RuntimeValueAttributes ss1;
            CreateAndRegisterVariables(latchstate);
            mDriver.UpdateItem(mStatusItem);
            tempval = mStatus.GetInt64(ValueSelection.Current, out ss1);
            if ((tempval & 256) == 0)
            {
                Cb_Digital_DO1_OfflineAction.Text = "None";
            }
            if ((tempval & 512) == 0)
            {
                Cb_Digital_DO2_OfflineAction.Text = "None";
            }
            }
            finally
            {
                // The lock is released first, then writes are allowed again.
                System.Threading.Monitor.Exit(this);
                allowwrite = true;
            }
        }

        //Settings
        private void readTPSettings()
        {
            // This uses the same allowwrite guard as readTPDigital, but here allowwrite is set
            // true before the lock is released.
            allowwrite = false;
            System.Threading.Monitor.Enter(this);
            try
            {
            CreateAndRegisterVariables(showmode);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes ss;
            Int64 tempval = mStatus.GetInt64(ValueSelection.Current, out ss);
            // Bits 0 to 15 of showmode each check one show-mode box, from temperature at bit 0 to
            // set temperature at bit 15. Boxes are only ever checked here, so a box whose bit is
            // clear keeps whatever state it had before.
            if ((tempval & 1) > 0)
            {
                Chb_Settings_ShowMode_Temperature.Checked = true;
            }
            if ((tempval & 2) > 0)
            {
                Chb_Settings_ShowMode_Humidity.Checked = true;
            }
            if ((tempval & 4) > 0)
            {
                Chb_Settings_ShowMode_Time.Checked = true;
            }
            if ((tempval & 8) > 0)
            {
                Chb_Settings_ShowMode_DayTemp.Checked = true;
            }
            if ((tempval & 16) > 0)
            {
                Chb_Settings_ShowMode_NightTemp.Checked = true;
            }
            if ((tempval & 32) > 0)
            {
                Chb_Settings_ShowMode_OutsideTemp.Checked = true;
            }
            if ((tempval & 64) > 0)
            {
                Chb_Settings_ShowMode_DHWTemp.Checked = true;
            }
            if ((tempval & 128) > 0)
            {
                Chb_Settings_ShowMode_HeatingCurve.Checked = true;
            }
            if ((tempval & 256) > 0)
            {
                Chb_Settings_ShowMode_Remote0.Checked = true;
            }
            if ((tempval & 512) > 0)
            {
                Chb_Settings_ShowMode_Remote1.Checked = true;
            }
            if ((tempval & 1024) > 0)
            {
                Chb_Settings_ShowMode_Remote2.Checked = true;
            }
            if ((tempval & 2048) > 0)
            {
                Chb_Settings_ShowMode_Remote3.Checked = true;
            }
            if ((tempval & 4096) > 0)
            {
                Chb_Settings_ShowMode_Remote4.Checked = true;
            }
            if ((tempval & 8192) > 0)
            {
                Chb_Settings_ShowMode_TPO.Checked = true;
            }
            if ((tempval & 16384) > 0)
            {
                Chb_Settings_ShowMode_CO2.Checked = true;
            }
            if ((tempval & 32768) > 0)
            {
                Chb_Settings_ShowMode_SetTemp.Checked = true;
            }

            // The low byte of showtime divided by 10 is the show time, and the high byte divided
            // by 10 is the edit return time. For example, 0x1E32 gives 5.00 and 3.00.
            CreateAndRegisterVariables(showtime);
            mDriver.UpdateItem(mStatusItem);
            tempval = mStatus.GetInt64(ValueSelection.Current, out ss);
            double num = Convert.ToDouble(tempval & 255) / 10.0;
            Tb_Settings_ShowTime.Text = String.Format("{0:F2}", num);
            double editReturnTime = Convert.ToDouble((tempval & 65280) >> 8) / 10.0;
            Tb_Settings_EditReturnTime.Text = String.Format("{0:F2}", editReturnTime);

            // Both bytes are scaled by 5: the high byte gives the answer delay and the low byte
            // gives the timeout. For example, 0x0402 gives 20 and 10.
            CreateAndRegisterVariables(mbtimeout);
            mDriver.UpdateItem(mStatusItem);
            tempval = mStatus.GetInt64(ValueSelection.Current, out ss);
            double answerDelay = Convert.ToDouble((tempval & 65280) >> 8);
            Cb_Settings_MBReceive_AnswerDelay.Text = Convert.ToString(answerDelay * 5);
            double timeout = Convert.ToDouble(tempval & 255);
            Cb_Settings_MBReceive_Timeout.Text = Convert.ToString(timeout * 5);

            // The high byte of quckeditmodenumber selects the quick-edit radio. Values 0 to 6 map
            // to the masked results 0, 256 and so on up to 1536, and any other value checks no
            // button.
            CreateAndRegisterVariables(quckeditmodenumber);
            mDriver.UpdateItem(mStatusItem);
            tempval = mStatus.GetInt64(ValueSelection.Current, out ss);
            if ((tempval & 65280) == 0)
            {
                Rb_Settings_QuickEditMode_None.Checked = true;
            }
            if ((tempval & 65280) == 256)
            {
                Rb_Settings_QuickEditMode_PresenceMode.Checked = true;
            }
            if ((tempval & 65280) == 512)
            {
                Rb_Settings_QuickEditMode_DayNIghtMode.Checked = true;
            }
            if ((tempval & 65280) == 768)
            {
                Rb_Settings_QuickEditMode_Fan.Checked = true;
            }
            if ((tempval & 65280) == 1024)
            {
                Rb_Settings_QuickEditMode_HeatCoolMode.Checked = true;
            }
            if ((tempval & 65280) == 1280)
            {
                Rb_Settings_QuickEditMode_ChangeShowMode.Checked = true;
            }
            if ((tempval & 65280) == 1536)
            {
                Rb_Settings_QuickEditMode_UserPatternMode.Checked = true;
            }

            CreateAndRegisterVariables(instantedit);
            mDriver.UpdateItem(mStatusItem);
            tempval = mStatus.GetInt64(ValueSelection.Current, out ss);
            // The low byte selects the instant-edit target. The values handled are 0 to 11, as the
            // Remote radios write them. Any other value checks no button.
            if ((tempval & 255) == 0)
            {
                Rb_Settings_InstantEdit_Temp.Checked = true;
            }
            if ((tempval & 255) == 1)
            {
                Rb_Settings_InstantEdit_Humidity.Checked = true;
            }
            if ((tempval & 255) == 2)
            {
                Rb_Settings_InstantEdit_DayTemp.Checked = true;
            }
            if ((tempval & 255) == 3)
            {
                Rb_Settings_InstantEdit_NightTemp.Checked = true;
            }
            if ((tempval & 255) == 4)
            {
                Rb_Settings_InstantEdit_OutsideTemp.Checked = true;
            }
            if ((tempval & 255) == 5)
            {
                Rb_Settings_InstantEdit_DHWTemp.Checked = true;
            }
            if ((tempval & 255) == 6)
            {
                Rb_Settings_InstantEdit_HeatingCurve.Checked = true;
            }
            if ((tempval & 255) == 7)
            {
                Rb_Settings_InstantEdit_Remote0.Checked = true;
            }
            if ((tempval & 255) == 8)
            {
                Rb_Settings_InstantEdit_Remote1.Checked = true;
            }
            if ((tempval & 255) == 9)
            {
                Rb_Settings_InstantEdit_Remote2.Checked = true;
            }
            if ((tempval & 255) == 10)
            {
                Rb_Settings_InstantEdit_Remote3.Checked = true;
            }
            if ((tempval & 255) == 11)
            {
                Rb_Settings_InstantEdit_Remote4.Checked = true;
            }

            // The long push time is the low byte divided by 10, so 15 shows as 1.50.
            CreateAndRegisterVariables(longpushtime);
            mDriver.UpdateItem(mStatusItem);
            tempval = mStatus.GetInt64(ValueSelection.Current, out ss);
            double longPushTime = Convert.ToDouble(tempval & 255) / 10.0;
            Tb_Settings_LongPushTime.Text = String.Format("{0:F2}", longPushTime);

            // Bits 8 to 11 of settings are written as the text of the InstantEdit knob box. For
            // example, 0x0300 shows "3".
            CreateAndRegisterVariables(settings);
            mDriver.UpdateItem(mStatusItem);
            tempval = mStatus.GetInt64(ValueSelection.Current, out ss);
            Chb_Settings_KnobSettings_InstantEdit.Text = Convert.ToString((tempval & 3840) >> 8);

            // settings is read again. Bits 12 to 15 become the LongEdit text, and bit 1 of this
            // same read drives PerPartes below. Bit 0 of the register is the unit bit decoded in
            // readTPTemperature.
            CreateAndRegisterVariables(settings);
            mDriver.UpdateItem(mStatusItem);
            tempval = mStatus.GetInt64(ValueSelection.Current, out ss);
            Chb_Settings_KnobSettings_LongEdit.Text = Convert.ToString((tempval & 61440) >> 12);


            // Unlike the show-mode boxes, this box is set both checked and unchecked from bit 1.
            if ((tempval & 2) > 0)
            {
                Chb_Settings_MBReceive_PerPartes.Checked = true;
            }
            else
            {
                Chb_Settings_MBReceive_PerPartes.Checked = false;
            }

            // This register is registered by a literal address rather than a named field. Its high
            // byte is shown as the delay time, so 0x0500 shows "5".
            CreateAndRegisterVariables(21);
            mDriver.UpdateItem(mStatusItem);
            tempval = mStatus.GetInt64(ValueSelection.Current, out ss);
            Tb_Settings_DelayTime.Text = Convert.ToString((tempval & 65280) >> 8);

            // serialport() runs while the form lock is still held and allowwrite is false.
            allowwrite = false;
            serialport();
            }
            finally
            {
                // allowwrite returns to true even if serialport() or a read throws, and the lock
                // is released after that.
                allowwrite = true;
                System.Threading.Monitor.Exit(this);
            }
        }
    }
}
