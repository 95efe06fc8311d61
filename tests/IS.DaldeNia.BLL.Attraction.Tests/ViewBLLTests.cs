/*
 * Tests for the attraction view BLLs: checkup special documents by person number, registrations
 * and deregistrations by inspector, lookup of the latest record by GRZ, work number or SVR, and
 * the full operation list of one attraction. Checkup creates checkup operations, and
 * AddAttractions builds a shared set of two attractions with dated operations of types 1, 2 and 3.
 * Each test runs on its own TestDb, and person number 100 belongs to db.Main's inspector.
 */
using System;
using System.Linq;
using IS.DaldeNia.BLL.Attraction.Registration;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Infrastructure.ParamQuery.Attraction.PersonOperation.Registration;
using IS.DaldeNia.DAL;
using IS.DaldeNia.Platform.Core.Data.Consts;
using Xunit;

namespace IS.DaldeNia.BLL.Attraction.Tests
{
    public class ViewBLLTests : IDisposable
    {
        private readonly TestDb db = new TestDb();

        public void Dispose() => db.Dispose();

        private long? MainInspector => db.Main[0].Inspector.Id;

        private long? OtherInspector => db.Other[0].Inspector.Id;

        /// <summary>
        /// Adds a checkup with a single admission-ticket special document; hasDocument sets whether
        /// the document is present.
        /// </summary>
        private CheckupRegisteredAttractionOperation Checkup(long? inspector_Id, DateTime date, bool hasDocument) =>
            db.Add(new CheckupRegisteredAttractionOperation
            {
                Inspector_Id = inspector_Id,
                OperationDate = date,
                OperationSpecialDocument = { new OperationSpecialDocument { SpecialDocumentType_Id = PlatformSpecialDocumentTypeConsts.AdmissionTicket, HasSpecialDocument = hasDocument } }
            });

        [Fact]
        public void CheckupDocumentsAreListedByPersonNumberWithinOpenOrClosedPeriod()
        {
            // Only these two rows should match: a checkup by the main inspector with the document
            // present. The other three are excluded by a missing document, another inspector, and
            // a plain AttractionOperation that is not a checkup.
            long first = Checkup(MainInspector, new DateTime(2024, 2, 1), true).Id;
            long second = Checkup(MainInspector, new DateTime(2024, 5, 1), true).Id;
            Checkup(MainInspector, new DateTime(2024, 3, 1), false);
            Checkup(OtherInspector, new DateTime(2024, 3, 1), true);
            db.Add(new AttractionOperation { Inspector_Id = MainInspector, OperationDate = new DateTime(2024, 3, 1), OperationSpecialDocument = { new OperationSpecialDocument { HasSpecialDocument = true } } });

            AttractionCheckupOperationViewBLL bll = new AttractionCheckupOperationViewBLL(db.Main, db.Uow, new RegionOptionDAO(db.Uow));
            // Null bounds leave the period open on both ends. OrderBy is applied because the
            // result order is not part of the check.
            Assert.Equal(new long?[] { first, second }, bll.GetAllSpecialDocumentByPersonNumber(100, null, null).Select(x => x.Operation_Id).OrderBy(x => x));
            // A start date of 2024-03-01 keeps only the May row, and an end date of 2024-03-01
            // keeps only the February one. The March rows fail for other reasons, so these checks
            // do not pin down whether the bound itself is included.
            Assert.Equal(second, bll.GetAllSpecialDocumentByPersonNumber(100, new DateTime(2024, 3, 1), null).Single().Operation_Id);
            Assert.Equal(first, bll.GetAllSpecialDocumentByPersonNumber(100, null, new DateTime(2024, 3, 1)).Single().Operation_Id);
        }

