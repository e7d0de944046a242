/*
 * Selects columns 0 and 1 of a split line, in that order, through AbstractSelector, so each
 * point's first value comes from column 0 and its second from column 1.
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
    /// <summary>XAxsis、YAxsis用選択クラス</summary>
    /// <remarks>insFile.xmlに登録された文字から、X軸データを開放するために使用する。</remarks>
    public class XAxsisYAxsisSelector : AbstractSelector
    {
        /// <summary>１つ目の列番号を返す</summary>
        /// <value>１つ目の列番号</value>
        public override int FirstPosition()
        {
            return 0;
        }

        /// <summary>２つ目の列番号を返す</summary>
        /// <value>２つ目の列番号</value>
        public override int SecondPosition()
        {
            // On a one-field line the clamping in AbstractSelector returns column 0 twice.
            return 1;
        }
    }
}
