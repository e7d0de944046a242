/*
 * Tracks element label counters as a transaction so that label assignment can be rolled back,
 * undone and redone. The constructor and StartNewTransaction snapshot the live counter of each
 * label type into the transaction. GetNextLabel records only a next value as the transaction's
 * final value and leaves the live counter untouched. UndoTransaction writes a transaction's start
 * values back to the live counters, while UpDateTransaction and RedoTransaction write its final
 * values. Undo and Redo then start a fresh transaction from the new live counters; UpDate keeps
 * the current transaction.
 */
using System.Collections.Generic;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData
{

    /// <summary>要素ラベル割り当て管理</summary>
    [System.Serializable]
    public class ElementLabelManager
    {
        /// <summary>コンタ解析管理メンバー変数</summary>
        private ContAnaManager moContAnaManager;

        /// <summary>ラベル割り当ての開始と終了を管理するオブジェクト</summary>
        [System.NonSerialized]
        private ElementLabelManagerTransaction moTransaction;

        /// <summary>
        /// The manager must be stored before StartNewTransaction runs, because that method reads
        /// the manager's live counters; the transaction field is excluded from serialization, so a
        /// deserialized instance does not carry it.
        /// </summary>
        public ElementLabelManager(ContAnaManager oContAnaManager)
        {
            moContAnaManager = oContAnaManager;
            moTransaction = new ElementLabelManagerTransaction();
            StartNewTransaction();
        }

        /// <summary>ラベル割り当て処理のトランザクションを取得する</summary>
        public ElementLabelManagerTransaction CurrentTransaction
        {
            // Returns a copy, so a caller can keep the snapshot, for example for undo, while later
            // SetCounterTo or Start calls on the live transaction leave it unchanged.
            get
            {
                ElementLabelManagerTransaction tmpObj = new ElementLabelManagerTransaction();
                tmpObj.Copy(this.moTransaction);
                return tmpObj;
            }
        }

        /// <summary>次のラベルを取得する</summary>
        /// <param name="eType">ラベル種別</param>
        /// <returns>次のラベル</returns>
        public string GetNextLabel(ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName.ElementLabelNameCond.E_Type eType)
        {
            // The None type yields an empty string and records no counter value.
            if (eType != ElementLabelNameCond.E_Type.None)
            {
                //ラベル文字列取得
                string tempLabel =
                    moContAnaManager.ElementLabelNameCond.GetLabelName(eType);
                //現在カウンター数を取得
                int tempValue =
                    moContAnaManager.ElementLabelNameCond.LabelNameCondLlist[eType].Counter %
                    moContAnaManager.ElementLabelNameCond.LabelNameCondLlist[eType].CheckCounter.Max + 1;
                // The next value wraps at the type's maximum: with CheckCounter.Max 99, Counter 5
                // gives 6 and Counter 99 gives 1. Only the transaction's final value changes here,
                // not the live counter.
                moTransaction.SetCounterTo(eType, tempValue);

                // The returned string is the label name alone; the counter value is not appended
                // here.
                return tempLabel;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// ラベル割り当てを行う前の状態に戻す
        /// </summary>
        public void RollBack()
        {
            // Discards the recorded final values by re-snapshotting the live counters, which
            // GetNextLabel never modified.
            this.StartNewTransaction();
        }

        /// <summary>新しいラベル割り当て処理トランザクションを作る</summary>
        private void StartNewTransaction()
        {
            // Only keys present in LabelNameCondLlist are snapshotted; Start leaves other enum
            // types at their previous transaction values.
            Dictionary<ElementLabelNameCond.E_Type, int> tempDic = new Dictionary<ElementLabelNameCond.E_Type, int>();
            foreach (ElementLabelNameCond.E_Type type in moContAnaManager.ElementLabelNameCond.LabelNameCondLlist.Keys)
            {
                tempDic.Add(type, moContAnaManager.ElementLabelNameCond.LabelNameCondLlist[type].Counter);
            }
            moTransaction.Start(tempDic);
        }

        /// <summary>Undoを行ったときに要素ラベルの状況を処理を行う前の状態に戻すための処理を呼ぶ</summary>
        /// <param name="oTransaction">ラベル割り当て処理のトランザクション</param>
        public void UndoTransaction(ElementLabelManagerTransaction oTransaction)
        {
            foreach (ElementLabelNameCond.E_Type type in moContAnaManager.ElementLabelNameCond.LabelNameCondLlist.Keys)
            {
                // StartValue holds every E_Type value, because the transaction constructor fills
                // all of them, so this lookup finds each key.
                moContAnaManager.ElementLabelNameCond.LabelNameCondLlist[type].Counter = oTransaction.StartValue[type];
            }
            // Restarting makes the next assignment begin from the restored counters rather than
            // from stale final values.
            StartNewTransaction();
        }

        /// <summary>Update可能なコマンドを有しているときのトランザクションの上書き処理を行う</summary>
        /// <param name="oTransaction">ラベル割り当て処理のトランザクション</param>
        public void UpDateTransaction(ElementLabelManagerTransaction oTransaction)
        {
            foreach (ElementLabelNameCond.E_Type type in moContAnaManager.ElementLabelNameCond.LabelNameCondLlist.Keys)
            {
                // Writes the final values to the live counters but keeps the current transaction,
                // so its start values remain available for a later undo.
                moContAnaManager.ElementLabelNameCond.LabelNameCondLlist[type].Counter = oTransaction.FinalValue[type];
            }
        }

        /// <summary>Redoを行ったときに要素ラベルのカウント値を最後に実行した値にする処理を行う</summary>
        /// <param name="oTransaction">ラベル割り当て処理のトランザクション</param>
        public void RedoTransaction(ElementLabelManagerTransaction oTransaction)
        {
            foreach (ElementLabelNameCond.E_Type type in moContAnaManager.ElementLabelNameCond.LabelNameCondLlist.Keys)
            {
                moContAnaManager.ElementLabelNameCond.LabelNameCondLlist[type].Counter = oTransaction.FinalValue[type];
            }
            // After redo, a new transaction starts from the redone counters.
            StartNewTransaction();
        }
    }
}
