/*
 * Reads controller settings from the device into the form's controls, and writes temperature set
 * points and correction limits back when the user edits them. When a tab page is selected, its
 * loader runs with allowwrite cleared. The loader re-registers a block of m100Variables, refreshes
 * them through mDriver, then decodes bits, bytes and scaled integers into controls. Each
 * temperature text box works in three steps: Enter caches its text, then Return or Leave checks
 * the range, scales the number and writes it, or restores the cached text after a message. The
 * correction box takes its limits from valueminreltempcorr and valuemaxreltempcorr, which the min
 * and max boxes keep up to date.
 */
using System;
using System.Data;
using System.Timers;
using System.Windows.Forms;

using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Channels;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;


using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

namespace Caldelio
{
  public partial class FormUC301 : System.Windows.Forms.Form
  {
    /// <summary>
    /// Fills the regulator tab from two variable blocks read one after the other. Both blocks reuse
    /// m100Variables, so an index means a different item before and after the second registration.
    /// </summary>
    private void regulatorsett()
    {
      //0100//full
      CreateAndRegisterVariables100(0x0019, 6);
      // The reads below take their values from m100Variables, so the block must be registered and
      // refreshed first.
      mDriver.UpdateItem(mStatusItem);

      long incommingNumber;
      RuntimeValueAttributes error;

      incommingNumber = m100Variables[0].GetInt64(ValueSelection.CurrentValue, out error, ValueTransformation.Raw);
      // Only this first read's quality is checked. On a transmission error a message appears and
      // the method returns before any control has changed.
      if ((error.Quality & ValueQuality.TransmissionError) == ValueQuality.TransmissionError)
      {
        MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
        return;
      }
      // Bit 5 (32) checks the NO box; a clear bit unchecks it.
      if ((incommingNumber & 32) > 0)
      {
        Chb_ControllerSettings_Valvepolarity_NO.Checked = true;
      }
      else
      {
        Chb_ControllerSettings_Valvepolarity_NO.Checked = false;
      }
      // Bit 6 (64) selects between the Enable and Disable radio buttons. Checking one clears the
      // other.
      if ((incommingNumber & 64) > 0)
      {
        Rb_ControllerSettings_ResetTempCorrection_Enable.Checked = true;
      }
      else
      {
        ResetTempCorrectionDisable.Checked = true;
      }

      incommingNumber = m100Variables[1].GetInt64(ValueSelection.CurrentValue, out error, ValueTransformation.Raw);//0110long divide numeric
        // The raw value is in tenths, so a raw 215 shows as "21.5".
        double pband = System.Convert.ToDouble(incommingNumber) / 10;//0110long divide numeric
        Tb_ControllerSettings_Pband.Text = string.Format("{0:F1}", pband);//0110long divide numeric

    incommingNumber = m100Variables[3].GetInt64(ValueSelection.CurrentValue, out error, ValueTransformation.Raw);//0112
      // Only the low two bits count here. A value of 2 or 3 checks neither radio button, so both
      // keep their earlier state.
      if ((incommingNumber & 3) == 0) //0112
      {
        Rb_ControllerSettings_RegulationConfig_Internal.Checked = true;
      }
      else if ((incommingNumber & 3) == 1) //0112
      {
        Rb_ControllerSettings_RegulationConfig_External.Checked = true;
      }

      incommingNumber = m100Variables[5].GetInt64(ValueSelection.CurrentValue, out error, ValueTransformation.Raw);
      // This is index 5 of the first block. Indices 2 and 4 of that block are not read.
      double do2Offset = System.Convert.ToDouble(incommingNumber) / 10;//0119long divide numeric
      TbDO2Offset.Text = string.Format("{0:F1}", do2Offset);//0119long divide numeric

      //0101//full
      CreateAndRegisterVariables100(0x0024, 8);
      // This switches m100Variables to the second block, eight items starting at 0x0024. Every
      // read below indexes that block.
      mDriver.UpdateItem(mStatusItem);

      //0200//full
      //Tb_ControllerSettings_TempSensCorr
      incommingNumber = m100Variables[0].GetInt64(ValueSelection.CurrentValue, out error, ValueTransformation.Raw);
      // The cast to short keeps the low 16 bits as a signed value, so a raw 65436 becomes -100 and
      // shows as "-1.00".
      Int64 tempSensCorrRaw = (short)incommingNumber;
      double tempSensCorr = System.Convert.ToDouble(tempSensCorrRaw) / 100;//0111long divide numeric
      Tb_ControllerSettings_TempSensCorr.Text = string.Format("{0:F2}", tempSensCorr);//0111long divide numeric
      

      incommingNumber = m100Variables[1].GetInt64(ValueSelection.CurrentValue, out error, ValueTransformation.Raw);
      Int64 extSensCorrRaw = (short)incommingNumber;
      double extSensCorr = System.Convert.ToDouble(extSensCorrRaw) / 100;//0111long divide numeric
      Tb_ControllerSettings_ExtSensCorr.Text = string.Format("{0:F2}", extSensCorr);//0111long divide numeric
      

      incommingNumber = m100Variables[2].GetInt64(ValueSelection.CurrentValue, out error, ValueTransformation.Raw);
      Int64 stepWord = incommingNumber;
      // One word holds two fields. For raw 0x0A19, the low byte 0x19 = 25 gives a step of "0.25",
      // and the high byte 10 gives a schedule step of "10".
      double tempStep = System.Convert.ToDouble(stepWord & 0xFF) / 100;//0111long divide numeric
      Tb_ControllerSettings_TempStep.Text = string.Format("{0:F2}", tempStep);//0111long divide numeric
      Int64 scheduleWord = stepWord;
      double timeSchedStep = System.Convert.ToDouble((scheduleWord & 0xFF00) >> 8);
      Tb_ControllerSettings_TimeSchedStep.Text = string.Format("{0:F0}", timeSchedStep);

      //0202//full
      incommingNumber = m100Variables[4].GetInt64(ValueSelection.CurrentValue, out error, ValueTransformation.Raw);//0110long divide numeric
      // Bits 0 to 3 each drive one show-mode check box. The if/else pairs below set every box
      // whatever these three lines do first.
      Chb_ControllerSettings_Showmode_Temp.Checked = false;
      Chb_ControllerSettings_Showmode_OutTemp.Checked = false;
      Chb_ControllerSettings_Showmode_Time.Checked = false;
      if ((incommingNumber & 0x1) > 0)
      {
        Chb_ControllerSettings_Showmode_Temp.Checked = true;
      }
      else
      {
        Chb_ControllerSettings_Showmode_Temp.Checked = false;
      }
      if ((incommingNumber & 0x2) > 0)
      {
        Chb_ControllerSettings_Showmode_OutTemp.Checked = true;
      }
      else
      {
        Chb_ControllerSettings_Showmode_OutTemp.Checked = false;
      }
      if ((incommingNumber & 0x4) > 0)
      {
        Chb_ControllerSettings_Showmode_Time.Checked = true;
      }
      else
      {
        Chb_ControllerSettings_Showmode_Time.Checked = false;
      }
      if ((incommingNumber & 0x8) > 0)
      {
        Chb_ControllerSettings_Showmode_RegTemp.Checked = true;
      }
      else
      {
        Chb_ControllerSettings_Showmode_RegTemp.Checked = false;
      }

      //0203//full
      incommingNumber = m100Variables[5].GetInt64(ValueSelection.CurrentValue, out error, ValueTransformation.Raw);
      Int64 showWord = incommingNumber;
      // The low byte is in tenths, so a raw 25 shows as 2.5.
      double showTime = System.Convert.ToDouble(showWord & 0xFF) / 10;//0111long divide numeric
      Tb_ControllerSettings_Showtime.Text = string.Format("{0:F1}", showTime);//0111long divide numeric

      Int64 returnWord = incommingNumber;
      // The high byte is shown as a whole number with no scaling, so 0x0519 gives an edit return
      // time of "5".
      double editReturnTime = System.Convert.ToDouble((returnWord & 0xFF00) >> 8);
      Tb_ControllerSettings_EditReturnTime.Text = string.Format("{0:F0}", editReturnTime);


      //0210//full
      incommingNumber = m100Variables[6].GetInt64(ValueSelection.CurrentValue, out error, ValueTransformation.Raw);//0110
      // A low byte of 0 or 1 sets the combo text. Any other value leaves the text as it was.
      if ((incommingNumber & 0xFF) == 0) //0110
      {
        Cb_ControllerSettings_QuickEditMode.Text = "None";
      }
      if ((incommingNumber & 0xFF) == 1) //0110
      {
        Cb_ControllerSettings_QuickEditMode.Text = "Presence";
      }

      incommingNumber = m100Variables[7].GetInt64(ValueSelection.CurrentValue, out error, ValueTransformation.Raw);//0110long divide numeric
      Int64 pushWord = incommingNumber;//0111long divide numeric
      // Both push times are in tenths of their byte. For raw 0x1E0F, the low byte 15 gives "1.5"
      // and the high byte 30 gives "3.0".
      double longPushTime = System.Convert.ToDouble(pushWord & 0xFF) / 10;//0111long divide numeric
      Tb_ControllerSettings_TbLongPushTime.Text = string.Format("{0:F1}", longPushTime);//0111long divide numeric

      Int64 superPushWord = incommingNumber;//0111long divide numeric
      double superLongPushTime = System.Convert.ToDouble((superPushWord & 0xFF00) >> 8) / 10;//0111long divide numeric
      Tb_ControllerSettings_SuperLongPushTime.Text = string.Format("{0:F1}", superLongPushTime);//0111long divide numeric
      
    }

