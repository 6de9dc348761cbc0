/*
 * This form code keeps a shared table of long values and two helper classes that work against
 * tables held by FormMain. Register finds a value in FormMain.Blocks for a channel. It matches a
 * block by address, then checks that the register falls inside that block's range. Popis writes a
 * status string into a FormMain.FormResume entry, keyed by channel and address, or removes that
 * entry.
 */
using System;
using System.Windows.Forms;

namespace Caldelio
{
    /// <summary>
    /// Displayed information about module Id = 032F, version = 0201
    /// </summary>
    public partial class Form_id_032F_fw_0201 : Form
    {
        /// <summary>
        /// Being static, one array of 138 zero-filled slots is shared by every instance of the form
        /// and can be reached from other classes.
        /// </summary>
        public static long[] SCHEDULE = new long[138];

        /// <summary>
        /// Holds a copy of one register's number, text form and block error code, taken from the
        /// first block that matches when the object is built or updated.
        /// </summary>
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

                // Row 0 of each block holds the address, the first register, the span and the
                // error code, in that order. Rows 1 and 2 hold the values, one column per
                // register. If no block matches, the fields keep their defaults: 0, null and 0.
                foreach (long[,] item in FormMain.Blocks[this.channel])
                {
                    if (item[0, 0] == Convert.ToInt64(adress))
                    {
                        // The range excludes its upper end. With a first register of 100 and a
                        // span of 10, registers 100 to 109 match, and register 105 reads column 5.
                        if (item[0, 1] <= register & register < (item[0, 2] + item[0, 1]))
                        {
                            this.longvalue = item[1, register - item[0, 1]];
                            this.stringvalue = Convert.ToString(item[2, register - item[0, 1]]);
                            // The error code comes from the block header, so every register in one
                            // block reports the same code.
                            this.errorvalue = Convert.ToInt32(item[0, 3]);
                            break;
                        }
                    }
                }
            }


            /// <summary>
            /// Runs the same lookup again for new coordinates. If nothing matches, the values read
            /// earlier stay in place instead of being cleared.
            /// </summary>
            public void Update(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;

                foreach (long[,] item in FormMain.Blocks[channel])
                {
                    if (item[0, 0] == Convert.ToInt64(adress))
                    {
                        if (item[0, 1] <= register & register < (item[0, 2] + item[0, 1]))
                        {
                            this.longvalue = item[1, register - item[0, 1]];
                            this.stringvalue = Convert.ToString(item[2, register - item[0, 1]]);
                            this.errorvalue = Convert.ToInt32(item[0, 3]);
                            break;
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






        /// <summary>
        /// Writes status text into resume entries, where row 0 holds the channel and address as
        /// strings.
        /// </summary>
        private class Popis
        {
            private int channel;
            private int adress;
            private string statusvalue;
            private int statusindex;

            public Popis() { }

            public void Update(int channel, int adress, string statusvalue, int statusindex)
            {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                this.channel = channel;

                foreach (string[,] item in FormMain.FormResume)
                {
                    // Channel and address are compared as decimal strings, so channel 3 matches
                    // the text "3".
                    if (item[0, 0] == channel.ToString())
                    {
                        if (item[0, 1] == adress.ToString())
                        {
                            // Only the first matching entry is changed; status index i sets column
                            // i of row 2.
                            item[2, statusindex] = statusvalue;
                            break;
                        }
                    }
                }
            }

            public void Remove(int channel, int adress)
            {
                this.adress = adress;
                this.channel = channel;

                foreach (string[,] item in FormMain.FormResume)
                {
                    if (item[0, 0] == channel.ToString())
                    {
                        if (item[0, 1] == adress.ToString())
                        {
                            // The break straight after the removal stops the loop from stepping on
                            // through the collection it has just changed.
                            FormMain.FormResume.Remove(item);
                            break;
                        }
                    }
                }
            }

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
