/*
 * Process form data for a 3D cut surface in contour analysis. The constructor gets an
 * IConnectCutSurface3dfData from the ContAna analysis-system object, links it back to this form,
 * and sets the oriental cut-surface type. From then on, calculation, the condition dialog, detail
 * lists, saving, loading and the point list are all passed to that object. UpdateCalcBody may
 * refresh conditions, then copies the parent's Optscope measure conditions when the parent
 * provides them, then runs Calculation. Calculation sets DataCondition to Normal or CalcError.
 * Most members of IFormDataTranslate are fixed values, nulls or empty bodies.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Serialization;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Document.Control;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Document.Elements.CommonEnum;
using Brasanor.Selrazo.Tims.Document.Manager;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.Path;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuAnalysis.CreateContAnaManager;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.MeasureFormData;
using Brasanor.Selrazo.Tims.SystemController;
using Brasanor.Selrazo.Tims.Document.File.Zip;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ProcessFormData
{
	/// <summary>
	/// 3次元カットサーフェスデータ
	/// </summary>
	[Serializable]
   public class ProcessDataCutSurface3df : ProcessData ,IFormDataTranslate, IFormDataOptscope
	{
		#region メンバー変数

		/// <summary>
		/// Iconのデータファイル
		/// </summary>
		static private Icon moIcon = new Icon( new Icon( typeof( ProcessDataCutSurface3df ), "ContCutSurfaceData.ico" ), new Size( 16, 16 ) );

		/// <summary>
		/// 変換条件xmlファイル名
		/// </summary>
		private const string msXMLFNTranslateCondition = "TranslateCondition.xml";

		/// <summary>
		/// このデータが持つ結果データ
		/// </summary>
		private IConnectCutSurface3dfData moConnectCutSurface3dfData;

		#endregion

		/// <summary>
		/// デフォルトコンストラクタ
		/// </summary>
		public ProcessDataCutSurface3df()
		{
			// Initializes this form's own MeasureData. MeasCondOptscope later returns that data's
			// MeasDataInfo.
			MeasureData.Init();

         // The result object is created through the ContAna analysis system instead of directly.
         // Every later call depends on this being non-null.
         ResultCutSurface3dfData = SystemControl.AnalysisSystemTable.AnalysisSystemObject( E_AnalysisSystemType.ContAna ).NewConnectCutSurface3dfData();

			// Links the result object back to this form.
			ResultCutSurface3dfData.Form = this;
			// Every instance starts as an oriental cut surface. CloneForRondAna creates a new
			// instance, so it gets this default too.
			ResultCutSurface3dfData.CutSurface3dfType = E_CutSurface3dfType.OrientalCutSurface;
		}

		// メンバーメソッド/////////////////////////

		/// <summary>
		/// プロセス処理の条件ダイアログを表示
		/// </summary>
		/// <returns>条件が再設定されUndoCommandが生成された場合UndoCommand、
		///          条件がキャンセルされた場合null</returns>
		public override IUndoCommand ShowProcessCond()
		{
			// The result object shows the dialog. A null return means the dialog was cancelled and
			// DataCondition stays as it was.
			IUndoCommand oReturnCommand = ResultCutSurface3dfData.ShowProcessCond();
			// Setting the condition to Normal after a non-null command marks this data as valid
			// again once new conditions are accepted.
			if ( oReturnCommand != null )
			{
				DataCondition = E_DataCondition.Normal;
			}

			return oReturnCommand;
		}


		/// <summary>
		/// Clearing depends only on the first parent. This form counts as cleared exactly when that
		/// parent's condition is DataClear.
		/// </summary>
		protected override bool IsClear()
		{
			if ( ParentDataList[0].DataCondition == E_DataCondition.DataClear )
			{
				return true;
			}
			else
			{
				return false;
			}
		}



		// プロパティ////////////////////////////////////////

		/// <summary>
		/// 表示上での名前を返す
		/// </summary>
		public override string DisplayName
		{
			get
			{
				return ResManager.GetString( "Res_ContCutSurfaceData" );
			}
		}

		/// <summary>
		/// アイコンの取得
		/// </summary>
		public override Icon GetIcon
		{
			get
			{
				return moIcon;
			}
		}

		/// <summary>
		/// チェック
		/// </summary>
		public override void CheckData()
		{
			// Adds no checks of its own beyond the base class.
			base.CheckData();
		}


		/// <summary>
		/// 再計算ボタンの有効無効フラグ
		/// </summary>
		public override bool IsEnabledRemeasure
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// データ置換ボタンの有効無効フラグ
		/// </summary>
		public override bool IsEnabledReplaceDataFile
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// RS-Input置換ボタンの有効無効フラグ
		/// </summary>
		public override bool IsEnabledReplaceRsinput
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// 測定条件の変更ボタンの有効無効フラグ
		/// </summary>
		public override bool IsEnabledChangeMeasure
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// 計算条件の変更ボタンの有効無効フラグ
		/// </summary>
		public override bool IsEnabledChangeProcess
		{
			get
			{
				// Process conditions can be changed in the Normal, CalcError and Magnify states.
				// All other states, such as ParentError or DataClear, disable the button.
				switch ( DataCondition )
				{
				case E_DataCondition.Normal:
				case E_DataCondition.CalcError:
				case E_DataCondition.Magnify:
					return true;
					
				default:
					return false;
				}
			}
		}
		
		/// <summary>
		/// 簡易補正の編集ボタンの有効無効フラグ
		/// </summary>
		public override bool IsEnabledEditNomData
		{
			get
			{
				return false;
			}
		}
		
		/// <summary>
		/// コマンド保持フラグ
		/// </summary>
      public bool IsHoldCommand
		{
			// Always true, so this data always keeps a command list for the file.
			get { return true; }
		}
		
		/// <summary>
		/// ファイル保持command取得
		/// </summary>
		public List<IUndoCommand> GetCommandList( DocumentControl oDocumentControl )
		{
            // The list holds at most one command, the ContAna file-creation command.
            List<IUndoCommand> this_oCommandList = new List<IUndoCommand>();

            // The menu item is created with false and asked for its command for the given
            // document.
            MenuItemCreateFileContAna oMenuItemCreateFileContAna = new MenuItemCreateFileContAna( false );
            IUndoCommand oTemp = oMenuItemCreateFileContAna.GetCommand( oDocumentControl );

			// A null command is skipped, so the caller may get an empty list.
			if ( oTemp != null )
			{
				this_oCommandList.Add( oTemp );
			}

            return this_oCommandList;
		}
		
		/// <summary>
		/// 変換条件設定ダイアログ表示フラグ
		/// </summary>
		public bool IsShowTranslateConditionDialog
		{
		    get
		    {
		        // The translate-condition dialog is never offered for this data, and
		        // ShowTranslateCondition below returns null.
		        return false;
		    }
		}

		/// <summary>
		/// 変換条件設定ダイアログの表示
		/// </summary>
		public IUndoCommand ShowTranslateCondition()
		{
		    // Returns null, meaning no undo command is produced.
		    return null;
		}

		/// <summary>
		/// データ全体で表示したときのProfileの設定
		/// </summary>
		public void SetTotalProfileData(
		    bool tIsSelectedAllPoint,            // 全選択宣言
		    bool tIsInputFormPoint,			     // 全体把握点座標有効フラグ
		    E_TravelLengthTypeAna eTravelTypeAna,		  // 注目ライン種別
		    bool tIsInSide,
		    IRPoint2d oStartPoint,
		    IRPoint2d oEndPoint,
		    IRPoint2d oFirstPoint,
		    IRPoint2d oLastPoint,
		    double dCalcScope,
		    bool tUseArc,
		    double dArc
		    )
		{
		}

		/// <summary>
		/// 連動計算
		/// </summary>
		[XmlIgnore]
		public IConnectContAnaData ResultContAnaData
		{
		    get
		    {
		        // There is no contour-analysis result, so this returns null and assignments are
		        // ignored.
		        return null;
		    }

		    set
		    {
		    }
		}

		/// <summary>
		/// データが二つもあるかどうか
		/// </summary>
		public bool IsDualResultContAnaData
		{
		    get
		    {
		        return false;
		    }
		}

		/// <summary>
		/// CutSurface
		/// </summary>
		[XmlIgnore]
		public IConnectCutSurface3dfData ResultCutSurface3dfData
		{
			get
			{
				// Backed by the field set in the constructor. Assigning a new object replaces what
				// calculation and saving use.
				return moConnectCutSurface3dfData;
			}
			set
			{
				moConnectCutSurface3dfData = value;
			}
		}

		/// <summary>
		/// 連動計算
		/// </summary>
		[XmlIgnore]
		public IConnectRondAnaData ResultRondAnaData
		{
		    get
		    {
		        return null;
		    }

		    set
		    {
		    }
		}

		/// <summary>
		/// 変換条件をRondAnalysisプロセスデータのものに設定する
		/// </summary>
		public void SetTranslateSettingFromRondAna( bool tUseAnalysis, double dDiam, bool tContourSpreat )
		{
		}

		/// <summary>
		/// RondAnalysisを通す際のクローンを作ります
		/// </summary>
		/// <param name="oParent"></param>
		/// <returns></returns>
		public IFormDataTranslate CloneForRondAna( IFormData oParent )
		{
			// The parent argument is not used. The clone is a new default instance and copies no
			// state from this one.
			return new ProcessDataCutSurface3df();
		}

		/// <summary>
		/// この計算データの親フォーム
		/// </summary>
		[XmlIgnore]
		public IFormData ParentForm
		{
			get
			{
				// Requires at least one parent. Other parent-based members here also read index 0
				// directly.
				return ParentDataList[0];
			}
		}


		/// <summary>
		/// コメントプロパティ
		/// </summary>
		public override MeasureComment MeasureComments
		{
			get
			{
				// Unlike the other parent accessors, this one returns null when there is no
				// parent.
				if ( ParentDataList.Count > 0 )
				{
					return ( ParentDataList[0].MeasureComments );
				}
				else
				{
					return null;
				}
			}
		}

		/// <summary>
		/// コメントを編集するFormDataを返す
		/// </summary>
		public override AbstractFormData CommentFormData
		{
			get
			{
				// Comment editing is handed to the first parent, cast to AbstractFormData.
				return (AbstractFormData)ParentDataList[0];
			}
		}
		
		/// <summary>
		/// データ保存ボタンの有効無効フラグ
		/// </summary>
		public override bool IsEnabledSave
		{
			get
			{
				return false;
			}
		}
		
		/// <summary>
		/// 保護ボタンの有効無効フラグ
		/// </summary>
		public override bool IsEnabledProtect
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// エラー内容追加
		/// </summary>
		/// <param name="oErrorMessageList"></param>
		public override void AddErrorMessageList( List<string> oErrorMessageList )
		{
			// CalcError adds the result object's error key as a localized message. ParentError
			// names the parent. TranslateError adds a fixed pair of messages. Other states add
			// nothing.
			switch ( DataCondition )
			{
			case E_DataCondition.CalcError:
				oErrorMessageList.Add( ResManager.GetString( "Res_DataError" ) + "(" + DisplayName + ")" );
				oErrorMessageList.Add( ResManager.GetErrString( ResultCutSurface3dfData.ErrorMessageResKey ) );
				break;

			case E_DataCondition.ParentError:
				oErrorMessageList.Add( ResManager.GetString( "Res_MeasureDataClear" ) + "(" + ParentDataList[0].DisplayNameForError + ")");
				oErrorMessageList.Add( ResManager.GetString( "Res_NoData" ) );
				break;

			case E_DataCondition.TranslateError:
				oErrorMessageList.Add( ResManager.GetString( "Res_TranslateError" ) + "(" + DisplayName + ")" );
				oErrorMessageList.Add( ResManager.GetString( "Res_CanNotTranslate" ) );
				break;
			}
		}

		/// <summary>
		/// 通常計算(連動計算ではない)以下のデフォルトの計算は計算成功時のデータ状態をAfter(計算成功)、失敗時をCalcerror(計算エラー)にします
		/// </summary>
		/// <returns></returns>
		public override bool Calculation()
		{
		    // The result object performs the calculation. True sets DataCondition to Normal and
		    // false sets it to CalcError, and the same bool is returned.
		    bool bResult = ResultCutSurface3dfData.ProcessCalc();

		    if ( bResult == true )
		    {
		        DataCondition = E_DataCondition.Normal;
		    }
		    else
		    {
		        DataCondition = E_DataCondition.CalcError;
		    }

		    return ( bResult );
		}

		/// <summary>
		/// 詳細一覧(コンポーネントヘッダー用)を返す
		/// </summary>
		public override DataDetailListCollection ProcessHeaderDetail()
		{
			// Header details are the result object's ProcessDetail list.
			return ResultCutSurface3dfData.ProcessDetail;
		}
		
		/// <summary>
		/// 計算対象となっているデータの名前を返す
		/// </summary>
		public override string TargetDataName
		{
			get
			{
				return ParentDataList[0].DisplayNameForError;
			}
		}

		/// <summary>
		/// 演算時間
		/// </summary>
		/// <returns></returns>
		public override DateTime MeasDate
		{
			get
			{
				return ResultCutSurface3dfData.MeasDate;
			}
		}
		
		/// <summary>
		/// 信頼出来るデータかどうかを返す(置換(read)不可でファイルに書き出す時に使う)
		/// </summary>
		/// <returns></returns>
		public override bool IsTranslated()
		{
			// Always reports the data as translated.
			return true;
		}
		
		/// <summary>
		/// ファイルを保存
		/// </summary>
		/// <param name="oStreamCont"></param>
		/// <param name="sSavePath"></param>
		public override void DocSave( DocStreamController oStreamCont, string sSavePath )
		{
			// Saving is passed to the result object with the same stream and path.
			ResultCutSurface3dfData.DocSave( oStreamCont, sSavePath );
		}
		
		/// <summary>
		/// ファイルを読み込む
		/// </summary>
		/// <param name="oStreamCont"></param>
		/// <param name="sSavePath"></param>
		public override void DocLoad( DocStreamController oStreamCont, string sSavePath )
		{
			// Loading is passed to the result object, which fills itself from the stream.
			ResultCutSurface3dfData.DocLoad( oStreamCont, sSavePath );
		}
		
		/// <summary>
		/// 簡易リストコール
		/// </summary>
		[XmlIgnore]
		public override IRPointArray2d PointList
		{
			get
			{
				// Points are read live from the result object, so they change whenever it
				// recalculates.
				return ResultCutSurface3dfData.PointArray2d;
			}

			// Assignments are ignored. The point list can only change through the result object.
			set
			{
			}
		}

		/// <summary>
		/// アップデートできるか判断し、させる
		/// </summary>
		protected override bool UpdateCalcBody( bool tChangeData, bool tReadDocument )
		{
			//アプリ起動時、dsdファイルから読む時はインスペクトをしない
			// OR
			// 自動再計算モードならインスペクト写す
			if ( tReadDocument == false || DocumentManager.ActiveDocument.RecalcMode != E_RecalcMode.ManualRecalcMode )
			{
                // Conditions are skipped only when reading a document while in manual
                // recalculation mode. In every other case they are refreshed before calculating.
                ResultCutSurface3dfData.UpdateCond();
			}

			// Parents that do not implement IFormDataOptscope leave this form's Optscope
			// conditions unchanged.
			IFormDataOptscope oFormDataOptscope = ParentForm as IFormDataOptscope;
			if ( oFormDataOptscope != null )
			{
				MeasCondOptscope.Copy( oFormDataOptscope.MeasCondOptscope );
			}

            // Calculation runs on every update, whether or not the conditions were refreshed
            // above, and its result is returned.
            return Calculation();
		}

		/// <summary>
		/// 原点設定に合わせて、OriginalFormを参照していたら、OriginalFormを更新させる
		/// </summary>
		/// <param name="oFormDataContAna"></param>
		protected internal override void DocumentLinkUpdateOriginal( FormDataContAna oFormDataContAna )
		{
            // The argument must be a ProcessDataCutSurface3df, or the cast throws. Only its result
            // object is copied into this one.
            ProcessDataCutSurface3df oPoint2d = (ProcessDataCutSurface3df)oFormDataContAna;
			ResultCutSurface3dfData.Copy( oPoint2d.ResultCutSurface3dfData );
		}

		/// <summary>
		/// 最適化計算設定クラス
		/// </summary>
		public IMeasCondOptscope MeasCondOptscope
		{
			get
			{
				// The Optscope conditions are this form's own MeasDataInfo, which UpdateCalcBody
				// fills from the parent.
				return MeasureData.MeasDataInfo;
			}
		}

   }
}
