/*
 * Holds fixed lookup tables that classify a set of face deformation parameters and list face pose
 * names; there is no logic beyond the static data. Three enums classify a parameter by facial
 * part, by place and by transform kind, and each enum value also serves as the index of its
 * display text in m_BoneParamTypeName, m_BoneParamPlaceName or m_BoneParamRTSTypeName. The
 * attribute table and the CN and EN name tables are parallel, with 187 entries each, so one index
 * picks the same parameter in all three. Entries are grouped by part and, inside each part, by
 * translation, then rotation, then scale. The 146 pose names form a separate list that no index
 * links to the other tables.
 */
using System;

namespace MovieEditor
{
    /// <summary>
    /// Every member is a constant, a static readonly table or a nested type, so callers read
    /// everything through the class name and no instance is needed. With no access modifier the
    /// class is internal to its assembly. The readonly modifier only fixes each array reference;
    /// single elements can still be overwritten, and that would change the shared data for every
    /// reader in the process. Part ranges in the parallel tables are Face 0–44, Brows 45–66, Nose
    /// 67–96, Mouth 97–146, Eye 147–178, Eyelash 179–184 and EyeBall 185–186.
    /// </summary>
    class MetaBoneParamClassify //MetaBone预设变形参数分类
    {
        /// <summary>
        /// 描点类型
        /// </summary>
        public enum BoneParamType
        {
            /// <summary>
            /// The explicit 0 keeps each value equal to its position in m_BoneParamTypeName, so
            /// m_BoneParamTypeName[(int)BoneParamType.Face] gives "脸部". Inserting or reordering
            /// members here shifts every later value and breaks that pairing unless the name array
            /// moves the same way. Face owns attribute rows 0–44: translation 0–18, rotation 19–30
            /// and scale 31–44, spread over the places E_TOU to XIA_HE.
            /// </summary>
            Face = 0,
            /// <summary>
            /// Value 1, shown as "嘴部". It is declared second, but its block comes fourth in the
            /// attribute table, after Face, Brows and Nose, at rows 97–146 (translation 97–115,
            /// rotation 116–129, scale 130–146). Code that walks the table must not assume the rows
            /// are sorted by this enum's value.
            /// </summary>
            Mouth,
            /// <summary>
            /// Value 2, shown as "眼部". Its rows are 147–178, split into translation 147–157,
            /// rotation 158–169 and scale 170–178, and they cover the five places YAN_ZHENG_TI to
            /// WAI_YAN_JIAO.
            /// </summary>
            Eye,
            /// <summary>
            /// Value 3. As a worked example, m_BoneParamTypeName[(int)BoneParamType.Nose] is
            /// m_BoneParamTypeName[3], which is "鼻子". Nose rows are 67–96: translation 67–77,
            /// rotation 78–84 and scale 85–96, all with EN names that start with Nose.
            /// </summary>
            Nose,
            /// <summary>
            /// Value 4, shown as "眉毛". Its block is the second in the table, at 45–66 (translation
            /// 45–53, rotation 54–61, scale 62–66). The EN names for these rows use the Elbow
            /// prefix exactly as written, for example ElbowStartTX at row 46, so a search by the
            /// prefix "Brow" finds none of them.
            /// </summary>
            Brows,
            /// <summary>
            /// Value 5, shown as "睫毛". It has only rotation rows, 179–184, with no translation or
            /// scale entries. A filter that asks for Eyelash together with Translation or Scale
            /// therefore returns an empty set and must be handled as such.
            /// </summary>
            Eyelash,
            /// <summary>
            /// Value 6 is the last one, matching the seven entries of m_BoneParamTypeName. Rows 185
            /// and 186 are its only rows, and both are rotations: EyeBallRZ pairs with 眼球左右 and
            /// EyeBallRX with 眼球上下.
            /// </summary>
            EyeBall,
        }
        /// <summary>
        /// 描点位置
        /// </summary>
        public enum BoneParamPlace
        {
            /// <summary>
            /// The explicit 0 makes every place value equal its index in m_BoneParamPlaceName,
            /// which holds for all 27 places in their listed order; value 0 gives "额头". This place
            /// has three rows: translation at 0 and 1 (ForeHeadTY, ForeHeadTZ) and rotation at 19
            /// (ForeHeadRX), with no scale. The CN labels at rows 1 and 19 are both 额头上下, so a CN
            /// label cannot act as a lookup key; use the index or the EN name.
            /// </summary>
            E_TOU = 0, 
            /// <summary>
            /// Value 1, shown as "苹果肌". It has translation rows 2–4 (AppleTX, AppleTY, AppleTZ) and
            /// rotation rows 20–22 in the order AppleRY, AppleRZ, AppleRX, with no scale. Because
            /// the rotation rows are not ordered X, Y, Z, read the axis from the EN name rather
            /// than from the row's offset inside its group.
            /// </summary>
            PING_GUO_JI,
            /// <summary>
            /// Value 2, shown as "下巴". Its rows are translation 5–6 (ChinTY, ChinTZ), rotation 23
            /// (ChinRX) and scale 31–33 (ChinSX, ChinSY, ChinSZ). The axis letter does not fix the
            /// CN direction word: ChinSY at row 32 is labelled 下巴上下, while AppleTY at row 3 is
            /// labelled 苹果肌前后. Always take the label from the CN table at the same index.
            /// </summary>
            XIA_BA,
            /// <summary>
            /// Value 3, shown as "颧骨". It is one of the places with a full set of nine rows:
            /// translation 7–9 (MalarTX to MalarTZ), rotation 24–26 (MalarRY, MalarRZ, MalarRX) and
            /// scale 34–36 (MalarSX to MalarSZ).
            /// </summary>
            QUAN_GU,
            /// <summary>
            /// Value 4, shown as "脸颊". Like QUAN_GU it has nine rows, using the Cheek prefix:
            /// translation 10–12, rotation 27–29 in the order CheekRY, CheekRZ, CheekRX, and scale
            /// 37–39.
            /// </summary>
            LIAN_JIA,
            /// <summary>
            /// Value 5, shown as "下颌". It has twelve rows that span two EN name groups. Translation
            /// 13–15 are ChinEdgeTX to ChinEdgeTZ, labelled 下颌角…, and 16–18 are ChinBottomTX to
            /// ChinBottomTZ, labelled 下颌…. Rotation is row 30 (ChinBottomRX). Scale is rows 40–44:
            /// ChinEdgeSX to ChinEdgeSZ, then ChinBottomSX and ChinBottomSZ. One place value can
            /// therefore stand for more than one EN prefix.
            /// </summary>
            XIA_HE,

