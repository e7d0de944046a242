/*
 * The base for calculation-collation panels. It also holds the factory that picks which panel to
 * build. Its virtual InitData, DisplayValue and BeforeREDisplay are empty here, so a derived panel
 * does nothing for a step it doesn't override. DataControl reads a ParameterValue and first
 * decides whether an index panel is needed. It then picks the zero-fixed or the general variant
 * from the collation data type.
 */
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Common;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CalcCollation
{
    /// <summary>
    /// CtlCalcCollationBase
    /// </summary>
    public class CtlCalcCollationBase : UserControl
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region 初期化処理

        /// <summary>
        /// CtlCalcCollationBase クラスの新しいインスタンスを初期化します。
        /// </summary>
        public CtlCalcCollationBase()
        {
            // この呼び出しは Windows フォーム デザイナで必要です。
            InitializeComponent();
        }

        /// <summary>
        /// データの初期化処理
        /// </summary>
        /// <param name="oParameter">パラメータ</param>
        public virtual void InitData(ParameterValue oParameter)
        {
        }
        
        /// <summary>
        /// データの画面表示処理
        /// </summary>
        public virtual void DisplayValue()
        {
        }

        /// <summary>
        /// データの設定処理
        /// </summary>
        public virtual void BeforeREDisplay()
        {
        }

        /// <summary>
        /// UserControlを生成する
        /// </summary>
        /// <returns>箇所毎のUserControl</returns>
        public static CtlCalcCollationBase DataControl(ParameterValue oValue)
        {

            // An index panel is chosen only when both tests pass. SummarizedCollationType must be
            // GeneralTolerance, and the length type must be one of the three listed cases. For
            // example, GeneralTolerance with Angle leads to DataIndexControl. GeneralTolerance
            // with any other length type falls out of the switch and gets a non-index panel below.
            if (oValue.OutputCond.SummarizedCollationType 
                == E_CollationType.GeneralTolerance)
            {
                switch(oValue.ToleranceLengthType)
                {
                    case E_ToleranceLengthType.LengthAndRunoutCircumference :
                    case E_ToleranceLengthType.Angle :
                    case E_ToleranceLengthType.StraightnessAndParallelism :
                        return DataIndexControl(oValue);

                    default :
                        break;
                }
            }

            //固定値の場合
            if (oValue.CalcCollationCond.DataType ==
                CalcCollationCond.E_CollationDataType.Dimension0Fixed)
            {
                // Dimension0Fixed and Deviation0Fixed both map to the same zero-fixed panel class.
                return new CtlCalcCollationCond0Fixed();
            }
            else if (oValue.CalcCollationCond.DataType ==
                CalcCollationCond.E_CollationDataType.Deviation0Fixed)
            {
                return new CtlCalcCollationCond0Fixed();
            }
            else
            {//それ以外
                // Every other data type, including values not named here, gets the general panel.
                return new CtlCalcCollationCond();
            }

        }

        /// <summary>
        /// UserControlを生成する(総合公差判定用のUserControlを生成)
        /// </summary>
        /// <returns>判定箇所毎のUserControl</returns>
        private static CtlCalcCollationBase DataIndexControl(ParameterValue oValue)
        {
            //固定値の場合
            if (oValue.CalcCollationCond.DataType ==
                CalcCollationCond.E_CollationDataType.Dimension0Fixed)
            {
                // This repeats DataControl's data-type choice, but returns the index variants of
                // the panels.
                return new CtlCalcCollationCondIndex0Fixed();
            }
            else if (oValue.CalcCollationCond.DataType ==
               CalcCollationCond.E_CollationDataType.Deviation0Fixed)
            {
                return new CtlCalcCollationCondIndex0Fixed();
            }
            else
            {//それ以外
                // Any data type other than the two fixed ones gets the general index panel.
                return new CtlCalcCollationCondIndex();
            }

        }
        #endregion

        #region Windows フォーム デザイナで生成されたコード 

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer code never assigns components, so it stays null and only the base
            // dispose does work.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CtlCalcCollationBase
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.Name = "CtlCalcCollationBase";
            this.Size = new System.Drawing.Size(788, 28);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
