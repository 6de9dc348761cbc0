/*
 * Reads cached register values and keeps per-device status text for a form. Register looks up one
 * register of a device address on a channel in FormMain.Blocks and exposes its numeric value, that
 * value as text, and the block's error state. Popis finds the FormMain.FormResume entry matching a
 * channel and address, and either writes a status string into it or removes it.
 */
using System;
using System.Windows.Forms;

namespace Caldelio
{
  public partial class Form_id_F012_fw_0110: Form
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

        // Row 0 of a block holds address, first register, span and error state, and values sit at
        // column register minus first register. With first 100 and span 10, registers 100 to 109
        // match and 105 reads column 5. The first matching block wins, and with none the fields
        // keep their defaults.
        foreach (long[,] a in FormMain.Blocks[this.channel])
          if (a[0, 0] == Convert.ToInt64(adress))
            if (a[0, 1] <= register & register < a[0, 2] + a[0, 1])
            {
              longvalue = a[1, register - a[0, 1]];
              // Holds the same number as longvalue, written as decimal text.
              stringvalue = Convert.ToString(a[2, register - a[0, 1]]);
              errorvalue = Convert.ToInt32(a[0, 3]);
              return;
            }
      }

      /// <summary>
      /// Repeats the constructor's lookup for a new address and register on the given channel, but
      /// leaves the stored channel as it was. With no matching block, the values from the previous
      /// lookup stay in place.
      /// </summary>
      public void Update(int channel, int adress, int register)
      {
        this.adress = adress;
        this.register = register;

        foreach (long[,] a in FormMain.Blocks[channel])
          if (a[0, 0] == Convert.ToInt64(adress))
            if (a[0, 1] <= register & register < a[0, 2] + a[0, 1])
            {
              longvalue = a[1, register - a[0, 1]];
              stringvalue = Convert.ToString(a[2, register - a[0, 1]]);
              errorvalue = Convert.ToInt32(a[0, 3]);
              return;
            }
      }

      public long LongValue { get { return longvalue; } }
      public string StringValue { get { return stringvalue; } }
      public int ErrorValue { get { return errorvalue; } }
    }

    private class Popis
    {
      private int channel;
      private int adress;
      private string statusvalue;
      private int statusindex;

      public Popis() { }

      /// <summary>
      /// Entries are matched on the decimal text of channel and address in row 0. The status goes
      /// into row 2 at statusindex, and only the first match is changed.
      /// </summary>
      public void Update(int channel, int adress, string statusvalue, int statusindex)
      {
        this.statusvalue = statusvalue;
        this.adress = adress;
        this.statusindex = statusindex;
        this.channel = channel;

        foreach (string[,] a in FormMain.FormResume)
          if (a[0, 0] == channel.ToString())
            if (a[0, 1] == adress.ToString())
            {
              a[2, statusindex] = statusvalue;
              return;
            }
      }

      public void Remove(int channel, int adress)
      {
        this.adress = adress;
        this.channel = channel;

        foreach (string[,] a in FormMain.FormResume)
          if (a[0, 0] == channel.ToString())
            if (a[0, 1] == adress.ToString())
            {
              // Returning right after the removal keeps the loop from stepping on through the
              // collection it just changed.
              FormMain.FormResume.Remove(a);
              return;
            }
      }

      public string StringValue { get { return statusvalue; } }
    }
  }
}
