// Part of the stand-in server (see StandInServer.cs): reads shopdata.txt, the items and their sales.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace StandInServer
{
    public class Sale
    {
        public string Buyer;
        public string Rank;
        public string Price;
        public bool Cut;
        public int Number;
        public DateTime Time;
        public string[] Variants;
        public string Title;
    }

    public class ShopItem
    {
        public string Id;
        public string Host;
        public string Seller = "";
        public string Title = "";
        public string Price = "";
        public string Score = "";
        public string[] Affiliate;
        public int DealCodePage;
        public List<Sale> Sales = new List<Sale>();

        public bool IsMall
        {
            get { return Host == "detail.tmall.com"; }
        }

        /// <summary>The sales newest first, as the record pages list them.</summary>
        public List<Sale> NewestFirst()
        {
            return Sales.OrderByDescending(s => s.Time).ToList();
        }
    }

    public static class ShopData
    {
        public static Dictionary<string, ShopItem> Load(string file)
        {
            Dictionary<string, ShopItem> items = new Dictionary<string, ShopItem>();
            ShopItem item = null;
            foreach (string raw in File.ReadAllLines(file, Encoding.UTF8))
            {
                string line = raw.Trim();
                if (line == "" || line.StartsWith("#"))
                {
                    continue;
                }
                int space = line.IndexOf(' ');
                string key = space < 0 ? line : line.Substring(0, space);
                string value = space < 0 ? "" : line.Substring(space + 1).Trim();
                switch (key)
                {
                    case "item":
                        string[] parts = value.Split(' ');
                        item = new ShopItem { Id = parts[0], Host = parts[1] };
                        items[item.Id] = item;
                        break;
                    case "seller": item.Seller = value; break;
                    case "title": item.Title = value; break;
                    case "price": item.Price = value; break;
                    case "score": item.Score = value; break;
                    case "affiliate": item.Affiliate = value.Split('|'); break;
                    case "dealcode": item.DealCodePage = int.Parse(value); break;
                    case "sale":
                        string[] f = value.Split('|');
                        item.Sales.Add(new Sale
                        {
                            Buyer = f[0],
                            Rank = f[1],
                            Price = f[2],
                            Cut = f[3] == "1",
                            Number = int.Parse(f[4]),
                            Time = DateTime.ParseExact(f[5], "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture),
                            Variants = f[6] == "" ? new string[0] : f[6].Split(';'),
                            Title = f[7]
                        });
                        break;
                    default:
                        throw new InvalidDataException("Unknown line in " + file + ": " + raw);
                }
            }
            return items;
        }
    }
}
