/*
 * Nested helper classes that read from and write to tables held on FormMain. Register looks up one
 * register value: it scans FormMain.Blocks for the given channel, picks the first block whose
 * address matches and whose register range covers the request, and copies out that block's number,
 * its string form and the block's error code. Popis finds a FormResume entry by channel and
 * address, compared as decimal strings, and then either writes a status string into one column or
 * removes the entry. Every call rescans the shared tables.
 */
using System;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class Form_id_0509_fw_0113 : Form
    {
        public static long[] SCHEDULE = new long[138];

        private class Register
        {
            private int channel;
            private int adress;
            private int register;
            public long LongValue { get; private set; }
            public string StringValue { get; private set; }
            public int ErrorValue { get; private set; }

            public Register(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                this.channel = channel;
                Populate(channel, adress, register);
            }

            public void Update(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                Populate(channel, adress, register);
            }

            private void Populate(int channel, int adress, int register)
            {
                // Row 0 of each block holds the address, the start register, the register count
                // and the error code; row 1 holds the values. If no block matches, the properties
                // keep their earlier values, which are the defaults on a new instance.
                foreach (long[,] block in FormMain.Blocks[channel])
                {
                    if (block[0, 0] != Convert.ToInt64(adress)) continue;
                    // The upper end is exclusive: with block[0,1] = 100 and block[0,2] = 10,
                    // registers 100 through 109 match, reading columns 0 through 9.
                    if (block[0, 1] <= register && register < block[0, 2] + block[0, 1])
                    {
                        LongValue = block[1, register - (int)block[0, 1]];
                        StringValue = Convert.ToString(block[2, register - (int)block[0, 1]]);
                        ErrorValue = Convert.ToInt32(block[0, 3]);
                        return;
                    }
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
                // Only the first matching entry is changed, and a call with no match changes
                // nothing. Column statusindex of row 2 must exist in that entry.
                foreach (string[,] entry in FormMain.FormResume)
                {
                    if (entry[0, 0] == channel.ToString() && entry[0, 1] == adress.ToString())
                    {
                        entry[2, statusindex] = statusvalue;
                        return;
                    }
                }
            }

            public void Remove(int channel, int adress)
            {
                this.adress = adress;
                this.channel = channel;
                foreach (string[,] entry in FormMain.FormResume)
                {
                    if (entry[0, 0] == channel.ToString() && entry[0, 1] == adress.ToString())
                    {
                        // The method returns right after Remove, so the foreach never advances
                        // over the changed collection.
                        FormMain.FormResume.Remove(entry);
                        return;
                    }
                }
            }

            /// <summary>
            /// This returns the last string passed to Update, even if no entry matched.
            /// </summary>
            public string StringValue
            {
                get { return statusvalue; }
            }
        }
    }
}
