/*
 * Loads controller settings from the device into the form, and writes the temperature correction
 * and six setpoints back to it. Changing a tab or sub-tab clears allowwrite, runs the loaders for
 * the chosen page, then sets allowwrite again. The controller loader registers a block of
 * variables, refreshes the driver, and decodes bit fields and scaled words into controls. Each
 * entry box follows one cycle: Enter stores its text in the shared lastvalue. Return or Leave then
 * parses and range-checks the text, scales it by 100 and writes it while holding the form's
 * monitor. On any failure the handler shows a message and restores lastvalue.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Threading;

using ESG.RcWare.SCADA.Runtime.Shared.Data;

using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

namespace Caldelio {
  public partial class Form_id_0335_fw_0201 : System.Windows.Forms.Form {
    
    /// <summary>
    /// Loads the controller settings tab. Each block registers a run of variables, refreshes the
    /// driver, then reads them. The indexes into m100Variables are positions within the block most
    /// recently registered, so the register and update calls must come before the reads.
    /// </summary>
    private void regulatorsett() {
      
      // Registers four variables from 25; indexes 0 to 3 below refer to this block.
      CreateAndRegisterVariables100 (25,4);
      // Refreshes the driver so the reads below see current values rather than stale ones.
      mDriver.UpdateItem(mStatusItem);
      RuntimeValueAttributes status;
      // value is reused for every word read below, so each decode has to finish before the next
      // read replaces it.
      long value;

      // The first word is a bit field. Each tested bit sets one of a pair of radio buttons, so
      // every option always shows a state.
      value = ((CommunicationVariable)m100Variables[0]).GetInt64((ValueSelection)ValueSelection.Value, out status, (ValueTransformation)ValueTransformation.None);
      // Bad is tested as a flag: the read counts as failed only when every bit of ValueQuality.Bad
      // is set in Quality. On failure the method returns before any control is changed, so the tab
      // keeps whatever it showed before.
      if ((status.Quality & ValueQuality.Bad) == ValueQuality.Bad) {
        MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
        return;
      }
      // Worked example: a word of 0x0013 has bits 0x0001, 0x0002 and 0x0010 set. It selects
      // residential, absolute correction and valve exercise on, and the tests for 0x0040 and
      // 0x0080 pick the second control of their pairs.
      if ((value & 0x0001) > 0) {
            RbPmResidential.Checked = true;
        }
      else {
        Rb_ControllerSettings_PresenceMode_Hotel.Checked = true;
      }
      if ((value & 0x0002) > 0) {
            Rb_ControllerSettings_TempCorr_Absolute.Checked = true;
        }
      else {
            RbTcRelative.Checked = true;
      }
      if ((value & 0x0010) > 0) {
            Rb_ControllerSettings_ValveExcercise_ON.Checked = true;
        }
      else {
            RbValveExcerciseOff.Checked = true;
      }

      // Unlike the pairs above, the valve polarity bit drives a single check box, which is set or
      // cleared directly from bit 0x0020.
      if ((value & 0x0020) > 0) Chb_ControllerSettings_Valvepolarity_NO.Checked = true; else Chb_ControllerSettings_Valvepolarity_NO.Checked = false;

      if ((value & 0x0040) > 0) {
            Rb_ControllerSettings_ResetTempCorrection_Enable.Checked = true;
      }
      else  {
            ResetTempCorrectionDisable.Checked = true;
      }
      if ((value & 0x0080) > 0) {
            Chb_ControllerSettings_RegulationType_PI.Checked = true;
        }
      else {
            RegulationTypePI.Checked = true;
      }
      // Index 1 is the second variable of the first block; its raw value is the one shown in the
      // P-band box.
      value = ((CommunicationVariable )m100Variables[1]).GetInt64 ((ValueSelection)ValueSelection.Value, out status, (ValueTransformation)ValueTransformation.None);
      double pbval;
      // The P-band is stored in tenths, for example 215 shows as 21.5.
      pbval = Convert.ToDouble (value)/10;
      // F1 always shows exactly one decimal, using the current culture's decimal separator.
      Tb_ControllerSettings_Pband.Text = String.Format ("{0:F1}",pbval);

      value = ((CommunicationVariable )m100Variables[2]).GetInt64 ((ValueSelection)ValueSelection.Value, out status, (ValueTransformation)ValueTransformation.None);
      // Shown unscaled; F0 on a whole number prints it without decimals, so a raw 120 shows as
      // 120.
      Tb_ControllerSettings_Iconst.Text = String.Format ("{0:F0}",value);

      // Another bit field. Bits 0x0010, 0x0020 and 0x0080 select heat only, cool only and the
      // regulation sensor.
      value = ((CommunicationVariable )m100Variables[3]).GetInt64 ((ValueSelection)ValueSelection.Value, out status, (ValueTransformation)ValueTransformation.None);
      // Only bits 0x0010, 0x0020 and 0x0080 of this word are tested; the other bits do not affect
      // any control.
      if ((value & 0x0010) > 0) {
            Chb_ControllerSettings_HeatOnly_Enable.Checked = true;
        }
      else {
            Chb_ControllerSettings_HeatOnly_Disable.Checked = true;
      }
      if ((value & 0x0020) > 0) {
            Chb_ControllerSettings_CoolOnly_Enable.Checked = true;
        }
      else {
            Chb_ControllerSettings_CoolOnly_Disable.Checked = true;
      }
      if ((value & 0x0080) > 0) {
            Chb_ControllerSettings_regulationtemp_External.Checked = true;
        }
      else {
            Chb_ControllerSettings_regulationtemp_Internal.Checked = true;
      }
      
      // Registers a second block of eight from 36. From here the indexes refer to this block, not
      // the first one.
      CreateAndRegisterVariables100 (36,8);
      // Refreshes again, so the reads that follow come from the block that was just registered.
      mDriver.UpdateItem(mStatusItem);
      // Index 0 of the second block holds the word shown as the sensor correction.
      value = ((CommunicationVariable )m100Variables[0]).GetInt64 ((ValueSelection)ValueSelection.Value, out status, (ValueTransformation)ValueTransformation.None);
      // The cast to short reinterprets the low 16 bits as signed, so negative corrections read
      // correctly. For example 65336 becomes -200, which shows as -2.00.
      long shvalue=(short)value;
      double sentemp;
      // The correction is stored in hundredths of a degree.
      sentemp = Convert.ToDouble(shvalue)/100;
      // F2 keeps both decimals, so a raw -200 shows as -2.00 and a raw 5 as 0.05.
      Tb_ControllerSettings_TempSensCorr.Text = String.Format ("{0:F2}",sentemp);

      // Index 1 of this block is not read; index 2 is its third variable, and only that variable's
      // high byte is shown.
      value = ((CommunicationVariable )m100Variables[2]).GetInt64 ((ValueSelection)ValueSelection.Value, out status, (ValueTransformation)ValueTransformation.None);
      long dw=value;
      // Keeps only the high byte of the word. For example 0x0A05 gives 0x0A00 / 256 = 10.
      long shifteddw = (dw & (0xff00))/256;
      double tdst_step;
      // The masked value lies between 0 and 255, so F0 shows it as a plain whole number.
      tdst_step = Convert.ToDouble (shifteddw);
      Tb_ControllerSettings_TimeSchedStep.Text = String.Format ("{0:F0}",tdst_step);

    }
    
    /// <summary>
    /// Reloads the controls of the newly selected tab from the controller. allowwrite stays false
    /// for the whole reload and is set back to true only at the end.
    /// </summary>
    private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e) {
      // If any loader throws, the assignment at the end is not reached and allowwrite stays false.
      allowwrite = false;
      // SelectedIndex is a single value, so at most one of these tests matches. An index outside 0
      // to 5, such as -1 when no tab is selected, loads nothing.
      if (tabControl1.SelectedIndex==2) temperature();
      if (tabControl1.SelectedIndex == 4) outputs();
      // Tab 0 runs three loaders in this order. The two mode loaders also run on their own from
      // the sub-tab handler below.
      if (tabControl1.SelectedIndex == 0) {
        presencemode();
        allowedmodes();
        setmodes();
      }
      if (tabControl1.SelectedIndex == 1) {
        regulatorsett();
      }     
      if (tabControl1.SelectedIndex == 5) serialport();
      if (tabControl1.SelectedIndex == 3) inputss();
      allowwrite = true; 
    }
    
    /// <summary>
    /// Reloads either the allowed modes or the set modes sub-tab. allowwrite is cleared around each
    /// reload, as for the main tabs.
    /// </summary>
    private void tabControl2_SelectedIndexChanged(object sender, System.EventArgs e) {
      // allowwrite is cleared only inside these two branches, so any other sub-tab index leaves it
      // as it was.
      if (tabControl2.SelectedIndex == 0) {
        allowwrite = false;
        allowedmodes ();
        allowwrite = true; 
      }               
      if (tabControl2.SelectedIndex == 1) {
        allowwrite = false;
        setmodes ();
        allowwrite = true; 
      }
    }
    
    /// <summary>
    /// Each relay button passes a single bit: 1, 2, 4, 8 or 16 for heat, cool and fan stages 1 to
    /// 3.
    /// </summary>
    private void btoutheat_Click(object sender, System.EventArgs e) {
      SetRelayValue(1);
    }

    private void btoutcool_Click(object sender, System.EventArgs e) {
      SetRelayValue(2);
    }
        
    private void btoutfan1_Click(object sender, System.EventArgs e) {
      SetRelayValue(4);
    }

    private void btoutfan2_Click(object sender, System.EventArgs e) {
      SetRelayValue(8);
    }

    private void btoutfan3_Click(object sender, System.EventArgs e) {
      // 16 is bit 4, the highest of the five, so the five button values together cover 0x1F.
      SetRelayValue(16);
    }

    /// <summary>
    /// Stores the text on entry so an invalid entry can be put back to it.
    /// </summary>
    private void Tb_Temperature_SetTempCorrection_Enter(object sender, System.EventArgs e) {
      lastvalue = Tb_Temperature_SetTempCorrection.Text;
    }

    /// <summary>
    /// Only the Return key triggers a check and write; other keys are ignored. The Leave handler
    /// repeats the same logic, so tabbing away also writes.
    /// </summary>
    private void Tb_Temperature_SetTempCorrection_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
      try {
        if (e.KeyCode==Keys.Return) {
          // The bounds are strings and are parsed on every check, with both limits inclusive. The
          // single & evaluates both sides, so text that cannot be parsed throws into the catch
          // from either side. With limits of -5 and 5, for example, "2.5" passes and "7" goes to
          // the else branch.
          if ((Convert.ToDouble (Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble (valuemaxreltempcorr)) & (Convert.ToDouble (Tb_Temperature_SetTempCorrection.Text) >= Convert.ToDouble (valueminreltempcorr))) {
            // Takes the form's monitor, so the write and the lastvalue update happen while it is
            // held. Monitor is reentrant, so the same thread may enter it again without blocking.
            Monitor.Enter (this) ;
            // The value is sent in hundredths, for example 1.25 becomes 125. Convert.ToInt16
            // rounds to even, and a value outside ±327.67 throws and lands in the catch below.
            shortvalue = Convert.ToInt16 (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text)*100);
            // Writes the correction as a signed 16-bit value to 11.
            SetValue(shortvalue,11);
            // After a successful write, the new text becomes the value to restore later.
            lastvalue = Tb_Temperature_SetTempCorrection.Text;
            Monitor.Exit (this) ;
          }
          else
          {
           // Built from the two limit strings. With limits -5 and 5 this reads "Only number (-5
           // ->5)".
           String message = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")" ;
           String caption = "Value out of range";
           MessageBoxButtons buttons = MessageBoxButtons.OK;
           DialogResult result;
           // MessageBox.Show is modal, so the text is put back only after the user closes the
           // dialog.
           result = MessageBox.Show (message,caption,buttons);
           // Puts back the text from before the edit, so the box never keeps a rejected value.
           Tb_Temperature_SetTempCorrection.Text = lastvalue;
          }
        }
      }
          catch (Exception) {
            // Reached for any exception in the try block. This covers text that does not parse as
            // a double, a scaled value outside the Int16 range, and an exception thrown by the
            // write.
            String message = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")" ;
            String caption = "Value out of range";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result;
            result = MessageBox.Show (message,caption,buttons);
            Tb_Temperature_SetTempCorrection.Text = lastvalue;
          }
    }
    /// <summary>
    /// Runs when focus leaves the box. It performs the same check and write as pressing Return, so
    /// a value written by Return is written again here.
    /// </summary>
    private void Tb_Temperature_SetTempCorrection_Leave(object sender, System.EventArgs e) {
        try {
          // Leave has no key filter, so every loss of focus runs the check, even when the text has
          // not changed since the last write.
          if ((Convert.ToDouble (Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble (valuemaxreltempcorr)) & (Convert.ToDouble (Tb_Temperature_SetTempCorrection.Text) >= Convert.ToDouble (valueminreltempcorr))) {
            Monitor.Enter (this) ;
            // Uses the same scaling as the Return handler, so both paths send the same number for
            // the same text.
            shortvalue = Convert.ToInt16 (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text)*100);
            SetValue(shortvalue,11);
            // The text is stored as typed, not as sent. For example, "1.234" becomes 123.4 and is
            // sent as 123, yet lastvalue keeps "1.234".
            lastvalue = Tb_Temperature_SetTempCorrection.Text;
            Monitor.Exit (this) ;
          }
          else
          {
           String message = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")" ;
           String caption = "Value out of range";
           MessageBoxButtons buttons = MessageBoxButtons.OK;
           DialogResult result;
           result = MessageBox.Show (message,caption,buttons);
           Tb_Temperature_SetTempCorrection.Text = lastvalue ;
          }
        }
        catch (Exception) {
          // Same message as the range failure, so a parse error and an out-of-range value look the
          // same to the user.
          String message = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")" ;
          String caption = "Value out of range";
          MessageBoxButtons buttons = MessageBoxButtons.OK;
          DialogResult result;
          result = MessageBox.Show (message,caption,buttons);
          Tb_Temperature_SetTempCorrection.Text = lastvalue ;
        }
    }

    /// <summary>
    /// Day heating setpoint. The same pattern repeats for night and depression heating and for the
    /// three cooling setpoints, which write to 14 through 19 in that order.
    /// </summary>
    private void TbSetDayHeatingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
      try {
        if (e.KeyCode==Keys.Return) {
          // The XOR is true only when the value is at most 199.99 and above -200. For 21.5 it
          // evaluates true ^ false, which is true, so the value is accepted.
          if ((Convert.ToDouble (Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble (Tb_Temperature_SetDayHeatingTemp.Text) <= -200 ) ) {
            Monitor.Enter (this) ;
            // The setpoint is sent in hundredths, for example 21.5 becomes 2150. Convert.ToInt64
            // rounds halves to even.
            Int64 longbesetvalue = Convert.ToInt64 (Convert.ToDouble (Tb_Temperature_SetDayHeatingTemp.Text)*100);
            // The mask 0x0000ffff limits the write to the low 16 bits of the target, which here is
            // 14.
            SetMaskValue (0x0000ffff, longbesetvalue, 14);
            // lastvalue is stored only after the write. If SetMaskValue throws, lastvalue still
            // holds the text from before the edit, and the catch restores it.
            lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
            Monitor.Exit (this) ;
          }
          else
          {       
           // Message and caption carry the same fixed range text, unlike the correction box, whose
           // message is built from its limit strings.
           String message = "Only number (-199,99 -> +199,99)" ;
           String caption = "Only number (-199,99 -> +199,99)";
           MessageBoxButtons buttons = MessageBoxButtons.OK;
           DialogResult result;
           result = MessageBox.Show (message,caption,buttons);
           // Restores the text stored on Enter or by the last successful write.
           Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
          }
        }
      }
        catch  (Exception) {
          // Reached when the text does not parse as a double in the current culture, for example
          // an empty box, or when the write throws.
          String message = "Only number (-199,99 -> +199,99)" ;
          String caption = "Only number (-199,99 -> +199,99)";
          MessageBoxButtons buttons = MessageBoxButtons.OK;
          DialogResult result;
          result = MessageBox.Show (message,caption,buttons);
          Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
      }
    }
  
    /// <summary>
    /// Same check and write as the Return key, run when focus leaves the box.
    /// </summary>
    private void TbSetDayHeatingTemp_Leave(object sender, System.EventArgs e) {
        try {
          // Same XOR range check as the Return handler, run on every loss of focus.
          if ((Convert.ToDouble (Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble (Tb_Temperature_SetDayHeatingTemp.Text) <= -200 ) ) {
            Monitor.Enter (this) ;
            Int64 longbesetvalue = Convert.ToInt64 (Convert.ToDouble (Tb_Temperature_SetDayHeatingTemp.Text)*100);
            SetMaskValue (0x0000ffff, longbesetvalue, 14);
            lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
            Monitor.Exit (this) ;
          }
          else
          {       
           String message = "Only number (-199,99 -> +199,99)" ;
           String caption = "Only number (-199,99 -> +199,99)";
           MessageBoxButtons buttons = MessageBoxButtons.OK;
           DialogResult result;
           result = MessageBox.Show (message,caption,buttons);
           Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
          }
        }
        catch  (Exception) {
          String message = "Only number (-199,99 -> +199,99)" ;
          String caption = "Only number (-199,99 -> +199,99)";
          MessageBoxButtons buttons = MessageBoxButtons.OK;
          DialogResult result;
          result = MessageBox.Show (message,caption,buttons);
          Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
        }           
    }

    /// <summary>
    /// Records the current text before editing so the error paths can restore it.
    /// </summary>
    private void TbSetDayHeatingTemp_Enter(object sender, System.EventArgs e) {
      lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
    }

    private void TbSetNightHeatingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
      try {
        if (e.KeyCode==Keys.Return) {
          // Parsing uses the current culture, so the decimal separator accepted here follows the
          // system settings.
          if ((Convert.ToDouble (Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble (Tb_Temperature_SetNightHeatingTemp.Text) <= -200 ) ) {
            Monitor.Enter (this) ;
            Int64 longbesetvalue = Convert.ToInt64 (Convert.ToDouble (Tb_Temperature_SetNightHeatingTemp.Text)*100);
            // Night heating writes to 15.
            SetMaskValue (0x0000ffff, longbesetvalue, 15);
            lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
            Monitor.Exit (this) ;
          }
          else
          {       
           String message = "Only number (-199,99 -> +199,99)" ;
           String caption = "Only number (-199,99 -> +199,99)";
           MessageBoxButtons buttons = MessageBoxButtons.OK;
           DialogResult result;
           result = MessageBox.Show (message,caption,buttons);
           Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
          }
        }
      }
      catch  (Exception) {
        String message = "Only number (-199,99 -> +199,99)" ;
        String caption = "Only number (-199,99 -> +199,99)";
        MessageBoxButtons buttons = MessageBoxButtons.OK;
        DialogResult result;
        result = MessageBox.Show (message,caption,buttons);
        Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
      }
    }

    /// <summary>
    /// Leave writes to 15 again even if Return has just written it.
    /// </summary>
    private void TbSetNightHeatingTemp_Leave(object sender, System.EventArgs e) {
      try {
        if ((Convert.ToDouble (Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble (Tb_Temperature_SetNightHeatingTemp.Text) <= -200 ) ) {
          Monitor.Enter (this) ;
          Int64 longbesetvalue = Convert.ToInt64 (Convert.ToDouble (Tb_Temperature_SetNightHeatingTemp.Text)*100);
          SetMaskValue (0x0000ffff, longbesetvalue, 15);
          lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
          Monitor.Exit (this) ;
        }
        else
        {       
         String message = "Only number (-199,99 -> +199,99)" ;
         String caption = "Only number (-199,99 -> +199,99)";
         MessageBoxButtons buttons = MessageBoxButtons.OK;
         DialogResult result;
         result = MessageBox.Show (message,caption,buttons);
         Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
        }
      }
      catch  (Exception) {
        String message = "Only number (-199,99 -> +199,99)" ;
        String caption = "Only number (-199,99 -> +199,99)";
        MessageBoxButtons buttons = MessageBoxButtons.OK;
        DialogResult result;
        result = MessageBox.Show (message,caption,buttons);
        Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
      }           
    }

    /// <summary>
    /// Overwrites whatever lastvalue the previously focused box left behind.
    /// </summary>
    private void TbSetNightHeatingTemp_Enter(object sender, System.EventArgs e) {
      lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
    }

    private void TbSetDepressionHeatingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
      try {
        if (e.KeyCode==Keys.Return) {
          // Negative example: -5.5 gives true ^ false, so it is accepted and sent as -550.
          if ((Convert.ToDouble (Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble (Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200 ) ) {
            Monitor.Enter (this) ;
            Int64 longbesetvalue = Convert.ToInt64 (Convert.ToDouble (Tb_Temperature_SetDepressionHeatingTemp.Text)*100);
            // Depression heating writes to 16.
            SetMaskValue (0x0000ffff, longbesetvalue, 16);
            lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
            Monitor.Exit (this) ;
          }
          else
          {       
           String message = "Only number (-199,99 -> +199,99)" ;
           String caption = "Only number (-199,99 -> +199,99)";
           MessageBoxButtons buttons = MessageBoxButtons.OK;
           DialogResult result;
           result = MessageBox.Show (message,caption,buttons);
           Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
          }
        }
      }
      catch  (Exception) {
        String message = "Only number (-199,99 -> +199,99)" ;
        String caption = "Only number (-199,99 -> +199,99)";
        MessageBoxButtons buttons = MessageBoxButtons.OK;
        DialogResult result;
        result = MessageBox.Show (message,caption,buttons);
        Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
      }
    }

    /// <summary>
    /// As with the other Leave handlers, a value already sent by Return is sent to 16 a second
    /// time.
    /// </summary>
    private void TbSetDepressionHeatingTemp_Leave(object sender, System.EventArgs e) {
        try {
          if ((Convert.ToDouble (Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble (Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200 ) ) {
            Monitor.Enter (this) ;
            Int64 longbesetvalue = Convert.ToInt64 (Convert.ToDouble (Tb_Temperature_SetDepressionHeatingTemp.Text)*100);
            SetMaskValue (0x0000ffff, longbesetvalue, 16);
            lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
            Monitor.Exit (this) ;
          }
          else
          {       
           String message = "Only number (-199,99 -> +199,99)" ;
           String caption = "Only number (-199,99 -> +199,99)";
           MessageBoxButtons buttons = MessageBoxButtons.OK;
           DialogResult result;
           result = MessageBox.Show (message,caption,buttons);
           Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
          }
        }
        catch  (Exception) {
          String message = "Only number (-199,99 -> +199,99)" ;
          String caption = "Only number (-199,99 -> +199,99)";
          MessageBoxButtons buttons = MessageBoxButtons.OK;
          DialogResult result;
          result = MessageBox.Show (message,caption,buttons);
          Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
        }           
    }

    private void TbSetDepressionHeatingTemp_Enter(object sender, System.EventArgs e) {
      lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
    }               

    /// <summary>
    /// The cooling handlers accept the same range as heating. No code here compares a cooling
    /// setpoint with the matching heating one.
    /// </summary>
    private void SetDayCoolingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
      try {
        if (e.KeyCode==Keys.Return) {
          if ((Convert.ToDouble (Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble (Tb_Temperature_SetDayCoolingTemp.Text) <= -200 ) ) {
            Monitor.Enter (this) ;
            Int64 longbesetvalue = Convert.ToInt64 (Convert.ToDouble (Tb_Temperature_SetDayCoolingTemp.Text)*100);
            // Day cooling writes to 17.
            SetMaskValue (0x0000ffff, longbesetvalue, 17);
            lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
            Monitor.Exit (this) ;
          }
          else
          {       
           String message = "Only number (-199,99 -> +199,99)" ;
           String caption = "Only number (-199,99 -> +199,99)";
           MessageBoxButtons buttons = MessageBoxButtons.OK;
           DialogResult result;
           result = MessageBox.Show (message,caption,buttons);
           Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
          }
        }
      }
      catch  (Exception) {
        String message = "Only number (-199,99 -> +199,99)" ;
        String caption = "Only number (-199,99 -> +199,99)";
        MessageBoxButtons buttons = MessageBoxButtons.OK;
        DialogResult result;
        result = MessageBox.Show (message,caption,buttons);
        Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
      }
    }

    private void SetDayCoolingTemp_Leave(object sender, System.EventArgs e) {
        try {
          // Same check, scaling and restore as the Return handler for this box.
          if ((Convert.ToDouble (Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble (Tb_Temperature_SetDayCoolingTemp.Text) <= -200 ) ) {
            Monitor.Enter (this) ;
            Int64 longbesetvalue = Convert.ToInt64 (Convert.ToDouble (Tb_Temperature_SetDayCoolingTemp.Text)*100);
            SetMaskValue (0x0000ffff, longbesetvalue, 17);
            lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
            Monitor.Exit (this) ;
          }
          else
          {       
           String message = "Only number (-199,99 -> +199,99)" ;
           String caption = "Only number (-199,99 -> +199,99)";
           MessageBoxButtons buttons = MessageBoxButtons.OK;
           DialogResult result;
           result = MessageBox.Show (message,caption,buttons);
           Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
          }
        }
        catch  (Exception) {
          String message = "Only number (-199,99 -> +199,99)" ;
          String caption = "Only number (-199,99 -> +199,99)";
          MessageBoxButtons buttons = MessageBoxButtons.OK;
          DialogResult result;
          result = MessageBox.Show (message,caption,buttons);
          Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
        }           
    }

    private void SetDayCoolingTemp_Enter(object sender, System.EventArgs e) {
      lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
    }               

    private void TbSetNightCoolingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
      try {
        if (e.KeyCode==Keys.Return) {
          // Exactly -200 is rejected: both comparisons are true, and true ^ true is false, so the
          // else branch restores lastvalue.
          if ((Convert.ToDouble (Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble (Tb_Temperature_SetNightCoolingTemp.Text) <= -200 ) ) {
            Monitor.Enter (this) ;
            Int64 longbesetvalue = Convert.ToInt64 (Convert.ToDouble (Tb_Temperature_SetNightCoolingTemp.Text)*100);
            // Night cooling writes to 18.
            SetMaskValue (0x0000ffff, longbesetvalue, 18);
            lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
            Monitor.Exit (this) ;
          }
          else
          {       
           String message = "Only number (-199,99 -> +199,99)" ;
           String caption = "Only number (-199,99 -> +199,99)";
           MessageBoxButtons buttons = MessageBoxButtons.OK;
           DialogResult result;
           result = MessageBox.Show (message,caption,buttons);
           Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
          }
        }
      }
      catch  (Exception) {
        String message = "Only number (-199,99 -> +199,99)" ;
        String caption = "Only number (-199,99 -> +199,99)";
        MessageBoxButtons buttons = MessageBoxButtons.OK;
        DialogResult result;
        result = MessageBox.Show (message,caption,buttons);
        Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
      }
    }

    private void TbSetNightCoolingTemp_Leave(object sender, System.EventArgs e) {
      try {
        // A value above 199.99, such as 200, makes both comparisons false. false ^ false is false,
        // so the value is rejected.
        if ((Convert.ToDouble (Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble (Tb_Temperature_SetNightCoolingTemp.Text) <= -200 ) ) {
          Monitor.Enter (this) ;
          Int64 longbesetvalue = Convert.ToInt64 (Convert.ToDouble (Tb_Temperature_SetNightCoolingTemp.Text)*100);
          SetMaskValue (0x0000ffff, longbesetvalue, 18);
          lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
          Monitor.Exit (this) ;
        }
        else
        {       
         String message = "Only number (-199,99 -> +199,99)" ;
         String caption = "Only number (-199,99 -> +199,99)";
         MessageBoxButtons buttons = MessageBoxButtons.OK;
         DialogResult result;
         result = MessageBox.Show (message,caption,buttons);
         Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
        }
      }
      catch  (Exception) {
        String message = "Only number (-199,99 -> +199,99)" ;
        String caption = "Only number (-199,99 -> +199,99)";
        MessageBoxButtons buttons = MessageBoxButtons.OK;
        DialogResult result;
        result = MessageBox.Show (message,caption,buttons);
        Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
      }           
    }

    private void TbSetNightCoolingTemp_Enter(object sender, System.EventArgs e) {
      lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
    }

    private void TbSetDepressionCoolingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
      try {
        if (e.KeyCode==Keys.Return) {
          if ((Convert.ToDouble (Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble (Tb_Temperature_SetDepressionCoolingTemp.Text) <= -200 ) ) {
            Monitor.Enter (this) ;
            Int64 longbesetvalue = Convert.ToInt64 (Convert.ToDouble (Tb_Temperature_SetDepressionCoolingTemp.Text)*100);
            // Depression cooling writes to 19.
            SetMaskValue (0x0000ffff, longbesetvalue, 19);
            lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
            Monitor.Exit (this) ;
          }
          else
          {       
           String message = "Only number (-199,99 -> +199,99)" ;
           String caption = "Only number (-199,99 -> +199,99)";
           MessageBoxButtons buttons = MessageBoxButtons.OK;
           DialogResult result;
           result = MessageBox.Show (message,caption,buttons);
           Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
          }
        }
      }
      catch  (Exception) {
        String message = "Only number (-199,99 -> +199,99)" ;
        String caption = "Only number (-199,99 -> +199,99)";
        MessageBoxButtons buttons = MessageBoxButtons.OK;
        DialogResult result;
        result = MessageBox.Show (message,caption,buttons);
        Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
      }
    }

    private void TbSetDepressionCoolingTemp_Leave(object sender, System.EventArgs e) {
      try {
        // Leave for the last setpoint. No write happens unless the text passes the same XOR range
        // check.
        if ((Convert.ToDouble (Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble (Tb_Temperature_SetDepressionCoolingTemp.Text) <= -200 ) ) {
          Monitor.Enter (this) ;
          Int64 longbesetvalue = Convert.ToInt64 (Convert.ToDouble (Tb_Temperature_SetDepressionCoolingTemp.Text)*100);
          SetMaskValue (0x0000ffff, longbesetvalue, 19);
          lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
          Monitor.Exit (this) ;
        }
        else
        {       
         String message = "Only number (-199,99 -> +199,99)" ;
         String caption = "Only number (-199,99 -> +199,99)";
         MessageBoxButtons buttons = MessageBoxButtons.OK;
         DialogResult result;
         result = MessageBox.Show (message,caption,buttons);
         Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
        }
      }
      catch  (Exception) {
        String message = "Only number (-199,99 -> +199,99)" ;
        String caption = "Only number (-199,99 -> +199,99)";
        MessageBoxButtons buttons = MessageBoxButtons.OK;
        DialogResult result;
        result = MessageBox.Show (message,caption,buttons);
        Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
      }           
    }

    /// <summary>
    /// lastvalue is shared by every setpoint box. It only holds the right text because Enter
    /// refreshes it each time a box gains focus.
    /// </summary>
    private void TbSetDepressionCoolingTemp_Enter(object sender, System.EventArgs e) {
      lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
    }
  }
}
