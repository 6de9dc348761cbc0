/*
 * Checks the temperature and digital-input controls on this form and writes their values to the
 * device, and also sets the device clock. Each numeric text box works the same way: Enter saves
 * the current text, and KeyDown on Return or Leave parses it and checks a range. An accepted value
 * is scaled by 100 and passed to SetMaskValue with a 16-bit mask and an index. A rejected or
 * unparsable entry shows a message and puts the saved text back. Combo boxes and check boxes set
 * or clear single bits at indexes 25 and 44, but only while the static allowwrite flag is true.
 * TimeSynchronize packs the date and time into BCD words and writes them one after another, with
 * pauses between.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace Caldelio
{
  public partial class Form_id_F03A_fw_0201 : Form
  {
    /// <summary>
    /// Commits the depression cooling temperature only on Return; other keys leave the text alone.
    /// The saved text is kept in lastvalue, which the user-settings temperature boxes and
    /// SetValueFromControl also use, so it holds whatever the last Enter or accepted write among
    /// them stored.
    /// </summary>
    private void TbSetDepressionCoolingTemp_KeyDown(object sender, KeyEventArgs e)
    {
      try
      {
        if (e.KeyCode != Keys.Return)
          return;
        if (Convert.ToDouble(this.Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Temperature_SetDepressionCoolingTemp.Text) <= -200.0)
        {
          // The form's monitor is held across the write and the lastvalue update, so other code
          // that locks this form cannot run between those two steps.
          Monitor.Enter((object) this);
          // Scales to hundredths, and Convert.ToInt64 rounds to the nearest integer. Example: 12.5
          // gives 1250 and -3.25 gives -325.
          long num = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetDepressionCoolingTemp.Text) * 100.0);
          // Mask 65535 selects the whole 16-bit word at index 19.
          this.SetMaskValue(65535L, num, 19);
          this.lastvalue = this.Tb_Temperature_SetDepressionCoolingTemp.Text;
          Monitor.Exit((object) this);
        }
        else
        {
          // The rejected text is replaced by the text saved on Enter or by the last accepted
          // write.
          MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
          this.Tb_Temperature_SetDepressionCoolingTemp.Text = this.lastvalue;
        }
      }
      catch (Exception)
      {
        MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
        this.Tb_Temperature_SetDepressionCoolingTemp.Text = this.lastvalue;
      }
    }

    /// <summary>
    /// Runs the same check and write as the Return path when focus leaves the box, so a value typed
    /// without pressing Return is still committed or rolled back.
    /// </summary>
    private void TbSetDepressionCoolingTemp_Leave(object sender, EventArgs e)
    {
      try
      {
        if (Convert.ToDouble(this.Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Temperature_SetDepressionCoolingTemp.Text) <= -200.0)
        {
          Monitor.Enter((object) this);
          long num = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetDepressionCoolingTemp.Text) * 100.0);
          this.SetMaskValue(65535L, num, 19);
          this.lastvalue = this.Tb_Temperature_SetDepressionCoolingTemp.Text;
          Monitor.Exit((object) this);
        }
        else
        {
          MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
          this.Tb_Temperature_SetDepressionCoolingTemp.Text = this.lastvalue;
        }
      }
      catch (Exception)
      {
        MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
        this.Tb_Temperature_SetDepressionCoolingTemp.Text = this.lastvalue;
      }
    }

    /// <summary>
    /// Saving the text on focus gives KeyDown and Leave something to restore if the new entry is
    /// rejected.
    /// </summary>
    private void TbSetDepressionCoolingTemp_Enter(object sender, EventArgs e)
    {
      this.lastvalue = this.Tb_Temperature_SetDepressionCoolingTemp.Text;
    }

    /// <summary>
    /// Takes a correction above -200 and up to 0, and keeps its rollback text in its own field,
    /// valueminreltempcorr.
    /// </summary>
    private void TbMinRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
    {
      try
      {
        if (e.KeyCode != Keys.Return)
          return;
        // True only for -200 < value <= 0. A positive value fails the first test and is rejected.
        if (Convert.ToDouble(this.Tb_Temperature_MinRelativeTempCorrection.Text) <= 0.0 ^ Convert.ToDouble(this.Tb_Temperature_MinRelativeTempCorrection.Text) <= -200.0)
        {
          Monitor.Enter((object) this);
          // Multiplying by -100 turns the non-positive entry into a non-negative count of
          // hundredths. Example: -12.5 gives 1250, and 0 gives 0.
          long num = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_MinRelativeTempCorrection.Text) * -100.0);
          // Written to index 32 as the full 16-bit word.
          this.SetMaskValue(65535L, num, 32);
          this.valueminreltempcorr = this.Tb_Temperature_MinRelativeTempCorrection.Text;
          Monitor.Exit((object) this);
        }
        else
        {
          MessageBox.Show("Only number (-199,99 -> 0)", "Only number (-199,99 -> 0)", MessageBoxButtons.OK);
          this.Tb_Temperature_MinRelativeTempCorrection.Text = this.valueminreltempcorr;
        }
      }
      catch (Exception)
      {
        MessageBox.Show("Only number (-199,99 -> 0)", "Only number (-199,99 -> 0)", MessageBoxButtons.OK);
        this.Tb_Temperature_MinRelativeTempCorrection.Text = this.valueminreltempcorr;
      }
    }

    /// <summary>
    /// Does on focus leave what the KeyDown handler above does, with the same range, scaling and
    /// index.
    /// </summary>
    private void TbMinRelativeTempCorrection_Leave(object sender, EventArgs e)
    {
      try
      {
        if (Convert.ToDouble(this.Tb_Temperature_MinRelativeTempCorrection.Text) <= 0.0 ^ Convert.ToDouble(this.Tb_Temperature_MinRelativeTempCorrection.Text) <= -200.0)
        {
          Monitor.Enter((object) this);
          long num = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_MinRelativeTempCorrection.Text) * -100.0);
          this.SetMaskValue(65535L, num, 32);
          this.valueminreltempcorr = this.Tb_Temperature_MinRelativeTempCorrection.Text;
          Monitor.Exit((object) this);
        }
        else
        {
          MessageBox.Show("Only number (-199,99 -> 0)", "Only number (-199,99 -> 0)", MessageBoxButtons.OK);
          this.Tb_Temperature_MinRelativeTempCorrection.Text = this.valueminreltempcorr;
        }
      }
      catch (Exception)
      {
        MessageBox.Show("Only number (-199,99 -> 0)", "Only number (-199,99 -> 0)", MessageBoxButtons.OK);
        this.Tb_Temperature_MinRelativeTempCorrection.Text = this.valueminreltempcorr;
      }
    }

    private void TbMinRelativeTempCorrection_Enter(object sender, EventArgs e)
    {
      // Both the KeyDown and Leave handlers of this box restore this saved text when an entry is
      // rejected.
      this.valueminreltempcorr = this.Tb_Temperature_MinRelativeTempCorrection.Text;
    }

    /// <summary>
    /// Accepts values from 0.0 up to 199.99.
    /// </summary>
    private void TbMaxRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
    {
      try
      {
        if (e.KeyCode != Keys.Return)
          return;
        // The XOR is true only for 0 <= value <= 199.99. A negative value passes both tests and
        // is rejected.
        if (Convert.ToDouble(this.Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Temperature_MaxRelativeTempCorrection.Text) < 0.0)
        {
          Monitor.Enter((object) this);
          // Example: 25.75 gives 2575, written to index 33.
          long num = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_MaxRelativeTempCorrection.Text) * 100.0);
          this.SetMaskValue(65535L, num, 33);
          this.valuemaxreltempcorr = this.Tb_Temperature_MaxRelativeTempCorrection.Text;
          Monitor.Exit((object) this);
        }
        else
        {
          MessageBox.Show("Only number (0 -> 199,99)", "Only number (0 -> 199,99)", MessageBoxButtons.OK);
          this.Tb_Temperature_MaxRelativeTempCorrection.Text = this.valuemaxreltempcorr;
        }
      }
      catch (Exception)
      {
        MessageBox.Show("Only number (0 -> 199,99)", "Only number (0 -> 199,99)", MessageBoxButtons.OK);
        this.Tb_Temperature_MaxRelativeTempCorrection.Text = this.valuemaxreltempcorr;
      }
    }

    /// <summary>
    /// Repeats the KeyDown check on focus leave: it accepts 0 up to 199.99 and restores
    /// valuemaxreltempcorr otherwise.
    /// </summary>
    private void TbMaxRelativeTempCorrection_Leave(object sender, EventArgs e)
    {
      try
      {
        if (Convert.ToDouble(this.Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Temperature_MaxRelativeTempCorrection.Text) < 0.0)
        {
          Monitor.Enter((object) this);
          long num = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_MaxRelativeTempCorrection.Text) * 100.0);
          this.SetMaskValue(65535L, num, 33);
          this.valuemaxreltempcorr = this.Tb_Temperature_MaxRelativeTempCorrection.Text;
          Monitor.Exit((object) this);
        }
        else
        {
          MessageBox.Show("Only number (0 -> 199,99)", "Only number (0 -> 199,99)", MessageBoxButtons.OK);
          this.Tb_Temperature_MaxRelativeTempCorrection.Text = this.valuemaxreltempcorr;
        }
      }
      catch (Exception)
      {
        MessageBox.Show("Only number (0 -> 199,99)", "Only number (0 -> 199,99)", MessageBoxButtons.OK);
        this.Tb_Temperature_MaxRelativeTempCorrection.Text = this.valuemaxreltempcorr;
      }
    }

    private void TbMaxRelativeTempCorrection_Enter(object sender, EventArgs e)
    {
      // Keeping valuemaxreltempcorr apart from lastvalue means the other temperature boxes cannot
      // change what this box rolls back to.
      this.valuemaxreltempcorr = this.Tb_Temperature_MaxRelativeTempCorrection.Text;
    }

    /// <summary>
    /// Same range as the depression cooling box (above -200 up to 199.99) and the same hundredths
    /// scaling. The value goes to index 34, and the rollback text is the shared lastvalue.
    /// </summary>
    private void TbMinUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
    {
      try
      {
        if (e.KeyCode != Keys.Return)
          return;
        if (Convert.ToDouble(this.Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Temperature_MinUserSettingsTemp.Text) <= -200.0)
        {
          Monitor.Enter((object) this);
          // Example: -5 gives -500.
          long num = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_MinUserSettingsTemp.Text) * 100.0);
          this.SetMaskValue(65535L, num, 34);
          this.lastvalue = this.Tb_Temperature_MinUserSettingsTemp.Text;
          Monitor.Exit((object) this);
        }
        else
        {
          MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
          this.Tb_Temperature_MinUserSettingsTemp.Text = this.lastvalue;
        }
      }
      catch (Exception)
      {
        MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
        this.Tb_Temperature_MinUserSettingsTemp.Text = this.lastvalue;
      }
    }

    /// <summary>
    /// Runs the KeyDown check when focus leaves the box.
    /// </summary>
    private void TbMinUserSettingsTemp_Leave(object sender, EventArgs e)
    {
      try
      {
        if (Convert.ToDouble(this.Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Temperature_MinUserSettingsTemp.Text) <= -200.0)
        {
          Monitor.Enter((object) this);
          long num = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_MinUserSettingsTemp.Text) * 100.0);
          this.SetMaskValue(65535L, num, 34);
          this.lastvalue = this.Tb_Temperature_MinUserSettingsTemp.Text;
          Monitor.Exit((object) this);
        }
        else
        {
          MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
          this.Tb_Temperature_MinUserSettingsTemp.Text = this.lastvalue;
        }
      }
      catch (Exception)
      {
        MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
        this.Tb_Temperature_MinUserSettingsTemp.Text = this.lastvalue;
      }
    }

    private void TbMinUserSettingsTemp_Enter(object sender, EventArgs e)
    {
      this.lastvalue = this.Tb_Temperature_MinUserSettingsTemp.Text;
    }

    /// <summary>
    /// Writes to index 35. In every other way it matches the minimum user-setting handlers,
    /// including the shared lastvalue.
    /// </summary>
    private void TbMaxUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
    {
      try
      {
        if (e.KeyCode != Keys.Return)
          return;
        if (Convert.ToDouble(this.Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Temperature_MaxUserSettingsTemp.Text) <= -200.0)
        {
          Monitor.Enter((object) this);
          long num = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_MaxUserSettingsTemp.Text) * 100.0);
          this.SetMaskValue(65535L, num, 35);
          this.lastvalue = this.Tb_Temperature_MaxUserSettingsTemp.Text;
          Monitor.Exit((object) this);
        }
        else
        {
          MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
          this.Tb_Temperature_MaxUserSettingsTemp.Text = this.lastvalue;
        }
      }
      catch (Exception)
      {
        MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
        this.Tb_Temperature_MaxUserSettingsTemp.Text = this.lastvalue;
      }
    }

    /// <summary>
    /// Runs the KeyDown check for index 35 when focus leaves the box.
    /// </summary>
    private void TbMaxUserSettingsTemp_Leave(object sender, EventArgs e)
    {
      try
      {
        if (Convert.ToDouble(this.Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Temperature_MaxUserSettingsTemp.Text) <= -200.0)
        {
          Monitor.Enter((object) this);
          long num = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_MaxUserSettingsTemp.Text) * 100.0);
          this.SetMaskValue(65535L, num, 35);
          this.lastvalue = this.Tb_Temperature_MaxUserSettingsTemp.Text;
          Monitor.Exit((object) this);
        }
        else
        {
          MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
          this.Tb_Temperature_MaxUserSettingsTemp.Text = this.lastvalue;
        }
      }
      catch (Exception)
      {
        MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
        this.Tb_Temperature_MaxUserSettingsTemp.Text = this.lastvalue;
      }
    }

    private void TbMaxUserSettingsTemp_Enter(object sender, EventArgs e)
    {
      this.lastvalue = this.Tb_Temperature_MaxUserSettingsTemp.Text;
    }

    /// <summary>
    /// Sets bit 256 at index 25 for Regulation enable and clears it for Regulation disable. Any
    /// other text writes nothing, and nothing is written while allowwrite is false.
    /// </summary>
    private void CbInputsDI1regulationDI1_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (!Form_id_F03A_fw_0201.allowwrite)
        return;
      if (this.CbInputsDI1regulationDI1.Text == "Regulation enable")
        this.SetMaskValue(256L, 256L, 25);
      if (!(this.CbInputsDI1regulationDI1.Text == "Regulation disable"))
        return;
      this.SetMaskValue(256L, 0L, 25);
    }

    /// <summary>
    /// Same rule as the DI1 handler, but on bit 512 at index 25.
    /// </summary>
    private void CbInputsDI1regulationDI2_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (!Form_id_F03A_fw_0201.allowwrite)
        return;
      if (this.CbInputsDI1regulationDI2.Text == "Regulation enable")
        this.SetMaskValue(512L, 512L, 25);
      if (!(this.CbInputsDI1regulationDI2.Text == "Regulation disable"))
        return;
      this.SetMaskValue(512L, 0L, 25);
    }

    /// <summary>
    /// Normally open sets bit 1024 at index 25 and Normally close clears it. Any other text writes
    /// nothing.
    /// </summary>
    private void CbInputsNormalStateDI1_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (!Form_id_F03A_fw_0201.allowwrite)
        return;
      if (this.CbInputsNormalStateDI1.Text == "Normally close")
        this.SetMaskValue(1024L, 0L, 25);
      if (!(this.CbInputsNormalStateDI1.Text == "Normally open"))
        return;
      this.SetMaskValue(1024L, 1024L, 25);
    }

    /// <summary>
    /// Bit 2048 at index 25, with the same rule as DI1: open sets it and close clears it.
    /// </summary>
    private void CbInputsNormalStateDI2_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (!Form_id_F03A_fw_0201.allowwrite)
        return;
      if (this.CbInputsNormalStateDI2.Text == "Normally close")
        this.SetMaskValue(2048L, 0L, 25);
      if (!(this.CbInputsNormalStateDI2.Text == "Normally open"))
        return;
      this.SetMaskValue(2048L, 2048L, 25);
    }

    /// <summary>
    /// Each edit-mode check box owns one bit at index 44; this one owns bit value 1. Checked sets
    /// the bit and unchecked clears it, and both are skipped while allowwrite is false.
    /// </summary>
    private void ChbEditModesTempCorrection_CheckedChanged(object sender, EventArgs e)
    {
      if (!Form_id_F03A_fw_0201.allowwrite)
        return;
      if (this.Chb_EditModes_TempCorrection.Checked)
        this.SetMaskValue(1L, 1L, 44);
      else
        this.SetMaskValue(1L, 0L, 44);
    }

    /// <summary>
    /// Bit value 2 at index 44.
    /// </summary>
    private void ChbEditModesDayTemp_CheckedChanged(object sender, EventArgs e)
    {
      if (!Form_id_F03A_fw_0201.allowwrite)
        return;
      if (this.Chb_EditModes_DayTemp.Checked)
        this.SetMaskValue(2L, 2L, 44);
      else
        this.SetMaskValue(2L, 0L, 44);
    }

    /// <summary>
    /// Bit value 4 at index 44.
    /// </summary>
    private void ChbEditModesNightTemp_CheckedChanged(object sender, EventArgs e)
    {
      if (!Form_id_F03A_fw_0201.allowwrite)
        return;
      if (this.Chb_EditModes_NightTemp.Checked)
        this.SetMaskValue(4L, 4L, 44);
      else
        this.SetMaskValue(4L, 0L, 44);
    }

    /// <summary>
    /// Bit value 8 at index 44.
    /// </summary>
    private void ChbEditModesDepressTemp_CheckedChanged(object sender, EventArgs e)
    {
      if (!Form_id_F03A_fw_0201.allowwrite)
        return;
      if (this.Chb_EditModes_DepressTemp.Checked)
        this.SetMaskValue(8L, 8L, 44);
      else
        this.SetMaskValue(8L, 0L, 44);
    }

    /// <summary>
    /// Bit value 16 at index 44.
    /// </summary>
    private void ChbEditModesCoolingDayTemp_CheckedChanged(object sender, EventArgs e)
    {
      if (!Form_id_F03A_fw_0201.allowwrite)
        return;
      if (this.Chb_EditModes_CoolingDayTemp.Checked)
        this.SetMaskValue(16L, 16L, 44);
      else
        this.SetMaskValue(16L, 0L, 44);
    }

    /// <summary>
    /// Bit value 32 at index 44.
    /// </summary>
    private void ChbEditModesCoolingNightTemp_CheckedChanged(object sender, EventArgs e)
    {
      if (!Form_id_F03A_fw_0201.allowwrite)
        return;
      if (this.Chb_EditModes_CoolingNightTemp.Checked)
        this.SetMaskValue(32L, 32L, 44);
      else
        this.SetMaskValue(32L, 0L, 44);
    }

    /// <summary>
    /// Bit value 64 at index 44.
    /// </summary>
    private void ChbEditModesCoolingDepressTemp_CheckedChanged(object sender, EventArgs e)
    {
      if (!Form_id_F03A_fw_0201.allowwrite)
        return;
      if (this.Chb_EditModes_CoolingDepressTemp.Checked)
        this.SetMaskValue(64L, 64L, 44);
      else
        this.SetMaskValue(64L, 0L, 44);
    }

    /// <summary>
    /// Bit value 128 at index 44.
    /// </summary>
    private void ChbEditModesTime_CheckedChanged(object sender, EventArgs e)
    {
      if (!Form_id_F03A_fw_0201.allowwrite)
        return;
      if (this.Chb_EditModes_Time.Checked)
        this.SetMaskValue(128L, 128L, 44);
      else
        this.SetMaskValue(128L, 0L, 44);
    }

    /// <summary>
    /// Bit value 256 at index 44.
    /// </summary>
    private void ChbEditModesPresenceMode_CheckedChanged(object sender, EventArgs e)
    {
      if (!Form_id_F03A_fw_0201.allowwrite)
        return;
      if (this.Chb_EditModes_PresenceMode.Checked)
        this.SetMaskValue(256L, 256L, 44);
      else
        this.SetMaskValue(256L, 0L, 44);
    }

    /// <summary>
    /// Bit value 1024 at index 44.
    /// </summary>
    private void ChbEditModesTimeProgram_CheckedChanged(object sender, EventArgs e)
    {
      if (!Form_id_F03A_fw_0201.allowwrite)
        return;
      if (this.Chb_EditModes_TimeProgram.Checked)
        this.SetMaskValue(1024L, 1024L, 44);
      else
        this.SetMaskValue(1024L, 0L, 44);
    }

    private void SetValueFromControl(TextBox control, int reg, string pos, int min, int max)
    {
      try
      {
        double num = Convert.ToDouble(control.Text);
        if (num >= (double) min && num <= (double) max)
        {
          if (pos == "MSB")
          {
            // With MSB, the value moves into the high byte and mask 65280 (0xFF00) limits the
            // change to that byte. Example: 5 gives 0x0500.
            this.ushortvalue = (ushort) (Convert.ToInt64(num) << 8);
            // Passes reg minus one as the index, so reg 20 addresses index 19.
            this.SetMaskValue(65280L, (long) this.ushortvalue, reg - 1);
          }
          else if (pos == "LSB")
          {
            // With LSB, the value stays in the low byte under mask 255.
            this.ushortvalue = (ushort) Convert.ToInt64(num);
            this.SetMaskValue(255L, (long) this.ushortvalue, reg - 1);
          }
          else
          {
            // Any other pos string writes the whole word under mask 65535.
            this.ushortvalue = (ushort) Convert.ToInt64(num);
            this.SetMaskValue((long) ushort.MaxValue, (long) this.ushortvalue, reg - 1);
          }
          this.lastvalue = control.Text;
        }
        else
        {
          // The message is built from the limits. Example: min 0 and max 99 give Only number (0 ->
          // 99).
          MessageBox.Show("Only number (" + min.ToString() + " -> " + max.ToString() + ")", "Only number (" + min.ToString() + " -> " + max.ToString() + ")", MessageBoxButtons.OK);
          control.Text = this.lastvalue;
        }
      }
      catch (Exception)
      {
        MessageBox.Show("Only number (" + min.ToString() + " -> " + max.ToString() + ")", "Only number (" + min.ToString() + " -> " + max.ToString() + ")", MessageBoxButtons.OK);
        control.Text = this.lastvalue;
      }
    }

    /// <summary>
    /// Sends the clock either from the PC or from the entry controls. The button and the reading
    /// timer are switched off first and the form is repainted, because the thread then blocks in
    /// Thread.Sleep between writes.
    /// </summary>
    private void TimeSynchronize()
    {
      this.BtSynchronize.Enabled = false;
      this.ReadingTimer.Enabled = false;
      this.Refresh();
      try
      {
      if (this.ChbSynchronizePCTime.Checked)
      {
        // Convert.ToString of a DayOfWeek gives the enum name, which does not depend on culture.
        // These comparisons map Monday to 1 through Sunday to 7.
        if (Convert.ToString(DateTime.Now.DayOfWeek) == "Monday")
          this.den = 1;
        else if (Convert.ToString(DateTime.Now.DayOfWeek) == "Tuesday")
          this.den = 2;
        else if (Convert.ToString(DateTime.Now.DayOfWeek) == "Wednesday")
          this.den = 3;
        else if (Convert.ToString(DateTime.Now.DayOfWeek) == "Thursday")
          this.den = 4;
        else if (Convert.ToString(DateTime.Now.DayOfWeek) == "Friday")
          this.den = 5;
        else if (Convert.ToString(DateTime.Now.DayOfWeek) == "Saturday")
          this.den = 6;
        else if (Convert.ToString(DateTime.Now.DayOfWeek) == "Sunday")
          this.den = 7;
        // The word is minutes then seconds, one BCD digit per nibble, one second ahead.
        // Example: 37:45 gives 0x3746.
        DateTime ahead = DateTime.Now.AddSeconds(1);
        long minuteSecond = (long) (ahead.Minute / 10 << 12) + (long) (ahead.Minute % 10 << 8) + (long) (ahead.Second / 10 << 4) + (long) (ahead.Second % 10);
        // Bit 1 at index 2 is set before each of the four words, and each word is followed by a
        // 300 ms pause.
        this.SetMaskValue(1L, 1L, 2);
        this.SetMaskValue((long) ushort.MaxValue, minuteSecond, 48);
        Thread.Sleep(300);
        // The high byte holds den and the low byte holds the hour as two BCD digits. Example:
        // Wednesday at 14 h gives 0x0314.
        long dayHour = (long) (this.den << 8) + (long) (DateTime.Now.Hour / 10 << 4) + (long) (DateTime.Now.Hour % 10);
        this.SetMaskValue(1L, 1L, 2);
        this.SetMaskValue((long) ushort.MaxValue, dayHour, 49);
        Thread.Sleep(300);
        // In PC-time mode the year is taken from the PC clock, and is sent as
        // two BCD digits after subtracting 2000. Example: 2024 gives 0x24.
        long year = (long) ((DateTime.Now.Year - 2000) / 10 << 4) + (long) ((DateTime.Now.Year - 2000) % 10);
        this.SetMaskValue(1L, 1L, 2);
        this.SetMaskValue((long) ushort.MaxValue, year, 51);
        Thread.Sleep(300);
        // Month goes in the high byte and day in the low byte, both as BCD. Example: 7 March gives
        // 0x0307. This word goes to index 50, after the year.
        long monthDay = (long) (DateTime.Now.Month / 10 << 12) + (long) (DateTime.Now.Month % 10 << 8) + (long) (DateTime.Now.Day / 10 << 4) + (long) (DateTime.Now.Day % 10);
        this.SetMaskValue(1L, 1L, 2);
        this.SetMaskValue((long) ushort.MaxValue, monthDay, 50);
        Thread.Sleep(300);
      }
      else
      {
        // The TimeSpan adds one second and carries any overflow: 12 min 59 s becomes 13:00, which
        // gives 0x1300. Only Minutes and Seconds are used, so a carry into hours is dropped.
        // Convert.ToInt16 throws FormatException or OverflowException on bad text, and the catches
        // below handle both.
        TimeSpan entered = new TimeSpan(0, Convert.ToInt16(this.TbSynchronizeMinute.Text), Convert.ToInt16(this.TbSynchronizeSeconds.Text) + 1);
        long minuteSecond = (long) (entered.Minutes / 10 << 12) + (long) (entered.Minutes % 10 << 8) + (long) (entered.Seconds / 10 << 4) + (long) (entered.Seconds % 10);
        this.SetMaskValue(1L, 1L, 2);
        this.SetMaskValue((long) ushort.MaxValue, minuteSecond, 48);
        Thread.Sleep(300);
        // If the combo text matches no day name, den keeps the value it had before.
        if (Convert.ToString(this.CbSynchronizeDay.Text) == "Monday")
          this.den = 1;
        else if (Convert.ToString(this.CbSynchronizeDay.Text) == "Tuesday")
          this.den = 2;
        else if (Convert.ToString(this.CbSynchronizeDay.Text) == "Wednesday")
          this.den = 3;
        else if (Convert.ToString(this.CbSynchronizeDay.Text) == "Thursday")
          this.den = 4;
        else if (Convert.ToString(this.CbSynchronizeDay.Text) == "Friday")
          this.den = 5;
        else if (Convert.ToString(this.CbSynchronizeDay.Text) == "Saturday")
          this.den = 6;
        else if (Convert.ToString(this.CbSynchronizeDay.Text) == "Sunday")
          this.den = 7;
        // The hour text is parsed once for each BCD digit. Example: an entry of 9 gives 0x09 in
        // the low byte.
        long dayHour = (long) (this.den << 8) + (long) (Convert.ToInt16(this.TbSynchronizeHour.Text) / 10 << 4) + (long) (Convert.ToInt16(this.TbSynchronizeHour.Text) % 10);
        this.SetMaskValue(1L, 1L, 2);
        this.SetMaskValue((long) ushort.MaxValue, dayHour, 49);
        // This branch pauses 500 ms and writes indexes 48, 49, 50 and then 51, while the PC branch
        // writes 51 before 50.
        Thread.Sleep(500);
        long monthDay = (long) (Convert.ToInt16(this.TbSynchronizeMonth.Text) / 10 << 12) + (long) (Convert.ToInt16(this.TbSynchronizeMonth.Text) % 10 << 8) + (long) (Convert.ToInt16(this.TbSynchronizeDaynumber.Text) / 10 << 4) + (long) (Convert.ToInt16(this.TbSynchronizeDaynumber.Text) % 10);
        this.SetMaskValue(1L, 1L, 2);
        this.SetMaskValue((long) ushort.MaxValue, monthDay, 50);
        Thread.Sleep(500);
        // Example: 2031 gives 0x31.
        long year = (long) ((Convert.ToInt16(this.TbSynchronizeYear.Text) - 2000) / 10 << 4) + (long) ((Convert.ToInt16(this.TbSynchronizeYear.Text) - 2000) % 10);
        this.SetMaskValue(1L, 1L, 2);
        this.SetMaskValue((long) ushort.MaxValue, year, 51);
        Thread.Sleep(500);
      }
      }
      catch (FormatException)
      {
        // Only these two exception types are caught. Any other exception propagates after the
        // finally block has run.
        MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
      }
      catch (OverflowException)
      {
        MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
      }
      finally
      {
        // Both are re-enabled when the writes end, also when one throws.
        this.BtSynchronize.Enabled = true;
        this.ReadingTimer.Enabled = true;
      }
    }
  }
}
