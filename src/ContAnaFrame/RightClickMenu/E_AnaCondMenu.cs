using Brasanor.Selrazo.Attributes;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.RightClickMenu
{
    /// <summary>
    /// 解析で使用する右クリックメニュー番号名
    /// </summary>
    internal enum E_AnaCondMenu
    {
        /// <summary>
        /// 演算式削除
        /// </summary>
        FormDataAddDel,
        /// <summary>
        /// 要素名の有効化
        /// </summary>
        ElementLabelName,
        /// <summary>
        /// 演算式の表示
        /// </summary>
        FormDisplay,
        /// <summary>
        /// 演算要素の表示
        /// </summary>
        CalcElementDisplay,
        /// <summary>
        /// パラメータ表示
        /// </summary>
        ParameterDisplaySetting,
        /// <summary>
        /// 寸法線の表示
        /// </summary>
        DimensionLineDisplaySetting,
        /// <summary>
        /// 演算追加パラメータ追加削除
        /// </summary>
        CalcKindAddDel,
        /// <summary>
        /// 公差等級の変更
        /// </summary>
        ToleranceGrade,
        /// <summary>
        /// 始点と終点を重ねるか
        /// </summary>
        Overlap,
        /// <summary>
        /// 基準寸法取得
        /// </summary>
        NorminalData,
        /// <summary>
        /// 実測値取得+
        /// </summary>
        MeasData1,
        /// <summary>
        /// 実測値取得+
        /// </summary>
        MeasData2,
        /// <summary>
        /// 実測値取得+
        /// </summary>
        MeasData3,
        /// <summary>
        /// 実測値取得+
        /// </summary>
        MeasData4,
        /// <summary>
        /// 実測値取得+
        /// </summary>
        MeasData5,
        /// <summary>
        /// 実測値取得+
        /// </summary>
        MeasData6,
        /// <summary>
        /// 実測値取得+
        /// </summary>
        MeasData7,
        /// <summary>
        /// 実測値取得+
        /// </summary>
        MeasData8,
        /// <summary>
        /// 実測値取得+
        /// </summary>
        MeasData9,
        /// <summary>
        /// 実測値取得+
        /// </summary>
        MeasData10,
               
    }
}
