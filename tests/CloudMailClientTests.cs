/*
 * Tests a send against the local storage emulator through the shared queue and container.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace CloudMailShared
{
    [TestClass]
    public class CloudMailClientTests
    {
        [TestMethod]
        public void SendMessage()
        {
            new CloudMailClient("mail").sendMessage(new SerializableMailMessage { Subject = "Hi" });
            MailCloudStorage storage = new MailCloudStorage("mail");
            // Reads the next queue message as a blob name and expects that blob to contain the
            // subject.
            StringAssert.Contains(storage.MailStorageContainer.GetBlockBlobReference(storage.MailQueue.GetMessage().AsString).DownloadText(), "Hi");
        }
    }
}
