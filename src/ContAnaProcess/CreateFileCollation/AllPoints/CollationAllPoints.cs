/*
 * Defines the file-output element that writes every measured point of a collation against design
 * data to a list file. Most members are fixed overrides that tell the base classes how the element
 * behaves: form-scope input, whole-form selection, collation result output, and the file output
 * label. The constructor passes true to the base, so the recalculation condition is shown and
 * taken from the stored defaults, then sets the extension filter. ExecuteAndOutputFile joins the
 * output path, gets sorted point indices from the base Calc_Execute, and has MakeLstFile write
 * both NG and OK points.
 */
using System;
using System.Drawing;

using Brasanor.Selrazo.Tims.Document.Command;
using System.Collections.Generic;
using System.Windows.Forms;

using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;

using Brasanor.Selrazo.Tims.ContAna.ContAnaTools;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Attributes;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.LstData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.ElementDisplay;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.NominalFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreateFileCollation.AllPoints;
using System.Xml.Serialization;
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreateFileCollation.AllPoints
{
    /// <summary>
    /// 設計データ照査全点の計測点ファイル作成
    /// </summary>
    [Serializable()]
    public class CollationAllPoints : CreateFileCollationElement
    {
        /// <summary>
        /// The icon is read from an embedded resource located relative to this type, once for all
        /// instances.
        /// </summary>
        private static Icon moIcon = new Icon(typeof(CollationAllPoints), "CollationAllPoints.ico");

        public override ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName.ElementLabelNameCond.E_Type LabelType
        {
            get
            {
                return ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName.ElementLabelNameCond.E_Type.FileOutput;
            }
        }

        public override E_ContAnaProcessType ProcessType
        {
            get { return E_ContAnaProcessType.AllPoints; }
        }

        public override string ResKeyContAnaProcessName
        {
            get
            {
                return "Res_AllPointsOutput";
            }
        }

        public override Icon Icon
        {
            get { return moIcon; }
        }

        //--------------------------------------------------------------

        /// <summary>
        /// コンストラクター
        /// </summary>
        public CollationAllPoints()
            : base(true)
        {
            //拡張子のフィルター
            this.CreateFileCollationCond.InitFileFileter(
            new LstFilter(), ContAnaCond.SingleItem.FileOutputSelect.E_CreateFileType.ExtAlllst);
        }

        /// <summary>
        /// オブジェクト間のデータのコピー（代入演算子シャロウコピー）は、派生クラスで実装されるためvirtualとする。
        /// </summary>
        /// <param name="oBaseContAnaProcess"> コピー対象のオブジェクト </param>
        public override void Copy(BaseContAnaProcess oBaseContAnaProcess)
        {
            // No extra data is kept here, so copying is left entirely to the base chain.
            base.Copy(oBaseContAnaProcess);
        }

        /// <summary>
        /// 新しくオブジェクトを作成し、演算子のシャローコピーを行ったオブジェクトを返す。
        /// </summary>
        /// <returns></returns>
        public override BaseContAnaProcess CreateContAnaProcess()
        {
            // The new instance is built by the constructor, so it starts from the stored defaults;
            // none of this object's data is carried over.
            CollationAllPoints oCalcPointInput = new CollationAllPoints();
            return oCalcPointInput;
        }

        protected override CreateCondPanel CreateFileCondPanel
        {
            get
            {
                // The control is created inside the delegate, so a fresh CtlCreateFileCollation
                // bound to this element's CreateFileCollationCond is built whenever the delegate
                // is invoked.
                return new CreateCondPanel(() =>
                {
                    CtlCreateFileCollation obj = new CtlCreateFileCollation();

                    obj.InitData(CreateFileCollationCond);

                    return obj;
                });
            }
        }

        public override CalcPointInput.InputTypeInfo InputTypeInfo
        {
            get
            {
                // A new InputTypeInfo is built on every get; the first argument selects form-scope
                // input and the flags are passed positionally as shown.
                InputTypeInfo obj = new InputTypeInfo(E_InputType.FormScope,
                                                                false,
                                                                true,
                                                                false,
                                                                false,
                                                                false,
                                                                false,
                                                                false,
                                                                false);

                return obj;
            }
        }

        public override bool IsFormAllSelect
        {
            get
            {
                return true;
            }
        }

        public override void AddCalcPoint(CalcPointInputTypeResult obj)
        {
            // Each added point goes into CalcPointBuffer; the base IsExecute turns true once the
            // buffer holds at least one entry.
            this.CalcPointBuffer.Add(obj);
        }

        public override E_CalcResultAreaOutputType ResultOutputType
        {
            get { return E_CalcResultAreaOutputType.Collation; }
        }

        public override void ExecuteAndOutputFile()        // ファイル出力画面より呼び出し
        {
            // Directory and file name are joined by plain concatenation with no separator added,
            // so DirectoryName must already end in one for the file to land inside that directory.
            string sFilePath = this.CreateFileCollationCond.FileOutputSelectCond.AllLstFileDesignation.DirectoryName
                              + this.CreateFileCollationCond.FileOutputSelectCond.AllLstFileDesignation.FileName;

            // Calc_Execute returns point indices sorted ascending and throws through
            // OverlapInputScopeError when two scope ranges share an index.
            List<int> calcResult = Calc_Execute();

            // Passing true for both flags writes NG and OK points; MakeLstFile skips points with
            // ERROR status whatever the flags say.
            MakeLstFile(calcResult, sFilePath, true, true);
        }
        public override string ExplanationResKey
        {
            get { return "Res_CalcPointInput"; }
        }

        public override string InfoLogId
        {
            get
            {
                return "I0120600";
            }
        }

        public override void UpdateVersionAfterUpdateCalc(SysCond.FileVersion.VersionInfo oVersionInfo)
        {
            base.UpdateVersionAfterUpdateCalc(oVersionInfo);
            // For documents older than the named version, points are updated after the base
            // update, but only when a comparison result is loaded; otherwise the method returns
            // with the buffer unchanged.
            if (oVersionInfo.IsOld(SysCond.FileVersion.E_DocumentVersion.R8_PCF_Version_5_14))
            {
                if (ContAnaManager.FormDataManager.FormCollationInfo.ComparisonResult == null)
                {
                    return;
                }
                CalcPointBuffer.UpdateCalcPoint();
            }
        }

        public override int HelpMapId
        {
            get
            {
                return 1611060300;
            }
        }
    }
}
