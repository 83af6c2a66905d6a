/*
 * Internal sealed type with no members beyond an empty constructor.
 */
namespace exchangeNorneniaOwaNetMvc.Models
{
	internal sealed class Settings
	{
		public Settings()
		{
		}
	}
}
