namespace GarvaVia
{
	/// <summary>
	/// Values are implicit: HousingItem 0, ToolItem 1, OfferItem 2. Reordering changes them.
	/// </summary>
	public enum DynamicMenuItemType
	{
		HousingItem,
		ToolItem,
		OfferItem
	}
}
