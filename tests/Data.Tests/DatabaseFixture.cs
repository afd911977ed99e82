using System;
using System.IO;
using CaldeRa.Clozapine.Data;
using CaldeRa.Clozapine.Data.Sql;
using CaldeRa.Talmevik.Data.Common.Repository;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Data.Tests
{
    /// <summary>
    /// Makes the test database (App.config's TalmevikContext) anew from the shipped schema and first
    /// data, through the same initializer the registry's start calls.
    /// </summary>
    public class DatabaseFixture
    {
        public const int AdminId = 1;

        public DatabaseFixture()
        {
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DataTests.db"));
            CreatedSchema = DatabaseInitializer.EnsureCreated();
            AppliedTwice = DatabaseInitializer.EnsureCreated();
        }

        public bool CreatedSchema { get; }

        public bool AppliedTwice { get; }

        /// <summary>
        /// A repository as a controller gets it, with the signed-in user read by id.
        /// </summary>
        public static IRepository Repository(int userId = AdminId)
        {
            var repository = TalmevikRepositoryFactory.GetRepository();
            repository.CurrentUser = repository.Users.Read(userId).Item;
            return repository;
        }

        /// <summary>
        /// A name no other test uses, so tests can share the one database.
        /// </summary>
        public static string Unique(string prefix) => prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
    }

    [CollectionDefinition("Database")]
    public class DatabaseCollection : ICollectionFixture<DatabaseFixture>
    {
    }
}
