/*
 * Shows and edits a PolarDevelopCond in three child controls: InitData copies its polar type,
 * draw-center-point flag and angle range into them, and changes to the checkbox or radio button go
 * through OnUpdateCondition to the base class. ChangeControlEnabled then sets whether the
 * center-point checkbox can be used, based on the frame's active process.
 */
using System;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AngleRange;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.HorizontalPolar;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.DisposeTool;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.Conditionview;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormProcess.PolarDevelop
{
    /// <summary>
    /// PolarDevelopの条件の詳細を表示するコントロール
    /// </summary>
    public partial class CtlPolarDevelopCondview : CtlConditionview
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlPolarDevelopCondview()
        {
            // Creates the child controls and wires their change events; InitData needs these
            // fields, so it must run afterwards.
            InitializeComponent();
        }

        #region メソッド

        #region バインド

        #region InitData
        /// <summary>
        /// データを初期化する
        /// </summary>
        /// <param name="obj">データ</param>
        public void InitData(PolarDevelopCond obj)
        {
            //極座標系
            this.ctlHorizontalPolarRadioButton.InitData((ICheckEnum)obj.HorizontalPolarCond.CheckPolarType);

            //描画中心点を描画するのチェックボックス
            this.chkCenterPoint.InitData(obj.CheckDrawCenterPoint);

            // 角度範囲
            this.ctlAngleRange.InitData(obj.AngleRangeCond, true);
        }
        #endregion

        #endregion

        #region OnUpdateCondition
        /// <summary>
        /// Conditionを更新する
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void OnUpdateCondition(object sender, EventArgs e)
        {
            // Both child events share this handler, which ignores sender and arguments and just
            // forwards to the base class.
            base.OnUpdateCondition();
        }
        #endregion

		#region ChangeControlEnabled
		/// <summary>
		/// Controlの使用可否を変更する
		/// </summary>
		/// <param name="oFrame">フレーム</param>
        internal override void ChangeControlEnabled(FrameContAna oFrame)
		{

			// 条件指定の作図中心点は入力済みの時は無効になる。
			if ((oFrame.ContAnaManager.ActiveProcess.CalcPointBuffer.Count < 1) 
				&& ContAnaMenuTool.IsSelectFormEnabled)
			{
				// Enabled only while the active process has no buffered calculation points and
				// form selection is enabled.
				this.chkCenterPoint.Enabled = true;
				// Returning here stops the disable below from overriding the enable.
				return;
			}

			// Reached once one or more points are buffered (Count of 1 or more) or form selection
			// is off.
			this.chkCenterPoint.Enabled = false;
		}
		#endregion

        #endregion
    }
}
