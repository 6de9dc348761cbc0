/*
 * Checks and commits the temperature settings typed into the form's text boxes. Most boxes have
 * three handlers: an Enter handler that saves the box's text to the shared lastvalue field, a
 * KeyDown handler that acts only on Return, and a Leave handler that acts when focus moves away.
 * To commit, the handler parses the text as a double, checks a range, scales the value, and passes
 * it with a target field to SetValue or SetMaskValue. Unparsable or out-of-range text brings up a
 * message box and puts lastvalue back into the box. Because lastvalue is one field shared by all
 * boxes, it holds whichever text was saved or committed last.
 */
using System;
using System.Windows.Forms;
using ESG.Graphs.Implementation;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared;

namespace Caldelio
{
	public partial class FormUIxxxBL_fw_0216 : System.Windows.Forms.Form
	{
//		══════════════════════════════════════════════════════════════════════════════════════
		
		private void Tb_Temperature_DecShowPlace_Leave( object sender , EventArgs e)
		{
			try
			{
				if( Convert.ToDouble( Tb_Temperature_DecShowPlace.Text ) <= (double)2 && Convert.ToDouble( Tb_Temperature_DecShowPlace.Text ) >= 0 )
				{
					// The lock holds the form instance's monitor while both boxes are parsed and
					// written, so other code locking the same form can't run in between; the
					// monitor is released even if SetValue throws.
					lock( this )
					{
						//uložím kouzelný výsledek tohoto tajemného bitwise operátoru
						short DecSetPlace = (short)Convert.ToInt64( Convert.ToDouble(Tb_Temperature_DecSetPlace.Text)  );
						// Both boxes are read because one word carries both digits. The other box
						// is parsed without a range check, and if its text isn't a number, the
						// catch reverts this box. Convert.ToInt64 rounds to nearest with ties to
						// even, so 1.5 becomes 2 and 0.5 becomes 0.
						short DecShowPlace = (short)Convert.ToInt64( Convert.ToDouble(Tb_Temperature_DecShowPlace.Text)  );
						// The set-place digit goes in the high byte and the show-place digit in
						// the low byte: set 1 and show 2 give 1<<8 = 256, plus 2, so 258 is passed
						// on.
						long output = (Convert.ToInt16(DecSetPlace<<8) + Convert.ToInt16(DecShowPlace));
						// The packed word is handed to SetValue together with decplaces1 as its
						// target.
						SetValue( output, decplaces1);
						// Recording the committed text makes it the value that a later rejected
						// entry is rolled back to.
						lastvalue = Tb_Temperature_DecShowPlace.Text;
					}
				}
				else
				{
					string message = "Only number (0 -> 2)" ;
					string caption = "Only number (0 -> 2)" ;
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show( message, caption, buttons);
					// Restores whatever lastvalue holds at this moment, which is the text from the
					// most recent Enter handler or commit on any box.
					Tb_Temperature_DecShowPlace.Text = lastvalue;
				}				
			}
			catch(Exception )
			{
				string message = "Only number (0 -> 2)" ;
				string caption = "Only number (0 -> 2)" ;
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show( message, caption, buttons);
				Tb_Temperature_DecShowPlace.Text = lastvalue;
			}
		}		
//		══════════════════════════════════════════════════════════════════════════════════════
		
		void Tb_Temperature_DecSetPlace_Enter(object sender, EventArgs e)
		{
			// Saves the text on focus entry so a rejected edit can be rolled back to it.
			lastvalue = Tb_Temperature_DecSetPlace.Text;
		}
		
