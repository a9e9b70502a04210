using System.Linq;
using Interop.AESPlotter;

namespace BelneLia.ProcessTools.Plotter.Tests {
    /// <summary>A plot on the stand-in container, and what the tests read back from it.</summary>
    internal class Plots {
        internal readonly AxPlotContainer Container = new AxPlotContainer ();
        internal readonly PlotSupport Plot;

        internal Plots () { Plot = new PlotSupport (Container); }

        internal PlotterGraph NewGraph () {
            return Plot.NewGraph (0, 1, PlotStyle.Rect, "Graph", TitlePos.Above, AnnotatePos.Below, false);
        }

        internal int Redraws { get { return Container.PlotControl.RefreshCount; } }

        /// <summary>The graph object behind frame i, as the control holds it.</summary>
        internal IPGraph Graph (int frame) {
            return (IPGraph) Container.PlotControl.get_Scene (frame).Source;
        }

        internal IPGraphScene Scene (int frame) {
            return (IPGraphScene) Container.PlotControl.get_Scene (frame);
        }

        /// <summary>The Script's lines of one kind ("frame", "point"), in order.</summary>
        internal string[] Lines (string kind) {
            return Container.Script.Split ('\n').Select (line => line.Trim ()).Where (line => line.StartsWith (kind + " ")).ToArray ();
        }
    }
}
