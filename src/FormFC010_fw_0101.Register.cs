/*
 * Two nested helper classes read and write tables that FormMain holds for the whole program.
 * Register searches a channel's block tables for the one whose address matches and whose register
 * range covers the requested register, then copies that register's number, its text form and the
 * block's error code. Popis writes a status string into the FormResume table whose first row names
 * a given channel and address, or takes that table out of FormResume.
 */
using ESG.RcWare.SCADA.Runtime;

using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Windows.Forms;

namespace Caldelio
{
	public partial class FormFC010_fw_0101: Form
	{
		public static Int64[] SCHEDULE = new Int64[138];

		#region "Register"

		private class Register
		{
			int channel;
			int adress;
			int register;

			Int64 longvalue;
			String stringvalue;
			int errorvalue;

			public Register(int channel, int adress, int register)
			{
				this.adress = adress;
				this.register = register;
				this.channel = channel;

				// Row 0 of each block is a header holding address, first register, register count
				// and error code; rows 1 and 2 are indexed by the offset from the first register.
				foreach (Int64[,] table in FormMain.Blocks[this.channel])
				{
					if (table[0, 0] == Convert.ToInt64(adress))
					{
						// The upper bound is exclusive: with a block starting at register 100 and
						// table[0, 2] of 10, registers 100 to 109 match.
						if (table[0, 1] <= register && register < table[0, 2] + table[0, 1])
						{
							longvalue = table[1, register - table[0, 1]];
							stringvalue = Convert.ToString(table[2, register - table[0, 1]]);
							errorvalue = Convert.ToInt32(table[0, 3]);

							return;
						}
					}
				}
			}

			public void Update(int channel, int adress, int register)
			{
				this.adress = adress;
				this.register = register;

				// The channel field is not changed here, though the given channel is searched; if
				// no block matches, the earlier values stay.
				foreach (Int64[,] table in FormMain.Blocks[channel])
				{
					if (table[0, 0] == Convert.ToInt64(adress))
					{
						if (table[0, 1] <= register && register < table[0, 2] + table[0, 1])
						{
							longvalue = table[1, register - table[0, 1]];
							stringvalue = Convert.ToString(table[2, register - table[0, 1]]);
							errorvalue = Convert.ToInt32(table[0, 3]);

							return;
						}
					}
				}
			}

			public Int64 LongValue
			{
				get
				{
					return longvalue;
				}
			}

			public String StringValue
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

		} // end of private class Register

		#endregion

		#region "Popis"
		
		private class Popis
		{

			int channel;
			int adress;

			String statusvalue;
			int statusindex;

			public Popis()
			{

			}

			public void Update(int channel, int adress, String statusvalue, int statusindex)
			{
				this.statusvalue = statusvalue;
				this.adress = adress;
				this.statusindex = statusindex;
				this.channel = channel;

				foreach (String[,] table in FormMain.FormResume)
				{
					// Channel and address are matched as strings, and only the first matching
					// table is touched.
					if (table[0, 0] == channel.ToString())
					{
						if (table[0, 1] == adress.ToString())
						{
							table[2, statusindex] = statusvalue;
							return;
						}
					}
				}
			}

			public void Remove(int channel, int adress)
			{
				this.adress = adress;
				this.channel = channel;

				foreach (String[,] table in FormMain.FormResume)
				{
					if (table[0, 0] == channel.ToString())
					{
						if (table[0, 1] == adress.ToString())
						{
							// The return straight after Remove ends the loop over the collection
							// it has just changed.
							FormMain.FormResume.Remove(table);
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

		} // end of class 

		#endregion
	}
}
