/*
 * Looks up and edits per-device state kept on FormMain, keyed by channel and address. Register
 * copies a value, its text form and an error code from the block in FormMain.Blocks whose register
 * range covers the requested register. Popis writes a status string into the matching
 * FormMain.FormResume entry, or removes that entry.
 */
using System;
using System.Windows.Forms;

namespace Caldelio
{
  public partial class FormFCR010_fw_0104 : Form
  {
    public static long[] SCHEDULE = new long[138];

    private class Register
    {
      private int channel;
      private int adress;
      private int register;
      private long longvalue;
      private string stringvalue;
      private int errorvalue;

      public Register(int channel, int adress, int register)
      {
        this.adress = adress;
        this.register = register;
        this.channel = channel;
        // If no block matches, the fields keep their defaults of 0, null and 0.
        foreach (long[,] block in FormMain.Blocks[this.channel])
        {
          // A block matches when row 0 holds this address in column 0 and the register lies from
          // the start in column 1 up to start plus column 2, which is excluded. Example: start 100
          // with 10 in column 2 accepts registers 100 to 109.
          if (block[0, 0] == Convert.ToInt64(adress) && block[0, 1] <= (long) register && (long) register < block[0, 2] + block[0, 1])
          {
            // The column is the register minus the block start, so register 105 in a block
            // starting at 100 reads column 5. Row 1 holds the value, row 2 is read as text, and
            // row 0 column 3 gives the error code.
            this.longvalue = block[1, register - (int) block[0, 1]];
            this.stringvalue = Convert.ToString(block[2, register - (int) block[0, 1]]);
            this.errorvalue = Convert.ToInt32(block[0, 3]);
            break;
          }
        }
      }

      public void Update(int channel, int adress, int register)
      {
        this.adress = adress;
        this.register = register;
        // When no block matches, the values from the earlier lookup stay in place.
        foreach (long[,] block in FormMain.Blocks[channel])
        {
          if (block[0, 0] == Convert.ToInt64(adress) && block[0, 1] <= (long) register && (long) register < block[0, 2] + block[0, 1])
          {
            this.longvalue = block[1, register - (int) block[0, 1]];
            this.stringvalue = Convert.ToString(block[2, register - (int) block[0, 1]]);
            this.errorvalue = Convert.ToInt32(block[0, 3]);
            break;
          }
        }
      }

      public long LongValue
      {
        get
        {
          return this.longvalue;
        }
      }

      public string StringValue
      {
        get
        {
          return this.stringvalue;
        }
      }

      public int ErrorValue
      {
        get
        {
          return this.errorvalue;
        }
      }
    }

    private class Popis
    {
      private int channel;
      private int adress;
      private string statusvalue;
      private int statusindex;

      public Popis()
      {
      }

      public void Update(int channel, int adress, string statusvalue, int statusindex)
      {
        this.statusvalue = statusvalue;
        this.adress = adress;
        this.statusindex = statusindex;
        this.channel = channel;
        foreach (string[,] strArray in FormMain.FormResume)
        {
          // Channel and address are compared as decimal text with row 0, columns 0 and 1. Only the
          // first match gets the status, in row 2 at statusindex.
          if (strArray[0, 0] == channel.ToString() && strArray[0, 1] == adress.ToString())
          {
            strArray[2, statusindex] = statusvalue;
            break;
          }
        }
      }

      public void Remove(int channel, int adress)
      {
        this.adress = adress;
        this.channel = channel;
        foreach (string[,] strArray in FormMain.FormResume)
        {
          if (strArray[0, 0] == channel.ToString() && strArray[0, 1] == adress.ToString())
          {
            // Only the first matching entry is removed, and the loop stops right after.
            FormMain.FormResume.Remove(strArray);
            break;
          }
        }
      }

      public string StringValue
      {
        get
        {
          // Gives null until Update has been called.
          return this.statusvalue;
        }
      }
    }
  }
}
