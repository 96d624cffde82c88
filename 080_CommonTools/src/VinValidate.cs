/*
 * Validates VINs by length and check digit, and extracts a model year from one character. Both
 * IsValidVin overloads run the same steps. After length and repeated-character screening, each
 * character is turned into a number through vinDecoding and multiplied by a position weight. The
 * products are summed, and the sum modulo 11 is compared with the character at index 8. The Guid
 * overload first gets a per-company length from GetVinSize, which falls back to 17.
 * GetYearOfManufactureFromVin reads index 9 on its own and returns 0 when it cannot map it.
 */
using System;
using System.Text.RegularExpressions;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Features;


namespace CommonTools
{
    public class VinValidate
    {
        /// <summary>
        /// Letter values for the check-digit sum; several letters share a value. I, O and Q are
        /// absent and Enum.Parse is case-sensitive, so those letters and any lowercase letter throw
        /// and the VIN is rejected. Digits parse as their own numeric value, so '7' counts as 7.
        /// </summary>
        private enum vinDecoding { A = 1, B = 2, C = 3, D = 4, E = 5, F = 6, G = 7, H = 8, J = 1, K = 2, L = 3, M = 4, N = 5, P = 7, R = 9, S = 2, T = 3, U = 4, V = 5, W = 6, X = 7, Y = 8, Z = 9 }
        /// <summary>
        /// Maps a letter at index 9 to a year from 2010 to 2030. An unlisted letter, U for example,
        /// makes Parse throw, and the caller turns that into 0.
        /// </summary>
        private enum vinDecodingYearModel { A = 2010, B = 2011, C = 2012, D = 2013, E = 2014, F = 2015, G = 2016, H = 2017, J = 2018, K = 2019, L = 2020, M = 2021, N = 2022, P = 2023, R = 2024, S = 2025, T = 2026, V = 2027, W = 2028, X = 2029, Y = 2030 }
        /// <summary>
        /// Valida que el vin tenga el largo indicado y que tenga el digito verificador correcto, o sea que efectivamente el vin es valido.
        /// NI: - Si tenes un VIN mal digitado, vos tambien lo digitarías en una Constatación de Automotor? Bien, este algoritmo
        ///         advierte al usuario del error de tipeo.
        /// Devuelve TRUE si es un VIN correcto.
        /// </summary>
        /// <param name="VIN"></param>
        /// <param name="vinSize"></param>
        /// <returns></returns>
        public bool IsValidVin(string VIN, int vinSize)
        {

            int aux1 = 0;
            int aux2 = 0;
            int total = 0;
            int resto = 0;
            string c = "";
            bool result = false;

            //Primero que el largo del VIN sea el indicado
            if (VIN != null && VIN.Length == vinSize && !VIN.Equals("11111111111111111") && !VIN.Equals("00000000000000000"))
            {
                // Matches a run of 17 identical letters or digits, which generalises the two
                // explicit checks above; such a VIN is rejected before any sum is computed.
                Regex regex = new Regex(@"([a-zA-Z0-9])\1\1\1\1\1\1\1\1\1\1\1\1\1\1\1\1");
                Match match = regex.Match(VIN);

                if (!match.Success)
                {

                    // The check character is at index 8, which gets weight 0 below, so it never
                    // affects its own sum.
                    c = VIN.Substring(8, 1);
                    for (int i = 0; i < VIN.Length; i = i + 1)
                    {
                        try
                        {
                            // Any character outside the enum ends the loop and returns false at
                            // once.
                            aux1 = (int)Enum.Parse(typeof(vinDecoding), VIN.Substring(i, 1));
                        }
                        catch
                        {
                            result = false;
                            aux1 = -1;
                            return result;
                        }
                        // Weights by 1-based position: 8 down to 2 for positions 1 to 7, 10 for
                        // position 8, 0 for position 9, then 9 down to 2 for positions 10 to 17.
                        switch (i + 1)
                        {
                            case 1: aux2 = aux1 * 8; break;
                            case 2: aux2 = aux1 * 7; break;
                            case 3: aux2 = aux1 * 6; break;
                            case 4: aux2 = aux1 * 5; break;
                            case 5: aux2 = aux1 * 4; break;
                            case 6: aux2 = aux1 * 3; break;
                            case 7: aux2 = aux1 * 2; break;
                            case 8: aux2 = aux1 * 10; break;
                            case 9: aux2 = aux1 * 0; break;
                            case 10: aux2 = aux1 * 9; break;
                            case 11: aux2 = aux1 * 8; break;
                            case 12: aux2 = aux1 * 7; break;
                            case 13: aux2 = aux1 * 6; break;
                            case 14: aux2 = aux1 * 5; break;
                            case 15: aux2 = aux1 * 4; break;
                            case 16: aux2 = aux1 * 3; break;
                            case 17: aux2 = aux1 * 2; break;
                        }
                        total = total + aux2;
                    }

                    // Example: a total of 351 leaves 351 % 11 = 10, written as 'X'. A total of 100
                    // leaves 1, so index 8 must be '1'. The string comparison is case-sensitive,
                    // so a lowercase 'x' fails.
                    resto = total % 11;//obtengo el resto de dicha division
                    string digitoVerifica;
                    if (resto == 10) digitoVerifica = "X"; else digitoVerifica = resto.ToString();

                    if (c.Equals(digitoVerifica)) result = true;
                }
            }
            return result;
        }
        /// <summary>
        /// Valida que el vin tenga el largo configurado para la compañia y que tenga el digito verificador correcto, o sea que efectivamente el vin es valido.
        /// NI: - Si tenes un VIN mal digitado, vos tambien lo digitarías en una Constatación de Automotor? Bien, este algoritmo
        ///         advierte al usuario del error de tipeo.
        /// Devuelve TRUE si es un VIN correcto.
        /// </summary>
        /// <param name="companyId"></param>
        /// <param name="VIN"></param>
        /// <returns></returns>
        public bool IsValidVin(Guid companyId, string VIN)
        {
            int aux1 = 0;
            int aux2 = 0;
            int total = 0;
            int resto = 0;
            string c = "";
            bool result = false;
            // Starts at 17, but GetVinSize writes vinSize through its out parameter on every path
            // and falls back to 17 itself.
            int vinSize = 17;
            this.GetVinSize(companyId, out vinSize);

            //Primero que el largo del VIN sea el configurado
            if (VIN != null && VIN.Length == vinSize && !VIN.Equals("11111111111111111") && !VIN.Equals("00000000000000000"))
            {
                Regex regex = new Regex(@"([a-zA-Z0-9])\1\1\1\1\1\1\1\1\1\1\1\1\1\1\1\1");
                Match match = regex.Match(VIN);
                if (!match.Success)
                {
                    c = VIN.Substring(8, 1);
                    for (int i = 0; i < VIN.Length; i = i + 1)
                    {
                        try
                        {
                            aux1 = (int)Enum.Parse(typeof(vinDecoding), VIN.Substring(i, 1));
                        }
                        catch
                        {
                            result = false;
                            aux1 = -1;
                            return result;
                        }
                        switch (i + 1)
                        {
                            case 1: aux2 = aux1 * 8; break;
                            case 2: aux2 = aux1 * 7; break;
                            case 3: aux2 = aux1 * 6; break;
                            case 4: aux2 = aux1 * 5; break;
                            case 5: aux2 = aux1 * 4; break;
                            case 6: aux2 = aux1 * 3; break;
                            case 7: aux2 = aux1 * 2; break;
                            case 8: aux2 = aux1 * 10; break;
                            case 9: aux2 = aux1 * 0; break;
                            case 10: aux2 = aux1 * 9; break;
                            case 11: aux2 = aux1 * 8; break;
                            case 12: aux2 = aux1 * 7; break;
                            case 13: aux2 = aux1 * 6; break;
                            case 14: aux2 = aux1 * 5; break;
                            case 15: aux2 = aux1 * 4; break;
                            case 16: aux2 = aux1 * 3; break;
                            case 17: aux2 = aux1 * 2; break;
                        }
                        total = total + aux2;
                    }

                    resto = total % 11;//obtengo el resto de dicha division
                    string digitoVerifica;
                    if (resto == 10) digitoVerifica = "X"; else digitoVerifica = resto.ToString();

                    if (c.Equals(digitoVerifica)) result = true;
                }
            }
            return result;
        }

