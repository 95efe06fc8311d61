/*
 * Builds DAOs by reflection, passing the UnitOfWork to their constructor, so every DAO from one
 * factory shares one context.
 */
using System;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.Platform.BLL.DAL.DAO
{
    /// <summary>
    /// Создаёт DAO на UnitOfWork BLL.
    /// </summary>
    public class DAOFactory
    {
        private readonly UnitOfWorkBase uow;

        public DAOFactory(UnitOfWorkBase uow)
        {
            this.uow = uow;
        }

        public TDAO GetDAO<TDAO>()
        {
            // TDAO needs a public constructor taking the UnitOfWork, or Activator throws at run
            // time.
            return (TDAO)Activator.CreateInstance(typeof(TDAO), uow);
        }

        public TInterface GetDAO<TDAO, TInterface>()
        {
            // The cast fails with InvalidCastException if TDAO does not implement TInterface.
            return (TInterface)(object)GetDAO<TDAO>();
        }
    }
}
