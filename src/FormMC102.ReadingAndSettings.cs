/*
 * Drives a WinForms panel for one addressed module on a channel: it reads and shows live status,
 * time and measurements on a timer, and writes settings back through SetMaskValue, SetValue and
 * SetRelayValue. Reads go two ways: the tick uses Register objects, and the tab loaders and
 * command methods use CreateAndRegisterVariables100, then mDriver.UpdateItem, then the values from
 * m100Variables. Commands that poll or sleep switch ReadingTimer off first and back on afterwards,
 * on every exit. The allowwrite field is cleared while a tab loads, so the Checked and
 * SelectedIndex handlers that the loading fires do not write the read values back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.IO.Ports;
using System.Timers;
using ESG.RcWare.SCADA.Runtime;
using ESG.RcWare.SCADA.Runtime.Shared.Data;

namespace Caldelio
{
    public partial class FormMC102 : Form
    {
	//PRIVATE in EEPROM110######################################################
	private void writealltoeeprom()
	{
	// The timer stays off from the request until the user closes the message box. Both exits below
	// turn it back on, so any new return path must do the same.
	ReadingTimer.Enabled=false;

	    // Sets bit 1 of register 2 to ask for the write. The loop below then waits for bit 512 of
	    // register 2 to confirm it.
	    SetMaskValue(1,1,2);

		// There are at most three polls. Each failed poll sleeps 100 ms, the last one too, so a
		// failure shows its message after about 300 ms.
		for(int i = 0; i < 3; i++)
		{
		    // The variables are re-registered and refreshed on every pass, so each check sees a
		    // fresh value of register 2 and not a cached one.
		    CreateAndRegisterVariables100(2, 1);
		    mDriver.UpdateItem(mStatusItem);
		    longvalue = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Raw, out attributes, ValueTransformation.Transformed);
		    if ((longvalue & 512) > 0) 
		    {
			// This call uses mask 0 and value 0 on register 3.
			SetMaskValue(0,0,3);
			string Mymessage = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
			string MyTitle = "Writing to EEPROM finished";
			MessageBoxButtons MyButtons = MessageBoxButtons.OK;
			DialogResult   MyResult;
			MyResult = MessageBox.Show(Mymessage, MyTitle, MyButtons);

			ReadingTimer.Enabled=true;
			return;
		    }
		    else
		    {Thread.Sleep(100);}
		}
		string message = "Cannot write to EEPROM!";
		string title = "Writing to EEPROM finished";
		MessageBoxButtons buttons = MessageBoxButtons.OK;
		DialogResult result;
		result = MessageBox.Show(message, title, buttons);

        ReadingTimer.Enabled=true;
	}
	//PRIVATE in RESET################################################
	//PRIVATE in RESET################################################
	private void reset()
	{
	// This follows the same request-and-poll pattern as writealltoeeprom, with its own bits.
	ReadingTimer.Enabled=false;

	    // Sets bit 2 of register 2 to ask for the reset. Bit 4096 of register 2 is taken as the
	    // acknowledgement.
	    SetMaskValue(2,2,2);

		for(int i = 0; i < 3; i++)
		{
		    CreateAndRegisterVariables100(2, 1);
		    mDriver.UpdateItem(mStatusItem);
		    longvalue = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Raw, out attributes, ValueTransformation.Transformed);
		    if ((longvalue & 4096) > 0) 
		    {
			// Register 1001 is also the register that ReadingTimer_Tick reads as the upper 16 bits
			// of the uptime counter.
			SetValue(1,1001);		    //nastavi uptime na nulu
			string Mymessage = "Reset OK!";
			string MyTitle = "Reset";
			MessageBoxButtons MyButtons = MessageBoxButtons.OK;
			DialogResult   MyResult;
			MyResult = MessageBox.Show(Mymessage, MyTitle, MyButtons);

			ReadingTimer.Enabled=true;
			return;
		    }
		    else
		    {Thread.Sleep(100);}
		}
		string message = "Reset error!";
		string title = "Reset error!";
		MessageBoxButtons buttons = MessageBoxButtons.OK;
		DialogResult result;
		result = MessageBox.Show(message, title, buttons);

		ReadingTimer.Enabled=true;
	}
	//30########################################################
	private void FormFC010_Load(object sender, EventArgs e)
	{
	    // The address has to be taken before anything else runs, because createresumedata and
	    // every tick use realadresamoduluUC101.
	    realadresamoduluUC101=FormTransferChannel.adress;
	    readusermode();
	    readsettings();
	    // Loads the tab that is selected now, so it is filled before the first tick.
	    tabControl1_SelectedIndexChanged(sender, e);
	    createresumedata();
	    serialPort1=FormMain.calibratorport;

    	    // Polling starts last, after the address, the settings and the port have been set.
    	    ReadingTimer.Enabled=true;
	}
	//###########################Zavreni formu#######
	private void FormFC010_FormClosed(object sender, FormClosedEventArgs e)

	{

        // Uses the same channel and address as createresumedata and the Popis updates in the tick,
        // so those entries are cleared for this module.
        frmTransfer.BlockRemove(realadresamoduluUC101);
	    Popis mypopis=new Popis();
	    mypopis.Remove(channel,realadresamoduluUC101);
	}
	//30###################################################
	private void FormFC010_Activated(object sender, EventArgs e)
	{
	    if (WindowState == FormWindowState.Minimized)
	    {
		Application.DoEvents();
	    }
	}
	//30###################################################
	void FormFC010_KeyDown(object sender, KeyEventArgs e)
	{
	    // Each key is checked on its own, so exactly one action runs per key press. F5 does the
	    // same as the Refresh menu item.
	    if (e.KeyCode == Keys.F5)
	    {
		readsettings();
		tabControl1_SelectedIndexChanged(sender, e);
	    }
	    if (e.KeyCode == Keys.F8)
	    {
		writealltoeeprom();
	    }
	    if (e.KeyCode == Keys.F9)
	    {
		reset();
	    }
	    if (e.KeyCode == Keys.F1)
	    {
		Help.ShowHelp(this,Application.StartupPath.ToString()+"\\modcomtool.chm",HelpNavigator.TopicId,"400");
	    }
	}
	//Private void CbNewAddress_Enter(object sender, EventArgs e)#
	void CbNewAddress_Enter(object sender, EventArgs e)
	{
		
		// Saves the current text so that invalid input can be undone by the three handlers below.
		lastvalue = CbNewAddress.Text;
	}
	
	void CbNewAddress_SelectedIndexChanged(object sender, EventArgs e)
	{
	
		try
		{
		
		// Only addresses 1 to 255 are accepted. Text that is not a number, or is outside the Int16
		// range, makes Convert throw, and the catch restores the saved value.
		if ((Convert.ToInt16(CbNewAddress.Text) > 255) | (Convert.ToInt16(CbNewAddress.Text) <= 0) )
		
		{	
		    CbNewAddress.Text = lastvalue;
		}

		else
		{
		    ushort ushortnovaadresa=(ushort)Convert.ToInt16(CbNewAddress.Text);
		    // The address fills the low byte of register 3 under mask 0x00FF.
		    // CbBaudrate_SelectedIndexChanged fills the high byte under 0xFF00, so neither write
		    // touches the other. For example, address 10 is written as 0x000A.
		    SetMaskValue(255,ushortnovaadresa,3);
		    lastvalue = CbNewAddress.Text;
		}
	
		}
			
		catch (Exception ex)
		{
		    CbNewAddress.Text = lastvalue;
		}	
	}

	void CbNewAddress_KeyDown(object sender, KeyEventArgs e)
	{
		
		// The check and the write only run on Enter. Other keys pass through untouched.
		if (e.KeyCode == Keys.Return)
		{
		
		try
		{
		
		if ((Convert.ToInt16(CbNewAddress.Text) > 255) | (Convert.ToInt16(CbNewAddress.Text) <= 0) )
		
		{	
		    CbNewAddress.Text = lastvalue;
		}

		else
		{
		    ushort ushortnovaadresa=(ushort)Convert.ToInt16(CbNewAddress.Text);
		    SetMaskValue(255,ushortnovaadresa,3);
		    lastvalue = CbNewAddress.Text;
		}
	
		}
			
		catch (Exception ex)
		{
		    CbNewAddress.Text = lastvalue;
		}
		}	
	}
	//30###################################################
	void CbNewAddress_Leave(object sender, EventArgs e)
	{
	
		try
		{
		
		// This repeats the validation from SelectedIndexChanged and KeyDown, so leaving the box
		// also commits or undoes the value.
		if ((Convert.ToInt16(CbNewAddress.Text) > 255) | (Convert.ToInt16(CbNewAddress.Text) <= 0) )
		
		{	
		    CbNewAddress.Text = lastvalue;
		}

		else
		{
		    ushort ushortnovaadresa=(ushort)Convert.ToInt16(CbNewAddress.Text);
		    SetMaskValue(255,ushortnovaadresa,3);
		    lastvalue = CbNewAddress.Text;
		}
	
		}
			
		catch (Exception ex)
		{
		    CbNewAddress.Text = lastvalue;
		}	
	}
	//30###################################################
	//PRIVATE in createresumedata(##############################
	private void createresumedata()
	{
	    // Row 0 holds the channel, the address, the window title and a count. Row 1 holds the
	    // column names. Each name's column index matches the index that ReadingTimer_Tick passes
	    // to Popis.Update: DOHEAT is 0, and so on up to LOADCURRENT at 8.
	    string[,] resumedata = new string[3, 14];
	    resumedata[0, 0] = channel.ToString();
	    resumedata[0, 1] = realadresamoduluUC101.ToString();
	    resumedata[0, 2] = this.Text;
	    // Nine is the number of names filled into row 1 below.
	    resumedata[0, 3] = "9";
	    resumedata[1, 0] = "DOHEAT";
	    resumedata[1, 1] = "DI2"; 
	    resumedata[1, 2] = "PIDHEAT";
	    resumedata[1, 3] = "VALVE";
	    resumedata[1, 4] = "ACTUALTEMP";
	    resumedata[1, 5] = "VALVEPREF";
	    resumedata[1, 6] = "VALVEDAY";
	    resumedata[1, 7] = "VALVEALL";
	    resumedata[1, 8] = "LOADCURRENT";

	    FormMain.FormResume.Add(resumedata);
	}
	//30###################################################
	void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e)
	{
		writealltoeeprom();
	}
	//CFGinitialization##################################
	void BtInitialization_Click(object sender, EventArgs e)
	{
	// Unlike the EEPROM write, this makes a single check after a fixed 500 ms wait instead of
	// polling.
	ReadingTimer.Enabled=false;
	TbInitialization.AppendText("");
	TbInitialization.AppendText("Initializating eeprom...\r\n");
	// Sets bit 16 of register 2. Bit 1024 of the refreshed register 2 is treated as success.
	SetMaskValue(16,16,2);
	Thread.Sleep(500);

	    CreateAndRegisterVariables100(2, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            long initstatus = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Raw, out attributes, ValueTransformation.Transformed);
	    if((initstatus & 1024) >0)
	    {
		// The settings are reloaded only on success, so the form shows the values that came out of
		// initialization.
		readsettings();	
		TbInitialization.AppendText("Initialization eeprom: OK!\r\n");
	    }
	    else
	    {
		TbInitialization.AppendText("Initialization eeprom: ERROR!\r\n");
	    }

	ReadingTimer.Enabled=true;	
	}
	//RTC&Synchronization#################################
	void BtSynchronize_Click(object sender, EventArgs e) {TimeSynchronize();}
	//30########################################################
	void closeToolStripMenuItem_Click(object sender, EventArgs e)
	{
		Close();	
	}
	void graphToolStripMenuItem_Click(object sender, EventArgs e)
	{
	    graph_demo.FormGraph Graf = new graph_demo.FormGraph();
	    Graf.Show();
	}
	void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
	{
		FormRegisterList formlist=new FormRegisterList(frmTransfer,LbModul.Text,realadresamoduluUC101,channel,false);
		formlist.Show();
	}
	void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
	{
		FormRegisterList formlist=new FormRegisterList(frmTransfer,LbModul.Text,realadresamoduluUC101,channel,true);
		formlist.Show();
	}
	void refreshToolStripMenuItem_Click(object sender, EventArgs e)
	{

		readsettings();
		tabControl1_SelectedIndexChanged(sender, e);
	}

	//logo####################
	void PbMaxSize_Click(object sender, EventArgs e)
	{
	    // The service user gets a taller form that also shows the initialization group. Other
	    // users get 720x510.
	    ChangeFormSize(720,510);
	    PbMaxSize.Visible=false;
	    PbMinSize.Visible=true;
	    if (FormMain.programuser=="service")
	    {                    
		ChangeFormSize(720,630);
		GbInitialization.Visible =true; 
	    }
	}
	void PbMinSize_Click(object sender, EventArgs e)
	{
	    // Returns to the narrow layout and always hides the initialization group, whoever the user
	    // is.
	    ChangeFormSize(310,510);
	    PbMinSize.Visible=false;
	    PbMaxSize.Visible=true;
	    GbInitialization.Visible =false;
	}
	//TIMER#################################
	//TIMER#################################
	//Private void ReadingTimer_Tick(object sender, EventArgs e)
	void ReadingTimer_Tick(object sender, EventArgs e)
	{
	// Register 3 is the main status: bit 32768 shows commissioning (INIT: register 2 bit 256), and
	// error value 1 means no answer. comstatus is the same object and is reused for every later
	// register.
	Register bsstatus= new Register(channel,realadresamoduluUC101,3);
	// Register 3 is fetched here once, and later Update calls on comstatus change bsstatus too.
	// That is why every bsstatus check is placed before the first Update.
	Register init = new Register(channel,realadresamoduluUC101,2);
	Register comstatus = bsstatus;
	Popis mypopis=new Popis();

	if(bsstatus.ErrorValue==1)
	{
	    toolStripStatusSTATUS.BackColor = Color.Red;
	    toolStripStatusSTATUS.Text = "Disconnected!";
	}
	else
	{
	    toolStripStatusSTATUS.BackColor = Color.Transparent;
	    toolStripStatusSTATUS.Text = "Connected...";
	}
	//TSStatus-hlavni status##########################################
	if ((init.LongValue & 256)==0)
	    {toolStripStatusINIT.Visible = false;}
	else
	    {toolStripStatusINIT.Visible = true;}
		
	if ((bsstatus.LongValue & 32768)>0)
	    { toolStripStatusCOMMISSIONING.Visible = true;}
	else
	    { toolStripStatusCOMMISSIONING.Visible = false;}
	    
		// Register 7 holds the digital states. Bits 1 and 512 go to Popis columns 0 and 1, and
		// bits 2048 and 4096 only colour the controls.
		comstatus.Update(channel,realadresamoduluUC101,7);
		if ((comstatus.LongValue & 1)>0)
		{
		    BtDOHeat.BackColor = Color.LightGreen;
		    mypopis.Update(channel,realadresamoduluUC101,"1",0);
		}
		else
		{
		    BtDOHeat.BackColor = Color.Empty;
		    mypopis.Update(channel,realadresamoduluUC101,"0",0);
		}
		if ((comstatus.LongValue & 512)>0)
		{
		    btdi2.BackColor = Color.LightGreen;
		    mypopis.Update(channel,realadresamoduluUC101,"1",1);
		}
		else
		{
		    btdi2.BackColor = Color.Empty;
		    mypopis.Update(channel,realadresamoduluUC101,"0",1);
		}
		if ((comstatus.LongValue & 2048)>0)
		{
		    TbSensorStatus.Text = "Error!";
		    TbSensorStatus.BackColor = Color.Red;
		}
		else
		{
		    TbSensorStatus.Text = "OK";
		    TbSensorStatus.BackColor = Color.LightGreen;
		}
		if ((comstatus.LongValue & 4096)>0)
		{
		    TbLoadCurrent.BackColor = Color.Red;
		}
		else
		{
		    TbLoadCurrent.BackColor = Color.LightGreen;
		}

		
		comstatus.Update(channel,realadresamoduluUC101,32);
		// Register 32 holds two BCD pairs. The seconds are in bits 0 to 7 and the minutes in bits
		// 8 to 15. For 0x3457 the seconds are 7 + 5×10 = 57.
		double rmcassec = (comstatus.LongValue &   15)+(((comstatus.LongValue & 240)>>4) *10);
		
		// Pads with a leading zero, so 7 seconds shows as "07".
		if (rmcassec <10)
		{cassec = "0"+Convert.ToString(rmcassec);}
		else
		{cassec = Convert.ToString(rmcassec);}
		
		// For 0x3457 the minutes are 4 + 3×10 = 34.
		double rmcasmin = ((comstatus.LongValue &  3840)>>8)+(((comstatus.LongValue &   61440)>>12) *10);

		if (rmcasmin <10)
		{casmin = "0"+Convert.ToString(rmcasmin);}
		else
		{casmin = Convert.ToString(rmcasmin);}
			
		comstatus.Update(channel,realadresamoduluUC101,33);
		// The hour comes from the low BCD byte of register 33 and is not padded. For 0x0012 it
		// shows "12", so the text reads "12:34:57".
		double rmcashod = ((comstatus.LongValue &  15)+((comstatus.LongValue & 240) >> 4) *10);
		
		Tb_RTC_Time.Text=Convert.ToString(rmcashod)+":"+casmin+":"+cassec;

		// While PC sync is ticked, the manual boxes follow the PC clock on every tick.
		// TimeSynchronize sends the PC time in that case anyway.
		if (Chb_RTC_SynchronizePCTime.Checked)
		{
		    TbSynchronizeSeconds.Text=DateTime.Now.Second.ToString();
		    TbSynchronizeMinute.Text=DateTime.Now.Minute.ToString();
		    TbSynchronizeHour.Text=DateTime.Now.Hour.ToString();
		}//timer###################
		comstatus.Update(channel,realadresamoduluUC101,8);
		// The cast to short binds before the mask, so this takes the low byte of register 8. For
		// 0x3C64 the PID output is 0x64, which is 100%.
		long templong=(short)comstatus.LongValue & 255;
		byte tempbyte=(byte)templong;
		TbPIDHeat.Text=Convert.ToString(tempbyte)+"%";
		mypopis.Update(channel,realadresamoduluUC101,Convert.ToString(tempbyte),2);
		
		comstatus.Update(channel,realadresamoduluUC101,8);
		// This takes the high byte of the same word. For 0x3C64 the valve value is 0x3C, which is
		// 60%.
		templong=(short)comstatus.LongValue & 65280;
		templong = templong>>8;
		tempbyte=(byte)templong;
		TbValve.Text=Convert.ToString(tempbyte)+"%";
		mypopis.Update(channel,realadresamoduluUC101,Convert.ToString(tempbyte),3);	
		
		comstatus.Update(channel,realadresamoduluUC101,21);
		// Reads the value as a signed 16-bit number.
		long signed =(short)comstatus.LongValue;
		// ~signed + 1 equals -signed, so dividing by -100 gives signed/100. A raw 0xFF38 is -200
		// and shows -2.00 °C, and a raw 2150 shows 21.50 °C.
		double negative =Convert.ToDouble(~signed+1)/-100;
		TbActTemp.Text=String.Format("{0:F2}",negative)+"°C";
		mypopis.Update(channel,realadresamoduluUC101,String.Format("{0:F2}",negative),4);
		
		comstatus.Update(channel,realadresamoduluUC101,14);
		templong=(short)comstatus.LongValue;
		// The byte cast keeps only the low 8 bits, so values above 255 wrap around.
		tempbyte=(byte)templong;
		TbValvepref.Text=Convert.ToString(tempbyte)+" min";
		mypopis.Update(channel,realadresamoduluUC101,Convert.ToString(tempbyte),5);
		
		comstatus.Update(channel,realadresamoduluUC101,18);
		templong=(short)comstatus.LongValue;
		tempbyte=(byte)templong;
		TbValveday.Text=Convert.ToString(tempbyte)+" min";
		mypopis.Update(channel,realadresamoduluUC101,Convert.ToString(tempbyte),6);

		comstatus.Update(channel,realadresamoduluUC101,19);
		// Registers 19 and 20 form one 32-bit count, low word first. If 19 holds 16 and 20 holds
		// 1, the total is 65536 + 16 = 65552 min.
		long valvealll=comstatus.LongValue;
		comstatus.Update(channel,realadresamoduluUC101,20);
		long valvehhhh=comstatus.LongValue;
		valvehhhh=valvehhhh<<16;
		TbValveall.Text=Convert.ToString(valvealll+valvehhhh)+" min";
		mypopis.Update(channel,realadresamoduluUC101,Convert.ToString(valvealll+valvehhhh),7);

		comstatus.Update(channel,realadresamoduluUC101,24);
		// The load current is signed, so a negative reading shows with a minus sign.
		templong=(short)comstatus.LongValue;
		TbLoadCurrent.Text=Convert.ToString(templong)+" mA";
		mypopis.Update(channel,realadresamoduluUC101,Convert.ToString(templong),8);

		comstatus.Update(channel,realadresamoduluUC101,25);
		// The mode bits are tested in order, so a later set bit overrides an earlier one. If none
		// is set, TbActMode keeps its previous text.
		if ((comstatus.LongValue & 1)>0)
		{TbActMode.Text="Comfort";}
		if ((comstatus.LongValue & 2)>0)
		{TbActMode.Text="Precomfort";}
		if ((comstatus.LongValue & 4)>0)
		{TbActMode.Text="Economy";}

		// The high byte of register 25 is shown as the integrated PID percentage.
		templong=(short)comstatus.LongValue & 65280;
		templong = templong>>8;
		tempbyte=(byte)templong;
		TbPIDIntegrated.Text=Convert.ToString(tempbyte)+"%";

		
		comstatus.Update(channel,realadresamoduluUC101,13);
		// Uses the same signed hundredths conversion as the actual temperature.
		signed =(short)comstatus.LongValue;
		negative =Convert.ToDouble(~signed+1)/-100;
		TbSetptHeat.Text=String.Format("{0:F2}",negative)+"°C";
		
		comstatus.Update(channel,realadresamoduluUC101,1000);
		// The uptime is built from registers 1000 and 1001 in the same low-plus-high way as
		// registers 19 and 20.
		valvealll=comstatus.LongValue;
		comstatus.Update(channel,realadresamoduluUC101,1001);
		valvehhhh=comstatus.LongValue;
		valvehhhh=valvehhhh<<16;
		toolStripStatusUPTIME.Text=Convert.ToString(valvealll+valvehhhh);
		
		comstatus.Update(channel,realadresamoduluUC101,6);
		toolStripStatusEEPROMWRITE.Text= Convert.ToString(comstatus.LongValue);

	}
	//ZMENA CBBAUD#############################
	//SETFORMSIZE##########################################################################
	void ChangeFormSize(int width,int height)
	{
	    // Setting the minimum and maximum to the same size fixes the form at that size. Only the
	    // width gets FormMain.BorderWidth added.
	    MinimumSize = new System.Drawing.Size(width+FormMain.BorderWidth,height);
	    MaximumSize =MinimumSize;
	    Size = MinimumSize;
	}

	void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
	{
		// This is skipped while a tab is loading, so filling the combo box from the device does
		// not write the value back.
		if (allowwrite)
		{
		// Text that matches none of these leaves br as it was, so the last selected code is
		// written again.
		if (CbBaudrate.Text == "1200") {br = 0x0A;}
		if (CbBaudrate.Text == "2400") {br = 0x0B;}
		if (CbBaudrate.Text == "4800") {br = 0x0C;}
		if (CbBaudrate.Text == "9600") {br = 0x0D;}
		if (CbBaudrate.Text == "19200") {br = 0x0E;}
		if (CbBaudrate.Text == "38400") {br = 0x0F;}
		if (CbBaudrate.Text == "57600") {br = 0x10;}
		if (CbBaudrate.Text == "115200") {br = 0x11;}
		
		// The code moves into the high byte of register 3. For 19200, 0x0E becomes 0x0E00 under
		// mask 0xFF00, and the address byte is left as it is.
		ushort ushortbaudrate=(ushort)(br<<8);
		SetMaskValue(0xFF00, ushortbaudrate, 3);
		CbBaudrate.BackColor = System.Drawing.SystemColors.Window;
	    }
	}
	//iniceprom#############################
	void iniceprom()
	{
	    // Sets the same request bit as writealltoeeprom, but does not poll for the result.
	    SetMaskValue(1,1,2);
	}
	//TEMPERATURE################
	//TEMPERATURE################
	void temperature()
	{		
		// The values are taken from list positions 3, 4 and 5 of the block that was just
		// refreshed. Each one is read as signed hundredths of a degree.
		CreateAndRegisterVariables100(11, 9);
		mDriver.UpdateItem(mStatusItem);
		RuntimeValueAttributes attributes;
		long setdaytemp = (short)((CommunicationVariable)m100Variables[3]).GetInt64(ValueSelection.Raw, out attributes, ValueTransformation.Transformed);
		double tempr =Convert.ToDouble (setdaytemp)/100;
		Tb_Temperature_SetDayHeatingTemp.Text =String.Format("{0:F2}",tempr);

		long setnighttemp = (short)((CommunicationVariable)m100Variables[4]).GetInt64(ValueSelection.Raw, out attributes, ValueTransformation.Transformed);
		double temppn =Convert.ToDouble (setnighttemp)/100;
		Tb_Temperature_SetNightHeatingTemp.Text =String.Format("{0:F2}",temppn);

		long setdepresstemp = (short)((CommunicationVariable)m100Variables[5]).GetInt64(ValueSelection.Raw, out attributes, ValueTransformation.Transformed);
		double temppd =Convert.ToDouble (setdepresstemp)/100;
		Tb_Temperature_SetDepressionHeatingTemp.Text =String.Format("{0:F2}",temppd);
	}
	//outputs################
	//outputs################
	void outputs()
	{
		// Bit 2 of the first value sets the manual-overheat check box. The low byte of the second
		// value is its set value.
		CreateAndRegisterVariables100(9, 2);
		mDriver.UpdateItem(mStatusItem);
		RuntimeValueAttributes attributes;
		long res = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Raw, out attributes, ValueTransformation.Transformed);
		if ((res & 2)>0) {Tb_Outputs_ManualOverheat.Checked=true;}
	    	else{Tb_Outputs_ManualOverheat.Checked=false;}	
		res = ((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.Raw, out attributes, ValueTransformation.Transformed);
		Tb_Outputs_ManualOverheat_Value.Text = Convert.ToString(res & 255);
	}

	//serialport################
	//serialport################
	void serialport()
	{
		CreateAndRegisterVariables100(4, 1);
		mDriver.UpdateItem(mStatusItem);
		RuntimeValueAttributes attributes;
		// Bits 1 and 2 hold the parity. If both are set, "Odd" wins because it is checked second.
		long com = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Raw, out attributes, ValueTransformation.Transformed);
		// The parity bits are tested in order. None is set when neither parity bit is set, so it
		// overrides the two checks above.
		if ((com & 1)>0){CbSerialPortSettingsParity.Text="Even";}
		if ((com & 2)>0){CbSerialPortSettingsParity.Text="Odd";}
		if ((com & 3)==0){CbSerialPortSettingsParity.Text="None";}

		// Bit 4 alone chooses the stop bits, so exactly one of the two assignments runs.
		if ((com & 4)>0){CbSerialPortSettingsStopBits.Text="Two";}
		if ((com & 4)==0){CbSerialPortSettingsStopBits.Text="One";}
	}		
	
	//setmodes################
	void setmodes()
	{
	    CreateAndRegisterVariables100(22, 1);
	    mDriver.UpdateItem(mStatusItem);
	    RuntimeValueAttributes attributes;
	    // Bits 1, 2 and 4 match the low bits of the values that the mode radio handlers write to
	    // register 22.
	    long mod = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Raw, out attributes, ValueTransformation.Transformed);
	    if ((mod & 1) >0)
	    {Rb_PresenceMode_SET_Comfort.Checked = true;}
	    else
	    {Rb_PresenceMode_SET_Comfort.Checked = false;}

	    if ((mod & 2)>0)
	    {Rb_PresenceMode_SET_Precomfort.Checked = true;}
	    else
	    {Rb_PresenceMode_SET_Precomfort.Checked = false;}

	    if ((mod & 4)>0)
	    {Rb_PresenceMode_SET_Economy.Checked = true;}
	    else
	    {Rb_PresenceMode_SET_Economy.Checked = false;}
	}	 	
	void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
	{	
		// Tab 2 is the only tab filled without clearing allowwrite. It only sets text boxes, and
		// none of their handlers shown here check allowwrite.
		if (tabControl1.SelectedIndex == 0)
		{
		    // Clearing allowwrite keeps the CheckedChanged handlers from writing the modes back
		    // while setmodes sets the radio buttons.
		    allowwrite = false;
		    setmodes();
		    allowwrite = true;
		}
		if (tabControl1.SelectedIndex == 1) {
		    allowwrite = false;
		    readnastaveni();
		    allowwrite = true;
		}
		if (tabControl1.SelectedIndex == 2) {temperature();}
		if (tabControl1.SelectedIndex == 3) {
		    allowwrite = false;
		    outputs();
		    allowwrite = true;
		}
		if (tabControl1.SelectedIndex == 4) {
		    allowwrite = false;
		    serialport();
		    allowwrite = true;
		}
	}
	//30
	void btoutheat_Click(object sender, EventArgs e)
	{
	    // Each relay button passes a single bit: 0x1, 0x2, 0x4, 0x8 or 0x10.
	    SetRelayValue(0x1);
	}
	//30
	void btoutcool_Click(object sender, EventArgs e)
	{
	    SetRelayValue(0x2);
	}
	//30
	void btoutfan1_Click(object sender, EventArgs e)
	{
	    SetRelayValue(0x4);
	}
	//30
	void btoutfan2_Click(object sender, EventArgs e)
	{
	    SetRelayValue(0x8);
	}
	//30
	void btoutfan3_Click(object sender, EventArgs e)
	{
	    SetRelayValue(0x10);
	}
	//TIMESYNCHRONIZE#########################################
	//TIMESYNCHRONIZE#########################################
	void TimeSynchronize()
	{	
		BtSynchronize.Enabled = false;		
		ReadingTimer.Enabled = false;		
		// Repaints now, so the disabled button shows before the thread blocks in the sleeps below.
		Refresh();
		try
		{



		if (Chb_RTC_SynchronizePCTime.Checked)
		{
		    // den is set only in this branch. The manual branch reuses whatever value den last
		    // held, and it is 1 for Monday through 7 for Sunday.
		    if (DateTime.Now.DayOfWeek.ToString()=="Monday"){den=1;}
		    if (DateTime.Now.DayOfWeek.ToString()=="Tuesday"){den=2;}
		    if (DateTime.Now.DayOfWeek.ToString()=="Wednesday"){den=3;}
		    if (DateTime.Now.DayOfWeek.ToString()=="Thursday"){den=4;}
		    if (DateTime.Now.DayOfWeek.ToString()=="Friday"){den=5;}
		    if (DateTime.Now.DayOfWeek.ToString()=="Saturday"){den=6;}
		    if (DateTime.Now.DayOfWeek.ToString()=="Sunday"){den=7;}

		    // Minutes and seconds are packed as four BCD digits, taken one second ahead. At
		    // 12:34:56 this gives 0x3457, which
		    // is written whole to register 31.
		    DateTime next = DateTime.Now.AddSeconds(1);
		    // Taking the time one second ahead leaves room for the delay before the write.
		    long permitation =(next.Minute / 10 << 12) + (next.Minute % 10 << 8) + (next.Second / 10 << 4) + (next.Second % 10);
		    SetMaskValue(65535,(ushort)permitation,31);
		    Thread.Sleep(300);
		    // The day goes in the high byte and the BCD hour in the low byte. On a Wednesday at
		    // 14:xx this gives (3<<8) + (1<<4) + 4 = 0x0314. This reading of the hour comes after
		    // the first write and its 300 ms sleep.
		    permitation=(den << 8)+((DateTime.Now.Hour / 10 << 4) + DateTime.Now.Hour % 10);
		    SetMaskValue(65535,(ushort)permitation,32);
		    Thread.Sleep(300);
		}
		else
		{
		    // This is the same packing as the PC-time branch, but the digits come from the text
		    // boxes. Non-numeric text throws from Convert.ToInt16 and is caught below.
		    TimeSpan entered = new TimeSpan(0, Convert.ToInt16(TbSynchronizeMinute.Text), Convert.ToInt16(TbSynchronizeSeconds.Text) + 1);
		    // Only the Minutes and Seconds parts are packed, so a carry into hours is dropped.
		    long permitation=(entered.Minutes / 10 << 12) + (entered.Minutes % 10 << 8) + (entered.Seconds / 10 << 4) + (entered.Seconds % 10);
		    // Unlike the PC-time branch, each write here is preceded by setting bit 1 of register
		    // 2.
		    SetMaskValue(1,1,2);
		    SetMaskValue(65535,(ushort)permitation,31);
		    Thread.Sleep(300);
		    permitation=(den << 8)+((Convert.ToInt16(TbSynchronizeHour.Text) / 10 << 4) + Convert.ToInt16(TbSynchronizeHour.Text) % 10);
		    SetMaskValue(1,1,2);
		    SetMaskValue(65535,(ushort)permitation,32);
		    Thread.Sleep(500);
		}

		}
		catch (FormatException)
		{
			// Only format and overflow errors are reported. Any other exception still passes
			// through finally, which turns the button and the timer back on.
			MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
		}
		catch (OverflowException)
		{
			MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
		}
		finally
		{
			BtSynchronize.Enabled = true;
			ReadingTimer.Enabled = true;
		}
	}
	//Rb_SetMode########################
	void RbPresenceModeHotelSetModeComfort_CheckedChanged(object sender, EventArgs e)
	{
		if (allowwrite)
		{
			if (Rb_PresenceMode_SET_Comfort.Checked)
			{
			    // 32769 is 0x8001. Its low bits match the Comfort bit that setmodes reads, and bit
			    // 0x8000 is set as well.
			    SetMaskValue(65535,32769,22);
			}
		}
	} 
	//Rb_SetMode#####################
	void RbPresenceModeHotelSetModePrecomfort_CheckedChanged(object sender, EventArgs e)
	{
		if (allowwrite)
		{
			if (Rb_PresenceMode_SET_Precomfort.Checked)
			{	
			    // 32770 is 0x8002, the Precomfort bit plus 0x8000.
			    SetMaskValue(65535,32770,22);
			}
		}
	} 
	//Rb_SetMode######################
	void RbPresenceModeHotelSetModeEconomy_CheckedChanged(object sender, EventArgs e)
	{
		if (allowwrite)
		{
			if (Rb_PresenceMode_SET_Economy.Checked)
			{
			    // 32772 is 0x8004, the Economy bit plus 0x8000.
			    SetMaskValue(1048575,32772,22);
			}
		}
	}  
	//Private void Rb_ControllerSettings_ValveExcercise_ON_CheckedChanged(object sender, EventArgs e)#
	void Rb_ControllerSettings_ValveExcercise_ON_CheckedChanged(object sender, EventArgs e)
	{
		if (allowwrite)
		{
			if (Rb_ControllerSettings_ValveExcercise_ON.Checked)
			{
				    // Bit 16 of register 25 is set or cleared to match the radio button. Other
				    // bits are left alone by the mask.
				    SetMaskValue(16,16,25);
			}
			else
			{
				SetMaskValue(16,0,25);
			}
		}
	}  
	//Private void Chb_ControllerSettings_RegulationType_ONOFF_CheckedChanged(object sender, EventArgs e)#####
	void Chb_ControllerSettings_RegulationType_ONOFF_CheckedChanged(object sender, EventArgs e)
	{
		if (allowwrite)
		{
			if (Chb_ControllerSettings_RegulationType_ONOFF.Checked)
			{
				// Bit 128 of register 25 follows the check box. Register 25 also holds the mode
				// bits and the PID byte that the tick reads.
				SetMaskValue(128,128,25);
			}
			else
			{
				SetMaskValue(128,0,25);
			}
		}
	} 
	//Private void Chb_ControllerSettings_Valvepolarity_NO_CheckedChanged(object sender, EventArgs e)#######
	void Chb_ControllerSettings_Valvepolarity_NO_CheckedChanged(object sender, EventArgs e)
	{
		if (allowwrite)
		{
			if (Chb_ControllerSettings_Valvepolarity_NO.Checked)
			{
				// Bit 32 of register 25 follows the check box.
				SetMaskValue(32,32,25);
			}
			else
			{
				SetMaskValue(32,0,25);
			}
		}
	}     
	//Persistent - zayti#########
	void Tb_ControllerSettings_Pband_Enter(object sender, EventArgs e)
	{
		// Saves the current text so that a rejected entry can be put back.
		lastvalue = Tb_ControllerSettings_Pband.Text;
	} 
	//Persistent#######################
	void Tb_ControllerSettings_Pband_KeyDown(object sender, KeyEventArgs e)
	{
		try
		{	
			if (e.KeyCode == Keys.Return)
			{
			    // The device stores tenths, so 6553.5 is the largest value that still fits in 16
			    // bits after the ×10.
			    if (Convert.ToDouble(Tb_ControllerSettings_Pband.Text)<= 6553.5  & Convert.ToDouble(Tb_ControllerSettings_Pband.Text) >= 0)
			    {
				Monitor.Enter(this);
				// Convert.ToUInt16 rounds the scaled value to the nearest whole number. 12.5
				// becomes 125, and 12.34 becomes 123.
				ushortvalue=Convert.ToUInt16(Convert.ToDouble(Tb_ControllerSettings_Pband.Text)*10);
				SetMaskValue(65535,ushortvalue,26);
				lastvalue = Tb_ControllerSettings_Pband.Text;
				Monitor.Exit(this);
			    }
			    else
			    {
				    string mymessage = "Only number (0 -> 6553,5)";
				    string mytitle = "P band";
				    MessageBoxButtons mybuttons = MessageBoxButtons.OK;
				    DialogResult   myresult;
				    myresult = MessageBox.Show( mymessage, mytitle, mybuttons);
				    Tb_ControllerSettings_Pband.Text = lastvalue;
			    }
			}
		
		}
		catch (Exception ex)
		{
			    string mymessage = "Only number (0 -> 65535)";
			    string mytitle = "P band";
			    MessageBoxButtons mybuttons = MessageBoxButtons.OK;
			    DialogResult   myresult;
			    myresult = MessageBox.Show( mymessage, mytitle, mybuttons);

			Tb_ControllerSettings_Pband.Text = lastvalue;
		}	
  
	}  
	//Persistent################
	void Tb_ControllerSettings_Pband_Leave(object sender, EventArgs e)
	{
		try
		{	
			// This is the same check and write as the Enter-key handler, done when focus leaves
			// the box.
			if (Convert.ToDouble(Tb_ControllerSettings_Pband.Text)<= 6553.5  & Convert.ToDouble(Tb_ControllerSettings_Pband.Text) >= 0)
			{
				Monitor.Enter(this);
				ushortvalue=Convert.ToUInt16(Convert.ToDouble(Tb_ControllerSettings_Pband.Text)*10);
				SetMaskValue(65535,ushortvalue,26);
				lastvalue = Tb_ControllerSettings_Pband.Text;
				Monitor.Exit(this);
			}
			else
			{
				    string mymessage = "Only number (0 -> 6553,5)";
				    string mytitle = "P band";
				    MessageBoxButtons mybuttons = MessageBoxButtons.OK;
				    DialogResult   myresult;
				    myresult = MessageBox.Show( mymessage, mytitle, mybuttons);

			    Tb_ControllerSettings_Pband.Text = lastvalue;
			}
		
		}
		catch (Exception ex)
		{
			    // This runs when the text does not parse as a number. The previous value is
			    // restored.
			    string mymessage = "Only number (0 -> 65535)";
			    string mytitle = "P band";
			    MessageBoxButtons mybuttons = MessageBoxButtons.OK;
			    DialogResult   myresult;
			    myresult = MessageBox.Show( mymessage, mytitle, mybuttons);

			Tb_ControllerSettings_Pband.Text = lastvalue;
		}	
  
	}     
	//Persistent - zayti#################
	void Tb_ControllerSettings_Iconst_Enter(object sender, EventArgs e)
	{
		// Saves the current text so that later handlers can restore it if the new value is
		// rejected.
		lastvalue = Tb_ControllerSettings_Iconst.Text;
	} 
    }
}
