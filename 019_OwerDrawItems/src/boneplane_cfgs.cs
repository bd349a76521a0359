/*
 * Hard-coded layout and look for a bone picker, held as two readonly arrays. bucfgs lists fifty
 * ButtonCfg entries. The first twenty use "bip01 " names and the following thirty use "bip01_horse
 * " names, so two skeletons share one array. styfgs lists nine StyleCfg entries. A button finds
 * its colours by matching its style_name to a StyleCfg.name, and every style name used in bucfgs
 * has exactly one match in styfgs. Both arrays are instance field initializers, so each
 * boneplane_cfgs object builds its own copies. readonly stops only reassignment of the fields; the
 * elements and their fields can still be changed.
 */
using System.Windows.Forms;

public class boneplane_cfgs
{

    /// <summary>
    /// Each entry's arguments are, in order: bone name, style name, shape, direction, x, y, width
    /// and height, then a display label that is stored in bindstr. Coordinates are small fractions,
    /// roughly -0.91 to 0.80. In the human entries the head sits at y 0.80 and the toes at -0.91,
    /// and left and right parts mirror in x; for example, "bip01 l calf" is at 0.16 and "bip01 r
    /// calf" at -0.16, with equal size 0.13 by 0.40. Bone names are all distinct, but labels repeat
    /// between the two skeletons (the head, pelvis and neck labels appear twice). Any lookup by
    /// label can therefore match more than one entry.
    /// </summary>
    public readonly OwerDrawItems.ButtonCfg[] bucfgs = new OwerDrawItems.ButtonCfg[]
    {
new OwerDrawItems.ButtonCfg("bip01 l toe0"          ,"leftLimb"             ,OwerDrawItems.GraphicType.HalfEllipse  ,OwerDrawItems.GraphicDirection.Direction_Down  ,  0.16f,-0.91f,0.13f,0.07f ,"左脚"  )
,new OwerDrawItems.ButtonCfg("bip01 spine1"        ,"Body"                 ,OwerDrawItems.GraphicType.Arrow        ,OwerDrawItems.GraphicDirection.Direction_Down  ,  0.00f, 0.26f,0.33f,0.15f ,"腰1"  )
,new OwerDrawItems.ButtonCfg("bip01 spine2"        ,"Body"                 ,OwerDrawItems.GraphicType.Arrow        ,OwerDrawItems.GraphicDirection.Direction_Down  ,  0.00f, 0.41f,0.40f,0.15f ,"胸"  )
,new OwerDrawItems.ButtonCfg("bip01 neck"          ,"Body"                 ,OwerDrawItems.GraphicType.Rectangle    ,OwerDrawItems.GraphicDirection.Direction_None  ,  0.00f, 0.57f,0.13f,0.16f ,"颈"  )
,new OwerDrawItems.ButtonCfg("bip01 r calf"        ,"rightLimb"            ,OwerDrawItems.GraphicType.Rectangle    ,OwerDrawItems.GraphicDirection.Direction_None  , -0.16f,-0.28f,0.13f,0.40f ,"右大腿"  )
,new OwerDrawItems.ButtonCfg("bip01 l calf"        ,"leftLimb"            ,OwerDrawItems.GraphicType.Rectangle     ,OwerDrawItems.GraphicDirection.Direction_None   ,  0.16f,-0.28f,0.13f,0.40f ,"左大腿"  )
,new OwerDrawItems.ButtonCfg("bip01 r upperarm"    ,"rightLimb"            ,OwerDrawItems.GraphicType.Rhomb        ,OwerDrawItems.GraphicDirection.Direction_None  , -0.19f, 0.54f,0.22f,0.10f ,"右肩"  )
,new OwerDrawItems.ButtonCfg("b_rh"                ,"rightLimb"            ,OwerDrawItems.GraphicType.HalfEllipse  ,OwerDrawItems.GraphicDirection.Direction_Down  , -0.36f,-0.11f,0.10f,0.05f ,"右手"  )
,new OwerDrawItems.ButtonCfg("bip01 l hand"        ,"leftLimb"             ,OwerDrawItems.GraphicType.Rectangle    ,OwerDrawItems.GraphicDirection.Direction_None  ,  0.36f, 0.09f,0.10f,0.34f ,"左前臂"  )
,new OwerDrawItems.ButtonCfg("bip01 spine"         ,"Body"                 ,OwerDrawItems.GraphicType.Arrow        ,OwerDrawItems.GraphicDirection.Direction_Down  ,  0.00f, 0.12f,0.28f,0.15f ,"腰2"  )
,new OwerDrawItems.ButtonCfg("bip01 r hand"        ,"rightLimb"            ,OwerDrawItems.GraphicType.Rectangle    ,OwerDrawItems.GraphicDirection.Direction_None  , -0.36f, 0.09f,0.10f,0.34f ,"右小臂"  )
,new OwerDrawItems.ButtonCfg("bip01 l foot"        ,"leftLimb"             ,OwerDrawItems.GraphicType.Rectangle    ,OwerDrawItems.GraphicDirection.Direction_None  ,  0.16f,-0.68f,0.13f,0.40f ,"左小腿"  )
,new OwerDrawItems.ButtonCfg("bip01 head"          ,"Head"                 ,OwerDrawItems.GraphicType.Ellipse      ,OwerDrawItems.GraphicDirection.Direction_None  ,  0.00f, 0.80f,0.29f,0.30f ,"头"  )
,new OwerDrawItems.ButtonCfg("bip01 r toe0"        ,"rightLimb"            ,OwerDrawItems.GraphicType.HalfEllipse  ,OwerDrawItems.GraphicDirection.Direction_Down  , -0.16f,-0.91f,0.13f,0.07f ,"右脚"  )
,new OwerDrawItems.ButtonCfg("b_lh"                ,"leftLimb"             ,OwerDrawItems.GraphicType.HalfEllipse  ,OwerDrawItems.GraphicDirection.Direction_Down  ,  0.36f,-0.11f,0.10f,0.05f ,"左手"  )
,new OwerDrawItems.ButtonCfg("bip01 l upperarm"    ,"leftLimb"             ,OwerDrawItems.GraphicType.Rhomb        ,OwerDrawItems.GraphicDirection.Direction_None  ,  0.19f, 0.54f,0.22f,0.10f ,"左肩"  )
,new OwerDrawItems.ButtonCfg("bip01 pelvis"        ,"Center"               ,OwerDrawItems.GraphicType.HalfEllipse  ,OwerDrawItems.GraphicDirection.Direction_Down  ,  0.00f,-0.03f,0.40f,0.13f ,"根"  )
,new OwerDrawItems.ButtonCfg("bip01 r foot"        ,"rightLimb"            ,OwerDrawItems.GraphicType.Rectangle    ,OwerDrawItems.GraphicDirection.Direction_None  , -0.16f,-0.68f,0.13f,0.40f ,"右小腿"  )
,new OwerDrawItems.ButtonCfg("bip01 l foretwist"   ,"leftLimb"             ,OwerDrawItems.GraphicType.Rectangle    ,OwerDrawItems.GraphicDirection.Direction_None  ,  0.36f, 0.43f,0.10f,0.34f ,"左上臂"  )
,new OwerDrawItems.ButtonCfg("bip01 r foretwist"   ,"rightLimb"            ,OwerDrawItems.GraphicType.Rectangle    ,OwerDrawItems.GraphicDirection.Direction_None  , -0.36f, 0.43f,0.10f,0.34f ,"右上臂"  )

,new OwerDrawItems.ButtonCfg("bip01_horse head"    ,"Head"                 ,OwerDrawItems.GraphicType.Rectangle    ,OwerDrawItems.GraphicDirection.Direction_Left  , -0.15f,0.71f,0.28f,0.15f ,"头"  )
,new OwerDrawItems.ButtonCfg("bip01_horse neck3"   ,"Head"                 ,OwerDrawItems.GraphicType.Ellipse      ,OwerDrawItems.GraphicDirection.Direction_None  ,  0.05f,0.68f,0.10f,0.10f ,"颈3"  )
,new OwerDrawItems.ButtonCfg("bip01_horse neck2"   ,"Head"                 ,OwerDrawItems.GraphicType.Rhomb        ,OwerDrawItems.GraphicDirection.Direction_None  ,  0.14f,0.61f,0.20f,0.14f ,"颈2"  )
,new OwerDrawItems.ButtonCfg("bip01_horse neck1"   ,"Head"                 ,OwerDrawItems.GraphicType.Rhomb        ,OwerDrawItems.GraphicDirection.Direction_None  ,  0.26f,0.53f,0.24f,0.17f ,"颈1"  )
,new OwerDrawItems.ButtonCfg("bip01_horse neck"    ,"Head"                 ,OwerDrawItems.GraphicType.Ellipse      ,OwerDrawItems.GraphicDirection.Direction_None  ,  0.35f,0.41f,0.12f,0.12f ,"颈"  )
,new OwerDrawItems.ButtonCfg("bip01_horse spine"   ,"Body"                 ,OwerDrawItems.GraphicType.Ellipse      ,OwerDrawItems.GraphicDirection.Direction_None  ,  0.23f,0.23f,0.30f,0.30f ,"脊椎1"  )
,new OwerDrawItems.ButtonCfg("bip01_horse l upperarm" ,"leftLimb"          ,OwerDrawItems.GraphicType.Ellipse      ,OwerDrawItems.GraphicDirection.Direction_None  ,  0.03f,0.23f,0.10f,0.10f ,"左前肢"  )
,new OwerDrawItems.ButtonCfg("bip01_horse l forearm" ,"leftLimb"           ,OwerDrawItems.GraphicType.Rectangle    ,OwerDrawItems.GraphicDirection.Direction_None  , -0.09f,0.23f,0.13f,0.10f ,"左前肢1"  )
,new OwerDrawItems.ButtonCfg("bip01_horse l hand"  ,"leftLimb"             ,OwerDrawItems.GraphicType.Rectangle    ,OwerDrawItems.GraphicDirection.Direction_None  , -0.23f,0.26f,0.13f,0.10f ,"左前蹄"  )
,new OwerDrawItems.ButtonCfg("bip01_horse l finger0" ,"leftFinger1"        ,OwerDrawItems.GraphicType.Rectangle    ,OwerDrawItems.GraphicDirection.Direction_None  , -0.33f,0.27f,0.07f,0.12f ,"左前蹄1"  )
,new OwerDrawItems.ButtonCfg("bip01_horse l finger01","leftFinger2"        ,OwerDrawItems.GraphicType.Rectangle    ,OwerDrawItems.GraphicDirection.Direction_Left  , -0.42f,0.29f,0.08f,0.15f ,"左前蹄2"  )
,new OwerDrawItems.ButtonCfg("bip01_horse r upperarm","rightLimb"          ,OwerDrawItems.GraphicType.Ellipse      ,OwerDrawItems.GraphicDirection.Direction_None  ,  0.08f,0.11f,0.07f,0.07f ,"右前肢"  )
,new OwerDrawItems.ButtonCfg("bip01_horse r forearm" ,"rightLimb"          ,OwerDrawItems.GraphicType.Rectangle    ,OwerDrawItems.GraphicDirection.Direction_None  , -0.01f,0.11f,0.10f,0.09f ,"右前肢1"  )
,new OwerDrawItems.ButtonCfg("bip01_horse r hand"  ,"rightLimb"            ,OwerDrawItems.GraphicType.Rectangle    ,OwerDrawItems.GraphicDirection.Direction_None  , -0.11f,0.07f,0.10f,0.09f ,"右前蹄"  )
,new OwerDrawItems.ButtonCfg("bip01_horse r finger0" ,"rightFinger1"       ,OwerDrawItems.GraphicType.Rectangle    ,OwerDrawItems.GraphicDirection.Direction_None  , -0.18f,0.09f,0.05f,0.10f ,"右前蹄1"  )
,new OwerDrawItems.ButtonCfg("bip01_horse r finger01","rightFinger2"       ,OwerDrawItems.GraphicType.Rectangle    ,OwerDrawItems.GraphicDirection.Direction_None  , -0.24f,0.11f,0.06f,0.12f ,"右前蹄2"  )
,new OwerDrawItems.ButtonCfg("bip01_horse spine1"  ,"Body"                 ,OwerDrawItems.GraphicType.Rectangle    ,OwerDrawItems.GraphicDirection.Direction_None  ,  0.21f,-0.08f,0.20f,0.24f ,"脊椎2"  )
,new OwerDrawItems.ButtonCfg("bip01_horse pelvis"  ,"Center"               ,OwerDrawItems.GraphicType.Ellipse      ,OwerDrawItems.GraphicDirection.Direction_None  ,  0.21f,-0.38f,0.32f,0.32f ,"根"  )
,new OwerDrawItems.ButtonCfg("bip01_horse l calf"  ,"leftLimb"             ,OwerDrawItems.GraphicType.Rectangle    ,OwerDrawItems.GraphicDirection.Direction_None  , -0.05f,-0.39f,0.18f,0.10f ,"左后肢"  )
,new OwerDrawItems.ButtonCfg("bip01_horse l foot"  ,"leftLimb"             ,OwerDrawItems.GraphicType.Rectangle    ,OwerDrawItems.GraphicDirection.Direction_None  , -0.23f,-0.36f,0.18f,0.10f ,"左后蹄"  )
,new OwerDrawItems.ButtonCfg("bip01_horse l toe0"     ,"leftFinger1"        ,OwerDrawItems.GraphicType.Rectangle    ,OwerDrawItems.GraphicDirection.Direction_None  , -0.36f,-0.35f,0.07f,0.12f ,"左后蹄1"  )
,new OwerDrawItems.ButtonCfg("bip01_horse l toe01"  ,"leftFinger2"        ,OwerDrawItems.GraphicType.Rectangle    ,OwerDrawItems.GraphicDirection.Direction_None  , -0.44f,-0.33f,0.08f,0.15f ,"左后蹄2"  )
,new OwerDrawItems.ButtonCfg("bip01_horse r calf"  ,"rightLimb"            ,OwerDrawItems.GraphicType.Rectangle    ,OwerDrawItems.GraphicDirection.Direction_None  ,  0.01f,-0.51f,0.13f,0.09f ,"右后肢"  )
,new OwerDrawItems.ButtonCfg("bip01_horse r foot"  ,"rightLimb"            ,OwerDrawItems.GraphicType.Rectangle    ,OwerDrawItems.GraphicDirection.Direction_None  , -0.13f,-0.53f,0.13f,0.09f ,"右后蹄"  )
,new OwerDrawItems.ButtonCfg("bip01_horse r toe0"  ,"rightFinger1"        ,OwerDrawItems.GraphicType.Rectangle    ,OwerDrawItems.GraphicDirection.Direction_None  , -0.23f,-0.51f,0.05f,0.10f ,"右后蹄1"  )
,new OwerDrawItems.ButtonCfg("bip01_horse r toe01" ,"rightFinger2"        ,OwerDrawItems.GraphicType.Rectangle    ,OwerDrawItems.GraphicDirection.Direction_None  , -0.28f,-0.49f,0.06f,0.12f ,"右后蹄2"  )
,new OwerDrawItems.ButtonCfg("bip01_horse tail1"   ,"Body"                 ,OwerDrawItems.GraphicType.Rectangle    ,OwerDrawItems.GraphicDirection.Direction_None  ,  0.17f,-0.62f,0.10f,0.05f ,"马尾1"  )
,new OwerDrawItems.ButtonCfg("bip01_horse tail2"   ,"Body"                 ,OwerDrawItems.GraphicType.Rectangle    ,OwerDrawItems.GraphicDirection.Direction_None  ,  0.06f,-0.64f,0.10f,0.05f ,"马尾2"  )
,new OwerDrawItems.ButtonCfg("bip01_horse tail3"   ,"Body"                 ,OwerDrawItems.GraphicType.Rectangle    ,OwerDrawItems.GraphicDirection.Direction_None  , -0.08f,-0.65f,0.15f,0.05f ,"马尾3"  )
,new OwerDrawItems.ButtonCfg("bip01_horse tail4"   ,"Body"                 ,OwerDrawItems.GraphicType.Ellipse      ,OwerDrawItems.GraphicDirection.Direction_None  , -0.21f,-0.65f,0.10f,0.08f ,"马尾4"  )
};

