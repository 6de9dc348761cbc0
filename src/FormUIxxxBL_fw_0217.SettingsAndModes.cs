/*
 * Turns operator edits on the settings and modes tabs into SetMaskValue calls. Each call carries a
 * bit mask, a value already shifted into that mask's position, and a target: a field such as
 * instantedit, settings, mbtimeout or allowedoperationmodes, or a literal such as 21 or 64.
 * Numeric boxes parse their text, check a range, then scale or shift the number into the low or
 * high byte. On bad input they show a message box and put back the text held in the shared
 * lastvalue field. Check boxes and Enabled/Disabled combos set or clear one bit, and radio buttons
 * write a one-hot code into a byte of a mode word. The Cb_Settings and Cb_Modes_ selection
 * handlers, the instant-edit radios and the per-parts check box write only while allowwrite is
 * true; the key, leave, presence, day/night and heat/cool handlers write regardless.
 */
using System;
using System.Windows.Forms;

using System.Threading;

using Microsoft.Win32;

using ESG.Graphs.Implementation.Base;
using ESG.Graphs.Implementation;
    using ESG.RcWare.SCADA.Runtime.Shared;


namespace Caldelio
{
public partial class FormUIxxxBL_fw_0217: Form
{
    #region Events

    private void Tb_Settings_DelayTime_KeyDown(object sender, KeyEventArgs e)
    {

        try
        {
            if (e.KeyCode == Keys.Return)
            {
                // Both bounds are inclusive: 0 and 255 pass, while -1 and 255.5 do not.
                if (Convert.ToDouble(Tb_Settings_DelayTime.Text) <= 255 && (Convert.ToDouble(Tb_Settings_DelayTime.Text) >= 0))
                {
                    // The lock on the form is held while shortvalue and lastvalue are set and the
                    // value is written; the Leave handler takes the same lock around the same
                    // steps.
                    System.Threading.Monitor.Enter(this);
                    // Rounding happens before the shift, so "12.6" becomes 13 and then 0x0D00.
                    shortvalue = (UInt16)(Convert.ToInt64((Convert.ToDouble(Tb_Settings_DelayTime.Text))) << 8);

                    // The mask 0xFF00 covers exactly the bits the shifted value can occupy, and 21
                    // names the target.
                    SetMaskValue(0xFF00, shortvalue, 21);
                    // lastvalue changes here only after a write, so a later rejection in this box
                    // falls back to the last accepted text, unless another handler that also sets
                    // lastvalue has run in between.
                    lastvalue = Tb_Settings_DelayTime.Text;
                    System.Threading.Monitor.Exit(this);

                }
                else
                {
                    String message = "Only number (0 -> 255)";
                    String caption = "Only number (0 -> 255)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;


                    // Displays the MessageBox.

                    result = MessageBox.Show(message, caption, buttons);
                    // Puts back whatever lastvalue holds at this moment; the message box is modal,
                    // so this runs after it closes.
                    Tb_Settings_DelayTime.Text = lastvalue;

                }
            }



        }
        catch (Exception)
        {
            // Reached for unparsable text and for any exception raised by the write; the box gets
            // the same message and restore either way.
            String message = "Only number (0 -> 255)";
            String caption = "Only number (0 -> 255)";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result;


            // Displays the MessageBox.

            result = MessageBox.Show(message, caption, buttons);
            Tb_Settings_DelayTime.Text = lastvalue;
        }

    }

    /// <summary>
    /// Repeats the Enter-key steps when focus leaves the box, so text typed without Enter is still
    /// committed or rejected. After Enter has already committed a value, leaving the box writes
    /// that same value again.
    /// </summary>
    private void Tb_Settings_DelayTime_Leave(object sender, EventArgs e)
    {

        try
        {

            if (Convert.ToDouble(Tb_Settings_DelayTime.Text) <= 255 && (Convert.ToDouble(Tb_Settings_DelayTime.Text) >= 0))
            {
                System.Threading.Monitor.Enter(this);
                shortvalue = (UInt16)(Convert.ToInt64((Convert.ToDouble(Tb_Settings_DelayTime.Text))) << 8);

                SetMaskValue(0xFF00, shortvalue, 21);
                lastvalue = Tb_Settings_DelayTime.Text;
                System.Threading.Monitor.Exit(this);

            }
            else
            {
                String message = "Only number (0 -> 255)";
                String caption = "Only number (0 -> 255)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;


                // Displays the MessageBox.

                result = MessageBox.Show(message, caption, buttons);
                // Restores the last accepted or stored text after an out-of-range entry.
                Tb_Settings_DelayTime.Text = lastvalue;

            }

        }
        catch (Exception)
        {
            String message = "Only number (0 -> 255)";
            String caption = "Only number (0 -> 255)";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result;


            // Displays the MessageBox.

            result = MessageBox.Show(message, caption, buttons);
            Tb_Settings_DelayTime.Text = lastvalue;
        }

    }

