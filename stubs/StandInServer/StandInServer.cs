// Stand-in server for the web sites that ItemSaleAnalysis reads and for its update web service,
// none of which can be reached here. It listens on 127.0.0.1 only and answers both as an HTTP
// proxy (runs set http_proxy to it, so requests arrive with the hosts the program names) and
// directly (the update service's address in the app's settings). Every page is made from
// shopdata.txt and Versions_RenQiAnalysis.xml in the server's folder.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Web;
using System.Xml;

namespace StandInServer
{
    public class Server
    {
        private readonly TcpListener listener;
        private readonly string folder;
        private readonly Dictionary<string, ShopItem> items;
        private readonly HashSet<string> dealCodeArmed = new HashSet<string>();
        private int recordPagesServed;
        private int versionChecks;

        public Server(int port, string folder)
        {
            this.folder = folder;
            items = ShopData.Load(Path.Combine(folder, "shopdata.txt"));
            listener = new TcpListener(IPAddress.Loopback, port);
        }

        /// <summary>How long each sale-record page takes to answer, as a slow site would.</summary>
        public int RecordPageDelay { get; set; }

        /// <summary>How many sale-record pages were answered so far.</summary>
        public int RecordPagesServed
        {
            get { return recordPagesServed; }
        }

        /// <summary>How many version checks the update service answered so far.</summary>
        public int VersionChecks
        {
            get { return versionChecks; }
        }

        public void Start()
        {
            listener.Start();
            Thread thread = new Thread(Accept) { IsBackground = true };
            thread.Start();
        }

