/*
 * Event handlers for a device settings form. When the second tab control switches to its first or
 * second page, six driver variables are read one at a time and their raw values are copied into
 * the Display_Display and Display_Remote controls. The register-change handlers go the other way:
 * each writes its control's three registers back through SetValue. Menu items and picture boxes
 * open other forms, resize the window, launch the device's web page or rerun the settings read.
 * The temperature and decimal-place text boxes check typed text, scale or pack it, and write it
 * with SetValue, restoring the text saved in lastvalue when input is rejected.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Data;

using ESG.RcWare.SCADA.Runtime.Drivers;   // Needed for Drivers Communications
using ESG.RcWare.SCADA.Runtime.Shared;  // Needed for Driver Variables
using ESG.RcWare.SCADA.Runtime.Shared.Data;

using graph_demo;


namespace Caldelio
{
    public partial class FormUIxxxBL_fw_0212 : System.Windows.Forms.Form
    {
		/// <summary>
		/// Fills both symbol displays from the driver when page 0 or 1 of tabControl2 is selected;
		/// any other index does nothing. Each variable goes through the same three steps:
		/// CreateAndRegisterVariables, mDriver.UpdateItem(mStatusItem), then reading mStatus.
		/// mStatus is reused for every read, so each value is credited to the variable registered
		/// just before it, and the three steps must stay together in that order.
		/// </summary>
		private void tabControl2_SelectedIndexChanged_1(object sender, System.EventArgs e)
		{
			// Page 1 does the same reads as page 0 and then also repaints both controls.
			if (tabControl2.SelectedIndex == 1)
			{
				// The first three reads use the remote-local variables; each value becomes both
				// Display_Display's allow register and Display_Remote's symbol register of the
				// same index.
				this.CreateAndRegisterVariables(remotelocalsymbols0);
				mDriver.UpdateItem(mStatusItem);
				RuntimeValueAttributes attributes;
				// Reads the raw 64-bit value with ValueTransformation.Raw_Value, so no engineering
				// scaling is applied before it reaches the display. The attributes out value is
				// not inspected.
				long obecna_hodnota = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.ENG_Result, out attributes, ValueTransformation.Raw_Value);
				Display_Display.SymbolRegisterAllow0 = obecna_hodnota;
				// 65535 sets all 16 low bits, so every bit of Display_Remote's allow register 0 is
				// set whatever was read; registers 1 and 2 below are set the same way.
				Display_Remote.SymbolRegisterAllow0 = 65535;
				Display_Remote.SymbolRegister0 = obecna_hodnota;
				this.CreateAndRegisterVariables(remotelocalsymbols1);
				mDriver.UpdateItem(mStatusItem);
				obecna_hodnota = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.ENG_Result, out attributes, ValueTransformation.Raw_Value);
				Display_Display.SymbolRegisterAllow1 = obecna_hodnota;
				Display_Remote.SymbolRegisterAllow1 = 65535;
				Display_Remote.SymbolRegister1 = obecna_hodnota;
				this.CreateAndRegisterVariables(remotelocalsymbols2);
				mDriver.UpdateItem(mStatusItem);
				obecna_hodnota = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.ENG_Result, out attributes, ValueTransformation.Raw_Value);
				Display_Display.SymbolRegisterAllow2 = obecna_hodnota;
				Display_Remote.SymbolRegisterAllow2 = 65535;
				Display_Remote.SymbolRegister2 = obecna_hodnota;
				
				// The last three reads use the display variables and fill only Display_Display's
				// symbol registers; its allow registers were already set from the remote-local
				// values above.
				this.CreateAndRegisterVariables(displaysymbols0);
				mDriver.UpdateItem(mStatusItem);
				obecna_hodnota = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.ENG_Result, out attributes, ValueTransformation.Raw_Value);
				Display_Display.SymbolRegister0 = obecna_hodnota;
				
				this.CreateAndRegisterVariables(displaysymbols1);
				mDriver.UpdateItem(mStatusItem);
				obecna_hodnota = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.ENG_Result, out attributes, ValueTransformation.Raw_Value);
				Display_Display.SymbolRegister1 = obecna_hodnota;
				
				this.CreateAndRegisterVariables(displaysymbols2);
				mDriver.UpdateItem(mStatusItem);
				obecna_hodnota = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.ENG_Result, out attributes, ValueTransformation.Raw_Value);
				Display_Display.SymbolRegister2 = obecna_hodnota;
				
				// Repaints only after all six registers are assigned, so the controls are not
				// drawn with a mix of old and new values.
				Display_Display.Refresh();
				Display_Remote.Refresh();
			}
			// Same sequence as page 1, but without the two Refresh calls at the end.
			if (tabControl2.SelectedIndex == 0)
			{
				this.CreateAndRegisterVariables(remotelocalsymbols0);
				mDriver.UpdateItem(mStatusItem);
				RuntimeValueAttributes attributes;
				long obecna_hodnota = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.ENG_Result, out attributes, ValueTransformation.Raw_Value);
				Display_Display.SymbolRegisterAllow0 = obecna_hodnota;
				Display_Remote.SymbolRegisterAllow0 = 65535;
				Display_Remote.SymbolRegister0 = obecna_hodnota;
				this.CreateAndRegisterVariables(remotelocalsymbols1);
				mDriver.UpdateItem(mStatusItem);
				obecna_hodnota = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.ENG_Result, out attributes, ValueTransformation.Raw_Value);
				Display_Display.SymbolRegisterAllow1 = obecna_hodnota;
				Display_Remote.SymbolRegisterAllow1 = 65535;
				Display_Remote.SymbolRegister1 = obecna_hodnota;
				this.CreateAndRegisterVariables(remotelocalsymbols2);
				mDriver.UpdateItem(mStatusItem);
				obecna_hodnota = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.ENG_Result, out attributes, ValueTransformation.Raw_Value);
				Display_Display.SymbolRegisterAllow2 = obecna_hodnota;
				Display_Remote.SymbolRegisterAllow2 = 65535;
				Display_Remote.SymbolRegister2 = obecna_hodnota;
				
				this.CreateAndRegisterVariables(displaysymbols0);
				mDriver.UpdateItem(mStatusItem);
				obecna_hodnota = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.ENG_Result, out attributes, ValueTransformation.Raw_Value);
				Display_Display.SymbolRegister0 = obecna_hodnota;
				
				this.CreateAndRegisterVariables(displaysymbols1);
				mDriver.UpdateItem(mStatusItem);
				obecna_hodnota = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.ENG_Result, out attributes, ValueTransformation.Raw_Value);
				Display_Display.SymbolRegister1 = obecna_hodnota;
				
				this.CreateAndRegisterVariables(displaysymbols2);
				mDriver.UpdateItem(mStatusItem);
				obecna_hodnota = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.ENG_Result, out attributes, ValueTransformation.Raw_Value);
				Display_Display.SymbolRegister2 = obecna_hodnota;
			}
		}

		/// <summary>
		/// Runs when Display_Display's symbol registers change and writes all three back to the
		/// display variables. All three are written even if only one changed.
		/// </summary>
		private void display_V22_SymbolRegisterChange(object sender, System.EventArgs e)
		{
			SetValue(Display_Display.SymbolRegister0,displaysymbols0);
			SetValue(Display_Display.SymbolRegister1,displaysymbols1);
			SetValue(Display_Display.SymbolRegister2,displaysymbols2);
		}

		/// <summary>
		/// Handles register changes from Display_Remote and writes its three symbol registers to
		/// the remote-local variables. Together with the tab handler, this makes those variables a
		/// round trip: read into Display_Remote there, written back here.
		/// </summary>
		private void display_V21_SymbolRegisterChange(object sender, System.EventArgs e)
		{
			SetValue(Display_Remote.SymbolRegister0, remotelocalsymbols0);
			SetValue(Display_Remote.SymbolRegister1, remotelocalsymbols1);
			SetValue(Display_Remote.SymbolRegister2, remotelocalsymbols2);

		}

		/// <summary>
		/// Writes the three symbol registers of display_Remote0 to its own remote0 variables, index
		/// for index; the four handlers below do the same for display_Remote1 to display_Remote4.
		/// </summary>
		private void display_Remote0_SymbolRegisterChange(object sender, System.EventArgs e)
		{
			SetValue(display_Remote0.SymbolRegister0,remote0symbols0);
			SetValue(display_Remote0.SymbolRegister1,remote0symbols1);
			SetValue(display_Remote0.SymbolRegister2,remote0symbols2);
		}

		/// <summary>
		/// Same pattern for display_Remote1 and its remote1 variables.
		/// </summary>
		private void display_Remote1_SymbolRegisterChange(object sender, System.EventArgs e)
		{
			SetValue(display_Remote1.SymbolRegister0,remote1symbols0);
			SetValue(display_Remote1.SymbolRegister1,remote1symbols1);
			SetValue(display_Remote1.SymbolRegister2,remote1symbols2);
		}

		/// <summary>
		/// Same pattern for display_Remote2 and its remote2 variables.
		/// </summary>
		private void display_Remote2_SymbolRegisterChange(object sender, System.EventArgs e)
		{
			SetValue(display_Remote2.SymbolRegister0,remote2symbols0);
			SetValue(display_Remote2.SymbolRegister1,remote2symbols1);
			SetValue(display_Remote2.SymbolRegister2,remote2symbols2);
		}

		/// <summary>
		/// Same pattern for display_Remote3 and its remote3 variables.
		/// </summary>
		private void display_Remote3_SymbolRegisterChange(object sender, System.EventArgs e)
		{
			SetValue(display_Remote3.SymbolRegister0,remote3symbols0);
			SetValue(display_Remote3.SymbolRegister1,remote3symbols1);
			SetValue(display_Remote3.SymbolRegister2,remote3symbols2);
		}

		/// <summary>
		/// Same pattern for display_Remote4 and its remote4 variables.
		/// </summary>
		private void display_Remote4_SymbolRegisterChange(object sender, System.EventArgs e)
		{
			SetValue(display_Remote4.SymbolRegister0,remote4symbols0);
			SetValue(display_Remote4.SymbolRegister1,remote4symbols1);
			SetValue(display_Remote4.SymbolRegister2,remote4symbols2);
		}

		private void closeToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Opens a FormRegisterList for this module with the last argument false, using the module
		/// label text, realadresamoduluUI and channel. Show is modeless, so several lists can be
		/// open at once.
		/// </summary>
		private void createRegisterFileToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			FormRegisterList formRegisterList1 = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluUI,channel,false);
			formRegisterList1.Show();
		}

		/// <summary>
		/// Opens a new, independent FormGraph window on each click; it receives no data from this
		/// form.
		/// </summary>
		private void graphToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			FormGraph frm = new FormGraph();
			frm.Show();
		}

		/// <summary>
		/// Delegates to writealltoeeprom.
		/// </summary>
		private void writeAllToEepromToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			writealltoeeprom();
		}

		/// <summary>
		/// Enlarges the window to show the initialization area. MaximumSize is raised before Size
		/// because WinForms clamps Size to MaximumSize; the other order would keep the old height.
		/// </summary>
		private void initializationToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			MaximumSize = new System.Drawing.Size(780, 578);
			Size = new System.Drawing.Size(780, 578);
		}

		/// <summary>
		/// Shrinks back to 465 pixels high. The maximum is lowered first, which clamps the size,
		/// and Size then sets the exact value.
		/// </summary>
		private void closeInitializationToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			MaximumSize = new System.Drawing.Size(780, 465);
			Size = new System.Drawing.Size(780, 465);
		}		

		/// <summary>
		/// Same as the register-file item but passes true as the last FormRegisterList argument, so
		/// that form is opened in its other mode.
		/// </summary>
		private void openSettingFileToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			FormRegisterList formRegisterList1 = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluUI, channel, true);
			formRegisterList1.Show();
		}

		private void webSettingsToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			System.Diagnostics.Process.Start("http://" + FormMain.COMCHANNEL[channel, 1]);
		}

		/// <summary>
		/// Reloads settings from the device and then reruns the tabControl1 page handler with the
		/// same sender and arguments, so the current page shows the new values.
		/// </summary>
		private void refreshToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			readsettings();
			tabControl1_SelectedIndexChanged(sender, e);
		}

		/// <summary>
		/// Switches to the wide layout and swaps which size button is visible. For the "service"
		/// program user the form is made taller and the initialization group is shown; other users
		/// get the 465-pixel height with the group hidden.
		/// </summary>
		private void PbMaxSize_Click(object sender, System.EventArgs e)
		{
			ChangeFormSize(760, 465);
			PbMaxSize.Visible = false;
			PbMinSize.Visible = true;
			GbInitialization.Visible = false;
			// An exact, case-sensitive string comparison; no other user value shows the
			// initialization group.
			if (FormMain.programuser == "service")
			{
				ChangeFormSize(760, 590);
				GbInitialization.Visible = true;
			}
		}

		/// <summary>
		/// Switches to the narrow 310-pixel layout. The initialization group is hidden whichever
		/// user is logged in.
		/// </summary>
		private void PbMinSize_Click(object sender, System.EventArgs e)
		{
			ChangeFormSize(310, 465);
			GbInitialization.Visible = false;
			PbMinSize.Visible = false;
			PbMaxSize.Visible = true;
		}

        /// <summary>
        /// Both relay buttons go through SetRelayValue and differ only in the relay number passed:
        /// 1 here, 2 below.
        /// </summary>
        private void BTRelay1_Click(object sender, System.EventArgs e)
        {
            SetRelayValue(1);
        }

        private void BtRelay2_Click(object sender, System.EventArgs e)
        {
            SetRelayValue(2);
        }

        /// <summary>
        /// lastvalue is one field shared by all the text boxes in this file, so each Enter handler
        /// overwrites it. A restore after bad input therefore brings back the text this box had
        /// when it got focus.
        /// </summary>
        private void Tb_Temperature_SetTemp_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_SetTemp.Text;// Ponechám si starou hodnotu pro moznost obnovit hodnotu pri chyntním zadání.
        }

        /// <summary>
        /// Commits the set temperature only when Enter is pressed; other keys pass through
        /// untouched. The Leave handler below checks and writes again when focus moves away, so a
        /// value confirmed with Enter is sent a second time on leaving.
        /// </summary>
        private void Tb_Temperature_SetTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // zkusim prevod na double
                    if ((Convert.ToDouble(Tb_Temperature_SetTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetTemp.Text) <= -200.00))
                    {
                        // The lock on the form is held only around the device write and the
                        // lastvalue update.
                        Monitor.Enter(this);
                        // Stores the temperature in hundredths. Convert.ToInt64 rounds rather than
                        // truncates: 0.29 * 100 is 28.999999999999996 as a double and becomes 29;
                        // 21.5 becomes 2150; -12.34 becomes -1234.
                        long x =  Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetTemp.Text) * 100));                        
                        SetValue(x, settemp);
                        lastvalue = Tb_Temperature_SetTemp.Text;// Ponechám si starou hodnotu pro moznost pri chyntním zadání.
                        Monitor.Exit(this);
                    }
                    else // chyba zadani neumim prevest float na float.. nebyla vyplnena spravne hodnota
                    {

                        // Shown when the number parses but falls outside the accepted range; the
                        // box then goes back to lastvalue, and nothing is written.
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        // Displays the MessageBox.
                        result = MessageBox.Show(message, caption, buttons);
                        // Restoring lastvalue puts back the text captured on Enter, or the text of
                        // the last successful write from this box.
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

                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Same check, scaling and write as the Enter-key path, but it runs on every focus loss,
        /// whichever key was pressed last.
        /// </summary>
        private void Tb_Temperature_SetTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // The XOR accepts v only when v <= 199.99 is true and v <= -200.00 is false, so
                // the range is -200 < v <= 199.99. For example, 25 gives true XOR false and
                // passes; -200 gives true XOR true and fails; 250 gives false XOR false and fails.
                if ((Convert.ToDouble(Tb_Temperature_SetTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetTemp.Text) <= -200.00))
                {
                    Monitor.Enter(this);
                    // Scaled by 100 and rounded to the nearest integer, as in the KeyDown path;
                    // the result is written to settemp.
                    long x = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetTemp.Text) * 100));
                    SetValue(x, settemp);
                    lastvalue = Tb_Temperature_SetTemp.Text;// Ponechám si starou hodnotu pro moznost pri chyntním zadání.
                    Monitor.Exit(this);
                }
                else // chyba zadani neumim prevest float na float.. nebyla vyplnena spravne hodnota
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

        /// <summary>
        /// Captures the day-temperature text so a rejected entry can be undone.
        /// </summary>
        private void Tb_Temperature_SetDayTemp_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDayTemp.Text;// Ponechám si starou hodnotu pro moznost obnovit hodnotu pri chyntním zadání.
        }

        /// <summary>
        /// Same validation and scaling as the set temperature, written to setdaytemp when Enter is
        /// pressed.
        /// </summary>
        private void Tb_Temperature_SetDayTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // zkusim prevod na double
                    if ((Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) <= -200.00))
                    {
                        // Parsing happens again inside this block, so the value written is the one
                        // just checked by the range test.
                        Monitor.Enter(this);
                        long x = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) * 100));
                        SetValue(x, setdaytemp);
                        lastvalue = Tb_Temperature_SetDayTemp.Text;// Ponechám si starou hodnotu pro moznost pri chyntním zadání.
                        Monitor.Exit(this);
                    }
                    else // chyba zadani neumim prevest float na float.. nebyla vyplnena spravne hodnota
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
        /// Runs on focus loss and applies the same -200 &lt; v &lt;= 199.99 rule before writing
        /// setdaytemp.
        /// </summary>
        private void Tb_Temperature_SetDayTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // For example, 18.5 passes and is written as 1850; -205 fails both tests and shows
                // the range message.
                if ((Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) <= -200.00))
                {
                    Monitor.Enter(this);
                    long x = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) * 100));
                    SetValue(x, setdaytemp);
                    lastvalue = Tb_Temperature_SetDayTemp.Text;// Ponechám si starou hodnotu pro moznost pri chyntním zadání.
                    Monitor.Exit(this);
                }
                else // chyba zadani neumim prevest float na float.. nebyla vyplnena spravne hodnota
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

        /// <summary>
        /// Captures the night-temperature text for restoring after invalid input.
        /// </summary>
        private void Tb_Temperature_SetNightTemp_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_SetNightTemp.Text;// Ponechám si starou hodnotu pro moznost obnovit hodnotu pri chyntním zadání.
        }

        /// <summary>
        /// Same Enter-key path as the other temperatures, but the scaled value goes to
        /// setnighttemp.
        /// </summary>
        private void Tb_Temperature_SetNightTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // zkusim prevod na double
                    if ((Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) <= -200.00))
                    {
                        Monitor.Enter(this);
                        long x = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) * 100));
                        SetValue(x, setnighttemp);
                        lastvalue = Tb_Temperature_SetNightTemp.Text;// Ponechám si starou hodnotu pro moznost pri chyntním zadání.
                        Monitor.Exit(this);
                    }
                    else // chyba zadani neumim prevest float na float.. nebyla vyplnena spravne hodnota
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
        /// Focus-loss version for the night temperature; it writes the hundredths value to
        /// setnighttemp.
        /// </summary>
        private void Tb_Temperature_SetNightTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // The same XOR bound: -199.995 passes because only the first comparison is true.
                if ((Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) <= -200.00))
                {
                    Monitor.Enter(this);
                    long x = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) * 100));
                    SetValue(x, setnighttemp);
                    lastvalue = Tb_Temperature_SetNightTemp.Text;// Ponechám si starou hodnotu pro moznost pri chyntním zadání.
                    Monitor.Exit(this);
                }
                else // chyba zadani neumim prevest float na float.. nebyla vyplnena spravne hodnota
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

        /// <summary>
        /// Captures the displayed decimal-places text before editing.
        /// </summary>
        private void Tb_Temperature_DecShowPlace_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_DecShowPlace.Text;// Ponechám si starou hodnotu pro moznost obnovit hodnotu pri chyntním zadání.
        }

        /// <summary>
        /// Both decimal boxes feed one packed value, so editing either one rewrites decplaces1
        /// using the current text of both.
        /// </summary>
        private void Tb_Temperature_DecShowPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // zkusim prevod na double
                    if ((Convert.ToDouble(Tb_Temperature_DecShowPlace.Text) <= 2.0 && Convert.ToDouble(Tb_Temperature_DecShowPlace.Text) >= 0)) // uz jsou this jen sem dam <= 2.0
                    {
                        // Unlike the temperature handlers, try/finally releases the lock even if
                        // parsing the other box or SetValue throws; the exception then reaches the
                        // outer catch.
                        Monitor.Enter(this);
                        try
                        {
                        // Only this box was range-checked (0 to 2). The value is rounded to a
                        // whole number, so 1.6 becomes 2; 0.5 becomes 0 because Convert.ToInt64
                        // rounds halves to even.
                        Int16 nShowPlace = (System.Int16)Convert.ToInt64((Convert.ToDouble(Tb_Temperature_DecShowPlace.Text)));
                        // DecSetPlace is parsed but not range-checked here. If its text is not a
                        // number, this throws, the message appears, and this box, not that one, is
                        // restored.
                        Int16 setPlace = (System.Int16)Convert.ToInt64((Convert.ToDouble(Tb_Temperature_DecSetPlace.Text)));
                        // Puts setPlace in the high byte and nShowPlace in the low byte. For
                        // example, setPlace 2 and nShowPlace 1 give 2 * 256 + 1 = 513.
                        // Convert.ToInt16 throws OverflowException if the shifted value passes
                        // 32767, which happens at setPlace 128.
                        long x = Convert.ToInt16(setPlace << 8) + Convert.ToInt16(nShowPlace); // zvetsit o 8 bitu
                        // The packed word is written to decplaces1; the show and set places are
                        // not stored separately.
                        SetValue(x, decplaces1);
                        lastvalue = Tb_Temperature_DecShowPlace.Text;// Ponechám si starou hodnotu pro moznost pri chyntním zadání.
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else // chyba zadani neumim prevest float na float.. nebyla vyplnena spravne hodnota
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
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                // This box goes back to lastvalue even when the exception came from parsing
                // DecSetPlace.
                Tb_Temperature_DecShowPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss version of the packing above; it needs both decimal boxes to hold numbers.
        /// </summary>
        private void Tb_Temperature_DecShowPlace_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // Inclusive bounds: 0 and 2 pass, while 2.1 and -0.1 are rejected.
                if ((Convert.ToDouble(Tb_Temperature_DecShowPlace.Text) <= 2.0 && Convert.ToDouble(Tb_Temperature_DecShowPlace.Text) >= 0))
                {
                    Monitor.Enter(this);
                    try
                    {
                    // Decimal values inside the range are rounded: 1.4 becomes 1.
                    Int16 nShowPlace = (System.Int16)Convert.ToInt64((Convert.ToDouble(Tb_Temperature_DecShowPlace.Text)));
                    Int16 setPlace = (System.Int16)Convert.ToInt64((Convert.ToDouble(Tb_Temperature_DecSetPlace.Text)));
                    long x = Convert.ToInt16(setPlace << 8) + Convert.ToInt16(nShowPlace); // zvetsit o 8 bitu
                    SetValue(x, decplaces1);
                    lastvalue = Tb_Temperature_DecShowPlace.Text;// Ponechám si starou hodnotu pro moznost pri chyntním zadání.
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else // chyba zadani neumim prevest float na float.. nebyla vyplnena spravne hodnota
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

        /// <summary>
        /// Captures the set-places text; it shares lastvalue with every other box.
        /// </summary>
        private void Tb_Temperature_DecSetPlace_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_DecSetPlace.Text;// Ponechám si starou hodnotu pro moznost obnovit hodnotu pri chyntním zadání.
        }

        /// <summary>
        /// Mirror of the show-places handler; the same packed word is written, but the range check
        /// now applies to this box.
        /// </summary>
        private void Tb_Temperature_DecSetPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // zkusim prevod na double
                    if ((Convert.ToDouble(Tb_Temperature_DecSetPlace.Text) <= 2.0 && Convert.ToDouble(Tb_Temperature_DecSetPlace.Text) >= 0)) // uz jsou this jen sem dam <= 2.0
                    {
                        Monitor.Enter(this);
                        try
                        {
                        // Here it is the show-places text that is used without a range check, so
                        // any number up to what fits the packing goes into the low byte.
                        Int16 nShowPlace = (System.Int16)Convert.ToInt64((Convert.ToDouble(Tb_Temperature_DecShowPlace.Text)));
                        Int16 setPlace = (System.Int16)Convert.ToInt64((Convert.ToDouble(Tb_Temperature_DecSetPlace.Text)));
                        // Same layout as above: show places 2 and set places 1 give 256 + 2 = 258.
                        long x = Convert.ToInt16(setPlace << 8) + Convert.ToInt16(nShowPlace); // zvetsit o 8 bitu
                        SetValue(x, decplaces1);
                        lastvalue = Tb_Temperature_DecSetPlace.Text;// Ponechám si starou hodnotu pro moznost pri chyntním zadání.
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else // chyba zadani neumim prevest float na float.. nebyla vyplnena spravne hodnota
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
        /// Focus-loss version; it rewrites decplaces1 from both boxes' current text.
        /// </summary>
        private void Tb_Temperature_DecSetPlace_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // Checks only this box; DecShowPlace is only parsed, inside the try.
                if ((Convert.ToDouble(Tb_Temperature_DecSetPlace.Text) <= 2.0 && Convert.ToDouble(Tb_Temperature_DecSetPlace.Text) >= 0))
                {
                    Monitor.Enter(this);
                    try
                    {
                    Int16 nShowPlace = (System.Int16)Convert.ToInt64((Convert.ToDouble(Tb_Temperature_DecShowPlace.Text)));
                    Int16 setPlace = (System.Int16)Convert.ToInt64((Convert.ToDouble(Tb_Temperature_DecSetPlace.Text)));
                    // A negative show-places value from the unchecked box adds a negative low part
                    // to the sum; setPlace 1 with show places -1 gives 255.
                    long x = Convert.ToInt16(setPlace << 8) + Convert.ToInt16(nShowPlace); // zvetsit o 8 bitu
                    SetValue(x, decplaces1);

                    lastvalue = Tb_Temperature_DecSetPlace.Text;// Ponechám si starou hodnotu pro moznost pri chyntním zadání.
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else // chyba zadani neumim prevest float na float.. nebyla vyplnena spravne hodnota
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

        /// <summary>
        /// Captures the minimum-temperature text for restoring after rejection.
        /// </summary>
        private void Tb_Temperature_SetTemp_Min_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_SetTemp_Min.Text;// Ponechám si starou hodnotu pro moznost obnovit hodnotu pri chyntním zadání.
        }

        /// <summary>
        /// Same range and scaling as the set temperature, written to mintemp when Enter is pressed.
        /// </summary>
        private void Tb_Temperature_SetTemp_Min_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // zkusim prevod na double
                    if ((Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) <= -200.00))
                    {
                        Monitor.Enter(this);
                        // The minimum is stored in hundredths like the other temperatures; for
                        // example, 5.25 becomes 525.
                        long x = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) * 100));                        
                        SetValue(x, mintemp);
                        lastvalue = Tb_Temperature_SetTemp_Min.Text;
                        Monitor.Exit(this);
                    }
                    else // chyba zadani neumim prevest float na float.. nebyla vyplnena spravne hodnota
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
        /// Focus-loss path for the minimum temperature. It writes mintemp after the same XOR range
        /// check, but does not change lastvalue.
        /// </summary>
        private void Tb_Temperature_SetTemp_Min_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // Accepts -200 < v <= 199.99; both comparisons use the same parsed text.
                if ((Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) <= -200.00))
                {
                    Monitor.Enter(this);
                    long x = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) * 100));
                    SetValue(x, mintemp);
                    Monitor.Exit(this);
                }
                else // chyba zadani neumim prevest float na float.. nebyla vyplnena spravne hodnota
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

        /// <summary>
        /// Captures the maximum-temperature text on focus. It overwrites the shared lastvalue like
        /// every other Enter handler here.
        /// </summary>
        private void Tb_Temperature_SetTemp_Max_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_SetTemp_Max.Text;// Ponechám si starou hodnotu pro moznost obnovit hodnotu pri chyntním zadání.
        }

	}
}
