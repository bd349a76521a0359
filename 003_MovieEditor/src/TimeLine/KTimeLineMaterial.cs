/*
 * Builds one timeline group per material. Init reads the material's parameters, creates a sub-line
 * named after each parameter whose type is below 5, and names the group from the material's part
 * and subset ids. Sub-lines live in a dictionary keyed by name, and range changes are pushed down
 * to each one. The group serialises as the material text, then "||", then tab-separated sub-lines,
 * and Parse and Clone read that back. WriteToBuffer groups the sub-lines by parameter type 0 to 4
 * and writes each one with its material definition index, in the size GetBufferSize reports.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace MovieEditor.TimeLine
{
    public class KTimeLineMaterial : KTimeLineBase
    {
        private KMaterial m_Material = new KMaterial();
        public KMaterial Material
        {
            get { return m_Material; }
        }

        /// <summary>
        /// Keyed by sub-line name, which is also the material parameter name that WriteToBuffer and
        /// GetTimelineByValueType look up in the material.
        /// </summary>
        private Dictionary<string, KTimeLineBase> m_mapLines = new Dictionary<string, KTimeLineBase>();

        public KTimeLineMaterial()
        {
            
        }
       
        public void Init( KMaterial mtl )
        {
            // A null material still leaves a fresh KMaterial in place, but no sub-lines are
            // created and the name is left unchanged.
            m_Material = mtl ?? new KMaterial();
            if( mtl == null )
            {
                return;
            }

            foreach( KeyValuePair<string, MTL_PARAM> keystring in m_Material.Params )
            {
                // Parameter types 5 and above get no sub-line, which matches the five types
                // WriteToBuffer groups by.
                if( keystring.Value.ParamType >= 5 )
                {
                    continue;
                }

                KTimeLineBase timeline = KTimeLineBase.Create( (EM_TimeLineType)TimeLineParse.Instance.uintToEnum( keystring.Value.ParamType ) );
                timeline.Name = keystring.Key;
                // Expects an empty group: sub-lines are added without clearing, and Dictionary.Add
                // throws on a name already present.
                AddSubLine( timeline );
            }

            // A PartID of UInt32.MaxValue gives a name like "Subset3" for ID 3. Any other PartID
            // is cast to EnumPartType, giving "<part>_Subset3".
            if( mtl.PartID == System.UInt32.MaxValue )
            {
                this.Name = "Subset" + mtl.ID.ToString();
            }
            else
            {
                EnumPartType eType = ( EnumPartType )mtl.PartID;
                Name = eType.ToString() + "_Subset" + mtl.ID.ToString();
            }
        }

        public List<KTimeLineBase> SubLines
        {
            // Builds a new list on every get, so changes to the returned list do not reach the
            // dictionary; use AddSubLine and RemoveSubLine instead.
            get
            {
                List<KTimeLineBase> ret = new List<KTimeLineBase>();
                foreach ( KeyValuePair<string, KTimeLineBase> kvp in m_mapLines )
                {
                    ret.Add( kvp.Value );
                }
                return ret;
            }
        }

        public override List<KTimeLineBase> GetSubLines()
        {
            return SubLines;
        }

        public KTimeLineBase GetSubLine(string strName)
        {
            // Returns null for an unknown name instead of throwing.
            if( !m_mapLines.ContainsKey( strName ) )
            {
                return null;
            }

            return m_mapLines[strName];
        }

        public void AddSubLine( KTimeLineBase timeLine )
        {
            timeLine.Parent = this;
            m_mapLines.Add(timeLine.Name, timeLine);
        }

        public void RemoveSubLine( KTimeLineBase timeLine )
        {
            timeLine.Parent = null;
            // The entry stored under this line's name is dropped, even if it holds a different
            // object.
            m_mapLines.Remove( timeLine.Name );
        }

        public override string ToString()
        {
            string strSubTimeLines = string.Empty;
            string strMaterial = string.Empty;

            // Each sub-line is written as name,type,content, where type is the EM_TimeLineType
            // name so that Parse can read it back with Enum.Parse. Entries are tab-joined and the
            // material text goes first, as in "<material>||Gloss,<type>,<data>".
            StringBuilder sb = new StringBuilder( 128 * m_mapLines.Count );
            foreach( KeyValuePair<string, KTimeLineBase> kvp in m_mapLines )
            {
                KTimeLineBase line = kvp.Value;

                sb.Append( line.Name );
                sb.Append( "," );
                sb.Append( line.TimeLineType.ToString() );
                sb.Append( "," );

                sb.Append( line.ToString() );
                sb.Append( "\t" );
            }

            if( sb.Length > 0 && sb[sb.Length - 1] == '\t' )
            {
                sb.Remove( sb.Length - 1, 1 );
            }
            // ---------------------------
            strMaterial = m_Material.ToString();
            return string.Format( "{0}||{1}", strMaterial, sb.ToString() );
        }

        public static KTimeLineMaterial Parse(string content)
        {         
            try
            {
                KTimeLineMaterial ret = new KTimeLineMaterial();

                // Splits at the first "||", with the material text before it and the sub-lines
                // after it. Without "||", IndexOf gives -1, Substring throws and the catch returns
                // null.
                int eqMaterial = content.IndexOf( "||" );
                string strMaterial = content.Substring( 0, eqMaterial );
                string strTimeLines = content.Substring( eqMaterial + 2 );

                ret.m_Material = KMaterial.Parse( strMaterial );
                string[] strSubTimelines = strTimeLines.Split( new char[] { '\t' } );
                foreach ( string strTimeLine in strSubTimelines )
                {
                    if ( strTimeLine == string.Empty )
                    {
                        continue;
                    }

                    // Walks the same fields ToString writes. For "Gloss,<type>,<data>", eq and eq2
                    // are the first two commas, and everything after eq2 is the sub-line's own
                    // content, which may itself contain commas.
                    int eq = strTimeLine.IndexOf( ',' );
                    int eq2 = strTimeLine.IndexOf( ',', eq + 1 );
                    string strLineName = strTimeLine.Substring( 0, eq );
                    string strLineType = strTimeLine.Substring( eq + 1, eq2 - ( eq + 1 ) );
                    string strContent = strTimeLine.Substring( eq2 + 1, strTimeLine.Length - ( eq2 + 1 ) );
                    EM_TimeLineType tlType = ( EM_TimeLineType )Enum.Parse( typeof( EM_TimeLineType ), strLineType );

                    // The parser for the named type builds the sub-line; a null result is skipped
                    // rather than added.
                    KTimeLineBase subTimeline = TimeLineParse.Instance.DoParse( tlType, strContent );
                    if ( subTimeline != null )
                    {
                        subTimeline.Name = strLineName;
                        ret.AddSubLine( subTimeline );
                    }
                }

                return ret;
            }
            catch ( System.Exception e )
            {
                MessageBox.Show( "KTimeLineMaterial::Parse :" + e.ToString() );
                return null;
            }
        }


        public override object Clone()
        {
            // Copies by round-tripping through the text form; when Parse fails it returns null,
            // and that null is returned here too. Only the useful range is set on the copy
            // afterwards.
            KTimeLineMaterial timeline = KTimeLineMaterial.Parse(this.ToString());

            if ( timeline != null )
            {
                timeline.UsefulRangeMin = UsefulRangeMin;
                timeline.UsefulRangeMax = UsefulRangeMax;
            }

            return timeline;
        }

        public override int GetMaxFrame()
        {
            // Starts at -1, which is returned when there are no sub-lines.
            int nMaxFrame = -1;
            foreach ( KeyValuePair<string, KTimeLineBase> kvp in m_mapLines )
            {
                int nFrame = kvp.Value.GetMaxFrame();
                if ( nFrame >= nMaxFrame )
                {
                    nMaxFrame = nFrame;
                }
            }
            return nMaxFrame;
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
                // Negative values are ignored, so neither the group nor its sub-lines change.
                if (nLine >= 0)
                {
                    m_nUsefulRangeMin = nLine;

                    foreach (KeyValuePair<string, KTimeLineBase> kvp in m_mapLines)
                    {
                        kvp.Value.UsefulRangeMin = m_nUsefulRangeMin;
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
                m_nUsefulRangeMax = value;

                foreach (KeyValuePair<string, KTimeLineBase> kvp in m_mapLines)
                {
                    kvp.Value.UsefulRangeMax = m_nUsefulRangeMax;
                }
            }
        }

        /// <param name="uType">0:MTL_PARAM_UV,1:MTL_PARAM_VECTOR3,2:MTL_PARAM_VECTOR4,3:MTL_PARAM_BOOL,4:MTL_PARAM_FLOAT</param>
        private List<KTimeLineBase> GetTimelineByValueType(uint uType)
        {
            List<KTimeLineBase> ret = new List<KTimeLineBase>();
            foreach (KeyValuePair<string, KTimeLineBase> kvp in m_mapLines)
            {
                // Selects the sub-lines whose material parameter has the given type, in the order
                // the dictionary enumerates them.
                if (Material[kvp.Key].ParamType == uType)
                {
                    ret.Add(kvp.Value);
                }
            }

            return ret;
        }

        public override int GetBufferSize()
        {
            // Five leading Int32 counts, one per parameter type, then for each sub-line one Int32
            // definition index plus its own data. Three sub-lines of 40 bytes give 20 + 3 * (4 +
            // 40) = 152.
            int nRet = 5 * sizeof(Int32);

            List<KTimeLineBase> subTimelines = SubLines;
            foreach (KTimeLineBase timeLine in subTimelines)
            {
                nRet += sizeof(Int32);  // size map shift to actual index;
                nRet += timeLine.GetBufferSize();
            }

            return nRet;
        }

        public override int WriteToBuffer(IntPtr BufferPtr, int nBufferSize)
        {
            try
            {
                int writeSize = 0;

                IntPtr ptrTempBuffer = BufferPtr;
                int nTempBufferSize = nBufferSize;

                // write size
                int count = 5;
                // StartPos first holds the count for each type 0 to 4 and is copied out as the
                // header. It is then reused below as a one-element buffer for each definition
                // index.
                int[] StartPos = new int[count];
                Dictionary<uint, List<KTimeLineBase>> timelinemaps = new Dictionary<uint, List<KTimeLineBase>>();
                for ( uint uType = 0; uType < count; uType++ )
                {
                    List<KTimeLineBase> timeLines = GetTimelineByValueType(uType);
                    timelinemaps.Add(uType, timeLines);
                    StartPos[uType] = timeLines.Count;
                }
                System.Runtime.InteropServices.Marshal.Copy( StartPos, 0, ptrTempBuffer, count );
                int nInc = count * sizeof( int );
                ptrTempBuffer = Helper.MovePtr( ptrTempBuffer, nInc );
                nTempBufferSize -= nInc;
                writeSize += nInc;

                // Sub-lines are written grouped by type in ascending order, so the header counts
                // give the size of each type's block. A header of {1,0,0,0,2} is followed by one
                // type-0 entry, then two type-4 entries.
                for( uint nCount = 0; nCount < count; nCount++ )
                {
                    foreach( KTimeLineBase timeline in timelinemaps[nCount] )
                    {
                        // store subset\paramater index
                        StartPos[0] = ( int )m_Material[timeline.Name].IndexOfDef;
                        System.Runtime.InteropServices.Marshal.Copy( StartPos, 0, ptrTempBuffer, 1 );
                        nInc = sizeof( int );
                        ptrTempBuffer = Helper.MovePtr( ptrTempBuffer, nInc );
                        nTempBufferSize -= nInc;
                        writeSize += nInc;

                        // write timeline
                        nInc = timeline.WriteToBuffer( ptrTempBuffer, nTempBufferSize );
                        ptrTempBuffer = Helper.MovePtr( ptrTempBuffer, nInc );
                        nTempBufferSize -= nInc;
                        writeSize += nInc;
                    }
                }

                return writeSize;
            }
            catch( System.Exception e )
            {
                MessageBox.Show( "KTimeLineMaterial::WriteToBuffer :" + e.ToString() );
                // Any exception shows a message box and reports zero bytes written.
                return 0;
            }

        }

        public override List<int> GetAllKeyFrame()
        {
            // Union of key frames across sub-lines in first-seen order, without duplicates;
            // List.Contains makes this quadratic in the number of distinct frames.
            List<int> aRet = new List<int>();

            foreach ( KeyValuePair<string,KTimeLineBase> kvp in m_mapLines )
            {
                List<int> aSubLine = kvp.Value.GetAllKeyFrame();
                foreach ( int nFrame in aSubLine )
                {
                    if ( !aRet.Contains( nFrame ) )
                    {
                        aRet.Add( nFrame );
                    }
                }
            }

            return aRet;
        }
    }
}
