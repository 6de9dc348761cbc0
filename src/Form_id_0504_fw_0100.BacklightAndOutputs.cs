/*
 * Event handlers for part of a Windows Forms device-settings form that turn user edits into writes
 * to numbered device registers. Text fields save their text in the shared lastvalue field on
 * Enter. They are checked and written when Return is pressed or focus leaves. Bad input shows a
 * message box and puts lastvalue back. Writes go through SetMaskValue(mask, value, address), so
 * each control changes only its own bits and one register can hold several settings; checkboxes
 * and combo boxes set or clear single bits the same way. Several fields hand their address, byte
 * selector, range and scale to SetValueFromControl. SetValue is a separate path that writes a
 * whole value through mDriver and mStatusItem.
 */
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using System.Windows.Forms;

namespace Caldelio {
    public partial class Form_id_0504_fw_0100 : System.Windows.Forms.Form {
        /// <summary>
        /// Writes setvalue through the driver as the requested raw value of mStatus. The item is
        /// first updated and its current quality read. If that read carries the DRIVER_ERROR flag,
        /// nothing is written and the user gets a message instead.
        /// </summary>
        private void SetValue( short setvalue, int adresa ) {
            // Runs before the driver calls below, with the address the caller wants to write, so
            // that mStatus and mStatusItem are used only after it has run for that address.
            CreateAndRegisterVariables( adresa);

            // The item is updated through the driver before its value is read. The quality tested
            // below therefore comes after this update and is not left over from an earlier one.
            mDriver.UpdateItem( mStatusItem );

            RuntimeValueAttributes attach;
            // The attributes come back through attach. The same attach object is passed back into
            // the write further down.
            long model = mStatus.GetInt64(ValueSelection.Current, out attach, ValueTransformation.Raw);
            // This is a bit test on the quality flags. Any quality that has the DRIVER_ERROR bit
            // set counts as an error, whatever other bits are set with it.
            bool quality = (attach.Quality & RuntimeValueQualities.DRIVER_ERROR) == RuntimeValueQualities.DRIVER_ERROR;
            if (quality)
            {
                // Error branch. No value is requested or written, so the device keeps whatever it
                // had.
                string message = "Set error!";
                string caption = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
            }
            else
            {

                // The short setvalue widens to long without loss. It is stored as the Requested
                // value, not the Current one, and WriteItem then sends the item to the device.
                mStatus.SetInt64Value(ValueSelection.Requested, setvalue, attach, ValueTransformation.Raw);
                mDriver.WriteItem( mStatusItem );
            }


        }

        /// <summary>
        /// Saves the field's text on focus so it can be put back if the user enters an invalid
        /// value. There is one lastvalue field for the whole form, so every Enter handler
        /// overwrites it; this works because only one control has focus at a time.
        /// </summary>
        private void Cb_Outputs_ManualOverVAV_Value_Enter ( object sender, System.EventArgs e ) {
            lastvalue = Cb_Outputs_ManualOverVAV_Value.Text;

        }

