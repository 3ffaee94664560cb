/*
 * Holds the state shared by the scraping batches and the two helpers GetData calls. Every and Lest
 * size the batches, Item names the item whose pages are read, and t_IsStop halts batches between
 * pages. GetSeller_Rank maps a seller badge image URL to a rank number. InsertIntoSellLog writes a
 * finished DT_Item to the Sell_Log table of a SQLite file, one caller at a time.
 */
using System.Data.SQLite;
using System;
using UserClassLibrary;
using System.Threading;
namespace ItemSaleAnalysis
{
    public static partial class PubData
    {
        /// <summary>
        /// Pages per batch; GetData multiplies it by the batch number to find each page range.
        /// </summary>
        public static int Every = 0;
        /// <summary>
        /// Extra pages added only to batch 10, for pages left over after the even split.
        /// </summary>
        public static int Lest = 0;
        /// <summary>
        /// Null until set; GetData reads Item_PageUrl and Item_Title from it without a null check,
        /// so it must be set before any batch starts.
        /// </summary>
        public static ItemInfo Item = null;
        /// <summary>
        /// The database is the file ItemData in the application's startup folder; the path is fixed
        /// when the class is first used.
        /// </summary>
        private static string connectionString = "Data Source=" + System.Windows.Forms.Application.StartupPath + "\\ItemData";
        /// <summary>
        /// Setting it true ends each running batch before its next page; nothing here resets it.
        /// </summary>
        public static bool t_IsStop = false; 
        #region 获取卖家等级
        /// <summary>
        /// The src must match a case exactly, scheme and letter case included. The 20 cases are
        /// four badge families of five levels, numbered 1 to 20 in order, so b_blue_3.gif gives
        /// "8"; any other src gives "0".
        /// </summary>
        public static string GetSeller_Rank(string pic)
        {
            string rank = "0";
            switch (pic)
            {
                case "http://pics.taobaocdn.com/newrank/b_red_1.gif":
                    rank = "1";
                    break;                                        
                case "http://pics.taobaocdn.com/newrank/b_red_2.gif":
                    rank = "2";
                    break;                                        
                case "http://pics.taobaocdn.com/newrank/b_red_3.gif":       
                    rank = "3";
                    break;                                        
                case "http://pics.taobaocdn.com/newrank/b_red_4.gif":       
                    rank = "4";
                    break;                                        
                case "http://pics.taobaocdn.com/newrank/b_red_5.gif":     
                    rank = "5";
                    break;
                //蓝冠
                case "http://pics.taobaocdn.com/newrank/b_blue_1.gif":
                    rank = "6";
                    break;
                case "http://pics.taobaocdn.com/newrank/b_blue_2.gif":
                    rank = "7";
                    break;
                case "http://pics.taobaocdn.com/newrank/b_blue_3.gif":        
                    rank = "8";
                    break;
                case "http://pics.taobaocdn.com/newrank/b_blue_4.gif":       
                    rank = "9";
                    break;
                case "http://pics.taobaocdn.com/newrank/b_blue_5.gif":      
                    rank = "10";
                    break;
                //金冠
                case "http://pics.taobaocdn.com/newrank/b_cap_1.gif":
                    rank = "11";
                    break;
                case "http://pics.taobaocdn.com/newrank/b_cap_2.gif":
                    rank = "12";
                    break;
                case "http://pics.taobaocdn.com/newrank/b_cap_3.gif":        
                    rank = "13";
                    break;
                case "http://pics.taobaocdn.com/newrank/b_cap_4.gif":      
                    rank = "14";
                    break;
                case "http://pics.taobaocdn.com/newrank/b_cap_5.gif":      
                    rank = "15";
                    break;
                //皇冠
                case "http://pics.taobaocdn.com/newrank/b_crown_1.gif":
                    rank = "16";
                    break;
                case "http://pics.taobaocdn.com/newrank/b_crown_2.gif":
                    rank = "17";
                    break;
                case "http://pics.taobaocdn.com/newrank/b_crown_3.gif":        
                    rank = "18";
                    break;
                case "http://pics.taobaocdn.com/newrank/b_crown_4.gif":        
                    rank = "19";
                    break;
                case "http://pics.taobaocdn.com/newrank/b_crown_5.gif":        
                    rank = "20";
                    break;

            }
            return rank;
        }
        #endregion
        #region 插入数据
        private static Object Insert_lock = new Object();
        /// <summary>
        /// Uses one new connection and one transaction per call, all under Insert_lock, so
        /// concurrent batches write one after another. The finally releases the lock even when an
        /// insert throws; the transaction is then disposed without Commit, which rolls back that
        /// call's rows.
        /// </summary>
        public static void InsertIntoSellLog(DT_Item dt)
        {
            Monitor.Enter(Insert_lock);
            try
            {
                using (SQLiteConnection connection = new SQLiteConnection(connectionString))
                {
                    connection.Open();
                    using (SQLiteTransaction transaction = connection.BeginTransaction())
                    using (SQLiteCommand cmdo = new SQLiteCommand(connection))
                    {
                        cmdo.Transaction = transaction;
                        // One command is reused for every row; its parameters are cleared and
                        // added again for each row.
                        cmdo.CommandText = "Insert Into Sell_Log (Seller,Seller_Rank,Item_Title,Item_Cats,Item_Price,Item_IsCut,Sell_Num,Sell_Time) Values (@Seller,@Seller_Rank,@Item_Title,@Item_Cats,@Item_Price,@Item_IsCut,@Sell_Num,@Sell_Time)";
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            cmdo.Parameters.Clear();
                            // Every value except Sell_Time is passed as text, whatever its column
                            // type in the table.
                            cmdo.Parameters.AddWithValue("@Seller", ConvertHelper.GetString(dt.Rows[i]["Seller"]));
                            cmdo.Parameters.AddWithValue("@Seller_Rank", ConvertHelper.GetString(dt.Rows[i]["Seller_Rank"]));
                            cmdo.Parameters.AddWithValue("@Item_Title", ConvertHelper.GetString(dt.Rows[i]["Item_Title"]));
                            cmdo.Parameters.AddWithValue("@Item_Cats", ConvertHelper.GetString(dt.Rows[i]["Item_Cats"]));
                            cmdo.Parameters.AddWithValue("@Item_Price", ConvertHelper.GetString(dt.Rows[i]["Item_Price"]));
                            cmdo.Parameters.AddWithValue("@Item_IsCut", ConvertHelper.GetString(dt.Rows[i]["Item_IsCut"]));
                            cmdo.Parameters.AddWithValue("@Sell_Num", ConvertHelper.GetString(dt.Rows[i]["Sell_Num"]));
                            // Sell_Time is converted to DateTime and written in the round-trip "o"
                            // format, so stored times share one layout whatever text the page
                            // gave.
                            cmdo.Parameters.AddWithValue("@Sell_Time", ConvertHelper.GetDateTime(dt.Rows[i]["Sell_Time"]).ToString("o"));
                            cmdo.ExecuteNonQuery();
                        }
                        // Reached only after every row has been inserted, so a batch is stored
                        // whole or not at all.
                        transaction.Commit();
                    }
                    connection.Close();
                }
            }
            finally
            {
                Monitor.Exit(Insert_lock);
            }
        }
        #endregion
    }
}
