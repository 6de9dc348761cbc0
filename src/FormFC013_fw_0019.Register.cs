/*
 * Reads one register's cached values from the shared FormMain.Blocks tables and writes status text
 * into the shared FormMain.FormResume list, matching on channel and device address. Register finds
 * the block for an address whose register range covers the requested register. It copies the
 * numeric value, its string form and the block's row 0 column 3 entry at the register's offset.
 * Popis either sets one status cell in the first FormResume entry matching channel and address, or
 * removes that entry.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Srting = System.String;


using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using ESG.RcWare.SCADA.Runtime.Shared;

namespace Caldelio
{
    public partial class FormFC013_fw_0019 : Form
    {
        /// <summary>
        /// The 138-entry time schedule buffer of this window, read through this.SCHEDULE.
        /// </summary>
        public long[] SCHEDULE = new long[138];

        private class Register
        {
            int channel;
            int adress;
            int register;
            long longvalue;
            string stringvalue;
            int errorvalue;

            public Register(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                this.channel = channel;

                // Each block keeps its header in row 0: the address at [0,0], the first register
                // at [0,1], the register count at [0,2] and the value copied to ErrorValue at
                // [0,3]. Rows 1 and 2 hold one column per register.
                foreach(long[,] a in FormMain.Blocks[this.channel])
                {
                    if(a[0,0] == Convert.ToInt64(adress))
                    {
                        // The range is half-open: with start 100 and count 10, registers 100 to
                        // 109 match at offsets 0 to 9, while 110 falls through to the next block.
                        if (a[0, 1] <= register & register < (a[0, 2] + a[0, 1]))
                        {
                            longvalue = a[1, (register - a[0, 1])];
                            stringvalue = Convert.ToString(a[2, (register - a[0, 1])]);
                            errorvalue = Convert.ToInt32(a[0, 3]);
                            // The first covering block wins; if none matches, the fields keep
                            // their defaults, zero and null.
                            return;
                        }
                    }
                }
            }

            /// <summary>
            /// Repeats the constructor's lookup so one instance can be reused for new coordinates;
            /// when nothing matches, the previous values remain.
            /// </summary>
            public void Update(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;

                foreach (long[,] i in FormMain.Blocks[channel])
                {
                    if (i[0, 0] == Convert.ToInt64(adress))
                    {
                        if (i[0, 1] <= register & register < (i[0, 2] + i[0, 1]))
                        {
                            longvalue = i[1, (register - i[0, 1])];
                            stringvalue = Convert.ToString(i[2, (register - i[0, 1])]);
                            errorvalue = Convert.ToInt32(i[0, 3]);
                            return;
                        }
                    }
                }
            }

            public long LongValue { get { return longvalue; } }
            public string StringValue { get { return stringvalue; } }
            public int ErrorValue { get { return errorvalue; } }
        }

        private class Popis
        {
            int channel;
            int adress;
            string statusvalue;
            int statusindex;

            public Popis() { }

            public void Update(int channel, int adress, string statusvalue, int statusindex)
            {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                this.channel = channel;

                foreach (string[,] i in FormMain.FormResume)
                {
                    if (i[0, 0] == channel.ToString())
                    {
                        if (i[0, 1] == adress.ToString())
                        {
                            // Row 2 of the entry holds the status strings, and statusindex selects
                            // the column to overwrite.
                            i[2, statusindex] = statusvalue;
                            return;
                        }
                    }
                }
            }

            public void Remove(int channel, int adress)
            {
                this.adress = adress;
                this.channel = channel;

                foreach (string[,] i in FormMain.FormResume)
                {
                    if (i[0, 0] == channel.ToString())
                    {
                        if (i[0, 1] == adress.ToString())
                        {
                            // The return right after Remove ends the foreach before it advances
                            // over the collection it has just changed, so only the first matching
                            // entry is removed.
                            FormMain.FormResume.Remove(i);
                            return;
                        }
                    }
                }

            }

            /// <summary>
            /// Returns the text last passed to Update, even when no entry matched.
            /// </summary>
            public string StringValue { get { return statusvalue; } }
        }
    }
}
