/*
 * Builds fixed-width records from an assessment document by layering document mapping over the
 * attribute-driven record machinery of StringRecordBase. Load first resets the record to an
 * all-space image of its declared length, then has the subclass map the document and, when
 * output90 text is present, map that as well. Empty and CreateAndLoad build an instance by
 * reflection through its public Stream constructor and then fill its fields from that stream.
 * Merge accepts only FakturnBase instances and passes the field-by-field work to the base merge.
 */
using System;
using System.Text;
using System.IO;
using System.Reflection;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Mappers
{
	public abstract class FakturnBase : StringRecordBase, IFakturn
	{
		#region Static Methods
		/// <summary>
		/// Builds a T from a stream of MaxLength spaces taken from T's own RecordAttribute, so a
		/// type without that attribute throws InvalidOperationException before any instance exists.
		/// </summary>
		public static T Empty<T>() where T : StringRecordBase
		{
			Type t = typeof(T);
			RecordAttribute recAttr = StringRecordBase.GetRecordAttributes(t);
			string emptyFill = new string(' ', recAttr.MaxLength);
			byte[] bytes = FakturnEncoder.GetBytes(emptyFill);
			MemoryStream baos = new MemoryStream(bytes);
			return FakturnBase.CreateAndLoad<T>(baos);
		}

		/// <summary>
		/// T needs a public constructor taking a Stream; that constructor prepares the field
		/// tables, and LoadAttributes then parses every field whose value is still null from the
		/// same stream.
		/// </summary>
		public static T CreateAndLoad<T>(Stream stream) where T : StringRecordBase
		{
			Type t = typeof(T);
			ConstructorInfo ci = t.GetConstructor(BindingFlags.Instance | BindingFlags.Public, null, new Type[] { typeof(Stream) }, null);
			T retobj = (T)ci.Invoke(new object[] { stream });
			retobj.LoadAttributes();
			return retobj;
		}
		#endregion

		#region Constructors
		public FakturnBase() : base()
		{
		}

		public FakturnBase(Stream backingStream) : base(backingStream)
		{
		}
		#endregion

		#region Protected Methods
		protected abstract void MapDocument(AssessmentDocument assessmentDoc);

		protected abstract void MapOutput90(string output90);
		#endregion

		#region Public Methods
		public void Load(AssessmentDocument assessmentDoc, string output90)
		{
			if (assessmentDoc == null)
			{
				throw new ArgumentNullException("assessmentDoc");
			}

			// Blanking first means any field the mappers leave alone carries the content of an
			// all-space record rather than a value from an earlier load.
			CreateEmptyRecord();
			MapDocument(assessmentDoc);
			if (!String.IsNullOrEmpty(output90))
			{
				MapOutput90(output90);
			}
		}

		public void Merge(IFakturn fakturnToMerge)
		{
			Merge(fakturnToMerge, MergeOptions.Default);
		}

		public void Merge(IFakturn fakturnToMerge, MergeOptions options)
		{
			if (fakturnToMerge == null)
			{
				throw new ArgumentNullException("fakturnToMerge");
			}

			// The base merge reads the other record's field tables, so a bare IFakturn that is not
			// a StringRecordBase cannot be merged.
			FakturnBase fb = fakturnToMerge as FakturnBase;
			if (fb == null)
			{
				throw new InvalidOperationException("fakturnToMerge must be of type FakturnBase or subclassed from FakturnBase.");
			}

			base.Merge(fb, options);
		}
		#endregion

		#region IFakturn Members

		void IFakturn.CreateEmptyFakturn()
		{
			CreateEmptyRecord();
		}

		#endregion
	}
}
