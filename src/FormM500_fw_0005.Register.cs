/*
 * Reads single Modbus register values and status-text entries from shared tables held on FormMain.
 * Register searches the blocks of one channel for the block whose slave address matches and whose
 * register range covers the requested register, then copies that register's number, its string
 * cell and the block's error code. Popis writes or removes a status string in the FormResume
 * table, matching rows by channel and address compared as strings. Both classes act on the first
 * match only and change nothing when no row matches.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Timers;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.Graphs.Implementation.Base;

#endregion

namespace Caldelio
{
    public partial class FormM500_fw_0005 : Form
    {
        /// <summary>
        /// Holds one snapshot of a register; the values stay as read until Update is called again.
        /// </summary>
        private class Register
        {
            Int32 channel;
            Int32 adress;
            Int32 register;
            Int64 longvalue;
            String stringvalue;
            Int32 errorvalue;
            public Register(Int32 channel, Int32 adress, Int32 register)
            {
                this.adress = adress;
                this.register = register;
                this.channel = channel;
                // Block layout as indexed here: row 0 holds address, start register, count and
                // error code; row 1 holds values; row 2 holds values again as text.
                foreach (Int64[,] i in FormMain.Blocks[this.channel])
                {
                    if (i[0, 0] == Convert.ToInt64(adress))
                    {
                        // The range is half-open: start 100 with count 10 accepts 100 to 109, and
                        // register 103 reads column 3.
                        if (i[0, 1] <= register && register < (i[0, 2] + i[0, 1]))
                        {
                            longvalue = i[1, register - i[0, 1]];
                            stringvalue = Convert.ToString(i[2, register - i[0, 1]]);
                            errorvalue = Convert.ToInt32(i[0, 3]);
                            // If no block matches, the fields keep their defaults: 0, null and 0.
                            return;
                        }
                    }
                }
            }

            /// <summary>
            /// Repeats the constructor's search on the given channel; on no match, the previous
            /// values stay.
            /// </summary>
            public void Update(Int32 channel, Int32 adress, Int32 register)
            {
                this.adress = adress;
                this.register = register;
                foreach (Int64[,] i in FormMain.Blocks[channel])
                {
                    if (i[0, 0] == Convert.ToInt64(adress))
                    {
                        if (i[0, 1] <= register && register < (i[0, 2] + i[0, 1]))
                        {
                            longvalue = i[1, register - i[0, 1]];
                            stringvalue = Convert.ToString(i[2, register - i[0, 1]]);
                            errorvalue = Convert.ToInt32(i[0, 3]);
                            return;
                        }
                    }
                }
            }
            public Int64 LongValue
            {
                get { return longvalue; }
            }
            public String StringValue
            {
                get { return stringvalue; }
            }
            public int ErrorValue
            {
                get { return errorvalue; }
            }

        }

        private class Popis
        {
            Int32 channel;
            Int32 adress;
            String statusvalue;
            Int32 statusindex;
            public Popis()
            {

            }

            /// <summary>
            /// Writes into FormResume in place; statusindex must be a valid column of row 2, or the
            /// array access throws.
            /// </summary>
            public void Update(Int32 channel, Int32 adress, String statusvalue, Int32 statusindex)
            {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                this.channel = channel;

                foreach (String[,] i in FormMain.FormResume)
                {
                    // Channel and address are compared as decimal strings against row 0 cells.
                    if (i[0, 0] == channel.ToString())
                    {
                        if (i[0, 1] == adress.ToString())
                        {
                            i[2, statusindex] = statusvalue;
                            return;
                        }
                    }
                }
            }

            public void Remove(Int32 channel, Int32 adress)
            {
                this.adress = adress;
                this.channel = channel;
                foreach (String[,] i in FormMain.FormResume)
                {
                    if (i[0, 0] == channel.ToString())
                    {
                        if (i[0, 1] == adress.ToString())
                        {
                            // Returning right after Remove ends the loop before the enumerator
                            // advances over the changed collection.
                            FormMain.FormResume.Remove(i);
                            return;
                        }
                    }
                }
            }

            /// <summary>
            /// Returns the status string last passed to Update, whether or not a row matched.
            /// </summary>
            public String StringValue
            {
                get { return statusvalue; }
            }
        }
    }
}
