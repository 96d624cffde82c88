/*
 * Tells whether two byte arrays differ: two nulls count as equal and one null as different, and
 * otherwise the lengths and then each byte are compared.
 */
using System;

namespace Garvidor.Common
{
	/// <summary>
	/// Compares images one from the database and other from local file system
	/// </summary>
	public class ImageCompare
	{
		//This class will not allow instantiation.
		private ImageCompare()
		{
		}

		/// <summary>
		/// This function compares two images byte by byte
		/// If two images differ by even 1 byte, this function will return true
		/// This function will return false only if both images are exactly same
		/// </summary>
		/// <param name="image1">Image from database</param>
		/// <param name="image2">Image from file system</param>
		/// <returns>returns false if both images are same, else it returns true</returns>
		public static bool IsDataDifferent(Byte[]image1, Byte[] image2)
		{
            if (image1 == null && image2 == null)//That means that the images are the same
            {
                return false;
            }

            if ((image1 == null && image2 != null) || (image1 != null && image2 == null))// if one is null, then they are different.
            {
                return true;
            }
			//Check the length first
			if( image1.Length != image2.Length )//Image are different, if the length is different
			{
				return true;
			}

			// The lengths are equal here, so indexing image2 by i stays in range; for example
			// {1,2,3} against {1,2,4} returns true at i = 2, and two empty arrays reach the final
			// false.
			for(int i=0; i < image1.Length; i++)
			{
				if( image1[i] != image2[i] )//if a single byte is different then the two images are different
				{
					return true;
				}
			}
			return false;
		}
	}
}
