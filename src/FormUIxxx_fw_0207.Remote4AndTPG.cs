/*
 * Checks what the user types into the remote-4 and TPG text boxes and writes accepted values to
 * the device through the unshown SetValue and SetMaskValue helpers. Each box follows the same
 * sequence. Its Enter handler stores the current text in the shared lastvalue field. Its KeyDown
 * (Return only) and Leave handlers parse the text as a double, check its range, scale or pack it,
 * and write it while holding a lock on the form. A rejected or unparseable entry shows a message
 * box and, for most boxes, puts lastvalue back into the box. The pattern-display and TPG
 * radio-button handlers write without any range check.
 */
using Display_V2;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using System;
using System.Threading;
using System.Windows.Forms;

namespace Caldelio
{
  public partial class FormUIxxx_fw_0207 : Form
  {
    /// <summary>
    /// Handles Return in the remote-4 value box. The value is accepted only if it parses and falls
    /// in range, then it is stored as hundredths in the remote4 target.
    /// </summary>
    private void Tb_Rem4_Value_KeyDown(object sender, KeyEventArgs e)
    {
      try
      {
        // Any other key returns before parsing, so the box can be typed into freely without
        // triggering the message box.
        if (e.KeyCode != Keys.Return)
          return;
        if (!(Convert.ToDouble(this.Tb_Rem4_Value.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Rem4_Value.Text) <= -200.0))
        {
          string text = "Only number (-199,99 -> +199,99)";
          string caption = "Only number (-199,99 -> +199,99)";
          MessageBoxButtons buttons = MessageBoxButtons.OK;
          DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
          // Puts back the text saved by the last Enter handler or the last successful write, since
          // lastvalue is shared by every box in this class.
          this.Tb_Rem4_Value.Text = this.lastvalue;
        }
        else
        {
          // Locks on the form instance so this write and the lastvalue update do not interleave
          // with other code that locks the form.
          Monitor.Enter((object) this);
          // Scales to hundredths, and Convert.ToInt64 rounds to nearest rather than truncating.
          // For example, 12.34 becomes 1234 and -0.29 becomes -29, even though -0.29 * 100 is
          // slightly off in binary.
          this.SetValue(Convert.ToInt64(Convert.ToDouble(this.Tb_Rem4_Value.Text) * 100.0), this.remote4);
          // Only a successful write updates lastvalue, so a later rejection restores the last
          // value actually sent.
          this.lastvalue = this.Tb_Rem4_Value.Text;
          Monitor.Exit((object) this);
        }
      }
      catch (Exception ex)
      {
        string text = "Only number (-199,99 -> +199,99)";
        string caption = "Only number (-199,99 -> +199,99)";
        MessageBoxButtons buttons = MessageBoxButtons.OK;
        DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
        this.Tb_Rem4_Value.Text = this.lastvalue;
      }
    }

    /// <summary>
    /// Runs the same check and write as the KeyDown handler, with no key filter. Moving focus away
    /// writes the value again even if Return already sent it or the text did not change.
    /// </summary>
    private void Tb_Rem4_Value_Leave(object sender, EventArgs e)
    {
      try
      {
        if (!(Convert.ToDouble(this.Tb_Rem4_Value.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Rem4_Value.Text) <= -200.0))
        {
          string text = "Only number (-199,99 -> +199,99)";
          string caption = "Only number (-199,99 -> +199,99)";
          MessageBoxButtons buttons = MessageBoxButtons.OK;
          DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
          this.Tb_Rem4_Value.Text = this.lastvalue;
        }
        else
        {
          Monitor.Enter((object) this);
          this.SetValue(Convert.ToInt64(Convert.ToDouble(this.Tb_Rem4_Value.Text) * 100.0), this.remote4);
          this.lastvalue = this.Tb_Rem4_Value.Text;
          Monitor.Exit((object) this);
        }
      }
      catch (Exception ex)
      {
        string text = "Only number (-199,99 -> +199,99)";
        string caption = "Only number (-199,99 -> +199,99)";
        MessageBoxButtons buttons = MessageBoxButtons.OK;
        DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
        this.Tb_Rem4_Value.Text = this.lastvalue;
      }
    }

    /// <summary>
    /// Saves the text on focus, so a rejected step entry can be put back.
    /// </summary>
    private void Tb_Rem4_Step_Enter(object sender, EventArgs e)
    {
      this.lastvalue = this.Tb_Rem4_Step.Text;
    }

