using System.Runtime.CompilerServices;
using Brasanor.Selrazo.Attributes;

namespace Brasanor.Selrazo.Tims.ContAna
{
    /// <summary>
    /// 解析タイプ
    /// </summary>
    [EnumResource("Res_E_ContAnaType_", "E_ContAnaType")]
    public enum E_ContAnaType
    {
        /// <summary>
        /// プロファイル解析
        /// </summary>
        SurfaceProfile,

        /// <summary>
        /// 寸法解析
        /// </summary>
        DimenSion,

        /// <summary>
        /// 位置解析
        /// </summary>
        Position,

        /// <summary>
        /// 位置度解析
        /// </summary>
        PositionDegree,

        /// <summary>
        /// 位置度解析(自由度以外のみ)
        /// </summary>
        PositionDegreeWithOutFreeLevel,

        /// <summary>
        /// C-MAC座標位置解析
        /// </summary>
        CenterMacroPosition,

        /// <summary>
        /// C-MAC図形位置解析
        /// </summary>
        CenterMacroProfilePosition,

        /// <summary>
        /// 指示平面角度解析
        /// </summary>
        InstructionsPlaneAngle,

        /// <summary>
        /// 相関解析
        /// </summary>
        Correlation,

        /// <summary>
        /// 長さ測定
        /// </summary>
        Length,

        /// <summary>
        /// 3点円解析
        /// </summary>
        ThreePointCircle,

        /// <summary>
        /// 外形解析
        /// </summary>
        OutSide,

        /// <summary>
        /// 最小二乗円解析
        /// </summary>
        LeastSquareCircle,

        /// <summary>
        /// 偏差－円解析
        /// </summary>
        DeviationTorque,

        /// <summary>
        /// 最小二乗角度解析
        /// </summary>
        LeastSquareAngle,

        /// <summary>
        /// 平行度解析
        /// </summary>
        Parallel,

        /// <summary>
        /// 直角度解析
        /// </summary>
        VerticalAngle,

        /// <summary>
        /// 傾斜度解析
        /// </summary>
        DegreeOfInclination,

        /// <summary>
        /// 円筒度解析
        /// </summary>
        CylindricalDegree,

        /// <summary>
        /// 面の輪郭度解析
        /// </summary>
        Contour,

        /// <summary>
        /// 楕円解析
        /// </summary>
        Ellipse,

        /// <summary>
        /// 線の輪郭度解析
        /// </summary>
        Linear_Contour,

        /// <summary>
        /// 最小二乗平面解析
        /// </summary>
        LeastSquarePlane,

        /// <summary>
        /// 母線の直線度解析
        /// </summary>
        GeneratrixLinear,

        /// <summary>
        /// 傾差解析
        /// </summary>
        Slope,

        /// <summary>
        /// 母線の平行度解析
        /// </summary>
        GeneratrixParallel,

        /// <summary>
        /// 母線の直角度解析
        /// </summary>
        GeneratrixVertical,

        /// <summary>
        /// 母線の傾斜度解析
        /// </summary>
        GeneratrixDegreeOfInclination,

        /// <summary>
        /// 平面度解析
        /// </summary>
        Plane,

        /// <summary>
        /// 平面度解析2
        /// </summary>
        Plane2,
        /// <summary>
        /// 直線度解析
        /// </summary>
        Linear,

        /// <summary>
        /// 解析なし
        /// </summary>
        NonAnalysis,

        /// <summary>
        /// ｶﾞﾀﾄ比較
        /// </summary>
        Gato,

        /// <summary>
        /// ﾃｰﾊﾟ角度比較
        /// </summary>
        Sanarei,

        /// <summary>
        /// 偏差ｰ線比較
        /// </summary>
        DeviationLine,

        /// <summary>
        /// 偏差ｰ角度比較
        /// </summary>
        DeviationAngle,
    }
}
