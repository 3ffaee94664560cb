using System;
using System.Collections;
using System.Collections.Generic;
using System.Timers;
using System.Web.UI;
using System.Windows.Forms;
using ItemSaleAnalysis.GoToServer;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using UserClassLibrary;
using Image = System.Drawing.Image;
using Size = System.Drawing.Size;

namespace ItemSaleAnalysis
{
    public partial class Form_Main : RadForm
    {
        #region 委托



        /// <summary>
        /// 检查更新多线程委托
        /// </summary> 
        private delegate void CkUpdateCompleteThread();

        /// <summary>
        /// 从任务设置界面跳转到设置界面
        /// </summary>
        private delegate void DelegateGoToItem();

        /// <summary>
        /// 多线程调用登录账号
        /// </summary>
        private delegate void DelegateLoginTB();

        /// <summary>
        /// 多线程调用重置账号状态
        /// </summary>
        private delegate void DelegateReset();

        /// <summary>
        /// 多线程设置label信息
        /// </summary>
        /// <param name="lbl">要设置的lbl</param>
        /// <param name="text">信息内容</param>
        private delegate void DelegateSetLabelText(RadLabel lbl, String text);

        /// <summary>
        /// 多线程设置信息框内容
        /// </summary>
        /// <param name="msg">信息内容</param>
        private delegate void DelegateSetMsg(String msg);

        /// <summary>
        /// 计时器启动委托
        /// </summary>
        private delegate void DelegateTimerStart();

        #endregion


        /// <summary>
        /// Orders mixed keys for a list sort: when both keys parse as an int, they compare as
        /// integers, so "9" comes before "10"; otherwise plain string order is used.
        /// </summary>
        private class MyCompare1 : IComparer
        {
            // Implements the IComparer method Compare.
            public int Compare(object x, object y)
            {
                int xi;
                int yi;
                // Both keys are tested, so swapping them always reverses the result.
                if (int.TryParse(x.ToString(), out xi) && int.TryParse(y.ToString(), out yi))
                {
                    // Explicit three-way compare rather than subtraction, so keys near
                    // int.MinValue or int.MaxValue cannot overflow and flip the sign.
                    if (xi > yi)
                        return 1;
                    else if (xi == yi)
                        return 0;
                    else
                        return -1;
                }
                else
                {
                    // Fallback for non-numeric keys such as names, where "10" sorts before "9".
                    return string.Compare(x.ToString(), y.ToString());
                }
            }
        }
    }
}
