/*
 * Reads register values out of the per-channel blocks in FormMain.Blocks and writes status text
 * into the per-device rows of FormMain.FormResume. Register finds the block whose header matches
 * an address and whose register range covers the requested register, then copies that register's
 * number, its string form and the block's error code. Popis uses channel and address to find a
 * FormResume row and then sets one status cell or removes the row. Both classes scan these shared
 * static collections directly, so what they return depends on their contents at the time of the
 * call.
 */
namespace Caldelio
{
    using System;
    using System.Windows.Forms;

    public partial class Form_id_0332_fw_0201 : Form
    {
        /// <summary>
        /// Static, so one array is shared by every instance of the form; it starts as 0x8a zeros.
        /// </summary>
        public static long[] SCHEDULE = new long[0x8a];

        private class Register
        {
            private int adress;
            private int channel;
            private long longvalue;
            private int register;
            private string stringvalue;
            private int errorvalue;

            /// <summary>
            /// If no block matches, the fields keep their defaults: 0, null and 0.
            /// </summary>
            public Register(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                this.channel = channel;
                foreach (long[,] array in FormMain.Blocks[this.channel])
                {
                    if (array[0, 0] == Convert.ToInt64(adress))
                    {
                        long firstRegister = array[0, 1];
                        long count = array[0, 2];
                        // The range is half-open: with firstRegister 100 and count 10, registers
                        // 100 to 109 match and 110 does not.
                        if ((firstRegister <= register) & (register < (count + firstRegister)))
                        {
                            // Row 1 holds the values and row 2 is read as a string, both indexed
                            // by offset; register 105 in that block reads column 5.
                            this.longvalue = array[1, register - firstRegister];
                            this.stringvalue = Convert.ToString(array[2, register - firstRegister]);
                            // The error code sits in the block header, so every register in a
                            // block reports the same error.
                            this.errorvalue = Convert.ToInt32(array[0, 3]);
                            return;
                        }
                    }
                }
            }

            /// <summary>
            /// Searches the blocks the same way as the constructor, but the stored channel is not
            /// changed. When nothing matches, the values from the last successful lookup stay in
            /// place.
            /// </summary>
            public void Update(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                foreach (long[,] array in FormMain.Blocks[channel])
                {
                    if (array[0, 0] == Convert.ToInt64(adress))
                    {
                        long firstRegister = array[0, 1];
                        long count = array[0, 2];
                        if ((firstRegister <= register) & (register < (count + firstRegister)))
                        {
                            this.longvalue = array[1, register - firstRegister];
                            this.stringvalue = Convert.ToString(array[2, register - firstRegister]);
                            this.errorvalue = Convert.ToInt32(array[0, 3]);
                            return;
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
            private int adress;
            private int channel;
            private string statusvalue;
            private int statusindex;

            public Popis()
            {
            }

            /// <summary>
            /// Row 0 of each FormResume entry holds the channel and address as strings. Only the
            /// first matching entry is changed, and if none matches nothing is written.
            /// </summary>
            public void Update(int channel, int adress, string statusvalue, int statusindex)
            {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                this.channel = channel;
                foreach (string[,] array in FormMain.FormResume)
                {
                    if (array[0, 0] == Convert.ToString(channel))
                    {
                        if (array[0, 1] == Convert.ToString(adress))
                        {
                            // Row 2 holds the status texts, and statusindex picks the column.
                            array[2, statusindex] = statusvalue;
                            return;
                        }
                    }
                }
            }

            public void Remove(int channel, int adress)
            {
                this.adress = adress;
                this.channel = channel;
                foreach (string[,] array in FormMain.FormResume)
                {
                    if (array[0, 0] == Convert.ToString(channel))
                    {
                        if (array[0, 1] == Convert.ToString(adress))
                        {
                            // The loop returns right after the removal, so the enumeration does
                            // not go on over the changed collection.
                            FormMain.FormResume.Remove(array);
                            return;
                        }
                    }
                }
            }

            /// <summary>
            /// Returns the text passed to the last Update call, even when no row matched.
            /// </summary>
            public string StringValue
            {
                get
                {
                    return this.statusvalue;
                }
            }
        }
    }
}
