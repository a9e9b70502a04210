using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Security;
using Interop.AESPlotter;

namespace BelneLia.ProcessTools.Plotter {
	/// <summary>
	/// summary for PlotterLine.
	/// </summary>
	public class PlotterLine {
		// CTORs & DTORs
		internal PlotterLine (PlotterGraph plotterGraph) {
			// Every series draws its default style, symbol and colour from the owning graph's
			// shared counters, so each new line looks different from the one before it.
			this._plotterGraph = plotterGraph;
			this._pDataSeries = this._plotterGraph.NewDataSeries ();
			this._pDataStore = (IPDataStore) this._pDataSeries.DataSource;
			// The style and symbol are applied before the counters advance, so this line takes the
			// current values and the next line gets the following ones.
			this.LineColourOptions (this._plotterGraph.NextLineStyle, Color.Empty, Color.Empty, this._plotterGraph.NextSymbolType, Color.Empty);
			// Cycles the style Solid through Bold, then wraps back to Solid. None and ExtraBold
			// are never picked automatically, because the increment stops at Bold.
			if (this._plotterGraph.NextLineStyle < Plotter.LineStyle.Bold)
				this._plotterGraph.NextLineStyle++;
			else
				this._plotterGraph.NextLineStyle = LineStyle.Solid;
			// Cycles the symbol Square through Dot, then wraps back to Square, so an automatically
			// created line never has SymbolType.None.
			if (this._plotterGraph.NextSymbolType < SymbolType.Dot)
				this._plotterGraph.NextSymbolType++;
			else
				this._plotterGraph.NextSymbolType = SymbolType.Square;
		}
		// Methods
		/// <summary>
		/// Set line graphical properties.
		/// </summary>
		/// <param name="lineType">The line type to use e.g. Line.</param>
		/// <param name="fillStyle">FillStyle to use, e.g. Solid.</param>
		/// <param name="annotation">Annotation string.</param>
		public void SetLineOptions (LineType lineType, FillStyle fillStyle, string annotation) {
			// After DeleteFromGraph the series is null, so this call does nothing on a deleted
			// line.
			if (this._pDataSeries == null)
				return;
			// The fill style is set before the line type. Bar and Triangle call LineColourOptions,
			// which reads the series' fill style to choose the band colour.
			SetLineAnnotation (annotation);
			this.FillStyle = fillStyle;
			SetLineType (lineType);
		}

