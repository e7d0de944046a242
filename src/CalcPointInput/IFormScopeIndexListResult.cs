/*
 * Gives read access to a list of arrays, each holding a range's start and end indices.
 */
using System.Collections.Generic;

namespace Brasanor.Selrazo.Tims.ContAna.CalcPointInput
{
    /// <summary>ContAna用
    /// </summary>
    public interface IFormScopeIndexListResult
    {
        /// <summary>範囲の開始・終了インデックスのリスト
        /// </summary>
        List<int[]> StartEndIndexList
        {
            get;
        }

    }
}
