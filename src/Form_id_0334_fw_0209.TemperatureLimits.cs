/*
 * Validates what the operator types into the temperature-limit and correction boxes and writes the
 * values to the driver; it also loads each tab's settings when that tab is selected and writes
 * check box and combo box changes as bit flags. An accepted number is scaled by 100 into a 16-bit
 * value and passed to SetMaskValue with mask 0xffff for targets 30 to 35. A rejected or unparsable
 * entry shows a message and restores the text saved earlier, either in lastvalue, which several
 * boxes share, or in the per-box fields valueminreltempcorr and valuemaxreltempcorr. Enter
 * handlers save that text; KeyDown on Return and Leave both validate and write. Tab readers clear
 * allowwrite while they fill controls, so the flag handlers, which write only when it is true, do
 * not send loaded values back. Text-box writes hold Monitor on the form instance around the shared
 * ushortvalue field.
 */
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using System;
using System.Threading;
using System.Windows.Forms;
namespace Caldelio
{
    // \brief
    // Local HMI application main window (form)
    // 
    // Form for runtime application usage presentation.
    // 
    public partial class Form_id_0334_fw_0209 : System.Windows.Forms.Form
    {
		#region Control event handlers ......................................................................



        /// <param name="sender">
        ///     Object that invokes event handler.
        /// </param>
        /// <param name="e">
        ///     Contains event data.
        /// </param>
        private void Tb_Temperature_MinRelativeTempCorrection_KeyDown(Object sender, KeyEventArgs e)
		{
        	try
			{
			// Only Return triggers validation and a write. Other keys pass through untouched, so
			// partial input is never sent while the operator is still typing.
			if (e.KeyCode == Keys.Return)
				{
					// The second test implies the first, so the XOR is true exactly for -200 <
					// value <= 0. For example, -12.5 passes, 0.5 fails because both tests are
					// false, and -200 fails because both tests are true.
					if (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0 ^
					Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= -200)
					{
						/* Set new value into driver */
						Monitor.Enter(this);
						// The negative correction is sent as a positive magnitude in hundredths:
						// -12.5 times -100 gives 1250. Convert.ToUInt16 rounds to the nearest
						// integer with halves to even, so -0.004 becomes 0 and -199.999 becomes
						// 20000. The lock taken just above is the same one every text-box write in
						// this file uses on the form instance, and the shared ushortvalue is both
						// set and used inside it.
						ushortvalue = Convert.ToUInt16(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * -100);
						// Mask 0xffff passes all 16 bits of the scaled magnitude to target 32.
						SetMaskValue(0xffff, ushortvalue, 32);
						// This field is updated only after the write. A later rejected entry in
						// this box therefore reverts to the text last sent from it, not to an
						// unsent edit.
						valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
						Monitor.Exit(this);
					}
					else
					{
						// The driver is left untouched on this path. Only the box text is put
						// back.
						String caption = "Only number (-199,99 -> 0)";
						String message = "Only number (-199,99 -> 0)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						// MessageBox.Show takes the body text first and the caption second, so the
						// variable named caption becomes the body. Both strings are the same.
						result = MessageBox.Show(caption, message, buttons);
						Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
					}
				}
			}
			catch (Exception)
			{
				// Reached for unparsable text and for any exception thrown inside the try. The box
				// reverts exactly as it does for an out-of-range number.
				String caption = "Only number (-199,99 -> 0)";
				String message = "Only number (-199,99 -> 0)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(caption, message, buttons);
				Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
			}
        }

        /// <param name="sender">
        ///     Object that invokes event handler.
        /// </param>
        /// <param name="e">
        ///     Contains event data.
        /// </param>
        private void Tb_Temperature_MinRelativeTempCorrection_Leave(Object sender, EventArgs e)
		{
            // Same check, scaling and target as the KeyDown handler, but with no key test, so
            // moving focus away also commits the value. Pressing Return and then leaving the box
            // writes the same value twice.
            try
            {
                if (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0 ^
                Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= -200)
                {
                    /* Set new value into driver */
                    Monitor.Enter(this);
                    ushortvalue = Convert.ToUInt16(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * -100);
                    SetMaskValue(0xffff, ushortvalue, 32);
                    valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    String caption = "Only number (-199,99 -> 0)";
                    String message = "Only number (-199,99 -> 0)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(caption, message, buttons);
                    // Restores the text last accepted for this box.
                    Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
                }
            }
            catch (Exception)
            {
                String caption = "Only number (-199,99 -> 0)";
                String message = "Only number (-199,99 -> 0)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(caption, message, buttons);
                Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
            }
        }

