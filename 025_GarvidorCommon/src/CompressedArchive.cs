using System;
using System.Collections;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

using ICSharpCode.SharpZipLib.Zip;

namespace Garvidor.Common
{
	/// <summary>
	/// Provides a way of querying a compressed buffer of data. The filenames can be listed,
	/// and files extracted to an output stream.
	/// </summary>
	public class CompressedArchive
	{
		private byte[] m_compressedBuffer = null;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="compressedBuffer">A previously compressed buffer of data, which consists
		/// of the filenames of the input files, and the original contents of those files.</param>
		public CompressedArchive(Stream compressedBuffer)
		{
			if (compressedBuffer == null)
				throw new ArgumentNullException("compressedBuffer");

			// Read data from the source stream into this memorystream.
			MemoryStream s = new MemoryStream();

			byte[] buffer = new byte[4096];
			int bytesRead = 0;
			while((bytesRead = compressedBuffer.Read(buffer, 0, buffer.Length)) > 0)
				s.Write(buffer, 0, bytesRead);

			m_compressedBuffer = s.ToArray();
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="compressedBuffer">A previously compressed buffer of data, which consists
		/// of the filenames of the input files, and the original contents of those files.</param>
		public CompressedArchive(byte[] compressedBuffer)
		{
			if (compressedBuffer == null)
				throw new ArgumentNullException("compressedBuffer");

			m_compressedBuffer = compressedBuffer;
		}

		/// <summary>
		/// Iterates through the compressed buffer, extracting the original filenames of the
		/// input files. These can be used subsequently to extract the input file's contents.
		/// </summary>
		/// <returns></returns>
		public string[] GetFilenames()
		{
			ArrayList Filenames = new ArrayList();
			try
			{
				using (Stream s = new MemoryStream(m_compressedBuffer))
				{
					using (ZipInputStream zipStream = new ZipInputStream(s))
					{
						ZipEntry entry = null;
						while ((entry = zipStream.GetNextEntry()) != null)
							if (!entry.IsDirectory)
								Filenames.Add(entry.Name);

						zipStream.Close();
					}

					s.Close();
				}
			}
			catch (Exception e)
			{
				throw new CompressionException("Attempting to iterate through filenames in archive : " + e.ToString(), e);
			}

			return (string[]) Filenames.ToArray(typeof(string));
		}

		/// <summary>
		/// Returns the contents of an input file in ordinary, uncompressed form. The output
		/// is passed in via the outputStream parameter.
		/// </summary>
		/// <param name="Filename">The name of an input file in the compressed archive.</param>
		/// <param name="outputStream"></param>
		public void GetUncompressedFile(string Filename, Stream outputStream)
		{
			if ((Filename == null) || (Filename == String.Empty))
				throw new ArgumentNullException("Filename");

			try
			{
				MemoryStream s = new MemoryStream(m_compressedBuffer);
				ZipInputStream zipStream = new ZipInputStream(s);
				ZipEntry entry = null;

				while ((entry = zipStream.GetNextEntry()) != null)
					if (String.Compare(Filename, entry.Name, true) == 0)
						break;

				if (entry != null)
				{
					int bytesRead = 0;
					byte[] result = new byte[4096];
					while ((bytesRead = zipStream.Read(result, 0, 4096)) > 0)
						outputStream.Write(result, 0, bytesRead);
				}
				
				zipStream.Close();
				s.Close();
			}
			catch (Exception e)
			{
				throw new CompressionException(e);
			}
		}

		private static void ExtractFile(Stream ZipFile, Stream OutputStream, string Filename)
		{
			ZipInputStream zipStream = new ZipInputStream(ZipFile);
			ZipEntry entry = null;

			try
			{
				while ((entry = zipStream.GetNextEntry()) != null)
					if (String.Compare(Filename, entry.Name, true) == 0)
						break;

				if (entry != null)
				{
					int bytesRead = 0;
					byte[] result = new byte[4096];
					do
					{
						OutputStream.Write(result, 0, bytesRead);
					} while((bytesRead = zipStream.Read(result, 0, 4096)) > 0);
				}

				zipStream.Close();
			}
			catch (Exception e)
			{
				throw new CompressionException(e);
			}
		}

		/// <summary>
		/// Returns the contents of an input file in ordinary, uncompressed form. 
		/// </summary>
		/// <param name="filename">The name of an input file in the compressed archive.</param>
		public byte[] GetUncompressedFile(string filename)
		{
			if (filename == null || filename == string.Empty)
				throw new ArgumentNullException("filename");

			try
			{
				MemoryStream s = new MemoryStream(m_compressedBuffer);
				ZipInputStream zipStream = new ZipInputStream(s);

				byte[] byUncompressedData = null;
				ZipEntry entry = null;

				// Iterate through archive to find specified filename
				while ((entry = zipStream.GetNextEntry()) != null)
					if (string.Compare(filename, entry.Name, true) == 0)
						break;

				if (entry != null)
				{
					// Create a memory stream for the right size
					MemoryStream outputStream = new MemoryStream((int) entry.Size);
					int bytesRead = 0;

					// Add the uncompressed data to the memory stream
					do
					{
						byte[] bufferUncompressed = new byte[entry.Size];
						bytesRead = zipStream.Read(bufferUncompressed, 0, (int) entry.Size);
						outputStream.Write(bufferUncompressed, 0, bytesRead);
					} while(bytesRead > 0);
					
					// ToArray appears to ignore the current position in a MemoryStream,
					// so I move the pointer back to the beginning. If this does not work
					// in other environments, use GetBuffer instead.
					outputStream.Seek(0, SeekOrigin.Begin);
					byUncompressedData = outputStream.ToArray();
				}
				zipStream.Close();
				s.Close();

				return byUncompressedData;
			}
			catch (Exception e)
			{
				throw new CompressionException(e);
			}
		}
	}
}
