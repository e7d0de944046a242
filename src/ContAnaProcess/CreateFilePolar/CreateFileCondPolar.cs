/*
 * Holds the three file-output conditions: polar interpolation, output file selection and CAD file
 * type. It fans validation, copying and change detection out to each of them. Copy fills the
 * existing member objects and does not swap the references, so the three members keep their
 * identity. Change detection looks only at interpolation and CAD type.
 */
using System;
using System.Xml.Serialization;
using Brasanor.Selrazo.Calc2d.Calc.PointArrayData.Interpolation;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CadFileType;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FileOutputSelect;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.InterpolationFileOutputPolar;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreateFile;
using Brasanor.Selrazo.Tims.SysCond.CommonDialog;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.SysCond.OptionManage;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreateFilePolar
{
    /// <summary>
    /// [機　能] ファイル出力条件クラス
    /// </summary>
    [Serializable]
    public class CreateFileCondPolar
    {
        /// <summary>
        /// 補間情報 外部ツール
        /// </summary>
        [XmlElement(ElementName = "InterpolationFileOutputPolarCond")]
        public InterpolationFileOutputPolarCond InterpolationFileOutputPolarCond
        {
            get { return moInterpolationFileOutputPolarCond; }
            set { moInterpolationFileOutputPolarCond = value; }
        }
        InterpolationFileOutputPolarCond moInterpolationFileOutputPolarCond = new InterpolationFileOutputPolarCond();

        /// <summary>
        /// 出力条件 外部ツール
        /// </summary>
        [XmlElement(ElementName = "FileOutputSelectCond")]
        public FileOutputSelectCond FileOutputSelectCond
        {
            get { return moFileOutputSelectCond; }
            set { moFileOutputSelectCond = value; }
        }
        FileOutputSelectCond moFileOutputSelectCond = new FileOutputSelectCond();

        /// <summary>
        /// CAD用ファイル形式情報
        /// </summary>
        [XmlElement(ElementName = "CadFileTypeCond")]
        public CadFileTypeCond CadFileTypeCond
        {
            get { return moCadFileTypeCond; }
            set { moCadFileTypeCond = value; }
        }
        CadFileTypeCond moCadFileTypeCond = new CadFileTypeCond();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CreateFileCondPolar()
        {
        }

        /// <summary>
        /// 出力ファイルのフィルター設定
        /// </summary>
        public void InitFileFileter(IDialogFilter oIDialogFilter, E_CreateFileType eFileType)
        {
            // Hands the dialog filter and file type to the output file selection, which is the
            // only member that uses them.
            this.FileOutputSelectCond.InitFilter(oIDialogFilter, eFileType);
        }

        /// <summary>
        /// 有効なデータであるかどうかを調べる。
        /// </summary>
        public void CheckData()
        {
            // Checked in a fixed order: interpolation, then file selection, then CAD type. The
            // first one that throws stops the later checks.
            this.InterpolationFileOutputPolarCond.CheckData();
            this.FileOutputSelectCond.CheckData();
            this.CadFileTypeCond.CheckData();
        }

        /// <summary>
        /// 項目のコピー
        /// </summary>
        public void Copy(CreateFileCondPolar obj)
        {
            // Each member copies from the matching member of obj. A null obj throws
            // NullReferenceException on this first access.
            this.InterpolationFileOutputPolarCond.Copy(obj.InterpolationFileOutputPolarCond);
            this.FileOutputSelectCond.Copy(obj.FileOutputSelectCond);
            this.CadFileTypeCond.Copy(obj.CadFileTypeCond);
        }

        /// <summary>
        /// 計算実行条件に変更があったかを返す[True：あり、False：なし]
        /// </summary>
        /// <param name="obj">比較対象のファイル出力条件</param>
        /// <returns>計算実行条件に変更があったかを返す[True：あり、False：なし]</returns>
        public bool RecalcCondCheck(CreateFileCondPolar obj)  
        {
            // Checks stop at the first member that reports a change.
            if (this.InterpolationFileOutputPolarCond.RecalcCondCheck(obj.InterpolationFileOutputPolarCond)) 
            {
                return true;
            }
            if (this.CadFileTypeCond.RecalcCondCheck(obj.CadFileTypeCond)) 
            {
                return true;
            }
            // FileOutputSelectCond is never compared, so changing only the output file returns
            // false here.
            return false;
        }
    }
}
