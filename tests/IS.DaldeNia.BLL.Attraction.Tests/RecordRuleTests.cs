/*
 * Tests record-level rules of several attraction business objects against the test database. They
 * cover required fields, year limits, the rule against a ticket after a failed checkup, dates that
 * may not lie after the present, OSAGO numbers and dates, a region option that lifts mark
 * requirements, and inspectorate rights on records reached through their links. Each test instance
 * builds its own TestDb, which xUnit disposes after the test. Rights checks go through a helper
 * that passes the first user's inspector to the checker and returns the inspectorate id the
 * checker reports.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.BLL.Attraction.Validate;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL;
using IS.DaldeNia.Platform.BLL.Interface;
using IS.DaldeNia.Platform.BLL.Validate;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Consts;
using Microsoft.EntityFrameworkCore;
using Xunit;

namespace IS.DaldeNia.BLL.Attraction.Tests
{
    public class RecordRuleTests : IDisposable
    {
        /// <summary>
        /// Expected when a ticket document is present but the checkup result is not the passed one.
        /// It is appended after other messages.
        /// </summary>
        private const string TicketMessage = "Недопустима выдача талона при непрохождении ТО.";
        private static readonly string NL = Environment.NewLine;
        private readonly TestDb db = new TestDb();

        public void Dispose() => db.Dispose();

        /// <summary>
        /// A present admission-ticket document without a blank, enough to trigger the ticket rule.
        /// </summary>
        private static OperationSpecialDocument Ticket() =>
            new OperationSpecialDocument { SpecialDocumentType_Id = PlatformSpecialDocumentTypeConsts.AdmissionTicket, HasSpecialDocument = true };

        [Fact]
        public void CheckupRulesRequireFieldsYearAndPassedResultForTicket()
        {
            AttractionCheckupOtherInspectorateBLL other = new AttractionCheckupOtherInspectorateBLL(db.Main, db.Uow);
            // Result 2 is not the passed result, 1929 is one year below the limit, and the ticket
            // is present, so three rules can fail.
            AttractionCheckupOtherInspectorate item = new AttractionCheckupOtherInspectorate { AttractionCheckupResult_Id = 2, IssueYear = 1929, OperationSpecialDocument = { Ticket() } };
            // Only the missing-field message comes back. The year and ticket errors appear once
            // the fields are filled, so missing fields stop the later checks.
            Assert.Equal("Не заполнены следующие поля: Марка аттракциона, Место установки, Номер свидетельства о регистрации.", other.IsValidate(item, TestDb.Validate).Message);
            item.AttractionMark_Id = 1;
            item.AttractionInstallationPosition_Id = 1;
            item.RegistrationCertificateNumber = "С-1";
            // The year and ticket messages are joined with a newline.
            Assert.Equal("Год выпуска аттракциона не может быть меньше 1930-го года или больше текущего." + NL + TicketMessage, other.IsValidate(item, TestDb.Validate).Message);
            // The current year is accepted as the upper limit, and with the passed result the
            // ticket is allowed.
            item.IssueYear = DateTime.Now.Year;
            item.AttractionCheckupResult_Id = AttractionCheckupResultConsts.Passed;
            Assert.True(other.IsValidate(item, TestDb.Validate).IsValidate);

            db.Add(new AttractionCheckupResult { Id = AttractionCheckupResultConsts.Passed });
            db.Add(new AttractionCheckupResult { Id = 2 });
            // The same ticket rule applies to registered-attraction checkups. Both rows are
            // reloaded with their result and documents included before validation.
            long failed = db.Add(new CheckupRegisteredAttractionOperation { AttractionCheckupResult_Id = 2, OperationSpecialDocument = { Ticket() } }).Id;
            long passed = db.Add(new CheckupRegisteredAttractionOperation { AttractionCheckupResult_Id = AttractionCheckupResultConsts.Passed, OperationSpecialDocument = { Ticket() } }).Id;
            using UnitOfWork uow = db.Open();
            CheckupRegisteredAttractionOperationBLL registered = new CheckupRegisteredAttractionOperationBLL(db.Main, uow);
            Func<long, CheckupRegisteredAttractionOperation> load = id => uow.Set<CheckupRegisteredAttractionOperation>().Include(x => x.AttractionCheckupResult).Include(x => x.OperationSpecialDocument).Single(x => x.Id == id);
            // The failed checkup gives only the ticket message.
            Assert.Equal(TicketMessage, registered.IsValidate(load(failed), TestDb.Validate).Message);
            Assert.True(registered.IsValidate(load(passed), TestDb.Validate).IsValidate);
        }

        [Fact]
        public void DatesAndYearsAreLimitedByServerDate()
        {
            AttractionTechnicalCheckupBLL checkup = new AttractionTechnicalCheckupBLL(db.Main, db.Uow);
            // A checkup date of tomorrow fails, but today at 23:00 passes, so the limit is the end
            // of the current day rather than the current moment.
            Assert.Equal("Дата проведения ТО не может быть больше текущей даты", checkup.IsValidate(new AttractionTechnicalCheckup { CheckupDate = DateTime.Today.AddDays(1) }, TestDb.Validate).Message);
            Assert.True(checkup.IsValidate(new AttractionTechnicalCheckup { CheckupDate = DateTime.Today.AddHours(23) }, TestDb.Validate).IsValidate);
            // A checkup with no date passes this rule.
            Assert.True(checkup.IsValidate(new AttractionTechnicalCheckup(), TestDb.Validate).IsValidate);

            AttractionExaminationBLL examination = new AttractionExaminationBLL(db.Main, db.Uow);
            // Five minutes ahead fails and five minutes back passes.
            Assert.Equal("Нельзя добавить экспертизу с датой создания более текущей даты", examination.IsValidate(new Examination { ExaminationDate = DateTime.Now.AddMinutes(5) }, TestDb.Validate).Message);
            Assert.True(examination.IsValidate(new Examination { ExaminationDate = DateTime.Now.AddMinutes(-5) }, TestDb.Validate).IsValidate);

            AttractionPersonalBLL personal = new AttractionPersonalBLL(db.Main, db.Uow);
            // Birth years 1899 and next year both fail with the same message.
            foreach (int year in new[] { 1899, DateTime.Now.Year + 1 })
            {
                Assert.Equal("Год рождения не может быть меньше 1900-го года или больше текущего.", personal.IsValidate(new AttractionPersonal { BirthYear = year }, TestDb.Validate).Message);
            }
            // 1900 is the lowest birth year accepted.
            Assert.True(personal.IsValidate(new AttractionPersonal { BirthYear = 1900 }, TestDb.Validate).IsValidate);
        }

        [Fact]
        public void OsagoPolicyNeedsNumbersOfItsKindAndOrderedDates()
        {
            OsagoAttractionBLL bll = new OsagoAttractionBLL(db.Main, db.Uow);
            // The end date is one day before the start date.
            OsagoAttraction item = new OsagoAttraction { StartDate = new DateTime(2024, 2, 1), EndDate = new DateTime(2024, 1, 31) };
            // With no parameters, both series and number are required, followed by the date error,
            // all joined by newlines.
            Assert.Equal("Не заполнено поле серия ОСАГО." + NL + "Не заполнено поле номер ОСАГО." + NL + "Дата окончания ОСАГО не может быть меньше даты начала.", bll.IsValidate(item, null).Message);
            // A non-standard policy drops the series requirement but still needs a number.
            Assert.Equal("Не заполнено поле номер ОСАГО." + NL + "Дата окончания ОСАГО не может быть меньше даты начала.", bll.IsValidate(item, new OsagoAttractionParamValidate { IsNotStandardPolicy = true }).Message);
            // For a non-standard policy, NotStandardNumber satisfies the number, and an end date
            // equal to the start passes.
            item.NotStandardNumber = "Н-1";
            item.EndDate = item.StartDate;
            Assert.True(bll.IsValidate(item, new OsagoAttractionParamValidate { IsNotStandardPolicy = true }).IsValidate);
        }

        [Fact]
        public void MarkNeedsDocumentAndRiskGroupUnlessOption331IsOn()
        {
            // The option DAO reads the same unit of work where option 331 is added below.
            AttractionMarkBLL bll = new AttractionMarkBLL(db.Main, db.Uow, new BaseValidateRightItem(), new RegionOptionDAO(db.Uow));
            // A blank document number counts as missing. So does a new risk group that was never
            // stored, and both names are listed.
            AttractionMark item = new AttractionMark { DocumentNumber = " ", AttractionRiskGroup = new AttractionRiskGroup() };
            // Option 331 exists but is off, so the requirements apply.
            db.Add(new RegionOption { Id = 331 });
            Assert.Equal("Номер документа-основания" + NL + "Группа опасности", bll.IsValidate(item, TestDb.Validate).Message);
            item.DocumentNumber = "Д-1";
            // A risk group added to the database is accepted.
            item.AttractionRiskGroup = db.Add(new AttractionRiskGroup());
            Assert.True(bll.IsValidate(item, TestDb.Validate).IsValidate);

            using (UnitOfWork uow = db.Open())
            {
                // Option 331 is switched on through a separate unit of work. The check that
                // follows sees it, and an empty mark passes.
                uow.Find<RegionOption>(331L).Value = true;
                uow.SaveChanges();
            }
            Assert.True(bll.IsValidate(new AttractionMark(), TestDb.Validate).IsValidate);
        }

        /// <summary>
        /// Passes the first user's inspector to the checker, and returns through the out value the
        /// inspectorate id that the checker reports.
        /// </summary>
        private bool Check(ICheckRightItem check, List<UserRights> user, object item, out long? itemInspectorate_Id) =>
            check.CheckInspectorateCRUDRights(user[0].Inspector, item, out itemInspectorate_Id);

        [Fact]
        public void RightsOnLinkedRecordsFollowTheirInspectoratesAndCentralizedDictionaryOption()
        {
            // Option id handed to the link checkers. It is not stored until near the end, so the
            // earlier checks run without it.
            const long option = 400;
            RegionOptionDAO options = new RegionOptionDAO(db.Uow);
            AttractionEducationValidateRightItem education = new AttractionEducationValidateRightItem();
            AttractionMarkOriginFactoryValidateRightItem link = new AttractionMarkOriginFactoryValidateRightItem(options, option);
            AttractionMarkOriginFactoryCertificateValidateRightItem certificate = new AttractionMarkOriginFactoryCertificateValidateRightItem(options, option);

            // Education rights follow the personal record the education belongs to. The other
            // inspectorate may change it, while the main one is refused and gets back the personal
            // record's inspectorate id.
            AttractionEducation personalOfOther = new AttractionEducation { AttractionPersonal = new AttractionPersonal { Inspectorate_Id = db.OtherInspectorate_Id } };
            Assert.True(Check(education, db.Other, personalOfOther, out long? id));
            Assert.False(Check(education, db.Main, personalOfOther, out id));
            Assert.Equal(db.OtherInspectorate_Id, id);
            Assert.Equal("Редактирование, удаление записей и операций других инспекций запрещено.", education.GetErrorMessage());
            // An education without a personal record throws a plain Exception instead of returning
            // false.
            Assert.Equal("В объекте для проверки отсутствует ссылка на персонал аттракциона", Assert.Throws<Exception>(() => Check(education, db.Main, new AttractionEducation(), out id)).Message);

            AttractionMarkOriginFactory mixed = new AttractionMarkOriginFactory
            {
                AttractionMark = new AttractionMark { Inspectorate_Id = db.MainInspectorate_Id },
                AttractionOriginFactory = new AttractionOriginFactory { Inspectorate_Id = db.OtherInspectorate_Id }
            };
            // A link between a mark and a factory of different inspectorates is refused for both
            // users. Each user gets back the id of the side that is not its own.
            Assert.False(Check(link, db.Main, mixed, out id));
            Assert.Equal(db.OtherInspectorate_Id, id);
            Assert.False(Check(link, db.Other, mixed, out id));
            Assert.Equal(db.MainInspectorate_Id, id);
            mixed.AttractionOriginFactory.Inspectorate_Id = db.MainInspectorate_Id;
            AttractionMarkOriginFactoryCertificate linked = new AttractionMarkOriginFactoryCertificate { AttractionCertificate = new AttractionCertificate(), AttractionMarkOriginFactory = mixed };
            // With the factory now matching, a certificate link whose certificate is new passes
            // for the main user.
            Assert.True(Check(certificate, db.Main, linked, out id));
            linked.AttractionCertificate.Inspectorate_Id = db.OtherInspectorate_Id;
            // Giving the certificate to the other inspectorate makes the main user's check fail.
            Assert.False(Check(certificate, db.Main, linked, out id));
            // Passing the bare link to the certificate checker throws, because it expects a
            // certificate link.
            Assert.Equal("Объект для проверки прав не является связкой завода и марки аттракциона", Assert.Throws<Exception>(() => Check(certificate, db.Main, mixed, out id)).Message);

            // With option 400 on, the main user passes even though the certificate belongs to the
            // other inspectorate.
            db.Add(new RegionOption { Id = option, Value = true });
            Assert.True(Check(certificate, db.Main, linked, out id));
            // With option 400 on, the other user is refused on a link whose mark is its own, and
            // gets back its own inspectorate id.
            Assert.False(Check(link, db.Other, new AttractionMarkOriginFactory { AttractionMark = new AttractionMark { Inspectorate_Id = db.OtherInspectorate_Id } }, out id));
            Assert.Equal(db.OtherInspectorate_Id, id);
        }
    }
}
