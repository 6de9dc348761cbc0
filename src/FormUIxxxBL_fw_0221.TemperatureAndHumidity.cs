/*
 * Event handlers for the temperature and humidity setpoint boxes and the unit selector on the
 * form. Each box saves its text into the shared lastvalue field when it gains focus. Pressing
 * Enter, or leaving the box, parses the text, checks the range and scales it to a whole number.
 * That number goes to SetValue together with the field for that box, while the form object is
 * locked. Text that is out of range or will not parse brings up a message box and puts lastvalue
 * back into the box. The unit selector changes only the unit labels.
 */
using System.Threading;
using System;
using System.Windows.Forms;

namespace Caldelio
{
	public partial class FormUIxxxBL_fw_0221 : Form
	{
		/// <summary>
		/// Runs when focus leaves the outside-temperature setpoint box. No Enter handler for this
		/// box appears here to set lastvalue, so a rejection restores whatever lastvalue already
		/// holds.
		/// </summary>
		void Tb_Temperature_SetOutsideTemp_Leave(object sender, System.EventArgs e)
		{
			try
			{
				// The XOR is true only when the value is above -200 and at most 199.99, so -200
				// itself is rejected while 199.99 passes. Both conversions parse the same text, so
				// they always agree.
				if ((Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) <= -200)) {

					// The lock on the form is held only around the send and the lastvalue update.
					// The message box and the restore run outside it.
					Monitor.Enter(this);
					// Sends hundredths as a whole number; for example 21.5 becomes 2150 and -12.34
					// becomes -1234. Convert.ToInt64 rounds a half to the nearest even value.
					Int64 valforsent = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text)*100);
					// SetValue gets the scaled whole number and setoutsidetemp. The largest value
					// accepted, 199.99, becomes 19999, so the Int64 conversion cannot overflow
					// within this range.
					SetValue(valforsent, setoutsidetemp);
					// lastvalue is updated only after SetValue returns. If SetValue throws, the
					// catch restores the text from before the edit.
					this.lastvalue = Tb_Temperature_SetOutsideTemp.Text;
					Monitor.Exit(this);
				}
				else
				{
					// This branch handles numbers that parse but fail the range. For 250 both
					// comparisons are false, and for -250 both are true, so the XOR is false
					// either way. "NaN" also lands here, because both comparisons are false for
					// it.
					string message = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;

					result = MessageBox.Show(message, caption, buttons);
					// lastvalue is the single field shared by every box. It holds whatever the
					// most recently focused box stored on Enter, or the last accepted value.
					Tb_Temperature_SetOutsideTemp.Text = lastvalue;
				}
			}
			catch (System.Exception)
			{
				// Any exception in the try block ends here. That covers parse failures and
				// anything thrown by SetValue, and the result is the same message and restore.
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;

				result = MessageBox.Show(message, caption, buttons);
				// Puts the shared lastvalue back into this box, undoing the user's text.
				Tb_Temperature_SetOutsideTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Saves the current text when the box gains focus, so a rejected edit can be undone.
		/// </summary>
		void Tb_Temperature_SetOutsideTemp_Min_Enter(object sender, System.EventArgs e)
		{
			// Enter runs before any typing, so lastvalue holds the text from before the edit. A
			// rejection in KeyDown or Leave can then restore it.
			lastvalue = Tb_Temperature_SetOutsideTemp_Min.Text;
		}
		/// <summary>
		/// Only the Enter key triggers validation and sending; other keys pass through untouched.
		/// </summary>
		void Tb_Temperature_SetOutsideTemp_Min_KeyDown(object sender, KeyEventArgs e)
		{
			// Keys other than Enter skip the whole block, so nothing inside this try runs for
			// ordinary typing.
			try {
				
				// Pressing Enter does not move focus, so Leave runs later and sends the same value
				// again.
				if(e.KeyCode == Keys.Enter)
				{
					// Uses the same window as the setpoint box. For example, -199.99 passes and is
					// sent as -19999, while -200 fails the second comparison's boundary and is
					// rejected.
					if ((Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) <= -200)) {
						
						// Every handler in this file locks the same form object. The send and the
						// lastvalue update are therefore serialised with any other code that locks
						// the form.
						Monitor.Enter(this);
						Int64 valforsent = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) * 100);
						SetValue(valforsent, minoutsidetemp);
						// Once an Enter press is accepted, a later rejection in Leave restores
						// this accepted text rather than the text from before the edit.
						this.lastvalue = Tb_Temperature_SetOutsideTemp_Min.Text;
						Monitor.Exit(this);
					}
					else
					{
						string message = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						
						result = MessageBox.Show(message, caption, buttons);
						// After an out-of-range entry the box shows lastvalue again. Focus stays
						// in the box, so the user can retype.
						Tb_Temperature_SetOutsideTemp_Min.Text = lastvalue;
					}
				}
			}
			catch (System.Exception)
			{
				// A parse failure here happens only after the Enter key, because the conversion
				// sits inside the key check.
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;

				result = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_SetOutsideTemp_Min.Text = lastvalue;
			}
		}
		/// <summary>
		/// Repeats the KeyDown logic when focus leaves. A value already accepted by Enter is
		/// validated and written a second time.
		/// </summary>
		void Tb_Temperature_SetOutsideTemp_Min_Leave(object sender, System.EventArgs e)
		{
			// Leave runs whenever focus moves away, even if the text was not changed. An untouched
			// valid value is therefore parsed and sent again.
			try
			{
				// Same -200 to 199.99 window as the KeyDown handler, with both ends handled the
				// same way.
				if ((Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) <= -200)) {

					Monitor.Enter(this);
					Int64 valforsent = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text)*100);
					// Sends to minoutsidetemp, the same target the KeyDown handler uses, so the
					// two paths always write the same setting.
					SetValue(valforsent, minoutsidetemp);
					this.lastvalue = Tb_Temperature_SetOutsideTemp_Min.Text;
					Monitor.Exit(this);
				}
				else
				{
					string message = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;

					result = MessageBox.Show(message, caption, buttons);
					// Because lastvalue is shared, restoring here depends on this box's Enter
					// handler having run when the box gained focus.
					Tb_Temperature_SetOutsideTemp_Min.Text = lastvalue;
				}
			}
			catch (System.Exception)
			{
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;

				result = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_SetOutsideTemp_Min.Text = lastvalue;
			}
		}

		/// <summary>
		/// Saves the maximum outside temperature text before editing, just as the minimum box does.
		/// </summary>
		void Tb_Temperature_SetOutsideTemp_Max_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Temperature_SetOutsideTemp_Max.Text;
		}
		/// <summary>
		/// Same pattern as the minimum box, but it writes to maxoutsidetemp.
		/// </summary>
		void Tb_Temperature_SetOutsideTemp_Max_KeyDown(object sender, KeyEventArgs e)
		{
			try {
				
				if(e.KeyCode == Keys.Enter)
				{
					// Minimum and maximum outside temperature are each checked on their own. No
					// rule here keeps the minimum below the maximum.
					if ((Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) <= -200)) {
						
						Monitor.Enter(this);
						// Scaled to hundredths; for example 35 becomes 3500.
						Int64 valforsent = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) * 100);
						SetValue(valforsent, maxoutsidetemp);
						this.lastvalue = Tb_Temperature_SetOutsideTemp_Max.Text;
						Monitor.Exit(this);
					}
					else
					{
						string message = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						
						result = MessageBox.Show(message, caption, buttons);
						Tb_Temperature_SetOutsideTemp_Max.Text = lastvalue;
					}
				}
			}
			catch (System.Exception)
			{
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				
				result = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_SetOutsideTemp_Max.Text = lastvalue;
			}
		}
		/// <summary>
		/// Leave repeats the validation and the write for the maximum outside temperature. The
		/// value is sent again even if Enter already sent it.
		/// </summary>
		void Tb_Temperature_SetOutsideTemp_Max_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if ((Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) <= -200)) {

					Monitor.Enter(this);
					Int64 valforsent = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text)*100);
					// Same target field as the KeyDown path, so both paths always write the same
					// setting.
					SetValue(valforsent, maxoutsidetemp);
					this.lastvalue = Tb_Temperature_SetOutsideTemp_Max.Text;
					Monitor.Exit(this);
				}
				else
				{
					string message = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;

					result = MessageBox.Show(message, caption, buttons);
					Tb_Temperature_SetOutsideTemp_Max.Text = lastvalue;
				}
			}
			catch (System.Exception)
			{
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;

				result = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_SetOutsideTemp_Max.Text = lastvalue;
			}
		}

		/// <summary>
		/// Stores the hot-water setpoint text for restoring after a rejected edit.
		/// </summary>
		void Tb_Temperature_SetDHWTemp_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Temperature_SetDHWTemp.Text;
		}
		/// <summary>
		/// Only the Enter key leads to validation; all other keys leave the box untouched.
		/// </summary>
		void Tb_Temperature_SetDHWTemp_KeyDown(object sender, KeyEventArgs e)
		{
			try {
				
				if(e.KeyCode == Keys.Enter)
				{
					// Hot-water values use the same -200 to 199.99 window and hundredths scaling
					// as the outside temperatures.
					if ((Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) <= -200)) {
						
						Monitor.Enter(this);
						Int64 valforsent = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) * 100);
						// The value goes to setdhwtemp in hundredths; for example 55 becomes 5500.
						SetValue(valforsent, setdhwtemp);
						this.lastvalue = Tb_Temperature_SetDHWTemp.Text;
						Monitor.Exit(this);
					}
					else
					{
						string message = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						
						result = MessageBox.Show(message, caption, buttons);
						Tb_Temperature_SetDHWTemp.Text = lastvalue;
					}
				}
			}
			catch (System.Exception)
			{
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;

				result = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_SetDHWTemp.Text = lastvalue;
			}
		}
		/// <summary>
		/// On focus loss the same check and write run again for the hot-water setpoint.
		/// </summary>
		void Tb_Temperature_SetDHWTemp_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if ((Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) <= -200)) {

					Monitor.Enter(this);
					Int64 valforsent = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text)*100);
					// Writes the same setdhwtemp target as the KeyDown path.
					SetValue(valforsent, setdhwtemp);
					this.lastvalue = Tb_Temperature_SetDHWTemp.Text;
					Monitor.Exit(this);
				}
				else
				{
					string message = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;

					result = MessageBox.Show(message, caption, buttons);
					Tb_Temperature_SetDHWTemp.Text = lastvalue;
				}
			}
			catch (System.Exception)
			{
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;

				result = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_SetDHWTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Saves the minimum hot-water text so a rejected edit can be rolled back.
		/// </summary>
		void Tb_Temperature_SetDHWTemp_Min_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Temperature_SetDHWTemp_Min.Text;
		}
		/// <summary>
		/// Pressing Enter validates and sends the minimum hot-water value.
		/// </summary>
		void Tb_Temperature_SetDHWTemp_Min_KeyDown(object sender, KeyEventArgs e)
		{
			try {
				
				if(e.KeyCode == Keys.Enter)
				{
					if ((Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) <= -200)) {
						
						Monitor.Enter(this);
						Int64 valforsent = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) * 100);
						// Sends to mindhwtemp. Nothing here compares it with the hot-water
						// setpoint or maximum.
						SetValue(valforsent, mindhwtemp);
						this.lastvalue = Tb_Temperature_SetDHWTemp_Min.Text;
						Monitor.Exit(this);
					}
					else
					{
						string message = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						
						result = MessageBox.Show(message, caption, buttons);
						Tb_Temperature_SetDHWTemp_Min.Text = lastvalue;
					}
				}
			}
			catch (System.Exception)
			{
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;

				result = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_SetDHWTemp_Min.Text = lastvalue;
			}
		}
		/// <summary>
		/// Leave validates and sends the minimum hot-water value again.
		/// </summary>
		void Tb_Temperature_SetDHWTemp_Min_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if ((Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) <= -200)) {

					Monitor.Enter(this);
					Int64 valforsent = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text)*100);
					// Sends the same mindhwtemp target as KeyDown.
					SetValue(valforsent, mindhwtemp);
					this.lastvalue = Tb_Temperature_SetDHWTemp_Min.Text;
					Monitor.Exit(this);
				}
				else
				{
					string message = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;

					result = MessageBox.Show(message, caption, buttons);
					Tb_Temperature_SetDHWTemp_Min.Text = lastvalue;
				}
			}
			catch (System.Exception)
			{
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;

				result = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_SetDHWTemp_Min.Text = lastvalue;
			}
		}

		/// <summary>
		/// Saves the maximum hot-water text for rollback.
		/// </summary>
		void Tb_Temperature_SetDHWTemp_Max_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Temperature_SetDHWTemp_Max.Text;
		}
		/// <summary>
		/// Pressing Enter validates and sends the maximum hot-water value.
		/// </summary>
		void Tb_Temperature_SetDHWTemp_Max_KeyDown(object sender, KeyEventArgs e)
		{
			try {
				
				if(e.KeyCode == Keys.Enter)
				{
					if ((Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) <= -200)) {
						
						Monitor.Enter(this);
						Int64 valforsent = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) * 100);
						// Sends to maxdhwtemp; it is checked only against the fixed window.
						SetValue(valforsent, maxdhwtemp);
						this.lastvalue = Tb_Temperature_SetDHWTemp_Max.Text;
						Monitor.Exit(this);
					}
					else
					{
						string message = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						
						result = MessageBox.Show(message, caption, buttons);
						Tb_Temperature_SetDHWTemp_Max.Text = lastvalue;
					}
				}
			}
			catch (System.Exception)
			{
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;

				result = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_SetDHWTemp_Max.Text = lastvalue;
			}
		}
		/// <summary>
		/// Leave validates and sends the maximum hot-water value again.
		/// </summary>
		void Tb_Temperature_SetDHWTemp_Max_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if ((Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) <= -200)) {

					Monitor.Enter(this);
					Int64 valforsent = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text)*100);
					// Sends the same maxdhwtemp target as KeyDown.
					SetValue(valforsent, maxdhwtemp);
					this.lastvalue = Tb_Temperature_SetDHWTemp_Max.Text;
					Monitor.Exit(this);
				}
				else
				{
					string message = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;

					result = MessageBox.Show(message, caption, buttons);
					Tb_Temperature_SetDHWTemp_Max.Text = lastvalue;
				}
			}
			catch (System.Exception)
			{
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;

				result = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_SetDHWTemp_Max.Text = lastvalue;
			}
		}

		/// <summary>
		/// Saves the heating-curve text for rollback.
		/// </summary>
		void Tb_Temperature_SetHeatingCurve_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Temperature_SetHeatingCurve.Text;
		}
		/// <summary>
		/// Pressing Enter accepts only whole numbers from 1 to 4 and sends them unscaled.
		/// </summary>
		void Tb_Temperature_SetHeatingCurve_KeyDown(object sender, KeyEventArgs e)
		{
			try {
				
				if(e.KeyCode == Keys.Enter)
				{
					// The check here accepts the whole numbers 1 to 4 that the message says.
					if (((Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) <= 4) ^ (Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) < 1)) && (Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) % 1 == 0)) {
						
						// Examples: "3" and "3.0" both pass and send 3; "2.5" fails the remainder
						// test; "0" and "5" fail the range test. All of these go through the same
						// else branch.
						Monitor.Enter(this);
						// There is no scaling by 100 here; the value is sent as a whole number.
						Int64 valforsent = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text));
						SetValue(valforsent, setheatingcurve);
						this.lastvalue = Tb_Temperature_SetHeatingCurve.Text;
						Monitor.Exit(this);
					}
					else
					{
						// The heating curve uses its own message text, not the temperature range
						// message.
						string message = "Only number (1 -> 4)";
						string caption = "Only number (1 -> 4)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						
						result = MessageBox.Show(message, caption, buttons);
						Tb_Temperature_SetHeatingCurve.Text = lastvalue;
					}
				}
			}
			catch (System.Exception)
			{
				string message = "Only number (1 -> 4)";
				string caption = "Only number (1 -> 4)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;

				result = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_SetHeatingCurve.Text = lastvalue;
			}
		}
		/// <summary>
		/// Leave validates and sends the heating curve again on focus loss, even after Enter has
		/// already sent it.
		/// </summary>
		void Tb_Temperature_SetHeatingCurve_Leave(object sender, System.EventArgs e)
		{
			try
			{
				// Uses the same accepted range and rounding as the KeyDown handler above.
				if (((Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) <= 4) ^ (Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) < 1)) && (Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) % 1 == 0)) {

					Monitor.Enter(this);
					Int64 valforsent = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text));
					// Only whole numbers reach this line, so the Int64 conversion never rounds
					// here.
					SetValue(valforsent, setheatingcurve);
					this.lastvalue = Tb_Temperature_SetHeatingCurve.Text;
					Monitor.Exit(this);
				}
				else
				{
					string message = "Only number (1 -> 4)";
					string caption = "Only number (1 -> 4)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;

					result = MessageBox.Show(message, caption, buttons);
					Tb_Temperature_SetHeatingCurve.Text = lastvalue;
				}
			}
			catch (System.Exception)
			{
				string message = "Only number (1 -> 4)";
				string caption = "Only number (1 -> 4)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;

				result = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_SetHeatingCurve.Text = lastvalue;
			}
		}

		/// <summary>
		/// Changes only the unit text on the labels. Values in the boxes and the hundredths sent to
		/// the device are not converted.
		/// </summary>
		void Cb_Temperature_OperationMode_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Uses an exact string comparison with the degree sign, so the text must match the
			// selector's item exactly.
			if (Cb_Temperature_OperationMode.Text == "°F")
			{
				// Thirteen unit labels are set one by one. A new temperature field needs its label
				// added to both blocks.
				label22.Text = "°F";
				label23.Text = "°F";
				label27.Text = "°F";
				label36.Text = "°F";
				label37.Text = "°F";
				label47.Text = "°F";
				label51.Text = "°F";
				label28.Text = "°F";
				label40.Text = "°F";
				label41.Text = "°F";
				label29.Text = "°F";
				label44.Text = "°F";
				label45.Text = "°F";
			}
			// Any selection other than °F or °C leaves the labels as they were.
			if (Cb_Temperature_OperationMode.Text == "°C")
			{
				// Switching back to °C restores the same thirteen labels. The box contents stay as
				// they are.
				label22.Text = "°C";
				label23.Text = "°C";
				label27.Text = "°C";
				label36.Text = "°C";
				label37.Text = "°C";
				label47.Text = "°C";
				label51.Text = "°C";
				label28.Text = "°C";
				label40.Text = "°C";
				label41.Text = "°C";
				label29.Text = "°C";
				label44.Text = "°C";
				label45.Text = "°C";
			}
		}

		/// <summary>
		/// Saves the humidity setpoint text for rollback.
		/// </summary>
		void Tb_Humidity_SetRH_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Humidity_SetRH.Text;
		}
		/// <summary>
		/// Pressing Enter validates the relative humidity and sends it in hundredths.
		/// </summary>
		void Tb_Humidity_SetRH_KeyDown(object sender, KeyEventArgs e)
		{
			try {
				
				if(e.KeyCode == Keys.Enter)
				{
					// The XOR accepts values above -0.01 and up to 100, so 0 and 100 both pass. A
					// value such as -0.005 also passes and rounds to 0 hundredths.
					if ((Convert.ToDouble(Tb_Humidity_SetRH.Text) <= 100) ^ (Convert.ToDouble(Tb_Humidity_SetRH.Text) <= -0.01)) {
						
						Monitor.Enter(this);
						// Percent is sent in hundredths; for example 45.5 becomes 4550 and 100
						// becomes 10000.
						Int64 valforsent = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_SetRH.Text) * 100);
						// Sends the scaled percent to setrh. A value of 0.125 gives 12.5, which
						// rounds to 12.
						SetValue(valforsent, setrh);
						this.lastvalue = Tb_Humidity_SetRH.Text;
						Monitor.Exit(this);
					}
					else
					{
						string message = "Only number (0 -> 100)";
						string caption = "Only number (0 -> 100)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						
						result = MessageBox.Show(message, caption, buttons);
						// An out-of-range percent such as 101 or -1 restores lastvalue here.
						Tb_Humidity_SetRH.Text = lastvalue;
					}
				}
			}
			catch (System.Exception)
			{
				string message = "Only number (0 -> 100)";
				string caption = "Only number (0 -> 100)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;

				result = MessageBox.Show(message, caption, buttons);
				Tb_Humidity_SetRH.Text = lastvalue;
			}
		}
		/// <summary>
		/// On focus loss the humidity setpoint is checked and sent again.
		/// </summary>
		void Tb_Humidity_SetRH_Leave(object sender, System.EventArgs e)
		{
			try
			{
				// Uses the same range and scaling as the KeyDown handler for this box.
				if ((Convert.ToDouble(Tb_Humidity_SetRH.Text) <= 100) ^ (Convert.ToDouble(Tb_Humidity_SetRH.Text) <= -0.01)) {

					Monitor.Enter(this);
					Int64 valforsent = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_SetRH.Text)*100);
					// Writes the same setrh target as the KeyDown path.
					SetValue(valforsent, setrh);
					this.lastvalue = Tb_Humidity_SetRH.Text;
					Monitor.Exit(this);
				}
				else
				{
					string message = "Only number (0 -> 100)";
					string caption = "Only number (0 -> 100)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;

					result = MessageBox.Show(message, caption, buttons);
					Tb_Humidity_SetRH.Text = lastvalue;
				}
			}
			catch (System.Exception)
			{
				string message = "Only number (0 -> 100)";
				string caption = "Only number (0 -> 100)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;

				result = MessageBox.Show(message, caption, buttons);
				Tb_Humidity_SetRH.Text = lastvalue;
			}
		}

		/// <summary>
		/// Saves the minimum humidity text for rollback.
		/// </summary>
		void Tb_Humidity_MinRH_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Humidity_MinRH.Text;
		}
		/// <summary>
		/// Pressing Enter validates the minimum humidity and sends it in hundredths.
		/// </summary>
		void Tb_Humidity_MinRH_KeyDown(object sender, KeyEventArgs e)
		{
			try {
				
				if(e.KeyCode == Keys.Enter)
				{
					// Minimum and maximum humidity are checked only against 0 to 100, never
					// against each other or against the setpoint.
					if ((Convert.ToDouble(Tb_Humidity_MinRH.Text) <= 100) ^ (Convert.ToDouble(Tb_Humidity_MinRH.Text) <= -0.01)) 						{
						
						Monitor.Enter(this);
						Int64 valforsent = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_MinRH.Text) * 100);
						// Sends to minrh; for example 30 becomes 3000.
						SetValue(valforsent, minrh);
						this.lastvalue = Tb_Humidity_MinRH.Text;
						Monitor.Exit(this);
					}
					else
					{
						string message = "Only number (0 -> 100)";
						string caption = "Only number (0 -> 100)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						
						result = MessageBox.Show(message, caption, buttons);
						Tb_Humidity_MinRH.Text = lastvalue;
					}
				}
			}
			catch (System.Exception)
			{
				string message = "Only number (0 -> 100)";
				string caption = "Only number (0 -> 100)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;

				result = MessageBox.Show(message, caption, buttons);
				Tb_Humidity_MinRH.Text = lastvalue;
			}
		}
		/// <summary>
		/// Leave validates and sends the minimum humidity again.
		/// </summary>
		void Tb_Humidity_MinRH_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if ((Convert.ToDouble(Tb_Humidity_MinRH.Text) <= 100) ^ (Convert.ToDouble(Tb_Humidity_MinRH.Text) <= -0.01)) {

					Monitor.Enter(this);
					Int64 valforsent = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_MinRH.Text)*100);
					// Writes the same minrh target as KeyDown.
					SetValue(valforsent, minrh);
					this.lastvalue = Tb_Humidity_MinRH.Text;
					Monitor.Exit(this);
				}
				else
				{
					string message = "Only number (0 -> 100)";
					string caption = "Only number (0 -> 100)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;

					result = MessageBox.Show(message, caption, buttons);
					Tb_Humidity_MinRH.Text = lastvalue;
				}
			}
			catch (System.Exception)
			{
				string message = "Only number (0 -> 100)";
				string caption = "Only number (0 -> 100)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;

				result = MessageBox.Show(message, caption, buttons);
				Tb_Humidity_MinRH.Text = lastvalue;
			}
		}

		/// <summary>
		/// Saves the maximum humidity text for rollback.
		/// </summary>
		void Tb_Humidity_MaxRH_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Humidity_MaxRH.Text;
		}
		/// <summary>
		/// No Leave handler for this box appears here, so only Enter sends the maximum humidity.
		/// </summary>
		void Tb_Humidity_MaxRH_KeyDown(object sender, KeyEventArgs e)
		{
			// Any exception in the try, including parse failures after the Enter key, ends in the
			// catch below.
			try {
				
				if(e.KeyCode == Keys.Enter)
				{
					// Same 0 to 100 window as the other humidity boxes. Both ends, 0 and 100, are
					// accepted.
					if ((Convert.ToDouble(Tb_Humidity_MaxRH.Text) <= 100) ^ (Convert.ToDouble(Tb_Humidity_MaxRH.Text) <= -0.01)) 						{
						
						Monitor.Enter(this);
						Int64 valforsent = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_MaxRH.Text) * 100);
						// Sends to maxrh; for example 80 becomes 8000.
						SetValue(valforsent, maxrh);
						this.lastvalue = Tb_Humidity_MaxRH.Text;
						Monitor.Exit(this);
					}
					else
					{
						string message = "Only number (0 -> 100)";
						string caption = "Only number (0 -> 100)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						
						result = MessageBox.Show(message, caption, buttons);
						Tb_Humidity_MaxRH.Text = lastvalue;
					}
				}
			}
			catch (System.Exception)
			{
				string message = "Only number (0 -> 100)";
				string caption = "Only number (0 -> 100)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;

				result = MessageBox.Show(message, caption, buttons);
				// The maximum humidity is restored from the shared lastvalue. That value comes
				// from this box's Enter handler or from its last accepted value.
				Tb_Humidity_MaxRH.Text = lastvalue;
			}
		}
	}
}
