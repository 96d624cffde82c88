/*
 * Decides whether an assessment document goes through the ZendarexSource path and, if so, runs
 * that path. IsZendarexSourceApplicable rejects MACE models. Otherwise it walks database-held
 * filter rules, grouped and ordered by depth, against values read from the document and the
 * session's sender IDs. PerformSubstitution maps the document to EAP XML through EAPXmlMapper and
 * EAPAssessment, rewrites the engine's fixed-width .90 text, and passes both to Estimorph. When
 * the filter result is Substitute, mutations from Estimorph are written onto Renew repairs and the
 * LanteTroEngine recalculates into the caller's output stream. The temporary SM markers are then
 * cleared.
 */
using System;
using System.IO;
using System.Text;
using System.Collections;
using System.Collections.Generic;

using Garvidor.Common;
using Garvidor.Common.RulesEngine;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.Persistence;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Database;
using Garvidor.Enterprise.Mappers;
using Garvidor.Enterprise.Architectural;
using Garvidor.Enterprise.Architectural.WorkFlowNet;

namespace Garvidor.Enterprise.Business
{
  /// <summary>
  /// Keeps no state of its own: both public methods take the session and document as arguments. The
  /// value IsZendarexSourceApplicable returns is what PerformSubstitution checks against Substitute
  /// as filterResult.
  /// </summary>
  public class ZendarexSourceManager
  {
    public ZendarexSourceManager()
    {      
    }

    /// <summary>
    /// Returns Uninitialised without touching the database when the estimate's model is a
    /// MACEModel, and otherwise whatever EvaluateZendarexSourceFilter settles on. The document root
    /// must be an Assessment with a DamageEstimate, because both are dereferenced without checks.
    /// </summary>
    public ZendarexSourceFilterResultEnum IsZendarexSourceApplicable( Guid sessionID, AssessmentDocument document)
    {
      AxTrace.TraceEnter();
      ZendarexSourceFilterResultEnum retVal;

      retVal = ZendarexSourceFilterResultEnum.Uninitialised;

      Assessment assessment = document.Root as Assessment;
      DamageEstimate de = assessment.DamageEstimate;
      Model model = de.Model;

      if (model is MACEModel)
        { AxTrace.TraceInformation("MACE models not supported for ZendarexSource"); }
      else
      {
        retVal = EvaluateZendarexSourceFilter(sessionID, document);
      }

      AxTrace.TraceExit();
      return retVal;
    }

