/*
 * Turns edits in the settings and modes panels into masked writes through SetMaskValue, and in the
 * presence and day/night panels also into the enabled state of radio buttons and a write through
 * SetValuetoeeprom. Numeric text and combo boxes are parsed, range-checked, scaled and shifted
 * into the low or high byte of a 16-bit value. Invalid input shows a message box and puts back the
 * text saved in the shared lastvalue field. The "Enabled"/"Disabled" combo boxes and the
 * checkboxes each set or clear one bit, while radio buttons replace a whole byte. The settings
 * selection handlers, and the mode combo boxes other than presence and day/night, act only while
 * allowwrite is true; the return, long-push and delay time handlers hold the form's monitor while
 * they fill and pass the shared shortvalue field.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Drawing.Drawing2D;

namespace Caldelio
{
    public partial class FormUIxxx_fw_0207 : Form
    {
//---------------------------------------------------SETTINGS MENU-----------------------------------------------------	
        /*********************************************************************
         *********************************************************************/
        void Tb_Settings_EditReturnTime_Leave(object sender, EventArgs e)
        {
            try 
            {   
                if((Convert.ToDouble(Tb_Settings_EditReturnTime.Text) <= 25) ^ (Convert.ToDouble(Tb_Settings_EditReturnTime.Text) <= 0))
                {
                    // Holding the form's monitor keeps the shared shortvalue field from being
                    // changed by another holder of the same lock between computing it here and
                    // handing it to SetMaskValue.
                    Monitor.Enter(this);
                    // The value is scaled by 10, rounded to a whole number by Convert.ToInt64, and
                    // shifted into the high byte. For example, 2.5 gives 25 and then 0x1900, and
                    // the top value 25 gives 250 and then 0xFA00, which still fits in eight bits.
                    shortvalue = (ushort) (( Convert.ToInt64(Convert.ToDouble(Tb_Settings_EditReturnTime.Text)*10) << 8));
                    // Mask 0xFF00 matches the shift above, so only the high byte of editreturntime
                    // is targeted by this write.
                    SetMaskValue(0xFF00, shortvalue, editreturntime);
                    // lastvalue is stored only after a successful write, so a later invalid entry
                    // restores the last text that was accepted.
                    lastvalue = Tb_Settings_EditReturnTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    String txt = "Only number (0,01 -> 25)";
                    String caption = "Only number (0,01 -> 25)";
                    MessageBoxButtons Button = MessageBoxButtons.OK;
                    DialogResult dialogResult;
                    dialogResult = MessageBox.Show(txt, caption, Button);
                    // Putting back lastvalue discards the rejected text, so nothing from it
                    // reaches SetMaskValue.
                    Tb_Settings_EditReturnTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                // Reached for text that cannot be parsed; the user sees the same message and
                // restore as for an out-of-range number.
                String txt = "Only number (0,01 -> 25)";
                String caption = "Only number (0,01 -> 25)";
                MessageBoxButtons Button = MessageBoxButtons.OK;
                DialogResult dialogResult;
                dialogResult = MessageBox.Show(txt, caption, Button);
                Tb_Settings_EditReturnTime.Text = lastvalue;
            }
        }
        /// <summary>
        /// Takes a snapshot of the text when the box gains focus, so a rejected entry can be
        /// undone. lastvalue is shared by every box in this panel and holds whatever the most
        /// recent Enter or successful write stored.
        /// </summary>
        void Tb_Settings_LongPushTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Settings_LongPushTime.Text;
        }
        /// <summary>
        /// Commits only on Return. Other keys pass straight through without a parse, so half-typed
        /// text never triggers the message.
        /// </summary>
        void Tb_Settings_LongPushTime_KeyDown(object sender, KeyEventArgs e)
        {
            try 
            {   
            	if (e.KeyCode == Keys.Return)
            	{
                    // Uses the same 0 < x <= 25 window as the return-time check.
                    if((Convert.ToDouble(Tb_Settings_LongPushTime.Text) <= 25) ^ (Convert.ToDouble(Tb_Settings_LongPushTime.Text) <= 0))
                    {
                        Monitor.Enter(this);
                        // There is no shift here, so the scaled value stays in the low byte. For
                        // example, 1.2 becomes 12, or 0x000C, and the 0xFF mask on the next line
                        // targets that byte of longpushtime.
                        shortvalue = (ushort) ( Convert.ToInt64(Convert.ToDouble(Tb_Settings_LongPushTime.Text)*10));
                        SetMaskValue(0xFF, shortvalue, longpushtime);
                        lastvalue = Tb_Settings_LongPushTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        String txt = "Only number (0,01 -> 25)";
                        String caption = "Only number (0,01 -> 25)";
                        MessageBoxButtons Button = MessageBoxButtons.OK;
                        DialogResult dialogResult;
                        dialogResult = MessageBox.Show(txt, caption, Button);
                        Tb_Settings_LongPushTime.Text = lastvalue;
                    }
            	}
            }
            catch (Exception)
            {
                String txt = "Only number (0,01 -> 25)";
                String caption = "Only number (0,01 -> 25)";
                MessageBoxButtons Button = MessageBoxButtons.OK;
                DialogResult dialogResult;
                dialogResult = MessageBox.Show(txt, caption, Button);
                Tb_Settings_LongPushTime.Text = lastvalue;
            }
        }
        /// <summary>
        /// Leave repeats the Return handling, so tabbing or clicking away also commits the value.
        /// After pressing Return, leaving the box writes the same value a second time.
        /// </summary>
        void Tb_Settings_LongPushTime_Leave(object sender, EventArgs e)
        {
            try 
            {   
                if((Convert.ToDouble(Tb_Settings_LongPushTime.Text) <= 25) ^ (Convert.ToDouble(Tb_Settings_LongPushTime.Text) <= 0))
                {
                    Monitor.Enter(this);
                    shortvalue = (ushort) ( Convert.ToInt64(Convert.ToDouble(Tb_Settings_LongPushTime.Text)*10));
                    SetMaskValue(0xFF, shortvalue, longpushtime);
                    lastvalue = Tb_Settings_LongPushTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    String txt = "Only number (0,01 -> 25)";
                    String caption = "Only number (0,01 -> 25)";
                    MessageBoxButtons Button = MessageBoxButtons.OK;
                    DialogResult dialogResult;
                    dialogResult = MessageBox.Show(txt, caption, Button);
                    Tb_Settings_LongPushTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                String txt = "Only number (0,01 -> 25)";
                String caption = "Only number (0,01 -> 25)";
                MessageBoxButtons Button = MessageBoxButtons.OK;
                DialogResult dialogResult;
                dialogResult = MessageBox.Show(txt, caption, Button);
                Tb_Settings_LongPushTime.Text = lastvalue;
            }
        }
        /// <summary>
        /// Takes a snapshot of the delay text on focus, for the restore on invalid input.
        /// </summary>
        void Tb_Settings_DelayTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Settings_DelayTime.Text;
        }
        /// <summary>
        /// Commits on Return with the same parse, check and restore pattern as the other time
        /// boxes, but over a 0 &lt; x &lt;= 255 window with no scaling.
        /// </summary>
        void Tb_Settings_DelayTime_KeyDown(object sender, KeyEventArgs e)
        {
            try 
            {   
            	if (e.KeyCode == Keys.Return)
            	{
                    // The XOR accepts 0 < x <= 255, one unit per step, so the whole range fits the
                    // eight bits of one byte.
                    if((Convert.ToDouble(Tb_Settings_DelayTime.Text) <= 255) ^ (Convert.ToDouble(Tb_Settings_DelayTime.Text) <= 0))
                    {
                        Monitor.Enter(this);
                        // The rounded integer is shifted into the high byte: 100 becomes 0x6400,
                        // and 255 becomes 0xFF00.
                        shortvalue = (ushort) ( Convert.ToInt64(Convert.ToDouble(Tb_Settings_DelayTime.Text)) << 8);
                        // The target is given as the literal 21, not a named field; the 0xFF00
                        // mask targets its high byte.
                        SetMaskValue(0xFF00, shortvalue, 21);
                        lastvalue = Tb_Settings_DelayTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        String txt = "Only number (1 -> 255)";
                        String caption = "Only number (1 -> 255)";
                        MessageBoxButtons Button = MessageBoxButtons.OK;
                        DialogResult dialogResult;
                        dialogResult = MessageBox.Show(txt, caption, Button);
                        Tb_Settings_DelayTime.Text = lastvalue;
                    }
            	}
            }
            catch (Exception)
            {
                String txt = "Only number (1 -> 255)";
                String caption = "Only number (1 -> 255)";
                MessageBoxButtons Button = MessageBoxButtons.OK;
                DialogResult dialogResult;
                dialogResult = MessageBox.Show(txt, caption, Button);
                Tb_Settings_DelayTime.Text = lastvalue;
            }
        }
        /// <summary>
        /// Same commit as the Return path, triggered by focus leaving the box.
        /// </summary>
        void Tb_Settings_DelayTime_Leave(object sender, EventArgs e)
        {
            try 
            {   
                if((Convert.ToDouble(Tb_Settings_DelayTime.Text) <= 255) ^ (Convert.ToDouble(Tb_Settings_DelayTime.Text) <= 0))
                {
                    Monitor.Enter(this);
                    shortvalue = (ushort) ( Convert.ToInt64(Convert.ToDouble(Tb_Settings_DelayTime.Text)) << 8);
                    SetMaskValue(0xFF00, shortvalue, 21);
                    lastvalue = Tb_Settings_DelayTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    String txt = "Only number (1 -> 255)";
                    String caption = "Only number (1 -> 255)";
                    MessageBoxButtons Button = MessageBoxButtons.OK;
                    DialogResult dialogResult;
                    dialogResult = MessageBox.Show(txt, caption, Button);
                    Tb_Settings_DelayTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                String txt = "Only number (1 -> 255)";
                String caption = "Only number (1 -> 255)";
                MessageBoxButtons Button = MessageBoxButtons.OK;
                DialogResult dialogResult;
                dialogResult = MessageBox.Show(txt, caption, Button);
                Tb_Settings_DelayTime.Text = lastvalue;
            }
        }
        /// <summary>
        /// Each instant-edit button writes a fixed index into the low byte of instantedit through
        /// mask 0xFF, from 0 for this one up to 11 for Remote4. The handler does not test Checked,
        /// so it writes when its button is unchecked as well as when it is checked.
        /// </summary>
        void Rb_Settings_InstantEdit_Temp_CheckedChanged(object sender, EventArgs e)
        {
            // While allowwrite is false the radio change stays in the UI and nothing is written.
            if(allowwrite == true)
            {
                //0x00 - Temp
                SetMaskValue(0xFF, 0, instantedit);
            }
        }
        void Rb_Settings_InstantEdit_Humidity_CheckedChanged(object sender, EventArgs e)
        {
            if(allowwrite == true)
            {
                //0x01 - Hum.
                SetMaskValue(0xFF, 1, instantedit);
            }
        }
        void Rb_Settings_InstantEdit_DayTemp_CheckedChanged(object sender, EventArgs e)
        {
            if(allowwrite == true)
            {
                //0x02 - Day temp.
                SetMaskValue(0xFF, 2, instantedit);
            }
        }
        void Rb_Settings_InstantEdit_NightTemp_CheckedChanged(object sender, EventArgs e)
        {
            if(allowwrite == true)
            {
                //0x03 - Night temp
                SetMaskValue(0xFF, 3, instantedit);
            }
        }
        void Rb_Settings_InstantEdit_OutsideTemp_CheckedChanged(object sender, EventArgs e)
        {
            if(allowwrite == true)
            {
                //0x04 - Outside temp
                SetMaskValue(0xFF, 4, instantedit);
            }
        }
        void Rb_Settings_InstantEdit_DHWTemp_CheckedChanged(object sender, EventArgs e)
        {
            if(allowwrite == true)
            {
                //0x05 - DHW
                SetMaskValue(0xFF, 5, instantedit);
            }
        }
        void Rb_Settings_InstantEdit_HeatingCurve_CheckedChanged(object sender, EventArgs e)
        {
            if(allowwrite == true)
            {
                //0x06 - Heating Curve
                SetMaskValue(0xFF, 6, instantedit);
            }
        }
        void Rb_Settings_InstantEdit_Remote0_CheckedChanged(object sender, EventArgs e)
        {
            if(allowwrite == true)
            {
                //0x07 - Rem. 0
                SetMaskValue(0xFF, 7, instantedit);
            }
        }
        void Rb_Settings_InstantEdit_Remote1_CheckedChanged(object sender, EventArgs e)
        {
            if(allowwrite == true)
            {
                //0x08 - Rem. 1
                SetMaskValue(0xFF, 8, instantedit);
            }
        }
        void Rb_Settings_InstantEdit_Remote2_CheckedChanged(object sender, EventArgs e)
        {
            if(allowwrite == true)
            {
                //0x09 - Rem. 2
                SetMaskValue(0xFF, 9, instantedit);
            }
        }
        void Rb_Settings_InstantEdit_Remote3_CheckedChanged(object sender, EventArgs e)
        {
            if(allowwrite == true)
            {
                //0x0A - Rem. 3
                SetMaskValue(0xFF, 10, instantedit);
            }
        }
        void Rb_Settings_InstantEdit_Remote4_CheckedChanged(object sender, EventArgs e)
        {
            if(allowwrite == true)
            {
                //0x0B - Rem. 4
                SetMaskValue(0xFF, 11, instantedit);
            }
        }
        /// <summary>
        /// Sets or clears only bit 0x02 of settings to mirror the checkbox; the mask keeps the
        /// other bits out of the write.
        /// </summary>
        void Chb_Settings_MBReceive_PerPartes_CheckedChanged(object sender, EventArgs e)
        {
            if(allowwrite == true)
            {
                if(Chb_Settings_MBReceive_PerPartes.Checked == true)
                {
                    SetMaskValue(0x02, 0x02, settings);
                }
                else
                {
                    SetMaskValue(0x02, 0x0, settings);
                }
            }
        }
        /// <summary>
        /// Takes a snapshot of the timeout text on focus, for the restore on invalid input.
        /// </summary>
        void Cb_Settings_MBReceive_Timeout_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Settings_MBReceive_Timeout.Text;
        }
        /// <summary>
        /// Commits on Return. Unlike the list selection handler, this one does not check
        /// allowwrite.
        /// </summary>
        void Cb_Settings_MBReceive_Timeout_KeyDown(object sender, KeyEventArgs e)
        {
            try 
            {   
            	if (e.KeyCode == Keys.Return)
            	{
                    // Here the second test is < 0 rather than <= 0, so the accepted range is 0 <=
                    // x <= 180 and 0 is allowed.
                    if((Convert.ToDouble(Cb_Settings_MBReceive_Timeout.Text) <= 180) ^ (Convert.ToDouble(Cb_Settings_MBReceive_Timeout.Text) < 0))
                    {
                        // Convert.ToInt64 on the string accepts only whole numbers, so "12.5"
                        // passes the double check above but throws here and ends in the catch.
                        // Integer division by 5 gives steps of 5: 47 gives 9.
                        long val = (Convert.ToInt64(Cb_Settings_MBReceive_Timeout.Text) / 5);
                        shortvalue = (ushort) val;
                        SetMaskValue(0xFF, shortvalue, mbtimeout);
                        // The box is rewritten with the stored step times 5, so 47 shows as 45,
                        // the value actually passed on. lastvalue is not updated on this path, so
                        // a later rejection restores the text saved at Enter.
                        Cb_Settings_MBReceive_Timeout.Text = Convert.ToString(val * 5);
                    }
                    else
                    {
                        String txt = "Only number (0 -> 180)";
                        String caption = "Only number (0 -> 180)";
                        MessageBoxButtons Button = MessageBoxButtons.OK;
                        DialogResult dialogResult;
                        dialogResult = MessageBox.Show(txt, caption, Button);
                        Cb_Settings_MBReceive_Timeout.Text = lastvalue;
                    }
            	}
            }
            catch (Exception)
            {
                String txt = "Only number (0 -> 180)";
                String caption = "Only number (0 -> 180)";
                MessageBoxButtons Button = MessageBoxButtons.OK;
                DialogResult dialogResult;
                dialogResult = MessageBox.Show(txt, caption, Button);
                Cb_Settings_MBReceive_Timeout.Text = lastvalue;
            }
        }
        /// <summary>
        /// Leaving this box writes nothing; the timeout is committed only by Return or by a
        /// selection from the list.
        /// </summary>
        void Cb_Settings_MBReceive_Timeout_Leave(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Picking an item from the list commits it at once with the same divide-by-5 step, gated
        /// by allowwrite.
        /// </summary>
        void Cb_Settings_MBReceive_Timeout_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(allowwrite == true)
            {
                try 
                {   
                    if((Convert.ToDouble(Cb_Settings_MBReceive_Timeout.Text) <= 180) ^ (Convert.ToDouble(Cb_Settings_MBReceive_Timeout.Text) < 0))
                    {
                        long val = (Convert.ToInt64(Cb_Settings_MBReceive_Timeout.Text) / 5);
                        shortvalue = (ushort) val;
                        SetMaskValue(0xFF, shortvalue, mbtimeout);
                        Cb_Settings_MBReceive_Timeout.Text = Convert.ToString(val * 5);
                    }
                    else
                    {
                        String txt = "Only number (0 -> 180)";
                        String caption = "Only number (0 -> 180)";
                        MessageBoxButtons Button = MessageBoxButtons.OK;
                        DialogResult dialogResult;
                        dialogResult = MessageBox.Show(txt, caption, Button);
                        Cb_Settings_MBReceive_Timeout.Text = lastvalue;
                    }
                }
                catch (Exception)
                {
                    String txt = "Only number (0 -> 180)";
                    String caption = "Only number (0 -> 180)";
                    MessageBoxButtons Button = MessageBoxButtons.OK;
                    DialogResult dialogResult;
                    dialogResult = MessageBox.Show(txt, caption, Button);
                    Cb_Settings_MBReceive_Timeout.Text = lastvalue;
                }
            }
        }
        void Cb_Settings_MBReceive_AnswerDelay_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Settings_MBReceive_AnswerDelay.Text;
        }
        /// <summary>
        /// Commits on Return, with the same 0 to 180 range and steps of 5 as the timeout, but into
        /// the other byte of mbtimeout.
        /// </summary>
        void Cb_Settings_MBReceive_AnswerDelay_KeyDown(object sender, KeyEventArgs e)
        {
            try 
            {   
            	if (e.KeyCode == Keys.Return)
            	{
                    if((Convert.ToDouble(Cb_Settings_MBReceive_AnswerDelay.Text) <= 180) ^ (Convert.ToDouble(Cb_Settings_MBReceive_AnswerDelay.Text) < 0))
                    {
                        // Same divide-by-5 step as the timeout, then moved into the high byte: 47
                        // gives 9, and 9 << 8 gives 0x0900.
                        long val = (Convert.ToInt64(Cb_Settings_MBReceive_AnswerDelay.Text) / 5) << 8;
                        shortvalue = (ushort) val;
                        // Mask 0xFF00 leaves the low byte of mbtimeout, which the timeout handlers
                        // write with mask 0xFF, out of this write.
                        SetMaskValue(0xFF00, shortvalue, mbtimeout);
                        // The display undoes the shift: (0x0900 * 5) >> 8 = 11520 >> 8 = 45, so
                        // the box shows the value rounded down to a multiple of 5.
                        Cb_Settings_MBReceive_AnswerDelay.Text = Convert.ToString((val * 5) >> 8);
                    }
                    else
                    {
                        String txt = "Only number (0 -> 180)";
                        String caption = "Only number (0 -> 180)";
                        MessageBoxButtons Button = MessageBoxButtons.OK;
                        DialogResult dialogResult;
                        dialogResult = MessageBox.Show(txt, caption, Button);
                        Cb_Settings_MBReceive_AnswerDelay.Text = lastvalue;
                    }
            	}
            }
            catch (Exception)
            {
                String txt = "Only number (0 -> 180)";
                String caption = "Only number (0 -> 180)";
                MessageBoxButtons Button = MessageBoxButtons.OK;
                DialogResult dialogResult;
                dialogResult = MessageBox.Show(txt, caption, Button);
                Cb_Settings_MBReceive_AnswerDelay.Text = lastvalue;
            }
        }
        /// <summary>
        /// Unlike the timeout box, the answer delay also commits when focus leaves, with the same
        /// conversion as Return.
        /// </summary>
        void Cb_Settings_MBReceive_AnswerDelay_Leave(object sender, EventArgs e)
        {
            try 
            {   
                if((Convert.ToDouble(Cb_Settings_MBReceive_AnswerDelay.Text) <= 180) ^ (Convert.ToDouble(Cb_Settings_MBReceive_AnswerDelay.Text) < 0))
                {
                    long val = (Convert.ToInt64(Cb_Settings_MBReceive_AnswerDelay.Text) / 5) << 8;
                    shortvalue = (ushort) val;
                    SetMaskValue(0xFF00, shortvalue, mbtimeout);
                    Cb_Settings_MBReceive_AnswerDelay.Text = Convert.ToString((val * 5) >> 8);
                }
                else
                {
                    String txt = "Only number (0 -> 180)";
                    String caption = "Only number (0 -> 180)";
                    MessageBoxButtons Button = MessageBoxButtons.OK;
                    DialogResult dialogResult;
                    dialogResult = MessageBox.Show(txt, caption, Button);
                    Cb_Settings_MBReceive_AnswerDelay.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                String txt = "Only number (0 -> 180)";
                String caption = "Only number (0 -> 180)";
                MessageBoxButtons Button = MessageBoxButtons.OK;
                DialogResult dialogResult;
                dialogResult = MessageBox.Show(txt, caption, Button);
                Cb_Settings_MBReceive_AnswerDelay.Text = lastvalue;
            }
        }
        /// <summary>
        /// A selection from the list commits at once, gated by allowwrite, with the same shift into
        /// the high byte.
        /// </summary>
        void Cb_Settings_MBReceive_AnswerDelay_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(allowwrite == true)
            {
                try 
                {   
                    if((Convert.ToDouble(Cb_Settings_MBReceive_AnswerDelay.Text) <= 180) ^ (Convert.ToDouble(Cb_Settings_MBReceive_AnswerDelay.Text) < 0))
                    {
                        long val = (Convert.ToInt64(Cb_Settings_MBReceive_AnswerDelay.Text) / 5) << 8;
                        shortvalue = (ushort) val;
                        SetMaskValue(0xFF00, shortvalue, mbtimeout);
                        Cb_Settings_MBReceive_AnswerDelay.Text = Convert.ToString((val * 5) >> 8);
                    }
                    else
                    {
                        String txt = "Only number (0 -> 180)";
                        String caption = "Only number (0 -> 180)";
                        MessageBoxButtons Button = MessageBoxButtons.OK;
                        DialogResult dialogResult;
                        dialogResult = MessageBox.Show(txt, caption, Button);
                        Cb_Settings_MBReceive_AnswerDelay.Text = lastvalue;
                    }
                }
                catch (Exception)
                {
                    String txt = "Only number (0 -> 180)";
                    String caption = "Only number (0 -> 180)";
                    MessageBoxButtons Button = MessageBoxButtons.OK;
                    DialogResult dialogResult;
                    dialogResult = MessageBox.Show(txt, caption, Button);
                    Cb_Settings_MBReceive_AnswerDelay.Text = lastvalue;
                }
            }
        }
