/*
 * Process page for file output from collation. Its constructor registers the NG points, all points
 * and information processes, each keyed by the ProcessType it reports, and NGPoints is the initial
 * selected process type.
 */
using System;
using System.Collections.Generic;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreateFileCollation.AllPoints;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreateFileCollation.Information;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreateFileCollation.NGPoints;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaPage.FormCollation.CreateFile
{
    /// <summary>
    /// ファイル出力 照合-折線
    /// </summary>
    [System.Serializable]
    public class CollationCreateFileList : ContAnaProcessPage
    {
        /// <summary>
        /// ファイル出力 照合-折線 初期化
        /// </summary>
        public CollationCreateFileList()
            : base(E_ContAnaProcessType.NGPoints)
        {
            // Each process is wrapped in a ProcessListItem under the type it reports. Later
            // lookups by type, such as deserialization and Copy, therefore find these same items.
            BaseContAnaProcess oProcess;

            oProcess = new CollationNGPoints();
            this.List.Add(oProcess.ProcessType, new ProcessListItem(oProcess));

            oProcess = new CollationAllPoints();
            this.List.Add(oProcess.ProcessType, new ProcessListItem(oProcess));

            oProcess = new CollationInformation();
            this.List.Add(oProcess.ProcessType, new ProcessListItem(oProcess));
        }

        /// <summary>
        /// 処理ページの名称を設定
        /// </summary>
        public override string ProcessTitle
        {
            // Resource key for the page title, shared with the polar coordinate file output page.
            get { return "Res_FileOutput"; }
        }

        /// <summary>
        /// 処理分類	
        /// </summary>
        public override E_FunctionProcessType FunctionProcessType
        {
            // Places this page in the file output category.
            get { return E_FunctionProcessType.FileOutput; }
        }
    }
}
