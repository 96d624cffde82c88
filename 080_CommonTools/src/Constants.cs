using System;

namespace CommonTools
{
    public static class Constants
    {
        /// <summary>
        /// Mutation numeric values
        /// </summary>
        public static class CalcDefaultConfigurations
        {
            /// <summary>
            /// Decimal places.
            /// </summary>
            public const int DECIMAL_PLACES = 2;

            /// <summary>
            /// Decimal places for NOL.
            /// </summary>
            public const int DECIMAL_PLACES_NOL = 2;

            /// <summary>
            /// Default VAT rate.
            /// </summary>
            public const double VAT_RATE = 0.0;


            /// <summary>
            /// Initial number of the Data Base sequence.
            /// </summary>
            public const int NSP_INITIAL_NUMBER = 100;

            /// <summary>
            /// Final number of the Data Base sequence.
            /// </summary>
            public const int NSP_FINAL_NUMBER = 200;

            /// <summary>
            /// Default value for the deductible.
            /// </summary>
            public const string DEFAULT_VALUE_FOR_DEDUCTIBLE = "InsuredValue";

            /// <summary>
            /// Default value for the conversion factor.
            /// </summary>
            public const int DEFAULT_VALUE_FOR_CONVERSION_FAC = 1;
        }

        /// <summary>
        /// Calculation messages static class.
        /// </summary>
        public static class CalcMessages
        {
            /// <summary>
            /// Comment for the request calculation event in audit.
            /// </summary>
            public const string EVENTSUMMARY_LANTETRO = "Execute LanteTro";
        }

        /// <summary>
        /// Split Complex Mutations processing.
        /// </summary>
        public static class Split
        {
            /// <summary>
            /// Maximum number of split rounds.
            /// </summary>
            public const int MAX_SPLIT_ROUNDS = 2;

            /// <summary>
            /// Maximum mutation value used in the split process.
            /// </summary>
            public const int MAX_CMPLX_MUT_VAL = 873;

            /// <summary>
            /// Minimum mutation value used in the split process.
            /// </summary>
            public const int MIN_CMPLX_MUT_VAL = 97;
        }

         /// <summary>
        /// Split complex mutations used numeric values.
        /// </summary>
        public static class SplitComplexMutationsNumeric
        {
           /// <summary>
            /// Split one ID.
            /// </summary>
            public const int SPLIT_ONE_ID = 1;

            /// <summary>
            /// Split two ID.
            /// </summary>
            public const int SPLIT_TWO_ID = 2;

            /// <summary>
            /// Split three ID.
            /// </summary>
            public const int SPLIT_THREE_ID = 3;

            /// <summary>
            /// Split four ID.
            /// </summary>
            public const int SPLIT_FOUR_ID = 4;

            /// <summary>
            /// Split five ID.
            /// </summary>
            public const int SPLIT_FIVE_ID = 5;

            /// <summary>
            /// Split six ID.
            /// </summary>
            public const int SPLIT_SIX_ID = 6;

            /// <summary>
            /// Split seven ID.
            /// </summary>
            public const int SPLIT_SEVEN_ID = 7;

            /// <summary>
            /// Split eight ID.
            /// </summary>
            public const int SPLIT_EIGHT_ID = 8;

            /// <summary>
            /// Split nine ID.
            /// </summary>
            public const int SPLIT_NINE_ID = 9;

             /// <summary>
            /// Damage non covered ID.
            /// </summary>
            public const int DAMAGE_NON_COVERED_NUMERIC_VAL = 99;

            /// <summary>
            /// Parts supplied ID.
            /// </summary>
            public const int PARTS_SUPPLIED_NUMERIC_VAL = 98;

            /// <summary>
            /// Estimate ID.
            /// </summary>
            public const int ESTIMATE_NUMERIC_VAL = 97;

             /// <summary>
            /// Damage non covered ID split two.
            /// </summary>
            public const int DNC_ON_SPLIT_TWO = 198;

            /// <summary>
            /// Parts supplied ID split two.
            /// </summary>
            public const int FO_ON_SPLIT_TWO = 196;

             /// <summary>
            /// Damage non covered ID split three.
            /// </summary>
            public const int DNC_ON_SPLIT_THREE = 297;

            /// <summary>
            /// Parts supplied ID split three.
            /// </summary>
            public const int FO_ON_SPLIT_THREE = 294;

             /// <summary>
            /// Damage non covered ID split four.
            /// </summary>
            public const int DNC_ON_SPLIT_FOUR = 396;

            /// <summary>
            /// Parts supplied ID split four.
            /// </summary>
            public const int FO_ON_SPLIT_FOUR = 392;

            /// <summary>
            /// Damage non covered ID split five.
            /// </summary>
            public const int DNC_ON_SPLIT_FIVE = 495;

            /// <summary>
            /// Parts supplied ID split five.
            /// </summary>
            public const int FO_ON_SPLIT_FIVE = 490;

