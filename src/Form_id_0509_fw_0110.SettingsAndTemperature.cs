/*
 * Handles edits in the controller-settings and temperature text boxes of this form. Each typed
 * value is range-checked, scaled to a whole number and written through SetMaskValue, with a bit
 * mask that chooses which part of the target register changes. Each box that has KeyDown and Leave
 * handlers follows one cycle. Its Enter handler copies the current text into the shared lastvalue
 * field. Its KeyDown handler (on Return only) and its Leave handler then either write the value
 * and make the text the new lastvalue, or show a modal message and put lastvalue back. Parse
 * failures take the same message-and-restore path as out-of-range values, and each write and its
 * lastvalue update run while a Monitor lock on the form instance is held.
 */
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using System;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;

namespace Caldelio
{
  public partial class Form_id_0509_fw_0110 : Form
  {

    #region "Control events"

    /// <summary>
    /// Saves the text as it was when the box got focus, so a rejected entry can be put back.
    /// lastvalue is one field shared by every box on this form, so the restore depends on this
    /// Enter handler having run for the same box.
    /// </summary>
    private void Tb_ControllerSettings_EditReturnTime_Enter(object sender, EventArgs e)
    {
      this.lastvalue = this.Tb_ControllerSettings_EditReturnTime.Text;
    }

