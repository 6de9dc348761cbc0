/*
 * Loads device settings into the form's tabs and sends a clock time to the device. Each reading
 * method calls CreateAndRegisterVariables100 (or CreateAndRegisterVariables) to choose what to
 * fetch, then calls mDriver.UpdateItem(mStatusItem). It then reads the result from m100Variables
 * (or mStatus) as a 64-bit integer and maps single bits, low bytes and high bytes onto radio
 * buttons, check boxes and text boxes. The tab-change handlers pick the reading method for the
 * shown tab and hold allowwrite false while controls are filled. TimeSynchronize packs time and
 * date into BCD words and writes them through SetMaskValue, pausing ReadingTimer meanwhile.
 */
using System;

namespace Caldelio{
public partial class Form_id_0506_fw_0112 : System.Windows.Forms.Form {
/// <summary>
/// Fills the presence-mode radio buttons in two passes: the value read with 45 decides which
/// buttons and picture boxes are enabled, and the value read with 22 decides which are checked.
/// Each bit drives a pair of buttons, so bit 1 covers both Day and Comfort. For example, a value of
/// 5 enables the bit-1 and bit-4 groups and disables the rest.
/// </summary>
private void setmodes(){
CreateAndRegisterVariables100(45, 1);
mDriver.UpdateItem(mStatusItem);
ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes e;
// The second pass reads index 0 again after a new CreateAndRegisterVariables100 call, so this
// value is fully used up before that call.
long i = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[0]).GetInt64((ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection)0, out e, 
    (ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation)2);
if(( i &1L )>0){
Rb_PresenceMode_SET_Day.Enabled=true;
pictureBox29.Enabled=true;
pictureBox28.Enabled=true;
pictureBox30.Enabled=true;
Rb_PresenceMode_SET_Comfort.Enabled=true;
pictureBox4.Enabled=true;
pictureBox1.Enabled=true;
}
else{
Rb_PresenceMode_SET_Day.Enabled=false;
pictureBox29.Enabled=false;
pictureBox28.Enabled=false;
pictureBox30.Enabled=false;
Rb_PresenceMode_SET_Comfort.Enabled=false;
pictureBox4.Enabled=false;
pictureBox1.Enabled=false;
}
if(( i &2L )>0){
Rb_PresenceMode_SET_Night.Enabled=true;
pictureBox27.Enabled=true;
pictureBox26.Enabled=true;
pictureBox20.Enabled=true;
Rb_PresenceMode_SET_Precomfort.Enabled=true;
pictureBox3.Enabled=true;
}
else{
Rb_PresenceMode_SET_Night.Enabled=false;
pictureBox27.Enabled=false;
pictureBox26.Enabled=false;
pictureBox20.Enabled=false;
Rb_PresenceMode_SET_Precomfort.Enabled=false;
pictureBox3.Enabled=false;
}
if(( i &4L )>0){
Rb_PresenceMode_SET_Depression.Enabled=true;
pictureBox9.Enabled=true;
Rb_PresenceMode_SET_Economy.Enabled=true;
pictureBox2.Enabled=true;
}
else{
Rb_PresenceMode_SET_Depression.Enabled=false;
pictureBox9.Enabled=false;
Rb_PresenceMode_SET_Economy.Enabled=false;
pictureBox2.Enabled=false;
}
if(( i &8L )>0){
Rb_PresenceMode_SET_Auto.Enabled=true;
pictureBox8.Enabled=true;
}
else{
Rb_PresenceMode_SET_Auto.Enabled=false;
pictureBox8.Enabled=false;
}
if(( i &16L )>0){
Rb_PresenceMode_SET_Party.Enabled=true;
pictureBox7.Enabled=true;
pictureBox6.Enabled=true;
pictureBox5.Enabled=true;
}
else{
Rb_PresenceMode_SET_Party.Enabled=false;
pictureBox7.Enabled=false;
pictureBox6.Enabled=false;
pictureBox5.Enabled=false;
}
// Every bit here both sets and clears, so a clear bit unchecks both buttons of its pair even when
// they are enabled.
CreateAndRegisterVariables100(22, 1);
mDriver.UpdateItem(mStatusItem);
i = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[0]).GetInt64((ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection)0, out e, 
    (ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation)2);
if(( i &1L )>0){
Rb_PresenceMode_SET_Comfort.Checked=true;
Rb_PresenceMode_SET_Day.Checked=true;
}
else{
Rb_PresenceMode_SET_Comfort.Checked=false;
Rb_PresenceMode_SET_Day.Checked=false;
}
if(( i &2L )>0){
Rb_PresenceMode_SET_Precomfort.Checked=true;
Rb_PresenceMode_SET_Night.Checked=true;
}
else{
Rb_PresenceMode_SET_Precomfort.Checked=false;
Rb_PresenceMode_SET_Night.Checked=false;
}
if(( i &4L )>0){
Rb_PresenceMode_SET_Economy.Checked=true;
Rb_PresenceMode_SET_Depression.Checked=true;
}
else{
Rb_PresenceMode_SET_Economy.Checked=false;
Rb_PresenceMode_SET_Depression.Checked=false;
}
if(( i &8L )>0){
Rb_PresenceMode_SET_Auto.Checked=true;
}
else{
Rb_PresenceMode_SET_Auto.Checked=false;
}
if(( i &16L )>0){
Rb_PresenceMode_SET_Party.Checked=true;
}
else{
Rb_PresenceMode_SET_Party.Checked=false;
}
}
/// <summary>
/// Shows the same value setmodes uses for enabling (read with 45) as check boxes, with the same
/// bit-to-pair mapping, so a mode checked here is one whose buttons setmodes enables.
/// </summary>
void allowedmodes(){
CreateAndRegisterVariables100(45, 1);
mDriver.UpdateItem(mStatusItem);
ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes e;
long i = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[0]).GetInt64((ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection)0, out e, 
    (ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation)2);
