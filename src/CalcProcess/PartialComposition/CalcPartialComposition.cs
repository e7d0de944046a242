/*
 * Splices two point sequences into one. For each input point on A, it finds where B meets the same
 * cursor line within a band and picks one B index. It may reverse B, then joins alternating slices
 * of A and B between those indices, carrying discontinuity indices into the joined sequence.
 * CalcCandidatePoints writes the static candidate fields, DeterminationDivergence reads them
 * together with the previous pair, and NeedReverseForm and the merge loop read the finished
 * candidate list. CalcPartial resets that static state on entry, so the helpers only make sense
 * inside its call. The result is written to the result form data only after the point-count and
 * range checks pass.
 */
using System;
using System.Collections.Generic;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Exception;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.PartialCompositionPattern;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputFormPoint;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData;

using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormProcess.FormPartialComposition;

namespace Brasanor.Selrazo.Tims.ContAna.CalcProcess.PartialComposition {
    /// <summary>
    /// 部分合成計算クラス。
    /// </summary>
    public static class CalcPartialComposition {
        /// <summary>
        /// Indices on B at the two ends of the segment that brackets the cursor, written by
        /// CalcCandidatePoints; both hold the same index when a B point lies exactly on the cursor
        /// line.
        /// </summary>
        private static int miCandidatePoint1;
        private static int miCandidatePoint2;

        /// <summary>
        /// Candidate pair from the previous input point, or -1 before the first one;
        /// DeterminationDivergence compares against it to tell when two inputs land on the same B
        /// segment.
        /// </summary>
        private static int miLastCandidatePoint1;
        private static int miLastCandidatePoint2;

        /// <summary>
        /// One chosen B index per input point, in input order; it is rewritten into reversed-B
        /// indexing when B is reversed.
        /// </summary>
        private static List<int> moCandidatePointList;

