/*
 * Reads cached register values out of FormMain.Blocks and writes or drops status text in
 * FormMain.FormResume. Each block is a long[,] whose row 0 holds the address, first register,
 * register count and error code. Row 1 holds the register values, and row 2 holds a value per
 * register that is returned as text. Register copies one register's values on construction or
 * Update. Popis finds the FormResume entry matching a channel and address, then sets a status cell
 * or removes the entry.
 */
#pragma warning disable 1591

using System;

namespace Caldelio
{
    partial class Form_id_0509_fw_0110 : System.Windows.Forms.Form
    {
        public static long[] SCHEDULE = new long[138];
        /// <summary>
        /// Holds copies, so later changes to Blocks show only after Update is called.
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
            /// The first block in this channel whose address matches and whose range covers the
            /// register wins; if none matches, the values stay 0, null and 0.
            /// </summary>
            public Register(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                this.channel = channel;
                foreach (long[,] ar in FormMain.Blocks[this.channel])
                {
                    if (ar[0, 0] == Convert.ToInt64(adress))
                    {
                        // Accepts registers from the block's first register (ar[0, 1]) up to ar[0,
                        // 1] + ar[0, 2] exclusive; with 100 and 10 that is 100 to 109, and
                        // register 104 reads column 4.
                        if (ar[0, 1] <=register & register < ar[0, 2]+ar[0, 1])
                        {
                            // The column is the offset from the block's first register, so
                            // register 104 in a block starting at 100 uses column 4.
                            longvalue = ar[1, register-ar[0, 1]];
                            stringvalue = Convert.ToString(ar[2, register-ar[0, 1]]);
                            // The error code comes from the block header, so every register in one
                            // block reports the same one.
                            errorvalue = Convert.ToInt32(ar[0, 3]);
                            return;
                        }
                    }
                }
            }
            /// <summary>
            /// If nothing matches, the values from the earlier lookup are kept.
            /// </summary>
            public void Update(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                foreach (long[,] ar in FormMain.Blocks[channel])
                {
                    if (ar[0, 0] == Convert.ToInt64(adress))
                    {
                        if (ar[0, 1] <= register & register < ar[0, 2] + ar[0, 1])
                        {
                            longvalue = ar[1, register - ar[0, 1]];
                            stringvalue = Convert.ToString(ar[2, register - ar[0, 1]]);
                            errorvalue = Convert.ToInt32(ar[0, 3]);
                            return;
                        }
                    }
                }
            }
            public long LongValue
            {
                get { return longvalue; }
            }
            public string StringValue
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
                foreach (string[,] ar in FormMain.FormResume)
                {
                    // Channel and address are compared as text, so "5" and "05" do not match.
                    if (ar[0, 0] == channel.ToString())
                    {
                        if (ar[0, 1] == adress.ToString())
                        {
                            // Only the first matching entry is changed; statusindex picks the
                            // column in row 2.
                            ar[2, statusindex] = statusvalue;
                            return;
                        }
                    }
                }
            }
            public void Remove(int channel, int adress)
            {
                this.adress = adress;
                this.channel = channel;
                foreach (string[,] ar in FormMain.FormResume)
                {
                    if (ar[0, 0] == channel.ToString())
                    {
                        if (ar[0, 1] == adress.ToString())
                        {
                            // Returning right after the removal ends the loop over the list just
                            // changed; only the first match is removed.
                            FormMain.FormResume.Remove(ar);
                            return;
                        }
                    }
                }
            }
            /// <summary>
            /// Returns the last text given to Update, even when no entry matched.
            /// </summary>
            public string StringValue
            {
                get { return statusvalue; }
            }
        }
    }
}
#pragma warning restore 1591
