using System.Linq;
using network;
using UnityEngine;
using Xunit;

// D1 the canvas of the Atelier (its map has one): draw and see others draw, fill, eraser, undo, redo, clear. The
// canvas is 480 px square at (400, 120) on the screen; the room's other player is an OtherPlayer.
[Collection("Game")]
public class PainterTests
{
    const long Atelier = 3;
    readonly GameServer _server;
    public PainterTests(ServerFixture f) { _server = f.Server; }

    static Painter Canvas => Scene_Game.Get().panelPainter.painter;
    /// <summary>
    /// The canvas sits at (400, 120) on the screen, so a screen point maps to a texel by
    /// subtracting that origin: (600, 350) reads texel (200, 230).
    /// </summary>
    static Color32 Pixel(float screenX, float screenY) => Canvas.texture.GetPixel((int)screenX - 400, (int)screenY - 120);
    /// <summary>
    /// A pixel counts as drawn when its alpha is above zero, so an empty or cleared canvas gives 0.
    /// </summary>
    static int Drawn() => Canvas.texture.GetPixels32().Count(p => p.a > 0);

    static void EnterAtelier()
    {
        Game.Start();
        Game.Do("tableRooms 0 1", "Scene_Game/txtName: Atelier (1/8)");
        // Fails if the canvas is not active within 60 steps of entering the room.
        Assert.True(Player.RunUntil(() => Canvas.isActiveAndEnabled, 60));
    }

    // D1: my drag draws on my canvas and goes to the room's other player; its strokes are drawn on mine; clearing
    // clears every canvas.
    [Fact]
    public void StrokesAreDrawnOnEveryCanvasOfTheRoomAndClearedForAll()
    {
        EnterAtelier();
        // The other player joins room 3 after me, so the canvas must still be empty here.
        using var bot = new OtherPlayer(_server, Atelier);
        Assert.Equal(0, Drawn());

        Player.Do("drag 500 300 700 400");
        BrushStarted start = bot.Wait<BrushStarted>();
        // Points go out as fractions of the 480 px side: screen x 500 is 100 px in, giving
        // 100/480, and screen y 300 is 180 px in, giving 180/480.
        Assert.Equal(new[] { 100 / 480f, 180 / 480f }, start.points);
        Assert.Equal((0x00FF00, 1), (start.color, start.tool));
        Assert.Equal(new[] { 300 / 480f, 280 / 480f }, bot.Wait<BrushEnded>().points);
        // (600, 350) is the midpoint of the drag from (500, 300) to (700, 400), so the stroke in
        // the brush's green must cover it.
        Assert.Equal(new Color32(0, 255, 0, 255), Pixel(600, 350));

        var red = new BrushStarted { color = 0xFF0000, tool = 1, lineWidth = 4 };
        red.points.AddRange(new[] { 0.5f, 0.1f });
        bot.Edge(red);
        for (int i = 1; i <= 5; i++)
        {
            var move = new BrushMoved();
            move.points.AddRange(new[] { 0.5f + i * 0.05f, 0.1f });
            bot.Edge(move);
        }
        var end = new BrushEnded();
        end.points.AddRange(new[] { 0.8f, 0.1f });
        bot.Edge(end);
        // Texel (312, 48) is (0.65, 0.1) of the side, the third move's point, so the received
        // strokes are drawn between points.
        Assert.True(Player.RunUntil(() => Pixel(712, 168).Equals(new Color32(255, 0, 0, 255)), 60));

        bot.Edge(new ClearCanvas());
        Assert.True(Player.RunUntil(() => Drawn() == 0, 60));
        // This stroke gives my own clear something to remove, so the zero count below shows that
        // it worked.
        Player.Do("drag 500 300 700 400");
        Player.Do("OnClearCanvas");
        bot.Wait<ClearCanvas>();
        Assert.Equal(0, Drawn());
    }

    // The eraser clears where it passes (the others get its strokes too); undo goes back a stroke at a time, at
    // most two (the canvas keeps three), redo forward again; fill paints all of the canvas in the brush's colour.
    [Fact]
    public void EraserUndoRedoAndFill()
    {
        EnterAtelier();
        Player.Do("drag 450 150 850 550");
        int one = Drawn();
        Player.Do("drag 450 550 850 150");
        int two = Drawn();
        // The other player joins only after my two strokes, so the first BrushStarted it sees is
        // the eraser's.
        using var bot = new OtherPlayer(_server, Atelier);
        Player.Do("Painter.SetEraser");
        Player.Do("drag 450 350 850 350");
        // Tool 2 is the eraser; the brush in the first test is tool 1.
        Assert.Equal(2, bot.Wait<BrushStarted>().tool);
        // Both diagonals cross at (650, 350) and the eraser passes there, while (500, 200) lies on
        // the first diagonal away from the eraser's line y = 350.
        Assert.Equal(0, Pixel(650, 350).a);
        Assert.Equal(255, Pixel(500, 200).g);

        Player.Do("Painter.Undo");
        Assert.Equal((two, 255), (Drawn(), (int)Pixel(650, 350).g));
        Player.Do("Painter.Undo");
        Assert.Equal(one, Drawn());
        // The canvas keeps three states, so a third undo stays at the first stroke.
        Player.Do("Painter.Undo");
        Assert.Equal(one, Drawn());
        Player.Do("Painter.Redo");
        Player.Do("Painter.Redo");
        // Two redos bring back the second stroke and then the erase.
        Assert.Equal(0, Pixel(650, 350).a);

        Player.Do("OnFill");
        // Fill uses the brush's green even though the eraser is the current tool.
        Assert.All(Canvas.texture.GetPixels32(), p => Assert.Equal(new Color32(0, 255, 0, 255), p));
    }

    // Only a touch that starts on the canvas draws, and none while a popup is open.
    [Fact]
    public void DrawingStartsOnTheUncoveredCanvasOnly()
    {
        EnterAtelier();
        // This drag starts at x 100, left of the canvas at x 400, so it must draw nothing even
        // though it ends on the canvas.
        Player.Do("drag 100 300 700 400");
        Game.Do("OnSettings", "Scene_Game/popup_parent/Popup_Settings");
        Player.Do("drag 500 300 700 400");
        Assert.Equal(0, Drawn());
    }

    // A room whose map has no canvas shows none.
    [Fact]
    public void ARoomWithoutACanvasHasNone()
    {
        Game.Start();
        Game.Do("tableRooms 1 0", "Scene_Game/txtName: Welcome");
        // This gives the room time to load before the check.
        Player.Do("wait 10");
        Assert.False(Canvas.gameObject.activeSelf);
    }
}
