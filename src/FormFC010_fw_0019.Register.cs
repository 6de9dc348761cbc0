/*
 * Two nested helpers read and write tables kept on FormMain. Register searches the block list of
 * one channel for a block whose address matches and whose register range contains the requested
 * register, then caches that column's numeric value, its string form and the block's error code.
 * Popis finds the string table in FormMain.FormResume whose first row names the given channel and
 * address, and either writes a status string into it or removes it.
 */
using System;
using System.Windows.Forms;
using System.Security.Cryptography;

namespace Caldelio
{
	public partial class FormFC010_fw_0019 : Form
    {
        /// <summary>
        /// Static, so every instance of the form shares one 138-entry array, each entry starting at
        /// zero.
        /// </summary>
        public static long[] SCHEDULE = new long[138];
       

        /// <summary>
        /// If no block matches, the cached values keep their defaults: zero, null and zero.
        /// </summary>
        class Register
        {
            int channel;
            int adress;
            int register;

            long longvalue;
            string stringvalue;
            int errorvalue;

            /// <summary>
            /// The first matching block wins; later blocks with the same address are not checked.
            /// </summary>
            public Register(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                this.channel = channel;

                foreach (long[,] foo in FormMain.Blocks[this.channel])
                {                  
                    if (foo[0, 0] == Convert.ToInt64(adress))
                    {
                        // Block layout: row 0 holds the address, first register, span and error
                        // code; rows 1 and 2 hold values, one column per register. Upper bound is
                        // first + span exclusive.
                        if (foo[0, 1] <= register && register < foo[0, 2] + foo[0, 1] )
                        {
                            
                            // With a first register of 100 and a span of 10, register 105 reads
                            // column 5, while register 110 fails the range check.
                            longvalue = foo[1, register - foo[0, 1]];
                            stringvalue = Convert.ToString(foo[2, register - foo[0, 1]]);
                            errorvalue = Convert.ToInt32(foo[0, 3]);
                            return;
                        }
                    }
                }
            }

            /// <summary>
            /// Unlike the constructor, this does not store the channel, and on no match the values
            /// cached earlier are kept.
            /// </summary>
            public void Update(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                                
                foreach (long[,] foo in FormMain.Blocks[channel])
                {
                    if (foo[0, 0] == Convert.ToInt64(adress))
                    {
                        if (foo[0, 1] <= register && register < foo[0, 2] + foo[0, 1])
                        {
                            longvalue = foo[1, register - foo[0, 1]];
                            stringvalue = Convert.ToString(foo[2, register - foo[0, 1]]);
                            errorvalue = Convert.ToInt32(foo[0, 3]);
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
            /// Matching compares the channel and address as text, and only the first matching table
            /// gets the status in row 2 at statusindex.
            /// </summary>
            public void Update(int channel, int adress, string statusvalue, int statusindex)
            {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                this.channel = channel;

                foreach (string[,] foo in FormMain.FormResume)
                {
                    if(foo[ 0,0 ] == channel.ToString())
                    {
                        if(foo[0,1 ]== adress.ToString())
                        {                          
                            foo[2, statusindex] = statusvalue;
                            return;
                        }
                    }
                }
            }

            public void Remove(int channel, int adress)
            {
               
                this.adress = adress;
                this.channel = channel;
                
                foreach (string[,] foo in FormMain.FormResume)
                {
                    if (foo[0, 0] == channel.ToString())
                    {
                        if (foo[0, 1] == adress.ToString())
                        {
                            // Returning straight after Remove stops the loop from going on over a
                            // collection that has just changed.
                            FormMain.FormResume.Remove( foo);
                            return;
                        }
                    }
                }
            }

            /// <summary>
            /// Returns the last status given to Update, even if no table matched it.
            /// </summary>
            public string StringValue
            {
                get { return statusvalue; }
            }

        }
    }
}
