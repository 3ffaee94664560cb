/*
 * Drives one analysis run for an item link: the start button pauses or resumes the worker threads,
 * or checks the link and starts a background thread that fetches the item's title, price, stock,
 * rating and affiliate data. That thread then starts collecting sale records. With TBLogin set,
 * one cookie-based thread pages through the records and stores them. Otherwise Threads shares the
 * work out among ten GetData workers and starts the timer. State is shared through PubData.Item
 * and the thread fields, and background code reaches the controls only through Invoke.
 * T_AllComplete fills the analysis views and returns the buttons to their starting state.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Text;
using System.Threading;

using Telerik.WinControls.UI;

using HtmlAgilityPack;
using UserClassLibrary;

using HtmlDocument = HtmlAgilityPack.HtmlDocument;

namespace ItemSaleAnalysis
{
    public partial class Form_Main : RadForm
    {
        #region 控件自适应
        /// <summary>
        /// Sizes the page view from the form, then places the chart and grid inside it. The grid
        /// has a fixed width of 235 and the chart takes the rest. For example, a form 1000 wide
        /// gives pv_Main 980, the chart 680, and the grid starting at x 720.
        /// </summary>
        void InitControlSize()
        {
            pv_Main.Top = 54;
            pv_Main.Left = 8;
            pv_Main.Width = this.Width - 20;
            pv_Main.Height = this.Height - 125;

            cv_SellChange.Top = 63;
            cv_SellChange.Left = 28;
            cv_SellChange.Width = pv_Main.Width - 300;
            // Both heights come from pv_Main.Height, so pv_Main must be sized first.
            cv_SellChange.Height = pv_Main.Height - 113;

            gv_SellChange.Top = 63;
            // The grid starts 12 pixels right of the chart's edge: the chart begins at 28, so a
            // 680-wide chart ends at 708 and the grid starts at 720.
            gv_SellChange.Left = cv_SellChange.Width + 40;
            gv_SellChange.Width = 235;
            gv_SellChange.Height = pv_Main.Height - 113;
        }
        #endregion

        #region 开始分析
        /// <summary>
        /// The button text holds the run state. "暂停" means a run is active and a click pauses it.
        /// "继续" means it is paused and a click resumes it. Any other text starts a new run.
        /// </summary>
        private void btn_Start_Click(object sender, EventArgs e)
        {
            #region 暂停或继续
            //暂停或继续
            if (btn_Start.Text == "暂停")
            {
                btn_Start.Text = "继续";
                lbl_State.Text = "已暂停";

                // Only threads reporting Running are suspended. Threads that are null, finished,
                // or blocked in a sleep or wait (WaitSleepJoin) are left as they are.
                if (thread != null && thread.ThreadState == ThreadState.Running)
                {
                    thread.Suspend();
                }
                if (thread1 != null && thread1.ThreadState == ThreadState.Running)
                {
                    thread1.Suspend();
                }
                if (thread2 != null && thread2.ThreadState == ThreadState.Running)
                {
                    thread2.Suspend();
                }
                if (thread3 != null && thread3.ThreadState == ThreadState.Running)
                {
                    thread3.Suspend();
                }
                if (thread4 != null && thread4.ThreadState == ThreadState.Running)
                {
                    thread4.Suspend();
                }
                if (thread5 != null && thread5.ThreadState == ThreadState.Running)
                {
                    thread5.Suspend();
                }
                if (thread6 != null && thread6.ThreadState == ThreadState.Running)
                {
                    thread6.Suspend();
                }
                if (thread7 != null && thread7.ThreadState == ThreadState.Running)
                {
                    thread7.Suspend();
                }
                if (thread8 != null && thread8.ThreadState == ThreadState.Running)
                {
                    thread8.Suspend();
                }
                if (thread9 != null && thread9.ThreadState == ThreadState.Running)
                {
                    thread9.Suspend();
                }
                if (thread10 != null && thread10.ThreadState == ThreadState.Running)
                {
                    thread10.Suspend();
                }
            }
            else if (btn_Start.Text == "继续")
            {
                btn_Start.Text = "暂停";
                lbl_State.Text = "继续获取交易记录...";

                // Mirrors the pause block: only threads that report Suspended are resumed.
                if (thread != null && thread.ThreadState == ThreadState.Suspended)
                {
                    thread.Resume();
                }
                if (thread1 != null && thread1.ThreadState == ThreadState.Suspended)
                {
                    thread1.Resume();
                }
                if (thread2 != null && thread2.ThreadState == ThreadState.Suspended)
                {
                    thread2.Resume();
                }
                if (thread3 != null && thread3.ThreadState == ThreadState.Suspended)
                {
                    thread3.Resume();
                }
                if (thread4 != null && thread4.ThreadState == ThreadState.Suspended)
                {
                    thread4.Resume();
                }
                if (thread5 != null && thread5.ThreadState == ThreadState.Suspended)
                {
                    thread5.Resume();
                }
                if (thread6 != null && thread6.ThreadState == ThreadState.Suspended)
                {
                    thread6.Resume();
                }
                if (thread7 != null && thread7.ThreadState == ThreadState.Suspended)
                {
                    thread7.Resume();
                }
                if (thread8 != null && thread8.ThreadState == ThreadState.Suspended)
                {
                    thread8.Resume();
                }
                if (thread9 != null && thread9.ThreadState == ThreadState.Suspended)
                {
                    thread9.Resume();
                }
                if (thread10 != null && thread10.ThreadState == ThreadState.Suspended)
                {
                    thread10.Resume();
                }
            }
            else
            {
                // A fresh ItemInfo replaces the shared item. The export table and stored data are
                // cleared before the link is checked, so even a rejected link wipes the previous
                // results.
                PubData.Item = new ItemInfo();

                dt_Export.Rows.Clear();

                CleanDataBase();
                lbl_Export.Text = "";
                lbl_ExportAll.Text = "";
                string url = txt_ItemUrl.Text.Trim();
                if (url == "")
                {
                    MessageBox.Show("输入宝贝详情页链接", "提示");
                    return;
                }
                else
                {
                    PubData.Item.Item_Url = url;
                    if (url.IndexOf("http://item.taobao.com") > -1)
                    {
                        PubData.Item.Item_From = "0";
                    }
                    else if (url.IndexOf("http://detail.tmall.com") > -1)
                    {
                        PubData.Item.Item_From = "1";
                    }
                    else
                    {
                        MessageBox.Show("输入的宝贝链接错误，链接可以在宝贝详情页地址栏复制", "提示");
                        return;
                    }
                }
                string itemNumId = GetItemId(url);
                // An empty id from GetItemId rejects the link the same way a wrong host does.
                if (itemNumId == "")
                {
                    MessageBox.Show("输入的宝贝链接错误，链接可以在宝贝详情页地址栏复制", "提示");
                    return;
                }
                else
                {
                    btn_Start.Text = "暂停";
                    btn_Clear.Visible = false;

                    PubData.Item.Item_Id = itemNumId;
                    // Clearing the stop flag before the thread starts lets the page loops run,
                    // since they check PubData.t_IsStop before each page.
                    PubData.t_IsStop = false;
                    // The basic info is fetched off the UI thread so the form stays responsive
                    // during the downloads.
                    Thread t = new Thread(GetBasicInfo);
                    t.Start();
                }
            }
            #endregion
        }
        #endregion

        #region 获取宝贝基本信息
        /// <summary>
        /// Runs on the thread started by the start button. It reads the item page first, then
        /// stock, rating and affiliate data in that order. Stock, rating and affiliate each have
        /// their own try block, so a failure there leaves that label unchanged and the run carries
        /// on. Only an empty page or a missing sale-record address ends the run through Reset. It
        /// finishes by choosing either the single logged-in thread or Threads.
        /// </summary>
        private void GetBasicInfo()
        {
            // UI calls here are made only when InvokeRequired is true, which holds on this worker
            // thread. If the method were called on the UI thread, these messages would simply be
            // skipped.
            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateSetMsg(SetMsg), new object[] { "开始获取宝贝基本信息..." });
            }
            #region 获取宝贝交易地址，宝贝id，宝贝所属店铺信息
            string html = "";
            // Any exception from the download is swallowed, and the empty string then counts as a
            // failed page.
            try { html = HtmlHelper.GetHtml_Get(PubData.Item.Item_Url, "", Encoding.Default); }
            catch { }
            if (html == "")
            {
                // The message box is shown from the worker thread, and Reset runs after the user
                // closes it.
                MessageBox.Show("未能获取到宝贝数据，请重试", "提示");
                if (this.InvokeRequired)
                {
                    this.Invoke(new DelegateReset(Reset));
                }
                return;
            }
            HtmlDocument doc = new HtmlDocument();
            doc.LoadHtml(html);
            HtmlNode doc_node = doc.DocumentNode;

            // All of these fields share one catch, so a failure part way leaves the later fields
            // unset for this run. Without the sale-record address the run ends as above.
            try
            {
                string userId_flag = "userid=";
                // The seller id is the text after "userid=" up to the next ';'. For example,
                // "…userid=12345;…" gives "12345". If the marker is absent, the id keeps the value
                // ItemInfo gave it.
                if (html.IndexOf(userId_flag) > -1)
                {
                    PubData.Item.Item_Seller_Id = html.Substring(html.IndexOf(userId_flag) + userId_flag.Length).Split(';')[0];
                }
                // The title is the text of the title element up to its first '-'. For example,
                // "Red cup-Shop" gives "Red cup".
                PubData.Item.Item_Title = doc_node.SelectSingleNode("//title").InnerText.Split('-')[0];

                // The record address is taken from the J_listBuyerOnView element: the text after
                // `detail:params="` up to the first comma. Removing "amp;" turns each "&amp;" into
                // "&".
                string itemSaleUrl1 = doc.GetElementbyId("J_listBuyerOnView").OuterHtml.Split(new string[] { "detail:params=\"" }, StringSplitOptions.None)[1].Split(',')[0].Replace("amp;", "");
                // The page parameter is removed, together with its leading '&' for the "0" source
                // but without it for "1", and a callback name is appended. The page loops later
                // add "&bidPage=N" to this address.
                if (PubData.Item.Item_From == "0")
                {
                    itemSaleUrl1 = itemSaleUrl1.Replace("&bid_page=1", "") + "&callback=Hub.data.records_reload";
                }
                else
                {
                    itemSaleUrl1 = itemSaleUrl1.Replace("bid_page=1", "") + "&callback=Hub.data.records_reload";
                }
                PubData.Item.Item_PageUrl = itemSaleUrl1;
                if (PubData.Item.Item_From == "0")
                {
                    // The price is read from a different element for each source: the second em
                    // inside J_StrPrice for "0", and the J_originalPrice strong element for "1".
                    PubData.Item.Item_Price = doc.GetElementbyId("J_StrPrice").SelectSingleNode("./em[2]").InnerText;
                }
                else
                {
                    PubData.Item.Item_Price = doc_node.SelectSingleNode("//strong[@class='J_originalPrice']").InnerText;
                }
                if (this.InvokeRequired)
                {
                    this.Invoke(new DelegateSetLabelText(SetLabelText), new object[] { lbl_Title, PubData.Item.Item_Title });
                    this.Invoke(new DelegateSetLabelText(SetLabelText), new object[] { lbl_Price, PubData.Item.Item_Price });
                }
            }
            catch
            {
                if (PubData.Item.Item_PageUrl == "")
                {
                    MessageBox.Show("未能获取到宝贝数据，请重试", "提示");
                    if (this.InvokeRequired)
                    {
                        this.Invoke(new DelegateReset(Reset));
                    }
                    return;
                }
            }
            #endregion

            #region 获取宝贝库存
            try
            {
                // The stock request needs both the item id and the seller id found above, so an
                // unset seller id reaches the request as it stands.
                string itemQuanityUrl1 = "http://detailskip.taobao.com/json/ifq.htm?id=" + PubData.Item.Item_Id + "&sid=" + PubData.Item.Item_Seller_Id + "&callback=TShop.mods.SKU.GetItemInfo.fire&shid=&at=b&arc=&ct=1&q=1&ex=0&exs=0";
                html = "";
                html = HtmlHelper.GetHtml_Get(itemQuanityUrl1, "", Encoding.Default);
                // Takes the part after the second '{', up to the first ',', and returns the value
                // after its ':'. For example, `cb({"a":{"n":37,"m":1}})` gives "37". A reply of
                // another shape throws, is caught below, and leaves Item_Quanity unset for
                // Threads.
                string itemQuanity = html.Split(new char[] { '{' })[2].Split(new char[] { ',' })[0].Split(new char[] { ':' })[1].Trim();
                PubData.Item.Item_Quanity = itemQuanity;
                if (this.InvokeRequired)
                {
                    this.Invoke(new DelegateSetLabelText(SetLabelText), new object[] { lbl_Quanity, itemQuanity });
                }
            }
            catch { }
            #endregion

            #region 获取宝贝评价
            try
            {
                string itemScoreUrl = "http://rate.taobao.com/detailCommon.htm?userNumId=" + PubData.Item.Item_Seller_Id + "&callback=jsonp_reviews_summary&auctionNumId=" + PubData.Item.Item_Id;
                html = "";
                html = HtmlHelper.GetHtml_Get(itemScoreUrl, "", Encoding.Default);
                string itemScoreflag = "\"correspond\":";
                // The rating is the text after `"correspond":` up to the next comma, with quotes
                // trimmed. For example, `"correspond":"4.8",` gives 4.8. It is shown on the label
                // but not stored in PubData.Item.
                string itemScore = html.Substring(html.IndexOf(itemScoreflag) + itemScoreflag.Length).Split(new char[] { ',' })[0].Trim(new char[] { '"' });
                if (this.InvokeRequired)
                {
                    this.Invoke(new DelegateSetLabelText(SetLabelText), new object[] { lbl_Score, itemScore });
                }
            }
            catch { }
            #endregion

            #region 获取淘宝客信息
            // The affiliate lookup runs only with TBLogin. It sends TKCookie and searches the
            // promotion page by the URL-encoded item link.
            if (TBLogin)
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new DelegateSetMsg(SetMsg), new object[] { "开始获取淘宝客信息..." });
                }
                string tbkUrl = "http://www.alimama.com/union/spread/selfservice/merchandisePromotion.htm?searchType=3&q=" + System.Web.HttpUtility.UrlEncode(PubData.Item.Item_Url);
                try
                {
                    html = "";
                    html = HtmlHelper.GetHtml_Get(tbkUrl, TKCookie, Encoding.Default);
                    doc = new HtmlDocument();
                    doc.LoadHtml(html);
                    doc_node = doc.DocumentNode;
                    HtmlNodeCollection tds = doc_node.SelectNodes("//td");
                    // Fewer than 7 cells means one of two things. If the page is the login page,
                    // the session has lapsed: the user is sent to log in and the run ends before
                    // any records are read. Otherwise the item is marked as not in the affiliate
                    // program.
                    if (tds == null || tds.Count < 7)
                    {
                        if (html.IndexOf("淘宝联盟-阿里妈妈登录页面") > -1)
                        {
                            MessageBox.Show("登录信息已失效，重新登录淘宝");
                            if (this.InvokeRequired)
                            {
                                this.Invoke(new DelegateLoginTB(LoginTB));
                                this.Invoke(new DelegateReset(Reset));
                            }
                            return;
                        }
                        else
                        {
                            PubData.Item.Item_TK = "未开通淘宝客";
                            if (this.InvokeRequired)
                            {
                                this.Invoke(new DelegateSetLabelText(SetLabelText), new object[] { lbl_TBK, "未开通淘宝客" });
                            }
                        }
                    }
                    else
                    {
                        PubData.Item.Item_TK = "已开通淘宝客";
                        // With a full table, cells 2 to 5 hold the rate, the commission, the
                        // 30-day promotion count and the 30-day commission, in that order.
                        PubData.Item.Item_CommissionRate = tds[2].InnerText;
                        PubData.Item.Item_Commission = tds[3].InnerText;
                        PubData.Item.Item_30Promote = tds[4].InnerText;
                        PubData.Item.Item_30Commission = tds[5].InnerText;
                        if (this.InvokeRequired)
                        {
                            this.Invoke(new DelegateSetLabelText(SetLabelText), new object[] { lbl_TBK, "已开通淘宝客" });
                            this.Invoke(new DelegateSetLabelText(SetLabelText), new object[] { lbl_CommissionRate, PubData.Item.Item_CommissionRate });
                            this.Invoke(new DelegateSetLabelText(SetLabelText), new object[] { lbl_Commission, PubData.Item.Item_Commission });
                            this.Invoke(new DelegateSetLabelText(SetLabelText), new object[] { lbl_30Promote, PubData.Item.Item_30Promote });
                            this.Invoke(new DelegateSetLabelText(SetLabelText), new object[] { lbl_30Commission, PubData.Item.Item_30Commission });
                        }
                    }
                }
                catch { }
            }
            #endregion
            // When logged in, one thread reads the records with the cookie, Threads is not called,
            // and the timer is started only through TimerStart. Without login, Threads splits the
            // work among ten workers.
            if (TBLogin)
            {
                if (PubData.Item.Item_From == "0")
                {
                    thread = new Thread(GetData_Tb_ForLogin);
                }
                else
                {
                    thread = new Thread(GetData_Mall_ForLogin);
                }
                thread.Start();
                if (this.InvokeRequired)
                {
                    this.Invoke(new DelegateTimerStart(TimerStart));
                    this.Invoke(new DelegateSetMsg(SetMsg), new object[] { "开始获取宝贝交易记录..." });
                }
                return;
            }
            Threads();
        }
        #endregion

        #region 获取宝贝交易记录
        /// <summary>
        /// Reads taobao records page by page, bidPage 1 to 100, with TBCookie into one DT_Item
        /// table. Rows go to the sell log once, after the loop, so stopping through t_IsStop still
        /// saves the pages already read.
        /// </summary>
        private void GetData_Tb_ForLogin()
        {
            string itemSaleUrl1 = PubData.Item.Item_PageUrl;

            using (DT_Item item = new DT_Item())
            {
                #region 获取交易记录
                for (int i_Page1 = 1; i_Page1 < 101; i_Page1++)
                {
                    if (PubData.t_IsStop)
                    {
                        break;
                    }
                    #region 获取页数据
                    string getUrl = itemSaleUrl1 + "&bidPage=" + i_Page1.ToString();
                    string html = "";
                    html = HtmlHelper.GetHtml_Get(getUrl, TBCookie, Encoding.Default); //获取每页信息
                    // Every backslash in the reply is removed before parsing, including any inside
                    // the record text itself.
                    html = html.Replace("\\", "");
                    HtmlDocument doc = new HtmlDocument();
                    doc.LoadHtml(html);
                    HtmlNode doc_node = doc.DocumentNode;
                    HtmlNodeCollection trs = doc_node.SelectNodes("//tr");
                    // The first tr is the header, so rows are read from index 1. A page with the
                    // header alone is treated as having no records.
                    if (trs != null && trs.Count > 1)
                    {
                        for (int i_tr = 1; i_tr < trs.Count; i_tr++)
                        {
                            // A row with no class or an empty class is a plain record that uses
                            // the page title. A "tb-change" row carries its own title in
                            // data-title. Rows with any other class are skipped.
                            HtmlAttribute tr_attr = trs[i_tr].Attributes["class"];
                            if (tr_attr == null || tr_attr.Value == "")
                            {
                                DataRow r = item.NewRow();
                                HtmlNodeCollection tds = trs[i_tr].SelectNodes("td");

                                r["Seller"] = tds[0].InnerText.Trim();
                                r["Seller_Rank"] = "0";
                                // The buyer rank comes from the icon's src through GetSeller_Rank,
                                // checking a direct img before one inside a link. Without an icon
                                // the rank stays "0".
                                if (tds[0].SelectSingleNode("./img") != null)
                                {
                                    string txt = tds[0].SelectSingleNode("./img").Attributes["src"].Value.Trim();
                                    r["Seller_Rank"] = PubData.GetSeller_Rank(txt);
                                }
                                else if (tds[0].SelectSingleNode("./a/img") != null)
                                {
                                    string txt = tds[0].SelectSingleNode("./a/img").Attributes["src"].Value.Trim();
                                    r["Seller_Rank"] = PubData.GetSeller_Rank(txt);
                                }

                                // The price is the cell's second child node. Item_IsCut becomes 1
                                // when the price cell contains a link.
                                r["Item_Price"] = tds[1].ChildNodes[1].InnerText.Trim();
                                r["Item_IsCut"] = 0;
                                if (tds[1].SelectSingleNode("./a") != null)
                                {
                                    r["Item_IsCut"] = 1;
                                }
                                r["Sell_Num"] = tds[2].InnerText.Trim();
                                r["Sell_Time"] = tds[3].InnerText.Trim();

                                r["Item_Title"] = PubData.Item.Item_Title;
                                // Each p under the fifth cell is one option of the bought variant.
                                // They are joined with ';' and the leading ';' is trimmed. A cell
                                // with no p gives "".
                                string cats = "";
                                for (int i = 0; tds[4].SelectNodes("./div/p") != null && i < tds[4].SelectNodes("./div/p").Count; i++)
                                {
                                    cats = cats + ";" + tds[4].SelectNodes("./div/p")[i].InnerText;
                                }
                                r["Item_Cats"] = cats.Trim(new char[] { ';' });

                                item.Rows.Add(r);
                            }
                            else if (tr_attr.Value == "tb-change")
                            {
                                DataRow r = item.NewRow();
                                HtmlNodeCollection tds = trs[i_tr].SelectNodes("td");

                                r["Seller"] = tds[0].InnerText.Trim();
                                r["Seller_Rank"] = "0";
                                if (tds[0].SelectSingleNode("./img") != null)
                                {
                                    string txt = tds[0].SelectSingleNode("./img").Attributes["src"].Value.Trim();
                                    r["Seller_Rank"] = PubData.GetSeller_Rank(txt);
                                }
                                else if (tds[0].SelectSingleNode("./a/img") != null)
                                {
                                    string txt = tds[0].SelectSingleNode("./a/img").Attributes["src"].Value.Trim();
                                    r["Seller_Rank"] = PubData.GetSeller_Rank(txt);
                                }

                                r["Item_Price"] = tds[1].ChildNodes[1].InnerText.Trim();
                                r["Item_IsCut"] = 0;
                                if (tds[1].SelectSingleNode("./a") != null)
                                {
                                    r["Item_IsCut"] = 1;
                                }
                                r["Sell_Num"] = tds[2].InnerText.Trim();
                                r["Sell_Time"] = tds[3].InnerText.Trim();

                                // A changed-item row takes its title from the data-title attribute
                                // of the span in the fifth cell, not from PubData.Item.
                                r["Item_Title"] = tds[4].SelectSingleNode("./div/span").Attributes["data-title"].Value.Trim();
                                string cats = "";
                                for (int i = 0; tds[4].SelectNodes("./div/p") != null && i < tds[4].SelectNodes("./div/p").Count; i++)
                                {
                                    cats = cats + ";" + tds[4].SelectNodes("./div/p")[i].InnerText;
                                }
                                r["Item_Cats"] = cats.Trim(new char[] { ';' });

                                item.Rows.Add(r);
                            }
                        }
                        // One progress message is sent per page that had records.
                        if (this.InvokeRequired)
                        {
                            this.Invoke(new DelegateSetMsg(SetMsg), new object[] { "第" + i_Page1.ToString() + "页" });
                        }
                    }
                    else
                    {
                        // A page without records but containing J_DealCode is requested again:
                        // i_Page1 is stepped back. Invoke blocks until GoToItem returns on the UI
                        // thread, and this repeats for as long as the marker appears. Any other
                        // empty page ends the loop.
                        if (html.IndexOf("J_DealCode") > -1)
                        {
                            i_Page1--;
                            if (this.InvokeRequired)
                            {
                                this.Invoke(new DelegateGoToItem(GoToItem));
                            }
                        }
                        else
                        {
                            break;
                        }
                    }
                    #endregion
                }
                #endregion
                // The sell log is written only when at least one row was collected.
                if (item.Rows.Count > 0)
                {
                    PubData.InsertIntoSellLog(item);
                }
            }
        }

        /// <summary>
        /// Pages through tmall records the same way, but with a different column layout and no
        /// class filter: every row after the header becomes a record.
        /// </summary>
        private void GetData_Mall_ForLogin()
        {
            string itemSaleUrl1 = PubData.Item.Item_PageUrl;

            using (DT_Item item = new DT_Item())
            {
                #region 获取交易记录
                for (int i_Page1 = 1; i_Page1 < 101; i_Page1++)
                {
                    if (PubData.t_IsStop)
                    {
                        break;
                    }
                    #region 获取页数据
                    string getUrl = itemSaleUrl1 + "&bidPage=" + i_Page1.ToString();
                    string html = "";
                    html = HtmlHelper.GetHtml_Get(getUrl, TBCookie, Encoding.Default); //获取每页信息
                    html = html.Replace("\\", "");
                    HtmlDocument doc = new HtmlDocument();
                    doc.LoadHtml(html);
                    HtmlNode doc_node = doc.DocumentNode;
                    HtmlNodeCollection trs = doc_node.SelectNodes("//tr");
                    if (trs != null && trs.Count > 1)
                    {
                        for (int i_tr = 1; i_tr < trs.Count; i_tr++)
                        {
                            DataRow r = item.NewRow();
                            HtmlNodeCollection tds = trs[i_tr].SelectNodes("td");

                            r["Seller"] = tds[0].InnerText.Trim();
                            r["Seller_Rank"] = "0";
                            if (tds[0].SelectSingleNode("./img") != null)
                            {
                                string txt = tds[0].SelectSingleNode("./img").Attributes["src"].Value.Trim();
                                r["Seller_Rank"] = PubData.GetSeller_Rank(txt);
                            }
                            else if (tds[0].SelectSingleNode("./a/img") != null)
                            {
                                string txt = tds[0].SelectSingleNode("./a/img").Attributes["src"].Value.Trim();
                                r["Seller_Rank"] = PubData.GetSeller_Rank(txt);
                            }

                            // The title is the second cell's inner HTML before the first '<', and
                            // the variant is the piece after the first '>'. For example,
                            // "Cup<br>Color:red" gives "Cup" and "Color:red".
                            r["Item_Title"] = tds[1].InnerHtml.Split(new char[] { '<' })[0];
                            r["Item_Cats"] = tds[1].InnerHtml.Split(new char[] { '>' })[1];
                            // Rows from this source never get a price-cut mark, so Item_IsCut is
                            // always 0 here.
                            r["Item_IsCut"] = 0;
                            r["Item_Price"] = tds[2].InnerText.Trim();
                            r["Sell_Num"] = tds[3].InnerText.Trim();
                            r["Sell_Time"] = tds[4].InnerText.Trim();

                            item.Rows.Add(r);
                        }
                        if (this.InvokeRequired)
                        {
                            this.Invoke(new DelegateSetMsg(SetMsg), new object[] { "第" + i_Page1.ToString() + "页" });
                        }
                    }
                    else
                    {
                        if (html.IndexOf("J_DealCode") > -1)
                        {
                            i_Page1--;
                            if (this.InvokeRequired)
                            {
                                this.Invoke(new DelegateGoToItem(GoToItem));
                            }
                        }
                        else
                        {
                            break;
                        }
                    }
                    #endregion
                }
                #endregion
                if (item.Rows.Count > 0)
                {
                    PubData.InsertIntoSellLog(item);
                }
            }
        }

        /// <summary>
        /// Runs on the GetBasicInfo thread. It derives PubData.Every and PubData.Lest from the
        /// stock, then starts ten workers. Below a stock of 1500, every = stock/15+1, Every =
        /// every/10, and a remainder above 5 adds one. For example, 300 gives every 21, so Every 2.
        /// A stock of 1000 gives every 67, so Every 6 with remainder 7, rounded up to 7. A stock of
        /// 1500 or more gives 10.
        /// </summary>
        private void Threads()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateSetMsg(SetMsg), new object[] { "开始多线程获取宝贝交易记录..." });
            }
            // A stock of 0 gives every = 1, so Every 0 and Lest 1.
            int quanity = ConvertHelper.GetInteger(PubData.Item.Item_Quanity);
            PubData.Every = 0;
            if (quanity < 1500)
            {
                int every = quanity / 15 + 1;
                PubData.Every = every / 10;
                PubData.Lest = every % 10;
                if (PubData.Lest > 5)
                {
                    PubData.Every++;
                }
            }
            else
            {
                PubData.Every = 10;
            }

            // Each thread gets its own GetData instance, and the worker method is chosen by the
            // source flag.
            if (PubData.Item.Item_From == "0")
            {
                thread1 = new Thread(new GetData().GetData_Tb);
                thread2 = new Thread(new GetData().GetData_Tb);
                thread3 = new Thread(new GetData().GetData_Tb);
                thread4 = new Thread(new GetData().GetData_Tb);
                thread5 = new Thread(new GetData().GetData_Tb);
                thread6 = new Thread(new GetData().GetData_Tb);
                thread7 = new Thread(new GetData().GetData_Tb);
                thread8 = new Thread(new GetData().GetData_Tb);
                thread9 = new Thread(new GetData().GetData_Tb);
                thread10 = new Thread(new GetData().GetData_Tb);
            }
            else
            {
                thread1 = new Thread(new GetData().GetData_Mall);
                thread2 = new Thread(new GetData().GetData_Mall);
                thread3 = new Thread(new GetData().GetData_Mall);
                thread4 = new Thread(new GetData().GetData_Mall);
                thread5 = new Thread(new GetData().GetData_Mall);
                thread6 = new Thread(new GetData().GetData_Mall);
                thread7 = new Thread(new GetData().GetData_Mall);
                thread8 = new Thread(new GetData().GetData_Mall);
                thread9 = new Thread(new GetData().GetData_Mall);
                thread10 = new Thread(new GetData().GetData_Mall);
            }
            // The numbers 1 to 10 are passed to the workers as their object parameter, one per
            // thread.
            thread1.Start(1);
            thread2.Start(2);
            thread3.Start(3);
            thread4.Start(4);
            thread5.Start(5);
            thread6.Start(6);
            thread7.Start(7);
            thread8.Start(8);
            thread9.Start(9);
            thread10.Start(10);
            // TimerStart is marshalled to the UI thread, and then timer.Start is also called
            // directly from this thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateTimerStart(TimerStart));
            }
            timer.Start();
        }

        /// <summary>
        /// Sets labels and buttons without Invoke, so it must run on the UI thread. It binds the
        /// record grid first, then DealChartData, then chart page 1, then the price, title and
        /// seller views, in that order.
        /// </summary>
        private void T_AllComplete()
        {
            SetMsg("开始分析数据...");
            BindGv_Sell();
            DealChartData();
            ChartBindData(1);
            PriceChangeBindData();
            TitleChangeBindData();
            SellerBindData();

            SetMsg("分析完毕,现在可以查看分析结果");
            // The export of buyers whose names are not masked is offered only after a logged-in
            // run. The export of all records is always offered.
            if (TBLogin)
            {
                lbl_Export.Text = "导出未匿名买家帐号(双击)";
            }
            lbl_ExportAll.Text = "导出所有交易记录(双击)";

            // Restoring "开始分析" means the next click on the start button begins a new run, not a
            // pause.
            btn_Stop.Text = "停止";
            btn_Start.Text = "开始分析";
            btn_Clear.Visible = true;
        }
        #endregion
    }
}
