namespace GarvaVia
{
	/// <summary>
	/// Values are implicit: HousingItem 0, ToolItem 1, OfferItem 2. Reordering changes them.
	/// FindHomeItem is the housing menu under the name the find-home mapping uses.
	/// </summary>
	public enum DynamicMenuItemType
	{
		HousingItem,
		ToolItem,
		OfferItem,
		FindHomeItem = HousingItem
	}
}
