using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Caldelio
{
  //Název servisního rozhraní.
  partial class Form_id_0506_fw_0105
  {
    // Definice registrů.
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
        // Načte list hodnot bloků dat zařízení.
        foreach (long[,] i in FormMain.Blocks[this.channel])
        {
          if (System.Convert.ToInt64(adress) == i[0, 0])
          {
            if (i[0, 1] <= register && register < i[0, 2] + i[0, 1])
            {
              // Row 0 of a block holds the device address, first register, register span and error
              // code. Row 1 holds the numbers and row 2 the texts. With first 100 and span 10,
              // registers 100 through 109 match and register 105 reads column 5.
              longvalue = i[1, register - i[0, 1]];
              stringvalue = System.Convert.ToString(i[2, register - i[0, 1]]);
              // The error code belongs to the whole block, not to the single register.
              errorvalue = System.Convert.ToInt32(i[0, 3]);
              break;  // výstup z cyklu pro číslo adresy zařízení
            }
          }
        }
      }
      public void Update(int channel, int adress, int register)
      {
        this.adress = adress;
        this.register = register;
        // Načte list hodnot bloků dat zařízení.
        foreach (long[,] i in FormMain.Blocks[channel])
        {
          if (System.Convert.ToInt64(adress) == i[0, 0])
          {
            // If no block matches, the fields keep the values from the previous read.
            if (i[0, 1] <= register && register < i[0, 2] + i[0, 1])
            {
              longvalue = i[1, register - i[0, 1]];
              stringvalue = System.Convert.ToString(i[2, register - i[0, 1]]);
              errorvalue = System.Convert.ToInt32(i[0, 3]);
              break;  // výstup z cyklu pro číslo adresy zařízení
            }
          }
        }
      }
      public long LongValue
      {
        get
        {
          return longvalue;
        }
      }
      public string StringValue
      {
        get
        {
          return stringvalue;
        }
      }
      public int ErrorValue
      {
        get
        {
          return errorvalue;
        }
      }
    }

    // Definice popisku.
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

        // Načte list popisků.
        foreach (String[,] i in FormMain.FormResume)
          if (i[0, 0] == channel.ToString())
            if (i[0, 1] == adress.ToString())
            {
              i[2, statusindex] = statusvalue;
              break; // <-- Výstup z cyklu IDs
            }
      }
      public void Remove(int channel, int adress)
      {
        this.adress = adress;
        this.channel = channel;

        //načte list popisků
        foreach (String[,] i in FormMain.FormResume)
          if (i[0, 0] == channel.ToString())
            if (i[0, 1] == adress.ToString())
            {
              // Removing the entry during the foreach works only because the loop breaks right
              // after it.
              FormMain.FormResume.Remove(i);
              break; // <-- Výstup z cyklu IDs
            }
      }
      public String StringValue
      {
        get
        {
          return statusvalue;
        }
      }
    }
    public static long[] SCHEDULE = new long[138];
  }
}
