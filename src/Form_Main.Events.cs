/*
 * Holds the main form's handlers for exporting the Sell_Log table to CSV, for the grids, the
 * update check, the embedded browser login and the worker threads. The export reads rows through
 * ExecuteDataTable, renames the columns to the CSV headers and hands the table to ExportToCsv. The
 * browser login stores cookies and sets TBLogin, and that flag decides whether timer_Tick waits on
 * thread alone or on thread1 to thread10 before it stops the timer and calls T_AllComplete.
 * GoToItem suspends thread until btn_CloseeWeb_Click resumes it, while btn_Stop_Click and
 * Form_Main_FormClosing resume any suspended worker, and closing also aborts those still running.
 */
using System;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Telerik.WinControls.Data;
using GetFullCookie;
using System.Xml;
using System.Text;
using System.IO;
using System.Threading;
using Telerik.WinControls;
using System.Diagnostics;
using HtmlAgilityPack;
using System.Data;
using System.Data.SQLite;
using ItemSaleAnalysis.GoToServer;
using System.Globalization;

namespace ItemSaleAnalysis
{
    public partial class Form_Main : Telerik.WinControls.UI.RadForm
    {
        #region 导出全部交易记录
        /// <summary>
        /// Double-click handler that sends the whole Sell_Log table, newest sale first, to
        /// ExportToCsv under renamed headers; an empty table gives only a message and no file
        /// dialog.
        /// </summary>
        private void lbl_ExportAll_DoubleClick(object sender, EventArgs e)
        {
            #region 建立新独立字典
            // The column order here fixes the positions that the renames below rely on.
            string sql = " Select Seller,Seller_Rank,Item_Title,Item_Cats,Item_Price,Sell_Num,Sell_Time From Sell_Log Order By Sell_Time Desc ";
            DataTable dt = ExecuteDataTable(sql, null);
            #endregion

            if (dt.Rows.Count == 0)
            {
                MessageBox.Show("无数据可导出", "提示");
            }
            else
            {
                // Renames go by position, so they must stay in step with the SELECT list; the new
                // names become the CSV header line.
                dt.Columns[0].ColumnName = "买家";
                dt.Columns[1].ColumnName = "买家等级";
                dt.Columns[2].ColumnName = "宝贝标题";
                dt.Columns[3].ColumnName = "款式和型号";
                dt.Columns[4].ColumnName = "宝贝价格";
                dt.Columns[5].ColumnName = "购买数量";
                dt.Columns[6].ColumnName = "购买时间";

                // ExportToCsv shows its own success or failure messages; its return value is not
                // used here.
                ExportToCsv(dt);
            }
        }
        /// <summary>
        /// Returns true only after the file is written; cancelling the dialog, a file that cannot
        /// be opened for writing, or any exception while writing returns false.
        /// </summary>
        bool ExportToCsv(DataTable dt)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "CSV(逗号分隔)(*.csv)|*.csv";
            saveFileDialog.FilterIndex = 0;
            saveFileDialog.RestoreDirectory = true;
            // CreatePrompt makes the dialog ask before a new file is created; RestoreDirectory
            // puts the working directory back after the dialog closes.
            saveFileDialog.CreatePrompt = true;
            saveFileDialog.Title = "保存为CSV(逗号分隔)文件";
            // FileName is empty before the dialog is shown, so the suggested name is just the
            // fixed text with its .csv ending.
            saveFileDialog.FileName = saveFileDialog.FileName + "所有交易记录.csv";

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Checked before OpenFile so that a file held by another program gives a message
                // instead of an exception from OpenFile.
                if (IsFileOpen(saveFileDialog.FileName))
                {
                    MessageBox.Show("先关闭重名的文件，再尝试导出数据", "提示");
                    return false;
                }
                Stream myStream = saveFileDialog.OpenFile();

