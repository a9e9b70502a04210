/*
 * Checks how PlotterGraph passes its settings to the control's graph, scene and axis objects,
 * reading each value back through the interfaces that the Plots helper returns for frame 0. The
 * tests cover graph style, title, legend and label placement, and the links between primary and
 * secondary axes. They also cover axis range, type, flags, colour, units, formats and label
 * callbacks, which axis stands for Z, and removing, hiding and re-adding a graph. Each test builds
 * its own Plots, so no state is shared between tests.
 */
using System.Drawing;
using Interop.AESPlotter;
using Xunit;

namespace BelneLia.ProcessTools.Plotter.Tests {
    public class PlotterGraphTests {
        /// <summary>
        /// An empty implementation is enough here, because the tests only need an object that
        /// implements the callback interface.
        /// </summary>
        private class LabelCallback : IPAxisLabelCallback { }

        [Fact]
        public void GraphOptionsSetStyleTitleLegendAndLabels () {
            Plots plots = new Plots ();
            PlotterGraph graph = plots.NewGraph ();
            // A new graph is expected to centre its data labels before any option is set.
            Assert.Equal (EPTextJustify.eppTxtjCenter, plots.Scene (0).DataLabels.Justify);

            // Each argument of GraphOptions maps to one control value: Polar to eppAxsPolar, Below
            // to epHpBelow, and NW to epLgdNW.
            graph.GraphOptions (PlotStyle.Polar, "Phase", TitlePos.Below, AnnotatePos.NW, false);
            Assert.Equal (EPAxesStyle.eppAxsPolar, plots.Graph (0).AxesStyle);
            Assert.Equal ("Phase", graph.Title);
            Assert.Equal (EPHeadingPosition.epHpBelow, plots.Scene (0).TitlePosition);
            Assert.Equal (EPLegendPosition.epLgdNW, plots.Scene (0).LegendPosition);

            // The Title setter, SetAnnotationPosition and SetLabelJustify each change one value
            // after creation without calling GraphOptions again.
            graph.Title = "Renamed";
            graph.SetAnnotationPosition (AnnotatePos.SE);
            graph.SetLabelJustify (LabelJustification.Hanging90);
            Assert.Equal ("Renamed", plots.Graph (0).TitleText);
            Assert.Equal (EPLegendPosition.epLgdSE, plots.Scene (0).LegendPosition);
            Assert.Equal (EPTextJustify.eppTxtjHanging90, plots.Scene (0).DataLabels.Justify);
        }

        [Fact]
        public void GraphOptionsLinkSecondaryAxesAndTitlePosNoneClearsBothTitles () {
            Plots plots = new Plots ();
            PlotterGraph graph = plots.NewGraph ();
            IPAxes axes = plots.Graph (0).Axes;
            // The scene title is set directly so that TitlePos.None can be seen clearing it.
            plots.Scene (0).Title.AllText = "Scene";

            // With the last argument true, a style with a second Y axis links that axis to Y as
            // the next series' axis. TitlePos.None drops the given title and leaves both the graph
            // title and the scene title empty.
            graph.GraphOptions (PlotStyle.Rect2Y, "Ignored", TitlePos.None, AnnotatePos.Below, true);
            Assert.Equal (EPAxisID.eppAxY, axes.get_Axis (EPAxisID.eppAx2Y).get_AxisID (EPAxisRelation.eppAxrAsNextSeries));
            Assert.Equal ("", graph.Title);
            Assert.Equal ("", plots.Scene (0).Title.AllText);

            // The same flag with a style that has a second X axis links that axis to X.
            graph.GraphOptions (PlotStyle.Rect2X, "", TitlePos.Above, AnnotatePos.Below, true);
            Assert.Equal (EPAxisID.eppAxX, axes.get_Axis (EPAxisID.eppAx2X).get_AxisID (EPAxisRelation.eppAxrAsNextSeries));

            // With the flag false, Rect2XY is expected to use the two-X two-Y style and tie each
            // secondary axis to the other primary one: the second X to Y and the second Y to X.
            graph.GraphOptions (PlotStyle.Rect2XY, "", TitlePos.Above, AnnotatePos.Below, false);
            Assert.Equal (EPAxesStyle.eppAxs2XY2Rect, plots.Graph (0).AxesStyle);
            Assert.Equal (EPAxisID.eppAxY, axes.get_Axis (EPAxisID.eppAx2X).get_AxisID (EPAxisRelation.eppAxrSpecificAxis));
            Assert.Equal (EPAxisID.eppAxX, axes.get_Axis (EPAxisID.eppAx2Y).get_AxisID (EPAxisRelation.eppAxrSpecificAxis));
        }

        [Fact]
        public void AxisSetsRangeTypeGridTitleInversionColourAndUnits () {
            Plots plots = new Plots ();
            plots.NewGraph ().Axis (PlotAxis.Y, 1, 9, AxisType.Logarithmic, true, true, Color.Red, "Pressure", "kPa", "bar");
            IPAxis axis = plots.Graph (0).Axes.get_Axis (EPAxisID.eppAxY);

            Assert.Equal (new[] { 1.0, 9.0 }, new[] { axis.DataRange.Minimum, axis.DataRange.Maximum });
            Assert.False (axis.get_Flags (2));
            Assert.Equal (0f, axis.BorderSize);
            Assert.Equal (EPAxisType.eppAxtLog, axis.AxisType);
            Assert.True (axis.get_Visible (1));
            Assert.Equal ("Pressure", axis.Title.AllText);
            Assert.True (axis.get_Flags (8));
            // The axis keeps colours as OLE values, so the test turns part 76 back through
            // ColorTranslator.FromOle. It then compares ARGB values, because Color equality also
            // compares names.
            Assert.Equal (Color.Red.ToArgb (), ColorTranslator.FromOle ((int) axis.get_Colour (76)).ToArgb ());
            Assert.Equal (new[] { "kPa", "bar" }, new[] { axis.Units.Internal, axis.Units.Display });
        }

