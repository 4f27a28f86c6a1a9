/*
 * Rebuilds the main tab's feature list. Each Refresh destroys the previously cloned cells, then
 * clones prefabPlayCell once for each clan feature whose category is 0 and hands each clone its
 * feature. The prefabs themselves are kept inactive.
 */
using UnityEngine;
using System.Collections.Generic;
using network;

public class Scene_Clan_Tab_Main : MonoBehaviour {
    public Scene_Clan scene;
    public UnityEngine.UI.Text txtNotice;

    public GameObject prefabPlayCell;
    public GameObject prefabRewardCell;

    private List<GameObject> _cells = new List<GameObject>();

    public void Start() {
        prefabPlayCell.SetActive(false);
        prefabRewardCell.SetActive(false);
    }

    public void Refresh() {
        TClan tclan = MyGameManager.Get().myPlayer.tclan;
        prefabPlayCell.SetActive(false);
        prefabRewardCell.SetActive(false);

        for (int i = 0; i < _cells.Count; ++i) {
            Destroy(_cells[i]);
        }
        // Cleared after the destroys so the list tracks only the clones made below.
        _cells.Clear();
        
        List<TClanFeature> features = tclan.features.FindAll((TClanFeature x) => { return x.category == 0; });
        foreach (TClanFeature tClanFeature in features) {
            GameObject cell = Utility.Clone(prefabPlayCell);
            _cells.Add(cell);
            Utility.Get<Scene_Clan_Feature>(cell).Initialize(tClanFeature);
        }
    }
}
