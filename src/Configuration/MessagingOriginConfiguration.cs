namespace Ace.Messaging.Configuration
{
    /// <summary>
    /// Settings holder for the message origin; values are not checked or normalized here.
    /// </summary>
    public class MessagingOriginConfiguration
    {
        /// <summary>
        /// The message origin
        /// </summary>
        [field: ScriptName(PreserveCase = true)]
        public string MessageOrigin { get; set; }
    }
}