                // Code page 0 gives the system's default encoding, so the Chinese headers and
                // titles are written in the local ANSI code page rather than UTF-8.
                StreamWriter sw = new StreamWriter(myStream, Encoding.GetEncoding(0));
                string str = "";
                try
                {
                    //写标题
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        // A comma goes before every column but the first, so the seven renamed
                        // columns give a header of seven names joined by six commas.
                        if (i > 0)
                        {
                            str += ",";
                        }
                        str += dt.Columns[i].ColumnName;
                    }
                    str.Remove(str.Length - 1);
                    sw.WriteLine(str);
                    //写内容
                    for (int j = 0; j < dt.Rows.Count; j++)
                    {
                        string tempStr = "";
                        for (int k = 0; k < dt.Columns.Count; k++)
                        {
                            if (k > 0)
                            {
                                tempStr += ",";
                            }
                            // A DataTable holds DBNull, not null, for missing values;
                            // DBNull.ToString() is the empty string, so such cells come out empty
                            // through the other branch.
                            if (dt.Rows[j][k] == null)
                            {
                                tempStr = tempStr + "";
                            }
                            else
                            {
                                string columnStr = dt.Rows[j][k].ToString().Trim();
                                // Spaces are trimmed and each ASCII comma becomes a full-width
                                // one, so a value cannot add columns: a title "A,B" is written as
                                // "A，B".
                                tempStr += columnStr.Replace(",", "，");
                            }
                        }
                        tempStr.Remove(tempStr.Length - 1);
                        sw.WriteLine(tempStr);
                    }
                    sw.Close();
                    myStream.Close();

