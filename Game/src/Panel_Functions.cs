/*
 * Shows one button per skill ID the server makes visible and sends skill-use requests. Initialize
 * rebuilds the buttons only when the ID list changes, and Update re-evaluates availability each
 * frame for skills tied to the player's surroundings. OnClickSkill does one of three things: it
 * asks for a target player, hands the skill to the player unit, or sends the skill untargeted. Any
 * visibleSkills list in a reply feeds back into Initialize.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using network;
using System.Linq;

/// <summary>
/// Pairs a clone's button with the skill it casts, so availability checks can read the skill's
/// target type.
/// </summary>
public struct ButtonSkill
{
    public ResourceSkill resSkill;
    public Button button;

    public ButtonSkill(Button button, ResourceSkill resSkill)
    {
        this.button = button;
        this.resSkill = resSkill;
    }
}

public class Panel_Functions : MonoBehaviour
{
    public GameObject prefabCell;

    List<ButtonSkill> _skillButtons = new List<ButtonSkill>();
    /// <summary>
    /// Starts empty, so an initial empty list matches and builds nothing.
    /// </summary>
    long[] _skillIDs = new long[0];

    public void Awake()
    {
        prefabCell.SetActive(false);
    }

    public void InactiveSkill(long skillID)
    {
        foreach(var it in _skillButtons)
        {
            if(it.resSkill.id == skillID)
            {
                // ButtonSkill is a struct, but button is a reference, so setting interactable
                // through the loop copy changes the real button.
                it.button.interactable = false;
            }
        }
    }

    public void Initialize(List<long> skillIDs)
    {
        // The same IDs in the same order skip the rebuild; a reordered list rebuilds.
        if (skillIDs.SequenceEqual(_skillIDs))
            return;

        // Stores a copy so later changes to the caller's list don't affect the comparison. IDs
        // with no skill resource are kept here even though no button is made for them.
        _skillIDs = skillIDs.ToArray();
        _skillButtons.Clear();
        Utility.DestroyAllChildren(transform, true);
        foreach(var skillID in skillIDs)
        {
            
            var resSkill = ResourceManager.Get().GetSkillByID(skillID);
            if (resSkill == null)
                continue;

            var cell = Utility.Clone(prefabCell, true);
            Utility.Get<Image>(cell, "Icon").sprite = resSkill.spriteIcon;
            Utility.Get<Text>(cell, "Name").text = resSkill.name;
            var bt = Utility.Get<Button>(cell);
            bt.interactable = true;
            bt.onClick.AddListener(() => { OnClickSkill(bt, resSkill); });

            _skillButtons.Add(new ButtonSkill(bt, resSkill));
        }
    }

    public void Update()
    {
        if(_skillButtons.Count > 0)
        {
            // Only FRONT_ROOM and ENABLED_IN_ROOM buttons are recomputed, every frame, so for them
            // this overrides a disable from InactiveSkill or from a pending request. Other skill
            // types keep their state.
            foreach (var it in _skillButtons)
            {
                if (it.resSkill.targetType == "FRONT_ROOM")
                {
                    var unit = Scene_Game.Get().myPlayerUnit;
                    it.button.interactable = unit && unit.onMapObjectTrigger != null;
                }
                else if (it.resSkill.targetType == "ENABLED_IN_ROOM")
                {
                    var terrain = Scene_Game.Get().terrain;
                    it.button.interactable = terrain && terrain.resMap != null && terrain.resMap.ContainsTag("ROOM");
                }
            }
        }
    }

    void OnClickSkill(Button button, ResourceSkill skill)
    {
        if (!Scene_Game.Get().myPlayerUnit)
            return;
        // The position is taken at click time and sent later, even after the player picks a
        // target.
        var myPos = Scene_Game.Get().myPlayerUnit.position;
        if (skill.targetType == "SELECT_PLAYER")
        {
            var popup = MyGameManager.Get().ShowPopup("Popup_SelectPlayer") as Popup_SelectPlayer;
            popup.Initialize(skill.desc, (playerID) =>
            {
                // A negative ID ends the selection without casting.
                if (playerID < 0)
                    return;

                if (!string.IsNullOrEmpty(skill.castSound))
                {
                    AudioController.Play(skill.castSound);
                }

                // The button is disabled while the request is pending and re-enabled only if the
                // server reports failure.
                button.interactable = false;
                EdgeClient.Get().SendPacket(Packet.Type.UseSkill, new UseSkill() { skillID = skill.id, targetID = playerID, posX = myPos.x, posY = myPos.y }, (packet) =>
                {
                    if (packet == null)
                        return;

                    var l = packet.Get<UseSkillResult>();
                    if (!StatusCode.IsSuccess(l.status))
                    {
                        button.interactable = true;
                    }
                    HandleUseSkillResult(l);
                }, false);
            }, skill.includeMe, skill.includeDeads, skill.onlyDeads);
        }
        else if(skill.targetType == "UNIT_SKILL")
        {
            // Unit skills go through the player unit instead of a packet.
            var myUnit = Scene_Game.Get().myPlayerUnit;
            if (myUnit)
                myUnit.UseSkill(skill.id);
        }
        else
        {
            if (!string.IsNullOrEmpty(skill.castSound))
            {
                AudioController.Play(skill.castSound);
            }

            button.interactable = false;
            EdgeClient.Get().SendPacket(Packet.Type.UseSkill, new UseSkill() { skillID = skill.id, posX = myPos.x, posY = myPos.y}, (packet) =>
            {
                if (packet == null)
                    return;

                var l = packet.Get<UseSkillResult>();
                if(!StatusCode.IsSuccess(l.status))
                {
                    button.interactable = true;
                }
                HandleUseSkillResult(l);
            }, false);
        }
    }

    void HandleUseSkillResult(UseSkillResult l)
    {
        // A reply carrying visibleSkills rebuilds the buttons, and Initialize ignores it when the
        // list is unchanged.
        if (l.visibleSkills != null)
        {
            Initialize(l.visibleSkills);
        }
    }
}
