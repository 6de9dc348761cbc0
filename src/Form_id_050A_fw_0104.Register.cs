/*
 * Two nested helpers read and write tables held as static collections on FormMain. Register
 * searches FormMain.Blocks for the given channel. It looks for a block whose header row matches
 * the address and whose register range covers the requested register. It then copies that
 * register's value, the same slot's row-2 value as text, and the block's error field. Popis finds
 * an array in FormMain.FormResume by channel and address text, then either writes a status string
 * into it or removes it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class Form_id_050A_fw_0104 : Form
    {
        private class Register
        {
            int channel;
            int adress;
            int register;
            long longvalue;
            string stringvalue;
            int errorvalue;

            public Register(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                this.channel = channel;

                // Row 0 of each block holds the address, the first register, the register count
                // and an error value, and rows 1 and 2 hold per-register data. For example, first
                // register 100 with count 10 covers registers 100 to 109, so register 105 reads
                // column 5.
                foreach (long[,] Val in FormMain.Blocks[this.channel])
                {
                    if (Val[0, 0] == Convert.ToInt64(adress))
                    {
                        if (Val[0, 1] <= register && register < (Val[0, 2] + Val[0, 1]))
                        {
                            longvalue = Val[1, register - Val[0, 1]];
                            stringvalue = Convert.ToString(Val[2, register - Val[0, 1]]);
                            errorvalue = Convert.ToInt32(Val[0, 3]);
                            // The first matching block wins; if none matches, the fields keep
                            // their defaults of 0, null and 0.
                            break;
                        }
                    }
                }
            }

            /// <summary>
            /// The lookup uses the channel argument, while the stored channel field keeps the value
            /// given to the constructor.
            /// </summary>
            public void Update(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;

                foreach (long[,] Val in FormMain.Blocks[channel])
                {
                    if (Val[0, 0] == Convert.ToInt64(adress))
                    {
                        if (Val[0, 1] <= register && register < (Val[0, 2] + Val[0, 1]))
                        {
                            longvalue = Val[1, register - Val[0, 1]];
                            stringvalue = Convert.ToString(Val[2, register - Val[0, 1]]);
                            errorvalue = Convert.ToInt32(Val[0, 3]);
                            // With no match, the values from the previous lookup stay in place.
                            break;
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
            int channel;
            int adress;
            string statusvalue;
            int statusindex;

            public Popis()
            { }

            public void Update(int channel, int adress, string statusvalue, int statusindex)
            {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                this.channel = channel;

                foreach (string[,] Val in FormMain.FormResume)
                {
                    // Matching is by text, so the stored channel and address must equal the
                    // decimal form ToString produces.
                    if (Val[0,0] == channel.ToString())
                    {
                        if (Val[0,1] == adress.ToString())
                        {
                            // statusindex picks a column of row 2 and must lie inside the array's
                            // second dimension.
                            Val[2, statusindex] = statusvalue;
                            break;
                        }
                    }
                }
            }

            public void Remove(int channel, int adress)
            {
                this.adress = adress;
                this.channel = channel;

                foreach (string[,] Val in FormMain.FormResume)
                {
                    if (Val[0, 0] == channel.ToString())
                    {
                        if (Val[0, 1] == adress.ToString())
                        {
                            // The loop exits right after removing, so enumeration does not
                            // continue over the changed collection.
                            FormMain.FormResume.Remove(Val);
                            break;
                        }
                    }
                }
            }

            public string StringValue
            {
                get { return statusvalue; }
            }
        }

        /// <summary>
        /// Because the array is static, all instances of the form share it, and every slot starts
        /// at zero.
        /// </summary>
        public static long[] SCHEDULE = new long[138];
    }
}
