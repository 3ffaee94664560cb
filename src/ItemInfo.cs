/*
 * Holds one item's details as strings, each starting empty rather than null. Through PubData.Item,
 * GetData reads Item_PageUrl as the base of every page URL and Item_Title as the title of plain
 * rows.
 */
namespace ItemSaleAnalysis
{
    public class ItemInfo
    {
        public string Item_From;
        public string Item_Url;
        public string Item_Id;
        public string Item_Title;
        public string Item_Quanity;
        public string Item_Price;
        public string Item_Discount;
        public string Item_Score;
        /// <summary>
        /// Base URL of the record pages. GetData appends "&amp;bidPage=N" to it, so it must already
        /// carry a query string.
        /// </summary>
        public string Item_PageUrl;
        public string Item_Seller_Id;
        public string Item_TK;
        public string Item_CommissionRate;
        public string Item_Commission;
        public string Item_30Commission;
        public string Item_30Promote;
        public ItemInfo()
        {
            Item_From = "";
            Item_Url = "";
            Item_Id = "";
            Item_Title = "";
            Item_Quanity = "";
            Item_Price = "";
            Item_Discount = "";
            Item_Score = "";
            Item_PageUrl = "";
            Item_Seller_Id = "";
            Item_TK = "";
            Item_CommissionRate = "";
            Item_Commission = "";
            Item_30Commission = "";
            Item_30Promote = "";
        }
    }
}
