/*
 * Reads controller settings from the device into the regulator tab, runs the right loader when a
 * tab is selected, sends single-bit relay commands from the output buttons, and checks and writes
 * temperature setpoints typed on the temperature page. Reading works block by block:
 * CreateAndRegisterVariables100 picks a register range, mDriver.UpdateItem refreshes it, and
 * m100Variables is then read by index. The raw values are bit flags, scaled integers or byte
 * pairs, and each is unpacked into its control. Every setpoint box shares the lastvalue field:
 * Enter stores the current text, then Return or Leave parses, range-checks, scales by 100 and
 * writes, and puts lastvalue back when the text is rejected. Each write runs while holding the
 * monitor on the form instance.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.Data;

namespace Caldelio
{
   public partial class FormUC200_fw_11002 : Form
   {
      /// <summary>
      /// Loads the regulator tab from three register blocks: 4 registers from 25, 8 from 36 and 1
      /// from 42. It decodes flag words, scaled integers and packed byte pairs into the tab's
      /// controls.
      /// </summary>
      private void regulatorsett()
      {

         // Block of 4 registers starting at 25. The status from every read lands in the same local;
         // a failed first read shows "Read error!" and leaves the controls as they are.
         CreateAndRegisterVariables100(25, 4);
         // The refresh comes after the registration and before any GetInt64, so the values read
         // below belong to the block just registered.
         mDriver.UpdateItem(mStatusItem);
         RuntimeValueAttributes status;
         long kod = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out status);
         // Only the TransmissionError bit of the quality is tested; other quality bits let the
         // decoding go on.
         if ((status.Quality & ValueQuality.TransmissionError) == ValueQuality.TransmissionError)
         {
            MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
            return;
         }

         // Register 25 is a flag word, and each tested bit picks one of two controls, so one of
         // each pair is set either way. Example: kod 0x0013 selects Residential, Absolute
         // correction and valve exercise on, and the 0x0020, 0x0040 and 0x0080 tests take their
         // else branches.
         if ((kod & 0x0001) > 0)
         {
            RbPmResidential.Checked = true;
         }
         else
         {
            Rb_ControllerSettings_PresenceMode_Hotel.Checked = true;
         }

         if ((kod & 0x0002) > 0)
         {
            Rb_ControllerSettings_TempCorr_Absolute.Checked = true;
         }
         else
         {
            RbTcRelative.Checked = true;
         }

         if ((kod & 0x0010) > 0)
         {
            Rb_ControllerSettings_ValveExcercise_ON.Checked = true;
         }
         else
         {
            RbValveExcerciseOff.Checked = true;
         }

         // This bit drives a single checkbox. When 0x0020 is clear, the checkbox is cleared.
         if ((kod & 0x0020) > 0)
         {
            Chb_ControllerSettings_Valvepolarity_NO.Checked = true;
         }
         else
         {
            Chb_ControllerSettings_Valvepolarity_NO.Checked = false;
         }

         if ((kod & 0x0040) > 0)
         {
            Rb_ControllerSettings_ResetTempCorrection_Enable.Checked = true;
         }
         else
         {
            ResetTempCorrectionDisable.Checked = true;
         }

         if ((kod & 0x0080) > 0)
         {
            // When bit 0x0080 is set, Chb_ControllerSettings_RegulationType_PI is checked; when it
            // is clear, RegulationTypePI is checked.
            Chb_ControllerSettings_RegulationType_PI.Checked = true;
         }
         else
         {
            RegulationTypePI.Checked = true;
         }

         // Pasmo P
         kod = ((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.Value, out status);

         // Register 26 is held in tenths, and the division is done in double so the fraction is
         // kept: raw 25 becomes 2.5 and shows with one decimal.
         Double pband = Convert.ToDouble(kod) / 10;
         Tb_ControllerSettings_Pband.Text = String.Format("{0:F1}", pband);


         // nastaveni I
         kod = ((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.Value, out status);

         // Register 27 is shown as the raw integer, with no scaling.
         Tb_ControllerSettings_Iconst.Text = String.Format("{0:F0}", kod);

         // Register 28 is a second flag word. Only bits 0x0010 and 0x0020 are decoded, and each
         // chooses between an Enable and a Disable control.
         kod = ((CommunicationVariable)m100Variables[3]).GetInt64(ValueSelection.Value, out status);

         if ((kod & 0x0010) > 0)
         {
            Chb_ControllerSettings_HeatOnly_Enable.Checked = true;
         }
         else
         {
            Chb_ControllerSettings_HeatOnly_Disable.Checked = true;
         }

         if ((kod & 0x0020) > 0)
         {
            Chb_ControllerSettings_CoolOnly_Enable.Checked = true;
         }
         else
         {
            Chb_ControllerSettings_CoolOnly_Disable.Checked = true;
         }


         // Second block: 8 registers starting at 36, refreshed before reading. The indices used
         // below count from 0 within this block.
         CreateAndRegisterVariables100(36, 8);
         mDriver.UpdateItem(mStatusItem);

         // Controller settings
         // Temperature sensor correction
         kod = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out status);

         // Casting to Int16 keeps the low 16 bits and sign-extends them. A raw 0xFF9C becomes -100
         // and shows as -1.00; without the cast it would stay 65436.
         Int64 signedValue = (Int16)kod;

         Double tscorr = Convert.ToDouble(signedValue) / 100;

         Tb_ControllerSettings_TempSensCorr.Text = String.Format("{0:F2}", tscorr);


         // Temperature sensor Step
         kod = ((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.Value, out status);

         // Index 2 packs two bytes: the low byte is the temperature step in hundredths, and the
         // high byte is the schedule step in whole units. Example: 0x0532 gives 0x32 = 50, shown
         // as 0.50, and 0x05 = 5, shown as 5.
         Double tstep = Convert.ToDouble(kod & 0x00FF) / 100;

         Tb_ControllerSettings_TempStep.Text = String.Format("{0:F2}", tstep);


         // Time Schedule step

         Double tschedstep = Convert.ToDouble((kod & 0xFF00) >> 8);

         Tb_ControllerSettings_TimeSchedStep.Text = String.Format("{0:F0}", tschedstep);


         // SHOWINFO
         kod = ((CommunicationVariable)m100Variables[4]).GetInt64(ValueSelection.Value, out status);

         // All three show-mode boxes are cleared first, so each one ends up matching its own bit.
         // Bits 0x0001, 0x0002 and 0x0004 then set them independently.
         Chb_ControllerSettings_Showmode_Temp.Checked = false;
         Chb_ControllerSettings_Showmode_OutTemp.Checked = false;
         Chb_ControllerSettings_Showmode_Time.Checked = false;

         if ((kod & 0x0001) > 0)
         {
            Chb_ControllerSettings_Showmode_Temp.Checked = true;
         }

         if ((kod & 0x0002) > 0)
         {
            Chb_ControllerSettings_Showmode_OutTemp.Checked = true;
         }

         if ((kod & 0x0004) > 0)
         {
            Chb_ControllerSettings_Showmode_Time.Checked = true;
         }


         kod = ((CommunicationVariable)m100Variables[5]).GetInt64(ValueSelection.Value, out status);


         // Index 5 packs the show time in tenths in the low byte and the edit return time in whole
         // units in the high byte. Raw 0x1E0F gives 15, shown as 1.5, and 30, shown as 30.
         Double showtime = Convert.ToDouble(kod & 0x00FF) / 10;

         Tb_ControllerSettings_Showtime.Text = String.Format("{0:F1}", showtime);


         Double returntime = (Convert.ToDouble((kod & 0xFF00) >> 8));

         Tb_ControllerSettings_EditReturnTime.Text = String.Format("{0:F0}", returntime);


         kod = ((CommunicationVariable)m100Variables[6]).GetInt64(ValueSelection.Value, out status);

         // Only the low byte is compared. A value of 0 shows "None", 1 shows "Presence", and any
         // other value leaves the combo box text as it was.
         if ((kod & 0x00FF) == 0)
         {
            Cb_ControllerSettings_QuickEditMode.Text = "None";
         }

         if ((kod & 0x00FF) == 1)
         {
            Cb_ControllerSettings_QuickEditMode.Text = "Presence";
         }

         // Long push
         kod = ((CommunicationVariable)m100Variables[7]).GetInt64(ValueSelection.Value, out status);


         // Index 7 holds both push times in tenths: long push in the low byte and super long push
         // in the high byte. Raw 0x3214 gives 20, shown as 2.0, and 50, shown as 5.0.
         Double tblpushtime = Convert.ToDouble(kod & 0x00FF) / 10;

         Tb_ControllerSettings_TbLongPushTime.Text = String.Format("{0:F1}", tblpushtime);


         // Superlong push
         Double tbsuperpushtime = Convert.ToDouble((kod & 0xFF00) >> 8) / 10;

         Tb_ControllerSettings_SuperLongPushTime.Text = String.Format("{0:F1}", tbsuperpushtime);



         // A one-register block starting at 42, refreshed before its single read.
         CreateAndRegisterVariables100(42, 1);
         mDriver.UpdateItem(mStatusItem);

         // Controller settings
         // Tariffs           
         kod = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out status);
         // Only the high byte is used for the change-over period, and the low byte is dropped: raw
         // 0x0C00 shows 12.
         Double tariff = Convert.ToDouble((kod & 0xFF00) >> 8);

         Tb_ControllerSettings_ChangeOverPeriod.Text = String.Format("{0:F0}", tariff);

      }



      // switively nacita zalozku podla vyberu 
      private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
      {
         // Each index has its own if, and SelectedIndex holds one value, so at most one loader
         // runs per change. The temperature page (3) loads without touching allowwrite. Every
         // other page clears allowwrite for the length of its loader and sets it again afterward.
         if (tabControl1.SelectedIndex == 3)   //temperature
         {
            temperature();
         }

         if (tabControl1.SelectedIndex == 5)  //outputs
         {
            allowwrite = false;
            outputs();
            allowwrite = true;
         }

         if (tabControl1.SelectedIndex == 0)     // presence
         {
            allowwrite = false;
            // The presence page runs three loaders in this order before writes are allowed again.
            presencemode();
            allowedmodes();
            setmodes();
            allowwrite = true;
         }

         if (tabControl1.SelectedIndex == 2)     // regulators
         {
            allowwrite = false;
            // regulatorsett returns early on a read error, and that return still reaches the line
            // that sets allowwrite back to true.
            regulatorsett();
            allowwrite = true;
         }

         if (tabControl1.SelectedIndex == 6)    //serial port
         {
            allowwrite = false;
            serialport();
            allowwrite = true;
         }

         if (tabControl1.SelectedIndex == 4)   //inputs 
         {
            allowwrite = false;
            inputss();
            allowwrite = true;
         }

         if (tabControl1.SelectedIndex == 1)     //operations
         {
            allowwrite = false;
            allowedoperationsmodes();
            allowwrite = true;
         }


      }

      private void tabControl2_SelectedIndexChanged(object sender, EventArgs e)
      {
         // Same pattern for the inner tab control: index 0 reloads allowed modes and index 1
         // reloads set modes, each with allowwrite cleared while loading.
         if (tabControl2.SelectedIndex == 0)   // home - allowed modes
         {
            allowwrite = false;
            allowedmodes();
            allowwrite = true;
         }

         if (tabControl2.SelectedIndex == 1)   // other - set modes
         {
            allowwrite = false;
            setmodes();
            allowwrite = true;
         }
      }


      //vystupy
      private void btoutheat_Click(object sender, EventArgs e)
      {
         // Each output button passes its own single bit to SetRelayValue: heat 0x0001, cool
         // 0x0002, and the fan stages 0x0004, 0x0008 and 0x0010.
         SetRelayValue(0x0001);
      }

      private void btoutcool_Click(object sender, EventArgs e)
      {
         SetRelayValue(0x0002);
      }

      private void btoutfan1_Click(object sender, EventArgs e)
      {
         SetRelayValue(0x0004);
      }

      private void btoutfan2_Click(object sender, EventArgs e)
      {
         SetRelayValue(0x0008);
      }

      private void btoutfan3_Click(object sender, EventArgs e)
      {
         SetRelayValue(0x0010);
      }


      private void Tb_Temperature_SetTempCorrection_Enter(object sender, EventArgs e)
      {
         // lastvalue is one field shared by all setpoint boxes. Each Enter overwrites it with the
         // text of the box gaining focus, and a rejected entry is restored to that text.
         lastvalue = Tb_Temperature_SetTempCorrection.Text;
      }

      private void Tb_Temperature_SetTempCorrection_KeyDown(object sender, KeyEventArgs e)
      {
         try
         {
            // Only Return triggers the check; other keys pass through untouched.
            if (e.KeyCode == Keys.Return)
            {
               if (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= (Convert.ToDouble(valuemaxreltempcorr)) & (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) >= (Convert.ToDouble(valueminreltempcorr))))
               {
                  // The write and the lastvalue update run while holding the monitor on the form
                  // instance.
                  Monitor.Enter(this);
                  // The value is scaled to hundredths and rounded by Convert.ToInt16 to nearest,
                  // ties to even: "-1.25" becomes -125. A result outside the Int16 range throws
                  // OverflowException, which the catch below handles.
                  shortvalue = Convert.ToInt16((Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text)) * 100);

                  // The signed hundredths value goes to register 11. lastvalue is set after the
                  // write call, so the accepted text becomes the new restore point.
                  SetValue(shortvalue, 11);
                  lastvalue = Tb_Temperature_SetTempCorrection.Text;
                  Monitor.Exit(this);
               }
               else
               {
                  // The message shows the current bounds. The box is then reset to lastvalue, and
                  // nothing is written.
                  String message = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                  String title = "Value out of range";
                  MessageBoxButtons buttons = MessageBoxButtons.OK;

                  DialogResult result = MessageBox.Show(message, title, buttons);
                  Tb_Temperature_SetTempCorrection.Text = lastvalue;
               }
            }
         }
         catch (Exception)
         {
            // Any exception in the block, whether from parsing, conversion or the write, shows the
            // same range message and restores the previous text.
            String message = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
            String title = "Value out of range";
            MessageBoxButtons buttons = MessageBoxButtons.OK;

            DialogResult result = MessageBox.Show(message, title, buttons);
            Tb_Temperature_SetTempCorrection.Text = lastvalue;
         }

      }

      /// <summary>
      /// Leave repeats the Return path without the key check, so a value confirmed with Return is
      /// checked and written again when focus moves away.
      /// </summary>
      private void Tb_Temperature_SetTempCorrection_Leave(object sender, EventArgs e)
      {

         try
         {
            if (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= (Convert.ToDouble(valuemaxreltempcorr)) & (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) >= (Convert.ToDouble(valueminreltempcorr))))
            {
               Monitor.Enter(this);
               shortvalue = Convert.ToInt16((Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text)) * 100);

               SetValue(shortvalue, 11);

               lastvalue = Tb_Temperature_SetTempCorrection.Text;
               Monitor.Exit(this);
            }
            else
            {
               String message = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
               String title = "Value out of range";
               MessageBoxButtons buttons = MessageBoxButtons.OK;

               DialogResult result = MessageBox.Show(message, title, buttons);
               Tb_Temperature_SetTempCorrection.Text = lastvalue;
            }
         }
         catch (Exception)
         {
            String message = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
            String title = "Value out of range";
            MessageBoxButtons buttons = MessageBoxButtons.OK;

            DialogResult result = MessageBox.Show(message, title, buttons);
            Tb_Temperature_SetTempCorrection.Text = lastvalue;
         }

      }

      /// <summary>
      /// Day heating setpoint: the Return handler, written to register 14.
      /// </summary>
      private void TbSetDayHeatingTemp_KeyDown(object sender, KeyEventArgs e)
      {
         try
         {
            if (e.KeyCode == Keys.Return)
            {
               // The XOR accepts a value only when exactly one comparison is true, that is -200 <
               // x <= 199.99. For example, 21.5 passes (true ^ false), -200 fails (true ^ true)
               // and 250 fails (false ^ false).
               if ((Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= (199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200)))
               {
                  Monitor.Enter(this);
                  // The value is stored in hundredths as a long, rounded to nearest, ties to even:
                  // "21.5" becomes 2150 and "-5.5" becomes -550.
                  long intvalue = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text)) * 100);

                  // SetMaskValue writes the value under mask 0xFFFF to register 14.
                  SetMaskValue(0xFFFF, intvalue, 14);
                  lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
                  Monitor.Exit(this);
               }
               else
               {
                  // The same text serves as both the message and the title of the box.
                  String message = "Only number (-199,99 -> +199,99)";
                  String title = "Only number (-199,99 -> +199,99)";
                  MessageBoxButtons buttons = MessageBoxButtons.OK;

                  DialogResult result = MessageBox.Show(message, title, buttons);
                  Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
               }
            }
         }
         catch (Exception)
         {
            // A parse failure or an exception from the write shows the same message and restores
            // lastvalue.
            String message = "Only number (-199,99 -> +199,99)";
            String title = "Only number (-199,99 -> +199,99)";
            MessageBoxButtons buttons = MessageBoxButtons.OK;

            DialogResult result = MessageBox.Show(message, title, buttons);
            Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
         }
      }

      /// <summary>
      /// The Leave version applies the same XOR range test, scaling and register 14 write as the
      /// Return handler.
      /// </summary>
      private void TbSetDayHeatingTemp_Leave(object sender, EventArgs e)
      {
         try
         {
            if (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= (199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200))
            {
               Monitor.Enter(this);
               long intvalue = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text)) * 100);

               SetMaskValue(0xFFFF, intvalue, 14);
               lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
               Monitor.Exit(this);
            }
            else
            {
               String message = "Only number (-199,99 -> +199,99)";
               String title = "Only number (-199,99 -> +199,99)";
               MessageBoxButtons buttons = MessageBoxButtons.OK;

               DialogResult result = MessageBox.Show(message, title, buttons);
               Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
            }
         }
         catch (Exception)
         {
            String message = "Only number (-199,99 -> +199,99)";
            String title = "Only number (-199,99 -> +199,99)";
            MessageBoxButtons buttons = MessageBoxButtons.OK;

            DialogResult result = MessageBox.Show(message, title, buttons);
            Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
         }
      }

      /// <summary>
      /// Stores the day heating text so a rejected edit can be put back.
      /// </summary>
      private void TbSetDayHeatingTemp_Enter(object sender, EventArgs e)
      {
         lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
      }

      /// <summary>
      /// Night heating setpoint: same range test and hundredths scaling as day heating, written to
      /// register 15.
      /// </summary>
      private void TbSetNightHeatingTemp_KeyDown(object sender, KeyEventArgs e)
      {
         try
         {
            if (e.KeyCode == Keys.Return)
            {
               if ((Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= (199.99) ^ (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200)))
               {
                  Monitor.Enter(this);
                  long intvalue = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text)) * 100);

                  SetMaskValue(0xFFFF, intvalue, 15);

                  lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
                  Monitor.Exit(this);
               }
               else
               {
                  String message = "Only number (-199,99 -> +199,99)";
                  String title = "Only number (-199,99 -> +199,99)";
                  MessageBoxButtons buttons = MessageBoxButtons.OK;

                  DialogResult result = MessageBox.Show(message, title, buttons);
                  Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
               }
            }
         }
         catch (Exception)
         {
            String message = "Only number (-199,99 -> +199,99)";
            String title = "Only number (-199,99 -> +199,99)";
            MessageBoxButtons buttons = MessageBoxButtons.OK;

            DialogResult result = MessageBox.Show(message, title, buttons);
            Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
         }
      }

      /// <summary>
      /// Leave path for night heating, with the same check and the register 15 write.
      /// </summary>
      private void TbSetNightHeatingTemp_Leave(object sender, EventArgs e)
      {
         try
         {
            if (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= (199.99) ^ (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200))
            {
               Monitor.Enter(this);
               long intvalue = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text)) * 100);

               SetMaskValue(0xFFFF, intvalue, 15);

               lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
               Monitor.Exit(this);
            }
            else
            {
               String message = "Only number (-199,99 -> +199,99)";
               String title = "Only number (-199,99 -> +199,99)";
               MessageBoxButtons buttons = MessageBoxButtons.OK;

               DialogResult result = MessageBox.Show(message, title, buttons);
               Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
            }
         }
         catch (Exception)
         {
            String message = "Only number (-199,99 -> +199,99)";
            String title = "Only number (-199,99 -> +199,99)";
            MessageBoxButtons buttons = MessageBoxButtons.OK;

            DialogResult result = MessageBox.Show(message, title, buttons);
            Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
         }

      }

      /// <summary>
      /// Stores the night heating text as the restore point.
      /// </summary>
      private void TbSetNightHeatingTemp_Enter(object sender, EventArgs e)
      {
         lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
      }

      /// <summary>
      /// Depression heating setpoint: same range test and scaling, written to register 16.
      /// </summary>
      private void TbSetDepressionHeatingTemp_KeyDown(object sender, KeyEventArgs e)
      {
         try
         {
            if (e.KeyCode == Keys.Return)
            {
               if ((Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= (199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200)))
               {
                  Monitor.Enter(this);
                  long intvalue = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text)) * 100);

                  SetMaskValue(0xFFFF, intvalue, 16);

                  lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
                  Monitor.Exit(this);
               }
               else
               {
                  String message = "Only number (-199,99 -> +199,99)";
                  String title = "Only number (-199,99 -> +199,99)";
                  MessageBoxButtons buttons = MessageBoxButtons.OK;

                  DialogResult result = MessageBox.Show(message, title, buttons);
                  Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
               }
            }
         }
         catch (Exception)
         {
            String message = "Only number (-199,99 -> +199,99)";
            String title = "Only number (-199,99 -> +199,99)";
            MessageBoxButtons buttons = MessageBoxButtons.OK;

            DialogResult result = MessageBox.Show(message, title, buttons);
            Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
         }
      }

      /// <summary>
      /// Leave path for depression heating, with the same check and the register 16 write.
      /// </summary>
      private void TbSetDepressionHeatingTemp_Leave(object sender, EventArgs e)
      {
         try
         {
            if (Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= (199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200))
            {
               Monitor.Enter(this);
               long intvalue = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text)) * 100);

               SetMaskValue(0xFFFF, intvalue, 16);

               lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
               Monitor.Exit(this);
            }
            else
            {
               String message = "Only number (-199,99 -> +199,99)";
               String title = "Only number (-199,99 -> +199,99)";
               MessageBoxButtons buttons = MessageBoxButtons.OK;

               DialogResult result = MessageBox.Show(message, title, buttons);
               Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
            }
         }
         catch (Exception)
         {
            String message = "Only number (-199,99 -> +199,99)";
            String title = "Only number (-199,99 -> +199,99)";
            MessageBoxButtons buttons = MessageBoxButtons.OK;

            DialogResult result = MessageBox.Show(message, title, buttons);
            Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
         }
      }

      /// <summary>
      /// Stores the depression heating text as the restore point.
      /// </summary>
      private void TbSetDepressionHeatingTemp_Enter(object sender, EventArgs e)
      {
         lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
      }

      /// <summary>
      /// Day cooling setpoint: same range test and scaling, written to register 17.
      /// </summary>
      private void SetDayCoolingTemp_KeyDown(object sender, KeyEventArgs e)
      {
         try
         {
            if (e.KeyCode == Keys.Return)
            {
               if ((Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= (199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= -200)))
               {
                  Monitor.Enter(this);
                  long intvalue = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text)) * 100);

                  SetMaskValue(0xFFFF, intvalue, 17);

                  lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
                  Monitor.Exit(this);
               }
               else
               {
                  String message = "Only number (-199,99 -> +199,99)";
                  String title = "Only number (-199,99 -> +199,99)";
                  MessageBoxButtons buttons = MessageBoxButtons.OK;

                  DialogResult result = MessageBox.Show(message, title, buttons);
                  Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
               }
            }
         }
         catch (Exception)
         {
            String message = "Only number (-199,99 -> +199,99)";
            String title = "Only number (-199,99 -> +199,99)";
            MessageBoxButtons buttons = MessageBoxButtons.OK;

            DialogResult result = MessageBox.Show(message, title, buttons);
            Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
         }

      }

      /// <summary>
      /// Leave path for day cooling, with the same check and the register 17 write.
      /// </summary>
      private void SetDayCoolingTemp_Leave(object sender, EventArgs e)
      {
         try
         {
            if (Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= (199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= -200))
            {
               Monitor.Enter(this);
               long intvalue = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text)) * 100);

               SetMaskValue(0xFFFF, intvalue, 17);

               lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
               Monitor.Exit(this);
            }
            else
            {
               String message = "Only number (-199,99 -> +199,99)";
               String title = "Only number (-199,99 -> +199,99)";
               MessageBoxButtons buttons = MessageBoxButtons.OK;

               DialogResult result = MessageBox.Show(message, title, buttons);
               Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
            }
         }
         catch (Exception)
         {
            String message = "Only number (-199,99 -> +199,99)";
            String title = "Only number (-199,99 -> +199,99)";
            MessageBoxButtons buttons = MessageBoxButtons.OK;

            DialogResult result = MessageBox.Show(message, title, buttons);
            Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
         }
      }

      /// <summary>
      /// Stores the day cooling text as the restore point.
      /// </summary>
      private void SetDayCoolingTemp_Enter(object sender, EventArgs e)
      {
         lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
      }

      /// <summary>
      /// Night cooling setpoint: same range test and scaling, written to register 18.
      /// </summary>
      private void TbSetNightCoolingTemp_KeyDown(object sender, KeyEventArgs e)
      {
         try
         {
            if (e.KeyCode == Keys.Return)
            {
               if ((Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= (199.99) ^ (Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= -200)))
               {
                  Monitor.Enter(this);
                  long intvalue = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text)) * 100);

                  SetMaskValue(0xFFFF, intvalue, 18);

                  lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
                  Monitor.Exit(this);
               }
               else
               {
                  String message = "Only number (-199,99 -> +199,99)";
                  String title = "Only number (-199,99 -> +199,99)";
                  MessageBoxButtons buttons = MessageBoxButtons.OK;

                  DialogResult result = MessageBox.Show(message, title, buttons);
                  Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
               }
            }
         }
         catch (Exception)
         {
            String message = "Only number (-199,99 -> +199,99)";
            String title = "Only number (-199,99 -> +199,99)";
            MessageBoxButtons buttons = MessageBoxButtons.OK;

            DialogResult result = MessageBox.Show(message, title, buttons);
            Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
         }
      }

      /// <summary>
      /// Leave path for night cooling, with the same check and the register 18 write.
      /// </summary>
      private void TbSetNightCoolingTemp_Leave(object sender, EventArgs e)
      {
         try
         {
            if (Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= (199.99) ^ (Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= -200))
            {
               Monitor.Enter(this);
               long intvalue = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text)) * 100);

               SetMaskValue(0xFFFF, intvalue, 18);

               lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
               Monitor.Exit(this);
            }
            else
            {
               String message = "Only number (-199,99 -> +199,99)";
               String title = "Only number (-199,99 -> +199,99)";
               MessageBoxButtons buttons = MessageBoxButtons.OK;

               DialogResult result = MessageBox.Show(message, title, buttons);
               Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
            }
         }
         catch (Exception)
         {
            String message = "Only number (-199,99 -> +199,99)";
            String title = "Only number (-199,99 -> +199,99)";
            MessageBoxButtons buttons = MessageBoxButtons.OK;

            DialogResult result = MessageBox.Show(message, title, buttons);
            Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
         }
      }

      /// <summary>
      /// Stores the night cooling text as the restore point.
      /// </summary>
      private void TbSetNightCoolingTemp_Enter(object sender, EventArgs e)
      {
         lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
      }
   }
}
