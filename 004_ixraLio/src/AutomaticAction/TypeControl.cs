namespace ixraLio.AutomaticAction
{
    /// <summary>
    /// Types of control
    /// </summary>
    public enum TypeControl
    {
        /// <summary>
        /// Control contains all the filtering settings for next object
        /// </summary>
        Filtr = 1,

        /// <summary>
        /// Data control contains all the data for the action that it represents.
        /// </summary>
        Data = 2,

        /// <summary>
        /// Action controll is where the action is executed and what method that action should impersonate.
        /// </summary>
        Action = 3,

        /// <summary>
        /// Method control can execute other actions
        /// </summary>
        Procedure = 4,

        /// <summary>
        /// Values are explicit so stored numbers stay stable. Replace has no description, so check
        /// its callers before relying on it.
        /// </summary>
        Replace = 5,

    }
}
