/*
 * A field unit driven by server TUnit data. HandleTUnit fills in the name, HP, trail, sprite and
 * colliders, then enables the component. From then on Update moves the unit by its velocity
 * through the terrain's box cast, drives the casting bar and picks a walk or stop animation. State
 * is a bit field that HandleStateChanged copies into tunit.state and that feeds UpdateVisible.
 * Speech and emotion bubbles hide themselves after a delay, and a new bubble cancels the pending
 * hide.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;
using network;

/// <summary>
/// 필드 위의 유닛 (플레이어, NPC, 오브젝트). 서버의 TUnit 을 보이고, 속도대로 움직이고 (타일에 막힌다),
/// 상태 비트 (2 = 시전 중, 16 = 숨음, 64 = 덤불 속), 말풍선과 이모티콘을 다룬다.
/// </summary>
public class MovableUnit : MonoBehaviour
{
	/// <summary>
	/// Speed in world units per second, used when the server gives none (moveSpeed &lt;= 0). Go
	/// multiplies a unit direction by this speed.
	/// </summary>
	public const float DEFAULT_MOVE_SPEED = 120f;
	private const int MAX_SAY_LENGTH = 40;

	public UnitStarter _starter;
	public AnimatedSprite spriteAnimator;
	public BoxCollider2D spriteCollider;
	public Text txtName;

	[NonSerialized] public TUnit tunit;
	[NonSerialized] public ResourceUnit _resUnit;
	[NonSerialized] public bool isLocalPlayer;
	[NonSerialized] public int state;
	[NonSerialized] public Vector2 direction = new Vector2(0f, -1f);
	[NonSerialized] public Vector2 _velocity;
	[NonSerialized] public MovableUnit _castingUnit;
	[NonSerialized] public float _castingTimer;
	[NonSerialized] public ObscuredFloat _castingGoalTimer;

	private string _action;
	private Coroutine _sayCoroutine, _emotionCoroutine;

	public long id
	{
		get { return tunit != null ? tunit.id : 0; }
	}

	public Vector2 position
	{
		get { return transform.position; }
	}

	/// <summary>
	/// 유닛 그림의 영역
	/// </summary>
	public Bounds bounds
	{
		get { return spriteCollider.bounds; }
	}

	/// <summary>
	/// 타일에 막히는 발 밑의 영역
	/// </summary>
	Bounds footBounds
	{
		// A 24x16 box whose bottom edge sits at the unit's position, so only the feet hit tiles;
		// e.g. position (100, 50) gives a box from (88, 50) to (112, 66).
		get { return new Bounds(position + new Vector2(0f, 8f), new Vector2(24f, 16f)); }
	}

	float moveSpeed
	{
		get { return tunit.moveSpeed > 0 ? tunit.moveSpeed : DEFAULT_MOVE_SPEED; }
	}

	/// <summary>
	/// 유닛은 HandleTUnit 으로 TUnit 을 받고서야 움직인다
	/// </summary>
	public virtual void Awake()
	{
		enabled = false;
		if (_starter) {
			_starter.unit = this;
			// 프리팹의 배치: 말은 말풍선 안에, 닿기 트리거는 유닛의 자식 TouchTrigger, 유닛은 트리거를 받는 몸
			_starter.txtSay.transform.SetParent(_starter.panelSay.transform, false);
			_starter.touchTrigger.name = "TouchTrigger";
			_starter.touchTrigger.isTrigger = true;
			_starter.touchTrigger.transform.SetParent(transform, false);
			// 자취는 유닛의 그림을 따른다
			_starter.trailer.unitTransform = transform;
			_starter.trailer.sprite = spriteAnimator.renderer;
			_starter.trailer.ownerSpriteAnimator = spriteAnimator;
			// The kinematic body lets the trigger colliders raise OnTriggerEnter2D without physics
			// pushing the unit; all movement goes through Move.
			gameObject.AddComponent<Rigidbody2D>().isKinematic = true;
		}
	}

	public virtual void Update()
	{
		if (_velocity != Vector2.zero)
			Move(_velocity * Time.deltaTime);

		if (HasState(2)) {
			_castingTimer += Time.deltaTime;
			// The fill is elapsed time over goal time, capped at 1; e.g. 1.5 s into a 3 s cast
			// shows half. A zero goal shows a full bar.
			_starter.imgCasting.fillAmount = _castingGoalTimer > 0f ? Mathf.Min(1f, _castingTimer / _castingGoalTimer) : 1f;
		}
		_starter.panelCasting.SetActive(HasState(2));

		PlayAction();
	}

	void Move(Vector2 delta)
	{
		Bounds b = footBounds;
		// A non-null BoxCast result becomes the new feet centre; null means the full delta is
		// applied. The transform then shifts by the same offset as the feet box.
		Vector2? pushed = Scene_Game.Get().terrain.BoxCast(b.center, b.size, delta.normalized, delta.magnitude);
		Vector2 center = pushed ?? (Vector2)b.center + delta;
		transform.position += (Vector3)(center - (Vector2)b.center);
	}

	void PlayAction()
	{
		// The larger axis picks the facing. A tie such as (1, 1) falls to the vertical branch and
		// gives "up".
		string action = Mathf.Abs(direction.x) > Mathf.Abs(direction.y) ? (direction.x < 0f ? "left" : "right") : (direction.y > 0f ? "up" : "down");
		if (_velocity == Vector2.zero)
			action += "_stop";
		// The animation restarts only when the action changes, so calling this every frame does
		// not reset it to frame 0.
		if (action == _action)
			return;
		_action = action;
		// A stopped unit plays its walk action once (loops = 1), which leaves it on the last
		// frame; e.g. "left_stop" plays "left" once.
		if (action.EndsWith("_stop"))
			spriteAnimator.Play(action.Substring(0, action.Length - 5), 1);
		else
			spriteAnimator.Play(action);
	}

	public virtual void HandleTUnit(TUnit tunit, bool fixPosition)
	{
		// On the first TUnit, position and facing are always taken from the server. Later updates
		// move the unit only when fixPosition is set.
		bool first = this.tunit == null;
		this.tunit = tunit;
		enabled = true;
		if (isLocalPlayer)
			Scene_Game.Get().followCamera.target = gameObject;
		_resUnit = ResourceManager.Get().GetUnitByID(tunit.dataID);
		state = tunit.state;
		gameObject.name = "Unit_" + tunit.id;

		txtName.text = tunit.name;
		txtName.color = tunit.nameColor != 0 ? Utility.ColorFrom(tunit.nameColor) : Color.white;
		_starter.txtClanName.text = tunit.clanName;
		// HP fraction; e.g. 30 of 120 gives 0.25. A zero maxHP shows an empty bar.
		_starter.imgHP.fillAmount = tunit.maxHP > 0 ? (float)tunit.hp / tunit.maxHP : 0f;
		ResourceItem trail = ResourceManager.Get().GetItemByID(tunit.unitTrailID);
		_starter.trailer.trailEnabled = trail != null && trail.trail != null;
		if (_starter.trailer.trailEnabled)
			_starter.trailer.HandleData(trail);

		if (_resUnit != null) {
			spriteAnimator.resSprite = _resUnit.resSprite;
			spriteCollider.size = new Vector2(_resUnit.width, _resUnit.height);
			spriteCollider.offset = new Vector2(0f, _resUnit.height / 2f);
			_starter.touchTrigger.size = spriteCollider.size;
			_starter.touchTrigger.offset = spriteCollider.offset;
			// Clearing _action makes PlayAction start the animation again on the new sprite sheet
			// during the next Update.
			_action = null;
		}
		// The local player's own trigger stays off, so only other units marked touchable get a
		// touch trigger.
		_starter.touchTrigger.enabled = tunit.touchable && !isLocalPlayer;

		if (first || fixPosition) {
			transform.position = new Vector3(tunit.posX, tunit.posY, 0f);
			if (tunit.dirX != 0f || tunit.dirY != 0f)
				direction = new Vector2(tunit.dirX, tunit.dirY);
		}
		UpdateVisible();
	}

	/// <summary>
	/// 다른 유닛의 이동: 서버가 전한 위치와 속도로 맞춘다
	/// </summary>
	public void HandleUnitMove(UnitMove m)
	{
		// Server position and velocity replace the local ones, and Update then moves the unit
		// along that velocity until the next message.
		transform.position = new Vector3(m.unit.posX, m.unit.posY, 0f);
		tunit.posX = m.unit.posX;
		tunit.posY = m.unit.posY;
		if (m.unit.dirX != 0f || m.unit.dirY != 0f)
			direction = new Vector2(m.unit.dirX, m.unit.dirY);
		_velocity = new Vector2(m.velX, m.velY);
		state = tunit.state = m.unit.state;
		UpdateVisible();
	}

	public void Go(Vector2 dir)
	{
		_velocity = dir * moveSpeed;
		if (dir != Vector2.zero)
			direction = dir;
	}

	public void Stop()
	{
		_velocity = Vector2.zero;
	}

	// ---------------- state ----------------

	public bool HasState(int s)
	{
		return (state & s) != 0;
	}

	public void AddState(int s)
	{
		if (HasState(s))
			return;
		state |= s;
		HandleStateChanged();
	}

	public void RemoveState(int s)
	{
		if (!HasState(s))
			return;
		state &= ~s;
		HandleStateChanged();
	}

	public void ToggleState(int s)
	{
		// Flips every bit in s and always reports a change, unlike AddState and RemoveState.
		state ^= s;
		HandleStateChanged();
	}

	protected virtual void HandleStateChanged(int command = 0, long[] args = null, bool fixPosition = false)
	{
		// Copies the bits into tunit.state before refreshing visibility, so UpdateVisible and
		// later readers of tunit see the same state.
		tunit.state = state;
		UpdateVisible();
	}

	/// <summary>
	/// 내 유닛의 태그가 이 유닛의 visibleTag 에 맞아야 보인다. 숨은 (16) 남의 유닛은 안 보인다.
	/// </summary>
	public void UpdateVisible()
	{
		if (tunit == null)
			return;
		Scene_Game scene = Scene_Game.Get();
		MyPlayerUnit me = scene != null ? scene.myPlayerUnit : null;
		// All three tests must pass. First, the unit is not reserved for another player. Second,
		// the local unit's tag shares a bit with visibleTag; this test is skipped for the local
		// unit itself, for a zero visibleTag, or when there is no local unit yet. Third, a hidden
		// unit (16) shows only if it is the local player. E.g. visibleTag 4 and my tag 6 share bit
		// 4, so the unit shows.
		bool visible = (tunit.onlyVisibleTo <= 0 || tunit.onlyVisibleTo == MyGameManager.Get().myPlayer.id)
			&& (me == null || me == this || tunit.visibleTag == 0 || (me.tunit.tag & tunit.visibleTag) != 0)
			&& (isLocalPlayer || !HasState(16));
		Utility.SetActive(spriteAnimator, visible);
		Utility.SetActive(txtName, visible);
		Utility.SetActive(_starter, visible);
		// Half alpha for bit 64, or for the local player while hidden so they still see
		// themselves. This also restores the colour after BlinkRed.
		spriteAnimator.color = new Color(1f, 1f, 1f, HasState(64) || (isLocalPlayer && HasState(16)) ? 0.5f : 1f);
	}

	// ---------------- speech ----------------

	public void Say(string text, Color bubbleColor, bool enableLongText)
	{
		// Cut to 40 characters plus "..." unless long text is allowed; e.g. a 50-character line
		// shows its first 40 characters, then "...".
		if (!enableLongText && text.Length > MAX_SAY_LENGTH)
			text = text.Substring(0, MAX_SAY_LENGTH) + "...";
		_starter.txtSay.text = text;
		_starter.panelSay.SetActive(true);
		_starter.groupSay.alpha = 1f;
		foreach (Image img in _starter.imgChatBalloon)
			if (img)
				img.color = bubbleColor;
		// Each new line restarts the 5-second hide timer, so the bubble stays up 5 s after the
		// latest message.
		_sayCoroutine = ShowFor(_sayCoroutine, _starter.panelSay, 5f);
	}

	public void SayEmotion(string resURL, int loops)
	{
		_starter.animatedBalloon.SetActive(true);
		_starter.animatedBalloon.Play(resURL, loops);
		// Shown for one play length times loops, and at least 1 s; e.g. 0.4 s with 2 loops gives 1
		// s. With loops -1 the product is negative, so the 1 s floor applies.
		_emotionCoroutine = ShowFor(_emotionCoroutine, _starter.animatedBalloon.gameObject, Mathf.Max(1f, _starter.animatedBalloon.animationLength * loops));
	}

	Coroutine ShowFor(Coroutine hiding, GameObject obj, float seconds)
	{
		if (hiding != null)
			StopCoroutine(hiding);
		// Stops any pending hide before it schedules the new one, and returns the new handle for
		// the caller to keep.
		return Utility.Run(this, () => obj.SetActive(false), seconds);
	}

	// ---------------- skills, attacks ----------------

	public virtual bool UseSkill(long id)
	{
		ResourceSkill sk = ResourceManager.Get().GetSkillByID(id);
		if (sk == null)
			return false;
		// Only a skill with a sprite spawns a visible shot from the pool. A skill without one
		// still counts as used.
		if (sk.sprite) {
			GameObject obj = ObjectPoolController.Instantiate(Scene_Game.Get().prefabSkill);
			obj.SetActive(true);
			obj.Get<ShotSkill>().Initialize(this, sk, position, direction);
		}
		return true;
	}

	public void HandleAttacked(long skillID, int damage)
	{
		// HP is clamped at 0 when damage exceeds it. The HP panel shows only for units that have a
		// max HP.
		tunit.hp = Mathf.Max(0, tunit.hp - damage);
		_starter.panelHP.SetActive(tunit.maxHP > 0);
		_starter.imgHP.fillAmount = tunit.maxHP > 0 ? (float)tunit.hp / tunit.maxHP : 0f;
		BlinkRed();
	}

	public void BlinkRed()
	{
		spriteAnimator.color = Color.red;
		// After 0.2 s, UpdateVisible sets the tint back to white or to half alpha.
		Utility.Run(this, UpdateVisible, 0.2f);
	}

	// ---------------- touches ----------------

	public virtual void HandleTouchedUnit(MovableUnit target)
	{
	}

	public virtual void OnTriggerEnter2D(Collider2D c)
	{
		// The shot component can be on a parent of the collider that entered, so it is looked up
		// through the parents.
		ShotSkill shot = c.GetComponentInParent<ShotSkill>();
		if (shot)
			shot.HandleTouched(this);
	}

	public virtual void OnDrawGizmos()
	{
	}

	public void OnEventButton()
	{
		EdgeClient.Get().SendPacket(Packet.Type.UnitTouched, new UnitTouched { targetID = tunit.id, posX = position.x, posY = position.y });
	}

	public void OnGetReward()
	{
		// The reward button hides at once, before any reply, so it can't be tapped again while
		// hidden. The packet is the same UnitTouched that OnEventButton sends.
		Utility.SetActive(_starter.btGetReward, false);
		EdgeClient.Get().SendPacket(Packet.Type.UnitTouched, new UnitTouched { targetID = tunit.id, posX = position.x, posY = position.y });
	}

	public void Destroy()
	{
		UnityEngine.Object.Destroy(gameObject);
	}
}
