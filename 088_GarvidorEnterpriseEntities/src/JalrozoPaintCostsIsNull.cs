/*
 * Exposes one read-only bool for each of sixteen paint-cost attributes, each true only when that
 * key's entry in the inherited m_Attributes table has a null Value. The constructor hands the
 * table to the IsNullHelper base, and every getter does its own keyed lookup on each read, so
 * nothing is cached here and no property depends on another.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    /// <summary>
    /// The attribute lets the runtime serializers persist instances of this class.
    /// </summary>
    [Serializable]
    public class JalrozoPaintCostsIsNull : IsNullHelper
    {
        /// <summary>
        /// Does no work of its own: the table goes straight to the base, and keys are looked up
        /// only when a getter runs.
        /// </summary>
        public JalrozoPaintCostsIsNull(AttributeHashtable attributes)
            : base(attributes)
        {
        }

		/// <summary>
		/// Only a null Value yields true; a stored zero or empty value counts as present and gives
		/// false.
		/// </summary>
		public bool AgreedSpcDisPer
        {
            get { return m_Attributes["AgreedSpcDisPer"].Value == null; }
        }
		public bool AgreedSplAmount
        {
            get { return m_Attributes["AgreedSplAmount"].Value == null; }
        }
		public bool AgreedSplDiscount
        {
            get { return m_Attributes["AgreedSplDiscount"].Value == null; }
        }
		public bool AllNewPartPaintTotal
        {
            get { return m_Attributes["AllNewPartPaintTotal"].Value == null; }
        }
		public bool NewpartPaintDiscnt
        {
            get { return m_Attributes["NewpartPaintDiscnt"].Value == null; }
        }
		public bool NewpartPaintDiscntper
        {
            get { return m_Attributes["NewpartPaintDiscntper"].Value == null; }
        }
		public bool NewpartPaintTotal
        {
            get { return m_Attributes["NewpartPaintTotal"].Value == null; }
        }
		public bool NewpartpainttotalNonDiscnt
        {
            get { return m_Attributes["NewpartpainttotalNonDiscnt"].Value == null; }
        }
		/// <summary>
		/// The GT50 getters each read a separate key, so a null PartialpartPaintDiscGT50 says
		/// nothing about PartialpartPaintDiscperGT50, PartialpartPaintNonDiscGT50 or
		/// PartialpartPaintTotalGT50.
		/// </summary>
		public bool PartialpartPaintDiscGT50
        {
            get { return m_Attributes["PartialpartPaintDiscGT50"].Value == null; }
        }
		public bool PartialpartPaintDiscnt
        {
            get { return m_Attributes["PartialpartPaintDiscnt"].Value == null; }
        }
		public bool PartialpartPaintDiscountper
        {
            get { return m_Attributes["PartialpartPaintDiscountper"].Value == null; }
        }
		public bool PartialpartPaintDiscperGT50
        {
            get { return m_Attributes["PartialpartPaintDiscperGT50"].Value == null; }
        }
		public bool PartialpartPaintNonDiscGT50
        {
            get { return m_Attributes["PartialpartPaintNonDiscGT50"].Value == null; }
        }
		public bool PartialpartPaintNonDiscnt
        {
            get { return m_Attributes["PartialpartPaintNonDiscnt"].Value == null; }
        }
		public bool PartialpartPaintTotal
        {
            get { return m_Attributes["PartialpartPaintTotal"].Value == null; }
        }
		public bool PartialpartPaintTotalGT50
        {
            get { return m_Attributes["PartialpartPaintTotalGT50"].Value == null; }
        }
    }
}