        /// <summary>
        /// The main attraction gets type 1 in January, type 2 in February and a type-3
        /// deregistration in March. The other attraction gets type 1 in April. Both use work number
        /// З1, and the February row carries its SVR in CustomSvrSerieNumber.
        /// </summary>
        private Core.Data.Attraction AddAttractions()
        {
            Core.Data.Attraction main = db.Add(new Core.Data.Attraction { Inspectorate_Id = db.MainInspectorate_Id });
            db.Add(new AttractionOperation { Attraction = main, Inspector_Id = MainInspector, OperationType_Id = 1, OperationDate = new DateTime(2024, 1, 1), AttractionGrz = "Г1", WorkNumber = "З1", AttractionSvr = "С1" });
            db.Add(new AttractionOperation { Attraction = main, Inspector_Id = MainInspector, OperationType_Id = 2, OperationDate = new DateTime(2024, 2, 1), AttractionGrz = "Г1", WorkNumber = "З1", CustomSvrSerieNumber = "С2" });
            db.Add(new AttractionDeregistrationOperation { Attraction = main, Inspector_Id = MainInspector, OperationType_Id = 3, OperationDate = new DateTime(2024, 3, 1) });
            Core.Data.Attraction other = db.Add(new Core.Data.Attraction { Inspectorate_Id = db.OtherInspectorate_Id });
            db.Add(new AttractionOperation { Attraction = other, Inspector_Id = OtherInspector, OperationType_Id = 1, OperationDate = new DateTime(2024, 4, 1), AttractionGrz = "Г2", WorkNumber = "З1", AttractionSvr = "С3" });
            return main;
        }

        [Fact]
        public void AttractionsRegisteredAndDeregisteredByInspectorUpToDate()
        {
            AddAttractions();
            AttractionViewBLL bll = new AttractionViewBLL(db.Main, db.Uow);
            // Up to 2024-02-15 only the January registration qualifies. With no date, the
            // registration and the deregistration both come back. Type 2 and the other inspector's
            // row are never returned.
            Assert.Equal(new long?[] { 1 }, bll.GetRegistredAndDeregistAttrByPerson(100, new DateTime(2024, 2, 15)).Select(x => x.OperationType_Id));
            Assert.Equal(new long?[] { 1, 3 }, bll.GetRegistredAndDeregistAttrByPerson(100, null).Select(x => x.OperationType_Id).OrderBy(x => x));
        }

        [Fact]
        public void LatestAttractionRecordIsFoundByGrzElseWorkNumberElseSvrWithinInspectorate()
        {
            AddAttractions();
            AttractionViewBLL bll = new AttractionViewBLL(db.Main, db.Uow);
            // Г1 is matched first, so the work number passed second is not used, and the latest Г1
            // row is the February one.
            Assert.Equal(new DateTime(2024, 2, 1), bll.GetAttractionByGrzOrWorkNumberOrSvr("Г1", "Г2", null).OperationDate);
            // With no GRZ, the work number З1 matches both attractions, and the latest row (April)
            // belongs to the other inspectorate.
            Assert.Equal("Г2", bll.GetAttractionByGrzOrWorkNumberOrSvr(null, "З1", null).Grz);
            // An empty GRZ counts as none. Limited to the main inspectorate, the latest З1 row is
            // February's, and its Svr comes from CustomSvrSerieNumber.
            Assert.Equal("С2", bll.GetAttractionByGrzOrWorkNumberOrSvr("", "З1", null, db.MainInspectorate_Id).Svr);
            // The unmatched GRZ "нет" falls through to the SVR С3.
            Assert.Equal("Г2", bll.GetAttractionByGrzOrWorkNumberOrSvr("нет", null, "С3").Grz);
            // С3 exists only in the other inspectorate, so the filter leaves nothing.
            Assert.Null(bll.GetAttractionByGrzOrWorkNumberOrSvr(null, null, "С3", db.MainInspectorate_Id));
            Assert.Null(bll.GetAttractionByGrzOrWorkNumberOrSvr("Г1", null, null, db.OtherInspectorate_Id));
        }

        [Fact]
        public void AllOperationsOfNamedAttractionAreListed()
        {
            long id = AddAttractions().Id;
            AttractionAllOperationsViewBLL bll = new AttractionAllOperationsViewBLL(db.Main, db.Uow);
            // No OrderBy is applied here, so the expected order 1, 2, 3 also checks that the
            // operations come back in date order.
            Assert.Equal(new long?[] { 1, 2, 3 }, bll.GetAll(new AttractionOperationQueryParam { Attraction_Id = id }).Select(x => x.OperationType_Id));
        }
    }
}
