/*
 * Builds fixed-layout unmanaged buffers for actor properties and sends each one to a
 * KGMovieActorCLR inside a KMovieCommandArg through InteractiveHelper.OnAction, then frees the
 * buffer. Set calls size the buffer by property type, fill it and send MCA_SET. Get calls size a
 * buffer, send MCA_GET, and decode what comes back into managed values. KMaterialDetailData holds
 * the largest layout, and its WriteToBuffer and ReadFromBuffer must stay exact mirror images.
 * Strings in these buffers take a fixed 260 UTF-16 characters (520 bytes) each, so every size
 * computed here is tied to a fixed field order.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using MovieEngineCLR;

/*
 * 功能：
 * 	该类作为命令帮助类，生产命令和参数块，发送命令到KGMovieActorCLR执行
	*/
namespace MovieEditor.ActorEditor
{
    /// <summary>
    /// Payload for EPT_MovieActor_MaterialDetail. It is sent and received as two consecutive ints,
    /// channel first and then index, for 8 bytes in all.
    /// </summary>
    public class KMaterialDetail
    {
        public int m_nColorChannel;
        public int m_nColorIndex;
    }

    /// <summary>
    /// Result of an EPT_MovieActor_MaterialDetails get. nMtlDetailNum is the count read from the
    /// buffer, and both arrays are allocated to exactly that length.
    /// </summary>
    public class KMaterialDetailList
    {
        public int nMtlDetailNum;
        public int[] ColorIndexs;
        public string[] DetailNames;
    }

    /// <summary>
    /// Material detail parameters stored in a flat buffer of GetBufferSize() bytes. The layout is
    /// one int, then 21 floats, then 7 colors of 4 floats each, then 6 fixed 520-byte string slots.
    /// </summary>
    public class KMaterialDetailData
    {
        public int nDetailIndex;
        public float fEnv;
        public float fSpecular;
        public float fBodyMax;
        public float fBodyMin;
        public float fBodyScale;
        public float fDetail0_ColorScale;
        public float fDetail0_UVScale;
        public float fDetail0_Env;
        public float fDetail0_Specular;
        public float fDetail1_ColorScale;
        public float fDetail1_UVScale;
        public float fDetail1_Env;
        public float fDetail1_Specular;
        public float fDetail2_ColorScale;
        public float fDetail2_UVScale;
        public float fDetail2_Env;
        public float fDetail2_Specular;
        public float fFlow_ColorScale;
        public float fFlow_UVScale;
        public float fSpeedX;
        public float fSpeedY;

        public string strName;
        public string strTextureFileName;
        public string strDetail0_File;
        public string strDetail1_File;
        public string strDetail2_File;
        public string strFlowTexture;

        public Color cBodyColor;
        public Color cBodyColor1;
        public Color cBodyColor2;
        public Color cDetail0_Color;
        public Color cDetail1_Color;
        public Color cDetail2_Color;
        public Color cFlow_Color;

        /// <summary>
        /// Total is 4 + 84 + 112 + 3120 = 3320 bytes. Both SetObjectProperty and GetObjectProperty
        /// size their buffers from this value, so it must change whenever the fields written or
        /// read change.
        /// </summary>
        public static int GetBufferSize()
        {
            int nResult = 0;
            /* Data */
            nResult += 4; //nDetailIndex
                          /* 21float */
            nResult += 21 * 4;
            /* 7 Color */
            nResult += 7 * 16;
            /* 6 String */
            nResult += (6 * 260) * 2;

            return nResult;
        }

        /// <summary>
        /// Stores the color as four normalized floats in R, G, B, A order, so R = 255 becomes 1.0
        /// and R = 51 becomes 0.2. It then advances curPtr by 16 bytes, takes 16 from curLength and
        /// returns 16 for the caller's running total.
        /// </summary>
        private int _WriteColorToBuffer(Color color, ref IntPtr curPtr, ref int curLength)
        {
            int nResult = 0;
            float[] fBuffer = new float[4];
            int nCount = 16;

            fBuffer[0] = (float)color.R / 255.0f;
            fBuffer[1] = (float)color.G / 255.0f;
            fBuffer[2] = (float)color.B / 255.0f;
            fBuffer[3] = (float)color.A / 255.0f;

            Marshal.Copy(fBuffer, 0, curPtr, 4);

            curPtr = Helper.MovePtr(curPtr, nCount);
            curLength -= nCount;

            nResult += nCount;

            return nResult;
        }

