using System;
using System.Windows.Forms;

namespace Caldelio
  {
   public partial class FormUIxxx_fw_0206 : System.Windows.Forms.Form
    {
     /// <summary>
     /// Enter key path for the remote setpoint. The accepted range is -200 &lt; value &lt;= 199.99.
     /// The XOR is true only when the first test holds and the second fails. So -200 itself is
     /// rejected and -199.99 is accepted.
     /// </summary>
     private void Tb_Rem4_Value_KeyDown(object sender, KeyEventArgs e)
	  {
	   // Text that does not parse throws inside this try, including an empty box. The catch shows
	   // the same range message and puts back the last accepted text.
	   try
	    {
	     // Stiskli jste Enter?
	     if(e.KeyCode==Keys.Return)
	      {
	       // Je zadaná hodnota v platném rozsahu?
	       if((Convert.ToDouble(Tb_Rem4_Value.Text)<=199.99)^(Convert.ToDouble(Tb_Rem4_Value.Text)<=(-200)))
	        {
		     // Lock
		     System.Threading.Monitor.Enter(this);
             // Uložit novou hodnotu
	         long number=Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Value.Text)*100);
			 // The value is sent in hundredths. For example, 21.5 becomes 2150 and -12.34 becomes
			 // -1234. Convert.ToInt64 rounds, so a scaled product such as 1234.9999 still gives
			 // 1234 rather than 1233.
			 SetValue(number,remote4);
	         // Uložit lastvalue
			 lastvalue=Tb_Rem4_Value.Text;
		     // Unlock
		     System.Threading.Monitor.Exit(this);
	        }
	       else
	        {
	         // Zpráva, že zadaná hodnota mimo povolený rozsah
	         string message="Only number (-199,99 -> +199,99)";
	         string caption="Only number (-199,99 -> +199,99)";
	         MessageBoxButtons buttons=MessageBoxButtons.OK;
		     DialogResult result;
	         // Potvrzeno - tímto načteme a zobrazíme staré hodnoty
	         result=MessageBox.Show(message,caption,buttons);
			 // lastvalue is a single field shared by every text box on this form. It holds
			 // whatever text the box that last received focus had, or the last accepted entry.
			 Tb_Rem4_Value.Text=lastvalue;
	        }
	      }
	    }
       catch(Exception)
	    {
	     // Zpráva, že v textu je nečíselná hodnota
	     string message="Only number (-199,99 -> +199,99)";
	     string caption="Only number (-199,99 -> +199,99)";
	     MessageBoxButtons buttons=MessageBoxButtons.OK;
		 DialogResult result;
	     // Potvrzeno - tímto načteme a zobrazíme staré hodnoty
	     result=MessageBox.Show(message,caption,buttons);
		 Tb_Rem4_Value.Text=lastvalue;
	    }
	  }

     /// <summary>
     /// Leaving the box applies the same check and the same write as pressing Enter. So a value is
     /// also committed when focus moves away without Enter.
     /// </summary>
     private void Tb_Rem4_Value_Leave(object sender, EventArgs e)
      {
       try
	    {
	     // Je zadaná hodnota v platném rozsahu?
	     if((Convert.ToDouble(Tb_Rem4_Value.Text)<=199.99)^(Convert.ToDouble(Tb_Rem4_Value.Text)<=(-200)))
	      {
		   // Lock
		   System.Threading.Monitor.Enter(this);
           // Uložit novou hodnotu
	       long number=Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Value.Text)*100);
		   SetValue(number,remote4);
	       // Uložit lastvalue
		   lastvalue=Tb_Rem4_Value.Text;
		   // Unlock
		   System.Threading.Monitor.Exit(this);
	      }
	     else
	      {
	       // Zpráva, že zadaná hodnota mimo povolený rozsah
	       string message="Only number (-199,99 -> +199,99)";
	       string caption="Only number (-199,99 -> +199,99)";
	       MessageBoxButtons buttons=MessageBoxButtons.OK;
		   DialogResult result;
	       // Potvrzeno - tímto načteme a zobrazíme staré hodnoty
	       result=MessageBox.Show(message,caption,buttons);
		   Tb_Rem4_Value.Text=lastvalue;
	      }
	    }
       catch(Exception)
	    {
	     // Zpráva, že v textu je nečíselná hodnota
	     string message="Only number (-199,99 -> +199,99)";
	     string caption="Only number (-199,99 -> +199,99)";
	     MessageBoxButtons buttons=MessageBoxButtons.OK;
		 DialogResult result;
	     // Potvrzeno - tímto načteme a zobrazíme staré hodnoty
	     result=MessageBox.Show(message,caption,buttons);
		 Tb_Rem4_Value.Text=lastvalue;
	    }
      }

     /// <summary>
     /// Each Enter handler reloads the shared lastvalue from its own box. This is what lets a
     /// rejected entry be restored to that box's previous text.
     /// </summary>
     private void Tb_Rem4_Step_Enter(object sender, EventArgs e)
      {
	   // Uložím si starou hodnotu
       lastvalue=Tb_Rem4_Step.Text;
      }

     /// <summary>
     /// The step is accepted only when 0 &lt; step &lt;= 2.55. Zero itself is rejected by the XOR.
     /// </summary>
     private void Tb_Rem4_Step_KeyDown(object sender, KeyEventArgs e)
	  {
	   try
	    {
	     // Stiskli jste Enter?
	     if(e.KeyCode==Keys.Return)
	      {
	       // Je zadaná hodnota v platném rozsahu?
	       if((Convert.ToDouble(Tb_Rem4_Step.Text)<=2.55)^(Convert.ToDouble(Tb_Rem4_Step.Text)<=0))
	        {
		     // Lock
		     System.Threading.Monitor.Enter(this);
		     // The step is scaled to hundredths and placed in the upper byte. For example, 1.5
		     // becomes 150, and 150<<8 gives 0x9600. The maximum, 2.55, becomes 255 and then
		     // 0xFF00, so the full range fits in one byte.
		     shortvalue=(ushort)(Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Step.Text)*100)<<8);
		     // Uložit novou hodnotu (maska)
		     SetMaskValue(0xff00,shortvalue,step4);
	         // Uložit lastvalue
			 lastvalue=Tb_Rem4_Step.Text;
		     // Unlock
		     System.Threading.Monitor.Exit(this);
	        }
	       else
	        {
	         // Zpráva, že zadaná hodnota mimo povolený rozsah
	         string message="Only number (0 -> 2,55)";
	         string caption="Only number (0 -> 2,55)";
	         MessageBoxButtons buttons=MessageBoxButtons.OK;
		     DialogResult result;
	         // Potvrzeno - tímto načteme a zobrazíme staré hodnoty
	         result=MessageBox.Show(message,caption,buttons);
			 Tb_Rem4_Step.Text=lastvalue;
	        }
	      }
	    }
       catch(Exception)
	    {
	     // Zpráva, že v textu je nečíselná hodnota
	     string message="Only number (0 -> 2,55)";
	     string caption="Only number (0 -> 2,55)";
	     MessageBoxButtons buttons=MessageBoxButtons.OK;
		 DialogResult result;
	     // Potvrzeno - tímto načteme a zobrazíme staré hodnoty
	     result=MessageBox.Show(message,caption,buttons);
		 Tb_Rem4_Step.Text=lastvalue;
	    }
	  }

     private void Tb_Rem4_Step_Leave(object sender, EventArgs e)
      {
	   try
	    {
	     // Je zadaná hodnota v platném rozsahu?
	     if((Convert.ToDouble(Tb_Rem4_Step.Text)<=2.55)^(Convert.ToDouble(Tb_Rem4_Step.Text)<=0))
	      {
		   // Lock
		   System.Threading.Monitor.Enter(this);
	       // This is the same upper-byte packing as the Enter key path. It must stay identical to
	       // it so that both ways of committing write the same register bits.
	       ushort number=(ushort)(Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Step.Text)*100)<<8);
		   // Uložit novou hodnotu (maska)
		   SetMaskValue(0xff00,number,step4);
		   // Uložit lastvalue
		   lastvalue=Tb_Rem4_Step.Text;
		   // Unlock
		   System.Threading.Monitor.Exit(this);
	      }
	     else
	      {
	       // Zpráva, že zadaná hodnota mimo povolený rozsah
	       string message="Only number (0 -> 2,55)";
	       string caption="Only number (0 -> 2,55)";
	       MessageBoxButtons buttons=MessageBoxButtons.OK;
		   DialogResult result;
	       // Potvrzeno - tímto načteme a zobrazíme staré hodnoty
	       result=MessageBox.Show(message,caption,buttons);
		   Tb_Rem4_Step.Text=lastvalue;
		  }
	    }
       catch(Exception)
	    {
	     // Zpráva, že v textu je nečíselná hodnota
	     string message="Only number (0 -> 2,55)";
	     string caption="Only number (0 -> 2,55)";
	     MessageBoxButtons buttons=MessageBoxButtons.OK;
		 DialogResult result;
	     // Potvrzeno - tímto načteme a zobrazíme staré hodnoty
	     result=MessageBox.Show(message,caption,buttons);
		 Tb_Rem4_Step.Text=lastvalue;
	    }
      }

     private void Tb_Rem4_Min_Enter(object sender, EventArgs e)
      {
	   // Uložím si starou hodnotu
       lastvalue=Tb_Rem4_Min.Text;
      }

     /// <summary>
     /// This uses the same -200 &lt; value &lt;= 199.99 rule as the setpoint, scaled to hundredths
     /// into minremote4.
     /// </summary>
     private void Tb_Rem4_Min_KeyDown(object sender, KeyEventArgs e)
	  {
	   try
	    {
	     // Stiskli jste Enter?
	     if(e.KeyCode==Keys.Return)
	      {
	       // Je zadaná hodnota v platném rozsahu?
	       if((Convert.ToDouble(Tb_Rem4_Min.Text)<=199.99)^(Convert.ToDouble(Tb_Rem4_Min.Text)<=(-200)))
	        {
		     // Lock
		     System.Threading.Monitor.Enter(this);
             // Uložit novou hodnotu
	         long number=Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Min.Text)*100);
		     // This handler never updates lastvalue after a successful write.
		     SetValue(number,minremote4);
		     // Unlock
		     System.Threading.Monitor.Exit(this);
	        }
	       else
	        {
	         // Zpráva, že zadaná hodnota mimo povolený rozsah
	         string message="Only number (-199,99 -> +199,99)";
	         string caption="Only number (-199,99 -> +199,99)";
	         MessageBoxButtons buttons=MessageBoxButtons.OK;
		     DialogResult result;
	         // After this message the rejected text is left in the box, not replaced by lastvalue.
	         result=MessageBox.Show(message,caption,buttons);
	        }
	      }
	    }
       catch(Exception)
	    {
	     // Zpráva, že v textu je nečíselná hodnota
	     string message="Only number (-199,99 -> +199,99)";
	     string caption="Only number (-199,99 -> +199,99)";
	     MessageBoxButtons buttons=MessageBoxButtons.OK;
		 DialogResult result;
	     // A parse failure here also leaves the typed text in the box.
	     result=MessageBox.Show(message,caption,buttons);
	    }
	  }

     private void Tb_Rem4_Min_Leave(object sender, EventArgs e)
      {
       try
	    {
	     // Je zadaná hodnota v platném rozsahu?
	     if((Convert.ToDouble(Tb_Rem4_Min.Text)<=199.99)^(Convert.ToDouble(Tb_Rem4_Min.Text)<=(-200)))
	      {
		   // Lock
		   System.Threading.Monitor.Enter(this);
           // Uložit novou hodnotu
	       long number=Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Min.Text)*100);
		   SetValue(number,minremote4);
		   // Unlock
		   System.Threading.Monitor.Exit(this);
	      }
	     else
	      {
	       // Zpráva, že zadaná hodnota mimo povolený rozsah
	       string message="Only number (-199,99 -> +199,99)";
	       string caption="Only number (-199,99 -> +199,99)";
	       MessageBoxButtons buttons=MessageBoxButtons.OK;
		   DialogResult result;
	       result=MessageBox.Show(message,caption,buttons);
	      }
	    }
       catch(Exception)
	    {
	     // Zpráva, že v textu je nečíselná hodnota
	     string message="Only number (-199,99 -> +199,99)";
	     string caption="Only number (-199,99 -> +199,99)";
	     MessageBoxButtons buttons=MessageBoxButtons.OK;
		 DialogResult result;
	     result=MessageBox.Show(message,caption,buttons);
	    }
      }

     private void Tb_Rem4_Max_Enter(object sender, EventArgs e)
      {
	   // Uložím si starou hodnotu
       lastvalue=Tb_Rem4_Max.Text;
      }

     /// <summary>
     /// This mirrors the minimum handler, writing to maxremote4 with the same range and scaling. No
     /// comparison against the minimum is made here.
     /// </summary>
     private void Tb_Rem4_Max_KeyDown(object sender, KeyEventArgs e)
	  {
	   try
	    {
	     // Stiskli jste Enter?
	     if(e.KeyCode==Keys.Return)
	      {
	       // Je zadaná hodnota v platném rozsahu?
	       if((Convert.ToDouble(Tb_Rem4_Max.Text)<=199.99)^(Convert.ToDouble(Tb_Rem4_Max.Text)<=(-200)))
	        {
		     // Lock
		     System.Threading.Monitor.Enter(this);
             // Uložit novou hodnotu
	         long number=Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Max.Text)*100);
		     SetValue(number,maxremote4);
		     // Unlock
		     System.Threading.Monitor.Exit(this);
	        }
	       else
	        {
	         // Zpráva, že zadaná hodnota mimo povolený rozsah
	         string message="Only number (-199,99 -> +199,99)";
	         string caption="Only number (-199,99 -> +199,99)";
	         MessageBoxButtons buttons=MessageBoxButtons.OK;
		     DialogResult result;
	         result=MessageBox.Show(message,caption,buttons);
	        }
	      }
	    }
       catch(Exception)
	    {
	     // Zpráva, že v textu je nečíselná hodnota
	     string message="Only number (-199,99 -> +199,99)";
	     string caption="Only number (-199,99 -> +199,99)";
	     MessageBoxButtons buttons=MessageBoxButtons.OK;
		 DialogResult result;
	     result=MessageBox.Show(message,caption,buttons);
	    }
	  }

     private void Tb_Rem4_Max_Leave(object sender, EventArgs e)
      {
       try
	    {
	     // Je zadaná hodnota v platném rozsahu?
	     if((Convert.ToDouble(Tb_Rem4_Max.Text)<=199.99)^(Convert.ToDouble(Tb_Rem4_Max.Text)<=(-200)))
	      {
		   // Lock
		   System.Threading.Monitor.Enter(this);
           // Uložit novou hodnotu
	       long number=Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Max.Text)*100);
		   SetValue(number,maxremote4);
		   // Unlock
		   System.Threading.Monitor.Exit(this);
	      }
	     else
	      {
	       // Zpráva, že zadaná hodnota mimo povolený rozsah
	       string message="Only number (-199,99 -> +199,99)";
	       string caption="Only number (-199,99 -> +199,99)";
	       MessageBoxButtons buttons=MessageBoxButtons.OK;
		   DialogResult result;
	       result=MessageBox.Show(message,caption,buttons);
	      }
	    }
       catch(Exception)
	    {
	     // Zpráva, že v textu je nečíselná hodnota
	     string message="Only number (-199,99 -> +199,99)";
	     string caption="Only number (-199,99 -> +199,99)";
	     MessageBoxButtons buttons=MessageBoxButtons.OK;
		 DialogResult result;
	     result=MessageBox.Show(message,caption,buttons);
	    }
      }

     private void Tb_Rem4_ShowPlace_Enter(object sender, EventArgs e)
      {
	   // Uložím si starou hodnotu
       lastvalue=Tb_Rem4_ShowPlace.Text;
      }

     /// <summary>
     /// Shown decimal places and set decimal places share one register. So changing either box
     /// rewrites both.
     /// </summary>
     private void Tb_Rem4_ShowPlace_KeyDown(object sender, KeyEventArgs e)
	  {
	   try
	    {
	     // Stiskli jste Enter?
	     if(e.KeyCode==Keys.Return)
	      {
	       // Je zadaná hodnota v platném rozsahu?
	       if(Convert.ToDouble(Tb_Rem4_ShowPlace.Text)>=0 && Convert.ToDouble(Tb_Rem4_ShowPlace.Text)<=2)
	        {
		     // Lock
		     System.Threading.Monitor.Enter(this);
		     try
		     {
		     // Both boxes are parsed, not just this one. Text that does not parse in
		     // Tb_Rem4_SetPlace also lands in this catch, and then this box is restored.
		     short showPlace=(short)Convert.ToInt64(Convert.ToDouble(Tb_Rem4_ShowPlace.Text));
		     short setPlace=(short)Convert.ToInt64(Convert.ToDouble(Tb_Rem4_SetPlace.Text));
		     // Uložit novou hodnotu
		     long number=(Convert.ToInt16(setPlace<<8))+Convert.ToInt16(showPlace);
		     SetValue(number,decplaces7);
	         // Uložit lastvalue
			 lastvalue=Tb_Rem4_ShowPlace.Text;
		     // Unlock
		     }
		     finally
		     {
		     System.Threading.Monitor.Exit(this);
		     }
	        }
	       else
	        {
	         // Zpráva, že zadaná hodnota mimo povolený rozsah
	         string message="Only number (0 -> 2)";
	         string caption="Only number (0 -> 2)";
	         MessageBoxButtons buttons=MessageBoxButtons.OK;
		     DialogResult result;
	         // Potvrzeno - tímto načteme a zobrazíme staré hodnoty
	         result=MessageBox.Show(message,caption,buttons);
			 Tb_Rem4_ShowPlace.Text=lastvalue;
	        }
	      }
	    }
       catch(Exception)
	    {
	     // Zpráva, že v textu je nečíselná hodnota
	     string message="Only number (0 -> 2)";
	     string caption="Only number (0 -> 2)";
	     MessageBoxButtons buttons=MessageBoxButtons.OK;
		 DialogResult result;
	     // Potvrzeno - tímto načteme a zobrazíme staré hodnoty
	     result=MessageBox.Show(message,caption,buttons);
		 Tb_Rem4_ShowPlace.Text=lastvalue;
	    }
	  }

     private void Tb_Rem4_ShowPlace_Leave(object sender, EventArgs e)
      {
	   try
	    {
	     // Je zadaná hodnota v platném rozsahu?
	     if(Convert.ToDouble(Tb_Rem4_ShowPlace.Text)>=0 && Convert.ToDouble(Tb_Rem4_ShowPlace.Text)<=2)
	      {
		   // Lock
		   System.Threading.Monitor.Enter(this);
		   try
		   {
		   short showPlace=(short)Convert.ToInt64(Convert.ToDouble(Tb_Rem4_ShowPlace.Text));
		   short setPlace=(short)Convert.ToInt64(Convert.ToDouble(Tb_Rem4_SetPlace.Text));
		   // Uložit novou hodnotu
	       long number=(Convert.ToInt16(setPlace<<8))+Convert.ToInt16(showPlace);
		   SetValue(number,decplaces7);
		   // Uložit lastvalue
		   lastvalue=Tb_Rem4_ShowPlace.Text;
		   // Unlock
		   }
		   finally
		   {
		   System.Threading.Monitor.Exit(this);
		   }
	      }
	     else
	      {
	       // Zpráva, že zadaná hodnota mimo povolený rozsah
	       string message="Only number (0 -> 2)";
	       string caption="Only number (0 -> 2)";
	       MessageBoxButtons buttons=MessageBoxButtons.OK;
		   DialogResult result;
	       // Potvrzeno - tímto načteme a zobrazíme staré hodnoty
	       result=MessageBox.Show(message,caption,buttons);
		   Tb_Rem4_ShowPlace.Text=lastvalue;
	      }
	    }
       catch(Exception)
	    {
	     // Zpráva, že v textu je nečíselná hodnota
	     string message="Only number (0 -> 2)";
	     string caption="Only number (0 -> 2)";
	     MessageBoxButtons buttons=MessageBoxButtons.OK;
		 DialogResult result;
	     // Potvrzeno - tímto načteme a zobrazíme staré hodnoty
	     result=MessageBox.Show(message,caption,buttons);
		 Tb_Rem4_ShowPlace.Text=lastvalue;
	    }
      }

     private void Tb_Rem4_SetPlace_Enter(object sender, EventArgs e)
      {
	   // Uložím si starou hodnotu
       lastvalue=Tb_Rem4_SetPlace.Text;
      }

     private void Tb_Rem4_SetPlace_KeyDown(object sender, KeyEventArgs e)
	  {
	   try
	    {
	     // Stiskli jste Enter?
	     if(e.KeyCode==Keys.Return)
	      {
	       // Je zadaná hodnota v platném rozsahu?
	       if(Convert.ToDouble(Tb_Rem4_SetPlace.Text)>=0 && Convert.ToDouble(Tb_Rem4_SetPlace.Text)<=2)
	        {
		     // Lock
		     System.Threading.Monitor.Enter(this);
		     try
		     {
		     // This is the same packing as in the ShowPlace handlers, so both boxes must keep the
		     // byte order the same: SetPlace high, ShowPlace low.
		     short showPlace=(short)Convert.ToInt64(Convert.ToDouble(Tb_Rem4_ShowPlace.Text));
		     short setPlace=(short)Convert.ToInt64(Convert.ToDouble(Tb_Rem4_SetPlace.Text));
		     // Uložit novou hodnotu
		     long number=(Convert.ToInt16(setPlace<<8))+Convert.ToInt16(showPlace);
		     SetValue(number,decplaces7);
	         // Uložit lastvalue
			 lastvalue=Tb_Rem4_SetPlace.Text;
		     // Unlock
		     }
		     finally
		     {
		     System.Threading.Monitor.Exit(this);
		     }
	        }
	       else
	        {
	         // Zpráva, že zadaná hodnota mimo povolený rozsah
	         string message="Only number (0 -> 2)";
	         string caption="Only number (0 -> 2)";
	         MessageBoxButtons buttons=MessageBoxButtons.OK;
		     DialogResult result;
	         // Potvrzeno - tímto načteme a zobrazíme staré hodnoty
	         result=MessageBox.Show(message,caption,buttons);
			 Tb_Rem4_SetPlace.Text=lastvalue;
	        }
	      }
	    }
       catch(Exception)
	    {
	     // Zpráva, že v textu je nečíselná hodnota
	     string message="Only number (0 -> 2)";
	     string caption="Only number (0 -> 2)";
	     MessageBoxButtons buttons=MessageBoxButtons.OK;
		 DialogResult result;
	     // Potvrzeno - tímto načteme a zobrazíme staré hodnoty
	     result=MessageBox.Show(message,caption,buttons);
		 Tb_Rem4_SetPlace.Text=lastvalue;
	    }
	  }

     private void Tb_Rem4_SetPlace_Leave(object sender, EventArgs e)
      {
	   try
	    {
	     // Je zadaná hodnota v platném rozsahu?
	     if(Convert.ToDouble(Tb_Rem4_SetPlace.Text)>=0 && Convert.ToDouble(Tb_Rem4_SetPlace.Text)<=2)
	      {
		   // Lock
		   System.Threading.Monitor.Enter(this);
		   try
		   {
		   short showPlace=(short)Convert.ToInt64(Convert.ToDouble(Tb_Rem4_ShowPlace.Text));
		   short setPlace=(short)Convert.ToInt64(Convert.ToDouble(Tb_Rem4_SetPlace.Text));
		   // Uložit novou hodnotu
	       long number=(Convert.ToInt16(setPlace<<8))+Convert.ToInt16(showPlace);
		   SetValue(number,decplaces7);
		   // Uložit lastvalue
		   lastvalue=Tb_Rem4_SetPlace.Text;
		   // Unlock
		   }
		   finally
		   {
		   System.Threading.Monitor.Exit(this);
		   }
	      }
	     else
	      {
	       // Zpráva, že zadaná hodnota mimo povolený rozsah
	       string message="Only number (0 -> 2)";
	       string caption="Only number (0 -> 2)";
	       MessageBoxButtons buttons=MessageBoxButtons.OK;
		   DialogResult result;
	       // Potvrzeno - tímto načteme a zobrazíme staré hodnoty
	       result=MessageBox.Show(message,caption,buttons);
		   Tb_Rem4_SetPlace.Text=lastvalue;
	      }
	    }
       catch(Exception)
	    {
	     // Zpráva, že v textu je nečíselná hodnota
	     string message="Only number (0 -> 2)";
	     string caption="Only number (0 -> 2)";
	     MessageBoxButtons buttons=MessageBoxButtons.OK;
		 DialogResult result;
	     // Potvrzeno - tímto načteme a zobrazíme staré hodnoty
	     result=MessageBox.Show(message,caption,buttons);
		 Tb_Rem4_SetPlace.Text=lastvalue;
	    }
      }

     /// <summary>
     /// Each user pattern takes three consecutive registers. The five patterns together cover 0xb8
     /// through 0xc6, which is fifteen registers with no gaps. All three are rewritten on any
     /// change, with no range check.
     /// </summary>
     private void display_V2_UserPattern1_SymbolRegisterChange(object sender, EventArgs e)
      {
       ushort value=(ushort)display_V2_UserPattern1.SymbolRegister0;
       SetValue(value,0xb8);
       ushort value1=(ushort)display_V2_UserPattern1.SymbolRegister1;
       SetValue(value1,0xb9);
       ushort value2=(ushort)display_V2_UserPattern1.SymbolRegister2;
       SetValue(value2,0xba);
      }

     /// <summary>
     /// Pattern 2 continues directly after pattern 1, at 0xbb to 0xbd.
     /// </summary>
     private void display_V2_UserPattern2_SymbolRegisterChange(object sender, EventArgs e)
	  {
       ushort value=(ushort)display_V2_UserPattern2.SymbolRegister0;
       SetValue(value,0xbb);
       ushort value1=(ushort)display_V2_UserPattern2.SymbolRegister1;
       SetValue(value1,0xbc);
       ushort value2=(ushort)display_V2_UserPattern2.SymbolRegister2;
       SetValue(value2,0xbd);
      }

     /// <summary>
     /// Pattern 3 uses 0xbe to 0xc0.
     /// </summary>
     private void display_V2_UserPattern3_SymbolRegisterChange(object sender, EventArgs e)
      {
       ushort value=(ushort)display_V2_UserPattern3.SymbolRegister0;
       SetValue(value,0xbe);
       ushort value1=(ushort)display_V2_UserPattern3.SymbolRegister1;
       SetValue(value1,0xbf);
       ushort value2=(ushort)display_V2_UserPattern3.SymbolRegister2;
       SetValue(value2,0xc0);
      }

     /// <summary>
     /// Pattern 4 uses 0xc1 to 0xc3.
     /// </summary>
     private void display_V2_UserPattern4_SymbolRegisterChange(object sender, EventArgs e)
      {
       ushort value=(ushort)display_V2_UserPattern4.SymbolRegister0;
       SetValue(value,0xc1);
       ushort value1=(ushort)display_V2_UserPattern4.SymbolRegister1;
       SetValue(value1,0xc2);
       ushort value2=(ushort)display_V2_UserPattern4.SymbolRegister2;
       SetValue(value2,0xc3);
      }

     /// <summary>
     /// Pattern 5 uses 0xc4 to 0xc6, the last block of the range.
     /// </summary>
     private void display_V2_UserPattern5_SymbolRegisterChange(object sender, EventArgs e)
      {
       ushort value=(ushort)display_V2_UserPattern5.SymbolRegister0;
       SetValue(value,0xc4);
       ushort value1=(ushort)display_V2_UserPattern5.SymbolRegister1;
       SetValue(value1,0xc5);
       ushort value2=(ushort)display_V2_UserPattern5.SymbolRegister2;
       SetValue(value2,0xc6);
      }


     /// <summary>
     /// This writes only while allowwrite is true. Changes to Checked made with allowwrite cleared
     /// leave register 22 untouched.
     /// </summary>
     private void Rb_TPG_Off_CheckedChanged(object sender, EventArgs e)
	  {
	   if(allowwrite==true)
	    {
	     // Only the transition to checked writes anything. Unchecking this button, for example
	     // when another option is selected, does nothing here.
	     if(Rb_TPG_Off.Checked==true)
	      {
		   // Bits 0x04 and 0x08 of register 22 are cleared one by one. Each masked write leaves
		   // the other bits as they were.
		   SetMaskValue(0x04,0x00,22);
		   SetMaskValue(0x08,0x00,22);
		  }
	    }
      }

     /// <summary>
     /// Minimum time is accepted when 0 &lt; value &lt;= 655. Zero is rejected.
     /// </summary>
     private void TbTPGMinTime_KeyDown(object sender, KeyEventArgs e)
	  {
	   try
	    {
	     // Stiskli jste Enter?
	     if(e.KeyCode==Keys.Return)
	      {
	       // Je zadaná hodnota v platném rozsahu?
	       if((Convert.ToDouble(Tb_TPG_MinTime.Text)<=655)^(Convert.ToDouble(Tb_TPG_MinTime.Text)<=0))
	        {
		     // Lock
		     System.Threading.Monitor.Enter(this);
             // Uložit novou hodnotu
	         long number=Convert.ToInt64(Convert.ToDouble(Tb_TPG_MinTime.Text)*100);
		     // The time is scaled to hundredths. The upper limit 655 gives 65500, which still fits
		     // in 16 bits, while 656 would give 65600 and would not.
		     SetValue(number,46);

	         // Uložit lastvalue
			 lastvalue=Tb_TPG_MinTime.Text;
		     // Unlock
		     System.Threading.Monitor.Exit(this);
	        }
	       else
	        {
	         // Zpráva, že zadaná hodnota mimo povolený rozsah
	         string message="Only number (0 -> 655)";
	         string caption="Only number (0 -> 655)";
	         MessageBoxButtons buttons=MessageBoxButtons.OK;
		     DialogResult result;
	         // Potvrzeno - tímto načteme a zobrazíme staré hodnoty
	         result=MessageBox.Show(message,caption,buttons);
			 Tb_TPG_MinTime.Text=lastvalue;
	        }
	      }
	    }
       catch(Exception)
	    {
	     // Zpráva, že v textu je nečíselná hodnota
	     string message="Only number (0 -> 655)";
	     string caption="Only number (0 -> 655)";
	     MessageBoxButtons buttons=MessageBoxButtons.OK;
		 DialogResult result;
	     // Potvrzeno - tímto načteme a zobrazíme staré hodnoty
	     result=MessageBox.Show(message,caption,buttons);
		 Tb_TPG_MinTime.Text=lastvalue;
	    }
	  }

     private void TbTPGMinTime_Leave(object sender, EventArgs e)
      {
       try
	    {
	     // Je zadaná hodnota v platném rozsahu?
	     if((Convert.ToDouble(Tb_TPG_MinTime.Text)<=655)^(Convert.ToDouble(Tb_TPG_MinTime.Text)<=0))
	      {
		   // Lock
		   System.Threading.Monitor.Enter(this);
		   // Uložit novou hodnotu
	       long number=Convert.ToInt64(Convert.ToDouble(Tb_TPG_MinTime.Text)*100);
		   SetValue(number,46);
			 // Uložit lastvalue
			 lastvalue=Tb_TPG_MinTime.Text;
		   // Unlock
		   System.Threading.Monitor.Exit(this);
	      }
	     else
	      {
	       // Zpráva, že zadaná hodnota mimo povolený rozsah
	       string message="Only number (0 -> 655)";
	       string caption="Only number (0 -> 655)";
	       MessageBoxButtons buttons=MessageBoxButtons.OK;
		   DialogResult result;
	       // Potvrzeno - tímto načteme a zobrazíme staré hodnoty
	       result=MessageBox.Show(message,caption,buttons);
		   Tb_TPG_MinTime.Text=lastvalue;
	      }
	    }
       catch(Exception)
	    {
	     // Zpráva, že v textu je nečíselná hodnota
	     string message="Only number (0 -> 655)";
	     string caption="Only number (0 -> 655)";
	     MessageBoxButtons buttons=MessageBoxButtons.OK;
		 DialogResult result;
	     // Potvrzeno - tímto načteme a zobrazíme staré hodnoty
	     result=MessageBox.Show(message,caption,buttons);
		 Tb_TPG_MinTime.Text=lastvalue;
	    }
      }

     private void TbTPGMinTime_Enter(object sender, EventArgs e)
      {
	   // Uložím si starou hodnotu
       lastvalue=Tb_TPG_MinTime.Text;
      }

     /// <summary>
     /// Maximum time follows the same rule and scaling, into register 47. No comparison with the
     /// minimum time is made.
     /// </summary>
     private void TbTPGMaxTime_KeyDown(object sender, KeyEventArgs e)
	  {
	   try
	    {
	     // Stiskli jste Enter?
	     if(e.KeyCode==Keys.Return)
	      {
	       // Je zadaná hodnota v platném rozsahu?
	       if((Convert.ToDouble(Tb_TPG_MaxTime.Text)<=655)^(Convert.ToDouble(Tb_TPG_MaxTime.Text)<=0))
	        {
		     // Lock
		     System.Threading.Monitor.Enter(this);
             // Uložit novou hodnotu
	         long number=Convert.ToInt64(Convert.ToDouble(Tb_TPG_MaxTime.Text)*100);
		     SetValue(number,47);
	         // Uložit lastvalue
			 lastvalue=Tb_TPG_MaxTime.Text;
		     // Unlock
		     System.Threading.Monitor.Exit(this);
	        }
	       else
	        {
	         // Zpráva, že zadaná hodnota mimo povolený rozsah
	         string message="Only number (0 -> 655)";
	         string caption="Only number (0 -> 655)";
	         MessageBoxButtons buttons=MessageBoxButtons.OK;
		     DialogResult result;
	         // Potvrzeno - tímto načteme a zobrazíme staré hodnoty
	         result=MessageBox.Show(message,caption,buttons);
			 Tb_TPG_MaxTime.Text=lastvalue;
	        }
	      }
	    }
       catch(Exception)
	    {
	     // Zpráva, že v textu je nečíselná hodnota
	     string message="Only number (0 -> 655)";
	     string caption="Only number (0 -> 655)";
	     MessageBoxButtons buttons=MessageBoxButtons.OK;
		 DialogResult result;
	     // Potvrzeno - tímto načteme a zobrazíme staré hodnoty
	     result=MessageBox.Show(message,caption,buttons);
		 Tb_TPG_MaxTime.Text=lastvalue;
	    }
	  }

     private void TbTPGMaxTime_Leave(object sender, EventArgs e)
      {
       try
	    {
	     // Je zadaná hodnota v platném rozsahu?
	     if((Convert.ToDouble(Tb_TPG_MaxTime.Text)<=655)^(Convert.ToDouble(Tb_TPG_MaxTime.Text)<=0))
	      {
		   // Lock
		   System.Threading.Monitor.Enter(this);
           // Uložit novou hodnotu
	       long number=Convert.ToInt64(Convert.ToDouble(Tb_TPG_MaxTime.Text)*100);
		   SetValue(number,47);
	       // Uložit lastvalue
		   lastvalue=Tb_TPG_MaxTime.Text;
		   // Unlock
		   System.Threading.Monitor.Exit(this);
	      }
	     else
	      {
	       // Zpráva, že zadaná hodnota mimo povolený rozsah
	       string message="Only number (0 -> 655)";
	       string caption="Only number (0 -> 655)";
	       MessageBoxButtons buttons=MessageBoxButtons.OK;
		   DialogResult result;
	       // Potvrzeno - tímto načteme a zobrazíme staré hodnoty
	       result=MessageBox.Show(message,caption,buttons);
		   Tb_TPG_MaxTime.Text=lastvalue;
	      }
	    }
       catch(Exception)
	    {
	     // Zpráva, že v textu je nečíselná hodnota
	     string message="Only number (0 -> 655)";
	     string caption="Only number (0 -> 655)";
	     MessageBoxButtons buttons=MessageBoxButtons.OK;
		 DialogResult result;
	     // Potvrzeno - tímto načteme a zobrazíme staré hodnoty
	     result=MessageBox.Show(message,caption,buttons);
		 Tb_TPG_MaxTime.Text=lastvalue;
	    }
      }

     private void TbTPGMaxTime_Enter(object sender, EventArgs e)
      {
	   // Uložím si starou hodnotu
       lastvalue=Tb_TPG_MaxTime.Text;
      }

     /// <summary>
     /// The time step is accepted when 0 &lt; step &lt;= 2.55.
     /// </summary>
     private void TbTPGTimeStep_KeyDown(object sender, KeyEventArgs e)
	  {
	   try
	    {
	     // Stiskli jste Enter?
	     if(e.KeyCode==Keys.Return)
	      {
	       // Je zadaná hodnota v platném rozsahu?
	       if((Convert.ToDouble(Tb_TPG_TimeStep.Text)<=2.55)^(Convert.ToDouble(Tb_TPG_TimeStep.Text)<=0))
	        {
		     // Lock
		     System.Threading.Monitor.Enter(this);
		     // The time step is packed into the upper byte. For example, 0.5 becomes 50, and 50<<8
		     // gives 0x3200. It is written to register 59 under mask 0xff00, so the lower byte is
		     // kept.
		     ushort number=(ushort)(Convert.ToInt64(Convert.ToDouble(Tb_TPG_TimeStep.Text)*100)<<8);
		     // Uložit novou hodnotu (maska)
		     SetMaskValue(0xff00,number,59);
	         // Uložit lastvalue
			 lastvalue=Tb_TPG_TimeStep.Text;
		     // Unlock
		     System.Threading.Monitor.Exit(this);
	        }
	       else
	        {
	         // Zpráva, že zadaná hodnota mimo povolený rozsah
	         string message="Only number (0 -> 2,55)";
	         string caption="Only number (0 -> 2,55)";
	         MessageBoxButtons buttons=MessageBoxButtons.OK;
		     DialogResult result;
	         // Potvrzeno - tímto načteme a zobrazíme staré hodnoty
	         result=MessageBox.Show(message,caption,buttons);
			 Tb_TPG_TimeStep.Text=lastvalue;
	        }
	      }
	    }
       catch(Exception)
	    {
	     // Zpráva, že v textu je nečíselná hodnota
	     string message="Only number (0 -> 2,55)";
	     string caption="Only number (0 -> 2,55)";
	     MessageBoxButtons buttons=MessageBoxButtons.OK;
		 DialogResult result;
	     // Potvrzeno - tímto načteme a zobrazíme staré hodnoty
	     result=MessageBox.Show(message,caption,buttons);
		 Tb_TPG_TimeStep.Text=lastvalue;
	    }
	  }

     private void TbTPGTimeStep_Leave(object sender, EventArgs e)
	  {
       try
	    {
	     // Je zadaná hodnota v platném rozsahu?
	     if((Convert.ToDouble(Tb_TPG_TimeStep.Text)<=2.55)^(Convert.ToDouble(Tb_TPG_TimeStep.Text)<=0))
	      {
		   // Lock
		   System.Threading.Monitor.Enter(this);
		   ushort number=(ushort)(Convert.ToInt64(Convert.ToDouble(Tb_TPG_TimeStep.Text)*100)<<8);
		   // Uložit novou hodnotu (maska)
		   SetMaskValue(0xff00,number,59);
		   // Uložit lastvalue
		   lastvalue=Tb_TPG_TimeStep.Text;
		   // Unlock
		   System.Threading.Monitor.Exit(this);
	      }
	     else
	      {
	       // Zpráva, že zadaná hodnota mimo povolený rozsah
	       string message="Only number (0 -> 2,55)";
	       string caption="Only number (0 -> 2,55)";
	       MessageBoxButtons buttons=MessageBoxButtons.OK;
		   DialogResult result;
	       // Potvrzeno - tímto načteme a zobrazíme staré hodnoty
	       result=MessageBox.Show(message,caption,buttons);
		   Tb_TPG_TimeStep.Text=lastvalue;
	      }
	    }
       catch(Exception)
	    {
	     // Zpráva, že v textu je nečíselná hodnota
	     string message="Only number (0 -> 2,55)";
	     string caption="Only number (0 -> 2,55)";
	     MessageBoxButtons buttons=MessageBoxButtons.OK;
		 DialogResult result;
	     // Potvrzeno - tímto načteme a zobrazíme staré hodnoty
	     result=MessageBox.Show(message,caption,buttons);
		 Tb_TPG_TimeStep.Text=lastvalue;
	    }
	  }

     private void TbTPGTimeStep_Enter(object sender, EventArgs e)
	  {
	   // Uložím si starou hodnotu
       lastvalue=Tb_TPG_TimeStep.Text;
      }

     /// <summary>
     /// Decimal places for the time program are committed only when focus leaves the box. The value
     /// is not scaled, so for example 2 is written as 2 to register 55.
     /// </summary>
     private void TbTPGTimeDecPlaces_Leave(object sender, EventArgs e)
	  {
       try
	    {
	     // Je zadaná hodnota v platném rozsahu?
	     if(Convert.ToDouble(Tb_TPG_TimeDecPlaces.Text)>=0 && Convert.ToDouble(Tb_TPG_TimeDecPlaces.Text)<=2)
	      {
		   // Lock
		   System.Threading.Monitor.Enter(this);
		   // Uložit novou hodnotu
	       short number=(short)Convert.ToInt64(Convert.ToDouble(Tb_TPG_TimeDecPlaces.Text));
		   SetMaskValue(0x00FF, number, 55);
	       // Uložit lastvalue
		   lastvalue=Tb_TPG_TimeDecPlaces.Text;
		   // Unlock
		   System.Threading.Monitor.Exit(this);
	      }
	     else
	      {
	       // Zpráva, že zadaná hodnota mimo povolený rozsah
	       string message="Only number (0 -> 2)";
	       string caption="Only number (0 -> 2)";
	       MessageBoxButtons buttons=MessageBoxButtons.OK;
		   DialogResult result;
	       // Potvrzeno - tímto načteme a zobrazíme staré hodnoty
	       result=MessageBox.Show(message,caption,buttons);
		   Tb_TPG_TimeDecPlaces.Text=lastvalue;
	      }
	    }
       catch(Exception)
	    {
	     // Zpráva, že v textu je nečíselná hodnota
	     string message="Only number (0 -> 2)";
	     string caption="Only number (0 -> 2)";
	     MessageBoxButtons buttons=MessageBoxButtons.OK;
		 DialogResult result;
	     // Potvrzeno - tímto načteme a zobrazíme staré hodnoty
	     result=MessageBox.Show(message,caption,buttons);
		 Tb_TPG_TimeDecPlaces.Text=lastvalue;
	    }
	  }
    }
  }
