/*
 * Computes circles of a configured radius from two recalled line elements and lets the user pick
 * one of the candidates the calculation returns. IsElementRecall and AddCalcPoint keep the buffer
 * to a first line plus one different second element whose type pair is in CombinationList. PreCalc
 * fills PreResultList with one clone per candidate, and Execute recomputes the candidates and
 * applies the one at SelectIndex. CalcExecute is the single calculation path used by PreCalc,
 * Execute and the version hook, and it maps calculation errors to a log ID. The radius condition
 * travels with the process through CheckData, Copy, SaveDefault and the condition view.
 */
using System.Collections.Generic;
using System.Drawing;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CircleRadius;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.Conditionview;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Line;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.SysCond.FileVersion;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using E_Type = Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName.ElementLabelNameCond.E_Type;

using Calc2d = Brasanor.Selrazo.Calc2d;
using CalcElement = Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.CalcElement;
using CircleElement = Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Circle.CircleElement;
using CircleRadiusCond = Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CircleRadius.CircleRadiusCond;
using CtlCircleRadiusCondview = Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CircleRadius.CtlCircleRadiusCondview;
using LineElement = Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Line.LineElement;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Circle.ContactCircle
{
    /// <summary>
    /// CalcContactCircle
    /// </summary>
    [System.SerializableAttribute()]
    public class CalcContactCircle : CircleElement
    {
        public override E_Type LabelType
        {
            get
            {
                return E_Type.Circle;
            }
        }


        /// <summary>
        /// アイコン
        /// </summary>
        private static Icon moIcon = new Icon(typeof(CalcContactCircle), "CalcContactCircle.ico");


        /// <summary>
        /// 接円半径
        /// </summary>
        [System.NonSerialized()]
        private CircleRadiusCond moContactCircleRadiusCond = Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CircleRadius.CircleRadiusCond.NewDefault();
        /// <summary>
        /// 接円半径
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "ContactCircleRadiusCond")]
        public CircleRadiusCond ContactCircleRadiusCond
        {
            // The backing field starts from CircleRadiusCond.NewDefault(); as in CircleCalcCond,
            // the field is NonSerialized and only this XmlElement-named property is written to
            // XML.
            get
            {
                return moContactCircleRadiusCond;
            }
            set
            {
                moContactCircleRadiusCond = value;
            }
        }


        /// <summary>
        /// 初期化
        /// </summary>
        public CalcContactCircle()
            : base(E_CircleParameterType.Absoluteness)
        {

            // Only lines may be recalled as the first element, and the single registered
            // combination accepts a line followed by a line.
            this.ElementList.Add(E_ElementRecallType.Line); //使用可能な要素リコールを指定する

            //組み合わせ要素
            AddCombinationList(E_ElementRecallType.Line, E_ElementRecallType.Line);
        }


        #region base(CircleElement)のプロパティ, メソッドオーバーライド
        protected override DisplayCondArray ElementDisplayEnabled
        {
            get 
            {
                // Built anew on each read; the fifth display flag is off, unlike the all-on array
                // of CalcCircle.
                return new DisplayCondArray(true, true, true, true, false);

            }
        }

        /// <summary>
        /// 演算処理の種類
        /// </summary>
        public override E_ContAnaProcessType ProcessType
        {
            get
            {
                return E_ContAnaProcessType.ContactCircle;
            }
        }

        /// <summary>
        /// 様々な演算処理の名称（リソースファイル）
        /// </summary>
        public override string ResKeyContAnaProcessName
        {
            get
            {
                return "Res_ContactCircle";
            }
        }

        /// <summary>
        /// アイコン
        /// </summary>
        public override Icon Icon
        {
            get
            {
                return moIcon;
            }
        }

        /// <summary>
        /// インスタンス生成
        /// </summary>
        /// <returns></returns>
        public override Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.BaseContAnaProcess CreateContAnaProcess()
        {
            return new CalcContactCircle();
        }

        /// <summary>
        /// 演算点が入力方式かを返す
        /// </summary>
        public override bool HasCalcPointInput
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 演算点入力情報
        /// </summary>
        public override InputTypeInfo InputTypeInfo
        {
            get
            {
                // Input comes only through element recall, with just the last of the five
                // InputTypeInfo options set.
                return new InputTypeInfo(E_InputType.ElementRecall, false, false, false, false, true);
            }
        }

        /// <summary>
        /// 演算点をすべて指定する場合、true
        /// </summary>
        public override bool IsFormAllSelect
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// 演算終了後、演算点の再入力が可能かを返す
        /// </summary>
        public override bool EnabledReentry
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 計算実行前に画面に表示するかを指定する
        /// </summary>
        public override bool VisibleBeforeCalcResult
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 原点表示制御
        /// </summary>
        public override bool VisibleOrigin
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 詳細条件起動を表示するかをパラメータとして返す
        /// </summary>
        public override bool IsDetail
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 詳細条件起動ON/OFFをパラメータとして返す
        /// </summary>
        public override bool DetailOnOff
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 演算点を追加
        /// </summary>
        /// <param name="obj"></param>
        public override void AddCalcPoint(CalcPointInputTypeResult obj)
        {
            // Keeps at most two entries: when a pair is already held, the second is dropped and
            // the new element takes its place while the first stays. Example: buffer [A, B] plus C
            // gives [A, C].
            if (this.CalcPointBuffer.Count == 2)
            {
                this.CalcPointBuffer.RemoveAt(1);
            }
            
            this.CalcPointBuffer.Add(obj);
        }

        /// <summary>
        /// 要素リコールしているかを返す
        /// </summary>
        /// <param name="obj">判定要素</param>
        /// <returns>要素リコール可否</returns>
        public override bool IsElementRecall(BaseContAnaProcess obj)
        {
            // With an empty buffer only the first-element list applies; after that the candidate
            // is checked as a second element against entry 0, even when two are held, which
            // matches AddCalcPoint replacing entry 1.
            if (this.CalcPointBuffer.Count == 0)
            { //一個目の要素
                return this.ElementList.Contains(obj.ElementRecallType);
            }
            { //二個目の要素
                //同一要素を弾く※自身の場合は、判定自体を通さないので、同一要素は不要
                if (obj.Equals(this.CalcPointBuffer[0].ProcessElement))
                {
                    return false;
                }

                // The key pairs the first element's recall type with the candidate's; with only
                // the Line-Line combination registered, a second line is accepted and any other
                // type is rejected.
                return this.CombinationList.Contains(CreateKey(this.CalcPointBuffer[0].ElementRecallType, obj.ElementRecallType));
            }
        }

        /// <summary>
        /// 結果出力のタイプを取得する
        /// 直角直交
        /// </summary>
        public override E_CalcResultAreaOutputType ResultOutputType
        {
            get
            {
                return E_CalcResultAreaOutputType.RectPolar;
            }
        }

        /// <summary>
        /// 演算条件起動を表示するかをパラメータとして返す
        /// </summary>
        public override bool IsChangeCalcCondMenu
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// データ削除を表示するかをパラメータとして返す
        /// </summary>
        public override bool IsDeleteCalcDataMenu
        {
            get
            {
                return true;
            }
        }


        /// <summary>
        /// 事前演算
        /// </summary>
        public override void PreCalc()
        {
            // Cleared first so candidates from an earlier pair never remain; each new candidate
            // then becomes a clone of this process carrying that circle's parameters.
            this.PreResultList.Clear();

            List<Calc2d.Element.Circle2d> circle2DList = this.CalcExecute();
            CalcContactCircle calcContactCircle;
            foreach (Calc2d.Element.Circle2d item in circle2DList)
            {
                // Clone must return a CalcContactCircle for this cast to succeed.
                calcContactCircle = (CalcContactCircle)this.Clone();
                calcContactCircle.SetParameter(item);
                this.PreResultList.Add(calcContactCircle);
            }

            // With exactly one candidate there is nothing to choose, so this process takes its
            // parameters directly; with zero or several it keeps its previous parameters until
            // Execute applies SelectIndex.
            if (circle2DList.Count == 1)
            {
                this.SetParameter(circle2DList[0]);
            }
        }

        /// <summary>
        /// 演算可能かを返す
        /// </summary>
        public override bool IsExecute
        {
            get
            {
                // Exactly two elements are required, and AddCalcPoint never lets the count go
                // above two.
                if (this.CalcPointBuffer.Count == 2)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// 接円計算
        /// </summary>
        private List<Calc2d.Element.Circle2d> CalcExecute()
        {
            try
            {
                // Both buffer entries are expected to hold LineElement process elements; the
                // radius is read from the current condition on every call, so a changed radius
                // changes every candidate on the next calculation.
                Calc2d.Element.IRLine2d line1 = ((LineElement)this.CalcPointBuffer[0].ProcessElement).Coord2Line;
                Calc2d.Element.IRLine2d line2 = ((LineElement)this.CalcPointBuffer[1].ProcessElement).Coord2Line;
                double radius = this.ContactCircleRadiusCond.RadiusValue;

                return Calc2d.Calc.Circle.ContactCircle.ContactCircle_LineLine.Calc(radius, line1, line2);
            }
            catch (Calc2d.Exception.TimsCalcException ex)
            {
                string logID = string.Empty;
                // Only NoCrossPoint has its own log ID; any other calculation error code leaves
                // logID empty and is still rethrown as TimsErrorException.
                if (ex.ErrorCode.Equals(Calc2d.Calc.Circle.ContactCircle.CalcCircleErrorCode_ContactCircle.NoCrossPoint))
                {//交点なし
                    logID = "E0112600";
                }
                throw new TimsErrorException(logID, ex);
            }
        }

        /// <summary>
        /// 演算処理を実行する
        /// </summary>
        protected override void Execute()
        {
            List<Calc2d.Element.Circle2d> circle2DList = this.CalcExecute();
            // SelectIndex must address an existing candidate. Example: two candidates and
            // SelectIndex 2 give Count 2 < 3, so E0112601 is thrown and the parameters stay
            // unchanged.
            if (circle2DList.Count < this.SelectIndex + 1)
            {//選択できるデータがない
                throw new TimsErrorException("E0112601");
            }
            this.SetParameter(circle2DList[this.SelectIndex]);
            // Clearing after the choice is applied leaves no pending candidates, which
            // ExplanationResKey then counts as fewer than two.
            this.PreResultList.Clear();
        }

        /// <summary>
        /// 説明キー
        /// </summary>
        public override string ExplanationResKey
        {
            get
            {
                //演算中要素が0個の時
                if (this.CalcPointBuffer.Count == 0)
                {
                    return "Res_SelectFirstElement";
                }
                //演算中要素が1個の時
                else if ((this.CalcPointBuffer.Count == 1) || (this.PreResultList.Count < 2))
                {
                    // With two entries but fewer than two candidates in PreResultList, for example
                    // after Execute cleared it or when only one circle was found, the
                    // second-element prompt is still shown; only two or more candidates give the
                    // plural prompt.
                    return "Res_SelectSecondElement";
                }
                //複数の選択肢の時
                else
                {
                    return "Res_SelectPluralElement";
                }
            }
        }


        /// <summary>
        /// 初期化チェック
        /// </summary>
        public override void CheckData()
        {
            // Base validation runs before the radius condition is checked.
            base.CheckData();
            this.ContactCircleRadiusCond.CheckData();
        }

        /// <summary>
        /// 複製
        /// </summary>
        /// <param name="oBaseContAnaProcess">複製元</param>
        public override void Copy(BaseContAnaProcess oBaseContAnaProcess)
        {
            base.Copy(oBaseContAnaProcess);
            // The cast requires the source to be a CalcContactCircle; the radius is copied into
            // this object's own condition after the base copy.
            CalcContactCircle obj = (CalcContactCircle)oBaseContAnaProcess;
            this.ContactCircleRadiusCond.Copy(obj.ContactCircleRadiusCond);
        }

        /// <summary>
        /// データベースにデフォルト値を保存する
        /// </summary>
        public override void SaveDefault()
        {
            base.SaveDefault();
            // The radius default is saved after the base defaults.
            this.ContactCircleRadiusCond.SaveDefault();
        }

        /// <summary>
        /// 演算条件ビュー
        /// </summary>
        protected override CtlConditionview ConditionviewPanel
        {
            get
            {
                // A new view is created on each read and bound to the current radius condition.
                CtlCircleRadiusCondview pCtlContactCircleCondview = new CtlCircleRadiusCondview();
                pCtlContactCircleCondview.InitData(this.ContactCircleRadiusCond);
                return pCtlContactCircleCondview;
            }
        }

        public override string InfoLogId
        {
            get
            {
                return "I0112600";
            }
        }

        /// <summary>
        /// プロセスフォームを入力後自動処理できるかを返す
        /// （演算条件を設定する必要がある場合は、falseを返却する）
        /// </summary>
        public override bool ProcessFormFixed
        {
            get
            {
                return false;
            }
        }
        #endregion

        /// <summary>
        /// ヘルプマップID
        /// </summary>
        public override int HelpMapId
        {
            get
            {
                return 1607040400;
            }
        }

        #region バージョン履歴

        /// <summary>
        /// 演算後にバージョンを更新する
        /// </summary>
        /// <param name="oVersionInfo">バージョン情報</param>
        public override void UpdateVersionAfterUpdateCalc(VersionInfo oVersionInfo)
        {
            //バージョン1.0.0.0より以前に作成された給紙部品の場合
            if (oVersionInfo.IsOld(E_DocumentVersion.v1_0_0_0))
            {
                // Only for documents older than v1_0_0_0 whose data condition is Before: the
                // candidates are recomputed and SelectIndex is set to the first one whose center
                // equals the stored circle's center in X and Z.
                if (this.ContAnaManager.DataCondition == E_DataCondition.Before)
                {
                    try
                    {
                        //接円リコール時に、演算器側に保存されている位置を選択させる
                        Calc2d.Element.IRPoint2d point2d = this.Coord2Circle.CenterPoint;
                        // CalcExecute can throw TimsErrorException, which the catch below drops,
                        // and in that case SelectIndex is left unchanged.
                        List<Calc2d.Element.Circle2d> circleList = this.CalcExecute();
                        for (int i = 0; i < circleList.Count; i++)
                        {
                            // The first matching candidate wins; if none matches, SelectIndex
                            // keeps its earlier value.
                            if (point2d.IsEqualXZPoint(circleList[i].CenterPoint))
                            {
                                this.SelectIndex = i;
                                break;
                            }
                        }
                    }
                    catch (TimsErrorException)
                    {
                        //エラー時は演算できているつもりなので、エラーログが出ないようにエラーを捨てる
                    }
                }
            }
        }
        #endregion
    }
}
