using IS.DaldeNia.Platform.BLL.CreateItemStrategy.CreateParamTypes;
using IS.DaldeNia.Platform.BLL.CreateItemStrategy.CreateParamTypes.Interface;

namespace IS.DaldeNia.BLL
{
	/// <summary>
	/// Класс с параметрами для создания приостановления действия.
	/// </summary>
	public class AttractionSuspensionCreateParam : CreateParam
	{        
    	#region Свойства

		/// <summary>
		/// Id аттракциона. 
		/// </summary>
		public long AttractionId { get; set; }
        #endregion
    }
}
