/*
 * Handles key shortcuts, checks and applies a new module address, builds the summary row for
 * FormMain.FormResume, and fills the temperature, humidity, digital and settings tabs from device
 * registers. Each read method takes the form's monitor. For every register it calls
 * CreateAndRegisterVariables or CreateAndRegisterVariables100, then
 * mDriver.UpdateItem(mStatusItem), then decodes the 64-bit value from mStatus or m100Variables
 * into control text or check states. Signed fields are cast to Int16 and scaled by 100, and packed
 * fields are split into bytes or nibbles with binary masks. readTPDigital and readTPSettings clear
 * allowwrite while they fill controls and set it true again at the end.
 */
using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using ESG.Graphs;
using ESG.RcWare.SCADA.Runtime.Shared.Data;

namespace Caldelio
{
	public partial class FormUIxxxBL_fw_0212 : System.Windows.Forms.Form
	{
        #region Mask values control
        #region KeyDown
        /// <summary>
        /// F5 calls readsettings and then replays the tab-change handler with the same sender and
        /// key arguments. F8 calls writealltoeeprom. F1 opens the .chm help file in the startup
        /// folder at topic id "400". The three tests are separate ifs, but a key event carries one
        /// KeyCode, so at most one branch runs.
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
        #endregion
        #endregion