    /// <summary>
    /// Each instant-edit radio writes its own code into the low byte (mask 0x00ff) of instantedit:
    /// Temp 0, Humidity 1, DayTemp 2, NightTemp 3, OutsideTemp 4, DHWTemp 5, HeatingCurve 6,
    /// Remote0 to Remote4 7 to 11. CheckedChanged fires on uncheck as well as check, and these
    /// handlers do not test Checked, so a radio losing its check also writes its code.
    /// </summary>
    private void Rb_Settings_InstantEdit_Temp_CheckedChanged(object sender, EventArgs e)
    {
        if (allowwrite)
        {
            // Code 0 here is the Temp selection, not a cleared value.
            SetMaskValue(0x00ff,0, instantedit);
        }
    }

    private void Rb_Settings_InstantEdit_Humidity_CheckedChanged(object sender, EventArgs e)
    {
        if (allowwrite)
        {
            SetMaskValue(0x00ff, 1, instantedit);
        }
    }

    private void Rb_Settings_InstantEdit_DayTemp_CheckedChanged(object sender, EventArgs e)
    {
        if (allowwrite)
        {
            SetMaskValue(0x00ff, 2, instantedit);
        }
    }

    private void Rb_Settings_InstantEdit_NightTemp_CheckedChanged(object sender, EventArgs e)
    {
        if (allowwrite)
        {
            SetMaskValue(0x00ff, 3, instantedit);
        }
    }

    private void Rb_Settings_InstantEdit_OutsideTemp_CheckedChanged(object sender, EventArgs e)
    {
        if (allowwrite)
        {
            SetMaskValue(0x00ff, 4, instantedit);
        }
    }

    private void Rb_Settings_InstantEdit_DHWTemp_CheckedChanged(object sender, EventArgs e)
    {
        if (allowwrite)
        {
            SetMaskValue(0x00ff, 5, instantedit);
        }
    }

    private void Rb_Settings_InstantEdit_HeatingCurve_CheckedChanged(object sender, EventArgs e)
    {
        if (allowwrite)
        {
            SetMaskValue(0x00ff, 6, instantedit);
        }
    }

    private void Rb_Settings_InstantEdit_Remote0_CheckedChanged(object sender, EventArgs e)
    {
        if (allowwrite)
        {
            SetMaskValue(0x00ff, 7, instantedit);
        }
    }

    private void Rb_Settings_InstantEdit_Remote1_CheckedChanged(object sender, EventArgs e)
    {
        if (allowwrite)
        {
            SetMaskValue(0x00ff, 8, instantedit);
        }
    }

    private void Rb_Settings_InstantEdit_Remote2_CheckedChanged(object sender, EventArgs e)
    {
        if (allowwrite)
        {
            SetMaskValue(0x00ff, 9, instantedit);
        }
    }

    private void Rb_Settings_InstantEdit_Remote3_CheckedChanged(object sender, EventArgs e)
    {
        if (allowwrite)
        {
            SetMaskValue(0x00ff, 10, instantedit);
        }
    }

    private void Rb_Settings_InstantEdit_Remote4_CheckedChanged(object sender, EventArgs e)
    {
        if (allowwrite)
        {
            // 11 is the largest code in this group and still fits the 0x00ff byte.
            SetMaskValue(0x00ff, 11, instantedit);
        }
    }


    /// <summary>
    /// Bit 0x0002 of settings follows the check box: set when checked, cleared when not; the mask
    /// keeps every other bit out of the write.
    /// </summary>
    private void Chb_Settings_MBReceive_PerPartes_CheckedChanged(object sender, EventArgs e)
    {
        if (allowwrite)
        {
            if (Chb_Settings_MBReceive_PerPartes.Checked)
            {
                SetMaskValue(0x0002, 0x0002, settings);
            }
            else
            {
                SetMaskValue(0x0002, 0 , settings);
            }
        }
    }

    /// <summary>
    /// Saves the text before editing so a rejected entry can be put back; lastvalue is the same
    /// field the delay box uses.
    /// </summary>
    private void Cb_Settings_MBReceive_Timeout_Enter(object sender, EventArgs e)
    {
        lastvalue = Cb_Settings_MBReceive_Timeout.Text;
    }

