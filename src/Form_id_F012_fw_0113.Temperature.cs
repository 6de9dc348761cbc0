using System;
using System.Windows.Forms;
using System.ComponentModel.Design;
using ESG.Graphs.Implementation;
namespace Caldelio {
    public partial class Form_id_F012_fw_0113 : Form {
        /// <summary>
        /// Holds the minimum correction box's text from its last focus entry or last accepted
        /// write. It stays null until that box's Enter handler first runs, and only the minimum
        /// correction handlers read it.
        /// </summary>
        private string valueminreltempcorr;
        /// <summary>
        /// The same kind of snapshot for the maximum correction box, read and written only by that
        /// box's three handlers.
        /// </summary>
        private string valuemaxreltempcorr;
        /// <summary>
        /// One snapshot shared by seven boxes. Each of their Enter handlers overwrites it on focus,
        /// so it holds the text of whichever box most recently gained focus or accepted a value.
        /// The day heating box has only KeyDown and Leave handlers here, so its restores use
        /// whatever text lastvalue last received, from this box or another.
        /// </summary>
        private string lastvalue;
        private TextBox Tb_Temperature_SetDayHeatingTemp;
        private TextBox Tb_Temperature_SetDayCoolingTemp;
        private TextBox Tb_Temperature_SetDepressionCoolingTemp;
        private TextBox Tb_Temperature_MaxRelativeTempCorrection;
        private TextBox Tb_Temperature_SetDepressionHeatingTemp;
        private TextBox Tb_Temperature_SetNightHeatingTemp;
        private TextBox Tb_Temperature_SetNightCoolingTemp;
        private TextBox Tb_Temperature_MinRelativeTempCorrection;
        private TextBox Tb_Temperature_MinUserSettingsTemp;
        
