/*
 * Builds an editable list of display items from the ContAnaManager's form data slots and writes
 * the user's changes back to the manager. The constructor takes a snapshot once, callers edit the
 * items in Items, and then they call ListToManager. List index i always stands for slot i: slot 0
 * is the design-value slot and later slots are numbered measure slots, each labelled by a resource
 * key. ListToManager runs its removal passes before its add pass and redraws the frame only after
 * a change.
 */
using System.Collections.Generic;
using System.Drawing;

using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.DiplayForm;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.FormDataAddRemove
{
    // Managerのリスト表示、更新を扱う
    internal class ManagerListControl
    {
        FrameContAna moFrameContAna;
        /// <summary>
        /// Read from the frame once, in the constructor; if the frame later gets a different
        /// manager, this control does not follow it.
        /// </summary>
        ContAnaManager moTarget;

        // DisplayManagerDataItemのList
        List<DisplayManagerDataItem> moManagerData = new List<DisplayManagerDataItem>();
        
        public ManagerListControl(FrameContAna oFrameContAna)
        {
            moFrameContAna = oFrameContAna;
            moTarget = moFrameContAna.ContAnaManager;

            // Filling the list here fixes each item's InitialData as the data linked at this
            // moment, and IsModified later compares against that snapshot.
            ListFromManager();
        }

        // リスト化
        private void ListFromManager()
        {
            // Clearing first keeps the list index equal to the slot index, because ListToManager
            // passes i straight to the manager.
            moManagerData.Clear();

            for (int i = 0; i < moTarget.FormDataManager.FormDataInfoList.Count; i++)
            {
                FormDataInfo oFormDataInfo = moTarget.FormDataManager.FormDataInfoList[i];

                if (i == 0) // DesignValue
                {
                    if (oFormDataInfo.ConnectionFormDataInfo == null)
                    {
                        moManagerData.Add(DisplayManagerDataItem.CreateEmpty("Res_DesignValueData"));
                    }
                    else
                    {
                        // In the design slot, a lock is forced only when the data is a
                        // PoolFormData with ParentIndex 0. Locked data is drawn red and other data
                        // blue, and linked data of any other type stays unlocked.
                        bool tForceLock = false;
                        PoolFormData oPoolFormData = oFormDataInfo.ConnectionFormDataInfo as PoolFormData;
                        if(oPoolFormData != null)
                        {
                            tForceLock = (oPoolFormData.ParentIndex == 0);
                        }

                        moManagerData.Add(new DisplayManagerDataItem("Res_DesignValueData",
                                          oFormDataInfo.ConnectionFormDataInfo.ConnectFormData,
                                          tForceLock ? Color.Red : Color.Blue,
                                          tForceLock)); // 思考データ等で使われているものはLock
                    }

                }
                else   // 個別Data
                {
                    if (oFormDataInfo.ConnectionFormDataInfo == null)
                    {
                        // Measure keys carry the slot number, so slot 3 becomes Res_MeasureData3.
                        moManagerData.Add(DisplayManagerDataItem.CreateEmpty("Res_MeasureData" + i.ToString()));
                    }
                    else
                    {
                        // Unlike slot 0, a measure slot whose data is not a PoolFormData is always
                        // locked, and measure items are drawn blue either way.
                        bool tForceLock = false;
                        PoolFormData oPoolFormData = oFormDataInfo.ConnectionFormDataInfo as PoolFormData;
                        if (oPoolFormData != null)
                        {
                            tForceLock = (oPoolFormData.ParentIndex == 0);
                        }
                        else
                        {
                            tForceLock = true;
                        }

                        moManagerData.Add(new DisplayManagerDataItem("Res_MeasureData" + i.ToString(),
                                                                     oFormDataInfo.ConnectionFormDataInfo.ConnectFormData,
                                                                     Color.Blue,
                                                                     tForceLock));   // 思考データ等で使われているものはLock
                    }
                }
            }
        }

        // List変更部分から FrameContAnaを更新
        public void ListToManager()
        {
            bool tModified = false;

            // 消除系
            for (int i = 0; i < moManagerData.Count; i++)
            {
                DisplayManagerDataItem oItem = moManagerData[i];
                if (oItem.IsModified && oItem.IsEmpty)  //消除要
                {                    
                    moTarget.RectFormDelete(moFrameContAna, i); // 線の描画などを消す
                    moTarget.FormDataManager.RemoveFormData(i); // Managerから消す
                    tModified = true;
                    
                }
            }
            // Second pass: a changed item that had initial data and now holds other data has the
            // old data removed by reference, so the slot is cleared before the new data is linked
            // below.
            for (int i = 0; i < moManagerData.Count; i++)
            {
                DisplayManagerDataItem oItem = moManagerData[i];
                if (oItem.IsModified && !oItem.IsEmpty && oItem.InitialData != null) // 消去要 残す条件
                {
                    moTarget.RectFormDelete(moFrameContAna, i); // 線の描画などを消す
                    moTarget.FormDataManager.RemoveFormData(oItem.InitialData); // Managerから消す;
                    tModified = true;
                }
            }

            // 追加系
            for (int i = 0; i < moManagerData.Count; i++)
            {
                DisplayManagerDataItem oItem = moManagerData[i];
                if (oItem.IsModified && !oItem.IsEmpty ) // 消去要 残す条件
                {
                   moTarget.FormDataManager.AddFormParentDataLink(i, oItem.Data);
                   tModified = true;
                }
            }

            if (tModified)
            {//-- 渓流項目数が変わり処理方法に影響がある場合のみ再描画
                // Redraws only when something changed and the manager is in rectangular-coordinate
                // mode.
                if( E_ContAnaCoordinateMode.RectCoord == moFrameContAna.ContAnaManager.FormDataManager.ActiveProcessCoordinateMode )
                {
                    moFrameContAna.InitDataArea();
                }
            }
        }

        /// <summary>
        /// Returns the live list, not a copy; ListToManager reads the changes made to these items.
        /// </summary>
        public List<DisplayManagerDataItem> Items
        {
            get { return moManagerData; }
        }

        internal ContAnaManager Target
        {
            get { return moTarget; }
        }
    }
}
