/*
 * Tests attraction suspensions end to end. A suspension is created from a create parameter for an
 * existing attraction, saved, and returned with its attraction loaded. An untracked edit is saved
 * the same way. The list is ordered by suspension date ascending. A suspension whose registration
 * was renewed cannot be deleted, while an unrenewed one can.
 */
using System;
using System.Linq;
using IS.DaldeNia.BLL.Attraction.Registration;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Infrastructure.ParamQuery.Attraction;
using IS.DaldeNia.DAL;
using IS.DaldeNia.Platform.BLL;
using IS.DaldeNia.Platform.BLL.CreateItemStrategy.CreateParamTypes;
using IS.DaldeNia.Platform.Core.Data.Enum;
using Xunit;

namespace IS.DaldeNia.BLL.Attraction.Tests
{
    public class AttractionSuspensionBLLTests
    {
        [Fact]
        public void SuspensionIsSavedWithItsAttractionListedByDateAndDeletedUnlessRenewed()
        {
            using TestDb db = new TestDb();
            long attraction_Id = db.Add(new Core.Data.Attraction { RegistrationNumber = "Р-1" }).Id;
            // A renewal operation id marks this suspension as renewed, so the delete rule must
            // refuse it.
            long renewed = db.Add(new AttractionSuspension { Attraction_Id = attraction_Id, DateSuspension = new DateTime(2024, 1, 1), AttractionRenewalOperation_Id = 1 }).Id;
            AttractionSuspension item;
            using (UnitOfWork uow = db.Open())
            {
                AttractionSuspensionBLL bll = new AttractionSuspensionBLL(db.Main, uow);
                // The created item is linked to the attraction given in AttractionId, which is why
                // the saved item below carries Р-1. Its date is set by hand.
                item = bll.GetItemForCreate(new AttractionSuspensionCreateParam { AttractionId = attraction_Id });
                item.DateSuspension = new DateTime(2024, 5, 1);
                ResultSave added = bll.SaveWithPrepareItem(item, ExecuteType.Add, TestDb.Query, TestDb.Validate);
                Assert.Equal("Р-1", ((AttractionSuspension)added.Item).Attraction.RegistrationNumber);
                // A create parameter of the base type is rejected with a plain Exception that
                // names the expected type.
                Assert.Equal("createParam не является типом AttractionSuspensionCreateParam",
                    Assert.Throws<Exception>(() => bll.GetItemForCreate(new CreateParam())).Message);
            }
            using (UnitOfWork uow = db.Open())
            {
                AttractionSuspensionBLL bll = new AttractionSuspensionBLL(db.Main, uow);
                // The edit moves the date to 1 Dec 2023, before the renewed one dated 1 Jan 2024.
                // The list then puts it first, so ordering is ascending by date.
                AttractionSuspension edited = new AttractionSuspension { Id = item.Id, Attraction_Id = attraction_Id, DateSuspension = new DateTime(2023, 12, 1) };
                Assert.Equal("Р-1", ((AttractionSuspension)bll.SaveWithPrepareItem(edited, ExecuteType.Edit, TestDb.Query, TestDb.Validate).Item).Attraction.RegistrationNumber);
                Assert.Equal(new[] { item.Id, renewed }, bll.GetAll(new AttractionSuspensionQueryParam()).Select(x => x.Id));

                Assert.Equal("Невозможно удалить приостановку." + Environment.NewLine + "Регистрация аттракциона по данной приостановке возобновлена.",
                    bll.SaveWithPrepareItem(bll.GetById(renewed), ExecuteType.Delete, TestDb.Query, TestDb.Validate).Message);
                // Deleting the unrenewed suspension succeeds, leaving only the renewed row.
                Assert.True(bll.SaveWithPrepareItem(edited, ExecuteType.Delete, TestDb.Query, TestDb.Validate).IsSuccess);
            }
            using (UnitOfWork uow = db.Open())
            {
                AttractionSuspensionBLL bll = new AttractionSuspensionBLL(db.Main, uow);
                Assert.Equal(renewed, bll.GetAll(new AttractionSuspensionQueryParam()).Single().Id);
                // The attraction still counts as suspended through the remaining renewed
                // suspension. An attraction with no suspension does not.
                Assert.True(bll.IsSuspensedAttraction(attraction_Id));
                Assert.False(bll.IsSuspensedAttraction(attraction_Id + 1));
            }
        }
    }
}
