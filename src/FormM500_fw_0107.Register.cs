/*
 * Nested helpers read and write tables kept in static members of FormMain. Register searches the
 * blocks listed for one channel for the block that matches a device address and whose register
 * window covers a given register. It copies that register's numeric value, its text form and the
 * block's error code into fields read through properties. Popis edits FormMain.FormResume, a
 * collection of string tables keyed by channel and address text, by setting one status cell or by
 * removing the matching table.
 */
#region Using directives
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

using ESG.Graphs.Implementation;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

#endregion

using System.IO.Ports;
using System.IO.Compression;

namespace Caldelio
{
    public partial class FormM500_fw_0107 : Form
    {
        #region Nested type: Register
        /// <summary>
        /// Each block is a long[,] whose row 0 holds the address, the first register, the register
        /// count and the error code. Row 1 holds the register values and row 2 supplies the value
        /// shown as text.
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

                // The first matching block wins; if none matches, the fields keep their defaults
                // of 0, null and 0.
                foreach (long[,] i in FormMain.Blocks[this.channel])
                {
                    if (i[0, 0] == System.Convert.ToInt64(adress))
                    {
                        // The upper bound first plus span is excluded: with first 100 and span
                        // 10, registers 100 to 109 are accepted, and register 105 reads column 5.
                        if (i[0, 1] <= register & register < i[0, 2] + i[0, 1])
                        {
                            longvalue = i[1, register - i[0, 1]];
                            stringvalue = System.Convert.ToString(i[2, register - i[0, 1]]);
                            // The error code belongs to the whole block, so every register in that
                            // block reports the same code.
                            errorvalue = System.Convert.ToInt32(i[0, 3]);
                            return;
                        }
                    }
                }
            }

            /// <summary>
            /// Repeats the constructor's lookup on an existing instance. On a miss, the values from
            /// the previous successful lookup stay in place, so callers cannot tell a miss from an
            /// unchanged register.
            /// </summary>
            public void Update(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;

                foreach (long[,] i in FormMain.Blocks[channel])
                {
                    if (i[0, 0] == System.Convert.ToInt64(adress))
                    {
                        if (i[0, 1] <= register & register < i[0, 2] + i[0, 1])
                        {
                            longvalue = i[1, register - i[0, 1]];
                            stringvalue = System.Convert.ToString(i[2, register - i[0, 1]]);
                            errorvalue = System.Convert.ToInt32(i[0, 3]);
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
        #endregion

        #region Nested type: Popis
        /// <summary>
        /// Holds no table data of its own; it changes FormMain.FormResume entries in place,
        /// matching row 0 columns 0 and 1 against the channel and address written as decimal text.
        /// </summary>
        private class Popis
        {
            int channel;
            int adress;
            string statusvalue;
            int statusindex;

            public Popis()
            {
            }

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
                            // Writes into row 2 at statusindex of the shared array, so every
                            // holder of that table sees the change; only the first matching table
                            // is touched.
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
                            // Returning right after Remove ends the foreach before its enumerator
                            // advances over the changed collection, and only the first match is
                            // removed.
                            FormMain.FormResume.Remove(i);
                            return;
                        }
                    }
                }
            }

            /// <summary>
            /// Returns the status last passed to Update, whether or not a matching table was found.
            /// </summary>
            public string StringValue
            {
                get
                {
                    return statusvalue;
                }
            }
        }
        #endregion
    }
}
