/*
 * Abstract, serializable result for a design-value input that targets one measuring point by
 * index. The constructor copies the point from the substantial-draw design data and sets both
 * PointIndex and SearchPointIndex. UpdataDrawCalcPoint then fills the two draw points, one from
 * the substantial-draw control and one from the line-draw control, both read at the same index.
 * MoveBefore and MoveBack ask ContAnaManager for a neighbouring index and, on success, refresh
 * every stored point. The private Draw overload chooses which draw point to use from the kind of
 * controller it is given.
 */
using System;
using System.Drawing;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.PFEval.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.CollationDraw.LineDraw;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;
using Brasanor.Selrazo.Tims.Drawing;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;

namespace Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputFormPoint
{
    /// <summary>
    /// 設計値入力（Pd）結果
    /// </summary>
	[Serializable]
    public abstract class InputFormPointCollationResult : CalcPointInputTypeResult
	{
        #region メンバ変数宣言
        /// <summary>
        /// 計測点
        /// </summary>
		private SerializablePoint2d moPoint = new SerializablePoint2d();

        /// <summary>
        /// 計測点インデックス
        /// </summary>
        [NonSerialized]
		private readonly CheckInt moCheckPointIndex = new CheckInt(0, 0, int.MaxValue, "");

        /// <summary>
        /// 検索計測点インデックス
        /// </summary>
        [NonSerialized]
        private readonly CheckInt moCheckSearchPointIndex = new CheckInt(0, 0, int.MaxValue, "");

        /// <summary>
        /// 描画用計測点
        /// </summary>
        [NonSerialized]
        private SerializablePoint2d moDrawPoint = new SerializablePoint2d();

        /// <summary>
        /// 描画用ライン計測点
        /// </summary>
        [NonSerialized]
        private SerializablePoint2d moLineDrawPoint = new SerializablePoint2d();
        #endregion

        #region プロパティ
        /// <summary>
        /// 描画用計測点プロパティ
        /// </summary>
        [System.Xml.Serialization.XmlElement(
            ElementName = "DrawPoint")]
        public SerializablePoint2d DrawPoint
        {
            get { return this.moDrawPoint; }
            set { this.moDrawPoint = value; }
        }

        /// <summary>
        /// 描画用ライン計測点プロパティ
        /// </summary>
        [System.Xml.Serialization.XmlElement(
            ElementName = "LineDrawPoint")]
        public SerializablePoint2d LineDrawPoint
        {
            get { return this.moLineDrawPoint; }
            set { this.moLineDrawPoint = value; }
        }

        /// <summary>
        /// 計測値プロパティ
        /// </summary>
		[System.Xml.Serialization.XmlElement(
			ElementName = "Point")]
        public SerializablePoint2d Point
        {
            get { return this.moPoint; }
            set { this.moPoint = value; }
        }

        /// <summary>
        /// 計測点インデックス
        /// </summary>
        [System.Xml.Serialization.XmlElement(
			ElementName = "PointIndex")]
        public int PointIndex
        {
            // The index is held in a CheckInt built with bounds 0 to int.MaxValue, so it is meant
            // to be non-negative. SearchPointIndex below uses the same bounds.
            get { return this.moCheckPointIndex.Data; }
            set { this.moCheckPointIndex.Data = value; }
        }

