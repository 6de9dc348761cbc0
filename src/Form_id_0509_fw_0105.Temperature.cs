/*
 * Checks temperature values typed into the form's text boxes. When a value passes its range check,
 * it is scaled by 100 to an integer and passed to SetMaskValue with the 16-bit mask 0xFFFF and an
 * index specific to that setting. Most boxes follow the same cycle: the Enter handler saves the
 * current text, the KeyDown handler commits on Return, and the Leave handler commits again when
 * focus moves away. A rejected or unparsable entry shows a message box and restores the saved
 * text. The setpoint boxes share the single lastvalue field as their undo copy, while the
 * relative-correction limit boxes keep their text in valueminreltempcorr and valuemaxreltempcorr,
 * which also bound the temperature-correction box. Every SetMaskValue call in this file runs while
 * holding the form instance's monitor.
 */
using System;
using System.Windows.Forms;

namespace Caldelio {
    public partial class Form_id_0509_fw_0105 : Form {
        /// <summary>
        /// Commits the temperature-correction text when the box loses focus. The bounds are the
        /// current text of the min and max relative-correction limits, parsed again on every call.
        /// If either limit string does not parse as a number, control goes to the catch branch
        /// exactly as it does for bad input in the box itself.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_Leave(object sender, EventArgs e) {
            try {
                // When min is not greater than max, the XOR accepts exactly min <= x <= max: below
                // min both tests are true and XOR gives false, and above max both are false. With
                // min "-5" and max "5", "3.25" gives true ^ false and is accepted, while "6"
                // (false ^ false) and "-7" (true ^ true) are rejected.
                if ((Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr)) ^ (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) < Convert.ToDouble(valueminreltempcorr))) {
                    // The try/finally below releases the form's monitor even if the scaling or
                    // SetMaskValue throws. The exception still passes on to the outer catch, which
                    // shows the message and reverts the text.
                    System.Threading.Monitor.Enter(this);
                    try {
                    // Convert.ToInt64 rounds the scaled double to the nearest whole number, so the
                    // value is carried in hundredths: "3.25" becomes 325 and "-1.5" becomes -150.
                    Int64 Hodnota = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) * 100);
                    // Index 11 is the only argument that sets this call apart from the other
                    // SetMaskValue calls in this file, which all pass the same 0xFFFF mask.
                    SetMaskValue(0xFFFFL, Hodnota, 11);
                    // lastvalue is updated only after a successful write, so a later rejected
                    // entry reverts to the last accepted text, not to an invalid one.
                    lastvalue = Tb_Temperature_SetTempCorrection.Text;
                    } finally {
                        System.Threading.Monitor.Exit(this);
                    }
                } else {
                    // The message is built from the limit strings exactly as they stand, so with
                    // limits "-5" and "5" the user sees "Only number (-5 ->5)".
                    string hodnotasetraz = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                    string MessageBoxcaption = "Value out of range";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(hodnotasetraz, MessageBoxcaption, buttons);
                    // Restores lastvalue, which is shared with the setpoint boxes and holds
                    // whatever text the most recent handler that writes it stored.
                    Tb_Temperature_SetTempCorrection.Text = lastvalue;
                }
            } catch (Exception) {
                // Reached when the box text or either limit string fails to parse, or when
                // anything else in the try throws. The user gets the same range message as for an
                // out-of-range number, and the box is reverted the same way.
                string hodnotasetraz = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                string MessageBoxcaption = "Value out of range";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(hodnotasetraz, MessageBoxcaption, buttons);
                Tb_Temperature_SetTempCorrection.Text = lastvalue;
            }
        }
        /// <summary>
        /// Saves the text on entry so a rejected edit can be undone. Because lastvalue is shared by
        /// several boxes, entering any of them overwrites it, so each box depends on its own Enter
        /// handler to set the undo text before editing starts.
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_Enter(object sender, EventArgs e) {
            lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
        }
        /// <summary>
        /// Commits only when Return is pressed; any other key falls through without touching the
        /// setting. A parse failure after Return still lands in the catch below.
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_KeyDown(object sender, KeyEventArgs e) {
            try {
                if (e.KeyCode == Keys.Return) {
                    // Accepts -200 < x <= 199.99: the lower bound is exclusive and the upper one
                    // inclusive. Scaled by 100, 199.99 gives 19999, which fits the signed 16-bit
                    // range -32768..32767. The non-short-circuit & evaluates both comparisons,
                    // parsing the text twice.
                    if ((Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99) & (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) > -200.00)) {
                        // The form's monitor covers both the SetMaskValue call and the lastvalue
                        // update. It is the same lock taken by every commit in this file.
                        System.Threading.Monitor.Enter(this);
                        // Example: "21.5" parses to 21.5 and scales to 2150, and "-199.99" scales
                        // to -19999.
                        Int64 Hodnota = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) * 100);
                        // Index 14 is shared with the Leave handler below, so Return and loss of
                        // focus both write the same setting.
                        SetMaskValue(0xFFFFL, Hodnota, 14);
                        // The accepted text becomes the new undo copy, so a later invalid entry in
                        // this box reverts to it rather than to the text present on Enter.
                        lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    } else {
                        string hodnotasetraz = "Only number (-199,99 -> +199,99)";
                        string MessageBoxcaption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(hodnotasetraz, MessageBoxcaption, buttons);
                        // Puts back the text saved by Enter or by the last successful commit;
                        // nothing is sent to SetMaskValue on this path.
                        Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
                    }
                }
            } catch (Exception) {
                // Catches text that is empty or not a number in the current culture, such as "" or
                // "abc", and reverts the box the same way as an out-of-range value.
                string hodnotasetraz = "Only number (-199,99 -> +199,99)";
                string MessageBoxcaption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(hodnotasetraz, MessageBoxcaption, buttons);
                Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// Runs the same check and write as the Return path when focus leaves the box. A value
        /// already confirmed with Return is written a second time here, and an edit left without
        /// pressing Return is committed only here.
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_Leave(object sender, EventArgs e) {
            try {
                // Same -200 < x <= 199.99 test as the KeyDown handler, so a value accepted there
                // is also accepted on leaving.
                if ((Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99) & (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) > -200.00)) {
                    System.Threading.Monitor.Enter(this);
                    Int64 Hodnota = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) * 100);
                    // Index 14 matches the KeyDown handler above, so the two paths cannot write
                    // different settings for this box.
                    SetMaskValue(0xFFFFL, Hodnota, 14);
                    lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
                    System.Threading.Monitor.Exit(this);
                } else {
                    string hodnotasetraz = "Only number (-199,99 -> +199,99)";
                    string MessageBoxcaption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(hodnotasetraz, MessageBoxcaption, buttons);
                    // A rejected value is shown in a message box and then replaced by lastvalue,
                    // so focus leaves with the last accepted text in the box.
                    Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
                }
            } catch (Exception) {
                string hodnotasetraz = "Only number (-199,99 -> +199,99)";
                string MessageBoxcaption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(hodnotasetraz, MessageBoxcaption, buttons);
                Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// Saves the night heating text as the shared undo copy when this box gains focus.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_Enter(object sender, EventArgs e) {
            lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
        }
        /// <summary>
        /// Same Return-commit pattern as the day heating box, but it writes index 15.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_KeyDown(object sender, KeyEventArgs e) {
            try {
                if (e.KeyCode == Keys.Return) {
                    // The lower bound is written as -200 here. It is the same double comparison as
                    // -200.00 in the day heating handlers, so the accepted range is identical.
                    if ((Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99) & (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) > -200)) {
                        System.Threading.Monitor.Enter(this);
                        // Example: "18" scales to 1800 and "-0.5" scales to -50 before the write.
                        Int64 Hodnota = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) * 100);
                        // Index 15 is shared with the Leave handler below for this box.
                        SetMaskValue(0xFFFFL, Hodnota, 15);
                        lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    } else {
                        string hodnotasetraz = "Only number (-199,99 -> +199,99)";
                        string MessageBoxcaption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(hodnotasetraz, MessageBoxcaption, buttons);
                        // Reverts to the shared lastvalue, normally the text saved when this box
                        // was entered.
                        Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
                    }
                }
            } catch (Exception) {
                string hodnotasetraz = "Only number (-199,99 -> +199,99)";
                string MessageBoxcaption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(hodnotasetraz, MessageBoxcaption, buttons);
                Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// Commits the night heating value when focus leaves the box, even if Return already wrote
        /// it.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_Leave(object sender, EventArgs e) {
            try {
                if ((Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99) & (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) > -200)) {
                    System.Threading.Monitor.Enter(this);
                    Int64 Hodnota = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) * 100);
                    // Same index 15 as the KeyDown path.
                    SetMaskValue(0xFFFFL, Hodnota, 15);
                    lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
                    System.Threading.Monitor.Exit(this);
                } else {
                    string hodnotasetraz = "Only number (-199,99 -> +199,99)";
                    string MessageBoxcaption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(hodnotasetraz, MessageBoxcaption, buttons);
                    Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
                }
            } catch (Exception) {
                string hodnotasetraz = "Only number (-199,99 -> +199,99)";
                string MessageBoxcaption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(hodnotasetraz, MessageBoxcaption, buttons);
                Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// Saves the depression heating text as the shared undo copy on entry.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_Enter(object sender, EventArgs e) {
            lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
        }
        /// <summary>
        /// Return commits the depression heating value to index 16. The range and message are the
        /// same as for the other setpoints.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_KeyDown(object sender, KeyEventArgs e) {
            try {
                if (e.KeyCode == Keys.Return) {
                    if ((Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99) & (Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) > -200)) {
                        System.Threading.Monitor.Enter(this);
                        // Example: "12.34" scales to 1234.
                        Int64 Hodnota = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) * 100);
                        // Index 16 is shared with the Leave handler below.
                        SetMaskValue(0xFFFFL, Hodnota, 16);
                        lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    } else {
                        string hodnotasetraz = "Only number (-199,99 -> +199,99)";
                        string MessageBoxcaption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(hodnotasetraz, MessageBoxcaption, buttons);
                        Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
                    }
                }
            } catch (Exception) {
                string hodnotasetraz = "Only number (-199,99 -> +199,99)";
                string MessageBoxcaption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(hodnotasetraz, MessageBoxcaption, buttons);
                Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// Commits the depression heating value on loss of focus, with the same range and index as
        /// the Return path.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_Leave(object sender, EventArgs e) {
            try {
                if ((Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99) & (Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) > -200)) {
                    System.Threading.Monitor.Enter(this);
                    Int64 Hodnota = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) * 100);
                    // Same index 16 as the KeyDown path.
                    SetMaskValue(0xFFFFL, Hodnota, 16);
                    lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
                    System.Threading.Monitor.Exit(this);
                } else {
                    string hodnotasetraz = "Only number (-199,99 -> +199,99)";
                    string MessageBoxcaption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(hodnotasetraz, MessageBoxcaption, buttons);
                    Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
                }
            } catch (Exception) {
                string hodnotasetraz = "Only number (-199,99 -> +199,99)";
                string MessageBoxcaption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(hodnotasetraz, MessageBoxcaption, buttons);
                Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// Saves the day cooling text as the shared undo copy on entry.
        /// </summary>
        private void Tb_Temperature_SetDayCoolingTemp_Enter(object sender, EventArgs e) {
            lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
        }
        /// <summary>
        /// Return commits the day cooling value to index 17 under the same -200 &lt; x &lt;= 199.99
        /// rule.
        /// </summary>
        private void Tb_Temperature_SetDayCoolingTemp_KeyDown(object sender, KeyEventArgs e) {
            try {
                if (e.KeyCode == Keys.Return) {
                    if ((Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99) & (Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) > -200)) {
                        System.Threading.Monitor.Enter(this);
                        // Example: "26.5" scales to 2650.
                        Int64 Hodnota = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) * 100);
                        // Index 17 is shared with the Leave handler below.
                        SetMaskValue(0xFFFFL, Hodnota, 17);
                        lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    } else {
                        string hodnotasetraz = "Only number (-199,99 -> +199,99)";
                        string MessageBoxcaption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(hodnotasetraz, MessageBoxcaption, buttons);
                        Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
                    }
                }
            } catch (Exception) {
                string hodnotasetraz = "Only number (-199,99 -> +199,99)";
                string MessageBoxcaption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(hodnotasetraz, MessageBoxcaption, buttons);
                Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// Commits the day cooling value on loss of focus, repeating the Return-path write if the
        /// text is unchanged.
        /// </summary>
        private void Tb_Temperature_SetDayCoolingTemp_Leave(object sender, EventArgs e) {
            try {
                if ((Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99) & (Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) > -200)) {
                    System.Threading.Monitor.Enter(this);
                    Int64 Hodnota = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) * 100);
                    // Same index 17 as the KeyDown path.
                    SetMaskValue(0xFFFFL, Hodnota, 17);
                    lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
                    System.Threading.Monitor.Exit(this);
                } else {
                    string hodnotasetraz = "Only number (-199,99 -> +199,99)";
                    string MessageBoxcaption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(hodnotasetraz, MessageBoxcaption, buttons);
                    Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
                }
            } catch (Exception) {
                string hodnotasetraz = "Only number (-199,99 -> +199,99)";
                string MessageBoxcaption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(hodnotasetraz, MessageBoxcaption, buttons);
                Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// Saves the night cooling text as the shared undo copy on entry.
        /// </summary>
        private void Tb_Temperature_SetNightCoolingTemp_Enter(object sender, EventArgs e) {
            lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
        }
        /// <summary>
        /// Return commits the night cooling value to index 18 under the same range rule.
        /// </summary>
        private void Tb_Temperature_SetNightCoolingTemp_KeyDown(object sender, KeyEventArgs e) {
            try {
                if (e.KeyCode == Keys.Return) {
                    if ((Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99) & (Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) > -200)) {
                        System.Threading.Monitor.Enter(this);
                        Int64 Hodnota = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) * 100);
                        // Index 18 is shared with the Leave handler below.
                        SetMaskValue(0xFFFFL, Hodnota, 18);
                        lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    } else {
                        string hodnotasetraz = "Only number (-199,99 -> +199,99)";
                        string MessageBoxcaption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(hodnotasetraz, MessageBoxcaption, buttons);
                        Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
                    }
                }
            } catch (Exception) {
                string hodnotasetraz = "Only number (-199,99 -> +199,99)";
                string MessageBoxcaption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(hodnotasetraz, MessageBoxcaption, buttons);
                Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// Commits the night cooling value on loss of focus.
        /// </summary>
        private void Tb_Temperature_SetNightCoolingTemp_Leave(object sender, EventArgs e) {
            try {
                if ((Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99) & (Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) > -200)) {
                    System.Threading.Monitor.Enter(this);
                    Int64 Hodnota = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) * 100);
                    // Same index 18 as the KeyDown path.
                    SetMaskValue(0xFFFFL, Hodnota, 18);
                    lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
                    System.Threading.Monitor.Exit(this);
                } else {
                    string hodnotasetraz = "Only number (-199,99 -> +199,99)";
                    string MessageBoxcaption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(hodnotasetraz, MessageBoxcaption, buttons);
                    Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
                }
            } catch (Exception) {
                string hodnotasetraz = "Only number (-199,99 -> +199,99)";
                string MessageBoxcaption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(hodnotasetraz, MessageBoxcaption, buttons);
                Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// Saves the depression cooling text as the shared undo copy on entry.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_Enter(object sender, EventArgs e) {
            lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
        }
        /// <summary>
        /// Return commits the depression cooling value to index 19 under the same range rule.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_KeyDown(object sender, KeyEventArgs e) {
            try {
                if (e.KeyCode == Keys.Return) {
                    if ((Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99) & (Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) > -200)) {
                        System.Threading.Monitor.Enter(this);
                        Int64 Hodnota = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) * 100);
                        // Index 19 is shared with the Leave handler below.
                        SetMaskValue(0xFFFFL, Hodnota, 19);
                        lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    } else {
                        string hodnotasetraz = "Only number (-199,99 -> +199,99)";
                        string MessageBoxcaption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(hodnotasetraz, MessageBoxcaption, buttons);
                        Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
                    }
                }
            } catch (Exception) {
                string hodnotasetraz = "Only number (-199,99 -> +199,99)";
                string MessageBoxcaption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(hodnotasetraz, MessageBoxcaption, buttons);
                Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// Commits the depression cooling value on loss of focus.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_Leave(object sender, EventArgs e) {
            try {
                if ((Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99) & (Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) > -200)) {
                    System.Threading.Monitor.Enter(this);
                    Int64 Hodnota = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) * 100);
                    // Same index 19 as the KeyDown path.
                    SetMaskValue(0xFFFFL, Hodnota, 19);
                    lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
                    System.Threading.Monitor.Exit(this);
                } else {
                    string hodnotasetraz = "Only number (-199,99 -> +199,99)";
                    string MessageBoxcaption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(hodnotasetraz, MessageBoxcaption, buttons);
                    Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
                }
            } catch (Exception) {
                string hodnotasetraz = "Only number (-199,99 -> +199,99)";
                string MessageBoxcaption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(hodnotasetraz, MessageBoxcaption, buttons);
                Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// Stores into valueminreltempcorr instead of lastvalue. The lower bound used by the
        /// temperature-correction check therefore becomes this box's current text as soon as the
        /// box gains focus, before any edit is committed.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_Enter(object sender, EventArgs e) {
            valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
        }
        /// <summary>
        /// Commits the lower relative-correction limit on Return. The accepted text also becomes
        /// the lower bound for the temperature-correction box.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e) {
            try {
                if (e.KeyCode == Keys.Return) {
                    // Accepts -200 < x <= 0, so the lower limit is never positive; "0" is
                    // accepted.
                    if ((Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0) & (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) > -200)) {
                        System.Threading.Monitor.Enter(this);
                        // Multiplying by -100 turns the non-positive limit into a non-negative
                        // integer: "-12.5" becomes 1250 and "0" becomes 0. valueminreltempcorr
                        // still keeps the signed text "-12.5" for the range check.
                        Int64 Hodnota = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * -100);
                        // Index 32 receives the negated magnitude, unlike the setpoints, which are
                        // written with their sign.
                        SetMaskValue(0xFFFFL, Hodnota, 32);
                        // Updating the limit text only after the write means the
                        // temperature-correction check uses the new lower bound on its next Leave.
                        valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
                        System.Threading.Monitor.Exit(this);
                    } else {
                        string hodnotasetraz = "Only number (-199,99 -> 0)";
                        string MessageBoxcaption = "Only number (-199,99 -> 0)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(hodnotasetraz, MessageBoxcaption, buttons);
                        // Reverts to valueminreltempcorr, which also holds the lower bound, so the
                        // box and the limit used by the temperature-correction check stay equal.
                        Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
                    }
                }
            } catch (Exception) {
                string hodnotasetraz = "Only number (-199,99 -> 0)";
                string MessageBoxcaption = "Only number (-199,99 -> 0)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(hodnotasetraz, MessageBoxcaption, buttons);
                // An unparsable entry such as "" reverts to the saved limit. valueminreltempcorr
                // keeps the saved text, so the temperature-correction bound does not change
                // either.
                Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
            }
        }
        /// <summary>
        /// Commits the lower limit on loss of focus with the same range, negation and index as the
        /// Return path.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_Leave(object sender, EventArgs e) {
            try {
                if ((Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0) & (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) > -200)) {
                    System.Threading.Monitor.Enter(this);
                    Int64 Hodnota = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * -100);
                    // Same index 32 and negated scaling as the KeyDown path: "-3" becomes 300.
                    SetMaskValue(0xFFFFL, Hodnota, 32);
                    valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
                    System.Threading.Monitor.Exit(this);
                } else {
                    string hodnotasetraz = "Only number (-199,99 -> 0)";
                    string MessageBoxcaption = "Only number (-199,99 -> 0)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(hodnotasetraz, MessageBoxcaption, buttons);
                    Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
                }
            } catch (Exception) {
                string hodnotasetraz = "Only number (-199,99 -> 0)";
                string MessageBoxcaption = "Only number (-199,99 -> 0)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(hodnotasetraz, MessageBoxcaption, buttons);
                Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
            }
        }
        /// <summary>
        /// Stores the box text into valuemaxreltempcorr on entry, so the upper bound for the
        /// temperature-correction check follows this box from the moment it gains focus.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_Enter(object sender, EventArgs e) {
            valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
        }
        /// <summary>
        /// Commits the upper relative-correction limit on Return. The accepted text also becomes
        /// the upper bound for the temperature-correction box.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e) {
            try {
                if (e.KeyCode == Keys.Return) {
                    // The max limit must be at least 0 and at most 199.99, as the message reads
                    // "0 -> 199,99".
                    if ((Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99) & (Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) >= 0)) {
                        System.Threading.Monitor.Enter(this);
                        // Unlike the lower limit, the upper limit is scaled without negation:
                        // "7.5" becomes 750 and "199.99" becomes 19999.
                        Int64 Hodnota = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * 100);
                        // Index 33 receives the upper limit in hundredths.
                        SetMaskValue(0xFFFFL, Hodnota, 33);
                        // The new upper bound applies to the temperature-correction check from its
                        // next Leave.
                        valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
                        System.Threading.Monitor.Exit(this);
                    } else {
                        string hodnotasetraz = "Only number (0 -> 199,99)";
                        string MessageBoxcaption = "Only number (0 -> 199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(hodnotasetraz, MessageBoxcaption, buttons);
                        // Reverts to valuemaxreltempcorr, keeping the box text and the upper bound
                        // used by the temperature-correction check in step.
                        Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
                    }
                }
            } catch (Exception) {
                string hodnotasetraz = "Only number (0 -> 199,99)";
                string MessageBoxcaption = "Only number (0 -> 199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(hodnotasetraz, MessageBoxcaption, buttons);
                Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
            }
        }
        /// <summary>
        /// Commits the upper limit on loss of focus with the same range and index as the Return
        /// path.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_Leave(object sender, EventArgs e) {
            try {
                // 0 is accepted at both ends. With the min limit also "0", the
                // temperature-correction XOR then accepts only 0: "0.01" gives false ^ false, and
                // "-0.01" gives true ^ true.
                if ((Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99) & (Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) >= 0)) {
                    System.Threading.Monitor.Enter(this);
                    Int64 Hodnota = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * 100);
                    // Same index 33 and scaling as the KeyDown path.
                    SetMaskValue(0xFFFFL, Hodnota, 33);
                    valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
                    System.Threading.Monitor.Exit(this);
                } else {
                    string hodnotasetraz = "Only number (0 -> 199,99)";
                    string MessageBoxcaption = "Only number (0 -> 199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(hodnotasetraz, MessageBoxcaption, buttons);
                    // A rejected upper limit leaves valuemaxreltempcorr unchanged, so the
                    // temperature-correction range stays as it was.
                    Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
                }
            } catch (Exception) {
                string hodnotasetraz = "Only number (0 -> 199,99)";
                string MessageBoxcaption = "Only number (0 -> 199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(hodnotasetraz, MessageBoxcaption, buttons);
                Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
            }
        }
        /// <summary>
        /// Saves this box's text into the shared lastvalue when it gains focus, the same undo step
        /// the setpoint boxes use.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_Enter(object sender, EventArgs e) {
            lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
        }
    }
}