    /// <summary>
    /// Handles Return in the remote-4 step box. The step is written into the upper byte of the
    /// step4 target as hundredths.
    /// </summary>
    private void Tb_Rem4_Step_KeyDown(object sender, KeyEventArgs e)
    {
      try
      {
        if (e.KeyCode != Keys.Return)
          return;
        // Accepts only values above 0 and at most 2.55. Zero itself gives true ^ true and is
        // rejected.
        if (!(Convert.ToDouble(this.Tb_Rem4_Step.Text) <= 2.55 ^ Convert.ToDouble(this.Tb_Rem4_Step.Text) <= 0.0))
        {
          string text = "Only number (0 -> 2,55)";
          string caption = "Only number (0 -> 2,55)";
          MessageBoxButtons buttons = MessageBoxButtons.OK;
          DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
          this.Tb_Rem4_Step.Text = this.lastvalue;
        }
        else
        {
          Monitor.Enter((object) this);
          // Hundredths are shifted into the high byte. For example, 1.5 gives 150, shifted left by
          // 8 that is 38400 (0x9600), and 2.55 gives 255, which becomes 0xFF00. The largest
          // accepted value therefore still fits the ushort.
          ushort step = (ushort) (Convert.ToInt64(Convert.ToDouble(this.Tb_Rem4_Step.Text) * 100.0) << 8);
          // The KeyDown path also keeps the shifted step in the shortvalue field. The Leave path
          // below uses a local only.
          this.shortvalue = step;
          // The mask 65280 is 0xFF00, the same byte the shifted step occupies, so the step goes
          // only into the upper half of step4.
          this.SetMaskValue(65280L, (long) this.shortvalue, this.step4);
          this.lastvalue = this.Tb_Rem4_Step.Text;
          Monitor.Exit((object) this);
        }
      }
      catch (Exception ex)
      {
        string text = "Only number (0 -> 2,55)";
        string caption = "Only number (0 -> 2,55)";
        MessageBoxButtons buttons = MessageBoxButtons.OK;
        DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
        this.Tb_Rem4_Step.Text = this.lastvalue;
      }
    }

    /// <summary>
    /// Same range check and high-byte write as the step KeyDown, triggered when focus leaves the
    /// box.
    /// </summary>
    private void Tb_Rem4_Step_Leave(object sender, EventArgs e)
    {
      try
      {
        if (!(Convert.ToDouble(this.Tb_Rem4_Step.Text) <= 2.55 ^ Convert.ToDouble(this.Tb_Rem4_Step.Text) <= 0.0))
        {
          string text = "Only number (0 -> 2,55)";
          string caption = "Only number (0 -> 2,55)";
          MessageBoxButtons buttons = MessageBoxButtons.OK;
          DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
          this.Tb_Rem4_Step.Text = this.lastvalue;
        }
        else
        {
          Monitor.Enter((object) this);
          ushort step = (ushort) (Convert.ToInt64(Convert.ToDouble(this.Tb_Rem4_Step.Text) * 100.0) << 8);
          // Uses the same 0xFF00 mask and shifted value as on Return.
          this.SetMaskValue(65280L, (long) step, this.step4);
          this.lastvalue = this.Tb_Rem4_Step.Text;
          Monitor.Exit((object) this);
        }
      }
      catch (Exception ex)
      {
        string text = "Only number (0 -> 2,55)";
        string caption = "Only number (0 -> 2,55)";
        MessageBoxButtons buttons = MessageBoxButtons.OK;
        DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
        this.Tb_Rem4_Step.Text = this.lastvalue;
      }
    }

    /// <summary>
    /// Saves the text on focus. The Min handlers below never read lastvalue back.
    /// </summary>
    private void Tb_Rem4_Min_Enter(object sender, EventArgs e)
    {
      this.lastvalue = this.Tb_Rem4_Min.Text;
    }

    /// <summary>
    /// Handles Return in the remote-4 minimum box and writes hundredths to minremote4. A rejected
    /// entry shows the message but stays in the box, because lastvalue is not written back here.
    /// </summary>
    private void Tb_Rem4_Min_KeyDown(object sender, KeyEventArgs e)
    {
      try
      {
        if (e.KeyCode != Keys.Return)
          return;
        // Same window as the value box: above -200.0 and at most 199.99.
        if (!(Convert.ToDouble(this.Tb_Rem4_Min.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Rem4_Min.Text) <= -200.0))
        {
          string text = "Only number (-199,99 -> +199,99)";
          string caption = "Only number (-199,99 -> +199,99)";
          MessageBoxButtons buttons = MessageBoxButtons.OK;
          DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
        }
        else
        {
          Monitor.Enter((object) this);
          // Scaled the same way as the value box. For example, -50.5 becomes -5050.
          this.SetValue(Convert.ToInt64(Convert.ToDouble(this.Tb_Rem4_Min.Text) * 100.0), this.minremote4);
          Monitor.Exit((object) this);
        }
      }
      catch (Exception ex)
      {
        string text = "Only number (-199,99 -> +199,99)";
        string caption = "Only number (-199,99 -> +199,99)";
        MessageBoxButtons buttons = MessageBoxButtons.OK;
        DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
      }
    }

