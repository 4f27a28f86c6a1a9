/*
 * Renders one shop or inventory cell from a TItem and its ResourceItem definition, which is looked
 * up by dataID, together with the current player's money and equipped items. Initialize decides
 * ownership and first hides the optional widgets. It then shows either an ownership status
 * (equipped, timed, counted or unlimited) or a price, followed by pet EXP, level and stats. Public
 * cells also get action buttons, and the avatar is set up last. IsEquip matches the item against
 * the player's equipped slots, and OnUseItem opens a popup for the item stored by Initialize. The
 * null checks let a cell prefab leave optional fields unassigned.
 */
using UnityEngine;
using network;
using UnityEngine.UI;
using ProtoBuf;

public class ShopItem_Cell : MonoBehaviour
{
    public Text txtName;
    public Text txtLevel;
    public Text txtDesc;
    public Text txtPrice;
    public GameObject panelUntilAt;
    public GameObject panelIcon;
    public Image imgCoin;
    public Image imgRuby;
    public Image imgLife;
    public Text txtUntilAt;
    public AnimatedSprite sprAvatar;
    public bool isPublic = false;

    public Button btUseShort;
    public Button btDismountShort;
    public Button btChange;

    public Button btUseItem;
    public Button btBuy;
    public Button btUse;
    public Button btDismount;

    public Image imgBackMine;
    public Image imgBackPurchasable;
    public Image imgEffectMine;
    public Image imgEffectPurchasable;
    public Image imgTapeMine;
    public Image imgTapePurchasable;
    public Image imgSelected;

    public Image imgNewTag;

    public Image imgNameDesc;

    public GameObject panelEXP;
    public Image imgEXP;
    public Text txtEXP;

    public GameObject panelStats;
    public Text txtStats;

    /// <summary>
    /// Set by Initialize and read by the button logic and OnUseItem.
    /// </summary>
    private TItem _titem;

    public void Awake()
    {
    }


