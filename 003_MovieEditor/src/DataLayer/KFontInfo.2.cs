/*
 * Holds a font's numeric ID and name as plain read-write properties with no checks.
 */
namespace MovieEditor.DataLayer
{
    public class KFontInfo
    {
        #region Propertys
        private int m_nFontID;
        public int FontID
        {
            get { return m_nFontID; }
            set { m_nFontID = value; }
        }

        private string m_strFontName;
        public string FontName
        {
            get { return m_strFontName; }
            set { m_strFontName = value; }
        }

        #endregion
    }
}
