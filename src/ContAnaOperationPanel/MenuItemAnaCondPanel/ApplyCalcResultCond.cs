/*
 * Holds two analysis-condition flags: whether to apply the calculation result, and whether to show
 * the analysed item's parameters in the analysis window. Each flag lives in a CheckBool, which the
 * Check… properties expose and the bool properties read and write. XML serialization writes only
 * the bool properties, and both CheckBool fields are excluded from binary serialization. A private
 * static instance holds the process-wide default: NewDefault hands out a clone of it, and
 * SaveDefault copies an instance's values into it.
 */
using System;

using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel
{
    /// <summary>
    /// 解析計算結果

    /// 「最適な待受」、「外部素子」の解析条件
    /// </summary>
    [Serializable] // これがないとdll外のFormに使われるとき、SerializationExceptionが出る
    public class ApplyCalcResultCond
    {
        /// <summary>
        /// 計算結果を適用フラグ
        /// </summary>
        public CheckBool CheckApplyCalcResult
        {
            get
            {
                return moCheckApplyCalcResult;
            }
        }

        /// <summary>
        /// 計算結果を適用フラグ
        /// </summary>
        [XmlElement(ElementName = "ApplyCalcResult")]
        public bool ApplyCalcResult
        {
            set
            {
                // Writes into the existing CheckBool instead of replacing it, so a reference taken
                // earlier from CheckApplyCalcResult still sees the new value.
                moCheckApplyCalcResult.Data = value;
            }
            get
            {
                return moCheckApplyCalcResult.Data;
            }
        }

        /// <summary>
        /// 解析ウィンドウに解析対象のパラメータ表示フラグ
        /// </summary>
        public CheckBool CheckParameterDisplay
        {
            get
            {
                return moCheckParameterDisplay;
            }
        }

        /// <summary>
        /// 解析ウィンドウに解析対象のパラメータ表示フラグ
        /// </summary>
        [XmlElement(ElementName = "ParameterDisplay")]
        public bool ParameterDisplay
        {
            set
            {
                moCheckParameterDisplay.Data = value;
            }
            get
            {
                return moCheckParameterDisplay.Data;
            }
        }

        /// <summary>
        /// 計算結果を適用フラグ
        /// </summary>
        /// <remarks>xmlシリアライズ化の際は無視される</remarks>
        [NonSerialized]
        private CheckBool moCheckApplyCalcResult = new CheckBool(true);

        /// <summary>
        /// 解析ウィンドウに解析対象のパラメータ表示フラグ
        /// </summary>
        /// <remarks>xmlシリアライズ化の際は無視される</remarks>
        [NonSerialized]
        private CheckBool moCheckParameterDisplay = new CheckBool(true);

        /// <summary>
        /// バイナリ逆シリアル化後にフィールドを初期化
        /// </summary>
        [OnDeserialized]
        private void OnDeserialized( StreamingContext context )
        {
            // Binary deserialization skips NonSerialized fields and does not run field
            // initializers, so without this both fields would be null and every flag property
            // would throw NullReferenceException. Because these fields hold the only copy of the
            // flags, a binary round trip leaves both flags as new CheckBool(true) makes them, not
            // at their earlier values.
            moCheckApplyCalcResult = new CheckBool(true);
            moCheckParameterDisplay = new CheckBool(true);
        }

        /// <summary>
        /// デフォルトの設定値
        /// </summary>
        private static readonly ApplyCalcResultCond Default = new ApplyCalcResultCond();

        /// <summary>
        /// Default constructor 
        /// </summary>
        public ApplyCalcResultCond() {; }

        /// <summary>
        /// データチェック
        /// </summary>
        public void CheckData() { }

        /// <summary>
        /// Copy data
        /// </summary>
        public void Copy( ApplyCalcResultCond obj )
        {
            // Moves only the two bool values through the setters, so each object keeps its own
            // CheckBool instances and none are shared with obj.
            ApplyCalcResult = obj.ApplyCalcResult;
            ParameterDisplay = obj.ParameterDisplay;
        }

        /// <summary>
        /// Deep clone
        /// </summary>
        public ApplyCalcResultCond Clone()
        {
            // Copy moves values rather than CheckBool references, so later changes to the clone
            // leave this object untouched.
            ApplyCalcResultCond oClone = new ApplyCalcResultCond();
            oClone.Copy( this );
            return oClone;
        }

        /// <summary>
        /// デフォルトデータを新規データに変更
        /// </summary>
        public static ApplyCalcResultCond NewDefault()
        {
            // Every call returns a separate copy, so callers may edit it freely; the shared
            // default changes only through SaveDefault.
            return Default.Clone();
        }

        /// <summary>
        /// 現在のデータをデフォルトとして保存
        /// </summary>
        public void SaveDefault()
        {
            // Overwrites the shared default in place. NewDefault calls made afterwards start from
            // these values, while clones handed out earlier keep theirs.
            Default.Copy( this );
        }
    }
}
