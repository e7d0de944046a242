/*
 * Holds one header row of a calculation result: a name, a localized judgement text, the raw
 * process condition, three display flags and the body rows under it. The constructor that takes
 * IResultCalcData turns the condition into the judgement text through ResManager and sets the
 * flags in the same switch. Copy moves every value from another header, and Clone builds on Copy.
 * Every property is marked XmlIgnore, so XML serialization writes none of them.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuDisplayItem.CreateFrameCalcResult
{
    /// <summary>
    /// 計算結果レコードクラス
    /// </summary>
    public class RecordCalcResultHeader
    {
        [NonSerialized]
        string msNameInfo = string.Empty;
        /// <summary>
        /// Localized judgement text. The constructor leaves it empty for Ok and for any condition
        /// its switch does not list.
        /// </summary>
        [NonSerialized]
        string msStatus = string.Empty;
        /// <summary>
        /// Raw condition stored next to the localized Status text. The constructor sets it before
        /// the switch, so even an unlisted value is kept here.
        /// </summary>
        [NonSerialized]
        ContAnaResultPanel.E_ProcessCondition meProcessCondition;
        /// <summary>
        /// Starts as an empty list, so LstCalcResultBody is never null unless a caller assigns
        /// null.
        /// </summary>
        [NonSerialized]
        List<RecordCalcResultBody> moBodyData = new List<RecordCalcResultBody>();
        [NonSerialized]
        bool mtIsGroupElement;
        /// <summary>
        /// Set by the constructor for every listed condition except Ok.
        /// </summary>
        [NonSerialized]
        bool mtIsStatusDisplay;
        /// <summary>
        /// Set by the constructor only for None and CalcError.
        /// </summary>
        [NonSerialized]
        bool mtIsCalcErrCalcNone;

        #region プロパティ

        /// <summary>
        /// 判定ステータスプロパティ
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public E_ProcessCondition ProcessCondition
        {
            get
            {
                return meProcessCondition;
            }
            set
            {
                meProcessCondition = value;
            }
        }

        /// <summary>
        /// 本体行データリストプロパティ
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public List<RecordCalcResultBody> LstCalcResultBody
        {
            get
            {
                return moBodyData;
            }
            set
            {
                moBodyData = value;
            }
        }

        /// <summary>
        /// 件名プロパティ
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string NameInfo
        {
            get
            {
                return msNameInfo;
            }
            set
            {
                msNameInfo = value;
            }
        }

        /// <summary>
        /// 判定プロパティ
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string Status
        {
            get
            {
                return msStatus;
            }
            set
            {
                msStatus = value;
            }
        }

        /// <summary>
        /// 要素内情報フラグプロパティ
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool IsGroupElement
        {
            get
            {
                return this.mtIsGroupElement;
            }

            set
            {
                this.mtIsGroupElement = value;
            }
        }

        /// <summary>
        /// 計算結果ステータスフラグプロパティ
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool IsStatusDisplay
        {
            get
            {
                return this.mtIsStatusDisplay;
            }

            set
            {
                this.mtIsStatusDisplay = value;
            }
        }

        /// <summary>
        /// 計算エラーor計算無しフラグプロパティ
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool IsCalcErrCalcNone
        {
            get
            {
                return this.mtIsCalcErrCalcNone;
            }

            set
            {
                this.mtIsCalcErrCalcNone = value;
            }
        }

        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RecordCalcResultHeader()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="oResultCalcData">計算結果インターフェース</param>
        public RecordCalcResultHeader(IResultCalcData oResultCalcData)
        {
            mtIsGroupElement = oResultCalcData.IsGroupElement;
            ProcessCondition = oResultCalcData.Status;
            // Each listed case sets the text and flags together. For example, CollationError gives
            // the Res_NG text with IsStatusDisplay true and IsCalcErrCalcNone false, while
            // CalcError gives the Res_ER text with both flags true.
            switch (oResultCalcData.Status)
            {
                // Ok shows no judgement text and leaves both flags false.
                case E_ProcessCondition.Ok:
                    Status = string.Empty;
                    break;
                case E_ProcessCondition.CollationError:
                    Status = ResManager.GetString("Res_NG");
                    IsStatusDisplay = true;
                    break;
                case E_ProcessCondition.CollationOk:
                    Status = ResManager.GetString("Res_OK");
                    IsStatusDisplay = true;
                    break;
                case E_ProcessCondition.None:
                    Status = ResManager.GetString("Res_NA");
                    IsStatusDisplay = true;
                    IsCalcErrCalcNone = true;
                    break;
                case E_ProcessCondition.CalcError:
                    Status = ResManager.GetString("Res_ER");
                    IsStatusDisplay = true;
                    IsCalcErrCalcNone = true;
                    break;
                // Any other value is treated like Ok: the text stays empty and the flags stay
                // false, but ProcessCondition still holds the value.
                default:
                    break;
            }
            NameInfo = oResultCalcData.NameInfo;
        }
        #endregion

        #region 共通メソッド

        /// <summary>
        /// 自身をコピーする
        /// </summary>
        /// <param name="oData">コピーもと値</param>
        public void Copy(RecordCalcResultHeader oData)
        {
            Status = oData.Status;
            NameInfo = oData.NameInfo;
            // Only the list reference is assigned here, so this header and oData share the same
            // body list object; adding rows through either one shows in both.
            LstCalcResultBody = oData.LstCalcResultBody;
            IsGroupElement = oData.IsGroupElement;
            IsStatusDisplay = oData.IsStatusDisplay;
            IsCalcErrCalcNone = oData.IsCalcErrCalcNone;
            ProcessCondition = oData.ProcessCondition;
        }

        /// <summary>
        /// 自身の複製を返す
        /// </summary>
        /// <returns>複製値</returns>
        public RecordCalcResultHeader Clone()
        {
            // The parameterless constructor creates a fresh empty body list, but Copy then
            // replaces it with the source's list, so the clone shares its body rows with this
            // header.
            RecordCalcResultHeader oResult = new RecordCalcResultHeader();

            oResult.Copy(this);

            return oResult;
        }
        #endregion
    }
}
