/*
 * Abstract base for measured-contour form data. It reports E_FormData.MeasAfter, takes its display
 * name from a resource, and chooses its icon by whether auto-coordinate is executing. It disables
 * the RS-Input replace, process-change and nominal-edit buttons. Calculation always returns true.
 * DataClear drops the measured points and the point list. AddErrorMessageList reports the
 * DataClear and ParentError states with the measure-data-cleared message.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.FileVersion;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.MeasureFormData
{
   /// <summary>
   /// アナリシスコンポーネントデータフォーム抽象クラス
   /// </summary>
   [Serializable]
   public abstract class AbstractMeasureDataContAna : FormDataContAna
   {
      #region プロパティ

      /// <summary>
      /// このデータの名前
      /// </summary>
      public override E_FormData FormData
      {
         get
         {
            // Every subclass reports the MeasAfter form kind unless it overrides this property.
            return E_FormData.MeasAfter;
         }
      }

      /// <summary>
      /// 表示上での名前を返す
      /// </summary>
      public override string DisplayName
      {
         get
         {
            // The name is looked up through ResManager on each read.
            return ResManager.GetString( "Res_MeasContour" );
         }
      }

      /// <summary>
      /// アイコンの取得
      /// </summary>
      public override Icon GetIcon
      {
         get
         {
            // The auto-coordinate icon is returned while AutoCoordSysInfo.IsExecute is true, and
            // the plain measure icon otherwise. Both are loaded once as static 16×16 icons.
            if ( AutoCoordSysInfo.IsExecute == true )
            {
               return moAutoCoordSysIcon;
            }

            return moIcon;
         }
      }

      /// <summary>
      /// RS-Input置換ボタンの有効無効フラグ
      /// </summary>
      public override bool IsEnabledReplaceRsinput
      {
         get
         {
            // This getter and the next two override getters return fixed false values for every
            // measured-contour form.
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
         // Both the raw points and the cached list are set to null, so anything reading them after
         // a clear must handle null.
         MeasureData.Point2d = null;
         PointList = null;
      }

      /// <summary>
      /// エラー内容追加
      /// </summary>
      /// <param name="oErrorMessageList"></param>
      public override void AddErrorMessageList( List<string> oErrorMessageList )
      {
         // DataClear and ParentError share one pair of messages. Other states, including
         // CalcError, add nothing here.
         switch ( DataCondition )
         {
         case E_DataCondition.DataClear:
         case E_DataCondition.ParentError:
            oErrorMessageList.Add( ResManager.GetString( "Res_MeasureDataClear" ) + "(" + DisplayNameForDetailArea + ")" );
            oErrorMessageList.Add( ResManager.GetString( "Res_NoData" ) );
            break;
         }
      }
      #endregion

      #region メンバー変数

      /// <summary>
      /// 通常アイコン
      /// </summary>
      static private Icon moIcon = new Icon( new Icon( typeof( MeasureData ), "MeasureData.ico" ), new Size( 16, 16 ) );

      /// <summary>
      /// オートコーディネイトアイコン
      /// </summary>
      static private Icon moAutoCoordSysIcon = new Icon( new Icon( typeof( MeasureData ), "MeasureDataAutoCoordSys.ico" ), new Size( 16, 16 ) );

      #endregion
   }
}
