/*
 * Keeps named button and style configurations in two hashtables. It turns them into live controls,
 * into pasteable C# initialiser text, or into a plain-text file format that the Load methods parse
 * back. StyleCfg holds the raw colours and width; GetStyle builds a ButtonStyle from it on first
 * use and caches it beside the config. GetButtonElement looks up a button config, attaches that
 * cached style and picks an edge shape by type. Each Save and Load pair must agree on the line
 * layout: a count line, then one line per button or seven lines per style, written as UTF-16 with
 * invariant-culture numbers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
namespace OwerDrawItems
{
    /// <summary>
    /// Plain holder of one named style: a pen width plus pen and fill colours for the waiting,
    /// mouse-over and selected states.
    /// </summary>
    public class StyleCfg
    {
        public string name;
        public float penwidth;
        public Color pencolor_waiting;
        public Color pencolor_moveon;
        public Color pencolor_selected;
        public Color brushcolor_waiting;
        public Color brushcolor_moveon;
        public Color brushcolor_selected;
        public StyleCfg() { }
        /// <summary>
        /// Each int array supplies A, R, G, B at indices 0 to 3, the order Color.FromArgb expects
        /// and the order both writers emit. A component outside 0–255 makes FromArgb throw
        /// ArgumentException. An array shorter than four throws IndexOutOfRangeException.
        /// </summary>
        public StyleCfg(string StyleName,
                        float PenWidth,
                        int[] PencolorWaiting_ARGB,
                        int[] PencolorMoveon_ARGB,
                        int[] PencolorSelected_ARGB,
                        int[] BrushcolorWaiting_ARGB,
                        int[] BrushcolorMoveon_ARGB,
                        int[] BrushcolorSelected_ARGB)
        {
            // Copies the characters into a new string instance; a null StyleName throws here.
            name = new string(StyleName.ToCharArray());
            penwidth = PenWidth;
            pencolor_waiting = Color.FromArgb(PencolorWaiting_ARGB[0], PencolorWaiting_ARGB[1], PencolorWaiting_ARGB[2], PencolorWaiting_ARGB[3]);
            pencolor_moveon = Color.FromArgb(PencolorMoveon_ARGB[0], PencolorMoveon_ARGB[1], PencolorMoveon_ARGB[2], PencolorMoveon_ARGB[3]);
            pencolor_selected = Color.FromArgb(PencolorSelected_ARGB[0], PencolorSelected_ARGB[1], PencolorSelected_ARGB[2], PencolorSelected_ARGB[3]);
            brushcolor_waiting = Color.FromArgb(BrushcolorWaiting_ARGB[0], BrushcolorWaiting_ARGB[1], BrushcolorWaiting_ARGB[2], BrushcolorWaiting_ARGB[3]);
            brushcolor_moveon = Color.FromArgb(BrushcolorMoveon_ARGB[0], BrushcolorMoveon_ARGB[1], BrushcolorMoveon_ARGB[2], BrushcolorMoveon_ARGB[3]);
            brushcolor_selected = Color.FromArgb(BrushcolorSelected_ARGB[0], BrushcolorSelected_ARGB[1], BrushcolorSelected_ARGB[2], BrushcolorSelected_ARGB[3]);
        }
    }

    /// <summary>
    /// Both tables are keyed by the config's name, so names must be unique within each table.
    /// Hashtable.Add throws ArgumentException on a repeated key.
    /// </summary>
    public class CfgManger
    {
        //保存按钮的配置信息
        private Hashtable m_tableButtonCfg = new Hashtable();
        //保存设计的配置信息
        private Hashtable m_tableStyleCfg = new Hashtable();
        public CfgManger() { }

        /// <summary>
        /// Pairs a style config with the ButtonStyle built from it; style stays null until GetStyle
        /// or RefreshStyle fills it. Because this is a struct, a copy read from the table must be
        /// written back for any change to stick.
        /// </summary>
        private struct ForStyle
        {
            //保存设计配置文件信息
            public StyleCfg cfg;
            //保存该设计
            public ButtonStyle style;
        }
        //清除所有的配置信息
        public void Clear()
        {
            m_tableButtonCfg.Clear();
            m_tableStyleCfg.Clear();
        }
        //添加按钮配置
        public void AddButtonCfgs(ButtonCfg[] source)
        {
            // Unlike AddButtonCfg there is no null check here. A null name, or a name already in
            // the table, makes Add throw, and configs added before the failing one remain in the
            // table.
            for (int i = 0; i < source.Length; ++i)
            {
                m_tableButtonCfg.Add(source[i].name, source[i]);
            }
        }
        public void AddStyleCfgs(StyleCfg[] source)
        {
            for (int i = 0; i < source.Length; ++i)
            {
                // New entries start with no built style; GetStyle builds it lazily on first
                // request.
                ForStyle each = new ForStyle();
                each.cfg = source[i];
                m_tableStyleCfg.Add(source[i].name, each);
            }
        }
        public void AddButtonCfg(ButtonCfg source)
        {
            // A config without a name is skipped silently; a duplicate name still throws from Add.
            if (source.name != null)
            {
                m_tableButtonCfg.Add(source.name, source);
            }
        }
        public void AddStyleCfg(StyleCfg source)
        {
            // Same rule as AddButtonCfg: unnamed configs are skipped and duplicates throw.
            if (source.name != null)
            {
                ForStyle each = new ForStyle();
                each.cfg = source;
                m_tableStyleCfg.Add(source.name, each);
            }
        }

        public ButtonCfg GetButtonCfg(string name)
        {
            if (m_tableButtonCfg.Contains(name))
            {
                return ((m_tableButtonCfg[name] as ButtonCfg));
            }
            // A missing name yields a fresh default-constructed ButtonCfg rather than null.
            return (new ButtonCfg());
        }

        /// <summary>
        /// Builds a new element on every call, so two calls for the same name give two separate
        /// buttons that share one cached ButtonStyle object. Returns null when the name is unknown.
        /// </summary>
        public ButtonElement GetButtonElement(string name)
        {
            if (m_tableButtonCfg.Contains(name))
            {
                ButtonCfg each = (m_tableButtonCfg[name] as ButtonCfg);
                ButtonElement eachElement = new ButtonElement();
                eachElement.rect = new RectangleF(each.rect.X, each.rect.Y, each.rect.Width, each.rect.Height);
                eachElement.button = new OwnerDrawButton();
                // When the style name is null or unknown, the button keeps the shared
                // ButtonStyles.DefaultStyle it was constructed with.
                ButtonStyle eachStyle = GetStyle(each.style_name);
                if (eachStyle != null)
                {
                    eachElement.button.Style = eachStyle;
                }
                ButtonEdge eachEdge;
                // Arrow, HalfEllipse and Triangle get the configured direction before being
                // attached. Ellipse, Rectangle and Rhomb take none. Any other type leaves the edge
                // null.
                switch (each.type)
                {
                    case GraphicType.Arrow:
                        eachEdge = new ButtonEdge_Arrow();
                        (eachEdge as ButtonEdgeWithDirection).SetDirection(each.direct);
                        break;
                    case GraphicType.Ellipse:
                        eachEdge = new ButtonEdge_Ellipse();
                        break;
                    case GraphicType.HalfEllipse:
                        eachEdge = new ButtonEdge_HalfEllipse();
                        (eachEdge as ButtonEdgeWithDirection).SetDirection(each.direct);
                        break;
                    case GraphicType.Rectangle:
                        eachEdge = new ButtonEdge_Rectangle();
                        break;
                    case GraphicType.Rhomb:
                        eachEdge = new ButtonEdge_Rhomb();
                        break;
                    case GraphicType.Triangle:
                        eachEdge = new ButtonEdge_Triangle();
                        (eachEdge as ButtonEdgeWithDirection).SetDirection(each.direct);
                        break;
                    default:
                        eachEdge = null;
                        break;
                }
                // The Edge setter lays the path out for the button's current size, not for
                // eachElement.rect. The button's OnResize rebuilds it once the control gets a size
                // above 5 pixels in both directions.
                eachElement.button.Edge = eachEdge;
                eachElement.button.m_bindData.name = each.name;
                eachElement.button.m_bindData.lable = each.bindstr;
                return eachElement;
            }
            return null;
        }

        /// <summary>
        /// Like GetButtonCfg, an unknown name yields a new empty StyleCfg, not null.
        /// </summary>
        public StyleCfg GetStyleCfg(string name)
        {
            if (m_tableStyleCfg.Contains(name))
            {
                return (((ForStyle)m_tableStyleCfg[name]).cfg);
            }
            return new StyleCfg();
        }

        /// <summary>
        /// Returns the cached style if one was built; otherwise it builds and caches one through
        /// RefreshStyle. Returns null for a null or unknown name.
        /// </summary>
        public ButtonStyle GetStyle(string name)
        {
            if (name == null)
            {
                return null;
            }
            if (m_tableStyleCfg.Contains(name))
            {
                ForStyle each = (ForStyle)m_tableStyleCfg[name];
                if (each.style != null)
                {
                    return each.style;
                }
                else
                {
                    return RefreshStyle(name);
                }
            }
            return null;
        }

        /// <summary>
        /// Precondition: name must be in the table, since unboxing a missing (null) entry to
        /// ForStyle throws NullReferenceException. An existing style object is updated in place
        /// rather than replaced. Every button already holding it, and the pens and brushes it
        /// handed out, therefore show the new values on their next paint.
        /// </summary>
        public ButtonStyle RefreshStyle(string name)
        {
            ForStyle each = (ForStyle)m_tableStyleCfg[name];
            ButtonStyle_SolidBrush eachStyle;
            if (each.style == null)
            {
                eachStyle = new ButtonStyle_SolidBrush();
            }
            else
            {
                eachStyle = ((ButtonStyle_SolidBrush)each.style);
            }
            // SetPenWidth doubles the value, so a configured width of 1.5 gives 3.0-pixel pens.
            eachStyle.SetPenWidth(each.cfg.penwidth);//设置绘图笔的粗细
            eachStyle.PenColor_Waiting = each.cfg.pencolor_waiting;
            eachStyle.PenColor_MoveOn = each.cfg.pencolor_moveon;
            eachStyle.PenColor_Selected = each.cfg.pencolor_selected;
            eachStyle.BrushColor_Waiting = each.cfg.brushcolor_waiting;
            eachStyle.BrushColor_MoveOn = each.cfg.brushcolor_moveon;
            eachStyle.BrushColor_Selected = each.cfg.brushcolor_selected;
            // ForStyle is a struct, so the modified copy is stored back. Without this the table
            // would keep style == null, and a new style would be built on every GetStyle call.
            each.style = eachStyle;
            m_tableStyleCfg[name] = each;
            return eachStyle;
        }
        //把配置转换成C#中可以使用的代码
        public string StyleCfgsToStringForCode()
        {
            String strTotalCode = new string("".ToCharArray());
            String eachCode;
            StyleCfg eachStyleCfg;
            // Entries come out in Hashtable enumeration order, which need not match insertion
            // order.
            foreach (DictionaryEntry each in m_tableStyleCfg)
            {
                eachStyleCfg = ((ForStyle)each.Value).cfg;
                // {1,2:f} writes the width with two decimals, padded to at least two characters,
                // so 1.5 becomes "1.50f". Every separator between colour values is an ASCII comma.
                eachCode = string.Format(
                    "new StyleCfg( \"{0}\", {1,2:f}f,\r\n" +
                    "    new int[]{{ {2}, {3}, {4}, {5}, }},\r\n" +
                    "    new int[]{{ {6}, {7}, {8}, {9}, }},\r\n" +
                    "    new int[]{{ {10}, {11}, {12}, {13}, }},\r\n" +
                    "    new int[]{{ {14}, {15}, {16}, {17}, }},\r\n" +
                    "    new int[]{{ {18}, {19}, {20}, {21}, }},\r\n" +
                    "    new int[]{{ {22}, {23}, {24}, {25} }}),\r\n\r\n"
                    ,
                    eachStyleCfg.name,
                    eachStyleCfg.penwidth,
                    eachStyleCfg.pencolor_waiting.A,
                    eachStyleCfg.pencolor_waiting.R,
                    eachStyleCfg.pencolor_waiting.G,
                    eachStyleCfg.pencolor_waiting.B,
                    eachStyleCfg.pencolor_moveon.A,
                    eachStyleCfg.pencolor_moveon.R,
                    eachStyleCfg.pencolor_moveon.G,
                    eachStyleCfg.pencolor_moveon.B,
                    eachStyleCfg.pencolor_selected.A,
                    eachStyleCfg.pencolor_selected.R,
                    eachStyleCfg.pencolor_selected.G,
                    eachStyleCfg.pencolor_selected.B,
                    eachStyleCfg.brushcolor_waiting.A,
                    eachStyleCfg.brushcolor_waiting.R,
                    eachStyleCfg.brushcolor_waiting.G,
                    eachStyleCfg.brushcolor_waiting.B,
                    eachStyleCfg.brushcolor_moveon.A,
                    eachStyleCfg.brushcolor_moveon.R,
                    eachStyleCfg.brushcolor_moveon.G,
                    eachStyleCfg.brushcolor_moveon.B,
                    eachStyleCfg.brushcolor_selected.A,
                    eachStyleCfg.brushcolor_selected.R,
                    eachStyleCfg.brushcolor_selected.G,
                    eachStyleCfg.brushcolor_selected.B
                    );
                // Each entry ends with "),"  and a blank line, so the joined text drops straight
                // into a StyleCfg[] initialiser; a trailing comma after the last element is legal
                // C#.
                strTotalCode += eachCode;
            }
            return strTotalCode;
        }

        /// <summary>
        /// Emits one ButtonCfg constructor call per line. Enum fields print by name, so a type of
        /// Ellipse becomes GraphicType.Ellipse. Each rectangle component is right-aligned to at
        /// least three characters with two decimals, so 10 becomes "10.00f".
        /// </summary>
        public string ButtonCfgsToStringForCode()
        {
            String strTotalCode = new string("".ToCharArray());
            String eachCode;
            ButtonCfg eachCfg;
            foreach (DictionaryEntry each in m_tableButtonCfg)
            {
                eachCfg = (ButtonCfg)each.Value;
                eachCode = string.Format(
                    "new ButtonCfg( \"{0}\", \"{1}\", GraphicType.{2}, GraphicDirection.{3}, {4, 3 :f}f, {5, 3 :f}f, {6, 3 :f}f, {7, 3 :f}f, \"{8}\"),\r\n"
                    ,
                    eachCfg.name, eachCfg.style_name,
                    eachCfg.type,
                    eachCfg.direct,
                    eachCfg.rect.X, eachCfg.rect.Y, eachCfg.rect.Width, eachCfg.rect.Height,
                    eachCfg.bindstr
                    );
                strTotalCode += eachCode;
            }
            return strTotalCode;
        }
        //把配置转换成一般字符串，用来保存
        public string StyleCfgsToStringForFile()
        {
            // The first line is the entry count that LoadStyleCfgsFromFile reads to know how many
            // seven-line blocks follow. Each block is the name and width, then one A, R, G, B line
            // per colour in the order the StyleCfg constructor takes them.
            String strTotalCode = string.Format("{0}\r\n", m_tableStyleCfg.Count);
            String eachCode;
            StyleCfg eachStyleCfg;
            foreach (DictionaryEntry each in m_tableStyleCfg)
            {
                eachStyleCfg = ((ForStyle)each.Value).cfg;
                // InvariantCulture keeps a point as the decimal separator, so the width reads back
                // with the invariant float.Parse. The name is written as is, so it must hold no
                // space or comma, because the reader treats those as separators.
                eachCode = string.Format(System.Globalization.CultureInfo.InvariantCulture,
                    "{0}, {1,2:f}\r\n" +
                    "{2}, {3}, {4}, {5}\r\n" +
                    "{6}, {7}, {8}, {9}\r\n" +
                    "{10}, {11}, {12}, {13}\r\n" +
                    "{14}, {15}, {16}, {17}\r\n" +
                    "{18}, {19}, {20}, {21}\r\n" +
                    "{22}, {23}, {24}, {25}\r\n"
                    ,
                    eachStyleCfg.name,
                    eachStyleCfg.penwidth,
                    eachStyleCfg.pencolor_waiting.A,
                    eachStyleCfg.pencolor_waiting.R,
                    eachStyleCfg.pencolor_waiting.G,
                    eachStyleCfg.pencolor_waiting.B,
                    eachStyleCfg.pencolor_moveon.A,
                    eachStyleCfg.pencolor_moveon.R,
                    eachStyleCfg.pencolor_moveon.G,
                    eachStyleCfg.pencolor_moveon.B,
                    eachStyleCfg.pencolor_selected.A,
                    eachStyleCfg.pencolor_selected.R,
                    eachStyleCfg.pencolor_selected.G,
                    eachStyleCfg.pencolor_selected.B,
                    eachStyleCfg.brushcolor_waiting.A,
                    eachStyleCfg.brushcolor_waiting.R,
                    eachStyleCfg.brushcolor_waiting.G,
                    eachStyleCfg.brushcolor_waiting.B,
                    eachStyleCfg.brushcolor_moveon.A,
                    eachStyleCfg.brushcolor_moveon.R,
                    eachStyleCfg.brushcolor_moveon.G,
                    eachStyleCfg.brushcolor_moveon.B,
                    eachStyleCfg.brushcolor_selected.A,
                    eachStyleCfg.brushcolor_selected.R,
                    eachStyleCfg.brushcolor_selected.G,
                    eachStyleCfg.brushcolor_selected.B
                    );
                strTotalCode += eachCode;
            }
            return strTotalCode;
        }

        public string ButtonCfgsToStringForFile()
        {
            // A count line, then one line per button: name, style name, type, direction, X, Y,
            // width, height and bound string, separated by commas and tabs.
            String strTotalCode = string.Format("{0}\r\n", m_tableButtonCfg.Count);
            String eachCode;
            ButtonCfg eachCfg;
            foreach (DictionaryEntry each in m_tableButtonCfg)
            {
                eachCfg = (ButtonCfg)each.Value;
                // The reader splits on tab, comma and space and drops empty pieces. Each of the
                // nine fields must therefore be non-empty and free of those characters to land at
                // its fixed index; a style name of "my style" would shift every later field by
                // one.
                eachCode = string.Format(System.Globalization.CultureInfo.InvariantCulture,
                    "{0},\t\t\t{1}, \t\t\t{2}, \t\t\t{3}, \t\t{4, 3 :f},\t{5, 3 :f},\t{6, 3 :f},\t{7, 3 :f},\t\t{8}\r\n"
                    ,
                    eachCfg.name, 
                    eachCfg.style_name,
                    eachCfg.type,
                    eachCfg.direct,
                    eachCfg.rect.X, eachCfg.rect.Y, eachCfg.rect.Width, eachCfg.rect.Height,
                    eachCfg.bindstr
                    );
                strTotalCode += eachCode;
            }
            return strTotalCode;
        }

        //修改Table的Key值
        public void ChangeButtonCfgKey(string oldKey, string newKey)
        {
            // Null keys are ignored.
            if (oldKey == null || newKey == null)
            {
                return;
            }
            // Add comes before Remove, so if newKey is already present (including newKey equal to
            // oldKey), Add throws and the old entry stays. Only the key changes; the stored config
            // object is reused as is.
            if (m_tableButtonCfg.Contains(oldKey))
            {
                m_tableButtonCfg.Add(newKey, (ButtonCfg)m_tableButtonCfg[oldKey]);
                m_tableButtonCfg.Remove(oldKey);
            }
        }

        public void ChangeStyleCfgKey(string oldKey, string newKey)
        {
            if (oldKey == null || newKey == null)
            {
                return;
            }
            // Same order and rules as ChangeButtonCfgKey. The ForStyle copy carries any already
            // built style over to the new key.
            if (m_tableStyleCfg.Contains(oldKey))
            {
                m_tableStyleCfg.Add(newKey, (ForStyle)m_tableStyleCfg[oldKey]);
                m_tableStyleCfg.Remove(oldKey);
            }
        }
        //从Table中删除配置
        public void DeleteButton(string strKey)
        {
            // Unknown keys are ignored. Buttons already built from the entry keep their own
            // objects.
            if (m_tableButtonCfg.Contains(strKey))
            {
                m_tableButtonCfg.Remove(strKey);
            }
        }

        public void DeleteStyle(string strKey)
        {
            if (m_tableStyleCfg.Contains(strKey))
            {
                // Removing a style leaves any ButtonStyle already handed to buttons in use by
                // them.
                m_tableStyleCfg.Remove(strKey);
            }
        }

        public bool SaveButtonCfgsToFile(string fileName)
        {
            // Always returns true; I/O errors surface as exceptions from File.Open or Write.
            String str = ButtonCfgsToStringForFile();
            // FileMode.Create overwrites an existing file, so its previous contents are gone even
            // when the new text is shorter.
            System.IO.FileStream file = System.IO.File.Open(fileName, System.IO.FileMode.Create);
            // Encoding.Unicode is UTF-16 little-endian. GetBytes adds no byte order mark, and the
            // loaders name the same encoding explicitly when reading back.
            byte[] everyrow = System.Text.Encoding.Unicode.GetBytes(str);
            file.Write(everyrow, 0, everyrow.Length);
            file.Close();
            return true;
        }
        public bool SaveStyleCfgsToFile(string fileName)
        {
            String str = StyleCfgsToStringForFile();
            System.IO.FileStream file = System.IO.File.Open(fileName, System.IO.FileMode.Create);
            byte[] everyrow = System.Text.Encoding.Unicode.GetBytes(str);
            file.Write(everyrow, 0, everyrow.Length);
            file.Close();
            return true;
        }

        public bool LoadButtonCfgsFromFile(string fileName)
        {
            // Entries are added on top of whatever the table already holds. Call Clear first to
            // replace them, since a name already present makes AddButtonCfg throw.
            System.IO.StreamReader file = new System.IO.StreamReader(fileName, System.Text.Encoding.Unicode);
            string lineContent = file.ReadLine();
            // The first line is the count written by ButtonCfgsToStringForFile. If the file has
            // fewer lines than it claims, ReadLine returns null and the Split call throws.
            int ButtonCount = int.Parse(lineContent);
            for (int i = 0; i < ButtonCount; ++i)
            {
                string lineContent_1 = file.ReadLine();
                // Tokens 0–8 map in order to name, style name, type, direction, X, Y, width,
                // height and bound string. Enum.Parse needs the enum member names exactly as the
                // save method wrote them.
                string[] parameterStrs = lineContent_1.Split(new char[] { '\t', ',', ' ' }, System.StringSplitOptions.RemoveEmptyEntries);
                ButtonCfg cfg = new ButtonCfg(parameterStrs[0], parameterStrs[1],
                        (GraphicType)Enum.Parse(typeof(GraphicType), parameterStrs[2]),
                        (GraphicDirection)Enum.Parse(typeof(GraphicDirection), parameterStrs[3]),
                        float.Parse(parameterStrs[4], System.Globalization.CultureInfo.InvariantCulture), float.Parse(parameterStrs[5], System.Globalization.CultureInfo.InvariantCulture), float.Parse(parameterStrs[6], System.Globalization.CultureInfo.InvariantCulture), float.Parse(parameterStrs[7], System.Globalization.CultureInfo.InvariantCulture),
                        parameterStrs[8]);
                AddButtonCfg(cfg);
            }
            file.Close();
            return true;
        }
        /// <summary>
        /// Same parsing as the one-argument overload, but each config is also turned into a button
        /// through GetButtonElement and handed to panelAddTo, and its name is written to names[i].
        /// names must have at least as many slots as the count line says.
        /// </summary>
        public bool LoadButtonCfgsFromFile(string fileName, ButtonSelectPanel panelAddTo,string[] names)
        {
            System.IO.StreamReader file = new System.IO.StreamReader(fileName, System.Text.Encoding.Unicode);
            string lineContent = file.ReadLine();
            int ButtonCount = int.Parse(lineContent);
            for (int i = 0; i < ButtonCount; ++i)
            {
                string lineContent_1 = file.ReadLine();
                string[] parameterStrs = lineContent_1.Split(new char[] { '\t', ',', ' ' }, System.StringSplitOptions.RemoveEmptyEntries);
                ButtonCfg cfg = new ButtonCfg(parameterStrs[0], parameterStrs[1],
                    (GraphicType)Enum.Parse(typeof(GraphicType), parameterStrs[2]),
                    (GraphicDirection)Enum.Parse(typeof(GraphicDirection), parameterStrs[3]),
                    float.Parse(parameterStrs[4], System.Globalization.CultureInfo.InvariantCulture), float.Parse(parameterStrs[5], System.Globalization.CultureInfo.InvariantCulture), float.Parse(parameterStrs[6], System.Globalization.CultureInfo.InvariantCulture), float.Parse(parameterStrs[7], System.Globalization.CultureInfo.InvariantCulture),
                    parameterStrs[8]);
                // AddButtonCfg must run first, because GetButtonElement looks the config up by
                // name in the table.
                AddButtonCfg(cfg);
                panelAddTo.AddButton(GetButtonElement(cfg.name));
                names[i] = cfg.name;
            }
            file.Close();
            return true;
        }

        /// <summary>
        /// Reads the count line, then seven lines per style. The first line is name and width; the
        /// next six are the A, R, G, B colour lines in constructor order.
        /// </summary>
        public bool LoadStyleCfgsFromFile(string fileName)
        {
            System.IO.StreamReader file = new System.IO.StreamReader(fileName, System.Text.Encoding.Unicode);
            string lineContent = file.ReadLine();
            int ButtonCount = int.Parse(lineContent);
            for (int i = 0; i < ButtonCount; ++i)
            {
                string lineContent_1 = file.ReadLine();
                string lineContent_2 = file.ReadLine();
                string lineContent_3 = file.ReadLine();
                string lineContent_4 = file.ReadLine();
                string lineContent_5 = file.ReadLine();
                string lineContent_6 = file.ReadLine();
                string lineContent_7 = file.ReadLine();
                // Name and width are split on space and comma only; tabs are not separators in
                // this format.
                string[] parameterStrs1 = lineContent_1.Split(new char[] { ' ', ',' }, System.StringSplitOptions.RemoveEmptyEntries);
                string[] parameterStrs2 = lineContent_2.Split(new char[] { ' ', ',' }, System.StringSplitOptions.RemoveEmptyEntries);
                int[] arg_1 = { int.Parse(parameterStrs2[0]), int.Parse(parameterStrs2[1]), int.Parse(parameterStrs2[2]), int.Parse(parameterStrs2[3]) };
                parameterStrs2 = lineContent_3.Split(new char[] { ' ', ',' }, System.StringSplitOptions.RemoveEmptyEntries);
                int[] arg_2 = { int.Parse(parameterStrs2[0]), int.Parse(parameterStrs2[1]), int.Parse(parameterStrs2[2]), int.Parse(parameterStrs2[3]) };
                parameterStrs2 = lineContent_4.Split(new char[] { ' ', ',' }, System.StringSplitOptions.RemoveEmptyEntries);
                int[] arg_3 = { int.Parse(parameterStrs2[0]), int.Parse(parameterStrs2[1]), int.Parse(parameterStrs2[2]), int.Parse(parameterStrs2[3]) };
                parameterStrs2 = lineContent_5.Split(new char[] { ' ', ',' }, System.StringSplitOptions.RemoveEmptyEntries);
                int[] arg_4 = { int.Parse(parameterStrs2[0]), int.Parse(parameterStrs2[1]), int.Parse(parameterStrs2[2]), int.Parse(parameterStrs2[3]) };
                parameterStrs2 = lineContent_6.Split(new char[] { ' ', ',' }, System.StringSplitOptions.RemoveEmptyEntries);
                int[] arg_5 = { int.Parse(parameterStrs2[0]), int.Parse(parameterStrs2[1]), int.Parse(parameterStrs2[2]), int.Parse(parameterStrs2[3]) };
                parameterStrs2 = lineContent_7.Split(new char[] { ' ', ',' }, System.StringSplitOptions.RemoveEmptyEntries);
                int[] arg_6 = { int.Parse(parameterStrs2[0]), int.Parse(parameterStrs2[1]), int.Parse(parameterStrs2[2]), int.Parse(parameterStrs2[3]) };
                // float.Parse uses the invariant culture, matching how StyleCfgsToStringForFile
                // writes the width.
                StyleCfg cfg = new StyleCfg(parameterStrs1[0], float.Parse(parameterStrs1[1], System.Globalization.CultureInfo.InvariantCulture), arg_1, arg_2, arg_3, arg_4, arg_5, arg_6);
                AddStyleCfg(cfg);
            }
            file.Close();
            return true;
        }
        /// <summary>
        /// Same as the one-argument overload, but also records each style name in names[i]. names
        /// needs room for the count on the first line.
        /// </summary>
        public bool LoadStyleCfgsFromFile(string fileName, string[] names)
        {
            System.IO.StreamReader file = new System.IO.StreamReader(fileName, System.Text.Encoding.Unicode);
            string lineContent = file.ReadLine();
            int ButtonCount = int.Parse(lineContent);
            for (int i = 0; i < ButtonCount; ++i)
            {
                string lineContent_1 = file.ReadLine();
                string lineContent_2 = file.ReadLine();
                string lineContent_3 = file.ReadLine();
                string lineContent_4 = file.ReadLine();
                string lineContent_5 = file.ReadLine();
                string lineContent_6 = file.ReadLine();
                string lineContent_7 = file.ReadLine();
                string[] parameterStrs1 = lineContent_1.Split(new char[] { ' ', ',' }, System.StringSplitOptions.RemoveEmptyEntries);
                string[] parameterStrs2 = lineContent_2.Split(new char[] { ' ', ',' }, System.StringSplitOptions.RemoveEmptyEntries);
                int[] arg_1 = { int.Parse(parameterStrs2[0]), int.Parse(parameterStrs2[1]), int.Parse(parameterStrs2[2]), int.Parse(parameterStrs2[3]) };
                parameterStrs2 = lineContent_3.Split(new char[] { ' ', ',' }, System.StringSplitOptions.RemoveEmptyEntries);
                int[] arg_2 = { int.Parse(parameterStrs2[0]), int.Parse(parameterStrs2[1]), int.Parse(parameterStrs2[2]), int.Parse(parameterStrs2[3]) };
                parameterStrs2 = lineContent_4.Split(new char[] { ' ', ',' }, System.StringSplitOptions.RemoveEmptyEntries);
                int[] arg_3 = { int.Parse(parameterStrs2[0]), int.Parse(parameterStrs2[1]), int.Parse(parameterStrs2[2]), int.Parse(parameterStrs2[3]) };
                parameterStrs2 = lineContent_5.Split(new char[] { ' ', ',' }, System.StringSplitOptions.RemoveEmptyEntries);
                int[] arg_4 = { int.Parse(parameterStrs2[0]), int.Parse(parameterStrs2[1]), int.Parse(parameterStrs2[2]), int.Parse(parameterStrs2[3]) };
                parameterStrs2 = lineContent_6.Split(new char[] { ' ', ',' }, System.StringSplitOptions.RemoveEmptyEntries);
                int[] arg_5 = { int.Parse(parameterStrs2[0]), int.Parse(parameterStrs2[1]), int.Parse(parameterStrs2[2]), int.Parse(parameterStrs2[3]) };
                parameterStrs2 = lineContent_7.Split(new char[] { ' ', ',' }, System.StringSplitOptions.RemoveEmptyEntries);
                int[] arg_6 = { int.Parse(parameterStrs2[0]), int.Parse(parameterStrs2[1]), int.Parse(parameterStrs2[2]), int.Parse(parameterStrs2[3]) };
                StyleCfg cfg = new StyleCfg(parameterStrs1[0], float.Parse(parameterStrs1[1], System.Globalization.CultureInfo.InvariantCulture), arg_1, arg_2, arg_3, arg_4, arg_5, arg_6);
                AddStyleCfg(cfg);
                names[i] = cfg.name;
            }
            file.Close();
            return true;

        }

    }
}
