/*
 * Validates the SSR on-time combo boxes and the SSR start-mode combo boxes, and passes accepted
 * settings to SetMaskValue. Each on-time box is checked when focus leaves it, when Return is
 * pressed and, for boxes 3 to 8, when the selected index changes. A number from 0 to 100 is
 * multiplied by ten and written under the full 0xFFFF mask to slot 9 for box 1 through slot 16 for
 * box 8. Out-of-range or unparsable text shows a warning and puts back lastvalue. lastvalue is one
 * field shared by all eight boxes and is filled by the Enter handlers. The start-mode boxes turn
 * three fixed texts into bit patterns in slots 6 and 7, and nothing is checked or written while
 * allowwrite is false.
 */
using System;
using System.Windows.Forms;
namespace Caldelio
{
public partial class Form_id_F003_fw_0103 : Form
	 {
/// <summary>
/// Runs when the selected index of box 3 changes, for example when a list entry is picked. It
/// applies the same check as CbSSROnTime3_KeyDown and CbSSROnTime3_Leave and writes to slot 11 on
/// success.
/// </summary>
private void CbSSROnTime3_SelectedIndexChanged(object sender, EventArgs e)
		 {
			// While allowwrite is false the text is neither checked nor written, so the box keeps
			// the new text and SetMaskValue never receives it.
			if (allowwrite == true)
			{
			//test min and max value
			try
			{
			// The single | evaluates both comparisons, so the text is parsed twice. Parsing
			// follows the current culture, so the decimal separator that is accepted depends on
			// regional settings. The tests are strict, so both 0 and 100 are accepted.
			if (Convert.ToDouble(CbSSROnTime3.Text) > 100 | (Convert.ToDouble(CbSSROnTime3.Text) < 0))
			{
			MessageBoxButtons buttons = MessageBoxButtons.OK;
			// The returned DialogResult is never read; OK is the only button offered.
			DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
			// Puts back whatever text the most recent Enter handler captured. If this box changed
			// without receiving focus first, that text comes from a different box.
			CbSSROnTime3.Text = lastvalue;
			}
			else
			{
			// value * 10
			double t202 = Convert.ToDouble(CbSSROnTime3.Text) * 10;
			// word lowregmask
			SetMaskValue(0xFFFF, Convert.ToUInt16(t202), 11);
			}
			}
			catch (Exception)
			{
			if (CbSSROnTime3.Text == "") { }
			else
			{
			// Any non-empty text that failed to convert or to write gets the same warning as an
			// out-of-range number.
			MessageBoxButtons buttons = MessageBoxButtons.OK;
			DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
			CbSSROnTime3.Text = lastvalue;
			}
			}
			}
			}

			/// <summary>
			/// Box 4 version of the selection-change check; an accepted value goes to slot 12.
			/// </summary>
			private void CbSSROnTime4_SelectedIndexChanged(object sender, EventArgs e)
			{
			if (allowwrite == true)
			{
			//test min and max value
			try
			{
			// Accepted text is multiplied by 10, and Convert.ToUInt16 rounds to the nearest
			// integer with ties to even. For example, 7.25 becomes 72.5 and is sent as 72, and 100
			// becomes 1000, which fits easily in 16 bits.
			if (Convert.ToDouble(CbSSROnTime4.Text) > 100 | (Convert.ToDouble(CbSSROnTime4.Text) < 0))
			{
			MessageBoxButtons buttons = MessageBoxButtons.OK;
			DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
			// lastvalue is not refreshed after a successful write, so a later rejection restores
			// the text from the last focus entry, not the last accepted value.
			CbSSROnTime4.Text = lastvalue;
			}
			else
			{
			// value * 10
			double t212 = Convert.ToDouble(CbSSROnTime4.Text) * 10;
			// word lowregmask
			SetMaskValue(0xFFFF, Convert.ToUInt16(t212), 12);
			}
			}
			catch (Exception)
			{
			// Text such as "12a" throws FormatException and lands here with a warning. Text such
			// as "1e5" parses to 100000 and is rejected by the range test instead.
			if (CbSSROnTime4.Text == "") { }
			else
			{
			MessageBoxButtons buttons = MessageBoxButtons.OK;
			DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
			CbSSROnTime4.Text = lastvalue;
			}
			}
			}
			}

