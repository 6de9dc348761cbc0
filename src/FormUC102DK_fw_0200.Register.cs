/*
 * Reads single register values for a channel and device address out of the shared FormMain.Blocks
 * table, and writes or removes status text in the shared FormMain.FormResume list. Register
 * searches the blocks in its constructor and again on each Update, and keeps the numeric value,
 * its string form and the block's error code. Popis finds the FormResume entry whose channel and
 * address text match, then either sets one status cell or removes the entry.
 */
using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;


namespace Caldelio
{
    /// <summary>
    /// Dialog window for UC102DK fw_0200
    /// </summary>
    public partial class FormUC102DK_fw_0200 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Being static, this array of 138 zero-initialised values is shared by every instance of
        /// the form.
        /// </summary>
        public static long[] SCHEDULE = new long[138];

        /// <summary>
        /// Vycitani hodnot
        /// </summary>
        class Register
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

                // Each block holds the address in [0,0], the first register in [0,1], the register
                // count in [0,2] and an error code in [0,3]; row 1 holds values and row 2 their
                // string sources. The first matching block wins.
                foreach (long[,] item in FormMain.Blocks[this.channel])
                {
                    if (item[0, 0] == Convert.ToInt64(adress))
                    {
                        // The upper bound is exclusive. With start 100 and item[0, 2] of 10,
                        // registers 100 to 109 pass and map to columns 0 to 9.
                        if ((item[0, 1] <= register) & (register < item[0, 2] + item[0, 1]))
                        {
                            longvalue = item[1, register - item[0, 1]];

                            stringvalue = Convert.ToString(item[2, register - item[0, 1]]);
                            errorvalue = Convert.ToInt32(item[0, 3]);

                            // If no block matches, the fields keep their defaults: 0, null and 0.
                            return;
                        }
                    }
                }
            }

            /// <summary>
            /// Unlike the constructor, this does not store the channel argument. If nothing
            /// matches, the previous values stay, so the getters return data from the last
            /// successful lookup.
            /// </summary>
            public void Update(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                foreach (long[,] item in FormMain.Blocks[channel])
                    {
                    if (item[0, 0] == Convert.ToInt64(adress))
                    {
                        if ((item[0, 1] <= register) & (register < item[0, 2] + item[0, 1]))
                        {
                            longvalue = item[1, register - item[0, 1]];

                            stringvalue = Convert.ToString(item[2, register - item[0, 1]]);
                            errorvalue = Convert.ToInt32(item[0, 3]);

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

        class Popis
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

                // Entries match on text, so channel 5 finds "5" but not "05". Row 2 holds status
                // strings indexed by statusindex.
                foreach (string[,] item in FormMain.FormResume)
                {
                    if (item[0, 0] == channel.ToString())
                    {
                        if (item[0, 1] == adress.ToString())
                        {
                            // This writes into the shared entry in place, so every holder of
                            // FormResume sees the new status.
                            item[2, statusindex] = statusvalue;
                            
                            return;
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
                            // Returning at once stops the enumeration right after the collection
                            // changes. Only the first matching entry is removed.
                            FormMain.FormResume.Remove(item);
                            return;
                        }
                    }
                }
            }

            /// <summary>
            /// This returns the last text passed to Update, even if no entry matched it.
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