    /// <summary>
    /// Same check and write as the Min KeyDown handler, run when focus leaves. Invalid text is left
    /// in the box after the message.
    /// </summary>
    private void Tb_Rem4_Min_Leave(object sender, EventArgs e)
    {
      try
      {
        if (!(Convert.ToDouble(this.Tb_Rem4_Min.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Rem4_Min.Text) <= -200.0))
        {
          string text = "Only number (-199,99 -> +199,99)";
          string caption = "Only number (-199,99 -> +199,99)";
          MessageBoxButtons buttons = MessageBoxButtons.OK;
          DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
        }
        else
        {
          Monitor.Enter((object) this);
          this.SetValue(Convert.ToInt64(Convert.ToDouble(this.Tb_Rem4_Min.Text) * 100.0), this.minremote4);
          Monitor.Exit((object) this);
        }
      }
      catch (Exception ex)
      {
        string text = "Only number (-199,99 -> +199,99)";
        string caption = "Only number (-199,99 -> +199,99)";
        MessageBoxButtons buttons = MessageBoxButtons.OK;
        DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
      }
    }

    /// <summary>
    /// Saves the text on focus. The Max handlers below never read lastvalue back.
    /// </summary>
    private void Tb_Rem4_Max_Enter(object sender, EventArgs e)
    {
      this.lastvalue = this.Tb_Rem4_Max.Text;
    }

    /// <summary>
    /// Handles Return in the remote-4 maximum box and writes hundredths to maxremote4. As with Min,
    /// rejected text is not replaced.
    /// </summary>
    private void Tb_Rem4_Max_KeyDown(object sender, KeyEventArgs e)
    {
      try
      {
        if (e.KeyCode != Keys.Return)
          return;
        if (!(Convert.ToDouble(this.Tb_Rem4_Max.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Rem4_Max.Text) <= -200.0))
        {
          string text = "Only number (-199,99 -> +199,99)";
          string caption = "Only number (-199,99 -> +199,99)";
          MessageBoxButtons buttons = MessageBoxButtons.OK;
          DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
        }
        else
        {
          Monitor.Enter((object) this);
          // For example, 199.99 is sent as 19999.
          this.SetValue(Convert.ToInt64(Convert.ToDouble(this.Tb_Rem4_Max.Text) * 100.0), this.maxremote4);
          Monitor.Exit((object) this);
        }
      }
      catch (Exception ex)
      {
        string text = "Only number (-199,99 -> +199,99)";
        string caption = "Only number (-199,99 -> +199,99)";
        MessageBoxButtons buttons = MessageBoxButtons.OK;
        DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
      }
    }

    /// <summary>
    /// Leave counterpart of the Max KeyDown handler, with the same range and scaling.
    /// </summary>
    private void Tb_Rem4_Max_Leave(object sender, EventArgs e)
    {
      try
      {
        if (!(Convert.ToDouble(this.Tb_Rem4_Max.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Rem4_Max.Text) <= -200.0))
        {
          string text = "Only number (-199,99 -> +199,99)";
          string caption = "Only number (-199,99 -> +199,99)";
          MessageBoxButtons buttons = MessageBoxButtons.OK;
          DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
        }
        else
        {
          Monitor.Enter((object) this);
          this.SetValue(Convert.ToInt64(Convert.ToDouble(this.Tb_Rem4_Max.Text) * 100.0), this.maxremote4);
          Monitor.Exit((object) this);
        }
      }
      catch (Exception ex)
      {
        string text = "Only number (-199,99 -> +199,99)";
        string caption = "Only number (-199,99 -> +199,99)";
        MessageBoxButtons buttons = MessageBoxButtons.OK;
        DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
      }
    }

    /// <summary>
    /// Saves the text on focus for restoring a rejected decimal-places entry.
    /// </summary>
    private void Tb_Rem4_ShowPlace_Enter(object sender, EventArgs e)
    {
      this.lastvalue = this.Tb_Rem4_ShowPlace.Text;
    }