        /// <summary>
        /// Inverse of _WriteColorToBuffer. It reads four floats at curPtr, advances 16 bytes and
        /// scales each value back to the 0..255 range.
        /// </summary>
        private int _ReadColorFromBuffer(out Color color, ref IntPtr curPtr, ref int curLength)
        {
            int nResult = 0;
            int nCount = 16;
            float[] fBuffer = new float[4];

            Marshal.Copy(curPtr, fBuffer, 0, 4);

            curPtr = Helper.MovePtr(curPtr, nCount);
            curLength -= nCount;

            nResult += nCount;

            // The int cast truncates instead of rounding, so a stored 0.5 gives 127.5 and then
            // 127.
            int R = (int)(fBuffer[0] * 255.0f);
            int G = (int)(fBuffer[1] * 255.0f);
            int B = (int)(fBuffer[2] * 255.0f);
            int A = (int)(fBuffer[3] * 255.0f);

            // Clamping covers floats outside 0..1: 1.2 gives 306 and then 255, while -0.1 gives
            // -25 and then 0. Without it, Color.FromArgb would throw on an out-of-range channel.
            R = Math.Min(Math.Max(0, R), 255);
            G = Math.Min(Math.Max(0, G), 255);
            B = Math.Min(Math.Max(0, B), 255);
            A = Math.Min(Math.Max(0, A), 255);

            color = Color.FromArgb(A, R, G, B);

            return nResult;
        }

        /// <summary>
        /// Writes into a fixed 260-character slot. It appends a terminator, copies at most 260
        /// UTF-16 chars and always advances 520 bytes, so the next field lands at a fixed offset
        /// whatever the string length. A null string concatenates to just the terminator and is
        /// written as empty. Slot characters past the copied ones are left as they were.
        /// </summary>
        private int _WriteStringToBuffer(string sName, ref IntPtr curPtr, ref int curLength)
        {
            int nResult = 0;
            string sNameWirte = sName;
            sNameWirte += '\0';

            int nCount = sizeof(Char) * 260;

            char[] name = sNameWirte.ToCharArray();
            Marshal.Copy(name, 0, curPtr, name.Length > 260 ? 260 : name.Length);

            curPtr = Helper.MovePtr(curPtr, nCount);
            curLength -= nCount;

            nResult += nCount;

            return nResult;
        }

        /// <summary>
        /// Reads a UTF-16 string up to its terminator starting at curPtr. It then skips the whole
        /// 520-byte slot so the next string is read from its fixed offset, matching
        /// _WriteStringToBuffer.
        /// </summary>
        private int _ReadStringFromBuffer(out string sName, ref IntPtr curPtr, ref int curLength)
        {
            int nResult = 0;
            sName = Marshal.PtrToStringUni(curPtr);

            //Copy定长
            int nCount = sizeof(Char) * 260;
            curPtr = Helper.MovePtr(curPtr, nCount);
            curLength -= nCount;

            return nResult;
        }

