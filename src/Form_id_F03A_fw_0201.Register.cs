/*
 * Nested helpers of the form read and write tables shared through static members of FormMain,
 * beside a form-wide static array of 138 long values. Register picks, from one channel's block
 * list in FormMain.Blocks, the block whose header names the address and whose range covers the
 * register, and keeps that register's number, its text form and the block's error code. Popis
 * writes a status text into the FormMain.FormResume entry keyed by channel and address strings, or
 * removes that entry.
 */
using System;
using System.Windows.Forms;


namespace Caldelio
{
    /// <summary>
    /// Form pro displej typu FW_0201
    /// </summary>
    public partial class Form_id_F03A_fw_0201 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Casove registry
        /// </summary>
        public static long[] SCHEDULE = new long[138];

        /// <summary>
        /// Holds a snapshot of one register: the values are copied at lookup, so later changes in
        /// FormMain.Blocks show only after Update.
        /// </summary>
        private class Register{
            
            private int channel, adress, register;
            private long longvalue;
            private string stringvalue;
            private int errorvalue;
            public Register(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                this.channel = channel;
                // Takes the first block on this channel whose row 0 matches the address and whose
                // range from item[0, 1] to item[0, 1] + item[0, 2], exclusive, holds the register.
                // If none matches, the values stay 0, null and 0.
                foreach (long[,] item in FormMain.Blocks[this.channel])
                {
                    if (item[0, 0] == Convert.ToInt64(adress))
                    {
                        // For a header with item[0, 1] = 100 and item[0, 2] = 10, registers 100 to
                        // 109 match, and register 105 reads column 5 of rows 1 and 2.
                        if ((item[0, 1] <= register) & (register < item[0, 2] + item[0, 1]))
                        {
                            this.longvalue = item[1, register - item[0, 1]];
                            this.stringvalue = Convert.ToString(item[2, register - item[0, 1]]);
                            // Convert.ToInt32 throws OverflowException when the block's error code
                            // is outside the int range.
                            this.errorvalue= Convert.ToInt32(item[0, 3]);
                        
                            break;
                        }
                    }
                }
            }
            /// <summary>
            /// Unlike the constructor, this leaves the channel field unchanged, and when no block
            /// matches, the previous values are kept rather than reset.
            /// </summary>
            public void Update(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                foreach(long[,] item in FormMain.Blocks[channel]){
                    if (item[0,0]== Convert.ToInt64(adress)){
                        if ((item[0, 1] <= register) & (register < item[0, 2] + item[0, 1])){
                            this.longvalue = item[1, register - item[0, 1]];
                            this.stringvalue = Convert.ToString(item[2, register - item[0, 1]]);
                            this.errorvalue = Convert.ToInt32(item[0, 3]);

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
        /// <summary>
        /// Keeps only the last arguments it was given, while the table entries it changes live in
        /// FormMain.FormResume.
        /// </summary>
        private class Popis{
             private int channel, adress,statusindex;
            private string statusvalue;
            public Popis()
            {
            }
            /// <summary>
            /// Aktualizuje lokální data
            /// </summary>
            /// <param name="channel">channel položky</param>
            /// <param name="adress">adresa položky</param>
            /// <param name="statusvalue">text položky</param>
            /// <param name="statusindex">index položky</param>
            public void Update(int channel, int adress, string statusvalue, int statusindex)
            {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                this.channel = channel;
                foreach(string[,] item in FormMain.FormResume)
                {
                    // Matching is by string, so the entry's header cells must hold the channel and
                    // address in the same decimal form that ToString produces.
                    if (item[0, 0] == channel.ToString())
                    {
                        if (item[0, 1] == adress.ToString())
                        {
                            // Row 2 holds the status texts, and a statusindex outside its columns
                            // throws IndexOutOfRangeException.
                            item[2, statusindex]=statusvalue;
                            break;
                        }
                    }
                }
            }
            public void Remove(int channel, int adress)
            {
                this.adress = adress;
                this.channel = channel;
                foreach (string[,] item in FormMain.FormResume)
                {
                    if (item[0, 0] == channel.ToString())
                    {
                        if (item[0, 1] == adress.ToString())
                        {
                            // The loop ends right after the removal, so the enumeration does not
                            // go on over the changed collection.
                            FormMain.FormResume.Remove(item);
                            break;
                        }
                    }
                }
            }
            /// <summary>
            /// Returns the text last passed to Update, not a value read back from
            /// FormMain.FormResume.
            /// </summary>
            public string StringValue
            {
                get { return statusvalue; }
            }
        }

    }

}
