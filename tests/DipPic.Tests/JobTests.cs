using System.Collections;
using System.Linq;
using Xunit;

namespace DipPic.Tests
{
    /// <summary>
    /// 画面の仕事ごとのテスト（PLC のスタンドインと通信する）
    /// </summary>
    public class JobTests
    {
        [Fact]
        public void StartWithoutPlcListsNoPortInCloseState()
        {
            using (var window = new Window())
            {
                var form = window.Form;
                Assert.Empty(form.ComboBox1.Items);
                Assert.True(form.Button1.Enabled);
                Assert.False(form.Button2.Enabled);
                Assert.False(form.GroupBox1.Enabled);
            }
        }

        [Fact]
        public void SentCommandShowsReplyAndPrompt()
        {
            using (new PlcStandIn())
            using (var window = new Window())
            {
                var form = window.Form;
                Assert.Equal(PlcStandIn.Link, form.ComboBox1.Text);
                form.Button1.PerformClick();
                window.Enter("X00?");
                Assert.Contains(" X00:0", form.RichTextBox1.Text);
                Assert.EndsWith(">", form.RichTextBox1.Text);
            }
        }
    }
}
