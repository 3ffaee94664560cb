/*
 * Holds one time and change text pair; both fields start empty rather than null.
 */
using System;
using UserClassLibrary;

namespace ItemSaleAnalysis
{
    public class ItemChange
    {
        public String time;

        public String change;

        public ItemChange()
        {
            time = "";
            change = "";
        }
    }
}
