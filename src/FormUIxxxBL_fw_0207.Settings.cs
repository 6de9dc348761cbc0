/*
 * Event handlers of a Windows Forms settings form turn combo box, check box, radio button and text
 * box input into bit fields and pass them to SetValue and SetMaskValue, together with a target
 * field or a fixed number. The combo, check and radio handlers do nothing unless allowwrite is
 * true; the text box handlers skip that test. Text boxes follow a set order: Enter saves the
 * current text in the shared lastvalue field, then KeyDown on Return or Leave validates the entry,
 * scales it into shortvalue and writes it, or shows a message box and restores lastvalue. The
 * relay handlers rebuild the shared longvalue2, longvalue3 and longvalue4 words, and several
 * writes run between Monitor.Enter and Monitor.Exit on the form itself.
 */
#define DEBUGVIEW
#define DEBUG
#define TRACE

using System;
using System.Threading;
using System.Windows.Forms;
using System.Resources;
using System.Timers;

using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;

using System.Data.SqlClient;
using System.Data.OleDb;

using System.Xml.Serialization;

using System.IO.Ports;



using System.Threading;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using System;


using System.Timers;
using System.ComponentModel.Design;





namespace Caldelio
{
    public partial class FormUIxxxBL_fw_0207 : System.Windows.Forms.Form
    {


        #region Metody prvků

       


        /// <summary>
        /// Rebuilds the whole DO1 configuration from all three combo boxes, not only from the one
        /// that changed, so a successful run sends wait time, offline action and start action
        /// together. The start action and wait time handlers below run the same body.
        /// </summary>
        private void Cb_Digital_DO1_OfflineAction_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            //Metoda zavolaná po vybraní hodnoty v kombo boxu Digital_DO1-Offline action

            if (allowwrite == true)
            {
                // Takes the form's monitor so that this read-modify-write of the longvalue fields
                // is serialised with any other code that locks the same form object; the lock is
                // reentrant on the UI thread.
                System.Threading.Monitor.Enter(this);
                try
                {
                    // Puts the wait time into bits 8 to 15 of longvalue3, so "5" gives 5 << 8 =
                    // 0x500. The clear runs before the conversion, so non-numeric text throws with
                    // bits 8 to 15 already cleared in the field and reaches the catch before
                    // anything is sent. The shifted number is ORed without a mask, so a value
                    // above 255 also sets higher bits: 300 << 8 = 0x12C00.
                    longvalue3 = longvalue3 & ~0xFF00L; longvalue3 = longvalue3 | Convert.ToInt64(Cb_Digital_WaitTime.Text) << 8;
                    // Text comparisons are exact and case-sensitive, and text matching none of the
                    // three strings leaves every bit untouched. "None" clears bit 8 of longvalue2
                    // but leaves bit 0 of longvalue3 as it was.
                    if (Cb_Digital_DO1_OfflineAction.Text == "None") { longvalue2 = longvalue2 & ~0x100L; longvalue2 = longvalue2 | 0x0; }
                    // "Relay On" sets bit 8 (0x100) of longvalue2 and bit 0 of longvalue3. Bit 8
                    // marks that an offline action is chosen, and bit 0 chooses on.
                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay On") { longvalue2 = longvalue2 & ~0x100L; longvalue2 = longvalue2 | 0x100; longvalue3 = longvalue3 & ~0x1L; longvalue3 = longvalue3 | 0x1; }
                    // "Relay Off" sets the same marker bit 8 but clears bit 0, so the two relay
                    // choices differ only in bit 0 of longvalue3.
                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay Off") { longvalue2 = longvalue2 & ~0x100L; longvalue2 = longvalue2 | 0x100; longvalue3 = longvalue3 & ~0x1L; longvalue3 = longvalue3 | 0x0; }

                    // For the start action the roles are swapped inside longvalue4: bit 0 marks
                    // that an action is chosen and bit 8 chooses on or off. "None" clears bit 0
                    // and keeps bit 8 as it was.
                    if (Cb_Digital_DO1_StartAction.Text == "None") { longvalue4 = longvalue4 & ~0x1L; longvalue4 = longvalue4 | 0x0; }
                    // "Relay On" leaves longvalue4 with 0x101 in its two lowest used bits: the
                    // marker and the on bit.
                    if (Cb_Digital_DO1_StartAction.Text == "Relay On") { longvalue4 = longvalue4 & ~0x1L; longvalue4 = longvalue4 | 0x1; longvalue4 = longvalue4 & ~0x100L; longvalue4 = longvalue4 | 0x100; }
                    // "Relay Off" leaves 0x001: the marker is set and bit 8 is cleared.
                    if (Cb_Digital_DO1_StartAction.Text == "Relay Off") { longvalue4 = longvalue4 & ~0x1L; longvalue4 = longvalue4 | 0x1; longvalue4 = longvalue4 & ~0x100L; longvalue4 = longvalue4 | 0x0; }

                    // Sends the full longvalue3 and longvalue4 words, in that order, to relaystate
                    // and relaystart.
                    SetValue(longvalue3, relaystate);
                    SetValue(longvalue4, relaystart);
                    // Only bit 8 of longvalue2 is passed on, with 0x0100 as the first argument and
                    // either 0x100 or 0 as the second, so the rest of latchstate is not addressed
                    // here.
                    SetMaskValue(0x0100, longvalue2 & 0x0100, latchstate);
                }
                catch (Exception)
                {
                    // Any exception in the block lands here, most often a non-numeric wait time.
                    // Writes that ran before the exception are not undone.
                    string message = "Only numbers";
                    string caption = "Only numbers";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;

                    // Displays the MessageBox.
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                }
                // Sits after the catch, so the monitor is released both when the block finishes
                // and after the message box closes.
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Identical to the offline action handler, so choosing a start action also resends the
        /// wait time and the offline action, re-read from their combo boxes.
        /// </summary>
        private void Cb_Digital_DO1_StartAction_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            //Metoda zavolaná po vybraní hodnoty v kombo boxu Digital_DO1-Start action

            if (allowwrite == true)
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    longvalue3 = longvalue3 & ~0xFF00L; longvalue3 = longvalue3 | Convert.ToInt64(Cb_Digital_WaitTime.Text) << 8;
                    if (Cb_Digital_DO1_OfflineAction.Text == "None") { longvalue2 = longvalue2 & ~0x100L; longvalue2 = longvalue2 | 0x0; }
                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay On") { longvalue2 = longvalue2 & ~0x100L; longvalue2 = longvalue2 | 0x100; longvalue3 = longvalue3 & ~0x1L; longvalue3 = longvalue3 | 0x1; }
                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay Off") { longvalue2 = longvalue2 & ~0x100L; longvalue2 = longvalue2 | 0x100; longvalue3 = longvalue3 & ~0x1L; longvalue3 = longvalue3 | 0x0; }

                    if (Cb_Digital_DO1_StartAction.Text == "None") { longvalue4 = longvalue4 & ~0x1L; longvalue4 = longvalue4 | 0x0; }
                    if (Cb_Digital_DO1_StartAction.Text == "Relay On") { longvalue4 = longvalue4 & ~0x1L; longvalue4 = longvalue4 | 0x1; longvalue4 = longvalue4 & ~0x100L; longvalue4 = longvalue4 | 0x100; }
                    if (Cb_Digital_DO1_StartAction.Text == "Relay Off") { longvalue4 = longvalue4 & ~0x1L; longvalue4 = longvalue4 | 0x1; longvalue4 = longvalue4 & ~0x100L; longvalue4 = longvalue4 | 0x0; }

                    SetValue(longvalue3, relaystate);
                    SetValue(longvalue4, relaystart);
                    SetMaskValue(0x0100, longvalue2 & 0x0100, latchstate);
                }
                catch (Exception)
                {
                    string message = "Only numbers";
                    string caption = "Only numbers";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;

                    // Displays the MessageBox.
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                }
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Same body as the two handlers above, so a new wait time is sent together with the
        /// current offline and start actions.
        /// </summary>
        private void Cb_Digital_WaitTime_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            //Metoda zavolaná po vybraní hodnoty v kombo boxu Digital_WatiTime

