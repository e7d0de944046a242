/*
 * Shows the asphere coefficients of a bound condition object as a numbered list. InitData binds
 * the object, seeds the item-count box from it and fills the list. The input dialog and the
 * item-count box both redraw the list from that same object, so InitData must run before either
 * event fires.
 */
using System;
using System.Windows.Forms;

namespace Brasanor.Selrazo.Tims.ContAna.AsphereNominal
{
	/// <summary> 非球面計算上の条件コントロールクラスです </summary>
    public partial class CtlAsphereCoefficientCond : UserControl
	{
		#region フィールド

        /// <summary> 非球面計算上の条件クラス </summary>
        private AsphereCoefficientCond moAsphereCoefficientCond;

		#endregion

		#region Public メソッド

		///********************************************************************
		/// <summary>
		/// CtlAsphereCoefficientCond コンストラクタです
		/// </summary>
		/// <returns>なし</returns>
		///********************************************************************
		public CtlAsphereCoefficientCond()
		{
			InitializeComponent();
		}

        ///********************************************************************
        /// <summary>
        /// 画面の初期化を行います
        /// </summary>
        /// <param name="obj">非球面計算上の条件クラス</param>
        /// <returns>無し</returns>
        ///********************************************************************
        public void InitData( AsphereCoefficientCond obj )
        {
            // Assigned before the item-count box is set up, because any TextChanged that box
            // raises runs UpdateDataList, which reads this field.
            moAsphereCoefficientCond = obj;

            this.txtItemCount.InitData( moAsphereCoefficientCond.CheckItemCount );

            UpdateDataList();
        }

		#endregion

		#region Private メソッド

        ///********************************************************************
        /// <summary>
        /// 入力ボタンのクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns>無し</returns>
        ///********************************************************************
        private void btnInput_Click(object sender, EventArgs e)
        {
            // The dialog is disposed on leaving the block. The condition is written back only when
            // the dialog closes with OK, so Cancel leaves both the object and the list unchanged.
            using ( var oFrmAsphereCoefficientInput = new FrmAsphereCoefficientInput() )
            {
                oFrmAsphereCoefficientInput.InitData( moAsphereCoefficientCond );
                if ( oFrmAsphereCoefficientInput.ShowDialog() == DialogResult.OK )
                {
                    oFrmAsphereCoefficientInput.GetData( moAsphereCoefficientCond );
                    UpdateDataList();
                }
            }
        }

        ///********************************************************************
        /// <summary>
        /// 非球面次数のテキストボックスイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns>無し</returns>
        ///********************************************************************
        private void txtItemCount_TextChanged(object sender, EventArgs e)
        {
            // The list is rebuilt from the condition's ItemCount, not from this box's text.
            this.UpdateDataList();
        }

        ///********************************************************************
        /// <summary>
        /// データリストを更新します
        /// </summary>
        /// <returns>無し</returns>
        ///********************************************************************
        private void UpdateDataList()
        {
            // Equals ItemCount - 1, because entry 1 is always the primary coefficient and only the
            // rest come from CoefficientList. With ItemCount 4 this is 3, giving entries 1 to 4;
            // with ItemCount 1 or less the loop never runs and only the primary entry shows.
            int nAssCount = -( 1 - moAsphereCoefficientCond.ItemCount );

            // Cleared first so that repeated calls replace the entries instead of appending to
            // them.
            this.lstAsphereCoefficientList.Items.Clear();

            string strTable = "1";
            strTable += " => ";
            strTable += moAsphereCoefficientCond.PrimaryCoefficient.Coefficient;
            this.lstAsphereCoefficientList.Items.Add( strTable );

            for ( int i = 0; i < nAssCount; i ++ )
            {
                // Numbering continues after the primary entry, so CoefficientList[0] is shown as
                // 2.
                int n = 2 + i;
                strTable = n.ToString();
                strTable += " => ";
                strTable += moAsphereCoefficientCond.CoefficientList[i].Coefficient;
                this.lstAsphereCoefficientList.Items.Add( strTable );
            }
        }

		#endregion
	}
}
