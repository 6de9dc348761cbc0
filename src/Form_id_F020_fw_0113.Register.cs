/*
 * Reads and writes per-channel device data held in tables on FormMain. Register looks up one
 * register value in FormMain.Blocks, where each block is a 2-D Int64 array: row 0 holds the
 * address, first register, register count and error code, and rows 1 and 2 hold the values for the
 * registers it covers. Popis finds an entry in FormMain.FormResume by channel and address,
 * compared as strings, then overwrites one status cell or removes the entry. Both classes act only
 * on the first match they find.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO.Ports;

namespace Caldelio
{
    public partial class Form_id_F020_fw_0113 : Form
    {
        /// <summary>
        /// Static, so a single zero-filled array of 138 slots is shared by every instance of the
        /// form.
        /// </summary>
        public static Int64[] SCHEDULE = new Int64[138];

        private class Register
        {
            private int channel;
            private int adress;
            private int register;
            private Int64 longvalue;
            private string stringvalue;
            private int errorvalue;

            public Register(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                this.channel = channel;
                // Blocks are scanned in order; if no block covers the register, the fields keep
                // their defaults of 0, null and 0.
                foreach (Int64[,] i in FormMain.Blocks[this.channel])
                {
                    if (i[0, 0] == Convert.ToInt64(adress))
                    {
                        // A block starting at register 100 with count 10 covers registers 100 to
                        // 109, so register 105 maps to column 105 - 100 = 5.
                        if (i[0, 1] <= register & register < (i[0, 2] + i[0, 1]))
                        {
                            this.longvalue = i[1, register - i[0, 1]];
                            this.stringvalue = Convert.ToString(i[2, register - i[0, 1]]);
                            // The error code comes from the block header, so it applies to the
                            // whole block rather than to the single register.
                            this.errorvalue = Convert.ToInt32(i[0, 3]);
                            return;
                        }
                    }
                }
            }

            /// <summary>
            /// Runs the same lookup as the constructor on an existing instance; if nothing matches,
            /// the previously read values are kept.
            /// </summary>
            public void Update(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                foreach (Int64[,] i in FormMain.Blocks[channel])
                {
                    if (i[0, 0] == Convert.ToInt64(adress))
                    {
                        if (i[0, 1] <= register & register < (i[0, 2] + i[0, 1]))
                        {
                            this.longvalue = i[1, register - i[0, 1]];
                            this.stringvalue = Convert.ToString(i[2, register - i[0, 1]]);
                            this.errorvalue = Convert.ToInt32(i[0, 3]);
                            return;
                        }
                    }
                }
            }

            public Int64 LongValue
            {
                get { return this.longvalue; }

            }

            public string StringValue
            {
                get { return this.stringvalue; }

            }
                        
            public int ErrorValue
            {
                get { return this.errorvalue; }

            }
            
        }

        private class Popis
        {
            private int channel;
            private int adress;
            private string statusvalue;
            private int statusindex;

            public void Update(int channel, int adress, string statusvalue, int statusindex)
            {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                this.channel = channel;
                foreach (string[,] i in FormMain.FormResume)
                {
                    // Channel and address are compared as decimal strings, so the stored cells
                    // must be in that form to match.
                    if (i[0, 0] == Convert.ToString(channel))
                    {
                        if (i[0, 1] == Convert.ToString(adress))
                        {
                            // statusindex picks the column in row 2; an index outside the array
                            // width throws IndexOutOfRangeException.
                            i[2, statusindex] = Convert.ToString(statusvalue);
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
                    if (i[0, 0] == Convert.ToString(channel))
                    {
                        if (i[0, 1] == Convert.ToString(adress))
                        {
                            // Only the first matching entry is removed, and the return ends the
                            // loop right after the collection changes.
                            FormMain.FormResume.Remove(i);
                            return;
                        }
                    }
                }
            }

            public string StringValue
            {
                get { return this.statusvalue; }

            }
        }
    }
}