    /// <summary>
    /// Loads every filter rule ordered by group and then depth, and buckets them per group. Each
    /// group is walked as a tree: a match at the current depth unlocks the next depth, and only
    /// matches at the group's deepest depth contribute a result. ExportOnly sets a review flag that
    /// lasts across groups, and DontUseZendarexSource ends the walk at once.
    /// </summary>
    private ZendarexSourceFilterResultEnum EvaluateZendarexSourceFilter( Guid sessionID, AssessmentDocument document)
    {
      AxTrace.TraceEnter();
    
      ZendarexSourceFilterResultEnum retVal, localRetVal;

      retVal = localRetVal = ZendarexSourceFilterResultEnum.Uninitialised;

      AEPersistence db = new AEPersistence( sessionID);
      EntityQuery query = new EntityQuery( typeof( ZendarexSourceFilterRule));

      EntityList rules = null;

      try
      {
        // Within a group, rules must arrive in ascending Depth. The walk below relies on this to
        // take maxDepth from the last rule and to stop at the first rule deeper than the depth
        // reached.
        query.OrderBy = "ZendarexSourceFilterGroup_FK, Depth";
        // Joins each rule to its ZendarexSourceFilterField under the alias ASFF, so DocPath is
        // available when the rule is evaluated.
        query.AddAssociation( new QueryAssociation( typeof(ZendarexSourceFilterRule), null, "ZendarexSourceFilterField","ASFF"));
        rules = db.ExecuteQuery( query);
      }
      catch( Exception exc)
      {
        throw new CalculationException( "EvaluateZendarexSourceFilter - loading filter rules", exc);
      }

      // we now need to split the entitylist into a hashtable of respective entitylists per groupID

      Hashtable rulesByGroupID = new Hashtable();
      
      foreach( ZendarexSourceFilterRule rule in rules)
      {
        // The group key is the OBID of the rule's association to its ZendarexSourceFilterGroup.
        // Rules sharing that OBID land in the same EntityList in query order, so each list stays
        // sorted by Depth.
        Guid groupID = rule.Associated[ "ZendarexSourceFilterRule", false, "ZendarexSourceFilterGroup"].AssociationKey.OBID;
        EntityList whichGroup = null;

        if ( !rulesByGroupID.ContainsKey( groupID))
        {
          whichGroup = new EntityList( 0, typeof( ZendarexSourceFilterRule), null);
          rulesByGroupID.Add( groupID, whichGroup);
        }
        else
          whichGroup = (EntityList)rulesByGroupID[ groupID];

        whichGroup.Add( rule);

      }

      // gotReview is shared by all groups. Once any deepest-level ExportOnly rule matches it stays
      // true. It then turns a later DontSubstitute over a Substitute into ExportOnly and decides
      // the fallback after the loop.
      bool gotReview = false;
      string senderTerminal = "", senderSite = "", customerNumber = "";
      try
      {
        using( AEPersistence adb = new AEPersistence( sessionID))
        {
          // Fetches the sender terminal, sender site and customer number for the session; these
          // become rule parameters. A failed lookup aborts the evaluation as a
          // CalculationException.
          DocumentCommands.GetIDsForSessionID( sessionID, adb, out senderTerminal, out senderSite, out customerNumber);
        }
      }
      catch( Exception exc)
      {
        throw new CalculationException( "EvaluateZendarexSourceFilter - GetIDsForSessionID", exc);
      }

      // Now loop through each group & evaluate each rule in it; we will loop through these deeper & deeper until we 
      // obtain a result or can't go any further down

      try
      {
        // Each rule's DocPath expression is evaluated by this StringEvaluator, which can refer to
        // the document and to the parameters registered below by their $ names.
        StringEvaluator eval = new StringEvaluator();
      
        eval.AddParameter( new DocumentRuleParameter( "$Document", document, sessionID));
        eval.AddParameter( new ObjectRuleParameter( "$SenderSiteID", "Sender Site ID", senderSite));
        eval.AddParameter( new ObjectRuleParameter( "$CustomerNumber", "CustomerNumber", customerNumber));
        eval.AddParameter( new ObjectRuleParameter( "$SenderTerminalID", "Sender Terminal ID", senderTerminal));

        // Both network-destination parameters default to the literal text "null", so a rule can
        // compare against that text when the assessment has fewer than one or two destinations.
        string netDest1 = "null";
        string netDest2 = "null";
        try
        {
          // Takes ToLocation from the first two NetworkDestination entries. Any exception here is
          // swallowed and leaves the defaults in place.
          EntityList netDestinations = (EntityList)(document.Root as Assessment).NetworkDestination;
          if ((netDestinations != null) && (netDestinations.Count > 0))
          {
            netDest1 = (netDestinations[0] as NetworkDestination).ToLocation;
            if (netDestinations.Count > 1)
              netDest2 = (netDestinations[1] as NetworkDestination).ToLocation;
          }
        }
        catch (Exception)
        {
          // Unsuccesful, proceed anyway
        }
        eval.AddParameter( new ObjectRuleParameter( "$NetDestination1", "NetworkDestination01", netDest1));
        eval.AddParameter( new ObjectRuleParameter( "$NetDestination2", "NetworkDestination02", netDest2));

        // Groups are visited in Hashtable.Values order, not in the group order of the query; only
        // the order of rules inside each group is preserved.
        foreach( EntityList ruleGroup in rulesByGroupID.Values)
        {
          int curDepth = 0;
          int maxDepth = 0;
          // The last rule holds the group's largest Depth because of the ORDER BY. A bucket is
          // created only when a rule is added to it, so Count-1 is never negative.
          maxDepth = ((ZendarexSourceFilterRule)ruleGroup[ ruleGroup.Count-1]).Depth;

          // Starting from the overall result lets the switch combine this group's leaf matches
          // with what earlier groups produced, for example a DontSubstitute here cancelling an
          // earlier Substitute.
          localRetVal = retVal;

          foreach( ZendarexSourceFilterRule rule in ruleGroup)
          {
            // A rule deeper than the level reached means no rule at the current level matched, so
            // the group yields nothing. Example: depths 0, 1, 1 with the depth-0 rule failing. The
            // first depth-1 rule arrives with curDepth 0, the group ends Uninitialised and retVal
            // keeps its earlier value.
            if ( rule.Depth > curDepth)
            { 
              localRetVal = ZendarexSourceFilterResultEnum.Uninitialised;      // pretend we don't have a result for this group
              break;
            }

            // Rules shallower than curDepth fail this test and are skipped, so after a match at
            // depth d the remaining depth-d siblings are ignored. Rules without a linked field are
            // skipped as well.
            if ((rule.Depth == curDepth) && (rule.ZendarexSourceFilterField != null))
            {
              // evaluate the rule...
              string path = rule.ZendarexSourceFilterField.DocPath;
              string result = eval.EvaluateString( path);
              bool matched = false;

              // LOOKUP, in any case, matches when at least one ZendarexSourceFilterValue row for
              // this rule's OID holds the evaluated text. Any other Value is compared with the
              // result case-insensitively, so "yes" matches "YES".
              if ( rule.Value.ToUpper() == "LOOKUP")
              {
                // need further queries to obtain the rule value!
                EntityList values = db.Search( "AUDASOURCEFILTERRULE_FK=:RULEID and VALUE=:RULEVALUE", null, typeof( ZendarexSourceFilterValue), null, new string[2] { "RULEID","RULEVALUE"}, new object[2] { rule.OID.OBID.ToByteArray(), result}, 1);
                if ( values.Count > 0)
                {
                  matched = true;
                    AxTrace.Trace( "Matched rule OK");
                }
              }
              else
              {
                if ( rule.Value.ToUpper() == result.ToUpper())
                {
                  matched = true;
                  AxTrace.Trace( "Matched rule OK");
                }
              }

              // Only a match at the group's deepest level produces a result. Every matching
              // deepest rule is applied in turn, because curDepth does not advance there. With two
              // matching leaves, Substitute then DontSubstitute, the group ends Uninitialised, or
              // ExportOnly if gotReview is already set.
              if ( matched && rule.Depth == maxDepth)
              {
                AxTrace.Trace( "At maxdepth, rule satisfied");

                switch( rule.FilterResult)
                {
                  case ZendarexSourceFilterResultEnum.Uninitialised:
                    break;

                  case ZendarexSourceFilterResultEnum.Substitute:
                    localRetVal = ZendarexSourceFilterResultEnum.Substitute;   
                    break;

                  // ExportOnly does not replace a result the group already holds, but it always
                  // raises the shared gotReview flag.
                  case ZendarexSourceFilterResultEnum.ExportOnly:
                    if ( localRetVal == ZendarexSourceFilterResultEnum.Uninitialised)
                      localRetVal = ZendarexSourceFilterResultEnum.ExportOnly;
                                            
                    gotReview = true;
                    break;

                  case ZendarexSourceFilterResultEnum.DontSubstitute:
                    if (( localRetVal == ZendarexSourceFilterResultEnum.Substitute) && gotReview)
                      localRetVal = ZendarexSourceFilterResultEnum.ExportOnly;
                    else if ( localRetVal == ZendarexSourceFilterResultEnum.Substitute)
                      localRetVal = ZendarexSourceFilterResultEnum.Uninitialised;
                       
                    break;

                  case ZendarexSourceFilterResultEnum.DontUseZendarexSource:
                    localRetVal = ZendarexSourceFilterResultEnum.DontUseZendarexSource;
                    break;

                  default:
                    // Any other FilterResult value aborts the evaluation; the outer catch wraps
                    // this CalculationException in another one.
                    throw new CalculationException( "Unrecognised response from SP: GetZendarexSourceFilterResults = " + rule.FilterResult.ToString());
                }

                AxTrace.Trace( "End of rulegroup result = " + localRetVal.ToString());

              }
              else if ( matched)
              {
                // try the next one down...
                curDepth ++;
              }
            }
          }

          // A group that reached a result replaces the overall result, so the last group to
          // produce one wins, unless DontUseZendarexSource stops the loop first.
          if ( localRetVal != ZendarexSourceFilterResultEnum.Uninitialised)
            retVal = localRetVal;

          if ( localRetVal == ZendarexSourceFilterResultEnum.DontUseZendarexSource)
          {
            // nothing more to do, can bail here
            break;
          }
        }

      }
      catch ( Exception exc)
      {
        throw new CalculationException( "EvaluateZendarexSourceFilter - loading filter rules", exc);
      }

      // Fallback after all groups: if the overall result is still Uninitialised or DontSubstitute
      // but an ExportOnly leaf matched in any group, the answer becomes ExportOnly. With no rules
      // at all the method returns Uninitialised.
      if (( retVal == ZendarexSourceFilterResultEnum.Uninitialised || retVal == ZendarexSourceFilterResultEnum.DontSubstitute) && gotReview)
        retVal = ZendarexSourceFilterResultEnum.ExportOnly;

      // in the case that we have both a review & source, but the last result was undefined, set review
      AxTrace.TraceExit( retVal.ToString());
      return retVal;
    }

