using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System;
using System.Xml;
using System.Reflection;
using System.Security;
using System.Runtime.InteropServices;
using Interop.AESPlotter;

namespace BelneLia.ProcessTools.Plotter
{
    /// <summary>
    /// Summary description for PlotSupport.
    /// </summary>
    public class PlotSupport
    {
        private PlotControl _plotControl;           //used to extended functionality of plot container control

        private AxPlotContainer _plotContainer; 	//PlotContainer control reference, used to create a new Plot object

        /// <summary>
        /// Nesting depth of BeginUpdate calls. Refresh only redraws when this is zero.
        /// </summary>
        private int _inUpdate;                      //count number of current update operations

        /// <summary>
        /// Yellow appears twice, so the set has 16 entries but only 15 different colours.
        /// </summary>
        readonly private Color[] _colourSet = { Color.Black, Color.Maroon, Color.Green, Color.Olive, Color.Navy,
                                       Color.Purple, Color.Teal, Color.DarkGray, Color.Red, Color.Lime,
                                       Color.Yellow, Color.Blue, Color.Fuchsia, Color.Aqua, Color.Gray, Color.Yellow };


        private readonly List<PlotterGraph> _graphs = new List<PlotterGraph>();

		public PlotSupport(AxPlotContainer plot)
		{
            _plotContainer = plot;
            _plotControl = plot.PlotControl;
        }

        internal AxPlotContainer PlotContainer
        {
            get { return _plotContainer; }
        }

        internal PlotControl PlotControl
        {
            get { return _plotControl; }
        }
        #region Creating Graphs
        // Allocate a graph to one of the spots on this plotting area
        public PlotterGraph NewGraph(int position, int count, PlotStyle graphType, string title, TitlePos titlePosition, AnnotatePos annotationPosition, bool autoMapAxes)
        {
            // Returns null instead of allocating a frame when the position does not fit the
            // requested count.
            if (position < 0 || position >= count)
                return null;

            RGraphCoords coords = GetGraphCoords(position, count);
            return NewGraph(coords.x1, coords.x2, coords.y1, coords.y2, graphType, title, titlePosition, annotationPosition, autoMapAxes);
        }

        public RGraphCoords GetGraphCoords(int position, int count)
        {
            RGraphCoords result = new RGraphCoords();
            
            // An out-of-range position returns default coordinates, all zero. A count of zero or
            // less also lands here, so Math.Sqrt is never reached with it.
            if (position < 0 || position >= count)
                return result;

            // The grid is at least as tall as it is wide. For count 5, nHigh = ceil(sqrt(5)) = 3
            // and nWide = ceil(5/3) = 2, so positions fill row by row, two per row.
            int nHigh = (int)Math.Ceiling(Math.Sqrt(count));
            int nWide = (int)Math.Ceiling((double)count / nHigh);

            // For position 3 of 5, x = 3 % 2 = 1 and y = 3 / 2 = 1, giving x1 = 0.5, x2 = 1.0, y1
            // = 1/3 and y2 = 2/3.
            int x = position % nWide;
            int y = position / nWide;

            result.x1 = (float)x / nWide;
            result.x2 = (float)(x + 1) / nWide;

            result.y1 = (float)y / nHigh;
            result.y2 = (float)(y + 1) / nHigh;

            return result;
        }

        public PlotterGraph NewGraph(float x1, float x2, float y1, float y2, PlotStyle graphType, string title, TitlePos titlePosition, AnnotatePos annotationPosition, bool autoMapAxes)
        {
            PlotterGraph graph = new PlotterGraph(this, x1, x2, y1, y2, graphType, title, titlePosition, annotationPosition, autoMapAxes);
            _graphs.Add(graph);
            return graph;
        }

        public Color[] ColourSet
        {
            get { return _colourSet; }
        }

		#endregion

        public void BeginUpdate() {
            _inUpdate++;
        }

        public void EndUpdate() {
            _inUpdate--;
            // Clamping at zero lets a surplus EndUpdate without a matching BeginUpdate still
            // trigger a redraw instead of leaving the counter negative and the next batch
            // unbalanced.
            if (_inUpdate <= 0) {
                _inUpdate = 0;
                Refresh();
            }
        }

