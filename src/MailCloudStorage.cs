/*
 * Connects to one storage account and opens a blob container and a queue under the same name,
 * creating each if it does not exist, so mail senders and readers reach the same pair.
 */
namespace CloudMailShared
{
    public class MailCloudStorage
    {
        public CloudBlobContainer MailStorageContainer;
        public CloudQueue MailQueue;

        /// <summary>
        /// Uses the local storage emulator's connection string.
        /// </summary>
        public MailCloudStorage(string mailQueueName) : this("UseDevelopmentStorage=true", mailQueueName)
        {
        }

        public MailCloudStorage(string azureStorageUrl, string mailQueueName)
        {
            CloudStorageAccount account = CloudStorageAccount.Parse(azureStorageUrl);
            MailStorageContainer = account.CreateCloudBlobClient().GetContainerReference(mailQueueName);
            // Creating both here lets a new instance be used at once, and an existing container or
            // queue is reused.
            MailStorageContainer.CreateIfNotExists();
            MailQueue = account.CreateCloudQueueClient().GetQueueReference(mailQueueName);
            MailQueue.CreateIfNotExists();
        }
    }
}