    /// <summary>
    /// Handles Return in the display decimal-places box. Every write sends both the set and show
    /// places together as one packed value to decplaces7.
    /// </summary>
    private void Tb_Rem4_ShowPlace_KeyDown(object sender, KeyEventArgs e)
    {
      try
      {
        if (e.KeyCode != Keys.Return)
          return;
        // The range checked here is 0 to 2.0. Fractions are accepted by the check
        // and then rounded by Convert.ToInt64 further down.
        if (!(Convert.ToDouble(this.Tb_Rem4_ShowPlace.Text) >= 0 && Convert.ToDouble(this.Tb_Rem4_ShowPlace.Text) <= 2.0))
        {
          string text = "Only number (0 -> 2)";
          string caption = "Only number (0 -> 2)";
          MessageBoxButtons buttons = MessageBoxButtons.OK;
          DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
          this.Tb_Rem4_ShowPlace.Text = this.lastvalue;
        }
        else
        {
          Monitor.Enter((object) this);
          try
          {
          // Both boxes are read on each write. A non-numeric SetPlace box makes this throw, so the
          // ShowPlace entry is reverted too even though it passed its own check.
          short showPlace = (short) Convert.ToInt64(Convert.ToDouble(this.Tb_Rem4_ShowPlace.Text));
          short setPlace = (short) Convert.ToInt64(Convert.ToDouble(this.Tb_Rem4_SetPlace.Text));
          // Packs the set places into the high byte and the show places into the low byte. For
          // example, SetPlace 2 and ShowPlace 1 give 512 + 1 = 513.
          long value = Convert.ToInt16(setPlace << 8) + Convert.ToInt16(showPlace);
          this.SetValue(value, this.decplaces7);
          this.lastvalue = this.Tb_Rem4_ShowPlace.Text;
          }
          finally
          {
          // The finally releases the lock even when parsing or SetValue throws inside the block.
          // The outer catch then shows the message.
          Monitor.Exit((object) this);
          }
        }
      }
      catch (Exception ex)
      {
        string text = "Only number (0 -> 2)";
        string caption = "Only number (0 -> 2)";
        MessageBoxButtons buttons = MessageBoxButtons.OK;
        DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
        this.Tb_Rem4_ShowPlace.Text = this.lastvalue;
      }
    }

    /// <summary>
    /// Leave counterpart of the ShowPlace KeyDown handler, sending the same packed pair.
    /// </summary>
    private void Tb_Rem4_ShowPlace_Leave(object sender, EventArgs e)
    {
      try
      {
        if (!(Convert.ToDouble(this.Tb_Rem4_ShowPlace.Text) >= 0 && Convert.ToDouble(this.Tb_Rem4_ShowPlace.Text) <= 2.0))
        {
          string text = "Only number (0 -> 2)";
          string caption = "Only number (0 -> 2)";
          MessageBoxButtons buttons = MessageBoxButtons.OK;
          DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
          this.Tb_Rem4_ShowPlace.Text = this.lastvalue;
        }
        else
        {
          Monitor.Enter((object) this);
          try
          {
          // As on Return, the SetPlace box is also parsed. Its text must be numeric for the write
          // to happen.
          short showPlace = (short) Convert.ToInt64(Convert.ToDouble(this.Tb_Rem4_ShowPlace.Text));
          short setPlace = (short) Convert.ToInt64(Convert.ToDouble(this.Tb_Rem4_SetPlace.Text));
          long value = Convert.ToInt16(setPlace << 8) + Convert.ToInt16(showPlace);
          this.SetValue(value, this.decplaces7);
          this.lastvalue = this.Tb_Rem4_ShowPlace.Text;
          }
          finally
          {
          Monitor.Exit((object) this);
          }
        }
      }
      catch (Exception ex)
      {
        string text = "Only number (0 -> 2)";
        string caption = "Only number (0 -> 2)";
        MessageBoxButtons buttons = MessageBoxButtons.OK;
        DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
        this.Tb_Rem4_ShowPlace.Text = this.lastvalue;
      }
    }

    /// <summary>
    /// Saves the text on focus for restoring a rejected set-places entry.
    /// </summary>
    private void Tb_Rem4_SetPlace_Enter(object sender, EventArgs e)
    {
      this.lastvalue = this.Tb_Rem4_SetPlace.Text;
    }