             /// <summary>
            /// Damage non covered ID split six.
            /// </summary>
            public const int DNC_ON_SPLIT_SIX = 594;

            /// <summary>
            /// Parts supplied ID split six.
            /// </summary>
            public const int FO_ON_SPLIT_SIX = 588;

             /// <summary>
            /// Damage non covered ID split seven.
            /// </summary>
            public const int DNC_ON_SPLIT_SEVEN = 693;

            /// <summary>
            /// Parts supplied ID split seven.
            /// </summary>
            public const int FO_ON_SPLIT_SEVEN = 686;

            /// <summary>
            /// Damage non covered ID split eight.
            /// </summary>
            public const int DNC_ON_SPLIT_EIGHT = 792;

            /// <summary>
            /// Parts supplied ID split eight.
            /// </summary>
            public const int FO_ON_SPLIT_EIGHT = 784;

            /// <summary>
            /// Damage non covered ID split nine.
            /// </summary>
            public const int DNC_ON_SPLIT_NINE = 891;

            /// <summary>
            /// Parts supplied ID split nine.
            /// </summary>
            public const int FO_ON_SPLIT_NINE = 882;
        }

        /// <summary>
        /// Split complex mutations used string values.
        /// </summary>
        public static class SplitComplexMutationsString
        {
           /// <summary>
            /// Split one ID.
            /// </summary>
            public const string SPLIT_ONE = "S1";

            /// <summary>
            /// Split two ID.
            /// </summary>
            public const string SPLIT_TWO = "S2";

            /// <summary>
            /// Split three ID.
            /// </summary>
            public const string SPLIT_THREE = "S3";

            /// <summary>
            /// Split four ID.
            /// </summary>
            public const string SPLIT_FOUR = "S4";

            /// <summary>
            /// Split five ID.
            /// </summary>
            public const string SPLIT_FIVE = "S5";

            /// <summary>
            /// Split six ID.
            /// </summary>
            public const string SPLIT_SIX = "S6";

            /// <summary>
            /// Split seven ID.
            /// </summary>
            public const string SPLIT_SEVEN = "S7";

            /// <summary>
            /// Split eight ID.
            /// </summary>
            public const string SPLIT_EIGHT = "S8";

            /// <summary>
            /// Split nine ID.
            /// </summary>
            public const string SPLIT_NINE = "S9";

             /// <summary>
            /// Damage non covered string value.
            /// </summary>
            public const string DAMAGE_NON_COVERED = "NC";

            /// <summary>
            /// Parts supplied string value.
            /// </summary>
            public const string PARTS_SUPPLIED = "FO";

            /// <summary>
            /// Estimate string value.
            /// </summary>
            public const string ESTIMATE = "ES";

             /// <summary>
            /// Damage non covered string value split two.
            /// </summary>
            public const string DNC_SPLIT_TWO = "2N";

            /// <summary>
            /// Parts supplied string value split two.
            /// </summary>
            public const string FO_SPLIT_TWO = "2F";

             /// <summary>
            /// Damage non covered string value split three.
            /// </summary>
            public const string DNC_SPLIT_THREE = "3N";

            /// <summary>
            /// Parts supplied string value split three.
            /// </summary>
            public const string FO_SPLIT_THREE = "3F";

             /// <summary>
            /// Damage non covered ID split four.
            /// </summary>
            public const string DNC_SPLIT_FOUR = "4N";

            /// <summary>
            /// Parts supplied ID split four.
            /// </summary>
            public const string FO_SPLIT_FOUR = "4F";

            /// <summary>
            /// Damage non covered ID split five.
            /// </summary>
            public const string DNC_SPLIT_FIVE = "5N";

            /// <summary>
            /// Parts supplied ID split five.
            /// </summary>
            public const string FO_SPLIT_FIVE = "5F";

             /// <summary>
            /// Damage non covered ID split six.
            /// </summary>
            public const string DNC_SPLIT_SIX = "6N";

            /// <summary>
            /// Parts supplied ID split six.
            /// </summary>
            public const string FO_SPLIT_SIX = "6F";

             /// <summary>
            /// Damage non covered ID split seven.
            /// </summary>
            public const string DNC_SPLIT_SEVEN = "7N";

            /// <summary>
            /// Parts supplied ID split seven.
            /// </summary>
            public const string FO_SPLIT_SEVEN = "7F";

            /// <summary>
            /// Damage non covered ID split eight.
            /// </summary>
            public const string DNC_SPLIT_EIGHT = "8N";

            /// <summary>
            /// Parts supplied ID split eight.
            /// </summary>
            public const string FO_SPLIT_EIGHT = "8F";

            /// <summary>
            /// Damage non covered ID split nine.
            /// </summary>
            public const string DNC_SPLIT_NINE = "9N";

            /// <summary>
            /// Parts supplied ID split nine.
            /// </summary>
            public const string FO_SPLIT_NINE = "9F";
        }
    }
}