    /// <summary>
    /// Every exception raised in here, Estimorph error codes included, is written to the trace and
    /// not rethrown. outputStream must hold the engine's .90 output. When substitution runs, it is
    /// overwritten with the recalculated output.
    /// </summary>
    public void PerformSubstitution( Guid sessionID, Guid snapshotID, ZendarexSourceFilterResultEnum filterResult, AssessmentDocument document, MemoryStream outputStream, LanteTroEngine adEngine)
    {
      try
      {
        // Create AudawinEstimorph instance
        Estimorph estimorph = new Estimorph();

        // The EAP XML is built first. It is logged under the snapshot and passed to Estimorph
        // together with the modified .90 text.
        string eapInputXml = GetZendarexSourceInputXML(sessionID, document);

        CalculationService.LogWrite(sessionID, snapshotID, ".eapinput.xml", eapInputXml);

        // Log
        EventLogger.LogEvent(AeeEventTypeEnum.ZendarexSourceExport, snapshotID, sessionID, "", "");

        // Stream Modified for Estimorph
        string modifiedDot90OutputStr = ModifyOutput90ForEstimorph(outputStream, document);
        CalculationService.LogWrite(sessionID, snapshotID, ".modified.90", modifiedDot90OutputStr);

        // Get new XML
        string newXmlOutput = "";

        // Import 90 File
        int result = estimorph.ImportDot90Str_NoGui_WithSuppXML( 0, modifiedDot90OutputStr, eapInputXml, ref newXmlOutput);

        string retCodeString = "unknown";
        AxTrace.Trace("ImportDot90Str_NoGui_WithSuppXML returned " + result);

        // A non-zero code is turned into text for the exception message. The throw lands in the
        // outer catch and is only traced.
        if (result != 0)
        {
          switch (result)
          {
            case 1:
              retCodeString = "Database connection error";
              break;
            case 2:
              retCodeString = "Error opening input file";
              break;
            case 3:
              retCodeString = "Error creating file";
              break;
            case 4:
              retCodeString = "Unknown internal error";
              break;
            case 5:
              retCodeString = "XML Parsing error";
              break;

            default:
              retCodeString = "Unknown error return code " + result;
              break;
          }
          throw new CalculationException("Estimorph error code " + result + " (" + retCodeString + ") during ImportDot90");
        }

        CalculationService.LogWrite(sessionID, snapshotID, ".eapOuptut.xml", newXmlOutput);

        // Now we perform the part substitutions, if applicable

        if (filterResult == ZendarexSourceFilterResultEnum.Substitute)
        {
          DamageEstimate estimate = (document.Root as Assessment).DamageEstimate;
          EntityList repairs = (EntityList)estimate.Repair;
          Model estimateModel = estimate.Model;
          List<int> doneOperations = new List<int>();

          EstimorphPartsList partsList = new EstimorphPartsList();
          partsList.ManufDatCode = estimateModel.ManufDatCode;

          // LoadFromXML reads Estimorph's output XML together with the modified .90 text. A count
          // of zero skips all substitution and only logs that nothing matched.
          int usedCount = partsList.LoadFromXML(newXmlOutput, modifiedDot90OutputStr);

          if (usedCount > 0)
          {
            // The engine receives the parts list as P8003 records. The same collection is later
            // compared with the guide numbers of the repairs that got a mutation.
            adEngine.P8003InputData = partsList.GetAsP8003Collection();
            int substitutionsCount = 0;
            foreach (Repair repair in repairs)
            {
              // Candidates are only Renew repairs with no mutation percent (null or 0) and no
              // mutation code (null, empty or two spaces), so existing mutations are never
              // overwritten.
              if ((repair.Attributes["MutationPcnt"].Value == null || repair.MutationPcnt == 0) && repair.RepairMethod == RepairMethodEnum.Renew_E && (repair.Attributes["MutationCode"].Value == null || repair.MutationCode == "  " || repair.MutationCode == ""))
              {
                // A non-zero mutation from the parts list is stored as a fraction with code SM;
                // for example 15 becomes 0.15. Each guide number touched is recorded so that the
                // matching P8003 record is not added again below.
                int newMutationPcnt = partsList.GetMutation(repair.GuideNumber);
                if (newMutationPcnt != 0)
                {
                  doneOperations.Add(repair.GuideNumber);
                  substitutionsCount++;
                  repair.MutationCode = "SM";
                  repair.MutationPcnt = (double)newMutationPcnt / 100;
                }
              }
            }

            // This bit is in case the estimator created new operations - we need to find them & add them
            if (adEngine.P8003InputData.Count > doneOperations.Count)
            {
              // When there are more P8003 records than updated repairs, each record whose guide
              // number was not recorded gets a new Renew repair. The new repair is marked SM and
              // has fixed percent and operation type values.
              foreach (P8003Record record in adEngine.P8003InputData)
              {
                bool found = false;
                foreach (int gnum in doneOperations)
                {
                  if (gnum == record.GuideNumber)
                  {
                    AxTrace.Trace(string.Format("Found repair operation, G#: {0}", record.GuideNumber));
                    found = true;
                    break;
                  }
                }

                // not found - create a new operation for this guideline
                if (!found)
                {
                  Repair newRepair = (Repair)estimate.AddAssociated("Repair");
                  newRepair.GuideNumber = record.GuideNumber;
                  newRepair.MutationCode = "SM";
                  newRepair.MutationPcnt = 9.19;
                  newRepair.RepairMethod = RepairMethodEnum.Renew_E;
                  newRepair.OperationType = 71; // stealth replace
                  newRepair.WorkUnitsAdditional = false;
                  AxTrace.Trace(string.Format("New repair operation, G#: {0}", record.GuideNumber));
                  substitutionsCount++;
                }
              }
            }

            using (AEPersistence db = new AEPersistence(sessionID))
            {

              // The document, now carrying the SM repairs, is written as xrecords into an
              // in-memory windows-1252 stream, which becomes the engine's input.
              // AdditionalOutput90 is switched on for the mapper before writing.
              XRecordMapper mapper = new XRecordMapper(db);
              mapper.AdditionalOutput90 = true;

              MemoryStream dotXStream = new MemoryStream(); // this we shall feed into the mapper
              StreamWriter writer = new StreamWriter(dotXStream, System.Text.Encoding.GetEncoding("windows-1252"));

              try
              {
                mapper.Write(document, writer, 0);
              }
              catch (Exception excMapper)
              {
                throw new CalculationException("Could not map document to xrecords", excMapper);
              }

              MemoryStream newOutputStream = new MemoryStream();
              // outputStream is emptied before the engine runs, so after Calculate it holds only
              // the recalculated output, not the original .90 text.
              outputStream.Seek(0, SeekOrigin.Begin);
              outputStream.SetLength(0);

              try
              {
                // The xrecord stream is rewound so the engine reads it from the start.
                dotXStream.Seek(0, SeekOrigin.Begin);
                adEngine.Calculate(null, dotXStream, outputStream, newOutputStream, null);
              }
              catch (LateBoundException exc3)
              {
                // LateBoundException is rethrown as a new LateBoundException wrapping the
                // original, not as a CalculationException; both still end in the outer catch.
                throw new LateBoundException(exc3);
              }
              catch (Exception exc4)
              {
                throw new CalculationException("Performing audasource calculation", exc4);
              }
            }

            // The SM markers exist only for the recalculation. Afterwards every repair in this
            // list carrying code SM has its code set to null and its percent reset to 0.
            foreach (Repair repair in repairs)
            {
              if (repair.Attributes["MutationCode"].Value != null && repair.MutationCode == "SM")
              {
                repair.Attributes["MutationCode"].Value = null;
                repair.MutationPcnt = 0;
              }
            }

            // The logged count adds up the existing repairs given a mutation and the repairs newly
            // created.
            EventLogger.LogEvent(AeeEventTypeEnum.ZendarexSourceSubstitution, snapshotID, sessionID, "Parts Substituted", substitutionsCount.ToString());
          }
          else
            EventLogger.LogEvent(AeeEventTypeEnum.ZendarexSourceSubstitution, snapshotID, sessionID, "No parts matched for substitution", "");
        }
      }
      catch (Exception exc)
      {
        AxTrace.TraceException("Performing audasource substituion: " + exc.ToString());
      }

    }
   
