/*
 * Reads register values from the shared FormMain.Blocks tables and edits the shared
 * FormMain.FormResume status entries, both looked up by channel and address. Register copies one
 * register's number, the matching row-2 cell as text, and its block's error code when built or
 * updated. Popis writes or removes FormResume entries in place, so the results depend on what
 * FormMain holds at the time of the call.
 */
using System;
using System.Windows.Forms;
using ESG.Graphs.Implementation;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using System.Data;
using System.Collections.Generic;

namespace Caldelio
{
	public partial class Form_id_F021_fw_0113 : Form
	{

        // input smart vars
        public static Int64[] SCHEDULE = new Int64[138];
        
        // REGISTERS CLASS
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
                // Each block is a long[,] whose row 0 holds the address, first register, register
                // count and error code. Rows 1 and 2 hold per-register cells. The first block
                // whose address and range match wins. If none matches, the fields keep their
                // defaults of 0, null and 0.
                foreach (long[,] i in FormMain.Blocks[this.channel])
                {//found on register
                    if (i[0, 0] == Convert.ToInt64(adress))
                    {
                        // The range is half-open: a start of 100 and a count of 10 accept
                        // registers 100 to 109. Register 105 reads column 5.
                        if (i[0, 1] <= register && register < i[0, 2] + i[0, 1])
                        {
                            longvalue = i[1, (register - i[0, 1])];
                            stringvalue = Convert.ToString(i[2, (register - i[0, 1])]);
                            errorvalue = Convert.ToInt32(i[0, 3]);
                            return;
                        }
                    }
                }
            }
            /// <summary>
            /// Repeats the constructor's lookup on an existing object. Any earlier values stay in
            /// place when nothing matches.
            /// </summary>
            public void Update(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                foreach (long[,] i in FormMain.Blocks[channel])
                {//found on register
                    if (i[0, 0] == Convert.ToInt64(adress))
                    {
                        if (i[0, 1] <= register && register < i[0, 2] + i[0, 1])
                        {
                            longvalue = i[1, (register - i[0, 1])];
                            stringvalue = Convert.ToString(i[2, (register - i[0, 1])]);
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

        // TEXTY CLASS
        private class Popis
        {
            int channel;
            int adress;
            string statusvalue;
            int statusindex;
            public Popis()
            {
            }
            /// <summary>
            /// Writes statusvalue into row 2 of the first FormResume entry whose row-0 cells match
            /// the channel and address as text. The statusindex must be a valid column of that row.
            /// </summary>
            public void Update(int channel, int adress, string statusvalue, int statusindex)
            {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                this.channel = channel;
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
            /// <summary>
            /// Removes only the first matching entry. Returning right after the removal keeps the
            /// loop from going on over the changed collection.
            /// </summary>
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
    }
}
