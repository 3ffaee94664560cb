/*
 * Reads the Sell_Log and Trend_Data tables of a local SQLite database and shows their contents on
 * the form's Telerik grids and line chart. Sale records feed several views: a newest-first sales
 * list, price and title changes found by comparing neighbouring records, and per-buyer totals that
 * also fill dt_Export for CSV export. DealChartData must run before ChartBindData, because it
 * turns the sale records into the day, week and month totals in Trend_Data that the chart reads.
 * Every query goes through its own short-lived connection. Reset clears the grids, the chart, both
 * tables and dt_Export, so the views start empty again. A login button either toggles a flag or
 * opens the embedded browser on a login page.
 */
namespace ItemSaleAnalysis
{
    using ItemSaleAnalysis.Properties;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SQLite;
    using System.Diagnostics;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Text;
    using System.Web;
    using System.Windows.Forms;
    using Telerik.WinControls.Data;
    using Telerik.WinControls.UI;
    using UserClassLibrary;

    public partial class Form_Main : RadForm
    {
        /// <summary>
        /// Copies every Sell_Log record into a typed display table, newest sale first, and binds it
        /// to gv_Sell.
        /// </summary>
        private void BindGv_Sell()
        {
            DataTable table = new DataTable();
            // Item_Price stays text, so a value holding a hyphen, which PriceChangeBindData reads
            // as a price range, is shown exactly as stored.
            table.Columns.AddRange(new DataColumn[] { new DataColumn("ID", Type.GetType("System.Int32")), new DataColumn("Seller", Type.GetType("System.String")), new DataColumn("Seller_Rank", Type.GetType("System.Int32")), new DataColumn("Item_Title", Type.GetType("System.String")), new DataColumn("Item_Cats", Type.GetType("System.String")), new DataColumn("Item_Price", Type.GetType("System.String")), new DataColumn("Sell_Num", Type.GetType("System.Int32")), new DataColumn("Sell_Time", Type.GetType("System.DateTime")) });
            string sql = " Select * From Sell_Log Order By Sell_Time Desc ";
            DataTable sales = this.ExecuteDataTable(sql, null);
            int count = sales.Rows.Count;
            // With no records the grid's DataSource is left untouched, so it keeps whatever it
            // showed before.
            if (count > 0)
            {
                for (int i = 0; i < count; i++)
                {
                    DataRow row = table.NewRow();
                    // ID is the row's position in the newest-first order, not any id stored in
                    // Sell_Log.
                    row["ID"] = i + 1;
                    row["Seller"] = ConvertHelper.GetString(sales.Rows[i]["Seller"]);
                    row["Seller_Rank"] = ConvertHelper.GetInteger(sales.Rows[i]["Seller_Rank"]);
                    row["Item_Title"] = ConvertHelper.GetString(sales.Rows[i]["Item_Title"]);
                    row["Item_Cats"] = ConvertHelper.GetString(sales.Rows[i]["Item_Cats"]);
                    row["Item_Price"] = ConvertHelper.GetString(sales.Rows[i]["Item_Price"]);
                    row["Sell_Num"] = ConvertHelper.GetInteger(sales.Rows[i]["Sell_Num"]);
                    row["Sell_Time"] = ConvertHelper.GetDateTime(sales.Rows[i]["Sell_Time"]);
                    table.Rows.Add(row);
                }
                this.gv_Sell.DataSource = table;
            }
        }

