/*
 * Holds one ResourceManager reading the assembly's embedded BradeMex.Properties.Resources
 * resources.
 */
namespace BradeMex.Properties
{
	using System.Resources;

	internal static class Resources
	{
		internal static readonly ResourceManager ResourceManager = new ResourceManager("BradeMex.Properties.Resources", typeof(Resources).Assembly);
	}
}
