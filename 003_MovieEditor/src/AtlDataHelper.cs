/*
 * Wraps a block of unmanaged memory as a sequential stream for passing data to and from native
 * code. A cursor, m_CurPtr, starts at the block's beginning. Every CopyFrom writes at the cursor
 * and every CopyTo reads from it, and each then advances the cursor by the bytes it used through
 * moveCurPtr, so fields must be written and read in the exact order and sizes the native side
 * expects. Composite types such as float2, float3, quaternion, colours and the Random* ranges are
 * flattened into consecutive floats, strings take fixed slots of ENUM_MAX_PATH_SIZE UTF-16
 * characters, and structures go through Marshal.StructureToPtr and PtrToStructure. Only the
 * constructors and NewAlloc put the cursor back at the start, and the block is released by
 * FreeHGlobal or the finalizer unless the instance wraps a caller-owned pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace MovieEditor
{
    public class AtlDataHelper
    {
        /// <summary>
        /// Start of the unmanaged block; it stays fixed while m_CurPtr moves, and it is what
        /// FreeHGlobal releases.
        /// </summary>
        private IntPtr m_Ptr;
        public IntPtr Ptr { get { return m_Ptr; } }
        /// <summary>
        /// Total size in bytes as given or computed at construction; FreeHGlobal sets it to 0.
        /// </summary>
        private int m_nLength;
        public int Length { get { return m_nLength; } }

        //当前读写位置及剩余长度，每次拷贝后通过moveCurPtr向后移动
        private IntPtr m_CurPtr;
        /// <summary>
        /// Bytes left after the cursor; each moveCurPtr offset reduces it, and no copy checks it
        /// first, so callers must size the block for everything they write or read.
        /// </summary>
        private int m_nCurLength;

        /// <summary>
        /// True when this instance has nothing to release: after FreeHGlobal, or from the start
        /// when it wraps an external pointer.
        /// </summary>
        private bool m_bFreed;

        /// <summary>
        /// Creates a wrapper with no block and the cursor at IntPtr.Zero, so NewAlloc must be
        /// called before any copy.
        /// </summary>
        public AtlDataHelper()
        {
            m_Ptr = IntPtr.Zero;
            m_CurPtr = m_Ptr;
            m_nLength = 0;
            m_nCurLength = 0;
            m_bFreed = false;
        }

        /// <summary>
        /// Wraps memory owned elsewhere: m_bFreed starts true, so neither FreeHGlobal nor the
        /// finalizer releases Ptr, and the caller keeps that duty.
        /// </summary>
        public AtlDataHelper(IntPtr Ptr, int nLength)
        {
            m_Ptr = Ptr;
            m_CurPtr = m_Ptr;
            m_nLength = nLength;
            m_nCurLength = nLength;
            m_bFreed=true;
        }

        /// <summary>
        /// Allocates nLength bytes with AllocHGlobal; their contents are undefined until written.
        /// </summary>
        public AtlDataHelper(int nLength)
        {
            m_Ptr = Marshal.AllocHGlobal(nLength);
            m_CurPtr = m_Ptr;
            m_nLength = nLength;
            m_nCurLength = nLength;
            m_bFreed = false;
        }

        /// <summary>
        /// Copies the string into a new null-terminated ANSI block; Length is set to twice the
        /// character count, e.g. "abc" gives Length 6.
        /// </summary>
        public AtlDataHelper(string strValue)
        {
            m_Ptr = Marshal.StringToHGlobalAnsi(strValue);
            m_CurPtr = m_Ptr;
            m_nLength = strValue.Length*2;
            m_nCurLength = m_nLength;
            m_bFreed = false;
        }

        /// <summary>
        /// Releases the block on collection if it is still owned, so a wrapper dropped without a
        /// FreeHGlobal call still frees its memory.
        /// </summary>
        ~AtlDataHelper()
        {
            FreeHGlobal();
        }

        /// <summary>
        /// Points the wrapper at a fresh nLength-byte block, puts the cursor at its start and marks
        /// the block as owned, so FreeHGlobal will release it.
        /// </summary>
        public void NewAlloc(int nLength)
        {
            m_Ptr = Marshal.AllocHGlobal(nLength);
            m_CurPtr = m_Ptr;
            m_nLength = nLength;
            m_nCurLength = nLength;
            m_bFreed = false;
        }

        //释放内存
        public void FreeHGlobal()
        {
            // The flag makes the block be released once even when both an explicit call and the
            // finalizer run; m_Ptr and m_CurPtr keep their old values afterwards, so the memory
            // must not be touched after this.
            if (!m_bFreed)
            {
                Marshal.FreeHGlobal(m_Ptr);
                m_nLength = 0;
                m_nCurLength = 0;
                m_bFreed = true;
            }
        }

        //move大小
        private void moveCurPtr(int nOffset)
        {
            // IntPtr.Add moves by bytes, so every offset is a byte count: three floats advance the
            // cursor by 12.
            m_CurPtr = IntPtr.Add(m_CurPtr, nOffset);
            m_nCurLength -= nOffset;
        }

        //拷贝数组到当前非托管对象
        public void CopyFrom(int[] nArray, int nCount)
        {
            //int[]
            int nOffSet = 4 * nCount;
            // Marshal.Copy counts elements, not bytes: nCount ints are written starting at index
            // 0, e.g. nCount 5 writes 20 bytes and the cursor moves 20.
            Marshal.Copy(nArray, 0, m_CurPtr, nCount);
            moveCurPtr(nOffSet);
        }
        
        //拷贝字符串到当前非托管对象
        public void CopyFrom(string str)
        {
            //string[260]

            int nOffset = 2 * EnumBufferDefine.ENUM_MAX_PATH_SIZE;

            // The terminator lets a reader that stops at the first null character, such as
            // CopyTo(out string), get only this text back.
            str += "\0";
            //unicode[260]*2
            char[] srcCharArray = str.ToCharArray();

            // At most ENUM_MAX_PATH_SIZE UTF-16 characters are written, so a longer string is cut
            // at that length; the rest of the slot is left as it was.
            Marshal.Copy(srcCharArray, 0, m_CurPtr, srcCharArray.Length > EnumBufferDefine.ENUM_MAX_PATH_SIZE ? EnumBufferDefine.ENUM_MAX_PATH_SIZE : srcCharArray.Length);
   
            // The cursor always skips the whole slot of 2 * ENUM_MAX_PATH_SIZE bytes whatever the
            // string length, which keeps later fields at fixed offsets.
            moveCurPtr(nOffset);
        }

        //拷贝float数组到当前非托管对象
        public void CopyFrom(float[] fArray, int nCount)
        {
            //float[]
            int nOffSet = 4 * nCount;
            // All the composite array overloads end up here; nCount floats at 4 bytes each, e.g.
            // nCount 6 advances 24 bytes.
            Marshal.Copy(fArray, 0, m_CurPtr, nCount);
            moveCurPtr(nOffSet);
        }

        //拷贝float2[]数组到当前非托管对象
        public void CopyFrom(float2[] f2Array, int nCount)
        {
            //float2
            //包含一个float[2]
            //存储结构相当于一维数组
            //存一个float2就是一维数组迁移两位，存两个float2，就是一维数组迁移4位
            float[] fArray= new float[2*nCount];
            // Interleaves the components as x0, y0, x1, y1 and so on; nCount 2 gives 4 floats, and
            // the cursor moves 16 bytes.
            for(int i=0;i< nCount;i++)
            {
                fArray[2*i] =f2Array[i].x;
                fArray[2*i + 1] =f2Array[i].y;
            }
            // The float[] overload does the single copy and advances the cursor once for the whole
            // array.
            CopyFrom(fArray, nCount * 2);
        }

        //拷贝float3[]数组到当前非托管对象
        public void CopyFrom(float3[] f3Array, int nCount)
        {
            //float3
            //包含一个float[3]
            //存储结构相当于一维数组
            //存一个float3就是一维数组迁移三位，存两个float3，就是一维数组迁移6位
            float[] fArray= new float[3*nCount];
            // Two float3 values become x0, y0, z0, x1, y1, z1, which is 24 bytes.
            for(int i=0;i< nCount;i++)
            {
                fArray[3*i] =f3Array[i].x;
                fArray[3*i+1] =f3Array[i].y;
                fArray[3*i+2] =f3Array[i].z;
            }
            CopyFrom(fArray, nCount * 3);
        }

        //拷贝quaternion[]数组到当前非托管对象
        public void CopyFrom(quaternion[] quaternionArray, int nCount)
        {
            //quaternion
            //包含一个float[4]
            //存储结构相当于一维数组
            //存一个quaternion就是一维数组迁移四位，存两个quaternion，就是一维数组迁移8位
            float[] fArray= new float[4*nCount];
            // Writes x, y, z, w for each element, the order CopyTo(quaternion[]) reads back.
            for(int i=0;i< nCount;i++)
            {
                fArray[4*i] =quaternionArray[i].x;
                fArray[4*i+1] =quaternionArray[i].y;
                fArray[4*i+2] =quaternionArray[i].z;
                fArray[4*i+3] =quaternionArray[i].w;
            }
            CopyFrom(fArray, nCount * 4);
        }

        //拷贝float4[]数组到当前非托管对象
        public void CopyFrom(float4[] f4Array, int nCount)
        {
            //float4
            //包含一个float[4]
            //存储结构相当于一维数组
            //存一个float4就是一维数组迁移四位，存两个float4，就是一维数组迁移8位
            float[] fArray= new float[4*nCount];
            for(int i=0;i< nCount;i++)
            {
                fArray[4*i] =f4Array[i].x;
                fArray[4*i+1] =f4Array[i].y;
                fArray[4*i+2] =f4Array[i].z;
                fArray[4*i+3] =f4Array[i].w;
            }
            CopyFrom(fArray, nCount * 4);
        }

        //拷贝f4color[]数组到当前非托管对象
        public void CopyFrom(f4color[] f4Array, int nCount)
        {
            //f4color
            //包含一个float[4]
            //存储结构相当于一维数组
            //存一个f4color就是一维数组迁移四位，存两个f4color，就是一维数组迁移8位
            float[] fArray= new float[4*nCount];
            // Channels go in r, g, b, a order, 16 bytes per colour.
            for(int i=0;i< nCount;i++)
            {
                fArray[4*i] =f4Array[i].r;
                fArray[4*i+1] =f4Array[i].g;
                fArray[4*i+2] =f4Array[i].b;
                fArray[4*i+3] =f4Array[i].a;
            }
            CopyFrom(fArray, nCount * 4);
        }

        //拷贝Randomfloat[]数组到当前非托管对象
        public void CopyFrom(Randomfloat[] rfArray, int nCount)
        {
            //Randomfloat
            //包含一个float[2]
            //存储结构相当于一维数组
            //存一个Randomfloat就是一维数组迁移2位，存两个Randomfloat就是一维数组迁移4位
            float[] fArray= new float[2*nCount];
            // Max comes before Min in each pair, and CopyTo(Randomfloat[]) depends on that order.
            for(int i=0;i< nCount;i++)
            {
                fArray[2*i] =rfArray[i].Max;
                fArray[2*i+1] =rfArray[i].Min;
            }
            CopyFrom(fArray, nCount * 2);
        }

        //拷贝Randomfloat2[]数组到当前非托管对象
        public void CopyFrom(Randomfloat2[] rf2Array, int nCount)
        {
            //Randomfloat2
            //包含一个float[4]
            //存储结构相当于一维数组
            //存一个Randomfloat2就是一维数组迁移4位，存两个Randomfloat2就是一维数组迁移8位
            float[] fArray= new float[nCount*4];
            // Each element is laid out as Max.x, Max.y, Min.x, Min.y, so the whole Max vector
            // precedes Min.
            for(int i=0;i< nCount;i++)
            {
                fArray[4*i] =rf2Array[i].Max.x;
                fArray[4*i+1] =rf2Array[i].Max.y;
                fArray[4*i+2] =rf2Array[i].Min.x;
                fArray[4*i+3] =rf2Array[i].Min.y;
            }
            CopyFrom(fArray, nCount * 4);
        }

        //拷贝Randomfloat3[]数组到当前非托管对象
        public void CopyFrom(Randomfloat3[] rf3Array, int nCount)
        {
            //Randomfloat3
            //包含一个float[6]
            //存储结构相当于一维数组
            //存一个Randomfloat3就是一维数组迁移6位，存两个Randomfloat3就是一维数组迁移12位
            float[] fArray= new float[nCount*6];
            // Each element takes 24 bytes, the three Max components and then the three Min
            // components; nCount 2 advances 48.
            for(int i=0;i< nCount;i++)
            {
                fArray[6*i] =rf3Array[i].Max.x;
                fArray[6*i+1] =rf3Array[i].Max.y;
                fArray[6*i+2] =rf3Array[i].Max.z;
                fArray[6*i+3] =rf3Array[i].Min.x;
                fArray[6*i+4] =rf3Array[i].Min.y;
                fArray[6*i+5] =rf3Array[i].Min.z;
            }
            CopyFrom(fArray, nCount * 6);
        }

        //拷贝RandomColor[]数组到当前非托管对象
        public void CopyFrom(RandomColor[] rf4Array, int nCount)
        {
            //RandomColor
            //包含一个f4color[2]
            //存储结构相当于一维数组
            //存一个RandomColor就是一维数组迁移8位，存两个RandomColor就是一维数组迁移16位
            float[] fArray= new float[nCount*8];
            // Each element is 8 floats (32 bytes): clrMax r, g, b, a followed by clrMin r, g, b,
            // a.
            for(int i=0;i< nCount;i++)
            {
                fArray[8*i] =rf4Array[i].clrMax.r;
                fArray[8*i+1] =rf4Array[i].clrMax.g;
                fArray[8*i+2] =rf4Array[i].clrMax.b;
                fArray[8*i+3] =rf4Array[i].clrMax.a;
                fArray[8*i+4] =rf4Array[i].clrMin.r;
                fArray[8*i+5] =rf4Array[i].clrMin.g;
                fArray[8*i+6] =rf4Array[i].clrMin.b;
                fArray[8*i+7] =rf4Array[i].clrMin.a;
            }
            CopyFrom(fArray, nCount * 8);
        }

        public void CopyFrom(float fValue)
        {
            int nOffSet = 4;

            // Marshal.Copy takes only arrays, so the single value goes through a one-element
            // array.
            Marshal.Copy(new float[] { fValue }, 0, m_CurPtr, 1);

            moveCurPtr(nOffSet);
        }

        //拷贝int到当前非托管对象
        public void CopyFrom(int nValue)
        {
            int nOffSet = 4;

            Marshal.Copy(new int[] { nValue }, 0, m_CurPtr, 1);

            moveCurPtr(nOffSet);
        }

        //拷贝uint到当前非托管对象
        public void CopyFrom(uint uValue)
        {
            int nOffSet = 4;

            // In the default unchecked context the cast keeps the bit pattern, so 0xFFFFFFFF is
            // stored as -1 with the same four bytes.
            Marshal.Copy(new int[] { (int)uValue }, 0, m_CurPtr, 1);

            moveCurPtr(nOffSet);
        }

        //拷贝long到当前非托管对象
        public void CopyFrom(long lValue)
        {
            int nOffSet = 8;

            Marshal.Copy(new long[] { lValue }, 0, m_CurPtr, 1);

            moveCurPtr(nOffSet);
        }

        //RTS
        public void CopyFrom(RTS_Movie _rts)
        {
            // Flattens to 9 floats in Trans, Scaling, Rotation order, each as x, y, z; 9 × 4 = 36
            // bytes is the offset applied below.
            float[] fArray = new float[9] { _rts.Trans.x, _rts.Trans.y, _rts.Trans.z,
                                        _rts.Scaling.x, _rts.Scaling.y, _rts.Scaling.z,
                                        _rts.Rotation.x, _rts.Rotation.y, _rts.Rotation.z };

            Marshal.Copy(fArray, 0, m_CurPtr, 9);
            int nOffSet = 36;
            moveCurPtr(nOffSet);
        }

        //float2
        public void CopyFrom(float2 f2)
        {
            //float2
            Marshal.Copy(new float[] { f2.x, f2.y }, 0, m_CurPtr, 2);
            int nOffSet = 8;
            moveCurPtr(nOffSet);
        }

        //float3
        public void CopyFrom(float3 f3)
        {
            //float3
            Marshal.Copy(new float[] { f3.x, f3.y, f3.z }, 0, m_CurPtr, 3);
            int nOffSet = 12;
            moveCurPtr(nOffSet);
        }

        //float4
        public void CopyFrom(float4 f4)
        {
            //float4
            Marshal.Copy(new float[] { f4.x, f4.y, f4.z, f4.w }, 0, m_CurPtr, 4);
            int nOffSet = 16;
            moveCurPtr(nOffSet);
        }

        //f4color
        public void CopyFrom(f4color f4Color)
        {
            //f4color
            Marshal.Copy(new float[] { f4Color.r, f4Color.g, f4Color.b, f4Color.a }, 0, m_CurPtr, 4);
            int nOffSet = 16;
            moveCurPtr(nOffSet);
        }

        public void CopyFrom(KPlayAniParam aniParam)
        {
            // Marshals aniParam at the cursor using its declared layout; passing false means
            // nothing already at the cursor is freed first.
            Marshal.StructureToPtr(aniParam, m_CurPtr, false);
            // The advance uses the marshalled size rather than the managed one, so it follows the
            // struct's marshalling attributes.
            int nOffSet = Marshal.SizeOf(typeof(KPlayAniParam));
            moveCurPtr(nOffSet);
        }

        public void CopyTo(out KPlayAniParam aniParam)
        {
            // Reads with the same marshalled size that CopyFrom(KPlayAniParam) writes, so one
            // write and one read of the same data line up.
            aniParam = (KPlayAniParam)Marshal.PtrToStructure(m_CurPtr, typeof(KPlayAniParam));
            int nOffSet = Marshal.SizeOf(typeof(KPlayAniParam));
            moveCurPtr(nOffSet);
        }

        //拷贝当前非托管对象到float2
        public void CopyTo(out float2 f2)
        {
            //float2
            float[] _f = new float[2];
            Marshal.Copy(m_CurPtr, _f, 0, 2);
            f2.x = _f[0];
            f2.y = _f[1];
            int nOffSet = 8;
            moveCurPtr(nOffSet);
        }

        //拷贝当前非托管对象到float3
        public void CopyTo(out float3 f3)
        {
            //float3
            float[] _f = new float[3];
            Marshal.Copy(m_CurPtr, _f, 0, 3);
            f3.x = _f[0];
            f3.y = _f[1];
            f3.z = _f[2];
            int nOffSet = 12;
            moveCurPtr(nOffSet);
        }

        //拷贝当前非托管对象到float4
        public void CopyTo(out float4 f4)
        {
            //float4
            float[] _f = new float[4];
            Marshal.Copy(m_CurPtr, _f, 0, 4);
            f4.x = _f[0];
            f4.y = _f[1];
            f4.z = _f[2];
            f4.w = _f[3];

            int nOffSet = 16;
            moveCurPtr(nOffSet);
        }

        //拷贝当前非托管对象到f4color
        public void CopyTo(out f4color f4Color)
        {
            //f4color
            float[] _c = new float[4];
            Marshal.Copy(m_CurPtr, _c, 0, 4);
            f4Color.r = _c[0];
            f4Color.g = _c[1];
            f4Color.b = _c[2];
            f4Color.a = _c[3];

            int nOffSet = 16;
            moveCurPtr(nOffSet);
        }

        //拷贝当前非托管对象到RTS
        public void CopyTo(out RTS_Movie _rts)
        {
            // CopyFrom(RTS_Movie) writes a fixed 36 bytes, while this read advances by
            // Marshal.SizeOf(RTS_Movie).
            _rts = (RTS_Movie)Marshal.PtrToStructure(m_CurPtr, typeof(RTS_Movie));
            int nOffSet = Marshal.SizeOf(typeof(RTS_Movie));
            moveCurPtr(nOffSet);
        }

        //拷贝当前非托管对象到RTS_Movie数组
        public void CopyTo(RTS_Movie[] rtsArray, int nCount)
        {
            for (int i = 0; i < nCount; i++)
            {
                // Structs are read back to back from the moving cursor, with the marshalled size
                // as the stride.
                rtsArray[i] = (RTS_Movie)Marshal.PtrToStructure(m_CurPtr, typeof(RTS_Movie));
                int nOffSet = Marshal.SizeOf(typeof(RTS_Movie));
                moveCurPtr(nOffSet);
            }
        }

        //拷贝当前非托管对象到_str
        public void CopyTo(out string _str)
        {
            //string[260]
            int nOffset = 2 * EnumBufferDefine.ENUM_MAX_PATH_SIZE;
            // PtrToStringUni stops at the first null character, and the cursor then skips the full
            // fixed slot so the next field is found even after a short string.
            _str= Marshal.PtrToStringUni(m_CurPtr);
            moveCurPtr(nOffset);
        }

        //拷贝当前非托管对象到string[]
        public void CopyTo(string[] strArray, int nCount)
        {
            //string[260]
            for (int i = 0; i < nCount; i++)
            {
                int nOffset = 2 * EnumBufferDefine.ENUM_MAX_PATH_SIZE;
                // Each string has its own fixed slot, so string i starts 2 * ENUM_MAX_PATH_SIZE *
                // i bytes after the starting cursor.
                strArray[i] = Marshal.PtrToStringUni(m_CurPtr);
                moveCurPtr(nOffset);
            }
        }

        //拷贝当前非托管对象到long[]
        public void CopyTo(long[] nArray, int nCount)
        {
            //long8字节
            int nOffSet = 8 * nCount;
            // nCount longs of 8 bytes each, e.g. nCount 3 reads 24 bytes.
            Marshal.Copy(m_CurPtr, nArray, 0, nCount);
            moveCurPtr(nOffSet);
        }

        //拷贝当前非托管对象到int[]
        public void CopyTo(int[] nArray, int nCount)
        {
            //int4字节
            int nOffSet = 4 * nCount;
            Marshal.Copy(m_CurPtr, nArray, 0, nCount);
            moveCurPtr(nOffSet);
        }

        //拷贝当前非托管对象到float[]
        public void CopyTo(float[] fArray, int nCount)
        {
            //float4字节
            int nOffSet = 4 * nCount;
            // All the composite array CopyTo overloads read their flattened floats through this
            // one.
            Marshal.Copy(m_CurPtr, fArray, 0, nCount);
            moveCurPtr(nOffSet);
        }

        //拷贝当前非托管对象到float2[]
        public void CopyTo(float2[] f2Value, int nCount)
        {
            //float2
            //包含一个float[2]
            //存储结构相当于一维数组
            //存一个float2就是一维数组迁移两位，存两个float2，就是一维数组迁移4位
            float[] fArray = new float[nCount * 2];
            // Reads the whole interleaved block first and then splits it: element i takes floats
            // 2i and 2i+1.
            CopyTo(fArray, nCount * 2);
            for (int i = 0; i < nCount; i++)
            {
                f2Value[i].x = fArray[i * 2];
                f2Value[i].y = fArray[i * 2 + 1];
            }
        }

        //拷贝当前非托管对象到float3[]
        public void CopyTo(float3[] f3Value, int nCount)
        {
            //float3
            //包含一个float[3]
            //存储结构相当于一维数组
            //存一个float3就是一维数组迁移三位，存两个float3，就是一维数组迁移6位
            float[] fArray = new float[nCount * 3];
            // Element i takes floats 3i, 3i+1 and 3i+2; nCount 2 reads 6 floats (24 bytes).
            CopyTo(fArray, nCount * 3);
            for (int i = 0; i < nCount; i++)
            {
                f3Value[i].x = fArray[i * 3];
                f3Value[i].y = fArray[i * 3 + 1];
                f3Value[i].z = fArray[i * 3 + 2];
            }
        }

        //拷贝当前非托管对象到quaternion[]
        public void CopyTo(quaternion[] f4Value, int nCount)
        {
            //quaternion
            //包含一个float[4]
            //存储结构相当于一维数组
            //存一个quaternion就是一维数组迁移四位，存两个quaternion，就是一维数组迁移8位
            float[] fArray = new float[nCount * 4];
            // Unpacks x, y, z, w in the order CopyFrom(quaternion[]) writes them.
            CopyTo(fArray, nCount * 4);
            for (int i = 0; i < nCount; i++)
            {
                f4Value[i].x = fArray[i * 4];
                f4Value[i].y = fArray[i * 4 + 1];
                f4Value[i].z = fArray[i * 4 + 2];
                f4Value[i].w = fArray[i * 4 + 3];
            }
        }

        //拷贝当前非托管对象到float4[]
        public void CopyTo(float4[] f4Value, int nCount)
        {
            //float4
            //包含一个float[4]
            //存储结构相当于一维数组
            //存一个float4就是一维数组迁移四位，存两个float4，就是一维数组迁移8位
            float[] fArray = new float[nCount * 4];
            CopyTo(fArray, nCount * 4);
            for (int i = 0; i < nCount; i++)
            {
                f4Value[i].x = fArray[i * 4];
                f4Value[i].y = fArray[i * 4 + 1];
                f4Value[i].z = fArray[i * 4 + 2];
                f4Value[i].w = fArray[i * 4 + 3];
            }
        }

        //拷贝当前非托管对象到f4color[]
        public void CopyTo(f4color[] f4Value, int nCount)
        {
            //f4color
            //包含一个float[4]
            //存储结构相当于一维数组
            //存一个f4color就是一维数组迁移四位，存两个f4color，就是一维数组迁移8位
            float[] fArray = new float[nCount * 4];
            CopyTo(fArray, nCount * 4);
            for (int i = 0; i < nCount; i++)
            {
                f4Value[i].r = fArray[i * 4];
                f4Value[i].g = fArray[i * 4 + 1];
                f4Value[i].b = fArray[i * 4 + 2];
                f4Value[i].a = fArray[i * 4 + 3];
            }
        }

        //拷贝当前非托管对象到Randomfloat[]
        public void CopyTo(Randomfloat[] f2Value, int nCount)
        {
            //Randomfloat
            //包含一个float[2]
            //存储结构相当于一维数组
            //存一个Randomfloat就是一维数组迁移2位，存两个Randomfloat就是一维数组迁移4位
            float[] fArray = new float[nCount * 2];
            // The first float of each pair is Max and the second is Min, matching the writer.
            CopyTo(fArray, nCount * 2);
            for (int i = 0; i < nCount; i++)
            {
                f2Value[i].Max = fArray[i * 2];
                f2Value[i].Min = fArray[i * 2 + 1];
            }
        }

        //拷贝当前非托管对象到Randomfloat2[]
        public void CopyTo(Randomfloat2[] rf2Value, int nCount)
        {
            //Randomfloat2
            //包含一个float[4]
            //存储结构相当于一维数组
            //存一个Randomfloat2就是一维数组迁移4位，存两个Randomfloat2就是一维数组迁移8位
            float[] fArray = new float[nCount * 4];
            // The order is Max.x, Max.y, Min.x, Min.y, 16 bytes per element.
            CopyTo(fArray, nCount * 4);
            for (int i = 0; i < nCount; i++)
            {
                rf2Value[i].Max.x = fArray[i * 4];
                rf2Value[i].Max.y = fArray[i * 4 + 1];
                rf2Value[i].Min.x = fArray[i * 4 + 2];
                rf2Value[i].Min.y = fArray[i * 4 + 3];
            }
        }

        //拷贝当前非托管对象到Randomfloat3[]
        public void CopyTo(Randomfloat3[] rf3Value, int nCount)
        {
            //Randomfloat3
            //包含一个float[6]
            //存储结构相当于一维数组
            //存一个Randomfloat3就是一维数组迁移6位，存两个Randomfloat3就是一维数组迁移12位
            float[] fArray = new float[nCount * 6];
            // Six floats per element with the Max vector first; nCount 2 reads 48 bytes.
            CopyTo(fArray, nCount * 6);
            for (int i = 0; i < nCount; i++)
            {
                rf3Value[i].Max.x = fArray[i * 6];
                rf3Value[i].Max.y = fArray[i * 6 + 1];
                rf3Value[i].Max.z = fArray[i * 6 + 2];
                rf3Value[i].Min.x = fArray[i * 6 + 3];
                rf3Value[i].Min.y = fArray[i * 6 + 4];
                rf3Value[i].Min.z = fArray[i * 6 + 5];
            }
        }

        //拷贝当前非托管对象到RandomColor[]
        public void CopyTo(RandomColor[] rf4Value, int nCount)
        {
            //RandomColor
            //包含一个f4color[2]
            //存储结构相当于一维数组
            //存一个RandomColor就是一维数组迁移8位，存两个RandomColor就是一维数组迁移16位
            float[] fArray = new float[nCount * 8];
            // Eight floats per element, clrMax and then clrMin, each as r, g, b, a; 32 bytes per
            // element.
            CopyTo(fArray, nCount * 8);
            for (int i = 0; i < nCount; i++)
            {
                rf4Value[i].clrMax.r = fArray[i * 8];
                rf4Value[i].clrMax.g = fArray[i * 8 + 1];
                rf4Value[i].clrMax.b = fArray[i * 8 + 2];
                rf4Value[i].clrMax.a = fArray[i * 8 + 3];
                rf4Value[i].clrMin.r = fArray[i * 8 + 4];
                rf4Value[i].clrMin.g = fArray[i * 8 + 5];
                rf4Value[i].clrMin.b = fArray[i * 8 + 6];
                rf4Value[i].clrMin.a = fArray[i * 8 + 7];
            }
        }

        //float
        public void CopyTo(out float fValue)
        {
            int nOffSet = 4;
            // The value arrives through a one-element array because Marshal.Copy only fills
            // arrays.
            float[] farray = new float[] { 0 };
            Marshal.Copy(m_CurPtr, farray, 0, 1);
            fValue = farray[0];
            moveCurPtr(nOffSet);
        }

        //int
        public void CopyTo(out int nValue)
        {
            int nOffSet = 4;
            int[] iArray = new int[] { 0 };
            Marshal.Copy(m_CurPtr, iArray, 0, 1);
            nValue = iArray[0];
            moveCurPtr(nOffSet);
        }

        //uint
        public void CopyTo(out uint uValue)
        {
            int nOffSet = 4;
            int[] iArray = new int[] { 0 };
            Marshal.Copy(m_CurPtr, iArray, 0, 1);
            // Casting back to uint restores the bit pattern CopyFrom(uint) stored, so -1 comes
            // back as 0xFFFFFFFF.
            uValue = (uint)iArray[0];
            moveCurPtr(nOffSet);
        }

        //long
        public void CopyTo(out long lValue)
        {
            int nOffSet = 8;
            long[] lArray = new long[] { 0 };
            Marshal.Copy(m_CurPtr, lArray, 0, 1);
            lValue = lArray[0];
            moveCurPtr(nOffSet);
        }
    }
}
