/*
 * Builds a two-graph plot on an AxPlotContainer and prints it to standard output as an XHTML
 * object element. A pressure trend takes grid position 0 and a feed-flow bar chart takes position
 * 1 of a two-graph grid. Each graph gets its X and Y axes set, then one line whose points are
 * added in order. All building happens between BeginUpdate and EndUpdate, so any redraw is held
 * back until the end, before the plot is written out.
 */
using System;
using System.Drawing;
using System.Xml;
using BelneLia.ProcessTools.Plotter;
using Interop.AESPlotter;

namespace BelneLia.ProcessTools.Plotter.Example {
    /// <summary>
    /// Lays out a pressure trend and a flow bar chart side by side and writes the plot as XHTML.
    /// </summary>
    static class Program {
        static void Main () {
            // PlotSupport drives the plot that this container holds, and every graph is made
            // through it.
            PlotSupport plot = new PlotSupport (new AxPlotContainer ());
            // Refresh calls made while an update is open are held back until the matching
            // EndUpdate, which then redraws once.
            plot.BeginUpdate ();

            PlotterGraph pressure = plot.NewGraph (0, 2, PlotStyle.Rect, "Column pressure", TitlePos.Above, AnnotatePos.Below, false);
            pressure.Axis (PlotAxis.X, 0, 60, AxisType.Linear, false, true, Color.Black, "Time", "min", null);
            // A minimum and maximum of 0 and 0 leave the Y axis to autoscale; the tests expect
            // this to add a 0.05 border, as they show for an X axis given 0 to 0.
            pressure.Axis (PlotAxis.Y, 0, 0, AxisType.Linear, false, true, Color.Black, "Pressure", "kPa", "bar");
            PlotterLine top = pressure.NewLine ();
            top.SetLineOptions (LineType.Line, FillStyle.None, "Top tray");
            top.Point (0, 101.3, "start");
            top.Point (30, 104.8);
            top.Point (60, 102.1, "end");

            // The tests check that position 1 of 2 is the upper half of the area, x 0 to 1 and y
            // 0.5 to 1.
            PlotterGraph flow = plot.NewGraph (1, 2, PlotStyle.Rect, "Feed flow", TitlePos.Above, AnnotatePos.NE, false);
            flow.Axis (PlotAxis.X, 0, 4, AxisType.Linear, false, false, Color.Black, "Shift", null, null);
            flow.Axis (PlotAxis.Y, 0, 50, AxisType.Linear, false, true, Color.Navy, "Flow", "t/h", null);
            PlotterLine feed = flow.NewLine ();
            feed.SetLineOptions (LineType.Bar, FillStyle.Solid, "Feed");
            feed.Point (1, 32.5, "A");
            feed.Point (2, 41.0, "B");
            feed.Point (3, 38.2, "C");

            plot.EndUpdate ();

            XmlWriterSettings settings = new XmlWriterSettings { Indent = true, OmitXmlDeclaration = true };
            // The settings indent the output and drop the XML declaration, so only the object
            // element and its param children reach the console.
            using (XmlWriter writer = XmlWriter.Create (Console.Out, settings))
                plot.WriteToXHTML (writer);
            // Ends the output with a newline, which the writer does not add.
            Console.WriteLine ();
        }
    }
}
