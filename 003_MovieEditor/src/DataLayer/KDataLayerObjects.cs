/*
 * Parameter objects passed with change notifications: the selected key frames of an action, a
 * named attribute's value before and after at an index, and an engine option's old and new value.
 * Each constructor stores its arguments as given, without checks or copies.
 */
using System.Collections.Generic;
using System.Windows.Interop;
using System.Windows.Threading;
using System.ComponentModel.Design;

namespace MovieEditor.DataLayer
{
    /// <summary>
    /// 当对象选中关键帧发生变化时，传递的参数
    /// </summary>
    public class AniFrameKeySelectedParam
    {
        public uint m_uActionID;
        /// <summary>
        /// Keeps the caller's list reference itself, so later edits to that list are visible
        /// through this field.
        /// </summary>
        public List<uint> m_listSelectedFrameKeyFrame;

        public AniFrameKeySelectedParam(uint uActionID, List<uint> listSelectedFrameKeyFrame)
        {
            m_uActionID = uActionID;
            m_listSelectedFrameKeyFrame = listSelectedFrameKeyFrame;
        }
    }

    public class RCAttributeValueChangedParam
    {
        public string m_strPropertyName;
        public int m_nSignIndex;
        public object m_objValueBefore;
        public object m_objValue;

        public RCAttributeValueChangedParam(string strPropertyName, int nSignIndex, object objValueBefore, object objValue)
        {
            m_strPropertyName = strPropertyName;
            m_nSignIndex = nSignIndex;
            m_objValueBefore = objValueBefore;
            m_objValue = objValue;
        }
    }

    /// <summary>
    /// 配置选项改变，传输参数
    /// </summary>
    public class EngineOptionChangedParam
    {
        public EnumPropertyType propertyType;
        public object oldValue;
        public object newValue;
        /// <summary>
        /// Arguments arrive new-then-old, the reverse of the field order, so callers must pass the
        /// new value first.
        /// </summary>
        public EngineOptionChangedParam(EnumPropertyType _propertyType, object _newValue, object _oldValue)
        {
            propertyType = _propertyType;
            newValue = _newValue;
            oldValue = _oldValue;
        }

    }
}