		/// <summary>
		/// Set the type of line.
		/// </summary>
		/// <param name="lineType">The type of line.</param>
		public void SetLineType (LineType lineType) {
			// DataSize is the number of stored values per plotted item: 1 for a line, 2 for a bar,
			// 3 for a triangle. It must match the render type.
			switch (lineType) {
				case LineType.Bar:
					this._pDataSeries.RenderType = EPSeriesRenderType.epRTBar;
					this._pDataSeries.DataSize = 2;
					// Bars and triangles are forced to a solid style with no symbol. The colour
					// arguments are empty, so this takes the next colour from the shared set and
					// advances the colour counter.
					this.LineColourOptions (LineStyle.Solid, Color.Empty, Color.Empty, SymbolType.None, Color.Empty);
					break;
				case LineType.Triangle:
					this._pDataSeries.RenderType = EPSeriesRenderType.epRTTriangle;
					this._pDataSeries.DataSize = 3;
					this.LineColourOptions (LineStyle.Solid, Color.Empty, Color.Empty, SymbolType.None, Color.Empty);
					break;
				// None, Line, Curve, Pair and Arrow all render as a plain line. The current style,
				// symbol and colours are left unchanged.
				default:
					this._pDataSeries.RenderType = EPSeriesRenderType.epRTLine;
					this._pDataSeries.DataSize = 1;
					break;
			}
		}
		/// <summary>
		/// Gets/sets fill style for an area plot.
		/// </summary>
		public FillStyle FillStyle {
			get {
				switch (this._pDataSeries.FillStyle) {
					case EPFillStyle.epFillNone:	return FillStyle.None;
					case EPFillStyle.epFillSolid:	return FillStyle.Solid;
					case EPFillStyle.epFillHDiag:	return FillStyle.HDiag;
					case EPFillStyle.epFillCross:	return FillStyle.Cross;
					case EPFillStyle.epFillHor:		return FillStyle.Hor;
					case EPFillStyle.epFillFDiag:	return FillStyle.FDiag;
					case EPFillStyle.epFillDCross:	return FillStyle.DCross;
					case EPFillStyle.epFillVert:	return FillStyle.Vert;
				}
				// Any fill value not listed above reads back as Solid.
				return FillStyle.Solid;
			}
			set {
				switch (value) {
					// With no fill, the band colour is set to match the line colour.
					case FillStyle.None:			this._pDataSeries.FillStyle = EPFillStyle.epFillNone; this.FillColour = this.LineColour; break;
					case FillStyle.Solid:
					// Values outside the enum fall through to a solid fill.
					default:						this._pDataSeries.FillStyle = EPFillStyle.epFillSolid; break;
					case FillStyle.HDiag:			this._pDataSeries.FillStyle = EPFillStyle.epFillHDiag; break;
					case FillStyle.Cross:			this._pDataSeries.FillStyle = EPFillStyle.epFillCross; break;
					case FillStyle.Hor:				this._pDataSeries.FillStyle = EPFillStyle.epFillHor; break;
					case FillStyle.FDiag:			this._pDataSeries.FillStyle = EPFillStyle.epFillFDiag; break;
					case FillStyle.DCross:			this._pDataSeries.FillStyle = EPFillStyle.epFillDCross; break;
					case FillStyle.Vert:			this._pDataSeries.FillStyle = EPFillStyle.epFillVert; break;
				}
			}
		}
		/// <summary>
		/// Gets/sets band colour.
		/// </summary>
		public Color FillColour {
			get { return PlotSupport.ConvertColour (this._pDataSeries.get_Colour (EPLineColour.epColBand)); }
			set {
				// Color.Empty means "leave unchanged", so the same check applies to all three
				// colour setters.
				if (value != Color.Empty)
					this._pDataSeries.set_Colour (EPLineColour.epColBand, PlotSupport.ConvertColour (value));
			}
		}
		/// <summary>
		/// Gets/sets line colour.
		/// </summary>
		public Color LineColour {
			get { return PlotSupport.ConvertColour (this._pDataSeries.get_Colour (EPLineColour.epColLine)); }
			set {
				if (value != Color.Empty)
					this._pDataSeries.set_Colour (EPLineColour.epColLine, PlotSupport.ConvertColour (value));
			}
		}
		/// <summary>
		/// Gets/sets symbol colours.
		/// </summary>
		public Color SymbolColour {
			get { return PlotSupport.ConvertColour (this._pDataSeries.get_Colour (EPLineColour.epColSymbol)); }
			set {
				if (value != Color.Empty)
					this._pDataSeries.set_Colour (EPLineColour.epColSymbol, PlotSupport.ConvertColour (value));
			}
		}
		/// <summary>
		/// Sets line colour.
		/// </summary>
		/// <param name="index">Index of colour to use</param>
		public void SetLineColourByIndex (int index) {
			// A negative index does not clear the colour. It takes the next colour in the shared
			// rotation and keeps the current style and symbol.
			if (index < 0) {
				this.LineColourOptions (this.LineStyle, Color.Empty, Color.Empty, this.SymbolType, Color.Empty);
			}
			else {
				// An index at or above Length - 1 wraps round. For example, with 8 colours, index
				// 7 stays 7 and index 10 becomes 2. Indices below Length - 1 are used as given.
				if (index >= this._plotterGraph.PlotterSupport.ColourSet.Length - 1) {
					index = index % this._plotterGraph.PlotterSupport.ColourSet.Length;
				}
				// Only the line colour is passed. The fill and symbol colours are empty, so they
				// come from the rotation, and the counter still advances.
				this.LineColourOptions (this.LineStyle, this._plotterGraph.PlotterSupport.ColourSet [index], Color.Empty, this.SymbolType, Color.Empty);
			}
		}
		/// <summary>
		/// Set options for the line colour, style and symbol.
		/// </summary>
		/// <param name="lineStyle">style for the line.</param>
		/// <param name="lineColour">colour for the line.</param>
		/// <param name="symbolType">symbol style.</param>
		/// <param name="symbolColour">symbol colour.</param>
		///<param name="fillColour">fill colour.</param>	
		public void LineColourOptions (LineStyle lineStyle, Color lineColour, Color fillColour, SymbolType symbolType, Color symbolColour) {
			if (this._pDataSeries == null)
				return;
			// With no line colour but a fill colour given, the fill colour is used for both line
			// and band.
			if (lineColour == Color.Empty) {
				if (fillColour != Color.Empty) {
					this.LineColour = fillColour;
					this.FillColour = fillColour;
				}
				else {
					// Taking colours from the rotation: the band uses the following entry unless
					// the fill is None. This reads NextColour + 1, which is why NextColour is kept
					// below Length - 1.
					this.LineColour = this._plotterGraph.PlotterSupport.ColourSet [this._plotterGraph.NextColour];
					if (this._pDataSeries.FillStyle == EPFillStyle.epFillNone)
						this.FillColour = this._plotterGraph.PlotterSupport.ColourSet [this._plotterGraph.NextColour];
					else
						this.FillColour = this._plotterGraph.PlotterSupport.ColourSet [this._plotterGraph.NextColour + 1];
				}
			}
			else {
				this.LineColour = lineColour;
				// An explicit fill colour is used only when the series is filled. Otherwise the
				// band follows the line colour.
				if (fillColour != Color.Empty && this._pDataSeries.FillStyle != EPFillStyle.epFillNone)
					this.FillColour = fillColour;
				else
					this.FillColour = lineColour;
			}
			this.LineStyle = lineStyle;
			this.SymbolType = symbolType;
			// The symbol colour defaults to the current rotation entry, before the counter moves.
			if (symbolColour == Color.Empty)
				this.SymbolColour = this._plotterGraph.PlotterSupport.ColourSet [this._plotterGraph.NextColour];
			else
				this.SymbolColour = symbolColour;
			// The counter advances if any of the three colours was left empty. It wraps to 0 once
			// it reaches Length - 1, so for 8 colours it runs 0 to 6.
			if (lineColour == Color.Empty || symbolColour == Color.Empty || fillColour==Color.Empty) {
				this._plotterGraph.NextColour += 1;
				if (this._plotterGraph.NextColour >= this._plotterGraph.PlotterSupport.ColourSet.Length - 1)
					this._plotterGraph.NextColour = 0;
			}
		}
		/// <summary>
		/// Set/Get symbol type.
		/// </summary>
		public SymbolType SymbolType {
			get {
				switch (this._pDataSeries.Symbol) {
					case EPSymbol.epSymCircle:		return Plotter.SymbolType.Circle;
					case EPSymbol.epSymCross:		return Plotter.SymbolType.Cross;
					case EPSymbol.epSymDiamond:		return Plotter.SymbolType.Diamond;
					case EPSymbol.epSymDot:			return Plotter.SymbolType.Dot;
					case EPSymbol.epSymITriangle:	return Plotter.SymbolType.ITriangle;
					case EPSymbol.epSymLTriangle:	return Plotter.SymbolType.LTriangle;
					case EPSymbol.epSymNone:		return Plotter.SymbolType.None;
					case EPSymbol.epSymPlus:		return Plotter.SymbolType.Plus;
					case EPSymbol.epSymRTriangle:	return Plotter.SymbolType.RTriangle;
					case EPSymbol.epSymSquare:		return Plotter.SymbolType.Square;
					case EPSymbol.epSymTriangle:	return Plotter.SymbolType.Triangle;
				}
				// Unmapped symbols read back as None.
				return SymbolType.None;
			}
			set {
				switch (value) {
					case SymbolType.None:		this._pDataSeries.Symbol = EPSymbol.epSymNone;			break;
					case SymbolType.Square:		this._pDataSeries.Symbol = EPSymbol.epSymSquare;		break;
					case SymbolType.Triangle:	this._pDataSeries.Symbol = EPSymbol.epSymTriangle;		break;
					case SymbolType.Diamond:	this._pDataSeries.Symbol = EPSymbol.epSymDiamond;		break;
					case SymbolType.Cross:		this._pDataSeries.Symbol = EPSymbol.epSymCross;			break;
					case SymbolType.ITriangle:	this._pDataSeries.Symbol = EPSymbol.epSymITriangle;		break;
					case SymbolType.Plus:		this._pDataSeries.Symbol = EPSymbol.epSymPlus;			break;
					case SymbolType.LTriangle:	this._pDataSeries.Symbol = EPSymbol.epSymLTriangle;		break;
					case SymbolType.Circle:		this._pDataSeries.Symbol = EPSymbol.epSymCircle;		break;
					case SymbolType.RTriangle:	this._pDataSeries.Symbol = EPSymbol.epSymRTriangle;		break;
					case SymbolType.Dot:		this._pDataSeries.Symbol = EPSymbol.epSymDot;			break;
				}
			}
		}
		/// <summary>
		/// Set/Get line style.
		/// </summary>
		public LineStyle LineStyle {
			get {
				switch (this._pDataSeries.LineStyle) {
					case EPLineStyle.epLSDash:		return Plotter.LineStyle.Dash;
					case EPLineStyle.epLSDashDot:	return Plotter.LineStyle.DashDot;
					case EPLineStyle.epLSDashDotDot:return Plotter.LineStyle.DashDotDot;
					case EPLineStyle.epLSDot:		return Plotter.LineStyle.Dot;
					case EPLineStyle.epLSExtraBold:	return Plotter.LineStyle.ExtraBold;
					case EPLineStyle.epLSNone:		return Plotter.LineStyle.None;
					case EPLineStyle.epLSSolid:		return Plotter.LineStyle.Solid;
					case EPLineStyle.epLSBold:		return Plotter.LineStyle.Bold;
				}
				// Unmapped line styles read back as Solid.
				return LineStyle.Solid;
			}
			set {
				switch (value) {
					case LineStyle.None:		this._pDataSeries.LineStyle = EPLineStyle.epLSNone;			break;
					case LineStyle.Solid:
					default:					this._pDataSeries.LineStyle = EPLineStyle.epLSSolid;		break;
					case LineStyle.Dot:			this._pDataSeries.LineStyle = EPLineStyle.epLSDot;			break;
					case LineStyle.Dash:		this._pDataSeries.LineStyle = EPLineStyle.epLSDash;			break;
					case LineStyle.DashDot:		this._pDataSeries.LineStyle = EPLineStyle.epLSDashDot;		break;
					case LineStyle.DashDotDot:	this._pDataSeries.LineStyle = EPLineStyle.epLSDashDotDot;	break;
					case LineStyle.Bold:		this._pDataSeries.LineStyle = EPLineStyle.epLSBold;			break;
					case LineStyle.ExtraBold:	this._pDataSeries.LineStyle = EPLineStyle.epLSExtraBold;	break;
				}
			}
		}
		/// <summary>
		/// Set annotation (for key only).
		/// </summary>
		public void SetLineAnnotation (string annotation) {
			if (this._pDataSeries == null)
				return;
			// An empty or null annotation keeps the previous name but hides the series from the
			// legend.
			if (annotation != null && annotation != "")
				this._pDataSeries.Name = annotation;
			this._pDataSeries.set_Flags (EPDataSeriesFlags.epDSFLegend, annotation != null && annotation != "");
		}
		/// <summary>
		/// Plot specified point on line with optional label.
		/// </summary>
		/// <param name="x">Horizontal coordinate.</param>
		/// <param name="y">Vertical coordinate.</param> 
		public void Point (double x, double y, string label) {
			// Points added after DeleteFromGraph are ignored. Each overload passes 0 for the
			// fourth value and false for new segment.
			if (this._pDataStore != null)
				this._pDataStore.AddXYZ (x, y, 0, 0, false, label);
		}
		public void Point (double x, double y) {
			if (this._pDataStore != null)
				this._pDataStore.AddXYZ (x, y, 0, 0, false, null);
		}
		/// <summary>
		/// Plot specified point on line with optional label.
		/// </summary>
		/// <param name="x">Horizontal coordinate.</param>
		/// <param name="y">Vertical coordinate.</param>
		/// <param name="z">Depth Coordinate</param>
		public void Point (double x, double y, double z, string label) {
			if (this._pDataStore != null)
				this._pDataStore.AddXYZ (x, y, z, 0, false, label);
		}
		public void Point (double x, double y, double z) {
			if (this._pDataStore != null)
				this._pDataStore.AddXYZ (x, y, z, 0, false, null);
		}
		/// <summary>
		/// Plot specified point on line with optional label and new segment boolean.
		/// </summary>
		/// <param name="x">Horizontal coordinate.</param>
		/// <param name="y">Vertical coordinate.</param>
		/// <param name="z">Depth coordinate.</param>
		/// <param name="newSegment">Flag to start new line segement.</param>
		public void Point (double x, double y, double z, bool newSegment, string label) {
			// Setting newSegment to true starts a new segment at this point instead of joining it
			// to the previous one.
			if (this._pDataStore != null)
				this._pDataStore.AddXYZ (x, y, z, 0, newSegment, label);
		}
		public void Clear () {
			if (this._pDataStore != null)
				this._pDataStore.Clear ();
		}
		/// <summary>
		/// Removes dataseries from the graph
		/// </summary>
		[SecuritySafeCritical]
		public void DeleteFromGraph () {
			if (this._pDataSeries == null)
				return;
			// The series is removed from the graph only when a graph exists. The COM references
			// are released in either case.
			if (this._plotterGraph.Graph != null)
				this._plotterGraph.Graph.DeleteDataSeries (this._pDataSeries);
			// The fields are set to null after release, so later calls hit the null guards rather
			// than a released COM object.
			if (Marshal.IsComObject (this._pDataSeries))
				Marshal.ReleaseComObject (this._pDataSeries);
			this._pDataSeries = null;
			// The data store was obtained from the series' DataSource in the constructor and is
			// released separately from the series.
			if (Marshal.IsComObject (this._pDataStore))
				Marshal.ReleaseComObject (this._pDataStore);
			this._pDataStore = null;
		}
		// Variables
		private PlotterGraph _plotterGraph;
		private IPDataSeries _pDataSeries;
		private IPDataStore _pDataStore;
	}

