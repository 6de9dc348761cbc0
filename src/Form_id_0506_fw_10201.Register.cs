/*
 * Looks up values in static tables held by FormMain. Register searches FormMain.Blocks for a
 * channel to find the block whose header matches a device address and whose range covers a
 * register, then keeps that register's value, its text and the block's error code. Popis changes
 * or deletes the FormMain.FormResume record matched by channel and address. Each call reads or
 * edits the shared collections in place.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime;

namespace Caldelio
{
    public partial class Form_id_0506_fw_10201 : System.Windows.Forms.Form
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

            /// <summary>
            /// Row 0 of each long[,] block is a header (address, first register, register count,
            /// error code); row 1 holds values and row 2 values turned into text. The first
            /// matching block wins; with no match the fields stay 0, null and 0.
            /// </summary>
            public Register(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                this.channel = channel;
                foreach (long[,] i in FormMain.Blocks[this.channel]) ////Find register in block
                {
                    if (i[0, 0] == Convert.ToInt64(adress))
                    {
                        // With a first register of 100 and a count of 10, registers 100 to 109
                        // match, and register 103 is read from column 3.
                        if (i[0, 1] <= register & register < i[0, 2] + i[0, 1])
                        {
                            longvalue = i[1, register - i[0, 1]];
                            stringvalue = Convert.ToString(i[2, register - i[0, 1]]);
                            // The error code comes from the block header, so every register in
                            // that block shares it.
                            errorvalue = Convert.ToInt32(i[0, 3]);
                            return;
                        }
                    }
                }
            }
            /// <summary>
            /// Unlike the constructor, a lookup that finds no block keeps the values from the
            /// previous lookup.
            /// </summary>
            public void Update(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;

                foreach (long[,] i in FormMain.Blocks[channel]) ////Find register in block
                {
                    if (i[0, 0] == Convert.ToInt64(adress))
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
            public void Update(int channel,int adress,string statusvalue, int statusindex)
            {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                this.channel = channel;
                // Records hold channel and address as text in row 0 and statuses in row 2. Only
                // the first match changes, and nothing is added when no record matches.
                foreach (string[,] i in FormMain.FormResume) ////Exist the record in popis?
                {
                    if (i[0, 0] == channel.ToString())
                    {
                        if (i[0, 1] == adress.ToString())////Update status if exist
                        {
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
                foreach (string[,] i in FormMain.FormResume) ////Exist the record in popis?
                {
                    if (i[0, 0] == channel.ToString())
                    {
                        if (i[0, 1] == adress.ToString())////Remove if exist
                        {
                            // Returning right after the removal stops the loop from going on over
                            // the collection it just changed.
                            FormMain.FormResume.Remove(i);
                            return;
                        }
                    }
                }
            }
            /// <summary>
            /// Returns the status last passed to Update, whether or not a record matched.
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
