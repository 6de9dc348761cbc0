/*
 * Reads single register values from the per-channel blocks in FormMain.Blocks, and edits or
 * removes status tables in FormMain.FormResume. Register looks for a block whose cell [0,0] equals
 * the address and whose register range covers the requested register. It then copies that
 * register's numeric value, its text form and the block's error code. Popis finds the first
 * FormResume table whose first two header cells match the channel and address, and either writes a
 * status into it or removes it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class FormUI_fw_0204 : Form
    {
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
            /// If no block matches, the fields keep their defaults: 0 for the number and error, and
            /// null for the string.
            /// </summary>
            public Register(int kanal, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                this.channel = kanal;

                foreach (long[,] a in FormMain.Blocks[channel])
                {
                    if (a[0, 0] == Convert.ToInt64(adress))
                    {
                        // The upper bound is exclusive, so a[0, 2] is the number of registers in
                        // the block. For example, with start 100 and a[0, 2] of 10, registers
                        // 100 to 109 map to columns 0 to 9.
                        if ((a[0, 1] <= register) && (register < (a[0, 2] + a[0, 1])))
                        {
                            // The column is the register's offset from the block start in a[0,1].
                            // For example, register 105 in a block starting at 100 reads column 5.
                            // Row 1 holds the number, row 2 is converted to text, and a[0,3] is
                            // one error code for the whole block.
                            longvalue = a[1, register - a[0, 1]];
                            stringvalue = Convert.ToString(a[2, register - a[0, 1]]);
                            errorvalue = Convert.ToInt32(a[0, 3]);
                            return;
                        }
                    }
                }
            }
            /// <summary>
            /// Runs the same lookup as the constructor but never stores the channel. If nothing
            /// matches, the values from the previous lookup stay in place.
            /// </summary>
            public void Update(int kanal, int adress, int register)
            {
                this.adress = adress;
                this.register = register;

                foreach (long[,] a in FormMain.Blocks[kanal])
                {
                    if (a[0, 0] == Convert.ToInt64(adress))
                    {
                        if ((a[0, 1] <= register) && (register < (a[0, 2] + a[0, 1])))
                        {
                            longvalue = a[1, register - a[0, 1]];
                            stringvalue = Convert.ToString(a[2, register - a[0, 1]]);
                            errorvalue = Convert.ToInt32(a[0, 3]);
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
            private int channel;
            private int adress;
            private string statusvalue;
            private int statusindex;

            public Popis()
            {

            }

            /// <summary>
            /// Matching compares the header cells with the decimal strings of the channel and
            /// address. The status is written into row 2 at statusindex of the first match only.
            /// With no match, only this object's cached fields change.
            /// </summary>
            public void Update(int kanal, int adress, String statusvalue, int statusindex)
            {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                this.channel = kanal;

                foreach (string[,] a in FormMain.FormResume)
                {
                    if (a[0, 0] == kanal.ToString())
                    {
                        if (a[0, 1] == adress.ToString())
                        {
                            a[2, statusindex] = statusvalue;
                            return;
                        }
                    }
                }
            }

            public void Remove(int kanal, int adress)
            {
                this.adress = adress;
                this.channel = kanal;

                foreach (string[,] a in FormMain.FormResume)
                {
                    if (a[0, 0] == kanal.ToString())
                    {
                        if (a[0, 1] == adress.ToString())
                        {
                            // Returning right after the removal ends the loop, so enumeration does
                            // not continue over the changed collection.
                            FormMain.FormResume.Remove(a);
                            return;
                        }
                    }
                }
            }

            /// <summary>
            /// Returns the status last passed to Update, not the table's current content. It is
            /// null until Update is called.
            /// </summary>
            public string StringValue
            {
                get
                {
                    return statusvalue;
                }
            }
        }
    }
}