			/// <summary>
			/// Box 5 version of the selection-change check; an accepted value goes to slot 13.
			/// </summary>
			private void CbSSROnTime5_SelectedIndexChanged(object sender, EventArgs e)
			{
			if (allowwrite == true)
			{
			//test min and max value
			try
			{
			// A negative entry such as -3 is rejected here before it is scaled, so this path never
			// passes a negative number to Convert.ToUInt16.
			if (Convert.ToDouble(CbSSROnTime5.Text) > 100 | (Convert.ToDouble(CbSSROnTime5.Text) < 0))
			{
			MessageBoxButtons buttons = MessageBoxButtons.OK;
			DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
			CbSSROnTime5.Text = lastvalue;
			}
			else
			{
			// value * 10
			double t222 = Convert.ToDouble(CbSSROnTime5.Text) * 10;
			// word lowregmask
			SetMaskValue(0xFFFF, Convert.ToUInt16(t222), 13);
			}
			}
			catch (Exception)
			{
			// Text that the current culture reads as NaN passes both range tests, because every
			// comparison with NaN is false. Convert.ToUInt16 then throws OverflowException on NaN
			// times 10, so such text also ends here with the warning.
			if (CbSSROnTime5.Text == "") { }
			else
			{
			MessageBoxButtons buttons = MessageBoxButtons.OK;
			DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
			CbSSROnTime5.Text = lastvalue;
			}
			}
			}
			}

			/// <summary>
			/// Box 6 version of the selection-change check; an accepted value goes to slot 14.
			/// </summary>
			private void CbSSROnTime6_SelectedIndexChanged(object sender, EventArgs e)
			{
			if (allowwrite == true)
			{
			//test min and max value
			try
			{
			// Fractions below a tenth are lost by the rounding: 99.96 becomes 999.6 and is sent as
			// 1000, the same as 100.
			if (Convert.ToDouble(CbSSROnTime6.Text) > 100 | (Convert.ToDouble(CbSSROnTime6.Text) < 0))
			{
			MessageBoxButtons buttons = MessageBoxButtons.OK;
			DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
			CbSSROnTime6.Text = lastvalue;
			}
			else
			{
			// value * 10
			double t232 = Convert.ToDouble(CbSSROnTime6.Text) * 10;
			// word lowregmask
			SetMaskValue(0xFFFF, Convert.ToUInt16(t232), 14);
			}
			}
			catch (Exception)
			{
			if (CbSSROnTime6.Text == "") { }
			else
			{
			MessageBoxButtons buttons = MessageBoxButtons.OK;
			DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
			CbSSROnTime6.Text = lastvalue;
			}
			}
			}
			}

			/// <summary>
			/// Box 7 version of the selection-change check; an accepted value goes to slot 15.
			/// </summary>
			private void CbSSROnTime7_SelectedIndexChanged(object sender, EventArgs e)
			{
			if (allowwrite == true)
			{
			//test min and max value
			try
			{
			if (Convert.ToDouble(CbSSROnTime7.Text) > 100 | (Convert.ToDouble(CbSSROnTime7.Text) < 0))
			{
			MessageBoxButtons buttons = MessageBoxButtons.OK;
			DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
			CbSSROnTime7.Text = lastvalue;
			}
			else
			{
			// value * 10
			double t242 = Convert.ToDouble(CbSSROnTime7.Text) * 10;
			// word lowregmask
			SetMaskValue(0xFFFF, Convert.ToUInt16(t242), 15);
			}
			}
			catch (Exception)
			{
			if (CbSSROnTime7.Text == "") { }
			else
			{
			MessageBoxButtons buttons = MessageBoxButtons.OK;
			DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
			CbSSROnTime7.Text = lastvalue;
			}
			}
			}
			}

			/// <summary>
			/// Box 8 version of the selection-change check; an accepted value goes to slot 16, the
			/// highest slot these on-time handlers use.
			/// </summary>
			private void CbSSROnTime8_SelectedIndexChanged(object sender, EventArgs e)
			{
			if (allowwrite == true)
			{
			//test min and max value
			try
			{
			if (Convert.ToDouble(CbSSROnTime8.Text) > 100 | (Convert.ToDouble(CbSSROnTime8.Text) < 0))
			{
			MessageBoxButtons buttons = MessageBoxButtons.OK;
			DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
			CbSSROnTime8.Text = lastvalue;
			}
			else
			{
			// value * 10
			double t252 = Convert.ToDouble(CbSSROnTime8.Text) * 10;
			// word lowregmask
			SetMaskValue(0xFFFF, Convert.ToUInt16(t252), 16);
			}
			}
			catch (Exception)
			{
			if (CbSSROnTime8.Text == "") { }
			else
			{
			MessageBoxButtons buttons = MessageBoxButtons.OK;
			DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
			CbSSROnTime8.Text = lastvalue;
			}
			}
			}
			}

