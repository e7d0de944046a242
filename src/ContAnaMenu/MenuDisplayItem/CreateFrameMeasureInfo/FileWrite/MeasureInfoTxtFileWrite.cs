/*
 * Writes a measure-information frame to a delimited text file: a title line of two resource
 * strings, then one item-name and content line per record that is both active and marked for
 * display. Write casts the frame, opens a DelimiterWriter with the delimiter given at construction
 * and hands both to WriteData, wrapping failures other than TimsException in
 * CncBatchSaveException. WriteData first copies the frame's CondDrawMeasureInfo and refreshes that
 * copy through the frame's body draw item, choosing the update by the selected form number.
 */
using System;

using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.Common.FileWriter;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Document.File.FrameWriter;
using Brasanor.Selrazo.Tims.SysCond;
using Brasanor.Selrazo.Tims.SysCond.CommonDialog;
using Brasanor.Selrazo.Tims.SysCond.IO.DelimiterFile;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuDisplayItem.CreateFrameMeasureInfo.FileWrite
{
  /// <summary>
  /// 計測情報のファイル書き込み管理クラス
  /// </summary>
  public class MeasureInfoTxtFileWrite : IFrameWriter
  {
    /// <summary>
    /// ファイル登録フィルタクラス
    /// </summary>
    private IDialogFilter moTxtFilter;
    /// <summary>
    /// 区切り文字列
    /// </summary>
    private string msDelimit;

    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="sDelimit">区切り文字列</param>
    /// <param name="sDescriptionResKey">フィルタ説明文</param>
    /// <param name="sExtension">フィルタ拡張子</param>
    public MeasureInfoTxtFileWrite(string sDelimit, string sDescriptionResKey, string sExtension)
    {
      // ファイル登録フィルタ設定
      this.moTxtFilter = new ContAnaFrameWriterFilter(sDescriptionResKey, sExtension);
      // Kept as given and passed to DelimiterWriter.NewWriter on every Write call, so every file
      // this instance writes uses the same delimiter.
      this.msDelimit = sDelimit;
    }

    /// <summary>
    /// 区切り文字列を取得する
    /// </summary>
    /// <value>区切り文字列</value>
    public string Delimit
    {
      get
      {
        return this.msDelimit;
      }
    }

    /// <summary>
    /// 登録フィルタを取得する
    /// </summary>
    /// <value>登録フィルタ情報</value>
    public IDialogFilter Filter
    {
      get
      {
        return this.moTxtFilter;
      }
    }

    /// <summary>
    /// （プログラム独自の）ファイル登録識別名を取得
    /// </summary>
    /// <value>ファイル識別名</value>
    public string FileDistinctionName
    {
      get
      {
        // Always empty: this writer has no program-specific file identifier.
        return string.Empty;
      }
    }

    /// <summary>
    /// ファイルへの書き込みを行う
    /// </summary>
    /// <param name="sFileName">登録ファイル名</param>
    /// <param name="oFrame">フレームデータ</param>
    public void Write(string sFileName, Frame oFrame)
    {
      // Runs outside the try, so a frame of another type raises InvalidCastException unwrapped; a
      // null frame passes the cast and fails later inside the try, where it is wrapped.
      FrameMeasureInfo oTempFrame = (FrameMeasureInfo)oFrame;

      try
      {
        // 区切りの文字列を使用しているため、XMLライタを使用しない
        using (DelimiterWriter oWriter = DelimiterWriter.NewWriter(sFileName, this.msDelimit))
        {
          // The using block disposes the writer even when WriteData throws.
          this.WriteData(oTempFrame, oWriter);
        }
      }
      catch (TimsException)
      {
        // TimsException is rethrown unchanged so its own message code survives; every other
        // exception is wrapped with code E0120850 below.
        throw;
      }
      catch (Exception oEx)
      {
        throw new CncBatchSaveException("E0120850", oEx);
      }
    }

    /// <summary>
    /// ファイル書き込み処理を行う
    /// </summary>
    /// <param name="oFrame">フレームデータ</param>
    /// <param name="oWriter">デリミタファイル書き込みクラス</param>
    public void WriteData(FrameMeasureInfo oFrame, DelimiterWriter oWriter)
    {
      //Datagridビューを作成する時の公差色を算出する方式を統一する為に、FrameMeasureInfo.ContAnaManager.DrawManager.BodyDrawItemを初期化
      CondDrawMeasureInfo oNewTable = new CondDrawMeasureInfo();
      oNewTable.Copy(oFrame.CondDrawMeasureInfo);

      var oContAnaManager = oFrame.ContAnaManager();
      // A RectSelectFormNumber of 0 selects the nominal-data update; any other value uses
      // UpdateDisplayData with true. Both receive the copy, not oFrame.CondDrawMeasureInfo.
      if (oContAnaManager.FormDataManager.RectSelectFormNumber == 0)
      {
        //文字情報設定時にパラメータ条件から色を設定しているので、再度色を設定する公差色を更新する
        oFrame.DrawManager.BodyDrawItem.UpdateDisplayNominalData(oNewTable);
      }
      else
      {
        //文字情報設定時にパラメータ条件から色を設定しているので、再度色を設定する公差色を更新する
        oFrame.DrawManager.BodyDrawItem.UpdateDisplayData(oNewTable, true);
      }

      // ヘッダ書込
      oWriter.Write1Line(ResManager.GetString("Res_DataInfoDispColumnTitleItemName"), ResManager.GetString("Res_DataInfoDispColumnTitleContents"));

      // An empty list leaves a file holding only the title line.
      for (int i = 0; i < oNewTable.LstMasureInfo.Count; i++)
      {
        // Records are written only when both flags are true; Active stays false until something
        // sets it, such as RecordMeasureInfo.DisplayData.
        if (oNewTable.LstMasureInfo[i].Active == true && oNewTable.LstMasureInfo[i].IsDataDisp == true)
        {
          oWriter.Write1Line(oNewTable.LstMasureInfo[i].ItemName, oNewTable.LstMasureInfo[i].Content);
        }
      }
    }
  }
}
