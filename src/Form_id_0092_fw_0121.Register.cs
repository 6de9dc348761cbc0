/*
 * Two nested helpers work on collections shared through FormMain. Register finds one value in
 * FormMain.Blocks for a channel. Each block is a two-dimensional Int64 array: row 0 holds the
 * address, the first register, the register count and the value read as the error value, and rows
 * 1 and 2 hold per-register values. Popis finds the FormMain.FormResume entry whose channel and
 * address match, as strings, and then writes a status string into it or removes it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;

namespace Caldelio
{
    public partial class Form_id_0092_fw_0121 : Form
    {
        /// <summary>
        /// Static, so every instance of the form shares it; all 138 entries start at zero.
        /// </summary>
        public static Int64[] SCHEDULE = new Int64[138];

        #region Class Register
        /// <summary>
        /// Reads values once when constructed and again on each Update call. If no block matches,
        /// the fields keep what they held before, which after construction is 0, null and 0.
        /// </summary>
        class Register
        {
            int channel;
            int adress;
            int register;
            Int64 longvalue;
            string stringvalue;
            int errorvalue;

            public Register(int kanal, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                channel = kanal;
                foreach (Int64[,] blockadr in FormMain.Blocks[channel])
                {
                    if (blockadr[0, 0] == Convert.ToInt64(adress))
                    {
                        // Accepts first <= register < first + count. For example, with first 100
                        // and count 10, registers 100 to 109 pass and 110 fails, and register 105
                        // reads column 5 of rows 1 and 2. The non-short-circuit & evaluates both
                        // comparisons, which has no side effects here.
                        if (blockadr[0, 1] <= register & register < (blockadr[0, 2] + blockadr[0, 1]))
                        {
                            longvalue = blockadr[1, register - blockadr[0, 1]];
                            // Row 2 is Int64 too, so StringValue is always the decimal text of a
                            // number.
                            stringvalue = Convert.ToString(blockadr[2, register - blockadr[0, 1]]);
                            errorvalue = Convert.ToInt32(blockadr[0, 3]);
                            // Stops at the first matching block, so a later block that covers the
                            // same register is never read.
                            break;
                        }
                    }
                }
            }

            //*******************************************************************************
            //
            //  Obnovení registru
            //
            //*******************************************************************************

            public void Update(int kanal, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                // Unlike the constructor, this method leaves the stored channel unchanged,
                // although it searches the channel passed in.
                foreach (Int64[,] blockadr in FormMain.Blocks[kanal])
                {
                    if (blockadr[0, 0] == Convert.ToInt64(adress))
                    {
                        if (blockadr[0, 1] <= register & register < (blockadr[0, 2] + blockadr[0, 1]))
                        {
                            longvalue = blockadr[1, register - blockadr[0, 1]];
                            stringvalue = Convert.ToString(blockadr[2, register - blockadr[0, 1]]);
                            errorvalue = Convert.ToInt32(blockadr[0, 3]);
                            break;
                        }
                    }
                }
            }

            //*******************************************************************************
            //
            //  Vlastnosti a Metody třídy Register
            //
            //*******************************************************************************

            // Property pro čtení hodnoty registru.
            public Int64 LongValue
            {
                get
                {
                    return longvalue;
                }
            }

            // Property pro čtení hodnoty registru.
            public string StringValue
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
        #endregion

        #region Class Popis
        /// <summary>
        /// The constructor does no lookup. StringValue returns the status passed to the last Update
        /// call, even when no entry matched.
        /// </summary>
        class Popis
        {
            int channel;
            int adress;
            string statusvalue;
            int statusindex;

            public Popis() { }

            //**********************************************************************************
            //
            //    Update Popisku ve Formu Resume
            //
            //**********************************************************************************

            public void Update(int kanal, int adress, string statusvalue, int statusindex)
            {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                channel = kanal;
                // Entries are arrays, so writing into newarray changes the shared entry in place.
                // A statusindex outside row 2's bounds throws IndexOutOfRangeException.
                foreach (string[,] newarray in FormMain.FormResume)
                {
                    if (newarray[0, 0] == kanal.ToString())
                    {
                        if (newarray[0, 1] == adress.ToString())
                        {
                            // Only the first entry matching both channel and address is updated.
                            newarray[2, statusindex] = statusvalue;
                            break;
                        }
                    }
                }
            }

            //********************************************************************************
            //
            //  Remove z pole FormResume
            //
            //********************************************************************************

            public void Remove(int kanal, int adress)
            {
                this.adress = adress;
                channel = kanal;
                foreach (string[,] newarray in FormMain.FormResume)
                {
                    if (newarray[0, 0] == kanal.ToString())
                    {
                        if (newarray[0, 1] == adress.ToString())
                        {
                            // The break right after Remove leaves the loop before enumeration
                            // continues over the changed collection, and it limits removal to the
                            // first matching entry.
                            FormMain.FormResume.Remove(newarray);
                            break;
                        }
                    }
                }
            }

            //*******************************************************************************
            //
            //  Vlastnosti a Metody třídy Popis
            //
            //*******************************************************************************

            // Property pro čtení hodnoty Popisku.
            public string StringValue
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
