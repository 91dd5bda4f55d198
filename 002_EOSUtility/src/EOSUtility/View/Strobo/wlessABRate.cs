/*
 * Fills the inherited propertyDictionary of a strobe combo box with thirteen A:B ratio labels.
 * Index 0 is 8:1, index 6 is 1:1 and index 12 is 1:8, with each step changing the ratio by a
 * factor of about 1.4.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace EOSUtility.View.Strobo
{
	public class wlessABRate : strbComboBox
	{
		private IContainer components = null;

		public wlessABRate()
		{
			InitializeComponent();
			propertyDictionary = new Dictionary<int, string>();
			// Leading spaces pad each side to three characters so that the colons line up.
			propertyDictionary.Add(0, "  8:  1");
			propertyDictionary.Add(1, "5.6:  1");
			propertyDictionary.Add(2, "  4:  1");
			propertyDictionary.Add(3, "2.8:  1");
			propertyDictionary.Add(4, "  2:  1");
			propertyDictionary.Add(5, "1.4:  1");
			propertyDictionary.Add(6, "  1:  1");
			propertyDictionary.Add(7, "  1:1.4");
			propertyDictionary.Add(8, "  1:  2");
			propertyDictionary.Add(9, "  1:2.8");
			propertyDictionary.Add(10, "  1:  4");
			propertyDictionary.Add(11, "  1:5.6");
			propertyDictionary.Add(12, "  1:  8");
		}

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
	}
}
