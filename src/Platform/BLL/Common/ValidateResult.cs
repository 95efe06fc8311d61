/*
 * A new result starts with IsValidate false until a caller sets it; AddError and Merge mark it
 * failed and append messages.
 */
using System;

namespace IS.DaldeNia.Platform.BLL.Common
{
    /// <summary>
    /// Результат проверки; сообщения ошибок идут построчно.
    /// </summary>
    public class ValidateResult
    {
        public bool IsValidate { get; set; }

        public MessageType MessageType { get; set; }

        public string Message { get; set; }

        public void AddError(string message, MessageType messageType = MessageType.Error)
        {
            IsValidate = false;
            MessageType = messageType;
            // Example: Message "A" plus "B" gives "A", a newline, then "B"; a null or empty
            // Message takes the new text as it is.
            Message = string.IsNullOrEmpty(Message) ? message : Message + Environment.NewLine + message;
        }

        /// <summary>
        /// Only a failed result is merged, and its MessageType replaces this one's.
        /// </summary>
        public void Merge(ValidateResult validateResult)
        {
            if (!validateResult.IsValidate)
            {
                AddError(validateResult.Message, validateResult.MessageType);
            }
        }
    }
}
