/*
 * Reads a DXF or IGES CAD file as nominal contour data and fills a NominalData with it. Replace
 * shows the CAD conversion settings dialog, then calls MakeData, sets one segment spanning all
 * points, stamps the date and time, runs digit correction and saves the settings as defaults.
 * MakeData builds the reader conditions, shows progress, reads through ReadCadFile, converts
 * coordinates and checks the point count, turning CAD-library exceptions into TimsErrorException.
 * ReadCadFile retries once in connect-read-order mode when the reader asks for a reload. The
 * progress dialog is held in one field that StartProgressDialog and StopProgressDialog set up and
 * tear down.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

using Brasanor.Selrazo.Calc2d.PFEval.Element;
using Brasanor.Selrazo.CadConvert.CadException;
using Brasanor.Selrazo.CadConvert.CadFileReader.Main;
using Brasanor.Selrazo.CadConvert.CadFileReader.Main.ReaderException;
using Brasanor.Selrazo.CadConvert.Common;
using Brasanor.Selrazo.CadConvert.Common.ProgressDialog;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.CadConversion;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ReadCircle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ReadLine;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.Common;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.NominalFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaTools;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Document.File.FormDataReplaceReader;
using Brasanor.Selrazo.Tims.SysCond;
using Brasanor.Selrazo.Tims.SysCond.CommonDialog;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.ProgressDialog;
using Brasanor.Selrazo.Tims.SysCond.OptionManage;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Calc2d.Element;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFile.CadData
{
    /// <summary>
    /// Shared replacement logic for CAD nominal files, with the conversion conditions and reader
    /// kept as instance state across calls.
    /// </summary>
    public class CadNominalDataFileReplacement : AbstractNominalDataReplacement
    {
        //--------------------------------------
        // メンバ変数

        /// <summary>ProgressDialog</summary>
        private ProgressDialogManager moProgressDialog;
        
        /// <summary>CAD変換条件</summary>
        private CadConversionCond moCadConversionCond = CadConversionCond.NewDefault();

        /// <summary>CADファイル読込</summary>
        private CadFileConvertReader moReader = new CadFileConvertReader();


        //--------------------------------------
        // プロパティ

        public override IDialogFilter Filter
        {
            //--------------------------------------
            // Get
            get
            {
                // The Dxf and Igs subclasses in this document override this with their own filter.
                return null;
            }
        }


        //--------------------------------------
        // 公開メソッド

        /// <summary>
        /// 置換 １：ファイルを選択
        /// </summary>
        /// <param name="sFileName">ファイル名</param>
        /// <param name="oFormData">帳票出力データ</param>
        public override void Replace(string sFileName, IFormData oFormData)
        {
            // The using block disposes the settings form whether the user confirms, cancels or an
            // exception escapes.
            using (var frmSetup = new FrmCadConversionCond())
            {
                // The form returned by DtpOwnerForm becomes the owner and is activated before the
                // modal dialog opens.
                frmSetup.Owner = this.DtpOwnerForm();
                frmSetup.Owner.Activate();
                // The same three condition objects go to InitData here and to GetData on OK;
                // MakeData then reads moCadConversionCond and CollationCond, so GetData must run
                // before it.
                frmSetup.InitData(ProjectionLengthUnitCond, moCadConversionCond, CollationCond);

                // Any result other than OK throws CancelFormDataReplaceReaderException, so nothing
                // is read and no defaults are saved.
                if (frmSetup.ShowDialog() == DialogResult.OK)
                {
                    // A fresh NominalData is filled here, not oFormData directly; oFormData is
                    // passed only to the digit correction.
                    var oNominalData = new NominalData();
                    frmSetup.GetData(ProjectionLengthUnitCond, moCadConversionCond, CollationCond);

                    // データ作成
                    MakeData(sFileName, oNominalData);

                    // セグメント1つ、均等幅で設定
                    NominalDataSegment oSegment = new NominalDataSegment();
                    // One segment covers every point; if MakeData accepts 5 points, the indices
                    // run 0 to 4.
                    oSegment.StartIndex  = 0;
                    // MakeData throws on fewer than 5 points, so this end index is never reached
                    // for an empty list.
                    oSegment.EndIndex    = oNominalData.PointList.Length() - 1;
                    // The segment shares the CollationCond instance the dialog just edited.
                    oSegment.CollationCond = CollationCond;
                    List<NominalDataSegment> oSegmentList = new List<NominalDataSegment>();
                    oSegmentList.Add(oSegment);
                    oNominalData.SetSegments(oSegmentList);

                    // 端数整理時の為 先に現在日付を設定
                    oNominalData.Date = DateTime.Now.ToShortDateString();
                    // Both strings use the current culture's short date and long time formats.
                    oNominalData.Time = DateTime.Now.ToLongTimeString();

                    // 端数整理
                    ContAnaNominalDataTool.NominalDataCorrectDigit(oNominalData, oFormData);

                    // 2回以降のデフォルト値となる為、設定保存
                    ProjectionLengthUnitCond.SaveDefault();
                    // Defaults are saved only after a successful read, so a cancel or exception
                    // leaves the saved settings unchanged.
                    CollationCond.SaveDefault();
                    // This can persist IsConnectReadOrder = true if ReadCadFile switched it on
                    // during a reload retry.
                    moCadConversionCond.SaveDefault();
                }
                else
                    throw new CancelFormDataReplaceReaderException();
            }
        }
        /// <summary>
        /// データ作成
        /// </summary>
        /// <param name="sFilePath">ファイルパス</param>
        /// <param name="oFormData">帳票出力データ</param>
        public override void MakeData(String sFilePath, IFormData oFormData)
        {
            // 拡張子取得
            FileInfo oFileInfo = new FileInfo((string)sFilePath);
            // FileInfo.Extension keeps the leading dot, for example "part.igs" gives ".igs".
            string sExtension = oFileInfo.Extension;

            // 拡張子からタイプを決める
            E_FileType eFType = E_FileType.DXF;
            // Any extension other than .dxf, .iges or .igs keeps the DXF default, so "part.txt" is
            // read as DXF.
            if (string.Compare(sExtension.Trim().ToUpper(CultureInfo.CurrentCulture), ".DXF") == 0)
            {
                // Matching is case-insensitive: ".Dxf" and ".DXF" both reach this branch.
                eFType = E_FileType.DXF;
            }
            else if (string.Compare(sExtension.Trim().ToUpper(CultureInfo.CurrentCulture), ".IGES") == 0 ||
                     string.Compare(sExtension.Trim().ToUpper(CultureInfo.CurrentCulture), ".IGS")  == 0)
            {
                // Both the four-letter and the three-letter IGES extensions map here.
                eFType = E_FileType.IGES;
            }


            // CAD変換条件作成
            ReadConvCond oCond = new ReadConvCond();
            // Each of the three line conditions is converted from µm to mm; a type with no
            // matching case gives null here.
            oCond.LineCond01 = LineConvertCond(moCadConversionCond.LineCond1);
            oCond.LineCond02 = LineConvertCond(moCadConversionCond.LineCond2);
            oCond.LineCond03 = LineConvertCond(moCadConversionCond.LineCond3);
            // The three radius conditions are converted the same way through ArcConvertCond.
            oCond.ArcCond01  = ArcConvertCond(moCadConversionCond.RadiusCond1);
            oCond.ArcCond02  = ArcConvertCond(moCadConversionCond.RadiusCond2);
            oCond.ArcCond03  = ArcConvertCond(moCadConversionCond.RadiusCond3);
            // The normal direction comes from CollationCond, which the dialog has just updated.
            oCond.DirCond    = CollationCond.DirectionNormalCond.Type;
            // ReadCadFile can flip this to true on a reload, so it is passed in a mutable
            // condition object.
            oCond.IsConnectReadOrder = moCadConversionCond.IsConnectReadOrder;
            
            // プログレスバー表示フラグ
            bool tIsShowDialog = !moCadConversionCond.IsConnectReadOrder;

            // プログレスバー表示開始
            StartProgressDialog(tIsShowDialog);

            // ファイル読込
            try
            {
                // A second reload becomes an ArgumentException and is caught below as E0122403; a
                // "No" to the retry question becomes CadConvertStopException and ends as
                // TimsNoMessageException.
                PFEvalPointArray2d oDataArray = ReadCadFile(sFilePath, eFType, oCond);

                // μm単位に変換
                for (int i = 0; i < oDataArray.Length(); i++)
                {
                    // The reader works in mm, so both coordinates of each point are converted back
                    // to µm.
                    oDataArray.Point(i).X = UnitChangeFunction.MMToUM(oDataArray.Point(i).X);
                    oDataArray.Point(i).Z = UnitChangeFunction.MMToUM(oDataArray.Point(i).Z);
                }

                // 帳票出力データへ変換
                NominalData oNominalData = (NominalData)oFormData;
                // The cast needs oFormData to be a NominalData; any other type throws an exception
                // none of these catches handle.
                oNominalData.PointData = oDataArray;

                // 読み込んだデータの点数が送信限度団子を超えていれば停止
                if(oNominalData.PointData.Length() < 5)
                {
                    // Fewer than 5 points is rejected: 4 fails, 5 passes.
                    throw new TimsErrorException("E0118505");
                }

                // The bound is exclusive: exactly 300000 points are accepted and 300001 are
                // rejected.
                if (oNominalData.PointData.Length() > 300000)
                {
                    throw new TimsErrorException("E0118504");
                }

                // Checked on PointList after assigning PointData.
                if (FormDataContAna.CheckEffectivePointList(oNominalData.PointList) == false)
                {
                    throw new TimsErrorException("E0118510");
                }
            }
            catch (CadConvertDxfException oEx)
            {
                // A DXF error with a positive line number gets a suffix such as the localized line
                // label followed by "(120)" for LineNo 120.
                if (oEx.LineNo > 0)
                {
                    string sExtraMessage = ResManager.GetString("Res_LineNo") + "("
                                         + oEx.LineNo.ToString() + ")";
                    // The CAD error code is mapped to an application error id, and the original
                    // exception is kept as the inner one.
                    throw new TimsErrorException(ConvertTimeErrorId.GetErrorId(oEx.ErrorCode), oEx, sExtraMessage);
                }
                else
                {
                    // Without a line number, only the mapped id and inner exception are passed.
                    throw new TimsErrorException(ConvertTimeErrorId.GetErrorId(oEx.ErrorCode), oEx);
                }
            }
            catch (CadConvertIgesException oEx)
            {
                // IGES errors use the trimmed section name with the section number instead of a
                // line label.
                if (oEx.SectionNo > 0)
                {
                    string sExtraMessage = oEx.SectionName.Trim() + "("
                                         + oEx.SectionNo.ToString() + ")";
                    // The message shows the name and number, for example "<section name>(3)" for
                    // section 3.
                    throw new TimsErrorException(ConvertTimeErrorId.GetErrorId(oEx.ErrorCode), oEx, sExtraMessage);
                }
                else
                {
                    throw new TimsErrorException(ConvertTimeErrorId.GetErrorId(oEx.ErrorCode), oEx);
                }
            }
            catch (CadConvertMakeException oEx)
            {
                // Make and read errors carry no position, so only the mapped id is reported.
                throw new TimsErrorException(ConvertTimeErrorId.GetErrorId(oEx.ErrorCode), oEx);
            }
            catch (CadConvertReadException oEx)
            {
                // Mapped the same way as make errors.
                throw new TimsErrorException(ConvertTimeErrorId.GetErrorId(oEx.ErrorCode), oEx);
            }
            catch(CadConvertStopException)
            {
                // プログレス停止ボタンを押した場合
                throw new TimsNoMessageException("E0000102");
            }
            catch (CadConvertReloadException)
            {
                // ここに入ってくるはずがない
                throw new ArgumentException("Progreammiss. Reload second time.");
            }
            catch(ArgumentException)
            {
                // 基本的には入らないはず
                throw new TimsErrorException("E0122403"); // Program miss
            }
            finally
            {
                // プログレスバー破棄
                StopProgressDialog();
            }
        }


        //---------------------------------------
        // プライベートメソッド

        /// <summary>
        /// ファイル読込
        /// </summary>
        /// <param name="sFilePath">ファイルパス</param>
        /// <param name="eFileType">ファイルタイプ</param>        
        PFEvalPointArray2d ReadCadFile(string sFilePath, E_FileType eFileType, ReadConvCond oCond)
        {
            // Only a reload request is caught here; all other reader exceptions go to MakeData
            // unchanged.
            try
            {
                // The length unit and projection method types from ProjectionLengthUnitCond are
                // passed along with the conversion conditions.
                PFEvalPointArray2d oDataArray = moReader.CadConvert(
                     sFilePath, eFileType, ProjectionLengthUnitCond.LengthUnitCond.Type, ProjectionLengthUnitCond.ProjectionMethodCond.Type,
                     oCond);

                return oDataArray;
            }
            catch (CadConvertReloadException)
            {
                //２回目のreadはチェックボックスのチェックをオンにしてreadを掛け直す
                //ダイアログが表示されっぱなしになるのでプログレスバーを再び表示しない様にして呼び出し
                StopProgressDialog();

                // やり直すか確認
                bool tReget = TimsMessageBox.ShowYesNoDialog("Res_ContAna", "Q0130002");
                // "No" becomes a stop, handled in MakeData the same way as the progress dialog's
                // stop button.
                if (tReget == false)
                {
                    // The catch in MakeData turns this into TimsNoMessageException("E0000102").
                    throw new CadConvertStopException();
                }
                // Both the live condition and the stored one are switched, so the retry uses
                // connect-read-order and Replace later saves that choice.
                oCond.IsConnectReadOrder = true;
                // Because the flag is now true, a later MakeData call starts with the progress
                // dialog hidden.
                moCadConversionCond.IsConnectReadOrder = true;

                // プログレスバー表示開始
                StartProgressDialog(false);

                // A second reload request is not retried again; it becomes an ArgumentException
                // that MakeData reports as E0122403.
                try
                {
                    // StartProgressDialog(false) only showed the wait cursor, so this read runs
                    // without progress updates.
                    PFEvalPointArray2d oDataArray = moReader.CadConvert(
                        sFilePath, eFileType, ProjectionLengthUnitCond.LengthUnitCond.Type, ProjectionLengthUnitCond.ProjectionMethodCond.Type,
                        oCond);

                    return oDataArray;
                }
                catch (CadConvertReloadException)
                {
                    // Reloadは２回起きない
                    throw new ArgumentException("Program miss. ReadCadFile.");
                }
            }
        }

        /// <summary>
        /// Arc条件を変換
        /// </summary>
        /// <param name="oData"></param>
        private CdcCalcArcCond ArcConvertCond(ReadCircleCond oData)
        {
            // Min and Max are converted µm to mm in all four cases; only the nominal value's
            // handling differs.
            switch (oData.Type)
            {
                case ReadCircleCond.E_ReadCircleType.AngleFixed:
                    // The fixed angle is stored in radians and passed to the reader in degrees.
                    return new CdcCalcArcCond(E_CdcArcCondType.Angle, 
                        UnitChangeFunction.UMToMM(oData.Min), UnitChangeFunction.UMToMM(oData.Max),
                        UnitChangeFunction.RadianToDegree(oData.NominalAngleFixed));

                case ReadCircleCond.E_ReadCircleType.ArcFixed:
                    return new CdcCalcArcCond(E_CdcArcCondType.Arc, 
                        UnitChangeFunction.UMToMM(oData.Min), UnitChangeFunction.UMToMM(oData.Max),
                        UnitChangeFunction.UMToMM(oData.NominalArcFixed));
                
                // The fixed point count is passed unchanged, with no unit conversion.
                case ReadCircleCond.E_ReadCircleType.PointFixed:
                    return new CdcCalcArcCond(E_CdcArcCondType.Point,
                        UnitChangeFunction.UMToMM(oData.Min), UnitChangeFunction.UMToMM(oData.Max),
                        oData.NominalPointFixed);

                case ReadCircleCond.E_ReadCircleType.Range:
                    return new CdcCalcArcCond(E_CdcArcCondType.Range,
                        UnitChangeFunction.UMToMM(oData.Min), UnitChangeFunction.UMToMM(oData.Max),
                        UnitChangeFunction.UMToMM(oData.NominalRange));
            }

            // An unhandled type gives null, which MakeData stores in the reader conditions as is.
            return null;
        }

        /// <summary>
        /// Line条件を変換
        /// </summary>
        /// <param name="oData"></param>
        private CdcCalcLineCond LineConvertCond(ReadLineCond oData)
        {
            // Only length-fixed and point-fixed line types are mapped; a fixed length is converted
            // µm to mm and a point count is passed as is.
            switch (oData.Type)
            {
                case ReadLineCond.E_ReadLineType.LengthFixed:
                    return new CdcCalcLineCond(E_CdcLineCondType.Length, 
                        UnitChangeFunction.UMToMM(oData.Min), UnitChangeFunction.UMToMM(oData.Max),
                        UnitChangeFunction.UMToMM(oData.NominalLengthFixed));

                case ReadLineCond.E_ReadLineType.PointFixed:
                    return new CdcCalcLineCond(E_CdcLineCondType.Point,
                        UnitChangeFunction.UMToMM(oData.Min), UnitChangeFunction.UMToMM(oData.Max),
                        oData.NominalPointFixed);
            }

            // Any other line type yields null.
            return null;
        }

        /// <summary>
        /// プログレスバー表示開始
        /// </summary>
        /// <param name="tIsShowDialog"></param>
        private void StartProgressDialog(bool tIsShowDialog)
        {
            // ウインドウメッセージリストの解析と実行のために他のプロセスに制御を与えます
            Application.DoEvents();

            // With no dialog wanted, only the wait cursor is set; moProgressDialog stays as it is.
            if (tIsShowDialog == false)
            {
                // StopProgressDialog later sees the field as null and restores the default cursor.
                Cursor.Current = Cursors.WaitCursor;
                return;
            }

            // プログレスバーイベント設定
            moReader.OnProgressPerform += UpdateProgressDialog;

            // プログレスバー作成
            moProgressDialog = MakeProgressDialog(
                "Res_InExecution",
                "Res_ReadNomFile",
                100);
            // The stop button calls the two-argument StopProgressDialog overload, which asks the
            // reader to stop converting.
            moProgressDialog.StopButtonPressedEventHandler += StopProgressDialog;
            moProgressDialog.Start();
        }

        /// <summary>
        /// プログレスバー表示停止
        /// </summary>
        private void StopProgressDialog()
        {
            // A null field means no handlers were attached, so only the cursor is reset; a second
            // call after a teardown also takes this path.
            if (moProgressDialog == null)
            {
                Cursor.Current = Cursors.Default;
                return;
            }

            // プログレスバーイベント削除
            moReader.OnProgressPerform -= UpdateProgressDialog;

            // プログレスバー破棄
            moProgressDialog.StopButtonPressedEventHandler -= StopProgressDialog;
            // Stop, dispose, then clear the field, so the finally in MakeData can call this again
            // after ReadCadFile has already torn the dialog down.
            moProgressDialog.Stop();
            moProgressDialog.Dispose();
            moProgressDialog = null;
        }

        /// <summary>
        /// ProgressDialogManager作成
        /// </summary>
        /// <param name="sTitleResKey">タイトルマップキー</param>
        /// <param name="sStatusResKey">メッセージマップキー</param>
        /// <param name="iProgressMax">プログレスバー最大値</param>
        /// <returns></returns>
        ProgressDialogManager MakeProgressDialog(string sTitleResKey, string sStatusResKey, int iProgressMax)
        {
            // タイトル、本文のメッセージを設定し、ProgressDialogManagerのインスタンスを作成
            var progressDialog = new ProgressDialogManager(sTitleResKey, sStatusResKey, true, 0);

            // ProgressBarのスタイルを作成してセット。
            // 引数は、スタイル、最小値、最大値、増加させるProgressBarの幅
            progressDialog.ChageProgressBarStyle(ProgressBarStyle.Blocks, 0, iProgressMax, 1);

            // The stop button is labelled for conversion, guidance is shown on stop, and the
            // dialog stays top-most, which is why ReadCadFile removes it before asking its
            // question.
            progressDialog.SetStopButtonLabel(E_StopButtonType.StopConvert);
            progressDialog.IsShowGuidanceWhenStopEventHappen = true;
            progressDialog.SetDialogTopMost(true);            

            return progressDialog;
        }

        /// <summary>
        /// プログレスバー更新イベント
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="oArgs">引数</param>
        void UpdateProgressDialog(object sender, CadProgressDialogEventArgs oArgs)
        {
            // The value is placed on the 0 to 100 scale set by MakeProgressDialog; this handler is
            // attached only while a dialog exists.
            moProgressDialog.ProgressBarSetValue(oArgs.ProgressValue);
        }

        /// <summary>
        /// プログレスバー停止イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="oArgs"></param>
        void StopProgressDialog(object sender, EventArgs oArgs)
        {
            // Only requests the stop from the reader; the dialog is torn down later by the
            // parameterless StopProgressDialog.
            moReader.StopConvert();
        }
    }
}
