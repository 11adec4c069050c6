/*
 * Tests BaseSQLiteRepository on a real SQLite file in the temp folder. Each test writes through
 * one repository and reads back through another one opened on the same path. This shows that saved
 * rows reach the file and do not stay only in a single connection. xUnit creates a new class
 * instance for each test, so each test gets its own file, which Dispose deletes afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using GarvaVia.DAL.Storage;
using SQLite;
using Xunit;

namespace GarvaVia.Tests.Core
{
    /// <summary>
    /// BaseSQLiteRepository on a real SQLite file; a second repository over the same file reads
    /// what the first wrote.
    /// </summary>
    public class RepositoryTests : IDisposable
    {
        /// <summary>
        /// Opens a new connection to the same path on every GetConnection call.
        /// </summary>
        class FileSQLite : ISQLite
        {
            readonly string _path;
            public FileSQLite(string path) { _path = path; }
            public SQLiteConnection GetConnection() { return new SQLiteConnection(_path); }
        }

        /// <summary>
        /// The GUID in the file name keeps each test's database apart from the others.
        /// </summary>
        readonly string _path = Path.Combine(Path.GetTempPath(), "garvavia-" + Guid.NewGuid() + ".db3");

        BaseSQLiteRepository Open() { return new BaseSQLiteRepository(new FileSQLite(_path)); }

        public void Dispose() { File.Delete(_path); }

        [Fact]
        public void Save_replaces_the_row_with_the_same_key_and_get_reads_it_from_the_file()
        {
            var repository = Open();
            // Save returns the row's key, 7 here. Saving the same key again replaces the row
            // instead of adding a second one.
            Assert.Equal(7, repository.Save(new Store { StoreId = 7, Name = "Old" }));
            repository.Save(new Store { StoreId = 7, Name = "New" });

            var reopened = Open();
            Assert.Equal("New", Assert.Single(reopened.GetAll<Store>()).Name);
            Assert.Equal("New", reopened.Get<Store>(7).Name);
            // A key with no row gives null, not an exception.
            Assert.Null(reopened.Get<Store>(8));
        }

        [Fact]
        public void New_auto_increment_rows_get_their_ids_and_a_saved_id_replaces_its_row()
        {
            var repository = Open();
            var first = new ContactInfo { ChainId = "1" };
            repository.Save(new List<ContactInfo> { first, new ContactInfo { ChainId = "2" } });
            // The auto-increment id is written back into the object during the list save. That is
            // why saving first again updates its row instead of inserting a third.
            Assert.NotEqual(0, first.Id);

            first.Label = "changed";
            repository.Save(first);

            var rows = Open().GetAll<ContactInfo>();
            Assert.Equal(2, rows.Count);
            Assert.Equal("changed", rows.Find(r => r.Id == first.Id).Label);
        }

        [Fact]
        public void Get_0_on_a_table_without_key_gives_its_first_row_or_null()
        {
            var repository = Open();
            // Company has no key; Get with 0 gives null on an empty table and the first saved row
            // ("A") once rows exist.
            Assert.Null(repository.Get<Company>(0));

            repository.Save(new Company { Name = "A" });
            repository.Save(new Company { Name = "B" });

            Assert.Equal("A", Open().Get<Company>(0).Name);
        }

        [Fact]
        public void GetList_filters_in_memory_over_ignored_properties()
        {
            var repository = Open();
            repository.Save(new List<ProductItem>
            {
                new ProductItem { ProductId = 1, RelatedCategoryIds = new[] { 3, 5 } },
                new ProductItem { ProductId = 2, RelatedCategoryIds = new[] { 4 } }
            });

            // The predicate is an ordinary delegate over the array property, and product 1 must
            // still be found after reopening, so the array's values come back from the file.
            var found = Open().GetList<ProductItem>(i => i.RelatedCategoryIds != null && Array.IndexOf(i.RelatedCategoryIds, 5) >= 0);

            Assert.Equal(1, Assert.Single(found).ProductId);
        }
    }
}
