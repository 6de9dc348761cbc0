/*
 * Event handlers for a Windows Forms window that turn operator input into masked writes. Text
 * boxes are parsed as numbers, range-checked, then scaled or shifted into a byte or a full 16-bit
 * value and passed to SetMaskValue with a mask, the value and a target number; checkboxes and a
 * radio button set or clear single bits. Targets 10 and 29 each carry a heating value in the low
 * byte (mask 0x00FF) and a cooling value in the high byte (mask 0xFF00), and the checkboxes use
 * bits 0x02, 0x04, 0x08 and 0x10 of target 9. One lastvalue field, shared by every box, keeps the
 * text captured on entering a box or on acceptance, and it is put back whenever input is rejected
 * or fails to parse. Checkbox and radio writes happen only while allowwrite is true. Numeric
 * writes run between Monitor.Enter and Monitor.Exit on the form, while single-bit writes do not;
 * SetValue is a separate path that writes straight through the driver.
 */
using System;
using System.Data;
using System.Windows.Forms;

using ESG.Graphs.Implementation;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

using tcp = ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using System.Drawing.Imaging;

namespace Caldelio
{
	public partial class Form_id_0509_fw_0113 : Form
	{
      /// <summary>
      /// uprava odesilanych dat manualni prepinani termoregulace
      /// </summary>
      private void Cb_Outputs_ManualOverHeat_Value_KeyDown(object sender, KeyEventArgs e)
      {
         try
         {
            // Only the Enter key triggers validation and the write; every other key passes
            // through, so normal typing is unaffected.
            if (e.KeyCode == Keys.Enter)
            {
               // The XOR is true only when the first test holds and the second fails, so accepted
               // text lies above -0.1 and at most 100. For example, 50 gives true ^ false = true;
               // 150 gives false ^ false and -5 gives true ^ true, so both are rejected. The value
               // -0.05 passes and rounds to 0.
               if (Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= 100 ^ Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= -0.1)
               {
                  // Locks on the form so the masked write and the lastvalue update run as one step
                  // against other code that locks on the same object.
                  System.Threading.Monitor.Enter(this);
                  // Convert.ToInt64 rounds to the nearest integer with ties to even, so 42.5
                  // becomes 42 and 42.6 becomes 43; any accepted value ends up in 0..100 and fits
                  // in the low byte.
                  UInt16 valueaa = (UInt16)Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text));
                  // Mask 255 (0x00FF) limits the change to the low byte of target 10, leaving the
                  // high byte that the cooling handlers fill as it was; a value of 42 goes out as
                  // 0x002A.
                  this.SetMaskValue(255, valueaa, 10);
                  // Storing the accepted text lets a later rejected entry roll back to it rather
                  // than to older text.
                  lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
                  System.Threading.Monitor.Exit(this);
               }
               else
               {
                  // Out-of-range numbers are not clamped: the user sees the allowed range and the
                  // box returns to the text held in lastvalue.
                  DialogResult dialogResult = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                  Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
               }
            }
         }
         catch (Exception)
         {
            DialogResult dialogResult = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
            Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
         }
      }

      /// <summary>
      /// Runs the same range check and low-byte write as the Enter path, but when the box loses
      /// focus, so a number typed without pressing Enter is still sent.
      /// </summary>
      private void Cb_Outputs_ManualOverHeat_Value_Leave(object sender, EventArgs e)
      {
         try
         {
            if (Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= 100 ^ Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= -0.1)
            {
               System.Threading.Monitor.Enter(this);
               UInt16 valueaa = (UInt16)Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text));
               this.SetMaskValue(255, valueaa, 10);
               lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
               System.Threading.Monitor.Exit(this);
            }
            else
            {
               DialogResult dialogResult = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
               Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
            }
         }
         catch (Exception)
         {
            DialogResult dialogResult = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
            Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
         }
      }

      /// <summary>
      /// Captures the text present when the box gains focus so that invalid input typed afterwards
      /// can be rolled back. Because lastvalue is one field for all boxes, it holds whichever box
      /// was entered or accepted most recently.
      /// </summary>
      private void Cb_Outputs_ManualOverCool_Value_Enter(object sender, EventArgs e)
      {
         lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
      }

      private void Cb_Outputs_ManualOverCool_Value_KeyDown(object sender, KeyEventArgs e)
      {
         try
         {
            if (e.KeyCode == Keys.Enter)
            {
               if (Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= 100 ^ Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= -0.1)
               {
                  System.Threading.Monitor.Enter(this);
                  // Shifting left by 8 places the percentage in the high byte: 75 becomes 75 << 8
                  // = 19200 (0x4B00), and the maximum 100 gives 25600, which still fits in UInt16.
                  UInt16 valueaa = (UInt16)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text)) << 8);
                  // Mask 65280 (0xFF00) confines the write to the high byte of target 10, whose
                  // low byte carries the heating value, so the two can be set independently.
                  this.SetMaskValue(65280, valueaa, 10);
                  lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
                  System.Threading.Monitor.Exit(this);
               }
               else
               {
                  DialogResult dialogResult = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                  Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
               }
            }
         }
         catch (Exception)
         {
            DialogResult dialogResult = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
            Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
         }
      }

      private void Cb_Outputs_ManualOverCool_Value_Leave(object sender, EventArgs e)
      {
         try
         {
            // Focus-loss counterpart of the cooling KeyDown handler, with the same accepted range
            // above -0.1 up to 100 and the same high-byte write.
            if (Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= 100 ^ Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= -0.1)
            {
               System.Threading.Monitor.Enter(this);
               UInt16 valueaa = (UInt16)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text)) << 8);
               this.SetMaskValue(65280, valueaa, 10);
               lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
               System.Threading.Monitor.Exit(this);
            }
            else
            {
               DialogResult dialogResult = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
               Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
            }
         }
         catch (Exception)
         {
            DialogResult dialogResult = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
            Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
         }
      }

      /// <summary>
      /// The body is empty, so changing this checkbox sends nothing.
      /// </summary>
      private void Chb_Outputs_ManualOverHeat_CheckedChanged(object sender, EventArgs e)
      {

      }

      /// <summary>
      /// The body is empty, so changing this checkbox sends nothing.
      /// </summary>
      private void Chb_Outputs_ManualOverCool_CheckedChanged(object sender, EventArgs e)
      {

      }

      private void Chb_Outputs_Manual_DO1_CheckedChanged(object sender, EventArgs e)
      {
         // When allowwrite is false, the checkbox changes on screen only and nothing is written.
         if (allowwrite)
         {
            if (Chb_Outputs_Manual_DO1.Checked == true)
            {
               // Mask and value 2 set bit 0x02 of target 9 without touching its other bits.
               this.SetMaskValue(2, 2, 9);
               // Turning the output on also forces the heating percentage to 100. The box text is
               // updated first so that both the write below and lastvalue use "100", which is 0x64
               // in the low byte of target 10.
               Cb_Outputs_ManualOverHeat_Value.Text = "100";
               System.Threading.Monitor.Enter(this);
               UInt16 valueaa = (UInt16)Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text));
               this.SetMaskValue(255, valueaa, 10);
               lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
               System.Threading.Monitor.Exit(this);
            }
            else
            {
               // Unchecking clears only bit 0x02; the last heating percentage in the low byte of
               // target 10 stays as it was.
               this.SetMaskValue(2, 0, 9);
            }
         }

      }

      private void Chb_Outputs_Manual_DO2_CheckedChanged(object sender, EventArgs e)
      {
         if (allowwrite)
         {
            if (Chb_Outputs_Manual_DO2.Checked == true)
            {
               // Bit 0x04 of target 9 is set here and cleared with value 0 when the box is
               // unchecked.
               this.SetMaskValue(4, 4, 9);
               Cb_Outputs_ManualOverCool_Value.Text = "100";
               System.Threading.Monitor.Enter(this);
               // The forced 100 goes to the high byte: 100 << 8 = 25600 (0x6400) under mask
               // 0xFF00, leaving the heating low byte alone.
               UInt16 valueaa = (UInt16)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text)) << 8);
               this.SetMaskValue(65280, valueaa, 10);
               lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
               System.Threading.Monitor.Exit(this);
            }
            else
            {
               this.SetMaskValue(4, 0, 9);
            }
         }
      }

      /// <summary>
      /// Writes setvalue through the driver to the item prepared for adresa, but only after a
      /// quality check. If the item's quality carries the Uncertain flag, the user sees "Set
      /// error!" and nothing is written. The handlers in this file go through SetMaskValue instead
      /// and do not call this method.
      /// </summary>
      private void SetValue(short setvalue, int adresa)
      {
         // Prepares the variables for adresa before the driver update, read and write below use
         // mStatusItem and mStatus.
         CreateAndRegisterVariables(adresa);
         mDriver.UpdateItem(mStatusItem);
         RuntimeValueAttributes value_RuntimeValueAttributes;
         // The read supplies value_RuntimeValueAttributes, which the quality test uses and the
         // write below passes back.
         Int64 valueBeforwrite = mStatus.GetInt64(ValueSelection.Raw, out value_RuntimeValueAttributes, ValueTransformation.ApplyTransformation);
         
         // Quality is tested as a flag set: the result is true whenever all Uncertain bits are
         // present, whatever other flags accompany them.
         bool err = ((value_RuntimeValueAttributes.Quality & QualityValue.Uncertain) == QualityValue.Uncertain);
         if (err == true)
         {
            DialogResult dialogResult = MessageBox.Show("Set error!", "Set error!", MessageBoxButtons.OK);
         }
         else
         {
            // The new value goes into the Requested selection with the attributes just read, and
            // WriteItem then sends the item through the driver.
            mStatus.SetInt64Value(ValueSelection.Requested, setvalue, value_RuntimeValueAttributes, ValueTransformation.ApplyTransformation);
            mDriver.WriteItem(mStatusItem);
         }
      }

      private void Tb_ControllerSettings_FanStartDelay_KeyDown(object sender, KeyEventArgs e)
      {
         try
         {
            if (e.KeyCode == Keys.Enter)
            {
               // Same XOR range test with an upper limit of 2550, so accepted text lies above -0.1
               // and at most 2550.
               if (Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) <= 2550 ^ Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) <= -0.1)
               {
                  System.Threading.Monitor.Enter(this);
                  // The delay is divided by 10 before rounding so it fits one byte, then shifted
                  // into the high byte. For example, 1234 becomes 123.4, rounds to 123, and 123 <<
                  // 8 = 31488 (0x7B00); 2550 gives 255, the byte maximum. The stored delay
                  // therefore has a resolution of 10.
                  UInt16 valueaa = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) / 10) << 8);
                  // Only the high byte of target 40 changes; its low byte keeps whatever it held.
                  this.SetMaskValue(65280, valueaa, 40);
                  lastvalue = Tb_ControllerSettings_FanStartDelay.Text;
                  System.Threading.Monitor.Exit(this);
               }
               else
               {
                  DialogResult dialogResult = MessageBox.Show("Only number (0 -> 2550)", "Edit return time", MessageBoxButtons.OK);
                  Tb_ControllerSettings_FanStartDelay.Text = lastvalue;
               }
            }
         }
         catch (Exception)
         {
            DialogResult dialogResult = MessageBox.Show("Only number (0 -> 2550)", "Fan start delay", MessageBoxButtons.OK);
            Tb_ControllerSettings_FanStartDelay.Text = lastvalue;
         }
      }

      private void Tb_ControllerSettings_FanStartDelay_Enter(object sender, EventArgs e)
      {
         // Captures the delay text on focus so a rejected entry can be restored.
         lastvalue = Tb_ControllerSettings_FanStartDelay.Text;
      }

      private void Tb_ControllerSettings_FanStartDelay_Leave(object sender, EventArgs e)
      {
         try
         {
            // Repeats the Enter-key check and high-byte write on focus loss; 2550 is accepted and
            // 2551 is rejected.
            if (Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) <= 2550 ^ Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) <= -0.1)
            {
               System.Threading.Monitor.Enter(this);
               UInt16 valueaa = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) / 10) << 8);
               this.SetMaskValue(65280, valueaa, 40);

               lastvalue = Tb_ControllerSettings_FanStartDelay.Text;
               System.Threading.Monitor.Exit(this);
            }
            else
            {
               DialogResult dialogResult = MessageBox.Show("Only number (0 -> 2550)", "Edit return time", MessageBoxButtons.OK);
               Tb_ControllerSettings_FanStartDelay.Text = lastvalue;
            }
         }
         catch (Exception)
         {
            DialogResult dialogResult = MessageBox.Show("Only number (0 -> 2550)", "Fan start delay", MessageBoxButtons.OK);
            Tb_ControllerSettings_FanStartDelay.Text = lastvalue;
         }
      }

      private void Tb_ControllerSettings_PresenceOffDelay_KeyDown(object sender, KeyEventArgs e)
      {
         try
         {
            if (e.KeyCode == Keys.Enter)
            {
               // Unlike the XOR tests elsewhere, this is an inclusive 0..255 range. A value of
               // -0.05 is rejected here, while 254.6 passes and rounds to 255.
               if (Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text) <= 255 && Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text) >= 0)
               {
                  System.Threading.Monitor.Enter(this);
                  // There is no scaling: the whole number goes into the high byte, so 30 << 8 =
                  // 7680 (0x1E00) and 255 gives 0xFF00.
                  UInt16 valueaa = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text)) << 8);
                  // Mask 65280 leaves the low byte of target 37 as it was.
                  this.SetMaskValue(65280, valueaa, 37);
               
                  lastvalue = Tb_ControllerSettings_PresenceOffDelay.Text;
                  System.Threading.Monitor.Exit(this);
               }
               else
               {
                  DialogResult dialogResult = MessageBox.Show("Only number (0 -> 255)", "Presence off delay", MessageBoxButtons.OK);
                  Tb_ControllerSettings_PresenceOffDelay.Text = lastvalue;
               }
            }
         }
         catch (Exception)
         {
            DialogResult dialogResult = MessageBox.Show("Only number (0 -> 255)", "Presence off delay", MessageBoxButtons.OK);
            Tb_ControllerSettings_PresenceOffDelay.Text = lastvalue;
         }
      }

      private void Tb_ControllerSettings_PresenceOffDelay_Leave(object sender, EventArgs e)
      {
         try
         {
            // Same inclusive 0..255 check and high-byte write at target 37, run when focus leaves
            // the box.
            if (Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text) <= 255 && Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text) >= 0)
            {
               System.Threading.Monitor.Enter(this);
               UInt16 valueaa = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text)) << 8);
               this.SetMaskValue(65280, valueaa, 37);

               lastvalue = Tb_ControllerSettings_PresenceOffDelay.Text;
               System.Threading.Monitor.Exit(this);
            }
            else
            {
               DialogResult dialogResult = MessageBox.Show("Only number (0 -> 255)", "Presence off delay", MessageBoxButtons.OK);
               Tb_ControllerSettings_PresenceOffDelay.Text = lastvalue;
            }
         }
         catch (Exception)
         {
            DialogResult dialogResult = MessageBox.Show("Only number (0 -> 255)", "Presence off delay", MessageBoxButtons.OK);
            Tb_ControllerSettings_PresenceOffDelay.Text = lastvalue;
         }
      }

      private void Tb_ControllerSettings_PresenceOffDelay_Enter(object sender, EventArgs e)
      {
         // Captures the presence-off text on focus for rollback after a rejected entry.
         lastvalue = Tb_ControllerSettings_PresenceOffDelay.Text;
      }

      private void Rb_SettingsStates_InputLevel_Logical_CheckedChanged(object sender, EventArgs e)
      {
         if (allowwrite)
         {
            // Bit 0x40 of target 28 is cleared when the Logical option is checked and set
            // otherwise. CheckedChanged also fires when this button is unchecked, so choosing
            // another option in the group reaches the else branch and sets the bit.
            if (Rb_SettingsStates_InputLevel_Logical.Checked == true)
            {
               this.SetMaskValue(0x40, 0, 28);
            }
            else
            {
               this.SetMaskValue(0x40, 0x40, 28);
            }
         }
      }

      private void Cb_Outputs_Manual_DO1_Value_Enter(object sender, EventArgs e)
      {
         // Reads Cb_Outputs_ManualOverHeat_Value, and the KeyDown and Leave handlers of this group
         // validate and write that same box, so they act exactly like the ManualOverHeat handlers.
         lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
      }

      private void Cb_Outputs_Manual_DO1_Value_KeyDown(object sender, KeyEventArgs e)
      {
         try
         {
            if (e.KeyCode == Keys.Enter)
            {
               if (Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= 100 ^ Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= -0.1)
               {
                  System.Threading.Monitor.Enter(this);
                  // As an example, a value of 7.5 rounds to 8 (ties to even) and is written as
                  // 0x0008 under mask 0x00FF at target 10.
                  UInt16 valueaa = (UInt16)Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text));
                  this.SetMaskValue(255, valueaa, 10);
                  lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
                  System.Threading.Monitor.Exit(this);
               }
               else
               {
                  DialogResult dialogResult = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                  Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
               }
            }
         }
         catch (Exception)
         {
            DialogResult dialogResult = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
            Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
         }
      }

      private void Cb_Outputs_Manual_DO1_Value_Leave(object sender, EventArgs e)
      {
         try
         {
            // Focus-loss path writing the heating low byte of target 10 from the ManualOverHeat
            // box.
            if (Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= 100 ^ Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= -0.1)
            {
               System.Threading.Monitor.Enter(this);
               UInt16 valueaa = (UInt16)Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text));
               this.SetMaskValue(255, valueaa, 10);
               lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
               System.Threading.Monitor.Exit(this);
            }
            else
            {
               DialogResult dialogResult = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
               Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
            }
         }
         catch (Exception)
         {
            DialogResult dialogResult = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
            Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
         }
      }

      private void Cb_Outputs_Manual_DO2_Value_Enter(object sender, EventArgs e)
      {
         // The DO2 group works on Cb_Outputs_ManualOverCool_Value and writes its high byte at
         // target 10.
         lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
      }

      private void Cb_Outputs_Manual_DO2_Value_KeyDown(object sender, KeyEventArgs e)
      {
         try
         {
            if (e.KeyCode == Keys.Enter)
            {
               if (Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= 100 ^ Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= -0.1)
               {
                  System.Threading.Monitor.Enter(this);
                  // As an example, 3 becomes 3 << 8 = 768 (0x0300), so the heating low byte stays
                  // untouched.
                  UInt16 valueaa = (UInt16)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text)) << 8);
                  this.SetMaskValue(65280, valueaa, 10);
                  lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
                  System.Threading.Monitor.Exit(this);
               }
               else
               {
                  DialogResult dialogResult = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                  Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
               }
            }
         }
         catch (Exception)
         {
            DialogResult dialogResult = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
            Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
         }
      }

      private void Cb_Outputs_Manual_DO2_Value_Leave(object sender, EventArgs e)
      {
         try
         {
            // Focus-loss path of the DO2 group, with the same range and high-byte write.
            if (Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= 100 ^ Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= -0.1)
            {
               System.Threading.Monitor.Enter(this);
               UInt16 valueaa = (UInt16)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text)) << 8);
               this.SetMaskValue(65280, valueaa, 10);
               lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
               System.Threading.Monitor.Exit(this);
            }
            else
            {
               DialogResult dialogResult = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
               Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
            }
         }
         catch (Exception)
         {
            DialogResult dialogResult = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
            Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
         }
      }
      
      private void Tb_ControllerSettings_FanMinimum_Enter(object sender, EventArgs e)
      {
         // The FanMinimum handlers capture, validate and restore TbFanMinimum.
         lastvalue = TbFanMinimum.Text;
      }

      private void Tb_ControllerSettings_FanMinimum_KeyDown(object sender, KeyEventArgs e)
      {
         try
         {
            if (e.KeyCode == Keys.Enter)
            {
               // XOR range test with limit 10: accepted text lies above -0.1 and at most 10.
               if (Convert.ToDouble(TbFanMinimum.Text) <= 10 ^ Convert.ToDouble(TbFanMinimum.Text) <= -0.1)
               {
                  System.Threading.Monitor.Enter(this);
                  // Scaling by 100 stores two decimal places as an integer: 2.5 becomes 250 and 10
                  // becomes 1000, while finer digits are rounded away, so 2.345 gives 234 or 235
                  // depending on floating-point rounding.
                  Int64 valueaa = Convert.ToInt64(Convert.ToDouble(TbFanMinimum.Text) * 100);
                  // Mask 65535 covers all 16 bits of target 39, so the scaled value replaces it
                  // entirely instead of sharing it with another field.
                  this.SetMaskValue(65535, valueaa, 39);
                  lastvalue = TbFanMinimum.Text;
                  System.Threading.Monitor.Exit(this);
               }
               else
               {
                  DialogResult dialogResult = MessageBox.Show("Only number (0 -> 10)", "Only number (0 -> 10)", MessageBoxButtons.OK);
                  TbFanMinimum.Text = lastvalue;
               }
            }
         }
         catch (Exception)
         {
            DialogResult dialogResult = MessageBox.Show("Only number (0 -> 10)", "Only number (0 -> 10)", MessageBoxButtons.OK);
            TbFanMinimum.Text = lastvalue;
         }
      }

      private void Tb_ControllerSettings_FanMinimum_Leave(object sender, EventArgs e)
      {
         try
         {
            // Focus-loss counterpart with the same 0..10 scaling to hundredths.
            if (Convert.ToDouble(TbFanMinimum.Text) <= 10 ^ Convert.ToDouble(TbFanMinimum.Text) <= -0.1)
            {
               System.Threading.Monitor.Enter(this);
               Int64 valueaa = Convert.ToInt64(Convert.ToDouble(TbFanMinimum.Text) * 100);
               this.SetMaskValue(65535, valueaa, 39);
               lastvalue = TbFanMinimum.Text;
               System.Threading.Monitor.Exit(this);
            }
            else
            {
               DialogResult dialogResult = MessageBox.Show("Only number (0 -> 10)", "Only number (0 -> 10)", MessageBoxButtons.OK);
               TbFanMinimum.Text = lastvalue;
            }
         }
         catch (Exception)
         {
            DialogResult dialogResult = MessageBox.Show("Only number (0 -> 10)", "Only number (0 -> 10)", MessageBoxButtons.OK);
            TbFanMinimum.Text = lastvalue;
         }
      }

      private void Cb_Outputs_ManualDigitalHeat_Value_Leave(object sender, EventArgs e)
      {
          try
          {
              // Same check as the manual heating box, above -0.1 up to 100, but the low byte
              // written belongs to target 29.
              if (Convert.ToDouble(Cb_Outputs_ManualDigitalHeat_Value.Text) <= 100 ^ Convert.ToDouble(Cb_Outputs_ManualDigitalHeat_Value.Text) <= -0.1)
              {
                  System.Threading.Monitor.Enter(this);
                  UInt16 valueaa = (UInt16)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualDigitalHeat_Value.Text)));
                  // Mask 255 leaves the high byte of target 29, which the cooling digital output
                  // path writes, untouched.
                  this.SetMaskValue(255, valueaa, 29);
                  lastvalue = Cb_Outputs_ManualDigitalHeat_Value.Text;
                  System.Threading.Monitor.Exit(this);
              }
              else
              {
                  DialogResult dialogResult = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                  Cb_Outputs_ManualDigitalHeat_Value.Text = lastvalue;
              }
          }
          catch (Exception)
          {
              DialogResult dialogResult = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
              Cb_Outputs_ManualDigitalHeat_Value.Text = lastvalue;
          }
      }

      private void Cb_Outputs_ManualDigitalHeat_Value_Enter(object sender, EventArgs e)
      {
          // Captures the digital heating text on focus for rollback.
          lastvalue = Cb_Outputs_ManualDigitalHeat_Value.Text;
      }

      private void Chb_Outputs_ManualHeatDigitalOutput_CheckedChanged(object sender, EventArgs e)
      {
          if (allowwrite)
          {
              if (Chb_Outputs_ManualHeatDigitalOutput.Checked == true)
              {
                  // Bit 0x08 of target 9 is set on check and cleared with value 0 on uncheck.
                  this.SetMaskValue(8, 8, 9);
                  Cb_Outputs_ManualDigitalHeat_Value.Text = "100";
                  System.Threading.Monitor.Enter(this);
                  // The text is converted straight from string to Int64 without the double step;
                  // this works because it was just set to the integer text "100".
                  UInt16 valueaa = (UInt16)(Convert.ToInt64(Cb_Outputs_ManualDigitalHeat_Value.Text));
                  this.SetMaskValue(255, valueaa, 29);
                  lastvalue = Cb_Outputs_ManualDigitalHeat_Value.Text;
                  System.Threading.Monitor.Exit(this);
              }
              else
              {
                  this.SetMaskValue(8, 0, 9);
              }
          }
      }

      private void Chb_Outputs_ManualCoolDigitalOutput_CheckedChanged(object sender, EventArgs e)
      {
          if (allowwrite)
          {
              if (Chb_Outputs_ManualCoolDigitalOutput.Checked == true)
              {
                  // Bit 0x10 of target 9 is set on check and cleared on uncheck. Checking also
                  // forces the cooling percentage to 100 in the high byte of target 29: 100 << 8 =
                  // 25600 under mask 0xFF00.
                  this.SetMaskValue(16, 16, 9);
                  Cb_Outputs_ManualDigitalCool_Value.Text = "100";
                  System.Threading.Monitor.Enter(this);
                  UInt16 valueaa = (UInt16)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualDigitalCool_Value.Text)) << 8);
                  this.SetMaskValue(65280, valueaa, 29);
                  lastvalue = Cb_Outputs_ManualDigitalCool_Value.Text;
                  System.Threading.Monitor.Exit(this);
              }
              else
              {
                  this.SetMaskValue(16, 0, 9);
              }
          }
      }

      /// <summary>
      /// Enter-key counterpart of the digital heating Leave handler; both write the low byte of
      /// target 29 and restore lastvalue on bad input.
      /// </summary>
      private void Cb_Outputs_ManualDigitalHeat_Value_KeyDown(object sender, KeyEventArgs e)
      {
          try
          {
              if (e.KeyCode == Keys.Enter)
              {
                  if (Convert.ToDouble(Cb_Outputs_ManualDigitalHeat_Value.Text) <= 100 ^ Convert.ToDouble(Cb_Outputs_ManualDigitalHeat_Value.Text) <= -0.1)
                  {
                      System.Threading.Monitor.Enter(this);
                      UInt16 valueaa = (UInt16)Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualDigitalHeat_Value.Text));
                      this.SetMaskValue(255, valueaa, 29);
                      lastvalue = Cb_Outputs_ManualDigitalHeat_Value.Text;
                      System.Threading.Monitor.Exit(this);
                  }
                  else
                  {
                      DialogResult dialogResult = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                      Cb_Outputs_ManualDigitalHeat_Value.Text = lastvalue;
                  }
              }
          }
          catch (Exception)
          {
              DialogResult dialogResult = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
              Cb_Outputs_ManualDigitalHeat_Value.Text = lastvalue;
          }
      }
      
	}
}
