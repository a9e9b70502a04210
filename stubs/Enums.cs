// Stand-in for the AESPlotter ActiveX control's interop assembly. The real control is a
// renderer that these machines cannot have; this assembly draws nothing. It holds only the
// types and members that src/ calls, keeps what it is told and hands it back.

namespace Interop.AESPlotter {
    public enum EPAxisID { eppAxX, eppAxY, eppAxZ, eppAx2X, eppAx2Y, eppAxXAxis }

    public enum EPAxisRelation { eppAxrSpecificAxis, eppAxrAsNextSeries, eppAxrAxis3 }

    public enum EPAxisType { eppAxtLinear, eppAxtLog, eppAxtProbability }

    public enum EPAxesStyle { eppAxsNone, eppAxsRect, eppAxs2YRect, eppAxsXYZ, eppAxsPolar, eppAxsQuad, eppAxs2XRect, eppAxs2XY2Rect }

    public enum EPHeadingPosition { epHpAbove, epHpBelow }

    public enum EPLegendPosition { epLgdNone, epLgdAbove, epLgdBelow, epLgdNE, epLgdSE, epLgdSW, epLgdNW }

    public enum EPTextJustify { eppTxtjLeft, eppTxtjCenter, eppTxtjRight, eppTxtjHanging, eppTxtjHangingHorz, eppTxtjHanging90 }

    public enum EPSeriesRenderType { epRTLine, epRTBar, epRTTriangle }

    public enum EPFillStyle { epFillNone, epFillSolid, epFillHDiag, epFillCross, epFillHor, epFillFDiag, epFillDCross, epFillVert }

    public enum EPLineColour { epColLine, epColBand, epColSymbol }

    public enum EPSymbol { epSymNone, epSymSquare, epSymTriangle, epSymDiamond, epSymCross, epSymITriangle, epSymPlus, epSymLTriangle, epSymCircle, epSymRTriangle, epSymDot }

    public enum EPLineStyle { epLSNone, epLSSolid, epLSDot, epLSDash, epLSDashDot, epLSDashDotDot, epLSBold, epLSExtraBold }

    public enum EPDataSeriesFlags { epDSFLegend = 1 }

    /// <summary>Axis label format; src/ names no member, the stand-in only stores it.</summary>
    public enum EAxisFormat { }
}
