/*
 * Drives the local player's unit. Each frame it snaps the controller direction to one axis or to
 * none, moves, and reports its state to the server through SendUnitMove. It sends when the
 * velocity changes, or every 0.1 s while state flag 1 is set. Overlaps with terrain triggers and
 * other units' TouchTrigger children become touched/untouched packets, and touching a same-team
 * unit tagged TOUCH_AFTER_CASTING starts a timed cast through HandleStateChanged. UseSkill gates
 * reuse with per-skill end times in _castingSkills, which GetCastingEndAt also reads, and
 * HandleTUnit applies server updates and refreshes the scene's unit and skill views.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using network;
using CodeStage.AntiCheat.ObscuredTypes;

public class MyPlayerUnit : MovableUnit
{
	Vector2 _prevSpeed;
	/// <summary>
	/// Maps a skill id to the realtimeSinceStartup value at which its cast time ends; only UseSkill
	/// writes it.
	/// </summary>
	Dictionary<long, float> _castingSkills = new Dictionary<long, float>();

	public MapObjectTrigger onMapObjectTrigger;

	/// <summary>
	/// Returns the stored end time only while it is still ahead, else -1; a stored 12.5 gives 12.5
	/// at time 10 and -1 at time 13.
	/// </summary>
	public float GetCastingEndAt(long id)
	{
		float endAt;
		if (_castingSkills.TryGetValue(id, out endAt)) {
			var currentTime = Time.realtimeSinceStartup;
			if (endAt > currentTime) return endAt;
		}
		return -1f;
	}

	public override void Awake()
	{
		isLocalPlayer = true;
		base.Awake();
		_starter.spriteTransparent.enabled = true;
	}

	float _syncTimer = -1f;
	Collider2D[] _colliders = new Collider2D[3];

	public override void Update()
	{
		base.Update();

		var dir = Scene_Game.Get().controllerDir;

		if (tunit.moveEnabled && !tunit.dead)
		{
			Vector2 d;
			// Horizontal input wins over vertical, with a 0.1 dead zone: (0.5, 0.9) becomes (1, 0)
			// and (0.05, -0.3) becomes (0, -1).
			if (dir.x < -0.1f) {
				d.x = -1f;
				d.y = 0f;
			} else if (dir.x > 0.1f) {
				d.x = 1f;
				d.y = 0f;
			} else {
				d.x = 0f;
				if (dir.y > 0.1f) {
					d.y = 1f;
				} else if (dir.y < -0.1f) {
					d.y = -1f;
				} else {
					d.y = 0f;
				}
			}
			dir = d;
			Go(dir);
		}
		else {
			Stop();
		}

		_syncTimer -= Time.deltaTime;

		// _syncTimer starts at -1, so the first frame with flag 1 sends at once; after that a
		// resend waits 0.1 s unless the velocity changes.
		if (_velocity != _prevSpeed || (HasState(1) && _syncTimer < 0f)) {
			_prevSpeed = _velocity;
			_syncTimer = 0.1f;
			SendUnitMove();
		}

		CheckInBush();

		// Flag 2 is dropped once the unit that started the cast is gone or no longer shares a team
		// bit.
		if (HasState(2) && (_castingUnit == null || (_castingUnit.tunit.teamTag & tunit.teamTag) == 0)){
			RemoveState(2);
		}
	}

	void CheckInBush()
	{
		var b = bounds;
		// Only the first three overlapping terrain-trigger colliders fit in _colliders, so further
		// ones are not examined.
		var ret = Physics2D.OverlapAreaNonAlloc(b.min, b.max, _colliders, 1 << Scene_Game.layerTerrainTrigger);
		if (ret != 0)
		{
			for (var i = 0; i < ret; ++i)
			{
				var col = _colliders[i];
				var mot = col.GetComponent<MapObjectTrigger>();

				if (mot == null) {
					continue;
				}
				
				// The first overlap named with the "bush_" prefix sets flag 64 and returns; with
				// no such overlap the flag is cleared every frame.
				if (mot.objectName.StartsWith("bush_"))
				{
					AddState(64);
					return;
				}	
			}
		}
		RemoveState(64);
	}

	public override void OnDrawGizmos()
	{
		base.OnDrawGizmos();

		var b = bounds;
		// Draws a 64x64 red square 60 units ahead along direction; gizmos appear in the editor
		// only.
		b.center = (Vector2)b.center + direction * 60f;
		b.size = new Vector2(64f, 64f);
		Gizmos.color = Color.red;
		Gizmos.DrawCube(b.center, b.size);
	}

	protected override void HandleStateChanged(int command = 0, long[] args = null, bool fixPosition = false)
	{	
		// The base is called with defaults whatever the arguments. Command 1 starts a cast unless
		// flag 2 is already set, reading args[0] as milliseconds, so 1500 becomes 1.5 s.
		base.HandleStateChanged(0, null, false);
		if (command == 1) {
			if (HasState(2)) {
				return;
			}
			_castingTimer = 0f;
			_castingGoalTimer = args[0] / 1000f;
			AddState(2);
		}
		SendUnitMove(command, args, fixPosition);
	}

	protected void SendUnitMove(int command = 0, long[] args = null, bool fixPosition = false)
	{
		var m = new UnitMove();
		m.unit = new TUnit();
		m.unit.state = state;
		m.unit.posX = transform.position.x;
		m.unit.posY = transform.position.y;
		m.unit.dirX = direction.x;
		m.unit.dirY = direction.y;
		
		m.velX = _velocity.x;
		m.velY = _velocity.y;

		m.timestamp = EdgeClient.Get().serverTime;
		m.command = command;
		m.fixPosition = fixPosition;
		if(args != null)
		{
			m.args.AddRange(args);
		}
		EdgeClient.Get().SendPacket(Packet.Type.UnitMove, m);
	}

	public override void HandleTUnit(TUnit tunit, bool fixPosition)
	{
		// Captured before base.HandleTUnit runs so its team tag and dataID can be compared with
		// the incoming data.
		var oldTunit = this.tunit;

		base.HandleTUnit(tunit, fixPosition);
		// A forced position resends the state with fixPosition set and clears flag 16; a changed
		// dataID also clears it.
		if (fixPosition) {
			HandleStateChanged(0, null, true);
			RemoveState(16);
		}
		else if (oldTunit != null && oldTunit.dataID != tunit.dataID) {
			RemoveState(16);
		}

		if (oldTunit != null && oldTunit.teamTag != tunit.teamTag) {
			Scene_Game.Get().RefreshUnits();
		}

		Scene_Game.Get().RefreshSkills(tunit.equipSkills);
	}


	public override void OnTriggerEnter2D(Collider2D c)
	{
		base.OnTriggerEnter2D(c);

		if (c.gameObject.layer == Scene_Game.layerTerrainTrigger)
		{
			var mot = c.GetComponent<MapObjectTrigger>();
			if (mot && mot.objectName != null)
			{
				onMapObjectTrigger = mot;
				// Stays -1 when neither the trigger nor its parent carries a Terrain2DTrigger.
				long ownerID = -1;
				var ui = mot.gameObject.GetComponent<Terrain2DTrigger>();
				if (ui == null && mot.transform.parent != null) {
					ui = mot.transform.parent.GetComponent<Terrain2DTrigger>();
				}
				if (ui != null) {
					ownerID = ui.unitID;
				}

				EdgeClient.Get().SendPacket(Packet.Type.MapObjectTouched, new MapObjectTouched { name = mot.objectName, ownerID = ownerID });
			}	
		}
		else if (c.name == "TouchTrigger")
		{
			var target = c.transform.parent.GetComponent<MovableUnit>();
			if (target && target != this)
			{
				if (target._resUnit.ContainsTag(Tag.TOUCH_AFTER_CASTING))
				{
					if ((target.tunit.teamTag & tunit.teamTag) != 0) {
						_castingUnit = target;
						// castingTimer is converted to whole milliseconds, so 2.5 becomes 2500,
						// and HandleStateChanged divides it back.
						HandleStateChanged(1, new [] { (long)(target._resUnit.castingTimer*1000) });
					}
				}
				else
				{
					HandleTouchedUnit(target);
				}
			}	
		}
	}

	public virtual void OnTriggerExit2D(Collider2D c)
	{
		if (c.name == "MapObject")
		{
			var mot = c.GetComponent<MapObjectTrigger>();
			if (mot && mot.objectName != null)
			{
				if (onMapObjectTrigger == mot) {
					onMapObjectTrigger = null;
				}
				EdgeClient.Get().SendPacket(Packet.Type.MapObjectDetouched, new MapObjectTouched { name = mot.objectName });
			}	
		}
		else if (c.name == "TouchTrigger")
		{
			var target = c.transform.parent.GetComponent<MovableUnit>();
			if (target && target != this)
			{
				// Sent for every other unit left, whether or not the enter side sent a touch.
				EdgeClient.Get().SendPacket(Packet.Type.UnitUntouched, new UnitUntouched { targetID = target.tunit.id } );
				if (target._resUnit.ContainsTag(Tag.TOUCH_AFTER_CASTING))
				{
					RemoveState(2);
				}
			}
		}
	}

	public override bool UseSkill(long id)
	{
		// The !this check uses Unity's object comparison, so a destroyed unit counts as absent.
		if (!this || tunit.dead) return false;

		float endAt;
		if (_castingSkills.TryGetValue(id, out endAt)) {
			var currentTime = Time.realtimeSinceStartup;
			// Reuse is refused up to and including the stored end time; unknown skill ids are
			// refused before any end time is written.
			if (endAt >= currentTime) return false;
		}

		var sk = ResourceManager.Get().GetSkillByID(id);
		if (sk == null) return false;

		_castingSkills[sk.id] = Time.realtimeSinceStartup + sk.castTime;

		base.UseSkill(id);

		// This skill type toggles flag 16 locally and sends no UseSkill packet.
		if (sk.type == "HIDE_IN_TONG") {
			Scene_Game.Get().PlayFX("fx_tong");
			ToggleState(16);
		}
		else {
			EdgeClient.Get().SendPacket(Packet.Type.UseSkill, new UseSkill { skillID = sk.id, posX = position.x, posY = position.y });
		}

		// castTime also drives the skill panel's cooldown display, matching the end time stored
		// above.
		Scene_Game.Get().panelSkills.SetSkillCoolTime(sk.id, sk.castTime); 

		return true;
	}

	public override void HandleTouchedUnit(MovableUnit target)
	{
		// The sound plays only when the target defines one; the packet is sent either way.
		if (!string.IsNullOrEmpty(target._resUnit.touchSound)) {
			AudioController.Play(target._resUnit.touchSound);
		}
		EdgeClient.Get().SendPacket(Packet.Type.UnitTouched, 
			new UnitTouched { 
				targetID = target.tunit.id,		
				posX = transform.position.x,
				posY = transform.position.y
			}
		);
	}
}
