/*
 * Loads two device registers into the presence-mode radio buttons of the set-modes page. The first
 * register decides which buttons, and the pictures beside them, can be used; the second decides
 * which buttons are selected. Each load takes the same three steps: register the block, update the
 * status item through the driver, then read index 0 of m100Variables. The second load replaces the
 * first, so the availability bits must be used before register 22 is requested. Comfort,
 * precomfort and economy each set two buttons, while auto and party set one.
 */
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using System.Xml.Serialization;
using ESG.RcWare.SCADA.Runtime;
using System.Resources;


//****************************** SET MODES ***********************************************

namespace Caldelio
{
    public partial class FormUC102BL_fw_0200 : Form
    {
        /// <summary>
        /// Bits of register 45 enable the mode controls and bits of register 22 check them. 0x01 is
        /// comfort/day, 0x02 precomfort/night, 0x04 economy/depression, 0x08 auto and 0x10 party.
        /// Each bit drives a heating/cooling pair of radio buttons plus their pictures. This is the
        /// same register and bit map that allowedmodes uses.
        /// </summary>
        private void setmodes()
        {
            CreateAndRegisterVariables100(45, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attr;
            long bits;

            // Example: raw 0x0009 enables the day/comfort and auto buttons with their pictures,
            // and disables the night, depression and party groups.
            bits = (((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Raw, out attr));

            if ((bits & 0x0001) > 0)
            {
                // The number of pictures tied to each bit varies: five here, four for 0x02, two
                // for 0x04, one for 0x08 and three for 0x10. When adding a control, put it in both
                // the true and false branches so that it follows the bit either way.
                Rb_PresenceMode_SET_Day.Enabled = true;
                pictureBox29.Enabled = true;
                pictureBox28.Enabled = true;
                pictureBox30.Enabled = true;
                Rb_PresenceMode_SET_Comfort.Enabled = true;
                pictureBox4.Enabled = true;
                pictureBox1.Enabled = true;
            }
            else
            {
                // Disabling changes only Enabled and never Checked, so the register 22 step below
                // can still select a button that is greyed out here.
                Rb_PresenceMode_SET_Day.Enabled = false;
                pictureBox29.Enabled = false;
                pictureBox28.Enabled = false;
                pictureBox30.Enabled = false;
                Rb_PresenceMode_SET_Comfort.Enabled = false;
                pictureBox4.Enabled = false;
                pictureBox1.Enabled = false;
            }

            if ((bits & 0x0002) > 0)
            {
                Rb_PresenceMode_SET_Night.Enabled = true;
                pictureBox27.Enabled = true;
                pictureBox26.Enabled = true;
                pictureBox20.Enabled = true;
                Rb_PresenceMode_SET_Precomfort.Enabled = true;
                pictureBox3.Enabled = true;
            }
            else
            {
                Rb_PresenceMode_SET_Night.Enabled = false;
                pictureBox27.Enabled = false;
                pictureBox26.Enabled = false;
                pictureBox20.Enabled = false;
                Rb_PresenceMode_SET_Precomfort.Enabled = false;
                pictureBox3.Enabled = false;
            }

            if ((bits & 0x0004) > 0)
            {
                Rb_PresenceMode_SET_Depression.Enabled = true;
                pictureBox9.Enabled = true;
                Rb_PresenceMode_SET_Economy.Enabled = true;
                pictureBox2.Enabled = true;
            }
            else
            {
                Rb_PresenceMode_SET_Depression.Enabled = false;
                pictureBox9.Enabled = false;
                Rb_PresenceMode_SET_Economy.Enabled = false;
                pictureBox2.Enabled = false;
            }

            if ((bits & 0x0008) > 0)
            {
                Rb_PresenceMode_SET_Auto.Enabled = true;
                pictureBox8.Enabled = true;
            }
            else
            {
                Rb_PresenceMode_SET_Auto.Enabled = false;
                pictureBox8.Enabled = false;
            }

            if ((bits & 0x0010) > 0)
            {
                Rb_PresenceMode_SET_Party.Enabled = true;
                pictureBox7.Enabled = true;
                pictureBox6.Enabled = true;
                pictureBox5.Enabled = true;
            }
            else
            {
                Rb_PresenceMode_SET_Party.Enabled = false;
                pictureBox7.Enabled = false;
                pictureBox6.Enabled = false;
                pictureBox5.Enabled = false;
            }


            // Setting Checked on a WinForms radio button unchecks its siblings in the same
            // container and raises CheckedChanged. So if several bits are set, the last one set
            // wins within a group.
            CreateAndRegisterVariables100(22, 1);
            mDriver.UpdateItem(mStatusItem);

            // bits is reused for the selection value. Selections are not checked against the
            // availability bits read from register 45.
            bits = (((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Raw, out attr));

            // A clear bit writes Checked = false, which selects no other button, so a raw value of
            // 0 leaves every mode button unchecked.
            if ((bits & 0x0001) > 0)
            { Rb_PresenceMode_SET_Comfort.Checked = true; Rb_PresenceMode_SET_Day.Checked = true; }
            else { Rb_PresenceMode_SET_Comfort.Checked = false; Rb_PresenceMode_SET_Day.Checked = false; }

            if ((bits & 0x0002) > 0)
            { Rb_PresenceMode_SET_Precomfort.Checked = true; Rb_PresenceMode_SET_Night.Checked = true; }
            else { Rb_PresenceMode_SET_Precomfort.Checked = false; Rb_PresenceMode_SET_Night.Checked = false; }

            if ((bits & 0x0004) > 0)
            { Rb_PresenceMode_SET_Economy.Checked = true; Rb_PresenceMode_SET_Depression.Checked = true; }
            else { Rb_PresenceMode_SET_Economy.Checked = false; Rb_PresenceMode_SET_Depression.Checked = false; }

            // Auto and party each have only one radio button, so their bits change a single
            // control.
            if ((bits & 0x0008) > 0)
            { Rb_PresenceMode_SET_Auto.Checked = true; }
            else { Rb_PresenceMode_SET_Auto.Checked = false; }

            if ((bits & 0x0010) > 0)
            { Rb_PresenceMode_SET_Party.Checked = true; }
            else { Rb_PresenceMode_SET_Party.Checked = false; }
        }
    }
}
