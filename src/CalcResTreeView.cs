/*
 * Shows calculation results as an owner-drawn tree. Each node's text starts with a run of spaces
 * that makes the native text area wide enough for a status icon and a measurement icon. OnDrawNode
 * paints those icons over the spaces, then draws the trimmed text after them. The Init methods
 * fill the tree with drawing set to Normal and updates suspended, and their finally blocks restore
 * OwnerDrawText. Expand and collapse events write node state back into the result data, which the
 * builders read to restore it. Clicks and selections are passed on through ClickCalcDataEvent and
 * SelectCalcDataEvent.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.GeneralSettings.DisplaySetting;

namespace Brasanor.Selrazo.Tims.ContAna
{
    namespace ContAnaResultPanel
    {
        public partial class CalcResTreeView : Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangTreeView
        {
            #region Define
            /// <summary>
            /// Horizontal gap in pixels between the status icon, the measurement icon and the text
            /// in OnDrawNode.
            /// </summary>
            const int FIXSIZE = 2;      //アイコンの余白
            const int PADDING = 8;     //アイコン余白数
            const double DUMMYCHARMARGIN = 0.5;
            /// <summary>
            /// Character repeated by GetDummyString to reserve room for the icons in front of each
            /// node's text.
            /// </summary>
            const char DUMMYCHAR = ' ';
            #endregion

            #region [Event]
            /// <summary>
            /// 計測/判定結果をクリックしたときに通知する
            /// </summary>
            public event System.EventHandler<ClickCalcDataEventArgs> ClickCalcDataEvent;
            /// <summary>
            /// 計測/判定結果が選択された時に通知する
            /// </summary>
            public event System.EventHandler<ResultCalcDataEventArgs> SelectCalcDataEvent;
            #endregion

            #region Member
            /// <summary>
            /// Icon edge length in pixels. It sets the size of both icons and of the text row, and
            /// the length of the padding string.
            /// </summary>
            int miIconSize = 16;
            /// <summary>
            /// Cached padding prefix; null means GetDummyString must rebuild it, which
            /// ChangeIconSize forces.
            /// </summary>
            string msDummy;
            /// <summary>
            /// When true, a mouse click no longer moves SelectedNode. Only InitDataGroupEdit sets
            /// it, and nothing here clears it.
            /// </summary>
            bool mtMultiSelectMode = false;
            #endregion

            #region Constructor

            public CalcResTreeView()
            {
                //OwnerDrawを有効化
                this.InitializeComponent();
                // Owner-draw text mode makes the control call OnDrawNode for each node's text
                // area, so the icons can be painted over the padding.
                base.DrawMode = TreeViewDrawMode.OwnerDrawText;
            }
            #endregion

            #region Method
            private void CalcResTreeView_MouseDown( object sender, MouseEventArgs e )
            {
                base.SuspendLayout();
                // Null when the click lands below the last node or on empty space; layout is
                // resumed before leaving so the suspend stays balanced.
                var oNode = base.GetNodeAt( e.X, e.Y );
                if(oNode == null){
                    base.ResumeLayout();
                    return;
                }

                //クリック位置が文字部の場合はイベントを起こさない
                if(oNode.Bounds.X < e.X){
                    if( mtMultiSelectMode == false ) {
                        SelectedNode = oNode;

                    }

                    if(ClickCalcDataEvent != null){
                        var otEvent = new ClickCalcDataEventArgs( oNode, e );
                        ClickCalcDataEvent( this, otEvent);
                    }
                }
                base.ResumeLayout();
            }

            /// <summary>
            /// Only ResultTreeNode selections are reported. Plain TreeNode rows, such as the
            /// CalcInfo lines from InitDataLabelDisplay, select silently.
            /// </summary>
            private void CalcResTreeView_AfterSelect( object sender, TreeViewEventArgs e )
            {
                var oResultNode = e.Node as ResultTreeNode;
                if(oResultNode != null && SelectCalcDataEvent != null ){
                    var oEvent = new ResultCalcDataEventArgs( oResultNode.ResultCalcData );
                    SelectCalcDataEvent(this, oEvent );
                }
            }


            /// <summary>
            /// Adds one flat level of nodes with no children and no expand state. The tooltip takes
            /// the text before the padding is added, so it shows the bare label.
            /// </summary>
            private void LebelOneSet(List<IResultCalcData> oResultCalcDataList, TreeNodeCollection oTreeNodeCollection)
            {
                foreach(IResultCalcData oResultCalcData in oResultCalcDataList)
                {
                    //コレクションの設定
                    var oNode = new ResultTreeNode(oResultCalcData);
                    oNode.ToolTipText = oNode.Text;
                    oNode.Text = GetDummyString() + oNode.Text;
                    oTreeNodeCollection.Add(oNode);
                }
            }

            /// <summary>
            /// Appends to the existing nodes without clearing them, so calling it twice shows each
            /// item twice.
            /// </summary>
            public void InitDataNoChild(List<IResultCalcData> oResultCalcDataList)
            {
                try
                {
                    base.SuspendLayout();

                    base.DrawMode = TreeViewDrawMode.Normal;
                    base.BeginUpdate();

                    this.LebelOneSet(oResultCalcDataList, base.Nodes);
                }
                finally
                {
                    // Switching Scrollable off and back on makes the control apply its scroll
                    // setting again after the bulk change. It sits in finally, so drawing mode and
                    // layout are restored even when building throws.
                    base.Scrollable = false;
                    base.Scrollable = true;
                    base.EndUpdate();
                    base.DrawMode = TreeViewDrawMode.OwnerDrawText;
                    base.ResumeLayout( true );
                }
            }

            /// <summary>
            /// Builds two levels only: top-level items and, for group elements, their direct
            /// children, whose own children are dropped. It also switches clicks into multi-select
            /// mode.
            /// </summary>
            public void InitDataGroupEdit(List<IResultCalcData> oResultCalcDataList)
            {
                try
                {
                    base.SuspendLayout();

                    base.DrawMode = TreeViewDrawMode.Normal;
                    base.BeginUpdate();
                    base.Nodes.Clear();
                    mtMultiSelectMode = true;

                    foreach(var oResultCalcData in oResultCalcDataList){
                        //コレクションの設定
                        var oNode = new ResultTreeNode( oResultCalcData );
                        if(oResultCalcData.IsGroupElement){
                            LebelOneSet(oResultCalcData.ResultCalcDataList, oNode.Nodes);

                            if(oResultCalcData.Expand){
                                // The node's open state comes from the data's Expand flag, so the
                                // tree reopens as it was before the rebuild.
                                oNode.Expand();
                            }else{
                                oNode.Collapse();
                            }
                        }
                        oNode.ToolTipText = oNode.Text;
                        oNode.Text = GetDummyString() + oNode.Text;

                        base.Nodes.Add( oNode );
                    }

                }
                finally
                {
                    base.Scrollable = false;
                    base.Scrollable = true;
                    base.EndUpdate();

                    base.DrawMode = TreeViewDrawMode.OwnerDrawText;
                    base.ResumeLayout(true);
                }
            }

            /// <summary>
            /// Clears and rebuilds the whole tree to any depth through MakeTreeNode.
            /// </summary>
            public void InitData( List<IResultCalcData> oResultCalcDataList )
            {
                base.SuspendLayout();
                try
                {
                    base.DrawMode = TreeViewDrawMode.Normal;
                    base.BeginUpdate();
                    base.Nodes.Clear();

                    MakeTreeNode(Nodes, oResultCalcDataList);
                }
                finally
                {
                    base.Scrollable = false;
                    base.Scrollable = true;
                    base.EndUpdate();
                    base.DrawMode = TreeViewDrawMode.OwnerDrawText;
                    base.ResumeLayout( true );
                }
            }

            /// <summary>
            /// Shows one result with its CalcInfo lines as sibling rows beneath it rather than as
            /// children.
            /// </summary>
            public void InitDataLabelDisplay(IResultCalcData oResultCalcData )
            {
                try
                {
                    base.DrawMode = TreeViewDrawMode.Normal;
                    base.BeginUpdate();
                    base.Nodes.Clear();
                    base.SuspendLayout();
    
                    ResultTreeNode oNode = new ResultTreeNode( oResultCalcData );
                    // A collation error draws the label in the NG colour from the general
                    // settings; OnDrawNode uses DefaultForeColor for this.
                    if(oResultCalcData.Status == E_ProcessCondition.CollationError){
                        var otSetting = ContAnaSystemCond.GetInstance.GeneralSettingAnaResultSettingCond;
                        oNode.DefaultForeColor = otSetting.DispNgColor;
                    }
                    oNode.ToolTipText = oNode.Text;
                    oNode.Text = GetDummyString() + oNode.Text;
                    base.Nodes.Add( oNode );
    
                    //追加客件のコメントを追加する場合
                    if(oResultCalcData.CalcInfo != null){
                        foreach(string sCalcInfo in oResultCalcData.CalcInfo){
                            var oInfoNode = new TreeNode( sCalcInfo );
                            oInfoNode.ToolTipText = oInfoNode.Text;
                            oInfoNode.Text = GetDummyString() + oInfoNode.Text;
                            base.Nodes.Add( oInfoNode );
                        }
                    }
                    // Selecting the result node raises AfterSelect, which reports this result
                    // through SelectCalcDataEvent.
                    SelectedNode = oNode;
                    base.ResumeLayout( true );
                }
                finally
                {
                    base.Scrollable = false;
                    base.Scrollable = true;
                    base.EndUpdate();
                    base.DrawMode = TreeViewDrawMode.OwnerDrawText;
                }
            }

            /// <summary>
            /// Recursive builder. Each node is added to the collection before its children are
            /// built and before Expand or Collapse is called on it.
            /// </summary>
            private void MakeTreeNode( TreeNodeCollection oTreeNode, List<IResultCalcData> oResultCalcDataList )
            {
                ResultTreeNodeList otList = new ResultTreeNodeList( oResultCalcDataList );
                foreach(ResultTreeNode oNode in otList.List){
                    oNode.ToolTipText = oNode.Text;
                    oNode.Text = GetDummyString() + oNode.Text;
                    oTreeNode.Add( oNode );
                    // Group elements recurse to full depth. A non-group item that still has
                    // sub-results gets only one flat level through SetDummyString.
                    if(oNode.ResultCalcData.IsGroupElement){
                        MakeTreeNode(oNode.Nodes, oNode.ResultCalcData.ResultCalcDataList);
                    }else if(oNode.ResultCalcData.IsGroupElement == false &&  oNode.ResultCalcData.ResultCalcDataList.Count > 0){
                        SetDummyString(oNode.Nodes, oNode.ResultCalcData.ResultCalcDataList);
                    }
                    if(oNode.ResultCalcData.Expand){
                        oNode.Expand();
                    }else{
                        oNode.Collapse();
                    }
                }
            }

            /// <summary>
            /// Stores the new open state in the result data so a later InitData restores it.
            /// </summary>
            private void CalcResTreeView_AfterExpand( object sender, TreeViewEventArgs e )
            {
                var oNode = e.Node as ResultTreeNode;
                oNode.ResultCalcData.Expand = true;
            }

            private void CalcResTreeView_AfterCollapse( object sender, TreeViewEventArgs e )
            {
                var oNode = e.Node as ResultTreeNode;
                oNode.ResultCalcData.Expand = false;
            }

            /// <summary>
            /// Row height follows the icon size. Clearing msDummy makes nodes added later get
            /// padding sized for the new icons; existing nodes keep their old padding until the
            /// tree is rebuilt.
            /// </summary>
            public void ChangeIconSize( int iIconSize )
            {
                miIconSize = iIconSize;
                base.ItemHeight = iIconSize;
                msDummy = null;
            }
            #endregion

            #region [Overload]

            /// <summary>
            /// Nodeの描画
            /// </summary>
            protected override void OnDrawNode( DrawTreeNodeEventArgs e )
            {
                var oDrawTreeNode = e.Node as ResultTreeNode;
                // Default background. The branches below replace it with highlight colours for
                // selected nodes.
                Brush oPainteBrush = new SolidBrush( SystemColors.Window );
                Brush oForeBrush;
                if(oDrawTreeNode != null){
                    oForeBrush = new SolidBrush( oDrawTreeNode.DefaultForeColor );
                }else{
                    oForeBrush = new SolidBrush( SystemColors.WindowText );
                }

                // A node whose own colours are already set to highlight keeps them even when it is
                // not the selected node.
                if(oDrawTreeNode != null && (oDrawTreeNode.BackColor == SystemColors.Highlight) && (oDrawTreeNode.ForeColor == SystemColors.HighlightText)){
                    oForeBrush = new SolidBrush( oDrawTreeNode.ForeColor );
                    oPainteBrush = new SolidBrush( oDrawTreeNode.BackColor );

                }else if((e.State & TreeNodeStates.Selected) != 0){
                    oForeBrush = new SolidBrush( SystemColors.HighlightText );
                    oPainteBrush = new SolidBrush( SystemColors.Highlight );
                }else if(SelectedNode != null && SelectedNode.Equals(oDrawTreeNode)){
                    oForeBrush = new SolidBrush( SystemColors.HighlightText );
                    oPainteBrush = new SolidBrush( SystemColors.Highlight );
                }

                Rectangle oRec = e.Bounds;
                var iX = oRec.X;
                var iY = oRec.Y;
                // Without plus/minus glyphs the background fill starts at the left edge instead of
                // at the node's text.
                if(ShowPlusMinus == false){
                    oRec.X = 0;
                }
                // Width runs from the text start to the control's right edge, so the highlight
                // covers the whole rest of the row.
                oRec.Width = base.Width - iX;

                e.Graphics.FillRectangle( oPainteBrush, oRec );

                // Covers both icons and the gap between them: for size 16 that is 16*2+2 = 34 by
                // 16 pixels.
                Rectangle oIconRec = new Rectangle( iX, iY, miIconSize * 2 + FIXSIZE, miIconSize );
                Rectangle oJudgeRec = new Rectangle( iX, iY, miIconSize, miIconSize );
                // Measurement icon starts one icon plus gap to the right: 18 pixels past the text
                // start for size 16.
                iX = iX + miIconSize + FIXSIZE;
                Rectangle oMesureIconRec = new Rectangle( iX, iY, miIconSize, miIconSize );

                // Text starts after both icons: 36 pixels past the text start for size 16.
                iX = iX + miIconSize + FIXSIZE;
                Rectangle oDrawRec = new Rectangle( iX, iY, 0, miIconSize );
                StringFormat otFormat = new StringFormat();
                // Centres the text vertically within the icon-height row.
                otFormat.LineAlignment = StringAlignment.Center;

                // テキスト以外分を白く塗る
                e.Graphics.FillRectangle( new SolidBrush( SystemColors.Window ), oIconRec );

                // 描画
                if(oDrawTreeNode != null){
                    var oStatusIcon = IconManager.CalcJudgeIconManager.GetProcessImage( oDrawTreeNode.ResultCalcData.Status );
                    e.Graphics.DrawIcon( oStatusIcon, oJudgeRec );
                    e.Graphics.DrawIcon( oDrawTreeNode.ResultCalcData.Icon, oMesureIconRec );
                    // TrimStart removes the padding spaces, so only the label is drawn after the
                    // icons.
                    e.Graphics.DrawString( oDrawTreeNode.Text.TrimStart(), this.Font, oForeBrush, oDrawRec, otFormat );
                }else{
                    e.Graphics.DrawString( e.Node.Text.TrimStart(), this.Font, oForeBrush, oDrawRec, otFormat );
                }
            }

            /// <summary>
            /// 描画用文字列の作成
            /// </summary>
            /// <returns></returns>
            internal string GetDummyString()
            {
                if(msDummy != null){
                    return msDummy;
                }

                // Reserves about a quarter of the icon width plus margin in characters. For size
                // 16: (32+4+20)/4 = 14 spaces; for size 24: (48+24)/4 = 18.
                int iCharCnt = (int) Math.Ceiling((miIconSize * 2 + 4 + 20) / 4d);
                msDummy = new string( DUMMYCHAR, iCharCnt );
                return msDummy;
            }

            /// <summary>
            /// Replaces any existing children with one padded level built from the given list,
            /// without recursing or setting expand state.
            /// </summary>
            private void SetDummyString( TreeNodeCollection oTreeNode, List<IResultCalcData> oResultCalcDataList )
            {
                ResultTreeNodeList otList = new ResultTreeNodeList( oResultCalcDataList );
                oTreeNode.Clear();
                foreach(ResultTreeNode oNode in otList.List){
                    oNode.ToolTipText = oNode.Text;
                    oNode.Text = GetDummyString() + oNode.Text;
                    oTreeNode.Add( oNode );
                }

            }

            #endregion
        }
    }
}
