/*
 * Handles the module form's menu, display-panel and temperature-field events, moving values
 * between WinForms controls and controller variables. Reads go through three calls in a row:
 * CreateAndRegisterVariables, mDriver.UpdateItem(mStatusItem), and GetInt64 on mStatus. All reads
 * share that one status item, so each read must finish before the next variable is registered.
 * Most writes go through SetValue with an integer and a target variable, taken either from a
 * display control's three symbol words or from a validated text box. The text-box handlers share
 * the single lastvalue field: Enter saves the text, and a rejected or unparsable entry on Return
 * or focus loss shows a message box and restores the saved text.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.Data;

namespace Caldelio
{
    public partial class FormUIxxxBL_fw_0209 : Form
    {
        // DISPLAY PANEL V2 //
        private void tabControl2_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            // When the second tab is shown, each of the three symbol words is fetched in turn.
            // Every block registers one variable, refreshes the shared status item, and then reads
            // it back through mStatus. The three steps must stay in this order. Reading before
            // UpdateItem would return the value left over from the previous register.
            if (tabControl2.SelectedIndex == 1)
            {
                // The remote/local words become the allow masks of the local display. The same
                // words become the shown symbols of the remote display, so both views mirror one
                // source.
                CreateAndRegisterVariables(remotelocalsymbols0);
                mDriver.UpdateItem(mStatusItem);
                // The out attributes receive each read's metadata. This method uses only the
                // returned value, so the attributes do not affect what is shown.
                RuntimeValueAttributes attributes;
                // ValueTransformation.Full is used for every read, so all six registers arrive in
                // the same form before they are handed to the display controls.
                Int64 value = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Full);
                Display_Display.SymbolRegisterAllow0 = value;

                // A mask of 65535 sets all 16 bits, so every symbol on the remote display can be
                // toggled, whatever the controller allows.
                Display_Remote.SymbolRegisterAllow0 = 65535;
                // The remote display shows the controller's remote/local word. A later remote edit
                // goes through display_V21_SymbolRegisterChange and writes back to the same
                // remotelocalsymbols variables read here.
                Display_Remote.SymbolRegister0 = value;

                // value is reused for every word, so it has to be re-read after each UpdateItem
                // before it is assigned. Otherwise word 1 would receive word 0's number.
                CreateAndRegisterVariables(remotelocalsymbols1);
                mDriver.UpdateItem(mStatusItem);
                value = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Full);
                Display_Display.SymbolRegisterAllow1 = value;

                Display_Remote.SymbolRegisterAllow1 = 65535;
                Display_Remote.SymbolRegister1 = value;

                // Word 2 completes the remote/local group. After this block, Display_Remote holds
                // all three shown words and three masks of 65535.
                CreateAndRegisterVariables(remotelocalsymbols2);
                mDriver.UpdateItem(mStatusItem);
                value = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Full);
                Display_Display.SymbolRegisterAllow2 = value;

                Display_Remote.SymbolRegisterAllow2 = 65535;
                Display_Remote.SymbolRegister2 = value;

                // The display symbol words fill only SymbolRegister. Their allow masks were
                // already set from the remote/local words above, so this group must come after
                // that one.
                CreateAndRegisterVariables(displaysymbols0);
                // These three reads overwrite only the shown symbols of Display_Display. A later
                // local edit sends them back through display_V22_SymbolRegisterChange to the same
                // displaysymbols variables.
                mDriver.UpdateItem(mStatusItem);
                value = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Full);
                Display_Display.SymbolRegister0 = value;

                CreateAndRegisterVariables(displaysymbols1);
                mDriver.UpdateItem(mStatusItem);
                value = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Full);
                Display_Display.SymbolRegister1 = value;

                CreateAndRegisterVariables(displaysymbols2);
                mDriver.UpdateItem(mStatusItem);
                value = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Full);
                Display_Display.SymbolRegister2 = value;

                // Both controls are repainted only after all six values are in place, so no
                // half-updated symbol set is drawn.
                Display_Display.Refresh();
                // Display_Remote is repainted after Display_Display, but both already hold their
                // final values, so the order between these two calls does not change what is
                // drawn.
                Display_Remote.Refresh();
            }
            // The first tab repeats the same read sequence, with the same ordering rules, but ends
            // without the explicit Refresh calls.
            if (tabControl2.SelectedIndex == 0)
            {
                // Only tab indexes 0 and 1 start a reload. Selecting any other tab leaves both
                // display controls as they were, without contacting mDriver.
                CreateAndRegisterVariables(remotelocalsymbols0);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes attributes;
                Int64 value = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Full);
                Display_Display.SymbolRegisterAllow0 = value;

                // The remote mask is again forced to 65535, so switching tabs never narrows what
                // the remote display may toggle.
                Display_Remote.SymbolRegisterAllow0 = 65535;
                Display_Remote.SymbolRegister0 = value;

                CreateAndRegisterVariables(remotelocalsymbols1);
                mDriver.UpdateItem(mStatusItem);
                value = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Full);
                Display_Display.SymbolRegisterAllow1 = value;

                Display_Remote.SymbolRegisterAllow1 = 65535;
                Display_Remote.SymbolRegister1 = value;

                CreateAndRegisterVariables(remotelocalsymbols2);
                mDriver.UpdateItem(mStatusItem);
                value = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Full);
                Display_Display.SymbolRegisterAllow2 = value;

                Display_Remote.SymbolRegisterAllow2 = 65535;
                Display_Remote.SymbolRegister2 = value;

                // As on tab 1, the display words are read after the remote/local group, so the
                // allow masks set above are already in place when the shown symbols arrive.
                CreateAndRegisterVariables(displaysymbols0);
                mDriver.UpdateItem(mStatusItem);
                value = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Full);
                Display_Display.SymbolRegister0 = value;

                CreateAndRegisterVariables(displaysymbols1);
                mDriver.UpdateItem(mStatusItem);
                value = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Full);
                Display_Display.SymbolRegister1 = value;

                CreateAndRegisterVariables(displaysymbols2);
                mDriver.UpdateItem(mStatusItem);
                value = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Full);
                Display_Display.SymbolRegister2 = value;
            }
        }


        /// <summary>
        /// Writes the three symbol words of the local display back to the controller when the user
        /// changes them. Each word goes to its own fixed register number: 73, 74 and 75.
        /// </summary>
        private void display_V22_SymbolRegisterChange(object sender, EventArgs e)
        {
            // The handler cannot tell which word changed, so all three are sent on every change,
            // in the order 0, 1, 2, even when only one bit in one word differs.
            SetValue(Display_Display.SymbolRegister0, displaysymbols0);
            SetValue(Display_Display.SymbolRegister1, displaysymbols1);
            SetValue(Display_Display.SymbolRegister2, displaysymbols2);
        }

        /// <summary>
        /// Same pattern for the remote display, using fixed register numbers 70 to 72.
        /// </summary>
        private void display_V21_SymbolRegisterChange(object sender, EventArgs e)
        {
            // The remote display writes to the remotelocalsymbols variables. The tab handler later
            // reads those same variables into Display_Display's allow masks, so a change here
            // alters what the local display may show after the next tab reload.
            SetValue(Display_Remote.SymbolRegister0, remotelocalsymbols0);
            SetValue(Display_Remote.SymbolRegister1, remotelocalsymbols1);
            SetValue(Display_Remote.SymbolRegister2, remotelocalsymbols2);
        }

        /// <summary>
        /// The remote displays 0 to 4 write through register variables rather than fixed numbers.
        /// Each handler sends its three words in order 0, 1, 2.
        /// </summary>
        private void display_Remote0_SymbolRegisterChange(object sender, EventArgs e)
        {
            // Each of the five remote handlers uses its own control and its own three variables.
            // Nothing is shared between them, so a change on one remote display writes only that
            // display's words.
            SetValue(display_Remote0.SymbolRegister0, remote0symbols0);
            SetValue(display_Remote0.SymbolRegister1, remote0symbols1);
            SetValue(display_Remote0.SymbolRegister2, remote0symbols2);
        }

        /// <summary>
        /// Same three-word write as display_Remote0, for the display_Remote1 control and its
        /// remote1symbols variables.
        /// </summary>
        private void display_Remote1_SymbolRegisterChange(object sender, EventArgs e)
        {
            SetValue(display_Remote1.SymbolRegister0, remote1symbols0);
            SetValue(display_Remote1.SymbolRegister1, remote1symbols1);
            SetValue(display_Remote1.SymbolRegister2, remote1symbols2);
        }

        /// <summary>
        /// Same pattern for display_Remote2 and its remote2symbols variables.
        /// </summary>
        private void display_Remote2_SymbolRegisterChange(object sender, EventArgs e)
        {
            SetValue(display_Remote2.SymbolRegister0, remote2symbols0);
            SetValue(display_Remote2.SymbolRegister1, remote2symbols1);
            SetValue(display_Remote2.SymbolRegister2, remote2symbols2);
        }

        /// <summary>
        /// Same pattern for display_Remote3 and its remote3symbols variables.
        /// </summary>
        private void display_Remote3_SymbolRegisterChange(object sender, EventArgs e)
        {
            SetValue(display_Remote3.SymbolRegister0, remote3symbols0);
            SetValue(display_Remote3.SymbolRegister1, remote3symbols1);
            SetValue(display_Remote3.SymbolRegister2, remote3symbols2);
        }

        /// <summary>
        /// Same pattern for display_Remote4 and its remote4symbols variables.
        /// </summary>
        private void display_Remote4_SymbolRegisterChange(object sender, EventArgs e)
        {
            SetValue(display_Remote4.SymbolRegister0, remote4symbols0);
            SetValue(display_Remote4.SymbolRegister1, remote4symbols1);
            SetValue(display_Remote4.SymbolRegister2, remote4symbols2);
        }
        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Close runs the form's normal closing sequence. This handler writes nothing to the
            // controller before it.
            this.Close();
        }

        private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The final argument is false here and true in openSettingFileToolStripMenuItem_Click.
            // It is the only difference between creating a register file and opening a setting
            // file.
            FormRegisterList formlist = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluUI, channel, false);
            // Show opens the register list without blocking, so this form stays usable and
            // repeated clicks can open several lists at once.
            formlist.Show();
        }

        private void graphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A new graph form is created on each click and shown without blocking. No module,
            // channel or value is passed to it.
            graph_demo.FormGraph formlist = new graph_demo.FormGraph();
            formlist.Show();
        }

        private void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu item only forwards to writealltoeeprom; there is no confirmation step in
            // this handler.
            this.writealltoeeprom();
        }
        private void initializationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // MaximumSize is set before Size, so the larger height of 578 is not clipped by the
            // previous limit.
            this.MaximumSize = new Size(780, 578);
            this.Size = new Size(780, 578);
        }

        private void closeInitializationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // MaximumSize is lowered to 465 first and then Size is set to match it.
            this.MaximumSize = new Size(780, 465);
            this.Size = new Size(780, 465);
        }

        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The module label text, realadresamoduluUI and channel are passed exactly as in
            // createRegisterFileToolStripMenuItem_Click, so both lists refer to the same module.
            FormRegisterList formlist = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluUI, channel, true);
            formlist.Show();
        }

        private void webSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Column 1 of the channel's COMCHANNEL row is used as the host part of the address.
            // The page opens in the system's default browser.
            System.Diagnostics.Process.Start("http://" + FormMain.COMCHANNEL[this.channel, 1]);
        }

        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The settings are read again first, and then the tab handler is re-run so the visible
            // controls show the freshly read values.
            this.readsettings();
            // The handler of tabControl1 is called directly with this menu click's sender and
            // arguments. The tabControl2 handler is not called, so the symbol displays are not
            // re-read by a refresh.
            this.tabControl1_SelectedIndexChanged(sender, e);
        }

        private void PbMaxSize_Click(object sender, EventArgs e)
        {
            // The wide layout has a height of 465 by default. Only the "service" user gets 590 and
            // the initialization group box, and the second ChangeFormSize call overrides the
            // first.
            this.ChangeFormSize(760, 465);
            // The two size buttons swap visibility, so only the button for the other layout is
            // offered.
            PbMaxSize.Visible = false;
            PbMinSize.Visible = true;
            GbInitialization.Visible = false;
            // The string comparison is exact and case-sensitive, so only the lowercase name
            // "service" enlarges the form and reveals the initialization group.
            if (FormMain.programuser == "service")
            {
                this.ChangeFormSize(760, 590);
                GbInitialization.Visible = true;
            }
        }

        private void PbMinSize_Click(object sender, EventArgs e)
        {
            // The compact layout is 310 wide and always hides the initialization group, regardless
            // of the user.
            this.ChangeFormSize(310, 465);
            // Hiding the group here keeps it hidden in the compact layout. PbMaxSize_Click decides
            // again whether to show it.
            GbInitialization.Visible = false;
            PbMinSize.Visible = false;
            PbMaxSize.Visible = true;
        }

        private void BTRelay1_Click(object sender, EventArgs e)
        {
            // The button passes only the relay number, 1 here and 2 for BtRelay2. What gets
            // written is decided inside SetRelayValue.
            SetRelayValue(1);
        }

        private void BtRelay2_Click(object sender, EventArgs e)
        {
            SetRelayValue(2);
        }

        private void Tb_Temperature_SetTemp_Enter(object sender, EventArgs e)
        {
            // lastvalue holds the text as it was on focus entry. Any rejected input is rolled back
            // to it.
            lastvalue = Tb_Temperature_SetTemp.Text;
        }

        private void Tb_Temperature_SetTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only Return triggers validation. Other keys pass through without parsing, so
                // partial text such as "-" is not rejected while the user is still typing.
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_Temperature_SetTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetTemp.Text) <= -200))
                    {
                        // The lock is taken on the form instance. This makes the write wait for
                        // any other code holding that lock, while the UI thread itself can
                        // re-enter it.
                        System.Threading.Monitor.Enter(this);
                        // Temperatures are sent as hundredths. For example, 21.5 becomes 2150 and
                        // -5.25 becomes -525. Convert.ToInt64 rounds to the nearest integer, with
                        // ties going to the even value.
                        Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTemp.Text) * 100);
                        // Only the scaled integer is sent to settemp. The text box keeps the
                        // user's original text, so its display is not normalized to two decimals.
                        SetValue(value, settemp);
                        // lastvalue is updated only after a successful send, so a later rejection
                        // restores the last accepted value.
                        lastvalue = Tb_Temperature_SetTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        // On rejection the text box is restored to lastvalue and nothing is
                        // written.
                        this.Tb_Temperature_SetTemp.Text = lastvalue;
                    }
                }

            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                this.Tb_Temperature_SetTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leaving the field validates and sends exactly as pressing Return does. An unchanged
        /// value is therefore written again on every focus loss.
        /// </summary>
        private void Tb_Temperature_SetTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_SetTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetTemp.Text) <= -200))
                {
                    System.Threading.Monitor.Enter(this);
                    // Within the accepted range, 199.99 becomes 19999 and -199.99 becomes -19999,
                    // so the written value stays well inside Int64.
                    Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTemp.Text) * 100);
                    SetValue(value, settemp);
                    lastvalue = Tb_Temperature_SetTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    // The restore changes Text during focus loss. The field therefore ends up
                    // showing the last accepted or focus-entry text, not the rejected entry.
                    this.Tb_Temperature_SetTemp.Text = lastvalue;
                }

            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                this.Tb_Temperature_SetTemp.Text = lastvalue;
            }
        }

        private void Tb_Temperature_SetDayTemp_Enter(object sender, EventArgs e)
        {
            // lastvalue is one field shared by all the text boxes. It holds this box's text only
            // from this Enter until another box is entered.
            lastvalue = Tb_Temperature_SetDayTemp.Text;
        }

        private void Tb_Temperature_SetDayTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The day setpoint follows the same range check and the same scaling by 100 as
                    // the target temperature.
                    if ((Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) <= -200))
                    {
                        System.Threading.Monitor.Enter(this);
                        Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) * 100);
                        // setdaytemp receives the value as hundredths, so 18 is written as 1800.
                        SetValue(value, setdaytemp);
                        lastvalue = Tb_Temperature_SetDayTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        this.Tb_Temperature_SetDayTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                this.Tb_Temperature_SetDayTemp.Text = lastvalue;
            }
        }

        private void Tb_Temperature_SetDayTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) <= -200))
                {
                    System.Threading.Monitor.Enter(this);
                    Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) * 100);
                    // Focus loss writes setdaytemp just as Return does, so tabbing away after
                    // pressing Return sends the same value twice.
                    SetValue(value, setdaytemp);
                    lastvalue = Tb_Temperature_SetDayTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    this.Tb_Temperature_SetDayTemp.Text = lastvalue;
                }

            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                this.Tb_Temperature_SetDayTemp.Text = lastvalue;
            }
        }

        private void Tb_Temperature_SetNightTemp_Enter(object sender, EventArgs e)
        {
            // The night field saves its own focus-entry text into the same shared lastvalue.
            lastvalue = Tb_Temperature_SetNightTemp.Text;
        }

        private void Tb_Temperature_SetNightTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The night setpoint follows the same range check and the same scaling by 100.
                    if ((Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) <= -200))
                    {
                        System.Threading.Monitor.Enter(this);
                        Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) * 100);
                        // setnighttemp receives hundredths. For example, 16.25 becomes 1625.
                        SetValue(value, setnighttemp);
                        lastvalue = Tb_Temperature_SetNightTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        this.Tb_Temperature_SetNightTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                this.Tb_Temperature_SetNightTemp.Text = lastvalue;
            }
        }


        private void Tb_Temperature_SetNightTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) <= -200))
                {
                    System.Threading.Monitor.Enter(this);
                    Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) * 100);
                    // Same focus-loss write to setnighttemp as on Return, with the same range
                    // test.
                    SetValue(value, setnighttemp);
                    lastvalue = Tb_Temperature_SetNightTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    this.Tb_Temperature_SetNightTemp.Text = lastvalue;
                }

            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                this.Tb_Temperature_SetNightTemp.Text = lastvalue;
            }
        }

        private void Tb_Temperature_DecShowPlace_Enter(object sender, EventArgs e)
        {
            // The focus-entry snapshot here is what a rejected show-place value is rolled back to.
            lastvalue = Tb_Temperature_DecShowPlace.Text;
        }

        private void Tb_Temperature_DecShowPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Both bounds, 0 and 2, are compared here. Any text that does not parse
                    // throws and is handled by the catch block.
                    if ((Convert.ToDouble(Tb_Temperature_DecShowPlace.Text) <= 2 && Convert.ToDouble(Tb_Temperature_DecShowPlace.Text) >= 0))
                    {
                        // Here the lock is released in a finally block. An exception from parsing
                        // the other field or from SetValue still frees it before the outer catch
                        // shows the message.
                        System.Threading.Monitor.Enter(this);
                        try
                        {
                        // Both decimal fields are read on every change, because they share one
                        // register.
                        short show = (short)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecShowPlace.Text));
                        // The set-place field is parsed without a range check. If it holds
                        // non-numeric text, the resulting exception reports an error and restores
                        // this show-place field, not the field that holds the bad text.
                        short set = (short)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecSetPlace.Text));
                        // The set-places value goes into the high byte and the show-places value
                        // into the low byte. For example, set 1 and show 2 give 1 << 8 + 2 = 258,
                        // and set 2 and show 0 give 512.
                        Int64 value = Convert.ToInt16(set << 8) + Convert.ToInt16(show);
                        // With both fields in 0 to 2, decplaces1 receives values from 0 (both
                        // zero) up to 514 (set 2, show 2).
                        SetValue(value, decplaces1);
                        // lastvalue tracks only the field being edited, even though both fields'
                        // values were written.
                        lastvalue = Tb_Temperature_DecShowPlace.Text;
                        }
                        finally
                        {
                        System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // Out-of-range values such as 3 or -1 land here. The shared register is
                        // not written, so the other field's earlier value also stays as it was on
                        // the controller.
                        string message = "Only number (0 -> 2)";
                        string caption = "Only number (0 -> 2)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        this.Tb_Temperature_DecShowPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                this.Tb_Temperature_DecShowPlace.Text = lastvalue;
            }
        }

        private void Tb_Temperature_DecShowPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_DecShowPlace.Text) <= 2 && Convert.ToDouble(Tb_Temperature_DecShowPlace.Text) >= 0))
                {
                    System.Threading.Monitor.Enter(this);
                    try
                    {
                    // Focus loss repeats the packing, so the combined word is sent again each time
                    // the show-place field is left.
                    short show = (short)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecShowPlace.Text));
                    short set = (short)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecSetPlace.Text));
                    Int64 value = Convert.ToInt16(set << 8) +  Convert.ToInt16(show);
                    SetValue(value, decplaces1);
                    lastvalue = Tb_Temperature_DecShowPlace.Text;
                    }
                    finally
                    {
                    System.Threading.Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (0 -> 2)";
                    string caption = "Only number (0 -> 2)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    this.Tb_Temperature_DecShowPlace.Text = lastvalue;
                }

            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                this.Tb_Temperature_DecShowPlace.Text = lastvalue;
            }
        }

        private void Tb_Temperature_DecSetPlace_Enter(object sender, EventArgs e)
        {
            // This snapshot belongs to the set-place field. It is overwritten as soon as any other
            // text box is entered.
            lastvalue = Tb_Temperature_DecSetPlace.Text;
        }

        /// <summary>
        /// This mirrors the show-place handler: it validates its own field and then packs both
        /// fields into decplaces1.
        /// </summary>
        private void Tb_Temperature_DecSetPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_Temperature_DecSetPlace.Text) <= 2 && Convert.ToDouble(Tb_Temperature_DecSetPlace.Text) >= 0))
                    {
                        System.Threading.Monitor.Enter(this);
                        try
                        {
                        // Here the show-place value comes from the other box, so its text is not
                        // range-checked before packing. A large show value such as 40000 makes
                        // Convert.ToInt16 throw, and the catch restores this field.
                        short show = (short)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecShowPlace.Text));
                        short set = (short)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecSetPlace.Text));
                        // For example, set 0 and show 1 give 1, and set 2 and show 1 give 513.
                        Int64 value = Convert.ToInt16(set << 8) + Convert.ToInt16(show);
                        SetValue(value, decplaces1);
                        lastvalue = Tb_Temperature_DecSetPlace.Text;
                        }
                        finally
                        {
                        System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (0 -> 2)";
                        string caption = "Only number (0 -> 2)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        this.Tb_Temperature_DecSetPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                this.Tb_Temperature_DecSetPlace.Text = lastvalue;
            }
        }

        private void Tb_Temperature_DecSetPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_DecSetPlace.Text) <= 2 && Convert.ToDouble(Tb_Temperature_DecSetPlace.Text) >= 0))
                {
                    System.Threading.Monitor.Enter(this);
                    try
                    {
                    short show = (short)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecShowPlace.Text));
                    short set = (short)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecSetPlace.Text));
                    Int64 value = Convert.ToInt16(set << 8) + Convert.ToInt16(show);
                    // The set-place Leave writes the same packed word to decplaces1 as its KeyDown
                    // handler does.
                    SetValue(value, decplaces1);
                    lastvalue = Tb_Temperature_DecSetPlace.Text;
                    }
                    finally
                    {
                    System.Threading.Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (0 -> 2)";
                    string caption = "Only number (0 -> 2)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    this.Tb_Temperature_DecSetPlace.Text = lastvalue;
                }

            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                this.Tb_Temperature_DecSetPlace.Text = lastvalue;
            }
        }

        private void Tb_Temperature_SetTemp_Min_Enter(object sender, EventArgs e)
        {
            // The minimum field saves its focus-entry text into the shared lastvalue like the
            // other boxes.
            lastvalue = Tb_Temperature_SetTemp_Min.Text;
        }

        private void Tb_Temperature_SetTemp_Min_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) <= -200))
                    {
                        System.Threading.Monitor.Enter(this);
                        // The minimum temperature uses the same scaling, so 5 becomes 500.
                        Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) * 100);
                        // mintemp receives the scaled value under the same range as the setpoints.
                        // Nothing here compares it with the setpoint or the day and night values.
                        SetValue(value, mintemp);
                        lastvalue = Tb_Temperature_SetTemp_Min.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        this.Tb_Temperature_SetTemp_Min.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                this.Tb_Temperature_SetTemp_Min.Text = lastvalue;
            }
        }

        private void Tb_Temperature_SetTemp_Min_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) <= -200))
                {
                    System.Threading.Monitor.Enter(this);
                    Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) * 100);
                    // Focus loss sends the minimum temperature with the same scaling and range
                    // test as Return.
                    SetValue(value, mintemp);
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    this.Tb_Temperature_SetTemp_Min.Text = lastvalue;
                }

            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                this.Tb_Temperature_SetTemp_Min.Text = lastvalue;
            }
        }

        private void Tb_Temperature_SetTemp_Max_Enter(object sender, EventArgs e)
        {
            // Only the focus-entry snapshot is taken for the maximum field.
            lastvalue = Tb_Temperature_SetTemp_Max.Text;
        }

    }
}
