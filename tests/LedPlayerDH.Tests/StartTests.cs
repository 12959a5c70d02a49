/*
 * Checks that the main window's status bar shows the default screen size and device on a clean
 * start, and the values saved in the registry when restarted without clearing.
 */
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

public class StartTests
{
    [Fact]
    public void StartShowsSavedScreenSizeAndDevice()
    {
        Ui.Run(() =>
        {
            // Start() deletes the saved settings first, so this label shows what the window falls
            // back to with nothing stored.
            Assert.Equal("512×64   LORDELIX-E1", Ui.Get<ToolStripStatusLabel>(Ui.Start(), "StateScreenSizeInfo").Text);
            using (var key = Registry.LocalMachine.CreateSubKey("Software\\WELTANIX"))
            {
                key.SetValue("ScreenWidth", "256");
                key.SetValue("ScreenHeight", "32");
                key.SetValue("DeviceType", "1");
            }
            // Passing false keeps the key just written, so the new form reads width 256, height 32
            // and device type 1 from it.
            var form = Ui.Start(false);
            Assert.Equal("256×32   LORDELIX-T2", Ui.Get<ToolStripStatusLabel>(form, "StateScreenSizeInfo").Text);
            Assert.Equal("LedPlayerDH编辑系统 V2.09d", form.Text);
        });
    }
}