    /// <summary>
    /// Maps the document into a new EAPAssessment and serializes it. Mapping failures, including
    /// unparsable session IDs, surface as a CalculationException.
    /// </summary>
    private string GetZendarexSourceInputXML( Guid sessionID, AssessmentDocument document)
    {
      AxTrace.TraceEnter();

      string retVal = "";

      // Create the XML input stream
      EAPAssessment eapAssessment = new EAPAssessment();
      
      EAPXmlMapper xmlMapper = new EAPXmlMapper();
      try
      {
        xmlMapper.DoMapping( sessionID, document, eapAssessment);
        retVal = eapAssessment.ToXml;
      }
      catch( Exception exc)
      {
        throw new CalculationException( "Attempting to map document to eapXML", exc);
      }
  
      AxTrace.TraceExit();
      return retVal;
    }

    /// <summary>
    /// Treats the .90 text as consecutive 128-character records, the last of which may be shorter,
    /// and copies them into a new string that is returned. The stream is read from the start and
    /// rewound afterwards, but its content is not changed.
    /// </summary>
    private string ModifyOutput90ForEstimorph( MemoryStream output90Stream, AssessmentDocument document)
    {
      AxTrace.TraceEnter();
      output90Stream.Seek(0, SeekOrigin.Begin);

      // we need to add a new line in before the $$LX end of header line for the registration.

      StringBuilder sb = new StringBuilder();
      // Disposing this reader would also close output90Stream, which PerformSubstitution later
      // clears and writes to again.
      StreamReader sr = new StreamReader( output90Stream);
      string output90Str = sr.ReadToEnd();
            
      int pos = 0, len = output90Str.Length;
      Assessment assessment = document.Root as Assessment;
      Vehicle vehicle = assessment.Vehicle;
      // The registration is read once up front and padded to 80 characters in the inserted record.
      string reg = vehicle.Registration;

      while ( pos < len)
      {
        int chunkLen = 128;

        if ( pos + chunkLen > len)
            chunkLen = len - pos;
    
        string line = output90Str.Substring( pos, chunkLen);

        // When the seven characters from offset 9 match this marker, a new record is emitted ahead
        // of it. It holds the first 9 characters of the matched record, a fixed code and spaces,
        // then the registration. The matched record follows unchanged.
        if ( line.Substring( 9, 7) == "3099902")
        {
          AxTrace.Trace("*** Found line to insert at");
          string newLine = line.Substring(0,9);
          newLine += "3599901                                " + reg.PadRight( 80, ' ');
          sb.Append( newLine);
          AxTrace.Trace( newLine);
          AxTrace.Trace("*** End of insert");
          sb.Append(line);
        }
        else if (line.Substring(7, 3) == "142")
        {
          // we need to fill in the 'no number available' text in the n/n field for parts
          AxTrace.Trace("*** Found part information line");
          // In records with "142" at offset 7, fields sit at fixed offsets: task at 21 (4 chars),
          // part number at 45 (18), cost at 63 (10) and price flag at 73 (1).
          string task = line.Substring(21, 4);         
          string npn = line.Substring(45, 18);
          string cost = line.Substring(63, 10);   // for some reason, this had 9 digits + sign in it.
          string priceAct = line.Substring(73, 1);

          // The part number is blanked when any of these holds: the task is 1000, the price flag
          // is not a space, the cost is all zeros with a + sign, or the number starts with NO NUM
          // or with KN and four spaces. The rebuilt record keeps offsets 0-44 and 63-127, so it
          // stays 128 characters.
          if ((task == "1000" || priceAct != " " || cost == "000000000+" || npn.Substring(0, 6) == "NO NUM") || (npn.Substring(0, 6) == "KN    "))
          {
            npn = "                  "; // no number to insert
            string newLine = line.Substring(0, 45);
            newLine += npn;
            newLine += line.Substring(63, 65);
            AxTrace.Trace("*** replaced line");
            sb.Append(newLine);
          }
          else
          {
            sb.Append(line);
          }

        }
        else
        {
          sb.Append(line);
        }

        // Advancing by the chunk length keeps every record aligned to a 128-character boundary.
        pos += chunkLen;
      }

      output90Stream.Seek(0, SeekOrigin.Begin);
      string finalString = sb.ToString();
      AxTrace.TraceExit(finalString);
      return finalString;
    }
  }

