using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;

namespace Caldelio
{
    public partial class Form_id_F001_fw_0105 : System.Windows.Forms.Form
    {
        #region class Register

        private class Register
        {
            private int channel;
            private int adress;
            private int register;
            private long longvalue;
            private string stringvalue;
            private int errorvalue;

            #region Konstruktor
            /// <summary>
            /// Metoda pro načtení Registru 
            /// </summary>
            /// <param name="channel">Číslo kanálu</param>
            /// <param name="adress">Adresa zařízení na kanálu</param>
            /// <param name="register">Číslo registru</param>
            public Register(int channel, int adress, int register)
            {
                // Přiřadíme hodnoty
                this.adress = adress;
                this.register = register;
                this.channel = channel;
                // Nastavení hodnot LongValue, StringValue a ErrorValue
                foreach (long[,] longarray in FormMain.Blocks[this.channel])
                {
                    // Row 0 of each block is its header: [0,0] device address, [0,1] first
                    // register, [0,2] span, [0,3] error value. The first block matching address
                    // and range wins. If none matches, the fields keep their earlier values, which
                    // are 0, null and 0 after construction.
                    if (longarray[0, 0] == System.Convert.ToInt64(adress))
                    {
                        // A register matches when it lies from [0,1] up to [0,1]+[0,2], with that
                        // end excluded. For example, start 100 with [0,2] = 10 accepts 100 to
                        // 109, and register 105 reads column 5.
                        if ((longarray[0, 1] <= register) & (register < (longarray[0, 2]) + longarray[0, 1]))
                        {
                            // nastavíme hodnotu registru typ long
                            longvalue = longarray[1, register - longarray[0, 1]];
                            // Row 2 is a second row of longs, stored here as its decimal text.
                            stringvalue = System.Convert.ToString(longarray[2, register - longarray[0, 1]]);
                            // Convert.ToInt32 throws OverflowException when the header's error
                            // value is outside the int range.
                            errorvalue = System.Convert.ToInt32(longarray[0, 3]);
                            // Ukončíme cyklus
                            return;
                        }
                    }
                } // Hodnoty jsou aktualizovány
            }
            #endregion

            /// <summary>
            /// Metoda aktualizuje proměnou LongValue, metodu je třeba opakovaně spouštět v programu
            /// </summary>
            /// <param name="channel">Číslo kanálu</param>
            /// <param name="adress">Adresa zřízení na kanálu</param>
            /// <param name="register">Číělo registru</param>
            public void Update(int channel, int adress, int register)
            {
                // Přiřadíme hodnoty
                this.adress = adress;
                this.register = register;
                // Nastavení hodnot LongValue, StringValue a ErrorValue
                foreach (long[,] longarray in FormMain.Blocks[channel])
                {
                    if (longarray[0, 0] == System.Convert.ToInt64(adress))
                    {
                        // Same range rule as in the constructor.
                        if ((longarray[0, 1] <= register) & (register < (longarray[0, 2]) + longarray[0, 1]))
                        {
                            // nastavíme hodnotu registru typ long
                            longvalue = longarray[1, register - longarray[0, 1]];
                            stringvalue = System.Convert.ToString(longarray[2, register - longarray[0, 1]]);
                            errorvalue = System.Convert.ToInt32(longarray[0, 3]);
                            // Ukončíme cyklus
                            return;
                        }
                    }
                } // Hodnoty jsou aktualizovány
            }

            /// <summary>
            /// Vrací hodnotu registru jako typ long
            /// </summary>
            public long LongValue
            {
                get { return longvalue; }
            }

            /// <summary>
            /// Vrací hodnotu registru jako typ string
            /// </summary>
            public string StringValue
            {
                get { return stringvalue; }
            }

            /// <summary>
            /// Vraci error value
            /// </summary>
            public int ErrorValue
            {
                get { return errorvalue; }
            }

        }

        #endregion

        #region Metoda Popis

        private class Popis
        {
            private int channel;
            private int adress;
            private string statusvalue;
            private int statusindex;



            #region Konstruktor
            /// <summary>
            /// Metoda pro vytvoření popisu v mřížce DataGridView
            /// </summary>
            public Popis()
            {
                // Prázdný konstruktor
            }
            #endregion

            public void Update(int channel, int adress, string statusvalue, int statusindex)
            {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                this.channel = channel;

                foreach (string[,] stringresume in FormMain.FormResume)
                {
                    // Entries are matched by comparing [0,0] and [0,1] with the channel and
                    // address written as decimal text. Only the first match is updated, and
                    // nothing changes when none matches.
                    if (stringresume[0,0] == channel.ToString())
                    {
                        if (stringresume[0, 1] == adress.ToString())
                        {
                            // Row 2 holds the status texts. statusindex must be a valid column of
                            // that entry, or the write throws IndexOutOfRangeException.
                            stringresume[2, statusindex] = statusvalue;
                            return;
                        }
                    }
                }
            }

            public void Remove (int channel, int adress)
            {
                this.adress = adress;
                this.channel = channel;

                foreach (string[,] stringresume in FormMain.FormResume)
                {
                    if (stringresume[0, 0] == channel.ToString())
                    {
                        if (stringresume[0, 1] == adress.ToString())
                        {
                            // Return straight after removing, so the loop never moves on over the
                            // collection it just changed. Only the first entry matching channel
                            // and address is removed, and any duplicate stays.
                            FormMain.FormResume.Remove(stringresume);
                            return;
                        }
                    }
                }
            }

            /// <summary>
            /// Hodnota stringového formátu do dataGridView
            /// </summary>
            public string StringValue
            {
                get { return statusvalue; }
            }
            

        }
        #endregion

    }
}
