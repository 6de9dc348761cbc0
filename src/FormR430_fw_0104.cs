using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Caldelio
{
    /// <summary>
    /// Formulář, který dokazuje okno pro práci s Caldelio jednotkami řady R430
    /// </summary>
    public partial class FormR430_fw_0104 : Form
    {
        /// <summary>
        /// Třída obsahující od obsluhu jednotlivých registrů
        /// </summary>
        class Register
        {
            /// <summary>
            /// Propojovací kanál k danému zařízení R430
            /// </summary>
            int channel;
            /// <summary>
            /// Adresa unitu, u kterého hodnotu chceme získat
            /// </summary>
            int adress;
            /// <summary>
            /// Registr, na kterém je změna
            /// </summary>
            int register;
            /// <summary>
            /// Novou fyzickou hodnotu zjištěnou z registru
            /// </summary>
            Int64 longvalue;
            /// <summary>
            /// Novou string hodnotu zjištěnou z registru
            /// </summary>
            string stringvalue;
            /// <summary>
            /// Hodnota z registru o chybách
            /// </summary>
            int errorvalue;
            /// <summary>
            /// Konstruktor třídy se zadáním
            /// </summary>
            public Register(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                this.channel = channel;
                // If no block matches, the fields keep their defaults: 0 for the numbers and null
                // for the text.
                foreach (long[,] value in FormMain.Blocks[channel])
                {
                    if (value[0, 0] == Convert.ToInt64(adress))
                    {
                        // Each block is laid out by row. Row 0 holds the address, the start
                        // register, the count and the error code. Row 1 holds the numeric values
                        // and row 2 the text values. The column is the register minus the start,
                        // so start 100 and register 103 give column 3.
                        if (value[0, 1] <= register && register < value[0, 2] + value[0, 1])
                        {
                            longvalue = value[1, register - value[0, 1]];
                            stringvalue = Convert.ToString(value[2, register - value[0, 1]]);
                            // This throws OverflowException if the stored error code does not fit
                            // in an int.
                            errorvalue = Convert.ToInt32(value[0, 3]);
                            // The first matching block wins, so later blocks with the same address
                            // are never read.
                            break;
                        }
                    }
                }
            }
            /// <summary>
            /// Metoda, která znovu načte hodnoty pro zadaný kanál, adresu a registr
            /// </summary>
            public void Update(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                // Update leaves the channel field as it was. If nothing matches, the values from
                // the previous read stay in place.
                foreach (long[,] value in FormMain.Blocks[channel])
                {
                    if (value[0, 0] == Convert.ToInt64(adress))
                    {
                        if (value[0, 1] <= register && register < value[0, 2] + value[0, 1])
                        {
                            longvalue = value[1, register - value[0, 1]];
                            stringvalue = Convert.ToString(value[2, register - value[0, 1]]);
                            errorvalue = Convert.ToInt32(value[0, 3]);
                            break;
                        }
                    }
                }
            }
            /// <summary>
            /// Vrátí odpovídající Long hodnotu
            /// </summary>
            public Int64 LongValue { get { return longvalue; } }
            /// <summary>
            /// Vrátí odpovídající string hodnotu
            /// </summary>
            public string StringValue { get { return stringvalue; } }
            /// <summary>
            /// Vrátí odpovídající error hodnotu
            /// </summary>
            public int ErrorValue { get { return errorvalue; } }
        }
        /// <summary>
        /// Třída, která mění popisy registrů
        /// </summary>
        class Popis
        {
            /// <summary>
            /// Kanál, ve kterém se budou hledat příslušné registry, které se mají změnit
            /// </summary>
            int channel;
            /// <summary>
            /// Adresa zařízení, u kterého se budou hledat příslušné registry, které se mají změnit
            /// </summary>
            int adress;
            /// <summary>
            /// String hodnota, která se mění v Registru statusu
            /// </summary>
            string statusvalue;
            /// <summary>
            /// Index změny Registru statusu
            /// </summary>
            int statusindex;
            /// <summary>
            /// Jednoduchý konstruktor třídy
            /// </summary>
            public Popis()
            {
            }
            /// <summary>
            /// Metoda, která mění popis hledané položky
            /// </summary>
            public void Update(int channel, int adress, string statusvalue, int statusindex)
            {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                this.channel = channel;
                foreach (string[,] value in FormMain.FormResume)
                {
                    // Channel and address are matched as decimal text, so a stored "07" never
                    // equals 7.
                    if (value[0, 0] == channel.ToString())
                    {
                        if (value[0, 1] == adress.ToString())
                        {
                            // This writes into the shared array in place, so every holder of the
                            // list sees the new label. The status index must lie within row 2, or
                            // IndexOutOfRangeException is thrown.
                            value[2, statusindex] = statusvalue;
                            break;
                        }
                    }
                }
            }
            /// <summary>
            /// Metoda, která odstraňuje z listu popisu položku se zadanými parametry
            /// </summary>
            public void Remove(int channel, int adress)
            {
                this.adress = adress;
                this.channel = channel;
                foreach (string[,] value in FormMain.FormResume)
                {
                    if (value[0, 0] == channel.ToString())
                    {
                        if (value[0, 1] == adress.ToString())
                        {
                            // Stop right after Remove. A List enumeration that continues after its
                            // collection has changed throws InvalidOperationException. Only the
                            // first entry with this channel and address is removed, and nothing
                            // changes if none matches.
                            FormMain.FormResume.Remove(value);
                            break;
                        }
                    }
                }
            }
            /// <summary>
            /// Vrací aktuální popis, který je již hloten u tohoto objektu
            /// </summary>
            public string StringValue { get { return statusvalue; } }
        }
    }
}
