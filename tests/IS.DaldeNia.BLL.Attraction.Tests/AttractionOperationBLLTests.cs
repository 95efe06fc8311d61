/*
 * Tests validation and history queries of the attraction operation business object. Each test
 * instance gets its own TestDb and a business object bound to its main unit of work. Helpers build
 * a fully filled operation, store region options and run IsValidate with or without the custom SVR
 * flag. The cases cover the paid-action reissue rule, required fields switched by region options
 * and region code, the joined list of consistency messages, date order against a parent operation,
 * coordinate format and range, and the SVR and operation history of one attraction.
 */
using System;
using System.Globalization;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL;
using IS.DaldeNia.Platform.BLL.Common;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Consts;
using IS.DaldeNia.Platform.Core.Data.Enum;
using Xunit;

namespace IS.DaldeNia.BLL.Attraction.Tests
{
    /// <summary>
    /// xUnit builds a new instance for each test and disposes it afterwards, so no database state
    /// carries over between tests.
    /// </summary>
    public class AttractionOperationBLLTests : IDisposable
    {
        private static readonly string NL = Environment.NewLine;
        private readonly TestDb db = new TestDb();
        private readonly AttractionOperationBLL bll;

        public AttractionOperationBLLTests()
        {
            // Russian culture fixes how dates print in the expected messages, for example
            // 01.05.2024 00:00.
            CultureInfo.CurrentCulture = new CultureInfo("ru-RU");
            // The option DAO reads the same unit of work that Option writes to, so options stored
            // in a test reach this object's checks.
            bll = new AttractionOperationBLL(db.Main, db.Uow, new RegionOptionDAO(db.Uow));
        }

        public void Dispose() => db.Dispose();

        /// <summary>
        /// An operation that saves successfully when no region options are stored. The reissue test
        /// relies on this when it saves Complete() before the failing item.
        /// </summary>
        private static AttractionOperation Complete() => new AttractionOperation
        {
            OperationType_Id = PlatformOperationTypeConsts.AttractionChangeOperation,
            OperationDate = new DateTime(2024, 5, 1),
            PotentialBiomechanicalRisk_Id = 1,
            WorkNumber = "З-1",
            Attraction = new Core.Data.Attraction { IssueYear = 2015, RegistrationNumber = "Р-1" }
        };

        /// <summary>
        /// Reuses the option row if one exists, otherwise adds a row with this id, then saves the
        /// value through the main unit of work.
        /// </summary>
        private void Option(long id, bool value)
        {
            RegionOption option = db.Uow.Find<RegionOption>(id) ?? db.Add(new RegionOption { Id = id });
            option.Value = value;
            db.Uow.SaveChanges();
        }

        /// <summary>
        /// Only the message is returned. The tests expect null for an item that passes.
        /// </summary>
        private string Message(AttractionOperation item, bool isCustomSvrActive = false) =>
            bll.IsValidate(item, new AttractionOperationParamValidate { IsCustomSvrActive = isCustomSvrActive }).Message;

        /// <summary>
        /// A present special document of the given type with an empty document attached.
        /// </summary>
        private static OperationSpecialDocument Document(long type) =>
            new OperationSpecialDocument { SpecialDocumentType_Id = type, HasSpecialDocument = true, SpecialDocument = new SpecialDocument() };

