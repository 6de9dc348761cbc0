/*
 * Reads a device's settings into the form's combo boxes, writes them to EEPROM, and handles the
 * form's lifecycle, keys, menu items and resize buttons. Loading takes the module address, reads
 * settings, registers a summary table and then starts the reading timer; closing stops the timer
 * before removing the module's block. The settings readback locks the form, registers variables,
 * updates the driver's status item, and decodes pairs of 16-bit masks from m100Variables. In each
 * pair, one mask sets "OC On" or "OC Off" and a second pass overwrites with "None". The EEPROM
 * write pauses the reading timer until the user dismisses the confirmation box.
 */
using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

namespace Caldelio {
	public partial class Form_id_F009_fw_0105: System.Windows.Forms.Form {

		/// <summary>
		/// Fills combo boxes for 35 outputs (offline action and start action) plus the offline
		/// action time. For every group the value mask is decoded first and the enable mask second,
		/// because the second pass only ever overwrites a box with "None"; swapping the passes
		/// would let "OC On/Off" hide a disabled output. Each mask uses bits 0 to 15, with bit n
		/// mapping to box n+1 of its block of 16, and higher bits are ignored.
		/// </summary>
		private void readnastaveni(){

			
			// Holds the lock on this form instance for the whole decode, so other code locking the
			// same object cannot interleave with these reads and text updates; it is released only
			// by the Exit at the end.
			System.Threading.Monitor.Enter(this);
			//read data from device
			
			CreateAndRegisterVariables(relaycom1_16,13);
			// Asks the driver to update the status item before any value is read, so the masks
			// below come from the latest exchange with the device.
			mDriver.UpdateItem(mStatusItem);


			// Reused for every mask below; each GetInt64 call replaces the previous value.
			long dataj;

			/////////////////////////////////relay com 1
			
			dataj = m100Variables[3].GetInt64(0, out attributes, (ValueTransformation)2);
			// The AND leaves only the tested low bit, so the result is either 0 or the bit itself,
			// and "> 0" is a plain set-bit test.
			if ((dataj & 0x00000001) > 0) { //points num 0
				CBofflineactionoc1.Text = "OC On";
			} else {
				CBofflineactionoc1.Text = "OC Off";
			}

			if ((dataj & 0x00000002) > 0) { //points num 1
				CBofflineactionoc2.Text = "OC On";
			} else {
				CBofflineactionoc2.Text = "OC Off";
			}

			if ((dataj & 0x00000004) > 0) { //points num 2
				CBofflineactionoc3.Text = "OC On";
			} else {
				CBofflineactionoc3.Text = "OC Off";
			}

			if ((dataj & 0x00000008) > 0) { //points num 3
				CBofflineactionoc4.Text = "OC On";
			} else {
				CBofflineactionoc4.Text = "OC Off";
			}

			if ((dataj & 0x00000010) > 0) { //points num 4
				CBofflineactionoc5.Text = "OC On";
			} else {
				CBofflineactionoc5.Text = "OC Off";
			}

			if ((dataj & 0x00000020) > 0) { //points num 5
				CBofflineactionoc6.Text = "OC On";
			} else {
				CBofflineactionoc6.Text = "OC Off";
			}

			if ((dataj & 0x00000040) > 0) { //points num 6
				CBofflineactionoc7.Text = "OC On";
			} else {
				CBofflineactionoc7.Text = "OC Off";
			}

			if ((dataj & 0x00000080) > 0) { //points num 7
				CBofflineactionoc8.Text = "OC On";
			} else {
				CBofflineactionoc8.Text = "OC Off";
			}

			if ((dataj & 0x00000100) > 0) { //points num 8
				CBofflineactionoc9.Text = "OC On";
			} else {
				CBofflineactionoc9.Text = "OC Off";
			}

			if ((dataj & 0x00000200) > 0) { //points num 9
				CBofflineactionoc10.Text = "OC On";
			} else {
				CBofflineactionoc10.Text = "OC Off";
			}

			if ((dataj & 0x00000400) > 0) { //points num 10
				CBofflineactionoc11.Text = "OC On";
			} else {
				CBofflineactionoc11.Text = "OC Off";
			}

			if ((dataj & 0x00000800) > 0) { //points num 11
				CBofflineactionoc12.Text = "OC On";
			} else {
				CBofflineactionoc12.Text = "OC Off";
			}

			if ((dataj & 0x00001000) > 0) { //points num 12
				CBofflineactionoc13.Text = "OC On";
			} else {
				CBofflineactionoc13.Text = "OC Off";
			}

			if ((dataj & 0x00002000) > 0) { //points num 13
				CBofflineactionoc14.Text = "OC On";
			} else {
				CBofflineactionoc14.Text = "OC Off";
			}

			if ((dataj & 0x00004000) > 0) { //points num 14
				CBofflineactionoc15.Text = "OC On";
			} else {
				CBofflineactionoc15.Text = "OC Off";
			}

			if ((dataj & 0x00008000) > 0) { //points num 15
				CBofflineactionoc16.Text = "OC On";
			} else {
				CBofflineactionoc16.Text = "OC Off";
			}
			

			// Index 0 is the enable mask for the same 16 boxes: a clear bit forces "None", and a
			// set bit keeps the On/Off text from above. Example: index 3 = 0x0005 and index 0 =
			// 0x0001 gives box 1 "OC On" (value set, enabled), box 2 "None" and box 3 "None"
			// (value set but not enabled).
			dataj = m100Variables[0].GetInt64(0, out attributes, (ValueTransformation)2);

			if ((dataj & 0x00000001) == 0) { //points num 0
				CBofflineactionoc1.Text = "None";
			} 

			if ((dataj & 0x00000002) == 0) { //points num 1
				CBofflineactionoc2.Text = "None";
			} 

			if ((dataj & 0x00000004) == 0) { //points num 2
				CBofflineactionoc3.Text = "None";
			} 

			if ((dataj & 0x00000008) == 0) { //points num 3
				CBofflineactionoc4.Text = "None";
			} 

			if ((dataj & 0x00000010) == 0) { //points num 4
				CBofflineactionoc5.Text = "None";
			} 

			if ((dataj & 0x00000020) == 0) { //points num 5
				CBofflineactionoc6.Text = "None";
			} 

			if ((dataj & 0x00000040) == 0) { //points num 6
				CBofflineactionoc7.Text = "None";
			} 

			if ((dataj & 0x00000080) == 0) { //points num 7
				CBofflineactionoc8.Text = "None";
			} 

			if ((dataj & 0x00000100) == 0) { //points num 8
				CBofflineactionoc9.Text = "None";
			} 

			if ((dataj & 0x00000200) == 0) { //points num 9
				CBofflineactionoc10.Text = "None";
			} 

			if ((dataj & 0x00000400) == 0) { //points num 10
				CBofflineactionoc11.Text = "None";
			} 

			if ((dataj & 0x00000800) == 0) { //points num 11
				CBofflineactionoc12.Text = "None";
			} 

			if ((dataj & 0x00001000) == 0) { //points num 12
				CBofflineactionoc13.Text = "None";
			} 

			if ((dataj & 0x00002000) == 0) { //points num 13
				CBofflineactionoc14.Text = "None";
			} 

			if ((dataj & 0x00004000) == 0) { //points num 14
				CBofflineactionoc15.Text = "None";
			} 

			if ((dataj & 0x00008000) == 0) { //points num 15
				CBofflineactionoc16.Text = "None";
			} 


			/////////////////////////////////////relay com 2
			dataj = m100Variables[4].GetInt64(0, out attributes, (ValueTransformation)2);
			// Offline outputs 17 to 32 use value mask index 4, so bit 0 lands on box 17 and bit 15
			// on box 32.
			if ((dataj & 0x00000001) > 0) { //points num 0
				CBofflineactionoc17.Text = "OC On";
			} else {
				CBofflineactionoc17.Text = "OC Off";
			}

			if ((dataj & 0x00000002) > 0) { //points num 1
				CBofflineactionoc18.Text = "OC On";
			} else {
				CBofflineactionoc18.Text = "OC Off";
			}

			if ((dataj & 0x00000004) > 0) { //points num 2
				CBofflineactionoc19.Text = "OC On";
			} else {
				CBofflineactionoc19.Text = "OC Off";
			}

			if ((dataj & 0x00000008) > 0) { //points num 3
				CBofflineactionoc20.Text = "OC On";
			} else {
				CBofflineactionoc20.Text = "OC Off";
			}

			if ((dataj & 0x00000010) > 0) { //points num 4
				CBofflineactionoc21.Text = "OC On";
			} else {
				CBofflineactionoc21.Text = "OC Off";
			}

			if ((dataj & 0x00000020) > 0) { //points num 5
				CBofflineactionoc22.Text = "OC On";
			} else {
				CBofflineactionoc22.Text = "OC Off";
			}

			if ((dataj & 0x00000040) > 0) { //points num 6
				CBofflineactionoc23.Text = "OC On";
			} else {
				CBofflineactionoc23.Text = "OC Off";
			}

			if ((dataj & 0x00000080) > 0) { //points num 7
				CBofflineactionoc24.Text = "OC On";
			} else {
				CBofflineactionoc24.Text = "OC Off";
			}

			if ((dataj & 0x00000100) > 0) { //points num 8
				CBofflineactionoc25.Text = "OC On";
			} else {
				CBofflineactionoc25.Text = "OC Off";
			}

			if ((dataj & 0x00000200) > 0) { //points num 9
				CBofflineactionoc26.Text = "OC On";
			} else {
				CBofflineactionoc26.Text = "OC Off";
			}

			if ((dataj & 0x00000400) > 0) { //points num 10
				CBofflineactionoc27.Text = "OC On";
			} else {
				CBofflineactionoc27.Text = "OC Off";
			}

			if ((dataj & 0x00000800) > 0) { //points num 11
				CBofflineactionoc28.Text = "OC On";
			} else {
				CBofflineactionoc28.Text = "OC Off";
			}

			if ((dataj & 0x00001000) > 0) { //points num 12
				CBofflineactionoc29.Text = "OC On";
			} else {
				CBofflineactionoc29.Text = "OC Off";
			}

			if ((dataj & 0x00002000) > 0) { //points num 13
				CBofflineactionoc30.Text = "OC On";
			} else {
				CBofflineactionoc30.Text = "OC Off";
			}

			if ((dataj & 0x00004000) > 0) { //points num 14
				CBofflineactionoc31.Text = "OC On";
			} else {
				CBofflineactionoc31.Text = "OC Off";
			}

			if ((dataj & 0x00008000) > 0) { //points num 15
				CBofflineactionoc32.Text = "OC On";
			} else {
				CBofflineactionoc32.Text = "OC Off";
			}
			

			// Index 1 is the enable mask for boxes 17 to 32 and follows the same rule: clear bit
			// gives "None".
			dataj = m100Variables[1].GetInt64(0, out attributes, (ValueTransformation)2);

			if ((dataj & 0x00000001) == 0) { //points num 0
				CBofflineactionoc17.Text = "None";
			} 

			if ((dataj & 0x00000002) == 0) { //points num 1
				CBofflineactionoc18.Text = "None";
			} 

			if ((dataj & 0x00000004) == 0) { //points num 2
				CBofflineactionoc19.Text = "None";
			} 

			if ((dataj & 0x00000008) == 0) { //points num 3
				CBofflineactionoc20.Text = "None";
			} 

			if ((dataj & 0x00000010) == 0) { //points num 4
				CBofflineactionoc21.Text = "None";
			} 

			if ((dataj & 0x00000020) == 0) { //points num 5
				CBofflineactionoc22.Text = "None";
			} 

			if ((dataj & 0x00000040) == 0) { //points num 6
				CBofflineactionoc23.Text = "None";
			} 

			if ((dataj & 0x00000080) == 0) { //points num 7
				CBofflineactionoc24.Text = "None";
			} 

			if ((dataj & 0x00000100) == 0) { //points num 8
				CBofflineactionoc25.Text = "None";
			} 

			if ((dataj & 0x00000200) == 0) { //points num 9
				CBofflineactionoc26.Text = "None";
			} 

			if ((dataj & 0x00000400) == 0) { //points num 10
				CBofflineactionoc27.Text = "None";
			} 

			if ((dataj & 0x00000800) == 0) { //points num 11
				CBofflineactionoc28.Text = "None";
			} 

			if ((dataj & 0x00001000) == 0) { //points num 12
				CBofflineactionoc29.Text = "None";
			} 

			if ((dataj & 0x00002000) == 0) { //points num 13
				CBofflineactionoc30.Text = "None";
			} 

			if ((dataj & 0x00004000) == 0) { //points num 14
				CBofflineactionoc31.Text = "None";
			} 

			if ((dataj & 0x00008000) == 0) { //points num 15
				CBofflineactionoc32.Text = "None";
			} 


			/////////////////////////////////relay com 3

			dataj = m100Variables[5].GetInt64(0, out attributes, (ValueTransformation)2);
			// Offline outputs 33 to 35 use only bits 0 to 2 of value mask index 5; bits 3 and up
			// are not read.
			if ((dataj & 0x00000001) > 0) { //points num 0
				CBofflineactionoc33.Text = "OC On";
			} else {
				CBofflineactionoc33.Text = "OC Off";
			}

			if ((dataj & 0x00000002) > 0) { //points num 1
				CBofflineactionoc34.Text = "OC On";
			} else {
				CBofflineactionoc34.Text = "OC Off";
			}

			if ((dataj & 0x00000004) > 0) { //points num 2
				CBofflineactionoc35.Text = "OC On";
			} else {
				CBofflineactionoc35.Text = "OC Off";
			}

			// Index 2 is the enable mask for boxes 33 to 35.
			dataj = m100Variables[2].GetInt64(0, out attributes, (ValueTransformation)2);


			if ((dataj & 0x00000001) == 0) { //points num 0
				CBofflineactionoc33.Text = "None";
			} 

			if ((dataj & 0x00000002) == 0) { //points num 1
				CBofflineactionoc34.Text = "None";
			} 

			if ((dataj & 0x00000004) == 0) { //points num 2
				CBofflineactionoc35.Text = "None";
			} 


			////////////////////////////////////////////




			dataj = m100Variables[7].GetInt64(0, out attributes, (ValueTransformation)2);
			// Start actions use the same two-pass scheme, but their value masks are indices 7, 8
			// and 12 and their enable masks are 10, 11 and 9. The indices are not in block order,
			// so check the pairing when moving a block.
			if ((dataj & 0x00000001) > 0) { //points num 0
				CBStartactionoc1.Text = "OC On";
			} else {
				CBStartactionoc1.Text = "OC Off";
			}

			if ((dataj & 0x00000002) > 0) { //points num 1
				CBStartactionoc2.Text = "OC On";
			} else {
				CBStartactionoc2.Text = "OC Off";
			}

			if ((dataj & 0x00000004) > 0) { //points num 2
				CBStartactionoc3.Text = "OC On";
			} else {
				CBStartactionoc3.Text = "OC Off";
			}

			if ((dataj & 0x00000008) > 0) { //points num 3
				CBStartactionoc4.Text = "OC On";
			} else {
				CBStartactionoc4.Text = "OC Off";
			}

			if ((dataj & 0x00000010) > 0) { //points num 4
				CBStartactionoc5.Text = "OC On";
			} else {
				CBStartactionoc5.Text = "OC Off";
			}

			if ((dataj & 0x00000020) > 0) { //points num 5
				CBStartactionoc6.Text = "OC On";
			} else {
				CBStartactionoc6.Text = "OC Off";
			}

			if ((dataj & 0x00000040) > 0) { //points num 6
				CBStartactionoc7.Text = "OC On";
			} else {
				CBStartactionoc7.Text = "OC Off";
			}

			if ((dataj & 0x00000080) > 0) { //points num 7
				CBStartactionoc8.Text = "OC On";
			} else {
				CBStartactionoc8.Text = "OC Off";
			}

			if ((dataj & 0x00000100) > 0) { //points num 8
				CBStartactionoc9.Text = "OC On";
			} else {
				CBStartactionoc9.Text = "OC Off";
			}

			if ((dataj & 0x00000200) > 0) { //points num 9
				CBStartactionoc10.Text = "OC On";
			} else {
				CBStartactionoc10.Text = "OC Off";
			}

			if ((dataj & 0x00000400) > 0) { //points num 10
				CBStartactionoc11.Text = "OC On";
			} else {
				CBStartactionoc11.Text = "OC Off";
			}

			if ((dataj & 0x00000800) > 0) { //points num 11
				CBStartactionoc12.Text = "OC On";
			} else {
				CBStartactionoc12.Text = "OC Off";
			}

			if ((dataj & 0x00001000) > 0) { //points num 12
				CBStartactionoc13.Text = "OC On";
			} else {
				CBStartactionoc13.Text = "OC Off";
			}

			if ((dataj & 0x00002000) > 0) { //points num 13
				CBStartactionoc14.Text = "OC On";
			} else {
				CBStartactionoc14.Text = "OC Off";
			}

			if ((dataj & 0x00004000) > 0) { //points num 14
				CBStartactionoc15.Text = "OC On";
			} else {
				CBStartactionoc15.Text = "OC Off";
			}

			if ((dataj & 0x00008000) > 0) { //points num 15
				CBStartactionoc16.Text = "OC On";
			} else {
				CBStartactionoc16.Text = "OC Off";
			}
			


			// Index 10 is the enable mask for start boxes 1 to 16: a clear bit replaces "OC
			// On/Off" with "None".
			dataj = m100Variables[10].GetInt64(0, out attributes, (ValueTransformation)2);

			if ((dataj & 0x00000001) == 0) { //points num 0
				CBStartactionoc1.Text = "None";
			} 

			if ((dataj & 0x00000002) == 0) { //points num 1
				CBStartactionoc2.Text = "None";
			} 

			if ((dataj & 0x00000004) == 0) { //points num 2
				CBStartactionoc3.Text = "None";
			} 

			if ((dataj & 0x00000008) == 0) { //points num 3
				CBStartactionoc4.Text = "None";
			} 

			if ((dataj & 0x00000010) == 0) { //points num 4
				CBStartactionoc5.Text = "None";
			} 

			if ((dataj & 0x00000020) == 0) { //points num 5
				CBStartactionoc6.Text = "None";
			} 

			if ((dataj & 0x00000040) == 0) { //points num 6
				CBStartactionoc7.Text = "None";
			} 

			if ((dataj & 0x00000080) == 0) { //points num 7
				CBStartactionoc8.Text = "None";
			} 

			if ((dataj & 0x00000100) == 0) { //points num 8
				CBStartactionoc9.Text = "None";
			} 

			if ((dataj & 0x00000200) == 0) { //points num 9
				CBStartactionoc10.Text = "None";
			} 

			if ((dataj & 0x00000400) == 0) { //points num 10
				CBStartactionoc11.Text = "None";
			} 

			if ((dataj & 0x00000800) == 0) { //points num 11
				CBStartactionoc12.Text = "None";
			} 

			if ((dataj & 0x00001000) == 0) { //points num 12
				CBStartactionoc13.Text = "None";
			} 

			if ((dataj & 0x00002000) == 0) { //points num 13
				CBStartactionoc14.Text = "None";
			} 

			if ((dataj & 0x00004000) == 0) { //points num 14
				CBStartactionoc15.Text = "None";
			} 

			if ((dataj & 0x00008000) == 0) { //points num 15
				CBStartactionoc16.Text = "None";
			} 





			// Index 8 is the value mask for start boxes 17 to 32, with bit 0 mapping to box 17.
			dataj = m100Variables[8].GetInt64(0, out attributes, (ValueTransformation)2);
			if ((dataj & 0x00000001) > 0) { //points num 0
				CBStartactionoc17.Text = "OC On";
			} else {
				CBStartactionoc17.Text = "OC Off";
			}

			if ((dataj & 0x00000002) > 0) { //points num 1
				CBStartactionoc18.Text = "OC On";
			} else {
				CBStartactionoc18.Text = "OC Off";
			}

			if ((dataj & 0x00000004) > 0) { //points num 2
				CBStartactionoc19.Text = "OC On";
			} else {
				CBStartactionoc19.Text = "OC Off";
			}

			if ((dataj & 0x00000008) > 0) { //points num 3
				CBStartactionoc20.Text = "OC On";
			} else {
				CBStartactionoc20.Text = "OC Off";
			}

			if ((dataj & 0x00000010) > 0) { //points num 4
				CBStartactionoc21.Text = "OC On";
			} else {
				CBStartactionoc21.Text = "OC Off";
			}

			if ((dataj & 0x00000020) > 0) { //points num 5
				CBStartactionoc22.Text = "OC On";
			} else {
				CBStartactionoc22.Text = "OC Off";
			}

			if ((dataj & 0x00000040) > 0) { //points num 6
				CBStartactionoc23.Text = "OC On";
			} else {
				CBStartactionoc23.Text = "OC Off";
			}

			if ((dataj & 0x00000080) > 0) { //points num 7
				CBStartactionoc24.Text = "OC On";
			} else {
				CBStartactionoc24.Text = "OC Off";
			}

			if ((dataj & 0x00000100) > 0) { //points num 8
				CBStartactionoc25.Text = "OC On";
			} else {
				CBStartactionoc25.Text = "OC Off";
			}

			if ((dataj & 0x00000200) > 0) { //points num 9
				CBStartactionoc26.Text = "OC On";
			} else {
				CBStartactionoc26.Text = "OC Off";
			}

			if ((dataj & 0x00000400) > 0) { //points num 10
				CBStartactionoc27.Text = "OC On";
			} else {
				CBStartactionoc27.Text = "OC Off";
			}

			if ((dataj & 0x00000800) > 0) { //points num 11
				CBStartactionoc28.Text = "OC On";
			} else {
				CBStartactionoc28.Text = "OC Off";
			}

			if ((dataj & 0x00001000) > 0) { //points num 12
				CBStartactionoc29.Text = "OC On";
			} else {
				CBStartactionoc29.Text = "OC Off";
			}

			if ((dataj & 0x00002000) > 0) { //points num 13
				CBStartactionoc30.Text = "OC On";
			} else {
				CBStartactionoc30.Text = "OC Off";
			}

			if ((dataj & 0x00004000) > 0) { //points num 14
				CBStartactionoc31.Text = "OC On";
			} else {
				CBStartactionoc31.Text = "OC Off";
			}

			if ((dataj & 0x00008000) > 0) { //points num 15
				CBStartactionoc32.Text = "OC On";
			} else {
				CBStartactionoc32.Text = "OC Off";
			}
			

			// Index 11 is the enable mask for start boxes 17 to 32.
			dataj = m100Variables[11].GetInt64(0, out attributes, (ValueTransformation)2);

			if ((dataj & 0x00000001) == 0) { //points num 0
				CBStartactionoc17.Text = "None";
			} 

			if ((dataj & 0x00000002) == 0) { //points num 1
				CBStartactionoc18.Text = "None";
			} 

			if ((dataj & 0x00000004) == 0) { //points num 2
				CBStartactionoc19.Text = "None";
			} 

			if ((dataj & 0x00000008) == 0) { //points num 3
				CBStartactionoc20.Text = "None";
			} 

			if ((dataj & 0x00000010) == 0) { //points num 4
				CBStartactionoc21.Text = "None";
			} 

			if ((dataj & 0x00000020) == 0) { //points num 5
				CBStartactionoc22.Text = "None";
			} 

			if ((dataj & 0x00000040) == 0) { //points num 6
				CBStartactionoc23.Text = "None";
			} 

			if ((dataj & 0x00000080) == 0) { //points num 7
				CBStartactionoc24.Text = "None";
			} 

			if ((dataj & 0x00000100) == 0) { //points num 8
				CBStartactionoc25.Text = "None";
			} 

			if ((dataj & 0x00000200) == 0) { //points num 9
				CBStartactionoc26.Text = "None";
			} 

			if ((dataj & 0x00000400) == 0) { //points num 10
				CBStartactionoc27.Text = "None";
			} 

			if ((dataj & 0x00000800) == 0) { //points num 11
				CBStartactionoc28.Text = "None";
			} 

			if ((dataj & 0x00001000) == 0) { //points num 12
				CBStartactionoc29.Text = "None";
			} 

			if ((dataj & 0x00002000) == 0) { //points num 13
				CBStartactionoc30.Text = "None";
			} 

			if ((dataj & 0x00004000) == 0) { //points num 14
				CBStartactionoc31.Text = "None";
			} 

			if ((dataj & 0x00008000) == 0) { //points num 15
				CBStartactionoc32.Text = "None";
			} 




			// Index 12 is the value mask for start boxes 33 to 35, with only bits 0 to 2 used.
			dataj = m100Variables[12].GetInt64(0, out attributes, (ValueTransformation)2);
			if ((dataj & 0x00000001) > 0) { //points num 0
				CBStartactionoc33.Text = "OC On";
			} else {
				CBStartactionoc33.Text = "OC Off";
			}

			if ((dataj & 0x00000002) > 0) { //points num 1
				CBStartactionoc34.Text = "OC On";
			} else {
				CBStartactionoc34.Text = "OC Off";
			}

			if ((dataj & 0x00000004) > 0) { //points num 2
				CBStartactionoc35.Text = "OC On";
			} else {
				CBStartactionoc35.Text = "OC Off";
			}

			// Index 9, not 13, is the enable mask paired with index 12 for boxes 33 to 35.
			dataj = m100Variables[9].GetInt64(0, out attributes, (ValueTransformation)2);


			if ((dataj & 0x00000001) == 0) { //points num 0
				CBStartactionoc33.Text = "None";
			} 

			if ((dataj & 0x00000002) == 0) { //points num 1
				CBStartactionoc34.Text = "None";
			} 

			if ((dataj & 0x00000004) == 0) { //points num 2
				CBStartactionoc35.Text = "None";
			} 



			// Index 6 is shown whole as decimal text, without bit decoding; for example, 30 is
			// displayed as "30".
			dataj = m100Variables[6].GetInt64(0, out attributes, (ValueTransformation)2);
			CBofflineactiontime.Text =  Convert.ToString(dataj);
			// Releases the lock taken at the start of the method.
			System.Threading.Monitor.Exit(this);

	
		}

