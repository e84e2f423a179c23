/*
 * Downloads an image over HTTP into memory and saves images as JPEG files named by a site ID in
 * book, author or news directories. The download keeps its request, response and streams in static
 * fields so AbortOperation can close them, for example from an event handled while the download
 * pumps messages.
 */
using System.IO;
using System.Windows.Forms;

namespace Alvobex
{
	public static class ImageOnWeb
	{
		/// <summary>
		/// Shared by every call, so each download replaces the objects the previous one left.
		/// </summary>
		private static System.Net.HttpWebRequest request;
		private static System.Net.HttpWebResponse resp;
		private static Stream netStream;
		private static MemoryStream MemStream;

		public static void AbortOperation()
		{
			if(!(request == null)) request.Abort();
			if(!(resp == null)) resp.Close();
			if(!(netStream == null)) netStream.Dispose();
			if(!(MemStream == null)) MemStream.Dispose();
		}

		/// <summary>
		/// Reads 1 KB chunks until Read returns 0, calling Application.DoEvents after each so the
		/// UI keeps handling events; any exception, including one caused by AbortOperation, yields
		/// null.
		/// </summary>
		public static System.Drawing.Image GetImageFromWeb(string imageAddress)
		{
			try
			{
				request = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(imageAddress);
				resp = (System.Net.HttpWebResponse)request.GetResponse();
				netStream = resp.GetResponseStream();
				int count = 0;
				byte[] buffer = new byte[1024];
				MemStream = new MemoryStream();
				do
				{
					count = netStream.Read(buffer, 0, 1024);
					MemStream.Write(buffer, 0, count);
					Application.DoEvents();
				} while (count > 0);
				// Closing the response frees the connection for the next request to the host.
				resp.Close();
				if (MemStream.ToArray().Length != 0)
				{
					// Writing left the position at the end, so the stream is rewound before
					// decoding.
					MemStream.Seek(0, SeekOrigin.Begin);
					return System.Drawing.Image.FromStream(MemStream);
				}
				else return null;
			}
			// A failed read closes the response too, so its connection is freed.
			catch { if (resp != null) resp.Close(); return null; }
		}

		/// <summary>
		/// A null image does nothing; otherwise the directory is created if needed, any existing
		/// file deleted and the image written as JPEG to a file named by the site ID, with no
		/// extension and errors ignored. The author and news variants differ only in the directory.
		/// </summary>
		public static void SaveBookImage(System.Drawing.Image img, string book_SiteID)
		{
			if (img != null)
			{
				string imgDir = Book.GetBookImageDirectory();
				string imgAddress = imgDir + "\\" + book_SiteID;
				try
				{
					if(!System.IO.Directory.Exists(imgDir)) System.IO.Directory.CreateDirectory(imgDir);
					if (System.IO.File.Exists(imgAddress)) System.IO.File.Delete(imgAddress);
					using (FileStream file = File.Create(imgAddress)) img.Save(file, System.Drawing.Imaging.ImageFormat.Jpeg);
				}
				catch { }
			}
		}

		public static void SaveAuthorImage(System.Drawing.Image img, string author_SiteID)
		{
			if (img != null)
			{
				string imgDir = Author.GetAuthorImageDirectory();
				string imgAddress = imgDir + "\\" + author_SiteID;
				try
				{
					if (!System.IO.Directory.Exists(imgDir)) System.IO.Directory.CreateDirectory(imgDir);
					if (System.IO.File.Exists(imgAddress)) System.IO.File.Delete(imgAddress);
					using (FileStream file = File.Create(imgAddress)) img.Save(file, System.Drawing.Imaging.ImageFormat.Jpeg);
				}
				catch { }
			}
		}

		public static void SaveNewsImage(System.Drawing.Image img, string news_SiteID)
		{
			if (img != null)
			{
				string imgDir = News.GetNewsImageDirectory();
				string imgAddress = imgDir + "\\" + news_SiteID;
				try
				{
					if (!System.IO.Directory.Exists(imgDir)) System.IO.Directory.CreateDirectory(imgDir);
					if (System.IO.File.Exists(imgAddress)) System.IO.File.Delete(imgAddress);
					using (FileStream file = File.Create(imgAddress)) img.Save(file, System.Drawing.Imaging.ImageFormat.Jpeg);
				}
				catch { }
			}
		}
	}
}