		/// <summary>
		/// Only Return triggers a check and write; any other key falls through the try untouched,
		/// so partly typed text isn't validated until Return or Leave.
		/// </summary>
		void Tb_Temperature_DecSetPlace_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if( e.KeyCode == Keys.Return )
				{
					// Same 0 to 2 inclusive range as the show-place box; this check covers only
					// this box, and the show-place text is parsed below without one.
					if( Convert.ToDouble( Tb_Temperature_DecSetPlace.Text ) <= (double)2 && Convert.ToDouble( Tb_Temperature_DecSetPlace.Text ) >= 0 )
					{
						lock( this )
						{
							//uložím kouzelný výsledek tohoto tajemného bitwise operátoru
							short DecShowPlace = (short)Convert.ToInt64( Convert.ToDouble(Tb_Temperature_DecShowPlace.Text)  );
							short DecSetPlace = (short)Convert.ToInt64( Convert.ToDouble(Tb_Temperature_DecSetPlace.Text)  );
							// Same packing as the show-place handler; for example, set 2 and show
							// 0 give 2<<8 = 512.
							long output = (Convert.ToInt16(DecSetPlace<<8) + Convert.ToInt16(DecShowPlace));
							SetValue( output, decplaces1);
							lastvalue = Tb_Temperature_DecSetPlace.Text;
						}
					}
					else
					{
						string message = "Only number (0 -> 2)" ;
						string caption = "Only number (0 -> 2)" ;
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show( message, caption, buttons);
						Tb_Temperature_DecSetPlace.Text = lastvalue;
					}
				}
			}
			catch( Exception )
			{
				string message = "Only number (0 -> 2)" ;
				string caption = "Only number (0 -> 2)" ;
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show( message, caption, buttons);
				Tb_Temperature_DecSetPlace.Text = lastvalue;
			}
		}

		/// <summary>
		/// Runs the same check and write as the Return path, so a value already committed with
		/// Return is written again when focus moves away.
		/// </summary>
		void Tb_Temperature_DecSetPlace_Leave(object sender, EventArgs e)
		{
			try
			{
				if( Convert.ToDouble( Tb_Temperature_DecSetPlace.Text ) <= (double)2 && Convert.ToDouble( Tb_Temperature_DecSetPlace.Text ) >= 0 )
				{
					lock( this )
					{
						//uložím kouzelný výsledek tohoto tajemného bitwise operátoru
						short DecShowPlace = (short)Convert.ToInt64( Convert.ToDouble(Tb_Temperature_DecShowPlace.Text)  );
						short DecSetPlace = (short)Convert.ToInt64( Convert.ToDouble(Tb_Temperature_DecSetPlace.Text)  );
						long output = (Convert.ToInt16(DecSetPlace<<8) + Convert.ToInt16(DecShowPlace));
						SetValue( output, decplaces1);
						lastvalue = Tb_Temperature_DecSetPlace.Text;
					}
				}
				else
				{
					string message = "Only number (0 -> 2)" ;
					string caption = "Only number (0 -> 2)" ;
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show( message, caption, buttons);
					Tb_Temperature_DecSetPlace.Text = lastvalue;
				}				
			}
			catch(Exception )
			{
				string message = "Only number (0 -> 2)" ;
				string caption = "Only number (0 -> 2)" ;
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show( message, caption, buttons);
				Tb_Temperature_DecSetPlace.Text = lastvalue;
			}
		}