            /// <summary>
            /// Value 6, shown as "嘴部整体"; the mouth places come before the brow places here, in the
            /// same order as the name array. It has sixteen rows: translation 97–102, rotation
            /// 116–118 and scale 130–136. These cover MouthGrp, UMouthGrp and DMouthGrp names; for
            /// example, row 99 is UMouthGrpTY with the label 上唇整体前后. The CN labels at 97 and 98
            /// (整体前后, 整体上下) are written above the 嘴巴 group marker, yet by index they pair with
            /// MouthGrpTY and MouthGrpTZ.
            /// </summary>
            ZUI_ZHENG_TI,
            /// <summary>
            /// Value 7, shown as "嘴角". It has translation rows 103–105 (modiolusTX to modiolusTZ)
            /// and rotation rows 119–121 (modiolusRY, modiolusRZ, modiolusRX), with no scale rows,
            /// so it is one of the seven places that lack Scale.
            /// </summary>
            ZUI_JIAO, 
            /// <summary>
            /// Value 8, shown as "上唇". Its fourteen rows mix the middle and side parts under one
            /// place. Translation 106–110 are UpMouthMTY, UpMouthMTZ and UMouthSideTX to
            /// UMouthSideTZ. Rotation is 122–125 and scale is 137–141, and in each group the
            /// UpMouthM rows come before the UMouthSide rows.
            /// </summary>
            SHANG_CHUN,
            /// <summary>
            /// Value 9, shown as "下唇". It mirrors SHANG_CHUN with the DMouthM and DMouthSide names:
            /// translation 111–115, rotation 126–129 and scale 142–146. Row 146 (DMouthSideSY,
            /// labelled 下唇两侧上下) is the last mouth row.
            /// </summary>
            XIA_CHUN,

            /// <summary>
            /// Value 10, shown as "眉毛整体". It has only two rows: row 45 (ElbowGrpTZ, 整体上下) and row
            /// 61 (ElbowGrpRY, 整体左右). The first is at the start of its group and the second at the
            /// end, so the row order inside a part does not follow the place value.
            /// </summary>
            MEI_ZHENG_TI,
            /// <summary>
            /// Value 11, shown as "眉头". It has translation rows 46–48 (ElbowStartTX to
            /// ElbowStartTZ) and rotation rows 54–56 in the order ElbowStartRZ, ElbowStartRX,
            /// ElbowStartRY. Its scale rows are 62–64 (ElbowStartSX to ElbowStartSZ).
            /// </summary>
            MEI_TOU,
            /// <summary>
            /// Value 12, shown as "眉尾". It has translation rows 49–51 (ElbowEndTX to ElbowEndTZ)
            /// and rotation rows 57–59 (ElbowEndRY, ElbowEndRZ, ElbowEndRX). Its scale rows are
            /// only 65–66 (ElbowEndSX, ElbowEndSY), so there is no Z scale here.
            /// </summary>
            MEI_WEI,
            /// <summary>
            /// Value 13, shown as "眉间". It has translation rows 52–53 (ElbowMiddleTY,
            /// ElbowMiddleTZ) and rotation row 60 (ElbowMiddleRX), with no scale rows.
            /// </summary>
            MEI_JIAN,

            /// <summary>
            /// Value 14, shown as "眼睛整体". Its nine rows are translation 147–149 (EyeGrpTX to
            /// EyeGrpTZ), rotation 158–160 (EyeGrpRY, EyeGrpRZ, EyeGrpRX) and scale 170–172. The CN
            /// labels at 147–149 (整体左右, 整体前后, 整体上下) are written above the 眼睛 group marker, yet by
            /// index they belong to these rows.
            /// </summary>
            YAN_ZHENG_TI, 
            /// <summary>
            /// Value 15, shown as "上眼皮". It has translation rows 150–151 (EyeUTX, EyeUTZ) and
            /// rotation rows 161–162 (EyeURY, EyeURX). Its scale rows are 173–175 (EyeUSX to
            /// EyeUSZ), which makes it the only eye place apart from YAN_ZHENG_TI with three scale
            /// rows.
            /// </summary>
            SHANG_YAN_PI,
            /// <summary>
            /// Value 16, shown as "下眼皮". It has translation rows 152–153 (EyeDTX, EyeDTZ), rotation
            /// rows 163–164 (EyeDRY, EyeDRZ) and a single scale row, 176 (EyeDSY).
            /// </summary>
            XIA_YAN_PI,
            /// <summary>
            /// Value 17, shown as "内眼角". It has translation rows 154–155 (EyeITX, EyeITZ) and
            /// rotation rows 165–167 (EyeIRY, EyeIRZ, EyeIRX). Its only scale row is 177 (EyeISY).
            /// </summary>
            NEI_YAN_JIAO,
            /// <summary>
            /// Value 18, shown as "外眼角". It has translation rows 156–157 (EyeOTX, EyeOTZ), rotation
            /// rows 168–169 (EyeORY, EyeORX) and scale row 178 (EyeOSY). Row 178 is the last Eye
            /// row, before the eyelash block.
            /// </summary>
            WAI_YAN_JIAO,

            /// <summary>
            /// Value 19, shown as "鼻部整体". It has translation rows 67–68 (NoseGrpTY, NoseGrpTZ),
            /// rotation row 78 (NoseGrpRX) and scale rows 85–87 (NoseGrpSX to NoseGrpSZ). The CN
            /// labels at 67 and 68 are written before the 鼻子 group marker, yet by index they pair
            /// with NoseGrpTY and NoseGrpTZ.
            /// </summary>
            BI_ZHENG_TI,
            /// <summary>
            /// Value 20; as a worked example, m_BoneParamPlaceName[(int)BoneParamPlace.BI_TOU] is
            /// m_BoneParamPlaceName[20], which is "鼻头". Its rows are translation 69–70 (NoseTipTY,
            /// NoseTipTZ), rotation 79 (NoseTipRX) and scale 88–89 (NoseTipSX, NoseTipSY).
            /// </summary>
            BI_TOU,
            /// <summary>
            /// Value 21, shown as "鼻翼". It has translation rows 71–73 (NoseEdgeTX to NoseEdgeTZ)
            /// and rotation rows 80–82 (NoseEdgeRY, NoseEdgeRZ, NoseEdgeRX), so it is the only nose
            /// place with three rotation rows. Its scale rows are 90–91.
            /// </summary>
            BI_YI, 
            /// <summary>
            /// Value 22, shown as "鼻梁". It has translation rows 74–75 (NoseBridgeTY, NoseBridgeTZ),
            /// rotation row 83 (NoseBridgeRX) and scale rows 92–94 (NoseBridgeSX to NoseBridgeSZ).
            /// </summary>
            BI_LIANG,
            /// <summary>
            /// Value 23, shown as "鼻底". It has translation rows 76–77, rotation row 84
            /// (NoseBottomRX) and scale rows 95–96. Row 96 (NoseBottomSY) is the last nose row.
            /// </summary>
            BI_DI,

            /// <summary>
            /// Value 24, shown as "上睫毛". It has rotation rows only, 179–181: EyeLashURZ, EyeLashURX
            /// and EyeLashURY, labelled 上睫毛左右, 上睫毛上下 and 上睫毛前后.
            /// </summary>
            SHANG_JIE_MAO,
            /// <summary>
            /// Value 25, shown as "下睫毛". It has rotation rows only, 182–184 (EyeLashDRZ,
            /// EyeLashDRX, EyeLashDRY), in the same axis order as SHANG_JIE_MAO.
            /// </summary>
            XIA_JIE_MAO,

            /// <summary>
            /// Value 26 is the last place, matching index 26 of the 27-entry m_BoneParamPlaceName.
            /// Both YAN_QIU and BoneParamType.EyeBall display the text "眼球", but they read it from
            /// two different arrays by two different indices (26 and 6). Its rows are 185–186.
            /// </summary>
            YAN_QIU,
        }

