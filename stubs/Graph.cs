// Stand-in for the AESPlotter ActiveX control's interop assembly (see Enums.cs): a graph,
// its scene, axes and data series. Everything set is kept and read back; nothing is drawn.

using System.Collections.Generic;

namespace Interop.AESPlotter {
    public class PGraphClass : PGraph, IPGraph, IPAxes {
        internal readonly List<IPDataSeries> Series = new List<IPDataSeries> ();
        private readonly Dictionary<EPAxisID, Axis> _axes = new Dictionary<EPAxisID, Axis> ();

        public IPlotScene CreateScene () { return new Scene (this); }
        public IPDataSeries NewDataSeries () {
            DataSeries series = new DataSeries ();
            Series.Add (series);
            return series;
        }
        public int SeriesCount { get { return Series.Count; } }
        public IPDataSeries get_DataSeries (int index) { return Series [index]; }
        public void DeleteDataSeries (IPDataSeries series) { Series.Remove (series); }
        public EPAxesStyle AxesStyle { get; set; }
        public string TitleText { get; set; }
        public IPAxes Axes { get { return this; } }

        public IPAxis get_Axis (EPAxisID axisID) {
            Axis axis;
            if (!_axes.TryGetValue (axisID, out axis))
                _axes [axisID] = axis = new Axis ();
            return axis;
        }
    }

    internal class Scene : IPlotScene, IPGraphScene, IPDataLabels {
        internal Scene (PGraphClass graph) { Graph = graph; }
        internal readonly PGraphClass Graph;
        public object Source { get { return Graph; } }
        public IPDataLabels DataLabels { get { return this; } }
        public EPTextJustify Justify { get; set; }
        public EPLegendPosition LegendPosition { get; set; }
        public EPHeadingPosition TitlePosition { get; set; }
        public IPText Title { get; } = new Text ();
    }

    internal class Text : IPText {
        public string AllText { get; set; }
        public void SetAsHeading (string text, uint colour) { AllText = text; }
    }

    internal class Axis : IPAxis, IFormattedAxis, IPDataRange, IPUnits {
        private int _flags, _visible;
        private readonly Dictionary<int, uint> _colours = new Dictionary<int, uint> ();
        private readonly Dictionary<EPAxisRelation, EPAxisID> _links = new Dictionary<EPAxisRelation, EPAxisID> ();

        public bool get_Flags (int flags) { return (_flags & flags) == flags; }
        public void set_Flags (int flags, bool on) { _flags = on ? _flags | flags : _flags & ~flags; }
        public bool get_Visible (int parts) { return (_visible & parts) == parts; }
        public void set_Visible (int parts, bool on) { _visible = on ? _visible | parts : _visible & ~parts; }
        public float BorderSize { get; set; }
        public IPDataRange DataRange { get { return this; } }
        public double Minimum { get; private set; }
        public double Maximum { get; private set; }
        public void SetAbsolute (double min, double max, bool absolute) {
            Minimum = min;
            Maximum = max;
        }
        public EPAxisType AxisType { get; set; }
        public IPText Title { get; } = new Text ();
        public uint get_Colour (int part) {
            uint colour;
            _colours.TryGetValue (part, out colour);
            return colour;
        }
        public void set_Colour (int part, uint colour) { _colours [part] = colour; }
        public IPUnits Units { get { return this; } }
        public string Internal { get; set; }
        public string Display { get; set; }
        public bool HasUnits { get { return !string.IsNullOrEmpty (Internal) || !string.IsNullOrEmpty (Display); } }
        public EPAxisID get_AxisID (EPAxisRelation relation) {
            EPAxisID axisID;
            _links.TryGetValue (relation, out axisID);
            return axisID;
        }
        public void set_AxisID (EPAxisRelation relation, EPAxisID axisID) { _links [relation] = axisID; }
        public IPAxisLabelCallback LabelCallback { get; set; }
        public EAxisFormat FormatType { get; set; }
        public string FormatString { get; set; }
    }

    internal class DataSeries : IPDataSeries {
        private int _flags;
        private readonly uint[] _colours = new uint [3];
        internal readonly DataStore Store = new DataStore ();

        public object DataSource { get { return Store; } }
        public EPSeriesRenderType RenderType { get; set; }
        public int DataSize { get; set; }
        public EPFillStyle FillStyle { get; set; }
        public uint get_Colour (EPLineColour part) { return _colours [(int) part]; }
        public void set_Colour (EPLineColour part, uint colour) { _colours [(int) part] = colour; }
        public EPSymbol Symbol { get; set; }
        public EPLineStyle LineStyle { get; set; }
        public string Name { get; set; }
        public bool get_Flags (EPDataSeriesFlags flags) { return (_flags & (int) flags) == (int) flags; }
        public void set_Flags (EPDataSeriesFlags flags, bool on) { _flags = on ? _flags | (int) flags : _flags & ~(int) flags; }
    }

    internal class DataStore : IPDataStore {
        internal readonly List<string> Points = new List<string> ();

        public void AddXYZ (double x, double y, double z, double w, bool newSegment, string label) {
            Points.Add (string.Format (System.Globalization.CultureInfo.InvariantCulture,
                "{0} {1} {2}{3}{4}", x, y, z, label == null ? "" : " \"" + label + "\"", newSegment ? " new-segment" : ""));
        }
        public void Clear () { Points.Clear (); }
    }
}
