/*
 * Computes the centre pitch of a row of circles found in measured form data. The form points
 * inside a rectangular search area are split into index runs, short runs are dropped, and the
 * remaining runs must advance in one X direction. Each run that ends close to the edge it started
 * near is fitted with a circle. The constructor prepares 101 circle elements; the first full
 * Execute trims that list to the number of circles found, records the count in
 * SaveResultElementCount and sets CalcEnd, after which every recalculation must produce the same
 * count. A nested condition class bundles the geometric, calculation-method and outlier-removal
 * settings that are used for copying, checking, saving defaults and deciding on recalculation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using Brasanor.Selrazo.Attributes;
using static Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName.ElementLabelNameCond;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Circle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Circle.PitchCircle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.SerializationTools.Collections;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Calc.Circle;
using Brasanor.Selrazo.Calc2d.Calc.Circle.Circle;
using Brasanor.Selrazo.Calc2d.Exception;
using Brasanor.Selrazo.Calc2d.Calc.StandardDeviation;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CircleGeometric;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CircleCalcMethod;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AbnormalRemove;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputRectangleScope;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputFormScope;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.ContAna.Element.ArrayElement.Pitch;
using Brasanor.Selrazo.Tims.SysCond.FileVersion;


namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.ArrayElement.Pitch.CircleCenterPitch
{
    /// <summary>
    /// メジャー要素からパッチ要素の間隔測定における中心ピッチクラス
    /// </summary>
    public class CalcCircleCenterPitch : PitchElement
    {
        #region コンストラクタ

        /// <summary>
        /// メジャー要素からパッチ要素の間隔測定における中心ピッチクラスのインスタンス初期化
        /// </summary>
        public CalcCircleCenterPitch()
        {
            //***************************

            CircleCenterPitchDefaultCond lDefaultCond = CircleCenterPitchDefaultCond.NewDefault();

            //解析項目共通条件の参照渡し
            this.RecalcCond.Copy(lDefaultCond.RecalcCond);

            //解析項目表示条件の参照渡し
            this.DisplayCondFrmElementCond.Copy(lDefaultCond.DisplayCondFrmElementCond);
            this.DisplayCondArray.Copy(lDefaultCond.DisplayCondArray);

            //解析演算条件
            this.CircleCenterPitchCalcCond.Copy(lDefaultCond.CircleCenterPitchCalcCond);

            //解析要素配列の初期化
            for (int i = 0; i < 101; i++)
            {
                // Each of the 101 slots is a fresh CalcPitchCircle filled from the stored default.
                // 101 is also the upper bound CalcExecute keeps and the total that Execute trims
                // down from, so these three values must stay equal.
                CalcPitchCircle pitchCirlce = new CalcPitchCircle();
                // ParentProcess is set on the default entry, not on the new element, before Copy
                // reads that entry.
                lDefaultCond.PitchCircleList[i].ParentProcess = this;
                pitchCirlce.Copy(lDefaultCond.PitchCircleList[i]);
                this.CalcElementList.Add(pitchCirlce);
            }

            // Parameters come from the same default object used above, so the conditions and
            // parameter values start from one default set.
            this.InitDefaultParameter(lDefaultCond.ParameterList);

            //***************************
        }

        #endregion

        #region プロパティ
                 
        #region 解析要素の表示条件設定で使用する変数
        public override E_Type LabelType
        {
            get { return E_Type.Pitch; }
        }
                
        #endregion

        /// <summary>
        /// 解析処理タイプのプロパティ
        /// </summary>
        public override E_ContAnaProcessType ProcessType
        {    
            get { return E_ContAnaProcessType.CircleCenterPitch; }
        }

        /// <summary>
        /// 解析処理名の『Resources.resx』上でのKeyプロパティ
        /// </summary>
        public override string ResKeyContAnaProcessName
        {
            get { return "Res_CircleCenterPitch"; }
        }

        /// <summary>
        /// 解析要素アイコンのプロパティ
        /// </summary>
        public override Icon Icon 
        { 
            // Every instance returns the one static icon, which is loaded when the type is first
            // used.
            get { return moIcon; }
        }

       
    
        /// <summary>
        /// Serialized under the element name given here. The setter swaps the whole condition
        /// object, while the Copy-based methods in this class write into the existing one.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "CircleCenterPitchCalcCond")]
        public CircleCenterPitchCalcCond CircleCenterPitchCalcCond
        {
            get { return this.moCircleCenterPitchCalcCond; }
            set { this.moCircleCenterPitchCalcCond = value; }
        }
        private CircleCenterPitchCalcCond moCircleCenterPitchCalcCond
            = new CircleCenterPitchCalcCond();

        /// <summary>
        /// ピッチ演算条件パネルのプロパティ
        /// </summary>
        protected override CreateCondPanel PitchCalcCondPanel
        {
            get 
            {
                // The control is built only when the factory delegate runs, and it is initialised
                // with whichever condition object the property holds at that moment.
                return new CreateCondPanel(
                    () =>
                    {
                        CtlCircleCenterPitchCalcCond ctl = new CtlCircleCenterPitchCalcCond();
                        ctl.InitData(this.CircleCenterPitchCalcCond);
                        return ctl;
                    } 
                );
            }
        }

        /// <summary>
        /// 初期値として設定するピッチ算出パラメータのディクショナリを生成
        /// </summary>
        /// <returns></returns>
        protected override SerializableDictionary<E_ParameterType, ParameterValue> CreateDefaultParameterList()
        {
            // Reads the stored default condition set and returns its parameter dictionary as the
            // initial pitch parameters.
            CircleCenterPitchDefaultCond lCond = CircleCenterPitchDefaultCond.NewDefault();

            return lCond.ParameterList;
        }
        #endregion

        /// <summary>
        /// 解析処理のインスタンスを生成
        /// </summary>
        /// <returns></returns>
        public override BaseContAnaProcess CreateContAnaProcess()
        {
            // The new instance gets its state from the constructor's defaults, not from this
            // object; use Copy to transfer settings.
            return new CalcCircleCenterPitch();
        }

        #region 解析処理演算
        //----------------------------------------
        // 解析要素からの演算(円演算)
        //----------------------------------------
        private Circle2d CalcExecute_Circle(CalcPointBuffer oCalcPointBuffer, ref Deviation oDeviation)
        {

            // Fits one circle to the points of a single run. The incoming buffer is copied into a
            // buffer owned by this process, so outlier removal below works on the copy. oDeviation
            // is overwritten with the deviation of the final fit.
            try
            {
                //-----<CalcPointBufferからパラメータを取得>-----

                //計算点の座標配列(カーテシアン座標系)の生成
                var lCalcPointBuffer = new CalcPointBuffer(this);
                lCalcPointBuffer.Copy(oCalcPointBuffer);
                lCalcPointBuffer.UpdataDrawCalcPoint();
                IRPointArray2d lPointArray = lCalcPointBuffer.GetCalcPoint();
              

                // 円を算出する
                Circle2d lCircle2d = Circle_PointArray.Calc(lPointArray);

                // 標準偏差の算出
                oDeviation = StandardDeviationCircle.Calc(lPointArray, lCircle2d.CenterPoint);


                // -----<異常値点の除外>-----
                CalcPointBitArrayInfo lCalcPointBitArrayInfo =
                    lCalcPointBuffer.GetCalcPointBitArrayInfo;

                // Outliers are removed only when the flag is on and the deviation is non-zero; a
                // zero deviation would make the band width zero. Example: a deviation of 0.02 with
                // EffectiveDataRange 3 gives a band of 0.06 around the first circle.
                if (this.CircleCenterPitchCalcCond.AbnormalRemoveCond.AbnormalRemoveFlag && !JudgeConstant.IsZero(oDeviation.StandardDeviation))
                {
                    // The band width is the absolute deviation times the effective range, and it
                    // is checked against the circle from the first fit.
                    CircleSigmaValueCheck lCircleSigma =
                        new CircleSigmaValueCheck(Math.Abs(oDeviation.StandardDeviation) * this.CircleCenterPitchCalcCond.AbnormalRemoveCond.EffectiveDataRange, lCircle2d);

                    //異常点除去
                    lCalcPointBuffer.RemoveUbnormalPoints(lCircleSigma, lCalcPointBitArrayInfo);

                    //再計算
                    lPointArray = lCalcPointBitArrayInfo.CalcPoints(this.CoordinateMode);
                    // After removal, the circle and its deviation are recomputed from the
                    // remaining points. Removal runs once, not repeatedly.
                    lCircle2d = Circle_PointArray.Calc(lPointArray);

                    // 標準偏差の算出
                    oDeviation = StandardDeviationCircle.Calc(lPointArray, lCircle2d.CenterPoint);
                }

                // Returns the first fit when removal is off or the deviation is zero, otherwise
                // the refit.
                return lCircle2d;
            }
            //-2013/08/03-------
            catch (TimsCalcException e)
            {
                string lsCalcError = string.Empty; 
                
                // Each recognised circle-fit or deviation error code becomes its own message code.
                // Any other code leaves the message code empty, and the original exception is kept
                // as the inner exception.
                if(e.ErrorCode.Equals(CalcCircleErrorCode_Circle.NoCalc))
                {
                    lsCalcError = "E0113003";
                }
                else if (e.ErrorCode.Equals(CalcCircleErrorCode_Circle.NoEffectData))
                {
                    lsCalcError = "E0113004";
                }
                else if (e.ErrorCode.Equals(CalcCircleErrorCode_Circle.DataOverFlow))
                {
                    lsCalcError = "E0113005";
                }
                else if (e.ErrorCode.Equals(CalcCircleErrorCode_Circle.DataUnderFlow))
                {
                    lsCalcError = "E0113006";
                }
                else if (e.ErrorCode.Equals(StandardDeviationErrorCode_Circle.DataUnderFlow))
                {
                    lsCalcError = "E0113007";
                }
                else if (e.ErrorCode.Equals(StandardDeviationErrorCode_Circle.DataOverFlow))
                {
                    lsCalcError = "E0113008";
                }

                throw new TimsErrorException(lsCalcError ,e);
            }

        }

        //----------------------------------------
        // 解析要素からの演算
        //----------------------------------------
        private List<Circle2d> CalcExecute(ref List<Deviation> oResult_ListDeviation)
        {
            // Turns the search rectangle into a list of fitted circles. Matching deviations are
            // appended to oResult_ListDeviation in the same order, so index n of both lists
            // describes the same circle.
            try
            {
                // フォーム管理クラスから一時的にIRPointArray2dに取得する
                IRPointArray2d lPoints = ContAnaManager.FormDataManager.FormPointList(this.CoordinateMode, CalcPointBuffer.FormNumber);

                //----------<ピッチ算出範囲の取得>----------
                InputRectangleScopeResult lInputRectangle = (InputRectangleScopeResult)this.CalcPointBuffer[0];
                // Top and Bottom bound the Z range. Their midpoint dStep decides which side of the
                // area a run boundary lies on.
                double lTopValue = lInputRectangle.Area.Top;
                double lBottomValue = lInputRectangle.Area.Bottom;
                double lLeftValue = lInputRectangle.Area.Left;
                double lRightValue = lInputRectangle.Area.Right;

                // Z値がlTopValue≦lγ≦lBottomValueを満たす要素を探索して,探索結果として、Z値が連続する区間を配列で返す
                List<int> lIndexList = ContAnaManager.SearchFormPointsArea(lPoints, lLeftValue, lTopValue, lRightValue, lBottomValue);

                // ピッチ演算が終わった配線群の始点と終点のインデックスを格納する配列
                List<int> lIndexHusenList = this.CutShortInterval(lPoints, lIndexList);
                                                  

                // ----- <計算点の取得> -----
                List<CalcPointBuffer> loCalcPointBufferList = new List<CalcPointBuffer>();

                // 中間Z値に最も近い格子点
                double ldLn = lPoints[lIndexHusenList[0]].Z;

                // 条件①
                double ldZReference = 0;

                // 条件①
                double ldZnext = 0;

                // 始点のインデックス
                int nSt = 0;

                // 終点のインデックス
                int nEd = 0;

                // 配線配列の中間値
                double dStep = (lTopValue + lBottomValue) / 2;

                // State状態を格納する
                E_StateSelecting lenumState;

                // 初期位置が中間Zより上の場合
                if (JudgeConstant.IsGreaterThan(ldLn,dStep))
                {
                    // The first boundary decides the starting state: above the midpoint it is
                    // compared against Bottom, below it against Top. Example: Top 0, Bottom 10,
                    // first boundary Z 8 is above 5, so the reference is 10 and a run opens at
                    // that index.
                    ldZReference = lBottomValue;
                    nSt = lIndexHusenList[0];
                    lenumState = E_StateSelecting.Selecting;
                }
                // 中間Zより下の場合
                else if (JudgeConstant.IsLessThan(ldLn,dStep))
                {
                    ldZReference = lTopValue;
                    nSt = lIndexHusenList[0];
                    lenumState = E_StateSelecting.Selecting;
                }
                else
                {
                    // A first boundary on the midpoint, within JudgeConstant tolerance, opens no
                    // run; the loop waits for the next boundary away from the midpoint.
                    lenumState = E_StateSelecting.Waiting; 
                }
                
                // 配線群の座標配列のループ
                for (int i = 1; i < lIndexHusenList.Count; i++)
                {
                    // Selecting either keeps or drops the open run at the next boundary and then
                    // always moves to Waiting. Waiting opens a new run at the next boundary away
                    // from the midpoint. Each run considered therefore spans one boundary and the
                    // very next one, and runs never overlap.
                    switch (lenumState)
                    {
                        #region 「選択中」の処理
                        // 選択中
                        case E_StateSelecting.Selecting:
                            // Example for the Bottom reference: Top 0, Bottom 10, run opened at Z
                            // 8. A next boundary at Z 9 gives |9-10| = 1 against |9-5| = 4, so the
                            // run is kept; at Z 6 it gives 4 against 1 and the run is dropped.
                            ldZnext = lPoints[lIndexHusenList[i]].Z;

                            //  差が小さい場合
                            if (JudgeConstant.IsLessThan(Math.Abs(ldZnext - ldZReference), Math.Abs(ldZnext - dStep)))
                            {
                                 nEd = lIndexHusenList[i];
                            
                                // Each kept run becomes its own buffer holding one form-scope
                                // entry with start and end points and their form indices, so one
                                // buffer yields at most one circle below.
                                CalcPointBuffer lCalcPointBuffer =new CalcPointBuffer(this);//---[F#14344]モデルより計算点バファのインスタンス化
                                InputFormScopeResult lInputFormScopeResult = new InputFormScopeResult();//---[F#14344]フォームナンバーに対して読込む計算点数を指定するクラスのインスタンス化

                                lInputFormScopeResult.ContAnaManager = this.ContAnaManager;//---[F#14344]解析演算管理クラスの外側から注入
                                lInputFormScopeResult.FormNumber=this.FormNumber;//---[F#14344]フォーム番号を格納
                                lInputFormScopeResult.StartPoint.Copy(lPoints[nSt]);//---[F#14344]始点の座標情報を格納
                                lInputFormScopeResult.StartIndex = nSt;//---[F#14344]始点のフォーム上のインデックスを格納
                                // Worked example of the run-splitting below: Top 0, Bottom 10, so
                                // dStep is 5. A boundary at Z 2 is below 5, so ldZReference becomes Top
                                // (0). If the next boundary is at Z 1, then |1-0| = 1 is less than
                                // |1-5| = 4, so the run from nSt to that index is closed and kept.
                                // A next boundary at Z 4 gives 4 against 1, so the run is dropped.
                                lInputFormScopeResult.EndPoint.Copy(lPoints[nEd]);//---[F#14344]終点の座標情報を格納
                                lInputFormScopeResult.EndIndex = nEd;//---[F#14344]終点のフォーム上のインデックスを格納
                                lCalcPointBuffer.Add(lInputFormScopeResult);//---[F#14344]計算点バファに計算点情報を格納

                                loCalcPointBufferList.Add(lCalcPointBuffer);//計算点情報をリストに格納する
                                // After a kept run the state returns to Waiting, so the closing
                                // boundary is never reused as the start of the next run.
                                lenumState = E_StateSelecting.Waiting;
                            }
                            else
                            {
                                // A dropped run also resets to Waiting, and its closing boundary
                                // is likewise not reused.
                                lenumState = E_StateSelecting.Waiting;
                            }

                            break;
                        #endregion

                        #region 通常状態の処理
                        // 通常状態
                        default:
                            // Waiting leaves the state unchanged when this boundary lies on the
                            // midpoint within tolerance, so such boundaries are skipped.
                            ldZnext = lPoints[lIndexHusenList[i]].Z;

                            if (JudgeConstant.IsGreaterThan(ldZnext,dStep))
                            {
                                ldZReference = lBottomValue;
                                nSt = lIndexHusenList[i];
                                lenumState = E_StateSelecting.Selecting;
                            }
                            else if (JudgeConstant.IsLessThan(ldZnext,dStep))
                            {
                                ldZReference = lTopValue;
                                nSt = lIndexHusenList[i];
                                lenumState = E_StateSelecting.Selecting;
                            }

                            break;
                        #endregion
                    }
                }
                //計算点の取得完了

                // 演算パラメータの作成
                List<Circle2d> lCirle2dList = new List<Circle2d>();
                // Runs with fewer than three calculation points are skipped without error, because
                // a circle needs at least three points. Each skipped run lowers the final circle
                // count.
                foreach (CalcPointBuffer lCalcPointBuffer in loCalcPointBufferList)
                {
                    // 計算を行うには、計算点数が3点以上あるかチェック
                    if (lCalcPointBuffer.CalcPointCount >= 3)
                    {
                        Deviation lD2d = new Deviation();
                        Circle2d lC2d = this.CalcExecute_Circle(lCalcPointBuffer, ref lD2d);
                        lCirle2dList.Add(lC2d);
                        oResult_ListDeviation.Add(lD2d);

                        // Stops at 101 circles, matching the 101 element slots created in the
                        // constructor, so SetPitchElement cannot index past them.
                        if (lCirle2dList.Count >= 101)
                        {
                            break;
                        }
                    }

                }

                //[F#21979]
                if (this.CalcEnd && this.SaveResultElementCount != lCirle2dList.Count)
                {
                    //解析終了後に結果数の違うデータが外部から来た場合は、復元しない
                    string lsCode = "E0121600";//$解析終了後に延長演算完了数が異なります。上位へ連絡してください。
                    // Once Execute has fixed the element count, a later calculation with a
                    // different number of circles is rejected, because the trimmed element list
                    // could no longer line up with the results.
                    throw new TimsErrorException(lsCode);
                }

                // A pitch needs at least two centres, so fewer than two fitted circles ends the
                // calculation with an error.
                if (lCirle2dList.Count < 2)
                {
                    string lsCode ="E0113000";
                    throw new TimsErrorException(lsCode);
                }

                return lCirle2dList;
            }
            catch (TimsCalcException e)
            {
                // Only TimsCalcException is caught here. It is wrapped with an empty message code,
                // and the original is kept as the inner exception.
                string lsCalcError = string.Empty;
                throw new TimsErrorException(lsCalcError,e);
            }
        }

        #region 解析用配線座標群の抽出
        /// <summary>
        /// oIndexes is read as consecutive start/end index pairs; the bound i &lt; Count - 1
        /// ignores a trailing unpaired entry. Pairs shorter than the threshold fraction of the
        /// longest pair are dropped. The surviving pairs must number at least two and must advance
        /// strictly in one X direction.
        /// </summary>
        private List<int> CutShortInterval(IRPointArray2d oPoints, List<int> oIndexes)
        {
            List<int> lResultIndexes = new List<int>();
            //------<一番長い座標群の長さを求める>------
            int nLongLength = 0;

            // Example of the filter: pairs (0,100), (150,160) and (200,290) have lengths 100, 10
            // and 90. With a threshold of 0.5 the limit is (int)50 = 50, so the middle pair is
            // dropped and four indices remain.
            for (int i = 0; i < oIndexes.Count - 1; i += 2)
            {
                int lLength = oIndexes[i + 1] - oIndexes[i];

                if (lLength > nLongLength)
                {
                    nLongLength = lLength;
                }
            }

            //------<短い座標群を削除しながら、残った配線群を抽出する>--------
            // 長さの閾値
            double ldThreshold = PitchCalcScopeSearchThreshold.GetInstance.Threshold;

            for (int i = 0; i < oIndexes.Count - 1; i += 2)
            {
                int lLength = oIndexes[i + 1] - oIndexes[i];

                // 長さが閾値以上の座標群が残る
                if (lLength >= (int)(ldThreshold * nLongLength))
                {
                    lResultIndexes.Add(oIndexes[i]);
                    lResultIndexes.Add(oIndexes[i + 1]);
                }
            }

            // 配線群の数が2つ以下の場合
            if (lResultIndexes.Count < 4)
            {
                // Fewer than four indices means fewer than two runs, which cannot give a pitch.
                string lsCode ="E0113002";                                                
                throw new TimsErrorException(lsCode);                
            }
            else
            {
                //　-----〈順序性チェックの準備〉------
                bool lbFlag;

                // The direction comes from the X of the first run's start and end; a zero
                // difference counts as decreasing.
                if (oPoints[lResultIndexes[1]].X - oPoints[lResultIndexes[0]].X > 0)
                {
                    lbFlag = true;
                }
                else
                {
                    lbFlag = false;
                }

                // Every later index, including each run's start after the previous run's end, must
                // keep strictly to that direction as judged by JudgeConstant. Otherwise the same
                // error as for too few runs is raised. Example: X 0, 5, 8, 12 passes; X 0, 5, 5,
                // 12 fails at the repeated 5.
                for (int l = 2;l < lResultIndexes.Count;l++)
                {
                    double ldPx = oPoints[lResultIndexes[l]].X - oPoints[lResultIndexes[l-1]].X;

                    if (lbFlag)
                    {
                        if (JudgeConstant.IsLessEqualZero(ldPx))
                        {
                            string lsCode ="E0113002";                                                
                            throw new TimsErrorException(lsCode);   
                        }
                    }
                    else
                    {
                        if (JudgeConstant.IsGreaterEqualZero(ldPx))
                        {
                            string lsCode ="E0113002";                                                
                            throw new TimsErrorException(lsCode);   
                        }
                    }
                }
            }

            // Returns the surviving pairs in their original order, flattened as start, end, start,
            // end.
            return lResultIndexes;
        }
        #endregion

        /// <summary>
        /// 解析処理
        /// </summary>
        protected override void Execute()
        {
            //-----<解析>-----
            List<Deviation> ldListDeviation = new List<Deviation>();
            // The first Execute that succeeds trims the element list to the circle count and locks
            // that count; later runs only refresh the values.
            List<Circle2d> lCircle2dList = this.CalcExecute(ref ldListDeviation);
            if (this.CalcEnd == false)
            {
                //-----<解析要素リストに領域外の要素を削除する(固定要素型)>-----
                this.ResultElementCount = lCircle2dList.Count;
                // RemoveRange expects the list to still hold all 101 slots; removing 101 minus the
                // count leaves one element per circle. Example: 7 circles removes 94 slots
                // starting at index 7.
                this.CalcElementList.RemoveRange(this.ResultElementCount, 101 - this.ResultElementCount);

                // CalcExecute compares new results against this saved count once CalcEnd is set.
                this.SaveResultElementCount = this.ResultElementCount; //[F#21979]

                //------------------
                //計算終了状態にする
                //------------------
                this.CalcEnd = true;
            }

            //-----<解析要素群に解析結果結果をセットする>-----
            this.SetPitchElement(lCircle2dList, ldListDeviation);
        }

        /// <summary>
        /// 解析PreCalc
        /// </summary>
        public override void PreCalc()
        {

            //-----<解析>-----
            List<Deviation> ldListDeviation = new List<Deviation>();
            // Runs the same calculation as Execute but never trims the element list or sets
            // CalcEnd, so before the first Execute all 101 slots remain.
            List<Circle2d> lCircle2dList = this.CalcExecute(ref ldListDeviation);

            //-----<解析要素群に解析結果結果をセットする>-----
            this.SetPitchElement(lCircle2dList, ldListDeviation);
        }

        #endregion

        #region SetLineピッチ要素パラメータ

        /// <summary>
        /// Writes each circle, with its matching deviation and the current calculation condition,
        /// into the element at the same index. It then passes the centre points to SetParameter.
        /// Both lists and CalcElementList must hold at least as many entries as there are circles,
        /// and each element must be a CircleElement.
        /// </summary>
        public void SetPitchElement(List<Circle2d> oListCircle, List<Deviation> oListDeviation)
        {
            //--------<配列の要素数を格納>--------
            this.ResultElementCount = oListCircle.Count;
            //---------------------------

            //-----------<ピッチ要素群に解析結果をセットする>------------
            //解析演算用配列の作成
            List<IRPoint2d> loParameterArray = new List<IRPoint2d>();

            for (int nCnt = 0; nCnt < this.ResultElementCount; nCnt++)
            {
                // Centres are collected in run order, which CutShortInterval has checked to be
                // monotonic in X.
                loParameterArray.Add(oListCircle[nCnt].CenterPoint);
            }

            // 解析要素配列に解析演算結果をセットする
            for (int nCnt = 0; nCnt < this.ResultElementCount; nCnt++)
            {
                ((CircleElement)this.CalcElementList[nCnt]).SetParameter(
                    oListCircle[nCnt],
                    oListDeviation[nCnt],
                    this.CircleCenterPitchCalcCond
                );
            }
            this.SetParameter(loParameterArray);
        }
        #endregion

        #region 09.保存用バックアップ用に作成された解析条件を要素に渡す
        #region Public Sub CheckData()

        /// <summary>
        /// 解析条件(チェック)
        /// </summary>
        public override void CheckData()
        {
            // Base conditions are checked first, then the three pitch calculation sub-conditions.
            base.CheckData();

            this.CircleCenterPitchCalcCond.CheckData();
        }
        #endregion
        #endregion

        #region Public Sub Copy(ByVal oBaseContAnaProcess As BaseContAnaProcess)
        public override void Copy(BaseContAnaProcess oBaseContAnaProcess)
        {
            base.Copy(oBaseContAnaProcess);

            // The cast throws InvalidCastException when the source is another process type;
            // base.Copy has already run by then.
            CalcCircleCenterPitch lProcess = (CalcCircleCenterPitch)oBaseContAnaProcess;

            //***************************
            //メンバ変数の複製の記載


            this.CircleCenterPitchCalcCond.Copy(lProcess.CircleCenterPitchCalcCond);
            //***************************
        }
        #endregion

        #region デフォルト値をセットする
        /// <summary>
        /// デフォルト値をセットする
        /// </summary>
        public override void SaveDefault()
        {
            base.SaveDefault();

            // Current settings are written into a freshly read default set, which is then stored
            // through its own SaveDefault.
            CircleCenterPitchDefaultCond lDefaultCond = CircleCenterPitchDefaultCond.NewDefault();
            
            //解析項目共通条件の参照渡し
            lDefaultCond.RecalcCond.Copy(this.RecalcCond);

            //解析項目表示条件の参照渡し
            lDefaultCond.DisplayCondArray.Copy(this.DisplayCondArray);
            lDefaultCond.DisplayCondFrmElementCond.Copy(this.DisplayCondFrmElementCond);

            //解析演算条件
            lDefaultCond.CircleCenterPitchCalcCond.Copy(this.CircleCenterPitchCalcCond);

            //解析要素配列の初期化
            for (int i = 0; i < this.ResultElementCount; i++)
            {
                // Only the first ResultElementCount elements are written; default entries past
                // that keep their previous values.
                lDefaultCond.PitchCircleList[i].Copy(this.CalcElementList[i]);
            }
            // Every key in this process's parameter list must also exist in the default list.
            foreach (E_ParameterType key in this.ParameterList.Keys)
            {
                lDefaultCond.ParameterList[key].Copy(this.ParameterList[key]);
            }

            lDefaultCond.SaveDefault();
        }
        #endregion

        #region 再計算が必要か判断
        /// <summary>
        /// 再計算が必要か判断
        /// </summary>
        /// <param name="obj"></param>
        /// <returns>
        /// True:再計算必要
        /// False:再計算不要
        /// </returns>
        public override bool RecalcCondCheck(BaseContAnaProcess obj)
        {
            // The base check runs first and returns early. The cast below throws
            // InvalidCastException for another process type.
            if (base.RecalcCondCheck(obj))
            {
                //分解能条件が変更された場合は解析再計算を行う
                return true;
            }

            //解析操作条件
            CalcCircleCenterPitch l2NewObj = (CalcCircleCenterPitch)obj;

            if (this.CircleCenterPitchCalcCond.RecalcCondCheck(l2NewObj.CircleCenterPitchCalcCond))
            {
                return true;
            }

            return false;
        }
        #endregion
        //----------
        //-----<プロパティ>-----

        /// <summary>
        /// インフォメーションログID
        /// </summary>
        public override string InfoLogId
        {
            get
            {
                // A fixed log identifier is returned for every instance.
                return "I0113000";
            }
        }

        /// <summary>
        /// ヘルプマップ
        /// </summary>
        public override int HelpMapId
        {
            get
            {
                return 1607050200;
            }
        }

        #region パラメータ毎にバージョンを更新するとき
        /// <summary>
        /// バージョン毎の情報更新処理を行います。
        /// </summary>
        /// <param name="oVersionInfo"></param>
        public override void UpdateVersion(VersionInfo oVersionInfo)
        {
            base.UpdateVersion(oVersionInfo);

            // For documents older than the given version, each existing element is updated; only
            // the first ResultElementCount elements are visited.
            if (oVersionInfo.IsOld(E_DocumentVersion.Ver_4_11_200))
            {
                for (int i = 0; i < this.ResultElementCount; i++)
                {
                    ((CalcPitchCircle)this.CalcElementList[i]).UpdateVersion(oVersionInfo);
                }
            }
        }

        public override void UpdateVersionAfterUpdateCalc(VersionInfo oVersionInfo)
        {
            //円点寸法プロファイルライン.ver.博.4.11.2
            if (oVersionInfo.IsOld(E_DocumentVersion.Ver_4_11_200))
            {
                try
                {
                    // The whole loop is inside the try, so a TimsErrorException from one element
                    // stops the remaining elements and is then ignored.
                    for (int i = 0; i < this.ResultElementCount; i++)
                    {
                        ((CircleElement)this.CalcElementList[i]).SetProfileLineParameter();
                    }
                }
                catch (TimsErrorException)
                {
                }
            }
        }

        #endregion

        #region StateType
        /// <summary>
        /// 状態のタイプ
        /// </summary>
        private enum E_StateSelecting
        {
            /// <summary>
            /// 「選択中」
            /// </summary>
            Selecting,
        
            /// <summary>
            /// 通常状態
            /// </summary>
            Waiting,   
        }
        #endregion

        #region フィールド変数
        /// <summary>
        /// Loaded once from the embedded resource with this name, located through the type's
        /// namespace, and shared by every instance through the Icon property.
        /// </summary>
        private static Icon moIcon = new Icon(typeof(CalcCircleCenterPitch), "CalcCircleCenterPitch.ico");




        #endregion    
    }

    #region CircleCenterPitchCalcCondクラス
        /// <summary>
        /// 間隔測定における中心ピッチ演算条件クラス
        /// </summary>
        [Serializable()]
        public class CircleCenterPitchCalcCond
        {
        #region フィールド変数
        /// <summary>
        /// Each sub-condition is created here and later filled through Copy, so these instances are
        /// kept rather than replaced.
        /// </summary>
        private CircleGeometricCond moCircleGeometricCond = new CircleGeometricCond();

        private CircleCalcMethodCond moCircleCalcMethodCond = new CircleCalcMethodCond();

        private AbnormalRemoveCond moAbnormalRemoveCond = new AbnormalRemoveCond();
        #endregion

        #region 円幾何パラメータ
        /// <summary>
        /// 円幾何パラメータ
        /// </summary>
        public CircleGeometricCond CircleGeometricCond
        {
            get
            {
                return moCircleGeometricCond;
            }
            set
            {
                moCircleGeometricCond = value;
            }
        }
        #endregion

        #region 06.円演算条件
        /// <summary>
        /// 円演算条件
        /// </summary>
        public CircleCalcMethodCond CircleCalcMethodCond
        {
            get
            {
                return moCircleCalcMethodCond;
            }
            set
            {
                moCircleCalcMethodCond = value;
            }
        }
        #endregion

        #region 07.異常点除去条件
        /// <summary>
        /// 異常点除去条件
        /// </summary>
        public AbnormalRemoveCond AbnormalRemoveCond
        {
            get
            {
                return moAbnormalRemoveCond;
            }
            set
            {
                moAbnormalRemoveCond = value;
            }
        }
        #endregion

        #region 09.保存用バックアップ用に作成された解析条件を要素に渡す
        #region Public Sub CheckData()
        /// <summary>
        /// 解析条件データチェック
        /// </summary>
        public void CheckData()
        {
            // Each sub-condition checks itself in turn; an exception from one stops the later
            // checks.
            moCircleGeometricCond.CheckData();
            moCircleCalcMethodCond.CheckData();
            moAbnormalRemoveCond.CheckData();
        }
        #endregion

        #region Public Sub Copy(ByVal obj As CircleCenterPitchCalcCond)
        public void Copy(CircleCenterPitchCalcCond obj)
        {
            // Copies into the existing sub-condition objects instead of taking references to the
            // ones held by obj.
            moCircleGeometricCond.Copy(obj.CircleGeometricCond);
            moCircleCalcMethodCond.Copy(obj.CircleCalcMethodCond);
            moAbnormalRemoveCond.Copy(obj.AbnormalRemoveCond);
        }
        #endregion
        #endregion

        #region 再演算判定
        /// <summary>
        /// 再演算判定
        /// </summary>
        /// <param name="obj">対象オブジェクト</param>
        /// <returns>
        /// True:再演算が必要
        /// False:再演算不要
        /// </returns>
        public bool RecalcCondCheck(CircleCenterPitchCalcCond obj)
        {
            // The result is true if any of the three sub-conditions reports a change. The first
            // one to do so returns at once, so the later checks do not run.
            if (CircleCalcMethodCond.RecalcCondCheck(obj.CircleCalcMethodCond))
            {
                return true;
            }
            if (AbnormalRemoveCond.RecalcCondCheck(obj.AbnormalRemoveCond))
            {
                return true;
            }
            if (CircleGeometricCond.RecalcCondCheck(obj.CircleGeometricCond))
            {
                return true;
            }

            return false;
        }
        #endregion
    }
    #endregion
}
