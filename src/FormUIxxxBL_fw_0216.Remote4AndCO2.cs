/*
 * Validates numbers typed into text boxes for a fourth remote channel, CO2 settings and a
 * hysteresis, and writes each accepted value through SetValue or SetMaskValue; it also forwards
 * the symbol registers of five Display_V2 user pattern controls and maps a combo box choice onto
 * one bit. Each text box follows the same cycle. Its Enter handler saves the current text in the
 * shared lastvalue field. Its KeyDown handler (Return key only) and its Leave handler both parse
 * the text as a double, check a fixed range, scale or round it to an integer, and write it while
 * holding the lock on this form. Rejected or unparsable input shows a modal message naming the
 * allowed range, and for most boxes puts lastvalue back into the box. Because lastvalue is one
 * field shared by every box, a restore is right only if Enter ran for that box before its KeyDown
 * or Leave.
 */
using System;
using System.Windows.Forms;
using System.Threading;

using Display_V2;

namespace Caldelio
{
	public partial class FormUIxxxBL_fw_0216 : System.Windows.Forms.Form
	{
      /// <summary>
      /// Converts a step given in hundredths, accepted above 0 up to 2.55, to an integer by
      /// multiplying by 100. So "1.5" becomes 150 and 2.55 becomes 255, the largest value the 255
      /// mask passed to SetMaskValue lets through.
      /// </summary>
      private void Tb_Rem4_Step_Leave(object sender, System.EventArgs e)
      {
         try
         {
            if ((Convert.ToDouble(Tb_Rem4_Step.Text) <= 2.55) & (Convert.ToDouble(Tb_Rem4_Step.Text) > 0))
            {
               // Holds the lock on this form instance around the conversion and write, so they do
               // not interleave with other code that locks the same form.
               Monitor.Enter(this);
               // Convert.ToInt64 rounds to the nearest integer rather than truncating, so a
               // product that floating point leaves a hair below a whole number still reaches it.
               // Exact halves round to even, as Convert.ToInt64(2.5) is 2.
               ushort TempData = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Step.Text) * 100));
               // The target is the value held in step4. lastvalue is updated only after the write,
               // so a later rejected entry reverts to this accepted text.
               SetMaskValue(255,TempData,step4);
               this.lastvalue = this.Tb_Rem4_Step.Text;
               Monitor.Exit(this);
            }
            else
            {
               // Out of range, including zero and negatives: an OK-only message states the range
               // and the box text goes back to lastvalue.
               String sMessageBoxTextstep = "Only number (0 -> 2,55)";
               String sMessageBoxCaptionstep = "Only number (0 -> 2,55)";
               MessageBoxButtons buttonsstep = MessageBoxButtons.OK;
               System.Windows.Forms.DialogResult resultstep;
               resultstep = System.Windows.Forms.MessageBox.Show(sMessageBoxTextstep, sMessageBoxCaptionstep, buttonsstep);
               this.Tb_Rem4_Step.Text = this.lastvalue;
               
            }
         }
         catch (Exception)
         {
            // Letters, an empty box or any other parse failure get the same message and the same
            // revert as an out-of-range value.
            String sMessageBoxTextstep = "Only number (0 -> 2,55)";
            String sMessageBoxCaptionstep = "Only number (0 -> 2,55)";
            MessageBoxButtons buttonsstep = MessageBoxButtons.OK;
            System.Windows.Forms.DialogResult resultstep;
            resultstep = System.Windows.Forms.MessageBox.Show(sMessageBoxTextstep, sMessageBoxCaptionstep, buttonsstep);
            this.Tb_Rem4_Step.Text = this.lastvalue;
            
         }
      }

		/// <summary>
		/// Records the minimum's text at the moment the box gains focus in the shared lastvalue
		/// field.
		/// </summary>
		private void Tb_Rem4_Min_Enter(object sender, System.EventArgs e)
		{
         this.lastvalue=this.Tb_Rem4_Min.Text;
		}

		/// <summary>
		/// On Return only, validates the minimum and writes it in hundredths through SetValue to
		/// minremote4; any other key leaves the handler without doing anything.
		/// </summary>
		private void Tb_Rem4_Min_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
         if(e.KeyCode == Keys.Return)
         {
            // Lower bound exclusive, upper bound inclusive; both tests run even when the first
            // fails, because & does not short-circuit.
            if ((Convert.ToDouble(Tb_Rem4_Min.Text) <= 199.99) & (Convert.ToDouble(Tb_Rem4_Min.Text) > -200))
            {
               Monitor.Enter(this);
               // Scales by 100 with rounding to nearest: "-12.34" becomes -1234 and "199.99"
               // becomes 19999. The result stays a long and goes to SetValue without a mask.
               long TempData = Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Min.Text) * 100);
               SetValue(TempData,minremote4);
               Monitor.Exit(this);
            }
            else
            {
               // A value outside the range gets a modal OK box stating the allowed range.
               String sMessageBoxText = "Only number (-199,99 -> +199,99)";
               String sMessageBoxCaption = "Only number (-199,99 -> +199,99)";
               MessageBoxButtons buttons = MessageBoxButtons.OK;
               System.Windows.Forms.DialogResult result;
               result = System.Windows.Forms.MessageBox.Show(sMessageBoxText, sMessageBoxCaption, buttons);
            }
         }
			}
			catch (Exception)
			{
				String sMessageBoxText = "Only number (-199,99 -> +199,99)";
               String sMessageBoxCaption = "Only number (-199,99 -> +199,99)";
               MessageBoxButtons buttons = MessageBoxButtons.OK;
               System.Windows.Forms.DialogResult result;
               result = System.Windows.Forms.MessageBox.Show(sMessageBoxText, sMessageBoxCaption, buttons);
				
			}
		}

		/// <summary>
		/// Runs the same validation and write as the Return path when focus leaves the box, so
		/// pressing Return and then tabbing away sends the value twice.
		/// </summary>
		private void Tb_Rem4_Min_Leave(object sender, System.EventArgs e)
		{
			try
			{
            if ((Convert.ToDouble(Tb_Rem4_Min.Text) <= 199.99) & (Convert.ToDouble(Tb_Rem4_Min.Text) > -200))
            {
               Monitor.Enter(this);
               long TempData = Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Min.Text) * 100);
               SetValue(TempData,minremote4);
               Monitor.Exit(this);
            }
            else
            {
               String sMessageBoxText = "Only number (-199,99 -> +199,99)";
               String sMessageBoxCaption = "Only number (-199,99 -> +199,99)";
               MessageBoxButtons buttons = MessageBoxButtons.OK;
               System.Windows.Forms.DialogResult result;
               result = System.Windows.Forms.MessageBox.Show(sMessageBoxText, sMessageBoxCaption, buttons);
            }
			}
			catch (Exception)
			{
				String sMessageBoxText = "Only number (-199,99 -> +199,99)";
               String sMessageBoxCaption = "Only number (-199,99 -> +199,99)";
               MessageBoxButtons buttons = MessageBoxButtons.OK;
               System.Windows.Forms.DialogResult result;
               result = System.Windows.Forms.MessageBox.Show(sMessageBoxText, sMessageBoxCaption, buttons);
				
			}
		}

		/// <summary>
		/// Stores the maximum's text at focus time in the shared lastvalue.
		/// </summary>
		private void Tb_Rem4_Max_Enter(object sender, System.EventArgs e)
		{
			this.lastvalue=this.Tb_Rem4_Max.Text;
		}

		/// <summary>
		/// Counterpart of the minimum handler for the maximum: Return key only, range above -200 up
		/// to 199.99, and the value times 100 written by SetValue to maxremote4.
		/// </summary>
		private void Tb_Rem4_Max_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
         if(e.KeyCode == Keys.Return)
         {
            if ((Convert.ToDouble(Tb_Rem4_Max.Text) <= 199.99) & (Convert.ToDouble(Tb_Rem4_Max.Text) > -200))
            {
               Monitor.Enter(this);
               // For example "50" becomes 5000 and "-0.5" becomes -50.
               long TempData = Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Max.Text) * 100);
               SetValue(TempData,maxremote4);
               Monitor.Exit(this);
            }
            else
            {
               String sMessageBoxText = "Only number (-199,99 -> +199,99)";
               String sMessageBoxCaption = "Only number (-199,99 -> +199,99)";
               MessageBoxButtons buttons = MessageBoxButtons.OK;
               System.Windows.Forms.DialogResult result;
               result = System.Windows.Forms.MessageBox.Show(sMessageBoxText, sMessageBoxCaption, buttons);
            }
         }
			}
			catch (Exception)
			{
				String sMessageBoxText = "Only number (-199,99 -> +199,99)";
               String sMessageBoxCaption = "Only number (-199,99 -> +199,99)";
               MessageBoxButtons buttons = MessageBoxButtons.OK;
               System.Windows.Forms.DialogResult result;
               result = System.Windows.Forms.MessageBox.Show(sMessageBoxText, sMessageBoxCaption, buttons);
				
			}
		}

		/// <summary>
		/// Focus-loss twin of the Return handler above, writing the same value to maxremote4.
		/// </summary>
		private void Tb_Rem4_Max_Leave(object sender, System.EventArgs e)
		{
			try
			{
            if ((Convert.ToDouble(Tb_Rem4_Max.Text) <= 199.99) & (Convert.ToDouble(Tb_Rem4_Max.Text) > -200))
            {
               Monitor.Enter(this);
               long TempData = Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Max.Text) * 100);
               SetValue(TempData,maxremote4);
               Monitor.Exit(this);
            }
            else
            {
               String sMessageBoxText = "Only number (-199,99 -> +199,99)";
               String sMessageBoxCaption = "Only number (-199,99 -> +199,99)";
               MessageBoxButtons buttons = MessageBoxButtons.OK;
               System.Windows.Forms.DialogResult result;
               result = System.Windows.Forms.MessageBox.Show(sMessageBoxText, sMessageBoxCaption, buttons);
            }
			}
			catch (Exception)
			{
				String sMessageBoxText = "Only number (-199,99 -> +199,99)";
               String sMessageBoxCaption = "Only number (-199,99 -> +199,99)";
               MessageBoxButtons buttons = MessageBoxButtons.OK;
               System.Windows.Forms.DialogResult result;
               result = System.Windows.Forms.MessageBox.Show(sMessageBoxText, sMessageBoxCaption, buttons);
				
			}
		}

		/// <summary>
		/// Saves the show-place text at focus so a rejected entry can be put back.
		/// </summary>
		private void Tb_Rem4_ShowPlace_Enter(object sender, System.EventArgs e)
		{
			this.lastvalue=this.Tb_Rem4_ShowPlace.Text;
		}

		/// <summary>
		/// On Return, combines this box with the set-place box into one value written to
		/// decplaces7, so a change in either box resends both digits.
		/// </summary>
		private void Tb_Rem4_ShowPlace_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
            if(e.KeyCode == Keys.Return)
            {
               // Only the show-place text is range-checked here, 0 to 2 inclusive. The set-place
               // text is parsed without a check on the next lines, and if it is not a number its
               // exception reaches the outer catch.
               if ((Convert.ToDouble(Tb_Rem4_ShowPlace.Text) <= 2) & (Convert.ToDouble(Tb_Rem4_ShowPlace.Text) >= 0))
               {
                  Monitor.Enter(this);
                  // The inner try/finally releases the lock even when parsing either box throws,
                  // before the outer catch shows the message.
                  try
                  {
                  // Fractions pass the range check and are rounded half to even: "1.5" becomes 2
                  // and "0.5" becomes 0.
                  short TempData1 = Convert.ToInt16(Convert.ToInt64(Convert.ToDouble(Tb_Rem4_ShowPlace.Text)));
                  short TempData2 = Convert.ToInt16(Convert.ToInt64(Convert.ToDouble(Tb_Rem4_SetPlace.Text)));
                  // Packs the set place into the high byte and the show place into the low byte:
                  // set 2 and show 1 give (2 << 8) + 1 = 513, which is 0x0201. The shift is done
                  // in int; for set places from 0 to 2 it is at most 512 and fits Convert.ToInt16.
                  long TempData = Convert.ToInt16(TempData2 << 8) + Convert.ToInt16(TempData1);
                  SetValue(TempData,decplaces7);
                  // lastvalue now holds this accepted text, ready for the next restore.
                  this.lastvalue = this.Tb_Rem4_ShowPlace.Text;
                  }
                  finally
                  {
                  Monitor.Exit(this);
                  }
               }
               else
               {
                  // Out-of-range input shows the 0 to 2 message and restores the saved text.
                  String sMessageBoxText = "Only number (0 -> 2)";
                  String sMessageBoxCaption = "Only number (0 -> 2)";
                  MessageBoxButtons buttons = MessageBoxButtons.OK;
                  System.Windows.Forms.DialogResult result;
                  result = System.Windows.Forms.MessageBox.Show(sMessageBoxText, sMessageBoxCaption, buttons);
                  this.Tb_Rem4_ShowPlace.Text = this.lastvalue;
                  
               }
            }
			}
			catch (Exception)
			{
				// A parse error in either box lands here, but only the show-place box is reset to
				// lastvalue.
				String sMessageBoxText = "Only number (0 -> 2)";
               String sMessageBoxCaption = "Only number (0 -> 2)";
               MessageBoxButtons buttons = MessageBoxButtons.OK;
               System.Windows.Forms.DialogResult result;
               result = System.Windows.Forms.MessageBox.Show(sMessageBoxText, sMessageBoxCaption, buttons);
            this.Tb_Rem4_ShowPlace.Text = this.lastvalue;
            
			}
		}

		/// <summary>
		/// Performs the same packing and write to decplaces7 as the Return path when focus leaves
		/// the show-place box.
		/// </summary>
		private void Tb_Rem4_ShowPlace_Leave(object sender, System.EventArgs e)
		{
			try
			{
            if ((Convert.ToDouble(Tb_Rem4_ShowPlace.Text) <= 2) & (Convert.ToDouble(Tb_Rem4_ShowPlace.Text) >= 0))
            {
               Monitor.Enter(this);
               try
               {
               short TempData1 = Convert.ToInt16(Convert.ToInt64(Convert.ToDouble(Tb_Rem4_ShowPlace.Text)));
               short TempData2 = Convert.ToInt16(Convert.ToInt64(Convert.ToDouble(Tb_Rem4_SetPlace.Text)));
               long TempData = Convert.ToInt16(TempData2 << 8) + Convert.ToInt16(TempData1);
               SetValue(TempData,decplaces7);
               this.lastvalue = this.Tb_Rem4_ShowPlace.Text;
               }
               finally
               {
               Monitor.Exit(this);
               }
            }
            else
            {
               String sMessageBoxText = "Only number (0 -> 2)";
               String sMessageBoxCaption = "Only number (0 -> 2)";
               MessageBoxButtons buttons = MessageBoxButtons.OK;
               System.Windows.Forms.DialogResult result;
               result = System.Windows.Forms.MessageBox.Show(sMessageBoxText, sMessageBoxCaption, buttons);
               this.Tb_Rem4_ShowPlace.Text = this.lastvalue;
               
            }
			}
			catch (Exception)
			{
				String sMessageBoxText = "Only number (0 -> 2)";
               String sMessageBoxCaption = "Only number (0 -> 2)";
               MessageBoxButtons buttons = MessageBoxButtons.OK;
               System.Windows.Forms.DialogResult result;
               result = System.Windows.Forms.MessageBox.Show(sMessageBoxText, sMessageBoxCaption, buttons);
            this.Tb_Rem4_ShowPlace.Text = this.lastvalue;
            
			}
		}

		/// <summary>
		/// Saves the set-place text at focus time.
		/// </summary>
		private void Tb_Rem4_SetPlace_Enter(object sender, System.EventArgs e)
		{
			this.lastvalue=this.Tb_Rem4_SetPlace.Text;
		}
		/// <summary>
		/// Set-place counterpart of the show-place Return handler. The range check is on this box,
		/// the other box's text is parsed as it stands, and the packing and write are identical.
		/// </summary>
		private void Tb_Rem4_SetPlace_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
            if(e.KeyCode == Keys.Return)
            {
               if ((Convert.ToDouble(Tb_Rem4_SetPlace.Text) <= 2) & (Convert.ToDouble(Tb_Rem4_SetPlace.Text) >= 0))
               {
                  Monitor.Enter(this);
                  try
                  {
                  short TempData1 = Convert.ToInt16(Convert.ToInt64(Convert.ToDouble(Tb_Rem4_ShowPlace.Text)));
                  short TempData2 = Convert.ToInt16(Convert.ToInt64(Convert.ToDouble(Tb_Rem4_SetPlace.Text)));
                  // This box supplies the high byte, so set 1 with show 2 gives 256 + 2 = 258.
                  long TempData = Convert.ToInt16(TempData2 << 8) + Convert.ToInt16(TempData1);
                  SetValue(TempData,decplaces7);
                  this.lastvalue = this.Tb_Rem4_SetPlace.Text;
                  }
                  finally
                  {
                  Monitor.Exit(this);
                  }
               }
               else
               {
                  String sMessageBoxText = "Only number (0 -> 2)";
                  String sMessageBoxCaption = "Only number (0 -> 2)";
                  MessageBoxButtons buttons = MessageBoxButtons.OK;
                  System.Windows.Forms.DialogResult result;
                  result = System.Windows.Forms.MessageBox.Show(sMessageBoxText, sMessageBoxCaption, buttons);
                  this.Tb_Rem4_SetPlace.Text = this.lastvalue;
                  
               }
            }
			}
			catch (Exception)
			{
				String sMessageBoxText = "Only number (0 -> 2)";
               String sMessageBoxCaption = "Only number (0 -> 2)";
               MessageBoxButtons buttons = MessageBoxButtons.OK;
               System.Windows.Forms.DialogResult result;
               result = System.Windows.Forms.MessageBox.Show(sMessageBoxText, sMessageBoxCaption, buttons);
            // Restores only this box; the show-place box keeps its text even when its parse raised
            // the exception.
            this.Tb_Rem4_SetPlace.Text = this.lastvalue;
            
			}
		}

		/// <summary>
		/// Focus-loss variant for the set-place box, with the same check, packing and write as its
		/// Return path.
		/// </summary>
		private void Tb_Rem4_SetPlace_Leave(object sender, System.EventArgs e)
		{
			try
			{
            if ((Convert.ToDouble(Tb_Rem4_SetPlace.Text) <= 2) & (Convert.ToDouble(Tb_Rem4_SetPlace.Text) >= 0))
            {
               Monitor.Enter(this);
               try
               {
               short TempData1 = Convert.ToInt16(Convert.ToInt64(Convert.ToDouble(Tb_Rem4_ShowPlace.Text)));
               short TempData2 = Convert.ToInt16(Convert.ToInt64(Convert.ToDouble(Tb_Rem4_SetPlace.Text)));
               long TempData = Convert.ToInt16(TempData2 << 8) + Convert.ToInt16(TempData1);
               SetValue(TempData,decplaces7);
               this.lastvalue = this.Tb_Rem4_SetPlace.Text;
               }
               finally
               {
               Monitor.Exit(this);
               }
            }
            else
            {
               String sMessageBoxText = "Only number (0 -> 2)";
               String sMessageBoxCaption = "Only number (0 -> 2)";
               MessageBoxButtons buttons = MessageBoxButtons.OK;
               System.Windows.Forms.DialogResult result;
               result = System.Windows.Forms.MessageBox.Show(sMessageBoxText, sMessageBoxCaption, buttons);
               this.Tb_Rem4_SetPlace.Text = this.lastvalue;               
            }
			}
			catch (Exception)
			{
				String sMessageBoxText = "Only number (0 -> 2)";
               String sMessageBoxCaption = "Only number (0 -> 2)";
               MessageBoxButtons buttons = MessageBoxButtons.OK;
               System.Windows.Forms.DialogResult result;
               result = System.Windows.Forms.MessageBox.Show(sMessageBoxText, sMessageBoxCaption, buttons);
            this.Tb_Rem4_SetPlace.Text = this.lastvalue;
            
			}
		}

		/// <summary>
		/// When the first user pattern control raises SymbolRegisterChange, its three symbol
		/// registers go through SetValue to 184, 185 and 186 in that order. The five handlers use
		/// consecutive blocks of three, pattern n using 181 + 3n up to 183 + 3n, so pattern 5 ends
		/// at 198. No lock is taken and the values pass through unchanged.
		/// </summary>
		private void display_V2_UserPattern1_SymbolRegisterChange(object sender, System.EventArgs e)
		{
			SetValue(this.display_V2_UserPattern1.SymbolRegister0, 184);
         SetValue(this.display_V2_UserPattern1.SymbolRegister1, 185);
         SetValue(this.display_V2_UserPattern1.SymbolRegister2, 186);
		}

		/// <summary>
		/// The second pattern control uses the block 187 to 189.
		/// </summary>
		private void display_V2_UserPattern2_SymbolRegisterChange(object sender, System.EventArgs e)
		{
			SetValue(this.display_V2_UserPattern2.SymbolRegister0, 187);
         SetValue(this.display_V2_UserPattern2.SymbolRegister1, 188);
         SetValue(this.display_V2_UserPattern2.SymbolRegister2, 189);
		}

		/// <summary>
		/// The third pattern control uses the block 190 to 192.
		/// </summary>
		private void display_V2_UserPattern3_SymbolRegisterChange(object sender, System.EventArgs e)
		{
			SetValue(this.display_V2_UserPattern3.SymbolRegister0, 190);
         SetValue(this.display_V2_UserPattern3.SymbolRegister1, 191);
         SetValue(this.display_V2_UserPattern3.SymbolRegister2, 192);
		}

		/// <summary>
		/// The fourth pattern control uses the block 193 to 195.
		/// </summary>
		private void display_V2_UserPattern4_SymbolRegisterChange(object sender, System.EventArgs e)
		{
			SetValue(this.display_V2_UserPattern4.SymbolRegister0, 193);
         SetValue(this.display_V2_UserPattern4.SymbolRegister1, 194);
         SetValue(this.display_V2_UserPattern4.SymbolRegister2, 195);
		}

		/// <summary>
		/// The fifth pattern control uses the block 196 to 198, the last one used here.
		/// </summary>
		private void display_V2_UserPattern5_SymbolRegisterChange(object sender, System.EventArgs e)
		{
			SetValue(this.display_V2_UserPattern5.SymbolRegister0, 196);
         SetValue(this.display_V2_UserPattern5.SymbolRegister1, 197);
         SetValue(this.display_V2_UserPattern5.SymbolRegister2, 198);
		}

		/// <summary>
		/// Captures the hundred-percent text at focus for the restore on rejection.
		/// </summary>
		private void Tb_CO2_100percentCO2_Enter(object sender, System.EventArgs e)
		{
			this.lastvalue=this.Tb_CO2_100percentCO2.Text;
		}

		/// <summary>
		/// On Return, accepts 0 to 65535, rounds to the nearest integer and writes it under mask
		/// 65535 with 201 as the last argument of SetMaskValue; "12.6" becomes 13.
		/// </summary>
		private void Tb_CO2_100percentCO2_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
            if(e.KeyCode == Keys.Return)
            {
               // Both bounds are inclusive, and a fraction above 65535 such as 65535.4 fails, so
               // the ushort conversion below cannot overflow.
               if ((Convert.ToDouble(Tb_CO2_100percentCO2.Text) <= 65535)&(Convert.ToDouble(Tb_CO2_100percentCO2.Text) >= 0))
               {
                  Monitor.Enter(this);
                  ushort TempData = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_CO2_100percentCO2.Text)));
                  SetMaskValue(65535,TempData,201);
                  this.lastvalue = this.Tb_CO2_100percentCO2.Text;
                  Monitor.Exit(this);
               }
               else
               {
                  String sMessageBoxText = "Only number (0 -> 65535)";
                  String sMessageBoxCaption = "Only number (0 -> 65535)";
                  MessageBoxButtons buttons = MessageBoxButtons.OK;
                  System.Windows.Forms.DialogResult result;
                  result = System.Windows.Forms.MessageBox.Show(sMessageBoxText, sMessageBoxCaption, buttons);
                  this.Tb_CO2_100percentCO2.Text = this.lastvalue;
                  
               }
            }
			}
			catch (Exception)
			{
				String sMessageBoxText = "Only number (0 -> 65535)";
            String sMessageBoxCaption = "Only number (0 -> 65535)";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            System.Windows.Forms.DialogResult result;
            result = System.Windows.Forms.MessageBox.Show(sMessageBoxText, sMessageBoxCaption, buttons);
            this.Tb_CO2_100percentCO2.Text = this.lastvalue;
			}
		}

		/// <summary>
		/// Focus-loss copy of the Return handler, with the same range, rounding and write.
		/// </summary>
		private void Tb_CO2_100percentCO2_Leave(object sender, System.EventArgs e)
		{
			try
			{
            if ((Convert.ToDouble(Tb_CO2_100percentCO2.Text) <= 65535)&(Convert.ToDouble(Tb_CO2_100percentCO2.Text) >= 0))
            {
               Monitor.Enter(this);
               ushort TempData = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_CO2_100percentCO2.Text)));
               SetMaskValue(65535,TempData,201);
               this.lastvalue = this.Tb_CO2_100percentCO2.Text;
               Monitor.Exit(this);
            }
            else
            {
               String sMessageBoxText = "Only number (0 -> 65535)";
               String sMessageBoxCaption = "Only number (0 -> 65535)";
               MessageBoxButtons buttons = MessageBoxButtons.OK;
               System.Windows.Forms.DialogResult result;
               result = System.Windows.Forms.MessageBox.Show(sMessageBoxText, sMessageBoxCaption, buttons);
               this.Tb_CO2_100percentCO2.Text = this.lastvalue;
               
            }
			}
			catch (Exception)
			{
				String sMessageBoxText = "Only number (0 -> 65535)";
            String sMessageBoxCaption = "Only number (0 -> 65535)";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            System.Windows.Forms.DialogResult result;
            result = System.Windows.Forms.MessageBox.Show(sMessageBoxText, sMessageBoxCaption, buttons);
            this.Tb_CO2_100percentCO2.Text = this.lastvalue;
			}
		}

		/// <summary>
		/// Saves the zero-percent text at focus.
		/// </summary>
		private void Tb_CO2_0percentCO2_Enter(object sender, System.EventArgs e)
		{
			this.lastvalue=this.Tb_CO2_0percentCO2.Text;
		}

		/// <summary>
		/// Same as the hundred-percent handler except that the last SetMaskValue argument is 202.
		/// </summary>
		private void Tb_CO2_0percentCO2_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
            if(e.KeyCode == Keys.Return)
            {
               if ((Convert.ToDouble(Tb_CO2_0percentCO2.Text) <= 65535)&(Convert.ToDouble(Tb_CO2_0percentCO2.Text) >= 0))
               {
                  Monitor.Enter(this);
                  // Rounding example: "0.4" gives 0 and "99.5" gives 100, since halves go to the
                  // even neighbour.
                  ushort TempData = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_CO2_0percentCO2.Text)));
                  SetMaskValue(65535,TempData,202);
                  this.lastvalue = this.Tb_CO2_0percentCO2.Text;
                  Monitor.Exit(this);
               }
               else
               {
                  String sMessageBoxText = "Only number (0 -> 65535)";
                  String sMessageBoxCaption = "Only number (0 -> 65535)";
                  MessageBoxButtons buttons = MessageBoxButtons.OK;
                  System.Windows.Forms.DialogResult result;
                  result = System.Windows.Forms.MessageBox.Show(sMessageBoxText, sMessageBoxCaption, buttons);
                  this.Tb_CO2_0percentCO2.Text = this.lastvalue;
                  
               }
            }
			}
			catch (Exception)
			{
				String sMessageBoxText = "Only number (0 -> 65535)";
            String sMessageBoxCaption = "Only number (0 -> 65535)";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            System.Windows.Forms.DialogResult result;
            result = System.Windows.Forms.MessageBox.Show(sMessageBoxText, sMessageBoxCaption, buttons);
            this.Tb_CO2_0percentCO2.Text = this.lastvalue;
			}
		}

		/// <summary>
		/// Focus-loss twin, writing the same value with 202.
		/// </summary>
		private void Tb_CO2_0percentCO2_Leave(object sender, System.EventArgs e)
		{
			try
			{
            if ((Convert.ToDouble(Tb_CO2_0percentCO2.Text) <= 65535)&(Convert.ToDouble(Tb_CO2_0percentCO2.Text) >= 0))
            {
               Monitor.Enter(this);
               ushort TempData = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_CO2_0percentCO2.Text)));
               SetMaskValue(65535,TempData,202);
               this.lastvalue = this.Tb_CO2_0percentCO2.Text;
               Monitor.Exit(this);
            }
            else
            {
               String sMessageBoxText = "Only number (0 -> 65535)";
               String sMessageBoxCaption = "Only number (0 -> 65535)";
               MessageBoxButtons buttons = MessageBoxButtons.OK;
               System.Windows.Forms.DialogResult result;
               result = System.Windows.Forms.MessageBox.Show(sMessageBoxText, sMessageBoxCaption, buttons);
               this.Tb_CO2_0percentCO2.Text = this.lastvalue;
               
            }
			}
			catch (Exception)
			{
				String sMessageBoxText = "Only number (0 -> 65535)";
            String sMessageBoxCaption = "Only number (0 -> 65535)";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            System.Windows.Forms.DialogResult result;
            result = System.Windows.Forms.MessageBox.Show(sMessageBoxText, sMessageBoxCaption, buttons);
            this.Tb_CO2_0percentCO2.Text = this.lastvalue;
			}
		}

		/// <summary>
		/// Saves the correction text at focus.
		/// </summary>
		private void Tb_CO2_CO2corr_Enter(object sender, System.EventArgs e)
		{
			this.lastvalue=this.Tb_CO2_CO2corr.Text;
		}

		/// <summary>
		/// Signed correction on Return: the value is rounded to a long, may be negative, and is
		/// passed to SetMaskValue with mask 65535 and 203.
		/// </summary>
		private void Tb_CO2_CO2corr_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
            if(e.KeyCode == Keys.Return)
            {
               // The range is checked on the double before rounding, with 32767 as the inclusive
               // upper bound.
               if ((Convert.ToDouble(Tb_CO2_CO2corr.Text) <= 32767)&(Convert.ToDouble(Tb_CO2_CO2corr.Text) > -32766))
               {
                  Monitor.Enter(this);
                  // Rounds to nearest: "-3.7" gives -4 and "2.5" gives 2. The long is passed on
                  // without a ushort conversion, so a negative value reaches SetMaskValue as a
                  // negative number.
                  long TempData = Convert.ToInt64(Convert.ToDouble(Tb_CO2_CO2corr.Text));
                  SetMaskValue(65535,TempData,203);
                  this.lastvalue = this.Tb_CO2_CO2corr.Text;
                  Monitor.Exit(this);
               }
               else
               {
                  String sMessageBoxText = "Only number (-32766 -> +32767)";
                  String sMessageBoxCaption = "Only number (-32766 -> +32767)";
                  MessageBoxButtons buttons = MessageBoxButtons.OK;
                  System.Windows.Forms.DialogResult result;
                  result = System.Windows.Forms.MessageBox.Show(sMessageBoxText, sMessageBoxCaption, buttons);
                  this.Tb_CO2_CO2corr.Text = this.lastvalue;
                  
               }
            }
			}
			catch (Exception)
			{
				String sMessageBoxText = "Only number (-32766 -> +32767)";
            String sMessageBoxCaption = "Only number (-32766 -> +32767)";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            System.Windows.Forms.DialogResult result;
            result = System.Windows.Forms.MessageBox.Show(sMessageBoxText, sMessageBoxCaption, buttons);
            this.Tb_CO2_CO2corr.Text = this.lastvalue;
			}
		}

		/// <summary>
		/// Performs the same check and write on focus loss.
		/// </summary>
		private void Tb_CO2_CO2corr_Leave(object sender, System.EventArgs e)
		{
			try
			{
            if ((Convert.ToDouble(Tb_CO2_CO2corr.Text) <= 32767)&(Convert.ToDouble(Tb_CO2_CO2corr.Text) > -32766))
            {
               Monitor.Enter(this);
               long TempData = Convert.ToInt64(Convert.ToDouble(Tb_CO2_CO2corr.Text));
               SetMaskValue(65535,TempData,203);
               this.lastvalue = this.Tb_CO2_CO2corr.Text;
               Monitor.Exit(this);
            }
            else
            {
               String sMessageBoxText = "Only number (-32766 -> +32767)";
               String sMessageBoxCaption = "Only number (-32766 -> +32767)";
               MessageBoxButtons buttons = MessageBoxButtons.OK;
               System.Windows.Forms.DialogResult result;
               result = System.Windows.Forms.MessageBox.Show(sMessageBoxText, sMessageBoxCaption, buttons);
               this.Tb_CO2_CO2corr.Text = this.lastvalue;
               
            }
			}
			catch (Exception)
			{
				String sMessageBoxText = "Only number (-32766 -> +32767)";
            String sMessageBoxCaption = "Only number (-32766 -> +32767)";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            System.Windows.Forms.DialogResult result;
            result = System.Windows.Forms.MessageBox.Show(sMessageBoxText, sMessageBoxCaption, buttons);
            this.Tb_CO2_CO2corr.Text = this.lastvalue;
			}
		}

		/// <summary>
		/// Saves the setpoint text at focus.
		/// </summary>
		private void Tb_CO2_CO2set_Enter(object sender, System.EventArgs e)
		{
			this.lastvalue=this.Tb_CO2_CO2set.Text;
		}

		/// <summary>
		/// On Return, writes a setpoint from 0 to 65535, rounded, under mask 65535 with 69 as the
		/// last argument; the Leave handler below does the same.
		/// </summary>
		private void Tb_CO2_CO2set_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
            if(e.KeyCode == Keys.Return)
            {
               if ((Convert.ToDouble(Tb_CO2_CO2set.Text) <= 65535)&(Convert.ToDouble(Tb_CO2_CO2set.Text) >= 0))
               {
                  Monitor.Enter(this);
                  ushort TempData = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_CO2_CO2set.Text)));
                  SetMaskValue(65535,TempData,69);
                  this.lastvalue = this.Tb_CO2_CO2set.Text;
                  Monitor.Exit(this);
               }
               else
               {
                  String sMessageBoxText = "Only number (0 -> 65535)";
                  String sMessageBoxCaption = "Only number (0 -> 65535)";
                  MessageBoxButtons buttons = MessageBoxButtons.OK;
                  System.Windows.Forms.DialogResult result;
                  result = System.Windows.Forms.MessageBox.Show(sMessageBoxText, sMessageBoxCaption, buttons);
                  this.Tb_CO2_CO2set.Text = this.lastvalue;
                  
               }
            }
			}
			catch (Exception)
			{
				String sMessageBoxText = "Only number (0 -> 65535)";
            String sMessageBoxCaption = "Only number (0 -> 65535)";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            System.Windows.Forms.DialogResult result;
            result = System.Windows.Forms.MessageBox.Show(sMessageBoxText, sMessageBoxCaption, buttons);
            this.Tb_CO2_CO2set.Text = this.lastvalue;
			}
		}

		private void Tb_CO2_CO2set_Leave(object sender, System.EventArgs e)
		{
			try
			{
            if ((Convert.ToDouble(Tb_CO2_CO2set.Text) <= 65535)&(Convert.ToDouble(Tb_CO2_CO2set.Text) >= 0))
            {
               Monitor.Enter(this);
               ushort TempData = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_CO2_CO2set.Text)));
               // On focus loss the setpoint is written to register 69.
               SetMaskValue(65535,TempData,69);
               this.lastvalue = this.Tb_CO2_CO2set.Text;
               Monitor.Exit(this);
            }
            else
            {
               String sMessageBoxText = "Only number (0 -> 65535)";
               String sMessageBoxCaption = "Only number (0 -> 65535)";
               MessageBoxButtons buttons = MessageBoxButtons.OK;
               System.Windows.Forms.DialogResult result;
               result = System.Windows.Forms.MessageBox.Show(sMessageBoxText, sMessageBoxCaption, buttons);
               this.Tb_CO2_CO2set.Text = this.lastvalue;
               
            }
			}
			catch (Exception)
			{
				String sMessageBoxText = "Only number (0 -> 65535)";
            String sMessageBoxCaption = "Only number (0 -> 65535)";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            System.Windows.Forms.DialogResult result;
            result = System.Windows.Forms.MessageBox.Show(sMessageBoxText, sMessageBoxCaption, buttons);
            this.Tb_CO2_CO2set.Text = this.lastvalue;
			}
		}

      /// <summary>
      /// Maps the combo box choice onto one bit: mask 32 (binary 100000) with value 0 clears it
      /// when the text is "%", and with value 32 sets it for any other text, both with 22 as the
      /// last argument. While allowwrite is false, a selection change makes no write here.
      /// </summary>
      private void Cb_CO2_OperationMode_SelectedIndexChanged(object sender, System.EventArgs e)
      {
         if (allowwrite)
         {
            // The comparison is exact and case-sensitive on the displayed text, so every item
            // other than "%" takes the set-bit branch.
            if(Cb_CO2_OperationMode.Text == "%")
            {
               SetMaskValue(32,0,22);
            }
            else
            {
               SetMaskValue(32,32,22);
            }
         }
      }

		/// <summary>
		/// Saves the hysteresis text at focus.
		/// </summary>
		private void Tb_CO2_CO2Hysteresis_Enter(object sender, System.EventArgs e)
		{
			this.lastvalue=this.Tb_CO2_CO2Hysteresis.Text;
		}
		/// <summary>
		/// On Return, writes a hysteresis from 0 to 255, rounded to a long, under mask 255 with 5
		/// as the last argument; "7.5" becomes 8.
		/// </summary>
		private void Tb_CO2_CO2Hysteresis_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
            if(e.KeyCode == Keys.Return)
            {
               // The range check allows up to 255, the mask of the write below.
               if ((Convert.ToDouble(Tb_CO2_CO2Hysteresis.Text) <= 255)&(Convert.ToDouble(Tb_CO2_CO2Hysteresis.Text) >= 0))
               {
                  Monitor.Enter(this);
                  long TempData = Convert.ToInt64(Convert.ToDouble(Tb_CO2_CO2Hysteresis.Text));
                  SetMaskValue(255,TempData,5);
                  this.lastvalue = this.Tb_CO2_CO2Hysteresis.Text;
                  Monitor.Exit(this);
               }
               else
               {
                  String sMessageBoxText = "Only number (0 -> 255)";
                  String sMessageBoxCaption = "Only number (0 -> 255)";
                  MessageBoxButtons buttons = MessageBoxButtons.OK;
                  System.Windows.Forms.DialogResult result;
                  result = System.Windows.Forms.MessageBox.Show(sMessageBoxText, sMessageBoxCaption, buttons);
                  this.Tb_CO2_CO2Hysteresis.Text = this.lastvalue;
                  
               }
            }
			}
			catch (Exception)
			{
				String sMessageBoxText = "Only number (0 -> 255)";
            String sMessageBoxCaption = "Only number (0 -> 255)";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            System.Windows.Forms.DialogResult result;
            result = System.Windows.Forms.MessageBox.Show(sMessageBoxText, sMessageBoxCaption, buttons);
            this.Tb_CO2_CO2Hysteresis.Text = this.lastvalue;
			}
		}

		/// <summary>
		/// Focus-loss variant with the same range, rounding and write; "12.5" becomes 12 because
		/// halves round to even.
		/// </summary>
		private void Tb_CO2_CO2Hysteresis_Leave(object sender, System.EventArgs e)
		{
			try
			{
            if ((Convert.ToDouble(Tb_CO2_CO2Hysteresis.Text) <= 255)&(Convert.ToDouble(Tb_CO2_CO2Hysteresis.Text) >= 0))
            {
               Monitor.Enter(this);
               long TempData = Convert.ToInt64(Convert.ToDouble(Tb_CO2_CO2Hysteresis.Text));
               SetMaskValue(255,TempData,5);
               this.lastvalue = this.Tb_CO2_CO2Hysteresis.Text;
               Monitor.Exit(this);
            }
            else
            {
               String sMessageBoxText = "Only number (0 -> 255)";
               String sMessageBoxCaption = "Only number (0 -> 255)";
               MessageBoxButtons buttons = MessageBoxButtons.OK;
               System.Windows.Forms.DialogResult result;
               result = System.Windows.Forms.MessageBox.Show(sMessageBoxText, sMessageBoxCaption, buttons);
               this.Tb_CO2_CO2Hysteresis.Text = this.lastvalue;
               
            }
			}
			catch (Exception)
			{
				String sMessageBoxText = "Only number (0 -> 255)";
            String sMessageBoxCaption = "Only number (0 -> 255)";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            System.Windows.Forms.DialogResult result;
            result = System.Windows.Forms.MessageBox.Show(sMessageBoxText, sMessageBoxCaption, buttons);
            this.Tb_CO2_CO2Hysteresis.Text = this.lastvalue;
			}
		}
		
	}
}