if(( i &1L )>0){
Chb_PresenceMode_Allowed_Comfort.Checked=true;
Chb_PresenceMode_Allowed_Day.Checked=true;
}
else{
Chb_PresenceMode_Allowed_Comfort.Checked=false;
Chb_PresenceMode_Allowed_Day.Checked=false;
}
if(( i &2L )>0){
Chb_PresenceMode_Allowed_Night.Checked=true;
Chb_PresenceMode_Allowed_Precomfort.Checked=true;
}
else{
Chb_PresenceMode_Allowed_Night.Checked=false;
Chb_PresenceMode_Allowed_Precomfort.Checked=false;
}
if(( i &4L )>0){
Chb_PresenceMode_Allowed_Depression.Checked=true;
Chb_PresenceMode_Allowed_Economy.Checked=true;
}
else{
Chb_PresenceMode_Allowed_Depression.Checked=false;
Chb_PresenceMode_Allowed_Economy.Checked=false;
}
if(( i &8L )>0){
Chb_PresenceMode_Allowed_Auto.Checked=true;
}
else{
Chb_PresenceMode_Allowed_Auto.Checked=false;
}
if(( i &16L )>0){
Chb_PresenceMode_Allowed_Party.Checked=true;
}
else{
Chb_PresenceMode_Allowed_Party.Checked=false;
}
}
/// <summary>
/// Maps eleven bits of the value read with 44, from bit value 1 up to 1024, to one check box each;
/// higher bits are ignored. Example: 0x181 checks TempCorrection, Time and PresenceMode.
/// </summary>
void allowedoperationsmodes(){
CreateAndRegisterVariables100(44, 1);
mDriver.UpdateItem(mStatusItem);
ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes e;
long i = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[0]).GetInt64((ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection)0, out e, 
    (ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation)2);
