using System;
using System.Threading;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class FormUI09x_fw_0204 : Form
    {
        public string lastvalue;

        private TextBox Tb_Temperature_SetHeatingCurve;
        private TextBox Tb_Temperature_SetDHWTemp;
        private TextBox Tb_Humidity_CorrRH;
        private TextBox Tb_Humidity_MinRH;
        private TextBox Tb_Humidity_MaxRH;
        private Label label29;
        private Label label28;
        private Label label27;
        private Label label23;
        private Label label22;
        private System.Windows.Forms.ComboBox Cb_Temperature_OperationMode;
        private Label label37;
        private Label label36;
        private Label label45;
        private Label label44;
        private System.Windows.Forms.TextBox Tb_Temperature_SetDHWTemp_Min;
        private System.Windows.Forms.TextBox Tb_Temperature_SetDHWTemp_Max;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.TextBox Tb_Temperature_SetOutsideTemp_Max;
        private System.Windows.Forms.TextBox Tb_Temperature_SetOutsideTemp_Min;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.TextBox Tb_Humidity_SetRH;

        private void Tb_Temperature_SetOutsideTemp_Min_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if ((Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) <= -200))
                    {
                        Monitor.Enter(this);
                        Int64 value = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) * 100));
                        SetValue(value, minoutsidetemp);
                        lastvalue = Tb_Temperature_SetOutsideTemp_Min.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_SetOutsideTemp_Min.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetOutsideTemp_Min.Text = lastvalue;
            }
        }



        private void Tb_Temperature_SetOutsideTemp_Min_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) <= -200))
                {
                    Monitor.Enter(this);
                    Int64 value = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) * 100));
                    SetValue(value, minoutsidetemp);
                    lastvalue = Tb_Temperature_SetOutsideTemp_Min.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetOutsideTemp_Min.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetOutsideTemp_Min.Text = lastvalue;
            }
        }

        private void Tb_Temperature_SetOutsideTemp_Max_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetOutsideTemp_Max.Text;
        }

        private void Tb_Temperature_SetOutsideTemp_Max_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if ((Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) <= -200))
                    {
                        Monitor.Enter(this);
                        try
                        {
                        Int64 value = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) * 100));
                        SetValue(value, maxoutsidetemp);
                        lastvalue = Tb_Temperature_SetOutsideTemp_Max.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_SetOutsideTemp_Max.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetOutsideTemp_Max.Text = lastvalue;
            }
        }

        private void Tb_Temperature_SetOutsideTemp_Max_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) <= -200))
                {
                    Monitor.Enter(this);
                    try
                    {
                    Int64 value = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) * 100));
                    SetValue(value, maxoutsidetemp);
                    lastvalue = Tb_Temperature_SetOutsideTemp_Max.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetOutsideTemp_Max.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetOutsideTemp_Max.Text = lastvalue;
            }
        }

        private void Tb_Temperature_SetDHWTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDHWTemp.Text;
        }


        private void Tb_Temperature_SetDHWTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if ((Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) <= -200))
                    {
                        Monitor.Enter(this);
                        Int64 value = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) * 100));
                        SetValue(value, setdhwtemp);
                        lastvalue = Tb_Temperature_SetDHWTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_SetDHWTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDHWTemp.Text = lastvalue;
            }
        }

        private void Tb_Temperature_SetDHWTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) <= -200))
                {
                    Monitor.Enter(this);
                    Int64 value = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) * 100));
                    SetValue(value, setdhwtemp);
                    lastvalue = Tb_Temperature_SetDHWTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetDHWTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDHWTemp.Text = lastvalue;
            }
        }
        private void Tb_Temperature_SetDHWTemp_Min_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDHWTemp_Min.Text;
        }

        private void Tb_Temperature_SetDHWTemp_Min_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if ((Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) <= -200))
                    {
                        Monitor.Enter(this);
                        Int64 value = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) * 100));
                        SetValue(value, mindhwtemp);
                        lastvalue = Tb_Temperature_SetDHWTemp_Min.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_SetDHWTemp_Min.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDHWTemp_Min.Text = lastvalue;
            }
        }

        private void Tb_Temperature_SetDHWTemp_Min_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) <= -200))
                {
                    Monitor.Enter(this);
                    Int64 value = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) * 100));
                    SetValue(value, mindhwtemp);
                    lastvalue = Tb_Temperature_SetDHWTemp_Min.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetDHWTemp_Min.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDHWTemp_Min.Text = lastvalue;
            }
        }

        private void Tb_Temperature_SetDHWTemp_Max_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDHWTemp_Max.Text;
        }

        private void Tb_Temperature_SetDHWTemp_Max_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if ((Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) <= -200))
                    {
                        Monitor.Enter(this);
                        Int64 value = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) * 100));
                        SetValue(value, maxdhwtemp);
                        lastvalue = Tb_Temperature_SetDHWTemp_Max.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_SetDHWTemp_Max.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDHWTemp_Max.Text = lastvalue;
            }
        }

        private void Tb_Temperature_SetDHWTemp_Max_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) <= -200))
                {
                    Monitor.Enter(this);
                    Int64 value = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) * 100));
                    SetValue(value, maxdhwtemp);
                    lastvalue = Tb_Temperature_SetDHWTemp_Max.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetDHWTemp_Max.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDHWTemp_Max.Text = lastvalue;
            }
        }

        private void Tb_Temperature_SetHeatingCurve_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetHeatingCurve.Text;
        }

        private void Tb_Temperature_SetHeatingCurve_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (((Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) <= 4.00) ^ (Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) < 1.0)) && (Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) % 1 == 0))
                    {
                        Monitor.Enter(this);
                        Int64 value = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text)));
                        SetValue(value, setheatingcurve);
                        lastvalue = Tb_Temperature_SetHeatingCurve.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (1 -> 4)";
                        string caption = "Only number (1 -> 4)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_SetHeatingCurve.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (1 -> 4)";
                string caption = "Only number (1 -> 4)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetHeatingCurve.Text = lastvalue;
            }
        }

        private void Tb_Temperature_SetHeatingCurve_Leave(object sender, EventArgs e)
        {
            try
            {
                if (((Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) <= 4.00) ^ (Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) < 1.0)) && (Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) % 1 == 0))
                {
                    Monitor.Enter(this);
                    Int64 value = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text)));
                    SetValue(value, setheatingcurve);
                    lastvalue = Tb_Temperature_SetHeatingCurve.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (1 -> 4)";
                    string caption = "Only number (1 -> 4)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetHeatingCurve.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (1 -> 4)";
                string caption = "Only number (1 -> 4)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetHeatingCurve.Text = lastvalue;
            }
        }
        private void Cb_Temperature_OperationMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Cb_Temperature_OperationMode.Text == "°F")
            {
                label22.Text = "°F";
                label23.Text = "°F";
                label27.Text = "°F";
                label36.Text = "°F";
                label37.Text = "°F";
                label47.Text = "°F";
                label51.Text = "°F";
                label28.Text = "°F";
                label40.Text = "°F";
                label41.Text = "°F";
                label29.Text = "°F";
                label44.Text = "°F";
                label45.Text = "°F";

            }
            if (Cb_Temperature_OperationMode.Text == "°C")
            {
                label22.Text = "°C";
                label23.Text = "°C";
                label27.Text = "°C";
                label36.Text = "°C";
                label37.Text = "°C";
                label47.Text = "°C";
                label51.Text = "°C";
                label28.Text = "°C";
                label40.Text = "°C";
                label41.Text = "°C";
                label29.Text = "°C";
                label44.Text = "°C";
                label45.Text = "°C";
            }

        }


        private void Tb_Humidity_SetRH_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Humidity_SetRH.Text;
        }


        private void Tb_Humidity_SetRH_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if ((Convert.ToDouble(Tb_Humidity_SetRH.Text) <= 100.00) ^ (Convert.ToDouble(Tb_Humidity_SetRH.Text) <= -0.01))
                    {
                        Monitor.Enter(this);
                        Int64 value = Convert.ToInt64((Convert.ToDouble(Tb_Humidity_SetRH.Text) * 100));
                        SetValue(value, setrh);
                        lastvalue = Tb_Humidity_SetRH.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Humidity_SetRH.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Humidity_SetRH.Text = lastvalue;
            }
        }

        private void Tb_Humidity_SetRH_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Humidity_SetRH.Text) <= 100.00) ^ (Convert.ToDouble(Tb_Humidity_SetRH.Text) <= -0.01))
                {
                    Monitor.Enter(this);
                    Int64 value = Convert.ToInt64((Convert.ToDouble(Tb_Humidity_SetRH.Text) * 100));
                    SetValue(value, setrh);
                    lastvalue = Tb_Humidity_SetRH.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Humidity_SetRH.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Humidity_SetRH.Text = lastvalue;
            }
        }

        private void Tb_Humidity_MinRH_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Humidity_MinRH.Text;
        }


        private void Tb_Humidity_MinRH_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if ((Convert.ToDouble(Tb_Humidity_MinRH.Text) <= 100.00) ^ (Convert.ToDouble(Tb_Humidity_MinRH.Text) <= -0.01))
                    {
                        Monitor.Enter(this);
                        Int64 value = Convert.ToInt64((Convert.ToDouble(Tb_Humidity_MinRH.Text) * 100));
                        SetValue(value, minrh);
                        lastvalue = Tb_Humidity_MinRH.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Humidity_MinRH.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Humidity_MinRH.Text = lastvalue;
            }
        }

        private void Tb_Humidity_MinRH_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Humidity_MinRH.Text) <= 100.00) ^ (Convert.ToDouble(Tb_Humidity_MinRH.Text) <= -0.01))
                {
                    Monitor.Enter(this);
                    Int64 value = Convert.ToInt64((Convert.ToDouble(Tb_Humidity_MinRH.Text) * 100));
                    SetValue(value, minrh);
                    lastvalue = Tb_Humidity_MinRH.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Humidity_MinRH.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Humidity_MinRH.Text = lastvalue;
            }
        }

        private void Tb_Humidity_MaxRH_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Humidity_MaxRH.Text;
        }

        private void Tb_Humidity_MaxRH_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if ((Convert.ToDouble(Tb_Humidity_MaxRH.Text) <= 100.00) ^ (Convert.ToDouble(Tb_Humidity_MaxRH.Text) <= -0.01))
                    {
                        Monitor.Enter(this);
                        Int64 value = Convert.ToInt64((Convert.ToDouble(Tb_Humidity_MaxRH.Text) * 100));
                        SetValue(value, maxrh);
                        lastvalue = Tb_Humidity_MaxRH.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Humidity_MaxRH.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Humidity_MaxRH.Text = lastvalue;
            }
        }

        private void Tb_Humidity_MaxRH_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Humidity_MaxRH.Text) <= 100.00) ^ (Convert.ToDouble(Tb_Humidity_MaxRH.Text) <= -0.01))
                {
                    Monitor.Enter(this);
                    Int64 value = Convert.ToInt64((Convert.ToDouble(Tb_Humidity_MaxRH.Text) * 100));
                    SetValue(value, maxrh);
                    lastvalue = Tb_Humidity_MaxRH.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Humidity_MaxRH.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Humidity_MaxRH.Text = lastvalue;
            }
        }

        private void Tb_Humidity_CorrRH_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Humidity_CorrRH.Text;
        }
    }
}
