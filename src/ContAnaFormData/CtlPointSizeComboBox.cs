/*
 * Hosts one drop-down-only numeric combo box and fills it with a fixed range of point sizes.
 * InitData builds the value list for the chosen range, then passes it with the input-check data to
 * the inner combo box.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.ContAna.DrawItem;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFormData
{
    //2014.11.21 add start
    #region PointSizeの表示に関する定義
    /// <summary>
    /// PointSizeの表示に関する定義
    /// </summary>
    internal partial class CtlPointSizeComboBox : UserControl
    {
        /// <summary>
        /// Built by SetPointSizeList and passed to cboPointSize.InitData; the same list object is
        /// reused on every InitData call.
        /// </summary>
        private List<double> dList = new List<double>();

        public CtlPointSizeComboBox()
        {
            InitializeComponent();
        }

        #region Methods
        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="oData">コンボボックスに表示する値を入力値チェック用データ</param>
        /// <param name="ePointSize">コンボボックスに表示するPointSizeの種類</param>
        internal void InitData(ICheckDouble oData, E_PointSize ePointSize)
        {
            // Must run before cboPointSize.InitData so the combo box receives the finished list
            // for this range.
            SetPointSizeList(ePointSize);
            cboPointSize.InitData(oData, dList);
        }

        /// <summary>
        /// PointSizeリストの作成
        /// </summary>
        private void SetPointSizeList(E_PointSize ePointSize)
        {
            // Clearing first makes a repeated InitData replace the values: OneToTen then
            // FiveToFifteen yields 11 entries, not 21.
            dList.Clear();

            switch (ePointSize)
            {
                case E_PointSize.OneToTen:
                    dList.Add(1);
                    dList.Add(2);
                    dList.Add(3);
                    dList.Add(4);
                    dList.Add(5);
                    dList.Add(6);
                    dList.Add(7);
                    dList.Add(8);
                    dList.Add(9);
                    dList.Add(10);
                    break;

                case E_PointSize.FiveToFifteen:
                    dList.Add(5);
                    dList.Add(6);
                    dList.Add(7);
                    dList.Add(8);
                    dList.Add(9);
                    dList.Add(10);
                    dList.Add(11);
                    dList.Add(12);
                    dList.Add(13);
                    dList.Add(14);
                    dList.Add(15);
                    break;

                default:
                    // Any other enum value throws here, after the clear, so dList stays empty and
                    // the combo box is not initialised.
                    throw new ArgumentException("Unknown E_PointSize");
            }
        }
        #endregion
    }
    #endregion
    //2014.11.21 add end

}
