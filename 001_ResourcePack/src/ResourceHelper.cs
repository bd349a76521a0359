/*
 * Keeps one shared registry of resource tables, one per resource type, together with a tree of
 * resource packs rooted at m_RootResourcePack. Callers reach it through Instance, which first
 * calls ResetResourcePack so every table exists before anything is loaded. LoadFromFile rebuilds
 * the registry from FolderTree.xml and the per-type .rt files. It then grafts in the "自定义资源"
 * subtree from the DIY* files and the "表现资源" category subtrees, which are built from the .tab
 * lists. Grafted entries are copied into the shared tables under fresh IDs, and SaveDIYData and
 * SaveToFile write the registry back to disk.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using System.Xml.Linq;

namespace ResourcePack
{
    public class ResourceHelper
    {
        /// <summary>
        /// Built by the static initializer, so the protected constructor has run and every table
        /// exists before the first use of Instance.
        /// </summary>
        private static ResourceHelper s_ResourceHelper = new ResourceHelper();
        public static ResourceHelper Instance 
        {
            get { return s_ResourceHelper; }
        }

        /// <summary>
        /// One table per resource type, filled by ResetResourcePack. ERT_Error never gets a table,
        /// so any lookup with an unrecognised type finds no entry and returns null.
        /// </summary>
        public Dictionary<ResourceType,KResourceTable> m_ResouceTableDictionary = new Dictionary<ResourceType,KResourceTable>();


        //根资源包
        public KResourcePack m_RootResourcePack;

        //默认添加的代表资源
        private static Dictionary<string, List<string>>  s_dicTableFile = new Dictionary<string, List<string>>
        { 		
            {"武器", new List<string>
            { 		
                "\\RepresentModelInfo\\Weapon\\WeaponLeftHand.tab",
		        "\\RepresentModelInfo\\Weapon\\WeaponRightHand.tab" 
            }},		
            {"护甲", new List<string>
            {  		
		        "\\RepresentModelInfo\\Armor\\Hat_f1.tab"   ,
                "\\RepresentModelInfo\\Armor\\Hat_f2.tab"   ,
                "\\RepresentModelInfo\\Armor\\Hat_m1.tab"   ,
                "\\RepresentModelInfo\\Armor\\Hat_m2.tab"   ,
                "\\RepresentModelInfo\\Armor\\Chest_f1.tab"  ,
                "\\RepresentModelInfo\\Armor\\Chest_f2.tab"   ,
                "\\RepresentModelInfo\\Armor\\Chest_m1.tab"  ,
                "\\RepresentModelInfo\\Armor\\Chest_m2.tab"  ,
                "\\RepresentModelInfo\\Armor\\Bangle_f1.tab"  ,
                "\\RepresentModelInfo\\Armor\\Bangle_f2.tab"  ,
                "\\RepresentModelInfo\\Armor\\Bangle_m1.tab"  ,
                "\\RepresentModelInfo\\Armor\\Bangle_m2.tab"  ,
                "\\RepresentModelInfo\\Armor\\Waist_f1.tab"  , 
                "\\RepresentModelInfo\\Armor\\Waist_f2.tab"  , 
                "\\RepresentModelInfo\\Armor\\Waist_m1.tab"  , 
                "\\RepresentModelInfo\\Armor\\Waist_m2.tab"   ,
                "\\RepresentModelInfo\\Armor\\Pants_f1.tab"  ,
                "\\RepresentModelInfo\\Armor\\Pants_f2.tab"  ,
                "\\RepresentModelInfo\\Armor\\Pants_m1.tab"  ,
                "\\RepresentModelInfo\\Armor\\Pants_m2.tab"   
            }},		
            {"外装", new List<string>
            { 
		        "\\RepresentModelInfo\\Exterior\\Hat_f1.tab" ,
                "\\RepresentModelInfo\\Exterior\\Hat_f2.tab" ,
                "\\RepresentModelInfo\\Exterior\\Hat_m1.tab" ,
                "\\RepresentModelInfo\\Exterior\\Hat_m2.tab" ,
                "\\RepresentModelInfo\\Exterior\\Chest_f1.tab",
                "\\RepresentModelInfo\\Exterior\\Chest_f2.tab" ,
                "\\RepresentModelInfo\\Exterior\\Chest_m1.tab",
                "\\RepresentModelInfo\\Exterior\\Chest_m2.tab",
                "\\RepresentModelInfo\\Exterior\\Bangle_f1.tab" ,
                "\\RepresentModelInfo\\Exterior\\Bangle_f2.tab" ,
                "\\RepresentModelInfo\\Exterior\\Bangle_m1.tab" ,
                "\\RepresentModelInfo\\Exterior\\Bangle_m2.tab" ,
                "\\RepresentModelInfo\\Exterior\\Waist_f1.tab" , 
                "\\RepresentModelInfo\\Exterior\\Waist_f2.tab" , 
                "\\RepresentModelInfo\\Exterior\\Waist_m1.tab" , 
                "\\RepresentModelInfo\\Exterior\\Waist_m2.tab" ,
                "\\RepresentModelInfo\\Exterior\\Pants_f1.tab" ,
                "\\RepresentModelInfo\\Exterior\\Pants_f2.tab" ,
                "\\RepresentModelInfo\\Exterior\\Pants_m1.tab" ,
                "\\RepresentModelInfo\\Exterior\\Pants_m2.tab" 
            }},	
            {"挂件", new List<string>
            { 
		        "\\RepresentModelInfo\\Trinket\\Back_Extend.tab" ,
                "\\RepresentModelInfo\\Trinket\\Waist_Extend.tab" ,
                "\\RepresentModelInfo\\Trinket\\Face_Extend.tab"  
            }},		
            {"衣饰", new List<string>
            { 
		        "\\RepresentModelInfo\\Trinket\\LShoulder.tab" ,
                "\\RepresentModelInfo\\Trinket\\RShoulder.tab" ,
                "\\RepresentModelInfo\\Trinket\\Cloack.tab"   ,
                "\\RepresentModelInfo\\Trinket\\Bag.tab" 
            }}	
        }; 

        /// <summary>
        /// Maps a .tab file's base name to the folder name AddRepresentResourcePack shows for it; a
        /// base name not listed here is used unchanged.
        /// </summary>
        private static Dictionary<string, string> s_dicTableName = new Dictionary<string, string>
        {
            {"WeaponLeftHand","武器-左手"},
            {"WeaponRightHand","武器-右手" },
            {"Hat_f1","帽子-小女孩"  },
            {"Hat_f2","帽子-标准女"  },
            {"Hat_m1","帽子-小男孩"  },
            {"Hat_m2","帽子-标准男"  },
            {"Chest_f1","身体-小女孩"  },
            {"Chest_f2","身体-标准女"  },
            {"Chest_m1","身体-小男孩"  },
            {"Chest_m2","身体-标准男"  },
            {"Bangle_f1","手-小女孩"},
            {"Bangle_f2","手-标准女"},
            {"Bangle_m1","手-小男孩"},
            {"Bangle_m2","手-标准男"},
            {"Waist_f1", "腰带-小女孩"},
            {"Waist_f2", "腰带-标准女" },
            {"Waist_m1", "腰带-小男孩" },
            {"Waist_m2", "腰带-标准男" },
            {"Pants_f1","腿-小女孩" },
            {"Pants_f2","腿-标准女" },
            {"Pants_m1","腿-小男孩" },
            {"Pants_m2","腿-标准男" },
            {"Back_Extend","背挂" },
            {"Waist_Extend","腰挂" },
            {"Face_Extend","面挂" },
            {"LShoulder","左肩饰" },
            {"RShoulder","右肩饰" },
            {"Cloack","披风" },
            {"Bag","佩囊" }
        };
        /// <summary>
        /// Creates the tables at construction, so Instance never hands out an empty dictionary.
        /// </summary>
        protected ResourceHelper()
        {
            ResetResourcePack();
        }

        /// <summary>
        /// Discards every table and replaces each with a new empty one for each listed type. The
        /// root pack is also dropped, so GetResourcePackbyShellPath returns null until a pack is
        /// loaded or assigned.
        /// </summary>
        public void ResetResourcePack()
        {
            m_ResouceTableDictionary.Clear();
            KResourceTable ModelResourceTable = new KResourceTable(ResourceType.ERT_MDL);
            m_ResouceTableDictionary.Add(ResourceType.ERT_MDL, ModelResourceTable);
            KResourceTable MeshResourceTable = new KResourceTable(ResourceType.ERT_MESH);
            m_ResouceTableDictionary.Add(ResourceType.ERT_MESH, MeshResourceTable);
            KResourceTable MtlResourceTable = new KResourceTable(ResourceType.ERT_MTL);
            m_ResouceTableDictionary.Add(ResourceType.ERT_MTL, MtlResourceTable);
            KResourceTable AniTable = new KResourceTable(ResourceType.ERT_ANI);
            m_ResouceTableDictionary.Add(ResourceType.ERT_ANI, AniTable);
            KResourceTable TaniTable = new KResourceTable(ResourceType.ERT_TANI);
            m_ResouceTableDictionary.Add(ResourceType.ERT_TANI, TaniTable);
            KResourceTable SfxTable = new KResourceTable(ResourceType.ERT_SFX);
            m_ResouceTableDictionary.Add(ResourceType.ERT_SFX, SfxTable);
            KResourceTable FolderTable = new KResourceTable(ResourceType.ERT_Folder);
            m_ResouceTableDictionary.Add(ResourceType.ERT_Folder, FolderTable);
            KResourceTable ActorTable = new KResourceTable(ResourceType.ERT_Actor);
            m_ResouceTableDictionary.Add(ResourceType.ERT_Actor, ActorTable);
            KResourceTable StateTable = new KResourceTable(ResourceType.ERT_State);
            m_ResouceTableDictionary.Add(ResourceType.ERT_State, StateTable);
            KResourceTable PointLightTable = new KResourceTable(ResourceType.ERT_PointLight);
            m_ResouceTableDictionary.Add(ResourceType.ERT_PointLight , PointLightTable);
            KResourceTable PssTable = new KResourceTable(ResourceType.ERT_PSS);
            m_ResouceTableDictionary.Add(ResourceType.ERT_PSS, PssTable);
            KResourceTable TextureTable = new KResourceTable(ResourceType.ERT_TEXTURE);
            m_ResouceTableDictionary.Add(ResourceType.ERT_TEXTURE, TextureTable);
            KResourceTable TreeTable = new KResourceTable(ResourceType.ERT_TREE);
            m_ResouceTableDictionary.Add(ResourceType.ERT_TREE, TreeTable);
            KResourceTable DefTable = new KResourceTable(ResourceType.ERT_DEF);
            m_ResouceTableDictionary.Add(ResourceType.ERT_DEF, DefTable);

            KResourceTable InspackTable = new KResourceTable(ResourceType.ERT_Inspack);
            m_ResouceTableDictionary.Add(ResourceType.ERT_Inspack, InspackTable);

            KResourceTable JsonTable = new KResourceTable(ResourceType.ERT_JsonIns);
            m_ResouceTableDictionary.Add(ResourceType.ERT_JsonIns, JsonTable);

            KResourceTable SceneNodeTable = new KResourceTable(ResourceType.ERT_SceneNode);
            m_ResouceTableDictionary.Add(ResourceType.ERT_SceneNode, SceneNodeTable);

            KResourceTable TressFXTable = new KResourceTable(ResourceType.ERT_TressFX);
            m_ResouceTableDictionary.Add(ResourceType.ERT_TressFX, TressFXTable);

            KResourceTable AlembicTable = new KResourceTable(ResourceType.ERT_Alembic);
            m_ResouceTableDictionary.Add(ResourceType.ERT_Alembic, AlembicTable);


            // The root is left null here; LoadFromFile creates it right after calling this method,
            // or callers assign it through RootResourcePack.
            m_RootResourcePack = null;

        }

        /// <summary>
        /// Plain access to the root pack; setting it replaces the whole tree that shell-path
        /// lookups search.
        /// </summary>
        public KResourcePack RootResourcePack
        {
            get { return m_RootResourcePack; }
            set { m_RootResourcePack = value; }
        }
        /// <summary>
        /// Removes the tables themselves rather than emptying them. Afterwards GetReourceTable
        /// returns null for every type until ResetResourcePack or LoadFromFile runs again, and the
        /// root pack must be non-null when this is called.
        /// </summary>
        public void Clear()
        {
            m_ResouceTableDictionary.Clear();
            m_RootResourcePack.Clear();
        }

        /// <summary>
        /// Returns null instead of throwing when the type has no table, which covers ERT_Error and
        /// any type after Clear. Every lookup and add method below relies on that null.
        /// </summary>
        public KResourceTable GetReourceTable(ResourceType _SourceType)
        {
            if(!m_ResouceTableDictionary.ContainsKey(_SourceType))
            {
                return null;
            }

            return m_ResouceTableDictionary[_SourceType];
        }

        /// <summary>
        /// Returns false only when the info's type has no table; the table's own add result is not
        /// checked, so true means the call was made, not that the info was stored.
        /// </summary>
        public bool AddResource(KResourceInfo Info)
        {
            KResourceTable Table = GetReourceTable(Info.ResourceType);
            if(Table == null)
            {
                return false;
            }
            Table.AddResouce(Info);
            return true;
        }

        /// <summary>
        /// As with AddResource, false means only that no table exists for the type; the ID is
        /// handed to the table whether or not it is present.
        /// </summary>
        public bool RemoveResource(ResourceType SourceType, int nSourceID)
        {
            KResourceTable Table = GetReourceTable(SourceType);
            if(Table == null)
            {
                return false;
            }

            Table.Remove(nSourceID);
            return true;
        }

        /// <summary>
        /// Null comes back both when the type has no table and when the table returns null for the
        /// ID.
        /// </summary>
        public KResourceInfo GetResource(ResourceType _SourceType, int nSourceID)
        {
            KResourceTable Table = GetReourceTable(_SourceType);
            if(Table == null)
            {
                return null;
            }
            
            return Table.GetResourceInfo(nSourceID);
        }

        public KResourceInfo GetResource(string strPath)
        {
            // Forward slashes are turned into backslashes first, because table paths are matched
            // in backslash form. For example, "a/b/c.mesh" becomes "a\b\c.mesh" and is then looked
            // up in the ERT_MESH table.
            strPath = strPath.Replace('/', '\\');
            ResourceType _SourceType = GetResouceTypeByPath(strPath);
            KResourceTable Table = GetReourceTable(_SourceType);
            if(Table == null)
            {
                return null;
            }
            return Table.GetResourceInfo(strPath);

        }
        /// <summary>
        /// The type comes only from the text after the last dot. A path with no extension gives ""
        /// and so is treated as a folder.
        /// </summary>
        public ResourceType GetResouceTypeByPath(string strpath)
        {
            string strExt = Path.GetExtension(strpath);        
            return GetResourceType(strExt);
        }


        public ResourceType GetResourceType(string strExt)
        {
            // Matching ignores case: ".DDS" is lowercased to ".dds" and gives ERT_TEXTURE.
            strExt = strExt.ToLower();

            switch (strExt)
            {
                case ".mdl":
                    return ResourceType.ERT_MDL;
                case ".group":
                case ".mesh":
                    return ResourceType.ERT_MESH;
                case ".inspack":
                case ".jsoninspack":
                    return ResourceType.ERT_Inspack;
                case ".jsonins":
                    return ResourceType.ERT_JsonIns;
                case ".ani":
                    return ResourceType.ERT_ANI;
                case ".tani":
                    return ResourceType.ERT_TANI;
                case ".actor":
                case ".modelst":
                    return ResourceType.ERT_Actor;
                case ".sfx":
                    return ResourceType.ERT_SFX;
                case ".pss":
                    return ResourceType.ERT_PSS;
                case ".tga":
                case ".dds":
                case ".png":
                    return ResourceType.ERT_TEXTURE;
                case ".stree":
                case ".srt":
                    return ResourceType.ERT_TREE;
                case ".def":
                    return ResourceType.ERT_DEF;
                // An empty extension means a folder. An extensionless file on disk is therefore
                // classed as a folder as well.
                case "":
                    return ResourceType.ERT_Folder;
                case ".prefab":
                case ".jx3house":
                case ".scenenode":
                    return ResourceType.ERT_SceneNode;
                case ".tfxg":
                    return ResourceType.ERT_TressFX;
                case ".abc":
                    return ResourceType.ERT_Alembic;
                // ERT_Error has no table, so callers that go on to GetReourceTable skip these
                // files.
                default:
                    return ResourceType.ERT_Error;
            }
        }
        
        /// <summary>
        /// Gives the file name each table is stored under; it is joined as strRoot\&lt;suffix&gt;
        /// for the main tables and as strRoot\DIY&lt;suffix&gt; for the DIY tables.
        /// </summary>
        public string GetResourceTableFileSuffix(ResourceType _ResourceType)
        {
            // Any type not listed in the switch below, such as ERT_Error, yields "", so the file
            // path becomes just the folder plus a separator.
            string strResult = "";
            switch (_ResourceType)
            {
                case ResourceType.ERT_ANI:
                     strResult = "Ani.rt";
                    break;

                case ResourceType.ERT_TANI:
                    strResult = "Tani.rt";
                    break;
                case ResourceType.ERT_MDL:
                    strResult = "Mdl.rt";
                    break;
                case ResourceType.ERT_MESH:
                    strResult = "Mesh.rt";
                    break;
                case ResourceType.ERT_MTL:
                     strResult = "Mtl.rt";
                    break;
                case ResourceType.ERT_Inspack:
                    strResult = "Inspack.rt";
                    break;
                case ResourceType.ERT_JsonIns:
                    strResult = "JsonIns.rt";
                    break;
                 case ResourceType.ERT_Folder:
                    strResult = "Folader.rt";
                    break;
                 case ResourceType.ERT_SFX:
                    strResult = "Sfx.rt";
                    break;
                case ResourceType.ERT_Actor:
                    strResult = "Actor.rt";
                    break;
                case ResourceType.ERT_State:
                    strResult = "State.rt";
                    break;
                case ResourceType.ERT_PointLight:
                    strResult = "PointLight.rt";
                    break;
                case ResourceType.ERT_PSS:
                    strResult = "Pss.rt";
                    break;
                case ResourceType.ERT_TEXTURE:
                    strResult = "Texture.rt";
                    break;
                case ResourceType.ERT_TREE:
                    strResult = "Tree.rt";
                    break;
                case ResourceType.ERT_DEF:
                    strResult = "Define.rt";
                    break;
                case ResourceType.ERT_SceneNode:
                    strResult = "SceneNode.rt";
                    break;
                case ResourceType.ERT_TressFX:
                    strResult = "TressFX.rt";
                    break;
                case ResourceType.ERT_Alembic:
                    strResult = "Alembic.rt";
                    break;
            }
            return strResult;
            
        }
        /// <summary>
        /// The order matters: tables are reset, the pack tree is rebuilt, the main tables are
        /// loaded, and only then are DIY and represent data appended. Those appended entries take
        /// their IDs from GetNextResourceID on tables that must already hold the main entries.
        /// </summary>
        public void LoadFromFile(string strRoot)
        {           
            // XElement.Load throws when FolderTree.xml is missing or malformed, and nothing here
            // catches that, so the exception reaches the caller before any state is reset.
            XElement xRoot = XElement.Load(strRoot + "\\FolderTree.xml");
            if(xRoot == null)
            {
                return ;
            }
            XElement xRootPack = xRoot.Element("ResourcePack");

            // Reset happens after the XML has loaded, so a failed read leaves the earlier registry
            // untouched.
            ResetResourcePack();

            m_RootResourcePack = new KResourcePack();
            m_RootResourcePack.LoadFromXML(xRootPack);

            // Each table loads its own file, for example the ERT_MESH table loads strRoot\Mesh.rt.
            foreach (KResourceTable ResourceTable in m_ResouceTableDictionary.Values)
            {
                if (ResourceTable != null)
                {
                    string strResourceType = GetResourceTableFileSuffix(ResourceTable.ResourceType);
                    ResourceTable.LoadFromFile(strRoot + "\\" + strResourceType);
                }
            }

            // Both steps swallow their own exceptions, so a missing DIY or represent file never
            // stops the load; it only leaves that part of the tree out.
            LoadDIYData(strRoot);
            LoadRepresentData(strRoot);

        }

        /// <summary>
        /// Loads the DIY tables into a private dictionary, then walks DIYFolderTree.xml and
        /// attaches each pack found there under "Root\自定义资源". Each entry is copied into the shared
        /// tables with a new ID.
        /// </summary>
        private void LoadDIYData(string strRoot)
        {
            try
            {
                string strResourceType = "";

                // These tables are used only to look up the IDs written in DIYFolderTree.xml.
                // ERT_TREE and ERT_TressFX have no table here, so DIY packs of those types are
                // dropped by the ContainsKey check in the recursive overload.
                Dictionary<ResourceType, KResourceTable> SourceDU = new Dictionary<ResourceType, KResourceTable>();

                KResourceTable ModelResourceTable = new KResourceTable(ResourceType.ERT_MDL);
                strResourceType = GetResourceTableFileSuffix(ModelResourceTable.ResourceType);
                ModelResourceTable.LoadFromFile(strRoot + "\\DIY" + strResourceType);
                SourceDU.Add(ModelResourceTable.ResourceType, ModelResourceTable);


                KResourceTable MeshResourceTable = new KResourceTable(ResourceType.ERT_MESH);
                strResourceType = GetResourceTableFileSuffix(MeshResourceTable.ResourceType);
                MeshResourceTable.LoadFromFile(strRoot + "\\DIY" + strResourceType);
                SourceDU.Add(MeshResourceTable.ResourceType, MeshResourceTable);

                KResourceTable MtlResourceTable = new KResourceTable(ResourceType.ERT_MTL);
                strResourceType = GetResourceTableFileSuffix(MtlResourceTable.ResourceType);
                MtlResourceTable.LoadFromFile(strRoot + "\\DIY" + strResourceType);
                SourceDU.Add(MtlResourceTable.ResourceType, MtlResourceTable);


                KResourceTable AniTable = new KResourceTable(ResourceType.ERT_ANI);
                strResourceType = GetResourceTableFileSuffix(AniTable.ResourceType);
                AniTable.LoadFromFile(strRoot + "\\DIY" + strResourceType);
                SourceDU.Add(AniTable.ResourceType, AniTable);

                KResourceTable TaniTable = new KResourceTable(ResourceType.ERT_TANI);
                strResourceType = GetResourceTableFileSuffix(TaniTable.ResourceType);
                TaniTable.LoadFromFile(strRoot + "\\DIY" + strResourceType);
                SourceDU.Add(TaniTable.ResourceType, TaniTable);

                KResourceTable SfxTable = new KResourceTable(ResourceType.ERT_SFX);
                strResourceType = GetResourceTableFileSuffix(SfxTable.ResourceType);
                SfxTable.LoadFromFile(strRoot + "\\DIY" + strResourceType);
                SourceDU.Add(SfxTable.ResourceType, SfxTable);

                KResourceTable FolderTable = new KResourceTable(ResourceType.ERT_Folder);
                strResourceType = GetResourceTableFileSuffix(FolderTable.ResourceType);
                FolderTable.LoadFromFile(strRoot + "\\DIY" + strResourceType);
                SourceDU.Add(FolderTable.ResourceType, FolderTable);

                KResourceTable ActorTable = new KResourceTable(ResourceType.ERT_Actor);
                strResourceType = GetResourceTableFileSuffix(ActorTable.ResourceType);
                ActorTable.LoadFromFile(strRoot + "\\DIY" + strResourceType);
                SourceDU.Add(ResourceType.ERT_Actor, ActorTable);

                KResourceTable StateTable = new KResourceTable(ResourceType.ERT_State);
                strResourceType = GetResourceTableFileSuffix(StateTable.ResourceType);
                StateTable.LoadFromFile(strRoot + "\\DIY" + strResourceType);
                SourceDU.Add(ResourceType.ERT_State, StateTable);

                KResourceTable PointLightTable = new KResourceTable(ResourceType.ERT_PointLight);
                strResourceType = GetResourceTableFileSuffix(PointLightTable.ResourceType);
                PointLightTable.LoadFromFile(strRoot + "\\DIY" + strResourceType);
                SourceDU.Add(PointLightTable.ResourceType, PointLightTable);

                KResourceTable PssTable = new KResourceTable(ResourceType.ERT_PSS);
                strResourceType = GetResourceTableFileSuffix(PssTable.ResourceType);
                PssTable.LoadFromFile(strRoot + "\\DIY" + strResourceType);
                SourceDU.Add(PssTable.ResourceType, PssTable);

                KResourceTable TextureTable = new KResourceTable(ResourceType.ERT_TEXTURE);
                strResourceType = GetResourceTableFileSuffix(TextureTable.ResourceType);
                TextureTable.LoadFromFile(strRoot + "\\DIY" + strResourceType);
                SourceDU.Add(TextureTable.ResourceType, TextureTable);

                KResourceTable DefTable = new KResourceTable(ResourceType.ERT_DEF);
                strResourceType = GetResourceTableFileSuffix(DefTable.ResourceType);
                DefTable.LoadFromFile(strRoot + "\\DIY" + strResourceType);
                SourceDU.Add(DefTable.ResourceType, DefTable);

                KResourceTable InspackTable = new KResourceTable(ResourceType.ERT_Inspack);
                strResourceType = GetResourceTableFileSuffix(InspackTable.ResourceType);
                InspackTable.LoadFromFile(strRoot + "\\DIY" + strResourceType);
                SourceDU.Add(InspackTable.ResourceType, InspackTable);

                KResourceTable JsonTable = new KResourceTable(ResourceType.ERT_JsonIns);
                strResourceType = GetResourceTableFileSuffix(JsonTable.ResourceType);
                JsonTable.LoadFromFile(strRoot + "\\DIY" + strResourceType);
                SourceDU.Add(JsonTable.ResourceType, JsonTable);

                KResourceTable SceneNodeTable = new KResourceTable(ResourceType.ERT_SceneNode);
                strResourceType = GetResourceTableFileSuffix(SceneNodeTable.ResourceType);
                SceneNodeTable.LoadFromFile(strRoot + "\\DIY" + strResourceType);
                SourceDU.Add(SceneNodeTable.ResourceType, SceneNodeTable);

                KResourceTable AlembicTable = new KResourceTable(ResourceType.ERT_Alembic);
                strResourceType = GetResourceTableFileSuffix(AlembicTable.ResourceType);
                AlembicTable.LoadFromFile(strRoot + "\\DIY" + strResourceType);
                SourceDU.Add(AlembicTable.ResourceType, AlembicTable);

                // The root pack must already hold this shell path. If it is missing, FatherPack is
                // null and adding the first pack throws, which the catch below absorbs.
                KResourcePack FatherPack = m_RootResourcePack.GetResourcePackByShellPath(@"Root\自定义资源");

                // Each top-level ResourcePack element becomes a direct child of the DIY folder;
                // deeper elements are handled by recursion.
                XElement xRoot = XElement.Load(strRoot + "\\DIYFolderTree.xml");
                IEnumerable<XElement> packs = xRoot.Elements("ResourcePack");
                foreach (XElement node in packs)
                {
                    LoadDIYData(FatherPack, SourceDU, node);
                }
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Converts one XML pack element into a pack. It reads the info at the DIY-table ID the
        /// element names, copies that info into the shared table under a new ID, and rewrites the
        /// pack's ResourceID to match, so the pack now points into the shared tables.
        /// </summary>
        private void LoadDIYData(KResourcePack FatherPack, Dictionary<ResourceType, KResourceTable> Table, XElement xRoot)
        {
            // Load 这个节点对应的KResourcePack
            KResourcePack SubPack = new KResourcePack();
            // int.Parse and the attribute lookup throw on a missing or non-numeric value. The
            // exception reaches the catch in the caller and ends the whole DIY load, not just this
            // element.
            SubPack.ResourceID = int.Parse(xRoot.Attribute("ResourceID").Value);
            // The third argument makes the parse case-insensitive, so "erT_mdl" still maps to
            // ERT_MDL.
            SubPack.ResourceType = (ResourceType)Enum.Parse(typeof(ResourceType), xRoot.Attribute("ResourceType").Value, true);

            SubPack.PackName = xRoot.Attribute("PackName").Value;

            KResourceTable ResourceTable = null;
            // An unknown type, or an ID missing from the DIY table, returns before the pack is
            // added, so this element's whole subtree is skipped as well.
            if(!Table.ContainsKey(SubPack.ResourceType))
            {
                return;
            }
            ResourceTable = Table[SubPack.ResourceType];
            KResourceInfo SourceInfo = ResourceTable.GetResourceInfo(SubPack.ResourceID);
            if (SourceInfo == null)
            {
                return;
            }
            // From here on, ResourceTable refers to the shared table rather than the DIY one, so
            // the copied info joins the live registry.
            ResourceTable  = Instance.GetReourceTable(SubPack.ResourceType);

            KResourceInfo KInfo = new KResourceInfo();
            KInfo.Name = SourceInfo.Name;
            KInfo.Path = SourceInfo.Path;
            KInfo.ResourceID = -1;
            KInfo.ResourceType = SourceInfo.ResourceType;
            KInfo.ShellPath = SourceInfo.ShellPath;

            // The ID stored in the XML only applies to the DIY table; the shared table assigns a
            // new one. For example, DIY ID 3 may become 120 if that is the shared table's next
            // free ID.
            KInfo.ResourceID = ResourceTable.GetNextResourceID();
            ResourceTable.AddResouce(KInfo);
            SubPack.ResourceID =KInfo.ResourceID;

            // The pack is attached before its children are read, so children are added beneath an
            // already-linked parent.
            FatherPack.AddResourcePack(SubPack);
            // 递归子Package
            IEnumerable<XElement> subPacks = xRoot.Elements("ResourcePack");
            foreach (XElement subNode in subPacks)
            {
                LoadDIYData(SubPack, Table, subNode);
            }
        }

        /// <summary>
        /// Each category key of s_dicTableFile, plus a fixed "场景物件" category built from every file
        /// in the Doodad folder, becomes one folder under "Root\表现资源". The .tab tables are loaded
        /// with type ERT_Error because they are only read for their rows.
        /// </summary>
        public void LoadRepresentData(string strRoot)
        {
            try
            {
                // The category lists hold paths relative to strRoot that begin with a backslash,
                // so they are joined by plain concatenation.
                foreach (KeyValuePair<string, List<string>> Pair in ResourceHelper.s_dicTableFile)
                {
                    List<KResourceTable> lstTable = new List<KResourceTable>();
                    foreach (string Item in Pair.Value)
                    {
                        KResourceTable Table = new KResourceTable(ResourceType.ERT_Error);
                        // A single failing file throws out to the catch below and abandons every
                        // later category, including the Doodad folder.
                        Table.LoadFromFile(strRoot + @Item);
                        lstTable.Add(Table);
                    }

                    AddRepresentResourcePack(lstTable, Pair.Key);
                }

                //加载场景文件夹
                string strPath = strRoot + @"\RepresentModelInfo\Doodad\";
                {
                    List<KResourceTable> lstTable = new List<KResourceTable>();
                    // Every file in the folder is loaded, whatever its extension;
                    // Directory.GetFiles throws if the folder is missing, and the catch below
                    // swallows that.
                    string[] Files = Directory.GetFiles(strPath);
                    foreach (string Item in Files)
                    {
                        KResourceTable Table = new KResourceTable(ResourceType.ERT_Error);
                        Table.LoadFromFile(Item);
                        lstTable.Add(Table);
                    }

                    AddRepresentResourcePack(lstTable, "场景物件");
                }

            }
            catch (Exception)
            {
            }
        }

        //将ResourceTable加入Root\表现资源\中
        //lstTable ：等加入的Table
        //packName : 在Root\表现资源\下面创建一个strPackName资源包     
        private void AddRepresentResourcePack(List<KResourceTable> lstTable, string strPackName)
        {
            // Builds a folder named strPackName holding one sub-folder per table, each listing
            // that table's .mesh and .mdl rows, and hangs it under "Root\表现资源". Froot must exist
            // there, or the final add throws.
            KResourcePack Froot = m_RootResourcePack.GetResourcePackByShellPath(@"Root\表现资源");
            KResourceTable ModelTable = Instance.GetReourceTable(ResourceType.ERT_MDL);
            KResourceTable MeshTable = Instance.GetReourceTable (ResourceType.ERT_MESH);

            // Category and table folders get ResourceID -1 and no table entry; only the model and
            // mesh leaves are registered in the shared tables.
            KResourcePack FatherPack = new KResourcePack();
            FatherPack.ResourceID = -1;
            FatherPack.ResourceType = ResourceType.ERT_Folder ;
            FatherPack.PackName = strPackName;

            foreach (KResourceTable Item in lstTable)
            {
                KResourcePack SubPack = new KResourcePack();
                // The sub-folder name comes from the table's file name, for example "Hat_f1.tab"
                // gives "Hat_f1", which s_dicTableName turns into "帽子-小女孩".
                string strName = Path.GetFileNameWithoutExtension(Item.FileName);
                if (ResourceHelper.s_dicTableName.ContainsKey(strName))
                {
                    strName = ResourceHelper.s_dicTableName[strName];
                }
                SubPack.PackName = strName;
                SubPack.ResourceType = ResourceType.ERT_Folder ;
                SubPack.ResourceID = -1;
                // Rows are read by index from 0 to the table's count minus one.
                for (int i = 0; i < Item.GetResourceInfoCount(); ++i)
                {
                    KResourceInfo Info = Item.GetResourceInfo(i);
                    ResourceType ResourceType = ResourceType.ERT_Error;
                    // The type is picked by substring, and ".mesh" is tested first. Rows whose
                    // path contains neither substring stay ERT_Error and are left out entirely.
                    if (Info.Path.Contains(".mesh"))
                    {
                        ResourceType = ResourceType.ERT_MESH;
                    }
                    else if (Info.Path.Contains(".mdl"))
                    {
                        ResourceType = ResourceType.ERT_MDL;
                    }

                    if (ResourceType != ResourceType.ERT_Error)
                    {
                        KResourceInfo KInfo = new KResourceInfo();

                        KInfo.Name = Info.Name;
                        KInfo.Path = Info.Path;
                        KInfo.ResourceID = -1;
                        KInfo.ResourceType = ResourceType;
                        KInfo.ShellPath = Info.ShellPath;
                        KInfo.ColorID = Info.ColorID;
                        // Each kept row is copied, ColorID included, into the shared model or mesh
                        // table under that table's next free ID, so represent entries never share
                        // IDs with loaded ones.
                        if (ResourceType == ResourceType.ERT_MDL)
                        {
                            KInfo.ResourceID = ModelTable.GetNextResourceID();
                            ModelTable.AddResouce(KInfo);
                        }
                        else if (ResourceType == ResourceType.ERT_MESH)
                        {
                            KInfo.ResourceID = MeshTable.GetNextResourceID();
                            MeshTable.AddResouce(KInfo);
                        }

                        // The leaf pack stores the new shared ID, so later lookups by type and ID
                        // resolve to the copied info.
                        KResourcePack ResourcePack = new KResourcePack();
                        ResourcePack.ResourceID = KInfo.ResourceID;
                        ResourcePack.ResourceType = ResourceType;
                        ResourcePack.PackName = Info.Name;
                        SubPack.AddResourcePack(ResourcePack);
                    }

                }

                FatherPack.AddResourcePack(SubPack);
            }

            // The category folder is attached only after all its sub-folders are filled, so
            // nothing partial is attached before this line.
            Froot.AddResourcePack(FatherPack);
        }

        /// <summary>
        /// Mirrors LoadDIYData. It copies every pack under "Root\自定义资源" into fresh DIY tables with
        /// renumbered IDs, writes the tree to DIYFolderTree.xml, and writes each DIY table to
        /// strRoot\DIY&lt;suffix&gt;. Errors are shown in a message box rather than thrown.
        /// </summary>
        public void SaveDIYData(string strRoot)
        {
           try
           {
                // These tables start empty, so saved IDs are numbered by the tables' own
                // GetNextResourceID, not taken from the shared tables.
                Dictionary<ResourceType, KResourceTable> SourceDU = new Dictionary<ResourceType, KResourceTable>();

               KResourceTable ModelResourceTable = new KResourceTable(ResourceType.ERT_MDL);
               SourceDU.Add(ModelResourceTable.ResourceType, ModelResourceTable);


               KResourceTable MeshResourceTable = new KResourceTable(ResourceType.ERT_MESH);
               SourceDU.Add(MeshResourceTable.ResourceType, MeshResourceTable);

               KResourceTable MtlResourceTable = new KResourceTable(ResourceType.ERT_MTL);
               SourceDU.Add(MtlResourceTable.ResourceType, MtlResourceTable);


               KResourceTable AniTable = new KResourceTable(ResourceType.ERT_ANI);
               SourceDU.Add(AniTable.ResourceType, AniTable);

               KResourceTable TaniTable = new KResourceTable(ResourceType.ERT_TANI);
               SourceDU.Add(TaniTable.ResourceType, TaniTable);


               KResourceTable SfxTable = new KResourceTable(ResourceType.ERT_SFX);
               SourceDU.Add(SfxTable.ResourceType, SfxTable);

               KResourceTable FolderTable = new KResourceTable(ResourceType.ERT_Folder);
               SourceDU.Add( FolderTable.ResourceType , FolderTable);

               KResourceTable ActorTable = new KResourceTable(ResourceType.ERT_Actor);
               SourceDU.Add(ActorTable.ResourceType, ActorTable);

               KResourceTable StateTable = new KResourceTable(ResourceType.ERT_State);
               SourceDU.Add(StateTable.ResourceType, StateTable);

               KResourceTable PointLightTable = new KResourceTable(ResourceType.ERT_PointLight);
               SourceDU.Add(PointLightTable.ResourceType, PointLightTable);


               KResourceTable PssTable = new KResourceTable(ResourceType.ERT_PSS);
               SourceDU.Add(PssTable.ResourceType, PssTable);

               KResourceTable TextureTable = new KResourceTable(ResourceType.ERT_TEXTURE);
               SourceDU.Add(TextureTable.ResourceType, TextureTable);

               KResourceTable DefTable = new KResourceTable(ResourceType.ERT_DEF);
               SourceDU.Add(DefTable.ResourceType, DefTable);

               KResourceTable InspackTable = new KResourceTable(ResourceType.ERT_Inspack);
               SourceDU.Add(InspackTable.ResourceType, InspackTable);

               KResourceTable JsonTable = new KResourceTable(ResourceType.ERT_JsonIns);
               SourceDU.Add(JsonTable.ResourceType, JsonTable);

               KResourceTable SceneNodeTable = new KResourceTable(ResourceType.ERT_SceneNode);
               SourceDU.Add(SceneNodeTable.ResourceType, SceneNodeTable);

               KResourceTable AlembicTable = new KResourceTable(ResourceType.ERT_Alembic);
               SourceDU.Add(AlembicTable.ResourceType, AlembicTable);

               XElement xRoot = new XElement("ROOT");

               // Returns before writing anything if the DIY folder is absent, so existing DIY
               // files stay as they were.
               KResourcePack FatherPack = m_RootResourcePack.GetResourcePackByShellPath(@"Root\自定义资源");
               if (FatherPack == null)
               {
                   return;
               }
               // Only the children are written, not the DIY folder itself. LoadDIYData re-attaches
               // each top-level element directly under the same folder.
               foreach (KResourcePack it in FatherPack.Nodes.Values)
               {
                   SaveDIYData(it, SourceDU, xRoot);
               }

               XDocument xDoc = new XDocument(xRoot);
               // The tree file is written before the tables, so an error while saving a table can
               // leave a new tree beside older table files.
               xDoc.Save(strRoot + "\\DIYFolderTree.xml");

               // A table with no packs is still written, so its file is replaced by an empty
               // table.
               foreach (KResourceTable Source in SourceDU.Values)
               {
                   if (Source != null)
                   {
                       string strResourceType = GetResourceTableFileSuffix(Source.ResourceType);
                       Source.SaveToFile(strRoot + "\\DIY" + strResourceType);
                   }
               }
           }
           catch (UnauthorizedAccessException uaExc)
           {
               // On an access error the target file's attributes are read, but only the exception
               // message is shown.
               FileInfo info = new FileInfo(strRoot + "\\DIYFolderTree.xml");
               FileAttributes attries = info.Attributes;
               string strLog = "ResourceHelper:SaveDIYData : " + uaExc.Message + "\nThis file attribues is : " + attries.ToString();
               MessageBox.Show(uaExc.Message);
           }
            catch(Exception exc)
            {
                string strLog = "ResourceHelper:SaveDIYData :" + exc.Message;
                MessageBox.Show(exc.Message);
            }
        }

        /// <summary>
        /// Writes one pack and its subtree. The pack's info is read from the shared tables, stored
        /// in the DIY table under a new ID, and that ID is written in the XML element so
        /// LoadDIYData can find it again.
        /// </summary>
        private void SaveDIYData(KResourcePack FatherPack, Dictionary<ResourceType, KResourceTable> Table, XElement xRoot)
        {
            // Every pack reached here needs a matching entry in the shared tables; a null result
            // throws at SourceInfo.Name, which ends up in the caller's general catch.
            KResourceInfo SourceInfo = Instance.GetResource(FatherPack.ResourceType, FatherPack.ResourceID);
            KResourceTable ResourceTable = null;
            // Types with no DIY table, such as ERT_TREE, return here, and their whole subtree is
            // left out of the saved file.
            if (!Table.ContainsKey(FatherPack.ResourceType))
            {
                return;
            }
            ResourceTable = Table[FatherPack.ResourceType];

            KResourceInfo KInfo = new KResourceInfo();
            KInfo.Name = SourceInfo.Name;
            KInfo.Path = SourceInfo.Path;
            KInfo.ResourceID = -1;
            KInfo.ResourceType = SourceInfo.ResourceType;
            KInfo.ShellPath = SourceInfo.ShellPath;

            // For example, the first mesh saved gets the DIY mesh table's first ID, whatever its
            // ID was in the shared table.
            KInfo.ResourceID = ResourceTable.GetNextResourceID();
            ResourceTable.AddResouce(KInfo);


            // ResourceType is written as the enum name, which the case-insensitive Enum.Parse in
            // LoadDIYData reads back.
            XElement sNode = new XElement("ResourcePack",
                    new XAttribute("ResourceType", FatherPack.ResourceType),
                    new XAttribute("ResourceID", KInfo.ResourceID),
                    new XAttribute("PackName", FatherPack.PackName)
                );
            xRoot.Add(sNode);

            // Children become nested elements, matching the recursive read in LoadDIYData.
            foreach (KResourcePack it in FatherPack.Nodes.Values)
            {
                SaveDIYData(it, Table, sNode);
            }
        }

        /// <summary>
        /// Writes the whole tree to FolderTree.xml and every shared table to
        /// strRoot\&lt;suffix&gt;. The root pack must be non-null.
        /// </summary>
        public void SaveToFile(string strRoot)
        {
            XElement xRoot = new XElement("ROOT");

            // Wrapped in a ROOT element, because LoadFromFile reads the ResourcePack child of the
            // document root.
            XElement xRootNode = m_RootResourcePack.SaveToXML();
            xRoot.Add(xRootNode);

            XDocument xDoc = new XDocument(xRoot);
            xDoc.Save(strRoot + "\\FolderTree.xml");//保存Root节点下的目录树文件

            // Entries added by the DIY and represent loaders sit in these same tables, so they are
            // written here too.
            foreach (KResourceTable ResourceTable in m_ResouceTableDictionary.Values)
            {
                if (ResourceTable != null)
                {
                    string strResourceType = GetResourceTableFileSuffix(ResourceTable.ResourceType);
                    ResourceTable.SaveToFile(strRoot + "\\" + strResourceType);
                }
            }
        }
        /// <summary>
        /// Returns null when no root is loaded, so callers can run before LoadFromFile without a
        /// null check on the root.
        /// </summary>
        public KResourcePack GetResourcePackbyShellPath(string strShellPath)
        {
            if (m_RootResourcePack == null)
            {
                return null;
            }
            return m_RootResourcePack.GetResourcePackByShellPath(strShellPath);
        }


        /// <summary>
        /// Returns a new, unregistered folder pack that groups the official texture folder and the
        /// DIY folder, so a browser can show both under one node.
        /// </summary>
        public KResourcePack GetTextureResourcePack()
        {
            KResourcePack Froot = GetResourcePackbyShellPath(@"Root\官方资源\纹理");
            KResourcePack DIYpack =  GetResourcePackbyShellPath(@"Root\自定义资源");
            KResourcePack AddPack = new KResourcePack();
            AddPack.ResourceType = ResourceType.ERT_Folder;

            // Either lookup can be null if its shell path is absent, and it is passed to
            // AddResourcePack as it is.
            AddPack.AddResourcePack(Froot);
            AddPack.AddResourcePack(DIYpack);

            return AddPack;
        }

        /// <summary>
        /// Walks up FatherPack links until it finds a pack marked bBodyRoot. It returns null once
        /// it passes the top of the tree, so a pack with no marked ancestor gives null.
        /// </summary>
        public KResourcePack GetBodyTypeRootpack(KResourcePack _Pack)
        {
            if (_Pack == null)
            {
                return null;
            }
            if (_Pack.bBodyRoot)
            {
                return _Pack;
            }

            return GetBodyTypeRootpack(_Pack.FatherPack);
        }
        public void ReFreshDIYData(string strPath, string strDIYPath)
        {
            KResourcePack KPackFather = GetResourcePackbyShellPath(@"Root\自定义资源");
            if (KPackFather == null)
            {
                return;
            }
            // Only the pack's children are cleared here; the method itself removes nothing from
            // the shared tables.
            KPackFather.Clear();
            RecursionExportDIYData(strPath, strDIYPath, KPackFather);

            // Runs after the DIY walk, so "ugc" is added after the folders and files found under
            // strDIYPath.
            ExportUgcData(strPath, KPackFather);

            Instance.RootResourcePack.DeterMinePackHasWhichChildType();
        }

        private void ExportUgcData(string strPath, KResourcePack DIYPack)
        {
            // The ugc folder is looked for under strPath, not under strDIYPath, and is skipped
            // when it does not exist.
            string strDir = strPath + "\\data\\ugc";
            if (!Directory.Exists(strDir))
            {
                return;
            }

            // The DIY pack's own info supplies the shell path prefix, so the pack must be
            // registered in the shared tables under its type and ID.
            KResourceInfo KInfo = Instance.GetResource(DIYPack.ResourceType, DIYPack.ResourceID);
            KResourceInfo SubInfo = new KResourceInfo();
            KResourceTable ResourceTable = Instance.GetReourceTable(ResourceType.ERT_Folder);
            SubInfo.Name = "ugc";
            SubInfo.Path = FileHelper.GetRelativePath(strPath, strDir);
            SubInfo.Path = SubInfo.Path.ToLower();
            SubInfo.ResourceID = ResourceTable.GetNextResourceID();
            SubInfo.ResourceType = ResourceType.ERT_Folder;
            SubInfo.ShellPath = KInfo.ShellPath + "\\" + SubInfo.Name;
            ResourceTable.AddResouce(SubInfo);
            KResourcePack KPackSub = new KResourcePack();
            KPackSub.ResourceType = SubInfo.ResourceType;
            KPackSub.ResourceID = SubInfo.ResourceID;
            KPackSub.PackName = SubInfo.Name;
            DIYPack.AddResourcePack(KPackSub);
            RecursionExportDIYData(strPath, strDir, KPackSub);
        }
        /// <summary>
        /// Mirrors one directory into the pack tree depth-first: folders first, each registered and
        /// then walked recursively, then files whose extension maps to a table. Paths are stored
        /// lowercased and relative to strPath.
        /// </summary>
        private void RecursionExportDIYData(string strPath, string strDIYPath, KResourcePack DIYPack)
        {
            try
            {

                DirectoryInfo diyDirInfo = new DirectoryInfo(strDIYPath);
                // Child shell paths are built from this info, so DIYPack must already have an
                // entry in the shared tables.
                KResourceInfo KInfo = Instance.GetResource(DIYPack.ResourceType, DIYPack.ResourceID);

                foreach (DirectoryInfo subDIYDir in diyDirInfo.GetDirectories("*"))
                {
                    // Version-control and dot entries are skipped, so no ".svn" folder enters the
                    // tree.
                    if (subDIYDir.Name != ".svn" && subDIYDir.Name != "." && subDIYDir.Name != "..")
                    {
                        KResourceInfo SubInfo = new KResourceInfo();
                        KResourceTable ResourceTable = Instance.GetReourceTable(ResourceType.ERT_Folder);
                        // Names and paths are lowercased. For example, folder "Hair" under a pack
                        // whose shell path is "Root\自定义资源" becomes "Root\自定义资源\hair".
                        SubInfo.Name = subDIYDir.Name.ToLower();
                        SubInfo.Path = FileHelper.GetRelativePath(strPath, subDIYDir.FullName);
                        SubInfo.Path = SubInfo.Path.ToLower();
                        // Each folder takes the folder table's next ID before it is added, so
                        // sibling folders get distinct IDs in the order they are listed.
                        SubInfo.ResourceID = ResourceTable.GetNextResourceID();
                        SubInfo.ResourceType = ResourceType.ERT_Folder;
                        SubInfo.ShellPath = KInfo.ShellPath + "\\" + SubInfo.Name;
                        ResourceTable.AddResouce(SubInfo);
                        KResourcePack KPackSub = new KResourcePack();
                        KPackSub.ResourceType = SubInfo.ResourceType;
                        KPackSub.ResourceID = SubInfo.ResourceID;
                        KPackSub.PackName = SubInfo.Name;
                        DIYPack.AddResourcePack(KPackSub);
                        RecursionExportDIYData(strPath, subDIYDir.FullName, KPackSub);
                    }
                }

                // Files are handled after all subfolders have been walked, so a pack lists its
                // folders before its files.
                foreach (FileInfo subDIYFile in diyDirInfo.GetFiles("*"))
                {
                    KResourceInfo SubInfo = new KResourceInfo();
                    string strExt = Path.GetExtension(subDIYFile.Name);
                    // For example, "Foo.DDS" maps to ERT_TEXTURE and is stored as "foo.dds". An
                    // extensionless file maps to the folder type and gets a folder-type entry.
                    ResourceType Rtype = Instance.GetResourceType(strExt);
                    KResourceTable ResourceTable = Instance.GetReourceTable(Rtype);
                    // Extensions that map to ERT_Error find no table, so those files are left out
                    // of the tree.
                    if (ResourceTable != null)
                    {
                        SubInfo.Name = subDIYFile.Name.ToLower();
                        SubInfo.ResourceID = ResourceTable.GetNextResourceID();
                        SubInfo.Path = FileHelper.GetRelativePath(strPath, subDIYFile.FullName);
                        SubInfo.Path = SubInfo.Path.ToLower();
                        SubInfo.ResourceType = Rtype;
                        SubInfo.ShellPath = KInfo.ShellPath + "\\" + SubInfo.Name;
                        ResourceTable.AddResouce(SubInfo);
                        KResourcePack KPackSub = new KResourcePack();
                        KPackSub.PackName = SubInfo.Name;
                        KPackSub.ResourceID = SubInfo.ResourceID;
                        KPackSub.ResourceType = SubInfo.ResourceType;
                        DIYPack.AddResourcePack(KPackSub);

                    }

                }
            }
            catch(Exception Exc)
            {
                // The catch sits inside each recursion level, so a failing directory shows one
                // message and its parent goes on with the remaining entries.
                string strLog = "ResourceHelper::RecursionExportDIYData :" + Exc.Message;
                MessageBox.Show(strLog);
            }
        }
    }
    
}
