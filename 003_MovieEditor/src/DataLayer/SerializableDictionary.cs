/*
 * A Dictionary subclass that adds a copying Clone and a JSON round trip through Newtonsoft.Json.
 * ToString serializes the entries, and Parse rebuilds a dictionary of the same type from that
 * text.
 */
using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace MovieEditor.DataLayer
{
    /// <summary>
    /// 字典类，支持序列化及反序列化
    /// </summary>
    public class SerializableDictionary<TKey, TValue> : Dictionary<TKey, TValue>
    {
        public SerializableDictionary()
            : base()
        {
        }

        public SerializableDictionary(IDictionary<TKey, TValue> dictionary)
            : base(dictionary)
        {
        }

        /// <summary>
        /// 克隆
        /// </summary>
        public SerializableDictionary<TKey, TValue> Clone()
        {
            // Copies the entries into a new dictionary. Keys and values are copied as they are, so
            // values of reference type are shared with the original.
            return new SerializableDictionary<TKey, TValue>(this);
        }

        /// <summary>
        /// 输出字符串
        /// </summary>
        public override string ToString()
        {
            // Any string conversion of this dictionary, such as interpolation, yields its JSON
            // text rather than the type name.
            return JsonConvert.SerializeObject(this);
        }

        /// <summary>
        /// 解析
        /// </summary>
        public static SerializableDictionary<TKey, TValue> Parse(string strContent)
        {
            // Reverses ToString; the keys and values in the text must deserialize to TKey and
            // TValue.
            return JsonConvert.DeserializeObject<SerializableDictionary<TKey, TValue>>(strContent);
        }
    }
}