if(( i &1L )>0){
Chb_EditModes_TempCorrection.Checked=true;
}
else{
Chb_EditModes_TempCorrection.Checked=false;
}
if(( i &2L )>0){
Chb_EditModes_DayTemp.Checked=true;
}
else{
Chb_EditModes_DayTemp.Checked=false;
}
if(( i &4L )>0){
Chb_EditModes_NightTemp.Checked=true;
}
else{
Chb_EditModes_NightTemp.Checked=false;
}
if(( i &8L )>0){
Chb_EditModes_DepressTemp.Checked=true;
}
else{
Chb_EditModes_DepressTemp.Checked=false;
}
if(( i &16L )>0){
Chb_EditModes_CoolingDayTemp.Checked=true;
}
else{
Chb_EditModes_CoolingDayTemp.Checked=false;
}
if(( i &32L )>0){
Chb_EditModes_CoolingNightTemp.Checked=true;
}
else{
Chb_EditModes_CoolingNightTemp.Checked=false;
}
if(( i &64L )>0){
Chb_EditModes_CoolingDepressTemp.Checked=true;
}
else{
Chb_EditModes_CoolingDepressTemp.Checked=false;
}
if(( i &128L )>0){
Chb_EditModes_Time.Checked=true;
}
else{
Chb_EditModes_Time.Checked=false;
}
if(( i &256L )>0){
Chb_EditModes_PresenceMode.Checked=true;
}
else{
Chb_EditModes_PresenceMode.Checked=false;
}
if(( i &512L )>0){
Chb_EditModes_FanMode.Checked=true;
}
else{
Chb_EditModes_FanMode.Checked=false;
}
if(( i &1024L )>0){
Chb_EditModes_TimeProgram.Checked=true;
}
else{
Chb_EditModes_TimeProgram.Checked=false;
}
}
/// <summary>
/// Saves allowwrite, clears it while reading, then puts back the saved value, so it leaves
/// allowwrite as it found it. Only bit 1 of the value read with 25 is used. When set, groupBox10
/// and groupBox13 are enabled and groupBox9 and groupBox12 disabled; when clear, the reverse, so
/// exactly one of each pair is enabled.
/// </summary>
void presencemode(){
bool previousAllowWrite = allowwrite;
allowwrite = false;
CreateAndRegisterVariables100(25, 1);
mDriver.UpdateItem(mStatusItem);
ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes e;
long i = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[0]).GetInt64((ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection)0, out e, 
    (ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation)2);
if(( i &1L )>0){
groupBox10.Enabled=true;
groupBox9.Enabled=false;
groupBox13.Enabled=true;
groupBox12.Enabled=false;
}
else{
groupBox9.Enabled=true;
groupBox10.Enabled=false;
groupBox12.Enabled=true;
groupBox13.Enabled=false;
}
allowwrite = previousAllowWrite;
}
/// <summary>
/// Fills the input tab from three reads. The value read with 25 gives the DI1/DI2 texts from bits
/// 256 to 2048. The mStatus value after CreateAndRegisterVariables(37) gives Log(0) or Log(1) for
/// each latch, and the mStatus value after CreateAndRegisterVariables(30) can then replace that
/// text with Disabled.
/// </summary>
void inputss(){
CreateAndRegisterVariables100(25, 1);
mDriver.UpdateItem(mStatusItem);
ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes e;
long i = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[0]).GetInt64((ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection)0, out e, 
    (ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation)2);
if(( i &256L )>0){
Cb_Inputs_DI1_regulation.Text="Regulation enable";
}
else{
Cb_Inputs_DI1_regulation.Text="Regulation disable";
}
if(( i &512L )>0){
Cb_Inputs_DI2_regulation.Text="Regulation enable";
}
else{
Cb_Inputs_DI2_regulation.Text="Regulation disable";
}
if(( i &1024L )>0){
Cb_Inputs_DI1_NormalState.Text="Normally open";
}
else{
Cb_Inputs_DI1_NormalState.Text="Normally close";
}
if(( i &2048L )>0){
Cb_Inputs_DI2_NormalState.Text="Normally open";
}
else{
Cb_Inputs_DI2_NormalState.Text="Normally close";
}
CreateAndRegisterVariables(37);
mDriver.UpdateItem(mStatusItem);
// This read and the next use mStatus instead of m100Variables, following
// CreateAndRegisterVariables rather than the 100 variant.
i = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)mStatus).GetInt64((ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection)0, out e, 
    (ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation)2);
