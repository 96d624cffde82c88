namespace FentaRel.Activities {
    /// <summary>
    /// Defines the order between two dependent activities.
    /// </summary>
    public enum ActivityRelations {
        /// <summary>
        /// The dependent activity is executed before the current activity.
        /// </summary>
        PreviousActivity = 0,

        /// <summary>
        /// The dependent activity is executed after the current activity.
        /// </summary>
        NextActivity = 1
    }
}
