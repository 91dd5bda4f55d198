/*
 * Picks a flash controller version from a camera model ID; the listed IDs map to V1 or V2, and any
 * other ID yields null.
 */
namespace EOSUtility {
	public class StroboFactory
	{
		public StroboFactory()
		{
		}
		public StroboController CreateStroboController(uint modelID){
			StroboController sc = null;
			switch( modelID ){
				case 2147484240:
				case 2147484272:
				case 2147484295:
					sc = new StroboControllerV2();
					break;
				case 2147484184:
				case 2147484289:
					sc = new StroboControllerV1();
					break;
				default:
					sc = null;
					break;
			}
			return sc;
		}
	}
}
