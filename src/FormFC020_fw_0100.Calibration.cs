/*
 * Runs the analog-input calibration sequence against an external calibrator on a serial port, and
 * handles the form's controls that write settings to the connected module. Calibration sends text
 * commands to the calibrator, interleaves SetMaskValue writes with fixed sleeps, then reads a
 * status variable back through mDriver and logs an OK or BAD line for each range into
 * TbInitialization. Each control handler checks the shared allowwrite flag before writing. The
 * text-box handlers share the lastvalue and value fields, so an invalid entry reverts to the text
 * the box held when it gained focus. Everything runs on the UI thread, so the sleeps block the
 * form while calibration is in progress.
 */
using System;
using System.Data;
using System.IO.Ports;
using System.Windows.Forms;
using System.Media;
using System.Runtime.InteropServices;
using System.Threading;

using ESG.RcWare.SCADA.Runtime.Shared.Data;

namespace Caldelio
{
public partial class FormFC020_fw_0100 : Form
{
		/// <summary>
		/// Works through each range whose checkbox is ticked, in the fixed order 1600 Ohm, 5000
		/// Ohm, 20 mA, 10 V. For each range it prompts for the range and writes an input
		/// configuration. It then gives two calibrator points, each followed by a pair of writes.
		/// Finally it outputs a check point and compares the reading with an expected count. Any
		/// exception skips the remaining ranges, is shown to the user, and leaves the reading timer
		/// on.
		/// </summary>
		private void kalibrujCalys10()
		{
			// Processes pending window messages before the long blocking sequence, so the form is
			// repainted before the first dialog appears.
			System.Windows.Forms.Application.DoEvents ();
			try
			{
				String message = "Connect calibrator on clips AI1 - AGND";
				String caption = "Connect calibrator";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				// The modal prompt holds everything back: the port is not even opened until the
				// user confirms the wiring.
				result = MessageBox.Show(message, caption, buttons);
				
				CalibratorSerialPort.Open ();
				
				// Short pause after opening the port before the first command. REM here is paired
				// with the LOC sent just before the port is closed at the end.
				Thread.Sleep (500);
				CalibratorSerialPort.Write ("REM\n");
				
				TbInitialization.AppendText ("Calibrator connected\r\n");
				TbInitialization.AppendText ("Calibrating...\r\n");
				
				if (Chb1600Ohm.Checked)
				{
					FormMMIOChangeinputs MMIOCI = new FormMMIOChangeinputs();
					
					// picture and message are static, so they must be set before ShowDialog; they
					// apply to whichever dialog is shown next, and the instance itself is given
					// nothing.
					FormMMIOChangeinputs.picture = 1;
					FormMMIOChangeinputs.message = "Set resistance range";
					
					MMIOCI.ShowDialog();
					this.Refresh();
					
					// 0x3333 repeats one nibble in all four positions of the 0xffff mask. The
					// CbAIxRange handlers write this same layout one nibble at a time, so 0x3333
					// equals selecting index 2 in every one of them.
					SetMaskValue(0xffff,0x3333,52);
					
					// Starts from a zero output in the resistance range. The sleep gives the input
					// time to settle before the first pair of writes.
					CalibratorSerialPort.Write ("RANGE_OUT OHM5000\n");
					CalibratorSerialPort.Write ("OUT 0.0000e+0000\n");
					
					Thread.Sleep (2000);
					
					// After the zero output this writes 0x80 under mask 0x80, then 0x20 under the
					// wider mask 0xf0, which also covers bit 0x80. The later pair uses 0x40 after
					// the full-scale output, so the two points differ only in this nibble and in
					// their order.
					SetMaskValue(0x80,0x80,2);
					SetMaskValue(0xf0,0x20,2);
					
					// The fixed waits are the only synchronisation with the module and the
					// calibrator. Shortening them gives the output or the module less time before
					// the next step.
					Thread.Sleep (4000);
					
					// Full-scale point of this range, 1600 Ohm.
					CalibratorSerialPort.Write ("OUT +1.6000e+0003\n");
					
					Thread.Sleep (2000);
					
					SetMaskValue(0x80,0x80,2);
					SetMaskValue(0xf0,0x40,2);
					
					Thread.Sleep (4000);
					
					// 800 Ohm, half of the range, is the check point that is read back below.
					CalibratorSerialPort.Write ("OUT +8.0000e+0002\n");
					
					Thread.Sleep (3000);
					
					// Registers the variables for 145 and refreshes mStatusItem through the driver
					// before mStatus is read, so the comparison uses a reading taken after the
					// check point was set.
					CreateAndRegisterVariables(145);
					mDriver.UpdateItem(mStatusItem);
					
					RuntimeValueAttributes attrib;
					
					// The raw reading is narrowed to short and stored in the shared value field,
					// which the setting handlers also use.
					value = (short)mStatus.GetInt64(ValueSelection.Raw,out attrib,ValueTransformation.None);
					
					// The expected count at 800 Ohm is 8000, ten counts per Ohm. For example, a
					// reading of 8012 gives dev 12, which is under 20 and so OK, and devi 1.2,
					// logged as 1.2 Ohm.
					double dev = Math.Abs(value - 8000);
					double devi = value - 8000;
					devi = devi / 10.0;
					String str = String.Format("{0:F1}", devi);
					
					// The pass limit is strictly below 20 counts, so a deviation of exactly 20 is
					// logged as BAD.
					if (dev < 20)
						TbInitialization.AppendText("AI1-AI4 (0-1600 Ohm)\tDev. pieces: " + dev + "\tDevi. range: " + str + " Ohm\t|OK|\r\n");
					else
						TbInitialization.AppendText("AI1-AI4 (0-1600 Ohm)\tDev. pieces: " + dev + "\tDevi. range: " + str + " Ohm\t|BAD|\r\n");
					
					// When the 5000 Ohm range follows, the calibrator stays in its resistance
					// range and that range skips its own prompt. Otherwise the calibrator returns
					// to V5 at zero output.
					if (!(Chb5000Ohm.Checked))
					{
						CalibratorSerialPort.Write ("RANGE_OUT V5\n");
						CalibratorSerialPort.Write ("OUT 0.0000e+0000\n");
					}
				}
				
				if (Chb5000Ohm.Checked)
				{
					// The resistance prompt appears here only if the 1600 Ohm block has not
					// already shown it.
					if (!(Chb1600Ohm.Checked))
					{
						FormMMIOChangeinputs MMIOCI = new FormMMIOChangeinputs();
						
						FormMMIOChangeinputs.picture = 1;
						FormMMIOChangeinputs.message = "Set resistance range";
						
						MMIOCI.ShowDialog();
						this.Refresh();
					}
					
					// 0x5555 puts nibble value 5 into every input position, the equivalent of
					// selecting index 4 in each range box.
					SetMaskValue(0xffff,0x5555,52);
					
					CalibratorSerialPort.Write ("RANGE_OUT OHM5000\n");
					CalibratorSerialPort.Write ("OUT 0.0000e+0000\n");
					
					Thread.Sleep (2000);
					
					SetMaskValue(0x80,0x80,2);
					SetMaskValue(0xf0,0x20,2);
					
					Thread.Sleep (4000);
					
					// Full scale is 5000 Ohm here; the check point set further down is 2500 Ohm.
					CalibratorSerialPort.Write ("OUT +5.0000e+0003\n");
					
					Thread.Sleep (3000);
					
					SetMaskValue(0x80,0x80,2);
					SetMaskValue(0xf0,0x40,2);
					
					Thread.Sleep (4000);
					
					CalibratorSerialPort.Write ("OUT +2.5000e+0003\n");
					
					Thread.Sleep (3000);
					
					CreateAndRegisterVariables(145);
					mDriver.UpdateItem(mStatusItem);
					
					RuntimeValueAttributes attrib;
					
					value = (short)mStatus.GetInt64(ValueSelection.Raw,out attrib,ValueTransformation.None);
					
					// The expected count at 2500 Ohm is 25000, again ten counts per Ohm. For
					// example, a reading of 24975 gives dev 25, logged as BAD, and devi -2.5 Ohm.
					double dev = Math.Abs(value - 25000);
					double devi = value - 25000;
					devi = devi / 10.0;
					String str = String.Format("{0:F1}", devi);
					
					if (dev < 20)
						TbInitialization.AppendText("AI1-AI4 (0-5000 Ohm)\tDev. pieces: " + dev + "\tDevi. range: " + str + " Ohm\t|OK|\r\n");
					else
						TbInitialization.AppendText("AI1-AI4 (0-5000 Ohm)\tDev. pieces: " + dev + "\tDevi. range: " + str + " Ohm\t|BAD|\r\n");
					
					// Returns the calibrator to V5 at zero output before the next range starts.
					CalibratorSerialPort.Write ("RANGE_OUT V5\n");
					CalibratorSerialPort.Write ("OUT 0.0000e+0000\n");
				}
				 
				if (Chb20mA.Checked)
				{
					FormMMIOChangeinputs MMIOCI = new FormMMIOChangeinputs();
					
					FormMMIOChangeinputs.picture = 0;
					FormMMIOChangeinputs.message = "Set current range";
					
					MMIOCI.ShowDialog();
					this.Refresh();
					
					// 0x4444, nibble value 4 in every input position, is the current-range
					// configuration.
					SetMaskValue(0xffff,0x4444,52);

					// The current range is driven from the calibrator's V5 voltage output. 2.5 V
					// is the upper point and 1.25 V the check point.
					CalibratorSerialPort.Write ("RANGE_OUT V5\n");
					CalibratorSerialPort.Write ("OUT 0.0000e+0000\n");
					
					Thread.Sleep (2000);
					
					SetMaskValue(0x80,0x80,2);
					SetMaskValue(0xf0,0x20,2);
					
					Thread.Sleep (4000);
					
					CalibratorSerialPort.Write ("OUT +2.5000e+0000\n");
					
					Thread.Sleep (3000);
					
					SetMaskValue(0x80,0x80,2);
					SetMaskValue(0xf0,0x40,2);
					
					Thread.Sleep (4000);
					
					CalibratorSerialPort.Write ("OUT +1.2500e+0000\n");
					
					Thread.Sleep (3000);
					
					CreateAndRegisterVariables(145);
					mDriver.UpdateItem(mStatusItem);
					
					RuntimeValueAttributes attrib;
					
					value = (short)mStatus.GetInt64(ValueSelection.Raw,out attrib,ValueTransformation.None);
					
					// The expected count at the 1.25 V check point is 10000. The deviation is
					// divided by 1000 and printed with three decimals, so a reading of 10015 gives
					// dev 15, logged as OK, and 0.015 mA.
					double dev = Math.Abs(value - 10000);
					double devi = value - 10000;
					devi = devi / 1000.0;
					String str = String.Format("{0:F3}", devi);
					
					if (dev < 20)
						TbInitialization.AppendText("AI1-AI4 (0-20 mA)   \t\tDev. pieces: " + dev + "\tDevi. range: " + str + " mA\t|OK|\r\n");
					else
						TbInitialization.AppendText("AI1-AI4 (0-20 mA)   \t\tDev. pieces: " + dev + "\tDevi. range: " + str + " mA\t|BAD|\r\n");

					CalibratorSerialPort.Write ("RANGE_OUT V5\n");
					CalibratorSerialPort.Write ("OUT 0.0000e+0000\n");
				}
				
				if (Chb10V.Checked)
				{
					FormMMIOChangeinputs MMIOCI = new FormMMIOChangeinputs();
					
					FormMMIOChangeinputs.picture = 2;
					FormMMIOChangeinputs.message = "Set voltage range";
					
					MMIOCI.ShowDialog();
					this.Refresh();
					
					// 0x2222 is the voltage configuration. The calibrator switches to V50 because
					// the upper point is 10 V, above what the V5 range is used for elsewhere.
					SetMaskValue(0xffff,0x2222,52);
					
					CalibratorSerialPort.Write ("RANGE_OUT V50\n");
					CalibratorSerialPort.Write ("OUT 0.0000e+0000\n");
					Thread.Sleep (2000);
					
					SetMaskValue(0x80,0x80,2);
					SetMaskValue(0xf0,0x20,2);
					
					Thread.Sleep (4000);
					
					CalibratorSerialPort.Write ("OUT +1.0000e+0001\n");
					
					Thread.Sleep (3000);
					
					SetMaskValue(0x80,0x80,2);
					SetMaskValue(0xf0,0x40,2);
					
					Thread.Sleep (4000);
					
					CalibratorSerialPort.Write ("OUT +5.0000e+0000\n");
					
					Thread.Sleep (3000);
					
					CreateAndRegisterVariables(145);
					mDriver.UpdateItem(mStatusItem);
					
					RuntimeValueAttributes attrib;
					
					value = (short)mStatus.GetInt64(ValueSelection.Raw,out attrib,ValueTransformation.None);
					
					// The expected count at 5 V is 5000, which is 1000 counts per volt. For
					// example, a reading of 4990 gives dev 10, logged as OK, and -0.010 V.
					double dev = Math.Abs(value - 5000);
					double devi = value - 5000;
					devi = devi / 1000.0;
					String str = String.Format("{0:F3}", devi);
					if (dev < 20)
						TbInitialization.AppendText("AI1-AI4 (0-10 V)   \t\tDev. pieces: " + dev + "\tDevi. range: " + str + " V\t|OK|\r\n");
					else
						TbInitialization.AppendText("AI1-AI4 (0-10 V)   \t\tDev. pieces: " + dev + "\tDevi. range: " + str + " V\t|BAD|\r\n");
					

					CalibratorSerialPort.Write ("RANGE_OUT V5\n");
					CalibratorSerialPort.Write ("OUT 0.0000e+0000\n");
				}
				
				// Reached after all ticked ranges, or straight after the first prompt when no
				// range is ticked.
				message = "Disconnect calibrator!";
				caption = "Disconnect calibrator";
				result = MessageBox.Show(message, caption, buttons);
				
				this.Refresh();
				TbInitialization.AppendText ("Calibrator disconnected!\r\n");
				// The reading timer runs while the calibrator is parked at 0 V in V50 and released
				// with LOC. It is off during the two final writes and comes back on after the end
				// dialog closes.
				ReadingTimer.Enabled = true;
				
				TbInitialization.AppendText ("Protection calibrator ...set 0 V\r\n");
				
				Thread.Sleep(1000);
				CalibratorSerialPort.Write ("RANGE_OUT V50\n");
				
				CalibratorSerialPort.Write ("OUT +0.0000e+0000\n");
				Thread.Sleep(1000);
				
				CalibratorSerialPort.Write ("LOC\n");
				CalibratorSerialPort.Close ();
				
				// 0x1331 sets the four input nibbles to 1, 3, 3 and 1, counting from the high
				// nibble.
				SetMaskValue(0xffff,0x1331,52);
				
				ReadingTimer.Enabled = false;
				
				SetMaskValue(0x1,0x1,2);
				
				// A separate end dialog with picture 15 asks for the final setting; reading
				// resumes only after the user closes it.
				FormMMIOChangeinputs MMIOCIend = new FormMMIOChangeinputs();
				
				FormMMIOChangeinputs.picture = 15;
				FormMMIOChangeinputs.message = "Set end range";
				
				MMIOCIend.ShowDialog();
				this.Refresh();
				
				ReadingTimer.Enabled = true;
			}
			catch (Exception ex)
			{
				// The message goes both to the log and to a dialog. Ranges not yet reached are
				// skipped.
				TbInitialization.AppendText (ex.Message + "\r\n");
				String messageM = ex.Message;
				String captionM = "Exception!";
				MessageBoxButtons buttonsM = MessageBoxButtons.OK;
				DialogResult resultM;
				resultM = MessageBox.Show(messageM, captionM, buttonsM);
				
				// Turns reading back on whichever step failed.
				ReadingTimer.Enabled = true;
				
			}
			
			// Runs after both the normal path and the exception path, so the port is closed even
			// when the try block threw before reaching its own Close.
			CalibratorSerialPort.Close ();
		}

