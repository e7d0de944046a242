/*
 * Keeps a label offset for showing a measurement in the collation result list rather than on the
 * figure. The offset is not a C1 coordinate: InitDimensionLinePosition sets it from the base
 * length alone, ChangeDimensionLinePosition replaces it, and RecoveryDimensionLinePosition
 * restores it from another instance of the same class. Only the DrawDimensionLine overload that
 * takes a row index draws anything, and it passes the offset unchanged to the result drawing
 * control. The overload without an index has an empty body. Copy, DrawInfoCopy and CheckData
 * follow the same base-first order as the other drawing classes.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.DimensionLineElementLabel;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;

namespace Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing
{
    /// <summary>
    /// 寸法線を照合結果一覧に描画するデータクラスです.
    /// </summary>
    [Serializable]
    public class DimensionLineDrawFixedPositionCollation : DimensionLineDraw
    {
        #region インスタンス変数
        /// <summary>
        /// Serialized as LabelOffset. It is passed to the drawing control without any coordinate
        /// conversion.
        /// </summary>
        [XmlElement(ElementName = "LabelOffset")]
        public SerializablePoint2d LabelOffset
        {
            get { return this.moLabelOffset; }
            set { this.moLabelOffset = value; }
        }
        private SerializablePoint2d moLabelOffset = new SerializablePoint2d();

        /// <summary>
        /// 寸法線を照合結果一覧に描画するデータクラスです.
        /// </summary>
        public DimensionLineDrawFixedPositionCollation()
        {
        }
        #endregion
        #region インスタンスメソッド

        #region ChangeDimensionLinePosition
        /// <summary>
        /// 寸法線の描画の位置を変更します.
        /// </summary>
        /// <param name="oOffset">オフセット</param>
        internal override void ChangeDimensionLinePosition(Point2d oOffset)
        {
            // Overwrites the whole offset with the given value rather than adding to the current
            // offset.
            this.LabelOffset.Copy(oOffset);
        }
        #endregion
        #region RecoveryDimensionLinePosition
        /// <summary>
        /// 寸法線の描画の位置を復元します.
        /// </summary>
        /// <param name="oDimensionLineDraw">描画情報</param>
        internal override void RecoveryDimensionLinePosition(DimensionLineDraw oDimensionLineDraw)
        {
            // The cast requires the source to be a DimensionLineDrawFixedPositionCollation, and
            // any other subclass raises InvalidCastException.
            DimensionLineDrawFixedPositionCollation oClone = (DimensionLineDrawFixedPositionCollation)oDimensionLineDraw;
            this.LabelOffset.Copy(oClone.LabelOffset);
        }
        #endregion
        #region InitDimensionLinePosition
        /// <summary>
        /// 寸法線の描画の位置を初期化します.
        /// </summary>
        /// <param name="oDrawElement">描画要素</param>
        /// <param name="dBaseLength">基準長さ</param>
        public override void InitDimensionLinePosition(ICoordinateChange oDrawElement, double dBaseLength)
        {
            // The drawing element is not used here, so the offset depends only on dBaseLength.
            // Both components are scaled by the base length directly, with no degree-to-radian
            // step as in the figure-based classes.
            LabelOffset.X = dBaseLength
                       * new Angle2d(UnitChangeFunction.DegreeToRadian(45)).DirectionCosine().X;

            // Z uses the Z component of the same 45° direction, so a base length of 10 gives an
            // offset of 10 times each component.
            LabelOffset.Z = dBaseLength 
                       * new Angle2d(UnitChangeFunction.DegreeToRadian(45)).DirectionCosine().Z;
        }
        #endregion
        #region DrawDimensionLine
        /// <summary>
        /// 描画は行わしない
        /// </summary>
        /// <param name="sLabel">計測値(指定時刺す)</param>
        /// <param name="obj">表示データ</param>
        /// <param name="eLayer">表示レイヤー</param>
        /// <param name="oColor">色</param>
        /// <param name="oTextColor">テキストの色</param>
        /// <param name="oDrawElement">周回内図形</param>
        /// <param name="oDimensionLineElementLabelCond">寸法線と測定項目名メッセージの条件</param>
        public override void DrawDimensionLine(
            string sLabel, 
            IResultDrawControl obj, 
            E_TargetLayer eLayer, 
            Color oColor, 
            Color oTextColor,
            ICoordinateChange oDrawElement,
            DimensionLineElementLabelCond oDimensionLineElementLabelCond)
        {
        }
        /// <summary>
        /// 指定インデックスの照合結果一覧の表示
        /// </summary>
        /// <param name="sLabel">計測値(指定時刺す)</param>
        /// <param name="obj">表示データ</param>
        /// <param name="eLayer">表示レイヤー</param>
        /// <param name="iIndex">インデックス</param>
        /// <param name="oColor">色</param>
        /// <param name="oTextColor">テキストの色</param>
        /// <param name="oDrawElement">描画する図形</param>
        /// <param name="oDimensionLineElementLabelCond">寸法線と測定項目名メッセージの条件</param>
        public override void DrawDimensionLine(
            string sLabel,
            IResultDrawControl obj,
            E_TargetLayer eLayer,
            int iIndex,
            Color oColor,
            Color oTextColor,
            ICoordinateChange oDrawElement,
            DimensionLineElementLabelCond oDimensionLineElementLabelCond)
        {
            // Draws entry iIndex of the collation list using the stored offset as it is, and the
            // control's return value becomes SelectCheck. CardinalPoint plays no part in this
            // overload.
            this.SelectCheck =
                obj.DrawCollationFixedPosition(
                    eLayer,
                    iIndex,
                    this.LabelOffset.Point2d(),
                    sLabel,
                    oColor,
                    oTextColor,
                    CheckEnumLineWidth.PenWidthPixel(oDimensionLineElementLabelCond.CheckLineWidth.Data),
                    oDimensionLineElementLabelCond.ElementLabelStyle.TextFont);
        }
        #endregion
        #region DrawInfoCopy
        /// <summary>
        /// 描画データをコピーします.
        /// </summary>
        /// <param name="oDimensionLineDraw">描画データ</param>
        public override void DrawInfoCopy(DimensionLineDraw oDimensionLineDraw)
        {
            // This is the same same-type cast as in RecoveryDimensionLinePosition, and only the
            // label offset is copied.
            DimensionLineDrawFixedPositionCollation oClone = (DimensionLineDrawFixedPositionCollation)oDimensionLineDraw;
            this.LabelOffset.Copy(oClone.LabelOffset);
        }
        #endregion
        #region Copy
        /// <summary>
        /// オブジェクトのコピー
        /// </summary>
        /// <param name="oDimensionLineDraw">描画データ</param>
        public override void Copy(DimensionLineDraw oDimensionLineDraw)
        {
            base.Copy(oDimensionLineDraw);
            // Runs after base.Copy so that the inherited state is in place before the offset is
            // copied.
            this.DrawInfoCopy(oDimensionLineDraw);
        }
        #endregion
        #region CheckData
        /// <summary>
        /// データチェック
        /// </summary>
        public override void CheckData()
        {
            base.CheckData();
            // The offset is checked after the inherited data.
            this.LabelOffset.CheckData();
        }
        #endregion
        #endregion
    }
}
