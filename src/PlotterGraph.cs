using Interop.AESPlotter;

namespace BelneLia.ProcessTools.Plotter {
    /// <summary>
    /// Plotter Callback definition for label callback provided by the user
    /// </summary>
    public delegate int PlotterLabelPosCallBack (PlotterGraph graph, EPAxisID AxisID, double dLabelValue, ref string dLabelText, ref double dReturn);
    /// <summary>
    /// Plotter Callback definition for label callback provided by the user
    /// </summary>
    public delegate int PlotterLabelRangeCallBack (PlotterGraph graph, EPAxisID AxisID, double dX1, double dY1, double dZ1, double dX2, double dY2, double dZ2, ref double dL1, ref double dL2, ref double dL3, ref double dL4, ref double m);
    /// <summary>
    /// Plotter Callback definition for a point track support
    /// </summary>
    public delegate void PlotterPointTrackCallBack (PlotterGraph graph, EPAxisID fixedAxisID, int iX, int iY, ref double dX, ref double dY, ref double dZ, TrackStatus status, ref string text);

    /// <summary>Handler for the plot container key press event.</summary>
    public delegate void IPlotContainerEvents_OnKeyPressEventHandler (object sender, IPlotContainerEvents_OnKeyPressEvent e);
    /// <summary>Handler for the plot container point track event.</summary>
    public delegate void IPlotContainerEvents_OnPointTrackEventHandler (object sender, IPlotContainerEvents_OnPointTrackEvent e);
    /// <summary>Handler for the plot container state change event.</summary>
    public delegate void IPlotContainerEvents_OnStateChangeEventHandler (object sender, IPlotContainerEvents_OnStateChangeEvent e);
    /// <summary>Handler for the plot control key press event.</summary>
    public delegate void IPlotControlEvents_OnKeyPressEventHandler (object sender, IPlotControlEvents_OnKeyPressEvent e);
    /// <summary>Handler for the plot control point track event.</summary>
    public delegate void IPlotControlEvents_OnPointTrackEventHandler (object sender, IPlotControlEvents_OnPointTrackEvent e);
    /// <summary>Handler for the plot control right click event.</summary>
    public delegate void IPlotControlEvents_OnRightClickEventHandler (object sender, IPlotControlEvents_OnRightClickEvent e);
    /// <summary>Handler for the plot control state change event.</summary>
    public delegate void IPlotControlEvents_OnStateChangeEventHandler (object sender, IPlotControlEvents_OnStateChangeEvent e);

    /// <summary>
    /// Graph Coordinates: two corner coordinate pairs, stored as single-precision floats.
    /// </summary>
    public struct RGraphCoords {/// <summary>X1</summary>
                                public float x1, /// <summary>X2</summary>
                                            x2, /// <summary>Y1</summary>
                                            y1, /// <summary>Y2</summary>
                                            y2;}
}
