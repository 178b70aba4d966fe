public enum Room
{
	Foyer,
	Den,
	Entryway,
	LivingRoom,
	Dining,
	Kitchen,
	UpstairsHall,
	DWRoom,
	ArthurRoom,
	Bathroom,
	ParentsRoom
}
