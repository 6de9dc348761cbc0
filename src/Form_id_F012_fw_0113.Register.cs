/*
 * Nested helpers of the form read and edit tables held on FormMain. Register looks up one register
 * of a device by channel, address and register number in the long[,] blocks kept per channel, and
 * keeps its number, its text form and the block's error code. Popis finds the string[,] entry for
 * a channel and address in FormMain.FormResume, then either writes one status cell or removes the
 * whole entry. Both stop at the first match. When nothing matches, a new Register holds 0, null
 * and 0, Update keeps its earlier values, and Popis changes nothing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class Form_id_F012_fw_0113 : Form
    {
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

                // Row 0 of each block holds the address, first register, register count and error
                // code, and rows 1 and 2 hold one value per register. Example: a block starting at
                // register 10 with count 5 covers registers 10 to 14, so register 12 is read from
                // column 2.
                foreach (long[,] i in FormMain.Blocks[this.channel])
                {
                    if (i[0, 0] == System.Convert.ToInt64(adress))
                    {
                        // Both comparisons are always evaluated because & does not short-circuit,
                        // and the upper bound is exclusive.
                        if (i[0, 1] <= register & register < i[0, 2] + i[0, 1])
                        {
                            longvalue = i[1, register - i[0, 1]];
                            stringvalue = System.Convert.ToString(i[2, register - i[0, 1]]);
                            errorvalue = System.Convert.ToInt32(i[0, 3]);
                            return;
                        }
                    }
                }
                return;
            }
            /// <summary>
            /// Unlike the constructor, this uses channel for the lookup but does not store it in
            /// the field.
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
                return;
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

        /// <summary>
        /// Static, so one array of 138 entries is shared by every instance of the form.
        /// </summary>
        public static long[] SCHEDULE = new long[138];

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


                // Channel and address are compared as decimal strings with cells 0,0 and 0,1.
                // statusindex must be a valid column of row 2, or the indexer throws.
                foreach (string[,] i in FormMain.FormResume)
                {
                    if (i[0, 0] == channel.ToString())//najdi ten kanal
                    {
                        if (i[0, 1] == adress.ToString())//najdi tu adresu
                        {
                            i[2, statusindex] = statusvalue;//zmen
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
                    if (i[0, 0] == channel.ToString())//najdi ten kanal
                    {
                        if (i[0, 1] == adress.ToString())//najdi tu adresu
                        {
                            // The return right after Remove means the loop never continues over
                            // the changed collection.
                            FormMain.FormResume.Remove(i);
                            return;
                        }
                    }
                }
            }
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
