/*
 * Reads cached register values and edits resume rows held in FormMain's shared static collections.
 * Register scans FormMain.Blocks for one channel, picks the block whose address matches and whose
 * register range contains the requested register, then copies that register's number, its text
 * form and the block's error code. Popis writes a status string into, or removes, the FormResume
 * row whose first two header cells match a channel and address. Both stop at the first match; with
 * no match, Register keeps its earlier values and Popis leaves FormResume as it was.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Microsoft.Win32;

namespace Caldelio
{
    public partial class FormFC013 : System.Windows.Forms.Form
    {
        #region Definícia premenných

        /// <summary>
        /// Holds 138 slots, indexes 0 through 137.
        /// </summary>
        public static long[] SCHEDULE = new long[137 + 1];

        //Načítanie registra
        private class Register
        {
            private int channel;
            private int adress;
            private int register;
            private long longvalue;
            private string stringvalue;
            private int errorvalue;

            /// <summary>
            /// With no matching block, the values stay at their defaults of 0, null and 0.
            /// </summary>
            public Register(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                this.channel = channel;

                // Row 0 of each block is a header: cell 0 is the address, cell 1 the first
                // register, cell 2 the register count and cell 3 the error code. Rows 1 and 2 hold
                // values indexed from the first register. For example, a header of address 5,
                // start 100 and count 10 covers registers 100 to 109, and register 103 reads
                // column 3.
                foreach (long[,] Block in FormMain.Blocks[this.channel])
                {
                    if (Block[0, 0] == Convert.ToInt64(adress))
                    {
                        if ((Block[0, 1] <= register) & (register < Block[0, 2] + Block[0, 1]))
                        {
                            this.longvalue = Block[1, register - Block[0, 1]];
                            // The string is the decimal text of the row 2 number, not of row 1.
                            this.stringvalue = Convert.ToString(Block[2, register - Block[0, 1]]);
                            this.errorvalue = Convert.ToInt32(Block[0, 3]);
                            return;
                        }
                    }
                }
            }

            /// <summary>
            /// Unlike the constructor, a lookup with no match keeps the values from the previous
            /// lookup. The channel argument selects the blocks but is not stored.
            /// </summary>
            public void Update(int channel, int adress, int register)
            {

                this.adress = adress;
                this.register = register;

                foreach (long[,] Block in FormMain.Blocks[channel])
                {
                    if (Block[0, 0] == Convert.ToInt64(adress))
                    {
                        if ((Block[0, 1] <= register) & (register < Block[0, 2] + Block[0, 1]))
                        {
                            this.longvalue = Block[1, register - Block[0, 1]];
                            this.stringvalue = Convert.ToString(Block[2, register - Block[0, 1]]);
                            this.errorvalue = Convert.ToInt32(Block[0, 3]);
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

        //popisy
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
            /// Channel and address are compared as text against header cells 0 and 1. The status
            /// goes into row 2 at statusindex, which must lie within the row's width.
            /// </summary>
            public void Update(int channel, int adress, string statusvalue, int statusindex)
            {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                this.channel = channel;

                foreach (string[,] s in FormMain.FormResume)
                {
                    if (s[0, 0] == channel.ToString())
                    {
                        if (s[0, 1] == adress.ToString())
                        {
                            s[2, statusindex] = statusvalue;
                            return;
                        }
                    }
                }
            }

            public void Remove(int channel, int adress)
            {
                this.adress = adress;
                this.channel = channel;

                foreach (string[,] s in FormMain.FormResume)
                {
                    if (s[0, 0] == channel.ToString())
                    {
                        if (s[0, 1] == adress.ToString())
                        {
                            // The method returns right after removing, so the loop does not
                            // continue over the changed collection. Only the first matching row is
                            // removed.
                            FormMain.FormResume.Remove(s);
                            return;
                        }
                    }
                }
            }

            /// <summary>
            /// Returns the status last passed to Update, whether or not a row matched.
            /// </summary>
            public string StringValue
            {
                get
                {
                    return statusvalue;
                }
            }
        }  
        #endregion
    }
}
