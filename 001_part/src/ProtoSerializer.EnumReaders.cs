/*
 * Static read helpers for enumerations, each taking a boxed existing value that may be null and a
 * protobuf-net reader, and returning the value read from the stream boxed as object. Each helper
 * makes one of two calls to the Read overload for its enumeration: with the unboxed existing value
 * when one is given, otherwise with the enumeration's default.
 */
using System;
#pragma warning disable CS1591, CS0612, CS0618, CS1573, CS0114, CS0108

using ProtoBuf; using ProtoBuf.Meta;
public sealed partial class ProtoSerializer : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// The cast needs value to be a boxed value of this enumeration, or the unboxing throws
    /// InvalidCastException.
    /// </summary>
    internal static object _56(object value, ProtoBuf.ProtoReader reader) {
        // A null value means there is no existing value, so the default is passed instead of
        // casting, since unboxing null would throw NullReferenceException.
        if ((value != null)) {
            return Read(((global::Proto_JavaNet.C2SGetCountryMission.MissionType)(value)), reader);
        }
        // default() yields the enumeration's zero value, whether or not a member is declared with
        // the value 0.
        return Read(default(global::Proto_JavaNet.C2SGetCountryMission.MissionType), reader);
    }
    internal static object _89(object value, ProtoBuf.ProtoReader reader) {
        if ((value != null)) {
            return Read(((global::Proto_JavaNet.C2SJoinFinalBattle.Sequence)(value)), reader);
        }
        return Read(default(global::Proto_JavaNet.C2SJoinFinalBattle.Sequence), reader);
    }
    /// <summary>
    /// Uses the same null-or-existing choice, here for the CMD command codes.
    /// </summary>
    internal static object _150(object value, ProtoBuf.ProtoReader reader) {
        if ((value != null)) {
            return Read(((global::Proto_JavaNet.CMD)(value)), reader);
        }
        return Read(default(global::Proto_JavaNet.CMD), reader);
    }
    internal static object _155(object value, ProtoBuf.ProtoReader reader) {
        if ((value != null)) {
            return Read(((global::Proto_JavaNet.CountryMission.Property)(value)), reader);
        }
        return Read(default(global::Proto_JavaNet.CountryMission.Property), reader);
    }
    internal static object _156(object value, ProtoBuf.ProtoReader reader) {
        if ((value != null)) {
            return Read(((global::Proto_JavaNet.CountryMission.Type)(value)), reader);
        }
        return Read(default(global::Proto_JavaNet.CountryMission.Type), reader);
    }
    internal static object _159(object value, ProtoBuf.ProtoReader reader) {
        if ((value != null)) {
            return Read(((global::Proto_JavaNet.DevelopmentType)(value)), reader);
        }
        return Read(default(global::Proto_JavaNet.DevelopmentType), reader);
    }
    internal static object _193(object value, ProtoBuf.ProtoReader reader) {
        if ((value != null)) {
            return Read(((global::Proto_JavaNet.MapPoint.Type)(value)), reader);
        }
        return Read(default(global::Proto_JavaNet.MapPoint.Type), reader);
    }
    internal static object _331(object value, ProtoBuf.ProtoReader reader) {
        if ((value != null)) {
            return Read(((global::Proto_JavaNet.StiffType)(value)), reader);
        }
        return Read(default(global::Proto_JavaNet.StiffType), reader);
    }
    internal static object _333(object value, ProtoBuf.ProtoReader reader) {
        if ((value != null)) {
            return Read(((global::Proto_JavaNet.TargetType)(value)), reader);
        }
        return Read(default(global::Proto_JavaNet.TargetType), reader);
    }
    /// <summary>
    /// A public parameterless constructor lets callers create this model directly.
    /// </summary>
    public ProtoSerializer() {
    }
}
