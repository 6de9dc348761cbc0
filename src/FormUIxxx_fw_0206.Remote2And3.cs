namespace Caldelio
{
    using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
    using System;
    using System.Threading;
    using System.Windows.Forms;

    public partial class FormUIxxx_fw_0206 : Form
    {
        private void Tb_Rem2_Min_Leave(object sender, EventArgs e)
        {
            try
            {
                // The XOR is true only when the value is above -200 and at most 199.99, so -200
                // itself and anything above 199.99 fall to the warning branch.
                if ((Convert.ToDouble(this.Tb_Rem2_Min.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Rem2_Min.Text) <= -200))
                {
                    // The handlers in this file that write take the lock on the form instance
                    // around the write and the lastvalue update.
                    Monitor.Enter(this);
                    // Scales to hundredths for the integer register, for example 12.34 becomes
                    // 1234 and -199.99 becomes -19999. Convert.ToInt64 rounds a fractional result
                    // to the nearest integer, with halves going to the even one.
                    long writeValue = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem2_Min.Text) * 100.0);
                    // For example, 199.99 passes the window and is sent as 19999, while 200 fails
                    // it and nothing is scaled or written. If SetValue throws, the catch below
                    // shows the same warning and restores lastvalue.
                    this.SetValue(writeValue, this.minremote2);
                    // The accepted text becomes the value that a later rejected entry is restored
                    // to.
                    this.lastvalue = this.Tb_Rem2_Min.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    // The text is put back to the value held when the field was entered or last
                    // accepted.
                    MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    this.Tb_Rem2_Min.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                // This catch takes parse errors and any exception raised while writing, and it
                // treats both with the same warning and restore.
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                this.Tb_Rem2_Min.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Keeps the text from before editing so that a rejected entry can be put back.
        /// </summary>
        private void Tb_Rem2_Max_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Rem2_Max.Text;
        }

        /// <summary>
        /// Only the Return key commits; every other key leaves the field and the register
        /// unchanged.
        /// </summary>
        private void Tb_Rem2_Max_KeyDown(object sender, KeyEventArgs e)
        {
            // Because the try wraps the whole handler, a key other than Return does nothing, and
            // only the Return path can reach a warning.
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Same window as the minimum: above -200 and at most 199.99.
                    if ((Convert.ToDouble(this.Tb_Rem2_Max.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Rem2_Max.Text) <= -200))
                    {
                        Monitor.Enter(this);
                        // Hundredths, for example 150.5 is written as 15050.
                        long writeValue = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem2_Max.Text) * 100.0);
                        // Each limit is checked only against the fixed window, not against the
                        // other limit. For example, Min 50 and Max 10 are both written as given.
                        this.SetValue(writeValue, this.maxremote2);
                        this.lastvalue = this.Tb_Rem2_Max.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        // After this restore the box still has focus, so when focus moves on,
                        // Tb_Rem2_Max_Leave parses the restored text and writes it again if it
                        // passes.
                        this.Tb_Rem2_Max.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                this.Tb_Rem2_Max.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Leaving the field commits the same way as Return, so a value accepted by Return is
        /// written a second time on leave.
        /// </summary>
        private void Tb_Rem2_Max_Leave(object sender, EventArgs e)
        {
            // Leave runs whether or not Return was pressed, so it is the path that commits an edit
            // made without Return.
            try
            {
                // Text that parses as NaN compares false on both sides, so the XOR is false and
                // the warning branch runs.
                if ((Convert.ToDouble(this.Tb_Rem2_Max.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Rem2_Max.Text) <= -200))
                {
                    Monitor.Enter(this);
                    long writeValue = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem2_Max.Text) * 100.0);
                    this.SetValue(writeValue, this.maxremote2);
                    this.lastvalue = this.Tb_Rem2_Max.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    // The Leave event cannot cancel the focus change, so focus still moves on
                    // after the warning, with the old text back in this box.
                    this.Tb_Rem2_Max.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                this.Tb_Rem2_Max.Text = this.lastvalue;
            }
        }

        private void Tb_Rem2_ShowPlace_Enter(object sender, EventArgs e)
        {
            // lastvalue is shared by every box here. It stays valid for this box because WinForms
            // raises Leave on the box losing focus before Enter on the next one.
            this.lastvalue = this.Tb_Rem2_ShowPlace.Text;
        }

        /// <summary>
        /// Both place counts share one register, so a change to either field rewrites the whole
        /// word from both text boxes.
        /// </summary>
        private void Tb_Rem2_ShowPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The range 0 to 2 is checked before the value is packed.
                    if (Convert.ToDouble(this.Tb_Rem2_ShowPlace.Text) >= 0 && Convert.ToDouble(this.Tb_Rem2_ShowPlace.Text) <= 2.0)
                    {
                        // The lock is taken before the inner try, and the finally releases it even
                        // when parsing the other box throws.
                        Monitor.Enter(this);
                        try
                        {
                        // Convert.ToInt64 rounds half to even before the cast to short, so 1.5
                        // becomes 2 and 0.5 becomes 0. Both of these passed the 0 to 2 check
                        // above.
                        short showPlace = (short) Convert.ToInt64(Convert.ToDouble(this.Tb_Rem2_ShowPlace.Text));
                        // The other field is parsed as well, so if its text cannot be parsed the
                        // write is skipped and this field is restored.
                        short setPlace = (short) Convert.ToInt64(Convert.ToDouble(this.Tb_Rem2_SetPlace.Text));
                        // SetPlace goes in the high byte and ShowPlace in the low byte. For
                        // example SetPlace 2 and ShowPlace 1 give 0x0201, which is 513.
                        long writeValue = Convert.ToInt16(setPlace << 8) + Convert.ToInt16(showPlace);
                        // decplaces5 is the target for both second-remote place fields. Only this
                        // box's text is stored in lastvalue, and the SetPlace box is not touched.
                        this.SetValue(writeValue, this.decplaces5);
                        this.lastvalue = this.Tb_Rem2_ShowPlace.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // A value outside 0 to 2, for example 3 or -1, writes nothing and puts the
                        // earlier text back.
                        MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
                        this.Tb_Rem2_ShowPlace.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // This catch is reached for unreadable text in either place box, because both are
                // converted inside the guarded block.
                MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
                this.Tb_Rem2_ShowPlace.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Leave repeats the Return logic, so a value committed with Return is packed and written
        /// once more when focus moves on.
        /// </summary>
        private void Tb_Rem2_ShowPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(this.Tb_Rem2_ShowPlace.Text) >= 0 && Convert.ToDouble(this.Tb_Rem2_ShowPlace.Text) <= 2.0)
                {
                    Monitor.Enter(this);
                    try
                    {
                    short showPlace = (short) Convert.ToInt64(Convert.ToDouble(this.Tb_Rem2_ShowPlace.Text));
                    // The SetPlace text is used as it stands in its box. Its range is checked only
                    // by its own handlers.
                    short setPlace = (short) Convert.ToInt64(Convert.ToDouble(this.Tb_Rem2_SetPlace.Text));
                    // For example, SetPlace 0 and ShowPlace 2 give 0x0002, which is 2, and
                    // SetPlace 2 with ShowPlace 2 give 0x0202, which is 514.
                    long writeValue = Convert.ToInt16(setPlace << 8) + Convert.ToInt16(showPlace);
                    this.SetValue(writeValue, this.decplaces5);
                    this.lastvalue = this.Tb_Rem2_ShowPlace.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
                    this.Tb_Rem2_ShowPlace.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
                this.Tb_Rem2_ShowPlace.Text = this.lastvalue;
            }
        }

        private void Tb_Rem2_SetPlace_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Rem2_SetPlace.Text;
        }

        /// <summary>
        /// Same packing as the ShowPlace handlers; this field supplies the high byte.
        /// </summary>
        private void Tb_Rem2_SetPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Only this box is range-checked here. The ShowPlace text is parsed but its
                    // value is not tested.
                    if (Convert.ToDouble(this.Tb_Rem2_SetPlace.Text) >= 0 && Convert.ToDouble(this.Tb_Rem2_SetPlace.Text) <= 2.0)
                    {
                        Monitor.Enter(this);
                        try
                        {
                        // Both texts are read again on each commit, so the word written matches
                        // what the two boxes show at this moment, not earlier writes.
                        short showPlace = (short) Convert.ToInt64(Convert.ToDouble(this.Tb_Rem2_ShowPlace.Text));
                        short setPlace = (short) Convert.ToInt64(Convert.ToDouble(this.Tb_Rem2_SetPlace.Text));
                        // For example SetPlace 1 and ShowPlace 2 give 0x0102, which is 258.
                        long writeValue = Convert.ToInt16(setPlace << 8) + Convert.ToInt16(showPlace);
                        this.SetValue(writeValue, this.decplaces5);
                        this.lastvalue = this.Tb_Rem2_SetPlace.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
                        this.Tb_Rem2_SetPlace.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
                this.Tb_Rem2_SetPlace.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Same packing and write as the Return handler, repeated when focus leaves.
        /// </summary>
        private void Tb_Rem2_SetPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(this.Tb_Rem2_SetPlace.Text) >= 0 && Convert.ToDouble(this.Tb_Rem2_SetPlace.Text) <= 2.0)
                {
                    Monitor.Enter(this);
                    try
                    {
                    short showPlace = (short) Convert.ToInt64(Convert.ToDouble(this.Tb_Rem2_ShowPlace.Text));
                    short setPlace = (short) Convert.ToInt64(Convert.ToDouble(this.Tb_Rem2_SetPlace.Text));
                    long writeValue = Convert.ToInt16(setPlace << 8) + Convert.ToInt16(showPlace);
                    this.SetValue(writeValue, this.decplaces5);
                    this.lastvalue = this.Tb_Rem2_SetPlace.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
                    this.Tb_Rem2_SetPlace.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
                this.Tb_Rem2_SetPlace.Text = this.lastvalue;
            }
        }

        private void Tb_Rem3_Value_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Rem3_Value.Text;
        }

        /// <summary>
        /// Value for the third remote setpoint. It uses the same window and hundredths scaling as
        /// the limits.
        /// </summary>
        private void Tb_Rem3_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The parsing and scaling do not depend on the place count set for this
                    // remote. For example, 1.23 is written as 123 even when ShowPlace is 0.
                    if ((Convert.ToDouble(this.Tb_Rem3_Value.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Rem3_Value.Text) <= -200))
                    {
                        Monitor.Enter(this);
                        // For example 21.5 is written as 2150.
                        long writeValue = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_Value.Text) * 100.0);
                        // The value is checked only against the fixed window, not against the
                        // limits written to minremote3 and maxremote3.
                        this.SetValue(writeValue, this.remote3);
                        this.lastvalue = this.Tb_Rem3_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        this.Tb_Rem3_Value.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                this.Tb_Rem3_Value.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Leave commits the value the same way, so an entry is written even if Return was never
        /// pressed.
        /// </summary>
        private void Tb_Rem3_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.Tb_Rem3_Value.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Rem3_Value.Text) <= -200))
                {
                    Monitor.Enter(this);
                    long writeValue = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_Value.Text) * 100.0);
                    this.SetValue(writeValue, this.remote3);
                    this.lastvalue = this.Tb_Rem3_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    this.Tb_Rem3_Value.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                this.Tb_Rem3_Value.Text = this.lastvalue;
            }
        }

        private void Tb_Rem3_Step_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Rem3_Step.Text;
        }

        /// <summary>
        /// The step for the third remote goes into the high byte of step3. The range check, scaling
        /// and masked write match those in the Leave handler.
        /// </summary>
        private void Tb_Rem3_Step_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR is true only for values above 0 and at most 2.55, so zero falls to
                    // the warning branch.
                    if ((Convert.ToDouble(this.Tb_Rem3_Step.Text) <= 2.55) ^ (Convert.ToDouble(this.Tb_Rem3_Step.Text) <= 0.0))
                    {
                        Monitor.Enter(this);
                        // The step in hundredths must fit one byte, at most 255, and is shifted
                        // into the high byte. For example 1.5 gives 150, and 150 << 8 is 38400,
                        // which is 0xFF00 & 0x9600.
                        ushort step = (ushort) (Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_Step.Text) * 100.0) << 8);
                        // shortvalue is a form field, so the shifted step from the latest Return
                        // commit stays in it after this handler returns.
                        this.shortvalue = step;
                        // The 0xFF00 mask limits the write to the high byte, so the low byte of
                        // the step register keeps its current content.
                        this.SetMaskValue(0xff00L, this.shortvalue, this.step3);
                        this.lastvalue = this.Tb_Rem3_Step.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", MessageBoxButtons.OK);
                        this.Tb_Rem3_Step.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", MessageBoxButtons.OK);
                this.Tb_Rem3_Step.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Leave masks and writes the step again, so a step set with Return is written a second
        /// time when focus moves on.
        /// </summary>
        private void Tb_Rem3_Step_Leave(object sender, EventArgs e)
        {
            try
            {
                // A tiny step such as 0.004 passes this test, but 0.4 rounds to 0, so a zero byte
                // is written to the high half.
                if ((Convert.ToDouble(this.Tb_Rem3_Step.Text) <= 2.55) ^ (Convert.ToDouble(this.Tb_Rem3_Step.Text) <= 0.0))
                {
                    Monitor.Enter(this);
                    // Same high-byte packing as the Return handler. The shifted value is passed
                    // directly, and shortvalue is not updated here.
                    ushort step = (ushort) (Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_Step.Text) * 100.0) << 8);
                    this.SetMaskValue(0xff00L, step, this.step3);
                    this.lastvalue = this.Tb_Rem3_Step.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", MessageBoxButtons.OK);
                    this.Tb_Rem3_Step.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", MessageBoxButtons.OK);
                this.Tb_Rem3_Step.Text = this.lastvalue;
            }
        }

        private void Tb_Rem3_Min_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Rem3_Min.Text;
        }

        /// <summary>
        /// For the third remote's limits, a rejected entry only shows the warning. The text stays
        /// in the box and lastvalue is left unchanged.
        /// </summary>
        private void Tb_Rem3_Min_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(this.Tb_Rem3_Min.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Rem3_Min.Text) <= -200))
                    {
                        Monitor.Enter(this);
                        // Hundredths scaling, for example -50.25 is written as -5025.
                        long writeValue = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_Min.Text) * 100.0);
                        // lastvalue is not set after a write here, so it keeps the text from
                        // Enter. Nothing in these third-remote limit handlers reads it.
                        this.SetValue(writeValue, this.minremote3);
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // The invalid text stays in the box, so on leaving, Tb_Rem3_Min_Leave
                        // parses the same text and warns a second time.
                        MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    }
                }
            }
            catch (Exception)
            {
                // Non-numeric text also stays in the box and triggers the same warning again from
                // the Leave handler.
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Leave writes without Return as well. After a Return commit, the same value is written
        /// again here.
        /// </summary>
        private void Tb_Rem3_Min_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.Tb_Rem3_Min.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Rem3_Min.Text) <= -200))
                {
                    Monitor.Enter(this);
                    long writeValue = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_Min.Text) * 100.0);
                    this.SetValue(writeValue, this.minremote3);
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
            }
        }

        private void Tb_Rem3_Max_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Rem3_Max.Text;
        }

        /// <summary>
        /// Follows the same pattern as the third remote's minimum: it writes to maxremote3 and
        /// leaves rejected text in the box.
        /// </summary>
        private void Tb_Rem3_Max_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(this.Tb_Rem3_Max.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Rem3_Max.Text) <= -200))
                    {
                        Monitor.Enter(this);
                        long writeValue = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_Max.Text) * 100.0);
                        // For example, 75 is written as 7500 and -199.5 as -19950.
                        this.SetValue(writeValue, this.maxremote3);
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// This runs on every focus change away from the box, so a rejected entry warns again here
        /// after Return has already warned.
        /// </summary>
        private void Tb_Rem3_Max_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.Tb_Rem3_Max.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Rem3_Max.Text) <= -200))
                {
                    Monitor.Enter(this);
                    long writeValue = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_Max.Text) * 100.0);
                    this.SetValue(writeValue, this.maxremote3);
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
            }
        }

        private void Tb_Rem3_ShowPlace_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Rem3_ShowPlace.Text;
        }

        /// <summary>
        /// Besides the packed write to decplaces6, this handler sets the length limit of
        /// Tb_Rem3_Value from the committed place count.
        /// </summary>
        private void Tb_Rem3_ShowPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(this.Tb_Rem3_ShowPlace.Text) >= 0 && Convert.ToDouble(this.Tb_Rem3_ShowPlace.Text) <= 2.0)
                    {
                        Monitor.Enter(this);
                        try
                        {
                        // The text "1.5" rounds to 2 here, but the MaxLength checks below compare
                        // the text "1.5", which matches none of the cases.
                        short showPlace = (short) Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_ShowPlace.Text));
                        short setPlace = (short) Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_SetPlace.Text));
                        long writeValue = Convert.ToInt16(setPlace << 8) + Convert.ToInt16(showPlace);
                        // decplaces6 serves both third-remote place fields, so SetPlace is read
                        // again from its box for every write.
                        this.SetValue(writeValue, this.decplaces6);
                        this.lastvalue = this.Tb_Rem3_ShowPlace.Text;
                        // After a successful write, the value box's length limit follows the
                        // number of shown places. Seven characters fit "-199.99".
                        if (this.Tb_Rem3_ShowPlace.Text == "2")
                        {
                            this.Tb_Rem3_Value.MaxLength = 7;
                        }
                        else if (this.Tb_Rem3_ShowPlace.Text == "1")
                        {
                            // Six characters fit "-199.9".
                            this.Tb_Rem3_Value.MaxLength = 6;
                        }
                        else if (this.Tb_Rem3_ShowPlace.Text == "0")
                        {
                            // Any other text, for example "2.0", passes the numeric check but
                            // leaves MaxLength unchanged, because these are exact string
                            // comparisons.
                            this.Tb_Rem3_Value.MaxLength = 5;
                        }
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
                        // A rejected place count writes nothing and leaves Tb_Rem3_Value.MaxLength
                        // as it was.
                        this.Tb_Rem3_ShowPlace.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
                this.Tb_Rem3_ShowPlace.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Leave repeats the write and the MaxLength update of the Return handler.
        /// </summary>
        private void Tb_Rem3_ShowPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(this.Tb_Rem3_ShowPlace.Text) >= 0 && Convert.ToDouble(this.Tb_Rem3_ShowPlace.Text) <= 2.0)
                {
                    Monitor.Enter(this);
                    try
                    {
                    short showPlace = (short) Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_ShowPlace.Text));
                    short setPlace = (short) Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_SetPlace.Text));
                    long writeValue = Convert.ToInt16(setPlace << 8) + Convert.ToInt16(showPlace);
                    this.SetValue(writeValue, this.decplaces6);
                    this.lastvalue = this.Tb_Rem3_ShowPlace.Text;
                    // Same MaxLength rule as the Return handler.
                    if (this.Tb_Rem3_ShowPlace.Text == "2")
                    {
                        this.Tb_Rem3_Value.MaxLength = 7;
                    }
                    else if (this.Tb_Rem3_ShowPlace.Text == "1")
                    {
                        // Six characters fit "-199.9".
                        this.Tb_Rem3_Value.MaxLength = 6;
                    }
                    else if (this.Tb_Rem3_ShowPlace.Text == "0")
                    {
                        // Five characters fit "-199".
                        this.Tb_Rem3_Value.MaxLength = 5;
                    }
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
                    this.Tb_Rem3_ShowPlace.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
                this.Tb_Rem3_ShowPlace.Text = this.lastvalue;
            }
        }

        private void Tb_Rem3_SetPlace_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Rem3_SetPlace.Text;
        }

        /// <summary>
        /// Only the ShowPlace handlers change Tb_Rem3_Value.MaxLength. Committing a set place count
        /// here leaves it unchanged.
        /// </summary>
        private void Tb_Rem3_SetPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(this.Tb_Rem3_SetPlace.Text) >= 0 && Convert.ToDouble(this.Tb_Rem3_SetPlace.Text) <= 2.0)
                    {
                        Monitor.Enter(this);
                        try
                        {
                        // ShowPlace is parsed without a range check. If its text cannot be read,
                        // this line throws, the finally releases the lock, and this box is
                        // restored.
                        short showPlace = (short) Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_ShowPlace.Text));
                        short setPlace = (short) Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_SetPlace.Text));
                        // SetPlace in the high byte and ShowPlace in the low byte, as for the
                        // second remote, written to decplaces6.
                        long writeValue = Convert.ToInt16(setPlace << 8) + Convert.ToInt16(showPlace);
                        this.SetValue(writeValue, this.decplaces6);
                        this.lastvalue = this.Tb_Rem3_SetPlace.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
                        this.Tb_Rem3_SetPlace.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
                this.Tb_Rem3_SetPlace.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Same packed write on leave, so a Return commit is followed by a second, identical write.
        /// </summary>
        private void Tb_Rem3_SetPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(this.Tb_Rem3_SetPlace.Text) >= 0 && Convert.ToDouble(this.Tb_Rem3_SetPlace.Text) <= 2.0)
                {
                    Monitor.Enter(this);
                    try
                    {
                    short showPlace = (short) Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_ShowPlace.Text));
                    short setPlace = (short) Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_SetPlace.Text));
                    long writeValue = Convert.ToInt16(setPlace << 8) + Convert.ToInt16(showPlace);
                    this.SetValue(writeValue, this.decplaces6);
                    this.lastvalue = this.Tb_Rem3_SetPlace.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
                    this.Tb_Rem3_SetPlace.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
                this.Tb_Rem3_SetPlace.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Keeps the text from before editing of the fourth remote's value so that it can be
        /// restored.
        /// </summary>
        private void Tb_Rem4_Value_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Rem4_Value.Text;
        }
    }
}
