using System;
using System.Collections.Generic;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace EOSUtility
{
	/// <summary>
	/// OLC 項目の描画を受け持つクラスです。
	/// Each value of type T has, per item status, a set of images drawn at numbered child
	/// locations. An image is given either as an Image or as a name read from Resource.
	/// </summary>
	public class OLCWindow<T>
	{
		/// <summary>
		/// One image of a set: where it goes and what it is.
		/// </summary>
		private class Part
		{
			public int Location;
			public Image Image;
			public string Name;
		}

		private List<Point> childLocations = new List<Point>();
		private Dictionary<T, Dictionary<OLCItem.ItemStatus, List<Part>>> table = new Dictionary<T, Dictionary<OLCItem.ItemStatus, List<Part>>>();
		private Dictionary<string, Image> loaded = new Dictionary<string, Image>();
		private OLCItem.ItemStatus status = OLCItem.ItemStatus.Normal;
		private Size olcSize = Size.Empty;
		private ResourceManager resource;
		private T currentValue;

		/// <summary>
		/// 表示する値
		/// </summary>
		public T CurrentValue
		{
			get { return currentValue; }
			set { currentValue = value; }
		}

		/// <summary>
		/// 画像名を引くリソース（既定は CaptureResource）
		/// </summary>
		public ResourceManager Resource
		{
			get { return resource ?? CaptureResource.ResourceManager; }
			set { resource = value; loaded.Clear(); }
		}

		#region 登録

		/// <summary>
		/// 描画位置を追加し、その番号を文字列で返す
		/// </summary>
		public string addChildLocation(Point location)
		{
			childLocations.Add(location);
			return (childLocations.Count - 1).ToString();
		}

		public void clearChildLocation()
		{
			childLocations.Clear();
		}

		/// <summary>
		/// 描画範囲の大きさ。 Images are clipped to it.
		/// </summary>
		public void setOlcSize(Size size)
		{
			olcSize = size;
		}

		/// <summary>
		/// 状態と値に対応するイメージ（描画位置番号とイメージの組）を登録する。 A new set replaces the
		/// one registered before for the same status and value.
		/// </summary>
		public void add(Control owner, OLCItem.ItemStatus itemStatus, T value, params KeyValuePair<int, Image>[] images)
		{
			List<Part> parts = new List<Part>();
			foreach (KeyValuePair<int, Image> pair in images)
				parts.Add(new Part { Location = pair.Key, Image = pair.Value });
			set(itemStatus, value, parts);
		}

		/// <summary>
		/// 描画位置（addChildLocation の戻り値）とリソース名を交互に並べて登録する
		/// </summary>
		public void addNormal(T value, params string[] locationAndNames)
		{
			addByName(OLCItem.ItemStatus.Normal, value, locationAndNames);
		}

		public void addMouseOver(T value, params string[] locationAndNames)
		{
			addByName(OLCItem.ItemStatus.MouseOver, value, locationAndNames);
		}

		public void addFocused(T value, params string[] locationAndNames)
		{
			addByName(OLCItem.ItemStatus.Focused, value, locationAndNames);
		}

		public void addDisable(T value, params string[] locationAndNames)
		{
			addByName(OLCItem.ItemStatus.Disable, value, locationAndNames);
		}

		private void addByName(OLCItem.ItemStatus itemStatus, T value, string[] locationAndNames)
		{
			List<Part> parts = new List<Part>();
			for (int i = 0; i + 1 < locationAndNames.Length; i += 2)
				parts.Add(new Part { Location = int.Parse(locationAndNames[i]), Name = locationAndNames[i + 1] });
			set(itemStatus, value, parts);
		}

		private void set(OLCItem.ItemStatus itemStatus, T value, List<Part> parts)
		{
			Dictionary<OLCItem.ItemStatus, List<Part>> byStatus;
			if (!table.TryGetValue(value, out byStatus))
			{
				byStatus = new Dictionary<OLCItem.ItemStatus, List<Part>>();
				table.Add(value, byStatus);
			}
			byStatus[itemStatus] = parts;
		}

		/// <summary>
		/// 名前で登録したイメージをリソースから読み直す
		/// </summary>
		public void UpdateList()
		{
			loaded.Clear();
		}

		#endregion

		#region 描画

		/// <summary>
		/// 項目の状態が変わったときに呼ばれる（OLCItem.StatusChanged に登録する）
		/// </summary>
		public void StatusChanged(object sender, EventArgs e)
		{
			OLCItem item = sender as OLCItem;
			if (item != null)
				status = item.Status;
		}

		/// <summary>
		/// 現在の状態と値に登録されたイメージを描画する。 A value without images for the current
		/// status is drawn with the images of another status registered for it; a value without
		/// any draws nothing, and a missing image is left out.
		/// </summary>
		public void OnPaint(Control control, PaintEventArgs e)
		{
			Dictionary<OLCItem.ItemStatus, List<Part>> byStatus;
			if (currentValue == null || !table.TryGetValue(currentValue, out byStatus) || byStatus.Count == 0)
				return;

			List<Part> parts;
			if (!byStatus.TryGetValue(status, out parts) && !byStatus.TryGetValue(OLCItem.ItemStatus.Normal, out parts))
			{
				foreach (List<Part> any in byStatus.Values)
				{
					parts = any;
					break;
				}
			}

			if (olcSize != Size.Empty)
				e.Graphics.SetClip(new Rectangle(Point.Empty, olcSize));
			foreach (Part part in parts)
			{
				Image image = (part.Image != null) ? part.Image : load(part.Name);
				if (image == null || part.Location < 0 || part.Location >= childLocations.Count)
					continue;
				Point p = childLocations[part.Location];
				e.Graphics.DrawImage(image, p.X, p.Y, image.Width, image.Height);
			}
			if (olcSize != Size.Empty)
				e.Graphics.ResetClip();
		}

		private Image load(string name)
		{
			if (name == null)
				return null;
			Image image;
			if (!loaded.TryGetValue(name, out image))
			{
				image = Resource.GetObject(name) as Image;
				loaded[name] = image;
			}
			return image;
		}

		#endregion
	}
}
