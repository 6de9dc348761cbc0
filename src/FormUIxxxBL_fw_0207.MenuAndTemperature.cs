/*
 * Turns operator input on the device form into SetValue writes, and reads symbol registers into
 * two display controls whenever the second tab control changes page. Each temperature text box
 * follows one pattern: Enter saves its text into the shared lastvalue field, then Return or loss
 * of focus parses, range-checks and scales the text and passes it to SetValue with a target field.
 * A rejected or failing entry shows a message box and puts lastvalue back. The display change
 * handlers write each display's three registers with SetValue, the opposite direction to the
 * tab-change read. Menu and picture-box handlers open other forms or a browser, resize the form,
 * or toggle the initialization group.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Media;
using System.Windows.Forms;
using System.IO.Ports;

using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.Graphs.Implementation.Base;
using System.Data;
using System.Data.SqlTypes;
using System.Resources;


using ESG.RcWare.SCADA.Runtime.Shared;


namespace Caldelio
{
	public partial class FormUIxxxBL_fw_0207 : Form
	{
		#region Global declaration

		/// <summary>
		/// Fills the Display_Display and Display_Remote symbol registers from the device when page
		/// 0 or 1 is selected; any other index does nothing. Each of the six steps runs the same
		/// triple: CreateAndRegisterVariables with one symbol field, mDriver.UpdateItem on
		/// mStatusItem, then mStatus.GetInt64 for the actual value. The value read is assigned to
		/// one display property before the next triple starts.
		/// </summary>
		private void tabControl2_SelectedIndexChanged_1(object sender, EventArgs e)
		{
			// Page 1 does the same six reads as page 0 and then also repaints both displays.
			if (tabControl2.SelectedIndex == 1) {
				//--- realna logika ---
				CreateAndRegisterVariables(remotelocalsymbols0);
				// The status item is refreshed after each registration and before the read, so
				// every GetInt64 returns a value fetched after that registration. The attribute
				// output is not used.
				mDriver.UpdateItem(mStatusItem);
				RuntimeValueAttributes MAttribute;
				Int64 remotelocal0x = mStatus.GetInt64(ValueSelection.Actual, out MAttribute);
				Display_Display.SymbolRegisterAllow0 = remotelocal0x;
				// The remote display always gets the fixed 65535 as its allow value, while the
				// local display's allow value is the one read from the device.
				Display_Remote.SymbolRegisterAllow0 = 65535;
				Display_Remote.SymbolRegister0 = remotelocal0x;

				CreateAndRegisterVariables(remotelocalsymbols1);
				mDriver.UpdateItem(mStatusItem);
				remotelocal0x = mStatus.GetInt64(ValueSelection.Actual, out MAttribute);
				Display_Display.SymbolRegisterAllow1 = remotelocal0x;
				Display_Remote.SymbolRegisterAllow1 = 65535;
				Display_Remote.SymbolRegister1 = remotelocal0x;

				CreateAndRegisterVariables(remotelocalsymbols2);
				mDriver.UpdateItem(mStatusItem);
				remotelocal0x = mStatus.GetInt64(ValueSelection.Actual, out MAttribute);
				Display_Display.SymbolRegisterAllow2 = remotelocal0x;
				Display_Remote.SymbolRegisterAllow2 = 65535;
				Display_Remote.SymbolRegister2 = remotelocal0x;

				// -- V2.1. zaslon --
				CreateAndRegisterVariables(displaysymbols0);
				// These three reads fill only Display_Display.SymbolRegister0 to 2; the remote
				// display's registers were filled by the three steps above.
				mDriver.UpdateItem(mStatusItem);
				remotelocal0x = mStatus.GetInt64(ValueSelection.Actual, out MAttribute);
				Display_Display.SymbolRegister0 = remotelocal0x;

				CreateAndRegisterVariables(displaysymbols1);
				mDriver.UpdateItem(mStatusItem);
				remotelocal0x = mStatus.GetInt64(ValueSelection.Actual, out MAttribute);
				Display_Display.SymbolRegister1 = remotelocal0x;

				CreateAndRegisterVariables(displaysymbols2);
				mDriver.UpdateItem(mStatusItem);
				remotelocal0x = mStatus.GetInt64(ValueSelection.Actual, out MAttribute);
				Display_Display.SymbolRegister2 = remotelocal0x;

				// Only page 1 forces a repaint here.
				Display_Display.Refresh();
				Display_Remote.Refresh();
			}

			// Same six reads as page 1, but neither display is refreshed afterwards.
			if (tabControl2.SelectedIndex == 0) {
				//--- realna logika ---
				CreateAndRegisterVariables(remotelocalsymbols0);
				mDriver.UpdateItem(mStatusItem);
				RuntimeValueAttributes MAttribute;
				Int64 remotelocal0x = mStatus.GetInt64(ValueSelection.Actual, out MAttribute);
				Display_Display.SymbolRegisterAllow0 = remotelocal0x;
				Display_Remote.SymbolRegisterAllow0 = 65535;
				Display_Remote.SymbolRegister0 = remotelocal0x;

				CreateAndRegisterVariables(remotelocalsymbols1);
				mDriver.UpdateItem(mStatusItem);
				remotelocal0x = mStatus.GetInt64(ValueSelection.Actual, out MAttribute);
				Display_Display.SymbolRegisterAllow1 = remotelocal0x;
				Display_Remote.SymbolRegisterAllow1 = 65535;
				Display_Remote.SymbolRegister1 = remotelocal0x;

				CreateAndRegisterVariables(remotelocalsymbols2);
				mDriver.UpdateItem(mStatusItem);
				remotelocal0x = mStatus.GetInt64(ValueSelection.Actual, out MAttribute);
				Display_Display.SymbolRegisterAllow2 = remotelocal0x;
				Display_Remote.SymbolRegisterAllow2 = 65535;
				Display_Remote.SymbolRegister2 = remotelocal0x;
				// -- V2.1. zaslon --
				CreateAndRegisterVariables(displaysymbols0);
				mDriver.UpdateItem(mStatusItem);
				remotelocal0x = mStatus.GetInt64(ValueSelection.Actual, out MAttribute);
				Display_Display.SymbolRegister0 = remotelocal0x;

				CreateAndRegisterVariables(displaysymbols1);
				mDriver.UpdateItem(mStatusItem);
				remotelocal0x = mStatus.GetInt64(ValueSelection.Actual, out MAttribute);
				Display_Display.SymbolRegister1 = remotelocal0x;

				CreateAndRegisterVariables(displaysymbols2);
				mDriver.UpdateItem(mStatusItem);
				remotelocal0x = mStatus.GetInt64(ValueSelection.Actual, out MAttribute);
				Display_Display.SymbolRegister2 = remotelocal0x;
			}
		}
		/// <summary>
		/// Writes the three Display_Display registers back with SetValue, passing literal targets
		/// 0x49, 0x4A and 0x4B in register order 0, 1, 2.
		/// </summary>
		private void display_V22_SymbolRegisterChange(object sender, EventArgs e)
		{
			SetValue(Display_Display.SymbolRegister0, 0x49);
			SetValue(Display_Display.SymbolRegister1, 0x4A);
			SetValue(Display_Display.SymbolRegister2, 0x4B);
		}
		/// <summary>
		/// Writes the three Display_Remote registers with SetValue, to targets 0x46, 0x47 and 0x48
		/// in register order.
		/// </summary>
		private void display_V21_SymbolRegisterChange(object sender, EventArgs e)
		{
			SetValue(Display_Remote.SymbolRegister0, 0x46);
			SetValue(Display_Remote.SymbolRegister1, 0x47);
			SetValue(Display_Remote.SymbolRegister2, 0x48);
		}
		//-------------------
		private void display_Remote0_SymbolRegisterChange(object sender, EventArgs e)
		{
			// Each display_RemoteN handler sends that display's registers 0 to 2 to the matching
			// remoteNsymbols0 to 2 fields; the handlers below differ only in N, from 0 to 4.
			SetValue(display_Remote0.SymbolRegister0, remote0symbols0);
			SetValue(display_Remote0.SymbolRegister1, remote0symbols1);
			SetValue(display_Remote0.SymbolRegister2, remote0symbols2);
		}
		private void display_Remote1_SymbolRegisterChange(object sender, EventArgs e)
		{
			SetValue(display_Remote1.SymbolRegister0, remote1symbols0);
			SetValue(display_Remote1.SymbolRegister1, remote1symbols1);
			SetValue(display_Remote1.SymbolRegister2, remote1symbols2);
		}
		private void display_Remote2_SymbolRegisterChange(object sender, EventArgs e)
		{
			SetValue(display_Remote2.SymbolRegister0, remote2symbols0);
			SetValue(display_Remote2.SymbolRegister1, remote2symbols1);
			SetValue(display_Remote2.SymbolRegister2, remote2symbols2);
		}
		private void display_Remote3_SymbolRegisterChange(object sender, EventArgs e)
		{
			SetValue(display_Remote3.SymbolRegister0, remote3symbols0);
			SetValue(display_Remote3.SymbolRegister1, remote3symbols1);
			SetValue(display_Remote3.SymbolRegister2, remote3symbols2);
		}
		private void display_Remote4_SymbolRegisterChange(object sender, EventArgs e)
		{
			SetValue(display_Remote4.SymbolRegister0, remote4symbols0);
			SetValue(display_Remote4.SymbolRegister1, remote4symbols1);
			SetValue(display_Remote4.SymbolRegister2, remote4symbols2);
		}

		void closeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Close();
		}
		/// <summary>
		/// Opens FormRegisterList without waiting for it to close, passing the module label text,
		/// module address and channel. The last argument is false here and true in the
		/// open-setting-file handler; that is the only difference between the two.
		/// </summary>
		void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
		{
			FormRegisterList frmReg = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluUI, channel, false);
			frmReg.Show();
		}
		void graphToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Opens the graph form without waiting for it to close; it gets no data from this
			// form.
			graph_demo.FormGraph frmGraph = new graph_demo.FormGraph();
			frmGraph.Show();
		}
		void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e)
		{
			writealltoeeprom();
		}
		/// <summary>
		/// MaximumSize is raised before Size because WinForms limits Size to MaximumSize. Swapping
		/// the lines would leave the form at its old maximum height.
		/// </summary>
		void initializationToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.MaximumSize = new System.Drawing.Size(780, 578);
			this.Size = new System.Drawing.Size(780, 578);
		}
		/// <summary>
		/// Shrinks the maximum first, which also clamps the current size, and then sets the size to
		/// 780 by 465.
		/// </summary>
		void closeInitializationToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.MaximumSize = new System.Drawing.Size(780, 465);
			this.Size = new System.Drawing.Size(780, 465);
		}
		void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
		{
			FormRegisterList frmReg = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluUI, channel, true);
			frmReg.Show();
		}

		void webSettingsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			System.Diagnostics.Process.Start("http://" + FormMain.COMCHANNEL[channel, 1]);
		}
		/// <summary>
		/// Reloads settings and then re-runs the first tab control's page handler with the same
		/// arguments, so the current page redraws from the values just read.
		/// </summary>
		void refreshToolStripMenuItem_Click(object sender, EventArgs e)
		{
			readsettings();
			tabControl1_SelectedIndexChanged(sender, e);
		}
		/// <summary>
		/// Widens the form to 760 by 465 and swaps the size buttons so only the minimize one shows.
		/// The initialization group stays hidden except for the service user.
		/// </summary>
		private void PbMaxSize_Click(object sender, EventArgs e)
		{
			ChangeFormSize(760, 465);
			PbMaxSize.Visible = false;
			PbMinSize.Visible = true;
			GbInitialization.Visible = false;

			// For the service user, ChangeFormSize is called a second time, raising the height
			// from 465 to 590 so there is room for the initialization group.
			if (FormMain.programuser == "service") {
				ChangeFormSize(760, 590);
				GbInitialization.Visible = true;
			}
		}
		/// <summary>
		/// Narrows the form to 310 wide, hides the initialization group for every user and shows
		/// the maximize button again.
		/// </summary>
		private void PbMinSize_Click(object sender, EventArgs e)
		{
			ChangeFormSize(310, 465);
			GbInitialization.Visible = false;
			PbMinSize.Visible = false;
			PbMaxSize.Visible = true;
		}
		#endregion
		#region BTSwitches
		void BTRelay1_Click(object sender, EventArgs e)
		{
			// Each relay button passes only its relay number, 1 or 2, to SetRelayValue.
			SetRelayValue(1);
		}
		void BtRelay2_Click(object sender, EventArgs e)
		{
			SetRelayValue(2);
		}
		#endregion
		#region Controls
		#region Temperature Control
		// SetTemp-------------------------------------------------------------------------
		void Tb_Temperature_SetTemp_Enter(object sender, EventArgs e)
		{
			// lastvalue is one field shared by every text box in this region. Each Enter handler
			// overwrites it, so it holds the text of whichever box last received focus.
			lastvalue = Tb_Temperature_SetTemp.Text;
		}
		/// <summary>
		/// Acts only on Return; every other key passes through untouched. Because Leave also
		/// writes, pressing Return and then leaving the box sends the same value twice.
		/// </summary>
		void Tb_Temperature_SetTemp_KeyDown(object sender, KeyEventArgs e)
		{
			try {
				if (e.KeyCode == Keys.Return) {
					// The XOR accepts x only when exactly one comparison holds, so the accepted
					// range is -200.0 < x <= 199.99. For example, 25 gives true XOR false and is
					// accepted, -200 gives true XOR true and is rejected, and 250 gives false XOR
					// false and is rejected. The text is parsed with the current culture's decimal
					// separator.
					if (Convert.ToDouble(Tb_Temperature_SetTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetTemp.Text) <= -200.0) {
						// Holds the form's monitor for the write and the lastvalue update, so any
						// other code locking on the form waits until both are done.
						System.Threading.Monitor.Enter(this);

						// The device value is the temperature in hundredths. For example, "21.5"
						// becomes 2150 and "-5.25" becomes -525; Convert.ToInt64 rounds any
						// leftover fraction to the nearest whole number.
						Int64 globalvalueedit = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTemp.Text) * 100.0);
						SetValue(globalvalueedit, settemp);
						lastvalue = Tb_Temperature_SetTemp.Text;
						System.Threading.Monitor.Exit(this);
					} else {
						string message = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(message, caption, buttons);
						Tb_Temperature_SetTemp.Text = lastvalue;
					}
				}
			} catch (Exception ex) {
				// A parse failure (FormatException), an overflow or an exception from SetValue
				// lands here. The box then gets the text saved on Enter or after the last accepted
				// write.
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_SetTemp.Text = lastvalue;
			}
		}
		/// <summary>
		/// Same check, scaling and write as the Return path, but it runs whenever focus leaves the
		/// box, whether or not the text changed.
		/// </summary>
		void Tb_Temperature_SetTemp_Leave(object sender, EventArgs e)
		{
			try {
				// The accepted range is again -200.0 < x <= 199.99.
				if (Convert.ToDouble(Tb_Temperature_SetTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetTemp.Text) <= -200.0) {
					System.Threading.Monitor.Enter(this);
					Int64 globalvalueedit = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTemp.Text) * 100.0);
					SetValue(globalvalueedit, settemp);
					lastvalue = Tb_Temperature_SetTemp.Text;
					System.Threading.Monitor.Exit(this);
				} else {
					string message = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					Tb_Temperature_SetTemp.Text = lastvalue;
				}
			} catch (Exception ex) {
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_SetTemp.Text = lastvalue;
			}
		}
		//------------------------------------------------------------------------------------
		// SetDayTemp-------------------------------------------------------------------------
		void Tb_Temperature_SetDayTemp_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Temperature_SetDayTemp.Text;
		}
		/// <summary>
		/// The day set-point box follows the set-temperature pattern, with the same range and
		/// scaling by 100.
		/// </summary>
		void Tb_Temperature_SetDayTemp_KeyDown(object sender, KeyEventArgs e)
		{
			try {
				if (e.KeyCode == Keys.Return) {
					if (Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) <= -200.0) {
						System.Threading.Monitor.Enter(this);

						// For example, "18" is sent to setdaytemp as 1800.
						Int64 globalvalueedit = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) * 100.0);
						SetValue(globalvalueedit, setdaytemp);
						lastvalue = Tb_Temperature_SetDayTemp.Text;
						System.Threading.Monitor.Exit(this);
					} else {
						string message = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(message, caption, buttons);
						Tb_Temperature_SetDayTemp.Text = lastvalue;
					}
				}
			} catch (Exception ex) {
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_SetDayTemp.Text = lastvalue;
			}
		}
		/// <summary>
		/// On focus loss, the day value is written under the same rules as on Return.
		/// </summary>
		void Tb_Temperature_SetDayTemp_Leave(object sender, EventArgs e)
		{
			try {
				if (Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) <= -200.0) {
					System.Threading.Monitor.Enter(this);
					Int64 globalvalueedit = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) * 100.0);
					SetValue(globalvalueedit, setdaytemp);
					lastvalue = Tb_Temperature_SetDayTemp.Text;
					System.Threading.Monitor.Exit(this);
				} else {
					string message = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					Tb_Temperature_SetDayTemp.Text = lastvalue;
				}
			} catch (Exception ex) {
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_SetDayTemp.Text = lastvalue;
			}
		}
		//------------------------------------------------------------------------------------
		// SetNightTemp-------------------------------------------------------------------------
		void Tb_Temperature_SetNightTemp_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Temperature_SetNightTemp.Text;
		}
		/// <summary>
		/// The night set-point box uses the same pattern, and its scaled value goes to
		/// setnighttemp.
		/// </summary>
		void Tb_Temperature_SetNightTemp_KeyDown(object sender, KeyEventArgs e)
		{
			try {
				if (e.KeyCode == Keys.Return) {
					if (Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) <= -200.0) {
						System.Threading.Monitor.Enter(this);

						// For example, "16.5" becomes 1650.
						Int64 globalvalueedit = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) * 100.0);
						SetValue(globalvalueedit, setnighttemp);
						lastvalue = Tb_Temperature_SetNightTemp.Text;
						System.Threading.Monitor.Exit(this);
					} else {
						string message = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(message, caption, buttons);
						Tb_Temperature_SetNightTemp.Text = lastvalue;
					}
				}
			} catch (Exception ex) {
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_SetNightTemp.Text = lastvalue;
			}
		}
		/// <summary>
		/// On focus loss, the night value is written under the same rules as on Return.
		/// </summary>
		void Tb_Temperature_SetNightTemp_Leave(object sender, EventArgs e)
		{
			try {
				if (Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) <= -200.0) {
					System.Threading.Monitor.Enter(this);
					Int64 globalvalueedit = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) * 100.0);
					SetValue(globalvalueedit, setnighttemp);
					lastvalue = Tb_Temperature_SetNightTemp.Text;
					System.Threading.Monitor.Exit(this);
				} else {
					string message = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					Tb_Temperature_SetNightTemp.Text = lastvalue;
				}
			} catch (Exception ex) {
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_SetNightTemp.Text = lastvalue;
			}
		}
		//------------------------------------------------------------------------------------
		// DecShowPlace-------------------------------------------------------------------------
		void Tb_Temperature_DecShowPlace_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Temperature_DecShowPlace.Text;
		}
		/// <summary>
		/// Sends both decimal-place settings packed into one value, so a change to either box
		/// re-sends the pair.
		/// </summary>
		void Tb_Temperature_DecShowPlace_KeyDown(object sender, KeyEventArgs e)
		{
			try {
				if (e.KeyCode == Keys.Return) {
					// The check here is only a range of 0 to 2 on this box. The other box's text
					// is parsed below without a range check.
					if (Convert.ToDouble(Tb_Temperature_DecShowPlace.Text) <= 2 && Convert.ToDouble(Tb_Temperature_DecShowPlace.Text) >= 0) {
						// The lock is released in the finally block, so it is freed even when
						// parsing the other box throws.
						System.Threading.Monitor.Enter(this);
						try
						{

						// Convert.ToInt64 rounds to the nearest integer with ties to even. "1.4"
						// passes the range check and is sent as 1, and "1.5" becomes 2.
						Int16 decshowplace = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecShowPlace.Text));
						Int16 decsetplace = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecSetPlace.Text));
						// The set-place count goes in the high byte and the show-place count in
						// the low byte. For example, set 2 and show 1 give 2 << 8 = 512, plus 1 =
						// 513 (0x0201).
						Int64 decplaces = Convert.ToInt16(decsetplace << 8) + Convert.ToInt16(decshowplace);
						SetValue(decplaces, decplaces1);
						lastvalue = Tb_Temperature_DecShowPlace.Text;
						}
						finally
						{
						System.Threading.Monitor.Exit(this);
						}
					} else {
						string message = "Only number (0 -> 2)";
						string caption = "Only number (0 -> 2)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(message, caption, buttons);
						Tb_Temperature_DecShowPlace.Text = lastvalue;
					}
				}
			} catch (Exception ex) {
				// This catch also runs when the other decimal box's text fails to parse, and it
				// then restores this box's text rather than that one.
				string message = "Only number (0 -> 2)";
				string caption = "Only number (0 -> 2)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_DecShowPlace.Text = lastvalue;
			}
		}
		/// <summary>
		/// On focus loss, the same range check, packing and write run as on Return.
		/// </summary>
		void Tb_Temperature_DecShowPlace_Leave(object sender, EventArgs e)
		{
			try {
				if (Convert.ToDouble(Tb_Temperature_DecShowPlace.Text) <= 2 && Convert.ToDouble(Tb_Temperature_DecShowPlace.Text) >= 0) {
					System.Threading.Monitor.Enter(this);
					try
					{
					Int16 decshowplace = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecShowPlace.Text));
					Int16 decsetplace = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecSetPlace.Text));
					// The pair is packed as on Return: set places in the high byte, show places in
					// the low byte.
					Int64 decplaces = Convert.ToInt16(decsetplace << 8) + Convert.ToInt16(decshowplace);
					SetValue(decplaces, decplaces1);
					lastvalue = Tb_Temperature_DecShowPlace.Text;
					}
					finally
					{
					System.Threading.Monitor.Exit(this);
					}
				} else {
					string message = "Only number (0 -> 2)";
					string caption = "Only number (0 -> 2)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					Tb_Temperature_DecShowPlace.Text = lastvalue;
				}
			} catch (Exception ex) {
				string message = "Only number (0 -> 2)";
				string caption = "Only number (0 -> 2)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_DecShowPlace.Text = lastvalue;
			}
		}
		//------------------------------------------------------------------------------------
		// DecSetPlace-------------------------------------------------------------------------
		void Tb_Temperature_DecSetPlace_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Temperature_DecSetPlace.Text;
		}
		/// <summary>
		/// Mirrors the show-place handler. The check applies to this box, the other box is parsed
		/// as is, and both are packed into one value for decplaces1.
		/// </summary>
		void Tb_Temperature_DecSetPlace_KeyDown(object sender, KeyEventArgs e)
		{
			try {
				if (e.KeyCode == Keys.Return) {
					if (Convert.ToDouble(Tb_Temperature_DecSetPlace.Text) <= 2 && Convert.ToDouble(Tb_Temperature_DecSetPlace.Text) >= 0) {
						System.Threading.Monitor.Enter(this);
						try
						{

						Int16 decshowplace = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecShowPlace.Text));
						Int16 decsetplace = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecSetPlace.Text));
						// For example, set 1 and show 2 give 256 + 2 = 258.
						Int64 decplaces = Convert.ToInt16(decsetplace << 8) + Convert.ToInt16(decshowplace);
						SetValue(decplaces, decplaces1);
						lastvalue = Tb_Temperature_DecSetPlace.Text;
						}
						finally
						{
						System.Threading.Monitor.Exit(this);
						}
					} else {
						string message = "Only number (0 -> 2)";
						string caption = "Only number (0 -> 2)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(message, caption, buttons);
						Tb_Temperature_DecSetPlace.Text = lastvalue;
					}
				}
			} catch (Exception ex) {
				string message = "Only number (0 -> 2)";
				string caption = "Only number (0 -> 2)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_DecSetPlace.Text = lastvalue;
			}
		}
		/// <summary>
		/// On focus loss, this box is checked for 0 to 2 and the pair is re-sent.
		/// </summary>
		void Tb_Temperature_DecSetPlace_Leave(object sender, EventArgs e)
		{
			try {
				if (Convert.ToDouble(Tb_Temperature_DecSetPlace.Text) <= 2 && Convert.ToDouble(Tb_Temperature_DecSetPlace.Text) >= 0) {
					System.Threading.Monitor.Enter(this);
					try
					{
					Int16 decshowplace = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecShowPlace.Text));
					Int16 decsetplace = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecSetPlace.Text));
					Int64 decplaces = Convert.ToInt16(decsetplace << 8) + Convert.ToInt16(decshowplace);
					SetValue(decplaces, decplaces1);
					lastvalue = Tb_Temperature_DecSetPlace.Text;
					}
					finally
					{
					System.Threading.Monitor.Exit(this);
					}
				} else {
					string message = "Only number (0 -> 2)";
					string caption = "Only number (0 -> 2)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					Tb_Temperature_DecSetPlace.Text = lastvalue;
				}
			} catch (Exception ex) {
				string message = "Only number (0 -> 2)";
				string caption = "Only number (0 -> 2)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_DecSetPlace.Text = lastvalue;
			}
		}
		//Min-------------------------------------------------------------------------
		void Tb_Temperature_SetTemp_Min_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Temperature_SetTemp_Min.Text;
		}
		/// <summary>
		/// The minimum temperature uses the set-point range -200.0 &lt; x &lt;= 199.99 and scaling
		/// by 100, and is sent to mintemp.
		/// </summary>
		void Tb_Temperature_SetTemp_Min_KeyDown(object sender, KeyEventArgs e)
		{
			try {
				if (e.KeyCode == Keys.Return) {
					if (Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) <= -200.0) {
						System.Threading.Monitor.Enter(this);
						Int64 globalvalueedit = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) * 100.0);
						// For example, "5" is sent as 500.
						SetValue(globalvalueedit, mintemp);
						lastvalue = Tb_Temperature_SetTemp_Min.Text;
						System.Threading.Monitor.Exit(this);

					} else {
						string message = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(message, caption, buttons);
						Tb_Temperature_SetTemp_Min.Text = lastvalue;
					}
				}
			} catch (Exception ex) {
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_SetTemp_Min.Text = lastvalue;
			}
		}
		/// <summary>
		/// On focus loss, the minimum is written under the same range and scaling as on Return.
		/// </summary>
		void Tb_Temperature_SetTemp_Min_Leave(object sender, EventArgs e)
		{
			try {
				if (Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) <= -200.0) {
					System.Threading.Monitor.Enter(this);
					Int64 globalvalueedit = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) * 100.0);
					SetValue(globalvalueedit, mintemp);
					System.Threading.Monitor.Exit(this);
				} else {
					string message = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					Tb_Temperature_SetTemp_Min.Text = lastvalue;
				}
			} catch (Exception ex) {
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_SetTemp_Min.Text = lastvalue;
			}
		}
		//Max-------------------------------------------------------------------------------
		void Tb_Temperature_SetTemp_Max_Enter(object sender, EventArgs e)
		{
			// Saves the maximum box's text as the value to restore if a later entry in it is
			// rejected.
			lastvalue = Tb_Temperature_SetTemp_Max.Text;
		}
		#endregion
		#endregion
	}
}
