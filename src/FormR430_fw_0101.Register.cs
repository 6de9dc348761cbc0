/*
 * Nested helper types read register values from the shared FormMain.Blocks data and edit status
 * rows in FormMain.FormResume. For a given channel, Register finds the first block whose header
 * address matches and whose range covers the requested register. It copies that register's value,
 * the value's string form and the block's error code. Update repeats the same lookup on an
 * existing instance. Popis writes a status string into the first FormResume row matching a channel
 * and address, or removes that row.
 */
using System;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class FormR430_fw_0101 : Form

    {

        #region data types

        /// <summary>
        /// If no block matches, the constructor leaves the value fields at their defaults: 0, null
        /// and 0.
        /// </summary>
        private class Register
        {
            int channel;
            int adress;
            int register;
            Int64 longvalue;
            string stringvalue;
            int errorvalue;

            public Register(int channel, int adress, int register)
            {

                this.adress = adress;
                this.register = register;
                this.channel = channel;

                foreach (Int64[,] temparray in FormMain.Blocks[this.channel])
                {
                    if (temparray[0, 0] == Convert.ToInt64(adress))
                    {
                        // Row 0 is the block header: address, first register, span and error code.
                        // Offsets 0 to span - 1 are accepted, so first 100 with span 10
                        // accepts registers 100 to 109.
                        if (temparray[0, 1] <= register && register < temparray[0, 2] + temparray[0, 1])
                        {
                            // Columns count from the block's first register, so register 105 in a
                            // block starting at 100 reads column 5, taking the value from row 1
                            // and the text from row 2.
                            longvalue = temparray[1, register - temparray[0, 1]];
                            stringvalue = Convert.ToString(temparray[2, register - temparray[0, 1]]);
                            errorvalue = Convert.ToInt32(temparray[0, 3]);
                            return;
                        }
                    }
                }

            }

            /// <summary>
            /// On a failed lookup, the values from the previous lookup stay unchanged.
            /// </summary>
            public void Update(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;

                foreach (Int64[,] temparray in FormMain.Blocks[channel])
                {
                    if (temparray[0, 0] == Convert.ToInt64(adress))
                    {
                        if (temparray[0, 1] <= register && register < temparray[0, 2] + temparray[0, 1])
                        {
                            longvalue = temparray[1, register - temparray[0, 1]];
                            stringvalue = Convert.ToString(temparray[2, register - temparray[0, 1]]);
                            errorvalue = Convert.ToInt32(temparray[0, 3]);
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

        private class Popis
        {
            int channel;
            int adress;
            string statusvalue;
            int statusindex;

            public Popis()
            { }

            /// <summary>
            /// Rows are matched as strings: column 0 of row 0 holds the channel and column 1 the
            /// address, so channel 2 matches "2". The status is written into row 2 at statusindex.
            /// If no row matches, FormResume is left unchanged.
            /// </summary>
            public void Update(int channel, int adress, string statusvalue, int statusindex)
            {

                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                this.channel = channel;

                foreach (string[,] temparray in FormMain.FormResume)
                {
                    if (temparray[0, 0] == channel.ToString())
                    {
                        if (temparray[0, 1] == adress.ToString())
                        {
                            temparray[2, statusindex] = statusvalue;
                            return;
                        }
                    }
                }
            }

            /// <summary>
            /// Only the first row matching both channel and address is removed.
            /// </summary>
            public void Remove(int channel, int adress)
            {
                this.adress = adress;
                this.channel = channel;

                foreach (string[,] temparray in FormMain.FormResume)
                {
                    if (temparray[0, 0] == channel.ToString())
                    {
                        if (temparray[0, 1] == adress.ToString())
                        {
                            // The method returns right after the removal, so the loop never
                            // advances over the changed collection.
                            FormMain.FormResume.Remove(temparray);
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
