/*
 * Event handlers for a device form. One handler runs when tabControl2 changes page: it reads
 * symbol registers through the driver and loads them into the Display_Display and Display_Remote
 * controls. The symbol-register change handlers send display register values back to variables
 * through SetValue. Other handlers cover menu items, form sizing, the clock and relay buttons, and
 * the temperature text boxes. Each temperature box follows one cycle: Enter saves its text in the
 * shared lastvalue field; Return or Leave parses and range-checks the text, scales or packs it
 * into an integer and writes it under a lock on the form; any rejection shows a message box and
 * puts lastvalue back.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Display_V2;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

namespace Caldelio
{
    public partial class FormUIxxx_fw_0207 : System.Windows.Forms.Form
    {
        #region **************** SynchronizeOnTabExpand ************************************************
        /// <summary>
        /// Reads six driver variables into the two display controls when page 1 or page 0 of
        /// tabControl2 is selected; any other index leaves both controls untouched. The two
        /// branches run the same steps in the same order.
        /// </summary>
        private void tabControl2_SelectedIndexChanged_1(object sender, System.EventArgs e)
        {
            if (tabControl2.SelectedIndex == 1)
            {
                //****************** local symbols ***********************************
                CreateAndRegisterVariables(remotelocalsymbols0);
                // Each variable goes through the same three steps: register it, update mStatusItem
                // through the driver, then read mStatus as a 64-bit integer. The one temp variable
                // is overwritten by every read, so each value has to be stored in its display
                // property before the next variable is registered.
                mDriver.UpdateItem(mStatusItem);
                ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes status;
                // The two enum arguments are passed as raw casts of 0 and 2. The status attributes
                // returned in status are never checked, so the value is used whatever status comes
                // back.
                long mStatusLocalsymbolsTemp = mStatus.GetInt64((ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection)0, out status, (ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation)2);
                // A remote-local value feeds two places: the allow register of Display_Display,
                // and the symbol register of Display_Remote on the next lines.
                Display_Display.SymbolRegisterAllow0 = mStatusLocalsymbolsTemp;
                //******************** set symbols on remote display*****************************
                Display_Remote.SymbolRegisterAllow0 = 65535;
                // Display_Remote's allow register has just been set to the constant 65535 (0xFFFF,
                // all sixteen low bits set), not to a driver value. Only its symbol register
                // carries the value read here.
                Display_Remote.SymbolRegister0 = mStatusLocalsymbolsTemp;

                // Index 1 follows the same pattern as index 0, filling SymbolRegisterAllow1 of
                // Display_Display and SymbolRegister1 of Display_Remote.
                CreateAndRegisterVariables(remotelocalsymbols1);
                mDriver.UpdateItem(mStatusItem);
                mStatusLocalsymbolsTemp = mStatus.GetInt64((ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection)0, out status, (ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation)2);
                Display_Display.SymbolRegisterAllow1 = mStatusLocalsymbolsTemp;
                //******************** set symbols on remote display*****************************
                Display_Remote.SymbolRegisterAllow1 = 65535;
                Display_Remote.SymbolRegister1 = mStatusLocalsymbolsTemp;

                // Index 2 completes the remote-local group. The temp now holds this third value,
                // and the display-symbol group below overwrites it.
                CreateAndRegisterVariables(remotelocalsymbols2);
                mDriver.UpdateItem(mStatusItem);
                mStatusLocalsymbolsTemp = mStatus.GetInt64((ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection)0, out status, (ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation)2);
                Display_Display.SymbolRegisterAllow2 = mStatusLocalsymbolsTemp;
                //******************** set symbols on remote display*****************************

                Display_Remote.SymbolRegisterAllow2 = 65535;
                Display_Remote.SymbolRegister2 = mStatusLocalsymbolsTemp;


                //****************** display symbols ***********************************
                CreateAndRegisterVariables(displaysymbols0);
                // The display-symbol group fills only Display_Display.SymbolRegister0 to 2.
                // Display_Remote receives nothing from these three variables.
                mDriver.UpdateItem(mStatusItem);
                mStatusLocalsymbolsTemp = mStatus.GetInt64((ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection)0, out status, (ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation)2);
                Display_Display.SymbolRegister0 = mStatusLocalsymbolsTemp;

                CreateAndRegisterVariables(displaysymbols1);
                mDriver.UpdateItem(mStatusItem);
                mStatusLocalsymbolsTemp = mStatus.GetInt64((ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection)0, out status, (ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation)2);
                Display_Display.SymbolRegister1 = mStatusLocalsymbolsTemp;

                CreateAndRegisterVariables(displaysymbols2);
                mDriver.UpdateItem(mStatusItem);
                mStatusLocalsymbolsTemp = mStatus.GetInt64((ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection)0, out status, (ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation)2);

                Display_Display.SymbolRegister2 = mStatusLocalsymbolsTemp;
                // Both controls are refreshed once, after all six values are set, rather than
                // after each assignment.
                Display_Display.Refresh();
                Display_Remote.Refresh();
            }
            else if (tabControl2.SelectedIndex == 0)
            {
                //****************** local symbols ***********************************
                CreateAndRegisterVariables(remotelocalsymbols0);
                // Page 0 repeats the page-1 sequence step for step, so both pages load the same
                // freshly read registers. A change to one branch has to be copied into the other
                // to keep them alike.
                mDriver.UpdateItem(mStatusItem);
                ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes status;
                long mStatusLocalsymbolsTemp = mStatus.GetInt64((ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection)0, out status, (ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation)2);
                Display_Display.SymbolRegisterAllow0 = mStatusLocalsymbolsTemp;
                //******************** set symbols on remote display*****************************
                Display_Remote.SymbolRegisterAllow0 = 65535;
                Display_Remote.SymbolRegister0 = mStatusLocalsymbolsTemp;

                CreateAndRegisterVariables(remotelocalsymbols1);
                mDriver.UpdateItem(mStatusItem);
                mStatusLocalsymbolsTemp = mStatus.GetInt64((ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection)0, out status, (ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation)2);
                Display_Display.SymbolRegisterAllow1 = mStatusLocalsymbolsTemp;
                //******************** set symbols on remote display*****************************
                Display_Remote.SymbolRegisterAllow1 = 65535;
                Display_Remote.SymbolRegister1 = mStatusLocalsymbolsTemp;

                CreateAndRegisterVariables(remotelocalsymbols2);
                mDriver.UpdateItem(mStatusItem);
                mStatusLocalsymbolsTemp = mStatus.GetInt64((ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection)0, out status, (ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation)2);
                Display_Display.SymbolRegisterAllow2 = mStatusLocalsymbolsTemp;
                //******************** set symbols on remote display*****************************

                Display_Remote.SymbolRegisterAllow2 = 65535;
                Display_Remote.SymbolRegister2 = mStatusLocalsymbolsTemp;


                //****************** display symbols ***********************************
                CreateAndRegisterVariables(displaysymbols0);
                mDriver.UpdateItem(mStatusItem);
                mStatusLocalsymbolsTemp = mStatus.GetInt64((ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection)0, out status, (ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation)2);
                Display_Display.SymbolRegister0 = mStatusLocalsymbolsTemp;

                CreateAndRegisterVariables(displaysymbols1);
                mDriver.UpdateItem(mStatusItem);
                mStatusLocalsymbolsTemp = mStatus.GetInt64((ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection)0, out status, (ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation)2);
                Display_Display.SymbolRegister1 = mStatusLocalsymbolsTemp;

                CreateAndRegisterVariables(displaysymbols2);
                mDriver.UpdateItem(mStatusItem);
                mStatusLocalsymbolsTemp = mStatus.GetInt64((ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection)0, out status, (ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation)2);

                Display_Display.SymbolRegister2 = mStatusLocalsymbolsTemp;
                Display_Display.Refresh();
                Display_Remote.Refresh();
            }

        }
       #endregion
#region ***************** display symbols change events ******************************************
       /// <summary>
       /// Writes all three Display_Display symbol registers to displaysymbols0, 1 and 2 whenever
       /// the event fires, whichever register changed. This is the write-back direction of the
       /// display-symbol reads in the tab handler.
       /// </summary>
       private void display_V22_SymbolRegisterChange(object sender, System.EventArgs e)
        {
            SetValue(Display_Display.SymbolRegister0, displaysymbols0);
            SetValue(Display_Display.SymbolRegister1, displaysymbols1);
            SetValue(Display_Display.SymbolRegister2, displaysymbols2);
        }
        #endregion
        #region ***************** display symbols change events ******************************************
        /// <summary>
        /// Writes Display_Remote's three symbol registers to the remote-local variables. It mirrors
        /// the tab handler, which fills those same registers from the same variables.
        /// </summary>
        private void display_V21_SymbolRegisterChange(object sender, System.EventArgs e)
        {
            SetValue(Display_Remote.SymbolRegister0, remotelocalsymbols0);
            SetValue(Display_Remote.SymbolRegister1, remotelocalsymbols1);
            // Only the low byte of the third register is written. Masking with 0x00FF turns 0x1234
            // into 0x34, so bits 8 and above are cleared before SetValue sees the value.
            SetValue((Display_Remote.SymbolRegister2&0x00FF), remotelocalsymbols2);
        }
        #endregion
      #region ***************** remote display symbols change events ******************************************
        /// <summary>
        /// Each of the five remote handlers maps one display_RemoteN control to its own
        /// remoteNsymbols0 to 2 variables. All three registers are sent, unmasked, on every change.
        /// </summary>
        private void display_Remote0_SymbolRegisterChange(object sender, System.EventArgs e)
        {
            SetValue(this.display_Remote0.SymbolRegister0, this.remote0symbols0);
            SetValue(this.display_Remote0.SymbolRegister1, this.remote0symbols1);
            SetValue(this.display_Remote0.SymbolRegister2, this.remote0symbols2);
        }

        /// <summary>
        /// Same mapping for display_Remote1 and the remote1symbols variables.
        /// </summary>
        private void display_Remote1_SymbolRegisterChange(object sender, System.EventArgs e)
        {
            SetValue(this.display_Remote1.SymbolRegister0, this.remote1symbols0);
            SetValue(this.display_Remote1.SymbolRegister1, this.remote1symbols1);
            SetValue(this.display_Remote1.SymbolRegister2, this.remote1symbols2);
        }
        
        /// <summary>
        /// Same mapping for display_Remote2 and the remote2symbols variables.
        /// </summary>
        private void display_Remote2_SymbolRegisterChange(object sender, System.EventArgs e)
        {
            SetValue(this.display_Remote2.SymbolRegister0, this.remote2symbols0);
            SetValue(this.display_Remote2.SymbolRegister1, this.remote2symbols1);
            SetValue(this.display_Remote2.SymbolRegister2, this.remote2symbols2);
        }
        
       /// <summary>
       /// Same mapping for display_Remote3 and the remote3symbols variables.
       /// </summary>
       private void display_Remote3_SymbolRegisterChange(object sender, System.EventArgs e)
        {
            SetValue(this.display_Remote3.SymbolRegister0, this.remote3symbols0);
            SetValue(this.display_Remote3.SymbolRegister1, this.remote3symbols1);
            SetValue(this.display_Remote3.SymbolRegister2, this.remote3symbols2);
        }
        
       /// <summary>
       /// Same mapping for display_Remote4 and the remote4symbols variables.
       /// </summary>
       private void display_Remote4_SymbolRegisterChange(object sender, System.EventArgs e)
        {
            SetValue(this.display_Remote4.SymbolRegister0, this.remote4symbols0);
            SetValue(this.display_Remote4.SymbolRegister1, this.remote4symbols1);
            SetValue(this.display_Remote4.SymbolRegister2, this.remote4symbols2);
        }          
#endregion
      
      #region ******************* Statnadard Menu events *******************************
        private void closeToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void createRegisterFileToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Opens a non-modal register list for this module, passing the transfer form, the
            // module label text, the module address and the channel. The final false is the only
            // argument that differs from the Open Setting File item.
            FormRegisterList formregisterList = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluUI, channel, false);
            formregisterList.Show();
        }

        private void graphToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Opens a new graph window on every click; nothing here tracks or reuses an earlier
            // one. The local name is shared with the register-list handler, but it holds a
            // FormGraph.
            graph_demo.FormGraph formregisterList = new graph_demo.FormGraph();
            formregisterList.Show();
        }

        private void writeAllToEepromToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            writealltoeeprom();
        }

        private void initializationToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // MaximumSize is raised before Size because WinForms limits Size to MaximumSize. If
            // the order were reversed while the limit was still 465 high, the new height of 578
            // would be cut back to 465.
            this.MaximumSize = new Size(780, 578);
            this.Size = new Size(780, 578);
        }

        private void closeInitializationToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Lowering MaximumSize first already shrinks the form to 465 high. The Size assignment
            // then sets both dimensions explicitly.
            this.MaximumSize = new Size(780, 465);
            this.Size = new Size(780, 465);
        }

        private void openSettingFileToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Same constructor call as the Create Register File item, but with true as the final
            // argument. Show keeps the list non-modal.
            FormRegisterList ufrm_FormRegisterList = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluUI, channel, true);
            ufrm_FormRegisterList.Show();
        }

        private void webSettingsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            System.Diagnostics.Process.Start("http://" + FormMain.COMCHANNEL[this.channel, 1]);
        }

        private void timeScheduleToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            TimeSchedule();
        }

        private void refreshToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Reloads the settings first, then calls tabControl1's selection handler directly with
            // the same sender and arguments, so that page's handler runs again after the reload.
            readsettings();
            tabControl1_SelectedIndexChanged(sender, e);
        }
        #endregion
      #region **************************** FORM SIZE ******************************
        /// <summary>
        /// Widens the form to 765 by 470 and swaps the two size buttons so only one is visible. For
        /// the service user, the height then grows to 590 and GbInitialization is shown.
        /// </summary>
        private void PbMaxSize_Click(object sender, System.EventArgs e)
        {

            ChangeFormSize(765, 470);
            PbMaxSize.Visible = false;
            PbMinSize.Visible = true;
            GbInitialization.Visible = false;
            // This is an exact, case-sensitive string comparison. Any other user keeps the 470
            // height with the initialization group hidden.
            if (FormMain.programuser == "service")
            {
                ChangeFormSize(765, 590);
                GbInitialization.Visible = true;
            }
        }

        private void PbMinSize_Click(object sender, System.EventArgs e)
        {
            // Narrows the form to 310 wide and hides GbInitialization for every user, undoing the
            // service-user case of the max-size button.
            ChangeFormSize(310, 470);
            GbInitialization.Visible = false;
            PbMinSize.Visible = false;
            PbMaxSize.Visible = true;
        }
        #endregion
       #region ************************ CLOCKS ****************************
        private void BtSynchronize_Click(object sender, System.EventArgs e)
        {
            // Clock synchronisation is left entirely to TimeSynchronize; the button adds no
            // checks.
            TimeSynchronize();
        }
        #endregion
       
       #region *************************** RELAY *****************************************
        private void BTRelay1_Click(object sender, System.EventArgs e)
        {
            // Passes 1 to SetRelayValue; the BtRelay2 handler passes 2.
            SetRelayValue(1);
        }

        private void BtRelay2_Click(object sender, System.EventArgs e)
        {
            SetRelayValue(2);
        }

        private void BtRelay3_Click(object sender, System.EventArgs e)
        {
        }
        #endregion
       #region ************************* END AND LOST FOCUS EVENTS *********************************************
        /// <summary>
        /// lastvalue is a single field shared by all the temperature boxes. It holds this box's
        /// text only until another box gets focus.
        /// </summary>
        private void Tb_Temperature_SetTemp_Enter(object sender, System.EventArgs e)
        {
            // Store the original value.
            lastvalue = Tb_Temperature_SetTemp.Text;
        }

        /// <summary>
        /// Commits only on Return; other keys pass through. The Leave handler commits the same text
        /// again when focus moves, so Return followed by leaving the box writes the value twice.
        /// </summary>
        private void Tb_Temperature_SetTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_Temperature_SetTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetTemp.Text) <= -200.00)
                    {
                        Monitor.Enter(this);
                        // Scales to hundredths and rounds to the nearest integer: 21.5 becomes
                        // 2150, and -5.25 becomes -525.
                        Int64 textbox2u = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTemp.Text) * 100);
                        SetValue(textbox2u, this.settemp);
                        // Only an accepted value replaces lastvalue, so the next rejection
                        // restores the most recent accepted text.
                        lastvalue = Tb_Temperature_SetTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        // The OK-only dialog's result is never read. The box is then reset to the
                        // text saved in lastvalue.
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_SetTemp.Text = lastvalue;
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
                Tb_Temperature_SetTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs the same range check, scaling and write as the Return path, without the key test.
        /// Every loss of focus writes an in-range value, even one just sent by Return.
        /// </summary>
        private void Tb_Temperature_SetTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // Same XOR test as above: the value must be above -200.00 and at most 199.99.
                if (Convert.ToDouble(Tb_Temperature_SetTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetTemp.Text) <= -200.00)
                {
                    Monitor.Enter(this);
                    // Hundredths again; for example, 18 becomes 1800.
                    Int64 textbox2u = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTemp.Text) * 100);
                    SetValue(textbox2u, this.settemp);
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
                    Tb_Temperature_SetTemp.Text = lastvalue;
                }
            }
            catch (Exception)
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
        /// Day temperature box: the same Enter, Return and Leave cycle as the set temperature box,
        /// writing to setdaytemp.
        /// </summary>
        private void Tb_Temperature_SetDayTemp_Enter(object sender, System.EventArgs e)
        {
            // Store the original value.
            lastvalue = Tb_Temperature_SetDayTemp.Text;
        }
        /// <summary>
        /// Return commits to setdaytemp with the same range and scaling as the set temperature
        /// path.
        /// </summary>
        private void Tb_Temperature_SetDayTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The accepted range is above -200.00 up to 199.99, as with the set
                    // temperature box.
                    if (Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) <= -200.00)
                    {
                        Monitor.Enter(this);
                        Int64 textbox2u = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) * 100);
                        SetValue(textbox2u, this.setdaytemp);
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
            }
            catch (Exception)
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
        /// The Leave path for the day box writes setdaytemp again whenever focus moves.
        /// </summary>
        private void Tb_Temperature_SetDayTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) <= -200.00)
                {
                    Monitor.Enter(this);
                    Int64 textbox2u = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) * 100);
                    SetValue(textbox2u, this.setdaytemp);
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
            catch (Exception)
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
        /// Night temperature box: the same cycle again, writing to setnighttemp.
        /// </summary>
        private void Tb_Temperature_SetNightTemp_Enter(object sender, System.EventArgs e)
        {
            // Store the original value.
            lastvalue = Tb_Temperature_SetNightTemp.Text;
        }
        /// <summary>
        /// Return commits to setnighttemp; for example, 16.25 is sent as 1625.
        /// </summary>
        private void Tb_Temperature_SetNightTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) <= -200.00)
                    {
                        Monitor.Enter(this);
                        Int64 textbox2u = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) * 100);
                        SetValue(textbox2u, this.setnighttemp);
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
            catch (Exception)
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
        /// The Leave path for the night box writes setnighttemp whenever focus moves with a valid
        /// value.
        /// </summary>
        private void Tb_Temperature_SetNightTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) <= -200.00)
                {
                    Monitor.Enter(this);
                    Int64 textbox2u = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) * 100);
                    SetValue(textbox2u, this.setnighttemp);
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
            catch (Exception)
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
        /// Saves the show-place text for restoring; the shared lastvalue is overwritten as soon as
        /// another box gets focus.
        /// </summary>
        private void Tb_Temperature_DecShowPlace_Enter(object sender, System.EventArgs e)
        {
            // Store the original value.
            lastvalue = Tb_Temperature_DecShowPlace.Text;
        }
        /// <summary>
        /// Return commits the decimal-place pair. Both decimal settings travel in one packed value
        /// to decplaces1.
        /// </summary>
        private void Tb_Temperature_DecShowPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts 0 to 2 inclusive as a double. For example, 1.5 passes the check and
                    // is then rounded to 2 by Convert.ToInt64, which rounds halves to even; 2.5 is
                    // rejected.
                    if ((Convert.ToDouble(Tb_Temperature_DecShowPlace.Text) >= 0) && (Convert.ToDouble(Tb_Temperature_DecShowPlace.Text) <= 0x02))
                    {
                        // The inner try/finally releases the lock even when parsing the other box
                        // throws. The exception then reaches the outer catch, which shows the
                        // message.
                        Monitor.Enter(this);
                        try
                        {
                        // The show place goes in the low byte of the packed value.
                        short tempdecplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecShowPlace.Text));
                        // The set place is read from the other box as it stands. If that text does
                        // not parse, the outer catch resets this box, not the other one, to
                        // lastvalue.
                        short tempdecvalplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecSetPlace.Text));
                        // Packs the set place into the high byte and the show place into the low
                        // byte. Set place 2 and show place 1 give (2 << 8) + 1 = 513, which is
                        // 0x0201.
                        int tempdecplaces1 = Convert.ToInt16(tempdecvalplace << 8) + Convert.ToInt16(tempdecplace);
                        SetValue(tempdecplaces1, this.decplaces1);
                        // lastvalue takes this box's text only after SetValue returns without
                        // throwing.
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
                        string caption = "Only number (0 -> 2)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_DecShowPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_DecShowPlace.Text = lastvalue;
            }
        }
        /// <summary>
        /// The Leave path checks the show place and sends the packed value again whenever focus
        /// moves.
        /// </summary>
        private void Tb_Temperature_DecShowPlace_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_DecShowPlace.Text) >= 0) && (Convert.ToDouble(Tb_Temperature_DecShowPlace.Text) <= 0x02))
                {
                    Monitor.Enter(this);
                    try
                    {
                    // Packs the same way as the Return path, with the show place in the low byte.
                    short tempdecplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecShowPlace.Text));
                    short tempdecvalplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecSetPlace.Text));
                    // Same packing: for example, set place 0 and show place 2 give 2, which is
                    // 0x0002.
                    int tempdecplaces1 = Convert.ToInt16(tempdecvalplace << 8) + Convert.ToInt16(tempdecplace);
                    SetValue(tempdecplaces1, this.decplaces1);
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
                    string caption = "Only number (0 -> 2)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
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
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_DecShowPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the set-place text, again in the shared lastvalue field.
        /// </summary>
        private void Tb_Temperature_DecSetPlace_Enter(object sender, System.EventArgs e)
        {
            // Store the original value.
            lastvalue = Tb_Temperature_DecSetPlace.Text;
        }
        /// <summary>
        /// Return commits the pair from the set-place side. Editing either decimal box rewrites
        /// both bytes of decplaces1.
        /// </summary>
        private void Tb_Temperature_DecSetPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The range checked here is 0 to 2.00.
                    if (Convert.ToDouble(Tb_Temperature_DecSetPlace.Text) >= 0 && Convert.ToDouble(Tb_Temperature_DecSetPlace.Text) <= 2.00)
                        {
                        // The lock is released in the finally block, as in the show-place
                        // handlers.
                        Monitor.Enter(this);
                        try
                        {
                        // The show place is read from the other box as it stands. A parse failure
                        // there resets this box to lastvalue.
                        short tempdecplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecShowPlace.Text));
                        short tempdecvalplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecSetPlace.Text));
                        // Same packing: for example, set place 1 and show place 1 give (1 << 8) +
                        // 1 = 257, which is 0x0101.
                        int tempdecplaces1 = Convert.ToInt16(tempdecvalplace << 8) + Convert.ToInt16(tempdecplace);
                        SetValue(tempdecplaces1, this.decplaces1);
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
                        Tb_Temperature_DecSetPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 29)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_DecSetPlace.Text = lastvalue;
            }
        }
        /// <summary>
        /// The Leave path for the set-place box repeats the Return path without the key test.
        /// </summary>
        private void Tb_Temperature_DecSetPlace_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_DecSetPlace.Text) >= 0 && Convert.ToDouble(Tb_Temperature_DecSetPlace.Text) <= 2.00)
                {
                    Monitor.Enter(this);
                    try
                    {
                    short tempdecplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecShowPlace.Text));
                    short tempdecvalplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecSetPlace.Text));
                    // Packs the high byte from this box and the low byte from the show-place box.
                    int tempdecplaces1 = Convert.ToInt16(tempdecvalplace << 8) + Convert.ToInt16(tempdecplace);
                    SetValue(tempdecplaces1, this.decplaces1);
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
                    Tb_Temperature_DecSetPlace.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 29)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_DecSetPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the minimum-temperature text in the shared lastvalue field.
        /// </summary>
        private void Tb_Temperature_SetTemp_Min_Enter(object sender, System.EventArgs e)
        {
            // Store the original value.
            lastvalue = Tb_Temperature_SetTemp_Min.Text;
        }
        /// <summary>
        /// Same range check and scaling as the set temperature box, writing to mintemp. lastvalue
        /// is not updated after a successful write here, so a later rejected entry in this box
        /// reverts to the text saved on Enter.
        /// </summary>
        private void Tb_Temperature_SetTemp_Min_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // As in the other temperature boxes, the value must be above -200.00 and at
                    // most 199.99.
                    if (Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) <= -200.00)
                    {
                        Monitor.Enter(this);
                        // Hundredths again; for example, 5 becomes 500.
                        Int64 textbox2u = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) * 100);
                        SetValue(textbox2u, this.mintemp);
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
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
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetTemp_Min.Text = lastvalue;
            }
        }
        #endregion
    }
}
