/*
 * Assembles the full set of function pages for rectangular-coordinate analysis. The constructor
 * creates sixteen pages, from the custom and AI pages through point, line, circle, pitch,
 * difference and special pages, numeric operation, coordinate control, file creation, polar data
 * and form processing, to the single and dual roughness operations and form collation. Each page
 * is added to the inherited List, keyed by its own FunctionProcessType. The base receives
 * E_FunctionProcessType.Point, the same value the point page reports. CheckData and Copy add
 * nothing of their own and defer entirely to ContAnaProcessPageList.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaPage.RectCoord.AI;
using Brasanor.Selrazo.Tims.ContAna.ContAnaPage.RectCoord.Circle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaPage.RectCoord.CoordinateControl;
using Brasanor.Selrazo.Tims.ContAna.ContAnaPage.RectCoord.CreateFile;
using Brasanor.Selrazo.Tims.ContAna.ContAnaPage.RectCoord.CreatePolar;
using Brasanor.Selrazo.Tims.ContAna.ContAnaPage.RectCoord.Difference;
using Brasanor.Selrazo.Tims.ContAna.ContAnaPage.RectCoord.FormCollation;
using Brasanor.Selrazo.Tims.ContAna.ContAnaPage.RectCoord.FormProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaPage.RectCoord.Line;
using Brasanor.Selrazo.Tims.ContAna.ContAnaPage.RectCoord.Pitch;
using Brasanor.Selrazo.Tims.ContAna.ContAnaPage.RectCoord.Point;
using Brasanor.Selrazo.Tims.ContAna.ContAnaPage.RectCoord.RoughnessDualOperation;
using Brasanor.Selrazo.Tims.ContAna.ContAnaPage.RectCoord.RoughnessOperation;
using Brasanor.Selrazo.Tims.ContAna.ContAnaPage.RectCoord.Special;
using Brasanor.Selrazo.Tims.ContAna.ContAnaPage.Operation;
using System;
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaPage.RectCoord
{
    /// <summary>
    /// ページリスト
    /// </summary>
    [Serializable]
    public class RectProcessList : ContAnaProcessPageList
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RectProcessList()
            : base(global::Brasanor.Selrazo.Tims.ContAna.ContAnaPage.E_FunctionProcessType.Point)
        {
            //オリジナル
            ProcessPage oPage = new CustomProcessList();
            // Each page is held through ProcessPage, and its key is read back from the instance
            // itself. The key used here therefore always matches what the page reports, with no
            // separate table to keep in step.
            this.List.Add(oPage.FunctionProcessType, oPage);
            //人工知能
            oPage = new RectAIProcessList();
            this.List.Add(oPage.FunctionProcessType, oPage);
            //基準
            oPage = new RectPointProcessList();
            // RectPointProcessList reports E_FunctionProcessType.Point as its key, which is the
            // value also handed to this list's base constructor.
            this.List.Add(oPage.FunctionProcessType, oPage);
            //直線
            oPage = new RectLineProcessList();
            this.List.Add(oPage.FunctionProcessType, oPage);
            //円
            oPage = new RectCircleProcessList();
            this.List.Add(oPage.FunctionProcessType, oPage);
            //ピッチ
            oPage = new RectPitchProcessList();
            this.List.Add(oPage.FunctionProcessType, oPage);

            //差
            oPage = new RectDifferenceProcessList();
            this.List.Add(oPage.FunctionProcessType, oPage);
            //その他
            oPage = new RectSpecialProcessList();
            this.List.Add(oPage.FunctionProcessType, oPage);

            //数値演算
            oPage = new OperationProcessList();
            // This page type comes from the ContAnaPage.Operation namespace rather than a
            // RectCoord one, yet it is registered here alongside the rectangular pages.
            this.List.Add(oPage.FunctionProcessType, oPage);

            //座標系制御
            oPage = new RectCoordinateControlProcessList();
            this.List.Add(oPage.FunctionProcessType, oPage);

            //ファイル作成
            oPage = new RectCreateFileProcessList();
            this.List.Add(oPage.FunctionProcessType, oPage);

            //極座標データ
            oPage = new RectCreatePolarProcessList();
            this.List.Add(oPage.FunctionProcessType, oPage);

            //形状処理
            oPage = new RectFormProcessProcessList();
            this.List.Add(oPage.FunctionProcessType, oPage);

            //表面粗さ演算
            oPage = new RectRoughnessOperationProcessList();
            this.List.Add(oPage.FunctionProcessType, oPage);

            //表面粗さ演算(デュアル)
            oPage = new RectRoughnessDualProcessList();
            this.List.Add(oPage.FunctionProcessType, oPage);

            //形状照合
            oPage = new RectFormCollationProcessList();
            this.List.Add(oPage.FunctionProcessType, oPage);
        }

        /// <summary>
        /// データをチェックする
        /// </summary>
        public override void CheckData()
        {
            // The override only calls the base, so validation of this list is exactly that of
            // ContAnaProcessPageList, with no rectangular-specific check added.
            base.CheckData();
            return;
        }
        /// <summary>
        /// 深奥的复制方法
        /// </summary>
        /// <param name="obj">被复制的对象</param>
        public override void Copy(ContAnaProcessPageList obj)
        {
            // The copy is left entirely to the base, with the argument passed through unchanged,
            // because this subclass declares no extra state of its own to copy.
            base.Copy(obj);
            return;
        }
    }
}