/*---------------------------------------------------MODES MENU-----------------------------------------------------*/	
        /*********************************************************************
         *********************************************************************/        
        void Cb_Modes_Temp_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each mode combo sets one bit of allowedoperationmodes for "Enabled" and clears it
            // for "Disabled". Any other text matches neither test, and nothing is written.
            if(allowwrite == true)
            {
                if(Cb_Modes_Temp.Text == "Disabled")
                {
                    //0x01 - Temp
                    SetMaskValue(0x01, 0, allowedoperationmodes);
                }
                if(Cb_Modes_Temp.Text == "Enabled")
                {
                    //0x01 - Temp
                    SetMaskValue(0x01, 0x01, allowedoperationmodes);
                }
            }
        }
        /// <summary>
        /// Humidity owns bit 0x02; the mask keeps the other mode bits out of the write.
        /// </summary>
        void Cb_Modes_Humidity_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(allowwrite == true)
            {
                if(Cb_Modes_Humidity.Text == "Disabled")
                {
                    //0x02 - Hum.
                    SetMaskValue(0x02, 0x00, allowedoperationmodes);
                }
                if(Cb_Modes_Humidity.Text == "Enabled")
                {
                    //0x02 - Hum.
                    SetMaskValue(0x02, 0x02, allowedoperationmodes);
                }
            }
        }
        /// <summary>
        /// Day temperature owns bit 0x04.
        /// </summary>
        void Cb_Modes_DayTemp_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(allowwrite == true)
            {
                if(Cb_Modes_DayTemp.Text == "Disabled")
                {
                    //0x04 - Day temp.
                    SetMaskValue(0x04, 0x00, allowedoperationmodes);
                }
                if(Cb_Modes_DayTemp.Text == "Enabled")
                {
                    //0x04 - Day temp.
                    SetMaskValue(0x04, 0x04, allowedoperationmodes);
                }
            }
        }
        /// <summary>
        /// Night temperature owns bit 0x08.
        /// </summary>
        void Cb_Modes_NightTemp_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(allowwrite == true)
            {
                if(Cb_Modes_NightTemp.Text == "Disabled")
                {
                    //0x08 - Night temp
                    SetMaskValue(0x08, 0x00, allowedoperationmodes);
                }
                if(Cb_Modes_NightTemp.Text == "Enabled")
                {
                    //0x08 - Night temp
                    SetMaskValue(0x08, 0x08, allowedoperationmodes);
                }
            }
        }
        /// <summary>
        /// Outside temperature owns bit 0x10.
        /// </summary>
        void Cb_Modes_OutsideTemp_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(allowwrite == true)
            {
                if(Cb_Modes_OutsideTemp.Text == "Disabled")
                {
                    //0x10 - Outside temp
                    SetMaskValue(0x10, 0x00, allowedoperationmodes);
                }
                if(Cb_Modes_OutsideTemp.Text == "Enabled")
                {
                    //0x10 - Outside temp
                    SetMaskValue(0x10, 0x10, allowedoperationmodes);
                }
            }
        }
        /// <summary>
        /// DHW owns bit 0x20.
        /// </summary>
        void Cb_Modes_DHWTemp_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(allowwrite == true)
            {
                if(Cb_Modes_DHWTemp.Text == "Disabled")
                {
                    //0x20 - DHW
                    SetMaskValue(0x20, 0x00, allowedoperationmodes);
                }
                if(Cb_Modes_DHWTemp.Text == "Enabled")
                {
                    //0x20 - DHW
                    SetMaskValue(0x20, 0x20, allowedoperationmodes);
                }
            }
        }
        /// <summary>
        /// The heating curve owns bit 0x80. Bit 0x40 is not written by any handler in this panel.
        /// </summary>
        void Cb_Modes_HeatingCurve_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(allowwrite == true)
            {
                if(Cb_Modes_HeatingCurve.Text == "Disabled")
                {
                    //0x80 - Heating Curve
                    SetMaskValue(0x80, 0x00, allowedoperationmodes);
                }
                if(Cb_Modes_HeatingCurve.Text == "Enabled")
                {
                    //0x80 - Heating Curve
                    SetMaskValue(0x80, 0x80, allowedoperationmodes);
                }
            }
        }
        /// <summary>
        /// Remote0 to Remote4 own the top five bits, 0x0800 up to 0x8000, one per handler.
        /// </summary>
        void Cb_Modes_Remote0_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(allowwrite == true)
            {
                if(Cb_Modes_Remote0.Text == "Disabled")
                {
                    //0x0800 - Rem. 0
                    SetMaskValue(0x0800, 0x0000, allowedoperationmodes);
                }
                if(Cb_Modes_Remote0.Text == "Enabled")
                {
                    //0x0800 - Rem. 0
                    SetMaskValue(0x0800, 0x0800, allowedoperationmodes);
                }
            }
        }
        void Cb_Modes_Remote1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(allowwrite == true)
            {
                if(Cb_Modes_Remote1.Text == "Disabled")
                {
                    //0x1000 - Rem. 1
                    SetMaskValue(0x1000, 0x0000, allowedoperationmodes);
                }
                if(Cb_Modes_Remote1.Text == "Enabled")
                {
                    //0x1000 - Rem. 1
                    SetMaskValue(0x1000, 0x1000, allowedoperationmodes);
                }
            }
        }
        void Cb_Modes_Remote2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(allowwrite == true)
            {
                if(Cb_Modes_Remote2.Text == "Disabled")
                {
                    //0x2000 - Rem. 2
                    SetMaskValue(0x2000, 0x0000, allowedoperationmodes);
                }
                if(Cb_Modes_Remote2.Text == "Enabled")
                {
                    //0x2000 - Rem. 2
                    SetMaskValue(0x2000, 0x2000, allowedoperationmodes);
                }
            }
        }
        void Cb_Modes_Remote3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(allowwrite == true)
            {
                if(Cb_Modes_Remote3.Text == "Disabled")
                {
                    //0x4000 - Rem. 3
                    SetMaskValue(0x4000, 0x0000, allowedoperationmodes);
                }
                if(Cb_Modes_Remote3.Text == "Enabled")
                {
                    //0x4000 - Rem. 3
                    SetMaskValue(0x4000, 0x4000, allowedoperationmodes);
                }
            }
        }
        void Cb_Modes_Remote4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(allowwrite == true)
            {
                if(Cb_Modes_Remote4.Text == "Disabled")
                {
                    //0x8000 - Rem. 4
                    SetMaskValue(0x8000, 0x0000, allowedoperationmodes);
                }
                if(Cb_Modes_Remote4.Text == "Enabled")
                {
                    //0x8000 - Rem. 4
                    SetMaskValue(0x8000, 0x8000, allowedoperationmodes);
                }
            }
        }
        /// <summary>
        /// TPG and Time use the same bit values, 0x0100 and 0x0200, as the presence and day/night
        /// combos. They write them to the literal 64, however, not to allowedoperationmodes.
        /// </summary>
        void Cb_Modes_TPG_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(allowwrite == true)
            {
                if(Cb_Modes_TPG.Text == "Disabled")
                {
                    //0x0100 - TPG
                    SetMaskValue(0x0100, 0x0000, 64);
                }
                if(Cb_Modes_TPG.Text == "Enabled")
                {
                    //0x0100 - TPG
                    SetMaskValue(0x0100, 0x0100, 64);
                }
            }
        }
        /// <summary>
        /// The Time bit 0x0200 is set or cleared in 64, gated by allowwrite like TPG.
        /// </summary>
        void Cb_Modes_Time_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(allowwrite == true)
            {
                if(Cb_Modes_Time.Text == "Disabled")
                {
                    //0x0200 - Time
                    SetMaskValue(0x0200, 0x0000, 64);
                }
                if(Cb_Modes_Time.Text == "Enabled")
                {
                    //0x0200 - Time
                    SetMaskValue(0x0200, 0x0200, 64);
                }
            }
        }
        /// <summary>
        /// Sets or clears bit 0x0100 of allowedoperationmodes without checking allowwrite, so a
        /// change of selection made from code writes too.
        /// </summary>
        void CbModesPresencemode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(CbModesPresencemode.Text == "Disabled")
            {
                SetMaskValue(0x0100, 0x0000, allowedoperationmodes);
            }
            if(CbModesPresencemode.Text == "Enabled")
            {
                SetMaskValue(0x0100, 0x0100, allowedoperationmodes);
            }
        }
        /// <summary>
        /// Unchecking raises CheckedChanged on the button that was selected, and its handler writes
        /// that button's code to setpresencemode. The zero write comes last so it is the value left
        /// in the low byte.
        /// </summary>
        void BtModesPresenceReset_Click(object sender, EventArgs e)
        {
            RbModesPresenceSetComfort.Checked = false;
            RbModesPresenceSetStandby.Checked = false;
            RbModesPresenceSetOff.Checked = false;
            RbModesPresenceSetParty.Checked = false;
            RbModesPresenceSetAuto.Checked = false;
            RbModesPresenceSetVacation.Checked = false;
            SetMaskValue(0xFF, 0x00, setpresencemode);
        }
        /// <summary>
        /// Passes presencemodeeditmask, the value the presence checkboxes below build up bit by
        /// bit, to SetValuetoeeprom.
        /// </summary>
        void BtModesPresenceWriteToEeprom_Click(object sender, EventArgs e)
        {
            SetValuetoeeprom(presencemodeeditmask);
        }
        /// <summary>
        /// Each presence checkbox owns one bit of presencemodeeditmask, from 0x01 for Comfort up to
        /// 0x20 for Vacation. It also enables or disables the matching radio button, so only a mode
        /// whose bit is set can be chosen as the current mode.
        /// </summary>
        void ChbModesPresenceComfort_CheckedChanged(object sender, EventArgs e)
        {
            if(ChbModesPresenceComfort.Checked == true)
            {
                SetMaskValue(0x01, 0x01, presencemodeeditmask);
                RbModesPresenceSetComfort.Enabled = true;
            }
            else
            {
                SetMaskValue(0x01, 0x00, presencemodeeditmask);
                RbModesPresenceSetComfort.Enabled = false;
            }
        }
        /// <summary>
        /// Standby owns bit 0x02 and gates its radio button the same way.
        /// </summary>
        void ChbModesPresenceStandby_CheckedChanged(object sender, EventArgs e)
        {
            if(ChbModesPresenceStandby.Checked == true)
            {
                SetMaskValue(0x02, 0x02, presencemodeeditmask);
                RbModesPresenceSetStandby.Enabled = true;
            }
            else
            {
                SetMaskValue(0x02, 0x00, presencemodeeditmask);
                RbModesPresenceSetStandby.Enabled = false;
            }
        }
        /// <summary>
        /// Off owns bit 0x04.
        /// </summary>
        void ChbModesPresenceOff_CheckedChanged(object sender, EventArgs e)
        {
            if(ChbModesPresenceOff.Checked == true)
            {
                SetMaskValue(0x04, 0x04, presencemodeeditmask);
                RbModesPresenceSetOff.Enabled = true;
            }
            else
            {
                SetMaskValue(0x04, 0x00, presencemodeeditmask);
                RbModesPresenceSetOff.Enabled = false;
            }
        }
        /// <summary>
        /// Party owns bit 0x08.
        /// </summary>
        void ChbModesPresenceParty_CheckedChanged(object sender, EventArgs e)
        {
            if(ChbModesPresenceParty.Checked == true)
            {
                SetMaskValue(0x08, 0x08, presencemodeeditmask);
                RbModesPresenceSetParty.Enabled = true;
            }
            else
            {
                SetMaskValue(0x08, 0x00, presencemodeeditmask);
                RbModesPresenceSetParty.Enabled = false;
            }
        }
        /// <summary>
        /// Auto owns bit 0x10.
        /// </summary>
        void ChbModesPresenceAuto_CheckedChanged(object sender, EventArgs e)
        {
            if(ChbModesPresenceAuto.Checked == true)
            {
                SetMaskValue(0x10, 0x10, presencemodeeditmask);
                RbModesPresenceSetAuto.Enabled = true;
            }
            else
            {
                SetMaskValue(0x10, 0x00, presencemodeeditmask);
                RbModesPresenceSetAuto.Enabled = false;
            }
        }
        /// <summary>
        /// Vacation owns bit 0x20.
        /// </summary>
        void ChbModesPresenceVacation_CheckedChanged(object sender, EventArgs e)
        {
            if(ChbModesPresenceVacation.Checked == true)
            {
                SetMaskValue(0x20, 0x20, presencemodeeditmask);
                RbModesPresenceSetVacation.Enabled = true;
            }
            else
            {
                SetMaskValue(0x20, 0x00, presencemodeeditmask);
                RbModesPresenceSetVacation.Enabled = false;
            }
        }
        /// <summary>
        /// Each presence radio button replaces the whole low byte of setpresencemode with a code
        /// equal to its checkbox's bit: Comfort 0x01, Standby 0x02, Off 0x04, Party 0x08, Auto
        /// 0x10, Vacation 0x20. Checked is not tested, so unchecking also writes the code.
        /// </summary>
        void RbModesPresenceSetComfort_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xFF, 0x01, setpresencemode);
        }
        void RbModesPresenceSetStandby_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xFF, 0x02, setpresencemode);
        }
        void RbModesPresenceSetOff_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xFF, 0x04, setpresencemode);
        }
        void RbModesPresenceSetParty_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xFF, 0x08, setpresencemode);
        }
        void RbModesPresenceSetAuto_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xFF, 0x10, setpresencemode);
        }
        void RbModesPresenceSetVacation_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xFF, 0x20, setpresencemode);
        }
        /// <summary>
        /// Sets or clears bit 0x0200 of allowedoperationmodes without checking allowwrite,
        /// alongside presence's 0x0100.
        /// </summary>
        void CbModesDaynightmode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(CbModesDaynightmode.Text == "Disabled")
            {
                SetMaskValue(0x0200, 0x0000, allowedoperationmodes);
            }
            if(CbModesDaynightmode.Text == "Enabled")
            {
                SetMaskValue(0x0200, 0x0200, allowedoperationmodes);
            }
        }
        /// <summary>
        /// Unchecks all the day/night radio buttons, then writes 0 to the high byte of
        /// setdaynightmode.
        /// </summary>
        void BtModesDayNightReset_Click(object sender, EventArgs e)
        {
            // The buttons are unchecked first for the same reason as in the presence reset: any
            // handler that writes on unchecking does so before the final zero write.
            Rb_Modes_DayNight_DayAuto.Checked = false;
            Rb_Modes_DayNight_Nightauto.Checked = false;
            Rb_Modes_DayNight_DayManual.Checked = false;
            Rb_Modes_DayNight_NightManual.Checked = false;
            Rb_Modes_DayNight_Off.Checked = false;
            Rb_Modes_DayNight_Automode.Checked = false;
            Rb_Modes_DayNight_Holiday.Checked = false;
            SetMaskValue(0xFF00, 0x00, setdaynightmode);
        }
        /// <summary>
        /// Passes presencemodeeditmask, the same value the presence panel writes. The day/night
        /// checkboxes keep their bits in its high byte (0x0100, 0x0200, 0x0400) and presence keeps
        /// its bits in the low byte, so one write carries both.
        /// </summary>
        void BtModesDayNightWriteToEeprom_Click(object sender, EventArgs e)
        {
            SetValuetoeeprom(presencemodeeditmask);
        }
        /// <summary>
        /// Day-auto owns bit 0x0100 of presencemodeeditmask and enables or disables the matching
        /// radio button.
        /// </summary>
        void ChB_Modes_DayNight_DayAuto_CheckedChanged(object sender, EventArgs e)
        {
            if(ChB_Modes_DayNight_DayAuto.Checked == true)
            {
                SetMaskValue(0x0100, 0x0100, presencemodeeditmask);
                Rb_Modes_DayNight_DayAuto.Enabled = true;
            }
            else
            {
                SetMaskValue(0x0100, 0x0000, presencemodeeditmask);
                Rb_Modes_DayNight_DayAuto.Enabled = false;
            }
        }
        /// <summary>
        /// Night-auto owns bit 0x0200. Enabling the radio button before the write, unlike the other
        /// handlers, does not change the value written.
        /// </summary>
        void ChB_Modes_DayNight_Nightauto_CheckedChanged(object sender, EventArgs e)
        {
            if(ChB_Modes_DayNight_Nightauto.Checked == true)
            {
                Rb_Modes_DayNight_Nightauto.Enabled = true;
                SetMaskValue(0x0200, 0x0200, presencemodeeditmask);
            }
            else
            {
                SetMaskValue(0x0200, 0x0000, presencemodeeditmask);
                Rb_Modes_DayNight_Nightauto.Enabled = false;
            }
        }
        /// <summary>
        /// Day-manual owns bit 0x0400 and gates its radio button the same way.
        /// </summary>
        void ChB_Modes_DayNight_DayManual_CheckedChanged(object sender, EventArgs e)
        {
            if(ChB_Modes_DayNight_DayManual.Checked == true)
            {
                SetMaskValue(0x0400, 0x0400, presencemodeeditmask);
                Rb_Modes_DayNight_DayManual.Enabled = true;
            }
            else
            {
                SetMaskValue(0x0400, 0x0000, presencemodeeditmask);
                Rb_Modes_DayNight_DayManual.Enabled = false;
            }
        }            
}
}
