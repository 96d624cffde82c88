/*
 * Describes a note with a creation date, header, text and one author role, and adds static string
 * routines that drop repeated permission elements from serialized assessment text. CleanLocalNotes
 * walks each "<LocalNote " element in order. FixNextLocalNote cuts that element out, passes it to
 * FixLocalNote and splices the result back at the same position. FixLocalNote isolates the
 * permission run and rebuilds it through RemoveDuplicatePermissions, which splits it with
 * ExtractPermissions and ExtractPermission.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Represents a LocalNote Document.
	/// </summary>
	[Serializable]
	[PersistenceInfo("OBID", "LONOTE")]
	[Association("LocalNote", "Assessment", 1, AggregationType.None)]
	[Association("Author", "AeeBusRole", 1, AggregationType.Composition1, true)]
	public class LocalNote : DocumentEntity
	{
		//IsNull structure

		private LocalNoteIsNull	m_IsNull;
		public	LocalNoteIsNull	IsNull
		{
			get
			{
				return m_IsNull;
			}
		}

		//Attribute Initialisation

		private void InitialiseAttributes()
		{
			AddAttributeInfo("DateCreated", 0, typeof(DateTime));
			AddAttributeInfo("Header", 255, typeof(String));
			AddAttributeInfo("Text", 0, typeof(String));
		}

		public LocalNote() : base()
		{
			InitialiseAttributes();

			//IsNull

			m_IsNull = new LocalNoteIsNull(Attributes);
		}

		//Constants

		static public class Attribute
		{
			public const string DateCreated = "DateCreated";
			public const string Header = "Header";
			public const string Text = "Text";
		}

		static public class Association
		{
			public const string Author = "Author";
		}

		//Attribute properties

		public DateTime DateCreated 
		{
			get 
			{
				// The unboxing cast throws NullReferenceException if the stored value is null. The
				// string getters below return null in that case instead.
				return (DateTime) Attributes[Attribute.DateCreated].Value; 
			}
			set
			{
				Attributes[Attribute.DateCreated].Value = value;
			}
		}

		public String Header 
		{
			get 
			{
				return Attributes[Attribute.Header].Value as String; 
			}
			set
			{
				Attributes[Attribute.Header].Value = value;
			}
		}

		public String Text 
		{
			get 
			{
				return Attributes[Attribute.Text].Value as String;
				}
			set
			{
				Attributes[Attribute.Text].Value = value; 
			}
		}

		//Association properties

		public AeeBusRole Author
		{
			get
			{
				return (AeeBusRole) Associated[Association.Author].AsObject;
			}
			set
			{
				// Author is single-valued: the setter goes through the association's list, and the
				// getter reads the entity back through AsObject.
				Associated[Association.Author].AsList.Replace(value);
			}
		}

		public static String CleanLocalNotes(String ass)
		{
			int startOfLastLocalNote = -1;
			// Each pass resumes one character after the previous note's start. The rewritten note
			// still begins there, so the next match is the following note. The cursor starts at -1
			// so the first search begins at 0.
			while (MoreLocalNotesExist(startOfLastLocalNote, ass))
			{
				ass = FixNextLocalNote(ref startOfLastLocalNote, ass);
			}
			return ass;
		}

		public static String ExtractPermission(String permissions, ref int lastPermissionIndex)
		{
			// The trailing space keeps "<AeeBusRolePermissionList" from matching. Callers must
			// check MorePermissions first: with no further match the index becomes -1 and
			// Substring throws.
			lastPermissionIndex = permissions.IndexOf("<AeeBusRolePermission ", lastPermissionIndex + 1);
			int  indexOfNextPermission = permissions.IndexOf("<AeeBusRolePermission ", lastPermissionIndex + 1);

			if (indexOfNextPermission == -1)
			{
				indexOfNextPermission = permissions.Length;
			}

			// Example: for "<AeeBusRolePermission a/><AeeBusRolePermission b/>", the first call
			// returns 25 characters from 0, and the second returns the 25 from 25 to the end. Each
			// piece keeps any text up to the next opening tag.
			return permissions.Substring(lastPermissionIndex, indexOfNextPermission - lastPermissionIndex);
		}

		public static String[] ExtractPermissions(String permissions)
		{
			ArrayList returnArrayList = new ArrayList();
			int lastPermissionIndex = -1;
			while (MorePermissions(permissions, lastPermissionIndex))
			{
				String currPermission = ExtractPermission(permissions, ref lastPermissionIndex);
				returnArrayList.Add(currPermission);
			}
			return (String[]) returnArrayList.ToArray(typeof(String));
		}

		public static String FixLocalNote(String localNote)
		{
			//if the LocalNote has no AeeBusRolePermission nodes, then return unchanged local note
			int indexOfFirstPermission = localNote.IndexOf("<AeeBusRolePermission ");
			if (indexOfFirstPermission == -1)
			{
				return localNote;
			}

			// The closing list tag is searched for only after the last closing permission tag, and
			// indexOfStartOfList holds its position. If none follows, IndexOf gives -1 and
			// Substring throws ArgumentOutOfRangeException.
			int indexOfEndOfLastPermission = localNote.LastIndexOf("</AeeBusRolePermission>") + "</AeeBusRolePermission>".Length;
			int indexOfStartOfList = localNote.IndexOf("</AeeBusRolePermissionList>", indexOfEndOfLastPermission);

			string partBeforePermisions = localNote.Substring(0, indexOfFirstPermission);
			string partAfterPermission = localNote.Substring(indexOfStartOfList);
			string permissions = localNote.Substring(indexOfFirstPermission, indexOfStartOfList - indexOfFirstPermission);

			return partBeforePermisions + RemoveDuplicatePermissions(permissions) + partAfterPermission;
		}

		private static String FixNextLocalNote(ref int startOfLastLocalNote, String assessment)
		{
			startOfLastLocalNote = assessment.IndexOf("<LocalNote ", startOfLastLocalNote + 1);

			// This value is a length, not an end position. For "<LocalNote a>X</LocalNote>" at 0,
			// the closing tag is at 14, so 14 - 0 + 12 = 26, the whole note.
			int endOfLocalNote = assessment.IndexOf("</LocalNote>", startOfLastLocalNote) - startOfLastLocalNote + "</LocalNote>".Length;

			String localNote = assessment.Substring(startOfLastLocalNote, endOfLocalNote);
			assessment = assessment.Remove(startOfLastLocalNote, endOfLocalNote);
			assessment = assessment.Insert(startOfLastLocalNote, FixLocalNote(localNote));

			return assessment;
		}

		private static bool MoreLocalNotesExist(int startOfLastLocalNote, String assessment)
		{
			return (assessment.IndexOf("<LocalNote ", startOfLastLocalNote + 1) != -1);
		}

		public static bool MorePermissions(String permissions, int lastPermissionIndex)
		{
			return ( permissions.IndexOf("<AeeBusRolePermission ", lastPermissionIndex + 1) != -1);
		}

		public static String RemoveDuplicatePermissions(String s)
		{
			// The SortedList serves only as a lookup set with dummy values. Output keeps
			// first-occurrence order because pieces are appended in input order: pieces A, B, A
			// give AB. Trailing text kept on a piece takes part in the comparison.
			SortedList<String, int> uniquePermissions = new SortedList<string, int>();
			String[] x = ExtractPermissions(s);
			StringBuilder sb = new StringBuilder();
			for(int y=0;y<x.Length;y++)
			{
				if (!uniquePermissions.ContainsKey(x[y]))
				{
					uniquePermissions.Add(x[y], 0);
					sb.Append(x[y]);
				}
			}
			return sb.ToString();
		}
	}
}