        #region Methods


        /// <summary>
        /// Only a 17-character VIN is read; any other length returns 0, and a null VIN throws. A
        /// digit at index 9 gives 2000 plus the digit ('7' gives 2007), and a letter goes through
        /// vinDecodingYearModel ('A' gives 2010).
        /// </summary>
        public int GetYearOfManufactureFromVin(string VIN)
        {
            char year;
            int yearManufacture;
            if (VIN.Length == 17)
            {
                year = Convert.ToChar(VIN.Substring(9, 1));
                if (Char.IsNumber(year))
                    yearManufacture = 2000 + Convert.ToInt32(year.ToString());
                else
                {
                    try
                    {
                        yearManufacture = (int)Enum.Parse(typeof(vinDecodingYearModel), year.ToString());
                    }
                    catch
                    {
                        yearManufacture = 0;
                    }
                }
            }
            else
                yearManufacture = 0;

            return yearManufacture;
        }

        /// <summary>
        /// Sets vinSize to 17 before the lookup, so the out value is defined even if the resolver
        /// throws. Returns true when the lookup finishes, even if no feature is found. An exception
        /// is swallowed, leaving false and size 17.
        /// </summary>
        public bool GetVinSize(Guid companyId, out int vinSize)
        {
            bool result = false;
            vinSize = 17;
            FeaturesByCompanyResolver featureResolver = null;
            Garvidor.Enterprise.Entities.FeaturesByCompany feature = null;

            try
            {
                featureResolver = new FeaturesByCompanyResolver();
                feature = featureResolver.GetFeatureByCompany(companyId, "AcgVinMaxLengthForLookUp", true);

                if (feature != null)
                {
                     // TryParse writes 0 to vinSize on failure, so 17 has to be restored
                     // explicitly.
                     if (!Int32.TryParse(feature.CustomData, out vinSize)) vinSize = 17;
            
                }
                result = true;
            }
            catch
            {

            }
            return result;
        }

        #endregion Methods
    }
}