        private void Accept()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (SocketException)
                {
                    return;
                }
                Thread thread = new Thread(() => Serve(client)) { IsBackground = true };
                thread.Start();
            }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            {
                try
                {
                    NetworkStream stream = client.GetStream();
                    string head = ReadHead(stream);
                    string[] lines = head.Split(new[] { "\r\n" }, StringSplitOptions.None);
                    string[] requestLine = lines[0].Split(' ');
                    Dictionary<string, string> headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    foreach (string line in lines.Skip(1).Where(l => l.Contains(":")))
                    {
                        headers[line.Substring(0, line.IndexOf(':')).Trim()] = line.Substring(line.IndexOf(':') + 1).Trim();
                    }
                    string length;
                    // Only a body sized by Content-Length is read here; a chunked request body,
                    // which an HTTP/1.1 server must accept, is left unread, and the handler sees
                    // an empty body.
                    byte[] body = new byte[headers.TryGetValue("Content-Length", out length) ? int.Parse(length) : 0];
                    for (int read = 0; read < body.Length; )
                    {
                        int n = stream.Read(body, read, body.Length - read);
                        if (n <= 0)
                        {
                            break;
                        }
                        read += n;
                    }
                    // A request in absolute form, as a client sends to a proxy, is answered here
                    // from shopdata.txt rather than forwarded to the named host as a real HTTP
                    // proxy would do.
                    Uri uri = requestLine[1].StartsWith("http://") ? new Uri(requestLine[1]) : new Uri("http://" + headers["Host"] + requestLine[1]);
                    string cookie;
                    headers.TryGetValue("Cookie", out cookie);

                    string contentType = "text/html; charset=utf-8";
                    string reply = Answer(uri, cookie ?? "", Encoding.UTF8.GetString(body), ref contentType);
                    byte[] bytes = Encoding.UTF8.GetBytes(reply ?? "<html><body>Not found</body></html>");
                    string status = reply == null ? "404 Not Found" : "200 OK";
                    byte[] header = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Type: " + contentType +
                        "\r\nContent-Length: " + bytes.Length + "\r\nConnection: close\r\nProxy-Connection: close\r\n\r\n");
                    stream.Write(header, 0, header.Length);
                    stream.Write(bytes, 0, bytes.Length);
                }
                catch (IOException)
                {
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine("Stand-in server: " + e);
                }
            }
        }

        private static string ReadHead(NetworkStream stream)
        {
            List<byte> bytes = new List<byte>();
            while (bytes.Count < 4 || !(bytes[bytes.Count - 4] == '\r' && bytes[bytes.Count - 3] == '\n' && bytes[bytes.Count - 2] == '\r' && bytes[bytes.Count - 1] == '\n'))
            {
                int b = stream.ReadByte();
                if (b < 0)
                {
                    throw new IOException("The request ended before its headers did.");
                }
                bytes.Add((byte)b);
            }
            return Encoding.ASCII.GetString(bytes.ToArray());
        }

        private string Answer(Uri uri, string cookie, string body, ref string contentType)
        {
            NameValueCollection query = HttpUtility.ParseQueryString(uri.Query);
            string path = uri.AbsolutePath;
            ShopItem item;
            // Any path ending in UpDate.asmx is taken as a GetVerNumer call, whatever the method
            // or SOAPAction. An ASMX service dispatches on the SOAP action and answers a plain GET
            // with its help page; here that GET reaches LoadXml with an empty body and throws.
            if (path.EndsWith("UpDate.asmx"))
            {
                contentType = "text/xml; charset=utf-8";
                Interlocked.Increment(ref versionChecks);
                return VersionReply(body);
            }
            if (path == "/item.htm")
            {
                // An item the site does not hold gets its notice page, which lacks an item's parts.
                return items.TryGetValue(query["id"] ?? "", out item) && item.Host == uri.Host ? ItemPage(item)
                    : "<html><head><title>宝贝不存在</title></head><body><p>您查看的宝贝不存在或已下架</p></body></html>";
            }
            if (uri.Host == "detailskip.taobao.com" && items.TryGetValue(query["id"] ?? "", out item))
            {
                return query["callback"] + "({\"quantity\":{\"quanity\":" + item.Sales.Sum(s => s.Number) + ",\"interval\":0}});";
            }
            if (uri.Host == "rate.taobao.com" && items.TryGetValue(query["auctionNumId"] ?? "", out item))
            {
                return query["callback"] + "({\"watershed\":100,\"data\":{\"correspond\":\"" + item.Score + "\",\"count\":{\"total\":" + item.Sales.Count + "}}});";
            }
            if (uri.Host == "www.alimama.com" && path.EndsWith("merchandisePromotion.htm"))
            {
                return AffiliatePage(query["q"] ?? "", cookie);
            }
            if ((path.EndsWith("show_buyer_list.htm") || path.EndsWith("dealRecords.htm")) && items.TryGetValue(query["item_id"] ?? "", out item))
            {
                int page;
                int.TryParse(query["bidPage"], out page);
                return RecordPage(item, page, query["callback"], cookie);
            }
            return null;
        }

        private string ItemPage(ShopItem item)
        {
            string records = item.IsMall
                ? "http://ext.mdskip.taobao.com/extension/dealRecords.htm?bid_page=1&amp;item_id=" + item.Id + "&amp;seller_id=" + item.Seller
                : "http://tbskip.taobao.com/json/show_buyer_list.htm?item_id=" + item.Id + "&amp;bid_page=1&amp;seller_num_id=" + item.Seller;
            string price = item.IsMall
                ? "<strong class=\"J_originalPrice\">" + item.Price + "</strong>"
                : "<strong id=\"J_StrPrice\"><em class=\"tb-rmb\">&yen;</em><em class=\"tb-rmb-num\">" + item.Price + "</em></strong>";
            return "<!DOCTYPE html>\n<html><head><meta charset=\"utf-8\"><title>" + HttpUtility.HtmlEncode(item.Title) +
                (item.IsMall ? "-tmall.com天猫" : "-淘宝网") + "</title>\n" +
                "<script>var g_config = {itemId:\"" + item.Id + "\", sellerId:\"" + item.Seller + "\"}; userid=" + item.Seller + ";</script></head>\n" +
                "<body><h3>" + HttpUtility.HtmlEncode(item.Title) + "</h3>\n<div class=\"price\">" + price + "</div>\n" +
                "<div id=\"J_listBuyerOnView\" detail:params=\"" + records + ",showBuyerList\">成交记录</div>\n</body></html>";
        }

        private string AffiliatePage(string itemUrl, string cookie)
        {
            if (cookie == "")
            {
                return "<html><head><title>淘宝联盟-阿里妈妈登录页面</title></head><body><form id=\"login\">登录</form></body></html>";
            }
            string id = HttpUtility.ParseQueryString(itemUrl.Contains("?") ? itemUrl.Substring(itemUrl.IndexOf('?')) : "")["id"] ?? "";
            ShopItem item;
            if (!items.TryGetValue(id, out item) || item.Affiliate == null)
            {
                return "<html><head><title>淘宝联盟</title></head><body><p>没有找到相关的推广宝贝</p></body></html>";
            }
            return "<html><head><title>淘宝联盟</title></head><body><table><tr><th>宝贝</th><th></th><th>佣金比率</th><th>佣金</th><th>30天推广量</th><th>30天支出佣金</th><th></th></tr>" +
                "<tr><td><img src=\"http://img.example/" + item.Id + ".jpg\"></td><td>" + HttpUtility.HtmlEncode(item.Title) + "</td><td>" +
                string.Join("</td><td>", item.Affiliate) + "</td><td><a href=\"#\">推广</a></td></tr></table></body></html>";
        }

        /// <summary>
        /// Page n of the sale records, 15 a page newest first, as backslash-escaped HTML inside the
        /// JSONP callback; past the last page the header row alone. Buyer names are masked unless
        /// the request carries a cookie.
        /// </summary>
        private string RecordPage(ShopItem item, int page, string callback, string cookie)
        {
            if (RecordPageDelay > 0)
            {
                Thread.Sleep(RecordPageDelay);
            }
            lock (dealCodeArmed)
            {
                // In a signed-in run the item's check-code page asks once for a code.
                if (cookie != "" && item.DealCodePage > 0 && page == 1)
                {
                    dealCodeArmed.Add(item.Id);
                }
                if (cookie != "" && page == item.DealCodePage && dealCodeArmed.Remove(item.Id))
                {
                    return callback + "({\"status\":0,\"html\":\"<div id=\\\"J_DealCode\\\">请输入验证码 <input name=\\\"code\\\"><\\/div>\"});";
                }
            }
            Interlocked.Increment(ref recordPagesServed);
            StringBuilder html = new StringBuilder("<table class=\"tb-list\">");
            html.Append(item.IsMall
                ? "<tr><th>买家</th><th>宝贝名称</th><th>价格</th><th>数量</th><th>成交时间</th></tr>"
                : "<tr><th>买家</th><th>拍下价格</th><th>数量</th><th>付款时间</th><th>款式和型号</th></tr>");
            bool changeShown = false;
            foreach (Sale sale in item.NewestFirst().Skip((page - 1) * 15).Take(page < 1 ? 0 : 15))
            {
                string buyer = HttpUtility.HtmlEncode(cookie == "" && sale.Buyer.Length > 1 ? sale.Buyer[0] + "***" + sale.Buyer[sale.Buyer.Length - 1] : sale.Buyer);
                string badge = sale.Rank == "" ? "" : "<img src=\"http://pics.taobaocdn.com/newrank/b_" + sale.Rank + ".gif\" />";
                string time = sale.Time.ToString("yyyy-MM-dd HH:mm:ss");
                if (item.IsMall)
                {
                    html.Append("<tr><td>" + buyer + (badge == "" ? "" : "<a href=\"#\">" + badge + "</a>") + "</td><td>" +
                        HttpUtility.HtmlEncode(sale.Title != "" ? sale.Title : item.Title) + "<br>" + HttpUtility.HtmlEncode(string.Join(" ", sale.Variants)) +
                        "</td><td>" + sale.Price + "</td><td>" + sale.Number + "</td><td>" + time + "</td></tr>");
                    continue;
                }
                if (sale.Title != "" && !changeShown)
                {
                    html.Append("<tr class=\"tb-change-info\"><td colspan=\"5\">以下为宝贝修改标题前的成交记录</td></tr>");
                    changeShown = true;
                }
                html.Append(sale.Title != "" ? "<tr class=\"tb-change\">" : "<tr>");
                html.Append("<td class=\"tb-buyer\">" + buyer + badge + "</td>");
                html.Append("<td class=\"tb-price\">\n<em>" + sale.Price + "</em>" + (sale.Cut ? "<a href=\"#\" title=\"优惠价\">促</a>" : "") + "</td>");
                html.Append("<td class=\"tb-amount\">" + sale.Number + "</td><td class=\"tb-time\">" + time + "</td><td class=\"tb-sku\"><div>");
                if (sale.Title != "")
                {
                    html.Append("<span data-title=\"" + HttpUtility.HtmlAttributeEncode(sale.Title) + "\"></span>");
                }
                foreach (string variant in sale.Variants)
                {
                    html.Append("<p>" + HttpUtility.HtmlEncode(variant) + "</p>");
                }
                html.Append("</div></td></tr>");
            }
            html.Append("</table>");
            return callback + "({\"status\":1,\"html\":\"" + html.ToString().Replace("\"", "\\\"").Replace("/", "\\/") + "\"});";
        }

        /// <summary>SOAP 1.1 GetVerNumer: the VerdionsNum of the named versions file in the server's folder.</summary>
        private string VersionReply(string body)
        {
            XmlDocument request = new XmlDocument();
            // A body that is not XML throws here, and Serve then only logs it and closes the
            // connection with no reply, where an ASMX service would answer with a SOAP fault and
            // status 500.
            request.LoadXml(body);
            XmlNode name = request.SelectSingleNode("//*[local-name()='fileName']");
            string file = Path.Combine(folder, Path.GetFileName(name == null ? "" : name.InnerText));
            string version = "";
            if (File.Exists(file))
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(file);
                XmlNode node = doc.SelectSingleNode("//VerdionsNum");
                version = node == null ? "" : node.InnerText;
            }
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>" +
                "<GetVerNumerResponse xmlns=\"http://tempuri.org/\"><GetVerNumerResult>" + System.Security.SecurityElement.Escape(version) +
                "</GetVerNumerResult></GetVerNumerResponse></soap:Body></soap:Envelope>";
        }
    }
}