//		══════════════════════════════════════════════════════════════════════════════════════
		
		void Tb_Temperature_SetTemp_Min_Enter(object sender, EventArgs e)
		{
			// Saves the text on entry so a rejected minimum can be rolled back.
			lastvalue = Tb_Temperature_SetTemp_Min.Text;
		}
		
		void Tb_Temperature_SetTemp_Min_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if(e.KeyCode == Keys.Return)
				{
					// The XOR is true when exactly one comparison holds, so the accepted range is
					// above -200 up to 199.99. For example, 150 passes (true ^ false), -250 fails
					// (true ^ true) and 250 fails (false ^ false).
					if( Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) <= 199.99 ^
					    Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) <= -200
					  )
					{
						lock( this )
						{
							// The value is sent in hundredths: 21.5 gives 2150 and -12.34 gives
							// -1234. Convert.ToInt64 rounds rather than truncates, so a double
							// product landing a hair off a whole number still gives that number.
							long value = (Convert.ToInt64(Convert.ToDouble( Tb_Temperature_SetTemp_Min.Text ) * 100));
							SetValue( value, mintemp);
							lastvalue = Tb_Temperature_SetTemp_Min.Text;
						}
					}
					else
					{
						string message = "Only number (-199,99 -> +199,99)" ;
						string caption = "Only number (-199,99 -> +199,99)" ;
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show( message, caption, buttons);
						// Shown for an out-of-range value; text that fails to parse reaches the
						// catch below instead and gets the same message and rollback.
						Tb_Temperature_SetTemp_Min.Text = lastvalue;
					}
				}
			}
			catch(Exception )
			{
				string message = "Only number (-199,99 -> +199,99)" ;
				string caption = "Only number (-199,99 -> +199,99)" ;
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show( message, caption, buttons);
				Tb_Temperature_SetTemp_Min.Text = lastvalue;				
			}
		}

		/// <summary>
		/// Commits when focus leaves, using the same range check and hundredths scaling as the
		/// Return path.
		/// </summary>
		void Tb_Temperature_SetTemp_Min_Leave(object sender, EventArgs e)
		{
			try
			{
				if( Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) <= 199.99 ^
				    Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) <= -200
				  )
				{
					lock( this )
					{
						long value = (Convert.ToInt64(Convert.ToDouble( Tb_Temperature_SetTemp_Min.Text ) * 100));
						// Passes the scaled minimum to SetValue with mintemp as its target.
						SetValue( value, mintemp);
					}
				}
				else
				{
					string message = "Only number (-199,99 -> +199,99)" ;
					string caption = "Only number (-199,99 -> +199,99)" ;
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show( message, caption, buttons);
					// Rejected text is replaced by lastvalue, the text saved when the box was
					// entered or at the last commit.
					Tb_Temperature_SetTemp_Min.Text = lastvalue;
				}				
			}
			catch(Exception )
			{
				string message = "Only number (-199,99 -> +199,99)" ;
				string caption = "Only number (-199,99 -> +199,99)" ;
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show( message, caption, buttons);
				Tb_Temperature_SetTemp_Min.Text = lastvalue;
			}
		}
		
//		══════════════════════════════════════════════════════════════════════════════════════
		
		void Tb_Temperature_SetTemp_Max_Enter(object sender, EventArgs e)
		{
			// Saves the text on entry so a rejected maximum can be rolled back.
			lastvalue = Tb_Temperature_SetTemp_Max.Text;
		}
		
		void Tb_Temperature_SetTemp_Max_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if(e.KeyCode == Keys.Return)
				{
					// Same XOR range as the minimum box: above -200 up to 199.99. This check does
					// not compare the maximum against the minimum box.
					if( Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text) <= 199.99 ^
					    Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text) <= -200
					  )
					{
						lock( this )
						{
							// Scaled to hundredths as for the minimum; 80 gives 8000, sent with
							// maxtemp as the target.
							long value = (Convert.ToInt64(Convert.ToDouble( Tb_Temperature_SetTemp_Max.Text ) * 100));
							SetValue( value, maxtemp);
							lastvalue = Tb_Temperature_SetTemp_Max.Text;
						}
					}
					else
					{
						string message = "Only number (-199,99 -> +199,99)" ;
						string caption = "Only number (-199,99 -> +199,99)" ;
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show( message, caption, buttons);
						Tb_Temperature_SetTemp_Max.Text = lastvalue;
					}
				}
			}
			catch(Exception )
			{
				string message = "Only number (-199,99 -> +199,99)" ;
				string caption = "Only number (-199,99 -> +199,99)" ;
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show( message, caption, buttons);
				Tb_Temperature_SetTemp_Max.Text = lastvalue;		
			}
		}
		
		void Tb_Temperature_SetTemp_Max_Leave(object sender, EventArgs e)
		{
			try
			{
				// Leave repeats the Return path's check and write, so pressing Return and then
				// tabbing away sends the value twice.
				if( Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text) <= 199.99 ^
				    Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text) <= -200
				  )
				{
					lock( this )
					{
						long value = (Convert.ToInt64(Convert.ToDouble( Tb_Temperature_SetTemp_Max.Text ) * 100));
						SetValue( value, maxtemp);
						lastvalue = Tb_Temperature_SetTemp_Max.Text;
					}
				}
				else
				{
					string message = "Only number (-199,99 -> +199,99)" ;
					string caption = "Only number (-199,99 -> +199,99)" ;
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show( message, caption, buttons);
					Tb_Temperature_SetTemp_Max.Text = lastvalue;
				}				
			}
			catch(Exception )
			{
				string message = "Only number (-199,99 -> +199,99)" ;
				string caption = "Only number (-199,99 -> +199,99)" ;
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show( message, caption, buttons);
				Tb_Temperature_SetTemp_Max.Text = lastvalue;		
			}
		}
		
