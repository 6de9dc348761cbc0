/*
 * Turns operator actions on a configuration form into masked writes: each handler picks a mask, a
 * value inside that mask and a slot number from 2 to 10, then passes them to SetMaskValue. Several
 * controls share one slot through separate bits. For example, slot 5 carries input levels in its
 * low bits and offline-enable bits in its high byte, and slot 7 pairs start-enable bits with state
 * bits eight places higher. Most selection handlers act only while allowwrite is true. Numeric
 * boxes validate their text and restore the shared lastvalue on failure. The initialization button
 * chains a slot-2 write, a status read and the settings and calibration routines.
 */
using System;
using System.IO.Ports;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;
using Process = System.Diagnostics.Process;
using Caldelio.Properties;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

namespace Caldelio
{
	public partial class FormRMIO_fw_0103 : System.Windows.Forms.Form
	{
        #region GenEvent

        /// <summary>
        /// Maps the chosen range for input 2 to a code in bits 4–7 of slot 4 (mask 0xF0):
        /// Pt1000/3850 gives 1, 0-10V 2, 0-1600Ohm 3, 0-20mA 4 and 0-5000Ohm 5, so 0-20mA sends
        /// 0x40. Before each write a modal FormMMIOChangeinputs is shown. Its picture and message
        /// are static fields, so they are set before ShowDialog. The dialog result is ignored: the
        /// write and the unit label follow once it closes. Text matching no entry writes nothing.
        /// </summary>
        private void CbAOChangeRange2_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// While allowwrite is false a selection changes only the box; neither the device slot
			// nor the unit label is touched.
			if (allowwrite == true)
			{
				if (this.CbAOChangeRange2.Text == "0-10V")
				{
                    // Only the picture number depends on firmware: below 4 the pictures are 3–5,
                    // from 4 upward 9–11. Message, write and label are the same in both branches.
                    if (firmware < 4)
                    {
                        FormMMIOChangeinputs formmmiochangeinputs = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 5;
                        FormMMIOChangeinputs.message = "Set voltage range!";
                        formmmiochangeinputs.ShowDialog();
                    }
                    else
                    {
                        FormMMIOChangeinputs formmmiochangeinputs = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 11;
                        FormMMIOChangeinputs.message = "Set voltage range!";
                        formmmiochangeinputs.ShowDialog();
                    }
                    this.SetMaskValue((Int64)0xF0, (UInt16)0x20, 4);
                    this.LbAIRange2.Text = "V";
				}
				else if (this.CbAOChangeRange2.Text == "Pt1000/3850")
				{
                    if (firmware < 4)
                    {
                        FormMMIOChangeinputs formmmiochangeinputs = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 4;
                        FormMMIOChangeinputs.message = "Set resistance range!";
                        formmmiochangeinputs.ShowDialog();
                    }
                    else
                    {
                        FormMMIOChangeinputs formmmiochangeinputs = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 10;
                        FormMMIOChangeinputs.message = "Set resistance range!";
                        formmmiochangeinputs.ShowDialog();
                    }
                    this.SetMaskValue((Int64)0xF0, (UInt16)0x10, 4);
                    this.LbAIRange2.Text = "°C";
				}
				else if (this.CbAOChangeRange2.Text == "0-1600Ohm")
				{
                    if (firmware < 4)
                    {
                        FormMMIOChangeinputs formmmiochangeinputs = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 4;
                        FormMMIOChangeinputs.message = "Set resistance range!";
                        formmmiochangeinputs.ShowDialog();
                    }
                    else
                    {
                        FormMMIOChangeinputs formmmiochangeinputs = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 10;
                        FormMMIOChangeinputs.message = "Set resistance range!";
                        formmmiochangeinputs.ShowDialog();
                    }
                    this.SetMaskValue((Int64)0xF0, (UInt16)0x30, 4);
                    this.LbAIRange2.Text = "Ohm";
				}
				else if (this.CbAOChangeRange2.Text == "0-20mA")
				{
                    if (firmware < 4)
                    {
                        FormMMIOChangeinputs formmmiochangeinputs = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 3;
                        FormMMIOChangeinputs.message = "Set current range  and\r\nconnect a resistor of 125 ohms!";
                        formmmiochangeinputs.ShowDialog();
                    }
                    else
                    {
                        FormMMIOChangeinputs formmmiochangeinputs = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 9;
                        FormMMIOChangeinputs.message = "Set current range  and\r\nconnect a resistor of 125 ohms!";
                        formmmiochangeinputs.ShowDialog();
                    }
                    this.SetMaskValue((Int64)0xF0, (UInt16)0x40, 4);
                    this.LbAIRange2.Text = "mA";
				}
				else if (this.CbAOChangeRange2.Text == "0-5000Ohm")
				{
                    if (firmware < 4)
                    {
                        FormMMIOChangeinputs formmmiochangeinputs = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 4;
                        FormMMIOChangeinputs.message = "Set resistance range!";
                        formmmiochangeinputs.ShowDialog();
                    }
                    else
                    {
                        FormMMIOChangeinputs formmmiochangeinputs = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 10;
                        FormMMIOChangeinputs.message = "Set resistance range!";
                        formmmiochangeinputs.ShowDialog();
                    }
                    this.SetMaskValue((Int64)0xF0, (UInt16)0x50, 4);
                    this.LbAIRange2.Text = "Ohm";
				}

			}
		}

