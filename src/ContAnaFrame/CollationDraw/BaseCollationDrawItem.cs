/*
 * Base for items that draw a comparison result, holding the result, the manager, the display
 * condition and the interaction points. Assigning a non-null ResultData calls the subclass's
 * InitDrawData, which builds the design line, the tolerance bands, the difference lines and the
 * interaction points. IteractionDrawPoints splits the interaction points at null entries into runs
 * that can be drawn. DeleteData drops the result and the points before a redraw.
 */
using System.Collections.Generic;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.PFEval.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.Drawing;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.CollationDraw
{
    /// <summary>
    /// 照合描画データアイテムの基底クラスです。
    /// </summary>
    public abstract class BaseCollationDrawItem
    {
        #region メンバ変数
        /// <summary>照合結果データ</summary>
        private ComparisonResult moResultData = null;
        /// <summary>解析マネージャー</summary>
        private ContAnaManager moManager = null;
        /// <summary>対話点</summary>
        private PointArray2d moIteractionPoints = null;
        #endregion


        #region プロパティ
        /// <summary>
        /// 基準の座標範囲
        /// </summary>
        public abstract RectangleD DataBounds { get; }

        /// <summary>
        /// 理論値
        /// </summary>
        public abstract IRPointArray2d DesignData { get; }

        /// <summary>
        /// 上限
        /// </summary>
        public abstract IRPointArray2d MaxBand { get; }

        /// <summary>
        /// 差分
        /// </summary>
        public abstract IRPoint2d[] DiffLines();

        /// <summary>
        /// 下限
        /// </summary>
        public abstract IRPointArray2d MinBand { get; }

        /// <summary>
        /// 照合表示条件
        /// </summary>
        public CollationDisplayCond DisplayCond
        {
            get { return moCond; }
            set { moCond = value; }
        }
        /// <summary>
        /// 照合表示条件のメンバ変数
        /// </summary>
        private CollationDisplayCond moCond = new CollationDisplayCond();

        /// <summary>
        /// 照合処理結果データ
        /// </summary>
        public ComparisonResult ResultData
        {
            get { return moResultData; }
            set
            {
                moResultData = value;
                // InitDrawData runs right here, and subclasses read Manager and DisplayCond in it,
                // so set those before assigning ResultData. Assigning null keeps the old draw data
                // and does not rebuild it.
                if (moResultData != null) InitDrawData();
            }
        }

        /// <summary>
        /// 解析マネージャー
        /// </summary>
        public ContAnaManager Manager
        {
            get { return moManager; }
            set { moManager = value; }
        }
        /// <summary>
        /// 対話点
        /// </summary>
        protected PointArray2d IteractionPoints
        {
            get { return moIteractionPoints; }
            set { moIteractionPoints = value; }
        }

        /// <summary>
        /// 描画用に分割された対話点の列挙
        /// </summary>
        public IEnumerable<IRPointArray2d> IteractionDrawPoints
        {
            get
            {
                // A value of -1 means no run is open; otherwise it holds the index where the
                // current run of non-null points began.
                int iStartIndex = -1;

                // This is an iterator, so the loop runs only when enumerated. moIteractionPoints
                // must be set by then, or it fails after DeleteData.
                for (int i = 0; i < moIteractionPoints.Length(); i++)
                {
                    if (moIteractionPoints[i] == null)
                    {

                        if (iStartIndex >= 0)
                        {
                            if (iStartIndex == i - 1)
                            {
                                // A run of one point yields null instead of an array, so consumers
                                // must handle null entries.
                                yield return null;
                            }
                            else
                            {
                                // A run of two or more points yields the slice from its start to
                                // the point just before the null: for points [A, null, B, C,
                                // null], it yields null for A and then B..C.
                                yield return PointArray2d.FromToPoint(moIteractionPoints, iStartIndex, i - 1);
                            }
                            iStartIndex = -1;
                        }

                    }
                    else
                    {
                        if (iStartIndex < 0)
                        {
                            iStartIndex = i;
                            continue;
                        }
                    }
                }
                // A run that reaches the end has no null after it to close it, so it is yielded
                // here, with the same single-point rule.
                if (iStartIndex != -1)
                {
                    if (iStartIndex == moIteractionPoints.Length() - 1)
                    {
                        yield return null;
                    }
                    else
                    {
                        yield return PointArray2d.FromToPoint(moIteractionPoints, iStartIndex, moIteractionPoints.Length() - 1);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// 対話点
        /// </summary>
        public IRPoint2d IteractionPoint(int iIndex)
        {
            // Returns null for points marked invalid in InitDrawData.
            return moIteractionPoints[iIndex];
        }

        #region コンストラクタ
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        protected BaseCollationDrawItem() { }
        #endregion

        #region メソッド

        /// <summary>
        /// 描画用データを初期化します。
        /// </summary>
        public abstract void InitDrawData();

        /// <summary>
        /// パラメータの正当性チェックを行います。
        /// </summary>
        public virtual void CheckData()
        {
            // The base check covers only the display condition; subclasses add their own checks.
            DisplayCond.CheckData();
        }

        /// <summary>
        /// 再描画時にデータを削除します
        /// </summary>
        internal virtual void DeleteData()
        {
            // Writing the fields directly bypasses the ResultData setter, so no rebuild runs.
            moResultData = null;
            moIteractionPoints = null;
        }
        #endregion
    }
}
