/*
 * Stores favourite locations in an SQLite file in the app's files folder and lists, looks up,
 * inserts and deletes them by location id.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.Content;
using AgrarWetter.Models;
using SQLite;

namespace AgrarWetter.Utils.DataBase
{
    public class DataRepository
    {
        private const string DatabaseName = "AgrarWetter.db3";

        private readonly SQLiteConnection _connection;

        public DataRepository(Context context)
        {
            _connection = new SQLiteConnection(Path.Combine(context.FilesDir.AbsolutePath, DatabaseName));
            // Creates the table only if it does not exist yet, so rows from earlier runs are kept.
            _connection.CreateTable<Favorites>();
        }

        public List<Favorites> GetAllFavorites()
        {
            return _connection.Table<Favorites>().ToList();
        }

        public bool IsInFavorites(int locationId)
        {
            return _connection.Table<Favorites>().Any(f => f.LocationId == locationId);
        }

        public void AddFavorit(int locationId, string name)
        {
            // No check for an existing entry: calling this twice for one location inserts two
            // rows, unless the Favorites model declares a unique key.
            _connection.Insert(new Favorites { LocationId = locationId, Name = name });
        }

        public void DeleteFavorit(int locationId)
        {
            // Removes every row with that location id; finding none is not an error.
            _connection.Table<Favorites>().Delete(f => f.LocationId == locationId);
        }
    }
}
