using UnityEngine;
using UnityEngine.Rendering;
using network;

/// <summary>
/// 그림판: 맵에 캔버스가 있는 방 (Data/Maps.xml 의 Tag CANVAS) 에서 보인다. 그린 획은 Painter 가 엣지 서버로 보내고,
/// 방의 다른 플레이어의 획 (BrushStarted / BrushMoved / BrushEnded) 과 ClearCanvas 를 받아 그린다.
/// </summary>
public class Panel_Painter : MonoBehaviour, EventListener
{
	public Painter painter;

	void Awake()
	{
		// the canvas as the scene lays it out: CANVAS_WIDTH square in the middle of the screen, brush, undo, eraser
		RectTransform rt = painter.transform as RectTransform;
		// With the pivot at the bottom-left, position is the lower-left corner. Example: a
		// 1920x1080 screen with a 512 canvas gives (704, 284).
		rt.pivot = Vector2.zero;
		rt.sizeDelta = new Vector2(Scene_Game.CANVAS_WIDTH, Scene_Game.CANVAS_WIDTH);
		rt.position = new Vector2(Screen.width - Scene_Game.CANVAS_WIDTH, Screen.height - Scene_Game.CANVAS_WIDTH) / 2f;
		// Eraser blending keeps dst * (1 - src alpha), removing paint under the brush. Undo
		// blending replaces dst with src.
		painter.eraserMaterial.SetFloat("_SrcBlend", (float)BlendMode.Zero);
		painter.eraserMaterial.SetFloat("_DstBlend", (float)BlendMode.OneMinusSrcAlpha);
		painter.undoMaterial.SetFloat("_SrcBlend", (float)BlendMode.One);
		painter.undoMaterial.SetFloat("_DstBlend", (float)BlendMode.Zero);
		painter.tool = Painter.Tool.BRUSH;
		painter.undoEnabled = true;
		painter.SetActive(false);

		MyGameManager.Get().AddListener(this);
	}

	void OnDestroy()
	{
		MyGameManager.Get().RemoveListener(this);
	}

	public void HandleEvent(GameEvent e)
	{
		if (e.type != GameEventType.SOCKET_GOT_PACKET)
			return;
		Packet packet = (Packet)e.args[0];
		if (packet.type == Packet.Type.WelcomeField) {
			ResourceMap map = ResourceManager.Get().GetMapByID(packet.Get<WelcomeField>().field.resID);
			// The activeSelf check initializes the canvas only once. Maps without CANVAS do not
			// hide it.
			if (map != null && map.ContainsTag("CANVAS") && !painter.gameObject.activeSelf) {
				painter.SetActive(true);
				painter.Initialize();
			}
		} else if (packet.type == Packet.Type.BrushStarted) {
			painter.OnBrushStarted(packet.Get<BrushStarted>());
		} else if (packet.type == Packet.Type.BrushMoved) {
			painter.OnBrushMoved(packet.Get<BrushMoved>());
		} else if (packet.type == Packet.Type.BrushEnded) {
			painter.OnBrushEnded(packet.Get<BrushEnded>());
		} else if (packet.type == Packet.Type.ClearCanvas) {
			painter.ClearCanvas();
		}
	}

	/// <summary>
	/// 캔버스를 붓의 색으로 채운다
	/// </summary>
	public void OnFill()
	{
		painter.Fill(painter.color);
	}

	/// <summary>
	/// 모두의 캔버스를 지운다
	/// </summary>
	public void OnClearCanvas()
	{
		// Clears locally right away instead of waiting for a ClearCanvas packet from the server.
		EdgeClient.Get().SendPacket(Packet.Type.ClearCanvas, new ClearCanvas());
		painter.ClearCanvas();
	}
}