		/// <summary>
		/// Stops the reading timer so no timed read runs while the two writes go out or while the
		/// modal message box is open. The status mask write is issued before the address mask
		/// write.
		/// </summary>
		private void writealltoeeprom()
		{
			ReadingTimer.Enabled=false;

			SetMaskValue(1L,1,status);

			SetMaskValue(0L,0,address);

			// The text tells the user that a new address and baud rate take effect only after the
			// controller reboots.
			string message = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
			string caption = "Writing to EEPROM finished";
			MessageBoxButtons buttons = MessageBoxButtons.OK;
			DialogResult result;
			// Displays the MessageBox.
			result = MessageBox.Show(message, caption, buttons);
			// MessageBox.Show blocks until the user presses OK, so timed reading resumes only
			// after the box is dismissed.
			ReadingTimer.Enabled=true;


		}

		/// <summary>
		/// Takes the module address from FormTransferChannel.adress before anything uses
		/// realadresamodulu; createresumedata stores it in the summary and the close handler
		/// removes by it. The timer is enabled last, so periodic reads start only after the first
		/// read and the summary registration.
		/// </summary>
		private void Form330_Load(object sender, System.EventArgs e)
		{
			bordersize=SystemInformation.FrameBorderSize.Width;
			realadresamodulu = FormTransferChannel.adress;

			readsettings();
			
			createresumedata();
			
			ReadingTimer.Enabled=true;

		}

