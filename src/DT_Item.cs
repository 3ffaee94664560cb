/*
 * A DataTable with a fixed eight-column schema, one scraped sale record per row. GetData fills it
 * and PubData.InsertIntoSellLog writes each column to Sell_Log.
 */
using System.Data;
namespace ItemSaleAnalysis
{
    public class DT_Item : DataTable
    {
        public DT_Item()
            : base()
        {
            // Price, IsCut, Sell_Num and Sell_Time are typed, so text assigned to them is
            // converted at assignment and throws if it does not parse.
            this.Columns.AddRange(new DataColumn[] {
                new DataColumn("Seller", typeof(System.String)),
                new DataColumn("Seller_Rank", typeof(System.String)),
                new DataColumn("Item_Title", typeof(System.String)),
                new DataColumn("Item_Cats", typeof(System.String)),
                new DataColumn("Item_Price", typeof(System.Decimal)),
                new DataColumn("Item_IsCut", typeof(System.Int32)),
                new DataColumn("Sell_Num", typeof(System.Int32)),
                new DataColumn("Sell_Time", typeof(System.DateTime))
            });
        }
    }
}
