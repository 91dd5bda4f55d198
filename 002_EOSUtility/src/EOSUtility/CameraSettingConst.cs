namespace EOSUtility.CameraSetting
{
	/// <summary>
	/// Camera values the capture window compares by name.
	/// </summary>
	public static class CameraSettingConst
	{
		public static class AEModeValue
		{
			public const uint Movie = EDSDKLib.EDSDK.AEMode_Movie;
		}

		/// <summary>The camera's movie switch (0x01000422).</summary>
		public static class MovieSwStatus
		{
			public const uint Off = 0;
			public const uint On = 1;
		}

		public static class LensStatus
		{
			/// <summary>No lens, or the camera still preparing it.</summary>
			public const uint Null = 0;
		}

		/// <summary>
		/// Model IDs: CameraModelKNNN serves 0x80000NNN (K218 has the movie settings dialog of its
		/// own, K232's first model has no movie settings).
		/// </summary>
		public static class ModelID
		{
			public const uint SelnevelEOS7D = 0x80000218;
			public const uint SelnevelEOS7D2 = 0x80000232;
		}
	}
}
