/*
 * Runs a reset sequence and polls a status value until a confirming bit appears, and releases the
 * form's components on disposal. reset() first stops ReadingTimer and sends a masked value. It
 * then refreshes and reads the status up to three times. On success it writes a follow-up value
 * and reports in a message box. Otherwise it reports an error, and finally restarts the timer.
 */
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO.Compression;
using System.IO.Ports;
using System.Net.Mime;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.Channels;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

namespace Caldelio
{
    public partial class Form_id_0331_fw_0201 : Form
    {
	private void reset()
	{
	    ReadingTimer.Enabled = false;
	    
	    SetMaskValue(2, 2, 2);
	    
	    bool resetOk = false;
	    
	    // Every failed attempt sleeps 100 ms, including the third, so a failure blocks the calling
	    // thread for about 300 ms plus driver time.
	    for (int i = 0; i < 3; i++)
	    {
		CreateAndRegisterVariables100(2, 1);
		mDriver.UpdateItem(this.mStatusItem);
		// The read writes its attributes into the class-level attributes field.
		long z = m100Variables[0].GetInt64(ValueSelection.Subscribed, out attributes, ValueTransformation.User);
		
		// Tests bit 13: z = 0x2001 passes, while z = 0x1FFF fails.
		if ((z & 0x2000) > 0)// reset bit je 1
		{
		    SetValue(1, 1001);
		    
    		    string message, caption;
    		    MessageBoxButtons buttons;
    		    DialogResult result;

    		    // Displays the MessageBox.
    		    message = "Reset OK!";
    		    caption = "Reset";
    		    buttons = MessageBoxButtons.OK;
    		    result = MessageBox.Show(message, caption, buttons);
    		    
		    resetOk = true;
		    break;
		}
		else
		{
		    System.Threading.Thread.Sleep(100);
		}
	    }
	    
	    // Reached with resetOk false only when none of the three reads had the bit set.
	    if (!resetOk)
	    {
		string message, caption;
		
		MessageBoxButtons buttons;
		DialogResult result;

		// Displays the MessageBox.
		message = "Reset error!";
		caption = "Reset error!";
		buttons = MessageBoxButtons.OK;
		result = MessageBox.Show(message, caption, buttons);
	    }
	    
	    ReadingTimer.Enabled = true;
	} // End of reset
	
	
	protected override void Dispose(bool disposing)
	{
	    if (disposing)
	    {
		if (components != null)
		{
		    components.Dispose();
		}
	    }
	    // The base disposal runs whether or not disposing is true.
	    base.Dispose(disposing);
	}
	
	
    }
}
