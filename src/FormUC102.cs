/*
 * Lets the user edit temperature settings in text boxes and hands each accepted value to
 * SetMaskValue as a 16-bit number. Every box uses the same three handlers. Enter remembers the
 * current text. KeyDown (on Return only) and Leave parse and range-check the text, scale it by
 * 100, and pass it with the 0xffff mask and a fixed per-box number to SetMaskValue while holding a
 * lock on the form. Rejected or unparsable input shows a message box and puts the remembered text
 * back. The two relative-correction boxes keep their own remembered text; all the other boxes
 * share lastvalue.
 */
using System;
using System.Threading;
using System.Windows.Forms;
namespace Caldelio
{
    public partial class FormUC102 : System.Windows.Forms.Form
    {
        #region class code
        /// <summary>
        /// Scratch slot for the 16-bit number most recently handed to SetMaskValue. Every handler
        /// in this file assigns it only after Monitor.Enter(this) and passes it on before
        /// Monitor.Exit.
        /// </summary>
        ushort ushortvalue = 0;
        /// <summary>
        /// Undo text for the minimum relative correction box. Enter sets it, and each accepted
        /// write updates it. A rejected edit restores the box to this text.
        /// </summary>
        private string valueminreltempcorr = "";
        /// <summary>
        /// Undo text for the maximum relative correction box. It follows the same Enter /
        /// accepted-write / restore cycle as valueminreltempcorr, kept apart so the two boxes never
        /// overwrite each other's saved text.
        /// </summary>
        private string valuemaxreltempcorr = "";
        /// <summary>
        /// One undo buffer shared by every box except the two relative-correction boxes. Because
        /// each of those boxes refreshes it on Enter, it holds the text of whichever box last
        /// received focus or last had a value accepted.
        /// </summary>
        private string lastvalue = "";


        #region Functions used in display

