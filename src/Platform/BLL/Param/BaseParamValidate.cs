namespace IS.DaldeNia.Platform.BLL.Param
{
    /// <summary>
    /// Параметры проверки записи.
    /// </summary>
    public class BaseParamValidate
    {
    }
}