	/// <summary>
	/// Annotation position - NE = North East of data point etc. N.B. needs to be consistent
	///			with EPAnnotatePos [epAPNone, epAPAbove, epAPBelow, epAPNE, epAPSE, epAPSW, epAPNW]
	/// </summary>
	public enum AnnotatePos {/// <summary>None</summary>
						None, /// <summary>Above</summary>
						Above, /// <summary>Below</summary>
						Below, /// <summary>North East</summary>
						NE, /// <summary>South East</summary>
						SE, /// <summary>South West</summary>
						SW, /// <summary>North West</summary>
						NW}

	/// <summary>
	/// Plot axis type - needs to be consistent with EPAxisType
	///			[epAxStet, epAxNone, epAxLinear, epAxLog, epAxProbability]
	/// </summary>
	public enum AxisType {/// <summary>Stetic</summary>
						Stet,/// <summary>None</summary>
						None,/// <summary>Linear</summary>
						Linear,/// <summary>Logarithmic</summary>
						Logarithmic,/// <summary>Probability</summary>
						Probability}

	/// <summary>
	/// Plotter command.
	/// </summary>
	public enum Command {/// <summary>None</summary>
						None,/// <summary>Terminate command</summary>
						Terminate}

	/// <summary>
	/// Fill Style - needs to be consistent with EPFillStyle.
	///				[epFillNone, epFillSolid, epFillHDiag, epFillCross, epFillHor, epFillFDiag, epFillDCross, epFillVert]
	/// </summary>
	public enum FillStyle {/// <summary>None</summary>
						None,/// <summary>Solid</summary>
						Solid,/// <summary>Horizontal Diagonal lines</summary>
						HDiag,/// <summary>Cross</summary>
						Cross,/// <summary>Horizontal lines</summary>
						Hor,/// <summary>Forward Diagonal lines</summary>
						FDiag,/// <summary>Double Cross</summary>
						DCross,/// <summary>Vertical lines</summary>
						Vert}

