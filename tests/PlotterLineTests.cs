/*
 * Checks PlotterLine, one data series of a graph. The tests cover how points are stored and
 * cleared, and how line type, fill, annotation, style, symbol and colour settings reach the
 * series. They also check how new lines step through styles, symbols and the PlotSupport colour
 * set, and that a line deleted from its graph ignores later calls. Points are read back as Script
 * lines holding x y z, any quoted label and a new-segment mark. Other values are read through the
 * IPDataSeries at each index, and that index follows the order of NewLine calls.
 */
using System;
using System.Drawing;
using Interop.AESPlotter;
using Xunit;

namespace BelneLia.ProcessTools.Plotter.Tests {
    public class PlotterLineTests {
        /// <summary>
        /// Colours are compared by ARGB because Color equality also compares names, so a named
        /// colour and the same value read back from the control would not be equal.
        /// </summary>
        private static void AssertColour (Color expected, Color actual) {
            Assert.Equal (expected.ToArgb (), actual.ToArgb ());
        }

        [Fact]
        public void PointsAreAddedWithLabelsDepthAndNewSegmentsAndCleared () {
            Plots plots = new Plots ();
            PlotterLine line = plots.NewGraph ().NewLine ();
            // A point given without z is stored with z as 0. A label is quoted after z, and the
            // newSegment flag adds new-segment at the end.
            line.Point (1, 2);
            line.Point (3, 4, "a");
            line.Point (5, 6, 7);
            line.Point (8, 9, 10, "b");
            line.Point (11, 12, 13, true, "c");
            Assert.Equal (new[] { "point 1 2 0", "point 3 4 0 \"a\"", "point 5 6 7", "point 8 9 10 \"b\"", "point 11 12 13 \"c\" new-segment" },
                plots.Lines ("point"));

            // Clear empties the series' points.
            line.Clear ();
            Assert.Empty (plots.Lines ("point"));
        }

        [Fact]
        public void SetLineOptionsSetsTypeFillAndAnnotation () {
            Plots plots = new Plots ();
            PlotterLine line = plots.NewGraph ().NewLine ();
            // Dash is set first so the test can see SetLineOptions reset the style.
            line.LineStyle = LineStyle.Dash;
            // Bar is expected to render as epRTBar with DataSize 2, a solid style and no symbols.
            // The annotation becomes the series name and turns on the series' legend flag.
            line.SetLineOptions (LineType.Bar, FillStyle.Cross, "Flow");
            IPDataSeries series = plots.Graph (0).get_DataSeries (0);

            Assert.Equal (new object[] { EPSeriesRenderType.epRTBar, 2, LineStyle.Solid, SymbolType.None },
                new object[] { series.RenderType, series.DataSize, line.LineStyle, line.SymbolType });
            Assert.Equal (EPFillStyle.epFillCross, series.FillStyle);
            Assert.Equal ("Flow", series.Name);
            Assert.True (series.get_Flags (EPDataSeriesFlags.epDSFLegend));
        }

        [Fact]
        public void TrianglesAreSolidWithoutSymbolsWhileOtherTypesKeepTheirStyle () {
            Plots plots = new Plots ();
            PlotterGraph graph = plots.NewGraph ();
            PlotterLine triangle = graph.NewLine ();
            PlotterLine curve = graph.NewLine ();
            // Types are set in the reverse order of creation, yet series 0 is still the triangle,
            // because the series index follows NewLine order.
            curve.SetLineType (LineType.Curve);
            triangle.SetLineType (LineType.Triangle);

            IPDataSeries series = plots.Graph (0).get_DataSeries (0);
            // A triangle is forced to a solid style without symbols and gets DataSize 3.
            Assert.Equal (new object[] { EPSeriesRenderType.epRTTriangle, 3, LineStyle.Solid, SymbolType.None },
                new object[] { series.RenderType, series.DataSize, triangle.LineStyle, triangle.SymbolType });
            series = plots.Graph (0).get_DataSeries (1);
            // A curve renders as a line with DataSize 1 and keeps the second new line's automatic
            // Dot style and Triangle symbol.
            Assert.Equal (new object[] { EPSeriesRenderType.epRTLine, 1, LineStyle.Dot, SymbolType.Triangle },
                new object[] { series.RenderType, series.DataSize, curve.LineStyle, curve.SymbolType });
        }

