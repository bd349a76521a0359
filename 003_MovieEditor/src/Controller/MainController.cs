/*
 * Loads maps and plot files, wrapping each file load in a before and an after event. A BeforeLoad
 * handler can stop the load by setting Cancel. KMS loads use BeforeLoadKMS and AfterLoadKMS, while
 * KMSC loads use their own pair of events. History recording is switched off while LoadMap adds a
 * director and while PlotDataManager loads a KMS file.
 */
using System;
using System.Windows.Forms;
using MovieEditor.DataLayer;
using MovieEditor.History;
using System.Collections.Generic;

namespace MovieEditor.Controller
{
    public class LoadEventArgs : EventArgs
    {
        private string m_strFileName = string.Empty;
        /// <summary>
        /// -1 is the map ID used when a KMS file is loaded without a map.
        /// </summary>
        private int m_nMapID = -1;
        private string m_strMapPath = string.Empty;

        public LoadEventArgs(string strFileName, int nMapID, string strMapPath)
        {
            m_strFileName = strFileName;
            m_nMapID = nMapID;
            m_strMapPath = strMapPath;
        }

        public string FileName { get { return m_strFileName; } }
        public int MapID { get { return m_nMapID; } }
        public string MapPath { get { return m_strMapPath; } }
    }

    public class BeforeLoadEventArgs : LoadEventArgs
    {
        /// <summary>
        /// Set by BeforeLoad handlers; the load method reads it after the event returns.
        /// </summary>
        private bool m_bCancel;

        public BeforeLoadEventArgs(string strFileName, int nMapID, string strMapPath)
            : base(strFileName, nMapID, strMapPath)
        {
        }

        public bool Cancel { get { return m_bCancel; } set { m_bCancel = value; } }
    }

    public class AfterLoadEventArgs : LoadEventArgs
    {
        private bool m_bLoadSuccessful;
        public AfterLoadEventArgs(string strFileName, int nMapID, string strMapPath, bool bLoadSuccessful)
            : base(strFileName, nMapID, strMapPath)
        {
            m_bLoadSuccessful = bLoadSuccessful;
        }

        public bool LoadSuccessful { get { return m_bLoadSuccessful; } }
    }
    internal class MainController : IMainControlelr
    {
        #region Events
        public delegate void BeforeLoadHandler(BeforeLoadEventArgs e);
        public event BeforeLoadHandler BeforeLoadKMS;

        public delegate void AfterLoadHandler(AfterLoadEventArgs e);
        public event AfterLoadHandler AfterLoadKMS;

        public event BeforeLoadHandler BeforeLoadKMSC;

        public event AfterLoadHandler AfterLoadKMSC;
        #endregion // Events
  
        #region IMainController 成员

        public void LoadMap(int nMapID, string strMapPath,bool bAutoAddDirector = false)
        {
            // The map ID and path are stored in the plot data before any view is notified, so
            // views reading PlotData during the events see the new map.
            PlotDataManager.Instance.PlotData.MapId = nMapID;
            PlotDataManager.Instance.PlotData.MapPath = strMapPath;
            // BeforeLoadScene and AfterLoadScene are sent one after another; this method does no
            // scene loading between them.
            PlotDataManager.Instance.UpdateAllView(this, ViewEventId.BeforeLoadScene, nMapID, strMapPath);
            PlotDataManager.Instance.UpdateAllView(this, ViewEventId.AfterLoadScene, nMapID, strMapPath);
            KHistoryManager.Instance.Enable = false;
            if (bAutoAddDirector)
            {
                List<KValue> listValue = new List<KValue>();
                // The default director is named "Director01", or the Chinese form when the UI
                // culture is Chinese.
                listValue.Add(new KValue(EnumPropertyType.EPT_TEXT, EditorLayer.m_bIsCurrentUICultureChinese ? "导演01" : "Director01"));
                ObjectParam param = new ObjectParam(EnumObjectType.MOT_DIRECTOR, string.Empty, listValue);
                KElement element = PlotDataManager.Instance.AddNewElement(param,this);
                if (element != null)
                {
                    //default add aniGroup
                    PlotDataManager.Instance.AddElementAniGroup(element.ID);
                }
            }
            KHistoryManager.Instance.Enable = true;
        }

        public void LoadKmsFile(string strFileName)
        {
            BeforeLoadEventArgs befortLoadEvent = new BeforeLoadEventArgs(strFileName, -1, string.Empty);
            BeforeLoadKMS(befortLoadEvent);
            if (befortLoadEvent.Cancel)
                return;

            //History加载过程停用操作记录
            KHistoryManager.Instance.Enable = false;
            bool bRet = PlotDataManager.Instance.LoadKms( strFileName);
            KHistoryManager.Instance.Enable = true;

            // AfterLoadKMS is raised even when loading fails, so listeners must check
            // LoadSuccessful.
            AfterLoadKMS(new AfterLoadEventArgs(strFileName, -1, string.Empty,  bRet));
        }

        public void LoadKmsFileToMap(string strFileName, int nMapID, string strMapPath)
        {
            BeforeLoadEventArgs befortLoadEvent = new BeforeLoadEventArgs(strFileName, nMapID, strMapPath);
            // Loading onto a map raises the same KMS events as LoadKmsFile, but with a real map ID
            // and path.
            BeforeLoadKMS(befortLoadEvent);
            if (befortLoadEvent.Cancel)
                return;

            //History加载过程停用操作记录
            KHistoryManager.Instance.Enable = false;
            bool bRet = PlotDataManager.Instance.LoadKmsToMap(strFileName, nMapID, strMapPath);
            KHistoryManager.Instance.Enable = true;

            AfterLoadKMS(new AfterLoadEventArgs(strFileName, nMapID, strMapPath, bRet));
        }

        public void LoadKmscFile(string strFileName , int nMapID, string strMapPath)
        {
             BeforeLoadEventArgs befortLoadEvent = new BeforeLoadEventArgs(strFileName, nMapID, strMapPath);
            BeforeLoadKMSC(befortLoadEvent);
            if (befortLoadEvent.Cancel)
                return;

            // The map is loaded first, without a director, and then the KMSC file is passed to the
            // engine.
            LoadMap(nMapID, strMapPath);

            CommandHelper.LoadKmscFile(strFileName);
            // The string "1" converts to the byte value 1 under the invariant culture.
            CommandHelper.ChangeAllPlayerBody(Convert.ToByte("1", System.Globalization.CultureInfo.InvariantCulture));

            // LoadSuccessful is always true here, because no result is taken from the KMSC load.
            AfterLoadKMSC(new AfterLoadEventArgs(strFileName, nMapID, strMapPath, true));
        }

        #endregion
    }
}
