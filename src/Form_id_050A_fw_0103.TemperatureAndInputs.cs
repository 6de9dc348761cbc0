using System;
using System.Windows.Forms;

namespace Caldelio
{
	public partial class Form_id_050A_fw_0103 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Commits the day cooling setpoint when Enter is pressed; any other key does nothing here.
		/// Accepted text is written to slot 17 and becomes the new rollback text.
		/// </summary>
		private void Tb_Temperature_SetDayCoolingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == System.Windows.Forms.Keys.Enter)
				{
					// The XOR is true only when -200 < x <= 199.99: 150 gives true^false and
					// passes, while -200 gives true^true and 250 gives false^false, so both are
					// rejected. Parsing follows the current culture, and text that is not a number
					// throws into the catch below.
					if ((System.Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text)<=199.99)^(System.Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text)<=-200))
					{
						// The scaling, the write and the rollback update happen while holding the
						// lock on this form, so other code that locks the form cannot run in the
						// middle of them.
						System.Threading.Monitor.Enter(this);
						long value ;
						// Scales to hundredths and rounds to the nearest whole number rather than
						// truncating: 21.5 becomes 2150, and 3.456 gives 345.6, which becomes 346.
						value = System.Convert.ToInt64((System.Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) * 100)) ;
						// Passes the scaled hundredths with the full 0xFFFF mask for slot 17.
						SetMaskValue(0xFFFF,value,17);													
						// Saving the accepted text means a later bad entry rolls back to this
						// value rather than to the text the box had when it got focus.
						lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;

						System.Threading.Monitor.Exit(this);
					}
					else
					{
						// Out-of-range input is never passed to SetMaskValue; only the box text is
						// put back.
						System.Windows.Forms.DialogResult dr = System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)","Only number (-199,99 -> +199,99)",System.Windows.Forms.MessageBoxButtons.OK);	
						Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;	
					}
				}
			}
			catch (System.Exception)
			{
				// A FormatException from the parse, or an OverflowException from Convert.ToInt64,
				// lands here and is handled the same way as an out-of-range value.
				System.Windows.Forms.DialogResult dr = System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)","Only number (-199,99 -> +199,99)",System.Windows.Forms.MessageBoxButtons.OK);	
				Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Runs the same check and write as the KeyDown handler whenever focus leaves the box, so a
		/// value typed without pressing Enter is still committed. After Enter has been pressed,
		/// leaving the box writes the same value a second time.
		/// </summary>
		private void Tb_Temperature_SetDayCoolingTemp_Leave(object sender, System.EventArgs e)
		{
			try
			{

				if ((System.Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text)<=199.99)^(System.Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text)<=-200))
				{
					System.Threading.Monitor.Enter(this);
					long value ;
					value = System.Convert.ToInt64((System.Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) * 100)) ;
					SetMaskValue(0xFFFF,value,17);				
					lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;

					System.Threading.Monitor.Exit(this);
				}
				else
				{
					System.Windows.Forms.DialogResult dr = System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)","Only number (-199,99 -> +199,99)",System.Windows.Forms.MessageBoxButtons.OK);	
					Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;	
				}


		
			}
			catch (System.Exception)
			{
				System.Windows.Forms.DialogResult dr = System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)","Only number (-199,99 -> +199,99)",System.Windows.Forms.MessageBoxButtons.OK);	
				Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;

			}
		
		}

		/// <summary>
		/// Saves the night cooling text on focus so a rejected entry can be put back. This
		/// overwrites lastvalue, which the other setpoint boxes also use.
		/// </summary>
		private void Tb_Temperature_SetNightCoolingTemp_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
		}

		/// <summary>
		/// Commits the night cooling setpoint on Enter, using the same -200 &lt; x &lt;= 199.99
		/// check and hundredths scaling, and writes it to slot 18.
		/// </summary>
		private void Tb_Temperature_SetNightCoolingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == System.Windows.Forms.Keys.Enter)
				{
					if ((System.Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text)<=199.99)^(System.Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text)<=-200))
					{
						System.Threading.Monitor.Enter(this);
						long value ;
						value = System.Convert.ToInt64((System.Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) * 100)) ;
						// For example, 18 becomes 1800 here.
						SetMaskValue(0xFFFF,value,18);													
						lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;

						System.Threading.Monitor.Exit(this);
					}
					else
					{
						System.Windows.Forms.DialogResult dr = System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)","Only number (-199,99 -> +199,99)",System.Windows.Forms.MessageBoxButtons.OK);	
						Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;	
					}
			}
			}
			catch (System.Exception)
			{
				System.Windows.Forms.DialogResult dr = System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)","Only number (-199,99 -> +199,99)",System.Windows.Forms.MessageBoxButtons.OK);	
				Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Commits the night cooling setpoint when focus leaves the box, writing to slot 18 just as
		/// the KeyDown handler does.
		/// </summary>
		private void Tb_Temperature_SetNightCoolingTemp_Leave(object sender, System.EventArgs e)
		{
			try
			{

				if ((System.Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text)<=199.99)^(System.Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text)<=-200))
				{
					System.Threading.Monitor.Enter(this);
					long value ;
					value = System.Convert.ToInt64((System.Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) * 100)) ;
					SetMaskValue(0xFFFF,value,18);		
			
					lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;

					System.Threading.Monitor.Exit(this);
				}
				else
				{
					System.Windows.Forms.DialogResult dr = System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)","Only number (-199,99 -> +199,99)",System.Windows.Forms.MessageBoxButtons.OK);	
					Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;	
				}


		
			}
			catch (System.Exception)
			{
				System.Windows.Forms.DialogResult dr = System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)","Only number (-199,99 -> +199,99)",System.Windows.Forms.MessageBoxButtons.OK);	
				Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;

			}
		}

		/// <summary>
		/// Saves the depression cooling text into the shared lastvalue on focus, for rollback.
		/// </summary>
		private void Tb_Temperature_SetDepressionCoolingTemp_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
		}

		/// <summary>
		/// Commits the depression cooling setpoint on Enter, using the same range and scaling as
		/// the day and night boxes, and writes it to slot 19.
		/// </summary>
		private void Tb_Temperature_SetDepressionCoolingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == System.Windows.Forms.Keys.Enter)
				{
					if ((System.Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text)<=199.99)^(System.Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text)<=-200))
					{
						System.Threading.Monitor.Enter(this);
						long value ;
						value = System.Convert.ToInt64((System.Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) * 100)) ;
						SetMaskValue(0xFFFF,value,19);													
						lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;

						System.Threading.Monitor.Exit(this);
					}
					else
					{
						System.Windows.Forms.DialogResult dr = System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)","Only number (-199,99 -> +199,99)",System.Windows.Forms.MessageBoxButtons.OK);	
						Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;	
					}
				}
			}
			catch (System.Exception)
			{
				System.Windows.Forms.DialogResult dr = System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)","Only number (-199,99 -> +199,99)",System.Windows.Forms.MessageBoxButtons.OK);	
				Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Commits the depression cooling setpoint when focus leaves the box, also writing to slot
		/// 19.
		/// </summary>
		private void Tb_Temperature_SetDepressionCoolingTemp_Leave(object sender, System.EventArgs e)
		{
			try
			{

				if ((System.Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text)<=199.99)^(System.Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text)<=-200))
				{
					System.Threading.Monitor.Enter(this);
					long value ;
					value = System.Convert.ToInt64((System.Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) * 100)) ;
					SetMaskValue(0xFFFF,value,19);		
					lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;

					System.Threading.Monitor.Exit(this);
				}
				else
				{
					System.Windows.Forms.DialogResult dr = System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)","Only number (-199,99 -> +199,99)",System.Windows.Forms.MessageBoxButtons.OK);	
					Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;	
				}


			}
			catch (System.Exception)
			{
				System.Windows.Forms.DialogResult dr = System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)","Only number (-199,99 -> +199,99)",System.Windows.Forms.MessageBoxButtons.OK);	
				Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;

			}
		}

		/// <summary>
		/// This box keeps its rollback text in valueminreltempcorr, so its restore is not disturbed
		/// when other boxes change lastvalue.
		/// </summary>
		private void Tb_Temperature_MinRelativeTempCorrection_Enter(object sender, System.EventArgs e)
		{
			valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;

		}

		/// <summary>
		/// Commits the minimum relative correction on Enter. It is accepted only when -200 &lt; x
		/// &lt;= 0 and is written to slot 32 as a positive number of hundredths.
		/// </summary>
		private void Tb_Temperature_MinRelativeTempCorrection_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == System.Windows.Forms.Keys.Enter)
				{
					// XOR cases: -5 and 0 both give true^false and pass; 0.5 gives false^false and
					// -200 gives true^true, so both are rejected.
					if ((System.Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text)<=0)^(System.Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text)<=-200))
					{
						System.Threading.Monitor.Enter(this);
						long value ;
						// Multiplying by -100 flips the sign, so -1.5 becomes 150, -0.25 becomes
						// 25 and 0 stays 0. Slot 32 therefore never gets a negative value from
						// this box.
						value = System.Convert.ToInt64((System.Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * (-100))) ;
						SetMaskValue(0xFFFF,value,32);													
						valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;

                        System.Threading.Monitor.Exit(this);
					}
					else
					{
						System.Windows.Forms.DialogResult dr = System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> 0)","Only number (-199,99 -> 0)",System.Windows.Forms.MessageBoxButtons.OK);	
						Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;	
					}
				}
			}
			catch (System.Exception)
			{
				System.Windows.Forms.DialogResult dr = System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> 0)","Only number (-199,99 -> 0)",System.Windows.Forms.MessageBoxButtons.OK);	
				Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
			}
		}

		/// <summary>
		/// Commits the minimum relative correction when focus leaves the box, with the same check,
		/// sign flip and slot 32 write.
		/// </summary>
		private void Tb_Temperature_MinRelativeTempCorrection_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if ((System.Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text)<=0)^(System.Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text)<=-200))
				{
					System.Threading.Monitor.Enter(this);
					long value ;
					value = System.Convert.ToInt64((System.Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * (-100))) ;
					SetMaskValue(0xFFFF,value,32);		
			
					valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;

					System.Threading.Monitor.Exit(this);
				}
				else
				{
					System.Windows.Forms.DialogResult dr = System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> 0)","Only number (-199,99 -> 0)",System.Windows.Forms.MessageBoxButtons.OK);	
					Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;	
				}			
		
			}
			catch (System.Exception)
			{
				System.Windows.Forms.DialogResult dr = System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> 0)","Only number (-199,99 -> 0)",System.Windows.Forms.MessageBoxButtons.OK);	
				Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;

			}		

		}

		/// <summary>
		/// Saves the maximum relative correction text into its own field, valuemaxreltempcorr,
		/// rather than into the shared lastvalue.
		/// </summary>
		private void Tb_Temperature_MaxRelativeTempCorrection_Enter(object sender, System.EventArgs e)
		{
			valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
		}

		/// <summary>
		/// Commits the maximum relative correction on Enter, scaled by +100 and written to slot 33.
		/// </summary>
		private void Tb_Temperature_MaxRelativeTempCorrection_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == System.Windows.Forms.Keys.Enter)
				{
					// The XOR is true only when 0 <= x <= 199.99.
					// For example, 0.01 is accepted and written as 1.
					if ((System.Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text)<=199.99)^(System.Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text)<0))
					{
						System.Threading.Monitor.Enter(this);
						long value ;
						// Convert.ToInt64 rounds instead of truncating, so a floating-point
						// product a hair below a whole number, such as 12.34 * 100, still lands on
						// 1234.
						value = System.Convert.ToInt64((System.Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * 100)) ;
						SetMaskValue(0xFFFF,value,33);	
						valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;

						System.Threading.Monitor.Exit(this);
					}
					else
					{
						System.Windows.Forms.DialogResult dr = System.Windows.Forms.MessageBox.Show("Only number (0 -> 199,99)","Only number (0 -> 199,99)",System.Windows.Forms.MessageBoxButtons.OK);	
						Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;	
					}
				}
			}
			catch (System.Exception)
			{
				System.Windows.Forms.DialogResult dr = System.Windows.Forms.MessageBox.Show("Only number (0 -> 199,99)","Only number (0 -> 199,99)",System.Windows.Forms.MessageBoxButtons.OK);	
				Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
			}
		}

		/// <summary>
		/// Commits the maximum relative correction when focus leaves the box; it accepts the same 0
		/// &lt;= x &lt;= 199.99 range and writes to slot 33.
		/// </summary>
		private void Tb_Temperature_MaxRelativeTempCorrection_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if ((System.Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text)<=199.99)^(System.Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text)<0))
				{
					System.Threading.Monitor.Enter(this);
					long value ;
					value = System.Convert.ToInt64((System.Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * 100)) ;
					SetMaskValue(0xFFFF,value,33);		
			
					valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;

					System.Threading.Monitor.Exit(this);
				}
				else
				{
					System.Windows.Forms.DialogResult dr = System.Windows.Forms.MessageBox.Show("Only number (0 -> 199,99)","Only number (0 -> 199,99)",System.Windows.Forms.MessageBoxButtons.OK);	
					Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;	
				}			
		
			}
			catch (System.Exception)
			{
				System.Windows.Forms.DialogResult dr = System.Windows.Forms.MessageBox.Show("Only number (0 -> 199,99)","Only number (0 -> 199,99)",System.Windows.Forms.MessageBoxButtons.OK);	
				Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;

			}	


		}

		/// <summary>
		/// Saves the minimum user-settings text into the shared lastvalue on focus, for rollback.
		/// </summary>
		private void Tb_Temperature_MinUserSettingsTemp_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
		}

		/// <summary>
		/// Commits the minimum user-settings temperature on Enter, using the setpoint range -200
		/// &lt; x &lt;= 199.99, and writes it in hundredths to slot 34.
		/// </summary>
		private void Tb_Temperature_MinUserSettingsTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == System.Windows.Forms.Keys.Enter)
				{
					if ((System.Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text)<=199.99)^(System.Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text)<=-200))
					{
						System.Threading.Monitor.Enter(this);
						long value ;
						value = System.Convert.ToInt64((System.Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100)) ;
						SetMaskValue(0xFFFF,value,34);								
						lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;

						System.Threading.Monitor.Exit(this);
					}
					else
					{
						System.Windows.Forms.DialogResult dr = System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)","Only number (-199,99 -> +199,99)",System.Windows.Forms.MessageBoxButtons.OK);	
						Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;	
					}
				}
			}
			catch (System.Exception)
			{
				System.Windows.Forms.DialogResult dr = System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)","Only number (-199,99 -> +199,99)",System.Windows.Forms.MessageBoxButtons.OK);	
				Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
			}		
		}

		/// <summary>
		/// Commits the minimum user-settings temperature when focus leaves the box, also writing to
		/// slot 34.
		/// </summary>
		private void Tb_Temperature_MinUserSettingsTemp_Leave(object sender, System.EventArgs e)
		{
			try
			{

				if ((System.Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text)<=199.99)^(System.Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text)<=-200))
				{
					System.Threading.Monitor.Enter(this);
					long value ;
					value = System.Convert.ToInt64((System.Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100)) ;
					SetMaskValue(0xFFFF,value,34);		
			
					lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;

					System.Threading.Monitor.Exit(this);

				}
				else
				{
					System.Windows.Forms.DialogResult dr = System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)","Only number (-199,99 -> +199,99)",System.Windows.Forms.MessageBoxButtons.OK);	
					Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;	
				}
		
			}
			catch (System.Exception)
			{
				System.Windows.Forms.DialogResult dr = System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)","Only number (-199,99 -> +199,99)",System.Windows.Forms.MessageBoxButtons.OK);	
				Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;

			}

		}

		/// <summary>
		/// Saves the maximum user-settings text into the shared lastvalue on focus, for rollback.
		/// </summary>
		private void Tb_Temperature_MaxUserSettingsTemp_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
		}

		/// <summary>
		/// Commits the maximum user-settings temperature on Enter, with the same range and scaling,
		/// and writes it to slot 35. Nothing here compares it with the minimum in slot 34.
		/// </summary>
		private void Tb_Temperature_MaxUserSettingsTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == System.Windows.Forms.Keys.Enter)
				{
					if ((System.Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text)<=199.99)^(System.Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text)<=-200))
					{
						System.Threading.Monitor.Enter(this);
						long value ;
						value = System.Convert.ToInt64((System.Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) * 100)) ;
						SetMaskValue(0xFFFF,value,35);							
						lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;

						System.Threading.Monitor.Exit(this);
					}
					else
					{
						System.Windows.Forms.DialogResult dr = System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)","Only number (-199,99 -> +199,99)",System.Windows.Forms.MessageBoxButtons.OK);	
						Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;	
					}
				}
			}
			catch (System.Exception)
			{
				System.Windows.Forms.DialogResult dr = System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)","Only number (-199,99 -> +199,99)",System.Windows.Forms.MessageBoxButtons.OK);	
				Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
			}		
		}

		/// <summary>
		/// Commits the maximum user-settings temperature when focus leaves the box, also writing to
		/// slot 35.
		/// </summary>
		private void Tb_Temperature_MaxUserSettingsTemp_Leave(object sender, System.EventArgs e)
		{
			try
			{

				if ((System.Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text)<=199.99)^(System.Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text)<=-200))
				{
					System.Threading.Monitor.Enter(this);
					long value ;
					value = System.Convert.ToInt64((System.Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) * 100)) ;
					SetMaskValue(0xFFFF,value,35);		
			
					lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;

					System.Threading.Monitor.Exit(this);

				}
				else
				{
					System.Windows.Forms.DialogResult dr = System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)","Only number (-199,99 -> +199,99)",System.Windows.Forms.MessageBoxButtons.OK);	
					Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;	
				}
		
			}
			catch (System.Exception)
			{
				System.Windows.Forms.DialogResult dr = System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)","Only number (-199,99 -> +199,99)",System.Windows.Forms.MessageBoxButtons.OK);	
				Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;

			}
		}

		/// <summary>
		/// Sets bit 0x100 of slot 25 for "Regulation enable" and clears it for "Regulation
		/// disable". Nothing is written while allowwrite is false, or when the text matches neither
		/// string.
		/// </summary>
		private void Cb_Inputs_DI1_regulation_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{			
				// The comparison is exact and case-sensitive, so any change to the item text stops
				// the write.
				if (Cb_Inputs_DI1_regulation.Text == "Regulation enable")
				{
					SetMaskValue(0x100, 0x100,25);

				}	
				if (Cb_Inputs_DI1_regulation.Text == "Regulation disable")
				{
					SetMaskValue(0x100, 0x0,25);
				}
			}
		}

		/// <summary>
		/// Works like the DI1 regulation handler, using bit 0x200 of slot 25.
		/// </summary>
		private void Cb_Inputs_DI2_regulation_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{			
				if (Cb_Inputs_DI2_regulation.Text == "Regulation enable")
				{
					SetMaskValue(0x200, 0x200,25);

				}	
				if (Cb_Inputs_DI2_regulation.Text == "Regulation disable")
				{
					SetMaskValue(0x200, 0x0,25);
				}
			}		
		}

		/// <summary>
		/// "Normally open" sets bit 0x400 of slot 25 and "Normally close" clears it.
		/// </summary>
		private void Cb_Inputs_DI1_NormalState_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{					
				if (Cb_Inputs_DI1_NormalState.Text == "Normally close")
				{
					SetMaskValue(0x400, 0x0,25);
				}	
				if (Cb_Inputs_DI1_NormalState.Text == "Normally open")
				{
					SetMaskValue(0x400, 0x400,25);
				}
			}
		}

		/// <summary>
		/// Works like the DI1 normal-state handler, using bit 0x800. Together the four input
		/// handlers use bits 0x100 through 0x800 of slot 25, one bit each.
		/// </summary>
		private void Cb_Inputs_DI2_NormalState_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{					
				if (Cb_Inputs_DI2_NormalState.Text == "Normally close")
				{
					SetMaskValue(0x800, 0x0,25);
				}	
				if (Cb_Inputs_DI2_NormalState.Text == "Normally open")
				{
					SetMaskValue(0x800, 0x800,25);
				}
			}		
		}

		/// <summary>
		/// Though named for the fan, this handler reads Chb_Outputs_ManualOverVAV and writes the
		/// VAV fields. Checking the box sets bit 0x01 of slot 9 and forces level 100 into the high
		/// byte of slot 9. Unchecking only clears bit 0x01 and writes no level.
		/// </summary>
		private void Chb_Outputs_ManualOverFan_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{			
				if (Chb_Outputs_ManualOverVAV.Checked == true)
				{
					SetMaskValue(0x01, 0x01,9);
					Cb_Outputs_ManualOverVAV_Value.Text = "100";

					System.Threading.Monitor.Enter(this);
					UInt16 value ;
					// Shifts the level into the high byte: 100 << 8 = 25600 (0x6400), which fits
					// in UInt16 and sits entirely under the 0xFF00 mask.
					value = (UInt16)((System.Convert.ToInt64(System.Convert.ToDouble(Cb_Outputs_ManualOverVAV_Value.Text))) << 8);

					SetMaskValue(0xFF00,value,9);

					lastvalue = Cb_Outputs_ManualOverVAV_Value.Text;

					System.Threading.Monitor.Exit(this);	
				}	
				if (Chb_Outputs_ManualOverVAV.Checked == false)
				{
					SetMaskValue(0x01, 0x00,9);
				}
			}
		}

		/// <summary>
		/// Checking the box sets bit 0x02 of slot 9 and writes level 100 into the low byte of slot
		/// 10. Unchecking clears only the bit.
		/// </summary>
		private void Chb_Outputs_ManualOverHeat_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{			
				if (Chb_Outputs_ManualOverHeat.Checked == true)
				{
					SetMaskValue(0x02, 0x02,9);
					Cb_Outputs_ManualOverHeat_Value.Text = "100";

					System.Threading.Monitor.Enter(this);
					UInt16 value;
					value = (UInt16)(System.Convert.ToInt64(System.Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text)));


					// Heat uses the low byte of slot 10 (mask 0xFF) and cool uses the high byte
					// (mask 0xFF00), so each write's mask leaves the other byte out.
					SetMaskValue(0xFF,value,10);

					lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;

					System.Threading.Monitor.Exit(this);	
				}	
				if (Chb_Outputs_ManualOverHeat.Checked == false)
				{
					SetMaskValue(0x02, 0x00,9);
				}
			}		
		}

		/// <summary>
		/// Checking the box sets bit 0x04 of slot 9 and writes level 100 into the high byte of slot
		/// 10. Unchecking clears only the bit.
		/// </summary>
		private void Chb_Outputs_ManualOverCool_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{			
				if (Chb_Outputs_ManualOverCool.Checked == true)
				{
					SetMaskValue(0x04, 0x04,9);
					Cb_Outputs_ManualOverCool_Value.Text = "100";

					System.Threading.Monitor.Enter(this);
					UInt16 value ;
					// Shifts 100 into the high byte, giving 0x6400, just as the VAV handler does.
					value = (UInt16)((System.Convert.ToInt64(System.Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text))) << 8);

					SetMaskValue(0xFF00,value,10);

					lastvalue = Cb_Outputs_ManualOverCool_Value.Text;

					System.Threading.Monitor.Exit(this);
				}	
				if (Chb_Outputs_ManualOverCool.Checked == false)
				{
					SetMaskValue(0x04, 0x0,9);
				}
			}		
		}

		/// <summary>
		/// Saves the heat level text into the shared lastvalue on focus, so a rejected level can be
		/// put back.
		/// </summary>
		private void Cb_Outputs_ManualOverHeat_Value_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;			
		}

		/// <summary>
		/// Commits a typed manual heat level on Enter. It is rounded to a whole number and written
		/// into the low byte of slot 10 without touching the override bit in slot 9.
		/// </summary>
		private void Cb_Outputs_ManualOverHeat_Value_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == System.Windows.Forms.Keys.Enter)
				{
					// The XOR passes only when -0.1 < x <= 100: 42.6 passes and rounds to 43, and
					// -0.05 passes and rounds to 0. Both -0.1 (true^true) and 100.5 (false^false)
					// are rejected.
					if ((System.Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text)<=100)^(System.Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text)<=-0.1))
					{
						System.Threading.Monitor.Enter(this);
						UInt16 value ;
						// After the check, the rounded value lies in 0..100, so the UInt16 cast
						// and the 0xFF mask keep it whole. Halves round to even, so 99.5 gives 100
						// and 0.5 gives 0.
						value = (UInt16)(System.Convert.ToInt64(System.Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text)));


						SetMaskValue(0xFF,value,10);

						lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;

						System.Threading.Monitor.Exit(this);
					}
					else
					{
						System.Windows.Forms.DialogResult dr = System.Windows.Forms.MessageBox.Show("Only number (0 -> 100)","Only number (0 -> 100)",System.Windows.Forms.MessageBoxButtons.OK);	
						Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
					}
				}			
			}
			catch (System.Exception)
			{
				// Parse failures end up here and put back the level text saved in lastvalue.
				System.Windows.Forms.DialogResult dr = System.Windows.Forms.MessageBox.Show("Only number (0 -> 100)","Only number (0 -> 100)",System.Windows.Forms.MessageBoxButtons.OK);	
				Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
			}

		}

	}
}
