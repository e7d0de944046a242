namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormCollation.BestFit.BestFit
{
    /// <summary>
    /// 反復計算ダイアログ更新
    /// </summary>
    /// <param name="dX">原点位置差異距離（X軸方向成分）</param>
    /// <param name="dZ">原点位置差異距離（Z軸方向成分）</param>
    /// <param name="dAngle">角度</param>
    public delegate void UpdateProgress(double dX, double dZ, double dAngle);
}