        /// <summary>
        /// Serializes the object into BufferPtr in the order index, floats, colors, strings. The
        /// caller must provide at least GetBufferSize() bytes. Returns the bytes written, 3320 on a
        /// full write, or 0 after showing a message box if a copy throws.
        /// </summary>
        public int WriteToBuffer(IntPtr BufferPtr, int nBufferSize)
        {
            try
            {
                int nResult = 0;
                IntPtr curPtr = BufferPtr;
                int curLength = nBufferSize;

                //DataInfo
                int[] nIndexBuffer = new int[1];
                nIndexBuffer[0] = nDetailIndex;
                Marshal.Copy(nIndexBuffer, 0, curPtr, 1);
                int nCount = sizeof(Int32);
                curPtr = Helper.MovePtr(curPtr, nCount);
                curLength -= nCount;

                nResult += nCount;

                //DataInfo-Float
                float[] fG = { fEnv, fSpecular, fBodyMax, fBodyMin, fBodyScale, fDetail0_ColorScale, fDetail0_UVScale, fDetail0_Env, fDetail0_Specular
                    ,fDetail1_ColorScale,fDetail1_UVScale,fDetail1_Env,fDetail1_Specular,fFlow_ColorScale,fFlow_UVScale,fSpeedX,fSpeedY
                    ,fDetail2_ColorScale,fDetail2_UVScale,fDetail2_Env,fDetail2_Specular};
                // The order of fG is the buffer order and differs from the field declaration
                // order. The flow and speed values occupy slots 13 to 16 and the Detail2 values
                // slots 17 to 20. ReadFromBuffer unpacks by the same indices, so both lists must
                // change together.
                Marshal.Copy(fG, 0, curPtr, 21);
                nCount = sizeof(Single) * 21;
                curPtr = Helper.MovePtr(curPtr, nCount);
                curLength -= nCount;

                // The index and floats fill the first 88 bytes. Colors then take offsets 88 to
                // 199, and strings start at offset 200, each in the order written below.
                nResult += nCount;

                //DataInfo-Color
                nResult += _WriteColorToBuffer(cBodyColor, ref curPtr, ref curLength);
                nResult += _WriteColorToBuffer(cBodyColor1, ref curPtr, ref curLength);
                nResult += _WriteColorToBuffer(cBodyColor2, ref curPtr, ref curLength);
                nResult += _WriteColorToBuffer(cDetail0_Color, ref curPtr, ref curLength);
                nResult += _WriteColorToBuffer(cDetail1_Color, ref curPtr, ref curLength);
                nResult += _WriteColorToBuffer(cDetail2_Color, ref curPtr, ref curLength);
                nResult += _WriteColorToBuffer(cFlow_Color, ref curPtr, ref curLength);

                //DataInfo-String
                nResult += _WriteStringToBuffer(strName, ref curPtr, ref curLength);
                nResult += _WriteStringToBuffer(strTextureFileName, ref curPtr, ref curLength);
                nResult += _WriteStringToBuffer(strDetail0_File, ref curPtr, ref curLength);
                nResult += _WriteStringToBuffer(strDetail1_File, ref curPtr, ref curLength);
                nResult += _WriteStringToBuffer(strDetail2_File, ref curPtr, ref curLength);
                nResult += _WriteStringToBuffer(strFlowTexture, ref curPtr, ref curLength);

                return nResult;
            }
            catch (System.Exception e)
            {
                string strMessage = "KMaterialDetailData::WriteToBuffer :" + e.ToString();
                MessageBox.Show(strMessage);
            }
            return 0;
        }

