/*
 * Checks that the type 0334 windows for firmware 0x00D0 and 0x00D1 (208 and 209) scale
 * temperatures by 100 both ways. Register 21 holding 2150 shows as 21.50°C, and a temperature step
 * of 0.5 is written to register 38 as 50, 0x0032. A step of 3 is above the 2.55 limit and only
 * brings up the range message.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace Caldelio.Tests
{
    /// <summary>
    /// The module windows of type id 0334 with firmware 208 and 209, each opened from the channel
    /// window against the device stand-in.
    /// </summary>
    [Collection("ui")]
    public class Id0334Windows
    {
        [Fact]
        public void Form_id_0334_fw_0208_ShowsTemperatureAndWritesTemperatureStep()
        {
            using (ModuleWindow w = new ModuleWindow("5:0334:00D0", "5:21=2150"))
            {
                w.Read();
                Assert.Equal("21.50°C", w.Get<TextBox>("textBox23").Text);
                w.Get<TextBox>("Tb_ControllerSettings_TemperatureStep").Text = "0.5";
                w.Raise("Tb_ControllerSettings_TemperatureStep", "KeyDown", new KeyEventArgs(Keys.Enter));
                Assert.True(w.Device.Logged("write 38..38 = 0x0032"));
                w.Get<TextBox>("Tb_ControllerSettings_TemperatureStep").Text = "3";
                w.Raise("Tb_ControllerSettings_TemperatureStep", "KeyDown", new KeyEventArgs(Keys.Enter));
                Assert.Contains("Temperature step: Only number (0 -> 2,55)", w.Boxes.Texts);
            }
        }

        [Fact]
        public void Form_id_0334_fw_0209_ShowsTemperatureAndWritesTemperatureStep()
        {
            using (ModuleWindow w = new ModuleWindow("5:0334:00D1", "5:21=2150"))
            {
                w.Read();
                Assert.Equal("21.50°C", w.Get<TextBox>("textBox23").Text);
                w.Get<TextBox>("Tb_ControllerSettings_TemperatureStep").Text = "0.5";
                w.Raise("Tb_ControllerSettings_TemperatureStep", "KeyDown", new KeyEventArgs(Keys.Enter));
                Assert.True(w.Device.Logged("write 38..38 = 0x0032"));
                w.Get<TextBox>("Tb_ControllerSettings_TemperatureStep").Text = "3";
                w.Raise("Tb_ControllerSettings_TemperatureStep", "KeyDown", new KeyEventArgs(Keys.Enter));
                Assert.Contains("Temperature step: Only number (0 -> 2,55)", w.Boxes.Texts);
                // A negative maximum external temperature in the range is written.
                w.Get<TextBox>("Tb_Temperature_MaxExternalTemp").Text = "-5";
                // -5 is -500 hundredths, written as the 16-bit value 65536 - 500 = 65036, 0xFE0C.
                w.Raise("Tb_Temperature_MaxExternalTemp", "KeyDown", new KeyEventArgs(Keys.Return));
                Assert.True(w.Device.Logged("write 30..30 = 0xFE0C"));
            }
        }
    }
}
