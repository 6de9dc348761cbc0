/*
 * Handles one device form's events, passing values between its controls and the device through the
 * driver. When the inner tab changes, the form registers six register groups one after another,
 * updates the shared status item and reads it each time, then loads the values into the local and
 * remote symbol displays. When a symbol is toggled, the form writes the panel's registers back
 * through SetValue. Menu items open other windows, resize the form, or hand off to helpers.
 * Temperature and decimal place boxes are checked on Return or when focus leaves, scaled, written
 * under a lock on the form, and put back to the shared lastvalue text when the entry is bad.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Drawing;
using System.Threading;
using System.Runtime;
using System.Diagnostics;
using System.Net.NetworkInformation;
using ESG.Graphs.Implementation.Base;
using System.Timers;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;

namespace Caldelio
{
    public partial class FormUIxxx_fw_0206 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Reloads both symbol displays from the device whenever the inner tab changes. Each block
        /// registers one register group, updates the status item, then reads it. Reordering these
        /// calls would make a read come back from a different group.
        /// </summary>
        private void tabControl2_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            // Only indexes 1 and 0 are handled, so any other inner tab leaves both displays as
            // they were. Both branches run the same six register-update-read steps in the same
            // order.
            if (tabControl2.SelectedIndex == 1)
            {
                // Register and update before the read below, because mStatus is read right after
                // this update.
                CreateAndRegisterVariables(remotelocalsymbols0);
                // The same mStatusItem and mStatus pair is reused for all six groups, so each read
                // depends on the registration made just before it.
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes attribute;
                // Example: a read of 5 (bits 0 and 2) makes only those two local symbols
                // selectable and lights the same two symbols on the remote display.
                Int64 mValue22 = mStatus.GetInt64(ValueSelection.Final, out attribute, ValueTransformation.None);

                // The local display uses the remote/local register as its allow mask. The remote
                // display shows the same value as its symbols.
                Display_Display.SymbolRegisterAllow0 = mValue22;
                // 65535 sets all 16 bits, so every remote symbol is enabled.
                Display_Remote.SymbolRegisterAllow0 = 65535;
                Display_Remote.SymbolRegister0 = mValue22;

                // The second remote/local group fills the index 1 properties with the same
                // mask-and-mirror pattern.
                CreateAndRegisterVariables(remotelocalsymbols1);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes attribute1;
                Int64 mValue222 = mStatus.GetInt64(ValueSelection.Final, out attribute1, ValueTransformation.None);

                Display_Display.SymbolRegisterAllow1 = mValue222;
                Display_Remote.SymbolRegisterAllow1 = 65535;
                Display_Remote.SymbolRegister1 = mValue222;

                // The third remote/local group fills index 2 the same way.
                CreateAndRegisterVariables(remotelocalsymbols2);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes attribute3;
                Int64 mValue223 = mStatus.GetInt64(ValueSelection.Final, out attribute3, ValueTransformation.None);

                Display_Display.SymbolRegisterAllow2 = mValue223;
                Display_Remote.SymbolRegisterAllow2 = 65535;
                Display_Remote.SymbolRegister2 = mValue223;

                // The display groups from here on set only the local display's symbols and never
                // an allow mask, so the masks set above stay in force.
                CreateAndRegisterVariables(displaysymbols0);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes attribute6;
                Int64 mValue226 = mStatus.GetInt64(ValueSelection.Final, out attribute6, ValueTransformation.None);

                Display_Display.SymbolRegister0 = mValue226;

                // The local display symbols for index 1 come from their own group, separate from
                // the remote/local mask for the same index.
                CreateAndRegisterVariables(displaysymbols1);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes attribute7;
                Int64 mValue227 = mStatus.GetInt64(ValueSelection.Final, out attribute7, ValueTransformation.None);

                Display_Display.SymbolRegister1 = mValue227;

                CreateAndRegisterVariables(displaysymbols2);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes attribute8;
                Int64 mValue228 = mStatus.GetInt64(ValueSelection.Final, out attribute8, ValueTransformation.None);

                Display_Display.SymbolRegister2 = mValue228;

                // Only this branch forces a repaint of both displays.
                Display_Display.Refresh();
                // Refresh invalidates the control and repaints it at once, without waiting for the
                // next paint message.
                Display_Remote.Refresh();
            }

            else if (tabControl2.SelectedIndex == 0)
            {
                // Same sequence as the other tab, without the explicit repaint at the end.
                CreateAndRegisterVariables(remotelocalsymbols0);
                // The locals have different names, but the values and their targets match the
                // index 1 branch exactly.
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes attribute2;
                Int64 mValue2 = mStatus.GetInt64(ValueSelection.Final, out attribute2, ValueTransformation.None);

                Display_Display.SymbolRegisterAllow0 = mValue2;
                Display_Remote.SymbolRegisterAllow0 = 65535;
                Display_Remote.SymbolRegister0 = mValue2;

                CreateAndRegisterVariables(remotelocalsymbols1);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes attribute21;
                Int64 mValue21 = mStatus.GetInt64(ValueSelection.Final, out attribute21, ValueTransformation.None);

                Display_Display.SymbolRegisterAllow1 = mValue21;
                Display_Remote.SymbolRegisterAllow1 = 65535;
                Display_Remote.SymbolRegister1 = mValue21;

                CreateAndRegisterVariables(remotelocalsymbols2);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes attribute23;
                Int64 mValue23 = mStatus.GetInt64(ValueSelection.Final, out attribute23, ValueTransformation.None);

                Display_Display.SymbolRegisterAllow2 = mValue23;
                Display_Remote.SymbolRegisterAllow2 = 65535;
                Display_Remote.SymbolRegister2 = mValue23;

                // As in the other branch, only SymbolRegister is set from the display groups, and
                // the allow masks come from the remote/local groups above.
                CreateAndRegisterVariables(displaysymbols0);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes attribute26;
                Int64 mValue26 = mStatus.GetInt64(ValueSelection.Final, out attribute26, ValueTransformation.None);

                Display_Display.SymbolRegister0 = mValue26;

                CreateAndRegisterVariables(displaysymbols1);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes attribute27;
                Int64 mValue27 = mStatus.GetInt64(ValueSelection.Final, out attribute27, ValueTransformation.None);

                Display_Display.SymbolRegister1 = mValue27;

                CreateAndRegisterVariables(displaysymbols2);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes attribute28;
                Int64 mValue28 = mStatus.GetInt64(ValueSelection.Final, out attribute28, ValueTransformation.None);

                Display_Display.SymbolRegister2 = mValue28;
            }
        }

        /// <summary>
        /// Writes the three local display symbol registers back to the device when the user toggles
        /// a symbol. Register 0 goes to address 73, register 1 to 74 and register 2 to 75.
        /// </summary>
        private void display_V22_SymbolRegisterChange(object sender, EventArgs e)
        {
            // Any change rewrites all three registers, in the order 0, 1, 2, including the ones
            // whose values did not change.
            SetValue(Display_Display.SymbolRegister0, displaysymbols0);
            SetValue(Display_Display.SymbolRegister1, displaysymbols1);
            SetValue(Display_Display.SymbolRegister2, displaysymbols2);
        }

        /// <summary>
        /// Writes the remote symbol registers back to addresses 70 to 72.
        /// </summary>
        private void display_V21_SymbolRegisterChange(object sender, EventArgs e)
        {
            // As with the local display, all three remote registers are sent on any change.
            SetValue(Display_Remote.SymbolRegister0, remotelocalsymbols0);
            SetValue(Display_Remote.SymbolRegister1, remotelocalsymbols1);
            // Only the low 8 bits of the third register are sent. For example, 0x1234 is written
            // as 0x34.
            SetValue(Display_Remote.SymbolRegister2 & 0xFF, remotelocalsymbols2);
        }

        /// <summary>
        /// Each remote panel writes its three symbol registers to the addresses held in its own
        /// fields.
        /// </summary>
        private void display_Remote0_SymbolRegisterChange(object sender, EventArgs e)
        {
            SetValue(display_Remote0.SymbolRegister0, remote0symbols0);
            SetValue(display_Remote0.SymbolRegister1, remote0symbols1);
            // Unlike the remote/local panel, this panel sends its third register in full, with no
            // 8-bit mask.
            SetValue(display_Remote0.SymbolRegister2, remote0symbols2);
        }

        /// <summary>
        /// Same three writes as panel 0, sent to panel 1's own address fields.
        /// </summary>
        private void display_Remote1_SymbolRegisterChange(object sender, EventArgs e)
        {
            SetValue(display_Remote1.SymbolRegister0, remote1symbols0);
            SetValue(display_Remote1.SymbolRegister1, remote1symbols1);
            SetValue(display_Remote1.SymbolRegister2, remote1symbols2);
        }

        /// <summary>
        /// Panel 2 follows the same pattern as panel 0, with its own address fields.
        /// </summary>
        private void display_Remote2_SymbolRegisterChange(object sender, EventArgs e)
        {
            SetValue(display_Remote2.SymbolRegister0, remote2symbols0);
            SetValue(display_Remote2.SymbolRegister1, remote2symbols1);
            SetValue(display_Remote2.SymbolRegister2, remote2symbols2);
        }

        /// <summary>
        /// Panel 3 follows the same pattern as panel 0, with its own address fields.
        /// </summary>
        private void display_Remote3_SymbolRegisterChange(object sender, EventArgs e)
        {
            SetValue(display_Remote3.SymbolRegister0, remote3symbols0);
            SetValue(display_Remote3.SymbolRegister1, remote3symbols1);
            SetValue(display_Remote3.SymbolRegister2, remote3symbols2);
        }

        /// <summary>
        /// Panel 4 follows the same pattern as panel 0, with its own address fields.
        /// </summary>
        private void display_Remote4_SymbolRegisterChange(object sender, EventArgs e)
        {
            SetValue(display_Remote4.SymbolRegister0, remote4symbols0);
            SetValue(display_Remote4.SymbolRegister1, remote4symbols1);
            SetValue(display_Remote4.SymbolRegister2, remote4symbols2);
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Close raises the form's closing events, and a handler there can still cancel it.
            Close();
        }

        private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the register list for this module. The last argument false selects the create
            // mode, and openSetting passes true.
            FormRegisterList FRL = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluUI, channel, false);
            // Show is non-modal, so each click opens another independent register list while this
            // form stays usable.
            FRL.Show();
        }

        private void graphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each click creates a new graph window and shows it non-modally. Nothing here keeps a
            // reference to it.
            graph_demo.FormGraph FG = new graph_demo.FormGraph();
            FG.Show();
        }

        private void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // writealltoeeprom does all the work. This handler adds no check or confirmation of
            // its own.
            writealltoeeprom();
        }

        private void initializationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Enlarging the maximum size first lets the form grow to show the initialization area.
            // Setting the size alone would be clamped by the old maximum.
            this.MaximumSize = new Size(780, 578);
            // This path sets a width of 780 directly, while PbMaxSize_Click asks ChangeFormSize
            // for 765.
            this.Size = new Size(780, 578);
        }

        private void closeInitializationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The maximum is shrunk to 465 here, so the form cannot be dragged back open to the
            // initialization area.
            this.MaximumSize = new Size(780, 465);
            // Lowering MaximumSize below the current height already shrinks the form, and the Size
            // call then fixes it at exactly 780 by 465.
            this.Size = new Size(780, 465);
        }

        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same register list as the create menu, but with true as the last argument, which is
            // the open mode.
            FormRegisterList FRL = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluUI, channel, true);
            FRL.Show();
        }

        private void webSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the address stored for this channel in the default browser over plain http.
            System.Diagnostics.Process.Start("http://" + FormMain.COMCHANNEL[channel, 1]);
        }

        private void timeScheduleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // TimeSchedule does the work, and the menu item only routes to it.
            TimeSchedule();
        }

        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Reads the settings again, then reruns the tab handler so the controls show the new
            // values.
            readsettings();
            // Calling the handler directly passes it the menu click's sender and args, not those
            // of tabControl1.
            tabControl1_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// Expands the form. Only the service user gets the taller layout with the initialization
        /// group.
        /// </summary>
        private void PbMaxSize_Click(object sender, EventArgs e)
        {
            // Starts from the normal 765 by 470 layout with the initialization group hidden. The
            // service check below may then enlarge it.
            ChangeFormSize(765, 470);
            // Swapping the two buttons' visibility keeps exactly one of them shown, so the next
            // click collapses the form.
            PbMaxSize.Visible = false;
            PbMinSize.Visible = true;
            GbInitialization.Visible = false;

            // This overrides the 470 height set above, so the order of these two calls matters.
            if (FormMain.programuser == "service")
            {
                // Example: for programuser "service" the form ends at 765 by 590 with the group
                // visible, and for any other value it stays at 765 by 470 with the group hidden.
                // The == comparison is exact and case-sensitive.
                ChangeFormSize(765, 590);
                GbInitialization.Visible = true;
            }
        }

        /// <summary>
        /// Collapses the form to the narrow view and hides initialization for every user.
        /// </summary>
        private void PbMinSize_Click(object sender, EventArgs e)
        {
            // A width of 310 gives the narrow view. The height stays 470 for every user, including
            // service.
            ChangeFormSize(310, 470);
            GbInitialization.Visible = false;
            PbMinSize.Visible = false;
            PbMaxSize.Visible = true;
        }

        private void BtSynchronize_Click(object sender, EventArgs e)
        {
            // Passes straight to TimeSynchronize with no check of its own.
            TimeSynchronize();
        }

        private void BTRelay1_Click(object sender, EventArgs e)
        {
            // Relays are numbered from 1 in the call to SetRelayValue.
            SetRelayValue(1);
        }

        private void BtRelay2_Click(object sender, EventArgs e)
        {
            // The second relay takes the same path as relay 1.
            SetRelayValue(2);
        }

        private void BtRelay3_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Remembers the text on entry so an invalid entry can be put back.
        /// </summary>
        private void Tb_Temperature_SetTemp_Enter(object sender, EventArgs e)
        {
            // lastvalue is one field shared by every text box in this form, so it holds the text
            // of whichever box was entered or committed last. The restores below rely on focus
            // having entered this box first.
            lastvalue = Tb_Temperature_SetTemp.Text;
        }

        /// <summary>
        /// Commits the set temperature on Return only. Other keys just edit the text.
        /// </summary>
        private void Tb_Temperature_SetTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Other keys skip parsing entirely, so typing partial text never shows the error
                // box.
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts a value only when exactly one comparison holds. That means values
                    // above -200 and up to 199.99. Both -200 itself and 200 are refused.
                    if (Convert.ToDouble(Tb_Temperature_SetTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetTemp.Text) <= -200)
                    {
                        // The lock is taken on the form instance, so other code that locks this
                        // form waits while the value is sent. Monitor is reentrant, so the same
                        // thread can take it again.
                        Monitor.Enter(this);

                        try
                        {
                        // Sent as hundredths of a degree. For example, 21.5 is sent as 2150 and
                        // -5.25 as -525. Convert.ToInt64 rounds to the nearest whole number.
                        Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTemp.Text) * 100);
                        // Example: 0.29 * 100 is 28.999999999999996 in double arithmetic and
                        // rounds to 29, so the rounding in Convert.ToInt64 keeps such entries
                        // exact.
                        SetValue(value, settemp);
                        // The accepted text becomes the restore value for the next bad entry.
                        lastvalue = Tb_Temperature_SetTemp.Text;

                        }
                        finally
                        {
                            // The finally releases the lock even if SetValue throws. The exception
                            // then reaches the outer catch, which shows the number message and
                            // puts the text back.
                            Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // The same text serves as both the message and the caption.
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(message, caption, buttons);
                        // Puts back the text saved on Enter or by the last successful commit,
                        // taken from the shared lastvalue.
                        Tb_Temperature_SetTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception bb)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leaving the box commits the value the same way Return does, so a value is written even
        /// without pressing Return.
        /// </summary>
        private void Tb_Temperature_SetTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                // This runs on every focus loss, so pressing Return and then leaving sends the
                // same value twice.
                if (Convert.ToDouble(Tb_Temperature_SetTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetTemp.Text) <= -200)
                {
                    // This is the same lock on the form as the Return path.
                    Monitor.Enter(this);

                    // Example: -199.99 passes the range test and is sent as -19999.
                    Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTemp.Text) * 100);
                    SetValue(value, settemp);
                    // Saving the committed text means a later bad entry in this box puts this
                    // value back.
                    lastvalue = Tb_Temperature_SetTemp.Text;

                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);
                    // After a bad entry the box shows lastvalue, which the next Return or focus
                    // loss can then commit.
                    Tb_Temperature_SetTemp.Text = lastvalue;
                }
            }
            catch (Exception bb)
            {
                // Parse failures land here and put the text back the same way as values out of
                // range.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetTemp.Text = lastvalue;
            }
        }

        // Denni teplota
        private void Tb_Temperature_SetDayTemp_Enter(object sender, EventArgs e)
        {
            // This writes the same shared lastvalue field as the other boxes.
            lastvalue = Tb_Temperature_SetDayTemp.Text;
        }

        /// <summary>
        /// Day temperature follows the same range, scaling and restore rules as the set
        /// temperature.
        /// </summary>
        private void Tb_Temperature_SetDayTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Same exclusive test as the set temperature: -200 is refused and -199.5 is
                    // accepted.
                    if (Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) <= -200)
                    {
                        Monitor.Enter(this);

                        // Example: 18.25 becomes 1825.
                        Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) * 100);
                        // Only the target differs from the set temperature path: setdaytemp
                        // instead of settemp.
                        SetValue(value, setdaytemp);
                        lastvalue = Tb_Temperature_SetDayTemp.Text;

                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(message, caption, buttons);
                        // The restored text may have been saved by another box if focus did not
                        // pass through this box's Enter handler.
                        Tb_Temperature_SetDayTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception bb)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDayTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Commits the day temperature on focus loss using the same rules.
        /// </summary>
        private void Tb_Temperature_SetDayTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                // Focus loss applies the same exclusive range test to the day temperature.
                if (Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) <= -200)
                {
                    Monitor.Enter(this);

                    Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) * 100);
                    // Writes the day register again, even when Return has just committed the same
                    // text.
                    SetValue(value, setdaytemp);
                    lastvalue = Tb_Temperature_SetDayTemp.Text;

                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetDayTemp.Text = lastvalue;
                }
            }
            catch (Exception bb)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDayTemp.Text = lastvalue;
            }
        }

        // Nocni teplota
        private void Tb_Temperature_SetNightTemp_Enter(object sender, EventArgs e)
        {
            // Night temperature keeps its restore text in the same shared field.
            lastvalue = Tb_Temperature_SetNightTemp.Text;
        }

        /// <summary>
        /// Night temperature follows the same range, scaling and restore rules.
        /// </summary>
        private void Tb_Temperature_SetNightTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Same exclusive test: 199.99 is accepted and 200 is refused.
                    if (Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) <= -200)
                    {
                        Monitor.Enter(this);

                        Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) * 100);
                        // Example: -3.5 is sent as -350 to setnighttemp.
                        SetValue(value, setnighttemp);
                        lastvalue = Tb_Temperature_SetNightTemp.Text;

                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_SetNightTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception bb)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetNightTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Commits the night temperature on focus loss using the same rules.
        /// </summary>
        private void Tb_Temperature_SetNightTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                // Focus loss commits the night temperature with the same range test as Return.
                if (Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) <= -200)
                {
                    Monitor.Enter(this);

                    Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) * 100);
                    // This is the same scaled write as the Return path, so leaving after Return
                    // writes twice.
                    SetValue(value, setnighttemp);
                    lastvalue = Tb_Temperature_SetNightTemp.Text;

                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetNightTemp.Text = lastvalue;
                }
            }
            catch (Exception bb)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetNightTemp.Text = lastvalue;
            }
        }

        // Pocet desatinnch miest zobrazenie
        private void Tb_Temperature_DecShowPlace_Enter(object sender, EventArgs e)
        {
            // The decimal places boxes also save into the shared lastvalue.
            lastvalue = Tb_Temperature_DecShowPlace.Text;
        }

        /// <summary>
        /// Both decimal place fields share one register. The set places go in the high byte and the
        /// shown places in the low byte, so both boxes are read on every write.
        /// </summary>
        private void Tb_Temperature_DecShowPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // This check uses the range 0 to 2.
                    if ((Convert.ToDouble(Tb_Temperature_DecShowPlace.Text) >= 0) && (Convert.ToDouble(Tb_Temperature_DecShowPlace.Text) <= 0x02))
                    {
                        // The lock covers both box reads and the write, so the packed pair is sent
                        // as one value.
                        Monitor.Enter(this);

                        try
                        {
                        // Any fractional part is rounded away before packing.
                        short aa = (short)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecShowPlace.Text));
                        // The set places box is read too, so its current text is packed even
                        // though this handler checked only the show box.
                        short vlastnost = (short)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecSetPlace.Text));
                        // Example: set places 2 and show places 1 give (2 << 8) + 1 = 513. An
                        // empty or non-numeric other box throws here, and the catch restores this
                        // box.
                        Int64 value = Convert.ToInt16(vlastnost << 8) + Convert.ToInt16(aa);

                        // Writes the packed pair to decplaces1, the one register both boxes share.
                        SetValue(value, decplaces1);
                        lastvalue = Tb_Temperature_DecShowPlace.Text;

                        }
                        finally
                        {
                            // The finally releases the lock even when packing or SetValue throws,
                            // before the outer catch runs.
                            Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // The message and caption carry the same 0 to 2 hint.
                        string message = "Only number (0 -> 2)";
                        string caption = "Only number (0 -> 2)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(message, caption, buttons);
                        // A value out of range puts back lastvalue without writing anything.
                        Tb_Temperature_DecShowPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception bb)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                // An empty or non-numeric show box also lands here.
                Tb_Temperature_DecShowPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Commits the packed decimal places when focus leaves, with the same packing as above.
        /// </summary>
        private void Tb_Temperature_DecShowPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                // Fractional entries pass this test. For example, 1.5 is within 0 to 2 and then
                // rounds to the even neighbour 2, and 0.5 rounds to 0.
                if ((Convert.ToDouble(Tb_Temperature_DecShowPlace.Text) >= 0) && (Convert.ToDouble(Tb_Temperature_DecShowPlace.Text) <= 0x02))
                {
                    Monitor.Enter(this);
                    try
                    {

                    // Rounds the show places to a whole number, the same way as the Return path.
                    short aa = (short)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecShowPlace.Text));
                    short vlastnost = (short)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecSetPlace.Text));
                    // Example: if the set box holds 200, 200 << 8 is 51200, which does not fit in
                    // Int16. Convert.ToInt16 throws, and the catch puts this box back without
                    // writing.
                    Int64 value = Convert.ToInt16(vlastnost << 8) + Convert.ToInt16(aa);

                    SetValue(value, decplaces1);
                    // Only a successful write updates the restore text.
                    lastvalue = Tb_Temperature_DecShowPlace.Text;

                    }
                    finally
                    {
                    // The lock is released here even when the packing throws.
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
                    Tb_Temperature_DecShowPlace.Text = lastvalue;
                }
            }
            catch (Exception bb)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_DecShowPlace.Text = lastvalue;
            }
        }

        // Pocet desatinnch miest nastavenie
        private void Tb_Temperature_DecSetPlace_Enter(object sender, EventArgs e)
        {
            // Entering the set places box overwrites the shared restore text.
            lastvalue = Tb_Temperature_DecSetPlace.Text;
        }

        /// <summary>
        /// The set places check takes the range 0 to 2.
        /// </summary>
        private void Tb_Temperature_DecSetPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Example: 2 passes and 3 is refused.
                    if (Convert.ToDouble(Tb_Temperature_DecSetPlace.Text) >= 0 && Convert.ToDouble(Tb_Temperature_DecSetPlace.Text) <= 2)
                    {
                        // This is the same lock on the form as the other decimal place writes.
                        Monitor.Enter(this);
                        try
                        {

                        // The show box is read without its own range check. Only this box's range
                        // was tested above.
                        short aa = (short)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecShowPlace.Text));
                        short vlastnost = (short)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecSetPlace.Text));
                        // Same packing as the show places field, with this box in the high byte.
                        Int64 value = Convert.ToInt16(vlastnost << 8) + Convert.ToInt16(aa);

                        // Both boxes write the same decplaces1 register, so the last commit from
                        // either box decides the stored pair.
                        SetValue(value, decplaces1);
                        // The restore text becomes this box's accepted entry.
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

                        result = MessageBox.Show(message, caption, buttons);
                        // A value out of range puts back lastvalue without sending anything.
                        Tb_Temperature_DecSetPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception bb)
            {
                // Parse failures in either box land here, because both boxes are read inside the
                // try.
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 29)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_DecSetPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Commits the packed decimal places on focus loss.
        /// </summary>
        private void Tb_Temperature_DecSetPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                // Focus loss uses the same 0 to 2 test as Return.
                if (Convert.ToDouble(Tb_Temperature_DecSetPlace.Text) >= 0 && Convert.ToDouble(Tb_Temperature_DecSetPlace.Text) <= 2)
                {
                    Monitor.Enter(this);
                    try
                    {

                    // The show places text is read here too, so an invalid show box makes this
                    // commit fail.
                    short aa = (short)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecShowPlace.Text));
                    short vlastnost = (short)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecSetPlace.Text));
                    // Example: set places 1 and show places 2 give 256 + 2 = 258.
                    Int64 value = Convert.ToInt16(vlastnost << 8) + Convert.ToInt16(aa);

                    // This writes to the same shared register as the show places handlers.
                    SetValue(value, decplaces1);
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

                    result = MessageBox.Show(message, caption, buttons);
                    // Puts back the shared restore text after a refused value.
                    Tb_Temperature_DecSetPlace.Text = lastvalue;
                }
            }
            catch (Exception bb)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 29)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_DecSetPlace.Text = lastvalue;
            }
        }

        // Minimalni teplota
        private void Tb_Temperature_SetTemp_Min_Enter(object sender, EventArgs e)
        {
            // Minimum temperature uses the same shared restore field.
            lastvalue = Tb_Temperature_SetTemp_Min.Text;
        }

        /// <summary>
        /// Minimum temperature follows the same range and scaling. Example: 5 is sent as 500.
        /// </summary>
        private void Tb_Temperature_SetTemp_Min_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only Return commits here, and other keys leave the text untouched.
                if (e.KeyCode == Keys.Return)
                {
                    // Same exclusive test: values above -200 and up to 199.99 pass.
                    if (Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) <= -200)
                    {
                        Monitor.Enter(this);

                        // Example: -12.5 is sent as -1250.
                        Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) * 100);
                        // lastvalue is not updated here, so a later bad entry restores the text
                        // from when the box was entered.
                        SetValue(value, mintemp);

                        Monitor.Exit(this);
                    }
                    else
                    {
                        // The message and caption use the same range hint as the other temperature
                        // boxes.
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_SetTemp_Min.Text = lastvalue;
                    }
                }
            }
            catch (Exception bb)
            {
                // A parse failure puts back the text from when the box was entered, because this
                // path never updates lastvalue.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetTemp_Min.Text = lastvalue;
            }
        }
    }
}