        /// <summary>
        /// 部分合成計算する。
        /// </summary>
        /// <param name="oFormA">部分波形合成の元となる波形</param>
        /// <param name="oFormB">重ねる方の波形</param>
        /// <param name="oDiscontinuitiesA">不連続点A</param>
        /// <param name="oDiscontinuitiesB">不連続点B</param>
        /// <param name="oInputPointList">不連続点指定点</param>
        /// <param name="oFormPartialCompositionCond">部分合成情報</param>
        /// <param name="oResultFormData">部分合成後の波形データ情報</param>
        public static void CalcPartial(
            IRPointArray2d oFormA,                  // 部分合成の元となる波形
            IRPointArray2d oFormB,                  // 重ねる方の波形
            List<int> oDiscontinuitiesA,
            List<int> oDiscontinuitiesB,
            List<InputFormPointResult> oInputPointList,
            FormPartialCompositionCond oFormPartialCompositionCond,
            FormDataContAna oResultFormData) {

            // Resetting the shared state keeps results of an earlier call out of this one; -1
            // matches no real index, so the first input is never treated as a repeat.
            miCandidatePoint1 = 0;
            miCandidatePoint2 = 0;

            miLastCandidatePoint1 = -1;
            miLastCandidatePoint2 = -1;

            moCandidatePointList = new List<int>();

            for (int i = 0; i < oInputPointList.Count; i++) {
                // 不連続点指定点に対して部分合成候補点（oFormB上の部分合成候補点）を作成する
                CalcCandidatePoints(oFormB, oInputPointList[i], oFormPartialCompositionCond);

                // An exact hit on B leaves nothing to choose between.
                if (miCandidatePoint1 == miCandidatePoint2) {
                    moCandidatePointList.Add(miCandidatePoint1);

                    miLastCandidatePoint1 = miCandidatePoint1;
                    miLastCandidatePoint2 = miCandidatePoint2;
                }
                else {
                    ////// 進行（ベクトル）方向情報を計算する
                    double dDirectionForm = DirectionCalcForm(oFormA, oInputPointList[i]);
                    double dDirectionCandidate1 = DirectionCandidate(oFormB, oInputPointList[i]);

                    // True keeps the lower index i, and false takes i + 1.
                    bool bResult = DeterminationDivergence(dDirectionForm, dDirectionCandidate1, oFormPartialCompositionCond, i);

                    if (bResult) {
                        moCandidatePointList.Add(miCandidatePoint1);
                    }
                    else {
                        moCandidatePointList.Add(miCandidatePoint2);
                    }

                    miLastCandidatePoint1 = miCandidatePoint1;
                    miLastCandidatePoint2 = miCandidatePoint2;
                }
            }

            // Working on copies leaves the caller's B and its discontinuity list untouched when
            // they are reversed below.
            PointArray2d oFormB_copy = new PointArray2d(oFormB);
            List<int> oDiscontinuitiesB_copy = new List<int>(oDiscontinuitiesB);

            // With one input the decision comes from direction vectors; with several,
            // NeedReverseForm also throws InvalidCalcPoints when candidate indices do not move one
            // way. At least one input point is required, because with none NeedReverseForm indexes
            // element 1 of an empty list.
            if (NeedReverseForm(oFormA, oFormB, oInputPointList)) {
                // Rebuilds the copy from its last index down to 0; the length is unchanged, so the
                // index remapping below can use it.
                oFormB_copy = PointArray2d.FromToPoint(oFormB_copy, oFormB_copy.Length() - 1, 0);

                // 波形Bを逆順にしたので、候補点リストも逆順にする
                ReverseCandidateList(oFormB_copy.Length());

                // 波形Bを逆順にしたので、不連続点リストも逆順にする
                ReverseDiscontinuous(oDiscontinuitiesB_copy, oFormB_copy.Length());
            }

            // Pattern0 starts the splice with a slice of A and any other pattern starts with B;
            // the flag flips after each slice.
            bool bInverse = oFormPartialCompositionCond.PartialCompositionPatternCond.PatternType != PartialCompositionPatternCond.E_PartialCompositionPatternType.Pattern0;
            PointArray2dMaker oPoints = new PointArray2dMaker();
            List<int> oCompositeDiscontinuity = new List<int>();
            int iPointCount = 0;
            int iPointIndex = 0;

            // Takes Count + 1 slices, one before each input point plus the tail. Starting with A
            // they run A[0..p0], B[c0..c1], A[p1..p2] and so on, where p is an input index on A
            // and c its candidate on B. Starting with B they run B[0..c0], A[p0..p1], B[c1..c2].
            // The last slice runs to the end of whichever sequence is current.
            for (int iMerge = 0; iMerge <= oInputPointList.Count; iMerge++) {
                // A fresh copy is made on each pass because the cut index is removed from it, and
                // that removal must not carry into later passes.
                List<int> oDiscontinuitiesACopy = new List<int>(oDiscontinuitiesA);
                PointArray2d oMerged;

                if (bInverse == false) {
                    int iLastIndex;
                    if (iMerge == oInputPointList.Count) {
                        iLastIndex = oFormA.Length() - 1;
                    }
                    else {
                        iLastIndex = oInputPointList[iMerge].PointIndex;

                        // A discontinuity at the cut index is dropped so the junction does not
                        // carry it, since the range test below includes the slice end.
                        if (oDiscontinuitiesACopy.Contains(iLastIndex)) {
                            oDiscontinuitiesACopy.Remove(iLastIndex);
                        }
                    }

                    oMerged = PointArray2d.FromToPoint(oFormA, iPointIndex, iLastIndex);
                    oPoints.Add(oMerged);

                    // Only discontinuities after the slice start and up to its end are kept,
                    // shifted into output indexing. For example, with the slice starting at A
                    // index 10 after 25 output points, index 14 becomes 14 - 10 + 25 = 29.
                    for (int i = 0; i < oDiscontinuitiesACopy.Count; i++) {
                        if ((oDiscontinuitiesACopy[i] > iPointIndex) && (oDiscontinuitiesACopy[i] <= iLastIndex)) {
                            oCompositeDiscontinuity.Add(oDiscontinuitiesACopy[i] - iPointIndex + iPointCount);
                        }
                    }

                    if (iMerge != oInputPointList.Count) {
                        // The next slice, taken from B, starts at this input's candidate.
                        iPointIndex = moCandidatePointList[iMerge];
                    }
                }
                else {
                    int iLastIndex;
                    if (iMerge == oInputPointList.Count) {
                        iLastIndex = oFormB_copy.Length() - 1;
                    }
                    else {
                        iLastIndex = moCandidatePointList[iMerge];
                    }

                    // Uses the possibly reversed copy, whose indexing matches the remapped
                    // candidate list and discontinuities.
                    oMerged = PointArray2d.FromToPoint(oFormB_copy, iPointIndex, iLastIndex);
                    oPoints.Add(oMerged);

                    for (int i = 0; i < oDiscontinuitiesB_copy.Count; i++) {
                        if ((oDiscontinuitiesB_copy[i] > iPointIndex) && (oDiscontinuitiesB_copy[i] <= iLastIndex)) {
                            oCompositeDiscontinuity.Add(oDiscontinuitiesB_copy[i] - iPointIndex + iPointCount);
                        }
                    }

                    if (iMerge != oInputPointList.Count) {
                        // The next slice, taken from A, starts at this input's index on A.
                        iPointIndex = oInputPointList[iMerge].PointIndex;
                    }
                }

                // Running output length, which offsets the discontinuities of the next slice.
                iPointCount += oMerged.Length();
                bInverse = !bInverse;
            }

            // Both limits are checked before anything is written, so when either one throws,
            // oResultFormData keeps its previous content.
            PointArray2d oPointList = oPoints.PointsArray();
            //２次元配列参照オーバー
            if (oPointList.Length() > 450000) {
                throw new TimsCalcException(CalcPartialComposition_ErrorCode.PointCountOver);
            }

            //１次元配列参照オーバー
            if (!FormDataContAna.CheckEffectivePointList(oPointList)) {
                throw new TimsCalcException(CalcPartialComposition_ErrorCode.EffectiveRangeOver);
            }

            // 不連続点情報を更新する
            oResultFormData.DiscontinuityPointData.AddDicontinuityPointList(oCompositeDiscontinuity, oPointList.Length());

            // 合成した波形データをオブジェクトに保存する
            oResultFormData.MeasureData.Point2d = oPointList;

        }

