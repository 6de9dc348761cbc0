/*
 * Reads cached register values and edits status tables, working directly on collections held by
 * FormMain. Register searches FormMain.Blocks for a channel to find the first block whose header
 * matches the device address and whose range covers the requested register. From that block it
 * copies the numeric value, a second value as text, and the block's error code. Popis finds an
 * entry in FormMain.FormResume by channel and address text, then either writes a status string
 * into one column or removes the entry. Neither class keeps its own copy of these collections;
 * changes land in the shared arrays.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;


namespace Caldelio
{ 
    public partial class FormUC200_fw_11002 : Form
    {
        /// <summary>
        /// pole kde sa ukladaju hodnoty schedulov pokial nie sa posla do formy
        /// </summary>
        public static long[] SCHEDULE = new long[138];

        /// <summary>
        /// Holds the values of one register, taken from the first block that matches both the
        /// address and the register range.
        /// </summary>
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
                this.register=register;
                this.channel=channel;
               
                // Stops at the first match. If no block matches, the values stay at their defaults
                // of 0, null and 0.
                foreach(long[,] i in FormMain.Blocks[this.channel])
                {
                    
                    if (i[0, 0] == Convert.ToInt64(adress))
                    {
                        // A block covers registers from its start [0,1] up to start plus [0,2],
                        // that end excluded. For example, start 100 with [0,2] of 10 accepts 100
                        // to 109, read from columns 0 to 9.
                        if (i[0, 1] <= register & register < i[0, 2] + i[0, 1])
                        {
                            // Row 1 holds the numeric value and row 2 the value read as text. The
                            // error code in header cell [0,3] applies to every register in the
                            // block.
                            longvalue = i[1, register - i[0, 1]];
                            stringvalue = Convert.ToString(i[2, register - i[0, 1]]);
                            errorvalue = Convert.ToInt32(i[0, 3]);
                            break;                            
                        }
                        
                    }
                   
                }
            }

            public void Update(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
              
                // When nothing matches, the values from the previous lookup remain.
                foreach (long[,] i in FormMain.Blocks[channel])
                {
                   
                    if (i[0, 0] == Convert.ToInt64(adress))
                    {
                        if (i[0, 1] <= register & register < i[0, 2] + i[0, 1])
                        {
                            longvalue = i[1, register - i[0, 1]];
                            stringvalue = Convert.ToString(i[2, register - i[0, 1]]);
                            errorvalue = Convert.ToInt32(i[0, 3]);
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

            public void Update(int channel, int adress, string statusvalue, int statusindex)
            {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex =statusindex;
                this.channel = channel;

                // Matching compares text, so channel 2 and address 15 match header cells "2" and
                // "15". Only the first matching entry is touched.
                foreach (string[,] i in FormMain.FormResume)
                {
                    if (i[0, 0] == channel.ToString())
                    {
                        if (i[0, 1] == adress.ToString())
                        {
                            // Writes into row 2 of the shared array in place, so anyone else
                            // holding this array sees the new status.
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
                            // Returning right after the removal ends the enumeration at once.
                            FormMain.FormResume.Remove(i);
                            return;
                        }
                    }
                }
            }

            /// <summary>
            /// Returns the last status passed to Update, or null before Update has been called.
            /// </summary>
            public string StringValue
            {
                get { return statusvalue; }
            }

        }

    }

}
