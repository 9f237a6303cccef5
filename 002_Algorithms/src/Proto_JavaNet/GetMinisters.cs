/*
 * Returns a list of CountryMember entries in S2CMsg, under a required cmd that starts as
 * SCGetMinisters.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class GetMinisters : IExtensible
{
	[ProtoMember(1, IsRequired = true)] public CMD cmd { get; set; } = CMD.SCGetMinisters;

	[ProtoContract]
	public partial class S2CMsg : IExtensible
	{
		/// <summary>
		/// Get-only list filled by appending on deserialize; an empty list is written as nothing.
		/// </summary>
		[ProtoMember(1)] public List<CountryMember> members { get; } = new List<CountryMember>();

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