//		══════════════════════════════════════════════════════════════════════════════════════
		
		void Tb_Temperature_Corr_Enter(object sender, EventArgs e)
		{
			// Saves the text on entry so a rejected correction can be rolled back.
			lastvalue = Tb_Temperature_Corr.Text;
		}
		
		void Tb_Temperature_Corr_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if(e.KeyCode == Keys.Return)
				{
					// The correction uses the same accepted range as the set temperatures, so
					// negative offsets pass as long as they are above -200.
					if( Convert.ToDouble(Tb_Temperature_Corr.Text) <= 199.99 ^
					    Convert.ToDouble(Tb_Temperature_Corr.Text) <= -200
					  )
					{
						lock( this )
						{
							// A negative correction keeps its sign through the scaling: -1.5 gives
							// -150, written with corrtemp as the target.
							long value = (Convert.ToInt64(Convert.ToDouble( Tb_Temperature_Corr.Text ) * 100));
							SetValue( value, corrtemp);
							lastvalue = Tb_Temperature_Corr.Text;
						}
					}
					else
					{
						string message = "Only number (-199,99 -> +199,99)" ;
						string caption = "Only number (-199,99 -> +199,99)" ;
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show( message, caption, buttons);
						Tb_Temperature_Corr.Text = lastvalue;
					}				
				}
			}
			catch(Exception )
			{
				string message = "Only number (-199,99 -> +199,99)" ;
				string caption = "Only number (-199,99 -> +199,99)" ;
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show( message, caption, buttons);
				Tb_Temperature_Corr.Text = lastvalue;
			}
		}
		
		void Tb_Temperature_Corr_Leave(object sender, EventArgs e)
		{
			try
			{
				// Same range check on leaving the box; a value that is out of range or unparsable
				// here is replaced by lastvalue.
				if( Convert.ToDouble(Tb_Temperature_Corr.Text) <= 199.99 ^
				    Convert.ToDouble(Tb_Temperature_Corr.Text) <= -200
				  )
				{
					lock( this )
					{
						long value = (Convert.ToInt64(Convert.ToDouble( Tb_Temperature_Corr.Text ) * 100));
						SetValue( value, corrtemp );
						lastvalue = Tb_Temperature_Corr.Text;
					}
				}
				else
				{
					string message = "Only number (-199,99 -> +199,99)" ;
					string caption = "Only number (-199,99 -> +199,99)" ;
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show( message, caption, buttons);
					Tb_Temperature_Corr.Text = lastvalue;
				}				
			}
			catch(Exception )
			{
				string message = "Only number (-199,99 -> +199,99)" ;
				string caption = "Only number (-199,99 -> +199,99)" ;
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show( message, caption, buttons);
				Tb_Temperature_Corr.Text = lastvalue;
			}
		}
		
		
		
