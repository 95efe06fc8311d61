/*
 * A message entity that carries only a name beyond the base Entity.
 */
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// Сообщение ОДОПМ.
    /// </summary>
    public class OdopmMessage : Entity
    {
        public string Name { get; set; }
    }
}
