/*
 * Looks up and updates per-channel device data kept in shared collections on FormMain. Register
 * reads one register from FormMain.Blocks, where each block is a 2D long array. Row 0 of a block
 * holds the address, first register, register count and an error code. Row 1 holds numeric values,
 * and row 2 holds values returned as strings. Popis writes or removes status text in the
 * string-array entries of FormMain.FormResume, matching them by channel and address compared as
 * text.
 */
using System;
using System.Windows.Forms;


namespace Caldelio
{

    public partial class FormUI_fw_0138 : System.Windows.Forms.Form
    {
        public static long[] SCHEDULE = new long[138];

        class Register
        {
            private int channel;
            private int adress;
            private int register;
            private long longvalue;
            private string stringvalue;
            private int errorvalue;

            /// <summary>
            /// Picks the first block on the channel whose address matches and whose range covers
            /// the register. For example, a block starting at 10 with count 5 covers registers 10
            /// to 14, so register 12 reads column 2. If no block matches, the values keep their
            /// defaults of 0, null and 0.
            /// </summary>
            public Register(int kanal, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                channel = kanal;
                foreach (long[,] i in FormMain.Blocks[channel])
                {
                    if (i[0, 0] == Convert.ToInt64(adress))
                    {
                        if ((i[0, 1] <= register) & (register < (i[0, 2] + i[0, 1])))
                        {
                            longvalue = i[1, (register - i[0, 1])];
                            stringvalue = Convert.ToString(i[2, register - i[0, 1]]);
                            // The error code belongs to the whole block, not to one register.
                            errorvalue = Convert.ToInt32(i[0, 3]);
                            break;
                        }
                    }
                }
            }

            /// <summary>
            /// Runs the same lookup as the constructor but leaves the stored channel unchanged. If
            /// nothing matches, the values from the previous lookup stay.
            /// </summary>
            public void Update(int kanal, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                foreach (long[,] i in FormMain.Blocks[kanal])
                {
                    if (i[0, 0] == Convert.ToInt64(adress))
                    {
                        if ((i[0, 1] <= register) & (register < (i[0, 2] + i[0, 1])))
                        {
                            longvalue = i[1, (register - i[0, 1])];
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
        class Popis
        {
            private int channel;
            private int adress;
            private string statusvalue;
            private int statusindex;

            public Popis()
            {
            }

            /// <summary>
            /// Writes the status text into row 2, at column statusindex, of the first FormResume
            /// entry matching the channel and address. With no match, FormResume is left unchanged,
            /// though the status is still stored here.
            /// </summary>
            public void Update(int kanal, int adress, string statusvalue, int statusindex)
            {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                channel = kanal;
                foreach (string[,] i in FormMain.FormResume)
                {
                    if (i[0, 0] == kanal.ToString())
                    {
                        if (i[0, 1] == adress.ToString())
                        {
                            i[2, statusindex] = statusvalue;
                            break;
                        }
                    }
                }
            }

            public void Remove(int kanal, int adress)
            {
                this.adress = adress;
                channel = kanal;
                foreach (string[,] i in FormMain.FormResume)
                {
                    if (i[0, 0] == kanal.ToString())
                    {
                        if (i[0, 1] == adress.ToString())
                        {
                            // The break right after the removal ends the loop before the
                            // enumerator moves on from the changed collection.
                            FormMain.FormResume.Remove(i);
                            break;
                        }
                    }
                }
            }

            /// <summary>
            /// Returns the text from the last Update call, not a value read back from FormResume.
            /// </summary>
            public string StringValue
            {
                get { return statusvalue; }
            }
        }
    }
}
