/*
 * Prepares the main form's controls: it fills a note label with usage guidance, wires the timer
 * and the click and double-click handlers of labels, menu and grids, hides the embedded browser
 * and its close button, and builds the columns of six grids. Five grids get text columns whose
 * FieldName values tie them to data bound later, while the software grid is filled by hand with
 * eight rows of picture, description and hidden link. All six grids then get the same locked-down
 * template settings and one shared custom sort handler, so later code only has to supply data.
 */
using HtmlAgilityPack;
using Telerik.WinControls.UI;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Windows.Forms;
using UserClassLibrary;
namespace ItemSaleAnalysis
{
    public partial class Form_Main : Telerik.WinControls.UI.RadForm
    {
        /// <summary>
        /// Every step adds to existing state rather than replacing it: columns are appended with
        /// AddRange, handlers with +=, and the menu item with Add. A second call would therefore
        /// duplicate every column, run each handler twice per event and append a second exit item,
        /// while Items[0] stays the first one.
        /// </summary>
        private void InitControl()
        {
            // Each paragraph starts with a newline and a run of spaces, which is the only
            // indentation the label gets. The text says that logging in makes fetching slower and
            // may ask for a verification code, and is only needed for item affiliate data and
            // non-anonymous buyer accounts. It then walks the user through typing a code in the
            // pop-up browser and pressing the close-browser button so fetching resumes.
            lbl_Note.Text = "\n" +
   "       登录状态获取数据速度慢，而且获取数据过程中有时还需要输入验证码，如果不需要宝贝的淘宝客信息以及交易记录中未匿名买家帐号，就不需要登录淘宝。"+
   "\n" +
   "       在登录模式下，如果需要输入验证码，软件会自动打开弹出浏览器窗口，停留在宝贝详情页，你需要的操作是：1-打开月成交记录，点下一页按钮，在列表下面会出现输入验证码的文本框，输入验证码，点确定，2-输入正确后，在软件右上方有一个关闭浏览器的按钮，点击关闭，软件会继续抓取数据，如此操作直到数据抓取完。";
            // The interval is in milliseconds, so once the timer runs it ticks about ten times a
            // second; this method only sets and wires the timer and does not start it.
            timer.Interval = 100;//时间设置
            timer.Tick += new EventHandler(timer_Tick);//时间事件


            // The four labels share one MouseClick handler, which receives the clicked label as
            // its sender.
            lbl_Blog.MouseClick += new MouseEventHandler(lbl_Navigate);
            lbl_Soft.MouseClick += new MouseEventHandler(lbl_Navigate);
            lbl_bbs.MouseClick += new MouseEventHandler(lbl_Navigate);
            lbl_Tool.MouseClick += new MouseEventHandler(lbl_Navigate);
            // The embedded browser and, further down, its close button start hidden; the note text
            // above describes them appearing only when a verification code has to be entered.
            eWeb.Visible = false;
            // Both export labels start with empty text, so they show nothing until other code sets
            // it; a double-click is the only action wired to them here.
            lbl_Export.Text = "";
            lbl_Export.DoubleClick += new EventHandler(lbl_Export_DoubleClick);
            lbl_ExportAll.Text = "";
            lbl_ExportAll.DoubleClick += new EventHandler(lbl_ExportAll_DoubleClick);
            cms_Exit.Items.Add("退出");
            // Items[0] is the item added on the line above only while the menu starts out empty;
            // an item added earlier would hold index 0 and receive the exit handler instead.
            cms_Exit.Items[0].Click += new EventHandler(cms_Exit_Close_Click);
            btn_CloseeWeb.Visible = false;

            #region gv
            // The columns are created bare and configured by index afterwards, so the order of
            // these eight constructors decides which header, width and FieldName each one gets.
            // FieldName ties a column to the data member of that name, so bound data must expose
            // members named ID, Seller, Seller_Rank, Item_Title, Item_Cats, Item_Price, Sell_Num
            // and Sell_Time.
            gv_Sell.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] { new Telerik.WinControls.UI.GridViewTextBoxColumn(),new Telerik.WinControls.UI.GridViewTextBoxColumn(),new Telerik.WinControls.UI.GridViewTextBoxColumn(), 
            new Telerik.WinControls.UI.GridViewTextBoxColumn(),new Telerik.WinControls.UI.GridViewTextBoxColumn(),new Telerik.WinControls.UI.GridViewTextBoxColumn(),new Telerik.WinControls.UI.GridViewTextBoxColumn(),new Telerik.WinControls.UI.GridViewTextBoxColumn()});
            gv_Sell.Columns[0].HeaderText = "序号";
            gv_Sell.Columns[0].Width = 50;
            // Every column of every grid is ReadOnly, which together with AllowAddNewRow being
            // turned off further down leaves the grids display-only.
            gv_Sell.Columns[0].ReadOnly = true;
            gv_Sell.Columns[0].FieldName = "ID";
            gv_Sell.Columns[1].HeaderText = "买家";
            gv_Sell.Columns[1].Width = 50;
            gv_Sell.Columns[1].ReadOnly = true;
            gv_Sell.Columns[1].FieldName = "Seller";

