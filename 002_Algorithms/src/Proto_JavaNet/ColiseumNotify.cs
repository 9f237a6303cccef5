/*
 * Notification carrying two scores, a player name, a fighting value, a hero type id and total
 * damage in fields 1 to 6.
 */
using System.ComponentModel;
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class ColiseumNotify : IExtensible
{
	/// <summary>
	/// All int fields are required, so zeros are still encoded.
	/// </summary>
	[ProtoMember(1, IsRequired = true)] public int honorScores { get; set; }
	[ProtoMember(2, IsRequired = true)] public int athleticsScores { get; set; }
	/// <summary>
	/// An empty name is omitted and reads back as "".
	/// </summary>
	[ProtoMember(3), DefaultValue("")] public string playerName { get; set; } = "";
	[ProtoMember(4, IsRequired = true)] public int fighting { get; set; }
	[ProtoMember(5, IsRequired = true)] public int heroTypeId { get; set; }
	[ProtoMember(6, IsRequired = true)] public int totalDamage { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