        //描点变形类型
        public enum BoneParamRTSType
        {
            /// <summary>
            /// Index 0 into m_BoneParamRTSTypeName, shown as "位移". In every part's block the
            /// translation rows come first. The EN name carries a T just before its final axis
            /// letter, as in ForeHeadTY.
            /// </summary>
            Translation = 0,
            /// <summary>
            /// Index 1, shown as "旋转". The EN names of these rows use R before the axis letter.
            /// This is the only kind found in the Eyelash and EyeBall rows.
            /// </summary>
            Rotation,
            /// <summary>
            /// Index 2, shown as "缩放". The EN names of these rows use S before the axis letter. No
            /// scale rows exist for seven places: E_TOU, PING_GUO_JI, ZUI_JIAO, MEI_ZHENG_TI,
            /// MEI_JIAN, SHANG_JIE_MAO, XIA_JIE_MAO and YAN_QIU aside, that is, the two eyelash
            /// places and YAN_QIU included among those counted.
            /// </summary>
            Scale,
        }


         /// <summary>
         /// Equals the length of m_MetaFacePoseNameArray_EN, whose 146 names run from
         /// L_brow_raiseIn at index 0 to C_eye_right at index 145. That array is not declared from
         /// this constant, so adding or removing a pose name leaves this value unchanged unless it
         /// is edited as well. The pose list is not parallel to the 187-entry parameter tables.
         /// </summary>
         public const int MAX_MATE_POSE_NUM = 146; //meta pose 默认数量
        /// <summary>
        /// No table in this class has 115 entries or is declared from this value. It is therefore
        /// not the length of the parameter tables (187) or of the pose name list (146), and
        /// changing it resizes nothing here.
        /// </summary>
        public const int META_FACE_POSE_BONE_NUM = 115;//FacePose bone 数量
        /// <summary>
        /// 描点关联类型
        /// </summary>
        public struct MetaBoneParamAttribute
        {
            /// <summary>
            /// The facial part of one row, and the index of its text in m_BoneParamTypeName. All
            /// rows of one Type sit in a single contiguous block, for example Nose at 67–96. A
            /// default-constructed value has all three fields at 0 (Face, E_TOU, Translation),
            /// which is the same triple as rows 0 and 1, so a default value cannot be told apart
            /// from a real row by its fields.
            /// </summary>
            public BoneParamType Type;
            /// <summary>
            /// The place of one row, and the index of its text in m_BoneParamPlaceName. Several
            /// rows share one place and differ only in axis, which shows in the EN name (rows 2–4
            /// are AppleTX, AppleTY and AppleTZ). Inside each part, rows with the same Place and
            /// RTSType are adjacent.
            /// </summary>
            public BoneParamPlace Place;
            /// <summary>
            /// The transform kind of one row. It agrees with the T, R or S letter just before the
            /// final axis letter of the EN name at the same index; for example, row 21 is Rotation
            /// and its name is AppleRZ. Array elements are structs, so copying one into a local
            /// copies its values, while writing through the array index changes the shared entry.
            /// </summary>
            public BoneParamRTSType RTSType;
        }
        /// <summary>
        /// Sets nothing. Every table and constant is static and is built by the type's static
        /// initialization before first use, so an instance carries no data of its own.
        /// </summary>
        public MetaBoneParamClassify()
        {

        }
        /// <summary>
        /// 描点类型名称
        /// </summary>
        public readonly static string[] m_BoneParamTypeName = new string[]
        {
             "脸部",
             "嘴部",
             "眼部",
             "鼻子",
             "眉毛",
             "睫毛",
             "眼球",
        };




        /// <summary>
        /// 描点位置名称
        /// </summary>
        public readonly static string[] m_BoneParamPlaceName = new string[]
        {
            "额头",
            "苹果肌",
            "下巴",
            "颧骨",
            "脸颊",
            "下颌",
            "嘴部整体",
            "嘴角",
            "上唇",
            "下唇",
            "眉毛整体",
            "眉头",
            "眉尾",
            "眉间",
            "眼睛整体",
            "上眼皮",
            "下眼皮",
            "内眼角",
            "外眼角",
            "鼻部整体",
            "鼻头",
            "鼻翼",
            "鼻梁",
            "鼻底",
            "上睫毛",
            "下睫毛",
            "眼球",
        };
        /// <summary>
        ///  描点变形类型名称
        /// </summary>
        public readonly static string[] m_BoneParamRTSTypeName = new string[]
        {
             "位移",
             "旋转",
             "缩放",
        };

