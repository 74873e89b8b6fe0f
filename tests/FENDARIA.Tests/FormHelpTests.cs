/*
 * Checks that the help window shows the register table, with Chinese headers under the zh-CN
 * culture that Ui.Run sets, and the version label.
 */
using System.Windows.Forms;
using Xunit;

namespace FENDARIA.Tests
{
    public class FormHelpTests
    {
        [Fact]
        public void HelpListsTheRegisterTable()
        {
            Ui.Run(() =>
            {
                using (var help = new FormHelp())
                {
                    help.Show();
                    var table = Ui.Find<DataGridView>(help, "dataGridView1");
                    Assert.Equal(4, table.Columns.Count);
                    // Twelve register rows, the first marked with an asterisk before its address.
                    Assert.Equal(12, table.Rows.Count);
                    Assert.Equal("*0x01", table.Rows[0].Cells[0].Value);
                    Assert.Equal("寄存器地址", table.Columns[0].HeaderText);
                    Assert.Equal("V2.0", Ui.Find<Label>(help, "VersionValue").Text);
                }
            });
        }
    }
}
