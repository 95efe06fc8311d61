/*
 * Tests for two statement-driven operation BLLs, each run on a fresh TestDb. The first test fills
 * a deregistration operation from a stored EPGU statement, matching the reason by name. The second
 * saves an issue-reference operation through one unit of work and reads it back through a second
 * one opened on the same file.
 */
using System;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL;
using IS.DaldeNia.Platform.Core.Data.Enum;
using Xunit;

namespace IS.DaldeNia.BLL.Attraction.Tests
{
    public class StatementBLLTests : IDisposable
    {
        private readonly TestDb db = new TestDb();

        public void Dispose() => db.Dispose();

        [Fact]
        public void DeregistrationIsFilledWithPguIdAndReasonNamedByStatement()
        {
            // The reason row is found by its Name, and that name must equal the statement's
            // DeregistrationReason text.
            AttractionDeregistrationReason reason = db.Add(new AttractionDeregistrationReason { Name = "Продажа" });
            long statement = db.Add(new EPGUAttractionStatement { PguId = "PGU-1", DeregistrationReason = "Продажа" }).Id;
            // This statement's reason text matches no row, which covers the unmatched case.
            long unknown = db.Add(new EPGUAttractionStatement { PguId = "PGU-2", DeregistrationReason = "Нет такой" }).Id;
            AttractionDeregistrationOperationBLL bll = new AttractionDeregistrationOperationBLL(db.Main, db.Uow, new RegionOptionDAO(db.Uow));

            AttractionDeregistrationOperation item = new AttractionDeregistrationOperation();
            // The item is filled in place, and the same instance is returned.
            Assert.Same(item, bll.FillByEPGUStatement(statement, item));
            Assert.Equal("PGU-1", item.EPGUStatement_Id);
            Assert.Equal(reason.Id, item.AttractionDeregistrationReason.Id);

            // Refilling the same item overwrites the statement id and resets the earlier reason to
            // null when there is no match.
            bll.FillByEPGUStatement(unknown, item);
            Assert.Equal("PGU-2", item.EPGUStatement_Id);
            Assert.Null(item.AttractionDeregistrationReason);
        }

        [Fact]
        public void IssueReferenceOperationIsSavedListedAndGivesAttractionOfStatement()
        {
            Core.Data.Attraction attraction = db.Add(new Core.Data.Attraction { RegistrationNumber = "Р-7" });
            AttractionIssueReferenceOperationBLL bll = new AttractionIssueReferenceOperationBLL(db.Main, db.Uow);
            AttractionIssueReferenceOperation item = new AttractionIssueReferenceOperation { Attraction = attraction, EPGUStatement_Id = "PGU-3", OperationDate = DateTime.Today };
            Assert.True(bll.SaveWithPrepareItem(item, ExecuteType.Add, TestDb.Query, TestDb.Validate).IsSuccess);

            using UnitOfWork uow = db.Open();
            AttractionIssueReferenceOperationBLL other = new AttractionIssueReferenceOperationBLL(db.Main, uow);
            Assert.Equal("PGU-3", other.GetById(item.Id).EPGUStatement_Id);
            Assert.Equal(item.Id, Assert.Single(other.GetAll(TestDb.Query)).Id);
            // The attraction is looked up by the statement id stored on the operation; an unknown
            // id gives null.
            Assert.Equal("Р-7", other.GetAttractionByEPGUStatementId("PGU-3").RegistrationNumber);
            Assert.Null(other.GetAttractionByEPGUStatementId("PGU-4"));
        }
    }
}
