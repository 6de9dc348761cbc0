/*
 * Handles this form's menu commands and window-size toggles, and commits the values typed into the
 * temperature text boxes. The menu items open FormRegisterList or the graph form, call
 * writealltoeeprom, resize the window, refresh from readsettings, or start a URL built from
 * FormMain.COMCHANNEL. Each text box saves its text into the shared lastvalue field when it gets
 * focus. Pressing Enter or leaving the box parses the text, checks its range, scales it to an
 * integer and passes it to SetValue or SetMaskValue while holding a lock on the form. Text that is
 * out of range or not a number brings up a message box and puts lastvalue back, so each Enter
 * handler must have run before its box's commit.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Caldelio;

using graph_demo;



namespace Caldelio
{
	public partial class FormUIxxxBL_fw_0205 : System.Windows.Forms.Form
	{
        // ********************* grafy

        private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Passes the module label text, realadresamoduluUI and channel to the register list
            // form. The final false is the only difference from the "open setting file" item
            // below, which passes true.
            FormRegisterList frl = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluUI, channel, false);
            frl.Show();
        }

        private void graphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Creates a new graph window on every click, so repeated clicks open several
            // independent windows.
            graph_demo.FormGraph frl = new graph_demo.FormGraph();
            frl.Show();
        }

        private void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // All the work is in writealltoeeprom. The menu item adds no confirmation and no check
            // of its own.
            writealltoeeprom(); 
        }

        private void initializationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // MaximumSize is raised before Size is set because Windows Forms clamps Size to
            // MaximumSize. In the other order the height would stay capped at the old maximum,
            // 465.
            this.MaximumSize = new Size(780, 578);
            this.Size = new Size(780, 578);
        }

        private void closeInitializationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // MaximumSize is lowered first, so the 465 height is also the largest size the user
            // can drag the window to afterwards.
            this.MaximumSize = new Size(780, 465);
            this.Size = new Size(780, 465);
        }

        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same constructor call as the "create register file" item except for the final true.
            FormRegisterList frl = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluUI, channel, true);
            frl.Show();
        }

        private void webSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://" + FormMain.COMCHANNEL[channel, 1]);
        }


        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Rereads the settings first, then calls the tab-change handler directly as if the
            // selection had changed, so it redraws the current tab from the fresh values.
            readsettings();
            // The menu click's sender and args are passed on unchanged, so that handler must not
            // depend on them coming from the tab control.
            tabControl1_SelectedIndexChanged(sender, e);
        }



        private void PbMaxSize_Click(object sender, EventArgs e)
        {
            // The standard expanded width is set first. For the "service" user it is then
            // overridden by a taller size that also fits the initialization group box.
            ChangeFormSize(760, 465);
            PbMaxSize.Visible = false;
            PbMinSize.Visible = true;
            GbInitialization.Visible = false;
            // Exact, case-sensitive string comparison. Any other user keeps the 465 height, with
            // the initialization group hidden.
            if (FormMain.programuser == "service")
            {
                ChangeFormSize(760, 590);
                GbInitialization.Visible = true;
            }
        }

        private void PbMinSize_Click(object sender, EventArgs e)
        {
            // Collapses to a 310-wide view. The initialization group is hidden for every user, and
            // the two picture boxes swap visibility so only the opposite toggle is offered.
            ChangeFormSize(310, 465);
            GbInitialization.Visible = false;
            PbMinSize.Visible = false;
            PbMaxSize.Visible = true;
        }



        private void BTRelay1_Click(object sender, EventArgs e)
        {
            // The relay number 1 or 2 is the only argument. How it maps to a register is up to
            // SetRelayValue.
            SetRelayValue(1);
        }

        private void BtRelay2_Click(object sender, EventArgs e)
        {
            SetRelayValue(2);
        }

        private void Tb_Temperature_SetTemp_Enter(object sender, EventArgs e)
        {
            // Saves the text the box had on getting focus. Every handler below restores the box
            // from this one shared field after a rejected entry, so it is correct only while focus
            // stays in this box.
            lastvalue = Tb_Temperature_SetTemp.Text;
        }

        /// <summary>
        /// Commits the set temperature when Enter is pressed. Other keys fall through and are left
        /// to the text box.
        /// </summary>
        private void Tb_Temperature_SetTemp_KeyDown(object sender, KeyEventArgs e)
        {
            // The catch below covers a FormatException from non-numeric text, an OverflowException
            // from Convert, and anything thrown by SetValue. All of them get the same message and
            // a restore.
            try
            {
                //Key.Enter stlaceny
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(Tb_Temperature_SetTemp.Text) <= 199.99 && Convert.ToDouble(Tb_Temperature_SetTemp.Text) > -200)
                    {
                        // Takes the lock on the form instance, so any other code that locks on
                        // this form waits until the write and the lastvalue update finish.
                        Monitor.Enter(this);
                        // Scales to hundredths and rounds to the nearest integer: 21.5 becomes
                        // 2150. 21.57 becomes 2157 even though the product is slightly below it as
                        // a double. -199.999 passes the check and becomes -20000.
                        long valuetowrite = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTemp.Text)*100);
                        SetValue(valuetowrite, settemp);
                        // lastvalue is updated only after SetValue returns, so a later rejected
                        // entry falls back to the most recently committed text.
                        lastvalue = Tb_Temperature_SetTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // The message and the caption are the same text.
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        // Displays the MessageBox.
                        result = MessageBox.Show(message, caption, buttons);
                        // Puts back the text that was in the box when it got focus or was last
                        // committed, discarding what the user typed.
                        Tb_Temperature_SetTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Also reached when Enter is pressed on text that cannot be parsed at all, for
                // example an empty box or letters.
                string message = "Only number (-199,99 -> +199,99)" ;
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetTemp.Text = lastvalue;
            }
        }


        /// <summary>
        /// Runs the same commit when focus leaves the box. A value already committed with Enter is
        /// therefore written a second time on leaving.
        /// </summary>
        private void Tb_Temperature_SetTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same range and culture rules as the KeyDown handler above.
                if (Convert.ToDouble(Tb_Temperature_SetTemp.Text) <= 199.99 && Convert.ToDouble(Tb_Temperature_SetTemp.Text) > -200)
                {
                    Monitor.Enter(this);
                    long valuetowrite = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTemp.Text) * 100);
                    SetValue(valuetowrite, settemp);
                    lastvalue = Tb_Temperature_SetTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    // Displays the MessageBox.
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetTemp.Text = lastvalue;
            }
        }



        // SetDayTemp 
        private void Tb_Temperature_SetDayTemp_Enter(object sender, EventArgs e)
        {
            // The day-temperature box follows the same pattern as the set temperature. Its restore
            // value lives in the same shared lastvalue field.
            lastvalue = Tb_Temperature_SetDayTemp.Text;
        }


        /// <summary>
        /// Commits the day temperature on Enter, scaled by 100 with the same range as the set
        /// temperature.
        /// </summary>
        private void Tb_Temperature_SetDayTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                //Key.Enter stlaceny
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) <= 199.99 && Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) > -200)
                    {
                        Monitor.Enter(this);
                        long valuetowrite = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) * 100);
                        // setdaytemp is cast to int for the register argument, where settemp above
                        // is passed without a cast.
                        SetValue(valuetowrite, (int)setdaytemp);
                        lastvalue = Tb_Temperature_SetDayTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        // Displays the MessageBox.
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_SetDayTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDayTemp.Text = lastvalue;
            }
        }


        /// <summary>
        /// Commits the day temperature again on focus loss, with the same checks and the same
        /// restore of lastvalue.
        /// </summary>
        private void Tb_Temperature_SetDayTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) <= 199.99 && Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) > -200)
                {
                    Monitor.Enter(this);
                    long valuetowrite = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) * 100);
                    SetValue(valuetowrite, (int)setdaytemp);
                    lastvalue = Tb_Temperature_SetDayTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    // Displays the MessageBox.
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetDayTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDayTemp.Text = lastvalue;
            }
        }


        // SetNightTemp 
        private void Tb_Temperature_SetNightTemp_Enter(object sender, EventArgs e)
        {
            // The night-temperature handlers repeat the day-temperature logic with the
            // setnighttemp register.
            lastvalue = Tb_Temperature_SetNightTemp.Text;
        }


        /// <summary>
        /// On Enter, parses, range-checks, scales by 100 and writes the night temperature. For
        /// example, 18.25 is written as 1825.
        /// </summary>
        private void Tb_Temperature_SetNightTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                //Key.Enter stlaceny
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) <= 199.99 && Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) > -200)
                    {
                        Monitor.Enter(this);
                        long valuetowrite = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) * 100);
                        // The cast to int matches the day and limit registers. Only the written
                        // register differs from the handlers above.
                        SetValue(valuetowrite, (int)setnighttemp);
                        lastvalue = Tb_Temperature_SetNightTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        // Displays the MessageBox.
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_SetNightTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetNightTemp.Text = lastvalue;
            }
        }


        /// <summary>
        /// Focus-loss commit of the night temperature, with the same checks as its KeyDown handler.
        /// </summary>
        private void Tb_Temperature_SetNightTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) <= 199.99 && Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) > -200)
                {
                    Monitor.Enter(this);
                    long valuetowrite = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) * 100);
                    SetValue(valuetowrite, (int)setnighttemp);
                    lastvalue = Tb_Temperature_SetNightTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    // Displays the MessageBox.
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetNightTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetNightTemp.Text = lastvalue;
            }
        }




        // Tb_Temperature_DecShowPlace  
        private void Tb_Temperature_DecShowPlace_Enter(object sender, EventArgs e)
        {
            // The two decimal-place boxes share the register decplaces1, so each of them rewrites
            // both counts together.
            lastvalue = Tb_Temperature_DecShowPlace.Text;
        }


        /// <summary>
        /// On Enter, writes the display decimal count together with the set decimal count taken
        /// from the other box.
        /// </summary>
        private void Tb_Temperature_DecShowPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                //Key.Enter stlaceny
                if (e.KeyCode == Keys.Enter)
                {
                    // Both bounds, 0 and 2, are checked here. The decimal value is converted to
                    // a whole count before it is packed.
                    if (Convert.ToDouble(Tb_Temperature_DecShowPlace.Text) <= 2 && Convert.ToDouble(Tb_Temperature_DecShowPlace.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        try
                        {
                        // Convert.ToInt64 rounds to the nearest integer with ties to even: 1.6
                        // becomes 2, 1.5 becomes 2 and 0.5 becomes 0. The range check above
                        // already limits the input to 0..2.
                        short decshowplace = (short)(Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecShowPlace.Text)));
                        // The other box's text is not range-checked here. If it cannot be parsed,
                        // the exception reaches the outer catch and this box's text is restored
                        // instead.
                        short decsetplace = (short)(Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecSetPlace.Text)));
                        // Packs the set count into the high byte and the display count into the
                        // low byte. With set 2 and display 1: 2 << 8 = 512, plus 1, gives 513
                        // (0x0201).
                        long valuetowrite = Convert.ToInt16(decsetplace << 8) + Convert.ToInt16(decshowplace);
                        SetValue(valuetowrite, decplaces1);
                        lastvalue = Tb_Temperature_DecShowPlace.Text;
                        }
                        finally
                        {
                            // Releasing in finally keeps the form lock from staying held when a
                            // conversion or SetValue throws. The exception then reaches the outer
                            // catch.
                            Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // These boxes use a 0..2 message, unlike the temperature boxes.
                        string message = "Only number (0 -> 2)";
                        string caption ="Only number (0 -> 2)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        // Displays the MessageBox.
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_DecShowPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Covers parse failures in either decimal box, because both texts are converted
                // inside the try.
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_DecShowPlace.Text = lastvalue;
            }
        }


        /// <summary>
        /// Focus-loss version of the display-decimals commit. It packs both counts the same way and
        /// writes them to decplaces1.
        /// </summary>
        private void Tb_Temperature_DecShowPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_DecShowPlace.Text) <= 2 && Convert.ToDouble(Tb_Temperature_DecShowPlace.Text) >= 0)
                {
                    Monitor.Enter(this);
                    try
                    {
                    short decshowplace = (short)(Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecShowPlace.Text)));
                    short decsetplace = (short)(Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecSetPlace.Text)));
                    // Same packing as on Enter: the set count is shifted into the high byte and
                    // the display count is added as the low byte.
                    long valuetowrite = Convert.ToInt16(decsetplace<<8) + Convert.ToInt16(decshowplace);
                    SetValue(valuetowrite, decplaces1);
                    lastvalue = Tb_Temperature_DecShowPlace.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (0 -> 2)";
                    string caption ="Only number (0 -> 2)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    // Displays the MessageBox.
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_DecShowPlace.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_DecShowPlace.Text = lastvalue;
            }
        }




        // Tb_Temperature_DecSetPlace 
        private void Tb_Temperature_DecSetPlace_Enter(object sender, EventArgs e)
        {
            // The set-decimals box saves its own text here, so a rejected entry restores this box
            // rather than the display box.
            lastvalue = Tb_Temperature_DecSetPlace.Text;
        }


        /// <summary>
        /// On Enter, range-checks this box and rewrites the packed pair. The display count is read
        /// back from the other box.
        /// </summary>
        private void Tb_Temperature_DecSetPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                //Key.Enter stlaceny
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(Tb_Temperature_DecSetPlace.Text) <= 2 && Convert.ToDouble(Tb_Temperature_DecSetPlace.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        try
                        {
                        // The display count is taken from the other box as it stands, so its
                        // current text is written along with the new set count.
                        short decshowplace = (short)(Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecShowPlace.Text)));
                        short decsetplace = (short)(Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecSetPlace.Text)));
                        // For example, set 1 and display 2 give 1 << 8 = 256, plus 2, which is 258
                        // (0x0102).
                        long valuetowrite = Convert.ToInt16(decsetplace << 8) + Convert.ToInt16(decshowplace);
                        SetValue(valuetowrite, decplaces1);
                        lastvalue = Tb_Temperature_DecSetPlace.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (0 -> 2)";
                        string caption = "Only number (0 -> 2)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        // Displays the MessageBox.
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_DecSetPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_DecSetPlace.Text = lastvalue;
            }
        }


        /// <summary>
        /// Focus-loss commit of the set decimal count. It rebuilds the same packed word from both
        /// boxes.
        /// </summary>
        private void Tb_Temperature_DecSetPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_DecSetPlace.Text) <= 2 && Convert.ToDouble(Tb_Temperature_DecSetPlace.Text) >= 0)
                {
                    Monitor.Enter(this);
                    try
                    {
                    short decshowplace = (short)(Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecShowPlace.Text)));
                    short decsetplace = (short)(Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecSetPlace.Text)));
                    long valuetowrite = Convert.ToInt16(decsetplace << 8) + Convert.ToInt16(decshowplace);
                    SetValue(valuetowrite, decplaces1);
                    lastvalue = Tb_Temperature_DecSetPlace.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (0 -> 2)";
                    string caption = "Only number (0 -> 2)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    // Displays the MessageBox.
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_DecSetPlace.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_DecSetPlace.Text = lastvalue;
            }
        }



        // Tb_Temperature_SetTemp_Min 
        private void Tb_Temperature_SetTemp_Min_Enter(object sender, EventArgs e)
        {
            // The minimum and maximum limit boxes reuse the temperature range and the scaling by
            // 100.
            lastvalue = Tb_Temperature_SetTemp_Min.Text;
        }


        /// <summary>
        /// On Enter, writes the lower limit to the mintemp register. The minimum is not compared
        /// against the maximum or the set temperature here.
        /// </summary>
        private void Tb_Temperature_SetTemp_Min_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                //Key.Enter stlaceny
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) <= 199.99 && Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) > -200)
                    {
                        Monitor.Enter(this);
                        long valuetowrite = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) * 100);
                        // For example, 5.5 is written as 550 and -10 as -1000.
                        SetValue(valuetowrite, (int)mintemp);
                        lastvalue = Tb_Temperature_SetTemp_Min.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        // Displays the MessageBox.
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_SetTemp_Min.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetTemp_Min.Text = lastvalue;
            }
        }


        /// <summary>
        /// On focus loss, writes the lower limit with the same range check and scaling as on Enter.
        /// </summary>
        private void Tb_Temperature_SetTemp_Min_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) <= 199.99 && Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) > -200)
                {
                    Monitor.Enter(this);
                    long valuetowrite = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) * 100);
                    SetValue(valuetowrite, (int)mintemp);
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    // Displays the MessageBox.
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetTemp_Min.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetTemp_Min.Text = lastvalue;
            }
        }



        // Tb_Temperature_SetTemp_Max
        private void Tb_Temperature_SetTemp_Max_Enter(object sender, EventArgs e)
        {
            // Saves the maximum box's text for restoring after a rejected entry.
            lastvalue = Tb_Temperature_SetTemp_Max.Text;
        }


        /// <summary>
        /// On Enter, writes the upper limit to the maxtemp register, after the same -200..199.99
        /// check.
        /// </summary>
        private void Tb_Temperature_SetTemp_Max_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                //Key.Enter stlaceny
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text) <= 199.99 && Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text) > -200)
                    {
                        Monitor.Enter(this);
                        long valuetowrite = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text) * 100);
                        // Any value inside the range is accepted, including one below the minimum
                        // box's value.
                        SetValue(valuetowrite, (int)maxtemp);
                        lastvalue = Tb_Temperature_SetTemp_Max.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        // Displays the MessageBox.
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_SetTemp_Max.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetTemp_Max.Text = lastvalue;
            }
        }


        /// <summary>
        /// Focus-loss commit of the upper limit.
        /// </summary>
        private void Tb_Temperature_SetTemp_Max_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text) <= 199.99 && Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text) > -200)
                {
                    Monitor.Enter(this);
                    long valuetowrite = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text) * 100);
                    SetValue(valuetowrite, (int)maxtemp);
                    lastvalue = Tb_Temperature_SetTemp_Max.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    // Displays the MessageBox.
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetTemp_Max.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetTemp_Max.Text = lastvalue;
            }
        }


        // Corr 
        private void Tb_Temperature_Corr_Enter(object sender, EventArgs e)
        {
            // The correction box accepts the same signed range as the temperatures, so a negative
            // offset such as -1.5 is written as -150.
            lastvalue = Tb_Temperature_Corr.Text;
        }


        /// <summary>
        /// On Enter, writes the correction scaled by 100 to the corrtemp register.
        /// </summary>
        private void Tb_Temperature_Corr_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                //Key.Enter stlaceny
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(Tb_Temperature_Corr.Text) <= 199.99 && Convert.ToDouble(Tb_Temperature_Corr.Text) > -200)
                    {
                        Monitor.Enter(this);
                        // Rounds to hundredths: 0.333 becomes 33.3, which is written as 33.
                        long valuetowrite = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_Corr.Text) * 100);
                        SetValue(valuetowrite, (int)corrtemp);
                        lastvalue = Tb_Temperature_Corr.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        // Displays the MessageBox.
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_Corr.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_Corr.Text = lastvalue;
            }
        }


        /// <summary>
        /// Focus-loss commit of the correction value, with the same checks as on Enter.
        /// </summary>
        private void Tb_Temperature_Corr_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_Corr.Text) <= 199.99 && Convert.ToDouble(Tb_Temperature_Corr.Text) > -200)
                {
                    Monitor.Enter(this);
                    long valuetowrite = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_Corr.Text) * 100);
                    SetValue(valuetowrite, (int)corrtemp);
                    lastvalue = Tb_Temperature_Corr.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    // Displays the MessageBox.
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_Corr.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_Corr.Text = lastvalue;
            }
        }



        // step
        private void Tb_Temperature_Step_Enter(object sender, EventArgs e)
        {
            // The step box saves its text for the same restore pattern.
            lastvalue = Tb_Temperature_Step.Text;
        }


        /// <summary>
        /// Commits the step on Enter through SetMaskValue with an 8-bit mask rather than through
        /// SetValue.
        /// </summary>
        private void Tb_Temperature_Step_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                //Key.Enter stlaceny
                if (e.KeyCode == Keys.Enter)
                {
                    // 2.55 is the largest step whose hundredths value, 255, fits in 8 bits. The
                    // exclusive lower bound -0.01 lets values such as -0.004 through, which round
                    // to 0.
                    if (Convert.ToDouble(Tb_Temperature_Step.Text) <= 2.55 && Convert.ToDouble(Tb_Temperature_Step.Text) > -0.01)
                    {
                        Monitor.Enter(this);
                        // Scales to hundredths and rounds, then narrows to ushort. 1.25 becomes
                        // 125, and 2.55 becomes 255.
                        ushort valuetowrite = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_Temperature_Step.Text) * 100));
                        // Passes 0xFF as the mask with the step value, so the value fits in the
                        // low byte that the mask selects.
                        SetMaskValue(0xFF, valuetowrite, (int)step1);
                        lastvalue = Tb_Temperature_Step.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // The step message uses 0..2,55 instead of the temperature range.
                        string message = "Only number (0 -> 2,55)";
                        string caption = "Only number (0 -> 2,55)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        // Displays the MessageBox.
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_Step.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Reached for text that is not a number, and for any exception from SetMaskValue.
                // The box is restored from lastvalue.
                string message = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_Step.Text = lastvalue;
            }
        }

    }
}
