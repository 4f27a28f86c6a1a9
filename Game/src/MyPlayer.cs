/*
 * Wraps the local player's TPlayer and answers questions about it: item lookups and totals over
 * the private item list, whether a price can be paid (with an alert when it can't), and ownership
 * and equip checks against the public equipment slots. Setting tclan recomputes the cached
 * clanMaster, clanSubMaster and clanRole together, so those fields only match the clan when it is
 * assigned through the property.
 */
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
			// Find returns null when the master's id is not among value.players, so clanMaster can
			// be null even while a clan is set.
			clanMaster    = value == null ? null : value.players.Find(x => x.id == value.masterID);
			clanSubMaster = value == null ? null : value.players.Find(x => x.id == value.subMasterID);
			// Master is tested before sub-master, so if both ids equal mine the role is MASTER;
			// reading id goes through tplayer, which must already be set.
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

	public int CountItems(long dataID)
	{
		int count = 0;
		// Sums the counts of every stack with this dataID, e.g. stacks of 3 and 5 give 8, and no
		// stack gives 0.
		foreach (TItem item in tplayer.@private.items)
			if (item.dataID == dataID)
				count += item.count;
		return count;
	}

	/// <summary>
	/// 값을 낼 돈이 있는지. 없으면 알린다.
	/// </summary>
	public bool CheckAffordPrice(ResourceItem.Price price)
	{
		TPlayerPrivate p = tplayer.@private;
		// A positive game-money price wins; cash is checked only when price.price is 0 or less,
		// e.g. price 0 with cashPrice 50 needs cashMoney of at least 50.
		if (price.price > 0 ? p.gameMoney >= price.price : p.cashMoney >= price.cashPrice)
			return true;
		MyGameManager.Get().ShowAlert(Popup_Alert.Type.OK, LocalizerUtility.L(price.price > 0 ? "Alert_NotEnoughGameMoney" : "Alert_NotEnoughCashMoney"));
		return false;
	}

	public bool HasItem(long itemID)
	{
		return tplayer.@private.items.Exists(x => x.id == itemID);
	}

	public bool IsEquipped(long itemID)
	{
		TPlayerPublic p = tplayer.@public;
		foreach (TItem item in new TItem[] { p.avatar, p.madAvatar, p.pet, p.nameTag, p.emblem, p.avatarTrail, p.avatarEffect, p.avatarChatBalloon })
		{
			// Empty slots are null and skipped.
			if (item != null && item.id == itemID)
				return true;
		}
		return false;
	}
}
