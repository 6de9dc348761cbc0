/*
 * Two nested helper classes read and write tables held on FormMain. Register finds one register in
 * a channel's block list: it matches a block by the address in its header row, then reads that
 * register's number, its text and the block's error state. If no block matches, the previous
 * values stay. Popis writes a status string into, or removes, the FormResume entry whose header
 * holds the channel and address as text.
 */
using System;
using System.Resources;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared;

namespace Caldelio
{
	/// <summary>
	/// Summary description for Form_id_033A_fw_0101.
	/// </summary>
	public partial class Form_id_033A_fw_0101 : Form 
	{
		#region Register
		/// <summary>
		/// DetailPoints
		/// </summary>
		private class Register
		{
			private int channel,
				adress,
				register;
			private long longvalue;
			private string stringvalue;
			private int errorvalue;

			public Register(int channel, int adress, int register)
			{
				this.adress			= adress;
				this.register		= register;
				this.channel	= channel;

				foreach (long[,] x in FormMain.Blocks[this.channel])
				{
					if ( x[0,0]==Convert.ToInt64(adress) )
					{
						// Row 0 of each block is its header: address, first register, span and
						// error state. The upper bound first register plus span is exclusive.
						if ( x[0,1]<=register & register<x[0,2]+x[0,1] )
						{
							// The column is the offset from the block's first register. For
							// example, with first register 100 and span 10, register 103 reads
							// column 3, and 110 matches nothing.
							longvalue	= x[1,register-x[0,1]];
							stringvalue	= Convert.ToString(x[2,register-x[0,1]]);
							errorvalue	= Convert.ToInt32(x[0,3]);
							// Returning here means the first block that fits wins.
							return;
						}
					}
				}
			}

			/// <summary>
			/// Repeats the constructor's lookup on the given channel, while the stored channel
			/// field keeps its earlier value.
			/// </summary>
			public void Update(int channel, int adress, int register)
			{
				this.adress			= adress;
				this.register		= register;

				foreach (long[,] x in FormMain.Blocks[channel])
				{
					if ( x[0,0]==Convert.ToInt64(adress) )
					{
						if ( x[0,1]<=register & register<x[0,2]+x[0,1] )
						{
							longvalue	= x[1,register-x[0,1]];
							stringvalue	= Convert.ToString(x[2,register-x[0,1]]);
							errorvalue	= Convert.ToInt32(x[0,3]);
							return;
						}
					}
				}
			}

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
		}
		#endregion

		#region Popis
		/// <summary>
		/// DetailPoints
		/// </summary>
		private class Popis
		{
			private int channel,
				adress,
				statusindex;
			private string statusvalue;
			public Popis()
			{
			}

			public void Update(int channel, int adress, string statusvalue, int statusindex)
			{
				this.statusvalue = statusvalue;
				this.adress	   = adress; 
				this.statusindex	= statusindex;
				this.channel = channel; 

				foreach (string [,] x in FormMain.FormResume)
				{
					// The header cells are strings, so both numbers are compared as decimal text.
					if (x[0,0]==channel.ToString()) 
					{
						if ( x[0,1]==adress.ToString() )
						{
							// Row 2 of the entry holds status strings, and statusindex picks the
							// column.
							x[2,statusindex] = statusvalue;
							return;
						}
					}
				}
			}

			public void Remove(int channel, int adress)
			{
				this.adress		= adress; 
				this.channel	= channel; 
				
				foreach (string [,] x in FormMain.FormResume)
				{
					if (x[0, 0] == channel.ToString()) 
					{
						if ( x[0,1]==adress.ToString() )
						{
							// The return right after Remove ends the loop before it steps again
							// over the changed collection.
							FormMain.FormResume.Remove(x);
							return;
						}
					}
				}
			}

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
