// Stand-in for BaoFu's SDK: JSON text to an object.
using Newtonsoft.Json;

namespace Util
{
    public static class JXDConvert
    {
        public static T JSONToObject<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }
    }
}