			/// <summary>
			/// Lets typed text in box 1 be committed without leaving the box. Keys other than
			/// Return are ignored here, and an accepted value goes to slot 9.
			/// </summary>
			private void CbSSROnTime1_KeyDown(object sender, KeyEventArgs e)
			{
			// Pressing Return and then moving focus away runs this handler and CbSSROnTime1_Leave
			// one after the other, so the same value is sent to slot 9 twice.
			if (e.KeyCode == Keys.Return)
			{
			if (allowwrite == true)
			{
			//test min and max value
			try
			{
			// The range and conversion rules match the Leave handler: 0 to 100 inclusive,
			// multiplied by 10 and rounded by Convert.ToUInt16.
			if (Convert.ToDouble(CbSSROnTime1.Text) > 100 | (Convert.ToDouble(CbSSROnTime1.Text) < 0))
			{
			MessageBoxButtons buttons = MessageBoxButtons.OK;
			DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
			CbSSROnTime1.Text = lastvalue;
			}
			else
			{
			// value * 10
			double t172 = Convert.ToDouble(CbSSROnTime1.Text) * 10;
			// word lowregmask
			SetMaskValue(0xFFFF, Convert.ToUInt16(t172), 9);
			}
			}
			catch (Exception)
			{
			// An empty box on Return gives no warning and no write.
			if (CbSSROnTime1.Text == "") { }
			else
			{
			MessageBoxButtons buttons = MessageBoxButtons.OK;
			DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
			CbSSROnTime1.Text = lastvalue;
			}
			}
			}
			}
			}

			/// <summary>
			/// Return-key commit for box 2; an accepted value goes to slot 10.
			/// </summary>
			private void CbSSROnTime2_KeyDown(object sender, KeyEventArgs e)
			{
			if (e.KeyCode == Keys.Return)
			{
			if (allowwrite == true)
			{
			//test min and max value
			try
			{
			// The text is read at the moment Return is pressed, so it holds what the user typed or
			// the item last shown in the box.
			if (Convert.ToDouble(CbSSROnTime2.Text) > 100 | (Convert.ToDouble(CbSSROnTime2.Text) < 0))
			{
			MessageBoxButtons buttons = MessageBoxButtons.OK;
			DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
			CbSSROnTime2.Text = lastvalue;
			}
			else
			{
			// value * 10
			double t182 = Convert.ToDouble(CbSSROnTime2.Text) * 10;
			// word lowregmask
			SetMaskValue(0xFFFF, Convert.ToUInt16(t182), 10);
			}
			}
			catch (Exception)
			{
			if (CbSSROnTime2.Text == "") { }
			else
			{
			MessageBoxButtons buttons = MessageBoxButtons.OK;
			DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
			CbSSROnTime2.Text = lastvalue;
			}
			}
			}
			}
			}

			/// <summary>
			/// Return-key commit for box 3; an accepted value goes to slot 11, the same slot as
			/// CbSSROnTime3_SelectedIndexChanged and CbSSROnTime3_Leave.
			/// </summary>
			private void CbSSROnTime3_KeyDown(object sender, KeyEventArgs e)
			{
			if (e.KeyCode == Keys.Return)
			{
			if (allowwrite == true)
			{
			//test min and max value
			try
			{
			if (Convert.ToDouble(CbSSROnTime3.Text) > 100 | (Convert.ToDouble(CbSSROnTime3.Text) < 0))
			{
			MessageBoxButtons buttons = MessageBoxButtons.OK;
			DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
			// The box stays focused after this restore, so the user sees the old text in place at
			// once.
			CbSSROnTime3.Text = lastvalue;
			}
			else
			{
			// value * 10
			double t192 = Convert.ToDouble(CbSSROnTime3.Text) * 10;
			// word lowregmask
			SetMaskValue(0xFFFF, Convert.ToUInt16(t192), 11);
			}
			}
			catch (Exception)
			{
			if (CbSSROnTime3.Text == "") { }
			else
			{
			MessageBoxButtons buttons = MessageBoxButtons.OK;
			DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
			CbSSROnTime3.Text = lastvalue;
			}
			}
			}
			}
			}

