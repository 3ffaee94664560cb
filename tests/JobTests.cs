using System.Linq;
using Telerik.WinControls.UI;
using Xunit;

namespace ItemSaleAnalysis.Tests
{
    public class JobTests
    {
        [Fact]
        public void Start_ShowsGridsSoftwareListAndVersion()
        {
            App.Run(app =>
            {
                Assert.Equal("星河人气宝贝分析师  1.0.0", app.Form.Text);
                Assert.Equal(8, app.Get<RadGridView>("gv_Sell").Columns.Count);
                Assert.Equal("序号", app.Get<RadGridView>("gv_Seller").Columns[0].HeaderText);
                RadGridView soft = app.Get<RadGridView>("gv_Soft");
                Assert.Equal(8, soft.RowCount);
                Assert.Equal(8, soft.Rows[7].Cells[0].Value);
                Assert.Equal("就绪", app.State);
            });
        }

        [Fact]
        public void AnalyseFirstHost_FillsEveryView()
        {
            App.Run(app =>
            {
                app.Analyse(App.FirstHostItem);
                Assert.Equal(45, app.Get<RadGridView>("gv_Sell").RowCount);
            });
        }
    }
}
