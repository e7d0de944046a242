/*
 * Keeps an element's display-control state as two flag sets: one saying which display items are
 * available, one holding each item's on/off flag. It also keeps a per-dimension-line display list,
 * dimension line conditions and nested child entries. The per-item properties combine the two flag
 * sets through MakeDisplayInfo into None, On or Off, while DimensionLine derives its state from
 * the dimension-line list alone. Copy overwrites this instance's state from another one, and Clone
 * builds a fresh instance and runs Copy on it, so nested children are cloned recursively.
 */
using System.Collections.Generic;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;



namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess {
	/// <summary>
	/// 要素の表示制御に対する情報を定義する
	/// </summary>
	public class ElementDisplayInfo {
		/// <summary>
		/// Gives the availability flag of each display item; a false flag here makes the matching
		/// property report None whatever the other array says.
		/// </summary>
		private ContAna.ContAnaCond.CompositeItem.DisplayArray.DisplayCondArray moElementDisplayEnabled = new ContAna.ContAnaCond.CompositeItem.DisplayArray.DisplayCondArray();
		/// <summary>
		/// Gives each item's on/off flag, which only matters when the matching flag in
		/// moElementDisplayEnabled is true.
		/// </summary>
		private ContAna.ContAnaCond.CompositeItem.DisplayArray.DisplayCondArray moDisplayCondArray = new ContAna.ContAnaCond.CompositeItem.DisplayArray.DisplayCondArray();
		/// <summary>
		/// The three lists have no setters, so their references never change; Copy clears and
		/// refills them in place.
		/// </summary>
		private List<E_DisplayInfo> moDimensionLineDisplayInfoList = new List<E_DisplayInfo>();
		private List<DimensionLineCond> moDimensionLineCondList = new List<DimensionLineCond>();
		private List<ElementDisplayInfo> moElementDisplayInfoList = new List<ElementDisplayInfo>();

		/// <summary>
		/// 要素の表示制御（格納しているメニューの表示可否）
		/// </summary>
		public ContAna.ContAnaCond.CompositeItem.DisplayArray.DisplayCondArray  ElementDisplayEnabled {
			get { return this.moElementDisplayEnabled; }
			// Null is accepted here, and every result property then returns None.
			set { this.moElementDisplayEnabled = value; }
		}

		/// <summary>
		/// 要素の表示制御（格納しているフラグの保持）
		/// </summary>
		public ContAna.ContAnaCond.CompositeItem.DisplayArray.DisplayCondArray DisplayCondArray {
			get { return this.moDisplayCondArray; }
			set { this.moDisplayCondArray = value; }
		}

		/// <summary>
		/// Button display information dimension line.
		/// </summary>
		public List<E_DisplayInfo> DimensionLineDisplayInfoList {
			get { return this.moDimensionLineDisplayInfoList; }
		}

		/// <summary>
		/// 外部設定寸法線リスト
		/// </summary>
        public List<DimensionLineCond> DimensionLineCondList
        {
            get { return this.moDimensionLineCondList; }
		}

		/// <summary>
		/// 変数リストを取得する。
		/// </summary>
		public List<ElementDisplayInfo> ElementDisplayInfoList {
			get { return this.moElementDisplayInfoList; }
		}

		/// <summary>
		/// インスタンスの値をコピーする。
		/// </summary>
		/// <param name="oElementDisplayInfo">コピーもと</param>
		public void Copy(ElementDisplayInfo oElementDisplayInfo) {
			// Copy runs on this instance's own arrays instead of taking the source's references.
			this.ElementDisplayEnabled.Copy(oElementDisplayInfo.ElementDisplayEnabled);
			this.DisplayCondArray.Copy(oElementDisplayInfo.DisplayCondArray);

			this.DimensionLineDisplayInfoList.Clear();
			foreach (E_DisplayInfo uDimensionLineDisplayInfo in oElementDisplayInfo.DimensionLineDisplayInfoList) {
				this.DimensionLineDisplayInfoList.Add(uDimensionLineDisplayInfo);
			}

			this.DimensionLineCondList.Clear();
			foreach (DimensionLineCond oDimensionLineParameter in oElementDisplayInfo.DimensionLineCondList) {
				// Null entries are kept as null, so each position still matches the same position
				// in the source list.
				if (oDimensionLineParameter != null) {
					this.DimensionLineCondList.Add(oDimensionLineParameter.Clone());
				} else {
					this.DimensionLineCondList.Add(null);
				}
			}

			this.ElementDisplayInfoList.Clear();
			foreach (ElementDisplayInfo uElementDisplayInfo in oElementDisplayInfo.ElementDisplayInfoList) {
				// Each child is cloned through Clone, which calls Copy again, so the whole child
				// tree is rebuilt to any depth.
				ElementDisplayInfo tElementDisplayInfo = uElementDisplayInfo.Clone();
				this.ElementDisplayInfoList.Add(tElementDisplayInfo);
			}
		}

		/// <summary>
		/// インスタンスと同じ値を持つインスタンスを作成する。
		/// </summary>
		public ElementDisplayInfo Clone() {
			// The new instance starts with fresh empty fields, so Copy fills it without touching
			// anything this instance owns.
			ElementDisplayInfo tElementDisplayInfo = new ElementDisplayInfo();
			tElementDisplayInfo.Copy(this);

			return tElementDisplayInfo;
		}

		/// <summary>
		/// 要素ラベルの表示制御情報を取得。
		/// </summary>
        public E_DisplayInfo
            ElementLabel
        {
            get
            {
                // Only ElementDisplayEnabled is checked for null; DisplayCondArray is read without
                // a check on the next path.
                if (this.ElementDisplayEnabled == null)
                {
                    return E_DisplayInfo.None;
                }
                else
                {
                    // Example: availability true and flag false gives Off; availability false
                    // gives None whatever the flag is.
                    return MakeDisplayInfo(this.ElementDisplayEnabled.ElementLabel.DisplayFlag, this.DisplayCondArray.ElementLabel.DisplayFlag);
                }
            }
		}

		/// <summary>
		/// リーダ線の表示制御情報を取得。
		/// </summary>
        public E_DisplayInfo
            Leader
        {
            get
            {
                if (this.ElementDisplayEnabled == null)
                {
                    return E_DisplayInfo.None;
                }
                else
                {
                    return MakeDisplayInfo(this.ElementDisplayEnabled.Leader.DisplayFlag, this.DisplayCondArray.Leader.DisplayFlag);
                }
            }
		}

		/// <summary>
		/// 幾何要素交点の表示制御情報を取得。
		/// </summary>
        public E_DisplayInfo
            GeometricElementPoint
        {
            get
            {
                if (this.ElementDisplayEnabled == null)
                {
                    return E_DisplayInfo.None;
                }
                else
                {
                    return MakeDisplayInfo(this.ElementDisplayEnabled.GeometricElementPoint.DisplayFlag, this.DisplayCondArray.GeometricElementPoint.DisplayFlag);
                }
            }
		}

		/// <summary>
		/// 幾何図形の表示制御情報を取得。
		/// </summary>
        public E_DisplayInfo
            GeometricFigure
        {
            get
            {
                if (this.ElementDisplayEnabled == null)
                {
                    return E_DisplayInfo.None;
                }
                else
                {
                    return MakeDisplayInfo(this.ElementDisplayEnabled.GeometricFigure.DisplayFlag, this.DisplayCondArray.GeometricFigure.DisplayFlag);
                }
            }
		}

		/// <summary>
		/// 演算点の表示制御情報を取得。
		/// </summary>
        public E_DisplayInfo 
            CalcPoint
        {
            get
            {
                if (this.ElementDisplayEnabled == null)
                {
                    return E_DisplayInfo.None;
                }
                else
                {
                    return MakeDisplayInfo(this.ElementDisplayEnabled.CalcPoint.DisplayFlag, this.DisplayCondArray.CalcPoint.DisplayFlag);
                }
            }
		}

		/// <summary>
		/// 寸法線の表示制御情報を取得。
		/// </summary>
        public E_DisplayInfo 
            DimensionLine
        {
            get
            {
                // None stays the result when the list is empty or holds only None entries.
                E_DisplayInfo tDisplayInfo = E_DisplayInfo.None;
                if (this.ElementDisplayEnabled == null)
                {
                    return E_DisplayInfo.None;
                }
                else
                {
                    // The two flag arrays play no part here beyond the null check above. The first
                    // On ends the loop at once, and any Off only matters if no On follows it. For
                    // example, [None, Off, None] gives Off and [Off, On] gives On.
                    foreach (E_DisplayInfo tDis in this.DimensionLineDisplayInfoList)
                    {
                        if (tDis == E_DisplayInfo.On)
                        {
                            return E_DisplayInfo.On;
                        }
                        else if (tDis == E_DisplayInfo.Off)
                        {
                            tDisplayInfo = E_DisplayInfo.Off;
                        }
                    }
                    return tDisplayInfo;
                }
			}
		}

		/// <summary>
		/// 表示情報を取得。
		/// </summary>
		/// <param name="tVisible">表示可否</param>
		/// <param name="tEnabled">有効化</param>
		/// <returns></returns>
        private E_DisplayInfo MakeDisplayInfo(
            bool tVisible
            , bool tEnabled )
        {
			// Visibility is checked before the enabled flag, so an item that is not visible always
			// reports None. Only visible items are then split into On or Off.
			if (tVisible == false) {
				return E_DisplayInfo.None;
			}

			if (tEnabled == true) {
				return E_DisplayInfo.On;
			}

			return E_DisplayInfo.Off;
		}
	}
}
