/*
 * Offers the calculations that fit a single shape. Each point entered is appended to the buffer.
 * When candidates are rebuilt, the whole point sequence is classified once and compared with each
 * of ten calculation objects that all instances share. A candidate is listed when the point count
 * lies between its minimum and maximum and, for circle or ellipse calculations, the points were
 * judged to be that shape. The candidate matching the judged type becomes the default. Choosing a
 * candidate does not run it at once.
 */
using System.Collections.Generic;
using System.Drawing;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.Point;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.XMaxPoint;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.XMinPoint;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.ZMaxPoint;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.ZMinPoint;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.RMaxPoint;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.RMinPoint;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Circle.Circle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Ellipse.Ellipse;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Line.Line;
using Brasanor.Selrazo.Calc2d.Calc.JudgeElement;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.AI.OneElement
{
    /// <summary>
    /// 1座標計算
    /// </summary>
    public class CalcAIOneElement : AbstractCalcAIProcess
    {
        /// <summary>
        /// 計算内容一覧
        /// </summary>
        private static List<IAICalcOneElementProcess> moList;

        /// <summary>
        /// アイコンデータ
        /// </summary>
        private static Icon moIcon = new Icon(typeof(CalcAIOneElement), "CalcAIOneElement.ico");

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CalcAIOneElement()
        {
            // The ten candidates are built by the first instance and shared by all later ones
            // through the static field. Their order here is the order in which they are checked
            // and listed.
            if (moList == null)
            {
                moList = new List<IAICalcOneElementProcess>();
                moList.Add(new CalcPoint());
                moList.Add(new CalcLine());
                moList.Add(new CalcCircle());
                moList.Add(new CalcEllipse());
                moList.Add(new CalcXMaxPoint());
                moList.Add(new CalcXMinPoint());
                moList.Add(new CalcZMaxPoint());
                moList.Add(new CalcZMinPoint());
                moList.Add(new CalcRMaxPoint());
                moList.Add(new CalcRMinPoint());
            }
        }

        /// <summary>
        /// 入力情報取得
        /// </summary>
        public override InputTypeInfo InputTypeInfo
        {
            get { return new InputTypeInfo(E_InputType.FormScope, true, true, true, true, true); }
        }

        /// <summary>
        /// フォーム全体を選択可能かどうか
        /// </summary>
        public override bool IsFormAllSelect
        {
            get { return true; }
        }

        /// <summary>
        /// 複雑な処理かどうか
        /// </summary>
        public override bool IsDetail
        {
            get { return true; }
        }

        /// <summary>
        /// 演算処理の種類
        /// </summary>
        public override E_ContAnaProcessType ProcessType
        {
            get { return E_ContAnaProcessType.AIOneElement; }
        }

        /// <summary>
        /// 演算処理名リソースキー
        /// </summary>
        public override string ResKeyContAnaProcessName
        {
            get { return "Res_CalcAIOneElement"; }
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
            // Each call returns a new wrapper with an empty buffer. The shared candidate list
            // already exists, so it is not rebuilt.
            return new CalcAIOneElement();
        }

        /// <summary>
        /// Explanationリソースキー
        /// </summary>
        public override string ExplanationResKey
        {
            get { return "Res_CalcPointInput"; }
        }

        #region 実装メソッド

        /// <summary>
        /// 座標の追加
        /// </summary>
        /// <param name="obj">登録するもの</param>
        protected override void AddCalcPointReal(CalcPointInputTypeResult obj)
        {
            // Points accumulate without a limit, and all of them go into the next classification.
            CalcPointBuffer.Add(obj);
        }

        /// <summary>
        /// 演算処理の決定
        /// </summary>
        /// <returns>演算可能処理リスト</returns>
        protected override CalcAIAvailableProcess CalcTargetProcess()
        {
            // With an empty buffer the result has no candidates and no default.
            CalcAIAvailableProcess oList = new CalcAIAvailableProcess();
            //1つ以上データがあったら
            if (this.CalcPointBuffer.Count != 0)
            {
                //入力された最終的な座標
                IRPointArray2d oTargetPoint = this.CalcPointBuffer.GetCalcPoint();

                //要素種類
                int nPoint = oTargetPoint.Length();
                // The point sequence is classified once, and that one judgment is reused for every
                // candidate below.
                JudgeElementResult oJudgeElement = JudgeElementType.JudgeElement(oTargetPoint);

                //演算可能と判定されたものを把握
                foreach (IAICalcOneElementProcess oProcess in moList)
                {
                    IContAnaProcessExecute oExecute = (IContAnaProcessExecute)oProcess;
                    //入力された座標から演算可能かどうか
                    if (nPoint > oProcess.MaxCount)
                    {
                        // A calculation is skipped when more points were entered than its MaxCount
                        // allows. It then cannot become the default either, because the default
                        // check comes later in the loop.
                        continue;
                    }

                    // Example: 3 points are judged a circle. A circle candidate with MinCount 3 is
                    // listed. An ellipse candidate would also need IsEllipse to be true.
                    // Candidates of any other shape type only need the count check.
                    if (nPoint >= oProcess.MinCount)
                    {
                        //判定の要件に合ったら可能処理リスト追加
                        if ((oProcess.JudgeElementType != ElementType.Circle || oJudgeElement.IsCircle)
                            && (oProcess.JudgeElementType != ElementType.Ellipse || oJudgeElement.IsEllipse))
                        {
                            oList.AvailableList.Add(oExecute);
                        }
                    }

                    //デフォルト処理は入力の形状に合う
                    if(oProcess.JudgeElementType == oJudgeElement.ElementType)
                    {
                        // This shape match ignores MinCount. When several candidates share the
                        // judged type, the later one in list order is kept.
                        oList.SelectObject = oExecute;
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
            // False means that picking a candidate only previews it or pre-calculates it as the
            // caller asks, and execution needs a separate request.
            get { return false; }
        }


        public override int HelpMapId
        {
            get { return -1; }
        }
    }
}
