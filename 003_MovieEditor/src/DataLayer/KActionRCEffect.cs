/*
 * Binds one shader effect property to a timeline whose shape depends on that property's type. Init
 * stores identity values and four candidate timelines with one, two, three and four components.
 * GetTimeLines first resolves the stored property name against GARLATIXAttributeOperator, which
 * updates the index, type id and name values. It then returns only the timeline whose key matches
 * the resolved type id. The resolution step therefore runs on every GetTimeLines call.
 */
using System.Collections.Generic;
using MovieEditor.TimeLine;

namespace MovieEditor.DataLayer
{
  public class KActionRCEffect: KAction
  {
    public KActionRCEffect() { }

    #region Parameter Methods
    /// <summary>
    /// Index and TypeID start at -1 and the string values start empty, so a new action has no
    /// resolved property until a name is stored and resolved.
    /// </summary>
    public override void Init()
    {
      base.Init();

      AddKValue(EnumPropertyType.EPT_Action_PostRender_RCEffect_Index, -1);
      AddKValue(EnumPropertyType.EPT_Action_PostRender_RCEffect_TypeID, -1);
      AddKValue(EnumPropertyType.EPT_Action_PostRender_RCEffect_Guid, "");
      AddKValue(EnumPropertyType.EPT_Action_PostRender_RCEffect_Name, "");
      AddKValue(EnumPropertyType.EPT_Action_PostRender_RCEffect_EnableContinue, false);

      // PropertyName is the input to the lookup in ResEffectValueTypeFromPropertyName, and IsColor
      // starts false.
      AddKValue(EnumPropertyType.EPT_Action_PostRender_RCEffect_PropertyName, "");
      AddKValue(EnumPropertyType.EPT_Action_PostRender_RCEffect_IsColor, false);

      {
        // All four value timelines are created up front, so GetTimeLines can pick any one of them
        // by type without creating it at that point.
        KTimeLine tKTimeLine = new KTimeLine();
        tKTimeLine.UsefulRangeMin = this.StartFrame;
        tKTimeLine.UsefulRangeMax = this.EndFrame;
        this.AddKValue(EnumPropertyType.EPT_Action_PostRender_RCEffect_F32, tKTimeLine);
      }

      {
        KTimeLineXY tKTimeLineXY = new KTimeLineXY();
        tKTimeLineXY.UsefulRangeMin = this.StartFrame;
        tKTimeLineXY.UsefulRangeMax = this.EndFrame;
        
        AddKValue(EnumPropertyType.EPT_Action_PostRender_RCEffect_VECTOR2, tKTimeLineXY);
      }

      {
        KTimeLineXYZ tKTimeLineXYZ = new KTimeLineXYZ();
        tKTimeLineXYZ.UsefulRangeMin = this.StartFrame;
        tKTimeLineXYZ.UsefulRangeMax = this.EndFrame;
        AddKValue(EnumPropertyType.EPT_Action_PostRender_RCEffect_VECTOR3, tKTimeLineXYZ);
      }

      {
        KTimeLineXYZW tKTimeLineXYZW = new KTimeLineXYZW();
        tKTimeLineXYZW.UsefulRangeMin = this.StartFrame;
        tKTimeLineXYZW.UsefulRangeMax = this.EndFrame;
        AddKValue(EnumPropertyType.EPT_Action_PostRender_RCEffect_VECTOR4, tKTimeLineXYZW);
      }


    }

    /// <summary>
    /// The result has at most one entry. It is the timeline chosen by the resolved type id, named
    /// with the resolved property name.
    /// </summary>
    public override Dictionary<EnumPropertyType, KTimeLineBase> GetTimeLines(bool bClone = true)
    {
      Dictionary<EnumPropertyType, KTimeLineBase> resultValue = new Dictionary<EnumPropertyType, KTimeLineBase>();

      // This call refreshes Index, TypeID and PropertyName from the operator before they are read.
      // If the name is not found, it returns early and the previous TypeID stays, which is -1
      // right after Init.
      ResEffectValueTypeFromPropertyName();
      int valueType = (int)this[EnumPropertyType.EPT_Action_PostRender_RCEffect_TypeID];
      string propertyName = (string)this[EnumPropertyType.EPT_Action_PostRender_RCEffect_PropertyName];

      // TypeID is -1 to 3. The sum is cast to the enum and kept only if it equals one of the four
      // timeline keys tested next.
      EnumPropertyType eType = (EnumPropertyType)(valueType + 470);

      // Any other key, such as one produced by an unresolved type, leaves the dictionary empty.
      if (eType == EnumPropertyType.EPT_Action_PostRender_RCEffect_F32 ||
          eType == EnumPropertyType.EPT_Action_PostRender_RCEffect_VECTOR2 ||
          eType == EnumPropertyType.EPT_Action_PostRender_RCEffect_VECTOR3 ||
          eType == EnumPropertyType.EPT_Action_PostRender_RCEffect_VECTOR4)
      {
        KTimeLineBase tTimeLine = (KTimeLineBase)this[eType];
        if (bClone)
        {
          tTimeLine = (KTimeLineBase)tTimeLine.Clone();
        }
        tTimeLine.Tag = eType;
        tTimeLine.Name = propertyName;
        resultValue.Add(eType, tTimeLine);
      }

      return resultValue;
    }

    /// <summary>
    /// Looks the stored name up first as a full property name, then as a plain property name. It
    /// maps the found type name, compared case-insensitively, to 0 for f32, 1 for dvector2f, 2 for
    /// dvector3f and 3 for dvector4f. Any other type name leaves the result at -1.
    /// </summary>
    private int ResEffectValueTypeFromPropertyName()
    {
      int valueType = -1;
      string propertyName = (string)this[EnumPropertyType.EPT_Action_PostRender_RCEffect_PropertyName];
      int index = GARLATIXAttributeOperator.Instance.GetRCEffectIndexByFullPropertyName(propertyName);
      if (index < 0)
      {
        index = GARLATIXAttributeOperator.Instance.GetRCEffectIndexByPropertyName(propertyName);
      }

      // When neither lookup finds the name, none of the stored values are changed.
      if (index < 0)
      {
        return -1;
      }

      string typeName = GARLATIXAttributeOperator.Instance.GetRCEffectPropertyTypeNameByIndex(index);
      if(string.Compare(typeName, "f32", true) == 0)
      {
        valueType = 0;
      }
      else if (string.Compare(typeName, "dvector2f", true) == 0)
      {
        valueType = 1;
      }
      else if (string.Compare(typeName, "dvector3f", true) == 0)
      {
        valueType = 2;
      }
      else if (string.Compare(typeName, "dvector4f", true) == 0)
      {
        valueType = 3;
      }

      // The stored name is replaced by the one the operator returns for the found index. Index,
      // TypeID and PropertyName are then written together, so TypeID can be -1 even though Index
      // is valid.
      propertyName = GARLATIXAttributeOperator.Instance.GetRCEffectPropertyNameByIndex(index);
      this[EnumPropertyType.EPT_Action_PostRender_RCEffect_Index] = index;
      this[EnumPropertyType.EPT_Action_PostRender_RCEffect_TypeID] = valueType;
      this[EnumPropertyType.EPT_Action_PostRender_RCEffect_PropertyName] = propertyName;

      return 1;
    }
    #endregion Parameter Methods
  }
}
