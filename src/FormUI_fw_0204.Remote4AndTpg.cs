/*
 * Handles the text boxes that edit numeric device settings, plus five pattern displays and one
 * radio button. Each box follows the same cycle: its Enter handler saves the current text in the
 * shared lastvalue field, and its Return and Leave handlers parse the text, check a range, scale
 * it (usually to hundredths), and write it with SetValue or SetMaskValue to a register given by a
 * field or a fixed number. Text that is out of range or does not parse shows a message box, and
 * most boxes then put back lastvalue. The two decimal-place boxes share one register word, so each
 * of their handlers rebuilds the whole word from both boxes. The display handlers push three
 * symbol words each into consecutive registers, and the radio button clears two masked bits only
 * while allowwrite is true.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class FormUI_fw_0204 : Form
    {
        /// <summary>
        /// Read only by the radio-button handler in this file; while it is false that handler
        /// returns before any write.
        /// </summary>
        private bool allowwrite;
        /// <summary>
        /// Holds the last step word encoded by the step box's Return handler; the Leave handler
        /// encodes into a local of the same name, so a commit by Leave does not change this field.
        /// </summary>
        private ushort shortvalue;
        /// <summary>
        /// One field serves every box here: Enter handlers and successful commits store text in it,
        /// and rejection paths copy it back. A rollback therefore restores whatever text was stored
        /// most recently, which may come from another box if that box set it last.
        /// </summary>
        public string lastvalue;
        private TextBox Tb_Rem4_Value;
        /// <summary>
        /// SetPlace and ShowPlace are always read together and packed into one register word,
        /// SetPlace in the high byte.
        /// </summary>
        private TextBox Tb_Rem4_SetPlace;
        private TextBox Tb_Rem4_ShowPlace;
        /// <summary>
        /// Step text is stored in hundredths in the high byte of the step4 register.
        /// </summary>
        private TextBox Tb_Rem4_Step;
        private TextBox Tb_Rem4_Max;
        private TextBox Tb_Rem4_Min;
        private RadioButton Rb_TPG_Off;
        /// <summary>
        /// The TPG boxes write the step to the high byte of register 59, the decimal places to the
        /// low byte of register 55, and the minimum and maximum times to registers 46 and 47.
        /// </summary>
        private TextBox Tb_TPG_TimeStep;
        private TextBox Tb_TPG_TimeDecPlaces;
        private TextBox Tb_TPG_MaxTime;
        private TextBox Tb_TPG_MinTime;
        /// <summary>
        /// Each display exposes three symbol words that its change handler below writes to three
        /// consecutive registers.
        /// </summary>
        private Display_V2.Display_V2 display_V2_UserPattern2;
        private Display_V2.Display_V2 display_V2_UserPattern3;
        private Display_V2.Display_V2 display_V2_UserPattern4;
        private Display_V2.Display_V2 display_V2_UserPattern5;
        private Display_V2.Display_V2 display_V2_UserPattern1;

        /// <summary>
        /// Return commits the Value box; leaving it commits again through Tb_Rem4_Value_Leave, so
        /// one edit can be written twice.
        /// </summary>
        private void Tb_Rem4_Value_KeyDown(object sender, KeyEventArgs e)
        {
            // Any exception in this block, whether from parsing or from the write, ends in the
            // catch below. The catch shows the same message as an out-of-range value.
            try
            {
                // Only Return commits here. Other keys do nothing, and the text stays unwritten
                // until Return or focus leaves the box.
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR is true only when the number is at most 199.99 and above -200.
                    // Values of -200 or less make both sides true and are rejected, as are values
                    // above 199.99.
                    if (Convert.ToDouble(this.Tb_Rem4_Value.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Rem4_Value.Text) <= -200.0)
                    {
                        // Takes the form's own monitor around the write and the lastvalue update.
                        // Other code that locks on this form waits until Exit, and the same thread
                        // may enter again.
                        Monitor.Enter((object)this);
                        // The register holds hundredths: 12.34 becomes 1234 and -5.5 becomes -550.
                        // Convert.ToInt64(double) rounds to the nearest whole number, with
                        // midpoints going to the even one.
                        long value = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem4_Value.Text) * 100.0);
                        // SetValue receives signed hundredths. 199.99 becomes 19999, and -199.999
                        // passes the range check and rounds to -20000.
                        this.SetValue(value, this.remote4);
                        // lastvalue is updated only after a successful write, so a rejected entry
                        // can be rolled back to it.
                        this.lastvalue = this.Tb_Rem4_Value.Text;
                        Monitor.Exit((object)this);
                    }
                    else
                    {
                        string text = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        int num = (int)MessageBox.Show(text, caption, MessageBoxButtons.OK);
                        // Non-numeric or out-of-range input restores the text held in lastvalue.
                        // That text is whatever was stored when the box was entered or last
                        // committed.
                        this.Tb_Rem4_Value.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string text = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                int num = (int)MessageBox.Show(text, caption, MessageBoxButtons.OK);
                this.Tb_Rem4_Value.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// This does the same check and write as the Return handler, but runs whenever focus leaves
        /// the box.
        /// </summary>
        private void Tb_Rem4_Value_Leave(object sender, EventArgs e)
        {
            // Leave runs on every focus change, even right after Return has committed, so an
            // unchanged value is written a second time.
            try
            {
                if (Convert.ToDouble(this.Tb_Rem4_Value.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Rem4_Value.Text) <= -200.0)
                {
                    Monitor.Enter((object)this);
                    long value = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem4_Value.Text) * 100.0);
                    this.SetValue(value, this.remote4);
                    this.lastvalue = this.Tb_Rem4_Value.Text;
                    Monitor.Exit((object)this);
                }
                else
                {
                    string text = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    int num = (int)MessageBox.Show(text, caption, MessageBoxButtons.OK);
                    // The box gets back the shared lastvalue text, not necessarily this box's
                    // previous value.
                    this.Tb_Rem4_Value.Text = this.lastvalue;
                }
            }
            catch (Exception ex)
            {
                string text = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                int num = (int)MessageBox.Show(text, caption, MessageBoxButtons.OK);
                this.Tb_Rem4_Value.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// This stores the text on entry so a rejected edit can be undone.
        /// </summary>
        private void Tb_Rem4_Step_Enter(object sender, EventArgs e) => this.lastvalue = this.Tb_Rem4_Step.Text;

        /// <summary>
        /// Return commits the step. A valid entry is encoded, written under a mask, and stored in
        /// lastvalue; an invalid one is rolled back.
        /// </summary>
        private void Tb_Rem4_Step_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts values above 0 up to 2.55. A value of 0 makes both sides true and is
                    // rejected.
                    if (Convert.ToDouble(this.Tb_Rem4_Step.Text) <= 2.55 ^ Convert.ToDouble(this.Tb_Rem4_Step.Text) <= 0.0)
                    {
                        Monitor.Enter((object)this);
                        // The step, in hundredths, goes into the high byte: 1.25 gives 125,
                        // shifted to 0x7D00 = 32000. The largest value, 2.55, gives 255 << 8 =
                        // 0xFF00.
                        this.shortvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(this.Tb_Rem4_Step.Text) * 100.0) << 8);
                        // Copies the field into a local before the write; the field keeps the
                        // encoded step after the handler returns.
                        ushort shortvalue = this.shortvalue;
                        // Mask 65280 is 0xFF00, so only the high byte of the step4 register is
                        // replaced and its low byte is kept.
                        this.SetMaskValue(65280L, (long)shortvalue, this.step4);
                        this.lastvalue = this.Tb_Rem4_Step.Text;
                        Monitor.Exit((object)this);
                    }
                    else
                    {
                        string text = "Only number (0 -> 2,55)";
                        string caption = "Only number (0 -> 2,55)";
                        int num = (int)MessageBox.Show(text, caption, MessageBoxButtons.OK);
                        // On rejection the text rolls back to lastvalue, which the Enter handler
                        // set when focus arrived, unless another commit has changed it since.
                        this.Tb_Rem4_Step.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string text = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                int num = (int)MessageBox.Show(text, caption, MessageBoxButtons.OK);
                this.Tb_Rem4_Step.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// This handler runs the same validation and encoding as the Return handler when focus
        /// leaves the step box.
        /// </summary>
        private void Tb_Rem4_Step_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(this.Tb_Rem4_Step.Text) <= 2.55 ^ Convert.ToDouble(this.Tb_Rem4_Step.Text) <= 0.0)
                {
                    Monitor.Enter((object)this);
                    // This is the same encoding as the Return handler: hundredths in the high
                    // byte, written under mask 0xFF00.
                    ushort shortvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(this.Tb_Rem4_Step.Text) * 100.0) << 8);
                    this.SetMaskValue(65280L, (long)shortvalue, this.step4);
                    this.lastvalue = this.Tb_Rem4_Step.Text;
                    Monitor.Exit((object)this);
                }
                else
                {
                    string text = "Only number (0 -> 2,55)";
                    string caption = "Only number (0 -> 2,55)";
                    int num = (int)MessageBox.Show(text, caption, MessageBoxButtons.OK);
                    this.Tb_Rem4_Step.Text = this.lastvalue;
                }
            }
            catch (Exception ex)
            {
                string text = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                int num = (int)MessageBox.Show(text, caption, MessageBoxButtons.OK);
                this.Tb_Rem4_Step.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Saves the text on entry, but no path in the minimum handlers reads lastvalue back.
        /// </summary>
        private void Tb_Rem4_Min_Enter(object sender, EventArgs e) => this.lastvalue = this.Tb_Rem4_Min.Text;

        /// <summary>
        /// Commits the minimum on Return. No path here restores or updates lastvalue, so after a
        /// commit the shared field still holds the text saved on entry.
        /// </summary>
        private void Tb_Rem4_Min_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Same range rule as the Value box: above -200 and at most 199.99.
                    if (Convert.ToDouble(this.Tb_Rem4_Min.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Rem4_Min.Text) <= -200.0)
                    {
                        // The lock covers only the write; nothing else is updated on success.
                        Monitor.Enter((object)this);
                        long value = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem4_Min.Text) * 100.0);
                        // The minimum is written in hundredths, as the value is.
                        this.SetValue(value, this.minremote4);
                        // Success leaves lastvalue unchanged, so a later rollback in another box
                        // can restore the text this box had on entry.
                        Monitor.Exit((object)this);
                    }
                    else
                    {
                        // Unlike the Value box, a rejected minimum stays in the box and is not
                        // reverted to lastvalue.
                        string text = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        int num = (int)MessageBox.Show(text, caption, MessageBoxButtons.OK);
                    }
                }
            }
            catch (Exception ex)
            {
                // Text that does not parse is left in the box as typed after the message.
                string text = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                int num = (int)MessageBox.Show(text, caption, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Same check and write as the Return path. A rejection here also leaves the text as typed.
        /// </summary>
        private void Tb_Rem4_Min_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(this.Tb_Rem4_Min.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Rem4_Min.Text) <= -200.0)
                {
                    Monitor.Enter((object)this);
                    long value = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem4_Min.Text) * 100.0);
                    // The Leave path writes the same hundredths value as the Return handler.
                    this.SetValue(value, this.minremote4);
                    // The lock is released right after the write; unlike the Value box, no
                    // lastvalue update follows.
                    Monitor.Exit((object)this);
                }
                else
                {
                    string text = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    int num = (int)MessageBox.Show(text, caption, MessageBoxButtons.OK);
                }
            }
            catch (Exception ex)
            {
                string text = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                int num = (int)MessageBox.Show(text, caption, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Saves the text on entry; the maximum handlers never read lastvalue back.
        /// </summary>
        private void Tb_Rem4_Max_Enter(object sender, EventArgs e) => this.lastvalue = this.Tb_Rem4_Max.Text;

        /// <summary>
        /// Commits the maximum on Return with the same range, scaling, and no-rollback behaviour as
        /// the minimum.
        /// </summary>
        private void Tb_Rem4_Max_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Same range rule as the minimum: above -200 and at most 199.99.
                    if (Convert.ToDouble(this.Tb_Rem4_Max.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Rem4_Max.Text) <= -200.0)
                    {
                        // The lock covers only the write to maxremote4.
                        Monitor.Enter((object)this);
                        long value = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem4_Max.Text) * 100.0);
                        // The maximum is written in hundredths. No check against the minimum is
                        // made here.
                        this.SetValue(value, this.maxremote4);
                        Monitor.Exit((object)this);
                    }
                    else
                    {
                        // A rejected maximum stays in the box; lastvalue is neither restored nor
                        // updated.
                        string text = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        int num = (int)MessageBox.Show(text, caption, MessageBoxButtons.OK);
                    }
                }
            }
            catch (Exception ex)
            {
                string text = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                // Unparsable text stays in the box; only the message is shown.
                int num = (int)MessageBox.Show(text, caption, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Runs the same check and write as the Return handler when focus leaves; a rejection keeps
        /// the typed text.
        /// </summary>
        private void Tb_Rem4_Max_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(this.Tb_Rem4_Max.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Rem4_Max.Text) <= -200.0)
                {
                    Monitor.Enter((object)this);
                    long value = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem4_Max.Text) * 100.0);
                    this.SetValue(value, this.maxremote4);
                    Monitor.Exit((object)this);
                }
                else
                {
                    string text = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    int num = (int)MessageBox.Show(text, caption, MessageBoxButtons.OK);
                }
            }
            catch (Exception ex)
            {
                string text = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                int num = (int)MessageBox.Show(text, caption, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Stores the text so a rejected decimal-place entry can be rolled back.
        /// </summary>
        private void Tb_Rem4_ShowPlace_Enter(object sender, EventArgs e) => this.lastvalue = this.Tb_Rem4_ShowPlace.Text;

        private void Tb_Rem4_ShowPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The range 0 to 2 is checked here.
                    if (Convert.ToDouble(this.Tb_Rem4_ShowPlace.Text) >= 0 && Convert.ToDouble(this.Tb_Rem4_ShowPlace.Text) <= 2.0)
                    {
                        // Both ends are inclusive, so 0 and 2 pass. Exit sits in the finally
                        // below, so the monitor is released even when the other box's text fails
                        // to parse.
                        Monitor.Enter((object)this);
                        // Convert.ToInt64 rounds rather than truncates, with midpoints going to
                        // the even number: 1.7 gives 2, 1.5 gives 2 and 0.5 gives 0.
                        try
                        {
                        // The fraction is cut off, so 1.7 becomes 1.
                        short showPlaces = (short)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem4_ShowPlace.Text));
                        // The other decimal-places box is read as well, because both share one
                        // register. Bad text there throws and triggers the message for this box.
                        short setPlaces = (short)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem4_SetPlace.Text));
                        // SetPlace goes in the high byte and ShowPlace in the low byte. For
                        // SetPlace 1 and ShowPlace 2 the result is 0x0102 = 258.
                        long places = (long)Convert.ToInt16((int)setPlaces << 8) + (long)Convert.ToInt16((int)showPlaces);
                        // The full word is written without a mask, so both bytes are always
                        // rewritten together.
                        this.SetValue(places, this.decplaces7);
                        // lastvalue is updated only after the write returns, so a throw leaves the
                        // text saved on entry available for the rollback.
                        this.lastvalue = this.Tb_Rem4_ShowPlace.Text;
                        }
                        finally
                        {
                        // Released before the outer catch runs, so the message box is never shown
                        // while the monitor is held.
                        Monitor.Exit((object)this);
                        }
                    }
                    else
                    {
                        string text = "Only number (0 -> 2)";
                        string caption = "Only number (0 -> 2)";
                        int num = (int)MessageBox.Show(text, caption, MessageBoxButtons.OK);
                        // Out-of-range text such as 3 or -1 is replaced by lastvalue.
                        this.Tb_Rem4_ShowPlace.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                // Also reached when the SetPlace box holds bad text. The bad text stays there,
                // while this box is rolled back even though its own text was valid.
                string text = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                int num = (int)MessageBox.Show(text, caption, MessageBoxButtons.OK);
                this.Tb_Rem4_ShowPlace.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Runs the same packing as the Return handler whenever focus leaves the box.
        /// </summary>
        private void Tb_Rem4_ShowPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(this.Tb_Rem4_ShowPlace.Text) >= 0 && Convert.ToDouble(this.Tb_Rem4_ShowPlace.Text) <= 2.0)
                {
                    Monitor.Enter((object)this);
                    try
                    {
                    // This uses the same packing as the Return handler: SetPlace << 8 plus
                    // ShowPlace.
                    short showPlaces = (short)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem4_ShowPlace.Text));
                    // The other box is not range-checked here. If it held 128, then 128 << 8 =
                    // 32768 exceeds Int16, Convert.ToInt16 throws, and the catch rolls this box
                    // back.
                    short setPlaces = (short)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem4_SetPlace.Text));
                    // With both boxes in 0..2, the word is at most 0x0202 = 514.
                    long places = (long)Convert.ToInt16((int)setPlaces << 8) + (long)Convert.ToInt16((int)showPlaces);
                    this.SetValue(places, this.decplaces7);
                    // The commit is recorded for the ShowPlace box only; the SetPlace text read
                    // above is not stored.
                    this.lastvalue = this.Tb_Rem4_ShowPlace.Text;
                    }
                    finally
                    {
                    Monitor.Exit((object)this);
                    }
                }
                else
                {
                    string text = "Only number (0 -> 2)";
                    string caption = "Only number (0 -> 2)";
                    int num = (int)MessageBox.Show(text, caption, MessageBoxButtons.OK);
                    this.Tb_Rem4_ShowPlace.Text = this.lastvalue;
                }
            }
            catch (Exception ex)
            {
                string text = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                int num = (int)MessageBox.Show(text, caption, MessageBoxButtons.OK);
                this.Tb_Rem4_ShowPlace.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Stores the text so a rejected entry can be restored.
        /// </summary>
        private void Tb_Rem4_SetPlace_Enter(object sender, EventArgs e) => this.lastvalue = this.Tb_Rem4_SetPlace.Text;

        /// <summary>
        /// Mirror of the ShowPlace Return handler: this box is range-checked, then both boxes are
        /// packed into decplaces7.
        /// </summary>
        private void Tb_Rem4_SetPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Inclusive range 0 to 2, the same test as the ShowPlace box.
                    if (Convert.ToDouble(this.Tb_Rem4_SetPlace.Text) >= 0 && Convert.ToDouble(this.Tb_Rem4_SetPlace.Text) <= 2.0)
                    {
                        Monitor.Enter((object)this);
                        try
                        {
                        // Editing SetPlace still rebuilds the whole word from both boxes.
                        // ShowPlace keeps its current text in the low byte.
                        short showPlaces = (short)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem4_ShowPlace.Text));
                        // Only this box was range-checked. ShowPlace text must still parse, or the
                        // catch rolls back this box.
                        short setPlaces = (short)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem4_SetPlace.Text));
                        // Example: SetPlace 2 and ShowPlace 0 give 0x0200 = 512.
                        long places = (long)Convert.ToInt16((int)setPlaces << 8) + (long)Convert.ToInt16((int)showPlaces);
                        // The whole word is written, so the low byte is reset from the ShowPlace
                        // text even if that box was never committed.
                        this.SetValue(places, this.decplaces7);
                        this.lastvalue = this.Tb_Rem4_SetPlace.Text;
                        }
                        finally
                        {
                        // The monitor is released whether the packing succeeds or throws.
                        Monitor.Exit((object)this);
                        }
                    }
                    else
                    {
                        string text = "Only number (0 -> 2)";
                        string caption = "Only number (0 -> 2)";
                        int num = (int)MessageBox.Show(text, caption, MessageBoxButtons.OK);
                        // Out-of-range input restores lastvalue, the text saved on entry or at the
                        // last commit.
                        this.Tb_Rem4_SetPlace.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string text = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                int num = (int)MessageBox.Show(text, caption, MessageBoxButtons.OK);
                this.Tb_Rem4_SetPlace.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Runs the same packing as the Return handler when focus leaves the SetPlace box.
        /// </summary>
        private void Tb_Rem4_SetPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(this.Tb_Rem4_SetPlace.Text) >= 0 && Convert.ToDouble(this.Tb_Rem4_SetPlace.Text) <= 2.0)
                {
                    Monitor.Enter((object)this);
                    try
                    {
                    // The Leave path packs both boxes the same way as the Return handler.
                    short showPlaces = (short)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem4_ShowPlace.Text));
                    // A ShowPlace value of 128 or more overflows Int16 in the packing below, and
                    // this box is then rolled back by the catch.
                    short setPlaces = (short)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem4_SetPlace.Text));
                    long places = (long)Convert.ToInt16((int)setPlaces << 8) + (long)Convert.ToInt16((int)showPlaces);
                    // Writes the packed word without a mask, replacing both bytes.
                    this.SetValue(places, this.decplaces7);
                    this.lastvalue = this.Tb_Rem4_SetPlace.Text;
                    }
                    finally
                    {
                    Monitor.Exit((object)this);
                    }
                }
                else
                {
                    string text = "Only number (0 -> 2)";
                    string caption = "Only number (0 -> 2)";
                    int num = (int)MessageBox.Show(text, caption, MessageBoxButtons.OK);
                    this.Tb_Rem4_SetPlace.Text = this.lastvalue;
                }
            }
            catch (Exception ex)
            {
                string text = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                int num = (int)MessageBox.Show(text, caption, MessageBoxButtons.OK);
                this.Tb_Rem4_SetPlace.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Each user pattern owns three consecutive registers. Pattern 1 uses 184 to 186, and the
        /// patterns follow in steps of three up to 198.
        /// </summary>
        private void display_V2_UserPattern1_SymbolRegisterChange(object sender, EventArgs e)
        {
            // The order is SymbolRegister0, 1, then 2, matching ascending register numbers.
            this.SetValue(this.display_V2_UserPattern1.SymbolRegister0, 184);
            this.SetValue(this.display_V2_UserPattern1.SymbolRegister1, 185);
            this.SetValue(this.display_V2_UserPattern1.SymbolRegister2, 186);
        }

        /// <summary>
        /// All three words are written on every change event, even when only one of them differs.
        /// </summary>
        private void display_V2_UserPattern2_SymbolRegisterChange(object sender, EventArgs e)
        {
            this.SetValue(this.display_V2_UserPattern2.SymbolRegister0, 187);
            this.SetValue(this.display_V2_UserPattern2.SymbolRegister1, 188);
            this.SetValue(this.display_V2_UserPattern2.SymbolRegister2, 189);
        }

        private void display_V2_UserPattern3_SymbolRegisterChange(object sender, EventArgs e)
        {
            this.SetValue(this.display_V2_UserPattern3.SymbolRegister0, 190);
            this.SetValue(this.display_V2_UserPattern3.SymbolRegister1, 191);
            this.SetValue(this.display_V2_UserPattern3.SymbolRegister2, 192);
        }

        private void display_V2_UserPattern4_SymbolRegisterChange(object sender, EventArgs e)
        {
            this.SetValue(this.display_V2_UserPattern4.SymbolRegister0, 193);
            this.SetValue(this.display_V2_UserPattern4.SymbolRegister1, 194);
            this.SetValue(this.display_V2_UserPattern4.SymbolRegister2, 195);
        }

        private void display_V2_UserPattern5_SymbolRegisterChange(object sender, EventArgs e)
        {
            this.SetValue(this.display_V2_UserPattern5.SymbolRegister0, 196);
            this.SetValue(this.display_V2_UserPattern5.SymbolRegister1, 197);
            this.SetValue(this.display_V2_UserPattern5.SymbolRegister2, 198);
        }

        /// <summary>
        /// Writes are skipped while allowwrite is false, so checking the box from code does not
        /// send anything to the device.
        /// </summary>
        private void Rb_TPG_Off_CheckedChanged(object sender, EventArgs e)
        {
            // While allowwrite is false the event is ignored, so nothing is written.
            if (!this.allowwrite)
                return;
            // Only the transition to checked writes anything. Unchecking this button leaves
            // register 22 untouched here.
            if (this.Rb_TPG_Off.Checked)
            {
                // Bits 4 and 8 of register 22 are cleared in two separate masked writes; the other
                // bits are kept.
                this.SetMaskValue(4L, 0L, settings);
                // Masks 4 and 8 are the bits of value 4 and 8, that is bit positions 2 and 3. Each
                // is written as 0 by its own call, with the settings register as the target.
                this.SetMaskValue(8L, 0L, settings);
            }
        }

        /// <summary>
        /// Commits the minimum time on Return with rollback to lastvalue on bad input.
        /// </summary>
        private void TbTPGMinTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts values above 0 up to 655. Zero is rejected because both comparisons
                    // are then true.
                    if (Convert.ToDouble(this.Tb_TPG_MinTime.Text) <= 655.0 ^ Convert.ToDouble(this.Tb_TPG_MinTime.Text) <= 0.0)
                    {
                        // The lock spans the write and the lastvalue update.
                        Monitor.Enter((object)this);
                        // Hundredths again: 655 becomes 65500, which still fits in an unsigned
                        // 16-bit register. 12.5 becomes 1250.
                        long value = Convert.ToInt64(Convert.ToDouble(this.Tb_TPG_MinTime.Text) * 100.0);
                        // The minimum time goes to register 46.
                        this.SetValue(value, 46);
                        // Stored only after the write, so a failed write keeps the earlier text
                        // for rollback.
                        this.lastvalue = this.Tb_TPG_MinTime.Text;
                        Monitor.Exit((object)this);
                    }
                    else
                    {
                        string text = "Only number (0 -> 655)";
                        string caption = "Only number (0 -> 655)";
                        int num = (int)MessageBox.Show(text, caption, MessageBoxButtons.OK);
                        // Values above 655, zero and negatives fall here and are replaced by
                        // lastvalue.
                        this.Tb_TPG_MinTime.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string text = "Only number (0 -> 655)";
                string caption = "Only number (0 -> 655)";
                int num = (int)MessageBox.Show(text, caption, MessageBoxButtons.OK);
                this.Tb_TPG_MinTime.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Runs the same check and write to register 46 when focus leaves.
        /// </summary>
        private void TbTPGMinTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(this.Tb_TPG_MinTime.Text) <= 655.0 ^ Convert.ToDouble(this.Tb_TPG_MinTime.Text) <= 0.0)
                {
                    Monitor.Enter((object)this);
                    long value = Convert.ToInt64(Convert.ToDouble(this.Tb_TPG_MinTime.Text) * 100.0);
                    // The Leave path writes the same hundredths value to register 46.
                    this.SetValue(value, 46);
                    this.lastvalue = this.Tb_TPG_MinTime.Text;
                    Monitor.Exit((object)this);
                }
                else
                {
                    string text = "Only number (0 -> 655)";
                    string caption = "Only number (0 -> 655)";
                    int num = (int)MessageBox.Show(text, caption, MessageBoxButtons.OK);
                    this.Tb_TPG_MinTime.Text = this.lastvalue;
                }
            }
            catch (Exception ex)
            {
                string text = "Only number (0 -> 655)";
                string caption = "Only number (0 -> 655)";
                int num = (int)MessageBox.Show(text, caption, MessageBoxButtons.OK);
                this.Tb_TPG_MinTime.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Saves the text used to roll back a rejected minimum time.
        /// </summary>
        private void TbTPGMinTime_Enter(object sender, EventArgs e) => this.lastvalue = this.Tb_TPG_MinTime.Text;

        /// <summary>
        /// Commits the maximum time on Return. Rules and scaling match the minimum time: 12.5
        /// becomes 1250.
        /// </summary>
        private void TbTPGMaxTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Same 0 to 655 rule as the minimum time. Zero is rejected.
                    if (Convert.ToDouble(this.Tb_TPG_MaxTime.Text) <= 655.0 ^ Convert.ToDouble(this.Tb_TPG_MaxTime.Text) <= 0.0)
                    {
                        Monitor.Enter((object)this);
                        long value = Convert.ToInt64(Convert.ToDouble(this.Tb_TPG_MaxTime.Text) * 100.0);
                        // The maximum time goes to register 47. Nothing here compares it with
                        // register 46.
                        this.SetValue(value, 47);
                        // Recorded after a successful write, so later rollbacks return to this
                        // text.
                        this.lastvalue = this.Tb_TPG_MaxTime.Text;
                        Monitor.Exit((object)this);
                    }
                    else
                    {
                        string text = "Only number (0 -> 655)";
                        string caption = "Only number (0 -> 655)";
                        int num = (int)MessageBox.Show(text, caption, MessageBoxButtons.OK);
                        this.Tb_TPG_MaxTime.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string text = "Only number (0 -> 655)";
                string caption = "Only number (0 -> 655)";
                int num = (int)MessageBox.Show(text, caption, MessageBoxButtons.OK);
                this.Tb_TPG_MaxTime.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Runs the same check and write to register 47 when focus leaves.
        /// </summary>
        private void TbTPGMaxTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(this.Tb_TPG_MaxTime.Text) <= 655.0 ^ Convert.ToDouble(this.Tb_TPG_MaxTime.Text) <= 0.0)
                {
                    Monitor.Enter((object)this);
                    long value = Convert.ToInt64(Convert.ToDouble(this.Tb_TPG_MaxTime.Text) * 100.0);
                    this.SetValue(value, 47);
                    this.lastvalue = this.Tb_TPG_MaxTime.Text;
                    Monitor.Exit((object)this);
                }
                else
                {
                    string text = "Only number (0 -> 655)";
                    string caption = "Only number (0 -> 655)";
                    int num = (int)MessageBox.Show(text, caption, MessageBoxButtons.OK);
                    this.Tb_TPG_MaxTime.Text = this.lastvalue;
                }
            }
            catch (Exception ex)
            {
                string text = "Only number (0 -> 655)";
                string caption = "Only number (0 -> 655)";
                int num = (int)MessageBox.Show(text, caption, MessageBoxButtons.OK);
                this.Tb_TPG_MaxTime.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Saves the text used to roll back a rejected maximum time.
        /// </summary>
        private void TbTPGMaxTime_Enter(object sender, EventArgs e) => this.lastvalue = this.Tb_TPG_MaxTime.Text;

        /// <summary>
        /// Commits the TPG time step on Return using the same byte encoding as the remote step box.
        /// </summary>
        private void TbTPGTimeStep_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts values above 0 up to 2.55, the range that fits in one byte as
                    // hundredths.
                    if (Convert.ToDouble(this.Tb_TPG_TimeStep.Text) <= 2.55 ^ Convert.ToDouble(this.Tb_TPG_TimeStep.Text) <= 0.0)
                    {
                        // 2.55 gives 255 << 8 = 0xFF00, the largest word this path can write.
                        // 0.004 passes the check but rounds to 0.
                        Monitor.Enter((object)this);
                        // 0.5 gives 50, shifted to 0x3200 = 12800, in the high byte.
                        ushort shortvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(this.Tb_TPG_TimeStep.Text) * 100.0) << 8);
                        // Only the high byte of register 59 changes; mask 0xFF00 keeps the low
                        // byte.
                        this.SetMaskValue(65280L, (long)shortvalue, 59);
                        // lastvalue is set only after the masked write returns.
                        this.lastvalue = this.Tb_TPG_TimeStep.Text;
                        Monitor.Exit((object)this);
                    }
                    else
                    {
                        string text = "Only number (0 -> 2,55)";
                        string caption = "Only number (0 -> 2,55)";
                        int num = (int)MessageBox.Show(text, caption, MessageBoxButtons.OK);
                        // Out-of-range entries such as 0 or 3 are replaced by lastvalue.
                        this.Tb_TPG_TimeStep.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string text = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                int num = (int)MessageBox.Show(text, caption, MessageBoxButtons.OK);
                this.Tb_TPG_TimeStep.Text = this.lastvalue;
            }
        }

        private void TbTPGTimeStep_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(this.Tb_TPG_TimeStep.Text) <= 2.55 ^ Convert.ToDouble(this.Tb_TPG_TimeStep.Text) <= 0.0)
                {
                    Monitor.Enter((object)this);
                    // A local is used here, so the shortvalue field is left untouched by this
                    // handler.
                    ushort shortvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(this.Tb_TPG_TimeStep.Text) * 100.0) << 8);
                    // Mask 0xFF00 again; the low byte of register 59 is left to the masked write
                    // to keep.
                    this.SetMaskValue(65280L, (long)shortvalue, 59);
                    this.lastvalue = this.Tb_TPG_TimeStep.Text;
                    Monitor.Exit((object)this);
                }
                else
                {
                    string text = "Only number (0 -> 2,55)";
                    string caption = "Only number (0 -> 2,55)";
                    int num = (int)MessageBox.Show(text, caption, MessageBoxButtons.OK);
                    this.Tb_TPG_TimeStep.Text = this.lastvalue;
                }
            }
            catch (Exception ex)
            {
                string text = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                int num = (int)MessageBox.Show(text, caption, MessageBoxButtons.OK);
                this.Tb_TPG_TimeStep.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Saves the text used to roll back a rejected time step.
        /// </summary>
        private void TbTPGTimeStep_Enter(object sender, EventArgs e) => this.lastvalue = this.Tb_TPG_TimeStep.Text;

        /// <summary>
        /// Decimal places for the timer are committed only when focus leaves the box; there is no
        /// Return handler for them.
        /// </summary>
        private void TbTPGTimeDecPlaces_Leave(object sender, EventArgs e)
        {
            // Parse failures and any exception from the masked write end in the catch below.
            try
            {
                // The range 0 to 2 is checked here.
                if (Convert.ToDouble(this.Tb_TPG_TimeDecPlaces.Text) >= 0 && Convert.ToDouble(this.Tb_TPG_TimeDecPlaces.Text) <= 2.0)
                {
                    // Both ends are inclusive, so 0 and 2 pass the check above.
                    Monitor.Enter((object)this);
                    // The fraction is cut off, so 1.9 becomes 1. Only the low byte of register 55
                    // is written, through the 0x00FF mask.
                    short value = (short)Convert.ToInt64(Convert.ToDouble(this.Tb_TPG_TimeDecPlaces.Text));
                    // Convert.ToInt64 rounds to the nearest number with ties to even, so 1.9 gives
                    // 2 and 0.5 gives 0. The value written is always 0, 1 or 2.
                    this.SetMaskValue(0x00FF, (long)value, 55);
                    // Recorded after the write, so a throw keeps the entry text for the rollback.
                    this.lastvalue = this.Tb_TPG_TimeDecPlaces.Text;
                    Monitor.Exit((object)this);
                }
                else
                {
                    string text = "Only number (0 -> 2)";
                    string caption = "Only number (0 -> 2)";
                    int num = (int)MessageBox.Show(text, caption, MessageBoxButtons.OK);
                    // Values outside 0..2 are replaced by lastvalue.
                    this.Tb_TPG_TimeDecPlaces.Text = this.lastvalue;
                }
            }
            catch (Exception ex)
            {
                // Empty or non-numeric text ends here and is rolled back the same way.
                string text = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                int num = (int)MessageBox.Show(text, caption, MessageBoxButtons.OK);
                this.Tb_TPG_TimeDecPlaces.Text = this.lastvalue;
            }
        }
    }
}