	/// <summary>
	/// Grid line mode - needs to be consistent with EPGridLineMode.
	///					[epPlot, epNoPlot, epStop]
	/// </summary>
	public enum GridLineMode {/// <summary>Plot</summary>
							 Plot,/// <summary>No plot</summary>
							 NoPlot,/// <summary>Stop</summary>
							 Stop}

	public enum LabelJustification {Left, Centre, Right, Hanging, HangingHorz, Hanging90}

	/// <summary>
	/// Line style - needs to be consistent with EPLineStyle
	///				[epLSNone, epLSSolid, epLSDot, epLSDash, epLSDashDot, epLSDashDotDot, epLSBold, epLSExtraBold]
	/// The automatic style cycle in the PlotterLine constructor relies on this order, running
	/// from Solid up to Bold.
	/// </summary>
	public enum LineStyle {/// <summary>None</summary>
						 None,/// <summary>Solid</summary>
						 Solid,/// <summary>Dot</summary>
						 Dot,/// <summary>Dash</summary>
						 Dash,/// <summary>DashDot</summary>
						 DashDot,/// <summary>DashDotDot</summary>
						 DashDotDot,/// <summary>Bold</summary>
						 Bold,/// <summary>ExtraBold</summary>
						 ExtraBold}

	/// <summary>
	/// Line type - maps onto EPSeriesRenderType
	///				[epRTLine, epRTBar, epRTTriangle]
	/// </summary>
	public enum LineType {/// <summary>None</summary>
						 None,/// <summary>Line</summary>
						 Line,/// <summary>Bar</summary>
						 Bar,/// <summary>Curve</summary>
						 Curve,/// <summary>Pair</summary>
						 Pair,/// <summary>Arrow</summary>
						 Arrow,/// <summary>Triangle</summary>
						 Triangle}

