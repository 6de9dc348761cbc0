/*
 * Reads and writes per-channel device data held in shared static collections on FormMain. Register
 * finds the block in FormMain.Blocks[channel] whose header matches an address and covers a
 * register number, then copies that register's number, its text and the block's error code. Popis
 * writes a status string into the FormResume entry for a channel and address, or removes that
 * entry. Neither class keeps its own copy of the tables, so results depend on FormMain having
 * filled them first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class FormUC200BL_fw_0200 : Form
    {
        #region class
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
                // Each block's row 0 is a header holding the address, first register, register
                // count and error code; row 1 holds the values and row 2 their text. Only the
                // first matching block is used, and with no match the fields stay at 0, null and
                // 0.
                foreach (long[,] i in FormMain.Blocks[this.channel])
                {
                    if (i[0, 0] == Convert.ToInt64(adress))
                    {
                        if (i[0, 1] <= register & register < i[0, 2] + i[0, 1])
                        {
                            // Subtracting the block's first register gives the column: with start
                            // 100 and count 10, registers 100 to 109 match, and register 105 reads
                            // column 5.
                            longvalue = i[1, register - i[0, 1]];
                            stringvalue = Convert.ToString(i[2, register - i[0, 1]]);
                            errorvalue = Convert.ToInt32(i[0, 3]);
                            return;
                        }
                    }
                }
            }

            /// <summary>
            /// Runs the same lookup as the constructor, but if nothing matches the previous values
            /// are kept rather than cleared.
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
                // Entries are matched as text, with the channel in [0,0] and the address in [0,1].
                // Only the first match is changed, and statusindex must be a valid column of its
                // row 2.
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
                            // Returning straight after the removal keeps the loop from advancing
                            // over the collection it just changed.
                            FormMain.FormResume.Remove(i);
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


        #endregion



    }
}