        /// <summary>
        /// Enter commits the day heating setpoint immediately; other keys fall through untouched.
        /// The accepted value is also saved as lastvalue, which the error paths restore.
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
        	// The try covers parsing, the range check and SetMaskValue. Bad text such as an empty
        	// box (a FormatException) and any exception thrown by the write all end in the catch
        	// block below.
        	try
        	{
        		// Other keys leave the method without touching the box, and the event is never
        		// marked handled, so the key still reaches the TextBox.
        		if (e.KeyCode == Keys.Return)
        		{
        			// The XOR is true only when exactly one side holds, so this accepts -200 < x
        			// <= 199.99. An entry of -200 or below makes both sides true and is refused,
        			// and above 199.99 both are false.
        			if ((((Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200)
)) != false)
        			{
        				// The text is read again inside the lock, so the scaled value and
        				// lastvalue come from the same entry.
        				System.Threading.Monitor.Enter(this);
        				// The finally releases the monitor even when SetMaskValue throws. The
        				// exception then still reaches the outer catch, which restores lastvalue.
        				try
        				{
        				// The setpoint is sent as hundredths of a degree. For example, 21.5
        				// becomes 2150 and -5.25 becomes -525. Convert.ToInt64 rounds the product
        				// rather than truncating it.
        				System.Int64 val = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) * 100));
        				// Every field on this screen passes the same 0xFFFF mask. Only the last
        				// argument changes: 14 to 19 for the six setpoints, 32 and 33 for the
        				// correction limits, and 34 for the minimum user temperature.
        				SetMaskValue(0xFFFFL, val, 14);
        				// lastvalue is updated only after a successful write, so it always holds
        				// the last value the unit accepted through this screen.
        				lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
        				}
        				finally
        				{
        					System.Threading.Monitor.Exit(this);
        				}
        			}
        			else
        			{
        				// Message and caption carry the same text with a comma as the decimal
        				// mark, while the check itself reads the text with the current culture.
        				System.String message = "Only number (-199,99 -> +199,99)";
        				System.String caption = "Only number (-199,99 -> +199,99)";
        				System.Windows.Forms.MessageBoxButtons buttons             = System.Windows.Forms.MessageBoxButtons.OK;
        				// Show is modal, so the text is restored only after the user dismisses the
        				// box. The returned result is not used.
        				System.Windows.Forms.DialogResult res = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
        				// A refused entry is replaced with the last good text. The controller is
        				// not written, so it keeps its previous value.
        				Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
        			}
        		}
        	}
        	catch (System.Exception )
        	{
        		// Reached when the text does not parse, for example an empty box or letters, or
        		// when SetMaskValue throws. The same message appears as for an out-of-range value,
        		// so the user sees no difference between the two cases.
        		System.String message = "Only number (-199,99 -> +199,99)";
        		System.String caption = "Only number (-199,99 -> +199,99)";
        		System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
        		System.Windows.Forms.DialogResult res = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
        		// lastvalue still holds the earlier text here, because the assignment in the try
        		// block comes after the write and is skipped when anything before it throws.
        		Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
        	}
        }
        
        /// <summary>
        /// Leaving the box runs the same check and write as pressing Enter. A value confirmed with
        /// Enter is therefore sent again when focus moves away.
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_Leave(object sender, EventArgs e)
        {
        	// Leave fires whenever focus moves off the box, including by a mouse click elsewhere,
        	// so this write happens even if the text was never edited.
        	try
        	{
        		// The accepted range is the same -200 < x <= 199.99 as the Enter path, so the two
        		// must be changed together.
        		if ((((Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200)
)) != false)
        		{
        			// The lock covers scaling, writing and the snapshot update, matching the
        			// KeyDown path.
        			System.Threading.Monitor.Enter(this);
        			try
        			{
        			// Convert.ToInt64 rounds halves to the even neighbour: 0.125 gives 12.5 and is
        			// sent as 12, while 0.375 gives 37.5 and is sent as 38. 199.99 times 100 is
        			// not exact in binary but still rounds to 19999.
        			System.Int64 val = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) * 100));
        			// Index 14 must stay the same as in the KeyDown handler above.
        			SetMaskValue(0xFFFFL, val, 14);
        			// Refreshing lastvalue here means a later refusal in this box falls back to
        			// this accepted text.
        			lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
        			}
        			finally
        			{
        				System.Threading.Monitor.Exit(this);
        			}
        		}
        		else
        		{
        			// Values outside the window land here, for example 250 (both comparisons
        			// false) or -200 (both true).
        			System.String message = "Only number (-199,99 -> +199,99)";
        			System.String caption = "Only number (-199,99 -> +199,99)";
        			System.Windows.Forms.MessageBoxButtons buttons             = System.Windows.Forms.MessageBoxButtons.OK;
        			System.Windows.Forms.DialogResult res = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
        			// Setting Text from code does not raise KeyDown or Leave, so the restored text
        			// is not written again until the next Return or focus loss.
        			Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
        		}
        	}
        	catch (System.Exception )
        	{
        		// This catch restores the snapshot without any write, like the range refusal
        		// above.
        		System.String message = "Only number (-199,99 -> +199,99)";
        		System.String caption = "Only number (-199,99 -> +199,99)";
        		System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
        		System.Windows.Forms.DialogResult res = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
        		Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
        	}
        }
        
        /// <summary>
        /// Each Enter handler snapshots the text on focus, so a refusal restores what was shown on
        /// entry. All setpoint boxes share the single lastvalue field, and only one box can hold
        /// focus at a time.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_Enter(object sender, EventArgs e)
        {
        	// Entering the box copies its current text, so a refused entry puts back exactly what
        	// the box showed when focus arrived, even if that text was never passed to
        	// SetMaskValue.
        	lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
        }
        
        /// <summary>
        /// Night heating follows the day heating pattern with index 15: Return commits, other keys
        /// pass through, and a refusal restores lastvalue.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
        	try
        	{
        		if (e.KeyCode == Keys.Return)
        		{
        			// This uses the same window as the day setpoint: more than -200 and at most
        			// 199.99.
        			if ((((Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200)
)) != false)
        			{
        				System.Threading.Monitor.Enter(this);
        				// For example, -12.34 is sent as -1234 after the inexact product is
        				// rounded. The accepted window bounds val to -20000 through 19999, since
        				// -199.999 passes the check and times 100 rounds to -20000.
        				System.Int64 val = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) * 100));
        				// Night heating goes to index 15. Keep this number in step with the Leave
        				// handler below.
        				SetMaskValue(0xFFFFL, val, 15);
        				// Updated after the write returns, so text that made SetMaskValue throw is
        				// never kept as the snapshot.
        				lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
        				System.Threading.Monitor.Exit(this);
        			}
        			else
        			{
        				// Refused examples: 200 fails the upper bound, and -250 makes both
        				// comparisons true, so the XOR is false.
        				System.String message = "Only number (-199,99 -> +199,99)";
        				System.String caption = "Only number (-199,99 -> +199,99)";
        				System.Windows.Forms.MessageBoxButtons buttons             = System.Windows.Forms.MessageBoxButtons.OK;
        				System.Windows.Forms.DialogResult res = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
        				Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
        			}
        		}
        	}
        	catch (System.Exception )
        	{
        		// Parse failures and write failures share this path. The night box gets back the
        		// text it showed on focus or after its last accepted value.
        		System.String message = "Only number (-199,99 -> +199,99)";
        		System.String caption = "Only number (-199,99 -> +199,99)";
        		System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
        		System.Windows.Forms.DialogResult res = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
        		Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
        	}
        }
        
        /// <summary>
        /// Runs when focus moves away and writes the same index 15 as the KeyDown path, so pressing
        /// Return and then tabbing away sends the value twice.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_Leave(object sender, EventArgs e)
        {
        	try
        	{
        		if ((((Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200)
)) != false)
        		{
        			System.Threading.Monitor.Enter(this);
        			// 18.0 becomes 1800 here, the same scaling by one hundred as the other
        			// setpoints.
        			System.Int64 val = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) * 100));
        			SetMaskValue(0xFFFFL, val, 15);
        			lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
        			System.Threading.Monitor.Exit(this);
        		}
        		else
        		{
        			System.String message = "Only number (-199,99 -> +199,99)";
        			System.String caption = "Only number (-199,99 -> +199,99)";
        			System.Windows.Forms.MessageBoxButtons buttons             = System.Windows.Forms.MessageBoxButtons.OK;
        			System.Windows.Forms.DialogResult res = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
        			Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
        		}
        	}
        	catch (System.Exception )
        	{
        		System.String message = "Only number (-199,99 -> +199,99)";
        		System.String caption = "Only number (-199,99 -> +199,99)";
        		System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
        		System.Windows.Forms.DialogResult res = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
        		Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
        	}
        }
        
        /// <summary>
        /// The setback heating setpoint follows the same pattern, written with index 16.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_Enter(object sender, EventArgs e)
        {
        	// Only the focused box can be refused, and the refusal restores from lastvalue.
        	// Sharing the field across boxes therefore depends on each box taking its own snapshot
        	// when it gains focus.
        	lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
        }
        
        /// <summary>
        /// The same Return-key flow as the night heating handler, writing index 16.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
        	try
        	{
        		if (e.KeyCode == Keys.Return)
        		{
        			// An accepted example: for -0.5 the first comparison is true and the second
        			// false, so the XOR is true and -50 is written.
        			if ((((Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200)
)) != false)
        			{
        				System.Threading.Monitor.Enter(this);
        				System.Int64 val = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) * 100));
        				// The index must match the Leave handler, or Enter and focus loss would
        				// write different places.
        				SetMaskValue(0xFFFFL, val, 16);
        				lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
        				System.Threading.Monitor.Exit(this);
        			}
        			else
        			{
        				System.String message = "Only number (-199,99 -> +199,99)";
        				System.String caption = "Only number (-199,99 -> +199,99)";
        				System.Windows.Forms.MessageBoxButtons buttons             = System.Windows.Forms.MessageBoxButtons.OK;
        				System.Windows.Forms.DialogResult res = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
        				Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
        			}
        		}
        	}
        	catch (System.Exception )
        	{
        		// Any exception type is caught, including one from SetMaskValue, and all of them
        		// end with the same range message.
        		System.String message = "Only number (-199,99 -> +199,99)";
        		System.String caption = "Only number (-199,99 -> +199,99)";
        		System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
        		System.Windows.Forms.DialogResult res = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
        		Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
        	}
        }
        /// <summary>
        /// The focus-loss twin of the KeyDown handler above, with the same window and index 16.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_Leave(object sender, EventArgs e)
        {
        	try
        	{
        		if ((((Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200)
)) != false)
        		{
        			System.Threading.Monitor.Enter(this);
        			// For example, 5.55 is sent as 555: the product lies a hair below 555 in
        			// binary but is rounded to the nearest integer, not cut off.
        			System.Int64 val = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) * 100));
        			SetMaskValue(0xFFFFL, val, 16);
        			lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
        			System.Threading.Monitor.Exit(this);
        		}
        		else
        		{
        			System.String message = "Only number (-199,99 -> +199,99)";
        			System.String caption = "Only number (-199,99 -> +199,99)";
        			System.Windows.Forms.MessageBoxButtons buttons             = System.Windows.Forms.MessageBoxButtons.OK;
        			System.Windows.Forms.DialogResult res = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
        			Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
        		}
        	}
        	catch (System.Exception )
        	{
        		System.String message = "Only number (-199,99 -> +199,99)";
        		System.String caption = "Only number (-199,99 -> +199,99)";
        		System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
        		System.Windows.Forms.DialogResult res = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
        		Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
        	}
        }
        
        /// <summary>
        /// Cooling setpoints use the same range and scaling as heating. Day cooling is index 17.
        /// </summary>
        private void Tb_Temperature_SetDayCoolingTemp_Enter(object sender, EventArgs e)
        {
        	// The day cooling snapshot. Like every Enter handler here it only copies text and
        	// never calls SetMaskValue.
        	lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
        }
        
        /// <summary>
        /// Day cooling runs the heating checks unchanged. Nothing ties a cooling setpoint to the
        /// heating ones, so a cooling value below the heating value is still written.
        /// </summary>
        private void Tb_Temperature_SetDayCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
        	try
        	{
        		if (e.KeyCode == Keys.Return)
        		{
        			// Boundary cases: 199.99 and -199.999 are accepted, while 199.991 and -200 are
        			// refused.
        			if ((((Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= -200)
)) != false)
        			{
        				System.Threading.Monitor.Enter(this);
        				System.Int64 val = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) * 100));
        				// Index 17 is the only thing that separates this write from the heating
        				// ones.
        				SetMaskValue(0xFFFFL, val, 17);
        				lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
        				System.Threading.Monitor.Exit(this);
        			}
        			else
        			{
        				System.String message = "Only number (-199,99 -> +199,99)";
        				System.String caption = "Only number (-199,99 -> +199,99)";
        				System.Windows.Forms.MessageBoxButtons buttons             = System.Windows.Forms.MessageBoxButtons.OK;
        				System.Windows.Forms.DialogResult res = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
        				Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
        			}
        		}
        	}
        	catch (System.Exception )
        	{
        		System.String message = "Only number (-199,99 -> +199,99)";
        		System.String caption = "Only number (-199,99 -> +199,99)";
        		System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
        		System.Windows.Forms.DialogResult res = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
        		Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
        	}
        }
        
        /// <summary>
        /// The Leave counterpart for day cooling, writing index 17 with the same window.
        /// </summary>
        private void Tb_Temperature_SetDayCoolingTemp_Leave(object sender, EventArgs e)
        {
        	try
        	{
        		if ((((Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= -200)
)) != false)
        		{
        			System.Threading.Monitor.Enter(this);
        			// 25 becomes 2500 here.
        			System.Int64 val = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) * 100));
        			SetMaskValue(0xFFFFL, val, 17);
        			lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
        			System.Threading.Monitor.Exit(this);
        		}
        		else
        		{
        			System.String message = "Only number (-199,99 -> +199,99)";
        			System.String caption = "Only number (-199,99 -> +199,99)";
        			System.Windows.Forms.MessageBoxButtons buttons             = System.Windows.Forms.MessageBoxButtons.OK;
        			System.Windows.Forms.DialogResult res = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
        			Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
        		}
        	}
        	catch (System.Exception )
        	{
        		System.String message = "Only number (-199,99 -> +199,99)";
        		System.String caption = "Only number (-199,99 -> +199,99)";
        		System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
        		System.Windows.Forms.DialogResult res = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
        		Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
        	}
        }
        
        /// <summary>
        /// Night cooling is index 18.
        /// </summary>
        private void Tb_Temperature_SetNightCoolingTemp_Enter(object sender, EventArgs e)
        {
        	// The night cooling snapshot, taken on focus like the other setpoints.
        	lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
        }
        /// <summary>
        /// Writes index 18 on Return, and refusals restore lastvalue.
        /// </summary>
        private void Tb_Temperature_SetNightCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
        	try
        	{
        		if (e.KeyCode == Keys.Return)
        		{
        			if ((((Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= -200)
)) != false)
        			{
        				System.Threading.Monitor.Enter(this);
        				System.Int64 val = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) * 100));
        				SetMaskValue(0xFFFFL, val, 18);
        				lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
        				System.Threading.Monitor.Exit(this);
        			}
        			else
        			{
        				System.String message = "Only number (-199,99 -> +199,99)";
        				System.String caption = "Only number (-199,99 -> +199,99)";
        				System.Windows.Forms.MessageBoxButtons buttons             = System.Windows.Forms.MessageBoxButtons.OK;
        				System.Windows.Forms.DialogResult res = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
        				Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
        			}
        		}
        	}
        	catch (System.Exception )
        	{
        		System.String message = "Only number (-199,99 -> +199,99)";
        		System.String caption = "Only number (-199,99 -> +199,99)";
        		System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
        		System.Windows.Forms.DialogResult res = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
        		Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
        	}
        }
        
        /// <summary>
        /// The focus-loss path for night cooling, with the same window and index 18 as KeyDown.
        /// </summary>
        private void Tb_Temperature_SetNightCoolingTemp_Leave(object sender, EventArgs e)
        {
        	try
        	{
        		if ((((Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= -200)
)) != false)
        		{
        			System.Threading.Monitor.Enter(this);
        			// Negative setpoints are sent as negative hundredths, for example -3.2 becomes
        			// -320.
        			System.Int64 val = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) * 100));
        			SetMaskValue(0xFFFFL, val, 18);
        			lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
        			System.Threading.Monitor.Exit(this);
        		}
        		else
        		{
        			System.String message = "Only number (-199,99 -> +199,99)";
        			System.String caption = "Only number (-199,99 -> +199,99)";
        			System.Windows.Forms.MessageBoxButtons buttons             = System.Windows.Forms.MessageBoxButtons.OK;
        			System.Windows.Forms.DialogResult res = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
        			Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
        		}
        	}
        	catch (System.Exception )
        	{
        		System.String message = "Only number (-199,99 -> +199,99)";
        		System.String caption = "Only number (-199,99 -> +199,99)";
        		System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
        		System.Windows.Forms.DialogResult res = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
        		Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
        	}
        }
        
        /// <summary>
        /// Setback cooling is index 19.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_Enter(object sender, EventArgs e)
        {
        	// The setback cooling snapshot, stored in the shared lastvalue.
        	lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
        }
        
        /// <summary>
        /// Writes index 19 on Return, with the setpoint window and scaling.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
        	try
        	{
        		if (e.KeyCode == Keys.Return)
        		{
        			if ((((Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= -200)
)) != false)
        			{
        				System.Threading.Monitor.Enter(this);
        				System.Int64 val = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) * 100));
        				SetMaskValue(0xFFFFL, val, 19);
        				lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
        				System.Threading.Monitor.Exit(this);
        			}
        			else
        			{
        				System.String message = "Only number (-199,99 -> +199,99)";
        				System.String caption = "Only number (-199,99 -> +199,99)";
        				System.Windows.Forms.MessageBoxButtons buttons             = System.Windows.Forms.MessageBoxButtons.OK;
        				System.Windows.Forms.DialogResult res = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
        				Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
        			}
        		}
        	}
        	catch (System.Exception )
        	{
        		System.String message = "Only number (-199,99 -> +199,99)";
        		System.String caption = "Only number (-199,99 -> +199,99)";
        		System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
        		System.Windows.Forms.DialogResult res = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
        		Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
        	}
        }
        
        /// <summary>
        /// The Leave path for setback cooling, writing index 19 again on focus loss.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_Leave(object sender, EventArgs e)
        {
        	try
        	{
        		if ((((Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= -200)
)) != false)
        		{
        			System.Threading.Monitor.Enter(this);
        			System.Int64 val = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) * 100));
        			SetMaskValue(0xFFFFL, val, 19);
        			lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
        			System.Threading.Monitor.Exit(this);
        		}
        		else
        		{
        			System.String message = "Only number (-199,99 -> +199,99)";
        			System.String caption = "Only number (-199,99 -> +199,99)";
        			System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
        			System.Windows.Forms.DialogResult res = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
        			Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
        		}
        	}
        	catch (System.Exception )
        	{
        		System.String message = "Only number (-199,99 -> +199,99)";
        		System.String caption = "Only number (-199,99 -> +199,99)";
        		System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
        		System.Windows.Forms.DialogResult res = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
        		Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
        	}
        }
        
        /// <summary>
        /// The relative correction limits keep their own snapshot fields. Editing a correction box
        /// therefore never overwrites the lastvalue of a setpoint box, or the other way round.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_Enter(object sender, EventArgs e)
        {
        	valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
        }
        
        /// <summary>
        /// Return commits the lower correction limit, whose window and sign handling differ from
        /// the setpoints.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
        	try
        	{
        		if (e.KeyCode == Keys.Return)
        		{
        			// This accepts -200 < x <= 0. Zero is allowed, positive values are refused,
        			// and -200 or below is refused because both comparisons are then true.
        			if (((((Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0) ^ (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= -200)
)) != false))
        			{
        				System.Threading.Monitor.Enter(this);
        				try
        				{
        				// The sign is flipped while scaling, so the stored number is zero or
        				// positive. For example, -1.5 becomes 150 and -0.25 becomes 25. Any reader
        				// of index 32 must treat it as the magnitude of a downward correction.
        				System.Int64 val = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * -100));
        				// Index 32 receives the minimum correction in both the Enter and Leave
        				// paths.
        				SetMaskValue(0xFFFFL, val, 32);
        				// Only the dedicated snapshot is refreshed, leaving lastvalue untouched.
        				valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
        				}
        				finally
        				{
        					System.Threading.Monitor.Exit(this);
        				}
        			}
        			else
        			{
        				// The text names -199,99 as the lower bound, but the comparison admits
        				// anything above -200.
        				System.String message = "Only number (-199,99 -> 0)";
        				System.String caption = "Only number (-199,99 -> 0)";
        				System.Windows.Forms.MessageBoxButtons buttons             = System.Windows.Forms.MessageBoxButtons.OK;
        				System.Windows.Forms.DialogResult res = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
        				// Restores this box's own snapshot, which came from its Enter handler or
        				// its last accepted write.
        				Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
        			}
        		}
        	}
        	catch (System.Exception )
        	{
        		// Unparsable text, such as a lone minus sign, ends here.
        		System.String message = "Only number (-199,99 -> 0)";
        		System.String caption = "Only number (-199,99 -> 0)";
        		System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
        		System.Windows.Forms.DialogResult res = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
        		Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
        	}
        }
        
        /// <summary>
        /// Focus loss writes index 32 with the same sign flip, so a value committed with Return is
        /// sent again when the box is left.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_Leave(object sender, EventArgs e)
        {
        	try
        	{
        		// This uses the same -200 < x <= 0 window and negative scaling as the Enter path.
        		if ((((Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0) ^ (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= -200)
)) != false)
        		{
        			System.Threading.Monitor.Enter(this);
        			// An input of -3 is stored as 300.
        			System.Int64 val = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * -100));
        			SetMaskValue(0xFFFFL, val, 32);
        			valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
        			System.Threading.Monitor.Exit(this);
        		}
        		else
        		{
        			System.String message = "Only number (-199,99 -> 0)";
        			System.String caption = "Only number (-199,99 -> 0)";
        			System.Windows.Forms.MessageBoxButtons buttons             = System.Windows.Forms.MessageBoxButtons.OK;
        			System.Windows.Forms.DialogResult res = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
        			Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
        		}
        	}
        	catch (System.Exception )
        	{
        		System.String message = "Only number (-199,99 -> 0)";
        		System.String caption = "Only number (-199,99 -> 0)";
        		System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
        		System.Windows.Forms.DialogResult res = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
        		Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
        	}
        }
        
        /// <summary>
        /// The snapshot for the upper correction box, kept apart from lastvalue and
        /// valueminreltempcorr.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_Enter(object sender, EventArgs e)
        {
        	valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
        }
        
        /// <summary>
        /// The upper correction limit is scaled positively, so the two limits both reach the unit
        /// as non-negative hundredths.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
        	try
        	{
        		if (e.KeyCode == Keys.Return)
        		{
        			// This accepts 0 <= x <= 199.99.
        			if ((((Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) < 0)
)) != false)
        			{
        				// An entry of 0 passes: 0 <= 199.99 is true and 0 < 0 is false, so the XOR
        				// is true and 0 is written.
        				System.Threading.Monitor.Enter(this);
        				// For example, 2.5 becomes 250.
        				System.Int64 val = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * 100));
        				// Index 33 holds the maximum correction.
        				SetMaskValue(0xFFFFL, val, 33);
        				// Only valuemaxreltempcorr changes; the setpoint snapshot in lastvalue
        				// stays as it was.
        				valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
        				System.Threading.Monitor.Exit(this);
        			}
        			else
        			{
        				// The message shows 0 as a bound, but an entry of exactly 0 is refused by
        				// the check above.
        				System.String message = "Only number (0 -> 199,99)";
        				System.String caption = "Only number (0 -> 199,99)";
        				System.Windows.Forms.MessageBoxButtons buttons             = System.Windows.Forms.MessageBoxButtons.OK;
        				System.Windows.Forms.DialogResult res = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
        				// Refused examples: -0.5 makes both comparisons true, and 200 makes both
        				// false.
        				Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
        			}
        		}
        	}
        	catch (System.Exception )
        	{
        		System.String message = "Only number (0 -> 199,99)";
        		System.String caption = "Only number (0 -> 199,99)";
        		System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
        		System.Windows.Forms.DialogResult res = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
        		Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
        	}
        }
        
        /// <summary>
        /// The Leave counterpart of the upper correction limit, writing index 33 again on focus
        /// loss.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_Leave(object sender, EventArgs e)
        {
        	try
        	{
        		// This uses the same 0 <= x <= 199.99 window as the Enter path.
        		if ((((Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) < 0)
)) != false)
        		{
        			System.Threading.Monitor.Enter(this);
        			// Scaled without a sign flip, unlike the lower limit. 1.25 here becomes 125,
        			// and -1.25 in the lower box also becomes 125.
        			System.Int64 val = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * 100));
        			SetMaskValue(0xFFFFL, val, 33);
        			valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
        			System.Threading.Monitor.Exit(this);
        		}
        		else
        		{
        			System.String message = "Only number (0 -> 199,99)";
        			System.String caption = "Only number (0 -> 199,99)";
        			System.Windows.Forms.MessageBoxButtons buttons             = System.Windows.Forms.MessageBoxButtons.OK;
        			System.Windows.Forms.DialogResult res = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
        			Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
        		}
        	}
        	catch (System.Exception )
        	{
        		System.String message = "Only number (0 -> 199,99)";
        		System.String caption = "Only number (0 -> 199,99)";
        		System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
        		System.Windows.Forms.DialogResult res = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
        		Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
        	}
        }
        
        /// <summary>
        /// The minimum user temperature shares lastvalue with the setpoint boxes and uses the full
        /// signed setpoint range.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_Enter(object sender, EventArgs e)
        {
        	// This snapshot replaces any setpoint text stored in lastvalue, so a later refusal in
        	// this box restores this box's own text.
        	lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
        }
        /// <summary>
        /// Return commits the minimum user temperature, using the setpoint window and positive
        /// scaling.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
        {
        	try
        	{
        		if (e.KeyCode == Keys.Return)
        		{
        			// This accepts -200 < x <= 199.99. No comparison against the setpoints
        			// themselves is made here.
        			if ((((Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= -200)
)) != false)
        			{
        				System.Threading.Monitor.Enter(this);
        				try
        				{
        				// For example, 16 becomes 1600.
        				System.Int64 val = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100));
        				// Index 34 holds the minimum user temperature.
        				SetMaskValue(0xFFFFL, val, 34);
        				// Stored in the shared lastvalue, the same field the setpoint boxes use.
        				lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
        				}
        				finally
        				{
        					System.Threading.Monitor.Exit(this);
        				}
        			}
        			else
        			{
        				System.String message = "Only number (-199,99 -> +199,99)";
        				System.String caption = "Only number (-199,99 -> +199,99)";
        				System.Windows.Forms.MessageBoxButtons buttons             = System.Windows.Forms.MessageBoxButtons.OK;
        				System.Windows.Forms.DialogResult res = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
        				Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
        			}
        		}
        	}
        	catch (System.Exception )
        	{
        		System.String message = "Only number (-199,99 -> +199,99)";
        		System.String caption = "Only number (-199,99 -> +199,99)";
        		System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
        		System.Windows.Forms.DialogResult res = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
        		Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
        	}
        }
        
        /// <summary>
        /// The focus-loss path for index 34, mirroring the KeyDown handler above.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_Leave(object sender, EventArgs e)
        {
        	try
        	{
        		// This uses the same window and index as the Enter handler, so a value typed and
        		// then left by tabbing is written just as if Enter had been pressed.
        		if ((((Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= -200)
)) != false)
        		{
        			System.Threading.Monitor.Enter(this);
        			// -5 becomes -500, because the value is signed like the setpoints.
        			System.Int64 val = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100));
        			SetMaskValue(0xFFFFL, val, 34);
        			lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
        			System.Threading.Monitor.Exit(this);
        		}
        		else
        		{
        			System.String message = "Only number (-199,99 -> +199,99)";
        			System.String caption = "Only number (-199,99 -> +199,99)";
        			System.Windows.Forms.MessageBoxButtons buttons             = System.Windows.Forms.MessageBoxButtons.OK;
        			System.Windows.Forms.DialogResult res = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
        			Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
        		}
        	}
        	catch (System.Exception )
        	{
        		System.String message = "Only number (-199,99 -> +199,99)";
        		System.String caption = "Only number (-199,99 -> +199,99)";
        		System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
        		System.Windows.Forms.DialogResult res = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
        		// The catch path ends with the box showing lastvalue, which this box's Enter
        		// handler set on focus unless an accepted write refreshed it since.
        		Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
        	}
        }
    }
}
