namespace com.garravan.Client.Sample
{
    public enum LicenseTypes
    {
        Unlicensed = 0,  // No license

        /// <summary>
        /// Having this licence does not by itself grant access to a particular tool.
        /// </summary>
        FullNonExpiring = 1,  // Full perpetual license (but not necessarily that particular tool)

        /// <summary>
        /// Value 10 leaves a gap after the fixed codes 2 to 4.
        /// </summary>
        TimeLimited = 10,  // Time limited license (e.g. subscription or cloud)


        // DONT CHANGE (CODES EXIST OUT IN THE WORLD...)
        PC_License = 2,

        // DONT CHANGE (CODES EXIST OUT IN THE WORLD...)
        Network_License = 3,


        /// <summary>
        /// Stored codes are compared by number, so these values must not be renumbered.
        /// </summary>
        Cloud_License = 4,

        Evaluation = 11  // Evaluation (trial) license, outside the fixed codes and the gap after them
    }
}
