using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using ResourcePack;
using System.Text.RegularExpressions;

namespace ResourcePackMaker
{
    /// <summary>
    /// One configured rule node. Its m_SubItemList children are exported below it.
    /// </summary>
    public partial class KItem
    {
        public string m_PackName = "";         //资源包名称
        public string m_KeyWord = "";           //关键字       * 表示全部
        public string m_Path = "";              //路径
        public bool m_IsPack = true;            //是否是资源包
        public TraversalType m_TraversalType;    //遍历类型
        public AutoCreate m_AutoCreate = AutoCreate.AutoCreate_All;                        //自动创建  
        public string m_SearchType = "";       //查找类型：目录 / 预设体/  等。。。无High/Middle/Low ，例如： Folder|prefab|
        public bool m_bIsKeyWordReverse = false;
        public bool m_Group = false;
        public List<KItem> m_SubItemList = new List<KItem>();
        public bool m_IsBodyTypeRoot = false;
    }

  
}
