/*
 * Holds references to the UI, effect and collider parts attached to a unit and sets their starting
 * state. Awake hides the speech panel, balloon, emblem, timer, reward and event buttons, claw
 * effect, umbrella and transparent sprite. It also gives the balloon animation the shared balloon
 * resource from ResourceManager. The two button handlers pass clicks to the owning MovableUnit.
 */
using UnityEngine;
using UnityEngine.UI;

public class UnitStarter : MonoBehaviour
{
  public MovableUnit unit;
  public Canvas canvas;
  public GameObject panelSay;
  public CanvasGroup groupSay;
  public Text txtSay;
  public Image imgBalloon;
  public Image imgEmblem;
  public AnimatedSprite animatedBalloon;
  public BoxCollider2D touchTrigger;
  public GameObject panelHBox;
  public GameObject imgShadow;
  public Text txtClanName;
  public Image imgNameTag;
  public Image imgNameTagCenter;
  public GameObject nameTagPaddingTop;
  public GameObject nameTagPaddingBottom;
  public UnitTrailer trailer;
  public UnityEngine.UI.Image[] imgChatBalloon;
  public SpriteRenderer spriteTransparent;
  public GameObject panelHP;
  public Image imgHP;
  public GameObject panelCasting;
  public Image imgCasting;
  public Text txtRemainingTime;
  public Button btGetReward;
  public AnimatedSprite spriteGetReward;
  public GraphicRaycaster raycaster;
  public GameObject[] uiHiddenTargets;
  public Button btEvent;
  public GameObject imgLight;
  public Transform trLight;
  public RectTransform trStats;
  public BoxCollider2D collider2D;

  public GameObject fxClaw;
  public Animator fxClawAnimator;

  public GameObject goUmbrella;
  public Transform trUmbrella;

  public void
  Awake()
  {
    panelSay.SetActive(false);
    Utility.SetActive(imgBalloon, false);
    Utility.SetActive(imgEmblem, false);
    Utility.SetActive(txtRemainingTime, false);
    Utility.SetActive(btGetReward, false);
    // With the raycaster off, the unit's canvas ignores pointer input until it is turned back on.
    raycaster.enabled = false;
    animatedBalloon.resSprite = ResourceManager.Get().resBalloon;
    Utility.SetActive(btEvent, false);
    fxClaw.gameObject.SetActive(false);

    goUmbrella.gameObject.SetActive(false);
    spriteTransparent.enabled = false;
  }

  /// <summary>
  /// Button handler that passes the click to the unit.
  /// </summary>
  public void
  OnGetReward()
  {
    unit.OnGetReward();
  }

  public void
  OnEvent()
  {
    unit.OnEventButton();
  }
}
