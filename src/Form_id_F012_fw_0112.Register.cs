/*
 * Nested helpers read cached Modbus register blocks and edit a shared status table, both held as
 * static collections on FormMain. Register finds the block for a device address on a channel and
 * copies one register's numeric value, string form and the block's error flag. Popis finds a
 * status row by channel and address, then sets one status cell or removes the row.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Net.Sockets;
using ESG.Graphs.Implementation;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

namespace Caldelio
{
	public partial class Form_id_F012_fw_0112 : Form
	{
		public static long[] SCHEDULE = new long[138];

		private class Register
		{
			int channel;
			int adress;
			int register;
			long longvalue;
			string stringvalue;
			int errorvalue;

			public Register(int channel, int adress, int register)
			{
				this.adress = adress;
				this.register = register;
				this.channel = channel;
				// Row 0 of a block holds the address, first register, register count and error
				// flag. Row 1 holds the values and row 2 the string source. With first register
				// 100 and count 10, registers 100 to 109 match, and register 105 reads column 5.
				// If no block matches, the fields keep their defaults: 0, null and 0.
				foreach (long[,] array in FormMain.Blocks[this.channel])
				{
					if (array[0, 0] == Convert.ToInt64(adress))
					{
						if (array[0, 1] <= register & register < (array[0, 2] + array[0, 1]))
						{
							longvalue = array[1, register - array[0, 1]];
							stringvalue = Convert.ToString(array[2, register - array[0, 1]]);
							errorvalue = Convert.ToInt32(array[0, 3]);
							return;
						}
					}
				}
			}

			/// <summary>
			/// Same lookup as the constructor. If nothing matches, the previous values stay in
			/// place.
			/// </summary>
			public void Update(int channel, int adress, int register)
			{
				this.adress = adress;
				this.register = register;
				foreach (long[,] array in FormMain.Blocks[channel])
				{
					if (array[0, 0] == Convert.ToInt64(adress))
					{
						if (array[0, 1] <= register & register < (array[0, 2] + array[0, 1]))
						{
							longvalue = array[1, register - array[0, 1]];
							stringvalue = Convert.ToString(array[2, register - array[0, 1]]);
							errorvalue = Convert.ToInt32(array[0, 3]);
							return;
						}
					}
				}
			}

			public long LongValue
			{
				get { return longvalue; }
			}

			public string StringValue
			{
				get { return stringvalue; }
			}

			public int ErrorValue
			{
				get { return errorvalue; }
			}
		}

		private class Popis
		{
			int channel;
			int adress;
			string statusvalue;
			int statusindex;

			public Popis() {}

			public void Update(int channel, int adress, string statusvalue, int statusindex)
			{
				this.statusvalue = statusvalue;
				this.adress = adress;
				this.statusindex = statusindex;
				this.channel = channel;
				// Rows match when their row 0 cells equal the channel and address written as
				// decimal strings. If no row matches, nothing changes.
				foreach (string[,] array in FormMain.FormResume)
				{
					if (array[0, 0] == Convert.ToString(channel))
					{
						if (array[0, 1] == Convert.ToString(adress))
						{
							array[2, statusindex] = Convert.ToString(statusvalue);
							return;
						}
					}
					
				}
			}

			public void Remove(int channel, int adress)
			{
				this.adress = adress;
				this.channel = channel;
				foreach (string[,] array in FormMain.FormResume)
				{
					if (array[0, 0] == Convert.ToString(channel))
					{
						if (array[0, 1] == Convert.ToString(adress))
						{
							// Returning right after the removal ends the loop, so enumeration does
							// not continue over the changed collection.
							FormMain.FormResume.Remove(array);
							return;
						}
					}
					
				}
			}

			
			public string StringValue
			{
				get { return statusvalue; }
			}
		}
		
	}
}
