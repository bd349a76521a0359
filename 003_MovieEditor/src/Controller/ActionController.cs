/*
 * Creates timeline actions on a plot element and registers them through
 * PlotDataManager.Instance.AddAction. Each KElement overload builds a list of KValue properties,
 * such as a name text, a start frame, a length, an animation resource or a script, and passes it
 * with an action type, a group Guid, this controller as sender and true. The uint overloads look
 * the element up with GetElement and hand it to the KElement overload. Any exception is caught,
 * shown in a message box prefixed with a method label, and turned into a null return.
 */
using System;
using System.Windows.Forms;
using MovieEditor.DataLayer;
using ResourcePack;
using MovieEditor.XmlFile;
using System.Xml.Linq;

namespace MovieEditor.Controller
{
    internal class ActionController
    {
        /// <summary>
        /// Created once during type initialization; every caller goes through Instance and shares
        /// this one controller.
        /// </summary>
        static ActionController s_ActionController = new ActionController();

        public static ActionController Instance { get { return s_ActionController; } }

        public KAction AddActionScript(KElement element, KScript script, Guid actionGroupGuid)
        {
            try
            {
                // A script action starts at the current time-shaft frame, because the caller gives
                // no start frame.
                int startFrame = PlotDataManager.Instance.TimeShaft;
                string actionPrefix = Helper.GetActionPrefix(EnumActionType.EAT_Script);
                // The name joins the script-type prefix and the script's file name without
                // extension with an underscore. The result is then passed through
                // Helper.ActionTextAppendIndex along with the element's ID.
                string actionName = actionPrefix + "_" + FileHelper.GetFileNameNoExt(script.Name);

                System.Collections.Generic.List<KValue> listValue = new System.Collections.Generic.List<KValue>();
                actionName = Helper.ActionTextAppendIndex(actionName, element.ID);
                listValue.Add(new KValue(EnumPropertyType.EPT_TEXT, actionName));

                listValue.Add(new KValue(EnumPropertyType.EPT_ActionStartFrame, startFrame));
                listValue.Add(new KValue(EnumPropertyType.EPT_Action_Script_Param, script));
                // Only script actions are added under the caller's actionGroupGuid; the other
                // methods here pass Guid.Empty.
                KAction action = PlotDataManager.Instance.AddAction(element.ID, EnumActionType.EAT_Script, listValue, actionGroupGuid,
                    this, true);
                // Only this method sends ActionSelected to every view, so the new script action
                // becomes the selected one.
                PlotDataManager.Instance.UpdateAllView(this, ViewEventId.ActionSelected, action, null);
                return action;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("ActionController::AddActionScript() " + ex.Message);
                return null;
            }
        }

        public KAction AddActionScript(uint elementID, KScript script, Guid actionGroupGuid)
        {
            KElement element = PlotDataManager.Instance.GetElement(elementID);
            return AddActionScript(element, script, actionGroupGuid);
        }

        public KAction AddActionNewFaceAnimation(KElement element, string strAniName, int nStartFrame, float fAniLength = -1f)
        {
            try
            {
                if (element == null)
                    return null;

                System.Collections.Generic.List<KValue> listValue = new System.Collections.Generic.List<KValue>();
                // -1f is the default and means the length is unknown, so it is read from the
                // animation resource. Any other value, including 0, is used as given.
                if (fAniLength == -1f)
                    fAniLength = CommandHelper.GetAnimationFrameLength(strAniName);
                listValue.Add(new KValue(EnumPropertyType.EPT_Action_Animation_AniResource, strAniName));
                listValue.Add(new KValue(EnumPropertyType.EPT_ActionStartFrame, nStartFrame));
                listValue.Add(new KValue(EnumPropertyType.EPT_ActionLength, fAniLength));
                // No EPT_TEXT entry is added here, unlike AddActorAnimation, so the action is
                // created without a name property.
                KAction action = PlotDataManager.Instance.AddAction(element.ID, EnumActionType.EAT_NewFaceAnimation, listValue, Guid.Empty, this, true);
                return action;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("ActionController::AddActionNewFaceAnimation() " + ex.Message);
                return null;
            }



        }

        public KAction AddActionNewFaceAnimation(uint elementID, string strAniName, int nStartFrame, float fAniLength = -1f)
        {
            KElement element = PlotDataManager.Instance.GetElement(elementID);
            return AddActionNewFaceAnimation(element, strAniName, nStartFrame, fAniLength);
        }

