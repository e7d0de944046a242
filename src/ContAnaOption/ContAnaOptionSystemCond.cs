/*
 * Holds system-level option settings: the import and export file names for tolerance data, a
 * custom tolerance table index, and the lead-angle projection options. Like ToleranceGradeCond, it
 * keeps a private static Default. SaveDefault copies into that Default, and NewDefault returns a
 * clone of it. Copy assigns the scalar settings directly and hands the nested projection options
 * to their own Copy. CondTreeNode passes tree building for the options screen to that nested
 * object alone.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Common;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.LeadAngleProjection;
using Brasanor.Selrazo.Tims.DisposeTool;
using Brasanor.Selrazo.Tims.SysCond.CommonDialog;
using Brasanor.Selrazo.Tims.SysCond.FileName;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using System;
using System.Xml.Serialization;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOption
{
    /// <summary>ContAna寸法公差の条件</summary>
    [Serializable()]
    public class ContAnaOptionSystemCond
    {
        /// <summary>加工誤差判定データインポート・エクスポートファイル名</summary>
        private String moToleranceImportFile = SystemFileName.ContAnaToleranceExportImport();
        /// <summary>加工誤差判定データインポートファイル名</summary>
        [XmlElement( ElementName = "ToleranceImportFile" )]
        public String ToleranceImportFile
        {
            // Both file names start from the same value returned by
            // SystemFileName.ContAnaToleranceExportImport, and each can then be set on its own.
            get { return this.moToleranceImportFile; }
            set { this.moToleranceImportFile = value; }
        }

        /// <summary>加工誤差判定データエクスポートファイル名</summary>
        private String moToleranceExportFile = SystemFileName.ContAnaToleranceExportImport();
        /// <summary>加工誤差判定データエクスポートファイル名</summary>
        [XmlElement( ElementName = "ToleranceExportFile" )]
        public String ToleranceExportFile
        {
            get { return this.moToleranceExportFile; }
            set { this.moToleranceExportFile = value; }
        }

        /// <summary>許容値ファイルのダイアログフィルター</summary>
        public IDialogFilter ToleranceDialogFilter
        {
            // A new filter object is built on every read of this property.
            get { return new ToleranceDialogFilter(); }
        }

        /// <summary>カスタム公差テーブルのインデックス</summary>
        [NonSerialized()]
        private int moCustomToleranceTableIndex = 0;
        /// <summary>カスタム公差テーブルのインデックス</summary>
        [XmlElement( ElementName = "CustomToleranceTableIndex" )]
        public int CustomToleranceTableIndex
        {
            // Plain storage with no range check; the initial value is 0.
            get { return this.moCustomToleranceTableIndex; }
            set { this.moCustomToleranceTableIndex = value; }
        }

        /// <summary>進角投影固定モードのオプション設定</summary>
        [NonSerialized()]
        private LeadAngleProjectionOptionCond moLeadAngleProjectionOptionCond = new LeadAngleProjectionOptionCond();
        /// <summary>進角投影固定モードのオプション設定</summary>
        [XmlElement( ElementName = "LeadAngleProjectionOptionCond" )]
        public LeadAngleProjectionOptionCond LeadAngleProjectionOptionCond
        {
            // The setter replaces the nested object, unlike Copy, which writes into the existing
            // one.
            get { return this.moLeadAngleProjectionOptionCond; }
            set { this.moLeadAngleProjectionOptionCond = value; }
        }

        /// <summary>ツリーノードビューの組み立て</summary>
        /// <param name="list">ツリーノードリスト</param>
        /// <param name="oFrm">オプション画面</param>
        internal void CondTreeNode( CondTreeNodeList list, FrmContAnaOption oFrm )
        {
            // Only the projection options add nodes here, so the file names and table index get no
            // entry in the tree.
            this.LeadAngleProjectionOptionCond.CondTreeNode( list, oFrm );
        }

        /// <summary>複製</summary>
        /// <param name="oCond">元</param>
        internal void Copy( ContAnaOptionSystemCond oCond )
        {
            // The file names and index are assigned one by one.
            this.ToleranceImportFile = oCond.ToleranceImportFile;
            this.ToleranceExportFile = oCond.ToleranceExportFile;
            this.CustomToleranceTableIndex = oCond.CustomToleranceTableIndex;

            // Copy writes into the existing nested object instead of sharing the source's
            // reference. Clone's new instance therefore keeps the options object made by its own
            // field initializer.
            this.LeadAngleProjectionOptionCond.Copy( oCond.LeadAngleProjectionOptionCond );

            return;
        }
        /// <summary>配列を複製する</summary>
        /// <returns>複製された配列</returns>
        internal ContAnaOptionSystemCond Clone()
        {
            ContAnaOptionSystemCond oInstance = new ContAnaOptionSystemCond();
            oInstance.Copy( this );

            return oInstance;
        }

        /// <summary>デフォルトのコピーを返す</summary>
        /// <returns>デフォルト値</returns>
        internal static ContAnaOptionSystemCond NewDefault()
        {
            // Until SaveDefault runs, this returns the initial file names, index 0 and a freshly
            // built projection options object.
            return Default.Clone();
        }

        /// <summary>デフォルト値として保存する</summary>
        internal void SaveDefault()
        {
            // Overwrites the shared Default, so every later NewDefault call starts from this
            // instance's values.
            Default.Copy( this );
        }

        /// <summary>インスタンス</summary>
        [NonSerialized()]
        private static readonly ContAnaOptionSystemCond Default = new ContAnaOptionSystemCond();

        /// <summary>妥当性チェック</summary>
        internal void CheckData()
        {
            // No rule is checked, so any file names and any index are accepted.
            return;
        }
    }
}