        /// <summary>
        /// Redraw the entire plot
        /// </summary>
        public void Refresh() {
            if (_inUpdate <= 0)
                _plotControl.Refresh(true, true);
        }

        /// <summary>
        /// Delete all the graphs in the plot.
        /// </summary>
        public void Clear() {
            // Batching the deletes means each DeleteFromPlot's own Refresh call is suppressed, and
            // the plot is redrawn once when EndUpdate brings the counter back to zero.
            BeginUpdate();
            try {
                // DeleteFromPlot removes the graph from _graphs through RemoveGraph, so the list
                // shrinks on each pass and index 0 is always the next graph. Iterating with
                // foreach here would fail because the list changes during the loop.
                while (_graphs.Count > 0)
                    _graphs[0].DeleteFromPlot();
            } finally {
                EndUpdate();
            }
        }

        internal void RemoveGraph(PlotterGraph graph) {
            _graphs.Remove(graph);
        }
        #region Converting Colours
        /// <summary>
        /// This goes through an int cast, so colours keep their bit pattern when converted in
        /// either direction.
        /// </summary>
        internal static uint ConvertColour(Color colour)
		{
            return (uint)ColorTranslator.ToOle(colour);
		}

        internal static Color ConvertColour(uint colour)
        {
            return ColorTranslator.FromOle((int)colour);
        }
        #endregion

        internal PlotterGraph GetGraphFromGraphIntf(IPGraph graphIntf)
        {
            // The match is by reference against each graph's COM object. Deleted graphs are no
            // longer in the list, so they are never found.
            foreach (PlotterGraph graph in _graphs)
            {
                if (graph.Graph == graphIntf)
                    return graph;
            }

            return null;
        }

        public PlotterGraph GetSelectedGraph()
        {
            // A negative SelectedFrame means nothing is selected.
            if (_plotControl.SelectedFrame < 0)
                return null;

            IPlotScene scene = _plotControl.get_Scene(_plotControl.SelectedFrame);
            if (scene != null)
            {
                // This returns null when the selected scene's source is not a graph owned by this
                // plot.
                return GetGraphFromGraphIntf(scene.Source as IPGraph);
            }
            return null;
        }

        /// <summary>
        /// Output the xhtml for the current plot.
        /// </summary>
        /// <param name="writer">Where to write the html to.</param>
        public void WriteToXHTML(XmlWriter writer)
        {
            if (writer == null)
                return;
            writer.WriteStartElement("object");
            // The finally block still closes the object element if reading a container property
            // throws, so the writer is not left with an open element.
            try
            {
                //parameters for web plotter
                writer.WriteAttributeString("codetype", "application/x-oleobject");
                // The class id is read from the ActiveX wrapper's Clsid attribute. Without that
                // attribute, the output holds "clsid:" with nothing after it.
                Attribute attrib = Attribute.GetCustomAttribute(typeof(AxPlotContainer), typeof(AxHost.ClsidAttribute));
                string classId = "";
                if (attrib != null)
                    classId = ((AxHost.ClsidAttribute)attrib).Value;
                writer.WriteAttributeString("classid", "clsid:" + classId);
                writer.WriteAttributeString("align", "baseline");
                writer.WriteAttributeString("border", "0");
                writer.WriteAttributeString("width", "100%");
                writer.WriteAttributeString("height", "100%");
                // Only restrictions are written, so a permission that is allowed produces no param
                // element.
                if (!_plotContainer.AllowCopy)
                    WriteXHTMLParam(writer, "AllowCopy", "0");
                if (!_plotContainer.AllowLoad)
                    WriteXHTMLParam(writer, "AllowLoad", "0");
                if (!_plotContainer.AllowPreferences)
                    WriteXHTMLParam(writer, "AllowPreferences", "0");
                if (!_plotContainer.AllowPrint)
                    WriteXHTMLParam(writer, "AllowPrint", "0");
                if (!_plotContainer.AllowSave)
                    WriteXHTMLParam(writer, "AllowSave", "0");
                WriteXHTMLParam(writer, "SCRIPT", _plotContainer.Script);
            }
            finally
            {
                // Fallback text sits inside the object element and is shown only where the control
                // cannot be loaded.
                writer.WriteElementString("P", @"ActiveX plotter control not supported in this browser!");
                writer.WriteEndElement();
            }
        }

