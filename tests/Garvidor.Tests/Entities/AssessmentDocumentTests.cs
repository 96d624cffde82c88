using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Persistence;
using Garvidor.Enterprise.Entities;
using Garvidor.Tests.Persistence;
using Xunit;

namespace Garvidor.Tests.Entities
{
    /// <summary>An assessment with its document scope saved, loaded and searched through 075 OraclePersistence
    /// (database/21_assessment.sql).</summary>
    public class AssessmentDocumentTests
    {
        [Fact]
        public void AssessmentDocument_IsSavedLoadedAndSearched()
        {
            string number = Guid.NewGuid().ToString("N").Substring(0, 12);
            AssessmentDocument document = new AssessmentDocument();
            Assessment assessment = (Assessment)document.Root;
            assessment.AssessmentNumber = number;
            assessment.Originator = "T0000001";
            assessment.State = AssessmentStateEnum.Entered;
            assessment.CreationDate = new DateTime(2024, 4, 5, 6, 7, 8);
            DamageEstimate estimate = (DamageEstimate)assessment.AddAssociated("DamageEstimate");
            estimate.EstimateDescription = "Front damage";
            Repair repair = (Repair)estimate.AddAssociated("Repair");
            repair.ADBReference = "R1";
            // a single link declared None: the assessment holds the claim's key (assessment.claim_fk)
            ((Claim)assessment.AddAssociated("Claim")).ClaimReferenceNumber = "CLAIM01";
            // a list declared None: each note holds the assessment's key (localnote.assessment_fk)
            ((LocalNote)assessment.AddAssociated("LocalNote")).Header = "first";
            ((LocalNote)assessment.AddAssociated("LocalNote")).Header = "second";

            using (OraclePersistence p = new OraclePersistenceWrapper(OraclePersistenceTests.ConnectionString, "DSL_NET"))
            {
                Assert.True(p.Save(document));

                EntityDocument loaded = new AssessmentDocument();
                p.Load(new OID(assessment.OBID), ref loaded);
                Assessment back = (Assessment)loaded.Root;
                Assert.Equal(number, back.AssessmentNumber);
                Assert.Equal(AssessmentStateEnum.Entered, back.State);
                Assert.Equal(new DateTime(2024, 4, 5, 6, 7, 8), back.CreationDate);
                DamageEstimate estBack = (DamageEstimate)Assert.Single(back.Associated["DamageEstimate"].AsList);
                Assert.Equal("Front damage", estBack.EstimateDescription);
                Assert.Equal("R1", ((Repair)Assert.Single(estBack.Associated["Repair"].AsList)).ADBReference);
                Assert.Equal("CLAIM01", ((Claim)Assert.Single(back.Associated["Claim"].AsList)).ClaimReferenceNumber);
                Assert.Equal(2, back.LocalNote.Count);
                Assert.Equal("Front damage", p.Find<DamageEstimate>(estimate.OID, false).EstimateDescription);
                Assert.Equal("R1", p.Find<Repair>(repair.OID, false).ADBReference);

                EntityList found = p.Search("ASSESSMENTNUMBER = :n", null, typeof(Assessment), new[] { "n" }, new object[] { number }, 0);
                Assert.Equal(assessment.OBID, ((Assessment)Assert.Single(found)).OBID);
            }
        }
    }
}