        [Fact]
        public void SaveReadsTypeOfPaidActionForReissueGrzRule()
        {
            // Paid action type 5 is tied to the reissue action type, and that link is what
            // triggers the rule below.
            db.Add(new PaidActionType { Id = 5, ActionType_Id = ActionTypeConsts.ReIssueAttractionGrz });
            string reissue = "Не заполнено поле \"Повторная выдача ГРЗ \", необходимо ввести данные либо отменить оплату.";
            // Checked without saving. Of the two paid actions, only the one with type 5 raises a
            // message, because the result equals the reissue text alone.
            AttractionOperation direct = Complete();
            direct.PaidAction.Add(new PaidAction());
            direct.PaidAction.Add(new PaidAction { PaidActionType_Id = 5 });
            Assert.Equal(reissue, Message(direct));
            AttractionOperation item = Complete();
            item.PaidAction.Add(new PaidAction { PaidActionType_Id = 5 });
            // In this second unit of work the type-5 row is not tracked, yet the save still
            // applies the reissue rule.
            using (UnitOfWork uow = db.Open())
            {
                AttractionOperationBLL other = new AttractionOperationBLL(db.Main, uow, new RegionOptionDAO(uow));
                Assert.True(other.SaveWithPrepareItem(Complete(), ExecuteType.Add, TestDb.Query, new AttractionOperationParamValidate()).IsSuccess);
                Assert.Equal(reissue, other.SaveWithPrepareItem(item, ExecuteType.Add, TestDb.Query, new AttractionOperationParamValidate()).Message);
                // Once the reissue field is filled, the same item that was just refused saves
                // successfully.
                item.ReissueGRZ = "ГРЗ-2";
                Assert.True(other.SaveWithPrepareItem(item, ExecuteType.Add, TestDb.Query, new AttractionOperationParamValidate()).IsSuccess);
            }
            // Read back through the main unit of work, the stored operation keeps exactly one paid
            // action, of type 5.
            Assert.Equal(5, db.Uow.Set<AttractionOperation>().Where(x => x.Id == item.Id).Select(x => x.PaidAction.Single().PaidActionType_Id).Single());
        }

        [Fact]
        public void RequiredFieldsAreSwitchedByRegionOptions()
        {
            // With risk, work number, issue year and registration number cleared and no options
            // stored, the required list names risk, work number and issue year, but not the
            // registration number.
            AttractionOperation item = Complete();
            item.PotentialBiomechanicalRisk_Id = null;
            item.WorkNumber = null;
            item.Attraction.IssueYear = null;
            item.Attraction.RegistrationNumber = null;
            item.OperationType_Id = 1;
            Assert.Equal("Не заполнены следующие поля: Cтепень потенциального биомеханического риска, Заводской номер, Год выпуска..", Message(item));

            // With these four options on and the custom SVR flag set, work number and issue year
            // drop out of the list, and the SVR, ГРЗ and SVR series fields appear.
            Option(328, true);
            Option(329, true);
            Option(253, true);
            Option(321, true);
            Assert.Equal("Не заполнены следующие поля: Cтепень потенциального биомеханического риска, СВР АТ, ГРЗ, Серия и номер СВР.", Message(item, true));
            // A business object built without an option DAO produces the same text, so it also
            // sees the options stored above.
            Assert.Equal(Message(item, true), new AttractionOperationBLL(db.Main, db.Uow).IsValidate(item, new AttractionOperationParamValidate { IsCustomSvrActive = true }).Message);

            item.PotentialBiomechanicalRisk_Id = 1;
            item.CustomSvrSerieNumber = "С-1";
            item.ReissueGRZ = "Г-1";
            // Filling those three fields passes, even with no parameter object.
            Assert.True(bll.IsValidate(item, null).IsValidate);

            // Region code 48 makes the registration number required, until option 322 is turned
            // on.
            Current.RegionCode = 48;
            try
            {
                Assert.Equal("Не заполнены следующие поля: Регистрационный номер .", Message(item));
                Option(322, true);
                Assert.Null(Message(item));
            }
            finally
            {
                // Resets the region code so that later tests do not run under code 48.
                Current.RegionCode = 0;
            }

            item.CustomSvrSerieNumber = null;
            item.ReissueGRZ = null;
            // With the SVR series and reissue fields cleared again, the Drat and GrzAttraction
            // documents satisfy the same requirements.
            item.OperationSpecialDocument.Add(Document(PlatformSpecialDocumentTypeConsts.Drat));
            item.OperationSpecialDocument.Add(Document(PlatformSpecialDocumentTypeConsts.GrzAttraction));
            Assert.Null(Message(item));
        }

