using System;

namespace UserClassLibrary
{
    /// <summary>
    /// Reads database values, page text and numbers as one type. A value that is null, DBNull or
    /// cannot be read as that type gives the type's plain default: "", 0 or DateTime.MinValue.
    /// </summary>
    public static class ConvertHelper
    {
        public static string GetString(object obj)
        {
            if (obj == null || obj == DBNull.Value)
            {
                return "";
            }
            return obj.ToString();
        }

        public static int GetInteger(object obj)
        {
            int result;
            int.TryParse(GetString(obj).Trim(), out result);
            return result;
        }

        public static decimal GetDecimal(object obj)
        {
            decimal result;
            decimal.TryParse(GetString(obj).Trim(), out result);
            return result;
        }

        public static double GetDouble(object obj)
        {
            double result;
            double.TryParse(GetString(obj).Trim(), out result);
            return result;
        }

        public static DateTime GetDateTime(object obj)
        {
            if (obj is DateTime)
            {
                return (DateTime)obj;
            }
            DateTime result;
            DateTime.TryParse(GetString(obj).Trim(), out result);
            return result;
        }
    }
}