            gv_Sell.Columns[2].HeaderText = "买家等级";
            gv_Sell.Columns[2].Width = 80;
            gv_Sell.Columns[2].ReadOnly = true;
            gv_Sell.Columns[2].FieldName = "Seller_Rank";

            gv_Sell.Columns[3].HeaderText = "宝贝名称";
            gv_Sell.Columns[3].Width = 250;
            gv_Sell.Columns[3].ReadOnly = true;
            gv_Sell.Columns[3].FieldName = "Item_Title";

            gv_Sell.Columns[4].HeaderText = "款式和型号";
            gv_Sell.Columns[4].Width = 200;
            gv_Sell.Columns[4].ReadOnly = true;
            gv_Sell.Columns[4].FieldName = "Item_Cats";

            gv_Sell.Columns[5].HeaderText = "价格";
            gv_Sell.Columns[5].Width = 50;
            gv_Sell.Columns[5].ReadOnly = true;
            gv_Sell.Columns[5].FieldName = "Item_Price";

            gv_Sell.Columns[6].HeaderText = "数量";
            gv_Sell.Columns[6].Width = 50;
            gv_Sell.Columns[6].ReadOnly = true;
            gv_Sell.Columns[6].FieldName = "Sell_Num";

            gv_Sell.Columns[7].HeaderText = "成交时间";
            gv_Sell.Columns[7].Width = 150;
            gv_Sell.Columns[7].ReadOnly = true;
            gv_Sell.Columns[7].FieldName = "Sell_Time";


