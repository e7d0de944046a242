using System.Drawing;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.DimensionLineElementLabel;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess
{
    /// <summary>
    /// 寸法線パラメータ用インターフェース
    /// </summary>
    public interface IDimensionLineParam
    {
        /// <summary>
        /// 寸法線設定パラメータプロパティ。
        /// </summary>
        DimensionLineCond DimensionLineCond { get; set; }

        /// <summary>
        /// 寸法線描画情報プロパティ
        /// </summary>
        DimensionLineDraw DimensionLineDraw { get; set; }

        /// <summary>
        /// Checked form of the visibility flag. The next property exposes the same visibility as a
        /// plain bool that can also be set.
        /// </summary>
        CheckBool CheckDimensionLineVisibled { get; }

        bool DimensionLineVisibled { get; set; }
        /// <summary>
        /// Resource key for the dimension line text; MakeLabel builds the label string shown with
        /// the line.
        /// </summary>
        string DimensionLineResKey { get; }

        /// <summary>
        /// Returns the label text for the dimension line; the implementation decides its content.
        /// </summary>
        string MakeLabel();

        /// <summary>
        /// 寸法線の位置を決定する。
        /// </summary>
        /// <param name="oDrawElement">描画要素</param>
        /// <param name="dBaseLength">寸法線の長さ算出基準値</param>
        void InitDimensionLinePosition(ICoordinateChange oDrawElement, double dBaseLength);

        /// <summary>
        /// 元となる要素以降の要素ポイントがすでに描画済みのときに寸法線を配置しなおすメソッド
        /// </summary>
        /// <param name="oDrawElement">元となる要素</param>
        /// <param name="iFormNumber">形状の形状番号</param>
        /// <param name="oFormCoordinateInfo">形状情報</param>
        void ChangeDimensionLinePosition(ICoordinateChange oDrawElement, int iFormNumber, FormCoordinateInfo oFormCoordinateInfo);

        /// <summary>
        /// 寸法線の位置を変更する。寸法線開始点を基準とした表示位置に移動する。
        /// </summary>
        /// <param name="oCardinalPoint">移動後の基準点座標</param>
        void ChangeDimensionLinePosition(Point2d oCardinalPoint);

        /// <summary>
        /// 寸法線のもとの位置に戻す。
        /// </summary>
        /// <param name="oDimensionLineDraw">寸法線の描画情報</param>
        void RecoveryDimensionLinePosition(DimensionLineDraw oDimensionLineDraw);


        /// <summary>
        /// 寸法線および寸法線要素ラベルを描画する。
        /// </summary>
        /// <param name="obj">描画先描画コントロール</param>
        /// <param name="oDrawElement">描画要素</param>
        /// <param name="oDimensionLineElementLabelCond">寸法線要素ラベル情報</param>
        /// <param name="eLayer">描画レイヤー</param>
        /// <param name="oColor">描画色</param>
        /// <param name="oTextColor">テキストカラー</param>
        void DrawDimensionLine(IResultDrawControl obj,
                               E_TargetLayer eLayer,
                               Color oColor,
                               Color oTextColor,
                               ICoordinateChange oDrawElement,
                               DimensionLineElementLabelCond oDimensionLineElementLabelCond);

        /// <summary>
        /// 寸法線および寸法線要素ラベルを描画する。
        /// </summary>
        /// <param name="obj">描画先描画コントロール</param>
        /// <param name="oDrawElement">描画要素</param>
        /// <param name="oDimensionLineElementLabelCond">寸法線要素ラベル情報</param>
        /// <param name="eLayer">描画レイヤー</param>
        /// <param name="oColor">描画色</param>
        void DrawDimensionLine(IResultDrawControl obj,
                               E_TargetLayer eLayer,
                               Color oColor,
                               ICoordinateChange oDrawElement,
                               DimensionLineElementLabelCond oDimensionLineElementLabelCond);

        /// <summary>
        /// 寸法線および寸法線要素ラベルを描画する。
        /// </summary>
        /// <param name="obj">描画先描画コントロール</param>
        /// <param name="oDrawElement">描画要素</param>
        /// <param name="oDimensionLineElementLabelCond">寸法線要素ラベル情報</param>
        /// <param name="eLayer">描画レイヤー</param>
        /// <param name="oColor">描画色</param>
        /// <param name="oTextColor">テキストカラー</param>
        /// <param name="iIndex">該当寸法線のインデックス</param>
        void DrawDimensionLine(IResultDrawControl obj,
                               E_TargetLayer eLayer,
                               int iIndex,
                               Color oColor,
                               Color oTextColor,
                               ICoordinateChange oDrawElement,
                               DimensionLineElementLabelCond oDimensionLineElementLabelCond);

        /// <summary>
        /// 寸法線および寸法線要素ラベルをリセットする
        /// </summary>
        void DeleteDimensionLine();

        /// <summary>
        /// 指定された選択操作で寸法線記録要素が選択されたかを判定する。
        /// </summary>
        /// <param name="oSelectObj">要素選択画面</param>
        /// <param name="oClickPoint">クリックした点</param>
        /// <returns>指定された選択操作で寸法線記録要素が選択されたか</returns>
        bool IsDimensionLineSelected(IElementSelectionControl oSelectObj, IRPoint2d oClickPoint);

        /// <summary>
        /// 寸法線記録要素の原点を返す
        /// </summary>
        /// <returns>寸法線記録要素の原点</returns>
        IRPoint2d OrginalPoint();
    }
}