        /// <summary>
        /// Inverse of WriteToBuffer: it reads the same layout from BufferPtr and overwrites every
        /// field. The buffer must hold at least GetBufferSize() bytes. If an exception is thrown it
        /// shows a message box and returns 0, and any fields already read keep their new values.
        /// </summary>
        public int ReadFromBuffer(IntPtr BufferPtr, int nBufferSize)
        {
            try
            {
                int nResult = 0;
                IntPtr curPtr = BufferPtr;
                int curLength = nBufferSize;

                //DataInfo
                int[] nIndexBuffer = new int[1];
                int nCount = sizeof(Int32);
                Marshal.Copy(curPtr, nIndexBuffer, 0, 1);
                curPtr = IntPtr.Add(curPtr, nCount);
                curLength -= nCount;
                nResult += nCount;
                nDetailIndex = nIndexBuffer[0];

                //DataInfo-Float
                float[] fG = new float[21];
                nCount = sizeof(Single) * 21;
                Marshal.Copy(curPtr, fG, 0, 21);
                curPtr = Helper.MovePtr(curPtr, nCount);
                curLength -= nCount;
                nResult += nCount;

                fEnv = fG[0];
                fSpecular = fG[1];
                fBodyMax = fG[2];
                fBodyMin = fG[3];
                fBodyScale = fG[4];
                fDetail0_ColorScale = fG[5];
                fDetail0_UVScale = fG[6];
                fDetail0_Env = fG[7];
                fDetail0_Specular = fG[8];
                fDetail1_ColorScale = fG[9];
                fDetail1_UVScale = fG[10];
                fDetail1_Env = fG[11];
                fDetail1_Specular = fG[12];
                fFlow_ColorScale = fG[13];
                fFlow_UVScale = fG[14];
                fSpeedX = fG[15];
                fSpeedY = fG[16];
                fDetail2_ColorScale = fG[17];
                fDetail2_UVScale = fG[18];
                fDetail2_Env = fG[19];
                fDetail2_Specular = fG[20];

                //DataInfo-Color
                nResult += _ReadColorFromBuffer(out cBodyColor, ref curPtr, ref curLength);
                nResult += _ReadColorFromBuffer(out cBodyColor1, ref curPtr, ref curLength);
                nResult += _ReadColorFromBuffer(out cBodyColor2, ref curPtr, ref curLength);
                nResult += _ReadColorFromBuffer(out cDetail0_Color, ref curPtr, ref curLength);
                nResult += _ReadColorFromBuffer(out cDetail1_Color, ref curPtr, ref curLength);
                nResult += _ReadColorFromBuffer(out cDetail2_Color, ref curPtr, ref curLength);
                nResult += _ReadColorFromBuffer(out cFlow_Color, ref curPtr, ref curLength);

                //DataInfo-String
                nResult += _ReadStringFromBuffer(out strName, ref curPtr, ref curLength);
                nResult += _ReadStringFromBuffer(out strTextureFileName, ref curPtr, ref curLength);
                nResult += _ReadStringFromBuffer(out strDetail0_File, ref curPtr, ref curLength);
                nResult += _ReadStringFromBuffer(out strDetail1_File, ref curPtr, ref curLength);
                nResult += _ReadStringFromBuffer(out strDetail2_File, ref curPtr, ref curLength);
                nResult += _ReadStringFromBuffer(out strFlowTexture, ref curPtr, ref curLength);

                return nResult;
            }
            catch (System.Exception e)
            {
                string strMessage = "KMaterialDetailData::ReadFromBuffer :" + e.ToString();
                MessageBox.Show(strMessage);
            }
            return 0;
        }
    }

    /// <summary>
    /// Static helpers with no state of their own. Each call builds one command for the given actor,
    /// allocates its own buffer where it needs one, and frees that buffer after OnAction returns.
    /// </summary>
    public class ActorEditorCommandHelper
    {
        /// <summary>
        /// Sends MCA_SET for propertyType with _Value packed into the buffer. _Value must have the
        /// type the property expects: KMaterialDetail, a string file name, a float[] (23 values are
        /// copied) or KMaterialDetailData. Returns without sending anything for a null actor.
        /// </summary>
        public static void SetObjectProperty(KGMovieActorCLR MovieActor, EnumPropertyType propertyType, uint nPropertyID, Object _Value)
        {
            if (MovieActor == null)
                return;

            // Sizes by type: 8 is two ints, 520 is one 260-char string, 92 is 23 floats, and 3320
            // comes from KMaterialDetailData. Any other property type keeps length 0, skips the
            // fill step below and is still sent.
            int nBufferLength = 0;

            switch (propertyType)
            {
                case EnumPropertyType.EPT_MovieActor_MaterialDetail:
                    nBufferLength = 8;
                    break;

                case EnumPropertyType.EPT_Object_Actor_FaceDefIni:
                    nBufferLength = 520;
                    break;

                case EnumPropertyType.EPT_Object_Actor_FaceParams:
                    nBufferLength = 92;
                    break;

                case EnumPropertyType.EPT_MovieActor_MaterialDetailData:
                    nBufferLength = KMaterialDetailData.GetBufferSize();
                    break;
            }

            AtlDataHelper BufferHelper = new AtlDataHelper(nBufferLength);

            switch (propertyType)
            {
                case EnumPropertyType.EPT_MovieActor_MaterialDetail:
                    {
                        KMaterialDetail _MaterialDetail = _Value as KMaterialDetail;
                        int[] nBuffer = new int[2];
                        nBuffer[0] = _MaterialDetail.m_nColorChannel;
                        nBuffer[1] = _MaterialDetail.m_nColorIndex;
                        BufferHelper.CopyFrom(nBuffer, 2);
                    }
                    break;

                case EnumPropertyType.EPT_Object_Actor_FaceDefIni:
                    {
                        String strFileName = (String)_Value;
                        BufferHelper.CopyFrom(strFileName);
                    }
                    break;

                case EnumPropertyType.EPT_Object_Actor_FaceParams:
                    {
                        float[] _Params = _Value as float[];
                        BufferHelper.CopyFrom(_Params, 23);
                    }
                    break;

                case EnumPropertyType.EPT_MovieActor_MaterialDetailData:
                    {
                        KMaterialDetailData _MaterialDetailData = _Value as KMaterialDetailData;
                        // Writes straight into the unmanaged memory through its pointer instead of
                        // CopyFrom, filling all GetBufferSize() bytes.
                        _MaterialDetailData.WriteToBuffer(BufferHelper.Ptr, BufferHelper.Length);
                    }
                    break;
            }

            // The command carries only the buffer pointer and length, not a copy of the data,
            // which is why the buffer is freed only after OnAction returns.
            KMovieCommandArg command = new KMovieCommandArg
            {
                nActionType = (int)actionType.MCA_SET,
                nInstanceType = (int)instanceType.IT_ACTOR,
                nPropertyType = (int)propertyType,
                nPropertyID = nPropertyID,
                pbyBuffer = BufferHelper.Ptr,
                nBufferLength = BufferHelper.Length
            };

            InteractiveHelper<KMovieCommandArg> helper = new InteractiveHelper<KMovieCommandArg>();
            helper.OnAction(ref command, MovieActor.OnDataFunction);

            BufferHelper.FreeHGlobal();
        }

