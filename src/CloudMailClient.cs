/*
 * Sends mail by serializing each message as XML into a new blob, then putting that blob's name on
 * a queue so a queue reader can fetch the message. The container and queue both come from the
 * MailCloudStorage built by either constructor.
 */
using System;
using System.IO;
using System.Net.Mail;
using System.Xml.Serialization;
using Microsoft.WindowsAzure;
using Microsoft.WindowsAzure.StorageClient;

namespace CloudMailShared
{
    public class CloudMailClient
    {
        XmlSerializer mailMessageSerializer = new XmlSerializer(typeof(SerializableMailMessage));

        MailCloudStorage mailCloudStorage = null;

        public CloudMailClient(string mailQueueName) {
            mailCloudStorage = new MailCloudStorage(mailQueueName);
        }

        public CloudMailClient(string mailQueueName, string azureStorageUrl)
        {
            // MailCloudStorage takes the storage URL first, the reverse of this constructor's
            // argument order.
            mailCloudStorage = new MailCloudStorage(azureStorageUrl,mailQueueName);
        }

        public void sendMessage(SerializableMailMessage mailMessage) {

            // A new GUID gives each message its own blob name, and that name is also the queue
            // payload.
            string blobName = Guid.NewGuid().ToString();
            CloudBlob messageBlob = mailCloudStorage.MailStorageContainer.GetBlobReference(blobName);

            using (Stream stream = messageBlob.OpenWrite())
            {
                mailMessageSerializer.Serialize(stream, mailMessage);
                stream.Close();
            }

            // Enqueued only after the blob is written and closed; if serialization throws, nothing
            // is queued.
            mailCloudStorage.MailQueue.AddMessage(new CloudQueueMessage(blobName));
        }
    }
}