    /// <summary>
    /// Checks and writes only when Return is pressed; other keys pass through untouched. Leaving
    /// the box runs the same check and write again, so an accepted value is sent once more on
    /// Leave.
    /// </summary>
    private void Tb_ControllerSettings_EditReturnTime_KeyDown(object sender, KeyEventArgs e)
    {
      try
      {
        // Keys.Return and Keys.Enter share one value, so the main Enter key on the keyboard also
        // lands here.
        if (e.KeyCode == Keys.Return)
        {
          // Because of the exclusive-or, only values above 0 and up to 255 pass. At 0 or below,
          // both comparisons are true and cancel out. Above 255, both are false.
          if (Convert.ToDouble(this.Tb_ControllerSettings_EditReturnTime.Text) <= 255.0 ^ Convert.ToDouble(this.Tb_ControllerSettings_EditReturnTime.Text) <= 0.0)
          {
            // Locks on the form instance while the register is written and lastvalue is updated.
            Monitor.Enter(this);
            // Convert.ToInt64 rounds the double to the nearest whole number, with halves going to
            // the even neighbour, so 12.5 becomes 12. Multiplying by 256 moves the value into the
            // high byte: 12 becomes 3072 (0x0C00).
            ushort number = (ushort)(Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_EditReturnTime.Text)) * 256L);
            // Mask 65280 is 0xFF00, so only the high byte of register 41 is meant to change. This
            // matches the shift by 256 on the line above.
            this.SetMaskValue(65280L, number, (int)RegistersToBeWritten.HighLoWByte2);
            // The accepted text becomes the new fallback, so a later invalid entry reverts to this
            // value and not to the text held at focus time.
            this.lastvalue = this.Tb_ControllerSettings_EditReturnTime.Text;
            // The lock is released only after lastvalue has been updated, so another holder of the
            // same lock never sees the register written while the fallback text is still old.
            Monitor.Exit(this);
          }
          else
          {
            // MessageBox.Show is modal, so the user must dismiss it before the restore on the
            // following line puts the old text back.
            string Prompt = "Only number (0 -> 255)";
            string Title = "Edit return time";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result = MessageBox.Show(Prompt, Title, buttons);
            // Puts back the text saved on Enter or from the last accepted write, so an invalid
            // entry never stays in the box.
            this.Tb_ControllerSettings_EditReturnTime.Text = this.lastvalue;
          }
        }
      }
      catch (Exception ex)
      {
        // Shows the same prompt and title as a range error, so the user cannot tell an unparsable
        // entry from an out-of-range one. The text is restored in either case.
        string Prompt = "Only number (0 -> 255)";
        string Title = "Edit return time";
        MessageBoxButtons buttons = MessageBoxButtons.OK;
        DialogResult result = MessageBox.Show(Prompt, Title, buttons);
        this.Tb_ControllerSettings_EditReturnTime.Text = this.lastvalue;
      }
    }

    /// <summary>
    /// Same check and write as the Return handler, triggered when focus leaves the box.
    /// </summary>
    private void Tb_ControllerSettings_EditReturnTime_Leave(object sender, EventArgs e)
    {
      // Leave checks whatever the box holds at that moment. This includes text just restored from
      // lastvalue after a rejected Return, so that text is checked and written again.
      try
      {
        // A worked case for this range: 0.5 passes because it is above 0, but Convert.ToInt64
        // rounds it to 0 below, so the high byte is written as 0 even though typing 0 itself is
        // rejected.
        if (Convert.ToDouble(this.Tb_ControllerSettings_EditReturnTime.Text) <= 255.0 ^ Convert.ToDouble(this.Tb_ControllerSettings_EditReturnTime.Text) <= 0.0)
        {
          Monitor.Enter(this);
          // The largest accepted value, 255, gives 65280. That equals the mask exactly, so the
          // ushort cast never drops bits for an accepted entry. As another case, 254.6 rounds to
          // 255 and gives the same result.
          ushort number = (ushort)(Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_EditReturnTime.Text)) * 256L);
          // The mask argument comes first and the shifted value second. The other temperature and
          // settings handlers in this file use the same order.
          this.SetMaskValue(65280L, number, (int)RegistersToBeWritten.HighLoWByte2);
          this.lastvalue = this.Tb_ControllerSettings_EditReturnTime.Text;
          Monitor.Exit(this);
        }
        else
        {
          string Prompt = "Only number (0 -> 255)";
          string Title = "Edit return time";
          MessageBoxButtons buttons = MessageBoxButtons.OK;
          DialogResult result = MessageBox.Show(Prompt, Title, buttons);
          // After this restore, leaving the box runs the Leave check on the restored text.
          this.Tb_ControllerSettings_EditReturnTime.Text = this.lastvalue;
        }
      }
      catch (Exception ex)
      {
        string Prompt = "Only number (0 -> 255)";
        string Title = "Edit return time";
        MessageBoxButtons buttons = MessageBoxButtons.OK;
        DialogResult result = MessageBox.Show(Prompt, Title, buttons);
        this.Tb_ControllerSettings_EditReturnTime.Text = this.lastvalue;
      }
    }

    /// <summary>
    /// Makes this box's current text the shared fallback. A later rejection in this box's KeyDown
    /// or Leave handler puts it back.
    /// </summary>
    private void Tb_ControllerSettings_TemperatureStep_Enter(object sender, EventArgs e)
    {
      this.lastvalue = this.Tb_ControllerSettings_TemperatureStep.Text;
    }

    private void Tb_ControllerSettings_TemperatureStep_KeyDown(object sender, KeyEventArgs e)
    {
      // Failed parsing of the text throws inside this try and is handled by the catch as a
      // rejection.
      try
      {
        // Keys other than Return do nothing here, so partial text typed so far is never checked.
        if (e.KeyCode == Keys.Return)
        {
          // Accepts 0 to 2.55 inclusive. That range fits one byte once it is scaled by 100.
          if (Convert.ToDouble(this.Tb_ControllerSettings_TemperatureStep.Text) <= 2.55 && Convert.ToDouble(this.Tb_ControllerSettings_TemperatureStep.Text) >= 0.0)
          {
            // The lock is taken only once the range check has passed, so a rejected value never
            // holds it.
            Monitor.Enter(this);
            // The value is scaled by 100 and then rounded, so 1.25 becomes 125. The upper limit
            // 2.55 gives 255, the largest value for the byte.
            ushort number = (ushort)Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_TemperatureStep.Text) * 100.0);
            // Mask 255 is 0x00FF, the low byte of register 38. It is not shifted, unlike the
            // 256-scaled fields.
            this.SetMaskValue(255L, number, 38);
            // From here on, an invalid entry in this box reverts to this accepted step value.
            this.lastvalue = this.Tb_ControllerSettings_TemperatureStep.Text;
            Monitor.Exit(this);
          }
          else
          {
            // The prompt shows a comma as decimal separator, but parsing follows the current
            // culture. It is only a message and plays no part in the check.
            string Prompt = "Only number (0 -> 2,55)";
            string Title = Prompt;
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result = MessageBox.Show(Prompt, Title, buttons);
            this.Tb_ControllerSettings_TemperatureStep.Text = this.lastvalue;
          }
        }
      }
      catch (Exception ex)
      {
        // Reached for text that is not a number and for any exception from the write. The box goes
        // back to lastvalue in both cases.
        string Prompt = "Only number (0 -> 2,55)";
        string Title = Prompt;
        MessageBoxButtons buttons = MessageBoxButtons.OK;
        DialogResult result = MessageBox.Show(Prompt, Title, buttons);
        this.Tb_ControllerSettings_TemperatureStep.Text = this.lastvalue;
      }
    }

    /// <summary>
    /// Runs the same step check and write as the Return handler, so after an accepted Return the
    /// same byte is written again when focus moves on.
    /// </summary>
    private void Tb_ControllerSettings_TemperatureStep_Leave(object sender, EventArgs e)
    {
      try
      {
        // Both ends are inclusive under a plain AND, so 0 is accepted here and writes 0 into the
        // low byte. A value such as 2.56 fails the first comparison.
        if (Convert.ToDouble(this.Tb_ControllerSettings_TemperatureStep.Text) <= 2.55 && Convert.ToDouble(this.Tb_ControllerSettings_TemperatureStep.Text) >= 0.0)
        {
          Monitor.Enter(this);
          // Rounding rather than truncating matters here. In double arithmetic, 2.55 * 100 comes
          // out just below 255, and Convert.ToInt64 rounds it back to 255 where a truncating cast
          // would give 254.
          ushort number = (ushort)Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_TemperatureStep.Text) * 100.0);
          // The value is not shifted, so it lands in the low byte, matching mask 255.
          this.SetMaskValue(255L, number, 38);
          this.lastvalue = this.Tb_ControllerSettings_TemperatureStep.Text;
          Monitor.Exit(this);
        }
        else
        {
          string Prompt = "Only number (0 -> 2,55)";
          string Title = Prompt;
          MessageBoxButtons buttons = MessageBoxButtons.OK;
          DialogResult result = MessageBox.Show(Prompt, Title, buttons);
          this.Tb_ControllerSettings_TemperatureStep.Text = this.lastvalue;
        }
      }
      catch (Exception ex)
      {
        string Prompt = "Only number (0 -> 2,55)";
        string Title = Prompt;
        MessageBoxButtons buttons = MessageBoxButtons.OK;
        DialogResult result = MessageBox.Show(Prompt, Title, buttons);
        this.Tb_ControllerSettings_TemperatureStep.Text = this.lastvalue;
      }
    }

    /// <summary>
    /// Stores the sensor-correction text as the shared fallback, replacing whatever another box
    /// left there.
    /// </summary>
    private void Tb_ControllerSettings_TempSensorCorr_Enter(object sender, EventArgs e)
    {
      this.lastvalue = this.Tb_ControllerSettings_TempSensorCorr.Text;
    }

    private void Tb_ControllerSettings_TempSensorCorr_KeyDown(object sender, KeyEventArgs e)
    {
      try
      {
        if (e.KeyCode == Keys.Return)
        {
          // The exclusive-or accepts values above -200 and up to 199.99. At -200 or below, both
          // comparisons are true and the value is rejected.
          if (Convert.ToDouble(this.Tb_ControllerSettings_TempSensorCorr.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_ControllerSettings_TempSensorCorr.Text) <= -200.0)
          {
            // The lock covers the write and the lastvalue update.
            Monitor.Enter(this);
            // The value stays a long and can be negative: -1.5 becomes -150, and 199.99 becomes
            // 19999. How a negative long is packed into the register is left to SetMaskValue.
            long number = Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_TempSensorCorr.Text) * 100.0);
            // Mask 65535 covers all 16 bits of register 36.
            this.SetMaskValue(65535L, number, 36);
            // Only an accepted write replaces the fallback, so a rejected entry on Leave goes back
            // to this value.
            this.lastvalue = this.Tb_ControllerSettings_TempSensorCorr.Text;
            Monitor.Exit(this);
          }
          else
          {
            // The title is the same string as the prompt, so the dialog shows the range twice.
            string Prompt = "Only number (-199,99 -> +199,99)";
            string Title = Prompt;
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result = MessageBox.Show(Prompt, Title, buttons);
            this.Tb_ControllerSettings_TempSensorCorr.Text = this.lastvalue;
          }
        }
      }
      catch (Exception ex)
      {
        string Prompt = "Only number (-199,99 -> +199,99)";
        string Title = Prompt;
        MessageBoxButtons buttons = MessageBoxButtons.OK;
        DialogResult result = MessageBox.Show(Prompt, Title, buttons);
        this.Tb_ControllerSettings_TempSensorCorr.Text = this.lastvalue;
      }
    }

    /// <summary>
    /// Same range rule and full-word write to register 36 as the Return handler, run when focus
    /// moves away.
    /// </summary>
    private void Tb_ControllerSettings_TempSensorCorr_Leave(object sender, EventArgs e)
    {
      try
      {
        // Worked cases: -200 is rejected because both comparisons are true, -199.5 passes with
        // only the second comparison false, and 200 is rejected because both are false.
        if (Convert.ToDouble(this.Tb_ControllerSettings_TempSensorCorr.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_ControllerSettings_TempSensorCorr.Text) <= -200.0)
        {
          Monitor.Enter(this);
          // The value is multiplied by 100 and rounded with halves going to the even neighbour.
          // For example 0.125 gives exactly 12.5, which becomes 12, and -199.5 gives -19950.
          long number = Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_TempSensorCorr.Text) * 100.0);
          this.SetMaskValue(65535L, number, 36);
          this.lastvalue = this.Tb_ControllerSettings_TempSensorCorr.Text;
          Monitor.Exit(this);
        }
        else
        {
          string Prompt = "Only number (-199,99 -> +199,99)";
          string Title = Prompt;
          MessageBoxButtons buttons = MessageBoxButtons.OK;
          DialogResult result = MessageBox.Show(Prompt, Title, buttons);
          this.Tb_ControllerSettings_TempSensorCorr.Text = this.lastvalue;
        }
      }
      catch (Exception ex)
      {
        string Prompt = "Only number (-199,99 -> +199,99)";
        string Title = Prompt;
        MessageBoxButtons buttons = MessageBoxButtons.OK;
        DialogResult result = MessageBox.Show(Prompt, Title, buttons);
        this.Tb_ControllerSettings_TempSensorCorr.Text = this.lastvalue;
      }
    }

    /// <summary>
    /// Captures the number-of-slave text as the shared fallback for this box's later restore.
    /// </summary>
    private void Tb_ControllerSettings_NumberOfSlave_Enter(object sender, EventArgs e)
    {
      this.lastvalue = this.Tb_ControllerSettings_NumberOfSlave.Text;
    }

    private void Tb_ControllerSettings_NumberOfSlave_KeyDown(object sender, KeyEventArgs e)
    {
      // The outer try also catches exceptions thrown inside the inner try/finally below, once the
      // finally has released the lock.
      try
      {
        if (e.KeyCode == Keys.Return)
        {
          // Accepts 0 to 255 inclusive. Unlike the return time check, 0 is allowed.
          if (Convert.ToDouble(this.Tb_ControllerSettings_NumberOfSlave.Text) <= 255.0 && Convert.ToDouble(this.Tb_ControllerSettings_NumberOfSlave.Text) >= 0.0)
          {
            // The inner try/finally releases the lock even when the integer conversion throws. The
            // outer catch then shows its message without the lock still held.
            Monitor.Enter(this);
            try
            {
            // The text is converted straight to Int64 with no double step. Text with a fractional
            // part, such as "3.5", passes the range check but throws here, so it ends in the
            // catch's message and restore. A whole value n is written as n*256 into the high byte
            // of register 28, so 5 becomes 1280.
            ushort number = (ushort)(Convert.ToInt64(this.Tb_ControllerSettings_NumberOfSlave.Text) * 256L);
            // Mask 65280 keeps the low byte of the target register and replaces only the high byte
            // with the shifted value.
            this.SetMaskValue(65280L, number, (int)RegistersToBeWritten.HighLoWByte);
            this.lastvalue = this.Tb_ControllerSettings_NumberOfSlave.Text;
            }
            finally
            {
            // This runs on both success and failure of the conversion and write, so the lock is
            // always released on the way out of this block.
            Monitor.Exit(this);
            }
          }
          else
          {
            // The title names the field, unlike the temperature boxes, whose titles repeat the
            // prompt.
            string Prompt = "Only number (0 -> 255)";
            string Title = "Number of slave";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result = MessageBox.Show(Prompt, Title, buttons);
            this.Tb_ControllerSettings_NumberOfSlave.Text = this.lastvalue;
          }
        }
      }
      catch (Exception ex)
      {
        string Prompt = "Only number (0 -> 255)";
        string Title = "Number of slave";
        MessageBoxButtons buttons = MessageBoxButtons.OK;
        DialogResult result = MessageBox.Show(Prompt, Title, buttons);
        this.Tb_ControllerSettings_NumberOfSlave.Text = this.lastvalue;
      }
    }

    /// <summary>
    /// The same integer-only write runs on Leave, so an accepted value is sent again whenever the
    /// box loses focus.
    /// </summary>
    private void Tb_ControllerSettings_NumberOfSlave_Leave(object sender, EventArgs e)
    {
      try
      {
        // Text such as "3.5" passes this check because it is parsed as a double here, but the
        // Int64 conversion below rejects it.
        if (Convert.ToDouble(this.Tb_ControllerSettings_NumberOfSlave.Text) <= 255.0 && Convert.ToDouble(this.Tb_ControllerSettings_NumberOfSlave.Text) >= 0.0)
        {
          // As in the Return handler, a try/finally pairs this lock with its release.
          Monitor.Enter(this);
          try
          {
          // Whole values only: 255 gives 65280 and 0 gives 0. Any fractional text throws before
          // SetMaskValue is reached.
          ushort number = (ushort)(Convert.ToInt64(this.Tb_ControllerSettings_NumberOfSlave.Text) * 256L);
          this.SetMaskValue(65280L, number, (int)RegistersToBeWritten.HighLoWByte);
          this.lastvalue = this.Tb_ControllerSettings_NumberOfSlave.Text;
          }
          finally
          {
          // Releases the lock before the outer catch, if reached, shows its modal message.
          Monitor.Exit(this);
          }
        }
        else
        {
          string Prompt = "Only number (0 -> 255)";
          string Title = "Number of slave";
          MessageBoxButtons buttons = MessageBoxButtons.OK;
          DialogResult result = MessageBox.Show(Prompt, Title, buttons);
          this.Tb_ControllerSettings_NumberOfSlave.Text = this.lastvalue;
        }
      }
      catch (Exception ex)
      {
        string Prompt = "Only number (0 -> 255)";
        string Title = "Number of slave";
        MessageBoxButtons buttons = MessageBoxButtons.OK;
        DialogResult result = MessageBox.Show(Prompt, Title, buttons);
        this.Tb_ControllerSettings_NumberOfSlave.Text = this.lastvalue;
      }
    }

    /// <summary>
    /// Saves the correction text as the shared fallback used by this box's rejection paths.
    /// </summary>
    private void Tb_Temperature_SetTempCorrection_Enter(object sender, EventArgs e)
    {
      this.lastvalue = this.Tb_Temperature_SetTempCorrection.Text;
    }

    private void Tb_Temperature_SetTempCorrection_KeyDown(object sender, KeyEventArgs e)
    {
      // Also covers failures converting the two limit fields to double, not only the box's own
      // text.
      try
      {
        if (e.KeyCode == Keys.Return)
        {
          // The limits come from the valueminreltempcorr and valuemaxreltempcorr fields rather
          // than constants. With min not above max, this accepts min to max inclusive. Below min
          // both comparisons are true and cancel out, and above max both are false.
          if (Convert.ToDouble(this.Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(this.valuemaxreltempcorr) ^ Convert.ToDouble(this.Tb_Temperature_SetTempCorrection.Text) < Convert.ToDouble(this.valueminreltempcorr))
          {
            // The lock covers the full-word write and the fallback update.
            Monitor.Enter(this);
            // Scaled by 100 and rounded, so 0.75 becomes 75, and is written in full to register
            // 11.
            long number = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetTempCorrection.Text) * 100.0);
            this.SetMaskValue(65535L, number, 11);
            this.lastvalue = this.Tb_Temperature_SetTempCorrection.Text;
            Monitor.Exit(this);
          }
          else
          {
            // The prompt builds its range from the same two fields, so it always shows the limits
            // that were actually checked.
            string Prompt = "Only number (" + this.valueminreltempcorr + " ->" + this.valuemaxreltempcorr + ")";
            // This title is the same for the range-error and parse-error paths.
            string Title = "Value out of range";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result = MessageBox.Show(Prompt, Title, buttons);
            this.Tb_Temperature_SetTempCorrection.Text = this.lastvalue;
          }
        }
      }
      catch (Exception ex)
      {
        // Reached when the box text or either limit field cannot be converted to double. The
        // prompt is built from the limit fields as they are, for example min -5 and max 5 give
        // "Only number (-5 ->5)".
        string Prompt = "Only number (" + this.valueminreltempcorr + " ->" + this.valuemaxreltempcorr + ")";
        string Title = "Value out of range";
        MessageBoxButtons buttons = MessageBoxButtons.OK;
        DialogResult result = MessageBox.Show(Prompt, Title, buttons);
        this.Tb_Temperature_SetTempCorrection.Text = this.lastvalue;
      }
    }

    /// <summary>
    /// Runs the same limit-based check and write to register 11 when focus leaves the box.
    /// </summary>
    private void Tb_Temperature_SetTempCorrection_Leave(object sender, EventArgs e)
    {
      try
      {
        // Unlike the fixed ranges above, the lower limit itself is accepted here because the
        // second comparison is a strict less-than.
        if (Convert.ToDouble(this.Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(this.valuemaxreltempcorr) ^ Convert.ToDouble(this.Tb_Temperature_SetTempCorrection.Text) < Convert.ToDouble(this.valueminreltempcorr))
        {
          Monitor.Enter(this);
          // Negative corrections stay negative in the long, for example -0.75 becomes -75 before
          // SetMaskValue packs it into the 16-bit register.
          long number = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetTempCorrection.Text) * 100.0);
          this.SetMaskValue(65535L, number, 11);
          this.lastvalue = this.Tb_Temperature_SetTempCorrection.Text;
          Monitor.Exit(this);
        }
        else
        {
          string Prompt = "Only number (" + this.valueminreltempcorr + " ->" + this.valuemaxreltempcorr + ")";
          string Title = "Value out of range";
          MessageBoxButtons buttons = MessageBoxButtons.OK;
          DialogResult result = MessageBox.Show(Prompt, Title, buttons);
          this.Tb_Temperature_SetTempCorrection.Text = this.lastvalue;
        }
      }
      catch (Exception ex)
      {
        string Prompt = "Only number (" + this.valueminreltempcorr + " ->" + this.valuemaxreltempcorr + ")";
        string Title = "Value out of range";
        MessageBoxButtons buttons = MessageBoxButtons.OK;
        DialogResult result = MessageBox.Show(Prompt, Title, buttons);
        this.Tb_Temperature_SetTempCorrection.Text = this.lastvalue;
      }
    }

    /// <summary>
    /// Sets the shared fallback to the day heating text for this box's later restore.
    /// </summary>
    private void Tb_Temperature_SetDayHeatingTemp_Enter(object sender, EventArgs e)
    {
      this.lastvalue = this.Tb_Temperature_SetDayHeatingTemp.Text;
    }

    /// <summary>
    /// On Return only, checks the day heating value, writes it scaled by 100 to register 14, and
    /// keeps it as the fallback. Invalid or unparsable text is replaced by lastvalue after a
    /// message.
    /// </summary>
    private void Tb_Temperature_SetDayHeatingTemp_KeyDown(object sender, KeyEventArgs e)
    {
      try
      {
        if (e.KeyCode == Keys.Return)
        {
          // Same range rule as the sensor correction: above -200 and up to 199.99. The value is
          // scaled by 100, so 21.5 becomes 2150 in register 14.
          if (Convert.ToDouble(this.Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Temperature_SetDayHeatingTemp.Text) <= -200.0)
          {
            Monitor.Enter(this);
            // The result is kept as a long rather than cast to ushort, so negative setpoints reach
            // SetMaskValue with their sign.
            long number = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetDayHeatingTemp.Text) * 100.0);
            this.SetMaskValue(65535L, number, 14);
            this.lastvalue = this.Tb_Temperature_SetDayHeatingTemp.Text;
            Monitor.Exit(this);
          }
          else
          {
            string Prompt = "Only number (-199,99 -> +199,99)";
            string Title = Prompt;
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result = MessageBox.Show(Prompt, Title, buttons);
            this.Tb_Temperature_SetDayHeatingTemp.Text = this.lastvalue;
          }
        }
      }
      catch (Exception ex)
      {
        string Prompt = "Only number (-199,99 -> +199,99)";
        string Title = Prompt;
        MessageBoxButtons buttons = MessageBoxButtons.OK;
        DialogResult result = MessageBox.Show(Prompt, Title, buttons);
        this.Tb_Temperature_SetDayHeatingTemp.Text = this.lastvalue;
      }
    }

    /// <summary>
    /// Repeats the day heating check and write when focus leaves, so an accepted Return value is
    /// written twice.
    /// </summary>
    private void Tb_Temperature_SetDayHeatingTemp_Leave(object sender, EventArgs e)
    {
      try
      {
        // Range -200 exclusive to 199.99 inclusive, as the exclusive-or on the Return path gives.
        if (Convert.ToDouble(this.Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Temperature_SetDayHeatingTemp.Text) <= -200.0)
        {
          Monitor.Enter(this);
          long number = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetDayHeatingTemp.Text) * 100.0);
          this.SetMaskValue(65535L, number, 14);
          this.lastvalue = this.Tb_Temperature_SetDayHeatingTemp.Text;
          Monitor.Exit(this);
        }
        else
        {
          string Prompt = "Only number (-199,99 -> +199,99)";
          string Title = Prompt;
          MessageBoxButtons buttons = MessageBoxButtons.OK;
          DialogResult result = MessageBox.Show(Prompt, Title, buttons);
          this.Tb_Temperature_SetDayHeatingTemp.Text = this.lastvalue;
        }
      }
      catch (Exception ex)
      {
        string Prompt = "Only number (-199,99 -> +199,99)";
        string Title = Prompt;
        MessageBoxButtons buttons = MessageBoxButtons.OK;
        DialogResult result = MessageBox.Show(Prompt, Title, buttons);
        this.Tb_Temperature_SetDayHeatingTemp.Text = this.lastvalue;
      }
    }

    /// <summary>
    /// Stores the night heating text as the shared fallback.
    /// </summary>
    private void Tb_Temperature_SetNightHeatingTemp_Enter(object sender, EventArgs e)
    {
      this.lastvalue = this.Tb_Temperature_SetNightHeatingTemp.Text;
    }

    /// <summary>
    /// On Return, checks the night heating value and writes it to register 15 using the same
    /// scaling as the day value.
    /// </summary>
    private void Tb_Temperature_SetNightHeatingTemp_KeyDown(object sender, KeyEventArgs e)
    {
      try
      {
        if (e.KeyCode == Keys.Return)
        {
          // Same range and scaling as the day heating value. The target is register 15.
          if (Convert.ToDouble(this.Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Temperature_SetNightHeatingTemp.Text) <= -200.0)
          {
            Monitor.Enter(this);
            long number = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetNightHeatingTemp.Text) * 100.0);
            this.SetMaskValue(65535L, number, 15);
            this.lastvalue = this.Tb_Temperature_SetNightHeatingTemp.Text;
            Monitor.Exit(this);
          }
          else
          {
            string Prompt = "Only number (-199,99 -> +199,99)";
            string Title = Prompt;
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result = MessageBox.Show(Prompt, Title, buttons);
            this.Tb_Temperature_SetNightHeatingTemp.Text = this.lastvalue;
          }
        }
      }
      catch (Exception ex)
      {
        string Prompt = "Only number (-199,99 -> +199,99)";
        string Title = Prompt;
        MessageBoxButtons buttons = MessageBoxButtons.OK;
        DialogResult result = MessageBox.Show(Prompt, Title, buttons);
        this.Tb_Temperature_SetNightHeatingTemp.Text = this.lastvalue;
      }
    }

    /// <summary>
    /// Same check and register 15 write as the Return handler, triggered when focus leaves.
    /// </summary>
    private void Tb_Temperature_SetNightHeatingTemp_Leave(object sender, EventArgs e)
    {
      try
      {
        if (Convert.ToDouble(this.Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Temperature_SetNightHeatingTemp.Text) <= -200.0)
        {
          Monitor.Enter(this);
          // For example 18 becomes 1800 and -5.25 becomes -525.
          long number = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetNightHeatingTemp.Text) * 100.0);
          this.SetMaskValue(65535L, number, 15);
          this.lastvalue = this.Tb_Temperature_SetNightHeatingTemp.Text;
          Monitor.Exit(this);
        }
        else
        {
          string Prompt = "Only number (-199,99 -> +199,99)";
          string Title = Prompt;
          MessageBoxButtons buttons = MessageBoxButtons.OK;
          DialogResult result = MessageBox.Show(Prompt, Title, buttons);
          this.Tb_Temperature_SetNightHeatingTemp.Text = this.lastvalue;
        }
      }
      catch (Exception ex)
      {
        string Prompt = "Only number (-199,99 -> +199,99)";
        string Title = Prompt;
        MessageBoxButtons buttons = MessageBoxButtons.OK;
        DialogResult result = MessageBox.Show(Prompt, Title, buttons);
        this.Tb_Temperature_SetNightHeatingTemp.Text = this.lastvalue;
      }
    }

    /// <summary>
    /// Saves the depression heating text as the shared fallback.
    /// </summary>
    private void Tb_Temperature_SetDepressionHeatingTemp_Enter(object sender, EventArgs e)
    {
      this.lastvalue = this.Tb_Temperature_SetDepressionHeatingTemp.Text;
    }

    /// <summary>
    /// On Return, checks the depression heating value and writes it, scaled by 100, as a full word
    /// to register 16.
    /// </summary>
    private void Tb_Temperature_SetDepressionHeatingTemp_KeyDown(object sender, KeyEventArgs e)
    {
      try
      {
        if (e.KeyCode == Keys.Return)
        {
          // Same range and scaling as the other temperature setpoints. The target is register 16.
          if (Convert.ToDouble(this.Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200.0)
          {
            Monitor.Enter(this);
            // Rounded to a whole number, for example 12.34 becomes 1234.
            long number = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetDepressionHeatingTemp.Text) * 100.0);
            this.SetMaskValue(65535L, number, 16);
            this.lastvalue = this.Tb_Temperature_SetDepressionHeatingTemp.Text;
            Monitor.Exit(this);
          }
          else
          {
            string Prompt = "Only number (-199,99 -> +199,99)";
            string Title = Prompt;
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result = MessageBox.Show(Prompt, Title, buttons);
            this.Tb_Temperature_SetDepressionHeatingTemp.Text = this.lastvalue;
          }
        }
      }
      catch (Exception ex)
      {
        string Prompt = "Only number (-199,99 -> +199,99)";
        string Title = Prompt;
        MessageBoxButtons buttons = MessageBoxButtons.OK;
        DialogResult result = MessageBox.Show(Prompt, Title, buttons);
        this.Tb_Temperature_SetDepressionHeatingTemp.Text = this.lastvalue;
      }
    }

    /// <summary>
    /// Writes register 16 again when focus leaves, after the same range check.
    /// </summary>
    private void Tb_Temperature_SetDepressionHeatingTemp_Leave(object sender, EventArgs e)
    {
      try
      {
        if (Convert.ToDouble(this.Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200.0)
        {
          Monitor.Enter(this);
          // Uses the same scaling and full 16-bit mask as the Return handler.
          long number = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetDepressionHeatingTemp.Text) * 100.0);
          this.SetMaskValue(65535L, number, 16);
          this.lastvalue = this.Tb_Temperature_SetDepressionHeatingTemp.Text;
          Monitor.Exit(this);
        }
        else
        {
          string Prompt = "Only number (-199,99 -> +199,99)";
          string Title = Prompt;
          MessageBoxButtons buttons = MessageBoxButtons.OK;
          DialogResult result = MessageBox.Show(Prompt, Title, buttons);
          this.Tb_Temperature_SetDepressionHeatingTemp.Text = this.lastvalue;
        }
      }
      catch (Exception ex)
      {
        string Prompt = "Only number (-199,99 -> +199,99)";
        string Title = Prompt;
        MessageBoxButtons buttons = MessageBoxButtons.OK;
        DialogResult result = MessageBox.Show(Prompt, Title, buttons);
        this.Tb_Temperature_SetDepressionHeatingTemp.Text = this.lastvalue;
      }
    }

    /// <summary>
    /// Stores the day cooling text as the shared fallback.
    /// </summary>
    private void Tb_Temperature_SetDayCoolingTemp_Enter(object sender, EventArgs e)
    {
      this.lastvalue = this.Tb_Temperature_SetDayCoolingTemp.Text;
    }

    /// <summary>
    /// On Return, checks the day cooling value and writes it, scaled by 100, to register 17.
    /// </summary>
    private void Tb_Temperature_SetDayCoolingTemp_KeyDown(object sender, KeyEventArgs e)
    {
      try
      {
        if (e.KeyCode == Keys.Return)
        {
          // Same range and scaling as the other temperature setpoints. The target is register 17.
          if (Convert.ToDouble(this.Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Temperature_SetDayCoolingTemp.Text) <= -200.0)
          {
            Monitor.Enter(this);
            // For example 26.5 becomes 2650 and is written with mask 65535, so the whole register
            // is replaced.
            long number = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetDayCoolingTemp.Text) * 100.0);
            this.SetMaskValue(65535L, number, 17);
            this.lastvalue = this.Tb_Temperature_SetDayCoolingTemp.Text;
            Monitor.Exit(this);
          }
          else
          {
            string Prompt = "Only number (-199,99 -> +199,99)";
            string Title = Prompt;
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result = MessageBox.Show(Prompt, Title, buttons);
            this.Tb_Temperature_SetDayCoolingTemp.Text = this.lastvalue;
          }
        }
      }
      catch (Exception ex)
      {
        string Prompt = "Only number (-199,99 -> +199,99)";
        string Title = Prompt;
        MessageBoxButtons buttons = MessageBoxButtons.OK;
        DialogResult result = MessageBox.Show(Prompt, Title, buttons);
        this.Tb_Temperature_SetDayCoolingTemp.Text = this.lastvalue;
      }
    }

    /// <summary>
    /// Repeats the register 17 check and write when focus leaves the box.
    /// </summary>
    private void Tb_Temperature_SetDayCoolingTemp_Leave(object sender, EventArgs e)
    {
      try
      {
        if (Convert.ToDouble(this.Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Temperature_SetDayCoolingTemp.Text) <= -200.0)
        {
          Monitor.Enter(this);
          // The same rounding applies as on the Return path, for example 24.995 gives a product
          // close to 2499.5, which rounds to one of its whole neighbours.
          long number = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetDayCoolingTemp.Text) * 100.0);
          this.SetMaskValue(65535L, number, 17);
          this.lastvalue = this.Tb_Temperature_SetDayCoolingTemp.Text;
          Monitor.Exit(this);
        }
        else
        {
          string Prompt = "Only number (-199,99 -> +199,99)";
          string Title = Prompt;
          MessageBoxButtons buttons = MessageBoxButtons.OK;
          DialogResult result = MessageBox.Show(Prompt, Title, buttons);
          this.Tb_Temperature_SetDayCoolingTemp.Text = this.lastvalue;
        }
      }
      catch (Exception ex)
      {
        string Prompt = "Only number (-199,99 -> +199,99)";
        string Title = Prompt;
        MessageBoxButtons buttons = MessageBoxButtons.OK;
        DialogResult result = MessageBox.Show(Prompt, Title, buttons);
        this.Tb_Temperature_SetDayCoolingTemp.Text = this.lastvalue;
      }
    }

    /// <summary>
    /// Makes the night cooling text the shared fallback, overwriting the value left by whichever
    /// box had focus before.
    /// </summary>
    private void Tb_Temperature_SetNightCoolingTemp_Enter(object sender, EventArgs e)
    {
      this.lastvalue = this.Tb_Temperature_SetNightCoolingTemp.Text;
    }
    #endregion

  }

}
