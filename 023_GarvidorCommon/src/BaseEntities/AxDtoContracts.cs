using System;
using System.Runtime.Serialization;

namespace Garvidor.Common.BaseEntities
{
    // This interface is to be implemented by component DTOs. 
    public interface IAxDTO
    {
        OID OID { get; set; }
        DTOState DTOState { get; }
        void SetDTOState(DTOState setTo);
        bool IsDTOStateValid { get; set; }
       }


    /// <summary>
    ///  Flags the DTO as New, Clean, Dirty or Deleted.
    /// </summary>
    [DataContract]
    public enum DTOState
    {
        /// <summary>
        /// YOU SHOULD NEVER SEE THIS.
        /// </summary>
        [EnumMember]
        Null,
        /// <summary>
        /// Indicates that an object has been newly added, by the client, to the container.
        /// </summary>
        [EnumMember]
        New,
        /// <summary>
        /// Indicates that an object has been downloaded, but no modifications, by the client, have been made.
        /// </summary>
        [EnumMember]
        Browse,
        /// <summary>
        /// Indicates that an object has been modified by the client since downloaded or created.
        /// </summary>
        [EnumMember]
        Dirty,
        /// <summary>
        /// Indicates that an object has been removed from the container
        /// </summary>
        [EnumMember]
        Deleted
    }


    /// <summary>
    /// Used as an optional mode (option) to the GetDTO, and GetDTOCol, GetDTOMemberObject service.
    /// </summary>
    [DataContract]
    public enum LoadFunctionalityVersionEnum
    {
        [EnumMember]
        Original = 0,
        /// <summary>
        /// This must be specified to enable the DTO load fixes for:
        /// .CommonObject restoration
        /// .Shared association restoration
        /// </summary>
        [EnumMember]
        CommonObjectAndSharedAssociationFix = 1,
        // The name the persistence parts give Original.
        OriginalFunctionality = Original
    }
}
