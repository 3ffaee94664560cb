using System;
using System.ComponentModel;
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

    public class VerUpdateCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly object[] results;

        internal VerUpdateCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get { this.RaiseExceptionIfNecessary(); return (string)this.results[0]; }
        }
    }

    public class HelloWorldCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly object[] results;

        internal HelloWorldCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get { this.RaiseExceptionIfNecessary(); return (string)this.results[0]; }
        }
    }

    public class GetVerNumerCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly object[] results;

        internal GetVerNumerCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get { this.RaiseExceptionIfNecessary(); return (string)this.results[0]; }
        }
    }
}
