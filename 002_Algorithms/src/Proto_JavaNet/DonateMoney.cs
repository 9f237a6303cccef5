/*
 * Wraps a required cmd, which defaults to DonateMoney_C2SMsg, around nested C2SMsg, which holds a
 * money type and amount.
 */
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class DonateMoney : IExtensible
{
	/// <summary>
	/// IsRequired makes protobuf-net write cmd every time, even when it still holds its initial
	/// value.
	/// </summary>
	[ProtoMember(1, IsRequired = true)] public CMD cmd { get; set; } = CMD.DonateMoney_C2SMsg;

	[ProtoContract]
	public partial class C2SMsg : IExtensible
	{
		[ProtoMember(1)] public int moneyType { get; set; }
		[ProtoMember(2)] public int moneyValue { get; set; }

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
