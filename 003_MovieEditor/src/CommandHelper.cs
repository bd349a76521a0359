/*
 * Each static method turns one editor request into a command for the native engine. It creates a
 * fresh KMovieCommandArg, sets nActionType to an EnumMovieEditorCommand value, and packs the
 * parameters into the arg's generic fields (nTag, nInstanceID, nInstanceType, nPropertyID). It
 * then passes the arg by ref through InteractiveHelper to EngineLayer.atlEditor.OnAction. Commands
 * that need bulk data, such as file names or ID lists, put it in an AtlDataHelper buffer and call
 * FreeHGlobal only after OnAction returns. AddAction and AddObject read their result back out of
 * the same arg.
 */
using MovieEditorControllers;
using MovieEngineCLR;

namespace MovieEditor
{
	public partial class CommandHelper
	{
		/// <summary> 撤消恢复操作
		/// <param name="UnDo">是否是UnDo操作</param>
		/// </summary>
		public static void OnUndoRedo(bool UnDo)
		{
            // A new arg per call keeps fields from an earlier command from leaking into this one.
            // Only nActionType differs between undo and redo.
            KMovieCommandArg _Arg = new KMovieCommandArg();
			if (UnDo)
			{
                _Arg.nActionType = (int)EnumMovieEditorCommand.UNDO;
			}
			else
			{
                _Arg.nActionType = (int)EnumMovieEditorCommand.REDO;
            }

            // Nothing is read back after an undo or redo, so any value the engine writes into the
            // ref arg is ignored here.
            new InteractiveHelper<KMovieCommandArg>().OnAction(ref _Arg, EngineLayer.atlEditor.OnAction);
        }

		/// <summary> 重置播放曲线
		/// </summary>
		public static void ResetPlot()
		{
            KMovieCommandArg _Arg = new KMovieCommandArg();
			_Arg.nActionType = (int)EnumMovieEditorCommand.RESETPLOT;
            new InteractiveHelper<KMovieCommandArg>().OnAction(ref _Arg, EngineLayer.atlEditor.OnAction);
		}

		/// <summary> 清空播放曲线
		/// </summary>
		public static void ClearPlot()
		{
            KMovieCommandArg _Arg = new KMovieCommandArg();
            _Arg.nActionType = (int)EnumMovieEditorCommand.CLEARPLOT;
            new InteractiveHelper<KMovieCommandArg>().OnAction(ref _Arg, EngineLayer.atlEditor.OnAction);
		}

		/// <summary> 设置播放曲线循环
		/// <param name="bLoop">是否循环</param>
		/// </summary>
		public static void SetPlotLoop(bool bLoop)
		{
            KMovieCommandArg _Arg = new KMovieCommandArg();
			_Arg.nActionType = (int)EnumMovieEditorCommand.SETPLOTLOOP;
			// The flag travels as an int in nTag: true becomes 1 and false becomes 0.
			_Arg.nTag = bLoop == true ? 1 : 0;
            new InteractiveHelper<KMovieCommandArg>().OnAction(ref _Arg, EngineLayer.atlEditor.OnAction);
        }

		/// <summary> 加载KMSC
		/// <param name="fileName">文件名</param>
		/// </summary>
		public static void LoadKmscFile(string fileName)
		{
            KMovieCommandArg _Arg = new KMovieCommandArg();
			_Arg.nActionType = (int)EnumMovieEditorCommand.LOAD_KMSC_FILE;
			// The engine gets the fileName data as a raw pointer plus a byte length, not as a
			// managed string.
			AtlDataHelper DataHelper = new AtlDataHelper(fileName);
			_Arg.nBufferLength = DataHelper.Length;
			_Arg.pbyBuffer = DataHelper.Ptr;
            new InteractiveHelper<KMovieCommandArg>().OnAction(ref _Arg, EngineLayer.atlEditor.OnAction);
			// The buffer is released only after OnAction returns, so the pointer stays valid for
			// the whole engine call.
			DataHelper.FreeHGlobal();
		}

		/// <summary> 改变场景环境
		/// <param name="fileName">配置文件的路径名</param>
		/// </summary>
		public static void ChangeSceneEnviroment(string fileName)
		{
			KMovieCommandArg _Arg = new KMovieCommandArg();
			_Arg.nActionType = (int)EnumMovieEditorCommand.CHANGE_SCENE_ENVIROMENT;
			// This uses the same buffer and free-after-call pattern as LoadKmscFile; only the
			// command code differs.
			AtlDataHelper DataHelper = new AtlDataHelper(fileName);
			_Arg.nBufferLength = DataHelper.Length;
			_Arg.pbyBuffer = DataHelper.Ptr;
			new InteractiveHelper<KMovieCommandArg>().OnAction(ref _Arg, EngineLayer.atlEditor.OnAction);
			DataHelper.FreeHGlobal();
		}

