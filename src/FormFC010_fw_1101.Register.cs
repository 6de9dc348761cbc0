/*
 * Reads and writes per-channel device data kept in static collections on FormMain. Register
 * searches FormMain.Blocks[channel] for a long[,] block whose header row holds the address, the
 * first register, the register count and an error code, and caches one register's value from row
 * 1, the row 2 value as a string, and the block's error code. Popis finds a string[,] entry in
 * FormMain.FormResume by the channel and address in its header and either writes a status string
 * into it or removes it.
 */
using System;
using System.Windows.Forms;
using System.Data.Odbc;


namespace Caldelio
{
    public partial class FormFC010_fw_1101 : Form
    {
        public static long[] SCHEDULE = new long[138];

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
                this.adress   = adress;
                this.register = register;
                this.channel = channel;

                // Only the first matching block is used; if none matches, the fields stay at 0,
                // null and 0.
                foreach (long[,] item in FormMain.Blocks[this.channel])
                {
                    if (item[0, 0] == Convert.ToInt64(adress))
                    {
                        // The upper bound is exclusive: with first register [0,1] = 100 and [0,2]
                        // = 10, registers 100 to 109 match at columns 0 to 9.
                        if ((item[0, 1] <= register) && (register < (item[0, 2] + item[0, 1])))
                        {
                            // The column is the register minus the block's first register, so
                            // register 104 in a block starting at 100 reads column 4 of rows 1 and
                            // 2.
                            longvalue = item[1, register - item[0, 1]];
                            stringvalue = Convert.ToString(item[2, register - item[0, 1]]);
                            // The error code comes from the block header, so every register in one
                            // block reports the same value.
                            errorvalue = Convert.ToInt32(item[0, 3]);
                            return;
                        }
                    }
                }

            }

            /// <summary>
            /// Unlike the constructor, this searches the given channel without storing it, and if
            /// nothing matches the values from the previous lookup remain.
            /// </summary>
            public void Update(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;

                
                foreach (long[,] item in FormMain.Blocks[channel])
                {
                    if (item[0, 0] == Convert.ToInt64(adress))
                    {
                        if ((item[0, 1] <= register) && (register < (item[0, 2] + item[0, 1])))
                        {
                            longvalue = item[1, register - item[0, 1]];
                            stringvalue = Convert.ToString(item[2, register - item[0, 1]]);
                            errorvalue = Convert.ToInt32(item[0, 3]);
                            return;
                        }
                    }
                }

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
                this.adress      = adress;
                this.statusindex = statusindex;
                this.channel     = channel;

                // Channel and address are compared as decimal strings with header cells [0,0] and
                // [0,1]; only the first match is changed, and nothing happens if none matches.
                foreach (string[,] item in FormMain.FormResume)
                {
                    if (item[0,0] == channel.ToString())
                    {
                        if (item[0, 1] == adress.ToString())
                        {
                            // The entry array is changed in place, so the change shows through
                            // FormMain.FormResume itself.
                            item[2, statusindex] = statusvalue;
                            return;
                        }
                    }
                }

            }

            public void Remove(int channel, int adress)
            {
                this.adress      = adress;
                this.channel     = channel;

                foreach (string[,] item in FormMain.FormResume)
                {
                    if (item[0, 0] == channel.ToString())
                    {
                        if (item[0, 1] == adress.ToString())
                        {
                            // Returning straight after the removal means the loop never advances
                            // over the changed collection.
                            FormMain.FormResume.Remove(item);
                            return;
                        }
                    }
                }
            }

            public string StringValue
            {
                get
                {
                    // Returns the status last passed to Update even if no entry matched, and null
                    // before any Update.
                    return statusvalue;
                }
            }

        }
    }
}
