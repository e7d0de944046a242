/*
 * Base for process pages whose processes are kept in a dictionary keyed by process type. Subclass
 * constructors fill that dictionary, and the other members work on the entries already there.
 * Deserialization, CheckData and Copy forward to each ProcessListItem, and MakeProcessList returns
 * the processes whose items are visible.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.SerializationTools.Collections;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaPage
{
    [System.Serializable]
    public abstract class ContAnaProcessPage : ProcessPage
    {
        /// <param name="eProcessType">E_ContAnaProcessType</param>
        protected ContAnaProcessPage(E_ContAnaProcessType eProcessType)
            : base(eProcessType)
        {
            
        }

        /// <summary>
        /// Serialized as element List. The setter merges rather than replaces: each deserialized
        /// item is copied into the item of the same type already present. The instances created by
        /// the constructor therefore survive, and entries absent from the XML keep their
        /// constructed values.
        /// </summary>
        [XmlElement(ElementName = "List")]
        public SerializableDictionary<E_ContAnaProcessType, ProcessListItem> SerializeOnly_ProcessItemList
        {
            get { return this.moProcessItemList; }
            set
            {
                foreach (E_ContAnaProcessType eProcessType in value.Keys)
                {
                    // The key must already exist in the list built by the constructor; a type in
                    // the XML that the page did not add has no item to copy into.
                    this.moProcessItemList[eProcessType].Copy(value[eProcessType]);
                }
            }
        }

        /// <summary>
        /// get List
        /// </summary>
        [XmlIgnore]
        public SerializableDictionary<E_ContAnaProcessType, ProcessListItem> List
        {
            get { return this.moProcessItemList; }
        }

        /// <summary>
        /// Starts empty; subclass constructors add one item per process type.
        /// </summary>
        private SerializableDictionary<E_ContAnaProcessType, ProcessListItem> moProcessItemList = new SerializableDictionary<E_ContAnaProcessType, ProcessListItem>();

        #region パブリックメソッド

        /// <summary>
        /// チェックデータの呼び出し
        /// </summary>
        public override void CheckData()
        {
            // Base data is checked first, then each item in turn.
            base.CheckData();
            foreach(KeyValuePair<E_ContAnaProcessType, ProcessListItem> wkey in this.List)
            {
                wkey.Value.CheckData();
            }
        }

        /// <summary>
        /// データのコピー
        /// </summary>
        /// <param name="obj">ProcessPage</param>
        public override void Copy(ProcessPage obj)
        {
            base.Copy(obj);

            // The cast throws InvalidCastException if obj is not a ContAnaProcessPage. Each key of
            // this page is also looked up in obj's list, so both pages need the same process
            // types.
            ContAnaProcessPage oProcessPage = (ContAnaProcessPage)obj;

            foreach (E_ContAnaProcessType eProcessType in this.List.Keys)
            {
                this.List[eProcessType].Copy(oProcessPage.List[eProcessType]);
            }
        }

        /// <summary>
        /// リストの作成
        /// </summary>
        /// <param name="oStateList"></param>
        /// <returns></returns>
        public override List<IContAnaProcess> MakeProcessList(ContAnaProcessPageList oStateList)
        {
            List<IContAnaProcess> oList = new List<IContAnaProcess>();

            foreach (E_ContAnaProcessType eProcessType in this.List.Keys)
            {
                // An item is included only when both VisibleOption and VisibleProcess are true;
                // oStateList is not used here.
                if (this.List[eProcessType].VisibleOption && this.List[eProcessType].VisibleProcess)
                {
                    oList.Add(this.List[eProcessType].ContAnaProcess);
                }
            }
            return oList;
        }
        #endregion
    }
}