    /// <summary>
    /// Handles Return in the set-places box. It sends the same packed pair as the ShowPlace
    /// handlers, so editing either box rewrites both bytes.
    /// </summary>
    private void Tb_Rem4_SetPlace_KeyDown(object sender, KeyEventArgs e)
    {
      try
      {
        if (e.KeyCode != Keys.Return)
          return;
        if (!(Convert.ToDouble(this.Tb_Rem4_SetPlace.Text) >= 0 && Convert.ToDouble(this.Tb_Rem4_SetPlace.Text) <= 2.0))
        {
          string text = "Only number (0 -> 2)";
          string caption = "Only number (0 -> 2)";
          MessageBoxButtons buttons = MessageBoxButtons.OK;
          DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
          this.Tb_Rem4_SetPlace.Text = this.lastvalue;
        }
        else
        {
          Monitor.Enter((object) this);
          try
          {
          short showPlace = (short) Convert.ToInt64(Convert.ToDouble(this.Tb_Rem4_ShowPlace.Text));
          // Convert.ToInt64 rounds halves to even, so an accepted 1.5 becomes 2 and 0.5 becomes 0.
          short setPlace = (short) Convert.ToInt64(Convert.ToDouble(this.Tb_Rem4_SetPlace.Text));
          // For example, SetPlace 1 with ShowPlace 2 packs to 256 + 2 = 258.
          long value = Convert.ToInt16(setPlace << 8) + Convert.ToInt16(showPlace);
          this.SetValue(value, this.decplaces7);
          this.lastvalue = this.Tb_Rem4_SetPlace.Text;
          }
          finally
          {
          Monitor.Exit((object) this);
          }
        }
      }
      catch (Exception ex)
      {
        string text = "Only number (0 -> 2)";
        string caption = "Only number (0 -> 2)";
        MessageBoxButtons buttons = MessageBoxButtons.OK;
        DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
        this.Tb_Rem4_SetPlace.Text = this.lastvalue;
      }
    }

    /// <summary>
    /// Leave counterpart of the SetPlace KeyDown handler. It packs both boxes and releases the lock
    /// in a finally.
    /// </summary>
    private void Tb_Rem4_SetPlace_Leave(object sender, EventArgs e)
    {
      try
      {
        if (!(Convert.ToDouble(this.Tb_Rem4_SetPlace.Text) >= 0 && Convert.ToDouble(this.Tb_Rem4_SetPlace.Text) <= 2.0))
        {
          string text = "Only number (0 -> 2)";
          string caption = "Only number (0 -> 2)";
          MessageBoxButtons buttons = MessageBoxButtons.OK;
          DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
          this.Tb_Rem4_SetPlace.Text = this.lastvalue;
        }
        else
        {
          Monitor.Enter((object) this);
          try
          {
          short showPlace = (short) Convert.ToInt64(Convert.ToDouble(this.Tb_Rem4_ShowPlace.Text));
          short setPlace = (short) Convert.ToInt64(Convert.ToDouble(this.Tb_Rem4_SetPlace.Text));
          long value = Convert.ToInt16(setPlace << 8) + Convert.ToInt16(showPlace);
          this.SetValue(value, this.decplaces7);
          this.lastvalue = this.Tb_Rem4_SetPlace.Text;
          }
          finally
          {
          Monitor.Exit((object) this);
          }
        }
      }
      catch (Exception ex)
      {
        string text = "Only number (0 -> 2)";
        string caption = "Only number (0 -> 2)";
        MessageBoxButtons buttons = MessageBoxButtons.OK;
        DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
        this.Tb_Rem4_SetPlace.Text = this.lastvalue;
      }
    }

    /// <summary>
    /// Copies the three symbol registers of user pattern 1 to targets 184 to 186 whenever the
    /// control raises its change event. No lock or range check is applied.
    /// </summary>
    private void display_V2_UserPattern1_SymbolRegisterChange(object sender, EventArgs e)
    {
      this.SetValue(this.display_V2_UserPattern1.SymbolRegister0, 184);
      this.SetValue(this.display_V2_UserPattern1.SymbolRegister1, 185);
      this.SetValue(this.display_V2_UserPattern1.SymbolRegister2, 186);
    }

    /// <summary>
    /// Pattern 2 uses the next three targets, 187 to 189. Pattern n starts at 181 + 3n.
    /// </summary>
    private void display_V2_UserPattern2_SymbolRegisterChange(object sender, EventArgs e)
    {
      this.SetValue(this.display_V2_UserPattern2.SymbolRegister0, 187);
      this.SetValue(this.display_V2_UserPattern2.SymbolRegister1, 188);
      this.SetValue(this.display_V2_UserPattern2.SymbolRegister2, 189);
    }

