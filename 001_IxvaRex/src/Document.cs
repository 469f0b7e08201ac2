/*
 * Builds a KML document as one string from an in-memory tree of styles, style maps, folders and
 * placemarks. Document.toTxt writes the XML declaration and the kml root, then appends what each
 * Style, StyleMap, Folder and Folder_Parent returns, in that order. Folder_Parent nests its
 * folders through Folder.toTxt_in_Parent_Folder, and both folder forms end in Placemark.Totxt for
 * each placemark. Every method returns a fragment already indented with tabs and ended with CRLF,
 * so the callers only concatenate. The constructors keep the caller's list objects by reference,
 * so items added to those lists after construction still appear in the output.
 */
using System.Collections.Generic;
using System.Globalization;

namespace KML_Zenreza
{
    public class Document
    {
        /// <summary>
        /// Takes plain folders; list_folder_parent is never assigned here and stays null, which
        /// toTxt allows for with its null check.
        /// </summary>
        public Document(string name, int open, List<Style> list_Style, List<StyleMap> list_StyleMap,List<Folder>list_folder)
        {
            this.name = name;
            this.open = open;
            // These new lists are replaced by the caller's lists just below. A null argument
            // therefore leaves the property null, and toTxt iterates list_Style and list_StyleMap
            // without checking for null.
            this.list_Style = new List<Style>();
            this.list_StyleMap = new List<StyleMap>();
            this.list_folder = new List<Folder>();
            this.list_Style = list_Style;
            this.list_StyleMap = list_StyleMap;
            this.list_folder = list_folder;
        }
        /// <summary>
        /// Takes parent folders, each holding nested folders, instead of plain folders.
        /// </summary>
        public Document(string name, int open, List<Style> list_Style, List<StyleMap> list_StyleMap, List<Folder_Parent> list_folder_parent)
        {
            this.name = name;
            this.open = open;
            this.list_Style = new List<Style>();
            this.list_StyleMap = new List<StyleMap>();
            // Unlike the other two lists, list_folder is not overwritten in this constructor. It
            // stays an empty list, so the list_folder.Count check in toTxt reads zero instead of
            // meeting null.
            this.list_folder = new List<Folder>();
            this.list_Style = list_Style;
            this.list_StyleMap = list_StyleMap;
            this.list_folder_parent = list_folder_parent;
        }
        /// <summary>
        /// The output order is fixed: name and open, then all styles, all style maps, plain folders
        /// and parent folders, closed by the Document and kml end tags. Every line ends in CRLF,
        /// and each element's indentation comes from the method that writes it.
        /// </summary>
        public string toTxt()
        {
            string result = "";
            result += "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\r\n";
            result += "<kml xmlns=\"http://www.opengis.net/kml/2.2\" xmlns:gx=\"http://www.google.com/kml/ext/2.2\" xmlns:kml=\"http://www.opengis.net/kml/2.2\" xmlns:atom=\"http://www.w3.org/2005/Atom\">\r\n";
            result += "<Document>\r\n";
            // SecurityElement.Escape turns characters such as &, < and > in the name into XML
            // entities, so a name like "A & B" cannot break the markup.
            result += "\t<name>" + System.Security.SecurityElement.Escape(this.name) + "</name>\r\n";
            // open is an int written with default formatting, so 1 gives <open>1</open>.
            result += "\t<open>" + this.open + "</open>\r\n";
            foreach(Style sty in this.list_Style)
            {
                result += sty.toTxt();
            }
            foreach(StyleMap stym in this.list_StyleMap)
            {
                result += stym.toTxt();
            }
            // No null check is needed here because both constructors give list_folder a value; the
            // second one gives an empty list.
            if (list_folder.Count > 0)
            {
                foreach(Folder fldr in this.list_folder)
                {
                    result += fldr.toTxt();
                }
            }

            // list_folder_parent is null when the first constructor was used, so the null test
            // must come before the Count test.
            if (list_folder_parent != null && list_folder_parent.Count > 0)
            {
                foreach (Folder_Parent fldr_p in list_folder_parent)
                {
                    result += fldr_p.ToTxt();
                }
            }
            result += "</Document>\r\n";
            result += "</kml>\r\n";
            return result;
        }
         

         
        public string name { get; set; }
        public int open { get; set; }
        public List<Style> list_Style { get; set; }
        public List<StyleMap> list_StyleMap { get; set; }
        public List<Folder> list_folder { get; set; }
        public List<Folder_Parent> list_folder_parent { get; set; }
    }
    /// <summary>
    /// Describes one KML Style element: an icon style that is always written, plus label, line and
    /// polygon styles that are written only when their color string is non-empty.
    /// </summary>
    public class Style
    {
        /// <summary>
        /// A negative value, width or scale_label replaces the matching sub-style with a
        /// placeholder built from an empty string, and toTxt then leaves that block out. For
        /// example, width = -1 builds LineStyle("", 0), so no &lt;LineStyle&gt; block appears,
        /// while width = 0 keeps the caller's color_line.
        /// </summary>
        public Style(string id, float scale_icon, float scale_label, string color_icon, string color_poly, string color_line, string color_label,int value, int width, string type)
        {
            this.id = id;
            // The icon style is built with a fixed pushpin icon reference and the arguments 20, 2,
            // "pixels" and "pixels", whatever the other arguments are; only scale_icon and
            // color_icon come from the caller.
            Iconstyle = new IconStyle(scale_icon, color_icon, "http://maps.google.com/mapfiles/kml/pushpin/ylw-pushpin.png", 20, 2, "pixels", "pixels");
            if(value>=0) this.PolyStyle = new PolyStyle(color_poly, value, type);
            else this.PolyStyle = new PolyStyle("", 0, "empty");
            if (width>=0) this.LineStyle = new LineStyle(color_line, width);
            else this.LineStyle = new LineStyle("", 0);
            if (scale_label >= 0) this.LabelStyle = new LabelStyle(color_label, scale_label);
            else this.LabelStyle = new LabelStyle("", 0);
        }
        /// <summary>
        /// Line and label styles get empty placeholders here, so only the icon and polygon blocks
        /// can be written.
        /// </summary>
        public Style(string id,IconStyle IconStyle,PolyStyle PolyStyle) 
        {
            this.id = id;
            this.Iconstyle = new IconStyle();
            this.Iconstyle = IconStyle;
            this.PolyStyle = new PolyStyle();
            this.PolyStyle = PolyStyle;
            this.LineStyle = new LineStyle("", 0);
            this.LabelStyle = new LabelStyle("", 0);
        }
        /// <summary>
        /// Polygon and label styles get empty placeholders, so only the icon and line blocks can be
        /// written.
        /// </summary>
        public Style(string id, IconStyle IconStyle, LineStyle LineStyle)
        {
            this.id = id;
            this.Iconstyle = new IconStyle();
            this.Iconstyle = IconStyle;
            this.PolyStyle = new PolyStyle("", 0, "empty");
            this.LineStyle = new LineStyle();
            this.LineStyle = LineStyle;
            this.LabelStyle = new LabelStyle("", 0);
        }
        /// <summary>
        /// All four sub-styles come from the caller. None may be null, because toTxt reads each
        /// one's color.
        /// </summary>
        public Style(string id,IconStyle IconStyle,LineStyle LineStyle,PolyStyle PolyStyle,LabelStyle LabelStyle)
        {
            this.id = id;
            this.Iconstyle = new IconStyle();
            this.Iconstyle = IconStyle;
            this.PolyStyle = new PolyStyle();
            this.PolyStyle = PolyStyle;
            this.LineStyle = new LineStyle();
            this.LineStyle = LineStyle;
            this.LabelStyle = new LabelStyle();
            this.LabelStyle = LabelStyle;
        }
        /// <summary>
        /// The icon block is always written, with its color element only when that color is
        /// non-empty. The label, line and poly blocks follow in that order, and each is written
        /// only when its color is non-empty.
        /// </summary>
        public string toTxt()
        {
            string result = "";
            result += "\t<Style id=\"" + id + "\">\r\n";
            result += "\t\t<IconStyle>\r\n";
            if (Iconstyle.color.Length > 0)
            {
                result += "\t\t\t<color>" + Iconstyle.color + "</color>\r\n";
            }
            // InvariantCulture forces a dot as the decimal separator, so 1.5 is written as 1.5
            // even under a locale whose separator is a comma.
            result += "\t\t\t<scale>" + Iconstyle.scale.ToString(CultureInfo.InvariantCulture) + "</scale>\r\n";
            result += "\t\t\t<Icon>\r\n";
            result += "\t\t\t\t<href>" + Iconstyle.icon_href + "</href>\r\n";
            result += "\t\t\t</Icon>\r\n";
            result += "\t\t\t<hotSpot x=\"" + Iconstyle.hospot.x + "\" y=\"" + Iconstyle.hospot.y + "\" xunits=\"" + Iconstyle.hospot.xunits + "\" yunits=\"" + Iconstyle.hospot.yunits + "\"/>\r\n";
            result += "\t\t</IconStyle>\r\n";
            if (this.LabelStyle.color.Length > 0)
            {
                result += "\t\t<LabelStyle>\r\n";
                result += "\t\t\t<color>" + this.LabelStyle.color + "</color>\r\n";
                result += "\t\t\t<scale>" + this.LabelStyle.scale.ToString(CultureInfo.InvariantCulture) + "</scale>\r\n";
                result += "\t\t</LabelStyle>\r\n";
            }
            if (this.LineStyle.color.Length > 0)
            {
                result += "\t\t<LineStyle>\r\n";
                result += "\t\t\t<color>" + this.LineStyle.color + "</color>\r\n";
                // width is an int and needs no culture handling.
                result += "\t\t\t<width>" + this.LineStyle.width + "</width>\r\n";
                result += "\t\t</LineStyle>\r\n";
            }
            if (this.PolyStyle.color.Length > 0)
            {
                result += "\t\t<PolyStyle>\r\n";
                result += "\t\t\t<color>" + this.PolyStyle.color + "</color>\r\n";
                // fill and outline are written only when they are 0 or more. For example, fill =
                // -1 with outline = 1 writes only <outline>1</outline> inside the PolyStyle block.
                if (this.PolyStyle.fill>-1)
                {
                    result += "\t\t\t<fill>" + this.PolyStyle.fill + "</fill>\r\n";
                }
                if (this.PolyStyle.outline > -1)
                {
                    result += "\t\t\t<outline>" + this.PolyStyle.outline + "</outline>\r\n";
                }
                result += "\t\t</PolyStyle>\r\n";
            }

            result += "\t</Style>\r\n";
            
            return result;
            
        }
        public string id { get; set; }
        public IconStyle Iconstyle { get; set; }
        public PolyStyle PolyStyle { get; set; }
        public LineStyle LineStyle { get; set; } 
        public LabelStyle LabelStyle { get; set; }
    }

