/*
 * Fits a line to a selected range of form-data points, re-expresses those points in a frame
 * aligned with that line, and stores the signed, normalized profile as Result for transfer as
 * surface data. AddCalcPoint keeps a single input. PreCalc validates the document and calls
 * CalcElement, which fits the line and records the preview endpoints that Preview draws. Execute
 * repeats that fit, optionally refits on raw form data ordered by measurement direction, orients
 * the line, transforms and normalizes the points, and then calls MakeTranslateFormData. The
 * condition object behind CalcLineSurfDataCond is the state that the panels, Copy, SaveDefault,
 * the recalculation checks and XML serialization all work on.
 */
using System;

using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Attributes;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CalcPointInputCond;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.MeasureFormData;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.Document.Manager;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.SysCond.FileVersion;
using Brasanor.Selrazo.Tims.SysCond.OptionManage;

using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Exception;
using Brasanor.Selrazo.Calc2d.Calc;
using Brasanor.Selrazo.Calc2d.Calc.Point;
using Brasanor.Selrazo.Calc2d.Calc.Line;
using Brasanor.Selrazo.Calc2d.Calc.PointArrayData;
using Brasanor.Selrazo.Tims.Drawing;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.Conditionview;
using Brasanor.Selrazo.Calc2d.Calc.Line.Line;
using Brasanor.Selrazo.Calc2d.Calc.Point.PerpendicularFoot;
using Brasanor.Selrazo.Calc2d.Calc.PointArrayData.PointArrayData;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.SurfDataTransfer.LineCalc
{
	/// <summary>
	/// CalcLineSurfData 
	/// </summary>
    [Serializable]
    public class CalcLineSurfData : SurfDataCalcElement
    {
        #region フィールド

        /// <summary>
        /// 演算
        /// </summary>
        /// 

        private IRLine2d moLine;

        /// <summary> プレビュー用直線始点  </summary>
        private IRPoint2d moPreviewStartPoint;
        /// <summary> プレビュー用直線終点  </summary>
        private IRPoint2d moPreviewEndPoint;

        /// <summary> 条件群 </summary>
        private CalcSurfDataCond moCalcSurfDataCond = CalcSurfDataCond.NewDefault();

        #endregion

        #region プロパティ
        /// <summary>
        /// 条件群_BoreCalcLine（コネクション含む）
        /// </summary>
        [XmlElement(ElementName = "CalcLineSurfDataCond")]
        public CalcSurfDataCond CalcLineSurfDataCond
        {
            // The getter hands out the live condition object, so the panels and views built below
            // work on the same instance this process calculates with.
            get
            {
                return this.moCalcSurfDataCond;
            }
            set
            {
                this.moCalcSurfDataCond = value;
            }
        }

        #endregion

        #region メソッド

        /// <summary>
        ///  条件の整合性チェック
        /// </summary>
        public override void CheckData()
        {
            // Base checks run before the calculation condition's own checks.
            base.CheckData();
            CalcLineSurfDataCond.CheckData();
        }

        /// <summary>
        /// 連続測定処理条件データ　コピー
        /// </summary>
        /// <param name="oBaseContAnaProcess">BaseContAnaProcess</param>
        public override void Copy(BaseContAnaProcess oBaseContAnaProcess)
        {
            base.Copy(oBaseContAnaProcess);

            // The cast throws InvalidCastException unless the source process is also a
            // CalcLineSurfData, so callers must only copy between processes of this type.
            CalcLineSurfData basedata = (CalcLineSurfData)oBaseContAnaProcess;
            // Values are copied into the existing condition object rather than taking the source's
            // reference, so the two processes keep separate condition objects.
            this.CalcLineSurfDataCond.Copy(basedata.CalcLineSurfDataCond);
        }

        /// <summary>
        /// デフォルト登録
        /// </summary>
        public override void SaveDefault()
        {
            base.SaveDefault();

            // A fresh default condition supplies UseArc and Arc, so whatever the user set for
            // these two values is replaced before the condition's own SaveDefault runs.
            CalcSurfDataCond newcond = CalcSurfDataCond.NewDefault();
            this.CalcLineSurfDataCond.UseArc = newcond.UseArc;
            this.CalcLineSurfDataCond.Arc = newcond.Arc;
            this.CalcLineSurfDataCond.SaveDefault();
        }
        
        #endregion

        #region 実装

        /// <summary>
        /// 処理形態取得
        /// </summary>
        public override E_ContAnaProcessType ProcessType
        {
            get { return E_ContAnaProcessType.LineSurfDataTransfer;}
        }

        /// <summary>
        /// リソースキー（処理名）取得
        /// </summary>
        public override string ResKeyContAnaProcessName
        {
            get { return "Res_LineSurfData"; }
        }

        ///  <summary>アイコン情報</summary>
        private static Icon moIcon = new Icon(typeof(CalcLineSurfData), "CalcLineSurfData.ico");

        /// <summary>
        /// アイコン情報
        /// </summary>
        public override Icon Icon
        {
            get { return moIcon; }
        }

		/// <summary>
		/// 処理生成（仮想）
		/// </summary>
		/// <returns></returns>
		public override BaseContAnaProcess CreateContAnaProcess()
		{
			// The new instance starts with a default condition from the field initializer, not a
			// copy of this one.
			return new CalcLineSurfData();
		}

        /// <summary>
        /// 条件ツリーノード作成
        /// </summary>
        /// <param name="uRootNode">処理形態ルートノード</param>
        protected override void CalcCondTreeNode(CondTreeNode uRootNode)
        {
            CondAsyncTreeNode cycle = new CondAsyncTreeNode();
            // The lambda runs only when the node asks for its panel, and it reads
            // CalcLineSurfDataCond at that moment, so the panel edits whichever condition object
            // is current then.
            cycle.MakePanel = (() =>
            {
                CalcSurfDataCondPanel panel = new CalcSurfDataCondPanel();
                panel.InitData(this.CalcLineSurfDataCond);
                return panel;
            });
            cycle.ResKey = ResID.E_ResID.Res_CalculationCond;
            uRootNode.Nodes.Add(cycle);
        }

        /// <summary>
        /// 入力点群取得種類
        /// </summary>
        public override InputTypeInfo InputTypeInfo
        {
            // Input is a scope over the whole form, with multiple points and ordering enabled and
            // chip overlap and sorting-range selection disabled.
            get
            {
                //測定領域内座標（Form全体指定）    FormScopeResult;
                return new InputTypeInfo(
                     E_InputType.FormScope,
                     true,  // MultiPoints
                     true,  // OrderUtil 
                     false, // ChipOverlap
                     false, // SortingRangeSelect
                     false);
            }
        }

        /// <summary>
        /// 全解析描画範囲取得
        /// </summary>
        public override bool IsFormAllSelect
        {
            get { return true; }
        }

		/// <summary>
		/// 再投入可否
		/// </summary>
		public override bool EnabledReentry {get{return false;}}

		/// <summary>
		/// 計算結果算出前の表示制御
		/// </summary>
		public override bool VisibleBeforeCalcResult {get{return false;}}

		/// <summary>
		/// Origin設定　可/不可
		/// </summary>
		public override bool VisibleOrigin {get{return false;} }

        /// <summary>
		/// Buffer追加
		/// </summary>
		/// <param name="obj"></param>
		public override void AddCalcPoint(CalcPointInputTypeResult obj)
		{
            // Clearing first means the buffer only ever holds the latest input, which is why later
            // code reads only element 0.
            CalcPointBuffer.Clear();

            CalcPointBuffer.Add(obj);

            // Calculation scope is switched on only for inputs that implement IFormPointResult;
            // any other input type turns it off.
            if (obj is IFormPointResult)
            {
                CalcLineSurfDataCond.UseCalcScope = true;
            }
            else
            {
                CalcLineSurfDataCond.UseCalcScope = false;
            }
		}

		/// <summary>
		/// Execute()実行可否チェック
		/// </summary>

		public override bool IsExecute
		{
			get
			{
				// An empty buffer blocks execution, because Execute and MeasureCalcPointBuffer
				// read element 0.
				if(CalcPointBuffer.CalcPointList.Count == 0)
				{
					return false;
				}
				return true;
			}
		}

        /// <summary>
        /// HMIDemo拡張
        /// </summary>
        //#指摘No.R108-EXT3:引数追加
        public override void Preview(Tims.ContAna.ContAnaFrame.IResultDrawControl oResultDrawControl, E_TargetLayer eLayer)
        {
            base.Preview(oResultDrawControl, eLayer);

            // Both endpoints are set only by a successful CalcElement, so nothing extra is drawn
            // before the first calculation.
            if (this.moPreviewStartPoint != null && this.moPreviewEndPoint != null)
            {//#指摘No.A-180:連続測定形態にPreview機能を実装
                oResultDrawControl.DrawFigureLine(eLayer, this.moPreviewStartPoint, this.moPreviewEndPoint, Color.Red, 1.0f, DashStyle.Dash, ArrowCup.ArrowCup_None);
            }
        }
        /// <summary>
        /// 表面形態データ転送のLine演算処理
        /// </summary>
        public override void PreCalc()
        {
            // The form-data condition check runs before the link-key test and before any fitting.
            DocumentManager.ActiveDocument.CheckMakeFormDataCond();

            // Outside a recalculation, any document link key other than -1 stops the calculation
            // with error E0000218.
            if (!ContAnaManager.IsRecalculation && ContAnaManager.DocumentLinkKey != -1)
            {
                throw new TimsErrorException("E0000218");
            }
            CalcElement();
        }

        private void CalcElement()
        {            
            // The transfer-availability check for this form number runs before any points are read
            // or fitted.
            CheckEnableContDataTrans(this.FormNumber,"E0115701");
            IRPointArray2d points = this.GetCalcPoints(CalcLineSurfDataCond);
            
            //Line演算
            try
            {
                // Fitting failures from the calculation library are rewrapped as E0115700, so
                // callers only see TimsErrorException.
                this.moLine = Line_PointArray.Calc(points);
            }
            catch (TimsCalcException oTimsCalcException)
            {
                throw new TimsErrorException("E0115700",oTimsCalcException);
            }
            // Projecting the first and last input points onto the fitted line gives a preview
            // segment on the line that spans the data, e.g. points (0,1) and (4,1) against the
            // line Z=0 give ends (0,0) and (4,0).
            this.moPreviewStartPoint = PerpendicularFoot_PointLine.CalcWithoutZeroCheck(points[0], moLine);
            this.moPreviewEndPoint = PerpendicularFoot_PointLine.CalcWithoutZeroCheck(points[points.Length() - 1], moLine);
        }

        /// <summary>
        /// データ変換
        /// </summary>
        /// <param name="oTransformPoints"></param>
        /// <param name="iXSign"></param>
        /// <param name="iZSign"></param>
        /// <returns></returns>
        private PointArray2d TransformSurfLine(IRPointArray2d oTransformPoints, int iXSign, int iZSign)
        {
            // Each output point is measured from the first input point: X is the absolute X
            // distance times iXSign, Z is the Z offset times iZSign. For example, with a first
            // point of (5,2), a point at (3,4) and signs 1 and -1, the result is (2,-2), and the
            // first point always maps to (0,0).
            PointArray2d transPointArray = new PointArray2d(oTransformPoints.Length());

            //#2045 境界線演算と策体演算のY切片が一致している必要がある対応
            //#指摘No.3852:原点データが負の値になる条件の場合の原点を手動で設定する

            //#3969
            double dX = oTransformPoints[0].X;
            double dZ = oTransformPoints[0].Z;

            //データ変換
            for (int i = 0; i < oTransformPoints.Length(); i++)
            {
                transPointArray[i] = new Point2d(
                    (System.Math.Abs(dX - oTransformPoints[i].X)) * iXSign,
                    (oTransformPoints[i].Z - dZ) * iZSign);
            }

            return transPointArray;
        }

        /// <summary>
        /// 演算処理
        /// </summary>
        //#No.7360_6506	「直線演算」でエラー発生時の不具合対応
        protected override void Execute()
        {
            // These points are the default fitting set; the measurement-direction branch below
            // replaces them with a sub-range of the form data.
            IRPointArray2d CalcPoints = this.GetCalcPoints(CalcLineSurfDataCond);

            // CalcElement refits the line and refreshes the preview endpoints, so moLine and the
            // preview match the current points before the transformation.
            CalcElement();

            IRLine2d LineMeasPos = moLine;
            //測定方向


            int iStylus = 1; //スタイラス方向
            // Each sign starts at 1 and is flipped to -1 only by the measurement information or
            // the reversal below.
            int iDirection = 1; //方向
            int iXDirect = 1; //X方向
            int iZDirect = 1; //Z方向

            // Measurement direction and stylus information are read only when the buffer holds a
            // nonzero form number; otherwise both signs stay 1.
            if (this.CalcPointBuffer.FormNumber != 0)
            {
                FormDataContAna uFormDataContAna = ContAnaManager.ConnectData(this.FormNumber) as FormDataContAna;
                //連続測定データ
                MeasureDataInfo stContinuation = uFormDataContAna.MeasureData.MeasDataInfo;

                //#指摘No.3760:のっけ3点左右切替の本来の修正方法を適応
                if (stContinuation.DirectionType == false)
                {
                    // A false DirectionType sets the direction sign to -1, which later drives
                    // point reversal or the X and Z signs.
                    iDirection = -1;
                }//end of if

                if (stContinuation.StylusDirection == false)
                {
                    // A false StylusDirection flips the stylus sign, which only affects the Z sign
                    // when MeasDirection is off.
                    iStylus = -1;
                }//end of if

                // ↑↓ #指摘No.J-321対策出荷後の是正

            }//end of if


            PointArray2d oTransformPoints;

            int iStart;

            int iEnd;

            //測定データ方向を使用
            if (CalcLineSurfDataCond.MeasDirection == true)
            {
                // The non-stylus coordinate list is used only for a nonzero form number without
                // corrected data; every other case uses Coord1PointList.
                if (CalcPointBuffer.FormNumber != 0 && CalcLineSurfDataCond.UseCorrectedData != true)
                {
                    //転送Formデータ
                    oTransformPoints = new PointArray2d(ContAnaManager.FormDataManager.FormDataInfoList[FormNumber].Coord1PointListNonStylus);
                }
                else
                {
                    //転送Formデータ
                    oTransformPoints = new PointArray2d(ContAnaManager.FormDataManager.FormDataInfoList[FormNumber].Coord1PointList);


                }//#指摘No.7343-6513_6496 des change

                // The chosen list goes through ChangeVertialData before any reordering, so the
                // indices below refer to its result.
                oTransformPoints = new PointArray2d(this.ChangeVertialData(oTransformPoints));


                //連続測定情報
                if (iDirection < 0)
                {
                    //反転
                    PointArray2d ReversePoints = new PointArray2d(oTransformPoints);

                    //逆配置
                    int k = 0;
                    // Reading from a separate copy is needed, because reversing in place would
                    // overwrite elements before they are read. For example, [a,b,c] becomes
                    // [c,b,a].
                    for (int i = ReversePoints.Length() - 1; i >= 0; i--)
                    {
                        oTransformPoints[k++] = ReversePoints[i];
                    }//end of for

                    // After reversal, an old index i sits at Length-1-i, and the smaller mirrored
                    // index becomes iStart. For example, with length 10, Start 2 and End 7, the
                    // range becomes 2..7, and with Start 7 and End 2 it is also 2..7.
                    if (this.StartIndex == Math.Min(this.StartIndex, this.EndIndex))
                    {
                        iStart = oTransformPoints.Length() - 1 - this.EndIndex;
                        iEnd = oTransformPoints.Length() - 1 - this.StartIndex;
                    }//end of if
                    else
                    {
                        iStart = oTransformPoints.Length() - 1 - this.StartIndex;
                        iEnd = oTransformPoints.Length() - 1 - this.EndIndex;
                    }//end of if else
                    // X is negated for reversed data, so the profile still runs the way it was
                    // measured.
                    iXDirect = -1;
                }//end of if
                else
                {
                    //#指摘No.4690-指定ショット設定で間違ったShrotNoを指定した場合及び、手動測定でEIグループ内で右から測定した場合
                    if (this.StartIndex == Math.Min(this.StartIndex, this.EndIndex))
                    {
                        // The range is ordered so that iStart is never greater than iEnd,
                        // whichever way the indices were given.
                        iStart = this.StartIndex;
                        iEnd = this.EndIndex;
                    }//end of if
                    else
                    {
                        iStart = this.EndIndex;
                        iEnd = this.StartIndex;
                    }//end of if else

                }//end of if else


                // The fitting points are now the ordered sub-range of the form data, so the line
                // is refitted on exactly these points.
                CalcPoints = PointArray2d.FromToPoint(oTransformPoints, iStart, iEnd);

                //Line演算
                try
                {
                    // This fit replaces the line from CalcElement for the rest of Execute, with
                    // the same E0115700 error wrapping.
                    LineMeasPos = Line_PointArray.Calc(CalcPoints);
                }
                catch (TimsCalcException oTimsCalcException)
                {
                    throw new TimsErrorException("E0115700",oTimsCalcException);
                }
            } //end of 測定データ方向


            //進行線演算
            //HD-370：極端に近接した点群が並んだ場合での方向算出不具合修正
            Vector2d scanAngle_NoError = new Vector2d(LineMeasPos.Direction);
            {
                // The direction of the fitted line may point either way along the data. This block
                // compares it with the first offset from point 0 that has nonzero length and flips
                // the scan direction when they oppose.
                int loop = 0;
                int size;
                int index1;
                int index2;
                double xSub = 0;
                double zSub = 0;
                double innerProduct = 0;

                // With fewer than two points the loop never runs, innerProduct stays 0 and the
                // direction is kept.
                size = CalcPoints.Length();
                //演算開始（NG点数取得）
                for (loop = 1; loop < size; loop++)
                {
                    index1 = 0;
                    index2 = loop;
                    xSub = CalcPoints[index2].X - CalcPoints[index1].X;
                    zSub = CalcPoints[index2].Z - CalcPoints[index1].Z;
                    innerProduct = xSub * LineMeasPos.Direction.X +
                                               zSub * LineMeasPos.Direction.Z;

                    // Coincident points are skipped. If every point coincides with point 0, the
                    // inner product from the last pair is still used.
                    if (!JudgeConstant.IsLengthZero(Math.Sqrt(xSub * xSub + zSub * zSub)))
                    {
                        break;
                    }
                }//end of for

                // Example: direction (1,0), point 0 at (0,0), point 1 also at (0,0) and skipped,
                // point 2 at (-3,1) gives a product of -3, so the scan direction is negated to
                // point toward the later points.
                if (innerProduct < 0)
                {
                    //スキャンラインの方向を反転
                    scanAngle_NoError.Negate();
                }

            }

            //座標系情報
            Coord2dInfo oNewCoord_1 = new Coord2dInfo(
                new Point2d(0, LineMeasPos.BasePoint.Z), scanAngle_NoError);

            PointArray2d refPointsUseRef;
            //#指摘NO.A-262：光学ボアPJ 表面形態データ転送の検査ポイントのZ位置がxスケールよりも大きいと演算できない問題
            refPointsUseRef = PointArray_PointArray.CalcCreateC1toC2(
                oNewCoord_1, CalcPoints);


            // When measurement direction is off, the signs come from the measurement information
            // and from the scope, instead of the reversal branch.
            if (!CalcLineSurfDataCond.MeasDirection)
            {
                // The Z sign is the product of the two flags, so when both are -1 it stays 1.
                iZDirect = iDirection * iStylus;

                //点群領域演算オプション使用かつ選択点群数!=FormDataの全点数の場合
                IFormScopeResult formScope = CalcPointBuffer[0] as IFormScopeResult;

                // If no form scope is buffered, or the scope covers every point of the form, X
                // simply follows the measurement direction.
                if (formScope == null || CalcPoints.Length() == ContAnaManager.FormDataManager.FormPointLength(this.CoordinateMode, this.FormNumber))
                {
                    //点群領域演算オプション不使用 or 非表示 or 全点選択の場合
                    iXDirect = iDirection;
                }
                else
                {
                    //点群領域演算オプション使用かつ選択点群数!=FormDataの全点数の場合
                    int startIndex;
                    int endIndex;

                    // For a partial scope, the scope's own start and end order decides which end
                    // of CalcPoints counts as the start.
                    if (formScope.StartIndex < formScope.EndIndex)
                    {
                        startIndex = 0;
                        endIndex = CalcPoints.Length() - 1;
                    }
                    else
                    {
                        startIndex = CalcPoints.Length() - 1;
                        endIndex = 0;
                    }

                    // X is positive when the scope start lies at a smaller transformed X than its
                    // end, so the profile runs from the scope start toward its end.
                    if (refPointsUseRef[startIndex].X < refPointsUseRef[endIndex].X)
                    {
                        iXDirect = 1;
                    }
                    else
                    {
                        iXDirect = -1;
                    }
                }
            }

            // Result receives the transformed points with the chosen signs, relative to the first
            // transformed point.
            Result = this.TransformSurfLine(refPointsUseRef, iXDirect, iZDirect);


            // Fewer than five resulting points is rejected with E0272803.
            if (Result.Length() < 5)
            {//#指摘No.A-308:Line演算の結果点群数が4点以下の時はエラー
                throw new TimsErrorException("E0272803");
            }
            // When X decreases along the result, the points are reversed and shifted so that the
            // last point becomes the origin. For example, X values [0,-2,-4] become [0,2,4], with
            // Z shifted the same way.
            if (Result[0].X > Result[Result.Length() - 1].X)
            {
                //#指摘No.3852:原点データが負の値になる条件の場合の原点を手動で設定する
                int iLastIndex = Result.Length() - 1;

                //#3969
                double dX = Result[iLastIndex].X;
                double dZ = Result[iLastIndex].Z;

                PointArray2d lineArray = new PointArray2d(Result.Length());

                for (int i = iLastIndex, j = 0; i >= 0; i--, j++)
                {
                    lineArray[j] = new Point2d(
                        Result[i].X - dX,
                        Result[i].Z - dZ);
                }//end of for
                Result = lineArray;
            }

            //#指摘No.5222-7:Ver.4の「Line演算」の点群数チェック処理が抜けているため修正
            this.CheckXDiff(Result);

            // Form data is built only after Result has reached its final orientation and passed
            // the point-count and X checks.
            this.MakeTranslateFormData();

        }
        /// <summary>
        /// 説明追記リソースキー取得
        /// </summary>
        //#指摘37 0070フレームのみに使用するメソッド。Baseに移管
        //#03765 転写成功/失敗の切分けに使用する。
        public override string ExplanationResKey
        {
            get
            {
                // The same resource key is returned in every state of the process.
                return ResID.E_ResID.Res_CalcPointInput;
            }
        }

        /// <summary>
        /// 処理成功時に出力する情報ログのログIDを返す。
        /// </summary>
        public override string InfoLogId
        {
            // This log ID is returned for every successful run, whatever conditions were used.
            get { return "I0115700"; }
        }

        /// <summary>
        /// 処理形態固定可否取得
        /// </summary>
        public override bool ProcessFormFixed
        { get { return false; } }

        /// <summary>
        /// 形態処理条件変更メニュー表示可否取得
        /// </summary>
        //#指摘No.2361:メニュー制御見直しで追加
        public override bool IsChangeCalcCondMenu
        { get { return true; } }

        /// <summary>
        /// 形態処理削除メニュー表示可否取得
        /// </summary>
        //#指摘No.2361:メニュー制御見直しで追加
        public override bool IsDeleteCalcDataMenu
        { get { return true; } }

        /// <summary>
        /// 再計算条件判定
        /// </summary>
        /// <remarks>継承先で必要に応じてオーバーライドする。</remarks>
        /// <param name="obj">判定比較対象工程データ</param>
        /// <returns>true:再計算条件一致、仮定形不一致 false：再計算条件不一致、仮定形一致</returns>
        /// //#指摘No.3536 : RecalcCondCheckメソッドの修正
        public override bool RecalcCondCheck(BaseContAnaProcess obj)
        {
            //ベースの再計算条件判定
            if (base.RecalcCondCheck(obj))
            {
                // A match in the base checks ends the comparison without comparing the calculation
                // conditions.
                return true;
            }
            // The cast throws InvalidCastException unless obj is also a CalcLineSurfData.
            CalcLineSurfData dest = (CalcLineSurfData)obj;

            //計算条件
            if (this.CalcLineSurfDataCond.RecalcCondCheck(dest.CalcLineSurfDataCond))
            {
                return true;
            }

            return false;
        }


        protected override DisplayCondArray ElementDisplayEnabled
        {
            get
            {
                // Measurement point, class selection and correction value are shown; excluded
                // classes and skip rate are hidden.
                return new DisplayCondArray(
                    true , // 測定点指定
                    true , // クラス選択
                    false, // 除外クラス
                    false ,// スキップ率
                    true ); // 補正値

            }
        }

        #region CanUseHelp
        /// <summary>
        ///HelpMapIDをすることをディスプレイ制御を呼び出す
        /// </summary>
        public override int HelpMapId
        {
            get { return 1607130100; }
        }
        #endregion

        #region コンディションービュー
        protected override Tims.ContAna.ContAnaFrame.Conditionview.CtlConditionview ConditionviewPanel
        {
            get
            {
                //計算条件
                CtlCalcSurfConditionview control = new CtlCalcSurfConditionview();

                // Each read of this property builds a new view control on the current condition
                // object.
                control.InitData(this.CalcLineSurfDataCond);
                return control;
            }
        }
        #endregion

        #region 測定二点使用判定用メソッド

        /// <summary>
        /// 測定データ方向を使うかどうかの判定結果を返す
        /// </summary>
        /// <returns></returns>
        [XmlIgnore]
        protected override IFormScopeAllResult MeasureCalcPointBuffer
        {
            // The first buffered input is cast directly, so it must implement IFormScopeAllResult
            // or an InvalidCastException is thrown.
            get { return (IFormScopeAllResult)CalcPointBuffer[0]; }
        }
        #endregion

        /// <summary>
        /// Calcにおけるバージョンアップ処理:Graphに頼っている部分を修正
        /// </summary>
        /// <param name="oVersionInfo"></param>
        public override void UpdateVersionAfterUpdateCalc(VersionInfo oVersionInfo)
        {
            //基本のアップデート処理を実行
            base.UpdateVersionAfterUpdateCalc(oVersionInfo);

            //#9608: v3.2以下のLine演算プロセスで既にIOCRマップを開いたときにIOCRマップの描画で
            //         落ちる問題を暫定で修正。
            //         IOCRマップオプション時は演算条件も固定入力状態に更新する。
            if (OptionManager.IsMeasure(E_Option_Measure.THREEDIMENSIONAL_MAP))
            {//#11301: UpdateVersionAfterUpdateCalcにまとめて対応。
                // When the three-dimensional map measurement option is on, MeasDirection is forced
                // on after the base update, so Execute takes the measurement-direction path from
                // then on.
                this.CalcLineSurfDataCond.MeasDirection = true;
            }
        }

        #endregion
	}
}