        private void WriteXHTMLParam(XmlWriter writer, string paramName, string value)
        {
            writer.WriteStartElement("param");
            writer.WriteAttributeString("name", paramName);
            writer.WriteAttributeString("value", value);
            writer.WriteEndElement();
        }

	}

    /// <summary>
    /// Graph in the plot.
    /// A plot may contain multiple graphs.
    /// </summary>
    public class PlotterGraph
    {
        private PlotSupport _plotterSupport;                //plot instance that owns this graph

        private IPlotFrame _plotFrame;                      //frame object in plot for this graph
        private IPGraphScene _pGraphScene;                  // Scene in the graph
        private PGraph _pGraph;                             //ActiveX Graph object to plot on.

        /// <summary>
        /// Auto-style cursors for the next line added. ResetAutoStyles returns them to the first
        /// style.
        /// </summary>
        private LineStyle _nextLineStyle;
        private SymbolType _nextSymbolType;
        private int _nextColour;

        private bool _hidden;

        private LabelJustification _labelJustify = LabelJustification.Centre;

        internal PlotterGraph(PlotSupport plotterSupport, float x1, float x2, float y1, float y2, PlotStyle graphType, string title,
            TitlePos titlePosition, AnnotatePos annotationPosition, bool autoMapAxes)
        {
            _plotterSupport = plotterSupport;

            // Series styles start from solid lines, square symbols and the first colour.
            ResetAutoStyles();

            _pGraph = new PGraphClass();
            // The scene has to exist before the frame is made, because the frame is built around
            // it.
            _pGraphScene = (IPGraphScene)_pGraph.CreateScene();
            _plotFrame = _plotterSupport.PlotControl.Plot.NewFrame(x1, x2, y1, y2, (IPlotScene)_pGraphScene);

            GraphOptions(graphType, title, titlePosition, annotationPosition, autoMapAxes);
            // Applies the default centred justification to the new scene.
            SetLabelJustify(_labelJustify);
        }

        #region Removing and Adding Graphs to plotter
        public void AddGraph(float x1, float x2, float y1, float y2)
        {
            // Only a hidden graph, whose frame is null, gets a new frame. For a graph that is
            // still visible, the coordinates are ignored.
            if (_plotFrame == null)
                _plotFrame = _plotterSupport.PlotControl.Plot.NewFrame(x1, x2, y1, y2, (IPlotScene)_pGraphScene);
            _hidden = false;
        }

        /// <summary>
        /// Hide the specified graph
        /// </summary>
        [SecuritySafeCritical]
        public void HideGraph()
        {
            if (_plotFrame != null)
            {
                _plotterSupport.PlotControl.Plot.DeleteFrame(_plotFrame);

                // The frame's COM reference is released here. AddGraph creates a new frame when
                // the graph is shown again, while the graph and its scene are kept.
                if (Marshal.IsComObject(_plotFrame))
                    Marshal.ReleaseComObject(_plotFrame);
                _plotFrame = null;
                _hidden = true;
            }
        }

        /// <summary>
        /// Get whether the graph is presently visible
        /// </summary>
        public bool Hidden
        {
            get { return _hidden; }
        }
        #endregion

        public PlotSupport PlotterSupport
        {
            get { return _plotterSupport; }
        }

        internal PGraph Graph
        {
            get { return _pGraph; }
        }

        internal LineStyle NextLineStyle
        {
            set { _nextLineStyle = value; }
            get { return _nextLineStyle; }
        }

        internal SymbolType NextSymbolType
        {
            set { _nextSymbolType = value; }
            get { return _nextSymbolType; }
        }

        internal int NextColour
        {
            set { _nextColour = value; }
            get { return _nextColour; }
        }

        internal IPDataSeries NewDataSeries()
        {
            return _pGraph.NewDataSeries();
        }

        public void ResetAutoStyles()
        {
            _nextLineStyle = LineStyle.Solid;
            _nextSymbolType = SymbolType.Square;
            _nextColour = 0;
        }

