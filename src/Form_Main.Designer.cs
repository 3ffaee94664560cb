#pragma warning disable 1591

namespace ItemSaleAnalysis
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.ComponentModel;
    using Telerik.WinControls;
    using Telerik.WinControls.UI;
    using Telerik.WinControls.Data;

    partial class Form_Main
    {
        #region 窗体设计器生成的代码
        
        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Telerik.WinControls.UI.CartesianArea cartesianArea1 = new Telerik.WinControls.UI.CartesianArea();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Main));
            this.windows7Theme = new Telerik.WinControls.Themes.Windows7Theme();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.txt_ItemUrl = new Telerik.WinControls.UI.RadTextBox();
            this.btn_Start = new Telerik.WinControls.UI.RadButton();
            this.btn_Clear = new Telerik.WinControls.UI.RadButton();
            this.radStatusStrip1 = new Telerik.WinControls.UI.RadStatusStrip();
            this.lbl_State = new Telerik.WinControls.UI.RadLabelElement();
            this.lbl_ExportAll = new Telerik.WinControls.UI.RadLabelElement();
            this.lbl_Export = new Telerik.WinControls.UI.RadLabelElement();
            this.pv_Main = new Telerik.WinControls.UI.RadPageView();
            this.radPageViewPage1 = new Telerik.WinControls.UI.RadPageViewPage();
            this.radGroupBox3 = new Telerik.WinControls.UI.RadGroupBox();
            this.radTextBox1 = new Telerik.WinControls.UI.RadTextBox();
            this.lbl_Tool = new System.Windows.Forms.LinkLabel();
            this.lbl_bbs = new System.Windows.Forms.LinkLabel();
            this.lbl_Soft = new System.Windows.Forms.LinkLabel();
            this.lbl_Blog = new System.Windows.Forms.LinkLabel();
            this.radLabel16 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel15 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel14 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel13 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel12 = new Telerik.WinControls.UI.RadLabel();
            this.radGroupBox2 = new Telerik.WinControls.UI.RadGroupBox();
            this.lbl_30Promote = new Telerik.WinControls.UI.RadLabel();
            this.lbl_30Commission = new Telerik.WinControls.UI.RadLabel();
            this.lbl_Commission = new Telerik.WinControls.UI.RadLabel();
            this.lbl_CommissionRate = new Telerik.WinControls.UI.RadLabel();
            this.lbl_TBK = new Telerik.WinControls.UI.RadLabel();
            this.radLabel11 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel10 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel9 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel8 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel7 = new Telerik.WinControls.UI.RadLabel();
            this.radGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
            this.lbl_Score = new Telerik.WinControls.UI.RadLabel();
            this.lbl_Quanity = new Telerik.WinControls.UI.RadLabel();
            this.lbl_Price = new Telerik.WinControls.UI.RadLabel();
            this.lbl_Title = new Telerik.WinControls.UI.RadLabel();
            this.radLabel6 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel5 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.radPageViewPage2 = new Telerik.WinControls.UI.RadPageViewPage();
            this.gv_Sell = new Telerik.WinControls.UI.RadGridView();
            this.radPageViewPage3 = new Telerik.WinControls.UI.RadPageViewPage();
            this.gv_SellChange = new Telerik.WinControls.UI.RadGridView();
            this.cv_SellChange = new Telerik.WinControls.UI.RadChartView();
            this.btn_MonthChange = new Telerik.WinControls.UI.RadButton();
            this.btn_WeekChange = new Telerik.WinControls.UI.RadButton();
            this.btn_DayChange = new Telerik.WinControls.UI.RadButton();
            this.radPageViewPage4 = new Telerik.WinControls.UI.RadPageViewPage();
            this.gv_PriceChange = new Telerik.WinControls.UI.RadGridView();
            this.radPageViewPage5 = new Telerik.WinControls.UI.RadPageViewPage();
            this.gv_TitleChange = new Telerik.WinControls.UI.RadGridView();
            this.radPageViewPage6 = new Telerik.WinControls.UI.RadPageViewPage();
            this.gv_Seller = new Telerik.WinControls.UI.RadGridView();
            this.radPageViewPage7 = new Telerik.WinControls.UI.RadPageViewPage();
            this.radPageViewPage8 = new Telerik.WinControls.UI.RadPageViewPage();
            this.gv_Soft = new Telerik.WinControls.UI.RadGridView();
            this.radPageViewPage9 = new Telerik.WinControls.UI.RadPageViewPage();
            this.btn_LoginTB = new Telerik.WinControls.UI.RadButton();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.cms_Exit = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btn_CloseeWeb = new Telerik.WinControls.UI.RadButton();
            this.btn_Stop = new Telerik.WinControls.UI.RadButton();
            this.radGroupBox4 = new Telerik.WinControls.UI.RadGroupBox();
            this.eWeb = new ItemSaleAnalysis.EWebBrowser();
            this.eWebBrowser1 = new ItemSaleAnalysis.EWebBrowser();
            this.eWebBrowser2 = new ItemSaleAnalysis.EWebBrowser();
            this.lbl_Note = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_ItemUrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Start)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Clear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radStatusStrip1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pv_Main)).BeginInit();
            this.pv_Main.SuspendLayout();
            this.radPageViewPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox3)).BeginInit();
            this.radGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).BeginInit();
            this.radGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_30Promote)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_30Commission)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_Commission)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_CommissionRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_TBK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).BeginInit();
            this.radGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_Score)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_Quanity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_Price)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_Title)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            this.radPageViewPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Sell)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Sell.MasterTemplate)).BeginInit();
            this.radPageViewPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv_SellChange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_SellChange.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cv_SellChange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_MonthChange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_WeekChange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_DayChange)).BeginInit();
            this.radPageViewPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv_PriceChange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_PriceChange.MasterTemplate)).BeginInit();
            this.radPageViewPage5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv_TitleChange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_TitleChange.MasterTemplate)).BeginInit();
            this.radPageViewPage6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Seller)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Seller.MasterTemplate)).BeginInit();
            this.radPageViewPage7.SuspendLayout();
            this.radPageViewPage8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Soft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Soft.MasterTemplate)).BeginInit();
            this.radPageViewPage9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_LoginTB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_CloseeWeb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Stop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox4)).BeginInit();
            this.radGroupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // radLabel1
            // 
            this.radLabel1.AutoSize = true;
            this.radLabel1.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.radLabel1.Location = new System.Drawing.Point(8, 10);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(113, 23);
            this.radLabel1.TabIndex = 0;
            this.radLabel1.Text = "宝贝详细页地址";
            // 
            // txt_ItemUrl
            // 
            this.txt_ItemUrl.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.txt_ItemUrl.Location = new System.Drawing.Point(137, 9);
            this.txt_ItemUrl.Name = "txt_ItemUrl";
            this.txt_ItemUrl.Size = new System.Drawing.Size(310, 25);
            this.txt_ItemUrl.TabIndex = 1;
            this.txt_ItemUrl.TabStop = false;
            // 
            // btn_Start
            // 
            this.btn_Start.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.btn_Start.Location = new System.Drawing.Point(492, 10);
            this.btn_Start.Name = "btn_Start";
            this.btn_Start.Size = new System.Drawing.Size(90, 25);
            this.btn_Start.TabIndex = 2;
            this.btn_Start.Text = "开始分析";
            this.btn_Start.Click += new System.EventHandler(this.btn_Start_Click);
            // 
            // btn_Clear
            // 
            this.btn_Clear.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.btn_Clear.Location = new System.Drawing.Point(700, 10);
            this.btn_Clear.Name = "btn_Clear";
            this.btn_Clear.Size = new System.Drawing.Size(90, 25);
            this.btn_Clear.TabIndex = 3;
            this.btn_Clear.Text = "重置数据";
            this.btn_Clear.Click += new System.EventHandler(this.btn_Clear_Click);
            // 
            // radStatusStrip1
            // 
            this.radStatusStrip1.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.radStatusStrip1.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.lbl_State,
            this.lbl_ExportAll,
            this.lbl_Export});
            this.radStatusStrip1.Location = new System.Drawing.Point(0, 624);
            this.radStatusStrip1.Name = "radStatusStrip1";
            this.radStatusStrip1.Size = new System.Drawing.Size(1058, 29);
            this.radStatusStrip1.TabIndex = 5;
            this.radStatusStrip1.Text = "radStatusStrip1";
            // 
            // lbl_State
            // 
            this.lbl_State.AccessibleDescription = "就绪";
            this.lbl_State.AccessibleName = "就绪";
            this.lbl_State.Name = "lbl_State";
            this.radStatusStrip1.SetSpring(this.lbl_State, false);
            this.lbl_State.Text = "就绪";
            this.lbl_State.TextWrap = true;
            this.lbl_State.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // lbl_ExportAll
            // 
            this.lbl_ExportAll.AccessibleDescription = "导出所有交易数据";
            this.lbl_ExportAll.AccessibleName = "导出所有交易数据";
            this.lbl_ExportAll.Name = "lbl_ExportAll";
            this.radStatusStrip1.SetSpring(this.lbl_ExportAll, true);
            this.lbl_ExportAll.Text = "导出所有交易数据";
            this.lbl_ExportAll.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            this.lbl_ExportAll.TextWrap = true;
            this.lbl_ExportAll.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // lbl_Export
            // 
            this.lbl_Export.AccessibleDescription = "导出未匿名买家帐号";
            this.lbl_Export.AccessibleName = "导出未匿名买家帐号";
            this.lbl_Export.Name = "lbl_Export";
            this.radStatusStrip1.SetSpring(this.lbl_Export, true);
            this.lbl_Export.Text = "导出未匿名买家帐号";
            this.lbl_Export.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            this.lbl_Export.TextWrap = true;
            this.lbl_Export.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // pv_Main
            // 
            this.pv_Main.Controls.Add(this.radPageViewPage1);
            this.pv_Main.Controls.Add(this.radPageViewPage2);
            this.pv_Main.Controls.Add(this.radPageViewPage3);
            this.pv_Main.Controls.Add(this.radPageViewPage4);
            this.pv_Main.Controls.Add(this.radPageViewPage5);
            this.pv_Main.Controls.Add(this.radPageViewPage6);
            this.pv_Main.Controls.Add(this.radPageViewPage7);
            this.pv_Main.Controls.Add(this.radPageViewPage8);
            this.pv_Main.Controls.Add(this.radPageViewPage9);
            this.pv_Main.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.pv_Main.Location = new System.Drawing.Point(8, 65);
            this.pv_Main.Name = "pv_Main";
            this.pv_Main.SelectedPage = this.radPageViewPage1;
            this.pv_Main.Size = new System.Drawing.Size(1038, 562);
            this.pv_Main.TabIndex = 6;
            this.pv_Main.Text = "radPageView1";
            this.pv_Main.ThemeName = "Windows7";
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.pv_Main.GetChildAt(0))).StripButtons = Telerik.WinControls.UI.StripViewButtons.All;
            // 
            // radPageViewPage1
            // 
            this.radPageViewPage1.Controls.Add(this.radGroupBox4);
            this.radPageViewPage1.Controls.Add(this.radGroupBox3);
            this.radPageViewPage1.Controls.Add(this.radGroupBox2);
            this.radPageViewPage1.Controls.Add(this.radGroupBox1);
            this.radPageViewPage1.Location = new System.Drawing.Point(11, 38);
            this.radPageViewPage1.Name = "radPageViewPage1";
            this.radPageViewPage1.Size = new System.Drawing.Size(1016, 513);
            this.radPageViewPage1.Text = "基础数据";
            // 
            // radGroupBox3
            // 
            this.radGroupBox3.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox3.Controls.Add(this.radTextBox1);
            this.radGroupBox3.Controls.Add(this.lbl_Tool);
            this.radGroupBox3.Controls.Add(this.lbl_bbs);
            this.radGroupBox3.Controls.Add(this.lbl_Soft);
            this.radGroupBox3.Controls.Add(this.lbl_Blog);
            this.radGroupBox3.Controls.Add(this.radLabel16);
            this.radGroupBox3.Controls.Add(this.radLabel15);
            this.radGroupBox3.Controls.Add(this.radLabel14);
            this.radGroupBox3.Controls.Add(this.radLabel13);
            this.radGroupBox3.Controls.Add(this.radLabel12);
            this.radGroupBox3.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.radGroupBox3.HeaderText = "星河网站信息";
            this.radGroupBox3.Location = new System.Drawing.Point(622, 14);
            this.radGroupBox3.Name = "radGroupBox3";
            this.radGroupBox3.RootElement.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
            this.radGroupBox3.Size = new System.Drawing.Size(383, 201);
            this.radGroupBox3.TabIndex = 2;
            this.radGroupBox3.Text = "星河网站信息";
            // 
            // radTextBox1
            // 
            this.radTextBox1.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.radTextBox1.Location = new System.Drawing.Point(156, 166);
            this.radTextBox1.Name = "radTextBox1";
            this.radTextBox1.Size = new System.Drawing.Size(112, 25);
            this.radTextBox1.TabIndex = 6;
            this.radTextBox1.TabStop = false;
            this.radTextBox1.Text = "800012345";
            // 
            // lbl_Tool
            // 
            this.lbl_Tool.AutoSize = true;
            this.lbl_Tool.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.lbl_Tool.Location = new System.Drawing.Point(156, 137);
            this.lbl_Tool.Name = "lbl_Tool";
            this.lbl_Tool.Size = new System.Drawing.Size(195, 20);
            this.lbl_Tool.TabIndex = 5;
            this.lbl_Tool.TabStop = true;
            this.lbl_Tool.Text = "http://tool.xinghe.example";
            // 
            // lbl_bbs
            // 
            this.lbl_bbs.AutoSize = true;
            this.lbl_bbs.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.lbl_bbs.Location = new System.Drawing.Point(156, 101);
            this.lbl_bbs.Name = "lbl_bbs";
            this.lbl_bbs.Size = new System.Drawing.Size(187, 20);
            this.lbl_bbs.TabIndex = 4;
            this.lbl_bbs.TabStop = true;
            this.lbl_bbs.Text = "www.xinghe.example/bbs";
            // 
            // lbl_Soft
            // 
            this.lbl_Soft.AutoSize = true;
            this.lbl_Soft.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.lbl_Soft.Location = new System.Drawing.Point(156, 65);
            this.lbl_Soft.Name = "lbl_Soft";
            this.lbl_Soft.Size = new System.Drawing.Size(151, 20);
            this.lbl_Soft.TabIndex = 3;
            this.lbl_Soft.TabStop = true;
            this.lbl_Soft.Text = "www.xinghesoft.example";
            // 
            // lbl_Blog
            // 
            this.lbl_Blog.AutoSize = true;
            this.lbl_Blog.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.lbl_Blog.Location = new System.Drawing.Point(156, 29);
            this.lbl_Blog.Name = "lbl_Blog";
            this.lbl_Blog.Size = new System.Drawing.Size(154, 20);
            this.lbl_Blog.TabIndex = 2;
            this.lbl_Blog.TabStop = true;
            this.lbl_Blog.Text = "www.xinghe.example";
            // 
            // radLabel16
            // 
            this.radLabel16.AutoSize = true;
            this.radLabel16.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.radLabel16.Location = new System.Drawing.Point(46, 167);
            this.radLabel16.Name = "radLabel16";
            this.radLabel16.Size = new System.Drawing.Size(62, 23);
            this.radLabel16.TabIndex = 1;
            this.radLabel16.Text = "企业QQ";
            // 
            // radLabel15
            // 
            this.radLabel15.AutoSize = true;
            this.radLabel15.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.radLabel15.Location = new System.Drawing.Point(28, 132);
            this.radLabel15.Name = "radLabel15";
            this.radLabel15.Size = new System.Drawing.Size(83, 23);
            this.radLabel15.TabIndex = 1;
            this.radLabel15.Text = "星河工具箱";
            // 
            // radLabel14
            // 
            this.radLabel14.AutoSize = true;
            this.radLabel14.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.radLabel14.Location = new System.Drawing.Point(16, 97);
            this.radLabel14.Name = "radLabel14";
            this.radLabel14.Size = new System.Drawing.Size(98, 23);
            this.radLabel14.TabIndex = 1;
            this.radLabel14.Text = "星河官方论坛";
            // 
            // radLabel13
            // 
            this.radLabel13.AutoSize = true;
            this.radLabel13.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.radLabel13.Location = new System.Drawing.Point(16, 62);
            this.radLabel13.Name = "radLabel13";
            this.radLabel13.Size = new System.Drawing.Size(98, 23);
            this.radLabel13.TabIndex = 1;
            this.radLabel13.Text = "星河官方软件";
            // 
            // radLabel12
            // 
            this.radLabel12.AutoSize = true;
            this.radLabel12.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.radLabel12.Location = new System.Drawing.Point(16, 27);
            this.radLabel12.Name = "radLabel12";
            this.radLabel12.Size = new System.Drawing.Size(98, 23);
            this.radLabel12.TabIndex = 0;
            this.radLabel12.Text = "星河官方博客";
            // 
            // radGroupBox2
            // 
            this.radGroupBox2.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox2.Controls.Add(this.lbl_30Promote);
            this.radGroupBox2.Controls.Add(this.lbl_30Commission);
            this.radGroupBox2.Controls.Add(this.lbl_Commission);
            this.radGroupBox2.Controls.Add(this.lbl_CommissionRate);
            this.radGroupBox2.Controls.Add(this.lbl_TBK);
            this.radGroupBox2.Controls.Add(this.radLabel11);
            this.radGroupBox2.Controls.Add(this.radLabel10);
            this.radGroupBox2.Controls.Add(this.radLabel9);
            this.radGroupBox2.Controls.Add(this.radLabel8);
            this.radGroupBox2.Controls.Add(this.radLabel7);
            this.radGroupBox2.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.radGroupBox2.HeaderText = "淘宝客推广信息-须登录淘宝";
            this.radGroupBox2.Location = new System.Drawing.Point(13, 221);
            this.radGroupBox2.Name = "radGroupBox2";
            this.radGroupBox2.RootElement.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
            this.radGroupBox2.Size = new System.Drawing.Size(603, 248);
            this.radGroupBox2.TabIndex = 1;
            this.radGroupBox2.Text = "淘宝客推广信息-须登录淘宝";
            // 
            // lbl_30Promote
            // 
            this.lbl_30Promote.AutoSize = true;
            this.lbl_30Promote.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.lbl_30Promote.Location = new System.Drawing.Point(115, 190);
            this.lbl_30Promote.Name = "lbl_30Promote";
            this.lbl_30Promote.Size = new System.Drawing.Size(14, 23);
            this.lbl_30Promote.TabIndex = 11;
            this.lbl_30Promote.Text = "-";
            // 
            // lbl_30Commission
            // 
            this.lbl_30Commission.AutoSize = true;
            this.lbl_30Commission.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.lbl_30Commission.Location = new System.Drawing.Point(115, 151);
            this.lbl_30Commission.Name = "lbl_30Commission";
            this.lbl_30Commission.Size = new System.Drawing.Size(14, 23);
            this.lbl_30Commission.TabIndex = 13;
            this.lbl_30Commission.Text = "-";
            // 
            // lbl_Commission
            // 
            this.lbl_Commission.AutoSize = true;
            this.lbl_Commission.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.lbl_Commission.Location = new System.Drawing.Point(115, 112);
            this.lbl_Commission.Name = "lbl_Commission";
            this.lbl_Commission.Size = new System.Drawing.Size(14, 23);
            this.lbl_Commission.TabIndex = 12;
            this.lbl_Commission.Text = "-";
            // 
            // lbl_CommissionRate
            // 
            this.lbl_CommissionRate.AutoSize = true;
            this.lbl_CommissionRate.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.lbl_CommissionRate.Location = new System.Drawing.Point(115, 73);
            this.lbl_CommissionRate.Name = "lbl_CommissionRate";
            this.lbl_CommissionRate.Size = new System.Drawing.Size(14, 23);
            this.lbl_CommissionRate.TabIndex = 10;
            this.lbl_CommissionRate.Text = "-";
            // 
            // lbl_TBK
            // 
            this.lbl_TBK.AutoSize = true;
            this.lbl_TBK.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.lbl_TBK.Location = new System.Drawing.Point(115, 34);
            this.lbl_TBK.Name = "lbl_TBK";
            this.lbl_TBK.Size = new System.Drawing.Size(14, 23);
            this.lbl_TBK.TabIndex = 9;
            this.lbl_TBK.Text = "-";
            // 
            // radLabel11
            // 
            this.radLabel11.AutoSize = true;
            this.radLabel11.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.radLabel11.Location = new System.Drawing.Point(18, 191);
            this.radLabel11.Name = "radLabel11";
            this.radLabel11.Size = new System.Drawing.Size(86, 23);
            this.radLabel11.TabIndex = 3;
            this.radLabel11.Text = "30天推广量";
            // 
            // radLabel10
            // 
            this.radLabel10.AutoSize = true;
            this.radLabel10.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.radLabel10.Location = new System.Drawing.Point(1, 149);
            this.radLabel10.Name = "radLabel10";
            this.radLabel10.Size = new System.Drawing.Size(101, 23);
            this.radLabel10.TabIndex = 1;
            this.radLabel10.Text = "30天支出佣金";
            // 
            // radLabel9
            // 
            this.radLabel9.AutoSize = true;
            this.radLabel9.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.radLabel9.Location = new System.Drawing.Point(70, 110);
            this.radLabel9.Name = "radLabel9";
            this.radLabel9.Size = new System.Drawing.Size(38, 23);
            this.radLabel9.TabIndex = 2;
            this.radLabel9.Text = "佣金";
            // 
            // radLabel8
            // 
            this.radLabel8.AutoSize = true;
            this.radLabel8.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.radLabel8.Location = new System.Drawing.Point(37, 70);
            this.radLabel8.Name = "radLabel8";
            this.radLabel8.Size = new System.Drawing.Size(68, 23);
            this.radLabel8.TabIndex = 1;
            this.radLabel8.Text = "佣金比率";
            // 
            // radLabel7
            // 
            this.radLabel7.AutoSize = true;
            this.radLabel7.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.radLabel7.Location = new System.Drawing.Point(54, 34);
            this.radLabel7.Name = "radLabel7";
            this.radLabel7.Size = new System.Drawing.Size(53, 23);
            this.radLabel7.TabIndex = 0;
            this.radLabel7.Text = "淘宝客";
            // 
            // radGroupBox1
            // 
            this.radGroupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox1.Controls.Add(this.lbl_Score);
            this.radGroupBox1.Controls.Add(this.lbl_Quanity);
            this.radGroupBox1.Controls.Add(this.lbl_Price);
            this.radGroupBox1.Controls.Add(this.lbl_Title);
            this.radGroupBox1.Controls.Add(this.radLabel6);
            this.radGroupBox1.Controls.Add(this.radLabel5);
            this.radGroupBox1.Controls.Add(this.radLabel3);
            this.radGroupBox1.Controls.Add(this.radLabel2);
            this.radGroupBox1.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.radGroupBox1.HeaderText = "宝贝基本信息";
            this.radGroupBox1.Location = new System.Drawing.Point(13, 14);
            this.radGroupBox1.Name = "radGroupBox1";
            this.radGroupBox1.RootElement.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
            this.radGroupBox1.Size = new System.Drawing.Size(603, 201);
            this.radGroupBox1.TabIndex = 0;
            this.radGroupBox1.Text = "宝贝基本信息";
            // 
            // lbl_Score
            // 
            this.lbl_Score.AutoSize = true;
            this.lbl_Score.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.lbl_Score.Location = new System.Drawing.Point(115, 137);
            this.lbl_Score.Name = "lbl_Score";
            this.lbl_Score.Size = new System.Drawing.Size(14, 23);
            this.lbl_Score.TabIndex = 7;
            this.lbl_Score.Text = "-";
            // 
            // lbl_Quanity
            // 
            this.lbl_Quanity.AutoSize = true;
            this.lbl_Quanity.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.lbl_Quanity.Location = new System.Drawing.Point(115, 101);
            this.lbl_Quanity.Name = "lbl_Quanity";
            this.lbl_Quanity.Size = new System.Drawing.Size(14, 23);
            this.lbl_Quanity.TabIndex = 8;
            this.lbl_Quanity.Text = "-";
            // 
            // lbl_Price
            // 
            this.lbl_Price.AutoSize = true;
            this.lbl_Price.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.lbl_Price.Location = new System.Drawing.Point(115, 65);
            this.lbl_Price.Name = "lbl_Price";
            this.lbl_Price.Size = new System.Drawing.Size(14, 23);
            this.lbl_Price.TabIndex = 6;
            this.lbl_Price.Text = "-";
            // 
            // lbl_Title
            // 
            this.lbl_Title.AutoSize = true;
            this.lbl_Title.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.lbl_Title.Location = new System.Drawing.Point(115, 29);
            this.lbl_Title.Name = "lbl_Title";
            this.lbl_Title.Size = new System.Drawing.Size(14, 23);
            this.lbl_Title.TabIndex = 5;
            this.lbl_Title.Text = "-";
            // 
            // radLabel6
            // 
            this.radLabel6.AutoSize = true;
            this.radLabel6.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.radLabel6.Location = new System.Drawing.Point(41, 137);
            this.radLabel6.Name = "radLabel6";
            this.radLabel6.Size = new System.Drawing.Size(68, 23);
            this.radLabel6.TabIndex = 4;
            this.radLabel6.Text = "宝贝评分";
            // 
            // radLabel5
            // 
            this.radLabel5.AutoSize = true;
            this.radLabel5.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.radLabel5.Location = new System.Drawing.Point(41, 101);
            this.radLabel5.Name = "radLabel5";
            this.radLabel5.Size = new System.Drawing.Size(68, 23);
            this.radLabel5.TabIndex = 3;
            this.radLabel5.Text = "宝贝销量";
            // 
            // radLabel3
            // 
            this.radLabel3.AutoSize = true;
            this.radLabel3.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.radLabel3.Location = new System.Drawing.Point(41, 65);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.Size = new System.Drawing.Size(68, 23);
            this.radLabel3.TabIndex = 1;
            this.radLabel3.Text = "宝贝价格";
            // 
            // radLabel2
            // 
            this.radLabel2.AutoSize = true;
            this.radLabel2.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.radLabel2.Location = new System.Drawing.Point(41, 29);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(68, 23);
            this.radLabel2.TabIndex = 0;
            this.radLabel2.Text = "宝贝标题";
            // 
            // radPageViewPage2
            // 
            this.radPageViewPage2.Controls.Add(this.gv_Sell);
            this.radPageViewPage2.Location = new System.Drawing.Point(11, 38);
            this.radPageViewPage2.Name = "radPageViewPage2";
            this.radPageViewPage2.Size = new System.Drawing.Size(1016, 513);
            this.radPageViewPage2.Text = "交易数据";
            // 
            // gv_Sell
            // 
            this.gv_Sell.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv_Sell.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.gv_Sell.Location = new System.Drawing.Point(0, 0);
            this.gv_Sell.MasterTemplate.AllowAddNewRow = false;
            this.gv_Sell.MasterTemplate.EnableGrouping = false;
            this.gv_Sell.MasterTemplate.SelectionMode = Telerik.WinControls.UI.GridViewSelectionMode.FullRowSelect;
            this.gv_Sell.Name = "gv_Sell";
            this.gv_Sell.Size = new System.Drawing.Size(1016, 513);
            this.gv_Sell.TabIndex = 0;
            this.gv_Sell.Text = "radGridView1";
            // 
            // radPageViewPage3
            // 
            this.radPageViewPage3.Controls.Add(this.gv_SellChange);
            this.radPageViewPage3.Controls.Add(this.cv_SellChange);
            this.radPageViewPage3.Controls.Add(this.btn_MonthChange);
            this.radPageViewPage3.Controls.Add(this.btn_WeekChange);
            this.radPageViewPage3.Controls.Add(this.btn_DayChange);
            this.radPageViewPage3.Location = new System.Drawing.Point(11, 38);
            this.radPageViewPage3.Name = "radPageViewPage3";
            this.radPageViewPage3.Size = new System.Drawing.Size(1016, 513);
            this.radPageViewPage3.Text = "销售量走势";
            // 
            // gv_SellChange
            // 
            this.gv_SellChange.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.gv_SellChange.Location = new System.Drawing.Point(528, 63);
            this.gv_SellChange.MasterTemplate.AllowAddNewRow = false;
            this.gv_SellChange.MasterTemplate.EnableGrouping = false;
            this.gv_SellChange.Name = "gv_SellChange";
            this.gv_SellChange.Size = new System.Drawing.Size(240, 320);
            this.gv_SellChange.TabIndex = 4;
            this.gv_SellChange.Text = "radGridView2";
            // 
            // cv_SellChange
            // 
            this.cv_SellChange.AreaDesign = cartesianArea1;
            this.cv_SellChange.BackColor = System.Drawing.Color.AntiqueWhite;
            this.cv_SellChange.Location = new System.Drawing.Point(28, 63);
            this.cv_SellChange.Name = "cv_SellChange";
            this.cv_SellChange.ShowGrid = false;
            this.cv_SellChange.Size = new System.Drawing.Size(480, 320);
            this.cv_SellChange.TabIndex = 3;
            this.cv_SellChange.Text = "radChartView1";
            // 
            // btn_MonthChange
            // 
            this.btn_MonthChange.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.btn_MonthChange.Location = new System.Drawing.Point(398, 13);
            this.btn_MonthChange.Name = "btn_MonthChange";
            this.btn_MonthChange.Size = new System.Drawing.Size(110, 27);
            this.btn_MonthChange.TabIndex = 2;
            this.btn_MonthChange.Text = "月变化";
            this.btn_MonthChange.Click += new System.EventHandler(this.btn_MonthChange_Click);
            // 
            // btn_WeekChange
            // 
            this.btn_WeekChange.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.btn_WeekChange.Location = new System.Drawing.Point(213, 13);
            this.btn_WeekChange.Name = "btn_WeekChange";
            this.btn_WeekChange.Size = new System.Drawing.Size(110, 27);
            this.btn_WeekChange.TabIndex = 1;
            this.btn_WeekChange.Text = "周变化";
            this.btn_WeekChange.Click += new System.EventHandler(this.btn_WeekChange_Click);
            // 
            // btn_DayChange
            // 
            this.btn_DayChange.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.btn_DayChange.Location = new System.Drawing.Point(28, 13);
            this.btn_DayChange.Name = "btn_DayChange";
            this.btn_DayChange.Size = new System.Drawing.Size(110, 27);
            this.btn_DayChange.TabIndex = 0;
            this.btn_DayChange.Text = "日变化";
            this.btn_DayChange.Click += new System.EventHandler(this.btn_DayChange_Click);
            // 
            // radPageViewPage4
            // 
            this.radPageViewPage4.Controls.Add(this.gv_PriceChange);
            this.radPageViewPage4.Location = new System.Drawing.Point(11, 38);
            this.radPageViewPage4.Name = "radPageViewPage4";
            this.radPageViewPage4.Size = new System.Drawing.Size(1016, 513);
            this.radPageViewPage4.Text = "价格变化";
            // 
            // gv_PriceChange
            // 
            this.gv_PriceChange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv_PriceChange.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.gv_PriceChange.Location = new System.Drawing.Point(0, 0);
            this.gv_PriceChange.MasterTemplate.AllowAddNewRow = false;
            this.gv_PriceChange.MasterTemplate.EnableGrouping = false;
            this.gv_PriceChange.Name = "gv_PriceChange";
            this.gv_PriceChange.Size = new System.Drawing.Size(1016, 513);
            this.gv_PriceChange.TabIndex = 0;
            this.gv_PriceChange.Text = "radGridView1";
            // 
            // radPageViewPage5
            // 
            this.radPageViewPage5.Controls.Add(this.gv_TitleChange);
            this.radPageViewPage5.Location = new System.Drawing.Point(11, 38);
            this.radPageViewPage5.Name = "radPageViewPage5";
            this.radPageViewPage5.Size = new System.Drawing.Size(1016, 513);
            this.radPageViewPage5.Text = "标题变化";
            // 
            // gv_TitleChange
            // 
            this.gv_TitleChange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv_TitleChange.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.gv_TitleChange.Location = new System.Drawing.Point(0, 0);
            this.gv_TitleChange.MasterTemplate.AllowAddNewRow = false;
            this.gv_TitleChange.MasterTemplate.EnableGrouping = false;
            this.gv_TitleChange.Name = "gv_TitleChange";
            this.gv_TitleChange.Size = new System.Drawing.Size(1016, 513);
            this.gv_TitleChange.TabIndex = 0;
            this.gv_TitleChange.Text = "radGridView1";
            // 
            // radPageViewPage6
            // 
            this.radPageViewPage6.Controls.Add(this.gv_Seller);
            this.radPageViewPage6.Location = new System.Drawing.Point(11, 38);
            this.radPageViewPage6.Name = "radPageViewPage6";
            this.radPageViewPage6.Size = new System.Drawing.Size(1016, 513);
            this.radPageViewPage6.Text = "买家统计";
            // 
            // gv_Seller
            // 
            this.gv_Seller.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv_Seller.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.gv_Seller.Location = new System.Drawing.Point(0, 0);
            this.gv_Seller.MasterTemplate.AllowAddNewRow = false;
            this.gv_Seller.MasterTemplate.EnableGrouping = false;
            this.gv_Seller.Name = "gv_Seller";
            this.gv_Seller.Size = new System.Drawing.Size(1016, 513);
            this.gv_Seller.TabIndex = 0;
            this.gv_Seller.Text = "radGridView1";
            // 
            // radPageViewPage7
            // 
            this.radPageViewPage7.Controls.Add( this.eWebBrowser1 );
            this.radPageViewPage7.Location = new System.Drawing.Point( 11, 40 );
            this.radPageViewPage7.Name = "radPageViewPage7";
            this.radPageViewPage7.Size = new System.Drawing.Size( 1016, 511 );
            this.radPageViewPage7.Text = "软件说明";
            // 
            // radPageViewPage8
            // 
            this.radPageViewPage8.Controls.Add(this.gv_Soft);
            this.radPageViewPage8.Location = new System.Drawing.Point(11, 38);
            this.radPageViewPage8.Name = "radPageViewPage8";
            this.radPageViewPage8.Size = new System.Drawing.Size(1016, 513);
            this.radPageViewPage8.Text = "星河软件列表";
            // 
            // gv_Soft
            // 
            this.gv_Soft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv_Soft.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.gv_Soft.Location = new System.Drawing.Point(0, 0);
            this.gv_Soft.MasterTemplate.AllowAddNewRow = false;
            this.gv_Soft.MasterTemplate.EnableGrouping = false;
            this.gv_Soft.Name = "gv_Soft";
            this.gv_Soft.Size = new System.Drawing.Size(1016, 513);
            this.gv_Soft.TabIndex = 0;
            this.gv_Soft.Text = "radGridView1";
            // 
            // radPageViewPage9
            // 
            this.radPageViewPage9.Controls.Add(this.eWebBrowser2);
            this.radPageViewPage9.Location = new System.Drawing.Point(11, 40);
            this.radPageViewPage9.Name = "radPageViewPage9";
            this.radPageViewPage9.Size = new System.Drawing.Size(1016, 522);
            this.radPageViewPage9.Text = "星河的网店";
            // 
            // btn_LoginTB
            // 
            this.btn_LoginTB.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.btn_LoginTB.Location = new System.Drawing.Point(880, 5);
            this.btn_LoginTB.Name = "btn_LoginTB";
            this.btn_LoginTB.Size = new System.Drawing.Size(166, 26);
            this.btn_LoginTB.TabIndex = 8;
            this.btn_LoginTB.Text = "登录淘宝";
            this.btn_LoginTB.Click += new System.EventHandler(this.btn_LoginTB_Click);
            // 
            // notifyIcon
            // 
            this.notifyIcon.ContextMenuStrip = this.cms_Exit;
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Text = "星河人气宝贝分析师";
            this.notifyIcon.Visible = true;
            this.notifyIcon.MouseClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon_MouseClick);
            // 
            // cms_Exit
            // 
            this.cms_Exit.Name = "cms_Exit";
            this.cms_Exit.Size = new System.Drawing.Size(61, 4);
            // 
            // btn_CloseeWeb
            // 
            this.btn_CloseeWeb.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.btn_CloseeWeb.Location = new System.Drawing.Point(880, 37);
            this.btn_CloseeWeb.Name = "btn_CloseeWeb";
            this.btn_CloseeWeb.Size = new System.Drawing.Size(166, 26);
            this.btn_CloseeWeb.TabIndex = 9;
            this.btn_CloseeWeb.Text = "关闭浏览器";
            this.btn_CloseeWeb.Click += new System.EventHandler(this.btn_CloseeWeb_Click);
            // 
            // btn_Stop
            // 
            this.btn_Stop.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.btn_Stop.Location = new System.Drawing.Point(596, 10);
            this.btn_Stop.Name = "btn_Stop";
            this.btn_Stop.Size = new System.Drawing.Size(90, 25);
            this.btn_Stop.TabIndex = 10;
            this.btn_Stop.Text = "停止";
            this.btn_Stop.Click += new System.EventHandler(this.btn_Stop_Click);
            // 
            // radGroupBox4
            // 
            this.radGroupBox4.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox4.Controls.Add(this.lbl_Note);
            this.radGroupBox4.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.radGroupBox4.HeaderText = "提示";
            this.radGroupBox4.Location = new System.Drawing.Point(622, 221);
            this.radGroupBox4.Name = "radGroupBox4";
            this.radGroupBox4.RootElement.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
            this.radGroupBox4.Size = new System.Drawing.Size(383, 248);
            this.radGroupBox4.TabIndex = 10;
            this.radGroupBox4.Text = "提示";
            // 
            // eWeb
            // 
            this.eWeb.Location = new System.Drawing.Point(797, 6);
            this.eWeb.MinimumSize = new System.Drawing.Size( 20, 20 );
            this.eWeb.Name = "eWeb";
            this.eWeb.ScriptErrorsSuppressed = true;
            this.eWeb.Size = new System.Drawing.Size(63, 55);
            this.eWeb.TabIndex = 7;
            // 
            // eWebBrowser1
            // 
            this.eWebBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.eWebBrowser1.Location = new System.Drawing.Point( 0, 0 );
            this.eWebBrowser1.MinimumSize = new System.Drawing.Size( 20, 20 );
            this.eWebBrowser1.Name = "eWebBrowser1";
            this.eWebBrowser1.ScriptErrorsSuppressed = true;
            this.eWebBrowser1.Size = new System.Drawing.Size( 1016, 511 );
            this.eWebBrowser1.TabIndex = 0;
            this.eWebBrowser1.Url = new System.Uri( "http://tool.xinghe.example/others/Introduction.htm", System.UriKind.Absolute );
            // 
            // eWebBrowser2
            // 
            this.eWebBrowser2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.eWebBrowser2.Location = new System.Drawing.Point(0, 0);
            this.eWebBrowser2.MinimumSize = new System.Drawing.Size(20, 20);
            this.eWebBrowser2.Name = "eWebBrowser2";
            this.eWebBrowser2.ScriptErrorsSuppressed = true;
            this.eWebBrowser2.Size = new System.Drawing.Size(1016, 522);
            this.eWebBrowser2.TabIndex = 0;
            this.eWebBrowser2.Url = new System.Uri("http://www.xinghe.example/", System.UriKind.Absolute);
            // 
            // lbl_Note
            // 
            this.lbl_Note.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Note.Font = new System.Drawing.Font("微软雅黑", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Note.Location = new System.Drawing.Point(2, 18);
            this.lbl_Note.Name = "lbl_Note";
            this.lbl_Note.Size = new System.Drawing.Size(379, 228);
            this.lbl_Note.TabIndex = 2;
            this.lbl_Note.Text = "label1";
            // 
            // Form_Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1058, 653);
            this.Controls.Add(this.btn_CloseeWeb);
            this.Controls.Add(this.btn_LoginTB);
            this.Controls.Add(this.eWeb);
            this.Controls.Add(this.btn_Stop);
            this.Controls.Add(this.btn_Start);
            this.Controls.Add(this.btn_Clear);
            this.Controls.Add(this.pv_Main);
            this.Controls.Add(this.radStatusStrip1);
            this.Controls.Add(this.txt_ItemUrl);
            this.Controls.Add(this.radLabel1);
            this.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form_Main";
            this.RootElement.ApplyShapeToControl = true;
            this.Text = "星河人气宝贝分析师";
            this.ThemeName = "Windows7";
            this.Load += new System.EventHandler(this.Form_Main_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_Main_FormClosing);
            this.Resize += new System.EventHandler(this.Form_Main_Resize);
            this.SizeChanged += new System.EventHandler(this.Form_Main_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_ItemUrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Start)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Clear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radStatusStrip1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pv_Main)).EndInit();
            this.pv_Main.ResumeLayout(false);
            this.radPageViewPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox3)).EndInit();
            this.radGroupBox3.ResumeLayout(false);
            this.radGroupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).EndInit();
            this.radGroupBox2.ResumeLayout(false);
            this.radGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_30Promote)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_30Commission)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_Commission)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_CommissionRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_TBK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).EndInit();
            this.radGroupBox1.ResumeLayout(false);
            this.radGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_Score)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_Quanity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_Price)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_Title)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            this.radPageViewPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gv_Sell.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Sell)).EndInit();
            this.radPageViewPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gv_SellChange.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_SellChange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cv_SellChange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_MonthChange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_WeekChange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_DayChange)).EndInit();
            this.radPageViewPage4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gv_PriceChange.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_PriceChange)).EndInit();
            this.radPageViewPage5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gv_TitleChange.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_TitleChange)).EndInit();
            this.radPageViewPage6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gv_Seller.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Seller)).EndInit();
            this.radPageViewPage7.ResumeLayout(false);
            this.radPageViewPage8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gv_Soft.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Soft)).EndInit();
            this.radPageViewPage9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btn_LoginTB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_CloseeWeb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Stop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox4)).EndInit();
            this.radGroupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

#pragma warning restore 1591
