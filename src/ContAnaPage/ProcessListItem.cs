/*
 * Pairs an analysis process reference with two visibility flags for one process list entry. Only
 * the process visibility is saved to XML; the option visibility and the process reference are not.
 * Copy moves the flags between entries.
 */
using System;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using System.Xml.Serialization;
using System.Xml;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaPage
{
    /// <summary>解析処理設定
    /// </summary>
    [Serializable()]
    public class ProcessListItem 
    {
        #region コンストラクタ
        /// <summary>
        /// Leaves the process reference null. A parameterless constructor is what XmlSerializer
        /// needs to create instances when loading.
        /// </summary>
        public ProcessListItem()
            : base()
        {
        }
        public ProcessListItem(IContAnaProcess oContAnaProcess)
            : base()
        {
            // The process reference can only be set here, since ContAnaProcess has no setter.
            moContAnaProcess = oContAnaProcess;
        }
        #endregion

        /// <summary>解析処理
        /// </summary>
        [NonSerialized()]
        private IContAnaProcess moContAnaProcess = null;

        #region VisibleOption
        /// <summary>表示状態(option設定)
        /// </summary>
        private bool mtVisibleOption = true;
        /// <summary>表示状態取得設定
        /// </summary>
        [XmlIgnore()]//ｵﾌﾟｼｮﾝでも変わるため、条件で保存しない
        public bool VisibleOption
        {
            get { return mtVisibleOption; }
            set { mtVisibleOption = value; }
        }
        #endregion

        #region VisibleProcess
        /// <summary>表示状態
        /// </summary>
        [NonSerialized()]
        private readonly CheckBool moCheckVisibleProcess = new CheckBool(true);
        /// <summary>表示状態チェック用
        /// </summary>
        public CheckBool CheckVisibleProcess
        {
            get { return moCheckVisibleProcess; }
        }
        /// <summary>表示状態取得設定
        /// </summary>       
        [XmlElement("VisibleProcess")]
        public bool VisibleProcess
        {
            // Saved under the VisibleProcess element; the value lives in the CheckBool wrapper,
            // which starts as true.
            get { return moCheckVisibleProcess.Data; }
            set { moCheckVisibleProcess.Data = value; }
        }
        #endregion


        /// <summary>解析処理取得
        /// </summary>
        public IContAnaProcess ContAnaProcess
        {
            get { return moContAnaProcess; }
        }

        #region CheckData
        /// <summary>解析処理設定データチェック
        /// </summary>
        public void CheckData()
        {
        }
        #endregion
        #region Copy
        /// <summary>
        /// Copyメソッド
        /// </summary>
        public void Copy(ProcessListItem obj)
        {
            // Copies only the two flags. The target keeps its own process reference, so copying
            // between items for different processes does not swap their processes.
            this.VisibleProcess = obj.VisibleProcess;
            this.VisibleOption = obj.VisibleOption;
        }
        #endregion

    }
}
