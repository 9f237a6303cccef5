/*
 * Serializable grid of UIFriend_Cell_Info cells, each displaying one GameGuild.
 */
using System;
using UnityEngine;

[Serializable]
public class UIFriendInfo : UIGridWithValueHandle<UIFriend_Cell_Info, GameGuild> {
}
