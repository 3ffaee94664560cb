/*
 * A WebBrowser control that sets Silent on the native browser object as soon as it attaches, so it
 * shows no dialog boxes; the reference is dropped on detach.
 */
using SHDocVw;
using System.Windows.Forms;

namespace ItemSaleAnalysis
{
    public class EWebBrowser : WebBrowser
    {
        private IWebBrowser2 Iwb2;

        protected override void AttachInterfaces(object nativeActiveXObject)
        {
            Iwb2 = (IWebBrowser2)nativeActiveXObject;
            Iwb2.Silent = true;
            base.AttachInterfaces(nativeActiveXObject);
        }
        protected override void DetachInterfaces()
        {
            Iwb2 = null;
            base.DetachInterfaces();
        }
    }
}
