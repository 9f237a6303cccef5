/*
 * Holds the core hero record: a required mini id, then guild id, table id, level, current exp and
 * grade.
 */
using System.ComponentModel;
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class HeroBase : IExtensible
{
	[ProtoMember(1, IsRequired = true)] public int miniId { get; set; }
	/// <summary>
	/// guildId is a long defaulting to -1; like the ints below, -1 is skipped on write and restored
	/// when absent.
	/// </summary>
	[ProtoMember(2), DefaultValue(-1)] public long guildId { get; set; } = -1;
	[ProtoMember(3), DefaultValue(-1)] public int tableId { get; set; } = -1;
	[ProtoMember(4), DefaultValue(-1)] public int level { get; set; } = -1;
	[ProtoMember(5), DefaultValue(-1)] public int curExp { get; set; } = -1;
	[ProtoMember(6), DefaultValue(-1)] public int grade { get; set; } = -1;

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
