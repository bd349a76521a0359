/*
 * Plain data holder for one resource: a directory flag plus path and name strings.
 */
namespace ResourcePackMaker
{
    public class KResource
    {
        public bool bDir;
        public string strPath;
        public string strName;
    }
}
