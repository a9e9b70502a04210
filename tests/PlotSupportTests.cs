/*
 * Checks PlotSupport against the AxPlotContainer held by the Plots helper. The tests cover where
 * NewGraph and GetGraphCoords place frames, how Clear, BeginUpdate, EndUpdate and Refresh drive
 * redraws, how the selected frame maps back to a graph, and what WriteToXHTML writes. Frames and
 * points are read back from the container's Script text, whose lines list each frame as x1 x2 y1
 * y2 and each point as x y z with any quoted label. Redraws are counted by the control's
 * RefreshCount.
 */
using System.IO;
using System.Xml;
using Interop.AESPlotter;
using Xunit;

namespace BelneLia.ProcessTools.Plotter.Tests {
    public class PlotSupportTests {
        [Fact]
        public void NewGraphLaysOutFramesByGridPositionAndByFrame () {
            Plots plots = new Plots ();
            PlotterGraph top = plots.Plot.NewGraph (1, 2, PlotStyle.Rect, "Top", TitlePos.Above, AnnotatePos.Below, false);
            plots.Plot.NewGraph (0.1f, 0.9f, 0.2f, 0.8f, PlotStyle.Rect, "Inset", TitlePos.Above, AnnotatePos.Below, false);
            // Frames come back in creation order. Grid position 1 of 2 is expected to span the
            // full width and the upper half, y 0.5 to 1, while the coordinate overload uses its
            // four values as given.
            Assert.Equal (new[] { "frame 0 1 0.5 1", "frame 0.1 0.9 0.2 0.8" }, plots.Lines ("frame"));

            // Moving the graph changes its existing frame in place: the frame stays first in the
            // list and keeps its title.
            top.SetGraphPosition (0, 0.5f, 0, 0.25f);
            Assert.Equal ("frame 0 0.5 0 0.25", plots.Lines ("frame") [0]);
            Assert.Equal ("Top", plots.Graph (0).TitleText);
        }

        [Fact]
        public void GetGraphCoordsFillsRowsOfATallGridAndRejectsPositionsOutOfRange () {
            PlotSupport plot = new Plots ().Plot;
            // For five graphs the last position, 4, is expected in the left half and the top
            // third, x 0 to 0.5 and y 2/3 to 1.
            RGraphCoords last = plot.GetGraphCoords (4, 5);
            Assert.Equal (new[] { 0f, 0.5f, 2f / 3, 1f }, new[] { last.x1, last.x2, last.y1, last.y2 });
            // Position 5 of 5 lies outside the grid and gives all-zero coordinates. A negative
            // position makes NewGraph return null rather than a graph.
            RGraphCoords outside = plot.GetGraphCoords (5, 5);
            Assert.Equal (new[] { 0f, 0f, 0f, 0f }, new[] { outside.x1, outside.x2, outside.y1, outside.y2 });
            Assert.Null (plot.NewGraph (-1, 5, PlotStyle.Rect, "", TitlePos.Above, AnnotatePos.Below, false));
        }

        [Fact]
        public void ClearDeletesEveryGraphAndRedrawsOnce () {
            Plots plots = new Plots ();
            // Both helper graphs use position 0 of 1, so they share the whole area, and Clear must
            // remove both frames.
            plots.NewGraph ();
            plots.NewGraph ();

            plots.Plot.Clear ();

            Assert.Empty (plots.Lines ("frame"));
            // The whole Clear causes one redraw, not one per deleted graph.
            Assert.Equal (1, plots.Redraws);
        }

        [Fact]
        public void NestedUpdatesRedrawOnlyAtTheLastEndUpdate () {
            Plots plots = new Plots ();
            // Updates nest. The inner EndUpdate leaves the count above zero, so neither it nor the
            // Refresh before it redraws. Only the outer EndUpdate redraws, and a Refresh after
            // that redraws at once.
            plots.Plot.BeginUpdate ();
            plots.Plot.BeginUpdate ();
            plots.Plot.Refresh ();
            plots.Plot.EndUpdate ();
            Assert.Equal (0, plots.Redraws);
            plots.Plot.EndUpdate ();
            Assert.Equal (1, plots.Redraws);
            plots.Plot.Refresh ();
            Assert.Equal (2, plots.Redraws);
        }

        [Fact]
        public void EndUpdateWithoutBeginUpdateRedrawsAndLeavesTheCountAtZero () {
            Plots plots = new Plots ();
            // An EndUpdate with no open update still redraws once. If it had pushed the count to
            // -1, the following BeginUpdate would bring it back to 0 and the Refresh would redraw,
            // making the total 2 instead of 1.
            plots.Plot.EndUpdate ();
            plots.Plot.BeginUpdate ();
            plots.Plot.Refresh ();
            Assert.Equal (1, plots.Redraws);
        }

        [Fact]
        public void GetSelectedGraphGivesTheGraphOfTheSelectedFrame () {
            Plots plots = new Plots ();
            plots.NewGraph ();
            PlotterGraph second = plots.NewGraph ();
            // Selecting frame 1 must give back the very PlotterGraph made for that frame, not a
            // new wrapper.
            plots.Container.PlotControl.SelectedFrame = 1;
            Assert.Same (second, plots.Plot.GetSelectedGraph ());
        }

        [Fact]
        public void GetSelectedGraphIsNullWithNoSelectionOrADeletedGraph () {
            Plots plots = new Plots ();
            PlotterGraph graph = plots.NewGraph ();
            // The control starts with SelectedFrame at -1, so nothing is selected yet.
            Assert.Null (plots.Plot.GetSelectedGraph ());
            plots.Container.PlotControl.SelectedFrame = 0;
            // After deletion frame 0 no longer exists, so the selection points at no graph and
            // null is expected.
            graph.DeleteFromPlot ();
            Assert.Null (plots.Plot.GetSelectedGraph ());
        }

        [Fact]
        public void WriteToXHTMLWritesTheObjectWithTheScript () {
            Plots plots = new Plots ();
            plots.NewGraph ().NewLine ().Point (1, 2, "peak");
            plots.Container.AllowPrint = false;
            // A null writer must be accepted without throwing before the real write below.
            plots.Plot.WriteToXHTML (null);

            StringWriter text = new StringWriter ();
            using (XmlWriter writer = XmlWriter.Create (text, new XmlWriterSettings { OmitXmlDeclaration = true }))
                plots.Plot.WriteToXHTML (writer);

            XmlDocument document = new XmlDocument ();
            document.LoadXml (text.ToString ());
            XmlElement element = document.DocumentElement;
            // The classid is "clsid:" followed by the class id on AxPlotContainer's AxHost.Clsid
            // attribute.
            Assert.Equal ("clsid:{a6edf7c3-4492-4c42-aa72-05416263dcda}", element.GetAttribute ("classid"));
            // Only two param children are expected. AllowPrint, the one Allow flag turned off, is
            // written as 0, and SCRIPT holds the container's Script text.
            Assert.Equal (2, element.SelectNodes ("param").Count);
            Assert.Equal ("0", element.SelectSingleNode ("param[@name='AllowPrint']/@value").Value);
            string script = element.SelectSingleNode ("param[@name='SCRIPT']/@value").Value;
            Assert.Contains ("graph \"Graph\"", script);
            // The point was added without z, so the Script shows z as 0 before the quoted label.
            Assert.Contains ("point 1 2 0 \"peak\"", script);
        }
    }
}