        [Fact]
        public void ConsistencyRulesOfCompleteOperationAreAllReported()
        {
            // One item breaks seven rules at once. The message lists every one of them, joined by
            // newlines, in the order of the expected text below.
            AttractionOperation item = Complete();
            item.OperationType_Id = 94;
            item.IsTempRegistration = true;
            // A single space still counts as a standard SVR for the rule that forbids both SVR
            // kinds.
            item.AttractionSvr = " ";
            item.CustomSvrSerieNumber = "С-1";
            item.ReissueGRZ = "Г-1";
            item.OperationSpecialDocument.Add(Document(PlatformSpecialDocumentTypeConsts.Drat));
            item.OperationSpecialDocument.Add(Document(PlatformSpecialDocumentTypeConsts.GrzAttraction));
            // This third document is marked present but has neither a type nor a blank, and it
            // produces the blank-not-chosen message.
            item.OperationSpecialDocument.Add(new OperationSpecialDocument { HasSpecialDocument = true });
            item.Attraction.DesignatedLifeInDays = 10;
            item.Longitude = "37.6173";
            // The parent has type 1 and the same date as the item. Equal dates fail because the
            // change date must be later, and the message names the registration date.
            item.Parent = new Operation { OperationType_Id = 1, OperationDate = item.OperationDate };

            Assert.Equal(string.Join(NL,
                "Не заполнены обязательные поля временной регистрации аттракциона: " + NL + "предъявленный ГРЗ ",
                "Стандартный и нестандартный СВР не могут быть указаны одновременно!",
                "Поля \"ГРЗ\" и \"Повторная выдача ГРЗ \" не могут быть указаны одновременно!",
                "Не выбран бланк спецпродукции!",
                "Не выбрана единица исчисления срока эксплуатации!",
                "Заполнена только одна географическая координата",
                "Дата внесения изменений должна быть больше даты регистрации!" + NL + "Дата Регистрации: 01.05.2024 00:00"), Message(item));
        }

        [Fact]
        public void OperationDateMustFollowParentOperation()
        {
            AttractionOperation item = Complete();
            // A parent that is one minute later fails, and its date appears in the message. With
            // parent type 2 the text speaks of the previous operation.
            item.Parent = new Operation { OperationType_Id = 2, OperationDate = item.OperationDate.AddMinutes(1) };
            Assert.Equal("Дата операции должна быть больше даты предыдущей операции!" + NL + "Дата предыдущей операции: 01.05.2024 00:01",
                bll.CheckDateOperation(item).Message);
            // One minute earlier passes.
            item.Parent.OperationDate = item.OperationDate.AddMinutes(-1);
            Assert.True(bll.CheckDateOperation(item).IsValidate);
        }

        [Fact]
        public void CoordinatesAreCheckedAsPairInFormatAndRange()
        {
            // A blank longitude with a null latitude counts as an empty pair and passes. A pair
            // with only one side filled fails.
            Assert.True(bll.ValidCoordinate(" ", null).IsValidate);
            Assert.Equal("Заполнена только одна географическая координата", bll.ValidCoordinate(null, "55.7558").Message);
            // A minus sign and six decimals are accepted for longitude.
            Assert.True(bll.ValidCoordinate("-179.123456", "55.7558").IsValidate);

            // Longitude format: one to three integer digits, a point, then four to six decimals.
            string format = NL + "1-3 цифры, точка, 4-6 цифр " + NL + "Например, 12.345678";
            Assert.Equal("Введена некорректная GPS-координата долготы. " + NL + "Долгота должна быть числом и должна быть введена в формате: " + format,
                bll.ValidCoordinate("37.61a3", "55.7558").Message);
            // 180.0001 has a valid shape but lies outside ±180, so the range message replaces the
            // number message.
            Assert.Equal("Введена некорректная GPS-координата долготы. " + NL + "Долгота может принимать значение от -180 до 180 и должна быть введена в формате: " + format,
                bll.ValidCoordinate("180.0001", "55.7558").Message);
            // Latitude takes one or two integer digits. 55.755 has only three decimals, so it
            // fails the format.
            Assert.Equal("Введена некорректная GPS-координата широты. " + NL + "Широта должна быть введена в формате: " + NL + "1-2 цифры, точка, 4-6 цифр " + NL + "Например, 12.345678",
                bll.ValidCoordinate("37.6173", "55.755").Message);
            // 90.00001 would pass as a longitude, so with false it fails the latitude limit.
            Assert.False(bll.CheckGpsCoordinate("90.00001", false).IsValidate);
            Assert.False(bll.CheckGpsCoordinate(".1234", true).IsValidate);
            // An empty value with a true flag is skipped and gives no message.
            Assert.Null(bll.CheckGpsCoordinate("", true).Message);
        }

