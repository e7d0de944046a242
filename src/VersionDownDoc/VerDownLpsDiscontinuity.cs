/*
 * Tells the document export how to treat line-style discontinuity data when it is saved as
 * Doc_Version_101: the data is either dropped or kept as it is, never rewritten.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaElement;
using Brasanor.Selrazo.Tims.Document.File.DocumentExport.VersionDownInterface;
using Brasanor.Selrazo.Tims.SysCond.FileVersion;

namespace Brasanor.Selrazo.Tims.ContAna.VersionDownDoc
{
    /// <summary>
    /// ライン式段差ファイルのバージョンダウンクラス
    /// </summary>
    internal class VerDownLpsDiscontinuity : IVersionDown
    {
        /// <summary>
        /// ライン式段差データ
        /// </summary>
        private DiscontinuityPointData moDisconData;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="oDisconData"></param>
        internal VerDownLpsDiscontinuity(DiscontinuityPointData oDisconData)
        {
            moDisconData = oDisconData;
        }

        /// <summary>
        /// 現在のドキュメントバージョンを返す
        /// </summary>
        public E_DocumentVersion DocumentVersion
        {
            get { return E_DocumentVersion.Doc_Version_101; }
        }

        /// <summary>
        /// 段差リストに結果が登録されていれば削除を行う
        /// </summary>
        /// <returns></returns>
        public bool CheckIsDelete()
        {
            // Delete is requested as soon as the list holds any result: a count of 1 or 3 returns
            // true, and only an empty list returns false.
            if (moDisconData.DiscontinuityList.Count > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// ダウンを行う必要がないので常にfalse
        /// </summary>
        /// <returns></returns>
        public bool CheckIsModify()
        {
            // The data needs no conversion for that version, so modify is always declined and
            // VersionDown has nothing to do.
            return false;
        }

        /// <summary>
        /// 呼ばれることはない
        /// </summary>
        public void VersionDown()
        {
            return;
        }
    }
}
