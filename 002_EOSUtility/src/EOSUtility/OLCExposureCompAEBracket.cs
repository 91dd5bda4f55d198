namespace EOSUtility
{
	/// <summary>
	/// The capture window's exposure compensation item: OLCExposureCompensationStep3, which shows
	/// compensation in thirds or halves as the camera uses.
	/// </summary>
	class OLCExposureCompAEBracket : OLCExposureCompensationStep3
	{
	}
}
