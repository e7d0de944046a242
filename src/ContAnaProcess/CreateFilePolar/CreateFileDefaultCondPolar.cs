/*
 * Keeps one static default for file-output settings, shared by every element in the process.
 * NewDefault returns a clone of it. An element's SaveDefault copies its values into it, so
 * elements created afterwards start from those values. Copy and CheckData extend the base versions
 * with the display array and the polar file conditions.
 */
using System;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CadFileType;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.InterpolationFileOutputPolar;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreateFilePolar
{
    /// <summary>
    /// [機　能] ファイル出力初期値条件クラス
    /// </summary>
    [Serializable]
    public class CreateFileDefaultCondPolar : ContAnaProcessDefaultCond
    {
        /// <summary>
        /// 表示条件
        /// </summary>
        [XmlElement(ElementName = "DisplayCondArray")]
        public DisplayCondArray DisplayCondArray
        {
            get { return moDisplayCondArray; }
            set { moDisplayCondArray = value; }
        }
        DisplayCondArray moDisplayCondArray = new DisplayCondArray();

        /// <summary>
        /// ファイル出力初期値条件
        /// </summary>
        [XmlElement(ElementName = "CreateFileCondPolar")]
        public CreateFileCondPolar CreateFileCondPolar
        {
            get { return moCreateFileCondPolar; }
            set { moCreateFileCondPolar = value; }
        }
        CreateFileCondPolar moCreateFileCondPolar = new CreateFileCondPolar();

        /// <summary>
        /// The base part is copied first. The cast then throws InvalidCastException if the source
        /// is another default-condition type.
        /// </summary>
        public override void Copy(ContAnaProcessDefaultCond oContAnaProcessDefaultCond)
        {
            base.Copy(oContAnaProcessDefaultCond);
            CreateFileDefaultCondPolar oOne = (CreateFileDefaultCondPolar)oContAnaProcessDefaultCond;
            this.CreateFileCondPolar.Copy(oOne.CreateFileCondPolar);
            this.DisplayCondArray.Copy(oOne.DisplayCondArray);
        }

        /// <summary>
        /// 計算条件の有効値チェックをして、有効なデータであるかどうかを調べる。
        /// </summary>
        public override void CheckData()
        {
            // Base validation runs first, then the display array, then the file conditions. The
            // first failure stops the rest.
            base.CheckData();
            this.DisplayCondArray.CheckData();
            this.CreateFileCondPolar.CheckData();
        }

        /// <summary>
        /// ファイル出力初期値条件取得
        /// </summary>
        public static CreateFileDefaultCondPolar NewDefault()
        {
            // Returns whatever Default.Clone produces, cast to this type. The cast throws if Clone
            // returns another type.
            return (CreateFileDefaultCondPolar)Default.Clone();
        }

        /// <summary>
        /// ファイル出力初期値条件保存
        /// </summary>
        public override void SaveDefault()
        {
            // Default is a static readonly field, so its reference never changes, but its contents
            // are overwritten here. Every later NewDefault reflects these values.
            Default.Copy(this);
        }

        /// <summary>
        /// ファイル出力初期値条件保存用　オブジェクト
        /// </summary>
        static private readonly CreateFileDefaultCondPolar Default = new CreateFileDefaultCondPolar();
    }
}
