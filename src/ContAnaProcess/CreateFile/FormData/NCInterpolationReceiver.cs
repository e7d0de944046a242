/*
 * Receives interpolated points one at a time and writes each as an NC line to a temporary file.
 * After the last point, EndProcedure closes the file and calls the temporary file's Copy. The
 * writer opened in the constructor stays open across AddData calls, so EndProcedure must follow
 * the last point for the output to be finished.
 */
using System.IO;
using Brasanor.Selrazo.Calc2d.Calc.PointArrayData.Interpolation;
using Brasanor.Selrazo.Tims.ContAna.ContAnaTools;
using Brasanor.Selrazo.Tims.SysCond.IO;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreateFile.FormData
{
    /// <summary>
    /// NCファイルに内挿データを流す仕組み
    /// </summary>
    public class NCInterpolationReceiver : IInterpolationReceiver
    {
        /// <summary>
        /// カウンタ
        /// </summary>
        private int iCounter;
        /// <summary>
        /// テンポラリファイル
        /// </summary>
        private WriteTemporaryFile moTempFile;
        /// <summary>
        /// ライター
        /// </summary>
        private StreamWriter moWriter;

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sFileName"></param>
        public NCInterpolationReceiver(string sFileName)
        {
            //ファイルオープン
            moTempFile = new WriteTemporaryFile(sFileName);
            // Writes go to the temporary file name, not to sFileName itself.
            moWriter = FileOpen.OpenWriteText(moTempFile.TemporaryFileName, false, false);
        }

        /// <summary>
        /// 内挿データを受け取る
        /// 外部出力の場合 X軸方向（法線方向）：デカルト（θ0°）基準 Y軸方向（接線方向）：直交するほうの座標 Z軸方向（高さ方向）：デカルト（θ90°）基準
        /// ※XとZは取得時にラベルを見て変数に入れているので、フォームデータ（極座標）の場合はr→ｘ、θ→zで来る
        /// 　それを変換してここに来るときにはX軸方向（法線方向）：デカルト（θ0°）基準 Y軸方向（接線方向）：直交するほうの座標 Z軸方向（高さ方向）：デカルト（θ90°）基準となっている
        /// </summary>
        /// <param name="dX"></param>
        /// <param name="dZ"></param>
        /// <param name="dA"></param>
        /// <param name="dR"></param>
        /// <param name="dDiff"></param>
        public bool AddData(double dX, double dZ, double dA, double dR, double dDiff)
        {
            //任意の桁数で丸めてから文字列化する
            //mm/inchコンバート
            string sX = DecimalSeparator.ToDefaultDecSeparator(UnitChangeFunction.ToRoundString(ContAnaUnitTool.UMtoMMorInch(dX), 7));
            // Both values are converted from the calculation unit by UMtoMMorInch, rounded to 7
            // digits and given the default decimal separator.
            string sY = DecimalSeparator.ToDefaultDecSeparator(UnitChangeFunction.ToRoundString(ContAnaUnitTool.UMtoMMorInch(dZ), 7));
            //2次元のため0.0を入れとく
            string sZ = "0.0000000";

            //X__.___Y__.___Z__.___とする
            string sComm = "X" + sX + "Y" + sZ + "Z" + sY;
            
            // The Y word carries the fixed zero and the Z word carries the converted dZ. If sX is
            // 1.2345678 and sY is 0.5000000, the line is X1.2345678Y0.0000000Z0.5000000.
            moWriter.WriteLine(sComm);

            //45万行超えたらfalseで終了
            iCounter++;
            if (iCounter > 450000) return false;

            return true;
        }

        /// <summary>
        /// 
        /// </summary>
        public void EndProcedure()
        {
            // Closing first flushes the writer, so the temporary file is complete before Copy
            // runs.
            moWriter.Close();
            moTempFile.Copy();
        }
    }
}
