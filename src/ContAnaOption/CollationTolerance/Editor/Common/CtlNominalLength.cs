/*
 * Edits one cell of a nominal-length table. The cell shows its index, the previous item's nominal
 * length and the current item's value, which is a text box when editable or a label when
 * read-only. It registers on the previous item's NominalLengthChenge so that an edit in the
 * neighbouring cell redraws this one. Its own text edits raise the same event on its own item.
 * CheckData turns the cell pink when JudgeConstant.IsGreaterEqual holds for the previous length
 * against this cell's upper bound.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Data;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Editor.Common
{
	public partial class CtlNominalLength : UserControl
	{
		#region 定義

		#region メンバ変数

		int miIndex;
		Tolerance moItem;
		Tolerance moPrevItem;

		bool mbFirst;
		bool mbLast;
        bool mbReadOnly;

		#endregion

		#region プロパティ

        internal bool ReadOnly
        {
            get { return mbReadOnly; }
        }

		#endregion

		#endregion

		#region コンストラクタ

		public CtlNominalLength()
		{
			InitializeComponent();
		}

		#endregion

		#region イベント

		#endregion

		#region メソッド

		internal void InitData(int iIndex, Tolerance oItem, Tolerance oPrevItem, bool bReadOnly)
		{
			tableLayoutPanel.SuspendLayout();

			miIndex = iIndex;
			moItem = oItem;
			moPrevItem = oPrevItem;

			this.mbReadOnly = bReadOnly;

			lblGt.Visible = true;	// true : 表示

            VisibleLe(true);
			InitData();
			if(moPrevItem != null)
			{
				// Removing the handler before adding it leaves this control with one subscription,
				// even when InitData is called again with the same previous item.
				moPrevItem.NominalLengthChenge -= new Tolerance.ToleranceDataChengeDelegate(ChengeData);
				moPrevItem.NominalLengthChenge += new Tolerance.ToleranceDataChengeDelegate(ChengeData);
			}
			tableLayoutPanel.ResumeLayout();
		}

        /// <summary>
        /// In read-only mode the label stands in for the text box, so bVisible applies to whichever
        /// of the two is active.
        /// </summary>
        private void VisibleLe(bool bVisible)
        {
            if (ReadOnly)
            {
                txtLe.Visible = false;
                lblLe.Visible = bVisible;
            }
            else
            {
                txtLe.Visible = bVisible;
                lblLe.Visible = false;
            }
        }

		private void InitData()
		{
			lblColumnIndex.Text = miIndex.ToString();

			if (moPrevItem != null)
			{
				lblGt.Text = moPrevItem.DisplayWordNominalLength;
			}

			// Read-only cells show the display text, while editable cells load the numeric value
			// into the input.
			if (ReadOnly)
				lblLe.Text = moItem.DisplayWordNominalLength;
			else
				txtLe.InitData(moItem.CheckDoubleNominalLength);

			CheckData();
		}

		internal void FirstColumn(bool flag)
		{
			mbFirst = flag;

			lblGt.Visible = true;	// true : 表示

			// 一番上の列なら
			if (mbFirst)
				lblGt.Visible = false;	// false : 非表示
		}

		/// <summary>
		/// The last row hides its upper-bound field and re-checks the cell, because CheckData then
		/// uses a fixed bound.
		/// </summary>
		internal void LastColumn(bool flag)
		{
			mbLast = flag;

            VisibleLe(true);

			// 一番下の列なら
			if (mbLast)
                VisibleLe(false);

			CheckData();
		}

		private void ChengeData()
		{
			InitData();
		}

		private void txtLe_TextChanged(object sender, EventArgs e)
		{
			CheckData();

			// Raising the item's own event makes every control that took this item as its previous
			// item re-read its display.
			if (moItem.NominalLengthChenge != null) moItem.NominalLengthChenge();
		}

		private void CheckData()
		{
			// The colour is reset first so that a value that has become valid clears the pink. A
			// cell with no previous item returns with the default colour.
			this.BackColor = Color.FromKnownColor(KnownColor.Control);	// 呼出し側でColorPaletteは格納されていないので、DEFAULTを使用する変わりに使用
			if (moPrevItem == null) return;
			double dLeValue = moItem.NominalLength;
			// The last row's Le field is hidden, so the comparison uses the fixed value 100000000
			// in place of the item's length.
			if(mbLast)dLeValue = 100000000;
			if (JudgeConstant.IsGreaterEqual(moPrevItem.NominalLength, (dLeValue)))
				this.BackColor = Color.Pink;
		}

		#endregion
	}
}
