/*
 * Lists every analysis process kind in one flat enum; each summary heading marks where a category
 * begins, and the members after it up to the next heading fall under it. No member sets an
 * explicit value, so each takes the previous value plus one starting from None = 0, and its
 * position alone fixes its number.
 */
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess
{

    public enum E_ContAnaProcessType
    {
        /// <summary>
        /// Zero value, so default(E_ContAnaProcessType) and an unassigned field of this type read
        /// as None.
        /// </summary>
        None,

        /// <summary>
        ///点
        /// </summary>
        Point,
        /// <summary>
        /// Worked number: Point is 1 and the 22 members from here to RecallElementPoint take 2
        /// through 23, which leaves Line at 24; inserting a member anywhere above shifts Line and
        /// every later member up by one.
        /// </summary>
        PerpendicularFoot,
        MiddlePoint,
        CrossPoint,
        LineFormCrossPoint,
        ContactPoint,
        LeftContactPoint,
        RightContactPoint,
        PointAR,
        RMaxPointAR,
        RMinPointAR,
        XMaxPoint,
        XMinPoint,
        ZMaxPoint,
        ZMinPoint,
        RMaxPoint,
        RMinPoint,
        LinePoint,
        CirclePoint,
        InflectionPointDistance,
        InflectionPointAngle,
        InflectionPointAngleChange,
        RecallElementPoint,

        /// <summary>
        /// 直線
        /// </summary>
        Line,
        Perpendicular,
        MidLine,
        ContactLine,
        ParallelLine,
        Bisector,
        VirtualLine,

        /// <summary>
        /// 円
        /// </summary>
        Circle,
        ConstRadiusCircle,
        ConstCenterCircle,
        ContactCircle,
        VirtualCircle,
        LeftCircle,
        RightCircle,
        SampleCircle,

        /// <summary>
        /// 楕円
        /// </summary>
        Ellipse,

        /// <summary>
        /// 差
        /// </summary>
        DistanceCenter,
        DistanceShort,
        DistanceLong,
        MeasureLength,
        LineDataArea,
        CircleDataArea,

        /// <summary>
        /// ピッチ
        /// </summary>
        PitchCircle,
        /// <summary>
        /// Shares its name with E_FunctionProcessType.Difference but is a separate member of a
        /// different enum, listed inside the pitch group after PitchCircle.
        /// </summary>
        Difference,
        LinePitch,
        CircleCenterPitch,
        XAxisPitch,

        /// <summary>
        /// 特
        /// </summary>
        BSCircle,
        BSConstCircle,
        BSForm,
        OverPin,
        DistanceAndRatio,

        /// <summary>
        /// 座標制御
        /// </summary>
        MouseParallelMove,
        /// <summary>
        /// OriginPointSettings through RecallCoordinateTransform continue the coordinate-control
        /// group begun by MouseParallelMove, so that group holds 18 members in a row.
        /// </summary>
        OriginPointSettings,
        ParallelMoveXAxisSet,
        ParallelMoveZAxisSet,
        ParallelMoveValueSet,
        ParallelMovePointAdjust,
        MouseRotationMove,
        RotationXAxisSet,
        RotationZAxisSet,
        RotationRelativeAngle,
        RotationAbsAngle,
        RotationXValueSet,
        RotationZValueSet,
        RotationEqualRatio,
        RotationEqualDeviation,
        RotationPointAdjust,
        ClearCoordinateTransform,
        RecallCoordinateTransform,

        /// <summary>
        /// 形状処理
        /// </summary>
        MirrorInverse,
        Smoothing,
        LambdaSFilter,
        BestFit,
        AsphereBestFit,
        FormComposition,
        FormPartialComposition,
        FormPartialDelete,
        LeadAngleProjectionScrew,
        LeadAngleProjectionNut,
        PolarDevelop,
        MeasDataToNomData,

        /// <summary>
        /// 演算
        /// </summary>
        AddOperation,
        SubOperation,
        MulOperation,
        DivOperation,
        PowOperation,
        ModOperation,
        SqrtOperation,
        AbsOperation,
        StatOperation,

        /// <summary>
        /// 極座標
        /// </summary>
        FormPrint,
        FormData,
        CadFormData,
        CreatePolarDetail,
        CreatePolarAutomatic,

        /// <summary>
        /// 形状照合
        /// </summary>
        CollationDraw,
        CollationScope,
        DeviationPoint,
        MaxDeviationOutput,
        MinDeviationOutput,

        /// <summary>
        /// 偏差出力
        /// </summary>
        DeviationOutput,
        MaxValue,
        MinValue,
        Average,
        Sum,
        XDiff,
        CrossAngle,
        PitchCrossAngle,
        DiffLevel,

        /// <summary>
        /// 面粗さ
        /// </summary>
        NormalSurfDataTransfer,
        NominalSurfDataTransfer,
        LineSurfDataTransfer,
        CircleSurfDataTransfer,

        /// <summary>
        /// 表裏
        /// </summary>
        DualSurfDataTransfer,
        LineDualSurfDataTransfer,
        CircleDualSurfDataTransfer,

        /// <summary>
        /// AI
        /// </summary>
        AllPoints,
        /// <summary>
        /// Members from here to TransferPolar sit under the AI heading; since TransferPolar is
        /// last, a member appended after it changes no existing value.
        /// </summary>
        NGPoints,
        Information,
        AIOneElement,
        AITwoElement,
        FormPackageComposition,
        ProfileLine,
        ScrewDiameter,
        TransferPolar,
    }
}
