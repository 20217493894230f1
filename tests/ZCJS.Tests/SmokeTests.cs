using System.Windows.Forms;
using Xunit;

public class SmokeTests
{
    [Fact]
    public void Opens()
    {
        using (var form = new ZCJS.frmBridge())
        {
            form.Show();
            Application.DoEvents();
            Assert.Equal("2500", form.Controls.Find("txtStakeTop", true)[0].Text);
        }
    }
}
