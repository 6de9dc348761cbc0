using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Caldelio;

namespace Caldelio
{
	public partial class FormFC013_fw_0104 : Form
	{
		/// <summary>
		/// Static, so every instance of the form shares this one buffer.
		/// </summary>
		public static long[] SCHEDULE = new long[138];
	
		private class Register			//třída pro čtení registrů
		{
			private int channel;		//používaný kanál
			private int adress;			//používaná adresa
			private int register;		//používaný registr
		    
			private long longvalue;		//decimální hodnota registrů čtena z i->1
			private string stringvalue;	//hodnota registrů stringcca pro zobrazení čtena z i->2
			private int errorvalue;		//stav adresy čtena z i->0.3 
				

			public Register(int channel, int adress, int register)
			{		//konstruktor třídy pro čtení registrů

				this.adress = adress;
				this.register = register;
				this.channel = channel;
				// With no matching block, the values stay 0, null and 0.
				foreach(long[,] i in FormMain.Blocks[this.channel]) //projde seznam bloků daného kanálu	
				{
					if(i[0,0]== Convert.ToInt64(adress))		//pokud se shoduje i[0,0] s adresou zařízení
					{						
						// Matches a register from i[0,1] up to i[0,1]+i[0,2], that end
						// excluded. For example, start 100 with i[0,2]=10 accepts 100 to 109.
						if(i[0,1]<= register && register < i[0,2]+i[0,1])	//a pokud je v blocku se shodnou adresou zároveň i zapisovaný registr
						{									
						 	// Row 1 holds numeric values and row 2 holds text, indexed from the
						 	// block's first register. Register 105 in a block starting at 100
						 	// reads column 5.
						 	this.longvalue=i[1,register-i[0,1]];				//..pak jeho hodnotu dáme do longvalue	
						 	this.stringvalue= Convert.ToString(i[2,register-i[0,1]]);	//a do stringvalue
						 	// i[0,3] is one status for the whole block.
						 	this.errorvalue=Convert.ToInt32(i[0,3]);			//a stav zařízení
						    return;		
				     		}
			     		}
			     }
			}
		        
			public void Update(int channel, int adress, int register)
			{						//update se využívá při čtení více než jednoho registru v rámci konkrétní adresy

				this.adress = adress;			//do privátních členů uložím adresu a zapisovaný registr
				this.register = register;
			    // If no block matches, the fields keep the values of the previous lookup. The
			    // first matching block wins.
			    foreach(long[,] i in FormMain.Blocks[channel])	//projdu celý blok pro daný kanál
				{
					if(i[0,0]== Convert.ToInt64(adress))		//pokud je konkretní adresa v poli blocků tj. i[0,0]
					{
						if(i[0,1]<= register && register < i[0,2]+i[0,1])	//a sedí i sekvence registrů daného zařízení
						{
							
							this.longvalue=i[1,register-i[0,1]];		//...pak jeho hodnotu dáme do longvalue
							
							this.stringvalue= Convert.ToString(i[2,register-i[0,1]]);	//a do stringvalue
							this.errorvalue=Convert.ToInt32(i[0,3]);
						    return;
						}
					}
				}
			}

			public long LongValue		//long value slouží k uložení dekadické hodnoty komunikovaného registru (pro výpočty)
			{
				get{ return this.longvalue; }
			}

			public string StringValue	//string value slouží k výpisu (textové vyjádření registrů)
			{
				get{ return this.stringvalue; }
			}

			public int ErrorValue
			{
				get{ return this.errorvalue; }
			}
	
		}
		

		private class Popis			//třída pro ukládání do FormResume
		{
			private int channel;
			private int adress;
			private string statusvalue;
			private int statusindex;

			public Popis() 
			{
			}
		
			public void Update(int channel, int adress, string statusvalue, int statusindex)
			{					//metoda slouzi pro updatovani seznamu do kterého se ukládají řádky se stavem kanálu
				
				this.statusvalue = statusvalue;		//do a priv členů se ukládají values pro update
				this.adress = adress;
				this.statusindex = statusindex;
				this.channel = channel;

				foreach(string[,] i in FormMain.FormResume) //projde celý seznam FormResume
				{
				
					// Channel and address are compared as text, so the row must hold them in the
					// same form ToString produces.
					if(i[0,0]== channel.ToString())		//a pokud se shoduje výpis k kanálu
					{
						if(i[0,1] == adress.ToString()) //a k adrese
						{

							// statusindex must be a valid column of row 2. With no matching row,
							// nothing changes.
							i[2,statusindex]= statusvalue; //tak updatuje position row

						  return;
						}
					}
				}
			}

			public void Remove(int channel, int adress)		
			{//metoda slouží při odstranění všech modulů pro odebírání výpisu stavových řádek, aby se při dalším najetí na zařízení nezačal opět vypisovat

				this.adress = adress;
				this.channel = channel;

				foreach(string[,] i in FormMain.FormResume)
				{
					if(i[0,0]== channel.ToString())
					{

						if(i[0,1] == adress.ToString())
						{

 							// Return right after removing, so enumeration does not continue over
 							// the changed collection. Only the first matching row is removed.
 							FormMain.FormResume.Remove(i); // dany prvek tj. pole odstraníme
			 

						  return;
						}
					}
				}
			}
			
			public string StringValue
			{
				get{ return this.statusvalue; }
			}
		}

	
	}
}