if(( i &1L )==0){
Cb_Digital_LatchStateDI1Enabled.Text="Log(0)";
}
if(( i &1L )>0){
Cb_Digital_LatchStateDI1Enabled.Text="Log(1)";
}
if(( i &2L )==0){
Cb_Digital_LatchStateDI2Enabled.Text="Log(0)";
}
if(( i &2L )>0){
Cb_Digital_LatchStateDI2Enabled.Text="Log(1)";
}
// Must run after the latch texts above: a clear bit here replaces the Log(...) text with Disabled
// and turns the matching clear button off. A set bit keeps the Log text and enables the button.
CreateAndRegisterVariables(30);
mDriver.UpdateItem(mStatusItem);
i = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)mStatus).GetInt64((ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection)0, out e, 
    (ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation)2);
if(( i &1L )==0){
Cb_Digital_LatchStateDI1Enabled.Text="Disabled";
Bt_Digital_LatchDI1Clear.Enabled=false;
}
else{
Bt_Digital_LatchDI1Clear.Enabled=true;
}
if(( i &2L )==0){
Cb_Digital_LatchStateDI2Enabled.Text="Disabled";
Bt_Digital_LatchDI2Clear.Enabled=false;
}
else{
Bt_Digital_LatchDI2Clear.Enabled=true;
}
}
/// <summary>
/// Fills the controller-settings controls from three reads: four values with 25, eight with 36 and
/// one with 147. Most radio-button pairs are set by making only the matching button true; the other
/// button of the pair is not touched here.
/// </summary>
void regulatorsett(){
CreateAndRegisterVariables100(25, 4);
mDriver.UpdateItem(mStatusItem);
ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes e;
long i = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[0]).GetInt64((ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection)0, out e, 
    (ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation)2);
// Only the quality of the first read is checked. On Bad, a message is shown and the method returns
// before any control changes, so the tab keeps its earlier contents.
if((e.Quality & ESG.RcWare.SCADA.Runtime.Shared.Data.ValueQuality.Bad) == ESG.RcWare.SCADA.Runtime.Shared.Data.ValueQuality.Bad){
System.Windows.Forms.MessageBox.Show("Read error!", "Read error!", System.Windows.Forms.MessageBoxButtons.OK);
return;
}
if(( i &1L )>0){
Rb_ControllerSettings_PresenceMode_Residential.Checked=true;
}
else{
Rb_ControllerSettings_PresenceMode_Hotel.Checked=true;
}
if(( i &2L )>0){
Rb_ControllerSettings_TempCorr_Absolute.Checked=true;
}
else{
Rb_ControllerSettings_TempCorr_Relative.Checked=true;
}
if(( i &4L )>0){
Rb_ControllerSettings_StopFanWhenHeating_Enable.Checked=true;
}
else{
Rb_ControllerSettings_StopFanWhenHeating_Disable.Checked=true;
}
if(( i &8L )>0){
Rb_ControllerSettings_StopFanWhenCooling_Enable.Checked=true;
}
else{
Rb_ControllerSettings_StopFanWhenCooling_Disable.Checked=true;
}
// Fan stages come from bits 16 and 32 together: neither set gives 3, 16 gives 2, 32 gives 1. If
// both are set, stage 2 is checked first and stage 1 last.
if(( i &48L )==0){
Rb_ControllerSettings_NumberFanStage_3.Checked=true;
}
if(( i &16L )>0){
Rb_ControllerSettings_NumberFanStage_2.Checked=true;
}
if(( i &32L )>0){
Rb_ControllerSettings_NumberFanStage_1.Checked=true;
}
if(( i &64L )>0){
Rb_ControllerSettings_ValveExercise_On.Checked=true;
}
else{
Rb_ControllerSettings_ValveExercise_Off.Checked=true;
}
if(( i &128L )>0){
Rb_ControllerSettings_ValvePolarity_NO.Checked=true;
}
else{
Rb_ControllerSettings_ValvePolarity_NC.Checked=true;
}
i = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[1]).GetInt64((ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection)0, out e, 
    (ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation)2);
// The value is in tenths: 25 shows as 2.5.
var m = System.Convert.ToDouble(i) / 10.0;
Tb_ControllerSettings_PBand.Text=string.Format("{0:F1}",m);
i = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[2]).GetInt64((ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection)0, out e, 
    (ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation)2);
