/*
 * Holds the containerize judgment options, a version string and the collation tolerance
 * conditions, and moves them between memory, the settings dialog and an XML file in the document
 * store. A static Default instance is the template: NewDefault hands out clones of it and
 * SaveDefault overwrites it. ShowSettingDialog edits clones and writes them back only on OK. Read
 * deserializes into a temporary object and copies its tolerance conditions in, while Write
 * serializes the whole object.
 */
using System;
using System.Text;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Document.File.Zip;
using System.Xml.Serialization;
using System.Xml;
using Brasanor.Selrazo.Tims.SysCond.FileName;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Data;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.Conditionview;


namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOption
{
    /// <summary>
    /// 
    /// コンテナライズ判定条件クラス
    /// 
    /// </summary>
    [Serializable]
    public class ContAnaOptionCond
        : IOptionCond
    {
        #region デフォルト値

        /// <summary>
        /// Shared template for new instances; in this class it is only cloned or overwritten
        /// through Copy, never handed out directly.
        /// </summary>
        [NonSerialized]
        private static readonly ContAnaOptionCond Default = new ContAnaOptionCond();

        #endregion


        #region バージョン

        [NonSerialized]
        private string moVersion = "1.0"; 

        // [XmlElement] プロパティはSerializeOnlyフォルダに記述ください
        [XmlElement(ElementName = "Version")]
        public string SerializeOnly_Version
        {
            get { return moVersion; }
            set { moVersion = value; }
        }

        /// <summary>
        /// Read-only view of the version for code inside the assembly; XmlIgnore keeps it from
        /// being written a second time next to the Version element.
        /// </summary>
        [XmlIgnore]
        internal string Version
        {
            get { return moVersion; }
        }

        #endregion

        #region 照合許容値条件

        [NonSerialized]
        private ToleranceCond moToleranceCond = new ToleranceCond();

        // [XmlElement] プロパティはSerializeOnlyフォルダに記述ください

        [XmlElement(ElementName = "ToleranceCond")]
        public ToleranceCond ToleranceCond
        {
            get { return moToleranceCond; }
            set { moToleranceCond = value; }
        }

        #endregion

        #region コントロール値の設定

        /// <summary>
        /// コントロール値の設定
        /// </summary>
        /// <param name="list"></param>
        internal void CondTreeNode(CondTreeNodeList list, FrmContAnaOption oFrm)
        {
            // 照合許容値
            ToleranceCond.CondTreeNode(list, oFrm);

            // 判定実行条件
            CtlConditionviewReset.CondTreeNode(list, oFrm);
        }
        #endregion

        #region 複製作成

        // 複製作成
        internal void Copy(ContAnaOptionCond oCond)
        {
            // コピー作成
            this.ToleranceCond.Copy(oCond.ToleranceCond);
        }

        // 複製作成
        internal ContAnaOptionCond Clone()
        {
            // Copy transfers only the tolerance conditions, so the clone keeps the version from
            // the field initializer rather than this instance's version.
            ContAnaOptionCond oCond = new ContAnaOptionCond();

            // 複製する
            oCond.Copy(this);

            return oCond;
        }
        #endregion

        #region デフォルト値

        internal static ContAnaOptionCond NewDefault()
        {
            // Returns a clone so callers can change the result without altering the shared
            // Default.
            return Default.Clone();
        }

        internal void SaveDefault()
        {
            // After this, every NewDefault call is built from this instance's tolerance
            // conditions.
            Default.Copy(this);
        }

        public IOptionCond InterfaceNewDefault()
        {
            return ContAnaOptionCond.NewDefault();
        }
        #endregion

        #region 設定ダイアログ表示
        public void ShowSettingDialog()
        {
            using (FrmContAnaOption dlg = new FrmContAnaOption())
            {
                // The dialog gets clones of this condition and of the system option condition, so
                // cancelling leaves both unchanged.
                dlg.InitData(Clone(), ContAnaSystemCond.GetInstance.ContAnaOptionSystemCond.Clone());
                if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Only on OK are the edited values written back into this instance and the
                    // system condition, after which the tolerance data is applied.
                    dlg.GetData(this, ContAnaSystemCond.GetInstance.ContAnaOptionSystemCond);

                    ToleranceCond.ApplyData();
                }

                // The system option condition is saved as the default whether the dialog was
                // confirmed or cancelled.
                ContAnaSystemCond.GetInstance.ContAnaOptionSystemCond.SaveDefault();
            }
        }
        #endregion

        #region データチェック

        /// <summary>
        /// データチェックを行います
        /// </summary>
        public void CheckData()
        {
            // 照合許容値
            this.ToleranceCond.CheckData();
        }

        #endregion

        #region 読み込み

        // 読み込み
        public void Read(DocStreamController oStreamCont, string sSavePath)
        {
            // A null reader means no stream is available for this path; the method then returns
            // and keeps the current values.
            var stream = oStreamCont.GetReader(sSavePath + "\\" + SystemFileName.ContAnaOptionCondFileName());
            if (null == stream)
            {
                return;
            }

            using (System.Xml.XmlTextReader oTextReader = new XmlTextReader(stream))
            {
                // 外部エンティティを解決しない
                oTextReader.XmlResolver = null;

                //逆シリアライズ
                XmlSerializer oDeserializer = new XmlSerializer(typeof(ContAnaOptionCond));

                // Deserializing into a temporary object and copying from it keeps this instance's
                // identity; only the tolerance conditions are taken, so the file's version is not
                // applied.
                this.Copy((ContAnaOptionCond)oDeserializer.Deserialize(oTextReader));
            }
        }
        #endregion

        #region 書き込み

        // 書き込み
        public void Write(DocStreamController oStreamCont, string sSavePath)
        {
            var stream = oStreamCont.GetWriter(sSavePath + "\\" + SystemFileName.ContAnaOptionCondFileName());

            using (System.Xml.XmlTextWriter oTextWriter = new XmlTextWriter(stream, System.Text.Encoding.UTF8))
            {
                oTextWriter.WriteStartDocument();

                //シリアライズ
                XmlSerializer oSerializer = new XmlSerializer(this.GetType());

                oSerializer.Serialize(oTextWriter, this);

                oTextWriter.WriteEndDocument();

                oTextWriter.Flush();
            }
        }
        #endregion

        public IOptionCond InitializeCond()
        {
            // Unlike InterfaceNewDefault, this ignores the saved Default and returns an instance
            // holding only field initializer values.
            return new ContAnaOptionCond();
        }
    }
}