        /// <summary>
        /// Writes the value when Return is pressed. The try block also covers the key test, so a
        /// parse failure anywhere ends in the same message-and-restore path. Unlike the text boxes
        /// further down, this handler does not check allowwrite.
        /// </summary>
        private void Cb_Outputs_ManualOverVAV_Value_KeyDown ( object sender, System.Windows.Forms.KeyEventArgs e ) {
            try {
                if ( e.KeyCode == System.Windows.Forms.Keys.Return ) {

                    if ( ( System.Convert.ToDouble( Cb_Outputs_ManualOverVAV_Value.Text ) <= 100 ) & ( System.Convert.ToDouble( Cb_Outputs_ManualOverVAV_Value.Text ) > -0.1 ) ) {
                        // Takes the form instance's monitor around the register write and the
                        // lastvalue update. Any other code that locks the same form waits for
                        // these steps.
                        System.Threading.Monitor.Enter( this );

                        // Convert.ToInt64 rounds to the nearest whole number, with halves going to
                        // the even neighbour. The shift then moves the result into the high byte.
                        // For example, 75 becomes 75 << 8 = 19200 (0x4B00), and 100 becomes
                        // 0x6400.
                        ushort registerValue = (ushort)( System.Convert.ToInt64( System.Convert.ToDouble( Cb_Outputs_ManualOverVAV_Value.Text ) ) << 8 );
                        // Mask 0xFF00 limits the change to the high byte of register 9, so the low
                        // byte keeps its current value.
                        SetMaskValue( 0xFF00, registerValue, 9 );
                        // Once the write has happened, the accepted text becomes the value to fall
                        // back to next time.
                        lastvalue = Cb_Outputs_ManualOverVAV_Value.Text;
                        System.Threading.Monitor.Exit( this );
                    } else {
                        // Out-of-range branch. Nothing is written, the user is told the valid
                        // range, and the old text goes back.
                        string message = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        // Displays the MessageBox.
                        result = System.Windows.Forms.MessageBox.Show( message, caption, buttons );

                        // Restores the text saved on Enter or after the last good write.
                        Cb_Outputs_ManualOverVAV_Value.Text = lastvalue;
                    }
                }
            } catch ( System.Exception ) {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = System.Windows.Forms.MessageBox.Show( message, caption, buttons );

                Cb_Outputs_ManualOverVAV_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Same checking and write as the Return handler, run when focus leaves the field. A value
        /// already written with Return is therefore sent again on Leave.
        /// </summary>
        private void Cb_Outputs_ManualOverVAV_Value_Leave ( object sender, System.EventArgs e ) {
            try {
                if ( ( System.Convert.ToDouble( Cb_Outputs_ManualOverVAV_Value.Text ) <= 100 ) & ( System.Convert.ToDouble( Cb_Outputs_ManualOverVAV_Value.Text ) > -0.1 ) ) {
                    System.Threading.Monitor.Enter( this );

                    // Same conversion as on Return: round, then shift into the high byte. For
                    // example, 30 becomes 0x1E00.
                    ushort registerValue = (ushort)( System.Convert.ToInt64( System.Convert.ToDouble( Cb_Outputs_ManualOverVAV_Value.Text ) ) << 8 );
                    SetMaskValue( 0xFF00, registerValue, 9 );
                    lastvalue = Cb_Outputs_ManualOverVAV_Value.Text;
                    System.Threading.Monitor.Exit( this );
                } else {
                    string message = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    // Displays the MessageBox.
                    result = System.Windows.Forms.MessageBox.Show( message, caption, buttons );

                    Cb_Outputs_ManualOverVAV_Value.Text = lastvalue;
                }
            } catch ( System.Exception ) {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = System.Windows.Forms.MessageBox.Show( message, caption, buttons );

                Cb_Outputs_ManualOverVAV_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Return handler for the VAV minimum. It writes only while allowwrite is true, so
        /// programmatic updates made with allowwrite off produce no writes.
        /// </summary>
        private void TbVAVminimum_KeyDown ( object sender, System.Windows.Forms.KeyEventArgs e ) {

            if ( e.KeyCode == System.Windows.Forms.Keys.Return ) {
                if ( allowwrite == true ) {
                    try {

                        // Commas are turned into dots and the text is parsed with the invariant
                        // culture, so "2,5" and "2.5" both give 2.5. Text with more than one
                        // separator, such as "1,2.5", becomes "1.2.5" and throws, which goes to
                        // the catch below.
                        double valuec = System.Convert.ToDouble( TbVAVminimum.Text.Replace( ",", "." ),
                        System.Globalization.CultureInfo.InvariantCulture );

                        // The lower bound of -0.01 lets tiny negative values through; after
                        // scaling they round to 0.
                        if ( ( valuec <= 10 ) & ( valuec > -0.01 ) ) {
                            System.Threading.Monitor.Enter( this );
                            // The value is stored in hundredths. For example, 2.5 becomes 250.
                            // Because of the rounding, 0.125 becomes 12.5 and then 12, and the
                            // upper bound 10 becomes 1000.
                            ushort registerValue = (ushort)( System.Convert.ToInt64( System.Convert.ToDouble( valuec ) * 100 ) );
                            // Mask 0xFFFF replaces all 16 bits of register 137.
                            SetMaskValue( 0xFFFF, registerValue, 137 );
                            lastvalue = TbVAVminimum.Text;

                            System.Threading.Monitor.Exit( this );
                        } else {
                            string message = "Only number (0-10)";
                            string caption = "Only number (0-10)";
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            DialogResult result;
                            // Displays the MessageBox.
                            result = System.Windows.Forms.MessageBox.Show( message, caption, buttons );
                            // Rejected values put back the text saved on Enter.
                            TbVAVminimum.Text = lastvalue;
                        }
                    } catch ( System.Exception ) {
                        // A parse failure gives the same message as an out-of-range value.
                        string message = "Only number (0-10)";
                        string caption = "Only number (0-10)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        // Displays the MessageBox.
                        result = System.Windows.Forms.MessageBox.Show( message, caption, buttons );
                        TbVAVminimum.Text = lastvalue;
                    }
                }
            }
        }

        /// <summary>
        /// Leave handler for the VAV minimum, with the same allowwrite gate, parsing, scaling by
        /// 100 and write to register 137 as the Return handler.
        /// </summary>
        private void TbVAVminimum_Leave ( object sender, System.EventArgs e ) {
            if ( allowwrite == true ) {
                try {
                    double valuec = System.Convert.ToDouble( TbVAVminimum.Text.Replace( ",", "." ),
                    System.Globalization.CultureInfo.InvariantCulture );

                    if ( ( valuec <= 10 ) & ( valuec > -0.01 ) ) {
                        System.Threading.Monitor.Enter( this );
                        ushort registerValue = (ushort)( System.Convert.ToInt64( System.Convert.ToDouble( valuec ) * 100 ) );
                        SetMaskValue( 0xFFFF, registerValue, 137 );
                        lastvalue = TbVAVminimum.Text;

                        System.Threading.Monitor.Exit( this );
                    } else {
                        string message = "Only number (0-10)";
                        string caption = "Only number (0-10)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        // Displays the MessageBox.
                        result = System.Windows.Forms.MessageBox.Show( message, caption, buttons );
                        TbVAVminimum.Text = lastvalue;
                    }
                } catch ( System.Exception ) {
                    string message = "Only number (0-10)";
                    string caption = "Only number (0-10)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    // Displays the MessageBox.
                    result = System.Windows.Forms.MessageBox.Show( message, caption, buttons );
                    TbVAVminimum.Text = lastvalue;
                }
            }
        }

        /// <summary>
        /// Saves the VAV minimum text on focus. Both handlers above restore this value on
        /// rejection.
        /// </summary>
        private void TbVAVminimum_Enter ( object sender, System.EventArgs e ) {
            lastvalue = TbVAVminimum.Text;
        }

        /// <summary>
        /// Saves the AQ P-band text on focus. The AQ handlers below restore it.
        /// </summary>
        private void TbAQPband_Enter ( object sender, System.EventArgs e ) {
            lastvalue = TbAQPband.Text;

        }

        /// <summary>
        /// Return handler for the AQ P-band. It uses the same comma-to-dot parsing and allowwrite
        /// gate as the VAV minimum, but has a wider range and no scaling.
        /// </summary>
        private void TbAQPband_KeyDown ( object sender, System.Windows.Forms.KeyEventArgs e ) {
            if ( e.KeyCode == System.Windows.Forms.Keys.Return ) {
                if ( allowwrite == true ) {
                    try {

                        double valuec = System.Convert.ToDouble( TbAQPband.Text.Replace( ",", "." ),
                        System.Globalization.CultureInfo.InvariantCulture );

                        // Accepts values above -0.01 up to 5000.
                        if ( ( valuec <= 5000 ) & ( valuec > -0.01 ) ) {
                            System.Threading.Monitor.Enter( this );
                            // The value is only rounded, not scaled. For example, 1234.5 rounds to
                            // 1234 (the even neighbour) and 1235.5 rounds to 1236.
                            ushort registerValue = (ushort)( System.Convert.ToInt64( System.Convert.ToDouble( valuec ) ) );
                            // The whole register 138 is replaced.
                            SetMaskValue( 0xFFFF, registerValue, 138 );
                            lastvalue = TbAQPband.Text;

                            System.Threading.Monitor.Exit( this );
                        } else {
                            string message = "Only number (0-5000)";
                            string caption = "Only number (0-5000)";
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            DialogResult result;
                            // Displays the MessageBox.
                            result = System.Windows.Forms.MessageBox.Show( message, caption, buttons );
                            TbAQPband.Text = lastvalue;
                        }
                    } catch ( System.Exception ) {
                        string message = "Only number (0-5000)";
                        string caption = "Only number (0-5000)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        // Displays the MessageBox.
                        result = System.Windows.Forms.MessageBox.Show( message, caption, buttons );
                        TbAQPband.Text = lastvalue;
                    }
                }
            }
        }

        /// <summary>
        /// Leave counterpart of the P-band Return handler. It has the same range, rounding and
        /// write to register 138.
        /// </summary>
        private void TbAQPband_Leave ( object sender, System.EventArgs e ) {
            if ( allowwrite == true ) {
                try {
                    double valuec = System.Convert.ToDouble( TbAQPband.Text.Replace( ",", "." ),
                    System.Globalization.CultureInfo.InvariantCulture );

                    if ( ( valuec <= 5000 ) & ( valuec > -0.01 ) ) {
                        System.Threading.Monitor.Enter( this );
                        ushort registerValue = (ushort)( System.Convert.ToInt64( System.Convert.ToDouble( valuec ) ) );
                        SetMaskValue( 0xFFFF, registerValue, 138 );
                        lastvalue = TbAQPband.Text;

                        System.Threading.Monitor.Exit( this );
                    } else {
                        string message = "Only number (0-5000)";
                        string caption = "Only number (0-5000)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        // Displays the MessageBox.
                        result = System.Windows.Forms.MessageBox.Show( message, caption, buttons );
                        TbAQPband.Text = lastvalue;
                    }
                } catch ( System.Exception ) {
                    string message = "Only number (0-5000)";
                    string caption = "Only number (0-5000)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    // Displays the MessageBox.
                    result = System.Windows.Forms.MessageBox.Show( message, caption, buttons );
                    TbAQPband.Text = lastvalue;
                }
            }
        }

        /// <summary>
        /// Saves the AQ setpoint text on focus. It is restored if a write from the handlers below
        /// is rejected.
        /// </summary>
        private void TbAQsetpoint_Enter ( object sender, System.EventArgs e ) {
            lastvalue = TbAQsetpoint.Text;
        }

        /// <summary>
        /// Return handler for the AQ setpoint. It matches the P-band handler except that it writes
        /// register 139.
        /// </summary>
        private void TbAQsetpoint_KeyDown ( object sender, System.Windows.Forms.KeyEventArgs e ) {
            if ( e.KeyCode == System.Windows.Forms.Keys.Return ) {
                if ( allowwrite == true ) {
                    try {

                        double valuec = System.Convert.ToDouble( TbAQsetpoint.Text.Replace( ",", "." ),
                        System.Globalization.CultureInfo.InvariantCulture );

                        if ( ( valuec <= 5000 ) & ( valuec > -0.01 ) ) {
                            System.Threading.Monitor.Enter( this );
                            ushort registerValue = (ushort)( System.Convert.ToInt64( System.Convert.ToDouble( valuec ) ) );
                            // The rounded value replaces all of register 139.
                            SetMaskValue( 0xFFFF, registerValue, 139 );
                            lastvalue = TbAQsetpoint.Text;

                            System.Threading.Monitor.Exit( this );
                        } else {
                            string message = "Only number (0-5000)";
                            string caption = "Only number (0-5000)";
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            DialogResult result;
                            // Displays the MessageBox.
                            result = System.Windows.Forms.MessageBox.Show( message, caption, buttons );
                            TbAQsetpoint.Text = lastvalue;
                        }
                    } catch ( System.Exception ) {
                        string message = "Only number (0-5000)";
                        string caption = "Only number (0-5000)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        // Displays the MessageBox.
                        result = System.Windows.Forms.MessageBox.Show( message, caption, buttons );
                        TbAQsetpoint.Text = lastvalue;
                    }
                }
            }
        }

        /// <summary>
        /// The backlight mode is bit 0 (0x1) of register 147. Index 0 clears the bit and index 1
        /// sets it. Any other index, including -1 when nothing is selected, writes nothing.
        /// </summary>
        private void Cb_Backlight_Mode_SelectedIndexChanged ( object sender, System.EventArgs e ) {
            if ( allowwrite == true ) {
                // Clears bit 0 and leaves the other bits of register 147 unchanged.
                if ( Cb_Backlight_Mode.SelectedIndex == 0 ) {
                    SetMaskValue( 0x1, 0, 147 );
                }

                // Sets bit 0 with value 1 under mask 0x1.
                if ( Cb_Backlight_Mode.SelectedIndex == 1 ) {
                    SetMaskValue( 0x1, 1, 147 );

                }
            }
        }

        /// <summary>
        /// The LCD backlight choice is bit 1 (0x2) of register 147. Only index 0 clears it. Every
        /// other index, including -1, sets it.
        /// </summary>
        private void Cb_Backlight_LCD_SelectedIndexChanged ( object sender, System.EventArgs e ) {
            if ( allowwrite == true ) {
                if ( Cb_Backlight_LCD.SelectedIndex == 0 ) {
                    SetMaskValue( 0x2, 0, 147 );
                } else { SetMaskValue( 0x2, 2, 147 ); }
            }
        }

        /// <summary>
        /// The knob backlight choice is bit 2 (0x4) of register 147. Index 0 clears it and any
        /// other index sets it.
        /// </summary>
        private void Cb_Backlight_Knob_SelectedIndexChanged ( object sender, System.EventArgs e ) {
            if ( allowwrite == true ) {
                if ( Cb_Backlight_Knob.SelectedIndex == 0 ) {
                    SetMaskValue( 0x4, 0, 147 );
                } else { SetMaskValue( 0x4, 4, 147 ); }
            }
        }

        /// <summary>
        /// The afterglow choice is bit 3 (0x8) of register 147. It follows the same rule: index 0
        /// clears, any other index sets.
        /// </summary>
        private void Cb_Backlight_Afterglow_SelectedIndexChanged ( object sender, System.EventArgs e ) {
            if ( allowwrite == true ) {
                if ( Cb_Backlight_Afterglow.SelectedIndex == 0 ) {
                    SetMaskValue( 0x8, 0, 147 );
                } else { SetMaskValue( 0x8, 8, 147 ); }
            }

        }

        /// <summary>
        /// Saves the text on focus in lastvalue, the field the other handlers here restore from
        /// after a rejected value.
        /// </summary>
        private void Tb_Backlight_LCDIntensityHight_Enter ( object sender, System.EventArgs e ) {
            lastvalue = Tb_Backlight_LCDIntensityHight.Text;
        }

        /// <summary>
        /// Return writes the LCD high-intensity field through SetValueFromControl, which receives
        /// the control, register 155, the "LSB" byte selector, the range 0 to 100 and a scale of 1.
        /// </summary>
        private void Tb_Backlight_LCDIntensityHight_KeyDown ( object sender, System.Windows.Forms.KeyEventArgs e ) {
            if ( e.KeyCode == System.Windows.Forms.Keys.Return ) {
                SetValueFromControl(
                Tb_Backlight_LCDIntensityHight, 155, "LSB", 0, 100, 1
                );
            }
        }

        /// <summary>
        /// Leave handler for the AQ setpoint. It has the same allowwrite gate, parsing, range 0 to
        /// 5000 and write to register 139 as the Return handler.
        /// </summary>
        private void TbAQsetpoint_Leave ( object sender, System.EventArgs e ) {
            if ( allowwrite == true ) {
                try {
                    double valuec = System.Convert.ToDouble( TbAQsetpoint.Text.Replace( ",", "." ),
                    System.Globalization.CultureInfo.InvariantCulture );

                    // Same bounds as the Return handler, so a value accepted on Return is accepted
                    // again here.
                    if ( ( valuec <= 5000 ) & ( valuec > -0.01 ) ) {
                        System.Threading.Monitor.Enter( this );
                        ushort registerValue = (ushort)( System.Convert.ToInt64( System.Convert.ToDouble( valuec ) ) );
                        SetMaskValue( 0xFFFF, registerValue, 139 );
                        lastvalue = TbAQsetpoint.Text;

                        System.Threading.Monitor.Exit( this );
                    } else {
                        string message = "Only number (0-5000)";
                        string caption = "Only number (0-5000)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        // Displays the MessageBox.
                        result = System.Windows.Forms.MessageBox.Show( message, caption, buttons );
                        TbAQsetpoint.Text = lastvalue;
                    }
                } catch ( System.Exception ) {
                    string message = "Only number (0-5000)";
                    string caption = "Only number (0-5000)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    // Displays the MessageBox.
                    result = System.Windows.Forms.MessageBox.Show( message, caption, buttons );
                    TbAQsetpoint.Text = lastvalue;
                }
            }
        }

        /// <summary>
        /// Leave passes the same arguments as the Return handler. The value is sent to register 155
        /// again on losing focus.
        /// </summary>
        private void Tb_Backlight_LCDIntensityHight_Leave ( object sender, System.EventArgs e ) {
            SetValueFromControl(
                Tb_Backlight_LCDIntensityHight, 155, "LSB", 0, 100, 1
                );
        }

        /// <summary>
        /// Saves the LCD low-intensity text on focus.
        /// </summary>
        private void Tb_Backlight_LCDIntensityLow_Enter ( object sender, System.EventArgs e ) {
            lastvalue = Tb_Backlight_LCDIntensityLow.Text;
        }

        /// <summary>
        /// The low intensity uses the same register 155 as the high intensity but passes "MSB"
        /// instead of "LSB", so the two fields are given different byte selectors of one register.
        /// </summary>
        private void Tb_Backlight_LCDIntensityLow_KeyDown ( object sender, System.Windows.Forms.KeyEventArgs e ) {
            if ( e.KeyCode == System.Windows.Forms.Keys.Return ) {
                SetValueFromControl(
                Tb_Backlight_LCDIntensityLow, 155, "MSB", 0, 100, 1
                );
            }
        }

        /// <summary>
        /// Leave counterpart with the same arguments: register 155, "MSB", 0 to 100, scale 1.
        /// </summary>
        private void Tb_Backlight_LCDIntensityLow_Leave ( object sender, System.EventArgs e ) {
            SetValueFromControl(
               Tb_Backlight_LCDIntensityLow, 155, "MSB", 0, 100, 1
               );
        }

        /// <summary>
        /// Saves the LCD afterglow text on focus.
        /// </summary>
        private void Tb_Backlight_LCDAfterglow_Enter ( object sender, System.EventArgs e ) {
            lastvalue = Tb_Backlight_LCDAfterglow.Text;
        }

        /// <summary>
        /// The LCD afterglow passes register 157 with "LSB" and the full byte range 0 to 255. The
        /// knob afterglow passes the same register with "MSB".
        /// </summary>
        private void Tb_Backlight_LCDAfterglow_KeyDown ( object sender, System.Windows.Forms.KeyEventArgs e ) {
            if ( e.KeyCode == System.Windows.Forms.Keys.Return ) {
                SetValueFromControl(
                Tb_Backlight_LCDAfterglow, 157, "LSB", 0, 255, 1
                );
            }
        }

        /// <summary>
        /// Leave counterpart of the LCD afterglow Return handler, with identical arguments.
        /// </summary>
        private void Tb_Backlight_LCDAfterglow_Leave ( object sender, System.EventArgs e ) {
            SetValueFromControl(
                Tb_Backlight_LCDAfterglow, 157, "LSB", 0, 255, 1
                );
        }

        /// <summary>
        /// Saves the knob high-intensity text on focus.
        /// </summary>
        private void Tb_Backlight_KNOBIntensityHight_Enter ( object sender, System.EventArgs e ) {
            lastvalue = Tb_Backlight_KNOBIntensityHight.Text;

        }

        /// <summary>
        /// The knob intensities pass register 156 with "LSB" for this field and "MSB" for the low
        /// field, each with range 0 to 100 and scale 1.
        /// </summary>
        private void Tb_Backlight_KNOBIntensityHight_KeyDown ( object sender, System.Windows.Forms.KeyEventArgs e ) {
            if ( e.KeyCode == System.Windows.Forms.Keys.Return ) {
                SetValueFromControl(
                Tb_Backlight_KNOBIntensityHight, 156, "LSB", 0, 100, 1
                );
            }
        }

        /// <summary>
        /// Leave counterpart with the same arguments: register 156, "LSB".
        /// </summary>
        private void Tb_Backlight_KNOBIntensityHight_Leave ( object sender, System.EventArgs e ) {
            SetValueFromControl(
                        Tb_Backlight_KNOBIntensityHight, 156, "LSB", 0, 100, 1
                        );
        }

        /// <summary>
        /// Saves the knob low-intensity text on focus.
        /// </summary>
        private void Tb_Backlight_KNOBIntensityLow_Enter ( object sender, System.EventArgs e ) {

            lastvalue = Tb_Backlight_KNOBIntensityLow.Text;
        }

        /// <summary>
        /// Passes register 156 with "MSB" and range 0 to 100.
        /// </summary>
        private void Tb_Backlight_KNOBIntensityLow_KeyDown ( object sender, System.Windows.Forms.KeyEventArgs e ) {
            if ( e.KeyCode == System.Windows.Forms.Keys.Return ) {
                SetValueFromControl(
                Tb_Backlight_KNOBIntensityLow, 156, "MSB", 0, 100, 1
                );
            }
        }

        /// <summary>
        /// Leave counterpart with the same arguments: register 156, "MSB".
        /// </summary>
        private void Tb_Backlight_KNOBIntensityLow_Leave ( object sender, System.EventArgs e ) {
            SetValueFromControl(
                       Tb_Backlight_KNOBIntensityLow, 156, "MSB", 0, 100, 1
                       );
        }

        /// <summary>
        /// Saves the knob afterglow text on focus.
        /// </summary>
        private void Tb_Backlight_KNOBAfterglow_Enter ( object sender, System.EventArgs e ) {
            lastvalue = Tb_Backlight_KNOBAfterglow.Text;

        }

        /// <summary>
        /// Passes register 157 with "MSB" and range 0 to 255, alongside the LCD afterglow's "LSB".
        /// </summary>
        private void Tb_Backlight_KNOBAfterglow_KeyDown ( object sender, System.Windows.Forms.KeyEventArgs e ) {
            if ( e.KeyCode == System.Windows.Forms.Keys.Return ) {
                SetValueFromControl(
                Tb_Backlight_KNOBAfterglow, 157, "MSB", 0, 255, 1
                );
            }
        }

        /// <summary>
        /// Leave counterpart with the same arguments: register 157, "MSB".
        /// </summary>
        private void Tb_Backlight_KNOBAfterglow_Leave ( object sender, System.EventArgs e ) {
            SetValueFromControl(
                        Tb_Backlight_KNOBAfterglow, 157, "MSB", 0, 255, 1
                        );
        }

        /// <summary>
        /// Saves the humidity-correction text on focus.
        /// </summary>
        private void TbrHsensorcorr_Enter ( object sender, System.EventArgs e ) {
            lastvalue = TbrHsensorcorr.Text;
        }

        /// <summary>
        /// This is the only call here with "WORD", a negative lower bound (-100 to 100) and a
        /// fractional scale of 0.01. It passes register 147.
        /// </summary>
        private void TbrHsensorcorr_KeyDown ( object sender, System.Windows.Forms.KeyEventArgs e ) {
            if ( e.KeyCode == System.Windows.Forms.Keys.Return ) {
                SetValueFromControl(
                TbrHsensorcorr, 147, "WORD", -100, 100, 0.01
                );
            }
        }

        /// <summary>
        /// Leave counterpart with the same arguments as the Return handler.
        /// </summary>
        private void TbrHsensorcorr_Leave ( object sender, System.EventArgs e ) {
            SetValueFromControl(
                        TbrHsensorcorr, 147, "WORD", -100, 100, 0.01
                        );
        }

        /// <summary>
        /// Showing humidity is bit 4 (0x10) of register 40. Checked sets the bit, unchecked clears
        /// it, and the other bits are left as they are.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_Humidity_CheckedChanged ( object sender, System.EventArgs e ) {
            if ( allowwrite == true ) {
                if ( Chb_ControllerSettings_ShowMode_Humidity.Checked == true ) {
                    SetMaskValue( 0x10, 0x10, 40 );
                } else { SetMaskValue( 0x10, 0, 40 ); }
            }
        }

        /// <summary>
        /// Register 153 holds the analog-output flags. The low byte belongs to AO1: 0x1 heating,
        /// 0x2 cooling, 0x4 DID heating, 0x8 DID cooling, 0x10 CO2 and 0x80 manual. Each checkbox
        /// sets or clears only its own bit, and only while allowwrite is true.
        /// </summary>
        private void CbAO1Heating_CheckedChanged ( object sender, System.EventArgs e ) {
            if ( allowwrite == true ) {
                if ( CbAO1Heating.Checked == true ) {
                    SetMaskValue( 0x1, 0x1, 153 );
                } else {
                    SetMaskValue( 0x1, 0, 153 );
                }
            }
        }

        /// <summary>
        /// AO1 cooling is bit 1 (0x2) of register 153.
        /// </summary>
        private void CbAO1Cooling_CheckedChanged ( object sender, System.EventArgs e ) {
            if ( allowwrite == true ) {
                if ( CbAO1Cooling.Checked == true ) {
                    SetMaskValue( 0x2, 0x2, 153 );
                } else {
                    SetMaskValue( 0x2, 0, 153 );
                }
            }
        }

        /// <summary>
        /// AO1 DID heating is bit 2 (0x4) of register 153.
        /// </summary>
        private void CbAO1DIDHeating_CheckedChanged ( object sender, System.EventArgs e ) {
            if ( allowwrite == true ) {
                if ( CbAO1DIDHeating.Checked == true ) {
                    SetMaskValue( 0x4, 0x4, 153 );
                } else {
                    SetMaskValue( 0x4, 0, 153 );
                }
            }
        }

        /// <summary>
        /// AO1 DID cooling is bit 3 (0x8) of register 153.
        /// </summary>
        private void CbAO1DIDCooling_CheckedChanged ( object sender, System.EventArgs e ) {
            if ( allowwrite == true ) {
                if ( CbAO1DIDCooling.Checked == true ) {
                    SetMaskValue( 0x8, 0x8, 153 );
                } else {
                    SetMaskValue( 0x8, 0, 153 );
                }
            }
        }

        /// <summary>
        /// AO1 CO2 is bit 4 (0x10) of register 153.
        /// </summary>
        private void CbAO1CO2_CheckedChanged ( object sender, System.EventArgs e ) {
            if ( allowwrite == true ) {
                if ( CbAO1CO2.Checked == true ) {
                    SetMaskValue( 0x10, 0x10, 153 );
                } else {
                    SetMaskValue( 0x10, 0, 153 );
                }
            }
        }

        /// <summary>
        /// AO1 manual is bit 7 (0x80). This handler writes no bits 5 or 6 of this byte.
        /// </summary>
        private void CbAO1Manual_CheckedChanged ( object sender, System.EventArgs e ) {
            if ( allowwrite == true ) {
                if ( CbAO1Manual.Checked == true ) {
                    SetMaskValue( 0x80, 0x80, 153 );
                } else {
                    SetMaskValue( 0x80, 0, 153 );
                }
            }
        }

        /// <summary>
        /// AO2 uses the high byte of register 153 with the same layout shifted by 8: 0x100 heating,
        /// 0x200 cooling, 0x400 and 0x800 DID heating and cooling, 0x1000 CO2 and 0x8000 manual.
        /// </summary>
        private void CbAO2Heating_CheckedChanged ( object sender, System.EventArgs e ) {
            if ( allowwrite == true ) {
                if ( CbAO2Heating.Checked == true ) {
                    SetMaskValue( 0x100, 0x100, 153 );
                } else {
                    SetMaskValue( 0x100, 0, 153 );
                }
            }
        }

        /// <summary>
        /// AO2 cooling is bit 9 (0x200) of register 153.
        /// </summary>
        private void CbAO2Cooling_CheckedChanged ( object sender, System.EventArgs e ) {
            if ( allowwrite == true ) {
                if ( CbAO2Cooling.Checked == true ) {
                    SetMaskValue( 0x200, 0x200, 153 );
                } else {
                    SetMaskValue( 0x200, 0, 153 );
                }
            }
        }

        /// <summary>
        /// AO2 DID heating is bit 10 (0x400) of register 153.
        /// </summary>
        private void CbAO2DIDHeating_CheckedChanged ( object sender, System.EventArgs e ) {
            if ( allowwrite == true ) {
                if ( CbAO2DIDHeating.Checked == true ) {
                    SetMaskValue( 0x400, 0x400, 153 );
                } else {
                    SetMaskValue( 0x400, 0, 153 );
                }
            }
        }

        /// <summary>
        /// AO2 DID cooling is bit 11 (0x800) of register 153.
        /// </summary>
        private void CbAO2DIDCooling_CheckedChanged ( object sender, System.EventArgs e ) {
            if ( allowwrite == true ) {
                if ( CbAO2DIDCooling.Checked == true ) {
                    SetMaskValue( 0x800, 0x800, 153 );
                } else {
                    SetMaskValue( 0x800, 0, 153 );
                }
            }
        }

        /// <summary>
        /// AO2 CO2 is bit 12 (0x1000) of register 153.
        /// </summary>
        private void CbAO2CO2_CheckedChanged ( object sender, System.EventArgs e ) {
            if ( allowwrite == true ) {
                if ( CbAO2CO2.Checked == true ) {
                    SetMaskValue( 0x1000, 0x1000, 153 );
                } else {
                    SetMaskValue( 0x1000, 0, 153 );
                }
            }
        }

        /// <summary>
        /// AO2 manual is bit 15 (0x8000), matching AO1's 0x80 shifted into the high byte.
        /// </summary>
        private void CbAO2Manual_CheckedChanged ( object sender, System.EventArgs e ) {
            if ( allowwrite == true ) {
                if ( CbAO2Manual.Checked == true ) {
                    SetMaskValue( 0x8000, 0x8000, 153 );
                } else {
                    SetMaskValue( 0x8000, 0, 153 );
                }
            }
        }

        /// <summary>
        /// AO3 uses the low byte of register 154 with the same bit layout as AO1. The high byte of
        /// 154 is written separately by the DID volume setpoint handlers below, and the masks keep
        /// the two apart.
        /// </summary>
        private void CbAO3Heating_CheckedChanged ( object sender, System.EventArgs e ) {
            if ( allowwrite == true ) {
                if ( CbAO3Heating.Checked == true ) {
                    SetMaskValue( 0x1, 0x1, 154 );
                } else {
                    SetMaskValue( 0x1, 0, 154 );
                }
            }
        }

        /// <summary>
        /// AO3 cooling is bit 1 (0x2) of register 154.
        /// </summary>
        private void CbAO3Cooling_CheckedChanged ( object sender, System.EventArgs e ) {
            if ( allowwrite == true ) {
                if ( CbAO3Cooling.Checked == true ) {
                    SetMaskValue( 0x2, 0x2, 154 );
                } else {
                    SetMaskValue( 0x2, 0, 154 );
                }
            }
        }

        /// <summary>
        /// AO3 DID heating is bit 2 (0x4) of register 154.
        /// </summary>
        private void CbAO3DIDHeating_CheckedChanged ( object sender, System.EventArgs e ) {
            if ( allowwrite == true ) {
                if ( CbAO3DIDHeating.Checked == true ) {
                    SetMaskValue( 0x4, 0x4, 154 );
                } else {
                    SetMaskValue( 0x4, 0, 154 );
                }
            }
        }

        /// <summary>
        /// AO3 DID cooling is bit 3 (0x8) of register 154.
        /// </summary>
        private void CbAO3DIDCooling_CheckedChanged ( object sender, System.EventArgs e ) {
            if ( allowwrite == true ) {
                if ( CbAO3DIDCooling.Checked == true ) {
                    SetMaskValue( 0x8, 0x8, 154 );
                } else {
                    SetMaskValue( 0x8, 0, 154 );
                }
            }
        }

        /// <summary>
        /// AO3 CO2 is bit 4 (0x10) of register 154.
        /// </summary>
        private void CbAO3CO2_CheckedChanged ( object sender, System.EventArgs e ) {
            if ( allowwrite == true ) {
                if ( CbAO3CO2.Checked == true ) {
                    SetMaskValue( 0x10, 0x10, 154 );
                } else {
                    SetMaskValue( 0x10, 0, 154 );
                }
            }
        }

        /// <summary>
        /// AO3 manual is bit 7 (0x80), the top bit of the low byte. Because of this, the setpoint
        /// written into the high byte never overlaps the flags.
        /// </summary>
        private void CbAO3Manual_CheckedChanged ( object sender, System.EventArgs e ) {
            if ( allowwrite == true ) {
                if ( CbAO3Manual.Checked == true ) {
                    SetMaskValue( 0x80, 0x80, 154 );
                } else {
                    SetMaskValue( 0x80, 0, 154 );
                }
            }
        }

        /// <summary>
        /// Saves the DID volume setpoint text on focus.
        /// </summary>
        private void Cb_Outputs_DIDVolumeSetpoint_Enter ( object sender, System.EventArgs e ) {
            lastvalue = Cb_Outputs_DIDVolumeSetpoint.Text;

        }

        /// <summary>
        /// Return handler for the DID volume setpoint. Like the manual VAV handler, it parses with
        /// the current culture, accepts above -0.1 up to 100, does not check allowwrite, and writes
        /// into a high byte.
        /// </summary>
        private void Cb_Outputs_DIDVolumeSetpoint_KeyDown ( object sender, System.Windows.Forms.KeyEventArgs e ) {
            try {
                if ( e.KeyCode == System.Windows.Forms.Keys.Return ) {

                    if ( ( System.Convert.ToDouble( Cb_Outputs_DIDVolumeSetpoint.Text ) <= 100 ) & ( System.Convert.ToDouble( Cb_Outputs_DIDVolumeSetpoint.Text ) > -0.1 ) ) {
                        System.Threading.Monitor.Enter( this );

                        // The value is rounded and shifted into the high byte. For example, 40
                        // becomes 0x2800, which leaves the AO3 flag bits in the low byte at zero.
                        ushort registerValue = (ushort)( System.Convert.ToInt64( System.Convert.ToDouble( Cb_Outputs_DIDVolumeSetpoint.Text ) ) << 8 );
                        // Mask 0xFF00 on register 154 changes only the setpoint byte and keeps the
                        // AO3 flags intact.
                        SetMaskValue( 0xFF00, registerValue, 154 );
                        lastvalue = Cb_Outputs_DIDVolumeSetpoint.Text;
                        System.Threading.Monitor.Exit( this );
                    } else {
                        string message = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        // Displays the MessageBox.
                        result = System.Windows.Forms.MessageBox.Show( message, caption, buttons );

                        // Out-of-range input puts the saved text back.
                        Cb_Outputs_DIDVolumeSetpoint.Text = lastvalue;
                    }
                }
            } catch ( System.Exception ) {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = System.Windows.Forms.MessageBox.Show( message, caption, buttons );

                // A parse failure also puts the saved text back after the message.
                Cb_Outputs_DIDVolumeSetpoint.Text = lastvalue;
            }

        }

        /// <summary>
        /// Leave counterpart of the DID setpoint Return handler, with the same parse, range and
        /// write to the high byte of register 154.
        /// </summary>
        private void Cb_Outputs_DIDVolumeSetpoint_Leave ( object sender, System.EventArgs e ) {
            try {
                if ( ( System.Convert.ToDouble( Cb_Outputs_DIDVolumeSetpoint.Text ) <= 100 ) & ( System.Convert.ToDouble( Cb_Outputs_DIDVolumeSetpoint.Text ) > -0.1 ) ) {
                    System.Threading.Monitor.Enter( this );

                    // The same conversion as on Return. For example, 99.5 rounds to 100 (the even
                    // neighbour) and becomes 0x6400.
                    ushort registerValue = (ushort)( System.Convert.ToInt64( System.Convert.ToDouble( Cb_Outputs_DIDVolumeSetpoint.Text ) ) << 8 );
                    SetMaskValue( 0xFF00, registerValue, 154 );
                    lastvalue = Cb_Outputs_DIDVolumeSetpoint.Text;
                    System.Threading.Monitor.Exit( this );
                } else {
                    string message = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    // Displays the MessageBox.
                    result = System.Windows.Forms.MessageBox.Show( message, caption, buttons );

                    Cb_Outputs_DIDVolumeSetpoint.Text = lastvalue;
                }
            } catch ( System.Exception ) {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = System.Windows.Forms.MessageBox.Show( message, caption, buttons );

                Cb_Outputs_DIDVolumeSetpoint.Text = lastvalue;
            }

        }

        /// <summary>
        /// Saves the time-delay text on focus.
        /// </summary>
        private void TbTimedelayswitch_Enter ( object sender, System.EventArgs e ) {
            lastvalue = TbTimedelayswitch.Text;

        }

        /// <summary>
        /// Return handler for the switch time delay. The value goes into the high byte of register
        /// 42, under the same pattern and without the allowwrite check.
        /// </summary>
        private void TbTimedelayswitch_KeyDown ( object sender, System.Windows.Forms.KeyEventArgs e ) {
            try {
                if ( e.KeyCode == System.Windows.Forms.Keys.Return ) {

                    // Unlike the percentage fields, the lower bound here is exactly 0, with >=, so
                    // any negative number is rejected. The upper bound 255 is the largest value
                    // one byte can hold.
                    if ( ( System.Convert.ToDouble( TbTimedelayswitch.Text ) <= 255 ) & ( System.Convert.ToDouble( TbTimedelayswitch.Text ) >= 0 ) ) {
                        System.Threading.Monitor.Enter( this );

                        // The value is rounded, then shifted. 255 becomes 0xFF00. A value such as
                        // 254.6 passes the check and rounds to 255, so the byte still fits.
                        ushort registerValue = (ushort)( System.Convert.ToInt64( System.Convert.ToDouble( TbTimedelayswitch.Text ) ) << 8 );
                        // Only the high byte of register 42 changes under mask 0xFF00.
                        SetMaskValue( 0xFF00, registerValue, 42 );
                        lastvalue = TbTimedelayswitch.Text;

                        System.Threading.Monitor.Exit( this );
                    } else {
                        string message = "Only number (0 -> 255)";
                        string caption = "Only number (0 -> 255)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        // Displays the MessageBox.
                        result = System.Windows.Forms.MessageBox.Show( message, caption, buttons );

                        // Rejected input restores the text saved on Enter.
                        TbTimedelayswitch.Text = lastvalue;
                    }
                }
            } catch ( System.Exception ) {
                // Text that is not a number goes here and gets the same range message.
                string message = "Only number (0 -> 255)";
                string caption = "Only number (0 -> 255)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                // Displays the MessageBox.
                result = System.Windows.Forms.MessageBox.Show( message, caption, buttons );

                TbTimedelayswitch.Text = lastvalue;
            }
        }
    }
}
