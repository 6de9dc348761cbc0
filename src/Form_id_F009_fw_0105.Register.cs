/*
 * Reads register values from FormMain's per-channel data blocks and edits the device status table
 * FormMain.FormResume. Register finds one register by channel, address and register number, then
 * keeps its numeric value, its string form and its block's error code. Update repeats that lookup
 * on an existing object. Popis writes one status string into the table entry for a channel and
 * address, or removes that entry.
 */
using System;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class Form_id_F009_fw_0105 : System.Windows.Forms.Form
    {
        /// <summary>
        /// 
        /// простой класс для работы с регистрами
        /// 
        /// </summary>
        private class Register
        {
            int channel;                                         //канал
            int adress;                                          //адрес
            int register;                                        //регистр
            /// <summary>
            /// These keep whatever the last successful lookup found; when no block matches they
            /// stay as they were, which is 0, null and 0 right after construction.
            /// </summary>
            long longvalue;                                      //значение в числовом формате
            string stringvalue;                                  //значение в "строковом" формате
            int errorvalue;                                      //код ошибки
            public Register(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                this.channel = channel;
                // Each block's row 0 is a header: address, first register, register count and
                // error code. Blocks are checked in order, and the first one whose address matches
                // and whose range covers the register is used.
                foreach (long[,] block in FormMain.Blocks[this.channel])
                {
                    if (block[0, 0] == Convert.ToInt64(adress))
                    {
                        // Accepts first register up to first plus the header count, that end
                        // excluded. With first 100 and count 10, registers 100 to 109 match, at
                        // indexes 0 to 9.
                        if (block[0, 1] <= register & register < block[0, 2] + block[0, 1])
                        {
                            // The column is the register minus the first register. With first 100,
                            // register 103 reads column 3, from row 1 for the number and row 2 for
                            // the text.
                            longvalue = block[1, register - block[0, 1]];
                            stringvalue = Convert.ToString(block[2, register - block[0, 1]]);
                            // The error code comes from the header, so every register in one block
                            // reports the same code.
                            errorvalue = Convert.ToInt32(block[0, 3]);
                            return;
                        }
                    }
                }
            }
            /// <summary>
            /// Runs the same search as the constructor, against the blocks of the channel passed
            /// in.
            /// </summary>
            public void Update(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                foreach (long[,] block in FormMain.Blocks[channel])
                {
                    if (block[0, 0] == Convert.ToInt64(adress))
                    {
                        if (block[0, 1] <= register & register < block[0, 2] + block[0, 1])
                        {
                            longvalue = block[1, register - block[0, 1]];
                            stringvalue = Convert.ToString(block[2, register - block[0, 1]]);
                            errorvalue = Convert.ToInt32(block[0, 3]);
                            return;
                        }
                    }
                }
            }
            public long LongValue
            {
                get
                {
                    return (longvalue);
                }
            }
            public string StringValue
            {
                get
                {
                    return (stringvalue);
                }
            }
            public int ErrorValue
            {
                get
                {
                    return (errorvalue);
                }
            }
        }
        /// <summary>
        /// 
        /// простой класс для хранения строки состояния устройства
        /// 
        /// </summary>
        private class Popis
        {
            int channel;                                        //канал
            int adress;                                         //адрес
            string statusvalue;                                 //значение в "строковом" формате
            int statusindex;                                    //индекс строки
            public Popis()
            {
            }
            public void Update(int channel, int adress, string statusvalue, int statusindex)
            {
                // The fields are set before the search, so StringValue returns the given text even
                // when no table entry matches.
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                this.channel = channel;
                // Entries are matched by comparing header text with the decimal form of the
                // channel and address. A statusindex outside row 2's bounds throws
                // IndexOutOfRangeException.
                foreach (string[,] desc in FormMain.FormResume)
                {
                    if (desc[0, 0] == channel.ToString())
                    {
                        if (desc[0, 1] == adress.ToString())
                        {
                            desc[2, statusindex] = statusvalue;
                            return;
                        }
                    }
                }
            }
            public void Remove(int channel, int adress)
            {
                this.adress = adress;
                this.channel = channel;
                foreach (string[,] desc in FormMain.FormResume)
                {
                    if (desc[0, 0] == channel.ToString())
                    {
                        if (desc[0, 1] == adress.ToString())
                        {
                            // Returning right after the removal keeps the loop from going on over
                            // the collection it has just changed.
                            FormMain.FormResume.Remove(desc);
                            return;
                        }
                    }
                }
            }
            public string StringValue
            {
                get
                {
                    return (statusvalue);
                }
            }
        }
    }
}
