/*
 * Holds the result of an all-select operation as a range of form point indices, plus the start and
 * end coordinates of that range in two drawing spaces, and acts as the shared base for the
 * concrete result classes. Building it with a frame runs UpdateCalcPoint. That method scans the
 * line draw control's design data for the first and last index with a non-null IteractionPoint,
 * then calls UpdataDrawCalcPoint to copy the matching coordinates from both the substantial and
 * the line design data. Draw picks the line coordinates when the target is a LineDrawController
 * and the substantial ones otherwise, while ActiveDraw draws by index. CalcPointCount walks the
 * same index range against the substantial control's result data, so the indices must stay within
 * all three point lists.
 */
using System;
using System.Drawing;
using System.Xml;
using System.Xml.Serialization;
using Brasanor.Selrazo.Attributes;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.PFEval.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.Drawing;
using Brasanor.Selrazo.Tims.SerializationTools;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputFormAllSelect
{
    /// <summary>
    /// 全選択演算のベースとなるクラス
    /// (LINE・OPL・CONTの演算結果クラス)
    /// </summary>
    /// <created>2013.11.28</created>
    /// <updated>2014.04.19</updated>
    [Serializable]
    public abstract class InputFormAllSelectCollationResult : CalcPointInputTypeResult, IRangeIndex
    {
        /// <summary>
        /// 選択範囲の開始インデックス
        /// </summary>
        /// <created>2014,04,19</created>
        /// <updated>2014,04,19</updated>
        [NonSerialized]
        private readonly CheckInt moCheckStartPointIndex = new CheckInt(0, 0, Int32.MaxValue, CommonDefin.FORMNUMBER_RESKEY);

        /// <summary>
        /// 選択範囲の開始インデックス
        /// </summary>
        /// <created>2014,04,19</created>
        /// <updated>2014,04,19</updated>
        [XmlElement("StartPointIndex")]
        public int StartPointIndex
        {
            // The index lives in a CheckInt field and the property only reads and writes its Data,
            // so XmlSerializer stores it under StartPointIndex while the [NonSerialized] field is
            // left out of runtime serialization.
            get { return moCheckStartPointIndex.Data; }
            set { moCheckStartPointIndex.Data = value; }
        }

        /// <summary>
        /// 選択範囲の終了インデックス
        /// </summary>
        /// <created>2014,04,19</created>
        /// <updated>2014,04,19</updated>
        [NonSerialized]
        private readonly CheckInt moCheckEndPointIndex = new CheckInt(0, 0, Int32.MaxValue, CommonDefin.FORMNUMBER_RESKEY);

        /// <summary>
        /// 選択範囲の終了インデックス
        /// </summary>
        /// <created>2014,04,19</created>
        /// <updated>2014,04,19</updated>
        [XmlElement("EndPointIndex")]
        public int EndPointIndex
        {
            // Nothing here keeps EndPointIndex at or above StartPointIndex, which is why range
            // walks go through MinIndex and MaxIndex.
            get { return moCheckEndPointIndex.Data; }
            set { moCheckEndPointIndex.Data = value; }
        }

        /// <summary>
        /// 実描画座標の選択範囲の開始座標
        /// </summary>
        /// <updated>2014,04,19</updated>
        [NonSerialized]
        private SerializablePoint2d moDrawStartPoint = new SerializablePoint2d();

        /// <summary>
        /// 実描画座標の選択範囲の開始座標
        /// </summary>
        /// <updated>2014,04,19</updated>
        [XmlElement("DrawStartPoint")]
        public SerializablePoint2d DrawStartPoint
        {
            get { return moDrawStartPoint; }
            // The setter swaps in a whole new object, whereas Copy and UpdataDrawCalcPoint write
            // into the existing instance.
            set { moDrawStartPoint = value; }
        }

        /// <summary>
        /// 実描画座標の選択範囲の開始座標
        /// </summary>
        /// <updated>2014,04,19</updated>
        [NonSerialized]
        private SerializablePoint2d moLineDrawStartPoint = new SerializablePoint2d();

        /// <summary>
        /// 実描画座標の選択範囲の開始座標
        /// </summary>
        /// <updated>2014,04,19</updated>
        [XmlElement("LineDrawStartPoint")]
        public SerializablePoint2d LineDrawStartPoint
        {
            // Start of the range in the line draw control's coordinates; Draw uses this pair
            // instead of DrawStartPoint when drawing on a LineDrawController.
            get { return moLineDrawStartPoint; }
            set { moLineDrawStartPoint = value; }
        }

        /// <summary>
        /// 実描画座標の選択範囲の終了座標
        /// </summary>
        /// <updated>2014,04,19</updated>
        [NonSerialized]
        private SerializablePoint2d moDrawEndPoint = new SerializablePoint2d();

        /// <summary>
        /// 実描画座標の選択範囲の終了座標
        /// </summary>
        /// <updated>2014,04,19</updated>
        [XmlElement("DrawEndPoint")]
        public SerializablePoint2d DrawEndPoint
        {
            get { return moDrawEndPoint; }
            set { moDrawEndPoint = value; }
        }

        /// <summary>
        /// 実描画座標の選択範囲の終了座標
        /// </summary>
        /// <updated>2014,04,19</updated>
        [NonSerialized]
        private SerializablePoint2d moLineDrawEndPoint = new SerializablePoint2d();

        /// <summary>
        /// 実描画座標の選択範囲の終了座標
        /// </summary>
        /// <updated>2014,04,19</updated>
        [XmlElement("LineDrawEndPoint")]
        public SerializablePoint2d LineDrawEndPoint
        {
            get { return moLineDrawEndPoint; }
            set { moLineDrawEndPoint = value; }
        }

        /// <summary>
        /// 選択範囲の最小座標
        /// </summary>
        /// <created>2014,04,19</created>
        /// <updated>2014,04,19</updated>
        public int MinIndex
        {
            // Orders the two ends so callers can walk the range upward: for StartPointIndex 8 and
            // EndPointIndex 3 this gives 3, and MaxIndex gives 8.
            get { return Math.Min(this.StartPointIndex, this.EndPointIndex); }
        }

        /// <summary>
        /// 選択範囲の最大座標
        /// </summary>
        /// <created>2014,04,19</created>
        /// <updated>2014,04,19</updated>
        public int MaxIndex
        {
            get { return Math.Max(this.StartPointIndex, this.EndPointIndex); }
        }

        /// <summary>
        /// Caution!! this function is used in deserialize operate.
        /// コンストラクタ
        /// </summary>
        /// <created>2014,04,19</created>
        /// <updated>2014,04,19</updated>
        protected InputFormAllSelectCollationResult()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="oFrameContAna"></param>
        /// <created>2014,04,19</created>
        /// <updated>2014,04,19</updated>
        protected InputFormAllSelectCollationResult(FrameContAna oFrameContAna)
            : base(oFrameContAna)
        {
            // The scan runs only when the result is built from a frame; the parameterless
            // constructor leaves both indices at 0 and the points as fresh SerializablePoint2d
            // instances for deserialization to fill.
            this.UpdateCalcPoint();
        }

        /// <summary>
        /// クラスのコピー
        /// </summary>
        /// <updated>2014,04,19</updated>
        public override void Copy(CalcPointInputTypeResult obj)
        {
            base.Copy(obj);

            // The cast throws InvalidCastException when obj is a result of another type; the
            // points are copied into this object's existing instances rather than taking over
            // obj's references.
            InputFormAllSelectCollationResult data = (InputFormAllSelectCollationResult)obj;
            this.StartPointIndex = data.StartPointIndex;
            this.EndPointIndex = data.EndPointIndex;
            this.DrawStartPoint.Copy(data.DrawStartPoint);
            this.DrawEndPoint.Copy(data.DrawEndPoint);
            this.LineDrawStartPoint.Copy(data.LineDrawStartPoint);
            this.LineDrawEndPoint.Copy(data.LineDrawEndPoint);
        }

        /// <summary>
        /// カーソル位置移動対応の有無を設定
        /// </summary>
        /// <created>2014,04,19</created>
        /// <updated>2014,04,19</updated>
        public override bool IsMove
        {
            get
            {
                // A fixed false, so this result reports no support for moving it by cursor
                // position.
                return false;
            }
        }

        /// <summary>
        /// 規格外点削除追加の機能の対象となるかどうかを設定
        /// </summary>
        /// <created>2014,04,19</created>
        /// <updated>2014,04,19</updated>
        public override bool IsAutoExpand
        {
            get
            {
                // A fixed false, so this result is kept out of the out-of-spec point delete/add
                // feature.
                return false;
            }
        }

        /// <summary>
        /// Draw演算結果
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="eLayer"></param>
        /// <param name="oColor"></param>
        /// <created>2014,04,19</created>
        /// <updated>2014,04,19</updated>
        public override void Draw(IResultDrawControl obj, E_TargetLayer eLayer, Color oColor)
        {
            // Draws the two range ends with the form start and form end dot types in the caller's
            // color.
            this.Draw(obj, eLayer, oColor, E_DotType.FormStartSelect, E_DotType.FormEndSelect);
        }

        /// <summary>
        /// 演算結果の描画
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="eLayer"></param>
        /// <param name="oColor"></param>
        /// <param name="eDotTypeStart"></param>
        /// <param name="eDotTypeEnd"></param>
        /// <created>2014,04,19</created>
        /// <updated>2014,04,19</updated>
        private void Draw(IResultDrawControl obj, E_TargetLayer eLayer, Color oColor, E_DotType eDotTypeStart, E_DotType eDotTypeEnd)
        {
            // The type test picks the coordinate pair that matches the control's drawing space;
            // any other IResultDrawControl gets the substantial coordinates.
            if (obj is ContAnaFrame.CollationDraw.LineDraw.LineDrawController)
            {
                obj.DrawCalcPoint(eLayer, this.LineDrawStartPoint.Point2d(), eDotTypeStart, oColor);
                obj.DrawCalcPoint(eLayer, this.LineDrawEndPoint.Point2d(), eDotTypeEnd, oColor);
            }
            else
            {
                obj.DrawCalcPoint(eLayer, this.DrawStartPoint.Point2d(), eDotTypeStart, oColor);
                obj.DrawCalcPoint(eLayer, this.DrawEndPoint.Point2d(), eDotTypeEnd, oColor);
            }
        }

        /// <summary>
        /// 選択の時に演算結果を描画
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="eLayer"></param>
        /// <created>2014,04,19</created>
        /// <updated>2014,04,19</updated>
        public override void SelectDraw(IResultDrawControl obj, E_TargetLayer eLayer)
        {
            // When selected, both ends are drawn with SelectMark in SelectNoneColor, so start and
            // end look the same.
            this.Draw(obj, eLayer, this.SelectNoneColor, SelectMark, SelectMark);
        }

        /// <summary>
        /// アクティブの時に演算結果を描画
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="eLayer"></param>
        /// <created>2014,04,19</created>
        /// <updated>2014,04,19</updated>
        public override void ActiveDraw(IResultDrawControl obj, E_TargetLayer eLayer)
        {
            // Draws by index rather than by stored coordinates, with the start in SelectNoneColor
            // and the end in SelectColor so the two ends can be told apart.
            obj.DrawCollationCalcPoint(eLayer, StartPointIndex, SelectMark, SelectNoneColor);
            obj.DrawCollationCalcPoint(eLayer, EndPointIndex, SelectMark, SelectColor);
        }

        /// <summary>
        /// 演算対象点群を算出する際に
        /// 同期演算の規格外点(前回の演算結果)を削除
        /// </summary>
        /// <param name="oSigmaObj"></param>
        /// <param name="oObj"></param>
        /// <created>2014,04,19</created>
        /// <updated>2014,04,19</updated>
        public override void RemoveUbnormalPoints(ISigmaValueCheck oSigmaObj, CalcPointBitArrayInfo oObj)
        {
            // だめ
        }

        /// <summary>
        /// 演算対象点群の範囲を拡張
        /// </summary>
        /// <param name="oSigmaObj"></param>
        /// <param name="oObj"></param>
        /// <created>2014,04,19</created>
        /// <updated>2014,04,19</updated>
        public override void ExpandPointsRange(ISigmaValueCheck oSigmaObj, CalcPointBitArrayInfo oObj)
        {
            // だめ
        }

        /// <summary>
        /// frame座標の制御点を更新
        /// </summary>
        /// <created>2013,11,28</created>
        /// <updated>2014,04,19</updated>
        public sealed override void UpdateCalcPoint()
        {
            // The indices come from the line draw control's design data; if no index has a
            // non-null IteractionPoint, both loops end without assigning and the indices keep
            // their previous values.
            IRPointArray2d oLineData = ContAnaManager.FormDataManager.LineDrawControl.DesignData;
            for (int iIndex = 0; iIndex < oLineData.Length(); iIndex++)
            {
                if (ContAnaManager.FormDataManager.LineDrawControl.IteractionPoint(iIndex) != null)
                {
                    this.StartPointIndex = iIndex;
                    break;
                }
            }

            // Scans backward for the last index. For example, with ten points and IteractionPoint
            // set only at 2, 5 and 7, StartPointIndex becomes 2 and EndPointIndex becomes 7.
            for (int iIndex = oLineData.Length() - 1; iIndex >= 0; iIndex--)
            {
                if (ContAnaManager.FormDataManager.LineDrawControl.IteractionPoint(iIndex) != null)
                {
                    this.EndPointIndex = iIndex;
                    break;
                }
            }

            // Refreshes the stored coordinates after the indices change, so drawing matches the
            // new range.
            this.UpdataDrawCalcPoint();
        }

        /// <summary>
        /// 演算点を更新
        /// </summary>
        /// <created>2014,04,19</created>
        /// <updated>2014,09,22</updated>
        public override void UpdataDrawCalcPoint()
        {
            // Both design data lists are indexed with the same two indices, so each must hold at
            // least MaxIndex + 1 points or the indexer fails.
            this.DrawStartPoint.Copy( ContAnaManager.FormDataManager.SubstantialDrawControl.DesignData[this.StartPointIndex]);
            this.DrawEndPoint.Copy(ContAnaManager.FormDataManager.SubstantialDrawControl.DesignData[this.EndPointIndex]);

            this.LineDrawStartPoint.Copy(ContAnaManager.FormDataManager.LineDrawControl.DesignData[this.StartPointIndex]);
            this.LineDrawEndPoint.Copy(ContAnaManager.FormDataManager.LineDrawControl.DesignData[this.EndPointIndex]);
        }

        /// <summary>
        /// 演算結果反映
        /// </summary>
        /// <param name="oObj"></param>
        /// <created>2014,04,19</created>
        /// <updated>2014,04,19</updated>
        public override void AddCalcPointResult(CalcPointBitArrayInfo oObj)
        {
            // だめ
        }

        /// <summary>
        /// フォームデータを変更した場合Listをクリアする
        /// </summary>
        /// <param name="iFormNumber"></param>
        /// <returns></returns>
        /// <created>2014,08,07</created>
        /// <updated>2014,08,07</updated>
        public override bool ClearListAtInputAllSelect(int iFormNumber)
        {
            // Reports true only for the form this result was made on, telling the caller that the
            // list should be cleared once that form's data changes.
            if (this.FormNumber == iFormNumber)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 有効な演算結果の個数を取得する
        /// </summary>
        /// <returns>有効な演算結果の個数</returns>
        /// <created>2014,09,22</created>
        /// <updated>2014,09,22</updated>
        public override int CalcPointCount()
        {
            // Counts entries in the inclusive range MinIndex..MaxIndex whose status is not ERROR.
            // For StartPointIndex 7 and EndPointIndex 3 it checks indices 3 to 7, and with ERROR
            // at 4 and 6 it returns 3.
            int cnt = 0;
            for (int i = this.MinIndex; i <= this.MaxIndex; i++)
            {
                if (ContAnaManager.FormDataManager.SubstantialDrawControl.ResultData.PointReturnDataList[i].Status() !=
                    Brasanor.Selrazo.Calc2d.PFEval.Element.PointReturnData.E_Status.ERROR)
                {
                    cnt++;
                }
            }

            return cnt;
        }
    }
}
