// Stand-in for the AESPlotter ActiveX control's interop assembly (see Enums.cs): the
// interfaces that src/ calls, in the interop convention of I* interfaces and a creatable class.

namespace Interop.AESPlotter {
    public interface PlotControl {
        IPlot Plot { get; }
        /// <summary>Index of the selected frame, -1 while none is.</summary>
        int SelectedFrame { get; set; }
        /// <summary>The scene of frame i, null when there is no such frame.</summary>
        IPlotScene get_Scene (int frame);
        void Refresh (bool all, bool now);
        /// <summary>How many times Refresh has redrawn the plot.</summary>
        int RefreshCount { get; }
    }

    public interface IPlot {
        IPlotFrame NewFrame (float x1, float x2, float y1, float y2, IPlotScene scene);
        void DeleteFrame (IPlotFrame frame);
    }

    public interface IPlotFrame {
        void SetFrame (float x1, float x2, float y1, float y2);
    }

    public interface IPlotScene {
        object Source { get; }
    }

    public interface IPGraphScene {
        IPDataLabels DataLabels { get; }
        EPLegendPosition LegendPosition { get; set; }
        EPHeadingPosition TitlePosition { get; set; }
        IPText Title { get; }
    }

    public interface IPDataLabels {
        EPTextJustify Justify { get; set; }
    }

    public interface IPText {
        string AllText { get; set; }
        void SetAsHeading (string text, uint colour);
    }

    public interface IPGraph {
        IPlotScene CreateScene ();
        IPDataSeries NewDataSeries ();
        int SeriesCount { get; }
        IPDataSeries get_DataSeries (int index);
        void DeleteDataSeries (IPDataSeries series);
        EPAxesStyle AxesStyle { get; set; }
        string TitleText { get; set; }
        IPAxes Axes { get; }
    }

    public interface PGraph : IPGraph {
    }

    public interface IPAxes {
        IPAxis get_Axis (EPAxisID axisID);
    }

    public interface IPAxis {
        bool get_Flags (int flags);
        void set_Flags (int flags, bool on);
        bool get_Visible (int parts);
        void set_Visible (int parts, bool on);
        float BorderSize { get; set; }
        IPDataRange DataRange { get; }
        EPAxisType AxisType { get; set; }
        IPText Title { get; }
        uint get_Colour (int part);
        void set_Colour (int part, uint colour);
        IPUnits Units { get; }
        bool HasUnits { get; }
        EPAxisID get_AxisID (EPAxisRelation relation);
        void set_AxisID (EPAxisRelation relation, EPAxisID axisID);
        IPAxisLabelCallback LabelCallback { get; set; }
    }

    public interface IFormattedAxis {
        EAxisFormat FormatType { get; set; }
        string FormatString { get; set; }
    }

    public interface IPDataRange {
        void SetAbsolute (double min, double max, bool absolute);
        double Minimum { get; }
        double Maximum { get; }
    }

    public interface IPUnits {
        string Internal { get; set; }
        string Display { get; set; }
    }

    /// <summary>Implemented by a caller's object that labels an axis.</summary>
    public interface IPAxisLabelCallback {
    }

    public interface IPDataSeries {
        object DataSource { get; }
        EPSeriesRenderType RenderType { get; set; }
        int DataSize { get; set; }
        EPFillStyle FillStyle { get; set; }
        uint get_Colour (EPLineColour part);
        void set_Colour (EPLineColour part, uint colour);
        EPSymbol Symbol { get; set; }
        EPLineStyle LineStyle { get; set; }
        string Name { get; set; }
        bool get_Flags (EPDataSeriesFlags flags);
        void set_Flags (EPDataSeriesFlags flags, bool on);
    }

    public interface IPDataStore {
        void AddXYZ (double x, double y, double z, double w, bool newSegment, string label);
        void Clear ();
    }

    // Event argument classes named by the event handler delegates in src/PlotterGraph.cs.
    public class IPlotContainerEvents_OnKeyPressEvent { }
    public class IPlotContainerEvents_OnPointTrackEvent { }
    public class IPlotContainerEvents_OnStateChangeEvent { }
    public class IPlotControlEvents_OnKeyPressEvent { }
    public class IPlotControlEvents_OnPointTrackEvent { }
    public class IPlotControlEvents_OnRightClickEvent { }
    public class IPlotControlEvents_OnStateChangeEvent { }
}
