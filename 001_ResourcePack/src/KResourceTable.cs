/*
 * Keeps every resource of one ResourceType in two indexes: a dictionary by unique ID, and a
 * dictionary from lowercased source path to the list of records sharing that path. Records enter
 * through AddResouce, either one at a time, from LoadFromFile (which clears the table first) or
 * from LoadFromXML (which appends). The two Remove overloads take them out and keep both indexes
 * in step. GetNextResourceID hands out new IDs from a counter that each loader raises to reflect
 * the IDs it reads, and SaveToFile and SaveToXML write the ID-indexed records back out.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Xml.Linq;

namespace ResourcePack
{
    public class KResourceTable
    {
        ResourceType m_ResourceType;
        Dictionary<int, KResourceInfo> m_ResourceDictionary;
        /// <summary>
        /// Several records may share one path. The key is always lowercased, and a list is left in
        /// place, empty, after its last record is removed.
        /// </summary>
        Dictionary<string, List<KResourceInfo>> m_ResourcePathDictionary;
        /// <summary>
        /// Holds the last ID handed out, or a floor derived from loaded IDs; -1 means the first
        /// GetNextResourceID call returns 0.
        /// </summary>
        int m_nCurrentResourceID;//唯一ID,自动计算的

        string m_strFileName;

        public ResourceType ResourceType
        {
            get
            {
                return m_ResourceType;
            }
            set
            {
                m_ResourceType = value;
            }
        }

        public string FileName
        {
            get
            {
                return m_strFileName;
            }
        }

        public KResourceTable(ResourceType _ResourceType)
        {
            m_ResourceType = _ResourceType;
            m_ResourceDictionary = new Dictionary<int, KResourceInfo>();
            m_ResourcePathDictionary = new Dictionary<string, List<KResourceInfo>>();
            m_nCurrentResourceID = -1;
        }

        public int GetResourceInfoCount()
        {
            return m_ResourceDictionary.Count;
        }

        public KResourceInfo GetResourceInfo(int nSourceID)
        {
            if (m_ResourceDictionary.ContainsKey(nSourceID))
            {
                return m_ResourceDictionary[nSourceID];
            }
            return null;
        }

        public KResourceInfo GetResourceInfo(string Strpath)
        {
            // Lowercasing the query matches the keys AddResouce stores. When several records share
            // the path the first one added is returned, and an emptied list yields null.
            string pathKey = Strpath.ToLower();
            if (m_ResourcePathDictionary.ContainsKey(pathKey))
            {
                List<KResourceInfo> infolist = m_ResourcePathDictionary[pathKey];
                if (infolist != null && infolist.Count > 0)
                {
                    return infolist[0];    
                } 
            }

            return null;
        }

        public void AddResouce(KResourceInfo Info)
        {
            // Dictionary.Add throws ArgumentException on a duplicate ID before the path index is
            // touched, so a rejected record leaves both indexes unchanged.
            m_ResourceDictionary.Add(Info.ResourceID, Info);
            string pathKey = Info.Path.ToLower();
            if(!m_ResourcePathDictionary.ContainsKey(pathKey))
            {
                m_ResourcePathDictionary.Add(pathKey, new List<KResourceInfo>());
            }
            m_ResourcePathDictionary[pathKey].Add(Info);
        }
        public void Remove(KResourceInfo Info)
        {
            if (Info == null)
            {
                return;
            }
            if (m_ResourceDictionary.ContainsKey(Info.ResourceID))
            {
                m_ResourceDictionary.Remove(Info.ResourceID);
            }
            string pathKey = Info.Path.ToLower();
            if (m_ResourcePathDictionary.ContainsKey(pathKey))
            {
                // The list removes this exact object by reference, so another record with the same
                // path can still be found.
                m_ResourcePathDictionary[pathKey].Remove(Info);
            }
        }
        public void Remove(int nResourceID )
        {
            // Unknown IDs are ignored. Otherwise the record is resolved so the object overload can
            // clean both indexes.
            if (!m_ResourceDictionary.ContainsKey(nResourceID))
            {
                return;
            }
            KResourceInfo Info = m_ResourceDictionary[nResourceID];
            Remove(Info);
        }

        public int GetNextResourceID()
        {
            // Pre-increments, so the value returned is one above the stored counter; a fresh table
            // returns 0, then 1, then 2.
            m_nCurrentResourceID = m_nCurrentResourceID + 1;
            return m_nCurrentResourceID;
        }

        public void SaveToFile(string strFilename)
        {
            DataTable dt = null;
            dt = new DataTable();
            // The output table has only the columns ID, Name, SourcePath and ShellPath; ColorID
            // and ResourceType are not written.
            DataColumn colID = new DataColumn();
            colID.DataType = System.Type.GetType("System.Int32");
            colID.ColumnName = "ID";
            dt.Columns.Add(colID);

            DataColumn colCaption = new DataColumn();
            colCaption.DataType = System.Type.GetType("System.String");
            colCaption.ColumnName = "Name";
            dt.Columns.Add(colCaption);

            DataColumn colAction = new DataColumn();
            colAction.DataType = System.Type.GetType("System.String");
            colAction.ColumnName = "SourcePath";
            dt.Columns.Add(colAction);

            DataColumn colDistribute = new DataColumn();
            colDistribute.DataType = System.Type.GetType("System.String");
            colDistribute.ColumnName = "ShellPath";
            dt.Columns.Add(colDistribute);
            // Rows follow the ID dictionary's enumeration order, which is not guaranteed to be
            // sorted by ID.
            foreach (int key in m_ResourceDictionary.Keys)
            {
                KResourceInfo info = m_ResourceDictionary[key];
                if (info != null)
                {
                    DataRow dtNewRow = dt.NewRow();
                    dtNewRow["ID"] = info.ResourceID;
                    dtNewRow["Name"] = info.Name;
                    dtNewRow["SourcePath"] = info.Path;
                    dtNewRow["ShellPath"] = info.ShellPath;
                    dt.Rows.Add(dtNewRow);
                }
            }
            FileHelper.SaveTabFile(strFilename, dt);
        }
        /// <summary>
        /// FileName is set even when the file cannot be opened. Any exception, including a
        /// duplicate ID from AddResouce, ends the load, keeps the rows already added and is passed
        /// on to the caller with this method's name in its message.
        /// </summary>
        public void LoadFromFile(string strFileName)
        {
            // Resetting the counter and both indexes first makes a reload replace the table rather
            // than add to it.
            m_nCurrentResourceID = -1;
            m_ResourceDictionary.Clear();
            m_ResourcePathDictionary.Clear();
            m_strFileName = strFileName;
            try
            {
                TabFile TabFile = new TabFile();
                if (TabFile.OpenTabFile(strFileName))
                {
                    for (int i = 0; i < TabFile.GetRowNum(); i++)
                    {
                        KResourceInfo info = new KResourceInfo();
                        int nResourceID = 0;
                        TabFile.GetInteger(i, "ID", 0, out nResourceID);
                        info.ResourceID = nResourceID;
                        string strPath = "";
                        TabFile.GetString(i, "Name", "NoName", out strPath);
                        // Name and SourcePath are lowercased as they are read; ShellPath keeps its
                        // case.
                        info.Name = strPath.ToLower();
                        TabFile.GetString(i, "SourcePath", "", out strPath);
                        info.Path = strPath.ToLower();
                        TabFile.GetString(i, "ShellPath", "", out strPath);
                        info.ShellPath = strPath;
                        int colorID = 0;
                        TabFile.GetInteger(i, "ColorID", 0, out colorID);
                        info.ColorID = colorID;
                        // Every loaded record takes the table's own type, whatever the file holds.
                        info.ResourceType = m_ResourceType;
                        AddResouce(info);
                        // Keeps the counter one above the highest ID seen. Example: rows with IDs
                        // 0, 1 and 2 leave it at 3, so the next GetNextResourceID returns 4.
                        if (m_nCurrentResourceID <= info.ResourceID)
                        {
                            m_nCurrentResourceID = info.ResourceID + 1; 
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                string tmp = "ResrouceHelper::LoadFromFile " + e.Message;
                throw new System.Exception(tmp, e);
            }
        }
        public void LoadFromXML(XElement xRoot)
        {
            // Appends to the current contents without clearing them and does not read the
            // ResourceType attribute that SaveToXML writes; ColorID stays -1 for these records.
            foreach (XElement node in xRoot.Elements("Resource"))
            {
                if (node == null)
                {
                    continue;
                }

                KResourceInfo info = new KResourceInfo();
                XAttribute attResourcID = node.Attribute("ResourceID");
                if (attResourcID == null)
                {
                    // A node missing any of the four attributes is skipped whole, so it neither
                    // adds a record nor moves the ID counter.
                    continue;
                }
                // A ResourceID that is present but not numeric makes int.Parse throw, and nothing
                // here catches it.
                info.ResourceID = int.Parse(attResourcID.Value);
                XAttribute attPath = node.Attribute("Path");
                if (attPath == null)
                {
                    continue;
                }
                info.Path = attPath.Value.ToLower();
                XAttribute attName = node.Attribute("Name");
                if (attName == null)
                {
                    continue;
                }
                info.Name = attName.Value.ToLower();
                XAttribute attShellpath = node.Attribute("ShellPath");
                if (attShellpath == null)
                {
                    continue;
                }
                info.ShellPath = attShellpath.Value;

                // Unlike LoadFromFile, this sets the counter to the highest ID itself, so loading
                // IDs 0 to 2 into a fresh table makes the next GetNextResourceID return 3.
                if (info.ResourceID >= m_nCurrentResourceID)
                {
                    m_nCurrentResourceID = info.ResourceID;
                }
                // A duplicate ID throws from AddResouce and stops the load, keeping the records
                // already added.
                AddResouce(info);
            }
        }
        public XElement SaveToXML()
        {
            XElement xResourceTable = null;
            // The table element carries the type, and each record becomes a Resource element with
            // the four attributes LoadFromXML requires.
            xResourceTable = new XElement("ResourceTable", new XAttribute("ResourceType", m_ResourceType));

            foreach (int nID in m_ResourceDictionary.Keys)
            {
                KResourceInfo info = m_ResourceDictionary[nID];
                if (info != null)
                {
                    XElement xResource = new XElement("Resource",
                                                        new XAttribute("ResourceID", info.ResourceID),
                                                        new XAttribute("Path", info.Path),
                                                        new XAttribute("Name", info.Name)
                                                        , new XAttribute("ShellPath", info.ShellPath)
                                                        );
                    xResourceTable.Add(xResource);
                }
            }
            return xResourceTable;
        }
    }
}
