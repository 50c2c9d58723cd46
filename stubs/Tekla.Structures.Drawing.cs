// Stand-in for the CAD program's drawing API (Tekla.Structures.Drawing and its UI and Tools
// namespaces). The stand-in host is running with no drawing open; the picker reads the picked
// points typed on standard input, as no mouse is here.
using System;
using System.Collections.Generic;
using System.Globalization;
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Drawing
{
    public class DrawingHandler
    {
        public bool GetConnectionStatus()
        {
            return true;
        }

        public UI.Picker GetPicker()
        {
            return new UI.Picker();
        }

        public Drawing GetActiveDrawing()
        {
            return null;
        }

        public DrawingObjectSelector GetDrawingObjectSelector()
        {
            return new DrawingObjectSelector();
        }
    }

    public class PointList
    {
        private List<Point> points = new List<Point>();

        public int Count
        {
            get { return points.Count; }
        }

        public Point this[int index]
        {
            get { return points[index]; }
        }

        internal void Add(Point point)
        {
            points.Add(point);
        }
    }

    public class StringList
    {
        internal List<string> Strings = new List<string>();

        public void Add(string text)
        {
            Strings.Add(text);
        }
    }

    public class DrawingObject
    {
        public bool Select()
        {
            return true;
        }

        public bool Modify()
        {
            return true;
        }

        public bool Delete()
        {
            return true;
        }

        public bool Insert()
        {
            return true;
        }

        public bool GetUserProperty(string name, ref string value)
        {
            return false;
        }

        public bool SetUserProperty(string name, string value)
        {
            return true;
        }
    }

    public class ViewBase : DrawingObject
    {
        public Point Origin = new Point();
        public Vector FrameOrigin = new Vector(0, 0, 0);
    }

    public class View : ViewBase
    {
        public ViewAttributes Attributes = new ViewAttributes("");
        public CoordinateSystem DisplayCoordinateSystem = new CoordinateSystem(new Point(), new Vector(1, 0, 0), new Vector(0, 1, 0));

        public class ViewAttributes
        {
            public double Scale = 1.0;

            public ViewAttributes(string attributesFileName)
            {
            }
        }

        public DrawingObjectEnumerator GetAllObjects()
        {
            return new DrawingObjectEnumerator();
        }

        public RectangleBoundingBox GetAxisAlignedBoundingBox()
        {
            return new RectangleBoundingBox();
        }

        /// <summary>
        /// Nothing is created in this stub: it always returns false and leaves both outputs null,
        /// unlike the library, which inserts a section view and its mark into the drawing.
        /// </summary>
        public static bool CreateSectionView(View view, Point startPoint, Point endPoint, Point insertionPoint, double depthUp, double depthDown, ViewAttributes viewAttributes, SectionMarkBase.SectionMarkAttributes markAttributes, out View sectionView, out SectionMark sectionMark)
        {
            sectionView = null;
            sectionMark = null;
            return false;
        }
    }

    public class Drawing
    {
        public ViewBase GetSheet()
        {
            return new ViewBase();
        }
    }

    public class AssemblyDrawing : Drawing
    {
        public Identifier AssemblyIdentifier = new Identifier();
    }

    public class CastUnitDrawing : Drawing
    {
        public Identifier CastUnitIdentifier = new Identifier();
    }

    public class RectangleBoundingBox
    {
        public Point LowerLeft = new Point();
        public double Width;
    }

    public class DrawingObjectEnumerator
    {
        public DrawingObject Current
        {
            get { return null; }
        }

        public bool MoveNext()
        {
            return false;
        }

        public void Reset()
        {
        }
    }

    public class DrawingObjectSelector
    {
        public bool UnselectAllObjects()
        {
            return true;
        }

        public bool SelectObject(DrawingObject drawingObject)
        {
            return true;
        }
    }

    public class SectionMarkBase : DrawingObject
    {
        public class SectionMarkAttributes
        {
        }
    }

    public class SectionMark : SectionMarkBase
    {
    }

    public class SymbolInfo
    {
        public SymbolInfo(string symbolFile, int symbolIndex)
        {
        }
    }

    public class PreferredSymbolPlacingTypes
    {
        public static PreferredSymbolPlacingTypes PointPlacingType()
        {
            return new PreferredSymbolPlacingTypes();
        }
    }

    public class Symbol : DrawingObject
    {
        public SymbolAttributes Attributes = new SymbolAttributes();

        public Symbol(ViewBase view, Point insertionPoint, SymbolInfo symbolInfo)
        {
        }

        public class SymbolAttributes
        {
            public double Height;
            public double Angle;
            public PreferredSymbolPlacingTypes PreferredPlacing;
        }
    }
}

namespace Tekla.Structures.Drawing.UI
{
    public class Picker
    {
        /// <summary>
        /// Writes each prompt to the console, then reads one picked point a line as "x y z" from
        /// standard input, until an empty line or the end of input.
        /// </summary>
        public void PickPoints(StringList prompts, out PointList pickedPoints, out ViewBase pickedView)
        {
            foreach (string prompt in prompts.Strings)
                Console.WriteLine(prompt);

            pickedPoints = new PointList();
            string line;
            while (!string.IsNullOrEmpty(line = Console.ReadLine()))
            {
                string[] values = line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                pickedPoints.Add(new Point(double.Parse(values[0], CultureInfo.InvariantCulture), double.Parse(values[1], CultureInfo.InvariantCulture), double.Parse(values[2], CultureInfo.InvariantCulture)));
            }
            // The picked view is always a new View whose display coordinate system sits at the
            // origin, not the view the points were picked in, as it is in the library.
            pickedView = new View();
        }
    }
}

namespace Tekla.Structures.Drawing.Tools
{
    public static class DrawingCoordinateConverter
    {
        /// <summary>
        /// No conversion happens in this stub: the point is copied unchanged, unlike the library,
        /// which maps it between the two views' coordinate systems.
        /// </summary>
        public static Point Convert(ViewBase fromView, ViewBase toView, Point point)
        {
            return new Point(point);
        }
    }
}
