/*
 * Holds one displayed time amount that can be marked as an opinion. SetValue gives opinion values
 * priority over calculated ones once a value exists. The stored amount is read as minutes and
 * converted to hours or to work units of 6.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Business.TTSEngine
{
	/// <summary>
	/// Summary description for DisplayFigure.
	/// </summary>
	public class DisplayFigure
	{
		private double innerValue = 0;
        private bool isOpinion = false;
        /// <summary>
        /// True until the first SetValue, so the first value is always accepted whatever its kind.
        /// </summary>
        private bool isNull = true;
		public DisplayFigure()
		{
        }
        public DisplayFigure(double Amount, bool IsOpinion)
        {
            SetValue(Amount, IsOpinion);
        }
        /// <summary>
        /// After the first value, an opinion always replaces the stored amount, while a non-opinion
        /// replaces it only if the current value is not an opinion. For example, SetValue(30,
        /// false) then SetValue(45, true) stores 45 as an opinion, and a later SetValue(20, false)
        /// is ignored.
        /// </summary>
        public void SetValue(double Amount, bool Opinion)
        {
            if (isNull)
            {
                innerValue = Amount; 
                isOpinion = Opinion;
                isNull = false;
            }
            else
            {
                if (Opinion)
                {
                    innerValue = Amount;
                    isOpinion = true;
                }
                else 
                    if (!isOpinion)
                {
                    innerValue = Amount;
                }
            }
        }
        public bool IsOpinion
        {
            get
            {
                return isOpinion;
            }
        }
        public bool IsNull
        {
            get
            {
                return isNull;
            }
        }
        public double Amount
        {
            get
            {
                return innerValue;
            }
        }

        public double DecimalHours
        {
            get
            {
                return innerValue / 60;
            }
        }
        public double DecimalMinutes
        {
            get
            {
                return innerValue;
            }
        }
        public int WorkUnits
        {
            get
            {
                // Rounds up to whole units of 6; for example, 13 gives Ceiling(2.17) = 3, and 12
                // gives 2.
                return Convert.ToInt32((Math.Ceiling(innerValue / 6)));
            }
        }
    }
}
