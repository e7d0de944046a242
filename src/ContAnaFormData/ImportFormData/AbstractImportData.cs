/*
 * Abstract base for import form data in the contour-analysis tree. It reports itself as
 * E_FormData.Import, and its display name comes from a resource. It shows one of two 16×16 icons
 * depending on whether auto-coordinate is executing. It disables the remeasure, RS-Input replace,
 * measure-change, process-change and nominal-edit buttons. DataClear drops the measured points and
 * the point list. For the DataClear and ParentError states, AddErrorMessageList adds a two-line
 * message.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.SysCond.FileVersion;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ImportFormData
{
   /// <summary>
   /// IMPORTデータの作成フォーム（表示正順）抽象クラス
   /// </summary>
   [Serializable]
   public abstract class AbstractImportData : FormDataContAna
   {
      /// <summary>
      /// コンストラクタ
      /// </summary>
      protected AbstractImportData()
      {
         // The stylus-parameter flag starts off here. The derived ImportDataChild turns it on in
         // its own constructor.
         IsChangeStylusParameter = false;
      }

      #region プロパティ

      /// <summary>
      /// このデータの名前
      /// </summary>
      public override E_FormData FormData
      {
         get
         {
            // Every subclass reports the Import form kind unless it overrides this property.
            return E_FormData.Import;
         }
      }

      /// <summary>
      /// 表示上での名前を返す
      /// </summary>
      public override string DisplayName
      {
         get
         {
            // The text is looked up through ResManager on each read, so it follows the current
            // language resources.
            return ResManager.GetString( "Res_ContAnaFrame" );
         }
      }

      /// <summary>
      /// アイコンの取得
      /// </summary>
      public override Icon GetIcon
      {
         get 
         {
            // The auto-coordinate icon takes priority when AutoCoordSysInfo.IsExecute is true.
            // Otherwise the plain measure-data icon is used.
            if ( AutoCoordSysInfo.IsExecute == true )
            {
               return moAutoCoordSysIcon;
            }

            return moIcon; 
         }
      }
      
      /// <summary>
      /// 再計算ボタンの有効無効フラグ
      /// </summary>
      public override bool IsEnabledRemeasure
      {
         get
         {
            // This getter and the four override getters after it return fixed false values, so
            // those buttons stay disabled for every import form.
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
            return false;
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
      #endregion

      #region メソッド

      /// <summary>
      /// デフォルト計算
      /// </summary>
      public override bool Calculation()
      {
         // データ状態は親の処理で設定されるのでOK

         return ( true );
      }

      /// <summary>
      /// 依存データクリア時
      /// </summary>
      public override void DataClear()
      {
         // Clears both the measured points and the cached point list, so stale points are not kept
         // after the data they came from is cleared.
         MeasureData.Point2d = null;
         PointList = null;
      }

      /// <summary>
      /// エラー内容追加
      /// </summary>
      /// <param name="oErrorMessageList"></param>
      public override void AddErrorMessageList( List<string> oErrorMessageList )
      {
         // DataClear and ParentError produce the same two messages, "data cleared" with this
         // item's detail name followed by "no data". Every other state adds nothing.
         switch ( DataCondition )
         {
         case E_DataCondition.DataClear:
         case E_DataCondition.ParentError:
            oErrorMessageList.Add( ResManager.GetString( "Res_DataClear" ) + "(" + DisplayNameForDetailArea + ")" );
            oErrorMessageList.Add( ResManager.GetString( "Res_NoData" ) );
            break;
         }
      }
      #endregion

      #region メンバー変数

      /// <summary>
      /// 通常アイコン
      /// </summary>
      static private Icon moIcon = new Icon( new Icon( typeof( ImportData ), "MeasureData.ico" ), new Size( 16, 16 ) );

      /// <summary>
      /// オートコーディネイトアイコン
      /// </summary>
      static private Icon moAutoCoordSysIcon = new Icon( new Icon( typeof( ImportData ), "MeasureDataAutoCoordSys.ico" ), new Size( 16, 16 ) );

      #endregion
   }
}
