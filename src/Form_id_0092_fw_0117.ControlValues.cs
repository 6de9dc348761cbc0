/*
 * Handles edits to the setpoint combo box: its text is saved on entry, then parsed, range-checked,
 * scaled and passed to SetMaskValue when focus leaves, Return is pressed or the selection changes.
 * Rejected input shows a message and restores the saved text.
 */
using System;
using System.Windows.Forms;

namespace Caldelio
{
public partial class Form_id_0092_fw_0117 : Form
{
private void CbMP8SetpointmaxVmax_Enter(object sender, EventArgs e)
{
   // Saved so that a rejected entry can be put back.
   this.lastvalue = this.CbMP8SetpointMaxVmax.Text;
}

private void CbMP8SetpointmaxVmax_Leave(object sender, EventArgs e)
{
   SetValueFromControl(this.CbMP8SetpointMaxVmax, 1155, "WORD", 0, 100, 0.01);
}

private void CbMP8SetpointmaxVmax_KeyDown(object sender, KeyEventArgs e)
{
   if (e.KeyCode == Keys.Return)
   {
      SetValueFromControl(this.CbMP8SetpointMaxVmax, 1155, "WORD", 0, 100, 0.01);
   }
}

private void CbMP8SetpointmaxVmax_SelectedIndexChanged(object sender, EventArgs e)
{
   SetValueFromControl(this.CbMP8SetpointMaxVmax, 1155, "WORD", 0, 100, 0.01);
}

private void SetValueFromControl(Control control, int reg, string pos, int min, int max, double koef)
{
   try
   {
      ushort num;
      // Non-numeric text throws here and falls to the catch below, handled like an out-of-range
      // value.
      double entered = Convert.ToDouble(control.Text);
      if (entered >= min && entered <= max)
      {
         if (pos == "MSB")
         {
             // The scaled value is rounded and shifted into the high byte, so 0.02 at factor 0.01
             // becomes 2, then 512.
             num = (ushort)(Convert.ToInt64(entered / koef) << 8);
            SetMaskValue(65280,(long) num, reg - 1);
         }
         else if (pos == "LSB")
         {
             num = (ushort)Convert.ToInt64(entered / koef);
            SetMaskValue(255,(long) num, reg - 1);
         }
         else
         {
             // Any other position writes the whole word: 12.34 at factor 0.01 becomes 1234.
             num = (ushort)Convert.ToInt64(entered / koef);
             SetMaskValue(65535, (long)num, reg - 1);
         }
         this.lastvalue = control.Text;
      }
      else
      {
         string text = "Only number (" + min + " -> " + max + ")";
         string caption = "Only number (" + min + " -> " + max + ")";
         MessageBoxButtons buttons = MessageBoxButtons.OK;
         DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
         control.Text = this.lastvalue;
      }
   }
   catch (Exception)
   {
      string text = "Only number (" + min + " -> " + max + ")";
      string caption = "Only number (" + min + " -> " + max + ")";
      MessageBoxButtons buttons = MessageBoxButtons.OK;
      DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
      control.Text = this.lastvalue;
   }
}

protected override void Dispose(bool disposing)
{
   // Owned components are released only on an explicit dispose, not during finalization.
   if (disposing && this.components != null)
   {
      this.components.Dispose();
   }
   base.Dispose(disposing);
}
}
}
