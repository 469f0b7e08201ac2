/*
 * Plain data classes for KML elements, several of which can render themselves as tab-indented KML
 * text with CRLF line ends. Rendering nests by composition: Polygon writes its outerBoundaryIs,
 * which writes each LinearRing, which writes each Kml_coordinates block, which writes each
 * Kml_point as an "x,y,altitude " tuple. Floating values are formatted with the invariant culture,
 * so the decimal separator is a dot and commas stay free as tuple separators. Apart from
 * IconStyle, the style classes, hotSpot and Pair only hold values.
 */
using System.Collections.Generic;
using System.Globalization;
namespace KML_Zenreza
{

	public class IconStyle 
	{
		public float scale { get; set; }
		public string icon_href { get; set; }
		public hotSpot hospot { get; set; }
		public string color { get; set; }
		/// <summary>
		/// Builds its own hotSpot from the four values, whereas the other constructor stores the
		/// caller's hotSpot object itself.
		/// </summary>
		public IconStyle(float scale, string color, string icon_href, int hotspot_x, int hotspot_y, string hotspot_xunits, string hotspot_yunits)
		{
			this.hospot = new hotSpot(hotspot_x, hotspot_y, hotspot_xunits, hotspot_yunits);
			this.scale = scale;
			this.icon_href = icon_href;
			this.color = color;
		}
		public IconStyle(float scale, string color, string icon_href, hotSpot hotSpot)
		{
			this.scale = scale;
			this.icon_href = icon_href;
			this.color = color;
			hospot = new hotSpot();
			hospot = hotSpot;
		}
		public IconStyle()
		{
		}
		/// <summary>
		/// The color element is written only when color is non-empty; scale uses the invariant
		/// culture, and the hotSpot integers use default formatting.
		/// </summary>
		public string toTxt()
		{
			string st = "";
			st += ("\t\t<IconStyle>\r\n");
			if (color.Length > 0)
			{
				st += ("\t\t\t<color>" + color + "</color>\r\n");
			}

			st += ("\t\t\t<scale>" + scale.ToString(CultureInfo.InvariantCulture) + "</scale>\r\n");
			st += ("\t\t\t<Icon>\r\n");
			st += ("\t\t\t\t<href>" + icon_href + "</href>\r\n");
			st += ("\t\t\t</Icon>\r\n");

			st += ("\t\t\t<hotSpot x=\"" + hospot.x + "\" y=\"" + hospot.y + "\" xunits=\"" + hospot.xunits + "\" yunits=\"" + hospot.yunits + "\"/>\r\n");
			st += ("\t\t</IconStyle>\r\n");
			return st;
		}
	}
	public class Polygon
	{
		public int tessellate { get; set; }
		public outerBoundaryIs outerBoundaryIs { get; set; }
		public Polygon(int tessellate, outerBoundaryIs outerBoundaryIs)
		{
			this.tessellate = tessellate;
			this.outerBoundaryIs = outerBoundaryIs;
		}
		public Polygon()
		{
		}
		/// <summary>
		/// Indentation assumes the Polygon sits three levels deep; outerBoundaryIs and its rings
		/// continue the nesting at four and five tabs.
		/// </summary>
		public string Totxt()
		{
			string st = "";
			st += ("\t\t\t<Polygon>\r\n");

			st += ("\t\t\t\t<tessellate>" + tessellate + "</tessellate>\r\n");

			st += (this.outerBoundaryIs.toTxt());

			st += ("\t\t\t</Polygon>\r\n");
			return st;
		}
	}
	public class Pin
	{
		public Kml_point point_kml { get; set; }
		public Pin(Kml_point point_kml)
		{
			this.point_kml = point_kml;
		}
		public string Totxt()
		{
			string st = "";
			st += ("\t\t\t<Point> \r\n");
			// The point's tuple goes directly into a single-line coordinates element, including
			// its trailing space.
			st += ("\t\t\t\t<coordinates>" + point_kml.toTxt() + "</coordinates>\r\n");
			st += ("\t\t\t</Point>\r\n");
			return st;
		}
	}
	public class hotSpot
	{
		public int x { get; set; }
		public int y { get; set; }
		public string xunits { get; set; }
		public string yunits { get; set; }
		public hotSpot(int _x, int _y, string _xunits, string _yunits)
		{
			x = _x;
			y = _y;
			xunits = _xunits;
			yunits = _yunits;
		}
		public hotSpot()
		{
		}
	}
	public class PolyStyle
	{
		public string color { get; set; }
		public int fill { get; set; }
		public int outline { get; set; }
		/// <summary>
		/// Only the field named by type receives value; the other is set to -1. Any other type
		/// string sets both to -1.
		/// </summary>
		public PolyStyle(string color, int value, string type /* fill or outline*/)
		{
			this.color = color;

			if (type == "fill")
			{
				fill = value;
			}
			else
			{
				fill = -1;
			}
			if (type == "outline")
			{
				outline = value;
			}
			else
			{
				outline = -1;
			}

		}
		public PolyStyle()
		{
		}
	}
	public class LineStyle
	{
		public string color { get; set; }
		public int width { get; set; }
		public LineStyle(string color, int width)
		{
			this.color = color;
			this.width = width;
		}
		public LineStyle()
		{
		}
	}
	public class LabelStyle
	{
		public string color { get; set; }
		public float scale { get; set; }
		public LabelStyle(string color, float scale)
		{
			this.color = color;
			this.scale = scale;

		}
		public LabelStyle()
		{
		}
	}
	public class Pair
	{
		public string key { get; set; }
		public string styleUrl { get; set; }
		public Pair(string key, string styleUrl)
		{
			this.key = key;
			this.styleUrl = styleUrl;
		}
		public Pair()
		{
		}
	}
	public class LineString
	{