        public void SetLabelJustify(LabelJustification labelJustification)
        {
            // After DeleteFromPlot the scene is null, and the stored justification is left
            // unchanged.
            if (_pGraphScene == null)
                return;

            _labelJustify = labelJustification;
            switch (_labelJustify)
            {
                case LabelJustification.Left:
                    _pGraphScene.DataLabels.Justify = EPTextJustify.eppTxtjLeft;
                    break;
                case LabelJustification.Right:
                    _pGraphScene.DataLabels.Justify = EPTextJustify.eppTxtjRight;
                    break;
                case LabelJustification.Hanging:
                    _pGraphScene.DataLabels.Justify = EPTextJustify.eppTxtjHanging;
                    break;
                case LabelJustification.Centre:
                    _pGraphScene.DataLabels.Justify = EPTextJustify.eppTxtjCenter;
                    break;
                case LabelJustification.Hanging90:
                    _pGraphScene.DataLabels.Justify = EPTextJustify.eppTxtjHanging90;
                    break;
                case LabelJustification.HangingHorz:
                    _pGraphScene.DataLabels.Justify = EPTextJustify.eppTxtjHangingHorz;
                    break;
            }
        }
        #region Setting Graph or axis properties
        /// <summary>
        /// Set the bounds of where the graph is to be drawn within the
        /// plotting area.
        /// The values passed are normalised between the range 0 to 1,
        /// with 0 being the left/bottom and 1 being the right/top of 
        /// the plotting area.
        /// </summary>
        /// <param name="x1">Left of the graph.</param>
        /// <param name="x2">Right of the graph.</param>
        /// <param name="y1">Bottom of the graph.</param>
        /// <param name="y2">Top of the graph.</param>
        public void SetGraphPosition(float x1, float x2, float y1, float y2)
        {
            if (_plotFrame == null)
                return;

            _plotFrame.SetFrame(x1, x2, y1, y2);
        }

        /// <summary>
        /// Set the position of the legend for the graph
        /// </summary>
        /// <param name="annotationPosition"></param>
        public void SetAnnotationPosition(AnnotatePos annotationPosition)
        {
            switch (annotationPosition)
            {
                case AnnotatePos.None:
                    _pGraphScene.LegendPosition = EPLegendPosition.epLgdNone;
                    break;
                case AnnotatePos.Above:
                    _pGraphScene.LegendPosition = EPLegendPosition.epLgdAbove;
                    break;
                // Any unrecognised value falls through to a legend below the graph.
                case AnnotatePos.Below:
                default:
                    _pGraphScene.LegendPosition = EPLegendPosition.epLgdBelow;
                    break;
                case AnnotatePos.NE:
                    _pGraphScene.LegendPosition = EPLegendPosition.epLgdNE;
                    break;
                case AnnotatePos.NW:
                    _pGraphScene.LegendPosition = EPLegendPosition.epLgdNW;
                    break;
                case AnnotatePos.SE:
                    _pGraphScene.LegendPosition = EPLegendPosition.epLgdSE;
                    break;
                case AnnotatePos.SW:
                    _pGraphScene.LegendPosition = EPLegendPosition.epLgdSW;
                    break;
            }
        }

