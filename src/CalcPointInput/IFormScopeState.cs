using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Calc2d.Element;

namespace Brasanor.Selrazo.Tims.ContAna.CalcPointInput
{
    /// <summary>
    /// 範囲カーソルのステートから取得可能な値を取得するためのインターフェイス
    /// </summary>
    public interface IFormScopeResult
    {
        /// <summary>
        /// 開始位置のインデックス
        /// </summary>
        int StartIndex { get;}
        /// <summary>
        /// 終了位置のインデックス
        /// </summary>
        int EndIndex { get;}
        /// <summary>
        /// 開始位置のポイント(ドラッグ直後は0でCalcPointのインデックスではない場合もある)
        /// </summary>
        SerializablePoint2d StartPoint { get; }
        /// <summary>
        /// 終了位置のポイント(ドラッグ直後は0でCalcPointのインデックスではない場合もある)
        /// </summary>
        SerializablePoint2d EndPoint { get; }
        /// <summary>
        /// 開始位置と終了位置のうちインデックスが小さい方
        /// </summary>
        int MinIndex { get; }
        /// <summary>
        /// 開始位置と終了位置のうちインデックスが大きい方
        /// </summary>
        int MaxIndex { get; }
        /// <summary>
        /// ドラッグ完了時の計測点群
        /// </summary>
        IRPointArray2d CalcPoint { get; }
    }
    /// <summary>
    /// 縦横スキャンおける範囲カーソルのステートから取得可能な値を取得するためのインターフェイス
    /// </summary>
    internal interface IFormScopeVerticalHorizontal :IFormScopeResult
    {
        /// <summary>
        /// 開始位置における縦横ドラッグ方向
        /// </summary>
        E_CursorVerticalHorizontal StartVerticalHorizontal { get; }
        /// <summary>
        /// 終了位置における縦横ドラッグ方向
        /// </summary>
        E_CursorVerticalHorizontal EndVerticalHorizontal { get; }
    }
}