		public int tessellate { get; set; }
		public List<Kml_coordinates> list_Kml_coordinates { get; set; }
		/// <summary>
		/// The list stored is the caller's own list object, so later changes to it appear in the
		/// rendered text.
		/// </summary>
		public LineString(int tessellate, List<Kml_coordinates> list_Kml_coordinates)
		{
			this.tessellate = tessellate;
			this.list_Kml_coordinates = new List<Kml_coordinates>();
			this.list_Kml_coordinates = list_Kml_coordinates;
		}
		public LineString()
		{
		}
		public string toTxt()
		{
			string st = "";
			st += ("\t\t\t<LineString>\r\n");

			st += ("\t\t\t\t<tessellate>" + tessellate + "</tessellate>\r\n");
			// Each Kml_coordinates item writes its own complete coordinates element.
			foreach (Kml_coordinates item in list_Kml_coordinates)
			{
				st += (item.toTxt());
			}
			st += ("\t\t\t</LineString>\r\n");

			return st;
		}
	}
	public class outerBoundaryIs
	{
		public List<LinearRing> list_LinearRing { get; set; }
		/// <summary>
		/// Stores the caller's list object; every ring in it is rendered inside the same
		/// outerBoundaryIs.
		/// </summary>
		public outerBoundaryIs(List<LinearRing> list_linearRing)
		{
			this.list_LinearRing = new List<LinearRing>();
			this.list_LinearRing = list_linearRing;
		}
		public string toTxt()
		{
			string st = "";
			st += ("\t\t\t\t<outerBoundaryIs>\r\n");
			foreach (LinearRing lr in list_LinearRing)
			{
				st += (lr.toTxt());
			}
			st += ("\t\t\t\t</outerBoundaryIs>\r\n");
			return st;
		}
	}
	public class LinearRing
	{
		public List<Kml_coordinates> list_Kml_coordinates { get; set; }
		public LinearRing(List<Kml_coordinates> list_Kml_coordinates)
		{
			this.list_Kml_coordinates = new List<Kml_coordinates>();
			this.list_Kml_coordinates = list_Kml_coordinates;
		}
		public string toTxt()
		{
			string st = "";
			st += ("\t\t\t\t\t<LinearRing>\r\n");
			foreach (Kml_coordinates kml_coord in list_Kml_coordinates)
			{
				st += (kml_coord.toTxt());
			}
			st += ("\t\t\t\t\t</LinearRing>\r\n");

			return st;
		}
	}
	public class Kml_coordinates
	{
		public List<Kml_point> list_kml_point { get; set; }
		public Kml_coordinates(List<Kml_point> list_point)
		{
			this.list_kml_point = new List<Kml_point>();
			this.list_kml_point = list_point;
		}
		/// <summary>
		/// Writes all points on one line between the opening and closing tags. For example, two
		/// points give "x1,y1,a1 x2,y2,a2 " followed by CRLF.
		/// </summary>
		public string toTxt()
		{
			string st = "";
			st += ("\t\t\t\t\t\t<coordinates>\r\n");
			st += ("\t\t\t\t\t\t\t");
			foreach (Kml_point pt_kml in list_kml_point)
			{
				st += (pt_kml.toTxt());
			}
			st += ("\r\n");
			st += ("\t\t\t\t\t\t</coordinates>\r\n");
			return st;

		}
	}
	public class Kml_point
	{
		public double x { get; set; }
		public double y { get; set; }
		public double altitude { get; set; }
		public Kml_point(double x, double y, double altitude)
		{
			this.x = x;
			this.y = y;
			this.altitude = altitude;
		}
		/// <summary>
		/// For example, (2.35, 48.85, 0) renders as "2.35,48.85,0 "; the trailing space separates
		/// this tuple from the next.
		/// </summary>
		public string toTxt()
		{
			string st = "";
			st = st + x.ToString(CultureInfo.InvariantCulture) + "," + y.ToString(CultureInfo.InvariantCulture) + "," + altitude.ToString(CultureInfo.InvariantCulture) + " ";
			return st;
		}
	}
}