        public void GraphOptions(PlotStyle graphType, string title, TitlePos titlePosition, AnnotatePos annotationPosition, bool autoMapAxes)
        {
            if (_pGraph == null)
                return;

            switch (graphType)
            {
                case PlotStyle.None:
                    _pGraph.AxesStyle = EPAxesStyle.eppAxsNone;
                    break;

                case PlotStyle.Rect:
                    _pGraph.AxesStyle = EPAxesStyle.eppAxsRect;
                    break;

                case PlotStyle.Rect2Y:
                    _pGraph.AxesStyle = EPAxesStyle.eppAxs2YRect;
                    // With autoMapAxes, the second Y axis is linked so that it is taken as the
                    // next series is added, relative to the primary Y axis.
                    if (autoMapAxes)
                        _pGraph.Axes.get_Axis(EPAxisID.eppAx2Y).set_AxisID(EPAxisRelation.eppAxrAsNextSeries, EPAxisID.eppAxY);
                    break;

                case PlotStyle.XYZ:
                    _pGraph.AxesStyle = EPAxesStyle.eppAxsXYZ;
                    break;

                case PlotStyle.Polar:
                    _pGraph.AxesStyle = EPAxesStyle.eppAxsPolar;
                    break;

                case PlotStyle.Quad:
                    _pGraph.AxesStyle = EPAxesStyle.eppAxsQuad;
                    break;

                case PlotStyle.Rect2X:
                    _pGraph.AxesStyle = EPAxesStyle.eppAxs2XRect;
                    if (autoMapAxes)
                        _pGraph.Axes.get_Axis(EPAxisID.eppAx2X).set_AxisID(EPAxisRelation.eppAxrAsNextSeries, EPAxisID.eppAxX);
                    break;

                case PlotStyle.Rect2XY:
                    _pGraph.AxesStyle = EPAxesStyle.eppAxs2XY2Rect;
                    // This sets a fixed axis link first. If autoMapAxes is set, the next line then
                    // overrides it with the next-series link for the same axis.
                    _pGraph.Axes.get_Axis(EPAxisID.eppAx2X).set_AxisID(EPAxisRelation.eppAxrSpecificAxis, EPAxisID.eppAxY);
                    if (autoMapAxes)
                        _pGraph.Axes.get_Axis(EPAxisID.eppAx2X).set_AxisID(EPAxisRelation.eppAxrAsNextSeries, EPAxisID.eppAxX);
                    _pGraph.Axes.get_Axis(EPAxisID.eppAx2Y).set_AxisID(EPAxisRelation.eppAxrSpecificAxis, EPAxisID.eppAxX);
                    if (autoMapAxes)
                        _pGraph.Axes.get_Axis(EPAxisID.eppAx2Y).set_AxisID(EPAxisRelation.eppAxrAsNextSeries, EPAxisID.eppAxY);
                    break;
            }

            switch (titlePosition)
            {
                // With no title position, both the graph title and the scene title text are
                // cleared, and the title parameter is ignored.
                case TitlePos.None:
                    _pGraph.TitleText = "";
                    _pGraphScene.Title.AllText = "";
                    break;
                case TitlePos.Above:
                    _pGraphScene.TitlePosition = EPHeadingPosition.epHpAbove;
                    _pGraph.TitleText = title;
                    break;
                case TitlePos.Below:
                    _pGraphScene.TitlePosition = EPHeadingPosition.epHpBelow;
                    _pGraph.TitleText = title;
                    break;
            }

            switch (annotationPosition)
            {
                case AnnotatePos.None:
                    _pGraphScene.LegendPosition = EPLegendPosition.epLgdNone;
                    break;
                case AnnotatePos.Above:
                    _pGraphScene.LegendPosition = EPLegendPosition.epLgdAbove;
                    break;
                // Any unrecognised value falls through to a legend below the graph.
                default:
                case AnnotatePos.Below:
                    _pGraphScene.LegendPosition = EPLegendPosition.epLgdBelow;
                    break;
                case AnnotatePos.NE:
                    _pGraphScene.LegendPosition = EPLegendPosition.epLgdNE;
                    break;
                case AnnotatePos.NW:
                    _pGraphScene.LegendPosition = EPLegendPosition.epLgdNW;
                    break;
                case AnnotatePos.SE:
                    _pGraphScene.LegendPosition = EPLegendPosition.epLgdSE;
                    break;
                case AnnotatePos.SW:
                    _pGraphScene.LegendPosition = EPLegendPosition.epLgdSW;
                    break;
            }
        }

        /// <summary>
        /// Set the graph title, taken from the graph options if one was specified there.
        /// This title requires a subsequent refresh of the plot to appear.
        /// </summary>
        public string Title
		{
			get { return _pGraph.TitleText; }
            set { _pGraph.TitleText = value; }
		}

        private IPAxis FindAxis(PlotAxis axisNumber)
        {
            switch (axisNumber)
            {
                case PlotAxis.X:
                    return _pGraph.Axes.get_Axis(EPAxisID.eppAxX);
                case PlotAxis.Y:
                    return _pGraph.Axes.get_Axis(EPAxisID.eppAxY);
                case PlotAxis.Z:
                    // Check for Y2Actual axis with Axis3 linkage - if so then return that.
                    if (_pGraph.Axes.get_Axis(EPAxisID.eppAx2Y).get_AxisID(EPAxisRelation.eppAxrAxis3) == EPAxisID.eppAxXAxis)
                        return _pGraph.Axes.get_Axis(EPAxisID.eppAx2Y);
                    else
                        return _pGraph.Axes.get_Axis(EPAxisID.eppAxZ);
                case PlotAxis.X2:
                    return _pGraph.Axes.get_Axis(EPAxisID.eppAx2X);
                case PlotAxis.Y2Actual:
                    return _pGraph.Axes.get_Axis(EPAxisID.eppAx2Y);
                
            }

            // An axis enum value that has no case here gives null, which the callers treat as a
            // no-op.
            return null;
        }

