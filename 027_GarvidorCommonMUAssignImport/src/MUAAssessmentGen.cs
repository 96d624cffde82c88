/*
 * Builds an AssessmentDocument in memory from plain field values and returns it. The assessment
 * root gets associated child entities, each attached by a role name through AddAssociated.
 * Optional string inputs are skipped when null or empty. The work provider, vehicle with salvage,
 * and calculation are always added. The claim and damage estimate are created at most once and
 * shared between the inputs that fill them.
 */
using Garvidor.Enterprise.Entities;

namespace Garvidor.Common.MUAssign.Import
{
    public class MUAAssessmentGen
    {
        public static AssessmentDocument GenerateDocument()
        {
            // A fixed sample set of values, so callers get a fully populated document without
            // arguments. Every optional branch is taken, giving two destinations, work provider
            // 99, labour 111.11 and a grand total of 555.55.
            AssessmentDocument assdoc 
                = GenerateDocument("TEST0001", "TOLOCN01", "TOLOCN02", "FROMLOCN", "MANUFNAME", "CLAIMREFERENCE", "POLICYNUMBER", "REP CODE", "OTHERREF", 99, SalvageCategoryEnum.ComponentRepairable, 111.11, 555.55);

            return assdoc;
        }

        public static AssessmentDocument GenerateDocument
            (
                string inAssNumber,
                string inToLocation1,
                string inToLocation2,
                string inFromLocation,
                string inManufacturerName,
                string inClaimReferenceNumber,
                string inPolicyNumber,
                string inRepPostCode,
                string inOtherReference,
                int inWorkProviderCode,
                SalvageCategoryEnum inSalvageCategory,
                double inTotalLabourAmt,
                double inGrandTotalExcludingVAT
            )
        {
            Garvidor.Common.BaseEntities.EntityDocument assdoc = new AssessmentDocument();
            // Every later step hangs its entities off this root assessment, so the document
            // returned at the end carries them all.
            Assessment ass = assdoc.Root as Assessment;

            // assignment
            ass.AssessmentNumber = inAssNumber;

            NetworkDestination nd;
            // Each location that is present adds its own NetworkDestination under the same role
            // name. Two non-empty values give two destinations and two blanks give none.
            if (inToLocation1 != null && inToLocation1 != "")
            {
                nd = new NetworkDestination();
                nd.ToLocation = inToLocation1;
                ass.AddAssociated("NetworkDestination", nd);
            }

            if (inToLocation2 != null && inToLocation2 != "")
            {
                nd = new NetworkDestination();
                nd.ToLocation = inToLocation2;
                ass.AddAssociated("NetworkDestination", nd);
            }

            NetworkOrigin no;
            if (inFromLocation != null && inFromLocation != "")
            {
                no = new NetworkOrigin();
                no.FromLocation = inFromLocation;
                ass.AddAssociated("NetworkOrigin", no);
            }

            // Added unconditionally, so a code of 0 still produces a WorkProvider entry.
            WorkProvider wp = new WorkProvider();
            wp.Code = inWorkProviderCode;
            ass.AddAssociated("WorkProvider", wp);

            // vehicle
            Salvage sal = new Salvage();
            sal.SalvageCategory = inSalvageCategory;
            // Salvage is attached to the vehicle rather than to the assessment. The salvage
            // category always travels with a vehicle.
            Vehicle veh = new Vehicle();
            veh.AddAssociated("Salvage", sal);
            ass.AddAssociated("Vehicle", veh);

            // damage estimate
            if (inManufacturerName != null && inManufacturerName != "")
            {
                FullModel fmdl = new FullModel();
                fmdl.ManufacturerName = inManufacturerName;
                // The damage estimate is created on demand and read back through the property. The
                // model here and the calculation below share one estimate rather than each adding
                // its own.
                if (ass.DamageEstimate == null)
                {   DamageEstimate de = new DamageEstimate();
                    ass.AddAssociated("DamageEstimate", de);
                }
                ass.DamageEstimate.AddAssociated("Model", fmdl);
            }

            // claim
            if (inClaimReferenceNumber != null && inClaimReferenceNumber != "")
            {   
                // The claim is created only if absent. The other-reference branch further down
                // uses the same check, so both values land on one Claim.
                if (ass.Claim == null)
                {   
                    Claim clm = new Claim();
                    ass.AddAssociated("Claim", clm);
                }
                ass.Claim.ClaimReferenceNumber = inClaimReferenceNumber;
            }

            // policy
            if (inPolicyNumber != null && inPolicyNumber != "")
            {   
                if (ass.Policy == null)
                {   
                    Policy pol = new Policy();
                    ass.AddAssociated("Policy", pol);
                }
                ass.Policy.PolicyNumber = inPolicyNumber;
            }

            // The repairer's postcode is stored in a ContactDetail inside a RepairerContact. That
            // contact is attached under the role name "POC" with its type set to Repairer.
            if (inRepPostCode != null && inRepPostCode != "")
            {
                ContactDetail cd = new ContactDetail();
                cd.PostCode = inRepPostCode;
                RepairerContact rc = new RepairerContact();
                rc.AddAssociated("ContactDetail", cd);
                rc.ContactType = ContactTypeEnum.Repairer;
                ass.AddAssociated("POC", rc);
            }

            if (inOtherReference != null && inOtherReference != "")
            {
                if (ass.Claim == null)
                {   
                    Claim clm = new Claim();
                    ass.AddAssociated("Claim", clm);
                }
                ass.Claim.OtherReference = inOtherReference;
            }

            // calculation
            Calculation cal = new Calculation();
            // The calculation type is always Parts, whatever amounts are passed in. The labour
            // total is held in a nested GeneralCosts, and the grand total sits on the calculation
            // itself.
            cal.CalculationType = CalculationTypeEnum.Parts;

            cal.GrandTotalExcludingVAT = inGrandTotalExcludingVAT;

            GeneralCosts gc = new GeneralCosts();
            gc.TotalLabourAmt = inTotalLabourAmt;

            cal.AddAssociated("GeneralCosts", gc);

            // A damage estimate is needed here even when no manufacturer name was given, so the
            // calculation always has an estimate to attach to.
            if (ass.DamageEstimate == null)
            {   DamageEstimate de = new DamageEstimate();
                ass.AddAssociated("DamageEstimate", de);
            }
            ass.DamageEstimate.AddAssociated("Calculation", cal);

            // The cast is to the type created at the start, since the variable was declared as the
            // base EntityDocument.
            return (AssessmentDocument)assdoc;
        }
    }
}
