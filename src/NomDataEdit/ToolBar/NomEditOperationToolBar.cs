/*
 * Hosts a C1 toolbar whose eight commands each select one operation for editing the shape model.
 * Each click handler logs a fixed message id and assigns the matching E_OperationType to Value.
 * The private setter stores that value and raises ValueChanged, so listeners read Value to learn
 * which operation was picked. The create and delete commands can be enabled or disabled from
 * outside, and captions come from LoadResource, which the constructor does not call.
 */
using System;
using System.Reflection;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.ContAna.NomDataEdit.DrawControl;

namespace Brasanor.Selrazo.Tims.ContAna.NomDataEdit.ToolBar
{
    public partial class NomEditOperationToolBar : System.Windows.Forms.UserControl, SysCond.MultiLanguage.Component.IMLangComponent
    {
        /// <summary>
        /// Tims日志处理对象
        /// </summary>
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger( MethodBase.GetCurrentMethod().DeclaringType );

        /// <summary>
        /// 表示编辑形状模型时的操作
        /// </summary>
        private NomDataDrawControl.E_OperationType meValue;

        /// <summary>
        /// 当设定值改变时，引发该事件
        /// </summary>
        public event EventHandler ValueChanged;

        /// <summary>
        /// 返回工具条
        /// </summary>
        public C1.Win.C1Command.C1ToolBar ToolBar
        {
            get
            {
                // Exposes the inner toolbar so a host can place or merge it. The commands stay
                // wired to this control's handlers.
                return this.tlbOperations;
            }
        }

        /// <summary>
        /// 表示编辑形状模型时的操作
        /// </summary>
        public NomDataDrawControl.E_OperationType Value
        {
            get
            {
                // Until a command is clicked, this is the enum's default value, because nothing
                // else here assigns meValue.
                return this.meValue;
            }

            private set
            {
                // There is no equality check, so clicking the same command twice raises
                // ValueChanged twice and every click reaches listeners.
                this.meValue = value;

                OnValueChanged();
            }
        }

        /// <summary>
        /// 当设定值改变时，引发该事件
        /// </summary>
        private void OnValueChanged()
        {
            if ( ValueChanged != null )
            {
                // The event args are null, so handlers must take the new operation from Value
                // rather than from e.
                ValueChanged( this, null );
            }
        }



        /// <summary>
        /// 构造函数
        /// </summary>
        public NomEditOperationToolBar()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 加载资源
        /// </summary>
        public void LoadResource()
        {
            foreach ( C1.Win.C1Command.C1Command cmd in chdOperations.Commands )
            {
                // Only commands whose UserData is a non-empty string get text. That string is the
                // resource key set in the designer, and the tooltip repeats the caption.
                string sCmd = cmd.UserData as string;
                if ( !string.IsNullOrEmpty( sCmd ) )
                {
                    cmd.Text = Brasanor.Selrazo.Tims.SysCond.MultiLanguage.ResManager.GetString( sCmd );
                    cmd.ToolTipText = cmd.Text;
                }
            }
        }


        /// <summary>
        /// 用于更新可用状态
        /// </summary>
        /// <param name="tEnabled">新规的可用状态</param>
        public void UpdateCreateState( bool tEnabled )
        {
            // Only the create and delete commands can be switched from outside this class.
            this.cmdCreateSegment.Enabled = tEnabled;
        }

        /// <summary>
        /// 用于更新可用状态
        /// </summary>
        /// <param name="tEnabled">删除的可用状态</param>
        public void UpdateDeleteState( bool tEnabled )
        {
            this.cmdDeleteSegment.Enabled = tEnabled;
        }

        /// <summary>
        /// 当点击[新规]按钮时触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdCreateSegment_Click( object sender, C1.Win.C1Command.ClickEventArgs e )
        {
            moTimsLog.Info( "I0121003" ); // 按下[新规]按钮

            // The log entry is written before the value is set, so it precedes anything the
            // ValueChanged listeners do.
            this.Value = NomDataDrawControl.E_OperationType.CreateSegment;
        }

        /// <summary>
        /// 当点击[删除]按钮时触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdDeleteSegment_Click( object sender, C1.Win.C1Command.ClickEventArgs e )
        {
            moTimsLog.Info( "I0121004" ); // 按下[删除]按钮

            this.Value = NomDataDrawControl.E_OperationType.DeleteSegment;
        }

        /// <summary>
        /// 当点击[X镜像]按钮时触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdXMirror_Click( object sender, C1.Win.C1Command.ClickEventArgs e )
        {
            moTimsLog.Info( "I0121005" ); // 按下[X镜像]按钮

            // The X and Z mirror links share one toolbar group, opened by the delimiter on the X
            // link. Each link still sets its own operation value.
            this.Value = NomDataDrawControl.E_OperationType.XMirror;
        }

        /// <summary>
        /// 当点击[Z镜像]按钮时触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdZMirror_Click( object sender, C1.Win.C1Command.ClickEventArgs e )
        {
            moTimsLog.Info( "I0121006" ); // 按下[Z镜像]按钮

            this.Value = NomDataDrawControl.E_OperationType.ZMirror;
        }

        /// <summary>
        /// 当点击[比例缩放]按钮时触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdDataZoom_Click( object sender, C1.Win.C1Command.ClickEventArgs e )
        {
            moTimsLog.Info( "I0121007" ); // 按下[比例缩放]按钮

            // This command maps to ScaleData. It is unrelated to the zoom combo on
            // NomDataEditToolBar, which edits display conditions.
            this.Value = NomDataDrawControl.E_OperationType.ScaleData;
        }

        /// <summary>
        /// 当点击[法线反转]按钮时触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdNormalInvert_Click( object sender, C1.Win.C1Command.ClickEventArgs e )
        {
            moTimsLog.Info( "I0121008" ); // 按下[法线反转]按钮

            // The invert link starts a new group through its delimiter, shared with the
            // normal-calculation link.
            this.Value = NomDataDrawControl.E_OperationType.InvertNormalVector;
        }

        /// <summary>
        /// 当点击[法线计算]按钮时触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdCalcNormalVectors_Click( object sender, C1.Win.C1Command.ClickEventArgs e )
        {
            moTimsLog.Info( "I0121009" ); // 按下[法线计算]按钮

            this.Value = NomDataDrawControl.E_OperationType.CalcNormalVector;
        }

        /// <summary>
        /// 数据压缩按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdDataThinOut_Click( object sender, C1.Win.C1Command.ClickEventArgs e )
        {
            moTimsLog.Info( "I0121010" ); // 按下[数据压缩]按钮

            // The thin-out command maps to CalcPitch, so listeners must handle it under that
            // value.
            this.Value = NomDataDrawControl.E_OperationType.CalcPitch;
        }


    }
}
