/*
 * Nested helpers let the form read from and write to tables kept in FormMain. Register finds one
 * value in FormMain.Blocks: it scans the blocks for a channel and picks one whose address matches
 * and whose register range covers the requested register. It then caches that block's raw value,
 * the value as text and the block's error code. Popis edits FormMain.FormResume entries whose
 * first row holds the channel and address as text, either writing a status string into one entry
 * or removing the entry. Both classes stop at the first match.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using ESG.RcWare.SCADA;
using ESG.RcWare.SCADA.Runtime;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Channels;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;

namespace Caldelio
{
    public partial class Form_id_0504_fw_0104 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Static, so one array of 138 entries is shared by every instance of the form.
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
                // Blocks is indexed by channel. Row 1 of each block holds values and row 2 holds
                // what is read back as text, each column being a register's offset from the
                // block's first register.
                foreach (long[,] i in FormMain.Blocks[this.channel])
                {
                    if (i[0, 0] == Convert.ToInt64(adress))
                    {
                        // Header row 0 holds the address, the first register, the span and the
                        // error code. The upper bound first plus span is excluded; with
                        // a first of 100 and a span of 10, registers 100 to 109 match.
                        if (i[0, 1] <= register & register < i[0, 2] + i[0, 1])
                        {
                            // With a first register of 100, register 103 reads column 3.
                            longvalue = i[1, register - i[0, 1]];
                            stringvalue = Convert.ToString(i[2, register - i[0, 1]]);
                            errorvalue = Convert.ToInt32(i[0, 3]);
                            // Only the first matching block counts. If none matches, the fields
                            // keep their defaults of 0, null and 0.
                            return;
                        }
                    }
                }
            }

            /// <summary>
            /// Repeats the constructor's lookup for a new position. The channel argument drives the
            /// search but is not stored. When nothing matches, the previous values are kept.
            /// </summary>
            public void Update(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                foreach (long[,] i in FormMain.Blocks[channel])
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

            public long LongValue { get { return longvalue; } }
            public string StringValue { get { return stringvalue; } }
            public int ErrorValue { get { return errorvalue; } }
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
            /// Writes statusvalue into row 2, column statusindex, of the first entry whose channel
            /// and address match, changing the shared table in place.
            /// </summary>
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
                            i[2, statusindex] = statusvalue;
                            return;
                        }
                    }
                }
            }

            /// <summary>
            /// Returning right after Remove ends the enumeration before the changed collection is
            /// read again.
            /// </summary>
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
                            FormMain.FormResume.Remove(i);
                            return;
                        }
                    }
                }
            }

            /// <summary>
            /// Returns the last status passed to Update, whether or not a matching entry was found.
            /// </summary>
            public string StringValue { get { return statusvalue; } }
        }
    }
}
