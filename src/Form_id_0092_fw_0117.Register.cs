/*
 * Looks up register values in the per-channel blocks held by FormMain.Blocks, and edits or removes
 * status rows in FormMain.FormResume, through two classes nested in the form. Register finds the
 * block whose address matches and whose register range covers the requested register, then keeps
 * that register's value, its string form and the block's error code. Popis finds the first summary
 * row keyed by channel and address and changes it in place. The two classes do not call each other
 * and share state only through FormMain's collections.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;


namespace Caldelio
{
    public partial class Form_id_0092_fw_0117 : Form
    {
        /// <summary>
        /// Holds a copy of one register read from a block, where row 0 of the block's array gives
        /// the address, the first register, the count and the error code, row 1 holds the values
        /// and row 2 holds the data turned into strings. If no block matches, the fields keep their
        /// defaults of 0, null and 0.
        /// </summary>
        private class Register
        {
            private int channel;
            private int adress;
            private int register;

            public Register(int kanal, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                channel = kanal;
                // The first block whose address and range both match is used, so a later block
                // that covers the same register is never read.
                foreach (long[,] row in FormMain.Blocks[channel])
                {
                    if (row[0, 0] == System.Convert.ToInt64(adress))
                    {
                        // Upper bound start + count is excluded, so a register one past the
                        // block (offset row[0, 2]) does not pass.
                        if (row[0, 1] <= register && register < row[0, 2] + row[0, 1])
                        {
                            // The column is the offset from the block's first register: with start
                            // 100 and count 10, register 105 reads column 5.
                            longvalue = row[1, register - row[0, 1]];
                            stringvalue = System.Convert.ToString(row[2, register - row[0, 1]]);
                            errorvalue = System.Convert.ToInt32(row[0, 3]);
                            return;
                        }
                    }
                }
            }

            /// <summary>
            /// This repeats the constructor's lookup but leaves the channel field unchanged. When
            /// nothing matches it returns without touching the values, so the results from the
            /// previous lookup stay in place.
            /// </summary>
            public void Update(int kanal, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                foreach (long[,] row in FormMain.Blocks[kanal])
                {
                    if (row[0, 0] == System.Convert.ToInt64(adress))
                    {
                        if (row[0, 1] <= register && register < row[0, 2] + row[0, 1])
                        {
                            longvalue = row[1, register - row[0, 1]];
                            stringvalue = System.Convert.ToString(row[2, register - row[0, 1]]);
                            errorvalue = System.Convert.ToInt32(row[0, 3]);
                            return;
                        }
                    }
                }
            }

            public Int64 LongValue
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

            private long longvalue;
            private string stringvalue;
            private int errorvalue;

        }

        /// <summary>
        /// Edits the shared FormMain.FormResume rows. The first row whose first two cells match the
        /// channel and the address, written as decimal strings, is the one changed.
        /// </summary>
        private class Popis
        {
            private int channel;
            private int adress;
            private string statusvalue;
            private int statusindex;
            public Popis()
            {

            }

            public void Update(int kanal, int adress, string statusvalue, int statusindex)
            {

                // Set values for variables
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                this.channel = kanal;
                foreach (string[,] row in FormMain.FormResume)
                {
                    if (row[0, 0] == kanal.ToString())
                    {
                        if (row[0, 1] == adress.ToString())
                        {
                            // Writes into the matched row array directly, so the change is visible
                            // to everything that holds FormMain.FormResume.
                            row[2, statusindex]= statusvalue;
                            break;
                        }
                    }
                }
            }

            public void Remove(int kanal, int adress)
            {

                // Set values for variables
                this.adress = adress;
                this.channel = kanal;
                foreach (string[,] row in FormMain.FormResume)
                {
                    if (row[0, 0] == kanal.ToString())
                    {
                        if (row[0, 1] == adress.ToString())
                        {
                            // The break ends the loop right after the collection is changed, so
                            // the enumeration does not go on over the modified collection. Only
                            // the first matching row is removed.
                            FormMain.FormResume.Remove(row);
                            break;
                        }
                    }
                }

            }

            /// <summary>
            /// Returns the status value last passed to Update. It is null until Update has been
            /// called.
            /// </summary>
            public string StringValue
            {
                get
                {

                    return statusvalue;
                }
            }
    }

    /// <summary>
    /// A static array shared by all instances of the form, with all 138 entries starting at zero.
    /// </summary>
    public static Int64[] SCHEDULE = new Int64[138];

        
    }
}