		/// <summary>
		/// The DO4, DO5 and SWCO handlers each write one bit with third argument 9 (0x08, 0x10 and
		/// 0x20). The bit is set when the box is checked and cleared when it is unchecked, and only
		/// while allowwrite is true. With allowwrite false, setting Checked from code writes
		/// nothing.
		/// </summary>
		void ChbOutputsManualDO4_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite == true)
			{
				if (ChbOutputsManualDO4.Checked == true)
				{
					SetMaskValue(0x08,0x08,9);
				}
				else
				{
					SetMaskValue(0x08,0x00,9);
				}
			}
		}
		
		void ChbOutputsManualDO5_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite == true)
			{
				if (ChbOutputsManualDO5.Checked == true)
				{
					SetMaskValue(0x10,0x10,9);
				}
				else
				{
					SetMaskValue(0x10,0x00,9);
				}
			}
		}
		
		void ChbOutputsManualSWCO_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite == true)
			{
				if (ChbOutputsManualSWCO.Checked == true)
				{
					SetMaskValue(0x20,0x20,9);
				}
				else
				{
					SetMaskValue(0x20,0x00,9);
				}
			}
		}
		
		/// <summary>
		/// Each presence-mode button writes only when it becomes checked, because unchecking the
		/// previous radio button also raises CheckedChanged; this gives one write per selection.
		/// The 0xf0ff mask leaves bits 0x0f00 untouched, and each value sets 0x8000 plus one low
		/// bit. For example, Economy writes 0x8004.
		/// </summary>
		void RbPresenceModeComfortDay_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite == true)
			{
				if (RbPresenceModeComfortDay.Checked == true)
				{
					SetMaskValue(0xf0ff,0x8001,22);
				}
			}
		}
		
		void RbPresenceModeDepressNight_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite == true)
			{
				if (RbPresenceModeDepressNight.Checked == true)
				{
					SetMaskValue(0xf0ff,0x8002,22);
				}
			}
		}
		
		void RbPresenceModeEconomyDepression_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite == true)
			{
				if (RbPresenceModeEconomyDepression.Checked == true)
				{
					SetMaskValue(0xf0ff,0x8004,22);
				}
			}
		}
		
		void RbPresenceModeAuto_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite == true)
			{
				if (RbPresenceModeAuto.Checked == true)
				{
					SetMaskValue(0xf0ff,0x8008,22);
				}
			}
		}

		void RbPresenceModeParty_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite == true)
			{
				if (RbPresenceModeParty.Checked == true)
				{
					SetMaskValue(0xf0ff,0x8010,22);
				}
			}
		}

		/// <summary>
		/// Each AIx range box writes SelectedIndex + 1 into its own nibble with third argument 52:
		/// AI1 in bits 0-3, AI2 in 4-7, AI3 in 8-11 and AI4 in 12-15. For example, index 2 in CbAI2
		/// gives 3 &lt;&lt; 4 = 0x30 under mask 0xf0. A cleared selection has index -1 and writes
		/// 0.
		/// </summary>
		void CbAI1Range_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (allowwrite == true)
			{
				SetMaskValue(0x0f,CbAI1Range.SelectedIndex + 1,52);
			}
		}
		
		void CbAI2Range_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (allowwrite == true)
			{
				SetMaskValue(0xf0,(CbAI2Range.SelectedIndex + 1)<<4,52);
			}
		}
		
		void CbAI3Range_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (allowwrite == true)
			{
				SetMaskValue(0xf00,(CbAI3Range.SelectedIndex + 1)<<8,52);
			}
		}
		
		void CbAI4Range_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (allowwrite == true)
			{
				SetMaskValue(0xf000,(CbAI4Range.SelectedIndex + 1)<<12,52);
			}
		}
		
		/// <summary>
		/// The expanded size is set first and then replaced by the taller size for the service
		/// user. That user is also the only case in which GbInitialization is shown.
		/// </summary>
		void PbMaxSize_Click(object sender, EventArgs e)
		{
			ChangeFormSize(720,510);
			PbMaxSize.Visible = false;
			PbMinSize.Visible = true;
			
			if (FormMain.programuser == "service")
			{
				ChangeFormSize(720,630);
				GbInitialization.Visible = true;
			}
		}
		
		/// <summary>
		/// Collapsing always hides GbInitialization, whichever user expanded the form.
		/// </summary>
		void PbMinSize_Click(object sender, EventArgs e)
		{
			ChangeFormSize(310,510);
			PbMinSize.Visible = false;
			PbMaxSize.Visible = true;
			GbInitialization.Visible = false;
		}

            /// <summary>
            /// Hotel and home share bit 0x01 with third argument 25: the bit is 0 when Hotel is
            /// checked and 1 otherwise. The handler writes on both check and uncheck, so the bit
            /// follows the Hotel button.
            /// </summary>
            void Rb_ControllerSettings_PresenceMode_Hotel_CheckedChanged(object sender, EventArgs e)
            {
                if (allowwrite == true)
                {
                    if (Rb_ControllerSettings_PresenceMode_Hotel.Checked == true) //hotel == 0 home == 1
                    {
                        SetMaskValue(0x01, 0x00, 25);
                    }
                    else
                    {
                        SetMaskValue(0x01, 0x01, 25);
                    }
                }
            }

            /// <summary>
            /// This handler and the fan-stop, valve-exercise and valve-polarity handlers below
            /// follow the same pattern. Each writes on both transitions, setting or clearing a
            /// single bit with third argument 25: 0x02, 0x04, 0x08, 0x40 and 0x80 respectively.
            /// </summary>
            void Rb_ControllerSettings_TemperatureCorrection_Absolute_CheckedChanged(object sender, EventArgs e)
            {
                if (allowwrite == true)
                {
                    if (Rb_ControllerSettings_TemperatureCorrection_Absolute.Checked == true) //absolute == 1 relative == 0
                    {
                        SetMaskValue(0x02, 0x02, 25);
                    }
                    else
                    {
                        SetMaskValue(0x02, 0x00, 25);
                    }
                }
            }

            void Rb_ControllerSettings_StopFanWhenHeating_Enable_CheckedChanged(object sender, EventArgs e)
            {
                if (allowwrite == true)
                {
                    if (Rb_ControllerSettings_StopFanWhenHeating_Enable.Checked == true) // disable == 0 enable == 1
                    {
                        SetMaskValue(0x04, 0x04, 25);
                    }
                    else
                    {
                        SetMaskValue(0x04, 0x00, 25);
                    }
                }
            }

            void Rb_ControllerSettings_StopFanWhenCooling_Enable_CheckedChanged(object sender, EventArgs e)
            {
                if (allowwrite == true)
                {
                    if (Rb_ControllerSettings_StopFanWhenCooling_Enable.Checked == true) // disable == 0 enable == 1
                    {
                        SetMaskValue(0x08, 0x08, 25);
                    }
                    else
                    {
                        SetMaskValue(0x08, 0x00, 25);
                    }
                }
            }

            /// <summary>
            /// The fan stage count is encoded in bits 0x10 and 0x20 through two separate writes:
            /// one stage gives 0x20, two stages give 0x10, three stages give neither. Only the
            /// newly checked button writes.
            /// </summary>
            void Rb_ControllerSettings_NumberOfFanStage_1_CheckedChanged(object sender, EventArgs e)
            {
                if (allowwrite == true)
                {
                    if (Rb_ControllerSettings_NumberOfFanStage_1.Checked == true)
                    {
                        SetMaskValue(0x10, 0x00, 25);
                        SetMaskValue(0x20, 0x20, 25);
                    }
                }
            }

            void Rb_ControllerSettings_NumberOfFanStage_2_CheckedChanged(object sender, EventArgs e)
            {
                if (allowwrite == true)
                {
                    if (Rb_ControllerSettings_NumberOfFanStage_2.Checked == true)
                    {
                        SetMaskValue(0x10, 0x10, 25);
                        SetMaskValue(0x20, 0x00, 25);
                    }
                }
            }

            void Rb_ControllerSettings_NumberOfFanStage_3_CheckedChanged(object sender, EventArgs e)
            {
                if (allowwrite == true)
                {
                    if (Rb_ControllerSettings_NumberOfFanStage_3.Checked == true)
                    {
                        SetMaskValue(0x10, 0x00, 25);
                        SetMaskValue(0x20, 0x00, 25);
                    }
                }
            }

            void Rb_ControllerSettings_ValveExcercise_On_CheckedChanged(object sender, EventArgs e)
            {
                if (allowwrite == true)
                {
                    if (Rb_ControllerSettings_ValveExcercise_On.Checked == true) // Off == 0 On == 1
                    {
                        SetMaskValue(0x40, 0x40, 25);
                    }
                    else
                    {
                        SetMaskValue(0x40, 0x00, 25);
                    }
                }
            }

            void Rb_ControllerSettings_ValvePolarity_NO_CheckedChanged(object sender, EventArgs e)
            {
                if (allowwrite == true)
                {
                    if (Rb_ControllerSettings_ValvePolarity_NO.Checked == true) // NC == 0 NO == 1
                    {
                        SetMaskValue(0x80, 0x80, 25);
                    }
                    else
                    {
                        SetMaskValue(0x80, 0x00, 25);
                    }
                }
            }

            /// <summary>
            /// The three limitation buttons share the two-bit field 0x30 with third argument 28 and
            /// write 0x00, 0x10 or 0x20. This is the inline 00/01/10 note shifted left by four
            /// bits, and only the checked button writes.
            /// </summary>
            void Rb_ControllerSettings_Limitation_Limitation_CheckedChanged(object sender, EventArgs e)
            {
                if (allowwrite == true)
                {
                    if (Rb_ControllerSettings_Limitation_Limitation.Checked == true) // 00 == Limitation, 01 == AI1, 10 == Average
                    {
                        SetMaskValue(0x30, 0x00, 28);
                    }
                }
            }

            void Rb_ControllerSettings_Limitation_AI1_CheckedChanged(object sender, EventArgs e)
            {
                if (allowwrite == true)
                {
                    if (Rb_ControllerSettings_Limitation_AI1.Checked == true) // 00 == Limitation, 01 == AI1, 10 == Average
                    {
                        SetMaskValue(0x30, 0x10, 28);
                    }
                }
            }

            void Rb_ControllerSettings_Limitation_Average_CheckedChanged(object sender, EventArgs e)
            {
                if (allowwrite == true)
                {
                    if (Rb_ControllerSettings_Limitation_Average.Checked == true) // 00 == Limitation, 01 == AI1, 10 == Average
                    {
                        SetMaskValue(0x30, 0x20, 28);
                    }
                }
            }


            /// <summary>
            /// Bit 0x40 sits next to the limitation field in the same word. The separate masks keep
            /// the two settings from overwriting each other.
            /// </summary>
            void Rb_ControllerSettings_RoomUnit_UC010_CheckedChanged(object sender, EventArgs e)
            {
                if (allowwrite == true)
                {
                    if (Rb_ControllerSettings_RoomUnit_UC010.Checked == true) // UC010 == 1, R500 == 0
                    {
                        SetMaskValue(0x40, 0x40, 28);
                    }
                    else
                    {
                        SetMaskValue(0x40, 0x00, 28);
                    }
                }
            }
            
            /// <summary>
            /// Saves the text on focus so a rejected entry can be put back. lastvalue is shared by
            /// all setting boxes; this works because each Enter overwrites it for the box that now
            /// has focus.
            /// </summary>
            void Tb_ControllerSettings_Pband_Enter(object sender, EventArgs e)
            {
                lastvalue = Tb_ControllerSettings_Pband.Text;
            }

            void Tb_ControllerSettings_Pband_KeyDown(object sender, KeyEventArgs e)
            {
                try
                {
                    if (e.KeyCode == Keys.Return)
                    {
                        if (Convert.ToDouble(Tb_ControllerSettings_Pband.Text) <= 6553.5 && Convert.ToDouble(Tb_ControllerSettings_Pband.Text) >= 0)
                        { 
                            // Holds the lock on the form while the shared value field is set and
                            // written.
                            Monitor.Enter(this);
                            value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Pband.Text) * 10);
                            SetMaskValue(0xffff,value,0x1A);
                            // The accepted text becomes the new fallback for later rejections in
                            // this box.
                            lastvalue = Tb_ControllerSettings_Pband.Text;
                            Monitor.Exit(this);
                        }
                        else
                        {
                            string message = "Only number (0 -> 6553,5)";
                            string caption = "P band";
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            DialogResult result = MessageBox.Show(message, caption, buttons);
                            Tb_ControllerSettings_Pband.Text = lastvalue;
                        }    
                    }
                    
                }
                catch (Exception)
                {
                    string message = "Only number (0 -> 65535)";
                    string caption = "P band";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    Tb_ControllerSettings_Pband.Text = lastvalue;
                } 
            }
            /// <summary>
            /// Runs the same check and write as Return when focus leaves the box, so an entry is
            /// committed without Return. After Return, the same value is written again here.
            /// </summary>
            void Tb_ControllerSettings_Pband_Leave(object sender, EventArgs e)
            {
                try
                {
                    if (Convert.ToDouble(Tb_ControllerSettings_Pband.Text) <= 6553.5 && Convert.ToDouble(Tb_ControllerSettings_Pband.Text) >= 0)
                    { 
                        Monitor.Enter(this);
                        value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Pband.Text) * 10);
                        SetMaskValue(0xffff,value,0x1A);
                        lastvalue = Tb_ControllerSettings_Pband.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 6553,5)";
                        string caption = "P band";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        Tb_ControllerSettings_Pband.Text = lastvalue;
                    }    
                    
                }
                catch (Exception)
                {
                    string message = "Only number (0 -> 65535)";
                    string caption = "P band";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    Tb_ControllerSettings_Pband.Text = lastvalue;
                }
            }
            
            void Tb_ControllerSettings_Iconst_Enter(object sender, EventArgs e)
            {
                lastvalue = Tb_ControllerSettings_Iconst.Text;
            }

            void Tb_ControllerSettings_Iconst_KeyDown(object sender, KeyEventArgs e)
            {
                try
                {
                    if (e.KeyCode == Keys.Return)
                    {
                        if (Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535 && Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) >= 0)
                        { 
                            Monitor.Enter(this);
                            value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text));
                            SetMaskValue(0xffff,value,0x1B);
                            lastvalue = Tb_ControllerSettings_Iconst.Text;
                            Monitor.Exit(this);
                        }
                        else
                        {
                            string message = "Only number (0 -> 65535)";
                            string caption = "I const";
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            DialogResult result = MessageBox.Show(message, caption, buttons);
                            Tb_ControllerSettings_Iconst.Text = lastvalue;
                        }
                    }
                    
                }
                catch (Exception)
                {
                    string message = "Only number (0 -> 65535)";
                    string caption = "I const";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    Tb_ControllerSettings_Iconst.Text = lastvalue;
                }
                
            }
            /// <summary>
            /// Focus-leave counterpart of the Return handler above, with the same range and
            /// rounding.
            /// </summary>
            void Tb_ControllerSettings_Iconst_Leave(object sender, EventArgs e)
            {
                try
                {
                    if (Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535 && Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) >= 0)
                    { 
                        Monitor.Enter(this);
                        value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text));
                        SetMaskValue(0xffff,value,0x1B);
                        lastvalue = Tb_ControllerSettings_Iconst.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 65535)";
                        string caption = "I const";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        Tb_ControllerSettings_Iconst.Text = lastvalue;
                    }
                    
                }
                catch (Exception)
                {
                    string message = "Only number (0 -> 65535)";
                    string caption = "I const";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    Tb_ControllerSettings_Iconst.Text = lastvalue;
                }
            }

            void Tb_ControllerSettings_TempSensorCorr_Enter(object sender, EventArgs e)
            {
                lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
            }

            /// <summary>
            /// The correction is scaled by 100, so two decimals survive: -1.25 becomes -125 and 0.5
            /// becomes 50. The result is written under mask 0xffff with third argument 0x24.
            /// </summary>
            void Tb_ControllerSettings_TempSensorCorr_KeyDown(object sender, KeyEventArgs e)
            {
                try
                {
                    if (e.KeyCode == Keys.Return)
                    {
                        if (Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= 199.99 ^ Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= -200)
                        { 
                            Monitor.Enter(this);
                            value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) * 100);
                            SetMaskValue(0xffff,value,0x24);
                            lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
                            Monitor.Exit(this);
                        }
                        else
                        {
                            string message = "Only number (-199,99 -> +199,99)";
                            string caption = "Temp sensor corr.";
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            DialogResult result = MessageBox.Show(message, caption, buttons);
                            Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
                        }  
                    }
                    
                }
                catch (Exception)
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Temp sensor corr.";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
                }
            } 
            /// <summary>
            /// Focus-leave counterpart of the Return handler above, with the same scaling.
            /// </summary>
            void Tb_ControllerSettings_TempSensorCorr_Leave(object sender, EventArgs e)
            {
                try
                {
                    if (Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= 199.99 ^ Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= -200)
                    { 
                        Monitor.Enter(this);
                        value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) * 100);
                        SetMaskValue(0xffff,value,0x24);
                        lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Temp sensor corr.";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
                    }    
                    
                }
                catch (Exception)
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Temp sensor corr.";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
                }
            }

            void Tb_ControllerSettings_OutTempSensorCorr_Enter(object sender, EventArgs e)
            {
                lastvalue = Tb_ControllerSettings_OutTempSensorCorr.Text;
            }

            /// <summary>
            /// Uses the same scaling by 100 as the room-sensor correction but writes with third
            /// argument 0x25. For example, 2.05 becomes 205.
            /// </summary>
            void Tb_ControllerSettings_OutTempSensorCorr_KeyDown(object sender, KeyEventArgs e)
            {
                try
                {
                    if (e.KeyCode == Keys.Return)
                    {
                        if (Convert.ToDouble(Tb_ControllerSettings_OutTempSensorCorr.Text) <= 199.99 ^ Convert.ToDouble(Tb_ControllerSettings_OutTempSensorCorr.Text) <= -200)
                        { 
                            Monitor.Enter(this);
                            value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_OutTempSensorCorr.Text) * 100);
                            SetMaskValue(0xffff,value,0x25);
                            lastvalue = Tb_ControllerSettings_OutTempSensorCorr.Text;
                            Monitor.Exit(this);
                        }
                        else
                        {
                            string message = "Only number (-199,99 -> +199,99)";
                            string caption = "Out temp sensor corr";
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            DialogResult result = MessageBox.Show(message, caption, buttons);
                            Tb_ControllerSettings_OutTempSensorCorr.Text = lastvalue;
                        }  
                    }
                }
                catch (Exception)
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Out temp sensor corr";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    Tb_ControllerSettings_OutTempSensorCorr.Text = lastvalue;
                }
            }
	}
}
