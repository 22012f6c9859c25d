/*
 * Static wrappers that call Newtonsoft's JsonConvert with its default settings, so attributes on a
 * type, like the camel-case naming on UnifiedOrderCreateDto, still apply.
 */
using Newtonsoft.Json;

namespace QuaviNia.XTime.Helper
{
    /// <summary>
    /// Json序列化帮助类
    /// </summary>
    public static class JsonHelper
    {
        /// <summary>
        /// 对象序列化为Json字符串
        /// </summary>
        public static string SerializeObject(object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }

        /// <summary>
        /// Json字符串反序列化为对象
        /// </summary>
        public static T Deserialize<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }

        /// <summary>
        /// Json字符串反序列化为字典
        /// </summary>
        public static Dictionary<TKey, TValue> DeserializeStringToDictionary<TKey, TValue>(string json)
        {
            return JsonConvert.DeserializeObject<Dictionary<TKey, TValue>>(json);
        }

        /// <summary>
        /// 对象序列化为Json字符串
        /// </summary>
        public static string ToJsonStr(this object obj)
        {
            // Extension form of SerializeObject, so any object, e.g. a response DTO, can call
            // ToJsonStr() directly.
            return SerializeObject(obj);
        }
    }
}
