/*
 * Event handlers for this form connect its controls to register variables through mDriver, mStatus
 * and SetValue. Selecting a tab in tabControl2 reads six symbol variables one after another and
 * copies each value into the Display_Display and Display_Remote controls. Each
 * SymbolRegisterChange event writes a display's registers back to the matching variables. The
 * temperature and decimal-place text boxes check their text, convert it to an integer and write it
 * with SetValue. On bad input a box goes back to lastvalue, a single field that every box's Enter
 * handler overwrites. Menu items and picture buttons open child forms, resize the form or call
 * helper routines.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using System.ComponentModel.Design;
using System.Threading;
using ESG.Graphs.Implementation;
using Display_V2;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using static Caldelio.FormMain;

namespace Caldelio
{
    public partial class FormUIxxx_fw_0205 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Only tab indexes 1 and 0 do anything. Both take the same six readings, and only index 1
        /// also repaints the two displays afterwards.
        /// </summary>
        private void tabControl2_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            if (tabControl2.SelectedIndex == 1)
            {
                // Every reading is the same three steps in this order: register the symbol
                // variable, update mStatusItem through mDriver, then read mStatus as Int64. The
                // value read is treated as that variable's value, so the steps for one variable
                // must finish before the next variable is registered.
                CreateAndRegisterVariables(remotelocalsymbols0);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes attrs;
                // The attrs out value is received on every read but never used. Only the returned
                // long goes into the display registers.
                long returnValue = mStatus.GetInt64(ValueSelection.OriginalValue, out attrs, ValueTransformation.PhysicalZeroScaling);
                // A remote-local value has two uses: it sets Display_Display's Allow register and
                // the matching Display_Remote symbol register.
                Display_Display.SymbolRegisterAllow0 = returnValue;
                // 65535 is 0xFFFF, which sets all 16 bits. Display_Remote's Allow registers are
                // always fully set, whatever the device returns.
                Display_Remote.SymbolRegisterAllow0 = 65535;
                Display_Remote.SymbolRegister0 = returnValue;
                CreateAndRegisterVariables(remotelocalsymbols1);
                mDriver.UpdateItem(mStatusItem);
                returnValue = mStatus.GetInt64(ValueSelection.OriginalValue, out attrs, ValueTransformation.PhysicalZeroScaling);
                Display_Display.SymbolRegisterAllow1 = returnValue;
                Display_Remote.SymbolRegisterAllow1 = 65535;
                Display_Remote.SymbolRegister1 = returnValue;
                // remotelocalsymbols2 is read the same way. Its value is masked to its low 8 bits
                // only when Display_Remote writes it back, in display_V21_SymbolRegisterChange.
                CreateAndRegisterVariables(remotelocalsymbols2);
                mDriver.UpdateItem(mStatusItem);
                returnValue = mStatus.GetInt64(ValueSelection.OriginalValue, out attrs, ValueTransformation.PhysicalZeroScaling);
                Display_Display.SymbolRegisterAllow2 = returnValue;
                Display_Remote.SymbolRegisterAllow2 = 65535;
                Display_Remote.SymbolRegister2 = returnValue;
                // The three displaysymbols readings only fill Display_Display's symbol registers.
                // Display_Remote does not receive them.
                CreateAndRegisterVariables(displaysymbols0);
                mDriver.UpdateItem(mStatusItem);
                returnValue = mStatus.GetInt64(ValueSelection.OriginalValue, out attrs, ValueTransformation.PhysicalZeroScaling);
                Display_Display.SymbolRegister0 = returnValue;
                CreateAndRegisterVariables(displaysymbols1);
                mDriver.UpdateItem(mStatusItem);
                returnValue = mStatus.GetInt64(ValueSelection.OriginalValue, out attrs, ValueTransformation.PhysicalZeroScaling);
                Display_Display.SymbolRegister1 = returnValue;
                CreateAndRegisterVariables(displaysymbols2);
                mDriver.UpdateItem(mStatusItem);
                returnValue = mStatus.GetInt64(ValueSelection.OriginalValue, out attrs, ValueTransformation.PhysicalZeroScaling);
                Display_Display.SymbolRegister2 = returnValue;
                // Both controls are repainted only after all six registers are set, so neither one
                // shows a mix of old and new values.
                Display_Display.Refresh();
                Display_Remote.Refresh();
            }
            else if (tabControl2.SelectedIndex == 0)
            {
                // Same sequence as index 1 without the final Refresh calls, so repainting is left
                // to the controls themselves.
                CreateAndRegisterVariables(remotelocalsymbols0);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes attrs;
                long returnValue = mStatus.GetInt64(ValueSelection.OriginalValue, out attrs, ValueTransformation.PhysicalZeroScaling);
                Display_Display.SymbolRegisterAllow0 = returnValue;
                Display_Remote.SymbolRegisterAllow0 = 65535;
                Display_Remote.SymbolRegister0 = returnValue;
                CreateAndRegisterVariables(remotelocalsymbols1);
                mDriver.UpdateItem(mStatusItem);
                returnValue = mStatus.GetInt64(ValueSelection.OriginalValue, out attrs, ValueTransformation.PhysicalZeroScaling);
                Display_Display.SymbolRegisterAllow1 = returnValue;
                Display_Remote.SymbolRegisterAllow1 = 65535;
                Display_Remote.SymbolRegister1 = returnValue;
                CreateAndRegisterVariables(remotelocalsymbols2);
                mDriver.UpdateItem(mStatusItem);
                returnValue = mStatus.GetInt64(ValueSelection.OriginalValue, out attrs, ValueTransformation.PhysicalZeroScaling);
                Display_Display.SymbolRegisterAllow2 = returnValue;
                Display_Remote.SymbolRegisterAllow2 = 65535;
                Display_Remote.SymbolRegister2 = returnValue;
                CreateAndRegisterVariables(displaysymbols0);
                mDriver.UpdateItem(mStatusItem);
                returnValue = mStatus.GetInt64(ValueSelection.OriginalValue, out attrs, ValueTransformation.PhysicalZeroScaling);
                Display_Display.SymbolRegister0 = returnValue;
                CreateAndRegisterVariables(displaysymbols1);
                mDriver.UpdateItem(mStatusItem);
                returnValue = mStatus.GetInt64(ValueSelection.OriginalValue, out attrs, ValueTransformation.PhysicalZeroScaling);
                Display_Display.SymbolRegister1 = returnValue;
                CreateAndRegisterVariables(displaysymbols2);
                mDriver.UpdateItem(mStatusItem);
                returnValue = mStatus.GetInt64(ValueSelection.OriginalValue, out attrs, ValueTransformation.PhysicalZeroScaling);
                Display_Display.SymbolRegister2 = returnValue;
            }
        }

        /// <summary>
        /// Runs when Display_Display reports a register change. All three of its symbol registers
        /// are written back to displaysymbols0..2, whichever one changed.
        /// </summary>
        private void display_V22_SymbolRegisterChange(object sender, EventArgs e) //KONECNY UZIVATEL_Display
        {
            SetValue(Display_Display.SymbolRegister0, displaysymbols0);
            SetValue(Display_Display.SymbolRegister1, displaysymbols1);
            SetValue(Display_Display.SymbolRegister2, displaysymbols2);
        }

        /// <summary>
        /// Writes all three Display_Remote registers back to remotelocalsymbols0..2 each time one
        /// of them changes.
        /// </summary>
        private void display_V21_SymbolRegisterChange(object sender, EventArgs e) //REMOTE DISPLAY
        {
            SetValue(Display_Remote.SymbolRegister0, remotelocalsymbols0);
            SetValue(Display_Remote.SymbolRegister1, remotelocalsymbols1);
            // Only the low byte of the third register is sent. For example, 0x1234 (4660) & 255
            // gives 0x34 (52).
            SetValue(Display_Remote.SymbolRegister2 & 255, remotelocalsymbols2);
        }

        /// <summary>
        /// The display_RemoteN handlers follow one pattern. Display N writes its three symbol
        /// registers to remoteNsymbols0..2 in order, and sender and e are ignored.
        /// </summary>
        private void display_Remote0_SymbolRegisterChange(object sender, EventArgs e)//SYMBOLS REMOTE
        {
            SetValue(display_Remote0.SymbolRegister0, remote0symbols0);
            SetValue(display_Remote0.SymbolRegister1, remote0symbols1);
            SetValue(display_Remote0.SymbolRegister2, remote0symbols2);
        }

        /// <summary>
        /// Same pattern for display_Remote1 and the remote1symbols variables.
        /// </summary>
        private void display_Remote1_SymbolRegisterChange(object sender, EventArgs e)//SYMBOLS REMOTE
        {
            SetValue(display_Remote1.SymbolRegister0, remote1symbols0);
            SetValue(display_Remote1.SymbolRegister1, remote1symbols1);
            SetValue(display_Remote1.SymbolRegister2, remote1symbols2);
        }

        /// <summary>
        /// Same pattern for display_Remote2 and the remote2symbols variables.
        /// </summary>
        private void display_Remote2_SymbolRegisterChange(object sender, EventArgs e)//SYMBOLS REMOTE
        {
            SetValue(display_Remote2.SymbolRegister0, remote2symbols0);
            SetValue(display_Remote2.SymbolRegister1, remote2symbols1);
            SetValue(display_Remote2.SymbolRegister2, remote2symbols2);
        }

        /// <summary>
        /// Same pattern for display_Remote3 and the remote3symbols variables.
        /// </summary>
        private void display_Remote3_SymbolRegisterChange(object sender, EventArgs e)//SYMBOLS REMOTE
        {
            SetValue(display_Remote3.SymbolRegister0, remote3symbols0);
            SetValue(display_Remote3.SymbolRegister1, remote3symbols1);
            SetValue(display_Remote3.SymbolRegister2, remote3symbols2);
        }

        /// <summary>
        /// Same pattern for display_Remote4 and the remote4symbols variables.
        /// </summary>
        private void display_Remote4_SymbolRegisterChange(object sender, EventArgs e)//SYMBOLS REMOTE
        {
            SetValue(display_Remote4.SymbolRegister0, remote4symbols0);
            SetValue(display_Remote4.SymbolRegister1, remote4symbols1);
            SetValue(display_Remote4.SymbolRegister2, remote4symbols2);
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Closing the form raises the usual WinForms closing events, so any FormClosing
            // handlers on this form still run.
            Close();
        }

        private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The register list form gets the transfer form, the module label text, the module
            // address and the channel. The last argument is false here and true in
            // openSettingFileToolStripMenuItem_Click, and that flag is the only difference between
            // the two menu items.
            FormRegisterList frmregs = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluUI, channel, false);
            // Show is modeless, so every click opens another independent register list window.
            frmregs.Show();
        }
        private void graphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens a new, separate graph window on every click. It is given nothing from this
            // form.
            graph_demo.FormGraph frmgraph = new graph_demo.FormGraph();
            frmgraph.Show();
        }

        private void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The whole EEPROM write is left to writealltoeeprom. This handler adds no
            // confirmation or checks.
            writealltoeeprom();
        }

        private void initializationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // MaximumSize is raised before Size. WinForms clamps Size to MaximumSize, so growing
            // to 578 high would fail if the old, smaller maximum were still in force.
            MaximumSize = new Size(780, 578);
            Size = new Size(780, 578);
        }

        private void closeInitializationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Here the maximum is lowered first. That already clamps the form to 465 high before
            // Size is set to the same value.
            MaximumSize = new Size(780, 465);
            Size = new Size(780, 465);
        }

        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormRegisterList frmregs = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluUI, channel, true);
            frmregs.Show();
        }

        private void webSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://" + FormMain.COMCHANNEL[channel, 1]);
        }

        private void timeScheduleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TimeSchedule();
        }

        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Reads the settings again first, then replays tabControl1's selection handler with
            // the same sender and e, so the current tab page reloads from the new data.
            readsettings();
            tabControl1_SelectedIndexChanged(sender, e);
        }

        private void PbMaxSize_Click(object sender, EventArgs e)
        {
            // Starts with the normal wide size, 765×470, and hides the initialization group box.
            ChangeFormSize(765, 470);
            PbMaxSize.Visible = false;
            PbMinSize.Visible = true;
            GbInitialization.Visible = false;
            // Only the "service" user gets the taller 765×590 layout with GbInitialization shown.
            // Any other user keeps 765×470.
            if (FormMain.programuser == "service")
            {
                ChangeFormSize(765, 590);
                GbInitialization.Visible = true;
            }
        }

        private void PbMinSize_Click(object sender, EventArgs e)
        {
            // The compact 310×470 layout always hides the initialization group, whoever the user
            // is. It then swaps which size button is visible.
            ChangeFormSize(310, 470);
            GbInitialization.Visible = false;
            PbMinSize.Visible = false;
            PbMaxSize.Visible = true;
        }

        private void BtSynchronize_Click(object sender, EventArgs e)
        {
            // Clock synchronization is done entirely by TimeSynchronize.
            TimeSynchronize();
        }

        private void BTRelay1_Click(object sender, EventArgs e)
        {
            // The relay number is the only argument. SetRelayValue decides what is written for
            // relay 1 or 2.
            SetRelayValue(1);
        }

        private void BtRelay2_Click(object sender, EventArgs e)
        {
            SetRelayValue(2);
        }

        private void BtRelay3_Click(object sender, EventArgs e)
        {

        }

        private void Tb_Temperature_SetTemp_Enter(object sender, EventArgs e)
        {
            // lastvalue is one field that all these text boxes share. Each Enter handler
            // overwrites it with its own box's current text, so the value it holds belongs to
            // whichever box got focus last.
            lastvalue = Tb_Temperature_SetTemp.Text;
        }

        /// <summary>
        /// Only the Enter key triggers validation and a write. Every other key falls through with
        /// no effect.
        /// </summary>
        private void Tb_Temperature_SetTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // The text is parsed with the current culture, so the decimal separator
                    // follows the system settings. The accepted range is above -200 and at most
                    // 199.99. With & both comparisons are always evaluated, and a parse failure in
                    // either one jumps straight to the catch.
                    if (Convert.ToDouble(Tb_Temperature_SetTemp.Text) <= 199.99 & Convert.ToDouble(Tb_Temperature_SetTemp.Text) > -200)
                    {
                        // The form instance is locked while the value is written and lastvalue is
                        // updated.
                        Monitor.Enter(this);
                        long value;
                        // The temperature is scaled by 100 to a whole number, and Convert.ToInt64
                        // rounds to the nearest integer. For example, "21.5" becomes 2150,
                        // "199.99" becomes 19999 and "-199.999" becomes -20000.
                        value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTemp.Text) * 100);
                        SetValue(value, settemp);
                        // After a successful write the accepted text becomes the value a later bad
                        // entry reverts to.
                        lastvalue = Tb_Temperature_SetTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // Out-of-range numbers show a modal message box, and the box then goes
                        // back to the text it had at Enter or at its last accepted write.
                        string messageBoxText = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(messageBoxText, caption, button);
                        Tb_Temperature_SetTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Text that doesn't parse, such as letters or an empty box, throws here. The user
                // sees the same message, and the box reverts the same way.
                string messageBoxText = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(messageBoxText, caption, button);
                Tb_Temperature_SetTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs the same range check, scaling and write as the Enter-key path when focus leaves the
        /// box. Pressing Enter and then tabbing away therefore writes the value twice.
        /// </summary>
        private void Tb_Temperature_SetTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same bounds and culture-dependent parsing as the KeyDown handler for this box.
                if (Convert.ToDouble(Tb_Temperature_SetTemp.Text) <= 199.99 & Convert.ToDouble(Tb_Temperature_SetTemp.Text) > -200)
                {
                    Monitor.Enter(this);
                    long value;
                    value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTemp.Text) * 100);
                    SetValue(value, settemp);
                    lastvalue = Tb_Temperature_SetTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string messageBoxText = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(messageBoxText, caption, button);
                    Tb_Temperature_SetTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string messageBoxText = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(messageBoxText, caption, button);
                Tb_Temperature_SetTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// Keeps the day-temperature text so bad input can be undone. This overwrites whatever
        /// another box left in lastvalue.
        /// </summary>
        private void Tb_Temperature_SetDayTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDayTemp.Text;
        }

        /// <summary>
        /// Same validation and ×100 scaling as the set temperature, but the result goes to
        /// setdaytemp. For example, "18.25" is written as 1825.
        /// </summary>
        private void Tb_Temperature_SetDayTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) <= 199.99 & Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) > -200)
                    {
                        Monitor.Enter(this);
                        long value;
                        value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) * 100);
                        // The day temperature is written only after the range check has passed.
                        SetValue(value, setdaytemp);
                        lastvalue = Tb_Temperature_SetDayTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string messageBoxText = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(messageBoxText, caption, button);
                        Tb_Temperature_SetDayTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string messageBoxText = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(messageBoxText, caption, button);
                Tb_Temperature_SetDayTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// On focus loss the day temperature box repeats the KeyDown logic, including the revert to
        /// lastvalue on a bad value.
        /// </summary>
        private void Tb_Temperature_SetDayTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) <= 199.99 & Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) > -200)
                {
                    Monitor.Enter(this);
                    long value;
                    value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) * 100);
                    SetValue(value, setdaytemp);
                    lastvalue = Tb_Temperature_SetDayTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string messageBoxText = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(messageBoxText, caption, button);
                    Tb_Temperature_SetDayTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string messageBoxText = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(messageBoxText, caption, button);
                Tb_Temperature_SetDayTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// Keeps the night-temperature text as the revert value for this box.
        /// </summary>
        private void Tb_Temperature_SetNightTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetNightTemp.Text;
        }

        /// <summary>
        /// Same flow as the day temperature, with the scaled value sent to setnighttemp. For
        /// example, "-5" is written as -500.
        /// </summary>
        private void Tb_Temperature_SetNightTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) <= 199.99 & Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) > -200)
                    {
                        Monitor.Enter(this);
                        long value;
                        value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) * 100);
                        // The night temperature is written only after the range check has passed.
                        SetValue(value, setnighttemp);
                        lastvalue = Tb_Temperature_SetNightTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string messageBoxText = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(messageBoxText, caption, button);
                        Tb_Temperature_SetNightTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string messageBoxText = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(messageBoxText, caption, button);
                Tb_Temperature_SetNightTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// On focus loss the night temperature box repeats the same check, scaling and write.
        /// </summary>
        private void Tb_Temperature_SetNightTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) <= 199.99 & Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) > -200)
                {
                    Monitor.Enter(this);
                    long value;
                    value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) * 100);
                    SetValue(value, setnighttemp);
                    lastvalue = Tb_Temperature_SetNightTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string messageBoxText = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(messageBoxText, caption, button);
                    Tb_Temperature_SetNightTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string messageBoxText = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(messageBoxText, caption, button);
                Tb_Temperature_SetNightTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// Keeps the display-decimals text as the revert value.
        /// </summary>
        private void Tb_Temperature_DecShowPlace_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_DecShowPlace.Text;
        }

        /// <summary>
        /// Both decimal-place boxes write one shared variable, decplaces1. The display-decimals
        /// value goes in the low byte and the set-decimals value in the high byte, so each write
        /// reads both boxes.
        /// </summary>
        private void Tb_Temperature_DecShowPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // This box uses the 0 to 2 range named in the message.
                    if ((Convert.ToDouble(Tb_Temperature_DecShowPlace.Text) >= 0) && (Convert.ToDouble(Tb_Temperature_DecShowPlace.Text) <= 0x02))
                    {
                        Monitor.Enter(this);
                        // The lock is released in finally, so it is already free when an exception
                        // from parsing or packing reaches the outer catch.
                        try
                        {
                        Int16 state1;
                        Int16 state2;
                        // The range check accepts fractions, and Convert.ToInt64 rounds half to
                        // even. So "1.5" becomes 2 and "0.5" becomes 0 before the Int16 cast.
                        state1 = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecShowPlace.Text));
                        // The other box's text is parsed but not range-checked here. If it doesn't
                        // parse, the exception reaches the catch below and this box reverts, even
                        // though its own text was valid.
                        state2 = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecSetPlace.Text));
                        long value;
                        // The set-decimals value is shifted left 8 bits and added to the
                        // display-decimals value. For example, set=2 and show=1 give 2<<8 + 1 =
                        // 513 (0x0201). Convert.ToInt16 throws if the shifted value does not fit
                        // in 16 bits, and that also ends in the catch.
                        value = Convert.ToInt16(state2 << 8) + Convert.ToInt16(state1);
                        SetValue(value, decplaces1);
                        // Only this box's text becomes lastvalue, since lastvalue belongs to the
                        // box that has focus.
                        lastvalue = Tb_Temperature_DecShowPlace.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // The message covers values outside 0 to 2, such as -1 or 3.
                        string messageBoxText = "Only number (0 -> 2)";
                        string caption = "Only number (0 -> 2)";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(messageBoxText, caption, button);
                        Tb_Temperature_DecShowPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // The catch handles parse failures in either box and overflow during packing.
                string messageBoxText = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(messageBoxText, caption, button);
                Tb_Temperature_DecShowPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// On focus loss the same two-box packing is done and written to decplaces1.
        /// </summary>
        private void Tb_Temperature_DecShowPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                // On leave, the same packing is done as on Enter, with the same range check.
                if ((Convert.ToDouble(Tb_Temperature_DecShowPlace.Text) >= 0) && (Convert.ToDouble(Tb_Temperature_DecShowPlace.Text) <= 0x02))
                {
                    Monitor.Enter(this);
                    try
                    {
                    Int16 state1;
                    Int16 state2;
                    // The display-decimals value is read from this box and rounded the same way as
                    // in the KeyDown path.
                    state1 = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecShowPlace.Text));
                    state2 = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecSetPlace.Text));
                    long value;
                    value = Convert.ToInt16(state2 << 8) + Convert.ToInt16(state1);
                    SetValue(value, decplaces1);
                    lastvalue = Tb_Temperature_DecShowPlace.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    string messageBoxText = "Only number (0 -> 2)";
                    string caption = "Only number (0 -> 2)";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(messageBoxText, caption, button);
                    Tb_Temperature_DecShowPlace.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string messageBoxText = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(messageBoxText, caption, button);
                Tb_Temperature_DecShowPlace.Text = lastvalue;
            }
        }
        /// <summary>
        /// Keeps the set-decimals text as the revert value for this box.
        /// </summary>
        private void Tb_Temperature_DecSetPlace_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_DecSetPlace.Text;
        }

        /// <summary>
        /// Mirrors the display-decimals handler. Here this box's own text is range-checked and
        /// supplies the high byte, and the display-decimals box supplies the low byte without a
        /// check.
        /// </summary>
        private void Tb_Temperature_DecSetPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // The range 0 to 2 is checked here before packing.
                    if (Convert.ToDouble(Tb_Temperature_DecSetPlace.Text) >= 0 && Convert.ToDouble(Tb_Temperature_DecSetPlace.Text) <= 2)
                    {
                        Monitor.Enter(this);
                        try
                        {
                        Int16 state1;
                        Int16 state2;
                        // The low byte comes from the other box. That text must still parse, or
                        // the catch reverts this box.
                        state1 = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecShowPlace.Text));
                        state2 = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecSetPlace.Text));
                        long value;
                        value = Convert.ToInt16(state2 << 8) + Convert.ToInt16(state1);
                        SetValue(value, decplaces1);
                        // The set-decimals text becomes the revert value once the packed value has
                        // been written.
                        lastvalue = Tb_Temperature_DecSetPlace.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string messageBoxText = "Only number (0 -> 2)";
                        string caption = "Only number (0 -> 2)";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(messageBoxText, caption, button);
                        Tb_Temperature_DecSetPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Reached on any parse or packing exception. It restores this box's previous text
                // after the message box closes.
                string messageBoxText = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 29)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(messageBoxText, caption, button);
                Tb_Temperature_DecSetPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss version of the set-decimals write. It uses the same 0 to 2 check and the same
        /// high-byte and low-byte packing into decplaces1.
        /// </summary>
        private void Tb_Temperature_DecSetPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_DecSetPlace.Text) >= 0 && Convert.ToDouble(Tb_Temperature_DecSetPlace.Text) <= 2)
                {
                    Monitor.Enter(this);
                    try
                    {
                    Int16 state1;
                    Int16 state2;
                    state1 = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecShowPlace.Text));
                    state2 = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecSetPlace.Text));
                    long value;
                    value = Convert.ToInt16(state2 << 8) + Convert.ToInt16(state1);
                    // The packed word is written once per focus loss, even if the text has not
                    // changed since the last write.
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
                    string messageBoxText = "Only number (0 -> 2)";
                    string caption = "Only number (0 -> 2)";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(messageBoxText, caption, button);
                    Tb_Temperature_DecSetPlace.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string messageBoxText = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 29)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(messageBoxText, caption, button);
                Tb_Temperature_DecSetPlace.Text = lastvalue;
            }
        }
        /// <summary>
        /// Keeps the minimum-temperature text as the revert value.
        /// </summary>
        private void Tb_Temperature_SetTemp_Min_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetTemp_Min.Text;
        }

        /// <summary>
        /// Same range check and ×100 scaling as the other temperatures, written to mintemp. For
        /// example, "10" is written as 1000.
        /// </summary>
        private void Tb_Temperature_SetTemp_Min_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) <= 199.99 & Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) > -200)
                    {
                        Monitor.Enter(this);
                        long value;
                        value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) * 100);
                        // Unlike the other temperature boxes, this path does not update lastvalue
                        // after a write. A later bad entry therefore reverts to the text the box
                        // had when it got focus.
                        SetValue(value, mintemp);
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string messageBoxText = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(messageBoxText, caption, button);
                        Tb_Temperature_SetTemp_Min.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Parse failures in the minimum-temperature box show the common temperature
                // message and restore the text saved on Enter.
                string messageBoxText = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(messageBoxText, caption, button);
                Tb_Temperature_SetTemp_Min.Text = lastvalue;
            }

        }
    }
}
