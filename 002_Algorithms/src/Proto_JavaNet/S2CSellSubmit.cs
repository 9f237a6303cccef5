/*
 * Protobuf message with the same Goods list field as S2CSellMyList, making their encoded forms
 * interchangeable.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Proto_JavaNet
{
[ProtoContract]
public partial class S2CSellSubmit : IExtensible
{
	[ProtoMember(1)] public List<Goods> goodsList { get; } = new List<Goods>();

	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