//		══════════════════════════════════════════════════════════════════════════════════════
		
		void Tb_Temperature_Step_Enter(object sender, EventArgs e)
		{
			// Saves the text on entry so a rejected step can be rolled back.
			lastvalue = Tb_Temperature_Step.Text;
		}
		
		void Tb_Temperature_Step_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if(e.KeyCode == Keys.Return)
				{
					// This XOR accepts values above -0.01 up to 2.55. For example, 1 passes (true
					// ^ false), 3 fails (false ^ false) and -1 fails (true ^ true).
					if( Convert.ToDouble(Tb_Temperature_Step.Text) <= 2.55 ^
					    Convert.ToDouble(Tb_Temperature_Step.Text) <= -0.01
					  )
					{
						lock( this )
						{
							// The hundredths value is cast to ushort. For 0.5 this gives 50, and
							// for 2.55 it gives 255.
							ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble( Tb_Temperature_Step.Text ) * 100));
							// The 0xFF mask covers eight bits, whose largest value, 255, matches
							// the 2.55 limit times 100.
							SetMaskValue( 0xFF , value, step1 );
							lastvalue = Tb_Temperature_Step.Text;
						}
					}
					else
					{
						string message = "Only number (0 -> 2,55)" ;
						string caption = "Only number (0 -> 2,55)" ;
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show( message, caption, buttons);
						Tb_Temperature_Step.Text = lastvalue;
					}			
				}
			}
			catch(Exception )
			{
				string message = "Only number (0 -> 2,55)" ;
				string caption = "Only number (0 -> 2,55)" ;
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show( message, caption, buttons);
				Tb_Temperature_Step.Text = lastvalue;	
			}
		}
		
		void Tb_Temperature_Step_Leave(object sender, EventArgs e)
		{
			try
			{
				// Same step range on leaving the box; the message text gives the range as 0 to
				// 2,55.
				if( Convert.ToDouble(Tb_Temperature_Step.Text) <= 2.55 ^
				    Convert.ToDouble(Tb_Temperature_Step.Text) <= -0.01
				  )
				{
					lock( this )
					{
						// Rounding matters here: in double arithmetic, 2.55 * 100 comes out
						// slightly below 255, so Convert.ToInt64 gives 255 where truncation would
						// give 254.
						ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble( Tb_Temperature_Step.Text ) * 100));
						SetMaskValue( 0xFF , value, step1 );
						lastvalue = Tb_Temperature_Step.Text;
					}
				}
				else
				{
					string message = "Only number (0 -> 2,55)" ;
					string caption = "Only number (0 -> 2,55)" ;
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show( message, caption, buttons);
					Tb_Temperature_Step.Text = lastvalue;
				}				
			}
			catch(Exception )
			{
				string message = "Only number (0 -> 2,55)" ;
				string caption = "Only number (0 -> 2,55)" ;
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show( message, caption, buttons);
				Tb_Temperature_Step.Text = lastvalue;	
			}
		}
		
