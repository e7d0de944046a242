/*
 * Provides the shared base for analysis frames, which draw a list plus any analysis errors inside
 * the frame's inner area. Draw either refreshes the hosted result control, or draws the list and
 * then the error overlay in a millimetre-unit container clipped to the inner size, and base.Draw
 * runs after either path. ContAnaManager, taken from FormDataList[0], supplies both the judgment
 * result and the error messages. Copying is split: Copy also carries the calculation status and
 * display line position, while CopyCondOnly, used by CloneCondOnly and SaveDefault, carries only
 * the insertion conditions. BeforeDisplay and BeforeDelete attach and detach the size-change
 * handler that raises IsRedraw.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.DisposeTool;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Document.Events;
using Brasanor.Selrazo.Tims.Document.Panel;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.OptionManage;
using System;
using System.Xml.Serialization;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.Common
{
    /// <summary>
    /// Fields marked NonSerialized come back null or default after binary deserialization, because
    /// field initializers do not run then; that is why the display-line checker and the result
    /// control are created lazily further down.
    /// </summary>
    [Serializable]
    public abstract class AbstractContFrame : Frame
    {
        #region Constant

        /// <summary>枠の最小幅</summary>
        private const float SIZE_MIN_WIDTH = 15.0f;
        /// <summary>枠の最小高さ</summary>
        private const float SIZE_MIN_HEIGHT = 15.0f;
        /// <summary>枠の最大幅</summary>
        private const float SIZE_MAX_WIDTH = 420.0f;
        /// <summary>枠の最大高さ</summary>
        private const float SIZE_MAX_HEIGHT = 420.0f;

        #endregion

        #region Member
        /// <summary>枠の計算ステータス</summary>
        private E_CalStatus meContFrameCalStatus;

        /// <summary>表示行位置</summary>
        [NonSerialized]
        private CheckInt moDisplayLinePosition = new CheckInt(0, 0, int.MaxValue, "");

        /// <summary>描画要求フラグ</summary>
        [NonSerialized]
        private bool mtRedraw;

        /// <summary>総表示記録数</summary>
        [NonSerialized]
        private int miAllDisplayRecordCount;

        /// <summary>エラー情報表示画面</summary>
        [NonSerialized, Using]
        private CtlFrameResult moCtlFrameResult;

        #endregion

        #region Abstract Method

        /// <summary>
        /// デフォルトオブジェクト取得
        /// </summary>
        /// <returns>デフォルトオブジェクト</returns>
        protected abstract AbstractContFrame DefaultObject();

        /// <summary>
        /// フレーム単位での個別条件の取得
        /// </summary>
        /// <returns>フレーム単位での個別条件</returns>
        protected abstract IContFrameCondDraw ContFrameCondDraw();

        /// <summary>
        /// リスト描画
        /// </summary>
        /// <param name="canvas">描画領域</param>
        public abstract void DrawList(Graphics canvas);

        /// <summary>
        /// フレーム背景色(タイトル部の背景色)
        /// </summary>
        public abstract Color FrameBackgroundColor { get; }

        /// <summary>
        /// フレームタイトル文字列リソースキー
        /// </summary>
        protected abstract string FrameTitleResKey { get; }


        #endregion

        #region Propese

        /// <summary>
        /// Only derived frames set the status, through the protected setter of CalStatus. A newly
        /// built frame starts at FormClear, the enum's zero value.
        /// </summary>
        public enum E_CalStatus
        {
            /// <summary>
            /// 解析情報クリア(計算及び判定を行っていない状態)
            /// </summary>
            FormClear,

            /// <summary>
            /// 解析実施(解析エラー発生)
            /// </summary>
            FormCalcError,

            /// <summary>
            /// 解析情報不足
            /// (Formの計算が実施されていて、
            /// 解析に必要な情報が足りていない為計算を実施しなかった)
            /// </summary>
            FrameCalcError,

            /// <summary>
            /// 解析完了
            /// </summary>
            FrameCalcComplete,
        }

        /// <summary>
        /// 枠の計算ステータス
        /// </summary>
        [XmlIgnore]
        public E_CalStatus CalStatus
        {
            get
            {
                return meContFrameCalStatus;
            }
            protected set
            {
                meContFrameCalStatus = value;
            }
        }

        /// <summary>
        /// リスト再描画要求フラグ（線幅変更時にfontなどを修正するために設ける）
        /// </summary>
        [XmlIgnore]
        internal bool IsRedraw
        {
            get
            {
                return mtRedraw;
            }
            set
            {
                mtRedraw = value;
            }
        }

        /// <summary>
        /// 総表示記録数
        /// </summary>
        [XmlIgnore]
        public int AllDisplayRecordCount
        {
            get
            {
                return miAllDisplayRecordCount;
            }
            set
            {
                miAllDisplayRecordCount = value;
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        protected AbstractContFrame(float fMinWidth, float fMaxWidth, float fMinHeight, float fMaxHeight)
            : base(fMinWidth, fMaxWidth, fMinHeight, fMaxHeight)
        {
            // Both constructors start with the redraw request raised, the same flag that
            // line-width and size changes raise later.
            IsRedraw = true;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        protected AbstractContFrame()
            : base(SIZE_MIN_WIDTH, SIZE_MAX_WIDTH, SIZE_MIN_HEIGHT, SIZE_MAX_HEIGHT)
        {
            IsRedraw = true;
        }

        #endregion

        /// <summary>
        /// 解析情報登録オブジェクトを取得
        /// </summary>
        /// <returns>解析情報登録オブジェクト</returns>
        public ContAnaManager ContAnaManager()
        {
            // Requires the first FormDataList entry to be a ContAnaManager; JudgeValue and
            // ErrorFormData both depend on this cast.
            return (ContAnaManager)FormDataList[0];
        }

        /// <summary>
        /// コピーメソッド
        /// </summary>
        /// <param name="oFrame">コピー元オブジェクト</param>
        public sealed override void Copy(Frame oFrame)
        {
            base.Copy(oFrame);
            // The source must be an AbstractContFrame. Because Copy is sealed, derived frames
            // extend copying by overriding CopyCondOnly instead.
            var oSrc = (AbstractContFrame)oFrame;
            CopyCondOnly(oSrc);

            CalStatus = oSrc.CalStatus;
            DisplayLinePosition = oSrc.DisplayLinePosition;

        }

        /// <summary>
        /// 新規枠挿入時に付与されるパラメータをコピーする。
        /// </summary>
        /// <param name="oSrc">コピー元枠</param>
        public virtual void CopyCondOnly(AbstractContFrame oSrc)
        {
            base.Copy(oSrc);
            // A null condition object means this frame type has no per-frame conditions. The
            // source's object is passed unchecked, so both frames are expected to be of the same
            // type.
            if (ContFrameCondDraw() != null)
            {
                ContFrameCondDraw().Copy(oSrc.ContFrameCondDraw());
            }
        }

        /// <summary>
        /// 新規枠挿入時に付与されるパラメータをコピーした枠を作成する。
        /// ※FormDataListはコピーされない
        /// </summary>
        /// <returns>クローンしたオブジェクト</returns>
        public AbstractContFrame CloneCondOnly()
        {
            var t = GetType();
            // Looks up a public parameterless constructor. If the concrete type lacks one,
            // constructor is null and Invoke throws.
            var constructor = t.GetConstructor(new Type[] { });
            var obj = (AbstractContFrame)(constructor.Invoke(null));

            // Only the insertion conditions are copied; FormDataList, status and display line stay
            // at their constructor values.
            obj.CopyCondOnly(this);

            return obj;
        }

        /// <summary>
        /// フレーム付加情報をデフォルトとして保存
        /// </summary>
        public override void SaveDefault()
        {
            // DefaultObject is called twice here, and both calls are expected to return the same
            // shared default instance.
            DefaultObject().CopyCondOnly(this);
            // Reset after the copy, so whatever batch-save execute value came from this frame does
            // not stay in the stored default.
            DefaultObject().FrameBatchSaveSettingCond.IsSaveExecute = false;
        }

        /// <summary>
        /// フレーム位置計算ステータスに値をセットする。
        /// </summary>
        /// <returns>フレーム位置計算ステータス</returns>
        public sealed override E_DtpResult JudgeValue()
        {
            return ContAnaManager().JudgeValue();
        }

        /// <summary>
        /// 描画処理
        /// </summary>
        /// <param name="canvas">描画ポインター</param>
        public override void Draw(Graphics canvas)
        {
            // With no DocumentControl nothing is drawn at all, not even the base frame.
            if (Document.DocumentControl != null)
            {
                // The && short-circuits, so FrameControl, which creates the control on first use,
                // is not touched when double-click is unsupported. A visible control paints itself
                // through OnPaintCtlFrameResult.
                if (IsDblClickSupported && FrameControl().Visible)
                {
                    FrameControl().Refresh();
                }
                else
                {
                    RectangleF PrevClip = InnerRectangle;
                    // Clip keeps the inner size but moves to 0,0. For example, an inner area at
                    // (10,20) of size 80×40 gives PrevClip (10,20,80,40) and Clip (0,0,80,40), so
                    // drawing coordinates start at the inner top-left.
                    var Clip = PrevClip;

                    Clip.X = 0;
                    Clip.Y = 0;

                    var oldStat = MakeContainer(canvas, PrevClip, Clip, GraphicsUnit.Millimeter);
                    canvas.PageUnit = GraphicsUnit.Millimeter;

                    RectangleF rectClip = new RectangleF(0, 0, PrevClip.Width, PrevClip.Height);
                    // Clipping to the inner size keeps the list and the error overlay from
                    // spilling over the frame border.
                    canvas.SetClip(rectClip);
                    DrawList(canvas);
                    ErrorFormData(canvas);
                    // Restores the state saved by MakeContainer before base.Draw, so the frame
                    // itself draws in the outer coordinates.
                    canvas.EndContainer(oldStat);
                }

                base.Draw(canvas);
            }
        }

        /// <summary>
        /// エラーが発生した条件をフォーム名の下に表示する。
        /// </summary>
        /// <param name="canvas">描画領域</param>
        protected void ErrorFormData(Graphics canvas)
        {
            // エラーが発生した条件の取得
            List<string> errorList = ContAnaManager().ErrorMessageList();
            // エラーメッセージがあるならば
            if (errorList.Count > 0)
            {
                // 文字列の取得
                StringBuilder message = new StringBuilder();
                // The message is the frame title, then a blank line, then one error per line. An
                // empty error list draws nothing.
                message.AppendLine(ResManager.GetString(FrameTitleResKey));
                message.AppendLine(string.Empty);
                foreach (var errorInfo in errorList)
                {
                    message.AppendLine(errorInfo);
                }

                // 描画領域の決定
                var oldStat = MakeContainer(canvas);
                canvas.PageUnit = GraphicsUnit.Millimeter;
                RectangleF Clip = InnerRectangle;
                Clip.X = 0;
                Clip.Y = 0;
                // The clip again covers only the inner size at the origin of the new container.
                canvas.SetClip(Clip);

                // 文字列フォーマットの設定
                using (var FormatString = new StringFormat())
                {
                    FormatString.Trimming = StringTrimming.Word;
                    FormatString.LineAlignment = StringAlignment.Near;
                    FormatString.Alignment = StringAlignment.Near;

                    // 描画領域の計算
                    RectangleF drawArea = new RectangleF(canvas.ClipBounds.X, canvas.ClipBounds.Y, canvas.ClipBounds.Width, canvas.ClipBounds.Height);
                    // Passing the clip size as the layout area makes the text wrap at the clip
                    // width. retSize is then the block actually needed, within that area.
                    SizeF retSize = canvas.MeasureString(message.ToString(),
                                                         ContFrameCommonSettings.ErrorDefaultFont,
                                                         drawArea.Size,
                                                         FormatString);

                    // 背景を描画
                    if (Filled)
                    {
                        using (var FillBrush = new SolidBrush(FrameBackgroundColor))
                        {
                            // Only the measured text block is filled, and only when the frame is
                            // Filled, so the list stays visible around the message.
                            canvas.FillRectangle(FillBrush, 0, 0, retSize.Width, retSize.Height);
                        }
                    }

                    // エラー情報を描画
                    canvas.DrawString(
                              message.ToString(),
                              ContFrameCommonSettings.ErrorDefaultFont,
                              Brushes.Red,
                              new RectangleF(0, 0, retSize.Width, retSize.Height), FormatString);
                }

                // Closes the container opened in this method; when called from Draw, this happens
                // inside Draw's own container.
                canvas.EndContainer(oldStat);
            }

        }

        /// <summary>
        /// オプションチェック
        /// </summary>
        /// <param name="oDocumentOption">オプションチェック用オブジェクト</param>
        public override void CheckOption(CheckDocumentOption oDocumentOption)
        {
            // 解析オプションがない場合はオプションのチェックをする。
            if (!OptionManager.IsBasic(E_Option_Basic.CAN_CONTANA))
            {
                // Records the analysis option as required only when the basic option set does not
                // already include it.
                oDocumentOption.Add(E_Option_Basic.CAN_CONTANA);
            }
        }

        /// <summary>
        /// 表示前処理
        /// フレームサイズ、座標変更イベントを登録する。
        /// </summary>
        public override void BeforeDisplay()
        {
            // Pairs with BeforeDelete; the handler stays attached from display until deletion.
            FrameLocationSizeChanged += OnFrameSizeLocationChanged;
        }

        /// <summary>
        /// 削除前処理
        /// フレームサイズ、座標変更イベントを解除する。
        /// </summary>
        public override void BeforeDelete()
        {
            FrameLocationSizeChanged -= OnFrameSizeLocationChanged;
        }

        /// <summary>
        /// フレーム線幅変更時の処理
        /// 解析枠はFrameが持つ線の太さには依存していないが、一部の文字列大きさは依存している。
        /// （表が枠の内側いっぱいに表れるようにするため)
        /// </summary>
        /// <remarks>
        /// フレーム線幅変更時に枠の文字サイズも変更させる。
        /// </remarks>
        public override void ChangeFrameLineWidth()
        {
            // Only raises IsRedraw; nothing is redrawn here.
            IsRedraw = true;
        }

        /// <summary>
        /// デバイスのカテゴリー名の取得
        /// </summary>
        /// <returns>デバイスのカテゴリー名を返却する</returns>
        public override string FrameCategory()
        {
            return "Cont";
        }

        /// <summary>
        /// 一括保存対象フレームか
        /// </summary>
        /// <returns>true：一括保存対象、false：一括保存非対象</returns>
        public override bool IsBatchFrameSave
        {
            get
            {
                return true;
            }
        }

        #region EventHandler

        /// <summary>
        /// フレームサイズ、座標が変更されたときに呼ばれるイベントハンドラ。
        /// </summary>
        /// <param name="sender">イベント送信元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void OnFrameSizeLocationChanged(object sender, FrameEventArgs e)
        {
            // Expects the event arguments to be a FrameLocationSizeChangeEventArgs; any other type
            // leaves pEv null and the next line throws.
            FrameLocationSizeChangeEventArgs pEv = e as FrameLocationSizeChangeEventArgs;

            // A pure move leaves the flag unchanged, because only size changes affect the list
            // layout.
            if (pEv.IsSizeChanged)
            {
                IsRedraw = true;
            }
        }

        #endregion

        /// <summary>
        /// 表示行位置のチェック用オブジェクト取得
        /// </summary>
        public CheckInt CheckDisplayLinePosition
        {
            // Recreates the checker, with range 0 to int.MaxValue, when binary deserialization has
            // left the field null.
            get { return moDisplayLinePosition ?? (moDisplayLinePosition = new CheckInt(0, 0, int.MaxValue, "")); }
        }

        /// <summary>
        /// 表示行位置
        /// (0が一番先頭の行）
        /// </summary>
        [XmlElement(ElementName = "DisplayLinePosition")]
        public int DisplayLinePosition
        {
            // Both accessors go through the checker, which carries the 0..int.MaxValue range; this
            // is the value written to XML as DisplayLinePosition.
            get { return CheckDisplayLinePosition.Data; }
            set { CheckDisplayLinePosition.Data = value; }
        }

        /// <summary>
        /// フレームの表示を行う為のUserControl
        /// </summary>
        /// <returns>フレームの表示を行うコントロール</returns>
        public override FrameControl FrameControl()
        {
            // One control per frame, created on first request and recreated after deserialization,
            // since the field is not serialized.
            if (moCtlFrameResult == null)
            {
                moCtlFrameResult = new CtlFrameResult(this);
            }
            return moCtlFrameResult;
        }

        /// <summary>
        /// CtlFrameResultのPaintイベント用。
        /// </summary>
        /// <param name="oGraphics">図を描く対象ポインタ</param>
        public void OnPaintCtlFrameResult(Graphics oGraphics)
        {
            // Draws only the list; unlike Draw, no error overlay or millimetre container is
            // applied here.
            DrawList(oGraphics);
        }
    }
}