		/// <summary> 改变玩家环境
		/// <param name="fileName">配置文件的路径名</param>
		/// </summary>
		public static void ChangePlayerEnviroment(string fileName)
		{
			KMovieCommandArg _Arg = new KMovieCommandArg();
			_Arg.nActionType = (int)EnumMovieEditorCommand.CHANGE_PLAYER_ENVIROMENT;
			// This uses the same buffer pattern, with the player environment command code.
			AtlDataHelper DataHelper = new AtlDataHelper(fileName);
			_Arg.nBufferLength = DataHelper.Length;
			_Arg.pbyBuffer = DataHelper.Ptr;
			new InteractiveHelper<KMovieCommandArg>().OnAction(ref _Arg, EngineLayer.atlEditor.OnAction);
			DataHelper.FreeHGlobal();
		}

		/// <summary> 改变玩家聚光灯环境
		/// <param name="fileName">配置文件的路径名</param>
		/// </summary>
		public static void ChangePlayerSpotLightEnviroment(string fileName)
		{
			KMovieCommandArg _Arg = new KMovieCommandArg();
			_Arg.nActionType = (int)EnumMovieEditorCommand.CHANGE_PLAYER_SPOTLIGHT_ENVIROMENT;
			// This uses the same buffer pattern, with the spotlight environment command code.
			AtlDataHelper DataHelper = new AtlDataHelper(fileName);
			_Arg.nBufferLength = DataHelper.Length;
			_Arg.pbyBuffer = DataHelper.Ptr;
			new InteractiveHelper<KMovieCommandArg>().OnAction(ref _Arg, EngineLayer.atlEditor.OnAction);
			DataHelper.FreeHGlobal();
		}

		/// <summary> 设置编辑器状态
		/// <param name="_state">编辑器状态</param>
		/// <param name="nTimeShaft">TimeShaftField | PlayScope</param>
		/// <param name="nRangeBeginFrame">PlayScope</param>
		/// <param name="nEndFrame">PlayScope</param>
		/// </summary>
		public static void SetEditorState(EnumMovieEditorState _state, int nTimeShaft, int nRangeBeginFrame, int nEndFrame)
		{
            KMovieCommandArg _Arg = new KMovieCommandArg();
			_Arg.nActionType = (int)EnumMovieEditorCommand.SET_EDITOR_STATE;
			// The state enum goes into nTag as an int.
			_Arg.nTag = (int)_state;
			// The three frame parameters reuse fields named for other purposes: nTimeShaft goes
			// into nPropertyID and nEndFrame into nInstanceID, both cast to uint, while
			// nRangeBeginFrame stays int in nInstanceType. Under default unchecked casting, a
			// negative value such as -1 reaches the engine as 4294967295 in the uint fields.
			_Arg.nPropertyID = (uint)nTimeShaft;
			_Arg.nInstanceType = nRangeBeginFrame;
			_Arg.nInstanceID = (uint)nEndFrame;
            new InteractiveHelper<KMovieCommandArg>().OnAction(ref _Arg, EngineLayer.atlEditor.OnAction);
        }

		/// <summary> 对象下落到地面
		/// </summary>
		public static void ObjectDropToFloor()
		{
			KMovieCommandArg _Arg = new KMovieCommandArg();
			_Arg.nActionType = (int)EnumMovieEditorCommand.OBJECT_DROP_TOFLOOR;
            new InteractiveHelper<KMovieCommandArg>().OnAction(ref _Arg, EngineLayer.atlEditor.OnAction);
        }

		/// <summary> 选中对象
		/// <param name="nObjectID">对象ID</param>
		/// <param name="selOption">选中选项</param>
		/// </summary>
		public static void SelectedObj(uint nObjectID, EnumSelectionOption selOption)
		{
            KMovieCommandArg _Arg = new KMovieCommandArg();
			_Arg.nActionType = (int)EnumMovieEditorCommand.SELECTED_OBJ;
			_Arg.nInstanceID = nObjectID;
			// No object type is given, only the ID, so the instance type is set to
			// KMOVIE_OBJECT_NONE.
			_Arg.nInstanceType = (int)EnumObjectType.KMOVIE_OBJECT_NONE;
			// The selection option goes into nTag as an int.
			_Arg.nTag = (int)selOption;
            new InteractiveHelper<KMovieCommandArg>().OnAction(ref _Arg, EngineLayer.atlEditor.OnAction);
        }

