/*
 * Builds a resource-pack tree and its resource tables by walking a source directory, guided by a
 * tree of KItem configuration nodes from an XMLLoader. MakeResourcePack resets the shared
 * ResourceHelper singleton, creates a fixed root with three sub-folders, and passes each top-level
 * KItem to ExportSource. ExportSource recurses through the KItem tree and calls SearchResource to
 * list matching files and folders, which are filtered by type, keyword regex, XML filter and an
 * LOD-name check. Each found item gets an ID from the table for its type and becomes a child pack.
 * The filter's pack scope is entered and left around every level, so ExpandPack and
 * BackToParentPack calls must stay paired.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ResourcePack;
using System.Text.RegularExpressions;

namespace ResourcePackMaker
{
	/// <summary>
	/// Keeps per-export state in fields, so one instance runs one export at a time:
	/// MakeResourcePack sets the fields that the recursive helpers read.
	/// </summary>
	public class KPackMaker
	{
		/// <summary>
		/// Reports progress as a whole percent from 0 to 100, raised once after each top-level
		/// KItem is exported.
		/// </summary>
		public delegate void CallBackEvent(int n);
		public event CallBackEvent ExportSourceCallBack;

		/// <summary>
		/// Root of the pack tree built by the last MakeResourcePack call; it is also handed to
		/// ResourceHelper as its RootResourcePack.
		/// </summary>
		private ResourcePack.KResourcePack m_Pack;
		/// <summary>
		/// Base directory that every stored resource Path is made relative to, and that filter
		/// tests use to build relative paths.
		/// </summary>
		private string m_SourcePath;
		private List<string> m_filterList;
		/// <summary>
		/// Taken from the loader for each export; ExportSource and the recursive helper move its
		/// current pack scope in and out, and TestXMLFilter reads it.
		/// </summary>
		private KFilter m_xmlFilter;

		/// <summary>
		/// Returns false after showing a message when the loader is null or the source directory is
		/// missing. Otherwise it returns true, even if some items fail, because the recursive
		/// methods catch and show their own exceptions. Tables are written only after every
		/// top-level item has been walked.
		/// </summary>
		public bool MakeResourcePack(XMLLoader xmlLoader)
		{
			if(xmlLoader == null)
			{
				MessageBox.Show("xmlLoader == null,资源导出失败！ ");
				return false;
			}

			m_filterList = null;
			m_SourcePath = xmlLoader.SourcePath;

			// The loader's filter list is built on demand the first time it is needed and kept in
			// m_filterList; it stays null when the loader does not use one.
			if(xmlLoader.isUseFilterList)
			{
				if(xmlLoader.filterList == null)
				{
					xmlLoader.InitFilterList();
				}
				m_filterList = xmlLoader.filterList;
			}


			// Checked before the singleton is reset, so a bad path leaves the tables from any
			// earlier export untouched.
			if(!(new DirectoryInfo( m_SourcePath )).Exists)
			{
				MessageBox.Show(" 资源目录(" + m_SourcePath + ")不存在。请重新设定\r\n"  +  "导出失败。");
				return false;
			}

			// The reset must come before any table is fetched, so IDs handed out below start from
			// a fresh state rather than from a previous export.
			ResourceHelper.Instance.ResetResourcePack();

			KResourceTable RootTable = ResourceHelper.Instance.GetReourceTable(ResourceType.ERT_Folder);

			// The root pack and its KResourceInfo share one ID from the folder table. ExportSource
			// later finds a pack's info by its ResourceType and ResourceID, so each pack that
			// becomes a parent must be registered this way.
			m_Pack = new KResourcePack();
			ResourceHelper.Instance.RootResourcePack = m_Pack;
			//根结点文件夹压缩包
			KResourceInfo RootInfo = new KResourceInfo();
			RootInfo.Name = "Root";
			RootInfo.Path = "";
			RootInfo.ResourceID = RootTable.GetNextResourceID();
			RootInfo.ShellPath = "Root";
			RootInfo.ResourceType = ResourceType.ERT_Folder;
			RootTable.AddResouce(RootInfo);

			m_Pack.PackName = "Root";
			m_Pack.ResourceID = RootInfo.ResourceID;
			m_Pack.ResourceType = RootInfo.ResourceType;

			// Three folder packs are created under the root, each registered in the folder table
			// with a ShellPath under "Root". Only the first, "官方资源", receives exported content in
			// this method; the other two are left empty here.
			KResourceInfo SubRootInfo_Official = new KResourceInfo();
			SubRootInfo_Official.Name = "Official";
			SubRootInfo_Official.Path = "";
			SubRootInfo_Official.ResourceID = RootTable.GetNextResourceID();
			SubRootInfo_Official.ShellPath = RootInfo.ShellPath+"\\官方资源";
			SubRootInfo_Official.ResourceType = ResourceType.ERT_Folder;
			RootTable.AddResouce(SubRootInfo_Official);

			KResourcePack subRootPack_Official = new KResourcePack();
			subRootPack_Official.PackName = "官方资源";
			subRootPack_Official.ResourceID = SubRootInfo_Official.ResourceID;
			subRootPack_Official.ResourceType = SubRootInfo_Official.ResourceType;
			m_Pack.AddResourcePack(subRootPack_Official);

			KResourceInfo SubRootInfo_UserDefine = new KResourceInfo();
			SubRootInfo_UserDefine.Name = "";
			SubRootInfo_UserDefine.Path = "";
			SubRootInfo_UserDefine.ResourceID = RootTable.GetNextResourceID();
			SubRootInfo_UserDefine.ShellPath = RootInfo.ShellPath + "\\自定义资源";
			SubRootInfo_UserDefine.ResourceType = ResourceType.ERT_Folder;
			RootTable.AddResouce(SubRootInfo_UserDefine);

			KResourcePack subRootPack_UserDefine = new KResourcePack();
			subRootPack_UserDefine.PackName = "自定义资源";
			subRootPack_UserDefine.ResourceID = SubRootInfo_UserDefine.ResourceID;
			subRootPack_UserDefine.ResourceType = SubRootInfo_UserDefine.ResourceType;
			m_Pack.AddResourcePack(subRootPack_UserDefine);

			KResourceInfo SubRootInfo_Expression = new KResourceInfo();
			SubRootInfo_Expression.Name = "";
			SubRootInfo_Expression.Path = "";
			SubRootInfo_Expression.ResourceID = RootTable.GetNextResourceID();
			SubRootInfo_Expression.ShellPath = RootInfo.ShellPath + "\\表现资源";
			SubRootInfo_Expression.ResourceType = ResourceType.ERT_Folder;
			RootTable.AddResouce(SubRootInfo_Expression);

			KResourcePack subRootPack_Expression = new KResourcePack();
			subRootPack_Expression.PackName = "表现资源";
			subRootPack_Expression.ResourceID = SubRootInfo_Expression.ResourceID;
			subRootPack_Expression.ResourceType = SubRootInfo_Expression.ResourceType;
			m_Pack.AddResourcePack(subRootPack_Expression);

			KItem RootConfigItem = xmlLoader.m_Root;
			int idx = 0;
			int max = RootConfigItem.m_SubItemList.Count;
			m_xmlFilter = xmlLoader.XmlFilter;
			// Sets the filter's starting scope to the shell path of the pack that every top-level
			// item is exported into, before any ExpandPack call nests under it.
			m_xmlFilter.ExpandShellPath(RootInfo.ShellPath+"\\官方资源");
			foreach (KItem SubConfigItem in RootConfigItem.m_SubItemList)
			{
				//遍历目录
				ExportSource(SubConfigItem, subRootPack_Official, xmlLoader.SourcePath,null);
				idx++;
				// Progress uses float division so that integer truncation does not zero it out.
				// With 3 top-level items the callbacks get 33, 66 and 100. With no items the loop
				// never runs and no callback is raised.
				int ratio = (int)((float)idx / (float)max * 100.0f);
				if (ExportSourceCallBack != null)
				{
					ExportSourceCallBack(ratio);
				}
			}

			//遍历后，生成表格文件
			ResourceHelper.Instance.SaveToFile(xmlLoader.OutputPath);
			//保存自定义列表
			var outputDir = Path.GetDirectoryName(xmlLoader.OutputPath);
			// Custom-resource data is refreshed against a Source folder next to the output file.
			// For an OutputPath of "out\\table.bin", GetDirectoryName gives "out", so the folder
			// is "out\\Source\\".
			ResourceHelper.Instance.ReFreshDIYData(xmlLoader.SourcePath, outputDir+"\\Source\\");
			ResourceHelper.Instance.SaveDIYData(xmlLoader.OutputPath);
			return true;
		}

		/// <summary>
		/// Turns a '|'-separated list of ResourceType names into enum values. Null gives an empty
		/// list, and empty segments are skipped, so "ERT_Folder|" yields just ERT_Folder. An empty
		/// list later makes TestResourceType reject everything.
		/// </summary>
		List<ResourceType> GetResourceTypeList( string strResourceType )
		{
			List<ResourceType> ResourceTypeTable = new List<ResourceType>();
			if (strResourceType == null) return ResourceTypeTable;

			//切分所有资源类型
			string[] result = strResourceType.Split(new char[] { '|' });

			foreach (string Item in result)
			{
				if (Item == "")continue;
				// Enum.Parse is case-sensitive and throws on an unknown name; that exception
				// reaches ExportSource's catch, so the whole item is skipped with a message.
				ResourceType Type = (ResourceType)Enum.Parse(typeof(ResourceType), Item);

				ResourceTypeTable.Add(Type);
			}
			return ResourceTypeTable;
		}


		/// <summary>
		/// Splits a '|'-separated keyword string, dropping empty segments. For example "^ui_|btn"
		/// gives two entries, and null gives an empty list, which TestKeyWord treats as matching
		/// everything.
		/// </summary>
		List<string> GetKeyWordList( string strKeyWord )
		{
			List<string> KeyWordTable = new List<string>();
			if (strKeyWord == null) return KeyWordTable;
			string[] result = strKeyWord.Split(new char[] { '|' });

			foreach (string Item in result)
			{
				if (Item == "") continue;
				KeyWordTable.Add(Item);
			}
			return KeyWordTable;
		}

		/// <summary>
		/// Exports one KItem into ParentPack. A group item adds one pack per entry in SourceList,
		/// which is the list found by its non-group parent, and walks its children once per entry.
		/// A non-group item searches strPath joined with m_Path according to m_AutoCreate and
		/// m_TraversalType. Any exception is shown and ends only this item, so siblings still
		/// export.
		/// </summary>
		void ExportSource( KItem CurrentItem, ResourcePack.KResourcePack ParentPack, string strPath, List<KResource> SourceList)
		{
			try
			{
				//获取父资源信息
				ResourcePack.KResourceInfo ParentResourceInfo = null;
				// The parent's info supplies the ShellPath prefix for every child. This means
				// ParentPack must already be registered in the table for its type.
				ParentResourceInfo = ResourceHelper.Instance.GetResource(ParentPack.ResourceType, ParentPack.ResourceID);


				// Group items own no directory of their own; a null SourceList, as passed from
				// MakeResourcePack or from another group, makes this branch do nothing.
				if (CurrentItem.m_Group)
				{
					// 组对象 遍历SourceList
					if (SourceList != null)
					{
						foreach (KResource Resource in SourceList)
						{
							ResourcePack.KResourcePack tempPack = new ResourcePack.KResourcePack();
							tempPack.PackName = Resource.strName;

							ResourcePack.ResourceType ResType = ResourceHelper.Instance.GetResouceTypeByPath(Resource.strPath);
							var ResourceTable = ResourceHelper.Instance.GetReourceTable(ResType);

							ResourcePack.KResourceInfo SubResourceInfo = new ResourcePack.KResourceInfo();
							SubResourceInfo.Name = Resource.strName;
							// Path is stored relative to m_SourcePath, while ShellPath is the
							// logical path formed from pack names, for example "Root\\官方资源\\Hero".
							SubResourceInfo.Path = FileHelper.GetRelativePath(m_SourcePath, Resource.strPath);
							SubResourceInfo.ResourceType = ResourceHelper.Instance.GetResouceTypeByPath(Resource.strPath);
							SubResourceInfo.ShellPath = ParentResourceInfo.ShellPath + "\\" + tempPack.PackName;

							//加入组对象列表
							tempPack.bBodyRoot = CurrentItem.m_IsBodyTypeRoot;
							tempPack.ResourceType = SubResourceInfo.ResourceType;

							//分组打进一个压缩包，压缩包内的子资源不再进行存储
							if (CurrentItem.m_IsPack)
							{
								// Only packed groups get an ID and a place in the tree. Unpacked
								// groups still build tempPack so its name can set the filter
								// scope, but their children attach to ParentPack.
								SubResourceInfo.ResourceID = ResourceTable.GetNextResourceID();
								ResourceTable.AddResouce(SubResourceInfo);
								tempPack.ResourceID = SubResourceInfo.ResourceID;
								ParentPack.AddResourcePack(tempPack);
							}
						

							//遍历子组节点
							if (CurrentItem.m_SubItemList.Count > 0)
							{
								// Scopes the filter to this entry's name while its children run;
								// the paired BackToParentPack restores the scope before the next
								// entry.
								m_xmlFilter.ExpandPack(tempPack.PackName);
								foreach (KItem ConfigItem in CurrentItem.m_SubItemList)
								{
									// Children search beneath the entry's own directory: strPath
									// is the parent item's output path, and the entry name is
									// appended to it.
									string strTemp = strPath + "\\" + Resource.strName;

									if (CurrentItem.m_IsPack)
									{
										ExportSource(ConfigItem, tempPack, strTemp, null);
									}
									else
									{
										ExportSource(ConfigItem, ParentPack, strTemp, null);
									}
								}
								m_xmlFilter.BackToParentPack();
							}
						}
					}
				}
				else
				{
					KResourcePack tempPack = null;
					tempPack = new KResourcePack();

					string strOutPutPath = strPath;
					// An empty m_Path keeps the item in the parent's directory, so only the pack
					// level changes and no folder level is added.
					if (CurrentItem.m_Path != "")
					{
						strOutPutPath = (strOutPutPath + "\\" + CurrentItem.m_Path);
					}

					tempPack.PackName = CurrentItem.m_PackName;
					tempPack.bBodyRoot = CurrentItem.m_IsBodyTypeRoot;

					ResourcePack.KResourceInfo SubResourceInfo = new ResourcePack.KResourceInfo();
					var FolderResourcTable = ResourceHelper.Instance.GetReourceTable(ResourceType.ERT_Folder);

					SubResourceInfo.ResourceType = ResourceType.ERT_Folder;
					SubResourceInfo.Path = "";
					SubResourceInfo.Name = "";
					// The ShellPath is set now but the ID is assigned only when IsPack registers
					// the folder, so the unpacked branches never add this info to any table.
					SubResourceInfo.ShellPath = ParentResourceInfo.ShellPath + "\\" + tempPack.PackName;
					tempPack.ResourceType = SubResourceInfo.ResourceType;

					bool IsPack = CurrentItem.m_IsPack;
					TraversalType traversalType = CurrentItem.m_TraversalType;
					bool KeyWordReverse = CurrentItem.m_bIsKeyWordReverse;
					List<KItem> SubItemList = CurrentItem.m_SubItemList;

					// Type and keyword filters come from the item's strings once and are reused by
					// every search below.
					List<ResourceType> ResourceTypeTable = GetResourceTypeList(CurrentItem.m_SearchType);
					List<string> KeyWordTable = GetKeyWordList(CurrentItem.m_KeyWord);

					List<KResource> FoundSourceList = new List<KResource>();

					// Entered for every non-group item whatever the branch; BackToParentPack after
					// the branches leaves it again.
					m_xmlFilter.ExpandPack(tempPack.PackName);

					//允许自动生成自定义资源，并打进压缩包
					if (AutoCreate.AutoCreate_All == CurrentItem.m_AutoCreate)
					{
						// Search results here are not registered directly; they are passed down as
						// SourceList, so only group children turn them into packs.
						if (TraversalType.Traversal_None != traversalType)
						{
							//自动生成自定义资源
							SearchResource(traversalType, strOutPutPath, KeyWordTable, KeyWordReverse, ResourceTypeTable, ref FoundSourceList);
						}

						// Registration has to precede the child loop, because children passed
						// tempPack look up its info by type and ID.
						if (IsPack)
						{
							//全部打进一个压缩包，需要生成包含子资源的根压缩包
							SubResourceInfo.ResourceID = FolderResourcTable.GetNextResourceID();
							FolderResourcTable.AddResouce(SubResourceInfo);
							tempPack.ResourceID = SubResourceInfo.ResourceID;
							ParentPack.AddResourcePack(tempPack);
						}

						//遍历子节点
						foreach (KItem ConfigItem in SubItemList)
						{
							// When not packed, children attach to ParentPack and take their
							// ShellPath from it, which flattens this level out of the shell path.
							if (IsPack)
							{
								ExportSource(ConfigItem, tempPack, strOutPutPath, FoundSourceList);
							}
							else
							{
								ExportSource(ConfigItem, ParentPack, strOutPutPath, FoundSourceList);
							}
						}
					}
					else if (AutoCreate.AutoCreate_NotCreateFolder == CurrentItem.m_AutoCreate)
					{
						// Each found file or folder becomes a leaf pack with no children,
						// registered in the table for its own type. Child KItems are not visited
						// in this branch.
						if (TraversalType.Traversal_None != traversalType)
						{
							//自动生成自定义资源
							SearchResource(traversalType, strOutPutPath, KeyWordTable, KeyWordReverse, ResourceTypeTable, ref FoundSourceList);
						}
						if (IsPack)
						{
							//全部打进一个压缩包，需要生成包含子资源的根压缩包
							SubResourceInfo.ResourceID = FolderResourcTable.GetNextResourceID();
							FolderResourcTable.AddResouce(SubResourceInfo);
							tempPack.ResourceID = SubResourceInfo.ResourceID;
							ParentPack.AddResourcePack(tempPack);
						}

						//遍历文件列表
						foreach (KResource SubResource in FoundSourceList)
						{
							ResourcePack.KResourcePack subPack = new ResourcePack.KResourcePack();
							ResourcePack.KResourceInfo subResourceInfo = new ResourcePack.KResourceInfo();

							subResourceInfo.Name = SubResource.strName;
							subResourceInfo.Path =  FileHelper.GetRelativePath(m_SourcePath, SubResource.strPath);
							subResourceInfo.ResourceType = ResourceHelper.Instance.GetResouceTypeByPath(SubResource.strPath);
							subPack.ResourceType = subResourceInfo.ResourceType;

							subPack.PackName = subResourceInfo.Name;
							// Packed items nest under this item's ShellPath and unpacked ones
							// under the parent's. For example "Root\\官方资源\\UI\\a.prefab" versus
							// "Root\\官方资源\\a.prefab".
							if (IsPack)
							{
								subResourceInfo.ShellPath = SubResourceInfo.ShellPath + "\\" + subPack.PackName;
							}
							else
							{
								//全部打进同一个压缩包，压缩包作用域相同
								subResourceInfo.ShellPath = ParentResourceInfo.ShellPath + "\\" + subPack.PackName;
							}

							// IDs are counted per resource type, so a file and a folder can share
							// a number; the pair of type and ID is what identifies a resource.
							var ResourceTable = ResourceHelper.Instance.GetReourceTable(subResourceInfo.ResourceType);
							subResourceInfo.ResourceID = ResourceTable.GetNextResourceID();
							ResourceTable.AddResouce(subResourceInfo);

							subPack.ResourceID = subResourceInfo.ResourceID;


							if (IsPack)
							{
								tempPack.AddResourcePack(subPack);
							}
							else
							{
								ParentPack.AddResourcePack(subPack);
							}
						}

					}
					else
					{
						//不允许自动生成自定义资源，建议打进压缩包

						if (TraversalType.Traversal_None == traversalType)
						{
							// In the remaining AutoCreate modes the traversal type picks the
							// behaviour: None only creates the folder pack, NonRecursion lists one
							// level as leaves, and any other value mirrors the directory tree.
							if (IsPack)
							{
								//全部打进一个压缩包，需要生成包含子资源的根压缩包
								SubResourceInfo.ResourceID = FolderResourcTable.GetNextResourceID();
								FolderResourcTable.AddResouce(SubResourceInfo);
								tempPack.ResourceID = SubResourceInfo.ResourceID;
								ParentPack.AddResourcePack(tempPack);
							}
						}
						else if (TraversalType.Traversal_NonRecursion == traversalType)
						{
							// Finds only direct children of strOutPutPath; each result becomes a
							// leaf pack in the same way as the NotCreateFolder branch.
							SearchResource(traversalType, strOutPutPath, KeyWordTable, KeyWordReverse, ResourceTypeTable, ref FoundSourceList);

							if (IsPack)
							{
								//全部打进一个压缩包，需要生成包含子资源的根压缩包
								SubResourceInfo.ResourceID = FolderResourcTable.GetNextResourceID();
								FolderResourcTable.AddResouce(SubResourceInfo);
								tempPack.ResourceID = SubResourceInfo.ResourceID;
								ParentPack.AddResourcePack(tempPack);
							}


							//遍历自定义文件
							foreach (KResource SubResource in FoundSourceList)
							{
								ResourcePack.KResourcePack subPack = new ResourcePack.KResourcePack();
								ResourcePack.KResourceInfo subResourceInfo = new ResourcePack.KResourceInfo();

								subResourceInfo.Name = SubResource.strName;
								subResourceInfo.Path = FileHelper.GetRelativePath(m_SourcePath, SubResource.strPath);
								subResourceInfo.ResourceType = ResourceHelper.Instance.GetResouceTypeByPath(SubResource.strPath);
								subPack.ResourceType = subResourceInfo.ResourceType;

								subPack.PackName = subResourceInfo.Name;
								if (IsPack)
								{
									subResourceInfo.ShellPath = SubResourceInfo.ShellPath + "\\" + subResourceInfo.Name;
								}
								else
								{
									//全部打进同一个压缩包，压缩包作用域相同
									subResourceInfo.ShellPath = ParentResourceInfo.ShellPath + "\\" + subResourceInfo.Name;
								}

								var ResourceTable = ResourceHelper.Instance.GetReourceTable(subResourceInfo.ResourceType);
								subResourceInfo.ResourceID = ResourceTable.GetNextResourceID();
								ResourceTable.AddResouce(subResourceInfo);

								subPack.ResourceID = subResourceInfo.ResourceID;


								if (IsPack)
								{
									tempPack.AddResourcePack(subPack);
								}
								else
								{
									ParentPack.AddResourcePack(subPack);
								}
							}

						}
						else  //遍历组文件夹（自动生成压缩包）
						{
							// Mirrors the directory tree with one pack per folder and file. Child
							// KItems are not visited here.
							if (IsPack)
							{
								SubResourceInfo.ResourceID = FolderResourcTable.GetNextResourceID();
								FolderResourcTable.AddResouce(SubResourceInfo);
								tempPack.ResourceID = SubResourceInfo.ResourceID;
								ParentPack.AddResourcePack(tempPack);
							}

							// Folders are added to the search types so SearchResource returns
							// subdirectories, which the recursive helper needs in order to
							// descend. This list is local to this call, so the KItem's own string
							// is unchanged.
							ResourceTypeTable.Add(ResourceType.ERT_Folder);

							if (IsPack)
							{
								// The tree hangs under tempPack when packed, otherwise directly
								// under ParentPack, which is already registered.
								Export_AutoCreate_CreateFolder_Recursion(
									tempPack,
									strOutPutPath, 
									KeyWordTable, 
									KeyWordReverse, 
									ResourceTypeTable);
							}
							else
							{
								Export_AutoCreate_CreateFolder_Recursion(
									ParentPack,
									strOutPutPath,
									KeyWordTable,
									KeyWordReverse,
									ResourceTypeTable);
							}

						}
					}

					// Closes the ExpandPack made above so siblings see the parent scope.
					m_xmlFilter.BackToParentPack();
				}
			}
			catch (System.Exception ex)
			{
				// Errors inside this item are reported with its directory and swallowed, so the
				// export moves on to the next item.
				MessageBox.Show("ExportSource:  " + strPath + "\n" + ex.Message);
			}
		}





		/// <summary>
		/// Recursively mirrors strPath: each matching folder and file one level down becomes a
		/// registered pack under ParentPack, and each folder is then descended into with its new
		/// pack as parent, depth first. Errors stop only the current level and are shown only once
		/// an item's info has been built.
		/// </summary>
		private void Export_AutoCreate_CreateFolder_Recursion(
			ResourcePack.KResourcePack ParentPack, 
			string strPath, 
			List<string> KeyWordTable, bool bKeyWordReverse,
			List<ResourceType> ResourceTypeTable )
		{
			// LineNum, SubResourceInfo and strPath_pdb only record how far the loop got, so the
			// error message can name the failing step and resource.
			int LineNum = 347;
			ResourcePack.KResourceInfo SubResourceInfo = null;//调试信息

			string strPath_pdb = string.Empty;

			try
			{
				if (ParentPack == null)
				{
					MessageBox.Show("ParentPack is null\n" + strPath);
					return;
				}

				List<KResource> SourceList = new List<KResource>();

				// A null info means ParentPack was never registered; the method shows the path and
				// returns rather than building children with no ShellPath prefix.
				ResourcePack.KResourceInfo ParentResourceInfo = ResourceHelper.Instance.GetResource(ParentPack.ResourceType, ParentPack.ResourceID);

				if (ParentResourceInfo == null)
				{
					MessageBox.Show("ParentResourceInfo is null\n" + strPath);
					return;
				}


				// Always non-recursive, because the recursion is driven here one folder at a time
				// so that each level gets its own pack.
				SearchResource(TraversalType.Traversal_NonRecursion, strPath, KeyWordTable,bKeyWordReverse,ResourceTypeTable, ref SourceList);

				foreach (KResource Resource in SourceList)
				{
					ResourcePack.KResourcePack tempPack = new ResourcePack.KResourcePack();

					ResourcePack.KResourceInfo thisSubResourceInfo = new ResourcePack.KResourceInfo();
					LineNum = 373;
					strPath_pdb = Resource.strPath;//调试信息

					thisSubResourceInfo.Name = Resource.strName;
					thisSubResourceInfo.Path = FileHelper.GetRelativePath(m_SourcePath, Resource.strPath);
					thisSubResourceInfo.ResourceType = ResourceHelper.Instance.GetResouceTypeByPath(Resource.strPath);
					// ShellPath grows by one name per level, for example "Root\\官方资源\\UI" then
					// "Root\\官方资源\\UI\\Icons".
					thisSubResourceInfo.ShellPath = ParentResourceInfo.ShellPath + "\\" + thisSubResourceInfo.Name;

					LineNum = 378;
					SubResourceInfo = thisSubResourceInfo;//调试信息

					var ResourceTable = ResourceHelper.Instance.GetReourceTable(thisSubResourceInfo.ResourceType);
					LineNum = 381;
					thisSubResourceInfo.ResourceID = ResourceTable.GetNextResourceID();
					LineNum = 383;
					ResourceTable.AddResouce(thisSubResourceInfo);
					LineNum = 385;
					tempPack.ResourceID = thisSubResourceInfo.ResourceID;
					tempPack.ResourceType = thisSubResourceInfo.ResourceType;
					tempPack.PackName = thisSubResourceInfo.Name;
					LineNum = 389;
					// The pack is registered and attached before the recursion, because the
					// recursive call looks it up as its parent.
					ParentPack.AddResourcePack(tempPack);

					// Only directories recurse; the filter scope is moved into the folder's name
					// for the duration so TestXMLFilter checks its contents against that scope.
					if (Resource.bDir)
					{
						m_xmlFilter.ExpandPack(thisSubResourceInfo.Name);
						LineNum = 394;
						string strTemp = strPath + "\\" + Resource.strName;
						Export_AutoCreate_CreateFolder_Recursion(tempPack, strTemp, KeyWordTable,bKeyWordReverse, ResourceTypeTable);
						m_xmlFilter.BackToParentPack();
					}

				}
				LineNum = 390;
			}
			catch (System.Exception ex)
			{
				// The message uses SubResourceInfo fields, so it is shown only once an item has
				// been reached.
				if (SubResourceInfo != null)
				{
					MessageBox.Show(
						"Export_AutoCreate_CreateFolder_Recursion:  \n" + ex.Message +  "\nLine : " + LineNum.ToString() + "\n" +
						SubResourceInfo.Name + "   " + SubResourceInfo.ResourceType.ToString() + "\n outPath : " + strPath_pdb + "\n SubResourceInfo.Path :" + SubResourceInfo.Path);
				}
			}
		}




		/// <summary>
		/// Appends to ResourceTable the folders and files under strPath that pass the type, keyword
		/// and XML-filter tests. Subfolders are listed before files, and Traversal_Recursion
		/// descends into every subfolder whether or not that folder was itself added. A missing
		/// directory adds nothing, and exceptions are shown while anything added before them is
		/// kept.
		/// </summary>
		private void SearchResource( TraversalType _TraversalType, string strPath, List<string> KeyWordTable,bool bKeyWordReverse, List<ResourceType> ResourceTypeTable,ref List<KResource> ResourceTable )
		{
			try
			{
				DirectoryInfo Searcher = new DirectoryInfo(strPath);

				if (!Searcher.Exists)
				{
					return;
				}

				bool testReverse = false;




				// Folders are collected only when ERT_Folder is among the requested types; files
				// go through their own per-file type test below.
				testReverse = TestResourceType(ResourceType.ERT_Folder, ResourceTypeTable);

				//依次遍历所有文件夹
				foreach (DirectoryInfo subDir in Searcher.EnumerateDirectories())
				{
					// Version-control and relative-link folders are neither added nor descended
					// into.
					if ( subDir.Name == ".svn" || subDir.Name == "." || subDir.Name == ".." ) continue;


					if (testReverse)
					{
						if (TestKeyWord(subDir.Name, KeyWordTable, bKeyWordReverse) && TestXMLFilter(subDir.FullName, false))
						{
							KResource resource = new KResource();
							resource.bDir = true;
							resource.strName = subDir.Name;
							resource.strPath = subDir.FullName;
							ResourceTable.Add(resource);
						}
					}

					//子级递归
					if (_TraversalType == TraversalType.Traversal_Recursion)
					{
						// The same list is passed by ref, so entries from deeper levels follow
						// their parent folder in depth-first order.
						SearchResource(_TraversalType, subDir.FullName, KeyWordTable,bKeyWordReverse,ResourceTypeTable, ref ResourceTable);
					}

				}


				var files = Searcher.GetFiles();

				// Files are sorted by name so IDs are assigned in a stable order; directories keep
				// the order the file system returns them in.
				var sfile = from f in files
							 orderby f.Name
							 select f;


				//依次遍历所有文件
				foreach (FileInfo currentFile in sfile)
				{
					// The type is derived from the file name, so only its extension or name
					// pattern, as judged by ResourceHelper, decides it.
					ResourceType ResType = ResourceHelper.Instance.GetResouceTypeByPath(currentFile.Name);
					if (TestResourceType(ResType, ResourceTypeTable))
					{
						// A file that maps to the folder type is never listed as a resource, even
						// when folders were requested.
						if(ResType == ResourceType.ERT_Folder)
						{
							continue;
						}

						// Names that look like LOD variants are skipped; CheckIsLODSource defines
						// the pattern.
						if (CheckIsLODSource(currentFile.Name))
						{
							continue;
						}
						// A name must pass both the keyword test and the XML filter; the filter is
						// tested on the full path, which TestXMLFilter makes relative to
						// m_SourcePath.
						if (TestKeyWord(currentFile.Name, KeyWordTable, bKeyWordReverse) && TestXMLFilter(currentFile.FullName, false))
						{
							//加入列表
							KResource resource = new KResource();
							resource.bDir = false;
							resource.strName = currentFile.Name;
							resource.strPath = currentFile.FullName;
							ResourceTable.Add(resource);
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				// Reports the directory and traversal type, then returns, so a failure in one
				// subfolder ends only that recursive call.
				MessageBox.Show("SearchResource:  \n" + ex.Message + "\n" + strPath + "   _TraversalType :" + _TraversalType.ToString() + "\n " );
			}
		}

		

		/// <summary>
		/// Passes everything when there is no filter or it is disabled; otherwise asks the filter
		/// whether the path relative to m_SourcePath is allowed in the current pack scope.
		/// isReverse inverts the answer.
		/// </summary>
		private bool TestXMLFilter( string strInput, bool isReverse )
		{
			bool result = true;
			if (m_xmlFilter == null) return true;
			if (!m_xmlFilter.IsEnable) return true;

			// The filter is scoped by the ExpandPack and BackToParentPack calls around the caller,
			// so the same path can pass in one pack and fail in another.
			string strSourceRelativePath = FileHelper.GetRelativePath(m_SourcePath, strInput);

			result = m_xmlFilter.TestPackFilter(strSourceRelativePath);

			if (isReverse)
			{
				result = !result;
			}
			return result;
		}

		/// <summary>
		/// The outcome depends only on filterList: it is true unless the path relative to
		/// m_SourcePath equals a list entry, ignoring case under the current culture, in which case
		/// it is false. A null or empty list gives true, and isReverse then inverts the result.
		/// </summary>
		private bool TestFilterList( string strInput, List<string> filterList, bool isReverse )
		{
			bool result = true;
			string strSourceRelativePath = FileHelper.GetRelativePath(m_SourcePath, strInput);

			result = m_xmlFilter.TestPackFilter( strSourceRelativePath );
			if (!result)
			{
				result = true;
			}

			if(filterList == null)
			{
				result = true;
			}
			else if( filterList.Count >0 )
			{
				string strSourceRelativePath1 = FileHelper.GetRelativePath(m_SourcePath, strInput);
				result = m_xmlFilter.TestPackFilter(strSourceRelativePath1);
				if (!result)
				{
					result = true;
				}

				foreach(string item in  filterList)
				{
					if(String.Equals(strSourceRelativePath1,item,StringComparison.CurrentCultureIgnoreCase))
					{
						result = false;
						break;
					}
				}
			}
			else			
			{
				result = true;
			}
			if ( isReverse )
			{
				result = !result;
			}
			return result;
		}

		/// <summary>
		/// Each keyword is a case-insensitive regex that may match anywhere in the name. For
		/// example "^ui_" matches "UI_Main.prefab", giving true, or false when reversed. An empty
		/// table gives true before the reverse is applied.
		/// </summary>
		private bool TestKeyWord( string strInput, List<string> KeyWordTable,bool bKeyWordReverse )
		{
			bool result = false;
			if (KeyWordTable.Count == 0)
			{
				result = true;
			}
			else
			{
				foreach (string item in KeyWordTable)
				{
					// A new Regex is built for each keyword and call; an invalid pattern throws,
					// and the exception reaches the catch in SearchResource.
					System.Text.RegularExpressions.Regex rx3 = new System.Text.RegularExpressions.Regex(item, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
					if (rx3.Match(strInput).Success)
					{
						result = true;
						break;
					}
				}
			}

			if (bKeyWordReverse)
			{
				result = !result;
			}
			return result;
		}

		/// <summary>
		/// Plain membership test; an empty list rejects every type, so an item with no m_SearchType
		/// finds nothing.
		/// </summary>
		private bool TestResourceType(ResourceType Type,List<ResourceType> TypeList)
		{
			foreach (ResourceType item in TypeList)
			{
				if (Type == item)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Treats a name as LOD when the three characters just before its last character, with the
		/// extension removed, read "lod" in any case. For example "hero_lod1.prefab" gives
		/// "hero_lod1", where index 5 holds "lod", so it returns true. Names of four characters or
		/// fewer return false.
		/// </summary>
		private bool CheckIsLODSource(string filename)
		{
			try
			{
				string str = FileHelper.GetFileNameNoExt(filename);
				if (str.Length > 4)
				{
					int idx = str.Length - 4;

					if (string.Compare(str.Substring(idx, 3).ToLower(), "lod") == 0)
					{
						return true;
					}
				}
				return false;
			}
			catch (System.Exception ex)
			{
				// On failure the file is treated as LOD, so SearchResource skips it.
				MessageBox.Show("CheckIsLODSource:  " + ex.Message);
				return true;
			}
		}
	}
}

// Members of KPackMaker.2.cs that this file did not hold; KPackMaker.2.cs itself repeats this class and stays out of the build.
namespace ResourcePackMaker
{
    public partial class KItem
    {
        /// <summary>
        /// Pack name used for ShellPath segments and for the filter scope of non-group items.
        /// </summary>
        public string m_PackName = "";         //资源包名称
        /// <summary>
        /// '|'-separated regex keywords, split by GetKeyWordList.
        /// </summary>
        public string m_KeyWord = "";           //关键字       * 表示全部
        /// <summary>
        /// Subdirectory appended to the parent path; empty keeps the parent's directory.
        /// </summary>
        public string m_Path = "";              //路径
        /// <summary>
        /// When true, the item gets its own registered folder pack; when false, its results attach
        /// to the parent pack.
        /// </summary>
        public bool m_IsPack = true;            //是否是资源包
        public TraversalType m_TraversalType;    //遍历类型
        public AutoCreate m_AutoCreate = AutoCreate.AutoCreate_All;                        //自动创建  
        /// <summary>
        /// '|'-separated ResourceType names parsed with Enum.Parse by GetResourceTypeList.
        /// </summary>
        public string m_SearchType = "";       //查找类型：目录 / 预设体/  等。。。无High/Middle/Low ，例如： Folder|prefab|
        public bool m_bIsKeyWordReverse = false;
        /// <summary>
        /// Marks an item that makes one pack per entry of its parent's search results instead of
        /// searching a directory itself.
        /// </summary>
        public bool m_Group = false;
        public List<KItem> m_SubItemList = new List<KItem>();
        /// <summary>
        /// Copied to bBodyRoot on the packs built for this item.
        /// </summary>
        public bool m_IsBodyTypeRoot = false;
    }

}