        #region Address FW values control
        /// <summary>
        /// Stores the text on entry so each of the three handlers below can roll a rejected entry
        /// back to it.
        /// </summary>
        private void CbNewAddress_Enter(object sender, System.EventArgs e)
        {
            lastvalue = CbNewAddress.Text;
        }
        private void CbNewAddress_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    // Accepts only 1 to 255. The two tests can never both be true, so the XOR acts
                    // as OR: 0 or 300 reverts and 17 passes. Text that is not a number, or that
                    // falls outside Int16, makes Convert.ToInt16 throw, and the catch also reverts
                    // to lastvalue.
                    if ((Convert.ToInt16(CbNewAddress.Text) > 255) ^ (Convert.ToInt16(CbNewAddress.Text) <= 0))
                    {
                        CbNewAddress.Text = lastvalue;
                    }
                    else
                    {
                        ushort value = (ushort)Convert.ToInt16(CbNewAddress.Text);
                        // lastvalue moves forward only after SetMaskValue(255, value, 3) returns.
                        // If that call throws, the catch puts back the previous text.
                        SetMaskValue(255, value, 3);
                        lastvalue = CbNewAddress.Text;
                    }
                }
                catch (Exception) { CbNewAddress.Text = lastvalue; }
            }
        }
        /// <summary>
        /// Leaving the box runs the same 1–255 check and SetMaskValue call as Return. An edit is
        /// therefore applied even without Return, and Return followed by leaving sends the value
        /// twice.
        /// </summary>
        private void CbNewAddress_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToInt16(CbNewAddress.Text) > 255) ^ (Convert.ToInt16(CbNewAddress.Text) <= 0))
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    ushort value = (ushort)Convert.ToInt16(CbNewAddress.Text);
                    SetMaskValue(255, value, 3);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception) { CbNewAddress.Text = lastvalue; }
        }
        /// <summary>
        /// Choosing from the list runs the same check and call again, with the same rollback on bad
        /// input.
        /// </summary>
        private void CbNewAddress_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToInt16(CbNewAddress.Text) > 255) ^ (Convert.ToInt16(CbNewAddress.Text) <= 0))
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    ushort value = (ushort)Convert.ToInt16(CbNewAddress.Text);
                    SetMaskValue(255, value, 3);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception) { CbNewAddress.Text = lastvalue; }
        }
        #endregion

        #region Read all config parameters
        /// <summary>
        /// Builds a 3×14 string table. Row 0 holds channel, realadresamoduluUI, the window title
        /// and the literal "13", with columns 4–13 left null. Row 1 holds the fourteen column
        /// captions. Row 2 is not filled here.
        /// </summary>
        private void createresumedata()
        {
            String[,] tempresumedata = new String[3, 14];

            tempresumedata[0, 0] = channel.ToString();
            tempresumedata[0, 1] = realadresamoduluUI.ToString();
            tempresumedata[0, 2] = this.Text;
            tempresumedata[0, 3] = "13";
            tempresumedata[1, 0] = "RELAY1";
            tempresumedata[1, 1] = "RELAY2";
            tempresumedata[1, 2] = "RELAY3";
            tempresumedata[1, 3] = "DI1";
            tempresumedata[1, 4] = "DI2";
            tempresumedata[1, 5] = "PUSH";
            tempresumedata[1, 6] = "SET TEMP";
            tempresumedata[1, 7] = "ACTUAL TEMP";
            tempresumedata[1, 8] = "SET RH";
            tempresumedata[1, 9] = "ACTUAL RH";
            tempresumedata[1, 10] = "ACTUAL CO2 ppm";
            tempresumedata[1, 11] = "ACTUAL CO2 %";
            tempresumedata[1, 12] = "ACTUAL EXTERNAL TEMP";
            tempresumedata[1, 13] = "PIR";

            FormMain.FormResume.Add(tempresumedata);
        }
        private void readTPTemperature()
        {
            // Locks on the form itself. Monitor is reentrant, so a caller on the same thread that
            // already holds this lock does not block.
            Monitor.Enter(this);

            // Registers six values for settemp. The indices below map in order to the set, day,
            // night, outside and DHW temperature boxes and the heating curve box.
            CreateAndRegisterVariables100(settemp, 6);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes value;
            // The Int16 cast sign-extends the 16-bit register, and ~temp + 1 is two's-complement
            // negation, so dividing by -100 yields temp / 100. For example, raw 0xFF38 becomes
            // -200, is negated to 200 and shows -2.00. Raw 2150 gives -2150 / -100 = 21.50.
            Int64 temp = (Int16)m100Variables[0].GetInt64(0, out value, ValueTransformation.InLowHighLong);
            double temp2 = Convert.ToDouble(~temp + 1) / (-100);
            Tb_Temperature_SetTemp.Text = String.Format("{0:F2}", temp2);

            temp = (Int16)m100Variables[1].GetInt64(0, out value, ValueTransformation.InLowHighLong);
            temp2 = Convert.ToDouble(~temp + 1) / (-100);
            Tb_Temperature_SetDayTemp.Text = String.Format("{0:F2}", temp2);

            temp = (Int16)m100Variables[2].GetInt64(0, out value, ValueTransformation.InLowHighLong);
            temp2 = Convert.ToDouble(~temp + 1) / (-100);
            Tb_Temperature_SetNightTemp.Text = String.Format("{0:F2}", temp2);

            temp = (Int16)m100Variables[3].GetInt64(0, out value, ValueTransformation.InLowHighLong);
            temp2 = Convert.ToDouble(~temp + 1) / (-100);
            Tb_Temperature_SetOutsideTemp.Text = String.Format("{0:F2}", temp2);

            temp = (Int16)m100Variables[4].GetInt64(0, out value, ValueTransformation.InLowHighLong);
            temp2 = Convert.ToDouble(~temp + 1) / (-100);
            Tb_Temperature_SetDHWTemp.Text = String.Format("{0:F2}", temp2);

            // The heating curve gets no Int16 cast and no scaling, and is shown as a whole number.
            temp = m100Variables[5].GetInt64(0, out value, ValueTransformation.InLowHighLong);
            Tb_Temperature_SetHeatingCurve.Text = String.Format("{0:F0}", temp);

            // Six more values for mintemp. Indices 0–5 now pair up as min and max for set, outside
            // and DHW temperature, decoded the same signed way.
            CreateAndRegisterVariables100(mintemp, 6);
            mDriver.UpdateItem(mStatusItem);

            temp = (Int16)m100Variables[0].GetInt64(0, out value, ValueTransformation.InLowHighLong);
            temp2 = Convert.ToDouble(~temp + 1) / (-100);
            Tb_Temperature_SetTemp_Min.Text = String.Format("{0:F2}", temp2);

            temp = (Int16)m100Variables[1].GetInt64(0, out value, ValueTransformation.InLowHighLong);
            temp2 = Convert.ToDouble(~temp + 1) / (-100);
            Tb_Temperature_SetTemp_Max.Text = String.Format("{0:F2}", temp2);

            temp = (Int16)m100Variables[2].GetInt64(0, out value, ValueTransformation.InLowHighLong);
            temp2 = Convert.ToDouble(~temp + 1) / (-100);
            Tb_Temperature_SetOutsideTemp_Min.Text = String.Format("{0:F2}", temp2);

            temp = (Int16)m100Variables[3].GetInt64(0, out value, ValueTransformation.InLowHighLong);
            temp2 = Convert.ToDouble(~temp + 1) / (-100);
            Tb_Temperature_SetOutsideTemp_Max.Text = String.Format("{0:F2}", temp2);

            temp = (Int16)m100Variables[4].GetInt64(0, out value, ValueTransformation.InLowHighLong);
            temp2 = Convert.ToDouble(~temp + 1) / (-100);
            Tb_Temperature_SetDHWTemp_Min.Text = String.Format("{0:F2}", temp2);

            temp = (Int16)m100Variables[5].GetInt64(0, out value, ValueTransformation.InLowHighLong);
            temp2 = Convert.ToDouble(~temp + 1) / (-100);
            Tb_Temperature_SetDHWTemp_Max.Text = String.Format("{0:F2}", temp2);


            CreateAndRegisterVariables(settings);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes value2;
            // Bit 0 of settings picks the unit: clear shows °C, set shows °F. readTPSettings reads
            // bits 1 and 8–15 of the same register.
            temp = mStatus.GetInt64(0, out value2, ValueTransformation.InLowHighLong);
            if ((temp & (Int64)Convert.ToUInt16("0000000000000001", 2)) == 0) { Cb_Temperature_OperationMode.Text = "°C"; }
            else { Cb_Temperature_OperationMode.Text = "°F"; }

            CreateAndRegisterVariables(decplaces1);
            mDriver.UpdateItem(mStatusItem);
            temp = mStatus.GetInt64(0, out value2, ValueTransformation.InLowHighLong);
            // The low nibble is the shown decimal places and bits 8–11 are the set decimal places.
            // Each is matched against 0, 1 and 2, which are 0, 256 and 512 in the upper position.
            // Any other code leaves the box unchanged. For example, 0x0102 gives show 2 and set 1.
            if ((temp & (Int64)Convert.ToUInt16("0000000000001111", 2)) == 0) { Tb_Temperature_DecShowPlace.Text = "0"; }
            if ((temp & (Int64)Convert.ToUInt16("0000000000001111", 2)) == 1) { Tb_Temperature_DecShowPlace.Text = "1"; }
            if ((temp & (Int64)Convert.ToUInt16("0000000000001111", 2)) == 2) { Tb_Temperature_DecShowPlace.Text = "2"; }
            if ((temp & (Int64)Convert.ToUInt16("0000111100000000", 2)) == 0) { Tb_Temperature_DecSetPlace.Text = "0"; }
            if ((temp & (Int64)Convert.ToUInt16("0000111100000000", 2)) == 256) { Tb_Temperature_DecSetPlace.Text = "1"; }
            if ((temp & (Int64)Convert.ToUInt16("0000111100000000", 2)) == 512) { Tb_Temperature_DecSetPlace.Text = "2"; }

            CreateAndRegisterVariables(corrtemp);
            mDriver.UpdateItem(mStatusItem);
            // The correction is signed like the setpoints: raw 0xFFCE gives -50 and shows -0.50.
            temp = (Int16)mStatus.GetInt64(0, out value2, ValueTransformation.InLowHighLong);
            temp2 = Convert.ToDouble(~temp + 1) / (-100);
            Tb_Temperature_Corr.Text = String.Format("{0:F2}", temp2);

            CreateAndRegisterVariables(step1);
            mDriver.UpdateItem(mStatusItem);
            temp = mStatus.GetInt64(0, out value2, ValueTransformation.InLowHighLong);
            // Only the low byte of step1 is the temperature step, in hundredths, so 25 shows 0.25.
            // readTPHumidity takes the high byte of the same register.
            temp &= (Int64)Convert.ToUInt16("0000000011111111", 2);
            temp2 = Convert.ToDouble(temp) / (100);
            Tb_Temperature_Step.Text = String.Format("{0:F2}", temp2);

            Monitor.Exit(this);
        }
        private void readTPHumidity()
        {
            Monitor.Enter(this);

            CreateAndRegisterVariables(setrh);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes value;
            // The RH setpoint gets no Int16 cast and is divided by 100, so 4550 shows 45.50.
            Int64 temp = mStatus.GetInt64(0, out value, ValueTransformation.InLowHighLong);
            double temp2 = Convert.ToDouble(temp) / 100;
            Tb_Humidity_SetRH.Text = String.Format("{0:F2}", temp2);

            CreateAndRegisterVariables100(minrh, 3);
            mDriver.UpdateItem(mStatusItem);
            // Min and max RH are cast to Int16 and divided by 100 directly. The correction at
            // index 2 uses the negation form, which gives the same signed result.
            temp = (Int16)m100Variables[0].GetInt64(0, out value, ValueTransformation.InLowHighLong);
            temp2 = Convert.ToDouble(temp) / 100;
            Tb_Humidity_MinRH.Text = String.Format("{0:F2}", temp2);

            temp = (Int16)m100Variables[1].GetInt64(0, out value, ValueTransformation.InLowHighLong);
            temp2 = Convert.ToDouble(temp) / 100;
            Tb_Humidity_MaxRH.Text = String.Format("{0:F2}", temp2);

            temp = (Int16)m100Variables[2].GetInt64(0, out value, ValueTransformation.InLowHighLong);
            temp2 = Convert.ToDouble(~temp + 1) / (-100);
            Tb_Humidity_CorrRH.Text = String.Format("{0:F2}", temp2);

            CreateAndRegisterVariables(decplaces2);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes value2;
            // decplaces2 is decoded exactly like decplaces1: low nibble for shown places, bits
            // 8–11 for set places, and unmatched codes leave the boxes unchanged.
            temp = mStatus.GetInt64(0, out value2, ValueTransformation.InLowHighLong);
            if ((temp & (Int64)Convert.ToUInt16("0000000000001111", 2)) == 0) { Tb_Humidity_DecShowPlace.Text = "0"; }
            if ((temp & (Int64)Convert.ToUInt16("0000000000001111", 2)) == 1) { Tb_Humidity_DecShowPlace.Text = "1"; }
            if ((temp & (Int64)Convert.ToUInt16("0000000000001111", 2)) == 2) { Tb_Humidity_DecShowPlace.Text = "2"; }
            if ((temp & (Int64)Convert.ToUInt16("0000111100000000", 2)) == 0) { Tb_Humidity_DecSetPlaces.Text = "0"; }
            if ((temp & (Int64)Convert.ToUInt16("0000111100000000", 2)) == 256) { Tb_Humidity_DecSetPlaces.Text = "1"; }
            if ((temp & (Int64)Convert.ToUInt16("0000111100000000", 2)) == 512) { Tb_Humidity_DecSetPlaces.Text = "2"; }

            CreateAndRegisterVariables(step1);
            mDriver.UpdateItem(mStatusItem);
            temp = mStatus.GetInt64(0, out value2, ValueTransformation.InLowHighLong);
            // The high byte of step1, shifted down, is the humidity step in hundredths. Raw 0x3219
            // gives 0x32 = 50 and shows 0.50 here, while the temperature tab shows 0x19 = 25 as
            // 0.25.
            temp &= (Int64)Convert.ToUInt16("1111111100000000", 2);
            temp >>= 8;
            temp2 = Convert.ToDouble(temp) / (100);
            Tb_Humidity_Step1.Text = String.Format("{0:F2}", temp2);

            Monitor.Exit(this);
        }
        private void readTPDigital()
        {

            // All three clear buttons start enabled on each read. Each is disabled below only when
            // its latch reads as disabled, so a disabled state from an earlier read does not carry
            // over.
            Bt_Digital_LatchDI1Clear.Enabled = true;
            Bt_Digital_LatchDI2Clear.Enabled = true;
            Bt_Digital_PUSHClear.Enabled = true;
            // allowwrite stays false while the controls are filled. The finally block releases the
            // lock and sets allowwrite back to true even if a read throws.
            allowwrite = false;

            Monitor.Enter(this);
            try
            {
            CreateAndRegisterVariables(latchstate);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes value;
            Int64 temp = mStatus.GetInt64(0, out value, ValueTransformation.InLowHighLong);
            // Bits 0, 1 and 2 give the DI1, DI2 and PUSH latch levels.
            if ((temp & (Int64)Convert.ToUInt16("0000000000000001", 2)) == 0) { Cb_Digital_LatchStateDI1Enabled.Text = "Log(0)"; }
            if ((temp & (Int64)Convert.ToUInt16("0000000000000001", 2)) > 0) { Cb_Digital_LatchStateDI1Enabled.Text = "Log(1)"; }
            if ((temp & (Int64)Convert.ToUInt16("0000000000000010", 2)) == 0) { Cb_Digital_LatchStateDI2Enabled.Text = "Log(0)"; }
            if ((temp & (Int64)Convert.ToUInt16("0000000000000010", 2)) > 0) { Cb_Digital_LatchStateDI2Enabled.Text = "Log(1)"; }
            if ((temp & (Int64)Convert.ToUInt16("0000000000000100", 2)) == 0) { Cb_Digital_LatchStatePUSHEnabled.Text = "Log(0)"; }
            if ((temp & (Int64)Convert.ToUInt16("0000000000000100", 2)) > 0) { Cb_Digital_LatchStatePUSHEnabled.Text = "Log(1)"; }

            CreateAndRegisterVariables(latchenable);
            mDriver.UpdateItem(mStatusItem);
            temp = mStatus.GetInt64(0, out value, ValueTransformation.InLowHighLong);
            // Bits 8–10 of latchenable are the enable flags for DI1, DI2 and PUSH. A clear bit
            // replaces the Log(0)/Log(1) text written above with Disabled and disables that
            // latch's clear button.
            if ((temp & (Int64)Convert.ToUInt16("0000000100000000", 2)) == 0) { Cb_Digital_LatchStateDI1Enabled.Text = "Disabled"; Bt_Digital_LatchDI1Clear.Enabled = false; }
            if ((temp & (Int64)Convert.ToUInt16("0000001000000000", 2)) == 0) { Cb_Digital_LatchStateDI2Enabled.Text = "Disabled"; Bt_Digital_LatchDI2Clear.Enabled = false; }
            if ((temp & (Int64)Convert.ToUInt16("0000010000000000", 2)) == 0) { Cb_Digital_LatchStatePUSHEnabled.Text = "Disabled"; Bt_Digital_PUSHClear.Enabled = false; }

            CreateAndRegisterVariables(relaystartenable);
            mDriver.UpdateItem(mStatusItem);
            temp = mStatus.GetInt64(0, out value, ValueTransformation.InLowHighLong);
            // Bit 8 for DO1, or bit 9 for DO2, picks Relay On or Relay Off. If enable bit 0 or 1
            // is clear, the third test then overwrites that with None, so the order of these lines
            // matters.
            if ((temp & (Int64)Convert.ToUInt16("0000000100000000", 2)) > 0) { Cb_Digital_DO1_StartAction.Text = "Relay On"; }
            if ((temp & (Int64)Convert.ToUInt16("0000000100000000", 2)) == 0) { Cb_Digital_DO1_StartAction.Text = "Relay Off"; }
            if ((temp & (Int64)Convert.ToUInt16("0000000000000001", 2)) == 0) { Cb_Digital_DO1_StartAction.Text = "None"; }

            if ((temp & (Int64)Convert.ToUInt16("0000001000000000", 2)) > 0) { Cb_Digital_DO2_StartAction.Text = "Relay On"; }
            if ((temp & (Int64)Convert.ToUInt16("0000001000000000", 2)) == 0) { Cb_Digital_DO2_StartAction.Text = "Relay Off"; }
            if ((temp & (Int64)Convert.ToUInt16("0000000000000010", 2)) == 0) { Cb_Digital_DO2_StartAction.Text = "None"; }

            CreateAndRegisterVariables(relaystate);
            mDriver.UpdateItem(mStatusItem);
            temp = mStatus.GetInt64(0, out value, ValueTransformation.InLowHighLong);
            // Bits 0 and 1 give the offline relay levels for DO1 and DO2. The whole value shifted
            // right by 8 is the wait time, so 0x0A01 gives DO1 on, DO2 off and wait 10.
            if ((temp & (Int64)Convert.ToUInt16("0000000000000001", 2)) > 0) { Cb_Digital_DO1_OfflineAction.Text = "Relay On"; }
            if ((temp & (Int64)Convert.ToUInt16("0000000000000001", 2)) == 0) { Cb_Digital_DO1_OfflineAction.Text = "Relay Off"; }
            if ((temp & (Int64)Convert.ToUInt16("0000000000000010", 2)) > 0) { Cb_Digital_DO2_OfflineAction.Text = "Relay On"; }
            if ((temp & (Int64)Convert.ToUInt16("0000000000000010", 2)) == 0) { Cb_Digital_DO2_OfflineAction.Text = "Relay Off"; }
            Cb_Digital_WaitTime.Text = Convert.ToString(temp >> 8);

            // latchstate is read a second time because its bits 8 and 9 gate the offline actions.
            // A clear bit replaces the level set just above with None.
            CreateAndRegisterVariables(latchstate);
            mDriver.UpdateItem(mStatusItem);
            temp = mStatus.GetInt64(0, out value, ValueTransformation.InLowHighLong);
            if ((temp & (Int64)Convert.ToUInt16("0000000100000000", 2)) == 0) { Cb_Digital_DO1_OfflineAction.Text = "None"; }
            if ((temp & (Int64)Convert.ToUInt16("0000001000000000", 2)) == 0) { Cb_Digital_DO2_OfflineAction.Text = "None"; }
            }
            finally
            {
                Monitor.Exit(this);


                allowwrite = true;
            }
        }
        private void readTPSettings()
        {
            // allowwrite is cleared before the lock is taken and cleared again around serialport
            // at the end. It is set back to true only just before the lock is released.
            allowwrite = false;
            Monitor.Enter(this);
            CreateAndRegisterVariables(showmode);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes value;
            Int64 temp = mStatus.GetInt64(0, out value, ValueTransformation.InLowHighLong);
            // Each of the 16 bits of showmode maps to one show-mode checkbox, from bit 0
            // (temperature) to bit 15 (set temperature). Only set bits touch a box; a clear bit
            // leaves that checkbox as it was.
            if ((temp & (Int64)Convert.ToUInt16("0000000000000001", 2)) > 0) { Chb_Settings_ShowMode_Temperature.Checked = true; }
            if ((temp & (Int64)Convert.ToUInt16("0000000000000010", 2)) > 0) { Chb_Settings_ShowMode_Humidity.Checked = true; }
            if ((temp & (Int64)Convert.ToUInt16("0000000000000100", 2)) > 0) { Chb_Settings_ShowMode_Time.Checked = true; }
            if ((temp & (Int64)Convert.ToUInt16("0000000000001000", 2)) > 0) { Chb_Settings_ShowMode_DayTemp.Checked = true; }
            if ((temp & (Int64)Convert.ToUInt16("0000000000010000", 2)) > 0) { Chb_Settings_ShowMode_NightTemp.Checked = true; }
            if ((temp & (Int64)Convert.ToUInt16("0000000000100000", 2)) > 0) { Chb_Settings_ShowMode_OutsideTemp.Checked = true; }
            if ((temp & (Int64)Convert.ToUInt16("0000000001000000", 2)) > 0) { Chb_Settings_ShowMode_DHWTemp.Checked = true; }
            if ((temp & (Int64)Convert.ToUInt16("0000000010000000", 2)) > 0) { Chb_Settings_ShowMode_HeatingCurve.Checked = true; }
            if ((temp & (Int64)Convert.ToUInt16("0000000100000000", 2)) > 0) { Chb_Settings_ShowMode_Remote0.Checked = true; }
            if ((temp & (Int64)Convert.ToUInt16("0000001000000000", 2)) > 0) { Chb_Settings_ShowMode_Remote1.Checked = true; }
            if ((temp & (Int64)Convert.ToUInt16("0000010000000000", 2)) > 0) { Chb_Settings_ShowMode_Remote2.Checked = true; }
            if ((temp & (Int64)Convert.ToUInt16("0000100000000000", 2)) > 0) { Chb_Settings_ShowMode_Remote3.Checked = true; }
            if ((temp & (Int64)Convert.ToUInt16("0001000000000000", 2)) > 0) { Chb_Settings_ShowMode_Remote4.Checked = true; }
            if ((temp & (Int64)Convert.ToUInt16("0010000000000000", 2)) > 0) { Chb_Settings_ShowMode_TPO.Checked = true; }
            if ((temp & (Int64)Convert.ToUInt16("0100000000000000", 2)) > 0) { Chb_Settings_ShowMode_CO2.Checked = true; }
            if ((temp & (Int64)Convert.ToUInt16("1000000000000000", 2)) > 0) { Chb_Settings_ShowMode_SetTemp.Checked = true; }

            CreateAndRegisterVariables(showmode2);
            mDriver.UpdateItem(mStatusItem);

            temp = mStatus.GetInt64(0, out value, ValueTransformation.InLowHighLong);
            if ((temp & (Int64)Convert.ToUInt16("0000000000000001", 2)) > 0) { Chb_Settings_ShowMode_AItemp.Checked = true; }

            CreateAndRegisterVariables(showtime);
            mDriver.UpdateItem(mStatusItem);
            temp = mStatus.GetInt64(0, out value, ValueTransformation.InLowHighLong);
            // The low byte is the show time and the high byte is the edit return time, each in
            // tenths: raw 0x1E32 shows 5.00 and 3.00.
            double temp2 = Convert.ToDouble(temp & (Int64)Convert.ToUInt16("0000000011111111", 2)) / 10;
            Tb_Settings_ShowTime.Text = String.Format("{0:F2}", temp2);
            temp2 = Convert.ToDouble((temp & (Int64)Convert.ToUInt16("1111111100000000", 2)) >> 8) / 10;
            Tb_Settings_EditReturnTime.Text = String.Format("{0:F2}", temp2);

            CreateAndRegisterVariables(mbtimeout);
            mDriver.UpdateItem(mStatusItem);
            temp = mStatus.GetInt64(0, out value, ValueTransformation.InLowHighLong);
            // Both receive times are bytes counted in steps of 5: the high byte is the answer
            // delay and the low byte is the timeout. Raw 0x0410 shows delay 20 and timeout 80.
            temp2 = Convert.ToDouble((temp & (Int64)Convert.ToUInt16("1111111100000000", 2)) >> 8);
            Cb_Settings_MBReceive_AnswerDelay.Text = Convert.ToString(temp2 * 5);

            temp2 = Convert.ToDouble(temp & (Int64)Convert.ToUInt16("0000000011111111", 2));
            Cb_Settings_MBReceive_Timeout.Text = Convert.ToString(temp2 * 5);

            CreateAndRegisterVariables(quckeditmodenumber);
            mDriver.UpdateItem(mStatusItem);
            temp = mStatus.GetInt64(0, out value, ValueTransformation.InLowHighLong);
            // The quick-edit mode is the high byte, compared in steps of 256. Codes 0–6 select
            // none, presence, day/night, fan, heat/cool, change show mode and user pattern. A
            // higher code selects no radio button.
            if ((temp & (Int64)Convert.ToUInt16("1111111100000000", 2)) == 0) { Rb_Settings_QuickEditMode_None.Checked = true; }
            if ((temp & (Int64)Convert.ToUInt16("1111111100000000", 2)) == 256) { Rb_Settings_QuickEditMode_PresenceMode.Checked = true; }
            if ((temp & (Int64)Convert.ToUInt16("1111111100000000", 2)) == 512) { Rb_Settings_QuickEditMode_DayNIghtMode.Checked = true; }
            if ((temp & (Int64)Convert.ToUInt16("1111111100000000", 2)) == 768) { Rb_Settings_QuickEditMode_Fan.Checked = true; }
            if ((temp & (Int64)Convert.ToUInt16("1111111100000000", 2)) == 1024) { Rb_Settings_QuickEditMode_HeatCoolMode.Checked = true; }
            if ((temp & (Int64)Convert.ToUInt16("1111111100000000", 2)) == 1280) { Rb_Settings_QuickEditMode_ChangeShowMode.Checked = true; }
            if ((temp & (Int64)Convert.ToUInt16("1111111100000000", 2)) == 1536) { Rb_Settings_QuickEditMode_UserPatternMode.Checked = true; }

            CreateAndRegisterVariables(instantedit);
            mDriver.UpdateItem(mStatusItem);
            temp = mStatus.GetInt64(0, out value, ValueTransformation.InLowHighLong);
            // The instant-edit target is the low byte. The codes run 0–11, as the radios write
            // them (10 and 11 for Remote3 and Remote4). Any other code selects nothing.
            if ((temp & (Int64)Convert.ToUInt16("0000000011111111", 2)) == 0) { Rb_Settings_InstantEdit_Temp.Checked = true; }
            if ((temp & (Int64)Convert.ToUInt16("0000000011111111", 2)) == 1) { Rb_Settings_InstantEdit_Humidity.Checked = true; }
            if ((temp & (Int64)Convert.ToUInt16("0000000011111111", 2)) == 2) { Rb_Settings_InstantEdit_DayTemp.Checked = true; }
            if ((temp & (Int64)Convert.ToUInt16("0000000011111111", 2)) == 3) { Rb_Settings_InstantEdit_NightTemp.Checked = true; }
            if ((temp & (Int64)Convert.ToUInt16("0000000011111111", 2)) == 4) { Rb_Settings_InstantEdit_OutsideTemp.Checked = true; }
            if ((temp & (Int64)Convert.ToUInt16("0000000011111111", 2)) == 5) { Rb_Settings_InstantEdit_DHWTemp.Checked = true; }
            if ((temp & (Int64)Convert.ToUInt16("0000000011111111", 2)) == 6) { Rb_Settings_InstantEdit_HeatingCurve.Checked = true; }
            if ((temp & (Int64)Convert.ToUInt16("0000000011111111", 2)) == 7) { Rb_Settings_InstantEdit_Remote0.Checked = true; }
            if ((temp & (Int64)Convert.ToUInt16("0000000011111111", 2)) == 8) { Rb_Settings_InstantEdit_Remote1.Checked = true; }
            if ((temp & (Int64)Convert.ToUInt16("0000000011111111", 2)) == 9) { Rb_Settings_InstantEdit_Remote2.Checked = true; }
            if ((temp & (Int64)Convert.ToUInt16("0000000011111111", 2)) == 10) { Rb_Settings_InstantEdit_Remote3.Checked = true; }
            if ((temp & (Int64)Convert.ToUInt16("0000000011111111", 2)) == 11) { Rb_Settings_InstantEdit_Remote4.Checked = true; }

            CreateAndRegisterVariables(longpushtime);
            mDriver.UpdateItem(mStatusItem);
            temp = mStatus.GetInt64(0, out value, ValueTransformation.InLowHighLong);
            // The long push time is the low byte in tenths, so 15 shows 1.50.
            temp2 = Convert.ToDouble(temp & (Int64)Convert.ToUInt16("0000000011111111", 2)) / 10;
            Tb_Settings_LongPushTime.Text = String.Format("{0:F2}", temp2);

            CreateAndRegisterVariables(settings);
            mDriver.UpdateItem(mStatusItem);
            temp = mStatus.GetInt64(0, out value, ValueTransformation.InLowHighLong);
            // settings is read twice. Bits 8–11 give the instant-edit knob value and, from the
            // second read, bits 12–15 give the long-edit value. For example, 0x2302 gives 3 and 2
            // and also checks the per-partes box through bit 1.
            Chb_Settings_KnobSettings_InstantEdit.Text = Convert.ToString((temp & (Int64)Convert.ToUInt16("0000111100000000", 2)) >> 8);

            CreateAndRegisterVariables(settings);
            mDriver.UpdateItem(mStatusItem);
            temp = mStatus.GetInt64(0, out value, ValueTransformation.InLowHighLong);
            Chb_Settings_KnobSettings_LongEdit.Text = Convert.ToString((temp & (Int64)Convert.ToUInt16("1111000000000000", 2)) >> 12);

            // Bit 1 both sets and clears Chb_Settings_MBReceive_PerPartes, unlike the show-mode
            // boxes above, which are only ever set.
            if ((temp & (Int64)Convert.ToUInt16("0000000000000010", 2)) > 0) { Chb_Settings_MBReceive_PerPartes.Checked = true; }
            else { Chb_Settings_MBReceive_PerPartes.Checked = false; }

            // This register is addressed by the literal 21 rather than a named field. Its high
            // byte is shown as the delay time, a whole number.
            CreateAndRegisterVariables(21);
            mDriver.UpdateItem(mStatusItem);
            temp = mStatus.GetInt64(0, out value, ValueTransformation.InLowHighLong);
            Tb_Settings_DelayTime.Text = Convert.ToString((temp & (Int64)Convert.ToUInt16("1111111100000000", 2)) >> 8);

            allowwrite = false;
            // serialport runs with allowwrite false and while this method still holds the form's
            // lock. allowwrite is set back to true before the lock is released.
            serialport();
            allowwrite = true;
            Monitor.Exit(this);
        }
        #endregion

    }
}
