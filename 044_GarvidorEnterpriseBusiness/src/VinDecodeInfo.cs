using Garvidor.Common.Configuration;
using System;

namespace Garvidor.Enterprise.Business
{
	/// <summary>
    /// Decodes a 17 character VIN: validates the check digit in position 9
    /// and reads the model year from position 10.
    /// </summary>
    public class VinDecodeInfo
    {
        /// <summary>
        /// Character values used for the VIN check digit calculation.
        /// </summary>
        enum vinDecoding
        {
            /// <summary>
            /// A = 1
            /// </summary>
            A = 1,
            /// <summary>
            /// B = 2
            /// </summary>
            B = 2,
            /// <summary>
            /// C = 3
            /// </summary>
            C = 3,
            /// <summary>
            /// D = 4
            /// </summary>
            D = 4,
            /// <summary>
            /// E = 5
            /// </summary>
            E = 5,
            /// <summary>
            /// F = 6
            /// </summary>
            F = 6,
            /// <summary>
            /// G = 7
            /// </summary>
            G = 7,
            /// <summary>
            /// H = 8
            ///  </summary>
            H = 8,
            /// <summary>
            /// J = 1
            /// </summary>
            J = 1,
            /// <summary>
            /// K = 2
            /// </summary>
            K = 2,
            /// <summary>
            /// L = 3
            /// </summary>
            L = 3,
            /// <summary>
            /// M = 4
            /// </summary>
            M = 4,
            /// <summary>
            /// N = 5
            /// </summary>
            N = 5,
            /// <summary>
            /// P = 7
            /// </summary>
            P = 7,
            /// <summary>
            /// R = 9
            /// </summary>
            R = 9,
            /// <summary>
            /// S = 2
            /// </summary>
            S = 2,
            /// <summary>
            /// T = 3
            /// </summary>
            T = 3,
            /// <summary>
            /// U = 4
            /// </summary>
            U = 4,
            /// <summary>
            /// V = 5
            /// </summary>
            V = 5,
            /// <summary>
            /// W = 6
            /// </summary>
            W = 6,
            /// <summary>
            /// X = 7
            /// </summary>
            X = 7,
            /// <summary>
            /// Y = 8
            /// </summary>
            Y = 8,
            /// <summary>
            /// Z = 9
            /// </summary>
            Z = 9
        }

        /// <summary>
        /// Model years encoded by a letter in VIN position 10.
        /// </summary>
        enum vinDecodingYearModel
        {
            /// <summary>
            /// A = 2010
            /// </summary>
            A = 2010, 
            /// <summary>
            /// B = 2011
            /// </summary>
            B = 2011,
            /// <summary>
            /// C = 2012
            /// </summary>
            C = 2012, 
            /// <summary>
            /// D = 2013
            /// </summary>
            D = 2013, 
            /// <summary>
            /// E = 2014
            /// </summary>
            E = 2014,
            /// <summary>
            /// F = 2015
            /// </summary>
            F = 2015, 
            /// <summary>
            /// G = 2016
            /// </summary>
            G = 2016, 
            /// <summary>
            /// H = 2017
            /// </summary>
            H = 2017,
            /// <summary>
            /// J = 2018
            /// </summary>
            J = 2018,
            /// <summary>
            /// K = 2019
            /// </summary>
            K = 2019, 
            /// <summary>
            /// L = 2020
            /// </summary>
            L = 2020,
            /// <summary>
            /// M = 2021
            /// </summary>
            M = 2021, 
            /// <summary>
            /// N = 2022
            /// </summary>
            N = 2022,
            /// <summary>
            /// P = 2023
            /// </summary>
            P = 2023, 
            /// <summary>
            /// R = 2024
            /// </summary>
            R = 2024,
            /// <summary>
            /// S = 2025
            /// </summary>
            S = 2025,
            /// <summary>
            /// T = 2026
            /// </summary>
            T = 2026,
            /// <summary>
            /// V = 2027
            /// </summary>
            V = 2027,
            /// <summary>
            /// W = 2028
            /// </summary>
            W = 2028,
            /// <summary>
            /// X = 2029
            /// </summary>
            X = 2029,
            /// <summary>
            /// Y = 2030
            /// </summary>
            Y = 2030
        }

