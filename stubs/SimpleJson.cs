// Stand-in for the SimpleJson library, which the NuGet registry here doesn't serve: only the two
// members AppController calls, handing on to Newtonsoft.Json.
using Newtonsoft.Json;

namespace SimpleJson
{
    /// <summary>
    /// SimpleJson类。JSON序列化与反序列化。
    /// </summary>
    public static class SimpleJson
    {
        /// <summary>
        /// 对象转JSON。
        /// </summary>
        public static string SerializeObject(object json)
        {
            return JsonConvert.SerializeObject(json);
        }

        /// <summary>
        /// JSON转对象。
        /// </summary>
        public static T DeserializeObject<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }
    }
}
