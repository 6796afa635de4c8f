using System;
using System.Globalization;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Cylatra.SimpleJson
{
    /// <summary>
    /// JSON解析，交给Newtonsoft.Json完成
    /// </summary>
    public static class JSON
    {
        public static JSONNode Parse(string aJSON)
        {
            JsonTextReader reader = new JsonTextReader(new StringReader(aJSON));
            reader.DateParseHandling = DateParseHandling.None;
            return new JSONNode(JToken.ReadFrom(reader));
        }
    }

    /// <summary>
    /// JSON节点，不存在的键或下标得到Value为""的节点
    /// </summary>
    public class JSONNode
    {
        private JToken token;

        public JSONNode(JToken token)
        {
            this.token = token;
        }

        public JSONNode this[string aKey]
        {
            get
            {
                JObject obj = token as JObject;
                return new JSONNode(obj == null ? null : obj[aKey]);
            }
        }

        public JSONNode this[int aIndex]
        {
            get
            {
                JArray arr = token as JArray;
                return new JSONNode(arr == null || aIndex < 0 || aIndex >= arr.Count ? null : arr[aIndex]);
            }
        }

        public string Value
        {
            get
            {
                JValue val = token as JValue;
                return val == null || val.Value == null ? "" : Convert.ToString(val.Value, CultureInfo.InvariantCulture);
            }
        }

        public int AsInt
        {
            get
            {
                int result;
                return int.TryParse(Value, out result) ? result : 0;
            }
        }

        public bool AsBool
        {
            get
            {
                bool result;
                return bool.TryParse(Value, out result) && result;
            }
        }

        public JSONNode AsArray
        {
            get { return new JSONNode(token as JArray ?? new JArray()); }
        }

        public int Count
        {
            get
            {
                JContainer container = token as JContainer;
                return container == null ? 0 : container.Count;
            }
        }

        public static implicit operator string(JSONNode d)
        {
            return d == null ? null : d.Value;
        }
    }
}
