/*
 * Carries the values of a Repair entity in a serializable object and puts them back into another
 * one. The constructor always copies the identifier. It takes every other value only where the
 * entity's IsNull flag for it is false, so unset values stay at their field defaults. CopyBack
 * writes the identifier into the target's OID and assigns every field with no IsNull test. A value
 * left unset on the way in therefore goes out as null, zero, false or the enum value 0. Between
 * the two calls, the public properties read and replace the stored values freely, with no checks
 * or conversion.
 */
using System;
using System.ComponentModel;
using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
 /// <summary>
 /// Marked serializable so the runtime formatter can store every private field, including those
 /// behind the properties. The class keeps no other state.
 /// </summary>
 [Serializable]
 public class RepairDataObject
 {
  /// <summary>
  /// Starts as Guid.Empty, so an instance built with the empty constructor carries and writes back
  /// the empty GUID until OBID is set.
  /// </summary>
  private Guid m_OBID = Guid.Empty;

     public Guid OBID
        {
      get { return m_OBID; }
      set { m_OBID = value; }
        }
  /// <summary>
  /// Initiate by CopyFrom object
  /// </summary>
     public RepairDataObject(Repair copyFrom)
        {
      // The identifier is read with no IsNull test. A null copyFrom throws a
      // NullReferenceException here, before any other value is read.
      m_OBID = copyFrom.OBID;
   // Each value is taken only when IsNull reports it as set; otherwise the field keeps its
   // default. For example, a Description the entity never set stays null, and an unset GuideNumber
   // stays 0.
   if (!copyFrom.IsNull.ADBReference) m_ADBReference = copyFrom.ADBReference;
   if (!copyFrom.IsNull.BettermentPcnt) m_BettermentPcnt = copyFrom.BettermentPcnt;
   if (!copyFrom.IsNull.Description) m_Description = copyFrom.Description;
   if (!copyFrom.IsNull.GuideNumber) m_GuideNumber = copyFrom.GuideNumber;
   if (!copyFrom.IsNull.GXCoordinates) m_GXCoordinates = copyFrom.GXCoordinates;
   if (!copyFrom.IsNull.JobAllowWorkUnits) m_JobAllowWorkUnits = copyFrom.JobAllowWorkUnits;
   if (!copyFrom.IsNull.LabourClass) m_LabourClass = copyFrom.LabourClass;
   if (!copyFrom.IsNull.Line) m_Line = copyFrom.Line;
   if (!copyFrom.IsNull.MAGUIDENUMBER) m_MAGUIDENUMBER = copyFrom.MAGUIDENUMBER;
   if (!copyFrom.IsNull.MAMARK) m_MAMARK = copyFrom.MAMARK;
   if (!copyFrom.IsNull.MaterialType) m_MaterialType = copyFrom.MaterialType;
   if (!copyFrom.IsNull.MIAREAPERCERTAGE) m_MIAREAPERCERTAGE = copyFrom.MIAREAPERCERTAGE;
   if (!copyFrom.IsNull.MICOEFFICIENT) m_MICOEFFICIENT = copyFrom.MICOEFFICIENT;
   if (!copyFrom.IsNull.MIINTENSITY) m_MIINTENSITY = copyFrom.MIINTENSITY;
   if (!copyFrom.IsNull.MutationCode) m_MutationCode = copyFrom.MutationCode;
   if (!copyFrom.IsNull.MutationCode1) m_MutationCode1 = copyFrom.MutationCode1;
   if (!copyFrom.IsNull.MutationCode2) m_MutationCode2 = copyFrom.MutationCode2;
   if (!copyFrom.IsNull.MutationCode3) m_MutationCode3 = copyFrom.MutationCode3;
   if (!copyFrom.IsNull.MutationPcnt) m_MutationPcnt = copyFrom.MutationPcnt;
   if (!copyFrom.IsNull.MutationValue1) m_MutationValue1 = copyFrom.MutationValue1;
   if (!copyFrom.IsNull.MutationValue2) m_MutationValue2 = copyFrom.MutationValue2;
   if (!copyFrom.IsNull.MutationValue3) m_MutationValue3 = copyFrom.MutationValue3;
   if (!copyFrom.IsNull.OperationType) m_OperationType = copyFrom.OperationType;
   if (!copyFrom.IsNull.PanelSize) m_PanelSize = copyFrom.PanelSize;
   if (!copyFrom.IsNull.Posn) m_Posn = copyFrom.Posn;
   // PriceAmt is taken only when set. Otherwise the field keeps the default of its type, and that
   // default is what CopyBack will later write.
   if (!copyFrom.IsNull.PriceAmt) m_PriceAmt = copyFrom.PriceAmt;
   if (!copyFrom.IsNull.ReferenceSequence) m_ReferenceSequence = copyFrom.ReferenceSequence;
   if (!copyFrom.IsNull.RepairComment) m_RepairComment = copyFrom.RepairComment;
   if (!copyFrom.IsNull.RepairMethod) m_RepairMethod = copyFrom.RepairMethod;
   if (!copyFrom.IsNull.Side) m_Side = copyFrom.Side;
   if (!copyFrom.IsNull.TPSReference) m_TPSReference = copyFrom.TPSReference;
   if (!copyFrom.IsNull.TTSReference) m_TTSReference = copyFrom.TTSReference;
   if (!copyFrom.IsNull.WorkText) m_WorkText = copyFrom.WorkText;
   if (!copyFrom.IsNull.WorkUnits) m_WorkUnits = copyFrom.WorkUnits;
   if (!copyFrom.IsNull.WorkUnitsAdditional) m_WorkUnitsAdditional = copyFrom.WorkUnitsAdditional;
   if (!copyFrom.IsNull.Zone) m_Zone = copyFrom.Zone;
  }

  /// <summary>
  /// Empty constructor
  /// </summary>
     public RepairDataObject()
  {
  }

  //##########################################################

  /// <summary>
  /// Copy values to the destination object
  /// </summary>
  /// <param name="copyTo">copyTo</param>
  public void CopyBack(Repair copyTo)
  {
   // The identifier goes into copyTo.OID.OBID, while the constructor read it from copyFrom.OBID.
   // The two directions use different members of the entity.
   copyTo.OID.OBID = m_OBID;
   // Every assignment from here on is unconditional. A value that was unset in the source reaches
   // the target as null for strings, 0 for numbers, false for WorkUnitsAdditional and the enum
   // value 0 for MaterialType and RepairMethod.
   copyTo.ADBReference = m_ADBReference;
   copyTo.BettermentPcnt = m_BettermentPcnt;
   copyTo.Description = m_Description;
   copyTo.GuideNumber = m_GuideNumber;
   copyTo.GXCoordinates = m_GXCoordinates;
   copyTo.JobAllowWorkUnits = m_JobAllowWorkUnits;
   copyTo.LabourClass = m_LabourClass;
   copyTo.Line = m_Line;
   copyTo.MAGUIDENUMBER = m_MAGUIDENUMBER;
   copyTo.MAMARK = m_MAMARK;
   copyTo.MaterialType = m_MaterialType;
   copyTo.MIAREAPERCERTAGE = m_MIAREAPERCERTAGE;
   copyTo.MICOEFFICIENT = m_MICOEFFICIENT;
   copyTo.MIINTENSITY = m_MIINTENSITY;
   copyTo.MutationCode = m_MutationCode;
   copyTo.MutationCode1 = m_MutationCode1;
   copyTo.MutationCode2 = m_MutationCode2;
   copyTo.MutationCode3 = m_MutationCode3;
   copyTo.MutationPcnt = m_MutationPcnt;
   copyTo.MutationValue1 = m_MutationValue1;
   copyTo.MutationValue2 = m_MutationValue2;
   copyTo.MutationValue3 = m_MutationValue3;
   copyTo.OperationType = m_OperationType;
   copyTo.PanelSize = m_PanelSize;
   copyTo.Posn = m_Posn;
   copyTo.PriceAmt = m_PriceAmt;
   copyTo.ReferenceSequence = m_ReferenceSequence;
   copyTo.RepairComment = m_RepairComment;
   copyTo.RepairMethod = m_RepairMethod;
   copyTo.Side = m_Side;
   copyTo.TPSReference = m_TPSReference;
   copyTo.TTSReference = m_TTSReference;
   copyTo.WorkText = m_WorkText;
   copyTo.WorkUnits = m_WorkUnits;
   copyTo.WorkUnitsAdditional = m_WorkUnitsAdditional;
   copyTo.Zone = m_Zone;
  }

  //##########################################################

  #region Properties

  private string m_ADBReference;
  /// <summary>
  /// These backing fields start at their type defaults and change only through the constructor or a
  /// property setter.
  /// </summary>
  private Int32 m_BettermentPcnt;
  private string m_Description;
  private Int32 m_GuideNumber;
  private string m_GXCoordinates;
  private Int32 m_JobAllowWorkUnits;
  private Int32 m_LabourClass;
  private Int32 m_Line;
  private Int32 m_MAGUIDENUMBER;
  private string m_MAMARK;
  /// <summary>
  /// Enum fields such as MaterialType hold the enum value 0 until assigned, whether or not the enum
  /// declares a member for 0.
  /// </summary>
  private MaterialTypeEnum m_MaterialType;
  private string m_MIAREAPERCERTAGE;
  private string m_MICOEFFICIENT;
  private string m_MIINTENSITY;
  private string m_MutationCode;
  private string m_MutationCode1;
  private string m_MutationCode2;
  private string m_MutationCode3;
  /// <summary>
  /// MutationPcnt is a Double and keeps fractional values, unlike BettermentPcnt, which is an
  /// Int32. An unset MutationPcnt stays 0.0 rather than any marker of absence.
  /// </summary>
  private Double m_MutationPcnt;
  private string m_MutationValue1;
  private string m_MutationValue2;
  private string m_MutationValue3;
  private Int32 m_OperationType;
  private Int32 m_PanelSize;
  private Int32 m_Posn;
  /// <summary>
  /// m_PriceAmt is the only Currency field in the class. It is moved by plain assignment in both
  /// directions.
  /// </summary>
  private Currency m_PriceAmt;
  private Int32 m_ReferenceSequence;
  private string m_RepairComment;
  private RepairMethodEnum m_RepairMethod;
  private Int32 m_Side;
  private string m_TPSReference;
  private string m_TTSReference;
  private string m_WorkText;
  private Int32 m_WorkUnits;
  /// <summary>
  /// WorkUnitsAdditional is a Boolean, so an unset flag and an explicit false look the same after
  /// the copy.
  /// </summary>
  private Boolean m_WorkUnitsAdditional;
  private Int32 m_Zone;

     /// <summary>
     /// The properties pass straight through to the fields with no validation. Any value, including
     /// null strings or negative counts, is accepted and later handed on by CopyBack.
     /// </summary>
     public string ADBReference
        {
      get{ return m_ADBReference;}
      set{m_ADBReference = value;}
        }

     public Int32 BettermentPcnt
        {
      get{ return m_BettermentPcnt;}
      set{m_BettermentPcnt = value;}
        }

     public string Description
        {
      get{ return m_Description;}
      set{m_Description = value;}
        }

     public Int32 GuideNumber
        {
      get{ return m_GuideNumber;}
      set{m_GuideNumber = value;}
        }

     public string GXCoordinates
        {
      get{ return m_GXCoordinates;}
      set{m_GXCoordinates = value;}
        }

     public Int32 JobAllowWorkUnits
        {
      get{ return m_JobAllowWorkUnits;}
      set{m_JobAllowWorkUnits = value;}
        }

     public Int32 LabourClass
        {
      get{ return m_LabourClass;}
      set{m_LabourClass = value;}
        }

     public Int32 Line
        {
      get{ return m_Line;}
      set{m_Line = value;}
        }

     public Int32 MAGUIDENUMBER
        {
      get{ return m_MAGUIDENUMBER;}
      set{m_MAGUIDENUMBER = value;}
        }

     public string MAMARK
        {
      get{ return m_MAMARK;}
      set{m_MAMARK = value;}
        }

     public MaterialTypeEnum MaterialType
        {
      get{ return m_MaterialType;}
      set{m_MaterialType = value;}
        }

     public string MIAREAPERCERTAGE
        {
      get{ return m_MIAREAPERCERTAGE;}
      set{m_MIAREAPERCERTAGE = value;}
        }

     public string MICOEFFICIENT
        {
      get{ return m_MICOEFFICIENT;}
      set{m_MICOEFFICIENT = value;}
        }

     public string MIINTENSITY
        {
      get{ return m_MIINTENSITY;}
      set{m_MIINTENSITY = value;}
        }

     public string MutationCode
        {
      get{ return m_MutationCode;}
      set{m_MutationCode = value;}
        }

     public string MutationCode1
        {
      get{ return m_MutationCode1;}
      set{m_MutationCode1 = value;}
        }

     public string MutationCode2
        {
      get{ return m_MutationCode2;}
      set{m_MutationCode2 = value;}
        }

     public string MutationCode3
        {
      get{ return m_MutationCode3;}
      set{m_MutationCode3 = value;}
        }

     public Double MutationPcnt
        {
      get{ return m_MutationPcnt;}
      set{m_MutationPcnt = value;}
        }

     public string MutationValue1
        {
      get{ return m_MutationValue1;}
      set{m_MutationValue1 = value;}
        }

     public string MutationValue2
        {
      get{ return m_MutationValue2;}
      set{m_MutationValue2 = value;}
        }

     public string MutationValue3
        {
      get{ return m_MutationValue3;}
      set{m_MutationValue3 = value;}
        }

     public Int32 OperationType
        {
      get{ return m_OperationType;}
      set{m_OperationType = value;}
        }

     public Int32 PanelSize
        {
      get{ return m_PanelSize;}
      set{m_PanelSize = value;}
        }

     public Int32 Posn
        {
      get{ return m_Posn;}
      set{m_Posn = value;}
        }

     /// <summary>
     /// Changing the price through this setter after construction changes what CopyBack sends to
     /// the target.
     /// </summary>
     public Currency PriceAmt
        {
      get { return m_PriceAmt; }
      set { m_PriceAmt = value; }
        }

     public Int32 ReferenceSequence
        {
      get{ return m_ReferenceSequence;}
      set{m_ReferenceSequence = value;}
        }

     public string RepairComment
        {
      get{ return m_RepairComment;}
      set{m_RepairComment = value;}
        }

     public RepairMethodEnum RepairMethod
        {
      get{ return m_RepairMethod;}
      set{m_RepairMethod = value;}
        }

     public Int32 Side
        {
      get{ return m_Side;}
      set{m_Side = value;}
        }

     public string TPSReference
        {
      get{ return m_TPSReference;}
      set{m_TPSReference = value;}
        }

     public string TTSReference
        {
      get{ return m_TTSReference;}
      set{m_TTSReference = value;}
        }

     public string WorkText
        {
      get{ return m_WorkText;}
      set{m_WorkText = value;}
        }

     public Int32 WorkUnits
        {
      get{ return m_WorkUnits;}
      set{m_WorkUnits = value;}
        }

     public Boolean WorkUnitsAdditional
        {
      get{ return m_WorkUnitsAdditional;}
      set{m_WorkUnitsAdditional = value;}
        }

     public Int32 Zone
        {
      get{ return m_Zone;}
      set{m_Zone = value;}
        }
  #endregion Properties
 }
}
