/*
 * Runs a calibration and self-test sequence on a connected device, converts resistance text into
 * temperature, and handles the form controls that set analog input ranges, start and offline relay
 * behaviour, relays and analog outputs. Every device write goes through SetMaskValue(mask, value,
 * register). Registers 4 and 5 hold one 4-bit range code per analog input, and register 8 and
 * registers 6 and 7 hold the start and offline relay settings. The shared allowwrite flag gates
 * the handlers: kalibruj clears it while readnastaveni runs, so combo boxes that change during
 * that call write nothing back. Results and errors are appended to TbInitialization.
 */
#pragma warning disable 1591

namespace Caldelio
{
	using System;
	using ESG.RcWare.SCADA.Runtime.Shared.Data;
	using System.Diagnostics;
	using System.Threading;
	using System.Windows.Forms;
	
	using System.Data;
	using ESG.RcWare.SCADA.Runtime.Drivers;
	using ESG.RcWare.SCADA.Runtime.Channels;

	public partial class Form_id_8101_fw_0102 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Runs the checked tests in a fixed order: 1600 Ohm, 5000 Ohm, 10 V, 20 mA. It then sets
		/// every input back to the 0-10 V code, calls readnastaveni, and optionally runs the analog
		/// output and relay tests. Thread.Sleep blocks the calling thread between steps, so each
		/// measurement takes well over ten seconds. ReadingTimer ends up enabled whether the
		/// sequence finishes or throws.
		/// </summary>
		private void kalibruj()
		{
			try
			{
				// A new calibrator object is created on each run and stored in the kalibrator
				// field. Later steps in this method call SET on that field.
				kalibrator = new ModComTool.Calib();

				// Used only as the extra settling wait before the 1600 Ohm reading.
				int time1 = 4000;

				// The connection prompt is shown once, even when several tests are checked.
				if (Calibration1600Ohm.Checked | Calibration5000Ohm.Checked | Calibration10V.Checked | Calibration20mA.Checked)
				{
					string message = "Connect calibrator on clips AI1 - AGND";
					string caption = "Connect calibrator";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(message, caption, buttons);
				}

				if (Calibration1600Ohm.Checked)
				{
					// Writes one range pattern to all eight inputs: registers 4 and 5 each hold
					// four 4-bit codes.
					SetMaskValue(0xFFFF, 0x3333, 4);
					SetMaskValue(0xFFFF, 0x3333, 5);
					// Pattern for each point: set the calibrator value, wait, select a calibration
					// channel through bits of register 2 (32 for the first point, 64 for the
					// second), then wait again so the selection settles before the next value.
					kalibrator.SET("R", 0);
					Thread.Sleep(2000);
					SetMaskValue(128, 128, 2);		//jumpers are connecting
					SetMaskValue(240, 32, 2);		//calibration channels to analog input
					Thread.Sleep(4000);
					kalibrator.SET("R", 1600);		//on clip AI1
					Thread.Sleep(2000);
					SetMaskValue(128, 128, 2);
					SetMaskValue(240, 64, 2);
					Thread.Sleep(4000);
					kalibrator.SET("R", 800);
					Thread.Sleep(3000);
					Thread.Sleep(time1);
	
					// cteni ADC
					RuntimeValueAttributes val_attributes;
					// The reading is taken only after the last calibrator value (800 Ohm) has
					// settled. Variable 17 is registered and refreshed through the driver, then
					// read as a scaled value.
					CreateAndRegisterVariables(17);
					mDriver.UpdateItem(mStatusItem);
					longvalue = mStatus.GetInt64(ValueSelection.Value, out val_attributes, ValueTransformation.Scaled);
					// The expected value is 8000 counts for 800 Ohm, which is 10 counts per ohm,
					// so dividing by 10 gives the error in ohms. Example: a reading of 8012 gives
					// a deviation of 12, which is BAD, shown as 1.2 Ohm.
					double odchylka_kanalu = Math.Abs(longvalue - 8000);
					double rozsah = longvalue - 8000;
					rozsah = rozsah / 10;
					string rozsah_s = String.Format("{0:F1}", rozsah);

					// Passing means fewer than 10 counts of deviation in either direction, which
					// is under 1 Ohm.
					if (odchylka_kanalu < 10)
					{
						TbInitialization.AppendText("AI1-AI8 (0-1600 Ohm)\tDev. pieces: " + odchylka_kanalu + "\tDevi. range: " + rozsah_s + " Ohm\t|OK|" + "\r\n");
					}
					else
					{
						TbInitialization.AppendText("AI1-AI8 (0-1600 Ohm)\tDev. pieces: " + odchylka_kanalu + "\tDevi. range: " + rozsah_s + " Ohm\t|BAD|" + "\r\n");
					}

					if (!Calibration5000Ohm.Checked)        //kalibrace pres RTD nulovani , kdyz se pocita dal neni to potreba
					{
						kalibrator.SET("OPEN", 0);          //opet hodnota 0
					}

					kalibrator.SET("OPEN", 0);
				}
					
				if (Calibration5000Ohm.Checked)
				{
					SetMaskValue(0xFFFF, 0x5555, 4);
					SetMaskValue(0xFFFF, 0x5555, 5);
					kalibrator.SET("R", 0);			//nula na clip AI1
					Thread.Sleep(2000);
					SetMaskValue(128, 128, 2);		//prepojovacky ---> do kalibr. kanalov 
					SetMaskValue(240, 32, 2);		//ADC
					Thread.Sleep(4000);
					kalibrator.SET("R", 5000);		//5000 na clip AI1
					Thread.Sleep(3000);
					SetMaskValue(128, 128, 2);      //prepojovacky ---> iny kanal v kalibracnom bloku 
					SetMaskValue(240, 64, 2);		//2.kanal (vyber)
					Thread.Sleep(4000);
					kalibrator.SET("R", 2500);      //2500 na clip AI1
					Thread.Sleep(3000);

					RuntimeValueAttributes val_attributes;
					CreateAndRegisterVariables(17);
					mDriver.UpdateItem(mStatusItem);
					// The Int16 cast keeps only the low 16 bits as a signed number, so a raw value
					// above 32767 becomes negative. The expected 25000 fits within that range.
					longvalue = (Int16)(mStatus.GetInt64(ValueSelection.Value, out val_attributes, ValueTransformation.Scaled));
					// The expected value is 25000 counts for 2500 Ohm, which is again 10 counts
					// per ohm. Example: 24995 gives a deviation of 5, which is OK, shown as -0.5
					// Ohm.
					double odchylka_kanalu = Math.Abs(longvalue - 25000);
					double rozsah = longvalue - 25000;
					rozsah = rozsah / 10;
					string rozsah_s = String.Format("{0:F1}", rozsah);
					if (odchylka_kanalu < 10)
					{
						TbInitialization.AppendText("AI1-AI8 (0-5000 Ohm)\tDev. pieces: " + odchylka_kanalu + "\tDevi. range: " + rozsah_s + " Ohm\t|OK|" + "\r\n");
					}
					else
					{
						TbInitialization.AppendText("AI1-AI8 (0-5000 Ohm)\tDev. pieces: " + odchylka_kanalu + "\tDevi. range: " + rozsah_s + " Ohm\t|BAD|" + "\r\n");
					}

					kalibrator.SET("OPEN", 0);
				}

				if (Calibration10V.Checked)
				{
					// 0x2222 is the same code that nastavrozsah10v writes to each nibble for the
					// 0-10 V range.
					SetMaskValue(0xFFFF, 0x2222, 4);	//volba scaleA
					SetMaskValue(0xFFFF, 0x2222, 5);	//volba scaleB

					kalibrator.SET("U", 0);
					kalibrator.SET("R", 0);

					Thread.Sleep(2000);
					SetMaskValue(128, 128, 2);		//prepojovacky ---> kalibracne kanaly
					SetMaskValue(240, 32, 2);		//AD prevodnika
					Thread.Sleep(4000);
					kalibrator.SET("R", 100);			//100 na kanal AI1
					kalibrator.SET("U", 10);			//10V na kanal AI1
					Thread.Sleep(3000);
					SetMaskValue(128, 128, 2);		//prepojovacky ---> iny kanal v kalibracnom bloku 
					SetMaskValue(240, 64, 2);		//2.kanal (vyber)
					Thread.Sleep(4000);
					kalibrator.SET("U", 5);				//5V na kanal AI1
					Thread.Sleep(3000);

					RuntimeValueAttributes val_attributes;
					CreateAndRegisterVariables(17);
					mDriver.UpdateItem(mStatusItem);
					longvalue = (Int16)(mStatus.GetInt64(ValueSelection.Value, out val_attributes, ValueTransformation.Scaled));
					// The expected value is 5000 counts for 5 V, which is 1000 counts per volt,
					// hence the division by 1000 and three decimals. Example: 5007 gives a
					// deviation of 7, which is OK, shown as 0.007 V.
					double odchylka_kanalu = Math.Abs(longvalue - 5000);
					double rozsah = longvalue - 5000;
					rozsah = rozsah / 1000;
					string rozsah_s = String.Format("{0:F3}", rozsah);
					if (odchylka_kanalu < 10)
					{
						TbInitialization.AppendText("AI1-AI8 (0-10 V)   \tDev. pieces: " + odchylka_kanalu + "\tDevi. range: " + rozsah_s + " V\t|OK|" + "\r\n");
					}
					else
					{
						TbInitialization.AppendText("AI1-AI8 (0-10 V)   \tDev. pieces: " + odchylka_kanalu + "\tDevi. range: " + rozsah_s + " V\t|BAD|" + "\r\n");
					}
				}

				if (Calibration20mA.Checked)
				{
					// The operator must change the range before this test and is asked to change
					// it back once the test ends.
					string message = "Switch current range!";
					string caption = "Switch current range!";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(message, caption, buttons);

					SetMaskValue(0xFFFF, 0x4444, 4);
					SetMaskValue(0xFFFF, 0x4444, 5);
					kalibrator.SET("R", 0);
					Thread.Sleep(2000);
					SetMaskValue(128, 128, 2);	//prepojovacky ---> kalibracne kanaly do ADC
					SetMaskValue(240, 32, 2);	//AD prevodnika
					Thread.Sleep(4000);
					kalibrator.SET("R", 100);		//100ohm v clipech AGND - AI1
					kalibrator.SET("U", 2.5);//napetie 2.5V nastavit dole
					Thread.Sleep(4000);
					SetMaskValue(128, 128, 2);//prepojovacky ---> iny kanal v kalibracnom bloku 
					SetMaskValue(240, 64, 2);	//2.kanal (vyber)
					Thread.Sleep(4000);
					kalibrator.SET("U", 1.25);//1.25V
					Thread.Sleep(4000);

					RuntimeValueAttributes val_attributes;
					CreateAndRegisterVariables(17);
					mDriver.UpdateItem(mStatusItem);

					longvalue = (Int16)(mStatus.GetInt64(ValueSelection.Value, out val_attributes, ValueTransformation.Scaled));
					// The expected value is 10000 counts, and dividing by 1000 reports the error
					// in mA. Example: 9988 gives a deviation of 12, which is BAD, shown as -0.012
					// mA.
					double odchylka_kanalu = Math.Abs(longvalue - 10000);
					double rozsah = longvalue - 10000;
					rozsah = rozsah / 1000;
					string rozsah_s = String.Format("{0:F3}", rozsah);
					if (odchylka_kanalu < 10)
					{
						TbInitialization.AppendText("AI9-AI16 (0-20 mA)   \tDev. pieces: " + odchylka_kanalu + "\tDevi. range: " + rozsah_s + " mA\t|OK|" + "\r\n");
					}
					else
					{
						TbInitialization.AppendText("AI9-AI16 (0-20 mA)   \tDev. pieces: " + odchylka_kanalu + "\tDevi. range: " + rozsah_s + " mA\t|BAD|" + "\r\n");
					}

					// The calibrator is opened and zeroed before the operator is asked to switch
					// back to the voltage range.
					kalibrator.SET("OPEN", 0);
					kalibrator.SET("R", 0);
					kalibrator.SET("OPEN", 0);

					message = "Switch voltage range!";
					caption = "Switch voltage range!";
					buttons = MessageBoxButtons.OK;
					MessageBox.Show(message, caption, buttons);
				}

				// Every test leaves its own range pattern in registers 4 and 5. These writes put
				// all eight inputs back to the 0-10 V code.
				SetMaskValue(0xFFFF, 0x2222, 4);
				SetMaskValue(0xFFFF, 0x2222, 4);

				SetMaskValue(0xFFFF, 0x2222, 5);
				SetMaskValue(0xFFFF, 0x2222, 5);

				Thread.Sleep(1000);
				// While allowwrite is false, all the guarded handlers below skip their writes. The
				// finally block restores the flag even if readnastaveni throws, so the handlers
				// are never left disabled.
				allowwrite = false;
				try
				{
				readnastaveni();
				}
				finally
				{
					allowwrite = true;
				}

				if (CbAnalogOutputsTest.Checked)
				{
					TbInitialization.AppendText("Setting analog outputs...\r\n");

					// Registers 10 to 15 drive AO1 to AO6 on a 0 to 4095 scale that stands for 0
					// to 10 V, the same scale SetAnalogOutput uses. Example: 0x0333 = 819, and 819
					// / 4095 × 10 = 2.00 V, which matches the text placed in the box.
					SetMaskValue(0xFFFF, 0x0333, 10);//AO1
					CbAO1.Text = "2,00";
					SetMaskValue(0xFFFF, 0x0666, 11);//AO2
					CbAO2.Text = "4,00";
					SetMaskValue(0xFFFF, 0x0999, 12);//AO3
					CbAO3.Text = "6,00";
					SetMaskValue(0xFFFF, 0x0CCC, 13);//AO4
					CbAO4.Text = "8,00";
					SetMaskValue(0xFFFF, 0x0FFF, 14);//AO5//max napätie
					CbAO5.Text = "10,00";
					// 0x07FF = 2047, which is about 4.999 V and is shown as 5,00.
					SetMaskValue(0xFFFF, 0x07ff, 15);//AO6
					CbAO6.Text = "5,00";
				}

				if (CbRelaysTest.Checked)
				{
					//reset vsetkych rel
					SetMaskValue(0xFFFF, 0x00, 9);
					Thread.Sleep(200);

					//test zopnutia rel vsetkych naraz
					SetMaskValue(0x01, 0x01, 9);
					Thread.Sleep(200);
					SetMaskValue(0x02, 0x02, 9);
					Thread.Sleep(200);
					SetMaskValue(0x04, 0x04, 9);
					Thread.Sleep(200);
					SetMaskValue(0x08, 0x08, 9);
					Thread.Sleep(200);
					SetMaskValue(0x10, 0x10, 9);
					Thread.Sleep(200);
					SetMaskValue(0x20, 0x20, 9);
					Thread.Sleep(200);
					SetMaskValue(0x40, 0x40, 9);
					Thread.Sleep(200);
					SetMaskValue(0x80, 0x80, 9);
					Thread.Sleep(200);

					//test postupneho vypinania rel
					SetMaskValue(0x01, 0x00, 9);
					Thread.Sleep(200);
					SetMaskValue(0x02, 0x00, 9);
					Thread.Sleep(200);
					SetMaskValue(0x04, 0x00, 9);
					Thread.Sleep(200);
					SetMaskValue(0x08, 0x00, 9);
					Thread.Sleep(200);
					SetMaskValue(0x10, 0x00, 9);
					Thread.Sleep(200);
					SetMaskValue(0x20, 0x00, 9);
					Thread.Sleep(200);
					SetMaskValue(0x40, 0x00, 9);
					Thread.Sleep(200);

					SetMaskValue(0x80, 0x00, 9);
					Thread.Sleep(200);
				}

				// No line break is appended after this text.
				TbInitialization.AppendText("Calibration finish!");
			}
			catch (Exception ex)
			{
				// Any failure skips the remaining steps, including the range restore. The message
				// is both logged and shown to the operator.
				TbInitialization.AppendText(ex.Message + "\r\n");
				string message = ex.Message;
				string caption = "Exception!";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, caption, buttons);
				ReadingTimer.Enabled = true;
			}
	
