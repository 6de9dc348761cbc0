using ESG.RcWare.SCADA.Runtime.Shared;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Caldelio
{
	//**************************************************************************

	public partial class Form_id_8102_fw_0105 : Form
	{
		//Trida Register - zajištuje výběr hodnoty pro daný Register
		private class Register
		{
			//Vytvoření instance třídy Register
			//Address = vybraná adresa
			//Register = daný register pro odečtení

			public Register(int channel, int adress, int register)
			{
				this.adress = adress;
				this.register = register;
				this.channel = channel;

				//Najít adresu, načíst správné číslo a ostatní hodnoty
				foreach (long[,] block in FormMain.Blocks[this.channel]) //projdi všechny Blocks v seznamu
				{
					if (block[0, 0] == Convert.ToInt64(adress))
					{
						//OK, je to v bloku, který chceme číst a nyní najdeme hodnotu registru
						if (block[0, 1] <= register && register < block[0, 2] + block[0, 1])
						{
							// The column is the register's offset from the block's first register.
							// For example, start 100 and register 103 read column 3 of row 1
							// (number) and row 2 (text).
							this.longvalue = block[1, register - block[0, 1]];
							// Row 2 also holds long values, so the text is that number written in
							// decimal.
							this.stringvalue = Convert.ToString(block[2, register - block[0, 1]]);
							// Convert.ToInt32 throws OverflowException if the flag is outside the
							// int range.
							this.errorvalue = Convert.ToInt32(block[0, 3]);
							// The first block matching both address and range wins. If none
							// matches, the fields stay 0, null and 0.
							return;
						}

					}
				}
			}
			/// <summary>
			/// If no block matches, the previous values are kept. The stored channel is not changed
			/// here.
			/// </summary>
			public void Update(int channel, int adress, int register)
			{
				this.adress = adress;
				this.register = register;

				//Najít adresu, načíst správné číslo a ostatní hodnoty
				foreach (long[,] block in FormMain.Blocks[channel]) //projdi všechny Blocks v seznamu
				{
					if (block[0, 0] == Convert.ToInt64(adress))
					{
						//OK, je to v bloku, který chceme číst a nyní najdeme hodnotu registru
						if (block[0, 1] <= register && register < block[0, 2] + block[0, 1])
						{
							this.longvalue = block[1, register - block[0, 1]];
							this.stringvalue = Convert.ToString(block[2, register - block[0, 1]]);
							this.errorvalue = Convert.ToInt32(block[0, 3]);
							return;
						}

					}
				}
			}
			//Vlastnosti
			public long LongValue  //Čítanej registr - číslo
			{
				get { return this.longvalue; }
			}

			public string StringValue  //Čítanej registr - text
			{
				get { return this.stringvalue; }
			}
			public int ErrorValue  //Čítanej registr - priznak
			{
				get { return this.errorvalue; }
			}
			//promenne
			private int channel;
			private int adress;
			private int register;
			private long longvalue;
			private string stringvalue;
			private int errorvalue;
		}

		//Trida Popis - zajištuje zapis hodnoty pro vstupy a vystupy
		private class Popis
		{
			//Konstruktor
			public Popis()
			{
			}

			//Zápis hodnoty do popisu
			public void Update(int channel, int adress, string statusvalue, int statusindex)
			{
				this.statusvalue = statusvalue;
				this.adress = adress;
				this.statusindex = statusindex;
				this.channel = channel;

				//Najít adresu, načíst správné číslo a ostatní hodnoty
				foreach (string[,] block in FormMain.FormResume) //projdi všechny Blocks v seznamu
				{
					//Konverze adresy na string - delší formát, ale možná snažší ke čtení
					if (block[0, 0] == channel.ToString())
					{
						//hodnotě adresy vyhovuje, takže najdeme index
						if (block[0, 1] == adress.ToString())
						{
							//registr nalezen takže zaměníme hodnotu s index
							block[2, statusindex] = statusvalue;
							// Only the first matching block is written. statusindex must be a
							// valid column of row 2, or an IndexOutOfRangeException is thrown.
							return;
						}
					}
				}
			}

			public void Remove(int channel, int adress)
			{
				this.adress = adress;
				this.channel = channel;

				//Najít adresu a odstranit odpovídající blok
				foreach (string[,] block in FormMain.FormResume) //projdi všechny Blocks v seznamu
				{
					//Konverze adresy na string - delší formát, ale možná snažší ke čtení
					if (block[0, 0] == channel.ToString())
					{
						//hodnotě adresy vyhovuje
						if (block[0, 1] == adress.ToString())
						{
							//blok nalezen takže ho odstraníme
							FormMain.FormResume.Remove(block);
							// Leave the loop right after Remove, because the collection being
							// enumerated has just changed. Only the first block with this channel
							// and address is removed.
							return;
						}
					}
				}
			}

			//Vlastnosti
			public string StringValue  //Čítanej registr - text
			{
				get { return this.statusvalue; }
			}
			//promene
			private int channel;
			private int adress;
			private string statusvalue;
			private int statusindex;
		}

	}
}
