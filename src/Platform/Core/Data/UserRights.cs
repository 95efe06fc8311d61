namespace IS.DaldeNia.Platform.Core.Data
{
    /// <summary>
    /// Права пользователя: инспектор, под которым он работает.
    /// </summary>
    public class UserRights
    {
        public Inspector Inspector { get; set; }
    }
}
