/*
 * Validates numbers typed into the controller-settings and temperature text boxes, scales each one
 * to an integer register value and passes it to SetMaskValue with a bit mask and a register
 * address. Each box follows one pattern: its Enter handler saves the current text in the shared
 * lastvalue field, its KeyDown handler acts only on Return, and its Leave handler runs the same
 * check when focus moves away. An accepted value is converted and written between
 * Monitor.Enter(this) and Monitor.Exit(this), then becomes the new lastvalue. A value out of
 * range, or text that fails to parse, shows a message box and puts lastvalue back into the box.
 * All boxes share the one lastvalue field, so it holds whatever the most recently focused or
 * accepted box stored there.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class Form_id_0506_fw_0113 : Form
    {
        #region ProcessingOfControlsFor "Service settings"

        /// <summary>
        /// Return handler for super long push time. It accepts 0 to 25.5, multiplies by 10 and
        /// moves the result into the high byte. For example, 12.3 gives 123, shifted left by 8 to
        /// 31488 (0x7B00), which is written with mask 0xFF00 to address 43.
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
            // KeyDown fires for every key, but only Return commits. Typing the intermediate
            // characters of a number writes nothing.
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {

              // Computes a value limit of a controller       
                if (Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) >= 0)
                  {
                  //Multithread sinchronization input
                      Monitor.Enter(this);
                    // Route from MMI panel to a controller 
                      ushort valuecontroler = (ushort) (Convert.ToInt64(Convert.ToDouble(
                      Tb_ControllerSettings_SuperLongPushTime.Text) * 10) << 8);
                    //Write value to the given address record
                      SetMaskValue(0xFF00, valuecontroler, 43);
                    //Stores last input value
                      lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
                    //Multithread release of synchronization input
                      Monitor.Exit(this);
                  }
                else
                  {
                    //If input value was /= Invalid value then must be back to a last Value
                      String text = "Only number (0 -> 25,5)";
                      String caption = "Super long push time";        
                      // The message box is modal, so the text is restored only after the user
                      // presses OK.
                      DialogResult result = MessageBox.Show(text,caption,MessageBoxButtons.OK);
                      // Restoring lastvalue discards the rejected text. The next Return or Leave
                      // re-checks the restored text.
                      Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
                  }
            } 
            
            }
               catch (Exception)
                {
                      String text = "Only number (0 -> 25,5)";
                      String caption = "Super long push time";        
                      DialogResult result = MessageBox.Show(text,caption,MessageBoxButtons.OK);
                      Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
                }
        }

        /// <summary>
        /// Runs the same check and write as the Return handler when focus leaves the box. A value
        /// already accepted with Return is therefore written a second time when the box loses
        /// focus.
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_Leave(object sender, EventArgs e)
        {
          try
          {
              // Both comparisons use the non-short-circuit &, so the text is parsed twice. The
              // range is inclusive at both ends: 0 and 25.5 pass, 25.6 is rejected.
              if (Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) >= 0)
              {
                //Multithread sinchronization input
                  Monitor.Enter(this);
                  // Convert.ToInt64 rounds the scaled double to the nearest integer, with halves
                  // going to even. For example, 0.25 becomes 2.5 and then 2, and 25.5 becomes 255,
                  // which the shift turns into 0xFF00. The result stays inside the upper byte that
                  // mask 0xFF00 selects.
                  ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) * 10) << 8);
                  SetMaskValue(0xFF00, value, 43);
              //Stores last input value
                  lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
                //Multithread release of synchronization input
                  Monitor.Exit(this);
              }
              else
              {
                          string text = "Only number (0 -> 25,5)";
                          string caption = "Super long push time";
                          DialogResult result = MessageBox.Show(text, caption, MessageBoxButtons.OK);
                          Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
              }
          }

          catch (Exception)
          {
                          string text = "Only number (0 -> 25,5)";
                          string caption = "Super long push time";
                          DialogResult result = MessageBox.Show(text, caption, MessageBoxButtons.OK);
                          Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
          }
        }

      /// <summary>
      /// Saves the P band text as the box gains focus, so a rejected entry can be put back.
      /// </summary>
      private void Tb_ControllerSettings_PBand_Enter(object sender, System.EventArgs e)
    {
      lastvalue = Tb_ControllerSettings_PBand.Text;
    }

      /// <summary>
      /// Return handler for P band. It accepts 0 to 6553.5, multiplies by 10 and writes the result
      /// as a whole 16-bit word with mask 0xFFFF to address 26. For example, 100.5 becomes 1005,
      /// and 6553.5 becomes 65535, the largest value a word holds.
      /// </summary>
      private void Tb_ControllerSettings_PBand_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
      {
        try {
           if (e.KeyCode == System.Windows.Forms.Keys.Return)
           {
              // Computes a value limit of a controller       
                if (Convert.ToDouble(Tb_ControllerSettings_PBand.Text) <= 6553.5 & Convert.ToDouble(Tb_ControllerSettings_PBand.Text) >= 0)
                {
                  
                     //Multithread sinchronization input
                      Monitor.Enter(this);    
                      // No shift here. The scaled value fills the whole word, unlike the byte
                      // fields, which are shifted left by 8.
                      long value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_PBand.Text) * 10);
                      SetMaskValue(0xFFFF, value, 26);
                      // lastvalue is updated only after SetMaskValue returns, so a throwing write
                      // leaves the previous accepted text for the catch to restore.
                      lastvalue = Tb_ControllerSettings_PBand.Text;
                      Monitor.Exit(this);
                  }
                else
                {
                      string text = "Only number (0 -> 6553,5)";
                      string caption ="P band";
                      DialogResult result = MessageBox.Show(text,caption,MessageBoxButtons.OK);
                   
                      Tb_ControllerSettings_PBand.Text = lastvalue;
                }
          } 
        }
         catch (Exception)
          {
                      string text = "Only number (0 -> 65535)";
                      string caption ="P band";
                      DialogResult result = MessageBox.Show(text,caption,MessageBoxButtons.OK);
                      Tb_ControllerSettings_PBand.Text = lastvalue;
          }           
      }
         
      /// <summary>
      /// Leave counterpart of the P band Return handler, with the same range, scaling and address.
      /// </summary>
      private void Tb_ControllerSettings_PBand_Leave(object sender, System.EventArgs e)
      {
        try {

         // Inclusive check: 0 and 6553.5 pass, 6553.6 is rejected.
         if (Convert.ToDouble(Tb_ControllerSettings_PBand.Text) <= 6553.5 & Convert.ToDouble(Tb_ControllerSettings_PBand.Text) >= 0)
              {
                //Multithread sinchronization input
                  Monitor.Enter(this);
                  long value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_PBand.Text)*10);
                  SetMaskValue(0xFFFF, value, 26);
                  lastvalue = Tb_ControllerSettings_PBand.Text;
                  Monitor.Exit(this);
                }
              else
                {
                  string text = "Only number (0 -> 6553,5)";
                  string caption ="P band";
                  DialogResult result = MessageBox.Show(text,caption,MessageBoxButtons.OK);
                   
                  // Puts back the text saved by the Enter handler or by the last accepted write,
                  // whichever happened later.
                  Tb_ControllerSettings_PBand.Text = lastvalue;
                }
          } 
        
         catch (Exception)
          {
                      string text = "Only number (0 -> 65535)";
                      string caption ="P band";
                      DialogResult result = MessageBox.Show(text,caption,MessageBoxButtons.OK);
                      Tb_ControllerSettings_PBand.Text = lastvalue;
          }
      }
       
      private void Tb_ControllerSettings_Iconst_Enter(object sender, System.EventArgs e)
      {
         lastvalue = Tb_ControllerSettings_Iconst.Text;
    }

      private void Tb_ControllerSettings_Iconst_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
      {
        try {
         if (e.KeyCode == System.Windows.Forms.Keys.Return)
         {       
              // Computes a value limit of a controller       
                if (Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535 & Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) >= 0)
                {
                //Multithread sinchronization input
                    Monitor.Enter(this);
                      // Rounding happens after the range check, so 0.4 passes and is written as 0.
                      long value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text));
                      SetMaskValue(0xFFFF, value, 27);
                      //Stores last input value
                      lastvalue = Tb_ControllerSettings_Iconst.Text;
                     //Multithread release of synchronization input
                      Monitor.Exit(this);
                }
                else
                {
                     string text = "Only number (0 -> 65535)";
                     string caption ="I const";
                     DialogResult result = MessageBox.Show(text,caption,MessageBoxButtons.OK);
                     Tb_ControllerSettings_Iconst.Text = lastvalue;
                }
          } 
        }
         catch (Exception)
          {
                      string text = "Only number (0 -> 65535)";
                      string caption ="I const";
                      DialogResult result = MessageBox.Show(text,caption,MessageBoxButtons.OK);
                      Tb_ControllerSettings_Iconst.Text = lastvalue;
          }
      }
         
      private void Tb_ControllerSettings_Iconst_Leave(object sender, System.EventArgs e)
      {
        try {

         if (Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535 & Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) >= 0)
              {
                //Multithread sinchronization input
                  Monitor.Enter(this);
                  long value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text));
                  SetMaskValue(0xFFFF, value, 27);
                  // Storing the accepted text means a later invalid entry in this box reverts to
                  // it, not to the text from when the box was entered.
                  lastvalue = Tb_ControllerSettings_Iconst.Text;
                  Monitor.Exit(this);
                }
              else
                {
                  string text = "Only number (0 -> 65535)";
                  string caption ="I const";
                  DialogResult result = MessageBox.Show(text,caption,MessageBoxButtons.OK);
                   
                  Tb_ControllerSettings_Iconst.Text = lastvalue;
                }
          } 
         catch (Exception)
          {
                      string text = "Only number (0 -> 65535)";
                      string caption ="I const";
                      DialogResult result = MessageBox.Show(text,caption,MessageBoxButtons.OK);
                      Tb_ControllerSettings_Iconst.Text = lastvalue;
          }
      }

       /// <summary>
       /// Saves the time sched. step text as the box gains focus.
       /// </summary>
       private void Tb_ControllerSettings_TimeSchedStep_Enter(object sender, System.EventArgs e)
       {
         lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
       }

      /// <summary>
      /// Return handler for time sched. step. It accepts 0 to 255 and writes it to the high byte of
      /// address 38 (shifted left by 8, mask 0xFF00), so 10 becomes 0x0A00. The temperature step
      /// handlers write the low byte of the same address with mask 0x00FF, so the two boxes share
      /// one register.
      /// </summary>
      private void Tb_ControllerSettings_TimeSchedStep_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
      {
        try {
         // The shifted value here is computed before Monitor.Enter. Only the write and the
         // lastvalue update run inside the lock.
         if (e.KeyCode == System.Windows.Forms.Keys.Return)
         {
              // Computes a value limit of a controller
              if (Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255 & Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0)
              {
                // Route from MMI panel to a controller
                  ushort valuecontroler = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
                //Multithread sinchronization input
                  Monitor.Enter(this);
                      //Write value to the given address record
                      SetMaskValue(0xFF00, valuecontroler, (38));
                      //Stores last input value
                      lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
                //Multithread release of synchronization input
                     Monitor.Exit(this);
                }
                else
                {
                  //If input value was inValid then must be back to last Value
                      string text = "Only number (0 -> 255)";
                      string caption = "Time sched. step";
                      DialogResult result = MessageBox.Show(text,caption,MessageBoxButtons.OK);
                      Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
                }
          } 
            
        }
               
         catch (Exception)
                {
                      string text = "Only number (0 -> 255)";
                      string caption = "Time sched. step";  
                      DialogResult result = MessageBox.Show(text,caption,MessageBoxButtons.OK);
                      Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
                }
        }

       /// <summary>
       /// Leave counterpart of the time sched. step Return handler.
       /// </summary>
       private void Tb_ControllerSettings_TimeSchedStep_Leave(object sender, System.EventArgs e)
       {
         try {
              if (Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255 & Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0)
              {
                //Multithread sinchronization input
                  Monitor.Enter(this);
                  // Rounding comes before the shift: 200.5 rounds to even, giving 200, and the
                  // shift gives 0xC800.
                  ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
                  SetMaskValue(0xFF00, value, 38);
                  //Stores last input value
                  lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
                  //Multithread release of synchronization input
                  Monitor.Exit(this);
                }
              else
                {
                  //If input value was inValid then must be back to last Value
                      string text = "Only number (0 -> 255)";
                      string caption = "Time sched. step";
                      DialogResult result = MessageBox.Show(text,caption,MessageBoxButtons.OK);
                      Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
                }
          } 
            
         catch (Exception)
                {
                      string text = "Only number (0 -> 255)";
                      string caption = "Time sched. step";
                      DialogResult result = MessageBox.Show(text,caption,MessageBoxButtons.OK);
                      Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
                }
       }

      /// <summary>
      /// Saves the edit return time text as the box gains focus.
      /// </summary>
      private void Tb_ControllerSettings_EditReturnTime_Enter(object sender, System.EventArgs e)
      {
         lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
    }

      /// <summary>
      /// Return handler for edit return time. The whole number is shifted into the high byte and
      /// written with mask 0xFF00 to address 41, so 30 becomes 0x1E00.
      /// </summary>
      private void Tb_ControllerSettings_EditReturnTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
      {
        try {
         // The range test below uses ^, which is true only when exactly one side holds. For 100 it
         // is true ^ false, so 100 is accepted. For 0 or -5 both sides are true, so they are
         // rejected, and for 300 both are false, so it is rejected too. The accepted range is
         // above 0 up to 255.
         if (e.KeyCode == System.Windows.Forms.Keys.Return)
         {
              // Computes a value limit of a controller
              if (Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255 ^ Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 0)
              {
                // Route from MMI panel to a controller
                  ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text)) << 8);
                //Multithread sinchronization input
                  Monitor.Enter(this);
                      //Write value to the given address record
                      SetMaskValue(0xFF00, value, 41);
                      //Stores last input value
                      lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
                //Multithread release of synchronization input
                      Monitor.Exit(this);
                }
                else
                {
                  //If input value was inValid then must be back to last Value
                      string text = "Only number (0 -> 255)";
                      string caption = "Edit return time";
                      DialogResult result = MessageBox.Show(text,caption,MessageBoxButtons.OK);
                      Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
                }
          } 
            
        }
               
         catch (Exception)
                {
                      string text = "Only number (0 -> 255)";
                      string caption = "Edit return time"; 
                      DialogResult result = MessageBox.Show(text,caption,MessageBoxButtons.OK);
                      Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
                }
        }

      /// <summary>
      /// Leave counterpart of the edit return time Return handler, with the same test and address.
      /// </summary>
      private void Tb_ControllerSettings_EditReturnTime_Leave(object sender, System.EventArgs e)
      {
         try {
              // Same exclusive-or test. 0.4 passes, since it is above 0 and not above 255, and
              // then rounds to 0 before the shift.
              if (Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255 ^ Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 0)
              {
                //Multithread sinchronization input
                  Monitor.Enter(this);
                  ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text)) << 8);
                  SetMaskValue(0xFF00, value, 41);
                  //Stores last input value
                  lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
                  //Multithread release of synchronization input
                  Monitor.Exit(this);
                }
              else
                {
                  //If input value was inValid then must be back to last Value
                      string text = "Only number (0 -> 255)";
                      string caption = "Edit return time";
                      DialogResult result = MessageBox.Show(text,caption,MessageBoxButtons.OK);
                      Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
                }
          } 
            
         catch (Exception)
                {
                      string text = "Only number (0 -> 255)";
                      string caption = "Edit return time";
                      DialogResult result = MessageBox.Show(text,caption,MessageBoxButtons.OK);
                      Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
                }
       }
      /// <summary>
      /// Saves the temperature step text as the box gains focus.
      /// </summary>
      private void Tb_ControllerSettings_TemperatureStep_Enter(object sender, System.EventArgs e)
      {
         lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
       }

    /// <summary>
    /// Return handler for temperature step. It accepts 0 to 2.55, multiplies by 100 and writes the
    /// result to the low byte of address 38 with mask 0x00FF; no shift is needed. For example, 1.25
    /// gives 125.
    /// </summary>
    private void Tb_ControllerSettings_TemperatureStep_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
        try {
         if (e.KeyCode == System.Windows.Forms.Keys.Return)
         {
              // Computes a value limit of a controller
              if (Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) <= 2.55 & Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) >= 0)
              {
                //Multithread sinchronization input
                  Monitor.Enter(this);
                // Route from MMI panel to a controller
                  ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) * 100));
                  //Write value to the given address record
                  SetMaskValue(0x00FF, value, 38);
                  //Stores last input value
                  lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
                //Multithread release of synchronization input
                  Monitor.Exit(this);
                }
                else
                {
                  //If input value was /= Invalid value then must be back to a last Value
                      string text = "Only number (0 -> 2,55)";
                      string caption = "Only number (0 -> 2,55)";
                      DialogResult result = MessageBox.Show(text,caption,MessageBoxButtons.OK);
                      Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
                }
          } 
            
        }
               
         catch (Exception)
                {
                      
                      string text = "Only number (0 -> 2,55)";
                      string caption = "Only number (0 -> 2,55)";
                      DialogResult result = MessageBox.Show(text,caption,MessageBoxButtons.OK);
                      Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
                }
        }

    /// <summary>
    /// Leave counterpart of the temperature step Return handler, sharing address 38 with time
    /// sched. step.
    /// </summary>
    private void Tb_ControllerSettings_TemperatureStep_Leave(object sender, System.EventArgs e)
    {
        try {
              if (Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) <= 2.55 & Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) >= 0)
              {
                //Multithread sinchronization input
                  Monitor.Enter(this);
                  // 2.55 * 100 is slightly under 255 in binary floating point, and Convert.ToInt64
                  // rounds it to 255. A truncating cast would give 254.
                  ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) * 100));
                  SetMaskValue(0x00FF, value, 38);
                  lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
                  Monitor.Exit(this);
                }
              else
                {
                  string text = "Only number (0 -> 2,55)";
                  string caption ="Only number (0 -> 2,55)";
                  DialogResult result = MessageBox.Show(text,caption,MessageBoxButtons.OK);
                   
                  Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
                }
          } 
        
         catch (Exception)
          {
            string text = "Only number (0 -> 2,55)";
            string caption ="Only number (0 -> 2,55)";
            DialogResult result = MessageBox.Show(text,caption,MessageBoxButtons.OK);      
            Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
          }
       }

    /// <summary>
    /// Saves the temperature sensor correction text as the box gains focus.
    /// </summary>
    private void Tb_ControllerSettings_TempSensorCorr_Enter(object sender, System.EventArgs e)
    {
        lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
     }

  /// <summary>
  /// Return handler for temperature sensor correction. The value is signed: it is multiplied by 100
  /// and written as a full word with mask 0xFFFF to address 36. For example, -12.34 gives -1234 and
  /// 199.99 gives 19999.
  /// </summary>
  private void Tb_ControllerSettings_TempSensorCorr_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
  {
        try {
           // The exclusive-or test below accepts a value that is at most 199.99 but not at most
           // -200. 50 and -199.99 pass; -200 makes both sides true and 200 makes both false, so
           // both fail. The range is above -200 up to 199.99.
           if (e.KeyCode == System.Windows.Forms.Keys.Return)
           {
              // Computes a value limit of a controller
              if (Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= 199.99 ^ Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= -200)
              {
                //Multithread sinchronization input
                  Monitor.Enter(this);
                  long value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) * 100);
                  SetMaskValue(0xFFFF, value, 36);
                  lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
                //Multithread release of synchronization input
                  Monitor.Exit(this);
                }
              else
                {
                  //If input value was /= Invalid value then must be back to a last Value
                      string text = "Only number (-199,99 -> +199,99)";
                      string caption = "Only number (-199,99 -> +199,99)";
                      DialogResult result = MessageBox.Show(text,caption,MessageBoxButtons.OK);
                      Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
                }
          } 
            
        }
                  
         catch (Exception)
                {
                      string text = "Only number (-199,99 -> +199,99)";
                      string caption = "Only number (-199,99 -> +199,99)";
                      DialogResult result = MessageBox.Show(text,caption,MessageBoxButtons.OK);
                      Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
                }
      }

    /// <summary>
    /// Leave counterpart of the sensor correction Return handler, with the same test and address.
    /// </summary>
    private void Tb_ControllerSettings_TempSensorCorr_Leave(object sender, System.EventArgs e)
    {
           try {
              if (Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= 199.99 ^ Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= -200)
              {
                //Multithread sinchronization input
                  Monitor.Enter(this);
                  // The scaled value is rounded to even, so 0.125 becomes 12.5 and is written as
                  // 12.
                  long value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) * 100);
                  SetMaskValue(0xFFFF, value, 36);
                  lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
                //Multithread release of synchronization input
                  Monitor.Exit(this);
                }
              else
                {
                  //If input value was /= Invalid value then must be back to a last Value
                      string text = "Only number (-199,99 -> +199,99)";
                      string caption = "Only number (-199,99 -> +199,99)";
                      DialogResult result = MessageBox.Show(text,caption,MessageBoxButtons.OK);
                      Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
                }
          } 
            
         catch (Exception)
                {
                      string text = "Only number (-199,99 -> +199,99)";
                      string caption = "Only number (-199,99 -> +199,99)";
                      DialogResult result = MessageBox.Show(text,caption,MessageBoxButtons.OK);
                      Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
                }
    }
    /// <summary>
    /// Saves the number of slave text as the box gains focus.
    /// </summary>
    private void Tb_ControllerSettings_NumberOfSlave_Enter(object sender, System.EventArgs e)
    {
    lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
    }

    private void Tb_ControllerSettings_NumberOfSlave_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
        try {
         if (e.KeyCode == System.Windows.Forms.Keys.Return)
         {
              // Computes a value limit of a controller
              if (Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) <= 255 & Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) >= 0)
              {
                //Multithread sinchronization input
                Monitor.Enter(this);
                // The write here sits in try/finally, so Monitor.Exit runs even when the
                // conversion or SetMaskValue throws. The exception then reaches the outer catch
                // with the lock already released.
                try
                {

                // Route from MMI panel to a controller
                ushort value = (ushort)(Convert.ToInt64(Tb_ControllerSettings_NumberOfSlave.Text) << 8);

                //Write value to the given address record
                SetMaskValue(0xFF00, value, 28);
                //Stores last input value
                lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;

                //Multithread release of synchronization input
                }
                finally
                {
                Monitor.Exit(this);
                }
                }
                else
                {
                  //If input value was inValid then must be back to last Value
                      string text = "Only number (0 -> 255)";
                      string caption = "Number of slave";
                      DialogResult result = MessageBox.Show(text,caption,MessageBoxButtons.OK);
                      Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
                }
          } 
            
        }
                  
         catch (Exception)
                {
                      string text = "Only number (0 -> 255)";
                      string caption = "Number of slave";
                      DialogResult result = MessageBox.Show(text,caption,MessageBoxButtons.OK);
                      Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
                }
      }

    /// <summary>
    /// Leave counterpart of the number of slave Return handler, with the same whole-number
    /// conversion and the same try/finally around the write.
    /// </summary>
    private void Tb_ControllerSettings_NumberOfSlave_Leave(object sender, System.EventArgs e)
    {
       try {
              if (Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) <= 255 & Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) >= 0)
              {
                //Multithread sinchronization input
                Monitor.Enter(this);
                try
                {
                // Integer parsing of the raw text means 7.0 or 3.5 fail here even though they
                // passed the range check.
                ushort value = (ushort)(Convert.ToInt64(Tb_ControllerSettings_NumberOfSlave.Text) << 8);
                SetMaskValue(0xFF00, value, 28);
                //Stores last input value
                lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
                //Multithread release of synchronization input
                }
                finally
                {
                Monitor.Exit(this);
                }
                }
              else
                {
                  //If input value was invalid then must be back to a last Value
                      string text = "Only number (0 -> 255)";
                      string caption = "Number of slave";
                      DialogResult result = MessageBox.Show(text,caption,MessageBoxButtons.OK);
                      Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
                }
          } 
            
         catch (Exception)
                {
                      string text = "Only number (0 -> 255)";
                      string caption = "Number of slave";
                      DialogResult result = MessageBox.Show(text,caption,MessageBoxButtons.OK);
                      Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
                }
    }
#endregion ProcessingOfControlsFor "service settings"
#region ProcessingOfControlsFor "Temperature"

  /// <summary>
  /// Saves the temperature correction text as the box gains focus.
  /// </summary>
  private void Tb_Temperature_SetTempCorrection_Enter(object sender, System.EventArgs e)
  {
    lastvalue = Tb_Temperature_SetTempCorrection.Text;
}
    
       private void Tb_Temperature_SetTempCorrection_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
       {
          try {
              // The test below is x <= max ^ x < min. With min -5 and max 5: 3 and -5 give true ^
              // false and pass, -6 gives true ^ true and fails, and 6 gives false ^ false and
              // fails. The range is min to max inclusive whenever min is not above max.
              if (e.KeyCode == System.Windows.Forms.Keys.Return)
              {
                // Computes a value limit of a controller       
                if (Convert.ToDouble(
                Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr) ^ Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) < Convert.ToDouble(valueminreltempcorr))
              {
                //Multithread sinchronization input
                      Monitor.Enter(this);
                      long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text)*100);
                      SetMaskValue(0xFFFF, value, 11);
                      // The accepted text replaces lastvalue only after the write, so a later
                      // rejected entry reverts to this value.
                      lastvalue = Tb_Temperature_SetTempCorrection.Text;
                      Monitor.Exit(this);
                }
              else
                  {
                      // The message is built from the two limit fields, so it shows whatever range
                      // they hold when the entry is rejected.
                      string text = "Only number (" + valueminreltempcorr + " ->"+ valuemaxreltempcorr + ")";
                      string caption = "Value out of range";
                      DialogResult result = MessageBox.Show(text,caption,MessageBoxButtons.OK);
                       
                      Tb_Temperature_SetTempCorrection.Text = lastvalue;
                  }
    } 
            
        }
               
         catch (Exception)
          
                {
                      // A limit field that fails to convert also throws into this catch, and the
                      // message still shows the raw limit values.
                      string text = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                      string caption = "Value out of range";
                      DialogResult result = MessageBox.Show(text, caption, MessageBoxButtons.OK);
                      
                      Tb_Temperature_SetTempCorrection.Text = lastvalue;
                }
        }

       /// <summary>
       /// Leave counterpart of the temperature correction Return handler, with the same limits,
       /// scaling and address.
       /// </summary>
       private void Tb_Temperature_SetTempCorrection_Leave(object sender, System.EventArgs e)
       {
          try {
                if (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr) ^ Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) < Convert.ToDouble(valueminreltempcorr))
                  {
                    //Multithread sinchronization input
                      Monitor.Enter(this);
                      long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) * 100);
                      SetMaskValue(0xFFFF, value, 11);
                      // After a Return has already committed this text, leaving the box writes the
                      // same value to address 11 again.
                      lastvalue = Tb_Temperature_SetTempCorrection.Text;
                      Monitor.Exit(this);
                   }
                  else
                      {
                      string text = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                      String caption = "Value out of range";
                      DialogResult result = MessageBox.Show(text,caption,MessageBoxButtons.OK);
                       
                      Tb_Temperature_SetTempCorrection.Text = lastvalue;
                  }
    } 
            
        
        
         catch (Exception)
          
                {
                     string text = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                     String caption = "Value out of range";
                      DialogResult result = MessageBox.Show(text,caption,MessageBoxButtons.OK);
                      
                      Tb_Temperature_SetTempCorrection.Text = lastvalue;
                }
                
        }

       /// <summary>
       /// Records the day heating temperature text in lastvalue as that box gains focus, replacing
       /// whatever another box stored there.
       /// </summary>
       private void Tb_Temperature_SetDayHeatingTemp_Enter(object sender, System.EventArgs e)
       {
         lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
         }
#endregion ProcessingOfControlsFor "Temperature"
    }
}
