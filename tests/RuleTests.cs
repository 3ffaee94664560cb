/*
 * Checks, mostly without the window, the rules that the analysis jobs rely on: badge-to-rank
 * mapping, item id extraction, page splitting by stock, all-or-nothing saving of a sale batch, the
 * sequence comparer, detection of a locked export file and the message shown for a price range.
 * Scalar opens its own connection to the ItemData database for each statement, so tests can clear
 * tables, count rows and add or drop a trigger around a call.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Xunit;

namespace ItemSaleAnalysis.Tests
{
    /// <summary>The rules and error paths that the jobs rest on.</summary>
    public class RuleTests
    {
        private static readonly string Database = "Data Source=" + Path.Combine(Application.StartupPath, "ItemData");

        private static object Scalar(string sql)
        {
            using (SQLiteConnection connection = new SQLiteConnection(Database))
            using (SQLiteCommand command = new SQLiteCommand(sql, connection))
            {
                connection.Open();
                // ExecuteScalar returns the first column of the first row; SQLite counts come back
                // as long, hence the 2L and 0L comparisons.
                return command.ExecuteScalar();
            }
        }

        [Fact]
        public void SellerRank_MapsEachBadgeSeriesAndNothingElse()
        {
            // Each badge series spans five levels: red 1 is 1, blue 3 is 5 + 3 = 8, cap 5 is 10 +
            // 5 = 15, crown 5 is 15 + 5 = 20; any other series gives "0".
            Assert.Equal("1", PubData.GetSeller_Rank("http://pics.taobaocdn.com/newrank/b_red_1.gif"));
            Assert.Equal("8", PubData.GetSeller_Rank("http://pics.taobaocdn.com/newrank/b_blue_3.gif"));
            Assert.Equal("15", PubData.GetSeller_Rank("http://pics.taobaocdn.com/newrank/b_cap_5.gif"));
            Assert.Equal("20", PubData.GetSeller_Rank("http://pics.taobaocdn.com/newrank/b_crown_5.gif"));
            Assert.Equal("0", PubData.GetSeller_Rank("http://pics.taobaocdn.com/newrank/b_vip_1.gif"));
        }

        [Fact]
        public void ItemId_TakesTheFirstIdParameterOfAnyName()
        {
            App.Run(app =>
            {
                // Only the first id parameter counts, whatever its name ends with, and a link
                // without one gives an empty string.
                Assert.Equal("42", app.Call("GetItemId", "http://item.taobao.com/item.htm?spm=a&id=42&id=7"));
                Assert.Equal("43", app.Call("GetItemId", "http://detail.tmall.com/item.htm?default_item_id=43"));
                Assert.Equal("44", app.Call("GetItemId", "http://detail.tmall.com/item.htm?mallstItemId=44&id=45"));
                Assert.Equal("", app.Call("GetItemId", "http://item.taobao.com/item.htm?spm=a&item=46"));
            });
        }

        [Fact]
        public void PageSplit_FollowsTheStock()
        {
            App.Run(app =>
            {
                app.Analyse(App.SecondHostItem);
                Timer timer = app.Get<Timer>("timer");
                // Each array is stock, expected Every and, when present, expected Lest; the last
                // case checks Every only.
                foreach (int[] stock in new[] { new[] { 1000, 7, 7 }, new[] { 52, 0, 4 }, new[] { 1500, 10 } })
                {
                    PubData.Item.Item_Quanity = stock[0].ToString();
                    app.Call("Threads");
                    Assert.Equal(stock[1], PubData.Every);
                    if (stock.Length > 2)
                    {
                        Assert.Equal(stock[2], PubData.Lest);
                    }
                    // The next stock value is only tried once the timer started by Threads has
                    // stopped.
                    App.Pump(() => !timer.Enabled);
                }
            });
        }

        [Fact]
        public void SaleBatch_IsSavedWholeOrNotAtAll()
        {
            DT_Item batch = new DT_Item();
            foreach (string buyer in new[] { "first", "second" })
            {
                DataRow row = batch.NewRow();
                row["Seller"] = buyer;
                row["Seller_Rank"] = "3";
                row["Item_Price"] = "9.50";
                row["Item_IsCut"] = 0;
                row["Sell_Num"] = 1;
                row["Sell_Time"] = new DateTime(2026, 3, 1, 10, 0, 0);
                batch.Rows.Add(row);
            }
            Scalar("Delete From Sell_Log");
            PubData.InsertIntoSellLog(batch);
            Assert.Equal(2L, Scalar("Select Count(*) From Sell_Log"));

            // The trigger aborts the insert of the second buyer only, so the batch fails partway
            // through.
            Scalar("Delete From Sell_Log; Create Trigger RejectSecond Before Insert On Sell_Log When New.Seller = 'second' Begin Select Raise(Abort, 'rejected'); End;");
            try
            {
                Assert.Throws<SQLiteException>(() => PubData.InsertIntoSellLog(batch));
                // The first buyer's row is gone as well, showing the whole batch is rolled back.
                Assert.Equal(0L, Scalar("Select Count(*) From Sell_Log"));
            }
            finally
            {
                // Dropped in finally so later inserts into Sell_Log are not rejected.
                Scalar("Drop Trigger RejectSecond");
            }
        }

        [Fact]
        public void SequenceComparer_ComparesNumbersAsNumbersAndTextAsText()
        {
            // The comparer is a private nested type, so it is created through reflection with
            // non-public access.
            IComparer comparer = (IComparer)Activator.CreateInstance(typeof(Form_Main).GetNestedType("MyCompare1", System.Reflection.BindingFlags.NonPublic), true);
            Assert.Equal(-1, comparer.Compare(9, 10));
            Assert.Equal(1, comparer.Compare("10", "9"));
            Assert.Equal(0, comparer.Compare(7, "7"));
            // Mixed text is compared as text, so "10a" sorts before "9a".
            Assert.True(comparer.Compare("10a", "9a") < 0);
            Assert.Equal(-comparer.Compare("a", "9"), comparer.Compare("9", "a"));
        }

        [Fact]
        public void ExportTarget_HeldByAnotherWriterCountsAsOpen()
        {
            string file = Path.GetTempFileName();
            App.Run(app =>
            {
                Assert.False(app.Form.IsFileOpen(file));
                // An exclusive handle with no sharing makes the file count as open until it is
                // disposed.
                using (new FileStream(file, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                {
                    Assert.True(app.Form.IsFileOpen(file));
                }
            });
            File.Delete(file);
        }

        [Fact]
        public void PriceChange_OfAPriceRangeCannotBeFollowed()
        {
            App.Run(app =>
            {
                // A price range has no single value to compare against earlier records.
                PubData.Item = new ItemInfo { Item_Price = "29.00-59.00" };
                app.Call("PriceChangeBindData");
                Assert.Equal("该商品的价格是29.00-59.00，无法确定其价格变化", app.Get<RadGridView>("gv_PriceChange").Rows[0].Cells[1].Value);
            });
        }
    }
}
