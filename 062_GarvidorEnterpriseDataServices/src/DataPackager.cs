/*
 * Defines the packager contract and picks a packager by data type. Each concrete packager derives
 * from DataPackager and carries one PackagerDataTypeSupported value, which DataPackagerFactory
 * matches by reflection over this assembly. BeforePackaged fires with the loaded document before
 * it is serialised, AfterPackaged with the compressed bytes, and both carry the persistence object
 * of that call.
 */
using System;
using Garvidor.Common.Persistence;
using Garvidor.Common.BaseEntities;


namespace Garvidor.Enterprise.DataServices
{
	public enum PackagerDataType : int
	{
		Assessment_XML,
        Image,
        Mail_XML,
		ExAssessment_XML,
	}
	/// <summary>
	/// The assessment and mail packagers return OK on success and report an unusable data key by
	/// throwing DataPackagerException, not by returning InvalidDataKey.
	/// </summary>
	public enum PackagerResult : int
	{
		OK,
		InvalidDataKey,
	}

	public interface IDataPackager
	{
		event EventHandler<DataPackagerArgs<EntityDocument>> BeforePackaged;
		event EventHandler<DataPackagerArgs<byte[]>> AfterPackaged;

		PackagerResult PackageForDownload(object DataKey, OraclePersistence PersistMechanism, out byte[] PackagedData);

		PackagerResult PackageForDownloadBySection(object DataKey, OraclePersistence PersistMechanism, out byte[] PackagedData, string SectionToLoad);
	}

	public abstract class DataPackager : IDataPackager
	{
		public abstract PackagerResult PackageForDownload(object DataKey, OraclePersistence PersistMechanism, out byte[] PackagedData);

		public abstract PackagerResult PackageForDownloadBySection(object DataKey, OraclePersistence PersistMechanism, out byte[] PackagedData, string SectionToLoad);

        public event EventHandler<DataPackagerArgs<EntityDocument>> BeforePackaged;
        public event EventHandler<DataPackagerArgs<byte[]>> AfterPackaged;

		#region Event Trigger Functions

		/// <summary>
		/// Raises BeforePackaged only when a handler is attached, so packaging goes ahead with no
		/// subscribers.
		/// </summary>
		protected void OnBeforePackaged(EntityDocument document, OraclePersistence persistence)
		{
			if (BeforePackaged != null)
			{
				BeforePackaged(this, new DataPackagerArgs<EntityDocument>(document, persistence));
			}
		}

		protected void OnAfterPackaged(byte[] data, OraclePersistence persistence)
		{
			if (AfterPackaged != null)
			{
				AfterPackaged(this, new DataPackagerArgs<byte[]>(data, persistence));
			}
		}

		#endregion
	}
    
	public abstract class BaseAssessmentXMLPackager : DataPackager
	{
		public abstract bool IsManualVehicle();
	}
    
	#region Factory Classes
	/// <summary>
	/// Inherited = false keeps a subclass of a marked packager from carrying its base's value, so
	/// the factory never matches the subclass by it.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
	public class PackagerDataTypeSupported : Attribute
	{
		private PackagerDataType m_SupportedDataType;

		public PackagerDataTypeSupported(PackagerDataType DataType)
		{
			m_SupportedDataType = DataType;
		}

		public PackagerDataType SupportedDataType
		{
			get
			{
				return m_SupportedDataType;
			}
		}
	}

	public class DataPackagerFactory
	{
		public static IDataPackager GetDataPackagerInstance(PackagerDataType DataType)
		{
			IDataPackager retVal = null;

			System.Reflection.Assembly currAssembly = typeof(DataPackagerFactory).Assembly;

			foreach (Type currType in currAssembly.GetTypes())
			{
				// Matching is by interface name; the abstract DataPackager and
				// BaseAssessmentXMLPackager pass this test but carry no attribute, so they are
				// skipped.
				if (currType.GetInterface(typeof(IDataPackager).Name) != null)
				{
					// Found a type that implements the IDataPackager interface
					object[] TypeAttributes = currType.GetCustomAttributes(typeof(PackagerDataTypeSupported), true);

					if (TypeAttributes.Length > 0)
					{
						if ((TypeAttributes[0] as PackagerDataTypeSupported).SupportedDataType == DataType)
						{
							// CreateInstance needs a public parameterless constructor; if two
							// types share a data type, whichever GetTypes returns first is used.
							retVal = currAssembly.CreateInstance(currType.FullName) as IDataPackager;
							break;
						}
					}
				}
			}

			if (retVal == null)
				throw new DataPackagerException(string.Format("Unknown Data Packager Type: {0}", DataType.ToString()));

			return retVal;
		}
	}

	#endregion

}
