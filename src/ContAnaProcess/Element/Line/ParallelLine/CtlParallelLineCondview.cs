/*
 * Shows and edits a parallel-line condition through a calculation-type combo box and a paired X/Z
 * offset input. InitData stores the condition and binds both inputs, and it must run before
 * ChangeControlEnabled, which reads that stored condition. Every edit in either input is routed
 * through OnUpdateCondition to the base view.
 */
using System;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.Drawing;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.Conditionview;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Line.ParallelLine
{
    public partial class CtlParallelLineCondview : CtlConditionview
    {
        #region フィールド
        /// <summary>
        /// Null until InitData runs, so calling ChangeControlEnabled before it would throw.
        /// </summary>
        ParallelLineCond moParallelLineCond;
        #endregion

        #region コントロールイベント
        #region インスタンス生成
        /// <summary>
        /// インスタンス生成
        /// </summary>
        public CtlParallelLineCondview()
        {
            InitializeComponent();

        }
        #endregion

        #endregion

        #region 外部アクセス関数
        /// <summary>
        /// 画面表示の初期化を行います。
        /// </summary>
        /// <param name="obj">対応するコンディション</param>
        public void InitData(ParallelLineCond obj)
        {
            moParallelLineCond = obj;
            this.cboParallelLineType.InitData(obj.CheckParallelLineCalcType);
            this.ctlXZOffsetValue.InitData(obj.CheckXValue, obj.CheckZValue, MLangInputDouble2.E_Compare.CloseValue);
        }


        /// <summary>
        /// コールバックメソッド
        /// </summary>
        /// <param name="sender">コントロールオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void OnUpdateCondition(object sender, EventArgs e)
        {
            // The designer wires the combo's SelectedIndexChanged and both offset text events
            // here, and each is forwarded to the parameterless overload.
            OnUpdateCondition();
        }

        /// <summary>
        /// コントロールの使用可否を反映します。
        /// </summary>
        /// <param name="oFrame">変更対象のFrameContAnaオブジェクト</param>
        internal override void ChangeControlEnabled(FrameContAna oFrame)
        {
            // The type can be changed only while the active process holds no buffered calc points
            // and selection is allowed; with even one point buffered, the combo is locked.
            if (oFrame.ContAnaManager.ActiveProcess.CalcPointBuffer.Count < 1
                && ContAnaMenuTool.IsSelectFormEnabled)
            {
                this.cboParallelLineType.Enabled = true;
            }
            else
            {
                cboParallelLineType.Enabled = false;
            }

            // The X/Z offsets only apply to the Offset type, so they are hidden for every other
            // type.
            if (moParallelLineCond.ParallelLineCalcType == E_ParallelLineCalcType.Offset)
            {
                this.ctlXZOffsetValue.Visible = true;
            }
            else
            {
                this.ctlXZOffsetValue.Visible = false;
            }
        }

        #endregion

    }
}
