/*
 * Handles focus and key events for the entry boxes of two remote channels on this form. Each
 * handler parses the box text, checks it against a fixed range, scales it to an integer and passes
 * it to SetValue or SetMaskValue along with a field such as remote1, minremote1, step2 or
 * decplaces4. When a box gains focus, its Enter handler copies the text into the shared lastvalue
 * field. The KeyDown handler (on the Enter key) or the Leave handler then validates the text, and
 * on a bad number or a failed parse shows a message box and, in most handlers, puts that copy
 * back. Because lastvalue is one field shared by all boxes, a restore only brings back what the
 * most recently entered box held. Writes run inside lock(this), so they never interleave with any
 * other block that locks the same form instance.
 */
using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.WinControls;

using Caldelio;

namespace Caldelio
{
	public partial class FormUIxxxBL_fw_0218 : System.Windows.Forms.Form
	{	
		private void Tb_Rem1_Value_Leave(object sender, System.EventArgs e)
		{	try
			{
				// The XOR accepts x only when x <= 199.99 and x > -200. For 50 it is true^false,
				// so accepted. For -200 it is true^true, so rejected. For 200 it is false^false,
				// so rejected.
				if ((System.Convert.ToDouble(this.Tb_Rem1_Value.Text)<=199.99) ^ (System.Convert.ToDouble(this.Tb_Rem1_Value.Text)<=-200))
				{
					// Holding the form's monitor keeps the write and the lastvalue update together
					// with respect to any other block locked on this instance.
					lock(this)
					{
						// Scales to hundredths. Convert.ToInt64(double) rounds to the nearest
						// integer with ties to even, so 12.34 gives 1234 and -199.999 gives
						// -20000.
						long val=System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_Rem1_Value.Text)*100);
						this.SetValue(val,remote1);
						// Only text that passed the check and was written becomes the new restore
						// point.
						lastvalue=this.Tb_Rem1_Value.Text;
					}
				}
				else
				{	string caption="Only number (-199,99 -> +199,99)";
					string message="Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons=MessageBoxButtons.OK;
					// MessageBox.Show takes the text first and the caption second. Both strings
					// are equal here, so their order makes no visible difference.
					DialogResult result=MessageBox.Show(caption,message,buttons);
					// Restores whatever the shared lastvalue field holds, which is the text
					// captured when a box last gained focus or was last accepted.
					this.Tb_Rem1_Value.Text=lastvalue;
				}
			}
			catch(Exception)
			{	string caption="Only number (-199,99 -> +199,99)";
				string message="Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons=MessageBoxButtons.OK;
				DialogResult result=MessageBox.Show(caption,message,buttons);
				// Any exception, whether from parsing or from the write inside the try, reverts
				// the box the same way.
				this.Tb_Rem1_Value.Text=lastvalue;
			}
		}

		/// <summary>
		/// Snapshot taken on focus. The Leave handler puts it back when the step text is rejected.
		/// </summary>
		private void Tb_Rem1_Step_Enter(object sender, System.EventArgs e)
		{
			lastvalue=this.Tb_Rem1_Step.Text;
		}

		/// <summary>
		/// Only the Enter key triggers a write. Every other key passes through with nothing done.
		/// </summary>
		private void Tb_Rem1_Step_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if(e.KeyCode ==Keys.Enter)
				{
					// Accepts 0 < x <= 2.55. For 0 the XOR is true^true, so rejected. For 1.5 it
					// is true^false, so accepted.
					if ((System.Convert.ToDouble(this.Tb_Rem1_Step.Text)<=2.55)^(System.Convert.ToDouble(this.Tb_Rem1_Step.Text)<=0))
					{
						lock(this)
						{
							// 1.5 scales to 150, which shifts to 150<<8 = 38400 (0x9600). The
							// largest accepted input, 2.55, rounds to 255 and gives 0xFF00, so
							// every accepted value fits the high byte and the UInt16 cast.
							UInt16 val=(UInt16)(System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_Rem1_Step.Text)*100)<<8);
							// UInt16.MaxValue-0xFF is 0xFF00, exactly the bits val can occupy. It
							// is passed as the mask together with the step2 field.
							this.SetMaskValue(UInt16.MaxValue-0xFF,val,step2);
						}
					}
					else
					{	string caption="Only number (0 -> 2,55)";
						// This branch neither reverts the text nor touches lastvalue. The rejected
						// text stays until focus leaves, and then the Leave handler rejects it
						// again and restores it.
						string message="Only number (0 -> 2,55)";
						MessageBoxButtons buttons=MessageBoxButtons.OK;
						DialogResult result=MessageBox.Show(caption,message,buttons);
					}
				}
			}
			catch(Exception)
			{	string caption="Only number (0 -> 2,55)";
				string message="Only number (0 -> 2,55)";
				MessageBoxButtons buttons=MessageBoxButtons.OK;
				DialogResult result=MessageBox.Show(caption,message,buttons);
			}
		}

		/// <summary>
		/// Uses the same parse, range and packing as the KeyDown handler, but also records the sent
		/// text and reverts bad input. Pressing Enter and then leaving the box therefore calls
		/// SetMaskValue twice with the same word.
		/// </summary>
		private void Tb_Rem1_Step_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if ((System.Convert.ToDouble(this.Tb_Rem1_Step.Text)<=2.55)^(System.Convert.ToDouble(this.Tb_Rem1_Step.Text)<=0))
				{
					lock(this)
					{
						UInt16 val=(UInt16)(System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_Rem1_Step.Text)*100)<<8);
						this.SetMaskValue(UInt16.MaxValue-0xFF,val,step2);
						lastvalue=this.Tb_Rem1_Step.Text;
					}
				}
				else
				{	string caption="Only number (0 -> 2,55)";
					string message="Only number (0 -> 2,55)";
					MessageBoxButtons buttons=MessageBoxButtons.OK;
					DialogResult result=MessageBox.Show(caption,message,buttons);
					this.Tb_Rem1_Step.Text=lastvalue;
				}
			}
			catch(Exception)
			{	string caption="Only number (0 -> 2,55)";
				string message="Only number (0 -> 2,55)";
				MessageBoxButtons buttons=MessageBoxButtons.OK;
				DialogResult result=MessageBox.Show(caption,message,buttons);
				this.Tb_Rem1_Step.Text=lastvalue;
			}
		}

		/// <summary>
		/// Captures the minimum box text so the Leave handler can restore it.
		/// </summary>
		private void Tb_Rem1_Min_Enter(object sender, System.EventArgs e)
		{
			lastvalue=this.Tb_Rem1_Min.Text;
		}

		/// <summary>
		/// Applies the same range and ×100 scaling as the value box, written with minremote1. On
		/// success it does not update lastvalue, so a later Leave writes the same value again and
		/// only then records it.
		/// </summary>
		private void Tb_Rem1_Min_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if(e.KeyCode ==Keys.Enter)
				{
					if ((System.Convert.ToDouble(this.Tb_Rem1_Min.Text)<=199.99)^(System.Convert.ToDouble(this.Tb_Rem1_Min.Text)<=-200))
					{
						lock(this)
						{
							long val=System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_Rem1_Min.Text)*100);
							this.SetValue(val,minremote1);
						}
					}
					else
					{	string caption="Only number (-199,99 -> +199,99)";
						// The rejected text is left in place here. Leaving the box runs the check
						// again and restores lastvalue.
						string message="Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons=MessageBoxButtons.OK;
						DialogResult result=MessageBox.Show(caption,message,buttons);
					}
				}
			}
			catch(Exception)
			{	string caption="Only number (-199,99 -> +199,99)";
				string message="Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons=MessageBoxButtons.OK;
				DialogResult result=MessageBox.Show(caption,message,buttons);
			}
		}

		/// <summary>
		/// Checks the minimum only against the fixed range. No comparison with the maximum box is
		/// made here.
		/// </summary>
		private void Tb_Rem1_Min_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if ((System.Convert.ToDouble(this.Tb_Rem1_Min.Text)<=199.99)^(System.Convert.ToDouble(this.Tb_Rem1_Min.Text)<=-200))
				{
					lock(this)
					{
						// -150.5 becomes -15050 before it is handed to SetValue with minremote1.
						long val=System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_Rem1_Min.Text)*100);
						this.SetValue(val,minremote1);
						lastvalue=this.Tb_Rem1_Min.Text;
					}
				}
				else
				{	string caption="Only number (-199,99 -> +199,99)";
					string message="Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons=MessageBoxButtons.OK;
					DialogResult result=MessageBox.Show(caption,message,buttons);
					this.Tb_Rem1_Min.Text=lastvalue;
				}
			}
			catch(Exception)
			{	string caption="Only number (-199,99 -> +199,99)";
				string message="Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons=MessageBoxButtons.OK;
				DialogResult result=MessageBox.Show(caption,message,buttons);
				this.Tb_Rem1_Min.Text=lastvalue;
			}
		}

		/// <summary>
		/// Captures the maximum box text for the restore paths below.
		/// </summary>
		private void Tb_Rem1_Max_Enter(object sender, System.EventArgs e)
		{
			lastvalue=this.Tb_Rem1_Max.Text;
		}

		/// <summary>
		/// Mirrors the minimum KeyDown handler but writes maxremote1. It leaves both lastvalue and
		/// the rejected text untouched.
		/// </summary>
		private void Tb_Rem1_Max_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if(e.KeyCode ==Keys.Enter)
				{
					if ((System.Convert.ToDouble(this.Tb_Rem1_Max.Text)<=199.99)^(System.Convert.ToDouble(this.Tb_Rem1_Max.Text)<=-200))
					{
						lock(this)
						{
							long val=System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_Rem1_Max.Text)*100);
							this.SetValue(val,maxremote1);
						}
					}
					else
					{	string caption="Only number (-199,99 -> +199,99)";
						string message="Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons=MessageBoxButtons.OK;
						DialogResult result=MessageBox.Show(caption,message,buttons);
					}
				}
			}
			catch(Exception)
			{	string caption="Only number (-199,99 -> +199,99)";
				string message="Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons=MessageBoxButtons.OK;
				DialogResult result=MessageBox.Show(caption,message,buttons);
			}
		}

		private void Tb_Rem1_Max_Leave(object sender, System.EventArgs e)
		{
			try
			{
				// Same bounds as the minimum box: above -200 and at most 199.99.
				if ((System.Convert.ToDouble(this.Tb_Rem1_Max.Text)<=199.99)^(System.Convert.ToDouble(this.Tb_Rem1_Max.Text)<=-200))
				{
					lock(this)
					{
						long val=System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_Rem1_Max.Text)*100);
						this.SetValue(val,maxremote1);
						lastvalue=this.Tb_Rem1_Max.Text;
					}
				}
				else
				{	string caption="Only number (-199,99 -> +199,99)";
					string message="Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons=MessageBoxButtons.OK;
					DialogResult result=MessageBox.Show(caption,message,buttons);
					this.Tb_Rem1_Max.Text=lastvalue;
				}
			}
			catch(Exception)
			{	string caption="Only number (-199,99 -> +199,99)";
				string message="Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons=MessageBoxButtons.OK;
				DialogResult result=MessageBox.Show(caption,message,buttons);
				this.Tb_Rem1_Max.Text=lastvalue;
			}
		}

		/// <summary>
		/// Captures the ShowPlace text. It is also the restore value if parsing SetPlace fails in
		/// the handlers below.
		/// </summary>
		private void Tb_Rem1_ShowPlace_Enter(object sender, System.EventArgs e)
		{
			lastvalue=this.Tb_Rem1_ShowPlace.Text;
		}

		/// <summary>
		/// Rebuilds the combined word from both place boxes on each accepted Enter, so an edit in
		/// either box rewrites both halves of decplaces4.
		/// </summary>
		private void Tb_Rem1_ShowPlace_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if(e.KeyCode ==Keys.Enter)
				{
					// Both bounds, 0 and 2, are tested here. Text that does not parse throws
					// and is handled in the catch.
					if (System.Convert.ToDouble(this.Tb_Rem1_ShowPlace.Text)<=2 && System.Convert.ToDouble(this.Tb_Rem1_ShowPlace.Text) >= 0)
					{
						lock(this)
						{
							// Fractions pass the 0 to 2 check and are rounded here.
							// Convert.ToInt64 turns 1.5 into 2 and 0.5 into 0, because ties go to
							// even.
							Int16 ShowP=(Int16)(System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_Rem1_ShowPlace.Text)));
							// The SetPlace box is parsed without any range check. If its text does
							// not parse, the exception reverts this box rather than that one.
							Int16 SetP=(Int16)(System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_Rem1_SetPlace.Text)));
							// SetPlace fills the high byte and ShowPlace the low byte, so SetP 2
							// and ShowP 1 give (2<<8)+1 = 513, or 0x0201. Convert.ToInt16 is
							// checked, so an unchecked SetPlace of 128 gives 32768 and throws
							// OverflowException into the catch.
							Int64 val=(System.Convert.ToInt16(SetP<<8))+((System.Convert.ToInt16(ShowP)));
							this.SetValue(val,decplaces4);
							lastvalue=this.Tb_Rem1_ShowPlace.Text;
						}
					}
					else
					{	string caption="Only number (0 -> 2)";
						string message="Only number (0 -> 2)";
						MessageBoxButtons buttons=MessageBoxButtons.OK;
						DialogResult result=MessageBox.Show(caption,message,buttons);
						this.Tb_Rem1_ShowPlace.Text=lastvalue;
					}
				}
			}
			catch(Exception)
			{	string caption="Only number (0 -> 2)";
				string message="Only number (0 -> 2)";
				MessageBoxButtons buttons=MessageBoxButtons.OK;
				DialogResult result=MessageBox.Show(caption,message,buttons);
				this.Tb_Rem1_ShowPlace.Text=lastvalue;
			}
		}

		/// <summary>
		/// Uses the same packing as the KeyDown handler. Leaving right after Enter writes the same
		/// word to decplaces4 a second time.
		/// </summary>
		private void Tb_Rem1_ShowPlace_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if (System.Convert.ToDouble(this.Tb_Rem1_ShowPlace.Text)<=2 && System.Convert.ToDouble(this.Tb_Rem1_ShowPlace.Text) >= 0)
				{
					lock(this)
					{
						Int16 ShowP=(Int16)(System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_Rem1_ShowPlace.Text)));
						Int16 SetP=(Int16)(System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_Rem1_SetPlace.Text)));
						Int64 val=(System.Convert.ToInt16(SetP<<8))+((System.Convert.ToInt16(ShowP)));
						this.SetValue(val,decplaces4);
						lastvalue=this.Tb_Rem1_ShowPlace.Text;
					}
				}
				else
				{	string caption="Only number (0 -> 2)";
					string message="Only number (0 -> 2)";
					MessageBoxButtons buttons=MessageBoxButtons.OK;
					DialogResult result=MessageBox.Show(caption,message,buttons);
					this.Tb_Rem1_ShowPlace.Text=lastvalue;
				}
			}
			catch(Exception)
			{	string caption="Only number (0 -> 2)";
				string message="Only number (0 -> 2)";
				MessageBoxButtons buttons=MessageBoxButtons.OK;
				DialogResult result=MessageBox.Show(caption,message,buttons);
				this.Tb_Rem1_ShowPlace.Text=lastvalue;
			}
		}

		/// <summary>
		/// Captures the SetPlace text for restoring after a rejected entry.
		/// </summary>
		private void Tb_Rem1_SetPlace_Enter(object sender, System.EventArgs e)
		{
			lastvalue=this.Tb_Rem1_SetPlace.Text;
		}

		/// <summary>
		/// Validates SetPlace and packs it with ShowPlace exactly as the ShowPlace handlers do. It
		/// also resizes the channel 1 value box to suit the chosen place count.
		/// </summary>
		private void Tb_Rem1_SetPlace_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if(e.KeyCode ==Keys.Enter)
				{
					if (System.Convert.ToDouble(this.Tb_Rem1_SetPlace.Text)<=2 && System.Convert.ToDouble(this.Tb_Rem1_SetPlace.Text) >= 0)
					{
						lock(this)
						{
							Int16 ShowP=(Int16)(System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_Rem1_ShowPlace.Text)));
							// The edited box goes into the high byte, so setting 1 while ShowPlace
							// holds 2 gives (1<<8)+2 = 258.
							Int16 SetP=(Int16)(System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_Rem1_SetPlace.Text)));
							Int64 val=(System.Convert.ToInt16(SetP<<8))+((System.Convert.ToInt16(ShowP)));
							this.SetValue(val,decplaces4);
							lastvalue=this.Tb_Rem1_SetPlace.Text;
							// With two places, "-199.99" is exactly 7 characters. Matching is on
							// the exact text, so an input like "02" is written as 2 but leaves
							// MaxLength unchanged.
							if (this.Tb_Rem1_SetPlace.Text=="2")
							{
								Tb_Rem1_Value.MaxLength=7;
							}
							else
								if (this.Tb_Rem1_SetPlace.Text=="1")
							{
								Tb_Rem1_Value.MaxLength=6;
							}
							else
								if (this.Tb_Rem1_SetPlace.Text=="0")
							{
								Tb_Rem1_Value.MaxLength=5;
							}
						}
					}
					else
					{	string caption="Only number (0 -> 2)";
						string message="Only number (0 -> 2)";
						MessageBoxButtons buttons=MessageBoxButtons.OK;
						DialogResult result=MessageBox.Show(caption,message,buttons);
						this.Tb_Rem1_SetPlace.Text=lastvalue;
					}
				}
			}
			catch(Exception)
			{	string caption="Only number (0 -> 2)";
				string message="Only number (0 -> 2)";
				MessageBoxButtons buttons=MessageBoxButtons.OK;
				DialogResult result=MessageBox.Show(caption,message,buttons);
				this.Tb_Rem1_SetPlace.Text=lastvalue;
			}
		}

		/// <summary>
		/// This path writes the same word but never changes Tb_Rem1_Value.MaxLength. Only pressing
		/// Enter in the box does that.
		/// </summary>
		private void Tb_Rem1_SetPlace_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if (System.Convert.ToDouble(this.Tb_Rem1_SetPlace.Text)<=2 && System.Convert.ToDouble(this.Tb_Rem1_SetPlace.Text) >= 0)
				{
					lock(this)
					{
						Int16 ShowP=(Int16)(System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_Rem1_ShowPlace.Text)));
						Int16 SetP=(Int16)(System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_Rem1_SetPlace.Text)));
						Int64 val=(System.Convert.ToInt16(SetP<<8))+((System.Convert.ToInt16(ShowP)));
						this.SetValue(val,decplaces4);
						lastvalue=this.Tb_Rem1_SetPlace.Text;
					}
				}
				else
				{	string caption="Only number (0 -> 2)";
					string message="Only number (0 -> 2)";
					MessageBoxButtons buttons=MessageBoxButtons.OK;
					DialogResult result=MessageBox.Show(caption,message,buttons);
					this.Tb_Rem1_SetPlace.Text=lastvalue;
				}
			}
			catch(Exception)
			{	string caption="Only number (0 -> 2)";
				string message="Only number (0 -> 2)";
				MessageBoxButtons buttons=MessageBoxButtons.OK;
				DialogResult result=MessageBox.Show(caption,message,buttons);
				this.Tb_Rem1_SetPlace.Text=lastvalue;
			}
		}

		/// <summary>
		/// Captures the channel 2 value text before editing.
		/// </summary>
		private void Tb_Rem2_Value_Enter(object sender, System.EventArgs e)
		{
			lastvalue=this.Tb_Rem2_Value.Text;
		}

		/// <summary>
		/// Applies the same checks and ×100 scaling as the channel 1 value box, written with
		/// remote2. Unlike several channel 1 KeyDown handlers, it records lastvalue and reverts bad
		/// input immediately.
		/// </summary>
		private void Tb_Rem2_Value_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if(e.KeyCode ==Keys.Enter)
				{
					if ((System.Convert.ToDouble(this.Tb_Rem2_Value.Text)<=199.99)^(System.Convert.ToDouble(this.Tb_Rem2_Value.Text)<=-200))
					{
						lock(this)
						{
							long val=System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_Rem2_Value.Text)*100);
							this.SetValue(val,remote2);
							lastvalue=this.Tb_Rem2_Value.Text;
						}
					}
					else
					{	string caption="Only number (-199,99 -> +199,99)";
						string message="Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons=MessageBoxButtons.OK;
						DialogResult result=MessageBox.Show(caption,message,buttons);
						this.Tb_Rem2_Value.Text=lastvalue;
					}
				}
			}
			catch(Exception)
			{	string caption="Only number (-199,99 -> +199,99)";
				string message="Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons=MessageBoxButtons.OK;
				DialogResult result=MessageBox.Show(caption,message,buttons);
				this.Tb_Rem2_Value.Text=lastvalue;
			}
		}

		/// <summary>
		/// Runs the same validation on focus loss, so Enter followed by leaving the box writes
		/// remote2 twice.
		/// </summary>
		private void Tb_Rem2_Value_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if ((System.Convert.ToDouble(this.Tb_Rem2_Value.Text)<=199.99)^(System.Convert.ToDouble(this.Tb_Rem2_Value.Text)<=-200))
				{
					lock(this)
					{
						long val=System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_Rem2_Value.Text)*100);
						this.SetValue(val,remote2);
						lastvalue=this.Tb_Rem2_Value.Text;
					}
				}
				else
				{	string caption="Only number (-199,99 -> +199,99)";
					string message="Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons=MessageBoxButtons.OK;
					DialogResult result=MessageBox.Show(caption,message,buttons);
					this.Tb_Rem2_Value.Text=lastvalue;
				}
			}
			catch(Exception)
			{	string caption="Only number (-199,99 -> +199,99)";
				string message="Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons=MessageBoxButtons.OK;
				DialogResult result=MessageBox.Show(caption,message,buttons);
				this.Tb_Rem2_Value.Text=lastvalue;
			}
		}

		/// <summary>
		/// Captures the channel 2 step text.
		/// </summary>
		private void Tb_Rem2_Step_Enter(object sender, System.EventArgs e)
		{
			lastvalue=this.Tb_Rem2_Step.Text;
		}

		/// <summary>
		/// Accepts the same 0 &lt; x &lt;= 2.55 range as the channel 1 step, but packs the result
		/// differently.
		/// </summary>
		private void Tb_Rem2_Step_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if(e.KeyCode ==Keys.Enter)
				{
					if ((System.Convert.ToDouble(this.Tb_Rem2_Step.Text)<=2.55)^(System.Convert.ToDouble(this.Tb_Rem2_Step.Text)<=0))
					{
						lock(this)
						{
							// No shift is applied here: 1.5 becomes 150 (0x0096) and 2.55 becomes
							// 255 (0x00FF), so the value sits in the low byte.
							UInt16 val=(UInt16)(System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_Rem2_Step.Text)*100));
							// Written with step3 under mask 0x00FF, which covers exactly the bits
							// val can occupy.
							this.SetMaskValue(0xFF,val,step3);
							lastvalue=this.Tb_Rem2_Step.Text;
						}
					}
					else
					{	string caption="Only number (0 -> 2,55)";
						string message="Only number (0 -> 2,55)";
						MessageBoxButtons buttons=MessageBoxButtons.OK;
						DialogResult result=MessageBox.Show(caption,message,buttons);
						this.Tb_Rem2_Step.Text=lastvalue;
					}
				}
			}
			catch(Exception)
			{	string caption="Only number (0 -> 2,55)";
				string message="Only number (0 -> 2,55)";
				MessageBoxButtons buttons=MessageBoxButtons.OK;
				DialogResult result=MessageBox.Show(caption,message,buttons);
				this.Tb_Rem2_Step.Text=lastvalue;
			}
		}

		/// <summary>
		/// Repeats the KeyDown write on focus loss and keeps lastvalue current.
		/// </summary>
		private void Tb_Rem2_Step_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if ((System.Convert.ToDouble(this.Tb_Rem2_Step.Text)<=2.55)^(System.Convert.ToDouble(this.Tb_Rem2_Step.Text)<=0))
				{
					lock(this)
					{
						UInt16 val=(UInt16)(System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_Rem2_Step.Text)*100));
						this.SetMaskValue(0xFF,val,step3);
						lastvalue=this.Tb_Rem2_Step.Text;
					}
				}
				else
				{	string caption="Only number (0 -> 2,55)";
					string message="Only number (0 -> 2,55)";
					MessageBoxButtons buttons=MessageBoxButtons.OK;
					DialogResult result=MessageBox.Show(caption,message,buttons);
					this.Tb_Rem2_Step.Text=lastvalue;
				}
			}
			catch(Exception)
			{	string caption="Only number (0 -> 2,55)";
				string message="Only number (0 -> 2,55)";
				MessageBoxButtons buttons=MessageBoxButtons.OK;
				DialogResult result=MessageBox.Show(caption,message,buttons);
				this.Tb_Rem2_Step.Text=lastvalue;
			}
		}

		/// <summary>
		/// Captures the channel 2 minimum text.
		/// </summary>
		private void Tb_Rem2_Min_Enter(object sender, System.EventArgs e)
		{
			lastvalue=this.Tb_Rem2_Min.Text;
		}

		/// <summary>
		/// Works like the channel 2 maximum handler but writes minremote2. The range and scaling
		/// match the value box.
		/// </summary>
		private void Tb_Rem2_Min_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if(e.KeyCode ==Keys.Enter)
				{
					if ((System.Convert.ToDouble(this.Tb_Rem2_Min.Text)<=199.99)^(System.Convert.ToDouble(this.Tb_Rem2_Min.Text)<=-200))
					{
						lock(this)
						{
							long val=System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_Rem2_Min.Text)*100);
							this.SetValue(val,minremote2);
							lastvalue=this.Tb_Rem2_Min.Text;
						}
					}
					else
					{	string caption="Only number (-199,99 -> +199,99)";
						string message="Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons=MessageBoxButtons.OK;
						DialogResult result=MessageBox.Show(caption,message,buttons);
						this.Tb_Rem2_Min.Text=lastvalue;
					}
				}
			}
			catch(Exception)
			{	string caption="Only number (-199,99 -> +199,99)";
				string message="Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons=MessageBoxButtons.OK;
				DialogResult result=MessageBox.Show(caption,message,buttons);
				this.Tb_Rem2_Min.Text=lastvalue;
			}
		}

		/// <summary>
		/// Validated against the fixed range only. Nothing compares it with the channel 2 maximum.
		/// </summary>
		private void Tb_Rem2_Min_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if ((System.Convert.ToDouble(this.Tb_Rem2_Min.Text)<=199.99)^(System.Convert.ToDouble(this.Tb_Rem2_Min.Text)<=-200))
				{
					lock(this)
					{
						long val=System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_Rem2_Min.Text)*100);
						this.SetValue(val,minremote2);
						lastvalue=this.Tb_Rem2_Min.Text;
					}
				}
				else
				{	string caption="Only number (-199,99 -> +199,99)";
					string message="Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons=MessageBoxButtons.OK;
					DialogResult result=MessageBox.Show(caption,message,buttons);
					this.Tb_Rem2_Min.Text=lastvalue;
				}
			}
			catch(Exception)
			{	string caption="Only number (-199,99 -> +199,99)";
				string message="Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons=MessageBoxButtons.OK;
				DialogResult result=MessageBox.Show(caption,message,buttons);
				this.Tb_Rem2_Min.Text=lastvalue;
			}
		}

		/// <summary>
		/// Captures the channel 2 maximum text.
		/// </summary>
		private void Tb_Rem2_Max_Enter(object sender, System.EventArgs e)
		{
			lastvalue=this.Tb_Rem2_Max.Text;
		}

		/// <summary>
		/// Writes maxremote2 after the same XOR range check. -199.5 becomes -19950.
		/// </summary>
		private void Tb_Rem2_Max_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if(e.KeyCode ==Keys.Enter)
				{
					if ((System.Convert.ToDouble(this.Tb_Rem2_Max.Text)<=199.99)^(System.Convert.ToDouble(this.Tb_Rem2_Max.Text)<=-200))
					{
						lock(this)
						{
							long val=System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_Rem2_Max.Text)*100);
							this.SetValue(val,maxremote2);
							lastvalue=this.Tb_Rem2_Max.Text;
						}
					}
					else
					{	string caption="Only number (-199,99 -> +199,99)";
						string message="Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons=MessageBoxButtons.OK;
						DialogResult result=MessageBox.Show(caption,message,buttons);
						this.Tb_Rem2_Max.Text=lastvalue;
					}
				}
			}
			catch(Exception)
			{	string caption="Only number (-199,99 -> +199,99)";
				string message="Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons=MessageBoxButtons.OK;
				DialogResult result=MessageBox.Show(caption,message,buttons);
				this.Tb_Rem2_Max.Text=lastvalue;
			}
		}

		/// <summary>
		/// A rejected or unparsable entry restores the shared lastvalue, which holds this box's
		/// text only if no other box gained focus in between.
		/// </summary>
		private void Tb_Rem2_Max_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if ((System.Convert.ToDouble(this.Tb_Rem2_Max.Text)<=199.99)^(System.Convert.ToDouble(this.Tb_Rem2_Max.Text)<=-200))
				{
					lock(this)
					{
						long val=System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_Rem2_Max.Text)*100);
						this.SetValue(val,maxremote2);
						lastvalue=this.Tb_Rem2_Max.Text;
					}
				}
				else
				{	string caption="Only number (-199,99 -> +199,99)";
					string message="Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons=MessageBoxButtons.OK;
					DialogResult result=MessageBox.Show(caption,message,buttons);
					this.Tb_Rem2_Max.Text=lastvalue;
				}
			}
			catch(Exception)
			{	string caption="Only number (-199,99 -> +199,99)";
				string message="Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons=MessageBoxButtons.OK;
				DialogResult result=MessageBox.Show(caption,message,buttons);
				this.Tb_Rem2_Max.Text=lastvalue;
			}
		}

		/// <summary>
		/// Captures the ShowPlace text of channel 2 into the shared lastvalue field.
		/// </summary>
		private void Tb_Rem2_ShowPlace_Enter(object sender, System.EventArgs e)
		{
			lastvalue=this.Tb_Rem2_ShowPlace.Text;
		}
	}
}
