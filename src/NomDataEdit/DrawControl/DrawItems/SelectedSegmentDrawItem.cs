/*
 * Draws the selected segment of the nominal line as a thick black curve. UpdateDrawData and the
 * SelectedSegment setter both mark the item as changed, and CheckUpdates reports that flag. Draw
 * clears the flag only after it actually draws a segment.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

using Brasanor.Selrazo.Tims.Drawing;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.NominalFormData;
using Brasanor.Selrazo.Calc2d.Element;

namespace Brasanor.Selrazo.Tims.ContAna.NomDataEdit.DrawControl.DrawItems
{
    /// <summary>
    /// 選択された周期の描画
    /// </summary>
    public class SelectedSegmentDrawItem : IDrawItem
    {
        #region フィールド

        /// <summary>データに変更があるとき</summary>
        private bool mtChanged = false;

        /// <summary>選択された周期</summary>
        private int miSelectedSegment = -1;

        /// <summary>更新されたデータ</summary>
        private NominalData moData = null;

        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SelectedSegmentDrawItem()
        {
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// 選択された周期の設定
        /// </summary>
        public int SelectedSegment
        {
            get { return this.miSelectedSegment; }
            set
            {
                this.miSelectedSegment = value;
                // Setting any value, even the current one, marks a redraw as needed.
                this.mtChanged = true;
            }
        }

        #endregion

        #region 共通メソッド

        /// <summary>
        /// 描画に必要なﾃﾞｰﾀの更新を行う
        /// </summary>
        /// <param name="oNomData">公称線データ</param>
        public void UpdateDrawData(NominalData oNomData)
        {
            this.moData = oNomData;
            this.mtChanged = true;
        }

        /// <summary>
        /// 図面の更新チェック
        /// </summary>
        /// <returns>true/false</returns>
        /// <remarks>このメソッド繰り返し呼ばれ、図面の作成が必要な時にtrueを返す</remarks>
        public bool CheckUpdates()
        {
            return this.mtChanged;
        }

        /// <summary>
        /// 図面描画
        /// </summary>
        /// <param name="oContext">描画コンテキスト</param>
        public void Draw(IDrawControl oContext)
        {
            // Nothing is drawn while no data is set, while the index is -1 (its initial value), or
            // while the index is past the end. For example, with 3 segments an index of 3 draws
            // nothing, and the changed flag then stays true.
            if ((this.moData != null) && (this.miSelectedSegment >= 0) && (this.miSelectedSegment < this.moData.Segments.Count))
            {
                // The curve takes the points of PointList from the segment's StartIndex to its
                // EndIndex and draws them black, width 3, solid.
                oContext.DrawCurve(PointArray2d.FromToPoint(this.moData.PointList, this.moData.Segments[this.miSelectedSegment].StartIndex, this.moData.Segments[this.miSelectedSegment].EndIndex), 
                    Color.Black, 3, DashStyle.Solid);
                this.mtChanged = false;
            }
        }

        #endregion

    }
}
