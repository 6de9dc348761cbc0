/*
 * Turns the SSR and PWM controls on this form into bit changes made through SetMaskValue and
 * SetNegativeValue, and fixes the window size. The start handlers change words 6 and 7, the
 * offline handlers change word 5, and the PWM period changes all 16 bits of word 8. Every combo
 * handler acts only while allowwrite is true, so setting these controls while it is false writes
 * nothing. A text other than "None", "OC On" or "OC Off" leaves every bit as it was.
 */
namespace Caldelio
{
  using System;
  using System.Drawing;
  using System.Windows.Forms;

  public partial class Form_id_8034_fw_0101 : System.Windows.Forms.Form
  {
    /// <summary>
    /// SSR n uses bit n+7 of word 6 and bit n-1 of word 7. For SSR6 these are bits 13 and 5. "OC
    /// On" sets both bits, "OC Off" sets bit 13 and clears bit 5, and "None" clears only bit 13, so
    /// bit 5 keeps its last state.
    /// </summary>
    private void CbStartSSR6_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (allowwrite)
      {
        if (CbStartSSR6.Text == "None")
        {
          SetMaskValue(1 << 13, 0, 6);
        }

        if (CbStartSSR6.Text == "OC On")
        {
          SetMaskValue(1 << 13, 1 << 13, 6);
          SetMaskValue(1 << 5, 1 << 5, 7);
        }

        if (CbStartSSR6.Text == "OC Off")
        {
          SetMaskValue(1 << 13, 1 << 13, 6);
          SetMaskValue(1 << 5, 0, 7);
        }
      }
    }

