/*
 * Looks up register values for a channel, device address and register number in the shared
 * FormMain.Blocks cache, and writes or removes per-device status strings in the shared
 * FormMain.FormResume list. Register copies one cell of a matching block: the long from row 1, its
 * text from row 2 and the block's error code from row 0 column 3. Popis finds the FormResume entry
 * whose first row holds the channel and address as text, then sets one status cell or drops that
 * entry.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class Form_id_F00B_fw_0108 : Form
    {
        private class Register
        {
            public Register(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                this.channel = channel;
                // A block matches when row 0 has the address, and the register lies from the start
                // [0,1] up to start plus [0,2], that end excluded.
                foreach ( long[,] array in FormMain.Blocks[this.channel])
                {
                    if (array[0, 0] == Convert.ToInt64(adress) && array[0, 1] <= register && register < array[0, 2] + array[0, 1])
                    {
                        // The column is the offset from the block's start, so with start 100 and
                        // count 10, register 105 reads column 5 while register 110 fails the
                        // match.
                        this.longvalue = array[1, register - array[0, 1]];
                        this.stringvalue = Convert.ToString(array[2, register - array[0, 1]]);
                        this.errorvalue = Convert.ToInt32(array[0, 3]);
                        // Only the first matching block is used, and if none matches the value,
                        // text and error keep their defaults of 0, null and 0.
                        break;
                    }
                }
            }

            /// <summary>
            /// Reuses an instance for a new lookup, but leaves the stored channel unchanged and
            /// keeps the previous values when nothing matches.
            /// </summary>
            public void Update(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                foreach (long[,] array in FormMain.Blocks[channel])
                {
                    if (array[0, 0] == Convert.ToInt64(adress) && array[0, 1] <= register && register < array[0, 2] + array[0, 1])
                    {
                        this.longvalue = array[1, register - array[0, 1]];
                        this.stringvalue = Convert.ToString(array[2, register - array[0, 1]]);
                        this.errorvalue = Convert.ToInt32(array[0, 3]);
                        return;
                    }
                }
            }

            public long LongValue => this.longvalue;
            public string StringValue => this.stringvalue;
            public int ErrorValue => this.errorvalue;

            private int channel;

            private int adress;

            private int register;

            private long longvalue;

            private string stringvalue;

            private int errorvalue;
        }

        private class Popis
        {
            public Popis()
            {
            }

            public void Update(int channel, int adress, string statusvalue, int statusindex)
            {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                this.channel = channel;
                // Channel and address are compared as decimal text, and only the first matching
                // entry has row 2 at statusindex set.
                foreach (string[,] value in FormMain.FormResume)
                    if (value[0, 0] == channel.ToString() && value[0, 1] == adress.ToString())
                    {
                        value[2, statusindex] = statusvalue;
                        break;
                    }
            }

            public void Remove(int channel, int adress)
            {
                this.adress = adress;
                this.channel = channel;
                foreach (string[,] value in FormMain.FormResume)
                    if (value[0, 0] == channel.ToString() && value[0, 1] == adress.ToString())
                    {
                        // The break right after the removal ends the loop, so the enumeration does
                        // not go on over the changed collection, and only one matching entry is
                        // removed per call.
                        FormMain.FormResume.Remove(value);
                        break;
                    }
            }

            public string StringValue => this.statusvalue;

            private int channel;

            private int adress;

            private string statusvalue;

            private int statusindex;
        }
    }
}
