/*
 * Register and Popis read and edit data held in FormMain's shared stores. Register scans
 * FormMain.Blocks for one channel and copies out a register's number, its text form and the
 * block's error code. Popis finds the FormMain.FormResume entry keyed by channel and address as
 * text, then writes one status cell into it or removes the whole entry.
 */
using System;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class Form_id_8102_fw_0106: System.Windows.Forms.Form
    {
        // Třídy pro info přidávané do políček
        private class Register {
            private int channel;
            private int adress;
            private int register;
            private long longvalue;
            private string stringvalue;
            private int errorvalue;
            
            /// <summary>
            /// Reads the register's value, text and error state from the first block in this
            /// channel whose [0,0] equals the address and whose range [0,1] to [0,1]+[0,2]-1 holds
            /// the register. If no block matches, the value stays 0, the text null and the error 0.
            /// </summary>
            public Register(int channel, int adress, int register) {
                this.adress = adress;
                this.register = register;
                this.channel = channel;
                foreach (long[,] field in FormMain.Blocks[this.channel]) {
                    if (field[0, 0] == Convert.ToInt64(adress)) {
                        // A block covers [0,1] registers onward, [0,2] of them. With [0,1]=100 and
                        // [0,2]=4, registers 100 to 103 match and 104 does not.
                        if (field[0, 1]<=register && register<field[0, 2]+field[0, 1]) {
                            // Columns count from the block's first register, so register 102 in
                            // that example reads column 2 of rows 1 and 2.
                            longvalue = field[1, register - field[0, 1]];
                            stringvalue = Convert.ToString(field[2, register - field[0, 1]]);
                            // The error code sits in header column 3, so it is shared by every
                            // register in the block.
                            errorvalue = Convert.ToInt32(field[0, 3]);
                            return;
                        }                            
                    }
                }
            }

            /// <summary>
            /// Repeats the constructor's lookup on the given channel. If no block matches, the
            /// value, text and error from the last successful read stay as they were.
            /// </summary>
            public void Update(int channel, int adress, int register) {
                this.adress = adress;
                this.register = register;
                
                foreach (long[,] field in FormMain.Blocks[channel]) {
                    if (field[0, 0] == Convert.ToInt64(adress)) {
                        if (field[0, 1]<=register && register<field[0, 2]+field[0, 1]) {
                            longvalue = field[1, register - field[0, 1]];
                            stringvalue = Convert.ToString(field[2, register - field[0, 1]]);
                            errorvalue = Convert.ToInt32(field[0, 3]);
                            return;
                        }                            
                    }
                }
            }
            
            public long LongValue {
                get { return this.longvalue; }
            }
            
            public string StringValue {
                get { return this.stringvalue; }
            }
                
            public int ErrorValue {
                get { return this.errorvalue; }
            }
            
        }

        /// <summary>
        /// Holds the last status text given, and edits or removes entries in FormMain.FormResume.
        /// </summary>
        private class Popis {
            private int channel;
            private int adress;
            private string statusvalue;
            private int statusindex;
             
            public Popis() {
            }

            public void Update(int channel, int adress, string statusvalue, int statusindex) {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                this.channel = channel;
                
                foreach (string[,] line in FormMain.FormResume) {
                    // Channel and address are compared as decimal text with string equality. For
                    // example, channel 3 matches only an entry whose [0,0] is "3".
                    if (line[0,0] == channel.ToString()) {
                        if (line[0,1] == adress.ToString()) {
                        	// Only the first matching entry gets the status, in row 2 at column
                        	// statusindex. If no entry matches, only the fields change.
                        	line[2, statusindex] = statusvalue;
                            return;
                        }
                    }
                }
            }
            
            public void Remove(int channel, int adress) {
                this.adress = adress;
                this.channel = channel;
                
                foreach (string[,] line in FormMain.FormResume) {
                    if (line[0,0] == channel.ToString()) {
                        if (line[0,1] == adress.ToString()) {
                            // The loop ends right after Remove, so the changed collection is not
                            // enumerated any further.
                            FormMain.FormResume.Remove(line);
                            return;
                        }
                    }
                }
            } 
                           
            /// <summary>
            /// Returns the text from the last Update call, whether or not an entry matched.
            /// </summary>
            public string StringValue {
                get { return this.statusvalue; }
            }
        
        }
    }
}
