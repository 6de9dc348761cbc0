/*
 * Two nested helpers of Form312 read and change tables shared through FormMain. Register finds a
 * register by channel, device address and register number in FormMain.Blocks, and caches its
 * numeric value, its text form and the error code of its block. Popis finds an entry in
 * FormMain.FormResume by channel and address, then either writes a status string into it or
 * removes it. Each lookup scans the list in order and acts only on the first match.
 */
using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.Graphs.Implementation;

namespace Caldelio
{
    #region TRIDY PRO REGISTRY A POPIS PRO GENEROVANI HTML SOUBORU
    //***************************************
    public partial class Form312 : System.Windows.Forms.Form
    {
        //*****************************
        private class Register
        {
            #region PROMENNE
            //*****************************
            private int channel;
            /// <summary>
            /// Address and register are stored as passed in, even when no block matches them.
            /// </summary>
            private int adress;
            private int register;
            private long longvalue;
            private string stringvalue;
            private int errorvalue;
            //***************************************
            /// Vytvorení objektu Register
            public Register(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                this.channel = channel;
                // The list for this channel is chosen by indexing Blocks with the channel. When no
                // block matches, the value fields keep their defaults: 0, null and 0.
                foreach (long[,] xBlok in FormMain.Blocks[this.channel])
                {
                    if (xBlok[0, 0] == Convert.ToInt64(adress))
                    {
                        //*****************************
                        if (xBlok[0, 1] <= register & register < xBlok[0, 2] + xBlok[0, 1])
                        {
                            // Block layout used here: row 0 holds the header (address, first
                            // register, span, error code), row 1 the numeric values, row 2 the
                            // text values. A register is taken when first <= register < first +
                            // span, and its column is register - first: first 100 and register 103
                            // give column 3.
                            longvalue = xBlok[1, register - xBlok[0, 1]];
                            stringvalue = Convert.ToString(xBlok[2, register - xBlok[0, 1]]);
                            // The error code comes from the block header, so every register in one
                            // block reports the same error value.
                            errorvalue = Convert.ToInt32(xBlok[0, 3]);
                            // Returning here means only the first block that matches is used, even
                            // if a later block with the same address also covers this register.
                            return;
                        }
                    }
                }
            }
            //***************************************
            /// Update Registru v pøípadì zmìny regist
            public void Update(int channel, int adress, int register)
            {
                // When no block matches, the value fields keep the results of the last successful
                // lookup, so the properties can return old data.
                this.adress = adress;
                this.register = register;
                foreach (long[,] xBlok in FormMain.Blocks[channel])
                {
                    if (xBlok[0, 0] == Convert.ToInt64(adress))
                    {
                        if (xBlok[0, 1] <= register & register < xBlok[0, 2] + xBlok[0, 1])
                        {
                            longvalue = xBlok[1, register - xBlok[0, 1]];
                            stringvalue = Convert.ToString(xBlok[2, register - xBlok[0, 1]]);
                            errorvalue = Convert.ToInt32(xBlok[0, 3]);
                            return;
                        }
                    }
                }
            }
            //*****************************
            #region PROPERTIES
            //*****************************
            /// Readonly property LongValue
            public long LongValue
            {
                // The properties only return cached values. New data appears only after the
                // constructor or Update runs again.
                get { return longvalue; }
            }
            //*****************************
            /// Readonly property StringValue
            public string StringValue
            {
                get { return stringvalue; }
            }
            //*****************************
            /// Readonly property ErrorValue
            public int ErrorValue
            {
                get { return errorvalue; }
            }
            #endregion
            //***************************************
            #endregion
        }
        #region popis
        //*********
        private class Popis
        {
            //*****************************
            private int channel;
            /// <summary>
            /// These fields record the arguments of the last call. Of them, only statusvalue is
            /// read back, through StringValue.
            /// </summary>
            private int adress;
            private string statusvalue;
            private int statusindex;
            //***************************************
            /// Vytvorení objektu Popis
            public Popis()
            {
            }
            //***************************************
            /// Update Popisu v pøípadì zmìny IO stavu
            public void Update(int channel, int adress, string statusvalue, int statusindex)
            {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                this.channel = channel;
                // An entry matches when cell [0,0] holds the channel and cell [0,1] holds the
                // address, both as decimal strings. The comparison is exact string equality, so
                // channel 7 matches "7" but not "07".
                foreach (string[,] xPopis in FormMain.FormResume)
                {
                    if (xPopis[0, 0] == channel.ToString())
                    {
                        if (xPopis[0, 1] == adress.ToString())
                        {
                            // The status is written into row 2 of the shared array at statusindex,
                            // so every holder of FormResume sees the change. Nothing is stored
                            // when no entry matches.
                            xPopis[2, statusindex] = statusvalue;
                            return;
                        }
                    }
                }
            }
            //***************************************
            /// Update Popisu v pøípadì zmìny pøipojení
            public void Remove(int channel, int adress)
            {
                this.adress = adress;
                this.channel = channel;
                foreach (string[,] xPopis in FormMain.FormResume)
                {
                    if (xPopis[0, 0] == channel.ToString())
                    {
                        if (xPopis[0, 1] == adress.ToString())
                        {                         
                            // Only the first matching entry is removed. Returning right after the
                            // removal keeps the foreach from moving on over the changed
                            // collection.
                            FormMain.FormResume.Remove(xPopis);
                            return;
                        }
                    }
                }
            }
            //*****************************
            /// Readonly property StringValue
            public string StringValue
            {
                // This returns the last status passed to Update, even if that call found no
                // matching entry.
                get { return statusvalue; }
            }
        }
        #endregion
    }
    #endregion TRIDY PRO REGISTRY A POPIS PRO GENEROVANI HTML SOUBORU
}
