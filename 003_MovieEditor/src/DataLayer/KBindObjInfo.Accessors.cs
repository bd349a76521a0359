/*
 * Gives plain get/set access to a bound object's mesh, material and socket names and its local
 * transform, and reports a fixed byte size for its serialized form.
 */
namespace MovieEditor.DataLayer
{
    public partial class KBindObjInfo
    {
        #region Propertys
        private string m_MeshName;
        public string MeshName
        {
            get { return m_MeshName; }
            set { m_MeshName = value; }
        }

        private string m_MtlName;
        public string MtlName
        {
            get { return m_MtlName; }
            set { m_MtlName = value; }
        }

        private string m_SocketName;
        public string SocketName
        {
            get { return m_SocketName; }
            set { m_SocketName = value; }
        }

        public KTRSValue LocalTrans
        {
            get { return m_LocalTrans; }
            set { m_LocalTrans = value; }
        }

        #endregion
        #region Interface

        /// <summary>
        /// Static and independent of the actual string lengths: every instance is sized as three
        /// MAX_PATH-wide two-byte strings plus 36 bytes.
        /// </summary>
        public static int Size()
        {
            // obj=260*2*3,KTRSValue=12*3
            return DataHelper.MAX_PATH * 2 * 3 + 12 * 3;
        }
        #endregion
    }
}