        public void SetAxisFormat(PlotAxis axisNumber, EAxisFormat formatType, string format)
        {
            SetAxisFormat(FindAxis(axisNumber), formatType, format);
        }


        public void SetAxisFormat(EPAxisID axisId, EAxisFormat formatType, string format)
        {
            SetAxisFormat(_pGraph.Axes.get_Axis(axisId), formatType, format);
        }

        public void SetAxisFormat(IPAxis axis, EAxisFormat formatType, string format)
        {
            if (axis == null)
                return;

            // Format settings apply only to axes that implement IFormattedAxis. Any other axis is
            // skipped without an error.
            IFormattedAxis formattedAxis = axis as IFormattedAxis;
            if (formattedAxis != null)
            {
                formattedAxis.FormatType = formatType;
                formattedAxis.FormatString = format;
            }
        }

		/// <summary>
		/// Set the parameters of one axis on this graph. If min and max are both zero, autoscaling is used.
		/// This allows automatic scaling of that axis based on the data that's being plotted.
		/// </summary>
		/// <param name="axisNumber">The axis to set.</param>
		/// <param name="min">Minimum axis value.</param>
		/// <param name="max">Maximum axis value.</param>
		/// <param name="axisType">Scale scheme for axis values.</param>
		/// <param name="inverted">Whether or not to invert the axis.</param>
		/// <param name="grid">Whether or not to alllow this axis to affect the grid of the graph.</param>
		/// <param name="colour">The colour to use to draw this axis.</param>
		/// <param name="title">The title for this axis.</param>
		/// <param name="internalUnits">The units set that the axis works in internally.</param>
		/// <param name="displayUnits">The units set to display on the axis.</param>
		public void Axis(PlotAxis axisNumber, double min, double max, AxisType axisType, bool inverted, bool grid,
			Color colour, string title, string internalUnits, string displayUnits)
		{
            if (_pGraph == null)
                return;

            IPAxis axis = FindAxis(axisNumber);

            if (axis == null)
                return;

            // Min and max both zero means autoscale, with a 0.05 border. An explicit range clears
            // the flags and removes the border.
            if (min == 0.0 && max == 0.0)
            {
                axis.set_Flags(2, true);
                axis.BorderSize = 0.05f;
            }
            else
            {
                axis.set_Flags(6, false);
                axis.BorderSize = 0f;
            }

            // The range is set in both cases, so autoscaled axes also receive 0 to 0.
            axis.DataRange.SetAbsolute(min, max, true);

            switch (axisType)
            {
                // AxisType.None clears a flag and leaves the existing axis type as it is.
                case AxisType.None:
                    axis.set_Flags(1, false);
                    break;

                case AxisType.Linear:
                    axis.AxisType = EPAxisType.eppAxtLinear;
                    break;

                case AxisType.Logarithmic:
                    axis.AxisType = EPAxisType.eppAxtLog;
                    break;

                case AxisType.Probability:
                    axis.AxisType = EPAxisType.eppAxtProbability;
                    break;
            }

            axis.set_Visible(1, grid);
            axis.set_Visible(2, false); //this should always be false
            axis.Title.SetAsHeading(title, PlotSupport.ConvertColour(Color.Black));
            axis.set_Flags(8, inverted);
            axis.set_Colour(76, (uint)ColorTranslator.ToOle(colour));

            // Units are also written when both strings are empty but the axis already has units
            // that differ. This clears the existing units.
            if (!string.IsNullOrEmpty(internalUnits) || !string.IsNullOrEmpty(displayUnits) || (axis.HasUnits && internalUnits != displayUnits))
            {
                // If any info for units, go ahead and set them
                // internal units are units the axis displays data with and typically what the graph was created with
                // display units are units to display data with and can be changed
                axis.Units.Internal = internalUnits;

                // If only one units specified, set both.
                if (string.IsNullOrEmpty(displayUnits))
                    axis.Units.Display = internalUnits;
                else
                    axis.Units.Display = displayUnits;
            }
        }

