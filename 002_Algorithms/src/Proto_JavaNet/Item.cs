/*
 * Describes an item: attrPower and its value, count, heroMiniId, a long id, inlayCount,
 * intensCount, modelId, quality with two random values, status and times.
 */
using System.ComponentModel;
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class Item : IExtensible
{
	[ProtoMember(1), DefaultValue(-1)] public int attrPower { get; set; } = -1;
	[ProtoMember(2), DefaultValue(-1)] public int attrPowerValue { get; set; } = -1;
	[ProtoMember(3), DefaultValue(-1)] public int count { get; set; } = -1;
	[ProtoMember(4), DefaultValue(-1)] public int heroMiniId { get; set; } = -1;
	/// <summary>
	/// id is a long while the rest are ints. Every field starts at -1 to match DefaultValue, so -1
	/// is never written and absent fields read back as -1, but zero is sent.
	/// </summary>
	[ProtoMember(5), DefaultValue(-1)] public long id { get; set; } = -1;
	[ProtoMember(6), DefaultValue(-1)] public int inlayCount { get; set; } = -1;
	[ProtoMember(7), DefaultValue(-1)] public int intensCount { get; set; } = -1;
	[ProtoMember(8), DefaultValue(-1)] public int modelId { get; set; } = -1;
	[ProtoMember(9), DefaultValue(-1)] public int quality { get; set; } = -1;
	[ProtoMember(10), DefaultValue(-1)] public int qualityRandomValue { get; set; } = -1;
	[ProtoMember(11), DefaultValue(-1)] public int qualityRandomValue2 { get; set; } = -1;
	[ProtoMember(12), DefaultValue(-1)] public int status { get; set; } = -1;
	[ProtoMember(13), DefaultValue(-1)] public int times { get; set; } = -1;

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
