/*
 * Request with repeated StallSubmit goods, a name string and a required int type in fields 1 to 3.
 */
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class C2SStallStart : IExtensible
{
	[ProtoMember(1)] public List<StallSubmit> goods { get; } = new List<StallSubmit>();
	/// <summary>
	/// An empty name equals the default and is omitted, and reading without field 2 leaves "".
	/// </summary>
	[ProtoMember(2), DefaultValue("")] public string name { get; set; } = "";
	[ProtoMember(3, IsRequired = true)] public int type { get; set; }

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