        /// <summary>
        /// Sends MCA_GET and decodes the buffer that comes back. The result depends on
        /// propertyType: string[2] for Part, string[] for Sockets, a boxed int for the two count
        /// properties, or KMaterialDetail, KMaterialDetailList, string, float[23],
        /// KMaterialDetailData, or bool for CanSplitAni. Returns null for a null actor or an
        /// unlisted type.
        /// </summary>
        public static object GetObjectProperty(KGMovieActorCLR MovieActor, EnumPropertyType propertyType, uint nPropertyID)
        {
            object Result = null;
            if (MovieActor == null)
                return Result;

            int nBufferLength = 0;
            switch (propertyType)
            {
                // Two 260-char strings take 1040 bytes.
                case EnumPropertyType.EPT_MovieActor_Part:
                    nBufferLength = 2 * 260 * sizeof(char);
                    break;

                case EnumPropertyType.EPT_MovieActor_Sockets:
                    {
                        // The size depends on a count, so a nested GET for
                        // EPT_MovieActor_SocketNum with property ID 0 runs first. Each socket name
                        // gets 520 bytes, so 3 sockets need 1560 bytes.
                        int nSocketNum = (int)GetObjectProperty(MovieActor, EnumPropertyType.EPT_MovieActor_SocketNum, 0);
                        nBufferLength = nSocketNum * 2 * 260;
                    }
                    break;

                case EnumPropertyType.EPT_MovieActor_SocketNum:
                case EnumPropertyType.EPT_MovieActor_MaterialDetailNum:
                    nBufferLength = 4;
                    break;

                case EnumPropertyType.EPT_MovieActor_MaterialDetail:
                    nBufferLength = 2 * 4;
                    break;

                case EnumPropertyType.EPT_MovieActor_MaterialDetails:
                    {
                        // The count is fetched with the same nPropertyID. The layout is a leading
                        // int count, then an int color index and a 520-byte name per entry. For 3
                        // entries that is (4 + 520) × 3 + 4 = 1576 bytes.
                        int nMatDetailNum = (int)GetObjectProperty(MovieActor, EnumPropertyType.EPT_MovieActor_MaterialDetailNum, nPropertyID);
                        nBufferLength = (sizeof(int) + 260 * sizeof(char)) * nMatDetailNum + sizeof(int);
                    }
                    break;

                case EnumPropertyType.EPT_Object_Actor_TemplateMDL:
                case EnumPropertyType.EPT_Object_Actor_FaceDefIni:
                    nBufferLength = 260 * sizeof(char);
                    break;

                case EnumPropertyType.EPT_Object_Actor_FaceParams:
                    nBufferLength = sizeof(float) * 23;
                    break;

                case EnumPropertyType.EPT_MovieActor_CanSplitAni:
                    nBufferLength = sizeof(int);
                    break;

                case EnumPropertyType.EPT_MovieActor_MaterialDetailData:
                    nBufferLength = KMaterialDetailData.GetBufferSize();
                    break;
            }