//		══════════════════════════════════════════════════════════════════════════════════════
		
		void Tb_Temperature_SetOutsideTemp_Enter(object sender, EventArgs e)
		{
			// Saves the text on entry so a rejected outside temperature can be rolled back.
			lastvalue = Tb_Temperature_SetOutsideTemp.Text;
		}
		
		void Tb_Temperature_SetOutsideTemp_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if( e.KeyCode == Keys.Return )
				{
					// Accepts values above -200 up to 199.99, using the same XOR form as the other
					// temperature boxes.
					if( Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) <= 199.99 ^
					    Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) <= -200
					  )
					{
						lock( this )
						{
							// Scaled to hundredths, so -5.25 gives -525, and written with
							// setoutsidetemp as the target.
							long value = (Convert.ToInt64(Convert.ToDouble( Tb_Temperature_SetOutsideTemp.Text ) * 100));
							SetValue( value, setoutsidetemp);
							lastvalue = Tb_Temperature_SetOutsideTemp.Text;
						}
					}
					else
					{
						string message = "Only number (-199,99 -> +199,99)" ;
						string caption = "Only number (-199,99 -> +199,99)" ;
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show( message, caption, buttons);
						Tb_Temperature_SetOutsideTemp.Text = lastvalue;
					}
				}
			}
			catch( Exception )
			{
				string message = "Only number (-199,99 -> +199,99)" ;
				string caption = "Only number (-199,99 -> +199,99)" ;
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show( message, caption, buttons);
				Tb_Temperature_SetOutsideTemp.Text = lastvalue;
			}
		}

		void Tb_Temperature_SetOutsideTemp_Leave(object sender, EventArgs e)
		{
			try
			{
				// Leave repeats the same range check and write as the Return path.
				if( Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) <= 199.99 ^
				    Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) <= -200
				  )
				{
					lock( this )
					{
						long value = (Convert.ToInt64(Convert.ToDouble( Tb_Temperature_SetOutsideTemp.Text ) * 100));
						SetValue( value, setoutsidetemp);
						lastvalue = Tb_Temperature_SetOutsideTemp.Text;
					}
				}
				else
				{
					string message = "Only number (-199,99 -> +199,99)" ;
					string caption = "Only number (-199,99 -> +199,99)" ;
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show( message, caption, buttons);
					Tb_Temperature_SetOutsideTemp.Text = lastvalue;
				}				
			}
			catch( Exception )
			{
				string message = "Only number (-199,99 -> +199,99)" ;
				string caption = "Only number (-199,99 -> +199,99)" ;
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show( message, caption, buttons);
				Tb_Temperature_SetOutsideTemp.Text = lastvalue;
			}
		}
		
		void Tb_Temperature_SetOutsideTemp_Min_Enter(object sender, EventArgs e)
		{
			// Saves the text on entry so a rejected outside minimum can be rolled back.
			lastvalue = Tb_Temperature_SetOutsideTemp_Min.Text;
		}
		
		void Tb_Temperature_SetOutsideTemp_Min_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if( e.KeyCode == Keys.Return )
				{
					if( Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) <= 199.99 ^
					    Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) <= -200
					  )
					{
						lock( this )
						{
							// Hundredths of the outside minimum, written with minoutsidetemp as
							// the target; for example, -20 gives -2000.
							long value = (Convert.ToInt64(Convert.ToDouble( Tb_Temperature_SetOutsideTemp_Min.Text ) * 100));
							SetValue( value, minoutsidetemp);
							lastvalue = Tb_Temperature_SetOutsideTemp_Min.Text;
						}
					}
					else
					{
						string message = "Only number (-199,99 -> +199,99)" ;
						string caption = "Only number (-199,99 -> +199,99)" ;
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show( message, caption, buttons);
						Tb_Temperature_SetOutsideTemp_Min.Text = lastvalue;
					}
				}
			}
			catch( Exception )
			{
				string message = "Only number (-199,99 -> +199,99)" ;
				string caption = "Only number (-199,99 -> +199,99)" ;
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show( message, caption, buttons);
				Tb_Temperature_SetOutsideTemp_Min.Text = lastvalue;
			}
		}

		void Tb_Temperature_SetOutsideTemp_Min_Leave(object sender, EventArgs e)
		{
			try
			{
				// On leaving the box, the same range and scaling apply, and lastvalue is updated
				// after the write.
				if( Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) <= 199.99 ^
				    Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) <= -200
				  )
				{
					lock( this )
					{
						long value = (Convert.ToInt64(Convert.ToDouble( Tb_Temperature_SetOutsideTemp_Min.Text ) * 100));
						SetValue( value, minoutsidetemp);
						lastvalue = Tb_Temperature_SetOutsideTemp_Min.Text;								
					}
				}
				else
				{
					string message = "Only number (-199,99 -> +199,99)" ;
					string caption = "Only number (-199,99 -> +199,99)" ;
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show( message, caption, buttons);
					Tb_Temperature_SetOutsideTemp_Min.Text = lastvalue;
				}				
			}
			catch( Exception )
			{
				string message = "Only number (-199,99 -> +199,99)" ;
				string caption = "Only number (-199,99 -> +199,99)" ;
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show( message, caption, buttons);
				Tb_Temperature_SetOutsideTemp_Min.Text = lastvalue;
			}
		}
		
		void Tb_Temperature_SetOutsideTemp_Max_Enter(object sender, EventArgs e)
		{
			// Saves the text on entry so a rejected outside maximum can be rolled back.
			lastvalue = Tb_Temperature_SetOutsideTemp_Max.Text;
		}
		
		void Tb_Temperature_SetOutsideTemp_Max_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if( e.KeyCode == Keys.Return )
				{
					if( Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) <= 199.99 ^
					    Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) <= -200
					  )
					{
						lock( this )
						{
							// Hundredths of the outside maximum, written with maxoutsidetemp as
							// the target; for example, 15 gives 1500.
							long value = (Convert.ToInt64(Convert.ToDouble( Tb_Temperature_SetOutsideTemp_Max.Text ) * 100));
							SetValue( value, maxoutsidetemp);
							lastvalue = Tb_Temperature_SetOutsideTemp_Max.Text;
						}
					}
					else
					{
						string message = "Only number (-199,99 -> +199,99)" ;
						string caption = "Only number (-199,99 -> +199,99)" ;
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show( message, caption, buttons);
						Tb_Temperature_SetOutsideTemp_Max.Text = lastvalue;
					}
				}
			}
			catch( Exception )
			{
				string message = "Only number (-199,99 -> +199,99)" ;
				string caption = "Only number (-199,99 -> +199,99)" ;
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show( message, caption, buttons);
				Tb_Temperature_SetOutsideTemp_Max.Text = lastvalue;
			}
		}

		void Tb_Temperature_SetOutsideTemp_Max_Leave(object sender, EventArgs e)
		{
			try
			{
				// The same range check and write as the Return path run when focus leaves.
				if( Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) <= 199.99 ^
				    Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) <= -200
				  )
				{
					lock( this )
					{
						long value = (Convert.ToInt64(Convert.ToDouble( Tb_Temperature_SetOutsideTemp_Max.Text ) * 100));
						SetValue( value, maxoutsidetemp);
						lastvalue = Tb_Temperature_SetOutsideTemp_Max.Text;
					}
				}
				else
				{
					string message = "Only number (-199,99 -> +199,99)" ;
					string caption = "Only number (-199,99 -> +199,99)" ;
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show( message, caption, buttons);
					Tb_Temperature_SetOutsideTemp_Max.Text = lastvalue;
				}
			}
			catch( Exception )
			{
				string message = "Only number (-199,99 -> +199,99)" ;
				string caption = "Only number (-199,99 -> +199,99)" ;
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show( message, caption, buttons);
				Tb_Temperature_SetOutsideTemp_Max.Text = lastvalue;
			}
		}
		
		void Tb_Temperature_SetDHWTemp_Enter(object sender, EventArgs e)
		{
			// Saves the text on entry so a rejected hot-water setting can be rolled back.
			lastvalue = Tb_Temperature_SetDHWTemp.Text;
		}
		
		/// <summary>
		/// Commits on Return only, with the same range above -200 up to 199.99 and the same
		/// hundredths scaling as the other temperatures.
		/// </summary>
		void Tb_Temperature_SetDHWTemp_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if( e.KeyCode == Keys.Return )
				{
					if( Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) <= 199.99 ^
					    Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) <= -200
					  )
					{
						lock( this )
						{
							// For example, 55 gives 5500, written with setdhwtemp as the target.
							long value = (Convert.ToInt64(Convert.ToDouble( Tb_Temperature_SetDHWTemp.Text ) * 100));
							SetValue( value, setdhwtemp);
							lastvalue = Tb_Temperature_SetDHWTemp.Text;
						}
					}
					else
					{
						string message = "Only number (-199,99 -> +199,99)" ;
						string caption = "Only number (-199,99 -> +199,99)" ;
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show( message, caption, buttons);
						Tb_Temperature_SetDHWTemp.Text = lastvalue;
					}
				}
			}
			catch( Exception )
			{
				string message = "Only number (-199,99 -> +199,99)" ;
				string caption = "Only number (-199,99 -> +199,99)" ;
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show( message, caption, buttons);
				// Parse or write failures show the same message as an out-of-range value and
				// restore lastvalue.
				Tb_Temperature_SetDHWTemp.Text = lastvalue;
			}
		}
	}
}