        /// <summary>
        /// 合流判定
        /// </summary>
        private static bool DeterminationDivergence(
            double dDirectionForm,
            double dDirectionCandidate1,
            FormPartialCompositionCond oFormPartialCompositionCond,
            int iClickIndex) {

            // True selects candidate1 (index i) and false selects candidate2 (i + 1). The base
            // choice depends on whether the two directions differ in sign and on the pattern, and
            // it flips for odd click indices. Example: under Pattern0 with same-sign directions at
            // click index 1, the else branch gives true and the odd index flips it to false.
            bool bResult = true;

            // PatternType相違による
            if ((dDirectionForm * dDirectionCandidate1) < 0) {
                bResult = oFormPartialCompositionCond.PartialCompositionPatternCond.PatternType != PartialCompositionPatternCond.E_PartialCompositionPatternType.Pattern0;

                bResult = ((iClickIndex % 2 == 0) ? bResult : !bResult);
            }
            else {
                bResult = oFormPartialCompositionCond.PartialCompositionPatternCond.PatternType == PartialCompositionPatternCond.E_PartialCompositionPatternType.Pattern0;

                bResult = ((iClickIndex % 2 == 0) ? bResult : !bResult);
            }

            // 候補点の交換を行う
            if (miCandidatePoint1 == miLastCandidatePoint1 && miCandidatePoint2 == miLastCandidatePoint2) {
                if ((oFormPartialCompositionCond.PartialCompositionPatternCond.PatternType == PartialCompositionPatternCond.E_PartialCompositionPatternType.Pattern0 && iClickIndex % 2 != 0)
                    || (oFormPartialCompositionCond.PartialCompositionPatternCond.PatternType == PartialCompositionPatternCond.E_PartialCompositionPatternType.Pattern1 && iClickIndex % 2 == 0)) {
                    bResult = !bResult;
                }
            }

            return bResult;
        }

