using System;

namespace IS.DaldeNia.Platform.Common
{
    /// <summary>
    /// Работа с исключениями.
    /// </summary>
    public static class ExceptionHelper
    {
        /// <summary>
        /// Сообщение исключения вместе с сообщениями вложенных.
        /// </summary>
        public static string GetFullMessage(Exception exception)
        {
            string message = exception.Message;
            for (Exception inner = exception.InnerException; inner != null; inner = inner.InnerException)
            {
                message += Environment.NewLine + inner.Message;
            }
            return message;
        }
    }
}
