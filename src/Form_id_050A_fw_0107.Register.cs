/*
 * Reads and edits FormMain's shared tables. Register searches the given channel's blocks for one
 * whose header matches an address and whose range covers a register. It then copies that
 * register's value from row 1, the row 2 value as text, and the block's error state. Popis finds a
 * FormResume entry by channel and address, both compared as decimal text, and either writes a
 * status string into its row 2 or removes the entry. Both classes stop at the first match. When
 * nothing matches, Register keeps its earlier values and Popis leaves FormResume unchanged.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

namespace Caldelio
{	
	public partial class Form_id_050A_fw_0107 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Static, so shared by every instance of the form; its 138 entries start at zero.
        /// </summary>
        public static long[] SCHEDULE = new long[138];

        class Register
        {
            int channel;
            int adress;
            int register;
            long longvalue;
            string stringvalue;
            int errorvalue;

            /// <summary>
            /// Blocks are scanned in order, and a matching address alone does not end the scan, so
            /// a later block with the same address can still supply the register. If no block
            /// covers the register, LongValue and ErrorValue stay 0 and StringValue stays null.
            /// </summary>
            public Register(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                this.channel = channel;

                //DOHLEDAT ADRESU v Poli, jeho HODNOTU a by REFERENCI NA ADRESU
                foreach (long[,] RowArray in FormMain.Blocks[this.channel])
                {
                    if (RowArray[0, 0] == Convert.ToInt64(adress))
                    {
                        // Row 0 is the block header: [0,0] address, [0,1] first register, [0,3]
                        // error state. Accepted registers run from [0,1] to [0,1]+[0,2] exclusive,
                        // e.g. first 100 and [0,2] 10 accept 100..109, giving columns 0..9.
                        if (RowArray[0, 1] <= register & register < RowArray[0, 2] + RowArray[0, 1])
                        {
                            // Both data rows use the same column offset, and the error state is
                            // shared by every register of the block.
                            longvalue = RowArray[1, register - RowArray[0, 1]];
                            stringvalue = Convert.ToString(RowArray[2, register - RowArray[0, 1]]);
                            errorvalue = Convert.ToInt32(RowArray[0, 3]);
                            return;
                        }
                    }
                }
            }

            /// <summary>
            /// Repeats the constructor's lookup on an existing instance, searching the channel
            /// passed in; on no match, the previous values are kept.
            /// </summary>
            public void Update(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;

                //DOHLEDAT ADRESU v Poli, jeho HODNOTU a by REFERENCI NA ADRESU
                foreach (long[,] RowArray in FormMain.Blocks[channel])
                {
                    if (RowArray[0, 0] == Convert.ToInt64(adress))
                    {
                        if (RowArray[0, 1] <= register & register < RowArray[0, 2] + RowArray[0, 1])
                        {
                            longvalue = RowArray[1, register - RowArray[0, 1]];
                            stringvalue = Convert.ToString(RowArray[2, register - RowArray[0, 1]]);
                            errorvalue = Convert.ToInt32(RowArray[0, 3]);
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
        class Popis
        {
            int channel;
            int adress;
            string statusvalue;
            int statusindex;


            public Popis()
            {
            }
            /// <summary>
            /// The arguments are stored first, so StringValue reflects this call even when no entry
            /// matches. The entry's array is changed in place, and a statusindex outside its
            /// columns throws IndexOutOfRangeException.
            /// </summary>
            public void Update(int channel, int adress, string statusvalue, int statusindex)
            {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                this.channel = channel;

                //DOHLEDAT ADRESU v Poli, jeho HODNOTU a by REFERENCI NA ADRESU
                foreach (string[,] RowArray in FormMain.FormResume)
                {
                    if (RowArray[0, 0] == channel.ToString())
                    {
                        if (RowArray[0, 1] == adress.ToString())
                        {
                            RowArray[2, statusindex] = statusvalue;
                            return;
                        }
                    }
                }
            }
            public void Remove(int channel, int adress)
            {
                this.adress = adress;
                this.channel = channel;

                //DOHLEDAT ADRESU v Poli, jeho HODNOTU a by REFERENCI NA ADRESU
                foreach (string[,] RowArray in FormMain.FormResume)
                {
                    if (RowArray[0, 0] == channel.ToString())
                    {
                        if (RowArray[0, 1] == adress.ToString())
                        {
                            // Only the first matching entry is removed, and returning at once
                            // keeps the foreach from continuing over the changed collection.
                            FormMain.FormResume.Remove(RowArray);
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
    }
}