        /// <summary>
        /// 不連続点リストを逆順にする
        /// </summary>
        /// <param name="oDiscontinuities">逆順にする不連続点リスト</param>
        /// <param name="iFormPointCount">波形の点数</param>
        private static void ReverseDiscontinuous(List<int> oDiscontinuities, int iFormPointCount) {
            // Works in place, mapping each index d to count - d; for example, 30 in a 100-point
            // sequence becomes 70. Unlike ReverseCandidateList, no 1 is subtracted.
            int iPointCountMinus1 = iFormPointCount;

            for (int i = 0; i < oDiscontinuities.Count; i++) {
                oDiscontinuities[i] = iPointCountMinus1 - oDiscontinuities[i];
            }
        }

        /// <summary>
        /// 部分合成候補点リストを逆順にする
        /// </summary>
        private static void ReverseCandidateList(int iFormPointCount) {
            // Maps index c to (count - 1) - c, so 30 in 100 points becomes 69 and the first and
            // last indices swap.
            int iPointCountMinus1 = iFormPointCount - 1;

            for (int i = 0; i < moCandidatePointList.Count; i++) {
                moCandidatePointList[i] = iPointCountMinus1 - moCandidatePointList[i];
            }
        }

        /// <summary>
        /// 反転判定
        /// </summary>
        private static bool NeedReverseForm(IRPointArray2d oFormA, IRPointArray2d oFormB, List<InputFormPointResult> oInputPointList) {
            // Half-width, in points, of the window used to estimate each sequence's direction
            // around the cut.
            int iElements = 50;//_iMaxElements
            Point2d pA1, pA2, pB1, pB2;
            double dInner;

            // A's direction is the vector between the points 50 before and 50 after the input
            // index, each clamped to A's first and last point, and B uses the same window around
            // its candidate. Example: index 30 in a 1000-point A uses A[0] and A[80].
            if (oInputPointList.Count == 1) {//カーソルが一つ
                if (oInputPointList[0].PointIndex - iElements > 0) {
                    pA1 = new Point2d(oFormA[oInputPointList[0].PointIndex - iElements]);
                }
                else {
                    pA1 = new Point2d(oFormA[0]);
                }

                if (oInputPointList[0].PointIndex + iElements < oFormA.Length()) {
                    pA2 = new Point2d(oFormA[oInputPointList[0].PointIndex + iElements]);
                }
                else {
                    pA2 = new Point2d(oFormA[oFormA.Length() - 1]);
                }

                if (moCandidatePointList[0] - iElements > 0) {
                    pB1 = new Point2d(oFormB[moCandidatePointList[0] - iElements]);
                }
                else {
                    pB1 = new Point2d(oFormB[0]);
                }

                if (moCandidatePointList[0] + iElements < oFormB.Length()) {
                    pB2 = new Point2d(oFormB[moCandidatePointList[0] + iElements]);
                }
                else {
                    pB2 = new Point2d(oFormB[oFormB.Length() - 1]);
                }

                // pA1 and pB1 are reused to hold the difference vectors in the X-Z plane, whose
                // dot product is taken next.
                pA1.X = pA2.X - pA1.X;
                pA1.Z = pA2.Z - pA1.Z;
                pB1.X = pB2.X - pB1.X;
                pB1.Z = pB2.Z - pB1.Z;

                dInner = pA1.X * pB1.X + pA1.Z * pB1.Z;

                //内積が負なら、反転
                if (dInner < 0) {
                    return true;
                }
                else {
                    return false;
                }
            }
            else {//カーソルが２つ以上
                // Reversal is needed when the first two candidates step the opposite way from the
                // first two input indices.
                bool bPointChange = false;

                double dCandidatePointDiff = moCandidatePointList[1] - moCandidatePointList[0];
                double dInputPointDiff = oInputPointList[1].PointIndex - oInputPointList[0].PointIndex;

                if (JudgeConstant.IsLessThan(dCandidatePointDiff * dInputPointDiff, 0)) {
                    bPointChange = true;
                }

                // Each later candidate step must have the same sign as the first one, otherwise
                // InvalidCalcPoints is thrown. Despite its name, dInputPointDiff holds a candidate
                // step inside this loop.
                for (int i = 2; i < moCandidatePointList.Count; i++) {
                    dInputPointDiff = moCandidatePointList[i] - moCandidatePointList[i - 1];
                    if (JudgeConstant.IsLessThan(dInputPointDiff * dCandidatePointDiff, 0)) {
                        throw new TimsCalcException(CalcPartialComposition_ErrorCode.InvalidCalcPoints);
                    }
                }

                return bPointChange;
            }
        }

