/*
 * A details-mode ListView that shows one row per parameter of a calculation process, with columns
 * for symbol, measured value, design value, deviation, upper and lower tolerance, and over amount.
 * The designer sets fixed column titles first, and the constructor then replaces them with
 * localized resource strings. A mouse-down on a row selects and focuses that row and raises
 * ClickParamDataEvent, carrying the row's Tag as the parameter data. The file also defines the
 * event argument classes and the tree node types for the process tree. ResultTreeNode wraps one
 * calculation result, and ResultTreeNodeList lets each result add its own nodes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel
{
    /// <summary>
    /// 演算結果一覧::結果データ一覧エリア用。
    /// </summary>
    public class ParamAreaListView : ListView, IMLangComponent
    {
        #region ParamAreaListView
        /// <summary>
        /// 演算プロセスのパラメータ情報がクリックされたイベント。
        /// </summary>
        public event EventHandler<ParamAreaListViewMouseDownEventArgs> ClickParamDataEvent;

        /// <summary>
        /// 演算結果一覧エリア用ListViewのコンストラクタ。
        /// </summary>
        public ParamAreaListView()
        {
            // Must run before LoadResource, because the column header fields that LoadResource
            // writes to are created here. In the reverse order they would still be null.
            InitializeComponent();

            // Replaces the fixed Japanese titles set by the designer with strings for the current
            // language.
            LoadResource();
        }

        /// <summary>
        /// リソースのロード。
        /// </summary>
        public void LoadResource()
        {
            // Public, so it can be called again later to re-apply all seven titles from the
            // resources.
            cmhSymbol.Text = ResManager.GetString("Res_Symbol");
            cmhActual.Text = ResManager.GetString("Res_MeasureValue");
            cmhNominal.Text = ResManager.GetString("Res_DesignCollation");
            cmhDeviation.Text = ResManager.GetString("Res_Deviation");
            cmhUpper.Text = ResManager.GetString("Res_Upper");
            cmhLower.Text = ResManager.GetString("Res_Lower");
            cmhOverQuantity.Text = ResManager.GetString("Res_OverAmount");
        }
        #endregion

        #region イベント
        private void ParamAreaListView_MouseDown(object sender, MouseEventArgs e)
        {
            // Returns null when the point lies below the last row or otherwise outside every item.
            ListViewItem mouseTreeNode = GetItemAt(e.X, e.Y);
            if (mouseTreeNode == null)
            {
                // ヌルの場合は何もしない
                return;
            }

            // The click must lie strictly to the right of the row's left edge. A click exactly at
            // Bounds.X selects nothing and raises nothing.
            if (mouseTreeNode.Bounds.X < e.X)
            {
                #region セルが選択された時のイベント
                // The row is focused and selected before the event is raised, so handlers see the
                // clicked row as the current one. MultiSelect is false, so this selection replaces
                // any earlier one.
                Items[mouseTreeNode.Index].Focused = true;
                Items[mouseTreeNode.Index].Selected = true;

                // With no subscribers the row is still selected, but no event arguments are built.
                if (ClickParamDataEvent != null)
                {
                    // The row's Tag must hold an IResultParamData. Any other object makes the cast
                    // throw InvalidCastException, while a null Tag passes through as null.
                    ResultParamDataEventArgs oResultParamDataEventArgs = new ResultParamDataEventArgs((IResultParamData)mouseTreeNode.Tag);
                    ParamAreaListViewMouseDownEventArgs oLParamAreaListViewMouseDownEventArgs = new ParamAreaListViewMouseDownEventArgs(e, oResultParamDataEventArgs);
                    // Handlers get both the original mouse arguments (button and position) and the
                    // parameter data, so they can, for example, tell a right click apart from a
                    // left click.
                    ClickParamDataEvent(this, oLParamAreaListViewMouseDownEventArgs);
                }
                #endregion
            }
       }
        #endregion

        #region Windows フォーム デザイナで生成されたコード
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private IContainer components;

        /// <summary>
        /// The order of these headers in Columns.AddRange below is their display order;
        /// LoadResource retitles them.
        /// </summary>
        private ColumnHeader cmhSymbol;
        private ColumnHeader cmhActual;
        private ColumnHeader cmhNominal;
        private ColumnHeader cmhDeviation;
        private ColumnHeader cmhUpper;
        private ColumnHeader cmhLower;
        private ColumnHeader cmhOverQuantity;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose and only when it was assigned;
            // the base ListView is disposed in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.cmhSymbol = new ColumnHeader();
            this.cmhActual = new ColumnHeader();
            this.cmhNominal = new ColumnHeader();
            this.cmhDeviation = new ColumnHeader();
            this.cmhUpper = new ColumnHeader();
            this.cmhLower = new ColumnHeader();
            this.cmhOverQuantity = new ColumnHeader();
            this.SuspendLayout();

            this.cmhSymbol.Text = "シンボル";
            this.cmhSymbol.Width = 86;

            this.cmhActual.Text = "実測値";
            this.cmhActual.TextAlign = HorizontalAlignment.Right;
            this.cmhActual.Width = 76;

            this.cmhNominal.Text = "設計値";
            this.cmhNominal.TextAlign = HorizontalAlignment.Right;
            this.cmhNominal.Width = 76;

            this.cmhDeviation.Text = "偏差";
            this.cmhDeviation.TextAlign = HorizontalAlignment.Right;
            this.cmhDeviation.Width = 76;

            this.cmhUpper.Text = "上限許容差";
            this.cmhUpper.TextAlign = HorizontalAlignment.Right;
            this.cmhUpper.Width = 86;

            this.cmhLower.Text = "下限許容差";
            this.cmhLower.TextAlign = HorizontalAlignment.Right;
            this.cmhLower.Width = 86;

            this.cmhOverQuantity.Text = "オーバー量";
            this.cmhOverQuantity.TextAlign = HorizontalAlignment.Right;
            this.cmhOverQuantity.Width = 76;

            this.Columns.AddRange(new[] {
                     this.cmhSymbol,
                     this.cmhActual,
                     this.cmhNominal,
                     this.cmhDeviation,
                     this.cmhUpper,
                     this.cmhLower,
                     this.cmhOverQuantity});
            this.FullRowSelect = true;
            this.HideSelection = false;
            this.MultiSelect = false;
            this.View = View.Details;
            // 
            // ParamAreaListView
            // 
            this.MouseDown += new MouseEventHandler(this.ParamAreaListView_MouseDown);
            this.ResumeLayout(false);
        }
        #endregion
    }

    #region クラス
    /// <summary>
    /// 演算プロセスのイベントクラス。
    /// </summary>
    public class ResultCalcDataEventArgs : EventArgs
    {
        /// <summary>演算プロセス情報をのせたオブジェクト。</summary>
        private readonly IResultCalcData moResultCalcData;

        /// <summary>
        /// 演算プロセス情報をのせたオブジェクト。
        /// </summary>
        public IResultCalcData ResultCalcData
        {
            // Read-only view of the result passed to the constructor; it cannot change for the
            // lifetime of the event arguments.
            get { return moResultCalcData; }
        }

        /// <summary>
        /// 演算プロセスのイベントクラスのコンストラクタ。
        /// </summary>
        /// <param name="oResultCalcData">演算プロセス情報をのせたオブジェクト。</param>
        public ResultCalcDataEventArgs(IResultCalcData oResultCalcData)
        {
            moResultCalcData = oResultCalcData;
        }
    }

    /// <summary>
    /// パラメータのイベントクラス。
    /// </summary>
    public class ResultParamDataEventArgs : EventArgs
    {
        #region 保持
        /// <summary>パラメータ情報をのせたオブジェクト。</summary>
        private readonly IResultParamData moResultParamData;

        /// <summary>
        /// パラメータ情報をのせたオブジェクト。
        /// </summary>
        public IResultParamData ResultParamData
        {
            // Same reference given to the constructor; ParamAreaListView fills it from a row's
            // Tag.
            get { return moResultParamData; }
        }
        #endregion

        #region public
        /// <summary>
        /// パラメータのイベントクラスのコンストラクタ。
        /// </summary>
        /// <param name="oResultParamData">パラメータ情報をのせたオブジェクト。</param>
        public ResultParamDataEventArgs(IResultParamData oResultParamData)
        {
            moResultParamData = oResultParamData;
        }
        #endregion
    }

    /// <summary>
    /// 演算結果一覧::演算プロセス一覧エリア TreeNode拡張。
    /// </summary>
    public class ResultTreeNode : TreeNode
    {
        #region 保持
        /// <summary>
        /// 表示する演算プロセス情報。
        /// </summary>
        private readonly IResultCalcData moResultCalcData;

        /// <summary>
        /// 表示する演算プロセス情報。
        /// </summary>
        public IResultCalcData ResultCalcData
        {
            get { return moResultCalcData; }
        }

        /// <summary>演算プロセスの状態。</summary>
        private E_ProcessCondition meProcessCondition;

        /// <summary>
        /// 演算プロセスの状態。
        /// </summary>
        public E_ProcessCondition ProcessCondition
        {
            // A plain stored value; setting it does not change the node's text, color or image
            // within this class.
            get { return meProcessCondition; }
            set { meProcessCondition = value; }
        }

        /// <summary>文字色。</summary>
        private System.Drawing.Color moDefaultForeColor = System.Drawing.SystemColors.WindowText;

        /// <summary>
        /// 文字色。
        /// </summary>
        public System.Drawing.Color DefaultForeColor
        {
            // Starts as the system window-text color and is stored separately from
            // TreeNode.ForeColor, which this class never sets.
            get { return moDefaultForeColor; }
            set { moDefaultForeColor = value; }
        }
        #endregion

        #region public
        /// <summary>
        /// 演算結果一覧::演算プロセス一覧エリア TreeNode拡張のコンストラクタ。
        /// </summary>
        /// <param name="oResultCalcData">表示する演算プロセス情報。</param>
        public ResultTreeNode(IResultCalcData oResultCalcData)
        {
            // A null result makes the next line throw NullReferenceException.
            moResultCalcData = oResultCalcData;

            // The text is copied once from NameInfo, so later changes to NameInfo do not show on
            // this node.
            Text = moResultCalcData.NameInfo;
        }
        #endregion
    }

    /// <summary>
    /// ResultTreeNodeのリストクラス。
    /// </summary>
    public class ResultTreeNodeList
    {
        /// <summary>
        /// Starts empty. The List property returns this same instance, so callers can read or
        /// modify it directly.
        /// </summary>
        private System.Collections.Generic.List<ResultTreeNode> moList = new System.Collections.Generic.List<ResultTreeNode>();

        /// <summary>
        /// ResultTreeNodeのリストクラスのコンストラクタ。
        /// </summary>
        public ResultTreeNodeList()
        { }

        /// <summary>
        /// ResultTreeNodeのリストクラスのコンストラクタ。
        /// </summary>
        /// <param name="oResultCalcDataList">TreeNodeとして表示させる演算プロセス情報のリスト。</param>
        public ResultTreeNodeList(System.Collections.Generic.List<IResultCalcData> oResultCalcDataList)
        {
            // Each result adds its own nodes by calling back into Add through MakeResultTreeNode;
            // how many nodes a result adds is up to that method. An empty input list leaves this
            // list empty.
            foreach (IResultCalcData oResultCalcData in oResultCalcDataList)
            {
                oResultCalcData.MakeResultTreeNode(this);
            }
        }

        /// <summary>
        /// リストに表示させるオブジェクトを追加。
        /// </summary>
        /// <param name="oNode">表示するオブジェクト。</param>
        public void Add(ResultTreeNode oNode)
        {
            moList.Add(oNode);
        }

        /// <summary>
        /// 表示対象オブジェクトを保持するリスト。
        /// </summary>
        public System.Collections.Generic.List<ResultTreeNode> List
        {
            get { return moList; }
        }
    }

    /// <summary>
    /// 演算プロセスのイベントクラス。
    /// </summary>
    public class ClickCalcDataEventArgs : EventArgs
    {
        /// <summary>クリックした際のツリー状のデータ。</summary>
        private readonly TreeNode moTreeNode;

        /// <summary>
        /// クリックした際のツリー状のデータ。
        /// </summary>
        public TreeNode TreeNode
        {
            get { return moTreeNode; }
        }

        /// <summary>クリックイベントの内容。</summary>
        private readonly MouseEventArgs moMouseEventArgs;

        /// <summary>
        /// クリックイベントの内容。
        /// </summary>
        public MouseEventArgs MouseEventArgs
        {
            get { return moMouseEventArgs; }
        }

        /// <summary>
        /// 演算プロセスのイベントクラスのコンストラクタ。
        /// </summary>
        /// <param name="oTreeNode">ツリー状に表示されるデータ。</param>
        /// <param name="oMouseEventArgs">クリックイベントの内容。</param>
        public ClickCalcDataEventArgs(TreeNode oTreeNode, MouseEventArgs oMouseEventArgs)
        {
            // Stores both the clicked node and the mouse data so handlers can use the node
            // together with the button and position.
            moTreeNode = oTreeNode;
            moMouseEventArgs = oMouseEventArgs;
        }
    }
    #endregion
}
