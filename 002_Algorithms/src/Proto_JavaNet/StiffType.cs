/*
 * Protobuf enum of three stiff kinds, numbered from 1 rather than 0.
 */
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public enum StiffType
{
	NULL = 1,
	KNOCK_BACK = 2,
	KNOCK_BACK_POWER = 3
}
}
