// Stand-in for Z.EntityFramework.Extensions (EF6) and Z.BulkOperations (ZZZ Projects; no registry
// serves them): the bulk and single-row operations on a DbContext, the batch updates and deletes on
// a query, and LicenseManager. The library is licensed and this build holds no licence: AddLicense
// only records the name and key it is given, and every licensed call refuses as the library does on
// a missing licence, by throwing before it touches the database.
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using Z.BulkOperations;
using Z.EntityFramework.Extensions;

namespace Z.EntityFramework.Extensions
{
    public static class LicenseManager
    {
        private static string licenseName;

        public static void AddLicense(string licenseName, string licenseKey) => LicenseManager.licenseName = licenseName;

        /// <summary>No key is held or made here, so no licence validates: every licensed call throws.</summary>
        internal static void Refuse(string operation)
            => throw new InvalidOperationException("Z.EntityFramework.Extensions: " + operation + " refused: the licence '" + (licenseName ?? "(none)")
                + "' is not a valid licence for this library.");
    }
}

namespace Z.BulkOperations
{
    /// <summary>The options a bulk operation is given.</summary>
    public class BulkOperation<T>
    {
        public int BatchSize { get; set; }
        public bool AllowDuplicateKeys { get; set; }
        public Expression<Func<T, object>> ColumnInputExpression { get; set; }
        public Expression<Func<T, object>> ColumnPrimaryKeyExpression { get; set; }
    }
}

public static class DbContextExtensions
{
    public static void BulkInsert<T>(this DbContext context, IEnumerable<T> entities) where T : class => LicenseManager.Refuse("BulkInsert");
    public static void BulkInsert<T>(this DbContext context, IEnumerable<T> entities, Action<BulkOperation<T>> options) where T : class => LicenseManager.Refuse("BulkInsert");
    public static void BulkUpdate<T>(this DbContext context, IEnumerable<T> entities) where T : class => LicenseManager.Refuse("BulkUpdate");
    public static void BulkUpdate<T>(this DbContext context, IEnumerable<T> entities, Action<BulkOperation<T>> options) where T : class => LicenseManager.Refuse("BulkUpdate");
    public static void BulkDelete<T>(this DbContext context, IEnumerable<T> entities) where T : class => LicenseManager.Refuse("BulkDelete");
    public static void BulkDelete<T>(this DbContext context, IEnumerable<T> entities, Action<BulkOperation<T>> options) where T : class => LicenseManager.Refuse("BulkDelete");
    public static void BulkMerge<T>(this DbContext context, IEnumerable<T> entities) where T : class => LicenseManager.Refuse("BulkMerge");
    public static void BulkMerge<T>(this DbContext context, IEnumerable<T> entities, Action<BulkOperation<T>> options) where T : class => LicenseManager.Refuse("BulkMerge");
    public static void BulkSaveChanges(this DbContext context) => LicenseManager.Refuse("BulkSaveChanges");

    public static void SingleInsert<T>(this DbContext context, T entity) where T : class => LicenseManager.Refuse("SingleInsert");
    public static void SingleUpdate<T>(this DbContext context, T entity) where T : class => LicenseManager.Refuse("SingleUpdate");
    public static void SingleDelete<T>(this DbContext context, T entity) where T : class => LicenseManager.Refuse("SingleDelete");
    public static void SingleMerge<T>(this DbContext context, T entity) where T : class => LicenseManager.Refuse("SingleMerge");

    // The same operations called on one of the context's sets.
    public static void BulkDelete<T>(this DbSet<T> set, IEnumerable<T> entities) where T : class => LicenseManager.Refuse("BulkDelete");
    public static void SingleInsert<T>(this DbSet<T> set, T entity) where T : class => LicenseManager.Refuse("SingleInsert");
    public static void SingleDelete<T>(this DbSet<T> set, T entity) where T : class => LicenseManager.Refuse("SingleDelete");
}

public static class BatchQueryExtensions
{
    public static int UpdateFromQuery<T>(this IQueryable<T> query, Expression<Func<T, T>> updateFactory) where T : class
    {
        LicenseManager.Refuse("UpdateFromQuery");
        return 0;
    }

    public static int DeleteFromQuery<T>(this IQueryable<T> query) where T : class
    {
        LicenseManager.Refuse("DeleteFromQuery");
        return 0;
    }

    /// <summary>Deletes the rows the query selects.</summary>
    public static void BulkDelete<T>(this IQueryable<T> query) where T : class => LicenseManager.Refuse("BulkDelete");
}