    /// <summary>
    /// Describes a KML StyleMap with exactly two pairs, always written normal first and highlight
    /// second.
    /// </summary>
    public class StyleMap
    {
        /// <summary>
        /// Keys are set to the literal strings "normal" and "highlight"; the two URL arguments
        /// become the styleUrl of each pair.
        /// </summary>
        public StyleMap(string id, string styleUrl_norm, string styleUrl_hight)
        {
            this.id = id;
            this.Pair_normal = new Pair("normal", styleUrl_norm);
            this.Pair_hightlight = new Pair("highlight", styleUrl_hight);
        }

        /// <summary>
        /// The pairs are taken as given, keys included, so the caller must supply the key text that
        /// ends up in the output.
        /// </summary>
        public StyleMap(string id, Pair Pair_norm, Pair Pair_hight)
        {
            this.id = id;
            this.Pair_normal = new Pair();
            this.Pair_normal = Pair_norm;
            this.Pair_hightlight = new Pair();
            this.Pair_hightlight = Pair_hight;
        }
        public string toTxt()
        {
            string result = "";
            // id and the style URLs are written as given, e.g. a normal URL "#s1" gives
            // <styleUrl>#s1</styleUrl>.
            result += "\t<StyleMap id=\"" + id + "\">\r\n";
            result += "\t\t<Pair>\r\n";
            result += "\t\t\t<key>" + Pair_normal.key + "</key>\r\n";
            result += "\t\t\t<styleUrl>" + Pair_normal.styleUrl + "</styleUrl>\r\n";
            result += "\t\t</Pair>\r\n";
            result += "\t\t<Pair>\r\n";
            result += "\t\t\t<key>" + Pair_hightlight.key + "</key>\r\n";
            result += "\t\t\t<styleUrl>" + Pair_hightlight.styleUrl + "</styleUrl>\r\n";
            result += "\t\t</Pair>\r\n";
            result += "\t</StyleMap>\r\n";
            return result;
        }
        public string id { get; set; }
        public Pair Pair_normal { get; set; }
        public Pair Pair_hightlight { get; set; }
    }


