/*
 * Turns edits on a settings form into writes of packed bit fields. Most go through SetMaskValue
 * with a mask, a value already shifted into that mask's position, and a register identifier; one
 * goes through SetValue, and the humidity step uses a direct read, clear, set and write cycle on
 * mStatus through mDriver. Text boxes share one pattern: the Enter handler saves the text in
 * lastvalue, then KeyDown on Return or Leave parses, range-checks, scales and writes, and a
 * rejected or unparsable entry shows a message box and puts lastvalue back. Combo boxes, check
 * boxes and radio buttons write only while allowwrite is true; the latch clear buttons and text
 * boxes do not check it. Many handlers hold the lock on this form and reuse the field shortvalue
 * as scratch space.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Resources;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using System.Data;

namespace Caldelio
{
    public partial class FormUIxxxBL_fw_0218
    {
        #region Humidity
        /// <summary>
        /// Packs two decimal-place counts into one word: the value typed here goes to the high byte
        /// and the value in Tb_Humidity_DecShowPlace to the low byte, and the word goes to SetValue
        /// with decplaces2. Fractional input inside 0..2 passes the check and is rounded by
        /// Convert.ToInt64, which rounds halves to even, so 1.5 becomes 2 and 0.5 becomes 0. A
        /// successful write does not update lastvalue.
        /// </summary>
        private void Tb_Humidity_DecSetPlaces_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // Both bounds are checked here. A non-numeric entry throws and falls into
                // the catch below, which restores the previous text.
                if (Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text) <= 2 && Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text) >= 0)
                {
                    // The lock is taken only after the range check passes, so the message-box path
                    // runs without it.
                    Monitor.Enter(this);
                    try
                    {
                    // The show-place box is parsed as well, so a non-numeric entry there also
                    // throws. The finally releases the lock, then the catch reverts this box, not
                    // the show-place box.
                    Int16 showplace = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecShowPlace.Text));
                    Int16 setplace = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text));

                    // Worked case: set places 2 and show places 1 give (2 << 8) + 1 = 512 + 1 =
                    // 513, which is 0x0201. The Int16 is promoted to int for the shift, and for
                    // inputs 0..2 the result stays well inside Int16 range.
                    Int64 shortv = (Convert.ToInt16(setplace << 8) + Convert.ToInt16(showplace));
                    SetValue(shortv, decplaces2);
                    }
                    finally
                    {
                    // Monitor.Exit sits in finally, so the lock on this is released even when
                    // parsing or SetValue throws.
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (0 -> 2)";
                    string caption = "Only number (0 -> 2)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);
                    // Restores the shared lastvalue text, which holds whatever one of the handlers
                    // that write it stored most recently.
                    Tb_Humidity_DecSetPlaces.Text = lastvalue;
                }

            }
            catch (Exception)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_Humidity_DecSetPlaces.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the current text so that KeyDown and Leave can put it back after a rejected entry.
        /// </summary>
        private void Tb_Humidity_Step1_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Humidity_Step1.Text;
        }

        /// <summary>
        /// On Return, writes the step value, scaled by 100, into bits 8..15 of the Int64 read from
        /// mStatus and keeps every other bit as read. Other keys do nothing. Worked case: 1.23
        /// becomes 123 (0x7B). A current value of 0x12345 is masked to 0x10045, then ORed with
        /// 0x7B00 to give 0x17B45, which is written back.
        /// </summary>
        private void Tb_Humidity_Step1_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                RuntimeValueAttributes attr;
                // KeyDown fires for every key, so this test limits the write to one per press of
                // Return instead of one per keystroke.
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR is true only when the first test holds and the second fails, so the
                    // gate accepts values above -0.01 up to 2.55.
                    if (Convert.ToDouble(Tb_Humidity_Step1.Text) <= 2.55 ^ Convert.ToDouble(Tb_Humidity_Step1.Text) <= -0.01)
                    {
                        Monitor.Enter(this);
                        // The driver calls run in a fixed order: set up with step1, update the
                        // item, then read its current raw value. The bits kept outside 0xFF00
                        // therefore come from the item after its update.
                        CreateAndRegisterVariables(step1);
                        mDriver.UpdateItem(mStatusItem);
                        Int64 s1 = mStatus.GetInt64(ValueSelection.Current, out attr, ValueTransformation.Raw);
                        // The mask ~0xFF00, taken as Int64, clears only bits 8..15. All other bits
                        // of the read value are kept, including any above bit 15.
                        s1 = s1 & ~(Int64)0xFF00;
                        double s1Value = Convert.ToDouble(Tb_Humidity_Step1.Text);
                        // Scaling by 100 turns a two-decimal entry into a byte count: 2.55 becomes
                        // 255, the largest value the 8-bit field holds. Convert.ToInt64 rounds to
                        // the nearest whole number, so extra decimals are dropped by rounding.
                        s1Value = s1Value * 100;
                        s1 = s1 | (Convert.ToInt64(s1Value) << 8);
                        // The new raw value is stored in the New selection with the attributes
                        // returned by the read, and WriteItem is then called on the same item.
                        mStatus.SetInt64Value(ValueSelection.New, s1, attr, ValueTransformation.Raw);
                        mDriver.WriteItem(mStatusItem);
                        // Storing the accepted text here makes a later rejected entry revert to
                        // this value, not to the text seen at Enter.
                        lastvalue = Tb_Humidity_Step1.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 2,55)";
                        string caption = "Only number (0 -> 2,55)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Humidity_Step1.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_Humidity_Step1.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs the same read, clear, set and write sequence when focus leaves the box. It does not
        /// refresh lastvalue, so the fallback stays at what Enter or the last Return stored.
        /// Pressing Return and then leaving the box writes the same value twice.
        /// </summary>
        private void Tb_Humidity_Step1_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // Uses the same window as the KeyDown gate: above -0.01 up to 2.55.
                if (Convert.ToDouble(Tb_Humidity_Step1.Text) <= 2.55 ^ Convert.ToDouble(Tb_Humidity_Step1.Text) <= -0.01)
                {
                    Monitor.Enter(this);
                    CreateAndRegisterVariables(step1);
                    mDriver.UpdateItem(mStatusItem);
                    Int64 s1 = mStatus.GetInt64(ValueSelection.Current, out RuntimeValueAttributes attr, ValueTransformation.Raw);
                    s1 = s1 & ~(Int64)0xFF00;
                    double s1Value = Convert.ToDouble(Tb_Humidity_Step1.Text);
                    s1Value = s1Value * 100;
                    s1 = s1 | (Convert.ToInt64(s1Value) << 8);
                    mStatus.SetInt64Value(ValueSelection.New, s1, attr, ValueTransformation.Raw);
                    mDriver.WriteItem(mStatusItem);

                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 2,55)";
                    string caption = "Only number (0 -> 2,55)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Humidity_Step1.Text = lastvalue;
                }

            }
            catch (Exception)
            {
                string message = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_Humidity_Step1.Text = lastvalue;
            }
        }

        #endregion
        #region Sensors
        /// <summary>
        /// Pulses bit 8 (0x100) of latchenable: it is first written as 0, then written back as 1
        /// after a 100 ms pause.
        /// </summary>
        private void Bt_Digital_LatchDI1Clear_Click(object sender, System.EventArgs e)
        {
            SetMaskValue(Convert.ToInt64(0x100), Convert.ToInt64(0b0), latchenable); //default clear
            // Thread.Sleep runs on the thread that raises the click, so the form does not respond
            // during the 100 ms gap between the two writes.
            Thread.Sleep(100);
            SetMaskValue(Convert.ToInt64(0x100), Convert.ToInt64(0x100), latchenable);
        }

        /// <summary>
        /// Does the same clear-then-set on bit 10 (0x400) of latchenable, but with no pause, so the
        /// two writes follow each other directly.
        /// </summary>
        private void Bt_Digital_LatchPUSHClear_Click(object sender, System.EventArgs e)
        {
            SetMaskValue(Convert.ToInt64(0x400), Convert.ToInt64(0b0), latchenable); //default clear
            SetMaskValue(Convert.ToInt64(0x400), Convert.ToInt64(0x400), latchenable);
        }

        /// <summary>
        /// Maps the DI1 latch choice onto two targets. Bit 8 (0x100) of register 6 is cleared for
        /// Disabled and set for both Log choices. Bit 0 of latchstate is 1 for Log(1) and 0 for
        /// Log(0). Disabled leaves the latchstate bit as it was, and text matching none of the
        /// three strings writes nothing.
        /// </summary>
        private void Cb_Digital_LatchStateDI1Enabled_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Everything in this handler sits inside the guard, including the enabling of the
            // clear button, so while allowwrite is false a selection change neither writes nor
            // changes the button.
            if (allowwrite)
            {
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Disabled")
                {
                    SetMaskValue(Convert.ToInt64(0x100), Convert.ToInt64(0b0), 6);
                    Bt_Digital_LatchDI1Clear.Enabled = false;
                }
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(1)")
                {
                    SetMaskValue(Convert.ToInt64(0x100), Convert.ToInt64(0x100), 6);
                    // Bit 0 of latchstate belongs to DI1. The push latch uses bit 2 and the DO1
                    // offline action uses bit 8 of the same latchstate target, so each write has
                    // to keep to its own mask.
                    SetMaskValue(Convert.ToInt64(0b1), Convert.ToInt64(0b1), latchstate);
                    Bt_Digital_LatchDI1Clear.Enabled = true;
                }
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(0)")
                {
                    SetMaskValue(Convert.ToInt64(0x100), Convert.ToInt64(0x100), 6);
                    SetMaskValue(Convert.ToInt64(0b1), Convert.ToInt64(0b0), latchstate);
                    Bt_Digital_LatchDI1Clear.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Bit 10 of register 6 turns the push latch on. Bit 2 of register 23 is set for Log(1)
        /// and cleared for Log(0).
        /// </summary>
        private void Cb_Digital_LatchStatePUSHEnabled_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Digital_LatchStatePUSHEnabled.Text == "Disabled")
                {
                    // Disabled clears only bit 10 of register 6. Bit 2 of latchstate keeps its
                    // last Log setting.
                    SetMaskValue(Convert.ToInt64(0x400), Convert.ToInt64(0b0), 6);
                    Bt_Digital_PUSHClear.Enabled = false;
                }
                if (Cb_Digital_LatchStatePUSHEnabled.Text == "Log(1)")
                {
                    SetMaskValue(Convert.ToInt64(0x400), Convert.ToInt64(0x400), 6);
                    SetMaskValue(Convert.ToInt64(0b100), Convert.ToInt64(0b100), latchstate);
                    Bt_Digital_PUSHClear.Enabled = true;
                }
                if (Cb_Digital_LatchStatePUSHEnabled.Text == "Log(0)")
                {
                    SetMaskValue(Convert.ToInt64(0x400), Convert.ToInt64(0x400), 6);
                    SetMaskValue(Convert.ToInt64(0b100), Convert.ToInt64(0b0), latchstate);
                    Bt_Digital_PUSHClear.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Encodes the DO1 offline action in two targets. Bit 8 of latchstate is 0 for None and 1
        /// for either relay choice, and bit 0 of relaystate is 1 only for Relay On. None therefore
        /// gives (0, 0), Relay On gives (1, 1) and Relay Off gives (1, 0).
        /// </summary>
        private void Cb_Digital_DO1_OfflineAction_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                // The lock covers both writes of a choice, so code that also locks this form
                // cannot run between them. Monitor.Exit comes after the catch and so also runs
                // once an exception has been reported.
                Monitor.Enter(this);
                try
                {
                    if (Cb_Digital_DO1_OfflineAction.Text == "None")
                    {
                        SetMaskValue(Convert.ToInt64(0x100), Convert.ToInt64(0b0), latchstate);
                        SetMaskValue(Convert.ToInt64(0b1), Convert.ToInt64(0b0), relaystate);
                    }
                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay On")
                    {
                        SetMaskValue(Convert.ToInt64(0x100), Convert.ToInt64(0x100), latchstate);
                        SetMaskValue(Convert.ToInt64(0b1), Convert.ToInt64(0b1), relaystate);
                    }
                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay Off")
                    {
                        SetMaskValue(Convert.ToInt64(0x100), Convert.ToInt64(0x100), latchstate);
                        SetMaskValue(Convert.ToInt64(0b1), Convert.ToInt64(0b0), relaystate);
                    }
                }
                catch (Exception)
                {
                    // Shown for any exception raised by the SetMaskValue calls above. Nothing is
                    // restored, so the combo box keeps the new choice.
                    string message = "Only numbers";
                    string caption = "Only numbers";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);
                }
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Encodes the DO1 start action in bits 0 and 8 of relaystartenable. None clears both,
        /// Relay On sets both, and Relay Off sets bit 0 and clears bit 8. Unlike the offline
        /// action, both bits share one target, and bit 8 is the one set only for Relay On.
        /// </summary>
        private void Cb_Digital_DO1_StartAction_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                Monitor.Enter(this);
                try
                {
                    if (Cb_Digital_DO1_StartAction.Text == "None")
                    {
                        // None clears bit 0 before bit 8; the two relay choices write bit 8 first.
                        SetMaskValue(Convert.ToInt64(0b1), Convert.ToInt64(0b0), relaystartenable);
                        SetMaskValue(Convert.ToInt64(0x100), Convert.ToInt64(0), relaystartenable);
                    }
                    if (Cb_Digital_DO1_StartAction.Text == "Relay On")
                    {
                        SetMaskValue(Convert.ToInt64(0x100), Convert.ToInt64(0x100), relaystartenable);
                        SetMaskValue(Convert.ToInt64(0b1), Convert.ToInt64(0b1), relaystartenable);
                    }
                    if (Cb_Digital_DO1_StartAction.Text == "Relay Off")
                    {
                        SetMaskValue(Convert.ToInt64(0x100), Convert.ToInt64(0), relaystartenable);
                        SetMaskValue(Convert.ToInt64(0b1), Convert.ToInt64(0b1), relaystartenable);
                    }
                }
                catch (Exception)
                {
                    string message = "Only numbers";
                    string caption = "Only numbers";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);
                }
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Writes the chosen wait time, which must parse as a whole number, into the high byte
        /// (mask 0xFF00) of register 24. For example, 30 becomes 30 &lt;&lt; 8 = 7680, which is
        /// 0x1E00.
        /// </summary>
        private void Cb_Digital_WaitTime_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                Monitor.Enter(this);
                try
                {
                    Int32 wt = default;
                    // The switch has only a default branch, so every text, including the list
                    // entries, goes through the same parse and shift.
                    switch (Cb_Digital_WaitTime.Text)
                    {
                        default:
                            // Convert.ToInt16 throws for fractions such as 1.5 and for values
                            // outside -32768..32767, and the catch reports the error and reverts
                            // the text.
                            wt = Convert.ToInt16(Cb_Digital_WaitTime.Text) << 8;
                            break;
                    }
                    SetMaskValue(Convert.ToInt64(0xFF00), Convert.ToInt64(wt), 24);
                }
                catch (Exception)
                {
                    string message = "Only number 0 -> 255";
                    string caption = "Only number 0 -> 255";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);
                    // Puts the shared lastvalue text into the combo box after a failed parse.
                    Cb_Digital_WaitTime.Text = lastvalue;
                }
                Monitor.Exit(this);
            }
        }
        #endregion
        #region DisplayShow

        /// <summary>
        /// Each show-mode check box sets or clears one bit of showmode, giving sixteen flags over
        /// bits 0 to 15: Temperature 0, Humidity 1, Time 2, DayTemp 3, NightTemp 4, OutsideTemp 5,
        /// DHWTemp 6, HeatingCurve 7, Remote0 to Remote4 8 to 12, TPO 13, CO2 14 and SetTemp 15.
        /// Each handler passes only its own bit as the mask.
        /// </summary>
        private void Chb_Settings_ShowMode_Temperature_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                // When checked, the value equals the mask bit; when unchecked, the value is 0.
                // Every show-mode handler below repeats this pattern.
                if (Chb_Settings_ShowMode_Temperature.Checked == true)
                {
                    SetMaskValue(Convert.ToInt64(0b1), Convert.ToInt64(0b1), showmode);
                }
                else
                {
                    SetMaskValue(Convert.ToInt64(0b1), Convert.ToInt64(0b0), showmode);
                }
            }
        }

        private void Chb_Settings_ShowMode_Humidity_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_Humidity.Checked == true)
                {
                    SetMaskValue(Convert.ToInt64(0b10), Convert.ToInt64(0b10), showmode);
                }
                else
                {
                    SetMaskValue(Convert.ToInt64(0b10), Convert.ToInt64(0b0), showmode);
                }
            }
        }

        private void Chb_Settings_ShowMode_Time_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_Time.Checked == true)
                {
                    SetMaskValue(Convert.ToInt64(0b100), Convert.ToInt64(0b100), showmode);
                }
                else
                {
                    SetMaskValue(Convert.ToInt64(0b100), Convert.ToInt64(0b0), showmode);
                }
            }
        }

        private void Chb_Settings_ShowMode_DayTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_DayTemp.Checked == true)
                {
                    SetMaskValue(Convert.ToInt64(0b1000), Convert.ToInt64(0b1000), showmode);
                }
                else
                {
                    SetMaskValue(Convert.ToInt64(0b1000), Convert.ToInt64(0b0), showmode);
                }
            }
        }

        private void Chb_Settings_ShowMode_NightTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_NightTemp.Checked == true)
                {
                    SetMaskValue(Convert.ToInt64(0b10000), Convert.ToInt64(0b10000), showmode);
                }
                else
                {
                    SetMaskValue(Convert.ToInt64(0b10000), Convert.ToInt64(0b0), showmode);
                }
            }
        }

        private void Chb_Settings_ShowMode_OutsideTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_OutsideTemp.Checked == true)
                {
                    SetMaskValue(Convert.ToInt64(0b100000), Convert.ToInt64(0b100000), showmode);
                }
                else
                {
                    SetMaskValue(Convert.ToInt64(0b100000), Convert.ToInt64(0b0), showmode);
                }
            }
        }

        private void Chb_Settings_ShowMode_DHWTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_DHWTemp.Checked == true)
                {
                    SetMaskValue(Convert.ToInt64(0b1000000), Convert.ToInt64(0b1000000), showmode);
                }
                else
                {
                    SetMaskValue(Convert.ToInt64(0b1000000), Convert.ToInt64(0b0), showmode);
                }
            }
        }

        private void Chb_Settings_ShowMode_HeatingCurve_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_HeatingCurve.Checked == true)
                {
                    SetMaskValue(Convert.ToInt64(0b10000000), Convert.ToInt64(0b10000000), showmode);
                }
                else
                {
                    SetMaskValue(Convert.ToInt64(0b10000000), Convert.ToInt64(0b0), showmode);
                }
            }
        }

        /// <summary>
        /// Remote0 starts the second byte of showmode at 0x100. Remote1 to Remote4 follow at 0x200,
        /// 0x400, 0x800 and 0x1000.
        /// </summary>
        private void Chb_Settings_ShowMode_Remote0_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_Remote0.Checked == true)
                {
                    SetMaskValue(Convert.ToInt64(0b100000000), Convert.ToInt64(0b100000000), showmode);
                }
                else
                {
                    SetMaskValue(Convert.ToInt64(0b100000000), Convert.ToInt64(0b0), showmode);
                }
            }
        }

        private void Chb_Settings_ShowMode_Remote1_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_Remote1.Checked == true)
                {
                    SetMaskValue(Convert.ToInt64(0b1000000000), Convert.ToInt64(0b1000000000), showmode);
                }
                else
                {
                    SetMaskValue(Convert.ToInt64(0b1000000000), Convert.ToInt64(0b0), showmode);
                }
            }
        }

        private void Chb_Settings_ShowMode_Remote2_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_Remote2.Checked == true)
                {
                    SetMaskValue(Convert.ToInt64(0b10000000000), Convert.ToInt64(0b10000000000), showmode);
                }
                else
                {
                    SetMaskValue(Convert.ToInt64(0b10000000000), Convert.ToInt64(0b0), showmode);
                }
            }
        }

        private void Chb_Settings_ShowMode_Remote3_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_Remote3.Checked == true)
                {
                    SetMaskValue(Convert.ToInt64(0b100000000000), Convert.ToInt64(0b100000000000), showmode);
                }
                else
                {
                    SetMaskValue(Convert.ToInt64(0b100000000000), Convert.ToInt64(0b0), showmode);
                }
            }
        }

        private void Chb_Settings_ShowMode_Remote4_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_Remote4.Checked == true)
                {
                    SetMaskValue(Convert.ToInt64(0b1000000000000), Convert.ToInt64(0b1000000000000), showmode);
                }
                else
                {
                    SetMaskValue(Convert.ToInt64(0b1000000000000), Convert.ToInt64(0b0), showmode);
                }
            }
        }

        private void Chb_Settings_ShowMode_TPO_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_TPO.Checked == true)
                {
                    SetMaskValue(Convert.ToInt64(0b10000000000000), Convert.ToInt64(0b10000000000000), showmode);
                }
                else
                {
                    SetMaskValue(Convert.ToInt64(0b10000000000000), Convert.ToInt64(0b0), showmode);
                }
            }
        }

        private void Chb_Settings_ShowMode_CO2_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_CO2.Checked == true)
                {
                    SetMaskValue(Convert.ToInt64(0b100000000000000), Convert.ToInt64(0b100000000000000), showmode);
                }
                else
                {
                    SetMaskValue(Convert.ToInt64(0b100000000000000), Convert.ToInt64(0b0), showmode);
                }
            }
        }

        /// <summary>
        /// SetTemp uses the top bit, 0x8000, the last of the sixteen show-mode flags.
        /// </summary>
        private void Chb_Settings_ShowMode_SetTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_SetTemp.Checked == true)
                {
                    SetMaskValue(Convert.ToInt64(0b1000000000000000), Convert.ToInt64(0b1000000000000000), showmode);
                }
                else
                {
                    SetMaskValue(Convert.ToInt64(0b1000000000000000), Convert.ToInt64(0b0), showmode);
                }
            }
        }

        /// <summary>
        /// Puts the chosen number into bits 8 to 11 (mask 0xF00) of register 22. For example, 5
        /// becomes 5 &lt;&lt; 8 = 0x500.
        /// </summary>
        private void Chb_Settings_KnobSettings_InstantEdit_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                // Values 0..15 fit the four-bit field. The result passes through the shared
                // shortvalue field, which other handlers overwrite, so it holds this value only
                // until the call below.
                shortvalue = Convert.ToUInt16(Convert.ToInt64(Chb_Settings_KnobSettings_InstantEdit.Text) << 8);
                SetMaskValue(Convert.ToInt64(0xF00), shortvalue, 22);
            }
        }

        /// <summary>
        /// Works like InstantEdit but shifts by 12 into bits 12 to 15 (mask 0xF000) of register 22,
        /// so 3 becomes 0x3000. The two knob settings share register 22 with masks that do not
        /// overlap.
        /// </summary>
        private void Chb_Settings_KnobSettings_LongEdit_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                shortvalue = Convert.ToUInt16(Convert.ToInt64(Chb_Settings_KnobSettings_LongEdit.Text) << 12);
                SetMaskValue(Convert.ToInt64(0xF000), shortvalue, 22);
            }
        }
        #endregion
        #region DisplayEdit
        /// <summary>
        /// Each quick-edit radio button writes a mode number shifted left by 8 into the high byte
        /// (mask 0xFF00) of quckeditmodenumber: None 0, PresenceMode 1, DayNIghtMode 2, Fan 3,
        /// HeatCoolMode 4, ChangeShowMode 5 and UserPatternMode 6.
        /// </summary>
        private void Rb_Settings_QuickEditMode_None_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                // These handlers do not test Checked, and CheckedChanged also fires on the button
                // being cleared. Switching modes therefore makes both buttons write their codes,
                // and the value that remains comes from whichever event runs last.
                SetMaskValue(Convert.ToInt64(0xFF00), Convert.ToInt64(0x0000), quckeditmodenumber);
            }

        }

        private void Rb_Settings_QuickEditMode_PresenceMode_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(Convert.ToInt64(0xFF00), Convert.ToInt64(0x100), quckeditmodenumber);
            }
        }

        private void Rb_Settings_QuickEditMode_DayNIghtMode_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(Convert.ToInt64(0xFF00), Convert.ToInt64(0x200), quckeditmodenumber);
            }
        }

        private void Rb_Settings_QuickEditMode_Fan_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(Convert.ToInt64(0xFF00), Convert.ToInt64(0x300), quckeditmodenumber);
            }
        }

        private void Rb_Settings_QuickEditMode_HeatCoolMode_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(Convert.ToInt64(0xFF00), Convert.ToInt64(0x400), quckeditmodenumber);
            }
        }

        private void Rb_Settings_QuickEditMode_ChangeShowMode_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(Convert.ToInt64(0xFF00), Convert.ToInt64(0x500), quckeditmodenumber);
            }
        }

        private void Rb_Settings_QuickEditMode_UserPatternMode_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                // The 0x600 code goes through the shared shortvalue field rather than a literal.
                // It still follows the same pattern as the other buttons: 6 << 8.
                shortvalue = 0x600;
                SetMaskValue(Convert.ToInt64(0xFF00), shortvalue, quckeditmodenumber);
            }
        }
        #endregion
        #region Communication
        /// <summary>
        /// Parity goes in bits 0 and 1 (mask 0b11) of serialportsettings: None 0, Even 1, Odd 2.
        /// This handler never writes the code 3.
        /// </summary>
        private void Cb_Settings_SerialPort_Parity_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Settings_SerialPort_Parity.Text == "None")
                {
                    SetMaskValue(Convert.ToInt64(0b11), Convert.ToInt64(0b0), serialportsettings);
                }
                if (Cb_Settings_SerialPort_Parity.Text == "Even")
                {
                    SetMaskValue(Convert.ToInt64(0b11), Convert.ToInt64(0b1), serialportsettings);
                }
                if (Cb_Settings_SerialPort_Parity.Text == "Odd")
                {
                    SetMaskValue(Convert.ToInt64(0b11), Convert.ToInt64(0b10), serialportsettings);
                }
            }
        }

        /// <summary>
        /// Stop bits use bit 2 (mask 0b100) of the same serialportsettings target: One clears it
        /// and Two sets it. Parity and stop bits have masks that do not overlap, so neither
        /// handler's mask covers the other's bits.
        /// </summary>
        private void Cb_Settings_SerialPort__StopBits_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Settings_SerialPort__StopBits.Text == "One")
                {
                    SetMaskValue(Convert.ToInt64(0b100), Convert.ToInt64(0), serialportsettings);
                }
                if (Cb_Settings_SerialPort__StopBits.Text == "Two")
                {
                    SetMaskValue(Convert.ToInt64(0b100), Convert.ToInt64(0b100), serialportsettings);
                }
            }
        }
        #endregion
        #region Settings
        /**************************SHOW TIME******************************/
        private void Tb_Settings_ShowTime_Enter(object sender, System.EventArgs e)
        {
            // Saves the text so that KeyDown and Leave can restore it after bad input.
            lastvalue = Tb_Settings_ShowTime.Text;
        }

        /// <summary>
        /// On Return, accepts 0 to 25 and writes the value times ten, rounded, into the low byte
        /// (mask 0xFF) of showtime. For example, 2.5 becomes 25 (0x19), 25 becomes 250, and 0.04
        /// becomes 0.
        /// </summary>
        private void Tb_Settings_ShowTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_Settings_ShowTime.Text) <= 25 ^ Convert.ToDouble(Tb_Settings_ShowTime.Text) < 0)
                    {
                        Monitor.Enter(this);
                        // The range check already limits the product to 0..250, so the ushort cast
                        // and the byte mask both hold it.
                        shortvalue = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_Settings_ShowTime.Text) * 10);
                        // showtime takes its value in the low byte, while editreturntime below
                        // uses the high byte, so the mask and the shift have to change together.
                        SetMaskValue(Convert.ToInt64(0XFF), shortvalue, showtime);
                        lastvalue = Tb_Settings_ShowTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 25)";
                        string caption = "Only number (0 -> 25)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Settings_ShowTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 25)";
                string caption = "Only number (0 -> 25)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_Settings_ShowTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Repeats the Return path when focus leaves the box and, unlike the humidity step's Leave
        /// handler, also refreshes lastvalue. Pressing Return and then leaving the box writes the
        /// same value twice.
        /// </summary>
        private void Tb_Settings_ShowTime_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Settings_ShowTime.Text) <= 25 ^ Convert.ToDouble(Tb_Settings_ShowTime.Text) < 0)
                {
                    Monitor.Enter(this);
                    shortvalue = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_Settings_ShowTime.Text) * 10);
                    SetMaskValue(Convert.ToInt64(0XFF), shortvalue, showtime);
                    lastvalue = Tb_Settings_ShowTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 25)";
                    string caption = "Only number (0 -> 25)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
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
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_Settings_ShowTime.Text = lastvalue;
            }
        }
        /*****************************************************************/


        /**************************EDIT RETURN TIME************************/
        private void Tb_Settings_EditReturnTime_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Settings_EditReturnTime.Text;
        }

        /// <summary>
        /// On Return, accepts values above 0 up to 25 and writes them times ten into the high byte
        /// (mask 0xFF00) of editreturntime. For example, 1.5 becomes 15 &lt;&lt; 8 = 0x0F00, and 25
        /// becomes 250 &lt;&lt; 8 = 0xFA00. The smallest value the message names, 0.01, becomes 0.1
        /// and rounds to 0.
        /// </summary>
        private void Tb_Settings_EditReturnTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The <= 0 on the right rejects 0 itself, unlike the ShowTime check, so the
                    // window runs from just above 0 up to 25.
                    if (Convert.ToDouble(Tb_Settings_EditReturnTime.Text) <= 25 ^ Convert.ToDouble(Tb_Settings_EditReturnTime.Text) <= 0)
                    {
                        Monitor.Enter(this);
                        // The shift happens on the Int64 before the cast to ushort; 250 << 8 =
                        // 64000, which still fits in 16 bits.
                        shortvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_Settings_EditReturnTime.Text) * 10) << 8);
                        SetMaskValue(Convert.ToInt64(0XFF00), shortvalue, editreturntime);
                        lastvalue = Tb_Settings_EditReturnTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0,01 -> 25)";
                        string caption = "Only number (0,01 -> 25)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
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
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_Settings_EditReturnTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// The Leave counterpart, with the same check, encoding and lastvalue update as the Return
        /// path.
        /// </summary>
        private void Tb_Settings_EditReturnTime_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Settings_EditReturnTime.Text) <= 25 ^ Convert.ToDouble(Tb_Settings_EditReturnTime.Text) <= 0)
                {
                    Monitor.Enter(this);
                    shortvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_Settings_EditReturnTime.Text) * 10) << 8);
                    SetMaskValue(Convert.ToInt64(0XFF00), shortvalue, editreturntime);
                    lastvalue = Tb_Settings_EditReturnTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0,01 -> 25)";
                    string caption = "Only number (0,01 -> 25)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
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
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_Settings_EditReturnTime.Text = lastvalue;
            }
        }
        /*****************************************************************/

        /**************************LONG PUSH TIME*************************/
        private void Tb_Settings_LongPushTime_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Settings_LongPushTime.Text;
        }

        /// <summary>
        /// Uses the same range check as EditReturnTime, but the scaled value goes unshifted into
        /// the low byte (mask 0xFF) of longpushtime, as ShowTime does. For example, 0.8 becomes 8
        /// and 25 becomes 250.
        /// </summary>
        private void Tb_Settings_LongPushTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_Settings_LongPushTime.Text) <= 25 ^ Convert.ToDouble(Tb_Settings_LongPushTime.Text) <= 0)
                    {
                        Monitor.Enter(this);
                        // Convert.ToInt64 rounds halves to even before the ushort cast, so 0.25
                        // times ten is 2.5 and becomes 2.
                        shortvalue = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_Settings_LongPushTime.Text) * 10);
                        SetMaskValue(Convert.ToInt64(0XFF), shortvalue, longpushtime);
                        lastvalue = Tb_Settings_LongPushTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0,01 -> 25)";
                        string caption = "Only number (0,01 -> 25)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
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
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_Settings_LongPushTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// The Leave counterpart of the Return path above, with the same gate, scaling, low-byte
        /// mask and lastvalue update.
        /// </summary>
        private void Tb_Settings_LongPushTime_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Settings_LongPushTime.Text) <= 25 ^ Convert.ToDouble(Tb_Settings_LongPushTime.Text) <= 0)
                {
                    Monitor.Enter(this);
                    shortvalue = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_Settings_LongPushTime.Text) * 10);
                    SetMaskValue(Convert.ToInt64(0XFF), shortvalue, longpushtime);
                    lastvalue = Tb_Settings_LongPushTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0,01 -> 25)";
                    string caption = "Only number (0,01 -> 25)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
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
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_Settings_LongPushTime.Text = lastvalue;
            }
        }
        /*****************************************************************/

        /**************************DELAY TIME ZAK OSVETLENI***************/
        private void Tb_Settings_DelayTime_Enter(object sender, System.EventArgs e)
        {
            // Saves the delay-time text in lastvalue so that a rejected entry can be reverted.
            lastvalue = Tb_Settings_DelayTime.Text;
        }
        #endregion
    }
}
