/*
 * Checks numbers typed into the form's Rem0, Rem1 and Rem2 text boxes and sends each accepted
 * value on through SetValue or SetMaskValue while holding a lock on the form. Each box follows the
 * same cycle. Its Enter handler copies the current text into the shared lastvalue field. Then a
 * KeyDown handler (Enter key only) or a Leave handler parses the text, checks its range, scales it
 * to an integer and sends it. Readings and limits go out as hundredths, a pair of decimal-place
 * counts is packed into one word with the set count in the high byte, and the step goes into the
 * high byte under a 0xFF00 mask. Rejected or unparsable text brings up a modal message, and most
 * handlers then put lastvalue back into the box; because lastvalue is one field for all boxes, it
 * holds the text of whichever box last gained focus or last accepted a value.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace Caldelio
{
  public partial class FormUI09x_fw_0204 : System.Windows.Forms.Form
  {
    /// <summary>
    /// Runs when focus leaves the box and re-checks its text, so a value is sent even if Enter was
    /// never pressed.
    /// </summary>
    private void Tb_Rem0_Max_Leave(object sender, System.EventArgs e)
    {
      try
      {
        if (((Convert.ToDouble(Tb_Rem0_Max.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem0_Max.Text) <= -200.00)))
        {
          // The lock is taken on the form instance itself, so this send and the lastvalue update
          // run as one step against any other code that locks the form.
          Monitor.Enter(this);

          // Scaling by 100 turns the reading into hundredths, e.g. "-150.5" becomes -15050.
          // Convert.ToInt64 rounds to the nearest integer, with halves going to the even
          // neighbour, instead of truncating, so a product such as 254.99999999999997 still
          // becomes 255.
          Int64 value = Convert.ToInt64((Convert.ToDouble(Tb_Rem0_Max.Text)) * 100);
          SetValue(value, maxremote0);

          // Only an accepted entry becomes the new fallback, so a later bad entry is rolled back
          // to this text and not to something older.
          lastvalue = Tb_Rem0_Max.Text;

          Monitor.Exit(this);
        }
        else
        {
          // Out-of-range input. MessageBox.Show blocks until OK is pressed, and only then is the
          // box given back the text saved in lastvalue.
          String message = "Only number (-199,99 -> +199,99)";
          String caption = "Only number (-199,99 -> +199,99)";
          MessageBoxButtons buttons = MessageBoxButtons.OK;
          DialogResult result;
          result = MessageBox.Show(message, caption, buttons);
          Tb_Rem0_Max.Text = lastvalue;
        }
      }
      catch (System.Exception ee)
      {
        // A parse failure ends up here and gets the same message and rollback as an out-of-range
        // number.
        String message = "Only number (-199,99 -> +199,99)";
        String caption = "Only number (-199,99 -> +199,99)";
        MessageBoxButtons buttons = MessageBoxButtons.OK;
        DialogResult result;
        result = MessageBox.Show(message, caption, buttons);
        Tb_Rem0_Max.Text = lastvalue;

      }
    }

    /// <summary>
    /// Saves the text as it was before editing, each time the box gains focus, so a rejected entry
    /// in this box can be undone.
    /// </summary>
    private void Tb_Rem0_ShowPlace_Enter(object sender, System.EventArgs e)
    {
      lastvalue = Tb_Rem0_ShowPlace.Text;
    }

    /// <summary>
    /// Commits only on the Enter key; every other key falls through without parsing anything.
    /// </summary>
    private void Tb_Rem0_ShowPlace_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      try
      {
        if (e.KeyCode == Keys.Enter)
        {
          // Both bounds are tested here, matching the 0 to 2 range the message shows to the user.
          if (Convert.ToDouble(Tb_Rem0_ShowPlace.Text) <= 2.00 && Convert.ToDouble(Tb_Rem0_ShowPlace.Text) >= 0.00)
          {
            Monitor.Enter(this);
            try
            {

            // Fractional counts are rounded by Convert.ToInt64 before the cast, so "1.6" counts as
            // 2 and "0.5" as 0.
            Int16 showPlaces = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_ShowPlace.Text));
            // The set count is read from its own box on every send, because both counts go out
            // together. That box is not range-checked here, so a non-number in it sends control to
            // the catch, which then rolls back this box instead.
            Int16 setPlaces = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_SetPlace.Text));
            // Packs the two counts into one word, with the set count in the high byte and the show
            // count in the low byte: set 2 and show 1 give 2*256+1 = 513 (0x0201). A set count of
            // 128 or more shifts past Int16's range, and Convert.ToInt16 then throws an
            // OverflowException that lands in the catch.
            Int64 value = (Convert.ToInt16((setPlaces << 8)) + Convert.ToInt16(showPlaces));
            SetValue(value, decplaces3);

            lastvalue = Tb_Rem0_ShowPlace.Text;
            }
            finally
            {
              // Releases the lock even when parsing or SetValue throws, before the outer catch
              // shows its message.
              Monitor.Exit(this);
            }
          }
          else
          {
            String message = "Only number (0 -> 2)";
            String caption = "Only number (0 -> 2)";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result;
            result = MessageBox.Show(message, caption, buttons);
            Tb_Rem0_ShowPlace.Text = lastvalue;
          }
        }
      }
      catch (System.Exception ee)
      {
        String message = "Only number (0 -> 2)";
        String caption = "Only number (0 -> 2)";
        MessageBoxButtons buttons = MessageBoxButtons.OK;
        DialogResult result;
        result = MessageBox.Show(message, caption, buttons);
        Tb_Rem0_ShowPlace.Text = lastvalue;

      }
    }

    /// <summary>
    /// Runs the same check and packed send as the KeyDown path when focus leaves, so pressing Enter
    /// and then leaving sends the same pair twice.
    /// </summary>
    private void Tb_Rem0_ShowPlace_Leave(object sender, System.EventArgs e)
    {
      try
      {
        // Both ends are inclusive here, so 0 and 2 are both accepted, unlike the XOR checks used
        // for readings.
        if (Convert.ToDouble(Tb_Rem0_ShowPlace.Text) <= 2.00 && Convert.ToDouble(Tb_Rem0_ShowPlace.Text) >= 0.00)
        {
          Monitor.Enter(this);
          try
          {

          Int16 showPlaces = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_ShowPlace.Text));
          Int16 setPlaces = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_SetPlace.Text));
          Int64 value = (Convert.ToInt16((setPlaces << 8)) + Convert.ToInt16(showPlaces));
          SetValue(value, decplaces3);

          lastvalue = Tb_Rem0_ShowPlace.Text;

          }
          finally
          {
          Monitor.Exit(this);
          }
        }
        else
        {
          String message = "Only number (0 -> 2)";
          String caption = "Only number (0 -> 2)";
          MessageBoxButtons buttons = MessageBoxButtons.OK;
          DialogResult result;
          result = MessageBox.Show(message, caption, buttons);
          Tb_Rem0_ShowPlace.Text = lastvalue;
        }
      }
      catch (System.Exception ee)
      {
        String message = "Only number (0 -> 2)";
        String caption = "Only number (0 -> 2)";
        MessageBoxButtons buttons = MessageBoxButtons.OK;
        DialogResult result;
        result = MessageBox.Show(message, caption, buttons);
        Tb_Rem0_ShowPlace.Text = lastvalue;

      }
    }

    /// <summary>
    /// Saves this box's text as the fallback before the user edits it.
    /// </summary>
    private void Tb_Rem0_SetPlace_Enter(object sender, System.EventArgs e)
    {
      lastvalue = Tb_Rem0_SetPlace.Text;
    }

    /// <summary>
    /// Mirrors the ShowPlace handler with the roles swapped: this box is validated, and the show
    /// count is read unchecked from its own box.
    /// </summary>
    private void Tb_Rem0_SetPlace_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      try
      {
        if (e.KeyCode == Keys.Enter)
        {
          if (Convert.ToDouble(Tb_Rem0_SetPlace.Text) <= 2.00 && Convert.ToDouble(Tb_Rem0_SetPlace.Text) >= 0.00)
          {
            Monitor.Enter(this);
            try
            {

            Int16 showPlaces = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_ShowPlace.Text));
            Int16 setPlaces = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_SetPlace.Text));
            // The pair is rebuilt from both boxes on each send, so changing either count always
            // sends both bytes together to decplaces3.
            Int64 value = (Convert.ToInt16((setPlaces << 8)) + Convert.ToInt16(showPlaces));
            SetValue(value, decplaces3);

            lastvalue = Tb_Rem0_SetPlace.Text;

            }
            finally
            {
            Monitor.Exit(this);
            }
          }
          else
          {
            String message = "Only number (0 -> 2)";
            String caption = "Only number (0 -> 2)";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result;
            result = MessageBox.Show(message, caption, buttons);
            Tb_Rem0_SetPlace.Text = lastvalue;
          }
        }
      }
      catch (System.Exception ee)
      {
        String message = "Only number (0 -> 2)";
        String caption = "Only number (0 -> 2)";
        MessageBoxButtons buttons = MessageBoxButtons.OK;
        DialogResult result;
        result = MessageBox.Show(message, caption, buttons);
        Tb_Rem0_SetPlace.Text = lastvalue;

      }
    }

    /// <summary>
    /// Sends the same packed pair as the KeyDown path when focus leaves, so a value that was
    /// already committed with Enter is sent again.
    /// </summary>
    private void Tb_Rem0_SetPlace_Leave(object sender, System.EventArgs e)
    {
      try
      {
        if (Convert.ToDouble(Tb_Rem0_SetPlace.Text) <= 2.00 && Convert.ToDouble(Tb_Rem0_SetPlace.Text) >= 0.00)
        {
          Monitor.Enter(this);
          try
          {

          Int16 showPlaces = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_ShowPlace.Text));
          Int16 setPlaces = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_SetPlace.Text));
          Int64 value = (Convert.ToInt16((setPlaces << 8)) + Convert.ToInt16(showPlaces));
          SetValue(value, decplaces3);

          lastvalue = Tb_Rem0_SetPlace.Text;

          }
          finally
          {
          Monitor.Exit(this);
          }
        }
        else
        {
          String message = "Only number (0 -> 2)";
          String caption = "Only number (0 -> 2)";
          MessageBoxButtons buttons = MessageBoxButtons.OK;
          DialogResult result;
          result = MessageBox.Show(message, caption, buttons);
          Tb_Rem0_SetPlace.Text = lastvalue;
        }
      }
      catch (System.Exception ee)
      {
        String message = "Only number (0 -> 2)";
        String caption = "Only number (0 -> 2)";
        MessageBoxButtons buttons = MessageBoxButtons.OK;
        DialogResult result;
        result = MessageBox.Show(message, caption, buttons);
        Tb_Rem0_SetPlace.Text = lastvalue;

      }
    }

    /// <summary>
    /// Saves the reading's text before editing so the Rem1 value handlers can restore it.
    /// </summary>
    private void Tb_Rem1_Value_Enter(object sender, System.EventArgs e)
    {
      lastvalue = Tb_Rem1_Value.Text;
    }

    /// <summary>
    /// Commits the Rem1 reading when Enter is pressed. On success the text is also stored in
    /// lastvalue, so a later bad entry rolls back to it.
    /// </summary>
    private void Tb_Rem1_Value_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      try
      {
        if (e.KeyCode == Keys.Enter)
        {
          // Accepts -200.00 < x <= 199.99. For example, 199.99 gives true ^ false = true, while
          // 200 gives false ^ false = false.
          if (((Convert.ToDouble(Tb_Rem1_Value.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem1_Value.Text) <= -200.00)))
          {
            Monitor.Enter(this);

            // "12.34" is sent as 1234, and "-0.5" as -50.
            Int64 value = Convert.ToInt64((Convert.ToDouble(Tb_Rem1_Value.Text)) * 100);
            SetValue(value, remote1);

            lastvalue = Tb_Rem1_Value.Text;

            Monitor.Exit(this);
          }
          else
          {
            String message = "Only number (-199,99 -> +199,99)";
            String caption = "Only number (-199,99 -> +199,99)";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result;
            result = MessageBox.Show(message, caption, buttons);
            // Rolls back to lastvalue, which is this box's text only if this box was the one most
            // recently entered.
            Tb_Rem1_Value.Text = lastvalue;
          }
        }
      }
      catch (System.Exception ee)
      {
        String message = "Only number (-199,99 -> +199,99)";
        String caption = "Only number (-199,99 -> +199,99)";
        MessageBoxButtons buttons = MessageBoxButtons.OK;
        DialogResult result;
        result = MessageBox.Show(message, caption, buttons);
        Tb_Rem1_Value.Text = lastvalue;

      }
    }

    /// <summary>
    /// Re-validates on focus loss. This is the only check that runs when the user types a value and
    /// tabs away without pressing Enter.
    /// </summary>
    private void Tb_Rem1_Value_Leave(object sender, System.EventArgs e)
    {
      try
      {
        if (((Convert.ToDouble(Tb_Rem1_Value.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem1_Value.Text) <= -200.00)))
        {
          Monitor.Enter(this);

          // Sends the value in the same hundredths scale as the KeyDown path, so both handlers
          // write the same integer for the same text.
          Int64 value = Convert.ToInt64((Convert.ToDouble(Tb_Rem1_Value.Text)) * 100);
          SetValue(value, remote1);

          lastvalue = Tb_Rem1_Value.Text;

          Monitor.Exit(this);
        }
        else
        {
          String message = "Only number (-199,99 -> +199,99)";
          String caption = "Only number (-199,99 -> +199,99)";
          MessageBoxButtons buttons = MessageBoxButtons.OK;
          DialogResult result;
          result = MessageBox.Show(message, caption, buttons);
          Tb_Rem1_Value.Text = lastvalue;
        }
      }
      catch (System.Exception ee)
      {
        String message = "Only number (-199,99 -> +199,99)";
        String caption = "Only number (-199,99 -> +199,99)";
        MessageBoxButtons buttons = MessageBoxButtons.OK;
        DialogResult result;
        result = MessageBox.Show(message, caption, buttons);
        Tb_Rem1_Value.Text = lastvalue;

      }
    }

    /// <summary>
    /// Saves the step text as the fallback that the Leave handler restores.
    /// </summary>
    private void Tb_Rem1_Step_Enter(object sender, System.EventArgs e)
    {
      lastvalue = Tb_Rem1_Step.Text;
    }

    /// <summary>
    /// On success this path does not update lastvalue, and on rejection it only shows the message
    /// and leaves the bad text in the box. The Leave handler checks that text again when focus
    /// moves on.
    /// </summary>
    private void Tb_Rem1_Step_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      try
      {
        if (e.KeyCode == Keys.Enter)
        {
          // This XOR accepts values above 0 up to 2.55. At 0 both sides are true and the value is
          // rejected, as is any negative number; 3 makes both sides false.
          if (((Convert.ToDouble(Tb_Rem1_Step.Text) <= 2.55) ^ (Convert.ToDouble(Tb_Rem1_Step.Text) <= 0.00)))
          {
            Monitor.Enter(this);

            // Sends the step in hundredths, moved into the high byte: 1.25 becomes 125 and,
            // shifted by 8, 32000 (0x7D00). At the top, 2.55*100 is slightly under 255 in double,
            // and rounding brings it back to 255, giving 0xFF00. Truncating instead would send
            // 254.
            UInt16 value = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Step.Text) * 100) << 8);
            // 65280 is 0xFF00, which covers exactly the high-byte bits that the shifted step
            // occupies.
            SetMaskValue(65280, value, step2);

            Monitor.Exit(this);
          }
          else
          {
            String message = "Only number (0 -> 2,55)";
            String caption = "Only number (0 -> 2,55)";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result;
            result = MessageBox.Show(message, caption, buttons);
          }
        }
      }
      catch (System.Exception ee)
      {
        String message = "Only number (0 -> 2,55)";
        String caption = "Only number (0 -> 2,55)";
        MessageBoxButtons buttons = MessageBoxButtons.OK;
        DialogResult result;
        result = MessageBox.Show(message, caption, buttons);

      }
    }

    /// <summary>
    /// Unlike the KeyDown path, this handler records an accepted step in lastvalue and restores the
    /// old text on rejection.
    /// </summary>
    private void Tb_Rem1_Step_Leave(object sender, System.EventArgs e)
    {
      try
      {
        if (((Convert.ToDouble(Tb_Rem1_Step.Text) <= 2.55) ^ (Convert.ToDouble(Tb_Rem1_Step.Text) <= 0.00)))
        {
          Monitor.Enter(this);

          // The result is the same high-byte value as in KeyDown, so pressing Enter and then
          // leaving the box writes it twice.
          UInt16 value = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Step.Text) * 100) << 8);
          SetMaskValue(65280, value, step2);

          lastvalue = Tb_Rem1_Step.Text;

          Monitor.Exit(this);
        }
        else
        {
          String message = "Only number (0 -> 2,55)";
          String caption = "Only number (0 -> 2,55)";
          MessageBoxButtons buttons = MessageBoxButtons.OK;
          DialogResult result;
          result = MessageBox.Show(message, caption, buttons);
          Tb_Rem1_Step.Text = lastvalue;
        }
      }
      catch (System.Exception ee)
      {
        String message = "Only number (0 -> 2,55)";
        String caption = "Only number (0 -> 2,55)";
        MessageBoxButtons buttons = MessageBoxButtons.OK;
        DialogResult result;
        result = MessageBox.Show(message, caption, buttons);
        Tb_Rem1_Step.Text = lastvalue;

      }
    }

    /// <summary>
    /// Saves the Rem1 minimum's text before editing.
    /// </summary>
    private void Tb_Rem1_Min_Enter(object sender, System.EventArgs e)
    {
      lastvalue = Tb_Rem1_Min.Text;
    }

    /// <summary>
    /// Like the step's KeyDown, this handler neither records a good value nor restores a bad one.
    /// The box keeps whatever was typed until Leave checks it.
    /// </summary>
    private void Tb_Rem1_Min_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      try
      {
        if (e.KeyCode == Keys.Enter)
        {
          if (((Convert.ToDouble(Tb_Rem1_Min.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem1_Min.Text) <= -200.00)))
          {
            Monitor.Enter(this);

            // The minimum is sent in hundredths, e.g. "-50.25" becomes -5025, and written to
            // minremote1.
            Int64 value = Convert.ToInt64((Convert.ToDouble(Tb_Rem1_Min.Text)) * 100);
            SetValue(value, minremote1);

            Monitor.Exit(this);
          }
          else
          {
            String message = "Only number (-199,99 -> +199,99)";
            String caption = "Only number (-199,99 -> +199,99)";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result;
            result = MessageBox.Show(message, caption, buttons);
          }
        }
      }
      catch (System.Exception ee)
      {
        String message = "Only number (-199,99 -> +199,99)";
        String caption = "Only number (-199,99 -> +199,99)";
        MessageBoxButtons buttons = MessageBoxButtons.OK;
        DialogResult result;
        result = MessageBox.Show(message, caption, buttons);

      }
    }

    /// <summary>
    /// Sends the minimum again and, unlike KeyDown, updates lastvalue and rolls back rejected text.
    /// </summary>
    private void Tb_Rem1_Min_Leave(object sender, System.EventArgs e)
    {
      try
      {
        if (((Convert.ToDouble(Tb_Rem1_Min.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem1_Min.Text) <= -200.00)))
        {
          Monitor.Enter(this);

          Int64 value = Convert.ToInt64((Convert.ToDouble(Tb_Rem1_Min.Text)) * 100);
          SetValue(value, minremote1);

          lastvalue = Tb_Rem1_Min.Text;

          Monitor.Exit(this);
        }
        else
        {
          String message = "Only number (-199,99 -> +199,99)";
          String caption = "Only number (-199,99 -> +199,99)";
          MessageBoxButtons buttons = MessageBoxButtons.OK;
          DialogResult result;
          result = MessageBox.Show(message, caption, buttons);
          Tb_Rem1_Min.Text = lastvalue;
        }
      }
      catch (System.Exception ee)
      {
        String message = "Only number (-199,99 -> +199,99)";
        String caption = "Only number (-199,99 -> +199,99)";
        MessageBoxButtons buttons = MessageBoxButtons.OK;
        DialogResult result;
        result = MessageBox.Show(message, caption, buttons);
        Tb_Rem1_Min.Text = lastvalue;

      }
    }

    /// <summary>
    /// Saves the Rem1 maximum's text before editing.
    /// </summary>
    private void Tb_Rem1_Max_Enter(object sender, System.EventArgs e)
    {
      lastvalue = Tb_Rem1_Max.Text;
    }

    /// <summary>
    /// Writes the maximum to maxremote1 on Enter, leaving lastvalue and the box's text unchanged on
    /// both success and rejection.
    /// </summary>
    private void Tb_Rem1_Max_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      try
      {
        if (e.KeyCode == Keys.Enter)
        {
          if (((Convert.ToDouble(Tb_Rem1_Max.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem1_Max.Text) <= -200.00)))
          {
            Monitor.Enter(this);

            // "175" is sent as 17500.
            Int64 value = Convert.ToInt64((Convert.ToDouble(Tb_Rem1_Max.Text)) * 100);
            SetValue(value, maxremote1);

            Monitor.Exit(this);
          }
          else
          {
            String message = "Only number (-199,99 -> +199,99)";
            String caption = "Only number (-199,99 -> +199,99)";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result;
            result = MessageBox.Show(message, caption, buttons);
          }
        }
      }
      catch (System.Exception ee)
      {
        String message = "Only number (-199,99 -> +199,99)";
        String caption = "Only number (-199,99 -> +199,99)";
        MessageBoxButtons buttons = MessageBoxButtons.OK;
        DialogResult result;
        result = MessageBox.Show(message, caption, buttons);

      }
    }

    /// <summary>
    /// Checks and sends the maximum when focus leaves, then records it as the fallback.
    /// </summary>
    private void Tb_Rem1_Max_Leave(object sender, System.EventArgs e)
    {
      try
      {
          if (((Convert.ToDouble(Tb_Rem1_Max.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem1_Max.Text) <= -200.00)))
          {
              Monitor.Enter(this);

              Int64 value = Convert.ToInt64((Convert.ToDouble(Tb_Rem1_Max.Text)) * 100);
              SetValue(value, maxremote1);

              lastvalue = Tb_Rem1_Max.Text;

              Monitor.Exit(this);
          }
          else
          {
              String message = "Only number (-199,99 -> +199,99)";
              String caption = "Only number (-199,99 -> +199,99)";
              MessageBoxButtons buttons = MessageBoxButtons.OK;
              DialogResult result;
              result = MessageBox.Show(message, caption, buttons);
              Tb_Rem1_Max.Text = lastvalue;
          }
      }
      catch (System.Exception ee)
      {
          String message = "Only number (-199,99 -> +199,99)";
          String caption = "Only number (-199,99 -> +199,99)";
          MessageBoxButtons buttons = MessageBoxButtons.OK;
          DialogResult result;
          result = MessageBox.Show(message, caption, buttons);
          Tb_Rem1_Max.Text = lastvalue;

      }
    }

    /// <summary>
    /// Saves the Rem1 show count before editing.
    /// </summary>
    private void Tb_Rem1_ShowPlace_Enter(object sender, System.EventArgs e)
    {
      lastvalue = Tb_Rem1_ShowPlace.Text;
    }

    /// <summary>
    /// Same packing as the Rem0 pair, but the word goes to decplaces4 and is built from the Rem1
    /// boxes.
    /// </summary>
    private void Tb_Rem1_ShowPlace_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      try
      {
        if (e.KeyCode == Keys.Enter)
        {
          if (Convert.ToDouble(Tb_Rem1_ShowPlace.Text) <= 2.00 && Convert.ToDouble(Tb_Rem1_ShowPlace.Text) >= 0.00)
          {
            Monitor.Enter(this);
            try
            {

            // "2" with a set count of "1" packs to 1*256+2 = 258 (0x0102).
            Int16 showPlaces = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_ShowPlace.Text));
            Int16 setPlaces = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_SetPlace.Text));
            Int64 value = (Convert.ToInt16((setPlaces << 8)) + Convert.ToInt16(showPlaces));
            SetValue(value, decplaces4);

            lastvalue = Tb_Rem1_ShowPlace.Text;

            }
            finally
            {
            Monitor.Exit(this);
            }
          }
          else
          {
            String message = "Only number (0 -> 2)";
            String caption = "Only number (0 -> 2)";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result;
            result = MessageBox.Show(message, caption, buttons);
            Tb_Rem1_ShowPlace.Text = lastvalue;
          }
        }
      }
      catch (System.Exception ee)
      {
        String message = "Only number (0 -> 2)";
        String caption = "Only number (0 -> 2)";
        MessageBoxButtons buttons = MessageBoxButtons.OK;
        DialogResult result;
        result = MessageBox.Show(message, caption, buttons);
        Tb_Rem1_ShowPlace.Text = lastvalue;

      }
    }

    /// <summary>
    /// Sends the Rem1 pair again on focus loss, with the finally releasing the lock on any failure.
    /// </summary>
    private void Tb_Rem1_ShowPlace_Leave(object sender, System.EventArgs e)
    {
      try
      {
        if (Convert.ToDouble(Tb_Rem1_ShowPlace.Text) <= 2.00 && Convert.ToDouble(Tb_Rem1_ShowPlace.Text) >= 0.00)
        {
          Monitor.Enter(this);
          try
          {

          Int16 showPlaces = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_ShowPlace.Text));
          Int16 setPlaces = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_SetPlace.Text));
          Int64 value = (Convert.ToInt16((setPlaces << 8)) + Convert.ToInt16(showPlaces));
          SetValue(value, decplaces4);

          lastvalue = Tb_Rem1_ShowPlace.Text;

          }
          finally
          {
          Monitor.Exit(this);
          }
        }
        else
        {
          String message = "Only number (0 -> 2)";
          String caption = "Only number (0 -> 2)";
          MessageBoxButtons buttons = MessageBoxButtons.OK;
          DialogResult result;
          result = MessageBox.Show(message, caption, buttons);
          Tb_Rem1_ShowPlace.Text = lastvalue;
        }
      }
      catch (System.Exception ee)
      {
        String message = "Only number (0 -> 2)";
        String caption = "Only number (0 -> 2)";
        MessageBoxButtons buttons = MessageBoxButtons.OK;
        DialogResult result;
        result = MessageBox.Show(message, caption, buttons);
        Tb_Rem1_ShowPlace.Text = lastvalue;

      }
    }

    /// <summary>
    /// Saves the Rem1 set count before editing.
    /// </summary>
    private void Tb_Rem1_SetPlace_Enter(object sender, System.EventArgs e)
    {
      lastvalue = Tb_Rem1_SetPlace.Text;
    }

    /// <summary>
    /// Besides sending the packed pair, this Enter-key path also resizes the Rem1 reading box to
    /// fit the chosen number of decimals.
    /// </summary>
    private void Tb_Rem1_SetPlace_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      try
      {
        if (e.KeyCode == Keys.Enter)
        {
          if (Convert.ToDouble(Tb_Rem1_SetPlace.Text) <= 2.00 && Convert.ToDouble(Tb_Rem1_SetPlace.Text) >= 0.00)
          {
            Monitor.Enter(this);
            try
            {

            Int16 showPlaces = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_ShowPlace.Text));
            Int16 setPlaces = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_SetPlace.Text));
            Int64 value = (Convert.ToInt16((setPlaces << 8)) + Convert.ToInt16(showPlaces));
            SetValue(value, decplaces4);

            lastvalue = Tb_Rem1_SetPlace.Text;

            // Compares the raw text, so only the exact strings "2", "1" and "0" change MaxLength;
            // "2.0" passes the range check but keeps the old limit. The lengths match the widest
            // reading, e.g. "-199.99" is seven characters and "-199" five.
            if (Tb_Rem1_SetPlace.Text == "2") { Tb_Rem1_Value.MaxLength = 7; }
            else if (Tb_Rem1_SetPlace.Text == "1") { Tb_Rem1_Value.MaxLength = 6; }
            else if (Tb_Rem1_SetPlace.Text == "0") { Tb_Rem1_Value.MaxLength = 5; }

            }
            finally
            {
            Monitor.Exit(this);
            }
          }
          else
          {
            String message = "Only number (0 -> 2)";
            String caption = "Only number (0 -> 2)";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result;
            result = MessageBox.Show(message, caption, buttons);
            Tb_Rem1_SetPlace.Text = lastvalue;
          }
        }
      }
      catch (System.Exception ee)
      {
        String message = "Only number (0 -> 2)";
        String caption = "Only number (0 -> 2)";
        MessageBoxButtons buttons = MessageBoxButtons.OK;
        DialogResult result;
        result = MessageBox.Show(message, caption, buttons);
        Tb_Rem1_SetPlace.Text = lastvalue;

      }
    }

    /// <summary>
    /// Sends the Rem1 pair on focus loss but does not touch Tb_Rem1_Value.MaxLength, so a new count
    /// committed only by leaving the box keeps the previous length limit.
    /// </summary>
    private void Tb_Rem1_SetPlace_Leave(object sender, System.EventArgs e)
    {
      try
      {
        if (Convert.ToDouble(Tb_Rem1_SetPlace.Text) <= 2.00 && Convert.ToDouble(Tb_Rem1_SetPlace.Text) >= 0.00)
        {
          Monitor.Enter(this);
          try
          {

          Int16 showPlaces = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_ShowPlace.Text));
          Int16 setPlaces = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_SetPlace.Text));
          Int64 value = (Convert.ToInt16((setPlaces << 8)) + Convert.ToInt16(showPlaces));
          SetValue(value, decplaces4);

          lastvalue = Tb_Rem1_SetPlace.Text;

          }
          finally
          {
          Monitor.Exit(this);
          }
        }
        else
        {
          String message = "Only number (0 -> 2)";
          String caption = "Only number (0 -> 2)";
          MessageBoxButtons buttons = MessageBoxButtons.OK;
          DialogResult result;
          result = MessageBox.Show(message, caption, buttons);
          Tb_Rem1_SetPlace.Text = lastvalue;
        }
      }
      catch (System.Exception ee)
      {
        String message = "Only number (0 -> 2)";
        String caption = "Only number (0 -> 2)";
        MessageBoxButtons buttons = MessageBoxButtons.OK;
        DialogResult result;
        result = MessageBox.Show(message, caption, buttons);
        Tb_Rem1_SetPlace.Text = lastvalue;

      }
    }

    /// <summary>
    /// Saves the Rem2 reading's text before editing.
    /// </summary>
    private void Tb_Rem2_Value_Enter(object sender, System.EventArgs e)
    {
      lastvalue = Tb_Rem2_Value.Text;
    }

    /// <summary>
    /// Same check, scaling and rollback as the Rem1 reading, written to remote2.
    /// </summary>
    private void Tb_Rem2_Value_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      try
      {
        if (e.KeyCode == Keys.Enter)
        {
          if (((Convert.ToDouble(Tb_Rem2_Value.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem2_Value.Text) <= -200.00)))
          {
            Monitor.Enter(this);

            // "-199.99" is sent as -19999.
            Int64 value = Convert.ToInt64((Convert.ToDouble(Tb_Rem2_Value.Text)) * 100);
            SetValue(value, remote2);

            lastvalue = Tb_Rem2_Value.Text;

            Monitor.Exit(this);
          }
          else
          {
            String message = "Only number (-199,99 -> +199,99)";
            String caption = "Only number (-199,99 -> +199,99)";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result;
            result = MessageBox.Show(message, caption, buttons);
            Tb_Rem2_Value.Text = lastvalue;
          }
        }
      }
      catch (System.Exception ee)
      {
        String message = "Only number (-199,99 -> +199,99)";
        String caption = "Only number (-199,99 -> +199,99)";
        MessageBoxButtons buttons = MessageBoxButtons.OK;
        DialogResult result;
        result = MessageBox.Show(message, caption, buttons);
        Tb_Rem2_Value.Text = lastvalue;

      }
    }

    /// <summary>
    /// Re-checks and sends the Rem2 reading on focus loss, then stores it as the fallback.
    /// </summary>
    private void Tb_Rem2_Value_Leave(object sender, System.EventArgs e)
    {
      try
      {
        if (((Convert.ToDouble(Tb_Rem2_Value.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem2_Value.Text) <= -200.00)))
        {
          Monitor.Enter(this);

          Int64 value = Convert.ToInt64((Convert.ToDouble(Tb_Rem2_Value.Text)) * 100);
          SetValue(value, remote2);

          lastvalue = Tb_Rem2_Value.Text;

          Monitor.Exit(this);
        }
        else
        {
          String message = "Only number (-199,99 -> +199,99)";
          String caption = "Only number (-199,99 -> +199,99)";
          MessageBoxButtons buttons = MessageBoxButtons.OK;
          DialogResult result;
          result = MessageBox.Show(message, caption, buttons);
          Tb_Rem2_Value.Text = lastvalue;
        }
      }
      catch (System.Exception ee)
      {
        String message = "Only number (-199,99 -> +199,99)";
        String caption = "Only number (-199,99 -> +199,99)";
        MessageBoxButtons buttons = MessageBoxButtons.OK;
        DialogResult result;
        result = MessageBox.Show(message, caption, buttons);
        Tb_Rem2_Value.Text = lastvalue;
        
      }
    }

    /// <summary>
    /// Saves the Rem2 step's text in the shared lastvalue field when the box gains focus.
    /// </summary>
    private void Tb_Rem2_Step_Enter(object sender, System.EventArgs e)
    {
      lastvalue = Tb_Rem2_Step.Text;
    }
  }
}
