/*
 * Looks up register readings and edits status text for the form, both kept in tables on FormMain.
 * Register scans the Int64 blocks of one channel, where row 0 of each block holds address, first
 * register, register count and error code, and copies the value, its text form and the block's
 * error code. Popis finds the string table in FormMain.FormResume whose row 0 names a channel and
 * address as decimal text, then writes one status cell or removes that table. Each search stops at
 * the first match.
 */
using System;
using System.Windows.Forms;


namespace Caldelio
{
	public partial class FormUIxxx_fw_0206 : System.Windows.Forms.Form
	{
        /// <summary>
        /// Static, so it is shared by every form instance, and it is created with 138 zero entries.
        /// </summary>
        public static Int64[] SCHEDULE = new Int64[138];
#region Prace se strukturami
        private class Register
        {
            private Int32 channel;
            private Int32 adress;
            private Int32 register;
            private Int64 longvalue;
            private string stringvalue;
            private Int32 errorvalue;
            
            /// <summary>
            /// When no block matches, the fields keep their defaults: LongValue is 0, StringValue
            /// is null and ErrorValue is 0.
            /// </summary>
            public Register(Int32 kanal, Int32 adress, Int32 register)
            {
                this.adress = adress;
                this.register = register;
                this.channel = kanal;
                foreach (Int64[,] s in FormMain.Blocks[channel])//pres vsechny bloky kanalu
                {
                    if (s[0, 0] == Convert.ToInt64(adress))// pokud se rovna adresa bloku
                    {
                        if (s[0, 1] <= (register) & (register) < s[0, 2] + s[0, 1])//a hledany register je ve tomto bloku
                        {

                            // Row 1 holds values and row 2 their text source, indexed from the
                            // block start: with start 100 and count 10, register 104 reads column
                            // 4. The bound does not accept start + count itself (110 here).
                            longvalue = s[1, (register - s[0, 1])];
                            stringvalue = Convert.ToString(s[2, (register - s[0, 1])]);
                            errorvalue = Convert.ToInt32(s[0, 3]);
                            return;//vystup je nalezeny blok
                        }
                    }
                }
                
            }
            /// <summary>
            /// Runs the same search as the constructor but does not store the channel. When nothing
            /// matches, the previous reading stays in place instead of being cleared.
            /// </summary>
            public void Update(Int32 kanal, Int32 adress, Int32 register)
            {
                this.adress = adress;
                this.register = register;
                foreach (Int64[,] s in FormMain.Blocks[kanal])//pres vsechny bloky kanalu
                {
                    if (s[0, 0] == Convert.ToInt64(adress))// pokud se rovna adresa bloku
                    {
                        if (s[0, 1] <= (register) & (register) < s[0, 2] + s[0, 1])//a hledany register je ve tomto bloku
                        {

                            longvalue = s[1, (register - s[0, 1])];
                            stringvalue = Convert.ToString(s[2, (register - s[0, 1])]);
                            errorvalue = Convert.ToInt32(s[0, 3]);
                            return;//vystup je nalezeny blok
                        }
                    }
                }
            }

            public Int64 LongValue
            {
                get { return longvalue; }
            }
            public string StringValue
            {
                get { return stringvalue; }
            }
            public Int32 ErrorValue
            {
                get { return errorvalue; }
            }

        }
        private class Popis
        {
            
            private Int32 channel;
            private Int32 adress;
            private string statusvalue;
            private Int32 statusindex;

            public Popis()
            {

            }

            /// <summary>
            /// Writes statusvalue into row 2 at column statusindex, so a statusindex of 3 changes
            /// cell [2,3]. If no table matches, FormResume is left as it is, but the fields are
            /// still overwritten.
            /// </summary>
            public void Update(Int32 kanal, Int32 adress, string statusvalue, Int32 statusindex)
            {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                this.channel = kanal;
                foreach (string[,] s in FormMain.FormResume)
                {
                    if (s[0, 0] == kanal.ToString())
                    {
                        if (s[0, 1] == adress.ToString())
                        {
                            s[2, statusindex] = statusvalue;
                            return;
                        }
                    }
                }
            }
            /// <summary>
            /// Removes only the first table whose channel and address both match.
            /// </summary>
            public void Remove(Int32 kanal, Int32 adress)
            {

                this.adress = adress;
                this.channel = kanal;
                foreach (string[,] s in FormMain.FormResume)
                {
                    if (s[0, 0] == kanal.ToString())
                    {
                        if (s[0, 1] == adress.ToString())
                        {
                            // The return right after the removal leaves the loop, so the changed
                            // collection is not enumerated any further.
                            FormMain.FormResume.Remove(s);
                            return;
                        }
                    }
                }
            }

            /// <summary>
            /// Returns the text passed to the last Update call. Remove does not clear it.
            /// </summary>
            public string StringValue
            {
                get { return statusvalue; }
            }
        }

#endregion
	}
}