    /// <summary>
    /// Enter commits the timeout in steps of 5. The text is parsed as an integer, divided by 5 with
    /// truncation and written to the low byte of mbtimeout, and the box then shows the stored step
    /// times 5. For example "47" gives 9, the write carries 9, and the box shows "45"; "180" gives
    /// 36.
    /// </summary>
    private void Cb_Settings_MBReceive_Timeout_KeyDown(object sender, KeyEventArgs e)
    {
        try
        {
            if (e.KeyCode == Keys.Return)
            {
                // The XOR of the two tests accepts exactly 0 to 180. A negative number makes both
                // tests true (true ^ true is false), and a number above 180 makes both false, so
                // only 0..180 yields true ^ false. Decimal text such as "7.5" passes this check,
                // but Convert.ToInt64 on the string then throws and the catch restores lastvalue.
                if (Convert.ToDouble(Cb_Settings_MBReceive_Timeout.Text) <= 180 ^ (Convert.ToDouble(Cb_Settings_MBReceive_Timeout.Text) < 0))
                {
                    // Integer division truncates, so any value from 0 to 4 stores 0.
                    Int64 svalue = (Convert.ToInt64(Cb_Settings_MBReceive_Timeout.Text)) / 5;
                    shortvalue = (UInt16)svalue;
                    SetMaskValue(0x00FF, shortvalue, mbtimeout);
                    // Rewriting the text makes the box show the value actually stored, always a
                    // multiple of 5.
                    Cb_Settings_MBReceive_Timeout.Text = (Convert.ToString(svalue * 5));
                }
                else
                {
                    String message = "Only number (0 -> 180)";
                    String caption = "Only number (0 -> 180)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;


                    // Displays the MessageBox.

                    result = MessageBox.Show(message, caption, buttons);
                    Cb_Settings_MBReceive_Timeout.Text = lastvalue;

                }
            }



        }
        catch (Exception)
        {
            String message = "Only number (0 -> 180)";
            String caption = "Only number (0 -> 180)";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result;


            // Displays the MessageBox.

            result = MessageBox.Show(message, caption, buttons);
            Cb_Settings_MBReceive_Timeout.Text = lastvalue;
        }
    }

    private void Cb_Settings_MBReceive_Timeout_Leave(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Same conversion as the Enter-key handler, run when a list item is picked, and only while
    /// allowwrite is true.
    /// </summary>
    private void Cb_Settings_MBReceive_Timeout_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (allowwrite)
        {
            try
            {

                if (Convert.ToDouble(Cb_Settings_MBReceive_Timeout.Text) <= 180 ^ (Convert.ToDouble(Cb_Settings_MBReceive_Timeout.Text) < 0))
                {
                    Int64 svalue = (Convert.ToInt64(Cb_Settings_MBReceive_Timeout.Text)) / 5;
                    shortvalue = (UInt16)svalue;

                    SetMaskValue(0x00FF, shortvalue, mbtimeout);
                    // The displayed text is replaced by the rounded-down multiple of 5, the same
                    // as after Enter.
                    Cb_Settings_MBReceive_Timeout.Text = (Convert.ToString(svalue*5));

                }
                else
                {
                    String message = "Only number (0 -> 180)";
                    String caption = "Only number (0 -> 180)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;


                    // Displays the MessageBox.

                    result = MessageBox.Show(message, caption, buttons);
                    Cb_Settings_MBReceive_Timeout.Text = lastvalue;

                }

            }
            catch (Exception)
            {
                String message = "Only number (0 -> 180)";
                String caption = "Only number (0 -> 180)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;


                // Displays the MessageBox.

                result = MessageBox.Show(message, caption, buttons);
                Cb_Settings_MBReceive_Timeout.Text = lastvalue;
            }
        }
    }

    private void Cb_Settings_MBReceive_AnswerDelay_Enter(object sender, EventArgs e)
    {
        lastvalue = Cb_Settings_MBReceive_AnswerDelay.Text;
    }

    /// <summary>
    /// The answer delay shares the mbtimeout word with the timeout but uses its high byte. The
    /// integer is divided by 5 and shifted left by 8; "47" gives 9, then 9 &lt;&lt; 8 = 2304
    /// (0x0900), written under mask 0xFF00. At 180 the result is 36 &lt;&lt; 8 = 9216, which fits
    /// the UInt16 cast.
    /// </summary>
    private void Cb_Settings_MBReceive_AnswerDelay_KeyDown(object sender, KeyEventArgs e)
    {
        try
        {
            if (e.KeyCode == Keys.Return)
            {
                if (Convert.ToDouble(Cb_Settings_MBReceive_AnswerDelay.Text) <= 180 ^ (Convert.ToDouble(Cb_Settings_MBReceive_AnswerDelay.Text) < 0))
                {
                    // The division happens before the shift, so the remainder is dropped first:
                    // "49" also gives 9 and 0x0900.
                    Int64 svalue = ((Convert.ToInt64(Cb_Settings_MBReceive_AnswerDelay.Text)) / 5) << 8;
                    shortvalue = (UInt16)svalue;
                    SetMaskValue(0xFF00, shortvalue, mbtimeout);
                    // Multiplying first and shifting back recovers the shown seconds: 2304 * 5 =
                    // 11520, and 11520 >> 8 = 45.
                    Cb_Settings_MBReceive_AnswerDelay.Text = (Convert.ToString((svalue * 5) >> 8));

                }
                else
                {
                    String message = "Only number (0 -> 180)";
                    String caption = "Only number (0 -> 180)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;


                    // Displays the MessageBox.

                    result = MessageBox.Show(message, caption, buttons);
                    Cb_Settings_MBReceive_AnswerDelay.Text = lastvalue;

                }
            }



        }
        catch (Exception)
        {
            String message = "Only number (0 -> 180)";
            String caption = "Only number (0 -> 180)";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result;


            // Displays the MessageBox.

            result = MessageBox.Show(message, caption, buttons);
            Cb_Settings_MBReceive_AnswerDelay.Text = lastvalue;
        }
    }