        /// <summary>
        /// Checks VIN on checksom
        /// </summary>
        /// <param name="VIN">VIN</param>
        /// <returns>True if VIN is valid</returns>
        public bool IsValidVin(string VIN)
        {
            int vin_curChar;
            int resultFromPosition = 0;
            int result = 0;
            int rest;
            string checkSum;
            string vinCheck;

            bool retFlag = false;
            // check for null and placeholder VINs
            if( VIN  != null && VIN.Length > 8)
			{
                if(!VIN.Equals("11111111111111111") && !VIN.Equals("00000000000000000"))
                {
                    // checksum is in position 9 of VIN.
                    vinCheck = VIN.Substring(8, 1);

                    for (int ix = 0; ix < VIN.Length; ix++)
                    {
                        //Replace characters with units.
                        try
                        {
                            vin_curChar = (int)Enum.Parse(typeof(vinDecoding), VIN.Substring(ix, 1));
                        }
                        catch (Exception)
                        {
                            retFlag = false;
                            vin_curChar = -1;
                            return retFlag;
                        }
                        //Muliply character units by weights and add and sum for all characters.
                        switch((ix+1))
                        {
                            case 1: resultFromPosition = vin_curChar * 8; break;
                            case 2: resultFromPosition = vin_curChar * 7; break;
                            case 3: resultFromPosition = vin_curChar * 6; break;
                            case 4: resultFromPosition = vin_curChar * 5; break;
                            case 5: resultFromPosition = vin_curChar * 4; break;
                            case 6: resultFromPosition = vin_curChar * 3; break;
                            case 7: resultFromPosition = vin_curChar * 2; break;
                            case 8: resultFromPosition = vin_curChar * 10; break;
                            case 9: resultFromPosition = 0; break;
                            case 10: resultFromPosition = vin_curChar * 9; break;
                            case 11: resultFromPosition = vin_curChar * 8; break;
                            case 12: resultFromPosition = vin_curChar * 7; break;
                            case 13: resultFromPosition = vin_curChar * 6; break;
                            case 14: resultFromPosition = vin_curChar * 5; break;
                            case 15: resultFromPosition = vin_curChar * 4; break;
                            case 16: resultFromPosition = vin_curChar * 3; break;
                            case 17: resultFromPosition = vin_curChar * 2; break;
                        }

                        result = result + resultFromPosition;
                    }

                    //Devide result by 11.
                    rest = result % 11;

                    //Remainder is the check character.
                    if (rest == 10)
                        checkSum = "X";
                    else
                        checkSum = rest.ToString();
                    //Check if character from VIN is equal to check character.
                    if (vinCheck.Equals(checkSum))
                        retFlag = true;
                }
            }
            return retFlag;
            
        }
        
        /// <summary>
        /// Returns the model year encoded in position 10 of a 17 character VIN, or 0.
        /// </summary>
        public int GetYearOfManufactureFromVin(string VIN)
        {
            int ret;
            char yearModelChar;

            if( VIN == null || VIN.Length != 17)
            {
                ret = 0;
            }
            else
            {
                yearModelChar = Convert.ToChar(VIN.Substring(9, 1));

                if (Char.IsNumber(yearModelChar))
                    ret = 2000 + Convert.ToInt32(yearModelChar.ToString());
                else
                {
                    try
                    {
                        ret = (int)Enum.Parse(typeof(vinDecodingYearModel), yearModelChar.ToString());
                    }
                    catch
                    {
                        ret = 0;
                    }
                }
            }
            return ret;
        }
    }
}
