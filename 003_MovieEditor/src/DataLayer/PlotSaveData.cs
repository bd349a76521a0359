/*
 * Plot-level settings with defaults of version "0.0.0", frame rate 30 and max frame 100, plus one
 * ElementData per element. The constructor leaves both lists null.
 */
using System;
using System.Collections.Generic;
using MovieEditor.TimeLine;

namespace MovieEditor.DataLayer
{
    // 序列化形式的对象参数，保存到文件的数据
    public class PlotSaveData
    {
        public String strMapPath = String.Empty;
        public String strVersion = "0.0.0";
        public Single fFrameRate = 30;
        public Int32 nMaxFrame = 100;
        public Int32 nMapId = 0;
        public UInt32 nCurElementID = 0;
        public List<KValue> listProperty;
        public List<ElementData> listElementData;

        public PlotSaveData()
        {
        }
    }

    /// <summary>
    /// Pairs an element's ID and parent ID with its object parameters and action list.
    /// </summary>
    public class ElementData
    {
        public UInt32 uID;
        public UInt32 uParentID;
        public ObjectParam objParam;
        public List<ActionParam> listActionParam;
        public ElementData()
        {
        }
    }

}
