/*
 * Holds one seller's sale entry: name, rank, quantity and time. The strings start empty and
 * Sell_Num starts at zero.
 */
namespace ItemSaleAnalysis
{
    public class SellerLog
    {
        public string Seller;
        public string Seller_Rank;
        public int Sell_Num;
        public string Sell_Time;
        public SellerLog()
        {
            Seller = "";
            Seller_Rank = "";
            Sell_Num = 0;
            Sell_Time = "";
        }
    }
}
