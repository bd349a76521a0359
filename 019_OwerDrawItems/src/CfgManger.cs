/*
 * Keeps named button and style configurations in two hash tables, turns them into live
 * OwnerDrawButton objects, and writes them out either as C# source text or as a plain-text file
 * that the Load methods read back. Each style entry carries a ButtonStyle built from its config on
 * first use. GetStyle builds it through RefreshStyle and caches it, and GetButtonElement takes
 * styles from that cache when it creates a button. Buttons look styles up by name while loading,
 * so styles must be loaded before the buttons that name them, or those buttons keep the default
 * style. Keys come from each config's name field, so names must be unique.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using System.Drawing;
using System.IO;
using System.Globalization;

namespace OwerDrawItems
{
    public class CfgManger
    {
        /// <summary>
        /// Value stored per style name: the config plus the ButtonStyle built from it, which stays
        /// null until RefreshStyle first runs. Because this is a struct, each read out of the table
        /// is a copy, so any change must be written back through the indexer.
        /// </summary>
        struct ForStyle
        {
            public StyleCfg cfg;
            public ButtonStyle style;
        }

        /// <summary>
        /// Button configs keyed by name; the values are the configs themselves, with no cached
        /// objects.
        /// </summary>
        Hashtable m_tableButtonCfg = new Hashtable();
        /// <summary>
        /// Style configs keyed by name, each boxed in a ForStyle.
        /// </summary>
        Hashtable m_tableStyleCfg = new Hashtable();

        public CfgManger()
        {

        }

        /// <summary>
        /// Drops all configs and cached styles; buttons already built keep the ButtonStyle objects
        /// they were given.
        /// </summary>
        public void Clear()
        {
            m_tableButtonCfg.Clear();
            m_tableStyleCfg.Clear();
        }

        /// <summary>
        /// Hashtable.Add throws on a duplicate or null name, so one repeated name stops the loop
        /// and leaves the earlier entries added. Unlike AddButtonCfg, a null name is not skipped
        /// here.
        /// </summary>
        public void AddButtonCfgs( ButtonCfg[] source )
        {
            for( int i = 0; i < source.Length; ++i )
            {
                m_tableButtonCfg.Add( source[i].name, source[i] );
            }
        }
        /// <summary>
        /// Wraps each config in a new ForStyle with no cached style; the same duplicate and null
        /// rules as AddButtonCfgs apply.
        /// </summary>
        public void AddStyleCfgs( StyleCfg[] source )
        {
            for( int i = 0; i < source.Length; ++i )
            {
                ForStyle it = new ForStyle();
                it.cfg = source[i];
                m_tableStyleCfg.Add( source[i].name, it );
            }
        }

        public void AddButtonCfg( ButtonCfg source )
        {
            // A null name is skipped silently; a name already present still makes Add throw.
            if( null != source.name )
            {
                m_tableButtonCfg.Add( source.name, source );
            }
        }
        public void AddStyleCfg( StyleCfg source )
        {
            // Null names are skipped; the ButtonStyle is built later, on the first GetStyle for
            // this name.
            if( null != source.name )
            {
                ForStyle it = new ForStyle();
                it.cfg = source;
                m_tableStyleCfg.Add( source.name, it );
            }
        }

        /// <summary>
        /// Returns a fresh default ButtonCfg instead of null when the name is unknown, so a miss
        /// never yields null.
        /// </summary>
        public ButtonCfg GetButtonCfg( string name )
        {
            if( m_tableButtonCfg.Contains( name ) )
            {
                return ( ButtonCfg )m_tableButtonCfg[name];
            }
            return new ButtonCfg();
        }
        /// <summary>
        /// Builds a new button for the named config on each call and returns null for an unknown
        /// name. The rect is copied into the element, the style comes from the shared cache, and
        /// the edge shape follows cfg.type.
        /// </summary>
        public ButtonElement GetButtonElement( string name )
        {
            if( m_tableButtonCfg.Contains( name ) )
            {
                ButtonCfg cfg = ( ButtonCfg )m_tableButtonCfg[name];

                ButtonElement ele = new ButtonElement();
                ele.rect = new RectangleF( cfg.rect.X, cfg.rect.Y, cfg.rect.Width, cfg.rect.Height );

                ele.button = new OwnerDrawButton();
                // A missing or null style name gives null here, and the button keeps the default
                // style its constructor set.
                ButtonStyle style = GetStyle( cfg.style_name );
                if( null != style )
                {
                    ele.button.Style = style;
                }

                ButtonEdge edge;
                // Arrow, HalfEllipse and Triangle are cast to ButtonEdgeWithDirection so that
                // cfg.direct is applied. SetDirection runs before the button gets the edge, so it
                // builds the path from an empty rectangle; the Edge setter below rebuilds it at
                // the button's current size.
                switch( cfg.type )
                {
                    case GraphicType.Arrow:
                        edge = new ButtonEdge_Arrow();
                        ((ButtonEdgeWithDirection)edge).SetDirection( cfg.direct );
                        break;
                    case GraphicType.Ellipse:
                        edge = new ButtonEdge_Ellipse();
                        break;
                    case GraphicType.HalfEllipse:
                        edge = new ButtonEdge_HalfEllipse();
                        ((ButtonEdgeWithDirection)edge).SetDirection( cfg.direct );
                        break;
                    case GraphicType.Rectangle:
                        edge = new ButtonEdge_Rectangle();
                        break;
                    case GraphicType.Rhomb:
                        edge = new ButtonEdge_Rhomb();
                        break;
                    case GraphicType.Triangle:
                        edge = new ButtonEdge_Triangle();
                        ((ButtonEdgeWithDirection)edge).SetDirection( cfg.direct );
                        break;
                    default:
                        edge = null;
                        break;
                }
                // The setter sizes the path to the button's Width and Height at this moment and
                // clips the button's Region to it; OnResize reshapes it later.
                ele.button.Edge = edge;
                // The config name and bindstr travel with the button in its BindData.
                ele.button.m_bindData.name = cfg.name;
                ele.button.m_bindData.lable = cfg.bindstr;
                return ele;
            }
            return null;
        }
        /// <summary>
        /// Like GetButtonCfg, an unknown name gives a new default StyleCfg rather than null.
        /// </summary>
        public StyleCfg GetStyleCfg( string name )
        {
            if( m_tableStyleCfg.Contains( name ) )
            {
                return ( ( ForStyle )m_tableStyleCfg[name] ).cfg;
            }
            return new StyleCfg();
        }
        /// <summary>
        /// Returns the cached ButtonStyle for a name, building it on first request; unknown names
        /// give null. The null check comes first because Hashtable.Contains throws on a null key.
        /// </summary>
        public ButtonStyle GetStyle( string name )
        {
            if( null == name )
            {
                return null;
            }
            if( m_tableStyleCfg.Contains( name ) )
            {
                ForStyle fs = ( ForStyle )m_tableStyleCfg[name];
                if( fs.style != null )
                {
                    return fs.style;
                }
                // First request for this name: build, cache and return the style.
                return RefreshStyle( name );
            }
            return null;
        }

        /// <summary>
        /// Copies the stored config's pen width and six colours into the name's ButtonStyle,
        /// creating one if none is cached yet. An existing style object is updated in place, so
        /// every button already holding it draws with the new values on its next paint. The name
        /// must be in the table: a missing key returns null, and unboxing null into ForStyle
        /// throws.
        /// </summary>
        public ButtonStyle RefreshStyle( string name )
        {
            ForStyle fs = ( ForStyle )m_tableStyleCfg[name];
            ButtonStyle_SolidBrush bs;
            if( null == fs.style )
            {
                bs = new ButtonStyle_SolidBrush();
            }
            else
            {
                // Only this method assigns fs.style, and it always assigns a
                // ButtonStyle_SolidBrush, so the cast holds.
                bs = ( ButtonStyle_SolidBrush )fs.style;
            }
            // SetPenWidth doubles the value, so a config width of 1.5 gives pens 3.0 wide.
            bs.SetPenWidth( fs.cfg.penwidth );
            bs.PenColor_Waiting = fs.cfg.pencolor_waiting;
            bs.PenColor_MoveOn = fs.cfg.pencolor_moveon;
            bs.PenColor_Selected = fs.cfg.pencolor_selected;
            bs.BrushColor_Waiting = fs.cfg.brushcolor_waiting;
            bs.BrushColor_MoveOn = fs.cfg.brushcolor_moveon;
            bs.BrushColor_Selected = fs.cfg.brushcolor_selected;
            fs.style = bs;
            // fs is a copy of the boxed struct. Without this write-back the cache would stay null,
            // and a new style would be built on every GetStyle.
            m_tableStyleCfg[name] = fs;
            return bs;
        }

        /// <summary>
        /// Produces C# source with one StyleCfg constructor call per style, each colour written as
        /// an A, R, G, B int array. Doubled braces give literal braces and doubled quotes give a
        /// quote inside the verbatim string. {1,2:f} prints two decimals, so a width of 1.5 becomes
        /// 1.50f. It uses the current culture, unlike the file writer. Entries appear in Hashtable
        /// order, which need not match insertion order.
        /// </summary>
        public string StyleCfgsToStringForCode()
        {
            string res = new string( "".ToCharArray() );
            foreach( DictionaryEntry he in m_tableStyleCfg )
            {
                StyleCfg scfg = ( ( ForStyle )he.Value ).cfg;
                string buff = string.Format(
@"new StyleCfg( ""{0}"", {1,2:f}f,
    new int[]{{ {2}, {3}, {4}, {5}, }},
    new int[]{{ {6}, {7}, {8}, {9}, }},
    new int[]{{ {10}, {11}, {12}, {13}, }},
    new int[]{{ {14}, {15}, {16}, {17}, }},
    new int[]{{ {18}, {19}, {20}, {21}, }},
    new int[]{{ {22}, {23}, {24}, {25} }}),

", scfg.name, scfg.penwidth, scfg.pencolor_waiting.A, scfg.pencolor_waiting.R, scfg.pencolor_waiting.G, scfg.pencolor_waiting.B,
   scfg.pencolor_moveon.A, scfg.pencolor_moveon.R, scfg.pencolor_moveon.G, scfg.pencolor_moveon.B,
   scfg.pencolor_selected.A, scfg.pencolor_selected.R, scfg.pencolor_selected.G, scfg.pencolor_selected.B,
   scfg.brushcolor_waiting.A, scfg.brushcolor_waiting.R, scfg.brushcolor_waiting.G, scfg.brushcolor_waiting.B,
   scfg.brushcolor_moveon.A, scfg.brushcolor_moveon.R, scfg.brushcolor_moveon.G, scfg.brushcolor_moveon.B,
   scfg.brushcolor_selected.A, scfg.brushcolor_selected.R, scfg.brushcolor_selected.G, scfg.brushcolor_selected.B );
                res += buff;
            }
            return res;
        }
        /// <summary>
        /// Produces one ButtonCfg constructor call per line. Enum values print by name so they
        /// follow GraphicType. and GraphicDirection. correctly, and rect fields print with two
        /// decimals; for example, X = 10 gives 10.00f.
        /// </summary>
        public string ButtonCfgsToStringForCode()
        {
            string res = new string( "".ToCharArray() );
            foreach( DictionaryEntry he in m_tableButtonCfg )
            {
                ButtonCfg cfg = ( ButtonCfg )he.Value;
                string buff = string.Format( @"new ButtonCfg( ""{0}"", ""{1}"", GraphicType.{2}, GraphicDirection.{3}, {4, 3 :f}f, {5, 3 :f}f, {6, 3 :f}f, {7, 3 :f}f, ""{8}""),
",
cfg.name,
cfg.style_name,
cfg.type,
cfg.direct,
cfg.rect.X,
cfg.rect.Y,
cfg.rect.Width,
cfg.rect.Height,
cfg.bindstr );
                res += buff;
            }
            return res;
        }
        /// <summary>
        /// Writes a count line followed by seven lines per style: the name and pen width, then A,
        /// R, G, B for the waiting, move-on and selected pen colours and for the same three brush
        /// colours. The invariant culture keeps '.' as the decimal point, so LoadStyleCfgsFromFile
        /// parses the text back on any machine.
        /// </summary>
        public string StyleCfgsToStringForFile()
        {
            // The count line tells the loader how many seven-line blocks to read.
            string res = string.Format( "{0}\r\n", m_tableStyleCfg.Count );
            foreach( DictionaryEntry he in m_tableStyleCfg )
            {
                StyleCfg scfg = ( ( ForStyle )he.Value ).cfg;
                string buff = string.Format( CultureInfo.InvariantCulture, @"{0}, {1,2:f}
{2}, {3}, {4}, {5}
{6}, {7}, {8}, {9}
{10}, {11}, {12}, {13}
{14}, {15}, {16}, {17}
{18}, {19}, {20}, {21}
{22}, {23}, {24}, {25}
",
scfg.name, scfg.penwidth,
scfg.pencolor_waiting.A, scfg.pencolor_waiting.R, scfg.pencolor_waiting.G, scfg.pencolor_waiting.B,
scfg.pencolor_moveon.A, scfg.pencolor_moveon.R, scfg.pencolor_moveon.G, scfg.pencolor_moveon.B,
scfg.pencolor_selected.A, scfg.pencolor_selected.R, scfg.pencolor_selected.G, scfg.pencolor_selected.B,
scfg.brushcolor_waiting.A, scfg.brushcolor_waiting.R, scfg.brushcolor_waiting.G, scfg.brushcolor_waiting.B,
scfg.brushcolor_moveon.A, scfg.brushcolor_moveon.R, scfg.brushcolor_moveon.G, scfg.brushcolor_moveon.B,
scfg.brushcolor_selected.A, scfg.brushcolor_selected.R, scfg.brushcolor_selected.G, scfg.brushcolor_selected.B );
                res += buff;
            }
            return res;
        }
        /// <summary>
        /// Writes a count line, then one line per button with its fields separated by a comma plus
        /// tabs; the loader splits on both characters and drops empty pieces. A name or bindstr
        /// containing a comma or tab shifts the fields on reading, and an empty bindstr leaves only
        /// eight pieces.
        /// </summary>
        public string ButtonCfgsToStringForFile()
        {
            string res = string.Format( "{0}\r\n", m_tableButtonCfg.Count );
            foreach( DictionaryEntry he in m_tableButtonCfg )
            {
                ButtonCfg cfg = ( ButtonCfg )he.Value;
                // {4, 3 :f} gives two decimals with a minimum width of three, so 5 becomes 5.00.
                // The padding never applies, because two-decimal output is at least four
                // characters long.
                string buff = string.Format( CultureInfo.InvariantCulture,
@"{0},			{1},			{2},			{3},		{4, 3 :f},	{5, 3 :f},	{6, 3 :f},	{7, 3 :f},		{8}
",
cfg.name,
cfg.style_name,
cfg.type,
cfg.direct,
cfg.rect.X,
cfg.rect.Y,
cfg.rect.Width,
cfg.rect.Height,
cfg.bindstr );
                res += buff;
            }
            return res;
        }

        /// <summary>
        /// Re-keys a button config and ignores null keys. Add runs before Remove, so if newKey is
        /// already present (including when newKey equals oldKey), Add throws and the old entry
        /// stays. Only the key changes; the config's own name, which the writers output, is left as
        /// it was.
        /// </summary>
        public void ChangeButtonCfgKey( string oldKey, string newKey )
        {
            if( null == oldKey || null == newKey )
            {
                return;
            }
            if( m_tableButtonCfg.Contains( oldKey ) )
            {
                m_tableButtonCfg.Add( newKey, ( ButtonCfg )m_tableButtonCfg[oldKey] );
                m_tableButtonCfg.Remove( oldKey );
            }
        }
        /// <summary>
        /// Works like ChangeButtonCfgKey but for styles; the whole ForStyle moves, cached
        /// ButtonStyle included.
        /// </summary>
        public void ChangeStyleCfgKey( string oldKey, string newKey )
        {
            if( null == oldKey || null == newKey )
            {
                return;
            }
            if( m_tableStyleCfg.Contains( oldKey ) )
            {
                m_tableStyleCfg.Add( newKey, ( ForStyle )m_tableStyleCfg[oldKey] );
                m_tableStyleCfg.Remove( oldKey );
            }
        }
        /// <summary>
        /// Buttons already built from this config are not affected.
        /// </summary>
        public void DeleteButton( string strKey )
        {
            if( m_tableButtonCfg.Contains( strKey ) )
            {
                m_tableButtonCfg.Remove( strKey );
            }
        }

        /// <summary>
        /// Buttons already holding this style's ButtonStyle keep drawing with it.
        /// </summary>
        public void DeleteStyle( string strKey )
        {
            if( m_tableStyleCfg.Contains( strKey ) )
            {
                m_tableStyleCfg.Remove( strKey );
            }
        }

        /// <summary>
        /// Encodes the text as UTF-16 little-endian, the same encoding the loaders pass to
        /// StreamReader. The method returns true whenever it returns; I/O errors surface as
        /// exceptions.
        /// </summary>
        public bool SaveButtonCfgsToFile( string fileName )
        {
            string src = ButtonCfgsToStringForFile();
            using( FileStream fs = File.Open( fileName, FileMode.OpenOrCreate ) )
            {
                byte[] dst = Encoding.Unicode.GetBytes( src );
                fs.Write( dst, 0, dst.Length );
            }
            return true;
        }
        /// <summary>
        /// Same file handling as SaveButtonCfgsToFile, applied to the style text.
        /// </summary>
        public bool SaveStyleCfgsToFile( string fileName )
        {
            string src = StyleCfgsToStringForFile();
            using( FileStream fs = File.Open( fileName, FileMode.OpenOrCreate ) )
            {
                byte[] dst = Encoding.Unicode.GetBytes( src );
                fs.Write( dst, 0, dst.Length );
            }
            return true;
        }

        /// <summary>
        /// Expects the ButtonCfgsToStringForFile layout. A file with fewer lines than the count
        /// makes ReadLine return null and Split throw. Numbers are parsed with the invariant culture,
        /// which matches how they are formatted.
        /// </summary>
        public bool LoadButtonCfgsFromFile( string fileName )
        {
            using( StreamReader sr = new StreamReader( fileName, Encoding.Unicode ) )
            {
                // A missing count line passes null to int.Parse, which throws.
                int count = int.Parse( sr.ReadLine() );

                for( int i = 0; i < count; ++i )
                {
                    // A line holding Up, Style1, Triangle, Direction_Up, 0.00, 0.00, 40.00, 30.00
                    // and Go, joined by a comma and tabs, splits into exactly these nine fields.
                    string[] szslbuff = sr.ReadLine().Split( new char[]{'\t', ','}, StringSplitOptions.RemoveEmptyEntries );

                    // Enum.Parse needs the enum names the writer produced; an unknown name throws.
                    ButtonCfg bcfg = new ButtonCfg( szslbuff[0], szslbuff[1], ( GraphicType )Enum.Parse( typeof( GraphicType ), szslbuff[2] ),
                        ( GraphicDirection )Enum.Parse( typeof( GraphicDirection ), szslbuff[3] ),
                        float.Parse( szslbuff[4], CultureInfo.InvariantCulture ),
                        float.Parse( szslbuff[5], CultureInfo.InvariantCulture ),
                        float.Parse( szslbuff[6], CultureInfo.InvariantCulture ),
                        float.Parse( szslbuff[7], CultureInfo.InvariantCulture ),
                        szslbuff[8] );
                    // Goes through AddButtonCfg, so a name already in the table throws and stops
                    // the load part way through.
                    AddButtonCfg( bcfg );
                }
            }
            return true;
        }
        /// <summary>
        /// Reads the same way as the single-argument overload, but each loaded config also becomes
        /// a button on panelAddTo, and its name is stored in names[i]; names needs at least count
        /// slots.
        /// </summary>
        public bool LoadButtonCfgsFromFile( string fileName, ButtonSelectPanel panelAddTo, string[] names )
        {
            using( StreamReader sr = new StreamReader( fileName, Encoding.Unicode ) )
            {
                int count = int.Parse( sr.ReadLine() );

                for( int i = 0; i < count; ++i )
                {
                    string[] szslbuff = sr.ReadLine().Split( new char[]{'\t', ','}, StringSplitOptions.RemoveEmptyEntries );

                    ButtonCfg bcfg = new ButtonCfg( szslbuff[0], szslbuff[1], ( GraphicType )Enum.Parse( typeof( GraphicType ), szslbuff[2] ),
                        ( GraphicDirection )Enum.Parse( typeof( GraphicDirection ), szslbuff[3] ),
                        float.Parse( szslbuff[4], CultureInfo.InvariantCulture ),
                        float.Parse( szslbuff[5], CultureInfo.InvariantCulture ),
                        float.Parse( szslbuff[6], CultureInfo.InvariantCulture ),
                        float.Parse( szslbuff[7], CultureInfo.InvariantCulture ),
                        szslbuff[8] );
                    AddButtonCfg( bcfg );
                    // The config is added first because GetButtonElement looks it up by name. Its
                    // style must already be loaded for the button to use it.
                    panelAddTo.AddButton( GetButtonElement( bcfg.name ) );
                    names[i] = bcfg.name;
                }
            }
            return true;
        }

        /// <summary>
        /// Reads the StyleCfgsToStringForFile layout: a count, then seven lines per style. Every
        /// line is split on spaces and commas with empty pieces dropped, so a style name containing
        /// either character moves the field positions.
        /// </summary>
        public bool LoadStyleCfgsFromFile( string fileName )
        {
            using( StreamReader sr = new StreamReader( fileName, Encoding.Unicode ) )
            {
                string[] szslbuff;

                int count = int.Parse( sr.ReadLine() );
                for( int i = 0; i < count; ++i )
                {
                    // All seven lines are read before any parsing. A short file yields null lines,
                    // and Split on null throws.
                    string szbuff0 = sr.ReadLine();
                    string szPenColor0 = sr.ReadLine();
                    string szPenColor1 = sr.ReadLine();
                    string szPenColor2 = sr.ReadLine();
                    string szBrushColor0 = sr.ReadLine();
                    string szBrushColor1 = sr.ReadLine();
                    string szBrushhColor2 = sr.ReadLine();

                    // A header line such as Blue, 1.50 splits into Blue and 1.50.
                    szslbuff = szbuff0.Split( new char[]{' ', ','}, StringSplitOptions.RemoveEmptyEntries );
                    string szName = szslbuff[0];
                    float fPenWidth = float.Parse( szslbuff[1], CultureInfo.InvariantCulture );

                    // Each colour line gives A, R, G, B in that order; for example, 255, 60, 130,
                    // 60 becomes {255, 60, 130, 60}.
                    szslbuff = szPenColor0.Split( new char[]{' ', ','}, StringSplitOptions.RemoveEmptyEntries );
                    int[] intpenwaiting = new int[]{int.Parse( szslbuff[0] ), int.Parse( szslbuff[1] ),
                                        int.Parse( szslbuff[2] ), int.Parse( szslbuff[3] )};
                    szslbuff = szPenColor1.Split( new char[]{' ', ','}, StringSplitOptions.RemoveEmptyEntries );
                    int[] intpenmoveon = new int[]{int.Parse( szslbuff[0] ), int.Parse( szslbuff[1] ),
                                        int.Parse( szslbuff[2] ), int.Parse( szslbuff[3] )};
                    szslbuff = szPenColor2.Split( new char[]{' ', ','}, StringSplitOptions.RemoveEmptyEntries );
                    int[] intpenselected = new int[]{int.Parse( szslbuff[0] ), int.Parse( szslbuff[1] ),
                                        int.Parse( szslbuff[2] ), int.Parse( szslbuff[3] )};

                    szslbuff = szBrushColor0.Split( new char[]{' ', ','}, StringSplitOptions.RemoveEmptyEntries );
                    int[] intbrushwaiting = new int[]{int.Parse( szslbuff[0] ), int.Parse( szslbuff[1] ),
                                        int.Parse( szslbuff[2] ), int.Parse( szslbuff[3] )};
                    szslbuff = szBrushColor1.Split( new char[]{' ', ','}, StringSplitOptions.RemoveEmptyEntries );
                    int[] intbrushmoveon = new int[]{int.Parse( szslbuff[0] ), int.Parse( szslbuff[1] ),
                                        int.Parse( szslbuff[2] ), int.Parse( szslbuff[3] )};
                    szslbuff = szBrushhColor2.Split( new char[]{' ', ','}, StringSplitOptions.RemoveEmptyEntries );
                    int[] intbrushselected = new int[]{int.Parse( szslbuff[0] ), int.Parse( szslbuff[1] ),
                                        int.Parse( szslbuff[2] ), int.Parse( szslbuff[3] )};

                    StyleCfg scfg = new StyleCfg( szName, fPenWidth, intpenwaiting, intpenmoveon, intpenselected,
                                                    intbrushwaiting, intbrushmoveon, intbrushselected );
                    // Duplicate names throw from Hashtable.Add; the ButtonStyle is built later, on
                    // the first GetStyle.
                    AddStyleCfg( scfg );
                }
            }

            return true;
        }
        /// <summary>
        /// Parses the same way as the one-argument overload and also records each style name in
        /// names[i]; names needs at least count slots.
        /// </summary>
        public bool LoadStyleCfgsFromFile( string fileName, string[] names )
        {
            using( StreamReader sr = new StreamReader( fileName, Encoding.Unicode ) )
            {
                string[] szslbuff;

                int count = int.Parse( sr.ReadLine() );
                for( int i = 0; i < count; ++i )
                {
                    string szbuff0 = sr.ReadLine();
                    string szPenColor0 = sr.ReadLine();
                    string szPenColor1 = sr.ReadLine();
                    string szPenColor2 = sr.ReadLine();
                    string szBrushColor0 = sr.ReadLine();
                    string szBrushColor1 = sr.ReadLine();
                    string szBrushhColor2 = sr.ReadLine();

                    szslbuff = szbuff0.Split( new char[]{' ', ','}, StringSplitOptions.RemoveEmptyEntries );
                    string szName = szslbuff[0];
                    float fPenWidth = float.Parse( szslbuff[1], CultureInfo.InvariantCulture );

                    szslbuff = szPenColor0.Split( new char[]{' ', ','}, StringSplitOptions.RemoveEmptyEntries );
                    int[] intpenwaiting = new int[]{int.Parse( szslbuff[0] ), int.Parse( szslbuff[1] ),
                                        int.Parse( szslbuff[2] ), int.Parse( szslbuff[3] )};
                    szslbuff = szPenColor1.Split( new char[]{' ', ','}, StringSplitOptions.RemoveEmptyEntries );
                    int[] intpenmoveon = new int[]{int.Parse( szslbuff[0] ), int.Parse( szslbuff[1] ),
                                        int.Parse( szslbuff[2] ), int.Parse( szslbuff[3] )};
                    szslbuff = szPenColor2.Split( new char[]{' ', ','}, StringSplitOptions.RemoveEmptyEntries );
                    int[] intpenselected = new int[]{int.Parse( szslbuff[0] ), int.Parse( szslbuff[1] ),
                                        int.Parse( szslbuff[2] ), int.Parse( szslbuff[3] )};

                    szslbuff = szBrushColor0.Split( new char[]{' ', ','}, StringSplitOptions.RemoveEmptyEntries );
                    int[] intbrushwaiting = new int[]{int.Parse( szslbuff[0] ), int.Parse( szslbuff[1] ),
                                        int.Parse( szslbuff[2] ), int.Parse( szslbuff[3] )};
                    szslbuff = szBrushColor1.Split( new char[]{' ', ','}, StringSplitOptions.RemoveEmptyEntries );
                    int[] intbrushmoveon = new int[]{int.Parse( szslbuff[0] ), int.Parse( szslbuff[1] ),
                                        int.Parse( szslbuff[2] ), int.Parse( szslbuff[3] )};
                    szslbuff = szBrushhColor2.Split( new char[]{' ', ','}, StringSplitOptions.RemoveEmptyEntries );
                    int[] intbrushselected = new int[]{int.Parse( szslbuff[0] ), int.Parse( szslbuff[1] ),
                                        int.Parse( szslbuff[2] ), int.Parse( szslbuff[3] )};

                    StyleCfg scfg = new StyleCfg( szName, fPenWidth, intpenwaiting, intpenmoveon, intpenselected,
                                                    intbrushwaiting, intbrushmoveon, intbrushselected );
                    AddStyleCfg( scfg );
                    names[i] = scfg.name;
                }
            }

            return true;
        }
    }
}
