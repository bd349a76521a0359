/*
 * Turns one plot element into a scene editor prefab file by recursion: SaveElementToPrefableFile
 * wraps the group MakeGroup builds, MakeGroup asks MakeItem for each child, and MakeItem calls
 * MakeGroup again for a child group. Only the outermost group takes the element's world transform,
 * and nested groups and items take their local one. GetBoundBox and GetMatrix fall back to a zero
 * box and the identity matrix when a property is missing.
 */
using System;
using System.IO;
using System.Numerics;
using MovieEditor.DataLayer;
using Newtonsoft.Json.Linq;

namespace MovieEditor.SceneEditorFileHelper
{
    /// <summary>
    /// Writes an element and its children as a prefab in the scene editor layout SceneForm's
    /// clipboard import reads: {"worldObjects": {"item_0": group}}, a group keeping its children in
    /// comGroup.elements {"count", "item_N"} with local matrices. tagExport is indexed by
    /// EnumObjectType: a child is written only if its type's flag is set. Actors whose resource ends
    /// with strExcludeExt are left out (they go to a prefab of their own).
    /// </summary>
    static class PrefabFileConverter
    {
        public static void SaveElementToPrefableFile(KElement element, string strFileName, bool bAutoConvert, bool[] tagExport, string strExcludeExt)
        {
            // A null element returns before any file is created or touched.
            if (element == null)
                return;

            JObject worldObjects = new JObject();
            // The root group is placed by the element's world transform, unlike everything nested
            // below it.
            worldObjects["item_0"] = MakeGroup(element, EnumPropertyType.EPT_Object_Trans, bAutoConvert, tagExport, strExcludeExt);
            JObject root = new JObject();
            root["worldObjects"] = worldObjects;
            File.WriteAllText(strFileName, root.ToString());
        }

        static JObject MakeGroup(KElement element, EnumPropertyType transType, bool bAutoConvert, bool[] tagExport, string strExcludeExt)
        {
            Vector3 bboxMin, bboxMax;
            GetBoundBox(element.MovieObject, out bboxMin, out bboxMax);
            JObject group = JObject.FromObject(new GroupItem(GetMatrix(element.MovieObject, transType), bboxMin, bboxMax));
            // _tableName is added after serialising, so it sits beside the GroupItem fields.
            group["_tableName"] = element.MovieObject.Text;

            JObject elements = new JObject();
            int nCount = 0;
            // Children are numbered in ChildIDs order without gaps. If the first of three children
            // is filtered out, the other two become item_0 and item_1, and count is 2.
            foreach (uint childId in element.ChildIDs)
            {
                KElement child = PlotDataManager.Instance.GetElement(childId);
                if (child == null)
                    continue;
                int nType = (int)child.MovieObject.Type;
                // A type number outside the array counts as switched off instead of throwing. A
                // child group also needs the MOT_GROUP flag, or its whole subtree is dropped.
                if (nType < 0 || nType >= tagExport.Length || !tagExport[nType])
                    continue;
                JObject item = MakeItem(child, bAutoConvert, tagExport, strExcludeExt);
                if (item == null)
                    continue;
                elements["item_" + nCount] = item;
                nCount++;
            }
            elements["count"] = nCount;

            JObject comGroup = JObject.FromObject(new ComGroup(element.MovieObject.Text));
            comGroup["elements"] = elements;
            group["comGroup"] = comGroup;
            return group;
        }

