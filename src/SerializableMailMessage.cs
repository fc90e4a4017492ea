/*
 * Public fields hold a message's sender, recipient, subject and body.
 */
namespace CloudMailShared
{
    public class SerializableMailMessage
    {
        public string From;
        public string To;
        public string Subject;
        public string Body;
    }
}
