using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Entities;
using Xunit;

namespace Garvidor.Tests.Entities
{
    /// <summary>The jobs of the 088 entities beyond holding data.</summary>
    public class EntityJobsTests
    {
        [Fact]
        public void DataObject_CopiesTheAttributesOfAnEntityWithAssociationsBackToANewEntity()
        {
            AeeBusRole author = new AeeBusRole();
            LocalNote note = new LocalNote();
            note.Header = "Header";
            note.Text = "Some text";
            note.DateCreated = new DateTime(2024, 2, 3);
            note.Author = author;

            LocalNoteDataObject dto = new LocalNoteDataObject(note);
            LocalNote copy = new LocalNote();
            dto.CopyBack(copy);

            Assert.Equal(note.OBID, copy.OBID);
            Assert.Equal("Header", copy.Header);
            Assert.Equal("Some text", copy.Text);
            Assert.Equal(new DateTime(2024, 2, 3), copy.DateCreated);
            Assert.Same(author, note.Author);
            Assert.Null(copy.Author);
        }

        [Fact]
        public void DataObject_LeavesAnUnsetDateOrStateNullOnCopyBack()
        {
            AlternativePriceList priceList = new AlternativePriceList();
            new AlternativePriceListDataObject(new AlternativePriceList()).CopyBack(priceList);
            Assert.True(priceList.IsNull.EffectiveDate);

            WFRules rule = new WFRules();
            new WFRulesDataObject(new WFRules()).CopyBack(rule);
            Assert.True(rule.IsNull.LockedForCompany);

            Authorisation approved = new Authorisation();
            approved.AuthorisationStatus = AuthorisationStatusEnum.Approved;
            Authorisation authorisation = new Authorisation();
            new AuthorisationDataObject(approved).CopyBack(authorisation);
            Assert.Equal(AuthorisationStatusEnum.Approved, authorisation.AuthorisationStatus);
            Assert.True(authorisation.IsNull.DeclineDate);
            Assert.True(authorisation.IsNull.DeclineReason);

            DREP_Import_Data failed = new DREP_Import_Data();
            failed.ImportStartTime = new DateTime(2024, 2, 3);
            DREP_Import_Data import = new DREP_Import_Data();
            new DREP_Import_DataDataObject(failed).CopyBack(import);
            Assert.Equal(new DateTime(2024, 2, 3), import.ImportStartTime);
            Assert.True(import.IsNull.ImportEndTime);
            Assert.True(import.IsNull.StoredDataKey);

            AssessmentEvents requested = new AssessmentEvents();
            requested.RequestedDate = new DateTime(2024, 2, 3);
            AssessmentEvents events = new AssessmentEvents();
            new AssessmentEventsDataObject(requested).CopyBack(events);
            Assert.Equal(new DateTime(2024, 2, 3), events.RequestedDate);
            Assert.True(events.IsNull.LastUpdatedDate);
        }

        [Fact]
        public void GeneralCostsIsNull_FollowsTheAttributeValue()
        {
            GeneralCosts costs = new GeneralCosts();
            Assert.True(costs.IsNull.DepGlassAmt);
            costs.DepGlassAmt = new Currency(12.5);
            Assert.False(costs.IsNull.DepGlassAmt);
            Assert.Equal(new Currency(12.5), new GeneralCostsDataObject(costs).DepGlassAmt);
        }

