namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel
{
    partial class CtlInputPanel
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ImageList imgCursor;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtlInputPanel));
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.ctbExecuteRight = new C1.Win.C1Command.C1ToolBar();
            this.chdInputPanel = new C1.Win.C1Command.C1CommandHolder();
            this.cmdFormPoint = new C1.Win.C1Command.C1Command();
            this.cmdFormScope = new C1.Win.C1Command.C1Command();
            this.cmdRectangleScope = new C1.Win.C1Command.C1Command();
            this.cmdArbitraryPoint = new C1.Win.C1Command.C1Command();
            this.cmdElementRecall = new C1.Win.C1Command.C1Command();
            this.cmdFormAllSelect = new C1.Win.C1Command.C1Command();
            this.cmdCalculator = new C1.Win.C1Command.C1Command();
            this.cmdExecute = new C1.Win.C1Command.C1Command();
            this.cmdDisplayLayout = new C1.Win.C1Command.C1Command();
            this.cmdDetail = new C1.Win.C1Command.C1Command();
            this.cmdCalcPointReentry = new C1.Win.C1Command.C1Command();
            this.cmdStandardLimitless = new C1.Win.C1Command.C1Command();
            this.cmdVerticalHorizontal = new C1.Win.C1Command.C1Command();
            this.cmdBeforeCalcResult = new C1.Win.C1Command.C1Command();
            this.cmdOrigin = new C1.Win.C1Command.C1Command();
            this.cmdUndo = new C1.Win.C1Command.C1Command();
            this.cmdRepeat = new C1.Win.C1Command.C1Command();
            this.cmdInputNone = new C1.Win.C1Command.C1Command();
            this.cmdInputParameter = new C1.Win.C1Command.C1Command();
            this.cmdInputMouseParallelMove = new C1.Win.C1Command.C1Command();
            this.cmdInputMouseRotationMove = new C1.Win.C1Command.C1Command();
            this.imageMoveList = new System.Windows.Forms.ImageList(this.components);
            this.cmdVerticalArrangement = new C1.Win.C1Command.C1Command();
            this.cmdHorizontalArrangement = new C1.Win.C1Command.C1Command();
            this.cmdAngleFormPoint = new C1.Win.C1Command.C1Command();
            this.cmdAngleFormScope = new C1.Win.C1Command.C1Command();
            this.cmdAngleBasePoint = new C1.Win.C1Command.C1Command();
            this.cmdCursorOriginPoint = new C1.Win.C1Command.C1Command();
            this.cmdCursorOriginPointClear = new C1.Win.C1Command.C1Command();
            this.cmdSegment = new C1.Win.C1Command.C1Command();
            this.cmdElementScope = new C1.Win.C1Command.C1Command();
            this.clkDetail = new C1.Win.C1Command.C1CommandLink();
            this.ctbSituationDependenceRight = new C1.Win.C1Command.C1ToolBar();
            this.clkBeforeCalcResult = new C1.Win.C1Command.C1CommandLink();
            this.ctbAssistRigth = new C1.Win.C1Command.C1ToolBar();
            this.clkCalcPointReentry = new C1.Win.C1Command.C1CommandLink();
            this.clkBackMove = new C1.Win.C1Command.C1CommandLink();
            this.clkVerticalHorizontal = new C1.Win.C1Command.C1CommandLink();
            this.clkRepeat = new C1.Win.C1Command.C1CommandLink();
            this.clkCursorOriginPointClear = new C1.Win.C1Command.C1CommandLink();
            this.ctbCalcPointInputRight = new C1.Win.C1Command.C1ToolBar();
            this.clkFormScope = new C1.Win.C1Command.C1CommandLink();
            this.clkRectangleScope = new C1.Win.C1Command.C1CommandLink();
            this.clkFormAllSelect = new C1.Win.C1Command.C1CommandLink();
            this.clkAngleFormScope = new C1.Win.C1Command.C1CommandLink();
            this.clkSegment = new C1.Win.C1Command.C1CommandLink();
            this.clkElementScope = new C1.Win.C1Command.C1CommandLink();
            this.ctbExecuteLeft = new C1.Win.C1Command.C1ToolBar();
            this.clkDisplayLayout = new C1.Win.C1Command.C1CommandLink();
            this.clkVerticalArrangement = new C1.Win.C1Command.C1CommandLink();
            this.clkHorizontalArrangement = new C1.Win.C1Command.C1CommandLink();
            this.ctbExecute = new C1.Win.C1Command.C1ToolBar();
            this.clkExecute = new C1.Win.C1Command.C1CommandLink();
            this.ctbSituationDependenceLeft = new C1.Win.C1Command.C1ToolBar();
            this.clkOrigin = new C1.Win.C1Command.C1CommandLink();
            this.ctbAssistLeft = new C1.Win.C1Command.C1ToolBar();
            this.clkCalcutator = new C1.Win.C1Command.C1CommandLink();
            this.clkFrontMove = new C1.Win.C1Command.C1CommandLink();
            this.clkStandardLimitless = new C1.Win.C1Command.C1CommandLink();
            this.clkUndo = new C1.Win.C1Command.C1CommandLink();
            this.clkCursorOriginPoint = new C1.Win.C1Command.C1CommandLink();
            this.ctbCalcPointInputLeft = new C1.Win.C1Command.C1ToolBar();
            this.clkFormPoint = new C1.Win.C1Command.C1CommandLink();
            this.clkArbitraryPoint = new C1.Win.C1Command.C1CommandLink();
            this.clkElementRecall = new C1.Win.C1Command.C1CommandLink();
            this.clkAngleFormPoint = new C1.Win.C1Command.C1CommandLink();
            this.clkAngleBasePoint = new C1.Win.C1Command.C1CommandLink();
            this.cctMoveForward = new C1.Win.C1Command.C1CommandControl();
            this.btnTimingButton1 = new Brasanor.Selrazo.Tims.ContAna.NomDataEdit.MoveControl.TimingButton();
            this.cctMoveBack = new C1.Win.C1Command.C1CommandControl();
            this.btnTimingButton2 = new Brasanor.Selrazo.Tims.ContAna.NomDataEdit.MoveControl.TimingButton();
            imgCursor = new System.Windows.Forms.ImageList(this.components);
            this.pnlLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chdInputPanel)).BeginInit();
            this.ctbAssistRigth.SuspendLayout();
            this.ctbAssistLeft.SuspendLayout();
            this.SuspendLayout();
            // 
            // imgCursor
            // 
            imgCursor.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgCursor.ImageStream")));
            imgCursor.TransparentColor = System.Drawing.Color.Transparent;
            imgCursor.Images.SetKeyName(0, "CursorVertical");
            imgCursor.Images.SetKeyName(1, "CursorHorizontal");
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.ctbExecuteRight);
            this.pnlLeft.Controls.Add(this.ctbSituationDependenceRight);
            this.pnlLeft.Controls.Add(this.ctbAssistRigth);
            this.pnlLeft.Controls.Add(this.ctbCalcPointInputRight);
            this.pnlLeft.Controls.Add(this.ctbExecuteLeft);
            this.pnlLeft.Controls.Add(this.ctbExecute);
            this.pnlLeft.Controls.Add(this.ctbSituationDependenceLeft);
            this.pnlLeft.Controls.Add(this.ctbAssistLeft);
            this.pnlLeft.Controls.Add(this.ctbCalcPointInputLeft);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlLeft.Margin = new System.Windows.Forms.Padding(0);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(60, 564);
            this.pnlLeft.TabIndex = 0;
            // 
            // ctbExecuteRight
            // 
            this.ctbExecuteRight.AccessibleName = "Tool Bar";
            this.ctbExecuteRight.AutoSize = false;
            this.ctbExecuteRight.CommandHolder = this.chdInputPanel;
            this.ctbExecuteRight.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.clkDetail});
            this.ctbExecuteRight.Horizontal = false;
            this.ctbExecuteRight.Location = new System.Drawing.Point(30, 402);
            this.ctbExecuteRight.MinButtonSize = 30;
            this.ctbExecuteRight.Movable = false;
            this.ctbExecuteRight.Name = "ctbExecuteRight";
            this.ctbExecuteRight.Size = new System.Drawing.Size(30, 162);
            this.ctbExecuteRight.Text = "c1ToolBar1";
            this.ctbExecuteRight.VisualStyleBase = (C1.Win.C1Command.VisualStyle)11;
            // 
            // chdInputPanel
            // 
            this.chdInputPanel.Commands.Add(this.cmdFormPoint);
            this.chdInputPanel.Commands.Add(this.cmdFormScope);
            this.chdInputPanel.Commands.Add(this.cmdRectangleScope);
            this.chdInputPanel.Commands.Add(this.cmdArbitraryPoint);
            this.chdInputPanel.Commands.Add(this.cmdElementRecall);
            this.chdInputPanel.Commands.Add(this.cmdFormAllSelect);
            this.chdInputPanel.Commands.Add(this.cmdCalculator);
            this.chdInputPanel.Commands.Add(this.cmdExecute);
            this.chdInputPanel.Commands.Add(this.cmdDisplayLayout);
            this.chdInputPanel.Commands.Add(this.cmdDetail);
            this.chdInputPanel.Commands.Add(this.cmdCalcPointReentry);
            this.chdInputPanel.Commands.Add(this.cmdStandardLimitless);
            this.chdInputPanel.Commands.Add(this.cmdVerticalHorizontal);
            this.chdInputPanel.Commands.Add(this.cmdBeforeCalcResult);
            this.chdInputPanel.Commands.Add(this.cmdOrigin);
            this.chdInputPanel.Commands.Add(this.cmdUndo);
            this.chdInputPanel.Commands.Add(this.cmdRepeat);
            this.chdInputPanel.Commands.Add(this.cmdInputNone);
            this.chdInputPanel.Commands.Add(this.cmdInputParameter);
            this.chdInputPanel.Commands.Add(this.cmdInputMouseParallelMove);
            this.chdInputPanel.Commands.Add(this.cmdInputMouseRotationMove);
            this.chdInputPanel.Commands.Add(this.cctMoveForward);
            this.chdInputPanel.Commands.Add(this.cctMoveBack);
            this.chdInputPanel.Commands.Add(this.cmdVerticalArrangement);
            this.chdInputPanel.Commands.Add(this.cmdHorizontalArrangement);
            this.chdInputPanel.Commands.Add(this.cmdAngleFormPoint);
            this.chdInputPanel.Commands.Add(this.cmdAngleFormScope);
            this.chdInputPanel.Commands.Add(this.cmdAngleBasePoint);
            this.chdInputPanel.Commands.Add(this.cmdCursorOriginPoint);
            this.chdInputPanel.Commands.Add(this.cmdCursorOriginPointClear);
            this.chdInputPanel.Commands.Add(this.cmdSegment);
            this.chdInputPanel.Commands.Add(this.cmdElementScope);
            this.chdInputPanel.ImageList = imgCursor;
            this.chdInputPanel.Owner = this;
            // 
            // cmdFormPoint
            // 
            this.cmdFormPoint.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdFormPoint.Icon")));
            this.cmdFormPoint.Name = "cmdFormPoint";
            this.cmdFormPoint.Text = "形状点入力";
            this.cmdFormPoint.Click += new C1.Win.C1Command.ClickEventHandler(this.OnMenuItemInputFrame_Click);
            // 
            // cmdFormScope
            // 
            this.cmdFormScope.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdFormScope.Icon")));
            this.cmdFormScope.Name = "cmdFormScope";
            this.cmdFormScope.Text = "形状範囲入力";
            this.cmdFormScope.Click += new C1.Win.C1Command.ClickEventHandler(this.OnMenuItemInputFrame_Click);
            // 
            // cmdRectangleScope
            // 
            this.cmdRectangleScope.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdRectangleScope.Icon")));
            this.cmdRectangleScope.Name = "cmdRectangleScope";
            this.cmdRectangleScope.Text = "矩形領域入力";
            this.cmdRectangleScope.Click += new C1.Win.C1Command.ClickEventHandler(this.OnMenuItemInputFrame_Click);
            // 
            // cmdArbitraryPoint
            // 
            this.cmdArbitraryPoint.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdArbitraryPoint.Icon")));
            this.cmdArbitraryPoint.Name = "cmdArbitraryPoint";
            this.cmdArbitraryPoint.Text = "任意点入力";
            this.cmdArbitraryPoint.Click += new C1.Win.C1Command.ClickEventHandler(this.OnMenuItemInputFrame_Click);
            // 
            // cmdElementRecall
            // 
            this.cmdElementRecall.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdElementRecall.Icon")));
            this.cmdElementRecall.Name = "cmdElementRecall";
            this.cmdElementRecall.Text = "要素リコール";
            this.cmdElementRecall.Click += new C1.Win.C1Command.ClickEventHandler(this.OnMenuItemInputFrame_Click);
            // 
            // cmdFormAllSelect
            // 
            this.cmdFormAllSelect.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdFormAllSelect.Icon")));
            this.cmdFormAllSelect.Name = "cmdFormAllSelect";
            this.cmdFormAllSelect.Text = "形状全点";
            this.cmdFormAllSelect.Click += new C1.Win.C1Command.ClickEventHandler(this.OnMenuItemFrame_Click);
            // 
            // cmdCalculator
            // 
            this.cmdCalculator.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdCalculator.Icon")));
            this.cmdCalculator.Name = "cmdCalculator";
            this.cmdCalculator.Text = "電卓";
            this.cmdCalculator.Click += new C1.Win.C1Command.ClickEventHandler(this.OnMenuItemInput_Click);
            // 
            // cmdExecute
            // 
            this.cmdExecute.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdExecute.Icon")));
            this.cmdExecute.Name = "cmdExecute";
            this.cmdExecute.Text = "実行";
            this.cmdExecute.Click += new C1.Win.C1Command.ClickEventHandler(this.OnMenuItemFrame_Click);
            // 
            // cmdDisplayLayout
            // 
            this.cmdDisplayLayout.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdDisplayLayout.Icon")));
            this.cmdDisplayLayout.Name = "cmdDisplayLayout";
            this.cmdDisplayLayout.Text = "表示レイアウト";
            this.cmdDisplayLayout.Click += new C1.Win.C1Command.ClickEventHandler(this.OnMenuItemFrame_Click);
            // 
            // cmdDetail
            // 
            this.cmdDetail.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdDetail.Icon")));
            this.cmdDetail.Name = "cmdDetail";
            this.cmdDetail.Text = "詳細";
            this.cmdDetail.Click += new C1.Win.C1Command.ClickEventHandler(this.OnMenuItemFrameProcess_Click);
            // 
            // cmdCalcPointReentry
            // 
            this.cmdCalcPointReentry.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdCalcPointReentry.Icon")));
            this.cmdCalcPointReentry.Name = "cmdCalcPointReentry";
            this.cmdCalcPointReentry.Text = "計算点再登録";
            this.cmdCalcPointReentry.Click += new C1.Win.C1Command.ClickEventHandler(this.OnMenuItemFrameProcess_Click);
            // 
            // cmdStandardLimitless
            // 
            this.cmdStandardLimitless.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdStandardLimitless.Icon")));
            this.cmdStandardLimitless.Name = "cmdStandardLimitless";
            this.cmdStandardLimitless.Text = "標準無限";
            this.cmdStandardLimitless.Click += new C1.Win.C1Command.ClickEventHandler(this.OnMenuItemFrame_Click);
            // 
            // cmdVerticalHorizontal
            // 
            this.cmdVerticalHorizontal.ImageIndex = 0;
            this.cmdVerticalHorizontal.Name = "cmdVerticalHorizontal";
            this.cmdVerticalHorizontal.Text = "縦横";
            this.cmdVerticalHorizontal.Click += new C1.Win.C1Command.ClickEventHandler(this.OnMenuItemFrame_Click);
            // 
            // cmdBeforeCalcResult
            // 
            this.cmdBeforeCalcResult.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdBeforeCalcResult.Icon")));
            this.cmdBeforeCalcResult.Name = "cmdBeforeCalcResult";
            this.cmdBeforeCalcResult.Text = "直前の要素";
            this.cmdBeforeCalcResult.Click += new C1.Win.C1Command.ClickEventHandler(this.OnMenuItemFrameProcess_Click);
            // 
            // cmdOrigin
            // 
            this.cmdOrigin.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdOrigin.Icon")));
            this.cmdOrigin.Name = "cmdOrigin";
            this.cmdOrigin.Text = "原点";
            this.cmdOrigin.Click += new C1.Win.C1Command.ClickEventHandler(this.OnMenuItemFrameProcess_Click);
            // 
            // cmdUndo
            // 
            this.cmdUndo.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdUndo.Icon")));
            this.cmdUndo.Name = "cmdUndo";
            this.cmdUndo.Text = "元に戻す";
            this.cmdUndo.Click += new C1.Win.C1Command.ClickEventHandler(this.OnMenuItemFrameProcessInput_Click);
            // 
            // cmdRepeat
            // 
            this.cmdRepeat.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdRepeat.Icon")));
            this.cmdRepeat.Name = "cmdRepeat";
            this.cmdRepeat.Text = "リピート";
            this.cmdRepeat.Click += new C1.Win.C1Command.ClickEventHandler(this.OnMenuItem_Click);
            // 
            // cmdInputNone
            // 
            this.cmdInputNone.Name = "cmdInputNone";
            this.cmdInputNone.Text = "入力無し";
            this.cmdInputNone.Click += new C1.Win.C1Command.ClickEventHandler(this.OnMenuItemInputFrame_Click);
            // 
            // cmdInputParameter
            // 
            this.cmdInputParameter.Name = "cmdInputParameter";
            this.cmdInputParameter.Text = "パラメータ入力";
            this.cmdInputParameter.Click += new C1.Win.C1Command.ClickEventHandler(this.OnMenuItemInputFrame_Click);
            // 
            // cmdInputMouseParallelMove
            // 
            this.cmdInputMouseParallelMove.Name = "cmdInputMouseParallelMove";
            this.cmdInputMouseParallelMove.Text = "形状平行移動点入力";
            this.cmdInputMouseParallelMove.Click += new C1.Win.C1Command.ClickEventHandler(this.OnMenuItemInputFrame_Click);
            // 
            // cmdInputMouseRotationMove
            // 
            this.cmdInputMouseRotationMove.Name = "cmdInputMouseRotationMove";
            this.cmdInputMouseRotationMove.Text = "マウス回転移動処理点入力";
            this.cmdInputMouseRotationMove.Click += new C1.Win.C1Command.ClickEventHandler(this.OnMenuItemInputFrame_Click);
            // 
            // imageMoveList
            // 
            this.imageMoveList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageMoveList.ImageStream")));
            this.imageMoveList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageMoveList.Images.SetKeyName(0, "MoveBack.ico");
            this.imageMoveList.Images.SetKeyName(1, "MoveBefore.ico");
            this.imageMoveList.Images.SetKeyName(2, "MoveDown.ico");
            this.imageMoveList.Images.SetKeyName(3, "MoveUp.ico");
            // 
            // cmdVerticalArrangement
            // 
            this.cmdVerticalArrangement.Enabled = false;
            this.cmdVerticalArrangement.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdVerticalArrangement.Icon")));
            this.cmdVerticalArrangement.Name = "cmdVerticalArrangement";
            this.cmdVerticalArrangement.Text = "高さ揃え";
            this.cmdVerticalArrangement.Click += new C1.Win.C1Command.ClickEventHandler(this.OnMenuItemFrame_Click);
            // 
            // cmdHorizontalArrangement
            // 
            this.cmdHorizontalArrangement.Enabled = false;
            this.cmdHorizontalArrangement.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdHorizontalArrangement.Icon")));
            this.cmdHorizontalArrangement.Name = "cmdHorizontalArrangement";
            this.cmdHorizontalArrangement.Text = "横揃え";
            this.cmdHorizontalArrangement.Click += new C1.Win.C1Command.ClickEventHandler(this.OnMenuItemFrame_Click);
            // 
            // cmdAngleFormPoint
            // 
            this.cmdAngleFormPoint.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdAngleFormPoint.Icon")));
            this.cmdAngleFormPoint.Name = "cmdAngleFormPoint";
            this.cmdAngleFormPoint.Text = "角度形状点入力";
            this.cmdAngleFormPoint.Click += new C1.Win.C1Command.ClickEventHandler(this.OnMenuItemInputFrame_Click);
            // 
            // cmdAngleFormScope
            // 
            this.cmdAngleFormScope.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdAngleFormScope.Icon")));
            this.cmdAngleFormScope.Name = "cmdAngleFormScope";
            this.cmdAngleFormScope.Text = "角度形状範囲入力";
            this.cmdAngleFormScope.Click += new C1.Win.C1Command.ClickEventHandler(this.OnMenuItemInputFrame_Click);
            // 
            // cmdAngleBasePoint
            // 
            this.cmdAngleBasePoint.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdAngleBasePoint.Icon")));
            this.cmdAngleBasePoint.Name = "cmdAngleBasePoint";
            this.cmdAngleBasePoint.Click += new C1.Win.C1Command.ClickEventHandler(this.OnMenuItemFrame_Click);
            // 
            // cmdCursorOriginPoint
            // 
            this.cmdCursorOriginPoint.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdCursorOriginPoint.Icon")));
            this.cmdCursorOriginPoint.Name = "cmdCursorOriginPoint";
            this.cmdCursorOriginPoint.Text = "カーソル原点";
            this.cmdCursorOriginPoint.Click += new C1.Win.C1Command.ClickEventHandler(this.OnMenuItemFrame_Click);
            // 
            // cmdCursorOriginPointClear
            // 
            this.cmdCursorOriginPointClear.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdCursorOriginPointClear.Icon")));
            this.cmdCursorOriginPointClear.Name = "cmdCursorOriginPointClear";
            this.cmdCursorOriginPointClear.Text = "カーソル原点クリア";
            this.cmdCursorOriginPointClear.Click += new C1.Win.C1Command.ClickEventHandler(this.OnMenuItemFrame_Click);
            // 
            // cmdSegment
            // 
            this.cmdSegment.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdSegment.Icon")));
            this.cmdSegment.Name = "cmdSegment";
            this.cmdSegment.Text = "セグメント入力";
            this.cmdSegment.Click += new C1.Win.C1Command.ClickEventHandler(this.OnMenuItemInputFrame_Click);
            // 
            // cmdElementScope
            // 
            this.cmdElementScope.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdElementScope.Icon")));
            this.cmdElementScope.Name = "cmdElementScope";
            this.cmdElementScope.Text = "要素点範囲入力";
            this.cmdElementScope.Click += new C1.Win.C1Command.ClickEventHandler(this.OnMenuItemInputFrame_Click);
            // 
            // clkDetail
            // 
            this.clkDetail.Command = this.cmdDetail;
            // 
            // ctbSituationDependenceRight
            // 
            this.ctbSituationDependenceRight.AccessibleName = "Tool Bar";
            this.ctbSituationDependenceRight.AutoSize = false;
            this.ctbSituationDependenceRight.CommandHolder = this.chdInputPanel;
            this.ctbSituationDependenceRight.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.clkBeforeCalcResult});
            this.ctbSituationDependenceRight.Horizontal = false;
            this.ctbSituationDependenceRight.Location = new System.Drawing.Point(30, 330);
            this.ctbSituationDependenceRight.MinButtonSize = 30;
            this.ctbSituationDependenceRight.Movable = false;
            this.ctbSituationDependenceRight.Name = "ctbSituationDependenceRight";
            this.ctbSituationDependenceRight.Size = new System.Drawing.Size(30, 32);
            this.ctbSituationDependenceRight.Text = "c1ToolBar1";
            this.ctbSituationDependenceRight.VisualStyleBase = (C1.Win.C1Command.VisualStyle)11;
            // 
            // clkBeforeCalcResult
            // 
            this.clkBeforeCalcResult.Command = this.cmdBeforeCalcResult;
            // 
            // ctbAssistRigth
            // 
            this.ctbAssistRigth.AccessibleName = "Tool Bar";
            this.ctbAssistRigth.AutoSize = false;
            this.ctbAssistRigth.CommandHolder = this.chdInputPanel;
            this.ctbAssistRigth.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.clkCalcPointReentry,
            this.clkBackMove,
            this.clkVerticalHorizontal,
            this.clkRepeat,
            this.clkCursorOriginPointClear});
            this.ctbAssistRigth.Controls.Add(this.btnTimingButton2);
            this.ctbAssistRigth.Horizontal = false;
            this.ctbAssistRigth.Location = new System.Drawing.Point(30, 180);
            this.ctbAssistRigth.MinButtonSize = 30;
            this.ctbAssistRigth.Movable = false;
            this.ctbAssistRigth.Name = "ctbAssistRigth";
            this.ctbAssistRigth.Size = new System.Drawing.Size(30, 150);
            this.ctbAssistRigth.Text = "c1ToolBar1";
            this.ctbAssistRigth.VisualStyleBase = (C1.Win.C1Command.VisualStyle)11;
            // 
            // clkCalcPointReentry
            // 
            this.clkCalcPointReentry.Command = this.cmdCalcPointReentry;
            // 
            // clkBackMove
            // 
            this.clkBackMove.Command = this.cctMoveBack;
            this.clkBackMove.SortOrder = 1;
            // 
            // clkVerticalHorizontal
            // 
            this.clkVerticalHorizontal.Command = this.cmdVerticalHorizontal;
            this.clkVerticalHorizontal.SortOrder = 2;
            // 
            // clkRepeat
            // 
            this.clkRepeat.Command = this.cmdRepeat;
            this.clkRepeat.SortOrder = 3;
            // 
            // clkCursorOriginPointClear
            // 
            this.clkCursorOriginPointClear.Command = this.cmdCursorOriginPointClear;
            this.clkCursorOriginPointClear.SortOrder = 4;
            // 
            // ctbCalcPointInputRight
            // 
            this.ctbCalcPointInputRight.AccessibleName = "Tool Bar";
            this.ctbCalcPointInputRight.AutoSize = false;
            this.ctbCalcPointInputRight.CommandHolder = this.chdInputPanel;
            this.ctbCalcPointInputRight.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.clkFormScope,
            this.clkRectangleScope,
            this.clkFormAllSelect,
            this.clkAngleFormScope,
            this.clkSegment,
            this.clkElementScope});
            this.ctbCalcPointInputRight.Horizontal = false;
            this.ctbCalcPointInputRight.Location = new System.Drawing.Point(30, 0);
            this.ctbCalcPointInputRight.MinButtonSize = 30;
            this.ctbCalcPointInputRight.Movable = false;
            this.ctbCalcPointInputRight.Name = "ctbCalcPointInputRight";
            this.ctbCalcPointInputRight.Size = new System.Drawing.Size(30, 180);
            this.ctbCalcPointInputRight.Text = "c1ToolBar1";
            this.ctbCalcPointInputRight.VisualStyleBase = (C1.Win.C1Command.VisualStyle)11;
            // 
            // clkFormScope
            // 
            this.clkFormScope.Command = this.cmdFormScope;
            // 
            // clkRectangleScope
            // 
            this.clkRectangleScope.Command = this.cmdRectangleScope;
            this.clkRectangleScope.SortOrder = 1;
            // 
            // clkFormAllSelect
            // 
            this.clkFormAllSelect.Command = this.cmdFormAllSelect;
            this.clkFormAllSelect.SortOrder = 2;
            // 
            // clkAngleFormScope
            // 
            this.clkAngleFormScope.Command = this.cmdAngleFormScope;
            this.clkAngleFormScope.SortOrder = 3;
            // 
            // clkSegment
            // 
            this.clkSegment.Command = this.cmdSegment;
            this.clkSegment.SortOrder = 4;
            // 
            // clkElementScope
            // 
            this.clkElementScope.Command = this.cmdElementScope;
            this.clkElementScope.SortOrder = 5;
            // 
            // ctbExecuteLeft
            // 
            this.ctbExecuteLeft.AccessibleName = "Tool Bar";
            this.ctbExecuteLeft.AutoSize = false;
            this.ctbExecuteLeft.CommandHolder = this.chdInputPanel;
            this.ctbExecuteLeft.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.clkDisplayLayout,
            this.clkVerticalArrangement,
            this.clkHorizontalArrangement});
            this.ctbExecuteLeft.Horizontal = false;
            this.ctbExecuteLeft.Location = new System.Drawing.Point(0, 402);
            this.ctbExecuteLeft.MinButtonSize = 30;
            this.ctbExecuteLeft.Movable = false;
            this.ctbExecuteLeft.Name = "ctbExecuteLeft";
            this.ctbExecuteLeft.Size = new System.Drawing.Size(30, 162);
            this.ctbExecuteLeft.Text = "c1ToolBar1";
            this.ctbExecuteLeft.VisualStyleBase = (C1.Win.C1Command.VisualStyle)11;
            // 
            // clkDisplayLayout
            // 
            this.clkDisplayLayout.Command = this.cmdDisplayLayout;
            // 
            // clkVerticalArrangement
            // 
            this.clkVerticalArrangement.Command = this.cmdVerticalArrangement;
            this.clkVerticalArrangement.SortOrder = 1;
            // 
            // clkHorizontalArrangement
            // 
            this.clkHorizontalArrangement.Command = this.cmdHorizontalArrangement;
            this.clkHorizontalArrangement.SortOrder = 2;
            // 
            // ctbExecute
            // 
            this.ctbExecute.AccessibleName = "Tool Bar";
            this.ctbExecute.AutoSize = false;
            this.ctbExecute.CommandHolder = this.chdInputPanel;
            this.ctbExecute.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.clkExecute});
            this.ctbExecute.Horizontal = false;
            this.ctbExecute.Location = new System.Drawing.Point(0, 362);
            this.ctbExecute.MinButtonSize = 38;
            this.ctbExecute.Movable = false;
            this.ctbExecute.Name = "ctbExecute";
            this.ctbExecute.Size = new System.Drawing.Size(60, 40);
            this.ctbExecute.Text = "c1ToolBar1";
            this.ctbExecute.VisualStyleBase = (C1.Win.C1Command.VisualStyle)11;
            // 
            // clkExecute
            // 
            this.clkExecute.Command = this.cmdExecute;
            // 
            // ctbSituationDependenceLeft
            // 
            this.ctbSituationDependenceLeft.AccessibleName = "Tool Bar";
            this.ctbSituationDependenceLeft.AutoSize = false;
            this.ctbSituationDependenceLeft.CommandHolder = this.chdInputPanel;
            this.ctbSituationDependenceLeft.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.clkOrigin});
            this.ctbSituationDependenceLeft.Horizontal = false;
            this.ctbSituationDependenceLeft.Location = new System.Drawing.Point(0, 330);
            this.ctbSituationDependenceLeft.MinButtonSize = 30;
            this.ctbSituationDependenceLeft.Movable = false;
            this.ctbSituationDependenceLeft.Name = "ctbSituationDependenceLeft";
            this.ctbSituationDependenceLeft.Size = new System.Drawing.Size(30, 32);
            this.ctbSituationDependenceLeft.Text = "c1ToolBar1";
            this.ctbSituationDependenceLeft.VisualStyleBase = (C1.Win.C1Command.VisualStyle)11;
            // 
            // clkOrigin
            // 
            this.clkOrigin.Command = this.cmdOrigin;
            // 
            // ctbAssistLeft
            // 
            this.ctbAssistLeft.AccessibleName = "Tool Bar";
            this.ctbAssistLeft.AutoSize = false;
            this.ctbAssistLeft.CommandHolder = this.chdInputPanel;
            this.ctbAssistLeft.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.clkCalcutator,
            this.clkFrontMove,
            this.clkStandardLimitless,
            this.clkUndo,
            this.clkCursorOriginPoint});
            this.ctbAssistLeft.Controls.Add(this.btnTimingButton1);
            this.ctbAssistLeft.Horizontal = false;
            this.ctbAssistLeft.Location = new System.Drawing.Point(0, 180);
            this.ctbAssistLeft.MinButtonSize = 30;
            this.ctbAssistLeft.Movable = false;
            this.ctbAssistLeft.Name = "ctbAssistLeft";
            this.ctbAssistLeft.Size = new System.Drawing.Size(30, 150);
            this.ctbAssistLeft.Text = "c1ToolBar1";
            this.ctbAssistLeft.VisualStyleBase = (C1.Win.C1Command.VisualStyle)11;
            // 
            // clkCalcutator
            // 
            this.clkCalcutator.Command = this.cmdCalculator;
            // 
            // clkFrontMove
            // 
            this.clkFrontMove.Command = this.cctMoveForward;
            this.clkFrontMove.SortOrder = 1;
            // 
            // clkStandardLimitless
            // 
            this.clkStandardLimitless.Command = this.cmdStandardLimitless;
            this.clkStandardLimitless.SortOrder = 2;
            // 
            // clkUndo
            // 
            this.clkUndo.Command = this.cmdUndo;
            this.clkUndo.SortOrder = 3;
            // 
            // clkCursorOriginPoint
            // 
            this.clkCursorOriginPoint.Command = this.cmdCursorOriginPoint;
            this.clkCursorOriginPoint.SortOrder = 4;
            // 
            // ctbCalcPointInputLeft
            // 
            this.ctbCalcPointInputLeft.AccessibleName = "Tool Bar";
            this.ctbCalcPointInputLeft.AutoSize = false;
            this.ctbCalcPointInputLeft.CommandHolder = this.chdInputPanel;
            this.ctbCalcPointInputLeft.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.clkFormPoint,
            this.clkArbitraryPoint,
            this.clkElementRecall,
            this.clkAngleFormPoint,
            this.clkAngleBasePoint});
            this.ctbCalcPointInputLeft.Horizontal = false;
            this.ctbCalcPointInputLeft.Location = new System.Drawing.Point(0, 0);
            this.ctbCalcPointInputLeft.MinButtonSize = 30;
            this.ctbCalcPointInputLeft.Movable = false;
            this.ctbCalcPointInputLeft.Name = "ctbCalcPointInputLeft";
            this.ctbCalcPointInputLeft.Size = new System.Drawing.Size(30, 180);
            this.ctbCalcPointInputLeft.Text = "c1ToolBar1";
            this.ctbCalcPointInputLeft.VisualStyleBase = (C1.Win.C1Command.VisualStyle)11;
            // 
            // clkFormPoint
            // 
            this.clkFormPoint.Command = this.cmdFormPoint;
            this.clkFormPoint.Text = "形状点入力";
            // 
            // clkArbitraryPoint
            // 
            this.clkArbitraryPoint.Command = this.cmdArbitraryPoint;
            this.clkArbitraryPoint.SortOrder = 1;
            // 
            // clkElementRecall
            // 
            this.clkElementRecall.Command = this.cmdElementRecall;
            this.clkElementRecall.SortOrder = 2;
            // 
            // clkAngleFormPoint
            // 
            this.clkAngleFormPoint.Command = this.cmdAngleFormPoint;
            this.clkAngleFormPoint.SortOrder = 3;
            // 
            // clkAngleBasePoint
            // 
            this.clkAngleBasePoint.Command = this.cmdAngleBasePoint;
            this.clkAngleBasePoint.SortOrder = 4;
            // 
            // cctMoveForward
            // 
            this.cctMoveForward.Control = this.btnTimingButton1;
            this.cctMoveForward.Name = "cctMoveForward";
            this.cctMoveForward.Text = "前方微動";
            // 
            // btnTimingButton1
            // 
            this.btnTimingButton1.ActionInterval = 100;
            this.btnTimingButton1.BackColor = System.Drawing.SystemColors.Control;
            this.btnTimingButton1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnTimingButton1.FirstDelay = 500;
            this.btnTimingButton1.ImageKey = "MoveBack.ico";
            this.btnTimingButton1.ImageList = this.imageMoveList;
            this.btnTimingButton1.Location = new System.Drawing.Point(2, 34);
            this.btnTimingButton1.Name = "btnTimingButton1";
            this.btnTimingButton1.Size = new System.Drawing.Size(23, 22);
            this.btnTimingButton1.TabIndex = 0;
            this.btnTimingButton1.TabStop = false;
            this.btnTimingButton1.UseVisualStyleBackColor = true;
            this.btnTimingButton1.DoAction += new System.EventHandler(this.btnTimingButton1_DoAction);
            // 
            // cctMoveBack
            // 
            this.cctMoveBack.Control = this.btnTimingButton2;
            this.cctMoveBack.Name = "cctMoveBack";
            this.cctMoveBack.Text = "後方微動";
            // 
            // btnTimingButton2
            // 
            this.btnTimingButton2.ActionInterval = 100;
            this.btnTimingButton2.BackColor = System.Drawing.SystemColors.Control;
            this.btnTimingButton2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnTimingButton2.FirstDelay = 500;
            this.btnTimingButton2.ImageKey = "MoveBefore.ico";
            this.btnTimingButton2.ImageList = this.imageMoveList;
            this.btnTimingButton2.Location = new System.Drawing.Point(2, 34);
            this.btnTimingButton2.Name = "btnTimingButton2";
            this.btnTimingButton2.Size = new System.Drawing.Size(23, 22);
            this.btnTimingButton2.TabIndex = 0;
            this.btnTimingButton2.TabStop = false;
            this.btnTimingButton2.UseVisualStyleBackColor = true;
            this.btnTimingButton2.DoAction += new System.EventHandler(this.btnTimingButton2_DoAction);
            // 
            // CtlInputPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnlLeft);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "CtlInputPanel";
            this.Size = new System.Drawing.Size(60, 564);
            this.pnlLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chdInputPanel)).EndInit();
            this.ctbAssistRigth.ResumeLayout(false);
            this.ctbAssistLeft.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlLeft;
        private C1.Win.C1Command.C1ToolBar ctbCalcPointInputLeft;
        private C1.Win.C1Command.C1CommandHolder chdInputPanel;
        private C1.Win.C1Command.C1CommandLink clkFormPoint;
        private C1.Win.C1Command.C1ToolBar ctbCalcPointInputRight;
        private C1.Win.C1Command.C1CommandLink clkFormScope;
        private C1.Win.C1Command.C1Command cmdFormPoint;
        private C1.Win.C1Command.C1Command cmdFormScope;
        private C1.Win.C1Command.C1Command cmdRectangleScope;
        private C1.Win.C1Command.C1Command cmdArbitraryPoint;
        private C1.Win.C1Command.C1Command cmdElementRecall;
        private C1.Win.C1Command.C1Command cmdFormAllSelect;
        private C1.Win.C1Command.C1Command cmdCalculator;
        private C1.Win.C1Command.C1Command cmdExecute;
        private C1.Win.C1Command.C1Command cmdDetail;
        private C1.Win.C1Command.C1Command cmdCalcPointReentry;
        private C1.Win.C1Command.C1Command cmdStandardLimitless;
        private C1.Win.C1Command.C1Command cmdVerticalHorizontal;
        private C1.Win.C1Command.C1Command cmdBeforeCalcResult;
        private C1.Win.C1Command.C1Command cmdOrigin;
        private C1.Win.C1Command.C1Command cmdUndo;
        private C1.Win.C1Command.C1Command cmdRepeat;
        private C1.Win.C1Command.C1CommandLink clkArbitraryPoint;
        private C1.Win.C1Command.C1CommandLink clkElementRecall;
        private C1.Win.C1Command.C1CommandLink clkRectangleScope;
        private C1.Win.C1Command.C1CommandLink clkFormAllSelect;
        private C1.Win.C1Command.C1ToolBar ctbSituationDependenceLeft;
        private C1.Win.C1Command.C1CommandLink clkOrigin;
        private C1.Win.C1Command.C1ToolBar ctbExecuteLeft;
        private C1.Win.C1Command.C1ToolBar ctbSituationDependenceRight;
        private C1.Win.C1Command.C1CommandLink clkBeforeCalcResult;
        private C1.Win.C1Command.C1ToolBar ctbExecuteRight;
        private C1.Win.C1Command.C1CommandLink clkDetail;
        private C1.Win.C1Command.C1Command cmdInputNone;
        private C1.Win.C1Command.C1Command cmdInputParameter;
        private C1.Win.C1Command.C1Command cmdDisplayLayout;
        private C1.Win.C1Command.C1CommandLink clkDisplayLayout;
        private C1.Win.C1Command.C1Command cmdInputMouseParallelMove;
        private C1.Win.C1Command.C1Command cmdInputMouseRotationMove;
        private C1.Win.C1Command.C1CommandControl cctMoveForward;
        private Brasanor.Selrazo.Tims.ContAna.NomDataEdit.MoveControl.TimingButton btnTimingButton1;
        private Brasanor.Selrazo.Tims.ContAna.NomDataEdit.MoveControl.TimingButton btnTimingButton2;
        private C1.Win.C1Command.C1CommandControl cctMoveBack;
        private System.Windows.Forms.ImageList imageMoveList;
        private C1.Win.C1Command.C1Command cmdVerticalArrangement;
        private C1.Win.C1Command.C1Command cmdHorizontalArrangement;
        private C1.Win.C1Command.C1CommandLink clkVerticalArrangement;
        private C1.Win.C1Command.C1CommandLink clkHorizontalArrangement;
        private C1.Win.C1Command.C1CommandLink clkAngleFormScope;
        private C1.Win.C1Command.C1CommandLink clkAngleFormPoint;
        private C1.Win.C1Command.C1Command cmdAngleFormPoint;
        private C1.Win.C1Command.C1Command cmdAngleFormScope;
        private C1.Win.C1Command.C1CommandLink clkAngleBasePoint;
        private C1.Win.C1Command.C1Command cmdAngleBasePoint;
        private C1.Win.C1Command.C1ToolBar ctbAssistLeft;
        private C1.Win.C1Command.C1ToolBar ctbAssistRigth;
        private C1.Win.C1Command.C1CommandLink clkCalcutator;
        private C1.Win.C1Command.C1CommandLink clkFrontMove;
        private C1.Win.C1Command.C1CommandLink clkStandardLimitless;
        private C1.Win.C1Command.C1CommandLink clkRepeat;
        private C1.Win.C1Command.C1CommandLink clkVerticalHorizontal;
        private C1.Win.C1Command.C1CommandLink clkBackMove;
        private C1.Win.C1Command.C1CommandLink clkCalcPointReentry;
        private C1.Win.C1Command.C1CommandLink clkUndo;
        private C1.Win.C1Command.C1CommandLink clkCursorOriginPointClear;
        private C1.Win.C1Command.C1CommandLink clkCursorOriginPoint;
        private C1.Win.C1Command.C1Command cmdCursorOriginPoint;
        private C1.Win.C1Command.C1Command cmdCursorOriginPointClear;
        private C1.Win.C1Command.C1ToolBar ctbExecute;
        private C1.Win.C1Command.C1CommandLink clkExecute;
        private C1.Win.C1Command.C1Command cmdSegment;
        private C1.Win.C1Command.C1CommandLink clkSegment;
        private C1.Win.C1Command.C1Command cmdElementScope;
        private C1.Win.C1Command.C1CommandLink clkElementScope;
    }
}
