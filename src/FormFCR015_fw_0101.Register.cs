/*
 * Reads values from the register blocks stored per channel in FormMain.Blocks and edits the string
 * tables in FormMain.FormResume. A Register finds the block whose address matches and whose
 * register range holds the requested register, then copies that slot's number, text and the
 * block's error code. A Popis writes one status string into, or removes, the FormResume table
 * whose channel and address match.
 */
using ESG.Graphs.Implementation.Base;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Caldelio {
    public partial class FormFCR015_fw_0101 : Form{
       
        /// <summary>
        /// One static array of 138 entries, shared by every instance of the form.
        /// </summary>
        public static long[] SCHEDULE = new long[138];
       
        class Register {
            private int channel;
            private int adress;
            private int register;
            private long longvalue;
            private string stringvalue;
            private int errorvalue;

            /// <summary>
            /// Each block holds the address in [0,0], the first register in [0,1], the register
            /// count in [0,2] and the error code in [0,3]. With first register 100 and count 10,
            /// registers 100 to 109 match, and register 105 reads column 5. If no block matches,
            /// the value stays 0, the text stays null and the error stays 0.
            /// </summary>
            public Register(int channel,int adress, int register) {
                this.adress = adress;
                this.register = register;
                this.channel = channel;
                foreach (long[,] l in FormMain.Blocks[this.channel]) {
                    if (l[0, 0] == Convert.ToInt64(adress)) {
                        if (l[0, 1] <= register && register < l[0, 2] + l[0, 1]) {
                            longvalue = l[1, register - l[0, 1]];
                            stringvalue = Convert.ToString(l[2, register - l[0, 1]]);
                            errorvalue = Convert.ToInt32(l[0, 3]);
                            break;
                        }
                    }
                }
            }
            /// <summary>
            /// Looks the register up again in the given channel, using the same match as the
            /// constructor, but does not store that channel; if nothing matches, the previous
            /// values are kept.
            /// </summary>
            public void Update(int channel, int adress, int register) {
                this.adress = adress;
                this.register = register;
                foreach (long[,] l in FormMain.Blocks[channel]) {
                    if (l[0, 0] == Convert.ToInt64(adress)) {
                        if (l[0, 1] <= register && register < l[0, 2] + l[0, 1]) {
                            longvalue = l[1, register - l[0, 1]];
                            stringvalue = Convert.ToString(l[2, register - l[0, 1]]);
                            errorvalue = Convert.ToInt32(l[0, 3]);
                            break;
                        }
                    }
                }
            }
          
            public long LongValue { get { return longvalue; } }
            public string StringValue { get { return stringvalue; } }
            public int ErrorValue { get { return errorvalue; } }
        }
		
        class Popis {
            private int channel;
            private int adress;
            private string statusvalue;
            private int statusindex;

            public Popis() {
            }
            /// <summary>
            /// Tables are matched by comparing the channel and address, as text, with [0,0] and
            /// [0,1]. The status goes into row 2 at statusindex of the first match only.
            /// </summary>
            public void Update(int channel, int adress, string statusvalue, int statusindex) {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                this.channel = channel;
                foreach (string[,] s in FormMain.FormResume) {
                    if (s[0, 0] == channel.ToString()) {
                        if (s[0, 1] == adress.ToString()) {
                            s[2, statusindex] = statusvalue;
                            break;
                        }
                    }
                }
            }
            /// <summary>
            /// Removes only the first table whose channel and address match; the loop stops at once
            /// after the removal.
            /// </summary>
            public void Remove(int channel, int adress) {
                this.adress = adress;
                this.channel = channel;
                foreach (string[,] s in FormMain.FormResume) {
                    if (s[0, 0] == channel.ToString()) {
                        if (s[0, 1] == adress.ToString()) {
                            FormMain.FormResume.Remove(s);
                            break;
                        }
                    }
                }
            }
            public string StringValue { get { return statusvalue; } }
        }
       
	   
    }
}
