/*
 * Dialog for the projection method and length unit of a ProjectionLengthUnitCond, with an optional
 * cylinder data import section. InitData stores a Clone and shows its two CheckType values in the
 * radio buttons, and GetData copies the stored object into the caller's instance, so InitData must
 * be called first. The cylinder section stays hidden unless InitDatatCylinder is called, and
 * ApplyData does no checking.
 */
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.LengthUnit;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ProjectionMethod;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CylinderData;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.ProjectionLengthUnit
{
    /// <summary>
    /// 投影基準条件
    /// </summary>
    public partial class FrmProjectionLengthUnitCond : FormCondSetButtonBase
    {
        /// <summary>
        /// 投影基準条件設定領域
        /// </summary>
        ProjectionLengthUnitCond moProjectionLengthUnitCond;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FrmProjectionLengthUnitCond()
        {
            InitializeComponent();
            // Hidden by default, and InitDatatCylinder is the only place in this class that shows
            // it again.
            ctlCylinderDataImportCond.Visible = false;
        }

        #region パブリック関数
        /// <summary>
        /// 条件画面表示初期化
        /// </summary>
        /// <param name="objProjectionLengthUnit"></param>
        public void InitData(ProjectionLengthUnitCond objProjectionLengthUnit)
        {
            // The radio buttons are fed from the clone, not from the argument.
            moProjectionLengthUnitCond = objProjectionLengthUnit.Clone();
            ctlProjectionMethodRadioButton.InitData(moProjectionLengthUnitCond.ProjectionMethodCond.CheckType);
            ctlLengthUnitRadioButton.InitData(moProjectionLengthUnitCond.LengthUnitCond.CheckType);
        }
        /// <summary>
        /// 条件画面表示初期化
        /// </summary>
        /// <param name="oCylinderDataImportCond"></param>
        public void InitDatatCylinder(CylinderDataImportCond oCylinderDataImportCond)
        {
            ctlCylinderDataImportCond.InitData(oCylinderDataImportCond);
            ctlCylinderDataImportCond.Visible = true;
        }
        /// <summary>
        /// 条件取得
        /// </summary>
        /// <param name="obj"></param>
        public void GetData(ProjectionLengthUnitCond obj)
        {
            // Copies the clone made in InitData, and the cylinder import condition is not part of
            // this result.
            obj.Copy(moProjectionLengthUnitCond);
        }
        #endregion
        #region プロテクテッド関数
        /// <summary>
        /// OK押下時の値反映
        /// </summary>
        protected override void ApplyData()
        {
        }

        #endregion
    }
}
