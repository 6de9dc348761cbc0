/*
 * Reads and writes entries in tables held statically by FormMain. Register looks up one register's
 * numeric value, its text form and its block's error code in FormMain.Blocks for a channel and
 * address. Popis writes a status string into the FormResume entry for a channel and address, or
 * removes that entry. Both scan their table in order and act on the first match only.
 */
using System;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class FormFC091 : Form
    {        
        private class Register
        {
            private int channel;
            private int adress;
            private int register;

            private Int64 longvalue;
            private string stringvalue;
            private Int32 errorvalue;

            public Register(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                this.channel = channel;
                // Row 0 of each block holds the address, the first register, the register count
                // and the error code. Rows 1 and 2 hold the per-register values. If no block
                // matches, the fields keep their defaults of 0, null and 0.
                foreach (Int64[,] i in FormMain.Blocks[this.channel])
                {
                    if (i[0, 0] == Convert.ToInt64(adress))
                    {
                        // The register must lie in [first, first + count). For example, first 100
                        // with count 10 accepts registers 100 to 109, and register 105 reads
                        // column 5.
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

            /// <summary>
            /// Runs the same lookup as the constructor. When nothing matches, the values from the
            /// previous lookup stay in place.
            /// </summary>
            public void Update(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                foreach (Int64[,] i in FormMain.Blocks[channel])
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
            private int channel;
            private int adress;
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
                // Entries are matched by comparing the text in row 0 with the decimal strings of
                // the channel and the address.
                foreach (string[,] i in FormMain.FormResume)
                {
                    if(i[0,0] == channel.ToString())
                    {
                        if (i[0, 1] == adress.ToString())
                        {
                            // statusindex selects a column of row 2, so it must lie within that
                            // entry's width.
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
                            // Returning right after the removal ends the foreach, so enumeration
                            // never continues over the changed collection.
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
        /// <summary>
        /// The field is static, so a single array of 138 zeros is shared by every instance of the
        /// form.
        /// </summary>
        public static long[] SCHEDULE = new long[138];
    }
}
