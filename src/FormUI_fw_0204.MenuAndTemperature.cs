/*
 * Handles the menu, tab and panel events of the module form and writes edited values back to the
 * device. Switching tabControl2 to page 0 or 1 reads a status word for each of six symbol sets
 * through CreateAndRegisterVariables, mDriver.UpdateItem and mStatus, and loads these words into
 * the Display_Display and Display_Remote controls. The SymbolRegisterChange handlers go the other
 * way and send control registers back with SetValue. The temperature and decimal-place text boxes
 * parse their text, range-check it, turn it into an integer and call SetValue while holding a lock
 * on the form. The shared lastvalue field holds the text to put back when input is rejected, and
 * menu items open other forms, resize this one or call helpers such as readsettings and
 * writealltoeeprom.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Windows;
using System.Diagnostics;
using System.Threading;


using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using System.Net.Sockets;
using ESG.Graphs.Implementation;


namespace Caldelio
{
	public partial class FormUI_fw_0204 : System.Windows.Forms.Form
	{    
		#region funkcie

		/// <summary>
		///  change of tabControl page
		/// </summary>
		private void tabControl2_SelectedIndexChanged_1(object sender, EventArgs e)
		{
			#region remote tab
			//remote tabpage
			if(tabControl2.SelectedIndex == 1)
			{

				// Each of the six symbol sets below is read in the same three steps: register the
				// set, ask the driver to update mStatusItem, then take the current Int64 from
				// mStatus. Keep this order so that each dd is read after that set's own
				// registration and update, since all six reads share the same mStatus and
				// mStatusItem.
				CreateAndRegisterVariables(remotelocalsymbols0);
				mDriver.UpdateItem(mStatusItem);
				long dd;
				RuntimeValueAttributes attr;
				dd = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Current, out attr);
				// The remote/local word goes to two places: the allow register of Display_Display
				// and the data register of Display_Remote. Display_Remote's own allow register is
				// set to 0xffff ^ 0, which evaluates to 0xffff (65535, all 16 low bits set).
				Display_Display.SymbolRegisterAllow0 = dd;
				//nastaveni povoleno na remote a dal vse povoleno
				Display_Remote.SymbolRegisterAllow0 = 0xffff ^ 0;
				Display_Remote.SymbolRegister0 = dd;

				// Sets 1 and 2 repeat the set-0 pattern, each writing to the allow and data
				// registers with its own index.
				CreateAndRegisterVariables(remotelocalsymbols1);
				mDriver.UpdateItem(mStatusItem);
				dd = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Current, out attr);
				Display_Display.SymbolRegisterAllow1 = dd;
				Display_Remote.SymbolRegisterAllow1 = 0xffff ^ 0;
				Display_Remote.SymbolRegister1 = dd;

				CreateAndRegisterVariables(remotelocalsymbols2);
				mDriver.UpdateItem(mStatusItem);
				dd = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Current, out attr);
				Display_Display.SymbolRegisterAllow2 = dd;
				Display_Remote.SymbolRegisterAllow2 = 0xffff ^ 0;
				Display_Remote.SymbolRegister2 = dd;
				#endregion

				#region display tab
				// The display-tab sets only fill the data registers of Display_Display. Its allow
				// registers were already filled from the remote/local reads above.
				CreateAndRegisterVariables(displaysymbols0);
				mDriver.UpdateItem(mStatusItem);
				dd = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Current, out attr);
				Display_Display.SymbolRegister0 = dd;

				CreateAndRegisterVariables(displaysymbols1);
				mDriver.UpdateItem(mStatusItem);
				dd = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Current, out attr);
				Display_Display.SymbolRegister1 = dd;

				CreateAndRegisterVariables(displaysymbols2);
				mDriver.UpdateItem(mStatusItem);
				dd = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Current, out attr);
				Display_Display.SymbolRegister2 = dd;
				#endregion



				// Only the page-1 branch repaints both controls explicitly. The page-0 branch
				// assigns the same values without calling Refresh, and any other selected index
				// leaves the controls as they were.
				Display_Display.Refresh();
				Display_Remote.Refresh();
			}
			//display tabpage
			else if(tabControl2.SelectedIndex == 0)
			{

				#region remote tab
				// Page 0 runs the same read sequence as page 1, into the same targets.
				CreateAndRegisterVariables(remotelocalsymbols0);
				mDriver.UpdateItem(mStatusItem);
				long dd;
				RuntimeValueAttributes attr;
				dd = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Current, out attr);
				Display_Display.SymbolRegisterAllow0 = dd;
				//nastaveni povoleno na remote a dal vse povoleno
				Display_Remote.SymbolRegisterAllow0 = 0xffff ^ 0;
				Display_Remote.SymbolRegister0 = dd;

				CreateAndRegisterVariables(remotelocalsymbols1);
				mDriver.UpdateItem(mStatusItem);
				dd = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Current, out attr);
				Display_Display.SymbolRegisterAllow1 = dd;
				Display_Remote.SymbolRegisterAllow1 = 0xffff ^ 0;
				Display_Remote.SymbolRegister1 = dd;

				CreateAndRegisterVariables(remotelocalsymbols2);
				mDriver.UpdateItem(mStatusItem);
				dd = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Current, out attr);
				Display_Display.SymbolRegisterAllow2 = dd;
				Display_Remote.SymbolRegisterAllow2 = 0xffff ^ 0;
				Display_Remote.SymbolRegister2 = dd;
				#endregion

				#region display tab
				CreateAndRegisterVariables(displaysymbols0);
				mDriver.UpdateItem(mStatusItem);
				dd = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Current, out attr);
				Display_Display.SymbolRegister0 = dd;

				CreateAndRegisterVariables(displaysymbols1);
				mDriver.UpdateItem(mStatusItem);
				dd = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Current, out attr);
				Display_Display.SymbolRegister1 = dd;

				CreateAndRegisterVariables(displaysymbols2);
				mDriver.UpdateItem(mStatusItem);
				dd = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Current, out attr);
				Display_Display.SymbolRegister2 = dd;
				#endregion
				
				
			}
		}
		/// <summary>
		/// Display
		/// </summary>
		private void display_V22_SymbolRegisterChange(object sender, EventArgs e)
		{
			// Sends the three registers of Display_Display back to the display symbol sets, one
			// SetValue per register. This is the reverse of the display-tab reads done when
			// tabControl2 changes page.
			SetValue(Display_Display.SymbolRegister0, displaysymbols0);
			SetValue(Display_Display.SymbolRegister1, displaysymbols1);
			SetValue(Display_Display.SymbolRegister2, displaysymbols2);
		}
		private void display_V21_SymbolRegisterChange(object sender, EventArgs e)
		{
			// Sends Display_Remote's registers back to the remote/local symbol sets that the tab
			// change read them from.
			SetValue(Display_Remote.SymbolRegister0, remotelocalsymbols0);
			SetValue(Display_Remote.SymbolRegister1, remotelocalsymbols1);
			// Only the low byte of register 2 is sent; for example, 0x1234 & 0xff gives 0x34.
			SetValue(Display_Remote.SymbolRegister2 & 0xff, remotelocalsymbols2);
		}
		/// <summary>
		/// Remote
		/// </summary>
		private void display_Remote0_SymbolRegisterChange(object sender, EventArgs e)
		{

			// Each of the five remote panels writes its three registers to its own remoteN symbol
			// sets. The handlers differ only in the control and target names.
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
		/// <summary>
		/// Exit program
		/// </summary>
		private void closeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Close();
		}
		/// <summary>
		/// Create register list
		/// </summary>
		private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The last argument is false here and true in the open-setting-file handler, and that
			// flag is the only difference between the two menu items. Show opens the register list
			// modeless, so this form stays usable while it is open.
			FormRegisterList fReg = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluUI, channel, false);
			fReg.Show();
		}
		/// <summary>
		/// Graph
		/// </summary>
		private void graphToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Opens a new graph window on every click and passes it no module data.
			graph_demo.FormGraph fGraph = new graph_demo.FormGraph();
			fGraph.Show();
		}
		/// <summary>
		/// Write All to EEPROM
		/// </summary>
		private void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e)
		{
			writealltoeeprom();
		}

		private void initializationToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// MaximumSize is raised before Size. In the other order, growing the form would clamp
			// the new height of 578 to the old maximum.
			this.MaximumSize = new Size(780, 578);
			this.Size = new Size(780, 578);
		}

		private void closeInitializationToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Lowering MaximumSize together with Size keeps the user from dragging the form back
			// out to the taller initialization layout.
			this.MaximumSize = new Size(780, 465);
			this.Size = new Size(780, 465);
		}
		/// <summary>
		/// Open setting file
		/// </summary>
		private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
		{
			FormRegisterList fReg = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluUI, channel, true);
			fReg.Show();
		}
		/// <summary>
		/// Webserver
		/// </summary>

		private void webSettingsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			System.Diagnostics.Process.Start("http://" + FormMain.COMCHANNEL[channel, 1]);
		}
		/// <summary>
		/// Time Schedule
		/// </summary>
		private void timeScheduleToolStripMenuItem_Click(object sender, EventArgs e)
		{
			//odkaz na prirazenie casu, odkaz v externe funkcie
			TimeSchedule();
		}
		/// <summary>
		/// Refresh
		/// </summary>
		private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Settings are re-read first. Then the tabControl1 handler, called directly with this
			// event's sender and arguments, rebuilds the current page from the fresh values.
			readsettings();
			tabControl1_SelectedIndexChanged(sender, e);
		}
		/// <summary>
		/// Display V2 - Display visible
		/// </summary>
		private void PbMaxSize_Click(System.Object sender, System.EventArgs e)
		{
			// The 470 height is applied first and replaced with 590 only when FormMain.programuser
			// is "service". That user also gets the initialization group, while every other user
			// sees the shorter layout with the group hidden.
			ChangeFormSize(765, 470);
			PbMaxSize.Visible = false;
			PbMinSize.Visible = true;
			GbInitialization.Visible = false;
			if (FormMain.programuser == "service")
			{
				ChangeFormSize(765, 590);
				GbInitialization.Visible = true;
			}

		}
		/// <summary>
		/// Display V2 - Display hide
		/// </summary>
		private void PbMinSize_Click(System.Object sender, System.EventArgs e)
		{
			// Collapses to the 310-wide layout and hides the initialization group for every user,
			// then swaps which size button is visible.
			ChangeFormSize(310, 470);
			GbInitialization.Visible = false;
			PbMinSize.Visible = false;
			PbMaxSize.Visible = true;
		}
		/// <summary>
		/// Button Synchronize
		/// </summary>
		private void BtSynchronize_Click(System.Object sender, System.EventArgs e)
		{
			TimeSynchronize();
		}
		/// <summary>
		/// BtRelay1
		/// </summary>
		private void BTRelay1_Click(System.Object sender, System.EventArgs e)
		{
			// The relay buttons differ only in the relay number passed to SetRelayValue.
			SetRelayValue(1);
		}
		/// <summary>
		/// BtRelay2
		/// </summary>
		private void BtRelay2_Click(System.Object sender, System.EventArgs e)
		{
			SetRelayValue(2);
		}
		/// <summary>
		/// BtRelay3
		/// </summary>
		private void BtRelay3_Click(System.Object sender, System.EventArgs e)
		{

		}
		/// <summary>
		/// Tb_Temperature_SetTemp
		/// </summary>
		private void Tb_Temperature_SetTemp_Enter(System.Object sender, System.EventArgs e)
		{
			// lastvalue is one field shared by all the text boxes in this file, and each Enter
			// handler overwrites it. A rejected entry therefore reverts to the text this box had
			// when it got focus, or to its last accepted value.
			lastvalue = Tb_Temperature_SetTemp.Text;
		}
		private void Tb_Temperature_SetTemp_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if ((Convert.ToDouble(Tb_Temperature_SetTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetTemp.Text) <= -200.00))
					{
						// The lock is taken on the form instance and covers both the write and the
						// lastvalue update.
						System.Threading.Monitor.Enter(this);
						// The value is scaled by 100 into a fixed-point integer: 21.5 becomes 2150
						// and -12.25 becomes -1225. Convert.ToInt64 rounds to the nearest integer
						// instead of truncating.
						Int64 setval = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTemp.Text) * 100);
						SetValue(setval, settemp);
						// Accepted text becomes the new value to revert to.
						lastvalue = Tb_Temperature_SetTemp.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						// ak bod nastavitelna teplota mimo rozsah
						string Sprava = "Only number (-199,99 -> +199,99)";
						string Titulok = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons oknoTl = MessageBoxButtons.OK;
						DialogResult ans = MessageBox.Show(Sprava, Titulok, oknoTl);
						Tb_Temperature_SetTemp.Text = lastvalue;
					}
				}
			}
			catch (Exception ex)
			{
				// ak prepis nesprvanny znak
				string Sprava = "Only number (-199,99 -> +199,99)";
				string Titulok = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons oknoTl = MessageBoxButtons.OK;
				DialogResult ans = MessageBox.Show(Sprava, Titulok, oknoTl);
				// A parse failure, or any other exception thrown inside the try block, lands here.
				// The range message is shown and the remembered text is put back.
				Tb_Temperature_SetTemp.Text = lastvalue;
			}
		}
		private void Tb_Temperature_SetTemp_Leave(System.Object sender, System.EventArgs e)
		{
			try
			{
				// Leaving the box runs the same check and write without waiting for Return. A
				// value already confirmed with Return is therefore sent again when focus moves
				// away.
				if ((Convert.ToDouble(Tb_Temperature_SetTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetTemp.Text) <= -200.00))
				{
					System.Threading.Monitor.Enter(this);
					Int64 setval = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTemp.Text) * 100);
					SetValue(setval, settemp);
					lastvalue = Tb_Temperature_SetTemp.Text;
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					// ak bod nastavitelna teplota mimo rozsah
					string Sprava = "Only number (-199,99 -> +199,99)";
					string Titulok = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons oknoTl = MessageBoxButtons.OK;
					DialogResult ans = MessageBox.Show(Sprava, Titulok, oknoTl);
					Tb_Temperature_SetTemp.Text = lastvalue;
				}
			}
			catch (Exception ex)
			{
				// ak prepis nesprvanny znak
				string Sprava = "Only number (-199,99 -> +199,99)";
				string Titulok = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons oknoTl = MessageBoxButtons.OK;
				DialogResult ans = MessageBox.Show(Sprava, Titulok, oknoTl);
				Tb_Temperature_SetTemp.Text = lastvalue;
			}
		}
		/// <summary>
		/// Tb_Temperature_SetDayTemp
		/// </summary>
		private void Tb_Temperature_SetDayTemp_Enter(System.Object sender, System.EventArgs e)
		{
			// The day setpoint handlers follow the set-temperature pattern: same range, same
			// scaling by 100, written to setdaytemp.
			lastvalue = Tb_Temperature_SetDayTemp.Text;
		}
		private void Tb_Temperature_SetDayTemp_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if ((Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) <= -200.00))
					{
						System.Threading.Monitor.Enter(this);
						// For example, 18 becomes 1800 before it is written.
						Int64 setval = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) * 100);
						SetValue(setval, setdaytemp);
						lastvalue = Tb_Temperature_SetDayTemp.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						// ak bod nastavitelna teplota mimo rozsah
						string Sprava = "Only number (-199,99 -> +199,99)";
						string Titulok = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons oknoTl = MessageBoxButtons.OK;
						DialogResult ans = MessageBox.Show(Sprava, Titulok, oknoTl);
						Tb_Temperature_SetDayTemp.Text = lastvalue;
					}
				}
			}
			catch (Exception ex)
			{
				// ak prepis nesprvanny znak
				string Sprava = "Only number (-199,99 -> +199,99)";
				string Titulok = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons oknoTl = MessageBoxButtons.OK;
				DialogResult ans = MessageBox.Show(Sprava, Titulok, oknoTl);
				Tb_Temperature_SetDayTemp.Text = lastvalue;
			}
		}
		private void Tb_Temperature_SetDayTemp_Leave(System.Object sender, System.EventArgs e)
		{
			try
			{
				if ((Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) <= -200.00))
				{
					System.Threading.Monitor.Enter(this);
					Int64 setval = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) * 100);
					SetValue(setval, setdaytemp);
					lastvalue = Tb_Temperature_SetDayTemp.Text;
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					// ak bod nastavitelna teplota mimo rozsah
					string Sprava = "Only number (-199,99 -> +199,99)";
					string Titulok = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons oknoTl = MessageBoxButtons.OK;
					DialogResult ans = MessageBox.Show(Sprava, Titulok, oknoTl);
					Tb_Temperature_SetDayTemp.Text = lastvalue;
				}
			}
			catch (Exception ex)
			{
				// ak prepis nesprvanny znak
				string Sprava = "Only number (-199,99 -> +199,99)";
				string Titulok = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons oknoTl = MessageBoxButtons.OK;
				DialogResult ans = MessageBox.Show(Sprava, Titulok, oknoTl);
				Tb_Temperature_SetDayTemp.Text = lastvalue;
			}
		}
		/// <summary>
		/// Tb_Temperature_SetNightTemp
		/// </summary>
		private void Tb_Temperature_SetNightTemp_Enter(System.Object sender, System.EventArgs e)
		{
			// The night setpoint handlers repeat the same pattern and write to setnighttemp.
			lastvalue = Tb_Temperature_SetNightTemp.Text;
		}
		private void Tb_Temperature_SetNightTemp_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if ((Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) <= -200.00))
					{
						System.Threading.Monitor.Enter(this);
						// For example, 16.5 becomes 1650.
						Int64 setval = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) * 100);
						SetValue(setval, setnighttemp);
						lastvalue = Tb_Temperature_SetNightTemp.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						// ak bod nastavitelna teplota mimo rozsah
						string Sprava = "Only number (-199,99 -> +199,99)";
						string Titulok = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons oknoTl = MessageBoxButtons.OK;
						DialogResult ans = MessageBox.Show(Sprava, Titulok, oknoTl);
						Tb_Temperature_SetNightTemp.Text = lastvalue;
					}
				}
			}
			catch (Exception ex)
			{
				// ak prepis nesprvanny znak
				string Sprava = "Only number (-199,99 -> +199,99)";
				string Titulok = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons oknoTl = MessageBoxButtons.OK;
				DialogResult ans = MessageBox.Show(Sprava, Titulok, oknoTl);
				Tb_Temperature_SetNightTemp.Text = lastvalue;
			}
		}
		private void Tb_Temperature_SetNightTemp_Leave(System.Object sender, System.EventArgs e)
		{
			try
			{
				if ((Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) <= -200.00))
				{
					System.Threading.Monitor.Enter(this);
					Int64 setval = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) * 100);
					SetValue(setval, setnighttemp);
					lastvalue = Tb_Temperature_SetNightTemp.Text;
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					// ak bod nastavitelna teplota mimo rozsah
					string Sprava = "Only number (-199,99 -> +199,99)";
					string Titulok = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons oknoTl = MessageBoxButtons.OK;
					DialogResult ans = MessageBox.Show(Sprava, Titulok, oknoTl);
					Tb_Temperature_SetNightTemp.Text = lastvalue;
				}
			}
			catch (Exception ex)
			{
				// ak prepis nesprvanny znak
				string Sprava = "Only number (-199,99 -> +199,99)";
				string Titulok = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons oknoTl = MessageBoxButtons.OK;
				DialogResult ans = MessageBox.Show(Sprava, Titulok, oknoTl);
				Tb_Temperature_SetNightTemp.Text = lastvalue;
			}
		}
		/// <summary>
		/// Tb_Temperature_DecShowPlace
		/// </summary>
		private void Tb_Temperature_DecShowPlace_Enter(System.Object sender, System.EventArgs e)
		{
			lastvalue = Tb_Temperature_DecShowPlace.Text;
		}
		private void Tb_Temperature_DecShowPlace_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// Accepts 0 through 2 inclusive, since 0x02 is just the number 2. Fractions
					// such as 1.5 also pass this check.
					if ((Convert.ToDouble(Tb_Temperature_DecShowPlace.Text) >= 0) && (Convert.ToDouble(Tb_Temperature_DecShowPlace.Text) <= 0x02))
					{
						System.Threading.Monitor.Enter(this);
						try
						{
						// Both boxes are read because one register holds both values. The other
						// box's text is parsed but not range-checked here, and if it fails to
						// parse, the catch below reverts this box. Convert.ToInt64 rounds half to
						// even, so 1.5 becomes 2 and 0.5 becomes 0.
						Int16 valdecshow = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecShowPlace.Text));
						Int16 valdecset = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecSetPlace.Text));
						// Set places go in the high byte and show places in the low byte. For
						// example, set 1 and show 2 give (1 << 8) + 2 = 258, which is 0x0102.
						Int64 setval = Convert.ToInt16((valdecset << 8)) + Convert.ToInt16(valdecshow);
						SetValue(setval, decplaces1);
						lastvalue = Tb_Temperature_DecShowPlace.Text;
						}
						finally
						{
						// The lock is released in finally, so it is freed even when parsing or
						// SetValue throws inside the try.
						System.Threading.Monitor.Exit(this);
						}
					}
					else
					{
						// ak bod nastavitelna teplota mimo rozsah
						string Sprava = "Only number (0 -> 2)";
						string Titulok = "Only number (0 -> 2)";
						MessageBoxButtons oknoTl = MessageBoxButtons.OK;
						DialogResult ans = MessageBox.Show(Sprava, Titulok, oknoTl);
						Tb_Temperature_DecShowPlace.Text = lastvalue;
					}
				}
			}
			catch (Exception ex)
			{
				// ak prepis nesprvanny znak
				string Sprava = "Only number (0 -> 2)";
				string Titulok = "Only number (0 -> 2)";
				MessageBoxButtons oknoTl = MessageBoxButtons.OK;
				DialogResult ans = MessageBox.Show(Sprava, Titulok, oknoTl);
				Tb_Temperature_DecShowPlace.Text = lastvalue;
			}
		}
		private void Tb_Temperature_DecShowPlace_Leave(System.Object sender, System.EventArgs e)
		{
			try
			{
				if ((Convert.ToDouble(Tb_Temperature_DecShowPlace.Text) >= 0) && (Convert.ToDouble(Tb_Temperature_DecShowPlace.Text) <= 0x02))
				{
					System.Threading.Monitor.Enter(this);
					try
					{
					// Leaving the box repeats the Return-key logic: the same 0 to 2 check, the
					// same packed word and the same write to decplaces1.
					Int16 valdecshow = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecShowPlace.Text));
					Int16 valdecset = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecSetPlace.Text));
					Int64 setval = Convert.ToInt16((valdecset << 8)) + Convert.ToInt16(valdecshow);
					SetValue(setval, decplaces1);
					lastvalue = Tb_Temperature_DecShowPlace.Text;
					}
					finally
					{
					System.Threading.Monitor.Exit(this);
					}
				}
				else
				{
					// ak bod nastavitelna teplota mimo rozsah
					string Sprava = "Only number (0 -> 2)";
					string Titulok = "Only number (0 -> 2)";
					MessageBoxButtons oknoTl = MessageBoxButtons.OK;
					DialogResult ans = MessageBox.Show(Sprava, Titulok, oknoTl);
					Tb_Temperature_DecShowPlace.Text = lastvalue;
				}
			}
			catch (Exception ex)
			{
				// ak prepis nesprvanny znak
				string Sprava = "Only number (0 -> 2)";
				string Titulok = "Only number (0 -> 2)";
				MessageBoxButtons oknoTl = MessageBoxButtons.OK;
				DialogResult ans = MessageBox.Show(Sprava, Titulok, oknoTl);
				Tb_Temperature_DecShowPlace.Text = lastvalue;
			}
		}
		/// <summary>
		/// Tb_Temperature_DecSetPlace
		/// </summary>
		private void Tb_Temperature_DecSetPlace_Enter(System.Object sender, System.EventArgs e)
		{
			lastvalue = Tb_Temperature_DecSetPlace.Text;
		}
		private void Tb_Temperature_DecSetPlace_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// The set-places check compares against 2, as the show-places check does.
					if ((Convert.ToDouble(Tb_Temperature_DecSetPlace.Text) >= 0 && Convert.ToDouble(Tb_Temperature_DecSetPlace.Text) <= 0x02))
					{
						System.Threading.Monitor.Enter(this);
						try
						{
						// Editing set places rebuilds the same combined word from both boxes, so
						// decplaces1 gets set places in the high byte and show places in the low
						// byte whichever box changed.
						Int16 valdecshow = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecShowPlace.Text));
						Int16 valdecset = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecSetPlace.Text));
						Int64 setval = Convert.ToInt16((valdecset << 8)) + Convert.ToInt16(valdecshow);
						SetValue(setval, decplaces1);
						lastvalue = Tb_Temperature_DecSetPlace.Text;
						}
						finally
						{
						System.Threading.Monitor.Exit(this);
						}
					}
					else
					{
						// ak bod nastavitelna teplota mimo rozsah
						string Sprava = "Only number (0 -> 2)";
						string Titulok = "Only number (0 -> 2)";
						MessageBoxButtons oknoTl = MessageBoxButtons.OK;
						DialogResult ans = MessageBox.Show(Sprava, Titulok, oknoTl);
						Tb_Temperature_DecSetPlace.Text = lastvalue;
					}
				}
			}
			catch (Exception ex)
			{
				// ak prepis nesprvanny znak
				string Sprava = "Only number (0 -> 2)";
				string Titulok = "Only number (0 -> 29)";
				MessageBoxButtons oknoTl = MessageBoxButtons.OK;
				DialogResult ans = MessageBox.Show(Sprava, Titulok, oknoTl);
				Tb_Temperature_DecSetPlace.Text = lastvalue;
			}
		}
		private void Tb_Temperature_DecSetPlace_Leave(System.Object sender, System.EventArgs e)
		{
			try
			{
				if ((Convert.ToDouble(Tb_Temperature_DecSetPlace.Text) >= 0 && Convert.ToDouble(Tb_Temperature_DecSetPlace.Text) <= 0x02))
				{
					System.Threading.Monitor.Enter(this);
					try
					{
					// As in the KeyDown handler, the show-places box is parsed again so the full
					// word can be rebuilt; for example, show 0 and set 2 give 512.
					Int16 valdecshow = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecShowPlace.Text));
					Int16 valdecset = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecSetPlace.Text));
					Int64 setval = Convert.ToInt16((valdecset << 8)) + Convert.ToInt16(valdecshow);
					SetValue(setval, decplaces1);
					lastvalue = Tb_Temperature_DecSetPlace.Text;
					}
					finally
					{
					System.Threading.Monitor.Exit(this);
					}
				}
				else
				{
					// ak bod nastavitelna teplota mimo rozsah
					string Sprava = "Only number (0 -> 2)";
					string Titulok = "Only number (0 -> 2)";
					MessageBoxButtons oknoTl = MessageBoxButtons.OK;
					DialogResult ans = MessageBox.Show(Sprava, Titulok, oknoTl);
					Tb_Temperature_DecSetPlace.Text = lastvalue;
				}
			}
			catch (Exception ex)
			{
				// ak prepis nesprvanny znak
				string Sprava = "Only number (0 -> 2)";
				string Titulok = "Only number (0 -> 29)";
				MessageBoxButtons oknoTl = MessageBoxButtons.OK;
				DialogResult ans = MessageBox.Show(Sprava, Titulok, oknoTl);
				Tb_Temperature_DecSetPlace.Text = lastvalue;
			}
		}
		/// <summary>
		/// Tb_Temperature_SetTemp_Min
		/// </summary>
		private void Tb_Temperature_SetTemp_Min_Enter(System.Object sender, System.EventArgs e)
		{
			lastvalue = Tb_Temperature_SetTemp_Min.Text;
		}
		private void Tb_Temperature_SetTemp_Min_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// Uses the same range as the setpoints and the same scaling by 100, and writes
					// into mintemp.
					if ((Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) <= -200.00))
					{
						System.Threading.Monitor.Enter(this);
						// The accepted text is not stored in lastvalue here. A later rejection in
						// this box therefore reverts to the text the box had when it got focus.
						Int64 setval = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) * 100);
						SetValue(setval, mintemp);
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						// ak bod nastavitelna teplota mimo rozsah
						string Sprava = "Only number (-199,99 -> +199,99)";
						string Titulok = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons oknoTl = MessageBoxButtons.OK;
						DialogResult ans = MessageBox.Show(Sprava, Titulok, oknoTl);
						Tb_Temperature_SetTemp_Min.Text = lastvalue;
					}
				}
			}
			catch (Exception ex)
			{
				// ak prepis nesprvanny znak
				string Sprava = "Only number (-199,99 -> +199,99)";
				string Titulok = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons oknoTl = MessageBoxButtons.OK;
				DialogResult ans = MessageBox.Show(Sprava, Titulok, oknoTl);
				Tb_Temperature_SetTemp_Min.Text = lastvalue;
			}
		}
		#endregion
	}
}
