/*
 * Offers the calculations that combine two recalled elements. The buffer holds at most two
 * entries, and each further input replaces the second one. Once two are present, each of fifteen
 * calculation objects that all instances share is asked whether it accepts that pair of element
 * kinds, in either order. The prompt asks for the first element while the buffer is empty and for
 * the second afterwards. No default candidate is chosen, and choosing a candidate runs it straight
 * away.
 */
using System.Collections.Generic;
using System.Drawing;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.PerpendicularFoot;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.CrossPoint;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.CenterPoint;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.ContactPoint;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Line.Perpendicular;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Angle.CrossAngle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Line.Line;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Line.MidLine;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Line.Bisector;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Line.ContactLine;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Line.ParallelLine;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Distance.DistanceCenter;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Distance.DistanceLong;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Distance.DistanceShort;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Difference.AxisDiff;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.AI.TwoElement
{
    /// <summary>
    /// 2座標計算
    /// </summary>
    public class CalcAITwoElement : AbstractCalcAIProcess
    {
        /// <summary>
        /// 計算内容一覧
        /// </summary>
        private static List<IAICalcTwoElementProcess> moList;

        /// <summary>
        /// アイコンデータ
        /// </summary>
        private static Icon moIcon = new Icon(typeof(CalcAITwoElement), "CalcAITwoElement.ico");

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CalcAITwoElement()
        {
            // The fifteen candidates are built by the first instance and shared through the static
            // field. Their order is the order in which matches are offered to the panel.
            if (moList == null)
            {
                moList = new List<IAICalcTwoElementProcess>();
                moList.Add(new CalcPerpendicularFoot());
                moList.Add(new CalcCenterPoint());
                moList.Add(new CalcContactPoint());
                moList.Add(new CalcCrossPoint());
                moList.Add(new CalcLine());
                moList.Add(new CalcPerpendicular());
                moList.Add(new CalcMidLine());
                moList.Add(new CalcBisector());
                moList.Add(new CalcContactLine());
                moList.Add(new CalcParallelLine());
                moList.Add(new CalcCrossAngle());
                moList.Add(new CalcAxisDiff());
                moList.Add(new CalcDistanceCenter());
                moList.Add(new CalcDistanceLong());
                moList.Add(new CalcDistanceShort());
            }
        }

        /// <summary>
        /// 入力情報取得
        /// </summary>
        public override InputTypeInfo InputTypeInfo
        {
            get { return new InputTypeInfo(E_InputType.ElementRecall, false, false, false, false, true); }
        }

        /// <summary>
        /// フォーム全体を選択可能かどうか
        /// </summary>
        public override bool IsFormAllSelect
        {
            get { return false; }
        }

        /// <summary>
        /// 複雑な処理かどうか
        /// </summary>
        public override bool IsDetail
        {
            get { return false; }
        }

        /// <summary>
        /// 詳細on/off
        /// </summary>
        public override bool DetailOnOff
        {
            get { return false; }
        }

        /// <summary>
        /// 演算処理の種類
        /// </summary>
        public override E_ContAnaProcessType ProcessType
        {
            get { return E_ContAnaProcessType.AITwoElement; }
        }

        /// <summary>
        /// 演算処理名リソースキー
        /// </summary>
        public override string ResKeyContAnaProcessName
        {
            get { return "Res_CalcAiTwoElement"; }
        }

        /// <summary>
        /// 演算処理アイコン画像
        /// </summary>
        public override Icon Icon
        {
            get { return moIcon; }
        }

        /// <summary>
        /// 新しいインスタンス生成
        /// </summary>
        /// <returns>演算処理</returns>
        public override BaseContAnaProcess CreateContAnaProcess()
        {
            return new CalcAITwoElement();
        }

        /// <summary>
        /// Explanationリソースキー
        /// </summary>
        public override string ExplanationResKey
        {
            get
            {
                // The prompt is chosen by CalcPointCount, while the buffer edits below use Count.
                // With no point yet the first prompt shows, and otherwise the second does,
                // including after both are entered.
                if (CalcPointBuffer.CalcPointCount == 0)
                {
                    return "Res_SelectFirstElement";
                }
                else
                {
                    return "Res_SelectSecondElement";
                }
            }
        }

        /// <summary>
        /// 2座標目を選択しているかどうか
        /// </summary>
        public override bool IsAICalcProcessSelect
        {
            // This mirrors IsExecute. It is true only after a candidate is chosen and that target
            // reports it can execute.
            get { return IsExecute; }
        }

        #region 実装メソッド

        /// <summary>
        /// 座標の追加
        /// </summary>
        /// <param name="obj">登録するもの</param>
        protected override void AddCalcPointReal(CalcPointInputTypeResult obj)
        {
            //既に２つ計測されてたら最後のをと入れ替えて終了
            if (CalcPointBuffer.Count == 2)
            {
                // Example: entries A and B are present and C arrives. B at index 1 is removed and
                // C is appended, giving A, C. The first entry is kept, and the count never goes
                // above two.
                CalcPointBuffer.RemoveAt(1);
            }

            CalcPointBuffer.Add(obj);
        }

        /// <summary>
        /// 演算処理の決定
        /// </summary>
        /// <returns>演算可能処理リスト</returns>
        protected override CalcAIAvailableProcess CalcTargetProcess()
        {
            // With fewer than two entries no candidate is offered, so the panel stays empty until
            // the second element is given.
            CalcAIAvailableProcess oList = new CalcAIAvailableProcess();
            //２つ判定しているか
            if(CalcPointBuffer.Count == 2)
            {
                // Only the element kind of each entry is compared, and the kinds are what the
                // candidate tables test.
                E_ElementRecallType eType1 = CalcPointBuffer[0].ElementRecallType;
                E_ElementRecallType eType2 = CalcPointBuffer[1].ElementRecallType;

                //演算可能と判定されたものを把握
                foreach (IAICalcTwoElementProcess oProcess in moList)
                {
                    //入力された座標に合わせた演算の種類
                    if(oProcess.AvailableList.IsAvailable(eType1, eType2))
                    {
                        // Every matching candidate is added in list order. SelectObject stays
                        // null, so nothing is preselected.
                        oList.AvailableList.Add((IContAnaProcessExecute)oProcess);
                    }
                }
            }

            return oList;
        }

        #endregion

        /// <summary>
        /// 完了時に計算をするかどうか
        /// </summary>
        public override bool IsExecuteWhenSelect
        {
            // True makes SelectTarget execute the chosen calculation immediately and switch off
            // candidate selection.
            get { return true; }
        }

        public override int HelpMapId
        {
            get { return -1; }
        }

    }
}
