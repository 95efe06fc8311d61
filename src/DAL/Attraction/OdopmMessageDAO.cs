/*
 * Gives AbstractDAO access to OdopmMessage records on the supplied UnitOfWorkBase and adds no
 * members or filtering beyond the constructor.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Attraction
{
    /// <summary>
    /// DAO сообщений ОДОПМ.
    /// </summary>
    public class OdopmMessageDAO : AbstractDAO<OdopmMessage>
    {
        public OdopmMessageDAO(UnitOfWorkBase uow)
            : base(uow)
        { }
    }
}
