/*
 * Wraps a paged member query: C2SMsg sends a page index and page size, and S2CMsg returns a list
 * of CountryMember entries.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class GetAllCountryMemebers : IExtensible
{
	/// <summary>
	/// Required, so cmd is always serialized; it starts as CMD_GET_RANK_INFO unless a caller sets
	/// it.
	/// </summary>
	[ProtoMember(1, IsRequired = true)] public CMD cmd { get; set; } = CMD.CMD_GET_RANK_INFO;

	[ProtoContract]
	public partial class C2SMsg : IExtensible
	{
		[ProtoMember(1)] public int pageIndex { get; set; }
		[ProtoMember(2)] public int pageSize { get; set; }

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[ProtoContract]
	public partial class S2CMsg : IExtensible
	{
		/// <summary>
		/// Get-only list; deserializing appends into it, and an empty list sends no entries.
		/// </summary>
		[ProtoMember(1)] public List<CountryMember> members { get; } = new List<CountryMember>();

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
