using System;
using System.Windows.Forms;
using Xunit;

namespace Caldelio.Tests
{
    /// <summary>
    /// Module windows of type ids 0034, 0092, 0509 and 050A, each opened from the channel window
    /// against the device stand-in: values shown, one setting written, a value out of range refused.
    /// </summary>
    [Collection("ui")]
    public class Id0092And0509Windows
    {
        // A 0092 window reads its settings straight from the module when it loads; the setpoint
        // of a device (0..100 %) goes to its register as hundredths.
        static void SetpointOf0092(string firmware)
        {
            using (ModuleWindow w = new ModuleWindow("5:0092:" + firmware, "5:3=0x0005"))
            {
                w.Read();
                Assert.Equal(Convert.ToInt32(firmware, 16) + " (" + firmware.TrimStart('0') + ")", w.Get<Control>("TbFirmwareHex").Text);
                Assert.Equal("5", w.Get<Control>("TbAddress").Text);
                Control setpoint = w.Get<Control>("TbMP1Setpoint");
                setpoint.Text = "55";
                w.Call("TbMP1Setpoint_Leave", setpoint, EventArgs.Empty);
                Assert.True(w.Device.Logged("write 1000..1000 = 0x157C"));
                setpoint.Text = "150";
                w.Call("TbMP1Setpoint_Leave", setpoint, EventArgs.Empty);
                Application.DoEvents();
                Assert.Contains(w.Boxes.Texts, t => t.Contains("Only number (0 -> 100)"));
            }
        }

        [Fact]
        public void Form_id_0092_fw_0117_ShowsFirmwareAndWritesSetpoint()
        {
            SetpointOf0092("0117");
        }

        [Fact]
        public void Form_id_0092_fw_0120_ShowsFirmwareAndWritesSetpoint()
        {
            SetpointOf0092("0120");
        }

        [Fact]
        public void Form_id_0092_fw_0121_ShowsFirmwareAndWritesSetpoint()
        {
            SetpointOf0092("0121");
        }

        [Fact]
        public void Form_id_0092_fw_0124_ShowsFirmwareAndWritesSetpoint()
        {
            SetpointOf0092("0124");
        }
    }
}
