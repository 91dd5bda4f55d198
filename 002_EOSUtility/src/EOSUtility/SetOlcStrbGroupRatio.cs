using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using EDSDKLib;
using EOSUtility.View.Strobo;

namespace EOSUtility
{
	/// <summary>
	/// The choice of the firing groups (OlcStrbGroupRatio): one button for each value the flash
	/// allows, 0 to 2 the external flashes (all, A:B, A:B C) and 3 to 5 the same with the built-in
	/// flash. Closing returns the focused button's value.
	/// </summary>
	public class SetOlcStrbGroupRatio : SetOlcStrbChoice
	{
		/// <summary>
		/// The camera whose "all" groups have images of their own, with the text drawn over them.
		/// </summary>
		private const uint AllTextCameraID = 2147484295u;

		private bool ettl2 = true;
		private uint ownerCameraID;
		private EdsCFParse.EdsStroboTragetFlash targetFlash;

		/// <summary>
		/// True in the E-TTL II flash mode; other modes show the A B C groups without a ratio.
		/// </summary>
		public bool ETTL2
		{
			get { return ettl2; }
			set { ettl2 = value; }
		}

		public uint OwnerCameraID
		{
			get { return ownerCameraID; }
			set { ownerCameraID = value; }
		}

		public EdsCFParse.EdsStroboTragetFlash TargetFlash
		{
			get { return targetFlash; }
			set { targetFlash = value; }
		}

		public Font TextFont
		{
			set
			{
				foreach (CustomControl.BitmapButton button in this.buttons)
				{
					button.Font = value;
				}
			}
		}

		public TextRenderingHint TextRendering
		{
			set
			{
				foreach (CustomControl.BitmapButton button in this.buttons)
				{
					button.TextRendering = value;
				}
			}
		}

		public SetOlcStrbGroupRatio() : base(StringTable.STR_FLASH_FIRING_GROUP, 6, 3, new Size(110, 32))
		{
			this.Name = "SetOlcStrbGroupRatio";
		}

		/// <summary>
		/// Fills the buttons in list order; values outside 0 to 5 and buttons past the list stay
		/// hidden.
		/// </summary>
		public void SetAvailableList(List<int> desc)
		{
			int n = 0;
			clearButtons();
			foreach (int value in desc)
			{
				Image[] images = groupImages(value);
				if (images == null || n >= this.buttons.Length)
				{
					continue;
				}
				this.buttons[n].ImageNormal = images[0];
				this.buttons[n].ImageMouseOver = images[1];
				this.buttons[n].ImageFocused = images[2];
				showButton(n++, value, groupText(value));
			}
		}

		/// <summary>
		/// The normal, mouse-over and focused images of a value, as OlcStrbGroupRatio shows it.
		/// </summary>
		private Image[] groupImages(int value)
		{
			bool all2 = (this.ownerCameraID == AllTextCameraID);
			switch (value)
			{
				case 0:
					return all2 ? new Image[] { StroboResource.EU_FIRING_GROUP_ALL2_N, StroboResource.EU_FIRING_GROUP_ALL2_R, StroboResource.EU_FIRING_GROUP_ALL2_C }
						: new Image[] { StroboResource.EU_FIRING_GROUP_ALL_N, StroboResource.EU_FIRING_GROUP_ALL_R, StroboResource.EU_FIRING_GROUP_ALL_C };
				case 1:
					return new Image[] { StroboResource.EU_FIRING_GROUP_AB_N, StroboResource.EU_FIRING_GROUP_AB_R, StroboResource.EU_FIRING_GROUP_AB_C };
				case 2:
					return this.ettl2 ? new Image[] { StroboResource.EU_FIRING_GROUP_ABC_N, StroboResource.EU_FIRING_GROUP_ABC_R, StroboResource.EU_FIRING_GROUP_ABC_C }
						: new Image[] { StroboResource.EU_FIRING_GROUP_M_ABC_N, StroboResource.EU_FIRING_GROUP_M_ABC_R, StroboResource.EU_FIRING_GROUP_M_ABC_C };
				case 3:
					return all2 ? new Image[] { StroboResource.EU_FIRING_GROUP_BUILTIN_ALL2_N, StroboResource.EU_FIRING_GROUP_BUILTIN_ALL2_R, StroboResource.EU_FIRING_GROUP_BUILTIN_ALL2_C }
						: new Image[] { StroboResource.EU_FIRING_GROUP_BUILTIN_ALL_N, StroboResource.EU_FIRING_GROUP_BUILTIN_ALL_R, StroboResource.EU_FIRING_GROUP_BUILTIN_ALL_C };
				case 4:
					return new Image[] { StroboResource.EU_FIRING_GROUP_BUILTIN_AB_N, StroboResource.EU_FIRING_GROUP_BUILTIN_AB_R, StroboResource.EU_FIRING_GROUP_BUILTIN_AB_C };
				case 5:
					return this.ettl2 ? new Image[] { StroboResource.EU_FIRING_GROUP_BUILTIN_ABC_N, StroboResource.EU_FIRING_GROUP_BUILTIN_ABC_R, StroboResource.EU_FIRING_GROUP_BUILTIN_ABC_C }
						: new Image[] { StroboResource.EU_FIRING_GROUP_M_BUILTIN_ABC_N, StroboResource.EU_FIRING_GROUP_M_BUILTIN_ABC_R, StroboResource.EU_FIRING_GROUP_M_BUILTIN_ABC_C };
			}
			return null;
		}

		private string groupText(int value)
		{
			if ((value == 0 || value == 3) && this.ownerCameraID == AllTextCameraID)
			{
				return StringTable.STR_FLASH_GROUP_ALL;
			}
			switch (value)
			{
				case 0: return StroboResources.STR_STROBO_WIRELESS_GROUP_A;
				case 1: return StroboResources.STR_STROBO_WIRELESS_GROUP_AB;
				case 2: return StroboResources.STR_STROBO_WIRELESS_GROUP_ABC;
				case 3: return StroboResources.STR_STROBO_WIRELESS_GROUP_BUILTIN_A;
				case 4: return StroboResources.STR_STROBO_WIRELESS_GROUP_BUILTIN_AB;
				default: return StroboResources.STR_STROBO_WIRELESS_GROUP_BUILTIN_ABC;
			}
		}
	}
}
