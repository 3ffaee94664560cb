/*
 * Holds process-wide settings as static fields of PubData, plus two plain data classes for items
 * and their sale records. BasePath is the application's base directory and TaskNum starts at 1,
 * while the other fields keep their defaults until set. Item carries one Sell_Log, a single sale
 * with its buyer, rank, item, price, quantity and time.
 */
using System;
using System.Collections.Generic;

namespace ItemSaleAnalysis
{
    public static partial class PubData
    {
        public static string BasePath = AppDomain.CurrentDomain.BaseDirectory;
        public static bool IsRun;

        public static string KeyWord;
        public static string TagertItemUrl;
        public static string TBCookie;
        public static byte MaxSheng;
        public static int MaxPage;
        public static int TaskNum = 1;
        public static DateTime StartTime;
        public static List<KeyValuePair<string, string>> PustInfo;

    }
    public class Item
    {
        public string Title { get; set; }
        public string Item_Url { get; set; }
        public List<string> TagertIdList { get; set; }
        public DateTime Date { get; set; }
        public string Category { get; set; }
        public float Price { get; set; }
        public float Out_of_Date_Price { get; set; }
        public string Transport { get; set; }
        public string TransCost { get; set; }
        public Sell_Log Sell_Log { get; set; }
    }
    public class Sell_Log
    {
        public string Buyer { get; set; }
        public string Buyer_Rank { get; set; }
        public string Item_Id { get; set; }
        public string Item_Title { get; set; }
        public string Item_Cats { get; set; }
        public float Item_Price { get; set; }
        public int Sell_Num { get; set; }
        /// <summary>
        /// The sale time is kept as text rather than as a DateTime.
        /// </summary>
        public string Sell_Time { get; set; }
    }

}
