/*
 * Protobuf-net contract with one required field typed by the nested MissionType enum.
 */
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class C2SGetCountryMission : IExtensible
{
	/// <summary>
	/// Required, so Daily, which is 0, is still written as a varint.
	/// </summary>
	[ProtoMember(1, IsRequired = true)] public C2SGetCountryMission.MissionType missonType { get; set; }

	[ProtoContract]
	public enum MissionType
	{
		Daily = 0,
		CountryTask = 1
	}

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
