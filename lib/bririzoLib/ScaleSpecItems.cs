using System;

namespace bririzoLib
{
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
        fXValue,
        fXStartVal,
        fXEndVal,
        fYFixedVal,
        fYValue,
        fYStartVal,
        fYEndVal,
        fXYFixedVal,
    }
}
