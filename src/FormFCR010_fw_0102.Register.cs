/*
 * Two helpers read and write shared tables held in static members of FormMain. Register finds one
 * register in FormMain.Blocks by channel, address and register number, and keeps that register's
 * value, its text form and the block's error code. Popis finds a status table in
 * FormMain.FormResume by channel and address, then writes one status string into it or removes the
 * table. Both take the first match they find and stop.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class FormFCR010_fw_0102 : Form
    {
        /// <summary>
        /// Static, so every instance of the form shares this one array, which is fixed at 138
        /// elements.
        /// </summary>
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

                // Scans only this channel's blocks, and the first block matching both address and
                // register range wins. If nothing matches, the fields stay at 0, null and 0.
                foreach (long[,] i in FormMain.Blocks[this.channel])
                {
                    if (i[0,0] == Convert.ToInt64(adress))
                    {
                        // A block's header row holds the address, start register, span and error
                        // code, and a register matches from start up to start plus span, excluded.
                        // Example: start 100, span 10 covers 100 to 109.
                        if (i[0, 1] <= register & register < i[0, 2]+i[0, 1])
                        {
                            // Row 1 holds the numeric values and row 2 the source for the text
                            // form, and the column is the register's offset from the block start.
                            // Example: start 100 and register 103 give column 3.
                            longvalue = i[1, register - i[0, 1]];
                            stringvalue = Convert.ToString(i[2, register - i[0, 1]]);
                            errorvalue = Convert.ToInt32(i[0, 3]);
                            return;
                        }
                    }
                }
            }

            /// <summary>
            /// Repeats the constructor's lookup using the channel argument, which is not stored. If
            /// nothing matches, the values from the previous lookup stay in place.
            /// </summary>
            public void Update(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;

                foreach (long[,] i in FormMain.Blocks[channel])
                {
                    if (i[0,0] == Convert.ToInt64(adress))
                    {
                        if (i[0, 1] <= register & register < i[0, 2] + i[0, 1])
                        {
                            longvalue = i[1, register - i[0, 1]];
                            stringvalue = Convert.ToString(i[2, register - i[0, 1]]);
                            errorvalue = Convert.ToInt32(i[0, 3]);
                            return;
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

        private class Popis
        {
            private int channel;
            private int adress;
            private string statusvalue;
            private int statusindex;

            public Popis()
            {

            }

            /// <summary>
            /// Matches on header cells compared as decimal text, then writes into row 2 at column
            /// statusindex. If no table matches, nothing changes, but the arguments are still
            /// stored.
            /// </summary>
            public void Update(int channel, int adress, string statusvalue, int statusindex)
            {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                this.channel = channel;

                foreach(string[,] i in FormMain.FormResume)
                {
                    if(i[0,0] == channel.ToString())
                    {
                        if(i[0,1] == adress.ToString())
                        {
                            i[2, statusindex] = statusvalue;
                            return;
                        }
                    }
                }
            }

            public void Remove (int channel, int adress)
            {
                this.adress = adress;
                this.channel = channel;

                foreach (string[,] i in FormMain.FormResume)
                {
                    if (i[0, 0] == channel.ToString())
                    {
                        if (i[0, 1] == adress.ToString())
                        {
                            // The method returns straight after removing, so the loop never moves
                            // on over the changed collection.
                            FormMain.FormResume.Remove(i);
                            return;
                        }
                    }
                }
            }

            /// <summary>
            /// Holds the last status passed to Update, and is null before any call.
            /// </summary>
            public string StringValue
            {
                get
                {
                    return statusvalue;
                }
            }
        }
    }
}
