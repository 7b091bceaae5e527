// Where an item is worn; each kind also goes by its other name. A consumable is worn nowhere (none).
public enum eq_type {
	none,
	weapon,
	head,
	body,
	shield,
	attacker = weapon,
	phys_helmet = head,
	armour = body
}
