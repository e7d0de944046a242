/*
 * Adds two parameter values entered as calculation points and stores the sum as the process
 * result. AddCalcPoint keeps at most two buffered points by replacing the second one, and
 * IsExecute becomes true once two are present. Execute casts both points to IParameterResult and
 * sums them. It rejects infinite, NaN and out-of-range sums with message IDs, then stores the sum
 * through SetParameter. UpdateVersion renumbers parameter indexes for documents older than
 * v5_0_0_0.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;

using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputParameter;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Operation;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.SysCond.FileVersion;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Operation.PlusOperation
{
	[Serializable]
	public class CalcPlusOperation : OperationElement
	{
		#region public property

		/// <summary>
		/// The icon is loaded once per type from an embedded resource and shared by all instances.
		/// </summary>
		private static System.Drawing.Icon moIcon =
			new Icon(typeof(CalcPlusOperation), "CalcPlusOperation.ico");
		#endregion

		/// <summary>
		/// デフォルト値を指定するコンストラクタ
		/// </summary>
		public CalcPlusOperation()
			: base(E_OperationParameterType.Standard)
		{
		}

		#region public virtual method

		/// <summary>
		/// 解析処理のタイプ
		/// </summary>
		public override E_ContAnaProcessType ProcessType
		{
			get { return E_ContAnaProcessType.AddOperation; }
		}

		/// <summary>
		/// 解析処理名のリソースKey
		/// </summary>
		public override string ResKeyContAnaProcessName
		{
			get { return "Res_AddOperation"; }
		}

		/// <summary>
		/// ツリーに表示するアイコン
		/// </summary>
		public override Icon Icon
		{
			get { return moIcon; }
		}

		/// <summary>
		/// 新しい解析処理オブジェクトを作成します。
		/// </summary>
		/// <returns>新しく作成された解析処理オブジェクト</returns>
		public override BaseContAnaProcess CreateContAnaProcess()
		{
			return new CalcPlusOperation();
		}

		/// <summary>
		/// Add calcurate point data which was input by mouse event
		/// </summary>
		/// <param name="obj">Calcurate point data</param>
		public override void AddCalcPoint(CalcPointInputTypeResult obj)
		{
			// When two points are already buffered, the second is dropped and the new point takes
			// its place. For example, [A,B] plus C gives [A,C]. The first operand stays fixed
			// while the second can be re-entered.
			if (this.CalcPointBuffer.Count == 2)
			{
				this.CalcPointBuffer.RemoveAt( 1);
			}

			this.CalcPointBuffer.Add(obj);
		}

		/// <summary>
		/// 演算点の状態判断
		/// </summary>
		public override bool IsExecute
		{
			get
			{
				if (this.CalcPointBuffer.Count >= 2)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
		}

		/// <summary>
		/// 演算処理の実行
		/// </summary>
		protected override void Execute()
		{
			// Both casts throw InvalidCastException if a buffered point does not implement
			// IParameterResult. Index 0 is always the first operand entered.
			IParameterResult oParameter1
				= (IParameterResult)this.CalcPointBuffer[0];
			IParameterResult oParameter2
				= (IParameterResult)this.CalcPointBuffer[1];

			// For example, 2.5 and -1.0 give 1.5. Adding 1e308 and 1e308 overflows to infinity,
			// which the next check catches.
			double dResult
				= oParameter1.ParameterResult + oParameter2.ParameterResult;

			// データの値域を越えた場合の確認
			if (Double.IsInfinity(dResult))
			{
				// Overflow to positive or negative infinity is reported with the same ID that the
				// range check below uses.
				throw new TimsErrorException("E0114400");
			}

			// NaN arises when an operand is NaN or when opposite infinities are added. It gets its
			// own ID.
			if (Double.IsNaN(dResult))
			{
				throw new TimsErrorException("E0114401");
			}

			// A finite sum can still fall outside the allowed value range. It is rejected with the
			// overflow ID before being stored.
			this.ValueRangeCheck("E0114400", dResult);

			// 演算結果セット
			this.SetParameter(dResult);
		}

		/// <summary>
		/// ログID:演算終了の格納
		/// </summary>
		public override string InfoLogId
		{
			get { return "I0114400"; }
		}

		#endregion

		#region protected override method

		/// <summary>
		/// ヘルプIDを求める
		/// </summary>
		public override Int32 HelpMapId
		{
			get
			{
				return 1607080100;
			}
		}

		#endregion


		#region public override method
		/// <summary>
		/// バージョン更新
		/// </summary>
		/// <param name="oVersionInfo">Version info</param>
		public override void UpdateVersion(VersionInfo oVersionInfo)
		{
			base.UpdateVersion(oVersionInfo); // 基底クラスを呼び出し

			// v5.0.0.0より古い場合
			if (oVersionInfo.IsOld(E_DocumentVersion.v5_0_0_0))
			{
				// Runs only for documents older than v5_0_0_0 and only after the base update, so
				// the parameter indexes are reset on top of the base class's changes.
				this.ReSetParamIndexUpdateVer();
			}
		}
		#endregion
	}
}
