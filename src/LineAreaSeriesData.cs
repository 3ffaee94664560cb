using System;
using System.Data.SQLite;
using UserClassLibrary;

namespace ItemSaleAnalysis
{
    /// <summary>
    /// One point on the sales trend chart: the time label for the X axis and the quantity sold for
    /// the Y axis, under the names Time and Profit that the chart's series reads.
    /// </summary>
    public class LineAreaSeriesData
    {
        private String time;

        private Double profit;

        public LineAreaSeriesData(Double profit, String time)
        {
            this.profit = profit;
            this.time = time;
        }

        public String Time
        {
            get { return time; }
        }

        public Double Profit
        {
            get { return profit; }
        }
    }
}
