/*
 * Drives one pooled skill effect: Initialize resets it, places it beside the sender, then either
 * tweens it along the direction or plays its animation once, returning it to the pool afterwards.
 * HandleTouched counts each unit at most once per use and reports hits to the server only for the
 * local player.
 */
using DG.Tweening;
using network;
using ProtoBuf;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class ShotSkill : MonoBehaviour
{
    private MovableUnit _sender;
    private ResourceSkill _resSkill;
    public SpriteRenderer renderer;
    public AnimatedSprite animatedSprite;
    public BoxCollider2D collier2D;
    private List<long> _targets = new List<long>();

    public void Awake()
    {
        gameObject.name = "ShotSkill";
    }

    public void Initialize(MovableUnit sender, ResourceSkill resSkill, Vector2 position, Vector2 direction)
    {
        this._sender = sender;
        this._resSkill = resSkill;
        // Pooled instances are reused, so leftover ids would block hits on this use.
        this._targets.Clear();

        Utility.SetActive(this, true);

        collier2D.size = resSkill.colliderSize;
        // Sender width 2 with direction.x 1 shifts x by +1; y always rises by half the sender's
        // height.
        this.transform.position = position + new Vector2(sender.bounds.size.x / 2.0f * direction.x, sender.bounds.size.y / 2.0f);
        this.animatedSprite.resSprite = _resSkill.sprite;
        // A zero or negative range gives a stationary effect that lasts one animation pass.
        if (resSkill.moveRange > 0)
        {
            animatedSprite.Play("shot");
            transform.DOMove((Vector2)transform.position + direction * _resSkill.moveRange, _resSkill.moveTime).SetEase(Ease.Linear).OnComplete(() =>
            {
                this.Destroy();
            });
        }
        else
        {
            animatedSprite.Play("shot", 1);
            StartCoroutine(WaitForEnd(animatedSprite.animationLength));
        }
    }

    IEnumerator WaitForEnd(float length)
    {
        yield return new WaitForSeconds(length);
        Destroy();
    }

    private void Destroy()
    {
        ObjectPoolController.Destroy(this.gameObject);
    }

    public void HandleTouched(MovableUnit target)
    {
        // The sender never hits itself.
        if (_targets.Contains(target.id) || target == _sender)
            return;

        target.BlinkRed();

        _targets.Add(target.id);

        if (_sender && _sender is MyPlayerUnit)
        {
            EdgeClient.Get().SendPacket(Packet.Type.UnitAttacked, new UnitAttacked() { skillID = _resSkill.id, targetID = target.tunit.id, posX = transform.position.x, posY = transform.position.y });
        }
    }
}
