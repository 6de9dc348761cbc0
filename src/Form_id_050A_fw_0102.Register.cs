/*
 * Reads values from the shared FormMain.Blocks tables and edits entries of the shared
 * FormMain.FormResume collection. Register scans the blocks of one channel for the block whose
 * cell [0,0] equals the address and whose register range covers the requested register, then
 * copies that register's row-1 value, its row-2 value as text and the block's [0,3] cell. Popis
 * finds the first FormResume entry whose row 0 holds the channel and address as text, then writes
 * one status cell or removes the entry.
 */
using System;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class Form_id_050A_fw_0102 : System.Windows.Forms.Form
    {
    	public static long[] SCHEDULE = new long[138];
    	
        class Register
        {
        	private int channel;
        	private int adress;
        	private int register;
        	private long longvalue;
        	private string stringvalue;
        	private int errorvalue;
        	
        	/// <summary>
        	/// If no block matches, LongValue stays 0, StringValue null and ErrorValue 0.
        	/// </summary>
        	public Register(int channel,int adress, int register)
            {
        		this.adress=adress;
        		this.register=register;
        		this.channel=channel;
        			foreach (long[,] b in FormMain.Blocks[this.channel])
	    			{
	        			if(b[0,0]==Convert.ToInt64(adress))
	        			{
	        				// The upper bound is exclusive: with first register 100 and span 10,
	        				// registers 100 to 109 match, landing at columns 0 to 9.
	        				if(b[0,1] <= register && register < b[0,2]+b[0,1])
	        				{
	        					// The column is relative to the block's first register: register
	        					// 103 in a block starting at 100 reads column 3, and row 2 holds a
	        					// long, so StringValue is its decimal text.
	        					longvalue = b[1, register-b[0,1]];
			        			stringvalue = Convert.ToString(b[2, register-b[0,1]]);
			        			errorvalue = Convert.ToInt32(b[0,3]);
			        			return;
	        				}
	        			}
	    			}

            }
        	
        	/// <summary>
        	/// Searches FormMain.Blocks[channel] without storing channel; when nothing matches, the
        	/// values from the previous lookup remain.
        	/// </summary>
        	public void Update(int channel,int adress, int register)
            {
        		this.adress=adress;
        		this.register=register;
        			foreach (long[,] b in FormMain.Blocks[channel])
	    			{
	        			if(b[0,0]==Convert.ToInt64(adress))
	        			{
	        				if(b[0,1] <= register && register < b[0,2]+b[0,1])
	        				{
	        					longvalue = b[1, register-b[0,1]];
			        			stringvalue = Convert.ToString(b[2, register-b[0,1]]);
			        			errorvalue = Convert.ToInt32(b[0,3]);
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
        
        class Popis
        {
        	private int channel;
        	private int adress;
        	private string statusvalue;
        	private int statusindex;
        	
        	public Popis()
            {
            }
            
            public void Update(int channel, int adress, string statusvalue, int statusindex)
            {
        		this.statusvalue=statusvalue;
        		this.adress=adress;
        		this.statusindex=statusindex;
        		this.channel=channel;
        		
        		// Channel and address are compared as decimal strings; statusindex must be a valid
        		// column of row 2.
        		foreach (string[,] b in FormMain.FormResume)
				{
				    if(b[0,0]==channel.ToString())
				    {
				    	if(b[0,1]==adress.ToString())
				    	{
				    		b[2,statusindex]=statusvalue;
				    		return;
				    	}
				    }
				}
            }
            
            public void Remove(int channel, int adress)
            {
        		this.adress=adress;
        		this.channel=channel;
        		
        		foreach (string[,] b in FormMain.FormResume)
				{
				    if(b[0,0]==channel.ToString())
				    {
				    	if(b[0,1]==adress.ToString())
				    	{
				    		// Returning right after Remove keeps the loop from advancing over the
				    		// changed collection.
				    		FormMain.FormResume.Remove(b);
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
    }
}