        /// <summary>
        /// Set the title of one of the axis on the graph
        /// </summary>
        /// <param name="axisNumber">Axis to set title on</param>
        /// <param name="title">Title for the axis</param>
        public void AxisTitle(PlotAxis axisNumber, string title)
        {
            AxisTitle(FindAxis(axisNumber), title);
        }

        /// <summary>
        /// Set the title of one of the axis on the graph
        /// </summary>
        /// <param name="axisID">ID of axis to set title on</param>
        /// <param name="title">Title for the axis</param>
        public void AxisTitle(EPAxisID axisID, string title)
        {
            AxisTitle(_pGraph.Axes.get_Axis(axisID), title);
        }

        /// <summary>
        /// Set the title of one of the axis on the graph
        /// </summary>
        /// <param name="axis">Axis to set title on</param>
        /// <param name="title">Title for the axis</param>
        public void AxisTitle(IPAxis axis, string title)
        {
            if (axis != null)
                axis.Title.AllText = title;
        }

        /// <summary>
        /// Get the title of one of the axis on the graph
        /// </summary>
        /// <param name="axisNumber">Axis to get title on</param>
        /// <returns>Axis title</returns>
        public string GetAxisTitle(PlotAxis axisNumber)
        {
            return GetAxisTitle(FindAxis(axisNumber));
        }

        /// <summary>
        /// Get the title of one of the axis on the graph
        /// </summary>
        /// <param name="axisID">ID of axis to get title for</param>
        /// <returns>Axis title</returns>
        public string GetAxisTitle(EPAxisID axisID)
        {
            return GetAxisTitle(_pGraph.Axes.get_Axis(axisID));
        }

        /// <summary>
        /// Get the title of one of the axis on the graph
        /// </summary>
        /// <param name="axis">Axis to get title on</param>
        /// <returns>Axis title</returns>
        public string GetAxisTitle(IPAxis axis)
        {
            if (axis != null)
                return axis.Title.AllText.Trim();
            else
                return string.Empty;
        }

        /// <summary>
        /// Set graphical flags of one of the axis on the graph
        /// </summary>
        /// <param name="axisNumber">Axis to set flags</param>
        /// <param name="axisMajorMarks">Toggle display of major axis graphical markings</param>
        /// <param name="axisMinorMarks">Toggle display of minor axis graphical markings</param>
        /// <param name="edge">Toggle display of graphical edge on the axis</param>
        /// <param name="gridlines">Toggle display of grid lines from this axis</param>
        /// <param name="labels">Toggle display of axis labels</param>
        /// <remarks>
        /// When hiding all graphics (all parameters are <see langword="false"/>), it is also best to set the 
        /// edge buffer to zero with <see cref="Axis"/>.
        /// </remarks>
        public void AxisFlags(PlotAxis axisNumber, bool axisMajorMarks, bool axisMinorMarks, bool edge, bool gridlines, bool labels)
        {
            IPAxis axis = FindAxis(axisNumber);
            if (axis == null)
                return;

            AxisFlags(axis, axisMajorMarks, axisMinorMarks, edge, gridlines, labels);
        }
        
        /// <summary>
        /// Set graphical flags of one of the axis on the graph
        /// </summary>
        /// <param name="axisID">ID of axis to set flags for</param>
        /// <param name="axisMajorMarks">Toggle display of major axis graphical markings</param>
        /// <param name="axisMinorMarks">Toggle display of minor axis graphical markings</param>
        /// <param name="edge">Toggle display of graphical edge on the axis</param>
        /// <param name="gridlines">Toggle display of grid lines from this axis</param>
        /// <param name="labels">Toggle display of axis labels</param>
        /// <remarks>
        /// When hiding all graphics (all parameters are <see langword="false"/>), it is also best to set the 
        /// edge buffer to zero with <see cref="Axis"/>.
        /// </remarks>
        public void AxisFlags(EPAxisID axisID, bool axisMajorMarks, bool axisMinorMarks, bool edge, bool gridlines, bool labels)
        {
            IPAxis axis = _pGraph.Axes.get_Axis(axisID);
            if (axis == null)
                return;

            AxisFlags(axis, axisMajorMarks, axisMinorMarks, edge, gridlines, labels);
        }

