/*
 * Records a role id with level and exp; all three are required and always written, zero included.
 */
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class HeroInfo : IExtensible
{
	[ProtoMember(1, IsRequired = true)] public int roleID { get; set; }
	[ProtoMember(2, IsRequired = true)] public int level { get; set; }
	[ProtoMember(3, IsRequired = true)] public int exp { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
