/*
 * Wraps layer queries and edits on the native editor. Every LayerHelper method fills a
 * KMovieCommandArg with an action type and passes it by reference through InteractiveHelper to
 * EngineLayer.atlEditor.OnAction. Results come back in the same arg or in an unmanaged
 * AtlDataHelper buffer. Where a layer is involved, nTag carries its ID in, and for some queries it
 * carries a count or a new ID out. Methods that exchange lists size a buffer, read or write UInt32
 * values in sequence, then free it with FreeHGlobal. GetAllLayerInfo chains the count, info and
 * element queries into complete LayerInfo objects.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MovieEditor
{
    /// <summary>
    /// Holds one layer's ID, display name and the IDs of its elements; the constructor starts with
    /// an empty element list so callers can assign or append.
    /// </summary>
    public class LayerInfo
    {
        public UInt32 uLayerID;
        public string strLayerName;
        public List<UInt32> lstElementID;

        public LayerInfo(UInt32 _uLayerID, string _strLayerName)
        {
            uLayerID = _uLayerID;
            strLayerName = _strLayerName;
            lstElementID = new List<UInt32>();
        }
    }

    public class LayerHelper
    {
        /// <summary>
        /// Returns one LayerInfo per layer in the order the native side wrote them, with element
        /// IDs filled by a separate query per layer.
        /// </summary>
        public static List<LayerInfo> GetAllLayerInfo()
        {
            List<LayerInfo> lstLayerInfo = new List<LayerInfo>();

            // Queried first because the buffer size depends on it.
            int nLayerCount = GetLayerCount();

            KMovieCommandArg arg;
            arg = new KMovieCommandArg();
            arg.nActionType = (int)MOVIEEDITOR_ACTION_TYPE.ME_ACTION_GetAllLayerInfo;

            // Room for nLayerCount IDs followed by nLayerCount names of up to 130*4 chars each, at
            // 2 bytes per char; for 3 layers that is 12 + 3120 = 3132 bytes.
            AtlDataHelper bufferHelper = new AtlDataHelper(sizeof(UInt32) * nLayerCount + sizeof(char) * 130 * 4 * nLayerCount);
            arg.pbyBuffer = bufferHelper.Ptr;
            arg.nBufferLength = bufferHelper.Length;

            InteractiveHelper<KMovieCommandArg> m_CommandHelper = new InteractiveHelper<KMovieCommandArg>();
            m_CommandHelper.OnAction(ref arg, EngineLayer.atlEditor.OnAction);

            List<UInt32> lstLayerId = new List<UInt32>();
            // The buffer holds all IDs first, then all names, and successive CopyTo calls are
            // relied on to read consecutive values, so these two loops must stay in this order.
            for (int i=0; i<nLayerCount; ++i)
            {
                UInt32 uLayerID = 0;

                // uLayerID is assigned by CopyTo as an out argument; the zero initialisation is
                // not what gets stored.
                bufferHelper.CopyTo(out uLayerID);
                lstLayerId.Add(uLayerID);
            }

            List<string> lstLayerName = new List<string>();
            for (int i = 0; i < nLayerCount; ++i)
            {
                string strLayerName = string.Empty;
                bufferHelper.CopyTo(out strLayerName);
                lstLayerName.Add(strLayerName);
            }

            // IDs and names are paired by index.
            for (int i=0; i<nLayerCount; ++i)
            {
                lstLayerInfo.Add(new LayerInfo(lstLayerId[i], lstLayerName[i]));
            }

            // Freed before the per-layer element queries, which allocate their own buffers.
            bufferHelper.FreeHGlobal();

            for (int i = 0; i < lstLayerInfo.Count; ++i)
            {
                // Each layer costs more native calls here: a count and, if nonzero, the ID list.
                lstLayerInfo[i].lstElementID = GetLayerElementIDs(lstLayerInfo[i].uLayerID);
            }

            return lstLayerInfo;

        }

        public static Int32 GetLayerCount()
        {
            KMovieCommandArg arg;
            arg = new KMovieCommandArg();
            arg.nActionType = (int)MOVIEEDITOR_ACTION_TYPE.ME_ACTION_GetLayerCount;

            InteractiveHelper<KMovieCommandArg> m_CommandHelper = new InteractiveHelper<KMovieCommandArg>();
            m_CommandHelper.OnAction(ref arg, EngineLayer.atlEditor.OnAction);

            // The native handler writes the count into nTag.
            return arg.nTag;
        }

        public static UInt32 GetLayerElementCount(UInt32 uLayerID)
        {
            KMovieCommandArg arg;
            arg = new KMovieCommandArg();
            arg.nActionType = (int)MOVIEEDITOR_ACTION_TYPE.ME_ACTION_GetLayerElementCount;
            // In the default unchecked context the cast keeps the bit pattern, so IDs above
            // Int32.MaxValue travel as negative values.
            arg.nTag = (Int32)uLayerID;

            InteractiveHelper<KMovieCommandArg> m_CommandHelper = new InteractiveHelper<KMovieCommandArg>();
            m_CommandHelper.OnAction(ref arg, EngineLayer.atlEditor.OnAction);

            // The element count comes back in nPropertyID, not nTag.
            return arg.nPropertyID;
        }

        /// <summary>
        /// Asks for the count first to size the buffer; a layer with zero elements returns an empty
        /// list without a second native call.
        /// </summary>
        public static List<UInt32> GetLayerElementIDs(UInt32 uLayerID)
        {
            List<UInt32> ret = new List<UInt32>();

            UInt32 uLayerElementCount = GetLayerElementCount(uLayerID);

            KMovieCommandArg arg;
            arg = new KMovieCommandArg();
            arg.nActionType = (int)MOVIEEDITOR_ACTION_TYPE.ME_ACTION_GetLayerElementIDs;

            if (uLayerElementCount != 0)
            {
                // Four bytes per element, so 5 elements need 20 bytes.
                AtlDataHelper bufferHelper = new AtlDataHelper(sizeof(UInt32) * (Int32)uLayerElementCount);
                arg.pbyBuffer = bufferHelper.Ptr;
                arg.nBufferLength = bufferHelper.Length;
                arg.nTag = (Int32)uLayerID;

                InteractiveHelper<KMovieCommandArg> m_CommandHelper = new InteractiveHelper<KMovieCommandArg>();
                m_CommandHelper.OnAction(ref arg, EngineLayer.atlEditor.OnAction);

                // Reads exactly the counted number of IDs, four bytes each.
                for (UInt32 i = 0; i < uLayerElementCount;++i )
                {
                    UInt32 uObjID = 0;
                    bufferHelper.CopyTo(out uObjID);
                    ret.Add(uObjID);
                }

                bufferHelper.FreeHGlobal();
            }

            return ret;
        }

        /// <summary>
        /// Sizes the buffer by the layer's element count and reads that many IDs back; with a count
        /// of zero the loop reads nothing.
        /// </summary>
        public static List<UInt32> GetLayerObjectIDs(UInt32 uLayerID)
        {
            List<UInt32> ret = new List<UInt32>();

            UInt32 uLayerElementCount = GetLayerElementCount(uLayerID);

            KMovieCommandArg arg;
            arg = new KMovieCommandArg();
            arg.nActionType = (int)MOVIEEDITOR_ACTION_TYPE.ME_ACTION_GetLayerObjectIDs;
            arg.nTag = (Int32)uLayerID;

            AtlDataHelper bufferHelper = new AtlDataHelper(sizeof(UInt32) * (Int32)uLayerElementCount);
            arg.pbyBuffer = bufferHelper.Ptr;
            arg.nBufferLength = bufferHelper.Length;

            InteractiveHelper<KMovieCommandArg> m_CommandHelper = new InteractiveHelper<KMovieCommandArg>();
            m_CommandHelper.OnAction(ref arg, EngineLayer.atlEditor.OnAction);

            for (UInt32 i = 0; i < uLayerElementCount; ++i)
            {
                UInt32 uObjID = 0;
                bufferHelper.CopyTo(out uObjID);
                ret.Add(uObjID);
            }

            bufferHelper.FreeHGlobal();


            return ret;
        }

        /// <summary>
        /// Sends the name as a buffer and returns the ID the native side writes into nTag; the
        /// buffer is freed only after OnAction returns, since the handler receives its pointer
        /// during the call.
        /// </summary>
        public static UInt32 AddLayer(string strLayerName)
        {
            KMovieCommandArg arg;
            arg = new KMovieCommandArg();
            arg.nActionType = (int)MOVIEEDITOR_ACTION_TYPE.ME_ACTION_AddLayer;

            AtlDataHelper bufferHelper = new AtlDataHelper(strLayerName);
            arg.nBufferLength = bufferHelper.Length;
            arg.pbyBuffer = bufferHelper.Ptr;

            InteractiveHelper<KMovieCommandArg> m_CommandHelper = new InteractiveHelper<KMovieCommandArg>();
            m_CommandHelper.OnAction(ref arg, EngineLayer.atlEditor.OnAction);

            bufferHelper.FreeHGlobal();

            return (UInt32)arg.nTag;
        }

        /// <summary>
        /// Sends the layer ID only; nothing is read back.
        /// </summary>
        public static void RemoveLayer(UInt32 uLayerID)
        {
            KMovieCommandArg arg;
            arg = new KMovieCommandArg();
            arg.nActionType = (int)MOVIEEDITOR_ACTION_TYPE.ME_ACTION_RemoveLayer;
            arg.nTag = (Int32)uLayerID;

            InteractiveHelper<KMovieCommandArg> m_CommandHelper = new InteractiveHelper<KMovieCommandArg>();
            m_CommandHelper.OnAction(ref arg, EngineLayer.atlEditor.OnAction);
        }

        public static void AddActorToLayer(UInt32 uLayerID, List<UInt32> listObjID)
        {
            KMovieCommandArg arg;
            arg = new KMovieCommandArg();
            arg.nActionType = (int)MOVIEEDITOR_ACTION_TYPE.ME_ACTION_AddActorToLayer;
            arg.nTag = (Int32)uLayerID;
            // nPropertyType carries the ID count alongside the buffer; three IDs give a 12-byte
            // buffer.
            arg.nPropertyType = listObjID.Count;

            AtlDataHelper bufferHelper = new AtlDataHelper(listObjID.Count * Marshal.SizeOf(typeof(UInt32)));
            // Successive CopyFrom calls are relied on to fill consecutive UInt32 slots in list
            // order before the pointer is handed over.
            foreach (var id in listObjID)
            {
                bufferHelper.CopyFrom(id);
            }

            arg.pbyBuffer = bufferHelper.Ptr;
            arg.nBufferLength = bufferHelper.Length;

            InteractiveHelper<KMovieCommandArg> m_CommandHelper = new InteractiveHelper<KMovieCommandArg>();
            m_CommandHelper.OnAction(ref arg, EngineLayer.atlEditor.OnAction);

            bufferHelper.FreeHGlobal();
        }

        public static void RemoveActorFormLayer(UInt32 uLayerID, List<UInt32> listObjID)
        {
            KMovieCommandArg arg;
            arg = new KMovieCommandArg();
            arg.nActionType = (int)MOVIEEDITOR_ACTION_TYPE.ME_ACTION_RemoveActorFromLayer;
            arg.nTag = (Int32)uLayerID;
            // Mirrors AddActorToLayer with the removal action; the count and packed ID layout are
            // the same.
            arg.nPropertyType = listObjID.Count;

            AtlDataHelper bufferHelper = new AtlDataHelper(listObjID.Count * sizeof(UInt32));
            foreach (var id in listObjID)
            {
                bufferHelper.CopyFrom(id);
            }

            arg.pbyBuffer = bufferHelper.Ptr;
            arg.nBufferLength = bufferHelper.Length;

            InteractiveHelper<KMovieCommandArg> m_CommandHelper = new InteractiveHelper<KMovieCommandArg>();
            m_CommandHelper.OnAction(ref arg, EngineLayer.atlEditor.OnAction);

            bufferHelper.FreeHGlobal();
        }

        /// <summary>
        /// Like ShowLayerElement and HideLayerElement below, sends only the layer ID in nTag and
        /// reads nothing back.
        /// </summary>
        public static void SelectActorInLayer(UInt32 uLayerID)
        {
            KMovieCommandArg arg;
            arg = new KMovieCommandArg();
            arg.nActionType = (int)MOVIEEDITOR_ACTION_TYPE.ME_ACTION_SelectActorInLayer;
            arg.nTag = (Int32)uLayerID;

            InteractiveHelper<KMovieCommandArg> m_CommandHelper = new InteractiveHelper<KMovieCommandArg>();
            m_CommandHelper.OnAction(ref arg, EngineLayer.atlEditor.OnAction);
        }

        public static void ShowLayerElement(UInt32 uLayerID)
        {
            KMovieCommandArg arg;
            arg = new KMovieCommandArg();
            arg.nActionType = (int)MOVIEEDITOR_ACTION_TYPE.ME_ACTION_ShowLayerElement;
            arg.nTag = (Int32)uLayerID;

            InteractiveHelper<KMovieCommandArg> m_CommandHelper = new InteractiveHelper<KMovieCommandArg>();
            m_CommandHelper.OnAction(ref arg, EngineLayer.atlEditor.OnAction);
        }

        public static void HideLayerElement(UInt32 uLayerID)
        {
            KMovieCommandArg arg;
            arg = new KMovieCommandArg();
            arg.nActionType = (int)MOVIEEDITOR_ACTION_TYPE.ME_ACTION_HideLayerElement;
            arg.nTag = (Int32)uLayerID;

            InteractiveHelper<KMovieCommandArg> m_CommandHelper = new InteractiveHelper<KMovieCommandArg>();
            m_CommandHelper.OnAction(ref arg, EngineLayer.atlEditor.OnAction);
        }

        public static void RenameLayer(UInt32 uLayerID, string strLayerName)
        {
            KMovieCommandArg arg;
            arg = new KMovieCommandArg();
            arg.nActionType = (int)MOVIEEDITOR_ACTION_TYPE.ME_ACTION_RenameLayer;
            arg.nTag = (Int32)uLayerID;

            // The new name goes in a buffer alongside the layer ID in nTag, and the buffer is
            // freed after OnAction returns.
            AtlDataHelper bufferHelper = new AtlDataHelper(strLayerName);
            arg.nBufferLength = bufferHelper.Length;
            arg.pbyBuffer = bufferHelper.Ptr;

            InteractiveHelper<KMovieCommandArg> m_CommandHelper = new InteractiveHelper<KMovieCommandArg>();
            m_CommandHelper.OnAction(ref arg, EngineLayer.atlEditor.OnAction);

            bufferHelper.FreeHGlobal();
        }
    }
}
