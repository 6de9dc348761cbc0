/*
 * Nested helpers read and write shared tables held by FormMain. Register looks up one value by
 * channel, address and register in FormMain.Blocks. Each block there is a long[,] whose row 0
 * holds the address, first register, register count and an error code; row 1 holds the values and
 * row 2 their text. Popis writes or removes status text in FormMain.FormResume, finding the entry
 * by channel and address compared as strings.
 */
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using System;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class Form_id_0509_fw_0112 : Form
    {
        /// <summary>
        /// Static, so every form instance shares these 138 entries, which all start at zero.
        /// </summary>
        public static long[] SCHEDULE = new long[138];

        class Register
        {
            private int channel;
            private int adress;
            private int register;
            private long longvalue;
            private string stringvalue;
            private int errorvalue;

            /// <summary>
            /// Searches the channel's blocks for the first one with this address whose range covers
            /// the register. If none matches, the values stay at their defaults: 0, null and 0.
            /// </summary>
            public Register(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                this.channel = channel;

                foreach (long[,] item in FormMain.Blocks[this.channel])
                {
                    if (item[0, 0] == Convert.ToInt64(adress))
                    {
                        // The range is half-open. A block starting at 100 with count 10 covers
                        // registers 100 to 109, so register 105 reads column 5.
                        if (item[0, 1] <= register & register < (item[0, 2] + item[0, 1]))
                        {
                            longvalue = item[1, register - item[0, 1]];
                            stringvalue = Convert.ToString(item[2, register - item[0, 1]]);
                            errorvalue = Convert.ToInt32(item[0, 3]);

                            return;
                        }
                    }
                }
            }

            /// <summary>
            /// Unlike the constructor, this does not store the channel. If no block matches, the
            /// previous values are kept.
            /// </summary>
            public void Update(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;

                foreach (long[,] item in FormMain.Blocks[channel])
                {
                    if (item[0, 0] == Convert.ToInt64(adress))
                    {
                        if (item[0, 1] <= register & register < (item[0, 2] + item[0, 1]))
                        {
                            longvalue = item[1, register - item[0, 1]];
                            stringvalue = Convert.ToString(item[2, register - item[0, 1]]);
                            errorvalue = Convert.ToInt32(item[0, 3]);

                            return;
                        }
                    }
                }
            }

            public Int64 LongValue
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

                foreach (string[,] item in FormMain.FormResume)
                {
                    if (item[0, 0] == channel.ToString())
                    {
                        if (item[0, 1] == adress.ToString())
                        {
                            // Writes into the shared array itself, so every reader of FormResume
                            // sees the new text at column statusindex of row 2.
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
                            // The method returns right after removing, so the loop never moves on
                            // through a collection that has just changed.
                            FormMain.FormResume.Remove(item);

                            return;
                        }
                    }
                }
            }

            public string StringValue
            {
                get { return statusvalue; }
            }
        }
    }
}
