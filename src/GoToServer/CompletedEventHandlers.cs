using System.CodeDom.Compiler;
using System.Web;
using System.Web.Services;
using System.Web.UI;

namespace ItemSaleAnalysis.GoToServer
{
    /// <summary>
    /// 版本更新
    /// </summary>
    [GeneratedCode("System.Web.Services", "2.0.50727.4927")]
    public delegate void VerUpdateCompletedEventHandler(object sender, VerUpdateCompletedEventArgs e);

    /// <summary>
    /// Hello世界
    /// </summary>
    [GeneratedCode("System.Web.Services", "2.0.50727.4927")]
    public delegate void HelloWorldCompletedEventHandler(object sender, HelloWorldCompletedEventArgs e);

    /// <summary>
    /// 获取版本号信息
    /// </summary>
    [GeneratedCode("System.Web.Services", "2.0.50727.4927")]
    public delegate void GetVerNumerCompletedEventHandler(object sender, GetVerNumerCompletedEventArgs e);
}
