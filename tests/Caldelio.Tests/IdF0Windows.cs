using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace Caldelio.Tests
{
    /// <summary>
    /// The module windows of type ids F001 to F013, each opened from the channel window against
    /// the device stand-in.
    /// </summary>
    [Collection("ui")]
    public class IdF0Windows
    {
        [Fact]
        public void Form_id_F001_fw_0105_ShowsInputsAndSwitchesRelay()
        {
            using (ModuleWindow w = new ModuleWindow("5:F001:0105", "5:4=0x1234", "5:8=1", "5:1102=2"))
            {
                w.Read();
                Assert.Equal("1234", w.Get<Label>("LbAOvalueHexa1").Text);
                Assert.Equal(Color.LightGreen, w.Get<Button>("BtRelay1").BackColor);
                w.Call("BtRelay2_Click", w.Form, EventArgs.Empty);
                Assert.True(w.Device.Logged("write 7..7 = 0x0002"));
            }
        }
    }
}