  #region EAPAssessment Class

  /// <summary>
  /// Data holder for the EAP XML handed to Estimorph. EAPXmlMapper fills its properties and ToXml
  /// turns them into text.
  /// </summary>
  public class EAPAssessment
  {
    #region Private Members

    private string m_SenderID;
    private string m_WorkProvider;
    private string m_ClaimReference;
    private int m_AuthorisationStatus;
    private DateTime m_DateOfInspection;
    private string m_VIN;
    private string m_ABICategory;
    private int m_SiteID;
    private string m_NetworkCopyID1;
    private string m_NetworkCopyID2;
    private int m_CustomerNumber;
    private string m_CreatorID;
    private string m_OtherReference;
    private string m_CountryISO;

    // extras for RFO
    private string m_YearReg;
    private string m_MonthReg;

    private const string EAP_ASSESSMENT_TAG = "EAPAssessment";
    private const string SENDERID_TAG = "SenderID";
    private const string WORKPROVIDER_TAG = "WorkProvider";
    private const string CLAIMREFERENCE_TAG = "ClaimReference";
    private const string AUTHORISATIONSTATUS_TAG = "AuthorisationStatus";
    private const string DATEOFINSPECTION_TAG = "DateOfInspection";
    private const string VIN_TAG = "VIN";
    private const string ABICATEGORY_TAG = "ABICategory";
    private const string SITEID_TAG = "SiteID";
    private const string NETWORKCOPYID1_TAG = "NetworkCopyID1";
    private const string NETWORKCOPYID2_TAG = "NetworkCopyID2";
    private const string CUSTOMERNUMBER_TAG = "CustomerNumber";
    private const string CREATORID_TAG = "CreatorID";
    private const string OTHERREFERENCE_TAG = "OtherReference";
    private const string COUNTRYISO_TAG = "CountryISO";
    private const string YEARREG_TAG = "FirstRegYear";
    private const string MONTHREG_TAG = "FirstRegMonth";


