/*
 * Reads register values and writes display status through shared tables on FormMain. Register
 * scans the channel's blocks in FormMain.Blocks for the block that has the given device address
 * and contains the register, then caches that register's numeric value, its text and the block's
 * error code. Popis finds a FormMain.FormResume table by channel and address, compared as strings
 * in the header cells, and either sets one status cell or removes the whole table. Each lookup is
 * linear and stops at the first match.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class FormUC200_fw_0200 : Form
    {
        /// <summary>
        /// Static, so all instances of the form share one 138-entry array.
        /// </summary>
        public static long[] SCHEDULE = new long[138];
        private class Register
        {
            int channel;
            int adress;
            int register;
            long longvalue;
            string stringvalue;
            int errorvalue;


            /// <summary>
            /// If no block matches the address and register range, the fields keep their defaults:
            /// 0, null and 0.
            /// </summary>
            public Register(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                this.channel = channel;
                foreach (long[,] block in FormMain.Blocks[this.channel])
                {

                    if (block[0, 0] == Convert.ToInt64(adress))
                    {
                        // Block header holds address [0,0], first register [0,1], span [0,2] and
                        // error code [0,3]. The upper bound is exclusive, so first=10, span=5
                        // accepts registers 10 to 14, read at columns 0 to 4.
                        if (block[0, 1] <= register & register < block[0, 2] + block[0, 1])
                        {
                            // Row 1 holds numeric values and row 2 their text, indexed by offset
                            // from the first register; first=10 and register=12 read column 2.
                            longvalue = block[1, register - block[0, 1]];
                            stringvalue = Convert.ToString(block[2, register - block[0, 1]]);
                            // The error code comes from the block header, so every register in one
                            // block reports the same error.
                            errorvalue = Convert.ToInt32(block[0, 3]);
                            return;
                        }                
                    }
                }
            }


            /// <summary>
            /// Repeats the constructor's lookup but leaves the stored channel unchanged. When
            /// nothing matches, the values from the previous lookup stay.
            /// </summary>
            public void Update(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                foreach (long[,] block in FormMain.Blocks[channel])
                {

                    if (block[0, 0] == Convert.ToInt64(adress))
                    {
                        if (block[0, 1] <= register & register < block[0, 2] + block[0, 1])
                        {
                            longvalue = block[1, register - block[0, 1]];
                            stringvalue = Convert.ToString(block[2, register - block[0, 1]]);
                            errorvalue = Convert.ToInt32(block[0, 3]);
                            return;
                        }
                    }
                }
            }
            public long LongValue
            {
                get { return (longvalue); }
            }
            public string StringValue
            {
                get { return (stringvalue); }
            }
            public int ErrorValue
            {
                get { return (errorvalue); }
            }
        }
    
        private class Popis
        {
            int channel;
            int adress;
            string statusvalue;
            int statusindex;
            public Popis() { }
            public void Update(int channel, int adress, string statusvalue, int statusindex)
            {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                this.channel = channel;
                // Row 0 holds the channel in column 0 and the address in column 1. The status is
                // written to row 2 at statusindex, and only the first matching table is changed.
                foreach (string[,] display in FormMain.FormResume)
                {
                    if (display[0, 0] == channel.ToString())
                    {
                        if (display[0, 1] == adress.ToString())
                        {
                            display[2, statusindex] = statusvalue;
                            return;
                        }
                    }
                }
            }
            public void Remove(int channel, int adress)
            {
                this.adress = adress;
                this.channel = channel;
                foreach (string[,] display in FormMain.FormResume)
                {
                    if (display[0, 0] == channel.ToString())
                    {
                        if (display[0, 1] == adress.ToString())
                        {
                            // The return right after removal ends the foreach before it advances
                            // over the changed list.
                            FormMain.FormResume.Remove(display);
                            return;
                        }
                    }
                }
            }
            /// <summary>
            /// Returns the last status passed to Update, even if no table matched.
            /// </summary>
            public string StringValue
            {
                get { return (statusvalue); }
            }
        }
    }
}
