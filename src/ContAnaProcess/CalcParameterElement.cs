/*
 * An abstract analysis step that holds a dictionary of parameter values keyed by E_ParameterType
 * and keeps it consistent through XML deserialization and Copy. The serializer-facing property
 * merges incoming entries into the existing dictionary rather than replacing it, then calls an
 * overridable sort hook. Copy reconciles keys in two loops: shared keys copy values in place, keys
 * absent from the source are removed, and source-only keys get new instances. CheckData and
 * UpdateVersion run the base logic first and then visit every stored parameter.
 */
using System;
using System.Collections.Generic;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.SerializationTools.Collections;
using Brasanor.Selrazo.Tims.Document.Statistics.QDas.QDasOutputSetting;
using Brasanor.Selrazo.Tims.Document.Statistics.QDas.KfieldDefinition;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess
{
    /// <summary>
    /// ベースモデル
    /// </summary>
    [Serializable()]
    public abstract class CalcParameterElement : BaseContAnaProcess
    {
        #region　メンバー変数、プロパティ

        /// <summary>
        /// Created with the object, so the setter below merges into it; ParameterList and
        /// SerializeOnly_ParameterList both return this same instance.
        /// </summary>
        private SerializableDictionary<E_ParameterType, ParameterValue> moParameterList = new SerializableDictionary<E_ParameterType, ParameterValue>();

        /// <summary>
        /// 計算結果パラメータリスト
        /// </summary>
        [XmlElement(ElementName = "ParameterList")]
        public SerializableDictionary<E_ParameterType, ParameterValue> SerializeOnly_ParameterList
        {
            get { return moParameterList; }
            set
            {
                // モデルコピー解消対策 ----------
                foreach (var oItem in value.Keys)
                {
                    //既に含まれているか(入力パラメータ重複があったばあい、発生する)
                    if (moParameterList.ContainsKey(oItem))
                    {
                        // For a key already present, the values are copied into the object already
                        // stored, so other references to that ParameterValue stay valid and the
                        // incoming object is not kept.
                        moParameterList[oItem].Copy(value[oItem]);

                        continue;
                    }

                    // For a new key, the incoming object itself is stored, not a copy.
                    moParameterList.Add(oItem, value[oItem]);
                }

                // Runs once after the whole merge; the base version does nothing, and derived
                // classes may reorder the list here.
                SortParameterList();
                // ---------------------------------------
            }
        }

        [XmlIgnore]
        public SerializableDictionary<E_ParameterType, ParameterValue> ParameterList
        {
            get { return moParameterList; }
        }

        [XmlIgnore]
        public override List<IResultParamData> ResultParameterList
        {
            get 
            {
                //ListBoxに設定できるように変換
                List<IResultParamData> oIResultList = new List<IResultParamData>();
                // A new list is built on every get, in the dictionary's enumeration order; it
                // holds the same ParameterValue objects, so changes made through it reach the
                // stored parameters.
                foreach (E_ParameterType oKey in this.ParameterList.Keys)
                {
                    oIResultList.Add(this.ParameterList[oKey]);
                }
                return oIResultList;
            }
        }
        #endregion

        #region メソッド

        /// <summary>
        /// データチェック
        /// </summary>
        public override void CheckData()
        {
           base.CheckData();
            //パラメータチェック
            foreach (KeyValuePair<E_ParameterType, ParameterValue> oParam in this.ParameterList )
            {
                oParam.Value.CheckData();
            }

        }
        
        /// <summary>
        ///   クローンメソッド
        /// </summary>
        /// <param name="oBaseContAnaProcess">コピー元</param>
        public override void Copy(BaseContAnaProcess oBaseContAnaProcess)
        {
            //コピー元をキャスト
            base.Copy(oBaseContAnaProcess);
            // If the source is not a CalcParameterElement this cast throws, after base.Copy has
            // already run.
            CalcParameterElement oCalcParameterElement = (CalcParameterElement)oBaseContAnaProcess;

            // Keys are snapshotted first because the next loop may remove entries, and removing
            // from a dictionary while enumerating it would throw.
            List<E_ParameterType> tmpKeys = new List<E_ParameterType>();
            foreach (E_ParameterType key in this.ParameterList.Keys)
            {
                tmpKeys.Add(key);
            }
            foreach (E_ParameterType oKey in tmpKeys)                             //20130424 foreachの途中で要素の削除不可なため、コレクションを変換
            {
                //Keyがあったら
                if (oCalcParameterElement.ParameterList.ContainsKey(oKey))       //20130324 キー重複があったばあい、発生する
                {
                    // Example: this holds {A, B} and the source holds {B, C}; B is copied in place
                    // here, A is removed below, and C is added by the next loop.
                    this.ParameterList[oKey].Copy(oCalcParameterElement.ParameterList[oKey]);
                }
                else
                {
                    this.ParameterList.Remove(oKey);
                }
            }

            foreach (E_ParameterType oKey2 in oCalcParameterElement.ParameterList.Keys)
            {
                //Keyがなかったら
                if (!this.ParameterList.ContainsKey(oKey2))
                {       
                    // New keys get their own ParameterValue filled from the source's values, so
                    // the two steps do not share that object afterwards.
                    ParameterValue oNewValue = (ParameterValue)Activator.CreateInstance(oCalcParameterElement.ParameterList[oKey2].GetType());
                    oNewValue.Copy(oCalcParameterElement.ParameterList[oKey2]);
                    this.ParameterList.Add(oKey2, oNewValue);
                }
            }


        }


        /// <summary>
        /// デフォルト値を記録
        /// </summary>
        public override void SaveDefault()
        {
            // Adds nothing to the base behaviour.
            base.SaveDefault();
        }
        
        /// <summary>
        /// 計算前提条件の取得
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool RecalcCondCheck(BaseContAnaProcess obj)
        {
            // No condition is added beyond the base check.
            bool blnResult = base.RecalcCondCheck(obj);

            return blnResult;
        }

        /// <summary>
        /// 入力パラメータかどうか
        /// </summary>
        internal virtual bool IsInputParameter
        {
            // Defaults to true; derived classes may override it.
            get { return true; }
        }

        /// <summary>
        /// 旧バージョンの値を更新する
        /// </summary>
        /// <param name="oVersionInfo">更新タイミング渡しのため十分</param>
        public override void UpdateVersion(Tims.SysCond.FileVersion.VersionInfo oVersionInfo)
        {
            base.UpdateVersion(oVersionInfo);

            //QDas外観測定値CSV出力対応
            if (ParameterList != null)
            {
                // Each parameter's QDasParamItem is checked for the appearance measurement type.
                foreach(KeyValuePair<E_ParameterType, ParameterValue> oData in ParameterList)
                {
                    //該当する値だけをチェック
                    QDasOutputSettingUtility.CheckQDasParamItem(MeasurementType.Appearance, oData.Value.QDasParamItem);
                }        
            }

        }

        #endregion
        /// <summary>
        /// パラメータリストを必要ならソートする
        /// </summary>
        protected virtual void SortParameterList()
        {
            //何もしない
        }

    }
}
