/*
 * Copies a file named by a URI to a local path, and reports a source file's size and last write
 * time for progress reporting. Every operation passes its source string through new
 * Uri(...).LocalPath, so a source must parse as an absolute URI or a UriFormatException is thrown.
 */
using System;
using System.IO;

using Principal.Ind.ElectronicDistribution.SoftwareManager.Downnload;
using Principal.Ind.ElectronicDistribution.SoftwareManager.Utility;

namespace Principal.Ind.ElectronicDistribution.SoftwareManager.Download
{
	public class FileWorker
	{

		public void CopyFileLocal(string locationCopyFrom, string localDestination)
		{
			// A null or empty destination raises FileWorkerException before any copy is tried.
			if(string.IsNullOrEmpty(localDestination))
				throw new FileWorkerException("No local file specified for download of " + locationCopyFrom);

			FileCopy(locationCopyFrom, localDestination);
		}



		private static void FileCopy(string locationCopyFrom, string localDestination)
		{
			// Overwrite is true, so an existing destination file is replaced.
			File.Copy(new Uri(locationCopyFrom).LocalPath, localDestination, true);
		}

		private static long FileSizer(string fileToSize){

			FileInfo fileInfo = SetUpFileInfo(fileToSize );
			if(fileInfo.Exists)
				return fileInfo.Length;
			// A missing file reports size 0 instead of throwing.
			return 0;
		}

		private static FileInfo SetUpFileInfo(string fileToSize)
		{
			return new FileInfo(new Uri(fileToSize).LocalPath);
		}
		private static DateTime FileModifier(string fileToDate)
		{
			return SetUpFileInfo(fileToDate).LastWriteTime;
		}

		/// <summary>
		/// Fills LastModified and FileBytesToDownloaded from the file; a missing file gives 0
		/// bytes.
		/// </summary>
		public DownloadProgressEventArgs FileCopyInfo(string fileName){
			DownloadProgressEventArgs pe = new DownloadProgressEventArgs();
			pe.LastModified = FileModifier(fileName);
			pe.FileBytesToDownloaded = FileSizer(fileName);
			return pe;
		}
	}
}
