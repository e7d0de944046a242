/*
 * Connects NC-program nominal-data import to the nominal reader framework. It hands out an nc
 * filter, an NCNominalDataFileReplacement that builds the design data, and level 0.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.Common;
using Brasanor.Selrazo.Tims.Document; 
using System.Windows.Forms;
using Brasanor.Selrazo.Calc2d;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.Resource;
using Brasanor.Selrazo.Calc2d.PFEval.Element;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.Common.Cutter;
using Brasanor.Selrazo.Tims.SysCond.CommonDialog;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFile.NCData
{
    /// <summary>NCファイル設計値データ読込みクラス</summary>
    /// <remarks>内蔵のNCファイルを読み込み、設計値データを作成する</remarks>
    public class NCNominalDataFileRead : AbstractNominalDataReader
    {
        /// <summary>使用しているファイルフィルター</summary>
        private IDialogFilter moFilter = new NCFileFilter();

        /// <summary>使用しているファイルフィルター</summary>
        public override IDialogFilter Filter
        {
            // The filter and the replacement are field-initialised per reader instance, so every
            // call returns the same objects.
            get { return moFilter; }
        }

        /// <summary>ファイル読込み後のファイル名、ファイル内データ作成クラス</summary>
        private NCNominalDataFileReplacement moReplacement = new NCNominalDataFileReplacement();

        /// <summary>ファイル読込み後のファイル名、ファイル内データ作成クラス</summary>
        /// <value>NCファイルを読み込み、ファイル内データを作成するクラス</value>
        public override AbstractDataReplacement Replacement
        {
            get { return moReplacement; }
        }

        /// <summary>レベル取得</summary>
        /// <value>0</value>
        public override int Level
        {
            // 0 is the lowest level among these readers, against 1 for NC measured data and 4 for
            // both comma readers.
            get { return 0; }
        }
    }
}
