using System;

namespace bririzoLib
{
    /// <summary>Tokens of a scale spec; the measured ortho values (f...) are the reference distances GetScale reads.</summary>
    public enum ScaleSpecItems
    {
        GLBSCALE,
        HORREFDIST,
        HORREFDISTEDGSTRTX,
        HORREFDISTEDGSTRTY,
        HORREFDISTENDX,
        VERTICALREFERENCE,
        VERTREFDISTSTRTX,
        VERTREFDISTSTRTY,
        VERTREFDISTENDY,
        fRefMeasureValue,
        fRefMeasureX1,
        fRefMeasureY1,
        fRefMeasureX2,
        fRefMeasureY2,
        fScaleAngle,
        fXValue = HORREFDIST,
        fXStartVal = HORREFDISTEDGSTRTX,
        fXEndVal = HORREFDISTENDX,
        fYFixedVal = HORREFDISTEDGSTRTY,
        fYValue = VERTICALREFERENCE,
        fYStartVal = VERTREFDISTSTRTY,
        fYEndVal = VERTREFDISTENDY,
        fXYFixedVal = VERTREFDISTSTRTX,
    }
}