    /// <summary>
    /// Pattern 3 writes to 190 to 192.
    /// </summary>
    private void display_V2_UserPattern3_SymbolRegisterChange(object sender, EventArgs e)
    {
      this.SetValue(this.display_V2_UserPattern3.SymbolRegister0, 190);
      this.SetValue(this.display_V2_UserPattern3.SymbolRegister1, 191);
      this.SetValue(this.display_V2_UserPattern3.SymbolRegister2, 192);
    }

    /// <summary>
    /// Pattern 4 writes to 193 to 195.
    /// </summary>
    private void display_V2_UserPattern4_SymbolRegisterChange(object sender, EventArgs e)
    {
      this.SetValue(this.display_V2_UserPattern4.SymbolRegister0, 193);
      this.SetValue(this.display_V2_UserPattern4.SymbolRegister1, 194);
      this.SetValue(this.display_V2_UserPattern4.SymbolRegister2, 195);
    }

    /// <summary>
    /// Pattern 5 writes to 196 to 198, the last of the consecutive triples.
    /// </summary>
    private void display_V2_UserPattern5_SymbolRegisterChange(object sender, EventArgs e)
    {
      this.SetValue(this.display_V2_UserPattern5.SymbolRegister0, 196);
      this.SetValue(this.display_V2_UserPattern5.SymbolRegister1, 197);
      this.SetValue(this.display_V2_UserPattern5.SymbolRegister2, 198);
    }

    /// <summary>
    /// Fires on both check and uncheck. Only a change to checked while allowwrite is true writes
    /// anything.
    /// </summary>
    private void Rb_TPG_Off_CheckedChanged(object sender, EventArgs e)
    {
      if (!this.allowwrite || !this.Rb_TPG_Off.Checked)
        return;
      // Two separate masked writes clear the bits with values 4 and 8 in target 22, leaving its
      // other bits to SetMaskValue's masking.
      this.SetMaskValue(4L, 0L, 22);
      this.SetMaskValue(8L, 0L, 22);
    }

    /// <summary>
    /// Handles Return in the TPG minimum-time box and writes hundredths to target 46.
    /// </summary>
    private void TbTPGMinTime_KeyDown(object sender, KeyEventArgs e)
    {
      try
      {
        if (e.KeyCode != Keys.Return)
          return;
        // Accepts values above 0 and at most 655. Zero is rejected because both comparisons are
        // true.
        if (!(Convert.ToDouble(this.Tb_TPG_MinTime.Text) <= 655.0 ^ Convert.ToDouble(this.Tb_TPG_MinTime.Text) <= 0.0))
        {
          string text = "Only number (0 -> 655)";
          string caption = "Only number (0 -> 655)";
          MessageBoxButtons buttons = MessageBoxButtons.OK;
          DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
          this.Tb_TPG_MinTime.Text = this.lastvalue;
        }
        else
        {
          Monitor.Enter((object) this);
          // For example, 12.5 becomes 1250, and the upper limit 655 becomes 65500, which stays
          // below 65535.
          this.SetValue(Convert.ToInt64(Convert.ToDouble(this.Tb_TPG_MinTime.Text) * 100.0), 46);
          this.lastvalue = this.Tb_TPG_MinTime.Text;
          Monitor.Exit((object) this);
        }
      }
      catch (Exception ex)
      {
        string text = "Only number (0 -> 655)";
        string caption = "Only number (0 -> 655)";
        MessageBoxButtons buttons = MessageBoxButtons.OK;
        DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
        this.Tb_TPG_MinTime.Text = this.lastvalue;
      }
    }

    /// <summary>
    /// Leave counterpart of the minimum-time KeyDown handler, with the same range and scaling.
    /// </summary>
    private void TbTPGMinTime_Leave(object sender, EventArgs e)
    {
      try
      {
        if (!(Convert.ToDouble(this.Tb_TPG_MinTime.Text) <= 655.0 ^ Convert.ToDouble(this.Tb_TPG_MinTime.Text) <= 0.0))
        {
          string text = "Only number (0 -> 655)";
          string caption = "Only number (0 -> 655)";
          MessageBoxButtons buttons = MessageBoxButtons.OK;
          DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
          this.Tb_TPG_MinTime.Text = this.lastvalue;
        }
        else
        {
          Monitor.Enter((object) this);
          this.SetValue(Convert.ToInt64(Convert.ToDouble(this.Tb_TPG_MinTime.Text) * 100.0), 46);
          this.lastvalue = this.Tb_TPG_MinTime.Text;
          Monitor.Exit((object) this);
        }
      }
      catch (Exception ex)
      {
        string text = "Only number (0 -> 655)";
        string caption = "Only number (0 -> 655)";
        MessageBoxButtons buttons = MessageBoxButtons.OK;
        DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
        this.Tb_TPG_MinTime.Text = this.lastvalue;
      }
    }