		/// <summary>
		/// Input 3 offers only the three resistance-type ranges and shows no prompt dialog. It uses
		/// the same codes as input 2, placed in bits 8–11 of slot 4 (mask 0xF00), so 0-1600Ohm
		/// writes 0x300.
		/// </summary>
		private void CbAOChangeRange3_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (allowwrite == true)
			{
				if (this.CbAOChangeRange3.Text == "Pt1000/3850")
				{
					this.SetMaskValue((Int64)0xF00, (UInt16)0x100, 4);
					this.LbAIRange3.Text = "°C";
				}
				else if (this.CbAOChangeRange3.Text == "0-1600Ohm")
				{
					this.SetMaskValue((Int64)0xF00, (UInt16)0x300, 4);
					this.LbAIRange3.Text = "Ohm";
				}
				else if (this.CbAOChangeRange3.Text == "0-5000Ohm")
				{
					this.SetMaskValue((Int64)0xF00, (UInt16)0x500, 4);
					this.LbAIRange3.Text = "Ohm";
				}

			}
		}

		/// <summary>
		/// Input 4 uses bits 12–15 (mask 0xF000): Pt1000/3850 writes 0x1000 and 0-5000Ohm writes
		/// 0x5000. Each range handler's mask covers only its own nibble of slot 4.
		/// </summary>
		private void CbAOChangeRange4_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (allowwrite == true)
			{
				if (this.CbAOChangeRange4.Text == "Pt1000/3850")
				{
					this.SetMaskValue((Int64)0xF000, (UInt16)0x1000, 4);
					this.LbAIRange4.Text = "°C";
				}
				else if (this.CbAOChangeRange4.Text == "0-1600Ohm")
				{
					this.SetMaskValue((Int64)0xF000, (UInt16)0x3000, 4);
					this.LbAIRange4.Text = "Ohm";
				}
				else if (this.CbAOChangeRange4.Text == "0-5000Ohm")
				{
					this.SetMaskValue((Int64)0xF000, (UInt16)0x5000, 4);
					this.LbAIRange4.Text = "Ohm";
				}

			}

		}
		/// <summary>
		/// Each LDI state handler first sets its bit in slot 8 (0x100 for input 1, doubling per
		/// input). It then writes the chosen level to the matching low bit of slot 5: Log(1) writes
		/// 0x01 and Log(0) writes 0 under mask 0x01. The slot-8 bit is set for both choices, so it
		/// does not carry the level itself.
		/// </summary>
		private void CbLDIState1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (allowwrite == true)
			{
				// The two ifs are separate, but the texts differ, so at most one pair of writes
				// runs; any other text writes nothing.
				if (this.CbLDIState1.Text == "Log(1)")
				{
					SetMaskValue((Int64)0x100, (UInt16)0x100, 8);
					SetMaskValue((Int64)0x01, (UInt16)0x01, 5);
				}
				if (this.CbLDIState1.Text == "Log(0)")
				{
					SetMaskValue((Int64)0x100, (UInt16)0x100, 8);
					SetMaskValue((Int64)0x01, (UInt16)0x00, 5);
				}
			}
		}
		/// <summary>
		/// Input 2 uses bit 0x200 in slot 8 and bit 0x02 in slot 5; inputs 3 and 4 continue with
		/// 0x400/0x04 and 0x800/0x08.
		/// </summary>
		private void CbLDIState2_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (allowwrite == true)
			{
				if (this.CbLDIState2.Text == "Log(1)")
				{
					SetMaskValue((Int64)0x200, (UInt16)0x200, 8);
					SetMaskValue((Int64)0x02, (UInt16)0x02, 5);
				}
				if (this.CbLDIState2.Text == "Log(0)")
				{
					SetMaskValue((Int64)0x200, (UInt16)0x200, 8);
					SetMaskValue((Int64)0x02, (UInt16)0x00, 5);
				}
			}
		}
		private void CbLDIState3_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (allowwrite == true)
			{
				if (this.CbLDIState3.Text == "Log(1)")
				{
					SetMaskValue((Int64)0x400, (UInt16)0x400, 8);
					SetMaskValue((Int64)0x04, (UInt16)0x04, 5);
				}
				if (this.CbLDIState3.Text == "Log(0)")
				{
					SetMaskValue((Int64)0x400, (UInt16)0x400, 8);
					SetMaskValue((Int64)0x04, (UInt16)0x00, 5);
				}
			}
		}
		private void CbLDIState4_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (allowwrite == true)
			{
				if (this.CbLDIState4.Text == "Log(1)")
				{
					SetMaskValue((Int64)0x800, (UInt16)0x800, 8);
					SetMaskValue((Int64)0x08, (UInt16)0x08, 5);
				}
				if (this.CbLDIState4.Text == "Log(0)")
				{
					SetMaskValue((Int64)0x800, (UInt16)0x800, 8);
					SetMaskValue((Int64)0x08, (UInt16)0x00, 5);
				}
			}
		}

		/// <summary>
		/// Writes 0 and then 1 to bit 0x100 of slot 8, leaving the bit set. The calls must stay in
		/// this order so the bit passes through 0 before ending at 1. Unlike the selection
		/// handlers, the zero buttons do not check allowwrite.
		/// </summary>
		private void BtZeroLDI1_Click(object sender, System.EventArgs e)
		{
			SetMaskValue((Int64)0x100, (UInt16)0x0, 8);
			SetMaskValue((Int64)0x100, (UInt16)0x100, 8);
		}

		/// <summary>
		/// Same clear-then-set sequence on bit 0x200 for input 2; inputs 3 and 4 use 0x400 and
		/// 0x800.
		/// </summary>
		private void BtZeroLDI2_Click(object sender, System.EventArgs e)
		{
			SetMaskValue((Int64)0x200, (UInt16)0x0, 8);
			SetMaskValue((Int64)0x200, (UInt16)0x200, 8);
		}

		private void BtZeroLDI3_Click(object sender, System.EventArgs e)
		{
			SetMaskValue((Int64)0x400, (UInt16)0x0, 8);
			SetMaskValue((Int64)0x400, (UInt16)0x400, 8);
		}

		private void BtZeroLDI4_Click(object sender, System.EventArgs e)
		{
			SetMaskValue((Int64)0x800, (UInt16)0x0, 8);
			SetMaskValue((Int64)0x800, (UInt16)0x800, 8);
		}

		/// <summary>
		/// On the Enter key, accepts CbAO1 text up to 10 and writes it as a 16-bit count to slot 9
		/// (mask 0xFFFF). Text above 10 shows a message and restores lastvalue. Non-numeric text
		/// throws FormatException, and text such as -1 makes Convert.ToUInt16 throw
		/// OverflowException; both are caught with the same message and restore.
		/// </summary>
		private void CbAO1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Enter)
				{
					if (Convert.ToDouble(this.CbAO1.Text) <= 10)
					{
						// The form's monitor is held while the shared longvalue and lastvalue
						// fields are updated and the write is sent. The finally block releases it
						// even when a conversion or SetMaskValue throws, and the outer catch then
						// reports the error.
						System.Threading.Monitor.Enter(this);
						try
						{
                        // Dividing by the constant equals multiplying by 40,950,000, and
                        // Convert.ToInt64 rounds to the nearest integer. 10 becomes 409,500,000,
                        // which the next line's integer division turns into 4095; 5 becomes
                        // 204,750,000 and truncates to 2047.
                        longvalue = Convert.ToInt64(Convert.ToDouble(this.CbAO1.Text) / 2.442002442002442E-08);
                        longvalue = longvalue / 100000;
                        this.SetMaskValue((Int64)0xFFFF, Convert.ToUInt16(longvalue), 9);
						lastvalue = this.CbAO1.Text;
						}
						finally
						{
							System.Threading.Monitor.Exit(this);
						}
					}
					else
					{
						String message = "Only number (0-10)";
						String caption = "Only number (0-10)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(message, caption, buttons);
						// lastvalue is shared by CbAO1, CbAO2 and CbWaitTime. It is refreshed by
						// each box's Enter handler and by successful AO writes, so the restored
						// text is whatever was stored last.
						this.CbAO1.Text = lastvalue;
					}
				}
			}
			catch (System.Exception)
			{
				String message = "Only number (0-10)";
				String caption = "Only number (0-10)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				this.CbAO1.Text = lastvalue;
			}
		}
		/// <summary>
		/// Leave repeats the KeyDown logic without the key test, so leaving the box after pressing
		/// Enter sends the same value a second time. Like KeyDown, it does not check allowwrite.
		/// </summary>
		private void CbAO1_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(this.CbAO1.Text) <= 10)
				{
					System.Threading.Monitor.Enter(this);
					try
					{
                    longvalue = Convert.ToInt64(Convert.ToDouble(this.CbAO1.Text) / 2.442002442002442E-08);
                    longvalue = longvalue / 100000;
					this.SetMaskValue((Int64)0xFFFF, Convert.ToUInt16(longvalue), 9);
					lastvalue = this.CbAO1.Text;
					}
					finally
					{
						System.Threading.Monitor.Exit(this);
					}
				}
				else
				{
					String message = "Only number (0-10)";
					String caption = "Only number (0-10)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					this.CbAO1.Text = lastvalue;
				}
			}
			catch (System.Exception)
			{
				String message = "Only number (0-10)";
				String caption = "Only number (0-10)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				this.CbAO1.Text = lastvalue;
			}
		}
		/// <summary>
		/// Picking a preset runs the same validation, conversion and slot-9 write, but only while
		/// allowwrite is true.
		/// </summary>
		private void CbAO1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (allowwrite == true)
			{
				try
				{
					if (Convert.ToDouble(this.CbAO1.Text) <= 10)
					{
						System.Threading.Monitor.Enter(this);
						try
						{
                        longvalue = Convert.ToInt64(Convert.ToDouble(this.CbAO1.Text) / 2.442002442002442E-08);
                        longvalue = longvalue / 100000;
						this.SetMaskValue((Int64)0xFFFF, Convert.ToUInt16(longvalue), 9);
						lastvalue = this.CbAO1.Text;
						}
						finally
						{
							System.Threading.Monitor.Exit(this);
						}
					}
					else
					{
						String message = "Only number (0-10)";
						String caption = "Only number (0-10)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(message, caption, buttons);
						this.CbAO1.Text = lastvalue;
					}
				}
				catch (System.Exception)
				{
					String message = "Only number (0-10)";
					String caption = "Only number (0-10)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					this.CbAO1.Text = lastvalue;
				}
			}
		}

		/// <summary>
		/// The CbAO2 handlers mirror CbAO1 but write to slot 10. For example, 2.5 scales to
		/// 102,375,000, and division by 100,000 truncates it to 1023.
		/// </summary>
		private void CbAO2_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (allowwrite == true)
			{
				try
				{
					if (Convert.ToDouble(this.CbAO2.Text) <= 10)
					{
						System.Threading.Monitor.Enter(this);
						try
						{
                        longvalue = Convert.ToInt64(Convert.ToDouble(this.CbAO2.Text) / 2.442002442002442E-08);
                        longvalue = longvalue / 100000;
						this.SetMaskValue((Int64)0xFFFF, Convert.ToUInt16(longvalue), 10);
						lastvalue = this.CbAO2.Text;
						}
						finally
						{
							System.Threading.Monitor.Exit(this);
						}
					}
					else
					{
						String message = "Only number (0-10)";
						String caption = "Only number (0-10)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(message, caption, buttons);
						this.CbAO2.Text = lastvalue;
					}

				}
				catch (System.Exception)
				{
					String message = "Only number (0-10)";
					String caption = "Only number (0-10)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					this.CbAO2.Text = lastvalue;
				}
			}
		}
		/// <summary>
		/// Leave for CbAO2 uses the same validation, slot-10 write and restore from lastvalue,
		/// without an allowwrite check.
		/// </summary>
		private void CbAO2_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(this.CbAO2.Text) <= 10)
				{
					System.Threading.Monitor.Enter(this);
					try
					{
                    longvalue = Convert.ToInt64(Convert.ToDouble(this.CbAO2.Text) / 2.442002442002442E-08);
                    longvalue = longvalue / 100000;
					this.SetMaskValue((Int64)0xFFFF, Convert.ToUInt16(longvalue), 10);
					lastvalue = this.CbAO2.Text;
					}
					finally
					{
						System.Threading.Monitor.Exit(this);
					}
				}
				else
				{
					String message = "Only number (0-10)";
					String caption = "Only number (0-10)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					this.CbAO2.Text = lastvalue;
				}

			}
			catch (System.Exception)
			{
				String message = "Only number (0-10)";
				String caption = "Only number (0-10)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				this.CbAO2.Text = lastvalue;
			}
		}
		/// <summary>
		/// Enter-key path for CbAO2; identical to the CbAO1 version apart from slot 10.
		/// </summary>
		private void CbAO2_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Enter)
				{
					if (Convert.ToDouble(this.CbAO2.Text) <= 10)
					{
						System.Threading.Monitor.Enter(this);
						try
						{
                        longvalue = Convert.ToInt64(Convert.ToDouble(this.CbAO2.Text) / 2.442002442002442E-08);
                        longvalue = longvalue / 100000;
						this.SetMaskValue((Int64)0xFFFF, Convert.ToUInt16(longvalue), 10);
						lastvalue = this.CbAO2.Text;
						}
						finally
						{
							System.Threading.Monitor.Exit(this);
						}
					}
					else
					{
						String message = "Only number (0-10)";
						String caption = "Only number (0-10)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(message, caption, buttons);
						this.CbAO2.Text = lastvalue;
					}

				}
			}
			catch (System.Exception)
			{
				String message = "Only number (0-10)";
				String caption = "Only number (0-10)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				this.CbAO2.Text = lastvalue;
			}
		}

		private void BtWritealleeprom_Click(object sender, System.EventArgs e)
		{
			writealltoeeprom();
		}
		/// <summary>
		/// Runs the initialization sequence synchronously on the UI thread. The reading timer is
		/// stopped first so its ticks cannot run between the steps, and the button is hidden so a
		/// second run cannot start. Then slot 2 receives value 16 under mask 16.
		/// </summary>
		private void BtInitialization_Click(object sender, System.EventArgs e)
		{
			this.ReadingTimer.Enabled = false;

			this.BtInitialization.Visible = false;
			this.TbInfo.Text = "";
			//send soft reset modbus to eeprom!
			this.SetMaskValue((Int64)16, (UInt16)(16), 2);

			// Registration with argument 2 and the driver update both happen before the status
			// read, so the value read below comes after mStatusItem was updated.
			this.CreateAndRegisterVariables(2);
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes mValueAttribures;
			this.doublevalue = mStatus.GetInt64(ValueSelection.FirstCurrentValue, out mValueAttribures, ValueTransformation.None);

			// Bit 10 (value 1024) of the status decides the path. A status of 0x0400 reads
			// settings and runs kalibrujnew, while 0 appends only the two warnings. The value is
			// passed through Convert.ToInt32 before the bit test.
			if ((Convert.ToInt32(this.doublevalue) & 1024) > 0)
			{
				readsettings();

				this.TbInfo.AppendText("Initialization eeprom: OK!\r\n");
				kalibrujnew();
			}
			else
			{
				this.TbInfo.AppendText("Must set init mode!\r\n");
				this.TbInfo.AppendText("Calibration break!\r\n");
			}

			// Both paths rejoin here: the timer restarts and settings are read again.
			// Application.DoEvents then lets pending messages run so the info text is drawn before
			// the button reappears.
			this.ReadingTimer.Enabled = true;
			readsettings();
			Application.DoEvents();
			this.TbInfo.AppendText("Finish!\r\n");
			this.BtInitialization.Visible = true;
		}

		/// <summary>
		/// Maps the baud-rate text to a code from 10 (1200) to 17 (115200) and writes it to the
		/// high byte of slot 3. Text matching no entry leaves br at its previous value, which is
		/// then written again. After the write the background is reset to the normal window color.
		/// </summary>
		private void CbBaudrate_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (allowwrite == true)
			{
				if (this.CbBaudrate.Text == "1200")
				{
					this.br = 10;
				}

				if (this.CbBaudrate.Text == "2400")
				{
					this.br = 11;
				}
				if (this.CbBaudrate.Text == "4800")
				{
					this.br = 12;
				}
				if (this.CbBaudrate.Text == "9600")
				{
					this.br = 13;
				}
				if (this.CbBaudrate.Text == "19200")
				{
					this.br = 14;
				}
				if (this.CbBaudrate.Text == "38400")
				{
					this.br = 15;
				}
				if (this.CbBaudrate.Text == "57600")
				{
					this.br = 16;
				}
				if (this.CbBaudrate.Text == "115200")
				{
					this.br = 17;
				}

				// Shifting puts br in bits 8–15: 9600 gives 13 << 8 = 0x0D00, and the 0xFF00 mask
				// keeps slot 3's low byte out of the call.
				UInt16 vals = (UInt16)(this.br << 8);
				this.SetMaskValue((Int64)0xFF00, (vals), 3);
				this.CbBaudrate.BackColor = System.Drawing.SystemColors.Window;
			}
		}

		/// <summary>
		/// Offline action for output 1: bit 0x100 of slot 5 enables it, and bit 0x01 of slot 6
		/// holds the relay state (1 on, 0 off). None clears only the enable bit and leaves the
		/// slot-6 bit as it was. Outputs 2–7 double both bits per step, up to 0x4000 and 0x40.
		/// </summary>
		private void CbOffllineActDO1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (allowwrite == true)
			{
				if (this.CbOffllineActDO1.Text == "None")
				{
					SetMaskValue((Int64)0x100, (UInt16)0x00, 5);
				}
				if (this.CbOffllineActDO1.Text == "Relay On")
				{
					SetMaskValue((Int64)0x100, (UInt16)0x100, 5);
					SetMaskValue((Int64)0x01, (UInt16)0x01, 6);
				}
				if (this.CbOffllineActDO1.Text == "Relay Off")
				{
					SetMaskValue((Int64)0x100, (UInt16)0x100, 5);
					SetMaskValue((Int64)0x01, (UInt16)0x00, 6);
				}
			}
		}
		/// <summary>
		/// Output 2: enable bit 0x200 in slot 5 and state bit 0x02 in slot 6.
		/// </summary>
		private void CbOffllineActDO2_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (allowwrite == true)
			{
				if (this.CbOffllineActDO2.Text == "None")
				{
					SetMaskValue((Int64)0x200, (UInt16)0x00, 5);
				}
				if (this.CbOffllineActDO2.Text == "Relay On")
				{
					SetMaskValue((Int64)0x200, (UInt16)0x200, 5);
					SetMaskValue((Int64)0x02, (UInt16)0x02, 6);
				}
				if (this.CbOffllineActDO2.Text == "Relay Off")
				{
					SetMaskValue((Int64)0x200, (UInt16)0x200, 5);
					SetMaskValue((Int64)0x02, (UInt16)0x00, 6);
				}
			}
		}
		private void CbOffllineActDO3_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (allowwrite == true)
			{
				if (this.CbOffllineActDO3.Text == "None")
				{
					SetMaskValue((Int64)0x400, (UInt16)0x00, 5);
				}
				if (this.CbOffllineActDO3.Text == "Relay On")
				{
					SetMaskValue((Int64)0x400, (UInt16)0x400, 5);
					SetMaskValue((Int64)0x04, (UInt16)0x04, 6);
				}
				if (this.CbOffllineActDO3.Text == "Relay Off")
				{
					SetMaskValue((Int64)0x400, (UInt16)0x400, 5);
					SetMaskValue((Int64)0x04, (UInt16)0x00, 6);
				}
			}
		}
		private void CbOffllineActDO4_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (allowwrite == true)
			{
				if (this.CbOffllineActDO4.Text == "None")
				{
					SetMaskValue((Int64)0x800, (UInt16)0x00, 5);
				}
				if (this.CbOffllineActDO4.Text == "Relay On")
				{
					SetMaskValue((Int64)0x800, (UInt16)0x800, 5);
					SetMaskValue((Int64)0x08, (UInt16)0x08, 6);
				}
				if (this.CbOffllineActDO4.Text == "Relay Off")
				{
					SetMaskValue((Int64)0x800, (UInt16)0x800, 5);
					SetMaskValue((Int64)0x08, (UInt16)0x00, 6);
				}
			}
		}
		private void CbOffllineActDO5_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (allowwrite == true)
			{
				if (this.CbOffllineActDO5.Text == "None")
				{
					SetMaskValue((Int64)0x1000, (UInt16)0x00, 5);
				}
				if (this.CbOffllineActDO5.Text == "Relay On")
				{
					SetMaskValue((Int64)0x1000, (UInt16)0x1000, 5);
					SetMaskValue((Int64)0x10, (UInt16)0x10, 6);
				}
				if (this.CbOffllineActDO5.Text == "Relay Off")
				{
					SetMaskValue((Int64)0x1000, (UInt16)0x1000, 5);
					SetMaskValue((Int64)0x10, (UInt16)0x00, 6);
				}
			}
		}
		private void CbOffllineActDO6_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (allowwrite == true)
			{
				if (this.CbOffllineActDO6.Text == "None")
				{
					SetMaskValue((Int64)0x2000, (UInt16)0x00, 5);
				}
				if (this.CbOffllineActDO6.Text == "Relay On")
				{
					SetMaskValue((Int64)0x2000, (UInt16)0x2000, 5);
					SetMaskValue((Int64)0x20, (UInt16)0x20, 6);
				}
				if (this.CbOffllineActDO6.Text == "Relay Off")
				{
					SetMaskValue((Int64)0x2000, (UInt16)0x2000, 5);
					SetMaskValue((Int64)0x20, (UInt16)0x00, 6);
				}
			}
		}
		private void CbOffllineActDO7_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (allowwrite == true)
			{
				if (this.CbOffllineActDO7.Text == "None")
				{
					SetMaskValue((Int64)0x4000, (UInt16)0x00, 5);
				}
				if (this.CbOffllineActDO7.Text == "Relay On")
				{
					SetMaskValue((Int64)0x4000, (UInt16)0x4000, 5);
					SetMaskValue((Int64)0x40, (UInt16)0x40, 6);
				}
				if (this.CbOffllineActDO7.Text == "Relay Off")
				{
					SetMaskValue((Int64)0x4000, (UInt16)0x4000, 5);
					SetMaskValue((Int64)0x40, (UInt16)0x00, 6);
				}
			}
		}

		/// <summary>
		/// Start action for output 1 keeps both bits in slot 7: 0x01 enables it and 0x100 holds the
		/// relay state. None clears only 0x01. Outputs 2–7 use enable bits 0x02–0x40 and state bits
		/// 0x200–0x4000.
		/// </summary>
		private void CbStartActDO1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (allowwrite == true)
			{
				if (this.CbStartActDO1.Text == "None")
				{
					SetMaskValue((Int64)0x01, (UInt16)0x00, 7);
				}
				if (this.CbStartActDO1.Text == "Relay On")
				{
					SetMaskValue((Int64)0x01, (UInt16)0x01, 7);
					SetMaskValue((Int64)0x100, (UInt16)0x100, 7);
				}
				if (this.CbStartActDO1.Text == "Relay Off")
				{
					SetMaskValue((Int64)0x01, (UInt16)0x01, 7);
					SetMaskValue((Int64)0x100, (UInt16)0x00, 7);
				}
			}
		}
		private void CbStartActDO2_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (allowwrite == true)
			{
				if (this.CbStartActDO2.Text == "None")
				{
					SetMaskValue((Int64)0x02, (UInt16)0x00, 7);
				}
				if (this.CbStartActDO2.Text == "Relay On")
				{
					SetMaskValue((Int64)0x02, (UInt16)0x02, 7);
					SetMaskValue((Int64)0x200, (UInt16)0x200, 7);
				}
				if (this.CbStartActDO2.Text == "Relay Off")
				{
					SetMaskValue((Int64)0x02, (UInt16)0x02, 7);
					SetMaskValue((Int64)0x200, (UInt16)0x00, 7);
				}
			}
		}
		private void CbStartActDO3_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (allowwrite == true)
			{
				if (this.CbStartActDO3.Text == "None")
				{
					SetMaskValue((Int64)0x04, (UInt16)0x00, 7);
				}
				if (this.CbStartActDO3.Text == "Relay On")
				{
					SetMaskValue((Int64)0x04, (UInt16)0x04, 7);
					SetMaskValue((Int64)0x400, (UInt16)0x400, 7);
				}
				if (this.CbStartActDO3.Text == "Relay Off")
				{
					SetMaskValue((Int64)0x04, (UInt16)0x04, 7);
					SetMaskValue((Int64)0x400, (UInt16)0x00, 7);
				}
			}
		}
		private void CbStartActDO4_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (allowwrite == true)
			{
				if (this.CbStartActDO4.Text == "None")
				{
					SetMaskValue((Int64)0x08, (UInt16)0x00, 7);
				}
				if (this.CbStartActDO4.Text == "Relay On")
				{
					SetMaskValue((Int64)0x08, (UInt16)0x08, 7);
					SetMaskValue((Int64)0x800, (UInt16)0x800, 7);
				}
				if (this.CbStartActDO4.Text == "Relay Off")
				{
					SetMaskValue((Int64)0x08, (UInt16)0x08, 7);
					SetMaskValue((Int64)0x800, (UInt16)0x00, 7);
				}
			}
		}
		private void CbStartActDO5_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (allowwrite == true)
			{
				if (this.CbStartActDO5.Text == "None")
				{
					SetMaskValue((Int64)0x10, (UInt16)0x00, 7);
				}
				if (this.CbStartActDO5.Text == "Relay On")
				{
					SetMaskValue((Int64)0x10, (UInt16)0x10, 7);
					SetMaskValue((Int64)0x1000, (UInt16)0x1000, 7);
				}
				if (this.CbStartActDO5.Text == "Relay Off")
				{
					SetMaskValue((Int64)0x10, (UInt16)0x10, 7);
					SetMaskValue((Int64)0x1000, (UInt16)0x00, 7);
				}
			}
		}
		private void CbStartActDO6_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (allowwrite == true)
			{
				if (this.CbStartActDO6.Text == "None")
				{
					SetMaskValue((Int64)0x20, (UInt16)0x00, 7);
				}
				if (this.CbStartActDO6.Text == "Relay On")
				{
					SetMaskValue((Int64)0x20, (UInt16)0x20, 7);
					SetMaskValue((Int64)0x2000, (UInt16)0x2000, 7);
				}
				if (this.CbStartActDO6.Text == "Relay Off")
				{
					SetMaskValue((Int64)0x20, (UInt16)0x20, 7);
					SetMaskValue((Int64)0x2000, (UInt16)0x00, 7);
				}
			}
		}
		private void CbStartActDO7_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (allowwrite == true)
			{
				if (this.CbStartActDO7.Text == "None")
				{
					SetMaskValue((Int64)0x40, (UInt16)0x00, 7);
				}
				if (this.CbStartActDO7.Text == "Relay On")
				{
					SetMaskValue((Int64)0x40, (UInt16)0x40, 7);
					SetMaskValue((Int64)0x4000, (UInt16)0x4000, 7);
				}
				if (this.CbStartActDO7.Text == "Relay Off")
				{
					SetMaskValue((Int64)0x40, (UInt16)0x40, 7);
					SetMaskValue((Int64)0x4000, (UInt16)0x00, 7);
				}
			}
		}

		/// <summary>
		/// Saves the text when the box gains focus so that a rejected edit can be put back.
		/// </summary>
		private void CbWaitTime_Enter(object sender, System.EventArgs e)
		{
			this.lastvalue = this.CbWaitTime.Text;
		}
		/// <summary>
		/// Accepts whole numbers up to 255 and writes them to the high byte of slot 6, e.g. 100
		/// &lt;&lt; 8 = 25600 (0x6400) under mask 0xFF00. The range test parses a double, but the
		/// shift uses Convert.ToInt64 of the text, so 12.5 throws and is caught. A negative number
		/// makes Convert.ToUInt16 throw. Every rejection silently restores lastvalue without a
		/// message box.
		/// </summary>
		private void CbWaitTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				try
				{
					if (Convert.ToDouble(this.CbWaitTime.Text) <= 255)
					{
						long a = Convert.ToInt64(this.CbWaitTime.Text) << 8;
						SetMaskValue((Int64)0xFF00, Convert.ToUInt16(a), 6);

					}
					else
					{
						this.CbWaitTime.Text = lastvalue;
					}
				}
				catch (System.Exception)
				{
					this.CbWaitTime.Text = lastvalue;
				}
			}
		}
		/// <summary>
		/// Leave repeats the validation and write, so the value goes out again after Enter was
		/// pressed.
		/// </summary>
		private void CbWaitTime_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(this.CbWaitTime.Text) <= 255)
				{
					long a = Convert.ToInt64(this.CbWaitTime.Text) << 8;
					SetMaskValue((Int64)0xFF00, Convert.ToUInt16(a), 6);

				}
				else
				{
					this.CbWaitTime.Text = lastvalue;
				}
			}
			catch (System.Exception)
			{
				this.CbWaitTime.Text = lastvalue;
			}
		}
		/// <summary>
		/// Unlike the other selection handlers, this one does not check allowwrite: any valid
		/// selection writes slot 6.
		/// </summary>
		private void CbWaitTime_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(this.CbWaitTime.Text) <= 255)
				{
					long a = Convert.ToInt64(this.CbWaitTime.Text) << 8;
					SetMaskValue((Int64)0xFF00, Convert.ToUInt16(a), 6);

				}
				else
				{
					this.CbWaitTime.Text = lastvalue;
				}
			}
			catch (System.Exception)
			{
				this.CbWaitTime.Text = lastvalue;
			}
		}
		/// <summary>
		/// Stores the text before editing; CbAO2_Enter and CbWaitTime_Enter store into the same
		/// lastvalue field.
		/// </summary>
		private void CbAO1_Enter(object sender, System.EventArgs e)
		{
			this.lastvalue = this.CbAO1.Text;
		}

		/// <summary>
		/// Only clears the four range checkboxes; it sends nothing through SetMaskValue and touches
		/// neither ReadingTimer nor BtInitialization.
		/// </summary>
		private void BtAbortInitialzitation_Click(object sender, System.EventArgs e)
		{

			Chb1600Ohm.Checked = false;
			Chb5000Ohm.Checked = false;
			Chb10V.Checked = false;
			Chb20mA.Checked = false;

		}

		private void CbAO2_Enter(object sender, System.EventArgs e)
		{
			this.lastvalue = this.CbAO2.Text;
		}
        #endregion
        #region Methods

        private void kalibrujnove()
		{
		}
        #endregion

        /// <summary>
        /// The components container is disposed only when disposing is true; base.Dispose runs in
        /// both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
