/*
 * Converts animation track data between a text form and a flat unmanaged buffer. KTRSValue and
 * Positon3D read comma-separated floats, KTrackKey joins a key point, two control points and four
 * settings with ';', and KTrack joins keys with '#'. In the buffer form, KTrack writes or reads a
 * 4-byte key count followed by one marshalled KeyValue per key, sized with Marshal.SizeOf. Each
 * parser catches its own failure, shows a message box and returns null instead of throwing. Equals
 * on KTRSValue, Positon3D, KTrackKey and KTrack compares the text that ToString produces.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace MovieEditor.DataLayer
{    
    public partial class KTRSValue
    {
        /// <summary>
        /// Holds the transform; Size reports the unmanaged byte size of its type.
        /// </summary>
        private RTS_Movie m_Value = new RTS_Movie();

  
        /// <summary>
        /// Expects nine comma-separated floats in this order: translation X,Y,Z, then scale X,Y,Z,
        /// then rotation X,Y,Z. For example, "1.5,0,2,1,1,1,0,90,0" sets TranX=1.5 and
        /// RotationY=90. Fields past the ninth are ignored. Fewer than nine, or a bad number,
        /// throws inside the try, so the caller gets null after a message box.
        /// </summary>
        public static KTRSValue Parse(String content)
        {
            try
            {
                KTRSValue KeyValue = new KTRSValue();
                string[] Valuelist = content.Split(new char[] { ',' });
                // The invariant culture reads the '.' decimals that ToString writes, whatever the
                // user's locale.
                KeyValue.TranX = float.Parse(Valuelist[0], CultureInfo.InvariantCulture);
                KeyValue.TranY = float.Parse(Valuelist[1], CultureInfo.InvariantCulture);
                KeyValue.TranZ = float.Parse(Valuelist[2], CultureInfo.InvariantCulture);
                KeyValue.ScaleX = float.Parse(Valuelist[3], CultureInfo.InvariantCulture);
                KeyValue.ScaleY = float.Parse(Valuelist[4], CultureInfo.InvariantCulture);
                KeyValue.ScaleZ = float.Parse(Valuelist[5], CultureInfo.InvariantCulture);
                KeyValue.RotationX = float.Parse(Valuelist[6], CultureInfo.InvariantCulture);
                KeyValue.RotationY = float.Parse(Valuelist[7], CultureInfo.InvariantCulture);
                KeyValue.RotationZ = float.Parse(Valuelist[8], CultureInfo.InvariantCulture);
                return KeyValue;
            }
            catch (Exception ex)
            {
                string content2 = "KTRSValue::Parse :" + ex.Message;
                System.Windows.Forms.MessageBox.Show(content2);

                return null;
            }        
        }


        /// <summary>
        /// Byte size of RTS_Movie as laid out by the marshaller, which can differ from its managed
        /// size.
        /// </summary>
        public static int Size()
        {            
            return Marshal.SizeOf(typeof(RTS_Movie));
        }
        public RTS_Movie TRS
        {
            get { return m_Value; }
            set { m_Value = value; }
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        /// <summary>
        /// Equality follows the text from ToString, so two values count as equal whenever they
        /// print the same.
        /// </summary>
        public override bool Equals(Object obj)
        {

            string thisString = ToString();
            string objString = obj.ToString();

            bool bEquals = thisString == objString;
            return bEquals;
        }

        /// <summary>
        /// The copy gets this TRS through the setter. If RTS_Movie is a struct, the assignment
        /// copies it; if it is a class, both objects share one instance.
        /// </summary>
        public Object Clone()
        {
            KTRSValue temp = new KTRSValue();
            temp.TRS = this.TRS;
            return temp;
        }
    }

         public partial class Positon3D
         {
             private float x;
             private float y;
             private float z;
             public float X
             {
                 get { return x; }
                 set { x = value; }
             }
        
             public float Y
             {
                 get { return y; }
                 set { y = value; }
             }
        
             public float Z
             {
                 get { return z; } 
                 set { z = value; }
             }

             /// <summary>
             /// Reads three comma-separated floats in the invariant culture. For example,
             /// "0.5,-2,3" gives X=0.5, Y=-2, Z=3. Any failure returns null after a message box.
             /// </summary>
             public static Positon3D Parse(String content)
             {
                 try
                 {
                     Positon3D Key = new Positon3D();
                     string[] Valuelist = content.Split(new char[] { ',' });
                     Key.X = float.Parse(Valuelist[0], CultureInfo.InvariantCulture);
                     Key.Y = float.Parse(Valuelist[1], CultureInfo.InvariantCulture);
                     Key.Z = float.Parse(Valuelist[2], CultureInfo.InvariantCulture);
                     return Key;
                 }
                 catch (Exception ex)
                 {
                     string content2 = "Positon3D::Parse :" + ex.Message;
                     System.Windows.Forms.MessageBox.Show(content2);

                     return null;
                 }
             }

             /// <summary>
             /// Writes three decimals with '.' so Parse reads the text back in any locale.
             /// Precision past three places is lost: X=1.23456 becomes "1.235".
             /// </summary>
             public override string ToString()
             {
                 string text = this.X.ToString("f3", CultureInfo.InvariantCulture) + "," + this.Y.ToString("f3", CultureInfo.InvariantCulture) + "," + this.Z.ToString("f3", CultureInfo.InvariantCulture);

                 return text;
             }

             public override int GetHashCode()
             {
                 return base.GetHashCode();
             }
             /// <summary>
             /// Because ToString uses three decimals, positions that differ only after the third
             /// decimal are equal. For example, 1.0001 and 1.0004 both print "1.000".
             /// </summary>
             public override bool Equals(Object obj)
             {

                 string thisString = ToString();
                 string objString = obj.ToString();

                 bool bEquals = thisString == objString;
                 return bEquals;
             }
         }


   public  partial class KTrackKey
    {
        /// <summary>
        /// The properties below read and write this struct's fields directly, so it is the one
        /// store for a key's data. The buffer methods copy it as raw bytes.
        /// </summary>
        private KeyValue m_Value = new KeyValue();

        public KeyValue Value
        {
            get { return m_Value; }
            set { m_Value = value; }
        }
        public int InterType
        {
            get { return m_Value.m_nInterType; }
            set { m_Value.m_nInterType = value; }
        }
        public int SegmentCount
        {
            get { return m_Value.m_nSegmentCount; }
            set { m_Value.m_nSegmentCount = value; }
        }
        public float Speed
        {
            get { return m_Value.m_fSpeed; }
            set { m_Value.m_fSpeed = value; }
        }
        public int SegmentFunctionType
        {
            get { return m_Value.m_SegmentFunctionType; }
            set { m_Value.m_SegmentFunctionType = value; }
        }


        /// <summary>
        /// The getter builds a fresh Positon3D on each call, so changing X on the result leaves the
        /// key unchanged. To store a change, assign a whole Positon3D.
        /// </summary>
        public Positon3D Control1
        {
            get
            {
                return new Positon3D
                 {
                     X = m_Value.m_Control1_X,
                     Y = m_Value.m_Control1_Y,
                     Z = m_Value.m_Control1_Z
                 };
            }

            set
            {
                Positon3D key2 = value;
                m_Value.m_Control1_X = key2.X;
                m_Value.m_Control1_Y = key2.Y;
                m_Value.m_Control1_Z = key2.Z; 
            }
        }


        
   
        /// <summary>
        /// Expects seven ';' fields in order: key point (nine comma values), Control1, Control2,
        /// interpolation type, speed, segment count and segment function type. ToString writes the
        /// same order, so its output parses back. A nested parser that fails shows its own message
        /// first.
        /// </summary>
        public static KTrackKey Parse(String content)
        {
            try
            {
                KTrackKey Value = new KTrackKey();
                string[] Valuelist = content.Split(new char[] { ';' });

                Value.KeyPoint = KTRSValue.Parse(Valuelist[0]);
              
                Value.Control1 = Positon3D.Parse(Valuelist[1]);
                Value.Control2 = Positon3D.Parse(Valuelist[2]);

                Value.InterType = int.Parse(Valuelist[3]);
                Value.Speed = float.Parse(Valuelist[4], CultureInfo.InvariantCulture);
                Value.SegmentCount = int.Parse(Valuelist[5]);

                // Enum.Parse accepts either a member name or a numeric string. The casts then
                // store the result as an int.
                Value.SegmentFunctionType = (int)(EnumSegmentFunctionType)Enum.Parse(typeof(EnumSegmentFunctionType),Valuelist[6]);

                return Value;
            }
            catch (Exception ex)
            {
                string content2 = "KTrackKey::Parse :" + ex.Message;
                System.Windows.Forms.MessageBox.Show(content2);

                return null;
            }        
        }

        /// <summary>
        /// Fields are separated by ';', values inside a field by ',', and KTrack separates keys
        /// with '#'. A field's text must not contain any of these characters, or parsing splits it
        /// wrongly.
        /// </summary>
        public override string ToString()
        {
            string text = this.KeyPoint.ToString() +";"+ 
                this.Control1.ToString() + ";" + this.Control2.ToString() + ";" +
                this.InterType.ToString() + ";" +
                this.Speed.ToString("f3", CultureInfo.InvariantCulture) + ";" +   
                this.SegmentCount.ToString()
                +";"+((EnumSegmentFunctionType)this.SegmentFunctionType).ToString()
                ;
            return text;
        }

        /// <summary>
        /// Each key takes exactly this many bytes in the buffer layout that KTrack uses.
        /// </summary>
        public static int Size()
        {
            return Marshal.SizeOf(typeof(KeyValue));
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        public override bool Equals(Object obj)
        {

            string thisString = ToString();
            string objString = obj.ToString();

            bool bEquals = thisString == objString;
            return bEquals;
        }
    }

    public partial class KTrack
    {
        private List<KTrackKey> m_listKey = new List<KTrackKey>();


        /// <summary>
        /// A 4-byte count header plus one KeyValue block per key. For example, 3 keys of 120 bytes
        /// give 4 + 360 = 364 bytes. WriteToBuffer needs a buffer of exactly this size.
        /// </summary>
        public int Size()
        {
            return 4 + KTrackKey.Size() * m_listKey.Count;
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override bool Equals(Object obj)
        {
            string thisString = ToString();
            string objString = obj.ToString();

            bool bEquals = thisString == objString;
            return bEquals;
        }


        public static KTrack Parse(String content)
        {
            try
            {
                KTrack track = new KTrack();
                // Empty segments are skipped, so "k1#k2#" yields two keys and "##" yields none.
                string[] Keylist = content.Split(new char[] { '#' });
                foreach (string str in Keylist)
                {
                    if (str != "")
                    {
                        // A key that fails to parse comes back as null after its own message box
                        // and is skipped like an empty segment.
                        KTrackKey key = KTrackKey.Parse(str);
                        if (key != null)
                            track.m_listKey.Add(key);
                    }
                }

                return track;
            }
            catch (Exception ex)
            {
                string content2 = "KTrack::Parse :" + ex.Message;
                System.Windows.Forms.MessageBox.Show(content2);

                return null;
            }
        }
        /// <summary>
        /// Layout is an int count at offset 0, then the keys back to back. Integer division drops
        /// any remainder: with 120-byte keys, nSize 364 and 366 both give nCount 3. The stored
        /// header must equal that count.
        /// </summary>
        public static KTrack ParseFromBuffer(IntPtr BufferPtr, int nSize)
        {
            try
            {
                KTrack track = new KTrack();
                IntPtr NewPtr = BufferPtr;
                int nKeySize = KTrackKey.Size();
                int nCount = (nSize - 4) / nKeySize;
                int[] nArray = new int[1];
                // Reads the header int in the machine's byte order, the same order WriteToBuffer
                // writes it.
                Marshal.Copy(NewPtr, nArray, 0, 1);
                NewPtr = IntPtr.Add(NewPtr, 4);

                // On a mismatch the method returns null before reading any key.
                if (nCount != nArray[0])
                {
                    string content2 = "ParseFromBuffer : (nCount != nArray[0]) 数组个数不正确！";
                    System.Windows.Forms.MessageBox.Show(content2);

                    return null;
                }
                for (int i = 0; i < nCount; i++)
                {
                    KTrackKey key = new KTrackKey();
                    // PtrToStructure copies the bytes into a new KeyValue, so the track keeps no
                    // pointer into the buffer. The caller still owns the buffer.
                    key.Value = (KeyValue)Marshal.PtrToStructure(NewPtr, typeof(KeyValue));
                    track.m_listKey.Add(key);
                    NewPtr = IntPtr.Add(NewPtr, nKeySize);
                }

                return track;
            }
            catch (Exception ex)
            {
                string content2 = "KTrack::ParseFromBuffer :" + ex.Message;
                System.Windows.Forms.MessageBox.Show(content2);

                return null;
            }
        }
        /// <summary>
        /// The caller allocates the buffer, and it must be exactly Size() bytes, for example 4 + 2
        /// × key size for two keys. On a size mismatch nothing is written; the method only shows a
        /// message.
        /// </summary>
        public static void WriteToBuffer(KTrack track, IntPtr BufferPtr, int nBufferSize)
        {
            try
            {
                int[] nKeyCount = new int[1];
                nKeyCount[0] = track.m_listKey.Count;
                IntPtr NewPtr = BufferPtr;

                int nKeySize = KTrackKey.Size();
                int nSize = nKeySize * nKeyCount[0] + 4;

                if (nSize != nBufferSize)
                {
                    string content2 = "WriteToBuffer : (nSize != nBufferSize) Buffer大小不匹配！";
                    System.Windows.Forms.MessageBox.Show(content2);
                    return;
                }
                Marshal.Copy(nKeyCount, 0, NewPtr, 1);
                NewPtr = IntPtr.Add(NewPtr, 4);


                foreach (var item in track.m_listKey)
                {                    
                    // With fDeleteOld set to false, the buffer's earlier contents are overwritten
                    // without freeing anything they pointed to.
                    Marshal.StructureToPtr((object)item.Value, NewPtr, false);
                    NewPtr = IntPtr.Add(NewPtr, nKeySize);
                }
            }
            catch (Exception ex)
            {
                string content2 = "KTrack::WriteToBuffer :" + ex.Message;
                System.Windows.Forms.MessageBox.Show(content2);
            }

      
        }
    }

     /// <summary>
     /// Holds two untyped values; callers must cast a and b back to the types they stored.
     /// </summary>
     public class KPair
     {
         private object m_a;
         private object m_b;
         public object a
         {
             get { return m_a; }
             set { m_a = value; }
         }
         public object b
         {
             get { return m_b; }
             set { m_b = value; }
         }
     }
}
