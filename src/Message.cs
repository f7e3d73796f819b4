/*
 * Holds only a settable string Id; the tests fetch stored messages by it.
 */
namespace Ace.Messaging
{
    public class Message
    {
        public string Id { get; set; }
    }
}
