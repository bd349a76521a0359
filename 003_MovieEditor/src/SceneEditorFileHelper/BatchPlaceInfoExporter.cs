using System;
using System.IO;
using System.Numerics;
using MovieEditor.DataLayer;
using Newtonsoft.Json.Linq;

namespace MovieEditor.SceneEditorFileHelper
{
    /// <summary>
    /// Writes the plot's actors, point lights and decals as scene editor place records:
    /// {"worldObjects": {"item_0": {...}, ...}}, the layout SceneForm's clipboard import reads.
    /// </summary>
    static class BatchPlaceInfoExporter
    {
        public static void Export(string strFileName)
        {
            JObject worldObjects = new JObject();
            int nIndex = 0;
            foreach (KElement element in PlotDataManager.Instance.PlotData.Elements)
            {
                object item = MakeItem(element);
                if (item == null)
                    continue;
                worldObjects["item_" + nIndex] = JObject.FromObject(item);
                nIndex++;
            }

            JObject root = new JObject();
            root["worldObjects"] = worldObjects;
            File.WriteAllText(strFileName, root.ToString());
        }

        /// <summary>
        /// Objects of other kinds, or without a transform, give null and are left out.
        /// </summary>
        static object MakeItem(KElement element)
        {
            KObject obj = element.MovieObject;
            KTRSValue trs = CommandHelper.GetObjectProperty(obj.ID, EnumPropertyType.EPT_Object_Trans, 0) as KTRSValue;
            if (trs == null)
                return null;

            Matrix4x4 localMatrix = ToMatrix(trs);
            Vector3 bboxMin = Vector3.Zero;
            Vector3 bboxMax = Vector3.Zero;
            KBoundBox bbox = CommandHelper.GetObjectProperty(obj.ID, EnumPropertyType.EPT_Object_BoundBox, 0) as KBoundBox;
            if (bbox != null)
            {
                bboxMin = bbox.BBoxMin;
                bboxMax = bbox.BBoxMax;
            }

            switch (obj.Type)
            {
                case EnumObjectType.MOT_ACTOR:
                case EnumObjectType.MOT_PLAYER:
                    return new CommonItem(localMatrix, bboxMin, bboxMax, element, "Actor", obj.ResourceName);
                case EnumObjectType.MOT_POINTLIGHT:
                    return new PointLightItem(element, localMatrix, bboxMin, bboxMax);
                case EnumObjectType.MOT_DECAL:
                    {
                        string strMtlFile = CommandHelper.GetObjectProperty(obj.ID, EnumPropertyType.EPT_Decal_MaterialName, 0) as string;
                        object order = CommandHelper.GetObjectProperty(obj.ID, EnumPropertyType.EPT_Decal_OrderNum, 0);
                        return new DecalItem(localMatrix, bboxMin, bboxMax, strMtlFile ?? string.Empty, order is int ? (int)order : 0);
                    }
                default:
                    return null;
            }
        }

        /// <summary>
        /// Scale, then rotation, then translation (row vectors), the inverse of the import's
        /// Decompose; RotationX/Y/Z hold yaw, pitch and roll in degrees as the import writes them.
        /// </summary>
        static Matrix4x4 ToMatrix(KTRSValue trs)
        {
            Quaternion rotation;
            KMath.EulerToQuaternion(Helper.ToRadian(trs.RotationX), Helper.ToRadian(trs.RotationY), Helper.ToRadian(trs.RotationZ), out rotation);
            return Matrix4x4.CreateScale(trs.ScaleX, trs.ScaleY, trs.ScaleZ)
                * Matrix4x4.CreateFromQuaternion(rotation)
                * Matrix4x4.CreateTranslation(trs.TranX, trs.TranY, trs.TranZ);
        }
    }
}
