/*
 * Menu item for range input on a form. Execute chooses the input object by the frame's display
 * mode. In Collation mode it creates the substantial-draw or line-draw variant according to
 * CollationMode. Otherwise it records FormScope as the current input type in the system operation
 * conditions and creates InputFormScope.
 */
using System.Reflection;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.SysCond;

namespace Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputFormScope
{
	/// <summary>
	/// 軸座標（範囲）入力メニューと、動作を記録するクラスです.<br />
	/// </summary>
	public class MenuItemInputFormScope : ContAnaMenuItemBase, IMenuItemInputFrame
	{
		#region メニューアイテム処理
		/// <summary>
		/// ログ出力
		/// </summary>
		private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// 軸座標（範囲）入力メニュー
		/// </summary>
		public MenuItemInputFormScope() : base("Res_InputFormScope", "", false, "I0120801")
		{}

		/// <summary>
		/// 表示モードに関総した使用処理に仕分け
		/// </summary>
		public CalcPointInputType Execute(FrameContAna oFrameContAna)
		{
			// Every branch assigns oTempObj, so the null start value is never returned.
			CalcPointInputType oTempObj = null;
			moTimsLog.Debug("Execute");
			if(oFrameContAna.DisplayMode == E_ContAnaCoordinateMode.Collation)
			{
				if(oFrameContAna.CollationMode == E_CollationMode.SubstantialDraw)
				{
					oTempObj = new InputFormScopeSubstantialDraw(oFrameContAna);
				}
				else
				{
					oTempObj = new InputFormScopeLineDraw(oFrameContAna);
				}
			}
			else
			{
				// Only this branch updates OperationCond.InputType; the collation variants leave
				// it unchanged.
				ContAnaSystemCond.GetInstance.OperationCond.InputType = E_InputType.FormScope;
				oTempObj = new InputFormScope(oFrameContAna);
			}
			return oTempObj;
		}
		#endregion
	}
}
