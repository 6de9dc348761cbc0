/*
 * Reads and writes values in tables that FormMain keeps for this form. Register searches
 * FormMain.Blocks for the given channel and finds a block whose address matches and whose register
 * range covers the requested register. It then copies that register's number, its text and the
 * block's error code. Popis writes a status string into the matching channel and address entry of
 * FormMain.FormResume, or removes that entry. Each call searches the shared collections anew and
 * stops at the first match.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class FormUC211 : Form
    {
        /// <summary>
        /// Being static, this array is shared by every FormUC211 instance, and its 138 slots start
        /// at zero.
        /// </summary>
        public static Int64[] SCHEDULE = new Int64[138];

        private class Register
        {
            int channel;
            int adress;
            int register;
            Int64 longvalue;
            String stringvalue;
            int errorvalue;

            public Register(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                this.channel = channel;

                // A block's header row holds the address at [0,0], the first register at [0,1],
                // the register count at [0,2] and an error code at [0,3]. If no block matches, the
                // fields keep their defaults of 0 and null.
                foreach (Int64[,] i in FormMain.Blocks[this.channel])
                    if (i[0, 0] == Convert.ToInt64(adress))
                        if (i[0, 1] <= register && register < (i[0, 2] + i[0, 1]))
                        {
                            // For example, a block starting at 100 with a count of 10 accepts
                            // registers 100 to 109, and register 105 reads column 5.
                            longvalue = i[1, register - i[0, 1]];
                            stringvalue = Convert.ToString(i[2, register - i[0, 1]]);
                            errorvalue = Convert.ToInt32(i[0, 3]);
                            return;
                        }
            }

            /// <summary>
            /// Repeats the constructor's lookup. If no block matches, the values from the previous
            /// lookup stay.
            /// </summary>
            public void Update(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;

                foreach (Int64[,] i in FormMain.Blocks[channel])
                    if (i[0, 0] == Convert.ToInt64(adress))
                        if (i[0, 1] <= register && register < (i[0, 2] + i[0, 1]))
                        {
                            longvalue = i[1, register - i[0, 1]];
                            stringvalue = Convert.ToString(i[2, register - i[0, 1]]);
                            errorvalue = Convert.ToInt32(i[0, 3]);
                            return;
                        }
            }

            public Int64 LongValue
            {
                get { return longvalue; }
            }

            public String StringValue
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
            {
            }

            public void Update(int channel, int adress, string statusvalue, int statusindex)
            {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                this.channel = channel;

                foreach (String[,] i in FormMain.FormResume)
                    if (i[0, 0] == channel.ToString())
                        if (i[0, 1] == adress.ToString())
                        {
                            // Row 2 of an entry holds the status strings, and statusindex selects
                            // the column.
                            i[2, statusindex] = statusvalue;
                            return;
                        }
            }

            public void Remove(int channel, int adress)
            {
                this.adress = adress;
                this.channel = channel;

                foreach (String[,] i in FormMain.FormResume)
                    if (i[0, 0] == channel.ToString())
                        if (i[0, 1] == adress.ToString())
                        {
                            // Returning straight after Remove keeps the foreach from stepping on
                            // through the changed collection.
                            FormMain.FormResume.Remove(i);
                            return;
                        }
            }

            public string StringValue
            {
                get { return statusvalue; }
            }
        }
    }
}