        [Fact]
        public void AxisAutoscalesWithABorderAndDisplaysTheInternalUnitsWhenOnlyThoseAreGiven () {
            Plots plots = new Plots ();
            plots.NewGraph ().Axis (PlotAxis.X, 0, 0, AxisType.Linear, false, false, Color.Black, "Time", "min", null);
            IPAxis axis = plots.Graph (0).Axes.get_Axis (EPAxisID.eppAxX);

            // Here the range is 0 to 0, and the test expects flag 2 set and a 0.05 border, where
            // the 1 to 9 range above gave neither.
            Assert.True (axis.get_Flags (2));
            Assert.Equal (0.05f, axis.BorderSize);
            // Display units were passed as null, so the display falls back to the internal units,
            // min.
            Assert.Equal ("min", axis.Units.Display);
        }

        [Fact]
        public void AxisTitlesFlagsFormatsAndLabelCallbacks () {
            Plots plots = new Plots ();
            PlotterGraph graph = plots.NewGraph ();
            IPAxis axis = plots.Graph (0).Axes.get_Axis (EPAxisID.eppAxX);

            // Surrounding spaces are trimmed from an axis title.
            graph.AxisTitle (PlotAxis.X, " Time ");
            Assert.Equal ("Time", graph.GetAxisTitle (EPAxisID.eppAxX));

            // The five bools true, false, true, false, true are expected to leave visible parts 4,
            // 16 and 64 on and parts 1 and 8 off. get_Visible with a combined mask is true only
            // when every bit in it is set.
            graph.AxisFlags (PlotAxis.X, true, false, true, false, true);
            Assert.True (axis.get_Visible (4 | 16 | 64));
            Assert.False (axis.get_Visible (1) || axis.get_Visible (8));

            // Format type and format string sit on IFormattedAxis, not on IPAxis, so the axis is
            // cast to read them. The value 1 is cast because the enum names no members.
            graph.SetAxisFormat (PlotAxis.X, (EAxisFormat) 1, "0.00");
            Assert.Equal ((EAxisFormat) 1, ((IFormattedAxis) axis).FormatType);
            Assert.Equal ("0.00", ((IFormattedAxis) axis).FormatString);

            LabelCallback callback = new LabelCallback ();
            // An object implementing IPAxisLabelCallback is stored as the axis label callback; any
            // other object, here a string, clears the callback to null.
            graph.SetAxisLabelCallbacks (EPAxisID.eppAxX, callback);
            Assert.Same (callback, axis.LabelCallback);
            graph.SetAxisLabelCallbacks (EPAxisID.eppAxX, "not a callback");
            Assert.Null (axis.LabelCallback);
        }

        [Fact]
        public void TheZAxisIsTheSecondYAxisWhenThatIsLinkedToTheXAxis () {
            Plots plots = new Plots ();
            PlotterGraph graph = plots.NewGraph ();
            // By default PlotAxis.Z addresses the eppAxZ axis.
            graph.AxisTitle (PlotAxis.Z, "Depth");
            Assert.Equal ("Depth", graph.GetAxisTitle (EPAxisID.eppAxZ));

            // Once the second Y axis has its third-axis relation set to eppAxXAxis, Z addresses
            // that second Y axis instead. An unset relation reads back as eppAxX, which is not
            // eppAxXAxis.
            plots.Graph (0).Axes.get_Axis (EPAxisID.eppAx2Y).set_AxisID (EPAxisRelation.eppAxrAxis3, EPAxisID.eppAxXAxis);
            graph.AxisTitle (PlotAxis.Z, "Second");
            Assert.Equal ("Second", graph.GetAxisTitle (EPAxisID.eppAx2Y));
        }

        [Fact]
        public void DeleteFromPlotRemovesTheFrameAndRedrawsOnce () {
            Plots plots = new Plots ();
            PlotterGraph graph = plots.NewGraph ();
            graph.NewLine ();
            // The graph object is taken before deletion, because afterwards frame 0 no longer
            // exists and its scene reads as null.
            IPGraph pGraph = plots.Graph (0);

            graph.DeleteFromPlot ();
            // A second delete must do nothing: it raises no error and causes no extra redraw.
            graph.DeleteFromPlot ();

            Assert.Empty (plots.Lines ("frame"));
            // Deleting the graph also deletes its series.
            Assert.Equal (0, pGraph.SeriesCount);
            Assert.Equal (1, plots.Redraws);
        }

        [Fact]
        public void HideGraphRemovesTheFrameAndAddGraphPutsOneBack () {
            Plots plots = new Plots ();
            PlotterGraph graph = plots.NewGraph ();

            // Hiding removes the frame from the control but keeps the graph object and marks it
            // Hidden.
            graph.HideGraph ();
            Assert.True (graph.Hidden);
            Assert.Empty (plots.Lines ("frame"));

            // AddGraph takes explicit x1, x2, y1 and y2 values and makes a new frame with them.
            graph.AddGraph (0, 0.5f, 0.5f, 1);
            Assert.False (graph.Hidden);
            Assert.Equal (new[] { "frame 0 0.5 0.5 1" }, plots.Lines ("frame"));
        }
    }
}