    #endregion

    #region Constructor

    public EAPAssessment()
    {
    }

    #endregion

    #region Properties

    /// <summary>
    /// Builds the XML by string concatenation in a fixed element order. Null strings become empty
    /// elements. An unset DateOfInspection is written as 0001-01-01, and an unset SiteID or
    /// CustomerNumber as 0.
    /// </summary>
    public string ToXml
    {
      get
       {
        StringBuilder sb = new StringBuilder();

        sb.Append( "<?xml version=\"1.0\" ?>");
        sb.Append( "<EAPAssessment xmlns:xsd=\"http://www.w3.org/2001/XmlSchema\">");

        sb.Append( "<SenderID>"      + this.SenderID + "</SenderID>");
        sb.Append( "<WorkProvider>"  + this.WorkProvider.ToString() + "</WorkProvider>");
        sb.Append( "<ClaimReference>"  + this.ClaimReference + "</ClaimReference>");
        sb.Append( "<AuthorisationStatus>" + this.AuthorisationStatus.ToString() + "</AuthorisationStatus>");
        string dateOfInspection = this.DateOfInspection.ToString( "yyyy-MM-dd");
        sb.Append( "<DateOfInspection>" + dateOfInspection + "</DateOfInspection>");
        sb.Append( "<VIN>" + this.VIN + "</VIN>");
        sb.Append( "<ABICategory>"+ this.ABICategory + "</ABICategory>");
        sb.Append( "<SiteID>"+ this.SiteID.ToString() + "</SiteID>");
        sb.Append( "<NetworkCopyID1>" + this.NetworkCopyID1 + "</NetworkCopyID1>");
        sb.Append( "<NetworkCopyID2>" + this.NetworkCopyID2 + "</NetworkCopyID2>");
        sb.Append( "<CustomerNumber>"+ this.CustomerNumber.ToString() + "</CustomerNumber>");
        sb.Append( "<CreatorID>" + this.CreatorID + "</CreatorID>");
        sb.Append( "<OtherReference>" + this.OtherReference + "</OtherReference>");
        sb.Append( "<CountryISO>"+  this.CountryISO + "</CountryISO>");
        sb.Append( "<FirstRegYear>" + this.YearReg + "</FirstRegYear>");
	      sb.Append( "<FirstRegMonth>" + this.MonthReg + "</FirstRegMonth>");
	  
        sb.Append( "</EAPAssessment>");
        return sb.ToString();
      }
    }

