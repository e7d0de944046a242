/*
 * Import data shown as a child under a DualParentFormData. It shares the child contract of
 * MeasureDataContAnaChild and implements IChildFormData. Protection, comments and detail listing
 * are all taken from the first parent in ParentDataList, so those members expect at least one
 * parent to be present. Saving, replacing, protecting, comment editing and deleting are disabled,
 * and FormDataWriter returns null. Replace and read requests are handed to DsdContReader. When
 * older documents are loaded, UpdateFormDataContAna sets the AF gain and mode to fixed values.
 */
using System;
using System.Collections.Generic;
using C1.Win.C1Command;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.CrdData;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Document.File;
using Brasanor.Selrazo.Tims.Document.File.DsdData;
using Brasanor.Selrazo.Tims.Document.File.FormDataWriter;
using Brasanor.Selrazo.Tims.Document.File.Zip;
using Brasanor.Selrazo.Tims.SysCond.FileVersion;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ImportFormData
{
    /// <summary>
    /// インポートコンポーネントデータフォーム子供用
    /// </summary>
    [Serializable]
    public class ImportDataChild : AbstractImportData, IChildFormData
    {
        /// <summary>
        /// Runs after the base constructor, so this true overrides the false set there and enables
        /// the stylus-parameter button while the parent is unprotected.
        /// </summary>
        public ImportDataChild()
        {
            IsChangeStylusParameter = true;
        }

        #region プロパティ

        /// <summary>
        /// データ置換ボタンの有効無効フラグ
        /// </summary>
        public override bool IsEnabledReplaceDataFile
        {
            // This getter and the two override getters after it return fixed false values, so a
            // child cannot be replaced, saved or protected on its own.
            get
            {
                return false;
            }
        }

        /// <summary>
        /// データ保存ボタンの有効無効フラグ
        /// </summary>
        public override bool IsEnabledSave
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 保護ボタンの有効無効フラグ
        /// </summary>
        public override bool IsEnabledProtect
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// オートコーディネイト動作の設定変更ボタンの有効無効フラグ
        /// </summary>
        public override bool IsEnabledChangeAutoCoordSys
        {
            get
            {
                // Reads the first parent directly, so a child with no parent would throw here
                // instead of returning a flag.
                if ( ParentDataList[0].IsProtect == true )
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// スタイラスパラメータ設定ボタンの有効無効フラグ
        /// </summary>
        public override bool IsEnabledChangeStylusParameter
        {
            get
            {
                if ( ParentDataList[0].IsProtect == true )
                {
                    return false;
                }

                // When the parent is unprotected, the result follows IsChangeStylusParameter,
                // which the constructor sets to true.
                return IsChangeStylusParameter;
            }
        }

        /// <summary>
        /// コメントエディットの有効無効フラグ
        /// </summary>
        public override bool IsEnabledCommentEdit
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 削除ボタンの有効無効フラグ
        /// </summary>
        public override bool IsEnabledDelete
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// ファイルに保存する為に必要なライター
        /// </summary>
        /// <returns></returns>
        public override List<IFormDataWriter> FormDataWriter()
        {
            // A null writer list is returned here, so the child provides no writers of its own.
            return null;
        }

        /// <summary>
        /// このデータのデータ種別を返す
        /// </summary>
        public override E_DataSubType DataSubType
        {
            get
            {
                // This is the same sub-type that MeasureDataContAnaChild reports.
                return E_DataSubType.MeasAfterChild;
            }
        }

        /// <summary>
        /// データプール表示対象かどうか
        /// </summary>
        public override bool DataPoolChildSelect
        {
            get
            {
                // Always true, so this child can be chosen from the data pool.
                return true;
            }
        }

        /// <summary>
        /// 保護フラグ
        /// </summary>
        public override bool IsProtect
        {
            // Protection is derived from the first parent on every read, so there is no stored
            // value to drift out of sync.
            get
            {
                //親が保護されていればこのデータも保護されているとみなす
                return ParentDataList[0].IsProtect;
            }
            // Assignments are ignored, and setting IsProtect on the child has no effect.
            set
            {
            }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 自クラスの消去が有効であればtrueを返す
        /// </summary>		
        public bool IsClearChild()
        {
            // Exposes the protected IsClear result through the IChildFormData interface.
            return IsClear();
        }

        /// <summary>
        /// ファイルを置換する時A
        /// </summary>
        /// <param name="oSrcFormData"></param>
        public void ExecuteReplace( IFormData oSrcFormData )
        {
            // Replace handling is passed to DsdContReader together with this instance as the
            // target.
            DsdContReader.ExecuteReplace( this, oSrcFormData );
        }

        /// <summary>
        /// ファイルを置換する時B
        /// </summary>
        /// <param name="oStream"></param>
        public IFormData ReadCreateFormData( DocStreamController oStream, string sFileName, string sFilePath )
        {
            // The stream, file name and path are passed unchanged to DsdContReader, which builds
            // the new form data.
            return DsdContReader.ReadCreateFormData( oStream, sFileName, sFilePath );
        }

        /// <summary>
        /// 詳細一覧(データプールも含む)を返す
        /// </summary>
        public override DataDetailListCollection DataDetailInfo()
        {
            // Details are taken from the parent. With no parent, DualParentFormData is null and
            // this call cannot complete.
            return DualParentFormData.DataDetailCont();
        }

        /// <summary>
        /// ヘッダ
        /// </summary>
        public DualParentFormData DualParentFormData
        {
            get
            {
                // This is the only null-safe access to the parent in this class. It returns null
                // when ParentDataList is empty.
                if ( ParentDataList.Count <= 0 )
                {
                    return null;
                }

                // A direct cast, so a first parent of any other type throws InvalidCastException.
                return (DualParentFormData)ParentDataList[0];
            }
        }

        /// <summary>
        /// コメントプロパティ
        /// </summary>
        public override MeasureComment MeasureComments
        {
            get
            {
                // Comments are stored on the parent's measure data, so edits to them apply to the
                // whole parent.
                return DualParentFormData.MeasureData.MeasComment;
            }
        }

        /// <summary>
        /// Analysisメニューの作成
        /// </summary>
        /// <returns></returns>
        public C1Command MakeMenuSurfAnaContAna()
        {
            // Wraps the protected base menu builder so it can be called through the interface.
            return MenuSurfAnaContAna();
        }

        /// <summary>
        /// 順にコマンドに代入する
        /// </summary>
        public void MenuItemSurfAnaContAna( IMenuItemSurfAnaContAna oMenuItem )
        {
            // Passes the menu item to the base helper that fills the command list in order.
            MenuItemSurfAnaContAnaList( oMenuItem );
        }

        /// <summary>
        /// 前データ操作メニュー作成
        /// </summary>
        public C1Command MenuDataParentOperation()
        {
            // Exposes the base builder for the parent-operation menu.
            return CreateMenuDataParentOperation();
        }

        /// <summary>
        /// バージョンが変わった際の文言の更新
        /// </summary>
        protected override void UpdateFormDataContAna( VersionInfo oVersionInfo )
        {
            // Only documents older than V_5_11_3 are changed. They get AfGain Mid and AfMode
            // Select, and newer documents keep their stored values.
            if ( oVersionInfo.IsOld( E_DocumentVersion.V_5_11_3 ) )
            {
                MeasureData.MeasDataInfo.AfGain = ContAnaFormData.MeasureFormData.E_AfGainTypeContAna.Mid;
                MeasureData.MeasDataInfo.AfMode = ContAnaFormData.MeasureFormData.E_AfModeTypeContAna.Select;
            }
        }
        #endregion
    }
}
