using System;
using System.Threading;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class Form_id_F012_fw_0110
    {
        /// <summary>
        /// Commits the day heating setpoint when the Enter key is pressed. Other keys skip the
        /// whole body, so typed text is only checked on Enter or when focus leaves the box through
        /// the Leave handler below.
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // The exclusive-or is true only when exactly one comparison holds, so accepted
                    // values are above -200 and at most 199.99. For example, 25 gives true ^ false
                    // = true, -250 gives true ^ true = false, and 250 gives false ^ false = false.
                    if (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99 ^
                        Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200)
                    {
                        // Locks on the form instance, so any other code that locks the same object
                        // cannot run between the scaling, the SetMaskValue call and the update of
                        // lastvalue.
                        Monitor.Enter(this);
                        // The finally releases the lock even if the conversion or SetMaskValue
                        // throws, before control reaches the outer catch that shows the message.
                        try
                        {
                        // Scales to hundredths: 21.5 becomes 2150 and -12.25 becomes -1225.
                        // Convert.ToInt64 rounds to the nearest integer with ties to even, so a
                        // product such as 12.34 * 100 that may land a hair off 1234 in binary
                        // still yields 1234.
                        Int64 number = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) * 100);
                        // Each box passes its own third argument: 14 to 19 for the six setpoints,
                        // then 32, 33 and 34. Copying a handler means changing that index in both
                        // its KeyDown and Leave versions.
                        SetMaskValue(65535, number, 14);
                        // Recording the accepted text means a later rejection restores this value
                        // rather than the text the box held on focus.
                        lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
                        }
                        finally
                        {
                            Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // Out-of-range input waits for the user to close an OK-only box before the
                        // text reverts.
                        DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)",
                            "Only number (-199,99 -> +199,99)",
                            MessageBoxButtons.OK);
                        // Restores lastvalue, the text last saved by an Enter handler or a
                        // successful commit of any box sharing that field.
                        Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Reached when the text cannot be parsed, such as "abc" or an empty box, or when
                // the conversion or SetMaskValue throws. The user then sees the same message and
                // restore as for a value out of range.
                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)",
                    "Only number (-199,99 -> +199,99)",
                    MessageBoxButtons.OK);
                Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs when focus leaves the day heating box and repeats the Enter-key logic with the same
        /// range and index 14. A value typed without pressing Enter is still committed or rejected
        /// here, and a value already confirmed with Enter is passed to SetMaskValue again when the
        /// user tabs away.
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same window as the key handler, above -200 and up to 199.99. For example,
                // -199.995 passes, while -200 is refused because both comparisons are true.
                if (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99 ^
                    Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200)
                {
                    // The lock is held across the scaling, the call and the lastvalue update, and
                    // the Exit after them releases it.
                    Monitor.Enter(this);
                    // Very small entries vanish in scaling: 0.004 * 100 = 0.4, which rounds to 0.
                    Int64 number = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) * 100);
                    SetMaskValue(65535, number, 14);
                    lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)",
                        "Only number (-199,99 -> +199,99)",
                        MessageBoxButtons.OK);
                    // Rejection on leaving puts the saved text back, so the box never keeps a
                    // value that was not passed on.
                    Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)",
                    "Only number (-199,99 -> +199,99)",
                    MessageBoxButtons.OK);
                Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
            }
        }

        #region Tb_Temperature_SetNightHeatingTemp

        /// <summary>
        /// Saves the night heating text in the shared lastvalue field as the box gains focus.
        /// Because other boxes write the same field, this must run before each edit, or a rejected
        /// entry would be replaced by another box's text.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
        }

        /// <summary>
        /// Enter-key commit for the night heating setpoint, using index 15 and the same -200 &lt;
        /// value &lt;= 199.99 window as the day setpoint.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // For example, 199.99 gives true ^ false and passes, while 200 gives false ^
                    // false and is refused.
                    if (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99 ^
                        Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        // 18.75 is sent as 1875. The text is parsed again here with the same
                        // culture, so it matches the value that was range-checked.
                        Int64 number = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) * 100);
                        // Index 15 must match the Leave handler below, so both paths write the
                        // same target.
                        SetMaskValue(65535, number, 15);
                        lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)",
                            "Only number (-199,99 -> +199,99)",
                            MessageBoxButtons.OK);
                        Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Parse errors fall back to lastvalue, the night heating text saved on focus
                // unless a commit replaced it since.
                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)",
                    "Only number (-199,99 -> +199,99)",
                    MessageBoxButtons.OK);
                Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave-time commit for night heating, index 15. It validates whatever text the box holds,
        /// even if Enter already committed it.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                // Values at or below -200 make both comparisons true and are refused.
                if (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99 ^
                    Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200)
                {
                    Monitor.Enter(this);
                    Int64 number = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) * 100);
                    SetMaskValue(65535, number, 15);
                    lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)",
                        "Only number (-199,99 -> +199,99)",
                        MessageBoxButtons.OK);
                    Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)",
                    "Only number (-199,99 -> +199,99)",
                    MessageBoxButtons.OK);
                Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
            }
        }
        #endregion

        #region Tb_Temperature_SetDepressionHeatingTemp

        /// <summary>
        /// Stores the depression heating text in the shared lastvalue field on focus, so a rejected
        /// edit can be undone.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
        }

        /// <summary>
        /// Enter-key commit for the depression heating setpoint, index 16, with the same range as
        /// the other setpoints.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // The window is -200 < value <= 199.99. For example, -5 passes and -300 fails.
                    if (Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99 ^
                        Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200)
                    {
                        // Taken only on the accept branch. The message box branch runs without the
                        // lock.
                        Monitor.Enter(this);
                        // -5 becomes -500. Negative values stay signed in the Int64 passed on.
                        Int64 number = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) * 100);
                        // Index 16 is shared with the Leave handler below.
                        SetMaskValue(65535, number, 16);
                        lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)",
                            "Only number (-199,99 -> +199,99)",
                            MessageBoxButtons.OK);
                        Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Non-numeric text lands here and is replaced by lastvalue.
                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)",
                    "Only number (-199,99 -> +199,99)",
                    MessageBoxButtons.OK);
                Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave-time commit for depression heating, index 16.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99 ^
                    Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200)
                {
                    Monitor.Enter(this);
                    // 7.5 gives 750. Rounding to the nearest integer absorbs binary error in the
                    // product.
                    Int64 number = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) * 100);
                    SetMaskValue(65535, number, 16);
                    lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)",
                        "Only number (-199,99 -> +199,99)",
                        MessageBoxButtons.OK);
                    // Restores the text saved on focus or at the last successful commit.
                    Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)",
                    "Only number (-199,99 -> +199,99)",
                    MessageBoxButtons.OK);
                Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
            }
        }
        #endregion

        #region Tb_Temperature_SetDayCoolingTemp

        /// <summary>
        /// Saves the day cooling text on focus into the shared lastvalue field.
        /// </summary>
        private void Tb_Temperature_SetDayCoolingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
        }

        /// <summary>
        /// Enter-key commit for the day cooling setpoint, index 17, using the same range test as
        /// the heating setpoints.
        /// </summary>
        private void Tb_Temperature_SetDayCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // For example, 26 gives true ^ false and is accepted, and 199.995 gives false
                    // ^ false and is rejected.
                    if (Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99 ^
                        Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        // 26 becomes 2600.
                        Int64 number = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) * 100);
                        // Index 17 appears in both the KeyDown and Leave handlers of this box.
                        SetMaskValue(65535, number, 17);
                        lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)",
                            "Only number (-199,99 -> +199,99)",
                            MessageBoxButtons.OK);
                        Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Covers input such as "2x" as well as errors thrown while scaling or calling
                // SetMaskValue.
                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)",
                    "Only number (-199,99 -> +199,99)",
                    MessageBoxButtons.OK);
                Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave-time commit for day cooling, index 17. It also runs after an Enter commit, sending
        /// the same number again.
        /// </summary>
        private void Tb_Temperature_SetDayCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99 ^
                    Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= -200)
                {
                    Monitor.Enter(this);
                    // A value like 24.999 gives about 2499.9, which rounds to 2500.
                    Int64 number = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) * 100);
                    SetMaskValue(65535, number, 17);
                    lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)",
                        "Only number (-199,99 -> +199,99)",
                        MessageBoxButtons.OK);
                    Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)",
                    "Only number (-199,99 -> +199,99)",
                    MessageBoxButtons.OK);
                Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
            }
        }
        #endregion

        #region Tb_Temperature_SetNightCoolingTemp

        /// <summary>
        /// Records the night cooling text in lastvalue as focus arrives.
        /// </summary>
        private void Tb_Temperature_SetNightCoolingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
        }

        /// <summary>
        /// Enter-key commit for the night cooling setpoint, index 18.
        /// </summary>
        private void Tb_Temperature_SetNightCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // The accepted window is -200 < value <= 199.99, the same as the other
                    // setpoints.
                    if (Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99 ^
                        Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        Int64 number = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) * 100);
                        // Index 18 must match the Leave handler.
                        SetMaskValue(65535, number, 18);
                        lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)",
                            "Only number (-199,99 -> +199,99)",
                            MessageBoxButtons.OK);
                        Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Failure restores the night cooling text saved on focus or at the last commit.
                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)",
                    "Only number (-199,99 -> +199,99)",
                    MessageBoxButtons.OK);
                Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave-time commit for night cooling, index 18.
        /// </summary>
        private void Tb_Temperature_SetNightCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                // 200 fails because neither comparison is true.
                if (Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99 ^
                    Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= -200)
                {
                    Monitor.Enter(this);
                    Int64 number = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) * 100);
                    SetMaskValue(65535, number, 18);
                    lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)",
                        "Only number (-199,99 -> +199,99)",
                        MessageBoxButtons.OK);
                    Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)",
                    "Only number (-199,99 -> +199,99)",
                    MessageBoxButtons.OK);
                Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
            }
        }
        #endregion

        #region Tb_Temperature_SetDepressionCoolingTemp

        /// <summary>
        /// Saves the depression cooling text into lastvalue on focus.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
        }

        /// <summary>
        /// Enter-key commit for the depression cooling setpoint, index 19, the last of the six
        /// consecutive setpoint indices.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // For example, -199.99 passes with true ^ false, and -200 is refused with true
                    // ^ true.
                    if (Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99 ^
                        Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        // -199.99 scales to about -19999 after rounding.
                        Int64 number = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) * 100);
                        SetMaskValue(65535, number, 19);
                        lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)",
                            "Only number (-199,99 -> +199,99)",
                            MessageBoxButtons.OK);
                        Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Parse or call failures show the setpoint range message and restore lastvalue.
                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)",
                    "Only number (-199,99 -> +199,99)",
                    MessageBoxButtons.OK);
                Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave-time commit for depression cooling, index 19.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99 ^
                    Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= -200)
                {
                    Monitor.Enter(this);
                    Int64 number = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) * 100);
                    SetMaskValue(65535, number, 19);
                    lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)",
                        "Only number (-199,99 -> +199,99)",
                        MessageBoxButtons.OK);
                    Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)",
                    "Only number (-199,99 -> +199,99)",
                    MessageBoxButtons.OK);
                Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
            }
        }
        #endregion

        #region Tb_Temperature_MinRelativeTempCorrection

        /// <summary>
        /// Uses its own field, valueminreltempcorr, rather than the shared lastvalue. Moving focus
        /// between this box and a setpoint box therefore cannot mix up their saved texts.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_Enter(object sender, EventArgs e)
        {
            valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
        }

        /// <summary>
        /// Enter-key commit for the minimum relative correction, which accepts only zero or
        /// negative values and passes index 32.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Exclusive-or bounds the value to -200 < value <= 0. For example, -12.5 gives
                    // true ^ false and passes, 1 gives false ^ false and fails, and -250 gives
                    // true ^ true and fails.
                    if (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0d ^
                        Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        // Multiplying by -100 flips the sign, so the number passed on is a
                        // positive count of hundredths: -12.5 becomes 1250, -199.99 becomes about
                        // 19999 after rounding, and 0 becomes 0.
                        Int64 number = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * (-100));
                        // Index 32 is used by both handlers of this box.
                        SetMaskValue(65535, number, 32);
                        // Saves the accepted text in this box's own field.
                        valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult result = MessageBox.Show("Only number (-199,99 -> 0)",
                            "Only number (-199,99 -> 0)",
                            MessageBoxButtons.OK);
                        // Restores from valueminreltempcorr, the text saved on focus or at the
                        // last commit of this box only.
                        Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
                    }
                }
            }
            catch (Exception)
            {
                // Any parse or call failure gives the negative-range message and restores this
                // box's own saved text.
                DialogResult result = MessageBox.Show("Only number (-199,99 -> 0)",
                    "Only number (-199,99 -> 0)",
                    MessageBoxButtons.OK);
                Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
            }
        }

        /// <summary>
        /// Leave-time commit for the minimum relative correction, with the same bounds, sign flip
        /// and index 32 as the key handler.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                // Zero is accepted here too, since 0 <= 0 is true and 0 <= -200 is false.
                if (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0d ^
                    Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= -200)
                {
                    Monitor.Enter(this);
                    // -0.5 gives 50 after the sign flip.
                    Int64 number = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * (-100));
                    SetMaskValue(65535, number, 32);
                    valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult result = MessageBox.Show("Only number (-199,99 -> 0)",
                        "Only number (-199,99 -> 0)",
                        MessageBoxButtons.OK);
                    Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
                }
            }
            catch (Exception)
            {
                // Falls back to valueminreltempcorr, so other boxes' edits never leak into this
                // one.
                DialogResult result = MessageBox.Show("Only number (-199,99 -> 0)",
                    "Only number (-199,99 -> 0)",
                    MessageBoxButtons.OK);
                Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
            }
        }
        #endregion

        #region Tb_Temperature_MaxRelativeTempCorrection

        /// <summary>
        /// Saves the maximum correction text into its own field, valuemaxreltempcorr, on focus.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_Enter(object sender, EventArgs e)
        {
            valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
        }

        /// <summary>
        /// Maximum relative correction, sent to slot 33. Values from 0 to 199.99 pass.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            // Bad text throws inside this try and is handled like an out-of-range value.
            try
            {
                // Other keys pass straight through, so the value is only validated on Enter or on
                // leaving.
                if (e.KeyCode == Keys.Enter)
                {
                    // This check is true only for values from 0 up to 199.99. Zero gives
                    // true ^ false = true and is accepted, as in the minimum correction.
                    if (Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99 ^
                        Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) < 0)
                    {
                        Monitor.Enter(this);
                        // No sign flip here: 12.5 becomes 1250 and 199.99 becomes about 19999
                        // after rounding.
                        Int64 number = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * 100);
                        SetMaskValue(65535, number, 33);
                        valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult result = MessageBox.Show("Only number (0 -> 199,99)",
                            "Only number (0 -> 199,99)",
                            MessageBoxButtons.OK);
                        // Restores the text saved on focus or at the last accepted commit of this
                        // box.
                        Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
                    }
                }
            }
            catch (Exception)
            {
                // Non-numeric input shows the 0 to 199.99 message and restores
                // valuemaxreltempcorr.
                DialogResult result = MessageBox.Show("Only number (0 -> 199,99)",
                    "Only number (0 -> 199,99)",
                    MessageBoxButtons.OK);
                Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
            }
        }

        /// <summary>
        /// Leave-time commit for the maximum relative correction, index 33, with the same 0 to
        /// 199.99 window.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                // For example, -1 makes both comparisons true and is refused, and 200 makes both
                // false and is refused.
                if (Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99 ^
                    Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) < 0)
                {
                    Monitor.Enter(this);
                    // 0.25 becomes 25.
                    Int64 number = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * 100);
                    SetMaskValue(65535, number, 33);
                    valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult result = MessageBox.Show("Only number (0 -> 199,99)",
                        "Only number (0 -> 199,99)",
                        MessageBoxButtons.OK);
                    Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
                }
            }
            catch (Exception)
            {
                // Exceptions from parsing or from SetMaskValue lead here.
                DialogResult result = MessageBox.Show("Only number (0 -> 199,99)",
                    "Only number (0 -> 199,99)",
                    MessageBoxButtons.OK);
                Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
            }
        }
        #endregion
        #region Tb_Temperature_MinUserSettingsTemp

        /// <summary>
        /// Saves the minimum user setting text into the shared lastvalue field on focus.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
        }

        /// <summary>
        /// Enter-key commit for the minimum user setting temperature, index 34, with the setpoint
        /// range.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // The window is -200 < value <= 199.99. For example, 5 passes, and -200 is
                    // refused because both comparisons are true.
                    if (Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99 ^
                        Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        Int64 number = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100);
                        // Index 34 is used by both handlers of this box.
                        SetMaskValue(65535, number, 34);
                        lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)",
                            "Only number (-199,99 -> +199,99)",
                            MessageBoxButtons.OK);
                        Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Failures restore lastvalue, which this box's Enter handler filled on focus.
                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)",
                    "Only number (-199,99 -> +199,99)",
                    MessageBoxButtons.OK);
                Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave-time commit for the minimum user setting, index 34, which also sends again a value
        /// already committed with Enter.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99 ^
                    Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= -200)
                {
                    Monitor.Enter(this);
                    // 16.5 becomes 1650.
                    Int64 number = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100);
                    SetMaskValue(65535, number, 34);
                    lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)",
                        "Only number (-199,99 -> +199,99)",
                        MessageBoxButtons.OK);
                    Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)",
                    "Only number (-199,99 -> +199,99)",
                    MessageBoxButtons.OK);
                // The box reverts to the last saved text, so it never keeps an entry that was not
                // passed on.
                Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
            }
        }
        #endregion
    }
}
