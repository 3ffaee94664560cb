// Stand-in for SHDocVw, the COM interface of the Internet Explorer control. There is no COM
// under Mono, so the program's EWebBrowser never receives an object of this type there.
namespace SHDocVw
{
    public interface IWebBrowser2
    {
        bool Silent { get; set; }
    }
}