        public KAction AddActorAnimation(KElement element, string strAniName, int nStartFrame, float fAniLength = -1f)
        {
            try
            {
                if (element == null)
                    return null;

                System.Collections.Generic.List<KValue> listValue = new System.Collections.Generic.List<KValue>();
                //Body Action
                if (fAniLength == -1f)
                    fAniLength = CommandHelper.GetAnimationFrameLength(strAniName);
                string actionPrefix = Helper.GetActionPrefix(EnumActionType.EAT_ActorAnimation);
                // The file name without extension is appended to the prefix. For example,
                // strAniName "data\\anim\\run.ani" adds "_run" to the prefix before
                // ActionTextAppendIndex runs.
                actionPrefix += "_" + System.IO.Path.GetFileNameWithoutExtension(strAniName);
                actionPrefix = Helper.ActionTextAppendIndex(actionPrefix, element.ID);
                listValue.Add(new KValue(EnumPropertyType.EPT_Action_Animation_AniResource, strAniName));
                listValue.Add(new KValue(EnumPropertyType.EPT_ActionStartFrame, nStartFrame));
                listValue.Add(new KValue(EnumPropertyType.EPT_ActionLength, fAniLength));
                listValue.Add(new KValue(EnumPropertyType.EPT_TEXT, actionPrefix));

                KAction action = PlotDataManager.Instance.AddAction(
                    element.ID,
                    EnumActionType.EAT_ActorAnimation,
                    listValue,
                    Guid.Empty, this, true);

                return action;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("ActionController::AddActionBodyAnimation() " + ex.Message);
                return null;
            }
        }

        public KAction AddActorAnimation(uint elementID, string strAniName, int nStartFrame, float fAniLength = -1f)
        {
            KElement element = PlotDataManager.Instance.GetElement(elementID);
            return AddActorAnimation(element, strAniName, nStartFrame, fAniLength);
        }

        public KAction AddCustomAction(KElement element, string strActionPath , int nStartFrame)
        {
            try
            {
                if (element == null)
                    return null;
                // The extension check ignores case, so "a.ACTION" passes. Any other extension, or
                // no extension, returns null without a message.
                if (System.IO.Path.GetExtension(strActionPath).ToLower() != ".action")
                    return null;

                // The file is loaded as XML and converted into an action type plus a property
                // list. A missing or malformed file throws and ends in the catch block.
                DataLayer.ActionParam actionParam = XmlConverter._LoadActionParam(XElement.Load(strActionPath));
                if (actionParam != null)
                {
                    // The action type stored in the file must be allowed for the element's object
                    // type. On a mismatch an information box names both types and nothing is
                    // added.
                    if (!Helper.CheckActionBind(element.MovieObject.Type, actionParam.actionType))
                    {
                        MessageBox.Show(string.Format("Action<{0}>不能添加到Object<{1}>", actionParam.actionType, element.MovieObject.Type), "类型不匹配!!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return null;
                    }
                }

                // A start frame of 0 or below keeps the start frame stored in the file; only a
                // positive value replaces it.
                if (nStartFrame > 0)
                {
                    // Find returns the type's default value when no entry matches, so a missing
                    // start-frame entry is detected by comparing with EPT_IllEgalType.
                    KValue startFrameValue = actionParam.listValue.Find(delegate(KValue key) { return key.Type == EnumPropertyType.EPT_ActionStartFrame; });
                    if(startFrameValue.Type !=EnumPropertyType.EPT_IllEgalType)
                    {
                        // Removing, changing and adding the entry again leaves the new start frame
                        // as the last item in the list.
                        actionParam.listValue.Remove(startFrameValue);
                        startFrameValue.Value = nStartFrame;
                        actionParam.listValue.Add(startFrameValue);
                    }
                }
                // The action type comes from the file, not from a fixed enum value as in the other
                // methods.
                KAction action = PlotDataManager.Instance.AddAction(element.ID, actionParam.actionType, actionParam.listValue , Guid.Empty, this, true);
                return action;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("ActionController::AddActionBodyAnimation() " + ex.Message);
                return null;
            }
        }

        public KAction AddCustomAction(uint elementID, string strActionPath, int nStartFrame)
        {
            KElement element = PlotDataManager.Instance.GetElement(elementID);
            return AddCustomAction(element , strActionPath , nStartFrame);
        }
    }
}
