/*
 * Looks up register data and edits status tables for a channel and device address on this form.
 * Register scans the blocks that FormMain.Blocks holds for a channel and copies one register's
 * value, a string form and the block's error state into read-only properties. Popis writes a
 * status string into the FormMain.FormResume entry whose first row names the channel and address,
 * or removes that entry. Both classes read and change collections owned by FormMain, so their
 * results depend on what FormMain has put there.
 */
using System;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class FormM500_fw_0106 : Form
    {
        private class Register
        {
            private int channel;
            private int adress;
            private int register;

            /// <summary>
            /// These keep their defaults (0, null and 0) when the constructor finds no matching
            /// block, and callers cannot tell that apart from a real zero value.
            /// </summary>
            private long longvalue;
            private string stringvalue;
            private int errorvalue;

            public Register(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                this.channel = channel;

                foreach (long[,] Block in FormMain.Blocks[this.channel])
                {
                    if (Block[0, 0] == Convert.ToInt64(adress))
                    {
                        // Row 0 of a block holds the address, the first register, Block[0,2] and
                        // the error state. A register matches when first <= register < first +
                        // Block[0,2]. For example, first 100 with Block[0,2] = 10 accepts 100 to
                        // 109, and register 105 reads column 5.
                        if (Block[0, 1] <= register & register < Block[0, 2] + Block[0, 1])
                        {
                            // The column offset is register minus the block's first register. Row
                            // 1 gives the numeric value. Row 2 is a separate row whose number
                            // becomes decimal text; it is not the text of row 1.
                            this.longvalue = Block[1, register - Block[0, 1]];
                            this.stringvalue = Convert.ToString(Block[2, register - Block[0, 1]]);
                            // Convert.ToInt32 throws OverflowException if the stored error state
                            // lies outside the int range.
                            this.errorvalue = Convert.ToInt32(Block[0, 3]);
                            // Only the first block that matches is used, so later blocks with the
                            // same address and an overlapping range are never read.
                            return;
                        }
                    }
                }
            }

            /// <summary>
            /// Re-reads the values using new keys. The channel parameter selects the blocks but is
            /// not stored. When nothing matches, the values from the previous lookup stay
            /// unchanged.
            /// </summary>
            public void Update(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;

                foreach (long[,] Block in FormMain.Blocks[channel])
                {
                    if (Block[0, 0] == Convert.ToInt64(adress))
                    {
                        if (Block[0, 1] <= register & register < Block[0, 2] + Block[0, 1])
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
            /// Matches entries by comparing the decimal text of channel and address with row 0,
            /// columns 0 and 1. The status goes into row 2 of the first matching entry.
            /// </summary>
            public void Update(int channel, int adress, string statusvalue, int statusindex)
            {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                this.channel = channel;

                foreach (string[,] ListIndex in FormMain.FormResume)
                {
                    if (ListIndex[0, 0] == channel.ToString())
                    {
                        if (ListIndex[0, 1] == adress.ToString())
                        {
                            // statusindex must be a valid column of row 2, or
                            // IndexOutOfRangeException is thrown.
                            ListIndex[2, statusindex] = statusvalue;
                            return;
                        }
                    }
                }
            }

            public void Remove(int channel, int adress)
            {
                this.adress = adress;
                this.channel = channel;

                foreach (string[,] ListIndex in FormMain.FormResume)
                {
                    if (ListIndex[0, 0] == channel.ToString())
                    {
                        if (ListIndex[0, 1] == adress.ToString())
                        {
                            // Returning straight after Remove stops the foreach before it moves on
                            // over the changed collection. Only the first matching entry is
                            // removed.
                            FormMain.FormResume.Remove(ListIndex);
                            return;
                        }
                    }
                }
            }

            /// <summary>
            /// Returns the last status passed to Update, even when no entry matched and nothing was
            /// written.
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
