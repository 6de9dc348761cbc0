/*
 * Nested helper classes read and write per-module data kept in FormMain's shared collections.
 * Register finds a module's block in FormMain.Blocks[channel] by address and copies one register's
 * numeric value, text value and the block's error code. Popis writes or removes entries in
 * FormMain.FormResume, matching channel and address as decimal strings. Both act only on the first
 * matching entry, and a failed lookup leaves the earlier field values as they were.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Resources;
namespace Caldelio
{
    /// <summary>
    /// Summary description for Form_id_F05F_fw_0210.
    /// </summary>
    public partial class Form_id_F05F_fw_0210 : System.Windows.Forms.Form
    {
         /// <summary>
         /// Static, so every instance of the form shares this one array of 138 longs, which start
         /// at zero.
         /// </summary>
         public static long[] SCHEDULE = new long[138];

        #region Private class
        /// <summary>
        /// Contain values from real modules data map.
        /// Use for updating GUI items.
        /// </summary>
        class Register
        {
            private int channel;
            private int adress;
            private int register;
            private Int64 longvalue;
            private String stringvalue;
            private int errorvalue;
            public Register(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                this.channel = channel;
                // Each block is read as row 0 = [address, first register, register count, error
                // code], row 1 = numeric values and row 2 = values turned to text, with one column
                // per register.
                foreach (Int64[,] i in FormMain.Blocks[this.channel])
                {
                    if (i[0, 0] == Convert.ToInt64(adress))
                    {
                        // The block covers registers first through first+count-1. For example,
                        // with first 100 and count 10, register 105 reads column 5 and register
                        // 110 falls outside the block.
                        if (i[0, 1] <= register & register < i[0, 2] + i[0, 1])
                        {
                            this.longvalue = i[1, register - i[0, 1]];
                            this.stringvalue = Convert.ToString(i[2, register - i[0, 1]]);
                            this.errorvalue = Convert.ToInt32(i[0, 3]);
                            // Stops at the first matching block. If none matches, the fields keep
                            // their defaults: 0, null and 0.
                            break;
                        }

                    }
                }

            }
            ///<summary>
            /// Use for update values by parameters input
            ///</summary>
            /// <param name="channel">Channel index</param>
            /// <param name="adress">Module address</param>
            /// <param name="register">Values adress of module</param>
            public void Update(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                // The lookup uses the channel argument, but the stored channel field is not
                // changed here.
                foreach (Int64[,] i in FormMain.Blocks[channel])
                {
                    if (i[0, 0] == Convert.ToInt64(adress))
                    {
                        if (i[0, 1] <= register & register < i[0, 2] + i[0, 1])
                        {

                            this.longvalue = i[1, register - i[0, 1]];
                            this.stringvalue = Convert.ToString(i[2, register - i[0, 1]]);
                            this.errorvalue = Convert.ToInt32(i[0, 3]);
                            // If no block matches, the values from the previous lookup are kept.
                            break;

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
            public String StringValue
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
        /// <summary>
        /// Contain value from module desciption map.
        /// </summary>
        class Popis
        {
            private int channel;
            private int adress;
            private String statusvalue;
            private int statusindex; 
            

           public Popis()
            {

            }
           /// <summary>
           /// Use for update data in resume fomr description map
           /// </summary>
           /// <param name="channel">Channel Index</param>
           /// <param name="adress">Module adress</param>
           /// <param name="statusvalue">New description value</param>
           /// <param name="statusindex">Resume Form description Index</param>
           public void Update(int channel, int adress, String statusvalue,int statusindex)
            {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                this.channel = channel;
                foreach (String[,] i in FormMain.FormResume)
                {
                    if (i[0, 0] == channel.ToString())
                    {
                        if (i[0, 1] == adress.ToString())
                        {
                            i[2, statusindex] = statusvalue;
                            break;
                        }
                    }
                }
            }
            /// <summary>
            /// Use for description Remove
            /// </summary>
            /// <param name="channel">Channel Index</param>
            /// <param name="adress">Module Adress</param>
            public void Remove(int channel, int adress)
            {
                this.adress = adress;
                this.channel = channel;
                foreach (String[,] i in FormMain.FormResume)
                {
                    if (i[0, 0] == channel.ToString())
                    {
                        if (i[0, 1] == adress.ToString())
                        {
                            FormMain.FormResume.Remove(i);
                            // Leaving the loop right after the removal keeps the foreach from
                            // advancing over a collection that has just changed.
                            break;
                        }
                    }
                }
                
           }
            public String StringValue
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