// Shown as a whole number with no scaling.
Tb_ControllerSettings_Iconst.Text=string.Format("{0:F0}",i);
i = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[3]).GetInt64((ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection)0, out e, 
    (ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation)2);
if(( i &1L )>0){
Rb_ControllerSettings_AutoResetFan_Enable.Checked=true;
}
else{
Rb_ControllerSettings_AutoResetFan_Disable.Checked=true;
}
// The slave-count box is editable only while the slave bit is clear.
if(( i &2L )>0){
Rb_ControllerSettings_Slave_Enable.Checked=true;
Tb_ControllerSettings_NumberOfSlave.Enabled=false;
}
else{
Rb_ControllerSettings_Slave_Disable.Checked=true;
Tb_ControllerSettings_NumberOfSlave.Enabled=true;
}
if(( i &4L )>0){
Rb_ControllerSettings_DI2AlarmFunction_Enable.Checked=true;
}
else{
Rb_ControllerSettings_DI2AlarmFunction_Disable.Checked=true;
}
if(( i &8L )>0){
Rb_ControllerSettings_ResetTempCorrection_Enable.Checked=true;
}
else{
Rb_ControllerSettings_ResetTempCorrection_Disable.Checked=true;
}
if(( i &16L )>0){
Rb_ControllerSettings_RegulationType_OnOff.Checked=true;
}
else{
Rb_ControllerSettings_RegulationType_PI.Checked=true;
}
if(( i &32L )>0){
Rb_ControllerSettings_ValvePolarityDO2_NO.Checked=true;
}
else{
Rb_ControllerSettings_ValvePolarityDO2_NC.Checked=true;
}
if(( i &64L )>0){
Rb_SettingsStates_InputLevel_Physical.Checked=true;
}
else{
Rb_SettingsStates_InputLevel_Logical.Checked=true;
}
if(( i &128L )>0){
Rb_ControllerType_FancoilType_4pipe.Checked=true;
}
else{
Rb_ControllerType_FancoilType_2pipe.Checked=true;
}
// Bits 8-15 hold the slave count, separate from the flag bits in the low byte. For example, 0x0382
// gives 3, with bits 2 and 128 also set.
Tb_ControllerSettings_NumberOfSlave.Text=System.Convert.ToString(( i &65280L )>>8);
CreateAndRegisterVariables100(36, 8);
mDriver.UpdateItem(mStatusItem);
i = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[0]).GetInt64((ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection)0, out e, 
    (ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation)2);
// The cast keeps the low 16 bits as a signed value, so a negative correction keeps its sign: 65526
// (0xFFF6) becomes -10 and shows as -0.10.
long n = (short)i;
var p = System.Convert.ToDouble(n) / 100.0;
Tb_ControllerSettings_TempSensorCorr.Text=string.Format("{0:F2}",p);
i = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[1]).GetInt64((ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection)0, out e, 
    (ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation)2);
// Only the high byte is shown, as a whole number: 0x0A00 shows 10.
Tb_ControllerSettings_PresenceOffDelay.Text=System.Convert.ToString(( i &65280L )>>8);
i = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[2]).GetInt64((ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection)0, out e, 
    (ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation)2);
long s = i;
// One value holds two settings: the low byte in hundredths for the temperature step and the high
// byte, unscaled, for the time-schedule step. Example: 0x0F32 gives 0.50 and 15.
var v = System.Convert.ToDouble(s & 255L) / 100.0;
Tb_ControllerSettings_TemperatureStep.Text=string.Format("{0:F2}",v);
long x = i;
var y = System.Convert.ToDouble((x &65280L)>>8);
Tb_ControllerSettings_TimeSchedStep.Text=string.Format("{0:F0}",y);
i = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[4]).GetInt64((ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection)0, out e, 
    (ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation)2);
