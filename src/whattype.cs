/// <summary>
/// Item use kind; cons is another name for consumable.
/// </summary>
public enum whattype {
	equipment,
	consumable,
	cons = consumable
}