    /// <summary>
    /// Runs the same conversion on focus loss, so answer-delay text typed without Enter is still
    /// committed or rejected.
    /// </summary>
    private void Cb_Settings_MBReceive_AnswerDelay_Leave(object sender, EventArgs e)
    {
        try
        {

            if (Convert.ToDouble(Cb_Settings_MBReceive_AnswerDelay.Text) <= 180 ^ (Convert.ToDouble(Cb_Settings_MBReceive_AnswerDelay.Text) < 0))
            {
                Int64 svalue = ((Convert.ToInt64(Cb_Settings_MBReceive_AnswerDelay.Text)) / 5) << 8;
                shortvalue = (UInt16)svalue;
                SetMaskValue(0xFF00, shortvalue, mbtimeout);
                Cb_Settings_MBReceive_AnswerDelay.Text = (Convert.ToString((svalue * 5)>>8));

            }
            else
            {
                String message = "Only number (0 -> 180)";
                String caption = "Only number (0 -> 180)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;


                // Displays the MessageBox.

                result = MessageBox.Show(message, caption, buttons);
                Cb_Settings_MBReceive_AnswerDelay.Text = lastvalue;

            }

        }
        catch (Exception)
        {
            String message = "Only number (0 -> 180)";
            String caption = "Only number (0 -> 180)";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result;


            // Displays the MessageBox.

            result = MessageBox.Show(message, caption, buttons);
            Cb_Settings_MBReceive_AnswerDelay.Text = lastvalue;
        }
    }

    /// <summary>
    /// Selection variant of the answer-delay conversion, active only while allowwrite is true.
    /// </summary>
    private void Cb_Settings_MBReceive_AnswerDelay_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (allowwrite)
        {
            try
            {

                if (Convert.ToDouble(Cb_Settings_MBReceive_AnswerDelay.Text) <= 180 ^ (Convert.ToDouble(Cb_Settings_MBReceive_AnswerDelay.Text) < 0))
                {
                    Int64 svalue = ((Convert.ToInt64(Cb_Settings_MBReceive_AnswerDelay.Text)) / 5) << 8;
                    shortvalue = (UInt16)svalue;
                    SetMaskValue(0xFF00, shortvalue, mbtimeout);
                    Cb_Settings_MBReceive_AnswerDelay.Text = (Convert.ToString((svalue * 5)>>8));

                }
                else
                {
                    String message = "Only number (0 -> 180)";
                    String caption = "Only number (0 -> 180)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;


                    // Displays the MessageBox.

                    result = MessageBox.Show(message, caption, buttons);
                    Cb_Settings_MBReceive_AnswerDelay.Text = lastvalue;

                }

            }
            catch (Exception)
            {
                String message = "Only number (0 -> 180)";
                String caption = "Only number (0 -> 180)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;


                // Displays the MessageBox.

                result = MessageBox.Show(message, caption, buttons);
                Cb_Settings_MBReceive_AnswerDelay.Text = lastvalue;
            }
        }
    }



