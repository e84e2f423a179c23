/*
 * Exception thrown by FTP.GetFile when a download is cancelled mid-transfer.
 */
namespace Update
{
    public class CancelDownloadException : System.Exception
    {
        public CancelDownloadException()
        {
        }

    }
}
