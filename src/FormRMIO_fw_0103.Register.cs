/*
 * Two nested helpers read and write tables shared through FormMain. Register looks up a register
 * in FormMain.Blocks for one channel. In each block, row 0 holds an address, a first register, a
 * count and an error code, row 1 holds numbers, and row 2 holds values read back as text. Popis
 * writes a status string into a FormMain.FormResume entry, or removes that entry; entries are
 * keyed by channel and address compared as text.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Caldelio
{
	public partial class FormRMIO_fw_0103 : Form
	{
		private class Register
		{
			private int channel;

			private int adress;

			private int register;

			private long longvalue;

			private string stringvalue;

			private int errorvalue;

			public long LongValue
			{
				get
				{
					return longvalue;
				}
			}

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

			public Register(int channel, int adress, int register)
			{
				this.adress = adress;
				this.register = register;
				this.channel = channel;
				// If no block matches, the values keep their defaults of 0, null and 0.
				foreach (long[,] array in FormMain.Blocks[this.channel])
				{
					// A block matches when the address is equal and the register lies in [first,
					// first+count). For example, first 10 and count 5 cover registers 10 to 14, so
					// register 12 reads column 2.
					if (array[0, 0] == Convert.ToInt64(adress) && array[0, 1] <= register && (long)register < array[0, 2] + array[0, 1])
					{
						longvalue = array[1, register - array[0, 1]];
						stringvalue = Convert.ToString(array[2, register - array[0, 1]]);
						errorvalue = Convert.ToInt32(array[0, 3]);
						break;
					}
				}
			}

			/// <summary>
			/// The channel argument is not stored, and when nothing matches, the earlier values
			/// stay.
			/// </summary>
			public void Update(int channel, int adress, int register)
			{
				this.adress = adress;
				this.register = register;
				foreach (long[,] array in FormMain.Blocks[channel])
				{
					if (array[0, 0] == Convert.ToInt64(adress) && array[0, 1] <= register && (long)register < array[0, 2] + array[0, 1])
					{
						longvalue = array[1, register - array[0, 1]];
						stringvalue = Convert.ToString(array[2, register - array[0, 1]]);
						errorvalue = Convert.ToInt32(array[0, 3]);
						break;
					}
				}
			}
		}

		private class Popis
		{
			private int channel;

			private int adress;

			private string statusvalue;

			private int statusindex;

			public string StringValue
			{
				get
				{
					return statusvalue;
				}
			}

			public Popis()
			{
			}

			public void Update(int channel, int adress, string statusvalue, int statusindex)
			{
				this.statusvalue = statusvalue;
				this.adress = adress;
				this.statusindex = statusindex;
				this.channel = channel;
				foreach (string[,] array in FormMain.FormResume)
				{
					if (array[0, 0] == channel.ToString() && array[0, 1] == adress.ToString())
					{
						array[2, statusindex] = statusvalue;
						break;
					}
				}
			}

			public void Remove(int channel, int adress)
			{
				this.adress = adress;
				this.channel = channel;
				foreach (string[,] array in FormMain.FormResume)
				{
					if (array[0, 0] == channel.ToString() && array[0, 1] == adress.ToString())
					{
						// The break right after Remove ends the loop, so enumeration does not go
						// on over the changed collection.
						FormMain.FormResume.Remove(array);
						break;
					}
				}
			}
		}
	}
}