	/// <summary>
	/// Plot axis ID - needs to be consistent with EPAxisID
	///				[epAxisX, epAxisY, epAxisZ, epAxisX2, epAxisY2Actual, epAxisY2]
	/// </summary>
	public enum PlotAxis {/// <summary>X axis</summary>
						 X,/// <summary>Y axis</summary>
						 Y,/// <summary>Z axis</summary>
						 Z,/// <summary>X secondary axis</summary>
						 X2,/// <summary>Actual Y secondary axis</summary>
						 Y2Actual,/// <summary>Default Y secondary axis</summary>
						 /// <remarks>
						 /// Y2 shares value 2 with Z, so the two cannot be told apart by value.
						 /// </remarks>
						 Y2 = 2
	}

	/// <summary>
	/// Plot style - needs to be consistent with EPPlotStyle
	///				[epPStyStet, epPStyNone, epPStyRect, epPStyRect2Y, epPStyXYZ, epPStylePolar, epPStyQuad, epPStyRect2X, epPStyRect2XY]
	/// </summary>
	public enum PlotStyle {/// <summary>Stetic</summary>
						  Stet,/// <summary>None</summary>
						  None,/// <summary>Rectangular</summary>
						  Rect,/// <summary>Rectangular 2Y</summary>
						  Rect2Y,/// <summary>XYZ</summary>
						  XYZ,/// <summary>Polar</summary>
						  Polar,/// <summary>Quadrilateral</summary>
						  Quad,/// <summary>Rectangular 2X</summary>
						  Rect2X,/// <summary>Rectangular 2XY</summary>
						  Rect2XY}

