/*
 * Fetches an item's sale-record pages in numbered batches and stores the records they list. Each
 * method turns its batch number into a page range from PubData.Every and PubData.Lest. It
 * downloads each page by appending the page number to PubData.Item.Item_PageUrl, parses each table
 * row into a DT_Item row, and after the last page writes the whole batch with one
 * PubData.InsertIntoSellLog call. GetData_Tb and GetData_Mall differ only in the row layout they
 * read. PubData.Item, Every and Lest must be set before a call, and PubData.t_IsStop ends a batch
 * between pages.
 */
using System.Data;
using HtmlAgilityPack;
using System.Text;
using UserClassLibrary;
namespace ItemSaleAnalysis
{
    public class GetData
    {
        /// <summary>
        /// Takes its batch number as object, the signature ParameterizedThreadStart expects. It
        /// reads two kinds of record rows: rows with a missing or empty class attribute, titled
        /// from PubData.Item, and rows of class tb-change, which carry their own title.
        /// </summary>
        public void GetData_Tb(object Order)
        {
            int url_Index = ConvertHelper.GetInteger(Order);
            // Pages count from 1 and endIndex is exclusive: with Every = 5, batch 2 gives
            // beginIndex 6 and endIndex 11, so pages 6 to 10.
            int beginIndex = (url_Index - 1) * PubData.Every + 1;
            int endIndex = url_Index * PubData.Every + 1;
            // Only batch 10 is lengthened by Lest, so it also takes the leftover pages: with Every
            // = 5 and Lest = 3 it covers pages 46 to 53.
            if (url_Index == 10)
            {
                endIndex = endIndex + PubData.Lest;
            }

            // Read once per batch, so the URL stays fixed for the whole batch, while Item_Title is
            // read again for each plain row.
            string url_APageUrl = PubData.Item.Item_PageUrl;
            // The table gathers every row of the batch and is disposed only after the insert below
            // has returned.
            using (DT_Item cdt_Sell_Log = new DT_Item())
            {
                for (int i = beginIndex; i < endIndex; i++)
                {
                    // Checked before each page, not each row; rows already gathered are still
                    // inserted after the loop ends.
                    if (PubData.t_IsStop)
                    {
                        break;
                    }
                    // The page number is added as a further query parameter, so Item_PageUrl must
                    // already contain a query string.
                    string url_PageUrl = url_APageUrl + "&bidPage=" + i.ToString();
                    string htmlText = HtmlHelper.GetHtml_Get(url_PageUrl, "", Encoding.Default);
                    // Removes every backslash, so escaped quotes such as \" become plain quotes
                    // before parsing.
                    htmlText = htmlText.Replace("\\", "");
                    HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
                    doc.LoadHtml(htmlText);
                    HtmlNode nd = doc.DocumentNode;
                    // Selects every row in the document. A page with no rows, or with the header row
                    // alone, ends the whole batch.
                    HtmlNodeCollection htc = nd.SelectNodes("//tr");
                    if (htc != null && htc.Count > 1)
                    {
                        for (int j = 1; j < htc.Count; j++)
                        {
                            if (htc[j].Attributes["class"] == null || htc[j].Attributes["class"].Value == "")
                            {
                                DataRow cdr = cdt_Sell_Log.NewRow();
                                HtmlNodeCollection htd = htc[j].SelectNodes("td");
                                // Seller_Rank stays "0" unless cell 0 holds an image directly or
                                // inside a link; that image's src is then looked up, and an
                                // unknown image also gives "0".
                                cdr["Seller"] = htd[0].InnerText.Trim();
                                cdr["Seller_Rank"] = "0";
                                if (htd[0].SelectSingleNode("./img") != null)
                                {
                                    string pic = htd[0].SelectSingleNode("./img").Attributes["src"].Value.Trim();
                                    cdr["Seller_Rank"] = PubData.GetSeller_Rank(pic);
                                }
                                else if (htd[0].SelectSingleNode("./a/img") != null)
                                {
                                    string pic = htd[0].SelectSingleNode("./a/img").Attributes["src"].Value.Trim();
                                    cdr["Seller_Rank"] = PubData.GetSeller_Rank(pic);
                                }
                                // ChildNodes counts text nodes too, so index 1 is the second node
                                // of any kind in cell 1. Its text goes into a Decimal column,
                                // which converts it at assignment and throws if it is not a
                                // number.
                                cdr["Item_Price"] = htd[1].ChildNodes[1].InnerText.Trim();
                                cdr["Item_IsCut"] = 0;
                                // A link directly under cell 1 marks the sale as cut price (1);
                                // without one it stays 0.
                                if (htd[1].SelectSingleNode("./a") != null)
                                {
                                    cdr["Item_IsCut"] = 1;
                                }
                                // Quantity and time are stored as text in Int32 and DateTime
                                // columns, which convert them at assignment in the same way.
                                cdr["Sell_Num"] = htd[2].InnerText.Trim();
                                cdr["Sell_Time"] = htd[3].InnerText.Trim();
                                cdr["Item_Title"] = PubData.Item.Item_Title;
                                string Cats = "";
                                // Each p under the div in cell 4 is one chosen variant. The
                                // variants are joined with ';' and the outer ';' trimmed, so "Red"
                                // and "M" give "Red;M", and a cell with no p gives "".
                                for (int m = 0; htd[4].SelectNodes("./div/p") != null && m < htd[4].SelectNodes("./div/p").Count; m++)
                                {
                                    Cats = Cats + ";" + htd[4].SelectNodes("./div/p")[m].InnerText;
                                }
                                cdr["Item_Cats"] = Cats.Trim(';');

                                cdt_Sell_Log.Rows.Add(cdr);
                                continue;
                            }
                            else if (htc[j].Attributes["class"].Value == "tb-change")
                            {
                                DataRow cdr = cdt_Sell_Log.NewRow();
                                HtmlNodeCollection htd = htc[j].SelectNodes("td");
                                cdr["Seller"] = htd[0].InnerText.Trim();
                                cdr["Seller_Rank"] = "0";
                                if (htd[0].SelectSingleNode("./img") != null)
                                {
                                    string pic = htd[0].SelectSingleNode("./img").Attributes["src"].Value.Trim();
                                    cdr["Seller_Rank"] = PubData.GetSeller_Rank(pic);
                                }
                                else if (htd[0].SelectSingleNode("./a/img") != null)
                                {
                                    string pic = htd[0].SelectSingleNode("./a/img").Attributes["src"].Value.Trim();
                                    cdr["Seller_Rank"] = PubData.GetSeller_Rank(pic);
                                }
                                cdr["Item_Price"] = htd[1].ChildNodes[1].InnerText.Trim();
                                cdr["Item_IsCut"] = 0;
                                if (htd[1].SelectSingleNode("./a") != null)
                                {
                                    cdr["Item_IsCut"] = 1;
                                }
                                cdr["Sell_Num"] = htd[2].InnerText.Trim();
                                cdr["Sell_Time"] = htd[3].InnerText.Trim();
                                // Unlike a plain row, the title comes from the data-title
                                // attribute of the span in cell 4 and not from PubData.Item.
                                cdr["Item_Title"] = htd[4].SelectSingleNode("./div/span").Attributes["data-title"].Value.Trim();
                                string Cats = "";
                                for (int m = 0; htd[4].SelectNodes("./div/p") != null && m < htd[4].SelectNodes("./div/p").Count; m++)
                                {
                                    Cats = Cats + ";" + htd[4].SelectNodes("./div/p")[m].InnerText;
                                }
                                cdr["Item_Cats"] = Cats.Trim(';');
                                cdt_Sell_Log.Rows.Add(cdr);
                                continue;
                            }
                            else if (htc[j].Attributes["class"].Value == "tb-change-info")
                            {
                                // Rows of class tb-change-info add nothing, and neither do rows
                                // with any other class, which match no branch.
                                continue;
                            }
                        }
                    }
                    else
                    {
                        // A page with no record rows ends the whole batch, so the later pages in
                        // its range are never fetched.
                        break;
                    }
                }
                // An empty batch skips the insert and opens no database connection.
                if (cdt_Sell_Log.Rows.Count > 0)
                {
                    PubData.InsertIntoSellLog(cdt_Sell_Log);
                }
            }
        }
        /// <summary>
        /// Uses the same batching as GetData_Tb, but reads every row after the first as a record.
        /// The cell layout differs: title and variant are in cell 1, followed by price, quantity
        /// and time. Item_IsCut is 0, as this host marks no cut price.
        /// </summary>
        public void GetData_Mall(object Order)
        {
            int url_Index = ConvertHelper.GetInteger(Order);
            int beginIndex = (url_Index - 1) * PubData.Every + 1;
            int endIndex = url_Index * PubData.Every + 1;
            if (url_Index == 10)
            {
                endIndex = endIndex + PubData.Lest;
            }

            string url_APageUrl = PubData.Item.Item_PageUrl;
            using (DT_Item cdt_Sell_Log = new DT_Item())
            {
                for (int i = beginIndex; i < endIndex; i++)
                {
                    if (PubData.t_IsStop)
                    {
                        break;
                    }
                    string url_PageUrl = url_APageUrl + "&bidPage=" + i.ToString();
                    string htmlText = HtmlHelper.GetHtml_Get(url_PageUrl, "", Encoding.Default);
                    htmlText = htmlText.Replace("\\", "");
                    HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
                    doc.LoadHtml(htmlText);
                    HtmlNode nd = doc.DocumentNode;
                    HtmlNodeCollection htc = nd.SelectNodes("//tr");
                    if (htc != null && htc.Count > 1)
                    {
                        // Unlike GetData_Tb, no class attribute is checked: every row after row 0
                        // becomes a record.
                        for (int j = 1; j < htc.Count; j++)
                        {
                            DataRow cdr = cdt_Sell_Log.NewRow();
                            HtmlNodeCollection htd = htc[j].SelectNodes("td");

                            cdr["Seller"] = htd[0].InnerText.Trim();
                            cdr["Seller_Rank"] = "0";
                            if (htd[0].SelectSingleNode("./img") != null)
                            {
                                string pic = htd[0].SelectSingleNode("./img").Attributes["src"].Value.Trim();
                                cdr["Seller_Rank"] = PubData.GetSeller_Rank(pic);
                            }
                            else if (htd[0].SelectSingleNode("./a/img") != null)
                            {
                                string pic = htd[0].SelectSingleNode("./a/img").Attributes["src"].Value.Trim();
                                cdr["Seller_Rank"] = PubData.GetSeller_Rank(pic);
                            }

                            // Title and variant sit around a tag in cell 1. For inner HTML
                            // "Shirt<br>Red", the text before the first '<' gives title "Shirt"
                            // and the piece after the first '>' gives "Red". The title is not
                            // trimmed, and a cell with no '>' has no piece 1 and throws.
                            cdr["Item_Title"] = htd[1].InnerHtml.Split('<')[0];
                            cdr["Item_Cats"] = htd[1].InnerHtml.Split('>')[1];
                            cdr["Item_IsCut"] = 0;
                            cdr["Item_Price"] = htd[2].InnerText.Trim();
                            cdr["Sell_Num"] = htd[3].InnerText.Trim();
                            cdr["Sell_Time"] = htd[4].InnerText.Trim();
                            cdt_Sell_Log.Rows.Add(cdr);
                        }
                    }
                    else
                    {
                        break;
                    }
                }
                if (cdt_Sell_Log.Rows.Count > 0)
                {
                    PubData.InsertIntoSellLog(cdt_Sell_Log);
                }
            }
        }
    }
}
