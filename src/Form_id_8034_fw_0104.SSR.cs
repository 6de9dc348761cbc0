/*
 * Turns the form's per-channel controls into bit writes through SetMaskValue and SetNegativeValue,
 * with one handler per control for eight channels. Each combo-box handler checks allowwrite,
 * matches the selected text against fixed strings, and passes a mask, the bits to set inside it,
 * and a slot number (5, 6, 7 or 8). Channel n uses bit 1 << (n-1) in the low byte, and for offline
 * options the same bit shifted up by 8. The file also checks the PWM time entry and fixes the
 * window size.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Caldelio
{
	public partial class Form_id_8034_fw_0104 : Form
	{
		#region Change event SSR6-CbStart

		/// <summary>
		/// The SSR6 start choice uses bit 0x2000 of slot 6 and bit 32 of slot 7. "None" clears only
		/// the slot 6 bit and leaves slot 7 as it was. Both OC choices set the slot 6 bit and
		/// differ only in the slot 7 bit. Any other text writes nothing.
		/// </summary>
		private void CbStartSSR6_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(allowwrite)
			{
				if (CbStartSSR6.Text == "None")
				{
					SetMaskValue(0x2000, 0, 6);
				}
				if (CbStartSSR6.Text == "OC On")
				{
					SetMaskValue(0x2000, 0x2000, 6);
					SetMaskValue(32, 32, 7);
				}
				if (CbStartSSR6.Text == "OC Off")
				{
					SetMaskValue(0x2000, 0x2000, 6);
					SetMaskValue(32, 0, 7);
				}
			}
		}
		#endregion

		#region Change event SSR7-CbStart

		/// <summary>
		/// Same layout as SSR6, one bit higher: 0x4000 in slot 6 and 64 in slot 7.
		/// </summary>
		private void CbStartSSR7_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (CbStartSSR7.Text == "None")
				{
					SetMaskValue(0x4000, 0, 6);
				}
				if (CbStartSSR7.Text == "OC On")
				{
					SetMaskValue(0x4000, 0x4000, 6);
					SetMaskValue(64, 64, 7);
				}
				if (CbStartSSR7.Text == "OC Off")
				{
					SetMaskValue(0x4000, 0x4000, 6);
					SetMaskValue(64, 0, 7);
				}
			}
		}
		#endregion

		#region Change event SSR8-CbStart

		/// <summary>
		/// Same layout again: 0x8000 in slot 6 and 128 in slot 7.
		/// </summary>
		private void CbStartSSR8_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (CbStartSSR8.Text == "None")
				{
					SetMaskValue(0x8000, 0, 6);
				}
				if (CbStartSSR8.Text == "OC On")
				{
					SetMaskValue(0x8000, 0x8000, 6);
					SetMaskValue(128, 128, 7);
				}
				if (CbStartSSR8.Text == "OC Off")
				{
					SetMaskValue(0x8000, 0x8000, 6);
					SetMaskValue(128, 0, 7);
				}
			}
		}
		#endregion

		/// <summary>
		/// Each button passes its channel's single bit, from 0x0001 for SSR1 to 128 for SSR8, and
		/// runs without the allowwrite check.
		/// </summary>
		private void BtSSR1_Click(object sender, EventArgs e)
		{
			SetNegativeValue(0x0001);
		}

		private void BtSSR2_Click(object sender, EventArgs e)
		{
			SetNegativeValue(0x0002);
		}

		private void BtSSR3_Click(object sender, EventArgs e)
		{
			SetNegativeValue(0x0004);
		}

		private void BtSSR4_Click(object sender, EventArgs e)
		{
			SetNegativeValue(0x0008);
		}

		private void BtSSR5_Click(object sender, EventArgs e)
		{
			SetNegativeValue(0x0010);
		}

		private void BtSSR6_Click(object sender, EventArgs e)
		{
			SetNegativeValue(32);
		}

		private void BtSSR7_Click(object sender, EventArgs e)
		{
			SetNegativeValue(64);
		}

		private void BtSSR8_Click(object sender, EventArgs e)
		{
			SetNegativeValue(128);
		}

		/// <summary>
		/// The offline mask pairs the channel bit 0x0001 with its high-byte partner 0x0100. "OC On"
		/// sets both bits, "OC Off" sets 0x0001 and clears 0x0100, and "None" clears 0x0001 but
		/// leaves 0x0100 untouched.
		/// </summary>
		private void CbOfflineSSR1_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (CbOfflineSSR1.Text == "None")
				{
					SetMaskValue(0x0001, 0, 5);
				}
				if (CbOfflineSSR1.Text == "OC On")
				{
					SetMaskValue(0x0101, 0x0101, 5);
				}
				if (CbOfflineSSR1.Text == "OC Off")
				{
					SetMaskValue(0x0101, 0x0001, 5);
				}
			}
		}
		private void CbOfflineSSR2_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (CbOfflineSSR2.Text == "None")
				{
					SetMaskValue(0x0002, 0, 5);
				}
				if (CbOfflineSSR2.Text == "OC On")
				{
					SetMaskValue(0x0202, 0x0202, 5);
				}
				if (CbOfflineSSR2.Text == "OC Off")
				{
					SetMaskValue(0x0202, 0x0002, 5);
				}
			}
		}
		private void CbOfflineSSR3_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (CbOfflineSSR3.Text == "None")
				{
					SetMaskValue(0x0004, 0, 5);
				}
				if (CbOfflineSSR3.Text == "OC On")
				{
					SetMaskValue(0x0404, 0x0404, 5);
				}
				if (CbOfflineSSR3.Text == "OC Off")
				{
					SetMaskValue(0x0404, 0x0004, 5);
				}
			}
		}
		private void CbOfflineSSR4_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (CbOfflineSSR4.Text == "None")
				{
					SetMaskValue(0x0008, 0, 5);
				}
				if (CbOfflineSSR4.Text == "OC On")
				{
					SetMaskValue(0x0808, 0x0808, 5);
				}
				if (CbOfflineSSR4.Text == "OC Off")
				{
					SetMaskValue(0x0808, 0x0008, 5);
				}
			}
		}
		private void CbOfflineSSR5_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (CbOfflineSSR5.Text == "None")
				{
					SetMaskValue(0x0010, 0, 5);
				}
				if (CbOfflineSSR5.Text == "OC On")
				{
					SetMaskValue(0x1010, 0x1010, 5);
				}
				if (CbOfflineSSR5.Text == "OC Off")
				{
					SetMaskValue(0x1010, 0x0010, 5);
				}
			}
		}
		/// <summary>
		/// The decimal masks keep the same pairing: 8224 is 0x2020, which is bit 32 plus 32
		/// &lt;&lt; 8.
		/// </summary>
		private void CbOfflineSSR6_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (CbOfflineSSR6.Text == "None")
				{
					SetMaskValue(32, 0, 5);
				}
				if (CbOfflineSSR6.Text == "OC On")
				{
					SetMaskValue(8224, 8224, 5);
				}
				if (CbOfflineSSR6.Text == "OC Off")
				{
					SetMaskValue(8224, 32, 5);
				}
			}
		}
		private void CbOfflineSSR7_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (CbOfflineSSR7.Text == "None")
				{
					SetMaskValue(64, 0, 5);
				}
				if (CbOfflineSSR7.Text == "OC On")
				{
					SetMaskValue(16448, 16448, 5);
				}
				if (CbOfflineSSR7.Text == "OC Off")
				{
					SetMaskValue(16448, 64, 5);
				}
			}
		}
		private void CbOfflineSSR8_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (CbOfflineSSR8.Text == "None")
				{
					SetMaskValue(128, 0, 5);
				}
				if (CbOfflineSSR8.Text == "OC On")
				{
					SetMaskValue(32896, 32896, 5);
				}
				if (CbOfflineSSR8.Text == "OC Off")
				{
					SetMaskValue(32896, 128, 5);
				}
			}
		}

		private void CbPWMTime_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(allowwrite)
			{
				try
				{
					if (Convert.ToDouble(CbPWMTime.Text) > 6553.5 || Convert.ToDouble(CbPWMTime.Text) < 0.1)
					{
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show("Only number <0,1 - 6553,5>", "Warning", buttons);
						CbPWMTime.Text = lastvalue;
						return;
					}
					// Scaling by 10 stores tenths, so 2.5 becomes 25 and 6553.5 becomes 65535, the
					// largest ushort. The full 16-bit mask of slot 8 is replaced.
					double tmpvalue = Convert.ToDouble(CbPWMTime.Text) * 10;
					SetMaskValue(0xffff, Convert.ToUInt16(tmpvalue), 8);
				}
				catch (Exception)
				{
					// Empty text also throws in the conversion, but returns with no warning and
					// without restoring lastvalue, so the box stays empty.
					if (CbPWMTime.Text == "") { return; }
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show("Only number <0,1 - 6553,5>", "Warning", buttons);
					CbPWMTime.Text = lastvalue;
					return;
				}	
				
			}
		}

		private void ChangeFormSize(int width, int height)
		{
			// Equal minimum and maximum sizes stop resizing. The width adds FormMain.BorderWidth,
			// and the height is used as given.
			MinimumSize = new Size(width + FormMain.BorderWidth, height);
			MaximumSize = MinimumSize;
			Size = MinimumSize;
		}

		protected override void Dispose(bool disposing)
		{
			// Disposes the designer's components only on an explicit dispose, then lets the base
			// Form release its own resources.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
