/*
 * Defines the program's main Telerik-styled window, which holds the UI controls, an SQLite
 * connection string built from the application folder, eleven thread slots, a timer, and login and
 * cookie state shared by every handler in this partial class. The constructor runs
 * InitializeComponent, so that call always finishes before Load fires. Load then runs InitControl
 * followed by CheckUpdate. Every size change reruns InitControlSize, and minimizing swaps the
 * window for a tray icon.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Web.UI;
using System.Threading;

using SHDocVw;

using Telerik.WinControls.Themes;
using Telerik.WinControls.UI;

using System.Data.SQLite;
using UserClassLibrary;

using HtmlAgilityPack;

namespace ItemSaleAnalysis
{
    public partial class Form_Main : Telerik.WinControls.UI.RadForm 
    {
        /// <summary>
        /// Points SQLite at a file named ItemData next to the executable, so the path follows the
        /// install folder rather than the current working directory. With a startup path of
        /// X:\Tool, this gives Data Source=X:\Tool\ItemData.
        /// </summary>
        private string connectionString = "Data Source=" + Application.StartupPath + "\\ItemData";
        /// <summary>
        /// The eleven thread slots, thread through thread10, have no initializer, so each starts
        /// null.
        /// </summary>
        private System.Threading.Thread thread;
        private System.Threading.Thread thread1;
        private System.Threading.Thread thread2;
        private System.Threading.Thread thread3;
        private System.Threading.Thread thread4;
        private System.Threading.Thread thread5;
        private System.Threading.Thread thread6;
        private System.Threading.Thread thread7;
        private System.Threading.Thread thread8;
        private System.Threading.Thread thread9;
        private System.Threading.Thread thread10;

        private Telerik.WinControls.Themes.Windows7Theme windows7Theme;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadTextBox txt_ItemUrl;
        private Telerik.WinControls.UI.RadButton btn_Start;
        private Telerik.WinControls.UI.RadButton btn_Clear;
        private Telerik.WinControls.UI.RadStatusStrip radStatusStrip1;
        private Telerik.WinControls.UI.RadPageView pv_Main;
        private Telerik.WinControls.UI.RadPageViewPage radPageViewPage1;
        private Telerik.WinControls.UI.RadPageViewPage radPageViewPage2;
        private Telerik.WinControls.UI.RadPageViewPage radPageViewPage4;
        private Telerik.WinControls.UI.RadPageViewPage radPageViewPage5;
        private Telerik.WinControls.UI.RadPageViewPage radPageViewPage6;
        private Telerik.WinControls.UI.RadPageViewPage radPageViewPage7;
        private Telerik.WinControls.UI.RadPageViewPage radPageViewPage8;
        private Telerik.WinControls.UI.RadPageViewPage radPageViewPage9;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox1;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox3;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox2;
        private Telerik.WinControls.UI.RadLabel radLabel6;
        private Telerik.WinControls.UI.RadLabel radLabel5;
        private Telerik.WinControls.UI.RadLabel radLabel3;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private Telerik.WinControls.UI.RadLabel lbl_Score;
        private Telerik.WinControls.UI.RadLabel lbl_Quanity;
        private Telerik.WinControls.UI.RadLabel lbl_Price;
        private Telerik.WinControls.UI.RadLabel lbl_Title;
        private Telerik.WinControls.UI.RadLabel radLabel11;
        private Telerik.WinControls.UI.RadLabel radLabel10;
        private Telerik.WinControls.UI.RadLabel radLabel9;
        private Telerik.WinControls.UI.RadLabel radLabel8;
        private Telerik.WinControls.UI.RadLabel radLabel7;
        private Telerik.WinControls.UI.RadLabel lbl_30Promote;
        private Telerik.WinControls.UI.RadLabel lbl_30Commission;
        private Telerik.WinControls.UI.RadLabel lbl_Commission;
        private Telerik.WinControls.UI.RadLabel lbl_CommissionRate;
        private Telerik.WinControls.UI.RadLabel lbl_TBK;
        private Telerik.WinControls.UI.RadGridView gv_Sell;
        private Telerik.WinControls.UI.RadPageViewPage radPageViewPage3;
        private Telerik.WinControls.UI.RadButton btn_MonthChange;
        private Telerik.WinControls.UI.RadButton btn_WeekChange;
        private Telerik.WinControls.UI.RadButton btn_DayChange;
        private Telerik.WinControls.UI.RadChartView cv_SellChange;
        private Telerik.WinControls.UI.RadGridView gv_SellChange;
        private Telerik.WinControls.UI.RadGridView gv_PriceChange;
        private Telerik.WinControls.UI.RadGridView gv_TitleChange;
        private Telerik.WinControls.UI.RadGridView gv_Seller;
        private Telerik.WinControls.UI.RadLabelElement lbl_State;
        private EWebBrowser eWeb;
        private System.Windows.Forms.LinkLabel lbl_Blog;
        private Telerik.WinControls.UI.RadLabel radLabel16;
        private Telerik.WinControls.UI.RadLabel radLabel15;
        private Telerik.WinControls.UI.RadLabel radLabel14;
        private Telerik.WinControls.UI.RadLabel radLabel13;
        private Telerik.WinControls.UI.RadLabel radLabel12;
        private System.Windows.Forms.LinkLabel lbl_Tool;
        private System.Windows.Forms.LinkLabel lbl_bbs;
        private System.Windows.Forms.LinkLabel lbl_Soft;
        private Telerik.WinControls.UI.RadTextBox radTextBox1;
        private Telerik.WinControls.UI.RadLabelElement lbl_Export;
        private Telerik.WinControls.UI.RadButton btn_LoginTB;
        private EWebBrowser eWebBrowser1;
        private EWebBrowser eWebBrowser2;
        private Telerik.WinControls.UI.RadGridView gv_Soft;
        private System.Windows.Forms.NotifyIcon notifyIcon;
        private System.Windows.Forms.ContextMenuStrip cms_Exit;
        private Telerik.WinControls.UI.RadButton btn_CloseeWeb;
        private Telerik.WinControls.UI.RadLabelElement lbl_ExportAll;
        private Telerik.WinControls.UI.RadButton btn_Stop;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox4;
        private System.Windows.Forms.Label lbl_Note;

        /// <summary>
        /// A Windows Forms timer raises Tick on the UI thread, so its handlers can touch controls
        /// directly. It is created here but not enabled, since a new Timer starts disabled.
        /// </summary>
        private System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();

        /// <summary>
        /// This login flag and the two cookie strings are instance fields, so every handler of the
        /// form reads and writes the same values. TBLogin starts false.
        /// </summary>
        bool TBLogin = false;
        string TKCookie = "";
        string TBCookie = "";
        DT_Seller dt_Export = new DT_Seller();
        MyCompare1 compare1 = new MyCompare1();
        /// <summary>
        /// Starts null and stays null unless something assigns a container to it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public Form_Main()
        {
            // Runs during construction, before Load, which is raised only when the form is first
            // shown.
            InitializeComponent();
        }
        private void Form_Main_Load(object sender, EventArgs e)
        {
            // InitControl runs before CheckUpdate, so CheckUpdate's work always happens after
            // control setup.
            InitControl();
            CheckUpdate();
        }
        private void Form_Main_SizeChanged(object sender, EventArgs e)
        {
            // Fires on every size change, including minimize, restore and maximize, so the layout
            // is recomputed each time.
            InitControlSize();
        }

        private void Form_Main_Resize(object sender, EventArgs e)
        {
            // Only the minimized state is handled here. Restoring or maximizing leaves the form
            // and tray icon as they are.
            if (this.WindowState == FormWindowState.Minimized)
            {
                // The tray icon is made visible before the form hides, so the hidden window still
                // has an on-screen entry. The form stays hidden until something calls Show on it
                // again.
                this.notifyIcon.Visible = true;
                this.Hide();
            }
        }
    }
}
