/*
 * Keeps entity documents and single entities as XML in a stream or a string, in the form that
 * DocumentEntity.ToXml writes and DocumentEntity.LoadFromXml reads (OIDs, keys of the associations
 * and states included, so a document comes back as it went). It stores nothing else: the database
 * members of IPersistence throw NotSupportedException.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Common.Persistence
{
	[Flags]
	public enum XmlPersistenceOptions
	{
		Default = 0,
		/// <summary>
		/// Attributes that hold no value are left out instead of written as empty elements.
		/// </summary>
		OmitDefaultValues = 1
	}

	public class XmlPersistence : IPersistence
	{
		private const XmlOutputFlags DocumentFlags = XmlOutputFlags.IncludeOIDs | XmlOutputFlags.IncludeFKs | XmlOutputFlags.IncludeState;

		private Stream m_Stream;

		public XmlPersistence(Stream stream)
		{
			m_Stream = stream;
		}

		public bool Save(EntityDocument Document)
		{
			return Save(Document, XmlPersistenceOptions.Default);
		}

		/// <summary>
		/// Writes the document at the stream's position and leaves the stream open.
		/// </summary>
		public bool Save(EntityDocument Document, XmlPersistenceOptions options)
		{
			XmlOutputFlags flags = DocumentFlags;
			if ((options & XmlPersistenceOptions.OmitDefaultValues) == 0)
				flags |= XmlOutputFlags.IncludeNullElements;
			// a root set by DeepCopyFrom is not marked as one, and only the root declares the xsi prefix of subclass elements
			Document.Root.IsRoot = true;
			byte[] data = Encoding.UTF8.GetBytes(Document.ToXml(flags));
			m_Stream.Write(data, 0, data.Length);
			m_Stream.Flush();
			return true;
		}

		/// <summary>
		/// Reads the document from the stream's position; the key is not used, since the stream
		/// holds one document.
		/// </summary>
		public void Load(object key, ref EntityDocument Document)
		{
			string xml;
			using (StreamReader reader = new StreamReader(m_Stream, Encoding.UTF8, true, 1024, true))
				xml = reader.ReadToEnd();
			Document.Root.LoadFromXml(xml);
		}

		public void Load(object oKey, ref EntityDocument Document, LoadFunctionalityVersionEnum functionalityVersion)
		{
			Load(oKey, ref Document);
		}

		/// <summary>
		/// The document as Save writes it, as a string (the calculation service logs it).
		/// </summary>
		public static string PackageDocumentToString(EntityDocument document)
		{
			return document.ToXml(DocumentFlags | XmlOutputFlags.IncludeNullElements);
		}

		/// <summary>
		/// Reads into the document the XML that Save wrote.
		/// </summary>
		public static void ReconstructDocumentFromString(string xml, ref EntityDocument Document)
		{
			Document.Root.LoadFromXml(xml);
		}

		public static string SerialiseObjectToString(DocumentEntity entity)
		{
			return entity.ToXml(DocumentFlags | XmlOutputFlags.ForceXMLNSDef);
		}

		public static object DeserialiseObjectFromString(string xml, Type entityType)
		{
			DocumentEntity entity = (DocumentEntity)Activator.CreateInstance(entityType);
			entity.LoadFromXml(xml);
			return entity;
		}

		public static string SerialiseListToString(EntityList list)
		{
			return list.ToXml(DocumentFlags | XmlOutputFlags.ForceXMLNSDef);
		}

		/// <summary>
		/// Reads a list that SerialiseListToString wrote into an EntityList of the entity type
		/// (the generic EntityList&lt;T&gt; of that type), one entity a child element.
		/// </summary>
		public static object DeserialiseListFromString(string xml, Type entityType)
		{
			object list = Activator.CreateInstance(typeof(EntityList<>).MakeGenericType(entityType), 0);
			System.Reflection.MethodInfo add = list.GetType().GetMethod("Add", new Type[] { entityType });
			System.Xml.XmlDocument document = new System.Xml.XmlDocument();
			document.LoadXml(xml);
			foreach (System.Xml.XmlNode node in document.DocumentElement.ChildNodes)
			{
				if (node.NodeType != System.Xml.XmlNodeType.Element)
					continue;
				DocumentEntity entity = (DocumentEntity)Activator.CreateInstance(entityType);
				entity.LoadFromXml(node.OuterXml);
				add.Invoke(list, new object[] { entity });
			}
			return list;
		}

		/// <summary>
		/// Writes the list at the stream's position, in the form LoadList reads (059's User keeps its
		/// role, permissions and options this way).
		/// </summary>
		public bool SaveList(EntityList lstEntities)
		{
			byte[] data = Encoding.UTF8.GetBytes(SerialiseListToString(lstEntities));
			m_Stream.Write(data, 0, data.Length);
			m_Stream.Flush();
			return true;
		}

		/// <summary>
		/// Reads the list that SaveList wrote from the stream's position; its entities are of the type,
		/// in the namespace of the assembly, that the list's element names.
		/// </summary>
		public EntityList LoadList(System.Reflection.Assembly assembly, string nameSpace)
		{
			string xml;
			using (StreamReader reader = new StreamReader(m_Stream, Encoding.UTF8, true, 1024, true))
				xml = reader.ReadToEnd();
			System.Xml.XmlDocument document = new System.Xml.XmlDocument();
			document.LoadXml(xml);
			string name = document.DocumentElement.Name;
			Type entityType = assembly.GetType(nameSpace + "." + name.Substring(0, name.Length - "List".Length), true);
			EntityList list = new EntityList(0, entityType, null);
			foreach (System.Xml.XmlNode node in document.DocumentElement.ChildNodes)
			{
				if (node.NodeType != System.Xml.XmlNodeType.Element)
					continue;
				DocumentEntity entity = (DocumentEntity)Activator.CreateInstance(entityType);
				entity.LoadFromXml(node.OuterXml);
				list.Add(entity);
			}
			return list;
		}

		public void Dispose()
		{
		}

		#region Database members: an XML stream has none

		public void SaveEntity(DocumentEntity Entity) { throw new NotSupportedException(); }
		public void SaveEntityGroup(DocumentEntity Entity) { throw new NotSupportedException(); }
		public EntityList LoadEntity(string sWhere, string sOrderBy, Type EntityType, string[] ParamNames, object[] ParamValues) { throw new NotSupportedException(); }
		public EntityList Search(string sWhere, string sOrderBy, Type EntityType, string[] ParamNames, object[] ParamValues, int MaxResults) { throw new NotSupportedException(); }
		public EntityList Search(string sWhere, string sOrderBy, Type EntityType, string[] Associations, string[] ParamNames, object[] ParamValues, int MaxResults) { throw new NotSupportedException(); }
		public EntityList Search(string sWhere, string sOrderBy, Type EntityType, string[] Associations, string[] ParamNames, object[] ParamValues, int MaxResults, string dbTableName) { throw new NotSupportedException(); }
		public EntityList Search(string sWhere, string[] sDistinct, string sOrderBy, Type EntityType, string[] Associations, string[] ParamNames, object[] ParamValues, int MaxResults, string dbTableName) { throw new NotSupportedException(); }
		public EntityList SearchDistinct(string where, string[] distinctFields, string orderBy, Type EntityType, string[] ParamNames, object[] ParamValues, int MaxResults) { throw new NotSupportedException(); }
		public T Find<T>(OID key, bool loadAssociations) where T : DocumentEntity { throw new NotSupportedException(); }
		public DocumentEntity Find(OID key, Type entityType, bool loadAssociations) { throw new NotSupportedException(); }
		public DocumentEntity Find(OID key, Type entityType) { throw new NotSupportedException(); }
		public void ExecuteNonQuery(string PackageName, string FunctionName, string[] ParameterNames, object[] ParameterValues) { throw new NotSupportedException(); }
		public object ExecuteScalar(string Query, string[] ParameterNames, object[] ParameterValues) { throw new NotSupportedException(); }
		public EntityList ExecuteQuery(EntityQuery query) { throw new NotSupportedException(); }
		public DataTable ExecuteQuery(string Query, string[] ParameterNames, object[] ParameterValues) { throw new NotSupportedException(); }
		public DataTable ExecuteQuery(string Query, string[] ParameterNames, object[] ParameterValues, int MaxRecords) { throw new NotSupportedException(); }
		public bool IsInTransaction() { return false; }
		public void Enlist(EnlistMethodEnum EnlistMethod) { throw new NotSupportedException(); }
		public void Abort() { throw new NotSupportedException(); }
		public void Commit() { throw new NotSupportedException(); }
		public string ParameterCharacter { get { throw new NotSupportedException(); } }
		public Guid SessionID { get; set; }
		public DateTime DatabaseDateTime { get { throw new NotSupportedException(); } }
		public IPersistenceConnection OpenConnection() { throw new NotSupportedException(); }
		public void CloseConnection() { }
		public Garvidor.Common.BaseWCF.IServiceFactory ServiceFactory { get; set; }

		#endregion
	}
}