        /// <summary>
        /// Set graphical flags of one of the axis on the graph
        /// </summary>
        /// <param name="axis">The axis to set the flags for.</param>
        /// <param name="axisMajorMarks">Toggle display of major axis graphical markings</param>
        /// <param name="axisMinorMarks">Toggle display of minor axis graphical markings</param>
        /// <param name="edge">Toggle display of graphical edge on the axis</param>
        /// <param name="gridlines">Toggle display of grid lines from this axis</param>
        /// <param name="labels">Toggle display of axis labels</param>
        /// <remarks>
        /// When hiding all graphics (all parameters are <see langword="false"/>), it is also best to set the 
        /// edge buffer to zero with <see cref="Axis"/>.
        /// </remarks>
        public void AxisFlags(IPAxis axis, bool axisMajorMarks, bool axisMinorMarks, bool edge, bool gridlines, bool labels)
        {
            // Invalid axis is just ignored.
            if (axis == null)
                return;

            // The Axis object's own set_Visible method serves as a flags control for the axis graphics.
            axis.set_Visible(4, axisMajorMarks);
            // Visibility bits: 1 is gridlines, 4 major marks, 8 minor marks, 16 labels and 64
            // edge. Axis() also uses bit 1 for its grid argument.
            axis.set_Visible(8, axisMinorMarks);
            axis.set_Visible(64, edge);
            axis.set_Visible(1, gridlines);
            axis.set_Visible(16, labels);
        }
        #endregion
        /// <summary>
        /// Set up for a new line of data.
        /// </summary>
        public PlotterLine NewLine()
        {
            return new PlotterLine(this);
        }

        /// <summary>
        /// Remove the graph from the plot
        /// </summary>
        [SecuritySafeCritical]
        public void DeleteFromPlot()
        {
            // A second call after deletion does nothing, because _pGraph is already null.
            if (_pGraph == null)
                return;

            // Delete all data series in the graph
            for (int i = _pGraph.SeriesCount - 1; i >= 0; i--)
                _pGraph.DeleteDataSeries(_pGraph.get_DataSeries(i));

            // And delete the plot frame holding the data series
            if (_plotFrame != null)
            {
                _plotterSupport.PlotControl.Plot.DeleteFrame(_plotFrame);

                if (Marshal.IsComObject(_plotFrame))
                    Marshal.ReleaseComObject(_plotFrame);
            }

            // Finally release the graph and its scene
            if (Marshal.IsComObject(_pGraph))
                Marshal.ReleaseComObject(_pGraph);
            if (Marshal.IsComObject(_pGraphScene))
                Marshal.ReleaseComObject(_pGraphScene);

            _pGraph = null;
            _plotFrame = null;
            _pGraphScene = null;

            // This drops the graph from the owner's list. Clear depends on it to finish its loop.
            _plotterSupport.RemoveGraph(this);

            // The redraw is suppressed while the owner is inside BeginUpdate/EndUpdate.
            _plotterSupport.Refresh();
        }

        /// <summary>
        /// Sets value and time label callback objects for the specified axis. This allows user code to 
        /// determine exactly what the axis label is for the specified value and allows the user to set a
        /// text label for the specified axis that can contain the current time as set by AddTimeHack. You
        /// can also set the format of the axis labels in either or both the time and/or valuse by calling SetAxisFormat
        /// first.
        /// </summary>
        /// <param name="axisID">The axis to apply the callback to. It is only valid for X, X2 and Y1 axis</param>
        /// <param name="callback">The callback object. This object must be created by the using application but it must exist as long as the plot object
        /// exists. The object supports the three interfaces IPAxisLabelCallback, IPAxisValueLabelCallback and IPAxisTimeLabelCallback</param>
        public void SetAxisLabelCallbacks(EPAxisID axisID, object callback)
        {
            IPAxis axis = _pGraph.Axes.get_Axis(axisID);
            if (axis == null)
                return;

            // Any object that is not an IPAxisLabelCallback clears the existing callback, and null
            // does the same.
            if (callback is IPAxisLabelCallback)
                axis.LabelCallback = callback as IPAxisLabelCallback;
            else
                axis.LabelCallback = null;
        }
	}
}
