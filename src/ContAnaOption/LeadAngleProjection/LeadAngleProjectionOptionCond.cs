/*
 * Holds the lead angle projection option condition, which is a single groove calculation
 * algorithm, and builds its node in the option settings tree. The value lives in a CheckEnum
 * wrapper that defaults to Groove18. The public GrooveCalcType property carries it to and from
 * XML, while CheckGrooveCalcType exposes the wrapper itself. Copy and Clone transfer only that
 * value, and the tree node creates its settings panel later through a delegate.
 */
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.DisposeTool;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.SysCond.OptionManage;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOption.LeadAngleProjection
{
    /// <summary>
    /// クラス		: LeadAngleProjectionOptionCond<br />
    /// クラス概要	: 輪郭<br />
    /// 責務		: 輪郭 を保持する<br />
    /// </summary>
    [System.Serializable]
    public class LeadAngleProjectionOptionCond
    {
        #region コンストラクタ

        /// <summary>
        /// LeadAngleProjectionOptionClassの初期化を行います。
        /// </summary>
        public LeadAngleProjectionOptionCond()
        {

        }

        #endregion

        #region  パブリック メソッド


        /// <summary>
        /// 条件設定ツリー作成
        /// </summary>
        /// <param name="list">ノードリスト</param>
        /// <param name="oFrm">オプション設定</param>
        internal void CondTreeNode(CondTreeNodeList list, FrmContAnaOption oFrm)
        {
            // 輪郭
            if (OptionManager.IsContour(E_Option_ContAna.Check))
            {
                // The node is added only when OptionManager.IsContour reports true for the Check
                // option; otherwise the tree has no entry for this condition.
                list.Add(this.MakeCondTreeNode(oFrm));
            }
        }

        /// <summary>
        /// ノード作成
        /// </summary>
        /// <param name="oFrm">オプション設定</param>
        internal CondTreeNode MakeCondTreeNode(FrmContAnaOption oFrm)
        {
            // The panel is not built here. MakePanel runs when the node invokes it, so the lambda
            // captures this condition and the form.
            return new CondAsyncTreeNode()
            {
                MakePanel = () =>
                            {
                                CtlLeadAngleProjectionOptionCond oPanel = new CtlLeadAngleProjectionOptionCond();
                                oPanel.InitData(this, oFrm);
                                // Invoking the delegate also sets the form's map id, so building
                                // the panel has that side effect on oFrm.
                                oFrm.MapId = MapInformation.M1613140000;
                                return oPanel;
                            },
                ResKey = "Res_LeadAngleProjection"
            };
        }

        /// <summary>
        /// コピーメソッド
        /// </summary>
        internal void Copy(LeadAngleProjectionOptionCond oCond)
        {
            // Only the algorithm value is copied; the wrapper instance stays the one created by
            // this object's readonly field initializer.
            this.GrooveCalcType = oCond.GrooveCalcType;
        }

        /// <summary>
        /// クローンを作成する
        /// </summary>
        /// <returns>LeadAngleProjectionOptionCond</returns>
        internal LeadAngleProjectionOptionCond Clone()
        {
            // A new instance starts at Groove18 and is then overwritten by Copy, so the clone
            // shares no wrapper with the source.
            var oClone = new LeadAngleProjectionOptionCond();
            oClone.Copy(this);
            return oClone;
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// 溝計算方式チェック
        /// </summary>
        internal CheckEnum<E_GrooveCalcAlgorithm> CheckGrooveCalcType
        {
            // Returns the wrapper itself; GrooveCalcType below reads and writes the same Data.
            get { return this.moCheckGrooveCalcType; }
        }

        /// <summary>
        /// 溝計算方式チェック
        /// </summary>
        [XmlElement(ElementName = "GrooveCalcType")]
        public E_GrooveCalcAlgorithm GrooveCalcType
        {
            // XML serialization stores the value through this property under the element name
            // GrooveCalcType, because the wrapper field is private.
            get { return this.moCheckGrooveCalcType.Data; }
            set { this.moCheckGrooveCalcType.Data = value; }
        }
        #endregion

        #region メンバ変数
        /// <summary>
        /// 溝計算方式 チェック
        /// </summary>
        [System.NonSerialized]
        private readonly CheckEnum<E_GrooveCalcAlgorithm> moCheckGrooveCalcType = new CheckEnum<E_GrooveCalcAlgorithm>(E_GrooveCalcAlgorithm.Groove18);
        #endregion
    }
}
