/*
 * Checks percentage entries typed into form text boxes and packs each one into a single byte of a
 * 16-bit value. That value goes to SetMaskValue together with a byte mask and a register number.
 * Each handler parses the box text as a double and accepts it only when it is above -0.1 and at
 * most 100. It then rounds the value to a whole number and shifts it by 0 or 8 bits, so the mask
 * (0xFF or 0xFF00) covers the byte it lands in. Paired boxes share one register: 148 to 151 for
 * the split outputs and 154 to 156 for the AO min/max boxes. The shared lastvalue field holds the
 * last accepted or focused text, and a rejected entry is reset to it after a message box.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using Microsoft.Win32;
using System.Net.Sockets;
using System.Timers;
using System.Net.NetworkInformation;

using System.Runtime.InteropServices;           // DLL support


namespace Caldelio
{
  public partial class Form_id_0509_fw_0110 : Form
  {
    /// <summary>
    /// Runs on every key press in the box but acts only on Return, so ordinary typing and editing
    /// keys pass through untouched and nothing is sent until the user confirms.
    /// </summary>
    private void Cb_Outputs_SplitAO2_Heat_100_Value_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Return )
      {
        // Mask 0xFF with step 0 targets the low byte of register 150; the Heat_0 box writes the
        // high byte of the same register with mask 0xFF00 and step 8, so the two entries share one
        // register without overwriting each other.
        TextBox txtbox = Cb_Outputs_SplitAO2_Heat_100_Value;
        long mask = 0xFF;
        int reg = 150;
        int step = 0;

        try
        {
          if((( Convert.ToDouble(txtbox.Text) <= 100.0) & ( Convert.ToDouble(txtbox.Text) > -0.1)))
          {
            // Convert.ToInt64 rounds to the nearest whole number, with halves going to the even
            // neighbour: 42.5 gives 42, 43.5 gives 44 and 99.6 gives 100. With step 0 the result
            // stays in the low byte; the largest value, 100 (0x64), fits inside mask 0xFF.
            ushort wert = (ushort)(Convert.ToInt64(Convert.ToDouble(txtbox.Text)) << step);
            // The mask and the shift must always agree: the value has to occupy exactly the bits
            // the mask names, or it would spill into the partner byte.
            SetMaskValue(mask, (ushort)wert, reg);
            // Only a value that reached SetMaskValue without an exception becomes the restore
            // point. Because lastvalue is one field shared by every box in this form, the restore
            // point is whatever was stored most recently, by any handler.
            lastvalue = txtbox.Text;
          }
          else
          {
            string message = "Only number (0 -> 100)";
            string caption = "Only number (0 -> 100)";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result;
            // The message box is modal, so the handler waits here until OK is pressed before the
            // text is reset.
            result = MessageBox.Show(message, caption, buttons);
            // Puts back the last stored text, so the box never keeps a value that was not sent.
            txtbox.Text = lastvalue;

          }
        }
        catch (Exception )
        {
          // Catches any exception from the try block and reports it with the same range message.
          // Parse failures from non-numeric text end up here, and so does an exception thrown by
          // SetMaskValue. In that case lastvalue has not yet been updated, so the previous text
          // comes back.
          string message = "Only number (0 -> 100)";
          string caption = "Only number (0 -> 100)";
          MessageBoxButtons buttons = MessageBoxButtons.OK;
          DialogResult result;
          result = MessageBox.Show(message, caption, buttons);
          txtbox.Text = lastvalue;
        }

      }
    }

    /// <summary>
    /// Same Return-key check as the low-byte handler above, but for the high byte of register 150.
    /// </summary>
    private void Cb_Outputs_SplitAO2_Heat_0_Value_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Return)
      {
        TextBox txtbox = Cb_Outputs_SplitAO2_Heat_0_Value;
        // Mask 0xFF00 with step 8 places the value in bits 8 to 15. For example, 75 becomes 75 <<
        // 8 = 19200 (0x4B00), which lies entirely inside the mask.
        long mask = 0xFF00;
        int reg = 150;
        int step = 8;

        try
        {
          if (((Convert.ToDouble(txtbox.Text) <= 100.0) & (Convert.ToDouble(txtbox.Text) > -0.1)))
          {
            // The largest accepted value, 100, shifts to 25600 (0x6400), well below the ushort
            // limit of 65535, so the cast keeps every bit.
            ushort wert = (ushort)(Convert.ToInt64(Convert.ToDouble(txtbox.Text)) << step);
            SetMaskValue(mask, (ushort)wert, reg);
            lastvalue = txtbox.Text;
          }
          else
          {
            string message = "Only number (0 -> 100)";
            string caption = "Only number (0 -> 100)";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result;
            result = MessageBox.Show(message, caption, buttons);
            txtbox.Text = lastvalue;
          }
        }
        catch (Exception )
        {
          string message = "Only number (0 -> 100)";
          string caption = "Only number (0 -> 100)";
          MessageBoxButtons buttons = MessageBoxButtons.OK;
          DialogResult result;
          result = MessageBox.Show(message, caption, buttons);
          txtbox.Text = lastvalue;
        }

      }
    }

    /// <summary>
    /// Return-key entry for the low byte of register 151, the partner of the Cool_0 box that fills
    /// the high byte.
    /// </summary>
    private void Cb_Outputs_SplitAO2_Cool_100_Value_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Return)
      {
        TextBox txtbox = Cb_Outputs_SplitAO2_Cool_100_Value;
        // Step 0 leaves the value unshifted: 20 stays 20 (0x14), inside mask 0xFF.
        long mask = 0xFF;
        int reg = 151;
        int step = 0;

        try
        {
          if (((Convert.ToDouble(txtbox.Text) <= 100.0) & (Convert.ToDouble(txtbox.Text) > -0.1)))
          {
            ushort wert = (ushort)(Convert.ToInt64(Convert.ToDouble(txtbox.Text)) << step);
            SetMaskValue(mask, (ushort)wert, reg);
            lastvalue = txtbox.Text;
          }
          else
          {
            string message = "Only number (0 -> 100)";
            string caption = "Only number (0 -> 100)";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result;
            result = MessageBox.Show(message, caption, buttons);
            txtbox.Text = lastvalue;
          }
        }
        catch (Exception )
        {
          string message = "Only number (0 -> 100)";
          string caption = "Only number (0 -> 100)";
          MessageBoxButtons buttons = MessageBoxButtons.OK;
          DialogResult result;
          result = MessageBox.Show(message, caption, buttons);
          txtbox.Text = lastvalue;
        }

      }
    }

    /// <summary>
    /// Return-key entry for the high byte of register 151.
    /// </summary>
    private void Cb_Outputs_SplitAO2_Cool_0_Value_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Return)
      {
        TextBox txtbox = Cb_Outputs_SplitAO2_Cool_0_Value;
        // For example, 100 shifts to 0x6400 and 1 shifts to 0x0100; both touch only the bits in
        // mask 0xFF00.
        long mask = 0xFF00;
        int reg = 151;
        int step = 8;

        try
        {
          if (((Convert.ToDouble(txtbox.Text) <= 100.0) & (Convert.ToDouble(txtbox.Text) > -0.1)))
          {
            ushort wert = (ushort)(Convert.ToInt64(Convert.ToDouble(txtbox.Text)) << step);
            SetMaskValue(mask, (ushort)wert, reg);
            lastvalue = txtbox.Text;
          }
          else
          {
            string message = "Only number (0 -> 100)";
            string caption = "Only number (0 -> 100)";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result;
            result = MessageBox.Show(message, caption, buttons);
            txtbox.Text = lastvalue;
          }
        }
        catch (Exception )
        {
          string message = "Only number (0 -> 100)";
          string caption = "Only number (0 -> 100)";
          MessageBoxButtons buttons = MessageBoxButtons.OK;
          DialogResult result;
          result = MessageBox.Show(message, caption, buttons);
          txtbox.Text = lastvalue;
        }

      }
    }

    /// <summary>
    /// Leave handlers run whenever focus moves away, with no key test. Leaving a box re-parses and
    /// re-sends its current text even if it was not edited.
    /// </summary>
    private void Cb_Outputs_SplitAO1_Heat_100_Value_Leave(object sender, EventArgs e)
    {
      TextBox txtbox = Cb_Outputs_SplitAO1_Heat_100_Value;
      // Low byte of register 148, paired with the AO1 Heat_0 box that writes the high byte.
      long mask = 0xFF;
      int reg = 148;
      int step = 0;

      try
      {
        // Because the check runs on every focus change, leaving a box holding invalid text always
        // pops the message and restores lastvalue before focus settles elsewhere.
        if ((Convert.ToDouble(txtbox.Text) <= 100.0) & (Convert.ToDouble(txtbox.Text) > -0.1))
        {
          // 12.5 rounds to 12 (halves go to even) and stays in the low byte unshifted.
          ushort wert = (ushort)(Convert.ToInt64(Convert.ToDouble(txtbox.Text)) << step);
          SetMaskValue(mask, (ushort)wert, reg);
          lastvalue = txtbox.Text;
        }
        else
        {
          string message = "Only number (0 -> 100)";
          string caption = "Only number (0 -> 100)";
          MessageBoxButtons buttons = MessageBoxButtons.OK;
          DialogResult result;
          result = MessageBox.Show(message, caption, buttons);
          txtbox.Text = lastvalue;
        }
      }
      catch (Exception)
      {
        string message = "Only number (0 -> 100)";
        string caption = "Only number (0 -> 100)";
        MessageBoxButtons buttons = MessageBoxButtons.OK;
        DialogResult result;
        result = MessageBox.Show(message, caption, buttons);
        txtbox.Text = lastvalue;
      }
    }

    /// <summary>
    /// Leave handler for the high byte of register 148.
    /// </summary>
    private void Cb_Outputs_SplitAO1_Heat_0_Value_Leave(object sender, EventArgs e)
    {
      TextBox txtbox = Cb_Outputs_SplitAO1_Heat_0_Value;
      // A value of 50 becomes 50 << 8 = 12800 (0x3200), confined to mask 0xFF00.
      long mask = 0xFF00;
      int reg = 148;
      int step = 8;

      try
      {
        if ((Convert.ToDouble(txtbox.Text) <= 100.0) & (Convert.ToDouble(txtbox.Text) > -0.1))
        {
          ushort wert = (ushort)(Convert.ToInt64(Convert.ToDouble(txtbox.Text)) << step);
          SetMaskValue(mask, (ushort)wert, reg);
          lastvalue = txtbox.Text;
        }
        else
        {
          string message = "Only number (0 -> 100)";
          string caption = "Only number (0 -> 100)";
          MessageBoxButtons buttons = MessageBoxButtons.OK;
          DialogResult result;
          result = MessageBox.Show(message, caption, buttons);
          txtbox.Text = lastvalue;
        }
      }
      catch (Exception)
      {
        string message = "Only number (0 -> 100)";
        string caption = "Only number (0 -> 100)";
        MessageBoxButtons buttons = MessageBoxButtons.OK;
        DialogResult result;
        result = MessageBox.Show(message, caption, buttons);
        txtbox.Text = lastvalue;
      }
    }

    /// <summary>
    /// Leave handler for the low byte of register 149.
    /// </summary>
    private void Cb_Outputs_SplitAO1_Cool_100_Value_Leave(object sender, EventArgs e)
    {
      TextBox txtbox = Cb_Outputs_SplitAO1_Cool_100_Value;
      // Mask 0xFF and step 0 leave the high byte, written by the Cool_0 box, out of this write's
      // mask.
      long mask = 0xFF;
      int reg = 149;
      int step = 0;

      try
      {
        if ((Convert.ToDouble(txtbox.Text) <= 100.0) & (Convert.ToDouble(txtbox.Text) > -0.1))
        {
          ushort wert = (ushort)(Convert.ToInt64(Convert.ToDouble(txtbox.Text)) << step);
          SetMaskValue(mask, (ushort)wert, reg);
          lastvalue = txtbox.Text;
        }
        else
        {
          string message = "Only number (0 -> 100)";
          string caption = "Only number (0 -> 100)";
          MessageBoxButtons buttons = MessageBoxButtons.OK;
          DialogResult result;
          result = MessageBox.Show(message, caption, buttons);
          txtbox.Text = lastvalue;
        }
      }
      catch (Exception)
      {
        string message = "Only number (0 -> 100)";
        string caption = "Only number (0 -> 100)";
        MessageBoxButtons buttons = MessageBoxButtons.OK;
        DialogResult result;
        result = MessageBox.Show(message, caption, buttons);
        txtbox.Text = lastvalue;
      }
    }

    /// <summary>
    /// Leave handler for the high byte of register 149.
    /// </summary>
    private void Cb_Outputs_SplitAO1_Cool_0_Value_Leave(object sender, EventArgs e)
    {
      TextBox txtbox = Cb_Outputs_SplitAO1_Cool_0_Value;
      // Step 8 matches mask 0xFF00; changing one without the other would place the value outside
      // the bits being written.
      long mask = 0xFF00;
      int reg = 149;
      int step = 8;

      try
      {
        if ((Convert.ToDouble(txtbox.Text) <= 100.0) & (Convert.ToDouble(txtbox.Text) > -0.1))
        {
          ushort wert = (ushort)(Convert.ToInt64(Convert.ToDouble(txtbox.Text)) << step);
          SetMaskValue(mask, (ushort)wert, reg);
          lastvalue = txtbox.Text;
        }
        else
        {
          string message = "Only number (0 -> 100)";
          string caption = "Only number (0 -> 100)";
          MessageBoxButtons buttons = MessageBoxButtons.OK;
          DialogResult result;
          result = MessageBox.Show(message, caption, buttons);
          txtbox.Text = lastvalue;
        }
      }
      catch (Exception)
      {
        string message = "Only number (0 -> 100)";
        string caption = "Only number (0 -> 100)";
        MessageBoxButtons buttons = MessageBoxButtons.OK;
        DialogResult result;
        result = MessageBox.Show(message, caption, buttons);
        txtbox.Text = lastvalue;
      }
    }

    /// <summary>
    /// Same register, mask and shift as the Return-key handler for this box. After pressing Return
    /// and then tabbing away, both handlers run and the value is sent twice.
    /// </summary>
    private void Cb_Outputs_SplitAO2_Heat_100_Value_Leave(object sender, EventArgs e)
    {
      TextBox txtbox = Cb_Outputs_SplitAO2_Heat_100_Value;
      // Low byte of register 150, identical to the Return-key handler's settings so both paths
      // write the same bits.
      long mask = 0xFF;
      int reg = 150;
      int step = 0;

      try
      {
        if ((Convert.ToDouble(txtbox.Text) <= 100.0) & (Convert.ToDouble(txtbox.Text) > -0.1))
        {
          ushort wert = (ushort)(Convert.ToInt64(Convert.ToDouble(txtbox.Text)) << step);
          SetMaskValue(mask, (ushort)wert, reg);
          lastvalue = txtbox.Text;
        }
        else
        {
          string message = "Only number (0 -> 100)";
          string caption = "Only number (0 -> 100)";
          MessageBoxButtons buttons = MessageBoxButtons.OK;
          DialogResult result;
          result = MessageBox.Show(message, caption, buttons);
          txtbox.Text = lastvalue;
        }
      }
      catch (Exception)
      {
        string message = "Only number (0 -> 100)";
        string caption = "Only number (0 -> 100)";
        MessageBoxButtons buttons = MessageBoxButtons.OK;
        DialogResult result;
        result = MessageBox.Show(message, caption, buttons);
        txtbox.Text = lastvalue;
      }
    }

    /// <summary>
    /// Leave counterpart of the Heat_0 Return-key handler; both write the high byte of register
    /// 150.
    /// </summary>
    private void Cb_Outputs_SplitAO2_Heat_0_Value_Leave(object sender, EventArgs e)
    {
      TextBox txtbox = Cb_Outputs_SplitAO2_Heat_0_Value;
      long mask = 0xFF00;
      int reg = 150;
      int step = 8;

      try
      {
        if ((Convert.ToDouble(txtbox.Text) <= 100.0) & (Convert.ToDouble(txtbox.Text) > -0.1))
        {
          ushort wert = (ushort)(Convert.ToInt64(Convert.ToDouble(txtbox.Text)) << step);
          SetMaskValue(mask, (ushort)wert, reg);
          lastvalue = txtbox.Text;
        }
        else
        {
          string message = "Only number (0 -> 100)";
          string caption = "Only number (0 -> 100)";
          MessageBoxButtons buttons = MessageBoxButtons.OK;
          DialogResult result;
          result = MessageBox.Show(message, caption, buttons);
          txtbox.Text = lastvalue;
        }
      }
      catch (Exception)
      {
        string message = "Only number (0 -> 100)";
        string caption = "Only number (0 -> 100)";
        MessageBoxButtons buttons = MessageBoxButtons.OK;
        DialogResult result;
        result = MessageBox.Show(message, caption, buttons);
        txtbox.Text = lastvalue;
      }
    }

    /// <summary>
    /// Leave counterpart of the Cool_100 Return-key handler for the low byte of register 151.
    /// </summary>
    private void Cb_Outputs_SplitAO2_Cool_100_Value_Leave(object sender, EventArgs e)
    {
      TextBox txtbox = Cb_Outputs_SplitAO2_Cool_100_Value;
      long mask = 0xFF;
      int reg = 151;
      int step = 0;

      try
      {
        // 100.0 is accepted while 100.01 is rejected; the upper bound is inclusive.
        if ((Convert.ToDouble(txtbox.Text) <= 100.0) & (Convert.ToDouble(txtbox.Text) > -0.1))
        {
          ushort wert = (ushort)(Convert.ToInt64(Convert.ToDouble(txtbox.Text)) << step);
          SetMaskValue(mask, (ushort)wert, reg);
          lastvalue = txtbox.Text;
        }
        else
        {
          string message = "Only number (0 -> 100)";
          string caption = "Only number (0 -> 100)";
          MessageBoxButtons buttons = MessageBoxButtons.OK;
          DialogResult result;
          result = MessageBox.Show(message, caption, buttons);
          txtbox.Text = lastvalue;
        }
      }
      catch (Exception)
      {
        string message = "Only number (0 -> 100)";
        string caption = "Only number (0 -> 100)";
        MessageBoxButtons buttons = MessageBoxButtons.OK;
        DialogResult result;
        result = MessageBox.Show(message, caption, buttons);
        txtbox.Text = lastvalue;
      }
    }

    /// <summary>
    /// Leave counterpart of the Cool_0 Return-key handler for the high byte of register 151.
    /// </summary>
    private void Cb_Outputs_SplitAO2_Cool_0_Value_Leave(object sender, EventArgs e)
    {
      TextBox txtbox = Cb_Outputs_SplitAO2_Cool_0_Value;
      long mask = 0xFF00;
      int reg = 151;
      int step = 8;

      try
      {
        if ((Convert.ToDouble(txtbox.Text) <= 100.0) & (Convert.ToDouble(txtbox.Text) > -0.1))
        {
          // 99.5 rounds to 100 (even neighbour), then shifts to 25600 (0x6400).
          ushort wert = (ushort)(Convert.ToInt64(Convert.ToDouble(txtbox.Text)) << step);
          SetMaskValue(mask, (ushort)wert, reg);
          lastvalue = txtbox.Text;
        }
        else
        {
          string message = "Only number (0 -> 100)";
          string caption = "Only number (0 -> 100)";
          MessageBoxButtons buttons = MessageBoxButtons.OK;
          DialogResult result;
          result = MessageBox.Show(message, caption, buttons);
          txtbox.Text = lastvalue;
        }
      }
      catch (Exception)
      {
        string message = "Only number (0 -> 100)";
        string caption = "Only number (0 -> 100)";
        MessageBoxButtons buttons = MessageBoxButtons.OK;
        DialogResult result;
        result = MessageBox.Show(message, caption, buttons);
        txtbox.Text = lastvalue;
      }
    }

    private void toolStripStatusSTATUS_Click(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Each Enter handler records the box's text when it gains focus. A rejected edit in that box
    /// then restores what the box showed on entry rather than text stored by another box.
    /// </summary>
    private void Cb_Outputs_AO1_Min_Value_Enter(object sender, EventArgs e)
    {
      lastvalue = Cb_Outputs_AO1_Min_Value.Text;
    }

    private void Cb_Outputs_AO1_Max_Value_Enter(object sender, EventArgs e)
    {
      lastvalue = Cb_Outputs_AO1_Max_Value.Text;
    }

    private void Cb_Outputs_AO2_Min_Value_Enter(object sender, EventArgs e)
    {
      lastvalue = Cb_Outputs_AO2_Min_Value.Text;
    }

    private void Cb_Outputs_AO2_Max_Value_Enter(object sender, EventArgs e)
    {
      lastvalue = Cb_Outputs_AO2_Max_Value.Text;
    }

    private void Cb_Outputs_AO3_Min_Value_Enter(object sender, EventArgs e)
    {
      lastvalue = Cb_Outputs_AO3_Min_Value.Text;
    }

    private void Cb_Outputs_AO3_Max_Value_Enter(object sender, EventArgs e)
    {
      lastvalue = Cb_Outputs_AO3_Max_Value.Text;
    }

    /// <summary>
    /// Return-key entry for the low byte of register 154. The AO1 min and max share this register,
    /// min in the low byte and max in the high byte.
    /// </summary>
    private void Cb_Outputs_AO1_Min_Value_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Return)
      {
        TextBox txtbox = Cb_Outputs_AO1_Min_Value;
        // Mask 0xFF with step 0 keeps this write off the max value held in the high byte.
        long mask = 0xFF;
        int reg = 154;
        int step = 0;

        try
        {
          // The range check does not compare min against max, so a min above its max is accepted.
          if (((Convert.ToDouble(txtbox.Text) <= 100.0) & (Convert.ToDouble(txtbox.Text) > -0.1)))
          {
            ushort wert = (ushort)(Convert.ToInt64(Convert.ToDouble(txtbox.Text)) << step);
            SetMaskValue(mask, (ushort)wert, reg);
            lastvalue = txtbox.Text;
          }
          else
          {
            string message = "Only number (0 -> 100)";
            string caption = "Only number (0 -> 100)";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result;
            result = MessageBox.Show(message, caption, buttons);
            txtbox.Text = lastvalue;
          }
        }
        catch (Exception)
        {
          string message = "Only number (0 -> 100)";
          string caption = "Only number (0 -> 100)";
          MessageBoxButtons buttons = MessageBoxButtons.OK;
          DialogResult result;
          result = MessageBox.Show(message, caption, buttons);
          txtbox.Text = lastvalue;
        }

      }
    }

    /// <summary>
    /// Return-key entry for the AO1 max, the high byte of register 154.
    /// </summary>
    private void Cb_Outputs_AO1_Max_Value_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Return)
      {
        TextBox txtbox = Cb_Outputs_AO1_Max_Value;
        // A max of 80 becomes 80 << 8 = 20480 (0x5000), inside mask 0xFF00.
        long mask = 0xFF00;
        int reg = 154;
        int step = 8;

        try
        {
          if (((Convert.ToDouble(txtbox.Text) <= 100.0) & (Convert.ToDouble(txtbox.Text) > -0.1)))
          {
            ushort wert = (ushort)(Convert.ToInt64(Convert.ToDouble(txtbox.Text)) << step);
            SetMaskValue(mask, (ushort)wert, reg);
            lastvalue = txtbox.Text;
          }
          else
          {
            string message = "Only number (0 -> 100)";
            string caption = "Only number (0 -> 100)";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result;
            result = MessageBox.Show(message, caption, buttons);
            txtbox.Text = lastvalue;
          }
        }
        catch (Exception)
        {
          string message = "Only number (0 -> 100)";
          string caption = "Only number (0 -> 100)";
          MessageBoxButtons buttons = MessageBoxButtons.OK;
          DialogResult result;
          result = MessageBox.Show(message, caption, buttons);
          txtbox.Text = lastvalue;
        }
      }
    }

    /// <summary>
    /// Return-key entry for the AO2 min, the low byte of register 155.
    /// </summary>
    private void Cb_Outputs_AO2_Min_Value_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Return)
      {
        TextBox txtbox = Cb_Outputs_AO2_Min_Value;
        // Step 0 keeps the value in bits 0 to 7, matching mask 0xFF.
        long mask = 0xFF;
        int reg = 155;
        int step = 0;

        try
        {
          if (((Convert.ToDouble(txtbox.Text) <= 100.0) & (Convert.ToDouble(txtbox.Text) > -0.1)))
          {
            ushort wert = (ushort)(Convert.ToInt64(Convert.ToDouble(txtbox.Text)) << step);
            SetMaskValue(mask, (ushort)wert, reg);
            lastvalue = txtbox.Text;
          }
          else
          {
            string message = "Only number (0 -> 100)";
            string caption = "Only number (0 -> 100)";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result;
            result = MessageBox.Show(message, caption, buttons);
            txtbox.Text = lastvalue;
          }
        }
        catch (Exception)
        {
          string message = "Only number (0 -> 100)";
          string caption = "Only number (0 -> 100)";
          MessageBoxButtons buttons = MessageBoxButtons.OK;
          DialogResult result;
          result = MessageBox.Show(message, caption, buttons);
          txtbox.Text = lastvalue;
        }

      }
    }

    /// <summary>
    /// Unlike the other Return handlers, this one runs on KeyUp, so the AO2 max is sent when Return
    /// is released rather than pressed.
    /// </summary>
    private void Cb_Outputs_AO2_Max_Value_KeyUp(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Return)
      {
        TextBox txtbox = Cb_Outputs_AO2_Max_Value;
        long mask = 0xFF00;
        // High byte of register 155, partner of the AO2 min.
        int reg = 155;
        int step = 8;

        try
        {
          if (((Convert.ToDouble(txtbox.Text) <= 100.0) & (Convert.ToDouble(txtbox.Text) > -0.1)))
          {
            // 0 shifts to 0, so entering 0 writes a zero high byte through mask 0xFF00 and leaves
            // the low byte as the mask excludes it.
            ushort wert = (ushort)(Convert.ToInt64(Convert.ToDouble(txtbox.Text)) << step);
            SetMaskValue(mask, (ushort)wert, reg);
            lastvalue = txtbox.Text;
          }
          else
          {
            string message = "Only number (0 -> 100)";
            string caption = "Only number (0 -> 100)";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result;
            result = MessageBox.Show(message, caption, buttons);
            txtbox.Text = lastvalue;
          }
        }
        catch (Exception)
        {
          string message = "Only number (0 -> 100)";
          string caption = "Only number (0 -> 100)";
          MessageBoxButtons buttons = MessageBoxButtons.OK;
          DialogResult result;
          result = MessageBox.Show(message, caption, buttons);
          txtbox.Text = lastvalue;
        }
      }
    }

    /// <summary>
    /// Return-key entry for the AO3 min, the low byte of register 156.
    /// </summary>
    private void Cb_Outputs_AO3_Min_Value_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Return)
      {
        TextBox txtbox = Cb_Outputs_AO3_Min_Value;
        long mask = 0xFF;
        int reg = 156;
        int step = 0;

        try
        {
          // -0.09 passes the lower bound and rounds to 0; -0.1 itself is rejected because that
          // bound is exclusive.
          if (((Convert.ToDouble(txtbox.Text) <= 100.0) & (Convert.ToDouble(txtbox.Text) > -0.1)))
          {
            ushort wert = (ushort)(Convert.ToInt64(Convert.ToDouble(txtbox.Text)) << step);
            SetMaskValue(mask, (ushort)wert, reg);
            lastvalue = txtbox.Text;
          }
          else
          {
            string message = "Only number (0 -> 100)";
            string caption = "Only number (0 -> 100)";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result;
            result = MessageBox.Show(message, caption, buttons);
            txtbox.Text = lastvalue;
          }
        }
        catch (Exception)
        {
          string message = "Only number (0 -> 100)";
          string caption = "Only number (0 -> 100)";
          MessageBoxButtons buttons = MessageBoxButtons.OK;
          DialogResult result;
          result = MessageBox.Show(message, caption, buttons);
          txtbox.Text = lastvalue;
        }

      }
    }

    /// <summary>
    /// Return-key entry for the AO3 max, the high byte of register 156.
    /// </summary>
    private void Cb_Outputs_AO3_Max_Value_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Return)
      {
        TextBox txtbox = Cb_Outputs_AO3_Max_Value;
        // For example, 64 becomes 64 << 8 = 16384 (0x4000), confined to mask 0xFF00.
        long mask = 0xFF00;
        int reg = 156;
        int step = 8;

        try
        {
          if (((Convert.ToDouble(txtbox.Text) <= 100.0) & (Convert.ToDouble(txtbox.Text) > -0.1)))
          {
            ushort wert = (ushort)(Convert.ToInt64(Convert.ToDouble(txtbox.Text)) << step);
            SetMaskValue(mask, (ushort)wert, reg);
            lastvalue = txtbox.Text;
          }
          else
          {
            string message = "Only number (0 -> 100)";
            string caption = "Only number (0 -> 100)";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result;
            result = MessageBox.Show(message, caption, buttons);
            txtbox.Text = lastvalue;
          }
        }
        catch (Exception)
        {
          string message = "Only number (0 -> 100)";
          string caption = "Only number (0 -> 100)";
          MessageBoxButtons buttons = MessageBoxButtons.OK;
          DialogResult result;
          result = MessageBox.Show(message, caption, buttons);
          txtbox.Text = lastvalue;
        }
      }
    }

    /// <summary>
    /// Leave counterpart of the AO1 min Return-key handler, writing the low byte of register 154
    /// whenever focus leaves the box.
    /// </summary>
    private void Cb_Outputs_AO1_Min_Value_Leave(object sender, EventArgs e)
    {
      TextBox txtbox = Cb_Outputs_AO1_Min_Value;
      long mask = 0xFF;
      int reg = 154;
      int step = 0;

      // Any exception inside this block, including one from SetMaskValue, shows the range message
      // and restores lastvalue.
      try
      {
        if ((Convert.ToDouble(txtbox.Text) <= 100.0) & (Convert.ToDouble(txtbox.Text) > -0.1))
        {
          ushort wert = (ushort)(Convert.ToInt64(Convert.ToDouble(txtbox.Text)) << step);
          SetMaskValue(mask, (ushort)wert, reg);
          lastvalue = txtbox.Text;
        }
        else
        {
          string message = "Only number (0 -> 100)";
          string caption = "Only number (0 -> 100)";
          MessageBoxButtons buttons = MessageBoxButtons.OK;
          DialogResult result;
          result = MessageBox.Show(message, caption, buttons);
          txtbox.Text = lastvalue;
        }
      }
      catch (Exception)
      {
        string message = "Only number (0 -> 100)";
        string caption = "Only number (0 -> 100)";
        MessageBoxButtons buttons = MessageBoxButtons.OK;
        DialogResult result;
        result = MessageBox.Show(message, caption, buttons);
        txtbox.Text = lastvalue;
      }
    }

    /// <summary>
    /// Leave counterpart of the AO1 max Return-key handler, writing the high byte of register 154.
    /// </summary>
    private void Cb_Outputs_AO1_Max_Value_Leave(object sender, EventArgs e)
    {
      TextBox txtbox = Cb_Outputs_AO1_Max_Value;
      long mask = 0xFF00;
      int reg = 154;
      int step = 8;

      try
      {
        if ((Convert.ToDouble(txtbox.Text) <= 100.0) & (Convert.ToDouble(txtbox.Text) > -0.1))
        {
          // 37.5 rounds to 38 (even neighbour), then shifts to 9728 (0x2600).
          ushort wert = (ushort)(Convert.ToInt64(Convert.ToDouble(txtbox.Text)) << step);
          SetMaskValue(mask, (ushort)wert, reg);
          lastvalue = txtbox.Text;
        }
        else
        {
          string message = "Only number (0 -> 100)";
          string caption = "Only number (0 -> 100)";
          MessageBoxButtons buttons = MessageBoxButtons.OK;
          DialogResult result;
          result = MessageBox.Show(message, caption, buttons);
          txtbox.Text = lastvalue;
        }
      }
      catch (Exception)
      {
        string message = "Only number (0 -> 100)";
        string caption = "Only number (0 -> 100)";
        MessageBoxButtons buttons = MessageBoxButtons.OK;
        DialogResult result;
        result = MessageBox.Show(message, caption, buttons);
        txtbox.Text = lastvalue;
      }
    }

    /// <summary>
    /// Leave counterpart of the AO2 min Return-key handler, writing the low byte of register 155.
    /// </summary>
    private void Cb_Outputs_AO2_Min_Value_Leave(object sender, EventArgs e)
    {
      TextBox txtbox = Cb_Outputs_AO2_Min_Value;
      long mask = 0xFF;
      int reg = 155;
      int step = 0;

      try
      {
        if ((Convert.ToDouble(txtbox.Text) <= 100.0) & (Convert.ToDouble(txtbox.Text) > -0.1))
        {
          ushort wert = (ushort)(Convert.ToInt64(Convert.ToDouble(txtbox.Text)) << step);
          SetMaskValue(mask, (ushort)wert, reg);
          // Accepted text becomes the shared restore point, replacing whatever the Enter handler
          // stored when this box gained focus.
          lastvalue = txtbox.Text;
        }
        else
        {
          string message = "Only number (0 -> 100)";
          string caption = "Only number (0 -> 100)";
          MessageBoxButtons buttons = MessageBoxButtons.OK;
          DialogResult result;
          result = MessageBox.Show(message, caption, buttons);
          txtbox.Text = lastvalue;
        }
      }
      catch (Exception)
      {
        string message = "Only number (0 -> 100)";
        string caption = "Only number (0 -> 100)";
        MessageBoxButtons buttons = MessageBoxButtons.OK;
        DialogResult result;
        result = MessageBox.Show(message, caption, buttons);
        txtbox.Text = lastvalue;
      }
    }
  }
}
