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
        private void BindGv_Sell()
        {
            DataTable table = new DataTable();
            DataColumnCollection columns = table.Columns;
            columns.AddRange(new DataColumn[] { new DataColumn("ID", Type.GetType("System.Int32")), new DataColumn("Seller", Type.GetType("System.String")), new DataColumn("Seller_Rank", Type.GetType("System.Int32")), new DataColumn("Item_Title", Type.GetType("System.String")), new DataColumn("Item_Cats", Type.GetType("System.String")), new DataColumn("Item_Price", Type.GetType("System.String")), new DataColumn("Sell_Num", Type.GetType("System.Int32")), new DataColumn("Sell_Time", Type.GetType("System.DateTime")) });
            string sql = " Select * From Sell_Log Order By Sell_Time Desc ";
            DataTable table2 = this.ExecuteDataTable(sql, null);
            int count = table2.Rows.Count;
            if (count > 0)
            {
                for (int i = 0; i < count; i++)
                {
                    DataRow row = table.NewRow();
                    // ID is a display sequence starting at 1 in newest-first order, not the
                    // database key.
                    row["ID"] = i + 1;
                    row["Seller"] = ConvertHelper.GetString(table2.Rows[i]["Seller"]);
                    row["Seller_Rank"] = ConvertHelper.GetInteger(table2.Rows[i]["Seller_Rank"]);
                    row["Item_Title"] = ConvertHelper.GetString(table2.Rows[i]["Item_Title"]);
                    row["Item_Cats"] = ConvertHelper.GetString(table2.Rows[i]["Item_Cats"]);
                    row["Item_Price"] = ConvertHelper.GetString(table2.Rows[i]["Item_Price"]);
                    row["Sell_Num"] = ConvertHelper.GetInteger(table2.Rows[i]["Sell_Num"]);
                    row["Sell_Time"] = ConvertHelper.GetDateTime(table2.Rows[i]["Sell_Time"]);
                    table.Rows.Add(row);
                }
                // The grid is only rebound when rows exist. With no records, it keeps whatever it
                // showed before.
                this.gv_Sell.DataSource = table;
            }
        }

        /// <summary>
        /// Rebuilds the Trend_Data rows from Sell_Log for three granularities: Trend_Type 1 is
        /// daily, 2 is weekly and 3 is monthly. It only inserts, so Reset or CleanDataBase must
        /// empty Trend_Data first or the charts will show duplicate points. Nothing happens when
        /// Sell_Log is empty.
        /// </summary>
        private void DealChartData()
        {
            string sql = " Select * From  Sell_Log  ";
            using (DataTable table = this.ExecuteDataTable(sql, null))
            {
                if (table.Rows.Count > 0)
                {
                    DateTime time;
                    DateTime time2;
                    DataTable table2 = this.ExecuteDataTable(" Select Min(Sell_Time) as Sell_Time  From Sell_Log", null);
                    if (table2.Rows.Count > 0)
                    {
                        // The earliest sale is cut to midnight by round-tripping through
                        // ToShortDateString, so the loops below step over whole days from a clean
                        // boundary. The latest sale keeps its time of day.
                        time = ConvertHelper.GetDateTime(ConvertHelper.GetDateTime(table2.Rows[0]["Sell_Time"]).ToShortDateString());
                    }
                    else
                    {
                        time = DateTime.Now;
                    }
                    DataTable table3 = this.ExecuteDataTable("Select Max(Sell_Time)  as Sell_Time From Sell_Log", null);
                    if (table3.Rows.Count > 0)
                    {
                        time2 = ConvertHelper.GetDateTime(table3.Rows[0]["Sell_Time"]);
                    }
                    else
                    {
                        time2 = DateTime.Now;
                    }
                    // When all sales fall on one day, the day total is taken from the rows already
                    // loaded, with no per-day query.
                    if ((time.Year == time2.Year) && (time.Date == time2.Date))
                    {
                        int num = 0;
                        for (int i = 0; i < table.Rows.Count; i++)
                        {
                            num += ConvertHelper.GetInteger(table.Rows[i]["Sell_Num"]);
                        }
                        this.InsertIntoTrend_Data(time.ToString("yyyy-MM-dd"), num, 1);
                    }
                    else
                    {
                        using (SQLiteConnection conn = new SQLiteConnection(this.connectionString))
                        {
                            conn.Open();
                            using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
                            {
                                // All daily inserts are collected into one begin/commit batch, so
                                // they are written in a single transaction and one round trip, not
                                // one commit per day.
                                string str2 = "begin;";
                                // The loop runs while time3 <= time2. Because time3 is at midnight
                                // and time2 keeps its clock time, the last day is covered whatever
                                // the time of its latest sale. Example: a first sale on 03-01 10:00
                                // and a last sale on 03-03 15:20 give days 03-01, 03-02 and 03-03.
                                for (DateTime time3 = time; time3 <= time2; time3 = time3.AddDays(1.0))
                                {
                                    int num3 = 0;
                                    // Sell_Time is compared after SQLite converts it to local
                                    // time, so each day bucket matches the local calendar day that
                                    // DateTime.ToString produces on the C# side.
                                    cmd.CommandText = " Select Sell_Num From Sell_Log Where strftime ('%Y-%m-%d',Sell_Time,'localtime')='" + time3.ToString("yyyy-MM-dd") + "' ";
                                    SQLiteDataAdapter adapter = new SQLiteDataAdapter(cmd);
                                    DataTable table4 = new DataTable();
                                    adapter.Fill(table4);
                                    if (table4.Rows.Count > 0)
                                    {
                                        for (int j = 0; j < table4.Rows.Count; j++)
                                        {
                                            num3 += ConvertHelper.GetInteger(table4.Rows[j]["Sell_Num"]);
                                        }
                                    }
                                    str2 = str2 + " Insert Into Trend_Data (Sell_Time,Sell_Num,Trend_Type ) Values ('" + time3.ToString("yyyy-MM-dd") + "'," + num3 + ",1 ); ";
                                }
                                str2 = str2 + "commit;";
                                cmd.CommandText = str2;
                                cmd.ExecuteNonQuery();
                            }
                            conn.Close();
                        }
                    }
                    // The same shortcut applies when everything falls in a single week.
                    if ((time.Year == time2.Year) && (this.GetWeekOfYear(time) == this.GetWeekOfYear(time2)))
                    {
                        int num5 = 0;
                        for (int k = 0; k < table.Rows.Count; k++)
                        {
                            num5 += ConvertHelper.GetInteger(table.Rows[k]["Sell_Num"]);
                        }
                        this.InsertIntoTrend_Data(time.ToString("yyyy-") + this.GetWeekOfYear(time).ToString("00"), num5, 2);
                    }
                    else
                    {
                        using (SQLiteConnection conn2 = new SQLiteConnection(this.connectionString))
                        {
                            conn2.Open();
                            using (SQLiteCommand cmd2 = new SQLiteCommand(sql, conn2))
                            {
                                string str5 = "begin;";
                                // The end bound is the Monday after the latest sale, so that the
                                // week holding it is still visited and no later week is.
                                for (DateTime time4 = time; time4 < time2.Date.AddDays(7 - ((int)time2.DayOfWeek + 6) % 7); time4 = time4.AddDays(7.0))
                                {
                                    int num9 = 0;
                                    // Matches rows by year and by SQLite's %W week number, which
                                    // GetWeekOfYear gives too, zero-padded as %W is: Monday starts
                                    // the week and the days before the first Monday fall in week 00.
                                    cmd2.CommandText = " Select Sell_Num From Sell_Log Where strftime ('%Y',Sell_Time,'localtime')='" + time4.Year + "'    AND strftime ('%W',Sell_Time,'localtime')='" + this.GetWeekOfYear(time4).ToString("00") + "' ";
                                    SQLiteDataAdapter adapter2 = new SQLiteDataAdapter(cmd2);
                                    DataTable table5 = new DataTable();
                                    adapter2.Fill(table5);
                                    if (table5.Rows.Count > 0)
                                    {
                                        for (int m = 0; m < table5.Rows.Count; m++)
                                        {
                                            num9 += ConvertHelper.GetInteger(table5.Rows[m]["Sell_Num"]);
                                        }
                                    }
                                    str5 = str5 + " Insert Into Trend_Data (Sell_Time,Sell_Num,Trend_Type ) Values ('" + time4.ToString("yyyy-") + this.GetWeekOfYear(time4).ToString("00") + "'," + num9 + ",2 ); ";
                                }
                                str5 = str5 + "commit;";
                                cmd2.CommandText = cmd2.CommandText = str5;
                                cmd2.ExecuteNonQuery();
                            }
                            conn2.Close();
                        }
                    }
                    // The same shortcut applies when everything falls in a single month.
                    if ((time.Year == time2.Year) && (time.Month == time2.Month))
                    {
                        int num13 = 0;
                        for (int n = 0; n < table.Rows.Count; n++)
                        {
                            num13 += ConvertHelper.GetInteger(table.Rows[n]["Sell_Num"]);
                        }
                        this.InsertIntoTrend_Data(time.ToString("yyyy-MM"), num13, 3);
                    }
                    else
                    {
                        using (SQLiteConnection conn3 = new SQLiteConnection(this.connectionString))
                        {
                            conn3.Open();
                            using (SQLiteCommand cmd3 = new SQLiteCommand(sql, conn3))
                            {
                                // Months are stepped with AddMonths from the first day of the
                                // first sale's month up to the latest sale, so a partly covered
                                // final month is included. Each month is written with its own
                                // ExecuteNonQuery, not in a batch.
                                for (DateTime time5 = time.AddDays(1 - time.Day); time5 <= time2; time5 = time5.AddMonths(1))
                                {
                                    int num15 = 0;
                                    cmd3.CommandText = " Select Sell_Num From Sell_Log Where strftime ('%Y-%m',Sell_Time,'localtime')='" + time5.ToString("yyyy-MM") + "' ";
                                    SQLiteDataAdapter adapter3 = new SQLiteDataAdapter(cmd3);
                                    DataTable table6 = new DataTable();
                                    adapter3.Fill(table6);
                                    if (table6.Rows.Count > 0)
                                    {
                                        for (int num16 = 0; num16 < table6.Rows.Count; num16++)
                                        {
                                            num15 += ConvertHelper.GetInteger(table6.Rows[num16]["Sell_Num"]);
                                        }
                                    }
                                    cmd3.CommandText = cmd3.CommandText = " Insert Into Trend_Data (Sell_Time,Sell_Num,Trend_Type ) Values (@Sell_Time,@Sell_Num,@Trend_Type ) ";
                                    cmd3.Parameters.Clear();
                                    cmd3.Parameters.AddRange(new SQLiteParameter[] { new SQLiteParameter("@Sell_Time", time5.ToString("yyyy-MM")), new SQLiteParameter("@Sell_Num", num15), new SQLiteParameter("@Trend_Type", 3) });
                                    cmd3.ExecuteNonQuery();
                                }
                            }
                            conn3.Close();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Type selects the Trend_Data granularity: 1 for day, 2 for week, 3 for month. The method
        /// adds a series without removing any, so callers clear cv_SellChange.Series first or the
        /// lines pile up.
        /// </summary>
        private void ChartBindData(int Type)
        {
            List<LineAreaSeriesData> datasource = new List<LineAreaSeriesData>();
            DataTable table = new DataTable();
            DataColumnCollection columns = table.Columns;
            columns.AddRange(new DataColumn[] { new DataColumn("ID", System.Type.GetType("System.Int32")), new DataColumn("Sell_Num", System.Type.GetType("System.Int32")), new DataColumn("Sell_Time", System.Type.GetType("System.String")) });
            // Sorting on Sell_Time as text gives time order only because the keys are zero-padded,
            // like "yyyy-MM-dd" and "yyyy-MM".
            DataTable table2 = this.ExecuteDataTable(" Select * From Trend_Data Where Trend_Type=" + Type + " Order By Sell_Time ASC ", null);
            for (int i = 0; i < table2.Rows.Count; i++)
            {
                DataRow row = table.NewRow();
                row["ID"] = i + 1;
                row["Sell_Time"] = ConvertHelper.GetString(table2.Rows[i]["Sell_Time"]);
                row["Sell_Num"] = ConvertHelper.GetInteger(table2.Rows[i]["Sell_Num"]);
                table.Rows.Add(row);
                // Substring(5) removes the "yyyy-" prefix for the axis label. For example,
                // "2015-03-07" becomes "03-07" and "2015-03" becomes "03". A key shorter than five
                // characters would throw here.
                datasource.Add(new LineAreaSeriesData(ConvertHelper.GetDouble(table2.Rows[i]["Sell_Num"]), ConvertHelper.GetString(table2.Rows[i]["Sell_Time"]).Substring(5)));
            }
            this.gv_SellChange.DataSource = table;
            LineSeries item = new LineSeries
            {
                PointSize = new SizeF(5f, 5f),
                BorderWidth = 2f,
                CategoryMember = "Time",
                ValueMember = "Profit",
                DataSource = datasource,
                ShowLabels = true
            };
            this.cv_SellChange.ShowGrid = true;
            this.cv_SellChange.Series.Add(item);
            this.cv_SellChange.View.Margin = new Padding(0, 0, 30, 0);
            this.cv_SellChange.Refresh();
        }

        private void PriceChangeBindData()
        {
            // A dash after position 1 means the listing shows a price range such as "10.00-20.00".
            // No single price can then be followed, so one explanatory row is shown. A dash at
            // position 0 or 1 does not count as a range.
            if (PubData.Item.Item_Price.IndexOf("-") > 1)
            {
                this.gv_PriceChange.RowCount++;
                this.gv_PriceChange.Rows[0].Cells[0].Value = 1;
                this.gv_PriceChange.Rows[0].Cells[1].Value = "该商品的价格是" + PubData.Item.Item_Price + "，无法确定其价格变化";
                this.gv_PriceChange.Rows[0].Cells[2].Value = DateTime.Now;
            }
            else
            {
                // Only rows with Item_IsCut=0 take part in the price comparison.
                string sql = " Select * From Sell_Log Where Item_IsCut=0 Order By Sell_Time ASC ";
                DataTable table = this.ExecuteDataTable(sql, null);
                int count = table.Rows.Count;
                if (count > 0)
                {
                    List<ItemChange> list = new List<ItemChange>();
                    // Each row is compared with the row just before it in time order. A change is
                    // recorded at the later row and carries the new price. One record, or a run of
                    // equal prices, gives an empty list.
                    for (int num2 = 1; num2 < count; num2++)
                    {
                        if (ConvertHelper.GetDecimal(table.Rows[num2 - 1]["Item_Price"]) != ConvertHelper.GetDecimal(table.Rows[num2]["Item_Price"]))
                        {
                            ItemChange item = new ItemChange {
                                time = ConvertHelper.GetString(table.Rows[num2]["Sell_Time"]),
                                change = ConvertHelper.GetString(table.Rows[num2]["Item_Price"])
                            };
                            list.Add(item);
                        }
                    }
                    if (list.Count == 0)
                    {
                        this.gv_PriceChange.RowCount++;
                        this.gv_PriceChange.Rows[0].Cells[0].Value = 1;
                        this.gv_PriceChange.Rows[0].Cells[1].Value = "在取到的记录中没有发现价格的变化";
                        // When no change is found, the earliest sale time is shown as the
                        // reference time.
                        this.gv_PriceChange.Rows[0].Cells[2].Value = table.Rows[0]["Sell_Time"];
                    }
                    else
                    {
                        DataTable table2 = new DataTable();
                        DataColumnCollection columns = table2.Columns;
                        columns.AddRange(new DataColumn[] { new DataColumn("ID", Type.GetType("System.Int32")), new DataColumn("Item_Price", Type.GetType("System.String")), new DataColumn("Sell_Time", Type.GetType("System.String")) });
                        for (int i = 0; i < list.Count; i++)
                        {
                            DataRow row = table2.NewRow();
                            row["ID"] = i + 1;
                            row["Item_Price"] = ConvertHelper.GetString(list[i].change);
                            row["Sell_Time"] = ConvertHelper.GetString(list[i].time);
                            table2.Rows.Add(row);
                        }
                        this.gv_PriceChange.DataSource = table2;
                    }
                }
                else
                {
                    this.gv_PriceChange.RowCount++;
                    this.gv_PriceChange.Rows[0].Cells[0].Value = 1;
                    this.gv_PriceChange.Rows[0].Cells[1].Value = "在取到的记录中没有发现价格的变化";
                    this.gv_PriceChange.Rows[0].Cells[2].Value = DateTime.Now;
                }
            }
        }

        private void TitleChangeBindData()
        {
            string sql = " Select * From Sell_Log Order By Sell_Time ASC  ";
            DataTable table = this.ExecuteDataTable(sql, null);
            int count = table.Rows.Count;
            if (count > 0)
            {
                List<ItemChange> list = new List<ItemChange>();
                // This works like the price scan, but it compares titles as strings and keeps both
                // the old and the new title in the change text.
                for (int num2 = 1; num2 < count; num2++)
                {
                    if (ConvertHelper.GetString(table.Rows[num2 - 1]["Item_Title"]) != ConvertHelper.GetString(table.Rows[num2]["Item_Title"]))
                    {
                        ItemChange item = new ItemChange {
                            time = ConvertHelper.GetString(table.Rows[num2]["Sell_Time"]),
                            change = "标题   " + ConvertHelper.GetString(table.Rows[num2 - 1]["Item_Title"]) + "   改为   " + ConvertHelper.GetString(table.Rows[num2]["Item_Title"])
                        };
                        list.Add(item);
                    }
                }
                if (list.Count == 0)
                {
                    this.gv_TitleChange.RowCount++;
                    this.gv_TitleChange.Rows[0].Cells[0].Value = 1;
                    this.gv_TitleChange.Rows[0].Cells[1].Value = "在取到的记录中没有发现标题的变化";
                    this.gv_TitleChange.Rows[0].Cells[2].Value = table.Rows[0]["Sell_Time"];
                }
                else
                {
                    DataTable table2 = new DataTable();
                    DataColumnCollection columns = table2.Columns;
                    columns.AddRange(new DataColumn[] { new DataColumn("ID", Type.GetType("System.Int32")), new DataColumn("Item_Title", Type.GetType("System.String")), new DataColumn("Sell_Time", Type.GetType("System.String")) });
                    for (int i = 0; i < list.Count; i++)
                    {
                        DataRow row = table2.NewRow();
                        row["ID"] = i + 1;
                        row["Item_Title"] = ConvertHelper.GetString(list[i].change);
                        row["Sell_Time"] = ConvertHelper.GetString(list[i].time);
                        table2.Rows.Add(row);
                    }
                    this.gv_TitleChange.DataSource = table2;
                }
            }
        }

        /// <summary>
        /// Groups sales per buyer, keyed on name plus rank. The same name with a different rank
        /// counts as a separate buyer. Each distinct buyer needs one extra query.
        /// </summary>
        private void SellerBindData()
        {
            string sql = " Select * From Sell_Log  ";
            DataTable table = this.ExecuteDataTable(sql, null);
            int count = table.Rows.Count;
            if (count > 0)
            {
                List<string> list = new List<string>();
                List<SellerLog> list2 = new List<SellerLog>();
                // The first row is handled before the loop so that the key list and dt_Export
                // start with it. The loop then begins at index 1.
                list.Add(ConvertHelper.GetString(table.Rows[0]["Seller"]) + " " + ConvertHelper.GetString(table.Rows[0]["Seller_Rank"]));
                SellerLog item = new SellerLog {
                    Seller = ConvertHelper.GetString(table.Rows[0]["Seller"]),
                    Seller_Rank = ConvertHelper.GetString(table.Rows[0]["Seller_Rank"])
                };
                DataTable table2 = this.ExecuteDataTable(" Select * From Sell_Log Where Seller=@Seller AND Seller_Rank=@Seller_Rank ", new SQLiteParameter[] { new SQLiteParameter("@Seller", item.Seller), new SQLiteParameter("@Seller_Rank", item.Seller_Rank) });
                int num = 0;
                for (int i = 0; i < table2.Rows.Count; i++)
                {
                    // All sale times for a buyer are joined into one display string, separated by
                    // three spaces. Sell_Num adds up quantities, while num counts records.
                    item.Sell_Time = item.Sell_Time + ConvertHelper.GetString(table2.Rows[i]["Sell_Time"]) + "   ";
                    item.Sell_Num += ConvertHelper.GetInteger(table2.Rows[i]["Sell_Num"]);
                    num++;
                }
                list2.Add(item);
                // Names that contain "*" still show in the grid but are left out of dt_Export, so
                // only names without "*" reach the exported buyer list.
                if (item.Seller.IndexOf("*") == -1)
                {
                    // The export row order is name, rank, record count, total quantity, and it
                    // must match the dt_Export columns.
                    this.dt_Export.Rows.Add(new object[] { item.Seller, item.Seller_Rank, num, item.Sell_Num });
                }
                for (int j = 1; j < count; j++)
                {
                    string str = ConvertHelper.GetString(table.Rows[j]["Seller"]);
                    string str2 = ConvertHelper.GetString(table.Rows[j]["Seller_Rank"]);
                    if (!list.Contains(str + " " + str2))
                    {
                        list.Add(str + " " + str2);
                        item = new SellerLog {
                            Seller = str,
                            Seller_Rank = str2
                        };
                        DataTable table3 = this.ExecuteDataTable(" Select * From Sell_Log Where Seller=@Seller AND Seller_Rank=@Seller_Rank ", new SQLiteParameter[] { new SQLiteParameter("@Seller", str), new SQLiteParameter("@Seller_Rank", str2) });
                        num = 0;
                        for (int k = 0; k < table3.Rows.Count; k++)
                        {
                            item.Sell_Time = item.Sell_Time + ConvertHelper.GetString(table3.Rows[k]["Sell_Time"]) + "   ";
                            item.Sell_Num += ConvertHelper.GetInteger(table3.Rows[k]["Sell_Num"]);
                            num++;
                        }
                        list2.Add(item);
                        if (item.Seller.IndexOf("*") == -1)
                        {
                            this.dt_Export.Rows.Add(new object[] { item.Seller, item.Seller_Rank, num, item.Sell_Num });
                        }
                    }
                }
                DataTable table4 = new DataTable();
                DataColumnCollection columns = table4.Columns;
                // Item_Title and Item_Price are declared but never filled here, so they stay empty
                // in the buyer grid.
                columns.AddRange(new DataColumn[] { new DataColumn("ID", Type.GetType("System.Int32")), new DataColumn("Seller", Type.GetType("System.String")), new DataColumn("Seller_Rank", Type.GetType("System.Int32")), new DataColumn("Item_Title", Type.GetType("System.String")), new DataColumn("Item_Price", Type.GetType("System.String")), new DataColumn("Sell_Num", Type.GetType("System.Int32")), new DataColumn("Sell_Time", Type.GetType("System.String")) });
                for (int l = 0; l < list2.Count; l++)
                {
                    DataRow row = table4.NewRow();
                    row["ID"] = l + 1;
                    row["Seller"] = list2[l].Seller;
                    row["Seller_Rank"] = ConvertHelper.GetInteger(list2[l].Seller_Rank);
                    row["Sell_Num"] = ConvertHelper.GetInteger(list2[l].Sell_Num);
                    row["Sell_Time"] = ConvertHelper.GetString(list2[l].Sell_Time);
                    table4.Rows.Add(row);
                }
                this.gv_Seller.DataSource = table4;
            }
        }

        private void SetMsg(string msg)
        {
            this.lbl_State.Text = msg;
        }

        /// <summary>
        /// Each call opens and closes its own connection, and the table is fully filled before the
        /// connection is released. A null or empty parameter list runs the SQL as it is.
        /// </summary>
        private DataTable ExecuteDataTable(string sql, IList<SQLiteParameter> parameters)
        {
            using (SQLiteConnection conn = new SQLiteConnection(this.connectionString))
            {
                conn.Open();
                using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
                {
                    if ((parameters != null) && (parameters.Count != 0))
                    {
                        foreach (SQLiteParameter parameter in parameters)
                        {
                            cmd.Parameters.Add(parameter);
                        }
                    }
                    SQLiteDataAdapter adapter = new SQLiteDataAdapter(cmd);
                    DataTable dataTable = new DataTable();
                    adapter.Fill(dataTable);
                    conn.Close();
                    return dataTable;
                }
            }
        }

        /// <summary>
        /// Sell_Time is a text key whose format depends on Trend_Type: "yyyy-MM-dd" for days,
        /// "yyyy-" plus a week number for weeks, and "yyyy-MM" for months.
        /// </summary>
        private void InsertIntoTrend_Data(string dt, int Sell_Num, int Trend_Type)
        {
            using (SQLiteConnection conn = new SQLiteConnection(this.connectionString))
            {
                conn.Open();
                using (SQLiteCommand cmd = new SQLiteCommand(conn))
                {
                    cmd.CommandText = " Insert Into Trend_Data (Sell_Time,Sell_Num,Trend_Type ) Values (@Sell_Time,@Sell_Num,@Trend_Type ) ";
                    cmd.Parameters.AddRange(new SQLiteParameter[] { new SQLiteParameter("@Sell_Time", dt), new SQLiteParameter("@Sell_Num", Sell_Num), new SQLiteParameter("@Trend_Type", Trend_Type) });
                    cmd.ExecuteNonQuery();
                }
                conn.Close();
            }
        }

        /// <summary>
        /// Removes all data from both tables. The analysis state of the current listing is lost.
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
        /// Clears the grids' DataSource before clearing their Rows so that bound rows are released.
        /// The database is wiped as well, so a new analysis starts from empty tables.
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
            this.CleanDataBase();
            this.dt_Export.Rows.Clear();
        }

        private void btn_Clear_Click(object sender, EventArgs e)
        {
            this.Reset();
        }

        private void btn_LoginTB_Click(object sender, EventArgs e)
        {
            // The button caption itself stores the login state. Any change to this text must also
            // be made where it is assigned.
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

        private void LoginTB()
        {
            this.eWeb.Dock = DockStyle.Fill;
            // The handler is removed before it is added, so repeated logins never attach it twice
            // and never fire it more than once per page load.
            this.eWeb.DocumentCompleted -= new WebBrowserDocumentCompletedEventHandler(this.eWeb_TB_DocumentCompleted);
            this.eWeb.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.eWeb_TB_DocumentCompleted);
            this.eWeb.Navigate("http://www.alimama.com/membersvc/member/login.htm");
            this.eWeb.Visible = true;
        }

        private void lbl_Navigate(object sender, EventArgs e)
        {
            LinkLabel label = (LinkLabel) sender;
            // The label text is passed straight to Process.Start, so it must hold a URL or path
            // that the shell can open.
            Process.Start(label.Text);
        }

        private void lbl_Export_DoubleClick(object sender, EventArgs e)
        {
            this.ExportToCsv(this.dt_Export);
        }
    }
}
