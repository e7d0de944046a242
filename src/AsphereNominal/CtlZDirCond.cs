/*
 * Radio-button group for the Z direction. Its choices come from the E_ZDirType enum, which is
 * handed to the base along with a caption and a resource key. SelectValue gives typed access to
 * the base's selection.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Brasanor.Selrazo.Tims.ContAna.AsphereNominal
{
	/// <summary> Zd（Zの方向）用の情報を管理するコントロールクラスです </summary>
	public partial class CtlZDirCond : Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangRadioButtonListGroupBase
	{
		#region Public メソッド

		///********************************************************************
		/// <summary>
		/// CtlZDirCond コンストラクタです
		/// </summary>
		/// <returns>なし</returns>
		///********************************************************************
		public CtlZDirCond()
			: base( "Zd（Zの方向）", @"Res_ZZDir", typeof( AsphereNominalCond.E_ZDirType ) )
		{
			InitializeComponent();
		}

		#endregion

		#region Public プロパティ

		/// <summary> 選択値を取得、設定します </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable( false )]
		public AsphereNominalCond.E_ZDirType SelectValue
		{
			// Cast back to the enum handed to the base constructor. The attributes hide this
			// property from the designer.
			get { return (AsphereNominalCond.E_ZDirType)SelectedValueBase; }
			set { SelectedValueBase = value; }
		}

		#endregion
	}
}