    /// <summary>
    /// Describes an outer KML Folder whose children are Folders rather than placemarks, written one
    /// tab level deeper than a top-level folder.
    /// </summary>
    public class Folder_Parent
    {
        public Folder_Parent(string name, int open, int visible, List<Folder> list_folder)
        {
            // The new list is replaced by the caller's list two lines down, so a null list_folder
            // makes ToTxt fail when it iterates.
            this.list_folder = new List<Folder>();
            this.name = name;
            this.list_folder = list_folder;
            this.open = open;
            this.visibility = visible;
        }

        public string ToTxt()
        {
            string result = "";
            result += "\t<Folder>\r\n";
            result += "\t\t<name>" + System.Security.SecurityElement.Escape(this.name) + "</name>\r\n";
            result += "\t\t<open>" + open + "</open>\r\n";
            result += "\t\t<visibility>" + visibility + "</visibility>\r\n";
            // Children use toTxt_in_Parent_Folder, which indents each Folder one tab further so
            // that it sits inside this one.
            foreach (Folder fldr in this.list_folder)
            {
                result += fldr.toTxt_in_Parent_Folder();
            }
            result += "\t</Folder>\r\n";
            return result;
        }

        public string name { get; set; }
        public List<Folder> list_folder { get; set; }
        public int open { get; set; }
        public int visibility { get; set; }
    }
    /// <summary>
    /// Describes a KML Folder of placemarks that can be written at top level or nested inside a
    /// Folder_Parent.
    /// </summary>
    public class Folder
    {
        public Folder(string name, int open, int visible, List<Placemark> list_Placemark)
        {
            this.name = name;
            this.open = open;
            this.list_Placemark = new List<Placemark>();
            this.list_Placemark = list_Placemark;
            this.visibility = visible;
        }
        /// <summary>
        /// Only the placemark list is set; name stays null and open and visibility stay 0 until
        /// assigned.
        /// </summary>
        public Folder()
        {
            this.list_Placemark = new List<Placemark>();
        }
        /// <summary>
        /// Top-level form with one tab of indentation, called by Document.toTxt.
        /// </summary>
        public string toTxt()
        {
            string result = "";
            result += "\t<Folder>\r\n";
            result += "\t\t<name>" + System.Security.SecurityElement.Escape(this.name) + "</name>\r\n";
            result += "\t\t<open>" + open + "</open>\r\n";
            result += "\t\t<visibility>" + visibility + "</visibility>\r\n";
            foreach (Placemark plm in this.list_Placemark)
            {
                result += plm.Totxt();
            }
            result += "\t</Folder>\r\n";
            return result;
        }

