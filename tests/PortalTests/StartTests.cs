using System.Windows.Forms;
using PortalDemo;
using Xunit;

namespace PortalTests
{
    public class StartTests
    {
        // The tool starts with its config loaded, in English and disconnected; then in Chinese.
        [Fact]
        public void MainWindowOpensDisconnectedInEnglishAndSwitchesToChinese()
        {
            Device.Start();
            FormMain f = Ui.Open(new FormMain());
            try
            {
                ToolStripButton conn = Ui.Get<ToolStripButton>(f, "tBtnConn");
                Assert.Equal("Connect", conn.Text);
                Assert.True(conn.Enabled);
                Assert.False(Ui.Get<ToolStripButton>(f, "tBtnDisconn").Enabled);
                Assert.False(Ui.Get<ToolStripButton>(f, "tBtnScan").Enabled);
                Assert.False(Ui.Get<ToolStripMenuItem>(f, "MI_Gate").Enabled);
                Assert.NotNull(Common.Gate);
                Ui.Get<ToolStripMenuItem>(f, "MI_Chinese").PerformClick();
                Assert.Equal("连接", conn.Text);
                // The resource lookup changes along with the button, so the language switch
                // updates the resource manager that every form reads, not just this window's
                // labels.
                Assert.Equal("连接", ResourceManagerProvider.ResourceManager.GetString("tBtnConn"));
                Ui.Get<ToolStripMenuItem>(f, "MI_English").PerformClick();
                Assert.Equal("Connect", conn.Text);
            }
            finally
            {
                f.Hide();
            }
        }
    }
}