        /// <summary>
        /// 検索計測点インデックス
        /// </summary>
        [System.Xml.Serialization.XmlElement(
			ElementName = "SearchPointIndex")]
        public int SearchPointIndex
        {
            get { return this.moCheckSearchPointIndex.Data; }
            set { this.moCheckSearchPointIndex.Data = value; }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
		/// コンストラクタ
		/// </summary>
		protected InputFormPointCollationResult()
		{
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="oFrameContAna">フレーム コンテナ分析</param>
        /// <param name="iPointIndex">計測点インデックス</param>
        protected InputFormPointCollationResult(FrameContAna oFrameContAna, int iPointIndex) :
				base(oFrameContAna)
		{
            // Only Point is taken from the design data here. DrawPoint and LineDrawPoint keep
            // their defaults until UpdataDrawCalcPoint runs.
            this.Point.Copy(oFrameContAna.ContAnaManager.FormDataManager.SubstantialDrawControl.DesignData[iPointIndex]);
            this.PointIndex = iPointIndex;
            // Both indices start out equal, and MoveBefore and MoveBack keep them in step.
            this.SearchPointIndex = iPointIndex;
		}
		#endregion

        #region メソッド
        /// <summary>
		/// コピー
		/// </summary>
		/// <param name="obj"></param>
		public override void Copy(CalcPointInputTypeResult obj)
		{
			// The base part is copied first. The cast that follows requires obj to be an
			// InputFormPointCollationResult or a subclass of it, or it throws
			// InvalidCastException.
			base.Copy(obj);
			InputFormPointCollationResult oResult = (InputFormPointCollationResult)obj;
            // Copy is called on this result's own point objects, so their references are not
            // replaced by those held by oResult.
            this.DrawPoint.Copy(oResult.DrawPoint);
            this.LineDrawPoint.Copy(oResult.LineDrawPoint);            
			this.Point.Copy(oResult.Point);
            this.PointIndex = oResult.PointIndex;
            this.SearchPointIndex = oResult.SearchPointIndex;
		}

		/// <summary>
		/// データチェック
		/// </summary>
		public override void CheckData()
		{
			base.CheckData();

            // The points are checked after the base data, in the same order that Copy handles
            // them.
            DrawPoint.CheckData();
            LineDrawPoint.CheckData();
			Point.CheckData();
		}

		/// <summary>
		/// 移動　有無
		/// </summary>
		/// <returns></returns>
		public override bool IsMove
		{
			get
			{
				// Returns true, so this result supports MoveBefore and MoveBack.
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
        /// <param name="oColor"></param>
        public override void Draw(IResultDrawControl obj, E_TargetLayer eLayer, Color oColor)
		{
		}

        /// <summary>
        /// 描画
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="eLayer"></param>
        /// <param name="oColor"></param>
        /// <param name="eDotType"></param>
        private void Draw(IResultDrawControl obj, E_TargetLayer eLayer,
                            Color oColor, E_DotType eDotType)
        {
            // ライン追加は、グラフの交差点に計測点を表示する
            if (obj is LineDrawController)
            {
                // A LineDrawController gets the line-graph point. Any other controller falls
                // through to DrawPoint.
                obj.DrawCalcPoint(eLayer, this.LineDrawPoint.Point2d(), eDotType, oColor);
            }
            else
            {
                obj.DrawCalcPoint(eLayer, this.DrawPoint.Point2d(), eDotType, oColor);
            }
        }

        /// <summary>
        /// 選択時描画
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="eLayer"></param>
        public override void SelectDraw(IResultDrawControl obj, E_TargetLayer eLayer)
        {
            // Selection drawing uses SelectNoneColor with SelectMark and goes through the private
            // overload, so it picks the right draw point for the controller.
            Draw(obj, eLayer, SelectNoneColor, 
                            SelectMark);
        }
        
        /// <summary>
        /// 作業中描画
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="eLayer"></param>
        public override void ActiveDraw(IResultDrawControl obj, E_TargetLayer eLayer)
        {
            // Active drawing passes PointIndex rather than a coordinate, so the controller locates
            // the point itself. It uses SelectColor instead of the selection colour.
            obj.DrawCollationCalcPoint(eLayer, this.PointIndex, SelectMark, 
                                                                SelectColor);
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
            // Both draw points read DesignData at PointIndex, so that index must be valid in the
            // substantial-draw control and in the line-draw control.
            this.DrawPoint.Copy(this.ContAnaManager.FormDataManager.SubstantialDrawControl.DesignData[this.PointIndex]);
            this.LineDrawPoint.Copy(this.ContAnaManager.FormDataManager.LineDrawControl.DesignData[this.PointIndex]);
        }

        /// <summary>
        /// 計測点移動（前へ）
        /// </summary>
        /// <returns>移動判定</returns>
        public override bool MoveBefore()
        {
            // The search works on a copy, so PointIndex changes only when
            // BeforeSearchIteractionPoint reports success.
            int miTemp = this.PointIndex;
            if (this.ContAnaManager.BeforeSearchIteractionPoint(ref miTemp))
            {
                this.PointIndex = miTemp;
                // SearchPointIndex is moved together with PointIndex. Point and the draw points
                // are then re-read from the new index, which must be assigned first. The menu
                // state event is raised last, once everything is up to date.
                this.SearchPointIndex = miTemp;
                this.Point.Copy(this.ContAnaManager.FormDataManager.SubstantialDrawControl.DesignData[this.PointIndex]);
                this.UpdataDrawCalcPoint();
                ContAnaMenuTool.OnInputCalcPointStateEvent();    
                return true;
            }
            // When the search fails, no index or point changes and no event is raised.
            return false;
        }

        /// <summary>
        /// 計測点移動（後へ）
        /// </summary>
        /// <returns>移動判定</returns>
        public override bool MoveBack()
        {
            // Mirrors MoveBefore but searches in the other direction with
            // BackSearchIteractionPoint, and updates the same fields in the same order.
            int miTemp = this.PointIndex;
            if (this.ContAnaManager.BackSearchIteractionPoint(ref miTemp))
            {
                this.PointIndex = miTemp;
                this.SearchPointIndex = miTemp;
                this.Point.Copy(this.ContAnaManager.FormDataManager.SubstantialDrawControl.DesignData[this.PointIndex]);
                this.UpdataDrawCalcPoint();
                ContAnaMenuTool.OnInputCalcPointStateEvent();    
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
            // The result is cleared only when it belongs to the given form number. For example,
            // FormNumber 2 with iFormNumber 2 returns true, and with 3 returns false.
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
            // A single-point result, so the count is 1 regardless of status.
            return 1;
        }
        #endregion
	}
}
