/*
 * Finds, from a start index in a point array, the index of the nearest point whose X offset from
 * the start point reaches a signed target length. It scans forward, then backward, and stops each
 * scan at the first point whose offset equals the length or passes the comparison chosen by the
 * length's sign. If both scans find a point, the one with fewer index steps from the start wins.
 * If neither scan finds one, the method returns -1.
 */
using Brasanor.Selrazo.Calc2d.Element;
using System;

namespace Brasanor.Selrazo.Tims.ContAna.CalcProcess.CalcPointTool
{
  /// <summary>
  /// 指定長さの間隔のレコードを求めるクラス
  /// </summary>
  public static class CalcPointSearch
  {
    private delegate bool DelegateJudge(double dValue1, double dValue2);

    /// <summary>
    /// 指定長さに最も近い距離の点配列インデックスを求める静的メソッド
    /// </summary>
    /// <param name="oFormData">帳票データ</param>
    /// <param name="iSearchStartIndex">検索開始インデックス</param>
    /// <param name="dLength">指定の長さ</param>
    /// <returns>取得したデータのインデックス　見つからない場合は-1</returns>
    internal static int SearchPoint(IRPointArray2d oFormData, int iSearchStartIndex, double dLength )
    {
      DelegateJudge oJudgeMethod;
      // The sign of dLength picks the comparison, so a negative length searches for offsets beyond
      // it in the negative direction.
      if( dLength < 0 )
      {
        oJudgeMethod = JudgeConstant.IsLessThan;
      }
      else
      {
        oJudgeMethod = JudgeConstant.IsGreaterThan;
      }

      //指定距離に達する最初の位置
      var nRightLastIndex = oFormData.Length();
      int iRightDistIdx = -1;
      // The forward scan starts one past the start index, so the start point itself is never a
      // candidate, and the scan ends at the array's length.
      for( int iIndex = iSearchStartIndex + 1; iIndex < nRightLastIndex; iIndex++ )
      {
        // The offset is signed and measured from the start point's X, so points to the left
        // usually give negative values.
        var dValue = oFormData[iIndex].X - oFormData[iSearchStartIndex].X;
        if (JudgeConstant.IsEqual(dValue, dLength))
        {
          iRightDistIdx = iIndex;
          break;
        }

        // The exact-match check above runs first, so a point landing right on the length is taken
        // even when the strict comparison would reject it.
        if( oJudgeMethod( dValue, dLength ) )
        {
          iRightDistIdx = iIndex;
          break;
        }
      }

      int iLeftDistIdx = -1;
      //左
      for( int iIndex = iSearchStartIndex - 1; iIndex >= 0; iIndex-- )
      {
        // The backward scan uses the same offset and tests as the forward scan and stops before
        // index 0 goes negative.
        var dValue = oFormData[iIndex].X - oFormData[iSearchStartIndex].X;
        if (JudgeConstant.IsEqual(dValue, dLength))
        {
          iLeftDistIdx = iIndex;
          break;
        }

        if( oJudgeMethod( dValue, dLength ) )
        {
          iLeftDistIdx = iIndex;
          break;
        }
      }

      //探索+なし、探索-あり
      if( -1 == iRightDistIdx )
      {
        return iLeftDistIdx;
      }

      //探索+あり、探索-なし
      if( -1 == iLeftDistIdx )
      {
        return iRightDistIdx;
      }

      //探索+、探索- 両方あり
      var iDistance = Math.Abs( iSearchStartIndex - iLeftDistIdx );
      var iDistanceRight = Math.Abs( iSearchStartIndex - iRightDistIdx );
      // The distance is counted in index steps, not X units. For example, start 10, left hit 7 and
      // right hit 12 give distances 3 and 2, so 12 is returned; on a tie the right index wins.
      if( iDistance < iDistanceRight )
      {
        return iLeftDistIdx;
      }

      return iRightDistIdx;
    }
  }
}