    /// <summary>
    /// Colour arrays are ARGB, and every component is 255 alpha, so all colours are opaque. In each
    /// style the waiting and moveon brush colours are equal, so only the pen colour changes on
    /// hover. All nine styles share the same selected pen {255, 250, 0, 0} and selected brush {255,
    /// 233, 150, 122}, and all use pen width 1. "Center", "leftFinger2" and "rightFinger2" carry
    /// identical values, so they look the same while still being separate names that a button's
    /// style_name must match exactly.
    /// </summary>
    public readonly OwerDrawItems.StyleCfg[] styfgs = new OwerDrawItems.StyleCfg[]
        {        new OwerDrawItems.StyleCfg("Head"               ,1f,new int[] { 255, 100, 180, 200 }, new int[] { 255, 140, 220, 240 }, new int[] { 255, 250, 0, 0 }, new int[] { 255, 220, 248, 252 }, new int[] { 255, 220, 248, 252 }, new int[] { 255, 233, 150, 122 })
                ,new OwerDrawItems.StyleCfg("leftLimb"          ,1f,new int[] { 255, 007, 136, 007 }, new int[] { 255, 160, 250, 160 }, new int[] { 255, 250, 0, 0 }, new int[] { 255, 128, 211, 129 }, new int[] { 255, 128, 211, 129 }, new int[] { 255, 233, 150, 122 })
                ,new OwerDrawItems.StyleCfg("rightLimb"         ,1f,new int[] { 255, 040, 040, 176 }, new int[] { 255, 160, 160, 255 }, new int[] { 255, 250, 0, 0 }, new int[] { 255, 146, 147, 230 }, new int[] { 255, 146, 147, 230 }, new int[] { 255, 233, 150, 122 })
                ,new OwerDrawItems.StyleCfg("Body"              ,1f,new int[] { 255, 8, 110, 135 }, new int[] { 255, 200, 241, 249 }, new int[] { 255, 250, 0, 0 }, new int[] { 255, 130, 198, 211 }, new int[] { 255, 130, 198, 211 }, new int[] { 255, 233, 150, 122 })
                ,new OwerDrawItems.StyleCfg("Center"            ,1f,new int[] { 255, 224, 198, 085 }, new int[] { 255, 250, 250, 220 }, new int[] { 255, 250, 0, 0 }, new int[] { 255, 251, 240, 184 }, new int[] { 255, 251, 240, 184 }, new int[] { 255, 233, 150, 122 })
                ,new OwerDrawItems.StyleCfg("leftFinger1"       ,1f,new int[] { 255, 148, 177, 027 }, new int[] { 255, 230, 250, 190 }, new int[] { 255, 250, 0, 0 }, new int[] { 255, 217, 230, 148 }, new int[] { 255, 217, 230, 148 }, new int[] { 255, 233, 150, 122 })
                ,new OwerDrawItems.StyleCfg("leftFinger2"       ,1f,new int[] { 255, 224, 198, 085 }, new int[] { 255, 250, 250, 220 }, new int[] { 255, 250, 0, 0 }, new int[] { 255, 251, 240, 184 }, new int[] { 255, 251, 240, 184 }, new int[] { 255, 233, 150, 122 })
                ,new OwerDrawItems.StyleCfg("rightFinger1"      ,1f,new int[] { 255, 142, 028, 175 }, new int[] { 255, 230, 180, 250 }, new int[] { 255, 250, 0, 0 }, new int[] { 255, 216, 147, 230 }, new int[] { 255, 216, 147, 230 }, new int[] { 255, 233, 150, 122 })
                ,new OwerDrawItems.StyleCfg("rightFinger2"      ,1f,new int[] { 255, 224, 198, 085 }, new int[] { 255, 250, 250, 220 }, new int[] { 255, 250, 0, 0 }, new int[] { 255, 251, 240, 184 }, new int[] { 255, 251, 240, 184 }, new int[] { 255, 233, 150, 122 })
        };








}