	/// <summary>
	/// Symbol for data line - needs to be consistent with EPSymbol.
	///				[epSymNone, epSymSquare, epSymTriangle, epSymDiamond, epSymCross, epSymITriangle, epSymPlus, epSymLTriangle, epSymCircle, epSymRTriangle, epSymDot]
	/// The automatic symbol cycle relies on this order, running from Square up to Dot.
	/// </summary>
	public enum SymbolType { /// <summary>None</summary>
							 None,/// <summary>Square</summary>
							 Square,/// <summary>Triangle</summary>
							 Triangle,/// <summary>Diamond</summary>
							 Diamond,/// <summary>Cross</summary>
							 Cross,/// <summary>Into Triangle</summary>
							 ITriangle,/// <summary>Plus</summary>
							 Plus,/// <summary>Left Triangle</summary>
							 LTriangle,/// <summary>Circle</summary>
							 Circle,/// <summary>Right Triangle</summary>
							 RTriangle,/// <summary>Dot</summary>
							 Dot}

	/// <summary>
	/// Title position - needs to be consistent with EPTitlePos
	///				[ePosNone, ePosAbove, ePosBelow]
	/// </summary>
	public enum TitlePos {/// <summary>None</summary>
							 None,/// <summary>Above</summary>
							 Above,/// <summary>Below</summary>
							 Below}
	