        /// <summary>
        /// One attraction gets three change operations of types 1 and 2, a reference and a
        /// deregistration on mixed dates. A second attraction gets an operation that must not show
        /// up in the first one's history.
        /// </summary>
        private Core.Data.Attraction AddHistory()
        {
            Core.Data.Attraction attraction = db.Add(new Core.Data.Attraction());
            db.Add(new AttractionOperation { Attraction = attraction, OperationType_Id = 2, OperationDate = new DateTime(2024, 3, 1), AttractionSvr = "СВР-2", CustomSvrSerieNumber = "С-2" });
            db.Add(new AttractionOperation { Attraction = attraction, OperationType_Id = 1, OperationDate = new DateTime(2024, 1, 1), CustomSvrSerieNumber = "С-1" });
            db.Add(new AttractionOperation { Attraction = attraction, OperationType_Id = 2, OperationDate = new DateTime(2024, 4, 1) });
            db.Add(new AttractionIssueReferenceOperation { Attraction = attraction, OperationType_Id = 4, OperationDate = new DateTime(2023, 12, 1) });
            db.Add(new AttractionDeregistrationOperation { Attraction = attraction, OperationType_Id = 3, OperationDate = new DateTime(2024, 6, 1) });
            db.Add(new AttractionOperation { Attraction = db.Add(new Core.Data.Attraction()), OperationType_Id = 1, OperationDate = new DateTime(2024, 2, 1), AttractionSvr = "Чужой" });
            return attraction;
        }

        [Fact]
        public void SvrHistoryListsOperationsByDateAndLastOneWithSvr()
        {
            long id = AddHistory().Id;
            using UnitOfWork uow = db.Open();
            AttractionOperationBLL other = new AttractionOperationBLL(db.Main, uow);
            // Only the three change operations appear, in date order. SvrSerieNumber takes
            // AttractionSvr when it is set, otherwise CustomSvrSerieNumber. So 1 Jan gives С-1, 1
            // Mar gives СВР-2 over С-2, and 1 Apr gives null.
            Assert.Equal(new[] { "С-1", "СВР-2", null }, other.GetAttractionPsmSvr(id).Select(x => x.SvrSerieNumber));
            // The last operation with an SVR is the one on 1 Mar, because 1 Apr has none. An
            // unknown attraction gives null.
            Assert.Equal(new DateTime(2024, 3, 1), other.GetLastAttractionPsmSvr(id).OperationDate);
            Assert.Null(other.GetLastAttractionPsmSvr(id + 100));
        }

        [Fact]
        public void OperationHistoryLeavesOutDeregistrationAndGivesTypeForPrint()
        {
            long id = AddHistory().Id;
            using UnitOfWork uow = db.Open();
            AttractionOperationBLL other = new AttractionOperationBLL(db.Main, uow);
            // Between 1 Jan and 31 Mar only the 1 Jan and 1 Mar operations fall inside the range.
            // The reference dated December 2023 is outside it, and the sort makes the assert
            // independent of the returned order.
            Assert.Equal(new DateTime?[] { new DateTime(2024, 1, 1), new DateTime(2024, 3, 1) },
                other.GetAttractionOperationsWithoutDeregByAttraction(id, new DateTime(2024, 1, 1), new DateTime(2024, 3, 31)).Select(x => (DateTime?)x.OperationDate).OrderBy(x => x));
            // Over the full range the count is 4: three change operations and the reference, with
            // the deregistration left out.
            Assert.Equal(4, other.GetAttractionOperationsWithoutDeregByAttraction(id, DateTime.MinValue, DateTime.MaxValue).Count);
            // Only the 1 Jan change operation has type 1 in this history.
            Assert.Equal(1, other.GetActiveTypeForPrintByAttraction(id).Id);
        }
    }
}
