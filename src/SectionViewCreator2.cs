/*
 * Builds a row of section views in the active cast-unit or assembly drawing, one for each point
 * picked in a chosen view. The constructor turns option indexes and text from the form into
 * placing and scan directions, gaps, a scale source and a starting label. CreateSections connects
 * to the model and drawing, finds the main beam, makes one SectionViewCreator per point with the
 * next label, builds a line through each point across the assembly, and can delete earlier tagged
 * marks. If any creator succeeds, PlaceViews lines the new views up beside the main view. The
 * model work plane is switched to the view's display coordinate system for this work and restored
 * afterwards.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using CS_Create_Multiple_Sections_In_Drawings_DR004;
using cs_net_lib;
using cs_net_lib.Solid;
using Tekla.Structures;
using Tekla.Structures.Drawing;
using Tekla.Structures.Drawing.Tools;
using Tekla.Structures.Drawing.UI;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using View = Tekla.Structures.Drawing.View;

internal class SectionViewCreator2
{
	public const string ViewAttributesFileName = "csdr004viewattributes";

	/// <summary>
	/// The view the section points were picked in. CreateSections sets it, and PlaceViews uses its
	/// bounding box and origin as the reference.
	/// </summary>
	public View View;

	/// <summary>
	/// Set to true when arrangeOption is 0. When it is true and a section was created,
	/// OnViewsArranged runs before PlaceViews.
	/// </summary>
	protected bool ArrangeViews = false;

	private Drawing drawing;

	private string currentLabel;

	/// <summary>
	/// Position in labels. GetLabel takes it modulo the string length, so it wraps around: with a
	/// string of length n, index n + 1 gives position 1.
	/// </summary>
	private int labelIndex;

	/// <summary>
	/// FindMainPart appends to this list and never clears it.
	/// </summary>
	private List<Identifier> connectedPartIds;

	private string viewName;

	private double horizontalGap;

	private double verticalGap;

	/// <summary>
	/// Set by ConnectToDrawing. CreateSections does nothing unless it is true.
	/// </summary>
	private bool isValidDrawing;

	private DrawingHandler drawingHandler;

	private string labels;

	private MainForm mainForm;

	private Beam mainBeam;

	private Model model;

	private List<Point> sectionPoints;

	private double scaleValue;

	private List<LineSegment> sectionLines;

	/// <summary>
	/// CreateSectionCreators adds one entry per section point, in point order. Both loops in
	/// PlaceViews walk this list in that order.
	/// </summary>
	private List<SectionViewCreator> sectionCreators;

	private TakeScaleFrom scaleSource;

	/// <summary>
	/// Reset to empty by CreateSections. Every letter that GetLabel returns is added to it,
	/// including the one NextLabel peeks at.
	/// </summary>
	private string usedLabels;

	private DrawingObjectEnumerator viewObjects;

	private ViewPlacingDirrection placingDirection;

	private SectionViewScanDirrection scanDirection;

	protected bool ApplyAttributes = true;

	protected bool RemoveOldMarks = true;

	/// <summary>
	/// User property name for the tag. CreateSectionSymbols writes the tag under this name, and
	/// DeleteOldMarks reads it to recognise marks to delete.
	/// </summary>
	protected string MarkPropertyKey = StringTable.GetString(13782);

	/// <summary>
	/// The remove, arrange and apply options are true when 0 and false for any other value. Gap and
	/// scale text is parsed with one fixed culture, so the decimal separator does not depend on the
	/// user's locale.
	/// </summary>
	public SectionViewCreator2(int placingOption, string horizontalGapText, string verticalGapText, int scaleOption, string scaleText, string name, string firstLabel, int arrangeOption, int removeOption, int applyOption)
	{
		new DrawingHandler();
		this.sectionCreators = new List<SectionViewCreator>();
		this.sectionPoints = new List<Point>();
		this.sectionLines = new List<LineSegment>();
		this.viewName = string.Empty;
		this.labels = StringTable.GetString(13791);
		if (removeOption == 0)
		{
			this.RemoveOldMarks = true;
		}
		else
		{
			this.RemoveOldMarks = false;
		}
		if (arrangeOption == 0)
		{
			this.ArrangeViews = true;
		}
		else
		{
			this.ArrangeViews = false;
		}
		if (applyOption == 0)
		{
			this.ApplyAttributes = true;
		}
		else
		{
			this.ApplyAttributes = false;
		}
		this.connectedPartIds = new List<Identifier>();
		// Searches labels for the lowercased firstLabel. If it is not found, the first label is
		// used.
		this.labelIndex = this.labels.LastIndexOf(firstLabel.ToLower());
		if (this.labelIndex < 0)
		{
			this.labelIndex = 0;
		}
		CultureInfo culture = new CultureInfo(StringTable.GetString(13810));
		// A parse failure is swallowed. Values parsed before the failure keep their numbers, and
		// later ones stay at 0. For example, bad horizontal text leaves both gaps and the scale at
		// 0. The finally block still sets the directions, the name and the scale source.
		try
		{
			if (horizontalGapText.Length == 0)
			{
				this.horizontalGap = 0.0;
			}
			else
			{
				this.horizontalGap = Convert.ToDouble(horizontalGapText, culture);
			}
			if (verticalGapText.Length == 0)
			{
				this.VerticalGap = 0.0;
			}
			else
			{
				this.verticalGap = Convert.ToDouble(verticalGapText, culture);
			}
			if (scaleText.Length > 0)
			{
				this.scaleValue = Convert.ToDouble(scaleText, culture);
			}
		}
		catch
		{
		}
		finally
		{
			// Mapping: 0 gives right and positive, 1 gives right and negative, 2 gives left and
			// positive, and any other value gives left and negative.
			if (placingOption == 0)
			{
				this.placingDirection = ViewPlacingDirrection.RIGHT;
				this.scanDirection = SectionViewScanDirrection.POSITIVE;
			}
			else if (placingOption == 1)
			{
				this.placingDirection = ViewPlacingDirrection.RIGHT;
				this.scanDirection = SectionViewScanDirrection.NEGATIVE;
			}
			else if (placingOption == 2)
			{
				this.placingDirection = ViewPlacingDirrection.LEFT;
				this.scanDirection = SectionViewScanDirrection.POSITIVE;
			}
			else
			{
				this.placingDirection = ViewPlacingDirrection.LEFT;
				this.scanDirection = SectionViewScanDirrection.NEGATIVE;
			}
			this.viewName = name;
			// Zero or a negative value takes the scale from the main view, and 1 takes it from the
			// attribute file. Anything larger uses the parsed scaleValue.
			if (scaleOption <= 0)
			{
				this.scaleSource = TakeScaleFrom.MAIN_VIEW;
			}
			else if (scaleOption == 1)
			{
				this.scaleSource = TakeScaleFrom.ATTRIBUTE_FILE;
			}
			else
			{
				this.scaleSource = TakeScaleFrom.USER_VALUE;
			}
		}
	}

	/// <summary>
	/// Returns the current label without advancing, but GetLabel still records it in currentLabel
	/// and usedLabels.
	/// </summary>
	public string NextLabel
	{
		get
		{
			return this.GetLabel(false);
		}
	}

	public List<Identifier> ConnectedPartIds
	{
		get
		{
			return this.connectedPartIds;
		}
		set
		{
			this.connectedPartIds = value;
		}
	}

	public string ViewName
	{
		get
		{
			return this.viewName;
		}
		set
		{
			this.viewName = value;
		}
	}

	public double HorizontalGap
	{
		get
		{
			return this.horizontalGap;
		}
		set
		{
			this.horizontalGap = value;
		}
	}

	public double VerticalGap
	{
		get
		{
			return this.verticalGap;
		}
		set
		{
			this.verticalGap = value;
		}
	}

	public Beam MainBeam
	{
		get
		{
			return this.mainBeam;
		}
	}

	public MainForm MainForm
	{
		get
		{
			return this.mainForm;
		}
		set
		{
			this.mainForm = value;
		}
	}

	public double ScaleValue
	{
		get
		{
			return this.scaleValue;
		}
	}

	public TakeScaleFrom ScaleSource
	{
		get
		{
			return this.scaleSource;
		}
	}

	public ViewPlacingDirrection PlacingDirection
	{
		get
		{
			return this.placingDirection;
		}
	}

	public SectionViewScanDirrection ScanDirection
	{
		get
		{
			return this.scanDirection;
		}
	}

	/// <summary>
	/// ConnectToDrawing must run first because it creates the model and drawing that every later
	/// step uses. The original work plane is saved so it can be restored at the end whether or not
	/// anything was created.
	/// </summary>
	public void CreateSections(bool update, List<Point> points, View view)
	{
		bool created = false;
		this.View = view;
		this.ConnectToDrawing();
		this.sectionPoints = points;
		if (this.isValidDrawing)
		{
			this.usedLabels = string.Empty;
			this.SetDefaults();
			TransformationPlane originalPlane = this.model.GetWorkPlaneHandler().GetCurrentTransformationPlane();
			if (this.View != null)
			{
				this.viewObjects = this.View.GetAllObjects();
				// Switches to a default plane to capture the global plane. It then switches to the
				// view's display coordinate system, so the main part search, the creators and the
				// section lines all work in view coordinates, where the picked points are expected
				// to be.
				this.model.GetWorkPlaneHandler().SetCurrentTransformationPlane(new TransformationPlane());
				TransformationPlane globalPlane = this.model.GetWorkPlaneHandler().GetCurrentTransformationPlane();
				this.model.GetWorkPlaneHandler().SetCurrentTransformationPlane(new TransformationPlane(this.View.DisplayCoordinateSystem));
				this.FindMainPart();
				this.CreateSectionCreators();
				// Without a beam main part, no lines, marks or views are made, but both work
				// planes are still restored.
				if (this.mainBeam != null)
				{
					this.CreateSectionLines();
					if (this.RemoveOldMarks)
					{
						// Old marks are deleted before the creators run, so anything they add in
						// this call is left alone.
						this.DeleteOldMarks(this.viewObjects);
					}
					// created turns true once any creator reports true. Only a creator that
					// reports true runs the completion, cleanup and attribute steps.
					IEnumerator enumerator = this.sectionCreators.GetEnumerator();
					while (enumerator.MoveNext())
					{
						SectionViewCreator creator = enumerator.Current as SectionViewCreator;
						if (creator.ComputeBoundingBox())
						{
							created = true;
							creator.OnCompleted();
							creator.Cleanup();
							if (this.ApplyAttributes)
							{
								creator.HasPendingChanges();
							}
						}
					}
					if (created)
					{
						if (this.ArrangeViews)
						{
							this.OnViewsArranged(this.View);
						}
						// Runs only when at least one creator succeeded.
						this.PlaceViews();
					}
				}
				// Planes are restored in reverse order: first the global plane, then the one in
				// place before the call.
				this.model.GetWorkPlaneHandler().SetCurrentTransformationPlane(globalPlane);
			}
			this.model.GetWorkPlaneHandler().SetCurrentTransformationPlane(originalPlane);
		}
	}

	public void OnViewsArranged(View view)
	{
	}

	/// <summary>
	/// Creates a fresh Model and DrawingHandler on each call. The drawing connection is checked
	/// only if the model is connected. A missing connection or no active drawing shows a message
	/// and leaves isValidDrawing false. The drawing must be a cast-unit or an assembly drawing.
	/// </summary>
	public void ConnectToDrawing()
	{
		this.model = new Model();
		this.drawingHandler = new DrawingHandler();
		bool modelConnected = this.model.GetConnectionStatus();
		bool drawingConnected = modelConnected && this.drawingHandler.GetConnectionStatus();
		if (!drawingConnected)
		{
			MessageBox.Show(StringTable.GetString(13816), "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			this.isValidDrawing = false;
			return;
		}
		this.drawing = this.drawingHandler.GetActiveDrawing();
		if (this.drawing == null)
		{
			MessageBox.Show(StringTable.GetString(13594), "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			this.isValidDrawing = false;
			return;
		}
		if (!(this.drawing is CastUnitDrawing))
		{
			if (!(this.drawing is AssemblyDrawing))
			{
				MessageBox.Show(StringTable.GetString(13623), "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
		}
		this.isValidDrawing = true;
	}

	/// <summary>
	/// Resets the enumerator first, because CreateSections may already have walked it. Only a
	/// SectionMark whose tag property equals the tag value is deleted, and other object types are
	/// skipped. Returns true if at least one mark was deleted.
	/// </summary>
	public bool DeleteOldMarks(DrawingObjectEnumerator objects)
	{
		bool result = false;
		objects.Reset();
		while (objects.MoveNext())
		{
			bool isOwnMark = false;
			SectionMark sectionMark = objects.Current as SectionMark;
			if (sectionMark != null)
			{
				string text = string.Empty;
				sectionMark.GetUserProperty(this.MarkPropertyKey, ref text);
				if (text.Length > 0 && text.Equals(StringTable.GetString(13675)))
				{
					isOwnMark = true;
				}
				if (isOwnMark)
				{
					sectionMark.Delete();
					result = true;
				}
			}
		}
		return result;
	}

	public void SelectView(View view)
	{
		this.SelectObject(view);
		this.ViewName = StringTable.GetString(13680);
	}

	public void SelectObject(DrawingObject drawingObject)
	{
		// Clears the selection first, so only the given object ends up selected.
		DrawingObjectSelector drawingObjectSelector = this.drawingHandler.GetDrawingObjectSelector();
		drawingObjectSelector.UnselectAllObjects();
		drawingObjectSelector.SelectObject(drawingObject);
	}

	/// <summary>
	/// Places two symbols near the line ends. Each is moved by half the symbol height times the
	/// view scale, so the offset on paper stays at 5 whatever the scale; at scale 20 that is 100 in
	/// view units. Without the flip both move right; with it both move left. The start moves up and
	/// the end moves down. Each symbol that is inserted gets the same tag as other marks this class
	/// makes. Returns true if either insert succeeded. An exception ends the method, and any symbol
	/// already inserted still counts.
	/// </summary>
	private bool CreateSectionSymbols(View view, LineSegment line, bool flipped)
	{
		bool inserted = false;
		try
		{
			double symbolHeight = 10.0;
			double scale = view.Attributes.Scale;
			Symbol firstSymbol = null;
			Symbol secondSymbol = null;
			Point startPoint = line.Point1;
			Point endPoint = line.Point2;
			if (!flipped)
			{
				startPoint += new Point(symbolHeight / 2.0 * scale, symbolHeight / 2.0 * scale, 0.0);
				endPoint += new Point(symbolHeight / 2.0 * scale, -(symbolHeight / 2.0 * scale), 0.0);
				firstSymbol = new Symbol(view, startPoint, new SymbolInfo(StringTable.GetString(13454), 3));
				secondSymbol = new Symbol(view, endPoint, new SymbolInfo(StringTable.GetString(13454), 1));
			}
			else
			{
				startPoint += new Point(-(symbolHeight / 2.0 * scale), symbolHeight / 2.0 * scale, 0.0);
				endPoint += new Point(-(symbolHeight / 2.0 * scale), -(symbolHeight / 2.0 * scale), 0.0);
				firstSymbol = new Symbol(view, startPoint, new SymbolInfo(StringTable.GetString(13454), 2));
				secondSymbol = new Symbol(view, endPoint, new SymbolInfo(StringTable.GetString(13454), 0));
			}
			firstSymbol.Attributes.Height = symbolHeight;
			firstSymbol.Attributes.PreferredPlacing = PreferredSymbolPlacingTypes.PointPlacingType();
			firstSymbol.Attributes.Angle = 0.0;
			if (firstSymbol.Insert())
			{
				firstSymbol.SetUserProperty(this.MarkPropertyKey, StringTable.GetString(13675));
				inserted = true;
			}
			secondSymbol.Attributes.Height = symbolHeight;
			secondSymbol.Attributes.PreferredPlacing = PreferredSymbolPlacingTypes.PointPlacingType();
			secondSymbol.Attributes.Angle = 0.0;
			if (secondSymbol.Insert())
			{
				secondSymbol.SetUserProperty(this.MarkPropertyKey, StringTable.GetString(13675));
				inserted = true;
			}
		}
		catch (Exception)
		{
		}
		return inserted;
	}

	private void FindMainPart()
	{
		View view = this.View;
		if (view == null)
		{
			return;
		}
		Identifier identifier;
		CastUnitDrawing castUnitDrawing = this.drawing as CastUnitDrawing;
		// A valid drawing is either a cast-unit or an assembly drawing, so when it is not a cast
		// unit it is an assembly drawing. The main part is kept only if it is a Beam; otherwise
		// mainBeam keeps its earlier value.
		if (castUnitDrawing == null)
		{
			identifier = (this.drawing as AssemblyDrawing).AssemblyIdentifier;
		}
		else
		{
			identifier = castUnitDrawing.CastUnitIdentifier;
		}
		Beam beam = ((Assembly)this.model.SelectModelObject(identifier)).GetMainPart() as Beam;
		if (beam != null)
		{
			this.mainBeam = beam;
		}
		foreach (Tekla.Structures.Model.Part part in cs_net_lib.Connection.GetConnectedParts(this.mainBeam))
		{
			this.connectedPartIds.Add(part.Identifier);
		}
	}

	/// <summary>
	/// Only calls with advance set to true move the index, so peeks and real uses of the same label
	/// give the same letter.
	/// </summary>
	private string GetLabel(bool advance)
	{
		string text = string.Empty;
		int index = this.labelIndex % this.labels.Length;
		text = this.labels.Substring(index, 1);
		if (advance)
		{
			this.labelIndex++;
		}
		this.currentLabel = text;
		this.usedLabels += text;
		return text;
	}

	/// <summary>
	/// Views are placed in a row. For RIGHT the row starts at the main view's width, and for LEFT
	/// at its lower-left X. Each view moves by its own width plus 6 in the placing direction, and
	/// offsetX carries the running total. Example: RIGHT, main width 200, then views of width 50
	/// and 80 give offsets 256 and 342.
	/// </summary>
	private void PlaceViews()
	{
		RectangleBoundingBox axisAlignedBoundingBox = this.View.GetAxisAlignedBoundingBox();
		Vector frameOrigin = this.View.FrameOrigin;
		double offsetX = axisAlignedBoundingBox.LowerLeft.X;
		if (this.PlacingDirection == ViewPlacingDirrection.RIGHT)
		{
			offsetX = axisAlignedBoundingBox.Width;
		}
		ViewBase sheet = new DrawingHandler().GetActiveDrawing().GetSheet();
		Point mainOrigin = this.View.DisplayCoordinateSystem.Origin;
		DrawingCoordinateConverter.Convert(this.View, sheet, mainOrigin);
		bool firstPlaced = false;
		double firstY = 0.0;
		IEnumerator enumerator = this.sectionCreators.GetEnumerator();
		while (enumerator.MoveNext())
		{
			SectionViewCreator creator = enumerator.Current as SectionViewCreator;
			View view = creator.GetCreatedView();
			if (view != null)
			{
				view.Select();
				RectangleBoundingBox viewBoundingBox = view.GetAxisAlignedBoundingBox();
				Point viewOrigin = view.DisplayCoordinateSystem.Origin;
				DrawingCoordinateConverter.Convert(view, sheet, viewOrigin);
				Point point = view.Origin - frameOrigin;
				Point offset = new Point(offsetX, 0.0, 0.0);
				if (this.PlacingDirection == ViewPlacingDirrection.RIGHT)
				{
					offset.X += viewBoundingBox.Width + 6.0;
				}
				else
				{
					offset.X -= viewBoundingBox.Width + 6.0;
				}
				// offset.Y cancels the difference in frame origin Y. Then every view is shifted by
				// the same amount, so the first view's Y equals the main view's origin Y and the
				// others keep their heights relative to it.
				double frameDelta = view.FrameOrigin.Y - this.View.FrameOrigin.Y;
				offset.Y = -frameDelta;
				Point target = point + offset;
				if (!firstPlaced)
				{
					firstY = target.Y;
					firstPlaced = true;
				}
				double shiftY = this.View.Origin.Y - firstY;
				target += new Vector(0.0, shiftY, 0.0);
				creator.MoveViewTo(target);
				offsetX = offset.X;
			}
		}
		// After all moves, ModifyView is called on every creator, including those that produced no
		// view.
		enumerator.Reset();
		while (enumerator.MoveNext())
		{
			(enumerator.Current as SectionViewCreator).ModifyView();
		}
	}

	/// <summary>
	/// Each creator gets its point, the shared view object enumerator and a label that advances by
	/// one, so consecutive points get consecutive letters.
	/// </summary>
	private void CreateSectionCreators()
	{
		int index = 0;
		while (index < this.sectionPoints.Count)
		{
			SectionViewCreator creator = new SectionViewCreator(this.model, this.drawing, this);
			creator.basePoint = this.sectionPoints[index];
			creator.drawingObjects = this.viewObjects;
			creator.ViewName = this.GetLabel(true);
			this.sectionCreators.Add(creator);
			index++;
		}
	}

	/// <summary>
	/// Each line keeps the point's X and Z, and its Y runs from 100 above the assembly's maximum to
	/// 100 below its minimum, whatever the point's own Y. Example: Y range -150 to 300 and point
	/// (500, 40, 0) give a line from (500, 400, 0) to (500, -250, 0).
	/// </summary>
	private void CreateSectionLines()
	{
		Point point = null;
		Assembly assembly = this.MainBeam.GetAssembly();
		AssemblySolid assemblySolid = new AssemblySolid(this.model, assembly);
		foreach (Point sectionPoint in this.sectionPoints)
		{
			point = new Point(sectionPoint.X, assemblySolid.MinimumPoint.Y - 100.0, sectionPoint.Z);
			LineSegment item = new LineSegment(new Point(sectionPoint.X, assemblySolid.MaximumPoint.Y + 100.0, sectionPoint.Z), point);
			this.sectionLines.Add(item);
		}
	}

	/// <summary>
	/// Called at the start of each CreateSections run. Both gaps are passed by reference to
	/// Input.Def from cs_net_lib with 100, so their values may be replaced there.
	/// </summary>
	private void SetDefaults()
	{
		Input.Def(ref this.horizontalGap, 100.0);
		Input.Def(ref this.verticalGap, 100.0);
	}
}
