/*
 * Holds two per-label-type counter maps for one label-assignment transaction: the values at the
 * start and the values after assignment. The constructor fills both maps with 1 for every E_Type
 * value, so a lookup by any enum value succeeds. Start sets both maps from the given counters,
 * SetCounterTo changes only the final map, and Copy and the two getters copy values entry by entry
 * so that no dictionary is shared between instances.
 */
using System;
using System.Collections.Generic;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData
{
    /// <summary>ラベル割り当て処理のトランザクション</summary>
    public class ElementLabelManagerTransaction
    {
        /// <summary>開始時のラベル割り当てカウント値</summary>
        private Dictionary<ElementLabelNameCond.E_Type, int> moInitialValue
            = new Dictionary<ElementLabelNameCond.E_Type, int>();

        /// <summary>処理終了後のラベル割り当てカウント値</summary>
        private Dictionary<ElementLabelNameCond.E_Type, int> moFinalValue
            = new Dictionary<ElementLabelNameCond.E_Type, int>();

        /// <summary>コンストラクタ</summary>
        public ElementLabelManagerTransaction()
        {
            // Enum.GetValues covers every declared E_Type, so both maps always contain all types
            // before any Start call.
            foreach (ElementLabelNameCond.E_Type type in Enum.GetValues(typeof(ElementLabelNameCond.E_Type)))
            {
                moInitialValue.Add(type, 1);
                moFinalValue.Add(type, 1);
            }
        }


        /// <summary>オブジェクトをコピーする</summary>
        /// <param name="oObj">コピー元のオブジェクト</param>
        public void Copy(ElementLabelManagerTransaction oObj)
        {
            // oObj must hold every enum value in both maps; that is true for any instance built by
            // this constructor. StartValue and FinalValue build a new dictionary on each call
            // inside the loop.
            foreach (ElementLabelNameCond.E_Type type in Enum.GetValues(typeof(ElementLabelNameCond.E_Type)))
            {
                moInitialValue[type] = oObj.StartValue[type];
                moFinalValue[type] = oObj.FinalValue[type];
            }
        }

        /// <summary>ラベル割り当て処理トランザクションの開始処理</summary>
        /// <param name="oInitialValues">要素ラベルカウント値</param>
        public void Start(Dictionary<ElementLabelNameCond.E_Type, int> oInitialValues)
        {
            // Types missing from oInitialValues keep their previous start and final values; start
            // and final become equal for the types given.
            foreach (ElementLabelNameCond.E_Type type in oInitialValues.Keys)
            {
                moInitialValue[type] = oInitialValues[type];
                moFinalValue[type] = oInitialValues[type];
            }
        }

        /// <summary>ラベル割り当て処理トランザクションの終了の値をセットする</summary>
        /// <param name="eItem">ラベル種別</param>
        /// <param name="iValue">ラベル割り当てカウント値</param>
        public void SetCounterTo(ElementLabelNameCond.E_Type eItem, int iValue)
        {
            // The indexer adds eItem if it is absent and overwrites it otherwise; the start value
            // is left as it is.
            moFinalValue[eItem] = iValue;
        }

        /// <summary>
        /// 開始時の値セットを取得する
        /// </summary>
        public Dictionary<ElementLabelNameCond.E_Type, int> StartValue
        {
            get
            {
                // Returns a fresh dictionary on each call, so changes a caller makes to it do not
                // reach the transaction.
                Dictionary<ElementLabelNameCond.E_Type, int> tempObj =
                    new Dictionary<ElementLabelNameCond.E_Type, int>();
                foreach (ElementLabelNameCond.E_Type type in moInitialValue.Keys)
                {
                    tempObj.Add(type, moInitialValue[type]);
                }
                return tempObj;
            }
        }

        /// <summary>
        /// 終了時の値セットを取得する
        /// </summary>
        public Dictionary<ElementLabelNameCond.E_Type, int> FinalValue
        {
            get
            {
                // Same copy-on-read as StartValue, applied to the final counters.
                Dictionary<ElementLabelNameCond.E_Type, int> tempObj =
                    new Dictionary<ElementLabelNameCond.E_Type, int>();
                foreach (ElementLabelNameCond.E_Type type in moFinalValue.Keys)
                {
                    tempObj.Add(type, moFinalValue[type]);
                }
                return tempObj;
            }
        }
    }
}
