/*
 * Drives the main window end to end: each test gets the window through App.Run and works it as a
 * user would, by setting the link box, clicking buttons, queuing answers to message boxes before
 * they appear and pumping messages until a condition holds. Expected figures are either fixed
 * values or recomputed from the shop data that the static fields load when the class is first
 * used. Query reads and writes the ItemData database directly, so a test can check what an
 * analysis saved or seed sales without the window. Tests that rewrite the versions file or write
 * temp files put them back or delete them afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ItemSaleAnalysis.GoToServer;
using StandInServer;
using Telerik.WinControls.UI;
using Xunit;

namespace ItemSaleAnalysis.Tests
{
    /// <summary>One test a job of the program, through its window as Program.Main opens it.</summary>
    public class JobTests
    {
        /// <summary>
        /// Loaded once per test run and keyed by item id; a missing key on the next lines makes
        /// type initialisation fail, so every test in the class fails, not just one.
        /// </summary>
        private static readonly Dictionary<string, ShopItem> Items = ShopData.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "shopdata.txt"));
        private static readonly ShopItem FirstItem = Items["1001"];
        private static readonly ShopItem SecondItem = Items["2002"];

        /// <summary>
        /// Adds up one text column of grid rows, such as quantity column 6 of the sales grid; a
        /// cell that is not an integer makes int.Parse throw and the test fail.
        /// </summary>
        private static int Sum(string[][] rows, int column)
        {
            return rows.Sum(r => int.Parse(r[column]));
        }

        private static DataTable Query(string sql)
        {
            // Fill opens and closes the connection itself, so there is no Open call; the same
            // helper also runs the seeding Insert statements, which just leave the returned table
            // empty.
            using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + Path.Combine(Application.StartupPath, "ItemData")))
            using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(sql, connection))
            {
                DataTable table = new DataTable();
                adapter.Fill(table);
                return table;
            }
        }

        [Fact]
        public void Start_ShowsGridsSoftwareListAndVersion()
        {
            App.Run(app =>
            {
                // The title carries the version string that the update check later compares
                // against the served version.
                Assert.Equal("星河人气宝贝分析师  1.0.0", app.Form.Text);
                Assert.Equal(new[] { "序号", "买家", "买家等级", "宝贝名称", "款式和型号", "价格", "数量", "成交时间" },
                    app.Get<RadGridView>("gv_Sell").Columns.Cast<GridViewDataColumn>().Select(c => c.HeaderText));
                // Only the column count is checked for the buyer grid; the sales grid is checked
                // header by header.
                Assert.Equal(5, app.Get<RadGridView>("gv_Seller").Columns.Count);
                string[][] soft = app.Rows("gv_Soft");
                // The software list is expected to be numbered 1 to 8 in its first column, with no
                // gaps.
                Assert.Equal(Enumerable.Range(1, 8).Select(i => i.ToString()), soft.Select(r => r[0]));
                Assert.Equal(9, app.Get<RadPageView>("pv_Main").TabPages.Count);
                Assert.Equal("就绪", app.State);
            });
        }

        [Fact]
        public void UpdateCheck_SameVersionIsSilent_AnotherPromptsAndCancelExits()
        {
            // The counter is read before the run so that only checks made by this run are waited
            // for.
            int before = App.Server.VersionChecks;
            App.Run(app =>
            {
                App.Pump(() => App.Server.VersionChecks > before);
                // After the check arrives, another second is pumped so that any prompt the
                // matching version might raise has time to open; a single open form shows none
                // did.
                DateTime end = DateTime.Now.AddSeconds(1);
                App.Pump(() => DateTime.Now > end);
                Assert.Equal(1, Application.OpenForms.Count);
                Assert.True(app.Form.Visible);
            });

            string versions = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Versions_RenQiAnalysis.xml");
            string original = File.ReadAllText(versions);
            try
            {
                // Changing only the version element makes the served version differ from the
                // running one, which must bring up the update prompt.
                File.WriteAllText(versions, original.Replace("<VerdionsNum>1.0.0</VerdionsNum>", "<VerdionsNum>1.1.0</VerdionsNum>"));
                App.Run(app =>
                {
                    // The answer is queued before the prompt appears, because the prompt is modal
                    // and would otherwise block the pump.
                    app.Answer("Cancel");
                    App.Pump(() => app.Form.IsDisposed || !app.Form.Visible);
                    Assert.Equal("已经发布最新版本，请更新", app.Messages.Single());
                });
            }
            finally
            {
                // Restored in finally so that later tests, including the silent-check one, still
                // see the matching version.
                File.WriteAllText(versions, original);
            }
        }

        [Fact]
        public void AnalyseFirstHost_FillsEveryView()
        {
            App.Run(app =>
            {
                app.Analyse(App.FirstHostItem);
                Assert.Equal(FirstItem.Title, app.Get<RadLabel>("lbl_Title").Text);
                Assert.Equal("39.00", app.Get<RadLabel>("lbl_Price").Text);
                // The quantity label must equal the sum of the quantity column below: 45 records
                // adding up to 154.
                Assert.Equal("154", app.Get<RadLabel>("lbl_Quanity").Text);
                Assert.Equal("4.8", app.Get<RadLabel>("lbl_Score").Text);

                string[][] sales = app.Rows("gv_Sell");
                Assert.Equal(45, sales.Length);
                Assert.Equal(154, Sum(sales, 6));
                Assert.Equal("h***o", sales[0][1]);
                // Two records carry 29.00 while the item now sells at 39.00, which is what gives
                // the price-change grid its single row.
                Assert.Equal(2, sales.Count(r => r[5] == "29.00"));
                // Records bought under the old title are counted from the shop data, so the grid
                // keeps each record's own title rather than the current one.
                Assert.Equal(FirstItem.Sales.Count(s => s.Title != ""), sales.Count(r => r[3] == "纯棉圆领短袖T恤男"));
                Assert.Contains(sales, r => r[4] == "颜色分类:白色,短款;尺码:L");

                string[][] days = app.Rows("gv_SellChange");
                // Each of the 68 rows is one day, and their quantities again add up to 154, so no
                // sale is lost or counted twice when grouped.
                Assert.Equal(68, days.Length);
                Assert.Equal(154, Sum(days, 2));
                // The chart series is bound to a list with one point per grid row; -1 makes the
                // check fail if the source is not a list.
                Assert.Equal(days.Length, app.Get<RadChartView>("cv_SellChange").Series.Single().DataSource is System.Collections.IList list ? list.Count : -1);

                string[][] prices = app.Rows("gv_PriceChange");
                Assert.Equal("39.00", prices.Single()[1]);
                Assert.Equal(new DateTime(2026, 11, 1, 8, 36, 10).ToString(), prices.Single()[2]);
                Assert.Equal("标题   纯棉圆领短袖T恤男   改为   纯棉圆领短袖T恤男夏季新款", app.Rows("gv_TitleChange").Single()[1]);

                string[][] buyers = app.Rows("gv_Seller");
                // Buyers are grouped by name and rank together, so the expected count is taken
                // over distinct name-plus-rank pairs.
                Assert.Equal(sales.Select(r => r[1] + " " + r[2]).Distinct().Count(), buyers.Length);
                Assert.Equal(154, Sum(buyers, 3));
                Assert.Equal("导出所有交易记录(双击)", app.Get<RadLabelElement>("lbl_ExportAll").Text);
                // Without sign-in the export-named-buyers label stays empty, while export-all is
                // offered.
                Assert.Equal("", app.Get<RadLabelElement>("lbl_Export").Text);
                // The analysis also saves every record into Sell_Log, one row per grid row.
                Assert.Equal(45, Query("Select * From Sell_Log").Rows.Count);

                // One sale on its page, bought without variants.
                app.Analyse("http://item.taobao.com/item.htm?id=1003");
                // A sale with no variants shows an empty variant cell rather than a placeholder.
                Assert.Equal("", app.Rows("gv_Sell").Single()[4]);
            });
        }

        [Fact]
        public void AnalyseSecondHost_FillsEveryView()
        {
            App.Run(app =>
            {
                app.Analyse(App.SecondHostItem);
                Assert.Equal(SecondItem.Title, app.Get<RadLabel>("lbl_Title").Text);
                Assert.Equal("89.00", app.Get<RadLabel>("lbl_Price").Text);
                string[][] sales = app.Rows("gv_Sell");
                Assert.Equal(42, sales.Length);
                // 42 records but 52 units, so some records hold more than one unit.
                Assert.Equal(52, Sum(sales, 6));
                Assert.All(sales, r => Assert.Equal(SecondItem.Title, r[3]));
                Assert.Contains("容量:500ml", sales[0][4]);
                Assert.Equal(52, Sum(app.Rows("gv_SellChange"), 2));
                Assert.Equal("89.00", app.Rows("gv_PriceChange").Single()[1]);
                // With no title change, the title grid holds one explanatory row instead of being
                // empty.
                Assert.Equal("在取到的记录中没有发现标题的变化", app.Rows("gv_TitleChange").Single()[1]);
                Assert.Equal(52, Sum(app.Rows("gv_Seller"), 3));

                app.Analyse("http://detail.tmall.com/item.htm?id=2004");
                Assert.Equal("颜色分类:原色", app.Rows("gv_Sell").Single()[4]);
            });
        }

        [Fact]
        public void InputMistakes_ShowAMessageAndStartNothing()
        {
            App.Run(app =>
            {
                // Empty text, an unknown host, a link with no id parameter and a link with no
                // query at all; each must be refused before any work starts, leaving the button on
                // its start caption.
                string[] addresses = { "", "http://shop.example.com/item.htm?id=1001", "http://item.taobao.com/item.htm?spm=a1z10", "http://item.taobao.com/item.htm" };
                foreach (string address in addresses)
                {
                    // One OK is queued per address, since each refusal shows exactly one message
                    // box.
                    app.Answer("OK");
                    app.Get<RadTextBox>("txt_ItemUrl").Text = address;
                    app.Click("btn_Start");
                    app.WaitForAnswers();
                    Assert.Equal("开始分析", app.Get<RadButton>("btn_Start").Text);
                }

                // An item the site does not hold: its page has no sale records to read.
                app.Answer("OK");
                // This address passes validation, so the analysis really starts and only fails
                // once the page yields no records; the test therefore waits for the button to
                // return to its start caption.
                app.StartAnalysis("http://item.taobao.com/item.htm?id=9999");
                app.WaitForAnswers();
                App.Pump(() => app.Get<RadButton>("btn_Start").Text == "开始分析");
                // Expected sequence: one empty-input message, three bad-link messages, then one
                // failed-fetch message.
                Assert.Equal(new[] { "输入宝贝详情页链接" }.Concat(Enumerable.Repeat("输入的宝贝链接错误，链接可以在宝贝详情页地址栏复制", 3)).Concat(new[] { "未能获取到宝贝数据，请重试" }), app.Messages);
                Assert.Equal("就绪", app.State);
            });
        }

        [Fact]
        public void PauseAndContinue_SuspendAndResumeTheWorkers()
        {
            App.Run(app =>
            {
                // The slow start delays each record page by 300 ms, so the click below lands while
                // the workers are still busy.
                app.StartSlowAnalysis(App.SecondHostItem, 300);
                app.Click("btn_Start");
                Assert.Equal("继续", app.Get<RadButton>("btn_Start").Text);
                Assert.Equal("已暂停", app.State);
                // A page asked for before the pause is still answered; no other is.
                App.Pump(() => app.Workers.All(w => (w.ThreadState & ThreadState.SuspendRequested) == 0));
                int served = App.Server.RecordPagesServed;
                Thread.Sleep(1000);
                Assert.Equal(served, App.Server.RecordPagesServed);

                app.Click("btn_Start");
                Assert.Equal("暂停", app.Get<RadButton>("btn_Start").Text);
                Assert.Equal("继续获取交易记录...", app.State);
                // After resuming, the analysis still completes with all 42 records.
                app.WaitForAnalysis();
                Assert.Equal(42, app.Rows("gv_Sell").Length);
            });
        }

        [Fact]
        public void Stop_AnalysesTheRecordsReadSoFar()
        {
            App.Run(app =>
            {
                // Each page here is delayed by 300 ms, so the stop lands after one or two of the
                // three pages have been read.
                app.StartSlowAnalysis(App.SecondHostItem, 300);
                app.Click("btn_Stop");
                Assert.Equal("正在停止...", app.Get<RadButton>("btn_Stop").Text);
                app.WaitForAnalysis();
                int rows = app.Rows("gv_Sell").Length;
                // Records are kept only in whole pages of 15, so the count must be 15 or 30, never
                // a partial page or the full 42.
                Assert.InRange(rows, 15, 30);
                Assert.Equal(0, rows % 15);
                Assert.Equal("停止", app.Get<RadButton>("btn_Stop").Text);
            });
        }

        [Fact]
        public void Trends_ByDayWeekAndMonth()
        {
            App.Run(app =>
            {
                app.Analyse(App.FirstHostItem);
                RadChartView chart = app.Get<RadChartView>("cv_SellChange");
                // The trend tab is selected first, so the week and month buttons act on a visible
                // chart.
                app.Get<RadPageView>("pv_Main").SelectedTab = app.Get<RadPageViewPage>("radPageViewPage3");

                app.Click("btn_WeekChange");
                string[][] weeks = app.Rows("gv_SellChange");
                Assert.Equal(154, Sum(weeks, 2));
                // Week keys are year and week number; 2026-38 is the week of the earliest sale.
                Assert.Equal("2026-38", weeks[0][1]);
                // Zero-padded keys let a plain text sort confirm chronological order.
                Assert.Equal(weeks.Select(r => r[1]).OrderBy(k => k), weeks.Select(r => r[1]));
                // Rebinding replaces the series instead of adding one beside it.
                Assert.Single(chart.Series);

                app.Click("btn_MonthChange");
                string[][] months = app.Rows("gv_SellChange");
                // Month keys are year and zero-padded month, starting from the earliest sale's
                // month.
                Assert.Equal(new[] { "2026-09", "2026-10", "2026-11" }, months.Select(r => r[1]).Take(3));
                Assert.Equal(154, Sum(months, 2));

                app.Click("btn_DayChange");
                Assert.Equal(68, app.Rows("gv_SellChange").Length);
                Assert.Single(chart.Series);
            });
        }

        [Fact]
        public void Trends_OfSalesOnOneDayAndAcrossTheNewYear()
        {
            App.Run(app =>
            {
                // Clearing first empties Sell_Log, so only the seeded rows below feed the trends.
                app.Click("btn_Clear");
                Query("Insert Into Sell_Log (Seller, Sell_Num, Sell_Time) Values ('a', 3, '2026-09-01 10:00:00')");
                // DealChartData is called after the inserts and before ChartBindData, whose
                // argument picks the grouping: 1 by day, 2 by week, 3 by month, as the asserted
                // rows show.
                app.Call("DealChartData");
                app.Call("ChartBindData", 1);
                Assert.Equal(new[] { new[] { "1", "2026-09-01", "3" } }, app.Rows("gv_SellChange"));
                // Day points on the chart are labelled with month and day only.
                Assert.Equal("09-01", ((List<LineAreaSeriesData>)app.Get<RadChartView>("cv_SellChange").Series[0].DataSource).Single().Time);

                app.Click("btn_Clear");
                Query("Insert Into Sell_Log (Seller, Sell_Num, Sell_Time) Values ('a', 3, '2025-12-03 10:00:00'), ('b', 2, '2026-01-15 00:00:00')");
                app.Call("DealChartData");
                app.Call("ChartBindData", 1);
                // Day rows are numbered from the first sale day and include days with no sales:
                // the 29 days of the first month from the 3rd to the 31st plus 15 days of the next
                // give row 44.
                Assert.Equal(new[] { "44", "2026-01-15", "2" }, app.Rows("gv_SellChange").Last());
                app.Call("ChartBindData", 2);
                // Seven week keys run across the year boundary, including the empty weeks between
                // the two sales.
                Assert.Equal(new[] { "2025-48", "2025-49", "2025-50", "2025-51", "2025-52", "2026-01", "2026-02" }, app.Rows("gv_SellChange").Select(r => r[1]));
                app.Call("ChartBindData", 3);
                // By month only the two months with sales appear, each with its own quantity.
                Assert.Equal(new[] { new[] { "1", "2025-12", "3" }, new[] { "2", "2026-01", "2" } }, app.Rows("gv_SellChange"));
            });
        }

        [Fact]
        public void Reset_EmptiesLabelsGridsChartAndDatabase()
        {
            App.Run(app =>
            {
                app.Analyse(App.SecondHostItem);
                app.Click("btn_Clear");
                Assert.Equal("", app.Get<RadTextBox>("txt_ItemUrl").Text);
                Assert.Equal("-", app.Get<RadLabel>("lbl_Title").Text);
                Assert.Equal("-", app.Get<RadLabel>("lbl_Price").Text);
                Assert.Equal("就绪", app.State);
                foreach (string grid in new[] { "gv_Sell", "gv_SellChange", "gv_PriceChange", "gv_TitleChange", "gv_Seller" })
                {
                    Assert.Empty(app.Rows(grid));
                }
                // Clearing removes the chart series entirely rather than leaving an empty one.
                Assert.Empty(app.Get<RadChartView>("cv_SellChange").Series);
                Assert.Equal(0, Query("Select * From Sell_Log").Rows.Count);
                // Both the records table and the trend table are emptied.
                Assert.Equal(0, Query("Select * From Trend_Data").Rows.Count);
            });
        }

        [Fact]
        public void ExportAll_WritesEveryRecordAsCsv()
        {
            // A unique temp path keeps parallel or repeated runs from reading each other's file.
            string file = Path.Combine(Path.GetTempPath(), "export-all-" + Guid.NewGuid().ToString("N") + ".csv");
            App.Run(app =>
            {
                app.Analyse(App.FirstHostItem);
                // SaveAs queues the save-dialog path; the two OKs answer the message boxes that
                // follow, the last one reporting success.
                app.SaveAs(file);
                app.Answer("OK");
                app.Answer("OK");
                app.DoubleClick("lbl_ExportAll");
                app.WaitForAnswers();
                Assert.Equal("导出成功!", app.Messages.Last());
            });
            string[] lines = File.ReadAllLines(file);
            File.Delete(file);
            Assert.Equal("买家,买家等级,宝贝标题,款式和型号,宝贝价格,购买数量,购买时间", lines[0]);
            // One header line plus one line per record: 1 + 45 = 46.
            Assert.Equal(46, lines.Length);
            Assert.All(lines, l => Assert.Equal(7, l.Split(',').Length));
            // The grid shows this variant with an ASCII comma; in the file it appears as a
            // full-width comma, which is why every line still splits into exactly 7 fields.
            Assert.Contains(lines, l => l.Contains(",颜色分类:白色，短款;尺码:L,"));
        }

        [Fact]
        public void SignInAndOut_FollowTheCookies()
        {
            App.Run(app =>
            {
                // The cookie fields are set directly, so clicking sign-in takes the
                // already-signed-in path instead of opening a login page.
                app.Set("TBCookie", "tracknick=buyer; _tb_token_=1");
                app.Set("TKCookie", "cookie2=2");
                app.Click("btn_LoginTB");
                Assert.Equal("已登录,退出登录", app.Get<RadButton>("btn_LoginTB").Text);
                Assert.True(app.Get<bool>("TBLogin"));
                // A second click on the same button signs out and resets both the caption and the
                // flag.
                app.Click("btn_LoginTB");
                Assert.Equal("登录淘宝", app.Get<RadButton>("btn_LoginTB").Text);
                Assert.False(app.Get<bool>("TBLogin"));
            });
        }

        [Fact]
        public void SignedInAnalysis_ReadsAffiliateFiguresAndNamesThroughTheCheckCode_AndExportsNamedBuyers()
        {
            string file = Path.Combine(Path.GetTempPath(), "export-buyers-" + Guid.NewGuid().ToString("N") + ".csv");
            App.Run(app =>
            {
                app.Set("TBCookie", "tracknick=buyer; _tb_token_=1");
                app.Set("TKCookie", "cookie2=2");
                app.Click("btn_LoginTB");
                app.StartAnalysis(App.FirstHostItem);
                // The check-code browser appears partway through; the worker is then expected to
                // suspend itself until the browser is closed.
                App.Pump(() => app.Get<RadButton>("btn_CloseeWeb").Visible);
                Assert.True(app.Get<EWebBrowser>("eWeb").Visible);
                Thread thread = app.Get<Thread>("thread");
                // Closing before the worker has suspended would leave nothing to resume, so the
                // test waits for the suspended state first.
                App.Pump(() => thread.ThreadState == ThreadState.Suspended);
                app.Click("btn_CloseeWeb");
                Assert.False(app.Get<RadButton>("btn_CloseeWeb").Visible);
                app.WaitForAnalysis();

                Assert.Equal("已开通淘宝客", app.Get<RadLabel>("lbl_TBK").Text);
                Assert.Equal("5.50%", app.Get<RadLabel>("lbl_CommissionRate").Text);
                // Commission is price times rate, rounded to cents: 39.00 × 5.50% = 2.145, shown
                // as 2.15.
                Assert.Equal("2.15", app.Get<RadLabel>("lbl_Commission").Text);
                Assert.Equal("126", app.Get<RadLabel>("lbl_30Promote").Text);
                // Thirty-day commission multiplies the rounded commission by the promotion count:
                // 2.15 × 126 = 270.90.
                Assert.Equal("270.90", app.Get<RadLabel>("lbl_30Commission").Text);
                string[][] sales = app.Rows("gv_Sell");
                Assert.Equal(45, sales.Length);
                // Signed in, the first buyer's full name is read instead of the masked one.
                Assert.Equal("happy_go", sales[0][1]);
                Assert.Equal("导出未匿名买家帐号(双击)", app.Get<RadLabelElement>("lbl_Export").Text);

                app.SaveAs(file);
                app.Answer("OK");
                app.Answer("OK");
                app.DoubleClick("lbl_Export");
                app.WaitForAnswers();
            });
            string[] lines = File.ReadAllLines(file);
            File.Delete(file);
            Assert.Equal("买家,买家等级,购买次数,购买量", lines[0]);
            // One line per distinct buyer name plus the header line.
            Assert.Equal(FirstItem.Sales.Select(s => s.Buyer).Distinct().Count() + 1, lines.Length);
            Sale[] tony = FirstItem.Sales.Where(s => s.Buyer == "tony1985").ToArray();
            // Each buyer line holds name, rank, number of purchases and total units, recomputed
            // here from the shop data.
            Assert.Contains("tony1985,3," + tony.Length + "," + tony.Sum(s => s.Number), lines);
        }

        [Fact]
        public void ItemsWithoutAffiliateTermsSignedIn_KeepALoneSaleOnItsPage()
        {
            App.Run(app =>
            {
                app.Set("TBCookie", "tracknick=buyer");
                app.Set("TKCookie", "cookie2=2");
                app.Click("btn_LoginTB");
                app.Analyse(App.SecondHostItem);
                Assert.Equal("未开通淘宝客", app.Get<RadLabel>("lbl_TBK").Text);
                // Even without affiliate terms, signed-in names come through unmasked.
                Assert.DoesNotContain(app.Rows("gv_Sell"), r => r[1].Contains("*"));

                // Single-sale pages on both hosts must still yield the named buyer.
                app.Analyse("http://item.taobao.com/item.htm?id=1003");
                Assert.Equal("木子李", app.Rows("gv_Sell").Single()[1]);
                app.Analyse("http://detail.tmall.com/item.htm?id=2004");
                Assert.Equal("乐乐", app.Rows("gv_Sell").Single()[1]);
            });
        }

        [Fact]
        public void Tray_MinimiseHides_IconRestores_ExitCloses()
        {
            App.Run(app =>
            {
                NotifyIcon icon = app.Get<NotifyIcon>("notifyIcon");
                app.Form.WindowState = FormWindowState.Minimized;
                App.Pump(() => !app.Form.Visible);
                Assert.True(icon.Visible);
                // NotifyIcon offers no public way to raise a click, so its click handler is
                // invoked through reflection.
                typeof(NotifyIcon).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(icon, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
                App.Pump(() => app.Form.Visible && app.Form.WindowState == FormWindowState.Normal);
                // The tray icon is shown only while the window is hidden.
                Assert.False(icon.Visible);

                // The tray menu holds exactly one item, the exit command.
                ToolStripItem exit = icon.ContextMenuStrip.Items.Cast<ToolStripItem>().Single();
                Assert.Equal("退出", exit.Text);
                exit.PerformClick();
                App.Pump(() => app.Form.IsDisposed || !app.Form.Visible);
            });
        }

        [Fact]
        public void HeaderClick_SortsBySequenceBothWays()
        {
            App.Run(app =>
            {
                app.Analyse(App.FirstHostItem);
                RadGridView grid = app.Get<RadGridView>("gv_Sell");
                MethodInfo headerClick = typeof(DataGridView).GetMethod("OnColumnHeaderMouseClick", BindingFlags.NonPublic | BindingFlags.Instance);
                // Column 1 with row -1 denotes the buyer column's header.
                DataGridViewCellMouseEventArgs onBuyer = new DataGridViewCellMouseEventArgs(1, -1, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));

                headerClick.Invoke(grid, new object[] { onBuyer });
                // The first click keeps the sequence column ascending 1 to 45 and the second
                // reverses it, whichever column was clicked.
                Assert.Equal(Enumerable.Range(1, 45).Select(i => i.ToString()), app.Rows("gv_Sell").Select(r => r[0]));
                headerClick.Invoke(grid, new object[] { onBuyer });
                Assert.Equal(Enumerable.Range(1, 45).Reverse().Select(i => i.ToString()), app.Rows("gv_Sell").Select(r => r[0]));
            });
        }

        [Fact]
        public void ClosingMidRun_EndsTheWorkers()
        {
            App.Run(app =>
            {
                // With 500 ms per page the close lands while pages are still being fetched.
                app.StartSlowAnalysis(App.SecondHostItem, 500);
                int served = App.Server.RecordPagesServed;
                Thread[] workers = app.Workers;
                app.Form.Close();
                // Every worker must end within two seconds of the close.
                Assert.True(workers.All(w => w.Join(2000)));
                // At most the one page already being requested may still be served after the
                // close.
                Assert.True(App.Server.RecordPagesServed <= served + 1);
            });
        }

        [Fact]
        public void VersionReport_HasSixFieldsForTheKnownApp()
        {
            // The report is pipe-separated; the first five fields are fixed and the sixth must be
            // 32 lowercase hexadecimal characters.
            string[] fields = new UpDate().Ver("ItemSaleAnalysis").Split('|');
            Assert.Equal(new[] { "1.0.0", "2026-08-01", "ISA", "1.0.0", "0" }, fields.Take(5));
            Assert.Matches("^[0-9a-f]{32}$", fields[5]);
            // An unknown app name yields this literal text with no separators.
            Assert.Equal("remotefalse", new UpDate().Ver("AnotherApp"));
        }
    }
}