		/// <summary>
		/// Stops the timer first so no tick runs after the module's block is removed. It then
		/// removes the block by address, and a fresh Popis instance removes the entry keyed by
		/// channel and address.
		/// </summary>
		private void Form330_FormClosed(object sender, FormClosedEventArgs e)
		{
			ReadingTimer.Enabled = false;
			frmTransfer.BlockRemove(realadresamodulu);
			Form_id_F009_fw_0105.Popis x = new Form_id_F009_fw_0105.Popis();
			x.Remove(channel,realadresamodulu);
		}

		/// <summary>
		/// The three key checks are independent ifs. F5 re-reads settings, F8 writes everything to
		/// EEPROM, and F1 opens topic id "400" of modcomtool.chm in the application's startup
		/// folder.
		/// </summary>
		private void Form330_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F5) //reading device
			{
				readsettings();
			}

			if (e.KeyCode == Keys.F8) //write all to eeprom
			{
				writealltoeeprom();
			}

			if (e.KeyCode == Keys.F1) //help
			{
				Help.ShowHelp(this,Application.StartupPath.ToString()+"\\modcomtool.chm",HelpNavigator.TopicId,"400");
			}
		}

		/// <summary>
		/// Builds a 3 by 35 table and adds it to FormMain.FormResume. Row 0 holds only the four
		/// header cells 0 to 3, and its other cells stay null. Row 1 holds one label per output.
		/// Row 2 is not assigned here, so all its cells are null.
		/// </summary>
		private void createresumedata()
		{

			// 0 - channel
			// 1 - address
			// 2 - device name
			// 3 - maximum parameters count
			// *..*..*
			// *..*..*
			// *..*..*
			// Descriptions
			// *..*..*
			// *..*..*
			string[,] pole = new string[3,35];

			pole[0,0] = channel.ToString();
			pole[0,1] = realadresamodulu.ToString();
			pole[0,2] = this.Text;
			// The count is text and matches the 35 labels in row 1 and the 35 outputs decoded by
			// readnastaveni.
			pole[0,3] = "35";

			// Column i holds the label "DO" followed by i+1; for example, column 34 holds "DO35".
			pole[1,0] = "DO1";
			pole[1,1] = "DO2";
			pole[1,2] = "DO3";
			pole[1,3] = "DO4";
			pole[1,4] = "DO5";
			pole[1,5] = "DO6";
			pole[1,6] = "DO7";
			pole[1,7] = "DO8";
			pole[1,8] = "DO9";
			pole[1,9] = "DO10";
			pole[1,10] = "DO11";
			pole[1,11] = "DO12";
			pole[1,12] = "DO13";
			pole[1,13] = "DO14";
			pole[1,14] = "DO15";
			pole[1,15] = "DO16";
			pole[1,16] = "DO17";
			pole[1,17] = "DO18";
			pole[1,18] = "DO19";
			pole[1,19] = "DO20";
			pole[1,20] = "DO21";
			pole[1,21] = "DO22";
			pole[1,22] = "DO23";
			pole[1,23] = "DO24";
			pole[1,24] = "DO25";
			pole[1,25] = "DO26";
			pole[1,26] = "DO27";
			pole[1,27] = "DO28";
			pole[1,28] = "DO29";
			pole[1,29] = "DO30";
			pole[1,30] = "DO31";
			pole[1,31] = "DO32";
			pole[1,32] = "DO33";
			pole[1,33] = "DO34";
			pole[1,34] = "DO35";


			FormMain.FormResume.Add(pole);
		}

		private void graphToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Each click opens a new non-modal graph window, and no reference to it is kept.
			graph_demo.FormGraph graph = new graph_demo.FormGraph();
			graph.Show();
		}

		private void closeToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void writeAllToEepromToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			writealltoeeprom();
		}

		private void createRegisterFileToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Opens the register list for this module and channel with the final flag false. The
			// "open setting file" item uses the same constructor with true, and that flag is the
			// only difference between the two items.
			FormRegisterList r = new FormRegisterList( frmTransfer, LbModul.Text,realadresamodulu,channel,false);
			r.Show();
		}

		private void refreshToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Same action as F5.
			readsettings();
		}

		private void openSettingFileToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			FormRegisterList r = new FormRegisterList(frmTransfer,LbModul.Text,realadresamodulu,channel,true);
			r.Show();
		}

		/// <summary>
		/// Always sets 520x520 first and swaps which resize button is visible. A "service" user is
		/// then resized again to 520x630 and sees the initialization group; any other user stays at
		/// 520x520.
		/// </summary>
		private void PbMaxSize_Click(object sender, System.EventArgs e)
		{
			this.ChangeFormSize(520,520);
			
			PbMaxSize.Visible=false;
			PbMinSize.Visible=true;

			if (FormMain.programuser =="service")
			{
				this.ChangeFormSize(520,630);
				GbInitialization.Visible=true;
			}
		}

		private void PbMinSize_Click(object sender, System.EventArgs e)
		{
			// Restores 520x520 and hides the initialization group for every user, including
			// "service", which undoes the extra height added by the max-size button.
			this.ChangeFormSize(520,520);

			PbMaxSize.Visible=true;
			PbMinSize.Visible=false;

			GbInitialization.Visible=false;
		}
	}
}
