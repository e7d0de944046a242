/*
 * Sets the origin of the coordinate system from one picked point, line, circle or ellipse.
 * AddCalcPoint keeps only the latest pick, and IsExecute allows a run when exactly one pick is
 * held. Execute converts that pick to a Point2d and hands it to ParallelOriginTransfer.
 * ReservedViewPoint reads the same first buffered point to place the view after the process.
 * SaveExecuteInfo records the form number of the picked element before the base class saves its
 * part.
 */
using System;
using System.Linq;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CoordinateControl.OriginPointSettings
{
    [Serializable]
    public class CalcOriginPointSettings : CoordinateControlElemnt
    {
        public CalcOriginPointSettings()
            : base(E_CoordinateControlParameterType.Parallel, true)
        {
            // These four element types are the only ones IsElementRecall accepts, and only after
            // the base check passes.
            this.ElementList.Add(E_ElementRecallType.Point);
            this.ElementList.Add(E_ElementRecallType.Line);
            this.ElementList.Add(E_ElementRecallType.Circle);
            this.ElementList.Add(E_ElementRecallType.Ellipse);
        }

        public override E_ContAnaProcessType ProcessType
        {
            get { return E_ContAnaProcessType.OriginPointSettings; }
        }
        public override string ResKeyContAnaProcessName
        {
            get { return "Res_SetOrigin"; }
        }

        public override System.Drawing.Icon Icon
        {
            get { return moIcon; }
        }

        public override BaseContAnaProcess CreateContAnaProcess()
        {
            return new CalcOriginPointSettings();
        }

        public override bool HasCalcPointInput
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 入力定義情報を取得します。
        /// オーバーロードしたメソッドで情報を返します。
        /// </summary>
        public override InputTypeInfo InputTypeInfo
        {
            get
            {
                return new InputTypeInfo(E_InputType.ElementRecall, true, false, false, true, true);
            }
        }

        /// <summary>
        /// 要素抽出においてすべて選択可能かどうかを取得します。
        /// </summary>
        public override bool IsFormAllSelect
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 原点座標採用可否を取得します。
        /// falseなら原点座標として採用出来ません。
        /// </summary>
        public override bool EnabledReentry
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// プロセスボタンを押したときの初期表示後に赤い図示を表示するかどうかを取得します。
        /// trueの時に表示をします。
        /// </summary>
        public override bool VisibleBeforeCalcResult
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 基準点を表示可能かどうかを取得します。
        /// </summary>
        public override bool VisibleOrigin
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Loaded once per type from the embedded resource named by the type and file name, and
        /// shared by every instance through the Icon property.
        /// </summary>
        private static System.Drawing.Icon moIcon = new System.Drawing.Icon(typeof(CalcOriginPointSettings), "CalcOriginPointSettings.ico");

        /// <summary>
        /// 計算ポイントを追加します。
        /// </summary>
        public override void AddCalcPoint(CalcPointInputTypeResult obj)
        {
            // The buffer keeps only the newest pick: a later pick removes the first entry before
            // being added. For example, picking a point and then a circle leaves only the circle's
            // result.
            if (this.CalcPointBuffer.Count > 0)
            {
                //追加したら削除する。
                this.CalcPointBuffer.RemoveAt(0);
            }
            this.CalcPointBuffer.Add(obj);
        }

        /// <summary>
        /// 要素抽出時に種別が正しいか調べます。
        /// </summary>
        /// <param name="obj">要素抽出対象</param>
        /// <returns>true = 正しい, false = 正しくない</returns>
        public override bool IsElementRecall(BaseContAnaProcess obj)
        {
            // The base rule is checked first. Only then is the recalled element's type matched
            // against ElementList, so a base rejection wins over a matching type.
            if (!base.IsElementRecall(obj))
            {
                return false;
            }
            return this.ElementList.Contains(obj.ElementRecallType);
        }

        /// <summary>
        /// 計算結果の格納場所判定
        /// </summary>
        public override E_CalcResultAreaOutputType ResultOutputType
        {
            get { return E_CalcResultAreaOutputType.RectPolar; }
        }

        /// <summary>
        /// 計算条件をプロセスボタンメニューから変更できるかどうかを取得します。
        /// true の時に、変更可能です。
        /// falseの時に、変更できません。
        /// </summary>
        public override bool IsChangeCalcCondMenu
        {
            get { return true; }
        }

        /// <summary>
        /// 計算条件をプロセスボタンメニューから削除できるかどうかを取得します。
        /// true の時に、削除可能です。
        /// falseの時に、削除できません。
        /// </summary>
        public override bool IsDeleteCalcDataMenu
        {
            get { return true; }
        }

        /// <summary>
        /// 計算を実行できるかを返します。trueのとき、実行可能です。
        /// </summary>
        public override bool IsExecute
        {
            get
            {
                // Exactly one pick is required; an empty buffer cannot run.
                if (this.CalcPointBuffer.Count == 1)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// 計算を実行します。
        /// </summary>
        protected override void Execute()
        {
            // Takes the first calculated point of the buffered pick. This relies on IsExecute
            // having confirmed that one pick is present.
            var loPoint = new Point2d(this.CalcPointBuffer.GetCalcPoint()[0]);
            this.ParallelOriginTransfer(loPoint);
        }

        /// <summary>
        /// この工程の計算条件ダイアログ説明欄のみの解説に含める文字列リソースキーを取得します。
        /// </summary>
        public override string ExplanationResKey
        {
            get
            {
                return "Res_OriginPointInput";
            }
        }

        #region ログ出力情報

        /// <summary>
        /// ログ出力メッセージの Id を取得します。
        /// </summary>
        public override string InfoLogId
        {
            get
            {
                return "I0116100";
            }
        }

        #endregion  //ログ出力情報

        /// <summary>工程完了時、要素抽出可能要素と、要素探触子を、工程入力時の要素抽出可能要素に戻すかどうかを示します。</summary>
        public override bool ProcessFormFixed                                    // added 23.7.13 error 726 mod 5.6
        {
            // Returning false means the recallable elements and probes are not reset, on
            // completion, to those in place when input began.
            get { return false; }
        }

        /// <summary>工程完了時の、表示領域の中心座標を指定します。</summary>
        public override IRPoint2d ReservedViewPoint                              // added 23.7.13 error 726 mod 5.6
        {
            // Uses the same point Execute transferred, so the view is centred there once the
            // process ends.
            get { return new Point2d(this.CalcPointBuffer.GetCalcPoint()[0]); }
        }

        /// <summary>
        /// マニュアルのマップ ID を取得します。
        /// </summary>
        public override int HelpMapId
        {
            get
            {
                return (int)E_HelpMapId.OriginPointSettings;
            }
        }

        /// <summary>実行後情報を保存します。</summary>
        public override void SaveExecuteInfo()
        {
            //ElementRecall
            this.TargetFormNumber = this.CalcPointBuffer.CalcPointList[0].FormNumber;

            //変換先座標の原点
            base.SaveExecuteInfo();
        }
    }
}