    /// <summary>
    /// Same scheme as SSR6 with n = 7: bit 14 of word 6 and bit 6 of word 7.
    /// </summary>
    private void CbStartSSR7_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (allowwrite)
      {
        if (CbStartSSR7.Text == "None")
        {
          SetMaskValue(1 << 14, 0, 6);
        }

        if (CbStartSSR7.Text == "OC On")
        {
          SetMaskValue(1 << 14, 1 << 14, 6);
          SetMaskValue(1 << 6, 1 << 6, 7);
        }

        if (CbStartSSR7.Text == "OC Off")
        {
          SetMaskValue(1 << 14, 1 << 14, 6);
          SetMaskValue(1 << 6, 0, 7);
        }
      }
    }

    /// <summary>
    /// Same scheme with n = 8: bit 15 of word 6 and bit 7 of word 7, the highest bits this handler
    /// touches.
    /// </summary>
    private void CbStartSSR8_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (allowwrite)
      {
        if (CbStartSSR8.Text == "None")
        {
          SetMaskValue(1 << 15, 0, 6);
        }

        if (CbStartSSR8.Text == "OC On")
        {
          SetMaskValue(1 << 15, 1 << 15, 6);
          SetMaskValue(1 << 7, 1 << 7, 7);
        }

        if (CbStartSSR8.Text == "OC Off")
        {
          SetMaskValue(1 << 15, 1 << 15, 6);
          SetMaskValue(1 << 7, 0, 7);
        }
      }
    }

    /// <summary>
    /// Each SSR button passes one bit, 1 &lt;&lt; (n-1). SSR1 passes bit 0 and SSR8 passes bit 7.
    /// Unlike the combo handlers, the buttons do not check allowwrite.
    /// </summary>
    private void BtSSR1_Click(object sender, EventArgs e)
    {
      SetNegativeValue(1 << 0);
    }

    private void BtSSR2_Click(object sender, EventArgs e)
    {
      SetNegativeValue(1 << 1);
    }

    private void BtSSR3_Click(object sender, EventArgs e)
    {
      SetNegativeValue(1 << 2);
    }

    private void BtSSR4_Click(object sender, EventArgs e)
    {
      SetNegativeValue(1 << 3);
    }

    private void BtSSR5_Click(object sender, EventArgs e)
    {
      SetNegativeValue(1 << 4);
    }

    private void BtSSR6_Click(object sender, EventArgs e)
    {
      SetNegativeValue(1 << 5);
    }

    private void BtSSR7_Click(object sender, EventArgs e)
    {
      SetNegativeValue(1 << 6);
    }

    private void BtSSR8_Click(object sender, EventArgs e)
    {
      SetNegativeValue(1 << 7);
    }

    /// <summary>
    /// Offline SSR n uses bits n-1 and n+7 of word 5, which are bits 0 and 8 for SSR1. Both mode
    /// cases pass a mask covering the two bits: "OC On" sets both, "OC Off" keeps bit 0 set and
    /// clears bit 8, and "None" clears only bit 0.
    /// </summary>
    private void CbOfflineSSR1_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (allowwrite)
      {
        if (CbOfflineSSR1.Text == "None")
        {
          SetMaskValue(1 << 0, 0, 5);
        }

        if (CbOfflineSSR1.Text == "OC On")
        {
          SetMaskValue((1 << 0) | (1 << 8), (1 << 0) | (1 << 8), 5);
        }

        if (CbOfflineSSR1.Text == "OC Off")
        {
          SetMaskValue((1 << 0) | (1 << 8), 1 << 0, 5);
        }
      }
    }

    private void CbOfflineSSR2_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (allowwrite)
      {
        if (CbOfflineSSR2.Text == "None")
        {
          SetMaskValue(1 << 1, 0, 5);
        }

        if (CbOfflineSSR2.Text == "OC On")
        {
          SetMaskValue((1 << 1) | (1 << 9), (1 << 1) | (1 << 9), 5);
        }

        if (CbOfflineSSR2.Text == "OC Off")
        {
          SetMaskValue((1 << 1) | (1 << 9), 1 << 1, 5);
        }
      }
    }

    private void CbOfflineSSR3_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (allowwrite)
      {
        if (CbOfflineSSR3.Text == "None")
        {
          SetMaskValue(1 << 2, 0, 5);
        }

        if (CbOfflineSSR3.Text == "OC On")
        {
          SetMaskValue((1 << 2) | (1 << 10), (1 << 2) | (1 << 10), 5);
        }

        if (CbOfflineSSR3.Text == "OC Off")
        {
          SetMaskValue((1 << 2) | (1 << 10), 1 << 2, 5);
        }
      }
    }

    private void CbOfflineSSR4_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (allowwrite)
      {
        if (CbOfflineSSR4.Text == "None")
        {
          SetMaskValue(1 << 3, 0, 5);
        }

        if (CbOfflineSSR4.Text == "OC On")
        {
          SetMaskValue((1 << 3) | (1 << 11), (1 << 3) | (1 << 11), 5);
        }

        if (CbOfflineSSR4.Text == "OC Off")
        {
          SetMaskValue((1 << 3) | (1 << 11), 1 << 3, 5);
        }
      }
    }

    private void CbOfflineSSR5_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (allowwrite)
      {
        if (CbOfflineSSR5.Text == "None")
        {
          SetMaskValue(1 << 4, 0, 5);
        }

        if (CbOfflineSSR5.Text == "OC On")
        {
          SetMaskValue((1 << 4) | (1 << 12), (1 << 4) | (1 << 12), 5);
        }

        if (CbOfflineSSR5.Text == "OC Off")
        {
          SetMaskValue((1 << 4) | (1 << 12), 1 << 4, 5);
        }
      }
    }

    private void CbOfflineSSR6_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (allowwrite)
      {
        if (CbOfflineSSR6.Text == "None")
        {
          SetMaskValue(1 << 5, 0, 5);
        }

        if (CbOfflineSSR6.Text == "OC On")
        {
          SetMaskValue((1 << 5) | (1 << 13), (1 << 5) | (1 << 13), 5);
        }

        if (CbOfflineSSR6.Text == "OC Off")
        {
          SetMaskValue((1 << 5) | (1 << 13), 1 << 5, 5);
        }
      }
    }

    private void CbOfflineSSR7_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (allowwrite)
      {
        if (CbOfflineSSR7.Text == "None")
        {
          SetMaskValue(1 << 6, 0, 5);
        }

        if (CbOfflineSSR7.Text == "OC On")
        {
          SetMaskValue((1 << 6) | (1 << 14), (1 << 6) | (1 << 14), 5);
        }

        if (CbOfflineSSR7.Text == "OC Off")
        {
          SetMaskValue((1 << 6) | (1 << 14), 1 << 6, 5);
        }
      }
    }

    private void CbOfflineSSR8_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (allowwrite)
      {
        if (CbOfflineSSR8.Text == "None")
        {
          SetMaskValue(1 << 7, 0, 5);
        }

        if (CbOfflineSSR8.Text == "OC On")
        {
          SetMaskValue((1 << 7) | (1 << 15), (1 << 7) | (1 << 15), 5);
        }

        if (CbOfflineSSR8.Text == "OC Off")
        {
          SetMaskValue((1 << 7) | (1 << 15), 1 << 7, 5);
        }
      }
    }

    private void CbPWMTime_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (allowwrite)
      {
        try
        {
          // The two tests can never both be true, so the XOR acts as an OR. Valid input is 0.1 to
          // 6553.5, parsed with the current culture.
          if (Convert.ToDouble(CbPWMTime.Text) > 6553.5 ^ Convert.ToDouble(CbPWMTime.Text) < 0.1)
          {
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result;
            result = MessageBox.Show("Only number <0,1 - 6553,5>", "Warning", buttons);
            // Restores the last accepted text so that an out-of-range entry is not left in the
            // box.
            CbPWMTime.Text = this.lastvalue;
          }
          else
          {
            // Stores the period in tenths: 0.1 becomes 1, 2.5 becomes 25, and 6553.5 becomes
            // 65535, which still fits in UInt16.
            double cp = Convert.ToDouble(CbPWMTime.Text) * 10;
            // Convert.ToUInt16 rounds rather than truncates. If the text is "NaN", both range
            // tests fail and this call throws OverflowException, which sends control to the
            // warning below.
            SetMaskValue(0xFFFF, Convert.ToUInt16(cp), 8);
          }
        }
        catch (Exception)
        {
          // Empty text also fails to parse, but it is ignored so the box can be cleared while
          // typing without raising a warning.
          if (CbPWMTime.Text == "")
          {
          }
          else
          {
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result;
            result = MessageBox.Show("Only number <0,1 - 6553,5>", "Warning", buttons);
            CbPWMTime.Text = this.lastvalue;
          }
        }
      }
    }

    private void ChangeFormSize(int width, int height)
    {
      // Only the width gets FormMain.BorderWidth added. The height is used exactly as passed.
      this.MinimumSize = new Size(width + FormMain.BorderWidth, height);
      // Setting the maximum equal to the minimum stops the user from resizing the form. Setting
      // Size last makes it fall inside the new limits.
      this.MaximumSize = this.MinimumSize;
      this.Size = this.MinimumSize;
    }

    protected override void Dispose(bool disposing)
    {
      // The designer components are released only when disposing is true. The base class is
      // disposed in every case.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      
      base.Dispose(disposing);
    }
  }
}
