/*
 * Hosts a C1 toolbar that edits one display-condition object through a zoom drop-down, a
 * permission-line toggle and a grid toggle. The control keeps its own NomEditDisplayCond. The
 * toggle handlers flip fields on it, and OnValueChanged then pushes that state back into the
 * buttons and combo through ApplyChanges before raising ValueChanged. Callers read the state
 * through Value and replace it through the setter. Captions come from LoadResource, which the
 * constructor does not call.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Brasanor.Selrazo.Tims.ContAna.NomDataEdit.DrawControl.EditDisplayCond;
using Brasanor.Selrazo.Tims.Log;

namespace Brasanor.Selrazo.Tims.ContAna.NomDataEdit.ToolBar
{
    /// <summary>
    /// 形状加工工具条
    /// </summary>
    public partial class NomDataEditToolBar : System.Windows.Forms.UserControl, SysCond.MultiLanguage.Component.IMLangComponent
    {
        /// <summary>
        /// Tims日志处理对象
        /// </summary>
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(
            MethodBase.GetCurrentMethod().DeclaringType );

        /// <summary>
        /// 选择可选值
        /// </summary>
        private static double[] SelectableValues = new double[] {
            1, 2, 5, 10,20, 50,
            100, 200, 500, 
            1000, 2000, 5000, 
            10000, 20000, 50000,
            100000, 200000, 500000, 
            1000000, 2000000, 5000000,
            10000000 };




        /// <summary>
        /// 表示形状编辑显示条件
        /// </summary>
        private NomEditDisplayCond moValue = new NomEditDisplayCond();



        /// <summary>
        /// 表示形状编辑显示条件
        /// </summary>
        public NomEditDisplayCond Value
        {
            get
            {
                // Hands out a new object filled by Copy from the held state, so a caller never
                // holds the toolbar's own instance.
                NomEditDisplayCond roValue = new NomEditDisplayCond();
                roValue.Copy( moValue );

                return roValue;
            }
            set
            {
                // Copies into the existing instance instead of replacing it. ApplyChanges then
                // syncs the buttons, but ValueChanged is not raised for this assignment.
                moValue.Copy( value );

                ApplyChanges();
            }
        }

        /// <summary>
        /// 当表示形状编辑显示条件改变时
        /// </summary>
        public event EventHandler ValueChanged;
        /// <summary>
        /// 当表示形状编辑显示条件改变时触发
        /// </summary>
        private void OnValueChanged()
        {
            // The buttons and combo are refreshed before notifying, so handlers see the toolbar
            // already matching moValue. The event args are null, so handlers must not read e.
            ApplyChanges();

            if ( ValueChanged != null )
            {
                ValueChanged( this, null );
            }
        }



        /// <summary>
        /// 构造函数
        /// </summary>
        public NomDataEditToolBar()
        {
            // InitializeComponent must run first because SetComboItems uses cmbZoom, which it
            // creates.
            InitializeComponent();

            SetComboItems();
        }

        /// <summary>
        /// 设置下来列表框的选项
        /// </summary>
        private void SetComboItems()
        {
            List<double> rotZoomValues = new List<double>();
            rotZoomValues.AddRange( SelectableValues );

            // The combo gets the permission-line zoom property and a list copy of all 22
            // selectable values, not the static array itself.
            cmbZoom.InitData( moValue.PermissionLineCond.CheckPermissionLineZoom, rotZoomValues );

            cmbZoom.CalculatorResKey = "Res_PermissionLineZoom";
        }

        /// <summary>
        /// 应用设定的值
        /// </summary>
        public void ApplyChanges()
        {
            cmdPermissionLineOnOff.Checked = moValue.PermissionLineCond.IsPermissionLineVisible;
            cmdGridOnOff.Checked = moValue.DisplayGrid;

            cmbZoom.UpdateData();
        }

        /// <summary>
        /// 加载资源
        /// </summary>
        public void LoadResource()
        {
            foreach ( C1.Win.C1Command.C1Command roCmd in chdNomDataEditToolBar.Commands )
            {
                // Commands without a non-empty string key keep their text. The zoom control
                // command also carries a key, so its caption is loaded too.
                string rosCmd = roCmd.UserData as string;
                if ( !string.IsNullOrEmpty( rosCmd ) )
                {
                    roCmd.Text = SysCond.MultiLanguage.ResManager.GetString( rosCmd );
                    roCmd.ToolTipText = roCmd.Text;
                }
            }
        }

        /// <summary>
        /// 当值Zoom选择改变时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbZoom_SelectionChangeCommitted( object sender, EventArgs e )
        {
            // The designer wires this to SelectedIndexChanged, so it runs on any index change,
            // including ones made in code.
            moTimsLog.Info( "I0121000" ); // 按下[Zoom]按钮

            OnValueChanged();
        }
        /// <summary>
        /// 返回工具条
        /// </summary>
        public C1.Win.C1Command.C1ToolBar C1ToolBar
        {
            get
            {
                return this.ctbNomDataEdit;
            }
        }
        /// <summary>
        /// 当鼠标点击[PermissionLineOnOff]按钮时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdPermissionLineOnOff_Click( object sender, C1.Win.C1Command.ClickEventArgs e )
        {
            moTimsLog.Info( "I0121001" ); // 按下[PermissionLineOnOff]按钮

            moValue.PermissionLineCond.IsPermissionLineVisible = !moValue.PermissionLineCond.IsPermissionLineVisible;

            // The zoom combo is enabled only while permission lines are visible. ApplyChanges does
            // not touch Enabled.
            cmbZoom.Enabled = moValue.PermissionLineCond.IsPermissionLineVisible;

            OnValueChanged();
        }

        /// <summary>
        /// 当鼠标点击[GridOnOff]按钮时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdGridOnOff_Click( object sender, C1.Win.C1Command.ClickEventArgs e )
        {
            moTimsLog.Info( "I0121002" ); // 按下[GridOnOff]按钮

            moValue.DisplayGrid = !moValue.DisplayGrid;

            OnValueChanged();
        }

        /// <summary>
        /// 返回保证dValue位于显示比例的最大值之下的最大显示比例。
        /// </summary>
        /// <param name="dValue"></param>
        /// <returns></returns>
        public static double AutoZoomValue( double dValue )
        {
            // Starting from dValue means inputs below the smallest entry (1) come back unchanged.
            // The loop relies on SelectableValues being ascending: it keeps the last entry not
            // greater than dValue and stops at the first larger one. For example, 750 gives 500,
            // 2000 gives 2000, 0.3 gives 0.3, and anything from 10000000 up gives 10000000. NaN
            // never compares greater, so it also gives 10000000.
            double rdValue = dValue;

            for ( int i = 0; i < SelectableValues.Length; i++ )
            {
                if ( SelectableValues[ i ] > dValue )
                {
                    break;
                }

                rdValue = SelectableValues[ i ];
            }

            return rdValue;
        }
    }
}