            KMovieCommandArg command = new KMovieCommandArg
            {
                nActionType = (int)actionType.MCA_GET,
                nInstanceType = (int)instanceType.IT_ACTOR,
                nPropertyType = (int)propertyType,
                nPropertyID = nPropertyID
            };

            // The buffer is attached to the command before dispatch, and the decoding below reads
            // the answer from this same memory.
            AtlDataHelper BufferHelper = new AtlDataHelper(nBufferLength);

            command.pbyBuffer = BufferHelper.Ptr;
            command.nBufferLength = BufferHelper.Length;

            InteractiveHelper<KMovieCommandArg> helper = new InteractiveHelper<KMovieCommandArg>();
            helper.OnAction(ref command, MovieActor.OnDataFunction);

            switch (propertyType)
            {
                case EnumPropertyType.EPT_MovieActor_Part:
                    {
                        // The two CopyTo calls read the first and second strings in turn.
                        String[] _PartPair = { String.Empty, String.Empty };
                        BufferHelper.CopyTo(out _PartPair[0]);
                        BufferHelper.CopyTo(out _PartPair[1]);

                        Result = _PartPair;
                    }
                    break;
                case EnumPropertyType.EPT_MovieActor_Sockets:
                    {
                        // The socket count is recovered from the buffer length instead of being
                        // fetched again, for example 1560 / 520 = 3.
                        int nSocketNum = BufferHelper.Length / (260 * sizeof(char));
                        string[] _listStrBuffer = new string[nSocketNum];
                        BufferHelper.CopyTo(_listStrBuffer, nSocketNum);

                        Result = _listStrBuffer;
                    }
                    break;

                case EnumPropertyType.EPT_MovieActor_SocketNum:
                case EnumPropertyType.EPT_MovieActor_MaterialDetailNum:
                    {
                        int nBuffer = 0;
                        BufferHelper.CopyTo(out nBuffer);
                        Result = nBuffer;
                    }
                    break;

                case EnumPropertyType.EPT_MovieActor_MaterialDetail:
                    {
                        KMaterialDetail _MaterialDetail = new KMaterialDetail();
                        int[] nBuffer = new int[2];

                        BufferHelper.CopyTo(nBuffer, 2);
                        _MaterialDetail.m_nColorChannel = nBuffer[0];
                        _MaterialDetail.m_nColorIndex = nBuffer[1];

                        Result = _MaterialDetail;
                    }
                    break;

                case EnumPropertyType.EPT_MovieActor_MaterialDetails:
                    {
                        KMaterialDetailList _MaterialDetailList = new KMaterialDetailList();
                        // The count is read first, then an int and a string for each entry,
                        // matching the size computed above.
                        BufferHelper.CopyTo(out _MaterialDetailList.nMtlDetailNum);
                        _MaterialDetailList.ColorIndexs = new int[_MaterialDetailList.nMtlDetailNum];
                        _MaterialDetailList.DetailNames = new string[_MaterialDetailList.nMtlDetailNum];

                        for (int nIndex = 0; nIndex < _MaterialDetailList.nMtlDetailNum; ++nIndex)
                        {
                            BufferHelper.CopyTo(out _MaterialDetailList.ColorIndexs[nIndex]);
                            BufferHelper.CopyTo(out _MaterialDetailList.DetailNames[nIndex]);
                        }

                        Result = _MaterialDetailList;
                    }
                    break;

                case EnumPropertyType.EPT_Object_Actor_TemplateMDL:
                case EnumPropertyType.EPT_Object_Actor_FaceDefIni:
                    {
                        String strBuffer = String.Empty;
                        BufferHelper.CopyTo(out strBuffer);
                        Result = strBuffer;
                    }
                    break;
                case EnumPropertyType.EPT_Object_Actor_FaceParams:
                    {
                        float[] _Params = new float[23];
                        BufferHelper.CopyTo(_Params, 23);
                        Result = _Params;
                    }
                    break;
                case EnumPropertyType.EPT_MovieActor_MaterialDetailData:
                    {
                        KMaterialDetailData _KMaterialDetailData = new KMaterialDetailData();
                        _KMaterialDetailData.ReadFromBuffer(BufferHelper.Ptr, BufferHelper.Length);
                        Result = _KMaterialDetailData;
                    }
                    break;
                case EnumPropertyType.EPT_MovieActor_CanSplitAni:
                    {
                        int nResult = 0;
                        BufferHelper.CopyTo(out nResult);
                        // Any nonzero int maps to true.
                        Result = (nResult == 0) ? false : true;
                    }
                    break;
            }

