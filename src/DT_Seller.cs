/*
 * Builds an empty table with two string columns followed by two Int32 columns; callers fill and
 * read rows by these column names.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Web.UI;
using System.Windows.Forms;
using HtmlAgilityPack;

namespace ItemSaleAnalysis
{
    public class DT_Seller : DataTable
    {
        public DT_Seller()
        {
            // Column order sets each column's index in rows.
            Columns.AddRange(new DataColumn[]{
                new DataColumn("买家", Type.GetType("System.String")),
                new DataColumn("买家等级", Type.GetType("System.String")),
                new DataColumn("购买次数", Type.GetType("System.Int32")),
                new DataColumn("购买量", Type.GetType("System.Int32"))
            });
        }
    }
}