        /// <summary>
        /// Writes sales totals into Trend_Data at three granularities, each under a text key: trend
        /// type 1 per day (yyyy-MM-dd), 2 per week (yyyy-WW) and 3 per month (yyyy-MM). The date
        /// range comes from the earliest and latest Sell_Time. Each granularity takes one of two
        /// paths. If all sales fall in one period, a single row holds the in-memory sum of every
        /// Sell_Num. Otherwise each period in the range is queried separately. Periods without
        /// sales still get a row with a total of 0.
        /// </summary>
        private void DealChartData()
        {
            string sql = " Select * From  Sell_Log  ";
            using (DataTable sales = this.ExecuteDataTable(sql, null))
            {
                if (sales.Rows.Count > 0)
                {
                    DateTime firstDay;
                    DateTime lastSale;
                    DataTable first = this.ExecuteDataTable(" Select Min(Sell_Time) as Sell_Time  From Sell_Log", null);
                    if (first.Rows.Count > 0)
                    {
                        // Formatting as a short date and parsing it back drops the clock time. A
                        // first sale at 10:00 gives firstDay at 00:00 of that date, the start that
                        // the day and month loops rely on.
                        firstDay = ConvertHelper.GetDateTime(ConvertHelper.GetDateTime(first.Rows[0]["Sell_Time"]).ToShortDateString());
                    }
                    else
                    {
                        firstDay = DateTime.Now;
                    }
                    DataTable last = this.ExecuteDataTable("Select Max(Sell_Time)  as Sell_Time From Sell_Log", null);
                    if (last.Rows.Count > 0)
                    {
                        lastSale = ConvertHelper.GetDateTime(last.Rows[0]["Sell_Time"]);
                    }
                    else
                    {
                        lastSale = DateTime.Now;
                    }
                    // All sales on one calendar date give a single day row keyed by that date,
                    // with the sum of every record's Sell_Num.
                    if ((firstDay.Year == lastSale.Year) && (firstDay.Date == lastSale.Date))
                    {
                        int total = 0;
                        for (int i = 0; i < sales.Rows.Count; i++)
                        {
                            total += ConvertHelper.GetInteger(sales.Rows[i]["Sell_Num"]);
                        }
                        this.InsertIntoTrend_Data(firstDay.ToString("yyyy-MM-dd"), total, 1);
                    }
                    else
                    {
                        using (SQLiteConnection conn = new SQLiteConnection(this.connectionString))
                        {
                            conn.Open();
                            using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
                            {
                                // The inserts are collected into one text wrapped in begin and
                                // commit and sent with a single ExecuteNonQuery, so all day rows
                                // are written in one transaction.
                                string batch = "begin;";
                                // The loop runs while day <= lastSale. Because day is at midnight
                                // and lastSale keeps its clock time, the last day is covered whatever
                                // the time of its latest sale. Example: a first sale on 03-01 10:00
                                // and a last sale on 03-03 15:20 give days 03-01, 03-02 and 03-03.
                                for (DateTime day = firstDay; day <= lastSale; day = day.AddDays(1.0))
                                {
                                    int total = 0;
                                    // The 'localtime' modifier turns the stored time into a local
                                    // date before it is compared with the loop day's yyyy-MM-dd
                                    // text.
                                    cmd.CommandText = " Select Sell_Num From Sell_Log Where strftime ('%Y-%m-%d',Sell_Time,'localtime')='" + day.ToString("yyyy-MM-dd") + "' ";
                                    SQLiteDataAdapter adapter = new SQLiteDataAdapter(cmd);
                                    DataTable daySales = new DataTable();
                                    adapter.Fill(daySales);
                                    if (daySales.Rows.Count > 0)
                                    {
                                        for (int j = 0; j < daySales.Rows.Count; j++)
                                        {
                                            total += ConvertHelper.GetInteger(daySales.Rows[j]["Sell_Num"]);
                                        }
                                    }
                                    // A day with no matching records is still inserted with a
                                    // total of 0, so the chart gets a point for every day in the
                                    // range.
                                    batch = batch + " Insert Into Trend_Data (Sell_Time,Sell_Num,Trend_Type ) Values ('" + day.ToString("yyyy-MM-dd") + "'," + total + ",1 ); ";
                                }
                                batch = batch + "commit;";
                                cmd.CommandText = batch;
                                cmd.ExecuteNonQuery();
                            }
                            conn.Close();
                        }
                    }
                    // When the first and last sales share the year and the week number, one week
                    // row holds the total of all records.
                    if ((firstDay.Year == lastSale.Year) && (this.GetWeekOfYear(firstDay) == this.GetWeekOfYear(lastSale)))
                    {
                        int total = 0;
                        for (int i = 0; i < sales.Rows.Count; i++)
                        {
                            total += ConvertHelper.GetInteger(sales.Rows[i]["Sell_Num"]);
                        }
                        // The key is the year, a hyphen and the week number padded to two digits,
                        // so week 5 is written as the year followed by -05.
                        this.InsertIntoTrend_Data(firstDay.ToString("yyyy-") + this.GetWeekOfYear(firstDay).ToString("00"), total, 2);
                    }
                    else
                    {
                        using (SQLiteConnection conn = new SQLiteConnection(this.connectionString))
                        {
                            conn.Open();
                            using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
                            {
                                string batch = "begin;";
                                // The end bound is the Monday after the latest sale, so that the
                                // week holding it is still visited and no later week is.
                                for (DateTime week = firstDay; week < lastSale.Date.AddDays(7 - ((int)lastSale.DayOfWeek + 6) % 7); week = week.AddDays(7.0))
                                {
                                    // The loop date keeps the weekday of the first sale and moves
                                    // 7 days at a time, so each step lands in the next
                                    // Monday-based week that %W counts.
                                    int total = 0;
                                    // Matches rows by year and by SQLite's %W week number, which
                                    // GetWeekOfYear gives too, zero-padded as %W is: Monday starts
                                    // the week and the days before the first Monday fall in week 00.
                                    cmd.CommandText = " Select Sell_Num From Sell_Log Where strftime ('%Y',Sell_Time,'localtime')='" + week.Year + "'    AND strftime ('%W',Sell_Time,'localtime')='" + this.GetWeekOfYear(week).ToString("00") + "' ";
                                    SQLiteDataAdapter adapter = new SQLiteDataAdapter(cmd);
                                    DataTable weekSales = new DataTable();
                                    adapter.Fill(weekSales);
                                    if (weekSales.Rows.Count > 0)
                                    {
                                        for (int j = 0; j < weekSales.Rows.Count; j++)
                                        {
                                            total += ConvertHelper.GetInteger(weekSales.Rows[j]["Sell_Num"]);
                                        }
                                    }
                                    // The key takes its year from the loop date, the same year
                                    // that the %Y filter above compares against.
                                    batch = batch + " Insert Into Trend_Data (Sell_Time,Sell_Num,Trend_Type ) Values ('" + week.ToString("yyyy-") + this.GetWeekOfYear(week).ToString("00") + "'," + total + ",2 ); ";
                                }
                                batch = batch + "commit;";
                                cmd.CommandText = batch;
                                cmd.ExecuteNonQuery();
                            }
                            conn.Close();
                        }
                    }
                    // When the first and last sales share the year and the month, one month row
                    // keyed yyyy-MM holds the total of all records.
                    if ((firstDay.Year == lastSale.Year) && (firstDay.Month == lastSale.Month))
                    {
                        int total = 0;
                        for (int i = 0; i < sales.Rows.Count; i++)
                        {
                            total += ConvertHelper.GetInteger(sales.Rows[i]["Sell_Num"]);
                        }
                        this.InsertIntoTrend_Data(firstDay.ToString("yyyy-MM"), total, 3);
                    }
                    else
                    {
                        using (SQLiteConnection conn = new SQLiteConnection(this.connectionString))
                        {
                            conn.Open();
                            using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
                            {
                                // Months are stepped with AddMonths from the first day of the
                                // first sale's month up to the latest sale, so a partly covered
                                // final month is included. Each month is written with its own
                                // ExecuteNonQuery, not in a batch.
                                for (DateTime month = firstDay.AddDays(1 - firstDay.Day); month <= lastSale; month = month.AddMonths(1))
                                {
                                    int total = 0;
                                    // The month filter compares the local yyyy-MM of each stored
                                    // time with the loop month's yyyy-MM.
                                    cmd.CommandText = " Select Sell_Num From Sell_Log Where strftime ('%Y-%m',Sell_Time,'localtime')='" + month.ToString("yyyy-MM") + "' ";
                                    SQLiteDataAdapter adapter = new SQLiteDataAdapter(cmd);
                                    DataTable monthSales = new DataTable();
                                    adapter.Fill(monthSales);
                                    if (monthSales.Rows.Count > 0)
                                    {
                                        for (int j = 0; j < monthSales.Rows.Count; j++)
                                        {
                                            total += ConvertHelper.GetInteger(monthSales.Rows[j]["Sell_Num"]);
                                        }
                                    }
                                    // The same command is reused for the select and the insert.
                                    // Parameters.Clear drops the previous month's values before
                                    // the new ones are added.
                                    cmd.CommandText = " Insert Into Trend_Data (Sell_Time,Sell_Num,Trend_Type ) Values (@Sell_Time,@Sell_Num,@Trend_Type ) ";
                                    cmd.Parameters.Clear();
                                    cmd.Parameters.AddRange(new SQLiteParameter[] { new SQLiteParameter("@Sell_Time", month.ToString("yyyy-MM")), new SQLiteParameter("@Sell_Num", total), new SQLiteParameter("@Trend_Type", 3) });
                                    cmd.ExecuteNonQuery();
                                }
                            }
                            conn.Close();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// trendType selects the Trend_Data granularity: 1 for day, 2 for week, 3 for month. The method
        /// adds a series without removing any, so callers clear cv_SellChange.Series first or the
        /// lines pile up.
        /// </summary>
        private void ChartBindData(int trendType)
        {
            // Two collections are built from the same query: table feeds the gv_SellChange grid
            // and datasource feeds the chart line.
            List<LineAreaSeriesData> datasource = new List<LineAreaSeriesData>();
            DataTable table = new DataTable();
            table.Columns.AddRange(new DataColumn[] { new DataColumn("ID", System.Type.GetType("System.Int32")), new DataColumn("Sell_Num", System.Type.GetType("System.Int32")), new DataColumn("Sell_Time", System.Type.GetType("System.String")) });
            // Sell_Time here is the key text written by DealChartData. Its fields are zero-padded,
            // so ascending text order matches time order within one trend type.
            DataTable trend = this.ExecuteDataTable(" Select * From Trend_Data Where Trend_Type=" + trendType + " Order By Sell_Time ASC ", null);
            for (int i = 0; i < trend.Rows.Count; i++)
            {
                DataRow row = table.NewRow();
                row["ID"] = i + 1;
                row["Sell_Time"] = ConvertHelper.GetString(trend.Rows[i]["Sell_Time"]);
                row["Sell_Num"] = ConvertHelper.GetInteger(trend.Rows[i]["Sell_Num"]);
                table.Rows.Add(row);
                // Substring(5) drops the leading yyyy- of the key, leaving MM-dd for days, the
                // two-digit week for weeks and MM for months. Every key DealChartData writes is at
                // least seven characters long, so the cut always leaves text.
                datasource.Add(new LineAreaSeriesData(ConvertHelper.GetDouble(trend.Rows[i]["Sell_Num"]), ConvertHelper.GetString(trend.Rows[i]["Sell_Time"]).Substring(5)));
            }
            // The grid shows the same rows as the chart, numbered from 1 in ascending key order.
            this.gv_SellChange.DataSource = table;
            LineSeries series = new LineSeries
            {
                PointSize = new SizeF(5f, 5f),
                BorderWidth = 2f,
                CategoryMember = "Time",
                ValueMember = "Profit",
                DataSource = datasource,
                ShowLabels = true
            };
            this.cv_SellChange.ShowGrid = true;
            this.cv_SellChange.Series.Add(series);
            this.cv_SellChange.View.Margin = new Padding(0, 0, 30, 0);
            this.cv_SellChange.Refresh();
        }

        /// <summary>
        /// Shows in gv_PriceChange either a single message row or the list of prices at which the
        /// item's price differs from the previous record's.
        /// </summary>
        private void PriceChangeBindData()
        {
            // A hyphen at index 2 or later is read as a price range. In that case no change can be
            // worked out, and a single message row quoting the price is shown with the current
            // time.
            if (PubData.Item.Item_Price.IndexOf("-") > 1)
            {
                // RowCount++ adds an unbound row and the code then writes to index 0, so the grid
                // is expected to be empty, as Reset leaves it.
                this.gv_PriceChange.RowCount++;
                this.gv_PriceChange.Rows[0].Cells[0].Value = 1;
                this.gv_PriceChange.Rows[0].Cells[1].Value = "该商品的价格是" + PubData.Item.Item_Price + "，无法确定其价格变化";
                this.gv_PriceChange.Rows[0].Cells[2].Value = DateTime.Now;
            }
            else
            {
                // Only records with Item_IsCut equal to 0 are compared, oldest first.
                string sql = " Select * From Sell_Log Where Item_IsCut=0 Order By Sell_Time ASC ";
                DataTable table = this.ExecuteDataTable(sql, null);
                int count = table.Rows.Count;
                if (count > 0)
                {
                    List<ItemChange> list = new List<ItemChange>();
                    // Each record is compared with the one before it. Prices 10, 10, 12, 10 give
                    // two changes: 12 at the third record's time and 10 at the fourth's. The first
                    // record's price is never listed on its own.
                    for (int i = 1; i < count; i++)
                    {
                        if (ConvertHelper.GetDecimal(table.Rows[i - 1]["Item_Price"]) != ConvertHelper.GetDecimal(table.Rows[i]["Item_Price"]))
                        {
                            ItemChange item = new ItemChange {
                                time = ConvertHelper.GetString(table.Rows[i]["Sell_Time"]),
                                change = ConvertHelper.GetString(table.Rows[i]["Item_Price"])
                            };
                            list.Add(item);
                        }
                    }
                    if (list.Count == 0)
                    {
                        this.gv_PriceChange.RowCount++;
                        this.gv_PriceChange.Rows[0].Cells[0].Value = 1;
                        this.gv_PriceChange.Rows[0].Cells[1].Value = "在取到的记录中没有发现价格的变化";
                        // When no change is found, the message row carries the time of the
                        // earliest compared record.
                        this.gv_PriceChange.Rows[0].Cells[2].Value = table.Rows[0]["Sell_Time"];
                    }
                    else
                    {
                        DataTable changeTable = new DataTable();
                        changeTable.Columns.AddRange(new DataColumn[] { new DataColumn("ID", Type.GetType("System.Int32")), new DataColumn("Item_Price", Type.GetType("System.String")), new DataColumn("Sell_Time", Type.GetType("System.String")) });
                        for (int i = 0; i < list.Count; i++)
                        {
                            DataRow row = changeTable.NewRow();
                            row["ID"] = i + 1;
                            row["Item_Price"] = list[i].change;
                            row["Sell_Time"] = list[i].time;
                            changeTable.Rows.Add(row);
                        }
                        this.gv_PriceChange.DataSource = changeTable;
                    }
                }
                else
                {
                    // With no qualifying records the message row carries the current time instead.
                    this.gv_PriceChange.RowCount++;
                    this.gv_PriceChange.Rows[0].Cells[0].Value = 1;
                    this.gv_PriceChange.Rows[0].Cells[1].Value = "在取到的记录中没有发现价格的变化";
                    this.gv_PriceChange.Rows[0].Cells[2].Value = DateTime.Now;
                }
            }
        }

        /// <summary>
        /// Lists each point where Item_Title differs from the previous record's, oldest first. The
        /// comparison is an exact, case-sensitive string match. With no records the grid is left
        /// untouched.
        /// </summary>
        private void TitleChangeBindData()
        {
            string sql = " Select * From Sell_Log Order By Sell_Time ASC  ";
            DataTable table = this.ExecuteDataTable(sql, null);
            int count = table.Rows.Count;
            if (count > 0)
            {
                List<ItemChange> list = new List<ItemChange>();
                for (int i = 1; i < count; i++)
                {
                    if (ConvertHelper.GetString(table.Rows[i - 1]["Item_Title"]) != ConvertHelper.GetString(table.Rows[i]["Item_Title"]))
                    {
                        ItemChange item = new ItemChange {
                            time = ConvertHelper.GetString(table.Rows[i]["Sell_Time"]),
                            change = "标题   " + ConvertHelper.GetString(table.Rows[i - 1]["Item_Title"]) + "   改为   " + ConvertHelper.GetString(table.Rows[i]["Item_Title"])
                        };
                        list.Add(item);
                    }
                }
                if (list.Count == 0)
                {
                    this.gv_TitleChange.RowCount++;
                    this.gv_TitleChange.Rows[0].Cells[0].Value = 1;
                    this.gv_TitleChange.Rows[0].Cells[1].Value = "在取到的记录中没有发现标题的变化";
                    // With no title change, a single unbound message row is written, dated with
                    // the earliest record's time.
                    this.gv_TitleChange.Rows[0].Cells[2].Value = table.Rows[0]["Sell_Time"];
                }
                else
                {
                    DataTable changeTable = new DataTable();
                    changeTable.Columns.AddRange(new DataColumn[] { new DataColumn("ID", Type.GetType("System.Int32")), new DataColumn("Item_Title", Type.GetType("System.String")), new DataColumn("Sell_Time", Type.GetType("System.String")) });
                    for (int i = 0; i < list.Count; i++)
                    {
                        DataRow row = changeTable.NewRow();
                        row["ID"] = i + 1;
                        row["Item_Title"] = list[i].change;
                        row["Sell_Time"] = list[i].time;
                        changeTable.Rows.Add(row);
                    }
                    this.gv_TitleChange.DataSource = changeTable;
                }
            }
        }

        /// <summary>
        /// Groups the sale records by the pair of Seller and Seller_Rank, so the same name with a
        /// different rank counts as a different buyer. Each buyer gets a total quantity and a
        /// joined list of sale times in gv_Seller. Buyers whose names contain no asterisk are also
        /// added to dt_Export.
        /// </summary>
        private void SellerBindData()
        {
            string sql = " Select * From Sell_Log  ";
            DataTable table = this.ExecuteDataTable(sql, null);
            int count = table.Rows.Count;
            if (count > 0)
            {
                List<string> keys = new List<string>();
                List<SellerLog> buyers = new List<SellerLog>();
                // The key joins name and rank with a space. The first record is handled before the
                // loop, so the loop starts at index 1.
                keys.Add(ConvertHelper.GetString(table.Rows[0]["Seller"]) + " " + ConvertHelper.GetString(table.Rows[0]["Seller_Rank"]));
                SellerLog buyer = new SellerLog {
                    Seller = ConvertHelper.GetString(table.Rows[0]["Seller"]),
                    Seller_Rank = ConvertHelper.GetString(table.Rows[0]["Seller_Rank"])
                };
                // A parameterised query gathers every record of this buyer across the whole log,
                // not only the rows next to it.
                DataTable buyerSales = this.ExecuteDataTable(" Select * From Sell_Log Where Seller=@Seller AND Seller_Rank=@Seller_Rank ", new SQLiteParameter[] { new SQLiteParameter("@Seller", buyer.Seller), new SQLiteParameter("@Seller_Rank", buyer.Seller_Rank) });
                int purchases = 0;
                for (int i = 0; i < buyerSales.Rows.Count; i++)
                {
                    // All sale times for a buyer are joined into one display string, separated by
                    // three spaces. Sell_Num adds up quantities, while purchases counts records.
                    buyer.Sell_Time = buyer.Sell_Time + ConvertHelper.GetString(buyerSales.Rows[i]["Sell_Time"]) + "   ";
                    buyer.Sell_Num += ConvertHelper.GetInteger(buyerSales.Rows[i]["Sell_Num"]);
                    purchases++;
                }
                buyers.Add(buyer);
                // Names containing an asterisk are left out of dt_Export but are still listed in
                // the grid.
                if (buyer.Seller.IndexOf("*") == -1)
                {
                    // Export rows hold the name, the rank, the number of records and the total
                    // quantity, in that order. dt_Export is not cleared here, so a second run
                    // without Reset adds the buyers again.
                    this.dt_Export.Rows.Add(new object[] { buyer.Seller, buyer.Seller_Rank, purchases, buyer.Sell_Num });
                }
                for (int i = 1; i < count; i++)
                {
                    string seller = ConvertHelper.GetString(table.Rows[i]["Seller"]);
                    string rank = ConvertHelper.GetString(table.Rows[i]["Seller_Rank"]);
                    // Each distinct key is queried once, however often it repeats. Records A/1,
                    // B/2, A/1 give two buyers, and A gets both of its records from its single
                    // query.
                    if (!keys.Contains(seller + " " + rank))
                    {
                        keys.Add(seller + " " + rank);
                        buyer = new SellerLog {
                            Seller = seller,
                            Seller_Rank = rank
                        };
                        buyerSales = this.ExecuteDataTable(" Select * From Sell_Log Where Seller=@Seller AND Seller_Rank=@Seller_Rank ", new SQLiteParameter[] { new SQLiteParameter("@Seller", seller), new SQLiteParameter("@Seller_Rank", rank) });
                        purchases = 0;
                        for (int j = 0; j < buyerSales.Rows.Count; j++)
                        {
                            buyer.Sell_Time = buyer.Sell_Time + ConvertHelper.GetString(buyerSales.Rows[j]["Sell_Time"]) + "   ";
                            buyer.Sell_Num += ConvertHelper.GetInteger(buyerSales.Rows[j]["Sell_Num"]);
                            purchases++;
                        }
                        buyers.Add(buyer);
                        if (buyer.Seller.IndexOf("*") == -1)
                        {
                            this.dt_Export.Rows.Add(new object[] { buyer.Seller, buyer.Seller_Rank, purchases, buyer.Sell_Num });
                        }
                    }
                }
                DataTable buyerTable = new DataTable();
                // The Item_Title and Item_Price columns are never filled and stay empty for every
                // buyer.
                buyerTable.Columns.AddRange(new DataColumn[] { new DataColumn("ID", Type.GetType("System.Int32")), new DataColumn("Seller", Type.GetType("System.String")), new DataColumn("Seller_Rank", Type.GetType("System.Int32")), new DataColumn("Item_Title", Type.GetType("System.String")), new DataColumn("Item_Price", Type.GetType("System.String")), new DataColumn("Sell_Num", Type.GetType("System.Int32")), new DataColumn("Sell_Time", Type.GetType("System.String")) });
                for (int i = 0; i < buyers.Count; i++)
                {
                    DataRow row = buyerTable.NewRow();
                    row["ID"] = i + 1;
                    row["Seller"] = buyers[i].Seller;
                    // The rank was kept as text for the key and the query, and is converted back
                    // to a number for the integer column.
                    row["Seller_Rank"] = ConvertHelper.GetInteger(buyers[i].Seller_Rank);
                    row["Sell_Num"] = buyers[i].Sell_Num;
                    row["Sell_Time"] = buyers[i].Sell_Time;
                    buyerTable.Rows.Add(row);
                }
                this.gv_Seller.DataSource = buyerTable;
            }
        }

        private void SetMsg(string msg)
        {
            this.lbl_State.Text = msg;
        }

        /// <summary>
        /// Runs a query on a fresh connection and returns the result as a DataTable that stays
        /// usable after the connection is closed.
        /// </summary>
        private DataTable ExecuteDataTable(string sql, IList<SQLiteParameter> parameters)
        {
            using (SQLiteConnection conn = new SQLiteConnection(this.connectionString))
            {
                conn.Open();
                using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
                {
                    // A null or empty list adds no parameters, so the SQL text is run as given.
                    if ((parameters != null) && (parameters.Count != 0))
                    {
                        foreach (SQLiteParameter parameter in parameters)
                        {
                            cmd.Parameters.Add(parameter);
                        }
                    }
                    SQLiteDataAdapter adapter = new SQLiteDataAdapter(cmd);
                    DataTable dataTable = new DataTable();
                    // Fill loads all rows into memory before the connection closes, so callers can
                    // read the table afterwards.
                    adapter.Fill(dataTable);
                    conn.Close();
                    return dataTable;
                }
            }
        }

        /// <summary>
        /// Inserts one Trend_Data row with bound parameters, opening and closing its own connection
        /// on each call.
        /// </summary>
        private void InsertIntoTrend_Data(string sellTime, int Sell_Num, int Trend_Type)
        {
            using (SQLiteConnection conn = new SQLiteConnection(this.connectionString))
            {
                conn.Open();
                using (SQLiteCommand cmd = new SQLiteCommand(conn))
                {
                    cmd.CommandText = " Insert Into Trend_Data (Sell_Time,Sell_Num,Trend_Type ) Values (@Sell_Time,@Sell_Num,@Trend_Type ) ";
                    cmd.Parameters.AddRange(new SQLiteParameter[] { new SQLiteParameter("@Sell_Time", sellTime), new SQLiteParameter("@Sell_Num", Sell_Num), new SQLiteParameter("@Trend_Type", Trend_Type) });
                    cmd.ExecuteNonQuery();
                }
                conn.Close();
            }
        }

        /// <summary>
        /// Deletes every row from Sell_Log and from Trend_Data, in that order, on one connection.
        /// The tables themselves are kept.
        /// </summary>
        private void CleanDataBase()
        {
            using (SQLiteConnection conn = new SQLiteConnection(this.connectionString))
            {
                conn.Open();
                using (SQLiteCommand cmd = new SQLiteCommand(conn))
                {
                    cmd.CommandText = " Delete From Sell_Log ";
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = " Delete From Trend_Data ";
                    cmd.ExecuteNonQuery();
                }
                conn.Close();
            }
        }

        /// <summary>
        /// Each chart button clears the existing series, then rebinds the chart and the
        /// gv_SellChange grid to one trend type: 1 for day, 2 for week, 3 for month.
        /// </summary>
        private void btn_DayChange_Click(object sender, EventArgs e)
        {
            this.cv_SellChange.Series.Clear();
            this.ChartBindData(1);
        }

        private void btn_WeekChange_Click(object sender, EventArgs e)
        {
            this.cv_SellChange.Series.Clear();
            this.ChartBindData(2);
        }

        private void btn_MonthChange_Click(object sender, EventArgs e)
        {
            this.cv_SellChange.Series.Clear();
            this.ChartBindData(3);
        }

        /// <summary>
        /// Returns the form to its starting state. The labels show "-", the status and start button
        /// get their initial texts, and every grid, the chart, both database tables and dt_Export
        /// are emptied.
        /// </summary>
        private void Reset()
        {
            this.txt_ItemUrl.Text = "";
            this.lbl_30Commission.Text = "-";
            this.lbl_30Promote.Text = "-";
            this.lbl_Commission.Text = "-";
            this.lbl_CommissionRate.Text = "-";
            this.lbl_Price.Text = "-";
            this.lbl_Quanity.Text = "-";
            this.lbl_Score.Text = "-";
            this.lbl_TBK.Text = "-";
            this.lbl_Title.Text = "-";
            this.lbl_State.Text = "就绪";
            this.lbl_Export.Text = "";
            this.lbl_ExportAll.Text = "";
            this.btn_Start.Text = "开始分析";
            // DataSource is set to null before Rows.Clear, so the bound data and any unbound
            // message rows added with RowCount++ are both removed.
            this.gv_PriceChange.DataSource = null;
            this.gv_PriceChange.Rows.Clear();
            this.gv_Sell.DataSource = null;
            this.gv_Sell.Rows.Clear();
            this.gv_SellChange.DataSource = null;
            this.gv_SellChange.Rows.Clear();
            this.gv_Seller.DataSource = null;
            this.gv_Seller.Rows.Clear();
            this.gv_TitleChange.DataSource = null;
            this.gv_TitleChange.Rows.Clear();
            this.cv_SellChange.Series.Clear();
            // With the tables emptied, the views have no sale records to show until new records
            // are written.
            this.CleanDataBase();
            // Clearing dt_Export means an export after Reset has no rows until SellerBindData runs
            // again.
            this.dt_Export.Rows.Clear();
        }

        private void btn_Clear_Click(object sender, EventArgs e)
        {
            this.Reset();
        }

        /// <summary>
        /// The button's caption doubles as the login state. When it shows the logged-in text, a
        /// click logs out.
        /// </summary>
        private void btn_LoginTB_Click(object sender, EventArgs e)
        {
            if (this.btn_LoginTB.Text == "已登录,退出登录")
            {
                this.TBLogin = false;
                this.btn_LoginTB.Text = "登录淘宝";
            }
            else if ((this.TBCookie != "") && (this.TKCookie != ""))
            {
                this.TBLogin = true;
                this.btn_LoginTB.Text = "已登录,退出登录";
            }
            else
            {
                this.LoginTB();
            }
        }

        /// <summary>
        /// Shows the embedded browser, filling the form, on the login page and routes its
        /// DocumentCompleted events to eWeb_TB_DocumentCompleted.
        /// </summary>
        private void LoginTB()
        {
            this.eWeb.Dock = DockStyle.Fill;
            // Removing the handler before adding it keeps exactly one subscription however often
            // this runs. Removing a handler that is not attached does nothing.
            this.eWeb.DocumentCompleted -= new WebBrowserDocumentCompletedEventHandler(this.eWeb_TB_DocumentCompleted);
            this.eWeb.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.eWeb_TB_DocumentCompleted);
            this.eWeb.Navigate("http://www.alimama.com/membersvc/member/login.htm");
            this.eWeb.Visible = true;
        }

        /// <summary>
        /// Passes the label's text to Process.Start, which on the .NET Framework opens it through
        /// the shell, so a web address opens in the default browser.
        /// </summary>
        private void lbl_Navigate(object sender, EventArgs e)
        {
            LinkLabel label = (LinkLabel) sender;
            Process.Start(label.Text);
        }

        /// <summary>
        /// Exports the buyer rows that SellerBindData collected in dt_Export.
        /// </summary>
        private void lbl_Export_DoubleClick(object sender, EventArgs e)
        {
            this.ExportToCsv(this.dt_Export);
        }
    }
}