// All five boxes are cleared first, so only bits set in this value end up checked.
Chb_ControllerSettings_ShowMode_Temp.Checked=false;
Chb_ControllerSettings_ShowMode_OutTemp.Checked=false;
Chb_ControllerSettings_ShowMode_Time.Checked=false;
Chb_ControllerSettings_ShowMode_TempCorr.Checked=false;
Chb_ControllerSettings_ShowMode_Humidity.Checked=false;
if(( i &1L )>0){
Chb_ControllerSettings_ShowMode_Temp.Checked=true;
}
if(( i &2L )>0){
Chb_ControllerSettings_ShowMode_OutTemp.Checked=true;
}
if(( i &4L )>0){
Chb_ControllerSettings_ShowMode_Time.Checked=true;
}
if(( i &8L )>0){
Chb_ControllerSettings_ShowMode_TempCorr.Checked=true;
}
if(( i &16L )>0){
Chb_ControllerSettings_ShowMode_Humidity.Checked=true;
}
long @as = i;
// The high byte is scaled up by 10: a byte of 6 shows as 60.
var by = System.Convert.ToDouble((@as &65280L)>>8)*10.0;
Tb_ControllerSettings_FanStartDelay.Text=string.Format("{0:F0}",by);
i = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[5]).GetInt64((ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection)0, out e, 
    (ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation)2);
long @do = i;
// The low byte is in tenths and is formatted with one decimal, so 15 shows as 1.5.
var ea = System.Convert.ToDouble(@do & 255L) / 10.0;
Tb_ControllerSettings_ShowTime.Text=string.Format("{0:F1}",ea);
long eb = i;
// The high byte of the same value is shown unscaled.
var ec = System.Convert.ToDouble((eb &65280L)>>8);
Tb_ControllerSettings_EditReturnTime.Text=string.Format("{0:F0}",ec);
i = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[6]).GetInt64((ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection)0, out e, 
    (ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation)2);
// A low byte of 0, 1 or 2 picks the quick-edit mode; any other low byte checks none of the three
// buttons and leaves them as they were.
if(( i &255L )==0){
Rb_ControllerSettings_QuickEditMode_None.Checked=true;
}
if(( i &255L )==1){
Rb_ControllerSettings_QuickEditMode_Presence.Checked=true;
}
if(( i &255L )==2){
Rb_ControllerSettings_QuickEditMode_Fan.Checked=true;
}
long ed = i;
// The high byte, unscaled, is the change-over period.
var ee = System.Convert.ToDouble((ed &65280L)>>8);
Tb_ControllerSettings_ChangeOverPeriod.Text=string.Format("{0:F0}",ee);
i = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[7]).GetInt64((ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection)0, out e, 
    (ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation)2);
long ef = i;
// Both bytes are in tenths: 0x1E0A gives a long-push time of 1.0 and a super-long-push time of
// 3.0.
var eg = System.Convert.ToDouble(ef & 255L) / 10.0;
Tb_ControllerSettings_LongPushTime.Text=string.Format("{0:F1}",eg);
long eh = i;
var ei = System.Convert.ToDouble((eh &65280L)>>8) / 10.0;
Tb_ControllerSettings_SuperLongPushTime.Text=string.Format("{0:F1}",ei);
// The last read uses 147. These three boxes are assigned straight from their bits, so each is both
// set and cleared.
CreateAndRegisterVariables100(147, 1);
mDriver.UpdateItem(mStatusItem);
i = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[0]).GetInt64((ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection)0, out e, 
    (ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation)2);
