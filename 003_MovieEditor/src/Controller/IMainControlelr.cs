/*
 * Declares the calls a controller offers for loading a map, and for loading KMS and KMSC files
 * either alone or into a given map.
 */
namespace MovieEditor.Controller
{
    interface IMainControlelr
    {
        //2025.12.16 避免主UI堆积引用与控制逻辑，直接使用VideoCameraController的接口，需要新增的接口放到这里
        void LoadMap(int nMapID, string strMapPath, bool bAutoAddDirector = false);
        void LoadKmsFile(string strFileName);
        void LoadKmsFileToMap(string strFileName, int nMapID, string strMapPath);
        void LoadKmscFile(string strFileName, int nMapID, string strMapPath);
    }
}