    /// <summary>
    /// Runs the loader that matches the selected tab page. Index 3 calls temperature() without
    /// changing allowwrite. Each other branch clears allowwrite before its loaders and sets it
    /// again after them, so code that checks the flag sees false while controls are being filled.
    /// </summary>
    private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
    {
      //temp tab
      if (tabControl1.SelectedIndex == 3) temperature();

      //outpust tab
      if (tabControl1.SelectedIndex == 5)
      {
        // Like the other tab branches, allowwrite is left false if outputs() throws.
        allowwrite = false;
        outputs();
        allowwrite = true;
      }

      //special mode tab
      if (tabControl1.SelectedIndex == 0)
      {
        allowwrite = false;
        presencemode();
        allowedmodes();
        setmodes();
        allowwrite = true;  
      }

      //regulator tab
      if (tabControl1.SelectedIndex == 2)
      {
        allowwrite = false;
        regulatorsett();
        allowwrite = true;
      }

      //HW SETTING TAB //serialport
      if (tabControl1.SelectedIndex == 6)
      {
        allowwrite = false;
        serialport();
        allowwrite = true;
      }

      //CLIENT TAB
      if (tabControl1.SelectedIndex == 4)
      {
        allowwrite = false;
        allowwrite = true;
      }

      //operation mode
      if (tabControl1.SelectedIndex == 1)
      {
        allowwrite = false;
        allowedoperationsmodes();
        allowwrite = true;  
      }
    }

