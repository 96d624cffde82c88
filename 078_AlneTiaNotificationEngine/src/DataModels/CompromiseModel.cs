/*
 * Holds one compromise of a case as strings and flags. CompromiseRepository.MapToModel fills it.
 */
using System;

namespace AlneTia.NotificationEngine.DataModels
{
    public class CompromiseModel
    {
        public string AoCaseId { get; set; }
        public string Id { get; set; }
        public string SalesTypeName { get; set; }
        public string SalesTypeSelected { get; set; }
        /// <summary>
        /// Set to DateTime.MinValue when the stored date is null.
        /// </summary>
        public DateTime CompromiseDate { get; set; }
        public string CompromiseDateCulture { get; set; }
        public string CompromiseTime { get; set; }
        public string CompromiseTypeName { get; set; }
        /// <summary>
        /// The type's integer value as text. CompromiseTypeName holds its enum name.
        /// </summary>
        public string CompromiseTypeSelected { get; set; }
        public string UserName { get; set; }
        public bool Active { get; set; }
        public string UserId { get; set; }
    }
}
