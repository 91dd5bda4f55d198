/*
 * Fills the inherited propertyDictionary of a strobe combo box with the channel numbers 1 to 256,
 * each keyed by its own value.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace EOSUtility.View.Strobo
{
	public class wlessChannel : strbComboBox
	{
		private IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}

		public wlessChannel()
		{
			InitializeComponent();
			propertyDictionary = new Dictionary<int, string>();
			for (int i = 1; i <= 256; i++)
			{
				// Each label is the plain decimal text of its key.
				propertyDictionary.Add(i, i.ToString());
			}
		}
	}
}
