/*
 * Abstract, serializable result for a design-value input that covers a range of points between a
 * start index and an end index. It implements IRangeIndex through MinIndex and MaxIndex, which
 * work whichever end is larger. Each end has two draw points, one from the substantial-draw
 * control and one from the line-draw control, refreshed by UpdataDrawCalcPoint. The private Draw
 * overload chooses between them by controller type. MoveBefore and MoveBack shift only the end
 * index. CalcPointCount counts the points in the range whose status is not NG_Points.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.PFEval.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.CollationDraw.LineDraw;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;
using Brasanor.Selrazo.Tims.Drawing;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;

namespace Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputFormScope
{
    /// <summary>
    /// 設計値入力（Sc,Sl）結果
    /// </summary>
	[Serializable]
    public abstract class InputFormScopeCollationResult : CalcPointInputTypeResult, IRangeIndex
	{
        #region メンバ変数宣言
        /// <summary>
        /// 描画用始点
        /// </summary>
        [NonSerialized]
        private SerializablePoint2d moDrawStartPoint = new SerializablePoint2d();

        /// <summary>
        /// 描画用ライン設計始点
        /// </summary>
        [NonSerialized]
        private SerializablePoint2d moLineDrawStartPoint = new SerializablePoint2d();

        /// <summary>
        /// 描画用終点
        /// </summary>
        [NonSerialized]
        private SerializablePoint2d moDrawEndPoint = new SerializablePoint2d();

        /// <summary>
        /// 描画用ライン設計終点
        /// </summary>
        [NonSerialized]
        private SerializablePoint2d moLineDrawEndPoint = new SerializablePoint2d();

        /// <summary>
        /// 設計値始点
        /// </summary>
        [NonSerialized]
		private CheckInt moCheckStartPointIndex = new CheckInt(0, 0, int.MaxValue, "");

        /// <summary>
        /// 設計値終点
        /// </summary>
        [NonSerialized]
		private CheckInt moCheckEndPointIndex = new CheckInt(0, 0, int.MaxValue, "");
        #endregion

        #region プロパティ
        /// <summary>
		/// 設計値始点
		/// </summary>
		[System.Xml.Serialization.XmlElement(
			ElementName = "StartPointIndex")]
        public int StartPointIndex
        {
            // Both indices are held in CheckInt values built with bounds 0 to int.MaxValue.
            get { return this.moCheckStartPointIndex.Data; }
            set { this.moCheckStartPointIndex.Data = value; }
        }

        /// <summary>
        /// 設計値終点
        /// </summary>
        [System.Xml.Serialization.XmlElement(
			ElementName = "EndPointIndex")]
        public int EndPointIndex
        {
            get { return this.moCheckEndPointIndex.Data; }
            set { this.moCheckEndPointIndex.Data = value; }
        }

        /// <summary>
        /// 描画用始点プロパティ
        /// </summary>
        [System.Xml.Serialization.XmlElement(
            ElementName = "DrawStartPoint")]
        public SerializablePoint2d DrawStartPoint
        {
            get { return this.moDrawStartPoint; }
            set { this.moDrawStartPoint = value; }
        }

        /// <summary>
        /// 描画用ライン設計始点プロパティ
        /// </summary>
        [System.Xml.Serialization.XmlElement(
            ElementName = "LineDrawStartPoint")]
        public SerializablePoint2d LineDrawStartPoint
        {
            get { return this.moLineDrawStartPoint; }
            set { this.moLineDrawStartPoint = value; }
        }

        /// <summary>
        /// 描画用終点プロパティ
        /// </summary>
        [System.Xml.Serialization.XmlElement(
            ElementName = "DrawEndPoint")]
        public SerializablePoint2d DrawEndPoint
        {
            get { return this.moDrawEndPoint; }
            set { this.moDrawEndPoint = value; }
        }

        /// <summary>
        /// 描画用ライン設計終点プロパティ
        /// </summary>
        [System.Xml.Serialization.XmlElement(
            ElementName = "LineDrawEndPoint")]
        public SerializablePoint2d LineDrawEndPoint
        {
            get { return this.moLineDrawEndPoint; }
            set { this.moLineDrawEndPoint = value; }
        }

        /// <summary>
        /// 設計値小点
        /// </summary>
        public int MinIndex
        {
            get
            {
                // Start and end may be stored in either order. For example, start 8 and end 3 give
                // MinIndex 3 and MaxIndex 8, and equal indices give the same value for both.
                return (StartPointIndex < EndPointIndex ?
                        StartPointIndex : EndPointIndex);
            }
        }
        /// <summary>
        /// 設計値大点
        /// </summary>
        public int MaxIndex
        {
            get
            {
                return (StartPointIndex > EndPointIndex ?
                        StartPointIndex : EndPointIndex);
            }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
		/// コンストラクタ
		/// </summary>
		protected InputFormScopeCollationResult()
		{
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="oFrameContAna">フレーム コンテナ分析</param>
		/// <param name="iStartPointIndex">設計値始点</param>
        /// <param name="iEndPointIndex">設計値終点</param>
        protected InputFormScopeCollationResult(FrameContAna oFrameContAna,
									int iStartPointIndex, int iEndPointIndex) : 
				base(oFrameContAna)
		{
			// The draw points are not filled here and keep their defaults until
			// UpdataDrawCalcPoint runs.
			this.StartPointIndex = iStartPointIndex;
			this.EndPointIndex = iEndPointIndex;
		}
		#endregion

        #region メソッド
        /// <summary>
        /// Field initializers do not run during binary deserialization, so the NonSerialized fields
        /// are recreated here as fresh default instances. The draw points need UpdataDrawCalcPoint
        /// again afterwards.
        /// </summary>
        [OnDeserialized]
        private void OnDeserializedRange(StreamingContext context)
        {
            this.moCheckStartPointIndex = new CheckInt(0, 0, int.MaxValue, "");
            this.moCheckEndPointIndex = new CheckInt(0, 0, int.MaxValue, "");
            this.moDrawStartPoint = new SerializablePoint2d();
            this.moLineDrawStartPoint = new SerializablePoint2d();
            this.moDrawEndPoint = new SerializablePoint2d();
            this.moLineDrawEndPoint = new SerializablePoint2d();
        }

        /// <summary>
		/// コピー
		/// </summary>
		/// <param name="obj"></param>
		public override void Copy(CalcPointInputTypeResult obj)
		{
			// The base part is copied first. The cast requires an InputFormScopeCollationResult or
			// a subclass of it.
			base.Copy(obj);
			InputFormScopeCollationResult oResult = (InputFormScopeCollationResult)obj;
			this.StartPointIndex = oResult.StartPointIndex;
			this.EndPointIndex = oResult.EndPointIndex;
            // Copy is called on this result's own point objects, so their references are kept.
            this.DrawStartPoint.Copy(oResult.DrawStartPoint);
            this.DrawEndPoint.Copy(oResult.DrawEndPoint);
            this.LineDrawStartPoint.Copy(oResult.LineDrawStartPoint);
            this.LineDrawEndPoint.Copy(oResult.LineDrawEndPoint);
        }

		/// <summary>
		/// データチェック
		/// </summary>
		public override void CheckData()
		{
			// The draw points are checked after the base data, in the same order that Copy uses.
			base.CheckData();
            this.DrawStartPoint.CheckData();
            this.DrawEndPoint.CheckData();
            this.LineDrawStartPoint.CheckData();
            this.LineDrawEndPoint.CheckData();
        }

		/// <summary>
		/// 移動　有無
		/// </summary>
		/// <returns></returns>
		public override bool IsMove
		{
			get
			{
				// Returns true, though the moves change only the end of the range.
				return true;
			}
		}

		/// <summary>
		/// 自動拡大　有無
		/// </summary>
		/// <returns></returns>
		public override bool IsAutoExpand
		{
			get
			{
				return false;
			}
		}

        /// <summary>
        /// 描画
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="eLayer"></param>
        /// <param name="oColor">描画色</param>
        public override void Draw(IResultDrawControl obj, E_TargetLayer eLayer, Color oColor)
		{
			// Both ends get the same colour but different marks, Defalut for the start and Cross
			// for the end, so the two ends can be told apart.
			Draw(obj, eLayer, oColor, oColor, E_DotType.Defalut, E_DotType.Cross);
		}

        /// <summary>
        /// 描画
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="eLayer"></param>
        /// <param name="oColorStart"></param>
        /// <param name="oColorEnd"></param>
        /// <param name="eDotTypeStart"></param>
        /// <param name="eDotTypeEnd"></param>
        private void Draw(IResultDrawControl obj, E_TargetLayer eLayer,
                                Color oColorStart, Color oColorEnd,
                                E_DotType eDotTypeStart, E_DotType eDotTypeEnd)
        {
            // ライン追加は、グラフの交差点に計測点を表示する
            if (obj is LineDrawController)
            {
                // A LineDrawController gets the line-graph points for both ends. Any other
                // controller gets the substantial-draw points.
                obj.DrawCalcPoint(eLayer, this.LineDrawStartPoint.Point2d(), eDotTypeStart, oColorStart);
                obj.DrawCalcPoint(eLayer, this.LineDrawEndPoint.Point2d(), eDotTypeEnd, oColorEnd);
            }
            else
            {
                obj.DrawCalcPoint(eLayer, this.DrawStartPoint.Point2d(), eDotTypeStart, oColorStart);
                obj.DrawCalcPoint(eLayer, this.DrawEndPoint.Point2d(), eDotTypeEnd, oColorEnd);
            }
        }

        /// <summary>
        /// 選択時描画
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="eLayer"></param>
        public override void SelectDraw(IResultDrawControl obj, E_TargetLayer eLayer)
        {
            // Selection draws both ends alike, with SelectNoneColor and SelectMark.
            Draw(obj, eLayer, SelectNoneColor, SelectNoneColor,
                            SelectMark, SelectMark);            
        }
        
        /// <summary>
        /// 作業中描画
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="eLayer"></param>
        public override void ActiveDraw(IResultDrawControl obj, E_TargetLayer eLayer)
        {
            // The start is drawn in SelectNoneColor and the end in SelectColor, which marks the
            // end that MoveBefore and MoveBack shift.
            obj.DrawCollationCalcPoint(eLayer, this.StartPointIndex, 
                                SelectMark, SelectNoneColor);
            obj.DrawCollationCalcPoint(eLayer, this.EndPointIndex,
                                SelectMark, SelectColor);
        }

		/// <summary>
		/// 計測点　追加
		/// </summary>
		/// <param name="oObj"></param>
        public override void AddCalcPointResult(CalcPointBitArrayInfo oObj)
        {
		}

		/// <summary>
		/// 除外点除去
		/// </summary>
		/// <param name="oSigmaObj"></param>
		/// <param name="oObj"></param>
		public override void RemoveUbnormalPoints(ISigmaValueCheck oSigmaObj, CalcPointBitArrayInfo oObj)
		{
		}

		/// <summary>
		/// 計測点　拡大
		/// </summary>
		/// <param name="oSigmaObj"></param>
		/// <param name="oObj"></param>
		public override void ExpandPointsRange(ISigmaValueCheck oSigmaObj, CalcPointBitArrayInfo oObj)
		{
		}

        /// <summary>
        /// 描画用 計測点更新
        /// </summary>
        public override void UpdataDrawCalcPoint()
        {
            // Refreshes both ends, using each one's own index.
            this.UpdataDrawStartPoint();
            this.UpdataDrawEndPoint();
        }

        /// <summary>
        /// 描画用 始点更新
        /// </summary>
        /// <returns></returns>
        private void UpdataDrawStartPoint()
        {
            // StartPointIndex must be valid in the DesignData of both controls.
            this.DrawStartPoint.Copy(this.ContAnaManager.FormDataManager.SubstantialDrawControl.DesignData[this.StartPointIndex]);            
            this.LineDrawStartPoint.Copy(this.ContAnaManager.FormDataManager.LineDrawControl.DesignData[this.StartPointIndex]);
        }

        /// <summary>
        /// 描画用 終点更新
        /// </summary>
        /// <returns></returns>
        private void UpdataDrawEndPoint()
        {
            // EndPointIndex must be valid in the DesignData of both controls.
            this.DrawEndPoint.Copy(this.ContAnaManager.FormDataManager.SubstantialDrawControl.DesignData[this.EndPointIndex]);
            this.LineDrawEndPoint.Copy(this.ContAnaManager.FormDataManager.LineDrawControl.DesignData[this.EndPointIndex]);
        }

        /// <summary>
        /// 計測点移動（前へ）
        /// </summary>
        /// <returns></returns>
        public override bool MoveBefore()
        {
            // Only the end moves and the start stays anchored, so successive moves widen or narrow
            // the range. Unlike the single-point result, no menu event is raised.
            int miTemp = this.EndPointIndex;
            if (this.ContAnaManager.BeforeSearchIteractionPoint(ref miTemp))
            {
                this.EndPointIndex = miTemp;
                // Only the end's draw points are refreshed, because the start is unchanged.
                this.UpdataDrawEndPoint();
                return true;
            }
            return false;
        }

        /// <summary>
        /// 計測点移動（後へ）
        /// </summary>
        /// <returns></returns>
        public override bool MoveBack()
        {
            int miTemp = this.EndPointIndex;
            // Mirrors MoveBefore, searching in the other direction.
            if (this.ContAnaManager.BackSearchIteractionPoint(ref miTemp))
            {
                this.EndPointIndex = miTemp;
                this.UpdataDrawEndPoint();
                return true;
            }
            return false;
        }

        /// <summary>
        /// 数値入力一括消去のリスト消去判定
        /// </summary>
        /// <param name="iFormNumber">データの使用品種番号</param>
        public override bool ClearListAtInputAllSelect(int iFormNumber)
        {
            // The result is cleared only when it belongs to the given form number.
            if (this.FormNumber == iFormNumber)
            {
                return true;
            }
            return false;
        }

        /// <summary>
		/// 計測点数 
		/// </summary>
        /// <returns>計測点数</returns>
        public override int CalcPointCount()
        {
            // Counts each index from MinIndex to MaxIndex inclusive whose status in the
            // substantial-draw result data is not NG_Points. For example, start 5 and end 2 with
            // index 3 marked NG_Points give 3.
            int iCount = 0;

            for (int i = MinIndex; i <= MaxIndex; i++)
            {
                if (this.ContAnaManager.FormDataManager.SubstantialDrawControl.ResultData.PointReturnDataList[i].Status() !=
                     PointReturnData.E_Status.NG_Points)
                {
                    iCount++;
                }
            }

            // An empty count is possible when every point in the range is NG_Points.
            return iCount;
        }
        #endregion
	}
}
