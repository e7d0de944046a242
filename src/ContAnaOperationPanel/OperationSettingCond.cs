/*
 * Holds the operation panel's analysis settings: the current input type, cursor orientation and
 * mode, repeat, detail display, coordinate sync mode and two angle input types. Each setting sits
 * inside a check wrapper, and the plain properties read and write that wrapper's Data. Two
 * dictionaries keyed by analysis process type remember the last input type and the last angle
 * calculation input type for each process. SetFirstInputType and SetAngleCalcPointInputType record
 * the current choice into them. GetFirstInputType and AngleCalcPointInputTypeLastValue read them
 * back when a process becomes active, falling back to the process's default or to its enabled
 * commands when no entry exists.
 */
using System;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SerializationTools.Collections;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel
{
    /// <summary>
    /// 解析操作設定條件
    /// </summary>
    [Serializable()]
    public class OperationSettingCond
    {
        #region 入力方式
        /// <summary>入力方式
        /// </summary>
        [NonSerialized()]
        private readonly CheckEnum<E_InputType> moCheckInputType = new CheckEnum<E_InputType>(E_InputType.FormPoint);
        /// <summary>入力方式チェック用
        /// </summary>
        public CheckEnum<E_InputType> CheckInputType
        {
            // Hands out the wrapper object itself rather than its value; InputType reads and
            // writes the same instance's Data, so both views always agree.
            get { return moCheckInputType; }
        }
        /// <summary>入力方式
        /// </summary>
        public E_InputType InputType
        {
            get { return moCheckInputType.Data; }
            set { moCheckInputType.Data = value; }
        }

        /// <summary>前回入力方式設定用
        /// </summary>
        [NonSerialized()]
        private SerializableDictionary<E_ContAnaProcessType, E_InputType> moInputTypeList = new SerializableDictionary<E_ContAnaProcessType, E_InputType>();
        /// <summary>前回入力方式設定用(serialize用)
        /// </summary>
        [System.Xml.Serialization.XmlElement("InputTypeList")]
        public SerializableDictionary<E_ContAnaProcessType, E_InputType> SerializeOnly_InputTypeList
        {
            // The XML element named InputTypeList is written and read through this property. Its
            // setter replaces the dictionary reference, so after loading, a dictionary obtained
            // earlier from InputTypeList is no longer the one this object uses.
            get { return moInputTypeList; }
            set { moInputTypeList = value; }
        }
        /// <summary>前回入力方式設定用
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public SerializableDictionary<E_ContAnaProcessType, E_InputType> InputTypeList
        {
            // Gives code a read-only reference to the same dictionary. It is marked XmlIgnore so
            // that only SerializeOnly_InputTypeList carries the entries in XML.
            get { return moInputTypeList; }
        }

        #endregion

        #region カーソルVerticalHorizontal
        /// <summary>カーソルVerticalHorizontal
        /// </summary>
        [NonSerialized()]
        private readonly CheckEnum<E_CursorVerticalHorizontal> moCheckCursorVerticalHorizontal = new CheckEnum<E_CursorVerticalHorizontal>(E_CursorVerticalHorizontal.Vertical);
        /// <summary>カーソルVerticalHorizontalチェック用
        /// </summary>
        public CheckEnum<E_CursorVerticalHorizontal> CheckCursorVerticalHorizontal
        {
            get { return moCheckCursorVerticalHorizontal; }
        }
        /// <summary>カーソルVerticalHorizontal
        /// </summary>
        public E_CursorVerticalHorizontal CursorVerticalHorizontal
        {
            get { return moCheckCursorVerticalHorizontal.Data; }
            set { moCheckCursorVerticalHorizontal.Data = value; }
        }
        #endregion

        #region カーソルStandardLimitless
        [NonSerialized()]
        private readonly CheckEnum<E_CursorStandardLimitless> moCheckCursorStandardLimitless = new CheckEnum<E_CursorStandardLimitless>(E_CursorStandardLimitless.Standard);
        /// <summary>カーソルStandardLimitlessチェック用
        /// </summary>
        public CheckEnum<E_CursorStandardLimitless> CheckCursorStandardLimitless
        {
            get { return moCheckCursorStandardLimitless; }
        }
        /// <summary>カーソルStandardLimitless
        /// </summary>
        public E_CursorStandardLimitless CursorStandardLimitless
        {
            get { return moCheckCursorStandardLimitless.Data; }
            set { moCheckCursorStandardLimitless.Data = value; }
        }
        #endregion

        #region 繰り返し測定
        /// <summary>繰り返し測定
        /// </summary>
        [NonSerialized()]
        private readonly CheckBool moCheckRepeat = new CheckBool(false);
        /// <summary>繰り返し測定チェック用
        /// </summary>
        public CheckBool CheckRepeat
        {
            get { return moCheckRepeat; }
        }
        /// <summary>繰り返し測定
        /// </summary>
        public bool Repeat
        {
            get { return moCheckRepeat.Data; }
            set { moCheckRepeat.Data = value; }
        }
        #endregion

        #region 詳細設定表示
        /// <summary>詳細設定表示
        /// </summary>
        [NonSerialized()]
        private readonly CheckBool moCheckDetail = new CheckBool(true);
        /// <summary>詳細設定表示チェック用
        /// </summary>
        public CheckBool CheckDetail
        {
            get { return moCheckDetail; }
        }
        /// <summary>詳細設定表示
        /// </summary>
        public bool Detail
        {
            get { return moCheckDetail.Data; }
            set { moCheckDetail.Data = value; }
        }
        #endregion

        #region 連続測定座標自動同期モード
        /// <summary>連続測定座標自動同期モード
        /// </summary>
        [NonSerialized()]
        private readonly CheckBool moCheckCoordSynchroMode = new CheckBool(false);
        /// <summary>連続測定座標自動同期モードチェック用
        /// </summary>
        public CheckBool CheckCoordSynchroMode
        {
            get { return moCheckCoordSynchroMode; }
        }
        /// <summary>連続測定座標自動同期モード
        /// </summary>
        public bool CoordSynchroMode
        {
            get { return moCheckCoordSynchroMode.Data; }
            set { moCheckCoordSynchroMode.Data = value; }
        }
        #endregion

        #region 角度の基準点入力方式
        /// <summary>角度の基準点入力方式
        /// </summary>
        [NonSerialized()]
        private readonly CheckEnum<E_InputType> moCheckAngleBasePointInputType = new CheckEnum<E_InputType>(E_InputType.ElementRecall);
        /// <summary>角度の基準点入力方式チェック用
        /// </summary>
        public CheckEnum<E_InputType> CheckAngleBasePointInputType
        {
            get { return moCheckAngleBasePointInputType; }
        }
        /// <summary>角度の基準点入力方式
        /// </summary>
        public E_InputType AngleBasePointInputType
        {
            // Starts at ElementRecall from the wrapper's constructor argument, unlike InputType,
            // which starts at FormPoint.
            get { return moCheckAngleBasePointInputType.Data; }
            set { moCheckAngleBasePointInputType.Data = value; }
        }
        #endregion

        #region 角度算出要素入力方式
        /// <summary>角度算出要素
        /// </summary>
        [NonSerialized()]
        private readonly CheckEnum<E_InputType> moCheckAngleCalcPointInputType = new CheckEnum<E_InputType>(E_InputType.AngleFormScope);
        /// <summary>角度算出要素チェック用
        /// </summary>
        public CheckEnum<E_InputType> CheckAngleCalcPointInputType
        {
            get { return moCheckAngleCalcPointInputType; }
        }
        /// <summary>角度算出要素
        /// </summary>
        public E_InputType AngleCalcPointInputType
        {
            // Starts as AngleFormScope. AngleCalcPointInputTypeLastValue keeps this value when
            // both angle commands are enabled and no stored entry exists.
            get { return moCheckAngleCalcPointInputType.Data; }
            set { moCheckAngleCalcPointInputType.Data = value; }
        }

        /// <summary>前回入力方式設定用
        /// </summary>
        [NonSerialized()]
        private SerializableDictionary<E_ContAnaProcessType, E_InputType> moAngleCalcPointInputTypeList = new SerializableDictionary<E_ContAnaProcessType, E_InputType>();
        /// <summary>前回入力方式設定用(serialize用)
        /// </summary>
        [System.Xml.Serialization.XmlElement("AngleCalcPointInputTypeList")]
        public SerializableDictionary<E_ContAnaProcessType, E_InputType> SerializeOnly_AngleCalcPointInputTypeList
        {
            // Carries the AngleCalcPointInputTypeList element in XML, replacing the dictionary
            // reference on load the same way SerializeOnly_InputTypeList does.
            get { return moAngleCalcPointInputTypeList; }
            set { moAngleCalcPointInputTypeList = value; }
        }
        /// <summary>前回入力方式設定用
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public SerializableDictionary<E_ContAnaProcessType, E_InputType> AngleCalcPointInputTypeList
        {
            get { return moAngleCalcPointInputTypeList; }
        }
        #endregion

        #region CheckData
        /// <summary>解析条件データチェック
        /// </summary>
        public void CheckData()
        {
        }
        #endregion

        #region GetFirstInputType
        /// <summary>解析処理に対応した前回の入力方式取得。
        /// 入力方式は、Pointデータがなければ前回入力方式へ変更、
        /// Pointデータがあれば現在の入力方式を維持。
        /// </summary>
        /// <param name="oActiveProcess">解析処理</param>
        public void GetFirstInputType(IContAnaProcessExecute oActiveProcess)
        {
            // 測定要素情報であるCalcPointBufferに測定データなし
            if (oActiveProcess.CalcPointBuffer.Count == 0)
            {
                // 解析タイプに応じた前回の入力方式情報に存在する
                if (InputTypeList.ContainsKey(oActiveProcess.ProcessType))
                {
                    // Only reached when the active process has no points yet; a process that
                    // already has points leaves InputType as it is. For example, if
                    // SetFirstInputType earlier stored FormPoint for this process type, an empty
                    // buffer restores FormPoint; with no entry, the process's
                    // InputTypeInfo.DefaultType is used.
                    this.InputType = InputTypeList[oActiveProcess.ProcessType];
                }
                else
                {
                    // デフォルトの入力方式
                    this.InputType = oActiveProcess.InputTypeInfo.DefaultType;
                }
            }
        }
        /// <summary>角度の算出要素の入力方式の前回値設定
        /// </summary>
        public void AngleCalcPointInputTypeLastValue(IContAnaProcessExecute oActiveProcess)
        {
            // 角度算出要素の解析タイプに応じた前回の入力方式情報に存在する
            if (AngleCalcPointInputTypeList.ContainsKey(oActiveProcess.ProcessType))
            {
                // A stored value for this process type takes precedence over the command-state
                // checks below.
                this.AngleCalcPointInputType = AngleCalcPointInputTypeList[oActiveProcess.ProcessType];
            }
            else
            {
                // Both angle commands are looked up on the active process's InputTypeInfo, and
                // their Enabled flags decide the fallback.
                StateCommand oFormPoint = oActiveProcess.InputTypeInfo.GetStateCommand(E_InputType.AngleFormPoint);
                StateCommand oFormScope = oActiveProcess.InputTypeInfo.GetStateCommand(E_InputType.AngleFormScope);
                // 実行可能な場合
                if (oFormPoint.Enabled == true && oFormScope.Enabled == true)
                {
                    // With both angle commands enabled, the current AngleCalcPointInputType
                    // (initially AngleFormScope) is kept unchanged.
                    return;
                }

                // 角度算出要素-指定点入力が実行可能な場合
                if (oFormPoint.Enabled == true)
                {
                    // Only point input is enabled, so it is chosen.
                    this.AngleCalcPointInputType = E_InputType.AngleFormPoint;
                }
                // 角度算出要素-指定範囲入力が実行可能な場合
                else
                {
                    // Reached whenever point input is disabled, whether or not scope input is
                    // enabled, so scope is chosen even when neither command is enabled.
                    this.AngleCalcPointInputType = E_InputType.AngleFormScope;
                }
            }
        }
        #endregion

        #region SetInputType
        /// <summary>入力方式の設定
        /// </summary>
        public void SetFirstInputType(ContAnaProcess.BaseContAnaProcess oActiveProcess)
        {
            // Nothing is recorded unless the process's IsSetFirstInputType returns true.
            if (oActiveProcess.IsSetFirstInputType())
            {
                // The ContainsKey check keeps Add from throwing on a duplicate key. Either branch
                // leaves InputTypeList mapping this process type to the current InputType, which
                // GetFirstInputType later restores.
                if (InputTypeList.ContainsKey(oActiveProcess.ProcessType))
                {
                    InputTypeList[oActiveProcess.ProcessType] = this.InputType;
                }
                else
                {
                    InputTypeList.Add(oActiveProcess.ProcessType, this.InputType);
                }
            }
        }
        #endregion

        #region SetAngleCalcPointInputType
        /// <summary>角度算出要素入力方式の設定
        /// </summary>
        public void SetAngleCalcPointInputType(IContAnaProcessExecute oActiveProcess)
        {
            // Tests and stores InputType, not AngleCalcPointInputType. Any other input type, such
            // as FormPoint or ElementRecall, leaves the dictionary untouched.
            if (this.InputType == E_InputType.AngleFormPoint ||
                this.InputType == E_InputType.AngleFormScope)
            {
                // 入力方式が角度の算出要素方式のうち、前回値がある場合、最後に使用した値の更新、ない場合、データ追加。
                if (AngleCalcPointInputTypeList.ContainsKey(oActiveProcess.ProcessType))
                {
                    // Overwrites the last value for this process type; this entry is what
                    // AngleCalcPointInputTypeLastValue reads back.
                    AngleCalcPointInputTypeList[oActiveProcess.ProcessType] = this.InputType;
                }
                else
                {
                    AngleCalcPointInputTypeList.Add(oActiveProcess.ProcessType, this.InputType);
                }
            }
        }
        #endregion
    }
}
