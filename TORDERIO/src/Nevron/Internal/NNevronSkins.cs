/*
 * Defines an internal class that holds no state and has an empty constructor.
 */
namespace Nevron.Internal
{
	#region NNevronSkins
	internal class NNevronSkins
	{
		public NNevronSkins()
		{
		}
	}
	#endregion
}