        /// <summary>
        /// カーソルと候補点部分合成進行のベクトルを算出する
        /// </summary>
        private static double DirectionCandidate(IRPointArray2d oFormB, InputFormPointResult inputFormPointResult) {
            // Signed distance along the cursor axis (X for a vertical cursor, Z otherwise) from B
            // at candidate1 to the cursor; DeterminationDivergence uses only its sign. It is
            // called only when the two candidates differ, so B[i] lies strictly on one side of the
            // cursor.
            double dCursor = inputFormPointResult.CursorVerticalHorizontal == E_CursorVerticalHorizontal.Vertical ? inputFormPointResult.Point.X : inputFormPointResult.Point.Z;
            double dCandidate1 = inputFormPointResult.CursorVerticalHorizontal == E_CursorVerticalHorizontal.Vertical ? oFormB[miCandidatePoint1].X : oFormB[miCandidatePoint1].Z;

            return dCursor - dCandidate1;
        }

        // カーソルの部分合成進行のベクトルを算出する
        private static double DirectionCalcForm(IRPointArray2d oFormA, InputFormPointResult inputFormPointResult) {

            // Samples up to three A points after the input index, or before it when the index is
            // within the last three points, and reduces them with Point_PointArray.Calc. For
            // example, index 10 in 100 points uses 11, 12 and 13, while index 98 uses 97, 96 and
            // 95.
            int iAddIndex = 1;

            int iCalcPointCount = 3;
            if (inputFormPointResult.PointIndex >= oFormA.Length() - 3) {
                iAddIndex = -1;
                // Near both ends the count shrinks to the index, so backward indices stay at or
                // above 0; index 2 in a 4-point A uses points 1 and 0.
                if (inputFormPointResult.PointIndex < 3) {
                    iCalcPointCount = inputFormPointResult.PointIndex;
                }
            }

            PointArray2dMaker oPointsMaker = new PointArray2dMaker();

            for (int i = 1; i <= iCalcPointCount; i++) {
                oPointsMaker.Add(oFormA[inputFormPointResult.PointIndex + i * iAddIndex]);
            }

            Point2d pointResult = Calc2d.Calc.Point.Point.Point_PointArray.Calc(oPointsMaker.PointsArray());

            double dCursor = inputFormPointResult.CursorVerticalHorizontal == E_CursorVerticalHorizontal.Vertical ? inputFormPointResult.Point.X : inputFormPointResult.Point.Z;
            double dPoint = inputFormPointResult.CursorVerticalHorizontal == E_CursorVerticalHorizontal.Vertical ? pointResult.X : pointResult.Z;

            // Multiplying by the step sign makes a backward sample report its direction with the
            // same sign convention as a forward one.
            return (dCursor - dPoint) * iAddIndex;
        }

