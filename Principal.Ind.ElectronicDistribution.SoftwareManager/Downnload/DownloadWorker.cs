using System;
using System.Net;
using Principal.Ind.ElectronicDistribution.SoftwareManager.Utility;

namespace Principal.Ind.ElectronicDistribution.SoftwareManager.Downnload
{
	/// <summary>
	/// Downloads files over http(s) through the connection type of the settings: the configured
	/// proxy and its credentials, the system (Internet Explorer) proxy, or no proxy.
	/// </summary>
	public class DownloadWorker
	{
		private IWebProxy proxy;

		public DownloadWorker(string connectionType, string proxyAddress, string proxyUserId, string proxyPassword)
		{
			if (connectionType == ConnectionType.USE_CONFIGURATION)
			{
				WebProxy webProxy = new WebProxy(proxyAddress);
				if (!string.IsNullOrEmpty(proxyUserId))
				{
					webProxy.Credentials = new NetworkCredential(proxyUserId, proxyPassword);
				}
				proxy = webProxy;
			}
			else if (connectionType == ConnectionType.USE_IE)
			{
				proxy = WebRequest.GetSystemWebProxy();
				proxy.Credentials = CredentialCache.DefaultCredentials;
			}
			else
			{
				proxy = null;
			}
		}

		/// <summary>
		/// Downloads the uri into the local file, overwriting it.
		/// </summary>
		public void DownloadFile(string uri, string localPath)
		{
			using (WebClient client = new WebClient())
			{
				client.Proxy = proxy;
				client.DownloadFile(uri, localPath);
			}
		}
	}

	/// <summary>
	/// The progress of a download, as the download page shows it.
	/// </summary>
	public class DownloadProgressEventArgs : EventArgs
	{
		public DateTime LastModified;
		public long FileBytesToDownloaded;
		public string EstimatedTime;
		public long TotalMegabytesDownloaded;
		public long TotalMegabytesToDownload;
		public long KilobytesPerSecond;
	}
}
