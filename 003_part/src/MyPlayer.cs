using network;

/// <summary>
/// 내 플레이어
/// </summary>
public class MyPlayer
{
	public TPlayer tplayer;
	private TClan _tclan;
	public int clanRole = ClanRole.NORMAL;
	public TPlayer clanMaster;
	public TPlayer clanSubMaster;

	/// <summary>
	/// 내 클랜 (없으면 null). 넣으면 마스터, 서브 마스터와 내 역할을 정한다.
	/// </summary>
	public TClan tclan
	{
		get { return _tclan; }
		set
		{
			_tclan        = value;
			clanMaster    = value == null ? null : value.players.Find(x => x.id == value.masterID);
			clanSubMaster = value == null ? null : value.players.Find(x => x.id == value.subMasterID);
			clanRole      = value == null ? ClanRole.NORMAL : value.masterID == id ? ClanRole.MASTER : value.subMasterID == id ? ClanRole.SUB_MASTER : ClanRole.NORMAL;
		}
	}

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
