/*
 * Holds the on/off choices for eight analysis-result columns and turns them into lists of
 * localized column headers. Each choice is a private bool field exposed through a read-write
 * property tagged for XML; the fields are also marked NonSerialized, and the header-name
 * properties have no setter. The constructor turns on the status, symbol and measured-value
 * columns, and Copy and Clone duplicate all eight flags. LstDisplayColumn and LstDocumentColumn
 * walk the flags in one fixed order to build header lists, the first for the in-table view and the
 * second for output.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuDisplayItem.CreateFrameCalcResult
{
    /// <summary>
    /// 解析結果出力列情報
    /// </summary>
    [Serializable()]
    public class ColumnCalcResult
    {
        /// <summary>⇒/⇔を表示するかどうか</summary>
        [NonSerialized]
        private bool mtStatusDisplay;

        /// <summary>記号を表示するかどうか</summary>
        [NonSerialized]
        private bool mtSymbolDisplay;

        /// <summary>実測値を表示するかどうか</summary>
        [NonSerialized]
        private bool mtActualDisplay;

        /// <summary>設計値を表示するかどうか</summary>
        [NonSerialized]
        private bool mtNominalDisplay;

        /// <summary>偏差量を表示するかどうか</summary>
        [NonSerialized]
        private bool mtDeviationDisplay;

        /// <summary>+を表示するかどうか</summary>
        [NonSerialized]
        private bool mtUpperDisplay;

        /// <summary>-を表示するかどうか</summary>
        [NonSerialized]
        private bool mtLowerDisplay;

        /// <summary>OverOverを表示するかどうか</summary>
        [NonSerialized]
        private bool mtOverDisplay;

        /// <summary>⇒/⇔を表示するかどうかを取得・設定します。</summary>
        [XmlElement(ElementName = "IsStatusDisplay")]
        public bool IsStatusDisplay
        {
            get
            {
                return mtStatusDisplay;
            }
            set
            {
                mtStatusDisplay = value;
            }
        }

        /// <summary>記号を表示するかどうかを取得・設定します。</summary>
        [XmlElement(ElementName = "IsSymbolDisplay")]
        public bool IsSymbolDisplay
        {
            get
            {
                return mtSymbolDisplay;
            }
            set
            {
                mtSymbolDisplay = value;
            }
        }

        /// <summary>実測値を表示するかどうかを取得・設定します。</summary>
        [XmlElement(ElementName = "IsActualDisplay")]
        public bool IsActualDisplay
        {
            get
            {
                return mtActualDisplay;
            }
            set
            {
                mtActualDisplay = value;
            }
        }

        /// <summary>
        /// 設計値を表示するかどうかを取得・設定します。
        /// </summary>
        [XmlElement(ElementName = "IsNominalDisplay")]
        public bool IsNominalDisplay
        {
            get
            {
                return mtNominalDisplay;
            }
            set
            {
                mtNominalDisplay = value;
            }
        }

        /// <summary>偏差量を表示するかどうかを取得・設定します。</summary>
        [XmlElement(ElementName = "IsDeviationDisplay")]
        public bool IsDeviationDisplay
        {
            get
            {
                return mtDeviationDisplay;
            }
            set
            {
                mtDeviationDisplay = value;
            }
        }

        /// <summary>+を表示するかどうかを取得・設定します。</summary>
        [XmlElement(ElementName = "IsUpperDisplay")]
        public bool IsUpperDisplay
        {
            get
            {
                return mtUpperDisplay;
            }
            set
            {
                mtUpperDisplay = value;
            }
        }

        /// <summary>-を表示するかどうかを取得・設定します。</summary>
        [XmlElement(ElementName = "IsLowerDisplay")]
        public bool IsLowerDisplay
        {
            get
            {
                return mtLowerDisplay;
            }
            set
            {
                mtLowerDisplay = value;
            }
        }

        /// <summary>OverOverを表示するかどうかを取得・設定します。</summary>
        [XmlElement(ElementName = "IsOverDisplay")]
        public bool IsOverDisplay
        {
            get
            {
                return mtOverDisplay;
            }
            set
            {
                mtOverDisplay = value;
            }
        }

        /// <summary>判定値列名</summary>
        [XmlElement(ElementName = "StatusName")]
        public string StatusName
        {
            // ⇒/⇔は名称なし
            get { return string.Empty; }
        }

        /// <summary>記号列名</summary>
        [XmlElement(ElementName = "SymbolName")]
        public string SymbolName
        {
            // Each name getter calls ResManager.GetString on every read rather than storing the
            // text, so the names are not part of the state that Copy duplicates, and the lists
            // always receive freshly looked-up strings.
            get { return ResManager.GetString("Res_Symbol"); }
        }

        /// <summary>実測値列名</summary>
        [XmlElement(ElementName = "ActualName")]
        public string ActualName
        {
            get { return ResManager.GetString("Res_MeasureValue"); }
        }

        /// <summary>設計値列名</summary>
        [XmlElement(ElementName = "NominalName")]
        public string NominalName
        {
            get { return ResManager.GetString("Res_DesignCollation"); }
        }

        /// <summary>偏差量列名</summary>
        [XmlElement(ElementName = "DeviationName")]
        public string DeviationName
        {
            get { return ResManager.GetString("Res_Deviation"); }
        }

        /// <summary>規格値(上限）列名</summary>
        [XmlElement(ElementName = "UpperName")]
        public string UpperName
        {
            get { return ResManager.GetString("Res_Upper"); }
        }

        /// <summary>規格値(下限）列名</summary>
        [XmlElement(ElementName = "LowerName")]
        public string LowerName
        {
            get { return ResManager.GetString("Res_Lower"); }
        }

        /// <summary>OverOver列名</summary>
        [XmlElement(ElementName = "OverName")]
        public string OverName
        {
            get { return ResManager.GetString("Res_OverAmount"); }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ColumnCalcResult()
        {
            // Only these three flags start true; the other five keep the bool default of false. A
            // new instance therefore shows the status, symbol and measured-value columns, and
            // LstDisplayColumn returns three entries for it.
            this.mtStatusDisplay = true;
            this.mtSymbolDisplay = true;
            this.mtActualDisplay = true;
        }

        /// <summary>
        /// コピーメソッド
        /// </summary>
        /// <param name="oData">コピー元</param>
        public void Copy(ColumnCalcResult oData)
        {
            // Copies all eight flags through the source's public properties; the names are not
            // copied because they are computed. A null oData throws NullReferenceException on the
            // first read.
            this.mtStatusDisplay = oData.IsStatusDisplay;
            this.mtSymbolDisplay = oData.IsSymbolDisplay;
            this.mtActualDisplay = oData.IsActualDisplay;
            this.mtNominalDisplay = oData.IsNominalDisplay;
            this.mtDeviationDisplay = oData.IsDeviationDisplay;
            this.mtUpperDisplay = oData.IsUpperDisplay;
            this.mtLowerDisplay = oData.IsLowerDisplay;
            this.mtOverDisplay = oData.IsOverDisplay;
        }

        /// <summary>
        /// クローンメソッド
        /// </summary>
        /// <returns>クローン</returns>
        public ColumnCalcResult Clone()
        {
            // The constructor's three true defaults are overwritten by Copy on the next line, so a
            // source with those flags turned off yields a clone with them off too.
            ColumnCalcResult oClone = new ColumnCalcResult();
            oClone.Copy(this);

            return oClone;
        }

        /// <summary>
        /// 解析項目表内用表示列の一覧を取得します。
        /// </summary>
        /// <returns>表示列の一覧</returns>
        public List<string> LstDisplayColumn()
        {
            // Entries are appended in a fixed order (status, symbol, measured, design, deviation,
            // upper, lower, over) no matter which flags are set. A header's position therefore
            // depends on how many earlier flags are on, and the list is empty when all eight are
            // off.
            List<string> aLstResult = new List<string>();

            if (IsStatusDisplay)
            {
                // The status column contributes StatusName, which is always an empty string, so it
                // still takes a slot in the list. For the default instance the result is the empty
                // string, then the symbol and measured-value names.
                aLstResult.Add(StatusName);
            }

            if (IsSymbolDisplay)
            {
                aLstResult.Add(SymbolName);
            }

            if (IsActualDisplay)
            {
                aLstResult.Add(ActualName);
            }

            if (IsNominalDisplay)
            {
                aLstResult.Add(NominalName);
            }

            if (IsDeviationDisplay)
            {
                aLstResult.Add(DeviationName);
            }

            if (IsUpperDisplay)
            {
                aLstResult.Add(UpperName);
            }

            if (IsLowerDisplay)
            {
                aLstResult.Add(LowerName);
            }

            if (IsOverDisplay)
            {
                aLstResult.Add(OverName);
            }

            return aLstResult;
        }

        /// <summary>
        /// 出力用項目の一覧を取得します。
        /// </summary>
        /// <returns>出力項目の一覧</returns>
        public List<string> LstDocumentColumn()
        {
            List<string> aLstResult = new List<string>();
            // The calculation-kind header is added unconditionally, so this list is never empty
            // and always has one more entry than LstDisplayColumn for the same flags. The default
            // instance gives four entries.
            aLstResult.Add(ResManager.GetString("Res_CalcKind"));

            if (IsStatusDisplay)
            {
                // Unlike LstDisplayColumn, the status column here gets a real localized header
                // from Res_JudgeItemValue instead of the empty StatusName, so the output has a
                // named column in that slot.
                aLstResult.Add(ResManager.GetString("Res_JudgeItemValue"));
            }

            // From the symbol column on, the checks and names are the same as in LstDisplayColumn.
            // Past the leading calculation-kind entry, the two lists therefore line up position
            // for position.
            if (IsSymbolDisplay)
            {
                aLstResult.Add(SymbolName);
            }

            if (IsActualDisplay)
            {
                aLstResult.Add(ActualName);
            }

            if (IsNominalDisplay)
            {
                aLstResult.Add(NominalName);
            }

            if (IsDeviationDisplay)
            {
                aLstResult.Add(DeviationName);
            }

            if (IsUpperDisplay)
            {
                aLstResult.Add(UpperName);
            }

            if (IsLowerDisplay)
            {
                aLstResult.Add(LowerName);
            }

            if (IsOverDisplay)
            {
                aLstResult.Add(OverName);
            }

            return aLstResult;
        }
    }
}
