/*
 * Moves actor property data between managed editor objects and the native movie actor through raw
 * unmanaged buffers. KMaterialDetailData packs its fields into a fixed binary layout and reads
 * them back. ActorEditorCommandHelper sizes a buffer for each property type, fills it, and wraps
 * it in a KMovieCommandArg with an action type such as set, get, load, save or bind. It passes
 * that to the actor's OnDataFunction or OnAction through InteractiveHelper, then frees the buffer;
 * for gets, the filled buffer is first decoded into a boxed value whose type depends on the
 * property type. Buffer size, field order and decoding must stay in step for each property type.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Collections.Generic;
using MovieEngineCLR;

namespace MovieEditor.ActorEditor
{
    /// <summary>
    /// Colour channel and colour index pair, sent and received as two consecutive ints for
    /// EPT_MovieActor_MaterialDetail.
    /// </summary>
    public class KMaterialDetail
    {
        public int m_nColorChannel;
        public int m_nColorIndex;

        /// <summary>
        /// Formats channel then index, so channel 2 and index 5 give "2,5".
        /// </summary>
        public override string ToString()
        {
            return m_nColorChannel.ToString() + "," + m_nColorIndex.ToString();
        }
    }

    /// <summary>
    /// Result of an EPT_MovieActor_MaterialDetails get: the count plus two parallel arrays of that
    /// length, where entry i of ColorIndexs belongs with entry i of DetailNames.
    /// </summary>
    public class KMaterialDetailList
    {
        public int nMtlDetailNum;

        public int[] ColorIndexs;
        public string[] DetailNames;
    }

    /// <summary>
    /// Material detail settings exchanged as one flat block: an int index, the 21 floats in
    /// declaration order, the seven colours as four floats each, then the six strings in fixed-size
    /// slots. WriteToBuffer and ReadFromBuffer must walk the fields in the same order, and
    /// GetBufferSize must match the total.
    /// </summary>
    public class KMaterialDetailData
    {
        public int nDetailIndex;
        public float fEnv;
        public float fSpecular;
        public float fBodyMax;
        public float fBodyMin;
        public float fBodyScale;		// 身体整体缩放系数。  
        public float fDetail0_ColorScale;
        public float fDetail0_UVScale;
        public float fDetail0_Env;
        public float fDetail0_Specular;
        public float fDetail1_ColorScale;
        public float fDetail1_UVScale;
        public float fDetail1_Env;
        public float fDetail1_Specular;
        public float fFlow_ColorScale;
        public float fFlow_UVScale;
        public float fSpeedX;
        public float fSpeedY;
        public float fDetail2_ColorScale;
        public float fDetail2_UVScale;
        public float fDetail2_Env;
        public float fDetail2_Specular;

        public string strName;
        public string strTextureFileName;
        public string strDetail0_File;
        public string strDetail1_File;
        public string strDetail2_File;
        public string strFlowTexture;
        public System.Drawing.Color cBodyColor;
        public System.Drawing.Color cBodyColor1;
        public System.Drawing.Color cBodyColor2;
        public System.Drawing.Color cDetail0_Color;
        public System.Drawing.Color cDetail1_Color;
        public System.Drawing.Color cDetail2_Color;
        public System.Drawing.Color cFlow_Color;
        /// <summary>
        /// Sum of the layout parts: 4 bytes for the index, 84 for 21 floats, 112 for seven colours
        /// of 16 bytes, and 3120 for six string slots of 520 bytes each, 3320 in all. The last term
        /// holds only while ENUM_MAX_PATH_SIZE * 2, the slot size the string helpers use, is 520.
        /// </summary>
        public static int GetBufferSize()
        {
            return 0 + 4 + 84 + 112 + 3120;	// char类型的CHAR MAXPATH为260；
        }
        /// <summary>
        /// Stores a colour as four floats in R, G, B, A order, each channel scaled from 0..255 to
        /// 0..1, so 255 becomes 1.0 and 51 becomes 0.2; the cursor and remaining length move on by
        /// 16 bytes and 16 is returned.
        /// </summary>
        private int _WriteColorToBuffer(System.Drawing.Color color, ref IntPtr curPtr, ref int curLength)
        {
            int nUseSize = 0;
            float[] _Value = new float[4];

            int nSize = sizeof(float) * 4;

            _Value[0] = ((float)color.R) / 255.0f;
            _Value[1] = ((float)color.G) / 255.0f;
            _Value[2] = ((float)color.B) / 255.0f;
            _Value[3] = ((float)color.A) / 255.0f;

            Marshal.Copy(_Value, 0, curPtr, 4);

            curPtr = Helper.MovePtr(curPtr, nSize);
            curLength -= nSize;

            nUseSize += nSize;

            return nUseSize;
        }
        /// <summary>
        /// Reverses _WriteColorToBuffer: each float is multiplied by 255, cut toward zero by the
        /// int cast and clamped to 0..255, so 0.5 gives 127 and 1.2 gives 306, clamped to 255. The
        /// floats arrive in R, G, B, A order while Color.FromArgb takes alpha first.
        /// </summary>
        private int _ReadColorFromBuffer(out System.Drawing.Color color, ref IntPtr curPtr, ref int curLength)
        {
            int nUseSize = 0;
            int nSize = sizeof(float) * 4;
            float[] _Value = new float[4];
            Marshal.Copy(curPtr, _Value, 0, 4);

            curPtr = Helper.MovePtr(curPtr, nSize);
            curLength -= nSize;
            nUseSize += nSize;

            int nR = (int)(_Value[0] * 255);
            int nG = (int)(_Value[1] * 255);
            int nB = (int)(_Value[2] * 255);
            int nA = (int)(_Value[3] * 255);

            nR = Math.Min(Math.Max(0, nR), 255);
            nG = Math.Min(Math.Max(0, nG), 255);
            nB = Math.Min(Math.Max(0, nB), 255);
            nA = Math.Min(Math.Max(0, nA), 255);

            color = System.Drawing.Color.FromArgb(nA, nR, nG, nB);

            return nUseSize;
        }
        /// <summary>
        /// Writes the string as UTF-16 chars plus a terminating null into a slot of
        /// ENUM_MAX_PATH_SIZE * 2 bytes, copying at most ENUM_MAX_PATH_SIZE chars, so a longer
        /// string is cut there. A null string becomes just the terminator, since concatenating null
        /// yields an empty string. The cursor moves by the full slot whatever the string length,
        /// which keeps later fields at fixed offsets.
        /// </summary>
        private int _WriteStringToBuffer(string sName, ref IntPtr curPtr, ref int curLength)
        {
            int nUseSize = 0;
            string _Value = sName + "\0";
            int nSize = EnumBufferDefine.ENUM_MAX_PATH_SIZE * 2;
            char[] _Chars = _Value.ToCharArray();
            Marshal.Copy(_Chars, 0, curPtr, _Chars.Length > EnumBufferDefine.ENUM_MAX_PATH_SIZE ? EnumBufferDefine.ENUM_MAX_PATH_SIZE : _Chars.Length);

            curPtr = Helper.MovePtr(curPtr, nSize);
            curLength -= nSize;

            nUseSize += nSize;

            return nUseSize;
        }
        /// <summary>
        /// Reads UTF-16 text up to the first null at the cursor, then skips the whole fixed slot so
        /// the next string starts at the next slot boundary, matching _WriteStringToBuffer.
        /// </summary>
        private int _ReadStringFromBuffer(out string sName, ref IntPtr curPtr, ref int curLength)
        {
            int nUseSize = 0;

            sName = Marshal.PtrToStringUni(curPtr);
            int nSize = EnumBufferDefine.ENUM_MAX_PATH_SIZE * sizeof(char);

            curPtr = Helper.MovePtr(curPtr, nSize);
            curLength -= nSize;

            return nUseSize;
        }
        /// <summary>
        /// Fills BufferPtr in the layout GetBufferSize describes and returns the bytes written,
        /// 3320 with 520-byte string slots; nBufferSize only seeds curLength, which each step
        /// reduces. Any exception is shown in a message box and 0 is returned.
        /// </summary>
        public int WriteToBuffer(IntPtr BufferPtr, int nBufferSize)
        {
            try
            {
                int nUseSize = 0;
                int[] _T = new int[1];

                float[] _FVal = new float[21];

                IntPtr curPtr = BufferPtr;
                int curLength = nBufferSize;

                int nSize = 0;

                // The index goes first as one 4-byte int.
                _T[0] = nDetailIndex;
                nSize = 4;
                Marshal.Copy(_T, 0, curPtr, 1);
                curPtr = Helper.MovePtr(curPtr, nSize);
                curLength -= nSize;
                nUseSize += nSize;

                // These indices fix the float order in the block; ReadFromBuffer uses the same
                // indices, so a new float needs the same position in both and a matching change to
                // the 84 in GetBufferSize.
                _FVal[0] = fEnv;
                _FVal[1] = fSpecular;
                _FVal[2] = fBodyMax;
                _FVal[3] = fBodyMin;
                _FVal[4] = fBodyScale;
                _FVal[5] = fDetail0_ColorScale;
                _FVal[6] = fDetail0_UVScale;
                _FVal[7] = fDetail0_Env;
                _FVal[8] = fDetail0_Specular;
                _FVal[9] = fDetail1_ColorScale;
                _FVal[10] = fDetail1_UVScale;
                _FVal[11] = fDetail1_Env;
                _FVal[12] = fDetail1_Specular;
                _FVal[13] = fFlow_ColorScale;
                _FVal[14] = fFlow_UVScale;
                _FVal[15] = fSpeedX;
                _FVal[16] = fSpeedY;
                _FVal[17] = fDetail2_ColorScale;
                _FVal[18] = fDetail2_UVScale;
                _FVal[19] = fDetail2_Env;
                _FVal[20] = fDetail2_Specular;

                nSize = sizeof(float) * 21;
                Marshal.Copy(_FVal, 0, curPtr, 21);
                curPtr = Helper.MovePtr(curPtr, nSize);
                curLength -= nSize;
                nUseSize += nSize;

                // Colours and then strings follow, in the order ReadFromBuffer reads them back.
                nUseSize += _WriteColorToBuffer(cBodyColor, ref curPtr, ref curLength);
                nUseSize += _WriteColorToBuffer(cBodyColor1, ref curPtr, ref curLength);
                nUseSize += _WriteColorToBuffer(cBodyColor2, ref curPtr, ref curLength);
                nUseSize += _WriteColorToBuffer(cDetail0_Color, ref curPtr, ref curLength);
                nUseSize += _WriteColorToBuffer(cDetail1_Color, ref curPtr, ref curLength);
                nUseSize += _WriteColorToBuffer(cDetail2_Color, ref curPtr, ref curLength);
                nUseSize += _WriteColorToBuffer(cFlow_Color, ref curPtr, ref curLength);

                nUseSize += _WriteStringToBuffer(strName, ref curPtr, ref curLength);
                nUseSize += _WriteStringToBuffer(strTextureFileName, ref curPtr, ref curLength);
                nUseSize += _WriteStringToBuffer(strDetail0_File, ref curPtr, ref curLength);
                nUseSize += _WriteStringToBuffer(strDetail1_File, ref curPtr, ref curLength);
                nUseSize += _WriteStringToBuffer(strDetail2_File, ref curPtr, ref curLength);
                nUseSize += _WriteStringToBuffer(strFlowTexture, ref curPtr, ref curLength);

                return nUseSize;
            }
            catch (Exception e)
            {
                MessageBox.Show("KMaterialDetailData::WriteToBuffer :" + e.ToString());
                return 0;
            }
        }

        /// <summary>
        /// Reads the block in the order WriteToBuffer writes it and overwrites the fields of this
        /// object. On an exception the message box is shown and 0 returned, and any fields already
        /// read keep their new values.
        /// </summary>
        public int ReadFromBuffer(IntPtr BufferPtr, int nBufferSize)
        {
            try
            {
                int nUseSize = 0;
                int[] _T = new int[1];
                float[] _FVal = new float[21];

                IntPtr curPtr = BufferPtr;
                int curLength = nBufferSize;

                int nSize = 0;

                nSize = 4;
                Marshal.Copy(curPtr, _T, 0, 1);
                curPtr = IntPtr.Add(curPtr, nSize);
                curLength -= nSize;
                nUseSize += nSize;

                nDetailIndex = _T[0];

                nSize = 4 * 21;
                Marshal.Copy(curPtr, _FVal, 0, 21);
                curPtr = Helper.MovePtr(curPtr, nSize);
                curLength -= nSize;
                nUseSize += nSize;

                fEnv = _FVal[0];
                fSpecular = _FVal[1];
                fBodyMax = _FVal[2];
                fBodyMin = _FVal[3];
                fBodyScale = _FVal[4];
                fDetail0_ColorScale = _FVal[5];
                fDetail0_UVScale = _FVal[6];
                fDetail0_Env = _FVal[7];
                fDetail0_Specular = _FVal[8];
                fDetail1_ColorScale = _FVal[9];
                fDetail1_UVScale = _FVal[10];
                fDetail1_Env = _FVal[11];
                fDetail1_Specular = _FVal[12];
                fFlow_ColorScale = _FVal[13];
                fFlow_UVScale = _FVal[14];
                fSpeedX = _FVal[15];
                fSpeedY = _FVal[16];
                fDetail2_ColorScale = _FVal[17];
                fDetail2_UVScale = _FVal[18];
                fDetail2_Env = _FVal[19];
                fDetail2_Specular = _FVal[20];

                nUseSize += _ReadColorFromBuffer(out cBodyColor, ref curPtr, ref curLength);
                nUseSize += _ReadColorFromBuffer(out cBodyColor1, ref curPtr, ref curLength);
                nUseSize += _ReadColorFromBuffer(out cBodyColor2, ref curPtr, ref curLength);
                nUseSize += _ReadColorFromBuffer(out cDetail0_Color, ref curPtr, ref curLength);
                nUseSize += _ReadColorFromBuffer(out cDetail1_Color, ref curPtr, ref curLength);
                nUseSize += _ReadColorFromBuffer(out cDetail2_Color, ref curPtr, ref curLength);
                nUseSize += _ReadColorFromBuffer(out cFlow_Color, ref curPtr, ref curLength);

                nUseSize += _ReadStringFromBuffer(out strName, ref curPtr, ref curLength);
                nUseSize += _ReadStringFromBuffer(out strTextureFileName, ref curPtr, ref curLength);
                nUseSize += _ReadStringFromBuffer(out strDetail0_File, ref curPtr, ref curLength);
                nUseSize += _ReadStringFromBuffer(out strDetail1_File, ref curPtr, ref curLength);
                nUseSize += _ReadStringFromBuffer(out strDetail2_File, ref curPtr, ref curLength);
                nUseSize += _ReadStringFromBuffer(out strFlowTexture, ref curPtr, ref curLength);

                return nUseSize;
            }
            catch (Exception e)
            {
                MessageBox.Show("KMaterialDetailData::ReadFromBuffer :" + e.ToString());
                return 0;
            }
        }
    }

    /// <summary>
    /// Static wrappers that turn editor requests into KMovieCommandArg commands on a
    /// KGMovieActorCLR. Each builds the command, allocates any AtlDataHelper buffer it needs, and
    /// frees that buffer with FreeHGlobal after OnAction returns.
    /// </summary>
    public class ActorEditorCommandHelper
    {
        /// <summary>
        /// Sends an MCA_SET for propertyType with _Value packed into a new buffer. The first switch
        /// sizes the buffer and the second fills it, so both must list the same cases. _Value must
        /// be the type the property expects (KMaterialDetail, string, float[] or
        /// KMaterialDetailData), since a mismatched cast gives null or throws. Property types not
        /// listed get a zero-length buffer and are still sent. A null actor returns without
        /// sending.
        /// </summary>
        public static void SetObjectProperty(KGMovieActorCLR MovieActor, EnumPropertyType propertyType, UInt32 nPropertyID, object _Value)
        {
            if (MovieActor == null)
            {
                return;
            }
            int nSize = 0;
            switch (propertyType)
            {
                case EnumPropertyType.EPT_MovieActor_MaterialDetail:
                    {
                        nSize = sizeof(int) * 2;
                        break;
                    }
                case EnumPropertyType.EPT_Object_Actor_FaceDefIni:
                case EnumPropertyType.EPT_Object_Actor_MetaFaceDefJson:
                case EnumPropertyType.EPT_Object_Actor_BodyDefIni:
                    // Path properties use one fixed slot of ENUM_MAX_PATH_SIZE two-byte chars.
                    nSize = EnumBufferDefine.ENUM_MAX_PATH_SIZE * 2;
                    break;
                case EnumPropertyType.EPT_Object_Actor_FaceParams:
                    nSize = sizeof(float) * 26;
                    break;
                case EnumPropertyType.EPT_Object_Actor_MetaFaceParams:
                    // 187 floats is the count GetObjectProperty spells as 31 * 6 + 1, so both
                    // directions agree on the MetaFaceParams length.
                    nSize = sizeof(float) * 187;
                    break;
                case EnumPropertyType.EPT_MovieActor_MaterialDetailData:
                    nSize = KMaterialDetailData.GetBufferSize();
                    break;
                case EnumPropertyType.EPT_Object_Actor_MetaFacePoseParams:
                    nSize = sizeof(float) * MetaBoneParamClassify.MAX_MATE_POSE_NUM;
                    break;
                default:
                    break;
            }
            AtlDataHelper tempHelper = new AtlDataHelper(nSize);

            switch (propertyType)
            {
                case EnumPropertyType.EPT_MovieActor_MaterialDetail:
                    {
                        KMaterialDetail detail = _Value as KMaterialDetail;
                        int[] _Val = new int[2];
                        _Val[0] = detail.m_nColorChannel;
                        _Val[1] = detail.m_nColorIndex;
                        tempHelper.CopyFrom(_Val, 2);
                        break;
                    }
                case EnumPropertyType.EPT_Object_Actor_FaceDefIni:
                case EnumPropertyType.EPT_Object_Actor_MetaFaceDefJson:
                case EnumPropertyType.EPT_Object_Actor_BodyDefIni:
                    {
                        string _Val = (string)_Value;
                        tempHelper.CopyFrom(_Val);
                        break;
                    }
                case EnumPropertyType.EPT_Object_Actor_FaceParams:
                    {
                        float[] _Val = _Value as float[];
                        tempHelper.CopyFrom(_Val, 26);
                        break;
                    }
                case EnumPropertyType.EPT_Object_Actor_MetaFaceParams:
                    {
                        float[] _Val = _Value as float[];
                        tempHelper.CopyFrom(_Val, 187);
                        break;
                    }
                case EnumPropertyType.EPT_MovieActor_MaterialDetailData:
                    {
                        KMaterialDetailData _Val = _Value as KMaterialDetailData;
                        // The block written here is the one GetBufferSize measured above, so the
                        // two must agree.
                        _Val.WriteToBuffer(tempHelper.Ptr, tempHelper.Length);
                        break;
                    }
                case EnumPropertyType.EPT_Object_Actor_MetaFacePoseParams:
                    {
                        float[] _Val = _Value as float[];
                        tempHelper.CopyFrom(_Val, MetaBoneParamClassify.MAX_MATE_POSE_NUM);
                        break;
                    }
                default:
                    break;
            }

            KMovieCommandArg _Arg = new KMovieCommandArg();
            _Arg.nActionType = (int)actionType.MCA_SET;
            _Arg.nInstanceType = 0;
            _Arg.nPropertyType = (int)propertyType;
            _Arg.nPropertyID = nPropertyID;
            _Arg.pbyBuffer = tempHelper.Ptr;
            _Arg.nBufferLength = tempHelper.Length;

            new InteractiveHelper<KMovieCommandArg>().OnAction(ref _Arg, new InteractiveHelper<KMovieCommandArg>.delegateZeroParam(MovieActor.OnDataFunction));
            // The buffer is released only after OnAction returns, so it stays valid for the whole
            // call.
            tempHelper.FreeHGlobal();
        }

        /// <summary>
        /// Sends an MCA_GET into a buffer sized per property type, then decodes the filled buffer
        /// into a boxed result. Depending on the type, that is a string, float[], string[], int,
        /// bool, KMaterialDetail, KMaterialDetailList or KMaterialDetailData. It returns null for a
        /// null actor and for property types the decode switch does not list; those types still
        /// have a buffer allocated, sent and freed.
        /// </summary>
        public static object GetObjectProperty(KGMovieActorCLR MovieActor, EnumPropertyType propertyType, UInt32 nPropertyID)
        {
            object _ReturnVal = null;
            if (MovieActor == null)
            {
                return _ReturnVal;
            }
            int nSize = 0;
            switch (propertyType)
            {
                case EnumPropertyType.EPT_Object_Actor_TemplateMDL:
                case EnumPropertyType.EPT_Object_Actor_FaceDefIni:
                case EnumPropertyType.EPT_Object_Actor_MetaFaceDefJson:
                case EnumPropertyType.EPT_Object_Actor_BodyDefIni:
                    nSize = EnumBufferDefine.ENUM_MAX_PATH_SIZE * 2;
                    break;
                case EnumPropertyType.EPT_Object_Actor_FaceParams:
                    nSize = sizeof(float) * 26;
                    break;
                case EnumPropertyType.EPT_Object_Actor_MetaFaceParams:
                    nSize = sizeof(float) * (31 * 6 + 1);
                    break;
                case EnumPropertyType.EPT_Object_Actor_MetaFacePoseParams:
                    nSize = sizeof(float) * MetaBoneParamClassify.MAX_MATE_POSE_NUM;
                    break;
                case EnumPropertyType.EPT_MovieActor_Part:
                    nSize = EnumBufferDefine.ENUM_MAX_PATH_SIZE * 2 * 2;
                    break;
                case EnumPropertyType.EPT_MovieActor_Sockets:
                    // Variable-size result: a nested get of EPT_MovieActor_SocketNum supplies the
                    // count, and each socket takes 2 * ENUM_MAX_PATH_SIZE bytes, so 3 sockets need
                    // 3 * 2 * ENUM_MAX_PATH_SIZE. The int cast relies on SocketNum decoding to a
                    // boxed int below.
                    nSize = (int)GetObjectProperty(MovieActor, EnumPropertyType.EPT_MovieActor_SocketNum, 0) * 2 * EnumBufferDefine.ENUM_MAX_PATH_SIZE;
                    break;
                case EnumPropertyType.EPT_MovieActor_SocketNum:
                case EnumPropertyType.EPT_MovieActor_CanSplitAni:
                case EnumPropertyType.EPT_MovieActor_MaterialDetailNum:
                    nSize = sizeof(int);
                    break;
                case EnumPropertyType.EPT_MovieActor_MaterialDetail:
                    nSize = sizeof(int) * 2;
                    break;
                case EnumPropertyType.EPT_MovieActor_MaterialDetails:
                    {
                        // The nested count get uses the same nPropertyID; each detail is given 512
                        // + 12 bytes, plus one leading int for the count, so 3 details need 3 *
                        // 524 + 4 = 1576 bytes.
                        int nDetailNum = (int)GetObjectProperty(MovieActor, EnumPropertyType.EPT_MovieActor_MaterialDetailNum, nPropertyID);
                        nSize = ((512 + 12) * nDetailNum) + sizeof(int);
                        break;
                    }
                case EnumPropertyType.EPT_MovieActor_MaterialDetailData:
                    nSize = KMaterialDetailData.GetBufferSize();
                    break;
                default:
                    break;
            }

            KMovieCommandArg _Arg = new KMovieCommandArg();
            _Arg.nActionType = (int)actionType.MCA_GET;
            _Arg.nInstanceType = 0;
            _Arg.nPropertyType = (int)propertyType;
            _Arg.nPropertyID = nPropertyID;

            // The buffer is created after the command header is filled and handed over empty for
            // the actor to write into.
            AtlDataHelper tempHelper = new AtlDataHelper(nSize);

            _Arg.pbyBuffer = tempHelper.Ptr;
            _Arg.nBufferLength = tempHelper.Length;

            new InteractiveHelper<KMovieCommandArg>().OnAction(ref _Arg, new InteractiveHelper<KMovieCommandArg>.delegateZeroParam(MovieActor.OnDataFunction));
            switch (propertyType)
            {
                case EnumPropertyType.EPT_Object_Actor_TemplateMDL:
                case EnumPropertyType.EPT_Object_Actor_FaceDefIni:
                case EnumPropertyType.EPT_Object_Actor_MetaFaceDefJson:
                case EnumPropertyType.EPT_Object_Actor_BodyDefIni:
                    {
                        string _Val = String.Empty;
                        tempHelper.CopyTo(out _Val);
                        _ReturnVal = _Val;
                        break;
                    }
                case EnumPropertyType.EPT_Object_Actor_FaceParams:
                    {
                        float[] _Val = new float[26];
                        tempHelper.CopyTo(_Val, 26);
                        _ReturnVal = _Val;
                        break;
                    }
                case EnumPropertyType.EPT_Object_Actor_MetaFaceParams:
                    {
                        float[] _Val = new float[31 * 6 + 1];
                        tempHelper.CopyTo(_Val, 31 * 6 + 1);
                        _ReturnVal = _Val;
                        break;
                    }
                case EnumPropertyType.EPT_Object_Actor_MetaFacePoseParams:
                    {
                        float[] _Val = new float[MetaBoneParamClassify.MAX_MATE_POSE_NUM];
                        tempHelper.CopyTo(_Val, MetaBoneParamClassify.MAX_MATE_POSE_NUM);
                        _ReturnVal = _Val;
                        break;
                    }
                case EnumPropertyType.EPT_MovieActor_Part:
                    {
                        string[] _Vec = new string[2];
                        // A part answer is two path strings, read one after the other into a
                        // two-element array.
                        tempHelper.CopyTo(out _Vec[0]);
                        tempHelper.CopyTo(out _Vec[1]);
                        _ReturnVal = _Vec;
                        break;
                    }
                case EnumPropertyType.EPT_MovieActor_SocketNum:
                case EnumPropertyType.EPT_MovieActor_MaterialDetailNum:
                    {
                        int nValue = 0;
                        tempHelper.CopyTo(out nValue);
                        _ReturnVal = nValue;
                        break;
                    }
                case EnumPropertyType.EPT_MovieActor_Sockets:
                    {
                        // The socket count is recovered from the buffer length instead of the
                        // earlier nested get, so a length of 3 * 2 * ENUM_MAX_PATH_SIZE gives 3.
                        int nSize1 = tempHelper.Length / (EnumBufferDefine.ENUM_MAX_PATH_SIZE * 2);
                        string[] _Vec = new string[nSize1];
                        tempHelper.CopyTo(_Vec, nSize1);
                        _ReturnVal = _Vec;
                        break;
                    }
                case EnumPropertyType.EPT_MovieActor_MaterialDetail:
                    {
                        KMaterialDetail detail = new KMaterialDetail();
                        int[] _Vec = new int[2];
                        tempHelper.CopyTo(_Vec, 2);
                        detail.m_nColorChannel = _Vec[0];
                        detail.m_nColorIndex = _Vec[1];
                        _ReturnVal = detail;
                        break;
                    }
                case EnumPropertyType.EPT_MovieActor_MaterialDetails:
                    {
                        KMaterialDetailList _List = new KMaterialDetailList();
                        // The leading int gives the count; each detail then contributes a colour
                        // index followed by its name, read as pairs into the parallel arrays.
                        tempHelper.CopyTo(out _List.nMtlDetailNum);

                        _List.ColorIndexs = new int[_List.nMtlDetailNum];
                        _List.DetailNames = new string[_List.nMtlDetailNum];
                        for (int i = 0; i < _List.nMtlDetailNum; i++)
                        {
                            tempHelper.CopyTo(out _List.ColorIndexs[i]);
                            tempHelper.CopyTo(out _List.DetailNames[i]);
                        }
                        _ReturnVal = _List;
                        break;
                    }
                case EnumPropertyType.EPT_MovieActor_MaterialDetailData:
                    {
                        KMaterialDetailData _Data = new KMaterialDetailData();
                        // Decoded by ReadFromBuffer, the mirror of the write path
                        // SetObjectProperty uses.
                        _Data.ReadFromBuffer(tempHelper.Ptr, tempHelper.Length);
                        _ReturnVal = _Data;
                        break;
                    }
                case EnumPropertyType.EPT_MovieActor_CanSplitAni:
                    {
                        int n = 0;
                        tempHelper.CopyTo(out n);
                        // Any nonzero int reads as true.
                        _ReturnVal = n == 0 ? false : true;
                        break;
                    }
                default:
                    break;
            }
            tempHelper.FreeHGlobal();

            return _ReturnVal;
        }
        /// <summary>
        /// Asks the actor to load from strFileName with MCA_LOAD: the file name fills the whole
        /// buffer and nOption travels in nTag. Unlike the representID overload, no property type is
        /// set here.
        /// </summary>
        public static void LoadFromFile(KGMovieActorCLR _MovieActor, string strFileName, int nOption = 0)
        {
            if (_MovieActor == null)
            {
                return;
            }
            KMovieCommandArg _Arg = new KMovieCommandArg();
            _Arg.nActionType = (int)actionType.MCA_LOAD;
            _Arg.nInstanceType = 0;
            _Arg.nPropertyID = 0;

            AtlDataHelper TempHelper = new AtlDataHelper(strFileName);  
            _Arg.pbyBuffer = TempHelper.Ptr;
            _Arg.nBufferLength = TempHelper.Length;
            _Arg.nTag = nOption;
            new InteractiveHelper<KMovieCommandArg>().OnAction(ref _Arg, new InteractiveHelper<KMovieCommandArg>.delegateZeroParam(_MovieActor.OnDataFunction));
            TempHelper.FreeHGlobal();
        }
        /// <summary>
        /// Loads by representation id instead of by file; the id is sent as a single int under
        /// EPT_MovieActor_LoadMDL.
        /// </summary>
        public static void LoadFromFile(KGMovieActorCLR _MovieActor, int representID)
        {
            if (_MovieActor == null)
            {
                return;
            }
            KMovieCommandArg _Arg = new KMovieCommandArg();
            _Arg.nActionType = (int)actionType.MCA_LOAD;
            _Arg.nInstanceType = 0;
            _Arg.nPropertyType = (int)EnumPropertyType.EPT_MovieActor_LoadMDL;

            AtlDataHelper TempHelper = new AtlDataHelper(sizeof(int));
            TempHelper.CopyFrom(representID);
            _Arg.pbyBuffer = TempHelper.Ptr;
            _Arg.nBufferLength = TempHelper.Length;
            new InteractiveHelper<KMovieCommandArg>().OnAction(ref _Arg, new InteractiveHelper<KMovieCommandArg>.delegateZeroParam(_MovieActor.OnDataFunction));
            TempHelper.FreeHGlobal();
        }

        /// <summary>
        /// Same pattern as the file-name load, with MCA_SAVE and nTag fixed at 0.
        /// </summary>
        public static void SaveToFile(KGMovieActorCLR _MovieActor, string strFileName)
        {
            if (_MovieActor == null)
            {
                return;
            }
            KMovieCommandArg _Arg = new KMovieCommandArg();
            _Arg.nActionType = (int)actionType.MCA_SAVE;
            _Arg.nInstanceType = 0;

            AtlDataHelper TempHelper = new AtlDataHelper(strFileName);
            _Arg.pbyBuffer = TempHelper.Ptr;
            _Arg.nBufferLength = TempHelper.Length;
            _Arg.nTag = 0;
            new InteractiveHelper<KMovieCommandArg>().OnAction(ref _Arg, new InteractiveHelper<KMovieCommandArg>.delegateZeroParam(_MovieActor.OnDataFunction));
            TempHelper.FreeHGlobal();
        }

        /// <summary>
        /// Replaces one part's mesh or material with an MCA_SET on EPT_MovieActor_Part, while
        /// nColorID travels in nTag. The buffer is sized for two ints plus one path slot. Errors
        /// are shown in a message box instead of propagating.
        /// </summary>
        public static void ChangePartMeshAndMtl(KGMovieActorCLR MovieActor, string Filename, EnumResourceType _ResourceType, EnumPartType _PartType, int nColorID = 0)
        {
            try
            {
                KMovieCommandArg _Arg = new KMovieCommandArg();
                _Arg.nActionType = (int)actionType.MCA_SET;
                _Arg.nInstanceType = 0;
                _Arg.nPropertyType = (int)EnumPropertyType.EPT_MovieActor_Part;
                _Arg.nPropertyID = 0;
                _Arg.nTag = nColorID;

                AtlDataHelper TempHelper = new AtlDataHelper((EnumBufferDefine.ENUM_MAX_PATH_SIZE * 2) + (sizeof(int) * 2));
                _Arg.pbyBuffer = TempHelper.Ptr;
                _Arg.nBufferLength = TempHelper.Length;

                // The order part type, resource type, file name is the buffer layout, so changing
                // it changes what the actor receives.
                TempHelper.CopyFrom((int)_PartType);
                TempHelper.CopyFrom((int)_ResourceType);
                TempHelper.CopyFrom(Filename);
                new InteractiveHelper<KMovieCommandArg>().OnAction(ref _Arg, new InteractiveHelper<KMovieCommandArg>.delegateZeroParam(MovieActor.OnDataFunction));

                TempHelper.FreeHGlobal();
            }
            catch (Exception e)
            {
                MessageBox.Show("CommandHelper::ChangePartMeshAndMtl :" + e.Message);
            }
        }

        /// <summary>
        /// Attaches a model to a named socket through MCA_OTHER_CUSTOM with property type 1, sent
        /// to OnAction rather than OnDataFunction. The buffer is sized for the 8-byte long handle
        /// (the 2 * sizeof(int) term), the socket name in a path slot, then the X, Y and Z scales
        /// as floats.
        /// </summary>
        public static void BindToSocket(KGMovieActorCLR MovieActor, long nModelHandle, string strSocketName, float fScaleX, float fScaleY, float fScaleZ)
        {
            KMovieCommandArg _Arg = new KMovieCommandArg();
            _Arg.nActionType = (int)actionType.MCA_OTHER_CUSTOM;
            _Arg.nPropertyType = 1;
            _Arg.nPropertyID = 0;
            _Arg.nTag = 0;

            AtlDataHelper TempHelper = new AtlDataHelper(2 * sizeof(int) + EnumBufferDefine.ENUM_MAX_PATH_SIZE * 2 + 3 * sizeof(float));
            _Arg.pbyBuffer = TempHelper.Ptr;
            _Arg.nBufferLength = TempHelper.Length;
            TempHelper.CopyFrom(nModelHandle);
            TempHelper.CopyFrom(strSocketName);

            TempHelper.CopyFrom(fScaleX);
            TempHelper.CopyFrom(fScaleY);
            TempHelper.CopyFrom(fScaleZ);

            new InteractiveHelper<KMovieCommandArg>().OnAction(ref _Arg, new InteractiveHelper<KMovieCommandArg>.delegateZeroParam(MovieActor.OnAction));
            TempHelper.FreeHGlobal();
        }

        /// <summary>
        /// Detaches the model given by nModelHandle through MCA_OTHER_CUSTOM2; the buffer carries
        /// only that handle as one int.
        /// </summary>
        public static void UnBind(KGMovieActorCLR MovieActor, int nModelHandle)
        {
            KMovieCommandArg _Arg = new KMovieCommandArg();
            _Arg.nActionType = (int)actionType.MCA_OTHER_CUSTOM2;
            _Arg.nPropertyID = 0;
            _Arg.nTag = 0;

            AtlDataHelper TempHelper = new AtlDataHelper(sizeof(int));
            _Arg.pbyBuffer = TempHelper.Ptr;
            _Arg.nBufferLength = TempHelper.Length;
            TempHelper.CopyFrom(nModelHandle);
            new InteractiveHelper<KMovieCommandArg>().OnAction(ref _Arg, new InteractiveHelper<KMovieCommandArg>.delegateZeroParam(MovieActor.OnAction));
            TempHelper.FreeHGlobal();
        }

        /// <summary>
        /// Removes all bindings with MCA_OTHER_CUSTOM_CLEARBIND. No buffer is attached, so
        /// pbyBuffer and nBufferLength keep whatever a new KMovieCommandArg holds.
        /// </summary>
        public static void ClearBind(KGMovieActorCLR MovieActor)
        {
            KMovieCommandArg _Arg = new KMovieCommandArg();
            _Arg.nActionType = (int)actionType.MCA_OTHER_CUSTOM_CLEARBIND;
            new InteractiveHelper<KMovieCommandArg>().OnAction(ref _Arg, new InteractiveHelper<KMovieCommandArg>.delegateZeroParam(MovieActor.OnAction));
        }
    }

}
