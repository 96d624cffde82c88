/*
 * Carries notes as a series of 70-character text lines, one line per record. When reading, MapDoc
 * appends each record's line plus a CRLF to a single Notes text entity in mapper.Text_List,
 * creating that entity on the first record, so records must arrive in order to rebuild the note.
 * When writing, MapDoc does nothing. Instead, WriteNotesToXRecords splits the Notes text into
 * lines of at most 70 characters and builds one record per line.
 */
using System;
using System.Diagnostics;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Mappers
{
	/// <summary>
	/// Summary description for XRecord_XG_O9.
	/// </summary>
	class XRecordXG_O9 : XRecordBase
	{

		#region Private Variables
		/// <summary>
		/// A 9-character header plus a 70-character notes line. Index 4 is also the split limit
		/// used by WriteNotesToXRecords.
		/// </summary>
		static int[] LengthLookup = new int [] {2, 4, 
												1, 2, 70};	// NotesLine

		XRecordString m_RecID = new XRecordString();					//  2	XG
		XRecordString m_Filler = new XRecordString();					//  4	(blank)		
		XRecordString m_SubType = new XRecordString();					//  2	O9
		XRecordString m_NotesLine = new XRecordString();				// 70
		#endregion Private Variables

		public XRecordXG_O9()
		{
		}

		#region Public Methods / Functions
		public override string GetStringFromData()
		{
			Debug.Assert(LengthLookup.Length > 4,"LengthLookup 2XG-O9");

			System.Text.StringBuilder xrecord = new System.Text.StringBuilder();
			try
			{
				xrecord.Append(AsString(m_RecID, LengthLookup[0]));
				xrecord.Append(AsString(m_Filler, LengthLookup[1]));
				xrecord.Append(AsString(base.SequenceNumber, LengthLookup[2]));
				xrecord.Append(AsString(m_SubType, LengthLookup[3]));
				xrecord.Append(AsString(m_NotesLine, LengthLookup[4]));
			}
			catch (Exception ex)
			{
				throw new XRecordMapperException("Exception mapping " + this.GetType().Name, ex);
			}

			return xrecord.ToString();
		}

		public override void Load(string xRecDataString)
		{
			GetFromString(xRecDataString);
		}

		private void GetFromString(string data)
		{
			Debug.Assert(LengthLookup.Length > 4,"LengthLookup 2XG-O9");

			try
			{
				m_RecID = XRecordString.ReadString(ref data, LengthLookup[0]);
				m_Filler = XRecordString.ReadString(ref data, LengthLookup[1]);
				base.SequenceNumber = XRecordString.ReadString(ref data, LengthLookup[2]);
				m_SubType = XRecordString.ReadString(ref data, LengthLookup[3]);
				m_NotesLine = XRecordString.ReadString(ref data, LengthLookup[4]);
			}
			catch (Exception ex)
			{
				throw new XRecordMapperException("Mapping " + this.GetType().Name, ex);
			}
		}

		public override void MapDoc(XRecordMapper mapper)
		{
			try
			{
				if (mapper.IsReading)
				{
					Text NoteText = (Text)mapper.Text_List.FindEntity("TextType", TextTypeEnum.Notes);
					if (NoteText == null)
					{
						// NoteEntity doesn't exist so create it
						NoteText = new Text();
						NoteText.TextType = TextTypeEnum.Notes;
						mapper.Text_List.Add(NoteText);
					}
					// Every record adds its line and a CRLF, so a note read from three records
					// ends with a trailing CRLF.
					NoteText._Text = NoteText._Text + m_NotesLine.Value + "\r\n";
				}
			}
			catch (Exception ex)
			{
				throw new XRecordMapperException("Mapping Document in XRec_XG_O9.cs", ex);
			}
		}

		/// <summary>
		/// Fills one record for writing with the header constants and the given line, which the
		/// caller has already cut to 70 characters.
		/// </summary>
		public void MapXRecordLineFromString(string line)
		{
			DDX(m_RecID, "XG");
			DDX(m_Filler,  "");
			DDX(base.SequenceNumber, "2");										// 2	Constant "2"
			DDX(m_SubType, "O9");												// 2	Constant "O9"

			DDX(m_NotesLine, line);
		}

		public static XRecordBase[] WriteNotesToXRecords(XRecordMapper mapper)
		{
			System.Collections.ArrayList NotesList = new System.Collections.ArrayList();

			// Is there any notes?
			Text noteText = (Text)mapper.Text_List.FindEntity("TextType", TextTypeEnum.Notes);
			// Nothing is produced unless a Notes entity exists and its Text attribute holds a
			// value; otherwise the method returns an empty array.
			if (noteText != null && noteText.Attributes["Text"].Value != null)
			{
				// Yes
				string[] Lines = noteText._Text.Split( new char[] {'\r','\n'});

				// Enforce 70 Character Limit - Split line lengths at this point 
				System.Collections.ArrayList LineList = new System.Collections.ArrayList();
				foreach (String line in Lines)
				{
					string linetext;
					linetext = line;
					// With the 70 limit, a 150-character line gives chunks of 70, 70 and 10, and a
					// 100-character line gives 70 and 30. A line of exactly 70 characters gives
					// one chunk and nothing after it.
					do
					{
						int length = linetext.Length;
						if (length > LengthLookup[4]) length = LengthLookup[4];
						if (length > 0) LineList.Add(linetext.Substring(0,length));
						linetext = linetext.Remove(0,length);
					}
					while (linetext.Length > LengthLookup[4]);
					if (linetext.Length > 0) LineList.Add(linetext);
				}

				// Create an XRecord for each line
				foreach (string line in LineList)
				{
				XRecordXG_O9 noteXRecord = new XRecordXG_O9();
				noteXRecord.MapXRecordLineFromString(line);
				NotesList.Add(noteXRecord);
			}
			}
			return (XRecordBase[])NotesList.ToArray(typeof(XRecordBase));
		}

		public override System.Collections.Generic.List<string> GetListStringFromData()
		{
			throw new Exception("The method or operation is not implemented.");
		}

		#endregion Public Methods / Functions
	}

}