    //**************************PRESENCE MODE CONTROLL********************************
    private void tabControl2_SelectedIndexChanged(object sender, EventArgs e)
    {
      // The presence-mode sub-tabs work the same way: page 0 reloads the allowed modes and page 1
      // reloads the set modes, each with allowwrite cleared.
      if (tabControl2.SelectedIndex == 0)
      {
        allowwrite = false;
        allowedmodes();
        allowwrite = true;  
      }
      
      if (tabControl2.SelectedIndex == 1)
      {
        allowwrite = false;
        setmodes();
        allowwrite = true;  
      }
      
    }

    #region OUTPUTS CONTROLL
    //**************************OUTPUTS CONTROLL********************************


    private void btoutheat_Click(object sender, EventArgs e)
    {
      // Each output button passes a single bit to SetRelayValue: heat 0x1, cool 0x2, then fan 1 to
      // 3 as 0x4, 0x8 and 0x10.
      SetRelayValue(0x1);
    }

    private void btoutcool_Click(object sender, EventArgs e)
    {
      SetRelayValue(0x2);
    }

    private void btoutfan1_Click(object sender, EventArgs e)
    {
      SetRelayValue(0x4);
    }

    private void btoutfan2_Click(object sender, EventArgs e)
    {
      SetRelayValue(0x8);
    }

