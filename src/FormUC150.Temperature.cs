/*
 * Checks, scales and sends values typed into the temperature and controller-setting boxes, and
 * sends the quick edit mode chosen in a combo box. The setting handlers follow one path: the box
 * text is parsed to a double and range-checked. It is then scaled to an integer and passed to
 * SetMaskValue with a mask and a register number. A rejected or unparsable entry shows a modal
 * dialog and puts back text held in a restore field. Most boxes share the lastvalue restore field
 * and all share the ushortvalue scratch field, while the two relative corrections keep their own
 * restore fields.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class FormUC150 : Form
    {

        #region variable

        /// <summary>
        /// Gates the quick edit mode combo box: its selection handler sends nothing while this is
        /// false. Nothing in these handlers sets it, so its value comes from other code of the
        /// form.
        /// </summary>
        bool allowwrite;
        /// <summary>
        /// Restore text for the min relative correction box. It is set when that box gains focus
        /// and again after each accepted write, so a rejected entry falls back to one of those two
        /// texts.
        /// </summary>
        string valueminreltempcorr;
        /// <summary>
        /// Restore text for the max relative correction box, kept apart from lastvalue so edits in
        /// other boxes cannot overwrite it.
        /// </summary>
        string valuemaxreltempcorr;
        /// <summary>
        /// Restore text shared by the cooling, user setting, show time and long push boxes. Each
        /// Enter handler overwrites it, and each accepted write stores the text just sent, so it
        /// holds whatever the most recent of those steps left.
        /// </summary>
        string lastvalue;
        /// <summary>
        /// Scratch field for the scaled 16-bit value of the temperature boxes. It is assigned just
        /// before SetMaskValue inside the lock and is not read across handlers.
        /// </summary>
        UInt16 ushortvalue;
        
        #endregion variable


        #region Events

        /// <summary>
        /// Enter in the text box sends the day cooling setpoint. The same check and write run again
        /// in the Leave handler, so pressing Enter and then leaving the box writes the value twice.
        /// </summary>
        private void Tb_Temperature_SetDayCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Other keys fall through without touching the text or the device, so typing in
                // the box sends nothing until Return is pressed.
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR is true only when the first test holds and the second fails, so the
                    // accepted range is greater than -200.0 and at most 199.99. For example, 250
                    // fails the first test and -250 passes both, so both are rejected.
                    if ((Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= -200.0))
                    {
                        // The lock covers both the scaled value in the shared ushortvalue field
                        // and the update of the remembered text, so these change together with the
                        // register write.
                        System.Threading.Monitor.Enter(this);
                        // The finally block below releases the lock even if the conversion or
                        // SetMaskValue throws. The exception then reaches the outer catch, which
                        // shows the dialog and restores the text.
                        try
                        {
                        // The value is sent in hundredths of a degree. For example, 21.5 becomes
                        // 2150. Convert.ToInt16 rounds a double rather than truncating it, and a
                        // negative result is sent as its 16-bit two's complement.
                        ushortvalue = unchecked((UInt16)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) * 100));
                        // The mask 65535 covers the whole 16-bit register 17.
                        SetMaskValue(65535, this.ushortvalue, 17);
                        // The accepted text becomes the value to restore on the next rejected
                        // entry.
                        lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
                        }
                        finally
                        {
                        System.Threading.Monitor.Exit(this);
                        }
                    }

                    else
                    {
                        // MessageBox.Show is modal, so the text is restored only after the dialog
                        // is closed with OK.
                        var message = "Only number (-199,99 -> +199,99)";
                        var title = "Only number (-199,99 -> +199,99)";
                        var buttons = MessageBoxButtons.OK;
                        var result = MessageBox.Show(message, title, buttons);
                        // A rejected entry puts the last accepted or entered text back, so the box
                        // never keeps a value that was not written.
                        Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception )
            {
                // This block catches parse and conversion failures and answers with the same
                // message and restore as an out-of-range entry.
                var message = "Only number (-199,99 -> +199,99)";
                var title = "Only number (-199,99 -> +199,99)";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, title, buttons);
                Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
            }

        }

        /// <summary>
        /// Leaving the box applies the same check, scaling and write as pressing Enter, so a value
        /// typed without pressing Enter is still sent.
        /// </summary>
        private void Tb_Temperature_SetDayCoolingTemp_Leave(object sender, EventArgs e)
        {
            // Leave runs whenever focus moves out of the box, including right after an accepted
            // Return. Parse failures here land in the same kind of catch block as in the KeyDown
            // handler.
            try
            {
                // With the same XOR test, 199.99 and -199.99 are accepted, while 199.995 fails the
                // first comparison and -200 passes both, so both are rejected.
                if ((Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= -200.0))
                {
                    System.Threading.Monitor.Enter(this);
                    // A negative entry is sent as two's complement. For example, -5.25 gives -525,
                    // which the unchecked cast turns into 65011.
                    ushortvalue = unchecked((UInt16)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) * 100));
                    SetMaskValue(65535, this.ushortvalue, 17);
                    // The text is recorded only after the write, so a later rejection falls back
                    // to this accepted value.
                    lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }

                else
                {
                    var message = "Only number (-199,99 -> +199,99)";
                    var title = "Only number (-199,99 -> +199,99)";
                    var buttons = MessageBoxButtons.OK;
                    var result = MessageBox.Show(message, title, buttons);
                    // Assigning Text raises TextChanged but not Leave, so the restored text is not
                    // checked or written again by this handler.
                    Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
                }
            }
            catch (Exception )
            {
                var message = "Only number (-199,99 -> +199,99)";
                var title = "Only number (-199,99 -> +199,99)";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, title, buttons);
                Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
            }

        }

        /// <summary>
        /// This captures the text on focus so a rejected edit can be restored. The field lastvalue
        /// is shared by several boxes and is overwritten each time one of them gains focus.
        /// </summary>
        private void Tb_Temperature_SetNightCoolingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
        }

        /// <summary>
        /// Works like the day cooling KeyDown handler, but its restore text comes from the Enter
        /// handler above or from its own last accepted write.
        /// </summary>
        private void Tb_Temperature_SetNightCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // For example, 18 passes the first comparison and fails the second, so it is
                    // accepted; -200 passes both, so the XOR is false and it is rejected.
                    if ((Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= -200.0))
                    {
                        System.Threading.Monitor.Enter(this);
                        // For example, 18.25 becomes 1825. 18.125 gives exactly 1812.5, and
                        // Convert.ToInt16 rounds half to even, so 1812 is sent.
                        ushortvalue = unchecked((UInt16)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) * 100));
                        // The night cooling setpoint goes to register 18 with the same scaling of
                        // 100.
                        SetMaskValue(65535, this.ushortvalue, 18);
                        lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }

                    else
                    {
                        var message = "Only number (-199,99 -> +199,99)";
                        var title = "Only number (-199,99 -> +199,99)";
                        var buttons = MessageBoxButtons.OK;
                        var result = MessageBox.Show(message, title, buttons);
                        Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception )
            {
                var message = "Only number (-199,99 -> +199,99)";
                var title = "Only number (-199,99 -> +199,99)";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, title, buttons);
                Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
            }

        }

        /// <summary>
        /// Repeats the night cooling check and write on loss of focus, so the value is sent even
        /// when Return was not pressed.
        /// </summary>
        private void Tb_Temperature_SetNightCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= -200.0))
                {
                    System.Threading.Monitor.Enter(this);
                    // The scaling is the same as on Return, so Enter followed by Leave sends the
                    // same register value twice.
                    ushortvalue = unchecked((UInt16)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) * 100));
                    SetMaskValue(65535, this.ushortvalue, 18);
                    lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }

                else
                {
                    var message = "Only number (-199,99 -> +199,99)";
                    var title = "Only number (-199,99 -> +199,99)";
                    var buttons = MessageBoxButtons.OK;
                    var result = MessageBox.Show(message, title, buttons);
                    Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
                }
            }
            catch (Exception )
            {
                var message = "Only number (-199,99 -> +199,99)";
                var title = "Only number (-199,99 -> +199,99)";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, title, buttons);
                Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
            }

        }

        /// <summary>
        /// Stores the depression cooling text on focus as the restore value for both handlers
        /// below.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
        }

        /// <summary>
        /// Same check and scaling as the other cooling setpoints; only the target register differs.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= -200.0))
                    {
                        System.Threading.Monitor.Enter(this);
                        // For example, -10 becomes -1000, which the unchecked cast sends as 64536.
                        ushortvalue = unchecked((UInt16)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) * 100));
                        // The depression cooling setpoint goes to register 19 with the same
                        // scaling of 100.
                        SetMaskValue(65535, this.ushortvalue, 19);
                        lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }

                    else
                    {
                        var message = "Only number (-199,99 -> +199,99)";
                        var title = "Only number (-199,99 -> +199,99)";
                        var buttons = MessageBoxButtons.OK;
                        var result = MessageBox.Show(message, title, buttons);
                        Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception )
            {
                var message = "Only number (-199,99 -> +199,99)";
                var title = "Only number (-199,99 -> +199,99)";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, title, buttons);
                Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
            }

        }

        /// <summary>
        /// Leaving the depression cooling box repeats the Return path for register 19.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= -200.0))
                {
                    System.Threading.Monitor.Enter(this);
                    ushortvalue = unchecked((UInt16)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) * 100));
                    // The same register number must be used here and in the KeyDown handler, or
                    // Enter and Leave would write different registers.
                    SetMaskValue(65535, this.ushortvalue, 19);
                    lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }

                else
                {
                    var message = "Only number (-199,99 -> +199,99)";
                    var title = "Only number (-199,99 -> +199,99)";
                    var buttons = MessageBoxButtons.OK;
                    var result = MessageBox.Show(message, title, buttons);
                    Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
                }
            }
            catch (Exception )
            {
                var message = "Only number (-199,99 -> +199,99)";
                var title = "Only number (-199,99 -> +199,99)";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, title, buttons);
                Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
            }

        }

        /// <summary>
        /// The min correction keeps its own restore field, valueminreltempcorr, instead of the
        /// shared lastvalue.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_Enter(object sender, EventArgs e)
        {
            valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
        }

        /// <summary>
        /// Uses its own restore field, so the lastvalue writes of the other boxes do not affect
        /// what this box falls back to.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The accepted range is greater than -200.0 and at most 0.0. For example, 0.5
                    // fails the first test, and -200 passes both tests, so both are rejected.
                    if ((Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0.0) ^ (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= -200.0))
                    {
                        System.Threading.Monitor.Enter(this);
                        // The value is multiplied by -100, so the register holds the magnitude in
                        // hundredths. For example, -1.5 becomes 150, and 0 becomes 0.
                        ushortvalue = Convert.ToUInt16(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * -100);
                        // The min relative correction goes to register 32 as a full 16-bit value.
                        SetMaskValue(65535, this.ushortvalue, 32);
                        // Stored only after a successful write, so the restore text is the last
                        // value sent or the text seen on focus.
                        valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
                        System.Threading.Monitor.Exit(this);
                    }

                    else
                    {
                        // The message states the range 0 and below, which matches the test above.
                        var message = "Only number (-199,99 -> 0)";
                        var title = "Only number (-199,99 -> 0)";
                        var buttons = MessageBoxButtons.OK;
                        var result = MessageBox.Show(message, title, buttons);
                        Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
                    }
                }
            }
            catch (Exception )
            {
                var message = "Only number (-199,99 -> 0)";
                var title = "Only number (-199,99 -> 0)";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, title, buttons);
                Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
            }

        }

        /// <summary>
        /// Leaving the min correction box applies the same sign flip and write as pressing Return.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0.0) ^ (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= -200.0))
                {
                    System.Threading.Monitor.Enter(this);
                    // The multiplier must stay -100 here, matching the KeyDown handler, so both
                    // paths send the same magnitude.
                    ushortvalue = Convert.ToUInt16(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * -100);
                    SetMaskValue(65535, this.ushortvalue, 32);
                    valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
                    System.Threading.Monitor.Exit(this);
                }

                else
                {
                    var message = "Only number (-199,99 -> 0)";
                    var title = "Only number (-199,99 -> 0)";
                    var buttons = MessageBoxButtons.OK;
                    var result = MessageBox.Show(message, title, buttons);
                    Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
                }
            }
            catch (Exception )
            {
                var message = "Only number (-199,99 -> 0)";
                var title = "Only number (-199,99 -> 0)";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, title, buttons);
                Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
            }

        }

        /// <summary>
        /// The max correction keeps its own restore field, valuemaxreltempcorr.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_Enter(object sender, EventArgs e)
        {
            valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
        }

        /// <summary>
        /// The lower bound of -0.01 is exclusive. A value such as -0.008 passes the test but gives
        /// -0.8 after scaling, which makes Convert.ToUInt16 throw, so it ends in the catch block
        /// with the same dialog.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The accepted range is greater than -0.01 and at most 199.99, so 0 is allowed
                    // and -0.01 is rejected.
                    if ((Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= -0.01))
                    {
                        System.Threading.Monitor.Enter(this);
                        // The try/finally releases the lock if the conversion or the write throws,
                        // before the outer catch restores the text.
                        try
                        {
                        // A positive correction is stored in hundredths. For example, 2.25 becomes
                        // 225.
                        ushortvalue = Convert.ToUInt16(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) *100);
                        // The max relative correction goes to register 33.
                        SetMaskValue(65535, this.ushortvalue, 33);
                        // The max correction restores from valuemaxreltempcorr, not from
                        // lastvalue, in both of its handlers.
                        valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
                        }
                        finally
                        {
                        System.Threading.Monitor.Exit(this);
                        }
                    }

                    else
                    {
                        // Message and title both give the range, as in the temperature dialogs.
                        var message = "Only number (0 -> 199,99)";
                        var title = "Only number (0 -> 199,99)";
                        var buttons = MessageBoxButtons.OK;
                        var result = MessageBox.Show(message, title, buttons);
                        Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
                    }
                }
            }
            catch (Exception )
            {
                var message = "Only number (0 -> 199,99)";
                var title = "Only number (0 -> 199,99)";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, title, buttons);
                Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
            }

        }

        /// <summary>
        /// Leaving the max correction box repeats the Return path with the same try/finally around
        /// the lock.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= -0.01))
                {
                    System.Threading.Monitor.Enter(this);
                    try
                    {
                    // For example, 199.99 becomes 19999 and 0 becomes 0. No negative value reaches
                    // the register, because Convert.ToUInt16 throws below -0.5.
                    ushortvalue = Convert.ToUInt16(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * 100);
                    SetMaskValue(65535, this.ushortvalue, 33);
                    valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
                    }
                    finally
                    {
                    System.Threading.Monitor.Exit(this);
                    }
                }

                else
                {
                    var message = "Only number (0 -> 199,99)";
                    var title = "Only number (0 -> 199,99)";
                    var buttons = MessageBoxButtons.OK;
                    var result = MessageBox.Show(message, title, buttons);
                    Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
                }
            }
            catch (Exception )
            {
                var message = "Only number (0 -> 199,99)";
                var title = "Only number (0 -> 199,99)";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, title, buttons);
                Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
            }

        }

        /// <summary>
        /// Stores the min user setting text on focus as the restore value for the handlers below.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
        }

        /// <summary>
        /// Same pattern as the cooling setpoints: Return checks, scales by 100 and writes, and any
        /// failure restores lastvalue.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The min user setting temperature is checked over the same range as the
                    // cooling setpoints.
                    if ((Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= -200.0))
                    {
                        System.Threading.Monitor.Enter(this);
                        ushortvalue = unchecked((UInt16)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100));
                        // The min user setting temperature goes to register 34 in hundredths. For
                        // example, 16 becomes 1600.
                        SetMaskValue(65535, this.ushortvalue, 34);
                        lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }

                    else
                    {
                        var message = "Only number (-199,99 -> +199,99)";
                        var title = "Only number (-199,99 -> +199,99)";
                        var buttons = MessageBoxButtons.OK;
                        var result = MessageBox.Show(message, title, buttons);
                        Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception )
            {
                var message = "Only number (-199,99 -> +199,99)";
                var title = "Only number (-199,99 -> +199,99)";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, title, buttons);
                Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
            }

        }

        /// <summary>
        /// Leaving the min user setting box repeats the Return path, writing register 34 again if
        /// the value passes.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= -200.0))
                {
                    System.Threading.Monitor.Enter(this);
                    // Negative entries use the same two's complement cast. For example, -0.5 gives
                    // -50, sent as 65486.
                    ushortvalue = unchecked((UInt16)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100));
                    SetMaskValue(65535, this.ushortvalue, 34);
                    lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }

                else
                {
                    var message = "Only number (-199,99 -> +199,99)";
                    var title = "Only number (-199,99 -> +199,99)";
                    var buttons = MessageBoxButtons.OK;
                    var result = MessageBox.Show(message, title, buttons);
                    Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
                }
            }
            catch (Exception )
            {
                var message = "Only number (-199,99 -> +199,99)";
                var title = "Only number (-199,99 -> +199,99)";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, title, buttons);
                Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
            }

        }

        /// <summary>
        /// Stores the max user setting text on focus as the restore value for the handlers below.
        /// </summary>
        private void Tb_Temperature_MaxUserSettingsTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
        }

        /// <summary>
        /// Mirrors the min user setting handler except for register 35.
        /// </summary>
        private void Tb_Temperature_MaxUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= -200.0))
                    {
                        System.Threading.Monitor.Enter(this);
                        // For example, 26.5 becomes 2650 and -1 becomes 65436.
                        ushortvalue = unchecked((UInt16)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) * 100));
                        // The max user setting temperature goes to register 35 in hundredths.
                        SetMaskValue(65535, this.ushortvalue, 35);
                        lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }

                    else
                    {
                        var message = "Only number (-199,99 -> +199,99)";
                        var title = "Only number (-199,99 -> +199,99)";
                        var buttons = MessageBoxButtons.OK;
                        var result = MessageBox.Show(message, title, buttons);
                        Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception )
            {
                var message = "Only number (-199,99 -> +199,99)";
                var title = "Only number (-199,99 -> +199,99)";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, title, buttons);
                Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
            }

        }

        /// <summary>
        /// Leaving the max user setting box repeats the Return path for register 35.
        /// </summary>
        private void Tb_Temperature_MaxUserSettingsTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= -200.0))
                {
                    System.Threading.Monitor.Enter(this);
                    ushortvalue = unchecked((UInt16)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) * 100));
                    SetMaskValue(65535, this.ushortvalue, 35);
                    lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }

                else
                {
                    var message = "Only number (-199,99 -> +199,99)";
                    var title = "Only number (-199,99 -> +199,99)";
                    var buttons = MessageBoxButtons.OK;
                    var result = MessageBox.Show(message, title, buttons);
                    Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
                }
            }
            catch (Exception )
            {
                var message = "Only number (-199,99 -> +199,99)";
                var title = "Only number (-199,99 -> +199,99)";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, title, buttons);
                Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
            }

        }

        /// <summary>
        /// The quick edit mode is written only while allowwrite is set. Selection changes made
        /// while it is false never reach the device.
        /// </summary>
        private void Cb_ControllerSettings_QuickEditMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // The choice is matched on the item text, so these strings must stay equal to the
                // items added in the designer. The codes are None = 0, Presence = 1 and Fan mode =
                // 2.
                if (Cb_ControllerSettings_QuickEditMode.Text == "None")
                {
                    // The mask 255 limits the write to the low byte of register 42.
                    SetMaskValue(255, 0, 42);
                }
                // The three tests are separate ifs, not else-if, but the texts differ, so at most
                // one write happens. Any other text sends nothing.
                if (Cb_ControllerSettings_QuickEditMode.Text == "Presence")
                {
                    SetMaskValue(255, 1, 42);
                }
                if (Cb_ControllerSettings_QuickEditMode.Text == "Fan mode")
                {
                    SetMaskValue(255, 2, 42);
                }

            }
        }

        /// <summary>
        /// Stores the show time text on focus for the restore in its KeyDown and Leave handlers.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_ShowTime.Text;
        }

        /// <summary>
        /// Unlike the temperature boxes, the range here is tested with &gt;= 0 and &lt;= 25.5
        /// rather than an XOR.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The show time is accepted from 0 to 25.5 inclusive. A single & is used, so
                    // both comparisons are evaluated.
                    if ((Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) <= 25.5) & (Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) >= 0))
                    {
                        System.Threading.Monitor.Enter(this);
                        // The time is scaled by 10 and converted through Int64 first.
                        // Convert.ToInt64 rounds the double, and Convert.ToUInt16 then
                        // range-checks it. For example, 12.3 becomes 123.
                        var temp = Convert.ToUInt16((Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) * 10)));
                        // The show time goes to register 41 with a byte mask of 255.
                        SetMaskValue(255, temp, 41);
                        lastvalue = Tb_ControllerSettings_ShowTime.Text;
                        System.Threading.Monitor.Exit(this);
                    }

                    else
                    {
                        // The message and title below are the ones used in each show time failure
                        // branch.
                        var message = "Only number (0 -> 25,5)";
                        // The title names the setting, not the range as the temperature dialogs
                        // do.
                        var title = "Show time";
                        var buttons = MessageBoxButtons.OK;
                        var result = MessageBox.Show(message, title, buttons);
                        Tb_ControllerSettings_ShowTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception )
            {
                var message = "Only number (0 -> 25,5)";
                var title = "Show time";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_ShowTime.Text = lastvalue;
            }

        }

        /// <summary>
        /// Leaving the box repeats the Enter key path for the show time.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_Leave(object sender, EventArgs e)
        {
            // Leaving the show time box repeats the Return path, so the scaled value is written to
            // register 41 again.
            try
            {
                // For example, 25.6 fails the upper bound and -0.1 fails the lower bound, so both
                // are rejected.
                if ((Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) <= 25.5) & (Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) >= 0))
                {
                    System.Threading.Monitor.Enter(this);
                    // The factor of 10 keeps the result within 0..255. For example, 25.46 gives
                    // 254.6, which rounds to 255, and 2.34 gives 23.4, which rounds to 23.
                    var temp = Convert.ToUInt16((Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) * 10)));
                    SetMaskValue(255, temp, 41);
                    lastvalue = Tb_ControllerSettings_ShowTime.Text;
                    System.Threading.Monitor.Exit(this);
                }

                else
                {
                    var message = "Only number (0 -> 25,5)";
                    var title = "Show time";
                    var buttons = MessageBoxButtons.OK;
                    var result = MessageBox.Show(message, title, buttons);
                    Tb_ControllerSettings_ShowTime.Text = lastvalue;
                }
            }
            catch (Exception )
            {
                var message = "Only number (0 -> 25,5)";
                var title = "Show time";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_ShowTime.Text = lastvalue;
            }

        }

        /// <summary>
        /// Stores the long push text on focus. It is the only restore value for this box apart from
        /// the last accepted entry.
        /// </summary>
        private void Tb_ControllerSettings_LongPushTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_LongPushTime.Text;
        }

        /// <summary>
        /// Long push time is written only on Enter. No Leave handler is wired for this box, so text
        /// left without pressing Enter is not sent.
        /// </summary>
        private void Tb_ControllerSettings_LongPushTime_KeyDown(object sender, KeyEventArgs e)
        {
            // Parse failures, including empty text, are caught below and restore lastvalue.
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The accepted range is 0 to 25.5 inclusive. After scaling by 10 this is
                    // 0..255, which fits the byte mask.
                    if ((Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) <= 25.5) & (Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) >= 0))
                    {
                        System.Threading.Monitor.Enter(this);
                        // The value is in tenths. For example, 1.5 becomes 15 and 25.5 becomes
                        // 255.
                        var temp = Convert.ToUInt16((Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) * 10)));
                        // The long push time goes to register 43, low byte only.
                        SetMaskValue(255, temp, 43);
                        // Stored only after the write, so a rejected entry later returns to this
                        // text.
                        lastvalue = Tb_ControllerSettings_LongPushTime.Text;
                        System.Threading.Monitor.Exit(this);
                    }

                    else
                    {
                        // The title names the setting, as for show time.
                        var message = "Only number (0 -> 25,5)";
                        var title = "Long push time";
                        var buttons = MessageBoxButtons.OK;
                        var result = MessageBox.Show(message, title, buttons);
                        Tb_ControllerSettings_LongPushTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception )
            {
                // The catch path repeats the out-of-range dialog and restore, so a parse failure
                // and a range failure look the same to the user.
                var message = "Only number (0 -> 25,5)";
                var title = "Long push time";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_LongPushTime.Text = lastvalue;
            }

        }

        #endregion Events
    }
}