        /// <summary>
        /// 本套变形相关信息索引
        /// </summary>
        public readonly static MetaBoneParamAttribute[] m_MetaBoneParamAttributeArray = new MetaBoneParamAttribute[] 
        {
            //脸部位移
            new MetaBoneParamAttribute(){ Type = BoneParamType.Face, Place = BoneParamPlace.E_TOU, RTSType = BoneParamRTSType.Translation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Face, Place = BoneParamPlace.E_TOU, RTSType = BoneParamRTSType.Translation},

            new MetaBoneParamAttribute(){ Type = BoneParamType.Face, Place = BoneParamPlace.PING_GUO_JI, RTSType = BoneParamRTSType.Translation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Face, Place = BoneParamPlace.PING_GUO_JI, RTSType = BoneParamRTSType.Translation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Face, Place = BoneParamPlace.PING_GUO_JI, RTSType = BoneParamRTSType.Translation},

            new MetaBoneParamAttribute(){ Type = BoneParamType.Face, Place = BoneParamPlace.XIA_BA, RTSType = BoneParamRTSType.Translation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Face, Place = BoneParamPlace.XIA_BA, RTSType = BoneParamRTSType.Translation},

            new MetaBoneParamAttribute(){ Type = BoneParamType.Face, Place = BoneParamPlace.QUAN_GU, RTSType = BoneParamRTSType.Translation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Face, Place = BoneParamPlace.QUAN_GU, RTSType = BoneParamRTSType.Translation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Face, Place = BoneParamPlace.QUAN_GU, RTSType = BoneParamRTSType.Translation},

            new MetaBoneParamAttribute(){ Type = BoneParamType.Face, Place = BoneParamPlace.LIAN_JIA, RTSType = BoneParamRTSType.Translation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Face, Place = BoneParamPlace.LIAN_JIA, RTSType = BoneParamRTSType.Translation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Face, Place = BoneParamPlace.LIAN_JIA, RTSType = BoneParamRTSType.Translation},

            new MetaBoneParamAttribute(){ Type = BoneParamType.Face, Place = BoneParamPlace.XIA_HE, RTSType = BoneParamRTSType.Translation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Face, Place = BoneParamPlace.XIA_HE, RTSType = BoneParamRTSType.Translation},

            new MetaBoneParamAttribute(){ Type = BoneParamType.Face, Place = BoneParamPlace.XIA_HE, RTSType = BoneParamRTSType.Translation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Face, Place = BoneParamPlace.XIA_HE, RTSType = BoneParamRTSType.Translation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Face, Place = BoneParamPlace.XIA_HE, RTSType = BoneParamRTSType.Translation},

            new MetaBoneParamAttribute(){ Type = BoneParamType.Face, Place = BoneParamPlace.XIA_HE, RTSType = BoneParamRTSType.Translation},


            //脸部旋转
            new MetaBoneParamAttribute(){ Type = BoneParamType.Face, Place = BoneParamPlace.E_TOU, RTSType = BoneParamRTSType.Rotation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Face, Place = BoneParamPlace.PING_GUO_JI, RTSType = BoneParamRTSType.Rotation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Face, Place = BoneParamPlace.PING_GUO_JI, RTSType = BoneParamRTSType.Rotation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Face, Place = BoneParamPlace.PING_GUO_JI, RTSType = BoneParamRTSType.Rotation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Face, Place = BoneParamPlace.XIA_BA, RTSType = BoneParamRTSType.Rotation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Face, Place = BoneParamPlace.QUAN_GU, RTSType = BoneParamRTSType.Rotation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Face, Place = BoneParamPlace.QUAN_GU, RTSType = BoneParamRTSType.Rotation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Face, Place = BoneParamPlace.QUAN_GU, RTSType = BoneParamRTSType.Rotation},
           
            new MetaBoneParamAttribute(){ Type = BoneParamType.Face, Place = BoneParamPlace.LIAN_JIA, RTSType = BoneParamRTSType.Rotation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Face, Place = BoneParamPlace.LIAN_JIA, RTSType = BoneParamRTSType.Rotation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Face, Place = BoneParamPlace.LIAN_JIA, RTSType = BoneParamRTSType.Rotation},
           
            new MetaBoneParamAttribute(){ Type = BoneParamType.Face, Place = BoneParamPlace.XIA_HE, RTSType = BoneParamRTSType.Rotation},
           

            //脸部缩放
            new MetaBoneParamAttribute(){ Type = BoneParamType.Face, Place = BoneParamPlace.XIA_BA, RTSType = BoneParamRTSType.Scale},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Face, Place = BoneParamPlace.XIA_BA, RTSType = BoneParamRTSType.Scale},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Face, Place = BoneParamPlace.XIA_BA, RTSType = BoneParamRTSType.Scale},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Face, Place = BoneParamPlace.QUAN_GU, RTSType = BoneParamRTSType.Scale},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Face, Place = BoneParamPlace.QUAN_GU, RTSType = BoneParamRTSType.Scale},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Face, Place = BoneParamPlace.QUAN_GU, RTSType = BoneParamRTSType.Scale},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Face, Place = BoneParamPlace.LIAN_JIA, RTSType = BoneParamRTSType.Scale},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Face, Place = BoneParamPlace.LIAN_JIA, RTSType = BoneParamRTSType.Scale},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Face, Place = BoneParamPlace.LIAN_JIA, RTSType = BoneParamRTSType.Scale},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Face, Place = BoneParamPlace.XIA_HE, RTSType = BoneParamRTSType.Scale},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Face, Place = BoneParamPlace.XIA_HE, RTSType = BoneParamRTSType.Scale},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Face, Place = BoneParamPlace.XIA_HE, RTSType = BoneParamRTSType.Scale},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Face, Place = BoneParamPlace.XIA_HE, RTSType = BoneParamRTSType.Scale},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Face, Place = BoneParamPlace.XIA_HE, RTSType = BoneParamRTSType.Scale},


            //眉毛
            //眉毛位移
            new MetaBoneParamAttribute(){ Type = BoneParamType.Brows, Place = BoneParamPlace.MEI_ZHENG_TI, RTSType = BoneParamRTSType.Translation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Brows, Place = BoneParamPlace.MEI_TOU, RTSType = BoneParamRTSType.Translation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Brows, Place = BoneParamPlace.MEI_TOU, RTSType = BoneParamRTSType.Translation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Brows, Place = BoneParamPlace.MEI_TOU, RTSType = BoneParamRTSType.Translation},

            new MetaBoneParamAttribute(){ Type = BoneParamType.Brows, Place = BoneParamPlace.MEI_WEI, RTSType = BoneParamRTSType.Translation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Brows, Place = BoneParamPlace.MEI_WEI, RTSType = BoneParamRTSType.Translation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Brows, Place = BoneParamPlace.MEI_WEI, RTSType = BoneParamRTSType.Translation},

            new MetaBoneParamAttribute(){ Type = BoneParamType.Brows, Place = BoneParamPlace.MEI_JIAN, RTSType = BoneParamRTSType.Translation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Brows, Place = BoneParamPlace.MEI_JIAN, RTSType = BoneParamRTSType.Translation},
            //眉毛旋转
            new MetaBoneParamAttribute(){ Type = BoneParamType.Brows, Place = BoneParamPlace.MEI_TOU, RTSType = BoneParamRTSType.Rotation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Brows, Place = BoneParamPlace.MEI_TOU, RTSType = BoneParamRTSType.Rotation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Brows, Place = BoneParamPlace.MEI_TOU, RTSType = BoneParamRTSType.Rotation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Brows, Place = BoneParamPlace.MEI_WEI, RTSType = BoneParamRTSType.Rotation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Brows, Place = BoneParamPlace.MEI_WEI, RTSType = BoneParamRTSType.Rotation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Brows, Place = BoneParamPlace.MEI_WEI, RTSType = BoneParamRTSType.Rotation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Brows, Place = BoneParamPlace.MEI_JIAN, RTSType = BoneParamRTSType.Rotation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Brows, Place = BoneParamPlace.MEI_ZHENG_TI, RTSType = BoneParamRTSType.Rotation},

            //眉毛缩放
            new MetaBoneParamAttribute(){ Type = BoneParamType.Brows, Place = BoneParamPlace.MEI_TOU, RTSType = BoneParamRTSType.Scale},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Brows, Place = BoneParamPlace.MEI_TOU, RTSType = BoneParamRTSType.Scale},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Brows, Place = BoneParamPlace.MEI_TOU, RTSType = BoneParamRTSType.Scale},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Brows, Place = BoneParamPlace.MEI_WEI, RTSType = BoneParamRTSType.Scale},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Brows, Place = BoneParamPlace.MEI_WEI, RTSType = BoneParamRTSType.Scale},

            //鼻子
            //鼻子位移
            new MetaBoneParamAttribute(){ Type = BoneParamType.Nose, Place = BoneParamPlace.BI_ZHENG_TI, RTSType = BoneParamRTSType.Translation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Nose, Place = BoneParamPlace.BI_ZHENG_TI, RTSType = BoneParamRTSType.Translation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Nose, Place = BoneParamPlace.BI_TOU, RTSType = BoneParamRTSType.Translation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Nose, Place = BoneParamPlace.BI_TOU, RTSType = BoneParamRTSType.Translation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Nose, Place = BoneParamPlace.BI_YI, RTSType = BoneParamRTSType.Translation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Nose, Place = BoneParamPlace.BI_YI, RTSType = BoneParamRTSType.Translation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Nose, Place = BoneParamPlace.BI_YI, RTSType = BoneParamRTSType.Translation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Nose, Place = BoneParamPlace.BI_LIANG, RTSType = BoneParamRTSType.Translation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Nose, Place = BoneParamPlace.BI_LIANG, RTSType = BoneParamRTSType.Translation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Nose, Place = BoneParamPlace.BI_DI, RTSType = BoneParamRTSType.Translation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Nose, Place = BoneParamPlace.BI_DI, RTSType = BoneParamRTSType.Translation},
            //鼻子旋转
            new MetaBoneParamAttribute(){ Type = BoneParamType.Nose, Place = BoneParamPlace.BI_ZHENG_TI, RTSType = BoneParamRTSType.Rotation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Nose, Place = BoneParamPlace.BI_TOU, RTSType = BoneParamRTSType.Rotation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Nose, Place = BoneParamPlace.BI_YI, RTSType = BoneParamRTSType.Rotation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Nose, Place = BoneParamPlace.BI_YI, RTSType = BoneParamRTSType.Rotation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Nose, Place = BoneParamPlace.BI_YI, RTSType = BoneParamRTSType.Rotation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Nose, Place = BoneParamPlace.BI_LIANG, RTSType = BoneParamRTSType.Rotation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Nose, Place = BoneParamPlace.BI_DI, RTSType = BoneParamRTSType.Rotation},
            //鼻子缩放
            new MetaBoneParamAttribute(){ Type = BoneParamType.Nose, Place = BoneParamPlace.BI_ZHENG_TI, RTSType = BoneParamRTSType.Scale},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Nose, Place = BoneParamPlace.BI_ZHENG_TI, RTSType = BoneParamRTSType.Scale},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Nose, Place = BoneParamPlace.BI_ZHENG_TI, RTSType = BoneParamRTSType.Scale},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Nose, Place = BoneParamPlace.BI_TOU, RTSType = BoneParamRTSType.Scale},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Nose, Place = BoneParamPlace.BI_TOU, RTSType = BoneParamRTSType.Scale},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Nose, Place = BoneParamPlace.BI_YI, RTSType = BoneParamRTSType.Scale},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Nose, Place = BoneParamPlace.BI_YI, RTSType = BoneParamRTSType.Scale},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Nose, Place = BoneParamPlace.BI_LIANG, RTSType = BoneParamRTSType.Scale},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Nose, Place = BoneParamPlace.BI_LIANG, RTSType = BoneParamRTSType.Scale},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Nose, Place = BoneParamPlace.BI_LIANG, RTSType = BoneParamRTSType.Scale},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Nose, Place = BoneParamPlace.BI_DI, RTSType = BoneParamRTSType.Scale},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Nose, Place = BoneParamPlace.BI_DI, RTSType = BoneParamRTSType.Scale},


            //嘴巴 
            //嘴巴位移
            new MetaBoneParamAttribute(){ Type = BoneParamType.Mouth, Place = BoneParamPlace.ZUI_ZHENG_TI, RTSType = BoneParamRTSType.Translation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Mouth, Place = BoneParamPlace.ZUI_ZHENG_TI, RTSType = BoneParamRTSType.Translation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Mouth, Place = BoneParamPlace.ZUI_ZHENG_TI, RTSType = BoneParamRTSType.Translation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Mouth, Place = BoneParamPlace.ZUI_ZHENG_TI, RTSType = BoneParamRTSType.Translation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Mouth, Place = BoneParamPlace.ZUI_ZHENG_TI, RTSType = BoneParamRTSType.Translation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Mouth, Place = BoneParamPlace.ZUI_ZHENG_TI, RTSType = BoneParamRTSType.Translation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Mouth, Place = BoneParamPlace.ZUI_JIAO, RTSType = BoneParamRTSType.Translation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Mouth, Place = BoneParamPlace.ZUI_JIAO, RTSType = BoneParamRTSType.Translation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Mouth, Place = BoneParamPlace.ZUI_JIAO, RTSType = BoneParamRTSType.Translation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Mouth, Place = BoneParamPlace.SHANG_CHUN, RTSType = BoneParamRTSType.Translation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Mouth, Place = BoneParamPlace.SHANG_CHUN, RTSType = BoneParamRTSType.Translation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Mouth, Place = BoneParamPlace.SHANG_CHUN, RTSType = BoneParamRTSType.Translation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Mouth, Place = BoneParamPlace.SHANG_CHUN, RTSType = BoneParamRTSType.Translation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Mouth, Place = BoneParamPlace.SHANG_CHUN, RTSType = BoneParamRTSType.Translation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Mouth, Place = BoneParamPlace.XIA_CHUN, RTSType = BoneParamRTSType.Translation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Mouth, Place = BoneParamPlace.XIA_CHUN, RTSType = BoneParamRTSType.Translation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Mouth, Place = BoneParamPlace.XIA_CHUN, RTSType = BoneParamRTSType.Translation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Mouth, Place = BoneParamPlace.XIA_CHUN, RTSType = BoneParamRTSType.Translation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Mouth, Place = BoneParamPlace.XIA_CHUN, RTSType = BoneParamRTSType.Translation},
            //嘴巴旋转
            new MetaBoneParamAttribute(){ Type = BoneParamType.Mouth, Place = BoneParamPlace.ZUI_ZHENG_TI, RTSType = BoneParamRTSType.Rotation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Mouth, Place = BoneParamPlace.ZUI_ZHENG_TI, RTSType = BoneParamRTSType.Rotation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Mouth, Place = BoneParamPlace.ZUI_ZHENG_TI, RTSType = BoneParamRTSType.Rotation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Mouth, Place = BoneParamPlace.ZUI_JIAO, RTSType = BoneParamRTSType.Rotation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Mouth, Place = BoneParamPlace.ZUI_JIAO, RTSType = BoneParamRTSType.Rotation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Mouth, Place = BoneParamPlace.ZUI_JIAO, RTSType = BoneParamRTSType.Rotation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Mouth, Place = BoneParamPlace.SHANG_CHUN, RTSType = BoneParamRTSType.Rotation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Mouth, Place = BoneParamPlace.SHANG_CHUN, RTSType = BoneParamRTSType.Rotation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Mouth, Place = BoneParamPlace.SHANG_CHUN, RTSType = BoneParamRTSType.Rotation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Mouth, Place = BoneParamPlace.SHANG_CHUN, RTSType = BoneParamRTSType.Rotation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Mouth, Place = BoneParamPlace.XIA_CHUN, RTSType = BoneParamRTSType.Rotation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Mouth, Place = BoneParamPlace.XIA_CHUN, RTSType = BoneParamRTSType.Rotation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Mouth, Place = BoneParamPlace.XIA_CHUN, RTSType = BoneParamRTSType.Rotation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Mouth, Place = BoneParamPlace.XIA_CHUN, RTSType = BoneParamRTSType.Rotation},
            //嘴巴缩放
            new MetaBoneParamAttribute(){ Type = BoneParamType.Mouth, Place = BoneParamPlace.ZUI_ZHENG_TI, RTSType = BoneParamRTSType.Scale},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Mouth, Place = BoneParamPlace.ZUI_ZHENG_TI, RTSType = BoneParamRTSType.Scale},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Mouth, Place = BoneParamPlace.ZUI_ZHENG_TI, RTSType = BoneParamRTSType.Scale},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Mouth, Place = BoneParamPlace.ZUI_ZHENG_TI, RTSType = BoneParamRTSType.Scale},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Mouth, Place = BoneParamPlace.ZUI_ZHENG_TI, RTSType = BoneParamRTSType.Scale},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Mouth, Place = BoneParamPlace.ZUI_ZHENG_TI, RTSType = BoneParamRTSType.Scale},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Mouth, Place = BoneParamPlace.ZUI_ZHENG_TI, RTSType = BoneParamRTSType.Scale},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Mouth, Place = BoneParamPlace.SHANG_CHUN, RTSType = BoneParamRTSType.Scale},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Mouth, Place = BoneParamPlace.SHANG_CHUN, RTSType = BoneParamRTSType.Scale},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Mouth, Place = BoneParamPlace.SHANG_CHUN, RTSType = BoneParamRTSType.Scale},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Mouth, Place = BoneParamPlace.SHANG_CHUN, RTSType = BoneParamRTSType.Scale},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Mouth, Place = BoneParamPlace.SHANG_CHUN, RTSType = BoneParamRTSType.Scale},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Mouth, Place = BoneParamPlace.XIA_CHUN, RTSType = BoneParamRTSType.Scale},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Mouth, Place = BoneParamPlace.XIA_CHUN, RTSType = BoneParamRTSType.Scale},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Mouth, Place = BoneParamPlace.XIA_CHUN, RTSType = BoneParamRTSType.Scale},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Mouth, Place = BoneParamPlace.XIA_CHUN, RTSType = BoneParamRTSType.Scale},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Mouth, Place = BoneParamPlace.XIA_CHUN, RTSType = BoneParamRTSType.Scale},




            //眼睛
            //眼睛位移
            new MetaBoneParamAttribute(){ Type = BoneParamType.Eye, Place = BoneParamPlace.YAN_ZHENG_TI, RTSType = BoneParamRTSType.Translation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Eye, Place = BoneParamPlace.YAN_ZHENG_TI, RTSType = BoneParamRTSType.Translation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Eye, Place = BoneParamPlace.YAN_ZHENG_TI, RTSType = BoneParamRTSType.Translation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Eye, Place = BoneParamPlace.SHANG_YAN_PI, RTSType = BoneParamRTSType.Translation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Eye, Place = BoneParamPlace.SHANG_YAN_PI, RTSType = BoneParamRTSType.Translation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Eye, Place = BoneParamPlace.XIA_YAN_PI, RTSType = BoneParamRTSType.Translation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Eye, Place = BoneParamPlace.XIA_YAN_PI, RTSType = BoneParamRTSType.Translation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Eye, Place = BoneParamPlace.NEI_YAN_JIAO, RTSType = BoneParamRTSType.Translation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Eye, Place = BoneParamPlace.NEI_YAN_JIAO, RTSType = BoneParamRTSType.Translation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Eye, Place = BoneParamPlace.WAI_YAN_JIAO, RTSType = BoneParamRTSType.Translation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Eye, Place = BoneParamPlace.WAI_YAN_JIAO, RTSType = BoneParamRTSType.Translation},
            //眼睛旋转
            new MetaBoneParamAttribute(){ Type = BoneParamType.Eye, Place = BoneParamPlace.YAN_ZHENG_TI, RTSType = BoneParamRTSType.Rotation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Eye, Place = BoneParamPlace.YAN_ZHENG_TI, RTSType = BoneParamRTSType.Rotation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Eye, Place = BoneParamPlace.YAN_ZHENG_TI, RTSType = BoneParamRTSType.Rotation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Eye, Place = BoneParamPlace.SHANG_YAN_PI, RTSType = BoneParamRTSType.Rotation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Eye, Place = BoneParamPlace.SHANG_YAN_PI, RTSType = BoneParamRTSType.Rotation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Eye, Place = BoneParamPlace.XIA_YAN_PI, RTSType = BoneParamRTSType.Rotation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Eye, Place = BoneParamPlace.XIA_YAN_PI, RTSType = BoneParamRTSType.Rotation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Eye, Place = BoneParamPlace.NEI_YAN_JIAO, RTSType = BoneParamRTSType.Rotation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Eye, Place = BoneParamPlace.NEI_YAN_JIAO, RTSType = BoneParamRTSType.Rotation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Eye, Place = BoneParamPlace.NEI_YAN_JIAO, RTSType = BoneParamRTSType.Rotation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Eye, Place = BoneParamPlace.WAI_YAN_JIAO, RTSType = BoneParamRTSType.Rotation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Eye, Place = BoneParamPlace.WAI_YAN_JIAO, RTSType = BoneParamRTSType.Rotation},
            //眼睛缩放
            new MetaBoneParamAttribute(){ Type = BoneParamType.Eye, Place = BoneParamPlace.YAN_ZHENG_TI, RTSType = BoneParamRTSType.Scale},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Eye, Place = BoneParamPlace.YAN_ZHENG_TI, RTSType = BoneParamRTSType.Scale},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Eye, Place = BoneParamPlace.YAN_ZHENG_TI, RTSType = BoneParamRTSType.Scale},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Eye, Place = BoneParamPlace.SHANG_YAN_PI, RTSType = BoneParamRTSType.Scale},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Eye, Place = BoneParamPlace.SHANG_YAN_PI, RTSType = BoneParamRTSType.Scale},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Eye, Place = BoneParamPlace.SHANG_YAN_PI, RTSType = BoneParamRTSType.Scale},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Eye, Place = BoneParamPlace.XIA_YAN_PI, RTSType = BoneParamRTSType.Scale},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Eye, Place = BoneParamPlace.NEI_YAN_JIAO, RTSType = BoneParamRTSType.Scale},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Eye, Place = BoneParamPlace.WAI_YAN_JIAO, RTSType = BoneParamRTSType.Scale},

            //睫毛
            //睫毛旋转
            new MetaBoneParamAttribute(){ Type = BoneParamType.Eyelash, Place = BoneParamPlace.SHANG_JIE_MAO, RTSType = BoneParamRTSType.Rotation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Eyelash, Place = BoneParamPlace.SHANG_JIE_MAO, RTSType = BoneParamRTSType.Rotation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Eyelash, Place = BoneParamPlace.SHANG_JIE_MAO, RTSType = BoneParamRTSType.Rotation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Eyelash, Place = BoneParamPlace.XIA_JIE_MAO, RTSType = BoneParamRTSType.Rotation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Eyelash, Place = BoneParamPlace.XIA_JIE_MAO, RTSType = BoneParamRTSType.Rotation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.Eyelash, Place = BoneParamPlace.XIA_JIE_MAO, RTSType = BoneParamRTSType.Rotation},


            //眼球
            //眼球旋转
            new MetaBoneParamAttribute(){ Type = BoneParamType.EyeBall, Place = BoneParamPlace.YAN_QIU, RTSType = BoneParamRTSType.Rotation},
            new MetaBoneParamAttribute(){ Type = BoneParamType.EyeBall, Place = BoneParamPlace.YAN_QIU, RTSType = BoneParamRTSType.Rotation},
        };

        /// <summary>
        /// 变形中文名
        /// </summary>
        public readonly static string[] m_MetaBoneNameArray_CN = new string[] 
        {
            //额头
            "额头前后",
            "额头上下",
            //苹果肌
            "苹果肌左右",
            "苹果肌前后",
            "苹果肌上下",
            //下巴
            "下巴前后",
            "下巴上下",
            //颧骨
            "颧骨左右",
            "颧骨前后",
            "颧骨上下",
            //脸颊
            "脸颊左右",
            "脸颊前后",
            "脸颊上下",
            //下颌角
            "下颌角左右",
            "下颌角前后",
            "下颌角上下",
            //下颌
            "下颌左右",
            "下颌前后",
            "下颌上下",

            "额头上下",
            "苹果肌前后",
            "苹果肌左右",
            "苹果肌上下",
            "下巴上下",
            "颧骨前后",
            "颧骨左右",
            "颧骨上下",
            "脸颊前后",
            "脸颊左右",
            "脸颊上下",
            "下颌上下",
            "下巴左右",
            "下巴上下",
            "下巴前后",
            "颧骨左右",
            "颧骨上下",
            "颧骨前后",
            "脸颊左右",
            "脸颊上下",
            "脸颊前后",
            "下颌角左右",
            "下颌角上下",
            "下颌角前后",
            "下颌左右",
            "下颌前后",

            //眉毛
            "整体上下",
            "眉头左右",
            "眉头前后",
            "眉头上下",
            "眉尾左右",
            "眉尾前后",
            "眉尾上下",
            "眉间前后",
            "眉间上下",
            "眉头左右",
            "眉头上下",
            "眉头前后",
            "眉尾前后",
            "眉尾左右",
            "眉尾上下",
            "眉间上下",
            "整体左右",
            "眉头左右",
            "眉头上下",
            "眉头前后",
            "眉尾左右",
            "眉尾上下",
            "整体前后",
            "整体上下",

            //鼻子
            "鼻头前后",
            "鼻头上下",
            "鼻翼左右",
            "鼻翼前后",
            "鼻翼上下",
            "鼻梁前后",
            "鼻梁上下",
            "鼻底前后",
            "鼻底上下",
            "整体上下",
            "鼻头上下",
            "鼻翼前后",
            "鼻翼左右",
            "鼻翼上下",
            "鼻梁上下",
            "鼻底上下",
            "整体左右",
            "整体前后",
            "整体上下",
            "鼻头左右",
            "鼻头上下",
            "鼻翼左右",
            "鼻翼上下",
            "鼻梁左右",
            "鼻梁上下",
            "鼻梁前后",
            "鼻底左右",
            "鼻底上下",
            "整体前后",
            "整体上下",

            //嘴巴
            "上唇整体前后",
            "下唇整体前后",
            "上唇整体上下",
            "下唇整体上下",
            "嘴角左右",
            "嘴角前后",
            "嘴角上下",
            "上唇中前后",
            "上唇中上下",
            "上唇两侧左右",
            "上唇两侧前后",
            "上唇两侧上下",
            "下唇中前后",
            "下唇中上下",
            "下唇两侧左右",
            "下唇两侧前后",
            "下唇两侧上下",
            "整体上下",
            "上唇整体上下",
            "下唇整体上下",
            "嘴角前后",
            "嘴角左右",
            "嘴角上下",
            "上唇中上下",
            "上唇两侧前后",
            "上唇两侧左右",
            "上唇两侧上下",
            "下唇中上下",
            "下唇两侧前后",
            "下唇两侧左右",
            "下唇两侧上下",
            "整体左右",
            "整体前后",
            "整体上下",
            "上唇整体前后",
            "下唇整体前后",
            "上唇整体上下",
            "下唇整体上下",
            "上唇中左右",
            "上唇中上下",
            "上唇中前后",
            "上唇两侧左右",
            "上唇两侧上下",
            "下唇中左右",
            "下唇中上下",
            "下唇中前后",
            "下唇两侧左右",
            "下唇两侧上下",
            "整体左右",
            "整体前后",
            "整体上下",

            //眼睛
            "上眼皮左右",
            "上眼皮上下",
            "下眼皮左右",
            "下眼皮上下",
            "内眼角左右",
            "内眼角上下",
            "外眼角左右",
            "外眼角上下",
            "整体左右",
            "整体前后",
            "整体上下",
            "上眼皮前后",
            "上眼皮上下",
            "下眼皮前后",
            "下眼皮左右",
            "内眼角前后",
            "内眼角左右",
            "内眼角上下",
            "外眼角前后",
            "外眼角上下",
            "整体左右",
            "整体前后",
            "整体上下",
            "上眼皮左右",
            "上眼皮上下",
            "上眼皮前后",
            "下眼皮上下",
            "内眼角上下",
            "外眼角上下",

            //睫毛
            "上睫毛左右",
            "上睫毛上下",
            "上睫毛前后",
            "下睫毛左右",
            "下睫毛上下",
            "下睫毛前后",

            //眼球
            "眼球左右",
            "眼球上下"
        };
        /// <summary>
        /// 变形英文名
        /// </summary>
        public readonly static string[] m_MetaBoneNameArray_EN = new string[] 
        {
            "ForeHeadTY",
            "ForeHeadTZ",

            "AppleTX",
            "AppleTY",
            "AppleTZ",
            
            "ChinTY",
            "ChinTZ",

            "MalarTX",
            "MalarTY",
            "MalarTZ",

            "CheekTX",
            "CheekTY",
            "CheekTZ",
            
            "ChinEdgeTX",
            "ChinEdgeTY",
            "ChinEdgeTZ",
            
            "ChinBottomTX",
            "ChinBottomTY",
            "ChinBottomTZ",


            "ForeHeadRX",
            

            "AppleRY",
            "AppleRZ",
            "AppleRX",
            
            "ChinRX",
            
            "MalarRY",
            "MalarRZ",
            "MalarRX",
            
            "CheekRY",
            "CheekRZ",
            "CheekRX",
            
            "ChinBottomRX",
            

            "ChinSX",
            "ChinSY",
            "ChinSZ",
            "MalarSX",
            "MalarSY",
            "MalarSZ",
            "CheekSX",
            "CheekSY",
            "CheekSZ",
            "ChinEdgeSX",
            "ChinEdgeSY",
            "ChinEdgeSZ",
            "ChinBottomSX",
            "ChinBottomSZ",

            "ElbowGrpTZ",
            "ElbowStartTX",
            "ElbowStartTY",
            "ElbowStartTZ",
            "ElbowEndTX",
            "ElbowEndTY",
            "ElbowEndTZ",
            "ElbowMiddleTY",
            "ElbowMiddleTZ",
            "ElbowStartRZ",
            "ElbowStartRX",
            "ElbowStartRY",
            "ElbowEndRY",
            "ElbowEndRZ",
            "ElbowEndRX",
            "ElbowMiddleRX",
            "ElbowGrpRY",
            "ElbowStartSX",
            "ElbowStartSY",
            "ElbowStartSZ",
            "ElbowEndSX",
            "ElbowEndSY",

            "NoseGrpTY",
            "NoseGrpTZ",
            "NoseTipTY",
            "NoseTipTZ",
            "NoseEdgeTX",
            "NoseEdgeTY",
            "NoseEdgeTZ",
            "NoseBridgeTY",
            "NoseBridgeTZ",
            "NoseBottomTY",
            "NoseBottomTZ",
            "NoseGrpRX",
            "NoseTipRX",
            "NoseEdgeRY",
            "NoseEdgeRZ",
            "NoseEdgeRX",
            "NoseBridgeRX",
            "NoseBottomRX",
            "NoseGrpSX",
            "NoseGrpSY",
            "NoseGrpSZ",
            "NoseTipSX",
            "NoseTipSY",
            "NoseEdgeSX",
            "NoseEdgeSY",
            "NoseBridgeSX",
            "NoseBridgeSY",
            "NoseBridgeSZ",
            "NoseBottomSX",
            "NoseBottomSY",

            "MouthGrpTY",
            "MouthGrpTZ",

            "UMouthGrpTY",
            "DMouthGrpTY",
            "UMouthGrpTZ",
            "DMouthGrpTZ",

            "modiolusTX",
            "modiolusTY",
            "modiolusTZ",

            "UpMouthMTY",
            "UpMouthMTZ",
            "UMouthSideTX",
            "UMouthSideTY",
            "UMouthSideTZ",
            "DMouthMTY",
            "DMouthMTZ",
            "DMouthSideTX",
            "DMouthSideTY",
            "DMouthSideTZ",
            "MouthGrpRX",
            "UMouthGrpRX",
            "DMouthGrpRX",
            
            "modiolusRY",
            "modiolusRZ",
            "modiolusRX",
            
            "UpMouthMRX",
            "UMouthSideRY",
            "UMouthSideRZ",
            "UMouthSideRX",
            
            "DMouthMRX",
            "DMouthSideRY",
            "DMouthSideRZ",
            "DMouthSideRX",
            
            "MouthGrpSX",
            "MouthGrpSY",
            "MouthGrpSZ",
            "UMouthGrpSY",
            "DMouthGrpSY",
            "UMouthGrpSZ",
            "DMouthGrpSZ",
            "UpMouthMSX",
            "UpMouthMSY",
            "UpMouthMSZ",
            "UMouthSideSX",
            "UMouthSideSY",
                                   
            "DMouthMSX",
            "DMouthMSY",
            "DMouthMSZ",
            "DMouthSideSX",
            "DMouthSideSY",

            "EyeGrpTX",
            "EyeGrpTY",
            "EyeGrpTZ",
            "EyeUTX",
            "EyeUTZ",
            "EyeDTX",
            "EyeDTZ",
            "EyeITX",
            "EyeITZ",
            "EyeOTX",
            "EyeOTZ",
            
            "EyeGrpRY",
            "EyeGrpRZ",
            "EyeGrpRX",
            
            "EyeURY",
            "EyeURX",
            
            "EyeDRY",
            "EyeDRZ",
            
            "EyeIRY",
            "EyeIRZ",
            "EyeIRX",
            
            "EyeORY",
            "EyeORX",

            "EyeGrpSX",
            "EyeGrpSY",
            "EyeGrpSZ",
            "EyeUSX",
            "EyeUSY",
            "EyeUSZ",
            "EyeDSY",
            "EyeISY",
            "EyeOSY",

            //睫毛
            "EyeLashURZ",
            "EyeLashURX",
            "EyeLashURY",
            "EyeLashDRZ",
            "EyeLashDRX",
            "EyeLashDRY",

            //眼球
            "EyeBallRZ",
            "EyeBallRX",
        };


        /// <summary>
        /// 表情动作名
        /// </summary>
        public readonly static string[] m_MetaFacePoseNameArray_EN = new string[] 
        {
            "L_brow_raiseIn",
            "R_brow_raiseIn",
            "L_brow_raiseOut",
            "R_brow_raiseOut",
            "L_brow_down",
            "R_brow_down",
            "L_brow_lateral",
            "R_brow_lateral",

            "L_eye_up",
            "L_eye_down",
            "L_eye_left",
            "L_eye_right",

            "R_eye_up",
            "R_eye_down",
            "R_eye_left",
            "R_eye_right",

            "L_eye_squintInner",
            "R_eye_squintInner",

            "L_eye_cheekRaise",
            "R_eye_cheekRaise",

            "L_eye_blink_In",
            "L_eye_blink_Out",
            "R_eye_blink_In",
            "R_eye_blink_Out",
                                        
            "L_eye_pupil_Out",
            "L_eye_pupil_In",
            "R_eye_pupil_Out",
            "R__eye_pupil_In",
                                        
            "L_eye_rotate_up",
            "L_eye_rotate_down",
            "L_eye_rotate_left",
            "L_eye_rotate_right",
                                        
            "R_eye_rotate_up",
            "R_eye_rotate_down",
            "R_eye_rotate_left",
            "R_eye_rotate_right",

            "L_nose_up",
            "L_nose_down",
            "L_nose_left",
            "L_nose_right",

            "R_nose_up",
            "R_nose_down",
            "R_nose_left",
            "R_nose_right",

            "C_mouth_up",
            "C_mouth_down",
            "C_mouth_left",
            "C_mouth_right",

            "L_mouth_upperLipRaise",
            "R_mouth_upperLipRaise",
            "L_mouth_sharpCornerPull",
            "R_mouth_sharpCornerPull",
            "L_mouth_cornerPull",
            "R_mouth_cornerPull",
            "L_mouth_dimple",
            "R_mouth_dimple",
            "L_mouth_cornerDepress",
            "R_mouth_cornerDepress",
            "L_mouth_stretch",
            "R_mouth_stretch",
            "L_mouth_lowerLipDepress",
            "R_mouth_lowerLipDepress",

            "L_mouth_suckBlow_Out",
            "L_mouth_suckBlow_In",
            "R_mouth_suckBlow_Out",
            "R_mouth_suckBlow_In",
            "L_mouth_purseU",
            "R_mouth_purseU",
            "L_mouth_purseD",
            "R_mouth_purseD",
            "L_mouth_towardsU",
            "R_mouth_towardsU",
            "L_mouth_towardsD",
            "R_mouth_towardsD",
            "L_mouth_funnelU",
            "R_mouth_funnelU",
            "L_mouth_funnelD",
            "R_mouth_funnelD",
            "L_mouth_lipsTogetherU",
            "R_mouth_lipsTogetherU",
            "L_mouth_lipsTogetherD",
            "R_mouth_lipsTogetherD",
            "L_mouth_pressU",
            "R_mouth_pressU",
            "L_mouth_pressD",
            "R_mouth_pressD",
            "L_mouth_lipsBlow",
            "R_mouth_lipsBlow",
            "L_mouth_tightenU",
            "R_mouth_tightenU",
            "L_mouth_tightenD",
            "R_mouth_tightenD",
            "L_mouth_lipsPressU",
            "R_mouth_lipsPressU",
            "L_mouth_lipBiteU",
            "R_mouth_lipBiteU",
            "L_mouth_lipBiteD",
            "R_mouth_lipBiteD",

            "R_mouth_stickyOuterU",
            "R_mouth_stickyInnerU",
            "C_mouth_stickyU",
            "L_mouth_stickyInnerU",
            "L_mouth_stickyOuterU",
            "R_mouth_stickyOuterD",
            "R_mouth_stickyInnerD",
            "C_mouth_stickyD",
            "L_mouth_stickyInnerD",
            "L_mouth_stickyOuterD",

            "L_mouth_lipSticky",
            "R_mouth_lipSticky",

            "C_tongue_up",
            "C_tongue_down",
            "C_tongue_left",
            "C_tongue_right",

            "C_tongue_inOut_out",
            "C_tongue_inOut_in",

            "C_tongue_narrowWide_out",
            "C_tongue_narrowWide_in",
            "C_tongue_roll_up",
            "C_tongue_roll_down",
            "C_tongue_roll_left",
            "C_tongue_roll_right",
            "C_tongue_press",
            "C_tongue_tip_up",
            "C_tongue_tip_down",
            "C_tongue_tip_left",
            "C_tongue_tip_right",
            "C_jaw_down",
            "C_jaw_right",
            "C_jaw_left",
            "L_jaw_clench",
            "R_jaw_clench",

            "C_jaw_fwdBack_out",
            "C_jaw_fwdBack_in",
            "C_upperteeth_fwdBack_out",
            "C_upperteeth_fwdBack_in",
            "C_lowerteeth_fwdBack_out",
            "C_lowerteeth_fwdBack_in",

            "L_brow_up",
            "R_brow_up",
            "L_mouth_corner_In",
            "R_mouth_corner_In",

            "C_eye_up",
            "C_eye_down",
            "C_eye_left",
            "C_eye_right",
        };
    }
}
