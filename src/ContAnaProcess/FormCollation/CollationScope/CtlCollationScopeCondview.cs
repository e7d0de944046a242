/*
 * Condition view for the collation scope: it hosts one form-data-number condition control, hands
 * it its condition object through InitData, and routes that control's selection changes to
 * OnUpdateCondition.
 */
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormCollation.CollationScope
{
	//===================================================================================
	// <summary>
	// 照合範囲設定
	// </summary>
	//===================================================================================
	public partial class CtlCollationScopeCondview : Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.Conditionview.CtlConditionview
	{
		//===================================================================================
		// 公開メソッド
        //===================================================================================
		/// <summary>
        /// 照合範囲設定を初期化
		/// </summary>
		/// <param name="obj">照合範囲設定</param>
        public void InitData(Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FormDataNumber.FormDataNumberCond obj)
        {
            // The object is passed straight through to the child control; this class keeps no
            // reference of its own.
            ctlFormDataNumber.InitData(obj);
        }
	}
}
