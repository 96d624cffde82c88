using System;
using Garvidor.Architectural.DREPGEntities;
using Garvidor.AuditEntities;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Persistence;
using Garvidor.CyriNia.Entities;
using Garvidor.Enterprise.AXCentral.Entities;
using Garvidor.Tests.Persistence;
using Garvidor.ValdeTia.Entities;
using Xunit;

namespace Garvidor.Tests.Entities
{
    /// <summary>An entity of each entity part saved through 075 OraclePersistence and loaded again (database/20_entities.sql).</summary>
    public class EntityPersistenceTests
    {
        private static T SaveAndFind<T>(T entity) where T : DocumentEntity
        {
            using (OraclePersistence p = new OraclePersistenceWrapper(OraclePersistenceTests.ConnectionString, "DSL_NET"))
            {
                p.SaveEntity(entity);
                return p.Find<T>(entity.OID, false);
            }
        }

        [Fact]
        public void ValdeTiaDocumentType_IsSavedAndLoaded()
        {
            ATRDocumentType type = new ATRDocumentType();
            type.Code = "INV";
            type.Description = "Invoice";
            type.Enabled = true;
            ATRDocumentType found = SaveAndFind(type);
            Assert.Equal("INV", found.Code);
            Assert.Equal("Invoice", found.Description);
            Assert.True(found.Enabled);
        }

        [Fact]
        public void AuditTerminalMapping_IsSavedAndLoaded()
        {
            AuditTerminalMapping mapping = new AuditTerminalMapping();
            mapping.InboundTerminalId = "T0000001";
            mapping.AliasTerminalId = "A0000001";
            AuditTerminalMapping found = SaveAndFind(mapping);
            Assert.Equal("T0000001", found.InboundTerminalId);
            Assert.Equal("A0000001", found.AliasTerminalId);
        }

        [Fact]
        public void RulesetNotificationMask_ListsOutcomesWithoutAStrayComma()
        {
            RulesetNotificationMask mask = new RulesetNotificationMask();
            mask.RepNotificationMask = 1 | 4 | 32;
            Assert.Equal("Mails are being sent to Repairers for the following Audit outcomes: Authorised, Pass"
                + ". Assessments are being sent to Repairers for the following Audit outcomes: Warnings", mask.ToString());
        }

        [Fact]
        public void CyriNiaPaintMaterial_IsSavedAndLoaded()
        {
            AmPaintMaterial paint = new AmPaintMaterial();
            paint.BaseValue = 12.5;
            paint.CodAxConv = "AX";
            paint.ManufacturerCode = "VW";
            AmPaintMaterial found = SaveAndFind(paint);
            Assert.Equal(12.5, found.BaseValue);
            Assert.Equal("VW", found.ManufacturerCode);
        }

        [Fact]
        public void DrepgParameter_IsSavedAndLoaded()
        {
            DREPG_Parameter parameter = new DREPG_Parameter();
            parameter.Key = "Recipient";
            parameter.Value = "T0000001";
            DREPG_Parameter found = SaveAndFind(parameter);
            Assert.Equal("Recipient", found.Key);
            Assert.Equal("T0000001", found.Value);
        }

        [Fact]
        public void CentralQueue_IsSavedAndLoaded()
        {
            CentralQueue queue = new CentralQueue();
            queue.Assessment_FK = Guid.NewGuid();
            queue.User_FK = Guid.NewGuid();
            queue.CreatedDate = new DateTime(2024, 3, 4, 5, 6, 7);
            queue.Processed = false;
            CentralQueue found = SaveAndFind(queue);
            Assert.Equal(queue.Assessment_FK, found.Assessment_FK);
            Assert.Equal(new DateTime(2024, 3, 4, 5, 6, 7), found.CreatedDate);
            Assert.False(found.Processed);
        }
    }
}
