/*
 * Protobuf enum that declares no members, so any value comes only from a cast.
 */
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public enum TargetType
{
}
}
