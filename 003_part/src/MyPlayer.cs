using network;

/// <summary>
/// 내 플레이어
/// </summary>
public class MyPlayer
{
	public TPlayer tplayer;
	public TClan tclan;
	public int clanRole = ClanRole.NORMAL;
	public TPlayer clanMaster;
	public TPlayer clanSubMaster;

	public MyPlayer(TPlayer tplayer)
	{
		this.tplayer = tplayer;
	}

	public long id
	{
		get { return tplayer.id; }
	}

	public TItem GetItemByDataID(long dataID)
	{
		return tplayer.@private.items.Find(x => x.dataID == dataID);
	}

	public bool HasItem(long dataID)
	{
		return GetItemByDataID(dataID) != null;
	}

	public bool IsEquipped(long itemID)
	{
		TPlayerPublic p = tplayer.@public;
		foreach (TItem item in new TItem[] { p.avatar, p.madAvatar, p.pet, p.nameTag, p.emblem, p.avatarTrail, p.avatarEffect, p.avatarChatBalloon })
		{
			if (item != null && item.id == itemID)
				return true;
		}
		return false;
	}
}
