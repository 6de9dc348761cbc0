/*
 * Reads register values out of the per-channel blocks in FormMain.Blocks, and writes or removes
 * status entries in FormMain.FormResume. Register finds the first block whose address matches and
 * whose register range covers the requested register, then copies that register's value and the
 * block's error code. Popis finds the first FormResume entry whose first two cells equal the
 * channel and address as text, then sets one status cell in it or removes the entry.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using ESG.RcWare.SCADA.Runtime.Shared;

namespace Caldelio
{
    public partial class Form_id_0504_fw_0100 : Form
    {
        /// <summary>
        /// Because this array is static, every instance of the form shares the same 138 entries.
        /// </summary>
        public static long[] SCHEDULE = new long[138];
        /// <summary>
        /// Block layout: row 0 holds the address at [0,0], the first register at [0,1], the
        /// register count at [0,2] and the error code at [0,3]. Row 1 holds the numeric values and
        /// row 2 holds the values that StringValue returns as text.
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
                // If no block matches, the fields keep their defaults: 0, null and 0.
                foreach (long[,] block in FormMain.Blocks[this.channel])
                {
                    if (block[0, 0] == Convert.ToInt64(adress))
                    {
                        // The upper bound is exclusive, so a block with start 100 and [0, 2] = 10
                        // accepts registers 100 through 109, which read columns 0 through 9.
                        if (block[0, 1] <= register && register < block[0, 2] + block[0, 1])
                        {
                            // For a block that starts at register 100, register 104 reads column
                            // 4.
                            longvalue = block[1, register - block[0, 1]];
                            stringvalue = Convert.ToString(block[2, register - block[0, 1]]);
                            errorvalue = Convert.ToInt32(block[0, 3]);
                            return;
                        }
                    }
                }
        	}
            /// <summary>
            /// Unlike the constructor, Update does not store the channel it searches. When nothing
            /// matches, it keeps the values from the previous lookup.
            /// </summary>
            public void Update(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                foreach (long[,] block in FormMain.Blocks[channel])
                {
                    if (block[0, 0] == Convert.ToInt64(adress))
                    {
                        if (block[0, 1] <= register && register < block[0, 2] + block[0, 1])
                        {
                            longvalue = block[1, register - block[0, 1]];
                            stringvalue = Convert.ToString(block[2, register - block[0, 1]]);
                            errorvalue = Convert.ToInt32(block[0, 3]);
                            return;
                        }
                    }
                }
            }
            public Int64 LongValue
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
            public void Update(int channel, int adress, string statusvalue, int statusindex)
            {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                this.channel = channel;
                // The statusindex argument selects the column in row 2 of the matched entry. If no
                // entry matches, nothing is written.
                foreach (string[,] IO in FormMain.FormResume)
                {
                    if (IO[0, 0] == channel.ToString()) //kanál
                    {
                        if (IO[0, 1] == adress.ToString()) //adressa
                        {
                            IO[2, statusindex] = statusvalue;
                            return;
                        }
                    }
                }
            }
            public void Remove(int channel, int adress)
            {
                this.adress = adress;
                this.channel = channel;
                foreach (string[,] IO in FormMain.FormResume)
                {
                    if (IO[0, 0] == channel.ToString()) //kanál
                    {
                        if (IO[0, 1] == adress.ToString()) //adressa
                        {
                            // Returning right after the removal stops the loop from moving on
                            // through the collection it just changed.
                            FormMain.FormResume.Remove(IO);
                            return;
                        }
                    }
                }
            }
            /// <summary>
            /// This holds the last status text passed to Update, and is null before the first call.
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
