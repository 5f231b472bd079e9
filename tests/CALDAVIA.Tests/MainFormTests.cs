using Xunit;

namespace CALDAVIA.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void MainWindowInitialisesEveryView()
        {
            using (MainForm form = new MainForm())
            {
                Assert.Equal("Curr", form.currBord.Get_DataTable().TableName);
                Assert.Equal("Chrt", form.currChrt.Get_DataTable().TableName);
                Assert.Equal("Sett", form.settBord.Get_DataTable().TableName);
                Assert.Equal("Hrec", form.hrecTabl.Get_DataTable().TableName);
                Assert.Equal("Frec", form.frecTabl.Get_DataTable().TableName);
                Assert.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString(), form.ApplPathName());
            }
        }
    }
}