    /// <summary>
    /// 초기화
    /// </summary>
    /// <param name='titem'>
    /// Titem.
    /// </param>
    public void Initialize(TItem titem)
    {
        // A null item only sets the name text; every other widget and _titem keep their previous
        // state.
        if (titem == null)
        {
            txtName.text = LocalizerUtility.L("Empty");
            return;
        }
        _titem = titem;

        MyPlayer player = MyGameManager.Get().myPlayer;
        ResourceItem ritem = ResourceManager.Get().GetItemByID(titem.dataID);

        bool isMine = false;
        // An id of -1 marks an unowned entry. A "WillText" item also counts as owned while the
        // player has willMoney above zero, even with id -1.
        if (_titem.id != -1 ||
            (player.tplayer.@private.willMoney > 0 && ritem.function == "WillText"))
        {
            isMine = true;
        }

        if (imgBackMine != null)
            Utility.SetActive(imgBackMine, isMine);
        if (imgBackPurchasable != null)
            Utility.SetActive(imgBackPurchasable, !isMine);
        if (imgEffectMine != null)
            Utility.SetActive(imgEffectMine, isMine);
        if (imgEffectPurchasable != null)
            Utility.SetActive(imgEffectPurchasable, !isMine);
        if (imgTapeMine != null)
            Utility.SetActive(imgTapeMine, isMine);
        if (imgTapePurchasable != null)
            Utility.SetActive(imgTapePurchasable, !isMine);

        txtName.text = ritem.name;
        // Public cells always use black, which takes precedence over the two ownership colors.
        txtName.color = isPublic ? Color.black : isMine ? new Color(72f / 255f, 72f / 255f, 72f / 255f) : new Color(175f / 255f, 197f / 255f, 62f / 255f); //아이템의 자신이 보유/미보유에 따라 색 변화;
        //캐릭터 이름
        if(imgNameDesc != null)
            Utility.SetActive(imgNameDesc, false);
        //설명
        if (txtDesc != null)
        {

            txtDesc.text = ritem.desc;

            // Name-related functions preview the player's colored name, WillText shows the current
            // will text, and clan functions show the colored clan name, all in imgNameDesc. This
            // runs only when txtDesc is assigned.
            if (ritem.function == "ChangeNameColor" ||
                ritem.function == "ChangeName" ||
                ritem.function == "ChangeRandomNameColor" ||
                ritem.function == "ChangeRainbowNameColor")
            {
                if (imgNameDesc != null)
                {
                    Utility.SetActive(imgNameDesc, true);
                    Utility.Get<Text>(imgNameDesc, "Text").text = Utility.GetColorPlayerName(player.tplayer);
                }
            }
            else if (ritem.function == "WillText")
            {
                if (imgNameDesc != null)
                {
                    Utility.SetActive(imgNameDesc, true);
                    Utility.Get<Text>(imgNameDesc, "Text").text = player.tplayer.@private.willText;
                }
            }
            else if(ritem.function == "ChangeClanNameColor" ||
                ritem.function == "ChangeClanName" ||
                ritem.function == "ChangeRandomClanNameColor" ||
                ritem.function == "ChangeRainbowClanNameColor")
            {
                if(imgNameDesc != null)
                {
                    Utility.SetActive(imgNameDesc, true);
                    Utility.Get<Text>(imgNameDesc, "Text").text = Utility.GetColorClanName(player.tplayer);
                }
            }
        }
        //가격
        if (txtPrice != null)
            Utility.SetActive(txtPrice, false);
        // Price, icon, duration and selection widgets start hidden, and the branches below turn on
        // only the ones that apply, so a reused cell loses the previous item's state.
        if (imgCoin != null)
            Utility.SetActive(imgCoin, false);
        if (imgRuby != null)
            Utility.SetActive(imgRuby, false);
        if (imgLife != null)
            Utility.SetActive(imgLife, false);
        if (txtUntilAt != null)
            Utility.SetActive(txtUntilAt, false);

        if (panelEXP != null)
            panelEXP.SetActive(false);

        if (panelIcon != null) panelIcon.SetActive(false);

        if (imgSelected != null) Utility.SetActive(imgSelected, false);

        if (imgNewTag != null)
        {
            // The NEW tag shows only on non-public cells whose definition carries Tag.NEW.
            Utility.SetActive(imgNewTag, !isPublic && ritem != null && ritem.ContainsTag(Tag.NEW));
        }

        //보유중이면
        if (titem.id != -1L && (ritem.type != "PET_ITEM" && ritem.type != "PORTAL"))
        {
            // This is the owned branch. It tests titem.id rather than isMine, so a WillText entry
            // with id -1 still takes the price branch, as do PET_ITEM and PORTAL items. The
            // "Using" label appears only on non-public cells.
            Utility.SetActive(txtUntilAt, true);
            txtUntilAt.color = Color.white;

            if (!isPublic && IsEquip(titem)) // 사용 중
            {
                txtUntilAt.text = LocalizerUtility.L("Scene_Shop_Using");
                txtUntilAt.color = new Color(255f / 255f, 180f / 255f, 0f / 255f);
            }
            else if (ritem.type == "SET")
            {
                // A timed duration (untilAt > 0) wins over a use count; with neither, the item is
                // shown as unlimited.
                if (titem.untilAt > 0L) // 5. 기간제 세트
                {
                    // The remaining time is untilAt minus Utility.GetTime(), cast to int; untilAt
                    // 1000 at time 400 passes 600.
                    txtUntilAt.text = LocalizerUtility.L("ShopItemCell_Having_2", Utility.ToTimeFormat((int)(titem.untilAt - Utility.GetTime())));
                }
                else if (titem.life > 0) // 6. 횟수제 세트
                {
                    txtUntilAt.text = LocalizerUtility.L("ShopItemCell_Having_3", titem.life);
                }
                else
                {
                    txtUntilAt.text = LocalizerUtility.L("ShopItemCell_Having");
                }
            }
            else
            {
                if (titem.untilAt > 0L) // 3. 기간제
                {
                    txtUntilAt.text = Utility.ToLeftTimeFormat((int)(titem.untilAt - Utility.GetTime()));
                }
                else if (titem.life > 0) // 4. 횟수제
                {
                    // Counted items also reveal the icon panel with the life image.
                    txtUntilAt.text = LocalizerUtility.L("ItemLife_F", titem.life);
                    if (panelIcon != null) panelIcon.SetActive(true);
                    if (imgLife != null) Utility.SetActive(imgLife, true);
                }
                else //무제한
                {
                    txtUntilAt.text = LocalizerUtility.L("String_Limitless");
                }
            }

            // A custom item name is appended, giving "Name(custom)".
            if (!string.IsNullOrEmpty(titem.name))
            {
                txtName.text += "(" + titem.name + ")";
            }
        }
        //미보유중이면 판매 가격
        else
        {
            if (txtPrice != null)
            {
                Utility.SetActive(txtPrice, true);
                txtPrice.text = string.Empty;

                // A real-money price wins. Otherwise only the first price entry is read, and the
                // game-money price is preferred over the cash price.
                if (ritem.realPrice > 0) //리얼결제가 있는 경우
                {
                    txtPrice.text = ritem.GetPriceText();
                }
                else
                {
                    //어떤 가격인지?
                    long price = ritem.prices[0].price, cashPrice = ritem.prices[0].cashPrice;
                    // Affordability colors the text, so a price of 500 with 300 game money shows
                    // red. If both prices are zero, the text stays empty and no icon shows.
                    if (price > 0) // 골드? 아니면 루비?
                    {
                        if (panelIcon != null) panelIcon.SetActive(true);

                        Utility.SetActive(imgCoin, true);
                        txtPrice.text = string.Empty + price;
                        txtPrice.color = player.tplayer.@private.gameMoney >= price ? Color.white : Color.red;
                    }
                    else if (cashPrice > 0)//골드? 아니면 루비?
                    {
                        if (panelIcon != null) panelIcon.SetActive(true);

                        Utility.SetActive(imgRuby, true);
                        txtPrice.text = string.Empty + cashPrice;
                        txtPrice.color = player.tplayer.@private.cashMoney >= cashPrice ? Color.white : Color.red;
                    }
                }
            }
        }
        if (isPublic && panelUntilAt != null)
            panelUntilAt.SetActive(ritem.type != "PET" || (titem.id <= 0L || titem.maxEXP <= 0) ? true : false);
        if (panelEXP != null)
        {
            panelEXP.SetActive((ritem.type == "PET" && titem.id > 0L && titem.maxEXP > 0) ? true : false);
            // exp 30 with maxEXP 120 fills 0.25. A maxEXP of zero divides by float.MaxValue,
            // giving about 0 instead of dividing by zero.
            imgEXP.fillAmount = titem.exp / (titem.maxEXP == 0 ? float.MaxValue : titem.maxEXP);
            txtEXP.text = Utility.SFormat("{0}/{1}", titem.exp, titem.maxEXP);
        }

        if (btUseItem != null)
        {
            Utility.SetActive(btUseItem, ritem.type == "PET" && titem.id > 0L ? true : false);
        }

        if (txtLevel != null)
        {
            txtLevel.text = string.Empty;
            if (ritem.type == "PET" && titem.id > 0L)
            {
                txtLevel.text = LocalizerUtility.L("ShopItemCell_PetLevel_F", titem.level);
            }
        }

        // Uses Unity's object-to-bool check. Each stat adds one line, numbered from 2, with its
        // localized type, job and grade.
        if (panelStats)
        {
            panelStats.SetActive(ritem.type == "PET" && titem.id > 0L);
            txtStats.text = string.Empty;

            int idx = 2;
            foreach (var stat in titem.stats)
            {
                txtStats.text += LocalizerUtility.L("ShopItemCell_PetStat_F", idx++, LocalizerUtility.L(Utility.SFormat("PetStat_{0}", stat.type), LocalizerUtility.L(Utility.SFormat("Job_{0}", stat.job))), LocalizerUtility.L(Utility.SFormat("PetGrade_{0}", stat.grade))) + '\n';
            }
        }

        // All action buttons are hidden first; only public cells turn some back on below.
        if (btUseShort != null) Utility.SetActive(btUseShort, false);
        if (btDismountShort != null) Utility.SetActive(btDismountShort, false);
        if (btChange != null) Utility.SetActive(btChange, false);

        if (btBuy != null) Utility.SetActive(btBuy, false);
        if (btUse != null) Utility.SetActive(btUse, false);
        if (btDismount != null) Utility.SetActive(btDismount, false);

        // Unowned items get Buy. An owned item gets Dismount if equipped; otherwise consumables
        // (PET_ITEM, PORTAL) get Buy again and other non-SET items get Use. An unequipped owned
        // SET gets no button.
        if (isPublic)
        {
            if (_titem.id == -1L) //미구매
            {
                Utility.SetActive(btBuy, true);
            }
            else
            //구매
            {
                //장착중
                if (IsEquip(_titem))
                {
                    Utility.SetActive(btDismount, true);
                }

                else
                {
                    if (ritem != null && (ritem.type == "PET_ITEM" || ritem.type == "PORTAL"))
                    {
                        Utility.SetActive(btBuy, true);
                    }
                    else if (ritem == null || ritem.type != "SET")
                    {
                        Utility.SetActive(btUse, true);
                    }
                }
            }
            // With will money left, the cell shows the remaining count, the short dismount or use
            // button depending on willEnabled, and Change.
            if (ritem.function == "WillText")
            {
                if (player.tplayer.@private.willMoney > 0)
                {
                    txtName.text += LocalizerUtility.L("WillText_Remain", player.tplayer.@private.willMoney);

                    if (player.tplayer.@private.willEnabled)
                    {
                        Utility.SetActive(btDismountShort, true);
                    }
                    else
                    {
                        Utility.SetActive(btUseShort, true);
                    }

                    if(btChange != null)
                        Utility.SetActive(btChange, true);
                }
            }
            else
            if (ritem.type == "PET_ITEM" || ritem.type == "PORTAL")//소모품은 남은기회 표시
            {
                //보유중이면
                if (_titem.id != -1)
                {
                    // Owned consumables append their remaining count from _titem.count.
                    txtName.text += LocalizerUtility.L("Item_Remain", _titem.count);
                }
            }
        }

        //Avatar Sprite
        Utility.SetActive(sprAvatar, true);

        // Without a unit, the static shop icon is shown, falling back to the sprite, with
        // animation off. With a unit, its sprite plays the "down" animation.
        if (ritem.unit == null)
        {
            sprAvatar.enabled = false;
            sprAvatar.resSprite = null;
            sprAvatar.uiImage.sprite = ritem.shopIcon != null ? ritem.shopIcon : ritem.sprite;
        }
        else
        {
            sprAvatar.enabled = true;
            sprAvatar.resSprite = ritem.unit.resSprite;
            sprAvatar.Play("down");
        }
    }


