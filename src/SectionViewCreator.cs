/*
 * Creates a section view through a beam's assembly at a chosen X position in a drawing view.
 * ComputeBoundingBox builds a coordinate system at basePoint.X whose axes follow the scan
 * direction. It takes the assembly solid's extents, replaces their depth with the two gap
 * settings, and then calls Insert inside that system. Insert cuts across the box's Y range in the
 * source view and may rescale the new view. The result stays in sectionView for GetCreatedView,
 * MoveView and ModifyView, so basePoint must be set and ComputeBoundingBox called first.
 * TryFindModelFile separately searches the model folder and then directories from advanced options
 * for a named file.
 */
using System;
using System.Text;
using Tekla.Structures.Drawing;

using T3D = Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Geometry3d;
using Tekla.Structures;

using cs_net_lib;
using cs_net_lib.Solid;

using System.Collections;
using System.IO;
using CS_Create_Multiple_Sections_In_Drawings_DR004;

class SectionViewCreator
{
    /// <summary>
    /// ComputeBoundingBox reads only X from this point, while Insert offsets the whole point to get
    /// the cut line ends.
    /// </summary>
    public Point basePoint;

    public SectionViewCreator2 settings;

    public DrawingObjectEnumerator drawingObjects;

    private Tekla.Structures.Drawing.Drawing drawing;
    private string viewSelectionString;
    private Model model;
    private AABB objectAABB;
    private View sectionView;

    private ArrayList sectionViewList;


    public SectionViewCreator(Model m, Tekla.Structures.Drawing.Drawing drw, SectionViewCreator2 s)
    {
        this.drawing = drw;
        this.model = m;
        this.settings = s;
        this.sectionViewList = new ArrayList();
    }

    /// <summary>
    /// AttributeFileName reads and writes settings.ViewName, whereas ViewName below holds the
    /// separate viewSelectionString.
    /// </summary>
    public string AttributeFileName { get { return settings.ViewName; } set { this.settings.ViewName = value; } }
    public View SourceView { get { return settings.View; } }
    /// <summary>
    /// BottomOffset and TopOffset come from the horizontal and vertical gaps and give both the
    /// box's Z range and the section depths.
    /// </summary>
    public double BottomOffset { get { return settings.HorizontalGap; } }
    public double TopOffset { get { return settings.VerticalGap; } }
    public string ViewName { get { return viewSelectionString; } set { viewSelectionString = value; } }
    public Beam Beam { get { return settings.MainBeam; } }
    public double UserScale { get { return settings.ScaleValue; } }
    public TakeScaleFrom ScaleSource { get { return settings.ScaleSource; } }
    public ViewPlacingDirrection PlacingDirection { get { return settings.PlacingDirection; } }
    public SectionViewScanDirrection ScanDirection { get { return settings.ScanDirection; } }



    public bool ComputeBoundingBox()
    {
        CoordinateSystem cs;
        // With a negative scan direction the system's X axis points along -Z instead of +Z, and
        // its Y axis stays along global Y.
        if (ScanDirection == SectionViewScanDirrection.NEGATIVE)
            cs = new CoordinateSystem(
                new Point(basePoint.X, 0, 0),
                new Vector(0, 0, -1), new Vector(0, 1, 0)
                );
        else
            cs = new CoordinateSystem(
                new Point(basePoint.X, 0, 0),
                new Vector(0, 0, 1), new Vector(0, 1, 0)
                );

        SetPlane set = new SetPlane(model);
        set.Begin(cs);

        Point minP = null, maxP = null;


        AssemblySolid solid = new AssemblySolid(this.model, Beam.GetAssembly());
        // The box keeps the solid's X and Y extents but gets a Z range from the gaps: gaps 100 and
        // 200 give Z from -100 to 200.
        minP = new Point(solid.MinimumPoint.X, solid.MinimumPoint.Y, -BottomOffset);
        maxP = new Point(solid.MaximumPoint.X, solid.MaximumPoint.Y, TopOffset);

        this.objectAABB = new AABB(minP, maxP);
        // The result is Insert's: true when creation succeeded or when there is no source view.
        bool ret = Insert(SourceView);
        // End is called only after Insert, so the section is created while cs is still set.
        set.End();
        return ret;
    }

    public void ModifyView()
    {
        if (this.sectionView != null)
            this.sectionView.Modify();
    }

    /// <summary>
    /// Returns null until an Insert call has created a view.
    /// </summary>
    public View GetCreatedView()
    {
        return sectionView;
    }