        /// <summary>
        /// 候補点を計算する
        /// </summary>
        private static void CalcCandidatePoints(
            IRPointArray2d oFormB,
            InputFormPointResult inputFormPointResult,
            FormPartialCompositionCond oFormPartialCompositionCond) {
            // 指定部分の位置
            bool bVertical = (inputFormPointResult.CursorVerticalHorizontal == E_CursorVerticalHorizontal.Vertical);

            // The cursor's position on its own axis and its coordinate on the other axis: a
            // vertical cursor fixes X and is matched on Z within VerticalCursor, and a horizontal
            // cursor does the reverse.
            double dClickPoint = bVertical ? inputFormPointResult.Point.X : inputFormPointResult.Point.Z;
            double dClickDiffPoint = bVertical ? inputFormPointResult.Point.Z : inputFormPointResult.Point.X;

            double dCursorBand = bVertical ? oFormPartialCompositionCond.CursorBandCond.VerticalCursor : oFormPartialCompositionCond.CursorBandCond.HorizontalCursor;

            // oFormBの波形を比較して候補点を求める
            for (int i = 0; i < oFormB.Length() - 1; i++) {
                double dCompositionPoint = bVertical ? oFormB[i].X : oFormB[i].Z;

                // Uses exact floating-point equality. An exact hit outside the band is not picked
                // up by the crossing test either, because its zero offset makes those products 0.
                if (dClickPoint == dCompositionPoint) {
                    double dCompositionDiffPoint = bVertical ? oFormB[i].Z : oFormB[i].X;

                    if (InsideCursorBand(dClickDiffPoint, dCompositionDiffPoint, dCursorBand)) {
                        miCandidatePoint1 = i;
                        miCandidatePoint2 = i;
                        return;
                    }
                }

                double dCompositionPointNext = bVertical ? oFormB[i + 1].X : oFormB[i + 1].Z;
                // Despite their names, these are the cursor's offsets from B[i] and from B[i + 1];
                // a negative product means the cursor lies strictly between the two points.
                double dCompositionDiffPointNext = dClickPoint - dCompositionPoint;
                double dClickDiffPointNext = dClickPoint - dCompositionPointNext;

                if (dCompositionDiffPointNext * dClickDiffPointNext < 0) {
                    Point2d oInterpolate = new Point2d(oFormB[i]);
                    // The fraction is the share of the segment from B[i] to the cursor; for
                    // example, B[i].X = 2, B[i + 1].X = 6 and a cursor at 3 give 1 / (1 + 3) =
                    // 0.25.
                    oInterpolate.Interpolate(new Point2d(oFormB[i + 1]), Math.Abs(dCompositionDiffPointNext) / (Math.Abs(dCompositionDiffPointNext) + Math.Abs(dClickDiffPointNext)));

                    double dCompositionDiffPoint = bVertical ? oInterpolate.Z : oInterpolate.X;

                    // The band test uses the interpolated point's off-axis coordinate.
                    if (InsideCursorBand(dClickDiffPoint, dCompositionDiffPoint, dCursorBand)) {
                        miCandidatePoint1 = i;
                        miCandidatePoint2 = i + 1;
                        return;
                    }
                }
            }

            // The last point is checked here because the loop never tests it on its own, and only
            // an exact hit can match it.
            double dCompositionPointLast = bVertical ? oFormB[oFormB.Length() - 1].X : oFormB[oFormB.Length() - 1].Z;

            if (dClickPoint == dCompositionPointLast) {
                double dCompositionDiffPoint = bVertical ? oFormB[oFormB.Length() - 1].Z : oFormB[oFormB.Length() - 1].X;

                if (InsideCursorBand(dClickDiffPoint, dCompositionDiffPoint, dCursorBand)) {
                    miCandidatePoint1 = oFormB.Length() - 1;
                    miCandidatePoint2 = oFormB.Length() - 1;
                    return;
                }
            }

            // Reached when no point and no crossing lies within the band.
            throw new TimsCalcException(CalcPartialComposition_ErrorCode.NoCandidatePoint);
        }

        /// <summary>
        /// 垂直カーソルバンド範囲クリック操作位置にあるか
        /// </summary>
        private static bool InsideCursorBand(double dClickDiffPoint, double dCompositionDiffPoint, double dCursorBand) {
            // The test is strict, so an offset equal to the band width counts as outside; band 0.5
            // with offset 0.5 gives false.
            return Math.Abs(dClickDiffPoint - dCompositionDiffPoint) < dCursorBand;
        }

    }
}
