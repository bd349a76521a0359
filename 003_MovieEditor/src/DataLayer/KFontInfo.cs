/*
 * Pairs a font's numeric ID with its name through plain get/set properties, with no checks on
 * either value.
 */
namespace MovieEditor.DataLayer
{
    public class KFontInfo
    {
        private int m_nFontID;
        private string m_strFontName;

        public int FontID
        {
            get { return m_nFontID; }
            set { m_nFontID = value; }
        }
        public string FontName
        {
            get { return m_strFontName; }
            set { m_strFontName = value; }
        }

    }
}
