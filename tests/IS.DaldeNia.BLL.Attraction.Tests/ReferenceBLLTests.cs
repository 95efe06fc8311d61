/*
 * Tests for the reference-list BLL classes, run against a temporary SQLite database that holds a
 * main-inspectorate user and an other-inspectorate user. One theory covers the owner, supplier,
 * qualification and institution lists through `dynamic`: Bll and Query pick the concrete class for
 * a list key, Create adds an item through the BLL, and Names turns a result into its names.
 * Separate facts cover document types, suspension reasons and ODOPM messages. Every BLL in a test
 * shares the same unit of work, so items saved by one user are visible to the other.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.BLL.Attraction.Reference;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Infrastructure.ParamQuery.Attraction.Reference;
using IS.DaldeNia.Platform.BLL.CreateItemStrategy.CreateParamTypes;
using IS.DaldeNia.Platform.BLL.Validate;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using Xunit;

namespace IS.DaldeNia.BLL.Attraction.Tests
{
    public class ReferenceBLLTests : IDisposable
    {
        /// <summary>
        /// Message the tests expect when a non-main user adds, edits or deletes in a list
        /// restricted to the main inspectorate.
        /// </summary>
        private const string OnlyMainMessage = "Управление данными в справочнике разрешено только главной инспекции.";
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own database file, and
        /// Dispose deletes that file afterwards.
        /// </summary>
        private readonly TestDb db = new TestDb();

        public void Dispose() => db.Dispose();

        /// <summary>
        /// Each row holds a list key and the exact exception text that GetAll must give for a null
        /// parameter; the texts are compared character for character.
        /// </summary>
        public static IEnumerable<object[]> Lists() => new[]
        {
            new object[] { "owner", "param не является типом AttractionOwnerQueryParam." },
            new object[] { "supplier", "param не является типом AttractionSupplierQueryParam." },
            new object[] { "qualification", "param не является типом AttractionQualificationQueryParam" },
            new object[] { "institution", "param не является типом InstitutionQueryParam." }
        };

        /// <summary>
        /// With `dynamic`, one theory can call same-named members on four unrelated BLL types.
        /// These calls are bound at run time, so a renamed member fails only when the test runs.
        /// Any key other than the first three, "institution" included, gives the institution BLL.
        /// </summary>
        private static dynamic Bll(string list, List<UserRights> userRights, UnitOfWorkBase uow) => list switch
        {
            "owner" => new AttractionOwnerBLL(userRights, uow),
            "supplier" => new AttractionSupplierBLL(userRights, uow),
            "qualification" => new AttractionQualificationBLL(userRights, uow),
            _ => new AttractionInstitutionBLL(userRights, uow)
        };

        private static dynamic Query(string list, bool? isSelect = null) => list switch
        {
            "owner" => new AttractionOwnerQueryParam { IsSelect = isSelect },
            "supplier" => new AttractionSupplierQueryParam { IsSelect = isSelect },
            "qualification" => new AttractionQualificationQueryParam { IsSelect = isSelect },
            _ => new InstitutionQueryParam { IsSelect = isSelect }
        };

        /// <summary>
        /// Builds the default item through the BLL, names it and saves it with Add. The returned Id
        /// is read from the same object, so this relies on the save writing the new key back onto
        /// the item.
        /// </summary>
        private static long Create(dynamic bll, string name)
        {
            dynamic item = bll.GetItemForCreate(new CreateParam());
            item.Name = name;
            Assert.True(bll.SaveWithPrepareItem(item, ExecuteType.Add, TestDb.Query, TestDb.Validate).IsSuccess);
            return item.Id;
        }

        /// <summary>
        /// The cast is needed because LINQ extension methods cannot be bound on a dynamic value.
        /// </summary>
        private static IEnumerable<string> Names(dynamic items) => ((IEnumerable<ReferenceItem>)items).Select(x => x.Name);

        [Theory]
        [MemberData(nameof(Lists))]
        public void ReferenceListIsFilteredByInspectorateAndItemsAreDeactivated(string list, string wrongParamMessage)
        {
            // Both BLLs share db.Uow, so each one sees what the other saves.
            dynamic main = Bll(list, db.Main, db.Uow);
            dynamic other = Bll(list, db.Other, db.Uow);
            // The test expects a new item to start active and to belong to the creating user's
            // inspectorate.
            ReferenceItem created = other.GetItemForCreate(new CreateParam());
            Assert.True(created.IsActive);
            Assert.Equal(db.OtherInspectorate_Id, created.Inspectorate_Id);

            // Items are added in the order Б, В, А, so the alphabetical results below show that
            // GetAll sorts by name rather than by insertion.
            Create(main, "Б");
            long active = Create(other, "В");
            long deactivated = Create(other, "А");
            Assert.True(other.DeactivateItem(deactivated).IsSuccess);

            // Main sees every item, including other's deactivated А. Other sees only its own two.
            // IsSelect true drops the deactivated one.
            Assert.Equal(new[] { "А", "Б", "В" }, Names(main.GetAll(Query(list))));
            Assert.Equal(new[] { "А", "В" }, Names(other.GetAll(Query(list))));
            Assert.Equal(new[] { "В" }, Names(other.GetAll(Query(list, true))));

            // A second deactivation fails, and the same text is expected for all four lists.
            Assert.Equal("Нельзя деактивировать неактивного поставщика.", other.DeactivateItem(deactivated).Message);
            // Even the main inspectorate is refused when it acts on another inspectorate's item.
            Assert.Equal("Редактирование, удаление записей и операций других инспекций запрещено.", main.DeactivateItem(active).Message);
            // An id with no row (999) yields a failed result rather than an exception.
            Assert.False(other.DeactivateItem(999L).IsSuccess);
            // Assert.Throws matches the exact type, so GetAll must throw a plain Exception and not
            // a subclass.
            Assert.Equal(wrongParamMessage, Assert.Throws<Exception>(() => main.GetAll(null)).Message);
        }

        [Fact]
        public void DocumentTypesAreChangedOnlyByMainInspectorate()
        {
            // Document types can only be changed by the main inspectorate, but both users can read
            // them.
            AttractionDocumentTypeBLL main = new AttractionDocumentTypeBLL(db.Main, db.Uow);
            AttractionDocumentTypeBLL other = new AttractionDocumentTypeBLL(db.Other, db.Uow);
            AttractionDocumentType paper = new AttractionDocumentType { Name = "Паспорт" };
            Assert.True(main.SaveWithPrepareItem(paper, ExecuteType.Add, TestDb.Query, TestDb.Validate).IsSuccess);
            Assert.True(main.SaveWithPrepareItem(new AttractionDocumentType { Name = "Акт" }, ExecuteType.Add, TestDb.Query, TestDb.Validate).IsSuccess);
            Assert.Equal(OnlyMainMessage, other.SaveWithPrepareItem(new AttractionDocumentType { Name = "Чужой" }, ExecuteType.Add, TestDb.Query, TestDb.Validate).Message);
            Assert.Equal(OnlyMainMessage, other.SaveWithPrepareItem(paper, ExecuteType.Delete, TestDb.Query, TestDb.Validate).Message);

            paper.Name = "Формуляр";
            Assert.True(main.SaveWithPrepareItem(paper, ExecuteType.Edit, TestDb.Query, TestDb.Validate).IsSuccess);
            // The list comes back sorted by name, and other can read it even though it cannot
            // change it.
            Assert.Equal(new[] { "Акт", "Формуляр" }, other.GetAll(TestDb.Query).Select(x => x.Name));
            Assert.True(main.SaveWithPrepareItem(paper, ExecuteType.Delete, TestDb.Query, TestDb.Validate).IsSuccess);
            Assert.Equal(new[] { "Акт" }, other.GetAll(TestDb.Query).Select(x => x.Name));
        }

        [Fact]
        public void SuspensionReasonsNeedReasonAndFollowPassedRightsCheck()
        {
            AttractionSuspensionReasonBLL main = new AttractionSuspensionReasonBLL(db.Main, db.Uow, new OnlyMainInspectorateValidateRightItem());
            AttractionSuspensionReason reason = new AttractionSuspensionReason { Reason = "Ремонт" };
            Assert.True(main.SaveWithPrepareItem(reason, ExecuteType.Add, TestDb.Query, TestDb.Validate).IsSuccess);
            // Added directly, bypassing the BLL and its validation.
            db.Add(new AttractionSuspensionReason { Reason = "Авария" });
            // A whitespace-only Reason is rejected as a missing reason.
            Assert.Equal("Отсутствует причина", main.SaveWithPrepareItem(new AttractionSuspensionReason { Reason = " " }, ExecuteType.Add, TestDb.Query, TestDb.Validate).Message);

            // GetAll with a query parameter sorts by Reason, while the parameterless overload is
            // expected to keep the order the rows were added (Ремонт, then Авария).
            Assert.Equal(new[] { "Авария", "Ремонт" }, main.GetAll(TestDb.Query).Select(x => x.Reason));
            Assert.Equal(new[] { "Ремонт", "Авария" }, main.GetAll().Select(x => x.Reason));

            AttractionSuspensionReasonBLL other = new AttractionSuspensionReasonBLL(db.Other, db.Uow, new OnlyMainInspectorateValidateRightItem());
            reason.Reason = "Осмотр";
            Assert.Equal(OnlyMainMessage, other.SaveWithPrepareItem(reason, ExecuteType.Edit, TestDb.Query, TestDb.Validate).Message);
            Assert.Equal(OnlyMainMessage, other.SaveWithPrepareItem(reason, ExecuteType.Delete, TestDb.Query, TestDb.Validate).Message);
        }

        [Fact]
        public void OdopmMessagesAreListedByName()
        {
            // The messages are added in reverse alphabetical order, so the expected result proves
            // that sorting by name happens.
            db.Add(new OdopmMessage { Name = "Ответ" });
            db.Add(new OdopmMessage { Name = "Запрос" });
            Assert.Equal(new[] { "Запрос", "Ответ" }, new OdopmMessageBLL(db.Main, db.Uow).GetAll(TestDb.Query).Select(x => x.Name));
        }
    }
}
