using System;
using System.Windows.Forms;

namespace Caldelio
{
	public partial class Form_id_F020_fw_0112
		: Form
	{
		#region Třída pro práci s registry

		//
		//	Třída, která udržuje data o aktuální příslušnosti Registru k objektu:
		//	-slouží pouze k načtení hodnot z přečtených bloků
		//
		private class Register
		{
			private int channel;
			private int adress;
			private int register;
			//Long hodnota
			private long longvalue;
			//String hodnota
			private string stringvalue;
			//Error
			private int errorvalue;

			//Konstruktor
			public Register(int channel, int adress, int register)
			{
				//Prvotní nastevení
				this.adress = adress;
				this.register = register;
				this.channel = channel;

				// Block layout: row 0 holds device address, first register, register count and
				// error code, and rows 1 and 2 hold values indexed by register minus first
				// register.
				foreach (long[,] pole in FormMain.Blocks[this.channel])
				{
					//Prohledávání bloků k hledané adrese
					if (pole[0, 0] == Convert.ToInt64(adress))
					{
						//Nalezena správná adresa, hledání vhodného registru, 
						if (pole[0, 1] <= register & register < pole[0, 2] + pole[0, 1])
						{
							//Čtení první hodnoty
							longvalue = pole[1, register - pole[0, 1]];
							//Čtení druhé hodnoty
							stringvalue = Convert.ToString(pole[2, register - pole[0,1]]);
							//Načtení erorru
							errorvalue = Convert.ToInt32(pole[0, 3]);
							// The first matching block wins, and if none matches the fields keep
							// their defaults of 0, null and 0.
							return;
						}
					}
				}
			}

			//Update
			public void Update(int channel, int adress, int register)
			{
				//Prvotní nastevení
				this.adress = adress;
				this.register = register;

				//Prohledávání bloků
				foreach (long[,] pole in FormMain.Blocks[channel])
				{	//Prohledávání bloků k hledané adrese
					if (pole[0, 0] == Convert.ToInt64(adress))
					{
						//Nalezena správná adresa, hledání vhodného registru, 
						if (pole[0, 1] <= register & register < pole[0, 2] + pole[0, 1])
						{
							//Čtení první hodnoty
							longvalue = pole[1, register - pole[0, 1]];
							//Čtení druhé hodnoty
							stringvalue = Convert.ToString(pole[2, register - pole[0,1]]);
							//Načtení erorru
							errorvalue = Convert.ToInt32(pole[0, 3]);
							// If no block matches, the values from the previous lookup stay in
							// place.
							return;
						}
					}
				}
			}

			//Long hodnota
			public long LongValue
			{
				get
				{
					return longvalue;
				}
			}

			//
			//	String hodnota
			//
			public string StringValue
			{
				get
				{
					return stringvalue;
				}
			}

			//
			//	ErrorValue
			//
			public int ErrorValue
			{
				get
				{
					return errorvalue;
				}
			}
		}
		#endregion

		#region Třída pro ukládání objektů
		//
		//	Třída, která ukládá stav do souhrnu FormResume
		//
		private class Popis
		{
			private int channel;
			private int adress;
			private string statusvalue;
			private int statusindex;

			//
			//	Konstruktor
			//
			public Popis()
			{ }

			//
			//	Update
			//
			public void Update(int channel, int adress, String statusvalue, int statusindex)
			{
				this.statusvalue = statusvalue;
				this.adress = adress;
				this.statusindex = statusindex;
				this.channel = channel;
				// Channel and address are compared as their decimal text. Only the first matching
				// entry gets row 2, column statusindex, set, and nothing is added when none
				// matches.
				foreach (string[,] pole in FormMain.FormResume)
				{
					if (pole[0, 0] == channel.ToString())
					{
						if (pole[0, 1] == adress.ToString())
						{
							pole[2, statusindex] = statusvalue;
							//Konec Updatu
							return;
						}
					}
				}
			}

			//
			//	RemoveElement
			//
			public void Remove(int channel, int adress)
			{
				this.adress = adress;
				this.channel = channel;
				foreach (string[,] pole in FormMain.FormResume)
				{
					if (pole[0, 0] == channel.ToString())
					{
						if (pole[0, 1] == adress.ToString())
						{
							// Returning straight after the removal keeps the foreach from
							// advancing over the changed list.
							FormMain.FormResume.Remove(pole);
							return;
						}
					}
				}
			}
			//
			//	StringValue
			//
			public string StringValue
			{
				get
				{
					return statusvalue;
				}
			}
		}
		#endregion

		//
		//	Public SCHEDULE
		//
		public static long[] SCHEDULE = new long[138];
	}
}
