/*
 * Register finds one register's value in the per-channel blocks held in Caldelio.FormMain.Blocks
 * and keeps its numeric value, its text form and the block's error code. Popis edits or deletes
 * entries in the shared Caldelio.FormMain.FormResume collection, matching the channel and address
 * as strings. Both scan these shared collections in order and act only on the first match.
 */
using System;
namespace ModulesComunication
{
    class Register
    {
        int channel,adress,register;
        long longvalue;
        string stringvalue;
        int errorvalue;
        public Register(int channel, int adress, int register)
        {
            this.adress = adress;
            this.register = register;
            this.channel = channel;
            // Row 0 of each block holds the address, the first register, the register count and
            // the error code; rows 1 and 2 are indexed by the register's offset from that first
            // register.
            foreach (long[,] i in Caldelio.FormMain.Blocks[channel])
            {
                if (i[0, 0] == Convert.ToInt64(adress))
                {
                    // For a block that starts at 100 with count 10, registers 100 to 109 match,
                    // and register 105 reads column 5.
                    if (i[0, 1] <= register & register < i[0, 2] + i[0, 1])
                    {
                        longvalue = i[1, register - i[0, 1]];
                        stringvalue = Convert.ToString(i[2, register - i[0, 1]]);
                        errorvalue = Convert.ToInt32(i[0, 3]);
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// Uses the same lookup as the constructor, but when no block matches, the earlier values
        /// are kept; the constructor leaves them at 0, null and 0.
        /// </summary>
        public void Update(int channel, int adress, int register)
        {
            this.adress = adress;
            this.register = register;
            foreach (long[,] i in Caldelio.FormMain.Blocks[channel])
            {
                if (i[0, 0] == Convert.ToInt64(adress))
                {
                    if (i[0, 1] <= register & register < i[0, 2] + i[0, 1])
                    {
                        longvalue = i[1, register - i[0, 1]];
                        stringvalue = Convert.ToString(i[2, register - i[0, 1]]);
                        errorvalue = Convert.ToInt32(i[0, 3]);
                        return;
                    }
                }
            }
        }
        public long LongValue { get { return longvalue; } }
        public string StringValue { get { return stringvalue; } }
        public int ErrorValue { get { return errorvalue; } }
    }
    class Popis
    {
        int channel, adress,statusindex;
        string statusvalue;
        public Popis() { }
        public void Update(int channel, int adress, string statusvalue, int statusindex)
        {
            this.statusvalue = statusvalue;
            this.adress = adress;
            this.statusindex = statusindex;
            this.channel = channel;
            foreach (string[,] i in Caldelio.FormMain.FormResume)
            {
                if (i[0, 0] == Convert.ToString(channel))
                {
                    if (i[0, 1] == Convert.ToString(adress))
                    {
                        // statusindex chooses the column written in row 2 of the matched entry.
                        i[2, statusindex] = statusvalue;
                        return;
                    }
                }
            }
        }
        public void Remove(int channel, int adress)
        {
            this.adress = adress;
            this.channel = channel;
            foreach (string[,] i in Caldelio.FormMain.FormResume)
            {
                if (i[0, 0] == Convert.ToString(channel))
                {
                    if (i[0, 1] == Convert.ToString(adress))
                    {
                        // Returning straight after Remove ends the loop, so it never goes on over
                        // the changed collection.
                        Caldelio.FormMain.FormResume.Remove(i);
                        return;
                    }
                }
            }
        }
        public string StringValue { get { return statusvalue; } }
    }
}
