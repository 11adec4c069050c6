/*
 * Contract with one method that opens a given URL string.
 */
namespace GarvaVia.Interface
{
	public interface IBrowser
	{
		void Open(string url);
	}
}