        /// <summary>
        /// Saves the text as it was on arrival so a later rejected edit can be rolled back. This
        /// must run before KeyDown or Leave on the same box, or the restore would use another box's
        /// text.
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
        }
        /// <summary>
        /// Commits the day heating value when Return is pressed. Any other key falls through
        /// without parsing, so partial typing such as "-" or "21," is never checked mid-edit.
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR is true only when exactly one comparison holds, which accepts -200 <
                    // x <= 199.99. For 25, the left side is true and the right side false, so the
                    // value is accepted. For -200, both sides are true, so it is rejected. For
                    // 250, both sides are false, so it is rejected.
                    if ((Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99) ^ ((Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text)) <= -200))
                    {
                        // Locks on the form instance. The conversion and the SetMaskValue call
                        // therefore cannot interleave with other code that locks the same object
                        // and also uses ushortvalue.
                        Monitor.Enter(this);
                        // The register holds hundredths, so 21.5 becomes 2150 and 199.99 becomes
                        // 19999, well inside the 16-bit range. Convert.ToInt16 rounds to the
                        // nearest integer, which absorbs small floating-point errors from
                        // multiplying by 100. Negative values are stored in two's complement.
                        ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) * 100));
                        // Passes the full 0xffff mask, so all 16 bits of ushortvalue go to
                        // SetMaskValue. The 14 selects the target for day heating; each box in
                        // this file uses its own number.
                        SetMaskValue(0xffff, ushortvalue, 14);
                        // Moves the undo point to the accepted text. A later rejection in this box
                        // then reverts to this value, not to the text seen on Enter.
                        lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {

                        // Shown when the text parsed but fell outside the accepted window. The
                        // message and caption are the same text.
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);

                        // Rolls the box back to the text saved on Enter or at the last accepted
                        // write.
                        Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Parse failures show the same hint as out-of-range numbers, so the user gets one
                // message for any unusable input.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);

                // Restores after a parse failure or any other exception thrown inside the try, so
                // the box never keeps unusable text.
                Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// Runs whenever focus moves away, so a value is committed even if Return was never
        /// pressed. If Return already committed the text, this writes the same number again.
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same (-200, 199.99] window as the Return path. There is no key filter here, so
                // every focus loss validates the box.
                if ((Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99) ^ ((Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text)) <= -200))
                {
                    Monitor.Enter(this);
                    // Worked example for a negative entry: -21.5 becomes -2150. The unchecked cast
                    // to ushort turns that into 63386 (65536 - 2150).
                    ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) * 100));
                    // Same target number 14 as the KeyDown path, so Return and focus loss write to
                    // the same place.
                    SetMaskValue(0xffff, ushortvalue, 14);
                    lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {

                    // Focus has already moved on when this box appears, so the user sees the
                    // warning after leaving the field.
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);

                    // Reverts the day heating box to the last accepted or on-Enter text.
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
        /// Night heating box: saves the text shown on focus for the shared lastvalue undo.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
        }
        /// <summary>
        /// Same Return-only commit as the day heating handler, targeting number 15.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts -200 < x <= 199.99. 199.99 itself is accepted, while 199.991 makes
                    // both comparisons false and is rejected.
                    if ((Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99) ^ ((Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text)) <= -200))
                    {
                        Monitor.Enter(this);
                        // Convert.ToInt16 rounds halves to even. So 0.125 gives 12.5, which stores
                        // 12, while 0.135 gives 13.5, which stores 14. Entries with more than two
                        // decimals are rounded, not truncated.
                        ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) * 100));
                        // Target number 15 identifies night heating for SetMaskValue.
                        SetMaskValue(0xffff, ushortvalue, 15);
                        lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {

                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);

                        // Restores from lastvalue, which the Enter handler filled with this box's
                        // text.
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

                // Exception path for the night heating box on Return.
                Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// Focus-loss commit for night heating, mirroring the KeyDown path and its number 15.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99) ^ ((Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text)) <= -200))
                {
                    Monitor.Enter(this);
                    // The scaled value lies between -20000 and 19999 after rounding, inside
                    // Int16's -32768..32767, so Convert.ToInt16 does not overflow for any accepted
                    // entry.
                    ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) * 100));
                    SetMaskValue(0xffff, ushortvalue, 15);
                    lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {

                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);

                    // Out-of-range rollback for night heating.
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

                // Parse-failure rollback for night heating.
                Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
            }
        }


        /// <summary>
        /// Depression heating box: saves the pre-edit text into the shared undo buffer.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
        }
        /// <summary>
        /// Return commits the depression heating value to target number 16.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The window is the same as for the other absolute temperatures: above -200,
                    // up to and including 199.99.
                    if ((Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99) ^ ((Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text)) <= -200))
                    {
                        Monitor.Enter(this);
                        // 199.99 * 100 is not exact in double arithmetic, but it lands within a
                        // tiny error of 19999, and rounding stores exactly 19999.
                        ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) * 100));
                        // Target number 16 identifies depression heating.
                        SetMaskValue(0xffff, ushortvalue, 16);
                        lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {

                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);

                        // Out-of-range rollback for depression heating.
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

                // Parse-failure rollback for depression heating.
                Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// Focus-loss commit for depression heating with the same conversion and number 16.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99) ^ ((Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text)) <= -200))
                {
                    Monitor.Enter(this);
                    // Example at the low end: -199.996 passes the check and becomes -19999.6.
                    // Rounding gives -20000, and the cast stores 45536.
                    ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) * 100));
                    SetMaskValue(0xffff, ushortvalue, 16);
                    lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {

                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);

                    // Reverts depression heating to its saved text.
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

                // Exception path on focus loss for depression heating.
                Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
            }
        }


        /// <summary>
        /// Day cooling box: captures the starting text into the shared lastvalue.
        /// </summary>
        private void Tb_Temperature_SetDayCoolingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
        }
        /// <summary>
        /// Return commits the day cooling value to target number 17.
        /// </summary>
        private void Tb_Temperature_SetDayCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Same (-200, 199.99] window. For example, 199.995 is rejected because it
                    // exceeds 199.99.
                    if ((Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99) ^ ((Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text)) <= -200))
                    {
                        Monitor.Enter(this);
                        // Negative cooling temperatures are encoded the same way as heating ones,
                        // in two's complement after scaling by 100.
                        ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) * 100));
                        // Target number 17 identifies day cooling.
                        SetMaskValue(0xffff, ushortvalue, 17);
                        lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {

                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);

                        // Out-of-range rollback for day cooling.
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

                // Parse-failure rollback for day cooling.
                Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// Focus-loss commit for day cooling to number 17.
        /// </summary>
        private void Tb_Temperature_SetDayCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99) ^ ((Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text)) <= -200))
                {
                    Monitor.Enter(this);
                    // Example: 18 becomes 1800 and is stored unchanged, since non-negative values
                    // need no wraparound.
                    ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) * 100));
                    SetMaskValue(0xffff, ushortvalue, 17);
                    lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {

                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);

                    // Reverts day cooling to its saved text.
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

                // Exception path on focus loss for day cooling.
                Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
            }
        }


        /// <summary>
        /// Night cooling box: captures the starting text into the shared lastvalue.
        /// </summary>
        private void Tb_Temperature_SetNightCoolingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
        }
        /// <summary>
        /// Return commits the night cooling value to target number 18.
        /// </summary>
        private void Tb_Temperature_SetNightCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Same two-sided window, built from one inclusive upper bound and one
                    // exclusive lower bound via XOR.
                    if ((Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99) ^ ((Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text)) <= -200))
                    {
                        Monitor.Enter(this);
                        // Same hundredths encoding as the heating boxes. -0.5 becomes -50, which
                        // is stored as 65486.
                        ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) * 100));
                        // Target number 18 identifies night cooling.
                        SetMaskValue(0xffff, ushortvalue, 18);
                        lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {

                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);

                        // Out-of-range rollback for night cooling.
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

                // Parse-failure rollback for night cooling.
                Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// Focus-loss commit for night cooling to number 18.
        /// </summary>
        private void Tb_Temperature_SetNightCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99) ^ ((Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text)) <= -200))
                {
                    Monitor.Enter(this);
                    ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) * 100));
                    SetMaskValue(0xffff, ushortvalue, 18);
                    lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {

                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);

                    // Reverts night cooling to its saved text.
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

                // Exception path on focus loss for night cooling.
                Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
            }
        }


        /// <summary>
        /// Depression cooling box: captures the starting text into the shared lastvalue.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
        }
        /// <summary>
        /// Return commits the depression cooling value to target number 19.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99) ^ ((Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text)) <= -200))
                    {
                        Monitor.Enter(this);
                        ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) * 100));
                        // Target number 19 identifies depression cooling.
                        SetMaskValue(0xffff, ushortvalue, 19);
                        lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {

                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);

                        // Out-of-range rollback for depression cooling.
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

                // Parse-failure rollback for depression cooling.
                Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// Focus-loss commit for depression cooling to number 19, the last of the six absolute
        /// temperature targets 14 to 19.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99) ^ ((Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text)) <= -200))
                {
                    Monitor.Enter(this);
                    ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) * 100));
                    SetMaskValue(0xffff, ushortvalue, 19);
                    lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {

                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);

                    // Reverts depression cooling to its saved text.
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
        /// Uses its own undo field rather than lastvalue, so this box's saved text survives focus
        /// moving through the other boxes.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_Enter(object sender, EventArgs e)
        {
            valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
        }
        /// <summary>
        /// Return commits the minimum relative correction. Unlike the absolute temperatures, only
        /// zero or negative entries are accepted.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts -200 < x <= 0. For -3, the left side is true and the right side
                    // false, so it is accepted. For 0.5, both sides are false, so it is rejected.
                    // For -200, both sides are true, so it is rejected.
                    if ((Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0) ^ ((Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text)) <= -200))
                    {
                        Monitor.Enter(this);
                        // Multiplying by -100 stores the magnitude as an unsigned number. -1.5
                        // becomes 150, 0 stays 0, and -199.999 rounds to 20000. Convert.ToUInt16
                        // also rounds halves to even.
                        ushortvalue = Convert.ToUInt16(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * -100);
                        // Target number 32 identifies the minimum relative correction.
                        SetMaskValue(0xffff, ushortvalue, 32);
                        // Updates this box's own undo text, not the shared lastvalue.
                        valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {

                        string message = "Only number (-199,99 -> 0)";
                        string caption = "Only number (-199,99 -> 0)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);

                        // Out-of-range rollback uses valueminreltempcorr.
                        Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> 0)";
                string caption = "Only number (-199,99 -> 0)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);

                // A parse failure restores this box from valueminreltempcorr as well.
                Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
            }
        }
        /// <summary>
        /// Focus-loss commit for the minimum relative correction to number 32, using the same
        /// negation.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0) ^ ((Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text)) <= -200))
                {
                    Monitor.Enter(this);
                    // The negation keeps the stored value non-negative for every accepted entry,
                    // so Convert.ToUInt16 does not overflow here.
                    ushortvalue = Convert.ToUInt16(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * -100);
                    SetMaskValue(0xffff, ushortvalue, 32);
                    valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
                    Monitor.Exit(this);
                }
                else
                {

                    string message = "Only number (-199,99 -> 0)";
                    string caption = "Only number (-199,99 -> 0)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);

                    // Reverts to the text saved on Enter or at the last accepted write.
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

                // Exception path on focus loss for the minimum relative correction.
                Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
            }
        }


        /// <summary>
        /// Saves this box's own undo text, independent of lastvalue and of the minimum correction
        /// box.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_Enter(object sender, EventArgs e)
        {
            valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
        }
        /// <summary>
        /// Return commits the maximum relative correction, which accepts only non-negative values.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts -0.01 < x <= 199.99. For 5, the left side is true and the right side
                    // false, so it is accepted. For -0.01, both sides are true, so it is rejected.
                    // For 200, both sides are false, so it is rejected.
                    if ((Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99) ^ ((Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text)) <= -0.01))
                    {
                        Monitor.Enter(this);
                        // The try/finally releases the lock even when the conversion or
                        // SetMaskValue throws. The exception still propagates to the outer catch,
                        // which shows the message and restores the text.
                        try
                        {
                        // Scaled directly to unsigned. 12.34 becomes 1234. An accepted entry that
                        // rounds below zero, such as -0.009 (which gives -0.9 and rounds to -1),
                        // makes Convert.ToUInt16 throw. That case ends in the outer catch.
                        ushortvalue = Convert.ToUInt16(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * 100);
                        // Target number 33 identifies the maximum relative correction.
                        SetMaskValue(0xffff, ushortvalue, 33);
                        valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
                        }
                        finally
                        {
                        // Runs on both success and failure, so the form lock is never left held by
                        // this path.
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {

                        string message = "Only number (0 -> 199,99)";
                        string caption = "Only number (0 -> 199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);

                        // Out-of-range rollback uses valuemaxreltempcorr.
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

                // Parse or conversion failure restores this box from valuemaxreltempcorr.
                Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
            }
        }
        /// <summary>
        /// Focus-loss commit for the maximum relative correction, with the same try/finally lock
        /// handling and number 33.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same (-0.01, 199.99] window as the Return path.
                if ((Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99) ^ ((Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text)) <= -0.01))
                {
                    Monitor.Enter(this);
                    try
                    {
                    // Same unsigned scaling as on Return. 0.005 gives 0.5, which rounds to even
                    // and stores 0.
                    ushortvalue = Convert.ToUInt16(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * 100);
                    SetMaskValue(0xffff, ushortvalue, 33);
                    valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
                    }
                    finally
                    {
                    // Releases the form lock whether or not the write succeeded.
                    Monitor.Exit(this);
                    }
                }
                else
                {

                    string message = "Only number (0 -> 199,99)";
                    string caption = "Only number (0 -> 199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);

                    // Reverts the maximum correction box to its saved text.
                    Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 199,99)";
                string caption = "Only number (0 -> 199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);

                // Exception path on focus loss for the maximum relative correction.
                Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
            }
        }


        /// <summary>
        /// The user-settings minimum box goes back to the shared lastvalue undo buffer.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
        }
        /// <summary>
        /// Return commits the user-settings minimum to target number 34, using the signed encoding
        /// of the absolute temperatures.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Same (-200, 199.99] window as the six heating and cooling boxes.
                    if ((Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99) ^ ((Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text)) <= -200))
                    {
                        Monitor.Enter(this);
                        // Signed two's-complement encoding. -5 becomes -500, which is stored as
                        // 65036.
                        ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100));
                        // Target number 34 identifies the user-settings minimum.
                        SetMaskValue(0xffff, ushortvalue, 34);
                        lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {

                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);

                        // Out-of-range rollback for the user-settings minimum.
                        Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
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

                // Parse-failure rollback for the user-settings minimum, from lastvalue.
                Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
            }
        }

        #endregion

        #endregion

    }
}