    /// <summary>
    /// Saves the minimum-time text on focus so a rejected entry can be restored.
    /// </summary>
    private void TbTPGMinTime_Enter(object sender, EventArgs e)
    {
      this.lastvalue = this.Tb_TPG_MinTime.Text;
    }

    /// <summary>
    /// Handles Return in the TPG maximum-time box and writes hundredths to target 47.
    /// </summary>
    private void TbTPGMaxTime_KeyDown(object sender, KeyEventArgs e)
    {
      try
      {
        if (e.KeyCode != Keys.Return)
          return;
        if (!(Convert.ToDouble(this.Tb_TPG_MaxTime.Text) <= 655.0 ^ Convert.ToDouble(this.Tb_TPG_MaxTime.Text) <= 0.0))
        {
          string text = "Only number (0 -> 655)";
          string caption = "Only number (0 -> 655)";
          MessageBoxButtons buttons = MessageBoxButtons.OK;
          DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
          this.Tb_TPG_MaxTime.Text = this.lastvalue;
        }
        else
        {
          Monitor.Enter((object) this);
          // Scaled like the minimum time. For example, 300 becomes 30000.
          this.SetValue(Convert.ToInt64(Convert.ToDouble(this.Tb_TPG_MaxTime.Text) * 100.0), 47);
          this.lastvalue = this.Tb_TPG_MaxTime.Text;
          Monitor.Exit((object) this);
        }
      }
      catch (Exception ex)
      {
        string text = "Only number (0 -> 655)";
        string caption = "Only number (0 -> 655)";
        MessageBoxButtons buttons = MessageBoxButtons.OK;
        DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
        this.Tb_TPG_MaxTime.Text = this.lastvalue;
      }
    }

    /// <summary>
    /// Leave counterpart of the maximum-time KeyDown handler.
    /// </summary>
    private void TbTPGMaxTime_Leave(object sender, EventArgs e)
    {
      try
      {
        if (!(Convert.ToDouble(this.Tb_TPG_MaxTime.Text) <= 655.0 ^ Convert.ToDouble(this.Tb_TPG_MaxTime.Text) <= 0.0))
        {
          string text = "Only number (0 -> 655)";
          string caption = "Only number (0 -> 655)";
          MessageBoxButtons buttons = MessageBoxButtons.OK;
          DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
          this.Tb_TPG_MaxTime.Text = this.lastvalue;
        }
        else
        {
          Monitor.Enter((object) this);
          this.SetValue(Convert.ToInt64(Convert.ToDouble(this.Tb_TPG_MaxTime.Text) * 100.0), 47);
          this.lastvalue = this.Tb_TPG_MaxTime.Text;
          Monitor.Exit((object) this);
        }
      }
      catch (Exception ex)
      {
        string text = "Only number (0 -> 655)";
        string caption = "Only number (0 -> 655)";
        MessageBoxButtons buttons = MessageBoxButtons.OK;
        DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
        this.Tb_TPG_MaxTime.Text = this.lastvalue;
      }
    }

    /// <summary>
    /// Saves the maximum-time text on focus so a rejected entry can be restored.
    /// </summary>
    private void TbTPGMaxTime_Enter(object sender, EventArgs e)
    {
      this.lastvalue = this.Tb_TPG_MaxTime.Text;
    }

    /// <summary>
    /// Handles Return in the TPG time-step box. The step goes as hundredths into the high byte of
    /// target 59.
    /// </summary>
    private void TbTPGTimeStep_KeyDown(object sender, KeyEventArgs e)
    {
      try
      {
        if (e.KeyCode != Keys.Return)
          return;
        // Accepts above 0 up to 2.55, the largest value whose hundredths (255) fit one byte.
        if (!(Convert.ToDouble(this.Tb_TPG_TimeStep.Text) <= 2.55 ^ Convert.ToDouble(this.Tb_TPG_TimeStep.Text) <= 0.0))
        {
          string text = "Only number (0 -> 2,55)";
          string caption = "Only number (0 -> 2,55)";
          MessageBoxButtons buttons = MessageBoxButtons.OK;
          DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
          this.Tb_TPG_TimeStep.Text = this.lastvalue;
        }
        else
        {
          Monitor.Enter((object) this);
          // For example, 0.25 gives 25, which shifts to 6400 (0x1900).
          ushort timeStep = (ushort) (Convert.ToInt64(Convert.ToDouble(this.Tb_TPG_TimeStep.Text) * 100.0) << 8);
          // The mask 0xFF00 matches the shifted byte, so only the upper half of target 59 is meant
          // to change.
          this.SetMaskValue(65280L, (long) timeStep, 59);
          this.lastvalue = this.Tb_TPG_TimeStep.Text;
          Monitor.Exit((object) this);
        }
      }
      catch (Exception ex)
      {
        string text = "Only number (0 -> 2,55)";
        string caption = "Only number (0 -> 2,55)";
        MessageBoxButtons buttons = MessageBoxButtons.OK;
        DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
        this.Tb_TPG_TimeStep.Text = this.lastvalue;
      }
    }

