using System;
using System.Collections.Generic;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaElement;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFormData
{
    /// <summary>
    /// 解析用FormDataから入力データ取得と出力データ操作を行うクラスの ABC。
    /// 要素同士を繋げて書く場合には派生しない！
    /// </summary>
    public interface IConnectFormData : Brasanor.Selrazo.Tims.Document.Elements.IFormData
    {
        /// <summary>
        /// 計測日時取得
        /// </summary>
        DateTime MeasDate { get; }
        /// <summary>
        /// 測定長を測定値の標準単位長さに変換し、文字列として取得する
        /// </summary>
        string MeasLengthToStandardString { get; }
        /// <summary>
        /// エラー情報管理リストを取得(WebAPI用)
        /// </summary>
        List<string> ErrorMessageList();
        /// <summary>
        /// エラー情報管理リストを追加(WebAPI用)
        /// </summary>
        /// <param name="oErrorMessageList">取得リスト</param>
        void AddErrorMessageList(List<string> oErrorMessageList);
        /// <summary>
        /// 計測点データ取得
        /// </summary>
        IRPointArray2d PointList { get; }
        /// <summary>
        /// 不連続計測点取得
        /// </summary>
        DiscontinuityPointData DiscontinuityPointData { get; }
    }
}