        [Fact]
        public void AnEmptyAnnotationKeepsTheNameAndHidesTheLineFromTheLegend () {
            Plots plots = new Plots ();
            PlotterLine line = plots.NewGraph ().NewLine ();
            line.SetLineAnnotation ("Flow");
            // A null annotation keeps the earlier name and only removes the series from the
            // legend.
            line.SetLineAnnotation (null);
            IPDataSeries series = plots.Graph (0).get_DataSeries (0);
            Assert.Equal ("Flow", series.Name);
            Assert.False (series.get_Flags (EPDataSeriesFlags.epDSFLegend));
        }

        [Fact]
        public void ColoursStylesAndSymbolsAreSetOnTheLine () {
            Plots plots = new Plots ();
            PlotterLine line = plots.NewGraph ().NewLine ();
            line.FillStyle = FillStyle.Solid;
            // The fill is Solid, so the given fill colour, Blue, is kept rather than taken from
            // the line.
            line.LineColourOptions (LineStyle.Dash, Color.Red, Color.Blue, SymbolType.Circle, Color.Green);
            AssertColour (Color.Red, line.LineColour);
            AssertColour (Color.Blue, line.FillColour);
            AssertColour (Color.Green, line.SymbolColour);
            Assert.Equal (LineStyle.Dash, line.LineStyle);
            Assert.Equal (SymbolType.Circle, line.SymbolType);

            // Index 3 of the colour set is expected to be Olive.
            line.SetLineColourByIndex (3);
            AssertColour (Color.Olive, line.LineColour);
            line.FillColour = Color.Teal;
            // Setting LineColour to Color.Empty is ignored, so the line stays Olive, while the
            // fill setter still takes effect.
            line.LineColour = Color.Empty;
            AssertColour (Color.Teal, line.FillColour);
            AssertColour (Color.Olive, line.LineColour);
        }

        [Fact]
        public void EveryStyleFillAndSymbolReadsBackAsSet () {
            PlotterLine line = new Plots ().NewGraph ().NewLine ();
            // Each enum value must survive a set and a get, so every member maps both ways.
            foreach (LineStyle style in Enum.GetValues (typeof (LineStyle))) {
                line.LineStyle = style;
                Assert.Equal (style, line.LineStyle);
            }
            foreach (FillStyle fill in Enum.GetValues (typeof (FillStyle))) {
                line.FillStyle = fill;
                Assert.Equal (fill, line.FillStyle);
            }
            foreach (SymbolType symbol in Enum.GetValues (typeof (SymbolType))) {
                line.SymbolType = symbol;
                Assert.Equal (symbol, line.SymbolType);
            }
        }

        [Fact]
        public void NewLinesStepStylesSymbolsAndColoursUntilResetAutoStyles () {
            PlotterGraph graph = new Plots ().NewGraph ();
            Color[] colours = graph.PlotterSupport.ColourSet;
            for (int i = 0; i < 16; i++) {
                PlotterLine line = graph.NewLine ();
                Assert.Equal (LineStyle.Solid + i % 6, line.LineStyle);
                Assert.Equal (SymbolType.Square + i % 10, line.SymbolType);
                AssertColour (colours [i % (colours.Length - 1)], line.LineColour);
            }

            // ResetAutoStyles restarts the style, symbol and colour at their first values.
            graph.ResetAutoStyles ();
            PlotterLine again = graph.NewLine ();
            Assert.Equal (new object[] { LineStyle.Solid, SymbolType.Square }, new object[] { again.LineStyle, again.SymbolType });
            AssertColour (colours [0], again.LineColour);
        }

