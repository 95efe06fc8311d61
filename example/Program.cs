/*
 * Runs a sample against the attraction database: it builds rights for one inspector, saves a new
 * attraction through AttractionBLL, reads it back by the Id the object carries after the save,
 * prints it, then validates an operation through AttractionOperationBLL and prints the message.
 * Both business objects are built on the same UnitOfWork, which is disposed when the using block
 * ends.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using IS.DaldeNia.BLL.Attraction;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL;
using IS.DaldeNia.Platform.BLL.Param;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.Core.Data.Infrastructure.ParamQuery;

namespace IS.DaldeNia.Example
{
    /// <summary>
    /// Пример: сохраняет аттракцион и проверяет операцию с незаполненным полем.
    /// Строка подключения - первый аргумент, иначе переменная ATTRACTION_DB, иначе attraction.db.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            // An explicit first argument wins over ATTRACTION_DB, which wins over the local
            // attraction.db default; an empty first argument is still used as given.
            string connectionString = args.Length > 0 ? args[0]
                : Environment.GetEnvironmentVariable("ATTRACTION_DB") ?? "Data Source=attraction.db";
            // Sets both formatting and UI culture for the current thread before any output is
            // written.
            CultureInfo.CurrentCulture = CultureInfo.CurrentUICulture = new CultureInfo("ru-RU");

            // The inspector below and the new attraction both reuse this inspectorate's Id, so
            // they belong to the same inspectorate.
            Inspectorate inspectorate = new Inspectorate { Id = 1, Code = 0 };
            List<UserRights> userRights = new List<UserRights>
            {
                new UserRights { Inspector = new Inspector { Id = 1, PersonNumber = 1001, Inspectorate_Id = inspectorate.Id, Inspectorate = inspectorate } }
            };

            using (UnitOfWork uow = new UnitOfWork(connectionString))
            {
                AttractionBLL attractionBLL = new AttractionBLL(userRights, uow);
                Attraction attraction = new Attraction { RegistrationNumber = "АТ-0001", IssueYear = 2015, Inspectorate_Id = inspectorate.Id };
                // Adds the attraction with default query and validation parameters.
                attractionBLL.SaveWithPrepareItem(attraction, ExecuteType.Add, new BaseQueryParam(), new BaseParamValidate());

                Attraction saved = attractionBLL.GetById(attraction.Id);
                Console.WriteLine("Аттракцион {0}: рег. номер {1}, год выпуска {2}", saved.Id, saved.RegistrationNumber, saved.IssueYear);

                AttractionOperationBLL operationBLL = new AttractionOperationBLL(userRights, uow, new RegionOptionDAO(uow));
                // Only the attraction, type, work number and date are set; every other field keeps
                // its default for the validation below.
                AttractionOperation operation = new AttractionOperation { Attraction = saved, OperationType_Id = 1, WorkNumber = "З-1", OperationDate = DateTime.Now };
                Console.WriteLine(operationBLL.IsValidate(operation, new AttractionOperationParamValidate()).Message);
            }
        }
    }
}
