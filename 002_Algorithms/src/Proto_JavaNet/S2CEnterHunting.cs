/*
 * A protobuf-net message combining two repeated lists, a nested HuntingPointInfo and two
 * always-written ints.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class S2CEnterHunting : IExtensible
{
	[ProtoMember(1)] public List<HeroHp> heroHp { get; } = new List<HeroHp>();
	[ProtoMember(2)] public List<int> heroIds { get; } = new List<int>();
	/// <summary>
	/// Optional nested message; null means field 3 is absent.
	/// </summary>
	[ProtoMember(3)] public HuntingPointInfo huntingPointInfo { get; set; }
	/// <summary>
	/// Required, so zero is still sent.
	/// </summary>
	[ProtoMember(4, IsRequired = true)] public int resetTime { get; set; }
	[ProtoMember(5, IsRequired = true)] public int taskNum { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