    public string SenderID { get { return m_SenderID; } set { m_SenderID = value; }   }
    public string WorkProvider { get { return m_WorkProvider; } set { m_WorkProvider = value; }   }
    public string ClaimReference { get { return m_ClaimReference; } set { m_ClaimReference = value; }   }
    public int AuthorisationStatus { get { return m_AuthorisationStatus; } set { m_AuthorisationStatus = value; }   }
    public DateTime DateOfInspection { get { return m_DateOfInspection; } set { m_DateOfInspection = value; }   }
    public string VIN { get { return m_VIN; } set { m_VIN = value; }   }
    public string ABICategory { get { return m_ABICategory; } set { m_ABICategory = value; }   }
    public int SiteID { get { return m_SiteID; } set { m_SiteID = value; }   }
    public string NetworkCopyID1 { get { return m_NetworkCopyID1; } set { m_NetworkCopyID1 = value; }   }
    public string NetworkCopyID2 { get { return m_NetworkCopyID2; } set { m_NetworkCopyID2 = value; }   }
    public int CustomerNumber { get { return m_CustomerNumber; } set { m_CustomerNumber = value; }   }
    public string CreatorID { get { return m_CreatorID; } set { m_CreatorID = value; }   }
    public string OtherReference { get { return m_OtherReference; } set { m_OtherReference = value; }   }
    public string CountryISO { get { return m_CountryISO; } set { m_CountryISO = value; }   }
    public string YearReg { get { return m_YearReg; } set { m_YearReg = value; }   }
    public string MonthReg { get { return m_MonthReg; } set { m_MonthReg = value; }   }
    #endregion
  }
  #endregion

  #region EAPXmlMapper Class

  public class EAPXmlMapper
  {
    public EAPXmlMapper()
    {
    }