    /// <summary>
    /// Each Cb_Modes_ combo owns one bit of allowedoperationmodes. The bits are Temp 0x0001,
    /// Humidity 0x0002, DayTemp 0x0004, NightTemp 0x0008, OutsideTemp 0x0010, DHWTemp 0x0020,
    /// HeatingCurve 0x0080, and Remote0 to Remote4 0x0800 to 0x8000. The presence, day/night and
    /// heat/cool combos further down use 0x0100, 0x0200 and 0x0400. "Enabled" sets the bit and
    /// "Disabled" clears it.
    /// </summary>
    private void Cb_Modes_Temp_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (allowwrite)
        {
            // The text is compared exactly and case-sensitively; any other text writes nothing and
            // leaves the bit as it was.
            if (Cb_Modes_Temp.Text == "Disabled")
            {
                SetMaskValue(0x0001, 0x0000, allowedoperationmodes);
            }
            if (Cb_Modes_Temp.Text == "Enabled")
            {
                SetMaskValue(0x0001, 0x0001, allowedoperationmodes);
            }
        }
    }

    private void Cb_Modes_Humidity_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (allowwrite)
        {
            if (Cb_Modes_Humidity.Text == "Disabled")
            {
                SetMaskValue(0x0002, 0x0000, allowedoperationmodes);
            }
            if (Cb_Modes_Humidity.Text == "Enabled")
            {
                SetMaskValue(0x0002, 0x0002, allowedoperationmodes);
            }
        }
    }

    private void Cb_Modes_DayTemp_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (allowwrite)
        {
            if (Cb_Modes_DayTemp.Text == "Disabled")
            {
                SetMaskValue(0x0004, 0x0000, allowedoperationmodes);
            }
            if (Cb_Modes_DayTemp.Text == "Enabled")
            {
                SetMaskValue(0x0004, 0x0004, allowedoperationmodes);
            }
        }
    }

    private void Cb_Modes_NightTemp_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (allowwrite)
        {
            if (Cb_Modes_NightTemp.Text == "Disabled")
            {
                SetMaskValue(0x0008, 0x0000, allowedoperationmodes);
            }
            if (Cb_Modes_NightTemp.Text == "Enabled")
            {
                SetMaskValue(0x0008, 0x0008, allowedoperationmodes);
            }
        }
    }

    private void Cb_Modes_OutsideTemp_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (allowwrite)
        {
            if (Cb_Modes_OutsideTemp.Text == "Disabled")
            {
                SetMaskValue(0x0010, 0x0000, allowedoperationmodes);
            }
            if (Cb_Modes_OutsideTemp.Text == "Enabled")
            {
                SetMaskValue(0x0010, 0x0010, allowedoperationmodes);
            }
        }
    }

    private void Cb_Modes_DHWTemp_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (allowwrite)
        {
            if (Cb_Modes_DHWTemp.Text == "Disabled")
            {
                SetMaskValue(0x0020, 0x0000, allowedoperationmodes);
            }
            if (Cb_Modes_DHWTemp.Text == "Enabled")
            {
                SetMaskValue(0x0020, 0x0020, allowedoperationmodes);
            }
        }
    }

    private void Cb_Modes_HeatingCurve_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (allowwrite)
        {
            if (Cb_Modes_HeatingCurve.Text == "Disabled")
            {
                SetMaskValue(0x0080, 0x0000, allowedoperationmodes);
            }
            if (Cb_Modes_HeatingCurve.Text == "Enabled")
            {
                SetMaskValue(0x0080, 0x0080, allowedoperationmodes);
            }
        }
    }

    private void Cb_Modes_Remote0_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (allowwrite)
        {
            if (Cb_Modes_Remote0.Text == "Disabled")
            {
                SetMaskValue(0x0800, 0x0000, allowedoperationmodes);
            }
            if (Cb_Modes_Remote0.Text == "Enabled")
            {
                SetMaskValue(0x0800, 0x0800, allowedoperationmodes);
            }
        }
    }

    private void Cb_Modes_Remote1_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (allowwrite)
        {
            if (Cb_Modes_Remote1.Text == "Disabled")
            {
                SetMaskValue(0x1000, 0x0000, allowedoperationmodes);
            }
            if (Cb_Modes_Remote1.Text == "Enabled")
            {
                SetMaskValue(0x1000, 0x1000, allowedoperationmodes);
            }
        }
    }

    private void Cb_Modes_Remote2_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (allowwrite)
        {
            if (Cb_Modes_Remote2.Text == "Disabled")
            {
                SetMaskValue(0x2000, 0x0000, allowedoperationmodes);
            }
            if (Cb_Modes_Remote2.Text == "Enabled")
            {
                SetMaskValue(0x2000, 0x2000, allowedoperationmodes);
            }
        }
    }

    private void Cb_Modes_Remote3_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (allowwrite)
        {
            if (Cb_Modes_Remote3.Text == "Disabled")
            {
                SetMaskValue(0x4000, 0x0000, allowedoperationmodes);
            }
            if (Cb_Modes_Remote3.Text == "Enabled")
            {
                SetMaskValue(0x4000, 0x4000, allowedoperationmodes);
            }
        }
    }

    private void Cb_Modes_Remote4_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (allowwrite)
        {
            if (Cb_Modes_Remote4.Text == "Disabled")
            {
                SetMaskValue(0x8000, 0x0000, allowedoperationmodes);
            }
            if (Cb_Modes_Remote4.Text == "Enabled")
            {
                SetMaskValue(0x8000, 0x8000, allowedoperationmodes);
            }
        }
    }

    /// <summary>
    /// TPG and Time write bits 0x0100 and 0x0200 of target 64, not of allowedoperationmodes, where
    /// the same values belong to presence and day/night.
    /// </summary>
    private void Cb_Modes_TPG_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (allowwrite)
        {
            if (Cb_Modes_TPG.Text == "Disabled")
            {
                SetMaskValue(0x0100, 0x0000, 64);
            }
            if (Cb_Modes_TPG.Text == "Enabled")
            {
                SetMaskValue(0x0100, 0x0100, 64);
            }
        }
    }

    private void Cb_Modes_Time_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (allowwrite)
        {
            if (Cb_Modes_Time.Text == "Disabled")
            {
                SetMaskValue(0x0200, 0x0000, 64);
            }
            if (Cb_Modes_Time.Text == "Enabled")
            {
                SetMaskValue(0x0200, 0x0200, 64);
            }
        }
    }


    /// <summary>
    /// Presence mode toggles bit 0x0100 of allowedoperationmodes; there is no allowwrite check, so
    /// every selection change writes.
    /// </summary>
    private void CbModesPresencemode_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (CbModesPresencemode.Text == "Disabled")
        {
            SetMaskValue(0x0100, 0x0000, allowedoperationmodes);
        }
        if (CbModesPresencemode.Text == "Enabled")
        {
            SetMaskValue(0x0100, 0x0100, allowedoperationmodes);
        }
    }

    /// <summary>
    /// Unchecking a checked radio raises its CheckedChanged, whose handler below writes that
    /// radio's code to setpresencemode. The write of 0 comes after all six unchecks, so it is the
    /// final write.
    /// </summary>
    private void BtModesPresenceReset_Click(object sender, EventArgs e)
    {
        RbModesPresenceSetComfort.Checked = false;
        RbModesPresenceSetStandby.Checked = false;
        RbModesPresenceSetOff.Checked = false;
        RbModesPresenceSetParty.Checked = false;
        RbModesPresenceSetAuto.Checked = false;
        RbModesPresenceSetVacation.Checked = false;

        SetMaskValue(0x00ff, 0, setpresencemode);


    }

    /// <summary>
    /// Passes presencemodeeditmask, the word the presence check boxes below fill, to
    /// SetValuetoeeprom.
    /// </summary>
    private void BtModesPresenceWriteToEeprom_Click(object sender, EventArgs e)
    {
        SetValuetoeeprom(presencemodeeditmask);
    }


    /// <summary>
    /// Each presence check box sets or clears its bit in presencemodeeditmask: Comfort 0x0001,
    /// Standby 0x0002, Off 0x0004, Party 0x0008, Auto 0x0010, Vacation 0x0020. It also enables or
    /// disables the matching radio, so only modes allowed in the mask can be picked. Disabling a
    /// radio does not change its Checked state.
    /// </summary>
    private void ChbModesPresenceComfort_CheckedChanged(object sender, EventArgs e)
    {
        if (ChbModesPresenceComfort.Checked)
        {
            SetMaskValue(0x0001, 0x0001, presencemodeeditmask);
            RbModesPresenceSetComfort.Enabled = true;
        }
        else
        {
            SetMaskValue(0x0001, 0, presencemodeeditmask);
            RbModesPresenceSetComfort.Enabled = false;
        }
    }

    private void ChbModesPresenceStandby_CheckedChanged(object sender, EventArgs e)
    {
        if (ChbModesPresenceStandby.Checked)
        {
            SetMaskValue(0x0002, 0x0002, presencemodeeditmask);
            RbModesPresenceSetStandby.Enabled = true;
        }
        else
        {
            SetMaskValue(0x0002, 0, presencemodeeditmask);
            RbModesPresenceSetStandby.Enabled = false;
        }
    }

    private void ChbModesPresenceOff_CheckedChanged(object sender, EventArgs e)
    {
        if (ChbModesPresenceOff.Checked)
        {
            SetMaskValue(0x0004, 0x0004, presencemodeeditmask);
            RbModesPresenceSetOff.Enabled = true;
        }
        else
        {
            SetMaskValue(0x0004, 0, presencemodeeditmask);
            RbModesPresenceSetOff.Enabled = false;
        }
    }


    private void ChbModesPresenceParty_CheckedChanged(object sender, EventArgs e)
    {
        if (ChbModesPresenceParty.Checked)
        {
            SetMaskValue(0x0008, 0x0008, presencemodeeditmask);
            RbModesPresenceSetParty.Enabled = true;
        }
        else
        {
            SetMaskValue(0x0008, 0, presencemodeeditmask);
            RbModesPresenceSetParty.Enabled = false;
        }
    }

    private void ChbModesPresenceAuto_CheckedChanged(object sender, EventArgs e)
    {
        if (ChbModesPresenceAuto.Checked)
        {
            SetMaskValue(0x0010, 0x0010, presencemodeeditmask);
            RbModesPresenceSetAuto.Enabled = true;
        }
        else
        {
            SetMaskValue(0x0010, 0, presencemodeeditmask);
            RbModesPresenceSetAuto.Enabled = false;
        }
    }

    private void ChbModesPresenceVacation_CheckedChanged(object sender, EventArgs e)
    {
        if (ChbModesPresenceVacation.Checked)
        {
            SetMaskValue(0x0020, 0x0020, presencemodeeditmask);
            RbModesPresenceSetVacation.Enabled = true;
        }
        else
        {
            SetMaskValue(0x0020, 0, presencemodeeditmask);
            RbModesPresenceSetVacation.Enabled = false;
        }
    }

    /// <summary>
    /// Each presence radio writes a one-hot code into the low byte of setpresencemode, using the
    /// same bit as its check box in presencemodeeditmask; Party, for example, writes 0x0008.
    /// Checked is not tested, so an uncheck also writes the code.
    /// </summary>
    private void RbModesPresenceSetComfort_CheckedChanged(object sender, EventArgs e)
    {
        SetMaskValue(0x00ff, 0x0001, setpresencemode);
    }

    private void RbModesPresenceSetStandby_CheckedChanged(object sender, EventArgs e)
    {
        SetMaskValue(0x00ff, 0x0002, setpresencemode);
    }

    private void RbModesPresenceSetOff_CheckedChanged(object sender, EventArgs e)
    {
        SetMaskValue(0x00ff, 0x0004, setpresencemode);
    }

    private void RbModesPresenceSetParty_CheckedChanged(object sender, EventArgs e)
    {
        SetMaskValue(0x00ff, 0x0008, setpresencemode);
    }

    private void RbModesPresenceSetAuto_CheckedChanged(object sender, EventArgs e)
    {
        SetMaskValue(0x00ff, 0x0010, setpresencemode);
    }

    private void RbModesPresenceSetVacation_CheckedChanged(object sender, EventArgs e)
    {
        SetMaskValue(0x00ff, 0x0020, setpresencemode);
    }


