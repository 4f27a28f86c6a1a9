/*
 * Runs the clan chat tab. On enable it joins the clan's chat, and the chat model is built when
 * JoinChatResult reaches HandleEvent, not in the JoinChat callback. Incoming ChatWrite packets for
 * that chat are appended and shown. They are marked read when the tab is visible; otherwise the
 * scene refreshes so its new-chat badge can appear. Enable, disable and destroy tell the server
 * that the chat is active, inactive or left, and the table reads its rows from chat.messages.
 */
using UnityEngine;
using UnityEngine.UI;
using ProtoBuf;
using network;

public class Scene_Clan_Tab_Chats : MonoBehaviour, UIAdvancedTableViewDelegate, EventListener {
    public Scene_Clan scene;
    public UIAdvancedTableView table;
    public InputField inputChat;

    /// <summary>
    /// Reused by GetHeightForRow to measure message text.
    /// </summary>
    private TextGenerator _generator;
    public Text txtDetailsForLayout;

    public ChatModel chat;

    public void Awake() {
        _generator = new TextGenerator();

        WorldClient.Get().AddListener(this);
        WorldClient.Get().AddListener(this);
    }

    public void OnDestroy() {
        WorldClient.Get().RemoveListener(this);
        WorldClient.Get().RemoveListener(this);

        if (chat != null) {
            WorldClient.Get().SendPacket(Packet.Type.LeaveChat, new LeaveChat() {
                chatID = chat.id
            }, null, false);
        }
    }

    public void Start() {
        table.Initialize(this);
    }

    public void OnEnable() {
        MyPlayer myPlayer = MyGameManager.Get().myPlayer;
        if (myPlayer == null) { return; }

        TClan tclan = myPlayer.tclan;
        if (tclan == null) { return; }

        if (chat == null) {
            WorldClient.Get().SendPacket(Packet.Type.JoinChat, new JoinChat() {
                chatID = tclan.chatID
            }, (_packet) => {
                if (_packet == null) { return; }

                JoinChat.Result result = Utility.Get<JoinChat.Result>(_packet);
                if (!StatusCode.IsSuccess(result.status)) { return; }
            });
        } else {
            WorldClient.Get().SendPacket(Packet.Type.ChatActive, new ChatActive() {
                chatID = chat.id,
                active = true
            }, null, false);
            // Returning to the tab marks the chat read, then refreshes the scene so its badge is
            // recomputed.
            chat.MarkAsRead();

            scene.Refresh();
            table.ScrollsToBottom();
        }
    }

    public void OnDisable() {
        if (chat != null) {
            WorldClient.Get().SendPacket(Packet.Type.ChatActive, new ChatActive() {
                chatID = chat.id,
                active = false
            }, null, false);
        }
    }

    public virtual void HandleEvent(GameEvent e) {
        if (e.type == GameEventType.SOCKET_GOT_PACKET) {
            Packet packet = e.args[0] as Packet;
            if (packet.type == Packet.Type.ChatWrite) {
                ChatWrite chatWrite = Utility.Get<ChatWrite>(packet);
                // Messages for another chat id, or ones that arrive before the join completes, are
                // ignored.
                if (chat == null || chatWrite.chatID != chat.id) { return; }

                chat.AddMessage(chatWrite.message);

                Refresh();
                table.ScrollsToBottom();

                if (Utility.IsActive(this)) {
                    chat.MarkAsRead();
                } else {
                    scene.Refresh();
                }
            } else if (packet.type == Packet.Type.JoinChatResult) {
                JoinChat.Result result = Utility.Get<JoinChat.Result>(packet);
                if (!StatusCode.IsSuccess(result.status)) { return; }

                chat = new ChatModel(result.chat);
                // When the tab is hidden the model is still built, and the scene refresh lets the
                // badge reflect unread messages.
                if (Utility.IsActive(this)) {
                    table.ReloadData();
                    chat.MarkAsRead();
                } else {
                    scene.Refresh();
                }
                table.ScrollsToBottom();
            }
        }
    }

    public void Refresh() {
        table.ReloadData();
    }

    #region UIAdvancedTableViewDelegate

    public void RefreshCellForRow(int section, int row, GameObject obj) {
        Text txt = Utility.Get<Text>(obj);
        ChatMessageModel m = chat.messages[row];
        txt.text = string.IsNullOrEmpty(m.senderName) ? m.text : Utility.SFormat("{0}: {1}", m.senderName, m.text);
        // Messages with a sender id of 0 or below are centered and the rest are left-aligned; a
        // message without a sender name shows only its text.
        txt.alignment = (m.senderID <= 0) ? (TextAnchor.UpperCenter) : (TextAnchor.UpperLeft);
        txt.color = m.color;
    }

    public void RowClicked(int section, int row) {
    }

    public int NumberOfSections() {
        return 1;
    }

    public int NumberOfRowsInSection(int section) {
        return chat != null ? chat.messages.Count : 0;
    }

    public int PrefabIndexForRow(int section, int row) {
        return 0;
    }

    public int GetHeightForRow(int section, int row) {
        // Measures the same string that RefreshCellForRow shows, using a 454-wide extent. The
        // preferred height divided by pixelsPerUnit is truncated and then 7 is added, so 40.8
        // gives 47.
        TextGenerationSettings settings = txtDetailsForLayout.GetGenerationSettings(new Vector2(454, 0));
        ChatMessageModel m = chat.messages[row];
        float result = 0;
        string str = string.IsNullOrEmpty(m.senderName) ? m.text : Utility.SFormat("{0}: {1}", m.senderName, m.text);
        result = _generator.GetPreferredHeight(str, settings) / this.txtDetailsForLayout.pixelsPerUnit;
        return ((int)result) + 7;
    }

    #endregion

    public void OnWriteChat() {
        string text = inputChat.text.Trim();
        // Input that is only whitespace, or a chat not yet joined, sends nothing.
        if (string.IsNullOrEmpty(text) || chat == null) { return; }

        WorldClient.Get().SendPacket(Packet.Type.ChatWrite, new ChatWrite() {
            chatID = chat.id,
            message = new TChatMessage() {
                text = text
            }
        }, (_packet) => {
            if (_packet == null) { return; }
            ChatWrite.Result result = Utility.Get<ChatWrite.Result>(_packet);
            if (!string.IsNullOrEmpty(result.message)) {
                MyGameManager.Get().ShowAlert(Popup_Alert.Type.OK, result.message, null, false);
            }

            // A chat snapshot in the reply is applied to the model, and the table is reloaded.
            if (result.chat != null) {
                chat.Refresh(result.chat);
                Refresh();
            }
        }, false);
        // Cleared right after sending, without waiting for the reply.
        inputChat.text = string.Empty;
    }
}
