/*
 * Groups the three conditions a file-output process uses: interpolation settings, output
 * destination and CAD file type. Each one lives in its own object created by the field
 * initializer. CheckData and Copy forward to all three in that order, while RecalcCondCheck looks
 * only at interpolation and CAD file type. The public setters let XmlSerializer replace the
 * objects when it reads the XmlElement-named elements.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CadFileType;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FileOutputSelect;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.InterpolationFileOutput;
using Brasanor.Selrazo.Tims.SysCond.CommonDialog;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreateFile
{
    /// <summary>
    /// ファイル作成に使用する条件
    /// </summary>
    [Serializable]
    public class CreateFileCond
    {
        #region 計算条件

        #region 補完ファイル出力条件

        private InterpolationFileOutputCond moInterpolationFileOutputCond = new InterpolationFileOutputCond();

        /// <summary>
        /// 補完条件
        /// </summary>
        [XmlElement(ElementName = "InterpolationFileOutputCond")]
        public InterpolationFileOutputCond InterpolationFileOutputCond
        {
            get { return moInterpolationFileOutputCond; }
            set { moInterpolationFileOutputCond = value; }
        }
        #endregion

        #region ファイル出力先選択条件
        /// <summary>
        /// ファイル出力先選択条件格納フィールド
        /// </summary>
        private FileOutputSelectCond moFileOutputSelectCond = new FileOutputSelectCond();

        /// <summary>
        /// ファイル出力先選択条件格納プロパティ
        /// </summary>
        [XmlElement(ElementName = "FileOutputSelectCond")]
        public FileOutputSelectCond FileOutputSelectCond
        {
            get { return moFileOutputSelectCond; }
            set { moFileOutputSelectCond = value; }
        }
        #endregion


        #region ＣＡＤファイルタイプ
        /// <summary>
        /// ＣＡＤファイルタイプ格納フィールド
        /// </summary>
        private CadFileTypeCond moCadFileTypeCond = new CadFileTypeCond();

        /// <summary>
        /// ＣＡＤファイルタイプ格納プロパティ
        /// </summary>
        [XmlElement(ElementName = "CadFileTypeCond")]
        public CadFileTypeCond CadFileTypeCond
        {
            get { return moCadFileTypeCond; }
            set { moCadFileTypeCond = value; }
        }

        #endregion

        #endregion


        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CreateFileCond()
        {
        }
        #endregion

        /// <summary>
        /// ファイルフィルタを初期化する
        /// </summary>
        /// <param name="oIDialogFilter">ファイルフィルタ設定</param>
        /// <param name="eFileType">CAD定型ファイルタイプ</param>
        public void InitFileFileter(IDialogFilter oIDialogFilter, E_CreateFileType eFileType)
        {
            // The filter and file type are passed to the output-destination condition;
            // CreateCadFormData calls this from its constructor with a DXF filter.
            FileOutputSelectCond.InitFilter(oIDialogFilter, eFileType);
        }

        /// <summary>
        /// 解析条件の内容をチェックする
        /// </summary>
        public void CheckData()
        {
            // The checks run in a fixed order, and an exception thrown by one stops the ones after
            // it.
            InterpolationFileOutputCond.CheckData();
            FileOutputSelectCond.CheckData();
            CadFileTypeCond.CheckData();
        }
        
        /// <summary>
        /// コピーする
        /// </summary>
        public void Copy(CreateFileCond obj)
        {
            // Values are copied into this instance's own sub-condition objects and obj's
            // references are not taken over, so the two CreateFileCond instances share no
            // sub-condition objects afterwards.
            this.InterpolationFileOutputCond.Copy(obj.InterpolationFileOutputCond);
            this.FileOutputSelectCond.Copy(obj.FileOutputSelectCond);
            this.CadFileTypeCond.Copy(obj.CadFileTypeCond);
        }

        /// <summary>
        /// 前回の補完条件と現在の補完条件を比較する。
        /// </summary>
        public bool RecalcCondCheck(CreateFileCond obj)
        {
            // 補間条件
            if (InterpolationFileOutputCond.RecalcCondCheck(obj.InterpolationFileOutputCond))
            {
                // The first difference found returns true. The output destination is not compared,
                // so changing only the file location does not count as a changed condition here.
                return true;
            }

            //CADファイルタイプ
            if (CadFileTypeCond.RecalcCondCheck(obj.CadFileTypeCond))
            {
                return true;
            }

            return false;
        }
    }
}
