/*
 * Reads values for one device register out of shared blocks kept by FormMain, and edits per-device
 * status text in FormMain's resume list. Register scans one channel's blocks for a block whose
 * header matches the address and whose register span covers the requested register. It then copies
 * that cell's value, its second-row value as text, and the block's error code. Popis finds the
 * resume entry whose first row names a channel and address, and either writes status text into its
 * third row or removes the whole entry.
 */
namespace Caldelio
{
    using System;
    using System.Windows.Forms;
    using ESG.Graphs.Implementation;

    public partial class FormFCR013_fw_0104 : Form
    {        
        /// <summary>
        /// A shared table of 138 longs, all zero until written elsewhere.
        /// </summary>
        public static long[] SCHEDULE = new long[138];


        /// <summary>
        /// Holds a copy of one register's value taken at construction or at the last Update;
        /// nothing refreshes it automatically.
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
                this.register = register;
                this.channel = channel;
                // If no block matches, the fields keep their defaults: zero value, null string and
                // zero error.
                foreach(long[,] prvek in FormMain.Blocks[this.channel])
                {
                    if (prvek[0, 0] == System.Convert.ToInt64(adress))
                    {
                        // Row 0 of a block holds the address, first register, count and error
                        // code. The check accepts registers from the first register up to, but not
                        // including, first plus count.
                        if (prvek[0, 1] <= register & register < prvek[0, 2] + prvek[0, 1])
                        {
                            // The column is the offset from the block's first register; with first
                            // register 100 and count 10, register 107 reads column 7.
                            longvalue = prvek[1, register - prvek[0, 1]];
                            stringvalue = System.Convert.ToString(prvek[2, register - prvek[0, 1]]);
                            errorvalue = System.Convert.ToInt32(prvek[0, 3]);
                            // Stops at the first matching block, so a later overlapping block is
                            // never read.
                            return;
                        }
                    }
    
                }
            }

            /// <summary>
            /// Runs the same lookup as the constructor on the given channel; when nothing matches,
            /// the previous values stay in place.
            /// </summary>
            public void Update(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                foreach (long[,] prvek in FormMain.Blocks[channel])
                {
                    if (prvek[0, 0] == System.Convert.ToInt64(adress))
                    {
                        if (prvek[0, 1] <= register & register < prvek[0, 2] + prvek[0, 1])
                        {
                            longvalue = prvek[1, register - prvek[0, 1]];
                            stringvalue = System.Convert.ToString(prvek[2, register - prvek[0, 1]]);
                            errorvalue = System.Convert.ToInt32(prvek[0, 3]);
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
                // Channel and address are compared as their decimal strings against row 0, columns
                // 0 and 1.
                foreach (string[,] prvek in FormMain.FormResume)
                {
                    if (prvek[0, 0] == channel.ToString())
                    {
                        if (prvek[0, 1] == adress.ToString())
                        {
                            
                            // statusindex must be a valid column of row 2, otherwise the array
                            // access throws.
                            prvek[2, statusindex] = statusvalue;
                            return;
                        }
                    }

                }
            }

            public void Remove(int channel, int adress)
            {
                this.adress = adress;
                this.channel = channel;
                foreach (string[,] prvek in FormMain.FormResume)
                {
                    if (prvek[0, 0] == channel.ToString())
                    {
                        if (prvek[0, 1] == adress.ToString())
                        {

                            // Returning right after the removal keeps the foreach from going on
                            // over the collection it has just changed.
                            FormMain.FormResume.Remove(prvek);
                            return;
                        }
                    }

                }
            }

            /// <summary>
            /// Returns the text passed to the last Update, even if no entry matched.
            /// </summary>
            public string StringValue
            {
                get { return statusvalue; }
            }

        }
    }
}