Chb_ControllerSettings_Regulation_SplitAO1.Checked=( i &1L )>0;
Chb_ControllerSettings_Regulation_SplitAO2.Checked=( i &2L )>0;
Chb_ControllerSettings_Regulation_ExternalTemp.Checked=( i &4L )>0;
}
/// <summary>
/// Runs the reader for the newly selected tab. Around each read allowwrite is set false before and
/// true after, so it ends true whatever it was. Tab 2 calls temperature() without touching
/// allowwrite, and tabs 7 and 8 both load the controller settings.
/// </summary>
private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e){
if(tabControl1.SelectedIndex==0){
allowwrite = false;
// On the first tab the group boxes load first, then the allowed modes, then the enabled and
// checked state of the set-mode buttons. allowedmodes and setmodes each do their own read with 45.
presencemode();
allowedmodes();
setmodes();
allowwrite = true;
}
if(tabControl1.SelectedIndex==1){
allowwrite = false;
allowedoperationsmodes();
allowwrite = true;
}
if(tabControl1.SelectedIndex==2){
temperature();
}
if(tabControl1.SelectedIndex==3){
allowwrite = false;
inputss();
allowwrite = true;
}
if(tabControl1.SelectedIndex==4){
allowwrite = false;
outputs();
allowwrite = true;
}
if(tabControl1.SelectedIndex==5){
allowwrite = false;
serialport();
allowwrite = true;
}
if(tabControl1.SelectedIndex==6){
allowwrite = false;
fanmode();
allowwrite = true;
}
if(tabControl1.SelectedIndex==7){
allowwrite = false;
regulatorsett();
allowwrite = true;
}
if(tabControl1.SelectedIndex==8){
allowwrite = false;
regulatorsett();
allowwrite = true;
}
}
/// <summary>
/// Reloads only the shown sub-tab: allowed modes on tab 0 and set modes on tab 1, with allowwrite
/// held false during the read.
/// </summary>
private void tabControl2_SelectedIndexChanged(object sender, System.EventArgs e){
if(tabControl2.SelectedIndex==0){
allowwrite = false;
allowedmodes();
allowwrite = true;
}
if(tabControl2.SelectedIndex==1){
allowwrite = false;
setmodes();
allowwrite = true;
}
}
/// <summary>
/// Both sub-tabs reload through fanmode, so switching between them refreshes the same data.
/// </summary>
private void tabControl3_SelectedIndexChanged(object sender, System.EventArgs e){
if(tabControl3.SelectedIndex==0){
allowwrite = false;
fanmode();
allowwrite = true;
}
if(tabControl3.SelectedIndex==1){
allowwrite = false;
fanmode();
allowwrite = true;
}
}
/// <summary>
/// Writes the clock to the device as four BCD words, taken from the PC clock or from the entered
/// fields. The button and ReadingTimer are disabled and the form repainted first. The finally block
/// turns both back on at every exit, including after an exception.
/// </summary>
void TimeSynchronize()
{   BtSynchronize.Enabled=false;
    ReadingTimer.Enabled=false;
    this.Refresh();
    try
    {
    if (ChbSynchronizePCTime.Checked)
        {
        // DayOfWeek.ToString returns enum names, not localized text, so one of the seven tests
        // always matches: Monday is 1 and Sunday is 7.
        if (DateTime.Now.DayOfWeek.ToString()=="Monday") den=1;
        else if (DateTime.Now.DayOfWeek.ToString()=="Tuesday") den=2;
        else if (DateTime.Now.DayOfWeek.ToString()=="Wednesday") den=3;
        else if (DateTime.Now.DayOfWeek.ToString()=="Thursday") den=4;
        else if (DateTime.Now.DayOfWeek.ToString()=="Friday") den=5;
        else if (DateTime.Now.DayOfWeek.ToString()=="Saturday") den=6;
        else if (DateTime.Now.DayOfWeek.ToString()=="Sunday") den=7;
        // Packs minutes and seconds as BCD nibbles: minute tens in bits 12-15, minute units in
        // 8-11, second tens in 4-7, second units in 0-3. Example: 12:34 gives 0x1234. The time is
        // taken one second ahead, so 34 seconds is sent as 0x1235.
        DateTime ahead = DateTime.Now.AddSeconds(1);
        int data= ((ahead.Minute/10)<<12)+((ahead.Minute%10)<<8)+((ahead.Second/10)<<4)+(ahead.Second%10);
        // Each word is written as a pair: SetMaskValue(0x0001, 0x0001, 2), then the full 16-bit
        // value with mask 0xffff at its own target, then a pause. PC mode writes 48, 49, 51 and 50
        // in that order with 300 ms pauses.
        SetMaskValue(0x0001,0x0001,2);SetMaskValue(0xffff,data,48);System.Threading.Thread.Sleep(300);
        // The day number goes in the high byte and the BCD hour in the low byte: Wednesday at 9 h
        // gives 0x0309. The hour comes from DateTime.Now, not from the value one second ahead.
        data=(den<<8)+(((DateTime.Now.Hour/10)<<4)+DateTime.Now.Hour%10);
        SetMaskValue(0x0001,0x0001,2);SetMaskValue(0xffff,data,49);System.Threading.Thread.Sleep(300);
        // The year is taken from the PC clock in PC-time mode and stored as two BCD digits
        // counted from 2000. Example: 2024 gives 0x24.
        data =(((DateTime.Now.Year-2000)/10)<<4)+((DateTime.Now.Year-2000)%10);
        SetMaskValue(0x0001,0x0001,2);SetMaskValue(0xffff,data,51);System.Threading.Thread.Sleep(300);
        // Month in the high byte and day of month in the low byte, both BCD: 5 December gives
        // 0x1205.
        data=((DateTime.Now.Month/10)<<12)+((DateTime.Now.Month%10)<<8)+((DateTime.Now.Day/10)<<4)+((DateTime.Now.Day%10));
        SetMaskValue(0x0001,0x0001,2);SetMaskValue(0xffff,data,50);System.Threading.Thread.Sleep(300);
        }
    else
        {
        // Same layout as the PC-time branch, including the added second. Entered
        // values are not range-checked.
        TimeSpan entered = new TimeSpan(0, Convert.ToInt16(TbSynchronizeMinute.Text), Convert.ToInt16(TbSynchronizeSeconds.Text) + 1);
        // TimeSpan carries the added second into the minutes: 10 minutes 59 seconds becomes 11:00
        // and is sent as 0x1100.
        int data= ((entered.Minutes/10)<<12)+((entered.Minutes%10)<<8)+((entered.Seconds/10)<<4)+(entered.Seconds%10);
        SetMaskValue(0x0001,0x0001,2);SetMaskValue(0xffff,data,48);System.Threading.Thread.Sleep(300);
        // If the box text matches no day name, den is not assigned here and keeps its earlier
        // value.
        if (CbSynchronizeDay.Text=="Monday") den=1;
         else if (CbSynchronizeDay.Text=="Tuesday") den=2;
         else if (CbSynchronizeDay.Text=="Wednesday") den=3;
         else if (CbSynchronizeDay.Text=="Thursday") den=4;
         else if (CbSynchronizeDay.Text=="Friday") den=5;
         else if (CbSynchronizeDay.Text=="Saturday") den=6;
         else if (CbSynchronizeDay.Text=="Sunday") den=7;
        // Manual mode writes 48, 49, 50 and 51 in that order with 500 ms pauses. Convert.ToInt16
        // throws FormatException on empty or non-numeric text and OverflowException outside
        // -32768..32767; both are caught below.
        data=(den<<8)+(((Convert.ToInt16(TbSynchronizeHour.Text)/10)<<4)+Convert.ToInt16(TbSynchronizeHour.Text)%10);
        SetMaskValue(0x0001,0x0001,2);SetMaskValue(0xffff,data,49);System.Threading.Thread.Sleep(500);
        data=((Convert.ToInt16(TbSynchronizeMonth.Text)/10)<<12)+((Convert.ToInt16(TbSynchronizeMonth.Text)%10)<<8)+((Convert.ToInt16(TbSynchronizeDaynumber.Text)/10)<<4)+((Convert.ToInt16(TbSynchronizeDaynumber.Text)%10));
        SetMaskValue(0x0001,0x0001,2);SetMaskValue(0xffff,data,50);System.Threading.Thread.Sleep(500);
        data=(((Convert.ToInt16(TbSynchronizeYear.Text)-2000)/10)<<4)+((Convert.ToInt16(TbSynchronizeYear.Text)-2000)%10);
        SetMaskValue(0x0001,0x0001,2);SetMaskValue(0xffff,data,51);System.Threading.Thread.Sleep(500);
        }
    }
    catch (FormatException)
    {
        // Words written before the failing conversion have already gone through SetMaskValue; only
        // the remaining writes are skipped.
        System.Windows.Forms.MessageBox.Show("Only number", "Synchronize", System.Windows.Forms.MessageBoxButtons.OK);
    }
    catch (OverflowException)
    {
        System.Windows.Forms.MessageBox.Show("Only number", "Synchronize", System.Windows.Forms.MessageBoxButtons.OK);
    }
    finally
    {
        BtSynchronize.Enabled=true;
        ReadingTimer.Enabled=true;
    }
}
}}
