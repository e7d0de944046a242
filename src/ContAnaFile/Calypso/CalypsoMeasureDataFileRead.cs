/*
 * Registers the Calypso text file reader for measured data, with its filter, a read priority of 1
 * and a replacement object. The replacement class is chosen once in the constructor from the
 * contour option: a cylinder-specific one when that option is on, the plain one otherwise.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.Common;
using Brasanor.Selrazo.Tims.SysCond;
using Brasanor.Selrazo.Tims.SysCond.CommonDialog;
using Brasanor.Selrazo.Tims.SysCond.OptionManage;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFile.Calypso
{
    /// <summary>
    /// Calypso計測データファイル読込処理クラス
    /// </summary>
    public class CalypsoMeasureDataFileRead : AbstractDataReader
    {
        //--------------------------------------
        // メンバ変数

        /// <summary>Calypsoファイルフィルター</summary>
        IDialogFilter moFilter = new CalypsoFileFilter();
        /// <summary>
        /// Typed as the base class so either replacement variant fits; it is set only in the
        /// constructor.
        /// </summary>
        AbstractDataReplacement moReplacement;  // AbstractDataReplacementに統一


        //--------------------------------------
        // プロパティ

        /// <summary>
        /// Calypsoファイルフィルター
        /// </summary>
        public override IDialogFilter Filter
        {
            //--------------------------------------
            // Get
            get { return moFilter; }
        }


        /// <summary>
        /// 置換え処理クラス
        /// </summary>
        public override AbstractDataReplacement Replacement
        {
            //--------------------------------------
            // Get
            get { return moReplacement; }
        }

        /// <summary>
        /// 読み込み優先度
        /// </summary>
        public override int Level
        {
            //--------------------------------------
            // Get
            get { return 1; }
        }


        //--------------------------------------
        // コンストラクタ

        public CalypsoMeasureDataFileRead()
        {
            // The option is read once at construction, so changing it later does not switch the
            // replacement of an existing instance.
            if (OptionManager.IsContour(E_Option_ContAna.Cylinder))
            {
                moReplacement = new CalypsoMeasureDataFileReplacementCylinder();
            }
            else
            {
                moReplacement = new CalypsoMeasureDataFileReplacement();
            }
        }


    }
}
