/*
 * Combo box for picking a zoom rate from a list of doubles, which InitData stores and also passes,
 * with a checker, to the base input combo box. ZoomInValue and ZoomOutValue step to the next
 * larger or smaller rate in that list, so InitData must run before them. While InitData or
 * UpdateData reloads the base, a flag stops selection-changed notifications.
 */
using System.Collections.Generic;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.ZoomControl
{
    /// <summary>
    /// 実際のサイズ指定コンボボックスクラス ZoomValueInputComboBox
    /// メンバ Method for selecting the zoom rate.
    /// </summary>
    public class ZoomValueInputComboBox : MLangInputDoubleComboBox
    {
        /// <summary>倍率格納用配列 /// </summary>
        private List<double> mdList;
        /// <summary>コンボボックスの値が変化してもイベントは発生しない</summary>
        private bool mtStopEvent = false;
        private System.ComponentModel.IContainer components;
        /// <summary> 初期化  </summary>
        public ZoomValueInputComboBox()
        {
            InitializeComponent();
        }
        /// <summary>リストの値を更新し、表示値を表示する</summary> 
        public void UpdateData()
        {
            // Raised before the base refills and redisplays, so selection changes caused by these
            // calls are not passed on by OnSelectedIndexChanged.
            mtStopEvent = true;
            base.AddListValue();
            base.DisplayValue();
            mtStopEvent = false;
        }
        /// <summary>値の変更処理</summary>
        protected override void OnSelectedIndexChanged(System.EventArgs e)
        {
            // イベント発行がだめだったら処理をしない　
            if (mtStopEvent == false)
            {
                base.OnSelectedIndexChanged(e);
            }
        }
        #region "初期化関数"
        /// <summary>データの初期化 /// </summary>
        /// <param name="dList">　裏面格納</param>
        public void InitData(ICheckDouble checkDouble, List<double> dList)
        {
            mtStopEvent = true;
            // Same list object the base receives, so ZoomOutValue's in-place reordering affects it
            // too.
            mdList = dList;
            base.InitData(checkDouble, mdList);
            mtStopEvent = false;
        }
        #endregion
        #region "ズーム処理"
        /// <summary>ズームインの時の処理  /// </summary>
        /// <param name="dCurrentValue">現在の値</param>
        /// <returns>値</returns>
        public double ZoomInValue(double dCurrentValue)
        {
            var dZoomValue = dCurrentValue;
            foreach (var t in mdList)
            {
                double d = t;
                // First value above the current one, which is the next larger rate when the list
                // is ascending: for {0.5, 1, 2} and 1 this gives 2, and for 3 the current value is
                // returned unchanged.
                if (dCurrentValue < d)
                {
                    dZoomValue = d;
                    break;
                }
            }
            return dZoomValue;
        }
        /// <summary> ズームアウトの時の処理　
        /// <para>現在の値より低くなる値の中で最大の値をセットする              </para></summary>
        /// <param name="dCurrentValue">現在の値</param>
        public double ZoomOutValue(double dCurrentValue)
        {
            var dZoomValue = dCurrentValue;

            // Reversing an ascending list makes the first smaller value the largest one below
            // current: for {0.5, 1, 2} and 1 this gives 0.5.
            mdList.Reverse();
            foreach (var t in mdList)
            {
                double d = t;
                if (dCurrentValue > d)
                {
                    dZoomValue = d;
                    break;
                }
            }
            // Restores ascending order, which ZoomInValue's search relies on.
            mdList.Sort();
            return dZoomValue;
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
