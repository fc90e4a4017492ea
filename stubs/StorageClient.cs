// Stand-in for the Windows Azure SDK 1.x StorageClient over the Microsoft.Azure.Storage packages.
global using Microsoft.Azure.Storage;
global using Microsoft.Azure.Storage.Blob;
global using Microsoft.Azure.Storage.Queue;

namespace Microsoft.WindowsAzure.StorageClient
{
    public static class CloudBlobExtensions
    {
        public static CloudBlobStream OpenWrite(this CloudBlob blob)
        {
            return blob.Container.GetBlockBlobReference(blob.Name).OpenWrite();
        }
    }
}