    /// <summary>
    /// EAP Assessment
    /// </summary>
    public void DoMapping( Guid sessionID, AssessmentDocument document, EAPAssessment eapAssessment)
    {
      // Copies assessment, claim, vehicle, authorisation, salvage and network data into
      // eapAssessment. It then overrides SenderID, SiteID and CustomerNumber with the session's
      // IDs when those are non-empty. WorkProvider, Claim, Vehicle and the NetworkDestination list
      // are dereferenced unchecked. Values whose attribute is null keep their defaults.
      AxTrace.TraceEnter();

      // Variables
      Assessment assessment = document.Root as Assessment;
      NetworkOrigin networkOrigin = assessment.NetworkOrigin;
      WorkProvider workProvider = assessment.WorkProvider;
      Claim claim = assessment.Claim;
      Vehicle vehicle = assessment.Vehicle;

      if (networkOrigin != null)
        eapAssessment.SenderID = networkOrigin.FromLocation;
      else
        eapAssessment.SenderID = assessment.Originator;
 
      // Codes above 99 become two letters from EncodeBase26Alphas applied to the code minus 100.
      // Lower codes are written as decimal text, so 42 gives "42".
      if (workProvider.Code > 99)
        eapAssessment.WorkProvider = EncodeBase26Alphas( (workProvider.Code - 100));
      else
        eapAssessment.WorkProvider = workProvider.Code.ToString().Trim();

      eapAssessment.ClaimReference = claim.ClaimReferenceNumber;
      eapAssessment.OtherReference = claim.OtherReference;
      // MonthReg and YearReg are set only when present and positive. Otherwise they stay null and
      // ToXml writes empty elements.
      if ((vehicle.Attributes["MonthReg"].Value != null) && (vehicle.MonthReg > 0))
        eapAssessment.MonthReg = vehicle.MonthReg.ToString();

      if ((vehicle.Attributes["YearReg"].Value != null) && (vehicle.YearReg > 0))
        eapAssessment.YearReg = vehicle.YearReg.ToString();


      if (assessment.Associated["Authorisation"].AsObject != null)
      {
        Authorisation authorisation = assessment.Authorisation;
        if (authorisation.Attributes["AuthorisationStatus"].Value != null)
        {
          AuthorisationStatusEnum authStatus = authorisation.AuthorisationStatus;
          int wsAuthStatus = 0;
          // LookupMapWS translates the enum into the numeric status that the XML carries; the
          // mapped number, not the enum, is stored.
          LookupMapWS.AuthorisationStatus( ref authStatus, ref wsAuthStatus, false);
          eapAssessment.AuthorisationStatus = wsAuthStatus;
        }
      }

      if ( claim.Attributes[ "DateOfInspection"].Value != null)
        eapAssessment.DateOfInspection = claim.DateOfInspection;

      if ( vehicle.Attributes[ "VIN"].Value != null)
        eapAssessment.VIN = vehicle.VIN;

      if ( vehicle.Associated[ "Salvage"].AsObject != null)
      {
        Salvage salvage = vehicle.Salvage;
        if ( salvage.Attributes[ "SalvageCategory"].Value != null)
        {
          SalvageCategoryEnum salvageCategory = salvage.SalvageCategory;
          char avSalvageCategory = '\0';
          // LookupMapWS translates the salvage category into a single character, which is stored
          // as a one-character string.
          LookupMapWS.AVSalvageCategory( ref salvageCategory, ref avSalvageCategory, false);
          eapAssessment.ABICategory = avSalvageCategory.ToString();
        }
      }
      
      EntityList networkDestinations = (EntityList)assessment.NetworkDestination;
      if (networkDestinations.Count > 0)
      {
        NetworkDestination netDest = networkDestinations[0] as NetworkDestination;
        eapAssessment.NetworkCopyID1 = netDest.ToLocation;
      
        if (networkDestinations.Count > 1)
        {
          netDest = networkDestinations[1] as NetworkDestination;
          eapAssessment.NetworkCopyID2 = netDest.ToLocation;
        }
      }

      string senderTerminal = "", senderSite = "", customerNumber = "";
      using( AEPersistence db = new AEPersistence( sessionID))
      {
        DocumentCommands.GetIDsForSessionID( sessionID, db, out senderTerminal, out senderSite, out customerNumber);
      }

      // Session values take precedence: a non-empty terminal replaces the SenderID chosen above.
      // Non-numeric site or customer number text makes Convert.ToInt32 throw a FormatException.
      if ( senderTerminal.Length > 0)
        eapAssessment.SenderID = senderTerminal;

      if ( senderSite.Length > 0)
        eapAssessment.SiteID = Convert.ToInt32( senderSite);

      if ( customerNumber.Length > 0)
        eapAssessment.CustomerNumber = Convert.ToInt32( customerNumber);

      eapAssessment.CreatorID = assessment.CreatorSiteId;
      AxTrace.TraceExit();
    }

    /// <summary>
    /// Writes data as two letters, high digit first: 0 gives AA, 27 gives BB and 675 gives ZZ.
    /// </summary>
    private string EncodeBase26Alphas( int data)
    {
      char[] digits;

      digits = new char[2];

      digits[ 1] = (char)((data % 26) + 'A');
      digits[ 0] = (char)((data / 26) + 'A');

      return new string( digits);
    }
  }
}
#endregion
