/*
 * Carries the values of a RepairLine entity in a serializable object: betterment, opinion figures,
 * part details, references and the repair action. The constructor always copies the identifier and
 * takes each other value only when the entity's IsNull flag for it is false. CopyBack writes the
 * identifier through the target's OID and then every field without checks. A value unset in the
 * source therefore reaches the target as null, 0, 0.0 or the enum value 0, depending on its type.
 */
using System;
using System.ComponentModel;
using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
 [Serializable]
 public class RepairLineDataObject
 {
  private Guid m_OBID = Guid.Empty;

     public Guid OBID
        {
      get { return m_OBID; }
      set { m_OBID = value; }
        }
  /// <summary>
  /// Initiate by CopyFrom object
  /// </summary>
     public RepairLineDataObject(RepairLine copyFrom)
        {
      // copyFrom must not be null; reading OBID from it is the first dereference.
      m_OBID = copyFrom.OBID;
   // BettermentAmount is stored as a string, while BettermentPercent is a Double. Neither is
   // parsed here, and neither is checked against the other.
   if (!copyFrom.IsNull.BettermentAmount) m_BettermentAmount = copyFrom.BettermentAmount;
   if (!copyFrom.IsNull.BettermentPercent) m_BettermentPercent = copyFrom.BettermentPercent;
   if (!copyFrom.IsNull.DataSource) m_DataSource = copyFrom.DataSource;
   if (!copyFrom.IsNull.Description) m_Description = copyFrom.Description;
   if (!copyFrom.IsNull.MethodOperation) m_MethodOperation = copyFrom.MethodOperation;
   // The Opinion values are taken one by one, so a line can carry some of them set and others left
   // at 0.0.
   if (!copyFrom.IsNull.OpinionAmount) m_OpinionAmount = copyFrom.OpinionAmount;
   if (!copyFrom.IsNull.OpinionCorprot) m_OpinionCorprot = copyFrom.OpinionCorprot;
   // OpinionFlags is a single enum value taken whole. If it is unset, the field holds the enum
   // value 0.
   if (!copyFrom.IsNull.OpinionFlags) m_OpinionFlags = copyFrom.OpinionFlags;
   if (!copyFrom.IsNull.OpinionMET) m_OpinionMET = copyFrom.OpinionMET;
   if (!copyFrom.IsNull.OpinionPaint) m_OpinionPaint = copyFrom.OpinionPaint;
   if (!copyFrom.IsNull.OpinionPanel) m_OpinionPanel = copyFrom.OpinionPanel;
   if (!copyFrom.IsNull.OpinionPanelSize) m_OpinionPanelSize = copyFrom.OpinionPanelSize;
   if (!copyFrom.IsNull.ParentReference) m_ParentReference = copyFrom.ParentReference;
   if (!copyFrom.IsNull.PartManufacturer) m_PartManufacturer = copyFrom.PartManufacturer;
   if (!copyFrom.IsNull.PartNumber) m_PartNumber = copyFrom.PartNumber;
   // An unset Quantity stays 0, and CopyBack then writes a quantity of 0 to the target.
   if (!copyFrom.IsNull.Quantity) m_Quantity = copyFrom.Quantity;
   if (!copyFrom.IsNull.Reference) m_Reference = copyFrom.Reference;
   if (!copyFrom.IsNull.RepairAction) m_RepairAction = copyFrom.RepairAction;
  }

  /// <summary>
  /// Empty constructor
  /// </summary>
     public RepairLineDataObject()
  {
  }

  //##########################################################

  /// <summary>
  /// Copy values to the destination object
  /// </summary>
  /// <param name="copyTo">copyTo</param>
  public void CopyBack(RepairLine copyTo)
  {
   // The identifier goes to copyTo.OID.OBID, a different member from the OBID the constructor
   // read.
   copyTo.OID.OBID = m_OBID;
   // From here every value is assigned whether or not it was set in the source. For example, a
   // line read with no PartNumber gives the target a null PartNumber.
   copyTo.BettermentAmount = m_BettermentAmount;
   copyTo.BettermentPercent = m_BettermentPercent;
   copyTo.DataSource = m_DataSource;
   copyTo.Description = m_Description;
   copyTo.MethodOperation = m_MethodOperation;
   copyTo.OpinionAmount = m_OpinionAmount;
   copyTo.OpinionCorprot = m_OpinionCorprot;
   copyTo.OpinionFlags = m_OpinionFlags;
   copyTo.OpinionMET = m_OpinionMET;
   copyTo.OpinionPaint = m_OpinionPaint;
   copyTo.OpinionPanel = m_OpinionPanel;
   copyTo.OpinionPanelSize = m_OpinionPanelSize;
   copyTo.ParentReference = m_ParentReference;
   copyTo.PartManufacturer = m_PartManufacturer;
   copyTo.PartNumber = m_PartNumber;
   copyTo.Quantity = m_Quantity;
   copyTo.Reference = m_Reference;
   copyTo.RepairAction = m_RepairAction;
  }

  //##########################################################

  #region Properties

  private string m_BettermentAmount;
  /// <summary>
  /// These fields back the properties below, and each stays at its type default until the
  /// constructor or a setter assigns it.
  /// </summary>
  private Double m_BettermentPercent;
  private DataSourceEnum m_DataSource;
  private string m_Description;
  private string m_MethodOperation;
  private Double m_OpinionAmount;
  private Double m_OpinionCorprot;
  private OpinionFlagsEnum m_OpinionFlags;
  private Double m_OpinionMET;
  private Double m_OpinionPaint;
  private Double m_OpinionPanel;
  private Double m_OpinionPanelSize;
  /// <summary>
  /// ParentReference and Reference are both kept as strings, and no link between them is checked
  /// here.
  /// </summary>
  private string m_ParentReference;
  /// <summary>
  /// PartManufacturer is an Int32 while PartNumber is a string. When unset, the manufacturer reads
  /// 0 and the number reads null.
  /// </summary>
  private Int32 m_PartManufacturer;
  private string m_PartNumber;
  private Int32 m_Quantity;
  private string m_Reference;
  private RepairActionEnum m_RepairAction;

     /// <summary>
     /// The properties pass straight through with no validation. A value set here is what CopyBack
     /// writes.
     /// </summary>
     public string BettermentAmount
        {
      get{ return m_BettermentAmount;}
      set{m_BettermentAmount = value;}
        }

     public Double BettermentPercent
        {
      get{ return m_BettermentPercent;}
      set{m_BettermentPercent = value;}
        }

     public DataSourceEnum DataSource
        {
      get{ return m_DataSource;}
      set{m_DataSource = value;}
        }

     public string Description
        {
      get{ return m_Description;}
      set{m_Description = value;}
        }

     public string MethodOperation
        {
      get{ return m_MethodOperation;}
      set{m_MethodOperation = value;}
        }

     public Double OpinionAmount
        {
      get{ return m_OpinionAmount;}
      set{m_OpinionAmount = value;}
        }

     public Double OpinionCorprot
        {
      get{ return m_OpinionCorprot;}
      set{m_OpinionCorprot = value;}
        }

     public OpinionFlagsEnum OpinionFlags
        {
      get{ return m_OpinionFlags;}
      set{m_OpinionFlags = value;}
        }

     public Double OpinionMET
        {
      get{ return m_OpinionMET;}
      set{m_OpinionMET = value;}
        }

     public Double OpinionPaint
        {
      get{ return m_OpinionPaint;}
      set{m_OpinionPaint = value;}
        }

     public Double OpinionPanel
        {
      get{ return m_OpinionPanel;}
      set{m_OpinionPanel = value;}
        }

     public Double OpinionPanelSize
        {
      get{ return m_OpinionPanelSize;}
      set{m_OpinionPanelSize = value;}
        }

     public string ParentReference
        {
      get{ return m_ParentReference;}
      set{m_ParentReference = value;}
        }

     public Int32 PartManufacturer
        {
      get{ return m_PartManufacturer;}
      set{m_PartManufacturer = value;}
        }

     public string PartNumber
        {
      get{ return m_PartNumber;}
      set{m_PartNumber = value;}
        }

     public Int32 Quantity
        {
      get{ return m_Quantity;}
      set{m_Quantity = value;}
        }

     public string Reference
        {
      get{ return m_Reference;}
      set{m_Reference = value;}
        }

     public RepairActionEnum RepairAction
        {
      get{ return m_RepairAction;}
      set{m_RepairAction = value;}
        }
  #endregion Properties
 }
}