			ReadingTimer.Enabled = true;
		}
		private void vypocitejNi1000(string text)
		{
			doublevalue = Convert.ToDouble(text);
			if (doublevalue < 913.5)
			{
				teplotacidla = -20;
			}
			else if (doublevalue == 913.5)
			{
				teplotacidla = -20;
			}
			else if ((doublevalue > 913.5) & doublevalue < 956.2)
			{
				double rozdil = 956.2 - 913.5;
				double delta = 956.2 - doublevalue;
				// Below 0 °C the interpolated distance is negated. Example: 935 gives rozdil 42.7
				// and delta 21.2, so the result is -(10 + 4.96) = -14.96 °C.
				teplotacidla = (-1) * ((10) + (10) / rozdil * delta);
			}
			else if (doublevalue == 956.2)
			{
				teplotacidla = -10;
			}
			else if ((doublevalue > 956.2) & doublevalue < 1000)
			{
				double rozdil = 1000 - 956.2;
				double delta = 1000 - doublevalue;
				teplotacidla = (-1) * ((0) + (10) / rozdil * delta);
			}
			else if (doublevalue == 1000)
			{
				teplotacidla = 0;
			}
			else if ((doublevalue > 1000) & doublevalue < 1044.8)
			{
				double rozdil = 1044.8 - 1000;
				double delta = 1044.8 - doublevalue;
				// Result = upper point temperature minus 10 times the fraction of the segment
				// still remaining. Example: 1022.4 gives delta 22.4 out of 44.8, so 10 - 5 = 5 °C.
				teplotacidla = (10) - (10) / rozdil * delta;
			}
			else if (doublevalue == 1044.8)
			{
				teplotacidla = 10;
			}
			else if ((doublevalue > 1044.8) & doublevalue < 1090.7)
			{
				double rozdil = 1090.7 - 1044.8;
				double delta = 1090.7 - doublevalue;
				teplotacidla = (20) - (10) / rozdil * delta;
			}
			else if (doublevalue == 1090.7)
			{
				teplotacidla = 20;
			}
			else if ((doublevalue > 1090.7) & doublevalue < 1137.6)
			{
				double rozdil = 1137.6 - 1090.7;
				double delta = 1137.6 - doublevalue;
				teplotacidla = (30) - (10) / rozdil * delta;
			}
			else if (doublevalue == 1137.6)
			{
				teplotacidla = 30;
			}
			else if ((doublevalue > 1137.6) & doublevalue < 1185.7)
			{
				double rozdil = 1185.7 - 1137.6;
				double delta = 1185.7 - doublevalue;
				teplotacidla = (40) - (10) / rozdil * delta;
			}
			else if (doublevalue == 1185.7)
			{
				teplotacidla = 40;
			}
			else if ((doublevalue > 1185.7) & doublevalue < 1235)
			{
				double rozdil = 1235 - 1185.7;
				double delta = 1235 - doublevalue;
				teplotacidla = (50) - (10) / rozdil * delta;
			}
			else if (doublevalue == 1235)
			{
				teplotacidla = 50;
			}
			else if ((doublevalue > 1235) & doublevalue < 1285.4)
			{
				double rozdil = 1285.4 - 1235;
				double delta = 1285.4 - doublevalue;
				teplotacidla = (60) - (10) / rozdil * delta;
			}
			else if (doublevalue == 1285.4)
			{
				teplotacidla = 60;
			}
			else if ((doublevalue > 1285.4) & doublevalue < 1337.1)
			{
				double rozdil = 1337.1 - 1285.4;
				double delta = 1337.1 - doublevalue;
				teplotacidla = (70) - (10) / rozdil * delta;
			}
			else if (doublevalue == 1337.1)
			{
				teplotacidla = 70;
			}
			else if ((doublevalue > 1337.1) & doublevalue < 1390.1)
			{
				// 53 is the width 1390.1 - 1337.1, written as a literal.
				double rozdil = 53;
				double delta = 1390.1 - doublevalue;
				teplotacidla = (80) - (10) / rozdil * delta;
			}
			else if (doublevalue == 1390.1)
			{
				teplotacidla = 80;
			}
			else if ((doublevalue > 1390.1) & doublevalue < 1444.4)
			{
				double rozdil = 1444.4 - 1390.1;
				double delta = 1444.4 - doublevalue;
				teplotacidla = (90) - (10) / rozdil * delta;
			}
			else if (doublevalue == 1444.4)
			{
				teplotacidla = 90;
			}
			else if ((doublevalue > 1444.4) & doublevalue < 1500)
			{
				double rozdil = 1500 - 1444.4;
				double delta = 1500 - doublevalue;
				teplotacidla = (100) - (10) / rozdil * delta;
			}
			else if (doublevalue == 1500)
			{
				teplotacidla = 100;
			}
			else if (doublevalue > 1500)
			{
				teplotacidla = 100;
			}
		}

		/// <summary>
		/// Uses the same interpolation as vypocitejNi1000 but with a steeper table: 893 at -20 °C,
		/// 1000 at 0 °C and 1617.8 at 100 °C, clamped at both ends. Example: 1027.75 gives delta
		/// 27.75 out of 55.5, so 10 - 5 = 5 °C.
		/// </summary>
		private void vypocitejNi1001(string text)
		{
			doublevalue = Convert.ToDouble(text);
			if (doublevalue < 893)
			{
				teplotacidla = -20;
			}
			else if (doublevalue == 893)
			{
				teplotacidla = -20;
			}
			else if ((doublevalue > 893) & doublevalue < 945.8)
			{
				double rozdil = 945.8 - 893;
				double delta = 945.8 - doublevalue;
				teplotacidla = (-1) * ((10) + (10) / rozdil * delta);
			}
			else if (doublevalue == 945.8)
			{
				teplotacidla = -10;
			}
			else if ((doublevalue > 945.8) & doublevalue < 1000)
			{
				double rozdil = 1000 - 945.8;
				double delta = 1000 - doublevalue;
				teplotacidla = (-1) * ((0) + (10) / rozdil * delta);
			}
			else if (doublevalue == 1000)
			{
				teplotacidla = 0;
			}
			else if ((doublevalue > 1000) & doublevalue < 1055.5)
			{
				// 55.5, 59.5, 61 and 68.5 in this method are the segment widths written as
				// literals.
				double rozdil = 55.5;
				double delta = 1055.5 - doublevalue;
				teplotacidla = (10) - (10) / rozdil * delta;
			}
			else if (doublevalue == 1055.5)
			{
				teplotacidla = 10;
			}
			else if ((doublevalue > 1055.5) & doublevalue < 1112.4)
			{
				double rozdil = 1112.4 - 1055.5;
				double delta = 1112.4 - doublevalue;
				teplotacidla = (20) - (10) / rozdil * delta;
			}
			else if (doublevalue == 1112.4)
			{
				teplotacidla = 20;
			}
			else if ((doublevalue > 1112.4) & doublevalue < 1170.6)
			{
				double rozdil = 1170.6 - 1112.4;
				double delta = 1170.6 - doublevalue;
				teplotacidla = (30) - (10) / rozdil * delta;
			}
			else if (doublevalue == 1170.6)
			{
				teplotacidla = 30;
			}
			else if ((doublevalue > 1170.6) & doublevalue < 1230.1)
			{
				double rozdil = 59.5;
				double delta = 1230.1 - doublevalue;
				teplotacidla = (40) - (10) / rozdil * delta;
			}
			else if (doublevalue == 1230.1)
			{
				teplotacidla = 40;
			}
			else if ((doublevalue > 1230.1) & doublevalue < 1291.1)
			{
				double rozdil = 61;
				double delta = 1291.1 - doublevalue;
				teplotacidla = (50) - (10) / rozdil * delta;
			}
			else if (doublevalue == 1291.1)
			{
				teplotacidla = 50;
			}
			else if ((doublevalue > 1291.1) & doublevalue < 1353.4)
			{
				double rozdil = 1353.4 - 1291.1;
				double delta = 1353.4 - doublevalue;
				teplotacidla = (60) - (10) / rozdil * delta;
			}
			else if (doublevalue == 1353.4)
			{
				teplotacidla = 60;
			}
			else if ((doublevalue > 1353.4) & doublevalue < 1417.2)
			{
				double rozdil = 1417.2 - 1353.4;
				double delta = 1417.2 - doublevalue;
				teplotacidla = (70) - (10) / rozdil * delta;
			}
			else if (doublevalue == 1417.2)
			{
				teplotacidla = 70;
			}
			else if ((doublevalue > 1417.2) & doublevalue < 1482.5)
			{
				double rozdil = 1482.5 - 1417.2;
				double delta = 1482.5 - doublevalue;
				teplotacidla = (80) - (10) / rozdil * delta;
			}
			else if (doublevalue == 1482.5)
			{
				teplotacidla = 80;
			}
			else if ((doublevalue > 1482.5) & doublevalue < 1549.3)
			{
				double rozdil = 1549.3 - 1482.5;
				double delta = 1549.3 - doublevalue;
				teplotacidla = (90) - (10) / rozdil * delta;
			}
			else if (doublevalue == 1549.3)
			{
				teplotacidla = 90;
			}
			else if ((doublevalue > 1549.3) & doublevalue < 1617.8)
			{
				double rozdil = 68.5;
				double delta = 1617.8 - doublevalue;
				teplotacidla = (100) - (10) / rozdil * delta;
			}
			else if (doublevalue == 1617.8)
			{
				teplotacidla = 100;
			}
			else if (doublevalue > 1617.8)
			{
				teplotacidla = 100;
			}
		}

		/// <summary>
		/// Writes range code 2 into each 4-bit field: register 4 holds AI1 to AI4 from the lowest
		/// nibble up, and register 5 holds AI5 to AI8. It also updates the combo box and unit label
		/// for each input. Unlike the handlers below, it does not check allowwrite.
		/// </summary>
		private void nastavrozsah10v()
		{
			CbRozsah1.Text = "0-10V";
			SetMaskValue(0x0F, 0x02, 4);
			AI1Jednotka.Text = "V";

			CbRozsah2.Text = "0-10V";
			SetMaskValue(0xF0, 0x20, 4);
			AI2Jednotka.Text = "V";

			CbRozsah3.Text = "0-10V";
			SetMaskValue(0xF00, 0x200, 4);
			AI3Jednotka.Text = "V";

			CbRozsah4.Text = "0-10V";
			SetMaskValue(0xF000, 0x2000, 4);
			AI4Jednotka.Text = "V";

			CbRozsah5.Text = "0-10V";
			SetMaskValue(0x0F, 0x02, 5);
			AI5Jednotka.Text = "V";

			CbRozsah6.Text = "0-10V";
			SetMaskValue(0xF0, 0x20, 5);
			AI6Jednotka.Text = "V";

			CbRozsah7.Text = "0-10V";
			SetMaskValue(0xF00, 0x200, 5);
			AI7Jednotka.Text = "V";

			CbRozsah8.Text = "0-10V";
			SetMaskValue(0xF000, 0x2000, 5);
			AI8Jednotka.Text = "V";
		}

		/// <summary>
		/// In register 8, the low byte bit n+1 enables the start action for relay n+1 and the
		/// matching high byte bit (0x100 for relay 1) sets its state. The enable bit is written
		/// before the state bit. "None" clears only the enable bit and leaves the state bit as it
		/// was. Any other text writes nothing.
		/// </summary>
		private void comboxstart1_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (comboxstart1.Text == "None")
				{
					SetMaskValue(0x1, 0x00, 8);
				}

				if (comboxstart1.Text == "Relay On")
				{
					SetMaskValue(0x1, 0x1, 8);//start aktivni typ digitalniho signalu
					SetMaskValue(0x100, 0x100, 8);
				}

				if (comboxstart1.Text == "Relay Off")
				{
					SetMaskValue(0x1, 0x1, 8);//start aktivni typ digitalniho signalu
					SetMaskValue(0x100, 0x00, 8);
				}
			}
		}
		/// <summary>
		/// Uses the same layout as relay 1, shifted by one bit: enable 0x2 and state 0x200.
		/// </summary>
		private void comboxstart2_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (comboxstart2.Text == "None")
				{
					SetMaskValue(0x2, 0x00, 8);
				}

				if (comboxstart2.Text == "Relay On")
				{
					SetMaskValue(0x2, 0x2, 8);//start aktivni typ digitalniho signalu
					SetMaskValue(0x200, 0x200, 8);
				}

				if (comboxstart2.Text == "Relay Off")
				{
					SetMaskValue(0x2, 0x2, 8);//start aktivni typ digitalniho signalu
					SetMaskValue(0x200, 0x00, 8);
				}
			}
		}
		private void comboxstart3_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (comboxstart3.Text == "None")
				{
					SetMaskValue(0x4, 0x00, 8);
				}

				if (comboxstart3.Text == "Relay On")
				{
					SetMaskValue(0x4, 0x4, 8);//start aktivni typ digitalniho signalu
					SetMaskValue(0x400, 0x400, 8);
				}

				if (comboxstart3.Text == "Relay Off")
				{
					SetMaskValue(0x4, 0x4, 8);//start aktivni typ digitalniho signalu
					SetMaskValue(0x400, 0x00, 8);
				}
			}
		}
		private void comboxstart4_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (comboxstart4.Text == "None")
				{
					SetMaskValue(0x8, 0x00, 8);
				}

				if (comboxstart4.Text == "Relay On")
				{
					SetMaskValue(0x8, 0x8, 8);//start aktivni typ digitalniho signalu
					SetMaskValue(0x800, 0x800, 8);
				}

				if (comboxstart4.Text == "Relay Off")
				{
					SetMaskValue(0x8, 0x8, 8);//start aktivni typ digitalniho signalu
					SetMaskValue(0x800, 0x00, 8);
				}
			}
		}
		private void comboxstart5_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (comboxstart5.Text == "None")
				{
					SetMaskValue(0x10, 0x00, 8);
				}

				if (comboxstart5.Text == "Relay On")
				{
					SetMaskValue(0x10, 0x10, 8);//start aktivni typ digitalniho signalu
					SetMaskValue(0x1000, 0x1000, 8);
				}

				if (comboxstart5.Text == "Relay Off")
				{
					SetMaskValue(0x10, 0x10, 8);//start aktivni typ digitalniho signalu
					SetMaskValue(0x1000, 0x00, 8);
				}
			}
		}
		private void comboxstart6_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (comboxstart6.Text == "None")
				{
					SetMaskValue(0x20, 0x00, 8);
				}

				if (comboxstart6.Text == "Relay On")
				{
					SetMaskValue(0x20, 0x20, 8);//start aktivni typ digitalniho signalu
					SetMaskValue(0x2000, 0x2000, 8);
				}

				if (comboxstart6.Text == "Relay Off")
				{
					SetMaskValue(0x20, 0x20, 8);//start aktivni typ digitalniho signalu
					SetMaskValue(0x2000, 0x00, 8);
				}
			}
		}
		private void comboxstart7_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (comboxstart7.Text == "None")
				{
					SetMaskValue(0x40, 0x00, 8);
				}

				if (comboxstart7.Text == "Relay On")
				{
					SetMaskValue(0x40, 0x40, 8);//start aktivni typ digitalniho signalu
					SetMaskValue(0x4000, 0x4000, 8);
				}

				if (comboxstart7.Text == "Relay Off")
				{
					SetMaskValue(0x40, 0x40, 8);//start aktivni typ digitalniho signalu
					SetMaskValue(0x4000, 0x00, 8);
				}
			}
		}

		/// <summary>
		/// Relay 8 uses the top bit of each byte: enable 0x80 and state 0x8000.
		/// </summary>
		private void comboxstart8_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (comboxstart8.Text == "None")
				{
					SetMaskValue(0x80, 0x00, 8);
				}

				if (comboxstart8.Text == "Relay On")
				{
					SetMaskValue(0x80, 0x80, 8);//start aktivni typ digitalniho signalu
					SetMaskValue(0x8000, 0x8000, 8);
				}

				if (comboxstart8.Text == "Relay Off")
				{
					SetMaskValue(0x80, 0x80, 8);//start aktivni typ digitalniho signalu
					SetMaskValue(0x8000, 0x00, 8);
				}
			}
		}

		/// <summary>
		/// Offline settings reverse the byte layout of the start settings. The enable bit is in the
		/// high byte of register 6 (0x100 for relay 1), and the state is in the low byte of
		/// register 7 (0x1 for relay 1).
		/// </summary>
		private void comboxoffline1_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (comboxoffline1.Text == "None")
				{
					SetMaskValue(0x100, 0x00, 6);
				}

				if (comboxoffline1.Text == "Relay On")
				{
					SetMaskValue(0x100, 0x100, 6);//start aktivni typ digitalniho signalu
					SetMaskValue(0x1, 0x1, 7);
				}

				if (comboxoffline1.Text == "Relay Off")
				{
					SetMaskValue(0x100, 0x100, 6);//start aktivni typ digitalniho signalu
					SetMaskValue(0x1, 0x00, 7);
				}
			}
		}
		private void comboxoffline2_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (comboxoffline2.Text == "None")
				{
					SetMaskValue(0x200, 0x00, 6);
				}

				if (comboxoffline2.Text == "Relay On")
				{
					SetMaskValue(0x200, 0x200, 6);//start aktivni typ digitalniho signalu
					SetMaskValue(0x2, 0x2, 7);
				}

				if (comboxoffline2.Text == "Relay Off")
				{
					SetMaskValue(0x200, 0x200, 6);//start aktivni typ digitalniho signalu
					SetMaskValue(0x2, 0x00, 7);
				}
			}
		}
		private void comboxoffline3_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (comboxoffline3.Text == "None")
				{
					SetMaskValue(0x400, 0x00, 6);
				}

				if (comboxoffline3.Text == "Relay On")
				{
					SetMaskValue(0x400, 0x400, 6);//start aktivni typ digitalniho signalu
					SetMaskValue(0x4, 0x4, 7);
				}

				if (comboxoffline3.Text == "Relay Off")
				{
					SetMaskValue(0x400, 0x400, 6);//start aktivni typ digitalniho signalu
					SetMaskValue(0x4, 0x00, 7);
				}
			}
		}
		private void comboxoffline4_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (comboxoffline4.Text == "None")
				{
					SetMaskValue(0x800, 0x00, 6);
				}

				if (comboxoffline4.Text == "Relay On")
				{
					SetMaskValue(0x800, 0x800, 6);//start aktivni typ digitalniho signalu
					SetMaskValue(0x8, 0x8, 7);
				}

				if (comboxoffline4.Text == "Relay Off")
				{
					SetMaskValue(0x800, 0x800, 6);//start aktivni typ digitalniho signalu
					SetMaskValue(0x8, 0x00, 7);
				}
			}
		}
		private void comboxoffline5_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (comboxoffline5.Text == "None")
				{
					SetMaskValue(0x1000, 0x00, 6);
				}

				if (comboxoffline5.Text == "Relay On")
				{
					SetMaskValue(0x1000, 0x1000, 6);//start aktivni typ digitalniho signalu
					SetMaskValue(0x10, 0x10, 7);
				}

				if (comboxoffline5.Text == "Relay Off")
				{
					SetMaskValue(0x1000, 0x1000, 6);//start aktivni typ digitalniho signalu
					SetMaskValue(0x10, 0x00, 7);
				}
			}
		}
		private void comboxoffline6_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (comboxoffline6.Text == "None")
				{
					SetMaskValue(0x2000, 0x00, 6);
				}

				if (comboxoffline6.Text == "Relay On")
				{
					SetMaskValue(0x2000, 0x2000, 6);//start aktivni typ digitalniho signalu
					SetMaskValue(0x20, 0x20, 7);
				}

				if (comboxoffline6.Text == "Relay Off")
				{
					SetMaskValue(0x2000, 0x2000, 6);//start aktivni typ digitalniho signalu
					SetMaskValue(0x20, 0x00, 7);
				}
			}
		}
		private void comboxoffline7_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (comboxoffline7.Text == "None")
				{
					SetMaskValue(0x4000, 0x00, 6);
				}

				if (comboxoffline7.Text == "Relay On")
				{
					SetMaskValue(0x4000, 0x4000, 6);//start aktivni typ digitalniho signalu
					SetMaskValue(0x40, 0x40, 7);
				}

				if (comboxoffline7.Text == "Relay Off")
				{
					SetMaskValue(0x4000, 0x4000, 6);//start aktivni typ digitalniho signalu
					SetMaskValue(0x40, 0x00, 7);
				}
			}
		}

		/// <summary>
		/// Relay 8 uses enable 0x8000 in register 6 and state 0x80 in register 7.
		/// </summary>
		private void comboxoffline8_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (comboxoffline8.Text == "None")
				{
					SetMaskValue(0x8000, 0x00, 6);
				}

				if (comboxoffline8.Text == "Relay On")
				{
					SetMaskValue(0x8000, 0x8000, 6);//start aktivni typ digitalniho signalu
					SetMaskValue(0x80, 0x80, 7);
				}

				if (comboxoffline8.Text == "Relay Off")
				{
					SetMaskValue(0x8000, 0x8000, 6);//start aktivni typ digitalniho signalu
					SetMaskValue(0x80, 0x00, 7);
				}
			}
		}

		/// <summary>
		/// Each button passes one bit, from 0x1 for relay 1 to 0x80 for relay 8. This is the same
		/// bit order the relay test writes to register 9.
		/// </summary>
		private void BtRelay1_Click(System.Object sender, System.EventArgs e)
		{
			SetRelayValue(0x1);
		}
		private void BtRelay2_Click(System.Object sender, System.EventArgs e)
		{
			SetRelayValue(0x2);
		}
		private void BtRelay3_Click(System.Object sender, System.EventArgs e)
		{
			SetRelayValue(0x4);
		}
		private void BtRelay4_Click(System.Object sender, System.EventArgs e)
		{
			SetRelayValue(0x8);
		}
		private void BtRelay5_Click(System.Object sender, System.EventArgs e)
		{
			SetRelayValue(0x10);
		}
		private void BtRelay6_Click(System.Object sender, System.EventArgs e)
		{
			SetRelayValue(0x20);
		}
		private void BtRelay7_Click(System.Object sender, System.EventArgs e)
		{
			SetRelayValue(0x40);
		}
		private void BtRelay8_Click(System.Object sender, System.EventArgs e)
		{
			SetRelayValue(0x80);
		}
		/// <summary>
		/// Scales 0-10 V text to a 12-bit value and writes the full register. Rejected or
		/// unparsable text shows a message and restores the box to lastvalue. Any exception inside
		/// the try, including one raised by the write, takes the same path. Nothing happens while
		/// allowwrite is false.
		/// </summary>
		private void SetAnalogOutput(System.Windows.Forms.ComboBox combobox, int adresa)
		{
			if (allowwrite)
			{
				try
				{
					double combvalue;
					// A comma is replaced and the text parsed invariantly, so "2.5" and "2,5" read the
					// same whatever the culture. Any other text throws and is handled by the catch below.
					combvalue = Convert.ToDouble(combobox.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
					// The range is inclusive at both ends: 0 writes 0 and 10 writes 4095.
					if (combvalue >= 0 && combvalue <= 10)
					{
						// The form is locked while the shared uShortValue and lastvalue fields are
						// updated.
						System.Threading.Monitor.Enter(this);
						// Convert.ToInt64 rounds to the nearest integer, with ties going to even.
						// Example: 2.5 gives 0.25 × 4095 = 1023.75, which becomes 1024.
						uShortValue = (ushort)Convert.ToInt64((Convert.ToDouble(combvalue / 10) * 4095));

						SetMaskValue(0xFFFF, uShortValue, adresa);
						// The accepted text becomes the value to restore after the next rejected
						// entry. lastvalue is one field shared by every box passed in.
						lastvalue = combobox.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						string message = "Only number (0-10)";
						string caption = "Only number (0-10)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(message, caption, buttons);
						combobox.Text = lastvalue;

					}
				}
				catch (Exception)
				{
					string message = "Only number (0-10)";
					string caption = "Only number (0-10)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(message, caption, buttons);
					combobox.Text = lastvalue;
				}
			}
		}
		/// <summary>
		/// Records the text when CbAO1 gains focus, so that a rejected edit in SetAnalogOutput can
		/// be restored to it.
		/// </summary>
		private void CbAO1_Enter(System.Object sender, System.EventArgs e)
		{
			lastvalue = CbAO1.Text;
		}
	}
}
#pragma warning restore 1591