    private void btoutfan3_Click(object sender, EventArgs e)
    {
      SetRelayValue(0x10);
    }

    #endregion

    #region TEMPERATURE

    /// <summary>
    /// Caches the text on focus, so a rejected entry in KeyDown or Leave can be put back.
    /// </summary>
    private void Tb_Temperature_SetTempCorrection_Enter(object sender, EventArgs e)
    {
      lastvalue = Tb_Temperature_SetTempCorrection.Text; //lastvalue
    }

    /// <summary>
    /// On Return, checks the correction against the min and max fields and writes it scaled by 100.
    /// Any other key does nothing.
    /// </summary>
    private void Tb_Temperature_SetTempCorrection_KeyDown(object sender, KeyEventArgs e)
    {
      try
      {
        if (e.KeyCode == Keys.Return)
        {
          // The bounds are the text of the min and max fields. If either is not a number, Convert
          // throws and the catch shows the same range message. The & operator evaluates both
          // comparisons.
          if (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr) & Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) >= Convert.ToDouble(valueminreltempcorr))
          {
            // The form's monitor is held across the write and the update of lastvalue. Monitor is
            // re-entrant, so a nested handler on the UI thread does not block.
            System.Threading.Monitor.Enter(this);
            // Convert.ToInt16 rounds to the nearest integer, so 1.25 becomes 125. Any result
            // outside the short range, beyond about ±327.67, throws OverflowException and ends in
            // the catch.
            shortvalue = Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) * 100);
            SetValue(shortvalue, 11);
            lastvalue = Tb_Temperature_SetTempCorrection.Text;
            System.Threading.Monitor.Exit(this);
          }
          else
          {
            string message = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
            string caption = "Value out of range";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result;

            result = MessageBox.Show(message, caption, buttons);
            // The box is reset to the last accepted value, not the value read from the device.
            Tb_Temperature_SetTempCorrection.Text = lastvalue;
          }
        }
      }
      catch (Exception)
      {
        // A parse error, an overflow, or an exception thrown by SetValue all land here. Each shows
        // the range message and restores lastvalue.
        string message = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
        string caption = "Value out of range";
        MessageBoxButtons buttons = MessageBoxButtons.OK;
        DialogResult result;

        result = MessageBox.Show(message, caption, buttons);
        Tb_Temperature_SetTempCorrection.Text = lastvalue;
      }

    }

    /// <summary>
    /// Same check and write as the Return path, run when focus leaves. A value already sent on
    /// Return is sent again here.
    /// </summary>
    private void Tb_Temperature_SetTempCorrection_Leave(object sender, EventArgs e)
    {
      try
      {
        if (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr) & Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) >= Convert.ToDouble(valueminreltempcorr))
        {
          System.Threading.Monitor.Enter(this);
          shortvalue = Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) * 100);
          SetValue(shortvalue, 11);
          lastvalue = Tb_Temperature_SetTempCorrection.Text;
          System.Threading.Monitor.Exit(this);
        }
        else
        {
          string message = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
          string caption = "Value out of range";
          MessageBoxButtons buttons = MessageBoxButtons.OK;
          DialogResult result;

          result = MessageBox.Show(message, caption, buttons);
          Tb_Temperature_SetTempCorrection.Text = lastvalue;
        }
      }
      catch (Exception)
      {
        string message = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
        string caption = "Value out of range";
        MessageBoxButtons buttons = MessageBoxButtons.OK;
        DialogResult result;

        result = MessageBox.Show(message, caption, buttons);
        Tb_Temperature_SetTempCorrection.Text = lastvalue;
      }

    }

    /// <summary>
    /// Writes the day heating set point on Return, in hundredths, to index 14.
    /// </summary>
    private void TbSetDayHeatingTemp_KeyDown(object sender, KeyEventArgs e)
    {
      try
      {
        if (e.KeyCode == Keys.Return)
        {
          // The XOR accepts a value above -200 and up to 199.99. For -200 or less both sides are
          // true, so the XOR is false and the value is rejected, while -199.995 passes.
          if (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200.00)//max 199,99°C
          {
            System.Threading.Monitor.Enter(this);
            Int64 number = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) * 100);
            // The scaled value goes with the 0xFFFF mask to SetMaskValue at index 14. The negative
            // numbers the range check allows reach this call as negative Int64 values.
            SetMaskValue(0xFFFF, number, 14);
            lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
            System.Threading.Monitor.Exit(this);
          }
          else
          {
            string message = "Only number (-199,99 -> +199,99)";
            string caption = "Only number (-199,99 -> +199,99)";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result;

            result = MessageBox.Show(message, caption, buttons);
            Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
          }
        }
      }
      catch (Exception)
      {
        string message = "Only number (-199,99 -> +199,99)";
        string caption = "Only number (-199,99 -> +199,99)";
        MessageBoxButtons buttons = MessageBoxButtons.OK;
        DialogResult result;

        result = MessageBox.Show(message, caption, buttons);
        Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
      }
    }

    /// <summary>
    /// Runs the same check and the same write to index 14 when focus leaves the box.
    /// </summary>
    private void TbSetDayHeatingTemp_Leave(object sender, EventArgs e)
    {
      try
      {
        if (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200.00)//max 199,99°C
        {
          System.Threading.Monitor.Enter(this);
          Int64 number = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) * 100);
          SetMaskValue(0xFFFF, number, 14);
          lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
          System.Threading.Monitor.Exit(this);
        }
        else
        {
          string message = "Only number (-199,99 -> +199,99)";
          string caption = "Only number (-199,99 -> +199,99)";
          MessageBoxButtons buttons = MessageBoxButtons.OK;
          DialogResult result;

          result = MessageBox.Show(message, caption, buttons);
          Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
        }
      }
      catch (Exception)
      {
        string message = "Only number (-199,99 -> +199,99)";
        string caption = "Only number (-199,99 -> +199,99)";
        MessageBoxButtons buttons = MessageBoxButtons.OK;
        DialogResult result;

        result = MessageBox.Show(message, caption, buttons);
        Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
      }
    }

    /// <summary>
    /// Caches the day set point text for the restore step in KeyDown and Leave.
    /// </summary>
    private void TbSetDayHeatingTemp_Enter(object sender, EventArgs e)
    {
      lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
    }

    /// <summary>
    /// Same as the day set point, but written to index 15.
    /// </summary>
    private void TbSetNightHeatingTemp_KeyDown(object sender, KeyEventArgs e)
    {
      try
      {
        if (e.KeyCode == Keys.Return)
        {
          if (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200.00)//max 199,99°C
          {
            System.Threading.Monitor.Enter(this);
            Int64 number = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) * 100);
            SetMaskValue(0xFFFF, number, 15);
            lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
            System.Threading.Monitor.Exit(this);
          }
          else
          {
            string message = "Only number (-199,99 -> +199,99)";
            string caption = "Only number (-199,99 -> +199,99)";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result;

            result = MessageBox.Show(message, caption, buttons);
            Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
          }
        }
      }
      catch (Exception)
      {
        string message = "Only number (-199,99 -> +199,99)";
        string caption = "Only number (-199,99 -> +199,99)";
        MessageBoxButtons buttons = MessageBoxButtons.OK;
        DialogResult result;

        result = MessageBox.Show(message, caption, buttons);
        Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
      }
    }

    private void TbSetNightHeatingTemp_Leave(object sender, EventArgs e)
    {
      try
      {
        if (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200.00)//max 199,99°C
        {
          System.Threading.Monitor.Enter(this);
          Int64 number = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) * 100);
          SetMaskValue(0xFFFF, number, 15);
          lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
          System.Threading.Monitor.Exit(this);
        }
        else
        {
          string message = "Only number (-199,99 -> +199,99)";
          string caption = "Only number (-199,99 -> +199,99)";
          MessageBoxButtons buttons = MessageBoxButtons.OK;
          DialogResult result;

          result = MessageBox.Show(message, caption, buttons);
          Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
        }
      }
      catch (Exception)
      {
        string message = "Only number (-199,99 -> +199,99)";
        string caption = "Only number (-199,99 -> +199,99)";
        MessageBoxButtons buttons = MessageBoxButtons.OK;
        DialogResult result;

        result = MessageBox.Show(message, caption, buttons);
        Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
      }
    }

    private void TbSetNightHeatingTemp_Enter(object sender, EventArgs e)
    {
      lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
    }

    /// <summary>
    /// Same as the day set point, but written to index 16.
    /// </summary>
    private void TbSetDepressionHeatingTemp_KeyDown(object sender, KeyEventArgs e)
    {
      try
      {
        if (e.KeyCode == Keys.Return)
        {
          if (Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200.00)//max 199,99°C
          {
            System.Threading.Monitor.Enter(this);
            Int64 number = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) * 100);
            SetMaskValue(0xFFFF, number, 16);
            lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
            System.Threading.Monitor.Exit(this);
          }
          else
          {
            string message = "Only number (-199,99 -> +199,99)";
            string caption = "Only number (-199,99 -> +199,99)";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result;

            result = MessageBox.Show(message, caption, buttons);
            Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
          }
        }
      }
      catch (Exception)
      {
        string message = "Only number (-199,99 -> +199,99)";
        string caption = "Only number (-199,99 -> +199,99)";
        MessageBoxButtons buttons = MessageBoxButtons.OK;
        DialogResult result;

        result = MessageBox.Show(message, caption, buttons);
        Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
      }
    }

    private void TbSetDepressionHeatingTemp_Leave(object sender, EventArgs e)
    {
      try
      {
        if (Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200.00)//max 199,99°C
        {
          System.Threading.Monitor.Enter(this);
          Int64 number = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) * 100);
          SetMaskValue(0xFFFF, number, 16);
          lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
          System.Threading.Monitor.Exit(this);
        }
        else
        {
          string message = "Only number (-199,99 -> +199,99)";
          string caption = "Only number (-199,99 -> +199,99)";
          MessageBoxButtons buttons = MessageBoxButtons.OK;
          DialogResult result;

          result = MessageBox.Show(message, caption, buttons);
          Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
        }
      }
      catch (Exception)
      {
        string message = "Only number (-199,99 -> +199,99)";
        string caption = "Only number (-199,99 -> +199,99)";
        MessageBoxButtons buttons = MessageBoxButtons.OK;
        DialogResult result;

        result = MessageBox.Show(message, caption, buttons);
        Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
      }
    }

    private void TbSetDepressionHeatingTemp_Enter(object sender, EventArgs e)
    {
      lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
    }

    /// <summary>
    /// On Return, writes the lowest allowed correction to index 32. The same text also becomes the
    /// lower bound that the correction box checks against.
    /// </summary>
    private void TbMinRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
    {
      try
      {
        if (e.KeyCode == Keys.Return)
        {
          // The XOR accepts a value above -200 and up to 0. A positive value or -200 and below is
          // rejected.
          if (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0.0 ^ Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= -200.00)//max 199,99°C
          {
            System.Threading.Monitor.Enter(this);
            // The value is scaled by -100, so the negative entry goes out as a positive number:
            // -1.5 becomes 150.
            Int64 number = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * -100);
            SetMaskValue(0xFFFF, number, 32);
            // valueminreltempcorr holds both the restore value for this box and the lower bound
            // used by Tb_Temperature_SetTempCorrection. Updating it here tightens or widens that
            // check at once.
            valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
            System.Threading.Monitor.Exit(this);
          }
          else
          {
            string message = "Only number (-199,99 -> 0)";
            string caption = "Only number (-199,99 -> 0)";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result;

            result = MessageBox.Show(message, caption, buttons);
            Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
          }
        }
      }
      catch (Exception)
      {
        string message = "Only number (-199,99 -> 0)";
        string caption = "Only number (-199,99 -> 0)";
        MessageBoxButtons buttons = MessageBoxButtons.OK;
        DialogResult result;

        result = MessageBox.Show(message, caption, buttons);
        Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
      }
    }

    /// <summary>
    /// Runs the same check, write to index 32, and bound update when focus leaves the box.
    /// </summary>
    private void TbMinRelativeTempCorrection_Leave(object sender, EventArgs e)
    {
      try
      {
        if (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0.00 ^ Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= -200.00)//max 199,99°C
        {
          System.Threading.Monitor.Enter(this);
          Int64 number = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * -100);
          SetMaskValue(0xFFFF, number, 32);
          valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
          System.Threading.Monitor.Exit(this);
        }
        else
        {
          string message = "Only number (-199,99 -> 0)";
          string caption = "Only number (-199,99 -> 0)";
          MessageBoxButtons buttons = MessageBoxButtons.OK;
          DialogResult result;

          result = MessageBox.Show(message, caption, buttons);
          Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
        }
      }
      catch (Exception)
      {
        string message = "Only number (-199,99 -> 0)";
        string caption = "Only number (-199,99 -> 0)";
        MessageBoxButtons buttons = MessageBoxButtons.OK;
        DialogResult result;

        result = MessageBox.Show(message, caption, buttons);
        Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
      }
    }

    /// <summary>
    /// Focus alone copies the shown text into valueminreltempcorr, so the correction bound follows
    /// the box even before anything is written.
    /// </summary>
    private void TbMinRelativeTempCorrection_Enter(object sender, EventArgs e)
    {
      valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
    }

    /// <summary>
    /// On Return, writes the highest allowed correction to index 33 and makes it the upper bound
    /// for the correction box.
    /// </summary>
    private void TbMaxRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
    {
      try
      {
        if (e.KeyCode == Keys.Return)
        {
          // The XOR accepts values from 0 up to 199.99, as the message shows.
          if (Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) < 0.00)//max 199,99°C
          {
            System.Threading.Monitor.Enter(this);
            // Scaled by 100 with rounding, so 3.5 becomes 350.
            Int64 number = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * 100);
            SetMaskValue(0xFFFF, number, 33);
            valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
            System.Threading.Monitor.Exit(this);
          }
          else
          {
            string message = "Only number (0 -> 199,99)";
            string caption = "Only number (0 -> 199,99)";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result;

            result = MessageBox.Show(message, caption, buttons);
            Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
          }
        }
      }
      catch (Exception)
      {
        string message = "Only number (0 -> 199,99)";
        string caption = "Only number (0 -> 199,99)";
        MessageBoxButtons buttons = MessageBoxButtons.OK;
        DialogResult result;

        result = MessageBox.Show(message, caption, buttons);
        Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
      }
    }

    /// <summary>
    /// Runs the same check, write to index 33, and bound update when focus leaves the box.
    /// </summary>
    private void TbMaxRelativeTempCorrection_Leave(object sender, EventArgs e)
    {
      try
      {
        if (Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) < 0.00)//max 199,99°C
        {
          System.Threading.Monitor.Enter(this);
          Int64 number = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * 100);
          SetMaskValue(0xFFFF, number, 33);
          valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
          System.Threading.Monitor.Exit(this);
        }
        else
        {
          string message = "Only number (0 -> 199,99)";
          string caption = "Only number (0 -> 199,99)";
          MessageBoxButtons buttons = MessageBoxButtons.OK;
          DialogResult result;

          result = MessageBox.Show(message, caption, buttons);
          Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
        }
      }
      catch (Exception)
      {
        string message = "Only number (0 -> 199,99)";
        string caption = "Only number (0 -> 199,99)";
        MessageBoxButtons buttons = MessageBoxButtons.OK;
        DialogResult result;

        result = MessageBox.Show(message, caption, buttons);
        Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
      }
    }

    /// <summary>
    /// As with the min box, focus alone sets valuemaxreltempcorr, which is also the correction
    /// box's upper bound.
    /// </summary>
    private void TbMaxRelativeTempCorrection_Enter(object sender, EventArgs e)
    {
      valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
    }

    #endregion

    #region CONTROLLERSETTINGS FUNCTION

    #endregion

  }

}
