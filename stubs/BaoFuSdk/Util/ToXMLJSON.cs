// Stand-in for BaoFu's SDK: an object as JSON text.
using Newtonsoft.Json;

namespace Util
{
    public static class ToXMLJSON
    {
        public static string ObjectToXmlJson(object obj, string type)
        {
            if (type != "JSON")
            {
                throw new NotSupportedException(type);
            }
            return JsonConvert.SerializeObject(obj);
        }
    }
}
