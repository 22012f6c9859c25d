// Stand-in for BaoFu's SDK: ids and the '|'-joined strings that are signed.
namespace Util
{
    public static class Tools
    {
        private static int _sequence;

        /// <summary>
        /// A unique id that starts with the prefix.
        /// </summary>
        public static string getId(string prefix)
        {
            return prefix + DateTime.Now.ToString("yyyyMMddHHmmssfff") + (Interlocked.Increment(ref _sequence) % 10000).ToString("D4");
        }

        /// <summary>
        /// The values of the '|'-separated keys, in that order, joined with '|'; an absent key gives an empty value.
        /// </summary>
        public static string VerifyString<T>(string keys, Dictionary<string, T> dict)
        {
            return string.Join("|", keys.Split('|').Select(k => dict.TryGetValue(k, out var value) ? Convert.ToString(value) : ""));
        }

        /// <summary>
        /// True when every '|'-separated key is present.
        /// </summary>
        public static bool ContainsKeyIsExists(string keys, Dictionary<string, string> dict)
        {
            return keys.Split('|').All(dict.ContainsKey);
        }
    }
}
