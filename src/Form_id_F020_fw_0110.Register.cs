/*
 * Two nested helpers read and write tables kept on FormMain. Register finds one register in a
 * channel's long[,] blocks by matching the address in row 0 and the register range, then copies
 * the value, its row-2 text and the block's error code. Popis writes a status string into, or
 * removes, the string table in FormMain.FormResume whose row 0 holds the channel and address. Both
 * stop at the first match and change nothing in the tables when none matches.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class Form_id_F020_fw_0110 : Form
    {


	public static long[] SCHEDULE = new long[138];
		    private class Register
		    {
			private int channel;
			private int adress;
			private int register;
			private long longvalue;
			private string stringvalue;
			private int errorvalue;
	
			public Register(int channel, int adress, int register)
			{
			    this.adress = adress;
			    this.register = register;
			    this.channel = channel;
			    // With no matching block the fields keep their defaults: value 0, text null, error
			    // 0.
			    foreach (long[,] table in FormMain.Blocks[this.channel])
			    {
				// A block with the right address but the wrong range is passed over, so one
				// address may be spread over several blocks.
				if (table[0, 0] == Convert.ToInt64(adress))
				{
				    // Row 0 holds the address, first register, span and error code. The upper
				    // bound is exclusive, so first 100 with span 10 accepts 100 to 109, which is
				    // column 0 to 9.
				    if ((table[0, 1] <= register) & (register < (table[0, 2] + table[0, 1])))
				    {
					// The register is turned into a column by subtracting the first register, so
					// first 100 and register 103 read column 3.
					longvalue = table[1, register - table[0, 1]];
					stringvalue = Convert.ToString(table[2, register - table[0, 1]]);
					errorvalue = Convert.ToInt32(table[0, 3]);
					return;
				    }
				}
	
			    }
			}
			
			/// <summary>
			/// Same lookup as the constructor, but with no match the values from the previous
			/// lookup stay.
			/// </summary>
			public void Update(int channel, int adress, int register)
			{
			    this.adress = adress;
			    this.register = register;
			    foreach (long[,] table in FormMain.Blocks[channel])
			    {
				if (table[0, 0] == Convert.ToInt64(adress))
				{
				    if ((table[0, 1] <= register) & (register < (table[0, 2] + table[0, 1])))
				    {
					longvalue = table[1, register - table[0, 1]];
					stringvalue = Convert.ToString(table[2, register - table[0, 1]]);
					errorvalue = Convert.ToInt32(table[0, 3]);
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
		    private int channel;
		    private int adress;
		    private string statusvalue;
		    private int statusindex;
		    
		    public Popis()
		    {}
		    
		    public void Update(int channel, int adress, string statusvalue, int statusindex)
		    {
			this.statusvalue = statusvalue;
			this.adress = adress;
			this.statusindex = statusindex;
			this.channel = channel;
			foreach (string[,] table in FormMain.FormResume)
			{
			    // Channel and address are compared as decimal strings, so a table must store them
			    // in that form.
			    if (table[0, 0] == channel.ToString())
			    {
				if (table[0, 1] == adress.ToString())
				{
				    // The status goes into row 2, in the column given by statusindex.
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
			    foreach (string[,] table in FormMain.FormResume)
			    {
				if (table[0, 0] == channel.ToString())
				{
				    if (table[0, 1] == adress.ToString())
				    {
				    // The return right after the removal ends the loop, so iteration never goes on
				    // over the changed collection.
				    FormMain.FormResume.Remove(table);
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
