using System.Collections.Generic;
using EDSDKLib;

namespace EOSUtility
{
	/// <summary>
	/// ストロボ設定の OLC 項目の基底クラスです。 Like View/Strobo/strbComboBox it is tied to one
	/// property of a StroboController: the controller names only the changed property, so its value
	/// and its list are read back from the controller and handed to updateValue/updateList.
	/// </summary>
	public class OlcStrbItem : OLCItem
	{
		protected StroboController stroboController;
		protected uint propertyID;
		protected int currentValue;

		/// <summary>
		/// 対象のプロパティ ID
		/// </summary>
		public virtual uint PropertyID
		{
			get { return propertyID; }
			set { propertyID = value; }
		}

		/// <summary>
		/// 現在の値
		/// </summary>
		public virtual int CurrentValue
		{
			get { return currentValue; }
		}

		/// <summary>
		/// 選択できる値の一覧
		/// </summary>
		public virtual List<int> AvailableList
		{
			get { return null; }
		}

		public void setStroboController(StroboController stroboController)
		{
			this.stroboController = stroboController;
			if (this.stroboController != null)
			{
				this.stroboController.StroboPropertyChanged += new PropertyChangedEventHandler(propertyChanged);
				this.stroboController.StroboPropertyDescChanged += new PropertyDescChangedEventHandler(propertyDescChanged);
			}
		}

		private void propertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyID != propertyID)
				return;
			byte value;
			stroboController.GetProperty(propertyID, out value);
			currentValue = value;
			updateValue(sender, new PropertyChangedEventArgs(propertyID, 0, (int)value));
		}

		private void propertyDescChanged(object sender, PropertyDescChangedEventArgs e)
		{
			if (e.PropertyID != propertyID)
				return;
			EDSDK.EdsPropertyDesc desc;
			stroboController.GetPropertyDesc(propertyID, out desc);
			updateList(sender, new PropertyDescChangedEventArgs(propertyID, desc));
		}

		/// <summary>
		/// 値が変わったときの表示の更新（e.Data は int の値）
		/// </summary>
		protected virtual void updateValue(object sender, PropertyChangedEventArgs e)
		{
		}

		/// <summary>
		/// 選択できる値が変わったときの表示の更新
		/// </summary>
		protected virtual void updateList(object sender, PropertyDescChangedEventArgs e)
		{
		}
	}
}
