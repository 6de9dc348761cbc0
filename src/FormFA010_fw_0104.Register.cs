/*
 * Reads and writes tables kept on FormMain for this form. Register copies one entry from the
 * long[,] blocks in FormMain.Blocks for a channel. It picks the block whose row 0 names the
 * address and whose register range covers the requested register. Popis works on the string tables
 * in FormMain.FormResume, found by channel and address in row 0, and either writes a status string
 * into row 2 or removes the table.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO.Ports;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.Graphs.Implementation;

namespace Caldelio
{
    public partial class FormFA010_fw_0104 : Form
    {
        /// <summary>
        /// Holds a copy of one register taken at construction or at Update, so later changes to the
        /// blocks are not seen until Update runs again.
        /// </summary>
        private class Register
        {
            private int channel;
            private int adress;
            private int register;

            private long longvalue;
            private string stringvalue;
            private int errorvalue;

            /// <summary>
            /// In row 0, each block holds the address, the first register, the register count and
            /// an error code. Row 1 holds the values, and row 2 holds values returned as text. If
            /// no block matches, the fields keep their defaults of 0, null and 0.
            /// </summary>
            public Register(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                this.channel = channel;

                foreach (long[,] table in FormMain.Blocks[this.channel])
                {
                    if (table[0, 0] == Convert.ToInt64(adress))
                    {
                        // The upper bound is exclusive. With start 100 and count 10, registers 100
                        // to 109 match, and register 105 reads column 5.
                        if (table[0, 1] <= register & register < (table[0, 2] + table[0, 1]))
                        {
                            this.longvalue = table[1, register - table[0, 1]];
                            this.stringvalue = Convert.ToString(table[2, register - table[0, 1]]);
                            this.errorvalue = Convert.ToInt32(table[0, 3]);
                            
                            // The first matching block wins, so a later block with an overlapping
                            // range is never read.
                            break;
                        }
                    }
                }
            }

            /// <summary>
            /// Repeats the constructor's lookup for new coordinates. When nothing matches, the
            /// previous value, text and error code are kept, not cleared.
            /// </summary>
            public void Update(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;

                foreach (long[,] table in FormMain.Blocks[channel])
                {
                    if (table[0, 0] == Convert.ToInt64(adress))
                    {
                        if (table[0, 1] <= register & register < (table[0, 2] + table[0, 1]))
                        {
                            this.longvalue = table[1, register - table[0, 1]];
                            this.stringvalue = Convert.ToString(table[2, register - table[0, 1]]);
                            this.errorvalue = Convert.ToInt32(table[0, 3]);

                            break;
                        }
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

            /// <summary>
            /// Tables are matched by comparing the decimal text of channel and address with row 0.
            /// Statusindex picks the column in row 2 and must lie within that table's width.
            /// </summary>
            public void Update(int channel, int adress, string statusvalue, int statusindex)
            {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                this.channel = channel;
                
                foreach (string[,] a in FormMain.FormResume)
                {
                    if (a[0, 0] == channel.ToString())
                    {
                        if (a[0, 1] == adress.ToString())
                        {
                            a[2, statusindex] = statusvalue;
                            break;
                        }
                    }
                }
            }

            public void Remove(int channel, int adress)
            {
                this.adress = adress;
                this.channel = channel;

                foreach (string[,] a in FormMain.FormResume)
                {
                    if (a[0, 0] == channel.ToString())
                    {
                        if (a[0, 1] == adress.ToString())
                        {
                            FormMain.FormResume.Remove(a);
                            // Only the first table with this channel and address is removed.
                            break;
                        }
                    }
                }
            }


            public string StringValue
            {
                get
                {
                    return this.statusvalue;
                }
            }

        }

        /// <summary>
        /// Static, so every instance of the form shares the same array.
        /// </summary>
        public static long[] SCHEDULE = new long[144];
    }
}