            if (allowwrite == true)
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    longvalue3 = longvalue3 & ~0xFF00L; longvalue3 = longvalue3 | Convert.ToInt64(Cb_Digital_WaitTime.Text) << 8;
                    if (Cb_Digital_DO1_OfflineAction.Text == "None") { longvalue2 = longvalue2 & ~0x100L; longvalue2 = longvalue2 | 0x0; }
                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay On") { longvalue2 = longvalue2 & ~0x100L; longvalue2 = longvalue2 | 0x100; longvalue3 = longvalue3 & ~0x1L; longvalue3 = longvalue3 | 0x1; }
                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay Off") { longvalue2 = longvalue2 & ~0x100L; longvalue2 = longvalue2 | 0x100; longvalue3 = longvalue3 & ~0x1L; longvalue3 = longvalue3 | 0x0; }

                    if (Cb_Digital_DO1_StartAction.Text == "None") { longvalue4 = longvalue4 & ~0x1L; longvalue4 = longvalue4 | 0x0; }
                    if (Cb_Digital_DO1_StartAction.Text == "Relay On") { longvalue4 = longvalue4 & ~0x1L; longvalue4 = longvalue4 | 0x1; longvalue4 = longvalue4 & ~0x100L; longvalue4 = longvalue4 | 0x100; }
                    if (Cb_Digital_DO1_StartAction.Text == "Relay Off") { longvalue4 = longvalue4 & ~0x1L; longvalue4 = longvalue4 | 0x1; longvalue4 = longvalue4 & ~0x100L; longvalue4 = longvalue4 | 0x0; }