                    MessageBox.Show("导出成功!", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                }
                catch (Exception e)
                {
                    // The whole exception text, stack trace included, is shown to the user.
                    MessageBox.Show(e.ToString());
                    return false;
                }
                finally
                {
                    sw.Close();
                    myStream.Close();
                }
                // Reached only after a successful write, since the catch returns false first.
                return true;
            }
            return false;
        }
        #endregion

        #region 导出线程
        private void gv_Soft_CellDoubleClick(object sender, GridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 1)
            {
                // Only double-clicks in column 1 act; the text of column 3 in the same row goes to
                // Process.Start, which opens it with the shell's default handler, e.g. a URL in
                // the browser.
                System.Diagnostics.Process.Start(gv_Soft.Rows[e.RowIndex].Cells[3].Value.ToString());
            }
        }
        private void gv_CustomSorting(object sender, GridViewCustomSortingEventArgs e)
        {
            // Whatever column the user sorts, rows are ordered by cell 0 through compare1;
            // descending order uses the same comparison with its sign flipped, e.g. a result of 1
            // becomes -1.
            if (e.Column.SortOrder == RadSortOrder.Ascending)
            {
                e.SortResult = compare1.Compare(e.Row1.Cells[0].Value, e.Row2.Cells[0].Value);
            }
            else
            {
                e.SortResult = compare1.Compare(e.Row1.Cells[0].Value, e.Row2.Cells[0].Value) * (-1);
            }
        }
        #endregion

        #region 时间、等级转换

        /// <summary>
        /// 获得本年度的第几周
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public int GetWeekOfYear(System.DateTime dt)
        {
            // Numbered as SQLite's %W, which DealChartData matches it with: each Monday starts a
            // new week, and the days before the year's first Monday are in week 0.
            return (dt.DayOfYear + 6 - ((int)dt.DayOfWeek + 6) % 7) / 7;
        }

        /// <summary>
        /// 根据店铺小图获得星级 暂时未用到
        /// </summary>
        /// <param name="pic"></param>
        /// <returns></returns>
        public string GetSeller_Rank(string pic)
        {
            // Maps twenty badge image URLs to "1" to "20": the groups red, blue, cap and crown
            // come in that order with five levels each, so group g (counting from 0) at level n
            // gives 5g + n, e.g. blue level 3 gives 8. Any other string, null included, leaves
            // "0".
            string str = "0";
            switch (pic)
            {
                case "http://pics.taobaocdn.com/newrank/b_red_1.gif":
                    str = "1";
                    break;
                case "http://pics.taobaocdn.com/newrank/b_red_2.gif":
                    str = "2";
                    break;
                case "http://pics.taobaocdn.com/newrank/b_red_3.gif":
                    str = "3";
                    break;
                case "http://pics.taobaocdn.com/newrank/b_red_4.gif":
                    str = "4";
                    break;
                case "http://pics.taobaocdn.com/newrank/b_red_5.gif":
                    str = "5";
                    break;
                case "http://pics.taobaocdn.com/newrank/b_blue_1.gif":
                    str = "6";
                    break;
                case "http://pics.taobaocdn.com/newrank/b_blue_2.gif":
                    str = "7";
                    break;
                case "http://pics.taobaocdn.com/newrank/b_blue_3.gif":
                    str = "8";
                    break;
                case "http://pics.taobaocdn.com/newrank/b_blue_4.gif":
                    str = "9";
                    break;
                case "http://pics.taobaocdn.com/newrank/b_blue_5.gif":
                    str = "10";
                    break;
                case "http://pics.taobaocdn.com/newrank/b_cap_1.gif":
                    str = "11";
                    break;
                case "http://pics.taobaocdn.com/newrank/b_cap_2.gif":
                    str = "12";
                    break;
                case "http://pics.taobaocdn.com/newrank/b_cap_3.gif":
                    str = "13";
                    break;
                case "http://pics.taobaocdn.com/newrank/b_cap_4.gif":
                    str = "14";
                    break;
                case "http://pics.taobaocdn.com/newrank/b_cap_5.gif":
                    str = "15";
                    break;
                case "http://pics.taobaocdn.com/newrank/b_crown_1.gif":
                    str = "16";
                    break;
                case "http://pics.taobaocdn.com/newrank/b_crown_2.gif":
                    str = "17";
                    break;
                case "http://pics.taobaocdn.com/newrank/b_crown_3.gif":
                    str = "18";
                    break;
                case "http://pics.taobaocdn.com/newrank/b_crown_4.gif":
                    str = "19";
                    break;
                case "http://pics.taobaocdn.com/newrank/b_crown_5.gif":
                    str = "20";
                    break;
            }
            return str;
        }
        #endregion


        /// <summary>
        /// 获取itemid
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        private string GetItemId(string url)
        {
            // A url without '?' gives "", as one without an id does. Only the text between the
            // first and second '?' is searched. Each parameter checked before a match must
            // contain '='.
            string iid = "";
            if (url.IndexOf('?') < 0) return iid;
            // Index 1 is the text after the first '?', so a url ending in '?' gives an empty query
            // and no match.
            string itemid = url.Split(new[] { '?' })[1];
            string[] itemids = itemid.Split(new[] { '&' });
            for (int i = 0; i < itemids.Length; i++)
            {
                // The first parameter named id, default_item_id or mallstItemId wins, whatever its
                // position; e.g. "a=1&id=42&default_item_id=7" gives "42".
                if (itemids[i].Split(new[] { '=' })[0] == "id" || itemids[i].Split(new[] { '=' })[0] == "default_item_id" || itemids[i].Split(new[] { '=' })[0] == "mallstItemId")
                {
                    // The value is only the text up to any second '=', e.g. "id=4=5" gives "4".
                    iid = itemids[i].Split(new[] { '=' })[1];
                    break;
                }
            }
            return iid;
        }

        #region 线程内访问主线程内问题
        private void SetLabelText(RadLabel lbl, string text)
        {
            lbl.Text = text;
        }
        #endregion

        #region 搜索全部买家
        void GoToItem()
        {
            // thread stays paused while the item page is shown; btn_CloseeWeb_Click resumes it,
            // and btn_Stop_Click and Form_Main_FormClosing also resume it if it is still
            // suspended.
            thread.Suspend();

            this.eWeb.Dock = DockStyle.Fill;
            this.eWeb.Navigate(PubData.Item.Item_Url);
            this.eWeb.Visible = true;
            this.btn_CloseeWeb.Visible = true;
        }
        #endregion

        #region 定时器

        /// <summary>
        /// 文档加载完成事件
        /// </summary>
        void eWeb_TB_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // DocumentCompleted fires for each frame as well as for the page, so the work waits
            // until the browser reports the whole document complete.
            if (eWeb.ReadyState.ToString() != "Complete") return;
            string innerhtml = eWeb.Document.Body.InnerHtml;

            // Pages are told apart by their text: the first marker stores that page's cookies in
            // TKCookie and moves on to the Taobao home page, and the second is taken as the
            // logged-in page.
            if (innerhtml.IndexOf("淘宝客推广") > -1)
            {
                TKCookie = FullWebBrowserCookie.GetCookieInternal(eWeb.Url, true);
                eWeb.Navigate("http://www.taobao.com");
            }
            else if (innerhtml.IndexOf("待付款") > -1)
            {
                // Storing TBCookie and setting TBLogin here makes timer_Tick wait on thread alone
                // from now on.
                TBCookie = FullWebBrowserCookie.GetCookieInternal(eWeb.Url, true);
                btn_LoginTB.Text = "已登录,退出登录";
                eWeb.Visible = false;
                TBLogin = true;
                // A new delegate for the same method and instance compares equal, so this removes
                // the handler; later navigations no longer run it and the login is captured once.
                eWeb.DocumentCompleted -= new WebBrowserDocumentCompletedEventHandler(eWeb_TB_DocumentCompleted);
            }
        }

        /// <summary>
        /// 开始线程
        /// </summary>
        private void TimerStart()
        {
            // timer_Tick polls the workers and stops the timer itself once they are done.
            timer.Start();
        }



        private void timer_Tick(object sender, EventArgs e)
        {

            // TBLogin chooses which workers count: thread alone after login, otherwise all ten of
            // thread1 to thread10 must be Stopped.
            if (TBLogin)
            {
                if (thread.ThreadState == System.Threading.ThreadState.Stopped)
                {
                    // Stopping the timer before T_AllComplete keeps a later tick from calling it a
                    // second time.
                    timer.Stop();
                    T_AllComplete();
                }
            }
            else
            {
                if (thread1.ThreadState == System.Threading.ThreadState.Stopped &&
                    thread2.ThreadState == System.Threading.ThreadState.Stopped &&
                    thread3.ThreadState == System.Threading.ThreadState.Stopped &&
                    thread4.ThreadState == System.Threading.ThreadState.Stopped &&
                    thread5.ThreadState == System.Threading.ThreadState.Stopped &&
                    thread6.ThreadState == System.Threading.ThreadState.Stopped &&
                    thread7.ThreadState == System.Threading.ThreadState.Stopped &&
                    thread8.ThreadState == System.Threading.ThreadState.Stopped &&
                    thread9.ThreadState == System.Threading.ThreadState.Stopped &&
                    thread10.ThreadState == System.Threading.ThreadState.Stopped)
                {
                    timer.Stop();
                    T_AllComplete();
                }
            } 
        }
        #endregion

        #region 版本检测
        /// <summary>
        /// 多线程版本检测
        /// </summary>
        /// <param name="loadver">App版本号</param>
        public void CkUpdateThread(object loadver)
        {
            // Runs on the background thread started by CheckUpdate, with the local version text as
            // loadver.
            string Up_ver = loadver.ToString();
            UpDate up = new UpDate();
            string vn = up.GetVerNumer("Versions_RenQiAnalysis.xml").Trim();
            // An empty remote number skips the check; any other difference, lower as well as
            // higher, counts as a new version.
            if (vn != "" && vn != Up_ver)
            {
                if (MessageBox.Show("已经发布最新版本，请更新", "提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    // From this background thread InvokeRequired is true, so ckCompleteThread runs
                    // on the UI thread through the delegate.
                    if (this.InvokeRequired)
                    {
                        this.Invoke(new CkUpdateCompleteThread(ckCompleteThread));
                    }
                }
                else
                {
                    // Declining the prompt also ends the program, so it does not go on with the
                    // outdated version.
                    Application.Exit();
                }
            }
        }

        /// <summary>
        /// 检测更新线程
        /// </summary>

        private void CheckUpdate()
        {
            // Reads the local version synchronously; a missing Versions.xml or VerdionsNum element
            // throws here, before the background check starts.
            XmlDocument doc = new XmlDocument();
            string file = Application.StartupPath + @"\Versions.xml";

            doc.Load(file);

            // The '//' path takes the first VerdionsNum element anywhere in the file.
            string ver = doc.SelectSingleNode("//VerdionsNum").InnerText;
            this.Text = this.Text + "  " + ver;

            // The version string is passed as the thread's start argument and reaches
            // CkUpdateThread as loadver.
            Thread th = new Thread(new ParameterizedThreadStart(CkUpdateThread));
            th.IsBackground = true;         //设置为后台线程（这样关闭调试程序就不用单独关闭后台进程了）
            th.Start(ver);
        }

        public void ckCompleteThread()
        {
            // Application.Exit returns after asking the forms to close, which raises FormClosing
            // and aborts the workers, so Process.Start still runs and Update.exe starts from the
            // program's own folder.
            Application.Exit();
            Process.Start(System.IO.Path.Combine(Application.StartupPath, "Update.exe"));
        }
        #endregion

        #region main窗体操作

        private void notifyIcon_MouseClick(object sender, MouseEventArgs e)
        {
            // Brings the form back from the tray: the icon is hidden and the window restored and
            // focused.
            notifyIcon.Visible = false;
            this.Show();
            this.WindowState = FormWindowState.Normal;
            this.Focus();
        }
        private void cms_Exit_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region 判断导出文件是否打开
        public bool IsFileOpen(string filePath)
        {
            bool IsFileOpen = false;
            System.IO.FileStream FileStreamIn = null;
            try
            {
                // Any exception from opening the path for writing counts as open, a denied access
                // or bad path as well as a sharing clash; File.OpenWrite also creates the file if
                // it does not yet exist.
                FileStreamIn = System.IO.File.OpenWrite(filePath);
                FileStreamIn.Close();
            }
            catch (System.Exception)
            {
                IsFileOpen = true;
            }
            return IsFileOpen;
        }
        #endregion

        private void btn_CloseeWeb_Click(object sender, EventArgs e)
        {
            this.eWeb.Visible = false;
            this.btn_CloseeWeb.Visible = false;
            // Pairs with GoToItem's Suspend; Resume on a thread that is not suspended throws
            // ThreadStateException.
            thread.Resume();
        }

        private void Form_Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The null checks cover threads that were never created. Only threads not yet Stopped
            // are aborted, a suspended one after it is resumed, as a suspended thread cannot be
            // aborted.
            if (thread != null)
            {
                if (thread.ThreadState != System.Threading.ThreadState.Stopped)
                {
                    if (thread.ThreadState == System.Threading.ThreadState.Suspended)
                    {
                        thread.Resume();
                    }
                    thread.Abort();
                }
            }
            // The same check, resume and abort steps repeat for thread1 to thread10.
            if (thread1 != null)
            {
                if (thread1.ThreadState != System.Threading.ThreadState.Stopped)
                {
                    if (thread1.ThreadState == System.Threading.ThreadState.Suspended)
                    {
                        thread1.Resume();
                    }
                    thread1.Abort();
                }
            }
            if (thread2 != null)
            {
                if (thread2.ThreadState != System.Threading.ThreadState.Stopped)
                {
                    if (thread2.ThreadState == System.Threading.ThreadState.Suspended)
                    {
                        thread2.Resume();
                    }
                    thread2.Abort();
                }
            }
            if (thread3 != null)
            {
                if (thread3.ThreadState != System.Threading.ThreadState.Stopped)
                {
                    if (thread3.ThreadState == System.Threading.ThreadState.Suspended)
                    {
                        thread3.Resume();
                    }
                    thread3.Abort();
                }
            }
            if (thread4 != null)
            {
                if (thread4.ThreadState != System.Threading.ThreadState.Stopped)
                {
                    if (thread4.ThreadState == System.Threading.ThreadState.Suspended)
                    {
                        thread4.Resume();
                    }
                    thread4.Abort();
                }
            }
            if (thread5 != null)
            {
                if (thread5.ThreadState != System.Threading.ThreadState.Stopped)
                {
                    if (thread5.ThreadState == System.Threading.ThreadState.Suspended)
                    {
                        thread5.Resume();
                    }
                    thread5.Abort();
                }
            }
            if (thread6 != null)
            {
                if (thread6.ThreadState != System.Threading.ThreadState.Stopped)
                {
                    if (thread6.ThreadState == System.Threading.ThreadState.Suspended)
                    {
                        thread6.Resume();
                    }
                    thread6.Abort();
                }
            }
            if (thread7 != null)
            {
                if (thread7.ThreadState != System.Threading.ThreadState.Stopped)
                {
                    if (thread7.ThreadState == System.Threading.ThreadState.Suspended)
                    {
                        thread7.Resume();
                    }
                    thread7.Abort();
                }
            }
            if (thread8 != null)
            {
                if (thread8.ThreadState != System.Threading.ThreadState.Stopped)
                {
                    if (thread8.ThreadState == System.Threading.ThreadState.Suspended)
                    {
                        thread8.Resume();
                    }
                    thread8.Abort();
                }
            }
            if (thread9 != null)
            {
                if (thread9.ThreadState != System.Threading.ThreadState.Stopped)
                {
                    if (thread9.ThreadState == System.Threading.ThreadState.Suspended)
                    {
                        thread9.Resume();
                    }
                    thread9.Abort();
                }
            }
            if (thread10 != null)
            {
                if (thread10.ThreadState != System.Threading.ThreadState.Stopped)
                {
                    if (thread10.ThreadState == System.Threading.ThreadState.Suspended)
                    {
                        thread10.Resume();
                    }
                    thread10.Abort();
                }
            }
        }

        private void btn_Stop_Click(object sender, EventArgs e)
        {
            // The button text doubles as state: a second click while stopping does nothing, and
            // nothing is done while btn_Start still reads "开始分析".
            if (btn_Stop.Text == "正在停止...") return;
            if (btn_Start.Text != "开始分析")
            {
                // Nothing is aborted here: the flag is set and each suspended worker is resumed so
                // none stays paused, and timer_Tick sees them Stopped once they end.
                PubData.t_IsStop = true;
                this.btn_Stop.Text = "正在停止...";
                lbl_State.Text = "正在停止线程...";
                if (thread!=null)
                {
                    if(thread.ThreadState == System.Threading.ThreadState.Suspended)
                    {
                        thread.Resume();
                    }
                }
                if (thread1 != null)
                {
                    if (thread1.ThreadState == System.Threading.ThreadState.Suspended)
                    {
                        thread1.Resume();
                    }
                }
                if (thread2 != null)
                {
                    if (thread2.ThreadState == System.Threading.ThreadState.Suspended)
                    {
                        thread2.Resume();
                    }
                }
                if (thread3 != null)
                {
                    if (thread3.ThreadState == System.Threading.ThreadState.Suspended)
                    {
                        thread3.Resume();
                    }
                }
                if (thread4 != null)
                {
                    if (thread4.ThreadState == System.Threading.ThreadState.Suspended)
                    {
                        thread4.Resume();
                    }
                }
                if (thread5 != null)
                {
                    if (thread5.ThreadState == System.Threading.ThreadState.Suspended)
                    {
                        thread5.Resume();
                    }
                }
                if (thread6 != null)
                {
                    if (thread6.ThreadState == System.Threading.ThreadState.Suspended)
                    {
                            thread6.Resume();    
                        
                    }
                }
                if (thread7 != null)
                {
                    if (thread7.ThreadState == System.Threading.ThreadState.Suspended)
                    {

                            thread7.Resume();
                        
                    }
                }
                if (thread8 != null)
                {
                    if (thread8.ThreadState == System.Threading.ThreadState.Suspended)
                    {

                            thread8.Resume();
                        
                    }
                }
                if (thread9 != null)
                {
                    if (thread9.ThreadState == System.Threading.ThreadState.Suspended)
                    {

                        thread9.Resume();
                        
                    }
                }
                if (thread10 != null)
                {
                    if (thread10.ThreadState == System.Threading.ThreadState.Suspended)
                    {

                        thread10.Resume();
                        
                    }
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created components, which are disposed only on an
            // explicit Dispose, not from the finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
