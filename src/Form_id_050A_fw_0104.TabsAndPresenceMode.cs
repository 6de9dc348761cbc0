/*
 * Loads controller settings from device registers into the form's controls, and writes single bits
 * back when the user changes a control. Each read follows the same pattern:
 * CreateAndRegisterVariables100 or CreateAndRegisterVariables, then
 * mDriver.UpdateItem(mStatusItem), then GetInt64 on m100Variables or mStatus. Each raw value is
 * then split into flag bits, bytes, scaled numbers or sign-extended numbers. The tab-change
 * handlers choose which loader runs and clear the shared allowwrite flag around it. This matters
 * because the CheckedChanged handlers here call SetMaskValue only while allowwrite is true, so
 * without the guard loaded values would be echoed back to the device. TimeSynchronize packs the
 * clock into BCD words for registers 48 to 51, and sortprogram orders the time/mode pairs held in
 * SCHEDULE.
 */
using System;
using System.Windows.Forms;
using ESG.Graphs.Implementation;
using ESG.RcWare.SCADA.Runtime.Shared.Data;

namespace Caldelio;

public partial class Form_id_050A_fw_0104 : Form
{
    /// <summary>
    /// Fills the controller-settings controls from four blocks read in turn: (25, 4), (36, 8),
    /// (137, 3) and (146, 1). In each block the m100Variables indices read stay below the second
    /// argument, and index 0 always means the first item of the block just registered.
    /// </summary>
    private void regulatorsett()
    {
	CreateAndRegisterVariables100(25, 4);
	mDriver.UpdateItem(mStatusItem);
	RuntimeValueAttributes att;
	long mask = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out att, ValueTransformation.NoTransformation);
	// Quality is tested only here, on the first value. A Bad flag shows a message and returns
	// before any control is touched; later reads in this method overwrite att without looking at
	// it.
	if ((att.Quality & ValueQuality.Bad) == ValueQuality.Bad)
	{
		MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
		return;
	}
	// Word 0 flags: 0x1 picks Residential over Hotel, 0x2 Absolute over Relative, 0x40
	// ValveExercise_On over Off, and 0x80 ValvePolarity_NO over NC. Bits 0x4 to 0x20 are not
	// looked at, and one radio of each pair always ends up checked.
	if ((mask & 0x1) > 0)
	{
            Rb_ControllerSettings_PresenceMode_Residential.Checked = true;
	}
	else
	{
            Rb_ControllerSettings_PresenceMode_Hotel.Checked = true;
	}
	if ((mask & 0x2) > 0)
	{
            Rb_ControllerSettings_TempCorr_Absolute.Checked = true;
	}
	else
	{
            Rb_ControllerSettings_TempCorr_Relative.Checked = true;
	}
	if ((mask & 0x40) > 0)
	{
            Rb_ControllerSettings_ValveExercise_On.Checked = true;
	}
	else
	{
            Rb_ControllerSettings_ValveExercise_Off.Checked = true;
	}
	if ((mask & 0x80) > 0)
	{
            Rb_ControllerSettings_ValvePolarity_NO.Checked = true;
	}
	else
	{
            Rb_ControllerSettings_ValvePolarity_NC.Checked = true;
	}
	mask = ((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.Value, out att, ValueTransformation.NoTransformation);
	// The P-band is stored in tenths: a raw 25 becomes 2.5 and shows as "2.5".
	double p_band = Convert.ToDouble(mask) / 10.0;
            Tb_ControllerSettings_PBand.Text = $"{p_band:F1}";
	mask = ((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.Value, out att, ValueTransformation.NoTransformation);
            // F0 on the long prints the raw integer with no scaling, so 120 shows as "120".
            Tb_ControllerSettings_Iconst.Text = $"{mask:F0}";
	mask = ((CommunicationVariable)m100Variables[3]).GetInt64(ValueSelection.Value, out att, ValueTransformation.NoTransformation);
	// Word 3 holds flags in its low byte, with 0x20 not read here, and the slave count in its high
	// byte.
	if ((mask & 0x1) > 0)
	{
            Rb_ControllerSettings_AutoResetFan_Enable.Checked = true;
	}
	else
	{
            Rb_ControllerSettings_AutoResetFan_Disable.Checked = true;
	}
	// When slave mode is enabled, the count box is disabled; when it is disabled, the box is
	// enabled.
	if ((mask & 0x2) > 0)
	{
            Rb_ControllerSettings_Slave_Enable.Checked = true;
            Tb_ControllerSettings_NumberOfSlave.Enabled = false;
	}
	else
	{
            Rb_ControllerSettings_Slave_Disable.Checked = true;
            Tb_ControllerSettings_NumberOfSlave.Enabled = true;
	}
	if ((mask & 0x4) > 0)
	{
            Rb_ControllerSettings_DI2AlarmFunction_Enable.Checked = true;
	}
	else
	{
            Rb_ControllerSettings_DI2AlarmFunction_Disable.Checked = true;
	}
	if ((mask & 0x8) > 0)
	{
            Rb_ControllerSettings_ResetTempCorrection_Enable.Checked = true;
	}
	else
	{
            Rb_ControllerSettings_ResetTempCorrection_Disable.Checked = true;
	}
	if ((mask & 0x10) > 0)
	{
            Rb_ControllerSettings_RegulationType_OnOff.Checked = true;
	}
	else
	{
            Rb_ControllerSettings_RegulationType_PI.Checked = true;
	}
	if ((mask & 0x40) > 0)
	{
            Rb_ControllerSettings_Convector_Enable.Checked = true;
	}
	else
	{
            Rb_ControllerSettings_Convector_Disable.Checked = true;
	}
	if ((mask & 0x80) > 0)
	{
            Rb_ControllerType_FancoilType_4pipe.Checked = true;
	}
	else
	{
            Rb_ControllerType_FancoilType_2pipe.Checked = true;
	}
            // Bits 8 to 15 give the slave count: 0x0305 shows "3".
            Tb_ControllerSettings_NumberOfSlave.Text =  Convert.ToString((mask & 0xFF00) >> 8);
	CreateAndRegisterVariables100(36, 8);
	mDriver.UpdateItem(mStatusItem);
	mask = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out att, ValueTransformation.NoTransformation);
	// The cast keeps the low 16 bits as a signed value, so raw 0xFF9C (65436) becomes -100 and
	// shows as "-1.00".
	long tmpcorr = (short)mask;
	double tc = Convert.ToDouble(tmpcorr) / 100.0;
            Tb_ControllerSettings_TempSensorCorr.Text = $"{tc:F2}";
	// Index 1 of this block is skipped. Word 2 packs the low byte in hundredths and the high byte
	// as a whole number, so 0x0F32 shows 0.50 and 15.
	mask = ((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.Value, out att, ValueTransformation.NoTransformation);
	long Temperaturestep = mask;
	double ts = Convert.ToDouble(Temperaturestep & 0xFF) / 100.0;
            Tb_ControllerSettings_TemperatureStep.Text = $"{ts:F2}";
	long TimeScheduleStep = mask;
	double tss = Convert.ToDouble((TimeScheduleStep & 0xFF00) >> 8);
            Tb_ControllerSettings_TimeSchedStep.Text = $"{tss:F0}";
	mask = ((CommunicationVariable)m100Variables[3]).GetInt64(ValueSelection.Value, out att, ValueTransformation.NoTransformation);
	// The CO2 correction is signed 16-bit with no scaling: 0xFFF6 shows "-10".
	long TMPCO2 = (short)mask;
	double tmpco2 = Convert.ToDouble(TMPCO2);
            TbCO2sensorcorr.Text = $"{tmpco2:F0}";
	mask = ((CommunicationVariable)m100Variables[4]).GetInt64(ValueSelection.Value, out att, ValueTransformation.NoTransformation);
            // All five boxes are cleared first, so a bit that is now zero unchecks a box left
            // checked by an earlier load.
            Chb_ControllerSettings_ShowMode_Temp.Checked = false;
            Chb_ControllerSettings_ShowMode_OutTemp.Checked = false;
            Chb_ControllerSettings_ShowMode_Time.Checked = false;
            Chb_ControllerSettings_ShowMode_TempCorr.Checked = false;
            Chb_ControllerSettings_ShowMode_Humidity.Checked = false;
	if ((mask & 0x1) > 0)
	{
            Chb_ControllerSettings_ShowMode_Temp.Checked = true;
	}
	if ((mask & 0x2) > 0)
	{
            Chb_ControllerSettings_ShowMode_OutTemp.Checked = true;
	}
	if ((mask & 0x4) > 0)
	{
            Chb_ControllerSettings_ShowMode_Time.Checked = true;
	}
	if ((mask & 0x8) > 0)
	{
            Chb_ControllerSettings_ShowMode_TempCorr.Checked = true;
	}
	if ((mask & 0x10) > 0)
	{
            Chb_ControllerSettings_ShowMode_Humidity.Checked = true;
	}
	mask = ((CommunicationVariable)m100Variables[5]).GetInt64(ValueSelection.Value, out att, ValueTransformation.NoTransformation);
	long ShowTime = mask;
	// The low byte is divided by 10 and formatted with one decimal, so a raw 25 shows as 2.5.
	double st = Convert.ToDouble(ShowTime & 0xFF) / 10.0;
            Tb_ControllerSettings_ShowTime.Text = $"{st:F1}";
	long EditTime = mask;
	// The high byte is shown unscaled, so 0x1E19 gives an edit return time of 30.
	double et = Convert.ToDouble((EditTime & 0xFF00) >> 8);
            Tb_ControllerSettings_EditReturnTime.Text = $"{et:F0}";
	mask = ((CommunicationVariable)m100Variables[6]).GetInt64(ValueSelection.Value, out att, ValueTransformation.NoTransformation);
	// Only low-byte values 0, 1 and 2 set the combo text; any other value leaves the previous text
	// in place.
	if ((mask & 0xFF) == 0)
	{
            Cb_ControllerSettings_QuickEditMode.Text = "None";
	}
	if ((mask & 0xFF) == 1)
	{
            Cb_ControllerSettings_QuickEditMode.Text = "Presence";
	}
	if ((mask & 0xFF) == 2)
	{
            Cb_ControllerSettings_QuickEditMode.Text = "Fan mode";
	}
	long Delay = mask;
	// The high byte is the delay, unscaled: 0x0A01 shows "Presence" and 10.
	double d = Convert.ToDouble((Delay & 0xFF00) >> 8);
            TbTimedelayswitch.Text = $"{d:F0}";
	mask = ((CommunicationVariable)m100Variables[7]).GetInt64(ValueSelection.Value, out att, ValueTransformation.NoTransformation);
	long LongPush = mask;
	// Both bytes of word 7 are in tenths: 0x1E0A shows 1.0 for the low byte and 3.0 for the high
	// byte.
	double lp = Convert.ToDouble(LongPush & 0xFF) / 10.0;
            Tb_ControllerSettings_LongPushTime.Text = $"{lp:F1}";
	long SuperLongPush = mask;
	double slp = Convert.ToDouble((SuperLongPush & 0xFF00) >> 8) / 10.0;
            Tb_ControllerSettings_SuperLongPushTime.Text = $"{slp:F1}";
	CreateAndRegisterVariables100(137, 3);
	mDriver.UpdateItem(mStatusItem);
	mask = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out att, ValueTransformation.NoTransformation);
	// Signed 16-bit in hundredths, like the temperature correction: raw 1500 shows "15.00" and
	// 0xFF38 shows "-2.00".
	long VAVMinMaxRozsah = (short)mask;
	double vavrozsah = Convert.ToDouble(VAVMinMaxRozsah) / 100.0;
            TbVAVminimum.Text = $"{vavrozsah:F2}";
	mask = ((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.Value, out att, ValueTransformation.NoTransformation);
	long AQRozsah = (short)mask;
	// The AQ band and setpoint are signed 16-bit whole numbers, shown with no scaling.
	double AQrozsah = Convert.ToDouble(AQRozsah);
            TbAQPband.Text = $"{AQrozsah:F0}";
	mask = ((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.Value, out att, ValueTransformation.NoTransformation);
	long AQSet = (short)mask;
	double AQset = Convert.ToDouble(AQSet);
            TbAQsetpoint.Text = $"{AQset:F0}";
	CreateAndRegisterVariables100(146, 1);
	mDriver.UpdateItem(mStatusItem);
	mask = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out att, ValueTransformation.NoTransformation);
	// This one-item block holds a signed value in hundredths, read the same way as the other
	// corrections.
	long RHTMPcorr = (short)mask;
	double RHTMP = Convert.ToDouble(RHTMPcorr) / 100.0;
            TbrHsensorcorr.Text = $"{RHTMP:F2}";
    }

    /// <summary>
    /// Reads the single registers 147 to 150 through CreateAndRegisterVariables and mStatus, not
    /// through the block list, and sets allowwrite to true when it finishes.
    /// </summary>
    private void readBacklight()
    {
		CreateAndRegisterVariables(147);
	    mDriver.UpdateItem(mStatusItem);
	    long Status = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.NoTransformation);
	    // Bits 0x1, 0x2, 0x4 and 0x8 of register 147 each select index 1 when set and index 0 when
	    // clear, in the four backlight combo boxes.
	    if ((Status & 1) > 0)
	    {
	        Cb_Backlight_Mode.SelectedIndex = 1;
	    }
	    else
	    {
	        Cb_Backlight_Mode.SelectedIndex = 0;
	    }
	    if ((Status & 2) > 0)
	    {
	        Cb_Backlight_LCD.SelectedIndex = 1;
	    }
	    else
	    {
	        Cb_Backlight_LCD.SelectedIndex = 0;
	    }
	    if ((Status & 4) > 0)
	    {
	        Cb_Backlight_Knob.SelectedIndex = 1;
	    }
	    else
	    {
	        Cb_Backlight_Knob.SelectedIndex = 0;
	    }
	    if ((Status & 8) > 0)
	    {
	        Cb_Backlight_Afterglow.SelectedIndex = 1;
	    }
	    else
	    {
	        Cb_Backlight_Afterglow.SelectedIndex = 0;
	    }
	    CreateAndRegisterVariables(148);
	    mDriver.UpdateItem(mStatusItem);
	    Status = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.NoTransformation);
	    // Each of registers 148 to 150 carries two unscaled byte values, low byte first: 0x1464
	    // gives 100, then 20.
	    double LCDOnPot = Convert.ToDouble(Status & 0xFF);
	    Tb_Backlight_LCDIntensityHight.Text = $"{LCDOnPot:F0}";
	    double LCDOnMin = Convert.ToDouble((Status & 0xFF00) >> 8);
	    Tb_Backlight_LCDIntensityLow.Text = $"{LCDOnMin:F0}";
	    CreateAndRegisterVariables(149);
	    mDriver.UpdateItem(mStatusItem);
	    Status = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.NoTransformation);
	    double KNOBOnPot = Convert.ToDouble(Status & 0xFF);
	    Tb_Backlight_KNOBIntensityHight.Text = $"{KNOBOnPot:F0}";
	    double KNOBOnMin = Convert.ToDouble((Status & 0xFF00) >> 8);
	    Tb_Backlight_KNOBIntensityLow.Text = $"{KNOBOnMin:F0}";
	    CreateAndRegisterVariables(150);
	    mDriver.UpdateItem(mStatusItem);
	    Status = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.NoTransformation);
	    double LCDPot = Convert.ToDouble(Status & 0xFF);
	    Tb_Backlight_LCDAfterglow.Text = $"{LCDPot:F0}";
	    double KNOBPot = Convert.ToDouble((Status & 0xFF00) >> 8);
	    Tb_Backlight_KNOBAfterglow.Text = $"{KNOBPot:F0}";
	    // allowwrite becomes true here even when called from the tab handler, which sets it true
	    // again right after.
	    allowwrite = true;
    }

    /// <summary>
    /// Reloads the page that has just been selected. Each loader except temperature() runs with
    /// allowwrite false, because loading sets Checked and Text on controls, and the CheckedChanged
    /// handlers here write only while allowwrite is true.
    /// </summary>
    private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
    {
	if (tabControl1.SelectedIndex == 0)
	{
	    allowwrite = false;
	    presencemode();
	    allowedmodes();
	    setmodes();
	    allowwrite = true;
	}
	if (tabControl1.SelectedIndex == 1)
	{
	    allowwrite = false;
	    allowedoperationsmodes();
	    allowwrite = true;
	}
	if (tabControl1.SelectedIndex == 2)
	{
	    allowwrite = false;
                regulatorsett();
	    allowwrite = true;
	}
	// Pages 2 and 3 both load through regulatorsett.
	if (tabControl1.SelectedIndex == 3)
	{
	    allowwrite = false;
                regulatorsett();
	    allowwrite = true;
	}
	// Page 4 calls temperature() without clearing allowwrite first.
	if (tabControl1.SelectedIndex == 4)
	{
	    temperature();
	}
	if (tabControl1.SelectedIndex == 5)
	{
	    allowwrite = false;
	    inputss();
	    allowwrite = true;
	}
	if (tabControl1.SelectedIndex == 6)
	{
	    allowwrite = false;
	    outputs();
	    allowwrite = true;
	}
	if (tabControl1.SelectedIndex == 7)
	{
	    allowwrite = false;
	    serialport();
	    allowwrite = true;
	}
	if (tabControl1.SelectedIndex == 8)
	{
	    allowwrite = false;
	    fanmode();
	    allowwrite = true;
	}
	if (tabControl1.SelectedIndex == 9)
	{
	    allowwrite = false;
	    readBacklight();
	    allowwrite = true;
	}
    }

    /// <summary>
    /// Sub-tab 0 reloads the allowed modes and sub-tab 1 the set modes, under the same allowwrite
    /// guard.
    /// </summary>
    private void tabControl2_SelectedIndexChanged(object sender, EventArgs e)
    {
	if (tabControl2.SelectedIndex == 0)
	{
	    allowwrite = false;
	    allowedmodes();
	    allowwrite = true;
	}
	if (tabControl2.SelectedIndex == 1)
	{
	    allowwrite = false;
	    setmodes();
	    allowwrite = true;
	}
    }

    /// <summary>
    /// Both sub-tabs reload through fanmode().
    /// </summary>
    private void tabControl3_SelectedIndexChanged(object sender, EventArgs e)
    {
	if (tabControl3.SelectedIndex == 0)
	{
	    allowwrite = false;
                fanmode();
	    allowwrite = true;
	}
	if (tabControl3.SelectedIndex == 1)
	{
	    allowwrite = false;
                fanmode();
	    allowwrite = true;
	}
    }

    /// <summary>
    /// Writes date and time to the device, taken either from the PC clock or from the entry boxes.
    /// The button and ReadingTimer stay off during the writes and are turned back on in finally,
    /// whatever exception occurs. Refresh repaints the disabled button before the blocking sleeps
    /// begin.
    /// </summary>
    private void TimeSynchronize()
    {
	BtSynchronize.Enabled = false;
	ReadingTimer.Enabled = false;
	Refresh();
	try
	{
	long mask;
	if (ChbSynchronizePCTime.Checked)
	{
	    // DayOfWeek.ToString returns the enum name, which does not depend on culture. The chain
	    // maps Monday to 1 through Sunday to 7, while DayOfWeek itself numbers Sunday as 0.
	    if (DateTime.Now.DayOfWeek.ToString() == "Monday")
	    {
		den = 1;
	    }
	    else if (DateTime.Now.DayOfWeek.ToString() == "Tuesday")
	    {
		den = 2;
	    }
	    else if (DateTime.Now.DayOfWeek.ToString() == "Wednesday")
	    {
		den = 3;
	    }
	    else if (DateTime.Now.DayOfWeek.ToString() == "Thursday")
	    {
		den = 4;
	    }
	    else if (DateTime.Now.DayOfWeek.ToString() == "Friday")
	    {
		den = 5;
	    }
	    else if (DateTime.Now.DayOfWeek.ToString() == "Saturday")
	    {
		den = 6;
	    }
	    else if (DateTime.Now.DayOfWeek.ToString() == "Sunday")
	    {
		den = 7;
	    }
	    // Minutes and seconds are packed as BCD nibbles, tens then units: 12:34:56 gives 0x3457
	    // for register 48, as the time is taken one second ahead of the PC clock.
	    DateTime ahead = DateTime.Now.AddSeconds(1);
	    mask = ((ahead.Minute / 10) << 12) + ((ahead.Minute % 10) << 8) + ((ahead.Second / 10) << 4) + (ahead.Second % 10);
	    // Every register write is preceded by SetMaskValue(1L, 1L, 2), and in this branch each
	    // pair of writes is followed by a 300 ms pause.
	    SetMaskValue(1L, 1L, 2);
	    SetMaskValue(65535L, mask, 48);
	    System.Threading.Thread.Sleep(300);
	    // The day number goes in the high byte and the hour, in BCD, in the low byte: Wednesday at
	    // hour 14 gives 0x0314. The hour is read from DateTime.Now again, not from ahead.
	    mask = (den << 8) + (((DateTime.Now.Hour / 10) << 4) + DateTime.Now.Hour % 10);
	    SetMaskValue(1L, 1L, 2);
	    SetMaskValue(65535L, mask, 49);
	    System.Threading.Thread.Sleep(300);
	    // In PC mode the year comes from DateTime.Now, as the other fields do. 2024
	    // gives BCD 0x24.
	    mask = ((DateTime.Now.Year - 2000) / 10 << 4) + (DateTime.Now.Year - 2000) % 10;
	    SetMaskValue(1L, 1L, 2);
	    SetMaskValue(65535L, mask, 51);
	    System.Threading.Thread.Sleep(300);
	    // Month and day are in BCD: month 11, day 5 gives 0x1105. This branch writes the registers
	    // in the order 48, 49, 51, 50.
	    mask = ((DateTime.Now.Month / 10) << 12) + ((DateTime.Now.Month % 10) << 8) + (DateTime.Now.Day / 10 << 4) + (DateTime.Now.Day % 10);
	    SetMaskValue(1L, 1L, 2);
	    SetMaskValue(65535L, mask, 50);
	    System.Threading.Thread.Sleep(300);
	}
	else
	{
	    // Manual entry uses the same BCD layout as the PC branch, including the added second.
	    // Values are not range-checked here.
	    TimeSpan entered = new TimeSpan(0, Convert.ToInt16(TbSynchronizeMinute.Text), Convert.ToInt16(TbSynchronizeSeconds.Text) + 1);
	    // Adding one second can roll over through TimeSpan: entered 10:59 becomes 11:00 and gives
	    // 0x1100. Entered 59:59 becomes one hour, so Minutes and Seconds are both 0 and the word
	    // is 0x0000, while the hour register still gets the entered hour.
	    mask = ((entered.Minutes / 10) << 12) + ((entered.Minutes % 10) << 8) + ((entered.Seconds / 10) << 4) +
		   (entered.Seconds % 10);
	    SetMaskValue(1L, 1L, 2);
	    SetMaskValue(65535L, mask, 48);
	    System.Threading.Thread.Sleep(300);
	    // If the combo text is none of these seven names, den keeps the value it had before.
	    if (CbSynchronizeDay.Text == "Monday")
	    {
		den = 1;
	    }
	    else if (CbSynchronizeDay.Text == "Tuesday")
	    {
		den = 2;
	    }
	    else if (CbSynchronizeDay.Text == "Wednesday")
	    {
		den = 3;
	    }
	    else if (CbSynchronizeDay.Text == "Thursday")
	    {
		den = 4;
	    }
	    else if (CbSynchronizeDay.Text == "Friday")
	    {
		den = 5;
	    }
	    else if (CbSynchronizeDay.Text == "Saturday")
	    {
		den = 6;
	    }
	    else if (CbSynchronizeDay.Text == "Sunday")
	    {
		den = 7;
	    }
	    // Convert.ToInt16 throws on non-numeric or out-of-range text. Writes already sent, such as
	    // register 48 above, stay sent. This branch writes 48, 49, 50, 51 in that order and pauses
	    // 500 ms after each write but the first.
	    mask = (den << 8) + ((Convert.ToInt16(TbSynchronizeHour.Text) / 10 << 4) + Convert.ToInt16(TbSynchronizeHour.Text) % 10);
	    SetMaskValue(1L, 1L, 2);
	    SetMaskValue(65535L, mask, 49);
	    System.Threading.Thread.Sleep(500);
	    mask = ((Convert.ToInt16(TbSynchronizeMonth.Text) / 10) << 12) + ((Convert.ToInt16(TbSynchronizeMonth.Text) % 10) << 8) +
		   ((Convert.ToInt16(TbSynchronizeDaynumber.Text) / 10 << 4) + Convert.ToInt16(TbSynchronizeDaynumber.Text) % 10);
	    SetMaskValue(1L, 1L, 2);
	    SetMaskValue(65535L, mask, 50);
	    System.Threading.Thread.Sleep(500);
	    // The year is reduced to two BCD digits: 2031 gives 0x31.
	    mask = ((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) / 10 << 4) + (Convert.ToInt16(TbSynchronizeYear.Text) - 2000) % 10;
	    SetMaskValue(1L, 1L, 2);
	    SetMaskValue(65535L, mask, 51);
	    System.Threading.Thread.Sleep(500);
	}
	}
	catch (FormatException)
	{
		// Both parse errors show the same message, and finally still re-enables the button and
		// timer.
		MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
	}
	catch (OverflowException)
	{
		MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
	}
	finally
	{
		BtSynchronize.Enabled = true;
		ReadingTimer.Enabled = true;
	}
    }

    /// <summary>
    /// Sorts seven blocks of SCHEDULE into ascending order of time. The blocks start at 54 and are
    /// 12 entries apart, and each holds six (time, mode) pairs; a mode always moves together with
    /// its time.
    /// </summary>
    private void sortprogram()
    {
	// The extra j++ makes the outer loop step by two, giving passes at j = 1, 3, 5, 7, 9. Five
	// passes are enough for a bubble sort of six pairs.
	for (int j = 1; j < 11; j++)
	{
	    // With the i++ in the body, i takes 54, 56, 58, 60, 62, so each step compares one time
	    // with the next pair's time. For example, times 900 at 54 and 600 at 56 swap, and their
	    // modes at 55 and 57 swap with them. The strict > leaves equal times in their order.
	    for (int i = 54; i < 64; i++)
	    {
		if (SCHEDULE[i] > SCHEDULE[i + 2])
		{
		    long hodnotacasu = SCHEDULE[i + 2];
		    long hodnotarezimu = SCHEDULE[i + 3];
		    SCHEDULE[i + 2] = SCHEDULE[i];
		    SCHEDULE[i] = hodnotacasu;
		    SCHEDULE[i + 3] = SCHEDULE[i + 1];
		    SCHEDULE[i + 1] = hodnotarezimu;
		}
		i++;
	    }
	    j++;
	}
	for (int k = 1; k < 11; k++)
	{
	    for (int i = 66; i < 76; i++)
	    {
		if (SCHEDULE[i] > SCHEDULE[i + 2])
		{
		    long hodnotacasu = SCHEDULE[i + 2];
		    long hodnotarezimu = SCHEDULE[i + 3];
		    SCHEDULE[i + 2] = SCHEDULE[i];
		    SCHEDULE[i] = hodnotacasu;
		    SCHEDULE[i + 3] = SCHEDULE[i + 1];
		    SCHEDULE[i + 1] = hodnotarezimu;
		}
		i++;
	    }
	    k++;
	}
	for (int l = 1; l < 11; l++)
	{
	    for (int i = 78; i < 88; i++)
	    {
		if (SCHEDULE[i] > SCHEDULE[i + 2])
		{
		    long hodnotacasu = SCHEDULE[i + 2];
		    long hodnotarezimu = SCHEDULE[i + 3];
		    SCHEDULE[i + 2] = SCHEDULE[i];
		    SCHEDULE[i] = hodnotacasu;
		    SCHEDULE[i + 3] = SCHEDULE[i + 1];
		    SCHEDULE[i + 1] = hodnotarezimu;
		}
		i++;
	    }
	    l++;
	}
	for (int m = 1; m < 11; m++)
	{
	    for (int i = 90; i < 100; i++)
	    {
		if (SCHEDULE[i] > SCHEDULE[i + 2])
		{
		    long hodnotacasu = SCHEDULE[i + 2];
		    long hodnotarezimu = SCHEDULE[i + 3];
		    SCHEDULE[i + 2] = SCHEDULE[i];
		    SCHEDULE[i] = hodnotacasu;
		    SCHEDULE[i + 3] = SCHEDULE[i + 1];
		    SCHEDULE[i + 1] = hodnotarezimu;
		}
		i++;
	    }
	    m++;
	}
	for (int n = 1; n < 11; n++)
	{
	    for (int i = 102; i < 112; i++)
	    {
		if (SCHEDULE[i] > SCHEDULE[i + 2])
		{
		    long hodnotacasu = SCHEDULE[i + 2];
		    long hodnotarezimu = SCHEDULE[i + 3];
		    SCHEDULE[i + 2] = SCHEDULE[i];
		    SCHEDULE[i] = hodnotacasu;
		    SCHEDULE[i + 3] = SCHEDULE[i + 1];
		    SCHEDULE[i + 1] = hodnotarezimu;
		}
		i++;
	    }
	    n++;
	}
	for (int o = 1; o < 11; o++)
	{
	    for (int i = 114; i < 124; i++)
	    {
		if (SCHEDULE[i] > SCHEDULE[i + 2])
		{
		    long hodnotacasu = SCHEDULE[i + 2];
		    long hodnotarezimu = SCHEDULE[i + 3];
		    SCHEDULE[i + 2] = SCHEDULE[i];
		    SCHEDULE[i] = hodnotacasu;
		    SCHEDULE[i + 3] = SCHEDULE[i + 1];
		    SCHEDULE[i + 1] = hodnotarezimu;
		}
		i++;
	    }
	    o++;
	}
	for (int p = 1; p < 11; p++)
	{
	    // This last block reads and writes up to SCHEDULE[137].
	    for (int i = 126; i < 136; i++)
	    {
		if (SCHEDULE[i] > SCHEDULE[i + 2])
		{
		    long hodnotacasu = SCHEDULE[i + 2];
		    long hodnotarezimu = SCHEDULE[i + 3];
		    SCHEDULE[i + 2] = SCHEDULE[i];
		    SCHEDULE[i] = hodnotacasu;
		    SCHEDULE[i + 3] = SCHEDULE[i + 1];
		    SCHEDULE[i + 1] = hodnotarezimu;
		}
		i++;
	    }
	    p++;
	}
    }

    /// <summary>
    /// Each allowed-mode box sets one bit of 45 when checked and clears it when unchecked; Comfort
    /// uses bit 1.
    /// </summary>
    private void Chb_PresenceMode_Allowed_Comfort_CheckedChanged(object sender, EventArgs e)
    {
	if (allowwrite)
	{
	    if (Chb_PresenceMode_Allowed_Comfort.Checked)
	    {
		SetMaskValue(1L, 1L, 45);
	    }
	    else
	    {
		SetMaskValue(1L, 0L, 45);
	    }
	}
    }

    private void Chb_PresenceMode_Allowed_Precomfort_CheckedChanged(object sender, EventArgs e)
    {
	if (allowwrite)
	{
	    if (Chb_PresenceMode_Allowed_Precomfort.Checked)
	    {
		SetMaskValue(2L, 2L, 45);
	    }
	    else
	    {
		SetMaskValue(2L, 0L, 45);
	    }
	}
    }

    private void Chb_PresenceMode_Allowed_Economy_CheckedChanged(object sender, EventArgs e)
    {
	if (allowwrite)
	{
	    if (Chb_PresenceMode_Allowed_Economy.Checked)
	    {
		SetMaskValue(4L, 4L, 45);
	    }
	    else
	    {
		SetMaskValue(4L, 0L, 45);
	    }
	}
    }

    /// <summary>
    /// Day, Night and Depression use bits 1, 2 and 4, the same bits as Comfort, Pre-comfort and
    /// Economy.
    /// </summary>
    private void Chb_PresenceMode_Allowed_Day_CheckedChanged(object sender, EventArgs e)
    {
	if (allowwrite)
	{
	    if (Chb_PresenceMode_Allowed_Day.Checked)
	    {
		SetMaskValue(1L, 1L, 45);
	    }
	    else
	    {
		SetMaskValue(1L, 0L, 45);
	    }
	}
    }

    private void Chb_PresenceMode_Allowed_Night_CheckedChanged(object sender, EventArgs e)
    {
	if (allowwrite)
	{
	    if (Chb_PresenceMode_Allowed_Night.Checked)
	    {
		SetMaskValue(2L, 2L, 45);
	    }
	    else
	    {
		SetMaskValue(2L, 0L, 45);
	    }
	}
    }

    private void Chb_PresenceMode_Allowed_Depression_CheckedChanged(object sender, EventArgs e)
    {
	if (allowwrite)
	{
	    if (Chb_PresenceMode_Allowed_Depression.Checked)
	    {
		SetMaskValue(4L, 4L, 45);
	    }
	    else
	    {
		SetMaskValue(4L, 0L, 45);
	    }
	}
    }

    /// <summary>
    /// Auto and Party use bits 8 and 16 of 45.
    /// </summary>
    private void Chb_PresenceMode_Allowed_Auto_CheckedChanged(object sender, EventArgs e)
    {
	if (allowwrite)
	{
	    if (Chb_PresenceMode_Allowed_Auto.Checked)
	    {
		SetMaskValue(8L, 8L, 45);
	    }
	    else
	    {
		SetMaskValue(8L, 0L, 45);
	    }
	}
    }

    private void Chb_PresenceMode_Allowed_Party_CheckedChanged(object sender, EventArgs e)
    {
	if (allowwrite)
	{
	    if (Chb_PresenceMode_Allowed_Party.Checked)
	    {
		SetMaskValue(16L, 16L, 45);
	    }
	    else
	    {
		SetMaskValue(16L, 0L, 45);
	    }
	}
    }

    /// <summary>
    /// Each set-mode radio writes a whole value to 22: 0x8000 plus a single mode bit. Only the
    /// radio that becomes checked writes; the radio being unchecked in the same group also fires,
    /// but does nothing.
    /// </summary>
    private void Rb_PresenceMode_SET_Comfort_CheckedChanged(object sender, EventArgs e)
    {
	if (allowwrite)
	{
	    if (Rb_PresenceMode_SET_Comfort.Checked)
	    {
		    // Presence Mode Comfort
		    SetMaskValue(65535L, 0b1000000000000001, 22);
	    }
	}
    }

    private void Rb_PresenceMode_SET_Precomfort_CheckedChanged(object sender, EventArgs e)
    {
	if ((allowwrite) && (Rb_PresenceMode_SET_Precomfort.Checked))
	    {
		    	// Presence Mode Pre-Comfort
		    SetMaskValue(65535L, 0b1000000000000010, 22);
	    }
    }

    private void Rb_PresenceMode_SET_Economy_CheckedChanged(object sender, EventArgs e)
    {
	if ((allowwrite) && (Rb_PresenceMode_SET_Economy.Checked))
	    {
		    	// Presence Mode Economy
		    SetMaskValue(1048575L, 0b1000000000000100, 22);
	    }
    }

    /// <summary>
    /// Day, Night and Depression write the same values as Comfort, Pre-comfort and Economy.
    /// </summary>
    private void Rb_PresenceMode_SET_Day_CheckedChanged(object sender, EventArgs e)
    {
	if ((allowwrite) && (Rb_PresenceMode_SET_Day.Checked))
	    {
		    	// Presence Mode Comfort
		    SetMaskValue(65535L, 0b1000000000000001, 22);
	    }
    }

    private void Rb_PresenceMode_SET_Night_CheckedChanged(object sender, EventArgs e)
    {
	if ((allowwrite) && (Rb_PresenceMode_SET_Night.Checked))
	    {
		    	// Presence Mode Pre-Comfort
		    SetMaskValue(65535L, 0b1000000000000010, 22);
	    }
    }

    private void Rb_PresenceMode_SET_Depression_CheckedChanged(object sender, EventArgs e)
    {
	if ((allowwrite) && (Rb_PresenceMode_SET_Depression.Checked))
	    {
		    	// Presence Mode Economy
		    SetMaskValue(65535L, 0b1000000000000100, 22);
	    }
    }

    /// <summary>
    /// Auto writes 0x8008 and Party, below, writes 0x8010.
    /// </summary>
    private void Rb_PresenceMode_SET_Auto_CheckedChanged(object sender, EventArgs e)
    {
	if ((allowwrite) && (Rb_PresenceMode_SET_Auto.Checked))
	    {
		    	// Presence Mode Auto
		    SetMaskValue(65535L, 0b1000000000001000, 22);
	    }
    }

    private void Rb_PresenceMode_SET_Party_CheckedChanged(object sender, EventArgs e)
    {
	if ((allowwrite) && (Rb_PresenceMode_SET_Party.Checked))
	    {
		    	// Presence Mode Party
		    SetMaskValue(65535L, 0b1000000000010000, 22);
	    }
    }

    /// <summary>
    /// Edit-mode boxes set or clear bits 1, 2, 4 and 8 of 44, one bit per box.
    /// </summary>
    private void Chb_EditModes_TempCorrection_CheckedChanged(object sender, EventArgs e)
    {
	if (allowwrite)
	{
	    if (Chb_EditModes_TempCorrection.Checked)
	    {
		SetMaskValue(1L, 1L, 44);
	    }
	    else
	    {
		SetMaskValue(1L, 0L, 44);
	    }
	}
    }

    private void Chb_EditModes_DayTemp_CheckedChanged(object sender, EventArgs e)
    {
	if (allowwrite)
	{
	    if (Chb_EditModes_DayTemp.Checked)
	    {
		SetMaskValue(2L, 2L, 44);
	    }
	    else
	    {
		SetMaskValue(2L, 0L, 44);
	    }
	}
    }

    private void Chb_EditModes_NightTemp_CheckedChanged(object sender, EventArgs e)
    {
	if (allowwrite)
	{
	    if (Chb_EditModes_NightTemp.Checked)
	    {
		SetMaskValue(4L, 4L, 44);
	    }
	    else
	    {
		SetMaskValue(4L, 0L, 44);
	    }
	}
    }

    private void Chb_EditModes_DepressTemp_CheckedChanged(object sender, EventArgs e)
    {
	if (allowwrite)
	{
	    if (Chb_EditModes_DepressTemp.Checked)
	    {
		SetMaskValue(8L, 8L, 44);
	    }
	    else
	    {
		SetMaskValue(8L, 0L, 44);
	    }
	}
    }
}
