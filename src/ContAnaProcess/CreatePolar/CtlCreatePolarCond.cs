/*
 * Condition panel for polar creation that shows one filter settings control at a time. The
 * constructor maps each filter type to its control inside pnlFilterType. InitData stores the
 * condition, fills the combo and both filter controls, then runs the selection handler once. The
 * handler picks the control from the stored condition's FilterType, not from the combo, so
 * InitData must run before any selection change.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.LambdaSFilter;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreatePolar
{
    public partial class CtlCreatePolarCond : CondPanelBase
    {
        /// <summary>
        /// 外観条件
        /// </summary>
        private CreatePolarCond moCreatePolarCond;

        /// <summary>
        /// 表示リスト
        /// </summary>
        private Dictionary<CreatePolarCond.E_FilterType, Control> moFilterList = null;

        public CtlCreatePolarCond()
        {
            InitializeComponent();

            // 表示フィルタリスト
            moFilterList = new Dictionary<CreatePolarCond.E_FilterType, Control>();
            // The keys here decide which filter types can show a settings control.
            moFilterList.Add(CreatePolarCond.E_FilterType.Smoothing, ctlSmoothingPolarCond);
            moFilterList.Add(CreatePolarCond.E_FilterType.LambdaSfilter, ctlLambdaSFilterCond);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="obj"></param>
        public void InitData(CreatePolarCond obj)
        {
            // 初期化
            moCreatePolarCond = obj;

            // ウインドウに反映
            this.ctlFilterType.InitData(obj.CheckFilterType);
            this.ctlSmoothingPolarCond.InitData(obj.SmoothingPolarCond);
            this.ctlLambdaSFilterCond.InitData(obj.LambdaSFilterCond);

            // A direct call with a null sender shows the control for the loaded filter type
            // without waiting for a combo event.
            ctlFilterType_SelectedIndexChanged(null, EventArgs.Empty);
        }

        public override void ApplyData()
        {
        }

        /// <summary>
        /// フィルター種別選択イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ctlFilterType_SelectedIndexChanged( object sender, EventArgs e )
        {
            // Every child of the panel is hidden first, so the control for a previous choice never
            // stays visible.
            foreach ( Control t in pnlFilterType.Controls )
            {
                t.Visible = false;
            }

            // A filter type with no entry in the map leaves the whole panel empty.
            if ( moFilterList.ContainsKey( moCreatePolarCond.FilterType ) )
            {
                moFilterList[moCreatePolarCond.FilterType].Visible = true;
            }
        }
    }
}