    /// <summary>
    /// Leave counterpart of the time-step KeyDown handler, with the same shift and mask.
    /// </summary>
    private void TbTPGTimeStep_Leave(object sender, EventArgs e)
    {
      try
      {
        if (!(Convert.ToDouble(this.Tb_TPG_TimeStep.Text) <= 2.55 ^ Convert.ToDouble(this.Tb_TPG_TimeStep.Text) <= 0.0))
        {
          string text = "Only number (0 -> 2,55)";
          string caption = "Only number (0 -> 2,55)";
          MessageBoxButtons buttons = MessageBoxButtons.OK;
          DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
          this.Tb_TPG_TimeStep.Text = this.lastvalue;
        }
        else
        {
          Monitor.Enter((object) this);
          ushort timeStep = (ushort) (Convert.ToInt64(Convert.ToDouble(this.Tb_TPG_TimeStep.Text) * 100.0) << 8);
          this.SetMaskValue(65280L, (long) timeStep, 59);
          this.lastvalue = this.Tb_TPG_TimeStep.Text;
          Monitor.Exit((object) this);
        }
      }
      catch (Exception ex)
      {
        string text = "Only number (0 -> 2,55)";
        string caption = "Only number (0 -> 2,55)";
        MessageBoxButtons buttons = MessageBoxButtons.OK;
        DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
        this.Tb_TPG_TimeStep.Text = this.lastvalue;
      }
    }

    /// <summary>
    /// Saves the time-step text on focus so a rejected entry can be restored.
    /// </summary>
    private void TbTPGTimeStep_Enter(object sender, EventArgs e)
    {
      this.lastvalue = this.Tb_TPG_TimeStep.Text;
    }

    /// <summary>
    /// Only the Leave event writes this value, so pressing Return alone does not reach the device.
    /// The value is written to the low byte of register 55, below the step minutes. As with the
    /// other decimal-place boxes, the range 0 to 2 is checked.
    /// </summary>
    private void TbTPGTimeDecPlaces_Leave(object sender, EventArgs e)
    {
      try
      {
        // Any fraction in range passes this check. Convert.ToInt64 below then rounds it, so 1.5 is
        // sent as 2.
        if (!(Convert.ToDouble(this.Tb_TPG_TimeDecPlaces.Text) >= 0 && Convert.ToDouble(this.Tb_TPG_TimeDecPlaces.Text) <= 2.0))
        {
          string text = "Only number (0 -> 2)";
          string caption = "Only number (0 -> 2)";
          MessageBoxButtons buttons = MessageBoxButtons.OK;
          DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
          this.Tb_TPG_TimeDecPlaces.Text = this.lastvalue;
        }
        else
        {
          Monitor.Enter((object) this);
          // The value is not scaled or shifted. For example, 2 stays 2 (0x0002).
          short timeDecPlaces = (short) Convert.ToInt64(Convert.ToDouble(this.Tb_TPG_TimeDecPlaces.Text));
          // Unlike the time step, which is shifted into the high byte of target 59, this value is
          // not shifted. The 0x00FF mask matches the low byte it is written to.
          this.SetMaskValue(0x00FF, (long) timeDecPlaces, 55);
          this.lastvalue = this.Tb_TPG_TimeDecPlaces.Text;
          Monitor.Exit((object) this);
        }
      }
      catch (Exception ex)
      {
        string text = "Only number (0 -> 2)";
        string caption = "Only number (0 -> 2)";
        MessageBoxButtons buttons = MessageBoxButtons.OK;
        DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
        // Restores the text saved by the last focus or successful write when parsing fails.
        this.Tb_TPG_TimeDecPlaces.Text = this.lastvalue;
      }
    }
  }
}
