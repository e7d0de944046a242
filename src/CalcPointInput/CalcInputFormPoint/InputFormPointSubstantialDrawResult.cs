/*
 * Concrete result for a single point picked on the substantial-draw view. It extends the point
 * result with the cursor orientation that was used when the point was picked. UpdateCalcPoint
 * re-finds PointIndex from the stored Point with a band built for that orientation, then refreshes
 * the draw points. GetActivePoint pairs the index with the deviation taken from the comparison
 * results.
 */
using System;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.PFEval.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;

namespace Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputFormPoint
{
    /// <summary>
    /// 設計値入力（Cd）結果
    /// </summary>
    [Serializable]
    public class InputFormPointSubstantialDrawResult : InputFormPointCollationResult
    {
        #region メンバ変数宣言
        /// <summary>
        /// カーソル 縦横固定切り替え
        /// </summary>
        [NonSerialized]
        private readonly CheckEnum<E_CursorVerticalHorizontal> moCheckCursorVerticalHorizontal =
            new CheckEnum<E_CursorVerticalHorizontal>(E_CursorVerticalHorizontal.Horizontal);
        #endregion

        #region プロパティ
        /// <summary>
        /// カーソル 縦横固定切り替えプロパティ
        /// </summary>
		[System.Xml.Serialization.XmlElement(ElementName = "CursorVerticalHorizontal")]
        public E_CursorVerticalHorizontal CursorVerticalHorizontal
        {
            get
            {
                // The orientation defaults to Horizontal, from the field initializer, until it is
                // set.
                return this.moCheckCursorVerticalHorizontal.Data;
            }
            set
            {
                this.moCheckCursorVerticalHorizontal.Data = value;
            }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public InputFormPointSubstantialDrawResult()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="oFrameContAna">フレーム コンテナ分析</param>
        /// <param name="eCursorVerticalHorizontal">カーソル 縦横固定切り替え</param>
        /// <param name="iPointIndex">計測点インデックス</param>
        public InputFormPointSubstantialDrawResult(FrameContAna oFrameContAna, 
                            E_CursorVerticalHorizontal eCursorVerticalHorizontal, int iPointIndex) :
			    base(oFrameContAna, iPointIndex)
		{
			// Set after the base constructor has copied the point and both indices.
			this.CursorVerticalHorizontal = eCursorVerticalHorizontal;
		}
		#endregion

        #region メソッド
        /// <summary>
		/// コピー
		/// </summary>
		/// <param name="obj"></param>
		public override void Copy(CalcPointInputTypeResult obj)
		{
			base.Copy(obj);
			// The cast requires obj to be an InputFormPointSubstantialDrawResult. The base part is
			// copied first.
			InputFormPointSubstantialDrawResult oResult = (InputFormPointSubstantialDrawResult)obj;
            this.CursorVerticalHorizontal = oResult.CursorVerticalHorizontal;
		}

		/// <summary>
		/// データチェック
		/// </summary>
		public override void CheckData()
		{
			// Only the base checks run, because the orientation adds none.
			base.CheckData();
		}

		/// <summary>
		/// 計測点更新
		/// </summary>
		public override void UpdateCalcPoint()
		{
            try
            {
                ///// コンテナ分析計測値は0点=原点から非接触計測開始位置までは計測値を0として扱う。
                ///// 0点＜非接触計測開始位置＜接触計測開始位置と測定する為、振幅(Ａｄ)に0点～非接触計測開始位置までの  
                ///// 振幅(Ａｄ)データが存在しない。
                ///// コンテナ分析計測値取得時0点～非接触計測開始位置までの振幅(Ａｄ)はコンテナ分析計測値=0の
                ///// 計測点に対し、且つ直前の接触計測開始位置に最も近い振幅(Ａｄ)データから作成される。
                ///// 0点～非接触計測開始位置までの振幅(Ａｄ)データの有無によって検索結果が異なる。
                ///// (データがある⇒データに一致又は直近の振幅(Ａｄ)データ。
                /////  データがない⇒直前の接触計測開始位置に対し、且つ次のコンテナ分析計測値が０以外の計測点）

                ///// 計測点の検索条件はコンテナ分析計測値に相当する計測点。
                int iPoint = ContAnaManager.SearchDesignPoint(Point.Point2d(), BaseContAnaProcess.ErrorBandCond.CursorInputBand(CursorVerticalHorizontal));
                // Only PointIndex is replaced by the result of the new search. SearchPointIndex
                // and Point are left as they were, unlike in MoveBefore and MoveBack.
                this.PointIndex = iPoint;

                // Must follow the index assignment, because the draw points are read at
                // PointIndex.
                this.UpdataDrawCalcPoint();
            }
            catch (CheckValueException e)
            {
                // Any CheckValueException from the search, the index assignment or the draw update
                // is rethrown as TimsErrorException with code E0120801, keeping the original as
                // the inner exception.
                throw new TimsErrorException("E0120801", e);
            }
        }
		#endregion

        #region 解析値取得
        /// <summary>
		/// 解析値取得
		/// </summary>
        internal override Point2d GetActivePoint
		{
			get
			{
				Point2d sRange = new Point2d();

                PointReturnData sPointReturnData = 
                    this.ContAnaManager.FormDataManager.FormCollationInfo.ComparisonResult.PointReturnDataList[PointIndex];

                // X carries the point index as a double, not a coordinate, and Z carries that
                // point's deviation. For example, index 5 with deviation 0.3 gives (5, 0.3).
                sRange.X = (double)PointIndex;
                sRange.Z = sPointReturnData.Deviation;
				return sRange;
			}
		}
        #endregion
    }
}
