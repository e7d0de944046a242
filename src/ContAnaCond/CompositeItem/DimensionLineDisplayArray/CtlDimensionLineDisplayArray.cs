/*
 * Rebuilds a scrollable list of dimension-line rows under the fixed column header, one
 * CtlDimensionLineDisplay per dictionary entry that has a DimensionLineCond. The two InitData
 * overloads do the same work, one for parameter values and one for collation values.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.DimensionLineDisplay;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.ParameterCollation;


namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DimensionLineDisplayArray
{
	/// <summary>
	/// 寸法線表示コンポーネントクラス
	/// </summary>
	public partial class CtlDimensionLineDisplayArray : CondPanelBase
	{
		/// <summary>
		/// コンストラクタです。
		/// </summary>
		public CtlDimensionLineDisplayArray()
		{
			InitializeComponent();
		}

		/// <summary>
		/// 特性条件の表示
		/// </summary>
		/// <param name="oParameterList">特性条件パラメータリスト</param>
		public void InitData(Dictionary<E_ParameterType, ParameterValue> oParameterList)
		{
			// The control stays hidden while its rows are rebuilt and is shown again at the end.
			// Rows from any earlier call are cleared first, so calling InitData again replaces the
			// list instead of adding to it.
			this.Visible = false;
			this.pnlDimensionLineCondArray.Controls.Clear();
			int height = 0;

			CtlDimensionLineDisplay dimension = null;

			foreach (KeyValuePair<E_ParameterType, ParameterValue> keyValue in oParameterList)
			{
				// An entry without a dimension-line condition gets no row and takes no space. An
				// empty dictionary, or one with no such entries, leaves the panel empty.
				if(keyValue.Value.DimensionLineCond != null)
				{
					dimension = new CtlDimensionLineDisplay();
					// Rows are stacked in the order the dictionary is enumerated. With rows of
					// height h, they sit at Top 0, h, 2h. The panel's AutoScroll reaches any rows
					// below its visible height.
					dimension.Top = height;
					height += dimension.Height;
					dimension.InitData(keyValue.Value);
					pnlDimensionLineCondArray.Controls.Add(dimension);
				}
			}

			this.Visible = true;
		}


		/// <summary>
		/// 特性条件照合の表示
		/// </summary>
		/// <param name="oParameterList">特性条件照合リスト</param>
		public void InitData(Dictionary<E_ParameterCollationType, ParameterCollationValue> oParameterList)
		{
			this.Visible = false;
			this.pnlDimensionLineCondArray.Controls.Clear();
			int height = 0;

			CtlDimensionLineDisplay dimension = null;

			foreach (KeyValuePair<E_ParameterCollationType, ParameterCollationValue> keyValue in oParameterList)
			{
				// This uses the same filtering and stacking as the parameter overload.
				if(keyValue.Value.DimensionLineCond != null)
				{
					dimension = new CtlDimensionLineDisplay();
					dimension.Top = height;
					height += dimension.Height;
					dimension.InitData(keyValue.Value);
					pnlDimensionLineCondArray.Controls.Add(dimension);
				}
			}

			this.Visible = true;
		}

	}
}
