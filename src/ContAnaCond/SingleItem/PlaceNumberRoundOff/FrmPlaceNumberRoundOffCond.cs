/*
 * Edits a PlaceNumberRoundOffCond through six labelled enum combos: X, Z, dimension, deviation,
 * operation and angle. InitData binds the combos to a clone rather than to the caller's object.
 * GetData copies that clone into whichever object the caller passes, so the result is written back
 * only on request.
 */
using System.Windows.Forms;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.PlaceNumberRoundOff
{
    /// <summary>
    /// 設計値四捨五入条件フォーム
    /// </summary>
    public partial class FrmPlaceNumberRoundOffCond : Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm.FormCondSetButtonBase
    {
        /// <summary>
        /// 設計値四捨五入条件
        /// </summary>
        private PlaceNumberRoundOffCond moPlaceNumberRoundOffCond;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FrmPlaceNumberRoundOffCond()
        {
            InitializeComponent();

            // ヘルプボタンを表示しない
            this.HelpButtonVisible = false;
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="obj">設計値四捨五入条件</param>
        public void InitData( PlaceNumberRoundOffCond obj )
        {
            // A null obj throws here. Every combo below is bound to the clone.
            moPlaceNumberRoundOffCond = obj.Clone();

            ctlValueX.InitData( moPlaceNumberRoundOffCond.CheckValueX );
            ctlValueZ.InitData( moPlaceNumberRoundOffCond.CheckValueZ );
            ctlValueDimension.InitData( moPlaceNumberRoundOffCond.CheckValueDimension );
            ctlValueDeviation.InitData( moPlaceNumberRoundOffCond.CheckValueDeviation );
            ctlValueOperation.InitData( moPlaceNumberRoundOffCond.CheckValueOperation );
            ctlValueAngle.InitData( moPlaceNumberRoundOffCond.CheckValueAngle );
        }

        /// <summary>
        /// 設計値四捨五入条件を取得する
        /// </summary>
        /// <param name="obj">設計値四捨五入条件</param>
        public void GetData( PlaceNumberRoundOffCond obj )
        {
            // Call this only after InitData. Before that the field is null.
            obj.Copy( moPlaceNumberRoundOffCond );
        }

        #region コントロール初期化処理（FormCondSetButtonBase継承）

        /// <summary>
        /// 設計値四捨五入条件クラスの値を適用する
        /// </summary>
        protected override void ApplyData()
        {
        }

        #endregion
    }
}