        /// <param name="sender">
        ///     Object that invokes event handler.
        /// </param>
        /// <param name="e">
        ///     Contains event data.
        /// </param>
        private void Tb_Temperature_MaxRelativeTempCorrection_Enter(Object sender, EventArgs e)
		{
			// Saves the text as focus arrives, so a rejected edit can revert to what was displayed
			// before editing began.
			valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
        }

        /// <param name="sender">
        ///     Object that invokes event handler.
        /// </param>
        /// <param name="e">
        ///     Contains event data.
        /// </param>
        private void Tb_Temperature_MaxRelativeTempCorrection_KeyDown(Object sender, KeyEventArgs e)
		{
        	try
			{
			if (e.KeyCode == Keys.Return)
				{
					// This accepts values from 0 up to 199.99, because the XOR is true only
					// when the value is at most 199.99 but not below 0.
					if (Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99 ^
					Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) < 0)
					{
						/* Set new value into driver */
						Monitor.Enter(this);
						// Stored unsigned in hundredths; negatives are already excluded by the
						// check above. Convert.ToUInt16 rounds, so 12.34 * 100, which may not be
						// exactly 1234 in binary floating point, still gives 1234, and 199.99
						// gives 19999.
						ushortvalue = Convert.ToUInt16(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * 100);
						// Target 33 receives the whole 16-bit value.
						SetMaskValue(0xffff, ushortvalue, 33);
						// Updated only after a successful write, so it is what a later rejection
						// in this box reverts to.
						valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
						Monitor.Exit(this);
					}
					else
					{
						String caption = "Only number (0 -> 199,99)";
						String message = "Only number (0 -> 199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(caption, message, buttons);
						// The text goes back to the value saved on Enter or after the last
						// accepted write.
						Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
					}
				}
			}
			catch (Exception)
			{
				String caption = "Only number (0 -> 199,99)";
				String message = "Only number (0 -> 199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(caption, message, buttons);
				Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
			}
        }

