/*
 * Client-side models built from network chat payloads. ChatModel keeps users in a dictionary keyed
 * by id and messages in a list. Refresh merges users into that dictionary and replaces the message
 * list. AddMessage appends a message and advances lastMessageID. Unread state compares lastReadID
 * with lastMessageID; lastReadID comes from the current player's user entry and is raised by
 * MarkAsRead, which then broadcasts MY_CHATS_UPDATED.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using network;

public class ChatUserModel
{
	public long   id;
	public string name;
	public long   readID;
	public bool   deleted;

	public ChatUserModel(TChatUser data)
	{
		Refresh(data);
	}

	public void Refresh(TChatUser data)
	{
		id      = data.id;
		name    = data.name;
		readID  = data.readID;
		deleted = data.deleted;
	}
}

/// <summary>
/// A struct, so the list and the caller of AddMessage each hold separate copies.
/// </summary>
public struct ChatMessageModel
{
	public long    id;
	public long    senderID;
	public string  senderName;
	public int     type;
	public string  text;
	public string  imageURL;
	public Color   color;
	public long    createdAt;

	public ChatMessageModel(TChatMessage data)
	{
		this.id         = data.id;
		this.senderID   = data.senderID;
		this.senderName = data.senderName;
		this.type       = data.type;
		this.text       = data.text;
		this.imageURL   = data.imageURL;
		this.color      = Utility.ColorFrom(data.color);
		this.createdAt  = data.createdAt;
	}

	/// <summary>
	/// With an image and text "hi" this gives the localized "(Image)" followed by " hi"; with text
	/// alone, " hi" is trimmed to "hi".
	/// </summary>
	public string summary
	{
		get
		{
			string text = string.Empty;
			if (!string.IsNullOrEmpty(imageURL)) {
				text += LocalizerUtility.L("(Image)");
			}
			text = text + " " + this.text;
			return text.Trim();
		}
	}
}

public class ChatModel
{
	public class Type
	{
		public const int NORMAL          = 0;
		public const int CLAN            = 1;
	}
	public class State
	{
		public const int DELETED         = -1;
		public const int NORMAL          = 1;
	}

	public long        id;
	public int         type;
	public Dictionary<long, ChatUserModel> users = new Dictionary<long, ChatUserModel>();
	public List<ChatMessageModel> messages = new List<ChatMessageModel>();
	public string      lastMessage;
	/// <summary>
	/// The -1 defaults on lastMessageID and lastReadID make a chat with no messages count as read.
	/// </summary>
	public long        lastMessageID = -1L;
	public long        updatedAt = -1L;
	public int         state;
	public long        lastReadID = -1L;

	public ChatModel(TChat data)
	{
		Refresh(data);
	}

	public bool isRead
	{
		get
		{
			// With lastReadID 5 and lastMessageID 7 the chat is unread.
			return lastReadID >= lastMessageID;
		}
	}

	public ChatUserModel mine
	{
		get
		{
			long myID = MyGameManager.Get().myPlayer.id;
			foreach (var i in users) {
				if (i.Key == myID) return i.Value;
			}
			return null;
		}
	}

	public void Refresh(TChat data)
	{
		this.id            = data.id;
		this.type          = data.type;
		this.state         = data.state;
		this.lastMessageID = data.lastMessageID;
		this.updatedAt     = data.updatedAt;
		this.lastMessage   = data.lastMessage;

		// Users are merged and never removed; lastReadID changes only if the current player
		// appears in the payload.
		if (data.users != null && data.users.Count > 0) {
			foreach (var user in data.users) {
				GetOrCreateUser(user);
				if (user.id == MyGameManager.Get().myPlayer.id) {
					lastReadID = user.readID;
				}
			}
		}

		// An empty or null message list keeps the old messages rather than clearing them.
		if (data.messages != null && data.messages.Count > 0) {
			this.messages.Clear();
			foreach (var message in data.messages) {
				var newMessage = new ChatMessageModel(message);
				this.messages.Add(newMessage);
			}
		}
	}

	public ChatMessageModel AddMessage(TChatMessage data)
	{
		var message = new ChatMessageModel(data);
		messages.Add(message);
		// With lastMessageID 10, adding id 8 keeps 10 and the old summary, while id 12 moves it to
		// 12 and updates the summary.
		lastMessageID = Math.Max(lastMessageID, data.id);
		if (lastMessageID == data.id) {
			lastMessage = message.summary;
		}
		return message;
	}

	public void SetLastMessage(TChatMessage data)
	{
		// Overwrites unconditionally, even with an older id, and stores the raw text rather than
		// the summary.
		lastMessageID = data.id;
		lastMessage   = data.text;
		updatedAt     = data.createdAt;
	}

	private void GetOrCreateUser(TChatUser data)
	{
		ChatUserModel value;

		long id = data.id;
		if (this.users.TryGetValue(id, out value)) {
			value.Refresh(data);
		} else
		{
			this.users.Add(id, new ChatUserModel(data));
		}
	}

	public void MarkAsRead()
	{
		// Max keeps lastReadID from ever moving backwards.
		lastReadID = Math.Max(lastReadID, lastMessageID);
		// 안읽음 표시 없애기
		MyGameManager.Get().DispatchEvent(GameEvent.Get(GameEventType.MY_CHATS_UPDATED, null, null));
	}
}
