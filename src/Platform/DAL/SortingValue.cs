/*
 * Immutable property name and direction that AbstractDAO.GetAll uses to order its list query.
 */
using IS.DaldeNia.Platform.BLL.Infrastructure.Enum;

namespace IS.DaldeNia.Platform.DAL.Common
{
    /// <summary>
    /// Поле и направление сортировки списка.
    /// </summary>
    public class SortingValue
    {
        public SortingValue(string field, OrderType orderType)
        {
            Field = field;
            OrderType = orderType;
        }

        public string Field { get; }

        /// <summary>
        /// Desc sorts descending, and any other value sorts ascending.
        /// </summary>
        public OrderType OrderType { get; }
    }
}