			/// <summary>
			/// Return-key commit for box 4; an accepted value goes to slot 12.
			/// </summary>
			private void CbSSROnTime4_KeyDown(object sender, KeyEventArgs e)
			{
			if (e.KeyCode == Keys.Return)
			{
			if (allowwrite == true)
			{
			//test min and max value
			try
			{
			if (Convert.ToDouble(CbSSROnTime4.Text) > 100 | (Convert.ToDouble(CbSSROnTime4.Text) < 0))
			{
			MessageBoxButtons buttons = MessageBoxButtons.OK;
			DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
			CbSSROnTime4.Text = lastvalue;
			}
			else
			{
			// value * 10
			double t203 = Convert.ToDouble(CbSSROnTime4.Text) * 10;
			// word lowregmask
			SetMaskValue(0xFFFF, Convert.ToUInt16(t203), 12);
			}
			}
			catch (Exception)
			{
			if (CbSSROnTime4.Text == "") { }
			else
			{
			MessageBoxButtons buttons = MessageBoxButtons.OK;
			DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
			CbSSROnTime4.Text = lastvalue;
			}
			}
			}
			}
			}

			/// <summary>
			/// Return-key commit for box 5; an accepted value goes to slot 13.
			/// </summary>
			private void CbSSROnTime5_KeyDown(object sender, KeyEventArgs e)
			{
			if (e.KeyCode == Keys.Return)
			{
			if (allowwrite == true)
			{
			//test min and max value
			try
			{
			if (Convert.ToDouble(CbSSROnTime5.Text) > 100 | (Convert.ToDouble(CbSSROnTime5.Text) < 0))
			{
			MessageBoxButtons buttons = MessageBoxButtons.OK;
			DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
			CbSSROnTime5.Text = lastvalue;
			}
			else
			{
			// value * 10
			double t213 = Convert.ToDouble(CbSSROnTime5.Text) * 10;
			// word lowregmask
			SetMaskValue(0xFFFF, Convert.ToUInt16(t213), 13);
			}
			}
			catch (Exception)
			{
			if (CbSSROnTime5.Text == "") { }
			else
			{
			MessageBoxButtons buttons = MessageBoxButtons.OK;
			DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
			CbSSROnTime5.Text = lastvalue;
			}
			}
			}
			}
			}

			/// <summary>
			/// Return-key commit for box 6; an accepted value goes to slot 14.
			/// </summary>
			private void CbSSROnTime6_KeyDown(object sender, KeyEventArgs e)
			{
			if (e.KeyCode == Keys.Return)
			{
			if (allowwrite == true)
			{
			//test min and max value
			try
			{
			if (Convert.ToDouble(CbSSROnTime6.Text) > 100 | (Convert.ToDouble(CbSSROnTime6.Text) < 0))
			{
			MessageBoxButtons buttons = MessageBoxButtons.OK;
			DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
			CbSSROnTime6.Text = lastvalue;
			}
			else
			{
			// value * 10
			double t223 = Convert.ToDouble(CbSSROnTime6.Text) * 10;
			// word lowregmask
			SetMaskValue(0xFFFF, Convert.ToUInt16(t223), 14);
			}
			}
			catch (Exception)
			{
			if (CbSSROnTime6.Text == "") { }
			else
			{
			MessageBoxButtons buttons = MessageBoxButtons.OK;
			DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
			CbSSROnTime6.Text = lastvalue;
			}
			}
			}
			}
			}

			/// <summary>
			/// Return-key commit for box 7; an accepted value goes to slot 15.
			/// </summary>
			private void CbSSROnTime7_KeyDown(object sender, KeyEventArgs e)
			{
			if (e.KeyCode == Keys.Return)
			{
			if (allowwrite == true)
			{
			//test min and max value
			try
			{
			if (Convert.ToDouble(CbSSROnTime7.Text) > 100 | (Convert.ToDouble(CbSSROnTime7.Text) < 0))
			{
			MessageBoxButtons buttons = MessageBoxButtons.OK;
			DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
			CbSSROnTime7.Text = lastvalue;
			}
			else
			{
			// value * 10
			double t243 = Convert.ToDouble(CbSSROnTime7.Text) * 10;
			// word lowregmask
			SetMaskValue(0xFFFF, Convert.ToUInt16(t243), 15);
			}
			}
			catch (Exception)
			{
			if (CbSSROnTime7.Text == "") { }
			else
			{
			MessageBoxButtons buttons = MessageBoxButtons.OK;
			DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
			CbSSROnTime7.Text = lastvalue;
			}
			}
			}
			}
			}

