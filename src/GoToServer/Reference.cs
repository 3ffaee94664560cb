using System;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;

namespace ItemSaleAnalysis.GoToServer
{
    /// <summary>
    /// The client of the update web service, at the address that the app's settings give.
    /// </summary>
    [WebServiceBinding(Name = "UpDateSoap", Namespace = "http://tempuri.org/")]
    public partial class UpDate : SoapHttpClientProtocol
    {
        public UpDate()
        {
            this.Url = global::ItemSaleAnalysis.Properties.Settings.Default.ItemSaleAnalysis_GoToServer_UpDate;
        }

        /// <summary>
        /// 获取版本号信息
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/GetVerNumer", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string GetVerNumer(string fileName)
        {
            object[] results = this.Invoke("GetVerNumer", new object[] { fileName });
            return (string)results[0];
        }
    }

    // The event arguments that the delegates of CompletedEventHandlers.cs name; no event here raises them.
    public class VerUpdateCompletedEventArgs : EventArgs { }

    public class HelloWorldCompletedEventArgs : EventArgs { }

    public class GetVerNumerCompletedEventArgs : EventArgs { }
}
