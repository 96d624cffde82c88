/*
 * Groups three XRecordString fields for repair type, repair data and special mutation data, each
 * created empty by the constructor so they start non-null.
 */
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Mappers
{
    internal class XRecordX4Section
    {
        public XRecordString repairType;
        public XRecordString repairData;
        public XRecordString specialMutationData;

        public XRecordX4Section()
        {
            repairType = new XRecordString();
            repairData = new XRecordString();
            specialMutationData = new XRecordString();
        }
    }
}