			/// <summary>
			/// Return-key commit for box 8; an accepted value goes to slot 16.
			/// </summary>
			private void CbSSROnTime8_KeyDown(object sender, KeyEventArgs e)
			{
			if (e.KeyCode == Keys.Return)
			{
			if (allowwrite == true)
			{
			//test min and max value
			try
			{
			// For example, 55.5 becomes 555 in slot 16, while 100.1 is rejected and the box shows
			// lastvalue again.
			if (Convert.ToDouble(CbSSROnTime8.Text) > 100 | (Convert.ToDouble(CbSSROnTime8.Text) < 0))
			{
			MessageBoxButtons buttons = MessageBoxButtons.OK;
			DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
			CbSSROnTime8.Text = lastvalue;
			}
			else
			{
			// value * 10
			double t253 = Convert.ToDouble(CbSSROnTime8.Text) * 10;
			// word lowregmask
			SetMaskValue(0xFFFF, Convert.ToUInt16(t253), 16);
			}
			}
			catch (Exception)
			{
			if (CbSSROnTime8.Text == "") { }
			else
			{
			MessageBoxButtons buttons = MessageBoxButtons.OK;
			DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
			CbSSROnTime8.Text = lastvalue;
			}
			}
			}
			}
			}

			/// <summary>
			/// Each Enter handler overwrites the single shared lastvalue, so it only ever holds the
			/// text of the box that most recently received focus. The validation handlers restore
			/// this text on rejection.
			/// </summary>
			private void CbSSROnTime1_Enter(object sender, EventArgs e)
		 {
		 // write value before change to variable 
		 lastvalue = CbSSROnTime1.Text;
		 }
		 /// <summary>
		 /// Same capture for box 2; any earlier capture from another box is replaced.
		 /// </summary>
		 private void CbSSROnTime2_Enter(object sender, EventArgs e)
		 {
		 // write value before change to variable 
		 lastvalue = CbSSROnTime2.Text;
		 }
		 /// <summary>
		 /// Same capture for box 3.
		 /// </summary>
		 private void CbSSROnTime3_Enter(object sender, EventArgs e)
		 {
		 // write value before change to variable 
		 lastvalue = CbSSROnTime3.Text;
		 }
		 /// <summary>
		 /// Same capture for box 4.
		 /// </summary>
		 private void CbSSROnTime4_Enter(object sender, EventArgs e)
		 {
		 // write value before change to variable 
		 lastvalue = CbSSROnTime4.Text;
		 }
		 /// <summary>
		 /// Same capture for box 5.
		 /// </summary>
		 private void CbSSROnTime5_Enter(object sender, EventArgs e)
		 {
		 // write value before change to variable 
		 lastvalue = CbSSROnTime5.Text;
		 }
		 /// <summary>
		 /// Same capture for box 6.
		 /// </summary>
		 private void CbSSROnTime6_Enter(object sender, EventArgs e)
		 {
		 // write value before change to variable 
		 lastvalue = CbSSROnTime6.Text;
		 }
		 /// <summary>
		 /// Same capture for box 7.
		 /// </summary>
		 private void CbSSROnTime7_Enter(object sender, EventArgs e)
		 {
		 // write value before change to variable 
		 lastvalue = CbSSROnTime7.Text;
		 }
		 /// <summary>
		 /// Same capture for box 8.
		 /// </summary>
		 private void CbSSROnTime8_Enter(object sender, EventArgs e)
		 {
		 // write value before change to variable 
		 lastvalue = CbSSROnTime8.Text;
		 }
		 /// <summary>
		 /// Runs when focus leaves box 1, so typed text is checked and written to slot 9 even if
		 /// Return was never pressed.
		 /// </summary>
		 private void CbSSROnTime1_Leave(object sender, EventArgs e)
		 {
		 if (allowwrite == true)
		 {
		 //test min and max value
		 try
		 {
		 // The value under test is the final text at the moment of leaving. Any edits made since
		 // the last Return are picked up here.
		 if (Convert.ToDouble(CbSSROnTime1.Text) > 100 | (Convert.ToDouble(CbSSROnTime1.Text) < 0))
		 {
		 MessageBoxButtons buttons = MessageBoxButtons.OK;
		 DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
		 // The restored text is set after focus has moved on. The next time this box is entered,
		 // lastvalue is refilled from that restored text.
		 CbSSROnTime1.Text = lastvalue;
		 }
		 else
		 {
		 // value * 10
		 double t13 = Convert.ToDouble(CbSSROnTime1.Text) * 10;
		 // word lowregmask
		 SetMaskValue(0xFFFF, Convert.ToUInt16(t13), 9);
		 }
		 }
		 catch (Exception)
		 {
		 // Leaving box 1 empty is accepted without a write, so slot 9 keeps whatever SetMaskValue
		 // last received for it.
		 if (CbSSROnTime1.Text == "") { }
		 else
		 {
		 MessageBoxButtons buttons = MessageBoxButtons.OK;
		 DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
		 CbSSROnTime1.Text = lastvalue;
		 }
		 }
		 }
		 }
		 /// <summary>
		 /// Focus-loss check for box 2; an accepted value goes to slot 10.
		 /// </summary>
		 private void CbSSROnTime2_Leave(object sender, EventArgs e)
		 {
		 if (allowwrite == true)
		 {
		 //test min and max value
		 try
		 {
		 if (Convert.ToDouble(CbSSROnTime2.Text) > 100 | (Convert.ToDouble(CbSSROnTime2.Text) < 0))
		 {
		 MessageBoxButtons buttons = MessageBoxButtons.OK;
		 DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
		 CbSSROnTime2.Text = lastvalue;
		 }
		 else
		 {
		 // value * 10
		 double t23 = Convert.ToDouble(CbSSROnTime2.Text) * 10;
		 // word lowregmask
		 SetMaskValue(0xFFFF, Convert.ToUInt16(t23), 10);
		 }
		 }
		 catch (Exception)
		 {
		 if (CbSSROnTime2.Text == "") { }
		 else
		 {
		 MessageBoxButtons buttons = MessageBoxButtons.OK;
		 DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
		 CbSSROnTime2.Text = lastvalue;
		 }
		 }
		 }
		 }
		 /// <summary>
		 /// Focus-loss check for box 3; an accepted value goes to slot 11.
		 /// </summary>
		 private void CbSSROnTime3_Leave(object sender, EventArgs e)
		 {
		 if (allowwrite == true)
		 {
		 //test min and max value
		 try
		 {
		 if (Convert.ToDouble(CbSSROnTime3.Text) > 100 | (Convert.ToDouble(CbSSROnTime3.Text) < 0))
		 {
		 MessageBoxButtons buttons = MessageBoxButtons.OK;
		 DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
		 CbSSROnTime3.Text = lastvalue;
		 }
		 else
		 {
		 // value * 10
		 double t33 = Convert.ToDouble(CbSSROnTime3.Text) * 10;
		 // word lowregmask
		 SetMaskValue(0xFFFF, Convert.ToUInt16(t33), 11);
		 }
		 }
		 catch (Exception)
		 {
		 if (CbSSROnTime3.Text == "") { }
		 else
		 {
		 MessageBoxButtons buttons = MessageBoxButtons.OK;
		 DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
		 CbSSROnTime3.Text = lastvalue;
		 }
		 }
		 }
		 }
		 /// <summary>
		 /// Focus-loss check for box 4; an accepted value goes to slot 12.
		 /// </summary>
		 private void CbSSROnTime4_Leave(object sender, EventArgs e)
		 {
		 if (allowwrite == true)
		 {
		 //test min and max value
		 try
		 {
		 if (Convert.ToDouble(CbSSROnTime4.Text) > 100 | (Convert.ToDouble(CbSSROnTime4.Text) < 0))
		 {
		 MessageBoxButtons buttons = MessageBoxButtons.OK;
		 DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
		 CbSSROnTime4.Text = lastvalue;
		 }
		 else
		 {
		 // value * 10
		 double t43 = Convert.ToDouble(CbSSROnTime4.Text) * 10;
		 // word lowregmask
		 SetMaskValue(0xFFFF, Convert.ToUInt16(t43), 12);
		 }
		 }
		 catch (Exception)
		 {
		 if (CbSSROnTime4.Text == "") { }
		 else
		 {
		 MessageBoxButtons buttons = MessageBoxButtons.OK;
		 DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
		 CbSSROnTime4.Text = lastvalue;
		 }
		 }
		 }
		 }
		 /// <summary>
		 /// Focus-loss check for box 5; an accepted value goes to slot 13.
		 /// </summary>
		 private void CbSSROnTime5_Leave(object sender, EventArgs e)
		 {
		 if (allowwrite == true)
		 {
		 //test min and max value
		 try
		 {
		 if (Convert.ToDouble(CbSSROnTime5.Text) > 100 | (Convert.ToDouble(CbSSROnTime5.Text) < 0))
		 {
		 MessageBoxButtons buttons = MessageBoxButtons.OK;
		 DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
		 CbSSROnTime5.Text = lastvalue;
		 }
		 else
		 {
		 // value * 10
		 double t53 = Convert.ToDouble(CbSSROnTime5.Text) * 10;
		 // word lowregmask
		 SetMaskValue(0xFFFF, Convert.ToUInt16(t53), 13);
		 }
		 }
		 catch (Exception)
		 {
		 if (CbSSROnTime5.Text == "") { }
		 else
		 {
		 MessageBoxButtons buttons = MessageBoxButtons.OK;
		 DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
		 CbSSROnTime5.Text = lastvalue;
		 }
		 }
		 }
		 }
		 /// <summary>
		 /// Focus-loss check for box 6; an accepted value goes to slot 14.
		 /// </summary>
		 private void CbSSROnTime6_Leave(object sender, EventArgs e)
		 {
		 if (allowwrite == true)
		 {
		 //test min and max value
		 try
		 {
		 if (Convert.ToDouble(CbSSROnTime6.Text) > 100 | (Convert.ToDouble(CbSSROnTime6.Text) < 0))
		 {
		 MessageBoxButtons buttons = MessageBoxButtons.OK;
		 DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
		 CbSSROnTime6.Text = lastvalue;
		 }
		 else
		 {
		 // value * 10
		 double t63 = Convert.ToDouble(CbSSROnTime6.Text) * 10;
		 // word lowregmask
		 SetMaskValue(0xFFFF, Convert.ToUInt16(t63), 14);
		 }
		 }
		 catch (Exception)
		 {
		 if (CbSSROnTime6.Text == "") { }
		 else
		 {
		 MessageBoxButtons buttons = MessageBoxButtons.OK;
		 DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
		 CbSSROnTime6.Text = lastvalue;
		 }
		 }
		 }
		 }
		 /// <summary>
		 /// Focus-loss check for box 7; an accepted value goes to slot 15.
		 /// </summary>
		 private void CbSSROnTime7_Leave(object sender, EventArgs e)
		 {
		 if (allowwrite == true)
		 {
		 //test min and max value
		 try
		 {
		 if (Convert.ToDouble(CbSSROnTime7.Text) > 100 | (Convert.ToDouble(CbSSROnTime7.Text) < 0))
		 {
		 MessageBoxButtons buttons = MessageBoxButtons.OK;
		 DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
		 CbSSROnTime7.Text = lastvalue;
		 }
		 else
		 {
		 // value * 10
		 double t73 = Convert.ToDouble(CbSSROnTime7.Text) * 10;
		 // word lowregmask
		 SetMaskValue(0xFFFF, Convert.ToUInt16(t73), 15);
		 }
		 }
		 catch (Exception)
		 {
		 if (CbSSROnTime7.Text == "") { }
		 else
		 {
		 MessageBoxButtons buttons = MessageBoxButtons.OK;
		 DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
		 CbSSROnTime7.Text = lastvalue;
		 }
		 }
		 }
		 }
		 /// <summary>
		 /// Focus-loss check for box 8; an accepted value goes to slot 16.
		 /// </summary>
		 private void CbSSROnTime8_Leave(object sender, EventArgs e)
		 {
		 if (allowwrite == true)
		 {
		 //test min and max value
		 try
		 {
		 if (Convert.ToDouble(CbSSROnTime8.Text) > 100 | (Convert.ToDouble(CbSSROnTime8.Text) < 0))
		 {
		 MessageBoxButtons buttons = MessageBoxButtons.OK;
		 DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
		 CbSSROnTime8.Text = lastvalue;
		 }
		 else
		 {
		 // value * 10
		 double t73 = Convert.ToDouble(CbSSROnTime8.Text) * 10;
		 // word lowregmask
		 SetMaskValue(0xFFFF, Convert.ToUInt16(t73), 16);
		 }
		 }
		 catch (Exception)
		 {
		 // Empty text on leaving box 8 writes nothing and shows no warning.
		 if (CbSSROnTime8.Text == "") { }
		 else
		 {
		 MessageBoxButtons buttons = MessageBoxButtons.OK;
		 DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
		 CbSSROnTime8.Text = lastvalue;
		 }
		 }
		 }
		 }
		 // SSRStatro
		 private void CbStartSSR1_SelectedIndexChanged(object sender, EventArgs e)
		 {
		 // Sets the start mode of SSR 1 through two words. Bit 8 (mask 0x0100) of slot 6 is
		 // written 0 for None and 1 for either OC mode. Bit 0 (mask 0x0001) of slot 7 is written 1
		 // for OC On and 0 for OC Off.
		 if (allowwrite == true)
		 {
		 // The comparisons are exact and case-sensitive, and any text other than the three listed
		 // writes nothing. None clears only the slot 6 bit and leaves the slot 7 bit as it was.
		 if (CbStartSSR1.Text == "None")
		 {
		 //word highregmask
		 SetMaskValue(0x0100, 0x0, 6);
		 }
		 // For both OC modes, slot 6 is written before slot 7.
		 if (CbStartSSR1.Text == "OC On")
		 {
		 //word highregmask
		 SetMaskValue(0x0100, 0x0100, 6);
		 // word lowmask
		 SetMaskValue(0x0001, 0x0001, 7);
		 }
		 // OC Off differs from OC On only in the value written under mask 0x0001 of slot 7.
		 if (CbStartSSR1.Text == "OC Off")
		 {
		 // word highregmask
		 SetMaskValue(0x0100, 0x0100, 6);
		 // word lowmask
		 SetMaskValue(0x0001, 0x0000, 7);
		 }
		 }
		 }
		 /// <summary>
		 /// SSR 2 uses the next bit up in each word: bit 9 (0x0200) of slot 6 and bit 1 (0x0002) of
		 /// slot 7. In general, SSR n uses bit n+7 of slot 6 and bit n-1 of slot 7.
		 /// </summary>
		 private void CbStartSSR2_SelectedIndexChanged(object sender, EventArgs e)
		 {
		 if (allowwrite == true)
		 {
		 // None writes 0 under mask 0x0200 and does not write slot 7.
		 if (CbStartSSR2.Text == "None")
		 {
		 //word highregmask
		 SetMaskValue(0x0200, 0x0, 6);
		 }
		 if (CbStartSSR2.Text == "OC On")
		 {
		 //word highregmask
		 SetMaskValue(0x0200, 0x0200, 6);
		 // word lowmask
		 SetMaskValue(0x0002, 0x0002, 7);
		 }
		 if (CbStartSSR2.Text == "OC Off")
		 {
		 // word highregmask
		 SetMaskValue(0x0200, 0x0200, 6);
		 // word lowmask
		 SetMaskValue(0x0002, 0x0000, 7);
		 }
		 }
		 }
		 /// <summary>
		 /// SSR 3 follows the same pattern with bit 10 (0x0400) of slot 6 and bit 2 (0x0004) of
		 /// slot 7.
		 /// </summary>
		 private void CbStartSSR3_SelectedIndexChanged(object sender, EventArgs e)
		 {
		 if (allowwrite == true)
		 {
		 if (CbStartSSR3.Text == "None")
		 {
		 //word highregmask
		 SetMaskValue(0x0400, 0x0, 6);
		 }
		 if (CbStartSSR3.Text == "OC On")
		 {
		 //word highregmask
		 SetMaskValue(0x0400, 0x0400, 6);
		 // word lowmask
		 SetMaskValue(0x0004, 0x0004, 7);
		 }
		 if (CbStartSSR3.Text == "OC Off")
		 {
		 // word highregmask
		 SetMaskValue(0x0400, 0x0400, 6);
		 // word lowmask
		 SetMaskValue(0x0004, 0x0000, 7);
		 }
		 }
		 }
		 /// <summary>
		 /// SSR 4 uses bit 11 (0x0800) of slot 6 and bit 3 (0x0008) of slot 7.
		 /// </summary>
		 private void CbStartSSR4_SelectedIndexChanged(object sender, EventArgs e)
		 {
		 if (allowwrite == true)
		 {
		 if (CbStartSSR4.Text == "None")
		 {
		 //word highregmask
		 SetMaskValue(0x0800, 0x0, 6);
		 }
		 if (CbStartSSR4.Text == "OC On")
		 {
		 //word highregmask
		 SetMaskValue(0x0800, 0x0800, 6);
		 // word lowmask
		 SetMaskValue(0x0008, 0x0008, 7);
		 }
		 if (CbStartSSR4.Text == "OC Off")
		 {
		 // word highregmask
		 SetMaskValue(0x0800, 0x0800, 6);
		 // word lowmask
		 SetMaskValue(0x0008, 0x0000, 7);
		 }
		 }
		 }
		 /// <summary>
		 /// SSR 5 uses bit 12 (0x1000) of slot 6 and bit 4 (0x0010) of slot 7. The masks for these
		 /// SSRs never overlap, so changing one box's mode cannot touch another SSR's bits.
		 /// </summary>
		 private void CbStartSSR5_SelectedIndexChanged(object sender, EventArgs e)
		 {
		 if (allowwrite == true)
		 {
		 if (CbStartSSR5.Text == "None")
		 {
		 //word highregmask
		 SetMaskValue(0x1000, 0x0, 6);
		 }
		 if (CbStartSSR5.Text == "OC On")
		 {
		 //word highregmask
		 SetMaskValue(0x1000, 0x1000, 6);
		 // word lowmask
		 SetMaskValue(0x0010, 0x0010, 7);
		 }
		 // As with the other start-mode boxes, OC Off still sets the slot 6 bit, so it is kept
		 // distinct from None.
		 if (CbStartSSR5.Text == "OC Off")
		 {
		 // word highregmask
		 SetMaskValue(0x1000, 0x1000, 6);
		 // word lowmask
		 SetMaskValue(0x0010, 0x0000, 7);
		 }
		 }
		 }
		 }
}
