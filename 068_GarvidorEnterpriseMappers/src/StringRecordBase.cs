/*
 * Maps a class whose public properties carry field attributes onto one fixed-width ASCII record
 * held in a seekable stream. Initialise collects the record length from the class attribute and
 * the fields from property attributes, keyed both by name and by sequence number. It then adds
 * numbered copies for sections that repeat and adds filler fields for sequence gaps and for the
 * space left at the end of the record. Load parses field values from the backing stream,
 * ReadFieldEntry and WriteFieldEntry let subclass properties get and set single values, and Write
 * emits every field in sequence order. Merge copies values field by field between two records,
 * matching fields by name.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Reflection;
using System.Diagnostics;

namespace Garvidor.Enterprise.Mappers
{
	public abstract class StringRecordBase
	{
		#region Fields
		/// <summary>
		/// Field attributes by property name; expanded section copies are also registered here
		/// under generated names, while fillers are not.
		/// </summary>
		private Dictionary<string, FieldAttribute> m_fieldAttributes;
		/// <summary>
		/// Field attributes ordered by sequence number; this order, fillers included, is the order
		/// Write emits fields in, so sequence numbers must follow record positions.
		/// </summary>
		private SortedList<int, FieldAttribute> m_sequencedFieldAttributes;
		private Dictionary<string, FieldSectionAttribute> m_sectionAttributes;
		/// <summary>
		/// Links each field tagged with a section to the one shared section attribute for its block
		/// name.
		/// </summary>
		private Dictionary<FieldAttribute, FieldSectionAttribute> m_sectionAttrFieldAttrMap;
		private RecordAttribute m_classAttribute;
		private Stream m_backingStream;
		#endregion

		#region Static Fields
		/// <summary>
		/// ASCII gives one byte per character, so byte counts match field lengths; characters
		/// outside ASCII are written as '?'.
		/// </summary>
		internal static Encoding FakturnEncoder = Encoding.ASCII;
		#endregion

		#region Static Methods
		internal static RecordAttribute GetRecordAttributes(Type type)
		{
			RecordAttribute recordAttribute = null;
			// Only an attribute declared on the type itself is found, because inheritance is not
			// searched; when several are present the first one returned is used.
			object[] attributes = type.GetCustomAttributes(typeof(RecordAttribute), false);
			if (attributes.Length > 0)
			{
				recordAttribute = attributes[0] as RecordAttribute;
				Debug.Assert(recordAttribute != null);
			}

			if (recordAttribute == null)
			{
				throw new InvalidOperationException(String.Format("No RecordAttribute defined for type {0}.", type.FullName));
			}

			return recordAttribute;
		}
		#endregion

		#region Constructors
		public StringRecordBase()
		{
		}

		/// <summary>
		/// The stream is kept as the backing stream and read later, so the caller must leave it
		/// open and positioned freely; field values are not parsed here, only the field tables are
		/// built.
		/// </summary>
		public StringRecordBase(Stream backingStream)
			: this()
		{
			if (backingStream == null)
			{
				throw new ArgumentNullException("backingStream");
			}

			if (!backingStream.CanSeek)
			{
				throw new ArgumentException("backingStream must be seekable.", "backingStream");
			}

			m_backingStream = backingStream;
			// Builds the field tables but parses nothing; CreateAndLoad calls LoadAttributes
			// afterwards to fill the values.
			Initialise();
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// Makes room in the sequence numbers after a repeating section so that its copies can take
		/// the numbers just after its last field; for example fields 5 and 6 repeated 3 times move
		/// a field at sequence 7 to sequence 13.
		/// </summary>
		private void AddToSequenceForSection(FieldSectionAttribute fieldSectionAttr)
		{
			if (fieldSectionAttr.IterationCount > 1)
			{
				int seqMovedBy = fieldSectionAttr.IterationCount * fieldSectionAttr.Fields.Count;

				// Takes the entry at the end of the section's Fields as the boundary; only fields
				// with larger sequence numbers are shifted.
				int firstBlockEndSeq = fieldSectionAttr.Fields.Values[fieldSectionAttr.Fields.Count - 1].FieldSequence;
				List<FieldAttribute> fieldsExceptFirstBlock = new List<FieldAttribute>();

				foreach (KeyValuePair<int, FieldAttribute> kvp in this.SequencedFieldAttributes)
				{
					if (kvp.Key > firstBlockEndSeq)
						fieldsExceptFirstBlock.Add(kvp.Value);
				}

				// Moving from the highest key down means a shifted key is never added while an
				// unmoved field still holds that number.
				for (int i = fieldsExceptFirstBlock.Count - 1; i >= 0; i--)
				{
					FieldAttribute fieldAttr = fieldsExceptFirstBlock[i];
					this.SequencedFieldAttributes.Remove(fieldAttr.FieldSequence);
					fieldAttr.FieldSequence += seqMovedBy;
					this.SequencedFieldAttributes.Add(fieldAttr.FieldSequence, fieldAttr);
				}
			}
		}
		#endregion

		#region Protected Methods
		/// <summary>
		/// The order matters: sections can only be expanded once the fields are collected, and
		/// fillers are computed from the final, expanded sequence.
		/// </summary>
		protected void Initialise()
		{
			InitialiseClassLevelAttributes();
			InitialiseFieldLevelAttributes();
			ExpandMultiIterationSections();
			InitialiseFillerFields();
		}

		protected void InitialiseClassLevelAttributes()
		{
			// Get the properties with attributes.
			Type t = this.GetType();
			m_classAttribute = GetRecordAttributes(t);
		}

		private void InitialiseFieldLevelAttributes()
		{
			// Runs once per instance; later Initialise calls keep the existing tables.
			if (m_fieldAttributes == null)
			{
				m_fieldAttributes = new Dictionary<string, FieldAttribute>();
				m_sequencedFieldAttributes = new SortedList<int, FieldAttribute>();
				m_sectionAttributes = new Dictionary<string, FieldSectionAttribute>();
				m_sectionAttrFieldAttrMap = new Dictionary<FieldAttribute, FieldSectionAttribute>();

				Type t = this.GetType();
				PropertyInfo[] properties = t.GetProperties();
				foreach (PropertyInfo property in properties)
				{
					// Only the first FieldAttribute on a property is used; inherited attributes
					// are included because inherit is true.
					object[] attributes = property.GetCustomAttributes(typeof(FieldAttribute), true);
					if (attributes.Length > 0)
					{
						// We've got a field.
						FieldAttribute fieldAttribute = attributes[0] as FieldAttribute;
						Debug.Assert(fieldAttribute != null);

						// Setup the internal field links.
						fieldAttribute.Initialize(property);

						// Dictionary and SortedList Add throw ArgumentException on a duplicate
						// property name or a duplicate sequence number.
						m_fieldAttributes.Add(fieldAttribute.PropertyName, fieldAttribute);
						m_sequencedFieldAttributes.Add(fieldAttribute.FieldSequence, fieldAttribute);

						// Is this field part of a section?
						attributes = property.GetCustomAttributes(typeof(FieldSectionAttribute), true);
						if (attributes.Length > 0)
						{
							// We have a section.
							FieldSectionAttribute fieldSectionAttribute = attributes[0] as FieldSectionAttribute;
							Debug.Assert(fieldSectionAttribute != null);

							// The first section attribute seen for a block name becomes the shared
							// instance, so IterationCount is taken from that one and the other
							// properties' copies are ignored.
							if (m_sectionAttributes.ContainsKey(fieldSectionAttribute.BlockName))
							{
								fieldSectionAttribute = m_sectionAttributes[fieldSectionAttribute.BlockName];
							}
							else
							{
								m_sectionAttributes.Add(fieldSectionAttribute.BlockName, fieldSectionAttribute);
							}

							fieldSectionAttribute.Fields.Add(fieldAttribute.FieldSequence, fieldAttribute);
							m_sectionAttrFieldAttrMap.Add(fieldAttribute, fieldSectionAttribute);
						}

						// Check for a format attribute in the field.
						attributes = property.GetCustomAttributes(typeof(FieldFormatAttribute), true);
						if (attributes.Length > 0)
						{
							fieldAttribute.FormatAttribute = attributes[0] as FieldFormatAttribute;
						}
					}
				}
			}
		}

		protected void ExpandMultiIterationSections()
		{
			foreach (FieldSectionAttribute section in m_sectionAttributes.Values)
			{
				// The copies start right after the section's last field, in both sequence number
				// and position; these values are read before the sequence numbers after the
				// section are shifted.
				FieldAttribute lastAttr = section.Fields.Values[section.Fields.Count - 1];
				int fieldSeq = lastAttr.FieldSequence;
				int fieldPos = lastAttr.StartPosition + lastAttr.FieldLength;

				AddToSequenceForSection(section); 

				FieldAttribute newFieldAttr;
				// Iteration 0 is the declared properties themselves, so a section with
				// IterationCount 3 gets two sets of copies.
				for (int i = 1; i < section.IterationCount; ++i)
				{
					foreach (KeyValuePair<int, FieldAttribute> blockPair in section.Fields)
					{
						fieldSeq += 1;

						newFieldAttr = new FieldAttribute(
							fieldSeq,
							blockPair.Value.FieldLength,
							fieldPos,
							blockPair.Value.PaddingChar,
							blockPair.Value.PaddingType,
							blockPair.Value.NullPaddingChar);

						// Copies are named after the source property with the iteration number
						// added, such as "Amount_1"; they have no property of their own and exist
						// only in the tables.
						newFieldAttr.Initialize(String.Format("{0}_{1}", blockPair.Value.PropertyName, i), blockPair.Value.FieldType);
						newFieldAttr.FormatAttribute = blockPair.Value.FormatAttribute;

						// Copies are added to the name and sequence tables but not to the
						// section's own Fields, so the section still lists only its declared
						// fields.
						m_sequencedFieldAttributes.Add(newFieldAttr.FieldSequence, newFieldAttr);
						m_fieldAttributes.Add(newFieldAttr.PropertyName, newFieldAttr);

						fieldPos += newFieldAttr.FieldLength;
					}
				}
			}
		}

		/// <summary>
		/// Fillers are collected separately and added after the loop, because the sorted list being
		/// enumerated cannot be changed while it is enumerated.
		/// </summary>
		protected void InitialiseFillerFields()
		{
			SortedDictionary<int, FieldAttribute> fillerFields = new SortedDictionary<int, FieldAttribute>();
			KeyValuePair<int, FieldAttribute> previousKVP = new KeyValuePair<int, FieldAttribute>(-1, null);

			foreach (KeyValuePair<int, FieldAttribute> kvp in this.m_sequencedFieldAttributes)
			{
				// Gaps are found by sequence number rather than by position, and one filler is
				// made per gap whatever its size; the key of -1 marks the first pass, where there
				// is no previous field to compare.
				if (previousKVP.Key >= 0 && previousKVP.Key != kvp.Key - 1)
				{
					// Hit a gap in the field sequence. Fill the gap.
					int fillerSeq = previousKVP.Key + 1;
					// Worked example: a previous field at position 10 with length 5 ends at 15,
					// and a next field at position 20 gives a filler at 15 with length 5, using
					// sequence number previous + 1.
					int fillerLength = kvp.Value.StartPosition - (previousKVP.Value.StartPosition + previousKVP.Value.FieldLength);
					int fillerStartPos = previousKVP.Value.StartPosition + previousKVP.Value.FieldLength;
					FieldAttribute fillerAttr = new FieldAttribute(fillerSeq, fillerLength, fillerStartPos);
					fillerAttr.Initialize(String.Format("Filler_{0}", fillerSeq), typeof(StringField));
					fillerAttr.IsFiller = true;
					fillerFields.Add(fillerAttr.FieldSequence, fillerAttr);
				}

				previousKVP = kvp;
			}

			// Check the last value fills up the entire record.
			FieldAttribute lastField = this.m_sequencedFieldAttributes.Values[this.m_sequencedFieldAttributes.Values.Count - 1];
			// Positions run up to MaxRecordLength inclusive; with MaxLength 100 and a last field
			// at 91 of length 5, the end is 96 and the final filler covers 96 to 100, a length of
			// 5.
			if (lastField.StartPosition + lastField.FieldLength <= this.MaxRecordLength)
			{
				// Seems that there's a gap at the end. Fill it.
				int fillerSeq = lastField.FieldSequence + 1;
				int fillerLength = this.MaxRecordLength + 1 - (lastField.StartPosition + lastField.FieldLength);
				int fillerStartPos = lastField.StartPosition + lastField.FieldLength;
				FieldAttribute fillerAttr = new FieldAttribute(fillerSeq, fillerLength, fillerStartPos);
				fillerAttr.Initialize("FillerFinal", typeof(StringField));
				fillerAttr.IsFiller = true;
				fillerFields.Add(fillerAttr.FieldSequence, fillerAttr);
			}

			// Add below keeps the fields sorted.
			foreach (KeyValuePair<int, FieldAttribute> kvp in fillerFields)
			{
				m_sequencedFieldAttributes.Add(kvp.Key, kvp.Value);
			}
		}

		/// <summary>
		/// Parses the field from the stream only while its value is null, so a value already loaded
		/// or written is returned as is.
		/// </summary>
		protected IField ReadFieldEntry(string propertyname)
		{
			FieldAttribute fieldAttribute = m_fieldAttributes[propertyname];
			if (fieldAttribute == null)
			{
				throw new InvalidOperationException(String.Format("{0} has not been tagged with the FieldAttribute attribute.", propertyname));
			}

			// Seeks by StartIndex, which is the same offset LoadAttributes uses for the stream,
			// not StartPosition.
			m_backingStream.Seek(fieldAttribute.StartIndex, SeekOrigin.Begin);
			if (fieldAttribute.Value.IsNull)
			{
				byte[] rawValue = new byte[fieldAttribute.FieldLength];
				m_backingStream.Read(rawValue, 0, fieldAttribute.FieldLength);
				// Left-padded fields have their padding at the start, so only the leading side is
				// trimmed; all other fields are trimmed at the end.
				if (fieldAttribute.PaddingType == PaddingType.Left)
				{
					fieldAttribute.Parse(FakturnEncoder.GetString(rawValue).TrimStart());
				}
				else
				{
					fieldAttribute.Parse(FakturnEncoder.GetString(rawValue).TrimEnd());
				}
			}

			return fieldAttribute.Value;
		}

		/// <summary>
		/// Changes only the in-memory value; the backing stream is not touched, and the new value
		/// appears in the output only when Write is called.
		/// </summary>
		protected void WriteFieldEntry<T>(T value, string propertyname) where T : IField
		{
			FieldAttribute fieldAttribute = m_fieldAttributes[propertyname];
			if (fieldAttribute == null)
			{
				throw new InvalidOperationException(String.Format("{0} has not been tagged with the FieldAttribute attribute.", propertyname));
			}

			fieldAttribute.Value = value;
		}
		
		/// <summary>
		/// Load rebuilds the field values from a stream of MaxLength spaces, and on an instance
		/// that was already initialised every field is parsed again.
		/// </summary>
		protected void CreateEmptyRecord()
		{
			Type t = this.GetType();
			RecordAttribute recAttr = GetRecordAttributes(t);
			string emptyFill = new string(' ', recAttr.MaxLength);
			byte[] bytes = FakturnEncoder.GetBytes(emptyFill);
			MemoryStream baos = new MemoryStream(bytes);
			this.Load(baos);
		}
		#endregion

		#region Protected Properties
		protected Dictionary<string, FieldAttribute> FieldAttributes
		{
			get { return m_fieldAttributes; }
		}

		protected SortedList<int, FieldAttribute> SequencedFieldAttributes
		{
			get { return m_sequencedFieldAttributes; }
		}

		protected Dictionary<string, FieldSectionAttribute> SectionAttributes
		{
			get { return m_sectionAttributes; }
		}

		protected Stream BackingStream
		{
			get { return m_backingStream; }
		}
		#endregion

		#region Internal Methods
		internal void LoadAttributes()
		{
			LoadAttributes(false);
		}

		/// <summary>
		/// With reloadAll false, only fields whose value is still null are parsed; with true, every
		/// field is parsed again from the current backing stream.
		/// </summary>
		private void LoadAttributes(bool reloadAll)
		{
			FieldAttribute fieldAttr;
			byte[] rawValue;
			foreach (KeyValuePair<int, FieldAttribute> attrPair in m_sequencedFieldAttributes)
			{
				fieldAttr = attrPair.Value;
				if (reloadAll || fieldAttr.Value.IsNull)
				{
					if (fieldAttr.IsFiller)
					{
						// Fillers are always parsed from spaces, whatever the stream holds at
						// their position.
						fieldAttr.Parse(new string(' ', fieldAttr.FieldLength));
					}
					else
					{
						bool canReadFieldFromBackingStream = true;

						// Hmm, the backing string may not be as large as we expected. We'll default to empty
						// data if can't read from the stream/array.
						if (BackingStream.Length < (fieldAttr.StartIndex + fieldAttr.FieldLength))
						{
							// Worked example: with a stream of 50 bytes, a field at StartIndex 45
							// of length 10 needs 55 bytes, so it is skipped and keeps its previous
							// value.
							canReadFieldFromBackingStream = false; 
						}

						if (canReadFieldFromBackingStream)
						{
							m_backingStream.Seek(fieldAttr.StartIndex, SeekOrigin.Begin);
							rawValue = new byte[fieldAttr.FieldLength];
							m_backingStream.Read(rawValue, 0, fieldAttr.FieldLength);
							// The raw text is passed untrimmed here, unlike ReadFieldEntry, so
							// parsers receive the padding as it appears in the stream.
							fieldAttr.Parse(FakturnEncoder.GetString(rawValue));
						}
					}
				}
			}
		}

		/// <summary>
		/// Fields are written back to back from offset 0 in sequence order, so the output's layout
		/// depends on sequence numbers, fillers included, filling each gap between positions.
		/// </summary>
		internal void WriteAtributes(Stream stream)
		{
			stream.Seek(0, SeekOrigin.Begin);

			string temp = string.Empty;

			foreach (KeyValuePair<int, FieldAttribute> attrPair in m_sequencedFieldAttributes)
			{
				temp = attrPair.Value.ToString();

				// Text longer than the field is cut to the field length; shorter text must already
				// be padded by the field's ToString, which the assertion checks in debug builds.
				if (temp.Length > attrPair.Value.FieldLength)
					temp = temp.Substring(0, attrPair.Value.FieldLength);

				byte[] raw = FakturnEncoder.GetBytes(temp);

				Debug.Assert(raw.Length == attrPair.Value.FieldLength);
				stream.Write(raw, 0, raw.Length);
			}
			stream.Flush();
			// The rewind leaves the stream ready to be read from the start by the caller.
			stream.Seek(0, SeekOrigin.Begin);
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Valid only after Initialise has set the class attribute.
		/// </summary>
		public int MaxRecordLength
		{
			get { return m_classAttribute.MaxLength; }
		}

		public void Load(Stream inStream)
		{
			if (inStream == null)
			{
				throw new ArgumentNullException("inStream");
			}

			if (!inStream.CanSeek)
			{
				throw new ArgumentException("inStream must be seekable.", "inStream");
			}

			// Whether the field tables already exist decides the path: on the first call the
			// tables are built and only null fields are read, and on later calls every field is
			// parsed again from the new stream.
			bool reload = m_fieldAttributes != null;
			// The stream becomes the new backing stream and is used for later lazy reads, so it
			// must stay open.
			m_backingStream = inStream;
			if (!reload)
			{
				Initialise();
			}
			LoadAttributes(reload);
		}

		/// <summary>
		/// Writes out the record to the stream specified.
		/// </summary>
		/// <param name="outStream">The stream that will recieve the record.</param>
		public void Write(Stream outStream)
		{
			if(outStream == null)
			{
				throw new ArgumentNullException("outStream");
			}

			if(!outStream.CanSeek)
			{
				throw new ArgumentException("outStream must be seekable.", "outStream");
			}

			WriteAtributes(outStream);
		}

		/// <remarks>
		/// Merge works as follows.
		/// 
		/// Fields that have not been set in the target record (this) are set from the source record (recordToMerge).
		/// Only the fields that have not been set in the target record are set from source record,
		/// fields that have been set are not overwritten. This mechanism allows us to create a base record
		/// that has fields set for reads (multi customer reads).
		/// </remarks>
		public void Merge(StringRecordBase recordToMerge)
		{
			Merge(recordToMerge, MergeOptions.Default);
		}

		/// <summary>
		/// Fields are matched by property name, so generated section copies such as "Amount_1"
		/// match their counterparts; fields that exist only in the source are ignored.
		/// </summary>
		public void Merge(StringRecordBase recordToMerge, MergeOptions options)
		{
			if (recordToMerge == null)
			{
				throw new ArgumentNullException("recordToMerge");
			}

			FieldAttribute fieldAttr, ourFieldAttr;
			bool set;
			foreach (KeyValuePair<int, FieldAttribute> attrPair in recordToMerge.m_sequencedFieldAttributes)
			{
				fieldAttr = attrPair.Value;

				// A few options for the merge. Lets check them out.
				if (fieldAttr.IsFiller)
				{
					// Skip through the fillers.
					continue;
				}
				else
				{
					m_fieldAttributes.TryGetValue(fieldAttr.PropertyName, out ourFieldAttr);
					if (ourFieldAttr != null)
					{
						set = true;

						// Mergable iff these two conditions are satisfied:

						// We don't merge nulls.
						if (fieldAttr.Value.IsNull && ((options & MergeOptions.MergeNulls) == 0))
						{
							// Without the MergeNulls flag, a null source value never replaces the
							// target's value.
							set = false;
						}

						// We don't overwrite if only nulls are to be overwritten.
						if (!ourFieldAttr.Value.IsNull && ((options & MergeOptions.OverwriteOnlyNulls) != 0))
						{
							// With OverwriteOnlyNulls, a target field that already has a value
							// keeps it, even when the source has a value too.
							set = false;
						}

						if (set)
						{
							ourFieldAttr.Value = fieldAttr.Value;
						}
					}
					else
					{
						// The fields don't match.
						continue;
					}
				}
			}
		}
		#endregion
	}
}
