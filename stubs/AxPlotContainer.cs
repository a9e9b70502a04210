// Stand-in for the AESPlotter ActiveX control's interop assembly (see Enums.cs): the Windows
// Forms wrapper and its one plot. It is a plain Control, since AxHost cannot create its handle
// under Mono; the class id is made for the stand-in.

using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

namespace Interop.AESPlotter {
    [AxHost.Clsid ("{a6edf7c3-4492-4c42-aa72-05416263dcda}")]
    public class AxPlotContainer : Control {
        private readonly PlotControlClass _plotControl = new PlotControlClass ();

        public bool AllowCopy { get; set; } = true;
        public bool AllowLoad { get; set; } = true;
        public bool AllowPreferences { get; set; } = true;
        public bool AllowPrint { get; set; } = true;
        public bool AllowSave { get; set; } = true;
        public PlotControl PlotControl { get { return _plotControl; } }

        /// <summary>A plain-text account of what the plot holds, made when read.</summary>
        public string Script {
            get {
                StringBuilder script = new StringBuilder ();
                foreach (Frame frame in _plotControl.Frames) {
                    script.AppendLine (string.Format (CultureInfo.InvariantCulture, "frame {0} {1} {2} {3}", frame.X1, frame.X2, frame.Y1, frame.Y2));
                    PGraphClass graph = ((Scene) frame.Scene).Graph;
                    script.AppendLine ("  graph \"" + graph.TitleText + "\"");
                    foreach (DataSeries series in graph.Series) {
                        script.AppendLine (string.Format ("    series \"{0}\" {1} {2} {3} colours {4:X6} {5:X6} {6:X6}", series.Name,
                            series.RenderType, series.LineStyle, series.Symbol, series.get_Colour (EPLineColour.epColLine),
                            series.get_Colour (EPLineColour.epColBand), series.get_Colour (EPLineColour.epColSymbol)));
                        foreach (string point in series.Store.Points)
                            script.AppendLine ("      point " + point);
                    }
                }
                return script.ToString ();
            }
        }
    }

    internal class PlotControlClass : PlotControl, IPlot {
        internal readonly List<Frame> Frames = new List<Frame> ();

        public IPlot Plot { get { return this; } }
        public int SelectedFrame { get; set; } = -1;
        public IPlotScene get_Scene (int frame) { return frame >= 0 && frame < Frames.Count ? Frames [frame].Scene : null; }
        public void Refresh (bool all, bool now) { RefreshCount++; }
        public int RefreshCount { get; private set; }

        public IPlotFrame NewFrame (float x1, float x2, float y1, float y2, IPlotScene scene) {
            Frame frame = new Frame { Scene = scene };
            frame.SetFrame (x1, x2, y1, y2);
            Frames.Add (frame);
            return frame;
        }
        public void DeleteFrame (IPlotFrame frame) { Frames.Remove ((Frame) frame); }
    }

    internal class Frame : IPlotFrame {
        internal IPlotScene Scene;
        internal float X1, X2, Y1, Y2;

        public void SetFrame (float x1, float x2, float y1, float y2) {
            X1 = x1; X2 = x2; Y1 = y1; Y2 = y2;
        }
    }
}
