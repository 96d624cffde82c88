/*
 * Adapts the shared database entity logic to VistaDB. It maps attribute types and DbType values to
 * VistaDB parameter types, builds INSERT, UPDATE and DELETE statements keyed on OBID, and creates
 * commands on a VistaConnection's inner connection. Timestamp versioning is reported as unneeded
 * for every type, and parameter names get no prefix.
 */
#define DEBUG

using System;
using System.Text;
using System.Data;

using VistaDB;

using Garvidor.Common;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Common.Persistence
{
    public class VistaDBEntity : BaseDBEntity
    {

        public VistaDBEntity():base()
        {
            InitialiseMembers();
        }

        public VistaDBEntity(DocumentEntity innerEntity)
            : base(innerEntity)
        {
            InitialiseMembers();
        }

        public VistaDBEntity(string AssemblyName, string NameSpace, string ClassName)
            : base(AssemblyName, NameSpace, ClassName)
        {
            InitialiseMembers();
        }

        public VistaDBEntity(Type innerEntityType)
            : base(innerEntityType)
        {
            InitialiseMembers();
        }

        /// <summary>
        /// Every constructor calls this after its base constructor, so the prefix ends up the same
        /// whichever base constructor ran.
        /// </summary>
        private void InitialiseMembers()
        {
            m_StoredProcParameterPrefix = "";
        }

        protected override bool CheckEntityForVersioning(Type TypeToCheck)
        {
            // No timestamp-versioning needed in Vista as row-level locking is used.
            return false;
        }

        /// <summary>
        /// Chooses the VistaDB type from the attribute's full .NET type name and adds the parameter
        /// without a value. For example, a String attribute with MaxLength 50 becomes NVarChar,
        /// while MaxLength 0 becomes Text.
        /// </summary>
        protected override IDataParameter AddParameter(IDbCommand command, string paramName, EntityAttribute attribute)
        {
            VistaDBType paramType;
            // The command must be a VistaDBCommand, as CreateCommand produces; any other command
            // makes cmd null, and the Add call below then throws.
            VistaDBCommand cmd = command as VistaDBCommand;

            switch (attribute.AttributeType.FullName)
            {
                case "System.DateTime":
                    paramType = VistaDBType.DateTime;
                    break;

                case "System.Guid":
                    paramType = VistaDBType.Guid;
                    break;

                case "System.String":
                    if (attribute.MaxLength == 0)
                    {
                        paramType = VistaDBType.Text;  // Unlimited String in Vista
                    }
                    else
                    {
                        paramType = VistaDBType.NVarChar; // Standard String in Vista
                    }
                    break;

                case "System.Boolean":
                    paramType = VistaDBType.Bit;
                    break;

                case "System.Int32":
                    paramType = VistaDBType.Int;
                    break;

                // Currency shares the Double column type; on the fast save path its values are
                // turned into doubles by MapAttributeValueToVistaType.
                case "Garvidor.Common.BaseEntities.Currency":
				case "System.Double":
                    paramType = VistaDBType.Double;
                    break;

                case "System.Array":
				case "System.Byte[]":
                    paramType = VistaDBType.Blob;
                    break;

                default:
                    // Any real enum, or any type whose name contains "Enum", is stored as an
                    // integer; any other unlisted type is rejected with its full name in the
                    // message.
                    if (attribute.AttributeType.IsEnum || attribute.AttributeType.Name.IndexOf("Enum") >= 0)
                        paramType = VistaDBType.Int;
                    else
                        throw new VistaPersistenceException("Unmapped type " + attribute.AttributeType.FullName);
                    break;
            }

            return cmd.Parameters.Add(paramName, paramType);
        }


        /// <summary>
        /// Leaves VistaDB to infer the parameter type from the value itself.
        /// </summary>
        protected override IDataParameter AddParameter(IDbCommand command, string paramName, object paramValue)
        {
            VistaDBCommand cmd = command as VistaDBCommand;

            return cmd.Parameters.Add(paramName, paramValue);
        }

        /// <summary>
        /// Only Int32 and Guid are accepted, which covers the OBID and branch parameters that
        /// PopulateOBIDParameter asks for; Time gets its own message, and every other type throws.
        /// </summary>
        protected override IDataParameter AddParameter(IDbCommand command, string paramName, DbType dataType)
        {
            VistaDBCommand cmd = command as VistaDBCommand;
            VistaDBType paramType;
            switch (dataType)
            {
                case DbType.Int32:
                    paramType = VistaDBType.Int;
                    break;

                case DbType.Guid:
                    paramType = VistaDBType.Guid;
                    break;

                case DbType.Time:
                    throw new VistaPersistenceException("TimeStamp::Versioning not supported in VistaPersistence");

                default:
                    throw new VistaPersistenceException("Unrecognised parameter type " + dataType.ToString() + " for VistaPersistence");
            }

            return cmd.Parameters.Add(paramName, paramType);
        }

        protected override IDbCommand CreateCommand(string sSQL, IPersistenceConnection conn)
        {
            // Throws unless conn is a VistaConnection, and the command is only usable once that
            // connection's Open has set InnerConnection.
            return new VistaDBCommand(sSQL, (conn as VistaConnection).InnerConnection);
        }

        protected override string InsertSQL
        {
            get
            {
                return "INSERT INTO " + DBTableName + " (" + DBFieldList + ") VALUES(" + DBParameterList + ")";
            }
        }

        protected override string UpdateSQL
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("UPDATE " + DBTableName + " SET ");

				// The SET clause comes from the shared FieldList helper, and the row is matched on
				// the OBID parameter appended next.
				sb.Append(FieldList(InnerEntity, "@", true, false));
				
                sb.Append(" WHERE OBID=@OBID");
                return sb.ToString();
            }

        }

        protected override string DeleteSQL
        {
            get
            {
                return "DELETE FROM " + DBTableName + " WHERE OBID=@OBID";
            }
        }

        protected override void PopulateOBIDParameter(IDbCommand cmd, bool bIncludeBranchID, bool bIncludeTimeStamp, bool bUseNullTimeStamp)
        {
            AxTrace.TraceEnter();

            // The format puts the prefix before PrimaryKeyName; since the prefix is empty, the
            // name is PrimaryKeyName alone.
            string paramName = string.Format("{1}{0}", PrimaryKeyName, m_StoredProcParameterPrefix);
            IDataParameter param1 = AddParameter(cmd, paramName, DbType.Guid);
            param1.Value = m_Entity.OID.OBID;

            string branchParamName = m_StoredProcParameterPrefix + "BRANCHID";
            string timestampParamName = m_StoredProcParameterPrefix + "TIMESTAMP";

            if (IsVersioned && bIncludeBranchID)
            {
                IDataParameter param2 = AddParameter(cmd, branchParamName, DbType.Int32);
                param2.Value = m_Entity.OID.BranchID;
            }
            // Because AddParameter rejects DbType.Time, this branch throws whether or not a null
            // timestamp is requested.
            if (IsVersioned && bIncludeTimeStamp)
            {
                if (bUseNullTimeStamp)
                {
                    IDataParameter param3 = AddParameter(cmd, timestampParamName, DbType.Time);
                    param3.Value = System.DBNull.Value;
                }
                else
                {
                    IDataParameter param3 = AddParameter(cmd, timestampParamName, DbType.Time);
                    param3.Value = m_Entity.OID.DateTime;
                }
            }

            AxTrace.TraceExit();
        }

        protected override string DBFieldList
        {
            get
            {
                // Supplies the column list that InsertSQL places before VALUES.
                return FieldList(m_Entity, " ", false, false); // No version on INSERT (versioning managed by SP)
            }
        }
    }
}
