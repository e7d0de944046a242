// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
using System.Collections.Generic;
using System.Linq;
using Brasanor.Selrazo.Tims.Document.Statistics.QDas.KfieldDefinition;

namespace Brasanor.Selrazo.Tims.Document.Statistics.QDas.QDasOutputSetting
{
    /// <summary>
    /// Q-DAS output settings of a parameter against the K-field definitions of a measurement type
    /// </summary>
    public static class QDasOutputSettingUtility
    {
        /// <summary>Keys of the K-fields that are not deleted and not hidden for eType, in definition order</summary>
        private static IEnumerable<string> VisibleKeys(MeasurementType eType)
        {
            return KfieldDefinitionManager.GetInstance.KfieldDefine.GetKfieldItem
                .Where(o => !o.Value.IsDelete && (!o.Value.IsSelectQDasSetting.TryGetValue(eType, out EnableOrDisable e) || e != EnableOrDisable.Invisible))
                .Select(o => o.Key);
        }

        /// <summary>Default setting of eType: one item (not output) per visible K-field</summary>
        public static QDasParamItem GetCommonDeafultQDasParamItem(MeasurementType eType, bool tIsRemoveIndex)
        {
            QDasParamItem oItem = new QDasParamItem { IsRemoveIndex = tIsRemoveIndex };
            oItem.QDasKeyValueItemList.AddRange(VisibleKeys(eType).Select(s => new QDasKeyValueItem { Key = s }));
            return oItem;
        }

        /// <summary>Number of rows the setting grid of eType shows</summary>
        public static int QDasOutputSettingRowCount(MeasurementType eType)
        {
            return VisibleKeys(eType).Count();
        }

        /// <summary>Adds the default item of every visible K-field of eType that oItem lacks (settings from older files)</summary>
        public static void CheckQDasParamItem(MeasurementType eType, QDasParamItem oItem)
        {
            foreach (QDasKeyValueItem oDefault in GetCommonDeafultQDasParamItem(eType, oItem.IsRemoveIndex).QDasKeyValueItemList)
            {
                if (!oItem.QDasKeyValueItemList.Exists(o => o.Key == oDefault.Key))
                {
                    oItem.QDasKeyValueItemList.Add(oDefault);
                }
            }
        }

        /// <summary>Puts the K-fields of oItem marked for output and visible for eType, and its index choice, into oQDas</summary>
        public static void SetQDasOutput(MeasurementType eType, CompositeDataQDas oQDas, QDasParamItem oItem)
        {
            HashSet<string> oVisible = new HashSet<string>(VisibleKeys(eType));
            oQDas.RemoveIndex |= oItem.IsRemoveIndex;
            oQDas.QDasKeyValueItemList.Clear();
            oQDas.QDasKeyValueItemList.AddRange(oItem.QDasKeyValueItemList.Where(o => o.IsOutput && oVisible.Contains(o.Key)).Select(o => o.Clone()));
        }
    }
}
