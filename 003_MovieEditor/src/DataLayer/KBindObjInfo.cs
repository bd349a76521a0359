namespace MovieEditor.DataLayer
{
    /// <summary>
    /// Describes a mesh bound to a socket, with a local transform.
    /// </summary>
    public class KBindObjInfo
    {
        private string m_MeshName;
        private string m_MtlName;
        private string m_SocketName;
        private KTRSValue m_LocalTrans = new KTRSValue();

        public string MeshName
        {
            get { return m_MeshName; }
            set { m_MeshName = value; }
        }
        public string MtlName
        {
            get { return m_MtlName; }
            set { m_MtlName = value; }
        }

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

        /// <summary>
        /// Fixed native record size for this info, in bytes.
        /// </summary>
        public static int Size()
        {
            return 1596;
        }
    }
}
