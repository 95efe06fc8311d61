/*
 * Tests the attraction save flow against a test database. The main inspectorate's user adds, edits
 * and deletes a record, while a user of the other inspectorate is refused both edit and delete
 * with a rights message. Each result is checked through a fresh unit of work from db.Open(), so
 * the asserts see what was stored rather than tracked objects. A second test sends a delete of an
 * unknown id and an edit of an untracked copy through the same SaveWithPrepareItem entry point.
 */
using System.Linq;
using IS.DaldeNia.DAL;
using IS.DaldeNia.Platform.BLL;
using IS.DaldeNia.Platform.Core.Data.Enum;
using Xunit;

namespace IS.DaldeNia.BLL.Attraction.Tests
{
    public class AttractionBLLTests
    {
        /// <summary>
        /// Refusal text expected when a user changes a record of another inspectorate.
        /// </summary>
        private const string RightsMessage = "Редактирование, удаление записей и операций других инспекций запрещено.";

        [Fact]
        public void AttractionIsStoredReadEditedAndDeletedWhileOtherInspectorateIsRefused()
        {
            using TestDb db = new TestDb();
            AttractionBLL bll = new AttractionBLL(db.Main, db.Uow);
            Core.Data.Attraction item = new Core.Data.Attraction { RegistrationNumber = "А-1", Inspectorate_Id = db.MainInspectorate_Id };
            Assert.True(bll.SaveWithPrepareItem(item, ExecuteType.Add, TestDb.Query, TestDb.Validate).IsSuccess);

            // The other user works in its own unit of work, on its own loaded copy of the stored
            // row.
            using (UnitOfWork uow = db.Open())
            {
                AttractionBLL other = new AttractionBLL(db.Other, uow);
                Core.Data.Attraction stored = other.GetById(item.Id);
                stored.RegistrationNumber = "Б-1";
                ResultSave edit = other.SaveWithPrepareItem(stored, ExecuteType.Edit, TestDb.Query, TestDb.Validate);
                Assert.Equal(RightsMessage, edit.Message);
                // Delete is refused with the same message as edit, so both actions go through the
                // inspectorate check.
                Assert.Equal(RightsMessage, other.SaveWithPrepareItem(other.GetById(item.Id), ExecuteType.Delete, TestDb.Query, TestDb.Validate).Message);
            }

            item.RegistrationNumber = "А-2";
            // After the refusals, the owner can still edit the same in-memory item and save it.
            Assert.True(bll.SaveWithPrepareItem(item, ExecuteType.Edit, TestDb.Query, TestDb.Validate).IsSuccess);
            using (UnitOfWork uow = db.Open())
            {
                Assert.Equal("А-2", new AttractionBLL(db.Main, uow).GetAll(TestDb.Query).Single().RegistrationNumber);
            }

            Assert.True(bll.SaveWithPrepareItem(item, ExecuteType.Delete, TestDb.Query, TestDb.Validate).IsSuccess);
            using (UnitOfWork uow = db.Open())
            {
                Assert.Null(new AttractionBLL(db.Main, uow).GetById(item.Id));
            }
        }

        [Fact]
        public void DeleteOfMissingRecordAndEditOfDetachedRecordGoThroughTheSaveFlow()
        {
            using TestDb db = new TestDb();
            AttractionBLL bll = new AttractionBLL(db.Main, db.Uow);
            // Deleting id 99, which was never added, returns the not-found message instead of
            // throwing.
            Assert.Equal("Запись не найдена.", bll.SaveWithPrepareItem(new Core.Data.Attraction { Id = 99 }, ExecuteType.Delete, TestDb.Query, TestDb.Validate).Message);

            Core.Data.Attraction item = db.Add(new Core.Data.Attraction { RegistrationNumber = "А-1" });
            using (UnitOfWork uow = db.Open())
            {
                // A new instance that only carries an existing Id is not tracked by this unit of
                // work. It still saves, because the next unit of work reads А-3.
                Core.Data.Attraction detached = new Core.Data.Attraction { Id = item.Id, RegistrationNumber = "А-3" };
                Assert.True(new AttractionBLL(db.Main, uow).SaveWithPrepareItem(detached, ExecuteType.Edit, TestDb.Query, TestDb.Validate).IsSuccess);
            }
            using (UnitOfWork uow = db.Open())
            {
                Assert.Equal("А-3", new AttractionBLL(db.Main, uow).GetById(item.Id).RegistrationNumber);
            }
        }
    }
}