    /// <summary>
    /// 현재 착용 중인 아이템인지
    /// </summary>
    /// <returns>
    /// The equip.
    /// </returns>
    /// <param name='titem'>
    /// Titem.
    /// </param>
    private bool IsEquip(TItem titem)
    {
        MyPlayer player = MyGameManager.Get().myPlayer;
        ResourceItem ritem = ResourceManager.Get().GetItemByID(titem.dataID);
        // Types are compared case-insensitively. The item counts as equipped when the matching
        // slot exists and holds this item's id; any other type returns false.
        if (string.Compare(ritem.type, "AVATAR", System.StringComparison.OrdinalIgnoreCase) == 0)
        {
            return player.tplayer.@public.avatar != null && player.tplayer.@public.avatar.id == titem.id;
        }
        if (string.Compare(ritem.type, "PET", System.StringComparison.OrdinalIgnoreCase) == 0)
        {
            return player.tplayer.@public.pet != null && player.tplayer.@public.pet.id == titem.id;
        }
        if (string.Compare(ritem.type, "NAMETAG", System.StringComparison.OrdinalIgnoreCase) == 0)
        {
            return player.tplayer.@public.nameTag != null && player.tplayer.@public.nameTag.id == titem.id;
        }
        if (string.Compare(ritem.type, "EMBLEM", System.StringComparison.OrdinalIgnoreCase) == 0)
        {
            return player.tplayer.@public.emblem != null && player.tplayer.@public.emblem.id == titem.id;
        }
        if (string.Compare(ritem.type, "AVATAR_TRAIL", System.StringComparison.OrdinalIgnoreCase) == 0)
        {
            return player.tplayer.@public.avatarTrail != null && player.tplayer.@public.avatarTrail.id == titem.id;
        }
        if (string.Compare(ritem.type, "AVATAR_EFFECT", System.StringComparison.OrdinalIgnoreCase) == 0)
        {
            return player.tplayer.@public.avatarEffect != null && player.tplayer.@public.avatarEffect.id == titem.id;
        }
        if (string.Compare(ritem.type, "CHAT_BALLOON", System.StringComparison.OrdinalIgnoreCase) == 0)
        {
            return player.tplayer.@public.avatarChatBalloon != null && player.tplayer.@public.avatarChatBalloon.id == titem.id;
        }
        return false;
    }

    public void OnUseItem()
    {
        var popup = MyGameManager.Get().ShowPopup("Popup_UseItem") as Popup_UseItem;
        // Passes the stored item and the "PetItems" id array from GameData.
        popup.Initialize(_titem, GameData.Get().GetLongArray("PetItems"));
    }
}