        [Fact]
        public void LineColourOptionsTakeEmptyColoursFromTheRotation () {
            PlotterGraph graph = new Plots ().NewGraph ();
            Color[] colours = graph.PlotterSupport.ColourSet;
            // Resetting first makes the rotation start at colours[0] for this line.
            graph.ResetAutoStyles ();
            PlotterLine line = graph.NewLine ();
            AssertColour (colours [0], line.FillColour);

            line.FillStyle = FillStyle.Solid;
            // With a solid fill and every colour Empty, each empty colour takes the next rotation
            // colour: colours[1] for the line, colours[2] for the fill, and the line's colour for
            // the symbol.
            line.LineColourOptions (LineStyle.Solid, Color.Empty, Color.Empty, SymbolType.None, Color.Empty);
            AssertColour (colours [1], line.LineColour);
            AssertColour (colours [2], line.FillColour);
            AssertColour (colours [1], line.SymbolColour);

            // Given only a fill colour, the line also takes that Red, and the symbol is expected
            // to get colours[2].
            line.LineColourOptions (LineStyle.Solid, Color.Empty, Color.Red, SymbolType.None, Color.Empty);
            AssertColour (Color.Red, line.LineColour);
            AssertColour (Color.Red, line.FillColour);
            AssertColour (colours [2], line.SymbolColour);
        }

        [Fact]
        public void AnExplicitLineColourWithoutFillBandsWithTheLineAndKeepsTheCounter () {
            PlotterGraph graph = new Plots ().NewGraph ();
            PlotterLine line = graph.NewLine ();
            line.FillStyle = FillStyle.None;
            // Without a fill, the band is drawn in the line colour, so Blue is replaced by Red.
            line.LineColourOptions (LineStyle.Solid, Color.Red, Color.Blue, SymbolType.None, Color.Green);
            AssertColour (Color.Red, line.FillColour);
            // Explicit colours take nothing from the rotation: the first line used colours[0], and
            // the next new line still gets colours[1].
            AssertColour (graph.PlotterSupport.ColourSet [1], graph.NewLine ().LineColour);
        }

        [Fact]
        public void SetLineColourByIndexTakesTheNextColourForANegativeIndexAndWrapsPastTheEnd () {
            PlotterGraph graph = new Plots ().NewGraph ();
            Color[] colours = graph.PlotterSupport.ColourSet;
            PlotterLine line = graph.NewLine ();
            // An index of -1 gives the next rotation colour; the first line already took
            // colours[0], so this one is colours[1].
            line.SetLineColourByIndex (-1);
            AssertColour (colours [1], line.LineColour);
            // An index past the end wraps by the set's length, so Length + 2 gives colours[2].
            line.SetLineColourByIndex (colours.Length + 2);
            AssertColour (colours [2], line.LineColour);
        }

        [Fact]
        public void DeleteFromGraphRemovesTheSeriesAndLaterCallsDoNothing () {
            Plots plots = new Plots ();
            PlotterGraph graph = plots.NewGraph ();
            graph.NewLine ();
            PlotterLine line = graph.NewLine ();

            // The second line is deleted, which leaves the first as the graph's only series.
            line.DeleteFromGraph ();
            Assert.Equal (1, plots.Graph (0).SeriesCount);

            // Every call after deletion does nothing: no point is added, nothing throws, and the
            // series count stays at 1.
            line.Point (1, 2);
            line.Clear ();
            line.SetLineOptions (LineType.Bar, FillStyle.Solid, "Gone");
            line.LineColourOptions (LineStyle.Dash, Color.Red, Color.Red, SymbolType.Dot, Color.Red);
            line.SetLineAnnotation ("Gone");
            line.DeleteFromGraph ();
            Assert.Empty (plots.Lines ("point"));
            Assert.Equal (1, plots.Graph (0).SeriesCount);
        }
    }
}