		/// <summary> 选中一组对象
		/// <param name="listObjects">对象ID列表</param>
		/// <param name="selOption">选中选项</param>
		/// </summary>
		public static void SelectedObjs(System.Collections.Generic.List<uint> listObjects, EnumSelectionOption selOption)
		{
			// Reading Count throws if listObjects is null.
			int nObjectNum = listObjects.Count;
			// An empty list returns before any arg or buffer is created, so the engine is never
			// called.
			if (nObjectNum <= 0)
			{
				return;
			}

            KMovieCommandArg _Arg = new KMovieCommandArg();
			_Arg.nActionType = (int)EnumMovieEditorCommand.SELECTED_OBJS;
			_Arg.nInstanceType = (int)EnumObjectType.KMOVIE_OBJECT_NONE;
			_Arg.nTag = (int)selOption;
			// The buffer is sized for one 4-byte count plus 4 bytes per ID; for 3 IDs that is (1 +
			// 3) * 4 = 16 bytes. The count is copied in first, then the ID array.
			AtlDataHelper ObjectIDDataHelper = new AtlDataHelper((1 + nObjectNum) * 4);
			ObjectIDDataHelper.CopyFrom(nObjectNum);
			int[] arrayID = new int[nObjectNum];
			for (int i = 0; i < nObjectNum; i++)
			{
				// The uint IDs are cast to int for the buffer. Under default unchecked casting, an
				// ID above int.MaxValue becomes negative but keeps its bit pattern.
				arrayID[i] = (int)(listObjects[i]);
			}

			ObjectIDDataHelper.CopyFrom(arrayID, nObjectNum);
			_Arg.pbyBuffer = ObjectIDDataHelper.Ptr;
			_Arg.nBufferLength = ObjectIDDataHelper.Length;
            new InteractiveHelper<KMovieCommandArg>().OnAction(ref _Arg, EngineLayer.atlEditor.OnAction);
			// FreeHGlobal is called only after OnAction returns, as with the file-based commands.
			ObjectIDDataHelper.FreeHGlobal();
		}

		/// <summary> 反选所有对象
		/// </summary>
		public static void UnselectedObj()
		{
            KMovieCommandArg _Arg = new KMovieCommandArg();
			// No ID is set, so this command applies to the current selection as a whole.
			_Arg.nActionType = (int)EnumMovieEditorCommand.UNSELECTED_OBJS;
            new InteractiveHelper<KMovieCommandArg>().OnAction(ref _Arg, EngineLayer.atlEditor.OnAction);
        }

        /// <summary> 添加动作
        /// <param name="_ActionType">动作类型</param>
        /// <param name="nObjectID">对象ID</param>
        /// <retunr>动作ID</retunr>
        /// </summary>
        public static uint AddAction(EnumActionType _ActionType, uint nObjectID)
        {
            KMovieCommandArg _Arg = new KMovieCommandArg();
            _Arg.nActionType = (int)EnumMovieEditorCommand.ADD_ACTION;
            // The action kind goes in nInstanceType and the target object's ID in nTag, cast from
            // uint to int.
            _Arg.nInstanceType = (int)_ActionType;
            _Arg.nTag = (int)nObjectID;
            new InteractiveHelper<KMovieCommandArg>().OnAction(ref _Arg, EngineLayer.atlEditor.OnAction);
            // The new action ID is read back from nInstanceID after the call, which is why the arg
            // is passed by ref.
            return _Arg.nInstanceID;
        }

        /// <summary> 删除动作
        /// <param name="nActionID">动作ID</param>
        /// </summary>
        public static void RemoveAction(uint nActionID)
        {
            KMovieCommandArg _Arg = new KMovieCommandArg();
            _Arg.nActionType = (int)EnumMovieEditorCommand.REMOVE_ACTION;
            // Only the action ID is supplied; no object ID or type is sent.
            _Arg.nInstanceID = nActionID;
            new InteractiveHelper<KMovieCommandArg>().OnAction(ref _Arg, EngineLayer.atlEditor.OnAction);
        }

        /// <summary> 添加对象
        /// <param name="objType">对象类型</param>
        /// <retunr>对象ID </retunr>
        /// </summary>
        public static uint AddObject(EnumObjectType objType)
        {
            KMovieCommandArg _Arg = new KMovieCommandArg();
            _Arg.nActionType = (int)EnumMovieEditorCommand.ADD_OBJECT;
            // The only input is the object type in nInstanceType.
            _Arg.nInstanceType = (int)objType;
            new InteractiveHelper<KMovieCommandArg>().OnAction(ref _Arg, EngineLayer.atlEditor.OnAction);
            // The engine's new object ID comes back in nInstanceID.
            return _Arg.nInstanceID;
        }

        /// <summary> 删除一个对象
        /// <param name="objId">对象ID</param>
        /// </summary>
        public static void RemoveObject(uint objId)
        {
            KMovieCommandArg _Arg = new KMovieCommandArg();
            _Arg.nActionType = (int)EnumMovieEditorCommand.REMOVE_OBJECT;
            _Arg.nInstanceID = objId;
            // As in SelectedObj, the type is KMOVIE_OBJECT_NONE, so the object is identified by
            // its ID alone.
            _Arg.nInstanceType = (int)EnumObjectType.KMOVIE_OBJECT_NONE;

            new InteractiveHelper<KMovieCommandArg>().OnAction(ref _Arg, EngineLayer.atlEditor.OnAction);
        }
    }
}
