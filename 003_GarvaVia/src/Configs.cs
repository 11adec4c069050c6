namespace GarvaVia
{
    /// <summary>
    /// Const values are compiled into callers, so callers must be rebuilt after a change.
    /// </summary>
    public static class Configs
    {
        public const double DurationChangeModeControl = .3;

		//Max of credit card
		public const int MaximumCreditCard = 11;


		//Number of items per page list antall
		public const int AntallListCount = 11;
    }
}
