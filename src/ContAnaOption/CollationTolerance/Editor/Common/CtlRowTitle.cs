/*
 * Header control placed first in each row; it only shows fixed labels laid out by the designer.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Editor.Common
{
    /// <summary>
    /// 公差テーブルのウィンドウ表示用の行タイトルコンポーネントクラス
    /// </summary>
    public partial class CtlRowTitle : UserControl
    {
        public CtlRowTitle()
        {
            InitializeComponent();
        }
    }
}