	/// <summary>
	/// Status of a point track operation.
	/// </summary>
	public enum TrackStatus 
	{
		ValidateOnly,	// $1 - Validate only, no update prior to being called
		Off,			// $2 - Indication on (Off = Off)
		On,				// $2 - Indication on (On = On)
		Move,			// $2 - Indication of track point move
		ClickDown,		// $2 - Indication of mouse button down
		ClickUp,		// $2 - Indication of mouse button up
		Delete			// $2 - Indication of delete - i.e. point selection
	}


	/// <summary>
	/// Plotter options.
	///				[epPltScreen, epPltCopy, epPltPrint, epPltSave, epPltLoad, epPltEdit, epPltModal, epPltSel, epPltLineSel, epPltCallback, epPltAxisStyle]
	/// Despite the Flags attribute, these values are consecutive integers, not separate bits.
	/// For example, ScreenPlot | Copy equals Print, so combining options with bitwise OR does
	/// not keep them distinct.
	/// </summary>
	[FlagsAttribute]
	public enum PlotterOptions {/// <summary>Screen plot</summary>
								ScreenPlot = 1, /// <summary>Copy</summary>
								Copy = 2,// Copy
								/// <summary>Print</summary>
								Print = 3, /// <summary>Save</summary>
								Save = 4, /// <summary>Load</summary>
								Load = 5, /// <summary>Edit</summary>
								Edit = 6, /// <summary>Modal</summary>
								Modal = 7, // Actually ModalModify
								/// <summary>Selection</summary>
								PointSel = 8, /// <summary>Line Selection</summary>
								LineSel = 9, /// <summary>Callback</summary>
								Callback = 10,/// Label callback enabled
								/// <summary>Axis style</summary>
								AxisStyle = 11, /// <summary>In-Situ</summary>
								InSitu = 12}
}