        [Fact]
        public void SEGSalvagePart_WritesAndReadsTheSalvagePartXml()
        {
            Guid transaction = Guid.NewGuid();
            SEGSalvagePart part = new SEGSalvagePart();
            part.PartNumber = "PN-1";
            part.PartId = Guid.NewGuid();
            part.Amount = new Currency(150);
            part.BranchId = 7;
            part.Indicator = "Not Found";
            part.Status = 2;
            EntityList<SEGSalvagePart> parts = new EntityList<SEGSalvagePart>(0);
            parts.Add(part);

            string xml = SEGSalvagePart.ToSEGXml(parts, transaction);

            Assert.Equal(transaction, SEGSalvagePart.GetTransactionId(xml));
            EntityList<SEGSalvagePart> read = SEGSalvagePart.FromSEGXml(xml);
            SEGSalvagePart back = Assert.Single(read);
            Assert.Equal("PN-1", back.PartNumber);
            Assert.Equal(part.PartId, back.PartId);
            Assert.Equal(new Currency(150), back.Amount);
            Assert.Equal(7, back.BranchId);
            Assert.Empty(SEGSalvagePart.FromSEGXml(xml, IndicatorStatus.Available));
            Assert.Throws<ArgumentException>(() => SEGSalvagePart.FromSEGXml("<SalvageParts>"));
        }

        [Fact]
        public void LocalNote_CleanLocalNotesRemovesRepeatedPermissions()
        {
            string a = "<AeeBusRolePermission id=\"a\"></AeeBusRolePermission>";
            string b = "<AeeBusRolePermission id=\"b\"></AeeBusRolePermission>";
            string note = "<LocalNote x=\"1\"><AeeBusRolePermissionList>" + a + b + a + "</AeeBusRolePermissionList></LocalNote>";
            string plain = "<LocalNote x=\"2\"><Text>t</Text></LocalNote>";

            string cleaned = LocalNote.CleanLocalNotes("<Assessment>" + note + plain + note + "</Assessment>");

            string fixedNote = "<LocalNote x=\"1\"><AeeBusRolePermissionList>" + a + b + "</AeeBusRolePermissionList></LocalNote>";
            Assert.Equal("<Assessment>" + fixedNote + plain + fixedNote + "</Assessment>", cleaned);
            Assert.Equal(new[] { a, b, a }, LocalNote.ExtractPermissions(a + b + a));
        }

        [Fact]
        public void SalvagePart_SetSavingsGivesTheSavingAgainstTheOemPrice()
        {
            SalvagePart part = new SalvagePart();
            part.OEMAmount = new Currency(200);
            part.Amount = new Currency(150);
            part.SetSavings();
            Assert.Equal(new Currency(50), part.Saving);
            Assert.Equal(new Currency(25), part.SavingPC);

            SalvagePart free = new SalvagePart();
            free.OEMAmount = new Currency(200);
            free.SetSavings();
            Assert.Equal(new Currency(0), free.Saving);
            Assert.Equal(new Currency(0), free.SavingPC);
        }

        [Fact]
        public void AttachmentHeader_DuplicateCopiesTheHeaderContentAndLinks()
        {
            AttachmentHeader header = new AttachmentHeader();
            header.OriginalFilename = "photo.jpg";
            header.DataSize = 2048;
            header.Comments = "front";
            AttachmentContent content = (AttachmentContent)header.AddAssociated("AttachmentContent");
            content.CreationDate = new DateTime(2024, 1, 1);
            content.Data = new byte[] { 1, 2, 3 };
            header.Associated["MimeType"].AssociationKey = new OID(Guid.NewGuid());

            AttachmentHeader copy = header.Duplicate();

            Assert.NotEqual(header.OBID, copy.OBID);
            Assert.Equal("photo.jpg", copy.OriginalFilename);
            Assert.Equal("front", copy.Comments);
            Assert.Equal(new byte[] { 1, 2, 3 }, copy.AttachmentContent.Data);
            Assert.Equal(header.Associated["MimeType"].AssociationKey.OBID, copy.Associated["MimeType"].AssociationKey.OBID);
            Assert.True(copy.IsNull.Private);
            Assert.Equal("2.0 KB", copy.DisplaySize);
        }

        [Fact]
        public void EnumStringsHelper_GivesTheTextOfAnEnumValue()
        {
            Assert.Equal("Copy Images", EnumStringsHelper.GetEnumText(AeeEventTypeEnum.CopyImages));
            Assert.Equal("Active", EnumStringsHelper.GetEnumValueText(AeeBusRoleStatusEnum.Active).Text);
        }
    }
}
