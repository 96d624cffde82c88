using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System.Text;

using ICSharpCode.SharpZipLib.Zip;

namespace Garvidor.Common
{
	/// <summary>
	/// Utility methods used for compression of strings and objects
	/// </summary>
	public class Compression
	{
		/// <summary>
		/// compress a string using the SharpZip libraries.
		/// </summary>
		/// <param name="Value">the uncompressed string</param>
		/// <returns>the compressed data</returns>
		public static byte[] CompressString(string Value)
		{
			byte[] Result = null;

			try
			{
				byte[] bytData = System.Text.Encoding.UTF8.GetBytes(Value);
				using(MemoryStream outputStream = new MemoryStream())
					using (ZipOutputStream zipStream = new ZipOutputStream(outputStream))
					{
						zipStream.UseZip64 = UseZip64.Off;
						zipStream.PutNextEntry(new ZipEntry("Data"));
						zipStream.Write(bytData, 0, bytData.Length);
						zipStream.Finish();

						Result = outputStream.ToArray();

						zipStream.Close();
						outputStream.Close();
					}
			}
			catch (System.Exception Exc)
			{
				throw new CompressionException("Exception during CompressString " + Exc.ToString(), Exc);
			}

			return Result;
		}

		/// <summary>
		/// uncompress a previously compressed string - see CompressString
		/// </summary>
		/// <param name="data">the compressed data</param>
		/// <returns>the uncompressed string</returns>
		public static string UncompressString(byte[] data)
		{
			string sOutString = null;

			try
			{
				using (MemoryStream inputStream = new MemoryStream(data))
					using (ZipInputStream zipStream = new ZipInputStream(inputStream))
					{
						ZipEntry entryX = zipStream.GetNextEntry();

						using (MemoryStream outputStream = new MemoryStream((int) entryX.Size))
						{
							byte[] buffer = new byte[32768];

							int bytesRead = 0;

							do
							{
								bytesRead = zipStream.Read(buffer, (int) entryX.Offset, buffer.Length);
								outputStream.Write(buffer, 0, bytesRead);
							} while(bytesRead > 0);

							zipStream.Close();
							inputStream.Close();

							sOutString = System.Text.Encoding.UTF8.GetString(outputStream.ToArray());
							outputStream.Close();
						}
					}
			}
			catch(Exception ex)
			{
				throw new CompressionException("Exception during UncompressString " + ex.ToString(), ex);
			}

			return sOutString;
		}
		
		/// <summary>
		/// compress an object
		/// </summary>
		/// <param name="ObjectToSerialise">the object to serialize and compress using the 
		/// SharpZip libraries</param>
		/// <returns>the serialized and compressed data</returns>
		public static byte[] SerialiseAndCompressObject(object ObjectToSerialise)
		{
			byte[] byCompressed = null;

			try
			{
				using(MemoryStream mem = new MemoryStream())
				{
					// Serialise the object
					BinaryFormatter binFmt = new BinaryFormatter();
					binFmt.Serialize(mem, ObjectToSerialise);
					mem.Seek(0, System.IO.SeekOrigin.Begin);

					// Compress the serialised data
					using (MemoryStream outputStream = new MemoryStream())
						using (ZipOutputStream zipStream = new ZipOutputStream(outputStream))
						{
							zipStream.UseZip64 = UseZip64.Off;

							byte[] buffer = new byte[32768];
							int bytesRead = 0;
							
							zipStream.PutNextEntry(new ZipEntry("Data"));
			
							do
							{
								bytesRead = mem.Read(buffer, 0, buffer.Length);
								zipStream.Write(buffer, 0, bytesRead);
							} while(bytesRead > 0);

							zipStream.Finish();

							byCompressed = outputStream.ToArray();

							zipStream.Close();
							mem.Close();
							outputStream.Close();
						}
				}
				return byCompressed;
			}
			catch(Exception ex)
			{
				throw new CompressionException(ex);
			}
		}

		/// <summary>
		/// uncompress compressed data created using 
		/// <see cref="Garvidor.Common.Compression.SerialiseAndCompressObject">SerialiseAndCompressObject</see>
		/// </summary>
		/// <param name="CompressedData">the compressed data</param>
		/// <returns>the deserialized object</returns>
		public static object UncompressAndDeserialise(byte[] CompressedData)
		{
			object Result = null;
			try
			{
				using (MemoryStream inputStream = new MemoryStream(CompressedData))
					using (ZipInputStream zipStream = new ZipInputStream(inputStream))
					{
						ZipEntry entryX = zipStream.GetNextEntry();

						using (MemoryStream outputStream = new MemoryStream((int) entryX.Size))
						{
							byte[] buffer = new byte[32768];
							int bytesRead = 0;
							do
							{
								bytesRead = zipStream.Read(buffer, (int) entryX.Offset, buffer.Length);
								outputStream.Write(buffer, 0, bytesRead);
							} while(bytesRead > 0);
			
							zipStream.Close();
							inputStream.Close();

							// reset the position to the beginning, as BinaryFormatter will not
							// uncompress data which has been left at the end of the stream
							outputStream.Seek(0, System.IO.SeekOrigin.Begin);

							BinaryFormatter binFmt = new BinaryFormatter();
							Result = binFmt.Deserialize(outputStream);

							outputStream.Close();
						}
					}
			}
			catch(Exception ex)
			{
				throw new CompressionException(ex);
			}
			return Result;
		}

		/// <summary>
		/// uncompress compressed data in 16k chunks, and return as an ASCII string
		/// </summary>
		/// <param name="CompressedData">the compressed data</param>
		/// <returns>a string</returns>
		public static string UncompressAndDeserialiseToString(byte[] CompressedData)
		{
			string Result = null;
			try
			{
				using (MemoryStream inputStream = new MemoryStream(CompressedData))
					using (ZipInputStream zipStream = new ZipInputStream(inputStream))
					{	                    
						ZipEntry entryX = zipStream.GetNextEntry();

						byte[] buffer = new byte[16000];									
						using (MemoryStream outputStream = new MemoryStream((int) entryX.Size))
						{
							int bytesRead = 0;
							do
							{
								bytesRead = zipStream.Read(buffer, (int) entryX.Offset, buffer.Length);									
								outputStream.Write(buffer, 0, bytesRead);
							} while(bytesRead > 0);

							zipStream.Close();
							Result = System.Text.Encoding.ASCII.GetString(outputStream.ToArray());
							inputStream.Close();
							outputStream.Close();
						}
					}
			}
			catch(Exception Exc)
			{
				throw new CompressionException(Exc);
			}
			return Result;
		}
	}
}
