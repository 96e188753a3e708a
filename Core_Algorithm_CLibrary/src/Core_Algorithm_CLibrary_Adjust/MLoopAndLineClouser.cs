/*
 * Holds line and loop closure arrays side by side; either may stay null.
 */
namespace Core_Algorithm_CLibrary_Adjust
{
	public class MLoopAndLineClouser
	{
		public MLevelCloseInfo[] LineClouser;

		public MLevelCloseInfo[] LoopClouser;
	}
}
