using Brasanor.Selrazo.Attributes;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.RightClickMenu
{
    /// <summary>
    /// 計算式の入力で使用する右クリックメニュー番号名
    /// </summary>
    internal enum E_InputMenu
    {
        /// <summary>
        /// 演算式作成 実行
        /// </summary>
        Execute,
        /// <summary>
        /// 演算式作成 1つ戻る
        /// </summary>
        Undo,
        /// <summary>
        /// 取得最適適正の算出
        /// </summary>
        BeforeCalcResult,
        /// <summary>
        /// 演算式作成 全点取込み
        /// </summary>
        FormAllSelect,
        /// <summary>
        /// 演算式作成 計算機
        /// </summary>
        Calculator,
        /// <summary>
        /// 演算式作成 再入力
        /// </summary>
        CalcPointReentry,
        /// <summary>
        /// 縦横スキャン機能に対応
        /// </summary>
        Repeat,
        /// <summary>
        /// 演算式 基準線リミットレス
        /// </summary>
        StandardLimitless,
        /// <summary>
        /// 演算式作成 縦横的切替
        /// </summary>
        VerticalHorizontal,
        /// <summary>
        /// 詳細表示
        /// </summary>
        Detail,
        /// <summary>
        /// 演算式作成 原点選択
        /// </summary>
        Origin,
        /// <summary>
        /// 結果表示レイアウト
        /// </summary>
        DisplayLayout,
        /// <summary>
        /// 結果表示 上下に表示
        /// </summary>
        VerticalArrangement,
        /// <summary>
        /// 結果表示 左右に表示
        /// </summary>
        HorizontalArrangement,
        /// <summary>
        /// 角度表示 基準点選択
        /// </summary>
        AngleBasePoint,
        /// <summary>
        /// カーソル 原点表示
        /// </summary>
        CursorOriginPoint,
        /// <summary>
        /// カーソル 原点表示解除
        /// </summary>
        CursorOriginPointClear
    }
}
