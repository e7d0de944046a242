/*
 * Records which of nine collation-result columns are shown and supplies their localized heading
 * texts. Each column has a bool flag that is written to XML under a fixed element name, plus a
 * read-only name property that reads ResManager on every access. LstDisplayColumn and
 * LstDocumentColumn walk the flags in a fixed order and collect the headings of the columns that
 * are on. The document list puts the kind column first and gives the judgement column a real
 * heading. The text writer relies on that order for its body cells.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuDisplayItem.CreateFrameCollationResult
{
    /// <summary>
    /// 照合結果に表示する項目クラス
    /// </summary>
    [Serializable]
    public class ColumnCollationResult
    {
        /// <summary>
        /// The nine flags below each turn one column on or off. The constructor turns on all of
        /// them except nominal, upper and lower.
        /// </summary>
        [NonSerialized]
        bool mtStatusDisplay;
        [NonSerialized]
        bool mtCalcKindDisplay;
        [NonSerialized]
        bool mtSymbolDisplay;
        [NonSerialized]
        bool mtActualDisplay;
        /// <summary>
        /// Off by default, like the upper and lower flags, because the constructor does not set it.
        /// </summary>
        [NonSerialized]
        bool mtNominalDisplay;
        [NonSerialized]
        bool mtDeviationDisplay;
        [NonSerialized]
        bool mtUpperDisplay;
        [NonSerialized]
        bool mtLowerDisplay;
        [NonSerialized]
        bool mtOverDisplay;

        #region プロパティ

        /// <summary>
        /// 判定項目値表示プロパティ
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "IsStatusDisplay")]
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

        /// <summary>
        /// 種別表示プロパティ
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "IsCalcKind")]
        public bool IsCalcKind 
        {
            get
            {
                return mtCalcKindDisplay;
            }
            set
            {
                mtCalcKindDisplay = value;
            }
        }

        /// <summary>
        /// 記号表示プロパティ
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "IsSymbolDisplay")]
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

        /// <summary>
        /// 計測値表示プロパティ
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "IsActualDisplay")]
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
        /// 監査値表示プロパティ
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "IsNominalDisplay")]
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

        /// <summary>
        /// 偏差表示プロパティ
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "IsDeviationDisplay")]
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

        /// <summary>
        /// 上限値表示プロパティ
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "IsUpperDisplay")]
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

        /// <summary>
        /// 下限値表示プロパティ
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "IsLowerDisplay")]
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

        /// <summary>
        /// o脱量表示プロパティ
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "IsOverDisplay")]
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

        /// <summary>
        /// 判定項目名称プロパティ
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "StatusName")]
        public string StatusName
        {
            get 
            {
                // Always empty, so LstDisplayColumn puts an empty heading in the judgement
                // position when that column is on. LstDocumentColumn uses the Res_JudgeItemValue
                // text instead.
                return string.Empty;
            }
        }

        /// <summary>
        /// 種別名称プロパティ
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "CalcKind")]
        public string CalcKindName
        {
            get 
            {
                // The name properties store nothing. Each read goes to ResManager, so a heading
                // follows the language in effect when it is read.
                return ResManager.GetString("Res_CalcKind");
            }
        }

        /// <summary>
        /// 記号名称プロパティ
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "SymbolName")]
        public string SymbolName
        {
            get 
            {
                return ResManager.GetString("Res_Symbol");
            }
        }

        /// <summary>
        /// 計測値名称プロパティ
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "ActualName")]
        public string ActualName
        {
            get
            {
                return ResManager.GetString("Res_MeasureValue");
            }
        }

        /// <summary>
        /// 監査値名称プロパティ
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "NominalName")]
        public string NominalName
        {
            get
            {
                return ResManager.GetString("Res_DesignCollation");
            }
        }

        /// <summary>
        /// 偏差名称プロパティ
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "DeviationName")]
        public string DeviationName
        {
            get
            {
                return ResManager.GetString("Res_Deviation");
            }
        }

        /// <summary>
        /// 上限値名称プロパティ
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "UpperName")]
        public string UpperName
        {
            get
            {
                return ResManager.GetString("Res_Upper");
            }
        }

        /// <summary>
        /// 下限値名称プロパティ
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "LowerName")]
        public string LowerName
        {
            get
            {
                return ResManager.GetString("Res_Lower");
            }
        }

        /// <summary>
        /// o脱量名称プロパティ
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "OverName")]
        public string OverName
        {
            get
            {
                return ResManager.GetString("Res_OverAmount");
            }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ColumnCollationResult()
        {
            // Default column set: judgement, kind, symbol, actual, deviation and over amount are
            // on. Nominal, upper and lower stay false.
            mtCalcKindDisplay = true;
            mtStatusDisplay = true;
            mtSymbolDisplay = true;
            mtActualDisplay = true;
            mtDeviationDisplay = true;
            mtOverDisplay = true;
        }

        #endregion

        #region public メソッド
        /// <summary>
        /// 自身をコピーする
        /// </summary>
        /// <param name="oData">コピーもと値</param>
        public void Copy(ColumnCollationResult oData)
        {
            // Copies all nine flags straight into the fields. The headings are computed on each
            // read, so the flags are all the state there is to copy.
            mtStatusDisplay = oData.IsStatusDisplay;
            mtCalcKindDisplay = oData.IsCalcKind;
            mtSymbolDisplay = oData.IsSymbolDisplay;
            mtActualDisplay = oData.IsActualDisplay;
            mtNominalDisplay = oData.IsNominalDisplay;
            mtDeviationDisplay = oData.IsDeviationDisplay;
            mtUpperDisplay = oData.IsUpperDisplay;
            mtLowerDisplay = oData.IsLowerDisplay;
            mtOverDisplay = oData.IsOverDisplay;

        }

        /// <summary>
        /// 自身の複製を返す
        /// </summary>
        /// <returns>複製値</returns>
        public ColumnCollationResult Clone()
        {
            // The new instance starts with the constructor's defaults, and Copy then overwrites
            // all nine flags. The clone therefore matches this object, not the defaults.
            var oResult = new ColumnCollationResult();

            oResult.Copy(this);

            return oResult;
        }

        /// <summary>
        /// 表示項目の文字リストを取得する
        /// </summary>
        /// <returns>表示項目の文字列のリスト</returns>
        public List<string> LstDisplayColumn()
        {
            // Fixed order: judgement, kind, symbol, actual, nominal, deviation, upper, lower,
            // over. With the defaults this gives six entries: an empty judgement heading, kind,
            // symbol, measure value, deviation and over amount. With every flag off it returns an
            // empty list.
            var lstResult = new List<string>();
            if (IsStatusDisplay)
            {
                lstResult.Add(StatusName);
            }
            if (IsCalcKind)
            {
                lstResult.Add(CalcKindName);
            }
            if (IsSymbolDisplay)
            {
                lstResult.Add(SymbolName);
            }
            if (IsActualDisplay)
            {
                lstResult.Add(ActualName);
            }
            if (IsNominalDisplay)
            {
                lstResult.Add(NominalName);
            }
            if (IsDeviationDisplay)
            {
                lstResult.Add(DeviationName);
            }
            if (IsUpperDisplay)
            {
                lstResult.Add(UpperName);
            }
            if (IsLowerDisplay)
            {
                lstResult.Add(LowerName);
            }
            if (IsOverDisplay)
            {
                lstResult.Add(OverName);
            }

            return lstResult;
        }

        /// <summary>
        /// ドキュメント化の表示項目リストを取得する
        /// </summary>
        /// <returns>表示項目</returns>
        public List<string> LstDocumentColumn()
        {
            // Unlike LstDisplayColumn, kind comes before judgement here. This matches the cell
            // order WriteData uses for body rows, where a filler cell under kind comes first and
            // the status follows. With the defaults the list is: kind, judge item value, symbol,
            // measure value, deviation, over amount.
            var lstResult = new List<string>();
            if (IsCalcKind)
            {
                lstResult.Add(CalcKindName);
            }
            if (IsStatusDisplay)
            {
                // Uses the Res_JudgeItemValue text rather than StatusName, so the judgement
                // heading is not empty in the document.
                lstResult.Add(ResManager.GetString("Res_JudgeItemValue"));
            }
            if (IsSymbolDisplay)
            {
                lstResult.Add(SymbolName);
            }
            if (IsActualDisplay)
            {
                lstResult.Add(ActualName);
            }
            if (IsNominalDisplay)
            {
                lstResult.Add(NominalName);
            }
            if (IsDeviationDisplay)
            {
                lstResult.Add(DeviationName);
            }
            if (IsUpperDisplay)
            {
                lstResult.Add(UpperName);
            }
            if (IsLowerDisplay)
            {
                lstResult.Add(LowerName);
            }
            if (IsOverDisplay)
            {
                lstResult.Add(OverName);
            }

            return lstResult;
        }
        #endregion
    }
}
