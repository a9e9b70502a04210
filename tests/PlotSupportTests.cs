using System.IO;
using System.Xml;
using Interop.AESPlotter;
using Xunit;

namespace BelneLia.ProcessTools.Plotter.Tests {
    public class PlotSupportTests {
        [Fact]
        public void WriteToXHTMLWritesTheObjectWithTheScript () {
            AxPlotContainer container = new AxPlotContainer ();
            PlotSupport plot = new PlotSupport (container);
            PlotterGraph graph = plot.NewGraph (0, 1, PlotStyle.Rect, "Trend", TitlePos.Above, AnnotatePos.Below, false);
            graph.NewLine ().Point (1, 2, "peak");
            container.AllowPrint = false;

            StringWriter text = new StringWriter ();
            using (XmlWriter writer = XmlWriter.Create (text, new XmlWriterSettings { OmitXmlDeclaration = true }))
                plot.WriteToXHTML (writer);

            XmlElement element = Load (text.ToString ());
            Assert.Equal ("clsid:{a6edf7c3-4492-4c42-aa72-05416263dcda}", element.GetAttribute ("classid"));
            Assert.Equal (2, element.SelectNodes ("param").Count);
            Assert.Equal ("0", element.SelectSingleNode ("param[@name='AllowPrint']/@value").Value);
            string script = element.SelectSingleNode ("param[@name='SCRIPT']/@value").Value;
            Assert.Contains ("graph \"Trend\"", script);
            Assert.Contains ("point 1 2 0 \"peak\"", script);
        }

        private static XmlElement Load (string xml) {
            XmlDocument document = new XmlDocument ();
            document.LoadXml (xml);
            return document.DocumentElement;
        }
    }
}
