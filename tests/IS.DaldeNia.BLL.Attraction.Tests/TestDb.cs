/*
 * Gives each test class its own SQLite file, seeded with operation types and two users whose
 * inspectorates have different codes. Tests write through Uow with Add, which saves at once, or
 * open extra units of work on the same file with Open. Dispose closes Uow and then deletes the
 * file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using IS.DaldeNia.DAL;
using IS.DaldeNia.Platform.BLL.Param;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Infrastructure.ParamQuery;

namespace IS.DaldeNia.BLL.Attraction.Tests
{
    /// <summary>
    /// База SQLite во временном файле с типами операций, инспектором главной инспекции и инспектором другой.
    /// </summary>
    public sealed class TestDb : IDisposable
    {
        /// <summary>
        /// A new GUID name keeps every instance on a separate file.
        /// </summary>
        private readonly string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");

        public TestDb()
        {
            Uow = Open();
            // These ids exist so operations added later can reference them; ViewBLLTests uses 1, 2
            // and 3.
            foreach (long type in new long[] { 1, 2, 3, 4, 94 })
            {
                Add(new OperationType { Id = type });
            }
            // The person numbers 100 and 200 are what the view tests query by.
            Main = AddUser(0, 100);
            Other = AddUser(7, 200);
        }

        public UnitOfWork Uow { get; }

        public List<UserRights> Main { get; }

        public List<UserRights> Other { get; }

        /// <summary>
        /// The inspectorate was saved along with its inspector in Add, so its Id is set; Value
        /// would throw if it were null.
        /// </summary>
        public long MainInspectorate_Id => Main[0].Inspector.Inspectorate_Id.Value;

        public long OtherInspectorate_Id => Other[0].Inspector.Inspectorate_Id.Value;

        public static BaseQueryParam Query => new BaseQueryParam();

        public static BaseParamValidate Validate => new BaseParamValidate();

        /// <summary>
        /// Pooling is off so that no pooled connection keeps the file open when Dispose deletes it.
        /// </summary>
        public UnitOfWork Open() => new UnitOfWork("Data Source=" + path + ";Pooling=False");

        public T Add<T>(T item) where T : class
        {
            // Saving straight away writes the generated keys, so callers can read Id from the
            // returned object.
            Uow.Add(item);
            Uow.SaveChanges();
            return item;
        }

        private List<UserRights> AddUser(int code, long personNumber)
        {
            Inspector inspector = Add(new Inspector { PersonNumber = personNumber, Inspectorate = new Inspectorate { Code = code } });
            return new List<UserRights> { new UserRights { Inspector = inspector } };
        }

        public void Dispose()
        {
            // Uow is closed first so that the file is no longer in use when it is deleted.
            Uow.Dispose();
            File.Delete(path);
        }
    }
}
