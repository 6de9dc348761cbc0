using System;
using System.Threading;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class FormUC102DK_fw_0200 : Form
    {
        #region IDS
        /// <summary>
        /// The six setpoint IDs below are each passed to SetMaskValue with the mask 65535. The two
        /// relative-correction limits use IDs 32 and 33. The correction itself, ID 11, goes through
        /// SetValue as a short instead.
        /// </summary>
        private const int ID_Temperature_SetDayHeatingTemp = 14;
        /// <summary>
        /// The heating IDs 14 to 16 and the cooling IDs 17 to 19 are consecutive. Each one is used
        /// only by its own box's KeyDown and Leave handlers below.
        /// </summary>
        private const int ID_Temperature_SetNightHeatingTemp = 15;
        private const int ID_Temperature_SetDepressionHeatingTemp = 16;
        private const int ID_Temperature_SetDayCoolingTemp = 17;
        private const int ID_Temperature_SetNightCoolingTemp = 18;
        private const int ID_Temperature_SetDepressionCoolingTemp = 19;
        /// <summary>
        /// The two limit IDs receive the limit values. The same accepted text is also kept locally
        /// in valueminreltempcorr and valuemaxreltempcorr, which the correction box compares
        /// against.
        /// </summary>
        private const int ID_MinRelativeTempCorrection = 32;
        private const int ID_MaxRelativeTempCorrection = 33;
        /// <summary>
        /// Because the correction is sent as a short, its scaled value must lie between -32768 and
        /// 32767. Before scaling, that is -327.68 to 327.67 degrees.
        /// </summary>
        private const int ID_Temperature_SetTempCorrection = 11;
        #endregion

        #region SEGMENT_TABOWANIE
        //Taby 
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // allowwrite stays false while the selected tab's controls are refilled, and is set
            // back to true only after every branch has run. Any code that returns early from here
            // must restore it, or the flag stays false.
            allowwrite = false;
            // Tab indices are hard-coded. Reordering the tabs in the designer changes which
            // refresh routine runs for which page.
            if (tabControl1.SelectedIndex == 2)
            {
                // The checks are not in index order, but each compares against a different value,
                // so at most one branch runs per change. A SelectedIndex of -1 or above 5 runs no
                // refresh and still ends with allowwrite true.
                temperature();
            }
            if (tabControl1.SelectedIndex == 4)
            {
                outputs();
            }
            //Basic
            if (tabControl1.SelectedIndex == 0)
            {
                // The first page runs three routines in a fixed order: presencemode, then
                // allowedmodes, then setmodes. allowedmodes and setmodes are also the routines
                // that tabControl2 runs one at a time.
                presencemode();
                allowedmodes();
                setmodes();
            }
            if (tabControl1.SelectedIndex == 1)
            {
                regulatorsett();
            }
            if (tabControl1.SelectedIndex == 5)
            {
                serialport();
            }
            if (tabControl1.SelectedIndex == 3)
            {
                inputss();
            }
            // This line is reached after whichever branch ran. The flag is therefore true after
            // every tab change, even if it was false before the handler started.
            allowwrite = true;
        }
        /// <summary>
        /// The inner tab control refreshes only its selected page. It clears and restores
        /// allowwrite around that single routine instead of around the whole handler.
        /// </summary>
        private void tabControl2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Indices 0 and 1 each bracket only their own refresh. Any other index leaves
            // allowwrite untouched.
            if (tabControl2.SelectedIndex == 0)
            {
                allowwrite = false;
                allowedmodes();
                // The flag is set to true rather than back to its earlier value, so a refresh from
                // this control enables writes even if they were off before.
                allowwrite = true;
            }
            if (tabControl2.SelectedIndex == 1)
            {
                allowwrite = false;
                setmodes();
                allowwrite = true;
            }
        }
        #endregion

        #region SEGMENT_OUTPUTS
        #region Outputs
        /// <summary>
        /// Each relay button sends one distinct bit: heat 1, cool 2, fan1 4, fan2 8, fan3 16. So a
        /// single value identifies exactly one relay.
        /// </summary>
        private void btoutheat_Click(object sender, EventArgs e)
        {
            // Each click sends one fixed value and reads nothing from the form, so these handlers
            // need no validation, locking or revert.
            SetRelayValue(1L);
        }
        private void btoutcool_Click(object sender, EventArgs e)
        {
            SetRelayValue(2L);
        }
        private void btoutfan1_Click(object sender, EventArgs e)
        {
            SetRelayValue(4L);
        }
        private void btoutfan2_Click(object sender, EventArgs e)
        {
            SetRelayValue(8L);
        }
        private void btoutfan3_Click(object sender, EventArgs e)
        {
            // The five values are bits 0 through 4 and none overlaps another, so the value alone
            // tells which button was clicked.
            SetRelayValue(16L);
        }
		#endregion
        #endregion

        #region SEGMENT_TEMPERATURE
        #region Set_Heating_Temperature_Correction
        /// <summary>
        /// Entering the box saves the current text so that a rejected entry can be put back. Enter
        /// must fire before KeyDown or Leave for the revert to restore the right text.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_Enter(object sender, EventArgs e)
        {
            // Every setpoint box and the correction box write to this one lastvalue field. A
            // revert restores the right text only if this box's Enter fired after any other box's
            // Enter.
            lastvalue = Tb_Temperature_SetTempCorrection.Text;
        }
        private void Tb_Temperature_SetTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only Return starts validation. Other keys pass through unchecked, so a
                // half-typed value is checked only on Return or Leave.
                if ((e.KeyCode == Keys.Return))
                {
                    // The correction is bounded by the current min and max correction limits, held
                    // as text. Both comparisons are evaluated because of the non-short-circuit &.
                    // With min "-2" and max "3", entries from -2 to 3 are accepted.
                    if ((Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr)) & (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) >= Convert.ToDouble(valueminreltempcorr)))
                    {
                        {
                            // The form instance is the lock object, so the write and the updates
                            // to shortvalue and lastvalue are serialized against any other code
                            // that locks the same form. Monitor is re-entrant, so a nested lock on
                            // this thread does not block.
                            Monitor.Enter(this);
                            try
                            {
                            // Degrees are scaled by 100 into a short. For example, 1.25 becomes
                            // 125. A result outside -32768..32767 makes Convert.ToInt16 throw,
                            // which ends up in the catch below with the same warning.
                            shortvalue = Convert.ToInt16((Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text)) * 100);
                            // shortvalue is assigned and passed while the lock is still held, so
                            // no other code that locks the form can change it between those two
                            // steps.
                            SetValue(shortvalue, ID_Temperature_SetTempCorrection);
                            // lastvalue is updated only after a successful write, so the next
                            // rejection reverts to the last value sent.
                            lastvalue = Tb_Temperature_SetTempCorrection.Text;
                            }
                            finally
                            {
                                Monitor.Exit(this);
                            }
                        }
                    }
                    else
                    {
                        // The bounds appear exactly as their stored text. With min "-2" and max
                        // "3" the message reads "Only number (-2 ->3)", with no space before the
                        // maximum.
                        string message = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                        string caption = "Value out of range";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        // After the revert the box holds the last accepted text or the text it had
                        // on Enter. A following Leave therefore checks that text, not the rejected
                        // entry.
                        Tb_Temperature_SetTempCorrection.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                string caption = "Value out of range";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetTempCorrection.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leaving the box repeats the Return-key check and write. A value confirmed with Return is
        /// therefore written again when focus moves away.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                // No key test is needed here. Any focus change runs the same inclusive check
                // against both bounds as Return does.
                if ((Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr)) & (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) >= Convert.ToDouble(valueminreltempcorr)))
                {
                    {
                        Monitor.Enter(this);
                        // With bounds -2 and 3 and a comma as the decimal separator, leaving the
                        // box with "2,5" passes the check and sends 250.
                        shortvalue = Convert.ToInt16((Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text)) * 100);
                        SetValue(shortvalue, ID_Temperature_SetTempCorrection);
                        lastvalue = Tb_Temperature_SetTempCorrection.Text;
                        Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                    string caption = "Value out of range";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    // Reverting on Leave means focus moves on with the last accepted text showing,
                    // not the rejected entry.
                    Tb_Temperature_SetTempCorrection.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                string caption = "Value out of range";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetTempCorrection.Text = lastvalue;
            }
        }
        #endregion

        #region SetDayHeatingTemp
        /// <summary>
        /// Return checks the day heating setpoint and writes it. The message gives the range with a
        /// comma as the decimal separator, while the check itself compares numerically against
        /// 199.99 and -200.
        /// </summary>
        private void TbSetDayHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Read the XOR as: true only when the value is at most 199.99 and not at most
                    // -200. Accepted values are above -200 up to 199.99. For example, 21.5 passes,
                    // while -200 and 200 are rejected.
                    if (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200)
                    {
                        {
                            // The try/finally releases the form lock even if scaling or
                            // SetMaskValue throws. The exception then reaches the outer catch,
                            // which shows the range message and reverts.
                            Monitor.Enter(this);
                            try
                            {
                            // Setpoints are scaled by 100 into hundredths, so 21.5 becomes 2150
                            // and -5.25 becomes -525. Convert.ToInt64 rounds halves to even, so
                            // 21.505 may round to 2150 or 2151 depending on how the double is
                            // represented.
                            Int64 u64_Val = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text)) * 100);
                            // The scaled value is written under mask 65535 to the day heating
                            // setpoint ID.
                            SetMaskValue(65535, u64_Val, ID_Temperature_SetDayHeatingTemp);
                            // lastvalue changes only after SetMaskValue returns. If that call
                            // throws, the revert uses the earlier text.
                            lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
                            }
                            finally
                            {
                                Monitor.Exit(this);
                            }
                        }
                    }
                    else
                    {
                        // The caption repeats the message text. Entries such as 200 or -200 land
                        // here, while text that does not parse lands in the catch below with the
                        // same message.
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Both rejection routes end with the same message and revert, so a parse failure
                // and an out-of-range value look the same to the user.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// The Leave handler applies the same range, scaling and write as the Return-key path,
        /// without needing a key press.
        /// </summary>
        private void TbSetDayHeatingTemp_Leave(object sender, EventArgs e)
        {
            // Leave also fires after a successful Return, so a confirmed value is written twice
            // with the same number. For example, 21.5 is sent as 2150 both times.
            try
            {
                // The range here is the same as on Return: above -200 up to 199.99.
                if (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200)
                {
                    {
                        Monitor.Enter(this);
                        // Inside the accepted range, -199.99 scales to -19999 and 199.99 to 19999.
                        // Every value passed here lies between those two numbers.
                        Int64 u64_Val = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text)) * 100);
                        SetMaskValue(65535, u64_Val, ID_Temperature_SetDayHeatingTemp);
                        lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
                        Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// The value saved here is what both the out-of-range path and the catch path put back.
        /// </summary>
        private void TbSetDayHeatingTemp_Enter(object sender, EventArgs e)
        {
            // Entering any setpoint box overwrites lastvalue. This must run for the day heating
            // box before its KeyDown or Leave can revert correctly.
            lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
        }
        #endregion
        #region SetNightHeatingTemp
        /// <summary>
        /// The night heating setpoint follows the same rules as day heating: range above -200 to
        /// 199.99, scale ×100, mask 65535.
        /// </summary>
        private void TbSetNightHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // In this box, 18 passes and is sent as 1800. For -200 both sides of the XOR
                    // are true, so it is rejected.
                    if (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200)
                    {
                        {
                            Monitor.Enter(this);
                            // For example, 16.75 scales to 1675. Any digits past hundredths are
                            // rounded away by Convert.ToInt64.
                            Int64 u64_Val = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text)) * 100);
                            SetMaskValue(65535, u64_Val, ID_Temperature_SetNightHeatingTemp);
                            // Saving the text here lets a later rejection in this same box fall
                            // back to this accepted value.
                            lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
                            Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// Leave on the night heating box repeats the check, scaling and write from KeyDown, so a
        /// value already confirmed with Return is sent again.
        /// </summary>
        private void TbSetNightHeatingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200)
                {
                    {
                        Monitor.Enter(this);
                        Int64 u64_Val = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text)) * 100);
                        SetMaskValue(65535, u64_Val, ID_Temperature_SetNightHeatingTemp);
                        lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
                        Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// This saves the night heating text into the shared lastvalue that both handlers above
        /// restore from.
        /// </summary>
        private void TbSetNightHeatingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
        }
        #endregion
        #region SetDepressionHeatingTemp
        /// <summary>
        /// The setback heating setpoint uses the same range, scaling and mask as the other heating
        /// setpoints, under its own ID.
        /// </summary>
        private void TbSetDepressionHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // For example, -10 passes and scales to -1000, which is passed as a negative
                    // Int64 under the same 65535 mask.
                    if (Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200)
                    {
                        {
                            Monitor.Enter(this);
                            Int64 u64_Val = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text)) * 100);
                            SetMaskValue(65535, u64_Val, ID_Temperature_SetDepressionHeatingTemp);
                            lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
                            Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
            }
        }
        private void TbSetDepressionHeatingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200)
                {
                    {
                        Monitor.Enter(this);
                        Int64 u64_Val = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text)) * 100);
                        SetMaskValue(65535, u64_Val, ID_Temperature_SetDepressionHeatingTemp);
                        lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
                        Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// This saves the setback heating text so the handlers above can restore it when an entry
        /// is rejected.
        /// </summary>
        private void TbSetDepressionHeatingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
        }
        #endregion
        #region SetDayCoolingTemp
        /// <summary>
        /// The day cooling setpoint follows the heating pattern: range above -200 to 199.99, scale
        /// ×100, write under mask 65535.
        /// </summary>
        private void SetDayCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // In this box, 24 passes and is sent as 2400 to ID 17. 199.995 fails the first
                    // comparison and the second is false too, so it is rejected.
                    if (Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= -200)
                    {
                        {
                            Monitor.Enter(this);
                            Int64 u64_Val = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text)) * 100);
                            SetMaskValue(65535, u64_Val, ID_Temperature_SetDayCoolingTemp);
                            lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
                            Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// Leave on the day cooling box checks, scales and writes in the same way as its KeyDown.
        /// </summary>
        private void SetDayCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= -200)
                {
                    {
                        Monitor.Enter(this);
                        Int64 u64_Val = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text)) * 100);
                        SetMaskValue(65535, u64_Val, ID_Temperature_SetDayCoolingTemp);
                        lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
                        Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// This saves the day cooling text into lastvalue for a later revert.
        /// </summary>
        private void SetDayCoolingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
        }
        #endregion
        #region SetNightCoolingTemp
        /// <summary>
        /// The night cooling setpoint follows the same range, scaling and revert rules under its
        /// own ID.
        /// </summary>
        private void TbSetNightCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // For example, 26.3 times 100 comes out very slightly above 2630, and
                    // Convert.ToInt64 rounds it to 2630.
                    if (Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= -200)
                    {
                        {
                            Monitor.Enter(this);
                            Int64 u64_Val = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text)) * 100);
                            SetMaskValue(65535, u64_Val, ID_Temperature_SetNightCoolingTemp);
                            lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
                            Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// Leave on the night cooling box repeats its KeyDown logic, so a value confirmed with
        /// Return is sent twice.
        /// </summary>
        private void TbSetNightCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= -200)
                {
                    {
                        Monitor.Enter(this);
                        Int64 u64_Val = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text)) * 100);
                        SetMaskValue(65535, u64_Val, ID_Temperature_SetNightCoolingTemp);
                        lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
                        Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// This saves the night cooling text into lastvalue before editing starts.
        /// </summary>
        private void TbSetNightCoolingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
        }
        #endregion
        #region SetDepressionCoolingTemp
        /// <summary>
        /// The setback cooling setpoint follows the same range, scaling and revert rules under its
        /// own ID.
        /// </summary>
        private void TbSetDepressionCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // For example, 30 is sent as 3000. -199.99 times 100 is slightly off -19999 in
                    // floating point and rounds to -19999.
                    if (Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= -200)
                    {
                        {
                            Monitor.Enter(this);
                            Int64 u64_Val = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text)) * 100);
                            SetMaskValue(65535, u64_Val, ID_Temperature_SetDepressionCoolingTemp);
                            lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
                            Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// Leave on the setback cooling box checks, scales and writes in the same way as its
        /// KeyDown.
        /// </summary>
        private void TbSetDepressionCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= -200)
                {
                    {
                        Monitor.Enter(this);
                        Int64 u64_Val = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text)) * 100);
                        SetMaskValue(65535, u64_Val, ID_Temperature_SetDepressionCoolingTemp);
                        lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
                        Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// This saves the setback cooling text into lastvalue so that a rejected entry can be put
        /// back.
        /// </summary>
        private void TbSetDepressionCoolingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
        }
        #endregion
        #region TbMinRelativeTempCorrection
        /// <summary>
        /// Return checks the lower correction limit, writes it negated under ID 32, and updates the
        /// lower bound that the correction box uses.
        /// </summary>
        private void TbMinRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR accepts values at most 0 and above -200. For example, -5 and 0 pass,
                    // while 0.1 and -200 are rejected.
                    if (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0 ^ Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= -200)
                    {
                        {
                            // The finally releases the lock even if SetMaskValue throws.
                            // valueminreltempcorr then keeps the text captured on Enter.
                            Monitor.Enter(this);
                            try
                            {
                            // The minimum is multiplied by -100, so a negative entry is sent as a
                            // positive magnitude. For example, -5.5 becomes 550 and 0 becomes 0.
                            Int64 u64_Val = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text)) * (-100));
                            // Accepted entries are at most 0, so this path sends only values from
                            // 0 to 19999 to ID 32.
                            SetMaskValue(65535, u64_Val, ID_MinRelativeTempCorrection);
                            // The accepted text becomes the new lower bound checked by the
                            // correction box. Changing it immediately narrows or widens what that
                            // box will accept.
                            valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
                            }
                            finally
                            {
                                Monitor.Exit(this);
                            }
                        }
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> 0)";
                        string caption = "Only number (-199,99 -> 0)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        // A rejection restores valueminreltempcorr. That value was captured on
                        // Enter, so it is the text the box held before editing.
                        Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
                    }
                }
            }
            catch (Exception)
            {
                // A parse failure here reverts to valueminreltempcorr, not lastvalue. Editing the
                // limit boxes therefore never changes the text saved for the setpoint boxes.
                string message = "Only number (-199,99 -> 0)";
                string caption = "Only number (-199,99 -> 0)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
            }
        }
        /// <summary>
        /// Leaving the box applies the same check, negated scaling and bound update as pressing
        /// Return.
        /// </summary>
        private void TbMinRelativeTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                // Leaving after a successful Return sends the same magnitude again. For example,
                // -1.5 is sent as 150 both times.
                if (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0 ^ Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= -200)
                {
                    {
                        Monitor.Enter(this);
                        Int64 u64_Val = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text)) * (-100));
                        SetMaskValue(65535, u64_Val, ID_MinRelativeTempCorrection);
                        // Assigning here changes the lower bound at once. A value already shown in
                        // the correction box is not checked again against the new bound.
                        valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
                        Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (-199,99 -> 0)";
                    string caption = "Only number (-199,99 -> 0)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> 0)";
                string caption = "Only number (-199,99 -> 0)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
            }
        }
        /// <summary>
        /// This stores the pre-edit minimum both for reverting and as the live lower bound used by
        /// the correction box.
        /// </summary>
        private void TbMinRelativeTempCorrection_Enter(object sender, EventArgs e)
        {
            // Because this runs on Enter, the correction box's lower bound equals the pre-edit
            // text for as long as this box is being edited.
            valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
        }
        #endregion
        #region TbMaxRelativeTempCorrection
        /// <summary>
        /// Return checks the upper correction limit, writes it unchanged in sign under ID 33, and
        /// updates the upper bound that the correction box uses.
        /// </summary>
        private void TbMaxRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR accepts values at most 199.99 and not below 0, as the message lists.
                    // For example, 0 and 3 pass, while 200 is rejected.
                    if (Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) < 0)
                    {
                        {
                            // As with the minimum, the finally releases the form lock even if
                            // SetMaskValue throws. valuemaxreltempcorr then keeps its earlier
                            // text.
                            Monitor.Enter(this);
                            try
                            {
                            // The maximum is scaled by +100 with no sign change, so 3 becomes 300.
                            // Compare this with the minimum, which is negated.
                            Int64 u64_Val = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text)) * 100);
                            // This path sends values from 0 to 19999 to ID 33. That is the same
                            // span ID 32 receives, but here the sign stays as entered.
                            SetMaskValue(65535, u64_Val, ID_MaxRelativeTempCorrection);
                            // The accepted text becomes the upper bound checked by the correction
                            // box.
                            valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
                            }
                            finally
                            {
                                Monitor.Exit(this);
                            }
                        }
                    }
                    else
                    {
                        // A negative entry makes both comparisons true. For example, -1 gives true
                        // XOR true, which is false, and lands here.
                        string message = "Only number (0 -> 199,99)";
                        string caption = "Only number (0 -> 199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        // A rejection restores the previous maximum text held in
                        // valuemaxreltempcorr.
                        Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 199,99)";
                string caption = "Only number (0 -> 199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                // A parse failure also reverts to valuemaxreltempcorr, so the correction box's
                // upper bound stays as it was.
                Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
            }
        }
        #endregion
        #endregion
    }
}
