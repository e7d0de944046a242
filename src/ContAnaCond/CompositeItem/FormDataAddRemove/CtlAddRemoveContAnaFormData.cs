/*
 * Shows the slots of a contour-analysis manager in the left grid and the document's locus form
 * data in the right pool grid, and moves items between them. Init must run before any handler,
 * because it builds moData and the pool rows in the same order, creates moManagerControl, and
 * hides the pool rows already held by a slot. Add and Delete move an item by hiding or showing its
 * pool row and storing that row index as the slot's LinkId. Nominal data go only to slot 0; other
 * data go to the first empty slot after it. ApplyData writes the slots back to the manager, asking
 * for confirmation first when a modified slot was emptied or replaced.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.DiplayForm;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.NominalFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ProcessFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Document.Manager;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.FormDataAddRemove
{
	/// <summary>
	/// 輪郭解析マネージャーへのフォームデータの追加・削除を行うユーザーコントロールです。
	/// </summary>
	public partial class CtlAddRemoveContAnaFormData : UserControl, IMLangComponent
	{
		/// <summary>
		/// リソース再読み込みを行います。
		/// </summary>
		public		void	LoadResource()
		{
			// The column indices follow the order in which the designer adds the columns, so
			// reordering columns there shifts these headers.
			dgvManagerData.Columns[0].HeaderText	= ResManager.GetString("Res_FormPlace");
			dgvManagerData.Columns[1].HeaderText	= ResManager.GetString("Res_PreviewImage");
			dgvManagerData.Columns[2].HeaderText	= ResManager.GetString("Res_Icon");
			dgvManagerData.Columns[3].HeaderText	= ResManager.GetString("Res_FormDataDetail");
			dgvPoolItems.Columns[0].HeaderText		= ResManager.GetString("Res_PreviewImage");
			dgvPoolItems.Columns[1].HeaderText		= ResManager.GetString("Res_Icon");
			dgvPoolItems.Columns[2].HeaderText		= ResManager.GetString("Res_FormDataDetail");
			
			this.lblContAnaManagerData.LoadResource();
			this.lblDataPoolData.LoadResource();
		}

		/// <summary>
		/// Created in Init and null before that, so every handler below depends on Init having run.
		/// </summary>
		ManagerListControl moManagerControl;		///< 左側のマネージャーコントロール

		/// <summary>
		/// Index i here is the same item as pool grid row i, because both are filled in one loop
		/// and rows are only hidden, never removed; LinkId and the Add handlers rely on this.
		/// </summary>
		List<DisplayDataPoolItem> moData = new List<DisplayDataPoolItem>();		///< 右側 ( FormDataPoolに登録されているデータ ) の表示の為の処理
		/// <summary>
		/// コンストラクタ①
		/// </summary>
		public CtlAddRemoveContAnaFormData()
		{
			InitializeComponent();


			// Add stays disabled until a pool row is selected; dgvPoolItems_SelectionChanged
			// recomputes it after that.
			btnAdd.Enabled = false;
		}

		/// <summary>
		/// 初期化を行います。
		/// </summary>
		/// <param name="oFrameContAna">輪郭解析フレーム</param>
		public void	Init( FrameContAna oFrameContAna )
		{

			// Separate lists make the pool show circles first, then areas, then lines, whatever
			// the order in the document.
			List<DisplayDataPoolItem> oCircleData = new List<DisplayDataPoolItem>();		///< 円ベースフォームデータのリスト
			List<DisplayDataPoolItem> oAreaData   = new List<DisplayDataPoolItem>();		///< 領域ベースフォームデータのリスト
			List<DisplayDataPoolItem> oLineData   = new List<DisplayDataPoolItem>();		///< 線ベースフォームデータのリスト
			
			//		FormDataPoolに登録されているフォームデータのうち輪郭解析専用のもの.
			foreach( IFormData oFormData in DocumentManager.ActiveDocument.Document.FormDataList )
			{
				// Only locus data are taken, and point data are skipped.
				if( oFormData.DataType == E_DataType.LOCUS && oFormData.FormData != E_FormData.POINT )
				{
					if( oFormData.FormData == E_FormData.CIRCLE )
					{
						// Circle data are read as FormDataContAna and kept only if they have a
						// point list.
						var oFormDataContAna = (FormDataContAna) oFormData;
						if( oFormDataContAna.PointList != null )
						{
							var oData = new DisplayDataPoolItem( oFormData, Color.Blue );
							oCircleData.Add( oData );
						}
					}
					else if( oFormData.FormData == E_FormData.AREA )
					{
						var oData = new DisplayDataPoolItem( oFormData, Color.Blue );
						oAreaData.Add( oData );
					}
					else
					{
						// Every other locus type is read as IConnectFormData and likewise kept
						// only if it has a point list.
						var oFormDataConnect = (IConnectFormData) oFormData;
						if( oFormDataConnect.PointList != null )
						{
							var oData = new DisplayDataPoolItem( oFormData, Color.Blue );
							oLineData.Add( oData );
						}
					}
				}
			}
			{
				List<DisplayDataPoolItem> oDataList = new List<DisplayDataPoolItem>();
				oDataList.AddRange( oCircleData );
				oDataList.AddRange( oAreaData );
				oDataList.AddRange( oLineData );

				// With IsOverlapCont set on the current selection, the pool keeps only items that
				// ContAnaManager.IsNominalData accepts.
				if( DocumentManager.ActiveDocument.SelectFormData.IsOverlapCont )
				{
					foreach( var item in oDataList )
					{
						if( ContAnaManager.IsNominalData( item.Data ) )
						{
							moData.Add( item );
						}
					}
				}
				else
				{
					moData.AddRange( oDataList );
				}
				
				//	ダイアログ左側のマネージャ表示用コントロールの初期化
				moManagerControl = new ManagerListControl( oFrameContAna );

				//	ダイアログ右側のフォームデータマネージャ表示用コントロールの初期化
				foreach( DisplayDataPoolItem oData in moData )
				{
					// The new row's index is Rows.Count - 1, which equals this item's index in
					// moData.
					dgvPoolItems.Rows.Add( oData.DataForGrid() );
					foreach( DisplayManagerDataItem item in moManagerControl.Items )
					{
						if( oData.IsSameData( item ) == true )
						{
							// A slot that already holds this data is linked to the row, and the
							// row is hidden so the same data cannot be added twice.
							item.LinkId = dgvPoolItems.Rows.Count - 1;
							dgvPoolItems.Rows[ dgvPoolItems.Rows.Count - 1 ].Visible = false;
						}
					}
					// Leaves no pool row selected, so Add remains disabled until the user picks
					// one.
					dgvPoolItems.ClearSelection();
				}

				//	ダイアログ左側のマネージャーに表示されているフォームデータを表示する
				foreach( DisplayManagerDataItem item in moManagerControl.Items )
				{
					dgvManagerData.Rows.Add( item.DataForGrid() );
					if( item.IsLocked == true )
					{
						// On a locked slot's row, the last cell is aligned top-left with wrapping,
						// and the whole row is shaded gray.
						dgvManagerData.Rows[ dgvManagerData.Rows.Count - 1 ].Cells[ dgvManagerData.Rows[ dgvManagerData.Rows.Count-1 ].Cells.Count - 1 ].Style.Alignment = DataGridViewContentAlignment.TopLeft;
						dgvManagerData.Rows[ dgvManagerData.Rows.Count - 1 ].Cells[ dgvManagerData.Rows[ dgvManagerData.Rows.Count-1 ].Cells.Count - 1 ].Style.WrapMode = DataGridViewTriState.True;
						dgvManagerData.Rows[ dgvManagerData.Rows.Count - 1 ].DefaultCellStyle.BackColor = Color.LightGray;
					}
				}
			}
		}



		/// <summary>
		/// Deleteボタンクリック時の処理です。
		/// </summary>
		/// <param name="sender">イベント発生コントロール</param>
		/// <param name="e">イベントオブジェクト</param>
		void	btnDelete_Click( object sender, System.EventArgs e )
		{
			//	データを空にし、データプール側の選択を解除する
			dgvPoolItems.Rows[ moManagerControl.Items[ dgvManagerData.SelectedRows[0].Index ].LinkId ].Visible = true;
			// Showing and selecting the linked row returns the data to the pool. Selecting it also
			// raises dgvPoolItems_SelectionChanged.
			dgvPoolItems.Rows[ moManagerControl.Items[ dgvManagerData.SelectedRows[0].Index ].LinkId ].Selected = true;
			// Empties the slot, and the next call redraws its row from the emptied data.
			moManagerControl.Items[ dgvManagerData.SelectedRows[0].Index ].Clear();
			
			UpdateManagerRow( dgvManagerData.SelectedRows[0].Index );

			//	ボタンの使用可否を更新
			btnAdd.Enabled    = this.EnabledAddButton();
			// The selected slot is empty now, so there is nothing left to delete.
			btnDelete.Enabled = false;
		}

		/// <summary>
		/// Addボタンクリック時の処理です。
		/// </summary>
		/// <param name="sender">イベント発生コントロール</param>
		/// <param name="e">イベントオブジェクト</param>
		void	btnAdd_Click( object sender, System.EventArgs e )
		{
			// The handler can still be reached with no pool row selected, so it exits quietly.
			if( dgvPoolItems.SelectedRows.Count == 0 )
			{
				return;
			}
			//	選択されているプール中のIndexを取得
			int iDataPooIndex = dgvPoolItems.Rows.IndexOf( dgvPoolItems.SelectedRows[0] );

			//	公称値データを選択したパターン.
			var oNominalData = moData[ iDataPooIndex ].Data as AbstractNominalData;
			// Nominal data can only fill slot 0. Add is enabled for them only while slot 0 holds
			// no data (see EnabledAddButton).
			if( oNominalData != null )
			{
				// Refuses if any filled later slot holds data whose parent is this nominal data.
				for( int i = 1 ; i < moManagerControl.Items.Count ; i++ )
				{
					if( ( moManagerControl.Items[ i ].IsEmpty == false ) && ( oNominalData.IsParentFormData( moManagerControl.Items[ i ].Data ) == true ) )
					{
						TimsMessageBox.ShowInfomationDialog( "Res_ContAna", "J0126300" );
						return;
					}
				}

				//	１番目に追加
				moManagerControl.Items[ 0 ].Copy( moData[ iDataPooIndex ] );
				// Stores the pool index so Delete can show and reselect this row again.
				moManagerControl.Items[ 0 ].LinkId = iDataPooIndex;
				dgvPoolItems.SelectedRows[ 0 ].Visible = false;
				dgvPoolItems.ClearSelection();

				//	ダイアログ左側の表示を更新
				UpdateManagerRow( 0 );
				dgvManagerData.Rows[ 0 ].Selected = true;
				
				//	ダイアログ左側の削除ボタンの使用可否を更新
				btnDelete.Enabled = true;
				return;
			}
			//	座標オフセットフォームデータを選択し、其の親が公称値フォームデータだった場合のチェック
			if ( moData[ iDataPooIndex ].Data is ProcessDataPolar )
			{
				// Offset data whose parent chain reaches the manager's Target are refused with
				// their own message.
				if ( ( (AbstractFormData) moData[ iDataPooIndex ].Data ).SearchParentFormData( (AbstractFormData) moManagerControl.Target ) == true )
				{
					TimsMessageBox.ShowInfomationDialog( "Res_ContAna", "J0126400" );
					return;
				}
			}
			else
			{
				// For other data, refuses when the nominal data in slot 0 is a parent of the
				// selected item.
				if( moManagerControl.Items[ 0 ].IsEmpty == false )
				{
					var oNominalFormData = moManagerControl.Items[ 0 ].Data as AbstractNominalData;
					if( oNominalFormData.IsParentFormData( moData[ iDataPooIndex ].Data ) == true )
					{
						TimsMessageBox.ShowInfomationDialog( "Res_ContAna", "J0126300" );
						return;
					}
				}
			}

			//	２番目以降のマネージャーに追加する
			for( int i = 1 ; i < moManagerControl.Items.Count ; i++ )
			{
				// Uses the first empty slot from index 1. If none is empty, nothing changes and
				// the pool row stays visible.
				if( moManagerControl.Items[ i ].IsEmpty == true )
				{
					moManagerControl.Items[ i ].LinkId = iDataPooIndex;
					moManagerControl.Items[ i ].Copy( moData[ iDataPooIndex ] );
					dgvPoolItems.SelectedRows[ 0 ].Visible = false;
					dgvPoolItems.ClearSelection();

					//	ダイアログ左側の表示を更新
					UpdateManagerRow( i );
					dgvManagerData.Rows[ i ].Selected = true;

					//	ダイアログ左側の削除ボタンの使用可否を更新
					btnDelete.Enabled = true;
					break;
				}
			}
		}

		/// <summary>
		/// 追加ボタン使用可否を取得します。
		/// </summary>
		/// <returns>追加ボタンの使用可否を返します。</returns>
		private	bool	EnabledAddButton()
		{
			// Both guards keep SelectedRows[0] and the moData lookup below from running on an
			// empty selection.
			if( dgvPoolItems.SelectedRows.Count == 0 )
			{
				// 何も選択されていない場合は、使用不可
				return false;
			}
			if( dgvPoolItems.Rows.Count == 0 )
			{
				//	データがない場合は、使用不可
				return false;
			}

			//	Addボタンの使用可否
			int iDataPooIndex = dgvPoolItems.Rows.IndexOf( dgvPoolItems.SelectedRows[0] );
			var oNominalData = moData[ iDataPooIndex ].Data as AbstractNominalData;
			if( oNominalData != null )
			{
				//	公称値はマネージャーの0番目にしか登録できない
				if( moManagerControl.Items[ 0 ].Data != null )
				{
					return false;
				}
				return true;
			}
			else
			{
				// Non-nominal data need a free slot among indices 1 through 10.
				for( int i = 1 ; i < 11 ; i++ )
				{
					if( moManagerControl.Items[ i ].IsEmpty == true )
					{
						return true;
					}
				}
				return false;
			}
		}

		/// <summary>
		/// 左側のデータグリッドを更新します。
		/// </summary>
		///
		/// <param name="iIndex">更新する行のインデックス</param>
		private	void	UpdateManagerRow( int iIndex )
		{
			// Overwrites every cell of the row with the slot's current display values.
			dgvManagerData.Rows[ iIndex ].SetValues( moManagerControl.Items[ iIndex ].DataForGrid() );
		}

		/// <summary>
		/// マネジャーコントロールの選択変更時の処理です。
		/// </summary>
		/// <param name="sender">イベント発生コントロール</param>
		/// <param name="e">イベントオブジェクト</param>
		void dgvManagerData_SelectionChanged( object sender, System.EventArgs e )
		{
			// Empty or locked slots cannot be deleted, nor can anything while no slot is selected
			// (the change that Mono raises while the grid is built, or a row deselected by the user).
			if( dgvManagerData.SelectedRows.Count == 0 )
			{
				btnDelete.Enabled = false;
				return;
			}
			btnDelete.Enabled =	! moManagerControl.Items[ dgvManagerData.SelectedRows[0].Index ].IsEmpty &&
								! moManagerControl.Items[ dgvManagerData.SelectedRows[0].Index ].IsLocked;
		}

		/// <summary>
		/// プールアイテム表示コントロールの選択変更時の処理です。
		/// </summary>
		/// <param name="sender">イベント発生コントロール</param>
		/// <param name="e">イベントオブジェクト</param>
		void dgvPoolItems_SelectionChanged( object sender, System.EventArgs e )
		{
			// Recomputed on every pool selection change, including the ones made from code in Init
			// and Delete.
			btnAdd.Enabled = this.EnabledAddButton();
		}

		/// <summary>
		/// OKボタンの処理です。
		/// </summary>
		/// <returns>OKボタンを押して続ける場合は、trueを返す。</returns>
		public bool ApplyData()
		{
			// Stays true when no slot needs confirmation, so the changes are applied without a
			// prompt.
			bool oContinue = true;

			for( int i = 0 ; i < moManagerControl.Items.Count ; i++ )
			{
				if( moManagerControl.Items[ i ].IsModified == true )
				{
					// A prompt is needed when a modified slot is now empty, or when it started
					// with data and now holds something other than that data.
					if ( moManagerControl.Items[ i ].IsEmpty == true ||
						((moManagerControl.Items[i].InitialData != null) && (moManagerControl.Items[i].InitialData != moManagerControl.Items[i].Data)) )

					{
						// Asks once at most, and the answer decides for all slots together.
						oContinue = TimsMessageBox.ShowYesNoDialog( "Res_ContAna", "Q0108300" );
						break;
					}
				}
			}

			if( oContinue == true )
			{
				// The slots are written back to the manager only when the user goes on. Otherwise
				// the method returns false and the manager is left unchanged.
				moManagerControl.ListToManager();
			}

			return oContinue;
		}
	}
}
