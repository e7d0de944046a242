/*
 * Dialog that lets the user choose which of five collation-result columns are displayed. InitData
 * adds each column name to a check list with its current display flag, and GetData writes the
 * check marks back by position, so both methods depend on the same fixed order of nominal,
 * deviation, upper, lower, over. The dialog edits whatever object is assigned to
 * FrameCollationResult; the toolbar passes it a clone. The select-all and release-all buttons only
 * change check marks; nothing reaches the frame until GetData is called.
 */
using System;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuDisplayItem.CreateFrameCollationResult;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuDisplayItem.CreateFrameCollationResult.FrameData
{
    /// <summary>
    /// 表示項目選択のフォーム
    /// </summary>
    public partial class FrmCollationResultSelectColumns : FormCondSetButtonBase
    {
        #region プライベート変数部
        /// <summary>輪郭解析結果オブジェクト</summary>
        private FrameCollationResult moFrame;
        #endregion

        #region プロパティ部
        /// <summary>
        /// プロパティ FrameCollationResult 輪郭解析結果情報
        /// </summary>
        public FrameCollationResult FrameCollationResult
        {
            // 輪郭解析結果情報のgetter
            get
            {
                return moFrame;
            }
            // 輪郭解析結果情報のsetter
            set
            {
                // The object is stored without copying, so GetData writes straight into the
                // caller's instance.
                moFrame = value;
            }
        }
        #endregion

        #region 初期化
        /// <summary>
        /// 表示項目選択フォームのコンストラクタ
        /// </summary>
        public FrmCollationResultSelectColumns()
            : base()
        {
            InitializeComponent();

        }
        #endregion

        #region パブリックメソッド
        /// <summary>
        /// チェックリストボックスの情報を設定
        /// </summary>
        public void InitData()
        {
            // Items are appended, so the order of these five calls sets indices 0 to 4, which
            // GetData relies on. Calling InitData twice would add duplicates, and GetData would
            // still read only the first five.
            clbColumnList.Items.Add( moFrame.CondDrawCollationResult.ColumnCollationResult.NominalName
                    , moFrame.CondDrawCollationResult.ColumnCollationResult.IsNominalDisplay );
            clbColumnList.Items.Add( moFrame.CondDrawCollationResult.ColumnCollationResult.DeviationName
                    , moFrame.CondDrawCollationResult.ColumnCollationResult.IsDeviationDisplay );
            clbColumnList.Items.Add( moFrame.CondDrawCollationResult.ColumnCollationResult.UpperName
                    , moFrame.CondDrawCollationResult.ColumnCollationResult.IsUpperDisplay );
            clbColumnList.Items.Add( moFrame.CondDrawCollationResult.ColumnCollationResult.LowerName
                    , moFrame.CondDrawCollationResult.ColumnCollationResult.IsLowerDisplay );
            clbColumnList.Items.Add( moFrame.CondDrawCollationResult.ColumnCollationResult.OverName
                    , moFrame.CondDrawCollationResult.ColumnCollationResult.IsOverDisplay );
        }

        /// <summary>
        /// チェックリストボックスの情報取得
        /// </summary>
        public void GetData()
        {
            // Index 0 is the nominal column, matching the first item added in InitData; the same
            // position mapping continues through index 4 for the over column.
            moFrame.CondDrawCollationResult.ColumnCollationResult.IsNominalDisplay
                    = clbColumnList.GetItemChecked( 0 );
            moFrame.CondDrawCollationResult.ColumnCollationResult.IsDeviationDisplay
                    = clbColumnList.GetItemChecked( 1 );
            moFrame.CondDrawCollationResult.ColumnCollationResult.IsUpperDisplay
                    = clbColumnList.GetItemChecked( 2 );
            moFrame.CondDrawCollationResult.ColumnCollationResult.IsLowerDisplay
                    = clbColumnList.GetItemChecked( 3 );
            moFrame.CondDrawCollationResult.ColumnCollationResult.IsOverDisplay
                    = clbColumnList.GetItemChecked( 4 );
        }
        #endregion

        #region プライベートイベントハンドラ

        /// <summary>
        /// すべて選択を押したときの処理
        /// </summary>
        /// <param name="sender">イベントを実行した本人</param>
        /// <param name="e">イベントの情報</param>
        private void btnSelectAll_Click( object sender, EventArgs e )
        {
            /* 全選択 */
            for ( int nCount = 0; ( clbColumnList.Items.Count > nCount ); ++nCount )
            {
                // Loops over every item actually in the list, so an empty list does nothing. The
                // loop in btnReleaseAll_Click below works the same way.
                clbColumnList.SetItemChecked( nCount, true );
            }
        }

        /// <summary>
        /// すべて選択解除を押したときの処理
        /// </summary>
        /// <param name="sender">イベントを実行した本人</param>
        /// <param name="e">イベントの情報</param>
        private void btnReleaseAll_Click( object sender, EventArgs e )
        {
            /* 選択解除 */
            for ( int nCount = 0; ( clbColumnList.Items.Count > nCount ); ++nCount )
            {
                clbColumnList.SetItemChecked( nCount, false );
            }
        }
        #endregion
    }
}
