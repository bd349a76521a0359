/*
 * Holds a group of sub-timelines, each keyed by an end-bone name and paired with a root-bone name;
 * the lines live in a list, and a dictionary maps each line's name to its root bone. Range changes
 * on the group are pushed down to every sub-line. The group round-trips through a tab-separated
 * text form (ToString and Parse), and Clone uses that form to build a deep copy. It also writes a
 * binary layout whose size GetBufferSize must report exactly, and Parse always rebuilds each
 * sub-line as a KTimeLineXYZ.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace MovieEditor.TimeLine
{
    class KTimeLineIKBone : KTimeLineBase
    {
        /// <summary>
        /// Keyed by sub-line name, and AddSubLine and RemoveSubLine keep it in step with
        /// m_SubLines. ToString and WriteToBuffer look up every sub-line here with the indexer, so
        /// a listed line with no entry makes them throw.
        /// </summary>
        private Dictionary<string /*end bone*/, string /*root bone*/> m_mapRootBone = new Dictionary<string, string>();
        private List<KTimeLineBase> m_SubLines = new List<KTimeLineBase>();

        public KTimeLineIKBone()
        {
            this.m_strName = "IKBone";
            this.m_eType = EM_TimeLineType.EM_IKBone;
        }

        public List<KTimeLineBase> SubLines
        {
            get { return m_SubLines; }
        }

        public override List<KTimeLineBase> GetSubLines()
        {
            return m_SubLines;
        }

        /// <summary>
        /// Linear search by exact, case-sensitive name; returns the first match, or null when none
        /// matches.
        /// </summary>
        public KTimeLineBase GetSubLine( string strBoneName )
        {
            foreach( KTimeLineBase timeline in m_SubLines )
            {
                if( timeline.Name == strBoneName )
                {
                    return timeline;
                }
            }
            return null;
        }

        public override int UsefulRangeMin
        {
            get
            {
                return m_nUsefulRangeMin;
            }

            set
            {
                int nLine = value;
                // Negative values are ignored, so neither this group nor its sub-lines change.
                if ( nLine >= 0 )
                {
                    m_nUsefulRangeMin = nLine;

                    foreach ( KTimeLineBase subLine in m_SubLines )
                    {
                        subLine.UsefulRangeMin = m_nUsefulRangeMin;
                    }
                }
            }
        }

        public override int UsefulRangeMax
        {
            get
            {
                return m_nUsefulRangeMax;
            }

            set
            {
                // There is no lower-bound check here, unlike UsefulRangeMin; the value is copied
                // as given to every sub-line.
                m_nUsefulRangeMax = value;

                foreach( KTimeLineBase subLine in m_SubLines )
                {
                    subLine.UsefulRangeMax = m_nUsefulRangeMax;
                }
            }
        }

        public void AddSubLine( KTimeLineBase timeLine, string strRootBone )
        {
            // The line's name becomes the map key, so names must be unique because Dictionary.Add
            // throws on a name already present.
            timeLine.Parent = this;
            m_SubLines.Add( timeLine );
            m_mapRootBone.Add( timeLine.Name, strRootBone );
        }

        public void RemoveSubLine( KTimeLineBase timeLine )
        {
            timeLine.Parent = null;
            // The map lookup and the list search below are both case-sensitive, so they drop the
            // same entry.
            m_mapRootBone.Remove( timeLine.Name );

            // Finds the index of the first sub-line with the same name. If none matches, loop ends
            // equal to Count and nothing is removed. Matching is by name, so a different object
            // with that name is also removed.
            int loop = 0;
            foreach ( KTimeLineBase tl in m_SubLines )
            {
                if ( tl.Name == timeLine.Name )
                {
                    break;
                }
                loop++;
            }
            if ( loop < m_SubLines.Count )
            {
                m_SubLines.RemoveAt( loop );
            }
        }

        public void SetRootBone( string strEndBone, string strRootBone )
        {
            // An unknown end bone only shows a message box naming the key. The map is left as it
            // was, so SetRootBone can change entries but never add them.
            if ( m_mapRootBone.ContainsKey( strEndBone ) )
            {
                m_mapRootBone[strEndBone] = strRootBone;
            }
            else
            {
                System.Windows.Forms.MessageBox.Show( "没找到关键字：" + strEndBone );
            }
        }

        public string GetRootBone( string strEndBone )
        {
            if ( m_mapRootBone.ContainsKey( strEndBone ) )
            {
                return m_mapRootBone[strEndBone];
            }
            else
            {
                System.Windows.Forms.MessageBox.Show( "没找到关键字：" + strEndBone );
                // After the message box, callers get an empty string when the end bone has no
                // entry.
                return string.Empty;
            }
        }

        public override string ToString()
        {
            // Each entry is name,root,content, and entries are joined by tabs; two lines give
            // "Hand,Arm,<data>\tFoot,Leg,<data>". The last tab is trimmed below.
            StringBuilder sb = new StringBuilder( 128 * m_SubLines.Count );
            foreach ( KTimeLineBase iktimeline in m_SubLines )
            {
                sb.Append( iktimeline.Name );
                sb.Append( "," );
                sb.Append( m_mapRootBone[iktimeline.Name] );
                sb.Append( "," );
                sb.Append(iktimeline.ToString());
                sb.Append("\t");
            }

            if( sb.Length > 0 && sb[sb.Length - 1] == '\t' )
            {
                sb.Remove( sb.Length - 1, 1 );
            }

            return sb.ToString();
        }

        public static KTimeLineIKBone Parse( string content )
        {
            try
            {
                KTimeLineIKBone ret = new KTimeLineIKBone();

                // Reverses ToString. For "Hand,Arm,data", eq = 4 gives the name "Hand", and eq2 =
                // 8 gives the root "Arm" via Substring(5, 3). The rest, from index 9, is parsed as
                // a KTimeLineXYZ. A missing comma makes Substring throw, which lands in the catch
                // and returns null.
                string[] strTimelines = content.Split( new char[] { '\t' } );
                foreach ( string strTimeLine in strTimelines )
                {
                    // Empty pieces from leading or doubled tabs are skipped.
                    if ( strTimeLine == string.Empty )
                    {
                        continue;
                    }

                    int eq = strTimeLine.IndexOf( ',' );
                    {
                        string linename = strTimeLine.Substring( 0, eq );
                        int eq2 = strTimeLine.IndexOf( ',', eq+1 );
                        string rootBoneName = strTimeLine.Substring( eq + 1, eq2 - (eq + 1) );

                        KTimeLineXYZ newline = KTimeLineXYZ.Parse( strTimeLine.Substring( eq2 + 1, strTimeLine.Length - (eq2 + 1) ) );
                        // The name is set before AddSubLine because AddSubLine keys the root-bone
                        // map by it.
                        newline.Name = linename;

                        ret.AddSubLine( newline, rootBoneName );
                    }
                }

                return ret;
            }
            catch ( System.Exception e )
            {
                System.Windows.Forms.MessageBox.Show( "KTimeLineIKBone::Parse :" + e.ToString() );
                return null;
            }
        }

        public override int GetBufferSize()
        {
            // A leading Int32 holds the sub-line count. Each sub-line adds its own size plus two
            // name slots (end bone, then root bone) of ENUM_MAX_PATH_SIZE chars at 2 bytes each.
            // With two 100-byte sub-lines and a slot size of N, this is 4 + 2 * (100 + 4N).
            int nRet = sizeof( Int32 );

            foreach( KTimeLineBase timeLine in m_SubLines )
            {
                nRet += timeLine.GetBufferSize();
                nRet += EnumBufferDefine.ENUM_MAX_PATH_SIZE * sizeof( char ) * 2;
            }
            return nRet;
        }

        public override int WriteToBuffer( IntPtr BufferPtr, int nBufferSize )
        {
            try
            {
                int writeSize = 0;

                IntPtr ptrTempBuffer = BufferPtr;
                int nTempBufferSize = nBufferSize;

                // write size
                Int32[] StartPos = new Int32[1];
                // Layout: the count, then for each sub-line the end-bone name slot, the root-bone
                // name slot and the sub-line's own data, matching GetBufferSize.
                StartPos[0] = m_SubLines.Count;
                System.Runtime.InteropServices.Marshal.Copy( StartPos, 0, ptrTempBuffer, 1 );
                int nInc = sizeof( Int32 );
                ptrTempBuffer = Helper.MovePtr( ptrTempBuffer, nInc );
                nTempBufferSize -= nInc;
                writeSize += nInc;

                foreach( KTimeLineBase timeLine in m_SubLines )
                {
                    string strChildName = timeLine.Name;
                    string strRootName = m_mapRootBone[strChildName];

                    // A null terminator is appended, then at most ENUM_MAX_PATH_SIZE chars are
                    // copied. The pointer still moves by the full slot width, so every slot has a
                    // fixed size whatever the name length.
                    char[] chrChildData = ( strChildName + "\0" ).ToCharArray();
                    nInc = EnumBufferDefine.ENUM_MAX_PATH_SIZE * sizeof( char );
                    System.Runtime.InteropServices.Marshal.Copy( chrChildData, 0, ptrTempBuffer,
                        chrChildData.Length > EnumBufferDefine.ENUM_MAX_PATH_SIZE ? EnumBufferDefine.ENUM_MAX_PATH_SIZE : chrChildData.Length );
                    ptrTempBuffer = Helper.MovePtr( ptrTempBuffer, nInc );
                    nTempBufferSize -= nInc;
                    writeSize += nInc;

                    char[] chrParentData = ( strRootName + "\0" ).ToCharArray();
                    System.Runtime.InteropServices.Marshal.Copy( chrParentData, 0, ptrTempBuffer,
                        chrParentData.Length > EnumBufferDefine.ENUM_MAX_PATH_SIZE ? EnumBufferDefine.ENUM_MAX_PATH_SIZE : chrParentData.Length );
                    ptrTempBuffer = Helper.MovePtr( ptrTempBuffer, nInc );
                    nTempBufferSize -= nInc;
                    writeSize += nInc;

                    // The child gets the remaining size and reports how many bytes it wrote; that
                    // count moves the pointer to the next entry.
                    int nWriteSize = timeLine.WriteToBuffer( ptrTempBuffer, nTempBufferSize );
                    ptrTempBuffer = Helper.MovePtr( ptrTempBuffer, nWriteSize );
                    nTempBufferSize -= nWriteSize;
                    writeSize += nWriteSize;
                }

                return writeSize;
            }
            catch( System.Exception e )
            {
                System.Windows.Forms.MessageBox.Show( "KTimeLineIKBone::WriteToBuffer :" + e.ToString() );
                return 0;
            }
        }

        // ---------------------------------------------------------
        public override object Clone()
        {
            // Deep copies the sub-lines by round-tripping through the text form, then copies the
            // base fields, which that text form does not carry.
            KTimeLineIKBone timeline = KTimeLineIKBone.Parse(this.ToString());

            timeline.m_nLineID = m_nLineID;
            timeline.m_strName = m_strName;
            timeline.m_eType = m_eType;
            timeline.m_Parent = m_Parent;
            timeline.m_Tag = m_Tag;
            timeline.UsefulRangeMin = UsefulRangeMin;
            timeline.UsefulRangeMax = UsefulRangeMax;

            return timeline;
        }

        // ---------------------------------------------------------
        public override int GetMaxFrame()
        {
            // Starts at -1, which is returned when there are no sub-lines; otherwise the result is
            // the largest frame any sub-line reports.
            int nMaxFrame = -1;
            foreach( KTimeLineBase timeLine in SubLines )
            {
                int nFrame = timeLine.GetMaxFrame();
                if( nFrame >= nMaxFrame )
                {
                    nMaxFrame = nFrame;
                }
            }
            return nMaxFrame;
        }
    }
}