    /// <summary>
    /// The model folder is tried first, then directories from three advanced options. The first
    /// existing file wins, and path is written only when a file is found.
    /// </summary>
    public bool TryFindModelFile(Model model, string selection, string module, bool bShowError, ref string path)
    {
        string fileName = selection + StringTable.GetString(15466) + module;
        bool found = false;

        //look first on model path;
        string modelPath = model.GetInfo().ModelPath;
        string advDIRS = modelPath;
        // A backslash string is appended when the folder does not already end with one.
        if (advDIRS[advDIRS.Length - 1] != '\\')
        {
            advDIRS += StringTable.GetString(16294);
        }
        string fullPath = advDIRS + StringTable.GetString(13736) + fileName;
        found = File.Exists(fullPath);
        if (found)
        {
            path = fullPath;
        }
        else
        {
            StringBuilder searchDIRS = new StringBuilder();

            // Each option value is read into advDIRS and appended with a separator string, and the
            // combined text is split on ';' below.
            TeklaStructuresSettings.GetAdvancedOption(StringTable.GetString(16334), ref advDIRS);
            searchDIRS.Append(advDIRS + StringTable.GetString(13756));
            TeklaStructuresSettings.GetAdvancedOption(StringTable.GetString(16337), ref advDIRS);
            searchDIRS.Append(advDIRS + StringTable.GetString(13756));
            TeklaStructuresSettings.GetAdvancedOption(StringTable.GetString(16345), ref advDIRS);
            searchDIRS.Append(advDIRS + StringTable.GetString(13756));
            advDIRS = searchDIRS.ToString();

            string[] dirs = advDIRS.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);

            for (int i = 0; i < dirs.Length; i++)
            {
                advDIRS = dirs[i].Trim();
                if (advDIRS.Length > 0)
                {
                    if (advDIRS[advDIRS.Length - 1] != '\\')
                    {
                        advDIRS += StringTable.GetString(16294);
                    }
                    // Unlike the model folder check, no subfolder string is placed between the
                    // directory and the file name here.
                    fullPath = advDIRS + fileName;
                    found = File.Exists(fullPath);
                    if (found)
                    {
                        path = fullPath;
                        break;
                    }
                }
            }
        }

        if (!found && bShowError)
        {
            System.Windows.Forms.MessageBox.Show(StringTable.GetString(13758));
        }
        return found;
    }

    public void Cleanup()
    {
    }

    public void MoveViewTo(Point point)
    {
        // Only Origin is set; the change is applied later by ModifyView or by MoveView with modify
        // set to true.
        MoveView(point, false);
    }

    public void MoveView(Point point, bool modify)
    {
        sectionView.Origin = point;
        if (modify)
            sectionView.Modify();
    }

    public bool HasPendingChanges()
    {
        return false;
    }

    public void OnCompleted()
    {
    }

    /// <summary>
    /// Create new section view
    /// </summary>
    /// <param name="view">used as a bases for new view</param>
    private bool Insert(View view)
    {
        // A null source view reports success without creating anything and leaves sectionView
        // unchanged.
        if (view == null)
            return true;

        SectionMark sectionMark = null;

        Vector yVecNorm = new Vector(0, 1, 0);
        if (ScanDirection == SectionViewScanDirrection.NEGATIVE)
            yVecNorm *= -1;

        // The cut line runs through the base point from the box's far side along yVecNorm to its
        // near side, so it spans the box wherever the box lies in Y.
        Point startPoint = basePoint + (Point)(yVecNorm * System.Math.Max(yVecNorm.Y * this.objectAABB.MaxPoint.Y, yVecNorm.Y * this.objectAABB.MinPoint.Y));
        // Example: with the box's Y from -50 to 300, a positive scan runs from base+(0,300,0) to
        // base+(0,-50,0). A negative scan gives max(-300,50)=50 and min=-300, so it runs from
        // base+(0,-50,0) to base+(0,300,0).
        Point endPoint = basePoint + (Point)(yVecNorm * System.Math.Min(yVecNorm.Y * this.objectAABB.MaxPoint.Y, yVecNorm.Y * this.objectAABB.MinPoint.Y));

        SectionMarkBase.SectionMarkAttributes sectionMarkAttributes = new SectionMarkBase.SectionMarkAttributes();

        // The new view's attributes are loaded by the name in AttributeFileName, and the gaps are
        // passed as its depth up and down.
        if (Tekla.Structures.Drawing.View.CreateSectionView(view, startPoint, endPoint, new Point(), TopOffset, BottomOffset, new Tekla.Structures.Drawing.View.ViewAttributes(AttributeFileName), sectionMarkAttributes, out sectionView, out sectionMark))
        {
            // With the advanced-options source the created scale is kept. Otherwise the source
            // view's scale is used, or the user value when positive: a user value of 0 with a
            // source scale of 20 gives 20.
            if (sectionView != null && ScaleSource != TakeScaleFrom.DESIRED_IN_ADAVANCED_OPTIONS)
            {
                double scale = view.Attributes.Scale;
                if (ScaleSource == TakeScaleFrom.USER_VALUE)
                    scale = UserScale > 0 ? UserScale : view.Attributes.Scale;

                sectionView.Attributes.Scale = scale;
                sectionView.Modify();
            }
            return true;
        }

        return false;
    }

    private void optimizeDrawing()
    {
    }

    private void updateViews(View v)
    {
        View topView = v;

        if (topView != null)
        {
            // A null view is ignored; otherwise it is selected in settings before optimizeDrawing
            // runs.
            settings.SelectView(v);
            optimizeDrawing();
        }
    }

}
