/*
 * Protobuf-net contract whose required cmd field starts as CMD.AppointAsMinister, with a nested
 * C2SMsg message carrying an optional long pid.
 */
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class AppointMinister : IExtensible
{
	/// <summary>
	/// Required, so the command is written even when it equals the enum's zero value.
	/// </summary>
	[ProtoMember(1, IsRequired = true)] public CMD cmd { get; set; } = CMD.AppointAsMinister;

	[ProtoContract]
	public partial class C2SMsg : IExtensible
	{
		/// <summary>
		/// Not required: a pid of 0 is left off the wire and reads back as 0.
		/// </summary>
		[ProtoMember(1)] public long pid { get; set; }

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