            BufferHelper.FreeHGlobal();
            return Result;
        }

        /// <summary>
        /// Loads the actor from a file path. The path goes into the buffer through AtlDataHelper's
        /// string constructor and is sent as MCA_LOAD with no property type, and nTag is not set
        /// here.
        /// </summary>
        public static void LoadFromFile(KGMovieActorCLR _MovieActor, string strFileName)
        {
            if (_MovieActor == null)
                return;

            KMovieCommandArg command = new KMovieCommandArg
            {
                nActionType = (int)actionType.MCA_LOAD,
                nInstanceType = (int)instanceType.IT_ACTOR
            };

            AtlDataHelper BufferHelper = new AtlDataHelper(strFileName);
            command.pbyBuffer = BufferHelper.Ptr;
            command.nBufferLength = BufferHelper.Length;

            InteractiveHelper<KMovieCommandArg> helper = new InteractiveHelper<KMovieCommandArg>();
            helper.OnAction(ref command, _MovieActor.OnDataFunction);

            BufferHelper.FreeHGlobal();
        }

        /// <summary>
        /// Loads by an integer ID instead of a path. The 4-byte ID is the payload, and nTag = 1
        /// sets this form apart from the path overload, which sends the same action type.
        /// </summary>
        public static void LoadFromFile(KGMovieActorCLR _MovieActor, int representID)
        {
            if (_MovieActor == null)
                return;

            KMovieCommandArg command = new KMovieCommandArg
            {
                nActionType = (int)actionType.MCA_LOAD,
                nInstanceType = (int)instanceType.IT_ACTOR
            };

            AtlDataHelper BufferHelper = new AtlDataHelper(sizeof(Int32));
            BufferHelper.CopyFrom(representID);
            command.pbyBuffer = BufferHelper.Ptr;
            command.nBufferLength = BufferHelper.Length;
            command.nTag = 1;

            InteractiveHelper<KMovieCommandArg> helper = new InteractiveHelper<KMovieCommandArg>();
            helper.OnAction(ref command, _MovieActor.OnDataFunction);

            BufferHelper.FreeHGlobal();
        }

        /// <summary>
        /// Sends MCA_SAVE with nTag 0 and the target path as the payload. Returns silently for a
        /// null actor.
        /// </summary>
        public static void SaveToFile(KGMovieActorCLR _MovieActor, string strFileName)
        {
            if (_MovieActor == null)
                return;

            KMovieCommandArg command = new KMovieCommandArg
            {
                nActionType = (int)actionType.MCA_SAVE,
                nInstanceType = (int)instanceType.IT_ACTOR,
                nTag = 0
            };

            AtlDataHelper BufferHelper = new AtlDataHelper(strFileName);
            command.pbyBuffer = BufferHelper.Ptr;
            command.nBufferLength = BufferHelper.Length;

            InteractiveHelper<KMovieCommandArg> helper = new InteractiveHelper<KMovieCommandArg>();
            helper.OnAction(ref command, _MovieActor.OnDataFunction);

            BufferHelper.FreeHGlobal();
        }

