/*
 * Each wire value 0 to 4 carries two interchangeable names.
 */
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public enum DevelopmentType
{
	NIL = 0,
	Office = 0,
	BARRACKS = 1,
	Shop = 1,
	Army = 2,
	FARM = 2,
	FLOW = 3,
	Military = 3,
	SCIENCE = 4,
	Teach = 4
}
}
