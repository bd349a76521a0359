/*
 * A List subclass with the same additions as SerializableDictionary: Clone copies the elements
 * into a new list, ToString writes them as JSON through Newtonsoft.Json, and Parse reads such JSON
 * back.
 */
using System.Collections;
using System.Collections.Generic;

using Newtonsoft.Json;

namespace MovieEditor.DataLayer
{
    /// <summary>
    ///列表类，支持序列化及反序列化
    /// </summary>
    public class SerializableList<TValue> : List<TValue>
    {
        public SerializableList()
            : base()
        {
        }

        public SerializableList(IList<TValue> list)
            : base(list)
        {
        }

        public SerializableList<TValue> Clone()
        {
            // A shallow copy, so reference-type elements are shared with the original list.
            return new SerializableList<TValue>(this);
        }

        /// <summary>
        /// 输出字符串
        /// </summary>
        public override string ToString()
        {
            // Any string conversion of the list produces its JSON text.
            return JsonConvert.SerializeObject(this);
        }

        /// <summary>
        /// 解析
        /// </summary>
        public static SerializableList<TValue> Parse(string strContent)
        {
            // Reverses ToString; each element in the text must deserialize to TValue.
            return JsonConvert.DeserializeObject<SerializableList<TValue>>(strContent);
        }
    }
}
