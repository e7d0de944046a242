using System;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess
{
    /// <summary>
    /// Serializable is placed before the doc comment, so the summary below still documents the enum
    /// while the attribute applies to it.
    /// </summary>
    [Serializable]
    /// <summary>
    /// 呼出要素の種類
    /// </summary>
    public enum E_ElementRecallType
    {
        /// <summary>
        /// 該当無し
        /// </summary>
        None,

        /// <summary>
        /// 呼出点
        /// </summary>
        Point,

        /// <summary>
        /// 呼出直線
        /// </summary>
        Line,

        /// <summary>
        /// 呼出円
        /// </summary>
        Circle,

        /// <summary>
        /// 呼出楕円
        /// </summary>
        Ellipse,

        /// <summary>
        /// 呼出形状
        /// </summary>
        Form,

        /// <summary>
        /// 座標制御
        /// </summary>
        CoordinateControl
    }
}