            // The sales-change grid uses the same field names as the matching gv_Sell columns, ID,
            // Sell_Time and Sell_Num, with the time in column 1 and the value in column 2.
            gv_SellChange.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] { new Telerik.WinControls.UI.GridViewTextBoxColumn(), 
            new Telerik.WinControls.UI.GridViewTextBoxColumn(),new Telerik.WinControls.UI.GridViewTextBoxColumn()});

            gv_SellChange.Columns[0].HeaderText = "序号";
            gv_SellChange.Columns[0].Width = 50;
            gv_SellChange.Columns[0].ReadOnly = true;
            gv_SellChange.Columns[0].FieldName = "ID";
            gv_SellChange.Columns[1].HeaderText = "时间";
            gv_SellChange.Columns[1].Width = 95;
            gv_SellChange.Columns[1].ReadOnly = true;
            gv_SellChange.Columns[1].FieldName = "Sell_Time";
            gv_SellChange.Columns[2].HeaderText = "销量";
            gv_SellChange.Columns[2].Width = 50;
            gv_SellChange.Columns[2].ReadOnly = true;
            gv_SellChange.Columns[2].FieldName = "Sell_Num";

            // The price-change grid reverses that order, putting the value, Item_Price, in column
            // 1 and the time in column 2.
            gv_PriceChange.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] { new Telerik.WinControls.UI.GridViewTextBoxColumn(), 
            new Telerik.WinControls.UI.GridViewTextBoxColumn(),new Telerik.WinControls.UI.GridViewTextBoxColumn()});
            gv_PriceChange.Columns[0].HeaderText = "序号";
            gv_PriceChange.Columns[0].Width = 50;
            gv_PriceChange.Columns[0].ReadOnly = true;
            gv_PriceChange.Columns[0].FieldName = "ID";
            gv_PriceChange.Columns[1].HeaderText = "价格";
            gv_PriceChange.Columns[1].Width = 520;
            
            gv_PriceChange.Columns[1].ReadOnly = true;
            gv_PriceChange.Columns[1].FieldName = "Item_Price";
            gv_PriceChange.Columns[2].HeaderText = "时间";
            gv_PriceChange.Columns[2].Width = 150;
            gv_PriceChange.Columns[2].ReadOnly = true;
            gv_PriceChange.Columns[2].FieldName = "Sell_Time";


            // The title-change grid has the same shape as the price-change grid, with Item_Title
            // in the wide middle column.
            gv_TitleChange.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] { new Telerik.WinControls.UI.GridViewTextBoxColumn(), 
            new Telerik.WinControls.UI.GridViewTextBoxColumn(),new Telerik.WinControls.UI.GridViewTextBoxColumn()});
            
            gv_TitleChange.Columns[0].HeaderText = "序号";
            gv_TitleChange.Columns[0].Width = 50;
            gv_TitleChange.Columns[0].ReadOnly = true;
            gv_TitleChange.Columns[0].FieldName = "ID";
            gv_TitleChange.Columns[1].HeaderText = "标题";
            gv_TitleChange.Columns[1].Width = 620;
            gv_TitleChange.Columns[1].ReadOnly = true;
            gv_TitleChange.Columns[1].FieldName = "Item_Title";
            gv_TitleChange.Columns[2].HeaderText = "时间";
            gv_TitleChange.Columns[2].Width = 150;
            gv_TitleChange.Columns[2].ReadOnly = true;
            gv_TitleChange.Columns[2].FieldName = "Sell_Time";

            // The buyer grid reuses five of gv_Sell's field names and leaves out the item title,
            // styles and price.
            gv_Seller.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] { new Telerik.WinControls.UI.GridViewTextBoxColumn(), 
            new Telerik.WinControls.UI.GridViewTextBoxColumn(),new Telerik.WinControls.UI.GridViewTextBoxColumn(),new Telerik.WinControls.UI.GridViewTextBoxColumn(),
            new Telerik.WinControls.UI.GridViewTextBoxColumn()});
            gv_Seller.Columns[0].HeaderText = "序号";
            gv_Seller.Columns[0].Width = 50;
            gv_Seller.Columns[0].ReadOnly = true;
            gv_Seller.Columns[0].FieldName = "ID";
            gv_Seller.Columns[1].HeaderText = "买家";
            gv_Seller.Columns[1].Width = 120;
            gv_Seller.Columns[1].ReadOnly = true;
            gv_Seller.Columns[1].FieldName = "Seller";
            gv_Seller.Columns[2].HeaderText = "等级";
            gv_Seller.Columns[2].Width = 50;
            gv_Seller.Columns[2].ReadOnly = true;
            gv_Seller.Columns[2].FieldName = "Seller_Rank";
            gv_Seller.Columns[3].HeaderText = "购买数量";
            gv_Seller.Columns[3].Width = 100;
            gv_Seller.Columns[3].ReadOnly = true;
            gv_Seller.Columns[3].FieldName = "Sell_Num";
            gv_Seller.Columns[4].HeaderText = "购买时间";
            gv_Seller.Columns[4].Width = 300;
            gv_Seller.Columns[4].ReadOnly = true;
            gv_Seller.Columns[4].FieldName = "Sell_Time";
            // Column 1 is the only image column in any of these grids. No column here gets a
            // FieldName, because the rows are filled cell by cell below rather than bound.
            gv_Soft.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] { new Telerik.WinControls.UI.GridViewTextBoxColumn(), 
            new Telerik.WinControls.UI.GridViewImageColumn(),new Telerik.WinControls.UI.GridViewTextBoxColumn(),new Telerik.WinControls.UI.GridViewTextBoxColumn()});
            gv_Soft.Columns[0].HeaderText = "序号";
            gv_Soft.Columns[0].Width = 50;
            gv_Soft.Columns[0].ReadOnly = true;
            gv_Soft.Columns[1].HeaderText = "软件";
            gv_Soft.Columns[1].Width = 132;
            gv_Soft.Columns[1].ReadOnly = true;
            gv_Soft.Columns[2].HeaderText = "简介";
            gv_Soft.Columns[2].Width = 800;
            gv_Soft.Columns[2].ReadOnly = true;
            gv_Soft.Columns[3].HeaderText = "链接";
            // The link column is hidden, but its cell is still set for every row, so the link
            // stays with its row for any code that reads the row's cells.
            gv_Soft.Columns[3].IsVisible = false;
            // RowCount must be set before the Rows[0] to Rows[7] lookups below; with fewer rows
            // those indexes would throw.
            gv_Soft.RowCount = 8;

            gv_Soft.CellDoubleClick += new GridViewCellEventHandler(gv_Soft_CellDoubleClick);

            // Pictures are read from the img folder beside the executable. A missing file leaves
            // the cell without a picture, and the row still shows its text and link.
            string imagePath = Application.StartupPath + "/img/";
            // img starts null so that row 0, which uses a plain if instead of the conditional used
            // by the later rows, leaves its picture cell empty when its file is missing.
            System.Drawing.Bitmap img = null;
            // A height of 132 matches the 132-pixel width of the picture column, so each picture
            // gets a square cell.
            gv_Soft.Rows[0].Height = 132;
            // Cell 0 takes an int rather than text, running from 1 here to 8 on the last row.
            gv_Soft.Rows[0].Cells[0].Value = 1;
            gv_Soft.Rows[0].Cells[2].Value = "远航隐形降权软件，远航全网首家推出，探测淘宝店铺宝贝是否被隐形降权或者降权，是目前此领域最好的一款软件！";
            gv_Soft.Rows[0].Cells[3].Value = "http://www.sellertools.example/yinxing.htm";
            // new Bitmap reads the file into memory as the cell's value; a file that exists but is
            // not a valid image throws here and stops the rest of the setup.
            if (File.Exists(imagePath + "隐性降权大.png")) img = new Bitmap(imagePath + "隐性降权大.png");
            if (img != null)
            {
                gv_Soft.Rows[0].Cells[1].Value = img;
            }


            gv_Soft.Rows[1].Height = 132;
            gv_Soft.Rows[1].Cells[0].Value = 2;
            gv_Soft.Rows[1].Cells[2].Value = "远航人气宝贝分析师，远航全网首家推出，分析和直击一个爆款宝贝的成长过程数据，来参考和学习别人打造爆款的经验！";
            gv_Soft.Rows[1].Cells[3].Value = "www.sellertools.example";
            // From this row on, img is reassigned through a conditional, so a missing file resets
            // it to null and the previous row's picture is never carried into this row.
            img = File.Exists(imagePath + "人气宝贝分析师大.png") ? new Bitmap(imagePath + "人气宝贝分析师大.png") : null;
            if (img != null)
            {
                gv_Soft.Rows[1].Cells[1].Value = img;
            }

            gv_Soft.Rows[2].Height = 132;
            gv_Soft.Rows[2].Cells[0].Value = 3;
            gv_Soft.Rows[2].Cells[2].Value = "远航直通车逐词工具，非常全面的直通车关键词挖掘和筛选关键词软件，软件很有效率，一键轻松搞定800关键词！";
            gv_Soft.Rows[2].Cells[3].Value = "http://www.sellertools.example/guanjianci.htm";
            img = File.Exists(imagePath + "逐词大.png") ? new Bitmap(imagePath + "逐词大.png") : null;
            if (img != null)
            {
                gv_Soft.Rows[2].Cells[1].Value = img;
            }

            gv_Soft.Rows[3].Height = 132;
            gv_Soft.Rows[3].Cells[0].Value = 4;
            gv_Soft.Rows[3].Cells[2].Value = "远航淘宝SEO军刀，软件遵循了远航淘宝SEO的理念，很迅速的筛选出宝贝对应的合适的关键词进行标题SEO优化，带来的流量增加效果很明显！";
            gv_Soft.Rows[3].Cells[3].Value = "www.sellertools.example";
            img = File.Exists(imagePath + "军刀大.png") ? new Bitmap(imagePath + "军刀大.png") : null;
            if (img != null)
            {
                gv_Soft.Rows[3].Cells[1].Value = img;
            }

            gv_Soft.Rows[4].Height = 132;
            gv_Soft.Rows[4].Cells[0].Value = 5;
            gv_Soft.Rows[4].Cells[2].Value = "远航卖家工具箱，提供淘宝买家信誉查询+独家DSR计算+关键词挖掘组合筛选，淘宝防降权、淘宝小号查询，是卖家日常使用必备软件！";
            gv_Soft.Rows[4].Cells[3].Value = "www.sellertools.example";
            img = File.Exists(imagePath + "工具箱大.png") ? new Bitmap(imagePath + "工具箱大.png") : null;
            if (img != null)
            {
                gv_Soft.Rows[4].Cells[1].Value = img;
            }

            gv_Soft.Rows[5].Height = 132;
            gv_Soft.Rows[5].Cells[0].Value = 6;
            gv_Soft.Rows[5].Cells[2].Value = "远航直通车助手，帮助卖家快速的对直通车进行设置和优化排名锁定，对直通车关键词转化成本分析等，直通车优化和省钱必备软件！";
            gv_Soft.Rows[5].Cells[3].Value = "http://www.sellertools.example/zhitongche.htm";
            img = File.Exists(imagePath + "直通车助手大.png") ? new Bitmap(imagePath + "直通车助手大.png") : null;
            if (img != null)
            {
                gv_Soft.Rows[5].Cells[1].Value = img;
            }

            gv_Soft.Rows[6].Height = 132;
            gv_Soft.Rows[6].Cells[0].Value = 7;
            gv_Soft.Rows[6].Cells[2].Value = "远航黄金关键词软件，远航全网首家推出，早期的淘宝SEO软件，主要是VIP内部使用，根据远航的算法来筛选最黄金的关键词来优化标题带来流量！";
            gv_Soft.Rows[6].Cells[3].Value = "http://www.sellertools.example/huangjin.htm";
            img = File.Exists(imagePath + "黄金关键词大.png") ? new Bitmap(imagePath + "黄金关键词大.png") : null;
            if (img != null)
            {
                gv_Soft.Rows[6].Cells[1].Value = img;
            }

            gv_Soft.Rows[7].Height = 132;
            gv_Soft.Rows[7].Cells[0].Value = 8;
            gv_Soft.Rows[7].Cells[2].Value = "远航人气排名监控软件，远航全网首家推出，全面挖掘出宝贝所有的关键词人气排名，并进行监控跟踪变动和数据分析，打造爆款必备软件！";
            gv_Soft.Rows[7].Cells[3].Value = "http://www.sellertools.example/renqi.htm";
            img = File.Exists(imagePath + "人气排名监控大.png") ? new Bitmap(imagePath + "人气排名监控大.png") : null;
            if (img != null)
            {
                gv_Soft.Rows[7].Cells[1].Value = img;
            }

            // Hiding the row header and turning off the new-row line and both context menus leaves
            // each grid with only its data rows and column headers. The same four settings are
            // applied to all six grids.
            gv_Sell.MasterGridViewTemplate.ShowRowHeaderColumn = false;
            gv_Sell.MasterGridViewTemplate.AllowAddNewRow = false;
            gv_Sell.MasterGridViewTemplate.AllowCellContextMenu = false;
            gv_Sell.MasterGridViewTemplate.AllowColumnHeaderContextMenu = false;
            gv_SellChange.MasterGridViewTemplate.ShowRowHeaderColumn = false;
            gv_SellChange.MasterGridViewTemplate.AllowAddNewRow = false;
            gv_SellChange.MasterGridViewTemplate.AllowCellContextMenu = false;
            gv_SellChange.MasterGridViewTemplate.AllowColumnHeaderContextMenu = false;
            gv_PriceChange.MasterGridViewTemplate.ShowRowHeaderColumn = false;
            gv_PriceChange.MasterGridViewTemplate.AllowAddNewRow = false;
            gv_PriceChange.MasterGridViewTemplate.AllowCellContextMenu = false;
            gv_PriceChange.MasterGridViewTemplate.AllowColumnHeaderContextMenu = false;
            gv_TitleChange.MasterGridViewTemplate.ShowRowHeaderColumn = false;
            gv_TitleChange.MasterGridViewTemplate.AllowAddNewRow = false;
            gv_TitleChange.MasterGridViewTemplate.AllowCellContextMenu = false;
            gv_TitleChange.MasterGridViewTemplate.AllowColumnHeaderContextMenu = false;
            gv_Seller.MasterGridViewTemplate.ShowRowHeaderColumn = false;
            gv_Seller.MasterGridViewTemplate.AllowAddNewRow = false;
            gv_Seller.MasterGridViewTemplate.AllowCellContextMenu = false;
            gv_Seller.MasterGridViewTemplate.AllowColumnHeaderContextMenu = false;
            gv_Soft.MasterGridViewTemplate.ShowRowHeaderColumn = false;
            gv_Soft.MasterGridViewTemplate.AllowAddNewRow = false;
            gv_Soft.MasterGridViewTemplate.AllowCellContextMenu = false;
            gv_Soft.MasterGridViewTemplate.AllowColumnHeaderContextMenu = false;
            // A header click sorts these grids by the sequence in cell 0 (序号), so 9 comes before 10.
            foreach (RadGridView gv in new RadGridView[] { gv_Sell, gv_SellChange, gv_PriceChange, gv_TitleChange, gv_Seller, gv_Soft })
            {
                // EnableCustomSorting has to be on for the grid to raise CustomSorting; without it
                // the handler attached on the next line would never be called.
                gv.MasterTemplate.EnableCustomSorting = true;
                // The loop covers gv_Soft too, so its hand-filled rows are sorted through the same
                // handler as the bound grids.
                gv.CustomSorting += new GridViewCustomSortingEventHandler(gv_CustomSorting);
            }
            #endregion
        }
    }
}
