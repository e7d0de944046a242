using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.ContAnaPage;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.RightClickMenu
{
    public sealed class CtlRightClickMenuManager : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtlRightClickMenuManager));
            this.ccmLayoutMenu = new C1.Win.C1Command.C1ContextMenu();
            this.clkDimensionLineDelete = new C1.Win.C1Command.C1CommandLink();
            this.cmdDimensionLineDelete = new C1.Win.C1Command.C1Command();
            this.clkLayout = new C1.Win.C1Command.C1CommandLink();
            this.cmdDisplayLayout = new C1.Win.C1Command.C1Command();
            this.clkVerticalArrangement = new C1.Win.C1Command.C1CommandLink();
            this.cmdVerticalArrangement = new C1.Win.C1Command.C1Command();
            this.clkHorizontalArrangement = new C1.Win.C1Command.C1CommandLink();
            this.cmdHorizontalArrangement = new C1.Win.C1Command.C1Command();
            this.chdCtlFrameContAna = new C1.Win.C1Command.C1CommandHolder();
            this.cmdExecute = new C1.Win.C1Command.C1Command();
            this.cmdUndo = new C1.Win.C1Command.C1Command();
            this.cmuInputMenu = new C1.Win.C1Command.C1CommandMenu();
            this.clkBeforeCalcResult = new C1.Win.C1Command.C1CommandLink();
            this.cmdBeforeCalcResult = new C1.Win.C1Command.C1Command();
            this.clkInputElementRecall = new C1.Win.C1Command.C1CommandLink();
            this.cmdInputElementRecall = new C1.Win.C1Command.C1Command();
            this.clkInputFormScope = new C1.Win.C1Command.C1CommandLink();
            this.cmdInputFormScope = new C1.Win.C1Command.C1Command();
            this.clkInputRectangleScope = new C1.Win.C1Command.C1CommandLink();
            this.cmdInputRectangleScope = new C1.Win.C1Command.C1Command();
            this.clkInputFormPoint = new C1.Win.C1Command.C1CommandLink();
            this.cmdInputFormPoint = new C1.Win.C1Command.C1Command();
            this.clkInputArbitraryPoint = new C1.Win.C1Command.C1CommandLink();
            this.cmdInputArbitraryPoint = new C1.Win.C1Command.C1Command();
            this.clkFormAllSelect = new C1.Win.C1Command.C1CommandLink();
            this.cmdFormAllSelect = new C1.Win.C1Command.C1Command();
            this.clkInputAngleFormPoint = new C1.Win.C1Command.C1CommandLink();
            this.cmdInputAngleFormPoint = new C1.Win.C1Command.C1Command();
            this.clkInputAngleFormScope = new C1.Win.C1Command.C1CommandLink();
            this.cmdInputAngleFormScope = new C1.Win.C1Command.C1Command();
            this.clkAngleBasePoint = new C1.Win.C1Command.C1CommandLink();
            this.cmdAngleBasePoint = new C1.Win.C1Command.C1Command();
            this.clkCalculator = new C1.Win.C1Command.C1CommandLink();
            this.cmdCalculator = new C1.Win.C1Command.C1Command();
            this.clkCalcPointReentry = new C1.Win.C1Command.C1CommandLink();
            this.cmdCalcPointReentry = new C1.Win.C1Command.C1Command();
            this.clkRepeat = new C1.Win.C1Command.C1CommandLink();
            this.cmdRepeat = new C1.Win.C1Command.C1Command();
            this.clkStandardLimitless = new C1.Win.C1Command.C1CommandLink();
            this.cmdStandardLimitless = new C1.Win.C1Command.C1Command();
            this.clkVerticalHorizontal = new C1.Win.C1Command.C1CommandLink();
            this.cmdVerticalHorizontal = new C1.Win.C1Command.C1Command();
            this.clkDetail = new C1.Win.C1Command.C1CommandLink();
            this.cmdDetail = new C1.Win.C1Command.C1Command();
            this.clkOrigin = new C1.Win.C1Command.C1CommandLink();
            this.cmdOrigin = new C1.Win.C1Command.C1Command();
            this.clkCursorOriginPoint = new C1.Win.C1Command.C1CommandLink();
            this.cmdCursorOriginPoint = new C1.Win.C1Command.C1Command();
            this.clkCursorOriginPointClear = new C1.Win.C1Command.C1CommandLink();
            this.cmdCursorOriginPointClear = new C1.Win.C1Command.C1Command();
            this.clkInputSegment = new C1.Win.C1Command.C1CommandLink();
            this.cmdInputSegment = new C1.Win.C1Command.C1Command();
            this.cmdSelectFormMenu = new C1.Win.C1Command.C1CommandMenu();
            this.cmdCoordSynchroMode = new C1.Win.C1Command.C1Command();
            this.cmdFormDataAddDel = new C1.Win.C1Command.C1Command();
            this.cmdElementLabelNameCond = new C1.Win.C1Command.C1Command();
            this.cmdFormDisplayCond = new C1.Win.C1Command.C1Command();
            this.cmdCalcElementDisplayCond = new C1.Win.C1Command.C1Command();
            this.cmdCalcKindAddDel = new C1.Win.C1Command.C1Command();
            this.cmdOverlap = new C1.Win.C1Command.C1Command();
            this.cmuFormDisplayChangeMenu = new C1.Win.C1Command.C1CommandMenu();
            this.clkNominalData = new C1.Win.C1Command.C1CommandLink();
            this.cmdNominalData = new C1.Win.C1Command.C1Command();
            this.clkMeasData1 = new C1.Win.C1Command.C1CommandLink();
            this.cmdMeasData1 = new C1.Win.C1Command.C1Command();
            this.clkMeasData2 = new C1.Win.C1Command.C1CommandLink();
            this.cmdMeasData2 = new C1.Win.C1Command.C1Command();
            this.clkMeasData3 = new C1.Win.C1Command.C1CommandLink();
            this.cmdMeasData3 = new C1.Win.C1Command.C1Command();
            this.clkMeasData4 = new C1.Win.C1Command.C1CommandLink();
            this.cmdMeasData4 = new C1.Win.C1Command.C1Command();
            this.clkMeasData5 = new C1.Win.C1Command.C1CommandLink();
            this.cmdMeasData5 = new C1.Win.C1Command.C1Command();
            this.clkMeasData6 = new C1.Win.C1Command.C1CommandLink();
            this.cmdMeasData6 = new C1.Win.C1Command.C1Command();
            this.clkMeasData7 = new C1.Win.C1Command.C1CommandLink();
            this.cmdMeasData7 = new C1.Win.C1Command.C1Command();
            this.clkMeasData8 = new C1.Win.C1Command.C1CommandLink();
            this.cmdMeasData8 = new C1.Win.C1Command.C1Command();
            this.clkMeasData9 = new C1.Win.C1Command.C1CommandLink();
            this.cmdMeasData9 = new C1.Win.C1Command.C1Command();
            this.clkMeasData10 = new C1.Win.C1Command.C1CommandLink();
            this.cmdMeasData10 = new C1.Win.C1Command.C1Command();
            this.cmdDimensionLineDisplaySetting = new C1.Win.C1Command.C1Command();
            this.ccmNormalMenu = new C1.Win.C1Command.C1ContextMenu();
            this.clkExecute = new C1.Win.C1Command.C1CommandLink();
            this.clkUndo = new C1.Win.C1Command.C1CommandLink();
            this.clkDisplayLayout = new C1.Win.C1Command.C1CommandLink();
            this.clkInputMenu = new C1.Win.C1Command.C1CommandLink();
            this.clkSelectFormMenu = new C1.Win.C1Command.C1CommandLink();
            this.clkCoordSynchroMode = new C1.Win.C1Command.C1CommandLink();
            this.clkFormDataAddDel = new C1.Win.C1Command.C1CommandLink();
            this.clkOverlap = new C1.Win.C1Command.C1CommandLink();
            this.clkFormDisplayChangeMenu = new C1.Win.C1Command.C1CommandLink();
            this.clkElementLabelNameCond = new C1.Win.C1Command.C1CommandLink();
            this.clkFormDisplayCond = new C1.Win.C1Command.C1CommandLink();
            this.clkCalcElementDisplayCond = new C1.Win.C1Command.C1CommandLink();
            this.clkParameterDisplaySetting = new C1.Win.C1Command.C1CommandLink();
            this.cmdParameterDisplaySetting = new C1.Win.C1Command.C1Command();
            this.clkDimensionLineDisplaySetting = new C1.Win.C1Command.C1CommandLink();
            this.clkCalcKindAddDel = new C1.Win.C1Command.C1CommandLink();
            this.clkToleranceGrade = new C1.Win.C1Command.C1CommandLink();
            this.cmdToleranceGrade = new C1.Win.C1Command.C1Command();
            this.clkElementScope = new C1.Win.C1Command.C1CommandLink();
            this.cmdElementScope = new C1.Win.C1Command.C1Command();
            ((System.ComponentModel.ISupportInitialize)(this.chdCtlFrameContAna)).BeginInit();
            this.SuspendLayout();
            // 
            // ccmLayoutMenu
            // 
            this.ccmLayoutMenu.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.clkDimensionLineDelete,
            this.clkLayout,
            this.clkVerticalArrangement,
            this.clkHorizontalArrangement});
            this.ccmLayoutMenu.HideNonRecentLinks = false;
            this.ccmLayoutMenu.Name = "ccmLayoutMenu";
            this.ccmLayoutMenu.ShortcutText = "";
            this.ccmLayoutMenu.Closed += new System.EventHandler(this.ccmLayoutMenu_Closed);
            // 
            // clkDimensionLineDelete
            // 
            this.clkDimensionLineDelete.Command = this.cmdDimensionLineDelete;
            // 
            // cmdDimensionLineDelete
            // 
            this.cmdDimensionLineDelete.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdDimensionLineDelete.Icon")));
            this.cmdDimensionLineDelete.Name = "cmdDimensionLineDelete";
            this.cmdDimensionLineDelete.Shortcut = System.Windows.Forms.Shortcut.Del;
            this.cmdDimensionLineDelete.ShortcutText = "";
            this.cmdDimensionLineDelete.Text = "削除";
            this.cmdDimensionLineDelete.Click += new C1.Win.C1Command.ClickEventHandler(this.cmdDimensionLineDelete_Click);
            // 
            // clkLayout
            // 
            this.clkLayout.Command = this.cmdDisplayLayout;
            this.clkLayout.SortOrder = 1;
            // 
            // cmdDisplayLayout
            // 
            this.cmdDisplayLayout.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdDisplayLayout.Icon")));
            this.cmdDisplayLayout.Name = "cmdDisplayLayout";
            this.cmdDisplayLayout.ShortcutText = "";
            this.cmdDisplayLayout.Text = "表示レイアウト";
            this.cmdDisplayLayout.Click += new C1.Win.C1Command.ClickEventHandler(this.RightClick_LayoutMenu);
            // 
            // clkVerticalArrangement
            // 
            this.clkVerticalArrangement.Command = this.cmdVerticalArrangement;
            this.clkVerticalArrangement.Delimiter = true;
            this.clkVerticalArrangement.SortOrder = 2;
            // 
            // cmdVerticalArrangement
            // 
            this.cmdVerticalArrangement.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdVerticalArrangement.Icon")));
            this.cmdVerticalArrangement.Name = "cmdVerticalArrangement";
            this.cmdVerticalArrangement.ShortcutText = "";
            this.cmdVerticalArrangement.Text = "高さ揃え";
            this.cmdVerticalArrangement.Click += new C1.Win.C1Command.ClickEventHandler(this.RightClick_LayoutMenu);
            // 
            // clkHorizontalArrangement
            // 
            this.clkHorizontalArrangement.Command = this.cmdHorizontalArrangement;
            this.clkHorizontalArrangement.SortOrder = 3;
            // 
            // cmdHorizontalArrangement
            // 
            this.cmdHorizontalArrangement.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdHorizontalArrangement.Icon")));
            this.cmdHorizontalArrangement.Name = "cmdHorizontalArrangement";
            this.cmdHorizontalArrangement.ShortcutText = "";
            this.cmdHorizontalArrangement.Text = "横揃え";
            this.cmdHorizontalArrangement.Click += new C1.Win.C1Command.ClickEventHandler(this.RightClick_LayoutMenu);
            // 
            // chdCtlFrameContAna
            // 
            this.chdCtlFrameContAna.Commands.Add(this.ccmLayoutMenu);
            this.chdCtlFrameContAna.Commands.Add(this.cmdDimensionLineDelete);
            this.chdCtlFrameContAna.Commands.Add(this.cmdExecute);
            this.chdCtlFrameContAna.Commands.Add(this.cmdUndo);
            this.chdCtlFrameContAna.Commands.Add(this.cmdDisplayLayout);
            this.chdCtlFrameContAna.Commands.Add(this.cmuInputMenu);
            this.chdCtlFrameContAna.Commands.Add(this.cmdBeforeCalcResult);
            this.chdCtlFrameContAna.Commands.Add(this.cmdInputElementRecall);
            this.chdCtlFrameContAna.Commands.Add(this.cmdInputFormScope);
            this.chdCtlFrameContAna.Commands.Add(this.cmdInputRectangleScope);
            this.chdCtlFrameContAna.Commands.Add(this.cmdInputFormPoint);
            this.chdCtlFrameContAna.Commands.Add(this.cmdInputArbitraryPoint);
            this.chdCtlFrameContAna.Commands.Add(this.cmdFormAllSelect);
            this.chdCtlFrameContAna.Commands.Add(this.cmdInputAngleFormScope);
            this.chdCtlFrameContAna.Commands.Add(this.cmdInputAngleFormPoint);
            this.chdCtlFrameContAna.Commands.Add(this.cmdAngleBasePoint);
            this.chdCtlFrameContAna.Commands.Add(this.cmdCalculator);
            this.chdCtlFrameContAna.Commands.Add(this.cmdCalcPointReentry);
            this.chdCtlFrameContAna.Commands.Add(this.cmdRepeat);
            this.chdCtlFrameContAna.Commands.Add(this.cmdStandardLimitless);
            this.chdCtlFrameContAna.Commands.Add(this.cmdVerticalHorizontal);
            this.chdCtlFrameContAna.Commands.Add(this.cmdDetail);
            this.chdCtlFrameContAna.Commands.Add(this.cmdOrigin);
            this.chdCtlFrameContAna.Commands.Add(this.cmdSelectFormMenu);
            this.chdCtlFrameContAna.Commands.Add(this.cmdCoordSynchroMode);
            this.chdCtlFrameContAna.Commands.Add(this.cmdFormDataAddDel);
            this.chdCtlFrameContAna.Commands.Add(this.cmdElementLabelNameCond);
            this.chdCtlFrameContAna.Commands.Add(this.cmdFormDisplayCond);
            this.chdCtlFrameContAna.Commands.Add(this.cmdCalcElementDisplayCond);
            this.chdCtlFrameContAna.Commands.Add(this.cmdCalcKindAddDel);
            this.chdCtlFrameContAna.Commands.Add(this.cmdOverlap);
            this.chdCtlFrameContAna.Commands.Add(this.cmuFormDisplayChangeMenu);
            this.chdCtlFrameContAna.Commands.Add(this.cmdNominalData);
            this.chdCtlFrameContAna.Commands.Add(this.cmdMeasData1);
            this.chdCtlFrameContAna.Commands.Add(this.cmdMeasData2);
            this.chdCtlFrameContAna.Commands.Add(this.cmdMeasData3);
            this.chdCtlFrameContAna.Commands.Add(this.cmdMeasData4);
            this.chdCtlFrameContAna.Commands.Add(this.cmdMeasData5);
            this.chdCtlFrameContAna.Commands.Add(this.cmdMeasData6);
            this.chdCtlFrameContAna.Commands.Add(this.cmdMeasData7);
            this.chdCtlFrameContAna.Commands.Add(this.cmdMeasData8);
            this.chdCtlFrameContAna.Commands.Add(this.cmdMeasData9);
            this.chdCtlFrameContAna.Commands.Add(this.cmdMeasData10);
            this.chdCtlFrameContAna.Commands.Add(this.cmdDimensionLineDisplaySetting);
            this.chdCtlFrameContAna.Commands.Add(this.cmdVerticalArrangement);
            this.chdCtlFrameContAna.Commands.Add(this.cmdHorizontalArrangement);
            this.chdCtlFrameContAna.Commands.Add(this.ccmNormalMenu);
            this.chdCtlFrameContAna.Commands.Add(this.cmdCursorOriginPoint);
            this.chdCtlFrameContAna.Commands.Add(this.cmdCursorOriginPointClear);
            this.chdCtlFrameContAna.Commands.Add(this.cmdInputSegment);
            this.chdCtlFrameContAna.Commands.Add(this.cmdElementScope);
            this.chdCtlFrameContAna.Commands.Add(this.cmdParameterDisplaySetting);
            this.chdCtlFrameContAna.Commands.Add(this.cmdToleranceGrade);
            this.chdCtlFrameContAna.Owner = this;
            // 
            // cmdExecute
            // 
            this.cmdExecute.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdExecute.Icon")));
            this.cmdExecute.Name = "cmdExecute";
            this.cmdExecute.ShortcutText = "";
            this.cmdExecute.Text = "実行";
            this.cmdExecute.Click += new C1.Win.C1Command.ClickEventHandler(this.RightClick_InputMenu);
            // 
            // cmdUndo
            // 
            this.cmdUndo.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdUndo.Icon")));
            this.cmdUndo.Name = "cmdUndo";
            this.cmdUndo.Shortcut = System.Windows.Forms.Shortcut.ShiftDel;
            this.cmdUndo.ShortcutText = "";
            this.cmdUndo.Text = "元に戻す";
            this.cmdUndo.Click += new C1.Win.C1Command.ClickEventHandler(this.RightClick_InputMenu);
            // 
            // cmuInputMenu
            // 
            this.cmuInputMenu.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.clkBeforeCalcResult,
            this.clkInputElementRecall,
            this.clkInputFormScope,
            this.clkInputRectangleScope,
            this.clkInputFormPoint,
            this.clkInputArbitraryPoint,
            this.clkFormAllSelect,
            this.clkInputAngleFormPoint,
            this.clkInputAngleFormScope,
            this.clkAngleBasePoint,
            this.clkCalculator,
            this.clkCalcPointReentry,
            this.clkRepeat,
            this.clkStandardLimitless,
            this.clkVerticalHorizontal,
            this.clkDetail,
            this.clkOrigin,
            this.clkCursorOriginPoint,
            this.clkCursorOriginPointClear,
            this.clkInputSegment});
            this.cmuInputMenu.Name = "cmuInputMenu";
            this.cmuInputMenu.ShortcutText = "";
            this.cmuInputMenu.Text = "計算点入力方法";
            // 
            // clkBeforeCalcResult
            // 
            this.clkBeforeCalcResult.Command = this.cmdBeforeCalcResult;
            // 
            // cmdBeforeCalcResult
            // 
            this.cmdBeforeCalcResult.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdBeforeCalcResult.Icon")));
            this.cmdBeforeCalcResult.Name = "cmdBeforeCalcResult";
            this.cmdBeforeCalcResult.ShortcutText = "";
            this.cmdBeforeCalcResult.Text = "直前の要素";
            this.cmdBeforeCalcResult.Click += new C1.Win.C1Command.ClickEventHandler(this.RightClick_InputMenu);
            // 
            // clkInputElementRecall
            // 
            this.clkInputElementRecall.Command = this.cmdInputElementRecall;
            this.clkInputElementRecall.SortOrder = 1;
            // 
            // cmdInputElementRecall
            // 
            this.cmdInputElementRecall.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdInputElementRecall.Icon")));
            this.cmdInputElementRecall.Name = "cmdInputElementRecall";
            this.cmdInputElementRecall.ShortcutText = "";
            this.cmdInputElementRecall.Text = "要素入力";
            this.cmdInputElementRecall.Click += new C1.Win.C1Command.ClickEventHandler(this.RightClick_InputTypeMenu);
            // 
            // clkInputFormScope
            // 
            this.clkInputFormScope.Command = this.cmdInputFormScope;
            this.clkInputFormScope.SortOrder = 2;
            // 
            // cmdInputFormScope
            // 
            this.cmdInputFormScope.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdInputFormScope.Icon")));
            this.cmdInputFormScope.Name = "cmdInputFormScope";
            this.cmdInputFormScope.ShortcutText = "";
            this.cmdInputFormScope.Text = "形状範囲入力";
            this.cmdInputFormScope.Click += new C1.Win.C1Command.ClickEventHandler(this.RightClick_InputTypeMenu);
            // 
            // clkInputRectangleScope
            // 
            this.clkInputRectangleScope.Command = this.cmdInputRectangleScope;
            this.clkInputRectangleScope.SortOrder = 3;
            // 
            // cmdInputRectangleScope
            // 
            this.cmdInputRectangleScope.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdInputRectangleScope.Icon")));
            this.cmdInputRectangleScope.Name = "cmdInputRectangleScope";
            this.cmdInputRectangleScope.ShortcutText = "";
            this.cmdInputRectangleScope.Text = "短形領域入力";
            this.cmdInputRectangleScope.Click += new C1.Win.C1Command.ClickEventHandler(this.RightClick_InputTypeMenu);
            // 
            // clkInputFormPoint
            // 
            this.clkInputFormPoint.Command = this.cmdInputFormPoint;
            this.clkInputFormPoint.SortOrder = 4;
            // 
            // cmdInputFormPoint
            // 
            this.cmdInputFormPoint.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdInputFormPoint.Icon")));
            this.cmdInputFormPoint.Name = "cmdInputFormPoint";
            this.cmdInputFormPoint.ShortcutText = "";
            this.cmdInputFormPoint.Text = "形状点入力";
            this.cmdInputFormPoint.Click += new C1.Win.C1Command.ClickEventHandler(this.RightClick_InputTypeMenu);
            // 
            // clkInputArbitraryPoint
            // 
            this.clkInputArbitraryPoint.Command = this.cmdInputArbitraryPoint;
            this.clkInputArbitraryPoint.SortOrder = 5;
            // 
            // cmdInputArbitraryPoint
            // 
            this.cmdInputArbitraryPoint.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdInputArbitraryPoint.Icon")));
            this.cmdInputArbitraryPoint.Name = "cmdInputArbitraryPoint";
            this.cmdInputArbitraryPoint.ShortcutText = "";
            this.cmdInputArbitraryPoint.Text = "任意点入力";
            this.cmdInputArbitraryPoint.Click += new C1.Win.C1Command.ClickEventHandler(this.RightClick_InputTypeMenu);
            // 
            // clkFormAllSelect
            // 
            this.clkFormAllSelect.Command = this.cmdFormAllSelect;
            this.clkFormAllSelect.SortOrder = 6;
            // 
            // cmdFormAllSelect
            // 
            this.cmdFormAllSelect.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdFormAllSelect.Icon")));
            this.cmdFormAllSelect.Name = "cmdFormAllSelect";
            this.cmdFormAllSelect.ShortcutText = "";
            this.cmdFormAllSelect.Text = "形状全点";
            this.cmdFormAllSelect.Click += new C1.Win.C1Command.ClickEventHandler(this.RightClick_InputMenu);
            // 
            // clkInputAngleFormPoint
            // 
            this.clkInputAngleFormPoint.Command = this.cmdInputAngleFormPoint;
            this.clkInputAngleFormPoint.SortOrder = 7;
            // 
            // cmdInputAngleFormPoint
            // 
            this.cmdInputAngleFormPoint.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdInputAngleFormPoint.Icon")));
            this.cmdInputAngleFormPoint.Name = "cmdInputAngleFormPoint";
            this.cmdInputAngleFormPoint.ShortcutText = "";
            this.cmdInputAngleFormPoint.Click += new C1.Win.C1Command.ClickEventHandler(this.RightClick_InputTypeMenu);
            // 
            // clkInputAngleFormScope
            // 
            this.clkInputAngleFormScope.Command = this.cmdInputAngleFormScope;
            this.clkInputAngleFormScope.SortOrder = 8;
            // 
            // cmdInputAngleFormScope
            // 
            this.cmdInputAngleFormScope.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdInputAngleFormScope.Icon")));
            this.cmdInputAngleFormScope.Name = "cmdInputAngleFormScope";
            this.cmdInputAngleFormScope.ShortcutText = "";
            this.cmdInputAngleFormScope.Click += new C1.Win.C1Command.ClickEventHandler(this.RightClick_InputTypeMenu);
            // 
            // clkAngleBasePoint
            // 
            this.clkAngleBasePoint.Command = this.cmdAngleBasePoint;
            this.clkAngleBasePoint.SortOrder = 9;
            // 
            // cmdAngleBasePoint
            // 
            this.cmdAngleBasePoint.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdAngleBasePoint.Icon")));
            this.cmdAngleBasePoint.Name = "cmdAngleBasePoint";
            this.cmdAngleBasePoint.ShortcutText = "";
            this.cmdAngleBasePoint.Click += new C1.Win.C1Command.ClickEventHandler(this.RightClick_InputMenu);
            // 
            // clkCalculator
            // 
            this.clkCalculator.Command = this.cmdCalculator;
            this.clkCalculator.SortOrder = 10;
            // 
            // cmdCalculator
            // 
            this.cmdCalculator.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdCalculator.Icon")));
            this.cmdCalculator.Name = "cmdCalculator";
            this.cmdCalculator.ShortcutText = "";
            this.cmdCalculator.Text = "電卓";
            this.cmdCalculator.Click += new C1.Win.C1Command.ClickEventHandler(this.RightClick_InputMenu);
            // 
            // clkCalcPointReentry
            // 
            this.clkCalcPointReentry.Command = this.cmdCalcPointReentry;
            this.clkCalcPointReentry.SortOrder = 11;
            // 
            // cmdCalcPointReentry
            // 
            this.cmdCalcPointReentry.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdCalcPointReentry.Icon")));
            this.cmdCalcPointReentry.Name = "cmdCalcPointReentry";
            this.cmdCalcPointReentry.ShortcutText = "";
            this.cmdCalcPointReentry.Text = "計算点再登録";
            this.cmdCalcPointReentry.Click += new C1.Win.C1Command.ClickEventHandler(this.RightClick_InputMenu);
            // 
            // clkRepeat
            // 
            this.clkRepeat.Command = this.cmdRepeat;
            this.clkRepeat.SortOrder = 12;
            // 
            // cmdRepeat
            // 
            this.cmdRepeat.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdRepeat.Icon")));
            this.cmdRepeat.Name = "cmdRepeat";
            this.cmdRepeat.ShortcutText = "";
            this.cmdRepeat.Text = "リポート";
            this.cmdRepeat.Click += new C1.Win.C1Command.ClickEventHandler(this.RightClick_InputMenu);
            // 
            // clkStandardLimitless
            // 
            this.clkStandardLimitless.Command = this.cmdStandardLimitless;
            this.clkStandardLimitless.SortOrder = 13;
            // 
            // cmdStandardLimitless
            // 
            this.cmdStandardLimitless.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdStandardLimitless.Icon")));
            this.cmdStandardLimitless.Name = "cmdStandardLimitless";
            this.cmdStandardLimitless.ShortcutText = "";
            this.cmdStandardLimitless.Text = "無限カーソル";
            this.cmdStandardLimitless.Click += new C1.Win.C1Command.ClickEventHandler(this.RightClick_InputMenu);
            // 
            // clkVerticalHorizontal
            // 
            this.clkVerticalHorizontal.Command = this.cmdVerticalHorizontal;
            this.clkVerticalHorizontal.SortOrder = 14;
            // 
            // cmdVerticalHorizontal
            // 
            this.cmdVerticalHorizontal.Name = "cmdVerticalHorizontal";
            this.cmdVerticalHorizontal.ShortcutText = "";
            this.cmdVerticalHorizontal.Text = "縦横";
            this.cmdVerticalHorizontal.Click += new C1.Win.C1Command.ClickEventHandler(this.RightClick_InputMenu);
            // 
            // clkDetail
            // 
            this.clkDetail.Command = this.cmdDetail;
            this.clkDetail.SortOrder = 15;
            // 
            // cmdDetail
            // 
            this.cmdDetail.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdDetail.Icon")));
            this.cmdDetail.Name = "cmdDetail";
            this.cmdDetail.ShortcutText = "";
            this.cmdDetail.Text = "複数範囲入力";
            this.cmdDetail.Click += new C1.Win.C1Command.ClickEventHandler(this.RightClick_InputMenu);
            // 
            // clkOrigin
            // 
            this.clkOrigin.Command = this.cmdOrigin;
            this.clkOrigin.SortOrder = 16;
            // 
            // cmdOrigin
            // 
            this.cmdOrigin.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdOrigin.Icon")));
            this.cmdOrigin.Name = "cmdOrigin";
            this.cmdOrigin.ShortcutText = "";
            this.cmdOrigin.Text = "原点";
            this.cmdOrigin.Click += new C1.Win.C1Command.ClickEventHandler(this.RightClick_InputMenu);
            // 
            // clkCursorOriginPoint
            // 
            this.clkCursorOriginPoint.Command = this.cmdCursorOriginPoint;
            this.clkCursorOriginPoint.SortOrder = 17;
            // 
            // cmdCursorOriginPoint
            // 
            this.cmdCursorOriginPoint.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdCursorOriginPoint.Icon")));
            this.cmdCursorOriginPoint.Name = "cmdCursorOriginPoint";
            this.cmdCursorOriginPoint.ShortcutText = "";
            this.cmdCursorOriginPoint.Text = "カーソル原点";
            this.cmdCursorOriginPoint.Click += new C1.Win.C1Command.ClickEventHandler(this.RightClick_InputMenu);
            // 
            // clkCursorOriginPointClear
            // 
            this.clkCursorOriginPointClear.Command = this.cmdCursorOriginPointClear;
            this.clkCursorOriginPointClear.SortOrder = 18;
            // 
            // cmdCursorOriginPointClear
            // 
            this.cmdCursorOriginPointClear.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdCursorOriginPointClear.Icon")));
            this.cmdCursorOriginPointClear.Name = "cmdCursorOriginPointClear";
            this.cmdCursorOriginPointClear.ShortcutText = "";
            this.cmdCursorOriginPointClear.Text = "カーソル原点クリア";
            this.cmdCursorOriginPointClear.Click += new C1.Win.C1Command.ClickEventHandler(this.RightClick_InputMenu);
            // 
            // clkInputSegment
            // 
            this.clkInputSegment.Command = this.cmdInputSegment;
            this.clkInputSegment.SortOrder = 19;
            // 
            // cmdInputSegment
            // 
            this.cmdInputSegment.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdInputSegment.Icon")));
            this.cmdInputSegment.Name = "cmdInputSegment";
            this.cmdInputSegment.ShortcutText = "";
            this.cmdInputSegment.Text = "セグメント入力";
            this.cmdInputSegment.Click += new C1.Win.C1Command.ClickEventHandler(this.RightClick_InputTypeMenu);
            // 
            // cmdSelectFormMenu
            // 
            this.cmdSelectFormMenu.Name = "cmdSelectFormMenu";
            this.cmdSelectFormMenu.ShortcutText = "";
            this.cmdSelectFormMenu.Text = "対象形状";
            // 
            // cmdCoordSynchroMode
            // 
            this.cmdCoordSynchroMode.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdCoordSynchroMode.Icon")));
            this.cmdCoordSynchroMode.Name = "cmdCoordSynchroMode";
            this.cmdCoordSynchroMode.ShortcutText = "";
            this.cmdCoordSynchroMode.Text = "座標系連動";
            this.cmdCoordSynchroMode.Click += new C1.Win.C1Command.ClickEventHandler(this.RightClick_SettingMenu);
            // 
            // cmdFormDataAddDel
            // 
            this.cmdFormDataAddDel.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdFormDataAddDel.Icon")));
            this.cmdFormDataAddDel.Name = "cmdFormDataAddDel";
            this.cmdFormDataAddDel.ShortcutText = "";
            this.cmdFormDataAddDel.Text = "形状データ追加・削除";
            this.cmdFormDataAddDel.Click += new C1.Win.C1Command.ClickEventHandler(this.RightClick_AnaCondMenu);
            // 
            // cmdElementLabelNameCond
            // 
            this.cmdElementLabelNameCond.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdElementLabelNameCond.Icon")));
            this.cmdElementLabelNameCond.Name = "cmdElementLabelNameCond";
            this.cmdElementLabelNameCond.ShortcutText = "";
            this.cmdElementLabelNameCond.Text = "要素ラベル設定";
            this.cmdElementLabelNameCond.Click += new C1.Win.C1Command.ClickEventHandler(this.RightClick_AnaCondMenu);
            // 
            // cmdFormDisplayCond
            // 
            this.cmdFormDisplayCond.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdFormDisplayCond.Icon")));
            this.cmdFormDisplayCond.Name = "cmdFormDisplayCond";
            this.cmdFormDisplayCond.ShortcutText = "";
            this.cmdFormDisplayCond.Text = "形状表示設定";
            this.cmdFormDisplayCond.Click += new C1.Win.C1Command.ClickEventHandler(this.RightClick_AnaCondMenu);
            // 
            // cmdCalcElementDisplayCond
            // 
            this.cmdCalcElementDisplayCond.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdCalcElementDisplayCond.Icon")));
            this.cmdCalcElementDisplayCond.Name = "cmdCalcElementDisplayCond";
            this.cmdCalcElementDisplayCond.ShortcutText = "";
            this.cmdCalcElementDisplayCond.Text = "要素表示設定";
            this.cmdCalcElementDisplayCond.Click += new C1.Win.C1Command.ClickEventHandler(this.RightClick_AnaCondMenu);
            // 
            // cmdCalcKindAddDel
            // 
            this.cmdCalcKindAddDel.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdCalcKindAddDel.Icon")));
            this.cmdCalcKindAddDel.Name = "cmdCalcKindAddDel";
            this.cmdCalcKindAddDel.ShortcutText = "";
            this.cmdCalcKindAddDel.Text = "計算種別追加・削除";
            this.cmdCalcKindAddDel.Click += new C1.Win.C1Command.ClickEventHandler(this.RightClick_AnaCondMenu);
            // 
            // cmdOverlap
            // 
            this.cmdOverlap.Name = "cmdOverlap";
            this.cmdOverlap.ShortcutText = "";
            this.cmdOverlap.Text = "オーバーラップ解析";
            this.cmdOverlap.Click += new C1.Win.C1Command.ClickEventHandler(this.RightClick_AnaCondMenu);
            // 
            // cmuFormDisplayChangeMenu
            // 
            this.cmuFormDisplayChangeMenu.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.clkNominalData,
            this.clkMeasData1,
            this.clkMeasData2,
            this.clkMeasData3,
            this.clkMeasData4,
            this.clkMeasData5,
            this.clkMeasData6,
            this.clkMeasData7,
            this.clkMeasData8,
            this.clkMeasData9,
            this.clkMeasData10});
            this.cmuFormDisplayChangeMenu.Name = "cmuFormDisplayChangeMenu";
            this.cmuFormDisplayChangeMenu.ShortcutText = "";
            this.cmuFormDisplayChangeMenu.Text = "形状表示";
            // 
            // clkNominalData
            // 
            this.clkNominalData.Command = this.cmdNominalData;
            // 
            // cmdNominalData
            // 
            this.cmdNominalData.Name = "cmdNominalData";
            this.cmdNominalData.ShortcutText = "";
            this.cmdNominalData.Text = "設計値データ";
            this.cmdNominalData.Click += new C1.Win.C1Command.ClickEventHandler(this.RightClick_AnaCondMenu);
            // 
            // clkMeasData1
            // 
            this.clkMeasData1.Command = this.cmdMeasData1;
            this.clkMeasData1.SortOrder = 1;
            // 
            // cmdMeasData1
            // 
            this.cmdMeasData1.Name = "cmdMeasData1";
            this.cmdMeasData1.ShortcutText = "";
            this.cmdMeasData1.Text = "測定データ1";
            this.cmdMeasData1.Click += new C1.Win.C1Command.ClickEventHandler(this.RightClick_AnaCondMenu);
            // 
            // clkMeasData2
            // 
            this.clkMeasData2.Command = this.cmdMeasData2;
            this.clkMeasData2.SortOrder = 2;
            // 
            // cmdMeasData2
            // 
            this.cmdMeasData2.Name = "cmdMeasData2";
            this.cmdMeasData2.ShortcutText = "";
            this.cmdMeasData2.Text = "測定データ2";
            this.cmdMeasData2.Click += new C1.Win.C1Command.ClickEventHandler(this.RightClick_AnaCondMenu);
            // 
            // clkMeasData3
            // 
            this.clkMeasData3.Command = this.cmdMeasData3;
            this.clkMeasData3.SortOrder = 3;
            // 
            // cmdMeasData3
            // 
            this.cmdMeasData3.Name = "cmdMeasData3";
            this.cmdMeasData3.ShortcutText = "";
            this.cmdMeasData3.Text = "測定データ3";
            this.cmdMeasData3.Click += new C1.Win.C1Command.ClickEventHandler(this.RightClick_AnaCondMenu);
            // 
            // clkMeasData4
            // 
            this.clkMeasData4.Command = this.cmdMeasData4;
            this.clkMeasData4.SortOrder = 4;
            // 
            // cmdMeasData4
            // 
            this.cmdMeasData4.Name = "cmdMeasData4";
            this.cmdMeasData4.ShortcutText = "";
            this.cmdMeasData4.Text = "測定データ4";
            this.cmdMeasData4.Click += new C1.Win.C1Command.ClickEventHandler(this.RightClick_AnaCondMenu);
            // 
            // clkMeasData5
            // 
            this.clkMeasData5.Command = this.cmdMeasData5;
            this.clkMeasData5.SortOrder = 5;
            // 
            // cmdMeasData5
            // 
            this.cmdMeasData5.Name = "cmdMeasData5";
            this.cmdMeasData5.ShortcutText = "";
            this.cmdMeasData5.Text = "測定データ5";
            this.cmdMeasData5.Click += new C1.Win.C1Command.ClickEventHandler(this.RightClick_AnaCondMenu);
            // 
            // clkMeasData6
            // 
            this.clkMeasData6.Command = this.cmdMeasData6;
            this.clkMeasData6.SortOrder = 6;
            // 
            // cmdMeasData6
            // 
            this.cmdMeasData6.Name = "cmdMeasData6";
            this.cmdMeasData6.ShortcutText = "";
            this.cmdMeasData6.Text = "測定データ6";
            this.cmdMeasData6.Click += new C1.Win.C1Command.ClickEventHandler(this.RightClick_AnaCondMenu);
            // 
            // clkMeasData7
            // 
            this.clkMeasData7.Command = this.cmdMeasData7;
            this.clkMeasData7.SortOrder = 7;
            // 
            // cmdMeasData7
            // 
            this.cmdMeasData7.Name = "cmdMeasData7";
            this.cmdMeasData7.ShortcutText = "";
            this.cmdMeasData7.Text = "測定データ7";
            this.cmdMeasData7.Click += new C1.Win.C1Command.ClickEventHandler(this.RightClick_AnaCondMenu);
            // 
            // clkMeasData8
            // 
            this.clkMeasData8.Command = this.cmdMeasData8;
            this.clkMeasData8.SortOrder = 8;
            // 
            // cmdMeasData8
            // 
            this.cmdMeasData8.Name = "cmdMeasData8";
            this.cmdMeasData8.ShortcutText = "";
            this.cmdMeasData8.Text = "測定データ8";
            this.cmdMeasData8.Click += new C1.Win.C1Command.ClickEventHandler(this.RightClick_AnaCondMenu);
            // 
            // clkMeasData9
            // 
            this.clkMeasData9.Command = this.cmdMeasData9;
            this.clkMeasData9.SortOrder = 9;
            // 
            // cmdMeasData9
            // 
            this.cmdMeasData9.Name = "cmdMeasData9";
            this.cmdMeasData9.ShortcutText = "";
            this.cmdMeasData9.Text = "測定データ9";
            this.cmdMeasData9.Click += new C1.Win.C1Command.ClickEventHandler(this.RightClick_AnaCondMenu);
            // 
            // clkMeasData10
            // 
            this.clkMeasData10.Command = this.cmdMeasData10;
            this.clkMeasData10.SortOrder = 10;
            // 
            // cmdMeasData10
            // 
            this.cmdMeasData10.Name = "cmdMeasData10";
            this.cmdMeasData10.ShortcutText = "";
            this.cmdMeasData10.Text = "測定データ10";
            this.cmdMeasData10.Click += new C1.Win.C1Command.ClickEventHandler(this.RightClick_AnaCondMenu);
            // 
            // cmdDimensionLineDisplaySetting
            // 
            this.cmdDimensionLineDisplaySetting.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdDimensionLineDisplaySetting.Icon")));
            this.cmdDimensionLineDisplaySetting.Name = "cmdDimensionLineDisplaySetting";
            this.cmdDimensionLineDisplaySetting.ShortcutText = "";
            this.cmdDimensionLineDisplaySetting.Text = "寸法線表示設定";
            this.cmdDimensionLineDisplaySetting.Click += new C1.Win.C1Command.ClickEventHandler(this.RightClick_AnaCondMenu);
            // 
            // ccmNormalMenu
            // 
            this.ccmNormalMenu.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.clkExecute,
            this.clkUndo,
            this.clkDisplayLayout,
            this.clkInputMenu,
            this.clkSelectFormMenu,
            this.clkCoordSynchroMode,
            this.clkFormDataAddDel,
            this.clkOverlap,
            this.clkFormDisplayChangeMenu,
            this.clkElementLabelNameCond,
            this.clkFormDisplayCond,
            this.clkCalcElementDisplayCond,
            this.clkParameterDisplaySetting,
            this.clkDimensionLineDisplaySetting,
            this.clkCalcKindAddDel,
            this.clkToleranceGrade,
            this.clkElementScope});
            this.ccmNormalMenu.HideNonRecentLinks = false;
            this.ccmNormalMenu.Name = "ccmNormalMenu";
            this.ccmNormalMenu.ShortcutText = "";
            // 
            // clkExecute
            // 
            this.clkExecute.Command = this.cmdExecute;
            // 
            // clkUndo
            // 
            this.clkUndo.Command = this.cmdUndo;
            this.clkUndo.SortOrder = 1;
            // 
            // clkDisplayLayout
            // 
            this.clkDisplayLayout.Command = this.cmdDisplayLayout;
            this.clkDisplayLayout.SortOrder = 2;
            // 
            // clkInputMenu
            // 
            this.clkInputMenu.Command = this.cmuInputMenu;
            this.clkInputMenu.Delimiter = true;
            this.clkInputMenu.SortOrder = 3;
            // 
            // clkSelectFormMenu
            // 
            this.clkSelectFormMenu.Command = this.cmdSelectFormMenu;
            this.clkSelectFormMenu.SortOrder = 4;
            // 
            // clkCoordSynchroMode
            // 
            this.clkCoordSynchroMode.Command = this.cmdCoordSynchroMode;
            this.clkCoordSynchroMode.SortOrder = 5;
            // 
            // clkFormDataAddDel
            // 
            this.clkFormDataAddDel.Command = this.cmdFormDataAddDel;
            this.clkFormDataAddDel.SortOrder = 6;
            // 
            // clkOverlap
            // 
            this.clkOverlap.Command = this.cmdOverlap;
            this.clkOverlap.SortOrder = 7;
            // 
            // clkFormDisplayChangeMenu
            // 
            this.clkFormDisplayChangeMenu.Command = this.cmuFormDisplayChangeMenu;
            this.clkFormDisplayChangeMenu.SortOrder = 8;
            // 
            // clkElementLabelNameCond
            // 
            this.clkElementLabelNameCond.Command = this.cmdElementLabelNameCond;
            this.clkElementLabelNameCond.SortOrder = 9;
            // 
            // clkFormDisplayCond
            // 
            this.clkFormDisplayCond.Command = this.cmdFormDisplayCond;
            this.clkFormDisplayCond.SortOrder = 10;
            // 
            // clkCalcElementDisplayCond
            // 
            this.clkCalcElementDisplayCond.Command = this.cmdCalcElementDisplayCond;
            this.clkCalcElementDisplayCond.SortOrder = 11;
            // 
            // clkParameterDisplaySetting
            // 
            this.clkParameterDisplaySetting.Command = this.cmdParameterDisplaySetting;
            this.clkParameterDisplaySetting.SortOrder = 12;
            // 
            // cmdParameterDisplaySetting
            // 
            this.cmdParameterDisplaySetting.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdParameterDisplaySetting.Icon")));
            this.cmdParameterDisplaySetting.Name = "cmdParameterDisplaySetting";
            this.cmdParameterDisplaySetting.ShortcutText = "";
            this.cmdParameterDisplaySetting.Text = "パラメータ表示設定";
            this.cmdParameterDisplaySetting.Click += new C1.Win.C1Command.ClickEventHandler(this.RightClick_AnaCondMenu);
            // 
            // clkDimensionLineDisplaySetting
            // 
            this.clkDimensionLineDisplaySetting.Command = this.cmdDimensionLineDisplaySetting;
            this.clkDimensionLineDisplaySetting.SortOrder = 13;
            // 
            // clkCalcKindAddDel
            // 
            this.clkCalcKindAddDel.Command = this.cmdCalcKindAddDel;
            this.clkCalcKindAddDel.SortOrder = 14;
            // 
            // clkToleranceGrade
            // 
            this.clkToleranceGrade.Command = this.cmdToleranceGrade;
            this.clkToleranceGrade.SortOrder = 15;
            // 
            // cmdToleranceGrade
            // 
            this.cmdToleranceGrade.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdToleranceGrade.Icon")));
            this.cmdToleranceGrade.Name = "cmdToleranceGrade";
            this.cmdToleranceGrade.ShortcutText = "";
            this.cmdToleranceGrade.Text = "普通公差の設定";
            this.cmdToleranceGrade.Click += new C1.Win.C1Command.ClickEventHandler(this.RightClick_AnaCondMenu);
            // 
            // clkElementScope
            // 
            this.clkElementScope.Command = this.cmdElementScope;
            this.clkElementScope.SortOrder = 16;
            this.clkElementScope.Text = "要素点範囲入力";
            // 
            // cmdElementScope
            // 
            this.cmdElementScope.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdElementScope.Icon")));
            this.cmdElementScope.Name = "cmdElementScope";
            this.cmdElementScope.ShortcutText = "";
            this.cmdElementScope.Text = "要素点範囲入力";
            this.cmdElementScope.Click += new C1.Win.C1Command.ClickEventHandler(this.RightClick_InputMenu);
            // 
            // CtlRightClickMenuManager
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "CtlRightClickMenuManager";
            this.Size = new System.Drawing.Size(103, 55);
            ((System.ComponentModel.ISupportInitialize)(this.chdCtlFrameContAna)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #region [Field]

        /// <summary>
        /// フレーム
        /// </summary>
        private FrameContAna moFrameContAna;

        /// <summary>
        /// トランザクション管理用のフラグ。計算プロセスメニューを登録中はtrueを設定する。
        /// </summary>
        private bool mtIsProcess;

        /// <summary>
        /// トランザクション管理用のフラグ。形状コマンドを登録中はtrueを設定する。
        /// </summary>
        private bool mtIsFormOperate;

        /// <summary>
        /// ロガー
        /// </summary>
        private static readonly Log.TimsLogger moTimsLog = Log.TimsLogger.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        #endregion

        private C1.Win.C1Command.C1ContextMenu ccmLayoutMenu;
        private C1.Win.C1Command.C1CommandLink clkDimensionLineDelete;
        private C1.Win.C1Command.C1CommandHolder chdCtlFrameContAna;
        private C1.Win.C1Command.C1Command cmdDimensionLineDelete;
        private C1.Win.C1Command.C1Command cmdExecute;
        private C1.Win.C1Command.C1Command cmdUndo;
        private C1.Win.C1Command.C1Command cmdDisplayLayout;
        private C1.Win.C1Command.C1Command cmdBeforeCalcResult;
        private C1.Win.C1Command.C1Command cmdInputElementRecall;
        private C1.Win.C1Command.C1Command cmdInputFormScope;
        private C1.Win.C1Command.C1Command cmdInputRectangleScope;
        private C1.Win.C1Command.C1Command cmdInputFormPoint;
        private C1.Win.C1Command.C1Command cmdInputArbitraryPoint;
        private C1.Win.C1Command.C1Command cmdFormAllSelect;
        private C1.Win.C1Command.C1Command cmdCalculator;
        private C1.Win.C1Command.C1Command cmdCalcPointReentry;
        private C1.Win.C1Command.C1Command cmdRepeat;
        private C1.Win.C1Command.C1Command cmdStandardLimitless;
        private C1.Win.C1Command.C1Command cmdVerticalHorizontal;
        private C1.Win.C1Command.C1Command cmdDetail;
        private C1.Win.C1Command.C1Command cmdOrigin;
        private C1.Win.C1Command.C1CommandMenu cmdSelectFormMenu;
        private C1.Win.C1Command.C1Command cmdCoordSynchroMode;
        private C1.Win.C1Command.C1Command cmdFormDataAddDel;
        private C1.Win.C1Command.C1Command cmdElementLabelNameCond;
        private C1.Win.C1Command.C1Command cmdFormDisplayCond;
        private C1.Win.C1Command.C1Command cmdCalcElementDisplayCond;
        private C1.Win.C1Command.C1Command cmdCalcKindAddDel;
        private C1.Win.C1Command.C1CommandLink clkBeforeCalcResult;
        private C1.Win.C1Command.C1CommandLink clkInputElementRecall;
        private C1.Win.C1Command.C1CommandLink clkInputFormScope;
        private C1.Win.C1Command.C1CommandLink clkInputRectangleScope;
        private C1.Win.C1Command.C1CommandMenu cmuInputMenu;
        private C1.Win.C1Command.C1CommandLink clkInputFormPoint;
        private C1.Win.C1Command.C1CommandLink clkInputArbitraryPoint;
        private C1.Win.C1Command.C1CommandLink clkFormAllSelect;
        private C1.Win.C1Command.C1CommandLink clkCalculator;
        private C1.Win.C1Command.C1CommandLink clkCalcPointReentry;
        private C1.Win.C1Command.C1CommandLink clkRepeat;
        private C1.Win.C1Command.C1CommandLink clkStandardLimitless;
        private C1.Win.C1Command.C1CommandLink clkVerticalHorizontal;
        private C1.Win.C1Command.C1CommandLink clkDetail;
        private C1.Win.C1Command.C1CommandLink clkOrigin;
        private C1.Win.C1Command.C1CommandLink clkLayout;
        private C1.Win.C1Command.C1Command cmdOverlap;
        private C1.Win.C1Command.C1Command cmdNominalData;
        private C1.Win.C1Command.C1Command cmdMeasData1;
        private C1.Win.C1Command.C1Command cmdMeasData2;
        private C1.Win.C1Command.C1Command cmdMeasData3;
        private C1.Win.C1Command.C1Command cmdMeasData4;
        private C1.Win.C1Command.C1Command cmdMeasData5;
        private C1.Win.C1Command.C1Command cmdMeasData6;
        private C1.Win.C1Command.C1Command cmdMeasData7;
        private C1.Win.C1Command.C1Command cmdMeasData8;
        private C1.Win.C1Command.C1Command cmdMeasData9;
        private C1.Win.C1Command.C1Command cmdMeasData10;
        private C1.Win.C1Command.C1CommandMenu cmuFormDisplayChangeMenu;
        private C1.Win.C1Command.C1CommandLink clkNominalData;
        private C1.Win.C1Command.C1CommandLink clkMeasData1;
        private C1.Win.C1Command.C1CommandLink clkMeasData2;
        private C1.Win.C1Command.C1CommandLink clkMeasData3;
        private C1.Win.C1Command.C1CommandLink clkMeasData4;
        private C1.Win.C1Command.C1CommandLink clkMeasData5;
        private C1.Win.C1Command.C1CommandLink clkMeasData6;
        private C1.Win.C1Command.C1CommandLink clkMeasData7;
        private C1.Win.C1Command.C1CommandLink clkMeasData8;
        private C1.Win.C1Command.C1CommandLink clkMeasData9;
        private C1.Win.C1Command.C1CommandLink clkMeasData10;
        private C1.Win.C1Command.C1Command cmdDimensionLineDisplaySetting;
        private C1.Win.C1Command.C1CommandLink clkVerticalArrangement;
        private C1.Win.C1Command.C1Command cmdVerticalArrangement;
        private C1.Win.C1Command.C1CommandLink clkHorizontalArrangement;
        private C1.Win.C1Command.C1Command cmdHorizontalArrangement;
        private C1.Win.C1Command.C1ContextMenu ccmNormalMenu;
        private C1.Win.C1Command.C1CommandLink clkExecute;
        private C1.Win.C1Command.C1CommandLink clkUndo;
        private C1.Win.C1Command.C1CommandLink clkDisplayLayout;
        private C1.Win.C1Command.C1CommandLink clkInputMenu;
        private C1.Win.C1Command.C1CommandLink clkSelectFormMenu;
        private C1.Win.C1Command.C1CommandLink clkCoordSynchroMode;
        private C1.Win.C1Command.C1CommandLink clkFormDataAddDel;
        private C1.Win.C1Command.C1CommandLink clkOverlap;
        private C1.Win.C1Command.C1CommandLink clkFormDisplayChangeMenu;
        private C1.Win.C1Command.C1CommandLink clkElementLabelNameCond;
        private C1.Win.C1Command.C1CommandLink clkFormDisplayCond;
        private C1.Win.C1Command.C1CommandLink clkCalcElementDisplayCond;
        private C1.Win.C1Command.C1CommandLink clkDimensionLineDisplaySetting;
        private C1.Win.C1Command.C1CommandLink clkCalcKindAddDel;
        private C1.Win.C1Command.C1CommandLink clkInputAngleFormScope;
        private C1.Win.C1Command.C1CommandLink clkInputAngleFormPoint;
        private C1.Win.C1Command.C1CommandLink clkAngleBasePoint;
        private C1.Win.C1Command.C1Command cmdInputAngleFormScope;
        private C1.Win.C1Command.C1Command cmdInputAngleFormPoint;
        private C1.Win.C1Command.C1Command cmdAngleBasePoint;
        private C1.Win.C1Command.C1Command cmdCursorOriginPoint;
        private C1.Win.C1Command.C1Command cmdCursorOriginPointClear;
        private C1.Win.C1Command.C1CommandLink clkCursorOriginPoint;
        private C1.Win.C1Command.C1CommandLink clkCursorOriginPointClear;
        private C1.Win.C1Command.C1Command cmdInputSegment;
        private C1.Win.C1Command.C1CommandLink clkInputSegment;
        private C1.Win.C1Command.C1CommandLink clkElementScope;
        private C1.Win.C1Command.C1Command cmdElementScope;
        private C1.Win.C1Command.C1CommandLink clkParameterDisplaySetting;
        private C1.Win.C1Command.C1Command cmdParameterDisplaySetting;
        private C1.Win.C1Command.C1Command cmdToleranceGrade;
        private C1.Win.C1Command.C1CommandLink clkToleranceGrade;


        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlRightClickMenuManager()
        {
            InitializeComponent();
            
            cmdDimensionLineDelete.UserData = new Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.MenuItem.DimensionLineDelete.MenuItemDimensionLineDelete();
        }



        #endregion

        #region メニュー表示
        #region [Method]

        /// <summary>
        /// 寸法線レイアウトモードのさいの右クリックメニュー作成
        /// </summary>
        public void MakeLayoutMenu(Control sender, MouseEventArgs e)
        {
            // ダウンキャストすごく汚い
            // 委譲をしているので、自分のフレームへの参照をダウンキャストで貰い受けるのだが、
            // ここではフレームは、ダウンキャストでしかコントロールへの参照を取得できない。
                moFrameContAna = ((CtlFrameContAna)sender).FrameContAna;

            // 外形寸法線の時は、外形寸法線を削除メニューが動作し、
            // その他のコントローラの場合は、削除メニューが動作しない。
            this.cmdDimensionLineDelete.Text = SysCond.MultiLanguage.ResManager.GetString(((ContAnaMenuItemBase)this.cmdDimensionLineDelete.UserData).ResKey);
            this.cmdDimensionLineDelete.Enabled = moFrameContAna.ActiveController.LayoutTargetList.Count > 0;

            //右にあるコマンドと同じ処理をする

            // 表示レイアウト
            C1.Win.C1Command.C1Command oCommand = moFrameContAna.InputMenuCommand(E_InputMenu.DisplayLayout);
            this.cmdDisplayLayout.Text = SysCond.MultiLanguage.ResManager.GetString(new ContAnaOperationPanel.MenuItemInputPanel.MenuItemDisplayLayout().ResKey);
            this.cmdDisplayLayout.UserData = oCommand;
            this.cmdDisplayLayout.Enabled = oCommand.Enabled;
            this.cmdDisplayLayout.Visible = oCommand.Visible;
            this.cmdDisplayLayout.Checked = oCommand.Checked;

            // 高さ揃え
            oCommand = moFrameContAna.InputMenuCommand(E_InputMenu.VerticalArrangement);
            this.cmdVerticalArrangement.Text = SysCond.MultiLanguage.ResManager.GetString(new ContAnaOperationPanel.MenuItemInputPanel.MenuItemVerticalArrangement().ResKey);
            this.cmdVerticalArrangement.UserData = oCommand;
            this.cmdVerticalArrangement.Enabled = oCommand.Enabled;
            this.cmdVerticalArrangement.Visible = oCommand.Visible;
            this.cmdVerticalArrangement.Checked = oCommand.Checked;

            // 横揃え
            oCommand = moFrameContAna.InputMenuCommand(E_InputMenu.HorizontalArrangement);
            this.cmdHorizontalArrangement.Text = SysCond.MultiLanguage.ResManager.GetString(new ContAnaOperationPanel.MenuItemInputPanel.MenuItemHorizontalArrangement().ResKey);
            this.cmdHorizontalArrangement.UserData = oCommand;
            this.cmdHorizontalArrangement.Enabled = oCommand.Enabled;
            this.cmdHorizontalArrangement.Visible = oCommand.Visible;
            this.cmdHorizontalArrangement.Checked = oCommand.Checked;

            ccmLayoutMenu.ShowContextMenu(sender, new Point(e.X, e.Y));
        }

        /// <summary>
        /// 通常モードのさいの右クリックメニュー作成
        /// </summary>
        public void MakeNormalMenu(Control sender, MouseEventArgs e)
        {
            moFrameContAna = ((CtlFrameContAna) sender).FrameContAna;

            // 前回の情報を削除しておく。これを最初に行う。
            this.ccmNormalMenu.CommandLinks.Clear();

            // 計算実行
            this.MakeNormalMenu_CalcExecute();

            // 表示レイアウト
            this.MakeNormalMenu_DisplayLayout();
            
            // 計算プロセス
            this.MakeNormalMenu_CalcProcess();

            // 計算点入力
            this.MakeNormalMenu_CalcPointInput();

            // 形状操作
            this.MakeNormalMenu_FormOperate();

            ccmNormalMenu.ShowContextMenu(sender, new Point(e.X, e.Y));
        }

        /// <summary>
		/// 通常メニュー作成[実行、もとに戻す]
        /// </summary>
        private void MakeNormalMenu_CalcExecute()
        {
            // 実行を右クリックメニューに追加
            C1.Win.C1Command.C1Command oCommand = moFrameContAna.InputMenuCommand(E_InputMenu.Execute);
            this.cmdExecute.Text = SysCond.MultiLanguage.ResManager.GetString(new ContAnaOperationPanel.MenuItemInputPanel.MenuItemExecute().ResKey);
            this.cmdExecute.UserData = oCommand;
            this.cmdExecute.Enabled = oCommand.Enabled;
            this.ccmNormalMenu.CommandLinks.Add(this.clkExecute);

            // もとに戻すを右クリックメニューに追加
            oCommand = moFrameContAna.InputMenuCommand(E_InputMenu.Undo);
            this.cmdUndo.Text = SysCond.MultiLanguage.ResManager.GetString(new ContAnaOperationPanel.MenuItemInputPanel.MenuItemUndo().ResKey);
            this.cmdUndo.UserData = oCommand;
            this.cmdUndo.Enabled = oCommand.Enabled;
            this.ccmNormalMenu.CommandLinks.Add(this.clkUndo);
        }

        /// <summary>
/// 通常メニュー作成[表示レイアウト]
        /// </summary>
        private void MakeNormalMenu_DisplayLayout()
        {
            // 手動補正モード中は対象外
            if(moFrameContAna.ContAnaManager.IsAvailableManual) { return; }

            C1.Win.C1Command.C1Command menuCmd = moFrameContAna.InputMenuCommand(E_InputMenu.DisplayLayout);
            this.cmdDisplayLayout.Text = SysCond.MultiLanguage.ResManager.GetString(new ContAnaOperationPanel.MenuItemInputPanel.MenuItemDisplayLayout().ResKey);
            this.cmdDisplayLayout.UserData = menuCmd;
            this.cmdDisplayLayout.Enabled = menuCmd.Enabled;
            this.cmdDisplayLayout.Visible = menuCmd.Visible;
            this.cmdDisplayLayout.Checked = menuCmd.Checked;
            clkDisplayLayout.Delimiter = true;
            this.ccmNormalMenu.CommandLinks.Add(this.clkDisplayLayout);

        }

        /// <summary>
        /// 通常メニュー作成[計算プロセス]
        /// </summary>
        private void MakeNormalMenu_CalcProcess()
        {
            this.mtIsProcess = false;

            // 条件（形状データ）の時以外は対象外
            if(ContAnaMenuTool.IsCondPanelState == false) { return; }
            // 手動補正モード中は対象外
            if(moFrameContAna.ContAnaManager.IsAvailableManual) { return; }

            ContAnaProcessPageList oProcessList = moFrameContAna.ActiveController.ProcessPageList();
            if(oProcessList != null)
            {
                foreach(ContAna.ContAnaPage.E_FunctionProcessType entFunctionProcessType in oProcessList.List.Keys)
                {
                    List<ContAna.ContAnaProcess.IContAnaProcess> oProcessMenuIF =
                        oProcessList.List[entFunctionProcessType].MakeProcessList(oProcessList);

                    if(oProcessMenuIF.Count != 0)
                    {
                        C1.Win.C1Command.C1CommandMenu oTopCCM = new C1.Win.C1Command.C1CommandMenu();
                        oTopCCM.ShowShortcut = false;
                        oTopCCM.Text = SysCond.MultiLanguage.ResManager.GetString(oProcessList.List[entFunctionProcessType].ProcessTitle);
                        oTopCCM.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2010Black;
                        oTopCCM.Enabled = true;

                        C1.Win.C1Command.C1CommandLink oCommandLinkName = new C1.Win.C1Command.C1CommandLink();
                        oCommandLinkName.Command = oTopCCM;
                        oCommandLinkName.Delimiter = IsDelimiter_Process;

                        foreach(ContAna.ContAnaProcess.BaseContAnaProcess oMenuItem in oProcessMenuIF)
                        {
                            C1.Win.C1Command.C1Command oCommand = new C1.Win.C1Command.C1Command();
                            oCommand.Icon = oMenuItem.Icon;
                            oCommand.Text = SysCond.MultiLanguage.ResManager.GetString(oMenuItem.ProcessName);
                            oCommand.UserData = new ProcessCommandInfo(entFunctionProcessType, oMenuItem.ProcessType);
                            oCommand.Click += new C1.Win.C1Command.ClickEventHandler(this.RightClick_ProcessMenu);

                            C1.Win.C1Command.C1CommandLink oCommandLinkPermit = new C1.Win.C1Command.C1CommandLink();
                            oCommandLinkPermit.Command = oCommand;

                            oTopCCM.CommandLinks.Add(oCommandLinkPermit);
                        }

                        this.ccmNormalMenu.CommandLinks.Add(oCommandLinkName);
                    }
                    // （実装予定の）プロセスがなくても、ユーザ定義関数をだすため例外処理
                    else if(oProcessMenuIF.Count == 0 && entFunctionProcessType == ContAna.ContAnaPage.E_FunctionProcessType.Custom)
                    {
                        C1.Win.C1Command.C1CommandMenu oTopCCM = new C1.Win.C1Command.C1CommandMenu();
                        oTopCCM.ShowShortcut = false;
                        oTopCCM.Text = SysCond.MultiLanguage.ResManager.GetString(oProcessList.List[entFunctionProcessType].ProcessTitle);
                        oTopCCM.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2010Black;
                        oTopCCM.Enabled = false;

                        C1.Win.C1Command.C1CommandLink oCommandLinkName = new C1.Win.C1Command.C1CommandLink();
                        oCommandLinkName.Command = oTopCCM;
                        oCommandLinkName.Delimiter = IsDelimiter_Process;

                        this.ccmNormalMenu.CommandLinks.Add(oCommandLinkName);
                    }
                    else { continue; }
                }
            }
        }

        /// <summary>
		/// 通常メニュー作成[計算点入力]
        /// </summary>
        private void MakeNormalMenu_CalcPointInput()
        {
            this.cmuInputMenu.CommandLinks.Clear();
            this.cmuInputMenu.Text = SysCond.MultiLanguage.ResManager.GetString("Res_CalcPointInput");

            this.clkInputMenu.Delimiter = true;
            this.ccmNormalMenu.CommandLinks.Add(this.clkInputMenu);

            C1.Win.C1Command.C1Command oCommand = moFrameContAna.InputMenuCommand(E_InputMenu.BeforeCalcResult);
            this.cmdBeforeCalcResult.Text = SysCond.MultiLanguage.ResManager.GetString(new ContAnaOperationPanel.MenuItemInputPanel.MenuItemBeforeCalcResult().ResKey);
            this.cmdBeforeCalcResult.UserData = oCommand;
            this.cmdBeforeCalcResult.Checked = oCommand.Checked;
            this.cmdBeforeCalcResult.Enabled = oCommand.Enabled;
            this.cmdBeforeCalcResult.Visible = oCommand.Visible;
            this.cmuInputMenu.CommandLinks.Add(this.clkBeforeCalcResult);

            oCommand = moFrameContAna.InputTypeMenuCommand(Brasanor.Selrazo.Tims.ContAna.CalcPointInput.E_InputType.ElementRecall);
            this.cmdInputElementRecall.Text = SysCond.MultiLanguage.ResManager.GetString(new CalcPointInput.CalcInputElementRecall.MenuItemInputElementRecall().ResKey);
            this.cmdInputElementRecall.UserData = oCommand;
            this.cmdInputElementRecall.Checked = oCommand.Checked;
            this.cmdInputElementRecall.Enabled = oCommand.Enabled;
            this.cmuInputMenu.CommandLinks.Add(this.clkInputElementRecall);

            oCommand = moFrameContAna.InputTypeMenuCommand(Brasanor.Selrazo.Tims.ContAna.CalcPointInput.E_InputType.FormScope);
            this.cmdInputFormScope.Text = SysCond.MultiLanguage.ResManager.GetString(new CalcPointInput.CalcInputFormScope.MenuItemInputFormScope().ResKey);
            this.cmdInputFormScope.UserData = oCommand;
            this.cmdInputFormScope.Checked = oCommand.Checked;
            this.cmdInputFormScope.Enabled = oCommand.Enabled;
            this.cmuInputMenu.CommandLinks.Add(this.clkInputFormScope);

            oCommand = moFrameContAna.InputTypeMenuCommand(Brasanor.Selrazo.Tims.ContAna.CalcPointInput.E_InputType.RectangleScope);
            this.cmdInputRectangleScope.Text = SysCond.MultiLanguage.ResManager.GetString(new CalcPointInput.CalcInputRectangleScope.MenuItemInputRectangleScope().ResKey);
            this.cmdInputRectangleScope.UserData = oCommand;
            this.cmdInputRectangleScope.Checked = oCommand.Checked;
            this.cmdInputRectangleScope.Enabled = oCommand.Enabled;
            this.cmuInputMenu.CommandLinks.Add(this.clkInputRectangleScope);

            oCommand = moFrameContAna.InputTypeMenuCommand(Brasanor.Selrazo.Tims.ContAna.CalcPointInput.E_InputType.FormPoint);
            this.cmdInputFormPoint.Text = SysCond.MultiLanguage.ResManager.GetString(new CalcPointInput.CalcInputFormPoint.MenuItemInputFormPoint().ResKey);
            this.cmdInputFormPoint.UserData = oCommand;
            this.cmdInputFormPoint.Checked = oCommand.Checked;
            this.cmdInputFormPoint.Enabled = oCommand.Enabled;
            this.cmuInputMenu.CommandLinks.Add(this.clkInputFormPoint);

            oCommand = moFrameContAna.InputTypeMenuCommand(Brasanor.Selrazo.Tims.ContAna.CalcPointInput.E_InputType.ArbitraryPoint);
            this.cmdInputArbitraryPoint.Text = SysCond.MultiLanguage.ResManager.GetString(new CalcPointInput.CalcInputArbitraryPoint.MenuItemInputArbitraryPoint().ResKey);
            this.cmdInputArbitraryPoint.UserData = oCommand;
            this.cmdInputArbitraryPoint.Checked = oCommand.Checked;
            this.cmdInputArbitraryPoint.Enabled = oCommand.Enabled;
            this.cmuInputMenu.CommandLinks.Add(this.clkInputArbitraryPoint);

            oCommand = moFrameContAna.InputMenuCommand(E_InputMenu.FormAllSelect);
            this.cmdFormAllSelect.Text = SysCond.MultiLanguage.ResManager.GetString(new CalcPointInput.CalcInputFormAllSelect.MenuItemInputFormAllSelect().ResKey);
            this.cmdFormAllSelect.UserData = oCommand;
            this.cmdFormAllSelect.Enabled = oCommand.Enabled;
            this.cmuInputMenu.CommandLinks.Add(this.clkFormAllSelect);

            oCommand = moFrameContAna.InputTypeMenuCommand(Brasanor.Selrazo.Tims.ContAna.CalcPointInput.E_InputType.AngleFormScope);
            this.cmdInputAngleFormScope.Text = SysCond.MultiLanguage.ResManager.GetString(new CalcPointInput.CalcInputAngleCursor.CalcInputAngleFormScope.MenuItemInputAngleFormScope().ResKey);
            this.cmdInputAngleFormScope.UserData = oCommand;
            this.cmdInputAngleFormScope.Checked = oCommand.Checked;
            this.cmdInputAngleFormScope.Enabled = oCommand.Enabled;
            this.cmuInputMenu.CommandLinks.Add(this.clkInputAngleFormScope);

            oCommand = moFrameContAna.InputTypeMenuCommand(Brasanor.Selrazo.Tims.ContAna.CalcPointInput.E_InputType.AngleFormPoint);
            this.cmdInputAngleFormPoint.Text = SysCond.MultiLanguage.ResManager.GetString(new CalcPointInput.CalcInputAngleCursor.CalcInputAngleFormPoint.MenuItemInputAngleFormPoint().ResKey);
            this.cmdInputAngleFormPoint.UserData = oCommand;
            this.cmdInputAngleFormPoint.Checked = oCommand.Checked;
            this.cmdInputAngleFormPoint.Enabled = oCommand.Enabled;
            this.cmuInputMenu.CommandLinks.Add(this.clkInputAngleFormPoint);

            oCommand = moFrameContAna.InputMenuCommand(E_InputMenu.AngleBasePoint);
            this.cmdAngleBasePoint.Text = SysCond.MultiLanguage.ResManager.GetString(new ContAnaOperationPanel.MenuItemInputPanel.MenuItemAngleBasePoint().ResKey);
            this.cmdAngleBasePoint.UserData = oCommand;
            this.cmdAngleBasePoint.Checked = oCommand.Checked;
            this.cmdAngleBasePoint.Enabled = oCommand.Enabled;
            this.cmuInputMenu.CommandLinks.Add(this.clkAngleBasePoint);

            oCommand = moFrameContAna.InputTypeMenuCommand(Brasanor.Selrazo.Tims.ContAna.CalcPointInput.E_InputType.Segment);
            this.cmdInputSegment.Text = SysCond.MultiLanguage.ResManager.GetString(new CalcPointInput.CalcInputSegment.MenuItemInputSegment().ResKey);
            this.cmdInputSegment.UserData = oCommand;
            this.cmdInputSegment.Checked = oCommand.Checked;
            this.cmdInputSegment.Enabled = oCommand.Enabled;
            this.cmuInputMenu.CommandLinks.Add(this.clkInputSegment);

            oCommand = moFrameContAna.InputTypeMenuCommand(Brasanor.Selrazo.Tims.ContAna.CalcPointInput.E_InputType.ElementScope);
            this.cmdElementScope.Text = SysCond.MultiLanguage.ResManager.GetString(new CalcPointInput.CalcInputElementScope.MenuItemInputElementScope().ResKey);
            this.cmdElementScope.UserData = oCommand;
            this.cmdElementScope.Checked = oCommand.Checked;
            this.cmdElementScope.Enabled = oCommand.Enabled;
            this.cmuInputMenu.CommandLinks.Add(this.clkElementScope);

            oCommand = moFrameContAna.InputMenuCommand(E_InputMenu.Calculator);
            this.cmdCalculator.Text = SysCond.MultiLanguage.ResManager.GetString(new ContAnaOperationPanel.MenuItemInputPanel.MenuItemCalculator().ResKey);
            this.cmdCalculator.UserData = oCommand;
            this.cmdCalculator.Enabled = oCommand.Enabled;
            this.cmuInputMenu.CommandLinks.Add(this.clkCalculator);

            oCommand = moFrameContAna.InputMenuCommand(E_InputMenu.CalcPointReentry);
            this.cmdCalcPointReentry.Text = SysCond.MultiLanguage.ResManager.GetString(new ContAnaOperationPanel.MenuItemInputPanel.MenuItemCalcPointReentry().ResKey);
            this.cmdCalcPointReentry.UserData = oCommand;
            this.cmdCalcPointReentry.Enabled = oCommand.Enabled;
            this.cmuInputMenu.CommandLinks.Add(this.clkCalcPointReentry);

            oCommand = moFrameContAna.InputMenuCommand(E_InputMenu.Repeat);
            this.cmdRepeat.Text = SysCond.MultiLanguage.ResManager.GetString(new ContAnaOperationPanel.MenuItemInputPanel.MenuItemRepeat().ResKey);
            this.cmdRepeat.UserData = oCommand;
            this.cmdRepeat.Checked = oCommand.Checked;
            this.cmdRepeat.Enabled = oCommand.Enabled;
            this.cmdRepeat.Checked = ContAnaSystemCond.GetInstance.OperationCond.Repeat;
            this.cmuInputMenu.CommandLinks.Add(this.clkRepeat);

            oCommand = moFrameContAna.InputMenuCommand(E_InputMenu.StandardLimitless);
            this.cmdStandardLimitless.Text = SysCond.MultiLanguage.ResManager.GetString(new ContAnaOperationPanel.MenuItemInputPanel.MenuItemStandardLimitless().ResKey);
            this.cmdStandardLimitless.UserData = oCommand;
            this.cmdStandardLimitless.Checked = oCommand.Checked;
            this.cmdStandardLimitless.Enabled = oCommand.Enabled;
            this.cmuInputMenu.CommandLinks.Add(this.clkStandardLimitless);

            oCommand = moFrameContAna.InputMenuCommand(E_InputMenu.VerticalHorizontal);
            this.cmdVerticalHorizontal.Text = SysCond.MultiLanguage.ResManager.GetString(new ContAnaOperationPanel.MenuItemInputPanel.MenuItemVerticalHorizontal().ResKey);
            this.cmdVerticalHorizontal.UserData = oCommand;
            this.cmdVerticalHorizontal.Icon = oCommand.Icon;
            this.cmdVerticalHorizontal.Enabled = oCommand.Enabled;
            this.cmuInputMenu.CommandLinks.Add(this.clkVerticalHorizontal);

            oCommand = moFrameContAna.InputMenuCommand(E_InputMenu.Detail);
            this.cmdDetail.UserData = oCommand;
            this.cmdDetail.Checked = oCommand.Checked;

            if(this.cmdDetail.Checked)
            {
                this.cmdDetail.Text = SysCond.MultiLanguage.ResManager.GetString("Res_MultiScopeOn");
            }
            else
            {
                this.cmdDetail.Text = SysCond.MultiLanguage.ResManager.GetString("Res_MultiScopeOff");
            }

            this.cmdDetail.Enabled = oCommand.Enabled;
            this.cmuInputMenu.CommandLinks.Add(this.clkDetail);

            oCommand = moFrameContAna.InputMenuCommand(E_InputMenu.Origin);
            this.cmdOrigin.Text = SysCond.MultiLanguage.ResManager.GetString(new ContAnaOperationPanel.MenuItemInputPanel.MenuItemOrigin().ResKey);
            this.cmdOrigin.UserData = oCommand;
            this.cmdOrigin.Enabled = oCommand.Enabled;
            this.cmdOrigin.Visible = oCommand.Visible;
            this.cmuInputMenu.CommandLinks.Add(this.clkOrigin);

            //カーソル原点メニューを追加
            oCommand = moFrameContAna.InputMenuCommand(E_InputMenu.CursorOriginPoint);
            this.cmdCursorOriginPoint.Text = SysCond.MultiLanguage.ResManager.GetString(new ContAnaOperationPanel.MenuItemInputPanel.MenuItemCursorOriginPoint().ResKey);
            this.cmdCursorOriginPoint.UserData = oCommand;
            this.cmdCursorOriginPoint.Checked = oCommand.Checked;
            this.cmdCursorOriginPoint.Enabled = oCommand.Enabled;
            this.cmuInputMenu.CommandLinks.Add(this.clkCursorOriginPoint);

            //カーソル原点クリアメニューを追加
            oCommand = moFrameContAna.InputMenuCommand(E_InputMenu.CursorOriginPointClear);
            this.cmdCursorOriginPointClear.Text = SysCond.MultiLanguage.ResManager.GetString(new ContAnaOperationPanel.MenuItemInputPanel.MenuItemCursorOriginPointClear().ResKey);
            this.cmdCursorOriginPointClear.UserData = oCommand;
            this.cmdCursorOriginPointClear.Checked = oCommand.Checked;
            this.cmdCursorOriginPointClear.Enabled = oCommand.Enabled;
            this.cmuInputMenu.CommandLinks.Add(this.clkCursorOriginPointClear);
        }

        /// <summary>
		/// 通常メニュー作成[形状操作]
        /// </summary>
        private void MakeNormalMenu_FormOperate()
        {
            this.mtIsFormOperate = false;

            if(moFrameContAna.ContAnaManager.IsAvailableManual == false &&
                moFrameContAna.DisplayMode == E_ContAnaCoordinateMode.RectCoord &&
                ContAnaMenuTool.IsSelectFormEnabled)
            {
                this.cmdSelectFormMenu.Text = SysCond.MultiLanguage.ResManager.GetString("Res_TargetForm");
                this.cmdSelectFormMenu.UserData = "";
                this.cmdSelectFormMenu.CommandLinks.Clear();
                this.clkSelectFormMenu.Delimiter = IsDelimiter_FormOperate;
                this.ccmNormalMenu.CommandLinks.Add(this.clkSelectFormMenu);
                List<int> oFormDisplayList = moFrameContAna.ActiveController.FormDisplayList();
                int intSelectFormNumber = moFrameContAna.ContAnaManager.FormDataManager.SelectFormNumber;

                for(int i = 0; i < oFormDisplayList.Count; i++)
                {
                    C1.Win.C1Command.C1Command oCommand = new C1.Win.C1Command.C1Command();
                    oCommand.Text = SysCond.MultiLanguage.ResManager.GetString(
                        ContAnaFormData.FormDataResManager.GetFormDataResKey(oFormDisplayList[i]));
                    oCommand.UserData = oFormDisplayList[i];

                    if(intSelectFormNumber == oFormDisplayList[i])
                    {
                        oCommand.Checked = true;
                    }

                    oCommand.Click +=new C1.Win.C1Command.ClickEventHandler(this.RightClick_SelectFormMenu);

                    C1.Win.C1Command.C1CommandLink oCommandLink = new C1.Win.C1Command.C1CommandLink();
                    oCommandLink.Command = oCommand;

                    this.cmdSelectFormMenu.CommandLinks.Add(oCommandLink);
                }
            }

            if(moFrameContAna.ContAnaManager.IsAvailableManual == false &&
                moFrameContAna.DisplayMode == E_ContAnaCoordinateMode.RectCoord &&
                ContAnaMenuTool.IsBasicState)
            {
                this.cmdCoordSynchroMode.Text = SysCond.MultiLanguage.ResManager.GetString(new ContAnaOperationPanel.MenuItemSettingPanel.MenuItemCoordSynchroMode().ResKey);
                this.cmdCoordSynchroMode.UserData = "";
                this.cmdCoordSynchroMode.Checked = ContAnaSystemCond.GetInstance.OperationCond.CoordSynchroMode;
                this.clkCoordSynchroMode.Delimiter = IsDelimiter_FormOperate;
                this.ccmNormalMenu.CommandLinks.Add(this.clkCoordSynchroMode);
            }

            if(moFrameContAna.ContAnaManager.IsAvailableManual == false &&
                moFrameContAna.DisplayMode != E_ContAnaCoordinateMode.Collation &&
                moFrameContAna.ContAnaManager.DataCondition == Document.Elements.E_DataCondition.SHAPE_DATA &&
                ContAnaMenuTool.IsCondPanelState)
            {
                this.cmdFormDataAddDel.Text = SysCond.MultiLanguage.ResManager.GetString(new ContAnaOperationPanel.MenuItemAnaCondPanel.FormDataAddDel.MenuItemFormDataAddDel().ResKey);
                this.cmdFormDataAddDel.UserData = E_AnaCondMenu.FormDataAddDel;
                this.clkFormDataAddDel.Delimiter = IsDelimiter_FormOperate;
                this.ccmNormalMenu.CommandLinks.Add(this.clkFormDataAddDel);
            }

            if(moFrameContAna.ContAnaManager.IsAvailableManual == false &&
                moFrameContAna.DisplayMode != E_ContAnaCoordinateMode.Collation &&
                ContAnaMenuTool.IsCondPanelState)
            {
                this.cmdOverlap.Text = SysCond.MultiLanguage.ResManager.GetString(new ContAnaOperationPanel.MenuItemAnaCondPanel.Overlap.MenuItemOverlap().ResKey);
                this.cmdOverlap.UserData = E_AnaCondMenu.Overlap;
                this.cmdOverlap.Icon = ContAnaOperationPanel.MenuItemAnaCondPanel.Overlap.MenuItemOverlap.GetIcon(moFrameContAna.ContAnaManager.IsOverlapCont);
                this.clkOverlap.Delimiter = IsDelimiter_FormOperate;
                this.ccmNormalMenu.CommandLinks.Add(this.clkOverlap);
            }

            if(moFrameContAna.DisplayMode != E_ContAnaCoordinateMode.Collation &&
                ContAnaMenuTool.IsCondPanelState)
            {
                this.cmuFormDisplayChangeMenu.Text = SysCond.MultiLanguage.ResManager.GetString("Res_ShapeDisplay");
                this.cmuFormDisplayChangeMenu.UserData = "";
                this.cmuFormDisplayChangeMenu.CommandLinks.Clear();
                this.clkFormDisplayChangeMenu.Delimiter = IsDelimiter_FormOperate;
                this.ccmNormalMenu.CommandLinks.Add(this.clkFormDisplayChangeMenu);

                MakeNormalMenu_FormOperate_FormDisplayChange(new ContAnaOperationPanel.MenuItemAnaCondPanel.FormDisplayChange.MenuItemFormDisplayChangeNominalData(), this.cmdNominalData, this.clkNominalData);
                MakeNormalMenu_FormOperate_FormDisplayChange(new ContAnaOperationPanel.MenuItemAnaCondPanel.FormDisplayChange.MenuItemFormDisplayChangeMeasData1(), this.cmdMeasData1, this.clkMeasData1);
                MakeNormalMenu_FormOperate_FormDisplayChange(new ContAnaOperationPanel.MenuItemAnaCondPanel.FormDisplayChange.MenuItemFormDisplayChangeMeasData2(), this.cmdMeasData2, this.clkMeasData2);
                MakeNormalMenu_FormOperate_FormDisplayChange(new ContAnaOperationPanel.MenuItemAnaCondPanel.FormDisplayChange.MenuItemFormDisplayChangeMeasData3(), this.cmdMeasData3, this.clkMeasData3);
                MakeNormalMenu_FormOperate_FormDisplayChange(new ContAnaOperationPanel.MenuItemAnaCondPanel.FormDisplayChange.MenuItemFormDisplayChangeMeasData4(), this.cmdMeasData4, this.clkMeasData4);
                MakeNormalMenu_FormOperate_FormDisplayChange(new ContAnaOperationPanel.MenuItemAnaCondPanel.FormDisplayChange.MenuItemFormDisplayChangeMeasData5(), this.cmdMeasData5, this.clkMeasData5);
                MakeNormalMenu_FormOperate_FormDisplayChange(new ContAnaOperationPanel.MenuItemAnaCondPanel.FormDisplayChange.MenuItemFormDisplayChangeMeasData6(), this.cmdMeasData6, this.clkMeasData6);
                MakeNormalMenu_FormOperate_FormDisplayChange(new ContAnaOperationPanel.MenuItemAnaCondPanel.FormDisplayChange.MenuItemFormDisplayChangeMeasData7(), this.cmdMeasData7, this.clkMeasData7);
                MakeNormalMenu_FormOperate_FormDisplayChange(new ContAnaOperationPanel.MenuItemAnaCondPanel.FormDisplayChange.MenuItemFormDisplayChangeMeasData8(), this.cmdMeasData8, this.clkMeasData8);
                MakeNormalMenu_FormOperate_FormDisplayChange(new ContAnaOperationPanel.MenuItemAnaCondPanel.FormDisplayChange.MenuItemFormDisplayChangeMeasData9(), this.cmdMeasData9, this.clkMeasData9);
                MakeNormalMenu_FormOperate_FormDisplayChange(new ContAnaOperationPanel.MenuItemAnaCondPanel.FormDisplayChange.MenuItemFormDisplayChangeMeasData10(), this.cmdMeasData10, this.clkMeasData10);
            }

            if(moFrameContAna.ContAnaManager.IsAvailableManual == false &&
                ContAnaMenuTool.IsCondPanelState)
            {
                this.cmdElementLabelNameCond.Text = SysCond.MultiLanguage.ResManager.GetString(new ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName.MenuItemElementLabelNameCond().ResKey);
                this.cmdElementLabelNameCond.UserData = E_AnaCondMenu.ElementLabelName;
                this.clkElementLabelNameCond.Delimiter = IsDelimiter_FormOperate;
                this.ccmNormalMenu.CommandLinks.Add(this.clkElementLabelNameCond);
            }

            if(ContAnaMenuTool.IsCondPanelState)
            {
                this.cmdFormDisplayCond.Text = SysCond.MultiLanguage.ResManager.GetString(new ContAnaOperationPanel.MenuItemAnaCondPanel.FormDisplay.MenuItemFormDisplayCond().ResKey);
                this.cmdFormDisplayCond.UserData = E_AnaCondMenu.FormDisplay;
                this.clkFormDisplayCond.Delimiter = IsDelimiter_FormOperate;
                this.ccmNormalMenu.CommandLinks.Add(this.clkFormDisplayCond);
            }

            if(moFrameContAna.ContAnaManager.IsAvailableManual == false &&
                ContAnaMenuTool.IsCondPanelState)
            {
                this.cmdCalcElementDisplayCond.Text = SysCond.MultiLanguage.ResManager.GetString(new ContAnaOperationPanel.MenuItemAnaCondPanel.CalcElementDisplay.MenuItemCalcElementDisplayCond().ResKey);
                this.cmdCalcElementDisplayCond.UserData = E_AnaCondMenu.CalcElementDisplay;
                this.clkCalcElementDisplayCond.Delimiter = IsDelimiter_FormOperate;
                this.ccmNormalMenu.CommandLinks.Add(this.clkCalcElementDisplayCond);
            }

            if(moFrameContAna.ContAnaManager.IsAvailableManual == false &&
                moFrameContAna.ContAnaManager.DataCondition == Document.Elements.E_DataCondition.SHAPE_DATA &&
                ContAnaMenuTool.IsCondPanelState)
            {
                this.cmdParameterDisplaySetting.Text = SysCond.MultiLanguage.ResManager.GetString(new ContAnaOperationPanel.MenuItemAnaCondPanel.ParameterDisplaySetting.MenuItemParameterDisplaySetting().ResKey);
                this.cmdParameterDisplaySetting.UserData = E_AnaCondMenu.ParameterDisplaySetting;
                this.clkParameterDisplaySetting.Delimiter = IsDelimiter_FormOperate;
                this.ccmNormalMenu.CommandLinks.Add(this.clkParameterDisplaySetting);
            }

            if(moFrameContAna.ContAnaManager.IsAvailableManual == false &&
                moFrameContAna.ContAnaManager.DataCondition == Document.Elements.E_DataCondition.SHAPE_DATA &&
                ContAnaMenuTool.IsCondPanelState)
            {
                this.cmdDimensionLineDisplaySetting.Text = SysCond.MultiLanguage.ResManager.GetString(new ContAnaOperationPanel.MenuItemAnaCondPanel.DimensionLineDisplaySetting.MenuItemDimensionLineDisplaySetting().ResKey);
                this.cmdDimensionLineDisplaySetting.UserData = E_AnaCondMenu.DimensionLineDisplaySetting;
                this.clkDimensionLineDisplaySetting.Delimiter = IsDelimiter_FormOperate;
                this.ccmNormalMenu.CommandLinks.Add(this.clkDimensionLineDisplaySetting);
            }

            if(moFrameContAna.ContAnaManager.IsAvailableManual == false &&
                moFrameContAna.DisplayMode == E_ContAnaCoordinateMode.RectCoord &&
                ContAnaMenuTool.IsCondPanelState)
            {
                this.cmdCalcKindAddDel.Text = SysCond.MultiLanguage.ResManager.GetString(new ContAnaOperationPanel.MenuItemAnaCondPanel.CalcKindAddDel.MenuItemCalcKindAddDel().ResKey);
                this.cmdCalcKindAddDel.UserData = E_AnaCondMenu.CalcKindAddDel;
                this.clkCalcKindAddDel.Delimiter = IsDelimiter_FormOperate;
                this.ccmNormalMenu.CommandLinks.Add(this.clkCalcKindAddDel);
            }

            if(moFrameContAna.ContAnaManager.IsAvailableManual == false &&
                ContAnaMenuTool.IsCondPanelState)
            {
                this.cmdToleranceGrade.Text = SysCond.MultiLanguage.ResManager.GetString(new ContAnaOption.CollationTolerance.Editor.MenuItemToleranceGrade().ResKey);
                this.cmdToleranceGrade.UserData = E_AnaCondMenu.ToleranceGrade;
                this.clkToleranceGrade.Delimiter = IsDelimiter_FormOperate;
                this.ccmNormalMenu.CommandLinks.Add(this.clkToleranceGrade);
            }
        }

        /// <summary>
        /// 通常メニュー作成[形状>形状表示]
        /// </summary>
        /// <param name="oMenuItem">形状表示切り替えメニューアイテム</param>
        /// <param name="oCommand">C1Command</param>
        /// <param name="oCommandLink">C1CommandLink</param>
        private void MakeNormalMenu_FormOperate_FormDisplayChange(ContAnaOperationPanel.MenuItemAnaCondPanel.FormDisplayChange.AbstractMenuItemFormDisplayChange oMenuItem, C1.Win.C1Command.C1Command oCommand, C1.Win.C1Command.C1CommandLink oCommandLink)
        {
            E_ContAnaCoordinateMode mode = this.moFrameContAna.DisplayMode;
            ContAnaFormData.ContAnaData.FormDataInfo info = moFrameContAna.ContAnaManager.FormDataManager.FormDataInfoList[oMenuItem.FormNumber];
            oCommand.Checked = ContAnaOperationPanel.MenuItemAnaCondPanel.FormDisplayChange.AbstractMenuItemFormDisplayChange.IsFormDataDisplay(mode, info);
            oCommand.Visible = ContAnaOperationPanel.MenuItemAnaCondPanel.FormDisplayChange.AbstractMenuItemFormDisplayChange.IsFormDataExist(mode, info);
            oCommand.Text = SysCond.MultiLanguage.ResManager.GetString(oMenuItem.ResKey);
            oCommand.UserData = oMenuItem.AnaCondMenu;
            oCommandLink.Delimiter = IsDelimiter_FormOperate;
            this.cmuFormDisplayChangeMenu.CommandLinks.Add(oCommandLink);
        }
        #endregion
        #endregion

        #region [イベント処理イベント]

        /// <summary>
        /// 表示レイアウトメニュー右クリックイベント
        /// </summary>
        private void RightClick_LayoutMenu(Object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            moTimsLog.Debug("RightClick_LayoutMenu");

            C1.Win.C1Command.C1Command oCommand = ((C1.Win.C1Command.C1Command)sender).UserData as C1.Win.C1Command.C1Command;

            oCommand.PerformClick();
        }

        /// <summary>
        /// プロセスメニュー右クリックイベント
        /// </summary>
        private void RightClick_ProcessMenu(Object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            moTimsLog.Debug("RightClick_ProcessMenu");

            ProcessCommandInfo oCommandInfo = ((C1.Win.C1Command.C1Command)sender).UserData as ProcessCommandInfo;

            // 計算プロセスのページを、指定の計算プロセスメニューの分類まで移動し、
            // その分類の項目を指定の項目まで移動する。
            this.moFrameContAna.ActiveController.ProcessPageList().SelectFunctionType =
                oCommandInfo.PageType;
            this.moFrameContAna.ActiveController.ProcessPageList().List[oCommandInfo.PageType].SelectProcessType =
                oCommandInfo.ProcessType;

            this.moFrameContAna.ContAnaManager.OnRightClickSelectProcess();
        }

        /// <summary>
        /// 計算点入力メニュー右クリックイベント
        /// </summary>
        private void RightClick_InputMenu(Object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            moTimsLog.Debug("RightClick_InputMenu");

            C1.Win.C1Command.C1Command oCommand = ((C1.Win.C1Command.C1Command)sender).UserData as C1.Win.C1Command.C1Command;

            oCommand.PerformClick();
        }

        /// <summary>
        /// 計算点入力メニュー右クリックイベント
        /// </summary>
        private void RightClick_InputTypeMenu(Object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            moTimsLog.Debug("RightClick_InputTypeMenu");

            C1.Win.C1Command.C1Command oCommand = ((C1.Win.C1Command.C1Command)sender).UserData as C1.Win.C1Command.C1Command;

            oCommand.PerformClick();
        }

        /// <summary>
        /// 形状選択右クリックイベント
        /// </summary>
        private void RightClick_SelectFormMenu(Object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            int intFormNumber = (int)((C1.Win.C1Command.C1Command)sender).UserData;

            moTimsLog.Debug("RightClick_SelectFormMenu : " + intFormNumber);

            this.moFrameContAna.ContAnaManager.OnRightClickSelectForm(intFormNumber);
        }

        /// <summary>
        /// 連系等右クリックイベント
        /// </summary>
        private void RightClick_SettingMenu(Object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            moTimsLog.Debug("RightClick_SettingMenu");

            this.moFrameContAna.ContAnaManager.OnRightClickSetting();
        }

        /// <summary>
        /// 解析条件右クリックイベント
        /// </summary>
        private void RightClick_AnaCondMenu(Object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            E_AnaCondMenu eAnaCondMenu = (E_AnaCondMenu)((C1.Win.C1Command.C1Command)sender).UserData;

            moTimsLog.Debug("RightClick_AnaCondMenu : " + eAnaCondMenu);

            this.moFrameContAna.ContAnaManager.OnRightClickAnaCond(eAnaCondMenu);
        }

        #endregion

        /// <summary>
        /// 外形寸法線の削除処理
        /// </summary>
        private void cmdDimensionLineDelete_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            moTimsLog.Debug("cmdDimensionLineDelete_Click");

            moFrameContAna.ActiveController.LayoutDelete((C1.Win.C1Command.C1Command)sender);
        }

        /// <summary>
        /// 寸法線レイアウトメニューが閉じたイベント
        /// </summary>
        private void ccmLayoutMenu_Closed(object sender, EventArgs e)
        {
            moTimsLog.Debug("ccmLayoutMenu_Closed");

            // 「ccmLayoutMenu リストから「高さ揃え」がなくなる場合があります」の対処
            ((CtlFrameContAna) moFrameContAna.FrameControl()).LayoutModeRightClickMenu_Closed();
        }

        /// <summary>
        /// CtlFrameContAna の KeyEventHandler から処理を切り出したもの
        /// </summary>
        public void CtlFrameContAna_KeyDown(FrameContAna oFrameContAna, KeyEventArgs e)
        {
            // 呼び出しの順序で、moFrameContAna が初期化されていない場合があったので対処した
            moFrameContAna = oFrameContAna;

            if(moFrameContAna.ActiveController.DisplayLayout)
            {
                if(e.KeyValue == 46 && e.Modifiers == Keys.None &&
                    moFrameContAna.ActiveController.LayoutTargetList.Count > 0)
                {
                    cmdDimensionLineDelete.Enabled = true;
                    cmdDimensionLineDelete.PerformClick();
                }
            }
            else
            {
                // Shift + Deleteキー
                if(e.KeyValue == 46 && e.Modifiers == Keys.Shift)
                {
                    C1.Win.C1Command.C1Command oCommand = moFrameContAna.InputMenuCommand(E_InputMenu.Undo);

                    if(oCommand.Enabled) { oCommand.PerformClick(); }
                }
            }
        }

        /// <summary>
        /// モデルの削除
        /// </summary>
        public void DeleteFrameContAna()
        {
            this.moFrameContAna = null;
        }
        #region 排他の取得・解除用プロパティ

        /// <summary>
        /// トランザクション管理用のプロパティ。
        /// </summary>
        private bool IsDelimiter_Process
        {
            get
            {
                if(this.mtIsProcess == false)
                {
                    this.mtIsProcess = true;
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// トランザクション管理用のプロパティ。
        /// </summary>
        private bool IsDelimiter_FormOperate
        {
            get
            {
                if(this.mtIsFormOperate == false)
                {
                    this.mtIsFormOperate = true;
                    return true;
                }

                return false;
            }
        }

        #endregion
    }
}
