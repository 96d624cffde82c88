/*
 * Holds a list of RepairLine entries and lets callers add, look up, remove and price them. Lines
 * are linked by Reference and ParentReference: a child line's ParentReference holds its parent's
 * Reference. RemoveRepair, FindChildLines and PriceSelectedPartsPrice follow that link one level
 * deep only. CreateRepairLine builds a line with neutral defaults. It can also fill in part number
 * and manufacturer from the current project's part tables through the ICoreDataProvider.
 */
using System.Collections;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Business.TTSEngine
{
    public class RepairList
    {
        private EntityList innerList = null;

        public RepairList(EntityList repairList)
        {
            innerList = repairList;
        }

        public EntityList InnerList
        {
            get{ return innerList; }
        }

        /// <summary>
        /// Builds the line without part lookup and appends it unconditionally, so a second line
        /// with the same reference can be added.
        /// </summary>
        public RepairLine AddRepairLine(ICoreDataProvider cdp, string reference, RepairActionEnum action)
        {
            RepairLine repairLine = CreateRepairLine(cdp, reference, action);
            innerList.Add(repairLine);
            return repairLine;
        }

        /// <summary>
        /// Adds the line only when Contains finds no match, so adding the same line twice leaves a
        /// single entry.
        /// </summary>
        public void AddRepairLine(RepairLine line)
        {
            if(!Contains(line))
                innerList.Add(line);
        }

        public static RepairLine CreateRepairLine(ICoreDataProvider cdp, string reference, RepairActionEnum action)
        {
            return CreateRepairLine(cdp, reference, action, false);
        }

        /// <summary>
        /// When lookupPartInfo is false, only the description comes from the data provider and no
        /// part tables are read.
        /// </summary>
        public static RepairLine CreateRepairLine(ICoreDataProvider cdp, string reference, 
                RepairActionEnum action, bool lookupPartInfo)
        {
            RepairLine repairLine = new RepairLine();
            repairLine.RepairAction = action;
            // Every new line starts at quantity one, with zero opinion values and no opinion
            // flags, so PriceSelectedPartsPrice treats it as unpriced until the Price flag is set.
            repairLine.Quantity = 1;

            repairLine.Description = cdp.GetDescription(reference);
            repairLine.DataSource = DataSourceEnum.None; 

            repairLine.OpinionAmount = 0d;
            repairLine.OpinionCorprot = 0d;
            repairLine.OpinionMET = 0d;
            repairLine.OpinionPaint = 0d;
            repairLine.OpinionPanel = 0d;
            repairLine.OpinionPanelSize = 0d;

            repairLine.Reference = reference;
            repairLine.OpinionFlags = OpinionFlagsEnum.None;

            if(lookupPartInfo)
            {
                ModelDataList vehiclePartList = cdp.CurrentProjectFile.GetDataTable("VehiclePart", "TTSRef");
                ModelDataList tpsVehiclePartList = cdp.CurrentProjectFile.GetDataTable("TPSVehiclePart", "PartRef");

                // The TPSVehiclePart table is tried only when the VehiclePart lookup returns null,
                // not when it returns an empty list.
                EntityList foundParts = vehiclePartList.InnerList.GetEntitiesFromHash(reference);
                if(foundParts == null)
                    foundParts = tpsVehiclePartList.InnerList.GetEntitiesFromHash(reference);
                // Part data is copied only for exactly one match; no match or several matches
                // leave PartNumber and PartManufacturer unset.
                if(foundParts!=null && foundParts.Count == 1)
                {
                    VehiclePart part = foundParts[0] as VehiclePart;
                    // A part found through either table is applied only if its TTSRef also equals
                    // the requested reference.
                    if(part.TTSRef == repairLine.Reference)
                    {
                        repairLine.PartNumber = part.OEPartNumber;
                        repairLine.PartManufacturer = part.ManufacturerID;
                    }
                }
            }
            return repairLine;
        }

        public bool Contains(RepairLine line)
        {
            foreach(RepairLine l in innerList)
                if(l == line)
                    return true;
            return false;
        }

        /// <summary>
        /// Deletes the line and then its direct children (lines whose ParentReference equals its
        /// Reference); grandchildren keep their entries.
        /// </summary>
        public void RemoveRepair(RepairLine line)
        {
            innerList.Delete(line);
            bool found = true;
            while(found)
            {    
                found = false;
                // The scan stops after each delete and restarts from the beginning, so the list is
                // never enumerated after it has changed; the loop ends when a full pass finds no
                // child.
                foreach(RepairLine l in innerList)
                    if(l.ParentReference == line.Reference)
                    {
                        found = true;
                        innerList.Delete(l);
                        break;
                    }

            }
        }

        public RepairLine Find(string reference)
        {
            foreach(RepairLine line in innerList)
                if(line.Reference == reference)
                    return line;
            return null;
        }        

        /// <summary>
        /// Returns every line matching both reference and action; the array is empty, not null,
        /// when none match.
        /// </summary>
        public RepairLine[] Find(string reference, RepairActionEnum action)
        {
            ArrayList foundLines = new ArrayList();

            foreach(RepairLine line in innerList)
                if(line.Reference == reference && line.RepairAction == action)
                        foundLines.Add(line);
                    
            return foundLines.ToArray(typeof(RepairLine)) as RepairLine[];
        }

        public RepairLine[] FindChildLines(string parentReference)
        {
            ArrayList foundLines = new ArrayList();
            foreach(RepairLine l in innerList)
                if(l.ParentReference == parentReference) 
                    foundLines.Add(l);

            return foundLines.ToArray(typeof(RepairLine)) as RepairLine[];
        }

        /// <summary>
        /// Starts from the work line for the reference. If that line carries the Price flag, its
        /// opinion amount alone is used. Otherwise it sums the line's own first part price and each
        /// child's contribution. Example: no flag on the work line, part price 40, one child with
        /// opinion 25, another child with part price 10 gives labourValue 75, total 25 and
        /// NumberOfLines 3.
        /// </summary>
        public CalculationTotal PriceSelectedPartsPrice(ICoreDataProvider dataProvider, string reference)
        {
            double total = 0d;
            double labourValue = 0d;
            int numLines=0;
            RepairLine repairLine = FindWorkLine(reference);
            CalculationTotal ct;
            if((repairLine.OpinionFlags & OpinionFlagsEnum.Price) == OpinionFlagsEnum.Price)
            {
                labourValue = repairLine.OpinionAmount;
                total += repairLine.OpinionAmount;
                numLines++;                          
            }
            else
            {
                // Only the first returned price is used, and a line counts toward NumberOfLines
                // only when a price was found.
                if(repairLine.PartNumber != null)
                {
                    EntityList pricesForParent =  dataProvider.QueryPartPrices(repairLine.PartManufacturer, repairLine.PartNumber);
                    if(pricesForParent.Count > 0)
                    {
                        labourValue += (pricesForParent[0] as PartPrice).Price;
                        numLines++;
                    }
                }
                RepairLine[] childRepairLines = FindChildLines(reference);
                foreach(RepairLine childRepairLine in childRepairLines)
                {                  
                    // Opinion-priced children add to both labourValue and total, while part prices
                    // add only to labourValue.
                    if((childRepairLine.OpinionFlags & OpinionFlagsEnum.Price) == OpinionFlagsEnum.Price)
                    {
                        labourValue += childRepairLine.OpinionAmount;
                        total += childRepairLine.OpinionAmount;
                        numLines++;
                    }
                    else
                    {
                        if(childRepairLine.PartNumber != null)
                        {	
                            EntityList prices =  dataProvider.QueryPartPrices(childRepairLine.PartManufacturer, childRepairLine.PartNumber);
                            if(prices.Count > 0)
                            {
                                labourValue += (prices[0] as PartPrice).Price;
                                numLines++;
                            }
                        }
                    }
                }
            }
            ct = new CalculationTotal(labourValue, total);

            ct.NumberOfLines = numLines;

            return ct;              
        }

        /// <summary>
        /// Returns the first line for the reference whose action is neither RenewPart nor
        /// ReplaceAssembly, or null if none.
        /// </summary>
        public RepairLine FindWorkLine(string reference)
        {
            foreach(RepairLine line in innerList)            
                if(line.Reference == reference && 
                        (line.RepairAction != RepairActionEnum.RenewPart && 
                        line.RepairAction != RepairActionEnum.ReplaceAssembly))
                {
                    return line;
                }                
            return null;
        }
    }
}