        /// <summary>
        /// With bAutoConvert, .srt and .pss actors become speed tree and particle system items;
        /// otherwise every actor is written as an actor. Types with no scene editor item give null.
        /// </summary>
        static JObject MakeItem(KElement element, bool bAutoConvert, bool[] tagExport, string strExcludeExt)
        {
            KObject obj = element.MovieObject;
            Vector3 bboxMin, bboxMax;
            GetBoundBox(obj, out bboxMin, out bboxMax);
            // Items take the local transform, never the world one.
            Matrix4x4 localMatrix = GetMatrix(obj, EnumPropertyType.EPT_Object_LocalTrans);

            switch (obj.Type)
            {
                case EnumObjectType.MOT_GROUP:
                    // A child group recurses with the same filter and exclusion settings, so they
                    // apply at every depth.
                    return MakeGroup(element, EnumPropertyType.EPT_Object_LocalTrans, bAutoConvert, tagExport, strExcludeExt);
                case EnumObjectType.MOT_ACTOR:
                case EnumObjectType.MOT_SCENENODE:
                    {
                        string strModel = obj.ResourceName ?? string.Empty;
                        // GetExtension keeps the dot. An empty resource name gives an empty
                        // extension and an Actor item.
                        string strExt = Path.GetExtension(strModel).ToLower();
                        // The match ignores case on both sides and needs the dot, so ".pss"
                        // excludes "fx.PSS". A null or empty strExcludeExt excludes nothing.
                        if (!string.IsNullOrEmpty(strExcludeExt) && strExt == strExcludeExt.ToLower())
                            return null;
                        string strType = "Actor";
                        // For example, "tree.srt" is written as SpeedTree only when bAutoConvert
                        // is true, and as Actor otherwise.
                        if (bAutoConvert && strExt == ".srt")
                            strType = "SpeedTree";
                        else if (bAutoConvert && strExt == ".pss")
                            strType = "ParticleSystem";
                        return JObject.FromObject(new CommonItem(localMatrix, bboxMin, bboxMax, element, strType, strModel));
                    }
                case EnumObjectType.MOT_POINTLIGHT:
                    return JObject.FromObject(new PointLightItem(element, localMatrix, bboxMin, bboxMax));
                case EnumObjectType.MOT_DECAL:
                    {
                        string strMtlFile = CommandHelper.GetObjectProperty(obj.ID, EnumPropertyType.EPT_Decal_MaterialName, 0) as string;
                        object order = CommandHelper.GetObjectProperty(obj.ID, EnumPropertyType.EPT_Decal_OrderNum, 0);
                        // A missing material name becomes an empty string, and a non-int order
                        // becomes 0.
                        return JObject.FromObject(new DecalItem(localMatrix, bboxMin, bboxMax, strMtlFile ?? string.Empty, order is int ? (int)order : 0));
                    }
                default:
                    return null;
            }
        }

        static void GetBoundBox(KObject obj, out Vector3 bboxMin, out Vector3 bboxMax)
        {
            bboxMin = Vector3.Zero;
            bboxMax = Vector3.Zero;
            // Anything that is not a KBoundBox leaves the zero box set above.
            KBoundBox bbox = CommandHelper.GetObjectProperty(obj.ID, EnumPropertyType.EPT_Object_BoundBox, 0) as KBoundBox;
            if (bbox != null)
            {
                bboxMin = bbox.BBoxMin;
                bboxMax = bbox.BBoxMax;
            }
        }

        /// <summary>
        /// Scale, rotation, translation (row vectors), as the import decomposes it.
        /// </summary>
        static Matrix4x4 GetMatrix(KObject obj, EnumPropertyType transType)
        {
            KTRSValue trs = CommandHelper.GetObjectProperty(obj.ID, transType, 0) as KTRSValue;
            // A missing transform gives the identity matrix, so the item is written untransformed.
            if (trs == null)
                return Matrix4x4.Identity;
            Quaternion rotation;
            // The rotation angles go through Helper.ToRadian before they become a quaternion.
            KMath.EulerToQuaternion(Helper.ToRadian(trs.RotationX), Helper.ToRadian(trs.RotationY), Helper.ToRadian(trs.RotationZ), out rotation);
            return Matrix4x4.CreateScale(trs.ScaleX, trs.ScaleY, trs.ScaleZ)
                * Matrix4x4.CreateFromQuaternion(rotation)
                * Matrix4x4.CreateTranslation(trs.TranX, trs.TranY, trs.TranZ);
        }
    }
}