        /// <param name="sender">
        ///     Object that invokes event handler.
        /// </param>
        /// <param name="e">
        ///     Contains event data.
        /// </param>
        private void Tb_Temperature_MaxRelativeTempCorrection_Leave(Object sender, EventArgs e)
		{
            // Leaving the box commits the value with the same window, 0 to 199.99, and the same
            // scaling as pressing Return.
            try
            {
                if (Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99 ^
                Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) < 0)
                {
                    /* Set new value into driver */
                    Monitor.Enter(this);
                    ushortvalue = Convert.ToUInt16(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * 100);
                    SetMaskValue(0xffff, ushortvalue, 33);
                    valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    String caption = "Only number (0 -> 199,99)";
                    String message = "Only number (0 -> 199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(caption, message, buttons);
                    // Restores the per-box saved text rather than the shared lastvalue.
                    Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
                }
            }
            catch (Exception)
            {
                String caption = "Only number (0 -> 199,99)";
                String message = "Only number (0 -> 199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(caption, message, buttons);
                Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
            }
        }

        /// <param name="sender">
        ///     Object that invokes event handler.
        /// </param>
        /// <param name="e">
        ///     Contains event data.
        /// </param>
        private void Tb_Temperature_MinUserSettingsTemp_Enter(Object sender, EventArgs e)
		{
			// lastvalue is shared by several boxes in this file and is also written by the manual
			// overheat check box. It therefore holds the text of whichever box most recently
			// gained focus or was written. A revert below depends on this Enter having run since
			// another box changed it.
			lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
        }

        /// <param name="sender">
        ///     Object that invokes event handler.
        /// </param>
        /// <param name="e">
        ///     Contains event data.
        /// </param>
        private void Tb_Temperature_MinUserSettingsTemp_KeyDown(Object sender, KeyEventArgs e)
		{
        	try
			{
			if (e.KeyCode == Keys.Return)
				{
					// The window is above -200 and up to 199.99. The value is scaled by 100 into
					// a 16-bit register, below zero in two's complement.
					if (Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99 ^
					Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= -200)
					{
						/* Set new value into driver */
						Monitor.Enter(this);
						// Convert.ToInt16 rounds the scaled value to a signed short, and the
						// unchecked cast keeps its bit pattern. For example, -12.5 becomes -1250
						// and is sent as 64286, while -199.99 becomes -19999 and is sent as 45537.
						ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100));
						// The full 16-bit pattern goes to target 34.
						SetMaskValue(0xffff, ushortvalue, 34);
						lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
						Monitor.Exit(this);
					}
					else
					{
						String caption = "Only number (-199,99 -> +199,99)";
						String message = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(caption, message, buttons);
						// Reverts to the shared lastvalue saved when this box gained focus or
						// after its last accepted write.
						Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				String caption = "Only number (-199,99 -> +199,99)";
				String message = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(caption, message, buttons);
				// Any parse or conversion failure also reverts to lastvalue.
				Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
			}
        }

        /// <param name="sender">
        ///     Object that invokes event handler.
        /// </param>
        /// <param name="e">
        ///     Contains event data.
        /// </param>
        private void Tb_Temperature_MinUserSettingsTemp_Leave(Object sender, EventArgs e)
		{
            try
            {
                // The focus-leave path repeats the KeyDown validation, so the value is committed
                // even when Return was never pressed.
                if (Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99 ^
                Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= -200)
                {
                    /* Set new value into driver */
                    Monitor.Enter(this);
                    ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100));
                    SetMaskValue(0xffff, ushortvalue, 34);
                    lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    String caption = "Only number (-199,99 -> +199,99)";
                    String message = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(caption, message, buttons);
                    Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                String caption = "Only number (-199,99 -> +199,99)";
                String message = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(caption, message, buttons);
                Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
            }
        }

        /// <param name="sender">
        ///     Object that invokes event handler.
        /// </param>
        /// <param name="e">
        ///     Contains event data.
        /// </param>
        private void Tb_Temperature_MaxUserSettingsTemp_Enter(Object sender, EventArgs e)
		{
			// Overwrites the shared lastvalue with this box's current text.
			lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
        }

        /// <param name="sender">
        ///     Object that invokes event handler.
        /// </param>
        /// <param name="e">
        ///     Contains event data.
        /// </param>
        private void Tb_Temperature_MaxUserSettingsTemp_KeyDown(Object sender, KeyEventArgs e)
		{
        	try
			{
			if (e.KeyCode == Keys.Return)
				{
					// Same window as the minimum user setting, above -200 and up to 199.99, but
					// the value is written to target 35 instead of 34.
					if (Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99 ^
					Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= -200)
					{
						/* Set new value into driver */
						Monitor.Enter(this);
						// Encoded like the minimum setting: 25.5 becomes 2550, and -0.5 becomes
						// -50, which is sent as 65486.
						ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) * 100));
						SetMaskValue(0xffff, ushortvalue, 35);
						lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
						Monitor.Exit(this);
					}
					else
					{
						String caption = "Only number (-199,99 -> +199,99)";
						String message = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(caption, message, buttons);
						// The text returns to lastvalue, which is correct only if no other box has
						// set it since this one gained focus.
						Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				String caption = "Only number (-199,99 -> +199,99)";
				String message = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(caption, message, buttons);
				Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
			}
        }

        /// <param name="sender">
        ///     Object that invokes event handler.
        /// </param>
        /// <param name="e">
        ///     Contains event data.
        /// </param>
        private void Tb_Temperature_MaxUserSettingsTemp_Leave(Object sender, EventArgs e)
		{
            try
            {
                // Leaving the box commits the value exactly as Return does.
                if (Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99 ^
                Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= -200)
                {
                    /* Set new value into driver */
                    Monitor.Enter(this);
                    ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) * 100));
                    SetMaskValue(0xffff, ushortvalue, 35);
                    lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    String caption = "Only number (-199,99 -> +199,99)";
                    String message = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(caption, message, buttons);
                    Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                String caption = "Only number (-199,99 -> +199,99)";
                String message = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(caption, message, buttons);
                Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
            }
        }

        /// <param name="sender">
        ///     Object that invokes event handler.
        /// </param>
        /// <param name="e">
        ///     Contains event data.
        /// </param>
        private void Tb_Temperature_MaxExternalTemp_Enter(Object sender, EventArgs e)
		{
			// Overwrites the shared lastvalue with this box's current text.
			lastvalue = Tb_Temperature_MaxExternalTemp.Text;
        }

        /// <param name="sender">
        ///     Object that invokes event handler.
        /// </param>
        /// <param name="e">
        ///     Contains event data.
        /// </param>
        private void Tb_Temperature_MaxExternalTemp_KeyDown(Object sender, KeyEventArgs e)
		{
        	try
			{
			if (e.KeyCode == Keys.Return)
				{
					// The upper bound here is 199, not 199.99, so the accepted window is -200 <
					// value <= 199. For example, 199.5 is rejected and 198.75 passes.
					if (Convert.ToDouble(Tb_Temperature_MaxExternalTemp.Text) <= 199 ^
					Convert.ToDouble(Tb_Temperature_MaxExternalTemp.Text) <= -200)
					{
						/* Set new value into driver */
						Monitor.Enter(this);
						// Signed hundredths, as for the user settings, written whole to target 30.
						// For example, 85 becomes 8500 and -20 is sent as 63536.
						ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_MaxExternalTemp.Text) * 100));
						SetMaskValue(0xffff, ushortvalue, 30);
						lastvalue = Tb_Temperature_MaxExternalTemp.Text;
						Monitor.Exit(this);
					}
					else
					{
						String caption = "Only number (-199,99 -> +199,99)";
						String message = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(caption, message, buttons);
						Tb_Temperature_MaxExternalTemp.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				String caption = "Only number (-199,99 -> +199,99)";
				String message = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(caption, message, buttons);
				Tb_Temperature_MaxExternalTemp.Text = lastvalue;
			}
        }

        /// <param name="sender">
        ///     Object that invokes event handler.
        /// </param>
        /// <param name="e">
        ///     Contains event data.
        /// </param>
        private void Tb_Temperature_MaxExternalTemp_Leave(Object sender, EventArgs e)
		{
            try
            {
                // Leaving the box applies the same -200 to 199 window and writes to target 30.
                if (Convert.ToDouble(Tb_Temperature_MaxExternalTemp.Text) <= 199 ^
                Convert.ToDouble(Tb_Temperature_MaxExternalTemp.Text) <= -200)
                {
                    /* Set new value into driver */
                    Monitor.Enter(this);
                    ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_MaxExternalTemp.Text) * 100));
                    SetMaskValue(0xffff, ushortvalue, 30);
                    lastvalue = Tb_Temperature_MaxExternalTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    String caption = "Only number (-199,99 -> +199,99)";
                    String message = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(caption, message, buttons);
                    Tb_Temperature_MaxExternalTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                String caption = "Only number (-199,99 -> +199,99)";
                String message = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(caption, message, buttons);
                Tb_Temperature_MaxExternalTemp.Text = lastvalue;
            }
        }

        /// <param name="sender">
        ///     Object that invokes event handler.
        /// </param>
        /// <param name="e">
        ///     Contains event data.
        /// </param>
        private void Tb_Temperature_MaxTracingExternalTemp_Enter(Object sender, EventArgs e)
		{
			// Overwrites the shared lastvalue with this box's current text.
			lastvalue = Tb_Temperature_MaxTracingExternalTemp.Text;
        }

        /// <param name="sender">
        ///     Object that invokes event handler.
        /// </param>
        /// <param name="e">
        ///     Contains event data.
        /// </param>
        private void Tb_Temperature_MaxTracingExternalTemp_KeyDown(Object sender, KeyEventArgs e)
		{
        	try
			{
			if (e.KeyCode == Keys.Return)
				{
					// Same -200 < value <= 199 window as the maximum external temperature, but the
					// write goes to target 31.
					if (Convert.ToDouble(Tb_Temperature_MaxTracingExternalTemp.Text) <= 199 ^
					Convert.ToDouble(Tb_Temperature_MaxTracingExternalTemp.Text) <= -200)
					{
						/* Set new value into driver */
						Monitor.Enter(this);
						// For example, 45.67 becomes 4567 and is written unchanged, because
						// positive values fit below 32768.
						ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_MaxTracingExternalTemp.Text) * 100));
						SetMaskValue(0xffff, ushortvalue, 31);
						lastvalue = Tb_Temperature_MaxTracingExternalTemp.Text;
						Monitor.Exit(this);
					}
					else
					{
						String caption = "Only number (-199,99 -> +199,99)";
						String message = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(caption, message, buttons);
						Tb_Temperature_MaxTracingExternalTemp.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				String caption = "Only number (-199,99 -> +199,99)";
				String message = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(caption, message, buttons);
				Tb_Temperature_MaxTracingExternalTemp.Text = lastvalue;
			}
        }

        /// <param name="sender">
        ///     Object that invokes event handler.
        /// </param>
        /// <param name="e">
        ///     Contains event data.
        /// </param>
        private void Tb_Temperature_MaxTracingExternalTemp_Leave(Object sender, EventArgs e)
		{
            try
            {
                // The focus-leave path commits to target 31 with the same window and encoding.
                if (Convert.ToDouble(Tb_Temperature_MaxTracingExternalTemp.Text) <= 199 ^
                Convert.ToDouble(Tb_Temperature_MaxTracingExternalTemp.Text) <= -200)
                {
                    /* Set new value into driver */
                    Monitor.Enter(this);
                    ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_MaxTracingExternalTemp.Text) * 100));
                    SetMaskValue(0xffff, ushortvalue, 31);
                    lastvalue = Tb_Temperature_MaxTracingExternalTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    String caption = "Only number (-199,99 -> +199,99)";
                    String message = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(caption, message, buttons);
                    Tb_Temperature_MaxTracingExternalTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                String caption = "Only number (-199,99 -> +199,99)";
                String message = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(caption, message, buttons);
                Tb_Temperature_MaxTracingExternalTemp.Text = lastvalue;
            }
        }

        
		#endregion
		#region Control event handlers ......................................................................

        /// <param name="sender">
        ///     Object that invokes event handler.
        /// </param>
        /// <param name="e">
        ///     Contains event data.
        /// </param>
        private void tabControl1_SelectedIndexChanged(Object sender, EventArgs e)
		{
        	// Each tab index starts a read that fills that tab's controls from the device. The
        	// tests are separate ifs, but at most one can match a given index.
        	if(tabControl1.SelectedIndex == 3)
			{
				temperature();
			}
			
			if(tabControl1.SelectedIndex == 5)
			{
				// allowwrite is cleared while controls are filled. Setting Checked or
				// SelectedIndex raises the change handlers, which write only when allowwrite is
				// true, so the values just loaded are not sent straight back. It is set again
				// after the read.
				allowwrite = false;
				outputs();
				allowwrite = true;
			}
			
			if(tabControl1.SelectedIndex == 0)
			{
				allowwrite = false;
				// The first tab loads two groups of settings, presencemode and allowedmodes,
				// inside the same allowwrite window.
				presencemode();
				allowedmodes();			
				allowwrite = true;
			}
			
			if(tabControl1.SelectedIndex == 2)
			{
				allowwrite = false;
				readnastaveni();
				allowwrite = true;
			}
			
			if(tabControl1.SelectedIndex == 6)
			{
				allowwrite = false;
				serialport();
				allowwrite = true;
			}
			
			if(tabControl1.SelectedIndex == 4)
			{
				allowwrite = false;
				inputss();
				allowwrite = true;
			}
			
			if(tabControl1.SelectedIndex == 1)
			{
				allowwrite = false;
				allowedoperationsmodes();				
				allowwrite = true;
			}
			
			if(tabControl1.SelectedIndex == 7)
			{
				allowwrite = false;
				// The backlight tab is filled from several values; see readBacklight.
				readBacklight();
				allowwrite = true;
			}
			
			if(tabControl1.SelectedIndex == 8)
			{
				allowwrite = false;
				// The humidity tab shows the correction read from target 141.
				RHsett();
				
				allowwrite = true;
			}
		
			
        }
		/// <summary>
		/// Fills the backlight tab. Bits 0 to 3 of the value at 142 pick index 0 or 1 of four combo
		/// boxes, and each of 143 to 145 packs two byte-wide settings.
		/// </summary>
		private void readBacklight()
		{
			// Each block uses the same order: CreateAndRegisterVariables with the number, then
			// mDriver.UpdateItem on mStatusItem, then GetInt64 on mStatus with the Final selection
			// and no transformation. The read therefore follows the update for that number.
			CreateAndRegisterVariables(142);
			mDriver.UpdateItem(mStatusItem);
			long backlight = mStatus.GetInt64(ValueSelection.Final, out attributes, ValueTransformation.None);
			
			// A set bit selects index 1 and a clear bit selects index 0. For example, 0x0005 gives
			// Mode 1, LCD 0, Knob 1 and Afterglow 0.
			if((backlight & 0x0001) > 0)
			{
				Cb_Backlight_Mode.SelectedIndex = 1;
			}
			else
			{
				Cb_Backlight_Mode.SelectedIndex = 0;
			}
			
			if((backlight & 0x0002) > 0)
			{
				Cb_Backlight_LCD.SelectedIndex = 1;
			}
			else
			{
				Cb_Backlight_LCD.SelectedIndex = 0;
			}
			
			if((backlight & 0x0004) > 0)
			{
				Cb_Backlight_Knob.SelectedIndex = 1;
			}
			else
			{
				Cb_Backlight_Knob.SelectedIndex = 0;
			}
			
			if((backlight & 0x0008) > 0)
			{
				Cb_Backlight_Afterglow.SelectedIndex = 1;
			}
			else
			{
				Cb_Backlight_Afterglow.SelectedIndex = 0;
			}
	
			//intensity
			CreateAndRegisterVariables(143);
			mDriver.UpdateItem(mStatusItem);
			backlight = mStatus.GetInt64(ValueSelection.Final, out attributes, ValueTransformation.None);
			
			// The low byte goes to the box named IntensityHight and the high byte to IntensityLow.
			// For example, 0x1E64 shows 100 and 30. F0 prints both as whole numbers.
			double lowByte = Convert.ToDouble((backlight & 0xFF));
			Tb_Backlight_LCDIntensityHight.Text = string.Format("{0:F0}", lowByte);
			double highByte = Convert.ToDouble((backlight & 0xFF00) >> 8);
			Tb_Backlight_LCDIntensityLow.Text = string.Format("{0:F0}", highByte);
			
			CreateAndRegisterVariables(144);
			mDriver.UpdateItem(mStatusItem);
			backlight = mStatus.GetInt64(ValueSelection.Final, out attributes, ValueTransformation.None);
			
			// The same byte split for the knob intensities, read from 144.
			lowByte = Convert.ToDouble((backlight & 0xFF));
			Tb_Backlight_KNOBIntensityHight.Text = string.Format("{0:F0}", lowByte);
			highByte = Convert.ToDouble((backlight & 0xFF00) >> 8);
			Tb_Backlight_KNOBIntensityLow.Text = string.Format("{0:F0}", highByte);
			
			CreateAndRegisterVariables(145);
			mDriver.UpdateItem(mStatusItem);
			backlight = mStatus.GetInt64(ValueSelection.Final, out attributes, ValueTransformation.None);
			
			// Here the two bytes belong to different controls: the low byte is the LCD afterglow
			// and the high byte the knob afterglow.
			lowByte = Convert.ToDouble((backlight & 0xFF));
			Tb_Backlight_LCDAfterglow.Text = string.Format("{0:F0}", lowByte);
			highByte = Convert.ToDouble((backlight & 0xFF00) >> 8);
			Tb_Backlight_KNOBAfterglow.Text = string.Format("{0:F0}", highByte);
			
			// Sets allowwrite back to true itself, before the tab handler does the same after the
			// call returns.
			allowwrite = true;
		}
		
		/// <summary>
		/// Reads the humidity correction from 141 as a signed value in hundredths and shows it with
		/// two decimals.
		/// </summary>
		private void RHsett()
		{
			CreateAndRegisterVariables100(141, 1);
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes attributes;
			// The cast to Int16 keeps only the low 16 bits and reads them as signed, so a raw
			// 65436 becomes -100. Any raw value above 32767 is a negative correction.
			long tmpvalue = (Int16)m100Variables[0].GetInt64(ValueSelection.Final, out attributes, ValueTransformation.None);
			
			// Divided by 100 for display: -100 shows as -1.00 and 250 as 2.50.
			double valuerhcorr = Convert.ToDouble(tmpvalue) / 100;
			TbRHCorr.Text = string.Format("{0:F2}", valuerhcorr);
		}
		
		private void Chb_ControllerSettings_ShowMode_Humidity_CheckedChanged(object sender, EventArgs e)
		{
			// Does nothing while a tab reader is filling the controls, so loading the check state
			// does not write it back.
			if (allowwrite == true)
			{
				if (Chb_ControllerSettings_ShowMode_Humidity.Checked)
				{
					// Passes mask 0x20 with value 0x20 when checked and 0 when unchecked, so this
					// setting is the single bit 0x20 of target 40.
					SetMaskValue(0x20, 0x20, 40);
				}
				else
				{
					SetMaskValue(0x20, 0x00, 40);
				}
			}
		}

		private void Cb_Inputs_DI1_regulation_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (allowwrite == true)
			{
				// Matching is on the displayed text, so any other text writes nothing. Enable
				// passes value 0x100 with mask 0x100 for target 25, and disable passes 0 with the
				// same mask.
				if (Cb_Inputs_DI1_regulation.Text == "Regulation enable")
				{
					SetMaskValue(0x100, 0x100, 25);
				}
				
				if (Cb_Inputs_DI1_regulation.Text == "Regulation disable")
				{
					SetMaskValue(0x100, 0x00, 25);
				}
			}
		}
		
		private void Chb_Outputs_ManualOverHeat_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite == true)
			{
				if (Chb_Outputs_ManualOverHeat.Checked)
				{
					// Checking passes bit 0x0002 for target 9, then forces the manual value to
					// 100. Unchecking only clears the bit and leaves the value at target 10 as it
					// was.
					SetMaskValue(0x0002, 0x0002, 9);
					// Assigning Text from code does not raise KeyDown, so the value is written
					// explicitly below.
					Tb_Outputs_ManualOverHeat_Value.Text = "100";
					
					Monitor.Enter(this);
					// The text was just set to 100, so this always sends 100, which fits the
					// low-byte mask 0x00ff for target 10.
					ushort value = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_Outputs_ManualOverHeat_Value.Text));
					SetMaskValue(0x00ff, value, 10);
					// Records 100 in the shared lastvalue as the revert text for the value box.
					lastvalue = Tb_Outputs_ManualOverHeat_Value.Text;
					Monitor.Exit(this);
				}
				else
				{
					SetMaskValue(0x0002, 0x0000, 9);
				}
			}
		}

		private void Tb_Outputs_ManualOverHeat_Value_Enter(object sender, EventArgs e)
		{
			// Overwrites the shared lastvalue with this box's current text.
			lastvalue = Tb_Outputs_ManualOverHeat_Value.Text;
		}

		private void Tb_Outputs_ManualOverHeat_Value_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// The XOR accepts -0.1 < value <= 100. For example, -0.05 passes and rounds to
					// 0, while -0.1 and 100.5 are rejected.
					if (Convert.ToDouble(Tb_Outputs_ManualOverHeat_Value.Text) <= 100 ^
					Convert.ToDouble(Tb_Outputs_ManualOverHeat_Value.Text) <= -0.1)
					{
						/* Set new value into driver */
						Monitor.Enter(this);
						// Convert.ToInt64 rounds to the nearest integer with halves to even, so
						// 99.6 gives 100 and 50.5 gives 50. The result, at most 100, is cast to
						// ushort and fits the low byte.
						ushort overheatValue = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_Outputs_ManualOverHeat_Value.Text));
						// Mask 0x00ff sends the value as the low byte of target 10.
						SetMaskValue(0x00ff, overheatValue, 10);
						lastvalue = Tb_Outputs_ManualOverHeat_Value.Text;
						Monitor.Exit(this);
					}
					else
					{
						String caption = "Only number (0 -> 100)";
						String message = "Only number (0 -> 100)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(caption, message, buttons);
						// Reverts to lastvalue, which the check box handler also sets to 100 when
						// it is checked.
						Tb_Outputs_ManualOverHeat_Value.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				String caption = "Only number (0 -> 100)";
				String message = "Only number (0 -> 100)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(caption, message, buttons);
				// Unparsable text reverts the same way as an out-of-range number.
				Tb_Outputs_ManualOverHeat_Value.Text = lastvalue;
			}
		}

		private void Cb_Inputs_DI1_NormalState_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (allowwrite == true)
			{
				// Normally close passes 0 and normally open passes 0x400 with mask 0x400 for
				// target 25. Target 25 is shared with the regulation setting, which uses bit
				// 0x100; any other text writes nothing.
				if (Cb_Inputs_DI1_NormalState.Text == "Normally close")
				{
					SetMaskValue(0x400, 0x000, 25);
				}
				
				if (Cb_Inputs_DI1_NormalState.Text == "Normally open")
				{
					SetMaskValue(0x400, 0x400, 25);
				}
			}
		}
		#endregion
	}
}
