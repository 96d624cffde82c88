/*
 * Turns a part's replacement type into an integer supplier code in two steps. First, a fixed table
 * maps each PartTypeEnum value to a capital letter. Then the letter's offset from 'A' is added to
 * 901. The three public methods differ only in where the part type comes from: it is passed in
 * directly, taken from the first salvage part of a Repair, or taken from a SalvagePart, where a
 * source of "Alt" forces the Retained letter.
 */
using Garvidor.Common;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Mappers;
using System;
using System.Collections.Generic;

namespace Garvidor.Enterprise.Business
{
   public class AmountIndicatorCharMapper
   {
      private const int A = 901;
      /// <summary>
      /// Ten part types each map to one letter; a type missing from the table makes the dictionary
      /// indexer throw KeyNotFoundException in every public method.
      /// </summary>
      Dictionary<PartTypeEnum, Char> m_supplierCodeMap;
      public AmountIndicatorCharMapper()
      {
         m_supplierCodeMap = new Dictionary<PartTypeEnum, char>();
         m_supplierCodeMap.Add(PartTypeEnum.Aftermarket,                'S');
         m_supplierCodeMap.Add(PartTypeEnum.Approved,                   'X');
         m_supplierCodeMap.Add(PartTypeEnum.LabourOnly,                 'P');
         m_supplierCodeMap.Add(PartTypeEnum.New,                        'H');
         m_supplierCodeMap.Add(PartTypeEnum.Retained,                   'A');
         m_supplierCodeMap.Add(PartTypeEnum.Reconditioned,              'I');
         m_supplierCodeMap.Add(PartTypeEnum.SecondHand,                 'C');
         m_supplierCodeMap.Add(PartTypeEnum.Surplus,                    'U');
         m_supplierCodeMap.Add(PartTypeEnum.OnlineSelected,             'O');
         m_supplierCodeMap.Add(PartTypeEnum.Repair,                     'F');
      }

      private int GetSupplierCodeForCharacter(Char c)
      {
         // The letter's distance from 'A' (65) is added to A: 'A' gives 901, 'H' (72) gives 908,
         // and 'S' (83) gives 919.
         int x = (c - 65);
         return A + x;
      }

      public int GetSupplierCodeForRepairType(PartTypeEnum partType)
      {
         Char supplierChar = m_supplierCodeMap[partType];
         return GetSupplierCodeForCharacter(supplierChar);
      }


      public int GetSupplierCodeForRepair(Repair r)
      {
         if (r.SalvagePart == null)
         {
            throw new InvalidOperationException("No SalvagePart present");
         }
         // only the first salvage part of a salvage/replacement combination is used
         PartTypeEnum partType = r.SalvagePart[0].ReplacementType;
         Char supplierChar = m_supplierCodeMap[partType];
         return GetSupplierCodeForCharacter(supplierChar);
      }

      public int GetSupplierCodeForRepair(SalvagePart s)
      {
         PartTypeEnum supplierKey;
         // ALT lines always use supplier code 'A'
         if (!s.IsNull.Source && s.Source == "Alt")
            supplierKey = PartTypeEnum.Retained;
         else
            supplierKey = s.ReplacementType;
         Char supplierChar = m_supplierCodeMap[supplierKey];
         return GetSupplierCodeForCharacter(supplierChar);
      }

   }

}