                    SetValue(longvalue3, relaystate);
                    SetValue(longvalue4, relaystart);
                    SetMaskValue(0x0100, longvalue2 & 0x0100, latchstate);
                }
                catch (Exception)
                {
                    string message = "Only numbers";
                    string caption = "Only numbers";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;

                    // Displays the MessageBox.
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                }
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Each show-mode check box owns one bit of showmode: Temperature 1, Humidity 2, Time 4,
        /// DayTemp 8, NightTemp 16, OutsideTemp 32, DHWTemp 64, HeatingCurve 128, Remote0 to
        /// Remote4 256 to 4096, TPO 8192, CO2 16384 and SetTemp 32768. Each handler passes its bit
        /// as the first argument, and the same bit or 0 as the second, depending on Checked.
        /// </summary>
        private void Chb_Settings_ShowMode_Temperature_CheckedChanged(object sender, System.EventArgs e)
        {
            //Metoda zavolaná při zaškrtnutí hodnoty v Chb_Settings_ShowModeTempreature

            if (allowwrite == true) { if (Chb_Settings_ShowMode_Temperature.Checked == true) { SetMaskValue((long)1, (long)1, showmode); } else { SetMaskValue((long)1, (long)0, showmode); } }
        }
        /// <summary>
        /// Humidity is bit 1: checked passes 2, cleared passes 0.
        /// </summary>
        private void Chb_Settings_ShowMode_Humidity_CheckedChanged(object sender, System.EventArgs e)
        {
            //Metoda zavolaná při zaškrtnutí hodnoty v Chb_Settings_ShowModeHumidity

            if (allowwrite == true) { if (Chb_Settings_ShowMode_Humidity.Checked == true) { SetMaskValue((long)2, (long)2, showmode); } else { SetMaskValue((long)2, (long)0, showmode); } }
        }
        /// <summary>
        /// Time is bit 2 (value 4).
        /// </summary>
        private void Chb_Settings_ShowMode_Time_CheckedChanged(object sender, System.EventArgs e)
        {
            //Metoda zavolaná při zaškrtnutí hodnoty v Chb_Settings_ShowModeTime

            if (allowwrite == true) { if (Chb_Settings_ShowMode_Time.Checked == true) { SetMaskValue((long)4, (long)4, showmode); } else { SetMaskValue((long)4, (long)0, showmode); } }
        }
        /// <summary>
        /// DayTemp is bit 3 (value 8).
        /// </summary>
        private void Chb_Settings_ShowMode_DayTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            //Metoda zavolaná při zaškrtnutí hodnoty v Chb_Settings_ShowModeDayTemp

