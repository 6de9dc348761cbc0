/*
 * Reads cached register values from per-channel block tables in FormMain.Blocks, and writes or
 * removes per-device status text in FormMain.FormResume. Register searches the blocks for a given
 * channel and keeps the value, its text form and the block's error code. Popis finds the
 * FormResume entry whose first row matches the channel and address as strings, then edits it or
 * removes it.
 */
using System;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class Form_id_F060_fw_0210 : Form
    {
        /// <summary>
        /// Static, so every instance of the form shares these 138 entries. All are zero until
        /// written.
        /// </summary>
        public static long[] SCHEDULE = new long[138];

        private class Register
        {
            private int channel;
            private int adress;
            private int register;

            private long longvalue;
            private string stringvalue;

            private int errorvalue;
                
            /// <summary>
            /// Each block's row 0 holds the address [0,0], the first register [0,1], the register
            /// count [0,2] and an error code [0,3]. Row 1 holds the values. With a first register
            /// of 100 and a count of 10, registers 100 to 109 match, and register 105 reads column
            /// 5. If no block matches, the fields stay 0, null and 0.
            /// </summary>
            public Register(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                this.channel = channel;
                
                foreach (long[,] Bl in FormMain.Blocks[this.channel])
                {
                    if (Bl[0,0] == Convert.ToInt64(adress))
                    {
                        if(Bl[0,1] <= register & register < (Bl[0,2]+Bl[0,1]))
                        {
                            longvalue = Bl[1,register - Bl[0,1]];
                            // Row 2 is converted to text, so StringValue is a number in text form.
                            stringvalue = Convert.ToString(Bl[2, register - Bl[0, 1]]);
                   
                            errorvalue = Convert.ToInt32(Bl[0, 3]);
                            break;
                        }
                    }
                }
            }

            /// <summary>
            /// Repeats the constructor's lookup but does not store the channel. If nothing matches,
            /// the values from the last successful lookup are kept.
            /// </summary>
            public void Update(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                foreach (long[,] Bl in FormMain.Blocks[channel])
                {
                    if (Bl[0,0] == Convert.ToInt64(adress))
                    {
                        if(Bl[0,1] <= register & register < (Bl[0,2]+Bl[0,1]))
                        {
                            longvalue = Bl[1, register - Bl[0, 1]];
                            stringvalue = Convert.ToString(Bl[2, register - Bl[0, 1]]);
                            
                            errorvalue = Convert.ToInt32(Bl[0, 3]);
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
            private int channel;
            private int adress;
            private string statusvalue;

            private int statusindex;
            
            public Popis()
            {
            }

            /// <summary>
            /// Writes statusvalue into column statusindex of row 2 in the first matching entry
            /// only. An index outside row 2 throws IndexOutOfRangeException.
            /// </summary>
            public void Update(int channel, int adress, string statusvalue, int statusindex)
            {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                this.channel = channel;
                
                foreach (string[,] str in FormMain.FormResume)
                {
                    if (str[0,0] == System.Convert.ToString(channel))
                    {
                        if (str[0, 1] == System.Convert.ToString(adress))
                        {
                            str[2, statusindex] = statusvalue;
                            break;
                        }
                    }
                }
            }

            public void Remove(int channel, int adress)
            {
                this.adress = adress;
                this.channel = channel;
                foreach (string[,] str in FormMain.FormResume)
                {
                    if (str[0,0] == System.Convert.ToString(channel))
                    {
                        if (str[0,1] == System.Convert.ToString(adress))
                        {
                            // Leaving the loop right after removing means the changed collection
                            // is not enumerated any further.
                            FormMain.FormResume.Remove(str);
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
    }
}
