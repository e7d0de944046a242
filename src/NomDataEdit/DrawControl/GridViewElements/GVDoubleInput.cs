/*
 * Shows a floating-point value from a DataGridView cell as right-aligned text in its display unit,
 * and acts as the grid's editing control by editing that value only through a calculator dialog.
 * InitData stores the value object and picks a unit converter from its value type, and
 * DisplayValue then formats the text. Entering or clicking the control opens the calculator, which
 * is set up from the CalculatorCond property. An accepted result is converted back through the
 * unit converter, written into the value object and redisplayed, and the grid's current cell is
 * marked dirty so the grid picks up the change.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.Calculator;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
namespace Brasanor.Selrazo.Tims.ContAna.NomDataEdit.DrawControl.GridViewElements
{
    /// <summary>
    /// Derives from a label, so there is no typing here; every change goes through the calculator
    /// dialog, and every key is left to the grid.
    /// </summary>
    public class GVDoubleInput : MLangNormalLabel, IDataGridViewEditingControl
    {
        protected DataGridView Dgv
        {
            get
            {
                return moDgv;
            }
        }

       public GVDoubleInput()
        {
            InitializeComponent();
        }

       protected Brasanor.Selrazo.Tims.SysCond.CheckValue.ICheckDouble CheckDouble
       {
           get
           {
               return moCheckDouble;
           }
       }

       protected Brasanor.Selrazo.Tims.SysCond.UnitChange.IUnitChange UnitChange
       {
           get
           {
               return moUnitChange;
           }
       }


       protected override void Dispose(bool disposing)
       {
           if (disposing && (components != null))
           {
               components.Dispose();
           }
           base.Dispose(disposing);
       }

#region 公開プロパティ

       [Category("MultiLanguage"), Description("起動する計算機タイトルのリソースキーを指定します")]
       public string CalculatorResKey
       {
           get
           {
               return msCalculatorResKey;
           }
           set
           {
               msCalculatorResKey = value;
           }
       }


       [Category("TimsProperty"), Description("起動する計算機タイトル文字列を指定します。リソースキーでは表現できない場合に使用してください。")]
       public string CalculatorString
       {
           get
           {
               return msCalculatorString;
           }
           set
           {
               msCalculatorString = value;
           }
       }

#endregion

#region 公開メソッド

        /// <summary>
        /// Must run before the control is entered, clicked or displayed, because the other methods
        /// dereference the value object and converter set here.
        /// </summary>
        public void InitData( ICheckDouble checkDouble)
        {
            moCheckDouble = checkDouble;
            // The converter is chosen from the value's type, so the unit string, digit handling
            // and conversions all follow that type.
            moUnitChange = UnitManager.UnitChange(moCheckDouble.ValueType);
            DisplayValue();
        }

        /// <summary>
        /// Opening the calculator on entry means the dialog appears as soon as the control gets
        /// focus, with no click needed.
        /// </summary>
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            DisplayCalcurator();
        }

        public void DisplayValue()
        {
            // The stored digit count goes through the converter, and the result is the same count
            // used to round values for the calculator.
            int calcDigit = moUnitChange.CalcDigit(moCheckDouble.Digit);
            // The text is the converted value followed by the unit string, and this text is what
            // the grid reads back as the formatted value.
            this.Text = moUnitChange.ToSystemString(moCheckDouble.Data, calcDigit) + moUnitChange.UnitString;
        }

        /// <summary>
        /// Builds a new condition object on every read, so each calculator opening uses the current
        /// value, limits and title properties.
        /// </summary>
        protected CalculatorCond CalculatorCond
        {
            get
            {
                CalculatorCond cond = new CalculatorCond( );
                
                int roundDigit = moUnitChange.CalcDigit(moCheckDouble.Digit);
                // Title precedence: a non-empty CalculatorString wins, then the resource string
                // for a non-empty CalculatorResKey, and otherwise the title is empty.
                if (string.IsNullOrEmpty(CalculatorString))
                {
                    if (string.IsNullOrEmpty(CalculatorResKey))
                    {
                        cond.Title = "";
                    }
                    else
                    {
                         cond.Title = ResManager.GetString(CalculatorResKey);
                    }
                }
                else
                {
                    cond.Title = CalculatorString;
                }
                cond.Unit = moUnitChange.UnitString;
                // Limits and the starting value go through ToSystem with the same digit count as
                // the display, so the calculator's range and start value are in the same unit and
                // precision as the shown text.
                cond.MaxValue = moUnitChange.ToSystem(moCheckDouble.Max, roundDigit);
                cond.MinValue = moUnitChange.ToSystem(moCheckDouble.Min, roundDigit);
                cond.Digit = roundDigit;
                cond.Value = moUnitChange.ToSystem(moCheckDouble.Data, roundDigit);
                cond.IsDms = moUnitChange.IsDms;
                return cond;
            }
        }

        /// <summary>
        /// Virtual so a derived control can change how the value is edited; both OnEnter and
        /// OnMouseClick call it.
        /// </summary>
        protected virtual void DisplayCalcurator()
        {
            int roundDigit = moUnitChange.CalcDigit(moCheckDouble.Digit);

            // Only an OK result changes the data; any other result leaves the value object as it
            // was.
            DialogResult eDlg = FormCalculator.ShowCaluculator(CalculatorCond);
            if (eDlg == DialogResult.OK)
            {
                double dValue = FormCalculator.Value;
                // FromSystem reverses the ToSystem conversion that fed the calculator, using the
                // same digit count, before the number is stored.
                dValue = moUnitChange.FromSystem(dValue, roundDigit);
                moCheckDouble.Data = dValue;
            }
            // Runs on cancel too, so the text is refreshed and the cell is flagged dirty even when
            // nothing changed; moDgv must already have been set by the grid through
            // EditingControlDataGridView.
            DisplayValue();
            moDgv.NotifyCurrentCellDirty(true);
        }

        /// <summary>
        /// base.OnMouseClick is not called, so MouseClick handlers on this control are not raised;
        /// a click only opens the calculator.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            DisplayCalcurator();
        }
#endregion

#region IDataGridViewEditingControl}

        //セルの書式設定の適用
        //　引数:スタイル
        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
           

            this.Font = dataGridViewCellStyle.Font;
            // Only the font comes from the cell style; the height goes back to the 20-pixel
            // minimum set in InitializeComponent, so the label stays one row high whatever the
            // font.
            this.Height = this.MinimumSize.Height;
        }

        //編集を行うコントロールのDataGridView
        //　戻り値:編集を行うコントロールのDataGridView
        //　引数  :編集を行うコントロールのDataGridView
        public DataGridView EditingControlDataGridView
        {
            get { return moDgv; }
            set { moDgv = value; }

        }

        //編集を行うコントロールの値
        //　戻り値:編集を行うコントロールの値
        //　引数  :編集を行うコントロールの値
        public object EditingControlFormattedValue
        {
            // The grid receives the display string with its unit, not the number; assigned values
            // are ignored.
            get { return this.Text; }
            set { }
        }

        //編集を行うコントロールが編集するDataGridViewCellのRowIndex
        //　戻り値:DataGridViewCellのRowIndex
        //　引数  :編集を行うコントロールが編集するDataGridViewCellのRowIndex
        public int EditingControlRowIndex
        {
            get { return miRow; }
            set { miRow = value; }
        }

        //編集を行うコントロールの値が変更されたかどうかを取得または設定する
        //　戻り値:編集を行うコントロールの値が変更されたかどうかのbool値
        //　引数  :編集を行うコントロールの値が変更されたかどうかを、指定するbool値
        public bool EditingControlValueChanged
        {
            get { return mtValueChanged; }
            set { mtValueChanged = value; }
        } 

        //指定した値がDataGridView編集コントロールで使用される入力キーかどうかをテス
        //トするために呼び出す 
        //　戻り値:入力キーならtrue、それ以外ならfalse
        //　引数  :KeyData値に関連付けられているキーを表すKeys値、
        //　　　　 入力キーが必要な場合はtrue、必要でない場合はfalse
        public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            // Returning false for every key leaves arrows, Tab and Enter to the grid, which suits
            // a control with no text entry.
            return false;
        }

        //　編集を行うコントロールの位置をセルの値が変更されるたびに調整する必要があ
        //るかどうか（大きさの変更を検出する場合はfalse）
        //　戻り値:変更しないとき false
        public bool RepositionEditingControlOnValueChange
        {
            get { return false; }
        }

 

        //　編集コントロールに表示されるカーソルを取得する
        //　戻り値:編集用コントロールの上でマウス ポインタが現在置かれているセル部分
        //          に対応する場合、編集パネルがアクティブな場合は編集コントロールで、ま
        //          たは既定のものに対応するCursor。
        public Cursor EditingPanelCursor
        {
            get { return base.Cursor; }
        }

        //　編集コントロールの書式設定された値を返す（DataGridViewのGetValue()メソッ
        //ドから返された値）
        //　戻り値:セルの書式設定された値（Object型）
        //　<引数> DataGridViewDataErrorContexts列挙値のビット方式組み合わせで表され
        //　　　　 る、データが要求される状況を記述したDataGridViewDataErrorContexts
        //　　　　 列挙値。
        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return EditingControlFormattedValue;
        }

        //編集を行うコントロールを初期化する処理  
        //　<引数>編集中の値がコントロール内で完全に選択されるかどうかを制御する場合
        //　        はtrue、それ以外の場合はfalse
        public void PrepareEditingControlForEdit(bool selectAll)
        {
        }
#endregion

        #region プライベートメンバ変数
        private int miRow;
        private DataGridView moDgv;
        private bool mtValueChanged;
        private string msCalculatorResKey;
        private string msCalculatorString;

        /// <summary>
        /// Set by InitData; the calculator result is written straight into this object, so the new
        /// number reaches whoever holds the same reference, not only the grid's text.
        /// </summary>
        private Brasanor.Selrazo.Tims.SysCond.CheckValue.ICheckDouble moCheckDouble;
        /// <summary>
        /// Chosen in InitData by UnitManager from the value's type.
        /// </summary>
        private Brasanor.Selrazo.Tims.SysCond.UnitChange.IUnitChange moUnitChange;
        #endregion
        private System.ComponentModel.IContainer components;

        #region コンポーネント デザイナで生成されたコード

        ///<summary>
        ///デザイナ サポートに必要なメソッドです。このメソッドの内容を
        ///コード エディタで変更しないでください。
        ///</summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // GVDoubleInput
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MinimumSize = new System.Drawing.Size(0, 20);
            this.Size = new System.Drawing.Size(98, 20);
            this.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ResumeLayout(false);

        }
        #endregion
    }


}
