/*
 * Wraps the SQLite repository with generic save, delete and load helpers for BaseEntity and
 * IEntity types. SaveStorage, SaveEntity and SaveListEntity clear every row of the type before
 * writing, so the table holds a single record or a single list. Save and SaveList add rows without
 * clearing. LoadStorage returns the last row of such a table. The repository is resolved from the
 * service locator on each access, so the locator must be set up before any call.
 */
using System.Collections.Generic;
using SQLite;
using CommonServiceLocator;
using GarvaVia.Resources;

namespace GarvaVia
{
    public class AppStorage
    {
        public BaseSQLiteRepository Repository {
            get {
                return ServiceLocator.Current.GetInstance<BaseSQLiteRepository> ();
            }
        }

        public AppStorage ()
        {
        }

        public void SaveStorage<TStorage>(TStorage storage) where TStorage : BaseEntity, new ()
        {
            // Clearing happens even when storage is null, so passing null empties the table.
            Repository.DeleteAll<TStorage> ();
            if (storage != null) {
                // The Id returned by the repository's Save is copied back onto the object.
                storage.Id = Repository.Save<TStorage> (storage);
            }
        }

        public void SaveListEntity<TStorage>(IList<TStorage> storages) where TStorage : class, IEntity, new ()
		{
            // A null list also leaves the table empty.
            Repository.DeleteAll<TStorage> ();
            if (storages != null) {
                Repository.Save (storages);
            }
        }

        public void SaveEntity <TStorage>(TStorage storage) where TStorage : class, IEntity, new ()
        {
            Repository.DeleteAll<TStorage> ();
            if (storage != null) {
                storage.Id = Repository.Save (storage);
            }
        }

        public void Save <TStorage>(TStorage storage) where TStorage : BaseEntity, new ()
        {
            if (storage != null) {
                storage.Id = Repository.Save<TStorage> (storage);
            }
        }

        public void SaveList<TStorage>(IList<TStorage> storages) where TStorage : BaseEntity, new ()
        {
            // Unlike SaveListEntity, nothing is deleted, and an empty list makes no repository
            // call.
            if (storages != null && storages.Count > 0) {
                Repository.Save (storages);
            }
        }

        public void DeleteStorage <TStorage> () where TStorage : BaseEntity, new ()
        {
            Repository.DeleteAll<TStorage> ();
        }

        public void DeleteEntity <TStorage> () where TStorage : class, IEntity, new ()
        {
            Repository.DeleteAll<TStorage> ();
        }

        public void Delete<TStorage>(TStorage t) where TStorage : BaseEntity, new ()
        {
            Repository.Delete<TStorage> (t);
        }

        public TStorage LoadStorage<TStorage>() where TStorage : BaseEntity, new ()
        {
            List<TStorage> items = Repository.GetAll<TStorage> ();
            // With rows [A, B, C] this returns C; with no rows it returns null.
            if (items.Count > 0)
                return items [items.Count - 1];

            return default(TStorage);            
        }

        public List<TStorage> LoadListStorage<TStorage>() where TStorage : BaseEntity, new()
        {
            return Repository.GetAll<TStorage>(); 
        }

        public List<TStorage> LoadListEntity<TStorage>() where TStorage : class, IEntity, new()
        {
            return Repository.GetAll<TStorage>(); 
        }

        public TStorage LoadEntity<TStorage>() where TStorage : class, IEntity, new ()
        {
            return Repository.Get<TStorage>(0); 
        }
    }
}
