/*
 * Tracks which point index the cursor refers to, with NoData (-1) meaning none, and raises
 * InputPointChanged whenever that index is assigned through CurrentIndex. FindByClickPoint selects
 * the nearest point inside a band around a click, MoveForward and MoveBackvard step the index
 * within limits, and Clear resets it to NoData.
 */
using System;

using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;

namespace Brasanor.Selrazo.Tims.ContAna.NomDataEdit.DrawControl
{
    /// <summary>
    /// 点入力処理を管理します。
    /// </summary>
    public class PointInputControl
    {
        /// <summary>有効なカーソルインデックスがない場合の値</summary>
        internal static int NoData = -1;

        /// <summary>資格入力方向</summary>
        public enum E_CursorDirection
        {
            /// <summary>縦方向</summary>
            Vertical,
            /// <summary>横方向</summary>
            Hosizontal,
        }

        /// <summary>カーソルの方向</summary>
        private E_CursorDirection meCursorDirection;

        /// <summary>現在参照している点のインデックス</summary>
        private int miCurrentIndex;

        /// <summary>
        /// コンストラクタ-
        /// </summary>
        public PointInputControl()
        {
            // The field is set directly, so no event is raised during construction.
            miCurrentIndex = NoData;
        }

        /// <summary>
        /// カーソルの方向を取得・設定します。
        /// </summary>
        public E_CursorDirection CursorDirection
        {
            get { return meCursorDirection; }
            set { meCursorDirection = value; }
        }

        /// <summary>
        /// カレントインデックスを取得します。
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int CurrentIndex
        {
            get
            {
                return miCurrentIndex;
            }
            private set
            {
                // The event is raised on every assignment, including one that keeps the same
                // value.
                miCurrentIndex = value;
                OnInputPointChanged();
            }
        }

        /// <summary>
        /// 参照している点の変更が変更になった場合に発生します。
        /// </summary>
        public event EventHandler InputPointChanged;

        /// <summary>
        /// 参照している点の変更が変更になった場合に発生します。
        /// </summary>
        private void OnInputPointChanged()
        {
            // Nothing happens without subscribers; handlers receive null as the event arguments.
            if (InputPointChanged != null)
            {
                InputPointChanged(this, null);
            }
        }

        /// <summary>
        /// 指定位置に最小距離で、指定幅内の座標を検索します。
        /// </summary>
        /// <param name="oPoints">座標配列</param>
        /// <param name="oClickPoint">指定位置</param>
        /// <param name="oBand">座標配列の指定幅</param>
        public void FindByClickPoint(IRPointArray2d oPoints, IRPoint2d oClickPoint, CursorInputBand oBand)
        {
            // Candidates must lie within oBand.Width in X and oBand.Height in Z; among them the
            // smallest squared distance wins, and ties keep the earlier index. A click at (0, 0)
            // with a 1 by 1 band and points (0.5, 0.5) and (0.2, 0.9) gives 0.5 and 0.85, so the
            // first is chosen.
            int iIndex = NoData;
            double dblMinimumDistance = 0;
            double dblDistance = 0;
            for (int i = 0; i < oPoints.Length(); i++)
            {
                if (
                    JudgeConstant.IsLessEqual(Math.Abs(oClickPoint.X - oPoints[i].X), oBand.Width)
                    && JudgeConstant.IsLessEqual(Math.Abs(oClickPoint.Z - oPoints[i].Z), oBand.Height))
                {
                    if (iIndex == NoData)
                    {
                        iIndex = i;
                        dblMinimumDistance = oClickPoint.DistanceSquared(oPoints[i]);
                    }
                    else
                    {
                        dblDistance = oClickPoint.DistanceSquared(oPoints[i]);
                        if (dblMinimumDistance > dblDistance)
                        {
                            iIndex = i;
                            dblMinimumDistance = dblDistance;
                        }
                    }
                }
            }

            // When no point lies in the band the current index stays as it was and no event is
            // raised.
            if(iIndex != NoData)
            {
                CurrentIndex = iIndex;
            }
        }

        /// <summary>
        /// 参照している座標を進めます。
        /// </summary>
        /// <param name="iMaxValue"></param>
        public void MoveForward(int iMaxValue)
        {
            // Nothing moves without a current point; iMaxValue is the highest index allowed,
            // inclusive.
            if (CurrentIndex != NoData)
            {
                if (CurrentIndex < iMaxValue)
                {
                    CurrentIndex++;
                }
            }
        }

        /// <summary>
        /// 参照している座標を戻します。
        /// </summary>
        public void MoveBackvard()
        {
            // Stops at 0; NoData also fails this check, so nothing moves without a current point.
            if (CurrentIndex > 0)
            {
                CurrentIndex--;
            }
        }

        /// <summary>
        /// 現在参照している座標をクリアします。
        /// </summary>
        public void Clear()
        {
            // Clearing goes through the property, so listeners are notified.
            CurrentIndex = NoData;
        }
    }
}
