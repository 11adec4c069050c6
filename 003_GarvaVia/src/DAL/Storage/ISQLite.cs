/*
 * Contract that hands out a SQLite-net SQLiteConnection.
 */
using SQLite;

namespace GarvaVia.DAL.Storage
{
	public interface ISQLite
	{
		SQLiteConnection GetConnection();
	}
}