// DayNight


    private void CbModesDaynightmode_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Day/night mode owns bit 0x0200 of allowedoperationmodes and is written without the
        // allowwrite check.
        if (CbModesDaynightmode.Text == "Disabled")
        {
            SetMaskValue(0x0200, 0x0000, allowedoperationmodes);
        }
        if (CbModesDaynightmode.Text == "Enabled")
        {
            SetMaskValue(0x0200, 0x0200, allowedoperationmodes);
        }
    }

    /// <summary>
    /// As with the presence reset, each uncheck of a checked radio writes that radio's code first.
    /// The final 0 under 0xff00 then clears the high byte of setdaynightmode.
    /// </summary>
    private void BtModesDayNightReset_Click(object sender, EventArgs e)
    {



        Rb_Modes_DayNight_DayAuto.Checked = false;
        Rb_Modes_DayNight_Nightauto.Checked = false;
        Rb_Modes_DayNight_DayManual.Checked = false;
        Rb_Modes_DayNight_NightManual.Checked = false;
        Rb_Modes_DayNight_Off.Checked = false;
        Rb_Modes_DayNight_Automode.Checked = false;
        Rb_Modes_DayNight_Holiday.Checked = false;
        SetMaskValue(0xff00, 0x0000, setdaynightmode);
    }

    /// <summary>
    /// Passes presencemodeeditmask, the word into which the DayAuto to Off check boxes below write
    /// their bits.
    /// </summary>
    private void BtModesDayNightWriteToEeprom_Click(object sender, EventArgs e)
    {
        SetValuetoeeprom(presencemodeeditmask);
    }

    /// <summary>
    /// The day/night check boxes use the high byte. DayAuto 0x0100, NightAuto 0x0200, DayManual
    /// 0x0400, NightManual 0x0800 and Off 0x1000 go to presencemodeeditmask, whose low byte holds
    /// the presence bits. Automode 0x2000 and Holiday 0x4000 go to daynightmodeeditmask. Each box
    /// also enables or disables its radio.
    /// </summary>
    private void ChB_Modes_DayNight_DayAuto_CheckedChanged(object sender, EventArgs e)
    {
        if (ChB_Modes_DayNight_DayAuto.Checked)
        {
            SetMaskValue(0x0100, 0x0100, presencemodeeditmask);
            Rb_Modes_DayNight_DayAuto.Enabled = true;
        }
        else
        {
            SetMaskValue(0x0100, 0, presencemodeeditmask);
            Rb_Modes_DayNight_DayAuto.Enabled = false;
        }
    }

    private void ChB_Modes_DayNight_Nightauto_CheckedChanged(object sender, EventArgs e)
    {
        if (ChB_Modes_DayNight_Nightauto.Checked)
        {
            Rb_Modes_DayNight_Nightauto.Enabled = true;
            SetMaskValue(0x0200, 0x0200, presencemodeeditmask);
        }
        else
        {
            SetMaskValue(0x0200, 0, presencemodeeditmask);
            Rb_Modes_DayNight_Nightauto.Enabled = false;
        }
    }

    private void ChB_Modes_DayNight_DayManual_CheckedChanged(object sender, EventArgs e)
    {
        if (ChB_Modes_DayNight_DayManual.Checked)
        {
            SetMaskValue(0x0400, 0x0400, presencemodeeditmask);
            Rb_Modes_DayNight_DayManual.Enabled = true;
        }
        else
        {
            SetMaskValue(0x0400, 0, presencemodeeditmask);
            Rb_Modes_DayNight_DayManual.Enabled = false;
        }
    }

    private void ChB_Modes_DayNight_NightManual_CheckedChanged(object sender, EventArgs e)
    {
        if (ChB_Modes_DayNight_NightManual.Checked)
        {
            SetMaskValue(0x0800, 0x0800, presencemodeeditmask);
            Rb_Modes_DayNight_NightManual.Enabled = true;
        }
        else
        {
            SetMaskValue(0x0800, 0, presencemodeeditmask);
            Rb_Modes_DayNight_NightManual.Enabled = false;
        }
    }


    private void ChB_Modes_DayNight_Off_CheckedChanged(object sender, EventArgs e)
    {
        if (ChB_Modes_DayNight_Off.Checked)
        {
            SetMaskValue(0x1000, 0x1000, presencemodeeditmask);
            Rb_Modes_DayNight_Off.Enabled = true;
        }
        else
        {
            SetMaskValue(0x1000, 0, presencemodeeditmask);
            Rb_Modes_DayNight_Off.Enabled = false;
        }
    }

    /// <summary>
    /// Automode targets daynightmodeeditmask rather than the word the five check boxes above write
    /// to.
    /// </summary>
    private void ChB_Modes_DayNight_Automode_CheckedChanged(object sender, EventArgs e)
    {
        if (ChB_Modes_DayNight_Automode.Checked)
        {
            SetMaskValue(0x2000, 0x2000, daynightmodeeditmask);
            Rb_Modes_DayNight_Automode.Enabled = true;
        }
        else
        {
            SetMaskValue(0x2000, 0, daynightmodeeditmask);
            Rb_Modes_DayNight_Automode.Enabled = false;
        }
    }

    private void ChB_Modes_DayNight_Holiday_CheckedChanged(object sender, EventArgs e)
    {
        if (ChB_Modes_DayNight_Holiday.Checked)
        {
            SetMaskValue(0x4000, 0x4000, daynightmodeeditmask);
            Rb_Modes_DayNight_Holiday.Enabled = true;
        }
        else
        {
            SetMaskValue(0x4000, 0, daynightmodeeditmask);
            Rb_Modes_DayNight_Holiday.Enabled = false;
        }
    }

    /// <summary>
    /// Each day/night radio writes a one-hot code into the high byte of setdaynightmode, 0x0100 to
    /// 0x4000, matching its check-box bit. The 0xff00 mask keeps the low byte out of the write.
    /// </summary>
    private void Rb_Modes_DayNight_DayAuto_CheckedChanged(object sender, EventArgs e)
    {
        SetMaskValue(0xff00, 0x0100, setdaynightmode);   // auto

    }

    private void Rb_Modes_DayNight_Nightauto_CheckedChanged(object sender, EventArgs e)
    {
        SetMaskValue(0xff00, 0x0200, setdaynightmode); //  nightauto

    }

    private void Rb_Modes_DayNight_DayManual_CheckedChanged(object sender, EventArgs e)
    {
        SetMaskValue(0xff00, 0x0400, setdaynightmode); // day
    }

    private void Rb_Modes_DayNight_NightManual_CheckedChanged(object sender, EventArgs e)
    {
        SetMaskValue(0xff00, 0x0800, setdaynightmode); // night
    }

    private void Rb_Modes_DayNight_Off_CheckedChanged(object sender, EventArgs e)
    {
        SetMaskValue(0xff00, 0x1000, setdaynightmode); // off
    }

    private void Rb_Modes_DayNight_Automode_CheckedChanged(object sender, EventArgs e)
    {
        SetMaskValue(0xff00, 0x2000, setdaynightmode); // auto - light
    }

    private void Rb_Modes_DayNight_Holiday_CheckedChanged(object sender, EventArgs e)
    {
        SetMaskValue(0xff00, 0x4000, setdaynightmode); //auto - holiday
    }


    // HEatCool
    private void CbModesHeatCool_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Heat/cool mode owns bit 0x0400 of allowedoperationmodes, also written without the
        // allowwrite check.
        if (CbModesHeatCool.Text == "Disabled")
        {
            SetMaskValue(0x0400, 0x0000, allowedoperationmodes);
        }
        if (CbModesHeatCool.Text == "Enabled")
        {
            SetMaskValue(0x0400, 0x0400, allowedoperationmodes);
        }
    }

    /// <summary>
    /// The five radios are unchecked first; the write of 0 under 0xff00 to setfanmode comes after
    /// them.
    /// </summary>
    private void BtModesHeatCoolReset_Click(object sender, EventArgs e)
    {


        RbModesHeatCoolSetOff.Checked = false;
        RbModesHeatCoolSetHeatonly.Checked = false;
        RbModesHeatCoolSetCoolonly.Checked = false;
        RbModesHeatCoolSetFanonly.Checked = false;
        RbModesHeatCoolSetAuto.Checked = false;
        SetMaskValue(0xff00, 0x0000, setfanmode);



    }

    private void BtModesHeatCoolWriteToEeprom_Click(object sender, EventArgs e)
    {
        // Passes fanmodeeditmask, where the heat/cool check boxes below keep their bits, to
        // SetValuetoeeprom.
        SetValuetoeeprom(fanmodeeditmask);
    }

    /// <summary>
    /// The heat/cool check boxes use the high byte of fanmodeeditmask, Off 0x0100 and Heatonly
    /// 0x0200, and each enables or disables its radio along with the bit.
    /// </summary>
    private void ChbModesHeatCoolOff_CheckedChanged(object sender, EventArgs e)
    {
        if (ChbModesHeatCoolOff.Checked)
        {
            SetMaskValue(0x0100, 0x0100, fanmodeeditmask);
            RbModesHeatCoolSetOff.Enabled = true;
        }
        else
        {
            SetMaskValue(0x0100, 0, fanmodeeditmask);
            RbModesHeatCoolSetOff.Enabled = false;
        }
    }

    private void ChbModesHeatCoolHeatonly_CheckedChanged(object sender, EventArgs e)
    {
        if (ChbModesHeatCoolHeatonly.Checked)
        {
            SetMaskValue(0x0200, 0x0200, fanmodeeditmask);
            RbModesHeatCoolSetHeatonly.Enabled = true;
        }
        else
        {
            SetMaskValue(0x0200, 0, fanmodeeditmask);
            RbModesHeatCoolSetHeatonly.Enabled = false;
        }
    }

    #endregion

}
}
