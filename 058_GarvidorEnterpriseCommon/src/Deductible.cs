/*
 * Parses a fixed-width deductible record and works out a deductible from it against a commercial
 * value given at construction. GenerateDeductible resets the results, reads the first code and the
 * first amount from the record, and fills Percentage, Amount, DecutibleCode and DeductibleApplied,
 * which the read-only properties then expose. The properties mean something only after
 * GenerateDeductible has run; before that they hold their zero, null or false defaults.
 */
using System;
using System.Collections.Generic;

namespace Garvidor.Enterprise.Common
{
    /// <summary>
    /// Summary description for Deductible.
    /// </summary>
    public class Deductible
    {
        #region Members
        private double _percentage = 0;
        private double _amount = 0;
        private string _deductibleCode;
        private bool _deductibleApplied = false;
        private readonly string _deductibleToApply = string.Empty;
        private readonly double _commercialValue = 0.0;
        #endregion

        #region Properties

        /// <summary>
        /// Gets the percentage.
        /// </summary>
        public double Percentage
        {
            get
            {
                return _percentage;
            }
        }

        /// <summary>
        /// Gets the amount.
        /// </summary>
        public double Amount
        {
            get
            {
                return _amount;
            }
        }

        /// <summary>
        /// Gets the decutible code.
        /// </summary>
        public string DecutibleCode
        {
            get
            {
                return _deductibleCode;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [deductible applied].
        /// </summary>
        public bool DeductibleApplied
        {
            get
            {
                return _deductibleApplied;
            }
        }
        #endregion

        #region Constructs

        /// <summary>
        /// Initializes a new instance of the <see cref="Deductible"/> class.
        /// </summary>
        /// <param name="deductibleToApply">The deductible to apply.</param>
        /// <param name="commercialValue">The commercial value.</param>
        public Deductible(string deductibleToApply, double commercialValue)
        {
            _deductibleToApply = deductibleToApply;

            _commercialValue = commercialValue;
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Generates the deductible.
        /// </summary>
        /// <returns></returns>
        public bool GenerateDeductible()
        {
            // Resetting first means that a record of the wrong length, or one with an unknown
            // code, keeps no values from an earlier call.
            _amount = 0;
            _deductibleCode = string.Empty;
            _percentage = 0;
            _deductibleApplied = false;

            double amount;

            List<string> deductibleCodes = new List<string>();

            List<double> deductibleAmounts = new List<double>();

            if (!string.IsNullOrEmpty(_deductibleToApply) && _deductibleToApply.Length == 27)
            {
                deductibleCodes.Add(_deductibleToApply.Substring(0, 2));
                deductibleCodes.Add(_deductibleToApply.Substring(2, 2));
                deductibleAmounts.Add(Convert.ToDouble(_deductibleToApply.Substring(6, 7)));
                deductibleAmounts.Add(Convert.ToDouble(_deductibleToApply.Substring(13, 7)));

                _deductibleCode = deductibleCodes[0];

                amount = deductibleAmounts[0];

                switch (_deductibleCode)
                {
                    case "DA":
                    case "DE":
                        _percentage = amount;
                        // For example, a "DA" record with amount 0000010 and a commercial value of
                        // 5000 gives Percentage 10 and Amount 5000 * (10 / 100) = 500.
                        _amount = _commercialValue * (amount / 100);
                        _deductibleApplied = true;
                        break;

                    case "FA":
                    case "FF":
                        // Fixed codes use the parsed number as the amount itself and leave
                        // Percentage at 0.
                        _amount = amount;
                        _deductibleApplied = true;
                        break;

                    default: //none or unknown
                        break;
                }
            }
            return _deductibleApplied;
        }
        #endregion
    }
}
