/*
 * Holds logic-layer NPC data (name, represent ID, rotation and position), gathered in a list with
 * a count.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using MovieEditor.DataLayer;
using MovieEditor.Managers;
using ResourcePack;
using Microsoft.Win32;
using System.Security.Cryptography;
using MovieEditor.Fbx;
using System.Windows.Ink;

namespace MovieEditor.LogicalInfo
{
    //逻辑层信息
    public struct NPCData
    {
        public string strName;
        public int nRepresentID;
        public float4 quat;
        public float3 pos;
    };

    public struct LogicData
    {
        /// <summary>
        /// nNpcNum is stored apart from listNPC, and nothing here keeps it equal to listNPC.Count;
        /// listNPC is null in a default instance.
        /// </summary>
        public int nNpcNum;
        public List<NPCData> listNPC;
    };
}