        /// <summary>
        /// Same content as toTxt, but the folder tags and fields are one tab deeper for use inside
        /// Folder_Parent. The placemarks keep the fixed indentation that Placemark.Totxt writes.
        /// </summary>
        public string toTxt_in_Parent_Folder()
        {
            string result = "";
            result += "\t\t<Folder>\r\n";
            result += "\t\t\t<name>" + System.Security.SecurityElement.Escape(this.name) + "</name>\r\n";
            result += "\t\t\t<open>" + open + "</open>\r\n";
            result += "\t\t\t<visibility>" + visibility + "</visibility>\r\n";
            foreach (Placemark plm in this.list_Placemark)
            {
                result += plm.Totxt();
            }
            result += "\t\t</Folder>\r\n";
            return result;
        }
        public string name { get; set; }
        public int open { get; set; }
        public List<Placemark> list_Placemark { get; set; }
        public int visibility { get; set; }
    }
    /// <summary>
    /// Describes a KML Placemark: a name, a style reference and geometry that Totxt writes when
    /// set.
    /// </summary>
    public class Placemark
    {
        public Placemark(string name, int visible, string styleUrl, LineString Linestring)
        {
            this.name = name;
            this.styleUrl = styleUrl;
            this.LineString = new LineString();
            this.LineString = Linestring;
            this.visibility = visible;
        }
        public Placemark(string name, int visible, string styleUrl, Polygon Polygon)
        {
            this.name = name;
            this.styleUrl = styleUrl;
            this.Polygon = new Polygon();
            this.Polygon = Polygon;
            this.visibility = visible;
        }
        public Placemark(string name, int visible, string styleUrl, Pin Pin)
        {
            this.name = name;
            this.styleUrl = styleUrl;
            // The Pin is stored as given, without the empty placeholder that the LineString and
            // Polygon constructors create first.
            this.Pin = Pin;
            this.visibility = visible;
        }
        public Placemark(string name, int visible, string styleUrl, Kml_point point_kml)
        {
            this.name = name;
            this.styleUrl = styleUrl;
            // A bare point is wrapped in a new Pin, so Totxt writes it the same way as the Pin
            // constructor.
            this.Pin = new Pin(point_kml);
            this.visibility = visible;
        }
        /// <summary>
        /// type selects the geometry by exact, case-sensitive match. "Linestring" builds a
        /// LineString, and "Polygon" builds a Polygon whose outer boundary is a single LinearRing
        /// of the given coordinates. Any other string, such as "LineString", leaves all geometry
        /// null, and Totxt then writes only the name and styleUrl.
        /// </summary>
        public Placemark(string name, int visible, string styleUrl, List<Kml_coordinates> list_Kml_coordinates, int tessellate, string type)
        {
            this.name = name;
            this.styleUrl = styleUrl;
            this.visibility = visible;
            if (type == "Linestring")
            {
                this.LineString = new LineString(tessellate, list_Kml_coordinates);
            }
            if (type == "Polygon")
            {
                LinearRing Lnr = new LinearRing(list_Kml_coordinates);
                List<LinearRing> Lst_Lnr = new List<LinearRing>();
                Lst_Lnr.Add(Lnr);
                outerBoundaryIs outerboundaris = new outerBoundaryIs(Lst_Lnr);
                this.Polygon = new Polygon(tessellate, outerboundaris);
            }
        }
        public Placemark()
        {
            
            
        }
        /// <summary>
        /// Each non-null geometry is written in the order LineString, Polygon, Pin. Each
        /// constructor sets at most one of them, so normally a single geometry appears.
        /// </summary>
        public string Totxt()
        {
            string result = "";
            result += "\t\t<Placemark>\r\n";
            result += "\t\t\t<name>" + System.Security.SecurityElement.Escape(this.name) + "</name>\r\n";
            // styleUrl is written as given, for example "#style1" for a reference to a Style or
            // StyleMap id in the same document.
            result += "\t\t\t<styleUrl>" + this.styleUrl + "</styleUrl>\r\n";
            if (this.LineString != null)
            {
                result += this.LineString.toTxt();
            }
            if(this.Polygon!=null)
            {
                result += this.Polygon.Totxt();
            }
            if (this.Pin!=null)
            {
                result+=this.Pin.Totxt();
            }
            result += "\t\t</Placemark>\r\n";
            return result;
        }
        
        public string name { get; set; }
        public string styleUrl { get; set; }
        public LineString LineString { get; set; }
        public Polygon Polygon { get; set; }
        public Pin Pin { get; set; }
        public int visibility { get; set; }
        
    }
}
