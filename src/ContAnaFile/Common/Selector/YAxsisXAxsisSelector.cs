/*
 * Selects columns 1 and 0 of a split line through AbstractSelector, so each point's first value
 * comes from column 1 and its second from column 0.
 */
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.Document;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Calc2d;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.SysCond.CommonDialog;
using Brasanor.Selrazo.Tims.Resource;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFile.Common.Selector
{
    /// <summary>YAxsis、XAxsis用選択クラス</summary>
    /// <remarks>insFile.xmlに登録された文字から、X軸データを開放するために使用する。</remarks>
    public class YAxsisXAxsisSelector : AbstractSelector
    {
        /// <summary>１つ目の列番号を返す</summary>
        /// <value>１つ目の列番号</value>
        public override int FirstPosition()
        {
            return 1;
        }

        /// <summary>２つ目の列番号を返す</summary>
        /// <value>２つ目の列番号</value>
        public override int SecondPosition()
        {
            // On a one-field line both indexes clamp to 0, so the same field is returned twice.
            return 0;
        }
    }
}
