/*
 * Sort orders with values Recent 0 and Alpha 1.
 */
namespace GarvaVia
{
	public enum OrderBy
	{
		Recent = 0,
		Alpha
	}
}