        /// <summary>
        /// Sends MCA_SET for EPT_Object_Actor_Part with the part type, resource type and file name.
        /// Any exception, including one from a null MovieActor, is shown in a message box and not
        /// passed on.
        /// </summary>
        public static void ChangePartMeshAndMtl(KGMovieActorCLR MovieActor, String Filename, EnumResourceType _ResourceType, EnumPartType _PartType)
        {
            try
            {
                KMovieCommandArg command = new KMovieCommandArg
                {
                    nActionType = (int)actionType.MCA_SET,
                    nInstanceType = (int)instanceType.IT_ACTOR,
                    nPropertyType = (int)EnumPropertyType.EPT_Object_Actor_Part,
                    nPropertyID = 0,
                    nTag = 0
                };
                // Two ints plus one 260-char string make 8 + 520 = 528 bytes, filled in the
                // CopyFrom order below.
                int nBufferLength = 2 * sizeof(Int32) + 260 * sizeof(Char);

                AtlDataHelper BufferHelper = new AtlDataHelper(nBufferLength);
                command.pbyBuffer = BufferHelper.Ptr;
                command.nBufferLength = BufferHelper.Length;

                BufferHelper.CopyFrom((int)_PartType);
                BufferHelper.CopyFrom((int)_ResourceType);
                BufferHelper.CopyFrom(Filename);

                InteractiveHelper<KMovieCommandArg> helper = new InteractiveHelper<KMovieCommandArg>();
                helper.OnAction(ref command, MovieActor.OnDataFunction);

                BufferHelper.FreeHGlobal();
            }
            catch (System.Exception e)
            {
                string strMessage = "CommandHelper::ChangePartMeshAndMtl :" + e.Message;
                MessageBox.Show(strMessage);
                return;
            }
        }

        /// <summary>
        /// Sends MCA_OTHER_CUSTOM with EPT_MovieActor_Sockets, and leaves nInstanceType unset. This
        /// method, UnBind and ClearBind send through MovieActor.OnAction, not OnDataFunction.
        /// </summary>
        public static void BindToSocket(KGMovieActorCLR MovieActor, long nModelHandle, string strSocketName, float fScaleX, float fScaleY, float fScaleZ)
        {
            KMovieCommandArg command = new KMovieCommandArg
            {
                nActionType = (int)actionType.MCA_OTHER_CUSTOM,
                nPropertyType = (int)EnumPropertyType.EPT_MovieActor_Sockets,
                nPropertyID = 0,
                nTag = 0
            };
            // An 8-byte handle, a 520-byte name and three 4-byte scales make 540 bytes, written in
            // that order.
            int nBufferLength = sizeof(Int64) + sizeof(Char) * 260 + sizeof(float) * 3;

            AtlDataHelper BufferHelper = new AtlDataHelper(nBufferLength);
            command.pbyBuffer = BufferHelper.Ptr;
            command.nBufferLength = BufferHelper.Length;

            BufferHelper.CopyFrom(nModelHandle);
            BufferHelper.CopyFrom(strSocketName);

            BufferHelper.CopyFrom(fScaleX);
            BufferHelper.CopyFrom(fScaleY);
            BufferHelper.CopyFrom(fScaleZ);

            InteractiveHelper<KMovieCommandArg> helper = new InteractiveHelper<KMovieCommandArg>();
            helper.OnAction(ref command, MovieActor.OnAction);

            BufferHelper.FreeHGlobal();
        }

        /// <summary>
        /// Sends MCA_OTHER_CUSTOM2 with a single 4-byte Int32 handle as the payload.
        /// </summary>
        public static void UnBind(KGMovieActorCLR MovieActor, Int32 nModelHandle)
        {
            KMovieCommandArg command = new KMovieCommandArg
            {
                nActionType = (int)actionType.MCA_OTHER_CUSTOM2,
                nPropertyID = 0,
                nTag = 0
            };
            int nBufferLength = sizeof(Int32);

            AtlDataHelper BufferHelper = new AtlDataHelper(nBufferLength);
            command.pbyBuffer = BufferHelper.Ptr;
            command.nBufferLength = BufferHelper.Length;

            BufferHelper.CopyFrom(nModelHandle);

            InteractiveHelper<KMovieCommandArg> helper = new InteractiveHelper<KMovieCommandArg>();
            helper.OnAction(ref command, MovieActor.OnAction);

            BufferHelper.FreeHGlobal();
        }

        /// <summary>
        /// Sends MCA_OTHER_CUSTOM_CLEARBIND with no payload. No buffer is allocated and pbyBuffer
        /// is left unset, so there is nothing to free.
        /// </summary>
        public static void ClearBind(KGMovieActorCLR MovieActor)
        {
            KMovieCommandArg command = new KMovieCommandArg
            {
                nActionType = (int)actionType.MCA_OTHER_CUSTOM_CLEARBIND
            };

            InteractiveHelper<KMovieCommandArg> helper = new InteractiveHelper<KMovieCommandArg>();
            helper.OnAction(ref command, MovieActor.OnAction);
        }
    }
}
