/*
 * Version-down step for one measurement document, keyed to the Nex030 document version. It never
 * asks for deletion and reports a change only when edge start measurement is on. VersionDown then
 * rewrites the single edge measurement flag from the start and end flags, modifying in place the
 * measurement data held since construction.
 */
using Brasanor.Selrazo.Tims.Document.File.DocumentExport.VersionDownInterface;
using Brasanor.Selrazo.Tims.SysCond.FileVersion;

namespace Brasanor.Selrazo.Tims.ContAna.VersionDownDoc
{
    /// <summary>
    /// Nex030→Nex040のバージョンダウン
    /// </summary>
    internal class VerDownNex030Nex040 : IVersionDown
    {
        /// <summary>変換対象のドキュメント</summary>
        private ContAnaFormData.MeasureFormData.MeasureData moMeasureData;

        #region =============================== Constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="oMeasureData"></param>
        internal VerDownNex030Nex040(ContAnaFormData.MeasureFormData.MeasureData oMeasureData)
        {
            this.moMeasureData = oMeasureData;
        }

        #endregion

        #region =============================== IVersionDown メンバ

        public E_DocumentVersion DocumentVersion
        {
            get { return E_DocumentVersion.VerNex030; }
        }

        public bool CheckIsDelete()
        {
            return false;
        }

        public bool CheckIsModify()
        {
            if (moMeasureData.MeasDataInfo.EdgeStartMeas)
            {
                return true;
            }
            return false;
        }

        public void VersionDown()
        {
            // When neither the start nor the end flag is set, EdgeMeas keeps its current value.
            if (this.moMeasureData.MeasDataInfo.EdgeStartMeas)
            {
                this.moMeasureData.MeasDataInfo.EdgeMeas = false;
            }

            // This check runs after the start flag, so when both flags are set EdgeMeas ends up
            // true.
            if (this.moMeasureData.MeasDataInfo.EdgeEndMeas)
            {
                this.moMeasureData.MeasDataInfo.EdgeMeas = true;
            }
        }

        #endregion
    }
}
