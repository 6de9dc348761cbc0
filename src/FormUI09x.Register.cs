/*
 * Nested helpers of the form read one register out of the per-channel blocks in FormMain.Blocks
 * and edit the status text of device entries in FormMain.FormResume. Register looks up a value
 * when constructed or on Update, then caches the numeric value, its text and the block's error
 * code. Popis writes a status string into, or removes, the FormResume entry for a channel and
 * address. The two classes share state only through FormMain's static collections.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using System.Xml.Serialization;


namespace Caldelio
{
    public partial class FormUI09x : System.Windows.Forms.Form
    {
        /// <summary>
        /// One array shared by every form instance; its 138 slots start at zero.
        /// </summary>
        public static long[] SCHEDULE = new long[138];

        class Register
        {
            private int channel;
            private int adress;              
            private int register;
            private Int64 longvalue;
            private string stringvalue;
            private int errorvalue;

            /// <summary>
            /// Each block keeps a header in row 0 (address, first register, register count, error
            /// code), numbers in row 1 and text in row 2. With first register 100 and count 10,
            /// registers 100 to 109 match, and register 105 reads column 5. If no block matches,
            /// the values stay 0, null and 0.
            /// </summary>
            public Register(int kanal, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                this.channel = kanal;

                foreach (Int64[,] List in FormMain.Blocks[kanal])    //list všech prvků v bloku
                {
                    if (List[0, 0] == Convert.ToInt64(adress))
                    {
                        if (List[0, 1] <= register && register < (List[0, 2] + List[0, 1]))
                        {
                            // The return means the first matching block wins, even if later blocks
                            // also cover this register.
                            longvalue = List[1, (register - List[0, 1])];
                            stringvalue = Convert.ToString(List[2, (register - List[0, 1])]);
                            errorvalue = Convert.ToInt32(List[0, 3]);
                            return;                            
                        }
                    }
                }
            }
            /// <summary>
            /// Same lookup as the constructor, but the stored channel is not changed, and when
            /// nothing matches, the values from the previous lookup stay.
            /// </summary>
            public void Update(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;

                foreach (Int64[,] List in FormMain.Blocks[channel])    //list všech prvků v bloku
                {
                    if (List[0, 0] == Convert.ToInt64(adress))
                    {
                        if (List[0, 1] <= register && register < (List[0, 2] + List[0, 1]))
                        {
                            longvalue = List[1, (register - List[0, 1])];
                            stringvalue = Convert.ToString(List[2, (register - List[0, 1])]);
                            errorvalue = Convert.ToInt32(List[0, 3]);
                            return;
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
            /// Entries are matched by comparing the channel and address as strings with row 0,
            /// columns 0 and 1. Only the first match is changed, and statusindex must fall within
            /// row 2.
            /// </summary>
            public void Update(int kanal, int adress, string statusvalue, int statusindex)
            {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                this.channel = kanal;

                foreach (String[,] List in FormMain.FormResume)    //list všech prvků v bloku
                {
                    if (List[0, 0] == kanal.ToString())
                    {
                        if (List[0, 1] == adress.ToString())
                        {
                            List[2, statusindex] = statusvalue; break;
                        }
                    }
                }
            }

            /// <summary>
            /// Stopping right after the removal keeps the loop from going on over the changed
            /// collection.
            /// </summary>
            public void Remove(int kanal, int adress)
            {
                this.adress = adress;
                this.channel = kanal;

                foreach (String[,] List in FormMain.FormResume)    //list všech prvků v bloku
                {
                    if (List[0, 0] == kanal.ToString())
                    {
                        if (List[0, 1] == adress.ToString())
                        {
                            FormMain.FormResume.Remove(List); break;
                        }
                    }
                }
            }

            /// <summary>
            /// Returns the last status passed to Update, not the text currently held in FormResume.
            /// </summary>
            public string StringValue
            {
                get { return statusvalue; }
            }
        }
    }
}
