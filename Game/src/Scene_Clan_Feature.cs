/*
 * Drives one clan feature button. Initialize binds it to a feature record, its icon and a click
 * handler, and a coroutine redraws its label and clickability once per second. A click sends
 * DoClanFeature and asks the clan scene to refetch whatever the reply says.
 */
using network;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Scene_Clan_Feature : MonoBehaviour {
    private TClanFeature _tfeature;
    private IEnumerator _updateStats;

    public Scene_Clan scene;
    public Text txtName;

    public void Start() {
        // The enumerator is kept so that OnEnable can resume the same loop; on the first enable it
        // is still null, because OnEnable runs before Start.
        StartCoroutine(_updateStats = _UpdateStats());
    }

    public void OnEnable() {
        if (_updateStats != null) {
            StartCoroutine(_updateStats);
        }
    }

    private IEnumerator _UpdateStats() {
        while (true) {
            // Exceptions are logged and the loop keeps ticking; it does nothing until Initialize
            // sets a feature.
            try {
                if (_tfeature != null) {
                    UpdateStats();
                }
            } catch (System.Exception e) {
                Debug.LogWarning(e);
            }
            yield return new WaitForSeconds(1f);
        }
    }

    private void UpdateStats() {
        string text = _tfeature.name;
        // During the cooldown the remaining time goes on a second line; a cooldown 90 s away shows
        // the name plus BeautyTime2(90).
        if (_tfeature.nextAvailableAt > Utility.GetTime()) {
            double untilCool = (_tfeature.nextAvailableAt - Utility.GetTime());
            text = text + "\n" + Utility.BeautyTime2((float)untilCool);
        }
        txtName.text = text;
        Utility.Get<Button>(this).interactable = (_tfeature.enabled && _tfeature.nextAvailableAt < Utility.GetTime());
    }

    public void Initialize(TClanFeature tfeature) {
        _tfeature = tfeature;
        Utility.Get<Image>(this, "Icon").sprite = Utility.LoadResource<Sprite>("Units/feature_" + tfeature.id + ".png");

        // Old listeners are removed so that reinitializing the same cell does not send several
        // requests per click.
        Utility.Get<Button>(this).onClick.RemoveAllListeners();
        Utility.Get<Button>(this).onClick.AddListener(() => {
            RequestFeature(tfeature.id);
        });

        UpdateStats();
    }

    private void RequestFeature(long id) {
        WorldClient.Get().SendPacket(Packet.Type.DoClanFeature, new DoClanFeature() {
            id = id
        }, (_packet) => {
            if (_packet == null) { return; }
            DoClanFeatureResult result = Utility.Get<DoClanFeatureResult>(_packet);
            if (!string.IsNullOrEmpty(result.message)) {
                MyGameManager.Get().ShowAlert(Popup_Alert.Type.OK, result.message, null, false);
            }
            scene.RequestUpdate();
        });
    }
}