            if (allowwrite == true) { if (Chb_Settings_ShowMode_DayTemp.Checked == true) { SetMaskValue((long)8, (long)8, showmode); } else { SetMaskValue((long)8, (long)0, showmode); } }
        }
        /// <summary>
        /// NightTemp is bit 4 (value 16).
        /// </summary>
        private void Chb_Settings_ShowMode_NightTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            //Metoda zavolaná při zaškrtnutí hodnoty v Chb_Settings_ShowModeNightTemp

            if (allowwrite == true) { if (Chb_Settings_ShowMode_NightTemp.Checked == true) { SetMaskValue((long)16, (long)16, showmode); } else { SetMaskValue((long)16, (long)0, showmode); } }
        }
        /// <summary>
        /// OutsideTemp is bit 5 (value 32).
        /// </summary>
        private void Chb_Settings_ShowMode_OutsideTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            //Metoda zavolaná při zaškrtnutí hodnoty v Chb_Settings_ShowModeOutsideTemp

            if (allowwrite == true) { if (Chb_Settings_ShowMode_OutsideTemp.Checked == true) { SetMaskValue((long)32, (long)32, showmode); } else { SetMaskValue((long)32, (long)0, showmode); } }
        }
        /// <summary>
        /// DHWTemp is bit 6 (value 64).
        /// </summary>
        private void Chb_Settings_ShowMode_DHWTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            //Metoda zavolaná při zaškrtnutí hodnoty v Chb_Settings_ShowModeDHWTemp

            if (allowwrite == true) { if (Chb_Settings_ShowMode_DHWTemp.Checked == true) { SetMaskValue((long)64, (long)64, showmode); } else { SetMaskValue((long)64, (long)0, showmode); } }
        }
        /// <summary>
        /// HeatingCurve is bit 7 (value 128), which completes the low byte of showmode.
        /// </summary>
        private void Chb_Settings_ShowMode_HeatingCurve_CheckedChanged(object sender, System.EventArgs e)
        {
            //Metoda zavolaná při zaškrtnutí hodnoty v Chb_Settings_ShowModeHeatingCurve

            if (allowwrite == true) { if (Chb_Settings_ShowMode_HeatingCurve.Checked == true) { SetMaskValue((long)128, (long)128, showmode); } else { SetMaskValue((long)128, (long)0, showmode); } }
        }
        /// <summary>
        /// Remote0 to Remote4 take consecutive bits 8 to 12; Remote0 is bit 8 (value 256).
        /// </summary>
        private void Chb_Settings_ShowMode_Remote0_CheckedChanged(object sender, System.EventArgs e)
        {
            // Metoda zavolaná při zaškrtnutí hodnoty v Chb_Settings_ShowMode_Remote0

            if (allowwrite == true) { if (Chb_Settings_ShowMode_Remote0.Checked == true) { SetMaskValue((long)256, (long)256, showmode); } else { SetMaskValue((long)256, (long)0, showmode); } }
        }
        /// <summary>
        /// Remote1 is bit 9 (value 512).
        /// </summary>
        private void Chb_Settings_ShowMode_Remote1_CheckedChanged(object sender, System.EventArgs e)
        {
            // Metoda zavolaná při zaškrtnutí hodnoty v Chb_Settings_ShowMode_Remote1

            if (allowwrite == true) { if (Chb_Settings_ShowMode_Remote1.Checked == true) { SetMaskValue((long)512, (long)512, showmode); } else { SetMaskValue((long)512, (long)0, showmode); } }
        }
        /// <summary>
        /// Remote2 is bit 10 (value 1024).
        /// </summary>
        private void Chb_Settings_ShowMode_Remote2_CheckedChanged(object sender, System.EventArgs e)
        {
            // Metoda zavolaná při zaškrtnutí hodnoty v Chb_Settings_ShowMode_Remote2

            if (allowwrite == true) { if (Chb_Settings_ShowMode_Remote2.Checked == true) { SetMaskValue((long)1024, (long)1024, showmode); } else { SetMaskValue((long)1024, (long)0, showmode); } }
        }
        /// <summary>
        /// Remote3 is bit 11 (value 2048).
        /// </summary>
        private void Chb_Settings_ShowMode_Remote3_CheckedChanged(object sender, System.EventArgs e)
        {
            // Metoda zavolaná při zaškrtnutí hodnoty v Chb_Settings_ShowMode_Remote3

            if (allowwrite == true) { if (Chb_Settings_ShowMode_Remote3.Checked == true) { SetMaskValue((long)2048, (long)2048, showmode); } else { SetMaskValue((long)2048, (long)0, showmode); } }
        }
        /// <summary>
        /// Remote4 is bit 12 (value 4096).
        /// </summary>
        private void Chb_Settings_ShowMode_Remote4_CheckedChanged(object sender, System.EventArgs e)
        {
            // Metoda zavolaná při zaškrtnutí hodnoty v Chb_Settings_ShowMode_Remote4

            if (allowwrite == true) { if (Chb_Settings_ShowMode_Remote4.Checked == true) { SetMaskValue((long)4096, (long)4096, showmode); } else { SetMaskValue((long)4096, (long)0, showmode); } }
        }
        /// <summary>
        /// TPO is bit 13 (value 8192).
        /// </summary>
        private void Chb_Settings_ShowMode_TPO_CheckedChanged(object sender, System.EventArgs e)
        {
            // Metoda zavolaná při zaškrtnutí hodnoty v Chb_Settings_ShowModeTPO

            if (allowwrite == true) { if (Chb_Settings_ShowMode_TPO.Checked == true) { SetMaskValue((long)8192, (long)8192, showmode); } else { SetMaskValue((long)8192, (long)0, showmode); } }
        }
        /// <summary>
        /// CO2 is bit 14 (value 16384).
        /// </summary>
        private void Chb_Settings_ShowMode_CO2_CheckedChanged(object sender, System.EventArgs e)
        {
            // Metoda zavolaná při zaškrtnutí hodnoty v Chb_Settings_ShowModeCO2

            if (allowwrite == true) { if (Chb_Settings_ShowMode_CO2.Checked == true) { SetMaskValue((long)16384, (long)16384, showmode); } else { SetMaskValue((long)16384, (long)0, showmode); } }
        }
        /// <summary>
        /// SetTemp is bit 15 (value 32768), so together the sixteen show-mode boxes cover bits 0 to
        /// 15, giving 0xFFFF when all are checked.
        /// </summary>
        private void Chb_Settings_ShowMode_SetTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            // Metoda zavolaná při zaškrtnutí hodnoty v Chb_Settings_ShowModeSetTemp

            if (allowwrite == true) { if (Chb_Settings_ShowMode_SetTemp.Checked == true) { SetMaskValue((long)32768, (long)32768, showmode); } else { SetMaskValue((long)32768, (long)0, showmode); } }
        }
        /// <summary>
        /// Writes the selected number into bits 8 to 11 of target 22, with 0xF00 as the mask
        /// argument. This handler has no catch, so an exception from the conversion leaves the
        /// method.
        /// </summary>
        private void Chb_Settings_KnobSettings_InstantEdit_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            //Metoda zavolaná po vybrání hodnotyy v kombo boxu Settings_Knob_InstantEdit

            if (allowwrite == true)
            {
                // "3" gives 3 << 8 = 0x300. Text that is not a number throws a FormatException. A
                // shifted result below 0 or above 65535 makes Convert.ToUInt16 throw an
                // OverflowException.
                shortvalue = Convert.ToUInt16(Convert.ToInt64(Chb_Settings_KnobSettings_InstantEdit.Text) << 8);
                SetMaskValue((long)0xF00, shortvalue, 22);
            }
        }
        /// <summary>
        /// Same scheme one nibble higher: bits 12 to 15 of target 22 with mask 0xF000. That mask
        /// does not overlap the 0xF00 used by the instant-edit knob.
        /// </summary>
        private void Chb_Settings_KnobSettings_LongEdit_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            //Metoda zavolaná po vybrání hodnotyy v kombo boxu Settings_Knob_LongEdit

            if (allowwrite == true)
            {
                // "2" gives 2 << 12 = 0x2000.
                shortvalue = Convert.ToUInt16(Convert.ToInt64(Chb_Settings_KnobSettings_LongEdit.Text) << 12);
                SetMaskValue((long)0xF000, shortvalue, 22);
            }
        }
        /// <summary>
        /// Quick edit mode is a code in the upper byte of quckeditmodenumber, written with mask
        /// 0xFF00: None 0x000, PresenceMode 0x100, DayNightMode 0x200, Fan 0x300, HeatCoolMode
        /// 0x400, ChangeShowMode 0x500 and UserPatternMode 0x600. The handler does not read
        /// Checked, so it also runs when this button is cleared because a sibling was selected.
        /// </summary>
        private void Rb_Settings_QuickEditMode_None_CheckedChanged(object sender, System.EventArgs e)
        {
            // Metoda zavolaná při zaškrtnutí Radiobox Settings - Quickmode None

            if (allowwrite == true) { SetMaskValue((long)0xFF00, 0x0, quckeditmodenumber); }
        }
        /// <summary>
        /// PresenceMode is code 1 in the upper byte.
        /// </summary>
        private void Rb_Settings_QuickEditMode_PresenceMode_CheckedChanged(object sender, System.EventArgs e)
        {
            // Metoda zavolaná při zaškrtnutí Radiobox Settings - QuickMode PresenceMode

            if (allowwrite == true) { SetMaskValue((long)0xFF00, 0x100, quckeditmodenumber); }
        }
        /// <summary>
        /// DayNightMode is code 2.
        /// </summary>
        private void Rb_Settings_QuickEditMode_DayNIghtMode_CheckedChanged(object sender, System.EventArgs e)
        {
            // Metoda zavolaná při zaškrtnutí Radiobox Settings - QuickMode DayNightMode

            if (allowwrite == true) { SetMaskValue((long)0xFF00, 0x200, quckeditmodenumber); }
        }
        /// <summary>
        /// Fan is code 3.
        /// </summary>
        private void Rb_Settings_QuickEditMode_Fan_CheckedChanged(object sender, System.EventArgs e)
        {
            // Metoda zavolaná při zaškrtnutí Radiobox Settings - Quickmode Fan

            if (allowwrite == true) { SetMaskValue((long)0xFF00, 0x300, quckeditmodenumber); }
        }
        /// <summary>
        /// HeatCoolMode is code 4.
        /// </summary>
        private void Rb_Settings_QuickEditMode_HeatCoolMode_CheckedChanged(object sender, System.EventArgs e)
        {
            // Metoda zavolaná při zaškrtnutí Radiobox Settings - Quickmode HeatCoolMode

            if (allowwrite == true) { SetMaskValue((long)0xFF00, 0x400, quckeditmodenumber); }
        }
        /// <summary>
        /// ChangeShowMode is code 5.
        /// </summary>
        private void Rb_Settings_QuickEditMode_ChangeShowMode_CheckedChanged(object sender, System.EventArgs e)
        {
            // Metoda zavolaná při zaškrtnutí Radiobox Settings - Quickmode ChangeShowMode

            if (allowwrite == true) { SetMaskValue((long)0xFF00, 0x500, quckeditmodenumber); }
        }
        /// <summary>
        /// UserPatternMode is code 6. Unlike its siblings, it routes the value through shortvalue,
        /// which leaves 0x600 in that shared field.
        /// </summary>
        private void Rb_Settings_QuickEditMode_UserPatternMode_CheckedChanged(object sender, System.EventArgs e)
        {
            // Metoda zavolaná při zaškrtnutí Radiobox Settings - Quickmode UserPatternMode

            if (allowwrite == true) { shortvalue = 0x600; SetMaskValue((long)0xFF00, (long)shortvalue, quckeditmodenumber); }
        }
        /// <summary>
        /// Parity uses two bits of target 4 under mask 0x11: None 0x00, Even 0x01 (bit 0) and Odd
        /// 0x10 (bit 4). Any other text writes nothing.
        /// </summary>
        private void Cb_Settings_SerialPort_Parity_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Metoda zavolaná po úpravě hodnoty v kombo boxu Settings - SerialPort - Parita

            if (allowwrite == true)
            {
                if (Cb_Settings_SerialPort_Parity.Text == "None") { SetMaskValue((long)0x11, 0x0, 4); }
                if (Cb_Settings_SerialPort_Parity.Text == "Even") { SetMaskValue((long)0x11, 0x1, 4); }
                if (Cb_Settings_SerialPort_Parity.Text == "Odd") { SetMaskValue((long)0x11, 0x10, 4); }
            }
        }
        /// <summary>
        /// Stop bits use bit 1 of target 4 under mask 0x2, which does not overlap the parity mask
        /// 0x11: One writes 0 and Two writes 0x2.
        /// </summary>
        private void Cb_Settings_SerialPort__StopBits_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Metoda zavolaná po úpravě hodnoty v kombo boxu Settings - SerialPort - StopBits

            if (allowwrite == true)
            {
                if (Cb_Settings_SerialPort__StopBits.Text == "One") { SetMaskValue((long)0x2, 0x0, 4); }
                if (Cb_Settings_SerialPort__StopBits.Text == "Two") { SetMaskValue((long)0x2, 0x2, 4); }
            }
        }
        /// <summary>
        /// Saves the text on entry so that a rejected edit can be put back. lastvalue is one field
        /// shared by every text box here, so each Enter overwrites it.
        /// </summary>
        private void Tb_Settings_ShowTime_Enter(object sender, System.EventArgs e) { lastvalue = Tb_Settings_ShowTime.Text; }
        /// <summary>
        /// Reacts only to Return; other keys pass through untouched. It accepts 0 to 25 and stores
        /// the value in tenths under mask 0xff of showtime, without testing allowwrite.
        /// </summary>
        private void Tb_Settings_ShowTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            //Metoda zavolaná po stisknutí klávesy v textboxu Tb_Settings_ShowTime

            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_Settings_ShowTime.Text) <= 25 ^ Convert.ToDouble(Tb_Settings_ShowTime.Text) < 0)
                    {
                        // The lock covers only the scaling and the write; a parse failure has
                        // already thrown before this point.
                        System.Threading.Monitor.Enter(this);
                        // Scales to tenths and rounds, so 12.5 gives 125 and 25 gives 250, which
                        // fits the 0xff mask. Convert.ToInt64 rounds a double to the nearest
                        // integer, and halves go to the even neighbour.
                        shortvalue = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_Settings_ShowTime.Text) * 10);
                        SetMaskValue((long)0xff, shortvalue, showtime);
                        // The accepted text becomes the new restore point, so a later rejected
                        // entry returns to it rather than to the text seen on Enter.
                        lastvalue = Tb_Settings_ShowTime.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 25)";
                        string caption = "Only number (0 -> 25)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;

                        // Displays the MessageBox.
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        // Puts back the text saved on Enter or after the last accepted value.
                        Tb_Settings_ShowTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 25)";
                string caption = "Only number (0 -> 25)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;

                // Displays the MessageBox.
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Settings_ShowTime.Text = lastvalue;
            }
        }
        /// <summary>
        /// Repeats the KeyDown validation and write without the Return test, so leaving the box
        /// commits the value. Pressing Return and then leaving writes the same value a second time.
        /// </summary>
        private void Tb_Settings_ShowTime_Leave(object sender, System.EventArgs e)
        {
            //Metoda zavolaná při nekus Tb_Settings_ShowTime

            try
            {
                if (Convert.ToDouble(Tb_Settings_ShowTime.Text) <= 25 ^ Convert.ToDouble(Tb_Settings_ShowTime.Text) < 0)
                {
                    System.Threading.Monitor.Enter(this);
                    shortvalue = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_Settings_ShowTime.Text) * 10);
                    SetMaskValue((long)0xff, shortvalue, showtime);
                    lastvalue = Tb_Settings_ShowTime.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 25)";
                    string caption = "Only number (0 -> 25)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;

                    // Displays the MessageBox.
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Settings_ShowTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 25)";
                string caption = "Only number (0 -> 25)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;

                // Displays the MessageBox.
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Settings_ShowTime.Text = lastvalue;
            }
        }
        /// <summary>
        /// Same restore-point scheme as ShowTime, sharing the same lastvalue field.
        /// </summary>
        private void Tb_Settings_EditReturnTime_Enter(object sender, System.EventArgs e) { lastvalue = Tb_Settings_EditReturnTime.Text; }
        /// <summary>
        /// Accepts values above 0 up to 25 and stores them in tenths in the upper byte of
        /// editreturntime, under mask 0xff00.
        /// </summary>
        private void Tb_Settings_EditReturnTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            //Metoda zavolaná po stisknutí klávesy v textboxu Tb_Settings_EditReturnTime


            try
            {
                if (e.KeyCode == Keys.Return)
                {

                    // With <= 0 on the right, 0 makes both sides true and fails, so the range is 0
                    // exclusive to 25 inclusive. An entry such as 0,01 passes but scales to 0.1,
                    // which rounds to 0.
                    if (Convert.ToDouble(Tb_Settings_EditReturnTime.Text) <= 25 ^ Convert.ToDouble(Tb_Settings_EditReturnTime.Text) <= 0)
                    {
                        System.Threading.Monitor.Enter(this);
                        // Tenths are shifted into the upper byte: 2.5 gives 25 << 8 = 6400
                        // (0x1900), and 25 gives 250 << 8 = 0xFA00, which still fits a ushort.
                        shortvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_Settings_EditReturnTime.Text) * 10) << 8);
                        SetMaskValue((long)0xff00, shortvalue, editreturntime);
                        lastvalue = Tb_Settings_EditReturnTime.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0,01 -> 25)";
                        string caption = "Only number (0,01 -> 25)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;

                        // Displays the MessageBox.
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Settings_EditReturnTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0,01 -> 25)";
                string caption = "Only number (0,01 -> 25)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;

                // Displays the MessageBox.
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Settings_EditReturnTime.Text = lastvalue;

            }
        }
        /// <summary>
        /// Leave counterpart of the KeyDown handler, with the same range and scaling, committing
        /// the value when focus moves away.
        /// </summary>
        private void Tb_Settings_EditReturnTime_Leave(object sender, System.EventArgs e)
        {
            //Metoda zavolaná při nekus Tb_Settings_EditReturnTime


            try
            {
                if (Convert.ToDouble(Tb_Settings_EditReturnTime.Text) <= 25 ^ Convert.ToDouble(Tb_Settings_EditReturnTime.Text) <= 0)
                {
                    System.Threading.Monitor.Enter(this);
                    shortvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_Settings_EditReturnTime.Text) * 10) << 8);
                    SetMaskValue((long)0xff00, shortvalue, editreturntime);
                    lastvalue = Tb_Settings_EditReturnTime.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0,01 -> 25)";
                    string caption = "Only number (0,01 -> 25)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;

                    // Displays the MessageBox.
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Settings_EditReturnTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0,01 -> 25)";
                string caption = "Only number (0,01 -> 25)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;

                // Displays the MessageBox.
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Settings_EditReturnTime.Text = lastvalue;

            }
        }
        /// <summary>
        /// Same restore-point scheme, again through the shared lastvalue.
        /// </summary>
        private void Tb_Settings_LongPushTime_Enter(object sender, System.EventArgs e) { lastvalue = Tb_Settings_LongPushTime.Text; }
        /// <summary>
        /// Same range as the edit return time, above 0 up to 25, but the tenths go into the low
        /// byte of longpushtime under mask 0xff: 1.5 gives 15.
        /// </summary>
        private void Tb_Settings_LongPushTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            //Metoda zavolaná po stisknutí klávesy v textboxu Tb_Settings_LongPushTime


            try
            {
                if (e.KeyCode == Keys.Return)
                {

                    if (Convert.ToDouble(Tb_Settings_LongPushTime.Text) <= 25 ^ Convert.ToDouble(Tb_Settings_LongPushTime.Text) <= 0)
                    {
                        System.Threading.Monitor.Enter(this);
                        // The extra parentheses change nothing: the scaled, rounded value is cast
                        // to ushort unshifted, with a maximum of 250.
                        shortvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_Settings_LongPushTime.Text) * 10));
                        SetMaskValue((long)0xff, shortvalue, longpushtime);
                        lastvalue = Tb_Settings_LongPushTime.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0,01 -> 25)";
                        string caption = "Only number (0,01 -> 25)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;

                        // Displays the MessageBox.
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Settings_LongPushTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0,01 -> 25)";
                string caption = "Only number (0,01 -> 25)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;

                // Displays the MessageBox.
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Settings_LongPushTime.Text = lastvalue;

            }

        }
        /// <summary>
        /// Leave counterpart, with the same check and scaling as the KeyDown handler above.
        /// </summary>
        private void Tb_Settings_LongPushTime_Leave(object sender, System.EventArgs e)
        {
            //Metoda zavolaná při nekus Tb_Settings_LongPushTime


            try
            {
                if (Convert.ToDouble(Tb_Settings_LongPushTime.Text) <= 25 ^ Convert.ToDouble(Tb_Settings_LongPushTime.Text) <= 0)
                {
                    System.Threading.Monitor.Enter(this);
                    shortvalue = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_Settings_LongPushTime.Text) * 10);
                    SetMaskValue((long)0xff, shortvalue, longpushtime);
                    lastvalue = Tb_Settings_LongPushTime.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0,01 -> 25)";
                    string caption = "Only number (0,01 -> 25)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;

                    // Displays the MessageBox.
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Settings_LongPushTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0,01 -> 25)";
                string caption = "Only number (0,01 -> 25)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;

                // Displays the MessageBox.
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Settings_LongPushTime.Text = lastvalue;

            }
        }
        /// <summary>
        /// Same restore-point scheme for the delay time box.
        /// </summary>
        private void Tb_Settings_DelayTime_Enter(object sender, System.EventArgs e) { lastvalue = Tb_Settings_DelayTime.Text; }
        /// <summary>
        /// Accepts whole delays from 0 to 255 and stores them in the upper byte of target 21 under
        /// mask 0xff00. There is no tenths scaling here.
        /// </summary>
        private void Tb_Settings_DelayTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            //Metoda zavolaná po stisknutí klávesy v textboxu Tb_Settings_DelayTime


            try
            {
                if (e.KeyCode == Keys.Return)
                {

                    // The single & evaluates both comparisons, and both must hold: 0 and 255 pass,
                    // while 255.4 and -1 fail.
                    if (Convert.ToDouble(Tb_Settings_DelayTime.Text) <= 255 & Convert.ToDouble(Tb_Settings_DelayTime.Text) >= 0)
                    {
                        System.Threading.Monitor.Enter(this);
                        // Rounds to a whole number before shifting: 100 gives 0x6400, and 254.6
                        // rounds to 255 and gives 0xFF00.
                        shortvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_Settings_DelayTime.Text)) << 8);
                        SetMaskValue((long)0xff00, shortvalue, 21);
                        lastvalue = Tb_Settings_DelayTime.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 255)";
                        string caption = "Only number (0 -> 255)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;

                        // Displays the MessageBox.
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Settings_DelayTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 255)";
                string caption = "Only number (0 -> 255)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;

                // Displays the MessageBox.
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Settings_DelayTime.Text = lastvalue;

            }
        }
        /// <summary>
        /// Leave counterpart, with the same 0 to 255 check and shift into target 21.
        /// </summary>
        private void Tb_Settings_DelayTime_Leave(object sender, System.EventArgs e)
        {
            //Metoda zavolaná při nekus Tb_Settings_DelayTime


            try
            {
                if (Convert.ToDouble(Tb_Settings_DelayTime.Text) <= 255 & Convert.ToDouble(Tb_Settings_DelayTime.Text) >= 0)
                {
                    System.Threading.Monitor.Enter(this);
                    shortvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_Settings_DelayTime.Text)) << 8);
                    SetMaskValue((long)0xff00, shortvalue, 21);
                    lastvalue = Tb_Settings_DelayTime.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 255)";
                    string caption = "Only number (0 -> 255)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;

                    // Displays the MessageBox.
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Settings_DelayTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 255)";
                string caption = "Only number (0 -> 255)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;

                // Displays the MessageBox.
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Settings_DelayTime.Text = lastvalue;
            }
        }
        /// <summary>
        /// Instant edit is a code in the low byte of instantedit, mask 0xff: Temp 0, Humidity 1,
        /// DayTemp 2, NightTemp 3, OutsideTemp 4, DHWTemp 5, HeatingCurve 6 and Remote0 to Remote4
        /// 7 to 11. Like the quick edit buttons, the handler ignores Checked and also writes its
        /// code when cleared.
        /// </summary>
        private void Rb_Settings_InstantEdit_Temp_CheckedChanged(object sender, System.EventArgs e)
        {
            //Metoda zavolaná při zaškrtnutí Radiobox Settings - InstantEdit Temp

            if (allowwrite == true) { SetMaskValue((long)0xff, (long)0, instantedit); }
        }
        /// <summary>
        /// Humidity is code 1.
        /// </summary>
        private void Rb_Settings_InstantEdit_Humidity_CheckedChanged(object sender, System.EventArgs e)
        {
            //Metoda zavolaná při zaškrtnutí Radiobox Settings - InstantEdit Humidity

            if (allowwrite == true) { SetMaskValue((long)0xff, (long)1, instantedit); }
        }
        /// <summary>
        /// DayTemp is code 2.
        /// </summary>
        private void Rb_Settings_InstantEdit_DayTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            //Metoda zavolaná při zaškrtnutí Radiobox Settings - InstantEdit - DayTemp

            if (allowwrite == true) { SetMaskValue((long)0xff, (long)2, instantedit); }
        }
        /// <summary>
        /// NightTemp is code 3.
        /// </summary>
        private void Rb_Settings_InstantEdit_NightTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            //Metoda zavolaná při zaškrtnutí Radiobox Settings - InstantEdit NightTemp

            if (allowwrite == true) { SetMaskValue((long)0xff, (long)3, instantedit); }
        }
        /// <summary>
        /// OutsideTemp is code 4.
        /// </summary>
        private void Rb_Settings_InstantEdit_OutsideTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            //Metoda zavolaná při zaškrtnutí Radiobox Settings - InstantEdit - OutsideTemp

            if (allowwrite == true) { SetMaskValue((long)0xff, (long)4, instantedit); }
        }
        /// <summary>
        /// DHWTemp is code 5.
        /// </summary>
        private void Rb_Settings_InstantEdit_DHWTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            //Metoda zavolaná při zaškrtnutí Radiobox Settings - InstantEdit - DHWTemp

            if (allowwrite == true) { SetMaskValue((long)0xff, (long)5, instantedit); }
        }
        /// <summary>
        /// HeatingCurve is code 6.
        /// </summary>
        private void Rb_Settings_InstantEdit_HeatingCurve_CheckedChanged(object sender, System.EventArgs e)
        {
            //Metoda zavolaná při zaškrtnutí Radiobox Settings - InstantEdit - HeatingCurve

            if (allowwrite == true) { SetMaskValue((long)0xff, (long)6, instantedit); }
        }
        /// <summary>
        /// Remote0 is code 7, the first of five consecutive remote codes.
        /// </summary>
        private void Rb_Settings_InstantEdit_Remote0_CheckedChanged(object sender, System.EventArgs e)
        {
            // Metoda zavolaná při zaškrtnutí Radiobox Settings - InstantEdit - Remote0

            if (allowwrite == true) { SetMaskValue((long)0xff, (long)7, instantedit); }
        }
        /// <summary>
        /// Remote1 is code 8.
        /// </summary>
        private void Rb_Settings_InstantEdit_Remote1_CheckedChanged(object sender, System.EventArgs e)
        {
            // Metoda zavolaná při zaškrtnutí Radiobox Settings - InstantEdit - Remote1

            if (allowwrite == true) { SetMaskValue((long)0xff, (long)8, instantedit); }
        }
        /// <summary>
        /// Remote2 is code 9.
        /// </summary>
        private void Rb_Settings_InstantEdit_Remote2_CheckedChanged(object sender, System.EventArgs e)
        {
            // Metoda zavolaná při zaškrtnutí Radiobox Settings - InstantEdit - Remote2

            if (allowwrite == true) { SetMaskValue((long)0xff, (long)9, instantedit); }
        }
        /// <summary>
        /// Remote3 is code 10.
        /// </summary>
        private void Rb_Settings_InstantEdit_Remote3_CheckedChanged(object sender, System.EventArgs e)
        {
            // Metoda zavolaná při zaškrtnutí Radiobox Settings - InstantEdit - Remote3

            if (allowwrite == true) { SetMaskValue((long)0xff, (long)10, instantedit); }
        }
        /// <summary>
        /// Remote4 is code 11, the highest instant-edit code written here.
        /// </summary>
        private void Rb_Settings_InstantEdit_Remote4_CheckedChanged(object sender, System.EventArgs e)
        {
            // Metoda zavolaná při zaškrtnutí Radiobox Settings - InstantEdit - Remote4

            if (allowwrite == true) { SetMaskValue((long)0xff, (long)11, instantedit); }
        }
        /// <summary>
        /// Per-partes receive is bit 1 of settings: checked passes 2 and cleared passes 0, under a
        /// first argument of 2.
        /// </summary>
        private void Chb_Settings_MBReceive_PerPartes_CheckedChanged(object sender, System.EventArgs e)
        {
            // Metoda... zavolaná při zaškrtnutí Check boxu Settings - Perpartes

            if (allowwrite == true) { if (Chb_Settings_MBReceive_PerPartes.Checked == true) { SetMaskValue((long)2, (long)2, settings); } else { SetMaskValue((long)2, (long)0, settings); } }
        }
        /// <summary>
        /// Saves the timeout combo box text into the shared lastvalue, the same restore point the
        /// text boxes use.
        /// </summary>
        private void Cb_Settings_MBReceive_Timeout_Enter(object sender, System.EventArgs e) { lastvalue = Cb_Settings_MBReceive_Timeout.Text; }
        #endregion

    }
}
